/*
 * A dialog that checks a name and password, then acts by the account's role and by whether it was
 * opened to sign in or sign out: it opens the main form, starts a shift or ends one. The outcome
 * stays in the static NV after the dialog closes. NV is null when nothing happened, holds the
 * GetLogOn shift after a sign-in, or holds an empty WorkAssign after a successful sign-out.
 */
using System;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// Sign-in/out by name and password: the same branches as SignIn on a card.
    /// </summary>
    public partial class SignInNoCard : Form
    {
        private bool isDn;
        public static bool IsF3;
        public static WorkAssign NV;

        public SignInNoCard(bool isDN)
        {
            InitializeComponent();
            isDn = isDN;
            if (isDN) groupNX.Text = "Đăng nhập bằng tài khoản";
            else groupNX.Text = "Đăng xuất bằng tài khoản";
            // NV is cleared for each new dialog so that an earlier outcome cannot be mistaken for
            // this one.
            NV = null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            UserCarProcess ucP = new UserCarProcess(txtUserName.Text, txtPass.Text);
            if (ucP.UserCar.Status == UserCarStatus.NotExist)
            {
                lblStatus.Text = "Thông tin không chính xác";
                return;
            }
            // The role code is compared in lowercase, so "NH" also matches. Any other role opens
            // MainForm1 modally on sign-in, while on sign-out it does nothing and the dialog stays
            // open.
            if (ucP.UserCar.IdFunct.ToLower() != "nh")
            {
                if (!isDn) return;
                new MainForm1(ucP.UserCar).ShowDialog();
            }
            else if (isDn)
            {
                NV = WorkAssignProcess.GetLogOn(ucP.UserCar.Id);
                // When GetLogOn gives null, the dialog stays open and shows no message.
                if (NV == null) return;
            }
            else if (WorkAssignProcess.GetLogOff(ucP.UserCar.Id) == WorkAssignStatus.Success)
                NV = new WorkAssign();
            else
            {
                lblStatus.Text = "Bạn chưa đăng nhập";
                return;
            }
            Close();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

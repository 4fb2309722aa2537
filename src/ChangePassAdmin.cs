/*
 * Runs a small dialog for changing a password: OK first compares the new password with its
 * confirmation on the form, then makes a single call to UserCarProcess.updateAdminPass; success
 * closes the dialog and failure keeps it open for another try.
 */
using System;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// Changes a password by user name and old password (UserCarProcess.updateAdminPass).
    /// </summary>
    public partial class ChangePassAdmin : Form
    {
        public ChangePassAdmin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtNewPass.Text != txtConfirm.Text)
            {
                MessageBox.Show(this, "Mật khẩu xác nhận không đúng", "Thông báo");
                return;
            }
            // Arguments go as user name, new password, old password, in that order.
            if (UserCarProcess.updateAdminPass(txtUserName.Text, txtNewPass.Text, txtOldPass.Text))
            {
                MessageBox.Show(this, "Đổi mật khẩu thành công", "Thông báo");
                Close();
            }
            else
                MessageBox.Show(this, "Tên đăng nhập hoặc mật khẩu cũ không đúng", "Thông báo");
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Toggles four thin red label bars that together outline a rectangle: two 5x520 vertical bars at x
 * 54 and 391, and two 330x5 horizontal bars at y 13 and 528. The "hiện" button shows all four bars
 * and the "ẩn" button hides them. Each bar is changed through its own setter, which moves the call
 * onto the UI thread when needed.
 */
using System;
using System.Windows.Forms;

namespace LorveLio.V
{
    public partial class Test : Form
    {
        public Test()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ShowDigitV1();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            HideDigitV1();
        }
        private void HideDigitV1()
        {
            SetVisiblelblLV1(false);
            SetVisiblelblLV2(false);
            SetVisiblelblLV3(false);
            SetVisiblelblLV4(false);
        }
        #region "Set visible label V1"
        private delegate void SetLocationCallBack(int X, int Y);
        private delegate void SetSizeCallback(int width, int height);
        private delegate void SetTextCallback(string text);
        /// <summary>
        /// Signature the four setters use to call themselves again on the UI thread.
        /// </summary>
        private delegate void SetVisibleCallback(bool text);
        private delegate string getTextCallback();
        /// <summary>
        /// From a non-UI thread, this calls itself again through Invoke, which blocks until the UI
        /// thread has run the call; that second call takes the direct branch and sets the top bar.
        /// </summary>
        private void SetVisiblelblLV1(bool value)
        {
            if (lblBlack1.InvokeRequired)
            {
                var d = new SetVisibleCallback(SetVisiblelblLV1);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack1.Visible = value;
        }
        private void SetVisiblelblLV2(bool value)
        {
            if (lblBlack2.InvokeRequired)
            {
                var d = new SetVisibleCallback(SetVisiblelblLV2);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack2.Visible = value;
        }
        private void SetVisiblelblLV3(bool value)
        {
            if (lblBlack3.InvokeRequired)
            {
                var d = new SetVisibleCallback(SetVisiblelblLV3);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack3.Visible = value;
        }
        private void SetVisiblelblLV4(bool value)
        {
            if (lblBlack4.InvokeRequired)
            {
                var d = new SetVisibleCallback(SetVisiblelblLV4);
                this.Invoke(d, new object[] { value });
            }
            else
                lblBlack4.Visible = value;
        }
        #endregion
        /// <summary>
        /// Shows all four bars; the designer starts the top bar visible and the other three hidden.
        /// </summary>
        private void ShowDigitV1()
        {
            SetVisiblelblLV1(true);
            SetVisiblelblLV2(true);
            SetVisiblelblLV3(true);
            SetVisiblelblLV4(true);
        }
    }
}

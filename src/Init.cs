using System;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// Device settings: the door controller (ReaderIP) and the card key (PorttableConfig).
    /// </summary>
    public partial class Init : Form
    {
        /// <summary>
        /// The fields are filled from the shared ReaderIP and PorttableConfig objects. A
        /// NumericUpDown throws if a stored reader or barrier number lies outside its range.
        /// </summary>
        public Init()
        {
            InitializeComponent();
            txtControllerSN.Text = ReaderIP.readerobj.ControllerSN;
            txtIP.Text = ReaderIP.readerobj.IP;
            txtPort.Text = ReaderIP.readerobj.Port;
            numReader1.Value = ReaderIP.readerobj.Reader1;
            numReader2.Value = ReaderIP.readerobj.Reader2;
            numBarrier1.Value = ReaderIP.readerobj.Barrier1;
            numBarrier2.Value = ReaderIP.readerobj.Barrier2;
            // Any stored value other than "0" shows as checked, while saving writes back only "1"
            // or "0".
            chkChangeKey.Checked = PorttableConfig.PorttableObj.IsChangeKey != "0";
            txtKey.Text = PorttableConfig.PorttableObj.Key;
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            ReaderIPObj reader = new ReaderIPObj();
            reader.ControllerSN = txtControllerSN.Text;
            reader.IP = txtIP.Text;
            reader.Port = txtPort.Text;
            reader.Reader1 = (int)numReader1.Value;
            reader.Reader2 = (int)numReader2.Value;
            reader.Barrier1 = (int)numBarrier1.Value;
            reader.Barrier2 = (int)numBarrier2.Value;
            PorttableObj port = new PorttableObj();
            port.IsChangeKey = chkChangeKey.Checked ? "1" : "0";
            port.Key = txtKey.Text;
            // The && stops at the first failure, so the key settings are not saved when the
            // controller save fails, and the form stays open.
            if (ReaderIP.SaveReaderIP(reader) && PorttableConfig.SaveServerConfig(port))
            {
                MessageBox.Show(this, "Lưu cấu hình thành công", "Thông báo");
                Close();
            }
            else
                MessageBox.Show(this, "Lưu cấu hình không thành công", "Thông báo");
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

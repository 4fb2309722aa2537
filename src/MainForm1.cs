/*
 * Shows or hides the system-management and entry/exit lookup areas by permission, maintains
 * employee and vehicle-type records through grids and edit panels, looks up and exports
 * attendance, and pushes text into form controls from other threads. Access is granted when the
 * string secStr contains a given code or the logged-in user's name, lowercased, equals "admin".
 * Grids are bound to DataTables. Selecting a row copies its values into edit fields, which the
 * create, update and delete handlers read into a UserCarProcess or PartProcess object. Each call
 * returns a status enum, and on success the bound table or grid row is changed in place rather
 * than reloaded.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using DTKANPRLib;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using System.Linq;
using DevComponents.DotNetBar;
using NetSDKCS;
using System.Media;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
        /// <summary>
        /// Opens the system-management ribbon item. Each tab check below makes its tab visible and
        /// also selects it, so when several codes match, the last match wins. For an admin, all
        /// four tabs show and the log tab ("54") ends up selected.
        /// </summary>
        private void riQuanLyHeThong_Click(object sender, EventArgs e)
        {
            // Codes are plain substring tests on secStr, so "51" matches wherever those two
            // characters occur in it. The admin test is case-insensitive, since only the user's
            // name is lowercased.
            if (secStr.Contains(";5") || nhanvien.NameUser.ToLower() == "admin")
            {
                this.riQuanLyHeThong.Visible = true;
                this.riQuanLyHeThong.Checked = true;
                this.tabControlHT.Visible = true;
                if (secStr.Contains("51") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabCauHinhCoBan.Visible = true;
                    tabControlHT.SelectedTab = tabCauHinhCoBan;
                }

                if (secStr.Contains("52") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabQuanLyTienThu.Visible = true;
                    tabControlHT.SelectedTab = tabQuanLyTienThu;
                }

                if (secStr.Contains("53") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabPhanQuyenTruyCap.Visible = true;
                    tabControlHT.SelectedTab = tabPhanQuyenTruyCap;
                }
                if (secStr.Contains("54") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabNhatKyHeThong.Visible = true;
                    tabControlHT.SelectedTab = tabNhatKyHeThong;
                }
                // Runs only after the tabs are shown, so the loader finds the visible tabs in
                // place.
                loadriQuanLyHeThong(sender, e);
            }
        }
        /// <summary>
        /// Opens the entry/exit lookup item. Tabs are checked in the order 61, 64, 63, 62, so when
        /// "62" matches, tabTraCuuRaVao is the one left selected.
        /// </summary>
        private void riTraCuuRaVao_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";6") || nhanvien.NameUser.ToLower() == "admin")
            {
                this.riQuanLyXeVaoRa.Visible = true;
                this.riQuanLyXeVaoRa.Checked = true;
                this.tabControlTC.Visible = true;

                if (secStr.Contains("61") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabThietLapRaVao.Visible = true;
                    tabControlTC.SelectedTab = tabThietLapRaVao;
                }
                if (secStr.Contains("64") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabXemHopDen.Visible = true;
                    tabControlTC.SelectedTab = tabXemHopDen;
                }
                if (secStr.Contains("63") || nhanvien.NameUser.ToLower() == "admin")
                {
                    TabTraCuuRaVaoVT.Visible = true;
                    tabControlTC.SelectedTab = TabTraCuuRaVaoVT;
                }
                if (secStr.Contains("62") || nhanvien.NameUser.ToLower() == "admin")// truy cap PH VR
                {
                    tabTraCuuRaVao.Visible = true;
                    tabControlTC.SelectedTab = tabTraCuuRaVao;
                }
                // Runs the search once with null arguments so the lookup grid is filled when the
                // item opens. This happens only when access was granted.
                butTim_Click(null, null);
            }

            // Everything from here runs whether or not the permission check passed. It fills the
            // employee filter combos, resets the date pickers and runs each tab's click handler.
            DataTable dt = UserCarProcess.getUserCar(true);
            // Builds an "all" entry with id "-1" and blank other columns. It is inserted at index
            // 0, so it is the first and default choice in both filter combos.
            DataRow newTaxtype = dt.NewRow();
            newTaxtype["id"] = "-1";
            newTaxtype["nameuser"] = "Tất cả";
            newTaxtype["account"] = "";
            newTaxtype["pass"] = "";
            newTaxtype["sex"] = "";
            newTaxtype["functional"] = "";
            newTaxtype["idfunct"] = "";

            dt.Rows.InsertAt(newTaxtype, 0);

            if (dt != null)
            {

                // Each combo gets its own Copy of the table. Two combos bound to one DataTable
                // share a CurrencyManager, and picking an entry in one would move the other.
                cb_nhanvienV.DataSource = dt.Copy();
                cb_nhanvienV.ValueMember = "id";
                cb_nhanvienV.DisplayMember = "nameuser";


                cb_nhanvienR.DataSource = dt.Copy();
                cb_nhanvienR.ValueMember = "id";
                cb_nhanvienR.DisplayMember = "nameuser";
            }
            // Both pickers start at the current moment, so the first lookup covers today unless
            // the user changes them.
            NgayVao.Value = DateTime.Now;
            NgayRa.Value = DateTime.Now;

            // The tab handlers are called directly, in this order, to initialise every tab's
            // contents, not only the one that ended up selected.
            tabThietLapRaVao_Click(sender, e);
            TabTraCuuRaVaoVT_Click(sender, e);
            tabTraCuuRaVao_Click(sender, e);
            tabControlTC_Click(sender, e);
            tabXemHopDen_Click(sender, e);
        }

        /// <summary>
        /// Sets the card-code field of the new-employee panel. When called from a thread other than
        /// the one that owns the control, it re-invokes itself through Invoke. The second call then
        /// runs on the UI thread, where InvokeRequired is false, and assigns the text. Invoke is
        /// synchronous, so the calling thread waits until the assignment is done.
        /// </summary>
        private void SetCommThemNV(string text)
        {
            if (this.i_TNV_MaThe.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommThemNV);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.i_TNV_MaThe.Text = text;
            }
        }

        /// <summary>
        /// Same marshalling pattern as SetCommThemNV, targeting the chip-card creation field. Each
        /// helper in this group tests InvokeRequired on the control it writes to.
        /// </summary>
        private void SetCommTaoTheChip(string text)
        {
            if (this.txtTheChip_MaThe.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTaoTheChip);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.txtTheChip_MaThe.Text = text;
            }
        }


        private void SetCommTimTheKH(string text)
        {
            if (this.tbtimTheKH.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTimTheKH);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbtimTheKH.Text = text;
            }
        }

        private void SetCommTimTheChip(string text)
        {
            if (this.tb_timKiemTheChip.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTimTheChip);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tb_timKiemTheChip.Text = text;
            }
        }


        private void SetCommTaoTheThang(string text)
        {
            if (this.tbTVT_MT.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTaoTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbTVT_MT.Text = text;
            }
        }

        private void SetCommTimKiemTheThang(string text)
        {
            if (this.tbCSVT_TIM.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTimKiemTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbCSVT_TIM.Text = text;
            }
        }

        private void SetCommTraCuuTheThang(string text)
        {
            if (this.txtMaTheDT.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTraCuuTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.txtMaTheDT.Text = text;
            }
        }

        private void SetCommNhatKyTheThang(string text)
        {
            if (this.txtTimKiemNK.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommNhatKyTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.txtTimKiemNK.Text = text;
            }
        }

        /// <summary>
        /// Same pattern, writing into the XRTim search box. Which helper is called decides which
        /// field receives the incoming text.
        /// </summary>
        private void SetCommThuTienXe(string text)
        {
            if (this.XRTim.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommThuTienXe);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.XRTim.Text = text;
            }
        }
        private void SetCommTraCuuVR(string text)
        {
            if (this.txtMaVach.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTraCuuVR);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.txtMaVach.Text = text;
            }
        }
        private void SetCommTraCuuVRVT(string text)
        {
            if (this.tbBienSoVt.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTraCuuVRVT);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbBienSoVt.Text = text;
            }
        }

        private void SetCommNKtim(string text)
        {
            if (this.tbNKTim.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommNKtim);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbNKTim.Text = text;
            }
        }

        private void SetCommMatTheThang(string text)
        {
            if (this.tbMTVT.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommMatTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbMTVT.Text = text;
            }
        }

        private void SetCommKHTheThang(string text)
        {
            if (this.tbTimKH.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommKHTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbTimKH.Text = text;
            }
        }

        /// <summary>
        /// Same pattern, applied to the label lbdatontaithe instead of an input box.
        /// </summary>
        private void SetlblMessage(string text)
        {
            if (this.lbdatontaithe.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblMessage);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lbdatontaithe.Text = text;
            }
        }


        private void btnChangePassAdmin_Click(object sender, EventArgs e)
        {
            using (var changePass = new ChangePassAdmin()) changePass.ShowDialog();
        }

        /// <summary>
        /// Creates an employee from the new-employee panel. It stops with a message if any of the
        /// six fields is empty.
        /// </summary>
        private void btTaoNVThem_Click(object sender, EventArgs e)
        {
            if (!checkTaoNVThem())
            {
                MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                return;
            }
            UserCarProcess procees = new UserCarProcess();
            procees.UserCar.Id = i_TNV_MaThe.Text;
            // The full-name box goes into Account and the account box into NameUser. The update
            // handler maps the fields the same way.
            procees.UserCar.Account = i_TNV_HoTen.Text;
            procees.UserCar.NameUser = i_TNV_TaiKhoan.Text;
            // Only the encrypted form of the typed password is stored.
            procees.UserCar.Pass = UsingSql.Encrypt(i_TNV_MatKhau.Text);
            procees.UserCar.IdFunct = i_TNV_ChucVu.SelectedValue.ToString();
            // The gender text becomes true only for "nam" in any letter case. Any other text,
            // including a different spelling, stores false.
            if (i_TNV_GioiTinh.Text.ToLower() == "nam")
                procees.UserCar.Sex = true;
            else procees.UserCar.Sex = false;

            // trungusername, trungmathe and thatbai are reported. Any other status is treated as
            // success.
            InserUserCarStatus status = procees.InsertUserCar();
            if (status == InserUserCarStatus.trungusername)
            {
                MessageBox.Show(this, "Trùng tên tài khoản");
            }
            else if (status == InserUserCarStatus.trungmathe)
            {
                MessageBox.Show(this, "Trùng mã thẻ");
            }
            else if (status == InserUserCarStatus.thatbai)
            {
                MessageBox.Show(this, "Thêm thất bại");
            }
            else
            {
                resetTaoNVThem();
                // The new row is read back from storage by its card code and imported into the
                // grid's own DataTable. The grid shows it without a full reload, and any columns
                // filled in by storage are included.
                DataTable dtGridView = (DataTable)GridViewHuman.DataSource;
                dtGridView.ImportRow(UserCarProcess.getUserCar(procees.UserCar.Id));
                GridViewHuman.AutoGenerateColumns = false;
                GridViewHuman.DataSource = dtGridView;
            }
        }

        private void btTaoNVHuy_Click(object sender, EventArgs e)
        {
            resetTaoNVThem();
        }

        /// <summary>
        /// Each selection change copies the selected row into the edit panel. The edit button locks
        /// the grid while editing so this cannot overwrite unsaved changes.
        /// </summary>
        private void GridViewHuman_SelectionChanged(object sender, EventArgs e)
        {

            BindingCSNV();
        }

        /// <summary>
        /// A two-state button driven by its caption. "CHỈNH SỬA" unlocks the edit panel and
        /// disables the grid. "CẬP NHẬT" saves.
        /// </summary>
        private void btCSNVCapNhat_Click(object sender, EventArgs e)
        {
            if (this.btCSNVCapNhat.Text == "CHỈNH SỬA")
            {
                enableChinhSuaNV();
                this.btCSNVCapNhat.Text = "CẬP NHẬT";
                this.GridViewHuman.Enabled = false;
                return;
            }
            else
            {
                if (GridViewHuman.SelectedRows.Count == 0) return;
                // The caption, panel and grid are restored before validation. A failed check
                // therefore ends edit mode, and the user must click again to correct the fields.
                this.btCSNVCapNhat.Text = "CHỈNH SỬA";
                disableChinhSuaNV();
                this.GridViewHuman.Enabled = true;
                if (!checkCSNVThem())
                {
                    MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                    return;
                }
                UserCarProcess procees = new UserCarProcess();
                procees.UserCar.Id = i_CSNV_MaThe.Text;
                procees.UserCar.Account = i_CSNV_HoTen.Text;
                procees.UserCar.NameUser = i_CSNV_TaiKhoan.Text;
                // The field shows the stored (encrypted) password; only a retyped one is encrypted.
                string oldPass = GridViewHuman.SelectedRows[0].Cells[4].Value.ToString();
                // Example: if the field still shows the stored ciphertext, that exact string is
                // saved unchanged. If the user typed "abc", Encrypt("abc") is saved.
                procees.UserCar.Pass = i_CSNV_MatKhau.Text == oldPass ? oldPass : UsingSql.Encrypt(i_CSNV_MatKhau.Text);
                procees.UserCar.IdFunct = i_CSNV_ChucVu.SelectedValue.ToString();
                if (i_CSNV_GioiTinh.Text.ToLower() == "nam")
                    procees.UserCar.Sex = true;
                else procees.UserCar.Sex = false;

                InserUserCarStatus status = procees.UpdateUserCar();
                if (status == InserUserCarStatus.trungusername)
                {
                    MessageBox.Show(this, "Trùng tên tài khoản");
                }
                else if (status == InserUserCarStatus.trungmathe)
                {
                    MessageBox.Show(this, "Trùng mã thẻ");
                }
                else if (status == InserUserCarStatus.thatbai)
                {
                    MessageBox.Show(this, "Thêm thất bại");
                }
                else
                {
                    // The selected grid row is updated cell by cell: 1 name, 2 role text, 3
                    // account, 4 password, 5 gender. Cell 4 gets the value actually stored, so the
                    // comparison above sees the current password on the next edit.
                    DataGridViewRow dr = GridViewHuman.SelectedRows[0];
                    dr.Cells[1].Value = this.i_CSNV_HoTen.Text;
                    dr.Cells[2].Value = this.i_CSNV_ChucVu.Text;
                    dr.Cells[3].Value = this.i_CSNV_TaiKhoan.Text;
                    dr.Cells[4].Value = procees.UserCar.Pass;
                    dr.Cells[5].Value = this.i_CSNV_GioiTinh.Text;
                }
            }
        }

        /// <summary>
        /// Leaves edit mode without saving. The panel keeps whatever was typed until the next
        /// selection change rebinds it.
        /// </summary>
        private void btCSNVHuy_Click(object sender, EventArgs e)
        {
            this.btCSNVCapNhat.Text = "CHỈNH SỬA";
            disableChinhSuaNV();
            this.GridViewHuman.Enabled = true;
        }



        /// <summary>
        /// The right-click menu opens at the pointer position, in grid coordinates.
        /// </summary>
        private void GridViewHuman_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                GridViewNVMenuStrip.Show(GridViewHuman, e.X, e.Y);
        }

        private void GridViewHuman_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                deleteNhanvien();
            }
        }

        private void bt_xoanhanvien_Click(object sender, EventArgs e)
        {
            deleteNhanvien();
        }

        /// <summary>
        /// Loads attendance for the employee selected in the keeper grid. "One day" mode uses the
        /// same date for start and end.
        /// </summary>
        private void btDoChamcong_Click(object sender, EventArgs e)
        {
            DateTime dayBegin, dayEnd;
            if (raDayOne.Checked)
            {
                dayBegin = dayEnd = Convert.ToDateTime(InputDayOnly.Value);
            }
            else
            {
                dayBegin = Convert.ToDateTime(InputDayBegin.Value);
                dayEnd = Convert.ToDateTime(InputDayEnd.Value);
            }
            // Dates are passed as eight digits, year then zero-padded month and day, so a single
            // day gives equal start and end strings.
            string sqlDayBegin = dayBegin.ToString("yyyyMMdd");
            string sqlDayEnd = dayEnd.ToString("yyyyMMdd");

            // Without a selected employee nothing is queried and the previous results stay on
            // screen.
            if (GridViewHumanKeeper.SelectedRows.Count == 0) return;
            string id = GridViewHumanKeeper.SelectedRows[0].Cells[0].Value.ToString();
            gvNhanSu_ChamCong.AutoGenerateColumns = false;
            gvNhanSu_ChamCong.DataSource = UserCarProcess.getWorkAssign(id, sqlDayBegin, sqlDayEnd);
        }
        /// <summary>
        /// Both role combos are bound to the same table. On one form they share a CurrencyManager,
        /// so moving the selection in one also moves the other.
        /// </summary>
        private void LoadFunctionalRelative()
        {
            tbChucVu = FunctionalProcess.getfunctional();
            if (tbChucVu != null)
            {
                this.i_CSNV_ChucVu.DataSource = tbChucVu;
                this.i_CSNV_ChucVu.DisplayMember = "Name";
                this.i_CSNV_ChucVu.ValueMember = "ID";

                this.i_TNV_ChucVu.DataSource = tbChucVu;
                this.i_TNV_ChucVu.DisplayMember = "Name";
                this.i_TNV_ChucVu.ValueMember = "ID";
            }
        }

        /// <summary>
        /// The card-code box stays disabled while editing. Update and delete both use its text as
        /// the record key, so it must keep naming the selected row.
        /// </summary>
        private void enableChinhSuaNV()
        {
            this.g_ChinhSuaNhanVien.Enabled = true;
            this.i_CSNV_MaThe.Enabled = false;
        }

        private void disableChinhSuaNV()
        {
            this.g_ChinhSuaNhanVien.Enabled = false;
        }

        /// <summary>
        /// Fills the edit panel from the selected grid row's underlying DataRow, not from the
        /// cells. The password box receives the stored encrypted value, which the update handler
        /// compares against.
        /// </summary>
        private void BindingCSNV()
        {
            if (GridViewHuman.SelectedRows.Count == 0) return;
            DataRow dr = (GridViewHuman.SelectedRows[0].DataBoundItem as DataRowView).Row;
            if (dr == null) return;
            i_CSNV_ChucVu.Text = dr["functional"].ToString();
            i_CSNV_GioiTinh.Text = dr["sex"].ToString();
            i_CSNV_HoTen.Text = dr["account"].ToString();
            i_CSNV_MaThe.Text = dr["id"].ToString();
            i_CSNV_MatKhau.Text = dr["pass"].ToString();
            i_CSNV_TaiKhoan.Text = dr["nameuser"].ToString();
        }

        /// <summary>
        /// Deletes the employee whose code is in the edit panel. That code was copied from the
        /// selected row by BindingCSNV. Returns false only when the user cancels, and true after
        /// confirmation whatever the delete status.
        /// </summary>
        private bool deleteNhanvien()
        {
            DialogResult result = MessageBox.Show(this, "Bạn có muốn xóa nhân viên này ?", "Cảnh báo", MessageBoxButtons.OKCancel);
            if (result != System.Windows.Forms.DialogResult.OK) return false;

            UserCarProcess procees = new UserCarProcess();
            procees.UserCar.Id = i_CSNV_MaThe.Text;
            // The grid row is removed only when storage reports thanhcong. On any other status the
            // row stays.
            if (procees.DeleteUserCar() == InserUserCarStatus.thanhcong)
                if (GridViewHuman.SelectedRows.Count > 0)
                    ((DataRowView)GridViewHuman.SelectedRows[0].DataBoundItem).Delete(); // as Rows.Remove of a bound row does; Mono's drops the last row
            return true;
        }


        /// <summary>
        /// Role and gender are not cleared, so the next entry starts with the previous choices.
        /// </summary>
        private void resetTaoNVThem()
        {
            i_TNV_MaThe.Text = "";
            i_TNV_HoTen.Text = "";
            i_TNV_TaiKhoan.Text = "";
            i_TNV_MatKhau.Text = "";
        }

        /// <summary>
        /// Every field must be non-empty. Whitespace-only text passes this check.
        /// </summary>
        private bool checkTaoNVThem()
        {
            if (i_TNV_MaThe.Text == "") return false;
            if (i_TNV_HoTen.Text == "") return false;
            if (i_TNV_TaiKhoan.Text == "") return false;
            if (i_TNV_MatKhau.Text == "") return false;
            if (i_TNV_ChucVu.Text == "") return false;
            if (i_TNV_GioiTinh.Text == "") return false;
            return true;
        }

        private bool checkCSNVThem()
        {
            if (i_CSNV_MaThe.Text == "") return false;
            if (i_CSNV_HoTen.Text == "") return false;
            if (i_CSNV_TaiKhoan.Text == "") return false;
            if (i_CSNV_MatKhau.Text == "") return false;
            if (i_CSNV_ChucVu.Text == "") return false;
            if (i_CSNV_GioiTinh.Text == "") return false;
            return true;
        }

        /// <summary>
        /// The amount must parse as a whole number in the current culture. "15000" passes, while
        /// "15.000", "1,5" or an empty box fail. Symbol and limit are not checked.
        /// </summary>
        private bool checkLoaiXeThem()
        {
            if (i_TaoLoaiXe_Ma.Text == "") return false;
            if (i_TaoLoaiXe_Ten.Text == "") return false;
            if (i_TaoLoaiXe_tien.Text == "") return false;
            int i = 0;
            if (!int.TryParse(i_TaoLoaiXe_tien.Text, out i)) return false;
            return true;
        }

        private bool checkLoaiXeSua()
        {
            if (i_ChinhSuaLoaiXe_Ma.Text == "") return false;
            if (i_ChinhSuaLoaiXe_Ten.Text == "") return false;
            if (i_ChinhSuaLoaiXe_tien.Text == "") return false;
            int i = 0;
            if (!int.TryParse(i_ChinhSuaLoaiXe_tien.Text, out i)) return false;
            return true;
        }

        /// <summary>
        /// Both employee grids share one DataTable, so rows added or deleted through one grid
        /// appear in the other.
        /// </summary>
        private void LoadEmployee()
        {
            tbNhanVien = UserCarProcess.getUserCar();
            if (tbNhanVien != null)
            {
                GridViewHuman.AutoGenerateColumns = false;
                GridViewHuman.DataSource = tbNhanVien;

                GridViewHumanKeeper.AutoGenerateColumns = false;
                GridViewHumanKeeper.DataSource = tbNhanVien;
            }
        }

        /// <summary>
        /// The export runs on a new thread, so the click handler returns at once. The thread is a
        /// foreground thread, so the process does not exit until the export ends.
        /// </summary>
        private void btXuatExcelChamCong_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(XuatExcelChamCong);
            th.Start();
        }
        private void XuatExcelChamCong()
        {
            // SetVisible(true) and SetVisible(false) bracket the export. The second call is
            // reached only if the export returns normally.
            SetVisible(true);
            ExcelController.Excel_ThongTinDangNhap((DataTable)gvNhanSu_ChamCong.DataSource);
            SetVisible(false);
        }

        #region Part
        /// <summary>
        /// Pressing Delete in the vehicle-type grid asks for confirmation, then removes the type
        /// shown in the edit panel.
        /// </summary>
        private void gridLoaiXe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                deleteLoaiXe();
            }
        }

        /// <summary>
        /// Mirrors deleteNhanvien for vehicle types, keyed by the code copied from the selected
        /// row. Returns true after confirmation even when the delete fails.
        /// </summary>
        private bool deleteLoaiXe()
        {
            DialogResult result = MessageBox.Show(this, "Bạn có muốn xóa loại xe này ?", "Cảnh báo", MessageBoxButtons.OKCancel);
            if (result != System.Windows.Forms.DialogResult.OK) return false;

            PartProcess procees = new PartProcess();
            procees.part.Id = i_ChinhSuaLoaiXe_Ma.Text;
            if (procees.DeletePart() == PartStatus.thanhcong)
                if (gridLoaiXe.SelectedRows.Count > 0)
                    ((DataRowView)gridLoaiXe.SelectedRows[0].DataBoundItem).Delete(); // as Rows.Remove of a bound row does; Mono's drops the last row
            return true;
        }

        private void gridLoaiXe_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                GridViewLoaiXeMenuStrip.Show(gridLoaiXe, e.X, e.Y);
        }

        private void gridLoaiXe_SelectionChanged(object sender, EventArgs e)
        {
            BindingLoaiXe();
        }
        /// <summary>
        /// Copies id, name, sign, amount and limit from the selected type's DataRow into the edit
        /// fields. The save handler reads these fields back.
        /// </summary>
        private void BindingLoaiXe()
        {
            if (gridLoaiXe.SelectedRows.Count == 0) return;
            DataRow dr = (gridLoaiXe.SelectedRows[0].DataBoundItem as DataRowView).Row;
            if (dr == null) return;

            i_ChinhSuaLoaiXe_Ma.Text = dr["id"].ToString();
            i_ChinhSuaLoaiXe_Ten.Text = dr["name"].ToString();
            i_ChinhSuaLoaiXe_Kyhieu.Text = dr["sign"].ToString();
            i_ChinhSuaLoaiXe_tien.Text = dr["amount"].ToString();
            i_ChinhSuaLoaiXe_Limit.Text = dr["limit"].ToString();
        }

        /// <summary>
        /// Selecting this tab resets the vehicle-type editor to browse mode: panel locked, grid
        /// enabled, caption "CHỈNH SỬA".
        /// </summary>
        private void tabItem1_Click(object sender, EventArgs e)
        {
            this.g_QLLX_TimKiem.Enabled = false;
            this.gridLoaiXe.Enabled = true;
            this.bChinhLoaiXe_Them.Text = "CHỈNH SỬA";
        }

        /// <summary>
        /// A two-state button keyed on its caption. "CHỈNH SỬA" unlocks the panel and locks the
        /// grid, "GHI NHẬN" saves.
        /// </summary>
        private void bChinhLoaiXe_Them_Click(object sender, EventArgs e)
        {

            if (this.bChinhLoaiXe_Them.Text == "CHỈNH SỬA")
            {
                this.gridLoaiXe.Enabled = false;
                this.g_QLLX_TimKiem.Enabled = true;
                this.bChinhLoaiXe_Them.Text = "GHI NHẬN";
                return;
            }
            else
            {
                if (gridLoaiXe.SelectedRows.Count == 0) return;
                // Unlike the employee editor, validation runs before the state is restored. A
                // failed check keeps the panel open for correction.
                if (!checkLoaiXeSua())
                {
                    MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                    return;
                }
                PartProcess procees = new PartProcess();
                this.gridLoaiXe.Enabled = true;
                this.g_QLLX_TimKiem.Enabled = false;
                this.bChinhLoaiXe_Them.Text = "CHỈNH SỬA";

                procees.part.Id = i_ChinhSuaLoaiXe_Ma.Text;
                procees.part.Amount = i_ChinhSuaLoaiXe_tien.Text;
                procees.part.Name = i_ChinhSuaLoaiXe_Ten.Text;
                procees.part.Sign = i_ChinhSuaLoaiXe_Kyhieu.Text;
                procees.part.Limit = i_ChinhSuaLoaiXe_Limit.Text;
                PartStatus status = procees.UpdatePart();

                if (status == PartStatus.trungten)
                {
                    MessageBox.Show(this, "Trùng tên tài khoản");
                }
                else if (status == PartStatus.trungkyhieu)
                {
                    MessageBox.Show(this, "Trùng ký hiệu");
                }
                else if (status == PartStatus.thatbai)
                {
                    MessageBox.Show(this, "Thất bại");
                }
                else
                {
                    // Grid cells are written in the order 0 id, 1 name, 2 amount, 3 sign, 4 limit.
                    // The grid's columns must stay in this order.
                    DataGridViewRow dr = gridLoaiXe.SelectedRows[0];
                    dr.Cells[0].Value = this.i_ChinhSuaLoaiXe_Ma.Text;
                    dr.Cells[1].Value = this.i_ChinhSuaLoaiXe_Ten.Text;
                    dr.Cells[2].Value = this.i_ChinhSuaLoaiXe_tien.Text;
                    dr.Cells[3].Value = this.i_ChinhSuaLoaiXe_Kyhieu.Text;
                    dr.Cells[4].Value = this.i_ChinhSuaLoaiXe_Limit.Text;
                }
            }
        }


        private void bChinhLoaiXe_Huy_Click(object sender, EventArgs e)
        {
            this.g_QLLX_TimKiem.Enabled = false;
            this.gridLoaiXe.Enabled = true;
            this.bChinhLoaiXe_Them.Text = "CHỈNH SỬA";
        }

        /// <summary>
        /// Creates a vehicle type. Only the sign is trimmed. Code, name, amount and limit are
        /// stored as typed.
        /// </summary>
        private void btThemLoaiXe_Click(object sender, EventArgs e)
        {
            if (!checkLoaiXeThem())
            {
                MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                return;
            }
            PartProcess procees = new PartProcess();


            procees.part.Id = i_TaoLoaiXe_Ma.Text;
            procees.part.Name = i_TaoLoaiXe_Ten.Text;
            procees.part.Sign = i_TaoLoaiXe_Kyhieu.Text.Trim();
            procees.part.Amount = i_TaoLoaiXe_tien.Text;
            procees.part.Limit = i_TaoLoaiXe_Limit.Text;
            PartStatus status = procees.InsertPart();

            // Each failure status shows its message and returns. Any status not listed falls
            // through to the success path below.
            switch (status)
            {
                case PartStatus.trungten:
                    {
                        MessageBox.Show(this, "Trùng tên");
                        return;
                    }
                case PartStatus.trungmathe:
                    {
                        MessageBox.Show(this, "Trùng mã thẻ");
                        return;
                    }
                case PartStatus.trungkyhieu:
                    {
                        MessageBox.Show(this, "Trùng ký hiệu");
                        return;
                    }
                case PartStatus.thatbai:
                    {
                        MessageBox.Show(this, "Thất bại");
                        return;
                    }
            }

            // The code box is refilled with whatever getMaxPart returns. The amount resets to "0",
            // which passes the number check, but the name must be entered again.
            i_TaoLoaiXe_Ma.Text = PartProcess.getMaxPart().ToString();
            i_TaoLoaiXe_Kyhieu.Text = "";
            i_TaoLoaiXe_Ten.Text = "";
            i_TaoLoaiXe_tien.Text = "0";
            DataTable dtgrid = (DataTable)gridLoaiXe.DataSource;
            // The stored row is read back by its code and imported into the grid's table, so the
            // new type appears without a reload.
            dtgrid.ImportRow(PartProcess.getPart(procees.part.Id));
            gridLoaiXe.AutoGenerateColumns = false;
            gridLoaiXe.DataSource = dtgrid;
        }
        #endregion
    }
}

/*
 * Runs form event handlers that move data between WinForms controls, the CarProcess,
 * TicketMonthProcess, ComputerTicketProcess and ComputerProcess helpers, and two cached
 * DataTables. Excel import and export of the monthly-ticket list run on new threads. Those threads
 * share the file dialog field, errorTicketmonth and dtExport with the click handlers that start
 * them. Text of exactly 8 characters in lbid is sent to one SetComm handler, picked by which radio
 * item and tab are active. Saving prices always fills a process object from the controls and calls
 * its access method, then appends the returned row on insert or replaces the cached row for that
 * vehicle type on update. Picking a vehicle type does the reverse: it clears the controls and
 * loads them from the first matching cached row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
using Microsoft.VisualBasic.Devices;
using LorveLio.C.Controller;
using System.Data.SqlClient;
using System.Management;
using System.Xml.Serialization;
using System.Net.Http;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using LorveLio.Properties;
using System.Drawing.Drawing2D;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
        /// <summary>
        /// Colors whole rows from the "matthetienthu" column. Because it sets the row's
        /// DefaultCellStyle, the color covers every cell in the row. Cells with a null value return
        /// early, so that row keeps whatever color it had before.
        /// </summary>
        private void GridViewR_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with RowIndex -1, and indexing Rows with it would throw.
            if (e.RowIndex == -1)
                return;

            if (GridViewR == null || e.Value == null)
                return;

            if (GridViewR.Columns[e.ColumnIndex].Name == "matthetienthu" && e.Value != null)
            {
                // The test compares text, not numbers. "5000" gives red and "0" gives blue, but
                // "0.00" or " 0" also count as nonzero and give red.
                if (e.Value.ToString().ToLower() != "0")
                {
                    GridViewR.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                }
                else
                {
                    GridViewR.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }
        /// <summary>
        /// Records a lost-card charge for the selected row after a Yes answer. The row's id, digit
        /// and timeStart are read from the bound DataRow, so the grid must be bound through a
        /// DataView. Otherwise the as cast gives null and the Row access throws.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            {
                if (GridViewR.SelectedRows.Count > 0)
                {
                    if (MessageBox.Show(this, "Cập nhật tiền thẻ mất ? \n", "Thông báo", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        return;
                    // Only the first selected row is handled, even when several rows are selected.
                    DataGridViewRow row = GridViewR.SelectedRows[0];
                    DataRow SelectedRow = (row.DataBoundItem as DataRowView).Row;
                    string idCar = SelectedRow["id"].ToString(), digit = SelectedRow["digit"].ToString();
                    DateTime dtIn;
                    // If timeStart does not parse, dtIn stays DateTime.MinValue and is still
                    // passed to updateCostLostCar.
                    DateTime.TryParse(SelectedRow["timeStart"].ToString(), out dtIn);
                    // The text of XRGia is passed unconverted in two argument positions. XRNote
                    // and the current user name go with it.
                    DataRow rResult = CarProcess.updateCostLostCar(idCar, digit, XRGia.Text, dtIn, XRGia.Text, XRNote.Text, nhanvien.NameUser);
                    // A null result leaves the grid unchanged and shows no message.
                    if (rResult != null)
                    {
                        // The cell is chosen by position 8, not by name, so adding or reordering
                        // grid columns changes which cell gets "0".
                        row.Cells[8].Value = "0";
                        MessageBox.Show(this, "Cập nhật thành công");
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors the slider value into its label on every change.
        /// </summary>
        private void sChukyCV_ValueChanged(object sender, EventArgs e)
        {
            lbChuKyCV.Text = sChukyCV.Value.ToString();
        }

        private void sLuotTH_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on the worker thread started by ntImportVt_Click. It reads the chosen file into a
        /// DataTable and hands a non-empty table to TicketMonthProcess.importExcel, whose string
        /// result is kept in errorTicketmonth and shown at the end. The log entry is written even
        /// when the table is empty. It is skipped if reading or importing throws, since the
        /// exception jumps past it. When nothing is imported, errorTicketmonth keeps its earlier
        /// value.
        /// </summary>
        private void pImportDSVT()
        {
            try
            {
                // FileName is the full path and SafeFileName the bare name. Both come from the
                // dialog the click handler just confirmed.
                DataTable tbVeThang = ExcelController.ReadExcel(file.FileName, file.SafeFileName);
                if (tbVeThang != null && tbVeThang.Rows.Count > 0)
                    errorTicketmonth = TicketMonthProcess.importExcel(tbVeThang);
                // ghi log
                Log l = new Log();
                l.loaiThaoTac = "Import danh sách vé tháng ";
                l.may = Environment.MachineName;
                l.nguoiXuLy = nhanvien.NameUser;
                l.ngayXuLy = DateTime.Now;
                l.thongTin = "Import danh sách vé tháng : ";
                LogProcess.insertLog(l);
            }
            catch
            {

            }
            // Sits after the catch, so visibility is reset whether the import succeeded or threw.
            SetVisible(false);
            MessageBox.Show(errorTicketmonth);
        }
        private void ntImportVt_Click(object sender, EventArgs e)
        {
            SetVisible(true);
            try
            {
                // The .xlsx entry comes first, so the dialog starts with that filter.
                file.Filter = " Excel 2007 (*.xlsx)|*.xlsx|Excel 2003 (*.xls)|*.xls";
                if (file.ShowDialog() == DialogResult.OK)
                {
                    SetVisible(true);
                    // The import runs on its own thread so the form stays responsive during the
                    // Excel read and database work. pImportDSVT resets visibility itself when it
                    // finishes.
                    Thread thrImpt = new Thread(pImportDSVT);
                    thrImpt.Start();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Export worker. dtExport must be assigned before the thread starts, which
        /// btExportVt_Click does. The file title ends with today's date in dd-MM-yyyy form.
        /// </summary>
        private void pbtXualVT()
        {
            SetVisible(true);
            // A null list skips the export, but SetVisible(false) still runs.
            if (dtExport != null)
            {
                string exFile = "DANH SÁCH VÉ THÁNG NGÀY " + (DateTime.Now).ToString("dd-MM-yyyy");
                ExcelController.Excel_ExportVeThang(exFile, dtExport);
            }
            SetVisible(false);
        }
        private void btExportVt_Click(object sender, EventArgs e)
        {
            // The list is fetched on the UI thread before the worker starts, so the worker only
            // writes the file.
            dtExport = TicketMonthProcess.getExportList();
            Thread thrImpt = new Thread(pbtXualVT);
            thrImpt.Start();
        }
        #region Tìm kiếm dữ liệu
        /// <summary>
        /// Text typed one character at a time is routed only when its length is exactly 8. Shorter
        /// or longer text is ignored.
        /// </summary>
        private void lbid_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (lbid.Text.Length != 8)
                    return;
                string cardId = (lbid.Text);
                if (cardId.Length != 8)
                    return;
                // The radio items are tested in order and the first checked one wins. Inside each
                // branch, the tab conditions usually pick at most one handler.
                if (riQuanLiNhanSu.Checked)
                {
                    if (tab_taoNhanVien.IsSelected && tab_ThongTinNhanSu.IsSelected)
                        SetCommThemNV(cardId);
                }
                else if (riQuanLyTheXe.Checked)
                {
                    // This is a separate if, so SetCommTaoTheChip and then one of the find or
                    // activate handlers can both run for the same id when both tab tests hold.
                    if (tabTaoThe.IsSelected && tabQuanLyTheXe.IsSelected)
                    {
                        SetCommTaoTheChip(cardId);
                    }
                    if (tabTimThe.IsSelected && tabQuanLyTheXe.IsSelected)
                        SetCommTimTheChip(cardId);
                    else if (tab_KichHoatThe.IsSelected)
                        SetCommTimTheKH(cardId);
                }
                else if (riQuanLyVeThang.Checked)
                {
                    if (tabTaoVeThang.IsSelected && tabtaoVT.IsSelected)
                        SetCommTaoTheThang(cardId);
                    else if (tabTimVeThang.IsSelected && tabtaoVT.IsSelected)
                        SetCommTimKiemTheThang(cardId);
                    else if (tabTraCuuVeThang.IsSelected)
                        SetCommTraCuuTheThang(cardId);
                    else if (tabNhatKyVeThang.IsSelected)
                        SetCommNhatKyTheThang(cardId);
                    else if (tabMatTheThang.IsSelected)
                        SetCommMatTheThang(cardId);
                    else if (tabKichHoatTheThang.IsSelected)
                        SetCommKHTheThang(cardId);

                }
                else if (riQuanLyHeThong.Checked)
                {
                    // Inside the system branch, the money tab is checked before the log tab.
                    if (tabQuanLyTienThu.IsSelected)
                        SetCommThuTienXe(cardId);
                    else if (tabNhatKyHeThong.IsSelected)
                        SetCommNKtim(cardId);
                }
                else if (riQuanLyXeVaoRa.Checked)
                {
                    // The in/out lookup picks the general or the monthly-ticket search by tab.
                    if (tabTraCuuRaVao.IsSelected)
                        SetCommTraCuuVR(cardId);
                    else if (TabTraCuuRaVaoVT.IsSelected)
                        SetCommTraCuuVRVT(cardId);
                }
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Saves three pricing records for the type in cbLoaiXeTicket: the ComputerTicket setup,
        /// then ComputerProcess records "2" and "1". Each save returns early on failure, so a
        /// failure skips every later save and the final message.
        /// </summary>
        private void btnCapNhatTicket_Click(object sender, EventArgs e)
        {
            //update thiet lap gia tri tinh ve trai

            ComputerTicketProcess cTicketP = new ComputerTicketProcess();
            cTicketP.ComputerTicket.BDTimeFrNormal = inpBDTimFRNormal.Value;
            cTicketP.ComputerTicket.KTTimeFrNormal = inpKTTimFRNormal.Value;
            cTicketP.ComputerTicket.BDTimeCostNormal = inpBDTimeCostPhiNormal.Value;
            cTicketP.ComputerTicket.KTTimeCostNormal = inpKTTimeCostPhiNormal.Value;
            cTicketP.ComputerTicket.CostNormal = CostPhiNormal.Value;
            cTicketP.ComputerTicket.CostNightNormal = CostNightNormal.Value;

            cTicketP.ComputerTicket.BDTimeFrSat = inpBDTimFRSaturday.Value;
            cTicketP.ComputerTicket.KTTimeFrSat = inpKTTimFRSaturday.Value;
            cTicketP.ComputerTicket.BDTimeCostSat = inpBDTimeCostPhiSaturday.Value;
            cTicketP.ComputerTicket.KTTimeCostSat = inpKTTimeCostPhiSaturday.Value;
            cTicketP.ComputerTicket.CostSat = CostPhiSaturday.Value;
            cTicketP.ComputerTicket.CostNightSat = CostNightSaturday.Value;

            cTicketP.ComputerTicket.BDTimeFrSun = inpBDTimFRSunday.Value;
            cTicketP.ComputerTicket.KTTimeFrSun = inpKTTimFRSunday.Value;
            cTicketP.ComputerTicket.BDTimeCostSun = inpBDTimeCostPhiSunday.Value;
            cTicketP.ComputerTicket.KTTimeCostSun = inpKTTimeCostPhiSunday.Value;
            cTicketP.ComputerTicket.CostSun = CostPhiSunday.Value;
            cTicketP.ComputerTicket.CostNightSun = CostNightSunday.Value;
            // SelectedValue must be set. A null value throws here, before anything is saved.
            cTicketP.ComputerTicket.IDPart = cbLoaiXeTicket.SelectedValue.ToString();
            // accessDataTicket decides between insert and update, and the returned status says
            // which happened.
            ComputerTicketProcess.computerTicketStatus rStatus = cTicketP.accessDataTicket();
            if (rStatus == ComputerTicketProcess.computerTicketStatus.themthatbai || rStatus == ComputerTicketProcess.computerTicketStatus.updatethatbai)
                return;
            if (rStatus == ComputerTicketProcess.computerTicketStatus.themthanhcong)
            {
                // On insert the new row is appended to the cache, so BindingCTTicket finds it
                // without a reload.
                if (cTicketP.rowAcessticket != null)
                    tbGiaTriticket.ImportRow(cTicketP.rowAcessticket);
            }
            else if (rStatus == ComputerTicketProcess.computerTicketStatus.updatethanhcong)
            {
                // If SelectedValue is not an integer, iIDPart stays 0. The filter then looks for
                // idpart '0', and the cached row for the real type is not replaced.
                int iIDPart = 0;
                try
                {
                    iIDPart = int.Parse(cbLoaiXeTicket.SelectedValue.ToString());
                }
                catch
                {
                    //ignored
                }
                // For SelectedValue "3" the filter reads "idpart = '3'". It stays on DefaultView
                // afterwards, so later readers of that view see it filtered.
                tbGiaTriticket.DefaultView.RowFilter = "idpart = '" + iIDPart + "'";
                if (tbGiaTriticket.DefaultView.Count > 0)
                {
                    try
                    {
                        // oldRow is captured before removal, because removing it also drops it
                        // from the filtered view. Removing and then importing keeps one cached row
                        // per vehicle type.
                        DataRow oldRow = tbGiaTriticket.DefaultView[0].Row;
                        if (oldRow != null)
                            tbGiaTriticket.Rows.Remove(oldRow);
                        tbGiaTriticket.ImportRow(cTicketP.rowAcessticket);
                    }
                    catch
                    {
                    }
                }
            }

            #region update thiet lap ve tron
            // cc and cc2 differ only in ID, "2" and "1", and take the same control values. Saving
            // here therefore also writes record 1 for this type, which btnCapNhatGia_Click_1
            // writes from other controls. Whichever handler saves last decides its stored fields.
            ComputerProcess cc, cc2;
            cc = new ComputerProcess();
            cc.computer.ID = "2";
            cc.computer.IdPart = cbLoaiXeTicket.SelectedValue.ToString();
            cc.computer.Normal1 = inputGiaThuongVT.Value.ToString();
            cc.computer.PhuThuBD = sLuotVT.Value.ToString();
            cc.computer.Normal2 = ipCostT7.Value.ToString();
            cc.computer.Normal3 = ipCostCN.Value.ToString();
            cc.computer.HourBegin = ipHourT7.Value.ToString();
            cc.computer.HourEnd = ipHourCN.Value.ToString();
            // The 24h checkbox is stored as the text "1" or "0" in IsCongDon.
            if (ckb24hTicket.Checked)
                cc.computer.IsCongDon = "1";
            else
                cc.computer.IsCongDon = "0";

            cc2 = new ComputerProcess();
            cc2.computer.ID = "1";
            cc2.computer.IdPart = cbLoaiXeTicket.SelectedValue.ToString();
            cc2.computer.Normal1 = inputGiaThuongVT.Value.ToString();
            cc2.computer.PhuThuBD = sLuotVT.Value.ToString();
            cc2.computer.Normal2 = ipCostT7.Value.ToString();
            cc2.computer.Normal3 = ipCostCN.Value.ToString();
            cc2.computer.HourBegin = ipHourT7.Value.ToString();
            cc2.computer.HourEnd = ipHourCN.Value.ToString();
            if (ckb24hTicket.Checked)
                cc2.computer.IsCongDon = "1";
            else
                cc2.computer.IsCongDon = "0";

            //update ve luot tron
            ComputerProcess.computerStatus rl = cc.accessData();
            // A failure saving record 2 returns before record 1 is attempted.
            if (rl == ComputerProcess.computerStatus.themthatbai || rl == ComputerProcess.computerStatus.updatethatbai)
                return;
            if (rl == ComputerProcess.computerStatus.themthanhcong)
            {
                if (cc.rowacess != null)
                    tbGiaTriTien.ImportRow(cc.rowacess);
            }
            else if (rl == ComputerProcess.computerStatus.updatethanhcong)
            {
                // import len bang chua cong van
                int iIDPart = 0;
                try
                {
                    iIDPart = int.Parse(cbLoaiXeTicket.SelectedValue.ToString());
                }
                catch
                {
                    //ignored
                }
                // The filter includes id, so records 1 and 2 for the same type are matched
                // separately in tbGiaTriTien.
                tbGiaTriTien.DefaultView.RowFilter = "id = 2 and idpart = '" + iIDPart + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                {
                    try
                    {
                        DataRow oldRow = tbGiaTriTien.DefaultView[0].Row;
                        if (oldRow != null)
                            tbGiaTriTien.Rows.Remove(oldRow);
                        tbGiaTriTien.ImportRow(cc.rowacess);
                    }
                    catch
                    {
                        //ignored
                    }
                }
            }

            //update ve luot
            ComputerProcess.computerStatus rl2 = cc2.accessData();
            // Record 2 is already saved at this point, so a failure here leaves the two records
            // out of step.
            if (rl2 == ComputerProcess.computerStatus.themthatbai || rl2 == ComputerProcess.computerStatus.updatethatbai)
                return;
            if (rl2 == ComputerProcess.computerStatus.themthanhcong)
            {
                if (cc2.rowacess != null)
                    tbGiaTriTien.ImportRow(cc2.rowacess);
            }
            else if (rl2 == ComputerProcess.computerStatus.updatethanhcong)
            {
                // import len bang chua cong van
                int iIDPart = 0;
                try
                {
                    iIDPart = int.Parse(cbLoaiXeTicket.SelectedValue.ToString());
                }
                catch
                {
                    
                    //ignored
                }
                // Same replace-in-cache step as for record 2, but matching id 1.
                tbGiaTriTien.DefaultView.RowFilter = "id = 1 and idpart = '" + iIDPart + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                {
                    try
                    {
                        DataRow oldRow = tbGiaTriTien.DefaultView[0].Row;
                        if (oldRow != null)
                            tbGiaTriTien.Rows.Remove(oldRow);
                        tbGiaTriTien.ImportRow(cc2.rowacess);
                    }
                    catch
                    {
                        //ignored
                    }
                }
            }



            #endregion

            // Reached only when no save returned a failure status.
            MessageBox.Show(this, "Đã cập nhật");

        }
        // Thiết lập các giá trị trên số liệu của bảng Ticket
        private void cbLoaiXeTicket_SelectedValueChanged(object sender, EventArgs e)
        {
            // BindingCTTicket reads the cached tbGiaTriticket. BindingCT1andTicket reloads
            // tbGiaTriTien from ComputerProcess.getGiaTriTinh, so this call also refreshes the
            // cache the save handlers update.
            BindingCTTicket();
            BindingCT1andTicket();
        }

        /// <summary>
        /// Resets every ticket field to 0 first, so a type with no cached row shows zeros instead
        /// of the previous type's values. It then loads the first cached row whose idpart matches.
        /// </summary>
        private void BindingCTTicket()
        {

            #region clean 
            inpBDTimFRNormal.Value = 0;
            inpKTTimFRNormal.Value = 0;
            inpBDTimeCostPhiNormal.Value = 0;
            inpKTTimeCostPhiNormal.Value = 0;
            CostPhiNormal.Value = 0;
            CostNightNormal.Value = 0;


            inpBDTimFRSaturday.Value = 0;
            inpKTTimFRSaturday.Value = 0;
            inpBDTimeCostPhiSaturday.Value = 0;
            inpKTTimeCostPhiSaturday.Value = 0;
            CostPhiSaturday.Value = 0;
            CostNightSaturday.Value = 0;

            inpBDTimFRSunday.Value = 0;
            inpKTTimFRSunday.Value = 0;
            inpBDTimeCostPhiSunday.Value = 0;
            inpKTTimeCostPhiSunday.Value = 0;
            CostPhiSunday.Value = 0;
            CostNightSunday.Value = 0;

            sLuotVT.Value = 0;
            inputGiaThuongVT.Value = 0;
            #endregion

            // With no cache, the fields stay at the zeros just set.
            if (tbGiaTriticket == null)
                return;
            int iIDPart = 0;
            try
            {
                // An unparseable SelectedValue leaves iIDPart at 0, so the lookup uses idpart '0'.
                iIDPart = int.Parse(cbLoaiXeTicket.SelectedValue.ToString());
            }
            catch
            {
            }
            tbGiaTriticket.DefaultView.RowFilter = "idpart = '" + iIDPart + "'";
            // When no row matches, every field keeps the zero from the reset block.
            if (tbGiaTriticket.DefaultView.Count > 0)
            {
                // Parsing stops at the first bad column. If CostNormal held "12.5", int.Parse
                // throws there, so the four Normal time fields are loaded and every field after
                // stays 0.
                try
                {
                    DataRow dr = tbGiaTriticket.DefaultView[0].Row;
                    inpBDTimFRNormal.ValueObject = int.Parse(dr["BDTimeFRNormal"].ToString());
                    inpKTTimFRNormal.Value = int.Parse(dr["KTTimeFrNormal"].ToString());
                    inpBDTimeCostPhiNormal.Value = int.Parse(dr["BDTimeCostNormal"].ToString());
                    inpKTTimeCostPhiNormal.Value = int.Parse(dr["KTTimeCostNormal"].ToString());
                    CostPhiNormal.Value = int.Parse(dr["CostNormal"].ToString());
                    CostNightNormal.Value = int.Parse(dr["CostNightNormal"].ToString());

                    inpBDTimFRSaturday.Value = int.Parse(dr["BDTimeFrSat"].ToString());
                    inpKTTimFRSaturday.Value = int.Parse(dr["KTTimeFrSat"].ToString());
                    inpBDTimeCostPhiSaturday.Value = int.Parse(dr["BDTimeCostSat"].ToString());
                    inpKTTimeCostPhiSaturday.Value = int.Parse(dr["KTTimeCostSat"].ToString());
                    CostPhiSaturday.Value = int.Parse(dr["CostSat"].ToString());
                    CostNightSaturday.Value = int.Parse(dr["CostNightSat"].ToString());

                    inpBDTimFRSunday.Value = int.Parse(dr["BDTimeFrSun"].ToString());
                    inpKTTimFRSunday.Value = int.Parse(dr["KTTimeFrSun"].ToString());
                    inpBDTimeCostPhiSunday.Value = int.Parse(dr["BDTimeCostSun"].ToString());
                    inpKTTimeCostPhiSunday.Value = int.Parse(dr["KTTimeCostSun"].ToString());
                    CostPhiSunday.Value = int.Parse(dr["CostSun"].ToString());
                    CostNightSunday.Value = int.Parse(dr["CostNightSun"].ToString());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Replaces tbGiaTriTien with a fresh table from ComputerProcess.getGiaTriTinh on every
        /// call. It then loads the record with id 2 for the selected type into the round-ticket
        /// controls.
        /// </summary>
        private void BindingCT1andTicket()
        {
            #region clean trc
            // Only these two fields are cleared. When no row matches, ipCostT7, ipCostCN, ipHourT7
            // and ipHourCN keep the previous type's values.
            sLuotVT.Value = 0;
            inputGiaThuongVT.ValueObject = 0;
            #endregion

            tbGiaTriTien = ComputerProcess.getGiaTriTinh();
            // A null result returns with tbGiaTriTien now null, replacing the table loaded before.
            if (tbGiaTriTien == null) return;
            int iIDPart = 0;
            try
            {
                iIDPart = int.Parse(cbLoaiXeTicket.SelectedValue.ToString());
            }
            catch
            {
            }
            // Only record 2 is read here. Record 1 is loaded for the other price screen through
            // cbxLoaiXe.
            tbGiaTriTien.DefaultView.RowFilter = "id = 2 and idpart = '" + iIDPart + "'";
            if (tbGiaTriTien.DefaultView.Count > 0)
            {
                try
                {
                    DataRow dr = tbGiaTriTien.DefaultView[0].Row;
                    sLuotVT.Value = int.Parse(dr["HourBeginPT"].ToString());
                    inputGiaThuongVT.ValueObject = int.Parse(dr["Normal1"].ToString());
                    ipCostT7.ValueObject = int.Parse(dr["Normal2"].ToString());
                    ipCostCN.ValueObject = int.Parse(dr["Normal3"].ToString());
                    ipHourT7.ValueObject = int.Parse(dr["HourBegin"].ToString());
                    ipHourCN.ValueObject = int.Parse(dr["HourEnd"].ToString());
                    int iHourBeginPT = 22;
                    int.TryParse(dr["HourEndPT"].ToString(), out iHourBeginPT);
                    // Only the exact text "0" clears the checkbox. Any other value, including an
                    // empty string, checks it.
                    if (dr["isAdd"].ToString() == "0")
                        ckb24hTicket.Checked = false;
                    else
                        ckb24hTicket.Checked = true;
                }
                catch
                {
                    //ignored
                }
            }
        }

        private void cbxLoaiXe_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the vehicle type on the detailed price screen reloads its fields through
        /// BindingCT1.
        /// </summary>
        private void cbxLoaiXe_SelectedValueChanged_1(object sender, EventArgs e)
        {
            BindingCT1();

        }

        /// <summary>
        /// Mirrors the slider value into labelX2.
        /// </summary>
        private void slLuot_ValueChanged_1(object sender, EventArgs e)
        {
            labelX2.Text = slLuot.Value.ToString();
        }

        /// <summary>
        /// Saves record "1" for the type in cbxLoaiXe from the detailed price controls. Before
        /// saving it fetches the stored record and logs only the fields whose text differs.
        /// </summary>
        private void btnCapNhatGia_Click_1(object sender, EventArgs e)
        {
            ComputerProcess cc;
            cc = new ComputerProcess();
            cc.computer.ID = "1";
            cc.computer.IdPart = cbxLoaiXe.SelectedValue.ToString();
            cc.computer.Normal1 = inputGiaThuong.Value.ToString();
            cc.computer.Normal2 = inputGiaDem.Value.ToString();
            cc.computer.Normal3 = inputNgayDem.Value.ToString();
            cc.computer.Night = slLuot.Value.ToString();
            cc.computer.HourBegin = inputTGDBD.Value.ToString();
            cc.computer.HourEnd = inputTGDKT.Value.ToString();
            cc.computer.PhuThuBD = inputPhuThuBD.Value.ToString();
            cc.computer.PhuThuKT = inputPhuThuKT.Value.ToString();
            cc.computer.PhuThuCost = inputPhuThuCost.Value.ToString();
            // IsCongDon is always "0" from this screen, while btnCapNhatTicket_Click sets record 1
            // from the checkbox.
            cc.computer.IsCongDon = "0";
            cc.computer.UnitTicketLimit = sChukyCV.Value.ToString();
            cc.computer.MoneyTicketLimit = inputGiaVTCV.Value.ToString();
            //Log

            Computer cLog = ComputerProcess.getComputer("1", cc.computer.IdPart);
            if (cLog == null)
                cLog = new Computer();
            // ghi log
            Log l = new Log();
            l.loaiThaoTac = "Chỉnh sửa giá tiền gửi xe";
            l.may = Environment.MachineName;
            l.nguoiXuLy = nhanvien.NameUser;
            l.ngayXuLy = DateTime.Now;
            l.thongTin = "Công thức tính tiền công văn";
            l.thongTin += "\n   -Loại xe " + cbxLoaiXe.Text;
            bool isWrite = false;
            // Fields are compared as strings, so stored "22" and new "22" add nothing. Stored "21"
            // and new "22" add a line ending "21 -> 22".
            if (cc.computer.HourBegin != cLog.HourBegin)
            {
                l.thongTin += "\n   -Giờ bắt đầu đêm: " + cLog.HourBegin.ToString() + " -> " + cc.computer.HourBegin.ToString();
                isWrite = true;
            }
            if (cc.computer.HourEnd != cLog.HourEnd)
            {
                l.thongTin += "\n   -Giờ kết thúc đêm:" + cLog.HourEnd.ToString() + " -> " + cc.computer.HourEnd.ToString();
                isWrite = true;
            }
            if (cc.computer.Night != cLog.Night)
            {
                l.thongTin += "\n   -Khoảng giao ngày + đêm:" + cLog.Night.ToString() + " -> " + cc.computer.Night.ToString();
                isWrite = true;
            }
            if (cc.computer.Normal1 != cLog.Normal1)
            {
                l.thongTin += "\n   -Gía ngày:" + cLog.Normal1.ToString() + " -> " + cc.computer.Normal1.ToString();
                isWrite = true;
            }
            if (cc.computer.Normal2 != cLog.Normal2)
            {
                l.thongTin += "\n   -Gía đêm:" + cLog.Normal2.ToString() + " -> " + cc.computer.Normal2.ToString();
                isWrite = true;
            }
            if (cc.computer.Normal3 != cLog.Normal3)
            {
                l.thongTin += "\n   -Giá ngày + đêm:" + cLog.Normal3.ToString() + " -> " + cc.computer.Normal3.ToString();
                isWrite = true;
            }
            if (cc.computer.PhuThuBD != cLog.PhuThuBD)
            {
                l.thongTin += "\n   -Bắt đầu phụ thu:" + cLog.PhuThuBD.ToString() + " -> " + cc.computer.PhuThuBD.ToString();
                isWrite = true;
            }
            if (cc.computer.PhuThuKT != cLog.PhuThuKT)
            {
                l.thongTin += "\n   -Kết thúc phụ thu:" + cLog.PhuThuKT.ToString() + " -> " + cc.computer.PhuThuKT.ToString();
                isWrite = true;
            }
            if (cc.computer.PhuThuCost != cLog.PhuThuCost)
            {
                l.thongTin += "\n   -Gía phụ thu:" + cLog.PhuThuCost.ToString() + " -> " + cc.computer.PhuThuCost.ToString();
                isWrite = true;
            }
            if (cc.computer.UnitTicketLimit != cLog.UnitTicketLimit)
            {
                l.thongTin += "\n   -Chu kỳ vé tháng:" + cLog.UnitTicketLimit.ToString() + " -> " + cc.computer.UnitTicketLimit.ToString();
                isWrite = true;
            }
            if (cc.computer.MoneyTicketLimit != cLog.MoneyTicketLimit)
            {
                l.thongTin += "\n   -Tiền thu vé tháng:" + cLog.MoneyTicketLimit.ToString() + " -> " + cc.computer.MoneyTicketLimit.ToString();
                isWrite = true;
            }
            // The log is inserted before accessData runs. A failed save still leaves an entry
            // describing the attempted change, and an unchanged save writes no entry.
            if (isWrite)
            {
                LogProcess.insertLog(l);
            }
            //Log
            ComputerProcess.computerStatus rl = cc.accessData();
            // On failure no message appears and the cache is left unchanged.
            if (rl == ComputerProcess.computerStatus.themthatbai || rl == ComputerProcess.computerStatus.updatethatbai)
                return;
            if (rl == ComputerProcess.computerStatus.themthanhcong)
            {
                // On insert, the returned row is appended so later lookups by id and idpart find
                // it.
                if (cc.rowacess != null)
                    tbGiaTriTien.ImportRow(cc.rowacess);
            }
            else if (rl == ComputerProcess.computerStatus.updatethanhcong)
            {
                // import len bang chua cong van
                int iIDPart = 0;
                try
                {
                    // An unparseable value leaves 0, so the filter misses the real row and the
                    // cache keeps the old values.
                    iIDPart = int.Parse(cbxLoaiXe.SelectedValue.ToString());
                }
                catch
                {
                    //ignored
                }
                // Matches only record 1 of this type, leaving record 2 rows in the shared table
                // untouched.
                tbGiaTriTien.DefaultView.RowFilter = "id = 1 and idpart = '" + iIDPart + "'";
                if (tbGiaTriTien.DefaultView.Count > 0)
                {
                    try
                    {
                        // The row is taken before removal because removal also drops it from the
                        // filtered view.
                        DataRow oldRow = tbGiaTriTien.DefaultView[0].Row;
                        if (oldRow != null)
                            tbGiaTriTien.Rows.Remove(oldRow);
                        tbGiaTriTien.ImportRow(cc.rowacess);
                    }
                    catch
                    {
                        //ignored
                    }
                }
            }

            // Shown only after a save that did not return a failure status.
            MessageBox.Show(this, "Đã cập nhật");

        }

        private void btnHuy_Click_1(object sender, EventArgs e)
        {
            // Only disables the group box. Values already typed stay in the controls until a type
            // change reloads them.
            groupBoxLoaiXe.Enabled = false;
        }

        /// <summary>
        /// Standard form disposal: components are released only when disposing is true, and
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Fills three groups of pricing editors from the shared tbGiaTriTien table, builds Excel reports
 * on worker threads, and drives the edit-and-save cycle for ticketmonth records shown in
 * gridViewQLTT. Each BindingCT method first zeroes its editors, then narrows
 * tbGiaTriTien.DefaultView by a fixed id (1, 2 or 3) plus the idpart chosen in its own combo box,
 * and copies the first matching row. Because all three share one DefaultView, the filter set by
 * the last call stays in place. Each report handler starts a Thread that wraps its work in
 * SetVisible(true) and SetVisible(false), turns the date and time pickers into a period label and
 * range, and passes the data to ExcelController, reading combo and text values through the
 * Invoke-based get* helpers. Editing uses btCSVT_GN as a two-state toggle whose caption,
 * groupPanel3 and gridViewQLTT enablement and SuaHinh flag are reset by cancel and at the end of a
 * save that passes validation.
 */
using System;
using LorveLio;
using System.Collections.Generic;
namespace LorveLio
{
    public partial class MainForm1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// ////Load thong tin
        /// </summary>
        private void BindingCT1()
        {
            // Zeroing every editor first means a vehicle type with no matching row shows zeros
            // instead of the previous type's values; a parse failure partway through leaves the
            // fields assigned before it filled and the rest at zero.
            inputTGDBD.Value = 0;
            inputTGDKT.Value = 0;
            slLuot.Value = 0;
            inputGiaThuong.ValueObject = 0;
            inputGiaDem.ValueObject = 0;
            inputNgayDem.ValueObject = 0;
            sChukyCV.Value = 0;
            inputGiaThuong.ValueObject = 0;
            inputPhuThuBD.ValueObject = 0;
            inputPhuThuKT.ValueObject = 0;
            inputPhuThuCost.ValueObject = 0;
            inputGiaVTCV.Value = 0;
            // With no table loaded the editors stay zeroed and no filter is touched.
            if (tbGiaTriTien == null)
                return;
            int id = 0;
            try
            {
                // A missing selection (null SelectedValue) or non-numeric value throws here, the
                // exception is swallowed and id stays 0, so the filter then looks for idpart '0'.
                id = int.Parse(cbxLoaiXe.SelectedValue.ToString());
            }
            catch
            { }
            // id is compared as a number and idpart as a quoted string; for a selected value of 3
            // the filter is "id = 1 and idpart = '3'". This replaces whatever filter BindingCT2 or
            // BindingCT3 left on the shared view.
            tbGiaTriTien.DefaultView.RowFilter = "id = 1 and idpart = '" + id.ToString() + "'";
            if (tbGiaTriTien.DefaultView.Count > 0)
            {
                try
                {
                    // Only the first row of the filtered view is used; further rows for the same
                    // id and idpart are ignored.
                    System.Data.DataRow row = tbGiaTriTien.DefaultView[0].Row;
                    // int.Parse throws on empty text, which is what a DBNull cell gives through
                    // ToString, and the catch below stops the copy at that field.
                    inputTGDBD.Value = int.Parse(row["hourbegin"].ToString());
                    inputTGDKT.Value = int.Parse(row["hourend"].ToString());
                    slLuot.Value = int.Parse(row["night"].ToString());
                    inputGiaThuong.ValueObject = int.Parse(row["Normal1"].ToString());
                    inputGiaDem.ValueObject = int.Parse(row["Normal2"].ToString());
                    inputNgayDem.ValueObject = int.Parse(row["Normal3"].ToString());
                    // These starting values do not survive a failed parse: int.TryParse sets its
                    // out value to 0 on failure, so a blank HourBeginPT shows 0, not 20.
                    int hourBeginPT = 20;
                    int hourEndPT = 22;
                    int valPt = 0;
                    int unitTicket = 0;
                    int moneyTicket = 0;
                    // TryParse keeps a blank surcharge or ticket column from aborting the rest of
                    // the copy; a column missing from the table still throws from the indexer and
                    // is caught below.
                    int.TryParse(row["HourBeginPT"].ToString(), out hourBeginPT);
                    int.TryParse(row["HourEndPT"].ToString(), out hourEndPT);
                    int.TryParse(row["Normal4"].ToString(), out valPt);
                    int.TryParse(row["UnitTicket"].ToString(), out unitTicket);
                    int.TryParse(row["MoneyTicket"].ToString(), out moneyTicket);
                    inputPhuThuBD.ValueObject = hourBeginPT;
                    inputPhuThuKT.ValueObject = hourEndPT;
                    inputPhuThuCost.ValueObject = valPt;
                    sChukyCV.Value = unitTicket;
                    inputGiaVTCV.Value = moneyTicket;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Same load pattern as BindingCT1 for rows with id = 2, keyed on comLoaiXe_CapNhat; the
        /// three Normal columns go into text boxes as raw strings and isAdd picks one of three
        /// check boxes.
        /// </summary>
        private void BindingCT2()
        {
            gio1.Value = 0;
            gio2.Value = 0;
            txtGio1.Text = "0";
            txtGio2.Text = "0";
            txtGio3.Text = "0";
            sluotlt.Value = 0;
            cbDonmoc1.Checked = false;
            input_phutbehon.Value = 0;
            input_tienbehon.ValueObject = 0;
            if (tbGiaTriTien == null)
                return;
            int id = 0;
            try
            {
                id = int.Parse(comLoaiXe_CapNhat.SelectedValue.ToString());
            }
            catch
            { }
            tbGiaTriTien.DefaultView.RowFilter = "id = 2 and idpart = '" + id.ToString() + "'";
            if (tbGiaTriTien.DefaultView.Count > 0)
            {
                try
                {
                    System.Data.DataRow row = tbGiaTriTien.DefaultView[0].Row;
                    gio1.Value = int.Parse(row["hourbegin"].ToString());
                    gio2.Value = int.Parse(row["hourend"].ToString());
                    txtGio1.Text = row["Normal1"].ToString();
                    txtGio2.Text = row["Normal2"].ToString();
                    txtGio3.Text = row["Normal3"].ToString();
                    sluotlt.Value = int.Parse(row["Normal4"].ToString());
                    // isAdd "0" checks cbDonmoc, "1" checks cbDonmoc1, and any other text,
                    // including the empty text of a DBNull cell, checks cbDonmoc2.
                    if (row["isAdd"].ToString() == "0")
                        cbDonmoc.Checked = true;
                    else if (row["isAdd"].ToString() == "1")
                        cbDonmoc1.Checked = true;
                    else
                        cbDonmoc2.Checked = true;
                    // A blank or non-numeric UnitTicket or MoneyTicket becomes 0 through TryParse
                    // rather than ending the copy.
                    int unitTicket = 0;
                    int moneyTicket = 0;
                    int.TryParse(row["UnitTicket"].ToString(), out unitTicket);
                    int.TryParse(row["MoneyTicket"].ToString(), out moneyTicket);
                    input_phutbehon.Value = unitTicket;
                    input_tienbehon.Value = moneyTicket;
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Same load pattern for rows with id = 3, keyed on thcomLoaiXe; it also copies the
        /// hourbeginpt and hourendpt columns and uses the same three-way isadd choice over thDon,
        /// thDon1 and thDon2.
        /// </summary>
        private void BindingCT3()
        {
            Gio1dem.Value = 0;
            thGio2.Value = 0;
            thTien1dem.Text = "0";
            thTien2.Text = "0";
            thTien3.Text = "0";
            stlluot.Value = 0;
            thBDD.Value = 0;
            thKTD.Value = 0;
            Gio1ngay.Value = 0;
            thTien1ngay.Text = "0";
            if (tbGiaTriTien == null)
                return;
            int id = 0;
            try
            {
                id = int.Parse(thcomLoaiXe.SelectedValue.ToString());
            }
            catch
            { }
            tbGiaTriTien.DefaultView.RowFilter = "id = 3 and idpart = '" + id.ToString() + "'";
            if (tbGiaTriTien.DefaultView.Count > 0)
            {
                try
                {
                    System.Data.DataRow row = tbGiaTriTien.DefaultView[0].Row;
                    thBDD.Value = int.Parse(row["hourbeginpt"].ToString());
                    thKTD.Value = int.Parse(row["hourendpt"].ToString());
                    Gio1dem.Value = int.Parse(row["hourbegin"].ToString());
                    thGio2.Value = int.Parse(row["hourend"].ToString());
                    thTien1dem.Text = row["Normal1"].ToString();
                    thTien2.Text = row["Normal2"].ToString();
                    thTien3.Text = row["Normal3"].ToString();
                    stlluot.Value = int.Parse(row["Normal4"].ToString());
                    if (row["isadd"].ToString() == "0")
                        thDon.Checked = true;
                    else if (row["isadd"].ToString() == "1")
                        thDon1.Checked = true;
                    else
                        thDon2.Checked = true;

                    int unitTicket = 0;
                    int moneyTicket = 0;
                    int.TryParse(row["UnitTicket"].ToString(), out unitTicket);
                    int.TryParse(row["MoneyTicket"].ToString(), out moneyTicket);

                    // Night goes to Gio1ngay as an integer, and thTien1ngay shows the parsed
                    // UnitTicket, so non-numeric UnitTicket text appears as "0".
                    Gio1ngay.Value = int.Parse(row["Night"].ToString());
                    thTien1ngay.Text = unitTicket.ToString();
                }
                catch
                { }
            }
        }
        private void slLuot_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// ////////SearchInfo
        /// </summary>
        private void btChiTietVaoRa_Click(object sender, EventArgs e)
        {
            // Nothing opens until nhanvien has been set.
            if (nhanvien == null)
                return;
            // Dropping TopMost keeps this form from staying above the modal search dialog.
            this.TopMost = false;
            System.Windows.Forms.Cursor.Show();
            // Both serial links stay closed for the whole time the modal SearchTicket dialog is
            // open and are reopened only after ShowDialog returns.
            comm1.ClosePort();
            comm2.ClosePort();
            SearchTicket timvechitiet = new SearchTicket(nhanvien);
            timvechitiet.ShowDialog();
            comm1.OpenPort(false);
            comm2.OpenPort(false);
        }

        private void btExcelChiTiet_Click(object sender, EventArgs e)
        {
            // Thread defaults to a foreground thread, so the click handler returns at once while
            // the export keeps running, and the process waits for it to finish before exiting.
            System.Threading.Thread trheadTroGiup = new System.Threading.Thread(new System.Threading.ThreadStart(pbtExcelChiTiet));
            trheadTroGiup.Start();
        }
        void pbtExcelChiTiet()
        {
            // SetVisible(true) and SetVisible(false) bracket the export so the busy state covers
            // the whole report build.
            SetVisible(true);
            DateTime dtbd, dtkt;

            string tenbaocao = "BÁO CÁO CHI TIẾT";
            string thoigian = "";
            System.Data.DataSet ds = new System.Data.DataSet();
            int veload;
            if (ra1NGAY.Checked)
            {
                // Single-day mode covers 24 hours starting at the NGAYDO date with the GIODO time;
                // for 31/12 at 07:30 the range runs to 01/01 of the next year at 07:30, since
                // AddDays(1) rolls the month and year over.
                dtbd = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                dtkt = new DateTime(NGAYDO.Value.AddDays(1).Year, NGAYDO.Value.AddDays(1).Month, NGAYDO.Value.AddDays(1).Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                // getca is passed to the query as is and, when not empty, is also appended in
                // upper case to the report title.
                ds = CarProcess.getReportDetails(dtbd, dtkt, getca, "", "");
                if (getca != "")
                    tenbaocao += " - NHÂN VIÊN : " + getca.ToUpper();
                thoigian = "NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy") + GIODO.Value.ToString(" HH:mm");
            }
            else
            {
                // Range mode joins each date picker with its time picker and zeroes the seconds on
                // both ends.
                dtbd = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                dtkt = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
                ds = CarProcess.getReportDetails(dtbd, dtkt, getca, "", "");
                if (getca != "")
                    tenbaocao += " - NHÂN VIÊN : " + getca.ToUpper();
                thoigian = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
            }
            // veload is 0 when rbTatCa is checked, 1 when rbVeThang is checked, and 2 otherwise,
            // and is passed to Excel_ThongKeCT to select the ticket kind.
            veload = 0;
            if (rbTatCa.Checked)
                veload = 0;
            else if (rbVeThang.Checked)
                veload = 1;
            else
                veload = 2;
            ExcelController.Excel_ThongKeCT(tenbaocao, thoigian, "", ds, veload);
            SetVisible(false);

        }

        private void btExcelThuTienThang_Click(object sender, EventArgs e)
        {
            System.Threading.Thread trheadTroGiup = new System.Threading.Thread(new System.Threading.ThreadStart(pbtExcelThuTienThang));
            trheadTroGiup.Start();
        }
        void pbtExcelThuTienThang()
        {
            SetVisible(true);
            DateTime dtbd, dtkt;

            string tenbaocao = "BÁO CÁO CHI TIẾT TÌNH HÌNH THANH TOÁN VÉ THÁNG";
            string thoigian = "";
            System.Data.DataSet ds = new System.Data.DataSet();
            if (ra1NGAY.Checked)
            {
                dtbd = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                // Unlike the detail and summary reports, single-day mode here ends at 23:59:59 of
                // the same day; a start of 05/03 at 07:30 gives 05/03 07:30 to 05/03 23:59:59.
                dtkt = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, 23, 59, 59);
                // getCa() is called twice, and each call is a separate round trip to the UI thread
                // because this method runs on the worker thread.
                if (getCa() != "")
                    tenbaocao += " - NHÂN VIÊN : " + getCa().ToUpper();
                thoigian = "NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy") + GIODO.Value.ToString(" HH:mm");
            }
            else
            {
                dtbd = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                dtkt = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
                if (getCa() != "")
                    tenbaocao += " - NHÂN VIÊN : " + getCa().ToUpper();
                thoigian = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
            }
            // Both modes share this single query once the range is fixed.
            ds = TicketMonthProcess.getReportDetailsVT(dtbd, dtkt);
            ExcelController.Excel_ThongKeCTVT(tenbaocao, thoigian, "", ds);

            SetVisible(false);

        }

        private void ExcelTongQuat_Click(object sender, EventArgs e)
        {
            System.Threading.Thread trheadTroGiup = new System.Threading.Thread(new System.Threading.ThreadStart(pExcelTongQuat));
            trheadTroGiup.Start();
        }
        /// <summary>
        /// Parameterless string delegate shared by all the get* readers so each can pass itself to
        /// Invoke.
        /// </summary>
        delegate string GetSetCa();
        /// <summary>
        /// Off the UI thread, the method hands itself to Invoke, which runs it on the UI thread,
        /// where InvokeRequired is false, and returns the Text as an object that ToString turns
        /// back into a string. Invoke blocks the worker until the UI thread processes the call, so
        /// the UI thread must not be waiting on this worker.
        /// </summary>
        string getCa()
        {
            if (cb_chonca.InvokeRequired)
            {
                GetSetCa trthe = getCa;
                return this.Invoke(trthe).ToString();
            }
            else
                return cb_chonca.Text;
        }
        /// <summary>
        /// Same marshalling as getCa, reading cb_loaiXe.Text.
        /// </summary>
        string getloaiXe()
        {
            if (cb_loaiXe.InvokeRequired)
            {
                GetSetCa trthe = getloaiXe;
                return this.Invoke(trthe).ToString();
            }
            else
                return cb_loaiXe.Text;
        }
        /// <summary>
        /// Same marshalling as getCa, reading txtTimKiemNK.Text.
        /// </summary>
        string getTimKiemNK()
        {
            if (txtTimKiemNK.InvokeRequired)
            {
                GetSetCa trthe = getTimKiemNK;
                return this.Invoke(trthe).ToString();
            }
            else
                return txtTimKiemNK.Text;
        }
        /// <summary>
        /// Same marshalling as getCa, reading tbNKTim.Text.
        /// </summary>
        string getTimKiemNKHT()
        {
            if (tbNKTim.InvokeRequired)
            {
                GetSetCa trthe = getTimKiemNKHT;
                return this.Invoke(trthe).ToString();
            }
            else
                return tbNKTim.Text;
        }
        /// <summary>
        /// Same marshalling as getCa, reading cb_LoaiThaoTac.Text.
        /// </summary>
        string getLoaiThaoTac()
        {
            if (cb_LoaiThaoTac.InvokeRequired)
            {
                GetSetCa trthe = getLoaiThaoTac;
                return this.Invoke(trthe).ToString();
            }
            else
                return cb_LoaiThaoTac.Text;
        }

        /// <summary>
        /// Same marshalling as getCa, reading cbNKThaoTac.Text.
        /// </summary>
        string getLoaiThaoTacHT()
        {
            if (cbNKThaoTac.InvokeRequired)
            {
                GetSetCa trthe = getLoaiThaoTacHT;
                return this.Invoke(trthe).ToString();
            }
            else
                return cbNKThaoTac.Text;
        }
        void pExcelTongQuat()
        {
            SetVisible(true);
            // Nothing is exported until the statistics grid has a data source, and that source
            // must be a DataTable, because the cast below throws InvalidCastException for a
            // DataView or other list.
            if (gridViewThongKe.DataSource != null)
            {
                string tenbaocao = "BÁO CÁO TỔNG QUÁT DOANH THU";
                string thoigian = "";

                DateTime dtbd = DateTime.MinValue, dtkt = DateTime.MinValue;
                if (getCa() != "")
                    tenbaocao += " - NHÂN VIÊN: " + getCa().ToUpper();
                if (ra1NGAY.Checked)
                {
                    thoigian = "NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy") + GIODO.Value.ToString(" HH:mm");
                    dtbd = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                    // Single-day mode uses the same 24-hour window as the detail report.
                    dtkt = dtbd.AddDays(1);
                }
                else
                {
                    thoigian = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
                    dtbd = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                    dtkt = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
                }
                // Only this extra DataSet is queried for the range; the main table is passed as
                // currently bound to gridViewThongKe and is not reloaded here.
                System.Data.DataSet tbsoluct = TicketMonthProcess.getTienThuVT(dtbd, dtkt);
                ExcelController.Excel_ThongKeTQ(tenbaocao, thoigian, (System.Data.DataTable)gridViewThongKe.DataSource, tbsoluct);
            }
            SetVisible(false);
        }

        private void btXualExcelNhatKy_Click(object sender, EventArgs e)
        {
            System.Threading.Thread trheadTroGiup = new System.Threading.Thread(new System.Threading.ThreadStart(pbtXualExcelNhatKy));
            trheadTroGiup.Start();
        }

        void pbtXualExcelNhatKy()
        {
            SetVisible(true);
            // Same guard as the summary report: the export runs only when the log grid has a data
            // source, which must be a DataTable.
            if (gvHeThong_XemThongTin.DataSource != null)
            {
                string tenbaocao = "EXCEL CHI TIẾT NHẬT KÝ VÉ THÁNG";
                string thoigian = "";

                string timkiem = "";

                DateTime dtbd = DateTime.MinValue, dtkt = DateTime.MinValue;
                // The period label uses only the two dates; no time is included.
                thoigian = "TỪ " + NK_NgayBD.Value.ToString("dd/MM/yyyy ") + " ĐẾN" + NK_NgayKT.Value.ToString("dd/MM/yyyy ");
                // The filter line joins search text, operation type and vehicle type with " - ";
                // if all three are empty it is just the two separators.
                timkiem = getTimKiemNK() + " - " + getLoaiThaoTac() + " - " + getloaiXe();
                ExcelController.Excel_ThongKeNhatky(tenbaocao, thoigian, timkiem, (System.Data.DataTable)gvHeThong_XemThongTin.DataSource);
            }
            SetVisible(false);
        }

        private void tab_TKeDoanhThu_Click(object sender, EventArgs e)
        {
            // Opening the tab resets both range dates to today; the time pickers keep their
            // values.
            NGAYBD.Value = DateTime.Now;
            NGAYKT.Value = DateTime.Now;

        }
        /// <summary>
        /// ////Quản lý vé tháng
        /// </summary>

        private void gridViewQLTT_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change rebinds the detail editors from the newly selected row.
            bidingQLTT();
        }
        void bidingQLTT()
        {
            // With several rows selected, only the first entry of SelectedRows fills the editors.
            if (gridViewQLTT.SelectedRows.Count > 0)
            {
                try
                {
                    System.Windows.Forms.DataGridViewRow dr = gridViewQLTT.SelectedRows[0];
                    // If the row is not bound to a DataRowView, the as cast gives null, .Row
                    // throws, and the outer catch leaves the editors as they were.
                    System.Data.DataRow dtrow = (dr.DataBoundItem as System.Data.DataRowView).Row;
                    tbCSVT_STT.Text = dtrow["Stt"].ToString();

                    tbCSVT_BS.Text = dtrow["digit"].ToString();
                    tbCSVT_TKH.Text = dtrow["tenkh"].ToString();

                    tbCSVT_CMND.Text = dtrow["cmnd"].ToString();

                    tbCSVT_Congty.Text = dtrow["company"].ToString();

                    tbCSVT_Email.Text = dtrow["email"].ToString();

                    tbCSVT_DC.Text = dtrow["address"].ToString();

                    tbCSVT_NH.Text = dtrow["carkind"].ToString();
                    tbCSVT_LX.Text = dtrow["partName"].ToString();
                    // A direct cast is used, so a DBNull dateStart throws InvalidCastException;
                    // the outer catch then leaves this and every later field showing the previous
                    // row's values.
                    tbCSVT_NDK.Value = (DateTime)dtrow["dateStart"];

                    tbCSVT_NHH.Value = (DateTime)dtrow["dateEnd"];

                    tbCSVT_GC.Text = dtrow["note"].ToString();

                    tbCSVT_PDX.Text = dtrow["amount"].ToString();
                    tbCSVTDaThu.Text = dtrow["ChargesAmount"].ToString();
                    try
                    {
                        // The Images column is used as the key into the "HinhVeThang" store; an
                        // empty key or a failed load clears the picture instead of keeping the
                        // previous record's image.
                        if (dtrow["Images"].ToString() != "")
                            tbCSVT_Images.Image = (System.Drawing.Image)LorveLio.SaveDb.ShowTictketImages("HinhVeThang", dtrow["Images"].ToString());
                        else
                            tbCSVT_Images.Image = null;
                    }
                    catch
                    {
                        tbCSVT_Images.Image = null;
                    }
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Reapplies the search filter to tblDSVeThang's DefaultView; binding the table itself
        /// still shows the filter, because a DataTable used as a data source lists its DefaultView.
        /// </summary>
        void selectedTextChanged()
        {

            // Empty search text restores the default status filter of 0, 1 or 2.
            if (tbCSVT_TIM.Text == "")
            {
                tblDSVeThang.DefaultView.RowFilter = "status in (0,1,2)";
                gridViewQLTT.AutoGenerateColumns = false;
                gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
            }
            else
            {
                try
                {
                    int result = 0;
                    // Numeric text adds an exact stt match to the id and substring matches; "123"
                    // matches id '123', stt '123', or text containing 123 in company, address,
                    // tenkh, digit or note, while "ABC" skips the stt comparison.
                    if (!int.TryParse(tbCSVT_TIM.Text, out result))
                        tblDSVeThang.DefaultView.RowFilter = "id= '" + tbCSVT_TIM.Text + "'  or company like '%" + tbCSVT_TIM.Text + "%'  or address like '%" + tbCSVT_TIM.Text + "%' or tenkh like '%" + tbCSVT_TIM.Text + "%'  or digit like '%" + tbCSVT_TIM.Text + "%'  or note like '%" + tbCSVT_TIM.Text + "%'";
                    else
                        tblDSVeThang.DefaultView.RowFilter = "id= '" + tbCSVT_TIM.Text + "'   or company like '%" + tbCSVT_TIM.Text + "%'  or stt='" + tbCSVT_TIM.Text + "' or address like '%" + tbCSVT_TIM.Text + "%' or tenkh like '%" + tbCSVT_TIM.Text + "%'   or digit like '%" + tbCSVT_TIM.Text + "%'  or note like '%" + tbCSVT_TIM.Text + "%'";
                    gridViewQLTT.AutoGenerateColumns = false;
                    gridViewQLTT.DataSource = tblDSVeThang.DefaultView.Table;
                }
                catch
                { }
            }
        }
        /// <summary>
        /// The first click, while the caption reads "CHỈNH SỬA", unlocks groupPanel3 and locks the
        /// grid; the next click saves. The caption is compared as exact text, so the literal set in
        /// the three reset places must stay identical.
        /// </summary>
        private void btCSVT_GN_Click(object sender, EventArgs e)
        {
            if (gridViewQLTT.SelectedRows.Count == 0)
                return;
            if (btCSVT_GN.Text == "CHỈNH SỬA")
            {
                groupPanel3.Enabled = true;
                gridViewQLTT.Enabled = false;
                btCSVT_GN.Text = "GHI NHẬN";
            }
            else
            {
                // A result of 0 from checkChinhSuaVeThang stops with a message and leaves edit
                // mode on so the user can finish the fields.
                int numCheck = checkChinhSuaVeThang();
                if (numCheck == 0)
                {
                    System.Windows.Forms.MessageBox.Show(this, "Vui lòng điền đủ thông tin");
                    return;
                }
                System.Windows.Forms.DataGridViewRow dr = gridViewQLTT.SelectedRows[0];
                System.Data.DataRow dtrow = (dr.DataBoundItem as System.Data.DataRowView).Row;
                // With several rows selected and a result of 2, 3 or 4, only one column (company,
                // address or note) is written to every selected row; any other result falls
                // through to the single-record update of the first selected row.
                if (gridViewQLTT.SelectedRows.Count > 1)//nhieu dong thay doi 1
                {
                    if (numCheck != 0 && numCheck != 1)
                    {
                        string sqlstr = "";
                        foreach (System.Windows.Forms.DataGridViewRow drth in gridViewQLTT.SelectedRows)
                        {
                            System.Data.DataRow dtrowth = (drth.DataBoundItem as System.Data.DataRowView).Row;
                            // One UPDATE per row is appended and separated by newlines, then sent
                            // in a single Proccess call; quotes are doubled, so company text A'B
                            // is written as 'A''B'.
                            sqlstr += " update ticketmonth set ";
                            if (numCheck == 2)
                                sqlstr += " company='" + tbCSVT_Congty.Text.Replace("'", "''") + "' ";
                            else if (numCheck == 3)
                                sqlstr += " address='" + tbCSVT_DC.Text.Replace("'", "''") + "' ";
                            else if (numCheck == 4)
                                sqlstr += " note='" + tbCSVT_GC.Text.Replace("'", "''") + "' ";
                            sqlstr += " where rowid=" + dtrowth["rowid"].ToString() + "\n";
                        }
                        // Only a positive result reloads the list, reapplies the search filter and
                        // reports success, but edit mode is left either way.
                        if (LorveLio.UsingSql.Proccess(sqlstr) > 0)
                        {
                            loadriQuanlyVeThang(sender, e);
                            selectedTextChanged();
                            System.Windows.Forms.MessageBox.Show("Đã cập nhật");
                        }
                        groupPanel3.Enabled = false;
                        gridViewQLTT.Enabled = true;
                        SuaHinh = false;
                        btCSVT_GN.Text = "CHỈNH SỬA";
                        return;
                    }
                }
                // The record is built from the editors, except that Id comes from the bound row,
                // and the image key is set to that Id.
                TicketMonthProcess ticketMonth = new TicketMonthProcess();
                ticketMonth.ticketMonth.Stt = tbCSVT_STT.Text;
                ticketMonth.ticketMonth.Id = dtrow["id"].ToString();
                ticketMonth.ticketMonth.Digit = tbCSVT_BS.Text;
                ticketMonth.ticketMonth.TenKH = tbCSVT_TKH.Text;
                ticketMonth.ticketMonth.CMND = tbCSVT_CMND.Text;
                ticketMonth.ticketMonth.Company = tbCSVT_Congty.Text;
                ticketMonth.ticketMonth.Email = tbCSVT_Email.Text;
                ticketMonth.ticketMonth.Address = tbCSVT_DC.Text;
                ticketMonth.ticketMonth.CarKind = tbCSVT_NH.Text;
                // tbCSVT_LX must have a selection here, since its SelectedValue is converted with
                // ToString.
                ticketMonth.ticketMonth.IdPart = tbCSVT_LX.SelectedValue.ToString();
                ticketMonth.ticketMonth.DateStart = tbCSVT_NDK.Value;
                ticketMonth.ticketMonth.DateEnd = tbCSVT_NHH.Value;
                ticketMonth.ticketMonth.Note = tbCSVT_GC.Text;
                ticketMonth.ticketMonth.Amount = tbCSVT_PDX.Text;
                ticketMonth.ticketMonth.ChargesAmount = tbCSVTDaThu.Text;
                ticketMonth.ticketMonth.Account = nhanvien.NameUser;
                ticketMonth.ticketMonth.Images = ticketMonth.ticketMonth.Id;
                // Equal start and end dates are rejected too; returning here keeps edit mode on
                // for correction.
                if (ticketMonth.ticketMonth.DateStart >= ticketMonth.ticketMonth.DateEnd)
                {
                    System.Windows.Forms.MessageBox.Show(this, "Thời gian BD lớn hơn thời gian KT");
                    return;
                }
                // When SuaHinh is set and a picture is present, a clone of the bitmap is stored
                // under the Id key before the database update, so the stored image is a separate
                // copy from the one shown in the PictureBox.
                if (SuaHinh)
                {
                    if (tbCSVT_Images.Image != null)
                    {
                        System.Drawing.Bitmap imagesbm = (System.Drawing.Bitmap)tbCSVT_Images.Image;
                        imagesbm = (System.Drawing.Bitmap)imagesbm.Clone();
                        LorveLio.SaveDb.SaveTictketImages("HinhVeThang", ticketMonth.ticketMonth.Images, imagesbm);
                    }
                }
                // updateVeThang returns the refreshed row, or null when the update did not
                // succeed.
                dtrow = ticketMonth.updateVeThang(dtrow["rowid"].ToString(), nhanvien.NameUser);
                if (dtrow != null)
                {
                    // The cached row with the same id is replaced; ImportRow appends the new row,
                    // so the edited record moves to the end of the table's row order before the
                    // grid is rebound.
                    System.Data.DataRow dr1 = tblDSVeThang.Select("id='" + dtrow["id"].ToString() + "'")[0];
                    tblDSVeThang.Rows.Remove(dr1);
                    tblDSVeThang.ImportRow(dtrow);
                    gridViewQLTT.AutoGenerateColumns = false;

                    resetVeThang();
                    gridViewQLTT.DataSource = tblDSVeThang;
                }
                else
                    System.Windows.Forms.MessageBox.Show(this, "Cập nhật thất bại");
                groupPanel3.Enabled = false;
                gridViewQLTT.Enabled = true;
                SuaHinh = false;
                btCSVT_GN.Text = "CHỈNH SỬA";
            }
        }
        /// <summary>
        /// Cancel leaves edit mode without restoring the editors, so typed values stay until the
        /// next selection change rebinds them.
        /// </summary>
        private void btCSVT_HUY_Click(object sender, EventArgs e)
        {
            groupPanel3.Enabled = false;
            gridViewQLTT.Enabled = true;
            SuaHinh = false;
            btCSVT_GN.Text = "CHỈNH SỬA";
        }

        private void tbTVT_MT_TextChanged(object sender, EventArgs e)
        {
            // The lookup runs only when the text is exactly 8 characters long; typing a ninth
            // character leaves the values filled at eight in place.
            if (tbTVT_MT.Text.Length == 8)
            {
                System.Data.DataTable tbth = SmartCardProcess.getSmartCard(tbTVT_MT.Text);
                if (tbth != null && tbth.Rows.Count > 0)
                {
                    tbTVT_STT.Text = tbth.Rows[0]["identify"].ToString();
                    tbTVT_PDX.Text = tbth.Rows[0]["amount"].ToString();
                    tbTVT_LX.Text = tbth.Rows[0]["name"].ToString();
                    // SelectedValue is assigned after Text, so the selection by type code is
                    // applied last.
                    tbTVT_LX.SelectedValue = tbth.Rows[0]["type"].ToString();
                }
                else
                {
                    // When no card matches, STT and PDX are cleared while the vehicle type combo
                    // is only refreshed and keeps its selection.
                    tbTVT_STT.Text = "";
                    tbTVT_PDX.Text = "";
                    tbTVT_LX.Refresh();
                }
            }
        }

        /// <summary>
        /// Requires card text and BS text, and allows equal start and end dates here, while the
        /// edit path rejects start &gt;= end.
        /// </summary>
        bool checkThemVeThang()
        {
            if (tbTVT_MT.Text.Length == 0)
                return false;
            else if (tbTVT_BS.Text == "")
                return false;
            else if (tbTVT_NDK.Value > tbTVT_NHH.Value)
                return false;
            return true;
        }
    }
}

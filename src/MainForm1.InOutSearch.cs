/*
 * Event handlers and helpers for the search, settings and report tabs of the main form: the
 * system-log view, capacity and limit settings, blacklisted plates, vehicle in/out search with
 * image preview, lost-card recording, card activation, black-box folders and Excel exports.
 * Searches turn picker values into query strings and bind the resulting DataTables to grids.
 * Exports run on new threads and are bracketed by SetVisible(true/false). The getTime* helpers
 * also store their results in the form fields timestart, timeend, timestartvt and timeendvt. The
 * Excel_* workers read those fields, DataExcel and nhanvien, so btDSMatThe_Click must set them
 * before it starts a worker.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using LorveLio.C.Controller;
using LorveLio.C.Other;
using LorveLio.C.Other.Printer;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
        /// <summary>
        /// Copies the first selected log row into the detail labels and text box; with no selection
        /// the labels keep their previous values.
        /// </summary>
        private void dagrNK_SelectionChanged(object sender, EventArgs e)
        {
            if (dagrNK.SelectedRows.Count > 0)
            {

                // Assumes the grid is bound to a DataTable, so DataBoundItem is a DataRowView; the
                // column names must match those the log query returns.
                DataRow dr = (dagrNK.SelectedRows[0].DataBoundItem as DataRowView).Row;
                labeNKLoaiXL.Text = dr["LoaiThaoTac"].ToString();
                labeNKNXl.Text = dr["NguoiXuLy"].ToString();
                labeNKNgay.Text = dr["NgayXuly"].ToString();
                labeNKMay.Text = dr["May"].ToString();
                riteNKND.Text = dr["ThongTin"].ToString();
            }
        }

        /// <summary>
        /// The export runs on a new thread so this click handler returns at once.
        /// </summary>
        private void butoNKExcel_Click(object sender, EventArgs e)
        {
            System.Threading.Thread td = new System.Threading.Thread(pbtXualExcelNhatKyHeThong);
            td.Start();

        }


        /// <summary>
        /// Builds a main title and two subtitles from the date pickers and the two filter helpers,
        /// then hands the grid's bound DataTable to ExcelController. With no data source it only
        /// toggles SetVisible on and off.
        /// </summary>
        private void pbtXualExcelNhatKyHeThong()
        {
            SetVisible(true);
            if (dagrNK.DataSource != null)
            {
                string tieudechinh = "EXCEL CHI TIẾT NHẬT KÝ HỆ THỐNG";
                string tieudephu1="";
                string tieudephu2="";
               
                DateTime from = DateTime.MinValue;
                DateTime to = DateTime.MinValue;
                tieudephu1 = "TỪ " + datiNKbd.Value.ToString("dd/MM/yyyy ") + " ĐẾN" + datiNKkt.Value.ToString("dd/MM/yyyy ");
                // The second subtitle joins the text search and operation-type descriptions with "
                // - ".
                tieudephu2 = getTimKiemNKHT() + " - " + getLoaiThaoTacHT();
                ExcelController.Excel_ThongKeNhatkyHT(tieudechinh, tieudephu1,tieudephu2, (dagrNK.DataSource as DataTable));
            }
            SetVisible(false);
        }

        /// <summary>
        /// Fills four settings boxes from the stored SetCard and binds the blacklisted-plate grid;
        /// any exception is swallowed, so the tab still opens with whatever was filled before the
        /// failure.
        /// </summary>
        private void tabThietLapRaVao_Click(object sender, EventArgs e)
        {

            try
            {
                SetCard sc = SetCardProcess.getSetCard();
                if (sc != null)
                {
                    int succhua = 0;
                    // TryParse leaves 0 when the stored text is not an integer, so "abc" shows as
                    // "0" and "150" shows as "150".
                    Int32.TryParse(sc.TotalSpace, out succhua);
                    tbSucChua.Text = succhua.ToString();

                    int succhuavao = 0;
                    Int32.TryParse(sc.TicketSpace, out succhuavao);
                    tbSucChuaVT.Text = succhuavao.ToString();

                    int hanmucve = 0;
                    Int32.TryParse(sc.TicketLimit, out hanmucve);
                    tbHanMucVT.Text = hanmucve.ToString();

                    int hanmucqua = 0;
                    Int32.TryParse(sc.NightLitmit, out hanmucqua);
                    tbHanMucQD.Text = hanmucqua.ToString();
                    // The plate list is kept in the blackDigit field as well as bound; a null
                    // result leaves the grid's previous source in place.
                    blackDigit = LorveLio.C.Controller.BlackDigit.getDigit();
                    if (blackDigit != null)
                    {
                        gridBlackDigit.DataSource = blackDigit;
                    }



                }
            }
            catch { }
        }

        /// <summary>
        /// Empty input is ignored, and the grid is reloaded only when the insert reports success.
        /// </summary>
        private void btThemBSDen_Click(object sender, EventArgs e)
        {
            if(tbBienSoDen.Text=="")return;
            if (LorveLio.C.Controller.BlackDigit.insertDigit(tbBienSoDen.Text))
                gridBlackDigit.DataSource = LorveLio.C.Controller.BlackDigit.getDigit();
        }

        /// <summary>
        /// Only the Delete key acts, and only the first selected row is used; its first cell value
        /// is the key passed to deleteDigit after the user confirms.
        /// </summary>
        private void gridBlackDigit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && gridBlackDigit.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("Xóa xe đã chọn ?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                DataGridViewRow dr = gridBlackDigit.SelectedRows[0];
                if (LorveLio.C.Controller.BlackDigit.deleteDigit(dr.Cells[0].Value.ToString()))
                    gridBlackDigit.DataSource = LorveLio.C.Controller.BlackDigit.getDigit();
            }
        }

        /// <summary>
        /// Loads the current SetCard first, so its other fields keep their stored values, then
        /// overwrites four of them with integers parsed from the text boxes. Non-numeric input is
        /// saved as "0". Changes are saved together with the current employee nhanvien.
        /// </summary>
        private void btLuuTLVR_Click(object sender, EventArgs e)
        {

            SetCard sc = SetCardProcess.getSetCard();
            int succhua = 0;
            Int32.TryParse(tbSucChua.Text, out succhua);
            sc.TotalSpace = succhua.ToString();

            int succhuavao = 0;
            Int32.TryParse(tbSucChuaVT.Text, out succhuavao);
            sc.TicketSpace = succhuavao.ToString();
            int hanmucve = 0;
            Int32.TryParse(tbHanMucVT.Text, out hanmucve);
            sc.TicketLimit = hanmucve.ToString();

            int hanmucqua = 0;
            Int32.TryParse(tbHanMucQD.Text, out hanmucqua);
            sc.NightLitmit = hanmucqua.ToString();


            // The success message is shown through Invoke on the form's UI thread; a failed update
            // shows nothing.
            if (SetCardProcess.updateSetCard(sc,nhanvien))
                this.Invoke(new MethodInvoker(() => { MessageBox.Show("Cập nhật thành công"); }));
        }

        /// <summary>
        /// Binds the company list, clears the box text so no company is preselected and resets both
        /// date pickers to now.
        /// </summary>
        private void TabTraCuuRaVaoVT_Click(object sender, EventArgs e)
        {
            DataTable tb_ct = TicketMonthProcess.getTicketCty();
            cbCongTyVt.DataSource = tb_ct;
            cbCongTyVt.DisplayMember = "company";
            cbCongTyVt.ValueMember = "company";
            cbCongTyVt.Text = "";
            NgayVaoVT.Value = DateTime.Now;
            NgayRaVT.Value = DateTime.Now;

        }

        /// <summary>
        /// Joins the date part of one picker with the hour and minute of another and zeroes the
        /// seconds. A time picker at 14:37:52 gives 14:37:00 on the chosen day. The result is also
        /// stored in the timestart field that the Excel_* workers read.
        /// </summary>
        private DateTime getTimeStartVR()
        {
            timestart = new DateTime(NgayVao.Value.Year, NgayVao.Value.Month, NgayVao.Value.Day,GioVao.Value.Hour,GioVao.Value.Minute,0);
            return timestart;
        }
        /// <summary>
        /// Same as getTimeStartVR for the end bound; stored in timeend.
        /// </summary>
        private DateTime getTimeEndVR()
        {
            timeend = new DateTime(NgayRa.Value.Year, NgayRa.Value.Month, NgayRa.Value.Day, GioRa.Value.Hour, GioRa.Value.Minute, 0);
            return timeend;
        }

        /// <summary>
        /// Monthly-ticket tab version; stored in timestartvt and also used for the report titles in
        /// pbtExcelChiTietVR.
        /// </summary>
        private DateTime getTimeStartVRVT()
        {
            timestartvt = new DateTime(NgayVaoVT.Value.Year, NgayVaoVT.Value.Month, NgayVaoVT.Value.Day, GioVaoVT.Value.Hour, GioVaoVT.Value.Minute, 0);
            return timestartvt;
        }
        private DateTime getTimeEndVRVT()
        {
            timeendvt = new DateTime(NgayRaVT.Value.Year, NgayRaVT.Value.Month, NgayRaVT.Value.Day, GioRaVT.Value.Hour, GioRaVT.Value.Minute, 0);
            return timeendvt;
        }

        #region Xe vào ra



        /// <summary>
        /// Returns a fragment that is appended to a query's where clause. Selecting "tất cả"
        /// (compared in lower case) returns an empty string, meaning no entry-employee filter.
        /// Otherwise single quotes are doubled, so O'Ha gives " and idin = 'O''Ha'".
        /// </summary>
        private string getIdInVR()
        {
            string idin = "";
            if (cb_nhanvienV.Text.ToLower() == "tất cả")
                idin = "";
            else idin = " and idin = '" + cb_nhanvienV.Text.Replace("'", "''") + "'"; ;
            return idin;
        }
        /// <summary>
        /// Same rule as getIdInVR for the exit employee column idout.
        /// </summary>
        private string getIdOutVR()
        {
            string idout = "";
            if (cb_nhanvienR.Text.ToLower() == "tất cả")
                idout = "";
            else idout = " and idout = '" + cb_nhanvienR.Text.Replace("'", "''") + "'"; ;
            return idout;
        }
        /// <summary>
        /// Formats both bounds as "yyyy-MM-dd HH:mm:00" and picks the CarProcess query that matches
        /// the exact text of cbLoaiTruyVan; any other text falls to getXeVaoRa. The local timestart
        /// and timeend shadow the fields, but the getTime* calls have already updated those fields
        /// for later exports.
        /// </summary>
        private void butTim_Click(object sender, EventArgs e)
        {
            string timestart = getTimeStartVR().ToString("yyyy-MM-dd HH:mm:00");
            string timeend = getTimeEndVR().ToString("yyyy-MM-dd HH:mm:00");
            string idin = getIdInVR();
            string idout = getIdOutVR();
            // With automatic columns off, only the designer-defined columns show, so their
            // DataPropertyName values must match the query's column names.
            GridViewV.AutoGenerateColumns = false;
            DataTable tableThe = new DataTable();
            switch (cbLoaiTruyVan.Text)
            {
                case "Xe đã ra":
                    tableThe = CarProcess.getXeDaRa(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text);
                    break;
                case "Xe chưa ra":
                    tableThe = CarProcess.getXeChuaRa(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text);
                    break;
                case "Xe qua đêm":
                    tableThe = CarProcess.getXeQuaDem(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text);
                    break;
                case "Xe mất thẻ":
                    tableThe = CarProcess.getXeMaTthe(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text);
                    break;
                case "Xe biển số đen":
                    tableThe = CarProcess.getXeBienSoDen(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text);
                    break;
                default:
                    tableThe = CarProcess.getXeVaoRa(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text);
                    break;
            }

            // A null result leaves the previous search results on screen.
            if (tableThe != null)
                GridViewV.DataSource = tableThe;
        }

        /// <summary>
        /// Shows up to four photos: two entry images looked up under "XeVao" by entry date and two
        /// exit images under "XeRa" by exit date. It also prepares the record that PrintController
        /// prints.
        /// </summary>
        private void GridViewV_SelectionChanged(object sender, EventArgs e)
        {
            if (GridViewV == null)
                return;
            if (GridViewV.SelectedRows.Count > 0)
            {
                DataGridViewRow dr0 = GridViewV.SelectedRows[0];
                DataRow dr = (dr0.DataBoundItem as DataRowView).Row;
                Car cr = new Car();

                cr.TimeStart = (DateTime)dr["TimeStart"];
                // A null TimeEnd turns into an empty string, so the cast is tried only when a
                // value exists. Otherwise cr.TimeEnd keeps whatever value Car starts with, and the
                // exit photos are looked up with that date.
                if (dr["TimeEnd"].ToString() != "")
                    cr.TimeEnd = (DateTime)dr["TimeEnd"];
                cr.Image = dr["Images"].ToString();
                cr.Image2 = dr["Images2"].ToString();
                cr.Image3 = dr["Images3"].ToString();
                cr.Image4 = dr["Images4"].ToString();
                pic1.Image = (Image)SaveDb.ShowImage("XeVao", cr.TimeStart.ToString("yyyy-MM-dd"), cr.Image);
                pic2.Image = (Image)SaveDb.ShowImage("XeVao", cr.TimeStart.ToString("yyyy-MM-dd"), cr.Image2);
                pic3.Image = (Image)SaveDb.ShowImage("XeRa", cr.TimeEnd.ToString("yyyy-MM-dd"), cr.Image3);
                pic4.Image = (Image)SaveDb.ShowImage("XeRa", cr.TimeEnd.ToString("yyyy-MM-dd"), cr.Image4);

                // Only rows with an exit employee are handed to PrintController.car. Selecting a
                // car that is still inside leaves the previously selected exited car as the one to
                // print.
                if (dr["IdOut"].ToString() != "")
                {
                    cr.Cost = dr["Cost"].ToString();
                    cr.IdOut =  dr["idOut"].ToString();
                    cr.Digit =  dr["digit"].ToString();
                    cr.PartName =dr["LOAIXE"].ToString();
                    PrintController.car = cr;
                }
            }
        }

        /// <summary>
        /// P prints the record in PrintController.car. Delete removes a record only if it has no
        /// end time and the logged-in user name is "admin" in any case, and only after
        /// confirmation. After a successful delete the search is run again to refresh the grid.
        /// </summary>
        private void GridViewV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.P)
            {
                LorveLio.C.Other.Printer.PrintController.Print_Info_Paking();
            }
            else if (e.KeyData == Keys.Delete)
            {
                if (GridViewV.SelectedRows.Count > 0)
                {
                    DataGridViewRow dr0 = GridViewV.SelectedRows[0];
                    DataRow dr = (dr0.DataBoundItem as DataRowView).Row;
                    if (dr["timeend"].ToString() != "")
                        return;
                    if (nhanvien.NameUser.ToLower() != "admin")
                        return;
                    if (MessageBox.Show("Xóa xe rác ?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (CarProcess.deleteRecycle(dr["id"].ToString()))
                            butTim_Click(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Colours the whole row from the mmatthe column: any value other than "0" turns it red and
        /// "0" turns it blue. Header cells (row -1) and null values are skipped.
        /// </summary>
        private void GridViewV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (GridViewV == null || e.Value == null)
                return;
            if (GridViewV.Columns[e.ColumnIndex].Name == "mmatthe" && e.Value != null)
            {
                if (e.Value.ToString().ToLower() != "0")
                    GridViewV.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                else
                    GridViewV.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            }
        }
        #endregion
        /// <summary>
        /// Records a lost card for the selected row after confirmation. It first calls deleteCard
        /// for the record id. Only if that succeeds does it load the car through CarProcess, set
        /// the exit employee and compute the charge with setLuuMatThe.
        /// </summary>
        private void btLuuMatThe_Click(object sender, EventArgs e)
        {
            if (GridViewV == null)
                return;
            if (GridViewV.SelectedRows.Count == 0)
                return;
            DataGridViewRow dr0 = GridViewV.SelectedRows[0];
            DataRow dr = (dr0.DataBoundItem as DataRowView).Row;
            if (MessageBox.Show(this, "Bạn có muốn lưu mất thẻ ?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return;


            if (SmartCardProcess.deleteCard(dr["id"].ToString()) == true)
            {
                CarProcess cp = new CarProcess(dr["id"].ToString(), this);
                cp.checkExist(false);
                // IdOut is set on cp.Car before setLuuMatThe runs, so the charge is recorded
                // against the current employee.
                cp.Car.IdOut = nhanvien.NameUser;
                string cost = CarProcess.setLuuMatThe(cp);

                // An empty cost ends the flow with no message. Rows without a monthly ticket, or a
                // server TicketType of "1", are updated directly. Otherwise setLuuMatTheThang must
                // also succeed before the row is updated.
                if (cost != "")
                    if (dr["idticketmonth"].ToString() == ""
                    || MyServerConfig.serverConfigObj.TicketType == "1")
                    {
                        // Edits the bound DataRow so the grid shows the change without a new
                        // query. The exit time and employee are filled only when the car had not
                        // left, so an existing exit time is kept.
                        dr["matthe"] = SetCardProcess.getSetCard().LostCard.ToString();
                        if(dr["Timeend"].ToString()=="")
                        {
                            dr["TimeEnd"] = DateTime.Now;
                            dr["idout"] = nhanvien.NameUser;
                        }
                        dr["cost"] = cost;
                        MessageBox.Show(this, "Lưu mất thẻ thành công");
                    }
                    else if (TicketMonthProcess.setLuuMatTheThang(dr["id"].ToString(), nhanvien.NameUser) == true)
                    {
                        dr["matthe"] = SetCardProcess.getSetCard().LostCard.ToString();
                        if (dr["Timeend"].ToString() == "")
                        {
                            dr["TimeEnd"] = DateTime.Now;
                            dr["idout"] = nhanvien.NameUser;
                        }
                        dr["cost"] = cost;
                        MessageBox.Show(this, "Lưu mất thẻ thành công");

                    }
            }


        }

        /// <summary>
        /// Recomputes the time bounds so the timestart and timeend fields match the current
        /// pickers. It then builds DataExcel with the grid rows as table 0 and the matching totals
        /// query as table 1, and starts the worker for the selected query type.
        /// </summary>
        private void btDSMatThe_Click(object sender, EventArgs e)
        {
            string timestart = getTimeStartVR().ToString("yyyy-MM-dd HH:mm:00");
            string timeend = getTimeEndVR().ToString("yyyy-MM-dd HH:mm:00");
            string idin = getIdInVR();
            string idout = getIdOutVR();

            // DataExcel is replaced before the data-source check, so with an empty grid it is left
            // as an empty DataSet and no export starts.
            DataExcel = new DataSet();

            if (GridViewV.DataSource == null) return;
            // Copy gives the worker its own table, apart from the one bound to the grid.
            DataExcel.Tables.Add((GridViewV.DataSource as DataTable).Copy());

            switch (cbLoaiTruyVan.Text)
            {
                case "Xe đã ra":
                    DataExcel.Tables.Add(CarProcess.getXeDaRaTotal(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text));
                    Thread d = new Thread(Excel_XeDaRa);
                    d.Start();
                    break;
                case "Xe chưa ra":
                    DataExcel.Tables.Add(CarProcess.getXeChuaRaTotal(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text));
                    Thread d1 = new Thread(Excel_XeChuaRa);
                    d1.Start();
                    break;
                case "Xe qua đêm":
                    DataExcel.Tables.Add(CarProcess.getXeQuaDemTotal(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text));
                    Thread d2 = new Thread(Excel_XeQuaDem);
                    d2.Start();
                    break;
                case "Xe mất thẻ":
                    DataExcel.Tables.Add(CarProcess.getXeMaTtheTotal(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text));
                    Thread d3 = new Thread(Excel_XeMatThe);
                    d3.Start();
                    break;
                case "Xe biển số đen":
                    DataExcel.Tables.Add(CarProcess.getXeBienSoDenTotal(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text));
                    Thread d4 = new Thread(Excel_XeSoDen);
                    d4.Start();
                    break;
                default:
                    DataExcel.Tables.Add(CarProcess.getXeVaoRaTotal(timestart, timeend, idin, idout, TBStt.Text, txtBienSo.Text, txtMaVach.Text));
                    Thread d5 = new Thread(Excel_XeVaoRa);
                    d5.Start();
                    break;
            }
        }

        /// <summary>
        /// Each Excel_* worker passes the shared DataExcel and the timestart/timeend fields
        /// formatted as "dd/MM/yyyy HH:mm" to its ExcelController report. Excel_XeChuaRa and
        /// Excel_XeQuaDem do not pass nhanvien.
        /// </summary>
        private void Excel_XeDaRa()
        {
            SetVisible(true);
            ExcelController.Excel_XeDaRa(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), nhanvien);
            SetVisible(false);
        }
        private void Excel_XeChuaRa()
        {
            SetVisible(true);
            ExcelController.Excel_XeChuaRa(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"));
            SetVisible(false);
        }
        private void Excel_XeQuaDem()
        {
            SetVisible(true);
            ExcelController.Excel_XeQuaDem(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"));
            SetVisible(false);
        }
        private void Excel_XeMatThe()
        {
            SetVisible(true);
            ExcelController.Excel_XeMatThe(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), nhanvien);
            SetVisible(false);
        }
        private void Excel_XeSoDen()
        {
            SetVisible(true);
            ExcelController.Excel_XeSoDen(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), nhanvien);
            SetVisible(false);
        }
        private void Excel_XeVaoRa()
        {
            SetVisible(true);
            ExcelController.Excel_XeVaoRa(DataExcel, timestart.ToString("dd/MM/yyyy HH:mm"), timeend.ToString("dd/MM/yyyy HH:mm"), nhanvien);
            SetVisible(false);
        }

/// <summary>
/// Monthly-ticket search bounded by the VT pickers and filtered by TBStt, the plate text and the
/// company text; a null result keeps the previous grid contents.
/// </summary>
private void btTimVT_Click(object sender, EventArgs e)
        {
            string timestart = getTimeStartVRVT().ToString("yyyy-MM-dd HH:mm:00");
            string timeend = getTimeEndVRVT().ToString("yyyy-MM-dd HH:mm:00");

            gridVaoRaVT.AutoGenerateColumns = false;
            DataTable tableThe = new DataTable();
            tableThe = CarProcess.getXeVaoRaVT(timestart, timeend, TBStt.Text, tbBienSoVt.Text, cbCongTyVt.Text);

            if (tableThe != null)
                gridVaoRaVT.DataSource = tableThe;
        }





        /// <summary>
        /// Runs the monthly-ticket detail export on a new thread.
        /// </summary>
        private void btXuatExcelVT_Click(object sender, EventArgs e)
        {
            Thread d5 = new Thread(pbtExcelChiTietVR);
            d5.Start();
        }

        /// <summary>
        /// Builds the title lines, copies the grid table as table 0 and adds a company table as
        /// table 1 for ExcelController. With no grid data it returns before SetVisible is ever
        /// called.
        /// </summary>
        private void pbtExcelChiTietVR()
        {
            string tieude1 = "BÁO CÁO CHI TIẾT VÉ THÁNG VÀO RA";
            string tieude2 = "Từ ngày : " + getTimeStartVRVT().ToString("dd/MM/yy") + "  Đến ngày : " + getTimeEndVRVT().ToString("dd/MM/yy");
            string tieude3 = "";
            DataSet dataExcel = new DataSet();

            if (gridVaoRaVT.DataSource == null) return;
            dataExcel.Tables.Add((gridVaoRaVT.DataSource as DataTable).Copy());
            // Returns the constant 1 beside each distinct company, ordered by company name.
            string strQuery = "select distinct  1,company from ticketmonth order by company";
            DataTable tableQuery = UsingSql.GetQuery(strQuery);
            dataExcel.Tables.Add(tableQuery);
            SetVisible(true);
            ExcelController.Excel_ThongKeCTVR(tieude1, tieude2, tieude3, dataExcel);
            SetVisible(false);
        }

        #region Tra cứu ra vào


        /// <summary>
        /// When IsSeeReport is "false" (in any case) or "0", the price column mgia is hidden for
        /// every user except "admin". This handler never shows the column again.
        /// </summary>
        private void tabTraCuuRaVao_Click(object sender, EventArgs e)
        {
            SetCard sc = SetCardProcess.getSetCard();
            if (sc == null) return;
            if (sc.IsSeeReport.ToLower() == "false" || sc.IsSeeReport == "0")
            {
                if (nhanvien.NameUser.ToLower() != "admin")
                {
                    GridViewV.Columns["mgia"].Visible = false;
                }
            }
        }
        #endregion



        #region tabcontrolTraCuu
        private void tabControlTC_Click(object sender, EventArgs e)
        {


        }
        #endregion
        #region KHtrôixe
        private void cbCongTyVt_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region kích hoạt kho thẻ

        /// <summary>
        /// Searches cards by the entered number, keeps the result in tblKH and binds it to gridKHT.
        /// </summary>
        private void btTimTheKH_Click(object sender, EventArgs e)
        {
            string sothe = tbtimTheKH.Text;
            gridKH.AutoGenerateColumns = false;
            tblKH = SmartCardProcess.getticketKH(sothe);
            gridKHT.DataSource = tblKH;
        }

        /// <summary>
        /// Status cells reading "Đã khóa" turn the row red, and other non-null statuses turn it
        /// blue; gridNTC cells are formatted by ShortFormDateFormat.
        /// </summary>
        private void gridKHT_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gridKHT.Columns[e.ColumnIndex].Name == "gridTT" && e.Value != null)
            {
                if (e.Value.ToString() == "Đã khóa")
                    gridKHT.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                else
                    gridKHT.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            }
            if (gridKHT.Columns[e.ColumnIndex].Name == "gridNTC")
            {
                ShortFormDateFormat(e);
            }
        }

        /// <summary>
        /// Space flips the checkbox in the first column of every selected row; a null or "False"
        /// value becomes true, and anything else becomes false.
        /// </summary>
        private void gridKHT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
            {
                if (gridKHT.SelectedRows.Count > 0)
                {
                    DataGridViewSelectedRowCollection drs = gridKHT.SelectedRows;
                    foreach (DataGridViewRow dr in drs)
                    {
                        if (dr.Cells[0].Value == null || dr.Cells[0].Value.ToString() == "False")
                            dr.Cells[0].Value = true;
                        else dr.Cells[0].Value = false;

                    }
                }
            }
        }
        /// <summary>
        /// Collects the ids of rows whose first-column checkbox is set and passes them, with the
        /// user name, to kichhoatVe. It then runs the card search again to refresh. With nothing
        /// ticked, an empty list is still passed.
        /// </summary>
        private void btKH_Click(object sender, EventArgs e)
        {
            if (gridKHT.DataSource != null && gridKHT.Rows.Count != 0)
            {
                List<string> lstP = new List<string>();
                string lP = "";
                foreach (DataGridViewRow dr in gridKHT.Rows)
                {
                    if (dr.Cells[0].Value == null || dr.Cells[0].Value.ToString().ToLower() == "false")
                        continue;
                    DataRow drw = (dr.DataBoundItem as DataRowView).Row;
                    string id = drw["id"].ToString();
                    lstP.Add(id);
                    lP += id + ",";
                }
                lP = lP + "-1";

                SmartCardProcess.kichhoatVe(lstP, nhanvien.NameUser);
                btTimTheKH_Click(sender, e);
            }

        }
        #endregion



        /// <summary>
        /// Shows the entry photo(s) of the selected row: two images when the server Version is "R"
        /// in any case, otherwise only the first.
        /// </summary>
        private void GridViewR_SelectionChanged(object sender, EventArgs e)
        {

            if (GridViewR == null)
                return;
            if (GridViewR.SelectedRows.Count > 0)
            {
                DataGridViewRow dr0 = GridViewR.SelectedRows[0];
                DataRow dr = (dr0.DataBoundItem as DataRowView).Row;
                Car cr = new Car();

                cr.TimeStart = (DateTime)dr["TimeStart"];
                if (MyServerConfig.serverConfigObj.Version.ToString().ToUpper() == "R")
                {
                    cr.Image = dr["Images"].ToString();
                    cr.Image2 = dr["Images2"].ToString();

                    pic01.Image = (Image)SaveDb.ShowImage("XeVao", cr.TimeStart.ToString("yyyy-MM-dd"), cr.Image);
                    pic02.Image = (Image)SaveDb.ShowImage("XeVao", cr.TimeStart.ToString("yyyy-MM-dd"), cr.Image2);
                }
                else
                {
                    cr.Image = dr["Images"].ToString();

                    pic01.Image = (Image)SaveDb.ShowImage("XeVao", cr.TimeStart.ToString("yyyy-MM-dd"), cr.Image);

                }
            }
        }
        #region  Hộp đen


        /// <summary>
        /// Both name and path are required, and the list is reloaded only when the insert succeeds.
        /// </summary>
        private void btThem_Click(object sender, EventArgs e)
        {
            if (tbTen.Text == "" || tbDuongDan.Text == "")
                return;
            if (LorveLio.C.Controller.BlackBoxProcess.insertBlackBox(tbTen.Text, tbDuongDan.Text))
                gridHopDen.DataSource = LorveLio.C.Controller.BlackBoxProcess.getBlackBox();
        }

        /// <summary>
        /// Acts only on Delete with a selection; the first cell of the first selected row is the
        /// key passed to deleteBlackBox after confirmation.
        /// </summary>
        private void gridHopDen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Delete || gridHopDen.SelectedRows.Count == 0)
                return;

            if (MessageBox.Show("Xóa hộp đen ?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                if (LorveLio.C.Controller.BlackBoxProcess.deleteBlackBox(gridHopDen.SelectedRows[0].Cells[0].Value.ToString()))
                    gridHopDen.DataSource = LorveLio.C.Controller.BlackBoxProcess.getBlackBox();
        }

        /// <summary>
        /// Rebuilds the panel on every click, clearing it first so buttons are not duplicated. It
        /// adds one 138x130 button per row, with the folder path in Tag and button_Click as the
        /// shared handler.
        /// </summary>
        private void tabXemHopDen_Click(object sender, EventArgs e)
        {
            flowLayoutPanel1.Controls.Clear();
            DataTable tbX = LorveLio.C.Controller.BlackBoxProcess.getBlackBox();
            if (tbX == null || tbX.Rows.Count == 0) return;
            foreach (DataRow dr in tbX.Rows)
            {
                ButtonX bt = new ButtonX();
                bt.Text = dr["name"].ToString();
                bt.Tag = dr["path"].ToString();
                bt.Size = new Size(138, 130);
                bt.Click += new EventHandler(button_Click);
                flowLayoutPanel1.Controls.Add(bt);
            }
        }

        /// <summary>
        /// Rejects a Tag that is not an existing directory. Otherwise it writes a log entry with
        /// machine, user, time and path, then opens the folder through the shell with
        /// Process.Start.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            ButtonX btX = (ButtonX)sender;
            if (System.IO.Directory.Exists(btX.Tag.ToString()) == false)
            {
                MessageBox.Show("Đường dẫn không đúng");
                return;
            }

            LorveLio.C.Controller.Log lg = new LorveLio.C.Controller.Log();
            lg.loaiThaoTac = "Xem hộp đen";
            lg.may = Environment.MachineName;
            lg.nguoiXuLy = nhanvien.NameUser;
            lg.ngayXuLy = DateTime.Now;
            lg.thongTin = "Hôp đen : " + btX.Tag.ToString();
            LorveLio.C.Controller.LogProcess.insertLog(lg);
            System.Diagnostics.Process.Start((sender as ButtonX).Tag.ToString());
        }

        private void btTinhHinhGiaoCa_Click(object sender, EventArgs e)
        {
            Thread d = new Thread(pbtExcelGiaoCa);
            d.Start();
        }

        /// <summary>
        /// Builds the shift-handover report on the worker thread and passes the data from
        /// getReportGiaoCa to ExcelController. getca filters by employee and, when non-empty, is
        /// added in upper case to the title.
        /// </summary>
        private void pbtExcelGiaoCa()
        {
            SetVisible(true);
            DateTime Start, End;
            string tieude1 = "BÁO CÁO TÌNH HÌNH GIAO CA";
            string tieude2 = "";
            DataSet dataExcel = new DataSet();
            int getservice;
            if (ra1NGAY.Checked)
            {
                // In single-day mode the window is 24 hours from the chosen time: 07:30 on day D
                // runs to 07:30 on day D+1.
                Start = new DateTime(NGAYDO.Value.Year, NGAYDO.Value.Month, NGAYDO.Value.Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                // AddDays(1) carries over month and year ends, so the last day of a month rolls to
                // the first of the next month.
                End = new DateTime(NGAYDO.Value.AddDays(1).Year, NGAYDO.Value.AddDays(1).Month, NGAYDO.Value.AddDays(1).Day, GIODO.Value.Hour, GIODO.Value.Minute, 0);
                dataExcel = CarProcess.getReportGiaoCa(Start, End, getca);
                if (getca != "")
                    tieude1 = tieude1 + " - NHÂN VIÊN : " + getca.ToUpper();
                tieude2 = "NGÀY " + NGAYDO.Value.ToString("dd/MM/yyyy") + GIODO.Value.ToString(" HH:mm");
            }
            else
            {
                // Otherwise the start and end come from separate date and time pickers, each with
                // seconds zeroed.
                Start = new DateTime(NGAYBD.Value.Year, NGAYBD.Value.Month, NGAYBD.Value.Day, GIOBD.Value.Hour, GIOBD.Value.Minute, 0);
                End = new DateTime(NGAYKT.Value.Year, NGAYKT.Value.Month, NGAYKT.Value.Day, GIOKT.Value.Hour, GIOKT.Value.Minute, 0);
                dataExcel = CarProcess.getReportGiaoCa(Start, End, getca);
                if (getca != "")
                    tieude1 = tieude1 + " - NHÂN VIÊN : " + getca.ToUpper();
                tieude2 = "TỪ " + NGAYBD.Value.ToString("dd/MM/yyyy ") + GIOBD.Value.ToString("HH:mm") + " ĐẾN" + NGAYKT.Value.ToString("dd/MM/yyyy ") + GIOKT.Value.ToString("HH:mm");
            }
            getservice = 0;
            if (rbTatCa.Checked) getservice = 0;
            else
                if (rbVeThang.Checked) getservice = 1;
            else getservice = 2;
            ExcelController.Excel_ThongKeGIAOCA(tieude1, tieude2,"", dataExcel);
            SetVisible(false);
        }
        #endregion





    }
}

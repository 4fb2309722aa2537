using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using LorveLio;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// The Excel jobs of MainForm1 without its dialogs: each workbook is written to a path of the
    /// test's own and read back with Open XML.
    /// </summary>
    public class ExcelTests
    {
        // One run's cars: A came in and went out (with a lost-card fee), B is still in the lot.
        static readonly string Plate = "XL" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        static readonly DateTime Now = DateTime.Now;
        static readonly string From = Now.AddHours(-3).ToString("yyyy-MM-dd HH:mm:00"), To = Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:00");
        static bool seeded;

        static void SeedCars()
        {
            Fixture.Configs();
            if (seeded) return;
            string start = Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss"), end = Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
            // car's columns: id, timestart, timeend, digit, idin, idout, cost, part, seri, idticketmonth, idpart,
            // images 1-4, matthe, computer, account, note, costbefore, dateupdate, reserve 1-7, rowguid
            Assert.Equal(1, UsingSql.Proccess("insert into car values('" + Plate + "A','" + start + "','" + end + "','" + Plate + "A','','',5000,'',1,'',1,'','','','',20000,'PC','',NULL,0,'" + end + "',NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())"));
            Assert.Equal(1, UsingSql.Proccess("insert into car values('" + Plate + "B','" + start + "',NULL,'" + Plate + "B','','',0,'',1,'',1,'','','','',0,'PC','',NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,newid())"));
            Assert.True(BlackDigit.insertDigit(Plate + "A"));
            seeded = true;
        }

        static string Temp(string name) { return Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N") + ".xlsx"); }

        // The first sheet, row by row, each cell's text at its column (1 = A)
        static List<Dictionary<int, string>> Read(string file)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(file, false))
            {
                WorkbookPart wb = doc.WorkbookPart;
                WorksheetPart ws = (WorksheetPart)wb.GetPartById(wb.Workbook.Sheets.Elements<Sheet>().First().Id);
                return ws.Worksheet.Descendants<Row>().Select(r => r.Elements<Cell>().ToDictionary(
                    c => c.CellReference.Value.TrimEnd("0123456789".ToCharArray()).Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1),
                    c => c.DataType != null && c.DataType.Value == CellValues.SharedString
                        ? wb.SharedStringTablePart.SharedStringTable.ElementAt(int.Parse(c.InnerText)).InnerText : c.InnerText)).ToList();
            }
        }

        // The Save dialogs open (Mono's FileDialog forms)
        static List<Form> SaveDialogs() { return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && f.Visible).ToList(); }

        // Answers the open Save dialogs as a user does (the path typed, Save pressed); returns their owners
        static IEnumerable<Form> AnswerSaveDialogs(string path)
        {
            foreach (Form f in SaveDialogs())
            {
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
                yield return f.Owner;
            }
        }

        static Dictionary<int, string> RowWith(List<Dictionary<int, string>> rows, string text) { return rows.SingleOrDefault(r => r.ContainsValue(text)); }

        [Theory]
        [InlineData("Xe đã ra", "A")]
        [InlineData("Xe chưa ra", "B")]
        [InlineData("Xe mất thẻ", "A")]
        [InlineData("Xe vào ra", "AB")]
        public void InOutReportListsTheCarsFound(string kind, string found)
        {
            SeedCars();
            string file = Temp("inout"), start = DateTime.Parse(From).ToString("dd/MM/yyyy HH:mm"), end = DateTime.Parse(To).ToString("dd/MM/yyyy HH:mm");
            DataSet ds = new DataSet();
            // btDSMatThe_Click: the grid's table from butTim_Click, then the report's totals
            switch (kind)
            {
                case "Xe đã ra":
                    ds.Tables.Add(CarProcess.getXeDaRa(From, To, "", "", "", Plate, ""));
                    ds.Tables.Add(CarProcess.getXeDaRaTotal(From, To, "", "", "", Plate, ""));
                    ExcelController.Excel_XeDaRa(ds, start, end, file);
                    break;
                case "Xe chưa ra":
                    ds.Tables.Add(CarProcess.getXeChuaRa(From, To, "", "", "", Plate, ""));
                    ds.Tables.Add(CarProcess.getXeChuaRaTotal(From, To, "", "", "", Plate, ""));
                    ExcelController.Excel_XeChuaRa(ds, start, end, file);
                    break;
                case "Xe mất thẻ":
                    ds.Tables.Add(CarProcess.getXeMaTthe(From, To, "", "", "", Plate, ""));
                    ds.Tables.Add(CarProcess.getXeMaTtheTotal(From, To, "", "", "", Plate, ""));
                    ExcelController.Excel_XeMatThe(ds, start, end, file);
                    break;
                default:
                    ds.Tables.Add(CarProcess.getXeVaoRa(From, To, "", "", "", Plate, ""));
                    ds.Tables.Add(CarProcess.getXeVaoRaTotal(From, To, "", "", "", Plate, ""));
                    ExcelController.Excel_XeRaVao(ds, start, end, file);
                    break;
            }
            List<Dictionary<int, string>> rows = Read(file);
            foreach (string car in new[] { "A", "B" })
                Assert.Equal(found.Contains(car), RowWith(rows, Plate + car) != null);
            Assert.Contains(rows, r => r.ContainsValue("TỪ " + start + " ĐẾN " + end));
            // the totals count one car out (or, for cars still in, one left in the lot)
            Assert.Contains("1", RowWith(rows, "____Tổng cộng").Values);
        }

        [Theory]
        [InlineData("btXemXeTon_Click", "THÔNG TIN XE TỒN")] // exports on the UI thread
        [InlineData("btExportVt_Click", "DANH SÁCH VÉ THÁNG NGÀY")] // exports on a worker thread
        public void ExportAsksWhereToSaveInFrontOfTheBackOffice(string handler, string title)
        {
            Fixture.Configs();
            string file = Temp("save");
            var owners = new List<Form>();
            Fixture.Office(form =>
            {
                // The user answers the Save dialog through the back office's UI thread (its timer). Were that
                // thread blocked, the dialog is cancelled from outside, so the test fails rather than hangs.
                var answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) => owners.AddRange(AnswerSaveDialogs(file));
                answer.Start();
                using (new System.Threading.Timer(_ => SaveDialogs().ForEach(f => f.Invoke((Action)(() => f.DialogResult = DialogResult.Cancel))), null, 20000, Timeout.Infinite))
                {
                    Fixture.Handler(form, handler);
                    Fixture.Pump(() => { try { return owners.Count > 0 && Read(file).Count > 0; } catch (Exception) { return false; } }, 25000);
                    Fixture.Pump(() => false, 300);
                }
                answer.Stop();
                Assert.Equal(new[] { form }, owners); // owned by the back office, so in front of it
            });
            Assert.StartsWith(title, Read(file)[0][1]);
        }

        [Fact]
        public void SharedBodyWritesTitlesThenEachTable()
        {
            SeedCars();
            // Excel_XeSoDen's report: the grid's blacklisted cars and their totals, under two title rows
            DataSet ds = new DataSet();
            ds.Tables.Add(CarProcess.getXeBienSoDen(From, To, "", "", "", Plate, ""));
            ds.Tables.Add(CarProcess.getXeBienSoDenTotal(From, To, "", "", "", Plate, ""));
            string file = Temp("soden");
            Fixture.Call(typeof(ExcelController), "Excel_Table", ds.Tables, new[] { "THỐNG KÊ XE BIỂN SỐ ĐEN", "", "TỪ " + From + " ĐẾN " + To }, file);
            List<Dictionary<int, string>> rows = Read(file);
            Assert.Equal("THỐNG KÊ XE BIỂN SỐ ĐEN", rows[0][1]);
            Assert.Equal("TỪ " + From + " ĐẾN " + To, rows[1][1]); // the empty title takes no row
            Assert.Equal(ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName), rows[2].Values);
            Dictionary<int, string> car = rows[3];
            Assert.Equal(Plate + "A", car[ds.Tables[0].Columns["digit"].Ordinal + 1]);
            Assert.Equal(Now.AddHours(-2).ToString("dd/MM/yyyy HH:mm"), car[ds.Tables[0].Columns["timestart"].Ordinal + 1]);
            Assert.Null(RowWith(rows, Plate + "B"));
            Assert.Equal("name", rows[4][1]);
            Assert.Equal(ds.Tables[1].Rows.Count, rows.Count - 5);
        }

        [Fact]
        public void RevenueOverviewHoldsTheGridsTotalsUnderTheirHeaders()
        {
            SeedCars();
            // pExcelTongQuat: the grid's table from btDoDoanhThu_Click, handed over as Excel_ThongKeTQ does
            DataTable grid = CarProcess.getReportTotal(From, To, "", "");
            DataSet ds = new DataSet();
            ds.Tables.Add(grid.DefaultView.ToTable());
            string file = Temp("tongquat");
            ExcelController.Excel_ThongKeTQ("BÁO CÁO TỔNG QUÁT DOANH THU", "NGÀY", file, ds);
            List<Dictionary<int, string>> rows = Read(file);
            DataRow total = grid.Rows.Cast<DataRow>().Single(r => r["name"].ToString() == "______Tổng cộng");
            foreach (var (column, name, header) in new[] { (3, "xevao", "XE VÀO"), (4, "xera", "XE RA"), (6, "xemt", "XE MẤT THẺ"), (7, "xeton", "XE TỒN CUỐI KỲ"),
                (8, "tien", "TIỀN XE"), (9, "tienmt", "TIỀN THẺ(MẤT THẺ)"), (11, "tien", "TỔNG TIỀN THU") })
            {
                Assert.StartsWith(header, rows[3][column]);
                Assert.Equal(total[name].ToString(), RowWith(rows, "______Tổng cộng")[column]);
            }
            // the collection block: the total parking fee under "TỔNG TIỀN THU (1)"
            int caption = rows.FindIndex(r => r.ContainsKey(1) && r[1].StartsWith("TỔNG TIỀN THU (1)"));
            Assert.Equal(total["tien"].ToString(), rows[caption + 1][1]);
        }

        [Fact]
        public void RevenueDetailWritesEachRowOnceWithItsTotals()
        {
            SeedCars();
            // pbtExcelChiTiet for all tickets: the cars out in the period, then the vehicle types
            DataSet ds = CarProcess.getReportDetails(DateTime.Parse(From), DateTime.Parse(To), "", "", "");
            string file = Temp("chitiet");
            ExcelController.Excel_ThongKeCT("BÁO CÁO CHI TIẾT", "NGÀY", file, ds, 0);
            Assert.Empty(Invalid(file));
            List<Dictionary<int, string>> rows = Read(file);
            // car A among the walk-in cars: its plate, fee and lost-card money under BIỂN SỐ, SỐ TIỀN, MẤT THẺ
            Assert.Equal(new[] { Plate + "A", "5000", "20000" }, new[] { 3, 7, 9 }.Select(c => RowWith(rows, Plate + "A")[c]));
            Assert.Equal(ds.Tables[0].Rows.Cast<DataRow>().Sum(r => Convert.ToInt32(r["COST"])).ToString(), RowWith(rows, "TIỀN THU TỔNG CỘNG")[7]);
        }

        [Fact]
        public void RenewalReportPutsEachValueUnderItsHeader()
        {
            Fixture.Configs();
            // A pass as btTimHH_Click finds it, exported as btExcelTTGH_Click does
            string id = Fixture.NewId(), file = Temp("giahan");
            DateTime start = DateTime.Today, end = start.AddDays(29);
            var pass = new TicketMonthProcess();
            TicketMonth m = pass.ticketMonth;
            m.Id = id;
            m.Stt = TicketMonthProcess.getMaxTicketmonth();
            m.Digit = "59G" + id;
            m.TenKH = "Khach " + id;
            m.Company = "Cty " + id;
            m.Address = "So 1 Le Loi";
            m.CMND = m.Email = m.Note = m.Images = "";
            m.CarKind = "Wave";
            m.IdPart = "1";
            m.DateStart = start;
            m.DateEnd = end;
            m.Amount = "150000";
            m.Account = "admin";
            Assert.NotNull(pass.insertVeThang());
            ExcelController.Excel_ThongKeGiaHan("EXCEL CHI TIẾT TÌNH HÌNH GIA HẠN VÉ THÁNG", TicketMonthProcess.getticketHH(id, -1), file);
            List<Dictionary<int, string>> rows = Read(file);
            Assert.Equal(new[] { "Loại", "Công Ty", "Địa Chỉ", "Tiền Thu", "Ngày Đăng Ký", "Ngày Hết Hạn" }, new[] { 2, 8, 9, 10, 11, 12 }.Select(c => rows[1][c]));
            Assert.Equal(new[] { "Còn hạn", "Cty " + id, "So 1 Le Loi", "150000", start.ToString("dd/MM/yyyy 00:00"), end.ToString("dd/MM/yyyy 23:59") },
                new[] { 2, 8, 9, 10, 11, 12 }.Select(c => RowWith(rows, id)[c]));
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(file, false)) // the state is text, not a number
                Assert.Equal(CellValues.String, doc.WorkbookPart.WorksheetParts.SelectMany(p => p.Worksheet.Descendants<Cell>()).First(c => c.InnerText == "Còn hạn").DataType?.Value);
            Assert.Empty(Invalid(file)); // a text cell holds its value only: Excel refuses an alignment in it
        }

        // Cells that hold more than their value (Excel reports such a workbook as damaged), and row numbers used twice
        static IEnumerable<string> Invalid(string file)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(file, false))
            {
                var sheets = doc.WorkbookPart.WorksheetParts.Where(p => p.Worksheet != null).ToList();
                return sheets.SelectMany(p => p.Worksheet.Descendants<Cell>()).Where(c => c.ChildElements.Any(e => !(e is CellValue))).Select(c => c.CellReference.Value)
                    .Concat(sheets.SelectMany(p => p.Worksheet.Descendants<Row>()).GroupBy(r => r.RowIndex.Value).Where(g => g.Count() > 1).Select(g => "row " + g.Key)).ToList();
            }
        }

        [Fact]
        public void MonthlyRevenueTotalsStandOnOneRowEach()
        {
            Fixture.Configs();
            // Excel_ThongKeDoanhThuThang with no cars and no passes: its motorbike and car total lines still are written
            Func<string[], DataTable> table = names => { var t = new DataTable(); foreach (string n in names) t.Columns.Add(n); return t; };
            string[] daily = { "id", "ngay", "xetondauky", "xevao", "xera", "xerafree", "xemt", "xeton", "tien", "tienmt" };
            var cars = new DataSet();
            cars.Tables.AddRange(new[] { table(daily), table(daily), table(new[] { "name", "oto", "xemay", "costxemay", "costoto", "cost" }) });
            string[] monthly = { "row", "stt", "company", "processdate", "datestart", "dateend", "chargesamount" };
            var passes = new DataSet();
            passes.Tables.AddRange(new[] { table(monthly), table(monthly) });
            string file = Temp("doanhthuthang");
            ExcelController.Excel_ThongKeDoanhThuThang("12/2026", file, cars, passes);
            Assert.Empty(Invalid(file));
            List<Dictionary<int, string>> rows = Read(file);
            Assert.Equal(2, rows.Count(r => r.ContainsValue("TỔNG CỘNG") && r.ContainsValue("SỐ LƯỢNG:0") && r.ContainsValue("TỔNG TIỀN:0")));
        }

        [Fact]
        public void CardListExportedImportsBackWithTheAddedCard()
        {
            Fixture.Configs();
            // The list as ExportDSThe writes it, with one card added as a user would in Excel
            DataTable cards = SmartCardProcess.getSmartCardExport();
            string id = Fixture.NewId();
            int identify = SmartCardProcess.getMaxSmartCard();
            cards.Rows.Add(identify, id, true, 2, DateTime.Now, Guid.NewGuid());
            string file = Temp("dsthe");
            Fixture.Call(typeof(ExcelController), "Excel_Table", new[] { cards }, new string[0], file);
            List<Dictionary<int, string>> rows = Read(file);
            Assert.Equal(new[] { "identify", "id", "using", "type", "dayunlimit", "rowguid" }, rows[0].Values);
            Assert.Equal(new[] { identify.ToString(), id, "True", "2" }, RowWith(rows, id).Values.Take(4));

            // ImportDSThe_Click, twice: the list replaces the cards, so a card already there is not doubled
            for (int i = 0; i < 2; i++)
            {
                DataTable read = ExcelController.ReadExcel(file, Path.GetFileName(file));
                Assert.Equal(cards.Rows.Count, read.Rows.Count);
                Assert.True(SmartCardProcess.importExcel(read));
                Assert.Equal(cards.Rows.Count, SmartCardProcess.getSmartCardExport().Rows.Count);
            }
            // A list with a row whose number is no number is refused, and the cards stay
            DataTable bad = ExcelController.ReadExcel(file, Path.GetFileName(file));
            bad.Rows[0]["identify"] = "x";
            Assert.False(SmartCardProcess.importExcel(bad));
            Assert.Equal(cards.Rows.Count, SmartCardProcess.getSmartCardExport().Rows.Count);
            SmartCardM card = SmartCardProcess.getSmartCardbyId(id);
            Assert.Equal(identify, card.Identify);
            Assert.True(card.Using);
            Assert.Equal(2, card.Type);
        }

        [Fact]
        public void PassTemplateImportsItsRowsAndReportsTheRefusedOnes()
        {
            Fixture.Configs();
            // The template: title, legend and column names on rows 1-10, one pass a row from row 11,
            // in ticketmonth's column order; dates as Excel serial numbers. Row 12 holds a vehicle type
            // that is no number, which the database refuses.
            int rowid = int.Parse(TicketMonthProcess.getMaxTicketmonth());
            string id = Fixture.NewId(), file = Temp("vethang");
            DateTime start = DateTime.Today;
            Func<int, string, Row> pass = (r, idpart) => new Row(new object[] { rowid + r - 11, 12345, id, DateTime.Now.ToOADate(), "59X1" + r, "Trần Thị Vé", "", "", "", "",
                "Honda", idpart, start.ToOADate(), start.AddDays(30).ToOADate(), "", 120000, 120000, 0, "admin", id, start.ToOADate() }.Select((v, c) => new Cell
                {
                    CellReference = (char)('A' + c) + r.ToString(),
                    DataType = v is string ? CellValues.String : CellValues.Number,
                    CellValue = new CellValue(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))
                })) { RowIndex = (uint)r };
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(file, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = doc.AddWorkbookPart();
                WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new Worksheet(new SheetData(Enumerable.Range(1, 10).Select(r => new Row(new Cell { CellReference = "A" + r, DataType = CellValues.String, CellValue = new CellValue(r == 1 ? "DANH SÁCH VÉ THÁNG" : r < 10 ? "CHÚ THÍCH " + r : "RowID") }) { RowIndex = (uint)r })
                    .Concat(new[] { pass(11, "1"), pass(12, "x") })));
                wb.Workbook = new Workbook(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Sheet1" }));
            }

            // pImportDSVT: the message lists the lines the database refused
            string message = (string)Fixture.Call(typeof(TicketMonthProcess), "importExcel", ExcelController.ReadExcel(file, Path.GetFileName(file)));
            Assert.Equal("Import thành công. Các dòng bị lỗi\n11\n", message);
            DataRow imported = TicketMonthProcess.getExportList().Rows.Cast<DataRow>().Single(r => r["id"].ToString() == id);
            Assert.Equal(rowid, Convert.ToInt32(imported["rowid"]));
            Assert.Equal("Trần Thị Vé", imported["tenkh"]);
            Assert.Equal(start.AddDays(30), imported["dateend"]);
            // the same workbook again: the pass already there (line 10) is refused too
            Assert.Equal("Import thành công. Các dòng bị lỗi\n10\n11\n", (string)Fixture.Call(typeof(TicketMonthProcess), "importExcel", ExcelController.ReadExcel(file, Path.GetFileName(file))));

            // btExportVt_Click: the pass is on the exported list, below the header on row 10
            string export = Temp("xuatvt");
            ExcelController.Excel_ExportVeThang("DANH SÁCH VÉ THÁNG", TicketMonthProcess.getExportList(), export);
            List<Dictionary<int, string>> rows = Read(export);
            Assert.Equal("RowID", rows[8][1]);
            Assert.Equal(new[] { rowid.ToString(), "12345", id }, RowWith(rows, id).Values.Take(3));
            Assert.Equal("Trần Thị Vé", RowWith(rows, id)[6]);
            // the values after "Đã Thu" stand under their headers: state, account, picture (the card id)
            Assert.Equal(new[] { "Đã Thu", "Trạng Thái", "Tài Khoản", "Hình Ảnh" }, new[] { 14, 15, 16, 17 }.Select(c => rows[8][c]));
            Assert.Equal(new[] { "120000", "0", "admin", id }, new[] { 14, 15, 16, 17 }.Select(c => RowWith(rows, id)[c]));
        }
    }
}

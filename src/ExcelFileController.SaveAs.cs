/*
 * Adds the entry points the report screens call to export data to .xlsx. Each public method passes
 * a title, used as the suggested file name and often as the sheet heading, and a write action to
 * SaveAs, which shows a save dialog on a suitable thread and runs the action only if a path was
 * chosen. Reports with their own writer overload go to it; the rest go through Report to
 * Excel_Table, which streams one sheet of titles and tables with the Open XML SDK. GetCellValue
 * reads one cell of a loaded sheet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    /// <summary>
    /// The forms MainForm1 calls: each asks where to save, then writes through the writers above
    /// or, for reports without one, through Excel_Table.
    /// </summary>
    public partial class ExcelController
    {
        public static void Excel_ThongKeTQ(string title, string date, DataTable table, DataSet tienThuVT)
        {
            SaveAs(title, url =>
            {
                DataSet ds = new DataSet();
                // DefaultView.ToTable gives a new table in the view's sort and filter order; a
                // DataTable can belong to only one DataSet, so adding the copy avoids an exception
                // when table already has one.
                ds.Tables.Add(table.DefaultView.ToTable());
                // Resolves to the overload taking the url and a DataSet, the writer that does the
                // work.
                Excel_ThongKeTQ(title, date, url, ds);
            });
        }

        /// <summary>
        /// In each wrapper the title string also becomes the file name offered in the dialog.
        /// </summary>
        public static void Excel_ExportVeThang(string title, DataTable table) { SaveAs(title, url => Excel_ExportVeThang(title, table, url)); }
        public static void Excel_ThongKeGiaHan(string title, DataTable table) { SaveAs(title, url => Excel_ThongKeGiaHan(title, table, url)); }
        public static void Excel_XeDaRa(DataSet table, string timestart, string timeend, UserCar nv) { SaveAs("THỐNG KÊ XE ĐÃ RA", url => Excel_XeDaRa(table, timestart, timeend, url)); }
        public static void Excel_XeChuaRa(DataSet table, string timestart, string timeend) { SaveAs("THỐNG KÊ XE CHƯA RA", url => Excel_XeChuaRa(table, timestart, timeend, url)); }
        public static void Excel_XeMatThe(DataSet table, string timestart, string timeend, UserCar nv) { SaveAs("THỐNG KÊ XE MẤT THẺ", url => Excel_XeMatThe(table, timestart, timeend, url)); }
        /// <summary>
        /// Excel_XeVaoRa hands off to the writer named Excel_XeRaVao.
        /// </summary>
        public static void Excel_XeVaoRa(DataSet table, string timestart, string timeend, UserCar nv) { SaveAs("THỐNG KÊ XE RA VÀO", url => Excel_XeRaVao(table, timestart, timeend, url)); }

        // Reports with no writer of their own: titles on top, then each table with its column names
        public static void Excel_DSXeDieuChinhGia(DataTable table) { Report(new[] { table }, "DANH SÁCH XE ĐIỀU CHỈNH GIÁ"); }
        public static void Excel_ThongKeKhoaThe(string title, DataTable table) { Report(new[] { table }, title); }
        public static void Excel_ThongTinTheXe(DataTable tongThe, DataTable dsThe) { Report(new[] { tongThe, dsThe }, "THÔNG TIN THẺ XE"); }
        public static void Excel_ThongTinXeTon(DataSet table) { Report(table.Tables, "THÔNG TIN XE TỒN"); }
        public static void Excel_ThongKeNhatkyHT(string title, string title2, string title3, DataTable table) { Report(new[] { table }, title, title2, title3); }
        public static void Excel_ThongKeNhatky(string title, string title2, string title3, DataTable table) { Report(new[] { table }, title, title2, title3); }
        public static void Excel_XeQuaDem(DataSet table, string timestart, string timeend) { Report(table.Tables, "THỐNG KÊ XE QUA ĐÊM", "TỪ " + timestart + " ĐẾN " + timeend); }
        public static void Excel_XeSoDen(DataSet table, string timestart, string timeend, UserCar nv) { Report(table.Tables, "THỐNG KÊ XE BIỂN SỐ ĐEN", "TỪ " + timestart + " ĐẾN " + timeend); }
        public static void Excel_ThongKeCTVR(string title, string title2, string title3, DataSet table) { Report(table.Tables, title, title2, title3); }
        public static void Excel_ThongKeCTVT(string title, string title2, string title3, DataSet table) { Report(table.Tables, title, title2, title3); }
        public static void Excel_ThongKeGIAOCA(string title, string title2, string title3, DataSet table) { Report(table.Tables, title, title2, title3); }
        public static void Excel_ThongTinDangNhap(DataTable table) { Report(new[] { table }, "THÔNG TIN ĐĂNG NHẬP"); }
        // No title row: the column names stay on row 1, where ReadExcel looks for them on import
        public static void ExportDSThe(DataTable table) { SaveAs("DANH SÁCH THẺ", url => Excel_Table(new[] { table }, new string[0], url)); }

        /// <summary>
        /// titles[0] names the file, so every caller here passes at least one title; all titles,
        /// the first included, are also written as heading rows.
        /// </summary>
        private static void Report(IEnumerable tables, params string[] titles) { SaveAs(titles[0], url => Excel_Table(tables, titles, url)); }

        /// <summary>
        /// Asks where to save and writes there; nothing is written on cancel. Whichever thread
        /// calls, the dialog opens on the UI thread of the open form last shown (the back office),
        /// owned by it so it stays in front; with no form open it gets an STA thread of its own.
        /// </summary>
        private static void SaveAs(string fileName, Action<string> write)
        {
            string url = null;
            // The last visible open form becomes the owner; Invoke from any thread runs the dialog
            // on that form's thread and blocks until it closes, so url is set before it is read
            // below.
            Form owner = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            Action show = () =>
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // Splitting on invalid file-name characters and joining the pieces drops them,
                // e.g. "A/B: C" becomes "AB C.xlsx".
                saveFileDialog.FileName = string.Concat(fileName.Split(Path.GetInvalidFileNameChars())) + ".xlsx";
                saveFileDialog.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog(owner) == DialogResult.OK)
                    url = saveFileDialog.FileName;
            };
            if (owner != null)
                owner.Invoke(show);
            else
            {
                // A SaveFileDialog needs a single-threaded apartment; Join waits for the dialog so
                // url is ready when checked.
                Thread thread = new Thread(() => show());
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
            }
            if (url != null)
                write(url);
        }

        /// <summary>
        /// Writes one sheet: each non-empty title on its own merged row, then for each table a row
        /// of column names and its rows (numbers as numbers, dates as dd/MM/yyyy HH:mm), with a
        /// blank row between blocks.
        /// </summary>
        private static void Excel_Table(IEnumerable tables, string[] titles, string url)
        {
            try
            {
                // The using block disposes the package at its end, which completes the file on
                // disk.
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();
                    WorkbookStylesPart stylePart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    stylePart.Stylesheet = GenerateStyleSheetExcel();
                    stylePart.Stylesheet.Save();
                    // worksheetName is a shared static field, set here on each call.
                    worksheetName = "Sheet1";
                    WorksheetPart dataPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet entry links the workbook to dataPart through its relationship id.
                    document.WorkbookPart.Workbook.AppendChild(new Sheets()).Append(new Sheet() { Id = document.WorkbookPart.GetIdOfPart(dataPart), SheetId = 1, Name = worksheetName });
                    List<string> cellMerge = new List<string>();

                    // colCount starts at 4 so a title merge spans at least four columns; a wider
                    // table widens it, e.g. a 6-column table gives the merge A1:F1.
                    int colCount = 4;
                    foreach (DataTable dt in tables)
                        colCount = Math.Max(colCount, dt.Columns.Count);

                    // OpenXmlWriter streams elements straight into dataPart, so they must be
                    // written in schema order: Columns, then SheetData, then MergeCells.
                    OpenXmlWriter writer = OpenXmlWriter.Create(dataPart, Encoding.UTF8);
                    writer.WriteStartElement(new Worksheet());
                    writer.WriteStartElement(new Columns());
                    writer.WriteStartElement(new Column(), SetColumnWidth(1, colCount, 15));
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement(new SheetData());

                    uint rowIndex = 0;
                    // rowIndex counts from 1; the first title written takes style 6 and each later
                    // one style 1, whichever element of titles it came from.
                    foreach (string title in titles.Where(t => !string.IsNullOrEmpty(t)))
                    {
                        rowIndex++;
                        writer.WriteStartElement(new Row { RowIndex = rowIndex });
                        AppendTextCells("A" + rowIndex, title, rowIndex == 1 ? 6u : 1u, ref writer);
                        cellMerge.Add("A" + rowIndex + ":" + GetExcelColumnName(colCount - 1) + rowIndex);
                        writer.WriteEndElement();
                    }

                    foreach (DataTable dt in tables)
                    {
                        // The header follows with no gap when nothing was written yet, else after
                        // one blank row; e.g. two titles fill rows 1-2, the first table's header
                        // lands on row 4, its three rows on 5-7, and the next header on 9.
                        rowIndex += rowIndex == 0 ? 1u : 2u;
                        writer.WriteStartElement(new Row { RowIndex = rowIndex });
                        for (int i = 0; i < dt.Columns.Count; i++)
                            AppendTextCells(GetExcelColumnName(i) + rowIndex, dt.Columns[i].ColumnName, 2, ref writer);
                        writer.WriteEndElement();

                        // Rows come from the view so its sort and filter apply; the copy has the
                        // same columns, so index i still matches dt.Columns.
                        foreach (DataRow dr in dt.DefaultView.ToTable().Rows)
                        {
                            rowIndex++;
                            writer.WriteStartElement(new Row { RowIndex = rowIndex });
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                // SByte through Decimal are the integer and floating types,
                                // written as numbers with invariant formatting so 1234.5 keeps its
                                // dot on any locale; Boolean, strings, dates and DBNull fall to
                                // the text branch, where DBNull gives empty text.
                                TypeCode code = Convert.GetTypeCode(dr[i]);
                                if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                                    AppendNumericCell(GetExcelColumnName(i) + rowIndex, Convert.ToString(dr[i], CultureInfo.InvariantCulture), ref writer);
                                else
                                    AppendTextCells(GetExcelColumnName(i) + rowIndex, code == TypeCode.DateTime ? ((DateTime)dr[i]).ToString("dd/MM/yyyy HH:mm") : RemoveTroublesomeCharacters(dr[i].ToString()), 3, ref writer);
                            }
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();

                    // No MergeCells element is written when no title was.
                    if (cellMerge.Count > 0)
                    {
                        writer.WriteStartElement(new MergeCells());
                        foreach (string merge in cellMerge)
                            writer.WriteElement(new MergeCell() { Reference = merge });
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.Close();
                    document.WorkbookPart.Workbook.Save();
                }
                // Success and failure only go to Trace; the caller gets no exception and no
                // message.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
            }
        }

        // Drops the characters XML 1.0 cannot hold (card ids read from the reader may carry them)
        private static string RemoveTroublesomeCharacters(string inString)
        {
            return new string(inString.Where(XmlConvert.IsXmlChar).ToArray());
        }

        /// <summary>
        /// The value of the cell in column index (1 = A) of a row, "" when the row stores no cell
        /// there. Shared strings are looked up; inline strings are read from the cell.
        /// </summary>
        private static string GetCellValue(WorkbookPart workbookPart, List<Cell> cells, int index)
        {
            // TrimEnd strips the row digits from the reference, e.g. "C12" becomes "C", which is
            // compared with GetExcelColumnName(2) when index is 3.
            Cell cell = cells.FirstOrDefault(c => c.CellReference.Value.TrimEnd("0123456789".ToCharArray()) == GetExcelColumnName(index - 1));
            if (cell == null)
                return "";
            if (cell.CellValue == null)
                return cell.InnerText;
            // A shared-string cell stores a position in the shared string table, e.g. "5" reads
            // the sixth entry.
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
                return workbookPart.SharedStringTablePart.SharedStringTable.ElementAt(int.Parse(cell.CellValue.Text)).InnerText;
            // Anything else, such as a number, comes back as its stored text, unformatted.
            return cell.CellValue.Text;
        }
    }
}

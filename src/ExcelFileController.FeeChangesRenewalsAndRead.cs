/*
 * Builds two report workbooks with the Open XML SDK and reads a worksheet back into a DataTable.
 * Each writer does the same steps: it creates a package at the given path and attaches the
 * stylesheet from GenerateStyleSheetExcel. It then registers one sheet named Sheet1 and streams
 * that sheet with an OpenXmlWriter in the order the worksheet schema requires: column widths,
 * sheet data, then merge ranges. In both reports a title is merged over rows 1 and 2, headers sit
 * on row 3 and records start at row 4. Both writers overwrite the shared static worksheetName, and
 * both report their outcome only through Trace, never to the caller. ReadExcel takes the first row
 * as column names and returns null on any failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    public partial class ExcelController
    {
		/// <param name="table">Bảng chứa dữ liệu cần xuất excel</param>
		/// <param name="url">Đường dẫn file</param>
		public static void Excel_XeUpdate(DataSet table, string timestart, string timeend, string url)
        {          
            // Writes the first table of the DataSet as a fee-change report: a title merged over
            // A1:J2, ten headers on row 3 and one row per record from row 4. The records are read
            // from columns ROW, id, digit, costbefore, cost, note, timestart, timeend, dateupdate
            // and account. Nothing is returned; success and each failure are only logged with
            // Trace.
            try
            {
                // Disposing the document at the end of this block writes the package to url, so
                // the success trace below follows only once the file is closed.
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {

                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
                    document.WorkbookPart.Workbook.Append(new OpenXmlElement[]
                    {
                        new DocumentFormat.OpenXml.Spreadsheet.BookViews(new OpenXmlElement[]
                        {
                            new DocumentFormat.OpenXml.Spreadsheet.WorkbookView()
                        })
                    });
                    // The styles part is added under the fixed relationship id rIdStyles, and each
                    // call builds its own stylesheet through GenerateStyleSheetExcel.
                    WorkbookStylesPart workbookStylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>("rIdStyles");
                    // This first worksheet part gets an empty Worksheet but no Sheet entry, so it
                    // is not one of the workbook's listed sheets; all report content goes to
                    // worksheetPart2.
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = (worksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet());
                    Stylesheet stylesheet = GenerateStyleSheetExcel();
                    workbookStylesPart.Stylesheet = stylesheet;
                    workbookStylesPart.Stylesheet.Save();
                    // num supplies SheetId 1 for the single registered sheet.
                    uint num = 1U;
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // worksheetName is a static member of the class, so this assignment changes
                    // the value seen by any other code in ExcelController that reads it.
                    worksheetName = "Sheet1";
                    WorksheetPart worksheetPart2 = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet points by relationship id at worksheetPart2, the part the writer
                    // streams into below.
                    Sheet sheet = new Sheet
                    {
                        Id = document.WorkbookPart.GetIdOfPart(worksheetPart2),
                        SheetId = num,
                        Name = worksheetName
                    };
                    sheets.Append(new OpenXmlElement[]
                    {
                        sheet
                    });
                    // list collects merge ranges while rows are written; they can only be emitted
                    // after SheetData closes, because mergeCells follows sheetData in the
                    // worksheet schema.
                    List<string> list = new List<string>();
                    // Failures while streaming are logged and swallowed here, so the method still
                    // goes on to the save step and to the success trace.
                    try
                    {
                        // The writer streams XML straight into the part instead of building an
                        // element tree, so elements must be opened and closed in exact schema
                        // order: Worksheet, Columns, SheetData, MergeCells.
                        OpenXmlWriter openXmlWriter = OpenXmlWriter.Create(worksheetPart2, Encoding.UTF8);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Worksheet());
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Columns());
                        // Each Column element takes its attributes from SetColumnWidth; a range
                        // such as 5 to 7 shares one entry and one width.
                        List<OpenXmlAttribute> attributes = SetColumnWidth(1, 1, 5.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(2, 2, 16.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(3, 3, 14.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(4, 4, 14.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(5, 7, 12.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(8, 10, 15.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(11, 11, 18.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(12, 12, 15.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        attributes = SetColumnWidth(13, 13, 18.0);
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                        openXmlWriter.WriteEndElement();
                        // Closes Columns; every Column must be inside it before SheetData opens.
                        openXmlWriter.WriteEndElement();
                        openXmlWriter.WriteStartElement(new SheetData());
                        // The name table has one entry per source column, while the cell loop
                        // reads positions 0 to 10. With fewer than 11 source columns, the
                        // positions past its end throw inside the per-cell try, and those cells
                        // are left out.
                        int count = table.Tables[0].Columns.Count;
                        bool[] array = new bool[count];
                        bool[] array2 = new bool[count];
                        string[] array3 = new string[count];
                        for (int i = 0; i < count; i++)
                        {
                            // array3[i] holds the column name for index i; the cell switch matches
                            // these names against the letters A to J, so where each value lands
                            // depends on this mapping.
                            array3[i] = GetExcelColumnName(i);
                        }
                        // num2 is the 1-based sheet row index, used both for RowIndex and for
                        // building cell references such as B4.
                        uint num2 = 1U;
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row
                        {
                            RowIndex = num2
                        });
                        // The title goes in A1. The range string built next evaluates to A1:J2,
                        // which merges the title across ten columns and two rows.
                        AppendTextCells("A1", "THÔNG KÊ XE CẬP NHẬT TIỀN XE", 6, ref openXmlWriter);
                        string value = "A" + num2.ToString() + ":J2";
                        list.Add(value);
                        openXmlWriter.WriteEndElement();
                        // Row 2 lies inside the title merge, so the index jumps from 1 to 3 for
                        // the header row.
                        num2 += 2U;
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row
                        {
                            RowIndex = num2
                        });
                        AppendTextCells("A" + num2.ToString(), "STT", 2, ref openXmlWriter);
                        AppendTextCells("B" + num2.ToString(), "MÃ THẺ", 2, ref openXmlWriter);
                        AppendTextCells("C" + num2.ToString(), "BIỂN SỐ", 2, ref openXmlWriter);
                        AppendTextCells("D" + num2.ToString(), "TIỀN TRƯỚC", 2, ref openXmlWriter);
                        AppendTextCells("E" + num2.ToString(), "TIỀN SAU", 2, ref openXmlWriter);
                        AppendTextCells("F" + num2.ToString(), "GHI CHÚ", 2, ref openXmlWriter);
                        AppendTextCells("G" + num2.ToString(), "NGÀY VÀO", 2, ref openXmlWriter);
                        AppendTextCells("H" + num2.ToString(), "NGÀY RA", 2, ref openXmlWriter);
                        AppendTextCells("I" + num2.ToString(), "NGÀY XỬ LÍ", 2, ref openXmlWriter);
                        AppendTextCells("J" + num2.ToString(), "NGƯỜI XỬ LÍ", 2, ref openXmlWriter);
                        openXmlWriter.WriteEndElement();
                        int num3 = 0;
                        // Rows come from DefaultView.ToTable(), so any sort or row filter set on
                        // the table's default view decides which records appear and in what order;
                        // the first record lands on row 4.
                        foreach (DataRow dr in table.Tables[0].DefaultView.ToTable().Rows)
                        {
                            num3++;
                            num2 += 1U;
                            openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row
                            {
                                RowIndex = num2
                            });
                            // Positions run from 0 to 10; a position whose name matches no case
                            // adds no cell to the row.
                            for (int j = 0; j <= 10; j++)
                            {
                                // The empty catch keeps cells independent. A missing column name,
                                // a DBNull date that fails the DateTime cast, or a cost that
                                // int.Parse rejects leaves just that cell out, and the rest of the
                                // row is still written.
                                try
                                {
                                    switch (array3[j].ToString())
                                    {
                                        case "A":
                                            AppendTextCells(array3[j] + num2.ToString(), dr["ROW"].ToString(), 3, ref openXmlWriter);
                                            break;
                                        case "B":
                                            AppendTextCells(array3[j] + num2.ToString(), dr["id"].ToString(), 3, ref openXmlWriter);
                                            break;
                                        case "C":
                                            AppendTextCells(array3[j] + num2.ToString(), dr["digit"].ToString(), 3, ref openXmlWriter);
                                            break;
                                        case "D":
                                            // Costs are parsed as int and re-formatted with the
                                            // current culture's group separator; for example
                                            // 1500000 becomes 1,500,000 where that separator is a
                                            // comma. A text form such as 1500.50 fails int.Parse,
                                            // and the cell is skipped.
                                            AppendTextCells(array3[j] + num2.ToString(), int.Parse(dr["costbefore"].ToString()).ToString("#,##0"), 3, ref openXmlWriter);
                                            break;
                                        case "E":
                                            AppendTextCells(array3[j] + num2.ToString(), int.Parse(dr["cost"].ToString()).ToString("#,##0"), 3, ref openXmlWriter);
                                            break;
                                        case "F":
                                            AppendTextCells(array3[j] + num2.ToString(), dr["note"].ToString(), 3, ref openXmlWriter);
                                            break;
                                        case "G":
                                            // Dates are written as text cells in day/month/year
                                            // 24-hour form, so they stay strings in the sheet
                                            // rather than date values.
                                            AppendTextCells(array3[j] + num2.ToString(), ((DateTime)dr["timestart"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);
                                            break;
                                        case "H":
                                            AppendTextCells(array3[j] + num2.ToString(), ((DateTime)dr["timeend"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);
                                            break;
                                        case "I":
                                            AppendTextCells(array3[j] + num2.ToString(), ((DateTime)dr["dateupdate"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);
                                            break;
                                        case "J":
                                            AppendTextCells(array3[j] + num2.ToString(), (dr["account"]).ToString(), 3, ref openXmlWriter);
                                            break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // Closes the record's Row; all of its cells must be written between
                            // its start and this end.
                            openXmlWriter.WriteEndElement();
                        }
                        num2 += 1U;
                        // Ends SheetData; the merge list may only follow it.
                        openXmlWriter.WriteEndElement();
                        // Writes one mergeCell per collected range; in this method the list holds
                        // only the title range A1:J2.
                        openXmlWriter.WriteStartElement(new MergeCells());
                        for (int k = 0; k < list.Count; k++)
                        {
                            openXmlWriter.WriteElement(new MergeCell
                            {
                                Reference = new DocumentFormat.OpenXml.StringValue(list[k])
                            });
                        }
                        openXmlWriter.WriteEndElement();
                        // Ends Worksheet; Close then flushes the streamed XML into worksheetPart2
                        // before the package is saved.
                        openXmlWriter.WriteEndElement();
                        openXmlWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                    }
                    try
                    {
                        num += 1U;
                        // This step works on the first, unlisted worksheetPart rather than the
                        // streamed one, through a SetColumnWidth overload that takes a Worksheet;
                        // the workbook XML, including the Sheets list, is saved afterwards.
                        if (worksheetPart != null)
                        {
                            SetColumnWidth(worksheetPart.Worksheet, 4, 30);
                            worksheetPart.Worksheet.Save();
                        }
                        document.WorkbookPart.Workbook.Save();
                    }
                    catch (Exception ex2)
                    {
                        Trace.WriteLine("Failed, exception thrown: " + ex2.Message);
                    }
                }
                // Reached whenever the using block completes, including after the inner catches
                // have logged a failure.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex3)
            {
                // Failures in creating or disposing the package, such as a path that cannot be
                // written, end here; callers learn of them only through Trace.
                Trace.WriteLine("Failed, exception thrown: " + ex3.Message);
            }
        }

        /// <summary>
        /// Writes a registration report from a DataTable, with the caller's title merged over
        /// A1:L2, twelve headers on row 3 and one row per record from row 4. The records are read
        /// from columns status, songay, stt, id, digit, tenkh, company, address, amount, datestart
        /// and dateend. Streaming has no inner try, unlike Excel_XeUpdate. Any failure after the
        /// package opens therefore skips the remaining writes and saves and goes straight to the
        /// outer catch, which only traces it.
        /// </summary>
        public static void Excel_ThongKeGiaHan(string title, DataTable table, string url)
        {
            try
            {
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
                    document.WorkbookPart.Workbook.Append(new OpenXmlElement[]
                    {
                        new DocumentFormat.OpenXml.Spreadsheet.BookViews(new OpenXmlElement[]
                        {
                            new DocumentFormat.OpenXml.Spreadsheet.WorkbookView()
                        })
                    });
                    WorkbookStylesPart workbookStylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>("rIdStyles");
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = (worksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet());
                    Stylesheet stylesheet = GenerateStyleSheetExcel();
                    workbookStylesPart.Stylesheet = stylesheet;
                    workbookStylesPart.Stylesheet.Save();
                    uint num = 1U;
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    worksheetName = "Sheet1";
                    WorksheetPart worksheetPart2 = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    Sheet sheet = new Sheet
                    {
                        Id = document.WorkbookPart.GetIdOfPart(worksheetPart2),
                        SheetId = num,
                        Name = worksheetName
                    };
                    sheets.Append(new OpenXmlElement[]
                    {
                        sheet
                    });
                    List<string> list = new List<string>();
                    OpenXmlWriter openXmlWriter = OpenXmlWriter.Create(worksheetPart2, Encoding.UTF8);
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Worksheet());
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Columns());
                    // Widths are A to B 5, C to E 12, F 20, G to I 12, J 5 and K 15; column L gets
                    // no entry in this list.
                    List<OpenXmlAttribute> attributes = SetColumnWidth(1, 2, 5.0);
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    openXmlWriter.WriteEndElement();
                    attributes = SetColumnWidth(3, 5, 12.0);
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    openXmlWriter.WriteEndElement();
                    attributes = SetColumnWidth(6, 6, 20.0);
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    openXmlWriter.WriteEndElement();
                    attributes = SetColumnWidth(7, 9, 12.0);
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    openXmlWriter.WriteEndElement();
                    attributes = SetColumnWidth(10, 10, 5.0);
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    openXmlWriter.WriteEndElement();
                    attributes = SetColumnWidth(11, 11, 15.0);
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    openXmlWriter.WriteEndElement();
                    openXmlWriter.WriteEndElement();
                    openXmlWriter.WriteStartElement(new SheetData());
                    // The name table is sized by the DataTable's column count, while the cell loop
                    // reads positions 0 to 11. With fewer than 12 source columns, the positions
                    // past its end throw inside the per-cell try, and those cells are left out.
                    int count = table.Columns.Count;
                    bool[] array = new bool[count];
                    bool[] array2 = new bool[count];
                    string[] array3 = new string[count];
                    for (int i = 0; i < count; i++)
                    {
                        array3[i] = GetExcelColumnName(i);
                    }
                    uint num2 = 1U;
                    int num3 = 0;
                    int num4 = 0;
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row
                    {
                        RowIndex = num2
                    });
                    AppendTextCells("A1", title, 6, ref openXmlWriter);
                    // The merge range is fixed at A1:L2, covering all twelve report columns across
                    // both title rows.
                    string value = "A1:L2";
                    list.Add(value);
                    openXmlWriter.WriteEndElement();
                    num2 += 2U;
                    openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row
                    {
                        RowIndex = num2
                    });
                    AppendTextCells("A" + num2.ToString(), "STT", 2, ref openXmlWriter);
                    AppendTextCells("B" + num2.ToString(), "Loại", 2, ref openXmlWriter);
                    AppendTextCells("C" + num2.ToString(), "Số Ngày", 2, ref openXmlWriter);
                    AppendTextCells("D" + num2.ToString(), "STT Thẻ", 2, ref openXmlWriter);
                    AppendTextCells("E" + num2.ToString(), "Mã Thẻ", 2, ref openXmlWriter);
                    AppendTextCells("F" + num2.ToString(), "Biển Số", 2, ref openXmlWriter);
                    AppendTextCells("G" + num2.ToString(), "Tên KH", 2, ref openXmlWriter);
                    AppendTextCells("H" + num2.ToString(), "Công Ty", 2, ref openXmlWriter);
                    AppendTextCells("I" + num2.ToString(), "Địa Chỉ", 2, ref openXmlWriter);
                    AppendTextCells("J" + num2.ToString(), "Tiền Thu", 2, ref openXmlWriter);
                    AppendTextCells("K" + num2.ToString(), "Ngày Đăng Ký", 2, ref openXmlWriter);
                    AppendTextCells("L" + num2.ToString(), "Ngày Hết Hạn", 2, ref openXmlWriter);
                    openXmlWriter.WriteEndElement();
                    // Records are written in the table's stored row order; no DefaultView sort or
                    // filter is applied here.
                    foreach (DataRow dr in table.Rows)
                    {
                        num2 += 1U;
                        openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row
                        {
                            RowIndex = num2
                        });
                        for (int j = 0; j <= 11; j++)
                        {
                            try
                            {
                                switch (array3[j].ToString())
                                {
                                    case "A":
                                        // The sequence number is derived from the row index: data
                                        // starts at row 4, so row 4 gives 1 and row 5 gives 2.
                                        // This uses AppendNumericCell, a different helper from the
                                        // AppendNumericCells call used for the amount.
                                        AppendNumericCell(array3[j] + num2.ToString(), (num2 - 3U).ToString(), ref openXmlWriter);
                                        break;
                                    case "B":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["status"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "C":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["songay"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "D":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["stt"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "E":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["id"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "F":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["digit"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "G":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["tenkh"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "H":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["company"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "I":
                                        AppendTextCells(array3[j] + num2.ToString(), dr["address"].ToString(), 3, ref openXmlWriter);
                                        break;
                                    case "J":
                                        // The amount goes to AppendNumericCells as its raw
                                        // ToString text with argument 8, with no int parsing or
                                        // thousands formatting as in the cost columns of
                                        // Excel_XeUpdate.
                                        AppendNumericCells(array3[j] + num2.ToString(), dr["amount"].ToString(), 8, ref openXmlWriter);
                                        break;
                                    case "K":
                                        // Registration and expiry dates are written as text in
                                        // day/month/year 24-hour form; a DBNull value fails the
                                        // cast and leaves the cell empty.
                                        AppendTextCells(array3[j] + num2.ToString(), ((DateTime)dr["datestart"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);
                                        break;
                                    case "L":
                                        AppendTextCells(array3[j] + num2.ToString(), ((DateTime)dr["dateend"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);
                                        break;
                                }
                            }
                            catch
                            {
                            }
                        }
                        openXmlWriter.WriteEndElement();
                    }
                    // Ends SheetData before MergeCells, which here holds only the title range.
                    openXmlWriter.WriteEndElement();
                    openXmlWriter.WriteStartElement(new MergeCells());
                    for (int k = 0; k < list.Count; k++)
                    {
                        openXmlWriter.WriteElement(new MergeCell
                        {
                            Reference = new DocumentFormat.OpenXml.StringValue(list[k])
                        });
                    }
                    openXmlWriter.WriteEndElement();
                    openXmlWriter.WriteEndElement();
                    openXmlWriter.Close();
                    num += 1U;
                    if (worksheetPart != null)
                    {
                        // As in Excel_XeUpdate, this adjusts the first worksheet part, which has
                        // no Sheet entry, and then the workbook XML is saved.
                        SetColumnWidth(worksheetPart.Worksheet, 4, 30);
                        worksheetPart.Worksheet.Save();
                    }
                    document.WorkbookPart.Workbook.Save();
                }
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex3)
            {
                // Any failure from package creation through saving ends here and is only traced,
                // so a partial or missing file gives the caller no signal.
                Trace.WriteLine("Failed, exception thrown: " + ex3.Message);
            }
        }

        /// <summary>
        /// Reads one worksheet into a DataTable. The first row supplies the column names and every
        /// later row becomes a data row. Any failure returns null rather than an empty table, so
        /// callers must check for null. Failures include a sheet with no rows, or two header cells
        /// with the same name.
        /// </summary>
        public static DataTable ReadExcel(string filePath, string sheetName = "")	
        {
            // Created outside the try so the same instance can be filled and returned; on failure
            // the catch discards it and returns null instead of a partial table.
            DataTable dataTable = new DataTable();
            try
            {
                // Opened read-only, so the file is not modified; disposing closes it when the
                // method returns.
                using (SpreadsheetDocument spreadSheetDocument = SpreadsheetDocument.Open(filePath, false))
                {
                    WorkbookPart workbookPart = spreadSheetDocument.WorkbookPart;
                    // GetFirstChild gives null for a workbook with no Sheets element, and First
                    // throws when Sheets is empty; either case ends in the null return.
                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Sheet> sheets = spreadSheetDocument.WorkbookPart.Workbook.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Sheets>().Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>();
                    // A sheetName that matches no sheet (MainForm1 passes the file name) picks the
                    // first sheet in workbook order.
                    string relationshipId = (sheets.FirstOrDefault(q => q.Name == sheetName) ?? sheets.First()).Id.Value;
                    // The chosen sheet's relationship id resolves to its WorksheetPart.
                    WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(relationshipId);
                    // FirstOrDefault gives null when the worksheet has no SheetData; the next line
                    // then fails into the catch.
                    SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().FirstOrDefault();
                    // The column count is that of the widest row, so a title row above the
                    // column headers does not cut the table short.
                    int num = sheetData.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Max(r => r.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Count());
                    // Header names come from the first Row element in document order, read at
                    // 1-based positions 1 to num. If the widest row has 5 cells and the header row
                    // has 3, five columns are still added, and the names for positions 4 and 5
                    // depend on what GetCellValue returns there.
                    int i = 1;
		            while (i <= num)
		            {
			            dataTable.Columns.Add(GetCellValue(workbookPart, sheetData.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().ElementAt(0).Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToList<DocumentFormat.OpenXml.Spreadsheet.Cell>(), i));
				        i++;
		            }
                    using (IEnumerator<DocumentFormat.OpenXml.Spreadsheet.Row> enumerator = sheetData.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().GetEnumerator())
                    {
			            while (enumerator.MoveNext())
			            {
				            DocumentFormat.OpenXml.Spreadsheet.Row current = enumerator.Current;
				            // Data rows are picked by RowIndex rather than by position, so only
				            // the row numbered 1 is skipped. When the first stored row has a
				            // larger index, it supplies the headers and is also read as a data
				            // row.
				            if (current.RowIndex > 1U)
				            {
					            DataRow dataRow = dataTable.NewRow();
					            int j = 1;
					            // Every data row fills all num columns, and each value comes from
					            // GetCellValue at the same 1-based position used for the headers;
					            // the row's cell list is rebuilt for every position.
					            while (j <= num)
					            {
						            // Position j maps to zero-based column j - 1, so position 1
						            // fills column 0.
						            dataRow[j - 1] = GetCellValue(workbookPart, current.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToList<DocumentFormat.OpenXml.Spreadsheet.Cell>(), j);
						            j++;
					            }
					            dataTable.Rows.Add(dataRow);
				            }
			            }
                    }
                    // Returning inside the using still disposes the document before the table
                    // reaches the caller.
                    return dataTable;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

/*
 * Builds two Excel workbooks with the Open XML SDK and writes each to the path it is given: a
 * lost-card report from a DataSet and a flat card list from a DataTable. Both methods follow the
 * same sequence. They create the package, attach the stylesheet from GenerateStyleSheetExcel and
 * register one sheet whose name comes from the shared worksheetName member. Then one OpenXmlWriter
 * streams Columns, SheetData and MergeCells in that fixed order. Cells are added through
 * AppendTextCells and AppendNumericCell by letter-plus-row reference, while merge ranges are
 * collected in a list and written only after SheetData closes. The report method logs and swallows
 * failures; the card-list method logs and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Spreadsheet = DocumentFormat.OpenXml.Spreadsheet;
namespace LorveLio
{
    //ExcelFileController apis
    public partial class ExcelController
    {
        /// <summary>
        /// Writes the lost-card report to url in this order: a title, a time-range line built from
        /// timestart and timeend, a summary block from table.Tables[1], then detail rows from
        /// table.Tables[0] split into two sections by whether IDTICKETMONTH is empty. Any exception
        /// is written to Trace and not rethrown, so the caller cannot tell a failed export from a
        /// successful one.
        /// </summary>
        public static void Excel_XeMatThe(DataSet table, string timestart, string timeend,string url)
        {
            try
            {
                // Move into table conter
                // and you are ready to create your file
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    // Create Excel file
                    document.AddWorkbookPart();
                    // The workbook root must exist before BookViews and the Sheets collection can
                    // be appended to it.
                    document.WorkbookPart.Workbook = new Workbook();
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    // The styles part belongs to the workbook, so the style numbers later passed
                    // to AppendTextCells all refer to the single stylesheet attached here.
                    WorkbookStylesPart wbsp = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();
                    //Create stylesheet
                    //Add styles
                    Spreadsheet.Stylesheet stylesheet = GenerateStyleSheetExcel();
                    wbsp.Stylesheet = stylesheet;
                    // Save writes the stylesheet into its own part now; the workbook root is saved
                    // separately at the very end.
                    wbsp.Stylesheet.Save();

                    // Initial declaration
                    uint sheetId = 1;

                    // Create sheet, sheets and sheetdata and  initial column width
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
                    // worksheetName is a member of ExcelController, not a local. This assignment
                    // changes state shared with other code in the class, and the Sheet below takes
                    // its name from it.
                    worksheetName = "Sheet1";
                    // All rows are streamed into dataPart. The Sheet entry's Id is this part's
                    // relationship id, which links the visible sheet tab to the streamed data.
                    WorksheetPart dataPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    Spreadsheet.Sheet sheet = new Spreadsheet.Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(dataPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };

                    // Append sheet
                    // and innit the list of cell for merge when you need it
                    sheets.Append(sheet);
                    // Merge ranges are only gathered here while rows stream, because the writer
                    // moves forward only and MergeCells must come after SheetData inside the
                    // worksheet.
                    List<string> cellMerge = new List<string>();

                    // Innit worksheet and worksheet writer
                    OpenXmlWriter writer = OpenXmlWriter.Create(dataPart, Encoding.UTF8);
                    // OpenXmlWriter writes the part's XML forward-only, so every element must be
                    // opened and closed in schema order: Worksheet, then Columns, then SheetData,
                    // then MergeCells.
                    writer.WriteStartElement(new Worksheet());
                    // Columns must precede SheetData inside Worksheet, so all width entries are
                    // written before any row.
                    writer.WriteStartElement(new Columns());

                    // Setup column
                    var atr = SetColumnWidth(1, 1, 5);
                    // Each width entry is an empty Column element opened with the attributes
                    // SetColumnWidth returns and closed at once; this one gets the arguments 1, 1,
                    // 5.
                    writer.WriteStartElement(new Column(), atr);
                    writer.WriteEndElement();

                    atr = SetColumnWidth(2, 2, 16);
                    writer.WriteStartElement(new Column(), atr);
                    writer.WriteEndElement();

                    atr = SetColumnWidth(3, 3, 16);
                    writer.WriteStartElement(new Column(), atr);
                    writer.WriteEndElement();

                    atr = SetColumnWidth(4, 7, 12);
                    writer.WriteStartElement(new Column(), atr);
                    writer.WriteEndElement();

                    atr = SetColumnWidth(8, 11, 15);
                    writer.WriteStartElement(new Column(), atr);
                    writer.WriteEndElement();

                    //End setup
                    writer.WriteEndElement();
                    // SheetData opens only after the Columns block is closed, and every Row below
                    // stays inside it until it is closed after the last data row.
                    writer.WriteStartElement(new SheetData());


                    // Innit value before use
                    // Size of excel column
                    int sizecolumn = table.Tables[0].Columns.Count;

                    // Set standard name of excel column
                    string[] columnName = new string[sizecolumn];
                    // Entry n of columnName holds GetExcelColumnName(n) for each column of
                    // Tables[0]. The switches below compare these names with letters, so
                    // Tables[0]'s column count caps which cells any row loop can write, the
                    // Tables[1] summary rows included.
                    for (int stt = 0; stt < sizecolumn; stt++) columnName[stt] = GetExcelColumnName(stt);

                    // rowNumber is the running sheet row. Every block increments it before opening
                    // a row and builds cell references from it, so references and RowIndex stay in
                    // step only while it is the sole counter.
                    uint rowNumber = 1;


                    /***
                     * Innit all value done
                     * 
                     */

                    // Start deep export table
                    // First write start of table



                    // ROW 1
                    // INIT THÔNG KÊ XE MẤT THẺ

                    var row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    // Only A1 is written, but the range recorded below spans A1:L2. Row 2 is never
                    // emitted, and the next block jumps straight to row 3.
                    writer.WriteStartElement(row);
                    AppendTextCells("A1", "THÔNG KÊ XE MẤT THẺ",6, ref writer);
                    // With rowNumber at 1 this yields "A1:L2"; the end row is the literal 2, not
                    // derived from rowNumber.
                    var cellReference = "A" + rowNumber.ToString()+":L" + "2";
                    cellMerge.Add(cellReference);

                    // Closes row 1. Each WriteStartElement(row) needs this matching end before the
                    // next row starts, or the next row would nest inside it.
                    writer.WriteEndElement();

                    // ROW 3
                    // INIT TIME RANGE
                    rowNumber += 2;
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    writer.WriteStartElement(row);
                    // timestart and timeend go into the text unchanged, so the dates appear in
                    // whatever format the caller passed.
                    AppendTextCells("A3", "TỪ "+ timestart +" ĐẾN "+ timeend, 1, ref writer);
                    // At rowNumber 3 this gives "A3:L3", spanning the full width of the walk-in
                    // section.
                    cellReference = "A" + rowNumber.ToString() + ":L" + rowNumber.ToString();
                    cellMerge.Add(cellReference);

                    writer.WriteEndElement();


                    // ROW 4
                    rowNumber += 1;
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    writer.WriteStartElement(row);
                    // The B4:D4 merge is recorded before its cell is written; the order does not
                    // matter because merges are emitted only at the end.
                    cellReference = "B" + rowNumber.ToString() + ":D" + rowNumber.ToString();
                    cellMerge.Add(cellReference);
                    
                    // The reference is the literal "B4", which matches only because rowNumber is 4
                    // at this point.
                    AppendTextCells("B4", "TỔNG QUÁT",6,ref writer);
                    writer.WriteEndElement();

                    // ROW 5
                    // TITLE
                    rowNumber += 1;
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    writer.WriteStartElement(row);
                    // The header row 5 covers B to D, under the merged summary heading above it.
                    AppendTextCells("B" + rowNumber.ToString(), "LOẠI XE", 2, ref writer);
                    AppendTextCells("C" + rowNumber.ToString(), "LƯỢNG XE MẤT THẺ", 2, ref writer);
                    AppendTextCells("D" + rowNumber.ToString(), "TIỀN PHẠT", 2, ref writer);
                    writer.WriteEndElement();
                    #region ROW 5

                    //Export tongquat
                    foreach (DataRow csv in table.Tables[1].Rows)
                    {
                        // Add a new row
                        rowNumber += 1;
                        // Each row of Tables[1] becomes one summary row. With no rows in
                        // Tables[1], the next heading lands on row 6.
                        row = new Row()
                        {
                            RowIndex = rowNumber
                        };
                        writer.WriteStartElement(row);

                        // Each summary row walks i from 0 to 3. Only the names B, C and D have
                        // cases, so column A stays empty.
                        int i = 0;
                        while (true)
                        {
                            try
                            {
                                // If i is past the end of columnName, the indexer throws inside
                                // the try, the empty catch discards it, and the loop still ends
                                // when i passes 3. A missing field such as "xeton" is skipped the
                                // same way, losing one cell but not the row.
                                switch (columnName[i].ToString())
                                {
                                    case "B":
                                        // A name containing "Tổng" gets style 7, and every other
                                        // name gets style 3, so a total line differs from per-type
                                        // lines only by style.
                                        if (csv["name"].ToString().Contains("Tổng"))
                                        {
                                            AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["name"].ToString(), 7, ref writer);
                                            break;
                                        }
                                        else
                                        {
                                            AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["name"].ToString(), 3, ref writer);
                                            break;
                                        }
                                        
                                    case "C":
                                        // The count and the fine go in as numeric cells built from
                                        // the field's string form; a value of 12 is passed as
                                        // "12".
                                        AppendNumericCell(columnName[i] + "" + rowNumber.ToString(), csv["xeton"].ToString(), ref writer);
                                        break;
                                    case "D":
                                        AppendNumericCell(columnName[i] + "" + rowNumber.ToString(), csv["tienphat"].ToString(), ref writer);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch { }
                            i++;

                            // Because i is incremented before this test, the cases run for i = 0,
                            // 1, 2 and 3, and the loop exits when i reaches 4.
                            if (i > 3) break;

                        }
                        //close row
                        //write row
                        writer.WriteEndElement();
                    }



                    #endregion
                    #region ROW 6
                    //row chi tiết
                    rowNumber += 1;
                    // The detail heading follows directly after the last summary row; with three
                    // summary rows it sits on row 9.
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    // init row
                    writer.WriteStartElement(row);
                    cellReference = "A" + rowNumber.ToString() + ":L" + rowNumber.ToString();
                    cellMerge.Add(cellReference);
                    // init cell text
                    AppendTextCells("A" + rowNumber.ToString(), "CHI TIẾT",6, ref writer);
                    //write row
                    writer.WriteEndElement();

                    #endregion
                    #region ROW 6.1
                    //row xe vang lai

                    // ROW 1
                    rowNumber += 1;
                    // init row
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    
                    writer.WriteStartElement(row);
                    // The walk-in heading is merged across A to L, the twelve columns this section
                    // fills.
                    cellReference = "A" + rowNumber.ToString() + ":L" + rowNumber.ToString();
                    cellMerge.Add(cellReference);

                    AppendTextCells("A" + rowNumber.ToString(), "XE VÃNG LAI",4, ref writer);
                    //write row
                    writer.WriteEndElement();

                    // ROW 2 TITLE
                    rowNumber += 1;
                    // Keeps rows of Tables[0] whose IDTICKETMONTH equals the empty string. The
                    // filter stays on the shared DefaultView until the month section replaces it.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                    row = new Row()
                    {
                        RowIndex = rowNumber,
                    };
                    writer.WriteStartElement(row);

                    // Twelve headers, A to L. Their order must match the case letters in the row
                    // loop below, since nothing links them except the letters.
                    AppendTextCells("A" + rowNumber.ToString(), "STT", 2, ref writer);
                    AppendTextCells("B" + rowNumber.ToString(), "STT THẺ", 2, ref writer);
                    AppendTextCells("C" + rowNumber.ToString(), "MÃ THẺ", 2, ref writer);
                    AppendTextCells("D" + rowNumber.ToString(), "TG VÀO", 2, ref writer);
                    AppendTextCells("E" + rowNumber.ToString(), "TG RA", 2, ref writer);
                    AppendTextCells("F" + rowNumber.ToString(), "BIỂN SỐ", 2, ref writer);
                    AppendTextCells("G" + rowNumber.ToString(), "LOẠI XE", 2, ref writer);
                    AppendTextCells("H" + rowNumber.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                    AppendTextCells("I" + rowNumber.ToString(), "NHÂN VIÊN RA", 2, ref writer);
                    AppendTextCells("J" + rowNumber.ToString(), "NGƯỜI XỬ LÝ", 2, ref writer);
                    AppendTextCells("K" + rowNumber.ToString(), "TIỀN PHẠT",2, ref writer);
                    AppendTextCells("L" + rowNumber.ToString(), "MÁY", 2, ref writer);


                    writer.WriteEndElement();


                    // GET VALUE
                    int valo = 0;
                    // ToTable copies the rows that pass the current filter into a new table, so
                    // the loop reads a snapshot. Changing RowFilter later does not affect rows
                    // already written.
                    foreach (DataRow csv in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        // valo is the running number shown in column A. It is 1 for the first
                        // walk-in row and counts only rows of this section.
                        valo++;
                        // Add a new row
                        rowNumber += 1;
                        row = new Row()
                        {
                            RowIndex = rowNumber,
                        };
                        writer.WriteStartElement(row);

                        // i runs from 0 to 12 for each detail row. Each index is written only if
                        // its name matches one of the twelve cases A to L.
                        int i = 0;
                        while (true)
                        {
                            try
                            {
                                switch (columnName[i].ToString())
                                {
                                    case "A":
                                        // Column A holds the running counter, not a value taken
                                        // from the row.
                                        AppendNumericCell(columnName[i] + "" + rowNumber.ToString(), valo.ToString(), ref writer);
                                        break;
                                    case "B":
                                        AppendNumericCell(columnName[i] + "" + rowNumber.ToString(), csv["sttthe"].ToString(), ref writer);
                                        break;
                                    case "C":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["id"].ToString(), 3, ref writer);
                                        break;
                                    case "D":
                                        // The cast requires TIMESTART to hold a DateTime. A DBNull
                                        // or any other type throws, the catch drops only this
                                        // cell, and the row continues. The format prints
                                        // day/month/year with 24-hour time, such as 14:05.
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), ((DateTime)csv["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;

                                    case "E":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), ((DateTime)csv["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "F":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["digit"].ToString(), 3, ref writer);
                                        break;
                                    case "G":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["loaixe"].ToString(), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["idin"].ToString(), 3, ref writer);
                                        break;

                                    case "I":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["idout"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["account"].ToString(), 3, ref writer);
                                        break;
                                    case "K":
                                        // Column K, headed as the fine, is filled from the
                                        // "matthe" field as a text cell, unlike the numeric fine
                                        // cells in the summary.
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["matthe"].ToString(), 3, ref writer);
                                        break;
                                    case "L":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["computer"].ToString(), 3, ref writer);
                                        break;

                                    default:
                                        break;
                                }
                            }
                            catch { }
                            i++;

                            // Exits after i = 12, so thirteen indexes are tried. Index 12 matches
                            // no case and falls to default, or throws and is caught if columnName
                            // is shorter.
                            if (i > 12) break;

                        }
                        //close row
                        //write row
                        writer.WriteEndElement();
                    }
                    #endregion
                    #region ROW 6.2
                    #region ROW xe thang
                    //row xe thang

                    // ROW 1
                    rowNumber += 1;
                    // init row
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    writer.WriteStartElement(row);
                    // The month heading spans A to N, two columns wider than the walk-in section,
                    // because this layout adds customer name and company.
                    cellReference = "A" + rowNumber.ToString() + ":N" + rowNumber.ToString();
                    cellMerge.Add(cellReference);

                    AppendTextCells("A" + rowNumber.ToString(), "XE THÁNG",4, ref writer);
                    //write row
                    writer.WriteEndElement();

                    // ROW 2 TITLE
                    rowNumber += 1;
                    // Same view, opposite test: rows whose IDTICKETMONTH is not the empty string.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    writer.WriteStartElement(row);

                    AppendTextCells("A" + rowNumber.ToString(), "STT", 2, ref writer);
                    AppendTextCells("B" + rowNumber.ToString(), "STT THẺ", 2, ref writer);
                    AppendTextCells("C" + rowNumber.ToString(), "TÊN KH", 2, ref writer);
                    AppendTextCells("D" + rowNumber.ToString(), "CÔNG TY", 2, ref writer);
                    AppendTextCells("E" + rowNumber.ToString(), "MÃ THẺ", 2, ref writer);
                    AppendTextCells("F" + rowNumber.ToString(), "TG VÀO", 2, ref writer);
                    AppendTextCells("G" + rowNumber.ToString(), "TG RA", 2, ref writer);
                    AppendTextCells("H" + rowNumber.ToString(), "BIỂN SỐ", 2, ref writer);
                    AppendTextCells("I" + rowNumber.ToString(), "LOẠI XE", 2, ref writer);
                    AppendTextCells("J" + rowNumber.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                    AppendTextCells("K" + rowNumber.ToString(), "NHÂN VIÊN RA",2, ref writer);
                    AppendTextCells("L" + rowNumber.ToString(), "NGƯỜI XỬ LÝ", 2, ref writer);
                    AppendTextCells("M" + rowNumber.ToString(), "TIỀN PHẠT", 2, ref writer);
                    AppendTextCells("N" + rowNumber.ToString(), "MÁY", 2, ref writer);


                    writer.WriteEndElement();


                    // ROW 3
                    // GET VALUE
                    valo = 0;
                    // A fresh ToTable snapshot is taken under the new filter, so this loop sees
                    // only month-ticket rows.
                    foreach (DataRow csv in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        // valo was reset to 0 above, so numbering restarts at 1 for the first
                        // month row.
                        valo++;
                        // Add a new row
                        rowNumber += 1;
                        row = new Row()
                        {
                            RowIndex = rowNumber,
                        };
                        writer.WriteStartElement(row);

                        int i = 0;
                        while (true)
                        {
                            try
                            {
                                switch (columnName[i].ToString())
                                {
                                    case "A":
                                        AppendNumericCell(columnName[i] + "" + rowNumber.ToString(), valo.ToString(), ref writer);
                                        break;
                                    case "B":
                                        AppendNumericCell(columnName[i] + "" + rowNumber.ToString(), csv["sttthe"].ToString(), ref writer);
                                        break;
                                    case "C":
                                        // Here "name" and "company" fill C and D. This shifts the
                                        // card id, times, plate and the remaining fields two
                                        // columns right of their walk-in positions.
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["name"].ToString(), 3, ref writer);
                                        break;
                                    case "D":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["company"].ToString(), 3, ref writer);
                                        break;
                                    case "E":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["id"].ToString(), 3, ref writer);
                                        break;
                                    case "F":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), ((DateTime)csv["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;

                                    case "G":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), ((DateTime)csv["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["digit"].ToString(), 3, ref writer);
                                        break;
                                    case "I":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["loaixe"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["idin"].ToString(), 3, ref writer);
                                        break;

                                    case "K":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["idout"].ToString(), 3, ref writer);
                                        break;
                                    case "L":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["account"].ToString(), 3, ref writer);
                                        break;
                                    case "M":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["matthe"].ToString(), 3, ref writer);
                                        break;
                                    case "N":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["computer"].ToString(), 3, ref writer);
                                        break;

                                    default:
                                        break;
                                }
                            }
                            catch { }
                            i++;

                            // Exits after i = 14: fourteen cases, A to N, plus one extra index.
                            // Any index at or beyond Tables[0]'s column count throws on
                            // columnName[i], and its cell is skipped.
                            if (i > 14) break;

                        }
                        //close row
                        //write row
                        writer.WriteEndElement();
                    }
                    #endregion
                    #endregion


                    //Export data done
                    // Deep export table
                    writer.WriteEndElement();

                    // merge cell
                    writer.WriteStartElement(new MergeCells());
                    // Each collected range becomes one MergeCell, in the order the blocks recorded
                    // them. For the report these are the title, time range, summary heading,
                    // detail heading and the two section headings.
                    for (int i = 0; i < cellMerge.Count; i++)
                    {
                        writer.WriteElement(new MergeCell() { Reference = new StringValue(cellMerge[i]) });
                    }
                    // This end closes MergeCells and the next closes the Worksheet root opened at
                    // the start.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    // Close finishes the streamed XML in dataPart. The part must be complete
                    // before it is read back through dataPart.Worksheet below.
                    writer.Close();


                    sheetId++;
                    if (dataPart != null)
                    {
                        // dataPart.Worksheet loads the just-streamed part into memory, so this
                        // SetColumnWidth overload works on that loaded copy rather than on the
                        // writer.
                        SetColumnWidth(dataPart.Worksheet, 4, 30);

                        // Save writes the loaded copy back into dataPart; without it, changes made
                        // through the DOM would not reach the file.
                        dataPart.Worksheet.Save();
                    }



                    // End export table

                    // Save
                    document.WorkbookPart.Workbook.Save();

                }
                // Finished
                System.Diagnostics.Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                // Only the message is logged and the exception is swallowed. The using block has
                // already disposed the document by the time this runs.
                System.Diagnostics.Trace.WriteLine("Failed, exception thrown: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a card list to url: the caller's title merged over A1:D2, a header on row 4, and
        /// one row per table row from row 5 on. Failures are logged to Trace and then rethrown.
        /// </summary>
        public static void Excel_ExportDSThe(string title, DataTable table, string url)
        {
            try
            {
                // Move into table conter
                // and you are ready to create your file
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    // Create Excel file
                    document.AddWorkbookPart();
                    // The package setup is the same as the report's: workbook root, then
                    // BookViews, styles part and saved stylesheet, all before any sheet data is
                    // streamed.
                    document.WorkbookPart.Workbook = new Workbook();
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    WorkbookStylesPart wbsp = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();
                    //Create stylesheet
                    //Add styles
                    Spreadsheet.Stylesheet stylesheet = GenerateStyleSheetExcel();
                    wbsp.Stylesheet = stylesheet;
                    wbsp.Stylesheet.Save();

                    // Initial declaration
                    uint sheetId = 1;

                    // Create sheet, sheets and sheetdata and  initial column width
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
                    // This assigns the same shared member as the report method, so the sheet is
                    // again named from worksheetName after this assignment.
                    worksheetName = "Sheet1";
                    WorksheetPart dataPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    Spreadsheet.Sheet sheet = new Spreadsheet.Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(dataPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };

                    // Append sheet
                    // and innit the list of cell for merge when you need it
                    sheets.Append(sheet);
                    // This method records only the title merge here, but the list is still written
                    // after SheetData as in the report.
                    List<string> cellMerge = new List<string>();

                    // Innit worksheet and worksheet writer
                    OpenXmlWriter writer = OpenXmlWriter.Create(dataPart, Encoding.UTF8);
                    writer.WriteStartElement(new Worksheet());
                    writer.WriteStartElement(new Columns());

                    // Setup column
                    var atr = SetColumnWidth(1, 1, 5);
                    // There are three width entries, with the arguments 1,1,5, then 2,2,12, then
                    // 3,4,15; each is opened and closed immediately, as in the report.
                    writer.WriteStartElement(new Column(), atr);

                    writer.WriteEndElement();

                    atr = SetColumnWidth(2, 2, 12);
                    writer.WriteStartElement(new Column(), atr);
                    writer.WriteEndElement();

                    atr = SetColumnWidth(3, 4, 15);
                    writer.WriteStartElement(new Column(), atr);
                    writer.WriteEndElement();

                    // Closes Columns so that SheetData can follow in schema order.
                    writer.WriteEndElement();

                    writer.WriteStartElement(new SheetData());


                    // Innit value before use
                    // Size of excel column
                    int sizecolumn = table.Columns.Count;

                    // Set standard name of excel column
                    string[] columnName = new string[sizecolumn];
                    // columnName is sized by table.Columns.Count, so a table with fewer than four
                    // columns leaves the later case letters unreachable.
                    for (int stt = 0; stt < sizecolumn; stt++) columnName[stt] = GetExcelColumnName(stt);

                    uint rowNumber = 1;


                    /***
                     * Innit all value done
                     * 
                     */

                    // Start deep export table
                    // First write start of table



                    // ROW 1
                    // Title

                    var row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    writer.WriteStartElement(row);
                    // The title text comes from the caller unchanged. The merge recorded next
                    // makes it span the four data columns and two rows.
                    AppendTextCells("A1", title, 6, ref writer);
                    var cellReference = "A" + rowNumber.ToString() + ":D" + "2";
                    cellMerge.Add(cellReference);

                    writer.WriteEndElement();

                    // ROW 4
                    // INIT EXPORT TITLE
                    rowNumber += 3;
                    // rowNumber jumps by 3 from 1, so the header sits on row 4. Row 2 is covered
                    // by the title merge, and row 3 is left out entirely.
                    row = new Row()
                    {
                        RowIndex = rowNumber
                    };
                    writer.WriteStartElement(row);

                    // The four headers A to D must match the case letters in the row loop below.
                    AppendTextCells("A" + rowNumber.ToString(), "STT", 2, ref writer);
                    AppendTextCells("B" + rowNumber.ToString(), "Mã Thẻ", 2, ref writer);
                    AppendTextCells("C" + rowNumber.ToString(), "Loại Xe", 2, ref writer);
                    AppendTextCells("D" + rowNumber.ToString(), "Còn Sử Dụng", 2, ref writer);

                    writer.WriteEndElement();
                    #region ROW 3
                    //Export tongquat
                    foreach (DataRow csv in table.Rows)
                    {
                        // Add a new row
                        rowNumber += 1;
                        // Each table row becomes one sheet row, starting at row 5, in the table's
                        // own row order.
                        row = new Row()
                        {
                            RowIndex = rowNumber
                        };
                        writer.WriteStartElement(row);

                        // i runs from 0 to 4 for each row. The cases cover A to D, and the fifth
                        // index only reaches default or throws into the catch.
                        int i = 0;
                        while (true)
                        {
                            try
                            {
                                switch (columnName[i].ToString())
                                {
                                    case "A":
                                        // Column A takes the row's own "identify" value as a
                                        // number, not a running counter as in the report.
                                        AppendNumericCell(columnName[i] + "" + rowNumber.ToString(), csv["identify"].ToString(), ref writer);
                                        break;
                                    case "B":
                                        // Only the id passes through RemoveTroublesomeCharacters
                                        // before being written; every other text cell takes its
                                        // value as is.
                                        var processdData = RemoveTroublesomeCharacters(csv["id"].ToString());
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), processdData, 3, ref writer);
                                        break;
                                    case "C":
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["typename"].ToString(), 3, ref writer);
                                        break;
                                    case "D":
                                        // isUsing is written as its ToString text, so a boolean
                                        // column shows as "True" or "False".
                                        AppendTextCells(columnName[i] + "" + rowNumber.ToString(), csv["isUsing"].ToString(), 3, ref writer);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch { }
                            i++;

                            // Exits after i = 4. If the table has four columns or fewer, index 4
                            // throws on columnName and is caught; otherwise it falls to default.
                            if (i > 4) break;

                        }
                        //close row
                        //write row
                        writer.WriteEndElement();
                    }

                   
                    #endregion


                    //Export data done
                    // Deep export table
                    writer.WriteEndElement();

                    // merge cell
                    writer.WriteStartElement(new MergeCells());
                    // The single title range A1:D2 becomes the only MergeCell, written after
                    // SheetData has closed.
                    for (int i = 0; i < cellMerge.Count; i++)
                    {
                        writer.WriteElement(new MergeCell() { Reference = new StringValue(cellMerge[i]) });
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    // Close must come before dataPart.Worksheet is read, so that the streamed XML
                    // is complete in the part.
                    writer.Close();


                    sheetId++;
                    if (dataPart != null)
                    {
                        // This works on the loaded copy of the streamed worksheet, as in the
                        // report, and needs the Save that follows to persist.
                        SetColumnWidth(dataPart.Worksheet, 4, 30);

                        dataPart.Worksheet.Save();
                    }
                    


                    // End export table

                    // Save
                    document.WorkbookPart.Workbook.Save();

                }
                // Finished
                System.Diagnostics.Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                // Unlike the report method, throw rethrows the original exception with its stack
                // trace, so the caller sees the failure after it has been logged.
                throw;
            }
        }
    }
}

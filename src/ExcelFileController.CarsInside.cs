/*
 * Builds a one-sheet .xlsx report from a DataSet. Tables[1] supplies summary rows: a name plus a
 * count from its "ra" column. Tables[0] supplies per-ticket detail rows, split into two sections
 * by whether IDTICKETMONTH is empty. The workbook, its styles and the sheet entry are set up
 * through the object model. The sheet XML is then streamed with an OpenXmlWriter in the order the
 * worksheet schema requires: column definitions, row data, then the merge ranges collected while
 * rows were written. A single running rowIndex sets each Row element's index and forms every cell
 * reference in that row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System.Data;

namespace LorveLio
{
    public partial class ExcelController
    {
        /// <summary>
        /// Writes to the path in url. timestart and timeend only appear as text in row 3 and do not
        /// filter any data. The DataSet must hold at least two tables, and Tables[0] must carry the
        /// columns read in the detail loops.
        /// </summary>
        public static void Excel_XeChuaRa(DataSet table,string timestart,string timeend, string url)
        {
            // Create a spreadsheet document by supplying the file    name.
            try
            {
                using (SpreadsheetDocument document =    SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    // The workbook part and its Workbook root must exist before any other part or
                    // sheet entry can be attached to it.
                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();
                    // BookViews is appended before Sheets further down, which keeps workbook.xml
                    // in the child order the schema expects.
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));

                    // Add a WorkbookStylesPart.
                    WorkbookStylesPart stylesPart =    document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart =    document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();

                    Stylesheet stylesheet1 = GenerateStyleSheetExcel();
                    stylesPart.Stylesheet = stylesheet1;
                    stylesPart.Stylesheet.Save();


                    // Append a new worksheet and associate it    with the workbook.
                    uint sheetId = 1;
                    // AppendChild returns the Sheets element itself, so later Sheet entries go
                    // into the copy already inside the workbook.
                    Sheets sheets =    document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    
                    
                    worksheetName = "Sheet1";
                    // Add a blank WorksheetPart.
                    WorksheetPart workSheetPart =document.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The relationship id from GetIdOfPart is what ties this sheet entry to the
                    // part that the writer fills below.
                    Sheet sheet = new    Sheet() { Id =    document.WorkbookPart.GetIdOfPart(workSheetPart),
                        SheetId = sheetId, Name = worksheetName };
                    sheets.Append(sheet);

                    List<String> ListOfMergeColumns = new    List<String>();

                    
                    // The writer streams straight into the part, so every WriteStartElement needs
                    // a matching WriteEndElement in nesting order, or the part's XML is left
                    // malformed.
                    DocumentFormat.OpenXml.OpenXmlWriter    writer = OpenXmlWriter.Create(workSheetPart,    System.Text.Encoding.UTF8);
                    writer.WriteStartElement(new Worksheet());

                    // The cols block has to come before sheetData in a worksheet, so it is written
                    // first.
                    writer.WriteStartElement(new    DocumentFormat.OpenXml.Spreadsheet.Columns());
                    
                    List<DocumentFormat.OpenXml.OpenXmlAttribute> oxa = SetColumnWidth(1, 1, 5);
                    // Each col element carries only attributes, so it is opened with the attribute
                    // list and closed at once.
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(2, 2, 16); //sttthe column
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(3, 3, 16);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(4, 7, 12);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(8, 11, 15);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), oxa);
                    writer.WriteEndElement();
                    
                    // Closes the Columns element opened above.
                    writer.WriteEndElement();

                    writer.WriteStartElement(new    SheetData());

                    // Column letters are made for as many columns as Tables[0] has. The detail
                    // loops index up to position 11, and any index past this array throws inside
                    // the per-cell try.
                    int dataColumnCount = table.Tables[0].Columns.Count;
                    bool[] ContainsSubTotalCell = new bool[dataColumnCount];
                    bool[] ContainsGrandTotalCell = new bool[dataColumnCount];
                    string[] Columns = new string[dataColumnCount];
                    for (int i = 0; i < dataColumnCount; i++)
                        Columns[i] = GetExcelColumnName(i);


                    uint rowIndex = 1;
                    int rowRecord = 0;
                    int CountingSubtotal = 0;

                    // Row indexes must rise from row to row. Each block below increments rowIndex
                    // before opening its row.
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });
                    AppendTextCells("A1", "THÔNG KÊ XE TỒN",6, ref writer);
                    
                    // The title merge spans two rows, A1 to H2, which is why rowIndex then jumps
                    // by 2 to row 3 instead of writing row 2.
                    string cell = "A" + rowIndex.ToString() + ":H2";
                    ListOfMergeColumns.Add(cell);
                    writer.WriteEndElement();

                    rowIndex+=2;
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });
                    // The caller's strings are concatenated unchanged into the period line.
                    AppendTextCells("A3", "TỪ "+timestart+" ĐẾN "+ timeend, 1, ref writer);
                    
                    cell = "A" + rowIndex.ToString()+ ":H" + rowIndex.ToString();
                    ListOfMergeColumns.Add(cell);
                    writer.WriteEndElement();

                    rowIndex++;
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });

                    // Merge ranges are only recorded here. They are emitted after SheetData
                    // closes, so recording one before or after its cells makes no difference.
                    cell = "B" + rowIndex.ToString() + ":C" + rowIndex.ToString();
                    ListOfMergeColumns.Add(cell);

                    AppendTextCells("B4", "TỔNG QUÁT",6, ref writer);
                    writer.WriteEndElement();

                    
                    rowIndex++;

                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });
                    // Row 5 holds the two summary headings, in columns B and C.
                    AppendTextCells("B" + rowIndex.ToString(), "LOẠI XE", 2, ref writer);
                    AppendTextCells("C" + rowIndex.ToString(), "LƯỢNG XE TỒN", 2, ref writer);
                    
                    writer.WriteEndElement();
                    // Summary data starts at row 6, one sheet row per Tables[1] row.
                    foreach (DataRow row in table.Tables[1].Rows)
                    {
                        rowIndex++;
                        writer.WriteStartElement(new Row() { RowIndex = rowIndex });
                        // Positions 0 to 2 are scanned, but only the letters B and C match a case.
                        // Any other letter writes no cell.
                        for (int pos = 0; pos <= 2; pos++)
                        {
                            try
                            {
                                switch (Columns[pos].ToString())
                                {
                                    case "B":
                                        // string.Contains is an ordinal, case-sensitive match.
                                        // Rows whose name contains that exact text get style index
                                        // 7, and all others get 3.
                                        if (row["name"].ToString().Contains("Tổng"))
                                        {
                                            AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["name"].ToString(), 7, ref writer);
                                            
                                        }
                                        else
                                        {
                                            AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["name"].ToString(), 3, ref writer);
                                        }
                                        break;

                                    case "C":
                                        // The count is passed on as the string form of the "ra"
                                        // value, so a DBNull becomes an empty string.
                                        AppendNumericCell(Columns[pos].ToString() + rowIndex.ToString(), row["ra"].ToString(), ref writer);
                                        
                                        break;
                                    
                                    default:
                                        break;
                                };
                            }
                            catch
                            {
                            }
                        }
                        writer.WriteEndElement();
                        

                    }

                    // With three summary rows at 6 to 8, for example, this section heading lands
                    // on row 9.
                    rowIndex++;
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });

                    // Section headings are merged across A to K so the text spans the detail
                    // table.
                    cell = "A" + rowIndex.ToString() + ":K" + rowIndex.ToString();
                    ListOfMergeColumns.Add(cell);

                    AppendTextCells("A" + rowIndex.ToString(), "CHI TIẾT", 6, ref writer);
                    writer.WriteEndElement();

                    rowIndex++;
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });


                    cell = "A" + rowIndex.ToString() + ":K" + rowIndex.ToString();
                    ListOfMergeColumns.Add(cell);

                    AppendTextCells("A" + rowIndex.ToString(),"XE VÃNG LAI", 4, ref writer);
                    writer.WriteEndElement();


                    rowIndex++;
                    // The filter is set on the caller's table's DefaultView. It replaces any
                    // earlier filter and stays in place after this method returns.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });
                    // The header row uses style index 2, the same as the summary headings, and
                    // fills columns A to H.
                    AppendTextCells("A" + rowIndex.ToString(),"STT", 2, ref writer);
                    AppendTextCells("B" + rowIndex.ToString(),"STT THẺ", 2, ref writer);
                    AppendTextCells("C" + rowIndex.ToString(),"MÃ THẺ", 2, ref writer);
                    AppendTextCells("D" + rowIndex.ToString(), "TG VÀO", 2, ref writer);
                    AppendTextCells("E" + rowIndex.ToString(), "BIỂN SỐ", 2, ref writer);
                    AppendTextCells("F" + rowIndex.ToString(), "LOẠI XE", 2, ref writer);
                    AppendTextCells("G" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                    AppendTextCells("H" + rowIndex.ToString(), "MÁY", 2, ref writer);
                    writer.WriteEndElement();

                    int rowextend = 0;
                    // ToTable copies the currently filtered rows into a new table, so iteration
                    // runs over that snapshot.
                    foreach (DataRow row in    table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        // rowextend numbers rows from 1 within each section, independent of the
                        // sheet row in rowIndex.
                        rowextend++;
                        rowIndex++;
                        writer.WriteStartElement(new Row() { RowIndex =    rowIndex });
                        // Positions 0 to 8 are scanned, so Columns needs at least nine entries.
                        // Cells are produced only for letters A to H.
                        for (int pos = 0; pos <= 8; pos++)
                        {
                            try
                            {
                                switch (Columns[pos].ToString())
                                {
                                    case "A":
                                        // The running section number is written through the
                                        // numeric-cell helper.
                                        AppendNumericCell(Columns[pos].ToString() + rowIndex.ToString(),rowextend.ToString(), ref writer);
                                        break;

                                    case "B":
                                        AppendNumericCell(Columns[pos].ToString() + rowIndex.ToString(),row["sttthe"].ToString(), ref writer);
                                        break;

                                    case "C":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["id"].ToString(), 3, ref writer);
                                        break;

                                    case "D":
                                        // The cast throws for a DBNull or non-DateTime value. The
                                        // catch then leaves column D empty for that row while the
                                        // remaining cells are still written.
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(), ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;

                                    case "E":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["digit"].ToString(), 3, ref writer);

                                        break;

                                    case "F":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["loaixe"].ToString(), 3, ref writer);
                                        break;

                                    case "G":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["idin"].ToString(), 3, ref writer);
                                        break;

                                    case "H":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["computer"].ToString(), 3, ref writer);
                                        break;

                                    default:
                                        break;
                                };
                            }
                            catch
                            {
                            }
                        }
                        writer.WriteEndElement();

                    }
                    
                    rowIndex++;
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });

                    // The monthly heading is merged across A to M, a wider range than the earlier
                    // section headings.
                    cell = "A" + rowIndex.ToString() + ":M" + rowIndex.ToString();
                    ListOfMergeColumns.Add(cell);

                    AppendTextCells("A" + rowIndex.ToString(), "XE THÁNG", 4, ref writer);
                    writer.WriteEndElement();

                    
                    rowIndex++;
                    // The filter is reversed, so this section lists only rows whose IDTICKETMONTH
                    // is not an empty string.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                    writer.WriteStartElement(new Row() { RowIndex = rowIndex });
                    // This header row fills columns A to J. Two extra text columns, read from name
                    // and company, sit between the card number and the card id.
                    AppendTextCells("A" + rowIndex.ToString(),"STT", 2, ref writer);
                    AppendTextCells("B" + rowIndex.ToString(),"STT THẺ", 2, ref writer);
                    AppendTextCells("C" + rowIndex.ToString(), "TÊN KH", 2, ref writer);
                    AppendTextCells("D" + rowIndex.ToString(), "CÔNG TY", 2, ref writer);
                    AppendTextCells("E" + rowIndex.ToString(),"MÃ THẺ", 2, ref writer);
                    AppendTextCells("F" + rowIndex.ToString(), "TG VÀO", 2, ref writer);
                    AppendTextCells("G" + rowIndex.ToString(), "BIỂN SỐ", 2, ref writer);
                    AppendTextCells("H" + rowIndex.ToString(), "LOẠI XE", 2, ref writer);
                    AppendTextCells("I" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                    AppendTextCells("J" + rowIndex.ToString(), "MÁY", 2, ref writer);
                    writer.WriteEndElement();

                    // The counter is reset so this section is also numbered from 1.
                    rowextend = 0;
                    foreach (DataRow row in    table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        rowextend++;
                        rowIndex++;
                        writer.WriteStartElement(new Row() { RowIndex =    rowIndex });
                        // Positions 0 to 11 are scanned, so Columns needs twelve entries. Only
                        // letters A to J produce cells.
                        for (int pos = 0; pos <= 11; pos++)
                        {
                            try
                            {
                                switch (Columns[pos].ToString())
                                {
                                    case "A":
                                        AppendNumericCell(Columns[pos].ToString() + rowIndex.ToString(),rowextend.ToString(), ref writer);
                                        break;
                                    case "B":
                                        AppendNumericCell(Columns[pos].ToString() +rowIndex.ToString(),row["sttthe"].ToString(), ref writer);
                                        break;
                                    case "C":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["name"].ToString(), 3, ref writer);
                                        break;

                                    case "D":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(), row["company"].ToString(), 3, ref writer);
                                        
                                        break;

                                    case "E":
                                        AppendTextCells(Columns[pos].ToString() +rowIndex.ToString(),row["id"].ToString(), 3, ref writer);
                                        break;

                                    case "F":
                                        // The entry time uses the same fixed day/month/year
                                        // hour:minute format as the other section, and the same
                                        // cast failure leaves column F empty.
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(), ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;

                                    case "G":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["digit"].ToString(), 3, ref writer);

                                        break;

                                    case "H":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["loaixe"].ToString(), 3, ref writer);
                                        break;

                                    case "I":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["idin"].ToString(), 3, ref writer);
                                        break;

                                    case "J":
                                        AppendTextCells(Columns[pos].ToString() + rowIndex.ToString(),row["computer"].ToString(), 3, ref writer);
                                        break;

                                    default:
                                        break;
                                };
                            }
                            catch
                            {
                            }
                        }
                        writer.WriteEndElement();
                    }
                    
                    // Closes SheetData. No rows may be written after this point.
                    writer.WriteEndElement();


                    // mergeCells must follow sheetData in a worksheet. The list holds six ranges:
                    // A1:H2, A3:H3, B4:C4 and the three section headings.
                    writer.WriteStartElement(new MergeCells());
                    for(int i = 0;i<ListOfMergeColumns.Count;i++)
                    {
                        writer.WriteElement(new MergeCell()
                        {
                            Reference = new StringValue(ListOfMergeColumns[i])
                        });
                    }
                    writer.WriteEndElement();
                    // Closes the Worksheet root opened right after the writer was created.
                    writer.WriteEndElement();

                    // Closing the writer finishes the part's stream, which has to happen before
                    // the part is read back below.
                    writer.Close();

                    sheetId++;
                    
                   
                    // Reading Worksheet after Close parses the streamed XML into the object model.
                    // The SetColumnWidth overload that takes a Worksheet then works on that tree,
                    // and Save writes the part out again.
                    if (workSheetPart != null)
                    {
                        SetColumnWidth(workSheetPart.Worksheet, 4, 30);
                        workSheetPart.Worksheet.Save();
                    }

                    // Saves workbook.xml, including the Sheets entry. The using block then
                    // disposes the document.
                    document.WorkbookPart.Workbook.Save();
                };
                // Reached only after the using block has disposed the document without an
                // exception.
                Trace.WriteLine("Successfully created: " + url);

                
            }
            catch (Exception e)
            {
                // Any exception that escapes the per-cell catches ends here. Only its message is
                // traced and the method returns normally, so the caller gets no sign of failure.
                Trace.WriteLine("Failed, exception thrown: " + e.Message);
                return;
            }
        }
        
    }


}

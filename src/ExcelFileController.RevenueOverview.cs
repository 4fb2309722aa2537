/*
 * Writes a one-sheet xlsx parking revenue report to the path in url, filling it from the first
 * table of the DataSet. It creates the package, workbook, stylesheet and sheet entry, then streams
 * the worksheet XML with an OpenXmlWriter. That means every element must be written in schema
 * order: column widths, then rows in rising row index, then merged ranges. staticRowIndex carries
 * the current row number through the fixed headers, the one-row-per-record table, the cash
 * collection block and the signature lines. mergedCells collects ranges as rows are written so
 * they can be emitted after SheetData, and sum carries the grand total from the data rows into the
 * cash block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    public partial class ExcelController
    {
        /// <summary>
        /// title goes into the merged heading, date follows "DATE/" in row 3, and url is the output
        /// path that SpreadsheetDocument.Create writes. Only table.Tables[0] is read; its rows must
        /// carry the columns the switch below reads by name.
        /// </summary>
        public static void Excel_ThongKeTQ(string title, string date, string url, DataSet table)
        {
            // Every failure in building or saving the file, including a bad path or a missing
            // table, lands in the catch at the end. There it is only traced, and nothing is
            // rethrown, so callers get no signal that the report was not produced.
            try
            {
                //Create a spreadsheet document by supplying the filepath.
                //By default, AutoSave = true, Editable = true, and Type = xlsx.
                using (SpreadsheetDocument excel = SpreadsheetDocument.Create(url,SpreadsheetDocumentType.Workbook))
                {
                    // The workbook part and its Workbook root must exist before the styles part,
                    // the Sheets list and the sheet relationship can be attached to it.
                    excel.AddWorkbookPart();
                    excel.WorkbookPart.Workbook = new Workbook();

                    excel.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    WorkbookStylesPart workbookStylesPart = excel.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    var worksheetPart = excel.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();

                    // The stylesheet is built and saved into its own part before any cells are
                    // streamed.
                    Stylesheet style = GenerateStyleSheetExcel();

                    workbookStylesPart.Stylesheet = style;
                    workbookStylesPart.Stylesheet.Save();

                    uint workSheetId = 1;
                    // The Sheet entry ties the workbook to workSheetPart through the relationship
                    // id from GetIdOfPart. The streamed XML below must therefore go into that same
                    // part, or the workbook would list an empty sheet.
                    Sheets sheets = excel.WorkbookPart.Workbook.AppendChild(new Sheets());
                    worksheetName = "Sheet1";
                    WorksheetPart workSheetPart = excel.WorkbookPart.AddNewPart<WorksheetPart>();
                    Sheet sheet = new Sheet() { Id = excel.WorkbookPart.GetIdOfPart(workSheetPart), SheetId = workSheetId, Name = worksheetName };
                    sheets.Append(sheet);
                    List<string> mergedCells = new List<string>();
                    //Write content to excel
                    var writer = OpenXmlWriter.Create(workSheetPart, Encoding.UTF8);
                    // Children are written in the order the worksheet schema requires: Columns,
                    // then SheetData, then MergeCells. The writer streams forward only, so nothing
                    // written can be revisited.
                    writer.WriteStartElement(new Worksheet());
                    writer.WriteStartElement(new Columns());

                    // The column arguments across these calls run from 1 to 12 without gaps or
                    // overlaps, covering the sheet columns A to L that every row below uses.
                    List<DocumentFormat.OpenXml.OpenXmlAttribute> attributeList = SetColumnWidth(1, 1, 20);

                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(2, 2, 20);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(3, 3, 12);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(4, 5, 12);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(6, 7, 15);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(8, 8, 12);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(9, 9, 20);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(10, 10, 12);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    attributeList = SetColumnWidth(11, 12, 14);
                    writer.WriteStartElement(new Column(), attributeList);
                    writer.WriteEndElement();

                    // Closes Columns; it has to end before SheetData starts.
                    writer.WriteEndElement();

                    writer.WriteStartElement(new SheetData());

                    // One letter for each of the sheet's columns A to L; the switch below reads
                    // the table's columns by name, so its width does not matter.
                    int columnCount = 12;
                    bool[] columnHasData = new bool[columnCount];
                    bool[] columnMergeFirst = new bool[columnCount];
                    string[] columnExcelLetter = new string[columnCount];
                    // The letters built here are what the switch in the data loop matches on, so
                    // the cases "A" to "L" depend on index 0 giving "A".
                    for (int i = 0; i < columnCount; i++) columnExcelLetter[i] = GetExcelColumnName(i);

                    uint staticRowIndex;
                    string staticMergeCell;
                    // Stays 0 unless a data row named "Tổng cộng" is found. It is later printed as
                    // the total collected in the cash block.
                    double sum = 0;
                    

                    // Row 1 holds the title and is merged down to row 2 (A1:L2), so the title
                    // spans two sheet rows; row 2 itself is never written.
                    staticRowIndex = 1;
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    // The "\r\n" puts the fixed heading and the caller's title on separate lines
                    // within the one merged cell.
                    AppendTextCells("A1", "DAILY-PARKING REVENUE-CR2 \r\n" + title, 6, ref writer);
                    staticMergeCell = "A" + staticRowIndex.ToString() + ":L2";
                    mergedCells.Add(staticMergeCell);
                    writer.WriteEndElement();

                    // Jumps by 2 because row 2 lies inside the A1:L2 merge.
                    staticRowIndex += 2; 
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    // Row 3 carries the date across the full width A:L.
                    AppendTextCells("A3", "DATE/" + date, 1, ref writer);
                    staticMergeCell = "A" + staticRowIndex.ToString() + ":L" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);
                    writer.WriteEndElement();

                    staticRowIndex += 1; 
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    // Row 4 is an empty spacer, merged across A:L like the rows above it.
                    staticMergeCell = "A" + staticRowIndex.ToString() + ":L" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);
                    AppendTextCells("A4", "", 1, ref writer);

                    writer.WriteEndElement();

                    staticRowIndex += 1; 
                    // Row 5 is the bilingual column header, one cell for each of A to L, in the
                    // same order the switch below fills the data cells.
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    AppendTextCells("A" + staticRowIndex.ToString(), "LOẠI  XE " +"\r\n" + " Vehicle Type ", 2, ref writer);
                    AppendTextCells("B" + staticRowIndex.ToString(), "XE TỒN ĐẦU KỲ \n" + " Opening Balance ", 2, ref writer);
                    AppendTextCells("C" + staticRowIndex.ToString(), "XE VÀO " + "\n" + "Move In", 2, ref writer);
                    AppendTextCells("D" + staticRowIndex.ToString(), "XE RA" + "\n" + " Move Out", 2, ref writer);
                    AppendTextCells("E" + staticRowIndex.ToString(), "XE MIỄN PHÍ " + "\n" + " Free Of Charge", 2, ref writer);
                    AppendTextCells("F" + staticRowIndex.ToString(), "XE MẤT THẺ " + "\n" + " Ticket Loss", 2, ref writer);
                    AppendTextCells("G" + staticRowIndex.ToString(), "XE TỒN CUỐI KỲ " + "\n" + " Closing Balance", 2, ref writer);
                    AppendTextCells("H" + staticRowIndex.ToString(), "TIỀN XE " + "\n" + " Parking Fee", 2, ref writer);
                    AppendTextCells("I" + staticRowIndex.ToString(), "TIỀN THẺ(MẤT THẺ) " + "\n" + " Ticket Compensation", 2, ref writer);
                    AppendTextCells("J" + staticRowIndex.ToString(), "TIỀN KHÁC " + "\n" + " Other", 2, ref writer);
                    AppendTextCells("K" + staticRowIndex.ToString(), "TỔNG TIỀN THU " + "\n" + " Total Amount", 2, ref writer);
                    AppendTextCells("L" + staticRowIndex.ToString(), "GHI CHÚ " + "\n" + " Remarks", 2, ref writer);

                    writer.WriteEndElement();


                    // DefaultView.ToTable() copies the rows in the view's current sort and filter
                    // order, so that order decides the order of the sheet rows. Data starts at row
                    // 6; with four data rows they fill rows 6 to 9.
                    foreach (DataRow row in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        staticRowIndex += 1;
                        writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                        // This walks indices 0 to 12. Index 12 is past columnCount and throws
                        // inside the try, and a column the table lacks (xetondauky, xerafree)
                        // throws too; the empty catch drops that one cell.
                        for (int cellColumnIndex = 0; cellColumnIndex <= 12; cellColumnIndex++)
                        {
                            try
                            {
                                // The letter picks which named table column goes into that sheet
                                // column, so the sheet layout does not depend on the table's
                                // column order.
                                switch (columnExcelLetter[cellColumnIndex].ToString())
                                {
                                    case "A":
                                        // String.Contains is an ordinal, case-sensitive test. Any
                                        // name containing "Tổng", the grand total "Tổng cộng"
                                        // included, gets style argument 5 instead of 3.
                                        if (row["name"].ToString().Contains("Tổng"))
                                            AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["name"].ToString(), 5, ref writer);
                                        else
                                            AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["name"].ToString(), 3, ref writer);
                                        break;
                                    case "B":
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["xetondauky"].ToString(), 3, ref writer);
                                        break;
                                    case "C":
                                       AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["xevao"].ToString(), 3, ref writer);
                                        break;
                                    case "D":
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["xera"].ToString(), 3, ref writer);
                                        break;
                                    case "E":
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["xerafree"].ToString(), 3, ref writer);
                                        break;
                                    case "F":
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["xemt"].ToString(), 3, ref writer);
                                        break;
                                    case "G":
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["xeton"].ToString(), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["tien"].ToString(), 3, ref writer);
                                        break;
                                    case "I":
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["tienmt"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        // Column J is always written as a single space, whatever
                                        // the row holds.
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), " ", 3, ref writer);
                                        break;
                                    case "K":
                                        // Both branches write tien, the same value as column H.
                                        // Only the grand total row also stores it in sum, and a
                                        // later matching row overwrites an earlier one. Example:
                                        // rows "Xe máy" 100 and "Tổng cộng" 350 leave sum at 350.
                                        if (row["name"].ToString().Contains("Tổng cộng"))
                                        {
                                            AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["tien"].ToString(), 3, ref writer);
                                            // double.Parse uses the current culture. If it throws,
                                            // the cell has already been written, the inner catch
                                            // swallows the error and sum keeps its previous value.
                                            sum = double.Parse( row["tien"].ToString() );
                                        }
                                        else
                                            AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), row["tien"].ToString(), 3, ref writer);
                                        break;
                                    case "L":
                                        // Column L is always written as a single space.
                                        AppendTextCells(columnExcelLetter[cellColumnIndex] + staticRowIndex.ToString(), " ", 3, ref writer);
                                        break;
                                }
                            }
                            catch { }
                        }
                        // Each data row is closed here even when some of its cells were skipped by
                        // the inner catch.
                        writer.WriteEndElement();
                    }
                    
                    // Adds 3, leaving two empty rows after the last data row. With four data rows
                    // (6 to 9), this heading lands on row 12.
                    staticRowIndex += 3;
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    // The cash collection heading spans A:G only, narrower than the revenue table
                    // above it.
                    AppendTextCells("A" + staticRowIndex.ToString(), "EMPLOYEES' REPORT OF CASH COLLECTION " + " \r\n "+ "BÁO CÁO TIỀN THU THEO NHÂN VIÊN ", 1, ref writer);
                    staticMergeCell = "A" + staticRowIndex.ToString() + ":G" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    writer.WriteEndElement();

                    staticRowIndex += 1;
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    // Empty spacer row, merged A:G like the heading.
                    AppendTextCells("A" + staticRowIndex.ToString(), "", 1, ref writer);
                    staticMergeCell = "A" + staticRowIndex.ToString() + ":G" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    writer.WriteEndElement();

                    staticRowIndex += 1;
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    // The cash comparison header uses four blocks: A alone, then B:C, D:E and F:G
                    // merged. The empty C, E and G cells fill the second half of each merged pair.
                    AppendTextCells("A" + staticRowIndex.ToString(), "TỔNG TIỀN THU (1)" + "\n"+ " Total Collection Cash(1)", 2, ref writer);
                    AppendTextCells("B" + staticRowIndex.ToString(), "Carpark Hand to FO(2) " + "\n" + " Giữ xe nộp tiếp tân", 2, ref writer);
                    AppendTextCells("C" + staticRowIndex.ToString(), "", 2, ref writer);
                    staticMergeCell = "B"+ staticRowIndex.ToString() + ":C" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    AppendTextCells("D" + staticRowIndex.ToString(), "Difference " +"\r\n" + " CHÊNH LỆCH" , 2, ref writer);
                    AppendTextCells("E" + staticRowIndex.ToString(), "", 2, ref writer);
                    staticMergeCell = "D" + staticRowIndex.ToString() + ":E" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    AppendTextCells("F" + staticRowIndex.ToString(), "Remarks " + "\r\n" + " GHI CHÚ" , 2, ref writer);
                    AppendTextCells("G" + staticRowIndex.ToString(), "", 2, ref writer);
                    staticMergeCell = "F" + staticRowIndex.ToString()+ ":G" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    writer.WriteEndElement();

                    staticRowIndex +=1;
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    // sum is formatted with grouping and no decimals under the current culture.
                    // For example, 1234567 becomes "1,234,567" in an English culture; other
                    // cultures use their own separators.
                    AppendTextCells("A" + staticRowIndex.ToString(), sum.ToString("#,##0", CultureInfo.CurrentCulture) == null ? string.Empty: sum.ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer);

                    // B:C, D:E and F:G stay empty and are merged the same way as the header row
                    // above, so the value row lines up with it.
                    AppendTextCells("B" + staticRowIndex.ToString(), "" , 3, ref writer);
                    AppendTextCells("C" + staticRowIndex.ToString(), "", 3, ref writer);
                    staticMergeCell = "B" + staticRowIndex.ToString() + ":C" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);
                    AppendTextCells("D" + staticRowIndex.ToString(), "", 3, ref writer);
                    AppendTextCells("E" + staticRowIndex.ToString(), "", 3, ref writer);
                    staticMergeCell = "D" + staticRowIndex.ToString() + ":E" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    AppendTextCells("F" + staticRowIndex.ToString(), "", 3, ref writer);
                    AppendTextCells("G" + staticRowIndex.ToString(), "", 3, ref writer);
                    staticMergeCell = "F" + staticRowIndex.ToString() + ":G" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    writer.WriteEndElement();

                    // Adds 3 again, leaving two blank rows before the signature block. Its labels
                    // are paired into merges A:B, C:D and E:F.
                    staticRowIndex += 3;
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });

                    AppendTextCells("A" + staticRowIndex.ToString(), "CarPark", 1, ref writer); 
                    AppendTextCells("B" + staticRowIndex.ToString(), "Nhân viên giữ xe", 1, ref writer);
                    staticMergeCell = "A" + staticRowIndex.ToString() + ":B" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    AppendTextCells("C" + staticRowIndex.ToString(), "Front Office", 1, ref writer);
                    AppendTextCells("D" + staticRowIndex.ToString(), "Tiếp Tân", 1, ref writer);
                    staticMergeCell = "C" + staticRowIndex.ToString() + ":D" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    AppendTextCells("E" + staticRowIndex.ToString(), "Accountant", 1, ref writer);
                    AppendTextCells("F" + staticRowIndex.ToString(), "", 1, ref writer);
                    staticMergeCell = "E" + staticRowIndex.ToString() + ":F" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    // Incrementing before the row is closed is harmless, because the open Row
                    // already carries its index.
                    staticRowIndex += 1;
                    writer.WriteEndElement();

                    // The second signature row has only the E:F merge, under the "Accountant"
                    // label.
                    writer.WriteStartElement(new Row { RowIndex = staticRowIndex });
                    AppendTextCells("E" + staticRowIndex.ToString(), "Kế Toán", 1, ref writer);
                    AppendTextCells("F" + staticRowIndex.ToString(), "", 1, ref writer);
                    staticMergeCell = "E" + staticRowIndex.ToString() + ":F" + staticRowIndex.ToString();
                    mergedCells.Add(staticMergeCell);

                    writer.WriteEndElement();


                    // Closes SheetData; MergeCells must follow it in the schema.
                    writer.WriteEndElement();

                    // Every range collected in mergedCells is written in the order it was added.
                    // This can only happen now, because the rows were streamed and cannot be
                    // revisited.
                    writer.WriteStartElement(new MergeCells());
                    for (int cellIndex = 0; cellIndex < mergedCells.Count; cellIndex++)
                    {
                        writer.WriteElement(new MergeCell() { Reference = new StringValue(mergedCells[cellIndex].ToString()) });
                    }
                    writer.WriteEndElement();

                    // Closes Worksheet. Close then flushes the streamed XML into workSheetPart.
                    writer.WriteEndElement();
                    writer.Close();
                    workSheetId = workSheetId + 1;

                    

                    if (workSheetPart != null)
                    {
                        // Reading workSheetPart.Worksheet after the writer has closed loads the
                        // streamed XML back into the DOM. The width change therefore applies to
                        // the finished sheet, and Save writes it back to the part.
                        SetColumnWidth(workSheetPart.Worksheet, 4, 30);
                        workSheetPart.Worksheet.Save();
                    }

                    // The workbook is saved after the worksheet, so the Sheets entry and the sheet
                    // part are both complete when the package is disposed.
                    excel.WorkbookPart.Workbook.Save();
                }
                //Close excel

                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                // Only the exception message is traced; the stack trace and the inner exceptions
                // are lost.
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
            }
        }
    }
}

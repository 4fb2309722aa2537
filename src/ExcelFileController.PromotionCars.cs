/*
 * Builds a one-sheet .xlsx report at a given path from a DataSet. The report has a title with a
 * date range, a summary table read from Tables[1], and two detail tables read from Tables[0],
 * split by whether IDTICKETMONTH is an empty string. The sheet XML is streamed through an
 * OpenXmlWriter in the order the worksheet schema requires: column widths, then sheet data, then
 * merge cells. Merge ranges are gathered in a list while rows are written and are emitted only
 * after the sheet data closes. The finished part is then reloaded as a DOM to adjust a column and
 * saved. Failures are logged with Trace and never rethrown.
 */
namespace LorveLio
{
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;

    public partial class ExcelController
    {
        /// <summary>
        /// table must hold at least two tables. Tables[0] holds per-vehicle rows and Tables[1]
        /// holds summary rows. timestart and timeend go into the heading as given, without parsing.
        /// url is the file path that SpreadsheetDocument.Create writes to.
        /// </summary>
        public static void Excel_XeKM(DataSet table, string timestart, string timeend, string url)
        {
            // This outermost catch only logs, so a caller cannot tell success from failure by
            // exception. Any failure ends up as a Trace line.
            try
            {
                // Disposing the document at the end of this using block commits and closes the
                // package. The file is complete only after that.
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    string[] columnNames;
                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();
                    // The workbook gets a single default WorkbookView before any sheets are added.
                    document.WorkbookPart.Workbook.Append(new OpenXmlElement[] { new BookViews(new OpenXmlElement[] { new WorkbookView() }) });
                    WorkbookStylesPart stylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();
                    // Styles are attached before any cells are written. The third argument to the
                    // AppendTextCells and AppendNumericCells calls below (2, 3, 4, 6, 7, 8, and 1)
                    // is passed through to those helpers alongside this stylesheet.
                    Stylesheet stylesheet = GenerateStyleSheetExcel();
                    stylesPart.Stylesheet = stylesheet;
                    stylesPart.Stylesheet.Save();
                    uint sheetId = 1;
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
                    // This sets the class-level worksheetName, which the Sheet entry just below
                    // reads for its Name.
                    worksheetName = "Sheet1";
                    WorksheetPart sheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet ties the workbook's sheet list to sheetPart through its
                    // relationship id. sheetPart, not worksheetPart, is the part that receives the
                    // streamed content.
                    Sheet sheet = new Sheet
                    {
                        Id = document.WorkbookPart.GetIdOfPart(sheetPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(new OpenXmlElement[] { sheet });
                    // Merge ranges cannot be written while rows are streaming, because mergeCells
                    // must follow sheetData in the worksheet XML. They are collected here and
                    // flushed after the last row.
                    List<string> mergeRanges = new List<string>();
                    try
                    {
                        // Every WriteStartElement below must be matched by a WriteEndElement in
                        // the same nesting order. An unbalanced pair produces malformed sheet XML.
                        OpenXmlWriter writer = OpenXmlWriter.Create(sheetPart, System.Text.Encoding.UTF8);
                        writer.WriteStartElement(new Worksheet());
                        // Columns must come before SheetData in the worksheet element. That is why
                        // widths are written first, before any row exists.
                        writer.WriteStartElement(new Columns());
                        // SetColumnWidth is called with a first column, a last column and a width,
                        // and its attribute list becomes one Column element. The pairs used are 1,
                        // 2, 3, 4, 5–7, 8–10, 11, 12 and 13.
                        List<OpenXmlAttribute> columnAttributes = SetColumnWidth(1, 1, 5.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(2, 2, 16.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(3, 3, 14.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(4, 4, 14.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(5, 7, 12.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(8, 10, 15.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(11, 11, 18.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(12, 12, 15.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        columnAttributes = SetColumnWidth(13, 13, 18.0);
                        writer.WriteStartElement(new Column(), columnAttributes);
                        writer.WriteEndElement();
                        // This closes Columns. The next element opened is SheetData, inside the
                        // still-open Worksheet.
                        writer.WriteEndElement();
                        writer.WriteStartElement(new SheetData());
                        // There is one name per column of Tables[0]. The switch statements below
                        // compare these names to letters A through M, so a cell is written only
                        // where GetExcelColumnName returns one of those letters.
                        int count = table.Tables[0].Columns.Count;
                        columnNames = new string[count];
                        for (int i = 0; i < count; i++)
                        {
                            columnNames[i] = GetExcelColumnName(i);
                        }
                        // rowIndex is the 1-based sheet row being written. rowNumber is the
                        // running count shown in the STT column and restarts at 0 for each detail
                        // section.
                        uint rowIndex = 1;
                        int rowNumber = 0;
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        // The cell reference is hard-coded as "A1" and agrees with rowIndex only
                        // because rowIndex is 1 at this point.
                        AppendTextCells("A1", "THÔNG KÊ XE KHUYẾN MÃI", 6, ref writer);
                        // The title merges across two rows, A1:K2. That is why rowIndex jumps by 2
                        // below and row 2 is never written.
                        string mergeRange = "A" + rowIndex.ToString() + ":" + "K2";
                        mergeRanges.Add(mergeRange);
                        writer.WriteEndElement();
                        // The jump goes from 1 to 3, so the next row lands just below the two-row
                        // title merge.
                        rowIndex += 2;
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        // This row shows the date range, for example "TỪ 01/01 ĐẾN 31/01" when
                        // timestart and timeend are those strings. It is merged wider than the
                        // title, from A3 to L3.
                        AppendTextCells("A3", "TỪ " + timestart + " ĐẾN " + timeend, 1, ref writer);
                        // With rowIndex at 3, this builds "A3:L3".
                        mergeRange = "A" + rowIndex.ToString() + ":" + "L" + rowIndex.ToString();
                        mergeRanges.Add(mergeRange);
                        writer.WriteEndElement();
                        rowIndex++;
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        // The summary heading spans B4:D4, which matches the three summary columns
                        // B, C and D written below.
                        mergeRange = "B" + rowIndex.ToString() + ":" + "D" + rowIndex.ToString();
                        mergeRanges.Add(mergeRange);
                        AppendTextCells("B4", "TỔNG QUÁT", 6, ref writer);
                        writer.WriteEndElement();
                        rowIndex++;
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        // These header cells sit at row 5. Each summary row then takes the next
                        // index, starting at 6.
                        AppendTextCells("B" + rowIndex.ToString(), "LOẠI XE", 2, ref writer);
                        AppendTextCells("C" + rowIndex.ToString(), "LƯỢNG XE RA", 2, ref writer);
                        AppendTextCells("D" + rowIndex.ToString(), "TIỀN THU", 2, ref writer);
                        writer.WriteEndElement();
                        // Each row of Tables[1] becomes one sheet row. An empty Tables[1] leaves
                        // just the header row before the detail section.
                        foreach (DataRow summaryRow in table.Tables[1].Rows)
                        {
                            rowIndex++;
                            writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                                RowIndex = rowIndex
                            });
                            // The loop covers column indexes 0 through 3. Index 0 has no case, so
                            // column A stays blank in summary rows. Indexes 1 to 3 fill B, C and
                            // D.
                            int columnIndex = 0;
                            while (columnIndex <= 3)
                            {
                                // The empty catch drops only the failing cell, for example a
                                // missing column name or too few entries in columnNames. The row
                                // is still closed after the loop.
                                try
                                {
                                    // Here break only leaves the switch. columnIndex++ after the
                                    // try still runs, so the while loop always advances.
                                    switch (columnNames[columnIndex].ToString())
                                    {
                                        case "B":
                                        {
                                            // A name containing "Tổng" gets style argument 7
                                            // instead of 3. This sets a total line apart from
                                            // ordinary vehicle-type lines.
                                            if (summaryRow["name"].ToString().Contains("Tổng"))
                                            {
                                                AppendTextCells(columnNames[columnIndex] + rowIndex.ToString(), summaryRow["name"].ToString(), 7, ref writer);
                                            }
                                            else
                                            {
                                                AppendTextCells(columnNames[columnIndex] + rowIndex.ToString(), summaryRow["name"].ToString(), 3, ref writer);
                                            }
                                            break;
                                        }
                                        case "C":
                                        {
                                            // The "ra" column goes through AppendNumericCell,
                                            // which takes no style argument. "tien" in column D
                                            // goes through AppendNumericCells with style argument
                                            // 8.
                                            AppendNumericCell(columnNames[columnIndex] + rowIndex.ToString(), summaryRow["ra"].ToString(), ref writer);
                                            break;
                                        }
                                        case "D":
                                        {
                                            AppendNumericCells(columnNames[columnIndex] + rowIndex.ToString(), summaryRow["tien"].ToString(), 8, ref writer);
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                columnIndex++;
                            }
                            writer.WriteEndElement();
                        }
                        // This section heading takes the next row after the last summary row. It
                        // is merged across A to K.
                        rowIndex++;
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        mergeRange = "A" + rowIndex.ToString() + ":" + "K" + rowIndex.ToString();
                        mergeRanges.Add(mergeRange);
                        AppendTextCells("A" + rowIndex.ToString(), "CHI TIẾT", 6, ref writer);
                        writer.WriteEndElement();
                        rowIndex++;
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        // The sub-heading row gets the same A–K span as the eleven detail columns
                        // that follow.
                        mergeRange = "A" + rowIndex.ToString() + ":" + "K" + rowIndex.ToString();
                        mergeRanges.Add(mergeRange);
                        AppendTextCells("A" + rowIndex.ToString(), "XE VÃNG LAI", 4, ref writer);
                        writer.WriteEndElement();
                        rowIndex++;
                        // The filter keeps rows of Tables[0] whose IDTICKETMONTH equals the empty
                        // string. A different filter is applied to the same DefaultView further
                        // down, so this filter must be used before it is replaced.
                        table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        AppendTextCells("A" + rowIndex.ToString(), "STT", 2, ref writer);
                        AppendTextCells("B" + rowIndex.ToString(), "STT THẺ", 2, ref writer);
                        AppendTextCells("C" + rowIndex.ToString(), "MÃ THẺ", 2, ref writer);
                        AppendTextCells("D" + rowIndex.ToString(), "TG VÀO", 2, ref writer);
                        AppendTextCells("E" + rowIndex.ToString(), "TG RA", 2, ref writer);
                        AppendTextCells("F" + rowIndex.ToString(), "BIỂN SỐ", 2, ref writer);
                        AppendTextCells("G" + rowIndex.ToString(), "LOẠI XE", 2, ref writer);
                        AppendTextCells("H" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                        AppendTextCells("I" + rowIndex.ToString(), "NHÂN VIÊN RA", 2, ref writer);
                        AppendTextCells("J" + rowIndex.ToString(), "TIỀN THU", 2, ref writer);
                        AppendTextCells("K" + rowIndex.ToString(), "MÁY", 2, ref writer);
                        writer.WriteEndElement();
                        // rowNumber restarts so that STT in this section counts from 1.
                        rowNumber = 0;
                        // ToTable() copies the rows the filter currently passes into a new
                        // DataTable, and this loop walks that copy.
                        foreach (DataRow detailRow in table.Tables[0].DefaultView.ToTable().Rows)
                        {
                            rowNumber++;
                            rowIndex++;
                            writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                                RowIndex = rowIndex
                            });
                            // j runs from 0 through 11, which is twelve indexes. Only cases A to K
                            // exist, so index 11 writes nothing. If Tables[0] has fewer columns
                            // than an index reached, columnNames[j] throws, and the catch leaves
                            // that cell out.
                            for (int j = 0; j <= 11; j++)
                            {
                                try
                                {
                                    // Inside this switch, continue goes straight to the next j,
                                    // since no code follows the switch in the loop body.
                                    switch (columnNames[j].ToString())
                                    {
                                        case "A":
                                        {
                                            AppendNumericCell(columnNames[j] + rowIndex.ToString(), rowNumber.ToString(), ref writer);
                                            continue;
                                        }
                                        case "B":
                                        {
                                            AppendNumericCell(columnNames[j] + rowIndex.ToString(), detailRow["sttthe"].ToString(), ref writer);
                                            continue;
                                        }
                                        case "C":
                                        {
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), detailRow["id"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "D":
                                        {
                                            // The unboxing cast throws if TIMESTART holds DBNull
                                            // or any non-DateTime value. The cell is then skipped
                                            // and the rest of the row continues. A value such as 5
                                            // March 2024 14:07 is written as text, "05/03/2024
                                            // 14:07".
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), ((DateTime) detailRow["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            continue;
                                        }
                                        case "E":
                                        {
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), ((DateTime) detailRow["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            continue;
                                        }
                                        case "F":
                                        {
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), detailRow["digit"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "G":
                                        {
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), detailRow["loaixe"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "H":
                                        {
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), detailRow["idin"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "I":
                                        {
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), detailRow["idout"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "J":
                                        {
                                            // The detail cost goes through AppendNumericCells with
                                            // style argument 8, the same pairing as the summary's
                                            // "tien" column.
                                            AppendNumericCells(columnNames[j] + rowIndex.ToString(), detailRow["cost"].ToString(), 8, ref writer);
                                            continue;
                                        }
                                        case "K":
                                        {
                                            AppendTextCells(columnNames[j] + rowIndex.ToString(), detailRow["computer"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            writer.WriteEndElement();
                        }
                        // The monthly section header row is merged from A to M, two columns wider
                        // than the casual section, because it adds customer name and company
                        // columns.
                        rowIndex++;
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        mergeRange = "A" + rowIndex.ToString() + ":" + "M" + rowIndex.ToString();
                        mergeRanges.Add(mergeRange);
                        AppendTextCells("A" + rowIndex.ToString(), "XE THÁNG", 4, ref writer);
                        writer.WriteEndElement();
                        rowIndex++;
                        // The view is re-filtered to rows where IDTICKETMONTH is not the empty
                        // string. This reuses the same DefaultView, whose previous filter was
                        // already consumed by ToTable.
                        table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                        writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                            RowIndex = rowIndex
                        });
                        AppendTextCells("A" + rowIndex.ToString(), "STT", 2, ref writer);
                        AppendTextCells("B" + rowIndex.ToString(), "STT THẺ", 2, ref writer);
                        // From here the monthly layout is offset from the casual layout. C and D
                        // hold name and company, so time, plate and staff columns each shift two
                        // letters to the right.
                        AppendTextCells("C" + rowIndex.ToString(), "TÊN KH", 2, ref writer);
                        AppendTextCells("D" + rowIndex.ToString(), "CÔNG TY", 2, ref writer);
                        AppendTextCells("E" + rowIndex.ToString(), "MÃ THẺ", 2, ref writer);
                        AppendTextCells("F" + rowIndex.ToString(), "TG VÀO", 2, ref writer);
                        AppendTextCells("G" + rowIndex.ToString(), "TG RA", 2, ref writer);
                        AppendTextCells("H" + rowIndex.ToString(), "BIỂN SỐ", 2, ref writer);
                        AppendTextCells("I" + rowIndex.ToString(), "LOẠI XE", 2, ref writer);
                        AppendTextCells("J" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                        AppendTextCells("K" + rowIndex.ToString(), "NHÂN VIÊN RA", 2, ref writer);
                        AppendTextCells("L" + rowIndex.ToString(), "TIỀN THU", 2, ref writer);
                        AppendTextCells("M" + rowIndex.ToString(), "MÁY", 2, ref writer);
                        writer.WriteEndElement();
                        // rowNumber restarts so that this section's STT also counts from 1.
                        rowNumber = 0;
                        foreach (DataRow monthlyRow in table.Tables[0].DefaultView.ToTable().Rows)
                        {
                            rowNumber++;
                            rowIndex++;
                            writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row {
                                RowIndex = rowIndex
                            });
                            // k runs from 0 through 12 and covers all thirteen cases, A through M.
                            for (int k = 0; k <= 12; k++)
                            {
                                try
                                {
                                    switch (columnNames[k].ToString())
                                    {
                                        case "A":
                                        {
                                            AppendNumericCell(columnNames[k] + rowIndex.ToString(), rowNumber.ToString(), ref writer);
                                            continue;
                                        }
                                        case "B":
                                        {
                                            AppendNumericCell(columnNames[k] + rowIndex.ToString(), monthlyRow["sttthe"].ToString(), ref writer);
                                            continue;
                                        }
                                        case "C":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["name"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "D":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["company"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "E":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["id"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "F":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), ((DateTime) monthlyRow["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            continue;
                                        }
                                        case "G":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), ((DateTime) monthlyRow["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            continue;
                                        }
                                        case "H":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["digit"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "I":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["loaixe"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "J":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["idin"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "K":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["idout"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                        case "L":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["cost"].ToString(), 8, ref writer);
                                            continue;
                                        }
                                        case "M":
                                        {
                                            AppendTextCells(columnNames[k] + rowIndex.ToString(), monthlyRow["computer"].ToString(), 3, ref writer);
                                            continue;
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // Unlike the earlier sections, a failed cell here is logged.
                                    // The message is followed by the row number and the row's
                                    // sttthe value, with no separator between them.
                                    Trace.WriteLine($"Failed, exception thrown: {exception.Message}{rowNumber.ToString()}{monthlyRow["sttthe"].ToString()}");
                                }
                            }
                            writer.WriteEndElement();
                        }
                        // This closes SheetData, so MergeCells comes right after it inside
                        // Worksheet.
                        writer.WriteEndElement();
                        writer.WriteStartElement(new MergeCells());
                        for (int i = 0; i < mergeRanges.Count; i++)
                        {
                            // Each collected range becomes one MergeCell, in the order the rows
                            // were written. Examples are A1:K2, A3:L3 and B4:D4.
                            writer.WriteElement(new MergeCell
                            {
                                Reference = new StringValue(mergeRanges[i])
                            });
                        }
                        // This closes MergeCells. The next end closes the Worksheet opened at the
                        // start of the stream.
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        // Close flushes the streamed XML into sheetPart. Everything after this
                        // point reads the finished content back.
                        writer.Close();
                    }
                    catch (Exception exception2)
                    {
                        // An exception inside the writer block is logged here. Execution then goes
                        // on to the save step below.
                        Trace.WriteLine($"Failed, exception thrown: {exception2.Message}");
                    }
                    // This step runs after the writer block whether or not it failed. It then
                    // loads sheetPart.Worksheet from whatever the part holds.
                    try
                    {
                        if (sheetPart != null)
                        {
                            // This SetColumnWidth overload works on the loaded Worksheet DOM with
                            // column 4 and width 30.0. It is a separate call from the
                            // attribute-list overload used while streaming.
                            SetColumnWidth(sheetPart.Worksheet, 4, 30.0);
                            sheetPart.Worksheet.Save();
                        }
                        // The workbook DOM, with its BookViews and Sheets, is saved explicitly
                        // before the using block disposes the package.
                        document.WorkbookPart.Workbook.Save();
                    }
                    catch (Exception exception3)
                    {
                        Trace.WriteLine($"Failed, exception thrown: {exception3.Message}");
                    }
                }
                // This line runs whenever the document disposes without throwing, including after
                // either inner catch has already logged a failure.
                Trace.WriteLine($"Successfully created: {url}");
            }
            catch (Exception exception4)
            {
                // Exceptions from SpreadsheetDocument.Create, from part setup, or from dispose end
                // up here.
                Trace.WriteLine($"Failed, exception thrown: {exception4.Message}");
            }
        }
    }
}

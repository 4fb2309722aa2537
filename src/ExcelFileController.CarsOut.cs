/*
 * Builds a single-sheet .xlsx report at the given path from a DataSet, streaming the sheet with an
 * OpenXmlWriter instead of building the cell tree in memory. Excel_XeDaRa writes a title block,
 * then a summary table from Tables[1], then two detail tables from Tables[0], split by whether
 * IDTICKETMONTH is an empty string. A running rowIndex numbers every row. Merged ranges are
 * collected in a list while rows are written, because mergeCells must come after sheetData. Cell
 * writing, styles, column letters and text cleanup go through helpers of the partial
 * ExcelController class, and any exception is caught and only reported through Trace.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;

namespace LorveLio
{
    /// <summary>
    /// Provides methods for creating and manipulating Excel documents.
    /// </summary>
    public partial class ExcelController
    {
        /// <summary>
        /// Creates a spreadsheet with the file name passed in as a paramter.
        /// </summary>
        public static void Excel_XeDaRa(DataSet table, string timestart, string timeend, string url)
        {
            // Any exception inside, including one from creating the file at url, ends the method
            // through the outer catch. Callers therefore get no exception and can learn of a
            // failure only from Trace output.
            try
            {
                // Disposing the document at the end of the using block is what flushes and closes
                // the package, so the success trace below is written only after that has happened.
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {

                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();

                    // bookViews is appended before sheets because the workbook schema requires
                    // that child order.
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    // The stylesheet is created and saved before any cell is written, since the
                    // style numbers passed to AppendTextCells and AppendNumericCells refer to
                    // entries in it.
                    WorkbookStylesPart stylePart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();
                    Stylesheet sheet = GenerateStyleSheetExcel();
                    stylePart.Stylesheet = sheet;
                    stylePart.Stylesheet.Save();
                    uint sheetId = 1;
                    Sheets sheets2 = document.WorkbookPart.Workbook.AppendChild(new Sheets());

                    // Append a new worksheet and associate it with the workbook.

                    worksheetName = "Sheet1";
                    // Only this worksheet part is registered in Sheets. The relationship id from
                    // GetIdOfPart links the Sheet entry to the part that the writer fills below.
                    WorksheetPart worksheetPart2 = document.WorkbookPart.AddNewPart<WorksheetPart>();

                    Sheet sheet2 = new Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(worksheetPart2),
                        SheetId = sheetId,
                        Name = worksheetName
                    };

                    sheets2.Append(sheet2);

                    // Holds merge ranges in A1 notation, gathered as rows are written and emitted
                    // once after sheetData is closed.
                    List<string> listmerger = new List<string>();

                    // UTF-8 encoding keeps the non-ASCII labels and data intact in the part XML.
                    var writer2 = OpenXmlWriter.Create(worksheetPart2, Encoding.UTF8);

                    writer2.WriteStartElement(new Worksheet());

                    // The cols element must come before sheetData in a worksheet, so all widths
                    // are fixed up front. The 5 to 7 and 8 to 10 entries each cover a span of
                    // columns with a single Column element.
                    writer2.WriteStartElement(new Columns());
                    List<OpenXmlAttribute> oAttributes = SetColumnWidth(1, 1, 5);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    oAttributes = SetColumnWidth(2, 2, 16);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    oAttributes = SetColumnWidth(3, 3, 14);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    oAttributes = SetColumnWidth(4, 4, 14);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    oAttributes = SetColumnWidth(5, 7, 12);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    oAttributes = SetColumnWidth(8, 10, 15);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();

                    oAttributes = SetColumnWidth(11, 11, 18);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    oAttributes = SetColumnWidth(12, 12, 15);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    oAttributes = SetColumnWidth(13, 13, 18);
                    writer2.WriteStartElement(new Column(), oAttributes);
                    writer2.WriteEndElement();
                    writer2.WriteEndElement();

                    // Add Sheet Data
                    writer2.WriteStartElement(new SheetData());
                    // allphabets holds one letter per column of Tables[0], and every row loop
                    // below indexes into it. If Tables[0] has fewer columns than a loop's upper
                    // bound, the lookup throws and the empty catch drops that cell; with 11
                    // columns, for example, indexes 11 and 12 fail and L and M stay empty in the
                    // second detail section.
                    int colIndex = table.Tables[0].Columns.Count;
                    string[] allphabets = new string[colIndex];
                    for (int i = 0; i < colIndex; i++)
                        allphabets[i] = GetExcelColumnName(i);

                    // rowIndex only ever grows, because the streaming writer emits rows in the
                    // order written and a worksheet needs ascending row numbers.
                    uint rowIndex = 1;
                    int k = 0;
                    string A1Value;
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The title goes in A1 and its merge A1:K2 spans two rows, which is why
                    // rowIndex then jumps by 2 and row 2 is never written. The literal references
                    // A1, A3 and B4 match rowIndex only while this fixed header layout stays as it
                    // is.
                    AppendTextCells("A1", "THÔNG KÊ XE ĐÃ RA", 6, ref writer2);
                    A1Value = "A" + rowIndex + ":K2";
                    listmerger.Add(A1Value);
                    writer2.WriteEndElement();
                    rowIndex += 2;
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    // timestart and timeend are concatenated into the label exactly as given, with
                    // no parsing or formatting.
                    AppendTextCells("A3", "TỪ " + timestart + " ĐẾN " + timeend, 1, ref writer2);
                    A1Value = "A" + rowIndex + ":" + "L" + rowIndex;
                    listmerger.Add(A1Value);
                    writer2.WriteEndElement();
                    rowIndex += 1;
                    // Row 4 carries the summary heading merged over B4:D4, and row 5 below holds
                    // its three column headings.
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    A1Value = "B" + rowIndex + ":" + "D" + rowIndex;
                    listmerger.Add(A1Value);
                    AppendTextCells("B4", "TỔNG QUÁT", 6, ref writer2);
                    writer2.WriteEndElement();
                    rowIndex += 1;
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("B" + rowIndex, "LOẠI XE", 2, ref writer2);
                    AppendTextCells("C" + rowIndex, "LƯỢNG XE RA", 2, ref writer2);
                    AppendTextCells("D" + rowIndex, "TIỀN THU", 2, ref writer2);
                    writer2.WriteEndElement();
                    // Each row of Tables[1] becomes one summary row, starting at row 6, and must
                    // supply the columns name, ra and tien. With three rows, for example, they
                    // land on rows 6, 7 and 8, and the next section heading goes on row 9.
                    foreach (DataRow dr in table.Tables[1].Rows)
                    {
                        rowIndex += 1;
                        writer2.WriteStartElement(new Row { RowIndex = rowIndex });

                        // colInx runs 0 to 3, but only letters equal to B, C or D write a cell, so
                        // column A stays empty in these rows.
                        for (int colInx = 0; colInx <= 3; colInx++)
                        {
                            // A failing cell, such as one from a missing column, is skipped by the
                            // empty catch and the loop moves on to the next column. The row
                            // element is still closed afterwards, so the XML stays well formed.
                            try
                            {
                                switch (allphabets[colInx].ToString())
                                {
                                    case "B":
                                        {
                                            // A name containing "Tổng" is written with style 7
                                            // instead of 3, which sets such rows apart from the
                                            // other summary rows.
                                            if (dr["name"].ToString().Contains("Tổng"))
                                            {
                                                AppendTextCells(allphabets[colInx] + rowIndex, dr["name"].ToString(), 7, ref writer2);
                                                break;
                                            }
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr["name"].ToString(), 3, ref writer2);
                                            break;
                                        }
                                    case "C":
                                        {
                                            // AppendNumericCell takes no style index, whereas
                                            // AppendNumericCells below takes one, here 8 for the
                                            // tien value.
                                            AppendNumericCell(allphabets[colInx] + rowIndex, dr["ra"].ToString(), ref writer2);
                                            break;
                                        }
                                    case "D":
                                        {
                                            AppendNumericCells(allphabets[colInx] + rowIndex, dr["tien"].ToString(), 8, ref writer2);

                                            break;
                                        }
                                }
                            }
                            catch
                            {
                            }
                        }
                        writer2.WriteEndElement();
                    }
                    // After the summary, two heading rows follow, each merged across A to K.
                    rowIndex += 1;
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    A1Value = "A" + rowIndex + ":" + "K" + rowIndex;
                    listmerger.Add(A1Value);
                    AppendTextCells("A" + rowIndex, "CHI TIẾT", 6, ref writer2);
                    writer2.WriteEndElement();
                    rowIndex += 1;
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    A1Value = "A" + rowIndex + ":" + "K" + rowIndex;
                    listmerger.Add(A1Value);
                    AppendTextCells("A" + rowIndex, "XE VÃNG LAI", 4, ref writer2);
                    writer2.WriteEndElement();
                    rowIndex += 1;
                    // This filter keeps the rows of Tables[0] whose IDTICKETMONTH equals an empty
                    // string. ToTable below copies the filtered view, so these are the rows the
                    // first detail section lists.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex, "STT", 2, ref writer2);
                    AppendTextCells("B" + rowIndex, "STT THẺ", 2, ref writer2);
                    AppendTextCells("C" + rowIndex, "MÃ THẺ", 2, ref writer2);
                    AppendTextCells("D" + rowIndex, "TG VÀO", 2, ref writer2);
                    AppendTextCells("E" + rowIndex, "TG RA", 2, ref writer2);
                    AppendTextCells("F" + rowIndex, "BIỂN SỐ", 2, ref writer2);
                    AppendTextCells("G" + rowIndex, "LOẠI XE", 2, ref writer2);
                    AppendTextCells("H" + rowIndex, "NHÂN VIÊN VÀO", 2, ref writer2);
                    AppendTextCells("I" + rowIndex, "NHÂN VIÊN RA", 2, ref writer2);
                    AppendTextCells("J" + rowIndex, "TIỀN THU", 2, ref writer2);
                    AppendTextCells("K" + rowIndex, "MÁY", 2, ref writer2);
                    writer2.WriteEndElement();
                    // k restarts at 0 for each section, so column A numbers that section's rows
                    // from 1.
                    k = 0;
                    foreach (DataRow dr2 in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        k += 1;
                        rowIndex += 1;
                        writer2.WriteStartElement(new Row { RowIndex = rowIndex });

                        // colInx runs 0 to 11 while the switch handles only A through K, so an
                        // index whose letter matches no case writes nothing.
                        for (int colInx = 0; colInx <= 11; colInx++)
                        {
                            try
                            {
                                switch (allphabets[colInx].ToString())
                                {
                                    case "A":
                                        {
                                            // The serial number and sttthe are written as numeric
                                            // cells. Their text is passed to the helper exactly as
                                            // ToString produced it.
                                            AppendNumericCell(allphabets[colInx] + rowIndex, k.ToString(), ref writer2);
                                            break;
                                        }
                                    case "B":
                                        {
                                            AppendNumericCell(allphabets[colInx] + rowIndex, dr2["sttthe"].ToString(), ref writer2);
                                            break;
                                        }
                                    case "C":
                                        {
                                            // The id value passes through
                                            // RemoveTroublesomeCharacters before it is written as
                                            // text.
                                            string value = RemoveTroublesomeCharacters(dr2["id"].ToString());

                                            AppendTextCells(allphabets[colInx] + rowIndex, value, 3, ref writer2);
                                            break;
                                        }
                                    case "D":
                                        {
                                            // TIMESTART and TIMEEND are cast to DateTime, so a
                                            // DBNull or non-date value throws and the empty catch
                                            // leaves that cell blank. Valid values become
                                            // day/month/year text on a 24-hour clock, not Excel
                                            // date serials.
                                            AppendTextCells(allphabets[colInx] + rowIndex, ((DateTime)dr2["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer2);

                                            break;
                                        }
                                    case "E":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, ((DateTime)dr2["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer2);

                                            break;
                                        }
                                    case "F":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["digit"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                    case "G":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["loaixe"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                    case "H":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["idin"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                    case "I":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["idout"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                    case "J":
                                        {
                                            AppendNumericCells(allphabets[colInx] + rowIndex, dr2["cost"].ToString(), 8, ref writer2);

                                            break;
                                        }
                                    case "K":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["computer"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                }
                            }
                            catch
                            {
                            }
                        }
                        writer2.WriteEndElement();
                    }
                    // This heading is merged A to M, two columns wider than the first detail
                    // section, because this table adds the name and company columns.
                    rowIndex += 1;
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    A1Value = "A" + rowIndex + ":" + "M" + rowIndex;
                    listmerger.Add(A1Value);
                    AppendTextCells("A" + rowIndex, "XE THÁNG", 4, ref writer2);
                    writer2.WriteEndElement();
                    rowIndex += 1;
                    // The opposite filter keeps rows with a non-empty IDTICKETMONTH. It stays set
                    // on Tables[0].DefaultView after the method returns, so the caller's view
                    // remains filtered this way.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                    writer2.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex, "STT", 2, ref writer2);
                    AppendTextCells("B" + rowIndex, "STT THẺ", 2, ref writer2);
                    AppendTextCells("C" + rowIndex, "TÊN KH", 2, ref writer2);
                    AppendTextCells("D" + rowIndex, "CÔNG TY", 2, ref writer2);
                    AppendTextCells("E" + rowIndex, "MÃ THẺ", 2, ref writer2);
                    AppendTextCells("F" + rowIndex, "TG VÀO", 2, ref writer2);
                    AppendTextCells("G" + rowIndex, "TG RA", 2, ref writer2);
                    AppendTextCells("H" + rowIndex, "BIỂN SỐ", 2, ref writer2);
                    AppendTextCells("I" + rowIndex, "LOẠI XE", 2, ref writer2);
                    AppendTextCells("J" + rowIndex, "NHÂN VIÊN VÀO", 2, ref writer2);
                    AppendTextCells("K" + rowIndex, "NHÂN VIÊN RA", 2, ref writer2);
                    AppendTextCells("L" + rowIndex, "TIỀN THU", 2, ref writer2);
                    AppendTextCells("M" + rowIndex, "MÁY", 2, ref writer2);
                    writer2.WriteEndElement();
                    k = 0;
                    foreach (DataRow dr2 in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        k += 1;
                        rowIndex += 1;
                        writer2.WriteStartElement(new Row { RowIndex = rowIndex });

                        // Letters A to M are needed here, so Tables[0] must have at least 13
                        // columns for every cell of these rows to appear.
                        for (int colInx = 0; colInx <= 12; colInx++)
                        {
                            try
                            {
                                switch (allphabets[colInx].ToString())
                                {
                                    case "A":
                                        {
                                            AppendNumericCell(allphabets[colInx] + rowIndex, k.ToString(), ref writer2);
                                            break;
                                        }
                                    case "B":
                                        {
                                            AppendNumericCell(allphabets[colInx] + rowIndex, dr2["sttthe"].ToString(), ref writer2);
                                            break;
                                        }
                                    case "C":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["name"].ToString(), 3, ref writer2);
                                            break;
                                        }
                                    case "D":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["company"].ToString(), 3, ref writer2);
                                            break;
                                        }
                                    case "E":
                                        {
                                            string value = RemoveTroublesomeCharacters(dr2["id"].ToString());

                                            AppendTextCells(allphabets[colInx] + rowIndex, value, 3, ref writer2);
                                            break;
                                        }
                                    case "F":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, ((DateTime)dr2["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer2);

                                            break;
                                        }
                                    case "G":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, ((DateTime)dr2["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer2);

                                            break;
                                        }
                                    case "H":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["digit"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                    case "I":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["loaixe"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                    case "J":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["idin"].ToString(), 3, ref writer2);

                                            break;
                                        }
                                    case "K":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["idout"].ToString(), 3, ref writer2);
                                            break;
                                        }
                                    case "L":
                                        {
                                            AppendNumericCells(allphabets[colInx] + rowIndex, dr2["cost"].ToString(), 8, ref writer2);
                                            break;
                                        }
                                    case "M":
                                        {
                                            AppendTextCells(allphabets[colInx] + rowIndex, dr2["computer"].ToString(), 3, ref writer2);
                                            break;
                                        }
                                }
                            }
                            catch
                            {
                            }
                        }
                        writer2.WriteEndElement();
                    }
                    // This closes sheetData. mergeCells has to follow it in the worksheet, which
                    // is why the merge ranges were buffered in listmerger.
                    writer2.WriteEndElement();

                    writer2.WriteStartElement(new MergeCells());
                    for (int vi = 0; vi < listmerger.Count; vi++)
                    {
                        // Each collected range, for example "A3:L3", becomes one mergeCell
                        // element.
                        writer2.WriteElement(new MergeCell() { Reference = new StringValue(listmerger[vi]) });
                    }
                    writer2.WriteEndElement();
                    writer2.WriteEndElement();
                    // Closing the writer completes the worksheet XML; nothing more can be streamed
                    // into this part afterwards.
                    writer2.Close();

                    sheetId++;
                    if (worksheetPart2 != null)
                    {
                        // After Close, the Worksheet of the same part is loaded from the XML the
                        // writer produced. It is then adjusted through another SetColumnWidth
                        // overload and saved back.
                        SetColumnWidth(worksheetPart2.Worksheet, 4, 30);
                        worksheetPart2.Worksheet.Save();
                    }
                    // Saves the workbook so its Sheets entry, pointing at the streamed part, is
                    // written to the package.
                    document.WorkbookPart.Workbook.Save();
                }
                Trace.WriteLine($"Successfully created: {url}");
            }
            catch (Exception ex)
            {
                // Only the message is traced, so the exception type and stack trace are lost, and
                // return ends the method as if it had finished normally.
                Trace.WriteLine($"Failed, exception thrown: {ex.Message}");
                return;
            }

        }
    }
}

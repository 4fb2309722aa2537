/*
 * Writes a one-sheet Excel workbook to the path in url from a DataSet. The sheet has a title and
 * date-range block, a summary table built from the rows of Tables[1], and two detail tables built
 * from Tables[0], split by whether IDTICKETMONTH is empty. The package parts (workbook, stylesheet
 * from GenerateStyleSheetExcel, worksheet) are created through the object model. The worksheet
 * body is streamed with an OpenXmlWriter in schema order: column definitions, then sheet data,
 * then merged ranges collected while the rows were written. Exceptions are caught and reported
 * through Trace, so none reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
namespace LorveLio
{
    public partial class ExcelController
    {
        /// <summary>
        /// Tables[1] must have the columns name, ra and tien, and Tables[0] the detail columns read
        /// below plus IDTICKETMONTH; timestart and timeend are only concatenated into the row 3
        /// caption, never parsed, and url is the file path handed to SpreadsheetDocument.Create.
        /// </summary>
        public static void Excel_XeRaVao(DataSet table, string timestart, string timeend, string url)
        {
            // This outer try covers creating and disposing the package, so a bad path or a failure
            // while the using block saves on dispose ends up in the catch at the bottom instead of
            // propagating.
            try
            {
                // Create a spreadsheet document by supplying the filepath.
                using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    // Add a WorkbookPart to the document.
                    spreadSheet.AddWorkbookPart();
                    spreadSheet.WorkbookPart.Workbook = new Workbook();

                    // A BookViews element with one WorkbookView is appended so the workbook
                    // declares a view for its sheet.
                    spreadSheet.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    // add a stylepart to the workbook
                    WorkbookStylesPart stylePart = spreadSheet.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    // This part gets an empty Worksheet but is never referenced by a Sheet entry;
                    // the sheet that holds the data is newWorksheetPart below.
                    WorksheetPart sheetPart = spreadSheet.WorkbookPart.AddNewPart<WorksheetPart>();
                    sheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet();
                    // The stylesheet has to be attached before cells are written, because the
                    // numeric style arguments passed to AppendTextCells and AppendNumericCells are
                    // only meaningful against this stylesheet.
                    Stylesheet sheet = GenerateStyleSheetExcel();
                    stylePart.Stylesheet = sheet;
                    stylePart.Stylesheet.Save();

                    uint sheetId = 1;
                    // Append a new worksheet and associate it with the workbook.
                    Sheets sheets = spreadSheet.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // worksheetName is not declared in this method, so this assigns a static
                    // member of ExcelController that other parts of the class can also see.
                    worksheetName = "Sheet1";
                    // Add Sheets to the Workbook.
                    WorksheetPart newWorksheetPart = spreadSheet.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet entry links the workbook to the worksheet part through the
                    // relationship id from GetIdOfPart; without it the streamed part would not
                    // appear as a tab.
                    Sheet sheet1 = new Sheet()
                    {
                        Id = spreadSheet.WorkbookPart.GetIdOfPart(newWorksheetPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet1);

                    // Merge ranges such as "A1:K2" are gathered here during row writing, because
                    // mergeCells must follow sheetData in the worksheet XML and the streaming
                    // writer cannot go back and insert them.
                    List<string> merges = new List<string>();

                    // Write to the worksheet part.
                    try
                    {
                        // The writer streams XML straight into newWorksheetPart, so every
                        // WriteStartElement needs a matching WriteEndElement in the right order,
                        // and nothing written is visible through newWorksheetPart.Worksheet until
                        // Close is called.
                        OpenXmlWriter writer = OpenXmlWriter.Create(newWorksheetPart, Encoding.UTF8);
                        writer.WriteStartElement(new Worksheet());
                        writer.WriteStartElement(new Columns());

                        // Each SetColumnWidth call builds the attribute list for one Column
                        // element from a first column, last column and width; for example 5, 7, 12
                        // gives columns 5 to 7 a shared width of 12.
                        List<OpenXmlAttribute> oxa = SetColumnWidth(1, 1, 5);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(2, 2, 16);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(3, 3, 14);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(4, 4, 14);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(5, 7, 12);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(8, 10, 15);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(11, 11, 18);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(12, 12, 15);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        oxa = SetColumnWidth(13, 13, 18);
                        writer.WriteStartElement(new Column(), oxa);
                        writer.WriteEndElement();

                        // This closes the Columns element; it has to come before SheetData to keep
                        // the required element order.
                        writer.WriteEndElement();
                        writer.WriteStartElement(new SheetData());
                        // headername holds one letter per column of Tables[0], so its length
                        // limits the indexes the row loops below can use. An index past its end
                        // throws, that throw is swallowed by the per-cell catch, and the cell is
                        // left out.
                        int columncount = table.Tables[0].Columns.Count;
                        bool[] columnembolden = new bool[columncount];
                        bool[] columnmerge = new bool[columncount];
                        string[] headername = new string[columncount];
                        for (int i = 0; i < columncount; i++)
                            headername[i] = GetExcelColumnName(i);

                        // Row numbers are tracked by hand and every row written later advances
                        // this counter, so the literal references "A1", "A3" and "B4" below stay
                        // correct only while this fixed sequence of title rows is kept.
                        uint rowindex = 1;
                        string cellValue = "";
                        int columnindex = 0;
                        //createheader
                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        // The title sits in A1 but its merge covers A1:K2, which is why the
                        // counter then jumps by 2 and no row 2 element is ever written.
                        AppendTextCells("A1", "THÔNG KÊ XE RA VÀO", 6, ref writer);
                        cellValue = "A" + rowindex.ToString() + ":" + "K2";
                        merges.Add(cellValue);
                        writer.WriteEndElement();
                        rowindex = rowindex + 2;

                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        // The period caption on row 3 is merged across A3:L3, one column wider
                        // than the title merge.
                        AppendTextCells("A3", "TỪ " + timestart + " ĐẾN " + timeend, 1, ref writer);
                        cellValue = "A" + rowindex.ToString() + ":" + "L" + rowindex.ToString();
                        merges.Add(cellValue);
                        writer.WriteEndElement();
                        rowindex++;

                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        // The summary heading on row 4 is merged over B4:D4 to span the three
                        // summary columns written on row 5.
                        cellValue = "B" + rowindex.ToString() + ":" + "D" + rowindex.ToString();
                        merges.Add(cellValue);
                        AppendTextCells("B4", "TỔNG QUÁT", 6, ref writer);
                        writer.WriteEndElement();
                        rowindex++;

                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        AppendTextCells("B" + rowindex.ToString(), "LOẠI XE", 2, ref writer);
                        AppendTextCells("C" + rowindex.ToString(), "LƯỢNG XE RA", 2, ref writer);
                        AppendTextCells("D" + rowindex.ToString(), "TIỀN THU", 2, ref writer);
                        writer.WriteEndElement();

                        // Each summary row comes from Tables[1]. Index 0 maps to a letter with no
                        // case in the switch, so column A stays empty and only B, C and D are
                        // filled. Starting from row 5 for the headers, the first data row is 6.
                        foreach (DataRow row in table.Tables[1].Rows)
                        {
                            rowindex++;
                            writer.WriteStartElement(new Row { RowIndex = rowindex });
                            for (int i = 0; i <= 3; i++)
                            {
                                try
                                {
                                    string headtri = headername[i].ToString();
                                    switch (headtri)
                                    {
                                        case "B":
                                            // Contains is an ordinal, case-sensitive substring
                                            // test, so only names containing "Tổng" exactly as
                                            // written get the alternate style 7; every other name
                                            // gets style 3.
                                            if (!row["name"].ToString().Contains("Tổng"))
                                                AppendTextCells(headername[i] + rowindex.ToString(), row["name"].ToString(), 3, ref writer);
                                            else
                                                AppendTextCells(headername[i] + rowindex.ToString(), row["name"].ToString(), 7, ref writer);
                                            break;
                                        case "C":
                                            // The "ra" count goes through AppendNumericCell, which
                                            // takes no style argument, while the "tien" amount
                                            // below uses AppendNumericCells with style 8.
                                            AppendNumericCell(headername[i] + rowindex.ToString(), row["ra"].ToString(), ref writer);
                                            break;
                                        case "D":
                                            AppendNumericCells(headername[i] + rowindex.ToString(), row["tien"].ToString(), 8, ref writer);
                                            break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            writer.WriteEndElement();
                        }

                        // XE VANG LAI
                        rowindex++;
                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        cellValue = "A" + rowindex.ToString() + ":" + "K" + rowindex.ToString();
                        merges.Add(cellValue);
                        AppendTextCells("A" + rowindex.ToString(), "CHI TIẾT", 6, ref writer);
                        writer.WriteEndElement();

                        rowindex++;
                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        cellValue = "A" + rowindex.ToString() + ":" + "K" + rowindex.ToString();
                        merges.Add(cellValue);
                        AppendTextCells("A" + rowindex.ToString(), "XE VÃNG LAI", 4, ref writer);
                        writer.WriteEndElement();

                        rowindex++;
                        // The DataView filter keeps only rows whose IDTICKETMONTH equals the empty
                        // string. The filter is changed again later for the second section, so the
                        // ToTable copy taken in the loop below is what freezes this selection.
                        table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        AppendTextCells("A" + rowindex.ToString(), "STT", 2, ref writer);
                        AppendTextCells("B" + rowindex.ToString(), "STT THẺ", 2, ref writer);
                        AppendTextCells("C" + rowindex.ToString(), "MÃ THẺ", 2, ref writer);
                        AppendTextCells("D" + rowindex.ToString(), "TG VÀO", 2, ref writer);
                        AppendTextCells("E" + rowindex.ToString(), "TG RA", 2, ref writer);
                        AppendTextCells("F" + rowindex.ToString(), "BIỂN SỐ", 2, ref writer);
                        AppendTextCells("G" + rowindex.ToString(), "LOẠI XE", 2, ref writer);
                        AppendTextCells("H" + rowindex.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                        AppendTextCells("I" + rowindex.ToString(), "NHÂN VIÊN RA", 2, ref writer);
                        AppendTextCells("J" + rowindex.ToString(), "TIỀN THU", 2, ref writer);
                        AppendTextCells("K" + rowindex.ToString(), "MÁY", 2, ref writer);
                        writer.WriteEndElement();

                        // stt restarts at 1 for each detail section and counts only the rows
                        // written in that section, independent of rowindex; for instance the third
                        // filtered row gets stt 3 whatever sheet row it lands on.
                        int stt = 0;
                        // ToTable copies the filtered rows in view order into a new DataTable, so
                        // the loop reads a snapshot rather than the live view.
                        foreach (DataRow row in table.Tables[0].DefaultView.ToTable().Rows)
                        {
                            stt++;
                            rowindex++;
                            writer.WriteStartElement(new Row { RowIndex = rowindex });
                            // Indexes 0 to 11 give letters A to L, but the switch has cases only
                            // through K, so index 11 writes nothing in this section.
                            for (int i = 0; i <= 11; i++)
                            {
                                try
                                {
                                    string headtri = headername[i].ToString();
                                    switch (headtri)
                                    {
                                        case "A":
                                            AppendNumericCell(headername[i] + rowindex.ToString(), stt.ToString(), ref writer);
                                            break;
                                        case "B":
                                            AppendNumericCell(headername[i] + rowindex.ToString(), row["sttthe"].ToString(), ref writer);
                                            break;
                                        case "C":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["id"].ToString(), 3, ref writer);
                                            break;
                                        case "D":
                                            // The direct cast throws when TIMESTART holds DBNull
                                            // or a non-DateTime value. The catch then skips just
                                            // this cell, and the format gives text such as
                                            // "05/03/2024 14:07" stored as text, not as an Excel
                                            // date.
                                            AppendTextCells(headername[i] + rowindex.ToString(), ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            break;
                                        case "E":
                                            AppendTextCells(headername[i] + rowindex.ToString(), ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            break;
                                        case "F":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["digit"].ToString(), 3, ref writer);
                                            break;
                                        case "G":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["loaixe"].ToString(), 3, ref writer);
                                            break;
                                        case "H":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["idin"].ToString(), 3, ref writer);
                                            break;
                                        case "I":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["idout"].ToString(), 3, ref writer);
                                            break;
                                        case "J":
                                            AppendNumericCells(headername[i] + rowindex.ToString(), row["cost"].ToString(), 8, ref writer);
                                            break;
                                        case "K":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["computer"].ToString(), 3, ref writer);
                                            break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            writer.WriteEndElement();
                        }

                        //XE THANG
                        rowindex++;
                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        // The monthly-ticket heading is merged across A to M because this section
                        // has two more columns than the casual-vehicle section, which is merged
                        // only to K.
                        cellValue = "A" + rowindex.ToString() + ":" + "M" + rowindex.ToString();
                        merges.Add(cellValue);
                        AppendTextCells("A" + rowindex.ToString(), "XE THÁNG", 4, ref writer);
                        writer.WriteEndElement();

                        rowindex++;
                        // The opposite filter selects rows whose IDTICKETMONTH is not the empty
                        // string, so a row lands in only one of the two detail sections.
                        table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                        writer.WriteStartElement(new Row { RowIndex = rowindex });
                        AppendTextCells("A" + rowindex.ToString(), "STT", 2, ref writer);
                        AppendTextCells("B" + rowindex.ToString(), "STT THẺ", 2, ref writer);
                        AppendTextCells("C" + rowindex.ToString(), "TÊN KH", 2, ref writer);
                        AppendTextCells("D" + rowindex.ToString(), "CÔNG TY", 2, ref writer);
                        AppendTextCells("E" + rowindex.ToString(), "MÃ THẺ", 2, ref writer);
                        AppendTextCells("F" + rowindex.ToString(), "TG VÀO", 2, ref writer);
                        AppendTextCells("G" + rowindex.ToString(), "TG RA", 2, ref writer);
                        AppendTextCells("H" + rowindex.ToString(), "BIỂN SỐ", 2, ref writer);
                        AppendTextCells("I" + rowindex.ToString(), "LOẠI XE", 2, ref writer);
                        AppendTextCells("J" + rowindex.ToString(), "NHÂN VIÊN VÀO", 2, ref writer);
                        AppendTextCells("K" + rowindex.ToString(), "NHÂN VIÊN RA", 2, ref writer);
                        AppendTextCells("L" + rowindex.ToString(), "TIỀN THU", 2, ref writer);
                        AppendTextCells("M" + rowindex.ToString(), "MÁY", 2, ref writer);
                        writer.WriteEndElement();

                        stt = 0;
                        foreach (DataRow row in table.Tables[0].DefaultView.ToTable().Rows)
                        {
                            stt++;
                            rowindex++;
                            writer.WriteStartElement(new Row { RowIndex = rowindex });
                            // Indexes 0 to 12 cover A to M, matching the thirteen header cells
                            // above, so this loop needs at least 13 columns in Tables[0] for
                            // column M to be reached.
                            for (int i = 0; i <= 12; i++)
                            {
                                try
                                {
                                    string headtri = headername[i].ToString();
                                    switch (headtri)
                                    {
                                        case "A":
                                            AppendNumericCell(headername[i] + rowindex.ToString(), stt.ToString(), ref writer);
                                            break;
                                        case "B":
                                            AppendNumericCell(headername[i] + rowindex.ToString(), row["sttthe"].ToString(), ref writer);
                                            break;
                                        case "C":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["name"].ToString(), 3, ref writer);
                                            break;
                                        case "D":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["company"].ToString(), 3, ref writer);
                                            break;
                                        case "E":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["id"].ToString(), 3, ref writer);
                                            break;
                                        case "F":
                                            AppendTextCells(headername[i] + rowindex.ToString(), ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            break;
                                        case "G":
                                            AppendTextCells(headername[i] + rowindex.ToString(), ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                            break;
                                        case "H":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["digit"].ToString(), 3, ref writer);
                                            break;
                                        case "I":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["loaixe"].ToString(), 3, ref writer);
                                            break;
                                        case "J":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["idin"].ToString(), 3, ref writer);
                                            break;
                                        case "K":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["idout"].ToString(), 3, ref writer);
                                            break;
                                        case "L":
                                            // Here cost is written through AppendTextCells with
                                            // style 8, so it is stored as a string cell, unlike
                                            // the casual-vehicle section, where it goes through
                                            // AppendNumericCells.
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["cost"].ToString(), 8, ref writer);
                                            break;
                                        case "M":
                                            AppendTextCells(headername[i] + rowindex.ToString(), row["computer"].ToString(), 3, ref writer);
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The trace message appends stt and the row's sttthe value
                                    // directly after the exception text with no separator. Reading
                                    // row["sttthe"] inside the catch can itself throw, and such a
                                    // throw escapes to the outer catch.
                                    System.Diagnostics.Trace.WriteLine("Failed, exception thrown: " + ex.Message + stt.ToString() + row["sttthe"].ToString());
                                }
                            }
                            writer.WriteEndElement();
                        }

                        // This ends SheetData; the MergeCells block written next must follow it
                        // inside the still-open Worksheet element.
                        writer.WriteEndElement();

                        // Each collected range becomes one MergeCell. If the list were empty, an
                        // empty MergeCells element would still be written.
                        writer.WriteStartElement(new MergeCells());
                        for (int i = 0; i < merges.Count; i++)
                        {
                            writer.WriteElement(new MergeCell() { Reference = new StringValue(merges[i]) });
                        }
                        writer.WriteEndElement();
                        // This closes the Worksheet opened at the start of streaming, balancing
                        // the first WriteStartElement.
                        writer.WriteEndElement();

                        // Close finishes the stream into the part. If an exception skips it, the
                        // catch below only logs, and the later step that reads
                        // newWorksheetPart.Worksheet works on whatever the part holds.
                        writer.Close();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                    }

                    try
                    {
                        // Reading newWorksheetPart.Worksheet after the writer is closed loads the
                        // streamed XML into the object model, which is why this width change runs
                        // in a separate step after streaming.
                        sheetId++;
                        if (newWorksheetPart != null)
                        {
                            // This is the SetColumnWidth overload that takes a loaded Worksheet;
                            // it is called with column 4 and width 30 after the Column elements
                            // written during streaming, and Save writes the changed DOM back into
                            // the part.
                            SetColumnWidth(newWorksheetPart.Worksheet, 4, 30);
                            newWorksheetPart.Worksheet.Save();
                        }
                        // The workbook DOM (BookViews and Sheets) is saved explicitly here;
                        // disposing the package at the end of the using block then writes the file
                        // to url.
                        spreadSheet.WorkbookPart.Workbook.Save();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                    }
                }

                // This success line is written whenever the package disposes without throwing,
                // even if one of the inner catches has already logged a failure while writing rows
                // or saving.
                System.Diagnostics.Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                // Because every exception ends here and the method returns void, a caller gets no
                // error signal; failures are visible only in the Trace output.
                System.Diagnostics.Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                return;
            }
        }
    }
}

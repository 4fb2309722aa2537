/*
 * Builds a single-sheet revenue report workbook from a DataSet and streams its rows with
 * OpenXmlWriter. Tables[1] lists parts, with column 0 used as an id and column 1 as a display
 * name, and Tables[0] holds ticket rows that are filtered for each part by idpart and by whether
 * idticketmonth is set. The chon argument picks the sections: 1 writes only the monthly-ticket
 * section, 2 only the walk-in section, and any other value writes both followed by a combined
 * total. Merge ranges are collected in a list while rows stream out, then written as MergeCells
 * once SheetData is closed. The TRACE define keeps the Trace.WriteLine success and failure
 * messages compiled in.
 */
#define TRACE
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Cell = DocumentFormat.OpenXml.Spreadsheet.Cell;
using Row = DocumentFormat.OpenXml.Spreadsheet.Row;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Fonts = DocumentFormat.OpenXml.Spreadsheet.Fonts;
using Alignment = DocumentFormat.OpenXml.Spreadsheet.Alignment;



namespace LorveLio
{
    public partial class ExcelController
    {

        /// <summary>
        /// Writes the report to url. The title fills the merged block A1:L2 and the date fills row
        /// 3. Any exception during the build is traced and swallowed, so the method always returns
        /// normally, and the using block disposes the package before the catch runs.
        /// </summary>
        public static void Excel_ThongKeCT(string title, string date, string url, DataSet table, int chon)
        {
            // MainForm1 passes no path ("") and leaves the choice to the user.
            if (url == "")
            {
                // SaveAs receives a callback that calls this method again with the chosen path and
                // the same arguments. The early return means this call writes nothing itself, so
                // all writing happens in the call that has a non-empty url.
                SaveAs(title, path => Excel_ThongKeCT(title, date, path, table, chon));
                return;
            }

            try
            {
                // Everything below must finish inside the using block so the package is saved and
                // closed when it is disposed.
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    document.AddWorkbookPart();

                    document.WorkbookPart.Workbook = new Workbook();

                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    WorkbookStylesPart stylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();// add styles xf 
                    WorksheetPart NewworksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();//add content sheet
                    NewworksheetPart.Worksheet = new Worksheet();
                    // The stylesheet from GenerateStyleSheetExcel is attached and saved into its
                    // own part before any cells exist.
                    Stylesheet stylesheet = GenerateStyleSheetExcel();//add stylesheet
                    stylesPart.Stylesheet = stylesheet;
                    stylesPart.Stylesheet.Save();
                    //add sheet
                    uint sheetId = 1;
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // Sets the class-level worksheetName field, which then names the workbook's
                    // single Sheet entry.
                    worksheetName = "Sheet1";

                    // This part is the one registered in Sheets through its relationship id, and
                    // it is the part the writer streams into.
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    Sheet sheet = new Sheet() { Id = document.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId, Name = worksheetName };
                    sheets.Append(sheet);
                    //create list merge cell for Excell file

                    List<string> listOfmerge = new List<string>();
                    // The writer streams XML directly into worksheetPart, so elements must be
                    // written in schema order (Columns, then SheetData, then MergeCells) and each
                    // WriteStartElement needs a matching WriteEndElement. Merge references are
                    // therefore held in listOfmerge until SheetData is finished.
                    OpenXmlWriter writer = OpenXmlWriter.Create(worksheetPart, Encoding.UTF8);

                    //Set width
                    writer.WriteStartElement(new Worksheet());
                    writer.WriteStartElement(new Columns());
                    // Seven Column entries are written. Their first two arguments together cover
                    // columns 1 through 12 with no gaps, matching the twelve columns A to L used
                    // by every row below.
                    List<OpenXmlAttribute> ColumnValuesOption = SetColumnWidth(1, 1, 5);
                    writer.WriteStartElement(new Column(), ColumnValuesOption);
                    writer.WriteEndElement();
                    ColumnValuesOption = SetColumnWidth(2, 2, 10);
                    writer.WriteStartElement(new Column(), ColumnValuesOption);
                    writer.WriteEndElement();
                    ColumnValuesOption = SetColumnWidth(3, 3, 16);
                    writer.WriteStartElement(new Column(), ColumnValuesOption);
                    writer.WriteEndElement();
                    ColumnValuesOption = SetColumnWidth(4, 5, 12);
                    writer.WriteStartElement(new Column(), ColumnValuesOption);
                    writer.WriteEndElement();
                    ColumnValuesOption = SetColumnWidth(6, 7, 15);
                    writer.WriteStartElement(new Column(), ColumnValuesOption);
                    writer.WriteEndElement();
                    ColumnValuesOption = SetColumnWidth(8, 10, 12);
                    writer.WriteStartElement(new Column(), ColumnValuesOption);
                    writer.WriteEndElement();
                    ColumnValuesOption = SetColumnWidth(11, 12, 14);
                    writer.WriteStartElement(new Column(), ColumnValuesOption);
                    writer.WriteEndElement();
                    //End
                    writer.WriteEndElement();
                    writer.WriteStartElement(new SheetData());
                    // The name table is sized from the column count of Tables[0], but the data
                    // loops read excelColumnNames[0..11]. If Tables[0] has fewer than 12 columns,
                    // the missing indexes throw inside the per-cell try and those cells are left
                    // out.
                    int colCount = table.Tables[0].Columns.Count;
                    bool[] dateColumn = new bool[colCount];
                    bool[] decimalColumn = new bool[colCount];
                    string[] excelColumnNames = new string[colCount];
                    for (int i = 0; i < colCount; i++) excelColumnNames[i] = GetExcelColumnName(i);

                    // rowIdex only ever grows, which keeps RowIndex ascending as OpenXmlWriter
                    // emits rows in order. Trace: title on row 1 (merged down through row 2), date
                    // on row 3, blank row 4, then the first section starts at row 5.
                    uint rowIdex = 1;

                    // Holds the monthly section's sum. It stays 0 when chon is 2, so the combined
                    // total then equals the walk-in total.
                    int TotalCostAll = 0;

                    ///Title
                    writer.WriteStartElement(new Row { RowIndex = rowIdex });

                    // The title merge covers A1:L2, so no row 2 is ever written and the index
                    // jumps by two afterwards.
                    AppendTextCells("A1", title, 6, ref writer);
                    var Mergecell = "A" + rowIdex + ":L2";
                    listOfmerge.Add(Mergecell);
                    writer.WriteEndElement();



                    ///Date
                    rowIdex += 2;
                    writer.WriteStartElement(new Row { RowIndex = rowIdex });

                    // The date text goes into a single cell merged across A:L on row 3.
                    AppendTextCells("A3", date, 1, ref writer);
                    Mergecell = "A" + rowIdex + ":L" + rowIdex;
                    listOfmerge.Add(Mergecell);
                    writer.WriteEndElement();

                    rowIdex++;

                    writer.WriteStartElement(new Row { RowIndex = rowIdex });
                    Mergecell = "A" + rowIdex + ":L" + rowIdex;
                    listOfmerge.Add(Mergecell);

                    // Row 4 holds one empty cell merged across A:L, giving a spacer before the
                    // first section.
                    AppendTextCells("A4", "", 1, ref writer);
                    writer.WriteEndElement();

                    ///XE THANG
                    rowIdex += 1;
                    // Runs for every chon other than 2. The banner takes two merged rows and the
                    // column headers follow, for example banner on rows 5–6 and headers on row 7.
                    if (chon != 2)
                    {
                        writer.WriteStartElement(new Row { RowIndex = rowIdex });
                        Mergecell = "A" + rowIdex + ":L" + (rowIdex + 1);
                        listOfmerge.Add(Mergecell);
                        // The literal A5 matches rowIdex here, because this is always the first
                        // row after the fixed top block.
                        AppendTextCells("A5", "XE THÁNG", 9, ref writer);
                        writer.WriteEndElement();

                        rowIdex += 2;
                        writer.WriteStartElement(new Row { RowIndex = rowIdex });

                        // Twelve headers, A to L. The data cells below are written under these
                        // same letters by the switch.
                        AppendTextCells("A" + rowIdex, "STT", 2, ref writer);
                        AppendTextCells("B" + rowIdex, "MÃ THẺ", 2, ref writer);
                        AppendTextCells("C" + rowIdex, "TÊN KHÁCH HÀNG", 2, ref writer);
                        AppendTextCells("D" + rowIdex, "CÔNG TY", 2, ref writer);
                        AppendTextCells("E" + rowIdex, "BIỂN SỐ", 2, ref writer);
                        AppendTextCells("F" + rowIdex, "THỜI GIAN VÀO", 2, ref writer);
                        AppendTextCells("G" + rowIdex, "THỜI GIAN RA", 2, ref writer);
                        AppendTextCells("H" + rowIdex, "SỐ GIỜ", 2, ref writer);
                        AppendTextCells("I" + rowIdex, "SỐ TIỀN", 2, ref writer);
                        AppendTextCells("J" + rowIdex, "MẤT THẺ", 2, ref writer);
                        AppendTextCells("K" + rowIdex, "NHÂN VIÊN VÀO", 2, ref writer);
                        AppendTextCells("L" + rowIdex, "NHÂN VIÊN RA", 2, ref writer);

                        writer.WriteEndElement();
                        // Writes one group per part in Tables[1]. The same Tables[0].DefaultView
                        // is re-filtered for each part, so its contents hold only until the next
                        // RowFilter assignment.
                        foreach (System.Data.DataRow childRow in table.Tables[1].Rows)
                        {
                            int Num = 0;
                            int TotalCost = 0;
                            // Apostrophes in the part id are doubled so the id stays one quoted
                            // literal in the DataView filter expression. The first clause keeps
                            // only rows whose idticketmonth is non-empty and not null.
                            table.Tables[0].DefaultView.RowFilter = "(idticketmonth <> '' and idticketmonth is not null) and idpart = '" + childRow[0].ToString().Replace("'", "''") + "'";
                            // rowIdex advances even when the part has no rows, so an empty part
                            // leaves one unwritten, blank row. Example: after headers on row 7,
                            // part P1 with two rows and part P2 with none give P1's group row 8,
                            // its rows 9 and 10, and a blank row 11.
                            rowIdex++;

                            uint StartPartColumn = rowIdex;
                            if (table.Tables[0].DefaultView.Count > 0)
                            {
                                writer.WriteStartElement(new Row { RowIndex = StartPartColumn });

                                Mergecell = "A" + StartPartColumn + ":H" + StartPartColumn;
                                listOfmerge.Add(Mergecell);

                                AppendTextCells("A" + StartPartColumn, childRow[1].ToString(), 4, ref writer);

                                Mergecell = "J" + StartPartColumn + ":L" + StartPartColumn;
                                listOfmerge.Add(Mergecell);


                                AppendTextCells("J" + StartPartColumn, "", 4, ref writer);
                                writer.WriteEndElement();
                            }
                            
                            // ToTable copies the filtered rows into a new table, and the loop
                            // iterates that copy.
                            foreach (System.Data.DataRow childRow2 in table.Tables[0].DefaultView.ToTable().Rows)
                            {
                                Num++;
                                rowIdex++;
                                uint uriid = rowIdex;
                                // COST is parsed outside the per-cell try. A non-integer or empty
                                // COST therefore ends the whole export through the outer catch,
                                // while a valid value adds into this part's TotalCost.
                                TotalCost += int.Parse(childRow2["COST"].ToString());

                                writer.WriteStartElement(new Row { RowIndex = rowIdex });
                                // Writes one cell for each of the twelve header columns. The
                                // switch picks the field and the helper for each column letter.
                                for (int i = 0; i < 12; i++)
                                {
                                    // The try covers a single cell. A failure such as a DBNull
                                    // TIMESTART, which cannot be cast to DateTime, skips only that
                                    // cell, and the loop continues with the next column.
                                    try
                                    {
                                        switch (excelColumnNames[i].ToString())
                                        {
                                            //a
                                            case "A":
                                                {
                                                    // Column A numbers the rows within the part. It
                                                    // restarts at 1 for each part because Num is reset
                                                    // at the top of the part loop.
                                                    AppendNumericCell(excelColumnNames[i] + uriid.ToString(), int.Parse(Num.ToString()).ToString(), ref writer);
                                                    break;
                                                }
                                            //b
                                            case "B":
                                                {
                                                    var temp1 = childRow2["id"].ToString();
                                                    // Only the card id is passed through
                                                    // RemoveTroublesomeCharacters. The other text
                                                    // columns are written exactly as read.
                                                    var temp2 = RemoveTroublesomeCharacters(temp1);
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), temp2, 3, ref writer);
                                                    break;
                                                }
                                            //c
                                            case "C":
                                                {
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["Name"].ToString(), 3, ref writer);
                                                    break;
                                                }
                                            //d
                                            case "D":
                                                {

                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["COMPANY"].ToString(), 3, ref writer);
                                                    break;
                                                }
                                            case "E":
                                                {
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["DIGIT"].ToString(), 3, ref writer);
                                                    break;
                                                }
                                            case "F":
                                                {
                                                    // Times are formatted as text in the dd/MM/yyyy
                                                    // HH:mm pattern, so the sheet stores strings, not
                                                    // Excel date values.
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), ((DateTime)childRow2["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                                    break;
                                                }
                                            case "G":
                                                {
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), ((DateTime)childRow2["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                                    break;
                                                }
                                            case "H":
                                                {

                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["SUBDATE"].ToString(), 3, ref writer);
                                                    break;
                                                }
                                            case "I":
                                                {
                                                    // COST and MATTHE are passed as their raw strings to
                                                    // AppendNumericCells, while column A uses the
                                                    // separate AppendNumericCell helper.
                                                    AppendNumericCells(excelColumnNames[i] + uriid.ToString(), childRow2["COST"].ToString(), 8, ref writer);

                                                    break;

                                                }
                                            case "J":
                                                {
                                                    AppendNumericCells(excelColumnNames[i] + uriid.ToString(), childRow2["MATTHE"].ToString(), 8, ref writer);
                                                    break;

                                                }
                                            case "K":
                                                {
                                                    
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["IDIN"].ToString(), 3, ref writer);
                                                    break;

                                                }


                                            case "L":
                                                {
                                                    

                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["IDOUT"].ToString(), 3, ref writer);
                                                    break;

                                                }


                                        }
                                    }
                                    catch { }

                                }
                                writer.WriteEndElement();
                            }

                            // Part subtotals are only accumulated here, not printed. The single
                            // total row below shows their sum.
                            TotalCostAll += TotalCost;
                        }
                        rowIdex++;

                        writer.WriteStartElement(new Row { RowIndex = rowIdex });
                        Mergecell = "A" + rowIdex + ":H" + rowIdex;
                        listOfmerge.Add(Mergecell);

                        AppendTextCells("A" + rowIdex, "TỔNG CỘNG", 9, ref writer);

                        AppendNumericCells("I" + rowIdex, TotalCostAll.ToString(), 10, ref writer);

                        Mergecell = "J" + rowIdex + ":L" + rowIdex;
                        listOfmerge.Add(Mergecell);
                        AppendTextCells("J" + rowIdex, "", 9, ref writer);
                        
                        writer.WriteEndElement();

                        // Moves to the row after the total, where the walk-in section starts when
                        // chon is not 1. Trace: a total on row 12 leaves rowIdex at 13, so the
                        // walk-in banner takes rows 13–14 and its headers go on row 15.
                        rowIdex++;

                    }

                    ///Xe van lai
                    if (chon != 1)
                    {
                        // Runs for every chon other than 1. With chon 2 the monthly block was
                        // skipped, so rowIdex is still 5 and this banner takes rows 5–6.
                        writer.WriteStartElement(new Row { RowIndex = rowIdex });
                        Mergecell = "A" + rowIdex + ":L" + (rowIdex + 1);
                        listOfmerge.Add(Mergecell);
                        AppendTextCells("A" + rowIdex, "XE VÃNG LAI", 9, ref writer);
                        writer.WriteEndElement();
                        rowIdex += 2;
                        writer.WriteStartElement(new Row { RowIndex = rowIdex });

                        // This layout has no name or company columns. The plate moves to C, the
                        // times to D and E, hours to F, and cost to G, with COSTBEFORE in H.
                        AppendTextCells("A" + rowIdex, "STT", 2, ref writer);
                        AppendTextCells("B" + rowIdex, "MÃ THẺ", 2, ref writer);
                        AppendTextCells("C" + rowIdex, "BIỂN SỐ", 2, ref writer);
                        AppendTextCells("D" + rowIdex, "THỜI GIAN VÀO", 2, ref writer);
                        AppendTextCells("E" + rowIdex, "THỜI GIAN RA", 2, ref writer);
                        AppendTextCells("F" + rowIdex, "SỐ GIỜ", 2, ref writer);
                        AppendTextCells("G" + rowIdex, "SỐ TIỀN", 2, ref writer);
                        AppendTextCells("H" + rowIdex, "SỐ TIỀN TRƯỚC", 2, ref writer);
                        AppendTextCells("I" + rowIdex, "MẤT THẺ", 2, ref writer);
                        AppendTextCells("J" + rowIdex, "GHI CHÚ", 2, ref writer);
                        AppendTextCells("K" + rowIdex, "NHÂN VIÊN VÀO", 2, ref writer);
                        AppendTextCells("L" + rowIdex, "NHÂN VIÊN RA", 2, ref writer);

                        writer.WriteEndElement();
                        int TotalCostTT = 0;
                        foreach (System.Data.DataRow childRow in table.Tables[1].Rows)
                        {
                            int Num = 0;
                            int TotalCost = 0;
                            // Uses the same filter as the monthly loop with the ticket condition
                            // inverted: rows whose idticketmonth is empty or null.
                            table.Tables[0].DefaultView.RowFilter = "(idticketmonth = '' or idticketmonth is null) and idpart = '" + childRow[0].ToString().Replace("'", "''") + "'";
                            rowIdex++;

                            uint StartPartColumn = rowIdex;
                            if (table.Tables[0].DefaultView.Count > 0)
                            {
                                writer.WriteStartElement(new Row { RowIndex = StartPartColumn });

                                // The group row merges A:F and H:L, leaving G, the cost column in
                                // this layout, outside both merges.
                                Mergecell = "A" + StartPartColumn + ":F" + StartPartColumn;
                                listOfmerge.Add(Mergecell);

                                AppendTextCells("A" + StartPartColumn, childRow[1].ToString(), 4, ref writer);

                                Mergecell = "H" + StartPartColumn + ":L" + StartPartColumn;
                                listOfmerge.Add(Mergecell);


                                AppendTextCells("H" + StartPartColumn, "", 4, ref writer);
                                writer.WriteEndElement();
                            }
                            
                            foreach (System.Data.DataRow childRow2 in table.Tables[0].DefaultView.ToTable().Rows)
                            {
                                Num++;
                                rowIdex++;
                                uint uriid = rowIdex;
                                // As in the monthly loop, COST is parsed outside the per-cell try
                                // and adds into this part's subtotal.
                                TotalCost += int.Parse(childRow2["COST"].ToString());

                                writer.WriteStartElement(new Row { RowIndex = rowIdex });
                                // i <= 11 covers the same twelve columns, A to L, as i < 12 in the
                                // monthly loop.
                                for (int i = 0; i <= 11; i++)
                                {
                                    try
                                    {
                                        switch (excelColumnNames[i].ToString())
                                        {
                                            //a
                                            case "A":
                                                {
                                                    AppendNumericCell(excelColumnNames[i] + uriid.ToString(), int.Parse(Num.ToString()).ToString(), ref writer);
                                                    break;
                                                }
                                            //b
                                            case "B":
                                                {
                                                    var temp1 = childRow2["id"].ToString();
                                                    var temp2 = RemoveTroublesomeCharacters(temp1);
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), temp2, 3, ref writer);
                                                    break;
                                                }
                                            //c
                                            case "C":
                                                {
                                                    
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["DIGIT"].ToString(), 3, ref writer);
                                                    break;
                                                }
                                            //d
                                            case "D":
                                                {

                                                    // Same text formatting of times as in the monthly
                                                    // section, but placed one column further left
                                                    // because this layout has no company column.
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), ((DateTime)childRow2["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                                    break;
                                                }
                                            case "E":
                                                {
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), ((DateTime)childRow2["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                                    break;
                                                }
                                            case "F":
                                                {
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["SUBDATE"].ToString(), 3, ref writer);
                                                    break;
                                                }
                                            case "G":
                                                {
                                                    AppendNumericCells(excelColumnNames[i] + uriid.ToString(), childRow2["COST"].ToString(), 8, ref writer);


                                                    break;

                                                }
                                            case "H":
                                                {
                                                    AppendNumericCells(excelColumnNames[i] + uriid.ToString(), childRow2["COSTBEFORE"].ToString(), 8, ref writer);
                                                    

                                                    break;

                                                }
                                            case "I":
                                                {

                                                    AppendNumericCells(excelColumnNames[i] + uriid.ToString(), childRow2["MATTHE"].ToString(), 8, ref writer);
                                                    break;

                                                }
                                            case "J":
                                                {


                                                    AppendNumericCells(excelColumnNames[i] + uriid.ToString(), childRow2["NOTE"].ToString(), 8, ref writer);
                                                    break;

                                                }
                                            case "K":
                                                {
                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["IDIN"].ToString(), 3, ref writer);
                                                    break;

                                                }


                                            case "L":
                                                {

                                                    AppendTextCells(excelColumnNames[i] + uriid.ToString(), childRow2["IDOUT"].ToString(), 3, ref writer);
                                                    break;

                                                }


                                        }
                                    }
                                    catch { }

                                }
                                writer.WriteEndElement();
                            }

                            // TotalCostTT sums the walk-in parts the same way TotalCostAll sums
                            // the monthly parts.
                            TotalCostTT += TotalCost;
                        }


                        rowIdex++;

                        writer.WriteStartElement(new Row { RowIndex = rowIdex });

                        // The walk-in total row has its label over A:F, the sum in G under the
                        // cost column, and an empty merged H:J.
                        Mergecell = "A" + rowIdex + ":F" + rowIdex;
                        listOfmerge.Add(Mergecell);
                        AppendTextCells("A" + rowIdex, "TỔNG CỘNG", 9, ref writer);

                        AppendNumericCells("G" + rowIdex, TotalCostTT.ToString(), 10, ref writer);

                        Mergecell = "H" + rowIdex + ":J" + rowIdex;
                        listOfmerge.Add(Mergecell);

                        AppendTextCells("H" + rowIdex, "", 9, ref writer);


                        writer.WriteEndElement();
                        rowIdex++;


                        writer.WriteStartElement(new Row { RowIndex = rowIdex });
                        Mergecell = "A" + rowIdex + ":F" + rowIdex;
                        listOfmerge.Add(Mergecell);

                        AppendTextCells("A" + rowIdex, "TIỀN THU TỔNG CỘNG", 9, ref writer);

                        // The grand total adds both section sums and is written only in this
                        // branch, so chon 1 produces no grand total row. Example: a monthly sum of
                        // 150000 plus a walk-in sum of 40000 gives 190000 in column G.
                        var CostTotal = (TotalCostAll + TotalCostTT);
                        AppendNumericCells("G" + rowIdex, CostTotal.ToString(), 10, ref writer);

                        Mergecell = "H" + rowIdex + ":J" + rowIdex;
                        listOfmerge.Add(Mergecell);
                        AppendTextCells("H" + rowIdex, "", 9, ref writer);


                        writer.WriteEndElement();

                    }
                    // Closes SheetData. MergeCells has to come after it in the worksheet, which is
                    // why merges were only collected until now.
                    writer.WriteEndElement();



                    writer.WriteStartElement(new MergeCells());
                    //Merge status
                    for (int i = 0; i < listOfmerge.Count; i++)
                    {

                        // Each collected reference becomes one MergeCell, in the order the rows
                        // were written.
                        writer.WriteElement(new MergeCell() { Reference = new StringValue(listOfmerge[i]) });

                    }
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                    // Close flushes the streamed XML into the part. This must happen before the
                    // Worksheet DOM access below.
                    writer.Close();
                    sheetId++;


                    // worksheetPart.Worksheet loads the part that was just streamed. This
                    // SetColumnWidth overload works on that DOM rather than on the writer, and
                    // Save writes the change back into the part.
                    if (worksheetPart != null)
                    {
                        SetColumnWidth(worksheetPart.Worksheet, 4, 30);
                        worksheetPart.Worksheet.Save();
                    }

                    // Saves the workbook XML, with its Sheets entry, before the using block
                    // disposes the package.
                    document.WorkbookPart.Workbook.Save();
                }

                // Reached only when the using block completed. The message goes to the Trace
                // listeners.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception err)
            {
                // The failure is only traced. The return gives the caller no exception and no
                // value that signals it.
                Trace.WriteLine("Failed, exception thrown: " + err.Message);
                return;
            }

        }

    }
}

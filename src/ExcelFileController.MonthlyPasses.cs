/*
 * Builds a new single-sheet Excel workbook at the given path from a DataTable of card, vehicle and
 * customer records, using the Open XML SDK. The workbook, stylesheet and sheet entry are created
 * through the DOM. The sheet body is then streamed with an OpenXmlWriter in the order the
 * worksheet schema requires: column definitions, a merged title row, a merged legend block in rows
 * 2 to 9, a header row at row 10, one row per DataRow from row 11, and the merge ranges collected
 * along the way. After the writer closes, the sheet is loaded again to adjust a column width and
 * saved. Failures are written to Trace rather than thrown.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using RBrushc = DocumentFormat.OpenXml.Spreadsheet.BackgroundColor;
using RFont = DocumentFormat.OpenXml.Spreadsheet.Font;
using RFonts = DocumentFormat.OpenXml.Spreadsheet.Fonts;

namespace LorveLio
{
    public partial class ExcelController
    {
        //Export Ve Thang ra Excel
        public static void Excel_ExportVeThang(string title, DataTable table, string url)
        {
            // Any exception from file creation to the final save lands in the catch below, so the
            // caller gets no signal of failure other than the trace line, and a partly written
            // file may remain at the path.
            try
            {
                // Create makes the package at url, and disposing it at the end of the using block
                // flushes every part to disk.
                using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    spreadsheetDocument.AddWorkbookPart();
                    spreadsheetDocument.WorkbookPart.Workbook = new Workbook();
                    spreadsheetDocument.WorkbookPart.Workbook.Append(
                        new BookViews(
                            new WorkbookView()));

                    WorkbookStylesPart workbookStylesPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();
                    Stylesheet stylesheet = GenerateStyleSheetExcel();
                    workbookStylesPart.Stylesheet = stylesheet;
                    workbookStylesPart.Stylesheet.Save();

                    uint sheetId = 1;

                    // Render sheet
                    Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.AppendChild(new Sheets());

                    // The sheet name is built from sheetId, so with sheetId 1 it becomes "Sheet1".
                    worksheetName = "Sheet" + sheetId;

                    // Render SheetData
                    WorksheetPart rulesPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet entry ties the visible tab to rulesPart through its relationship
                    // id, and rulesPart is the part that receives all the streamed content below,
                    // not the worksheetPart created earlier.
                    Sheet sheet = new Sheet()
                    {
                        Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(rulesPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet);

                    List<string> worksheets = new List<string>();
                    // The writer streams XML straight into rulesPart, so every WriteStartElement
                    // must be matched by a WriteEndElement in the same nesting order or the part
                    // is malformed. The worksheets list collects merge ranges because mergeCells
                    // can only be written after sheetData closes.
                    OpenXmlWriter writer = OpenXmlWriter.Create(rulesPart, System.Text.Encoding.UTF8);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Worksheet());

                    //Set the colum style for this row
                    writer.WriteStartElement(new Columns());
                    // Each SetColumnWidth call yields the attributes for one Column element,
                    // written as an empty start and end pair, and the whole Columns block must
                    // come before SheetData in the worksheet.
                    List<OpenXmlAttribute> oxa = SetColumnWidth(1, 2, 5);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(3, 5, 12);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(6, 6, 20);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(7, 9, 12);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(10, 10, 5);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(11, 12, 15);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(13, 17, 12);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(18, 18, 15);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();
                    //End style

                    writer.WriteEndElement(); //End columns

                    // Rows inside SheetData must have increasing RowIndex values, which the single
                    // index counter used below keeps true.
                    writer.WriteStartElement(new SheetData());

                    //Copy datatable

                    int colCount = table.Columns.Count;

                    bool[] altRow = new bool[colCount];
                    bool[] altCol = new bool[colCount];
                    string[] excelColumn = new string[colCount];

                    // Column names are computed once per table column, so the row loop below only
                    // looks them up.
                    for (int m = 0; m < colCount; m++)
                        excelColumn[m] = GetExcelColumnName(m);

                    // index is the 1-based Excel row number shared by every row written below, and
                    // it is advanced before each new row starts.
                    uint index = 1;//Phan Title
                    int rowIndex = 0;
                    int colIndex = 0;

                    //Render title mai lay ten Form ra
                    writer.WriteStartElement(new Row { RowIndex = index });
                    // The title goes in A1, and its A1:L1 range is queued for merging after the
                    // sheet data.
                    AppendTextCells("A1", title, 6, ref writer);
                    string mergeCell = "A1:L1";
                    worksheets.Add(mergeCell);
                    writer.WriteEndElement(); //End Row 1

                    //Phan title
                    index++;
                    writer.WriteStartElement(new Row { RowIndex = index });
                    AppendTextCells("A2", "CHÚ THÍCH", 5, ref writer);
                    // This merge spans two rows, A2 to E3, which is why index then jumps by 2: row
                    // 3 is never written, and the next row written is 4.
                    mergeCell = "A2" + ":E3";
                    worksheets.Add(mergeCell);
                    writer.WriteEndElement(); //End Row 2

                    index += 2;
                    writer.WriteStartElement(new Row { RowIndex = index });
                    // For legend rows 4 to 9, the left end of each range comes from index, but
                    // from row 5 on the right end is a fixed literal such as "L5" or "L6". These
                    // ranges only stay correct while index equals the row the literal names.
                    mergeCell = "A" + index.ToString() + ":" + "L" + index.ToString();
                    worksheets.Add(mergeCell);
                    AppendTextCells("A4", "RowID: số tự tăng, nếu import Excel thì số này không được trùng, lấy số cao nhất của dãy số và đi tiếp", 4, ref writer);
                    writer.WriteEndElement(); //End Row 4

                    index++;
                    writer.WriteStartElement(new Row { RowIndex = index });
                    mergeCell = "A" + index.ToString() + ":" + "L5";
                    worksheets.Add(mergeCell);
                    AppendTextCells("A5", "STT : số thứ tự trên thẻ                         Mã thẻ : mã thẻ chip", 4, ref writer);
                    writer.WriteEndElement(); //End Row 5

                    index++;
                    writer.WriteStartElement(new Row { RowIndex = index });

                    mergeCell = "A" + index.ToString() + ":" + "L6";
                    worksheets.Add(mergeCell);
                    AppendTextCells("A6", "Biển số : nhập theo cấu trúc : mã vùng1-biển số1 mã vùng 2-biển số 2… Ví dụ : 77N9-8618 83A-89376", 4, ref writer);
                    writer.WriteEndElement(); //End Row 6

                    index++;
                    writer.WriteStartElement(new Row { RowIndex = index });

                    mergeCell = "A" + index.ToString() + ":" + "L7";
                    worksheets.Add(mergeCell);
                    AppendTextCells("A7", "Loại xe : ví dụ : yamaha, taurus, sh….\t", 4, ref writer);
                    writer.WriteEndElement(); //End Row 7

                    index++;
                    writer.WriteStartElement(new Row { RowIndex = index });

                    mergeCell = "A" + index.ToString() + ":" + "L8";
                    worksheets.Add(mergeCell);
                    AppendTextCells("A8", "Mã xe : nhập mã xe trong phần quản lý loại xe - thẻ xe\t", 4, ref writer);
                    writer.WriteEndElement(); //End Row 8

                    index++;
                    writer.WriteStartElement(new Row { RowIndex = index });

                    mergeCell = "A" + index.ToString() + ":" + "L9";
                    worksheets.Add(mergeCell);
                    AppendTextCells("A9", "Trạng thái :         0 - Tạo mới                          1- chỉnh sửa                    2-xóa", 4, ref writer);
                    writer.WriteEndElement(); //End Row 9

                    //Phan tieu de cot
                    index++;
                    // The header row lands at row 10 (1, 2, then 4 to 9, plus one) and labels 18
                    // columns, A to R, which is wider than the A to L legend merges above it.
                    writer.WriteStartElement(new Row { RowIndex = index });
                    AppendTextCells("A" + index.ToString(), "RowID", 2, ref writer);
                    AppendTextCells("B" + index.ToString(), "STT", 2, ref writer);
                    AppendTextCells("C" + index.ToString(), "Mã Thẻ", 2, ref writer);
                    AppendTextCells("D" + index.ToString(), "Ngày xử lý", 2, ref writer);
                    AppendTextCells("E" + index.ToString(), "Biển Số", 2, ref writer);
                    AppendTextCells("F" + index.ToString(), "Tên Khách Hàng", 2, ref writer);
                    AppendTextCells("G" + index.ToString(), "Công Ty", 2, ref writer);
                    AppendTextCells("H" + index.ToString(), "Địa Chỉ", 2, ref writer);
                    AppendTextCells("I" + index.ToString(), "Loại Xe", 2, ref writer);
                    AppendTextCells("J" + index.ToString(), "Mã Xe", 2, ref writer);
                    AppendTextCells("K" + index.ToString(), "Ngày Đăng Ký", 2, ref writer);
                    AppendTextCells("L" + index.ToString(), "Ngày Hết Hạn", 2, ref writer);
                    AppendTextCells("M" + index.ToString(), "Ghi Chú", 2, ref writer);
                    AppendTextCells("N" + index.ToString(), "Đã Thu", 2, ref writer);
                    AppendTextCells("O" + index.ToString(), "Trạng Thái", 2, ref writer);
                    AppendTextCells("P" + index.ToString(), "Tài Khoản", 2, ref writer);
                    AppendTextCells("Q" + index.ToString(), "Hình Ảnh", 2, ref writer);
                    AppendTextCells("R" + index.ToString(), "Ngày Giới Hạn", 2, ref writer);

                    writer.WriteEndElement(); //End header row
                                              //Phản nội dung
                    foreach (DataRow dataRow in table.Rows)
                    {
                        // Data rows follow the header, so the first DataRow goes to row 11 and the
                        // nth to row 10 + n.
                        index++;
                        writer.WriteStartElement(new Row { RowIndex = index });

                        // The loop visits 19 positions, i from 0 to 18, and indexes excelColumn,
                        // which has one entry per table column. Any position past the table's
                        // column count throws and is absorbed by the catch, so that position
                        // writes nothing.
                        for (int i = 0; i <= 18; i++)
                        {
                            // The per-cell try keeps one bad field, such as a field name the
                            // DataRow lacks, from aborting the row or the export. The failed cell
                            // is simply absent from that row.
                            try
                            {
                                // A cell is written only when the computed column name equals one
                                // of the letters A to R. Each letter then reads a fixed named
                                // field from the DataRow, whatever table column sits at position
                                // i.
                                switch (excelColumn[i].ToString())
                                {
                                    case "A":
                                        // Columns A, B and J go through AppendNumericCell with the
                                        // field's string form, while every other field is written
                                        // as a text cell.
                                        AppendNumericCell(excelColumn[i] + index.ToString(), dataRow["rowid"].ToString(), ref writer);
                                        break;
                                    case "B":
                                        AppendNumericCell(excelColumn[i] + index.ToString(), dataRow["stt"].ToString(), ref writer);
                                        break;
                                    case "C":
                                        // The card id is passed through
                                        // RemoveTroublesomeCharacters before writing, unlike the
                                        // other text fields.
                                        string signtroublesome = RemoveTroublesomeCharacters(dataRow["id"].ToString());
                                        AppendTextCells(excelColumn[i] + index.ToString(), signtroublesome, 3, ref writer);
                                        break;
                                    case "D":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["processdate"].ToString(), 3, ref writer);
                                        break;
                                    case "E":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["DIGIT"].ToString(), 3, ref writer);
                                        break;
                                    case "F":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["tenkh"].ToString(), 3, ref writer);
                                        break;
                                    case "G":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["company"].ToString(), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["address"].ToString(), 3, ref writer);
                                        break;
                                    case "I":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["carkind"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        AppendNumericCell(excelColumn[i] + index.ToString(), dataRow["idpart"].ToString(), ref writer);
                                        break;
                                    case "K":
                                        // datestart and dateend are cast directly to DateTime and
                                        // formatted as day/month/year with a 24-hour hour and
                                        // minute. A DBNull or non-date value makes the cast throw,
                                        // and the catch then leaves that cell empty while the rest
                                        // of the row continues.
                                        AppendTextCells(excelColumn[i] + index.ToString(), ((DateTime)dataRow["datestart"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "L":
                                        AppendTextCells(excelColumn[i] + index.ToString(), ((DateTime)dataRow["dateend"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "M":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["note"].ToString(), 3, ref writer);
                                        break;
                                    case "N":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["amount"].ToString(), 3, ref writer);
                                        break;
                                    case "O":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["status"].ToString(), 3, ref writer);
                                        break;
                                    case "P":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["account"].ToString(), 3, ref writer);
                                        break;
                                    case "Q":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["images"].ToString(), 3, ref writer);
                                        break;
                                    case "R":
                                        AppendTextCells(excelColumn[i] + index.ToString(), dataRow["dayunlimit"].ToString(), 3, ref writer);
                                        break;
                                }
                            }
                            catch
                            { }
                        }
                        writer.WriteEndElement(); //End Row
                    }

                    // SheetData must be closed before MergeCells starts, since the worksheet
                    // schema places mergeCells after sheetData.
                    writer.WriteEndElement(); //End SheetData

                    #region END CELL MERGER

                    // write cell merge
                    writer.WriteStartElement(new MergeCells());
                    // Ranges are written in the order they were queued: A1:L1, A2:E3, then one
                    // range for each of rows 4 to 9, eight in all.
                    for (int i = 0; i < worksheets.Count; i++)
                    {
                        writer.WriteElement(new MergeCell() { Reference = new StringValue(worksheets[i]) });
                    }
                    writer.WriteEndElement(); //End CELL MERGER

                    #endregion END CELL MERGER

                    writer.WriteEndElement(); //End Worksheet
                    // Closing the writer finishes the part's XML, and only after this can
                    // rulesPart.Worksheet be loaded from what was streamed.
                    writer.Close();

                    sheetId++;

                    if (rulesPart != null)
                    {
                        // The worksheet is loaded through the DOM, passed to the SetColumnWidth
                        // overload with 4 and 30, and saved back, so the part ends up holding the
                        // re-serialized tree rather than the streamed bytes.
                        SetColumnWidth(rulesPart.Worksheet, (uint)(4), 30);
                        rulesPart.Worksheet.Save();
                    }

                    // Save the workbook
                    spreadsheetDocument.WorkbookPart.Workbook.Save();
                }

                // This line runs only if the using block completed, meaning the package was
                // disposed and written.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                // Only the message is traced, so the stack details are lost and the method returns
                // normally to its caller.
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
            }
        }
    }
}

/*
 * Writes one parking revenue workbook in xlsx format to the path in url, streaming every cell of
 * its single sheet through an OpenXmlWriter instead of building the sheet in memory. The sheet is
 * laid out top to bottom in five blocks: two read from table.Tables[0] and table.Tables[1], two
 * monthly-ticket blocks read from datagiahan.Tables[0] and datagiahan.Tables[1], and a final block
 * read from table.Tables[2]. One counter, rowIndex, positions every row across all blocks and only
 * ever grows, which streamed rows require. Cell looks come from style indices 2, 3 and 9 of the
 * stylesheet built by GenerateStyleSheetExcel. Any exception is caught, written to Trace, and
 * never reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    public partial class ExcelController
    {
        /// <summary>
        /// date is only concatenated into title text, and url is the file to create. table must
        /// hold at least three tables and datagiahan at least two, with the column names read
        /// below. Missing tables throw and end the export through the outer catch. The method
        /// returns nothing, so the caller cannot tell success from failure except through Trace
        /// output.
        /// </summary>
        public static void Excel_ThongKeDoanhThuThang(string date, string url, DataSet table, DataSet datagiahan)
        {
            // Everything below runs inside this try. An exception that escapes the per-cell
            // catches ends the export, is logged, and returns normally. Examples are a non-integer
            // charge amount parsed outside a cell's try, or a missing table index. The using block
            // disposes the document before control reaches the catch.
            try
            {
                // Create a spreadsheet document by supplying the filepath.
                // By default, AutoSave = true, Editable = true, and Type = xlsx.
                using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    // Add a WorkbookPart to the document.
                    spreadsheetDocument.AddWorkbookPart();
                    // The Workbook root has to exist before the book views and the Sheets
                    // collection can be appended to it.
                    spreadsheetDocument.WorkbookPart.Workbook = new Workbook();
                    // A single default WorkbookView is appended before Sheets is added at the next
                    // steps, which keeps bookViews ahead of sheets as the spreadsheet schema
                    // orders them.
                    spreadsheetDocument.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    // Every style index passed to AppendTextCells below (2, 3 and 9) points into
                    // the stylesheet stored in this part. Reordering the formats produced by
                    // GenerateStyleSheetExcel changes the look of every cell in the report.
                    WorkbookStylesPart workbookPart_1 = spreadsheetDocument.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart_1 = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart_1.Worksheet = new Worksheet();
                    Stylesheet styleSheet1 = GenerateStyleSheetExcel();
                    workbookPart_1.Stylesheet = styleSheet1;
                    // The stylesheet is saved into its part right away. Only the worksheet and the
                    // workbook are saved later.
                    workbookPart_1.Stylesheet.Save();
                    // The workbook holds one sheet, so its SheetId is 1.
                    UInt32 sheetid = 1;
                    Sheets sheets_1 = spreadsheetDocument.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // worksheetName is not declared here, so this sets a class-level member. Its
                    // value stays set after this method returns and becomes the sheet's visible
                    // tab name.
                    worksheetName = "Parking-Report Template";
                    // This is the part the streaming writer fills. It is tied to the workbook by
                    // the relationship id taken from GetIdOfPart in the Sheet entry below.
                    WorksheetPart worksheetPart_21 = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                    //here you specify the Name of the sheet under which you want to save the data
                    Sheet sheet_11 = new Sheet()
                    {
                        Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart_21),
                        SheetId = sheetid,
                        Name = worksheetName
                    };
                    // Appending the Sheet entry is what makes worksheetPart_21 appear as a tab in
                    // the workbook.
                    sheets_1.Append(sheet_11);

                    // columns gathers range strings such as "A1:G1" or "D40:F40", one for each
                    // title or total that spans several cells, built from the current rowIndex.
                    List<String> columns = new List<string>();
                    // The writer emits XML straight into the part. Every WriteStartElement must be
                    // matched by a WriteEndElement in nested order. The schema also requires the
                    // Columns element to be written and closed before SheetData opens.
                    OpenXmlWriter writer1 = OpenXmlWriter.Create(worksheetPart_21, Encoding.UTF8);

                    //Write element Worksheet
                    writer1.WriteStartElement(new Worksheet());

                    //Write element List Columns
                    writer1.WriteStartElement(new Columns());
                    // SetColumnWidth returns the attribute list for one Column element covering
                    // min to max. Here each of columns 1 through 7 gets its own element with width
                    // 15. Columns H to L, which the tables below also fill, get no Column element
                    // and keep the default width.
                    List<OpenXmlAttribute> attributes = SetColumnWidth(1, 1, 15);
                    writer1.WriteStartElement(new Column(), attributes);
                    writer1.WriteEndElement();

                    attributes = SetColumnWidth(2, 2, 15);
                    writer1.WriteStartElement(new Column(), attributes);
                    writer1.WriteEndElement();

                    attributes = SetColumnWidth(3, 3, 15);
                    writer1.WriteStartElement(new Column(), attributes);
                    writer1.WriteEndElement();

                    attributes = SetColumnWidth(4, 4, 15);
                    writer1.WriteStartElement(new Column(), attributes);
                    writer1.WriteEndElement();

                    attributes = SetColumnWidth(5, 5, 15);
                    writer1.WriteStartElement(new Column(), attributes);
                    writer1.WriteEndElement();

                    attributes = SetColumnWidth(6, 6, 15);
                    writer1.WriteStartElement(new Column(), attributes);
                    writer1.WriteEndElement();

                    attributes = SetColumnWidth(7, 7, 15);
                    writer1.WriteStartElement(new Column(), attributes);
                    writer1.WriteEndElement();


                    // This closes Columns. It must come before SheetData starts, or the worksheet
                    // XML would be out of schema order.
                    writer1.WriteEndElement();

                    //Write element SheetData
                    writer1.WriteStartElement(new SheetData());

                    // r is the column count of table.Tables[0]. It sizes the lookup array used by
                    // all five data loops, including those that read datagiahan and
                    // table.Tables[2], so a narrow first table also narrows the other blocks.
                    int r = table.Tables[0].Columns.Count;

                    bool[] customWidthForColumn = new bool[r];
                    bool[] _hidden = new bool[r];
                    for (int i = 0; i < r; i++)
                    {
                        _hidden[i] = false;
                        customWidthForColumn[i] = false;
                    }
                    // _columnName[i] holds GetExcelColumnName(i) for each zero-based column index.
                    // The switches below compare these names with "A" through "L" to choose which
                    // field goes in which cell.
                    string[] _columnName = new string[r];
                    for (int i = 0; i < r; i++)
                    {
                        _columnName[i] = GetExcelColumnName(i);
                    }

                    // rowIndex is the one-based row number shared by every block. Each row is
                    // written with a RowIndex larger than the one before, because streamed rows
                    // cannot be revisited. Adding 2 instead of 1 leaves a blank spacer row.
                    UInt32 rowIndex = 1;
                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The literal "A1" matches rowIndex, which is 1 at this point. Style 3 is used
                    // for titles and ordinary body cells, style 2 for column-header rows, and
                    // style 9 for flagged rows and totals.
                    AppendTextCells("A1", "DAILY PARKING REVENUE -" + date.ToString(), 3, ref writer1);
                    // The range string spans A to G of the same row, so for row 1 it reads
                    // "A1:G1".
                    string r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "DOANH THU GIỮ XE THEO NGÀY - THÁNG " + date.ToString(), 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    // Adding 2 leaves row 3 empty, so the building row that follows is row 4.
                    rowIndex += 2;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The label goes in A and the value in C, leaving B empty on this row and on
                    // the two rows after it.
                    AppendTextCells("A" + rowIndex.ToString(), "Building / Tòa nhà:", 3, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "Harbor View Tower B", 3, ref writer1);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "Unit price / month:", 3, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "MotorBike / Xe máy:", 3, ref writer1);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "Đơn giá / tháng:", 3, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "Car / Ô tô", 3, ref writer1);
                    writer1.WriteEndElement();
                    // Adding 2 again leaves row 7 blank. The first block's title lands on row 8
                    // and its header on row 9.
                    rowIndex+=2;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // This is the first block's title, spanning A to C. Its header row follows
                    // directly with no gap.
                    AppendTextCells("A" + rowIndex.ToString(), "BÁO CÁO TỔNG QUÁT XE VÃNG LAI", 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":C" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    //Title
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The header spans twelve columns, A to L, matching the twelve switch cases in
                    // the data loop. The "\r\n" puts a line break inside the cell text, which
                    // Excel shows as two lines when the style wraps text.
                    AppendTextCells("A" + rowIndex.ToString(), "Date \r\n Ngày", 2, ref writer1);
                    AppendTextCells("B" + rowIndex.ToString(), "XE TỒN ĐẦU KỲ", 2, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "XE VÀO", 2, ref writer1);
                    AppendTextCells("D" + rowIndex.ToString(), "XE RA", 2, ref writer1);
                    AppendTextCells("E" + rowIndex.ToString(), "XE MIỄN PHÍ", 2, ref writer1);
                    AppendTextCells("F" + rowIndex.ToString(), "XE MẤT THẺ", 2, ref writer1);
                    AppendTextCells("G" + rowIndex.ToString(), "XE TỒN CUỐI KỲ", 2, ref writer1);
                    AppendTextCells("H" + rowIndex.ToString(), "TIỀN XE", 2, ref writer1);
                    AppendTextCells("I" + rowIndex.ToString(), "TIỀN THẺ(MẤT THẺ)", 2, ref writer1);
                    AppendTextCells("J" + rowIndex.ToString(), "TIỀN KHÁC", 2, ref writer1);
                    AppendTextCells("K" + rowIndex.ToString(), "TỔNG TIỀN THU", 2, ref writer1);
                    AppendTextCells("L" + rowIndex.ToString(), "GHI CHÚ", 2, ref writer1);
                    // rowIndex is not advanced after the header because each data row increments
                    // it first. With the header on row 9, the first data row is row 10.
                    writer1.WriteEndElement();

                    //Data
                    int m_row = 0;
                    // DefaultView.ToTable copies the rows in the view's current sort and filter.
                    // Any Sort or RowFilter the caller set on the view therefore decides the row
                    // order and which rows appear.
                    foreach (DataRow dr in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        // Incrementing before writing places each data row directly under the
                        // previous row. The first one lands right below the header.
                        rowIndex++;
                        //begin ro
                        writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                        m_row = 0;
                        // m_row runs from 0 to 12, thirteen passes. Index 12 matches no case, so
                        // it writes nothing. If table.Tables[0] has fewer columns than an index,
                        // the _columnName lookup throws inside the try below and only that cell is
                        // skipped.
                        while (m_row <= 12)
                        {
                            // Each cell is attempted on its own. A failure from a column name
                            // missing in dr, or from an index past _columnName, is swallowed here,
                            // leaving that cell absent while the row continues.
                            try
                            {
                                // The id value is compared as text. A row whose id prints as "-1"
                                // gets style 9 in every cell, and any other row gets style 3. Both
                                // branches write the same fields to the same columns, so only the
                                // style differs.
                                if (dr["id"].ToString() == "-1")
                                {
                                    switch (_columnName[m_row].ToString())
                                    {
                                        case "A":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["ngay"].ToString(), 9, ref writer1);
                                            break;
                                        case "B":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xetondauky"].ToString(), 9, ref writer1);
                                            break;
                                        case "C":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xevao"].ToString(), 9, ref writer1);
                                            break;
                                        case "D":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xera"].ToString(), 9, ref writer1);
                                            break;
                                        case "E":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xerafree"].ToString(), 9, ref writer1);
                                            break;
                                        case "F":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xemt"].ToString(), 9, ref writer1);
                                            break;
                                        case "G":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xeton"].ToString(), 9, ref writer1);
                                            break;
                                        case "H":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 9, ref writer1);
                                            break;
                                        case "I":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tienmt"].ToString(), 9, ref writer1);
                                            break;
                                        case "J":
                                            // J and L receive a single space rather than an empty
                                            // string, so the row still contains a cell at those
                                            // positions.
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 9, ref writer1);
                                            break;
                                        case "K":
                                            // K repeats the tien value already written to H. For
                                            // the same row, H and K always show identical text.
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 9, ref writer1);
                                            break;
                                        case "L":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 9, ref writer1);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (_columnName[m_row].ToString())
                                    {
                                        case "A":
                                            // This is the non-flagged branch. The field-to-column
                                            // mapping is identical to the branch above, but style
                                            // 3 is used in place of 9.
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["ngay"].ToString(), 3, ref writer1);
                                            break;
                                        case "B":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xetondauky"].ToString(), 3, ref writer1);
                                            break;
                                        case "C":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xevao"].ToString(), 3, ref writer1);
                                            break;
                                        case "D":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xera"].ToString(), 3, ref writer1);
                                            break;
                                        case "E":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xerafree"].ToString(), 3, ref writer1);
                                            break;
                                        case "F":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xemt"].ToString(), 3, ref writer1);
                                            break;
                                        case "G":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xeton"].ToString(), 3, ref writer1);
                                            break;
                                        case "H":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 3, ref writer1);
                                            break;
                                        case "I":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tienmt"].ToString(), 3, ref writer1);
                                            break;
                                        case "J":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 3, ref writer1);
                                            break;
                                        case "K":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 3, ref writer1);
                                            break;
                                        case "L":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 3, ref writer1);
                                            break;
                                    }
                                }
                            }
                            catch
                            {

                            }
                            // The increment sits outside the try, so a failing cell cannot stop
                            // the loop from moving on to the next column.
                            m_row++;
                        }
                        // This closes the Row element opened for this DataRow, keeping the
                        // writer's nesting balanced before the next row starts.
                        writer1.WriteEndElement();
                    }

                    // Only one step follows the last data row, so the second block's title sits
                    // directly below it. For example, with three data rows on 10 to 12, the title
                    // is row 13.
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "BÁO CÁO TỔNG QUÁT XE THÁNG", 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":C" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    //Title
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // This header row has the same twelve columns as the first block's header.
                    AppendTextCells("A" + rowIndex.ToString(), "Date \r\n Ngày", 2, ref writer1);
                    AppendTextCells("B" + rowIndex.ToString(), "XE TỒN ĐẦU KỲ", 2, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "XE VÀO", 2, ref writer1);
                    AppendTextCells("D" + rowIndex.ToString(), "XE RA", 2, ref writer1);
                    AppendTextCells("E" + rowIndex.ToString(), "XE MIỄN PHÍ", 2, ref writer1);
                    AppendTextCells("F" + rowIndex.ToString(), "XE MẤT THẺ", 2, ref writer1);
                    AppendTextCells("G" + rowIndex.ToString(), "XE TỒN CUỐI KỲ", 2, ref writer1);
                    AppendTextCells("H" + rowIndex.ToString(), "TIỀN XE", 2, ref writer1);
                    AppendTextCells("I" + rowIndex.ToString(), "TIỀN THẺ(MẤT THẺ)", 2, ref writer1);
                    AppendTextCells("J" + rowIndex.ToString(), "TIỀN KHÁC", 2, ref writer1);
                    AppendTextCells("K" + rowIndex.ToString(), "TỔNG TIỀN THU", 2, ref writer1);
                    AppendTextCells("L" + rowIndex.ToString(), "GHI CHÚ", 2, ref writer1);
                    writer1.WriteEndElement();
                    //Data
                    m_row = 0;
                    // This block repeats the first block's cell layout and styling for
                    // table.Tables[1], again sorted and filtered through its DefaultView. It reads
                    // the same field names, so that table needs the same columns.
                    foreach (DataRow dr in table.Tables[1].DefaultView.ToTable().Rows) {
                        rowIndex++;
                        //begin ro
                        writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                        m_row = 0;
                        // The same thirteen passes run over _columnName. The letters still come
                        // from the column count of table.Tables[0], not of this table.
                        while (m_row <= 12)
                        {
                            try
                            {
                                // The "-1" id check and the styles 9 and 3 behave exactly as in
                                // the first block.
                                if (dr["id"].ToString() == "-1")
                                {
                                    switch (_columnName[m_row].ToString())
                                    {
                                        case "A":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["ngay"].ToString(), 9, ref writer1);
                                            break;
                                        case "B":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xetondauky"].ToString(), 9, ref writer1);
                                            break;
                                        case "C":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xevao"].ToString(), 9, ref writer1);
                                            break;
                                        case "D":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xera"].ToString(), 9, ref writer1);
                                            break;
                                        case "E":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xerafree"].ToString(), 9, ref writer1);
                                            break;
                                        case "F":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xemt"].ToString(), 9, ref writer1);
                                            break;
                                        case "G":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xeton"].ToString(), 9, ref writer1);
                                            break;
                                        case "H":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 9, ref writer1);
                                            break;
                                        case "I":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tienmt"].ToString(), 9, ref writer1);
                                            break;
                                        case "J":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 9, ref writer1);
                                            break;
                                        case "K":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 9, ref writer1);
                                            break;
                                        case "L":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 9, ref writer1);
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (_columnName[m_row].ToString())
                                    {
                                        case "A":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["ngay"].ToString(), 3, ref writer1);
                                            break;
                                        case "B":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xetondauky"].ToString(), 3, ref writer1);
                                            break;
                                        case "C":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xevao"].ToString(), 3, ref writer1);
                                            break;
                                        case "D":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xera"].ToString(), 3, ref writer1);
                                            break;
                                        case "E":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xerafree"].ToString(), 3, ref writer1);
                                            break;
                                        case "F":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xemt"].ToString(), 3, ref writer1);
                                            break;
                                        case "G":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["xeton"].ToString(), 3, ref writer1);
                                            break;
                                        case "H":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 3, ref writer1);
                                            break;
                                        case "I":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tienmt"].ToString(), 3, ref writer1);
                                            break;
                                        case "J":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 3, ref writer1);
                                            break;
                                        case "K":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), dr["tien"].ToString(), 3, ref writer1);
                                            break;
                                        case "L":
                                            AppendTextCells(_columnName[m_row] + rowIndex.ToString(), " ", 3, ref writer1);
                                            break;
                                    }
                                }
                            }
                            catch
                            {

                            }
                            m_row++;
                        }
                        writer1.WriteEndElement();

                    }

                    // Adding 2 leaves one blank row between the second block's last data row and
                    // the motorbike ticket section.
                    rowIndex += 2;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The English and Vietnamese titles each span A to G on their own rows.
                    AppendTextCells("A" + rowIndex.ToString(), "MONTHLY-TICKET REVENUE OF MOTORBIKE PARKING - " + date.ToString(), 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "DOANH THU GIỮ XE MÁY ĐĂNG KÍ VÉ THÁNG - Tháng " + date.ToString(), 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // This row is built the same way as the building row at the top of the sheet.
                    AppendTextCells("A" + rowIndex.ToString(), "Building / Tòa nhà:", 3, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "Harbor View Tower B", 3, ref writer1);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "Unit price / month:", 3, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "MotorBike / Xe máy:", 3, ref writer1);
                    writer1.WriteEndElement();
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "Đơn giá / tháng:", 3, ref writer1);
                    writer1.WriteEndElement();
                    rowIndex++;
                    // The second increment leaves a blank row before the ticket header.
                    rowIndex++;

                    //Add Row
                    //Title
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // This header has ten columns, A to J, matching the ten passes of the loop
                    // below.
                    AppendTextCells("A" + rowIndex.ToString(), "No. / STT", 2, ref writer1);
                    AppendTextCells("B" + rowIndex.ToString(), "Ticket number \r\n SỐ THẺ", 2, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "COMPANY \r\n CÔNG TY", 2, ref writer1);
                    AppendTextCells("D" + rowIndex.ToString(), "Process Date \r\n NGÀY XỬ LÝ", 2, ref writer1);
                    AppendTextCells("E" + rowIndex.ToString(), "From \r\n TỪ NGÀY", 2, ref writer1);
                    AppendTextCells("F" + rowIndex.ToString(), "To \r\n ĐẾN NGÀY", 2, ref writer1);
                    AppendTextCells("G" + rowIndex.ToString(), "Vehecle Type \r\n LOẠI XE", 2, ref writer1);
                    AppendTextCells("H" + rowIndex.ToString(), "Parking fee (Excl VAT) \r\n Phí giữ xe (Chưa VAT) ", 2, ref writer1);
                    // The percentage shown is MyServerConfig.serverConfigObj.ANPR. The loop below
                    // reads the same value as its tax rate, so the header and the computed amounts
                    // use one figure.
                    AppendTextCells("I" + rowIndex.ToString(), "VAT " + MyServerConfig.serverConfigObj.ANPR.ToString() + "%", 2, ref writer1);
                    AppendTextCells("J" + rowIndex.ToString(), "Parking fee(Incl VAT) \r\n Phí giữ xe(Gồm VAT)", 2, ref writer1);
                    // slxemay counts rows and tongtienxemay sums the chargesamount values for the
                    // totals row. slxemay is a double, printed later with plain ToString.
                    double slxemay = 0;
                    double tongtienxemay = 0;

                    writer1.WriteEndElement();

                    //Data
                    int n_row = 0;
                    // datagiahan.Tables[0] must provide row, stt, company, processdate, datestart,
                    // dateend, part and chargesamount.
                    foreach (DataRow dr in datagiahan.Tables[0].DefaultView.ToTable().Rows)
                    {
                        rowIndex++;
                        // The count and sum are updated before any cell is written. The int.Parse
                        // here is outside every inner try, so an empty, non-integer or
                        // out-of-range chargesamount ends the whole export through the outer
                        // catch.
                        slxemay++;
                        tongtienxemay += int.Parse(dr["chargesamount"].ToString());
                        //begin row
                        writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                        n_row = 0;
                        // n_row runs from 0 to 9, covering A through J, which are the only letters
                        // with cases here.
                        while (n_row <= 9)
                        {
                            // The gross charge is split using the configured percentage: net =
                            // gross / (1 + rate / 100). With rate 10 and chargesamount 110000, net
                            // is 100000 and the tax part is 10000. These values are recomputed on
                            // each of the ten passes, and this parse is also outside the try.
                            double tygiavat = MyServerConfig.serverConfigObj.ANPR;
                            double tongtientrongsoxemay = int.Parse(dr["chargesamount"].ToString());
                            double tongchuavatxlxemay = (double)tongtientrongsoxemay / (1 + tygiavat / 100);
                            try
                            {
                                switch (_columnName[n_row].ToString())
                                {
                                    case "A":
                                        // A to G copy the row's fields as text, so dates and other
                                        // values appear exactly as their ToString gives them.
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), dr["row"].ToString(), 3, ref writer1);
                                        break;
                                    case "B":
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), dr["stt"].ToString(), 3, ref writer1);
                                        break;
                                    case "C":
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), dr["company"].ToString(), 3, ref writer1);
                                        break;
                                    case "D":
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), dr["processdate"].ToString(), 3, ref writer1);
                                        break;
                                    case "E":
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), dr["datestart"].ToString(), 3, ref writer1);
                                        break;
                                    case "F":
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), dr["dateend"].ToString(), 3, ref writer1);
                                        break;
                                    case "G":
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), dr["part"].ToString(), 3, ref writer1);
                                        break;
                                    case "H":
                                        // The "#,##0" pattern rounds to whole units and uses the
                                        // current culture's group separator. A net of 100000 shows
                                        // as "100,000" under en-US and as "100.000" under vi-VN.
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), tongchuavatxlxemay.ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                    case "I":
                                        // The tax column is gross minus net, each rounded only at
                                        // display. With rate 10 and gross 110000 it shows 10,000.
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), (tongtientrongsoxemay - tongchuavatxlxemay).ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                    case "J":
                                        // J parses chargesamount again and shows the gross amount
                                        // with the same separators.
                                        AppendTextCells(_columnName[n_row] + rowIndex.ToString(), int.Parse(dr["chargesamount"].ToString()).ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                }
                            }
                            catch
                            {

                            }
                            n_row++;
                        }
                        writer1.WriteEndElement();
                    }
                    // The totals row follows the last ticket row directly, with no blank row
                    // between them.
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // Adding the char 'A' to a string concatenates, giving "A" followed by the row
                    // number, the same reference a string literal would build.
                    AppendTextCells('A' + rowIndex.ToString(), "TỔNG CỘNG", 9, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":C" + rowIndex.ToString();
                    columns.Add(r_merg);

                    // The count and the sum go into D and G on the TỔNG CỘNG label's row.
                    AppendTextCells('D' + rowIndex.ToString(), "SỐ LƯỢNG:" + slxemay.ToString(), 9, ref writer1);
                    r_merg = "D" + rowIndex.ToString() + ":F" + rowIndex.ToString();
                    columns.Add(r_merg);

                    // The total is the sum of the gross chargesamount values formatted like the
                    // row amounts. With two tickets of 110000 each, it reads "TỔNG TIỀN:220,000"
                    // under en-US.
                    AppendTextCells('G' + rowIndex.ToString(), "TỔNG TIỀN:" + tongtienxemay.ToString("#,##0", CultureInfo.CurrentCulture), 9, ref writer1);
                    r_merg = "G" + rowIndex.ToString() + ":J" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    // Only one step follows the motorbike totals row, so the next title row sits
                    // directly below it.
                    rowIndex++;
                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "MONTHLY-TICKET REVENUE OF MOTORBIKE PARKING - " + date.ToString(), 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    // The row close and the increment share one line here and in the rows that
                    // follow.
                    writer1.WriteEndElement(); rowIndex++;
                    //Add Row

                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "DOANH THU GIỮ XE Ô TÔ ĐĂNG KÍ VÉ THÁNG - THÁNG " + date.ToString(), 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement(); rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // Both the label and the value cells are written on one source line, in A and
                    // C of the same row.
                    AppendTextCells("A" + rowIndex.ToString(), "Building / Tòa nhà:", 3, ref writer1); AppendTextCells("C" + rowIndex.ToString(), "Harbor View Tower B", 3, ref writer1);
                    writer1.WriteEndElement(); rowIndex++;
                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "Unit price / month:", 3, ref writer1);
                    writer1.WriteEndElement(); rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "Đơn giá / tháng:", 3, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "Car / Ô tô", 3, ref writer1);
                    // Two increments on one line leave a blank row before the car ticket header.
                    writer1.WriteEndElement(); rowIndex++; rowIndex++;

                    //Add Row
                    //Title
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // This header has the same ten columns as the motorbike ticket header.
                    AppendTextCells("A" + rowIndex.ToString(), "No. \r\n STT", 2, ref writer1);
                    AppendTextCells("B" + rowIndex.ToString(), "Ticket number\r\n SỐ THẺ", 2, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "COMPANY\r\n CÔNG TY", 2, ref writer1);
                    AppendTextCells("D" + rowIndex.ToString(), "Process Date \r\n NGÀY XỬ LÝ", 2, ref writer1);
                    AppendTextCells("E" + rowIndex.ToString(), "From \r\n TỪ NGÀY", 2, ref writer1);
                    AppendTextCells("F" + rowIndex.ToString(), "To \r\n ĐẾN NGÀY", 2, ref writer1);
                    AppendTextCells("G" + rowIndex.ToString(), "Vehicle Type \r\n LOẠI XE", 2, ref writer1);
                    AppendTextCells("H" + rowIndex.ToString(), "Parking fee (Excl VAT) \r\n Phí giữ xe (Chưa VAT) ", 2, ref writer1);
                    AppendTextCells("I" + rowIndex.ToString(), "VAT " + MyServerConfig.serverConfigObj.ANPR.ToString() + "%", 2, ref writer1);
                    AppendTextCells("J" + rowIndex.ToString(), "Parking fee(Incl VAT) \r\n Phí giữ xe(Gồm VAT)", 2, ref writer1);
                    // slxeoto is an int here, while its motorbike counterpart is a double. Both
                    // print as plain whole numbers in the totals row.
                    int slxeoto = 0;
                    double tongtienxeoto = 0;
                    writer1.WriteEndElement();

                    //Data
                    int o_row = 0;
                    // datagiahan.Tables[1] is read with the same column names as the motorbike
                    // table. It feeds the same count and sum logic into slxeoto and tongtienxeoto.
                    foreach (DataRow dr in datagiahan.Tables[1].DefaultView.ToTable().Rows)
                    {
                        rowIndex++;
                        slxeoto++;
                        // This parse is outside the cell try, so a bad chargesamount in this table
                        // also ends the export through the outer catch.
                        tongtienxeoto += int.Parse(dr["chargesamount"].ToString());

                        //begin row
                        writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                        o_row = 0;
                        while (o_row <= 9)
                        {
                            // The same net and tax split applies to this row's chargesamount. The
                            // local names match the motorbike block, but the values come from the
                            // current car row.
                            double tygiavat = MyServerConfig.serverConfigObj.ANPR;
                            double tongtientrongsoxemay = int.Parse(dr["chargesamount"].ToString());
                            double tongchuavatxlxemay = (double)tongtientrongsoxemay / (1 + tygiavat / 100);
                            try
                            {
                                switch (_columnName[o_row].ToString())
                                {
                                    case "A":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), dr["row"].ToString(), 3, ref writer1);
                                        break;
                                    case "B":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), dr["stt"].ToString(), 3, ref writer1);
                                        break;
                                    case "C":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), dr["company"].ToString(), 3, ref writer1);
                                        break;
                                    case "D":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), dr["processdate"].ToString(), 3, ref writer1);
                                        break;
                                    case "E":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), dr["datestart"].ToString(), 3, ref writer1);
                                        break;
                                    case "F":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), dr["dateend"].ToString(), 3, ref writer1);
                                        break;
                                    case "G":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), dr["part"].ToString(), 3, ref writer1);
                                        break;
                                    case "H":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), tongchuavatxlxemay.ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                    case "I":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), (tongtientrongsoxemay - tongchuavatxlxemay).ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                    case "J":
                                        AppendTextCells(_columnName[o_row] + rowIndex.ToString(), int.Parse(dr["chargesamount"].ToString()).ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                }
                            }
                            catch
                            {

                            }
                            o_row++;
                        }
                        writer1.WriteEndElement();
                    }
                    // As with motorbikes, the car totals row is placed immediately after the last
                    // data row.
                    rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells('A' + rowIndex.ToString(), "TỔNG CỘNG", 9, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":C" + rowIndex.ToString();
                    columns.Add(r_merg);
                    // The count appears in D and the summed gross in G, on the same row as the
                    // label, just as in the motorbike totals row.
                    AppendTextCells('D' + rowIndex.ToString(), "SỐ LƯỢNG:" + slxeoto.ToString(), 9, ref writer1);
                    r_merg = "D" + rowIndex.ToString() + ":F" + rowIndex.ToString();
                    columns.Add(r_merg);

                    AppendTextCells('G' + rowIndex.ToString(), "TỔNG TIỀN:" + tongtienxeoto.ToString("#,##0", CultureInfo.CurrentCulture), 9, ref writer1);
                    r_merg = "G" + rowIndex.ToString() + ":J" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement();
                    // Adding 2 leaves one blank row before the final summary section.
                    rowIndex += 2;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "MONTHLY PARKING REVENUE- " + date.ToString(), 3, ref writer1); 
                    r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement(); rowIndex++;
                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "DOANH THU GIỮ XE - THÁNG " + date.ToString(), 3, ref writer1);
                    r_merg = "A" + rowIndex.ToString() + ":G" + rowIndex.ToString();
                    columns.Add(r_merg);
                    writer1.WriteEndElement(); rowIndex++;

                    //Add Row
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "Building / Tòa nhà:", 3, ref writer1); 
                    AppendTextCells("C" + rowIndex.ToString(), "Harbor View Tower B", 3, ref writer1);
                    // Two increments leave a blank row before the summary header.
                    writer1.WriteEndElement(); rowIndex++; rowIndex++;

                    //Add Row
                    //Title
                    writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The summary header spans A to H. The loop below only has cases for those
                    // eight letters.
                    AppendTextCells("A" + rowIndex.ToString(), "Revenue type \r\n Loại doanh thu", 2, ref writer1);
                    AppendTextCells("B" + rowIndex.ToString(), "Car \r\n Ô tô", 2, ref writer1);
                    AppendTextCells("C" + rowIndex.ToString(), "Motorbike \r\n Xe máy", 2, ref writer1);
                    AppendTextCells("D" + rowIndex.ToString(), "Parking fee (Incl VAT) Motorbike \r\n Phí giữ xe máy (Gồm VAT)", 2, ref writer1);
                    AppendTextCells("E" + rowIndex.ToString(), "Parking fee (Incl VAT) Car \r\n Phí giữ xe ô tô (Gồm VAT)", 2, ref writer1);
                    AppendTextCells("F" + rowIndex.ToString(), "Parking fee(Excl VAT) \r\n Phí giữ xe(Chưa VAT)", 2, ref writer1);
                    AppendTextCells("G" + rowIndex.ToString(), "VAT " + MyServerConfig.serverConfigObj.ANPR.ToString() + "%", 2, ref writer1);
                    AppendTextCells("H" + rowIndex.ToString(), "Parking fee (Incl VAT) \r\n Phí giữ xe(Gồm VAT)", 2, ref writer1);
                    writer1.WriteEndElement();

                    //Data
                    int p_row = 0;
                    // table.Tables[2] must provide name, oto, xemay, costxemay, costoto and cost.
                    // The int.Parse of cost on each pass sits outside the try, so a non-integer
                    // cost ends the export.
                    foreach (DataRow dr in table.Tables[2].DefaultView.ToTable().Rows)
                    {
                        rowIndex++;
                        //begin ro
                        writer1.WriteStartElement(new Row { RowIndex = rowIndex });
                        p_row = 0;
                        // p_row runs from 0 to 9, but cases stop at H, so indices 8 and 9 write
                        // nothing.
                        while (p_row <= 9)
                        {
                            double tygiavat = MyServerConfig.serverConfigObj.ANPR;
                            // F, G and H all derive from cost. With rate 10 and cost 220000, F
                            // shows 200,000, G shows 20,000 and H shows 220,000. The fields name,
                            // oto, xemay, costxemay and costoto are copied as stored text without
                            // number formatting.
                            double tongtientrongsoxemay = int.Parse(dr["cost"].ToString());
                            double tongchuavatxlxemay = (double)tongtientrongsoxemay / (1 + tygiavat / 100);
                            try
                            {
                                switch (_columnName[p_row].ToString())
                                {
                                    case "A":
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), dr["name"].ToString(), 3, ref writer1);
                                        break;
                                    case "B":
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), dr["oto"].ToString(), 3, ref writer1);
                                        break;
                                    case "C":
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), dr["xemay"].ToString(), 3, ref writer1);
                                        break;
                                    case "D":
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), dr["costxemay"].ToString(), 3, ref writer1);
                                        break;
                                    case "E":
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), dr["costoto"].ToString(), 3, ref writer1);
                                        break;
                                    case "F":
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), tongchuavatxlxemay.ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                    case "G":
                                        // G parses cost once more and subtracts the unrounded net,
                                        // matching the tax calculation used in the ticket blocks.
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), (int.Parse(dr["cost"].ToString()) - tongchuavatxlxemay).ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                    case "H":
                                        AppendTextCells(_columnName[p_row] + rowIndex.ToString(), tongtientrongsoxemay.ToString("#,##0", CultureInfo.CurrentCulture), 3, ref writer1);
                                        break;
                                }
                            }
                            catch
                            {

                            }
                            p_row++;
                        }
                        writer1.WriteEndElement();
                    }
                    // The first close ends SheetData and the next ends Worksheet. These closes
                    // must balance the two still-open WriteStartElement calls in reverse order.
                    writer1.WriteEndElement();
                    writer1.WriteEndElement();
                    // Closing the writer finishes the part's XML. It has to happen before
                    // worksheetPart_21.Worksheet is read below.
                    writer1.Close();
                    sheetid++;

                    if (worksheetPart_21 != null)
                    {
                        // The finished sheet is loaded through the Worksheet object. A
                        // SetColumnWidth overload taking that worksheet is called with 4 and 30,
                        // and the result is saved back into the part.
                        SetColumnWidth(worksheetPart_21.Worksheet, 4, 30);
                        worksheetPart_21.Worksheet.Save();
                    }

                    // The workbook saves its Sheets and BookViews. The using block then disposes
                    // the document, which closes the package at url.
                    spreadsheetDocument.WorkbookPart.Workbook.Save();
                }
                // This line is reached only when every step above succeeded.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                // Only the exception's message is traced, not its type or stack trace. A failure
                // partway through can therefore only be told apart by that text.
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                // Returning here swallows the exception, so callers see a normal return whether or
                // not the report was written.
                return;
            }
        }
    }
}

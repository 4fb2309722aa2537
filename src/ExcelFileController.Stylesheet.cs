/*
 * Builds a complete SpreadsheetML stylesheet in memory and returns it, so worksheet cells can look
 * up fonts, fills, borders and number formats by index. The method fills several collections in
 * turn: fonts, fills, borders, one master cell style, custom number formats and cell formats. Each
 * cell format refers to entries in the other collections by their zero-based position, so the
 * order of the Append calls sets every index. Each collection's Count attribute is set from its
 * actual child count once it has its final children. The collections are then attached to the
 * stylesheet in the order the schema requires.
 */
using System;

namespace LorveLio
{
    public partial class ExcelController
    {
        #region Style Excel

        /// <summary>
        /// Creates a new Stylesheet tree on every call from local variables only, so nothing is
        /// shared between calls. Cells pick a style by the position of its CellFormat in
        /// cellFormats: index 0 is the default, 1 through 11 are the formats added below.
        /// </summary>
        private static DocumentFormat.OpenXml.Spreadsheet.Stylesheet GenerateStyleSheetExcel()
        {
            // Stays empty until the end of the method, where the finished collections are appended
            // to it in schema order.
            DocumentFormat.OpenXml.Spreadsheet.Stylesheet stylesheet = new DocumentFormat.OpenXml.Spreadsheet.Stylesheet();

            #region Fonts

            // A font's position in this collection is the FontId that cell formats use. The fonts
            // are appended in the order 0 through 13, so inserting a font anywhere but the end
            // shifts every later FontId and silently restyles the cell formats that point past it.
            DocumentFormat.OpenXml.Spreadsheet.Fonts fonts = new DocumentFormat.OpenXml.Spreadsheet.Fonts();
            // Font 0 is 14-point, bold and orange-toned. Cell format 0, the default every unstyled
            // cell falls back to, uses it.
            DocumentFormat.OpenXml.Spreadsheet.Font fontTitle = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameTitle = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeTitle = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 14 };
            // The colour is given as a six-digit hex RGB string. HexBinaryValue.FromString stores
            // the text as it is, without checking or converting it.
            DocumentFormat.OpenXml.Spreadsheet.Color colorTitle = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("E46D0A") };
            // In SpreadsheetML a font is bold when the Bold element is present. Fonts built
            // without one, such as fonts 3 and 4, render in regular weight.
            DocumentFormat.OpenXml.Spreadsheet.Bold boldTitle = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontTitle.FontName = fontNameTitle;
            fontTitle.FontSize = fontSizeTitle;
            fontTitle.Color = colorTitle;
            fontTitle.Bold = boldTitle;

            // This is the first font appended, so it is FontId 0.
            fonts.Append(fontTitle);

            // Font 1 is 12-point, bold and uses the same colour as font 0. Cell format 1 refers to
            // it for centred text.
            DocumentFormat.OpenXml.Spreadsheet.Font fontSearchDate = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameSearchDate = new DocumentFormat.OpenXml.Spreadsheet.FontName();
            fontNameSearchDate.Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman");
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeSearchDate = new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorSearchDate = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("E46D0A") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldSearchDate = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontSearchDate.FontName = fontNameSearchDate;
            fontSearchDate.FontSize = fontSizeSearchDate;
            fontSearchDate.Color = colorSearchDate;
            fontSearchDate.Bold = boldSearchDate;
            fonts.Append(fontSearchDate);

            // Font 2 is 11-point, bold and blue. Cell format 2 uses it together with the thin
            // border.
            DocumentFormat.OpenXml.Spreadsheet.Font fontInfoColumn = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameInfoColumn = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeInfoColumn = new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 11 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorInfoColumn = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("043CAC") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldInfoColumn = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontInfoColumn.FontName = fontNameInfoColumn;
            fontInfoColumn.FontSize = fontSizeInfoColumn;
            fontInfoColumn.Color = colorInfoColumn;
            fontInfoColumn.Bold = boldInfoColumn;
            fonts.Append(fontInfoColumn);

            // Font 3 is 11-point black with no Bold element, so it renders in regular weight. Cell
            // formats 3, 8 and 11 use it, all with the thin border.
            DocumentFormat.OpenXml.Spreadsheet.Font fontInfo = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameInfo = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeInfo = new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 11 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorInfo = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("000000") };

            fontInfo.FontName = fontNameInfo;
            fontInfo.FontSize = fontSizeInfo;
            fontInfo.Color = colorInfo;
            fonts.Append(fontInfo);

            // Font 4 is 11-point regular with its own colour. Only cell format 4 uses it.
            DocumentFormat.OpenXml.Spreadsheet.Font fontSubtotalMoney = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameSubtotalMoney = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeSubtotalMoney = new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 11 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorSubtotalMoney = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("E46AAA") };

            fontSubtotalMoney.FontName = fontNameSubtotalMoney;
            fontSubtotalMoney.FontSize = fontSizeSubtotalMoney;
            fontSubtotalMoney.Color = colorSubtotalMoney;

            fonts.Append(fontSubtotalMoney);
            // Font 5 is 12-point, bold and red. Cell formats 5, 7, 9 and 10 use it, so changing it
            // changes all four.
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitle = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameRankWorkTitle = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitle = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitle = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitle = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitle.FontName = fontNameRankWorkTitle;
            fontRankWorkTitle.FontSize = fontSizeRankWorkTitle;
            fontRankWorkTitle.Color = colorRankWorkTitle;
            fontRankWorkTitle.Bold = boldRankWorkTitle;

            fonts.Append(fontRankWorkTitle);

            // Font 6 is 14-point, bold and orange-toned like font 0. It is a separate element, so
            // the two can be changed independently. Cell format 6 uses it.
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitleTitle = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameRankWorkTitleTitle = new DocumentFormat.OpenXml.Spreadsheet.FontName();
            fontNameRankWorkTitleTitle.Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman");
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitleTitle = new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 14 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitleTitle = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("E46D0A") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitleTitle = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitleTitle.FontName = fontNameRankWorkTitleTitle;
            fontRankWorkTitleTitle.FontSize = fontSizeRankWorkTitleTitle;
            fontRankWorkTitleTitle.Color = colorRankWorkTitleTitle;
            fontRankWorkTitleTitle.Bold = boldRankWorkTitleTitle;

            fonts.Append(fontRankWorkTitleTitle);
            // Fonts 7 through 13 all have the same settings: 12-point, bold and red. Each one is
            // its own Font element with its own child objects, so editing one does not affect the
            // others.
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitleTime = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontNameRankWorkTitleTime = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitleTime = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitleTime = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitleTime = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitleTime.FontName = fontNameRankWorkTitleTime;
            fontRankWorkTitleTime.FontSize = fontSizeRankWorkTitleTime;
            fontRankWorkTitleTime.Color = colorRankWorkTitleTime;
            fontRankWorkTitleTime.Bold = boldRankWorkTitleTime;

            fonts.Append(fontRankWorkTitleTime);
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitleTimeIntoMoney = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontRankWorkTitleTimeIntoMoney2 = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitleTimeIntoMoney = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitleTimeIntoMoney = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitleTimeIntoMoney = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitleTimeIntoMoney.FontName = fontRankWorkTitleTimeIntoMoney2;
            fontRankWorkTitleTimeIntoMoney.FontSize = fontSizeRankWorkTitleTimeIntoMoney;
            fontRankWorkTitleTimeIntoMoney.Color = colorRankWorkTitleTimeIntoMoney;
            fontRankWorkTitleTimeIntoMoney.Bold = boldRankWorkTitleTimeIntoMoney;

            fonts.Append(fontRankWorkTitleTimeIntoMoney);
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitleTimeFee = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontRankWorkTitleTimeFee2 = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitleTimeFee = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitleTimeFee = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitleTimeFee = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitleTimeFee.FontName = fontRankWorkTitleTimeFee2;
            fontRankWorkTitleTimeFee.FontSize = fontSizeRankWorkTitleTimeFee;
            fontRankWorkTitleTimeFee.Color = colorRankWorkTitleTimeFee;
            fontRankWorkTitleTimeFee.Bold = boldRankWorkTitleTimeFee;

            fonts.Append(fontRankWorkTitleTimeFee);
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitleTimeStaff = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontRankWorkTitleTimeStaff2 = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitleTimeStaff = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitleTimeStaff = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitleTimeStaff = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitleTimeStaff.FontName = fontRankWorkTitleTimeStaff2;
            fontRankWorkTitleTimeStaff.FontSize = fontSizeRankWorkTitleTimeStaff;
            fontRankWorkTitleTimeStaff.Color = colorRankWorkTitleTimeStaff;
            fontRankWorkTitleTimeStaff.Bold = boldRankWorkTitleTimeStaff;

            fonts.Append(fontRankWorkTitleTimeStaff);
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitleTimeCarType = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontRankWorkTitleTimeCarType2 = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitleTimeCarType = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitleTimeCarType = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitleTimeCarType = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitleTimeCarType.FontName = fontRankWorkTitleTimeCarType2;
            fontRankWorkTitleTimeCarType.FontSize = fontSizeRankWorkTitleTimeCarType;
            fontRankWorkTitleTimeCarType.Color = colorRankWorkTitleTimeCarType;
            fontRankWorkTitleTimeCarType.Bold = boldRankWorkTitleTimeCarType;

            fonts.Append(fontRankWorkTitleTimeCarType);
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitleInfo = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontRankWorkTitleInfo2 = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitleInfo = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitleInfo = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitleInfo = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitleInfo.FontName = fontRankWorkTitleInfo2;
            fontRankWorkTitleInfo.FontSize = fontSizeRankWorkTitleInfo;
            fontRankWorkTitleInfo.Color = colorRankWorkTitleInfo;
            fontRankWorkTitleInfo.Bold = boldRankWorkTitleInfo;
            fonts.Append(fontRankWorkTitleInfo);
            // At this point the collection holds 13 fonts, so Count becomes 13. The same
            // assignment is repeated after the last font is appended, and that later value is the
            // one written out.
            fonts.Count = (UInt32)(fonts.ChildElements.Count);

            // Font 13 is the last font appended. It has the same settings as fonts 5 and 7 through
            // 12.
            DocumentFormat.OpenXml.Spreadsheet.Font fontRankWorkTitlePrint = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName fontRankWorkTitlePrint2 = new DocumentFormat.OpenXml.Spreadsheet.FontName { Val = DocumentFormat.OpenXml.StringValue.FromString("Times New Roman") };
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSizeRankWorkTitlePrint = new DocumentFormat.OpenXml.Spreadsheet.FontSize { Val = 12 };
            DocumentFormat.OpenXml.Spreadsheet.Color colorRankWorkTitlePrint = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = DocumentFormat.OpenXml.HexBinaryValue.FromString("FF0000") };
            DocumentFormat.OpenXml.Spreadsheet.Bold boldRankWorkTitlePrint = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            fontRankWorkTitlePrint.FontName = fontRankWorkTitlePrint2;
            fontRankWorkTitlePrint.FontSize = fontSizeRankWorkTitlePrint;
            fontRankWorkTitlePrint.Color = colorRankWorkTitlePrint;
            fontRankWorkTitlePrint.Bold = boldRankWorkTitlePrint;
            fonts.Append(fontRankWorkTitlePrint);
            // Count is recomputed here so that it includes font 13 and ends at 14. Any font added
            // after this line would leave Count one short unless this line is moved below it.
            fonts.Count = (UInt32)(fonts.ChildElements.Count);

            #endregion Fonts

            #region Fills

            // Fills are indexed by position like fonts. Every cell format below uses FillId 0.
            DocumentFormat.OpenXml.Spreadsheet.Fills fills = new DocumentFormat.OpenXml.Spreadsheet.Fills();

            // Excel reserves fill 0 for the pattern None and fill 1 for Gray125. These two entries
            // keep that layout, so any real fill colour added later has to go at index 2 or above.
            DocumentFormat.OpenXml.Spreadsheet.Fill fill1 = new DocumentFormat.OpenXml.Spreadsheet.Fill();
            DocumentFormat.OpenXml.Spreadsheet.PatternFill patternFill1 = new DocumentFormat.OpenXml.Spreadsheet.PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.None };
            fill1.PatternFill = patternFill1;

            fills.Append(fill1);

            DocumentFormat.OpenXml.Spreadsheet.Fill fill2 = new DocumentFormat.OpenXml.Spreadsheet.Fill();
            DocumentFormat.OpenXml.Spreadsheet.PatternFill patternFill2 = new DocumentFormat.OpenXml.Spreadsheet.PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Gray125 };
            fill2.PatternFill = patternFill2;

            fills.Append(fill2);
            // Count becomes 2, matching the two reserved fills.
            fills.Count = (UInt32)(fills.ChildElements.Count);

            #endregion Fills

            #region Borders

            // Border 0 means no visible border and border 1 is a thin box. Cell formats choose
            // between them with BorderId.
            DocumentFormat.OpenXml.Spreadsheet.Borders borders = new DocumentFormat.OpenXml.Spreadsheet.Borders();

            // Each side element is created without a Style, which gives border 0 no visible lines.
            // It is still a complete border entry with all five sides present.
            DocumentFormat.OpenXml.Spreadsheet.Border border1 = new DocumentFormat.OpenXml.Spreadsheet.Border();
            border1.LeftBorder = new DocumentFormat.OpenXml.Spreadsheet.LeftBorder();
            border1.RightBorder = new DocumentFormat.OpenXml.Spreadsheet.RightBorder();
            border1.TopBorder = new DocumentFormat.OpenXml.Spreadsheet.TopBorder();
            border1.BottomBorder = new DocumentFormat.OpenXml.Spreadsheet.BottomBorder();
            border1.DiagonalBorder = new DocumentFormat.OpenXml.Spreadsheet.DiagonalBorder();

            borders.Append(border1);

            // Border 1 draws a thin line on the left, right, top and bottom sides. Its diagonal
            // element is included but has no style, so no diagonal line is drawn.
            DocumentFormat.OpenXml.Spreadsheet.Border border2 = new DocumentFormat.OpenXml.Spreadsheet.Border();
            border2.LeftBorder = new DocumentFormat.OpenXml.Spreadsheet.LeftBorder();
            border2.LeftBorder.Style = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
            border2.RightBorder = new DocumentFormat.OpenXml.Spreadsheet.RightBorder();
            border2.RightBorder.Style = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
            border2.TopBorder = new DocumentFormat.OpenXml.Spreadsheet.TopBorder();
            border2.TopBorder.Style = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
            border2.BottomBorder = new DocumentFormat.OpenXml.Spreadsheet.BottomBorder();
            border2.BottomBorder.Style = DocumentFormat.OpenXml.Spreadsheet.BorderStyleValues.Thin;
            border2.DiagonalBorder = new DocumentFormat.OpenXml.Spreadsheet.DiagonalBorder();

            borders.Append(border2);
            // Count becomes 2, one for the empty border and one for the thin box.
            borders.Count = (UInt32)(borders.ChildElements.Count);

            #endregion Borders

            #region CellStyleFormats

            // Holds a single master cell style, which points to number format 0, font 0, fill 0
            // and border 0. The FormatId values in cellFormats point into this list.
            DocumentFormat.OpenXml.Spreadsheet.CellStyleFormats cellStyleFormats = new DocumentFormat.OpenXml.Spreadsheet.CellStyleFormats();
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFormat1 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U };

            cellStyleFormats.Append(cellFormat1);
            // Count becomes 1.
            cellStyleFormats.Count = (UInt32)(cellStyleFormats.ChildElements.Count);

            #endregion CellStyleFormats
            // SpreadsheetML reserves number format ids below 164 for built-in formats, so custom
            // formats here are numbered from 164 upward.
            UInt32 _excelFormatIndex = 164;

            #region CellFormats

            // Custom number formats are collected here. Each one is referenced by its
            // NumberFormatId value, not by its position, so the ids only have to be unique.
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormats numberingFormats = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormats();
            DocumentFormat.OpenXml.Spreadsheet.CellFormats cellFormats = new DocumentFormat.OpenXml.Spreadsheet.CellFormats();
            // Cell format 0 is the default: General number format, font 0, fill 0, border 0.
            // FormatId 0 links it to the single master style. It has to be appended first so that
            // it lands at index 0.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellF = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U, FormatId = 0U };

            cellFormats.Append(cellF);

            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat nfInt = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat();
            // The post-increment assigns id 164 and leaves the counter at 165. With "#,##0", a
            // value of 1234567 displays as 1,234,567 and 12.6 displays as 13.
            nfInt.NumberFormatId = DocumentFormat.OpenXml.UInt32Value.FromUInt32(_excelFormatIndex++);
            nfInt.FormatCode = DocumentFormat.OpenXml.StringValue.FromString("#,##0");
            numberingFormats.Append(nfInt);

            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat nfDateTime = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat();
            // Gets id 165, and the counter moves on to 166.
            nfDateTime.NumberFormatId = DocumentFormat.OpenXml.UInt32Value.FromUInt32(_excelFormatIndex++);
            nfDateTime.FormatCode = DocumentFormat.OpenXml.StringValue.FromString("dd/mm/yyyy hh:mm:ss");
            numberingFormats.Append(nfDateTime);

            // The counter jumps to 172, leaving 166 through 171 unassigned. Number format ids only
            // need to be unique, so the gap is allowed.
            _excelFormatIndex = 172;
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat nfDateTime2 = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat();
            // There is no increment here, so the counter stays at 172. Any format added after this
            // would have to advance it first, or it would reuse 172.
            nfDateTime2.NumberFormatId = DocumentFormat.OpenXml.UInt32Value.FromUInt32(_excelFormatIndex);
            // "@" is the SpreadsheetML text format: a cell with this format shows its value as
            // entered instead of applying number or date formatting.
            nfDateTime2.FormatCode = DocumentFormat.OpenXml.StringValue.FromString("@");
            numberingFormats.Append(nfDateTime2);

            // Cell format 1 sets no NumberFormatId, so it keeps the General format, and it uses
            // font 1 with no border.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellF1 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 1U, FillId = 0U, BorderId = 0U };

            cellF1.Alignment = new DocumentFormat.OpenXml.Spreadsheet.Alignment()
            {
                Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center,
                Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center,
            };

            // Excel honours the Alignment child only when ApplyAlignment is true, so every centred
            // or left-aligned format below sets it.
            cellF1.ApplyAlignment = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);

            cellFormats.Append(cellF1);

            // Cell format 2 uses font 2 inside the thin border, centred both horizontally and
            // vertically.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellF2 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 2U, FillId = 0U, BorderId = 1U };
            cellF2.Alignment = new DocumentFormat.OpenXml.Spreadsheet.Alignment()
            {
                Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center,
                Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center,
            };

            cellF2.ApplyAlignment = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);

            cellFormats.Append(cellF2);

            // Cell format 3 uses font 3 inside the thin border. It has no Alignment, so Excel's
            // default placement applies.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellF3 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 3U, FillId = 0U, BorderId = 1U };

            cellFormats.Append(cellF3);

            // Cell format 4 uses font 4 with no border and no alignment.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellF4 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 4U, FillId = 0U, BorderId = 0U };

            cellFormats.Append(cellF4);

            // Info Center
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFInfo = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 5U, FillId = 0U, BorderId = 0U };

            // Cell format 5 uses font 5 with no border, centred both ways.
            cellFInfo.Alignment = new DocumentFormat.OpenXml.Spreadsheet.Alignment()
            {
                Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center,
                Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center,
            };
            cellFInfo.ApplyAlignment = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);

            cellFormats.Append(cellFInfo);

            // InfoBorder
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFInfoBorder = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 6U, FillId = 0U, BorderId = 1U };

            // Cell format 6 uses font 6 inside the thin border, centred both ways.
            cellFInfoBorder.Alignment = new DocumentFormat.OpenXml.Spreadsheet.Alignment()
            {
                Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center,
                Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center,
            };
            cellFInfoBorder.ApplyAlignment = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);

            cellFormats.Append(cellFInfoBorder);

            // InfoBorder
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFInfoBorderHideColor = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 5U, FillId = 0U, BorderId = 1U };

            // Cell format 7 uses the same font 5 as format 5 but adds the thin border and sets no
            // alignment.
            cellFormats.Append(cellFInfoBorderHideColor);

            // Cell format 8 applies number format 164 ("#,##0") with font 3 inside the thin
            // border. It copies the id from nfInt, so it stays correct even if the counter's start
            // value changes.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFMoney = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = nfInt.NumberFormatId, FontId = 3U, FillId = 0U, BorderId = 1U };
            // ApplyNumberFormat tells Excel to use the format's NumberFormatId instead of the
            // inherited one. Without it, some readers fall back to General.
            cellFMoney.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            cellFormats.Append(cellFMoney);

            // Cell format 9 uses font 5 with no border, aligned left and centred vertically.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFContent = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { FontId = 5U, FillId = 0U, BorderId = 0U };
            cellFContent.Alignment = new DocumentFormat.OpenXml.Spreadsheet.Alignment()
            {
                Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Left,
                Vertical = DocumentFormat.OpenXml.Spreadsheet.VerticalAlignmentValues.Center,
            };
            cellFContent.ApplyAlignment = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            cellFormats.Append(cellFContent);

            // Cell format 10 applies the same "#,##0" format as format 8, but with font 5 and no
            // border.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFMoneyFont = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = nfInt.NumberFormatId, FontId = 5U, FillId = 0U, BorderId = 0U };
            cellFMoneyFont.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            cellFormats.Append(cellFMoneyFont);

            // Cell format 11 applies number format 172, the "@" text format, with font 3 inside
            // the thin border. Format 165, the date and time pattern, is not referenced by any
            // cell format built here.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFDateTime = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = nfDateTime2.NumberFormatId, FontId = 3U, FillId = 0U, BorderId = 1U };
            cellFDateTime.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            cellFormats.Append(cellFDateTime);

            // These counts are taken after every append, which gives 3 numbering formats and 12
            // cell formats. They must stay after the last Append to each collection.
            numberingFormats.Count = (UInt32)(numberingFormats.ChildElements.Count);
            cellFormats.Count = (UInt32)(cellFormats.ChildElements.Count);

            #endregion CellFormats
            #region Add all to stylesheet

            // SpreadsheetML fixes the order of stylesheet children: numFmts, fonts, fills,
            // borders, cellStyleXfs, then cellXfs. Appending them in a different order produces a
            // file that Excel reports as damaged.
            stylesheet.Append(numberingFormats);
            stylesheet.Append(fonts);
            stylesheet.Append(fills);
            stylesheet.Append(borders);
            stylesheet.Append(cellStyleFormats);
            stylesheet.Append(cellFormats);

            // The caller gets a detached Stylesheet element. Attaching it to a workbook styles
            // part is left to the caller.
            return stylesheet;

            #endregion Add all to stylesheet
        }

        #endregion Style Excel
    }
}

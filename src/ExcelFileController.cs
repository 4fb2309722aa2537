/*
 * Helpers for building spreadsheet content with the Open XML SDK. The cell helpers each build one
 * Cell with a reference, a value stored directly in the cell and a style index, and write it at
 * once through the caller's OpenXmlWriter. Column width is set either by editing a matching Column
 * already in a loaded Worksheet, or by returning attributes for a col element the caller writes.
 * GetExcelColumnName turns a zero-based column index into the letters used in cell references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    public partial class ExcelController
    {
        const int DATE_FORMAT_ID = 1;
        /// <summary>
        /// Static, so one value is shared by every user of ExcelController in the process.
        /// </summary>
        public static string worksheetName;

        private static void SetColumnWidth(Worksheet worksheet, uint Index, DoubleValue dwidth)
        {
            // Using GetFirstChild method
            Columns cols = worksheet.GetFirstChild<Columns>();
            // With no Columns element, or no matching Column, the worksheet is left unchanged.
            if (cols != null)
            {
                // Only a Column spanning exactly this one index matches; a range with min 2 and
                // max 5 is passed over even though it contains 3.
                var colDesc = cols.Elements<Column>().Where(r => r.Min == Index).Where(r => r.Max == Index);
                if (colDesc.Count() > 0)
                {
                    Column column = colDesc.First();
                    column.Width = dwidth;
                }
            }
        }

        // column fixed width
        private static List<OpenXmlAttribute> SetColumnWidth(int firtsCol, int endCol, double width)
        {
            // These are a col element's attributes: min and max give the inclusive column span,
            // and every column in it gets the same width.
            List<OpenXmlAttribute> cloumWidth = new List<OpenXmlAttribute>();

            cloumWidth.Add(new OpenXmlAttribute("min", null, firtsCol.ToString()));
            cloumWidth.Add(new OpenXmlAttribute("max", null, endCol.ToString()));
            cloumWidth.Add(new OpenXmlAttribute("width", null, width.ToString()));
            cloumWidth.Add(new OpenXmlAttribute("bestfit", null, "True"));

            return cloumWidth;
        }

        #region Insert Data 

        private static void AppendNumericCell(string cellReference, string cellStringValue, ref OpenXmlWriter writer)
        {
            // Style 3 is fixed here whatever the caller wants; the value string is written as
            // given and read as a number.
            Cell cell = new Cell
            {
                CellValue = new CellValue(cellStringValue),
                CellReference = cellReference,
                DataType = CellValues.Number,
                StyleIndex = (uint)3
            };
            writer.WriteElement(cell);

        }

        // Color
        private static void AppendTextCellWithColor(string cellReference, string cellStringValue, uint index, ref OpenXmlWriter writer)
        {
            // The style is always 5, and the text is kept in the cell rather than in the shared
            // string table.
            Cell cell = new Cell
            {
                CellValue = new CellValue(cellStringValue),
                CellReference = cellReference,
                DataType = CellValues.String,
                StyleIndex = (uint)5
            };
            writer.WriteElement(cell);
        }

        //Style
        private static void AppendNumericCells(string cellReference, string cellStringValue, uint index, ref OpenXmlWriter writer)
        {
            // No DataType is set, so the cell carries no type attribute and its value is read as a
            // number in the style at index.
            Cell cell = new Cell
            {
                CellValue = new CellValue(cellStringValue),
                CellReference = cellReference,
                StyleIndex = index
            };
            writer.WriteElement(cell);
        }

        // Style
        private static void AppendTextCell(string cellReference, string cellStringValue, uint index, ref OpenXmlWriter writer)
        {

            Cell cell = new Cell();
            cell.CellValue = new CellValue(cellStringValue);
            cell.CellReference = cellReference;
            cell.DataType = CellValues.String;
            cell.StyleIndex = index;            
            writer.WriteElement(cell);
        }
        
        // Text cell in the style at index; a cell holds no alignment of its own, that is the style's
        private static void AppendTextCells(string cellReference, string cellStringValue, uint index, ref OpenXmlWriter writer)
        {
            try
            {
                Cell cell = new Cell
                {
                    CellValue = new CellValue(cellStringValue),
                    CellReference = cellReference,
                    DataType = CellValues.String,
                    StyleIndex = index                    
                };

                writer.WriteElement(cell);
            }
            catch (Exception)
            {
                // If building or writing the cell throws, the same reference is written again with
                // the text Error in the same style.
                writer.WriteElement(new Cell
                {
                    CellValue = new CellValue("Error"),
                    CellReference = cellReference,
                    DataType = CellValues.String,
                    StyleIndex = index
                });
            }
        }
        #endregion

        //////// ghep ten cot
        public static string GetExcelColumnName(int columnIndex) //20 -U
        {
            // columnIndex is zero-based: 0 gives A and 20 gives U.
            if (columnIndex < 26)
                return ((char)('A' + columnIndex)).ToString();

            if (columnIndex < 702)
            {
                // Two letters cover 26 to 701: 26 gives 1 - 1 = 0 and 0, so AA; 701 gives 26 - 1 =
                // 25 and 25, so ZZ.
                char firstChar = (char)('A' + (columnIndex / 26) - 1);
                char secondChar = (char)('A' + (columnIndex % 26));

                return string.Format("{0}{1}", firstChar, secondChar);
            }
            else
            {
                // From 702 the index splits into three letters with 676 per step of the first: 702
                // gives 1, then (702 - 676) / 26 = 1, then 0, so AAA.
                int firstInt = columnIndex / 26 / 26;
                int secondInt = (columnIndex - firstInt * 26 * 26) / 26;
                // A zero middle part has no letter, so it borrows 26 from the first: 1352 gives 2
                // and 0, becomes 1 and 26, third 0, so AZA.
                if (secondInt == 0)
                {
                    secondInt = 26;
                    firstInt = firstInt - 1;
                }
                int thirdInt = columnIndex - firstInt * 26 * 26 - secondInt * 26;

                char firstChar = (char)('A' + firstInt - 1);
                char secondChar = (char)('A' + secondInt - 1);
                char thirdChar = (char)('A' + thirdInt);


                return string.Format("{0}{1}{2}", firstChar, secondChar, thirdChar);
            }
        }
    }

}

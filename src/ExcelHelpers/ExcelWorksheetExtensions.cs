/*
 * Static helpers that make user text acceptable as Excel defined names and sheet names, attach a
 * name to a cell, and turn a block of cells into a styled table. The name sanitizer is shared by
 * the workbook extensions and by table naming, and the sheet sanitizer by worksheet lookup.
 */
using Microsoft.Office.Interop.Excel;
using Range = Microsoft.Office.Interop.Excel.Range;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObneNix.ExcelHelpers
{
    public static class ExcelWorksheetExtensions
    {
        public static Range CreateNamedRange(this Worksheet worksheet, string startingCell, string rangeName)
        {
            var range = worksheet.Range[startingCell];
            range.Name = SanitizeNamedRange(rangeName);
            return range;
        }

        public static string SanitizeNamedRange(string name)
        {
            var regex = new Regex(@"[^\w\d_\.\\]");
            // Every character other than a word character, dot or backslash becomes an underscore,
            // so "Run 1 (lbf)" turns into "Run_1__lbf_"; an empty or blank name fails when its
            // first character is read below.
            var newName = regex.Replace(name.Trim(), "_");

            regex = new Regex(@"\A\w{1,3}\d+\z"); // a1 style like reference
            // An underscore is prefixed to names that start with neither a letter nor an
            // underscore, or that look like a cell reference, so "1st" becomes "_1st" and "AB12"
            // becomes "_AB12".
            if (!(char.IsLetter(newName[0]) || newName[0] == '_') || regex.IsMatch(newName))
            {
                newName = "_" + newName;
            }

            if (newName.Length > 255)
            {
                newName = newName.Substring(0, 255);
            }

            return newName;
        }

        public static string SanitizeWorksheetName(string name)
        {
            if(string.IsNullOrWhiteSpace(name))
            {
                return "_";
            }

            // Characters not allowed in sheet names: : \ / ? * [ ]
            var regex = new Regex(@"[:\\/\?\*\[\]]");
            // The result is cut to 31 characters after replacement, so "Run 1/2" becomes "Run
            // 1_2".
            var newName = regex.Replace(name.Trim(), "_");

            if (newName.Length > 31)
            {
                newName = newName.Substring(0, 31);
            }

            return newName;
        }

        public static void CreateTableFromRange(this Worksheet worksheet, string range, string tableName = "", string tableStyleName = "TableStyleMedium7", bool hasHeaders = true, bool centerHeaders = true)
        {
            var newTableName = string.IsNullOrWhiteSpace(tableName) ? string.Empty : SanitizeNamedRange(tableName);
            var data = worksheet.Range[range];
            var listObj = worksheet.ListObjects.Add(XlListObjectSourceType.xlSrcRange, data, Type.Missing, hasHeaders ? XlYesNoGuess.xlYes : XlYesNoGuess.xlNo, Type.Missing);
            listObj.ShowAutoFilter = false;
            listObj.TableStyle = tableStyleName;
            if (!string.IsNullOrWhiteSpace(newTableName))
            {
                listObj.Name = newTableName;
            }

            if (centerHeaders)
            {
                listObj.HeaderRowRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                listObj.HeaderRowRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
            }
        }
    }
}

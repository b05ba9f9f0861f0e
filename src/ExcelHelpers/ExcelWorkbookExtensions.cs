/*
 * Workbook-level helpers that turn a single value, a row, a column or a grid into a two-level
 * sequence and write it from a starting cell, optionally under a workbook name. Every write path
 * goes through SetDataToRange2D, which uses the range extensions to resize and fill, and
 * GetNamedRange to find or create the name through the worksheet helpers. Names are always passed
 * through SanitizeNamedRange before being matched or created.
 */
using Microsoft.Office.Interop.Excel;
using Range = Microsoft.Office.Interop.Excel.Range;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ObneNix.ExcelHelpers
{
    public static class ExcelWorkbookExtensions
    {
        public static void SetDataMergeAndCenter<T>(this Workbook workbook, Worksheet worksheet, string mergeRange, T data, bool boldData = true)
        {
            var mergedRange = worksheet.Range[mergeRange];
            if (boldData)
            {
                mergedRange.Font.Bold = true;
            }

            if (mergedRange.Cells.Count <= 1)
            {
                workbook.SetDataToRangeSingle(worksheet, mergeRange, data);
            }

            mergedRange.Merge();
            mergedRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            mergedRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
            // Only the top-left cell of a merge holds a value, so "A1:D1" is split to "A1" and the
            // data goes there.
            workbook.SetDataToRangeSingle(worksheet, mergeRange.Split(':')[0], data);
        }

        public static void SetDataToRangeSingle<T>(this Workbook workbook, Worksheet worksheet, string cell, T data, string namedRange = "", string numberFormat = "", bool autoSize = true)
        {
            var data2d = new List<List<T>>
            {
                new List<T>
                {
                    data
                }
            };

            workbook.SetDataToRange2D(worksheet, cell, data2d, namedRange, numberFormat, autoSize);
        }

        public static void SetDataToRange1D<T>(this Workbook workbook, Worksheet worksheet, string startingCell, IEnumerable<T> data, string namedRange = "", string numberFormat = "", bool autoSize = true)
        {
            // The sequence becomes a single row, so three values from "B2" fill B2:D2.
            var data2d = new List<IEnumerable<T>>
            {
                data
            };

            workbook.SetDataToRange2D(worksheet, startingCell, data2d, namedRange, numberFormat, autoSize);
        }

        public static void SetDataToRange1DTransposed<T>(this Workbook workbook, Worksheet worksheet, string startingCell, IEnumerable<T> data, string namedRange = "", string numberFormat = "", bool autoSize = true)
        {
            // Each value becomes its own row, so three values from "B2" fill B2:B4.
            var data2d = new List<List<T>>();

            foreach (var datum in data)
            {
                data2d.Add(new List<T> { datum });
            }

            workbook.SetDataToRange2D(worksheet, startingCell, data2d, namedRange, numberFormat, autoSize);
        }

        public static void SetDataToRange2D<T>(this Workbook workbook, Worksheet worksheet, string startingCell, IEnumerable<IEnumerable<T>> data, string namedRange = "", string numberFormat = "", bool autoSize = true)
        {
            // This sets initial data and not named ranges in order to capture the named range
            var rangeMain = worksheet.Range[startingCell].Resize(data);
            rangeMain.WriteValues(data, numberFormat, autoSize);

            if (string.IsNullOrWhiteSpace(namedRange))
            {
                return;
            }

            // An existing name keeps its current location, which may differ from startingCell;
            // otherwise a one-cell name is created at startingCell.
            var namedRangeRef = workbook.GetNamedRange(namedRange, worksheet, startingCell);
            // The old extent is cleared first because a previous write under this name may have
            // been larger than the new data.
            namedRangeRef.ClearCells();
            // Resizing moves the name onto the new extent before the values are written.
            namedRangeRef = namedRangeRef.Resize(data);
            namedRangeRef.WriteValues(data, numberFormat, autoSize);
        }

        public static Range GetNamedRange(this Workbook workbook, string rangeName, Worksheet worksheet, string startingCell)
        {
            var newRangeName = ExcelWorksheetExtensions.SanitizeNamedRange(rangeName);

            var cellReference = new Regex(@"^[a-zA-Z]{1,3}\d+$");
            // Rejects names shaped like a cell reference, such as "AB12", and names whose first
            // character is neither an underscore nor a letter.
            if (cellReference.Match(newRangeName).Success || newRangeName[0] != '_' && !char.IsLetter(newRangeName[0]))
            {
                throw new ArgumentException($"Named range cannot start with 1-3 letters followed by only numbers. Either a 4th character has to be included, an underscore somewhere in the name, or a name that cannot be construed like a cell name.", nameof(newRangeName));
            }

            var hasRange = workbook.TryGetNamedRange(newRangeName, out var namedRange);
            // A name whose reference can't be resolved is treated as missing and created again at
            // startingCell.
            return !hasRange || namedRange is null ? worksheet.CreateNamedRange(startingCell, newRangeName) : namedRange;
        }

        public static bool TryGetNamedRange(this Workbook workbook, string rangeName, out Range namedRange)
        {
            var newRangeName = ExcelWorksheetExtensions.SanitizeNamedRange(rangeName);
            // Matching is an exact string comparison against the sanitized name, and the first
            // match decides the result.
            foreach (Name name in workbook.Names)
            {
                if (name.Name == newRangeName)
                {
                    try
                    {
                        namedRange = name.RefersToRange;
                        return true;
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        // Error getting referenced Range from name
                        namedRange = null;
                        return false;
                    }
                }
            }

            namedRange = null;
            return false;
        }
    }
}

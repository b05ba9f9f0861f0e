/*
 * Extension methods that size an Excel range to match a nested sequence, carry its defined name
 * across the resize, and write the sequence into it as one rectangular block. Callers resize first
 * and then call WriteValues on the result, because the array is assigned to the whole range at
 * once.
 */
using Microsoft.Office.Interop.Excel;
using Range = Microsoft.Office.Interop.Excel.Range;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ObneNix.ExcelHelpers
{
    public static class ExcelRangeExtensions
    {
        public static Range Resize<T>(this Range range, IEnumerable<IEnumerable<T>> data)
        {
            // Rows come from the outer count and columns from the widest inner sequence, so
            // [[1,2,3],[4]] gives 2 by 3; an empty outer sequence makes Max throw.
            return range.Resize(data.Count(), data.Max(inner => inner.Count()));
        }

        public static Range Resize(this Range range, int rows, int cols)
        {
            if (range.Rows.Count == rows && range.Columns.Count == cols)
            {
                return range;
            }
            var resizedRange = range.Resize[rows, cols];
            try
            {
                // Try copying the name, if any
                if (!(range.Name is Name name))
                {
                    throw new InvalidOperationException();
                }

                // Moving the name onto the larger range lets later lookups by name find the whole
                // written block, not only its first cell.
                resizedRange.Name = name.Name;
                return resizedRange;
            }
            catch (COMException)
            {
                // Unable to get the name of range; range wasn't named yet
                return resizedRange;
            }
        }

        public static void ClearCells(this Range range)
        {
            range.ClearContents();
            range.ClearFormats();
        }

        public static void WriteValues<T>(this Range range, IEnumerable<IEnumerable<T>> data, string format = "", bool autoSize = true)
        {
            if (data is null || !data.Any() || !data.Any(d => d.Any()))
            {
                throw new InvalidOperationException();
            }

            // Shorter rows are padded with default(T) by ElementAtOrDefault, so [[1,2,3],[4]] as
            // ints writes 4, 0, 0 on the second row, and nulls for reference types.
            var values = new object[data.Count(), data.Max(inner => inner.Count())];

            for (var i = 0; i < values.GetLength(0); i++)
            {
                for (var j = 0; j < values.GetLength(1); j++)
                {
                    values[i, j] = (data.ElementAtOrDefault(i) ?? Enumerable.Empty<T>()).ElementAtOrDefault(j);
                }
            }

            range.Value2 = values;

            if (!string.IsNullOrWhiteSpace(format))
            {
                range.NumberFormat = format;
            }

            if (autoSize)
            {
                range.EntireColumn.AutoFit();
            }
        }
    }
}

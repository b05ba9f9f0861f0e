/*
 * Checks the Excel export end to end. ExcelInput regroups a fixed capture of two unopened ports
 * into per-port, per-point arrays of runs. ExcelOutput then writes a workbook to a temp file,
 * which is reopened with ClosedXML to check sheet names, defined names, cell values, formulas and
 * grey fonts. The cell-address helpers and the name sanitizers are tested separately with small
 * worked cases. Every expected address follows from the shape of Input: four targets, at most two
 * runs per point and two coefficients per side.
 */
using ClosedXML.Excel;
using ObneNix.Data;
using ObneNix.ExcelHelpers;
using ObneNix.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using static ObneNix.Data.Enums;

namespace ObneNix.Tests
{
    public class ExcelTests
    {
        private static SuperSerialPort Port(string name, string serial, List<decimal> negative, List<decimal> positive, Units positiveUnits)
        {
            // The port is never opened; it only carries the indicator and its instrument.
            return new SuperSerialPort(name)
            {
                SerialNumber = "IND-" + serial,
                Indicator = new MHIndicator
                {
                    Serial = "IND-" + serial,
                    Instrument = new MHInstrument
                    {
                        Serial = serial,
                        NegativeCoefficients = negative,
                        NegativeUnits = negative.Any() ? Units.Pounds : Units.None,
                        PositiveCoefficients = positive,
                        PositiveUnits = positiveUnits,
                    },
                },
            };
        }

        // A100 is seen from the start but not in point 1's run 2, where B200's reading is left
        // out; B200 only from point 1; point 2 has one run only; a fourth target adds a point with
        // no readings at all.
        private static (SuperSerialPort a, SuperSerialPort b, ExcelInput input) Input()
        {
            // A100 has two coefficients on each side. Its data sheet therefore holds NEG_A100 at
            // C3:C4 and POS_A100 at C7:C8, and its formulas are first-degree polynomials (terms up
            // to ^1).
            var a = Port("COM91", "A100", new List<decimal> { 0m, 3m }, new List<decimal> { 0.5m, 2m }, Units.Pounds);
            // B200 has no negative coefficients and is calibrated in Newtons. So POS_B200 moves up
            // to C3:C4, NEG_B200 is never defined, and its formulas convert to Pounds.
            var b = Port("COM92", "B200", new List<decimal>(), new List<decimal> { 1m, 1.5m }, Units.Newtons);
            // The outer list is points and the inner list is runs; each run maps a port to its
            // reading. Only three points are captured, although Input gives four targets.
            var captured = new List<List<Dictionary<SuperSerialPort, ReadingDataSet>>>
            {
                new List<Dictionary<SuperSerialPort, ReadingDataSet>>
                {
                    // The expected results show what the two flags do. When the second flag is
                    // false the reading is left out of the total and greyed, as with B200's 21 and
                    // 23. The third flag is set only on A100's point-2 reading, whose formula uses
                    // NEG_A100.
                    new Dictionary<SuperSerialPort, ReadingDataSet> { [a] = new ReadingDataSet(10m, true, false) },
                    new Dictionary<SuperSerialPort, ReadingDataSet> { [a] = new ReadingDataSet(11m, true, false) },
                },
                new List<Dictionary<SuperSerialPort, ReadingDataSet>>
                {
                    new Dictionary<SuperSerialPort, ReadingDataSet> { [a] = new ReadingDataSet(20m, true, false), [b] = new ReadingDataSet(21m, false, false) },
                    new Dictionary<SuperSerialPort, ReadingDataSet> { [b] = new ReadingDataSet(23m, false, false) },
                },
                new List<Dictionary<SuperSerialPort, ReadingDataSet>>
                {
                    new Dictionary<SuperSerialPort, ReadingDataSet> { [a] = new ReadingDataSet(30m, true, true), [b] = new ReadingDataSet(31m, true, false) },
                },
            };
            // Four targets against three captured points make NumberOfPoints 4. Every port then
            // gets an all-null fourth point, and each named data range spans four rows.
            var targets = new List<decimal?> { 10m, 20m, 30m, 40m };
            // Pounds is the unit the workbook converts into, so its rate cell C4 holds 1. The
            // value 0.01 is the Resolution used in every rounding formula.
            return (a, b, new ExcelInput(captured, targets, 9.80665m, 9.80m, Units.Pounds, false, 0.01m, "0.00"));
        }

        [Fact]
        public void InputRegroupsPerPortAndBackFillsLatePorts()
        {
            var (a, b, input) = Input();

            // The point count follows the four targets, not the three captured points.
            Assert.Equal(4, input.NumberOfPoints);
            // Two runs is the most any point has; point 2's single run is padded up to two.
            Assert.Equal(2, input.NumberOfRuns);
            // Ports come out as a then b, which is also the order in which they first appear
            // (point 0, then point 1).
            Assert.Equal(new[] { a, b }, input.CapturedPorts.Keys);
            // Every point of every port is padded to exactly NumberOfRuns entries.
            Assert.All(input.CapturedPorts.Values, points => Assert.All(points, runs => Assert.Equal(2, runs.Count)));
            // B200 gets all four points, even though it appears only at points 1 and 2.
            Assert.Equal(4, input.CapturedPorts[b].Count);

            // B200 first appears at point 1, so point 0 is back-filled with nulls.
            Assert.Equal(new ReadingDataSet?[] { null, null }, input.CapturedPorts[b][0]);
            // Point 1 keeps both B200 readings in run order: run 1, then run 2.
            Assert.Equal(new ReadingDataSet?[] { new ReadingDataSet(21m, false, false), new ReadingDataSet(23m, false, false) }, input.CapturedPorts[b][1]);
            // The missed run, the missing second run and the point with no readings are null.
            Assert.Equal(new ReadingDataSet?[] { new ReadingDataSet(20m, true, false), null }, input.CapturedPorts[a][1]);
            // Point 2 had a single run, so its second slot is the padding null.
            Assert.Equal(new ReadingDataSet?[] { new ReadingDataSet(30m, true, true), null }, input.CapturedPorts[a][2]);
            // Point 3 exists only as a target, so both of its runs are null.
            Assert.Equal(new ReadingDataSet?[] { null, null }, input.CapturedPorts[a][3]);
        }

        [Fact]
        public void OutputWritesSheetsNamesAndFormulas()
        {
            var (_, _, input) = Input();
            // A unique temp name keeps parallel runs apart; the finally block deletes the file
            // even when an assertion fails.
            var path = Path.Combine(Path.GetTempPath(), "obnenix-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                // The constructor alone writes the workbook to path, so the object itself is
                // discarded.
                _ = new ExcelOutput(path, input);

                using (var book = new XLWorkbook(path))
                {
                    // The calculated sheet comes first, followed by one data sheet per port, named
                    // "Data " plus the instrument serial, in port order.
                    Assert.Equal(new[] { "MCS Calculated", "Data A100", "Data B200" }, book.Worksheets.Select(sheet => sheet.Name));
                    // Returns the absolute A1 reference that a workbook-level defined name points
                    // at.
                    string Refers(string name) => book.DefinedName(name).RefersTo;

                    // Calculated sheet: unit rates named by unit, resolution, targets and runs.
                    Assert.Equal("'MCS Calculated'!$C$4", Refers("Pounds"));
                    Assert.Equal(1, book.Worksheet("MCS Calculated").Cell("C4").GetDouble());
                    Assert.Equal("'MCS Calculated'!$C$12", Refers("Resolution"));
                    Assert.Equal(0.01, book.Worksheet("MCS Calculated").Cell("C12").GetDouble());
                    // The targets run from row 4 down, one row per point: four points give E4:E7.
                    Assert.Equal("'MCS Calculated'!$E$4:$E$7", Refers("TargetValues"));
                    // Columns F to H are Total, A100 and B200, for the four point rows.
                    Assert.Equal("'MCS Calculated'!$F$4:$H$7", Refers("RUN_1"));
                    // Run 2 starts 4 points + 3 rows further down.
                    Assert.Equal("'MCS Calculated'!$F$11:$H$14", Refers("RUN_2"));

                    // Data sheets: negative coefficients first, positive below them, or at the
                    // top when there are no negative ones.
                    Assert.Equal("'Data A100'!$C$3:$C$4", Refers("NEG_A100"));
                    // POS_A100 starts two rows below C4, the last row of NEG_A100.
                    Assert.Equal("'Data A100'!$C$7:$C$8", Refers("POS_A100"));
                    Assert.Equal("'Data B200'!$C$3:$C$4", Refers("POS_B200"));
                    // No negative coefficients means no NEG_ name at all.
                    Assert.False(book.DefinedNames.Contains("NEG_B200"));
                    // RAW has one column per run (F and G) and one row per point (rows 4 to 7);
                    // CALC mirrors that layout at J:K.
                    Assert.Equal("'Data A100'!$F$4:$G$7", Refers("RAW_A100"));
                    Assert.Equal("'Data A100'!$J$4:$K$7", Refers("CALC_A100"));

                    var a100 = book.Worksheet("Data A100");
                    // F5 is run 1 of point 1, where A100 read 20.
                    Assert.Equal(20, a100.Cell("F5").GetDouble());
                    // G5 is run 2 of point 1, where A100 has no reading, so the cell stays empty.
                    Assert.True(a100.Cell("G5").IsEmpty());
                    // A negative reading uses NEG_ and needs no unit conversion (Pounds to Pounds).
                    Assert.Equal("ROUND((INDEX(NEG_A100, 1) + INDEX(NEG_A100, 2) * INDEX(RAW_A100, 3, 1)^1) / Resolution, 0) * Resolution", a100.Cell("J6").FormulaA1);
                    // B200 is calibrated in Newtons, so its formula converts to Pounds.
                    Assert.Equal("ROUND((INDEX(POS_B200, 1) + INDEX(POS_B200, 2) * INDEX(RAW_B200, 2, 1)^1) * Pounds / Newtons / Resolution, 0) * Resolution", book.Worksheet("Data B200").Cell("J5").FormulaA1);
                    // Point 0 of B200 was back-filled with null, so its calculated cell gets no
                    // formula.
                    Assert.True(book.Worksheet("Data B200").Cell("J4").IsEmpty());

                    // Totals add only the included readings: B200 is left out of the total at F5.
                    var calculated = book.Worksheet("MCS Calculated");
                    // B200's reading at point 1 of run 1 is left out of the total. F5 therefore
                    // holds only A100's CALC value, taken from row 2 of the range.
                    Assert.Equal("INDEX(CALC_A100, 2, 1)", calculated.Cell("F5").FormulaA1);
                    // B200's own column H still shows its calculated value even though that value
                    // is not in the total.
                    Assert.Equal("INDEX(CALC_B200, 2, 1)", calculated.Cell("H5").FormulaA1);
                    // At point 2 both readings are included, so the total joins the two INDEX
                    // terms with +.
                    Assert.Equal("INDEX(CALC_A100, 3, 1) + INDEX(CALC_B200, 3, 1)", calculated.Cell("F6").FormulaA1);
                    // Row 3 of the run block holds the headers: Target and Total, then one column
                    // per port serial.
                    Assert.Equal(new[] { "Target", "Total", "A100", "B200" }, calculated.Range("E3:H3").Cells().Select(cell => cell.GetString()));
                    Assert.Contains(calculated.Tables, table => table.Name == "Run1Table");
                    // A reading left out is greyed in its own column, also after a missed one.
                    string Grey(string cell) => calculated.Cell(cell).Style.Font.FontColor == XLColor.Gray ? cell : null;
                    // Only H5 (B200, run 1, point 1) and H12 (the same point in run 2, seven rows
                    // lower) are grey. G12, where A100 has no reading, is not.
                    Assert.Equal(new[] { "H5", "H12" }, new[] { "G5", "H5", "G12", "H12" }.Select(Grey).Where(cell => cell != null));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData("Z1", 0, 1, "AA1")]
        [InlineData("AA3", 0, -1, "Z3")]
        [InlineData("AZ9", 2, 1, "BA11")]
        public void CellOffsetCrossesColumnLetters(string cell, int rows, int columns, string expected)
        {
            // Columns count in base 26 with no zero digit: Z plus 1 is AA, AA minus 1 is Z, and AZ
            // plus 1 carries to BA while row 9 plus 2 gives 11.
            Assert.Equal(expected, ExcelOutput.CellOffset(cell, rows, columns));
        }

        [Fact]
        public void RowAndColumnConvertBothWays()
        {
            // Columns are 1-based: 26 is Z, 27 is AA, and 702 = 26 + 26*26 is ZZ, the last
            // two-letter column.
            Assert.Equal("Z5", ExcelOutput.RowAndColumnToExcelCell(5, 26));
            Assert.Equal("AA5", ExcelOutput.RowAndColumnToExcelCell(5, 27));
            Assert.Equal("ZZ1", ExcelOutput.RowAndColumnToExcelCell(1, 702));
            // The reverse conversion returns (row, column), so AA12 is row 12, column 27.
            Assert.Equal((12, 27), ExcelOutput.ExcelCellToRowAndColumn("AA12"));
            // GetExcelCellRange takes rows, then columns. Two rows from Y2 end at row 3, and three
            // columns (Y, Z, AA) end at AA.
            Assert.Equal("Y2:AA3", ExcelOutput.GetExcelCellRange("Y2", 2, 3));
        }

        [Theory]
        [InlineData("Load (kN)", "Load__kN_")]
        [InlineData("  Run.1\\a  ", "Run.1\\a")]
        [InlineData("AB12", "_AB12")]
        [InlineData("1st", "_1st")]
        [InlineData("_x", "_x")]
        public void SanitizeNamedRangeFixesCharactersAndCellLikeNames(string name, string expected)
        {
            // Spaces and parentheses become underscores. Surrounding blanks are trimmed, while
            // dots and backslashes stay. Names that look like a cell (AB12) or start with a digit
            // get a leading underscore, and a name already starting with one is left alone.
            Assert.Equal(expected, ExcelWorksheetExtensions.SanitizeNamedRange(name));
        }

        [Fact]
        public void SanitizeNamedRangeCutsAt255()
        {
            // The underscore is added before the cut to 255 characters, so only 254 of the digits
            // remain.
            Assert.Equal("_" + new string('1', 254), ExcelWorksheetExtensions.SanitizeNamedRange(new string('1', 300)));
        }

        [Theory]
        [InlineData("   ", "_")]
        [InlineData(" a:b\\c/d?e*f[g]h ", "a_b_c_d_e_f_g_h")]
        [InlineData("Data 0123456789012345678901234567890", "Data 01234567890123456789012345")]
        public void SanitizeWorksheetNameReplacesAndCuts(string name, string expected)
        {
            // A blank name becomes one underscore. After trimming, each of : \ / ? * [ ] becomes
            // an underscore. Long names are cut to 31 characters: "Data " plus 26 digits.
            Assert.Equal(expected, ExcelWorksheetExtensions.SanitizeWorksheetName(name));
        }
    }
}

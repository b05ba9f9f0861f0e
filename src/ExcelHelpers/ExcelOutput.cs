/*
 * Exports captured instrument readings to an Excel workbook through Excel interop, writing
 * formulas rather than computed results. The constructor first fills a shared calculated sheet
 * with unit conversion rates, optional gravity values, the resolution and per-run target columns.
 * It then writes one data sheet per captured port with coefficients, raw readings and per-reading
 * polynomial formulas, and finally fills per-run totals on the shared sheet. Sheets are linked
 * only through named ranges built from fixed prefixes plus the instrument serial, so later
 * formulas depend on names that earlier steps define. Cell positions come from hard-coded anchors
 * and the A1 conversion helpers at the end.
 */
using Microsoft.Office.Interop.Excel;
using ObneNix.Data;
using static ObneNix.Data.Enums;
using ObneNix.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static ObneNix.Helpers.UnitCoefficient;

namespace ObneNix.ExcelHelpers
{
    public class ExcelOutput
    {
        /// <summary>
        /// Each instrument's sheet is named with this prefix followed by its serial.
        /// </summary>
        const string DATA_SHEET_PREFIX = "Data ";
        const string CALCULATED_SHEET_NAME = "MCS Calculated";
        /// <summary>
        /// These four prefixes are joined to an instrument serial to name that instrument's
        /// coefficient, raw-reading and calculated ranges, which formulas then reference with
        /// INDEX.
        /// </summary>
        const string NEGATIVE_COEFFICIENT_PREFIX = "NEG_";
        const string POSITIVE_COEFFICIENT_PREFIX = "POS_";
        const string RAW_COEFFICIENT_PREFIX = "RAW_";
        const string CALCULATED_COEFFICIENT_PREFIX = "CALC_";
        /// <summary>
        /// These names label single cells (or, for target values, a column) on the calculated
        /// sheet, and the generated formulas refer to them by name.
        /// </summary>
        const string RESOLUTION_RANGE_NAME = "Resolution";
        const string STANDARD_GRAVITY_RANGE_NAME = "StandardGravity";
        const string LOCAL_GRAVITY_RANGE_NAME = "LocalGravity";
        const string TARGET_VALUES_RANGE_NAME = "TargetValues";
        /// <summary>
        /// Joined to a 1-based run number to name each run's block of total and per-instrument
        /// formulas on the calculated sheet.
        /// </summary>
        const string RUN_RANGE_NAME_PREFIX = "RUN_";
        const string TABLE_NAME_SUFFIX = "Table";
        
        /// <summary>
        /// Creates an Excel workbook and outputs the data sets given.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="input"></param>
        public ExcelOutput(string filePath, ExcelInput input)
        {
            // All writing and the save happen inside the using block, so the Excel wrapper is
            // disposed only after the workbook is saved.
            using (ExcelApplication excelApp = new ExcelApplication(filePath))
            {
                // This must run first because it defines the unit, gravity and resolution names
                // that every data-sheet formula uses, and it lays out the run blocks that
                // WriteCalculations later fills.
                WriteCalculatedSheet(excelApp, input);


                foreach (var port in input.CapturedPorts)
                {
                    WriteDataSheet(excelApp, port, input.TargetValues, input.ToUnits, input.UseMass);
                }
                // Runs after every data sheet exists, because each run total references the
                // calculated range of every captured port.
                WriteCalculations(excelApp, input);
                excelApp.SaveWorkbook();
            }
        }

        /// <summary>
        /// Sets up the sheet where the conversion colum, etc. are stored which will be used to calculate actual values.
        /// </summary>
        /// <param name="excelApp">The ExcelApplication wrapper class</param>
        /// <param name="input">The ExcelInput to be used</param>
        public static void WriteCalculatedSheet(ExcelApplication excelApp, ExcelInput input)
        {
            // Column B holds the unit table, gravity values and resolution; run blocks start in
            // column E, leaving the columns in between empty.
            string calculatedStartingCell = "B2";
            string instrumentStartingCell = "E2";
            Worksheet worksheet = excelApp.GetWorksheet(CALCULATED_SHEET_NAME);
            IEnumerable<string> serialNumbers = input.CapturedPorts.Select(keyValuePair => keyValuePair.Key.Indicator.Instrument.Serial);
            // Units.None is excluded, so each remaining unit gets one row and one named rate cell.
            Units[] units = ((Units[])Enum.GetValues(typeof(Units))).Where(unit => unit != Units.None).ToArray();
            // The header is followed by one row per unit and then one blank row. With 5 units, the
            // header is B2, units fill B3 to B7, and the next section starts at B9.
            string unitConversionHeaderCell = CellOffset(calculatedStartingCell, units.Count() + 2);
            // When mass is used, the gravity block takes a header, two value rows and a blank row,
            // pushing the resolution four rows further down, from B9 to B13 in the 5-unit case.
            string resolutionHeaderCell = CellOffset(unitConversionHeaderCell, input.UseMass ? 4 : 0);

            excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(calculatedStartingCell, 1, 2), "Unit Conversion Table");
            for (int i = 0; i < units.Count(); i++)
            {
                Units unit = units[i];
                excelApp.Workbook.SetDataToRangeSingle(worksheet, CellOffset(calculatedStartingCell, i + 1), unit.ToString(), "");
                // The rate goes in column C beside the unit name and is named after the unit
                // itself. This lets GenerateCalculationEquation write the unit enum names straight
                // into a formula.
                excelApp.Workbook.SetDataToRangeSingle(worksheet, CellOffset(calculatedStartingCell, i + 1, 1), UnitConversionRates(unit), unit.ToString());
            }

            if (input.UseMass)
            {
                excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(unitConversionHeaderCell, 1, 2), "Gravity Variables");
                excelApp.Workbook.SetDataToRangeSingle(worksheet, CellOffset(unitConversionHeaderCell, 1), "Standard Gravity", "");
                // These gravity names are defined only when UseMass is set, which matches
                // GenerateCalculationEquation adding the gravity factor only under the same flag.
                excelApp.Workbook.SetDataToRangeSingle(worksheet, CellOffset(unitConversionHeaderCell, 1, 1), input.StandardGravity, STANDARD_GRAVITY_RANGE_NAME);
                excelApp.Workbook.SetDataToRangeSingle(worksheet, CellOffset(unitConversionHeaderCell, 2), "Local Gravity", "");
                excelApp.Workbook.SetDataToRangeSingle(worksheet, CellOffset(unitConversionHeaderCell, 2, 1), input.LocalGravity, LOCAL_GRAVITY_RANGE_NAME);
            }

            excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(resolutionHeaderCell, 1, 1), RESOLUTION_RANGE_NAME);
            // The value sits one column to the right of its label on the same row and gets the
            // Resolution name used for rounding in every calculated formula.
            excelApp.Workbook.SetDataToRangeSingle(worksheet, CellOffset(resolutionHeaderCell, 0, 1), input.Resolution, RESOLUTION_RANGE_NAME);

            for (int runIndex = 0; runIndex < input.NumberOfRuns; runIndex++)
            {
                string runName = $"Run {runIndex + 1}";
                // Each run block takes NumberOfPoints rows plus a title row, a header row and one
                // blank row. With 4 points, run 2 starts at E9.
                string runStartingCell = CellOffset(instrumentStartingCell, (runIndex * (input.NumberOfPoints + 3)), 0);
                // The title spans the Target and Total columns plus one column per captured
                // serial.
                excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(runStartingCell, 1, serialNumbers.Count() + 2), runName);

                List<string> serialHeaders = new List<string>() { "Target", "Total" };
                string excelRange = CellOffset(runStartingCell, 1);
                serialHeaders.AddRange(serialNumbers);
                excelApp.Workbook.SetDataToRange1D(worksheet, excelRange, serialHeaders);

                // Only the first run's target column is named TargetValues, so the name is defined
                // once instead of being repeated for each block.
                excelApp.Workbook.SetDataToRange1DTransposed(worksheet, CellOffset(excelRange, 1), input.TargetValues, runIndex == 0 ? TARGET_VALUES_RANGE_NAME : string.Empty, "0");
            }
        }

        public static void WriteCalculations(ExcelApplication excelApp, ExcelInput input)
        {
            // F4 is the Total cell of the first point of run 1. It sits one column right of the
            // Target header cell E3 written by WriteCalculatedSheet and one row below it.
            string instrumentStartingCell = "F4";
            Worksheet worksheet = excelApp.GetWorksheet(CALCULATED_SHEET_NAME, false);
            IEnumerable<string> serialNumbers = input.CapturedPorts.Select(keyValuePair => keyValuePair.Key.Indicator.Instrument.Serial).Select(serial => $"@[{serial}]");

            // Both structures are indexed by run, then point. Each calculations row holds the
            // total formula followed by one formula per port, while each includeUnits row holds
            // only the per-port flags.
            List<List<List<string>>> calculations = new List<List<List<string>>>();
            List<List<List<bool>>> includeUnits = new List<List<List<bool>>>();
            for (int runIndex = 0; runIndex < input.NumberOfRuns; runIndex++)
            {
                calculations.Add(new List<List<string>>());
                includeUnits.Add(new List<List<bool>>());

                for (int pointIndex = 0; pointIndex < input.NumberOfPoints; pointIndex++)
                {
                    StringBuilder totalValue = new StringBuilder();
                    calculations[runIndex].Add(new List<string>());
                    // Placeholder for the total, replaced once all ports for this point have been
                    // visited.
                    calculations[runIndex][pointIndex].Add(string.Empty);
                    includeUnits[runIndex].Add(new List<bool>());

                    foreach (var instrumentData in input.CapturedPorts)
                    {
                        string serial = instrumentData.Key.Indicator.Instrument.Serial;
                        // Captured data is indexed by point first and run second, the reverse of
                        // the loops here.
                        ReadingDataSet? data = instrumentData.Value[pointIndex][runIndex];

                        if (data == null)
                        {
                            calculations[runIndex][pointIndex].Add(string.Empty);
                            // A missing reading leaves an empty cell and counts as included, so
                            // the empty cell is not greyed out.
                            includeUnits[runIndex][pointIndex].Add(true);
                        }
                        else
                        {
                            // This pulls the port's calculated value from its data sheet. The
                            // CALC_ range rows are points and its columns are runs, so the indexes
                            // are 1-based point and run.
                            string calculatedValue = $"INDEX({ExcelWorksheetExtensions.SanitizeNamedRange(CALCULATED_COEFFICIENT_PREFIX + serial)}, {pointIndex + 1}, {runIndex + 1})";

                            calculations[runIndex][pointIndex].Add($"={calculatedValue}");
                            includeUnits[runIndex][pointIndex].Add(data?.IncludeReading ?? false);
                            // Only included readings enter the sum. With two included ports the
                            // total becomes "=INDEX(...) + INDEX(...)".
                            if (data?.IncludeReading ?? false)
                            {
                                if (totalValue.Length == 0)
                                {
                                    totalValue.Append("=");
                                }
                                else
                                {
                                    totalValue.Append(" + ");
                                }
                                totalValue.Append(calculatedValue);
                            }
                        }
                    }

                    // If no reading at this point is included, the total is the constant 0 instead
                    // of an empty or broken formula.
                    if (totalValue.Length == 0)
                    {
                        totalValue.Append("0");
                    }

                    calculations[runIndex][pointIndex][0] = totalValue.ToString();
                }
            }

            for (int runIndex = 0; runIndex < calculations.Count; runIndex++)
            {
                List<List<string>> runCalculations = calculations[runIndex];
                string runStartingCell = CellOffset(instrumentStartingCell, (runIndex * (input.NumberOfPoints + 3)), 0);
                // The Total column and the per-port columns are written from F at the run's first
                // point row, next to the target values already in column E.
                excelApp.Workbook.SetDataToRange2D(worksheet, runStartingCell, runCalculations, $"{RUN_RANGE_NAME_PREFIX}{runIndex + 1}");

                for (int rowIndex = 0; rowIndex < includeUnits[runIndex].Count; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < includeUnits[runIndex][rowIndex].Count; colIndex++)
                    {
                        if (!includeUnits[runIndex][rowIndex][colIndex])
                        {
                            // The extra column skips Total, because the flags only cover the port
                            // columns.
                            string currentCell = CellOffset(runStartingCell, rowIndex, 1 + colIndex);
                            worksheet.Range[currentCell].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                        }
                    }
                }

                // The table starts one row up and one column left, at the Target header. It covers
                // the header plus NumberOfPoints rows and Target, Total and port columns; with no
                // points the column count falls back to Target alone.
                string excelRange = GetExcelCellRange(CellOffset(runStartingCell, -1, -1), input.NumberOfPoints + 1, (runCalculations.FirstOrDefault()?.Count ?? 0) + 1);
                ExcelWorksheetExtensions.CreateTableFromRange(worksheet, excelRange, $"Run{runIndex + 1}{TABLE_NAME_SUFFIX}", "TableStyleMedium7");
            }
            // Leaves the calculated sheet as the active sheet once all instrument sheets have been
            // written.
            worksheet.Activate();
        }

        /// <summary>
        /// Appends the data calculated to the corresponding instrument sheet.
        /// </summary>
        /// <param name="excelApp">The ExcelApplication wrapper class</param>
        /// <param name="data">The data to be used for calculating and writing to the spreadsheet</param>
        /// <param name="targetValues">The target values to be used for the validation</param>
        /// <param name="toUnits">The units being converted to.</param>
        /// <param name="useMass">The status of the check that determines if mass will be used</param>
        public static void WriteDataSheet(ExcelApplication excelApp, KeyValuePair<SuperSerialPort, List<List<ReadingDataSet?>>> data, IEnumerable<decimal?> targetValues, Units toUnits, bool useMass)
        {
            MHInstrument instrument = data.Key.Indicator.Instrument;
            Worksheet worksheet = excelApp.GetWorksheet(DATA_SHEET_PREFIX + instrument.Serial);

            // The order matters because the calculated formulas use the NEG_, POS_ and RAW_ names
            // that the first two calls define.
            WriteCoefficients(excelApp, worksheet, instrument);
            WriteCapturedData(excelApp, worksheet, data, targetValues);
            WriteCalculatedValues(excelApp, data, targetValues, toUnits, useMass);
        }

        /// <summary>
        /// Writes the calculated values of captured data
        /// </summary>
        /// <param name="excelApp">The ExcelApplication wrapper class</param>
        /// <param name="data">The data to be used for calculating and writing to the spreadsheet</param>
        /// <param name="targetValues">The target values to be used for the validation</param>
        /// <param name="toUnits">The units being converted to.</param>
        /// <param name="useMass">The status of the check that determines if mass will be used</param>
        public static void WriteCalculatedValues(ExcelApplication excelApp, KeyValuePair<SuperSerialPort, List<List<ReadingDataSet?>>> data, IEnumerable<decimal?> targetValues, Units toUnits, bool useMass)
        {
            string startingCell = "G2";
            MHInstrument instrument = data.Key.Indicator.Instrument;
            string serial = instrument.Serial;
            Worksheet worksheet = excelApp.GetWorksheet(DATA_SHEET_PREFIX + serial, false);

            List<string> headers = new List<string>() { "Target" };

            // Rows are points and columns are runs. An empty outer list makes Max throw, and every
            // row is read up to the longest row's length.
            int numberOfPoints = data.Value.Count;
            int numberOfCaptures = data.Value.Max(row => row.Count);
            for (int i = 0; i < numberOfCaptures; i++)
            {
                headers.Add($"Run {i + 1}");
            }
            // The captured block spans Target plus one column per run starting at E, so starting
            // from G plus the run count leaves one blank column. With 3 runs, captured data fills
            // E to H and the calculated block starts at J.
            string calculatedStartingCell = CellOffset(startingCell, 0, numberOfCaptures);
            excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(calculatedStartingCell, 1, headers.Count), "Calculated");
            string excelRange = CellOffset(calculatedStartingCell, 1);

            excelApp.Workbook.SetDataToRange1D(worksheet, excelRange, headers);
            excelApp.Workbook.SetDataToRange1DTransposed(worksheet, CellOffset(excelRange, 1), targetValues);

            List<List<string>> calculations = new List<List<string>>();
            for (int i = 0; i < numberOfPoints; i++)
            {
                calculations.Add(new List<string>());
                for (int j = 0; j < numberOfCaptures; j++)
                {
                    // The positive coefficients are used only when UseNegative is exactly false,
                    // otherwise the negative ones. An empty coefficient set or a missing reading
                    // gives an empty cell, so GenerateCalculationEquation is never called with
                    // zero coefficients.
                    if ((data.Value[i][j]?.UseNegative == false ? instrument.PositiveCoefficients.Count : instrument.NegativeCoefficients.Count) == 0 || data.Value[i][j] == null)
                    {
                        calculations[i].Add(string.Empty);
                        continue;
                    }
                    calculations[i].Add(GenerateCalculationEquation(data.Key.Indicator.Instrument, data.Value[i][j], i, j, toUnits, useMass));
                }
            }
            // H4 is one column right of G and two rows down, past the title and header rows.
            // Shifted by the run count, it lands on the first run column of the first point,
            // beside the target column.
            excelApp.Workbook.SetDataToRange2D(worksheet, CellOffset("H4", 0, numberOfCaptures), calculations, $"{CALCULATED_COEFFICIENT_PREFIX}{serial}");


            // The table height follows the number of target values, not the number of points, so
            // the two are expected to match.
            ExcelWorksheetExtensions.CreateTableFromRange(worksheet, GetExcelCellRange(excelRange, targetValues.Count() + 1, headers.Count), $"Calculated{serial}{TABLE_NAME_SUFFIX}", "TableStyleMedium3");
        }

        public static string GenerateCalculationEquation(MHInstrument instrument, ReadingDataSet? data, int rawRow, int rawCol, Units toUnits, bool useMass)
        {
            if (data == null)
            {
                return string.Empty;
            }

            // This mirrors the selection in WriteCalculatedValues: a null UseNegative counts as
            // negative.
            bool isPositive = data?.UseNegative == false;

            string serial = instrument.Serial;
            int coefficientsCount = isPositive ? instrument.PositiveCoefficients.Count : instrument.NegativeCoefficients.Count;
            string coefficientName = (isPositive ? POSITIVE_COEFFICIENT_PREFIX : NEGATIVE_COEFFICIENT_PREFIX) + serial;
            string rawDataName = RAW_COEFFICIENT_PREFIX + serial;
            Units units = isPositive ? instrument.PositiveUnits : instrument.NegativeUnits;
            StringBuilder calculationExpression = new StringBuilder();

            // With three coefficients, raw cell row 2 and column 3, the result is
            // =ROUND((INDEX(POS,1) + INDEX(POS,2) * INDEX(RAW,2,3)^1 + INDEX(POS,3) *
            // INDEX(RAW,2,3)^2) / Resolution, 0) * Resolution, using the sanitized instrument
            // names.
            calculationExpression.Append("=ROUND(");
            calculationExpression.Append("(");
            // Coefficient i+1 multiplies the raw reading raised to the power i, matching the B0,
            // B1, ... labels written beside the coefficients.
            for (int i = 0; i < coefficientsCount; i++)
            {
                calculationExpression.Append($"INDEX({ExcelWorksheetExtensions.SanitizeNamedRange(coefficientName)}, {i + 1})");
                if (i != 0)
                {
                    calculationExpression.Append(" * ");
                    calculationExpression.Append($"INDEX({ExcelWorksheetExtensions.SanitizeNamedRange(rawDataName)}, {rawRow + 1}, {rawCol + 1})");
                    calculationExpression.Append($"^{i}");
                }
                calculationExpression.Append(" + ");
            }
            // Strips the trailing " + ". With no coefficients this would cut into "=ROUND((",
            // which is why the caller filters that case out.
            calculationExpression.Remove(calculationExpression.Length - 3, 3);
            calculationExpression.Append(")");
            // The enum names are emitted as bare names, which resolve to the rate cells
            // WriteCalculatedSheet named after each unit. No factor is added when either unit is
            // None or both are the same.
            if (toUnits != Units.None && units != Units.None && toUnits != units)
            {
                calculationExpression.Append(" * ");
                calculationExpression.Append(toUnits);
                calculationExpression.Append(" / ");
                calculationExpression.Append(units);
            }
            if (useMass)
            {
                calculationExpression.Append(" * ");
                calculationExpression.Append(STANDARD_GRAVITY_RANGE_NAME);
                calculationExpression.Append(" / ");
                calculationExpression.Append(LOCAL_GRAVITY_RANGE_NAME);
            }
            // Dividing by Resolution, rounding to 0 places and multiplying back snaps the value to
            // the nearest multiple of the resolution. For example, 12.34 with resolution 0.5 gives
            // 24.68, which rounds to 25 and becomes 12.5.
            calculationExpression.Append(" / ");
            calculationExpression.Append(RESOLUTION_RANGE_NAME);
            calculationExpression.Append(", 0)");
            calculationExpression.Append(" * ");
            calculationExpression.Append(RESOLUTION_RANGE_NAME);

            return calculationExpression.ToString();
        }

        /// <summary>
        /// Writes the data that was captured during validation.
        /// </summary>
        /// <param name="excelApp">The ExcelApplication wrapper class</param>
        /// <param name="worksheet">The worksheet to be written to</param>
        /// <param name="data">The data to be used for calculating and writing to the spreadsheet</param>
        /// <param name="targetValues">The target values to be used for the validation</param>
        public static void WriteCapturedData(ExcelApplication excelApp, Worksheet worksheet, KeyValuePair<SuperSerialPort, List<List<ReadingDataSet?>>> data, IEnumerable<decimal?> targetValues)
        {
            string startingCell = "E2";
            List<string> headers = new List<string>() { "Target" };
            string serial = data.Key.Indicator.Instrument.Serial;

            // There is one Run column per entry in the longest row. An empty outer list makes Max
            // throw.
            for (int i = 0; i < data.Value.Max(row => row.Count); i++)
            {    
                headers.Add($"Run {i + 1}");
            }

            excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(startingCell, 1, headers.Count), "Captured");
            string excelRange = CellOffset(startingCell, 1);

            excelApp.Workbook.SetDataToRange1D(worksheet, excelRange, headers);
            excelApp.Workbook.SetDataToRange1DTransposed(worksheet, CellOffset(excelRange, 1), targetValues);
            // Raw readings start at F4, beside the targets. Missing readings become null, and the
            // range is named RAW_ plus the serial so that INDEX(raw, row, column) matches point
            // and run.
            excelApp.Workbook.SetDataToRange2D(worksheet, CellOffset(excelRange, 1, 1), data.Value.Select(r => r.Select(c => (decimal?)c?.RawReading)), RAW_COEFFICIENT_PREFIX + serial, "0.00000");

            // The table starts at the header row E3 and covers one row per target value.
            ExcelWorksheetExtensions.CreateTableFromRange(worksheet, GetExcelCellRange(excelRange, targetValues.Count() + 1, headers.Count), $"Captured{serial}{TABLE_NAME_SUFFIX}", "TableStyleMedium2");
        }

        /// <summary>
        /// Writes the coefficients generated during the calculations to the worksheet where the captures will be
        /// </summary>
        /// <param name="excelApp">The ExcelApplication wrapper class</param>
        /// <param name="worksheet">The worksheet to be written to</param>
        /// <param name="instrument">The instrument whose coefficients are written to the spreadsheet</param>
        public static void WriteCoefficients(ExcelApplication excelApp, Worksheet worksheet, MHInstrument instrument)
        {
            string headerStartingCell = "B2";
            List<decimal> negativeCoefficients = instrument.NegativeCoefficients;
            List<decimal> positiveCoefficients = instrument.PositiveCoefficients;
            string serial = instrument.Serial;

            // Negative coefficients take columns B and C from B2 down: a merged title, then a
            // label and a value on each row.
            if (negativeCoefficients.Any())
            {
                string negativeHeaderStartingCell = headerStartingCell;
                string negativeColumnStartingCell = CellOffset(negativeHeaderStartingCell, 1, 0);
                string negativeCoefficientDataStartingCell = CellOffset(negativeColumnStartingCell, 0, 1);

                List<string> coefficientNames = new List<string>();
                for (int i = 0; i < negativeCoefficients.Count(); ++i)
                {
                    // Label Bi sits beside coefficient i, the one that multiplies the raw reading
                    // raised to the power i in the generated formula.
                    coefficientNames.Add($"B{i}");
                }

                excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(negativeHeaderStartingCell, 1, 2), "Negative Coefficients");
                excelApp.Workbook.SetDataToRange1DTransposed(worksheet, negativeColumnStartingCell, coefficientNames, "", "", false);
                excelApp.Workbook.SetDataToRange1DTransposed(worksheet, negativeCoefficientDataStartingCell, negativeCoefficients, NEGATIVE_COEFFICIENT_PREFIX + serial, "0.000000E+00");
            }

            if (positiveCoefficients.Any())
            {
                // Positive coefficients are placed below the negative block, after its title, one
                // row per coefficient and one blank row. With 4 negative coefficients the positive
                // title lands at B8; with none it starts at B2.
                int offset = negativeCoefficients.Any() ? negativeCoefficients.Count() + 2 : 0;
                string positiveHeaderStartingCell = CellOffset(headerStartingCell, offset);
                string positiveColumnStartingCell = CellOffset(positiveHeaderStartingCell, 1, 0);
                string positiveCoefficientDataStartingCell = CellOffset(positiveColumnStartingCell, 0, 1);

                List<string> coefficientNames = new List<string>();
                for (int i = 0; i < positiveCoefficients.Count(); ++i)
                {
                    coefficientNames.Add($"B{i}");
                }

                excelApp.Workbook.SetDataMergeAndCenter(worksheet, GetExcelCellRange(positiveHeaderStartingCell, 1, 2), "Positive Coefficients");
                excelApp.Workbook.SetDataToRange1DTransposed(worksheet, positiveColumnStartingCell, coefficientNames, "", "", false);
                excelApp.Workbook.SetDataToRange1DTransposed(worksheet, positiveCoefficientDataStartingCell, positiveCoefficients, POSITIVE_COEFFICIENT_PREFIX + serial, "0.000000E+00");
            }
        }

        /// <summary>
        /// Parameters are row offset first, then column offset. CellOffset("B2", 3) gives "B5" and
        /// CellOffset("B2", 0, 1) gives "C2".
        /// </summary>
        public static string CellOffset(string startingCell, int rowOffset = 0, int columnOffset = 0)
        {
            var (row, column) = ExcelCellToRowAndColumn(startingCell);
            return RowAndColumnToExcelCell(row + rowOffset, column + columnOffset);
        }

        /// <summary>
        /// Returns the range from startingCell covering rows by cols. GetExcelCellRange("B2", 1, 2)
        /// gives "B2:C2".
        /// </summary>
        public static string GetExcelCellRange(string startingCell, int rows, int cols)
        {
            var (row, column) = ExcelCellToRowAndColumn(startingCell);
            string endingCell = RowAndColumnToExcelCell(row + rows - 1, column + cols - 1);
            return startingCell+":"+endingCell;
        }

        /// <summary>
        /// Converts the Excel cell string to its corresponding row and column numbers.
        /// </summary>
        /// <param name="cell">The cell in which we're trying to convert to row and column values</param>
        /// <returns></returns>
        public static (int row, int column) ExcelCellToRowAndColumn(string cell)
        {
            // Every non-digit character is treated as a column letter, so the input is expected to
            // be a plain uppercase reference such as "AB12", without "$" or a sheet name.
            var columnChars = cell.Where(c => !Char.IsDigit(c));
            var rowChars = cell.Where(Char.IsDigit);
            int colNumber = 0, rowNumber = 0;

            // Calculate column number
            for (int i = 0; i < columnChars.Count(); i++)
            {
                // Reads the letters as bijective base 26 where A is 1. For "AB", A gives 1 and
                // then 1 * 26 + 2 gives 28, so "AB12" returns (12, 28).
                colNumber = colNumber * 26 + (columnChars.ElementAt(i) - 'A' + 1);
            }

            // Calculate row number
            for (int i = 0; i < rowChars.Count(); i++)
            {
                rowNumber = rowNumber * 10 + (rowChars.ElementAt(i) - '0');
            }

            return (rowNumber, colNumber);
        }

        /// <summary>
        /// Converts a given row and column number to a cell reference.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static string RowAndColumnToExcelCell(int row, int column)
        {
            string colString = string.Empty;
            // Builds letters from the right in bijective base 26. For 28, (28 - 1) % 26 = 1 gives
            // B, (28 - 1) / 26 = 1 then gives A, producing "AB". A column of 0 or less yields only
            // the row number.
            while (column > 0)
            {
                int modulo = (column - 1) % 26;
                colString = Convert.ToChar('A' + modulo) + colString;
                column = (column - modulo) / 26;
            }
            string rowString = row.ToString();
            return colString + rowString;
        }
    }
}

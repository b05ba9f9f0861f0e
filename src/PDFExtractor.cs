using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using UglyToad.PdfPig;
using static ObneNix.Data.Enums;

namespace ObneNix
{
    /// <summary>
    /// Reads a Syrevia calibration certificate. The text is read line by line; a certificate has a
    /// kind line ("ASTM E74 Calibration Certificate" or "Single Run Calibration Certificate"), a
    /// "Report Number: 12345-01-A" line and, per side, a "Compression" or "Tension" line followed
    /// by "Units: lbf" and "B0: 1.2345E-02" to "B5: ..." lines. Compression is the negative side
    /// and Tension the positive side. Every failure, cancellation included, is a
    /// PDFExtractionException.
    /// </summary>
    public static class PDFExtractor
    {
        private static readonly string[] CertificateKinds = { "ASTM E74 Calibration Certificate", "Single Run Calibration Certificate" };
        // The report number is the serial plus a five-character "-XX-X" suffix that callers cut off.
        private static readonly Regex ReportNumberLine = new Regex(@"^Report Number:\s*(\S+-\w{2}-\w)$", RegexOptions.IgnoreCase);
        private static readonly Regex UnitsLine = new Regex(@"^Units:\s*(\S+)$", RegexOptions.IgnoreCase);
        private static readonly Regex CoefficientLine = new Regex(@"^B([0-5]):\s*(\S+)$", RegexOptions.IgnoreCase);

        public static async Task<(string reportNumber, Units negativeUnits, List<decimal> negativeCoefficients, Units positiveUnits, List<decimal> positiveCoefficients)> ParsePDF(string filePath, CancellationToken cancelToken)
        {
            var fileName = Path.GetFileName(filePath);
            try
            {
                return await Task.Run(() => Parse(ReadLines(filePath, cancelToken), fileName), cancelToken);
            }
            catch (OperationCanceledException e)
            {
                throw new PDFExtractionException($"Importing {fileName} was cancelled.", e);
            }
        }

        /// <summary>
        /// Groups each page's words by baseline, top to bottom and left to right, so that every text
        /// line of the page is one string.
        /// </summary>
        private static List<string> ReadLines(string filePath, CancellationToken cancelToken)
        {
            var lines = new List<string>();
            try
            {
                using (var document = PdfDocument.Open(filePath))
                {
                    foreach (var page in document.GetPages())
                    {
                        cancelToken.ThrowIfCancellationRequested();
                        lines.AddRange(page.GetWords()
                            .GroupBy(w => Math.Round(w.Letters[0].StartBaseLine.Y))
                            .OrderByDescending(g => g.Key)
                            .Select(g => string.Join(" ", g.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))));
                    }
                }
            }
            catch (Exception e) when (!(e is OperationCanceledException))
            {
                throw new PDFExtractionException($"{Path.GetFileName(filePath)} could not be read as a PDF: {e.Message}", e);
            }
            return lines;
        }

        private static (string, Units, List<decimal>, Units, List<decimal>) Parse(List<string> lines, string fileName)
        {
            if (!lines.Any(l => CertificateKinds.Contains(l, StringComparer.OrdinalIgnoreCase)))
            {
                throw new PDFExtractionException($"{fileName} is not a Syrevia ASTM E74 or single run calibration certificate.");
            }
            var reportNumber = lines.Select(l => ReportNumberLine.Match(l)).FirstOrDefault(m => m.Success)?.Groups[1].Value
                ?? throw new PDFExtractionException($"{fileName} has no report number of the form \"12345-01-A\".");

            var units = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var coefficients = new Dictionary<string, decimal[]>(StringComparer.OrdinalIgnoreCase);
            string side = null;
            foreach (var line in lines)
            {
                Match match;
                if (line.Equals("Compression", StringComparison.OrdinalIgnoreCase) || line.Equals("Tension", StringComparison.OrdinalIgnoreCase))
                {
                    side = line;
                    coefficients[side] = new decimal[6];
                }
                else if (side != null && (match = UnitsLine.Match(line)).Success)
                {
                    units[side] = match.Groups[1].Value;
                }
                else if (side != null && (match = CoefficientLine.Match(line)).Success)
                {
                    if (!decimal.TryParse(match.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                    {
                        throw new PDFExtractionException($"{fileName}: {side} coefficient B{match.Groups[1].Value} \"{match.Groups[2].Value}\" is not a number.");
                    }
                    coefficients[side][int.Parse(match.Groups[1].Value)] = value;
                }
            }

            // A side is missing, with Units.None, when it has no section or only zero coefficients.
            (Units, List<decimal>) GetSide(string name)
            {
                var values = coefficients.TryGetValue(name, out var found) ? found.ToList() : new List<decimal>();
                // Trailing zeros are dropped; interior zeros keep their positions.
                while (values.Count > 0 && values[values.Count - 1] == decimal.Zero)
                {
                    values.RemoveAt(values.Count - 1);
                }
                units.TryGetValue(name, out var symbol);
                return (values.Any() ? Utils.GetUnitsFromString(symbol) : Units.None, values);
            }

            var (negativeUnits, negativeCoefficients) = GetSide("Compression");
            var (positiveUnits, positiveCoefficients) = GetSide("Tension");
            if (!negativeCoefficients.Any() && !positiveCoefficients.Any())
            {
                throw new PDFExtractionException($"{fileName} has no Compression or Tension coefficients.");
            }
            return (reportNumber, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients);
        }
    }
}

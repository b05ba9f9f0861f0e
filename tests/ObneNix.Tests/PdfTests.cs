/*
 * Tests PDFExtractor.ParsePDF on certificates built in memory with PdfPig. Each test writes lines
 * of text to a temp PDF and parses it. It then checks the report number and the units and
 * coefficients of the negative (Compression) and positive (Tension) sides, or the message of the
 * PDFExtractionException raised. Every temp file is recorded in files and deleted when xUnit
 * disposes the class after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using static ObneNix.Data.Enums;

namespace ObneNix.Tests
{
    public class PdfTests : IDisposable
    {
        private readonly List<string> files = new List<string>();

        public void Dispose() => files.ForEach(File.Delete);

        /// <summary>A PDF with one Helvetica line per string, top to bottom.</summary>
        internal static byte[] BuildPdf(params string[] lines)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            var page = builder.AddPage(595, 842);
            for (int i = 0; i < lines.Length; i++)
            {
                page.AddText(lines[i], 12, new PdfPoint(50, 800 - 16 * i), font);
            }
            return builder.Build();
        }

        private string WritePdf(params string[] lines) => WriteFile(BuildPdf(lines));

        private string WriteFile(byte[] content)
        {
            // GetTempFileName creates an empty file. Registering it before writing lets Dispose
            // remove it even if the write fails.
            var path = Path.GetTempFileName();
            files.Add(path);
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public async Task E74CertificateGivesBothSidesWithTrailingZerosDropped()
        {
            // Exponent notation is read, so 1.2345E-02 becomes 0.012345. B4 and B5 are dropped as
            // trailing zeros, while B2's zero between nonzero terms stays.
            var path = WritePdf(
                "Syrevia", "ASTM E74 Calibration Certificate", "Report Number: 12345-01-A",
                "Compression", "Units: lbf", "B0: 1.2345E-02", "B1: 2", "B2: 0", "B3: -0.5", "B4: 0", "B5: 0.0E+00",
                "Tension", "Units: kN", "B0: 0", "B1: 0.25");

            var (reportNumber, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients) = await PDFExtractor.ParsePDF(path, CancellationToken.None);

            Assert.Equal("12345-01-A", reportNumber);
            Assert.Equal(Units.Pounds, negativeUnits);
            Assert.Equal(new[] { 0.012345m, 2m, 0m, -0.5m }, negativeCoefficients);
            Assert.Equal(Units.Kilonewtons, positiveUnits);
            Assert.Equal(new[] { 0m, 0.25m }, positiveCoefficients);
        }

        [Fact]
        public async Task SingleRunCertificateLeavesTheMissingSideEmpty()
        {
            // There is only a Tension section, so the negative side comes back as Units.None with
            // no coefficients.
            var path = WritePdf("Single Run Calibration Certificate", "Report Number: A-77-01-B", "Tension", "Units: kgf", "B0: 0.5", "B1: 1.5");

            var (reportNumber, negativeUnits, negativeCoefficients, positiveUnits, positiveCoefficients) = await PDFExtractor.ParsePDF(path, CancellationToken.None);

            Assert.Equal("A-77-01-B", reportNumber);
            Assert.Equal(Units.None, negativeUnits);
            Assert.Empty(negativeCoefficients);
            Assert.Equal(Units.Kilograms, positiveUnits);
            Assert.Equal(new[] { 0.5m, 1.5m }, positiveCoefficients);
        }

        /// <summary>
        /// Each case is one rejected input, with lines joined by '|'. The cases are: a first line
        /// without the maker's title, a report number without the dashed form, a side whose only
        /// coefficient is 0, and a decimal comma.
        /// </summary>
        [Theory]
        [InlineData("Invoice|Report Number: 12345-01-A|Tension|Units: lbf|B0: 1", "is not a Syrevia")]
        [InlineData("Single Run Calibration Certificate|Report Number: 12345|Tension|Units: lbf|B0: 1", "no report number")]
        [InlineData("Single Run Calibration Certificate|Report Number: 12345-01-A|Tension|Units: lbf|B0: 0", "no Compression or Tension")]
        [InlineData("Single Run Calibration Certificate|Report Number: 12345-01-A|Tension|Units: lbf|B0: 1,5", "is not a number")]
        public async Task PdfThatIsNoCertificateIsRejected(string lines, string reason)
        {
            var path = WritePdf(lines.Split('|'));

            var e = await Assert.ThrowsAsync<PDFExtractionException>(() => PDFExtractor.ParsePDF(path, CancellationToken.None));

            Assert.Contains(reason, e.Message);
        }

        [Fact]
        public async Task FileThatIsNoPdfIsRejected()
        {
            // Eight bytes that are not a PDF, expected to fail with the "could not be read as a
            // PDF" message.
            var path = WriteFile(new byte[] { 0x50, 0x4B, 0x03, 0x04, 0, 0, 0, 0 });

            var e = await Assert.ThrowsAsync<PDFExtractionException>(() => PDFExtractor.ParsePDF(path, CancellationToken.None));

            Assert.Contains("could not be read as a PDF", e.Message);
        }

        [Fact]
        public async Task CancelledImportEndsInPdfExtractionException()
        {
            var path = WritePdf("Single Run Calibration Certificate", "Report Number: 12345-01-A", "Tension", "Units: lbf", "B0: 1");

            // An already cancelled token: the cancellation must surface as a TaskCanceledException
            // wrapped in PDFExtractionException, not thrown on its own.
            var e = await Assert.ThrowsAsync<PDFExtractionException>(() => PDFExtractor.ParsePDF(path, new CancellationToken(true)));

            Assert.IsType<TaskCanceledException>(e.InnerException);
        }
    }
}

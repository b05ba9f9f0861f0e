/*
 * Checks that settings survive a save and load through a JSON file. It also checks that a file
 * with a different version number is rejected before any value is copied, and covers three Utils
 * helpers: the permission step, unit symbol parsing and literal escaping. Each test instance gets
 * its own temporary folder, which Dispose removes.
 */
using ObneNix.Data;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using static ObneNix.Data.Enums;

namespace ObneNix.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the random suffix keeps tests from sharing
        /// files.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "ObneNixSettings" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Some tests never write anything, and Directory.Delete throws
            // DirectoryNotFoundException on a missing folder.
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void SavedSettingsLoadBackWithIndicatorsLinkedToTheirLoadCell()
        {
            var instrument = new MHInstrument { Name = "Cell", Serial = "123", PositiveUnits = Units.Kilonewtons, PositiveCoefficients = new List<decimal> { 0.5M, 2M }, NegativeCoefficients = new List<decimal>() };
            var saved = new SavedData
            {
                IgnoreUnits = true,
                UseMass = true,
                GravityCoefficient = 9.79M,
                ToUnits = Units.Kilograms,
                DisplayPrecision = 0.05M,
                TypesToSearchFor = new List<IndicatorTypes> { IndicatorTypes.DSC, IndicatorTypes.M4215 },
                Instruments = new List<MHInstrument> { instrument },
                Indicators = new List<MHIndicator> { new MHIndicator { Model = IndicatorTypes.DSC, Serial = "42", Instrument = instrument } },
            };
            var file = Path.Combine(Folder, "SavedData.json");

            // Folder is not created beforehand, so this test passes only if SaveData creates the
            // directory itself.
            saved.SaveData(file);
            var loaded = new SavedData();
            loaded.LoadData(file);

            Assert.True(loaded.IgnoreUnits && loaded.UseMass);
            Assert.Equal(9.79M, loaded.GravityCoefficient);
            Assert.Equal(Units.Kilograms, loaded.ToUnits);
            Assert.Equal(0.05M, loaded.DisplayPrecision);
            Assert.Equal("DSC,M4215", string.Join(",", loaded.TypesToSearchFor));
            Assert.Equal(new[] { 0.5M, 2M }, loaded.Instruments[0].PositiveCoefficients);
            Assert.Equal(Units.Kilonewtons, loaded.Instruments[0].PositiveUnits);
            // Assert.Same checks identity, so the loaded indicator must point at the very object
            // in Instruments, not at a second copy read from the file.
            Assert.Same(loaded.Instruments[0], loaded.Indicators[0].Instrument);
        }

        [Fact]
        public void LoadingAFileOfAnotherVersionLeavesTheSettingsUnchanged()
        {
            Directory.CreateDirectory(Folder);
            var file = Path.Combine(Folder, "SavedData.json");
            // The file declares Version 2, and the test expects LoadData to throw on it.
            File.WriteAllText(file, "{\"Version\":2,\"UseMass\":true}");
            var settings = new SavedData();

            Assert.Throws<NotImplementedException>(() => settings.LoadData(file));
            // The file sets UseMass to true, so false here shows that nothing was copied before
            // the exception.
            Assert.False(settings.UseMass);
        }

        [Fact]
        public void PermissionStepIsSkippedWhereThePlatformHasNoAcls()
        {
            Directory.CreateDirectory(Folder);
            var file = Path.Combine(Folder, "copy.sdf");
            File.WriteAllText(file, "data");

            // The test only checks that the call does not throw and that the file content is
            // intact afterwards.
            Utils.SetFullControlPermissionsToEveryone(file);

            Assert.Equal("data", File.ReadAllText(file));
        }

        [Theory]
        [InlineData("KN", Units.Kilonewtons)]
        [InlineData("lbs", Units.Pounds)]
        [InlineData("furlongs", Units.None)]
        [InlineData(null, Units.None)]
        public void UnitSymbolsMapToUnits(string symbol, Units expected)
        {
            Assert.Equal(expected, Utils.GetUnitsFromString(symbol));
        }

        [Fact]
        public void LineEndingsShowAsEscapes()
        {
            // Each control character becomes a backslash escape, so CR LF turns into four visible
            // characters, and a null passes through as null.
            Assert.Equal("\\r\\n", "\r\n".ToLiteral());
            Assert.Null(((string)null).ToLiteral());
        }
    }
}

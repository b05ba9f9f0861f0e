using ObneNix.Data;
using ObneNix.Helpers;
using System;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;
using static ObneNix.Data.Enums;

namespace ObneNix.Tests
{
    /// <summary>
    /// The legacy SQL Server Compact database (an SQLite file under the SqlServerCe stand-in) moved
    /// into the JSON settings file.
    /// </summary>
    [Collection("Program")]
    public class MigrationTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one class instance per test, so each test gets its own fresh folder.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), "ObneNixMigration" + Guid.NewGuid().ToString("N"));

        public MigrationTests()
        {
            Program.ProgramDataDirectory = Folder;
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            // The legacy file is removed separately from Folder. File.Delete does nothing if a
            // test never created that file.
            File.Delete(Program.LegacyDatabaseLocation);
            Directory.Delete(Folder, true);
        }

        private static void Execute(string file, params string[] statements)
        {
            using (var connection = new SqlCeConnection(Database.GenerateConnectionString(file)))
            {
                connection.Open();
                foreach (var statement in statements)
                {
                    new SqlCeCommand(statement, connection).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// This table is shared by the full legacy schema and by the gravity-only database in
        /// GravityRowIsInsertedThenUpdated.
        /// </summary>
        private const string GravityTable = "CREATE TABLE GravityRepository (ID int IDENTITY(1,1) PRIMARY KEY, Gravity float, IsMass bit)";

        private static readonly string[] LegacyTables =
        {
            "CREATE TABLE Instruments (InstrumentId int IDENTITY(1,1) PRIMARY KEY, InstrumentName nvarchar(100), InstrumentSN nvarchar(100), Capacity numeric(18,4), ModelNumber nvarchar(100), Manufacturer nvarchar(100))",
            "CREATE TABLE CoefficientSets (CoefficientSetId int IDENTITY(1,1) PRIMARY KEY, InstrumentId int NOT NULL REFERENCES Instruments (InstrumentId), Mode nvarchar(20), Units nvarchar(20), " +
            "B0 numeric(28,12), B1 numeric(28,12), B2 numeric(28,12), B3 numeric(28,12), B4 numeric(28,12), B5 numeric(28,12))",
            "CREATE TABLE Indicators (IndicatorId int IDENTITY(1,1) PRIMARY KEY, IndicatorSerial nvarchar(100), IndicatorLoadCell nvarchar(100))",
            GravityTable
        };

        [Fact]
        public void LegacyDatabaseIsMigratedOnceIntoTheSettingsFile()
        {
            Execute(Program.LegacyDatabaseLocation, LegacyTables);
            // The rows cover the migration cases. Instrument 1 has a Compression set in lbf and a
            // Tension set in kN. Instrument 2 has a blank name and only a kgf Tension set. IND2
            // names load cell S999, which matches no instrument.
            Execute(Program.LegacyDatabaseLocation,
                "INSERT INTO Instruments VALUES (1, 'Cell A', 'S100', 1000, 'M1', 'Acme'), (2, ' ', 'S200', NULL, NULL, NULL)",
                "INSERT INTO CoefficientSets VALUES (1, 1, 'Compression', 'lbf', 0.1, 2, 0, 0.5, 0, 0), (2, 1, 'Tension', 'kN', 1.5, 0.25, 0, 0, 0, NULL), " +
                "(3, 2, 'Tension', 'kgf', 3, 0, 0, 0, 0, 0)",
                "INSERT INTO Indicators VALUES (1, 'IND1', 'S100'), (2, 'IND2', 'S999')",
                "INSERT INTO GravityRepository VALUES (1, 9.79, 1)");

            Database.MigrateDatabaseToFile();
            var saved = new SavedData();
            saved.LoadData(Program.SavedDataFile);

            // Compression becomes the negative side. Trailing zeros B4 and B5 are dropped, but the
            // inner zero B2 stays, leaving 0.1, 2, 0, 0.5.
            var both = saved.Instruments[0];
            Assert.Equal(("Cell A", "S100", 1000M), (both.Name, both.Serial, both.Capacity));
            Assert.Equal(new[] { 0.1M, 2M, 0M, 0.5M }, both.NegativeCoefficients);
            Assert.Equal(Units.Pounds, both.NegativeUnits);
            // The NULL B5 is dropped together with the zeros before it, leaving 1.5 and 0.25.
            Assert.Equal(new[] { 1.5M, 0.25M }, both.PositiveCoefficients);
            Assert.Equal(Units.Kilonewtons, both.PositiveUnits);
            var tensionOnly = saved.Instruments[1];
            // The blank name ' ' falls back to the serial.
            Assert.Equal("S200", tensionOnly.Name);
            Assert.Empty(tensionOnly.NegativeCoefficients);
            Assert.Equal(Units.None, tensionOnly.NegativeUnits);
            Assert.Equal(new[] { 3M }, tensionOnly.PositiveCoefficients);
            Assert.Equal(Units.Kilograms, tensionOnly.PositiveUnits);
            // IND2 is not migrated because no instrument has serial S999.
            var indicator = Assert.Single(saved.Indicators);
            Assert.Equal(("IND1", "S100"), (indicator.Serial, indicator.Instrument.Serial));
            // IsMass 1 turns on UseMass, and the row's 9.79 becomes the gravity coefficient.
            Assert.True(saved.UseMass);
            Assert.Equal(9.79M, saved.GravityCoefficient);
            Assert.True(File.Exists(Program.DatabaseLocation + ".old"));
            Assert.False(File.Exists(Program.DatabaseLocation));

            // The legacy file is still beside the program, but the settings file now exists.
            var json = File.ReadAllText(Program.SavedDataFile);
            // A second run with the settings file present must leave that file unchanged byte for
            // byte.
            Database.MigrateDatabaseToFile();
            Assert.False(File.Exists(Program.DatabaseLocation));
            Assert.Equal(json, File.ReadAllText(Program.SavedDataFile));
        }

        [Fact]
        public void LegacyDatabaseWithoutTheGravityRowMigratesWithTheDefaultGravity()
        {
            Execute(Program.LegacyDatabaseLocation, LegacyTables);

            Database.MigrateDatabaseToFile();
            var saved = new SavedData();
            saved.LoadData(Program.SavedDataFile);

            // With empty tables there is no gravity row, so mass mode is off and standard gravity
            // is used.
            Assert.Equal((false, UnitCoefficient.StandardGravity), (saved.UseMass, saved.GravityCoefficient));
            Assert.True(File.Exists(Program.DatabaseLocation + ".old"));
        }

        [Fact]
        public void GravityRowIsInsertedThenUpdated()
        {
            var file = Path.Combine(Folder, "Gravity.sdf");
            Execute(file, GravityTable);
            // Setting Database.ConnectionString makes this file the one the gravity helpers use.
            Database.ConnectionString = Database.GenerateConnectionString(file);

            // An empty table reads as null rather than as a default row.
            Assert.Null(Database.GetGravityRepository());
            Assert.True(Database.SetGravityRepository(new GravityRepository { Gravity = 9.81, IsMass = true }));
            var inserted = Database.GetGravityRepository();
            Assert.Equal((1, 9.81, true), (inserted.ID, inserted.Gravity, inserted.IsMass));
            // The second save updates row 1 instead of adding row 2.
            Assert.True(Database.SetGravityRepository(new GravityRepository { Gravity = 9.79, IsMass = false }));
            var updated = Database.GetGravityRepository();
            Assert.Equal((1, 9.79, false), (updated.ID, updated.Gravity, updated.IsMass));
        }

        [Fact]
        public void DatabaseWithoutTheGravityTableIsInvalidAndCannotBeWritten()
        {
            var file = Path.Combine(Folder, "Empty.sdf");
            Execute(file, "CREATE TABLE Instruments (InstrumentId int PRIMARY KEY)");
            Database.ConnectionString = Database.GenerateConnectionString(file);

            // Without GravityRepository the file is reported invalid, and the write returns false
            // instead of throwing.
            Assert.False(Database.IsDatabaseValid());
            Assert.False(Database.SetGravityRepository(new GravityRepository { Gravity = 9.79 }));
        }

        [Fact]
        public void FileThatCannotBeOpenedAsADatabaseIsInvalid()
        {
            var file = Path.Combine(Folder, "Other.sdf");
            File.WriteAllText(file, new string('x', 4096));
            Database.ConnectionString = Database.GenerateConnectionString(file);

            Assert.False(Database.IsDatabaseValid());
        }
    }
}

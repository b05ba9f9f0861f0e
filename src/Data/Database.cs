/*
 * Reads settings and instrument data from a legacy SQL Server Compact database and migrates them
 * into the JSON saved-data file. MigrateDatabaseToFile drives the flow. It may first copy the
 * legacy database into the program data folder, then it sets the two static connection strings. It
 * then opens an Entity Framework context for instruments and indicators, and reads the gravity row
 * over a plain SqlCe connection. The helpers read ConnectionString or EFConnectionString, so these
 * must be assigned before the helpers run. After a successful save the database file is renamed
 * with an .old suffix.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using ObneNix.Helpers;
using System.Data.Entity;
using System.Data.Entity.Core.Mapping;

namespace ObneNix.Data
{
    //Provides an interactive session with the SQL DB
    internal static class Database
    {
        #region Properties
        /// <summary>
        /// Plain SQL CE connection string read by GetGravityRepository, SetGravityRepository and
        /// IsDatabaseValid; it is shared static state, so whichever method set it last decides
        /// which file they open.
        /// </summary>
        public static string ConnectionString { get; set; }
        /// <summary>
        /// Entity Framework connection string built around ConnectionString;
        /// SyreviaProgramDBEntities() reads it.
        /// </summary>
        public static string EFConnectionString { get; set; }
        #endregion

        #region Methods
        #region DB Methods
        /// <summary>
        /// Returns a new context on each call; the caller owns it and must dispose it, as
        /// MigrateDatabaseToFile does with using.
        /// </summary>
        public static SyreviaProgramDBEntities SyreviaProgramDBEntities()
        {
            return new SyreviaProgramDBEntities(EFConnectionString);
        }

        /// <summary>
        /// Builds a provider connection string from the path alone, e.g. "db.sdf" gives "data
        /// source=db.sdf"; no quoting or escaping is applied.
        /// </summary>
        public static string GenerateConnectionString(string path)
        {
            return "data source="+path;
        }

        public static string GenerateEFConnectionString(string connectionString)
        {
            var efBuilder = new EntityConnectionStringBuilder
            {
                Provider = "System.Data.SqlServerCe.4.0",
                Metadata = "res://*/ProgramDatabase.csdl|res://*/ProgramDatabase.ssdl|res://*/ProgramDatabase.msl",
                ProviderConnectionString = connectionString,
            };

            return efBuilder.ToString();
        }

        /// <summary>
        /// Reads only the row with ID 1 and returns it as a GravityRepository, or null when that
        /// row is absent. A failure to open the connection is rethrown as
        /// UnauthorizedAccessException with the connection string in the message; a SqlCeException
        /// from the query itself propagates unchanged.
        /// </summary>
        public static GravityRepository GetGravityRepository()
        {
            GravityRepository gravityRepository = new GravityRepository();
            System.Data.SqlServerCe.SqlCeConnection connection;
            System.Data.SqlServerCe.SqlCeCommand command;
            System.Data.SqlServerCe.SqlCeDataReader reader;
            try
            {
                // A failure while constructing the connection is wrapped as ApplicationException,
                // which IsDatabaseValid does not catch, so it reaches that method's caller.
                connection = new System.Data.SqlServerCe.SqlCeConnection(ConnectionString);
            }
            catch(System.Data.SqlServerCe.SqlCeException e)
            {
                throw new ApplicationException("Unable to establish a database connection. Is the SSCE Runtime installed?", e);
            }
            command = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM GravityRepository WHERE ID = 1", connection);
            try
            {
                connection.Open();
            }
            catch(System.Data.SqlServerCe.SqlCeException ex)
            {
                throw new System.UnauthorizedAccessException("Unable to open the database. This may be due to restricted access for this user." +
                                                              "Please check file permissions for " + ConnectionString + ".", ex);
            }
            try
            {
                reader = command.ExecuteReader();
                if(reader.Read() == true)
                {
                    gravityRepository.ID = Convert.ToInt32(reader["ID"]);
                    gravityRepository.Gravity = Convert.ToDouble(reader["Gravity"]);
                    gravityRepository.IsMass = Convert.ToBoolean(reader["IsMass"]);
                    reader.Close();
                    connection.Close();
                    return (gravityRepository);
                }
                else
                {
                    reader.Close();
                    connection.Close();
                    return (null);
                }
            }
            finally
            {
                // The finally block closes the connection on every path, including when
                // ExecuteReader or one of the Convert calls throws.
                connection.Close();
            }
        }

        /// <summary>
        /// Writes Gravity and IsMass into row 1, inserting the row if missing and updating it
        /// otherwise; the ID on the argument is ignored. Returns true on success and false on any
        /// SqlCeException, while other exceptions propagate.
        /// </summary>
        public static bool SetGravityRepository(GravityRepository gravityRepository)
        {
            System.Data.SqlServerCe.SqlCeConnection connection;
            System.Data.SqlServerCe.SqlCeCommand command;

            connection = new System.Data.SqlServerCe.SqlCeConnection(ConnectionString);
            command = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM GravityRepository WHERE ID = 1", connection);
            try
            {
                connection.Open();
                var reader = command.ExecuteReader();
                var hasRow = false;
                // The loop only detects whether row 1 exists; its values are not read.
                while(reader.Read() == true)
                {
                    hasRow = true;
                }
                if(hasRow == false)
                {
                    // IDENTITY_INSERT is switched on so the insert can supply ID 1 explicitly for
                    // the identity column, and switched off again right after.
                    command = new System.Data.SqlServerCe.SqlCeCommand("SET IDENTITY_INSERT GravityRepository ON", connection);
                    command.ExecuteNonQuery();
                    command = new System.Data.SqlServerCe.SqlCeCommand("insert into GravityRepository (ID,Gravity,IsMass) values (1,@gravity,@isMass)",connection);
                    command.Parameters.AddWithValue("@gravity", gravityRepository.Gravity);
                    command.Parameters.AddWithValue("@isMass", gravityRepository.IsMass);
                    command.ExecuteNonQuery();
                    command = new System.Data.SqlServerCe.SqlCeCommand("SET IDENTITY_INSERT GravityRepository OFF", connection);
                    command.ExecuteNonQuery();
                    reader.Close();
                    connection.Close();
                    return (true);
                }
                else
                {
                    command = new System.Data.SqlServerCe.SqlCeCommand("Update GravityRepository set Gravity = @gravity, ISMass = @isMass WHERE ID = 1", connection);
                    command.Parameters.AddWithValue("@gravity", gravityRepository.Gravity);
                    command.Parameters.AddWithValue("@isMass", gravityRepository.IsMass);
                    command.ExecuteNonQuery();
                    reader.Close();
                    connection.Close();
                    return (true);
                }
            }
            catch(System.Data.SqlServerCe.SqlCeException)
            {
                connection.Close();
                return (false);
            }
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Does nothing when the saved-data file already exists, and stops without changes when no
        /// database is present after the optional legacy copy.
        /// </summary>
        public static void MigrateDatabaseToFile()
        {
            if(File.Exists(Program.SavedDataFile) == true)
            {
                return;
            }
            // The legacy copy is only attempted when the program data database is not there yet,
            // since the File.Copy in CopyLegacyDatabaseToProgramData does not overwrite.
            if(File.Exists(Program.LegacyDatabaseLocation) == true && File.Exists(Program.DatabaseLocation) == false)
            {
                CopyLegacyDatabaseToProgramData();
            }
            if(File.Exists(Program.DatabaseLocation) == false)
            {
                return;
            }

            // Both static connection strings must be set before the context is created and before
            // GetGravityRepository runs, because both read them. Without row 1 the settings keep
            // their defaults.
            ConnectionString = GenerateConnectionString(Program.DatabaseLocation);
            EFConnectionString = GenerateEFConnectionString(ConnectionString);
            using(var context = SyreviaProgramDBEntities())
            {
                var gravityRepository = GetGravityRepository();
                // With no row 1, UseMass falls back to false and GravityCoefficient to
                // UnitCoefficient.StandardGravity; otherwise the stored double gravity is
                // converted to decimal.
                var savedData = new SavedData
                {
                    IgnoreUnits = Properties.Settings.Default.IgnoreUnits,
                    UseMass = gravityRepository?.IsMass ?? false,
                    GravityCoefficient = (decimal?)gravityRepository?.Gravity ?? UnitCoefficient.StandardGravity,
                };

                // Instruments must load before indicators, because LoadFromDBIndicators matches
                // each indicator against the Instruments list already built; Include fetches each
                // instrument's coefficient sets together with the instruments.
                savedData.LoadFromDBInstruments(context.Instruments.Include("CoefficientSets"));
                savedData.LoadFromDBIndicators(context.Indicators);

                savedData.SaveData(Program.SavedDataFile);
            }
            // An existing backup is deleted first because File.Move fails when the destination
            // exists. The rename only happens after SaveData returned, so a failed save leaves the
            // database in place.
            var legacyDBPath = Program.DatabaseLocation + ".old";
            if(File.Exists(legacyDBPath) == true)
            {
                File.Delete(legacyDBPath);
            }
            File.Move(Program.DatabaseLocation, legacyDBPath);
        }

        /// <summary>
        /// Points ConnectionString at the legacy file so that IsDatabaseValid queries it, and
        /// copies the file only if that check passes; ConnectionString is still pointing at the
        /// legacy file on return. An invalid legacy database is reported to the user and left
        /// untouched, so MigrateDatabaseToFile then finds no database and stops.
        /// </summary>
        public static void CopyLegacyDatabaseToProgramData()
        {
            Directory.CreateDirectory(Program.ProgramDataDirectory);
            ConnectionString = GenerateConnectionString(Program.LegacyDatabaseLocation);
            if(IsDatabaseValid() == true)
            {
                File.Copy(Program.LegacyDatabaseLocation, Program.DatabaseLocation);
                Utils.SetFullControlPermissionsToEveryone(Program.DatabaseLocation);
            }
            else
            {
                MessageBox.Show("The existing database could not be migrated due to a version incompatibility.\n\n" +
                                "The existing database has not been changed but will no longer be used.  " +
                                "Coefficients will need to be re-entered and indicators will need to be set to their load cells again.",
                                "Failed to Migrate Existing Database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A missing row 1 still counts as valid. Only a failure to open the database, which
        /// GetGravityRepository rethrows as UnauthorizedAccessException, or a SqlCeException raised
        /// by the gravity query makes the database invalid.
        /// </summary>
        public static bool IsDatabaseValid()
        {
            try
            {
                // The returned row is discarded; only whether the read succeeds matters.
                GetGravityRepository();
            }
            catch(System.Data.SqlServerCe.SqlCeException)
            {
                return (false);
            }
            catch(System.UnauthorizedAccessException)
            {
                return (false);
            }

            return (true);
        }
        #endregion
        #endregion
    }
}

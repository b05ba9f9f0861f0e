using ObneNix.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ObneNix
{
    internal static class Program
    {
        /// <summary>
        /// Holds the settings file and the migrated database, shared by every user of the machine.
        /// </summary>
        public static string ProgramDataDirectory { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ObneNix");
        public static string DatabaseLocation => Path.Combine(ProgramDataDirectory, "ProgramDatabase.sdf");
        /// <summary>
        /// Older versions kept their database beside the executable.
        /// </summary>
        public static string LegacyDatabaseLocation => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProgramDatabase.sdf");
        public static string SavedDataFile => Path.Combine(ProgramDataDirectory, "SavedData.json");

        /// <summary>
        /// The one settings object of the program, loaded at start and saved by SaveData.
        /// </summary>
        public static SavedData SavedData { get; } = new SavedData();

        public static List<MHIndicator> Indicators
        {
            get { return SavedData.Indicators; }
            set { SavedData.Indicators = value; }
        }

        public static List<MHInstrument> Instruments
        {
            get { return SavedData.Instruments; }
            set { SavedData.Instruments = value; }
        }

        public static void SaveData()
        {
            SavedData.SaveData(SavedDataFile);
        }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Database.MigrateDatabaseToFile();
            SavedData.LoadData(SavedDataFile);
            Application.Run(new MainForm());
        }
    }
}

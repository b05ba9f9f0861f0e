/*
 * Holds the application's persisted settings, instruments and indicators and moves them to and
 * from an indented JSON file. SaveData and LoadData both pass a MHInstrumentReferenceHandler in
 * their serializer options, and LoadData rejects a file whose Version differs from the current
 * one. During database migration the LoadFromDB methods fill the lists from Entity Framework
 * results; instruments must be loaded first, since indicators are matched against the current
 * Instruments list. A static flag limits the directory permission step to the first save in a
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.Json;
using ObneNix.Helpers;

namespace ObneNix.Data
{
    [Serializable]
    public class SavedData
    {
        /// <summary>
        /// Set once the first save gets past the permission step, including when the platform has
        /// no ACL support, so later saves in the process skip it.
        /// </summary>
        private static bool HasAccessRightsBeenChecked;

        #region Properties
        /// <summary>
        /// Format number stored with the data; LoadData compares a file's value against this
        /// default, so a file holding 2 is rejected while this is 1.
        /// </summary>
        public int Version { get; set; } = 1;

        public bool IgnoreUnits { get; set; }

        public decimal GravityCoefficient { get; set; } = UnitCoefficient.StandardGravity;

        public bool UseMass { get; set; }

        public Enums.Units ToUnits { get; set; } = Enums.Units.Pounds;

        public decimal DisplayPrecision { get; set; } = 1M;

        public List<Enums.IndicatorTypes> TypesToSearchFor { get; set; } = new List<Enums.IndicatorTypes>();

        public List<MHInstrument> Instruments { get; set; } = new List<MHInstrument>();

        public List<MHIndicator> Indicators { get; set; } = new List<MHIndicator>();
        #endregion


        #region Methods
        public void SaveData(string fileName)
        {
            var options = new JsonSerializerOptions
            {
                WriteIndented = true,
                ReferenceHandler = new MHInstrumentReferenceHandler()
            };
            var result = JsonSerializer.Serialize(this, options);

            if(Directory.Exists(Path.GetDirectoryName(fileName)) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            }

            if(HasAccessRightsBeenChecked == false)
            {
                try
                {
                    SetReadWriteFilePermissionsForDirectory(Path.GetDirectoryName(fileName));
                }
                catch(PlatformNotSupportedException)
                {
                    // Platforms without directory ACLs skip the permission step.
                }
                HasAccessRightsBeenChecked = true;
            }

            // File.Create(...).Close() only produces an empty file; WriteAllText then replaces any
            // existing content in full.
            if(File.Exists(fileName) == false)
            {
                File.Create(fileName).Close();
            }
            File.WriteAllText(fileName, result);
        }

        /// <summary>
        /// Ensures the built-in Users group has full control over the directory, inherited by its
        /// files. Explicit and inherited rules are fetched as SecurityIdentifier so they can be
        /// compared with the Users SID. An existing rule counts only if it includes FullControl and
        /// inherits to files. Otherwise an Allow rule inheriting to subfolders and files is added
        /// and written back, and a rejected modification raises UnauthorizedAccessException.
        /// </summary>
        private static void SetReadWriteFilePermissionsForDirectory(string directoryName)
        {
            var directorySecurity = Directory.GetAccessControl(directoryName);
            var usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

            //All rules that apply to "Users" for the directory
            var usersRules = directorySecurity.GetAccessRules(true, true, usersSid.GetType()).Cast<FileSystemAccessRule>()
                                    .Where(rule => rule.IdentityReference == usersSid);
            //Required permissions for "Users"
            var requiredAccess = FileSystemRights.FullControl;

            //If "Users" already has the required pemissions, exit
            if(usersRules.Any(rule => rule.InheritanceFlags.HasFlag(InheritanceFlags.ObjectInherit) &&
                                      rule.FileSystemRights.HasFlag(requiredAccess)))
            {
                return;
            }

            //"Users" does not have full control permissions, so we have to add them
            var usersInheritance = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
            var usersAccessRule = new FileSystemAccessRule(usersSid, requiredAccess, usersInheritance,
                                                           PropagationFlags.None, AccessControlType.Allow);

            if(directorySecurity.ModifyAccessRule(AccessControlModification.Add, usersAccessRule, out var result) == false)
            {
                throw new UnauthorizedAccessException("Unable to set full control permissions for \"Users\" for \"" + directoryName + "\" and its children." +
                                                      Environment.NewLine + Environment.NewLine +
                                                      "Please contact your IT professional.");
            }
            Directory.SetAccessControl(directoryName, directorySecurity);
        }

        /// <summary>
        /// Leaves every property unchanged when the file is missing. Otherwise each setting is
        /// copied from the deserialized object and the lists are replaced rather than merged; a
        /// version mismatch throws NotImplementedException before anything is copied.
        /// </summary>
        public void LoadData(string fileName)
        {
            if(File.Exists(fileName) == false)
            {
                return;
            }

            var stringData = File.ReadAllText(fileName);
            var options = new JsonSerializerOptions()
            {
                ReferenceHandler = new MHInstrumentReferenceHandler()
            };
            var data = (SavedData)JsonSerializer.Deserialize(stringData, typeof(SavedData), options);
            if(data.Version != Version)
            {
                throw new NotImplementedException("Saved data version mismatch.");
            }

            IgnoreUnits = data.IgnoreUnits;
            UseMass = data.UseMass;
            TypesToSearchFor = data.TypesToSearchFor;
            GravityCoefficient = data.GravityCoefficient;
            ToUnits = data.ToUnits;
            DisplayPrecision = data.DisplayPrecision;
            Instruments = data.Instruments;
            Indicators = data.Indicators;
        }

        /// <summary>
        /// Rebuilds Indicators from scratch; an indicator whose load cell serial matches no entry
        /// in Instruments is dropped.
        /// </summary>
        public void LoadFromDBIndicators(IEnumerable<Indicator> indicators)
        {
            Indicators = new List<MHIndicator>();

            foreach(var indicator in indicators)
            {
                var mhIndicator = MHIndicator.GetIndicator(indicator, Instruments);
                if(mhIndicator.Instrument != null)
                {
                    Indicators.Add(mhIndicator);
                }
            }
        }

        /// <summary>
        /// Replaces Instruments with one converted entry per database instrument, in enumeration
        /// order.
        /// </summary>
        public void LoadFromDBInstruments(IEnumerable<Instrument> instruments)
        {
            Instruments = new List<MHInstrument>();

            foreach(var instrument in instruments)
            {
                Instruments.Add(MHInstrument.GetInstrument(instrument));
            }
        }

        #endregion
    }
}

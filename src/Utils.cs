using System;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using static ObneNix.Data.Enums;

namespace ObneNix
{
    public static class Utils
    {
        /// <summary>
        /// Maps a unit symbol as the old database and the certificates write it ("lbf", "kN",
        /// "kgf", "lbs"…), compared without case, to Units. Null or an unknown symbol gives None.
        /// </summary>
        public static Units GetUnitsFromString(string units)
        {
            foreach (var field in typeof(Units).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var forceSymbol = field.GetCustomAttribute<ForceAbbreviationAttribute>()?.Abbreviation;
                var massSymbol = field.GetCustomAttribute<MassAbbreviationAttribute>()?.Abbreviation;
                if (units != null && (string.Equals(forceSymbol, units.Trim(), StringComparison.OrdinalIgnoreCase)
                                      || string.Equals(massSymbol, units.Trim(), StringComparison.OrdinalIgnoreCase)))
                {
                    return (Units)field.GetValue(null);
                }
            }

            return Units.None;
        }

        /// <summary>
        /// Grants Everyone full control of the file. Platforms without file ACLs have nothing to
        /// grant, so the step is skipped there.
        /// </summary>
        public static void SetFullControlPermissionsToEveryone(string path)
        {
            try
            {
                var security = File.GetAccessControl(path);
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                                                                FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(path, security);
            }
            catch (PlatformNotSupportedException)
            {
            }
        }
    }
}

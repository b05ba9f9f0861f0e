namespace ObneNix.Properties
{
    /// <summary>
    /// User settings of the program. IgnoreUnits is read when an old database is migrated.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool IgnoreUnits
        {
            get { return (bool)this["IgnoreUnits"]; }
            set { this["IgnoreUnits"] = value; }
        }
    }
}

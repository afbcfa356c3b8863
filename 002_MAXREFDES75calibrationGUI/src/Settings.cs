namespace MAXREFDES75_calibration_GUI.Properties {
    /// <summary>
    /// The program's user settings; DisableSplash is true once the splash's "don't show again"
    /// box has been ticked.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool DisableSplash {
            get { return (bool)this["DisableSplash"]; }
            set { this["DisableSplash"] = value; }
        }
    }
}

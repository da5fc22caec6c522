namespace MixLogic.Properties {

    /// <summary>
    /// MixLogic's application settings, as its callers read them. Values come from MixLogic.exe.config
    /// (applicationSettings/MixLogic.Properties.Settings), else from the defaults below.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string Migration_Server {
            get {
                return ((string)(this["Migration_Server"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("23005")]
        public int Migration_Port {
            get {
                return ((int)(this["Migration_Port"]));
            }
        }

        /// <summary>The address Program.CheckForDatabaseUpdate pings to tell whether the internet can be reached.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8.8.8.8")]
        public string InternetCheckAddress {
            get {
                return ((string)(this["InternetCheckAddress"]));
            }
        }
    }
}

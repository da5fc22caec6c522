/*
 * Reads five application-scoped values (the SMTP host and port, the WebAPI address, and the
 * LORRETORComHub host and port) through one shared Settings instance. Each getter looks its value
 * up by name in ApplicationSettingsBase and casts it to the property's type. There are no setters,
 * because application scope is read-only at run time.
 */
namespace InventoryManagement.Properties {

    /// <summary>
    /// The program's application settings, as its callers read them. Values come from
    /// InventoryManagement.exe.config (applicationSettings/InventoryManagement.Properties.Settings),
    /// else from the defaults below, which point at this machine.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the single instance so that reads from several threads are
        /// serialized, and Default returns this same object on every call.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string SmtpHostName {
            get {
                // The indexer key is the property's own name, so the two must change together or
                // the lookup throws SettingsPropertyNotFoundException.
                return ((string)(this["SmtpHostName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int SmtpPortNumber {
            get {
                // The default text "25" is converted to int because the property type is int, so
                // this unboxing cast holds; a configured value that is not a whole number fails
                // when it is read.
                return ((int)(this["SmtpPortNumber"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/")]
        public string WebAPI {
            get {
                return ((string)(this["WebAPI"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string LORRETORComHubHostName {
            get {
                return ((string)(this["LORRETORComHubHostName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("23010")]
        public int LORRETORComHubPortNumber {
            get {
                return ((int)(this["LORRETORComHubPortNumber"]));
            }
        }
    }
}

namespace TALVITOR.IxvaDor.Properties {

    /// <summary>
    /// The spectro menu's settings, as its callers read them. Values come from the program's
    /// .config (applicationSettings/TALVITOR.IxvaDor.Properties.Settings), else from the defaults
    /// below.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>The file the spectro software writes in the input folder while it runs.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Run.dat")]
        public string SpectroRunDatFileName {
            get {
                return ((string)(this["SpectroRunDatFileName"]));
            }
        }

        /// <summary>The spectro program; [ProgramFiles] is the program files folder.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"[ProgramFiles]\Spectro\Spectro.exe")]
        public string SpectroSoftwareLocation {
            get {
                return ((string)(this["SpectroSoftwareLocation"]));
            }
        }

        /// <summary>The spectro program's arguments; [ExportFolder] and [DataUpdate] are filled in.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"/export ""[ExportFolder]"" /dataupdate [DataUpdate]")]
        public string SpectroArguments {
            get {
                return ((string)(this["SpectroArguments"]));
            }
        }

        /// <summary>The measurement file the spectro software writes in the input folder.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"SpectroInput.txt")]
        public string SpectroInputFileName {
            get {
                return ((string)(this["SpectroInputFileName"]));
            }
        }

        /// <summary>The converter that turns a measurement file into a formula import file.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"ImportSpectro.exe")]
        public string ImportSpectroExeFileName {
            get {
                return ((string)(this["ImportSpectroExeFileName"]));
            }
        }
    }
}

/*
 * Builds the on-disk layout for one named configuration and publishes every resulting folder and
 * file path through static properties. ConfigureSettings must run first: it picks a root folder
 * from ConfigurationFolder.ini and the command line, creates that root and its subfolders through
 * InitFolder, then derives the file paths and hands the three update addresses to WebSites. Until
 * it runs, every string path property here is null. ReadSingleLine and WriteSingleLine store one
 * value per file, with a missing file standing for null.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace ConfigurationSettings
{
    public static class FilesAndFolders
    {
        public static DateTime SpectroDataUpdate { get; set; } = new DateTime(2022, 2, 25);


        // External Pound Drop Files (Spectro, etc) Folder
        public static string SpectrophotomerInputFolder { get; set; }
        /// <summary>
        /// ConfigureSettings fills each folder property with a full path under ConfigurationFolder,
        /// except SubscriptionFolder, which a -userguid argument can move beside it.
        /// </summary>
        public static string FormulaImportFolder { get; set; }
        /// <summary>
        /// This is the root for every InitFolder call and must be set before InitFolder runs. While
        /// it is unset, the interpolated path starts with a bare backslash and so is rooted at the
        /// current drive.
        /// </summary>
        public static string ConfigurationFolder { get; set; }
        public static string UserDatabaseFolder { get; set; }
        public static string MixLogicDatabaseFolder { get; set; }
        public static string SubscriptionFolder { get; set; }
        public static string UserSubscriptionCheckFileName { get; set; }
        public static string SubscriptionFileName { get; set; }
        public static string SystemIdFileName { get; set; }
        public static string ScaleMixingFolder { get; set; }
        public static string ReportsFolder { get; set; }
        public static string LogFolder { get; set; }
        public static string LogFile { get; set; }
        public static string EDISubmissionFolder { get; set; }
        public static string EDIResponseFolder { get; set; }
        public static string SoftwareUpdateFolder { get; set; }
        public static string MixLogicDataUpdateFolder { get; set; }
        public static string ExtraDocumentationFolder { get; set; }
        public static string ExtraDocumentationUpdateFolder { get; set; }
        public static string DocumentationFolder { get; set; }

        /// <summary>
        /// These are only paths inside SettingsFolder; nothing in this class creates the files
        /// themselves.
        /// </summary>
        public static string SettingsFolder { get; set; }
        public static string Settings_SelectedPaintSystemsFile { get; set; }
        public static string Settings_UpdateInventoryAfterMixingFile { get; set; }
        public static string Settings_DefaultUOMFile { get; set; }
        public static string Settings_PasswordRequirementsFile { get; set; }
        public static string Settings_DefaultSolidsFile_Solvent { get; set; }
        public static string Settings_DefaultSolidsFile_35VOC { get; set; }
        public static string Settings_DefaultSolidsFile_35VOCWithHighSolids { get; set; }

        public static string Setttings_LORRETORLogicFile { get; set; }

        public static string Settings_SelectedMeasuresFile { get; set; }
        /// <summary>
        /// Unlike the other files, this one lives directly in the user's Personal folder, so every
        /// configuration name shares it.
        /// </summary>
        public static string System_AskToRunAsLiteVersionFile { get; set; }

        public static string MixLogic_ExportFolder { get; set; }

        public static string Settings_LastSubscriptionEmailSentFile { get; set; }
        public static string Settings_LastContactInformationSentFile { get; set; }

        public static string Settings_MixLogicBusinessServerNetworkNameFile { get; set; }

        public static string Settings_MigrationStatusFile { get; set; }
        public static string Settings_MigrationLogFile { get; set; }

        public static string Settings_Migration_AccountLoginFile { get; set; }
        public static string Settings_Migration_WorkStationIdFile { get; set; }


        /// <summary>
        /// Creates ConfigurationFolder\foldername if it is absent and returns its full path.
        /// DirectoryInfo.Create also makes any missing parents. Repeated calls with the same name
        /// do no harm and return the same path.
        /// </summary>
        private static string InitFolder(string foldername)
        {
            DirectoryInfo dir;

            dir = new DirectoryInfo($"{ConfigurationFolder}\\{foldername}");
            if (!dir.Exists)
                dir.Create();
            return dir.FullName;
        }

        /// <summary>
        /// Call at startup before reading any path property; each call recomputes and overwrites
        /// all of them. ConfigurationName becomes the last folder level in the standard layout, or
        /// the middle level when -user is given.
        /// </summary>
        public static void ConfigureSettings(string ConfigurationName, string SoftwareUpdateURL, string MixLogicDatabaseUpdateURL, string ExtraDocumentationUpdateURL)
        {
            bool UserConfigurationFolderUsed = false;
            string[] args = Environment.GetCommandLineArgs();
            DirectoryInfo dir;


            // The ini file is looked up relative to the current working directory. Without it, the
            // root becomes Personal\MX\ConfigurationName and any -user argument is ignored.
            if (File.Exists("ConfigurationFolder.ini"))
            {
                string directoryname = string.Empty;
                using (StreamReader reader = new StreamReader("ConfigurationFolder.ini"))
                {
                    // Only the first line is read and trimmed. The file must hold at least one
                    // line, because for an empty file ReadLine returns null before Trim is called.
                    directoryname = reader.ReadLine().Trim();
                }
                //
                //  this folder is used when command line is -user
                for (int commandlineindex = 0; commandlineindex < args.Length; commandlineindex++)
                {
                    // -user is matched ignoring case and surrounding spaces, and takes effect only
                    // when a value follows it. The break makes the first such pair win. For
                    // example, base D:\Cfg, name Shop and -user Ann give D:\Cfg\Shop\Ann.
                    if (string.Compare(args[commandlineindex].Trim(), "-user", true) == 0)
                    {
                        if (args.Length > commandlineindex + 1)
                        {
                            string folder = args[commandlineindex + 1].Trim();
                            ConfigurationFolder = $"{directoryname}\\{ConfigurationName}\\{folder}";
                            UserConfigurationFolderUsed = true;
                            break;
                        }
                    }
                }

                // Without -user the MX level is inserted, so base D:\Cfg and name Shop give
                // D:\Cfg\MX\Shop.
                if (!UserConfigurationFolderUsed)
                {
                    //  this folder is used for standard configurations
                    ConfigurationFolder = $"{directoryname}\\MX\\{ConfigurationName}";
                }
            }
            else
            {
                //  Set ConfigurationFolder
                ConfigurationFolder = $"{Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)}\\MX\\{ConfigurationName}";
            }
            dir = new DirectoryInfo(ConfigurationFolder);
            // Create also makes any missing parent folders of the root.
            if (!dir.Exists)
                dir.Create();
            if (!UserConfigurationFolderUsed)
            {
                // Only the standard layout hides the parent, which is the MX folder. Assigning
                // Attributes replaces the parent's whole attribute set with Hidden rather than
                // adding the flag. In the -user layout the parent is base\ConfigurationName, and
                // it is left unchanged.
                dir.Parent.Attributes = FileAttributes.Hidden;
            }
            dir.Parent.Refresh();

            //
            //  Folders
            EDIResponseFolder = InitFolder("EDIResponse");
            // Each InitFolder call here relies on ConfigurationFolder already being final, and
            // creates its folder only if it is missing.
            EDISubmissionFolder = InitFolder("EDISubmission");
            SpectrophotomerInputFolder = InitFolder("SpectroInput");
            FormulaImportFolder = InitFolder("FormulaImports");
            UserDatabaseFolder = InitFolder("UserData");
            MixLogicDatabaseFolder = InitFolder("MixLogicDatabase");
            ScaleMixingFolder = InitFolder("ScaleMixing");
            ReportsFolder = InitFolder("Reports");
            // This is only a default; a -userguid argument below replaces it.
            SubscriptionFolder = InitFolder("Subscription");
            LogFolder = InitFolder("Log");
            SoftwareUpdateFolder = InitFolder("SoftwareUpdate");
            MixLogicDataUpdateFolder = InitFolder("MixLogicDataUpdate");
            MixLogic_ExportFolder = InitFolder("MixLogicExport");
            DocumentationFolder = InitFolder("Documentation");
            ExtraDocumentationUpdateFolder = InitFolder("ExtraDocumentationUpdate");
            ExtraDocumentationFolder = InitFolder("ExtraDocumentation");


            if (args != null)
            {
                for (int t = 0; t < args.Length; t++)
                {
                    // Unlike -user, -userguid is matched ignoring case but without trimming. There
                    // is no break, so with several occurrences the last one decides
                    // SubscriptionFolder, while a folder is still created for each.
                    if (string.Compare(args[t], "-userguid", true) == 0)
                    {
                        if (t + 1 < args.Length)
                        {
                            StringBuilder guid = new StringBuilder();
                            DirectoryInfo di;

                            // Keeps only letters and digits, Unicode letters included. So
                            // {12ab-34CD} becomes 12ab34CD and the folder is
                            // UserLicenses\A12ab34CD; a value with no letters or digits gives a
                            // folder named just A.
                            for (int t2 = 0; t2 < args[t + 1].Length; t2++)
                            {
                                if (Char.IsLetterOrDigit(args[t + 1][t2]))
                                {
                                    guid.Append(args[t + 1][t2]);
                                }
                            }
                            di = new DirectoryInfo(ConfigurationFolder);
                            // The license folder sits under the root's parent. In the standard
                            // layout that is the MX folder, shared by all configuration names; in
                            // the -user layout it is shared only by the users of one configuration
                            // name.
                            di = di.Parent;
                            di = new DirectoryInfo($"{di.FullName}\\{"UserLicenses"}\\A{guid.ToString()}");
                            if (!di.Exists)
                            {
                                di.Create();
                            }
                            SubscriptionFolder = di.FullName;
                        }
                    }
                }
            }

            //
            // Files
            SubscriptionFileName = $"{SubscriptionFolder}\\License.ini";
            // These subscription paths are built after the -userguid step, so they use the final
            // SubscriptionFolder.
            SystemIdFileName = $"{SubscriptionFolder}\\SystemId.ini";
            LogFile = $"{LogFolder}\\Log.txt";
            UserSubscriptionCheckFileName = $"{SubscriptionFolder}\\Check.ini";

            // SettingsFolder must be created before the settings file paths below, which are built
            // from it.
            SettingsFolder = InitFolder("Settings");
            Settings_DefaultSolidsFile_Solvent = $"{SettingsFolder}\\DefaultSolids.ini";
            Settings_DefaultSolidsFile_35VOC = $"{SettingsFolder}\\DefaultSolids35VOC.ini";
            Settings_DefaultSolidsFile_35VOCWithHighSolids = $"{SettingsFolder}\\DefaultSolids35VOCWithHighSolids.ini";
            Settings_DefaultUOMFile = $"{SettingsFolder}\\DefaultUOM.ini";
            Settings_SelectedMeasuresFile = $"{SettingsFolder}\\MeasurePreferences.ini";
            Settings_PasswordRequirementsFile = $"{SettingsFolder}\\PasswordRequirements.ini";
            Settings_SelectedPaintSystemsFile = $"{SettingsFolder}\\SelectedPaintSystems.ini";
            Settings_UpdateInventoryAfterMixingFile = $"{SettingsFolder}\\UpdateInventoryAfterMixing.ini";
            Setttings_LORRETORLogicFile = $"{SettingsFolder}\\LORRETORLogic.ini";
            Settings_LastSubscriptionEmailSentFile = $"{SettingsFolder}\\LastSubscriptionEmail.ini";
            Settings_LastContactInformationSentFile = $"{SettingsFolder}\\LastContactInformationSent.ini";
            Settings_MixLogicBusinessServerNetworkNameFile = $"{SettingsFolder}\\WorkStationConfiguration.ini";
            Settings_MigrationStatusFile = $"{SettingsFolder}\\MigrationStatus.ini";
            Settings_MigrationLogFile = $"{SettingsFolder}\\MigrationLog.txt";


            Settings_Migration_AccountLoginFile = $"{SettingsFolder}\\MigrationAccount.ini";
            Settings_Migration_WorkStationIdFile = $"{SettingsFolder}\\MigrationWorkstation.ini";
            System_AskToRunAsLiteVersionFile = $"{Environment.GetFolderPath(Environment.SpecialFolder.Personal)}\\AskAboutLite.txt";

            // The addresses are stored exactly as passed, null included, with no check.
            WebSites.UpdateSoftwareServerAddress = SoftwareUpdateURL;
            WebSites.UpdateMixLogicDatabaseServerAddress = MixLogicDatabaseUpdateURL;
            WebSites.UpdateExtraDocumentationServerAddress = ExtraDocumentationUpdateURL;

        }
        /// <summary>
        /// Returns the first line without its line ending. It returns null when the file is
        /// missing, and also when the file is empty, because ReadLine then returns null.
        /// </summary>
        public static string ReadSingleLine(string filename)
        {
            string itemvalue = null;
            if (File.Exists(filename))
            {
                using (StreamReader reader = new StreamReader(filename))
                {
                    itemvalue = reader.ReadLine();
                }
            }
            return itemvalue;
        }

        /// <summary>
        /// A null value deletes the file, so ReadSingleLine later returns null. Any other value
        /// overwrites the file with the value plus a line ending. An empty string therefore reads
        /// back as empty rather than null, and a value containing line breaks reads back only up to
        /// its first break.
        /// </summary>
        public static void WriteSingleLine(string filename, string value)
        {
            if (value == null)
            {
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
            else
            {
                using (StreamWriter writer = new StreamWriter(filename, false))
                {
                    writer.WriteLine(value);
                }
            }
        }
    }
}

/*
 * Keeps one workstation's online-service settings (user name, password, export folder, additional
 * folder, shop id) in an encrypted file as a single tab-separated line. The static constructor
 * loads the file into CachedSettings, Save rewrites both file and cache, and the static getters
 * read only the cache, so they reflect the last Load or Save in this process.
 */
using System;
using System.Windows.Forms;
using static UserData.Manager;
using ConfigurationSettings;
using ApplicationIntegration;

namespace MixLogic.Settings.Data
{
    public class LORRETORLogic
    {
        /// <summary>
        /// Positions of each field in the tab-separated line; Load reads by these indexes and Save
        /// writes in the same order.
        /// </summary>
        const int idxUserName = 0;
        const int idxPassword = 1;
        const int idxExportFolder = 2;
        const int idxAdditionalFolder = 3;
        const int idxBSMShopID = 4;

        public static string PaintCompany = "Paint";
        public class LORRETORSettings
        {
            public string OnlineUserName = string.Empty;
            public string OnlinePassword = string.Empty;
            public string ExportFolder = string.Empty;
            public string AdditionalFolder = string.Empty;
            public string BSMShopID = string.Empty;
        }

        /// <summary>
        /// Set by the static constructor before any getter runs, and replaced whole on each Save.
        /// </summary>
        static LORRETORSettings CachedSettings = null;

        static LORRETORLogic()
        {
            Load();
        }

        static LORRETORSettings Load()
        {
            LORRETORSettings s = new LORRETORSettings();
            // An empty or null result leaves every field as string.Empty.
            string Value = UserWorkStationSettings.ReadEncryptedFile(FilesAndFolders.Setttings_LORRETORLogicFile);

            if (!string.IsNullOrEmpty(Value))
            {
                // Fields are positional and trailing ones may be absent, as in the three-field
                // form Save writes; each length check keeps an index past the end from being read.
                // A tab inside any value would shift every later field.
                string[] Values = Value.Split('\t');

                if (Values.Length > 0)
                {
                    s.OnlineUserName = Values[idxUserName];
                }

                if (Values.Length > 1)
                {
                    s.OnlinePassword = Values[idxPassword];
                }

                if (Values.Length > 2)
                {
                    s.ExportFolder = Values[idxExportFolder];
                }

                if (Values.Length > 3)
                {
                    s.AdditionalFolder = Values[idxAdditionalFolder];
                }

                if (Values.Length > 4)
                {
                    s.BSMShopID = Values[idxBSMShopID];
                }
            }

            CachedSettings = s;

            return (s);
        }

        /// <summary>
        /// The parameters put BSMShopID before AdditionalFolder, while the file stores
        /// AdditionalFolder at index 3 and BSMShopID at index 4.
        /// </summary>
        public static void Save(string OnlineUserName, string OnlinePassword, string ExportFolder, string BSMShopID, string AdditionalFolder)
        {
            string Value = string.Empty;

            // The five-field form is only written when AdditionalFolder or BSMShopID is set;
            // otherwise the shorter three-field form is written.
            if (!string.IsNullOrEmpty(AdditionalFolder) || !string.IsNullOrEmpty(BSMShopID))
            {
                Value = string.Format(@"{0}" + '\t' + @"{1}" + '\t' + @"{2}" + '\t' + @"{3}" + '\t' + @"{4}",
                                        OnlineUserName, OnlinePassword, ExportFolder, AdditionalFolder, BSMShopID);

                // The cache is replaced before WriteEncryptedFile is called, so the getters return
                // the new values from this point on.
                CachedSettings = new LORRETORSettings()
                {
                    OnlinePassword = OnlinePassword,
                    OnlineUserName = OnlineUserName,
                    ExportFolder = ExportFolder,
                    AdditionalFolder = AdditionalFolder,
                    BSMShopID = BSMShopID
                };
            }
            else
            {
                Value = string.Format(@"{0}" + '\t' + @"{1}" + '\t' + @"{2}",
                                        OnlineUserName, OnlinePassword, ExportFolder);

                // AdditionalFolder and BSMShopID keep their string.Empty defaults, matching what
                // Load gives for a three-field line.
                CachedSettings = new LORRETORSettings()
                {
                    OnlinePassword = OnlinePassword,
                    OnlineUserName = OnlineUserName,
                    ExportFolder = ExportFolder
                };
            }

            UserWorkStationSettings.WriteEncryptedFile(FilesAndFolders.Setttings_LORRETORLogicFile, Value);
        }

        public static string UserName
        {
            get
            {
                return (CachedSettings.OnlineUserName);
            }
        }

        public static string Password
        {
            get
            {
                return (CachedSettings.OnlinePassword);
            }
        }

        public static string ExportFolder
        {
            get
            {
                return (CachedSettings.ExportFolder);
            }
        }

        public static string BSMShopID
        {
            get
            {
                return (CachedSettings.BSMShopID);
            }
        }

        public static string AdditionalFolder
        {
            get
            {
                return (CachedSettings.AdditionalFolder);
            }
        }
    }
}

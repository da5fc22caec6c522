/*
 * Starts the program and prepares everything it needs before any screen or command runs. Main
 * configures settings, then InitializeMixLogic registers the integration delegates and connects
 * the user database: to a server when its name resolves to an IPv4 address, otherwise to a local
 * file that is found or else initialised. It then checks for data updates, opens or installs
 * MX.db, copies extra documentation, refreshes search lists, syncs product descriptions and
 * launches the scale queues. CheckForDatabaseUpdate and ApplyExistingUpdates replace destination
 * folders from update folders, and InitializeMixLogicDatabase compares versions to decide whether
 * the installed MX.db is replaced. ScaleQueueProcesses is the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ApplicationIntegration;
using ApplicationIntegration.Automation;
using ApplicationIntegration.Branding;
using ApplicationIntegration.DataConnections;
using ApplicationIntegration.Login;
using ApplicationIntegration.ProductImport;
using ApplicationIntegration.ProductPricing;
using ApplicationIntegration.Reporting;
using ApplicationIntegration.Reporting.Delegates;
using ApplicationIntegration.ServerConfigure;
using ApplicationIntegration.ServerConfigure.Delegates;
using System.IO;
using static UserData.Manager;
using MixLogic.Migration;
using static MixLogicData.Manager;
using FenleVel;
using SoftwareSubscription;
using UserData;

namespace MixLogic
{
    /// <summary>
    /// All members are static, and MX.db and UpdateVersion.ini are always looked up in
    /// ConfigurationSettings.FilesAndFolders.MixLogicDatabaseFolder.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The same file name is used for the shipped copy in the working directory, the installed
        /// copy in the database folder and the copy in the MX data update folder.
        /// </summary>
        public const string MX_DB_NAME = "MX.db";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Has to run first, because InitializeMixLogic reads its folders, configuration and
            // web addresses from ConfigurationSettings.
            ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
            // Runs in both modes, so command-line handlers find connected databases and the
            // "mixlogic" handler is already registered when ExecuteHandlers runs.
            InitializeMixLogic();
            // ScaleQueue.exe, started with this program's path, calls back "<exe> cmd mixlogic <verb> ...":
            // those run the registered handler and end, without the window.
            if (ApplicationIntegration.Automation.Configuration.IsCommandMode)
                ApplicationIntegration.Automation.Helper.ExecuteHandlers();
            else
                Application.Run(new MainForm());
        }

        /// <summary>
        /// Passing false skips the update check, so no files in the database folders are replaced
        /// during this call. The Sales_Rep configuration only registers the settings controls and
        /// connects the user database.
        /// </summary>
        public static void InitializeMixLogic(bool isCheckForDatabaseUpdate = true)
        {
            // Every step below, including the MX database and the scale queues, is for
            // configurations other than Sales_Rep.
            if (ConfigurationSettings.Configuration.ProgramConfiguration != ConfigurationSettings.Config.Sales_Rep)
            {
                // Copied into a static setting before any ingredient data is read.
                UserData.Manager.Ingredient.UseVOCGramsPerLiterRate = ApplicationIntegration.MixLogix.Settings.UseVOCGramsPerLiter;

                // Setup Title and Description Resourcs
                System.Resources.ResourceManager rmTitles = new System.Resources.ResourceManager("MixLogic.FormTitles", typeof(MixLogic.Program).Assembly);
                // The same variable is reused for the descriptions resource manager on the next
                // lines.
                DRANEBEX.FormTitlesDescriptions.TitlesRM = rmTitles;
                rmTitles = new System.Resources.ResourceManager("MixLogic.FormDescriptions", typeof(MixLogic.Program).Assembly);
                DRANEBEX.FormTitlesDescriptions.DescriptionRM = rmTitles;

                // Setup Setting Options
                ApplicationIntegration.SettingsIntegration.Requests.GetSettingsControlsHandler += new ApplicationIntegration.SettingsIntegration.Delegates.GetSettingsControls(Integration.SettingsControls);

                // Setup Reports
                ApplicationIntegration.Reporting.Requests.GetAvailableReports = new GetReports(Integration.Reports);

                // Setup Product Import
                ApplicationIntegration.ProductImport.Requests.GetPriceRegions = new ApplicationIntegration.ProductImport.Delegates.GetPriceRegions(Integration.PriceRegions);
                ApplicationIntegration.ProductImport.Requests.GetProducts = new ApplicationIntegration.ProductImport.Delegates.GetProducts(Integration.GetProducts);
                ApplicationIntegration.ProductImport.Requests.UpdateChemicalInformation = new ApplicationIntegration.ProductImport.Delegates.UpdateChemicalInformation(Integration.UpdateChemicalInformation);

                // Setup Product Pricing
                ApplicationIntegration.ProductPricing.Requests.UpdatePrice = new ApplicationIntegration.ProductPricing.Delegates.UpdatePricing(Integration.UpdateProductPrice);

                // Setup Login
                ApplicationIntegration.Login.Requests.RequirePasswordAtLogin = new ApplicationIntegration.Login.Delegates.RequirePasswordAtLogin(Integration.RequirePasswordAtLogin);

                // Setup Legacy Import
                ApplicationIntegration.DataMigration.Requests.MigrateData = new ApplicationIntegration.DataMigration.Delegates.MigrateData(Controller.StartMigration);

                // Server Config calls
                ApplicationIntegration.ServerConfigure.Requests.SetServerInformation = new SetServerInformation(Integration.ServerInformationChanged);
                // Settings saves call StartPMANetScale again; a scale whose ScaleQueue.exe
                // process is still running with the same arguments is not launched twice.
                ApplicationIntegration.ServerConfigure.Requests.CloseDatabaseConnection = new CloseDatabaseConnections(Integration.CloseDatabaseConnection);

                // Loads the brand plug-in (TALVITOR.IxvaDor) beside the program, as the host shell does; it registers
                // the brands that StartPMANetScale and the reports name.
                Type brandPlugIn = Type.GetType("TALVITOR.IxvaDor.PlugIn, TALVITOR.IxvaDor");
                // Type.GetType returns null when the assembly cannot be loaded, and then no brands
                // are registered by it. Initialize is called as a static method with no arguments.
                // This has to happen before StartPMANetScale, which takes the first registered
                // brand.
                if (brandPlugIn != null) brandPlugIn.GetMethod("Initialize").Invoke(null, null);

                // Setup for command line automation
                ApplicationIntegration.Automation.Requests.AddHandler("mixlogic", Automation.HandleCommandLineAutomation);

                // Refresh settings connection if settings were changed.
                ApplicationIntegration.SettingsIntegration.Requests.NotifySettingsSaved = new ApplicationIntegration.SettingsIntegration.Delegates.NotifySettingsSaved(StartPMANetScale);


                // The executable's folder is the source of the extra documentation files copied
                // further down.
                FileInfo fi = new FileInfo(Application.ExecutablePath);

                // Setup user database path
                DirectoryInfo diDatabaseUserPath = new DirectoryInfo(ConfigurationSettings.FilesAndFolders.UserDatabaseFolder);

                //LORRETOR Settings
                LORRETORUserSettings.Settings = new MixLogic.LORRETORLogic.LORRETORSettings();

                // The user database folder is created before any database connection is set up.
                if (!diDatabaseUserPath.Exists) diDatabaseUserPath.Create();

                // Stays false unless a server handler is set up, and then the local user database
                // is used instead.
                bool IsNetworkMixLogis = false;
                //try to adot a server
                if (ApplicationIntegration.ServerConfigure.Requests.GetServerInformation != null)
                {
                    // The delegate is null when no server support is registered, and SI is null
                    // when no server is configured.
                    ApplicationIntegration.ServerConfigure.ServerInformation SI = ApplicationIntegration.ServerConfigure.Requests.GetServerInformation();
                    if (SI != null)
                    {
                        try
                        {
                            // Any exception while resolving or setting up leaves the flag false,
                            // so the local user database is used.
                            System.Collections.Generic.List<System.Net.IPAddress> ipList = Utility.GetIPAddressList(SI.ServerName_or_IPAddress);
                            foreach (System.Net.IPAddress ip in ipList) //Only support IPV4 atm
                            {
                                // Only the first IPv4 address is used: for a name resolving to an
                                // IPv6 address and then an IPv4 address, the IPv4 one is taken and
                                // the loop stops.
                                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    UserData.SQLNetLayer.SetupHandlers(ip, SI.PortNumber);
                                    IsNetworkMixLogis = true;
                                    break;
                                }
                            }
                        }
                        catch (Exception ee)
                        {

                        }
                    }
                }

                // Determine if a prior user database file exists
                if (!IsNetworkMixLogis)
                {
                    // An existing local user database is used as found. Otherwise UpgradeAndInit
                    // prepares one.
                    string path = ConnectionFinder.Find(DBPsuedoNames.DatabaseName.SQLiteUser);
                    if (!String.IsNullOrEmpty(path))
                    {
                        UserData.SQLServerLayer.SetupHandlers(path);
                    }
                    else
                    {
                        InitMixLogicUserDatabase.UpgradeAndInit();
                    }
                }

                // Runs before the MX database is opened. CheckForDatabaseUpdate closes the SQLite
                // connections and may replace files in the database folder.
                if (isCheckForDatabaseUpdate)
                    CheckForDatabaseUpdate(null, null);

                // A connection found for the MX database is used. Otherwise the local MX.db is
                // installed or opened by InitializeMixLogicDatabase.
                string mxPath = ConnectionFinder.Find(DBPsuedoNames.DatabaseName.MxUser);
                if (!String.IsNullOrEmpty(mxPath))
                {
                    MixLogicData.SQLServerLayer.SetupHandlers(mxPath);
                }
                else
                {
                    InitializeMixLogicDatabase();
                }

                #region Extra documentation stuff
                // The relative path is resolved against the working directory, not the
                // executable's folder.
                if (System.IO.File.Exists("DocumentationInfo.ini"))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader("DocumentationInfo.ini"))
                    {
                        string line = null;

                        while ((line = sr.ReadLine()) != null)
                        {
                            // Only lines with exactly five comma-separated fields are used, and of
                            // these only the fifth field, a file name, decides what is copied.
                            string[] info = line.Split(',');
                            if (info.Length == 5)
                            {
                                string priceRegion = info[0];
                                string product = info[1];
                                string header = info[2];
                                string subheader = info[3];
                                string filename = info[4];

                                // The named file must exist next to the executable for anything to
                                // be copied.
                                string loc = string.Format("{0}\\{1}", fi.DirectoryName, filename);
                                if (System.IO.File.Exists(loc))
                                {
                                    string dest = string.Format("{0}\\{1}", ConfigurationSettings.FilesAndFolders.ExtraDocumentationFolder, filename);
                                    DateTime loc_creation = System.IO.File.GetCreationTime(loc);
                                    // Copies when the destination is missing or was created
                                    // earlier than the source. For example, a source created later
                                    // than an existing destination is copied again.
                                    if (!System.IO.File.Exists(dest) || System.IO.File.GetCreationTime(dest) < loc_creation)
                                    {
                                        System.IO.FileInfo Source = new System.IO.FileInfo(loc);
                                        System.IO.FileInfo Dest = new System.IO.FileInfo(dest);
                                        if (!Dest.Directory.Exists)
                                        {
                                            Dest.Directory.Create();
                                        }

                                        // Every file of the executable's folder is copied into the
                                        // documentation folder, overwriting existing ones, not
                                        // only the named file.
                                        foreach (System.IO.FileInfo fo in Source.Directory.GetFiles())
                                        {
                                            string destFile = string.Format("{0}\\{1}", Dest.DirectoryName, fo.Name);
                                            System.IO.FileInfo fiDestFile = new System.IO.FileInfo(destFile);
                                            if (fiDestFile.Exists)
                                            {
                                                // Read-only is cleared first so that the overwriting
                                                // CopyTo does not fail on a read-only target.
                                                fiDestFile.Attributes = FileAttributes.Normal;
                                            }
                                            fo.CopyTo(destFile, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                // Only checks the database folder's MX.db, even when the MX database was connected
                // through ConnectionFinder.
                if (Program.IsExistingMXDb())
                {
                    ColorSearch.Data.SearchForm.ClearLists();
                    ColorSearch.Data.SearchForm.AutoCompleteMakeList();
                    ColorSearch.Data.SearchForm.AutoCompleteNavigatorNumber();
                    // Runs after the search lists are rebuilt and only when MX.db exists, since it
                    // reads MX products.
                    SyncData();
                }

                // Comes last, because it reads the scale rows of the user database connected
                // above.
                StartPMANetScale();
            }
            else
            {
                // Setup Setting Options
                ApplicationIntegration.SettingsIntegration.Requests.GetSettingsControlsHandler += new ApplicationIntegration.SettingsIntegration.Delegates.GetSettingsControls(Integration.SettingsControls);

                // Determine if the File is on a server.
                string mxPath = ConnectionFinder.Find(DBPsuedoNames.DatabaseName.SQLiteUser);
                // Same user database choice as the main branch, but no server connection is tried.
                if (!String.IsNullOrEmpty(mxPath))
                {
                    UserData.SQLServerLayer.SetupHandlers(mxPath);
                }
                else
                {
                    InitMixLogicUserDatabase.UpgradeAndInit();
                }
            }
        }

        /// <summary>
        /// Launches one ScaleQueue.exe per scale on this workstation whose model contains
        /// "pma.net", in any case. Nothing is launched in command-line automation mode or when
        /// ScaleQueue.exe is not in the working directory. A scale whose queue process, started
        /// with the same arguments, is still running is skipped when this is called again.
        /// </summary>
        private static readonly Dictionary<string, System.Diagnostics.Process> ScaleQueueProcesses = new Dictionary<string, System.Diagnostics.Process>();

        /// <summary>
        /// Also registered as NotifySettingsSaved, so every settings save runs it again. Only
        /// ScaleQueueProcesses prevents a second launch of a process that is still running.
        /// </summary>
        private static void StartPMANetScale()
        {
            // When not in command mode, start the scale queue for each PMA.NET scale of this workstation.
            if (!ApplicationIntegration.Automation.Configuration.IsCommandMode)
            {
                // Only the scales stored for this workstation's name are selected.
                UserData.Manager.Scale.SelectParams sp = new UserData.Manager.Scale.SelectParams();
                sp.Workstation = ConfigurationSettings.ProgramEnvironment.WorkStationName;
                System.Collections.Generic.List<UserData.Manager.Scale> scales = UserData.Manager.Scale.Select(sp);
                foreach (UserData.Manager.Scale sc in scales)
                {
                    // LastIndexOf returning 0 or more means the model contains "pma.net" in any
                    // case, anywhere in the string.
                    if(sc.Model.LastIndexOf("pma.net", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        // The relative path means ScaleQueue.exe must be in the working directory.
                        if(System.IO.File.Exists("ScaleQueue.exe"))
                        {
                            string AppPath = Application.ExecutablePath;
                            string MixingFolder = ConfigurationSettings.FilesAndFolders.ScaleMixingFolder;
                            // The first registered brand is used for every scale.
                            string BrandName = ApplicationIntegration.Branding.Requests.GetBrands()[0].BrandName;
                            string Port;

                            try
                            {
                                if (sc.Communications.Equals("Network", StringComparison.CurrentCultureIgnoreCase))
                                    Port = "http://" + sc.Params + "/";
                                else
                                    Port = "COM" + sc.Params;

                                // All six values are quoted. The same string is the dictionary
                                // key, so a change to any value starts a new process under a new
                                // key, and the earlier process is not stopped here.
                                string args = String.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\"  \"{4}\" \"{5}\"", AppPath, MixingFolder, BrandName, Port, sc.Model, ConfigurationSettings.Configuration.BrandConfiguration);
                                System.Diagnostics.Process running;
                                // A process started with the same arguments that is still running
                                // is skipped. One that has exited is replaced.
                                if (ScaleQueueProcesses.TryGetValue(args, out running) && running != null && !running.HasExited)
                                    continue;
                                ScaleQueueProcesses[args] = System.Diagnostics.Process.Start("ScaleQueue.exe", args);
                            }
                            catch (Exception EX)
                            {
                                // The message is shown and the loop goes on with the next scale.
                                System.Windows.Forms.MessageBox.Show(EX.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Installs MX.db into the database folder from the shipped copy in the working directory,
        /// or from the update folder, and then connects it. UpdateVersion.ini records the version
        /// the installed copy came with.
        /// </summary>
        private static void InitializeMixLogicDatabase()
        {
            // The value 1 means no version has been read yet, and the check after the copy relies
            // on it.
            ulong mxDatabaseVersion = 1;
            ulong updateDatabaseVersion = 0;

            FileInfo fiApp = new FileInfo(Application.ExecutablePath);

            DirectoryInfo diMXDBPath = new DirectoryInfo(ConfigurationSettings.FilesAndFolders.MixLogicDatabaseFolder);
            if (!diMXDBPath.Exists)
            {
                diMXDBPath.Create();
                System.Threading.Thread.Sleep(500);
            }

            FileInfo fiDBVer = new FileInfo(diMXDBPath.FullName + "\\UpdateVersion.ini");
            FileInfo fiCurrentDB = new FileInfo(diMXDBPath.FullName + "\\" + MX_DB_NAME );    
            
            FileInfo fiLocalZipDB = new FileInfo(MX_DB_NAME);
            FileInfo fiUpdateDB = new FileInfo(ConfigurationSettings.FilesAndFolders.MixLogicDataUpdateFolder + "\\" + MX_DB_NAME);

            // Determine original version of MX Database
            if (fiCurrentDB.Exists && fiDBVer.Exists && fiLocalZipDB.Exists)
            {
                // The shipped copy is opened just to read its version. A failure or an empty
                // version table leaves the value 1.
                try
                {
                    MixLogicData.SQLiteServerLayer.SetupHandlers(fiLocalZipDB.FullName);
                    DBVersion mxDBVersion = DBVersion.SelectFirst();
                    if (mxDBVersion != null)
                        mxDatabaseVersion = (ulong)mxDBVersion.VersionNumber;
                }
                catch (Exception ee)
                {

                }
                finally
                {
                    // Closed so that the shipped file is not held open when it is copied below.
                    MixLogicData.SQLiteServerLayer.CloseConnections();
                }

                string verStr = "0.0.0.0";
                
                using (StreamReader sr = new StreamReader(fiDBVer.FullName))
                {
                    // Only the first line of UpdateVersion.ini is read.
                    verStr = sr.ReadLine().Trim();
                }

                updateDatabaseVersion = CheckForUpdate.UpdateInformation.GetVersionNumber(verStr);

                // The installed copy is deleted when the recorded version is lower than the
                // shipped one, so that the shipped copy replaces it below. For example, a recorded
                // version of 3 and a shipped version of 5 delete it.
                if (updateDatabaseVersion < mxDatabaseVersion)
                {
                    // Read-only is cleared so that Delete works, and Refresh makes Exists false
                    // for the next check.
                    fiCurrentDB.Attributes = FileAttributes.Normal;
                    fiCurrentDB.Refresh();
                    fiCurrentDB.Delete();
                    fiCurrentDB.Refresh();
                }
            }

            // C)reate the MX Database and copy the originals over
            if (!fiCurrentDB.Exists)
            {
                // The shipped copy is preferred. The copy may keep a read-only attribute, which is
                // cleared so the database can be written.
                if (fiLocalZipDB.Exists)
                {
                    fiLocalZipDB.CopyTo(fiCurrentDB.FullName);
                    fiCurrentDB.Refresh();
                    fiCurrentDB.IsReadOnly = false;
                    fiCurrentDB.Refresh();
                }
                else
                {
                    // Waits up to about 31 seconds for the update folder's MX.db to appear. Failed
                    // copies are retried after a one-second sleep.
                    int loops = 0;
                    // Loops run from 0 to 30, so at most 31 attempts are made, one second apart.
                    while (loops <= 30)
                    {
                        fiUpdateDB.Refresh();

                        if (fiUpdateDB.Exists)
                        {
                            try
                            {
                                fiUpdateDB.CopyTo(fiCurrentDB.FullName);
                                fiCurrentDB.Refresh();
                                fiCurrentDB.IsReadOnly = false;
                                fiCurrentDB.Refresh();
                            }
                            catch
                            {
                                System.Threading.Thread.Sleep(1000);
                                loops++; continue; //try again..
                            }
                            // The loop is left only after a successful copy.
                            break; //got it..
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1000);
                            ++loops;
                            continue;
                        }
                    }
                }
                // When no version could be read from the shipped copy, it is read from the newly
                // installed one.
                if (mxDatabaseVersion == 1 && fiCurrentDB.Exists)
                {
                    try
                    {
                        MixLogicData.SQLiteServerLayer.SetupHandlers(fiCurrentDB.FullName);
                        DBVersion mxDBVersion = DBVersion.SelectFirst();
                        if (mxDBVersion != null)
                            mxDatabaseVersion = (ulong)mxDBVersion.VersionNumber;
                    }
                    catch (Exception ee)
                    {

                    }
                    finally
                    {
                        MixLogicData.SQLiteServerLayer.CloseConnections();
                    }
                }

                // Overwrites UpdateVersion.ini with the version number, so the next start compares
                // against it.
                using (StreamWriter sw = new StreamWriter(fiDBVer.FullName, false))
                {
                    sw.Write(mxDatabaseVersion.ToString());
                }
            }

            // When no copy could be installed, no MX handlers are set here.
            if (fiCurrentDB.Exists) MixLogicData.SQLiteServerLayer.SetupHandlers(fiCurrentDB.FullName);
        }

        /// <summary>
        /// Only the database folder is checked, not the connection ConnectionFinder may have found.
        /// </summary>
        public static bool IsExistingMXDb()
        {
            FileInfo fiCurrentDB = new FileInfo(ConfigurationSettings.FilesAndFolders.MixLogicDatabaseFolder + "\\" + MX_DB_NAME);
            return fiCurrentDB.Exists;
        }

        /// <summary>
        /// Used as the notifier when a caller gives none, and discards every message.
        /// </summary>
        private static void ConsumeUpdateMessage(string message)
        {

        }

        public delegate void CheckForUpdateNotify(string message);
        public delegate void CheckForUpdateComplete();

        /// <summary>
        /// Handles two pairs of destination, update folder and web address: the MX database and the
        /// extra documentation. cfuc is called only when no step failed.
        /// </summary>
        public static void CheckForDatabaseUpdate(CheckForUpdateNotify cfun, CheckForUpdateComplete cfuc)
        {
            // Connections are closed so that files in the database folder can be deleted and
            // replaced.
            MixLogicData.SQLiteServerLayer.CloseConnections();

            bool useNotify = true;
            bool checkSucessful = true;

            if (cfun == null)
            {
                // With no notifier, downloaded updates are not applied in this call; the first
                // step of a later call applies them.
                useNotify = false;
                cfun = new CheckForUpdateNotify(ConsumeUpdateMessage);
            }

            try
            {
                // The three arrays are parallel: index x pairs a destination with its update
                // folder and web address.
                string[] destinations = { ConfigurationSettings.FilesAndFolders.MixLogicDatabaseFolder, ConfigurationSettings.FilesAndFolders.ExtraDocumentationFolder };
                string[] sources = { ConfigurationSettings.FilesAndFolders.MixLogicDataUpdateFolder, ConfigurationSettings.FilesAndFolders.ExtraDocumentationUpdateFolder };
                string[] websites = { ConfigurationSettings.WebSites.UpdateMixLogicDatabaseServerAddress, ConfigurationSettings.WebSites.UpdateExtraDocumentationServerAddress };

                for (int x = 0; x < destinations.Length; x++)
                {
                    cfun(String.Format("Checking for update {0} of {1}.", x + 1, destinations.Length));

                    // Checked for each pair with a 10 second timeout. A failure stops both pairs,
                    // so even an update already in the folder is not applied in this call.
                    if (!Utility.CheckForInternetConnection(Properties.Settings.Default.InternetCheckAddress, 10000))
                    {
                        cfun("No Internet connection found...");
                        checkSucessful = false;
                        break;
                    }

                    // A pair with an empty destination or update folder is skipped.
                    if (!String.IsNullOrEmpty(destinations[x]))
                    {
                        if (!String.IsNullOrEmpty(sources[x]))
                        {
                            string Dest = destinations[x];
                            string source = sources[x];
                            string website = websites[x];

                            string CurrentVersionFile = String.Format("{0}\\{1}", Dest, "UpdateVersion.ini");
                            string UpdateVersionFile = String.Format("{0}\\{1}", source, "UpdateVersion.ini");

                            // Used when no UpdateVersion.ini exists in the destination yet.
                            string CurrentVersion = "1.0.0.0";
                            if (File.Exists(CurrentVersionFile))
                            {
                                using (StreamReader sr = new StreamReader(CurrentVersionFile))
                                {
                                    CurrentVersion = sr.ReadLine();
                                }
                            }

                            // Updates already downloaded to the update folder are applied before a
                            // new download is tried.
                            ApplyExistingUpdates(source, Dest, UpdateVersionFile, CurrentVersionFile, CurrentVersion, cfun);

                            if (!String.IsNullOrEmpty(website))
                            {
                                // A non-empty result counts as a failure and is passed to the
                                // notifier, unless it contains "(404)".
                                string retVal = CheckForUpdate.UpdateInformation.StartStandardDownload(website, source, CurrentVersion, useNotify);
                                if (!String.IsNullOrEmpty(retVal) && !retVal.Contains("(404)"))
                                {
                                    cfun(retVal);
                                    checkSucessful = false;
                                }

                                if (useNotify)
                                {
                                    // Applies what was just downloaded, compared against the
                                    // version read before the first apply.
                                    ApplyExistingUpdates(source, Dest, UpdateVersionFile, CurrentVersionFile, CurrentVersion, cfun);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ee)
            {
                MixLogic.Logger.LogHelper.Error("An exception has occurred during an update to MixLogic.  Please provide the following information to our support team.");
                MixLogic.Logger.LogHelper.Error(ee);
                cfun(ee.Message);
                checkSucessful = false;
            }

            // The non-short-circuit & evaluates both sides. cfuc runs only when it is set and
            // every step succeeded.
            if (cfuc != null & checkSucessful)
                cfuc();
        }

        /// <summary>
        /// Returns true when an update was found and copied, and false when none was available.
        /// </summary>
        private static bool ApplyExistingUpdates(string UpdateFolder, string DestinationFolder, string UpdateVersionFile, string CurrentVersionFile, string CurrentVersion, CheckForUpdateNotify cfun)
        {
            if (cfun == null)
            {
                cfun = new CheckForUpdateNotify(ConsumeUpdateMessage);
            }

            if (CheckForUpdate.UpdateInformation.UpdateAvailable(UpdateFolder, CurrentVersion))
            {
                cfun("Found an update...");
                // The destination is emptied and then filled from the update folder, leaving out
                // .zip files.
                DirectoryCopyExceptZipFiles(UpdateFolder, DestinationFolder, true);
                // The update's version file replaces the current one, so the next check starts
                // from the new version.
                File.Copy(UpdateVersionFile, CurrentVersionFile, true);
                cfun("Update Applied...");

                // Only the MX data update folder, compared ignoring case, marks that prices need
                // updating.
                if (String.Compare(UpdateFolder, ConfigurationSettings.FilesAndFolders.MixLogicDataUpdateFolder, true) == 0)
                {
                    ConfigurationSettings.Updates.NeedsPriceUpdate = true;
                }

                // Called once for each applied update.
                Subscription.ExtendSubscription(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes destDirName a copy of sourceDirName without its .zip files, deleting everything
        /// that was in the destination first.
        /// </summary>
        private static void DirectoryCopyExceptZipFiles(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            // The exception reaches the catch in CheckForDatabaseUpdate, which marks the check as
            // failed.
            if (!dir.Exists)
            {
                throw new System.IO.DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // Delete all contents in destDirName
            DirectoryInfo destDir = new DirectoryInfo(destDirName);
            // The destination is emptied first, so files no longer in the update do not remain.
            if (destDir.Exists)
            {
                foreach (FileInfo fo in destDir.GetFiles())
                {
                    fo.Attributes = FileAttributes.Normal;
                    fo.Delete();
                }

                foreach (System.IO.DirectoryInfo di in destDir.GetDirectories())
                {
                    DeleteDirectory(di.FullName);
                }
            }

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            DirectoryInfo[] dirs = dir.GetDirectories();
            FileInfo[] files = dir.GetFiles();

            // Get the files in the directory and copy them to the new location.
            foreach (FileInfo file in files)
            {
                // The extension compare ignores case, so ".ZIP" files are skipped too.
                if (String.Compare(file.Extension, ".zip", true) != 0)
                {
                    string temppath = Path.Combine(destDirName, file.Name);
                    FileInfo fi = new FileInfo(temppath);

                    if (fi.Exists)
                    {
                        fi.Attributes = FileAttributes.Normal;
                    }

                    file.CopyTo(temppath, true);
                }
            }

            // If copying subdirectories, copy them and their contents to new location. 
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    FileInfo fi = new FileInfo(temppath);

                    if (fi.Exists)
                    {
                        fi.Attributes = FileAttributes.Normal;
                    }
                    // Each subfolder is handled the same way: its destination is emptied and then
                    // filled.
                    DirectoryCopyExceptZipFiles(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Clears read-only on each file before deleting it, working depth-first through subfolders
        /// before removing the folder itself.
        /// </summary>
        private static void DeleteDirectory(string dd)
        {
            if (Directory.Exists(dd))
            {
                foreach (string sd in Directory.GetDirectories(dd))
                {
                    DeleteDirectory(sd);
                }
                foreach (string f in Directory.GetFiles(dd))
                {
                    File.SetAttributes(f, FileAttributes.Normal);
                    File.Delete(f);
                }
                Directory.Delete(dd, true);
            }
        }
        /// <summary>
        /// Returns true when the version stored in the connected MX database is greater than the
        /// one recorded in UpdateVersion.ini. Any exception gives false.
        /// </summary>
        public static bool IsNewMXDbVersion()
        {
            try
            {
                string verStr = "0.0.0.0";
                ulong mxDatabaseVersion = 0;

                ulong updateDatabaseVersion;

                DirectoryInfo diMXDBPath = new DirectoryInfo(ConfigurationSettings.FilesAndFolders.MixLogicDatabaseFolder);
                FileInfo fiDBVer = new FileInfo(diMXDBPath.FullName + "\\UpdateVersion.ini");

                // Without the version file or the installed MX.db there is nothing to compare.
                if (!File.Exists(fiDBVer.FullName) || !IsExistingMXDb())
                    return false;

                DBVersion mxDBVersion = DBVersion.SelectFirst();
                if (mxDBVersion != null)
                    mxDatabaseVersion = (ulong)mxDBVersion.VersionNumber;

                using (StreamReader sr = new StreamReader(fiDBVer.FullName))
                {
                    verStr = sr.ReadLine().Trim();
                }

                updateDatabaseVersion = CheckForUpdate.UpdateInformation.GetVersionNumber(verStr);

                return mxDatabaseVersion > updateDatabaseVersion;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Brings user-database product names in line with the MX database and keeps one
        /// ProductRatioStatus row for each product that has ratios. Any exception is logged and
        /// ends the sync.
        /// </summary>
        public static void SyncData()
        {
            try
            {
                // Sync Products
                foreach (Products pro in Products.Select(new Products.SelectParams()))
                {
                    // User products missing from the user database, or whose description matches
                    // ignoring case, are left as they are.
                    UserData.Manager.Product mxProduct = UserData.Manager.Product.SelectFirst(ProductNumber: pro.ProductNumber);

                    if (mxProduct == null || pro.ProductDescription.Equals(mxProduct.ProductDescription, StringComparison.CurrentCultureIgnoreCase))
                        continue;

                    mxProduct.NeedsCommit = true;
                    mxProduct.ProductDescription = pro.ProductDescription;
                    mxProduct.Commit();
                }

                // Sync CPC
                {
                    // The header view can return several rows for one product number; Added keeps
                    // only the first.
                    List<string> Added = new List<string>();
                    // Delete uneeded products
                    foreach (UserData.Manager.ProductRatioStatus ps in UserData.Manager.ProductRatioStatus.Select(new UserData.Manager.ProductRatioStatus.SelectParams()))
                    {
                        // Status rows whose product is no longer in the MX database are deleted.
                        var r = MixLogicData.Manager.Products.SelectFirst(ProductNumber: ps.ProductNumber);
                        if (r == null) // Product doesn't exist within MX database
                            UserData.Manager.ProductRatioStatus.Delete(ps.ProductRatioStatusId);
                    }

                    foreach (vwSearchProductRatioHeader ph in vwSearchProductRatioHeader.Select())
                    {
                        if (Added.Contains(ph.ProductNumber))
                            continue;

                        Added.Add(ph.ProductNumber);

                        UserData.Manager.ProductRatioStatus prs = UserData.Manager.ProductRatioStatus.SelectFirst(ProductNumber: ph.ProductNumber);
                        if (prs == null)
                        {
                            // Products without a status row get one, created with the flag set to
                            // true.
                            UserData.Manager.ProductRatioStatus.Insert(ph.ProductNumber, ph.ProductDescription, true);
                        }
                        else
                        {
                            if (!ph.ProductDescription.Equals(prs.ProductDescription, StringComparison.CurrentCultureIgnoreCase))
                            {
                                prs.ProductDescription = ph.ProductDescription;
                                prs.NeedsCommit = true;
                                prs.Commit();
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Steps already committed stay committed. Everything after the failing step is
                // skipped.
                MixLogic.Logger.LogHelper.Error(ee);
            }
        }
    }
}

/*
 * Starts the inventory application. It reads command-line options, wires the integration request
 * delegates and picks the UI language. It then points the data layer at either a network server or
 * a local database and makes sure Session holds an account and a company, plus a login employee
 * when the company has exactly one. Main drives this sequence, then hands off to Automate in
 * command mode or to StartApplication, which shows the subscription, update and login windows
 * before the main form. InitializeDatabase runs only when the account table is empty, and seeds
 * the first account, company, status lists, manager employee and default vendor inside one
 * data-layer transaction. State passes through static members such as Session,
 * frmMain.DisconnectedFromMixLogicBusinessServer and the ApplicationIntegration request delegates.
 */
using ConfigurationSettings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace InventoryManagement
{
    public static class Program
    {
        /// <summary>
        /// Read only in StartApplication. When other code has set it before the main form is built,
        /// it replaces that form's home screen control; left null, frmMain keeps its own.
        /// </summary>
        public static IHomeScreenControl HomeScreenControl { get; set; }

        [STAThread]
        public static void Main()
        {
            try
            {
                // Every folder and file path below is set here; no update server is configured.
                FilesAndFolders.ConfigureSettings("SupplyLogic", null, null, null);

                // Change default file saving location to the client's My Documents when executing on the application server.
                String[] commandLineArguments = Environment.GetCommandLineArgs();
                // The comparisons ignore case, so "-DOCS" and "-PcName" also match. Each option
                // takes its value from the argument that follows it.
                for (int i = 0; i < commandLineArguments.Length; i++)
                {
                    if (String.Compare(commandLineArguments[i], "-docs", true) == 0)
                    {
                        // The first character of the following argument is dropped and
                        // ProgramEnvironment.FirstClientDriveLetter is put in its place. For an
                        // argument "C:\Docs" the result is that prefix followed by ":\Docs".
                        RemoteFileDialog.FileDialogSettings.DefaultFilePath = string.Format("{0}{1}", ProgramEnvironment.FirstClientDriveLetter, commandLineArguments[i + 1].Substring(1));

                        ProgramEnvironment.ClientMyDocumentsFolder = RemoteFileDialog.FileDialogSettings.DefaultFilePath;
                    }
                    if (String.Compare(commandLineArguments[i], "-pcname", true) == 0)
                    {
                        ProgramEnvironment.WorkStationName = commandLineArguments[i + 1];
                    }
                }

                // change the name of the main thread
                Thread.CurrentThread.Name = "MainApplicationThread";

                // These assignments plug Integration's methods into the shared request slots, so
                // other modules can call them through ApplicationIntegration. GetServerInformation
                // is cleared again further down when the user chooses to run without the network
                // server.
                ApplicationIntegration.DataMigration.Requests.UpdateAccount = Integration.UpdateAccount;
                ApplicationIntegration.DataMigration.Requests.AddEditEmployee = Integration.AddEditEmployee;
                ApplicationIntegration.Subscription.Requests.GetSubscriptionInformation = Integration.SubscriptionInformation;
                ApplicationIntegration.ServerConfigure.Requests.GetServerInformation = Integration.GetServerInformation;

                // initialize culture settings
                String lang = Translation.Translator.GetUILanguage();
                // An empty UI language falls back to the first line of DefaultLanguage.ini. The
                // path is relative, so the file is looked up in the current working directory.
                // When neither gives a value, CurrentLanguage is left as it was.
                if (String.IsNullOrEmpty(lang))
                {
                    if (File.Exists("DefaultLanguage.ini"))
                    {
                        // The SoftwareCulture instance is created and disposed around the file
                        // read only.
                        using (Internationalization.SoftwareCulture softwareCulture = new Internationalization.SoftwareCulture())
                        {
                            using (StreamReader br = new StreamReader("DefaultLanguage.ini"))
                            {
                                Translation.Translator.CurrentLanguage = br.ReadLine();
                            }
                        }
                    }
                }
                else
                {
                    Translation.Translator.CurrentLanguage = lang;
                }
                // Both resource managers load resources named InventoryManagement.FormTitles and
                // InventoryManagement.FormDescriptions from the assembly that contains frmMain.
                FormTitlesDescriptions.TitlesRM = new ResourceManager("InventoryManagement.FormTitles", typeof(InventoryManagement.frmMain).Assembly);
                FormTitlesDescriptions.DescriptionRM = new ResourceManager("InventoryManagement.FormDescriptions", typeof(InventoryManagement.frmMain).Assembly);

                // find the database
                String originalConnectionString = ApplicationIntegration.DataConnections.ConnectionFinder.Find(ApplicationIntegration.DataConnections.DBPsuedoNames.DatabaseName.APPLICATION);
                // A found connection string selects the SQL Server layer. Otherwise the local
                // database is upgraded and initialized. This choice runs before the network
                // attempt and is repeated below when no network connection succeeds.
                if (!String.IsNullOrEmpty(originalConnectionString))
                {
                    InventoryData.SQLServerLayer.SetupHandlers(originalConnectionString);
                }
                else
                {
                    InitSupplyLogicDatabase.UpgradeAndInit();
                }

                // ipAddressList stays null when no network name is configured, which skips the
                // address loop. connected becomes true only after a test query against a network
                // address succeeds.
                IList<IPAddress> ipAddressList = null;
                var connected = false;

                // get ip address from network name
                var networkName = FilesAndFolders.ReadSingleLine(FilesAndFolders.Settings_MixLogicBusinessServerNetworkNameFile);
                // An empty or missing network name file skips the whole network connection
                // attempt.
                if (!String.IsNullOrEmpty(networkName))
                {
                    try
                    {
                        ipAddressList = MixLogic.Utility.GetIPAddressList(networkName);
                    }
                    catch (Exception connException)
                    {
                        // In command mode there is no dialog, and a failed name lookup ends the
                        // process with exit code 0. Interactively, the user sees the error and
                        // then chooses between continuing without the server and exiting.
                        if (!ApplicationIntegration.Automation.Configuration.IsCommandMode)
                        {
                            MessageBox.Show(
                                String.Format(Translation.Translator.TranslatedText(
					"A connection could not be made to the MixLogic Business Server ({0}). Please check your ip address / network name along with the firewall settings on the server. You may need to open ports 23001 and 23002 on your firewall where the MixLogic Business Server is installed.\r\n\r\n{1}"),
                                networkName, connException.Message),
                                Translation.Translator.TranslatedText("MixLogic Business Server"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (MessageBox.Show(
				Translation.Translator.TranslatedText("Do you wish to continue without connecting to the MixLogic Business Server?"),
				Translation.Translator.TranslatedText("MixLogic Business Server"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.Yes)
                            {
                                // Continuing marks the main form as disconnected, publishes a null
                                // server information through SetServerInformation if that delegate
                                // is set, and clears GetServerInformation so later callers see no
                                // server.
                                frmMain.DisconnectedFromMixLogicBusinessServer = true;
                                ApplicationIntegration.ServerConfigure.Requests.SetServerInformation?.Invoke(null);
                                ApplicationIntegration.ServerConfigure.Requests.GetServerInformation = null;
                            }
                            else
                            {
                                Environment.Exit(0);
                                return;
                            }
                        }
                        else
                        {
                            Environment.Exit(0);
                            return;
                        }
                    }
                }

                if (ipAddressList != null)
                {
                    foreach (IPAddress ipAddr in ipAddressList)
                    {
                        // Only IPv4 addresses are tried; IPv6 entries in the list are skipped.
                        if (ipAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            try
                            {
                                // The data layer is pointed at this address on port 23001, and an
                                // unfiltered account select serves as the connection test. If the
                                // select throws, the catch below handles it. On success, the
                                // address is published with port 23002, and the loop stops at the
                                // first working address.
                                InventoryData.SQLNetLayer.SetupHandlers(ipAddr, 23001);
                                InventoryData.Manager.tblAccount.Select(new InventoryData.Manager.tblAccount.SelectParams());
                                ApplicationIntegration.ServerConfigure.Requests.SetServerInformation?.Invoke(new ApplicationIntegration.ServerConfigure.ServerInformation { ServerName_or_IPAddress = ipAddr.ToString(), PortNumber = 23002 });
                                connected = true;
                                frmMain.DisconnectedFromMixLogicBusinessServer = false;
                                break;
                            }
                            catch (Exception connException)
                            {
                                // The handling matches the name-lookup failure above: command mode
                                // exits with code 0, and interactive mode asks whether to continue
                                // disconnected or exit.
                                if (!ApplicationIntegration.Automation.Configuration.IsCommandMode)
                                {
                                    MessageBox.Show(
					"A connection could not be made to the MixLogic Business Server. Please check your ip address / network name along with the firewall settings on the server. You may need to open ports 23001 and 23002 on your firewall where the MixLogic Business Server is installed.\r\n" +
                                        connException.Message, Translation.Translator.TranslatedText("MixLogic Business Server"),
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (MessageBox.Show(
					"Do you wish to continue without connecting to the MixLogic Business Server?",
					Translation.Translator.TranslatedText("MixLogic Business Server"),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                            == DialogResult.Yes)
                                    {
                                        frmMain.DisconnectedFromMixLogicBusinessServer = true;
                                        ApplicationIntegration.ServerConfigure.Requests.SetServerInformation?.Invoke(null);
                                        ApplicationIntegration.ServerConfigure.Requests.GetServerInformation = null;
                                    }
                                    else
                                    {
                                        Environment.Exit(0);
                                        return;
                                    }
                                }
                                else
                                {
                                    Environment.Exit(0);
                                    return;
                                }
                                // This break ends the loop after the first IPv4 address that fails
                                // and the user continues past, so any further addresses in the
                                // list are not tried.
                                break;
                            }
                        }
                    }
                }


                // Runs the same local setup again as at the start. This happens whenever no
                // network connection succeeded: no network name was read, the list had no IPv4
                // address, or the attempt failed and the user chose to continue.
                if (!connected)
                {
                    if (!String.IsNullOrEmpty(originalConnectionString))
                    {
                        InventoryData.SQLServerLayer.SetupHandlers(originalConnectionString);
                    }
                    else
                    {
                        InitSupplyLogicDatabase.UpgradeAndInit();
                    }
                }


                // set login company and employee
                IList<InventoryData.Manager.tblAccount> accountList = InventoryData.Manager.tblAccount.Select(new InventoryData.Manager.tblAccount.SelectParams());
                // An empty account table triggers the first-run setup. If the user cancels it or
                // it fails, Main returns and the program ends.
                if (accountList.Count == 0)
                {
                    if (!InitializeDatabase())
                    {
                        return;
                    }
                }
                // The list is read again because InitializeDatabase adds the first account. If it
                // is still empty, startup stops without any window.
                accountList = InventoryData.Manager.tblAccount.Select(new InventoryData.Manager.tblAccount.SelectParams());
                if (accountList.Count == 0)
                {
                    return;
                }
                // The first account returned becomes the login account for the session.
                Session.LoginAccount = accountList[0];

                // With a primary company id, that company is loaded. Without one, a company and
                // contact are built from Session.AccountData, saved and attached to the account.
                if (Session.LoginAccount.fkPrimaryCompanyId != null)
                {
                    Session.LoginCompany = InventoryData.Manager.tblCompany.SelectOne(Session.LoginAccount.fkPrimaryCompanyId.Value);
                }
                else
                {
                    InventoryData.Manager.tblCompany virtualCompany = Session.AccountData.InitializedCompany();
                    InventoryData.Manager.tblContactInformation virtualContact = Session.AccountData.InitializedContactInformation();
                    // The commits run child first: the contact, then the company that points at
                    // it, then the account that points at the company.
                    virtualContact.Commit();
                    virtualCompany.fkContactInformation = virtualContact;
                    virtualCompany.Commit();
                    Session.LoginAccount.fkPrimaryCompany = virtualCompany;
                    Session.LoginAccount.Commit();
                    Session.LoginCompany = virtualCompany;
                }


                // find employee
                IList<InventoryData.Manager.tblEmployee> employeeList = InventoryData.Manager.tblEmployee.Select(new InventoryData.Manager.tblEmployee.SelectParams { fkCompanyId = Session.LoginCompany.CompanyId });
                // The login employee and its language are set here only when the company has
                // exactly one employee. With several, StartApplication's login window sets them;
                // with none, LoginEmployee is left unchanged.
                if (employeeList.Count == 1)
                {
                    Session.LoginEmployee = employeeList[0];
                    // set culture
                    Translation.Translator.CurrentLanguage = new EmployeeSettings(Session.LoginEmployee).Language;
                }

                #region Request Handler Initialization
                // Making sure to Initalize the static RequestHandler
                if (Configuration.ProgramConfiguration == Configuration.eProgramConfiguration.SUPPLYLOGIC
                    || Configuration.ProgramConfiguration == Configuration.eProgramConfiguration.MIXLOGIC
                    || Configuration.ProgramConfiguration == Configuration.eProgramConfiguration.MixLogicSupplyLogic)
                {
                    // Initialized only for the SUPPLYLOGIC, MIXLOGIC and MixLogicSupplyLogic
                    // configurations; other configurations skip it.
                    RequestHandler.Initialize();
                }
                #endregion

                // See if any of the command line parameters request us to automate some procedure
                if (ApplicationIntegration.Automation.Configuration.IsCommandMode)
                {
                    // Command mode initializes MixLogic with true, registers this program's
                    // automation handler under the key "supplylogic", and runs the handlers. No
                    // form is shown in this path.
                    MixLogic.Program.InitializeMixLogic(true);
                    var automation = new Automation();
                    ApplicationIntegration.Automation.Requests.AddHandler("supplylogic", automation.HandleCommandLineAutomation);
                    Automate();
                }
                else
                {
                    StartApplication();
                }
            }
            catch (Exception ex)
            {
                // The logged exception is the original one, before ex is reassigned in the loop.
                // Both the SQLite connections and, if a handler is registered, the integration
                // database connection are closed before the message is shown.
                MixLogic.Logger.LogHelper.Error(ex);
                InventoryData.SQLiteServerLayer.CloseConnections();
                ApplicationIntegration.ServerConfigure.Requests.CloseDatabaseConnection?.Invoke();
                StringBuilder sb = new StringBuilder();
                // Walks the InnerException chain outward to inward. Each level adds its message, a
                // line break, its stack trace, a line break and a blank line. For example, one
                // exception with one inner exception gives two such blocks, outer first.
                while (ex != null)
                {
                    sb.Append(ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                    ex = ex.InnerException;
                    sb.AppendLine();
                }
                MessageBox.Show(sb.ToString(), "MixLogic", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Automation
        /// <summary>
        /// Asks the automation helper to execute its registered handlers, which include the
        /// "supplylogic" handler Main adds just before calling this.
        /// </summary>
        static void Automate()
        {
            ApplicationIntegration.Automation.Helper.ExecuteHandlers();
        }
        #endregion

        #region Application

        /// <summary>
        /// Handles the subscription, runs the database update, checks for software updates, asks
        /// for a login when the company has several employees, then
        /// runs the main form. Returning early from any step ends the program without showing the
        /// main window.
        /// </summary>
        static void StartApplication()
        {
            // The trial flag is set from the current subscription type here, and again after the
            // loop below, because the loop may replace the subscription object.
            SoftwareSubscription.Subscription subscription = new SoftwareSubscription.Subscription();
            if (subscription.SubscriptionType == SoftwareSubscription.eSubscriptionType.TRIAL)
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            }
            else
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            }
            // Each pass runs frmSubscribe as its own message loop; Cancel ends startup. The saved
            // subscription info is then reloaded. An expiration date still in the future breaks
            // the loop even if the status is not ACTIVE. Otherwise, a fresh Subscription is built
            // and its status is tested again.
            while (subscription.SubscriptionStatus != SoftwareSubscription.eSubscriptionStatus.ACTIVE)
            {
                frmSubscribe frm = new frmSubscribe();
                if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.MIXLOGIC)
                {
                    frm.AllowUpdateContactInfo = true;
                }
                Application.Run(frm);
                if (frm.Cancel)
                {
                    return;
                }
                SoftwareSubscription.Subscription.SubscriptionInfo subscriptionInfo = SoftwareSubscription.Subscription.LoadSubscriptionInfo();
                // When CheckAdminLogicForSubscriptionStatus is false, a DEVELOPMENT_MODE key is
                // written. It expires three months from now and keeps the stored system id and
                // seat count. The info is then reloaded so the expiration check below sees the new
                // key.
                if (!SoftwareSubscription.SubscriptionInformation.CheckAdminLogicForSubscriptionStatus)
                {
                    int systemId = Convert.ToInt32(subscriptionInfo.SystemId);
                    SoftwareSubscription.Subscription.UpdateSubscriptionKey(DateTime.Now.AddMonths(3), systemId, subscriptionInfo.NumberSeats, SoftwareSubscription.eSubscriptionType.DEVELOPMENT_MODE);
                    subscriptionInfo = SoftwareSubscription.Subscription.LoadSubscriptionInfo();
                }
                if (subscriptionInfo.ExpirationDate > DateTime.Now)
                {
                    subscription = new SoftwareSubscription.Subscription();
                    break;
                }
                subscription = new SoftwareSubscription.Subscription();
            }
            // Recomputed from the subscription object the loop left in place.
            if (subscription.SubscriptionType == SoftwareSubscription.eSubscriptionType.TRIAL)
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            }
            else
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            }
            // Make sure the database connection is up to date and any necessary databse upgrades are applied
            if (Configuration.ProgramConfiguration != Configuration.eProgramConfiguration.INVENTORY && Configuration.BrandConfiguration != Configuration.eBrandConfiguration.MIXRIGHT &&
                String.IsNullOrEmpty(ApplicationIntegration.DataConnections.ConnectionFinder.CustomerGuid) && !MixLogic.Program.IsExistingMXDb())
            {
                frmCheckForUpdate fcfu = new frmCheckForUpdate { IsMessageBox = true, StartPosition = FormStartPosition.CenterScreen };
                fcfu.Load += InventoryManagement.frmMain.Fcfu_Load;
                Application.Run(fcfu);
            }
            MixLogic.Program.InitializeMixLogic();

            // The same condition is tested again after InitializeMixLogic. If the database still
            // does not exist, the user is warned and startup stops before the main form.
            if (Configuration.ProgramConfiguration != Configuration.eProgramConfiguration.INVENTORY && Configuration.BrandConfiguration != Configuration.eBrandConfiguration.MIXRIGHT &&
                            String.IsNullOrEmpty(ApplicationIntegration.DataConnections.ConnectionFinder.CustomerGuid) && !MixLogic.Program.IsExistingMXDb())
            {
                MessageBox.Show(Translation.Translator.TranslatedText("Unable to update database. Please contact administrator or try again!"), "MixLogic", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // ask the user if they want to run in \"Lite mode\"
            if (FilesAndFolders.System_AskToRunAsLiteVersionFile != null && File.Exists(FilesAndFolders.System_AskToRunAsLiteVersionFile)
                   && MessageBox.Show(Translation.Translator.TranslatedText("Do you want to run in \"Lite\" mode?"), "MixLogic", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            }
            // check for update
            bool useUpdater = true;
            // The presence of ConfigurationFolder.ini in the working directory turns off both the
            // update check and the standard download.
            if (File.Exists("ConfigurationFolder.ini"))
            {
                useUpdater = false;
            }
            if (useUpdater && FilesAndFolders.SoftwareUpdateFolder != null)
            {
                // The entry assembly's version string is compared with the update folder. When an
                // update is available and StartUpdate returns true, startup returns so no main
                // window opens. Otherwise the standard download starts when a server address is
                // set.
                if (CheckForUpdate.UpdateInformation.UpdateAvailable(FilesAndFolders.SoftwareUpdateFolder, System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString()))
                {
                    if (CheckForUpdate.UpdateInformation.StartUpdate(FilesAndFolders.SoftwareUpdateFolder))
                    {
                        return;
                    }
                }
                if (!String.IsNullOrEmpty(WebSites.UpdateSoftwareServerAddress))
                {
                    CheckForUpdate.UpdateInformation.StartStandardDownload(WebSites.UpdateSoftwareServerAddress, FilesAndFolders.SoftwareUpdateFolder, System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString());
                }
            }

            //check for new contact information
            RequestHandler.SendContactInformation();
            // With several employees, one of them logs in before the hub; Cancel ends the program.
            if (InventoryData.Manager.tblEmployee.Select(new InventoryData.Manager.tblEmployee.SelectParams { fkCompanyId = Session.LoginCompany.CompanyId }).Count > 1)
            {
                frmLogin login = new frmLogin();
                Application.Run(login);
                if (login.Cancel)
                {
                    return;
                }
            }
            var mainForm = new frmMain();
            // Only a control set by other code before this point is passed on; otherwise frmMain
            // keeps its default.
            if (HomeScreenControl != null)
            {
                mainForm.HomeScreenControl = HomeScreenControl;
            }
            Application.Run(mainForm);
        }

        #endregion

        #region Initializations

        /// <summary>
        /// Creates the first account and everything the program needs for a new company. It returns
        /// false when the company dialog is not confirmed or when any exception is thrown; in both
        /// cases it deletes the account it made. BeginTransaction is called first, and
        /// EndTransaction is reached only after every record is committed.
        /// </summary>
        public static bool InitializeDatabase()
        {
            InventoryData.Manager.BeginTransaction();

            // create account and store it in the session
            InventoryData.Manager.tblAccount admin = new InventoryData.Manager.tblAccount();
            // The account gets empty number, description and password values and is committed
            // before anything else, because every later record points back to it through
            // fkCreatedByAccount. It is stored in Session straight away.
            admin.fAccountDescription = string.Empty;
            admin.fAccountNumber = string.Empty;
            admin.fActive = true;
            admin.fLoginPassword = string.Empty;
            admin.Commit();
            Session.LoginAccount = admin;

            try
            {
                // prompt user to fill in details for company
                InventoryData.Manager.tblCompany company = new InventoryData.Manager.tblCompany();
                // The company login copies the account's values, which are both empty strings at
                // this point.
                company.fLoginName = admin.fAccountNumber;
                company.fLoginPassword = admin.fLoginPassword;
                frmCompanyInformation frm = new frmCompanyInformation(company);
                // Any result other than OK deletes the new account and returns false. Main then
                // finds no account and exits.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    InventoryData.Manager.tblAccount.Delete(admin.AccountId);
                    return false;
                }

                // check to see if we need to create the preloaded employee statuses
                IList<InventoryData.Manager.tblEmployeeStatus> employeeStatusList = InventoryData.Manager.tblEmployeeStatus.Select(new InventoryData.Manager.tblEmployeeStatus.SelectParams());
                IList<InventoryData.Manager.tblPurchaseOrderStatus> purchaseOrderStatusList = InventoryData.Manager.tblPurchaseOrderStatus.Select(new InventoryData.Manager.tblPurchaseOrderStatus.SelectParams());
                IList<InventoryData.Manager.tblJobStatus> jobStatusList = InventoryData.Manager.tblJobStatus.Select(new InventoryData.Manager.tblJobStatus.SelectParams());
                IList<InventoryData.Manager.tblInventoryItemStatus> inventoryItemStatusList = InventoryData.Manager.tblInventoryItemStatus.Select(new InventoryData.Manager.tblInventoryItemStatus.SelectParams());
                IList<InventoryData.Manager.tblProductStatus> productStatusList = InventoryData.Manager.tblProductStatus.Select(new InventoryData.Manager.tblProductStatus.SelectParams());
                IList<InventoryData.Manager.tblEmployeeType> employeeTypeList = InventoryData.Manager.tblEmployeeType.Select(new InventoryData.Manager.tblEmployeeType.SelectParams());
                IList<InventoryData.Manager.tblAuditStatus> auditStatusList = InventoryData.Manager.tblAuditStatus.Select(new InventoryData.Manager.tblAuditStatus.SelectParams());

                // create the preloaded statuses
                if (employeeTypeList.Count == 0)
                {
                    InventoryData.Manager.tblEmployeeType et = new InventoryData.Manager.tblEmployeeType();
                    // Rows are numbered in the order of the GlobalStrings list. For three strings,
                    // fSequence becomes 0, 1 and 2.
                    int sequence = 0;
                    foreach (string s in GlobalStrings.EmployeeTypes)
                    {
                        InventoryData.Manager.tblEmployeeType temp = new InventoryData.Manager.tblEmployeeType();
                        temp.fkCreatedByAccount = admin;
                        temp.fEmployeeTypeDescription = s;
                        temp.fSequence = sequence;
                        sequence++;
                        temp.Commit();
                    }
                    InventoryData.Manager.tblEmployeeType.Select(new InventoryData.Manager.tblEmployeeType.SelectParams());
                }
                if (employeeStatusList.Count == 0)
                {
                    int sequence = 0;
                    foreach (string s in GlobalStrings.EmployeeStatuses)
                    {
                        new InventoryData.Manager.tblEmployeeStatus { fkCreatedByAccount = admin, fEmployeeStatusDescription = s, fSequence = sequence }.Commit();
                        sequence++;
                    }
                }
                if (purchaseOrderStatusList.Count == 0)
                {
                    int sequence = 0;
                    foreach (string s in GlobalStrings.PurchaseOrderStatuses)
                    {
                        new InventoryData.Manager.tblPurchaseOrderStatus { fkCreatedByAccount = admin, fPurchaseOrderStatusDescription = s, fSequence = sequence }.Commit();
                        sequence++;
                    }
                    purchaseOrderStatusList = InventoryData.Manager.tblPurchaseOrderStatus.Select(new InventoryData.Manager.tblPurchaseOrderStatus.SelectParams());
                }
                if (jobStatusList.Count == 0)
                {
                    int sequence = 0;
                    foreach (string s in GlobalStrings.JobStatuses)
                    {
                        new InventoryData.Manager.tblJobStatus { fkCreatedByAccount = admin, fJobStatusDescription = s, fSequence = sequence }.Commit();
                        sequence++;
                    }
                    jobStatusList = InventoryData.Manager.tblJobStatus.Select(new InventoryData.Manager.tblJobStatus.SelectParams());
                }
                if (inventoryItemStatusList.Count == 0)
                {
                    int sequence = 0;
                    foreach (string s in GlobalStrings.InventoryItemStatuses)
                    {
                        new InventoryData.Manager.tblInventoryItemStatus { fInventoryItemStatusDescription = s, fkCreatedByAccount = admin, fSequence = sequence }.Commit();
                        sequence++;
                    }
                    inventoryItemStatusList = InventoryData.Manager.tblInventoryItemStatus.Select(new InventoryData.Manager.tblInventoryItemStatus.SelectParams());
                }
                if (productStatusList.Count == 0)
                {
                    int sequence = 0;
                    foreach (string s in GlobalStrings.ProductStatuses)
                    {
                        new InventoryData.Manager.tblProductStatus { fProductStatusDescription = s, fkCreatedByAccount = admin, fSequence = sequence }.Commit();
                        sequence++;
                    }
                    productStatusList = InventoryData.Manager.tblProductStatus.Select(new InventoryData.Manager.tblProductStatus.SelectParams());
                }
                if (auditStatusList.Count == 0)
                {
                    int sequence = 0;
                    foreach (string s in GlobalStrings.AuditStatuses)
                    {
                        new InventoryData.Manager.tblAuditStatus { fkCreatedByAccount = admin, fAuditStatusDescription = s, fSequence = sequence }.Commit();
                        sequence++;
                    }
                    auditStatusList = InventoryData.Manager.tblAuditStatus.Select(new InventoryData.Manager.tblAuditStatus.SelectParams());
                }

                // update the account with the company id.
                admin.fkPrimaryCompanyId = company.CompanyId;
                admin.Commit();

                // create and store the master employee in the session
                InventoryData.Manager.tblEmployee employee = new InventoryData.Manager.tblEmployee { fkCompany = company };
                // Takes the first row whose description is "Active" and the first whose
                // description is "Administrator". These lookups depend on rows with those exact
                // descriptions existing after the seeding above.
                employee.fkEmployeeStatus = InventoryData.Manager.tblEmployeeStatus.Select(new InventoryData.Manager.tblEmployeeStatus.SelectParams { fEmployeeStatusDescription = "Active" })[0];
                employee.fkEmployeeType = InventoryData.Manager.tblEmployeeType.Select(new InventoryData.Manager.tblEmployeeType.SelectParams { fEmployeeTypeDescription = "Administrator" })[0];
                employee.fLoginName = "Manager";
                InventoryData.Manager.tblContactInformation employeeContactInformation = new InventoryData.Manager.tblContactInformation();
                employeeContactInformation.fkCreatedByAccount = admin;
                employeeContactInformation.fContactLastName = "";
                employeeContactInformation.fContactFirstName = "Manager";
                employeeContactInformation.fContactTitle = "Mr";
                // The contact is committed before the employee that references it. The employee's
                // first name is "Manager" and the last name is empty.
                employeeContactInformation.Commit();
                employee.fkContactInformation = employeeContactInformation;
                employee.Commit();
                // The manager gets every listed permission, no password requirement, and the
                // language currently active.
                EmployeeSettings es = new EmployeeSettings(employee);

                es.CanChangeGeneralSettings = true;
                es.CanCreateJobs = true;
                es.CanCreateOrders = true;
                es.CanCreateUsers = true;
                es.CanDeleteJobs = true;
                es.CanDeleteOrders = true;
                es.CanDeleteUsers = true;
                es.CanEditJobs = true;
                es.CanEditOrders = true;
                es.CanEditUsers = true;
                es.CanReceiveOrders = true;
                es.CanViewEmployeeReport = true;
                es.CanViewJobCostReport = true;
                es.CanViewMixPrice = true;
                es.CanViewInventory = true;
                es.CanManageInventory = true;
                es.CanAddDeleteInventory = true;
                es.CanViewCostsOnPurchaseOrders = true;
                es.CanEditUsageResults = true;
                es.CanModifyVendors = true;
                es.CanModifyPricing = true;
                es.PasswordRequired = false;
                es.CanCreateAudits = true;
                es.CanApproveAudits = true;
                es.Language = Translation.Translator.CurrentLanguage;

                // create a vendor and vendor contact so the required many-to-many records can be created
                InventoryData.Manager.tblVendor vendor = new InventoryData.Manager.tblVendor();
                // By default the vendor is named "Local" and its contact is "Local Vendor". Both
                // are replaced below when branding supplies a brand.
                vendor.fVendorName = "Local";
                vendor.fkCreatedByAccount = admin;
                vendor.Commit();

                InventoryData.Manager.tblContactInformation vendorContactInformation = new InventoryData.Manager.tblContactInformation();
                vendorContactInformation.fkCreatedByAccount = admin;
                vendorContactInformation.fContactLastName = "Vendor";
                vendorContactInformation.fContactFirstName = "Local";
                vendorContactInformation.fNote = "Local Vendor";

                // Version checking for determining feature sets - from Solutions to MixLogic
                if (ApplicationIntegration.Branding.Requests.GetBrands != null)
                {
                    List<ApplicationIntegration.Branding.IBrandInformation> brandInfoRequest = ApplicationIntegration.Branding.Requests.GetBrands();
                    if (brandInfoRequest.Count > 0)
                    {
                        vendorContactInformation.fContactLastName = "";
                        vendorContactInformation.fContactFirstName = "";
                        vendorContactInformation.fNote = brandInfoRequest[0].DefaultVendorName;
                        vendor.fVendorName = brandInfoRequest[0].DefaultVendorName;
                    }
                }

                // Committed after the branding choice, so the stored contact holds whichever
                // values were picked.
                vendorContactInformation.Commit();

                InventoryData.Manager.tblVendorContact vendorContact = new InventoryData.Manager.tblVendorContact();
                vendorContact.fkContactInformation = vendorContactInformation;
                vendorContact.fkCreatedByAccount = admin;
                vendorContact.fkVendor = vendor;
                // The vendor contact joins the contact information to the vendor. The product list
                // that follows belongs to the same vendor.
                vendorContact.Commit();

                InventoryData.Manager.tblVendorProductList vpl = new InventoryData.Manager.tblVendorProductList();
                vpl.fkCreatedByAccount = admin;
                vpl.fkVendor = vendor;
                vpl.fVendorProductListDescription = "Default Product List";
                vpl.Commit();

                // create the many to many records required
                new InventoryData.Manager.tblCompanyAvailableVendorContacts { fkCompany = company, fkCreatedByAccount = admin, fkVendorContact = vendorContact }.Commit();
                new InventoryData.Manager.tblCompanySelectedVendorContacts { fkCompany = company, fkVendorContact = vendorContact }.Commit();
                new InventoryData.Manager.tblCompanyAvailableVendorProductLists { fkCompany = company, fkCreatedByAccount = admin, fkVendorProductList = vpl }.Commit();
                new InventoryData.Manager.tblCompanySelectedVendorProductLists { fkCompany = company, fkVendorProductList = vpl }.Commit();
                new InventoryData.Manager.tblCompanyAvailableVendors { fkCompany = company, fkCreatedByAccount = admin, fkVendor = vendor }.Commit();
                new InventoryData.Manager.tblCompanySelectedVendors { fkCompany = company, fkVendor = vendor, fkCreatedByAccount = admin }.Commit();

                // Reached only when every record above is committed without an exception.
                InventoryData.Manager.EndTransaction();

            }

            catch (Exception)
            {
                // Any exception after the account was created deletes that account and reports
                // failure to Main.
                InventoryData.Manager.tblAccount.Delete(admin.AccountId);
                return false;

            }

            return true;
        }

        #endregion

    } // Main class
} // Namespace

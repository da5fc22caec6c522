using System.Collections.Generic;

using ApplicationIntegration.DataMigration;
using ApplicationIntegration.ServerConfigure;
using ConfigurationSettings;
using InventoryData;

namespace InventoryManagement
{
    /// <summary>
    /// The services this program offers other parts through ApplicationIntegration.
    /// </summary>
    public static class Integration
    {
        /// <summary>
        /// Reloads the login account and company after a data migration changed them.
        /// </summary>
        public static void UpdateAccount()
        {
            List<Manager.tblAccount> accounts = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams());
            Session.ClearCache();
            if (accounts.Count > 0)
                Session.LoginAccount = accounts[0];
        }

        /// <summary>
        /// Adds a migrated user as an employee of the login company, or updates the employee with
        /// that login name, with the user's permissions.
        /// </summary>
        public static void AddEditEmployee(Employee e)
        {
            Manager.tblEmployee employee = Manager.tblEmployee.SelectFirst(fkCompanyId: Session.LoginCompany.CompanyId, fLoginName: e.FirstName);
            if (employee == null)
            {
                Manager.tblContactInformation contact = new Manager.tblContactInformation { fkCreatedByAccount = Session.LoginAccount, fContactFirstName = e.FirstName, fContactLastName = e.LastName };
                contact.Commit();
                employee = new Manager.tblEmployee { fkCompany = Session.LoginCompany, fkContactInformation = contact, fLoginName = e.FirstName };
                employee.fkEmployeeStatus = Manager.tblEmployeeStatus.Select(new Manager.tblEmployeeStatus.SelectParams { fEmployeeStatusDescription = "Active" })[0];
                employee.fkEmployeeType = Manager.tblEmployeeType.Select(new Manager.tblEmployeeType.SelectParams { fEmployeeTypeDescription = string.IsNullOrEmpty(e.EmployeeType) ? GlobalStrings.EmployeeType_Standard : e.EmployeeType })[0];
            }
            employee.fEmployeeNumber = e.EmployeeNumber;
            employee.fLoginPassword = e.Password;
            employee.Commit();

            EmployeeSettings es = new EmployeeSettings(employee);
            es.Language = e.Language;
            es.PasswordRequired = e.PasswordRequired;
            es.CanViewJobCostReport = e.ViewJobCostReport;
            es.CanViewEmployeeReport = e.ViewEmployeeReport;
            es.CanCreateJobs = e.CreateJobs;
            es.CanEditJobs = e.EditJobs;
            es.CanDeleteJobs = e.DeleteJobs;
            es.CanCreateOrders = e.CreateOrders;
            es.CanEditOrders = e.EditOrders;
            es.CanReceiveOrders = e.ReceiveOrders;
            es.CanDeleteOrders = e.DeleteOrders;
            es.CanChangeGeneralSettings = e.EditSettings;
            es.CanCreateUsers = e.CreateUsers;
            es.CanEditUsers = e.EditUsers;
            es.CanDeleteUsers = e.DeleteUsers;
            es.CanViewMixPrice = e.ViewMixPrice;
            es.SkipColorRTS = e.SkipColorRTS;
        }

        public static ApplicationIntegration.Subscription.ISubscriptionInformation SubscriptionInformation()
        {
            return new SoftwareSubscription.SubscriptionInformation();
        }

        /// <summary>
        /// The MixLogic Business Server named in the workstation configuration, or null.
        /// </summary>
        public static ServerInformation GetServerInformation()
        {
            string networkName = FilesAndFolders.ReadSingleLine(FilesAndFolders.Settings_MixLogicBusinessServerNetworkNameFile);
            return string.IsNullOrEmpty(networkName) ? null : new ServerInformation { ServerName_or_IPAddress = networkName, PortNumber = 23002 };
        }
    }

    /// <summary>
    /// Opens the SupplyLogic database in the user database folder, made from the empty SL.db
    /// beside the program on first use.
    /// </summary>
    public static class InitSupplyLogicDatabase
    {
        public static void UpgradeAndInit()
        {
            InventoryData.InitSupplyLogicDatabase.UpgradeAndInit("SupplyLogic", System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SL.db"), FilesAndFolders.UserDatabaseFolder);
        }
    }
}

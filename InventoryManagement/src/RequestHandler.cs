/*
 * Connects the inventory data to an application-integration layer. Initialize places this class's
 * static handlers into that layer's request delegate slots. The handlers answer lookups for the
 * signed-in user, the company, all employees, product pricing and repair-order numbering, and they
 * apply stock depletion. They read login state from Session and rows through Manager's table
 * classes. SendContactInformation stands apart: it posts company contact details and subscription
 * identity to a web API, then records success in a marker file so later calls return early unless
 * forced.
 */
namespace InventoryManagement
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    using ApplicationIntegration;

    using static InventoryData.Manager;
    using Manager = InventoryData.Manager;

    using MixLogic;
    using MixLogic.Logger;
    using MixLogic.WebApi;
    using MixLogic.WebApi.Models;

    using SoftwareSubscription;

    class RequestHandler
    {
        /// <summary>
        /// Assigns each handler below to its request slot in the integration layer. Until this
        /// runs, those slots do not point at these methods. The other handlers are private, so
        /// these assignments are how they are reached from outside the class.
        /// </summary>
        public static void Initialize()
        {
            ApplicationIntegration.UserInformation.Requests.GetUserInformation = new ApplicationIntegration.UserInformation.Delegates.RequestUserInformation(HandleUserInformationRequest);
            ApplicationIntegration.UserInformation.Requests.GetCompanyInformation = new ApplicationIntegration.UserInformation.Delegates.RequestCompanyInformation(HandleCompanyInformationRequest);

            ApplicationIntegration.ProductPricing.Requests.GetProductInfo = new ApplicationIntegration.ProductPricing.Delegates.GetProduct(GetProductInfo);

            ApplicationIntegration.ProductInventory.Requests.StockDeplete = new ApplicationIntegration.ProductInventory.Delegates.DepleteStock(DepleteStock);

            ApplicationIntegration.UserInformation.Requests.GetAllUsers = new ApplicationIntegration.UserInformation.Delegates.RequestAllUsers(HandleAllUsersRequest);

            ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings = new ApplicationIntegration.RepairOrders.RequestRepairOrderSettings(GetRepairOrderSettings);
            ApplicationIntegration.RepairOrders.Requests.IncrementRepairOderNumber = new ApplicationIntegration.RepairOrders.RequestIncrementRepairOrderNumber(IncrementRepairOrderNumber);
        }

        /// <summary>
        /// Builds a new CompanySettings for the login company on each call and copies its
        /// job-number settings onto the repair-order field names one by one.
        /// </summary>
        private static ApplicationIntegration.RepairOrders.IRepairOrderSettings GetRepairOrderSettings()
        {
            ApplicationIntegration.RepairOrders.RepairOrderSettings repairOrderSettings = new ApplicationIntegration.RepairOrders.RepairOrderSettings();
            CompanySettings companySettings = new CompanySettings(Session.LoginCompany);

            repairOrderSettings.AutomaticallyAssignRepairOrderNumber = companySettings.AutomaticallyAssignJobNumber;
            repairOrderSettings.RequireRepairOrderNumber = companySettings.RequireJobNumber;
            repairOrderSettings.NextRepairOrderNumber = companySettings.NextJobNumber;
            repairOrderSettings.AllowUserToOverwriteRepairOrder = companySettings.AllowUserToOverwriteJobNumber;
            repairOrderSettings.PromptForRepairOrderNumber = companySettings.PromptForJobNumber;
            return repairOrderSettings;
        }

        /// <summary>
        /// Reads NextJobNumber, advances it with IncreaseTextNumber, and assigns the result back
        /// through the same settings object.
        /// </summary>
        private static void IncrementRepairOrderNumber()
        {
            CompanySettings companySettings = new CompanySettings(Session.LoginCompany);
            companySettings.NextJobNumber = companySettings.IncreaseTextNumber(companySettings.NextJobNumber);
        }

        /// <summary>
        /// Looks up inventory rows by part number and changes only the first one with a positive
        /// quantity on hand. It subtracts Amount, commits the row and returns true. Rows with zero
        /// or less are skipped, and if no row qualifies nothing is written and the result is false.
        /// </summary>
        static bool DepleteStock(String PartNumber, decimal Amount)
        {
            Manager.glInventoryItems_tblInventoryItem.SelectParams parameters = new Manager.glInventoryItems_tblInventoryItem.SelectParams();
            parameters.srchPartNumber = PartNumber;
            foreach (Manager.tblInventoryItem item in Manager.glInventoryItems_tblInventoryItem.Select(parameters))
                if (item.fQuantityOnHand > 0)
                {
                    item.fQuantityOnHand -= Amount;
                    item.Commit();
                    return true;
                }
            return false;
        }

        /// <summary>
        /// First looks for rows matching both the part number and the purchase unit of measure. If
        /// none are found, it searches again by part number alone with a trailing "*", so a scan of
        /// "AB12" can match stock number "AB12-5" whatever its unit. The method returns null when
        /// both searches come up empty.
        /// </summary>
        static ApplicationIntegration.ProductPricing.IProduct GetProductInfo(String PartNumber, string UnitOfMeasure)
        {
            List<Manager.tblInventoryItem> items = new List<Manager.tblInventoryItem>();
            Manager.glInventoryItems_tblInventoryItem.SelectParams parameters1 = new Manager.glInventoryItems_tblInventoryItem.SelectParams();
            parameters1.srchPartNumber = PartNumber;
            parameters1.fPurchaseUnitOfMeasure = UnitOfMeasure;
            foreach (Manager.tblInventoryItem item1 in Manager.glInventoryItems_tblInventoryItem.Select(parameters1))
            {
                items.Add(item1);
            }

            if (items.Count == 0)
            {
                Manager.glInventoryItems_tblInventoryItem.SelectParams parameters2 = new Manager.glInventoryItems_tblInventoryItem.SelectParams();
                // wildcard on stock number from part number scan
                parameters2.srchPartNumber = PartNumber + "*";
                foreach (Manager.tblInventoryItem item2 in Manager.glInventoryItems_tblInventoryItem.Select(parameters2))
                {
                    items.Add(item2);
                }
            }

            ApplicationIntegration.ProductPricing.ProductInformation productInfo = null;
            foreach (Manager.tblInventoryItem item in items)
            {
                Manager.tblProduct product = Manager.tblProduct.SelectOne(item.fkProductId);

                // The purchase unit is read as "<count> <unit>" when it splits on spaces into
                // exactly two parts. For example, "12 EA" gives 12 package units of "EA". Any
                // other shape, such as "EA" or "1 GAL CAN", keeps 1 unit and the whole string.
                decimal packageUnits = 1;
                string unitOfMeasurePurchase = item.fPurchaseUnitOfMeasure;
                String[] quantityAndUnitOfMeasure = item.fPurchaseUnitOfMeasure.Split(' ');
                if (quantityAndUnitOfMeasure.Length == 2)
                {
                    packageUnits = MixLogic.Utility.ParseDecimalGlobally(quantityAndUnitOfMeasure[0]);
                    unitOfMeasurePurchase = quantityAndUnitOfMeasure[1].Trim();
                }
                // Each row is compared only with the current pick, so the list order decides which
                // row wins when candidates are otherwise equal.
                bool ChooseNew = false;
                // Try to favor the item that is in stock (in case of multiple matching stock numbers)
                if (null != productInfo)
                {
                    // A row with more stock on hand replaces the pick. For example, a pick with 2
                    // on hand loses to a row with 5.
                    if (item.fQuantityOnHand > productInfo.QuantityOnHand)
                    {
                        ChooseNew = true;
                    }
                    // When the current pick has no stock, a cheaper row replaces it. For example,
                    // a pick with 0 on hand at 10.00 loses to a row priced 8.00.
                    if (productInfo.QuantityOnHand == 0 && productInfo.Price > item.fMyPrice)
                    {
                        ChooseNew = true;
                    }
                }
                if (null == productInfo || ChooseNew)
                {
                    productInfo = new ApplicationIntegration.ProductPricing.ProductInformation()
                        {
                            Barcode = product.fBarcode,
                            Brand = product.fkBrand.fBrandDescription,
                            Category = product.fkProductCategory.fProductCategoryDescription,
                            Cost = item.fMyCost,
                            Price = item.fMyPrice,
                            PackageUnitOfMeasure = unitOfMeasurePurchase,
                            PackageUnits = packageUnits,
                            PartNumber = product.fPartNumber,
                            ProductDescription = product.fProductDescription,
                            QuantityOnHand = item.fQuantityOnHand
                        };
                }
            }
            return productInfo;
        }

        /// <summary>
        /// Every field comes from Session.LoginCompany, which loads or creates the company row on
        /// first use. Only the first address line is passed on.
        /// </summary>
        static ApplicationIntegration.UserInformation.CompanyInformaton HandleCompanyInformationRequest()
        {
            return new ApplicationIntegration.UserInformation.CompanyInformaton
            {
                Address = Session.LoginCompany.fkContactInformation.fAddress1,
                City = Session.LoginCompany.fkContactInformation.fCity,
                CompanyName = Session.LoginCompany.fCompanyName,
                PhoneNumber = Session.LoginCompany.fkContactInformation.fBusinessPhoneNumber,
                PostalCode = Session.LoginCompany.fkContactInformation.fPostalCode,
                State = Session.LoginCompany.fkContactInformation.fState,
            };
        }

        /// <summary>
        /// When no employee is logged in, returns a record whose UserName is empty instead of null,
        /// so callers always receive an object.
        /// </summary>
        static ApplicationIntegration.UserInformation.UserInformation HandleUserInformationRequest()
        {
            if (null != Session.LoginEmployee)
            {
                EmployeeSettings employeeSettings = new EmployeeSettings(Session.LoginEmployee);
                return new ApplicationIntegration.UserInformation.UserInformation
                {
                    UserName = Session.LoginEmployee.fLoginName,
                    UserPassword = Session.LoginEmployee.fLoginPassword,
                    CanViewMixPrice = employeeSettings.CanViewMixPrice,
                    SkipColorRTS = employeeSettings.SkipColorRTS,
                    AlwaysRequirePassword = employeeSettings.PasswordRequired,
                    CanEditUsageResults = employeeSettings.CanEditUsageResults,
                };
            }
            return new ApplicationIntegration.UserInformation.UserInformation { UserName = String.Empty };
        }

        /// <summary>
        /// Reads employees with default select parameters and fills in only the login name of each
        /// one.
        /// </summary>
        static List<ApplicationIntegration.UserInformation.UserInformation> HandleAllUsersRequest()
        {
            List<ApplicationIntegration.UserInformation.UserInformation> converted = new List<ApplicationIntegration.UserInformation.UserInformation>();

            foreach (Manager.tblEmployee employee in Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams()))
            {
                converted.Add(new ApplicationIntegration.UserInformation.UserInformation
                {
                    UserName = employee.fLoginName
                });
            }

            return converted;
        }

        /// <summary>
        /// Unless isForced is set, an existing marker file means the details were already sent, and
        /// the method returns at once.
        /// </summary>
        public static void SendContactInformation(bool isForced = false)
        {
            try
            {
                if (false == isForced)
                {
                    // if this file exists, then information was already sent, don't bother
                    if (File.Exists(ConfigurationSettings.FilesAndFolders.Settings_LastContactInformationSentFile)) return;
                }

                SoftwareSubscription.Subscription.SubscriptionInfo subscriptionInfo = SoftwareSubscription.Subscription.LoadSubscriptionInfo();
                Manager.tblContactInformation contactInfo = Session.CompanyData.GetContactInformation();

                ContactInformationModel info = new ContactInformationModel()
                {
                    CompanyName = Session.LoginCompany.fCompanyName,
                    ContactFirstName = contactInfo.fContactFirstName,
                    ContactLastName = contactInfo.fContactLastName,
                    Address1 = contactInfo.fAddress1,
                    Address2 = contactInfo.fAddress2,
                    City = contactInfo.fCity,
                    State = contactInfo.fState,
                    Country = contactInfo.fCountry,
                    PostalCode = contactInfo.fPostalCode,
                    BusinessPhoneNumber = contactInfo.fBusinessPhoneNumber,
                    BusinessPhoneExtension = contactInfo.fBusinessPhoneExtension,
                    MobilePhoneNumber = contactInfo.fMobilePhoneNumber,
                    FaxPhoneNumber = contactInfo.fFaxPhoneNumber,
                    EmailAddress = contactInfo.fEmailAddress,
                    SoftwareVersion = Application.ProductName + " " + Application.ProductVersion,
                    FullSystemId = String.Format("{0}{1}", SoftwareSubscription.SubscriptionInformation.PrefixForSystemId, subscriptionInfo.SystemId),
                    PrefixForSystemId = SoftwareSubscription.SubscriptionInformation.PrefixForSystemId,
                    SystemId = subscriptionInfo.SystemId.ToString(),
                    CreatedByAccountId = contactInfo.fkCreatedByAccountId,
                    Notes = contactInfo.fNote,
                    ContactTitle = contactInfo.fContactTitle,
                    PriceRegion = RegionalSettings.PriceRegion,
                };

                // The marker file is written only after Send returns without throwing, so a failed
                // send is tried again on the next unforced call.
                ContactInformationWebApiHelper.Send(Properties.Settings.Default.WebAPI, info);

                using (StreamWriter sw = new StreamWriter(ConfigurationSettings.FilesAndFolders.Settings_LastContactInformationSentFile))
                {
                    sw.WriteLine(DateTime.Now.ToShortDateString());
                }
            }
            catch (Exception ex)
            {
                MixLogic.Logger.LogHelper.Error(ex);
            }
        }
    }
}

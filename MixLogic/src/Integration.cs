/*
 * Static hooks for the host application. They supply settings pages and reports, answer the login
 * password policy, build price-region and product lists from vwSearchMarketingItems, copy chemical
 * data from Products into Ingredient rows, and turn package prices into per-gram prices.
 * ServerInformationChanged points the UserData layer at a network server or at a local SQLite file
 * through SetupHandlers. CloseDatabaseConnection closes the SQLite connections of both the
 * UserData and MixLogicData layers. Most outcomes depend on static settings read at call time,
 * such as program and brand configuration, password requirements and the current price region.
 */
namespace MixLogic
{
    using ApplicationIntegration.Branding;
    using ApplicationIntegration.ProductImport;
    using ApplicationIntegration.ProductPricing;
    using ApplicationIntegration.Reporting;
    using ApplicationIntegration.Reporting.Delegates;
    using ApplicationIntegration.ServerConfigure;
    using ApplicationIntegration.SettingsIntegration;
    using ConfigurationSettings;
    using Internationalization;
    using MixLogic.Settings.Views;
    using MixLogicData;
    using static MixLogicData.Manager;
    using FenleVel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using UserData;
    using static UserData.Manager;

    class Integration
    {
        /// <summary>
        /// Report entry for VOC data: a fixed name, a description passed through trx, and
        /// Automation.VOCReport as the delegate the report list invokes.
        /// </summary>
        private class VOCReport : IReport
        {
            public string ReportName
            {
                get
                {
                    return "VOC Report";
                }
            }

            public string ReportDescription
            {
                get
                {
                    return (string)(trx)"Lists VOC reporting information.";
                }
            }

            public ExecuteReport ReportExeute
            {
                get
                {
                    return Automation.VOCReport;
                }
            }
        }
        /// <summary>
        /// Report entry for toner usage, built the same way as VOCReport but bound to
        /// Automation.PaintUsageReport.
        /// </summary>
        private class PaintUsageReport : IReport
        {
            public string ReportName
            {
                get
                {
                    return "Paint Usage";
                }
            }

            public string ReportDescription
            {
                get
                {
                    return (string)(trx)"Lists information on the amount of toner that has been used.";
                }
            }

            public ExecuteReport ReportExeute
            {
                get
                {
                    return Automation.PaintUsageReport;
                }
            }
        }

        /// <summary>
        /// Plain property bag for the product-import interface. GetProducts fills every field,
        /// setting Cost and Price from the same source value.
        /// </summary>
        private class Product : ApplicationIntegration.ProductImport.IProduct
        {
            public string Brand { get; set; }

            public string BaseProductNumber { get; set; }

            public string PartNumber { get; set; }

            public string Description { get; set; }

            public string Barcode { get; set; }

            public string PurchaseUnits_and_UOM { get; set; }

            public string SellUOM { get; set; }

            public decimal Cost { get; set; }

            public decimal Price { get; set; }
        }

        /// <summary>
        /// Create a list of settings specific to mix logics setting that is placed into the master setting
        /// list used outside of mix logic for all users settings.
        /// </summary>
        public static List<ISettingUI> SettingsControls()
        {
            List<ISettingUI> list = new List<ISettingUI>();

            // The WorkStation page is always first, so it leads the list whatever the
            // configuration.
            list.Add(new WorkStation());

            // The LORRETOR settings page is offered only when a LORRETOR online site is set up.
            if (LORRETORUserSettings.LORRETOROnlineWebSite != null)
                list.Add(new MixLogic.Settings.Views.LORRETORLogic());

            // Every configuration other than Automotive gets Preferences. PrimersClears is added
            // on top of that only when the brand is Spies_Hecker, so Automotive never shows either
            // page.
            if (Configuration.ProgramConfiguration !=
                Configuration.eProgramConfiguration.Automotive)
            {
                list.Add(new Preferences());

                if (Configuration.BrandConfiguration ==
                    Configuration.eBrandConfiguration.Spies_Hecker)
                {
                    list.Add(new Settings.Views.PrimersClears());
                }
            }

            return list;
        }

        /// <summary>
        /// Create a list of reports specific to mix logic that is place into the master report
        /// list used in the UI
        /// </summary>
        public static List<IReport> Reports()
        {
            // The order added here is the order returned: Paint Usage first, then VOC Report.
            List<IReport> list = new List<IReport>();

            list.Add(new PaintUsageReport());
            list.Add(new VOCReport());

            return list;
        }

        public static bool RequirePasswordAtLogin()
        {
            // True only for AtLogin and AtMixAndLogin. Any other requirement value falls through
            // to false.
            if (UserWorkStationSettings.PasswordRequirements ==
                UserWorkStationSettings.ePasswordRequirements.AtLogin
                ||
                UserWorkStationSettings.PasswordRequirements ==
                UserWorkStationSettings.ePasswordRequirements.AtMixAndLogin)
            {
                return true;
            }

            return false;
        }

        public static List<string> PriceRegions()
        {
            List<string> regions = new List<string>();

            // Reads every marketing item with no region filter and keeps each region name once.
            // Duplicates are matched by exact, case-sensitive string equality.
            foreach (vwSearchMarketingItems item in vwSearchMarketingItems.Select(new vwSearchMarketingItems.SelectParams()))
            {
                if (!regions.Contains(item.RegionName))
                    regions.Add(item.RegionName);
            }

            // Sorted with the default string comparer, so the caller gets a stable alphabetical
            // list however the rows came back.
            regions.Sort();

            return regions;
        }

        /// <summary>
        /// Retrieve all products based off of the Region provide as an argument.  If no items are found the
        /// list may be empty
        /// </summary>
        public static List<ApplicationIntegration.ProductImport.IProduct> GetProducts(string region)
        {
            // Falls back to "Paint" when no GetBrands delegate is registered or it returns null or
            // an empty list. Otherwise the first brand's name is used for every product.
            string brand = "Paint";
            List<ApplicationIntegration.Branding.IBrandInformation> brands = null;

            if (ApplicationIntegration.Branding.Requests.GetBrands != null)
                brands = ApplicationIntegration.Branding.Requests.GetBrands();

            if (brands != null && brands.Count > 0)
            {
                brand = brands[0].BrandName;
            }

            List<ApplicationIntegration.ProductImport.IProduct> list = new List<ApplicationIntegration.ProductImport.IProduct>();
            List<string> partNumbers = new List<string>();
            vwSearchMarketingItems.SelectParams sp = new vwSearchMarketingItems.SelectParams();
            sp.RegionName = region;

            foreach (vwSearchMarketingItems item in vwSearchMarketingItems.Select(sp))
            {
                // Only the first row for each MarketingItemNumber becomes a product, and later
                // rows with the same number are skipped. A null number is kept once and stored as
                // an empty PartNumber.
                if (
                    !partNumbers.Contains(item.MarketingItemNumber))
                {
                    partNumbers.Add(item.MarketingItemNumber);
                    // The purchase unit defaults to the trimmed selling measure alone, which
                    // assumes a single unit per package.
                    string purchaseUOM = item.SellingUnitOfMeasure.Trim();

                    // For a pack size other than 1, the count is put in front of the untrimmed
                    // measure. A SellingUnit of 4 with measure "L" gives "4 L". A decimal stored
                    // as 4.00 would show as "4.00 L".
                    if (item.SellingUnit.Value != 1M) // There exists bulk packaging that needs to be represented
                        purchaseUOM = string.Format("{0} {1}", item.SellingUnit, item.SellingUnitOfMeasure);

                    // Cost and Price both take PriceRate, or zero when it is null. SellUOM is
                    // always "Gram", whatever the purchase unit is.
                    Product product = new Product()
                    {
                        Brand = brand,
                        Barcode = item.BarCode ?? string.Empty,
                        Cost = item.PriceRate ?? decimal.Zero,
                        Price = item.PriceRate ?? decimal.Zero,
                        Description = item.ProductDescription ?? string.Empty,
                        PartNumber = item.MarketingItemNumber ?? string.Empty,
                        BaseProductNumber = item.ProductNumber,
                        PurchaseUnits_and_UOM = purchaseUOM,
                        SellUOM = "Gram",
                    };

                    list.Add(product);
                }
            }

            return list;
        }

        public static void UpdateChemicalInformation()
        {
            // For each product, every Ingredient row sharing its ProductNumber is brought in line
            // with that product's chemical fields.
            foreach (Products item in Products.Select(new Products.SelectParams()))
            {
                foreach (Ingredient activeIngredient in UserData.Manager.Ingredient.Select(new UserData.Manager.Ingredient.SelectParams() { ProductNumber = item.ProductNumber }))
                {
                    // Null values on the product are treated as zero, so an ingredient holding
                    // zero counts as matching a missing value.
                    decimal weightPercentAcetone = item.WeightPercentAcetone.HasValue ? item.WeightPercentAcetone.Value : decimal.Zero;
                    decimal weightPercentMa = item.WeightPercentMa.HasValue ? item.WeightPercentMa.Value : decimal.Zero;
                    decimal weightPercentPctbf = item.WeightPercentPctbf.HasValue ? item.WeightPercentPctbf.Value : decimal.Zero;
                    decimal weightPercentSolidMaterial = item.WeightPercentSolidMaterial.HasValue ? item.WeightPercentSolidMaterial.Value : decimal.Zero;
                    decimal weightPercentSolvent = item.WeightPercentSolvent.HasValue ? item.WeightPercentSolvent.Value : decimal.Zero;
                    decimal weightPercentTba = item.WeightPercentTba.HasValue ? item.WeightPercentTba.Value : decimal.Zero;
                    decimal weightPercentWater = item.WeightPercentWater.HasValue ? item.WeightPercentWater.Value : decimal.Zero;
                    decimal density = item.Density.HasValue ? item.Density.Value : decimal.Zero;


                    // Commit runs only when at least one of the eight values differs, so unchanged
                    // ingredients are never written.
                    if (
                        activeIngredient.WeightPercentAcetone != weightPercentAcetone ||
                        activeIngredient.WeightPercentMa != weightPercentMa ||
                        activeIngredient.WeightPercentPctbf != weightPercentPctbf ||
                        activeIngredient.WeightPercentSolidMaterial != weightPercentSolidMaterial ||
                        activeIngredient.WeightPercentSolvent != weightPercentSolvent ||
                        activeIngredient.WeightPercentTba != weightPercentTba ||
                        activeIngredient.WeightPercentWater != weightPercentWater ||
                        activeIngredient.Density != density
                        )
                    {
                        activeIngredient.WeightPercentAcetone = weightPercentAcetone;
                        activeIngredient.WeightPercentMa = weightPercentMa;
                        activeIngredient.WeightPercentPctbf = weightPercentPctbf;
                        activeIngredient.WeightPercentSolidMaterial = weightPercentSolidMaterial;
                        activeIngredient.WeightPercentSolvent = weightPercentSolvent;
                        activeIngredient.WeightPercentTba = weightPercentTba;
                        activeIngredient.WeightPercentWater = weightPercentWater;
                        activeIngredient.Density = density;

                        activeIngredient.Commit();
                    }
                }
            }
        }

        public static void UpdateProductPrice(ApplicationIntegration.ProductPricing.IProduct Product)
        {

            // A zero or negative price skips the whole update, cost included.
            if (Product.Price <= decimal.Zero) return;

            decimal conversionFactor = 0;

            // Measures are read inside a SoftwareCulture scope, which is disposed as soon as the
            // lookup loop ends.
            using (new SoftwareCulture())
            {
                foreach (SettingsClasses.Measure measure in Properties.Settings.Default.Measures)
                {
                    // Units are matched case-insensitively, and the first matching measure wins.
                    // For example, PackageUnits 2 with ConversionToBase 3.785 gives a factor of
                    // 7.57.
                    if (string.Compare(measure.Name, Product.PackageUnitOfMeasure, true) == 0)
                    {
                        conversionFactor = Product.PackageUnits * measure.ConversionToBase;
                        break;
                    }
                }
            }

            // An unknown unit, or zero PackageUnits, leaves the factor at zero. Nothing is changed
            // in that case, which avoids dividing by zero further down.
            if (conversionFactor == decimal.Zero)
            {
                return ;
            }

            // Runs once for each ProductPrices row for this part combined with each marketing item
            // for the same part in the current price region. With several matches on either side,
            // the same products are recalculated more than once.
            foreach (MixLogicData.Manager.ProductPrices productPrice in ProductPrices.Select(new ProductPrices.SelectParams()
            {
                MarketingItemNumber = Product.PartNumber
            }))
            {
                foreach (vwSearchMarketingItems item in vwSearchMarketingItems.Select(new vwSearchMarketingItems.SelectParams()
                {
                    MarketingItemNumber = Product.PartNumber,
                    RegionName = RegionalSettings.PriceRegion
                }))
                {
                    // The product is looked up by the price row's number first. If nothing is
                    // found, it is looked up again with the hyphens removed, so "12-345" also
                    // finds "12345".
                    List<UserData.Manager.Product> products = UserData.Manager.Product.Select(new UserData.Manager.Product.SelectParams()
                    {
                        ProductNumber = productPrice.ProductNumber

                    });


                    if (products.Count == 0)
                    {
                        products = UserData.Manager.Product.Select(new UserData.Manager.Product.SelectParams()
                        {
                            ProductNumber = productPrice.ProductNumber.Replace("-","")

                        });
                    }
                                       
                    // nameChange becomes true if any matched product differs from the price row in
                    // number or description, ignoring case. oldProductNumber keeps the first
                    // matched product's number, which the ingredient updates below search for.
                    bool nameChange = false;
                    string oldProductNumber = null;

                    foreach (UserData.Manager.Product p in products)
                    {
                        if (oldProductNumber == null)
                            oldProductNumber = p.ProductNumber;

                        if (!nameChange)
                        {
                            nameChange = string.Compare(p.ProductNumber, productPrice.ProductNumber, true) != 0 ||
                                string.Compare(p.ProductDescription, productPrice.Description, true) != 0;
                        }

                        // Grams per package is the factor times density times 1000. With a factor
                        // of 7.57 and density 1.2, that gives 9084, so a Price of 90.84 becomes a
                        // GramPrice of 0.01.
                        decimal gramsPerPackage = conversionFactor * (item.Density.Value * 1000M);
                        // A density of zero or below skips the product, leaving its prices, number
                        // and description as they were.
                        if (gramsPerPackage > decimal.Zero)
                        {                            
                            p.GramCost = Product.Cost / gramsPerPackage;
                            p.GramPrice = Product.Price / gramsPerPackage;
                            // The product is renamed to the price row's number, which is what
                            // nameChange compared against above.
                            p.ProductNumber = productPrice.ProductNumber;
                            p.ProductDescription = Product.ProductDescription;
                            p.Commit();
 
                        }
                    }

                    // Rows in Ingredient and CustomColorIngredient that still carry the old number
                    // are moved to the new number and description. Single quotes are doubled so
                    // the values stay valid inside the SQL string literals.
                    if (nameChange)
                    {
                        UserData.Manager.PerformNonQuery.Invoke(string.Format("Update Ingredient set ProductNumber = '{0}', ProductDescription = '{1}' where ProductNumber = '{2}'",
                            productPrice.ProductNumber.Replace("'", "''"),
                            productPrice.Description.Replace("'", "''"),
                            oldProductNumber.Replace("'", "''")));
                        UserData.Manager.PerformNonQuery.Invoke(string.Format("Update CustomColorIngredient set ProductNumber = '{0}', ProductDescription = '{1}' where ProductNumber = '{2}'",
                            productPrice.ProductNumber.Replace("'", "''"),
                            productPrice.Description.Replace("'", "''"),
                            oldProductNumber.Replace("'", "''")));
                    }
                }

            }
        }

        public static void CloseDatabaseConnection()
        {
            // Both data layers are closed, the user store and the MixLogic data store.
            UserData.SQLiteServerLayer.CloseConnections();
            MixLogicData.SQLiteServerLayer.CloseConnections();
        }

        public static void ServerInformationChanged(ApplicationIntegration.ServerConfigure.ServerInformation si)
        {
            // A non-null si switches the user store to a network server. A null si switches it to
            // the local SQLite file.
            if (si != null)
            {
                // Printers and scales for this workstation are copied from the current store
                // before the switch, so they can be carried over to the new server.
                List<Printer> originalprint = new List<Printer>();
                List<Scale> originalScales = new List<Scale>();

                foreach (Printer p in Printer.Select(new Printer.SelectParams()
                {
                    WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName
                }))
                {
                    originalprint.Add(p);
                }

                foreach (Scale s in Scale.Select(new Scale.SelectParams()
                {
                    Workstation = ConfigurationSettings.ProgramEnvironment.WorkStationName
                }))
                {
                    originalScales.Add(s);
                }

                List<IPAddress> ipList = null;

                // Name-resolution failures are swallowed. The list stays null and the loop below
                // runs over an empty list, so the handlers are not changed.
                try
                {
                    ipList = Utility.GetIPAddressList(si.ServerName_or_IPAddress);
                }
                catch (Exception)
                {
                }

                foreach (IPAddress ip in ipList ?? new List<IPAddress>())
                {
                    // Only IPv4 addresses are used, and only the first one, because of the break
                    // at the end.
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {

                        UserData.SQLNetLayer.SetupHandlers(ip, si.PortNumber);

                        // The saved printers are inserted only when the new server has none for
                        // this workstation, so existing server settings are never duplicated or
                        // overwritten. The scale block below follows the same rule.
                        if (UserData.Manager.Printer.Select(new UserData.Manager.Printer.SelectParams()
                        {
                            WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName
                        }).Count == 0)
                        {
                            foreach (Printer p in originalprint)
                            {
                                Printer insert = new Printer()
                                {
                                    AutoPrintAfterMix = p.AutoPrintAfterMix,
                                    AutoPrintCopyCount = p.AutoPrintCopyCount,
                                    LabelStyle = p.LabelStyle,
                                    PrinterName = p.PrinterName,
                                    WorkStation = p.WorkStation
                                };
                                insert.Commit();
                            }
                        }

                        if (UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams()
                        {
                            Workstation = ConfigurationSettings.ProgramEnvironment.WorkStationName
                        }).Count == 0)
                        {
                            foreach (Scale p in originalScales)
                            {
                                Scale insert = new Scale()
                                {
                                    Category = p.Category,
                                    Communications = p.Communications,
                                    InterfaceClass = p.InterfaceClass,
                                    MaximumGramWeight = p.MaximumGramWeight,
                                    Model = p.Model,
                                    Params = p.Params,
                                    ScaleDescription = p.ScaleDescription,
                                    ScaleOptionCode = p.ScaleOptionCode,
                                    Workstation = p.Workstation
                                };
                                insert.Commit();
                            }
                        }

                        break;

                    }
                }
            }
            else
            {
                // Local mode resets the LORRETOR settings to a new LORRETORSettings instance and
                // makes sure the user database folder exists.
                FileInfo executablePath = new FileInfo(Application.ExecutablePath);
                DirectoryInfo databaseFolder = new DirectoryInfo(FilesAndFolders.UserDatabaseFolder);

                LORRETORUserSettings.Settings = new MixLogic.LORRETORLogic.LORRETORSettings();


                if (!databaseFolder.Exists)
                    databaseFolder.Create();

                // The working database is MXUserDataV11.db in the user database folder.
                FileInfo targetDatabase = new FileInfo(databaseFolder.FullName + "\\" + "MXUserDataV11.db");

                // If the working file is missing, it is seeded from MXUserData.db next to the
                // executable. Its read-only flag is cleared so the copy can be written, with a
                // Refresh before and after. If the source file is absent, no copy is made.
                if (!targetDatabase.Exists)
                {
                    FileInfo sourceDatabase = new FileInfo(executablePath.DirectoryName + "\\" + "MXUserData.db");
                    if (sourceDatabase.Exists)
                    {                        
                        sourceDatabase.CopyTo(targetDatabase.FullName);
                        targetDatabase.Refresh();
                        targetDatabase.IsReadOnly = false;
                        targetDatabase.Refresh();                        
                    }
                }

                // Handlers are pointed at the target path even if the seeding step did not create
                // the file.
                UserData.SQLiteServerLayer.SetupHandlers(targetDatabase.FullName);
            }
        }
    }
}

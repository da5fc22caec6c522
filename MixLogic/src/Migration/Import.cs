/*
 * Migrates exported tab-separated data from a directory into this program's stores, all inside one
 * constructor call that runs the steps in a fixed order. It reads the existing paint systems
 * first, then users (turned into employees and administrator defaults), then accounts and
 * workstations (scales and label printers), then own colors, and last queue items, which become
 * closed jobs with one mix and its ingredients each. Settings read from accounts feed the
 * workstation step, and the paint-system lookup built at the start feeds the queue-item step, so
 * the sections cannot simply be reordered. Parse failures in numeric fields fall back to zero
 * rather than stopping the import.
 */
using System.IO;
using System.Windows.Forms;

using static UserData.Manager;
using static MixLogicData.Manager;
using ApplicationIntegration.DataMigration;

using ConfigurationSettings;

using System;
using System.Collections;
using System.Collections.Generic;

using MixLogic.Settings.Data;


namespace MixLogic.Migration
{
    /// <summary>
    /// The whole import runs in the constructor, so creating an instance with a directory performs
    /// the migration; the only instance member left afterwards is the status text.
    /// </summary>
    class Import
    {
        /// <summary>
        /// Holds the status text and also serves as the lock object that guards it.
        /// </summary>
        private class Properties
        {
            /// <summary>
            /// Starts empty, so a reader sees an empty string until something sets a status.
            /// </summary>
            public string CurrentStatus = string.Empty;

            public Properties()
            {

            }
        }

        /// <summary>
        /// Created once per instance and never replaced, so every lock on it uses the same monitor.
        /// </summary>
        private Properties Property = new Properties();

        /// <summary>
        /// Reads and writes both lock the same inner object, so another thread can poll the status
        /// while the import runs on a different one.
        /// </summary>
        public string CurrentStatus
        {
            get
            {
                lock(Property)
                {
                    return Property.CurrentStatus;
                }
            }
            set
            {
                lock(Property)
                {
                    Property.CurrentStatus = value;
                }
            }
        }

        /// <summary>
        /// Trims the text and compares it to "true" ignoring case: " TRUE " gives true, while "1",
        /// "yes" or an empty string give false. A null argument throws on Trim.
        /// </summary>
        private static bool BoolFromStr(string x)
        {
            return (string.Compare(x.Trim(), "true", true) == 0);
        }

        /// <summary>
        /// Each file group is found by its suffix pattern in the given directory, and a group with
        /// no matching files is simply skipped. Where several records set the same value, the last
        /// one read wins, and GetFiles does not promise an order.
        /// </summary>
        public Import(DirectoryInfo di)
        {
            // Maps paint system number to description for the queue-item step, which uses it to
            // fill in PaintSystemDescription on each mix.
            var PaintSystemsDictionary = new Hashtable();

            // The ContainsKey check keeps the first description seen for a number; Hashtable.Add
            // would throw on a duplicate key.
            foreach (PaintSystems ps in PaintSystems.Select(new PaintSystems.SelectParams()))
            {
                if(!PaintSystemsDictionary.ContainsKey(ps.PaintSystemNumber))
                {   
                    PaintSystemsDictionary.Add(ps.PaintSystemNumber, ps.PaintSystemDescription);
                }
            }

            // These lists are filled from every matching file before they are processed, so
            // records from several files of one kind are merged.
            List<Account> AccountList = new List<Account>();
            List<WorkStation> WorkStationList = new List<WorkStation>();
            List<User> UserList = new List<User>();

            foreach(FileInfo fi in di.GetFiles("*.User.tsv"))
            {
                UserList.AddRange(User.LoadList(fi.FullName));
            }

            // Remains null when no user is flagged as administrator, and then the workstation
            // defaults below are left untouched.
            User Administrator = null;

            // Administrators are not imported as employees; if several are flagged, the last one
            // in the list supplies the defaults.
            foreach(User u in UserList)
            {
                // The flag goes through BoolFromStr, so only a trimmed, case-insensitive "true"
                // marks an administrator.
                if(BoolFromStr(u.COL_03_IsAdministrator))
                {
                    Administrator = u;

                    continue;
                }

                // The login becomes the first name, and the other name and number fields are set
                // to empty strings.
                Employee e = new Employee();

                e.FirstName = u.COL_01_Login;
                e.LastName = string.Empty;
                e.EmployeeNumber = string.Empty;
                e.Description = string.Empty;
                e.EmployeeType = string.Empty;
                e.Password = u.COL_02_Password;
                e.Language = u.Settings.Language.COL_08_Name;
                // Several permissions come from one source role: manage users drives the employee
                // report and the create, edit and delete user flags, and manage inventory drives
                // all four order flags.
                e.PasswordRequired = BoolFromStr(u.Settings.COL_00_RequireUserPasswordAtLogin);
                e.ViewJobCostReport = BoolFromStr(u.Settings.COL_07_RoleCreateReports);
                e.ViewEmployeeReport = BoolFromStr(u.Settings.COL_03_RoleManageUsers);
                e.CreateJobs = BoolFromStr(u.Settings.COL_18_RoleCreateWorkOrders);
                e.EditJobs = BoolFromStr(u.Settings.COL_14_RoleManageWorkOrders);
                // Delete jobs takes the same manage-work-orders role as edit jobs, so the two
                // flags always match.
                e.DeleteJobs = BoolFromStr(u.Settings.COL_14_RoleManageWorkOrders);
                e.CreateOrders = BoolFromStr(u.Settings.COL_17_RoleManageInventory);
                e.EditOrders = BoolFromStr(u.Settings.COL_17_RoleManageInventory);
                e.ReceiveOrders = BoolFromStr(u.Settings.COL_17_RoleManageInventory);
                e.DeleteOrders = BoolFromStr(u.Settings.COL_17_RoleManageInventory);
                e.EditSettings = BoolFromStr(u.Settings.COL_05_RoleManageShopPreferences);
                e.CreateUsers = BoolFromStr(u.Settings.COL_03_RoleManageUsers);
                e.EditUsers = BoolFromStr(u.Settings.COL_03_RoleManageUsers);
                e.DeleteUsers = BoolFromStr(u.Settings.COL_03_RoleManageUsers);
                // These two flags are set to true for every imported employee, whatever the source
                // settings say.
                e.ViewMixPrice = true;
                e.SkipColorRTS = true;

                // Called once per non-administrator user, right after all of that user's fields
                // are filled.
                Requests.AddEditEmployee.Invoke(e);
            }

            // Only the administrator's settings set the workstation-wide defaults; the mix amount
            // default is fixed at 1.
            if(Administrator != null)
            {
                UserWorkStationSettings.DefaultMixMeasure = Administrator.Settings.MixUnitOfMeasure.COL_01_Singular;
                UserWorkStationSettings.DefaultMixUnits = 1.0m;

                // Lower-cases the value before matching, so "High Solids" and "high solids" select
                // the same level. A value outside the three cases leaves the default solids
                // unchanged.
                switch (Administrator.Settings.COL_20_SolidsDefault.ToLower())
                {
                    case "high solids":

                        UserWorkStationSettings.Set_DefaultSolids(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent, 1);

                        break;

                    case "medium solids":

                        UserWorkStationSettings.Set_DefaultSolids(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent, 2);

                        break;

                    case "normal solids":

                        UserWorkStationSettings.Set_DefaultSolids(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent, 3);

                        break;
                }
            }

            // Accounts are read before workstations because their print settings are used when
            // label printers are configured below.
            foreach(FileInfo fi in di.GetFiles("*.Account.tsv"))
            {
                AccountList.AddRange(Account.LoadList(fi.FullName));
            }

            // These values live outside the loops, so the label settings from the last account or
            // workstation read carry into the printer setup of later workstations.
            string LabelId = string.Empty;

            int AutomaticLabelCount = 0;

            bool PrintAfterMix = false;
            bool AutomaticMixPrint = false;

            // Each account overwrites the three print settings, so with several accounts only the
            // last one's values survive.
            foreach(Account a in AccountList)
            {
                PrintAfterMix = BoolFromStr(a.Settings.COL_05_AutomaticallyPrintAfterMix);

                // A failed parse sets the count to 0, since int.TryParse writes 0 to its out
                // argument on failure.
                int.TryParse(a.Settings.COL_04_DefaultLabelQuantity, out AutomaticLabelCount);

                AutomaticMixPrint = BoolFromStr(a.Settings.COL_40_AutomaticallyPrintMixSheet);
            }

            // Every scale and printer entry found here is registered against the current machine's
            // workstation name, not against the name in the file.
            foreach(FileInfo fi in di.GetFiles("*.WorkStation.tsv"))
            {
                WorkStationList.AddRange(WorkStation.LoadList(fi.FullName));
            }

            foreach(WorkStation ws in WorkStationList)
            {
                // Each mixing scale on an imported workstation is added at most once per
                // communications port.
                foreach(WorkStation_MixingScales mix in ws.MixingScales)
                {
                    string Communications = mix.COL_01_CommunicationsPort;
                    string Model = mix.ScaleType.COL_02_Model;

                    // Scales on the "virtual" port, matched without regard to case, are never
                    // imported.
                    if(string.Compare(Communications, "virtual", true) == 0)
                    {
                        continue;
                    }

                    bool Exists = false;

                    // Lists the scales already stored for this machine, so that a port already in
                    // use is not registered twice.
                    UserData.Manager.Scale.SelectParams nbr = new UserData.Manager.Scale.SelectParams();

                    nbr.Workstation = ProgramEnvironment.WorkStationName;

                    foreach(UserData.Manager.Scale scale in UserData.Manager.Scale.Select(nbr))
                    {
                        // Ports are compared as the digits left after removing "COM": "com3"
                        // becomes "3" and matches a stored Params of "3".
                        if(string.Compare(scale.Params, Communications.ToUpper().Replace("COM", ""), true) == 0)
                        {
                            Exists = true;

                            break;
                        }
                    }

                    // A port that already has a scale is skipped, so running the import again does
                    // not add duplicate scales.
                    if(Exists)
                    {   
                        continue;
                    }

                    SettingsClasses.ScaleOption ScaleOption = null;

                    string SelectedScaleModel = string.Empty;

                    // The first substring found, in the order PMA, Panda, BBA, EU-C and ignoring
                    // case, picks the option id. A model matching none of them leaves the id
                    // empty, and that scale is not imported.
                    if(Model.IndexOf("PMA", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        SelectedScaleModel = "S001";
                    }
                    else if(Model.IndexOf("Panda", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        SelectedScaleModel = "S007";
                    }
                    else if(Model.IndexOf("BBA", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        SelectedScaleModel = "S008";
                    }
                    else if(Model.IndexOf("EU-C", StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        SelectedScaleModel = "S010";
                    }

                    // The id is then looked up in the configured scale options; if no option
                    // carries that id, nothing is committed.
                    if(!string.IsNullOrEmpty(SelectedScaleModel))
                    {
                        foreach(SettingsClasses.ScaleOption ms in MixLogic.Properties.Settings.Default.MixingScales)
                        {
                            if(string.Compare(ms.ScaleOptionId, SelectedScaleModel, true) == 0)
                            {
                                ScaleOption = ms;

                                break;
                            }
                        }

                        // Category, communications, maximum weight, model and description all come
                        // from the configured option; only the port comes from the imported file.
                        if(ScaleOption != null)
                        {
                            UserData.Manager.Scale scale = new UserData.Manager.Scale();
                                
                            scale.Category = ScaleOption.Category;
                            scale.Communications = ScaleOption.Communications;
                            scale.MaximumGramWeight = (decimal)ScaleOption.MaximumWeight;
                            scale.Model = ScaleOption.Model;
                            // Same transformation as the duplicate check above, so a second run
                            // finds this record: "COM4" is stored as "4".
                            scale.Params = Communications.ToUpper().Replace("COM", "");
                            scale.ScaleDescription = ScaleOption.Description;
                            scale.ScaleOptionCode = ScaleOption.ScaleOptionId;
                            scale.Workstation = ProgramEnvironment.WorkStationName;

                            scale.Commit();
                        }
                    }
                }

                // Each workstation's selections overwrite LabelId and AutomaticLabelCount, so the
                // last selection decides them and replaces the account's label quantity.
                foreach(WorkStation_Settings_LabelSelections ls in ws.Settings.LabelSelections)
                {   
                    LabelId = ls.COL_00_LabelId;
                    
                    int.TryParse(ls.COL_01_NumberAutomaticLabels, out AutomaticLabelCount);
                }

                // The default PrinterSettings constructor reports the system default printer,
                // whose name is used to pick the mix-sheet printer below.
                var LabelPrinterList = WorkStationDevices.LoadLabelPrinters();

                var sDefaultPrinterName = string.Empty;

                var printerSettings = new System.Drawing.Printing.PrinterSettings();

                if(printerSettings != null && !string.IsNullOrEmpty(printerSettings.PrinterName))
                {
                    sDefaultPrinterName = printerSettings.PrinterName;
                }

                // Each printer is checked against two rules in turn, so it gets at most one
                // configuration per workstation and is saved right after it is set.
                foreach(var lp in LabelPrinterList)
                {
                    // A printer whose name matches the workstation's default label printer and
                    // whose style matches the selected LabelId gets the account's print-after-mix
                    // flag and the label count.
                    if(string.Compare(lp.PrinterName, ws.Settings.COL_00_DefaultLabelPrinter, true) == 0 && string.Compare(lp.LabelStyle, LabelId, true) == 0)
                    {   
                        lp.Selected = true;
                        lp.AutoPrintAfterMix = PrintAfterMix;
                        lp.AutoPrintCopyCount = AutomaticLabelCount;
                        
                        lp.Items.Add(lp);

                        WorkStationDevices.SaveLabelPrinters(lp);
                    }
                    else if(string.Compare(lp.PrinterName, sDefaultPrinterName, true) == 0 && string.Compare(lp.LabelStyle, "8x11Portrait", true) == 0)
                    {   
                        // The system default printer with the "8x11Portrait" style gets the
                        // account's mix-sheet print flag and always one copy.
                        lp.Selected = true;
                        lp.AutoPrintAfterMix = AutomaticMixPrint;
                        lp.AutoPrintCopyCount = 1;

                        lp.Items.Add(lp);

                        WorkStationDevices.SaveLabelPrinters(lp);
                    }

                }
            }

            // Each own color is written in its own transaction, opened before the record is built
            // and closed after Commit.
            foreach(var fi in di.GetFiles("*.OwnColor.tsv"))
            {
                foreach(OwnColor oc in OwnColor.LoadList(fi.FullName))
                {
                    UserData.Manager.BeginTransaction.Invoke();

                    UserData.Manager.CustomColor cc = new UserData.Manager.CustomColor();

                    cc.ColorDescription = oc.COL_35_OwnColorDescription;
                    cc.Layer = oc.Formula.COL_04_Layer;

                    // The layer type is kept as the layer description only when it differs from
                    // the layer text, ignoring case, so identical values do not repeat.
                    if(string.Compare(oc.Formula.COL_05_TypeOfLayer, oc.Formula.COL_04_Layer, true) != 0)
                    {
                        cc.LayerDescription = oc.Formula.COL_05_TypeOfLayer;
                    }

                    cc.Customer = oc.COL_34_OwnCustomerReference;
                    cc.SprayoutCardNumber = oc.COL_29_SprayoutIdLocation;
                    cc.Notes = oc.COL_33_Notes;
                    cc.PaintSystemNumber = oc.Formula.COL_02_ProductNr;
                    cc.PaintSystemDescription = oc.COL_03_MixProduct;

                    // Every colorant in the formula becomes one ingredient of the custom color.
                    foreach(var cr in oc.Formula.Colorants)
                    {
                        CustomColorIngredient ci = new CustomColorIngredient();

                        ci.ProductNumber = cr.COL_70_ProductId;
                        ci.ProductDescription = cr.COL_63_Description;

                        decimal GramWeight = 0;

                        int Sequence = 0;

                        // Unparsable grams or sequence numbers become 0, so such an ingredient is
                        // stored with zero weight or sequence 0.
                        decimal.TryParse(cr.COL_21_OriginalGrams, out GramWeight);
                        int.TryParse(cr.COL_19_SequenceNr, out Sequence);

                        ci.GramWeight = GramWeight;
                        ci.Sequence = Sequence;

                        cc.CustomColorIngredients.Add(ci);
                    }

                    // The color and its ingredients are committed together, before the transaction
                    // is ended.
                    cc.Commit();

                    UserData.Manager.EndTransaction.Invoke();
                }
            }

            // Each queue item that has a nonzero poured amount becomes one closed job, one mix and
            // that mix's ingredients, all inside one transaction.
            foreach(var fi in di.GetFiles("*.QueueItem.tsv"))
            {
                foreach(var qi in QueueItem.LoadList(fi.FullName))
                {
                    decimal UnitsPoured = 0;

                    // Blank, unparsable or zero amounts give 0, and the item is skipped before any
                    // transaction is opened, so no job is created for it.
                    decimal.TryParse(qi.AmountPoured.COL_00_Units, out UnitsPoured);

                    if(UnitsPoured == 0)
                    {
                        continue;
                    }

                    // This transaction is ended only at the bottom of the loop body, after all
                    // ingredients have been committed.
                    UserData.Manager.BeginTransaction.Invoke();

                    UserData.Manager.Job Job = new UserData.Manager.Job();

                    DateTime CreateDate = DateTime.Now;

                    DateTime CloseDate = DateTime.Now;

                    // DateTime.TryParse writes DateTime.MinValue on failure, so an unparsable date
                    // replaces the DateTime.Now set above with MinValue.
                    DateTime.TryParse(qi.COL_20_CreationDate, out CreateDate);

                    DateTime.TryParse(qi.COL_26_LastMixedDate, out CloseDate);

                    // Forces the close date to be no earlier than the create date: a last mix on
                    // the 2nd of a month with creation on the 5th is stored as closed on the 5th.
                    if(CloseDate < CreateDate)
                    {
                        CloseDate = CreateDate;
                    }

                    // An empty work order is replaced by a generated number: mix number 42 gives
                    // "Mix_42".
                    string RepairOrderNumber = string.IsNullOrEmpty(qi.COL_15_WorkOrder) ? string.Format("Mix_{0}", qi.COL_16_MixNumber) : qi.COL_15_WorkOrder;

                    string OwnerClaim = string.Empty;

                    string JobStatus = qi.COL_13_MixStatus;

                    string CarInsuranceType = string.Empty;

                    string EstimateID = string.Empty;

                    string InvoiceId = string.Empty;

                    // Last modifier precedence: RTS mixer, then color mixer, then mix owner, then
                    // creator; each later non-empty field overrides the earlier one.
                    string CreatedBy = qi.COL_19_CreatedBy;

                    string LastModifiedBy = CreatedBy;

                    if(!string.IsNullOrEmpty(qi.COL_21_MixOwner))

                        LastModifiedBy = qi.COL_21_MixOwner;

                    if(!string.IsNullOrEmpty(qi.COL_22_ColorMixedBy))

                        LastModifiedBy = qi.COL_22_ColorMixedBy;

                    if(!string.IsNullOrEmpty(qi.COL_24_RTSMixedBy))

                        LastModifiedBy = qi.COL_24_RTSMixedBy;

                    decimal RefinishHours = 0;
                    decimal RepairHours = 0;
                    decimal PaymentAmount = 0;
                    decimal Allowance = 0;

                    string JobDescription = qi.COL_01_MixDescription;

                    decimal TotalCost = 0;
                    decimal TotalPrice = 0;

                    // Cost and price are parsed from the same mix value field, so the job's total
                    // cost and total price are always equal.
                    decimal.TryParse(qi.COL_41_MixValue, out TotalCost);
                    decimal.TryParse(qi.COL_41_MixValue, out TotalPrice);

                    string AssignedTo = qi.COL_21_MixOwner;

                    Job.CreateDate = CreateDate;
                    Job.CloseDate = CloseDate;
                    Job.RepairOrderNumber = RepairOrderNumber;
                    Job.OwnerClaim = OwnerClaim;
                    // Every imported job is stored as "Closed", whatever COL_13_MixStatus held;
                    // the value read into JobStatus is not assigned to the job.
                    Job.Status = "Closed";
                    Job.EMSType = CarInsuranceType;
                    Job.EstimateID = EstimateID;
                    Job.InvoiceId = InvoiceId;
                    Job.CreatedBy = CreatedBy;
                    Job.LastModifiedBy = LastModifiedBy;
                    Job.RefinishHours = RefinishHours;
                    Job.RepairHours = RepairHours;
                    Job.PaymentAmount = PaymentAmount;
                    Job.Allowance = Allowance;
                    Job.JobDescription = JobDescription;
                    Job.TotalCost = TotalCost;
                    Job.TotalPrice = TotalPrice;
                    Job.AssignedTo = AssignedTo;

                    string VIN = string.Empty;

                    string YearFirstUsed = qi.Usage.COL_07_YearFirstUsed;

                    string Type = qi.Usage.COL_12_ManufacturerType;

                    string Make = qi.Usage.COL_05_Make;

                    string Model = qi.Usage.COL_06_Model;

                    string Description = qi.Usage.COL_10_ColorDescription;

                    string License = string.Empty;

                    string State = string.Empty;

                    decimal Mileage = 0;

                    string ColorDescription = qi.Usage.COL_10_ColorDescription;

                    string ColorFamily = qi.Usage.COL_09_ColorGroup;

                    string ColorCode = qi.Usage.COL_02_ColorCode;

                    string Notes = qi.Usage.COL_29_Notes;

                    Job.Vehicle.VIN = VIN;
                    Job.Vehicle.Year = YearFirstUsed;
                    Job.Vehicle.Type = Type;
                    Job.Vehicle.Make = Make;
                    Job.Vehicle.Model = Model;
                    Job.Vehicle.Description = Description;
                    Job.Vehicle.License = License;
                    Job.Vehicle.State = State;
                    Job.Vehicle.Mileage = Mileage;
                    Job.Vehicle.ColorDescription = ColorDescription;
                    Job.Vehicle.ColorFamily = ColorFamily;
                    Job.Vehicle.ColorCode = ColorCode;
                    Job.Vehicle.Notes = Notes;

                    // The job must be committed before the mix, because the mix is linked through
                    // the job's id.
                    Job.Commit();

                    UserData.Manager.Mix Mix = new UserData.Manager.Mix();

                    // Read after Job.Commit; Nullable.Value throws if the id is still null at this
                    // point.
                    int JobId = Job.JobId.Value;

                    string ColorDesc = qi.Usage.COL_10_ColorDescription;

                    string PaintSystemNumber = qi.Formula.COL_02_ProductNr;

                    string PaintSystemDescription = string.Empty;

                    // Looks up the paint systems loaded at the start; an unknown number leaves the
                    // description empty.
                    if(PaintSystemsDictionary.ContainsKey(PaintSystemNumber))
                    {
                        PaintSystemDescription = (string)PaintSystemsDictionary[PaintSystemNumber];
                    }

                    Make = qi.Usage.COL_05_Make;

                    Model = qi.Usage.COL_06_Model;

                    string OEMCode = qi.Usage.COL_02_ColorCode;

                    // Joins first and last year with a dash, for example "2005-2010"; if both are
                    // empty the result is just "-".
                    string Years = string.Format("{0}-{1}", qi.Usage.COL_07_YearFirstUsed, qi.Usage.COL_08_YearLastUsed);

                    string ColorBookNumber = string.Empty;

                    string StandardFormulaCode = qi.Usage.COL_03_MixLogicCode;

                    string FormulaCode = qi.Usage.COL_03_MixLogicCode;

                    string Position = qi.Usage.COL_11_PartName;

                    Notes = string.Empty;

                    // Parts named exactly "Main" (case-sensitive) are left out: Ford, 1A,
                    // 2005-2010, Main, Blue gives "Ford 1A 2005-2010  Blue", with two spaces where
                    // the part would be.
                    string CombinedDescription = string.Format("{0} {1} {2} {3} {4}", qi.Usage.COL_05_Make, qi.Usage.COL_02_ColorCode, Years, (qi.Usage.COL_11_PartName != "Main" ? qi.Usage.COL_11_PartName : ""), qi.Usage.COL_10_ColorDescription);

                    // Builds three CRLF-separated lines: make, code, years and color; paint
                    // system, an empty slot and variation; then color map and an empty slot.
                    string HeaderInformation = string.Format("{0} {1} {2} {3}\r\n{4} {5} {6}\r\n{7} {8}", qi.Usage.COL_05_Make, qi.Usage.COL_02_ColorCode, Years, qi.Usage.COL_10_ColorDescription, PaintSystemDescription, string.Empty, qi.Usage.COL_16_KindOfVariation, qi.Usage.COL_04_ColorMap, string.Empty);

                    string Variant = qi.Usage.COL_16_KindOfVariation;

                    string Layer = qi.Formula.COL_04_Layer;

                    string Version = qi.Formula.COL_03_Version;

                    string RevisionDate = string.Empty;

                    string Solids = string.Empty;

                    string PriceSuffix = string.Empty;

                    string Status = Job.Status;

                    // Any mix type that does not contain "color", ignoring case, counts as primer
                    // or clear.
                    bool IsPrimerClear = (qi.COL_09_MixType.IndexOf("color", StringComparison.CurrentCultureIgnoreCase) < 0);

                    // Converts the poured units with the first configured measure whose singular
                    // name matches: 2 units with a conversion of 0.5 become 1. With no match, the
                    // amount stays as poured.
                    foreach(SettingsClasses.Measure ms in MixLogic.Properties.Settings.Default.Measures)
                    {
                        if(string.Compare(ms.Singular, qi.AmountPoured.Measure.COL_01_Singular, true) == 0)
                        {
                            UnitsPoured *= ms.ConversionToBase;

                            break;
                        }
                    }

                    decimal MixAmount = 0;
                    // The raw poured amount is parsed again here, so MixAmount keeps the original
                    // units while LiterAmount gets the converted value.
                    decimal.TryParse(qi.AmountPoured.COL_00_Units, out MixAmount);

                    string UnitOfMeasure = qi.AmountPoured.Measure.COL_01_Singular;
                    decimal GramAmountWasted = 0;
                    decimal LiterAmountWasted = 0;
                    decimal MixCost = TotalCost;
                    decimal MixPrice = TotalPrice;
                    decimal WasteCost = 0;
                    decimal CostPerGram = 0;
                    decimal PricePerGram = 0;
                    string RatioDescription = string.Empty;
                    decimal VOCGramsPerLiterRate = 0;
                    decimal VOCGramsPerLiterRateExempt = 0;
                    decimal VOCSprayedGrams = 0;
                    decimal VOCLessExemptSprayedGrams = 0;
                    string MixedBy = LastModifiedBy;
                    DateTime MixDate = CloseDate;

                    AssignedTo = qi.COL_21_MixOwner;

                    Mix.JobId = JobId;
                    Mix.ColorDescription = ColorDesc;
                    Mix.PaintSystemNumber = PaintSystemNumber;
                    Mix.PaintSystemDescription = PaintSystemDescription;
                    Mix.Make = Make;
                    Mix.Model = Model;
                    Mix.OEMCode = OEMCode;
                    Mix.Years = Years;
                    Mix.ColorBookNumber = ColorBookNumber;
                    Mix.StandardFormulaCode = StandardFormulaCode;
                    Mix.FormulaCode = FormulaCode;
                    Mix.Position = Position;
                    Mix.Notes = Notes;
                    Mix.CombinedDescription = CombinedDescription;
                    Mix.HeaderInformation = HeaderInformation;
                    Mix.Variant = Variant;
                    Mix.Layer = Layer;
                    Mix.Version = Version;
                    // The mix revision date is set to the import time; the RevisionDate text above
                    // is not used.
                    Mix.RevisionDate = DateTime.Now;
                    Mix.Solids = Solids;
                    Mix.PriceSuffix = PriceSuffix;
                    Mix.Status = Status;
                    Mix.IsPrimerClear = IsPrimerClear;
                    // LiterAmount takes the converted poured amount from the measure loop above.
                    Mix.LiterAmount = UnitsPoured;
                    Mix.MixAmount = MixAmount;
                    Mix.UnitOfMeasure = UnitOfMeasure;
                    Mix.GramAmountWasted = GramAmountWasted;
                    Mix.LiterAmountWasted = LiterAmountWasted;
                    Mix.MixCost = MixCost;
                    Mix.MixPrice = MixPrice;
                    Mix.WasteCost = WasteCost;
                    Mix.CostPerGram = CostPerGram;
                    Mix.PricePerGram = PricePerGram;
                    Mix.RatioDescription = RatioDescription;
                    Mix.VOCGramsPerLiterRate = VOCGramsPerLiterRate;
                    Mix.VOCGramsPerLiterRateExempt = VOCGramsPerLiterRateExempt;
                    Mix.VOCSprayedGrams = VOCSprayedGrams;
                    Mix.VOCLessExemptSprayedGrams = VOCLessExemptSprayedGrams;
                    Mix.MixedBy = MixedBy;
                    Mix.MixDate = MixDate;
                    Mix.AssignedTo = AssignedTo;

                    // The mix is committed before its ingredients, which use Mix.MixId.Value and
                    // would throw if that id were still null.
                    Mix.Commit();

                    // A "Product RTS" mix (matched ignoring case) stores only the ratio's single
                    // product ingredient; any other type stores each colorant instead. The ratio
                    // ingredients below are added in both cases.
                    if(string.Compare(qi.COL_09_MixType, "Product RTS", true) == 0)
                    {
                        int Sequence = 0;
                        decimal ActualGrams = 0;

                        // A failed parse gives 0 grams; the product ingredient is always given
                        // sequence 0.
                        decimal.TryParse(qi.Formula.Ratio.ProductIngredient.COL_29_ActualGrams, out ActualGrams);

                        MixIngredient ing = MixLogic.CrossOver.Data.CreateMixIngredient(qi.Formula.Ratio.ProductIngredient.COL_74_ProductId, qi.Formula.Ratio.ProductIngredient.COL_74_ProductId, Sequence, ActualGrams, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, false);

                        string MixStatus = string.Empty;

                        int Sequence2 = Sequence;

                        decimal TargetGrams = 0;
                        decimal.TryParse(qi.Formula.Ratio.ProductIngredient.COL_26_TargetGrams, out TargetGrams);

                        // Converts grams to liters using the ingredient density times 1000: 500 g
                        // at density 1.2 gives 500 / 1200 = 0.4167 L. A density of 0 would throw
                        // DivideByZeroException.
                        decimal TargetLiters = TargetGrams / (ing.Ingredient.Density * 1000.0m);

                        decimal ActualGrams2 = 0;
                        decimal.TryParse(qi.Formula.Ratio.ProductIngredient.COL_29_ActualGrams, out ActualGrams2);

                        decimal ActualLiters = ActualGrams2 / (ing.Ingredient.Density * 1000);

                        decimal TintedGrams = 0;
                        decimal TintedLiters = 0;
                        decimal WasteGrams = 0;
                        decimal WasteLiters = 0;
                        decimal Ratio = 0;

                        // Cost and price per gram both take the product's gram cost, so cost and
                        // price match: 0.05 per gram times 200 g gives 10 for each.
                        CostPerGram = ing.Product.GramCost;
                        PricePerGram = ing.Product.GramCost;
                        MixCost = ing.Product.GramCost * ActualGrams2;
                        MixPrice = ing.Product.GramCost * ActualGrams2;

                        WasteCost = 0;

                        // The product ratio is parsed from the formula's ratio and stored on this
                        // ingredient.
                        decimal.TryParse(qi.Formula.Ratio.COL_05_ProductRatio, out Ratio);

                        string QuantitativeMeasure = string.Empty;
                        string ProportionalMeasure = string.Empty;
                        string ComputationRule = string.Empty;

                        VOCSprayedGrams = 0;
                        VOCLessExemptSprayedGrams = 0;

                        MixedBy = LastModifiedBy;

                        DateTime? CalcMixedDate = CloseDate;

                        bool IsSprayableComponent = ing.IsSprayableComponent;

                        decimal ReferenceGramWeight = ActualGrams;

                        // These per-ingredient values reuse the mix's cost and price variables,
                        // but the mix is already committed, so changing them here does not alter
                        // the stored mix.
                        ing.MixId = Mix.MixId.Value;
                        ing.MixStatus = MixStatus;
                        ing.Sequence = Sequence2;
                        ing.TargetGrams = TargetGrams;
                        ing.TargetLiters = TargetLiters;
                        ing.ActualGrams = ActualGrams;
                        ing.ActualLiters = ActualLiters;
                        ing.TintedGrams = TintedGrams;
                        ing.TintedLiters = TintedLiters;
                        ing.WasteGrams = WasteGrams;
                        ing.WasteLiters = WasteLiters;
                        ing.CostPerGram = CostPerGram;
                        ing.PricePerGram = PricePerGram;
                        ing.MixCost = MixCost;
                        ing.MixPrice = MixPrice;
                        ing.WasteCost = WasteCost;
                        ing.Ratio = Ratio;
                        ing.QuantitativeMeasure = QuantitativeMeasure;
                        ing.ProportionalMeasure = ProportionalMeasure;
                        ing.ComputationRule = ComputationRule;

                        ing.VOCSprayedGrams = VOCSprayedGrams;
                        ing.VOCLessExemptSprayedGrams = VOCLessExemptSprayedGrams;

                        ing.MixedBy = MixedBy;
                        ing.MixedDate = CalcMixedDate;

                        ing.IsSprayableComponent = IsSprayableComponent;

                        ing.ReferenceGramWeight = ReferenceGramWeight;

                        ing.Commit();
                    }
                    else
                    {
                        // Each colorant becomes one mix ingredient with its own sequence number
                        // and its own actual and target grams.
                        foreach(var cr in qi.Formula.Colorants)
                        {
                            int Sequence = 0;
                            
                            int.TryParse(cr.COL_19_SequenceNr, out Sequence);

                            decimal ActualGrams = 0;
                            
                            decimal.TryParse(cr.COL_25_ActualGrams, out ActualGrams);

                            // The same creation call as for the product ingredient, with the final
                            // argument false; the ratio ingredients below pass true.
                            var ing = MixLogic.CrossOver.Data.CreateMixIngredient(cr.COL_70_ProductId, cr.COL_70_ProductId, Sequence, ActualGrams, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, false);

                            string MixStatus = string.Empty;

                            int Sequence2 = Sequence;

                            decimal TargetGrams = 0;
                            decimal.TryParse(cr.COL_22_TargetGrams, out TargetGrams);

                            // Same gram-to-liter conversion as above, using this colorant's
                            // ingredient density.
                            decimal TargetLiters = TargetGrams / (ing.Ingredient.Density * 1000.0m);

                            decimal ActualGrams2 = 0;
                            decimal.TryParse(cr.COL_25_ActualGrams, out ActualGrams2);

                            decimal ActualLiters = ActualGrams2 / (ing.Ingredient.Density * 1000);

                            decimal TintedGrams = 0;
                            decimal TintedLiters = 0;
                            decimal WasteGrams = 0;
                            decimal WasteLiters = 0;
                            decimal Ratio = 0;

                            // Costs are figured per colorant from its gram cost and actual grams,
                            // in the same way as for the product ingredient.
                            CostPerGram = ing.Product.GramCost;
                            PricePerGram = ing.Product.GramCost;
                            MixCost = ing.Product.GramCost * ActualGrams2;
                            MixPrice = ing.Product.GramCost * ActualGrams2;

                            WasteCost = 0;

                            // Every colorant receives the formula's single product ratio rather
                            // than a ratio of its own.
                            decimal.TryParse(qi.Formula.Ratio.COL_05_ProductRatio, out Ratio);

                            string QuantitativeMeasure = string.Empty;
                            string ProportionalMeasure = string.Empty;
                            string ComputationRule = string.Empty;

                            VOCSprayedGrams = 0;
                            VOCLessExemptSprayedGrams = 0;

                            MixedBy = LastModifiedBy;

                            DateTime? CalcMixedDate = CloseDate;

                            bool IsSprayableComponent = ing.IsSprayableComponent;

                            decimal ReferenceGramWeight = ActualGrams;

                            ing.MixId = Mix.MixId.Value;
                            ing.MixStatus = MixStatus;
                            ing.Sequence = Sequence2;
                            ing.TargetGrams = TargetGrams;
                            ing.TargetLiters = TargetLiters;
                            ing.ActualGrams = ActualGrams;
                            ing.ActualLiters = ActualLiters;
                            ing.TintedGrams = TintedGrams;
                            ing.TintedLiters = TintedLiters;
                            ing.WasteGrams = WasteGrams;
                            ing.WasteLiters = WasteLiters;
                            ing.CostPerGram = CostPerGram;
                            ing.PricePerGram = PricePerGram;
                            ing.MixCost = MixCost;
                            ing.MixPrice = MixPrice;
                            ing.WasteCost = WasteCost;
                            ing.Ratio = Ratio;
                            ing.QuantitativeMeasure = QuantitativeMeasure;
                            ing.ProportionalMeasure = ProportionalMeasure;
                            ing.ComputationRule = ComputationRule;

                            ing.VOCSprayedGrams = VOCSprayedGrams;
                            ing.VOCLessExemptSprayedGrams = VOCLessExemptSprayedGrams;

                            ing.MixedBy = MixedBy;
                            ing.MixedDate = CalcMixedDate;

                            ing.IsSprayableComponent = IsSprayableComponent;

                            ing.ReferenceGramWeight = ReferenceGramWeight;

                            ing.Commit();
                        }
                    }

                    // Ratio ingredients are added for every mix type, after the product or
                    // colorant ingredients.
                    foreach(var ri in qi.Formula.Ratio.Ingredients)
                    {
                        int Sequence = 0;
                            
                        int.TryParse(ri.COL_23_SequenceNr, out Sequence);

                        decimal ActualGrams = 0;
                            
                        decimal.TryParse(ri.COL_29_ActualGrams, out ActualGrams);

                        // The final argument here is true, unlike the false used for product and
                        // colorant ingredients.
                        var ing = MixLogic.CrossOver.Data.CreateMixIngredient(ri.COL_74_ProductId, ri.COL_74_ProductId, Sequence, ActualGrams, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, true);

                        string MixStatus = string.Empty;

                        int Sequence2 = Sequence;

                        decimal TargetGrams = 0;
                        decimal.TryParse(ri.COL_26_TargetGrams, out TargetGrams);

                        decimal TargetLiters = TargetGrams / (ing.Ingredient.Density * 1000.0m);

                        decimal ActualGrams2 = 0;
                        decimal.TryParse(ri.COL_29_ActualGrams, out ActualGrams2);

                        decimal ActualLiters = ActualGrams2 / (ing.Ingredient.Density * 1000);

                        decimal TintedGrams = 0;
                        decimal TintedLiters = 0;
                        decimal WasteGrams = 0;
                        decimal WasteLiters = 0;
                        decimal Ratio = 0;

                        CostPerGram = ing.Product.GramCost;
                        PricePerGram = ing.Product.GramCost;
                        MixCost = ing.Product.GramCost * ActualGrams2;
                        MixPrice = ing.Product.GramCost * ActualGrams2;

                        WasteCost = 0;

                        // Unlike the branches above, each ratio ingredient takes its own ratio
                        // amount; a failed parse gives 0.
                        decimal.TryParse(ri.COL_08_RatioAmount, out Ratio);

                        string QuantitativeMeasure = string.Empty;
                        string ProportionalMeasure = string.Empty;
                        string ComputationRule = string.Empty;

                        VOCSprayedGrams = 0;
                        VOCLessExemptSprayedGrams = 0;

                        MixedBy = LastModifiedBy;

                        DateTime? CalcMixedDate = CloseDate;

                        bool IsSprayableComponent = ing.IsSprayableComponent;

                        decimal ReferenceGramWeight = ActualGrams;

                        // All ingredients share the same mixed-by user and date, taken from the
                        // job's last modifier and close date.
                        ing.MixId = Mix.MixId.Value;
                        ing.MixStatus = MixStatus;
                        ing.Sequence = Sequence2;
                        ing.TargetGrams = TargetGrams;
                        ing.TargetLiters = TargetLiters;
                        ing.ActualGrams = ActualGrams;
                        ing.ActualLiters = ActualLiters;
                        ing.TintedGrams = TintedGrams;
                        ing.TintedLiters = TintedLiters;
                        ing.WasteGrams = WasteGrams;
                        ing.WasteLiters = WasteLiters;
                        ing.CostPerGram = CostPerGram;
                        ing.PricePerGram = PricePerGram;
                        ing.MixCost = MixCost;
                        ing.MixPrice = MixPrice;
                        ing.WasteCost = WasteCost;
                        ing.Ratio = Ratio;
                        ing.QuantitativeMeasure = QuantitativeMeasure;
                        ing.ProportionalMeasure = ProportionalMeasure;
                        ing.ComputationRule = ComputationRule;

                        ing.VOCSprayedGrams = VOCSprayedGrams;
                        ing.VOCLessExemptSprayedGrams = VOCLessExemptSprayedGrams;

                        ing.MixedBy = MixedBy;
                        ing.MixedDate = CalcMixedDate;

                        ing.IsSprayableComponent = IsSprayableComponent;

                        ing.ReferenceGramWeight = ReferenceGramWeight;

                        ing.Commit();
                    }

                    // Ends the transaction opened for this queue item, after the job, the mix and
                    // every ingredient have been committed.
                    UserData.Manager.EndTransaction.Invoke();
                }
            }
        }
    }
}

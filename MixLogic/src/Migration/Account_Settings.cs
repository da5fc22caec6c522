/*
 * Reads a settings table saved as tab-separated text into objects with 55 public string fields,
 * one per column, matched by position. After the rows are read, it pulls in the child tables
 * stored in sibling files named from the parent's path and GUID. Load fills the current instance
 * and LoadList builds one instance per data row. Both skip a header line, split each row on tabs
 * and throw as soon as a row does not have exactly 55 columns. The GUID from column 45, with
 * hyphens removed, picks the child files: an optional filter list read only if its file exists,
 * and four nested objects whose own Load methods are always called. Values stay as raw text, and
 * nothing here parses flags, numbers or dates.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace MixLogic.Migration
{
    /// <summary>
    /// Migration Object Class
    /// </summary>
    public class Account_Settings
    {
        /// <summary>
        /// Load data from TSV
        /// </summary>
        public void Load(string filename)
        {
            // Fills this instance from the file, which must hold a header line and then data rows.
            // Each data row overwrites every field, so with several rows only the last one
            // survives. With no data rows, the fields keep whatever values they held before the
            // call.
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            // Removes the extension text from the full path to get the base for child file names,
            // e.g. C:\data\Account_Settings.tsv gives C:\data\Account_Settings.
            string tablename = fi.FullName.Replace(fi.Extension, "");

            // StreamReader decodes as UTF-8 unless a byte order mark says otherwise. The using
            // block closes the reader even when a bad row throws below.
            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                // The header is discarded without checking it, so the column order in the file
                // must already match the index order used below.
                string line = f.ReadLine();// header row

                while ((line = f.ReadLine()) != null)
                {
                    // Split keeps empty entries, so a trailing tab still adds a column and an
                    // empty value between two tabs becomes an empty string. A tab inside a value
                    // would shift every later column.
                    string[] cols = line.Split('\t');

                    // Only an exact count of 55 is accepted. A blank line splits into one column
                    // and throws just like a short or long row.
                    if (cols.Length == 55)
                    {
                        // Plain positional copy: column n goes to field COL_n, with no trimming or
                        // conversion.
                        COL_00_DefaultColorProductLineForSearchGUID = cols[0];
                        COL_01_ReadyToSprayEnabled = cols[1];
                        COL_02_DefaultMixLabelContentStyle = cols[2];
                        COL_03_DefaultSprayoutLabelContentStyle = cols[3];
                        COL_04_DefaultLabelQuantity = cols[4];
                        COL_05_AutomaticallyPrintAfterMix = cols[5];
                        COL_06_DefaultBrand = cols[6];
                        COL_07_DefaultCanWeight = cols[7];
                        COL_08_LastMixNumber = cols[8];
                        COL_09_NextPONumber = cols[9];
                        COL_10_QueuesEnabled = cols[10];
                        COL_11_UseStandardColorDescription = cols[11];
                        COL_12_UseOwnPricing = cols[12];
                        COL_13_MixedColorInventory = cols[13];
                        COL_14_PaintItemInventory = cols[14];
                        COL_15_LowStockAdvise = cols[15];
                        COL_16_EnablePurchasingReceiving = cols[16];
                        COL_17_PurchaseOrderNumberRequired = cols[17];
                        COL_18_WorkOrdersEnabled = cols[18];
                        COL_19_WorkOrderRequired = cols[19];
                        COL_20_WorkOrderNumberFormat = cols[20];
                        COL_21_WorkOrderNumberLength = cols[21];
                        COL_22_PaperSize = cols[22];
                        COL_23_ShopName = cols[23];
                        COL_24_Address = cols[24];
                        COL_25_City = cols[25];
                        COL_26_State = cols[26];
                        COL_27_PostalCode = cols[27];
                        COL_28_PhoneNumber = cols[28];
                        COL_29_Fax = cols[29];
                        COL_30_RegistrationEnabled = cols[30];
                        COL_31_VOCtrackingEnabled = cols[31];
                        COL_32_ActiveRule = cols[32];
                        COL_33_DefaultVehicleSize = cols[33];
                        COL_34_HasReadyToSpray = cols[34];
                        COL_35_HasStockManagement = cols[35];
                        COL_36_HasRegisterUse = cols[36];
                        COL_37_PricingRegion = cols[37];
                        COL_38_MSDSRegion = cols[38];
                        COL_39_DefaultDocumentsDirectory = cols[39];
                        COL_40_AutomaticallyPrintMixSheet = cols[40];
                        COL_41_BMSExportDirectory = cols[41];
                        COL_42_EnableBMSExport = cols[42];
                        COL_43_FilterOnPaintSystem = cols[43];
                        COL_44_LastViewedReleaseNotes = cols[44];
                        COL_45_GUID = cols[45];
                        COL_46_OwnerGUID = cols[46];
                        COL_47_SpecialUse = cols[47];
                        COL_48_Active = cols[48];
                        COL_49_Deleted = cols[49];
                        COL_50_Name = cols[50];
                        COL_51_DateCreated = cols[51];
                        COL_52_DateChanged = cols[52];
                        COL_53_DateDeleted = cols[53];
                        COL_54_RecordType = cols[54];
                    }
                    else
                    {
                        // The message comes from a localized format string with the file name in
                        // slot 0. Fields set from earlier rows stay set on this instance, and no
                        // child file is read.
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }
            }

            // Child files sit next to the parent and are named base_GUIDwithoutHyphens_suffix, so
            // a GUID of ab-12-cd gives
            // C:\data\Account_Settings_ab12cd_lstProductFamilyMemberFilterList.tsv. The GUID is
            // the one from the last row read.
            string ChildFileName00 = string.Format("{0}_{1}_{2}", tablename, COL_45_GUID.Replace("-", ""), "lstProductFamilyMemberFilterList.tsv");
            // The filter list is optional: with no such file the list is left as it was.
            if (System.IO.File.Exists(ChildFileName00))
            {
                // AddRange appends, so calling Load twice on one instance adds the second file's
                // entries after the first.
                ProductFamilyMemberFilterList.AddRange(Account_Settings_ProductFamilyMemberFilterList.LoadList(ChildFileName00));
            }
            // Unlike the filter list, these four child loads run with no existence check, each
            // filling the object created when the field was initialized. The base path is used as
            // is here, without the _lst rewrite that LoadList applies.
            ReportLanguage.Load(tablename + "_" + COL_45_GUID.Replace("-", "") + "_ReportLanguage.tsv");
            CustomColorLanguage2.Load(tablename + "_" + COL_45_GUID.Replace("-", "") + "_CustomColorLanguage2.tsv");
            CustomColorLanguage1.Load(tablename + "_" + COL_45_GUID.Replace("-", "") + "_CustomColorLanguage1.tsv");
            ReportUnitOfMeasure.Load(tablename + "_" + COL_45_GUID.Replace("-", "") + "_ReportUnitOfMeasure.tsv");



        }

        /// <summary>
        /// Load data from TSV
        /// </summary>
        public static List<Account_Settings> LoadList(string filename)
        {
            // Builds a new instance per data row, so rows never share state, and loads each item's
            // children before adding it. The returned list keeps file order.
            List<Account_Settings> result = new List<Account_Settings>();


            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            // Same base path as in Load; the child names below rewrite it for each item.
            string tablename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                string line = f.ReadLine();// header row

                while ((line = f.ReadLine()) != null)
                {
                    string[] cols = line.Split('\t');

                    // Same rule as in Load: exactly 55 tab-separated columns or an exception.
                    if (cols.Length == 55)
                    {
                        // The object initializer sets all 55 fields from their positions before
                        // any child file is touched.
                        Account_Settings item = new Account_Settings()
                        {
                            COL_00_DefaultColorProductLineForSearchGUID = cols[0],
                            COL_01_ReadyToSprayEnabled = cols[1],
                            COL_02_DefaultMixLabelContentStyle = cols[2],
                            COL_03_DefaultSprayoutLabelContentStyle = cols[3],
                            COL_04_DefaultLabelQuantity = cols[4],
                            COL_05_AutomaticallyPrintAfterMix = cols[5],
                            COL_06_DefaultBrand = cols[6],
                            COL_07_DefaultCanWeight = cols[7],
                            COL_08_LastMixNumber = cols[8],
                            COL_09_NextPONumber = cols[9],
                            COL_10_QueuesEnabled = cols[10],
                            COL_11_UseStandardColorDescription = cols[11],
                            COL_12_UseOwnPricing = cols[12],
                            COL_13_MixedColorInventory = cols[13],
                            COL_14_PaintItemInventory = cols[14],
                            COL_15_LowStockAdvise = cols[15],
                            COL_16_EnablePurchasingReceiving = cols[16],
                            COL_17_PurchaseOrderNumberRequired = cols[17],
                            COL_18_WorkOrdersEnabled = cols[18],
                            COL_19_WorkOrderRequired = cols[19],
                            COL_20_WorkOrderNumberFormat = cols[20],
                            COL_21_WorkOrderNumberLength = cols[21],
                            COL_22_PaperSize = cols[22],
                            COL_23_ShopName = cols[23],
                            COL_24_Address = cols[24],
                            COL_25_City = cols[25],
                            COL_26_State = cols[26],
                            COL_27_PostalCode = cols[27],
                            COL_28_PhoneNumber = cols[28],
                            COL_29_Fax = cols[29],
                            COL_30_RegistrationEnabled = cols[30],
                            COL_31_VOCtrackingEnabled = cols[31],
                            COL_32_ActiveRule = cols[32],
                            COL_33_DefaultVehicleSize = cols[33],
                            COL_34_HasReadyToSpray = cols[34],
                            COL_35_HasStockManagement = cols[35],
                            COL_36_HasRegisterUse = cols[36],
                            COL_37_PricingRegion = cols[37],
                            COL_38_MSDSRegion = cols[38],
                            COL_39_DefaultDocumentsDirectory = cols[39],
                            COL_40_AutomaticallyPrintMixSheet = cols[40],
                            COL_41_BMSExportDirectory = cols[41],
                            COL_42_EnableBMSExport = cols[42],
                            COL_43_FilterOnPaintSystem = cols[43],
                            COL_44_LastViewedReleaseNotes = cols[44],
                            COL_45_GUID = cols[45],
                            COL_46_OwnerGUID = cols[46],
                            COL_47_SpecialUse = cols[47],
                            COL_48_Active = cols[48],
                            COL_49_Deleted = cols[49],
                            COL_50_Name = cols[50],
                            COL_51_DateCreated = cols[51],
                            COL_52_DateChanged = cols[52],
                            COL_53_DateDeleted = cols[53],
                            COL_54_RecordType = cols[54]
                        };


                        // Here "_lst" is removed with nothing in its place, while the four loads
                        // below put "_" in its place. Table "Account_lstSettings" gives
                        // "AccountSettings_..._lstProductFamilyMemberFilterList.tsv" here and
                        // "Account_Settings_..." below.
                        string ChildFileName00 = string.Format("{0}_{1}_{2}", tablename.Replace("_lst", ""), item.COL_45_GUID.Replace("-", ""), "lstProductFamilyMemberFilterList.tsv");
                        // Checked per item, because each GUID names its own file. A missing file
                        // leaves that item's list empty.
                        if (System.IO.File.Exists(ChildFileName00))
                        {
                            // The returned entries go into this item's own list, which starts
                            // empty because the item is new.
                            item.ProductFamilyMemberFilterList.AddRange(Account_Settings_ProductFamilyMemberFilterList.LoadList(ChildFileName00));
                        }
                        // These run before result.Add, so if a child load throws, the item is
                        // never added and the whole call fails.
                        item.ReportLanguage.Load(tablename.Replace("_lst", "_") + "_" + item.COL_45_GUID.Replace("-", "") + "_ReportLanguage.tsv");
                        item.CustomColorLanguage2.Load(tablename.Replace("_lst", "_") + "_" + item.COL_45_GUID.Replace("-", "") + "_CustomColorLanguage2.tsv");
                        item.CustomColorLanguage1.Load(tablename.Replace("_lst", "_") + "_" + item.COL_45_GUID.Replace("-", "") + "_CustomColorLanguage1.tsv");
                        item.ReportUnitOfMeasure.Load(tablename.Replace("_lst", "_") + "_" + item.COL_45_GUID.Replace("-", "") + "_ReportUnitOfMeasure.tsv");
                        // Added only after all of its children have been loaded.
                        result.Add(item);
                    }
                    else
                    {
                        // One bad row discards the whole list, and nothing built so far is
                        // returned.
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }
            }


            // Empty when the file holds at most a header line.
            return result;
        }

        /// <summary>
        /// All columns are kept as raw strings that start empty, so a field never loaded, or loaded
        /// from an empty column, reads as an empty string rather than null.
        /// </summary>
        public string COL_00_DefaultColorProductLineForSearchGUID = string.Empty;
        public string COL_01_ReadyToSprayEnabled = string.Empty;
        public string COL_02_DefaultMixLabelContentStyle = string.Empty;
        public string COL_03_DefaultSprayoutLabelContentStyle = string.Empty;
        public string COL_04_DefaultLabelQuantity = string.Empty;
        public string COL_05_AutomaticallyPrintAfterMix = string.Empty;
        public string COL_06_DefaultBrand = string.Empty;
        public string COL_07_DefaultCanWeight = string.Empty;
        public string COL_08_LastMixNumber = string.Empty;
        public string COL_09_NextPONumber = string.Empty;
        public string COL_10_QueuesEnabled = string.Empty;
        public string COL_11_UseStandardColorDescription = string.Empty;
        public string COL_12_UseOwnPricing = string.Empty;
        public string COL_13_MixedColorInventory = string.Empty;
        public string COL_14_PaintItemInventory = string.Empty;
        public string COL_15_LowStockAdvise = string.Empty;
        public string COL_16_EnablePurchasingReceiving = string.Empty;
        public string COL_17_PurchaseOrderNumberRequired = string.Empty;
        public string COL_18_WorkOrdersEnabled = string.Empty;
        public string COL_19_WorkOrderRequired = string.Empty;
        public string COL_20_WorkOrderNumberFormat = string.Empty;
        public string COL_21_WorkOrderNumberLength = string.Empty;
        public string COL_22_PaperSize = string.Empty;
        public string COL_23_ShopName = string.Empty;
        public string COL_24_Address = string.Empty;
        public string COL_25_City = string.Empty;
        public string COL_26_State = string.Empty;
        public string COL_27_PostalCode = string.Empty;
        public string COL_28_PhoneNumber = string.Empty;
        public string COL_29_Fax = string.Empty;
        public string COL_30_RegistrationEnabled = string.Empty;
        public string COL_31_VOCtrackingEnabled = string.Empty;
        public string COL_32_ActiveRule = string.Empty;
        public string COL_33_DefaultVehicleSize = string.Empty;
        public string COL_34_HasReadyToSpray = string.Empty;
        public string COL_35_HasStockManagement = string.Empty;
        public string COL_36_HasRegisterUse = string.Empty;
        public string COL_37_PricingRegion = string.Empty;
        public string COL_38_MSDSRegion = string.Empty;
        public string COL_39_DefaultDocumentsDirectory = string.Empty;
        public string COL_40_AutomaticallyPrintMixSheet = string.Empty;
        public string COL_41_BMSExportDirectory = string.Empty;
        public string COL_42_EnableBMSExport = string.Empty;
        public string COL_43_FilterOnPaintSystem = string.Empty;
        public string COL_44_LastViewedReleaseNotes = string.Empty;
        /// <summary>
        /// Both loaders strip this GUID's hyphens to build child file names. Columns 45 to 54 form
        /// the same trailing group of GUID, owner GUID, special use, active, deleted, name, three
        /// dates and record type that ends every table in these files.
        /// </summary>
        public string COL_45_GUID = string.Empty;
        public string COL_46_OwnerGUID = string.Empty;
        public string COL_47_SpecialUse = string.Empty;
        public string COL_48_Active = string.Empty;
        public string COL_49_Deleted = string.Empty;
        public string COL_50_Name = string.Empty;
        public string COL_51_DateCreated = string.Empty;
        public string COL_52_DateChanged = string.Empty;
        public string COL_53_DateDeleted = string.Empty;
        public string COL_54_RecordType = string.Empty;

        /// <summary>
        /// The child records are created up front so the loaders can append to the list and call
        /// Load on the four objects without null checks.
        /// </summary>
        public List<Account_Settings_ProductFamilyMemberFilterList> ProductFamilyMemberFilterList = new List<Account_Settings_ProductFamilyMemberFilterList>();
        public Account_Settings_ReportLanguage ReportLanguage = new Account_Settings_ReportLanguage();
        public Account_Settings_CustomColorLanguage2 CustomColorLanguage2 = new Account_Settings_CustomColorLanguage2();
        public Account_Settings_CustomColorLanguage1 CustomColorLanguage1 = new Account_Settings_CustomColorLanguage1();
        public Account_Settings_ReportUnitOfMeasure ReportUnitOfMeasure = new Account_Settings_ReportUnitOfMeasure();
    }
}

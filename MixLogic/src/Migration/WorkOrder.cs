/*
 * Reads a header-led, tab-separated file of twenty-nine-column work order rows into string fields.
 * For each order it then loads three companions named from the data file's path and the order's
 * GUID column (index 19) with hyphens removed: a MainColor file, an optional list of related
 * colours and a Brand file. Load fills the current instance and loads companions once, for the
 * last row read; LoadList builds one WorkOrder per row and loads that order's companions before
 * adding it. Companions load in the order MainColor, RelatedColors, Brand, and any exception stops
 * the load.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class WorkOrder
    {
        #region Main Fields
        public string COL_00_AccountGUID = string.Empty;
        public string COL_01_WorkProviderGUID = string.Empty;
        public string COL_02_Number = string.Empty;
        public string COL_03_Status = string.Empty;
        public string COL_04_VehicleMake = string.Empty;
        public string COL_05_VehicleModel = string.Empty;
        public string COL_06_VehicleYear = string.Empty;
        public string COL_07_LicensePlate = string.Empty;
        public string COL_08_DueDate = string.Empty;
        public string COL_09_Price = string.Empty;
        public string COL_10_CreateDate = string.Empty;
        public string COL_11_CloseDate = string.Empty;
        public string COL_12_RGBColor = string.Empty;
        public string COL_13_Customer = string.Empty;
        public string COL_14_VehicleIdentificationNumber = string.Empty;
        public string COL_15_VehicleColorCode = string.Empty;
        public string COL_16_RepairType = string.Empty;
        public string COL_17_NumberOfPanels = string.Empty;
        public string COL_18_Notes = string.Empty;
        public string COL_19_GUID = string.Empty;
        public string COL_20_OwnerGUID = string.Empty;
        public string COL_21_SpecialUse = string.Empty;
        public string COL_22_Active = string.Empty;
        public string COL_23_Deleted = string.Empty;
        public string COL_24_Name = string.Empty;
        public string COL_25_DateCreated = string.Empty;
        public string COL_26_DateChanged = string.Empty;
        public string COL_27_DateDeleted = string.Empty;
        public string COL_28_RecordType = string.Empty;
        #endregion

        /// <summary>
        /// Single-object companions are allocated with the instance, so their Load can be called
        /// without a null check.
        /// </summary>
        public WorkOrder_MainColor MainColor = new WorkOrder_MainColor();

        /// <summary>
        /// Starts empty and only gains items when a related-colours list file exists for the order.
        /// </summary>
        public List<WorkOrder_RelatedColors> RelatedColors = new List<WorkOrder_RelatedColors>();

        public WorkOrder_Brand Brand = new WorkOrder_Brand();

        #region Main Methods
        /// <summary>
        /// Each valid row overwrites all twenty-nine fields, so the companion names below use the
        /// GUID from the final row.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // E.g. C:\data\WorkOrder.tsv gives C:\data\WorkOrder, the prefix for all three
            // companion names.
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    // Twenty-nine values means twenty-eight tabs, so a tab inside any value adds
                    // an element and fails the check.
                    if (aValues.Length == 29)
                    {
                        this.COL_00_AccountGUID = aValues[0];
                        this.COL_01_WorkProviderGUID = aValues[1];
                        this.COL_02_Number = aValues[2];
                        this.COL_03_Status = aValues[3];
                        this.COL_04_VehicleMake = aValues[4];
                        this.COL_05_VehicleModel = aValues[5];
                        this.COL_06_VehicleYear = aValues[6];
                        this.COL_07_LicensePlate = aValues[7];
                        this.COL_08_DueDate = aValues[8];
                        this.COL_09_Price = aValues[9];
                        this.COL_10_CreateDate = aValues[10];
                        this.COL_11_CloseDate = aValues[11];
                        this.COL_12_RGBColor = aValues[12];
                        this.COL_13_Customer = aValues[13];
                        this.COL_14_VehicleIdentificationNumber = aValues[14];
                        this.COL_15_VehicleColorCode = aValues[15];
                        this.COL_16_RepairType = aValues[16];
                        this.COL_17_NumberOfPanels = aValues[17];
                        this.COL_18_Notes = aValues[18];
                        this.COL_19_GUID = aValues[19];
                        this.COL_20_OwnerGUID = aValues[20];
                        this.COL_21_SpecialUse = aValues[21];
                        this.COL_22_Active = aValues[22];
                        this.COL_23_Deleted = aValues[23];
                        this.COL_24_Name = aValues[24];
                        this.COL_25_DateCreated = aValues[25];
                        this.COL_26_DateChanged = aValues[26];
                        this.COL_27_DateDeleted = aValues[27];
                        this.COL_28_RecordType = aValues[28];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }

            // With GUID a1b2-c3d4 this opens C:\data\WorkOrder_a1b2c3d4_MainColor.tsv. There is no
            // existence check, so the MainColor loader receives the name whether or not the file
            // exists.
            this.MainColor.Load(path + "_" + this.COL_19_GUID.Replace("-", "") + "_MainColor.tsv");

            // The related-colours file is itself a list file, e.g.
            // C:\data\WorkOrder_a1b2c3d4_lstRelatedColors.tsv. It is read through
            // WorkOrder_RelatedColors.LoadList rather than a single-record Load.
            string aRelatedColors = string.Format("{0}_{1}_lstRelatedColors.tsv", path, this.COL_19_GUID.Replace("-", ""));
            // When the file is absent the list is left as it is and loading continues to Brand.
            if (File.Exists(aRelatedColors))
            {
                // AddRange appends to any items already in the list rather than replacing them.
                this.RelatedColors.AddRange(WorkOrder_RelatedColors.LoadList(aRelatedColors));
            }

            // E.g. C:\data\WorkOrder_a1b2c3d4_Brand.tsv. Because it is loaded last, it is not
            // reached if MainColor or the related colours throw.
            this.Brand.Load(path + "_" + this.COL_19_GUID.Replace("-", "") + "_Brand.tsv");
        }

        /// <summary>
        /// Returns work orders in file order with their companions already loaded, and a
        /// header-only file yields an empty list. An exception from any row or companion discards
        /// the whole list.
        /// </summary>
        public static List<WorkOrder> LoadList(string filename)
        {
            List<WorkOrder> result = new List<WorkOrder>();

            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    if (aValues.Length == 29)
                    {
                        var aItem = new WorkOrder()
                            {
                                COL_00_AccountGUID = aValues[0],
                                COL_01_WorkProviderGUID = aValues[1],
                                COL_02_Number = aValues[2],
                                COL_03_Status = aValues[3],
                                COL_04_VehicleMake = aValues[4],
                                COL_05_VehicleModel = aValues[5],
                                COL_06_VehicleYear = aValues[6],
                                COL_07_LicensePlate = aValues[7],
                                COL_08_DueDate = aValues[8],
                                COL_09_Price = aValues[9],
                                COL_10_CreateDate = aValues[10],
                                COL_11_CloseDate = aValues[11],
                                COL_12_RGBColor = aValues[12],
                                COL_13_Customer = aValues[13],
                                COL_14_VehicleIdentificationNumber = aValues[14],
                                COL_15_VehicleColorCode = aValues[15],
                                COL_16_RepairType = aValues[16],
                                COL_17_NumberOfPanels = aValues[17],
                                COL_18_Notes = aValues[18],
                                COL_19_GUID = aValues[19],
                                COL_20_OwnerGUID = aValues[20],
                                COL_21_SpecialUse = aValues[21],
                                COL_22_Active = aValues[22],
                                COL_23_Deleted = aValues[23],
                                COL_24_Name = aValues[24],
                                COL_25_DateCreated = aValues[25],
                                COL_26_DateChanged = aValues[26],
                                COL_27_DateDeleted = aValues[27],
                                COL_28_RecordType = aValues[28],
                            };
                        // Each _lst in the path becomes an underscore: C:\data\Acc_lstWorkOrder
                        // and GUID a1b2-c3d4 give C:\data\Acc_WorkOrder_a1b2c3d4_MainColor.tsv.
                        aItem.MainColor.Load(path.Replace("_lst", "_") + "_" + aItem.COL_19_GUID.Replace("-", "") + "_MainColor.tsv");

                        // Here _lst is removed outright rather than replaced, so the same inputs
                        // give C:\data\AccWorkOrder_a1b2c3d4_lstRelatedColors.tsv.
                        string aRelatedColors = string.Format("{0}_{1}_lstRelatedColors.tsv", path.Replace("_lst", ""), aItem.COL_19_GUID.Replace("-", ""));
                        if (File.Exists(aRelatedColors))
                        {
                            // Each item is new, so its list starts empty and ends holding exactly
                            // the loaded related colours.
                            aItem.RelatedColors.AddRange(WorkOrder_RelatedColors.LoadList(aRelatedColors));
                        }

                        // Uses the same underscore replacement as MainColor, giving
                        // C:\data\Acc_WorkOrder_a1b2c3d4_Brand.tsv.
                        aItem.Brand.Load(path.Replace("_lst", "_") + "_" + aItem.COL_19_GUID.Replace("-", "") + "_Brand.tsv");
                        result.Add(aItem);
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }

            return result;
        }
        #endregion
    }
}

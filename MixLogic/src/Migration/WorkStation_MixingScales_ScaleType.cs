/*
 * Reads tab-separated rows of fifteen string columns into records and attaches up to four child
 * lists per record from sibling files named after the record's GUID. Load fills the current
 * instance, and LoadList returns one instance per data row. Both skip a header line and throw on
 * any row that does not split into exactly fifteen columns. Child files are looked up only after
 * the parent row's GUID is known, and each is optional: a missing one leaves its list empty.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class WorkStation_MixingScales_ScaleType
    {
        public string COL_00_TypeOfScale = string.Empty;
        public string COL_01_Brand = string.Empty;
        public string COL_02_Model = string.Empty;
        public string COL_03_SettingsHeader = string.Empty;
        public string COL_04_SettingsInstructions = string.Empty;
        public string COL_05_GUID = string.Empty;
        public string COL_06_OwnerGUID = string.Empty;
        public string COL_07_SpecialUse = string.Empty;
        public string COL_08_Active = string.Empty;
        public string COL_09_Deleted = string.Empty;
        public string COL_10_Name = string.Empty;
        public string COL_11_DateCreated = string.Empty;
        public string COL_12_DateChanged = string.Empty;
        public string COL_13_DateDeleted = string.Empty;
        public string COL_14_RecordType = string.Empty;
        /// <summary>
        /// The child collections start empty and are only appended to with AddRange, so calling
        /// Load twice on one instance adds every child row a second time.
        /// </summary>
        public List<WorkStation_MixingScales_ScaleType_Precision> Precision = new List<WorkStation_MixingScales_ScaleType_Precision>();
        public List<WorkStation_MixingScales_ScaleType_Capacity> Capacity = new List<WorkStation_MixingScales_ScaleType_Capacity>();
        public List<WorkStation_MixingScales_ScaleType_ResponseTime> ResponseTime = new List<WorkStation_MixingScales_ScaleType_ResponseTime>();
        public List<WorkStation_MixingScales_ScaleType_Stability> Stability = new List<WorkStation_MixingScales_ScaleType_Stability>();

        /// <summary>
        /// Reads every data row into the same fields, so the last row wins. It then loads child
        /// files once, for that last row's GUID in column 5.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // For "C:\exp\Ws_ScaleType.tsv", this gives "C:\exp\Ws_ScaleType". Every occurrence of
            // the extension text in the full path is removed, and a path without an extension
            // makes String.Replace throw ArgumentException.
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                string line = file.ReadLine();
                while ((line = file.ReadLine()) != null)
                {
                    String[] cols = line.Split('\t');
                    // Fifteen columns means exactly fourteen tabs. A blank or short row throws
                    // with the file name, leaving fields from earlier rows assigned and no child
                    // list loaded.
                    if (cols.Length == 15)
                    {
                        COL_00_TypeOfScale = cols[0];
                        COL_01_Brand = cols[1];
                        COL_02_Model = cols[2];
                        COL_03_SettingsHeader = cols[3];
                        COL_04_SettingsInstructions = cols[4];
                        COL_05_GUID = cols[5];
                        COL_06_OwnerGUID = cols[6];
                        COL_07_SpecialUse = cols[7];
                        COL_08_Active = cols[8];
                        COL_09_Deleted = cols[9];
                        COL_10_Name = cols[10];
                        COL_11_DateCreated = cols[11];
                        COL_12_DateChanged = cols[12];
                        COL_13_DateDeleted = cols[13];
                        COL_14_RecordType = cols[14];
                    }
                    else
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                }
            }
            // Unlike LoadList, Load keeps any "_lst" in the base name. "C:\exp\Ws_ScaleType.tsv"
            // with GUID "ab-cd" gives "C:\exp\Ws_ScaleType_abcd_lstPrecision.tsv". Each child name
            // is the base, an underscore, the hyphen-free GUID, then "_lst" and the child's name.
            string filename_Precision_ = string.Format("{0}_{1}_lstPrecision.tsv", flatfilename, COL_05_GUID.Replace("-", ""));
            // File.Exists returns false both for a missing file and for a path it cannot check.
            // Either way, the child list is left empty without an error.
            if (File.Exists(filename_Precision_))
            {
                this.Precision.AddRange(WorkStation_MixingScales_ScaleType_Precision.LoadList(filename_Precision_));
            }
            string filename_Capacity_ = string.Format("{0}_{1}_lstCapacity.tsv", flatfilename, COL_05_GUID.Replace("-", ""));
            if (File.Exists(filename_Capacity_))
            {
                this.Capacity.AddRange(WorkStation_MixingScales_ScaleType_Capacity.LoadList(filename_Capacity_));
            }
            string filename_ResponseTime_ = string.Format("{0}_{1}_lstResponseTime.tsv", flatfilename, COL_05_GUID.Replace("-", ""));
            if (File.Exists(filename_ResponseTime_))
            {
                this.ResponseTime.AddRange(WorkStation_MixingScales_ScaleType_ResponseTime.LoadList(filename_ResponseTime_));
            }
            string filename_Stability_ = string.Format("{0}_{1}_lstStability.tsv", flatfilename, COL_05_GUID.Replace("-", ""));
            if (File.Exists(filename_Stability_))
            {
                this.Stability.AddRange(WorkStation_MixingScales_ScaleType_Stability.LoadList(filename_Stability_));
            }
        }

        /// <summary>
        /// Each row becomes a new instance whose child lists are filled before the next row is
        /// read. A malformed row anywhere stops the load, and the partially built list is lost.
        /// </summary>
        public static List<WorkStation_MixingScales_ScaleType> LoadList(string filename)
        {
            List<WorkStation_MixingScales_ScaleType> Result = new List<WorkStation_MixingScales_ScaleType>();
            FileInfo fi = new FileInfo(filename);
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                string line = file.ReadLine();
                while ((line = file.ReadLine()) != null)
                {
                    String[] cols = line.Split('\t');
                    if (cols.Length == 15)
                    {
                        WorkStation_MixingScales_ScaleType Item = new WorkStation_MixingScales_ScaleType();
                        Item.COL_00_TypeOfScale = cols[0];
                        Item.COL_01_Brand = cols[1];
                        Item.COL_02_Model = cols[2];
                        Item.COL_03_SettingsHeader = cols[3];
                        Item.COL_04_SettingsInstructions = cols[4];
                        // The GUID must be copied before the child file names below are built from
                        // it.
                        Item.COL_05_GUID = cols[5];
                        Item.COL_06_OwnerGUID = cols[6];
                        Item.COL_07_SpecialUse = cols[7];
                        Item.COL_08_Active = cols[8];
                        Item.COL_09_Deleted = cols[9];
                        Item.COL_10_Name = cols[10];
                        Item.COL_11_DateCreated = cols[11];
                        Item.COL_12_DateChanged = cols[12];
                        Item.COL_13_DateDeleted = cols[13];
                        Item.COL_14_RecordType = cols[14];
                        // For list files, "_lst" is removed entirely rather than replaced with
                        // "_". For example, "C:\exp\Ws_lstScaleType.tsv" with GUID "ab-cd" gives
                        // "C:\exp\WsScaleType_abcd_lstPrecision.tsv". Replace affects every
                        // "_lst" in the whole path, including folder names.
                        string filename_Precision_ = string.Format("{0}_{1}_lstPrecision.tsv", flatfilename.Replace("_lst", ""), Item.COL_05_GUID.Replace("-", ""));
                        if (File.Exists(filename_Precision_))
                        {
                            Item.Precision.AddRange(WorkStation_MixingScales_ScaleType_Precision.LoadList(filename_Precision_));
                        }
                        string filename_Capacity_ = string.Format("{0}_{1}_lstCapacity.tsv", flatfilename.Replace("_lst", ""), Item.COL_05_GUID.Replace("-", ""));
                        if (File.Exists(filename_Capacity_))
                        {
                            Item.Capacity.AddRange(WorkStation_MixingScales_ScaleType_Capacity.LoadList(filename_Capacity_));
                        }
                        string filename_ResponseTime_ = string.Format("{0}_{1}_lstResponseTime.tsv", flatfilename.Replace("_lst", ""), Item.COL_05_GUID.Replace("-", ""));
                        if (File.Exists(filename_ResponseTime_))
                        {
                            Item.ResponseTime.AddRange(WorkStation_MixingScales_ScaleType_ResponseTime.LoadList(filename_ResponseTime_));
                        }
                        string filename_Stability_ = string.Format("{0}_{1}_lstStability.tsv", flatfilename.Replace("_lst", ""), Item.COL_05_GUID.Replace("-", ""));
                        if (File.Exists(filename_Stability_))
                        {
                            Item.Stability.AddRange(WorkStation_MixingScales_ScaleType_Stability.LoadList(filename_Stability_));
                        }
                        // An item is added only after all four child lookups finish, so every
                        // returned item carries whatever child rows exist.
                        Result.Add(Item);
                    }
                    else
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                }
            }
            return Result;
        }
    }
}

/*
 * Loads an 11-column tab-separated table of amounts and, for each record, a nested measure read
 * from a sibling file named after the record's GUID. Load fills this instance from the rows and
 * then loads its single Measure. LoadList makes one instance per row and loads each item's Measure
 * before adding it. Rows after the header line must have exactly 11 columns, or an exception ends
 * the load.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace MixLogic.Migration
{
    /// <summary>
    /// Migration Object Class
    /// </summary>
    public class QueueItem_Amount
    {
        /// <summary>
        /// Load data from TSV
        /// </summary>
        public void Load(string filename)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            // Base path for the child file: the full path with its extension text removed.
            string tablename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                string line = f.ReadLine();// header row

                while ((line = f.ReadLine()) != null)
                {
                    string[] cols = line.Split('\t');

                    // Exactly 11 columns are required; anything else, including a blank line,
                    // throws.
                    if (cols.Length == 11)
                    {
                        // Each row overwrites the fields, leaving the last row's values.
                        COL_00_Units = cols[0];
                        COL_01_GUID = cols[1];
                        COL_02_OwnerGUID = cols[2];
                        COL_03_SpecialUse = cols[3];
                        COL_04_Active = cols[4];
                        COL_05_Deleted = cols[5];
                        COL_06_Name = cols[6];
                        COL_07_DateCreated = cols[7];
                        COL_08_DateChanged = cols[8];
                        COL_09_DateDeleted = cols[9];
                        COL_10_RecordType = cols[10];






                    }
                    else
                    {
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }

            }

            // Runs once after the loop, using the last row's GUID with its hyphens removed. For
            // example, base D:\x\Queue and GUID 12-ab give D:\x\Queue_12ab_Measure.tsv. The path
            // is not checked for existence here.
            Measure.Load(tablename + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");

        }

        /// <summary>
        /// Load data from TSV
        /// </summary>
        public static List<QueueItem_Amount> LoadList(string filename)
        {
            List<QueueItem_Amount> result = new List<QueueItem_Amount>();


            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            // In the list form the base has _lst replaced by _ before the child name is built, so
            // X_lstAmount.tsv leads to X_Amount_<guid>_Measure.tsv.
            string tablename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                string line = f.ReadLine();// header row

                while ((line = f.ReadLine()) != null)
                {
                    string[] cols = line.Split('\t');

                    if (cols.Length == 11)
                    {
                        QueueItem_Amount item = new QueueItem_Amount()
                        {
                            COL_00_Units = cols[0],
                            COL_01_GUID = cols[1],
                            COL_02_OwnerGUID = cols[2],
                            COL_03_SpecialUse = cols[3],
                            COL_04_Active = cols[4],
                            COL_05_Deleted = cols[5],
                            COL_06_Name = cols[6],
                            COL_07_DateCreated = cols[7],
                            COL_08_DateChanged = cols[8],
                            COL_09_DateDeleted = cols[9],
                            COL_10_RecordType = cols[10]
                        };




                        // Loaded before result.Add, so an item whose Measure fails to load is
                        // never added and the exception ends the call.
                        item.Measure.Load(tablename.Replace("_lst", "_") + "_" + item.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
                        result.Add(item);
                    }
                    else
                    {
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Raw text columns, empty by default.
        /// </summary>
        public string COL_00_Units = string.Empty;
        /// <summary>
        /// In this table the GUID sits in column 1, and it names the Measure file.
        /// </summary>
        public string COL_01_GUID = string.Empty;
        public string COL_02_OwnerGUID = string.Empty;
        public string COL_03_SpecialUse = string.Empty;
        public string COL_04_Active = string.Empty;
        public string COL_05_Deleted = string.Empty;
        public string COL_06_Name = string.Empty;
        public string COL_07_DateCreated = string.Empty;
        public string COL_08_DateChanged = string.Empty;
        public string COL_09_DateDeleted = string.Empty;
        public string COL_10_RecordType = string.Empty;

        /// <summary>
        /// Created along with the object so Load can be called on it directly.
        /// </summary>
        public QueueItem_Amount_Measure Measure = new QueueItem_Amount_Measure();
    }
}

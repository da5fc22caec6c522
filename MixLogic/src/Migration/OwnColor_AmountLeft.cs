/*
 * Reads tab-separated text into records of eleven string columns, each paired with a Measure
 * object loaded from a sibling file named after the record's GUID. Load fills the current
 * instance, and LoadList builds one new instance per data row. Both discard the first line as a
 * header and throw on any row that does not split into exactly eleven columns. The Measure path
 * can only be built after a row's GUID column has been read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class OwnColor_AmountLeft
    {
        public string COL_00_Units = string.Empty;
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
        public OwnColor_AmountLeft_Measure Measure = new OwnColor_AmountLeft_Measure();

        /// <summary>
        /// Every data row overwrites all eleven fields, so after a multi-row file the instance
        /// holds the last row, and Measure is loaded once, for that row's GUID. If a malformed row
        /// throws, fields assigned from earlier rows stay set.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // Strips the extension to get the base for sibling files, so
            // "C:\exp\Oc_AmountLeft.tsv" becomes "C:\exp\Oc_AmountLeft". Replace removes every
            // match of the extension text anywhere in the full path. With no extension, the search
            // string is empty and String.Replace throws ArgumentException.
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                string line = file.ReadLine();
                while ((line = file.ReadLine()) != null)
                {
                    String[] cols = line.Split('\t');
                    if (cols.Length == 11)
                    {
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
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                }
            }
            // For GUID "ab-cd", the example above yields "C:\exp\Oc_AmountLeft_abcd_Measure.tsv".
            // Hyphens are removed from the GUID before it is joined in.
            this.Measure.Load(flatfilename + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");
        }

        public static List<OwnColor_AmountLeft> LoadList(string filename)
        {
            List<OwnColor_AmountLeft> Result = new List<OwnColor_AmountLeft>();
            FileInfo fi = new FileInfo(filename);
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                string line = file.ReadLine();
                while ((line = file.ReadLine()) != null)
                {
                    String[] cols = line.Split('\t');
                    if (cols.Length == 11)
                    {
                        OwnColor_AmountLeft Item = new OwnColor_AmountLeft();
                        Item.COL_00_Units = cols[0];
                        Item.COL_01_GUID = cols[1];
                        Item.COL_02_OwnerGUID = cols[2];
                        Item.COL_03_SpecialUse = cols[3];
                        Item.COL_04_Active = cols[4];
                        Item.COL_05_Deleted = cols[5];
                        Item.COL_06_Name = cols[6];
                        Item.COL_07_DateCreated = cols[7];
                        Item.COL_08_DateChanged = cols[8];
                        Item.COL_09_DateDeleted = cols[9];
                        Item.COL_10_RecordType = cols[10];
                        // Replacing "_lst" with "_" maps a list name onto the single-record base.
                        // "C:\exp\Oc_lstAmountLeft.tsv" with GUID "ab-cd" gives
                        // "C:\exp\Oc_AmountLeft_abcd_Measure.tsv", the same path Load builds from
                        // "Oc_AmountLeft.tsv". Each row's Measure loads before the row is added,
                        // so an exception there ends the whole list.
                        Item.Measure.Load(flatfilename.Replace("_lst", "_") + "_" + Item.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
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

/*
 * Loads tab-separated records of eleven string columns and pairs each with a Measure object read
 * from a companion file keyed by the record's hyphen-free GUID. Load reads rows into the current
 * object, and LoadList makes one object per data row. In both, the first line is skipped and a row
 * with other than eleven columns raises an exception. The companion path can only be formed once
 * the GUID column has been read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class OwnColor_AmountOfPreTintColor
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
        public OwnColor_AmountOfPreTintColor_Measure Measure = new OwnColor_AmountOfPreTintColor_Measure();

        /// <summary>
        /// Every data row replaces the eleven fields, so Measure.Load runs once, after the loop,
        /// for the last row's GUID. A file holding only a header still reaches that call.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // Removing the extension gives the base name, e.g.
            // "C:\exp\Oc_AmountOfPreTintColor.tsv" becomes "C:\exp\Oc_AmountOfPreTintColor". When
            // the path has no extension, Extension is empty and String.Replace throws
            // ArgumentException.
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                // The first line is discarded as a header without checking its column count. An
                // empty file returns null here, and the loop never runs.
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
            // With GUID "12-34", the companion file is
            // "C:\exp\Oc_AmountOfPreTintColor_1234_Measure.tsv".
            this.Measure.Load(flatfilename + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");
        }

        public static List<OwnColor_AmountOfPreTintColor> LoadList(string filename)
        {
            List<OwnColor_AmountOfPreTintColor> Result = new List<OwnColor_AmountOfPreTintColor>();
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
                        OwnColor_AmountOfPreTintColor Item = new OwnColor_AmountOfPreTintColor();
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
                        // The list base swaps "_lst" for "_", so
                        // "C:\exp\Oc_lstAmountOfPreTintColor.tsv" with GUID "12-34" points at
                        // "C:\exp\Oc_AmountOfPreTintColor_1234_Measure.tsv", the file Load uses
                        // for a single record. Every "_lst" in the path is replaced, not just the
                        // last one.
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

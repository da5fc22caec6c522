/*
 * Reads a header-led, tab-separated file of eleven-column rows into string fields. For each record
 * it also loads a companion Measure file whose name is built from the data file's path and the
 * record's GUID column with hyphens removed. Load fills the current instance, then loads one
 * Measure for whatever row was read last; LoadList creates an instance per row and loads its
 * Measure before adding it. A row without exactly eleven values throws.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class OwnColor_AmountWasted
    {
        #region Main Fields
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
        #endregion

        /// <summary>
        /// Created with the instance so both loaders can call its Load without a null check.
        /// </summary>
        public OwnColor_AmountWasted_Measure Measure = new OwnColor_AmountWasted_Measure();

        #region Main Methods
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // Full path with the extension text removed, e.g. C:\data\AmountWasted.tsv becomes
            // C:\data\AmountWasted. Replace removes every occurrence of that text in the path, not
            // just the final one.
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    if (aValues.Length == 11)
                    {
                        this.COL_00_Units = aValues[0];
                        this.COL_01_GUID = aValues[1];
                        this.COL_02_OwnerGUID = aValues[2];
                        this.COL_03_SpecialUse = aValues[3];
                        this.COL_04_Active = aValues[4];
                        this.COL_05_Deleted = aValues[5];
                        this.COL_06_Name = aValues[6];
                        this.COL_07_DateCreated = aValues[7];
                        this.COL_08_DateChanged = aValues[8];
                        this.COL_09_DateDeleted = aValues[9];
                        this.COL_10_RecordType = aValues[10];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            // Runs after the reader is closed and uses the GUID from the last row: GUID a1b2-c3d4
            // gives C:\data\AmountWasted_a1b2c3d4_Measure.tsv.
            this.Measure.Load(path + "_" + this.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
        }

        public static List<OwnColor_AmountWasted> LoadList(string filename)
        {
            List<OwnColor_AmountWasted> result = new List<OwnColor_AmountWasted>();

            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    // Eleven values means exactly ten tabs per row.
                    if (aValues.Length == 11)
                    {
                        var aItem = new OwnColor_AmountWasted()
                            {
                                COL_00_Units = aValues[0],
                                COL_01_GUID = aValues[1],
                                COL_02_OwnerGUID = aValues[2],
                                COL_03_SpecialUse = aValues[3],
                                COL_04_Active = aValues[4],
                                COL_05_Deleted = aValues[5],
                                COL_06_Name = aValues[6],
                                COL_07_DateCreated = aValues[7],
                                COL_08_DateChanged = aValues[8],
                                COL_09_DateDeleted = aValues[9],
                                COL_10_RecordType = aValues[10],
                            };
                        // Every _lst in the path becomes an underscore before the separator is
                        // added, e.g. C:\data\Color_lstAmountWasted gives
                        // C:\data\Color_AmountWasted_a1b2c3d4_Measure.tsv. The Measure loads
                        // before the item joins the list, so a failure there stops the whole list.
                        aItem.Measure.Load(path.Replace("_lst", "_") + "_" + aItem.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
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

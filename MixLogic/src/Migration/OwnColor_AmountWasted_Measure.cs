/*
 * Reads a 16-column tab-separated table of measure units into objects with one public string field
 * per column, matched by position. Load fills the current instance row by row, while LoadList
 * creates a new instance for each data row and returns them in file order. Both discard the first
 * line as a header and throw on the first row whose column count is not 16. No child files are
 * loaded for this table, and the values stay as unparsed text.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace MixLogic.Migration
{
    /// <summary>
    /// Migration Object Class
    /// </summary>
    public class OwnColor_AmountWasted_Measure
    {
        /// <summary>
        /// Load data from TSV
        /// </summary>
        public void Load(string filename)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            string tablename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                // The header text is not compared with the field names, so the file's columns must
                // already be in this order.
                string line = f.ReadLine();// header row

                while ((line = f.ReadLine()) != null)
                {
                    string[] cols = line.Split('\t');

                    // Exactly 16 columns are required. A blank line splits into one empty column
                    // and fails this check.
                    if (cols.Length == 16)
                    {
                        // Every row overwrites all 16 fields, so after the loop the instance holds
                        // the last row. A file with no data rows leaves the fields unchanged.
                        COL_00_TypeOfMeasure = cols[0];
                        COL_01_Singular = cols[1];
                        COL_02_Plural = cols[2];
                        COL_03_AbbreviationSingular = cols[3];
                        COL_04_AbbreviationPlural = cols[4];
                        // ConversionToBase is stored as text, so callers must parse it themselves.
                        COL_05_ConversionToBase = cols[5];
                        COL_06_GUID = cols[6];
                        COL_07_OwnerGUID = cols[7];
                        COL_08_SpecialUse = cols[8];
                        COL_09_Active = cols[9];
                        COL_10_Deleted = cols[10];
                        COL_11_Name = cols[11];
                        COL_12_DateCreated = cols[12];
                        COL_13_DateChanged = cols[13];
                        COL_14_DateDeleted = cols[14];
                        COL_15_RecordType = cols[15];






                    }
                    else
                    {
                        // The using block disposes the reader as the exception leaves. Fields set
                        // from earlier rows remain on the instance.
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }
            }
        }

        /// <summary>
        /// Load data from TSV
        /// </summary>
        public static List<OwnColor_AmountWasted_Measure> LoadList(string filename)
        {
            // Built fresh on each call, so nothing is shared between the returned items.
            List<OwnColor_AmountWasted_Measure> result = new List<OwnColor_AmountWasted_Measure>();


            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            string tablename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                string line = f.ReadLine();// header row

                while ((line = f.ReadLine()) != null)
                {
                    string[] cols = line.Split('\t');

                    if (cols.Length == 16)
                    {
                        // Each item starts with empty-string fields, and all 16 are set here.
                        OwnColor_AmountWasted_Measure item = new OwnColor_AmountWasted_Measure()
                        {
                            COL_00_TypeOfMeasure = cols[0],
                            COL_01_Singular = cols[1],
                            COL_02_Plural = cols[2],
                            COL_03_AbbreviationSingular = cols[3],
                            COL_04_AbbreviationPlural = cols[4],
                            COL_05_ConversionToBase = cols[5],
                            COL_06_GUID = cols[6],
                            COL_07_OwnerGUID = cols[7],
                            COL_08_SpecialUse = cols[8],
                            COL_09_Active = cols[9],
                            COL_10_Deleted = cols[10],
                            COL_11_Name = cols[11],
                            COL_12_DateCreated = cols[12],
                            COL_13_DateChanged = cols[13],
                            COL_14_DateDeleted = cols[14],
                            COL_15_RecordType = cols[15]
                        };
                        result.Add(item);
                    }
                    else
                    {
                        // Throwing abandons the partial list, so callers get either every row or
                        // an exception.
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Fields default to empty strings, never null, before any load.
        /// </summary>
        public string COL_00_TypeOfMeasure = string.Empty;
        public string COL_01_Singular = string.Empty;
        public string COL_02_Plural = string.Empty;
        public string COL_03_AbbreviationSingular = string.Empty;
        public string COL_04_AbbreviationPlural = string.Empty;
        public string COL_05_ConversionToBase = string.Empty;
        /// <summary>
        /// Columns 6 to 15 are the same trailing group of GUID, owner GUID, flags, name, dates and
        /// record type that ends the other tables here.
        /// </summary>
        public string COL_06_GUID = string.Empty;
        public string COL_07_OwnerGUID = string.Empty;
        public string COL_08_SpecialUse = string.Empty;
        public string COL_09_Active = string.Empty;
        public string COL_10_Deleted = string.Empty;
        public string COL_11_Name = string.Empty;
        public string COL_12_DateCreated = string.Empty;
        public string COL_13_DateChanged = string.Empty;
        public string COL_14_DateDeleted = string.Empty;
        public string COL_15_RecordType = string.Empty;
    }
}

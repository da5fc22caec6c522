/*
 * Reads a 40-column tab-separated table of color records into objects that keep each column as a
 * public string field, matched by position. Load fills the current instance from every data row in
 * turn, while LoadList builds a fresh instance per row and returns them in file order. Both skip
 * the first line as a header and throw on the first row that does not split into exactly 40
 * columns. No child files are read for this table, and no value is parsed or validated.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace MixLogic.Migration
{
    /// <summary>
    /// Migration Object Class
    /// </summary>
    public class WorkOrder_MainColor
    {
        /// <summary>
        /// Load data from TSV
        /// </summary>
        public void Load(string filename)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            string tablename = fi.FullName.Replace(fi.Extension, "");

            // StreamReader decodes as UTF-8 unless a byte order mark names another encoding. The
            // using block disposes it on both normal exit and exception.
            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                // Only this one line is skipped. An empty file makes ReadLine return null here and
                // again in the loop condition, so nothing is assigned.
                string line = f.ReadLine();// header row

                // ReadLine strips the line ending, whether \n or \r\n, so the last column carries
                // no stray carriage return.
                while ((line = f.ReadLine()) != null)
                {
                    // Splits on the tab character only, and quotes get no special handling. A
                    // value holding a tab therefore splits the row into too many columns.
                    string[] cols = line.Split('\t');

                    // Exactly 40 columns are required. A trailing empty column still counts
                    // because Split keeps empty entries.
                    if (cols.Length == 40)
                    {
                        // All 40 fields are overwritten on every row, so only the last row's
                        // values remain after the loop.
                        COL_00_RGBColor = cols[0];
                        COL_01_CodeSystem = cols[1];
                        COL_02_ColorCode = cols[2];
                        COL_03_MixLogicCode = cols[3];
                        COL_04_ColorMap = cols[4];
                        COL_05_Make = cols[5];
                        COL_06_Model = cols[6];
                        // Years, counts and flags such as YearFirstUsed, PastMixCount and
                        // HasOwnVariant stay as text, so a malformed value passes through without
                        // error.
                        COL_07_YearFirstUsed = cols[7];
                        COL_08_YearLastUsed = cols[8];
                        COL_09_ColorGroup = cols[9];
                        COL_10_ColorDescription = cols[10];
                        COL_11_PartName = cols[11];
                        COL_12_ManufacturerType = cols[12];
                        COL_13_VehicleType = cols[13];
                        COL_14_ColorRole = cols[14];
                        COL_15_KindOfPosition = cols[15];
                        COL_16_KindOfVariation = cols[16];
                        COL_17_OTOP = cols[17];
                        COL_18_Country = cols[18];
                        COL_19_Owner = cols[19];
                        COL_20_ExternalColorID = cols[20];
                        COL_21_ProductNumbers = cols[21];
                        COL_22_PastMixCount = cols[22];
                        COL_23_HasOwnVariant = cols[23];
                        COL_24_HasColorSwatch = cols[24];
                        COL_25_IsOwnVariant = cols[25];
                        COL_26_OwnColorDescription = cols[26];
                        COL_27_HTMLColor = cols[27];
                        COL_28_UsageType = cols[28];
                        COL_29_Notes = cols[29];
                        COL_30_GUID = cols[30];
                        COL_31_OwnerGUID = cols[31];
                        COL_32_SpecialUse = cols[32];
                        COL_33_Active = cols[33];
                        COL_34_Deleted = cols[34];
                        COL_35_Name = cols[35];
                        COL_36_DateCreated = cols[36];
                        COL_37_DateChanged = cols[37];
                        COL_38_DateDeleted = cols[38];
                        COL_39_RecordType = cols[39];






                    }
                    else
                    {
                        // Throws mid-file. Rows already read have left their values in the fields.
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }
            }
        }

        /// <summary>
        /// Load data from TSV
        /// </summary>
        public static List<WorkOrder_MainColor> LoadList(string filename)
        {
            // Each call returns a new list, with items in the order their rows appear.
            List<WorkOrder_MainColor> result = new List<WorkOrder_MainColor>();


            System.IO.FileInfo fi = new System.IO.FileInfo(filename);

            string tablename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader f = new System.IO.StreamReader(filename))
            {

                string line = f.ReadLine();// header row

                while ((line = f.ReadLine()) != null)
                {
                    string[] cols = line.Split('\t');

                    // Same 40-column rule as in Load.
                    if (cols.Length == 40)
                    {
                        // A new item per row keeps the rows independent, unlike Load.
                        WorkOrder_MainColor item = new WorkOrder_MainColor()
                        {
                            COL_00_RGBColor = cols[0],
                            COL_01_CodeSystem = cols[1],
                            COL_02_ColorCode = cols[2],
                            COL_03_MixLogicCode = cols[3],
                            COL_04_ColorMap = cols[4],
                            COL_05_Make = cols[5],
                            COL_06_Model = cols[6],
                            COL_07_YearFirstUsed = cols[7],
                            COL_08_YearLastUsed = cols[8],
                            COL_09_ColorGroup = cols[9],
                            COL_10_ColorDescription = cols[10],
                            COL_11_PartName = cols[11],
                            COL_12_ManufacturerType = cols[12],
                            COL_13_VehicleType = cols[13],
                            COL_14_ColorRole = cols[14],
                            COL_15_KindOfPosition = cols[15],
                            COL_16_KindOfVariation = cols[16],
                            COL_17_OTOP = cols[17],
                            COL_18_Country = cols[18],
                            COL_19_Owner = cols[19],
                            COL_20_ExternalColorID = cols[20],
                            COL_21_ProductNumbers = cols[21],
                            COL_22_PastMixCount = cols[22],
                            COL_23_HasOwnVariant = cols[23],
                            COL_24_HasColorSwatch = cols[24],
                            COL_25_IsOwnVariant = cols[25],
                            COL_26_OwnColorDescription = cols[26],
                            COL_27_HTMLColor = cols[27],
                            COL_28_UsageType = cols[28],
                            COL_29_Notes = cols[29],
                            COL_30_GUID = cols[30],
                            COL_31_OwnerGUID = cols[31],
                            COL_32_SpecialUse = cols[32],
                            COL_33_Active = cols[33],
                            COL_34_Deleted = cols[34],
                            COL_35_Name = cols[35],
                            COL_36_DateCreated = cols[36],
                            COL_37_DateChanged = cols[37],
                            COL_38_DateDeleted = cols[38],
                            COL_39_RecordType = cols[39]
                        };
                        // Added as soon as it is built, since this table has no child records to
                        // load.
                        result.Add(item);
                    }
                    else
                    {
                        // The exception discards everything collected so far.
                        throw new Exception(string.Format(global::Translation.Strings.File_0_Has_Invalid_Format, filename));
                    }
                }
            }


            // Empty when the file holds at most a header line.
            return result;
        }

        /// <summary>
        /// Every column is a string that starts empty, so unset fields are never null.
        /// </summary>
        public string COL_00_RGBColor = string.Empty;
        public string COL_01_CodeSystem = string.Empty;
        public string COL_02_ColorCode = string.Empty;
        public string COL_03_MixLogicCode = string.Empty;
        public string COL_04_ColorMap = string.Empty;
        public string COL_05_Make = string.Empty;
        public string COL_06_Model = string.Empty;
        public string COL_07_YearFirstUsed = string.Empty;
        public string COL_08_YearLastUsed = string.Empty;
        public string COL_09_ColorGroup = string.Empty;
        public string COL_10_ColorDescription = string.Empty;
        public string COL_11_PartName = string.Empty;
        public string COL_12_ManufacturerType = string.Empty;
        public string COL_13_VehicleType = string.Empty;
        public string COL_14_ColorRole = string.Empty;
        public string COL_15_KindOfPosition = string.Empty;
        public string COL_16_KindOfVariation = string.Empty;
        public string COL_17_OTOP = string.Empty;
        public string COL_18_Country = string.Empty;
        public string COL_19_Owner = string.Empty;
        public string COL_20_ExternalColorID = string.Empty;
        public string COL_21_ProductNumbers = string.Empty;
        public string COL_22_PastMixCount = string.Empty;
        public string COL_23_HasOwnVariant = string.Empty;
        public string COL_24_HasColorSwatch = string.Empty;
        public string COL_25_IsOwnVariant = string.Empty;
        public string COL_26_OwnColorDescription = string.Empty;
        public string COL_27_HTMLColor = string.Empty;
        public string COL_28_UsageType = string.Empty;
        public string COL_29_Notes = string.Empty;
        /// <summary>
        /// Columns 30 to 39 repeat the trailing group of GUID, owner GUID, special use, active,
        /// deleted, name, three dates and record type that ends every table in these files.
        /// </summary>
        public string COL_30_GUID = string.Empty;
        public string COL_31_OwnerGUID = string.Empty;
        public string COL_32_SpecialUse = string.Empty;
        public string COL_33_Active = string.Empty;
        public string COL_34_Deleted = string.Empty;
        public string COL_35_Name = string.Empty;
        public string COL_36_DateCreated = string.Empty;
        public string COL_37_DateChanged = string.Empty;
        public string COL_38_DateDeleted = string.Empty;
        public string COL_39_RecordType = string.Empty;
    }
}

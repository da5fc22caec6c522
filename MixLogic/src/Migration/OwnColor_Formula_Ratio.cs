/*
 * Reads tab-separated ratio records with a header line and sixteen columns, keeping every value as
 * raw text, then loads a ProductIngredient child from a companion file whose name comes from the
 * source file name and the record's GUID. Load fills the current instance and overwrites it row by
 * row, so only the last row survives and its GUID picks the child file. LoadList builds a new
 * object per row and loads that row's child right after parsing it, before reading the next line.
 * A row with the wrong column count, or a failure while loading a child file, ends the read with
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class OwnColor_Formula_Ratio
    {

        public string COL_00_RatioID = string.Empty;

        public string COL_01_IsColorRatio = string.Empty;

        public string COL_02_ProductNr = string.Empty;

        public string COL_03_ProductName = string.Empty;

        public string COL_04_ProductCategory = string.Empty;

        public string COL_05_ProductRatio = string.Empty;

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

        /// <summary>
        /// Created with every instance, so both Load and LoadList can call its Load without a null
        /// check.
        /// </summary>
        public OwnColor_Formula_Ratio_ProductIngredient ProductIngredient = new OwnColor_Formula_Ratio_ProductIngredient();

        public void Load(string filename)
        {
            FileInfo file = new FileInfo(filename);
            // Strips the extension from the full path, e.g. C:\data\Ratio.tsv becomes
            // C:\data\Ratio; the result is the prefix of the child file name.
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    // Exactly sixteen values are required, so a line with a trailing tab
                    // (seventeen values) or a blank line (one value) throws.
                    if (properties.Length == 16)
                    {
                        COL_00_RatioID = properties[0];
                        COL_01_IsColorRatio = properties[1];
                        COL_02_ProductNr = properties[2];
                        COL_03_ProductName = properties[3];
                        COL_04_ProductCategory = properties[4];
                        COL_05_ProductRatio = properties[5];
                        COL_06_GUID = properties[6];
                        COL_07_OwnerGUID = properties[7];
                        COL_08_SpecialUse = properties[8];
                        COL_09_Active = properties[9];
                        COL_10_Deleted = properties[10];
                        COL_11_Name = properties[11];
                        COL_12_DateCreated = properties[12];
                        COL_13_DateChanged = properties[13];
                        COL_14_DateDeleted = properties[14];
                        COL_15_RecordType = properties[15];
                    }
                    else
                    {
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }
            // Runs after the reader is closed and uses the GUID from the last row with hyphens
            // removed, because that GUID is only known once reading is done; for C:\data\Ratio.tsv
            // and GUID ab-12 the child path is C:\data\Ratio_ab12_ProductIngredient.tsv.
            ProductIngredient.Load(datafilename + "_" + COL_06_GUID.Replace("-", "") + "_ProductIngredient.tsv");
        }

        /// <summary>
        /// List<OwnColor_Formula_Ratio>
        /// </summary>
        public static List<OwnColor_Formula_Ratio> LoadList(string filename)
        {
            List<OwnColor_Formula_Ratio> list = new List<OwnColor_Formula_Ratio>();
            
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    if (properties.Length == 16)
                    {
                        var obj = new OwnColor_Formula_Ratio()
                        {
                            
                            COL_00_RatioID = properties[0],
                            COL_01_IsColorRatio = properties[1],
                            COL_02_ProductNr = properties[2],
                            COL_03_ProductName = properties[3],
                            COL_04_ProductCategory = properties[4],
                            COL_05_ProductRatio = properties[5],
                            COL_06_GUID = properties[6],
                            COL_07_OwnerGUID = properties[7],
                            COL_08_SpecialUse = properties[8],
                            COL_09_Active = properties[9],
                            COL_10_Deleted = properties[10],
                            COL_11_Name = properties[11],
                            COL_12_DateCreated = properties[12],
                            COL_13_DateChanged = properties[13],
                            COL_14_DateDeleted = properties[14],
                            COL_15_RecordType = properties[15]
                        };
                        // Each row gets its own child file; unlike Load, every "_lst" in the
                        // prefix becomes "_" first, so C:\data\Formula_lstRatio.tsv with GUID
                        // ab-12 yields C:\data\Formula_Ratio_ab12_ProductIngredient.tsv.
                        obj.ProductIngredient.Load(datafilename.Replace("_lst", "_") + "_" + obj.COL_06_GUID.Replace("-", "") + "_ProductIngredient.tsv");

                        // Added only after its child loads, so an exception there leaves this
                        // object out and discards the whole list.
                        list.Add(obj);
                    }
                    else
                    {
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }

            return list;
        }
    }
}

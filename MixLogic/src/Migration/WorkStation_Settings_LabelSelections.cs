/*
 * Reads tab-separated label selection records with a header line and twelve columns, keeping every
 * value as text. Load assigns each row's values to the current instance, leaving the last row in
 * place. LoadList builds a separate object per row and returns them in file order. Both methods
 * follow the same parsing rules: the header is skipped by position, lines are split on tabs only,
 * and a line with any count other than twelve throws an exception naming the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class WorkStation_Settings_LabelSelections
    {

        /// <summary>
        /// Positions in the split line match the number in each field name, from index 0 to 11.
        /// </summary>
        public string COL_00_LabelId = string.Empty;

        public string COL_01_NumberAutomaticLabels = string.Empty;

        public string COL_02_GUID = string.Empty;

        public string COL_03_OwnerGUID = string.Empty;

        public string COL_04_SpecialUse = string.Empty;

        public string COL_05_Active = string.Empty;

        public string COL_06_Deleted = string.Empty;

        public string COL_07_Name = string.Empty;

        public string COL_08_DateCreated = string.Empty;

        public string COL_09_DateChanged = string.Empty;

        public string COL_10_DateDeleted = string.Empty;

        public string COL_11_RecordType = string.Empty;

        public void Load(string filename)
        {
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                // A file with only a header, or an empty file, produces no rows: Load leaves every
                // field empty and LoadList returns an empty list.
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    // Requires exactly twelve values; for a line ending in a tab, Split yields
                    // thirteen and the row is rejected.
                    if (properties.Length == 12)
                    {
                        COL_00_LabelId = properties[0];
                        COL_01_NumberAutomaticLabels = properties[1];
                        COL_02_GUID = properties[2];
                        COL_03_OwnerGUID = properties[3];
                        COL_04_SpecialUse = properties[4];
                        COL_05_Active = properties[5];
                        COL_06_Deleted = properties[6];
                        COL_07_Name = properties[7];
                        COL_08_DateCreated = properties[8];
                        COL_09_DateChanged = properties[9];
                        COL_10_DateDeleted = properties[10];
                        COL_11_RecordType = properties[11];
                    }
                    else
                    {
                        // Because the throw happens inside the using block, the reader is disposed
                        // before the exception leaves the method.
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }
        }

        /// <summary>
        /// List<WorkStation_Settings_LabelSelections>
        /// </summary>
        public static List<WorkStation_Settings_LabelSelections> LoadList(string filename)
        {
            List<WorkStation_Settings_LabelSelections> list = new List<WorkStation_Settings_LabelSelections>();
            
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    if (properties.Length == 12)
                    {
                        var obj = new WorkStation_Settings_LabelSelections()
                        {
                            
                            COL_00_LabelId = properties[0],
                            COL_01_NumberAutomaticLabels = properties[1],
                            COL_02_GUID = properties[2],
                            COL_03_OwnerGUID = properties[3],
                            COL_04_SpecialUse = properties[4],
                            COL_05_Active = properties[5],
                            COL_06_Deleted = properties[6],
                            COL_07_Name = properties[7],
                            COL_08_DateCreated = properties[8],
                            COL_09_DateChanged = properties[9],
                            COL_10_DateDeleted = properties[10],
                            COL_11_RecordType = properties[11]
                        };
                        // The list is returned only after every row has parsed; a bad row later in
                        // the file discards it.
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

/*
 * Reads tab-separated preference records with a header line and eleven columns, keeping each value
 * as unparsed text. Load writes every row into the current instance, so after it returns the
 * fields hold the last row, or stay empty if there are no data rows. LoadList returns one new
 * object per row in file order. A row that does not split into exactly eleven values throws an
 * exception naming the file, and nothing read so far is returned.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class UserPreference
    {

        /// <summary>
        /// All fields are raw strings; the date columns are not parsed, so their format is whatever
        /// the file holds.
        /// </summary>
        public string COL_00_PreferenceValue = string.Empty;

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

        public void Load(string filename)
        {
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                // Discarded without inspection; columns are matched by position, not by header
                // names.
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    // Exactly eleven values are required: a trailing tab gives twelve and a blank
                    // line gives one, and both throw.
                    if (properties.Length == 11)
                    {
                        COL_00_PreferenceValue = properties[0];
                        COL_01_GUID = properties[1];
                        COL_02_OwnerGUID = properties[2];
                        COL_03_SpecialUse = properties[3];
                        COL_04_Active = properties[4];
                        COL_05_Deleted = properties[5];
                        COL_06_Name = properties[6];
                        COL_07_DateCreated = properties[7];
                        COL_08_DateChanged = properties[8];
                        COL_09_DateDeleted = properties[9];
                        COL_10_RecordType = properties[10];
                    }
                    else
                    {
                        // Thrown on the first bad row after earlier rows have already been written
                        // to the fields, so a caught exception leaves the instance holding the
                        // last good row.
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }
        }

        /// <summary>
        /// List<UserPreference>
        /// </summary>
        public static List<UserPreference> LoadList(string filename)
        {
            List<UserPreference> list = new List<UserPreference>();
            
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    if (properties.Length == 11)
                    {
                        var obj = new UserPreference()
                        {
                            
                            COL_00_PreferenceValue = properties[0],
                            COL_01_GUID = properties[1],
                            COL_02_OwnerGUID = properties[2],
                            COL_03_SpecialUse = properties[3],
                            COL_04_Active = properties[4],
                            COL_05_Deleted = properties[5],
                            COL_06_Name = properties[6],
                            COL_07_DateCreated = properties[7],
                            COL_08_DateChanged = properties[8],
                            COL_09_DateDeleted = properties[9],
                            COL_10_RecordType = properties[10]
                        };
                        // Each row gets a fresh object, so rows never overwrite one another as
                        // they do in Load.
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

/*
 * Reads a tab-separated text file with a header line and one column per data row, either into the
 * current instance or into a new instance per row. Load overwrites the single field on each row,
 * so the last row wins. LoadList returns one object per row in file order. Any row that splits
 * into more than one value ends the read with an exception naming the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class Account_Settings_ProductFamilyMemberFilterList
    {

        /// <summary>
        /// Holds the raw text of the only column, and stays empty when the file has no data rows.
        /// </summary>
        public string COL_00_System_String = string.Empty;

        public void Load(string filename)
        {
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    // A blank line splits into one empty value and passes this check, while any
                    // tab in the line gives two or more values and fails it.
                    if (properties.Length == 1)
                    {
                        COL_00_System_String = properties[0];
                    }
                    else
                    {
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }
        }

        /// <summary>
        /// List<Account_Settings_ProductFamilyMemberFilterList>
        /// </summary>
        public static List<Account_Settings_ProductFamilyMemberFilterList> LoadList(string filename)
        {
            // Rows are appended in file order; if a later row throws, the list built so far is
            // never returned.
            List<Account_Settings_ProductFamilyMemberFilterList> list = new List<Account_Settings_ProductFamilyMemberFilterList>();
            
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    if (properties.Length == 1)
                    {
                        var obj = new Account_Settings_ProductFamilyMemberFilterList()
                        {
                            
                            COL_00_System_String = properties[0]
                        };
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

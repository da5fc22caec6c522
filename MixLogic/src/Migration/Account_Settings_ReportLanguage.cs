/*
 * Reads a header-led, tab-separated text file whose data rows have thirteen columns, copying
 * column N of each row as raw text into the field whose name starts with COL_N. Load writes rows
 * into the instance it is called on, while the static LoadList makes one new instance per row and
 * returns them in file order. Both throw at the first row that does not split into exactly
 * thirteen values, and neither opens any other file.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class Account_Settings_ReportLanguage
    {
        #region Main Fields
        public string COL_00_ISO639Code = string.Empty;
        public string COL_01_ISO639Description = string.Empty;
        public string COL_02_Notes = string.Empty;
        public string COL_03_GUID = string.Empty;
        public string COL_04_OwnerGUID = string.Empty;
        public string COL_05_SpecialUse = string.Empty;
        public string COL_06_Active = string.Empty;
        public string COL_07_Deleted = string.Empty;
        public string COL_08_Name = string.Empty;
        public string COL_09_DateCreated = string.Empty;
        public string COL_10_DateChanged = string.Empty;
        public string COL_11_DateDeleted = string.Empty;
        public string COL_12_RecordType = string.Empty;
        #endregion

        #region Main Methods
        /// <summary>
        /// Each valid row overwrites all thirteen fields, so afterwards the instance holds the last
        /// row. A header-only or empty file leaves the fields unchanged, and a bad row throws after
        /// earlier rows have already been written.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                // The header was consumed above. ReadLine returns null at end of stream, and the
                // using block disposes the reader even when the throw below exits.
                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    // Split returns one more element than there are tabs, so a valid row has
                    // exactly twelve tabs. A blank line gives one empty element and a trailing tab
                    // gives fourteen, and both are rejected.
                    if (aValues.Length == 13)
                    {
                        this.COL_00_ISO639Code = aValues[0];
                        this.COL_01_ISO639Description = aValues[1];
                        this.COL_02_Notes = aValues[2];
                        this.COL_03_GUID = aValues[3];
                        this.COL_04_OwnerGUID = aValues[4];
                        this.COL_05_SpecialUse = aValues[5];
                        this.COL_06_Active = aValues[6];
                        this.COL_07_Deleted = aValues[7];
                        this.COL_08_Name = aValues[8];
                        this.COL_09_DateCreated = aValues[9];
                        this.COL_10_DateChanged = aValues[10];
                        this.COL_11_DateDeleted = aValues[11];
                        this.COL_12_RecordType = aValues[12];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Appends one new instance per valid row, so duplicate rows give duplicate entries. A
        /// header-only file returns an empty list; a bad row throws, and the rows already read are
        /// lost with the unreturned list.
        /// </summary>
        public static List<Account_Settings_ReportLanguage> LoadList(string filename)
        {
            List<Account_Settings_ReportLanguage> result = new List<Account_Settings_ReportLanguage>();

            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    if (aValues.Length == 13)
                    {
                        var aItem = new Account_Settings_ReportLanguage()
                            {
                                COL_00_ISO639Code = aValues[0],
                                COL_01_ISO639Description = aValues[1],
                                COL_02_Notes = aValues[2],
                                COL_03_GUID = aValues[3],
                                COL_04_OwnerGUID = aValues[4],
                                COL_05_SpecialUse = aValues[5],
                                COL_06_Active = aValues[6],
                                COL_07_Deleted = aValues[7],
                                COL_08_Name = aValues[8],
                                COL_09_DateCreated = aValues[9],
                                COL_10_DateChanged = aValues[10],
                                COL_11_DateDeleted = aValues[11],
                                COL_12_RecordType = aValues[12],
                            };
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

/*
 * Reads a header-led, tab-separated file of fifteen-column rows into string fields. For each user
 * record it also loads a Settings companion file named from the data file's path and the GUID
 * column with its hyphens removed. Load fills the current instance and then loads Settings once,
 * for the last row read; LoadList builds one User per row and loads that user's Settings before
 * adding it. Any row that does not split into exactly fifteen values throws.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MixLogic.Migration
{
    public class User
    {
        #region Main Fields
        public string COL_00_Initials = string.Empty;
        public string COL_01_Login = string.Empty;
        public string COL_02_Password = string.Empty;
        public string COL_03_IsAdministrator = string.Empty;
        public string COL_04_RequirePasswordAtLogin = string.Empty;
        public string COL_05_GUID = string.Empty;
        public string COL_06_OwnerGUID = string.Empty;
        public string COL_07_SpecialUse = string.Empty;
        public string COL_08_Active = string.Empty;
        public string COL_09_Deleted = string.Empty;
        public string COL_10_Name = string.Empty;
        public string COL_11_DateCreated = string.Empty;
        public string COL_12_DateChanged = string.Empty;
        public string COL_13_DateDeleted = string.Empty;
        public string COL_14_RecordType = string.Empty;
        #endregion

        /// <summary>
        /// Allocated with the instance so Settings.Load can be called directly by both loaders.
        /// </summary>
        public User_Settings Settings = new User_Settings();

        #region Main Methods
        /// <summary>
        /// Each row overwrites all fifteen fields, so the Settings file chosen below follows the
        /// final row's GUID. A header-only file leaves the GUID at its previous value.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // E.g. C:\data\User.tsv gives C:\data\User, the prefix for the companion file name.
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    // Fifteen values require fourteen tabs; blank lines and trailing tabs fail the
                    // check.
                    if (aValues.Length == 15)
                    {
                        this.COL_00_Initials = aValues[0];
                        this.COL_01_Login = aValues[1];
                        this.COL_02_Password = aValues[2];
                        this.COL_03_IsAdministrator = aValues[3];
                        this.COL_04_RequirePasswordAtLogin = aValues[4];
                        this.COL_05_GUID = aValues[5];
                        this.COL_06_OwnerGUID = aValues[6];
                        this.COL_07_SpecialUse = aValues[7];
                        this.COL_08_Active = aValues[8];
                        this.COL_09_Deleted = aValues[9];
                        this.COL_10_Name = aValues[10];
                        this.COL_11_DateCreated = aValues[11];
                        this.COL_12_DateChanged = aValues[12];
                        this.COL_13_DateDeleted = aValues[13];
                        this.COL_14_RecordType = aValues[14];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            // Runs after the reader is disposed. GUID a1b2-c3d4 gives
            // C:\data\User_a1b2c3d4_Settings.tsv.
            this.Settings.Load(path + "_" + this.COL_05_GUID.Replace("-", "") + "_Settings.tsv");
        }

        /// <summary>
        /// Returns users in file order, and a header-only file gives an empty list. An exception
        /// from a row or from any user's Settings load discards everything read so far.
        /// </summary>
        public static List<User> LoadList(string filename)
        {
            List<User> result = new List<User>();

            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    if (aValues.Length == 15)
                    {
                        var aItem = new User()
                            {
                                COL_00_Initials = aValues[0],
                                COL_01_Login = aValues[1],
                                COL_02_Password = aValues[2],
                                COL_03_IsAdministrator = aValues[3],
                                COL_04_RequirePasswordAtLogin = aValues[4],
                                COL_05_GUID = aValues[5],
                                COL_06_OwnerGUID = aValues[6],
                                COL_07_SpecialUse = aValues[7],
                                COL_08_Active = aValues[8],
                                COL_09_Deleted = aValues[9],
                                COL_10_Name = aValues[10],
                                COL_11_DateCreated = aValues[11],
                                COL_12_DateChanged = aValues[12],
                                COL_13_DateDeleted = aValues[13],
                                COL_14_RecordType = aValues[14],
                            };
                        // Every _lst in the path is replaced by an underscore before the separator
                        // underscore is appended: C:\data\Acc_lstUser and GUID a1b2-c3d4 give
                        // C:\data\Acc_User_a1b2c3d4_Settings.tsv.
                        aItem.Settings.Load(path.Replace("_lst", "_") + "_" + aItem.COL_05_GUID.Replace("-", "") + "_Settings.tsv");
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

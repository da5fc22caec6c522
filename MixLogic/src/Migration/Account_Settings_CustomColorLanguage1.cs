/*
 * Reads tab-separated text whose first line is a header and whose every later line must split into
 * exactly 13 columns, mapping column N to the field prefixed COL_N. Load fills the current
 * instance, and LoadList builds one new instance per row. Both throw on the first row with a
 * different column count. All values stay as raw strings; nothing is parsed or checked beyond the
 * count.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    /// <summary>
    /// One row of the 13-column file. Field order matches column order, and each field defaults to
    /// an empty string, so a column never read comes back as empty rather than null.
    /// </summary>
    public class Account_Settings_CustomColorLanguage1
    {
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

        /// <summary>
        /// Every valid data row overwrites all 13 fields, so after the loop the instance holds only
        /// the last row. A file with just a header, or with no lines at all, leaves the fields as
        /// they were.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo file = new FileInfo(filename);
            string fileNoExtension = file.FullName.Replace(file.Extension, "");
            using (StreamReader tr = new StreamReader(filename))
            {
                // The first line is read and discarded as the header. On an empty file it is null,
                // the read in the loop condition also returns null, and the loop runs zero times.
                string line = tr.ReadLine();
                while ((line = tr.ReadLine()) != null)
                {
                    var parsed = line.Split('\t');
                    // Split keeps empty parts, so a line with 12 tabs gives 13 entries even when
                    // some columns are blank. A blank line gives one entry and fails this check.
                    if (parsed.Length == 13)
                    {
                        COL_00_ISO639Code = parsed[0];
                        COL_01_ISO639Description = parsed[1];
                        COL_02_Notes = parsed[2];
                        COL_03_GUID = parsed[3];
                        COL_04_OwnerGUID = parsed[4];
                        COL_05_SpecialUse = parsed[5];
                        COL_06_Active = parsed[6];
                        COL_07_Deleted = parsed[7];
                        COL_08_Name = parsed[8];
                        COL_09_DateCreated = parsed[9];
                        COL_10_DateChanged = parsed[10];
                        COL_11_DateDeleted = parsed[11];
                        COL_12_RecordType = parsed[12];
                    }
                    else
                    {
                        throw new Exception(string.Format("File {0} has invalid format.", filename));

                    }
                }
            }
        }
        /// <summary>
        /// Builds a fresh instance per data row, in file order. If any row has the wrong count, the
        /// exception escapes before the list is returned, so the caller gets no partial list; the
        /// using block still closes the reader.
        /// </summary>
        public static List<Account_Settings_CustomColorLanguage1> LoadList(string filename)
        {
            var end = new List<Account_Settings_CustomColorLanguage1>();

            FileInfo file = new FileInfo(filename);
            string fileNoExtension = file.FullName.Replace(file.Extension, "");
            using (StreamReader tr = new StreamReader(filename))
            {
                string line = tr.ReadLine();
                while ((line = tr.ReadLine()) != null)
                {
                    var parsed = line.Split('\t');
                    if (parsed.Length == 13)
                    {
                        var record = new Account_Settings_CustomColorLanguage1();
                        record.COL_00_ISO639Code = parsed[0];
                        record.COL_01_ISO639Description = parsed[1];
                        record.COL_02_Notes = parsed[2];
                        record.COL_03_GUID = parsed[3];
                        record.COL_04_OwnerGUID = parsed[4];
                        record.COL_05_SpecialUse = parsed[5];
                        record.COL_06_Active = parsed[6];
                        record.COL_07_Deleted = parsed[7];
                        record.COL_08_Name = parsed[8];
                        record.COL_09_DateCreated = parsed[9];
                        record.COL_10_DateChanged = parsed[10];
                        record.COL_11_DateDeleted = parsed[11];
                        record.COL_12_RecordType = parsed[12];
                        end.Add(record);

                    }
                    else
                    {
                        throw new Exception(string.Format("File {0} has invalid format.", filename));

                    }

                }
            }

            return end;
        }
    }
}

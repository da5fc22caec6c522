/*
 * Reads a tab-separated file whose first line is a header and whose data rows carry sixteen
 * columns, storing column N of a row, unparsed, in the field prefixed COL_N. The instance method
 * Load copies rows into the current object, and the static LoadList turns every row into a
 * separate object in the order read. A row with any other column count aborts either method with
 * an exception, and no related files are loaded.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    /// <summary>
    /// All sixteen values, including the conversion figure, stay strings. Nothing here parses them
    /// into numbers, so arithmetic on them requires converting first.
    /// </summary>
    public class Account_Settings_ReportUnitOfMeasure
    {
        #region Main Fields
        public string COL_00_TypeOfMeasure = string.Empty;
        public string COL_01_Singular = string.Empty;
        public string COL_02_Plural = string.Empty;
        public string COL_03_AbbreviationSingular = string.Empty;
        public string COL_04_AbbreviationPlural = string.Empty;
        public string COL_05_ConversionToBase = string.Empty;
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
        #endregion

        #region Main Methods
        /// <summary>
        /// Rows are applied one after another to the same fields, so the object ends up holding the
        /// final row. When the file has nothing after the header, the fields keep their previous
        /// values.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                // ReadLine above discarded the header; a null result marks end of stream.
                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    // Sixteen values means fifteen tab characters. A row with a trailing tab
                    // splits into seventeen and an empty line into one, so both trip the
                    // exception.
                    if (aValues.Length == 16)
                    {
                        this.COL_00_TypeOfMeasure = aValues[0];
                        this.COL_01_Singular = aValues[1];
                        this.COL_02_Plural = aValues[2];
                        this.COL_03_AbbreviationSingular = aValues[3];
                        this.COL_04_AbbreviationPlural = aValues[4];
                        this.COL_05_ConversionToBase = aValues[5];
                        this.COL_06_GUID = aValues[6];
                        this.COL_07_OwnerGUID = aValues[7];
                        this.COL_08_SpecialUse = aValues[8];
                        this.COL_09_Active = aValues[9];
                        this.COL_10_Deleted = aValues[10];
                        this.COL_11_Name = aValues[11];
                        this.COL_12_DateCreated = aValues[12];
                        this.COL_13_DateChanged = aValues[13];
                        this.COL_14_DateDeleted = aValues[14];
                        this.COL_15_RecordType = aValues[15];
                    }
                    else
                    {
                        // Thrown from inside the using block, so the reader is disposed before the
                        // exception reaches the caller; fields set by earlier rows are kept.
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Produces one new object per row in file order and returns an empty list for a
        /// header-only file. A malformed row anywhere discards the whole result, since the
        /// exception leaves before the return.
        /// </summary>
        public static List<Account_Settings_ReportUnitOfMeasure> LoadList(string filename)
        {
            List<Account_Settings_ReportUnitOfMeasure> result = new List<Account_Settings_ReportUnitOfMeasure>();

            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    if (aValues.Length == 16)
                    {
                        var aItem = new Account_Settings_ReportUnitOfMeasure()
                            {
                                COL_00_TypeOfMeasure = aValues[0],
                                COL_01_Singular = aValues[1],
                                COL_02_Plural = aValues[2],
                                COL_03_AbbreviationSingular = aValues[3],
                                COL_04_AbbreviationPlural = aValues[4],
                                COL_05_ConversionToBase = aValues[5],
                                COL_06_GUID = aValues[6],
                                COL_07_OwnerGUID = aValues[7],
                                COL_08_SpecialUse = aValues[8],
                                COL_09_Active = aValues[9],
                                COL_10_Deleted = aValues[10],
                                COL_11_Name = aValues[11],
                                COL_12_DateCreated = aValues[12],
                                COL_13_DateChanged = aValues[13],
                                COL_14_DateDeleted = aValues[14],
                                COL_15_RecordType = aValues[15],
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

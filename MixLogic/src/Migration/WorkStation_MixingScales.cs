/*
 * Reads a header-led, tab-separated file of twenty-column scale rows into string fields. For each
 * record it also loads a ScaleType companion file named from the data file's path and the record's
 * GUID, which sits in column index 10 rather than first or last. Load fills the current instance
 * and then loads one ScaleType for the last row read; LoadList creates one instance per row and
 * loads its ScaleType before adding it. Any row that does not split into exactly twenty values
 * throws.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    /// <summary>
    /// Device settings such as capacity, precision and response time stay as the raw column text;
    /// nothing here converts or checks them.
    /// </summary>
    public class WorkStation_MixingScales
    {
        #region Main Fields
        public string COL_00_Location = string.Empty;
        public string COL_01_CommunicationsPort = string.Empty;
        public string COL_02_EcoMixModel = string.Empty;
        public string COL_03_SerialNumber = string.Empty;
        public string COL_04_FirmwareRevision = string.Empty;
        public string COL_05_LastUpdated = string.Empty;
        public string COL_06_Capacity = string.Empty;
        public string COL_07_Precision = string.Empty;
        public string COL_08_ResponseTime = string.Empty;
        public string COL_09_Stability = string.Empty;
        public string COL_10_GUID = string.Empty;
        public string COL_11_OwnerGUID = string.Empty;
        public string COL_12_SpecialUse = string.Empty;
        public string COL_13_Active = string.Empty;
        public string COL_14_Deleted = string.Empty;
        public string COL_15_Name = string.Empty;
        public string COL_16_DateCreated = string.Empty;
        public string COL_17_DateChanged = string.Empty;
        public string COL_18_DateDeleted = string.Empty;
        public string COL_19_RecordType = string.Empty;
        #endregion

        /// <summary>
        /// Allocated with the instance so ScaleType.Load can be called without a null check.
        /// </summary>
        public WorkStation_MixingScales_ScaleType ScaleType = new WorkStation_MixingScales_ScaleType();

        #region Main Methods
        /// <summary>
        /// All twenty fields are reassigned per row, so the last row decides which ScaleType file
        /// is opened. A header-only file leaves the previous GUID in place.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            // E.g. C:\data\Scales.tsv gives C:\data\Scales as the prefix for the companion name.
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    // Twenty values means nineteen tabs. Reordering columns in the file would put
                    // a different value in COL_10_GUID and so change the companion file name.
                    if (aValues.Length == 20)
                    {
                        this.COL_00_Location = aValues[0];
                        this.COL_01_CommunicationsPort = aValues[1];
                        this.COL_02_EcoMixModel = aValues[2];
                        this.COL_03_SerialNumber = aValues[3];
                        this.COL_04_FirmwareRevision = aValues[4];
                        this.COL_05_LastUpdated = aValues[5];
                        this.COL_06_Capacity = aValues[6];
                        this.COL_07_Precision = aValues[7];
                        this.COL_08_ResponseTime = aValues[8];
                        this.COL_09_Stability = aValues[9];
                        this.COL_10_GUID = aValues[10];
                        this.COL_11_OwnerGUID = aValues[11];
                        this.COL_12_SpecialUse = aValues[12];
                        this.COL_13_Active = aValues[13];
                        this.COL_14_Deleted = aValues[14];
                        this.COL_15_Name = aValues[15];
                        this.COL_16_DateCreated = aValues[16];
                        this.COL_17_DateChanged = aValues[17];
                        this.COL_18_DateDeleted = aValues[18];
                        this.COL_19_RecordType = aValues[19];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            // Runs after the reader is closed: GUID a1b2-c3d4 gives
            // C:\data\Scales_a1b2c3d4_ScaleType.tsv.
            this.ScaleType.Load(path + "_" + this.COL_10_GUID.Replace("-", "") + "_ScaleType.tsv");
        }

        /// <summary>
        /// Returns scales in file order, and a header-only file gives an empty list. An exception
        /// from a row or from any ScaleType load means no list is returned.
        /// </summary>
        public static List<WorkStation_MixingScales> LoadList(string filename)
        {
            List<WorkStation_MixingScales> result = new List<WorkStation_MixingScales>();

            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    if (aValues.Length == 20)
                    {
                        var aItem = new WorkStation_MixingScales()
                            {
                                COL_00_Location = aValues[0],
                                COL_01_CommunicationsPort = aValues[1],
                                COL_02_EcoMixModel = aValues[2],
                                COL_03_SerialNumber = aValues[3],
                                COL_04_FirmwareRevision = aValues[4],
                                COL_05_LastUpdated = aValues[5],
                                COL_06_Capacity = aValues[6],
                                COL_07_Precision = aValues[7],
                                COL_08_ResponseTime = aValues[8],
                                COL_09_Stability = aValues[9],
                                COL_10_GUID = aValues[10],
                                COL_11_OwnerGUID = aValues[11],
                                COL_12_SpecialUse = aValues[12],
                                COL_13_Active = aValues[13],
                                COL_14_Deleted = aValues[14],
                                COL_15_Name = aValues[15],
                                COL_16_DateCreated = aValues[16],
                                COL_17_DateChanged = aValues[17],
                                COL_18_DateDeleted = aValues[18],
                                COL_19_RecordType = aValues[19],
                            };
                        // Every _lst in the path turns into an underscore before the separator is
                        // added: C:\data\Ws_lstMixingScales and GUID a1b2-c3d4 give
                        // C:\data\Ws_MixingScales_a1b2c3d4_ScaleType.tsv.
                        aItem.ScaleType.Load(path.Replace("_lst", "_") + "_" + aItem.COL_10_GUID.Replace("-", "") + "_ScaleType.tsv");
                        result.Add(aItem);
                    }
                    else
                    {
                        // Thrown inside the using block, so the reader is disposed; items built
                        // before this row are discarded along with result.
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }

            return result;
        }
        #endregion
    }
}

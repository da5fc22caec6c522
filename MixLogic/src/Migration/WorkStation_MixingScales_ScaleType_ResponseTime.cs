/*
 * Reads a header-led text file with one column per row. Load keeps the last row's text in the
 * current instance, and the static LoadList returns one instance per row in file order.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class WorkStation_MixingScales_ScaleType_ResponseTime
    {
        #region Main Fields
        /// <summary>
        /// Held as text, with no numeric parsing here, so any numeric use requires converting it
        /// first.
        /// </summary>
        public string COL_00_System_Double = string.Empty;
        #endregion

        #region Main Methods
        /// <summary>
        /// With several data lines each one replaces the field, so only the last remains.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    // Only a line without tabs splits into a single value, so a blank line is
                    // accepted as an empty value while a line with a tab throws.
                    if (aValues.Length == 1)
                    {
                        this.COL_00_System_Double = aValues[0];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty list for a header-only file; the first line containing a tab throws and
        /// nothing is returned.
        /// </summary>
        public static List<WorkStation_MixingScales_ScaleType_ResponseTime> LoadList(string filename)
        {
            List<WorkStation_MixingScales_ScaleType_ResponseTime> result = new List<WorkStation_MixingScales_ScaleType_ResponseTime>();

            FileInfo fi = new FileInfo(filename);
            string path = fi.FullName.Replace(fi.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                // skip the first line with headers
                string aLine = sr.ReadLine();

                while ((aLine = sr.ReadLine()) != null)
                {
                    var aValues = aLine.Split('\t');

                    if (aValues.Length == 1)
                    {
                        var aItem = new WorkStation_MixingScales_ScaleType_ResponseTime()
                            {
                                COL_00_System_Double = aValues[0],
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

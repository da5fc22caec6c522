/*
 * Reads a header-led text file with one column per row into a single Name field. Load keeps the
 * last row's value in the current instance, and the static LoadList returns one instance per row
 * in file order.
 */
using MixLogic;
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class OwnColor_Brand
    {
        #region Main Fields
        public string COL_00_Name = string.Empty;
        #endregion

        #region Main Methods
        /// <summary>
        /// Each line replaces COL_00_Name, so only the last one survives; with no data lines the
        /// name stays as it was.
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

                    // A line splits into one value only when it contains no tab, so a blank line
                    // is accepted as an empty name while any tab throws.
                    if (aValues.Length == 1)
                    {
                        this.COL_00_Name = aValues[0];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// A header-only file returns an empty list; a line containing a tab throws and nothing is
        /// returned.
        /// </summary>
        public static List<OwnColor_Brand> LoadList(string filename)
        {
            List<OwnColor_Brand> result = new List<OwnColor_Brand>();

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
                        var aItem = new OwnColor_Brand()
                            {
                                COL_00_Name = aValues[0],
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

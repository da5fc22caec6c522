/*
 * Reads tab-separated wasted-amount records with a header line and eleven columns as raw text,
 * then loads a Measure child from a file named after the source file and the record's GUID. Load
 * overwrites the current instance row by row and afterwards loads one Measure for the last row's
 * GUID. LoadList creates one object per row and loads its Measure before moving to the next line.
 * A row without exactly eleven values, or a failing child load, stops the whole read with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class QueueItem_AmountWasted
    {

        public string COL_00_Units = string.Empty;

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

        /// <summary>
        /// Every instance starts with its own Measure, so the child Load calls need no null check.
        /// </summary>
        public QueueItem_AmountWasted_Measure Measure = new QueueItem_AmountWasted_Measure();

        public void Load(string filename)
        {
            FileInfo file = new FileInfo(filename);
            string datafilename = file.FullName.Replace(file.Extension, string.Empty);
            using (StreamReader reader = new StreamReader(filename))
            {
                // The first line is read and dropped without checking its content; if the file is
                // empty, both reads return null and no row is processed.
                string line = reader.ReadLine(); // header
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    if (properties.Length == 11)
                    {
                        COL_00_Units = properties[0];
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
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }
            // Uses the GUID from the last data row with hyphens removed, so it must come after the
            // loop; e.g. C:\data\Waste.tsv with GUID 9f-0c gives C:\data\Waste_9f0c_Measure.tsv.
            Measure.Load(datafilename + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");
        }

        /// <summary>
        /// List<QueueItem_AmountWasted>
        /// </summary>
        public static List<QueueItem_AmountWasted> LoadList(string filename)
        {
            List<QueueItem_AmountWasted> list = new List<QueueItem_AmountWasted>();
            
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
                        var obj = new QueueItem_AmountWasted()
                        {
                            
                            COL_00_Units = properties[0],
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
                        // Per-row child path: every "_lst" in the prefix becomes "_" before the
                        // GUID is appended, e.g. C:\data\Queue_lstWaste.tsv with GUID 9f-0c gives
                        // C:\data\Queue_Waste_9f0c_Measure.tsv.
                        obj.Measure.Load(datafilename.Replace("_lst", "_") + "_" + obj.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

                        // Rows keep file order; an exception from this row's Measure file abandons
                        // the list.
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

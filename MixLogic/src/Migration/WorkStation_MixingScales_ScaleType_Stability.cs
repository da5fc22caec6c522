/*
 * Reads a one-column tab-separated list, skipping its header line. Load reads it into this
 * instance, where the last row wins, and LoadList builds a new instance per row and returns them
 * in file order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class WorkStation_MixingScales_ScaleType_Stability
    {
        public string COL_00_System_String = string.Empty;

        public void Load(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                string line = file.ReadLine();
                while ((line = file.ReadLine()) != null)
                {
                    String[] cols = line.Split('\t');
                    // A row passes only if it contains no tab. A blank line passes as an empty
                    // value.
                    if (cols.Length == 1)
                    {
                        COL_00_System_String = cols[0];
                    }
                    else
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                }
            }
        }

        public static List<WorkStation_MixingScales_ScaleType_Stability> LoadList(string filename)
        {
            List<WorkStation_MixingScales_ScaleType_Stability> Result = new List<WorkStation_MixingScales_ScaleType_Stability>();
            FileInfo fi = new FileInfo(filename);
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                string line = file.ReadLine();
                while ((line = file.ReadLine()) != null)
                {
                    String[] cols = line.Split('\t');
                    // In a list, each blank line becomes its own item holding an empty string, and
                    // a single row containing a tab aborts the whole list.
                    if (cols.Length == 1)
                    {
                        WorkStation_MixingScales_ScaleType_Stability Item = new WorkStation_MixingScales_ScaleType_Stability();
                        Item.COL_00_System_String = cols[0];
                        Result.Add(Item);
                    }
                    else
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                }
            }
            return Result;
        }
    }
}

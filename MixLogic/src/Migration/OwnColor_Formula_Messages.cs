/*
 * Reads a one-column tab-separated file, skipping its first line. Load keeps the last data row in
 * this instance, while LoadList returns one instance per data row in file order.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
    public class OwnColor_Formula_Messages
    {
		public void Load(string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					// A tab anywhere in a line gives two or more cells and throws, while a blank
					// line passes as a single empty string.
					if (sRow.Length == 1)
					{
						COL_00_System_String = sRow[0];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}
		}

		public static List<OwnColor_Formula_Messages> LoadList(string filename)
		{
			List<OwnColor_Formula_Messages> queueItems = new List<OwnColor_Formula_Messages>();

			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					if (sRow.Length == 1)
					{
						OwnColor_Formula_Messages queueItem_UsageSearchCriteria = new OwnColor_Formula_Messages()
						{
							COL_00_System_String = sRow[0]
						};
						// Rows are added in file order; the first bad row throws and nothing is
						// returned.
						queueItems.Add(queueItem_UsageSearchCriteria);
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			return queueItems;
		}

		public string COL_00_System_String = string.Empty;
	}
}

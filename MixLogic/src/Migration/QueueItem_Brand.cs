/*
 * Reads one-column rows of brand names and attaches family rows from a separate file when that
 * file exists. Load fills this instance from the last row and then looks beside the input for a
 * families file. LoadList creates one instance per row and gives each the families from one shared
 * path. A missing families file leaves Families empty instead of failing.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
    public class QueueItem_Brand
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
					if (sRow.Length == 1)
					{
						COL_00_Name = sRow[0];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			// C:\d\Brand.tsv gives C:\d\Brand_lstFamilies.tsv; AddRange appends, so calling Load
			// twice adds the families twice.
			string fn = string.Format("{0}_lstFamilies.tsv", FT);
			if (File.Exists(fn))
			{
				Families.AddRange(QueueItem_Brand_Families.LoadList(fn));
			}
		}

		public static List<QueueItem_Brand> LoadList(string filename)
		{
			List<QueueItem_Brand> queueItems = new List<QueueItem_Brand>();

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
						QueueItem_Brand queueItem_Brand = new QueueItem_Brand()
						{
							COL_00_Name = sRow[0]
						};
						// The path does not depend on the row, so each brand reads the same file
						// afresh: C:\d\Job_lstBrands.tsv gives C:\d\JobBrands_lstFamilies.tsv.
						string fn = string.Format("{0}_lstFamilies.tsv", FT.Replace("_lst", ""));
						if (File.Exists(fn))
						{
							queueItem_Brand.Families.AddRange(QueueItem_Brand_Families.LoadList(fn));
						}
						queueItems.Add(queueItem_Brand);
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			return queueItems;
		}

		public string COL_00_Name = string.Empty;

		/// <summary>
		/// Starts empty, so a brand with no families file still has a usable list.
		/// </summary>
		public List<QueueItem_Brand_Families> Families = new List<QueueItem_Brand_Families>();
	}
}

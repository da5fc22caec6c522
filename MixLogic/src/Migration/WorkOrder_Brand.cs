/*
 * Reads one-column rows of brand names and attaches a family list read from a neighbouring file
 * when that file exists. Load fills this instance from the last row and uses the input path to
 * find the families file. LoadList creates one instance per row, and all of them share one
 * families path. A missing families file leaves Families empty rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
	public class WorkOrder_Brand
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

			// C:\d\Brand.tsv gives C:\d\Brand_lstFamilies.tsv; repeated Load calls append the
			// families again.
			string fn = string.Format("{0}_lstFamilies.tsv", FT);
			if (File.Exists(fn))
			{
				Families.AddRange(WorkOrder_Brand_Families.LoadList(fn));
			}
		}

		public static List<WorkOrder_Brand> LoadList(string filename)
		{
			List<WorkOrder_Brand> queueItems = new List<WorkOrder_Brand>();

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
						WorkOrder_Brand queueItem_Brand = new WorkOrder_Brand()
						{
							COL_00_Name = sRow[0]
						};
						// The row does not affect the path, so each brand reloads the same file:
						// C:\d\Job_lstBrands.tsv gives C:\d\JobBrands_lstFamilies.tsv.
						string fn = string.Format("{0}_lstFamilies.tsv", FT.Replace("_lst", ""));
						if (File.Exists(fn))
						{
							queueItem_Brand.Families.AddRange(WorkOrder_Brand_Families.LoadList(fn));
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
		/// Starts empty and is filled only by the AddRange calls above.
		/// </summary>
		public List<WorkOrder_Brand_Families> Families = new List<WorkOrder_Brand_Families>();
	}
}

/*
 * Reads twelve-column tab-separated rows of search criteria into string fields and, when present,
 * a per-criterion file of search fields. Load fills this instance from the last data row and then
 * looks for the fields file named after that row's GUID. LoadList builds one instance per data
 * row, each with its own fields file. The first line of each input is skipped, and a wrong column
 * count throws.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
	public class QueueItem_UsageSearchCriteria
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
					// Split keeps empty cells, so blank values count toward the twelve, but a
					// blank line gives one cell and throws.
					if (sRow.Length == 12)
					{
						// Every row overwrites all twelve fields, so the last row's GUID is the
						// one used below.
						COL_00_SearchMethod = sRow[0];
						COL_01_SearchTab = sRow[1];
						COL_02_GUID = sRow[2];
						COL_03_OwnerGUID = sRow[3];
						COL_04_SpecialUse = sRow[4];
						COL_05_Active = sRow[5];
						COL_06_Deleted = sRow[6];
						COL_07_Name = sRow[7];
						COL_08_DateCreated = sRow[8];
						COL_09_DateChanged = sRow[9];
						COL_10_DateDeleted = sRow[10];
						COL_11_RecordType = sRow[11];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			// C:\d\Crit.tsv with GUID 12ab-34cd gives C:\d\Crit_12ab34cd_lstUsageSearchFields.tsv;
			// hyphens are removed before the GUID is placed in the name.
			string fn = string.Format("{0}_{1}_lstUsageSearchFields.tsv", FT, COL_02_GUID.Replace("-", ""));
			// A missing fields file is skipped and UsageSearchFields stays as it was.
			if (File.Exists(fn))
			{
				UsageSearchFields.AddRange(QueueItem_UsageSearchCriteria_UsageSearchFields.LoadList(fn));
			}
		}

		public static List<QueueItem_UsageSearchCriteria> LoadList(string filename)
		{
			List<QueueItem_UsageSearchCriteria> queueItems = new List<QueueItem_UsageSearchCriteria>();

			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					if (sRow.Length == 12)
					{
						QueueItem_UsageSearchCriteria queueItem_UsageSearchCriteria = new QueueItem_UsageSearchCriteria()
						{
							COL_00_SearchMethod = sRow[0],
							COL_01_SearchTab = sRow[1],
							COL_02_GUID = sRow[2],
							COL_03_OwnerGUID = sRow[3],
							COL_04_SpecialUse = sRow[4],
							COL_05_Active = sRow[5],
							COL_06_Deleted = sRow[6],
							COL_07_Name = sRow[7],
							COL_08_DateCreated = sRow[8],
							COL_09_DateChanged = sRow[9],
							COL_10_DateDeleted = sRow[10],
							COL_11_RecordType = sRow[11]
						};
						// C:\d\Job_lstCriteria.tsv gives FT C:\d\Job_lstCriteria, which becomes
						// C:\d\JobCriteria, so GUID 12ab-34cd looks for
						// C:\d\JobCriteria_12ab34cd_lstUsageSearchFields.tsv.
						string fn = string.Format("{0}_{1}_lstUsageSearchFields.tsv", FT.Replace("_lst", ""), queueItem_UsageSearchCriteria.COL_02_GUID.Replace("-", ""));
						// A criterion without a fields file is still added, with an empty list.
						if (File.Exists(fn))
						{
							queueItem_UsageSearchCriteria.UsageSearchFields.AddRange(QueueItem_UsageSearchCriteria_UsageSearchFields.LoadList(fn));
						}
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

		public string COL_00_SearchMethod = string.Empty;
		public string COL_01_SearchTab = string.Empty;
		public string COL_02_GUID = string.Empty;
		public string COL_03_OwnerGUID = string.Empty;
		public string COL_04_SpecialUse = string.Empty;
		public string COL_05_Active = string.Empty;
		public string COL_06_Deleted = string.Empty;
		public string COL_07_Name = string.Empty;
		public string COL_08_DateCreated = string.Empty;
		public string COL_09_DateChanged = string.Empty;
		public string COL_10_DateDeleted = string.Empty;
		public string COL_11_RecordType = string.Empty;

		/// <summary>
		/// Starts empty and is only appended to, so calling Load twice adds the same fields twice.
		/// </summary>
		public List<QueueItem_UsageSearchCriteria_UsageSearchFields> UsageSearchFields = new List<QueueItem_UsageSearchCriteria_UsageSearchFields>();
	}
}

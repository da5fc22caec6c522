/*
 * Reads tab-separated rows of eleven columns into string fields and then reads a companion measure
 * file into the Measure field. Load fills the current instance, and the static LoadList builds one
 * instance per data row. In both, the measure path is the input path with its extension text
 * removed, followed by the row's GUID with hyphens stripped. The first line of the input is read
 * and dropped. Any row whose column count is not eleven stops the whole read with an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
	public class OwnColor_AmountOriginalSearch
	{
		public void Load(string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				// Reads and drops the first line so a header row is never parsed as data; on an
				// empty file this returns null and the loop body never runs.
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					if (sRow.Length == 11)
					{
						// Every row overwrites all eleven fields, so after the loop the instance
						// holds only the last data row's values.
						COL_00_Units = sRow[0];
						COL_01_GUID = sRow[1];
						COL_02_OwnerGUID = sRow[2];
						COL_03_SpecialUse = sRow[3];
						COL_04_Active = sRow[4];
						COL_05_Deleted = sRow[5];
						COL_06_Name = sRow[6];
						COL_07_DateCreated = sRow[7];
						COL_08_DateChanged = sRow[8];
						COL_09_DateDeleted = sRow[9];
						COL_10_RecordType = sRow[10];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			// Runs once, after the loop, so the measure file is chosen by the last row's GUID:
			// C:\d\Job.tsv with GUID 12ab-34cd reads C:\d\Job_12ab34cd_Measure.tsv.
			Measure.Load(FT + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");
		}

		public static List<OwnColor_AmountOriginalSearch> LoadList(string filename)
		{
			List<OwnColor_AmountOriginalSearch> queueItems = new List<OwnColor_AmountOriginalSearch>();

			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					if (sRow.Length == 11)
					{
						OwnColor_AmountOriginalSearch queueItem_AmountOriginalSearch = new OwnColor_AmountOriginalSearch()
						{
							COL_00_Units = sRow[0],
							COL_01_GUID = sRow[1],
							COL_02_OwnerGUID = sRow[2],
							COL_03_SpecialUse = sRow[3],
							COL_04_Active = sRow[4],
							COL_05_Deleted = sRow[5],
							COL_06_Name = sRow[6],
							COL_07_DateCreated = sRow[7],
							COL_08_DateChanged = sRow[8],
							COL_09_DateDeleted = sRow[9],
							COL_10_RecordType = sRow[10]
						};
						// The path is built per row: C:\d\Job_lstAmounts.tsv gives FT
						// C:\d\Job_lstAmounts, and _lst becomes _, so GUID 12ab-34cd reads
						// C:\d\Job_Amounts_12ab34cd_Measure.tsv.
						queueItem_AmountOriginalSearch.Measure.Load(FT.Replace("_lst", "_") + "_" + queueItem_AmountOriginalSearch.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
						queueItems.Add(queueItem_AmountOriginalSearch);
					}
					else
					{
						// Throwing here discards the partly built list, though the using block
						// still closes the reader.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			return queueItems;
		}

		/// <summary>
		/// Column values are kept as raw text and start empty, so fields of rows that were never
		/// read stay empty.
		/// </summary>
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

		public OwnColor_AmountOriginalSearch_Measure Measure = new OwnColor_AmountOriginalSearch_Measure();
	}
}

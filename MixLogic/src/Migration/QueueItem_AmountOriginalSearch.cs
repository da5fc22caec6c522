/*
 * Reads eleven-column tab-separated rows into string fields, either into this instance through
 * Load or into a list through LoadList. Each loaded instance then reads its Measure from a
 * companion file named after the input path and the row's GUID with hyphens removed.
 * QueueItem_AmountOriginalSearch_Measure.Load requires sixteen columns in that file and keeps its
 * last row. The first line of every file is skipped, and any row with the wrong column count
 * throws.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
    public class QueueItem_AmountOriginalSearch
    {
		public void Load(string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				// The header line is read and dropped; if the file is empty the loop never runs
				// and the fields keep their earlier values.
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					if (sRow.Length == 11)
					{
						// Each data row replaces all eleven fields, so only the last row remains
						// after the loop.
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

			// The measure file is read after the loop with the last row's GUID: C:\d\Order.tsv and
			// GUID 12ab-34cd give C:\d\Order_12ab34cd_Measure.tsv.
			Measure.Load(FT + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");
		}

		public static List<QueueItem_AmountOriginalSearch> LoadList(string filename)
		{
			List<QueueItem_AmountOriginalSearch> queueItems = new List<QueueItem_AmountOriginalSearch>();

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
						QueueItem_AmountOriginalSearch queueItem_AmountOriginalSearch = new QueueItem_AmountOriginalSearch()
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
						// The measure is read before the item is added, so a missing or malformed
						// measure file throws and no list is returned; C:\d\Order_lstAmounts.tsv
						// with GUID 12ab-34cd gives C:\d\Order_Amounts_12ab34cd_Measure.tsv.
						queueItem_AmountOriginalSearch.Measure.Load(FT.Replace("_lst", "_") + "_" + queueItem_AmountOriginalSearch.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
						queueItems.Add(queueItem_AmountOriginalSearch);
					}
					else
					{
						// The reader is closed by the using block even when this throws.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			return queueItems;
		}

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
		/// A fresh measure object is created with each instance and filled only by the Load calls
		/// above.
		/// </summary>
		public QueueItem_AmountOriginalSearch_Measure Measure = new QueueItem_AmountOriginalSearch_Measure();
	}
}

/*
 * Reads queue-item amount rows from a headered 11-column tab-separated file. For each row it also
 * loads a Measure child from a sibling file named with that row's GUID from column 1, minus its
 * dashes. Load fills this instance from the last data row and then its Measure, and LoadList does
 * the same for each row into new instances. The Measure path is passed to its loader without an
 * existence check.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	public class QueueItem_AmountLeft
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
		/// Example: for C:\q\AmountLeft.tsv whose last row has GUID 9f-3a, the Measure file read
		/// after the loop is C:\q\AmountLeft_9f3a_Measure.tsv.
		/// </summary>
		public void Load(string filename)
		{
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					// A row with anything other than 11 parts throws before any Measure file is
					// read.
					if (parsed.Length == 11)
					{
						COL_00_Units = parsed[0];
						COL_01_GUID = parsed[1];
						COL_02_OwnerGUID = parsed[2];
						COL_03_SpecialUse = parsed[3];
						COL_04_Active = parsed[4];
						COL_05_Deleted = parsed[5];
						COL_06_Name = parsed[6];
						COL_07_DateCreated = parsed[7];
						COL_08_DateChanged = parsed[8];
						COL_09_DateDeleted = parsed[9];
						COL_10_RecordType = parsed[10];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}
				}
			}

			// Sub object Measure
			Measure.Load(fileNoExtension + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");
		}

		/// <summary>
		/// Created with the record, so Measure is never null, even before any load.
		/// </summary>
		public QueueItem_AmountLeft_Measure Measure = new QueueItem_AmountLeft_Measure();
		public static List<QueueItem_AmountLeft> LoadList(string filename)
		{
			var end = new List<QueueItem_AmountLeft>();
			
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					if (parsed.Length == 11)
					{
						var record = new QueueItem_AmountLeft();
						record.COL_00_Units = parsed[0];
						record.COL_01_GUID = parsed[1];
						record.COL_02_OwnerGUID = parsed[2];
						record.COL_03_SpecialUse = parsed[3];
						record.COL_04_Active = parsed[4];
						record.COL_05_Deleted = parsed[5];
						record.COL_06_Name = parsed[6];
						record.COL_07_DateCreated = parsed[7];
						record.COL_08_DateChanged = parsed[8];
						record.COL_09_DateDeleted = parsed[9];
						record.COL_10_RecordType = parsed[10];
						// Sub object Measure
						record.Measure.Load(fileNoExtension.Replace("_lst", "_") + "_" + record.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
						// In LoadList each _lst in the list path is first replaced by an
						// underscore. C:\q\Item_lstAmountLeft.tsv with GUID 9f-3a gives
						// C:\q\Item_AmountLeft_9f3a_Measure.tsv, the same name Load would use for
						// C:\q\Item_AmountLeft.tsv.
						end.Add(record);

					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}

				}
			}
			
			return end;
		}
	}
}

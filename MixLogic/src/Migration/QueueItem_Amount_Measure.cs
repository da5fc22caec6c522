/*
 * Reads tab-separated rows of sixteen columns into string fields and opens no other file. Load
 * copies each data row into this instance, so the last row is what remains. The static LoadList
 * creates a separate instance per data row and returns them in file order. Both drop the first
 * line of the file and throw on the first row with a different column count.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
	public class QueueItem_Amount_Measure
	{
		public void Load(string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				// Consumes and discards the first line so the loop starts at the first data row;
				// an empty file gives null and no row is read.
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					// A trailing empty cell still counts because Split keeps empty entries, while
					// a blank line splits to one cell and throws.
					if (sRow.Length == 16)
					{
						COL_00_TypeOfMeasure = sRow[0];
						COL_01_Singular = sRow[1];
						COL_02_Plural = sRow[2];
						COL_03_AbbreviationSingular = sRow[3];
						COL_04_AbbreviationPlural = sRow[4];
						COL_05_ConversionToBase = sRow[5];
						COL_06_GUID = sRow[6];
						COL_07_OwnerGUID = sRow[7];
						COL_08_SpecialUse = sRow[8];
						COL_09_Active = sRow[9];
						COL_10_Deleted = sRow[10];
						COL_11_Name = sRow[11];
						COL_12_DateCreated = sRow[12];
						COL_13_DateChanged = sRow[13];
						COL_14_DateDeleted = sRow[14];
						COL_15_RecordType = sRow[15];
					}
					else
					{
						// Stops reading at once; fields written from earlier rows are not rolled
						// back.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}
		}

		public static List<QueueItem_Amount_Measure> LoadList(string filename)
		{
			List<QueueItem_Amount_Measure> queueItems = new List<QueueItem_Amount_Measure>();

			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					if (sRow.Length == 16)
					{
						QueueItem_Amount_Measure queueItem_Amount_Measure = new QueueItem_Amount_Measure
						{
							COL_00_TypeOfMeasure = sRow[0],
							COL_01_Singular = sRow[1],
							COL_02_Plural = sRow[2],
							COL_03_AbbreviationSingular = sRow[3],
							COL_04_AbbreviationPlural = sRow[4],
							COL_05_ConversionToBase = sRow[5],
							COL_06_GUID = sRow[6],
							COL_07_OwnerGUID = sRow[7],
							COL_08_SpecialUse = sRow[8],
							COL_09_Active = sRow[9],
							COL_10_Deleted = sRow[10],
							COL_11_Name = sRow[11],
							COL_12_DateCreated = sRow[12],
							COL_13_DateChanged = sRow[13],
							COL_14_DateDeleted = sRow[14],
							COL_15_RecordType = sRow[15]
						};
						// A new object per row keeps the rows independent, unlike Load, which
						// reuses one instance.
						queueItems.Add(queueItem_Amount_Measure);
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}

			return queueItems;
		}

		/// <summary>
		/// All columns are kept as text, including ConversionToBase and the date fields, so callers
		/// parse them themselves.
		/// </summary>
		public string COL_00_TypeOfMeasure = string.Empty;
		public string COL_01_Singular = string.Empty;
		public string COL_02_Plural = string.Empty;
		public string COL_03_AbbreviationSingular = string.Empty;
		public string COL_04_AbbreviationPlural = string.Empty;
		public string COL_05_ConversionToBase = string.Empty;
		public string COL_06_GUID = string.Empty;
		public string COL_07_OwnerGUID = string.Empty;
		public string COL_08_SpecialUse = string.Empty;
		public string COL_09_Active = string.Empty;
		public string COL_10_Deleted = string.Empty;
		public string COL_11_Name = string.Empty;
		public string COL_12_DateCreated = string.Empty;
		public string COL_13_DateChanged = string.Empty;
		public string COL_14_DateDeleted = string.Empty;
		public string COL_15_RecordType = string.Empty;
	}
}

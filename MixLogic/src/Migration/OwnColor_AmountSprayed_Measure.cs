/*
 * Maps tab-separated rows of sixteen columns onto string fields, one row per instance, and opens
 * no other file. Load fills the current instance and ends with the values of the last data row.
 * The static LoadList builds a new instance for each data row and returns them in file order. Both
 * skip the first line and throw as soon as a row has a different column count.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace MixLogic.Migration
{
    public class OwnColor_AmountSprayed_Measure
    {
		public void Load(string filename)
		{
			FileInfo fileInfo = new FileInfo(filename);
			string FT = fileInfo.FullName.Replace(fileInfo.Extension, "");

			using (StreamReader reader = new StreamReader(filename))
			{
				// The first line is consumed here and overwritten by the loop condition, so it
				// never reaches the column check.
				string sLine = reader.ReadLine();
				while ((sLine = reader.ReadLine()) != null)
				{
					string[] sRow = sLine.Split('\t');
					// Split keeps empty entries, so a line with fifteen tabs gives sixteen cells
					// even when some are blank; a blank line gives one cell and fails this check.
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
						// No later row is read, and fields already set from earlier rows stay set
						// on this instance.
						throw new Exception(string.Format("File {0} has invalid format.", filename));
					}
				}
			}
		}

		public static List<OwnColor_AmountSprayed_Measure> LoadList(string filename)
		{
			List<OwnColor_AmountSprayed_Measure> queueItems = new List<OwnColor_AmountSprayed_Measure>();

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
						OwnColor_AmountSprayed_Measure queueItem_AmountOriginalSearch_Measure = new OwnColor_AmountSprayed_Measure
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
						// Items are added in file order, and the list is returned only when every
						// data row has sixteen columns.
						queueItems.Add(queueItem_AmountOriginalSearch_Measure);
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
		/// All sixteen values stay as text; ConversionToBase and the date columns are not parsed or
		/// checked here.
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

/*
 * Reads search-criteria rows from a headered tab-separated file with exactly 12 columns per data
 * row, with column N going to the field prefixed COL_N. Load fills this instance and keeps the
 * last row, while LoadList returns one new instance per row. Neither method looks for child files,
 * and any row with another column count throws.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	/// <summary>
	/// Every field is raw text that defaults to empty. The GUID is column 2 here, not an index
	/// shared with the other record types.
	/// </summary>
	public class OwnColor_UsageSearchCriteria
	{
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

		public void Load(string filename)
		{
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				// The header is discarded, and an empty or header-only file leaves these fields
				// unchanged.
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					// Example: a row of 11 tabs splits into 12 parts and is accepted even if all
					// its values are blank.
					if (parsed.Length == 12)
					{
						COL_00_SearchMethod = parsed[0];
						COL_01_SearchTab = parsed[1];
						COL_02_GUID = parsed[2];
						COL_03_OwnerGUID = parsed[3];
						COL_04_SpecialUse = parsed[4];
						COL_05_Active = parsed[5];
						COL_06_Deleted = parsed[6];
						COL_07_Name = parsed[7];
						COL_08_DateCreated = parsed[8];
						COL_09_DateChanged = parsed[9];
						COL_10_DateDeleted = parsed[10];
						COL_11_RecordType = parsed[11];
					}
					else
					{
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}
				}
			}
		}
		public static List<OwnColor_UsageSearchCriteria> LoadList(string filename)
		{
			var end = new List<OwnColor_UsageSearchCriteria>();
			
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					// An exact match is required, so both a shorter row and one with an extra
					// trailing tab throw, and the whole list is lost.
					if (parsed.Length == 12)
					{
						var record = new OwnColor_UsageSearchCriteria();
						record.COL_00_SearchMethod = parsed[0];
						record.COL_01_SearchTab = parsed[1];
						record.COL_02_GUID = parsed[2];
						record.COL_03_OwnerGUID = parsed[3];
						record.COL_04_SpecialUse = parsed[4];
						record.COL_05_Active = parsed[5];
						record.COL_06_Deleted = parsed[6];
						record.COL_07_Name = parsed[7];
						record.COL_08_DateCreated = parsed[8];
						record.COL_09_DateChanged = parsed[9];
						record.COL_10_DateDeleted = parsed[10];
						record.COL_11_RecordType = parsed[11];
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

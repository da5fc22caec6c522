/*
 * Reads tab-separated amount records of 11 text columns each from a file whose first line is a
 * header, then loads one child measure record from a second file named after the source path and
 * the record's GUID. Load fills the current instance, which ends up holding the values of the last
 * data row. The static LoadList builds one new instance per row and derives each child path after
 * turning "_lst" into "_". Any row whose column count is not exactly 11 aborts the read with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Translation.Essentials;
namespace MixLogic.Migration
{
	public class OwnColor_AmountOfFinalColor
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
		/// Created with the instance so Load and LoadList can fill it in place; its values come
		/// from the separate _Measure.tsv file, not from the amount row.
		/// </summary>
		public OwnColor_AmountOfFinalColor_Measure Measure = new OwnColor_AmountOfFinalColor_Measure();


		public void Load(string filename)
		{
			FileInfo SourceFile = new FileInfo(filename);
			// The source path without its extension, used as the stem for the child file:
			// "C:\d\Amount.tsv" gives "C:\d\Amount".
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");
			// Amount 
			//  *COL_00_Units    
			//  *COL_01_GUID
			//   COL_02_OwnerGUID    
			//  *COL_03_SpecialUse    
			//   COL_04_Active
			//   COL_05_Deleted
			//  *COL_06_Name
			//   COL_07_DateCreated
			//  *COL_08_DateChanged
			//   COL_09_DateDeleted
			//   COL_10_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				// The first line is read only to skip the header; its contents are not checked.
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					string[] cols = line.Split('\t');
					// A blank line splits into a single column and fails this check too.
					if (cols.Length == 11)
					{
						COL_00_Units = cols[0];
						COL_01_GUID = cols[1];
						COL_02_OwnerGUID = cols[2];
						COL_03_SpecialUse = cols[3];
						COL_04_Active = cols[4];
						COL_05_Deleted = cols[5];
						COL_06_Name = cols[6];
						COL_07_DateCreated = cols[7];
						COL_08_DateChanged = cols[8];
						COL_09_DateDeleted = cols[9];
						COL_10_RecordType = cols[10];

					}
					else
					{
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
			// Load related tree
			Measure.Load(PathWithoutExtension + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");

		}

		public static List<OwnColor_AmountOfFinalColor> LoadList(string filename)
		{
			List<OwnColor_AmountOfFinalColor> List = new List<OwnColor_AmountOfFinalColor>();

			FileInfo SourceFile = new FileInfo(filename);
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");

			// Amount 
			//  *COL_00_Units    
			//  *COL_01_GUID
			//   COL_02_OwnerGUID    
			//  *COL_03_SpecialUse    
			//   COL_04_Active
			//   COL_05_Deleted
			//  *COL_06_Name
			//   COL_07_DateCreated
			//  *COL_08_DateChanged
			//   COL_09_DateDeleted
			//   COL_10_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					string[] cols = line.Split('\t');
					if (cols.Length == 11)
					{
						OwnColor_AmountOfFinalColor Item = new OwnColor_AmountOfFinalColor()
						{
							COL_00_Units = cols[0],
							COL_01_GUID = cols[1],
							COL_02_OwnerGUID = cols[2],
							COL_03_SpecialUse = cols[3],
							COL_04_Active = cols[4],
							COL_05_Deleted = cols[5],
							COL_06_Name = cols[6],
							COL_07_DateCreated = cols[7],
							COL_08_DateChanged = cols[8],
							COL_09_DateDeleted = cols[9],
							COL_10_RecordType = cols[10],
						};
						// Load related tree
						Item.Measure.Load(PathWithoutExtension.Replace("_lst", "_") + "_" + Item.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

						List.Add(Item);
					}
					else
					{
						// Thrown from inside the using block, so the reader is closed and the
						// caller gets no partial list.
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
			return List;
		}
	}
}

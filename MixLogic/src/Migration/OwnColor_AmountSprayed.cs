/*
 * Parses sprayed-amount rows of 11 tab-separated text columns after a header line, then loads a
 * related measure from a sibling file. That file's name combines the source stem with the row's
 * GUID, hyphens removed. Load keeps one record in this instance, overwritten by every data row so
 * the last row wins, and then reads that record's measure. LoadList returns a new instance per
 * row, each with its own measure loaded before it is added. A row with a column count other than
 * 11 ends the read with an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Translation.Essentials;
namespace MixLogic.Migration
{
	public class OwnColor_AmountSprayed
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
		/// Always present, so Load and LoadList can call its Load without a null check.
		/// </summary>
		public OwnColor_AmountSprayed_Measure Measure = new OwnColor_AmountSprayed_Measure();


		public void Load(string filename)
		{
			FileInfo SourceFile = new FileInfo(filename);
			// The stem for the child path: "D:\x\Sprayed.tsv" becomes "D:\x\Sprayed".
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
					// A line with 10 or 12 fields, or an empty line, fails here.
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

		/// <summary>
		/// The child file is loaded for each row as it is read, so a list of n rows means n extra
		/// file reads while the source file stays open.
		/// </summary>
		public static List<OwnColor_AmountSprayed> LoadList(string filename)
		{
			List<OwnColor_AmountSprayed> List = new List<OwnColor_AmountSprayed>();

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
						OwnColor_AmountSprayed Item = new OwnColor_AmountSprayed()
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
						// Ends the whole call, so none of the items built so far reach the caller.
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
			return List;
		}
	}
}

/*
 * Reads measure records of 16 tab-separated text columns from a file whose first line is a header,
 * and opens no child files. Load copies each data row into the current instance in turn, so the
 * instance ends holding the last row. The static LoadList returns a new instance per row in file
 * order. A row with any other column count aborts the read with an exception, and no column is
 * parsed or converted; every value stays the raw text from the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Translation.Essentials;

namespace MixLogic.Migration
{
	/// <summary>
	/// Holds one measure row; each COL_nn field takes column nn of the row, counting from zero.
	/// </summary>
	public class OwnColor_AmountOfPreTintColor_Measure
	{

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

		/// <summary>
		/// With several data rows, each one overwrites the fields set by the row before it; a file
		/// with only a header, or an empty file, leaves the fields as they were.
		/// </summary>
		public void Load(string filename)
		{
			FileInfo SourceFile = new FileInfo(filename);
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");
			// Amount 
			//  *COL_00_TypeOfMeasure
			//  *COL_01_Singular
			//  *COL_02_Plural
			//   COL_03_AbbreviationSingular
			//   COL_04_AbbreviationPlural
			//   COL_05_ConversionToBase
			//   COL_06_GUID
			//   COL_07_OwnerGUID
			//   COL_08_SpecialUse
			//   COL_09_Active
			//   COL_10_Deleted
			//   COL_11_Name
			//   COL_12_DateCreated
			//   COL_13_DateChanged
			//   COL_14_DateDeleted
			//   COL_15_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				// Reading the header first keeps it from being parsed as data; on a completely
				// empty file, ReadLine returns null here and the loop below never runs.
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					string[] cols = line.Split('\t');
					// Exactly 16 columns are required: a value containing a tab, or a missing
					// trailing column, changes the count and fails the row.
					if (cols.Length == 16)
					{
						COL_00_TypeOfMeasure = cols[0];
						COL_01_Singular = cols[1];
						COL_02_Plural = cols[2];
						COL_03_AbbreviationSingular = cols[3];
						COL_04_AbbreviationPlural = cols[4];
						COL_05_ConversionToBase = cols[5];
						COL_06_GUID = cols[6];
						COL_07_OwnerGUID = cols[7];
						COL_08_SpecialUse = cols[8];
						COL_09_Active = cols[9];
						COL_10_Deleted = cols[10];
						COL_11_Name = cols[11];
						COL_12_DateCreated = cols[12];
						COL_13_DateChanged = cols[13];
						COL_14_DateDeleted = cols[14];
						COL_15_RecordType = cols[15];

					}
					else
					{
						// Fields assigned from earlier rows stay set when this throws; the using
						// block still closes the reader.
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty list when the file has only a header; a malformed row throws, so the
		/// rows read before it are discarded.
		/// </summary>
		public static List<OwnColor_AmountOfPreTintColor_Measure> LoadList(string filename)
		{
			List<OwnColor_AmountOfPreTintColor_Measure> List = new List<OwnColor_AmountOfPreTintColor_Measure>();

			FileInfo SourceFile = new FileInfo(filename);
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");
			// Amount 
			//  *COL_00_TypeOfMeasure
			//  *COL_01_Singular
			//  *COL_02_Plural
			//   COL_03_AbbreviationSingular
			//   COL_04_AbbreviationPlural
			//   COL_05_ConversionToBase
			//   COL_06_GUID
			//   COL_07_OwnerGUID
			//   COL_08_SpecialUse
			//   COL_09_Active
			//   COL_10_Deleted
			//   COL_11_Name
			//   COL_12_DateCreated
			//   COL_13_DateChanged
			//   COL_14_DateDeleted
			//   COL_15_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					string[] cols = line.Split('\t');
					// Applies the same exact-16 rule as Load, before any index is read.
					if (cols.Length == 16)
					{
						OwnColor_AmountOfPreTintColor_Measure Item = new OwnColor_AmountOfPreTintColor_Measure()
						{
							COL_00_TypeOfMeasure = cols[0],
							COL_01_Singular = cols[1],
							COL_02_Plural = cols[2],
							COL_03_AbbreviationSingular = cols[3],
							COL_04_AbbreviationPlural = cols[4],
							COL_05_ConversionToBase = cols[5],
							COL_06_GUID = cols[6],
							COL_07_OwnerGUID = cols[7],
							COL_08_SpecialUse = cols[8],
							COL_09_Active = cols[9],
							COL_10_Deleted = cols[10],
							COL_11_Name = cols[11],
							COL_12_DateCreated = cols[12],
							COL_13_DateChanged = cols[13],
							COL_14_DateDeleted = cols[14],
							COL_15_RecordType = cols[15],
						};

						// Items are added in file order, one per data row, with no check for
						// duplicate GUIDs.
						List.Add(Item);
					}
					else
					{
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
			return List;
		}
	}
}

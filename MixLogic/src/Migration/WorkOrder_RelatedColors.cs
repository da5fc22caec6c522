/*
 * Parses related color rows from a tab-separated file: one header line followed by data rows of
 * exactly 40 text columns. Load writes each row's columns into this instance's fields, so after
 * the loop it holds the final row. LoadList returns a fresh instance for every row in the order
 * read. The columns use the same 40 names, in the same order, as the usage records, and as with
 * those records no related file is opened and nothing is parsed beyond splitting on tabs. A row
 * with any other column count throws and ends the read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Translation.Essentials;
namespace MixLogic.Migration
{
	/// <summary>
	/// Each COL_nn field takes the text at zero-based index nn of a row; values are never trimmed
	/// or converted.
	/// </summary>
	public class WorkOrder_RelatedColors
	{

		/// <summary>
		/// Indexes 0 to 29 come before the ten GUID-to-RecordType columns at 30 to 39; inserting a
		/// field anywhere shifts every index after it in both methods.
		/// </summary>
		public string COL_00_RGBColor = string.Empty;
		public string COL_01_CodeSystem = string.Empty;
		public string COL_02_ColorCode = string.Empty;
		public string COL_03_MixLogicCode = string.Empty;
		public string COL_04_ColorMap = string.Empty;
		public string COL_05_Make = string.Empty;
		public string COL_06_Model = string.Empty;
		public string COL_07_YearFirstUsed = string.Empty;
		public string COL_08_YearLastUsed = string.Empty;
		public string COL_09_ColorGroup = string.Empty;
		public string COL_10_ColorDescription = string.Empty;
		public string COL_11_PartName = string.Empty;
		public string COL_12_ManufacturerType = string.Empty;
		public string COL_13_VehicleType = string.Empty;
		public string COL_14_ColorRole = string.Empty;
		public string COL_15_KindOfPosition = string.Empty;
		public string COL_16_KindOfVariation = string.Empty;
		public string COL_17_OTOP = string.Empty;
		public string COL_18_Country = string.Empty;
		public string COL_19_Owner = string.Empty;
		public string COL_20_ExternalColorID = string.Empty;
		public string COL_21_ProductNumbers = string.Empty;
		public string COL_22_PastMixCount = string.Empty;
		public string COL_23_HasOwnVariant = string.Empty;
		public string COL_24_HasColorSwatch = string.Empty;
		public string COL_25_IsOwnVariant = string.Empty;
		public string COL_26_OwnColorDescription = string.Empty;
		public string COL_27_HTMLColor = string.Empty;
		public string COL_28_UsageType = string.Empty;
		public string COL_29_Notes = string.Empty;
		/// <summary>
		/// The GUID is stored as read, hyphens included; unlike the amount and ratio records,
		/// nothing here strips them to build a file name.
		/// </summary>
		public string COL_30_GUID = string.Empty;
		public string COL_31_OwnerGUID = string.Empty;
		public string COL_32_SpecialUse = string.Empty;
		public string COL_33_Active = string.Empty;
		public string COL_34_Deleted = string.Empty;
		public string COL_35_Name = string.Empty;
		public string COL_36_DateCreated = string.Empty;
		public string COL_37_DateChanged = string.Empty;
		public string COL_38_DateDeleted = string.Empty;
		public string COL_39_RecordType = string.Empty;

		/// <summary>
		/// Calling Load on an instance that already holds data overwrites it row by row; a
		/// header-only file leaves the earlier values in place.
		/// </summary>
		public void Load(string filename)
		{
			FileInfo SourceFile = new FileInfo(filename);
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");
			// Colors 
			//   COL_00_RGBColor
			//  *COL_01_CodeSystem
			//  *COL_02_ColorCode
			//   COL_03_MixLogicCode
			//   COL_04_ColorMap
			//  *COL_05_Make
			//  *COL_06_Model
			//   COL_07_YearFirstUsed
			//   COL_08_YearLastUsed
			//   COL_09_ColorGroup
			//  *COL_10_ColorDescription
			//  *COL_11_PartName
			//   COL_12_ManufacturerType
			//   COL_13_VehicleType
			//   COL_14_ColorRole
			//   COL_15_KindOfPosition
			//   COL_16_KindOfVariation
			//   COL_17_OTOP
			//  *COL_18_Country
			//   COL_19_Owner
			//   COL_20_ExternalColorID
			//   COL_21_ProductNumbers
			//   COL_22_PastMixCount
			//   COL_23_HasOwnVariant
			//   COL_24_HasColorSwatch
			//   COL_25_IsOwnVariant
			//  *COL_26_OwnColorDescription
			//   COL_27_HTMLColor
			//   COL_28_UsageType
			//  *COL_29_Notes
			//  *COL_30_GUID
			//  *COL_31_OwnerGUID
			//  *COL_32_SpecialUse
			//  *COL_33_Active
			//   COL_34_Deleted
			//  *COL_35_Name
			//   COL_36_DateCreated
			//   COL_37_DateChanged
			//   COL_38_DateDeleted
			//   COL_39_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				// Discards the header line without reading its contents; a null here on an empty
				// file makes the loop below end at once.
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					// Empty fields survive Split, so "a\t\tc" gives three columns with an empty
					// middle one.
					string[] cols = line.Split('\t');
					// Only exactly 40 passes: a blank line gives 1 column and a trailing tab gives
					// 41.
					if (cols.Length == 40)
					{
						// This index order must mirror the initializer in LoadList, because the
						// two mappings are written out separately.
						COL_00_RGBColor = cols[0];
						COL_01_CodeSystem = cols[1];
						COL_02_ColorCode = cols[2];
						COL_03_MixLogicCode = cols[3];
						COL_04_ColorMap = cols[4];
						COL_05_Make = cols[5];
						COL_06_Model = cols[6];
						COL_07_YearFirstUsed = cols[7];
						COL_08_YearLastUsed = cols[8];
						COL_09_ColorGroup = cols[9];
						COL_10_ColorDescription = cols[10];
						COL_11_PartName = cols[11];
						COL_12_ManufacturerType = cols[12];
						COL_13_VehicleType = cols[13];
						COL_14_ColorRole = cols[14];
						COL_15_KindOfPosition = cols[15];
						COL_16_KindOfVariation = cols[16];
						COL_17_OTOP = cols[17];
						COL_18_Country = cols[18];
						COL_19_Owner = cols[19];
						COL_20_ExternalColorID = cols[20];
						COL_21_ProductNumbers = cols[21];
						COL_22_PastMixCount = cols[22];
						COL_23_HasOwnVariant = cols[23];
						COL_24_HasColorSwatch = cols[24];
						COL_25_IsOwnVariant = cols[25];
						COL_26_OwnColorDescription = cols[26];
						COL_27_HTMLColor = cols[27];
						COL_28_UsageType = cols[28];
						COL_29_Notes = cols[29];
						COL_30_GUID = cols[30];
						COL_31_OwnerGUID = cols[31];
						COL_32_SpecialUse = cols[32];
						COL_33_Active = cols[33];
						COL_34_Deleted = cols[34];
						COL_35_Name = cols[35];
						COL_36_DateCreated = cols[36];
						COL_37_DateChanged = cols[37];
						COL_38_DateDeleted = cols[38];
						COL_39_RecordType = cols[39];
					}
					else
					{
						// Values from earlier rows remain assigned when this throws, and the using
						// block closes the reader before the exception leaves.
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
		}

		/// <summary>
		/// Builds the result from scratch on each call; the list is the only state kept between
		/// rows.
		/// </summary>
		public static List<WorkOrder_RelatedColors> LoadList(string filename)
		{
			List<WorkOrder_RelatedColors> List = new List<WorkOrder_RelatedColors>();

			FileInfo SourceFile = new FileInfo(filename);
			string PathWithoutExtension = SourceFile.FullName.Replace(SourceFile.Extension, "");
			// Colors 
			//   COL_00_RGBColor
			//  *COL_01_CodeSystem
			//  *COL_02_ColorCode
			//   COL_03_MixLogicCode
			//   COL_04_ColorMap
			//  *COL_05_Make
			//  *COL_06_Model
			//   COL_07_YearFirstUsed
			//   COL_08_YearLastUsed
			//   COL_09_ColorGroup
			//  *COL_10_ColorDescription
			//  *COL_11_PartName
			//   COL_12_ManufacturerType
			//   COL_13_VehicleType
			//   COL_14_ColorRole
			//   COL_15_KindOfPosition
			//   COL_16_KindOfVariation
			//   COL_17_OTOP
			//  *COL_18_Country
			//   COL_19_Owner
			//   COL_20_ExternalColorID
			//   COL_21_ProductNumbers
			//   COL_22_PastMixCount
			//   COL_23_HasOwnVariant
			//   COL_24_HasColorSwatch
			//   COL_25_IsOwnVariant
			//  *COL_26_OwnColorDescription
			//   COL_27_HTMLColor
			//   COL_28_UsageType
			//  *COL_29_Notes
			//  *COL_30_GUID
			//  *COL_31_OwnerGUID
			//  *COL_32_SpecialUse
			//  *COL_33_Active
			//   COL_34_Deleted
			//  *COL_35_Name
			//   COL_36_DateCreated
			//   COL_37_DateChanged
			//   COL_38_DateDeleted
			//   COL_39_RecordType
			using (StreamReader file = new StreamReader(filename))
			{
				// Skips the header so it never becomes an item; no column names are checked.
				string header = file.ReadLine();
				string line;
				while ((line = file.ReadLine()) != null)
				{
					// Splits on a single tab character only; a value holding a tab breaks its row
					// into extra columns.
					string[] cols = line.Split('\t');
					// Guards the indexes 0 to 39 used just below.
					if (cols.Length == 40)
					{
						// A new object per row, so items do not share field values with one
						// another.
						WorkOrder_RelatedColors Item = new WorkOrder_RelatedColors()
						{
							COL_00_RGBColor = cols[0],
							COL_01_CodeSystem = cols[1],
							COL_02_ColorCode = cols[2],
							COL_03_MixLogicCode = cols[3],
							COL_04_ColorMap = cols[4],
							COL_05_Make = cols[5],
							COL_06_Model = cols[6],
							COL_07_YearFirstUsed = cols[7],
							COL_08_YearLastUsed = cols[8],
							COL_09_ColorGroup = cols[9],
							COL_10_ColorDescription = cols[10],
							COL_11_PartName = cols[11],
							COL_12_ManufacturerType = cols[12],
							COL_13_VehicleType = cols[13],
							COL_14_ColorRole = cols[14],
							COL_15_KindOfPosition = cols[15],
							COL_16_KindOfVariation = cols[16],
							COL_17_OTOP = cols[17],
							COL_18_Country = cols[18],
							COL_19_Owner = cols[19],
							COL_20_ExternalColorID = cols[20],
							COL_21_ProductNumbers = cols[21],
							COL_22_PastMixCount = cols[22],
							COL_23_HasOwnVariant = cols[23],
							COL_24_HasColorSwatch = cols[24],
							COL_25_IsOwnVariant = cols[25],
							COL_26_OwnColorDescription = cols[26],
							COL_27_HTMLColor = cols[27],
							COL_28_UsageType = cols[28],
							COL_29_Notes = cols[29],
							COL_30_GUID = cols[30],
							COL_31_OwnerGUID = cols[31],
							COL_32_SpecialUse = cols[32],
							COL_33_Active = cols[33],
							COL_34_Deleted = cols[34],
							COL_35_Name = cols[35],
							COL_36_DateCreated = cols[36],
							COL_37_DateChanged = cols[37],
							COL_38_DateDeleted = cols[38],
							COL_39_RecordType = cols[39],
						};

						// Appended in the order rows appear in the file; duplicate GUIDs are kept
						// as separate items.
						List.Add(Item);
					}
					else
					{
						// A single bad row aborts the whole call, and the rows already collected
						// are not returned.
						throw new System.Exception(String.Format(trx("File {0} has invalid format."), filename));
					}
				}
			}
			// An empty list, not null, comes back when the file has a header and no data rows.
			return List;
		}
	}
}

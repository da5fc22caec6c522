/*
 * Reads the colorant rows of a formula from a headered tab-separated file where every data row
 * must split into exactly 81 columns, with column N landing in the field prefixed COL_N. LoadList
 * is the path OwnColor_Formula uses; it returns one instance per row for that formula's Colorants
 * list. Load instead fills the current instance and ends holding the last row. Neither method
 * looks for child files, so this type is a leaf of the load tree, and grams, prices and
 * percentages are kept as the exact text of the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
	/// <summary>
	/// One colorant line. Its 81 string fields are public and default to empty, and the two-digit
	/// number in each name is the zero-based column index used by both loaders.
	/// </summary>
	public class OwnColor_Formula_Colorants
	{
		/// <summary>
		/// Columns 0 and 10 are both named IngredientNr, and columns 2 and 14 are both named
		/// AdditiveType. They are separate fields filled from separate columns, so which one a
		/// caller reads matters.
		/// </summary>
		public string COL_00_IngredientNr = string.Empty;
		public string COL_01_WeightPct = string.Empty;
		public string COL_02_AdditiveType = string.Empty;
		public string COL_03_ColorantGroup = string.Empty;
		public string COL_04_ColorantProductSequence = string.Empty;
		public string COL_05_PriceFactor = string.Empty;
		/// <summary>
		/// The grams, weights and quantities below are strings, so any arithmetic needs parsing by
		/// the caller, using whatever number format the file carries.
		/// </summary>
		public string COL_06_FinalColorActualGrams = string.Empty;
		public string COL_07_FinalColorTargetGrams = string.Empty;
		public string COL_08_FinalColorStatus = string.Empty;
		public string COL_09_ProductNr = string.Empty;
		public string COL_10_IngredientNr = string.Empty;
		public string COL_11_IngredientName = string.Empty;
		public string COL_12_IngredientDescription = string.Empty;
		public string COL_13_SpecificGravity = string.Empty;
		public string COL_14_AdditiveType = string.Empty;
		public string COL_15_AdditiveGroup = string.Empty;
		public string COL_16_RTSIngredient = string.Empty;
		/// <summary>
		/// Tolerance columns 17 and 18 sit beside the target, upper and lower gram columns 22 to
		/// 24. The loader does not check that these values agree with each other.
		/// </summary>
		public string COL_17_ToleranceUnder = string.Empty;
		public string COL_18_ToleranceOver = string.Empty;
		public string COL_19_SequenceNr = string.Empty;
		public string COL_20_BaseGrams = string.Empty;
		public string COL_21_OriginalGrams = string.Empty;
		public string COL_22_TargetGrams = string.Empty;
		public string COL_23_UpperGrams = string.Empty;
		public string COL_24_LowerGrams = string.Empty;
		public string COL_25_ActualGrams = string.Empty;
		public string COL_26_TintedGrams = string.Empty;
		public string COL_27_StockGrams = string.Empty;
		public string COL_28_MixStatus = string.Empty;
		/// <summary>
		/// Price and cost columns 29 to 32, 39, 40, 53 and 54 are copied verbatim, so an empty
		/// column yields an empty string, not zero.
		/// </summary>
		public string COL_29_ListPrice = string.Empty;
		public string COL_30_OwnCost = string.Empty;
		public string COL_31_ListCost = string.Empty;
		public string COL_32_OwnPrice = string.Empty;
		public string COL_33_QuantityOnHand = string.Empty;
		public string COL_34_IsSelected = string.Empty;
		public string COL_35_IsStockingUnit = string.Empty;
		public string COL_36_OpenQuantity = string.Empty;
		public string COL_37_DesiredQuantity = string.Empty;
		public string COL_38_OnOrderQuantity = string.Empty;
		public string COL_39_PricePerLiter = string.Empty;
		public string COL_40_PricePerGram = string.Empty;
		/// <summary>
		/// The VOC and weight-percent columns 41 to 52 are likewise raw text, with no range or sum
		/// checked.
		/// </summary>
		public string COL_41_VOCDry = string.Empty;
		public string COL_42_VOCDryMinusExempt = string.Empty;
		public string COL_43_VOCTotal = string.Empty;
		public string COL_44_VOCTotalMinusExempt = string.Empty;
		public string COL_45_ContainsLead = string.Empty;
		public string COL_46_PriceRegion = string.Empty;
		public string COL_47_WeightPercentAcetone = string.Empty;
		public string COL_48_WeightPercentPctbf = string.Empty;
		public string COL_49_WeightPercentWater = string.Empty;
		public string COL_50_WeightPercentSolidMaterial = string.Empty;
		public string COL_51_WeightPercentMA = string.Empty;
		public string COL_52_WeightPercentTBA = string.Empty;
		public string COL_53_CostPerLiter = string.Empty;
		public string COL_54_CostPerGram = string.Empty;
		/// <summary>
		/// Columns 55 to 70 carry brand, family, category and product catalogue text, again
		/// unparsed.
		/// </summary>
		public string COL_55_BrandNumber = string.Empty;
		public string COL_56_BrandDescription = string.Empty;
		public string COL_57_ProductFamilyNumber = string.Empty;
		public string COL_58_ProductFamilyDescription = string.Empty;
		public string COL_59_ProductCategoryNumber = string.Empty;
		public string COL_60_ProductCategoryDescription = string.Empty;
		public string COL_61_BarCode = string.Empty;
		public string COL_62_CreateDate = string.Empty;
		public string COL_63_Description = string.Empty;
		public string COL_64_Status = string.Empty;
		public string COL_65_UnitOfMeasure = string.Empty;
		public string COL_66_MarketingItemNumber = string.Empty;
		public string COL_67_MSDSNumber = string.Empty;
		public string COL_68_NetWeight = string.Empty;
		public string COL_69_Size = string.Empty;
		public string COL_70_ProductId = string.Empty;
		/// <summary>
		/// The trailing columns 71 to 80 (GUID, owner, flags, name, dates, record type) match the
		/// ten columns ending the other record types here except WorkOrder_Brand_Families, only
		/// shifted to start at index 71.
		/// </summary>
		public string COL_71_GUID = string.Empty;
		public string COL_72_OwnerGUID = string.Empty;
		public string COL_73_SpecialUse = string.Empty;
		public string COL_74_Active = string.Empty;
		public string COL_75_Deleted = string.Empty;
		public string COL_76_Name = string.Empty;
		public string COL_77_DateCreated = string.Empty;
		public string COL_78_DateChanged = string.Empty;
		public string COL_79_DateDeleted = string.Empty;
		public string COL_80_RecordType = string.Empty;

		/// <summary>
		/// Fills this instance from the file. Each valid row overwrites all 81 fields, so two data
		/// rows leave only the second, and a header-only file leaves the fields as they were.
		/// </summary>
		public void Load(string filename)
		{
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				// Reads past the header line, and the while condition then fetches the first data
				// row. On an empty file both reads return null.
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					// The count must be exact: a row with 80 tabs splits into 81 parts and passes,
					// while 79 or 81 tabs throw. Split has no quoting, so a tab inside a value
					// adds a part and fails the row.
					if (parsed.Length == 81)
					{
						COL_00_IngredientNr = parsed[0];
						// WeightPct is stored as the text written in the file; nothing checks that
						// the values across rows add up to any total.
						COL_01_WeightPct = parsed[1];
						COL_02_AdditiveType = parsed[2];
						COL_03_ColorantGroup = parsed[3];
						COL_04_ColorantProductSequence = parsed[4];
						COL_05_PriceFactor = parsed[5];
						COL_06_FinalColorActualGrams = parsed[6];
						COL_07_FinalColorTargetGrams = parsed[7];
						COL_08_FinalColorStatus = parsed[8];
						COL_09_ProductNr = parsed[9];
						COL_10_IngredientNr = parsed[10];
						COL_11_IngredientName = parsed[11];
						COL_12_IngredientDescription = parsed[12];
						COL_13_SpecificGravity = parsed[13];
						COL_14_AdditiveType = parsed[14];
						COL_15_AdditiveGroup = parsed[15];
						COL_16_RTSIngredient = parsed[16];
						COL_17_ToleranceUnder = parsed[17];
						COL_18_ToleranceOver = parsed[18];
						COL_19_SequenceNr = parsed[19];
						COL_20_BaseGrams = parsed[20];
						COL_21_OriginalGrams = parsed[21];
						COL_22_TargetGrams = parsed[22];
						COL_23_UpperGrams = parsed[23];
						COL_24_LowerGrams = parsed[24];
						COL_25_ActualGrams = parsed[25];
						COL_26_TintedGrams = parsed[26];
						COL_27_StockGrams = parsed[27];
						COL_28_MixStatus = parsed[28];
						COL_29_ListPrice = parsed[29];
						COL_30_OwnCost = parsed[30];
						COL_31_ListCost = parsed[31];
						COL_32_OwnPrice = parsed[32];
						COL_33_QuantityOnHand = parsed[33];
						COL_34_IsSelected = parsed[34];
						COL_35_IsStockingUnit = parsed[35];
						COL_36_OpenQuantity = parsed[36];
						COL_37_DesiredQuantity = parsed[37];
						COL_38_OnOrderQuantity = parsed[38];
						COL_39_PricePerLiter = parsed[39];
						COL_40_PricePerGram = parsed[40];
						COL_41_VOCDry = parsed[41];
						COL_42_VOCDryMinusExempt = parsed[42];
						COL_43_VOCTotal = parsed[43];
						COL_44_VOCTotalMinusExempt = parsed[44];
						COL_45_ContainsLead = parsed[45];
						COL_46_PriceRegion = parsed[46];
						COL_47_WeightPercentAcetone = parsed[47];
						COL_48_WeightPercentPctbf = parsed[48];
						COL_49_WeightPercentWater = parsed[49];
						COL_50_WeightPercentSolidMaterial = parsed[50];
						COL_51_WeightPercentMA = parsed[51];
						COL_52_WeightPercentTBA = parsed[52];
						COL_53_CostPerLiter = parsed[53];
						COL_54_CostPerGram = parsed[54];
						COL_55_BrandNumber = parsed[55];
						COL_56_BrandDescription = parsed[56];
						COL_57_ProductFamilyNumber = parsed[57];
						COL_58_ProductFamilyDescription = parsed[58];
						COL_59_ProductCategoryNumber = parsed[59];
						COL_60_ProductCategoryDescription = parsed[60];
						COL_61_BarCode = parsed[61];
						COL_62_CreateDate = parsed[62];
						COL_63_Description = parsed[63];
						COL_64_Status = parsed[64];
						COL_65_UnitOfMeasure = parsed[65];
						COL_66_MarketingItemNumber = parsed[66];
						COL_67_MSDSNumber = parsed[67];
						COL_68_NetWeight = parsed[68];
						COL_69_Size = parsed[69];
						COL_70_ProductId = parsed[70];
						COL_71_GUID = parsed[71];
						COL_72_OwnerGUID = parsed[72];
						COL_73_SpecialUse = parsed[73];
						COL_74_Active = parsed[74];
						COL_75_Deleted = parsed[75];
						COL_76_Name = parsed[76];
						COL_77_DateCreated = parsed[77];
						COL_78_DateChanged = parsed[78];
						COL_79_DateDeleted = parsed[79];
						COL_80_RecordType = parsed[80];
					}
					else
					{
						// Throwing here leaves the fields from earlier valid rows in place, and
						// the using block still closes the reader.
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}
				}
			}
		}
		/// <summary>
		/// Returns a new list with one instance per data row, in file order. An empty or
		/// header-only file gives an empty list.
		/// </summary>
		public static List<OwnColor_Formula_Colorants> LoadList(string filename)
		{
			var end = new List<OwnColor_Formula_Colorants>();
			
			FileInfo file = new FileInfo(filename);
			string fileNoExtension = file.FullName.Replace(file.Extension, "");
			using (StreamReader tr = new StreamReader(filename))
			{
				string line = tr.ReadLine();
				while ((line = tr.ReadLine()) != null)
				{
					var parsed = line.Split('\t');
					// This is the same 81-part check as in Load. A blank line inside the file also
					// fails it, since it splits into a single empty part.
					if (parsed.Length == 81)
					{
						// A fresh instance per row keeps rows from sharing fields, and the lines
						// below copy all 81 columns by index.
						var record = new OwnColor_Formula_Colorants();
						record.COL_00_IngredientNr = parsed[0];
						record.COL_01_WeightPct = parsed[1];
						record.COL_02_AdditiveType = parsed[2];
						record.COL_03_ColorantGroup = parsed[3];
						record.COL_04_ColorantProductSequence = parsed[4];
						record.COL_05_PriceFactor = parsed[5];
						record.COL_06_FinalColorActualGrams = parsed[6];
						record.COL_07_FinalColorTargetGrams = parsed[7];
						record.COL_08_FinalColorStatus = parsed[8];
						record.COL_09_ProductNr = parsed[9];
						record.COL_10_IngredientNr = parsed[10];
						record.COL_11_IngredientName = parsed[11];
						record.COL_12_IngredientDescription = parsed[12];
						record.COL_13_SpecificGravity = parsed[13];
						record.COL_14_AdditiveType = parsed[14];
						record.COL_15_AdditiveGroup = parsed[15];
						record.COL_16_RTSIngredient = parsed[16];
						record.COL_17_ToleranceUnder = parsed[17];
						record.COL_18_ToleranceOver = parsed[18];
						record.COL_19_SequenceNr = parsed[19];
						record.COL_20_BaseGrams = parsed[20];
						record.COL_21_OriginalGrams = parsed[21];
						record.COL_22_TargetGrams = parsed[22];
						record.COL_23_UpperGrams = parsed[23];
						record.COL_24_LowerGrams = parsed[24];
						record.COL_25_ActualGrams = parsed[25];
						record.COL_26_TintedGrams = parsed[26];
						record.COL_27_StockGrams = parsed[27];
						record.COL_28_MixStatus = parsed[28];
						record.COL_29_ListPrice = parsed[29];
						record.COL_30_OwnCost = parsed[30];
						record.COL_31_ListCost = parsed[31];
						record.COL_32_OwnPrice = parsed[32];
						record.COL_33_QuantityOnHand = parsed[33];
						record.COL_34_IsSelected = parsed[34];
						record.COL_35_IsStockingUnit = parsed[35];
						record.COL_36_OpenQuantity = parsed[36];
						record.COL_37_DesiredQuantity = parsed[37];
						record.COL_38_OnOrderQuantity = parsed[38];
						record.COL_39_PricePerLiter = parsed[39];
						record.COL_40_PricePerGram = parsed[40];
						record.COL_41_VOCDry = parsed[41];
						record.COL_42_VOCDryMinusExempt = parsed[42];
						record.COL_43_VOCTotal = parsed[43];
						record.COL_44_VOCTotalMinusExempt = parsed[44];
						record.COL_45_ContainsLead = parsed[45];
						record.COL_46_PriceRegion = parsed[46];
						record.COL_47_WeightPercentAcetone = parsed[47];
						record.COL_48_WeightPercentPctbf = parsed[48];
						record.COL_49_WeightPercentWater = parsed[49];
						record.COL_50_WeightPercentSolidMaterial = parsed[50];
						record.COL_51_WeightPercentMA = parsed[51];
						record.COL_52_WeightPercentTBA = parsed[52];
						record.COL_53_CostPerLiter = parsed[53];
						record.COL_54_CostPerGram = parsed[54];
						record.COL_55_BrandNumber = parsed[55];
						record.COL_56_BrandDescription = parsed[56];
						record.COL_57_ProductFamilyNumber = parsed[57];
						record.COL_58_ProductFamilyDescription = parsed[58];
						record.COL_59_ProductCategoryNumber = parsed[59];
						record.COL_60_ProductCategoryDescription = parsed[60];
						record.COL_61_BarCode = parsed[61];
						record.COL_62_CreateDate = parsed[62];
						record.COL_63_Description = parsed[63];
						record.COL_64_Status = parsed[64];
						record.COL_65_UnitOfMeasure = parsed[65];
						record.COL_66_MarketingItemNumber = parsed[66];
						record.COL_67_MSDSNumber = parsed[67];
						record.COL_68_NetWeight = parsed[68];
						record.COL_69_Size = parsed[69];
						record.COL_70_ProductId = parsed[70];
						// Column 71 holds the GUID, unlike OwnColor_Formula, where the GUID sits
						// at column 7 and names child files. Nothing here uses it to find further
						// files.
						record.COL_71_GUID = parsed[71];
						record.COL_72_OwnerGUID = parsed[72];
						record.COL_73_SpecialUse = parsed[73];
						record.COL_74_Active = parsed[74];
						record.COL_75_Deleted = parsed[75];
						record.COL_76_Name = parsed[76];
						record.COL_77_DateCreated = parsed[77];
						record.COL_78_DateChanged = parsed[78];
						record.COL_79_DateDeleted = parsed[79];
						record.COL_80_RecordType = parsed[80];
						end.Add(record);

					}
					else
					{
						// On a bad row the exception propagates out of LoadList, so the records
						// gathered so far are not returned. When called from OwnColor_Formula, it
						// also aborts that formula load.
						throw new Exception(string.Format("File {0} has invalid format.", filename));

					}

				}
			}
			
			// OwnColor_Formula appends this list to a formula's Colorants with AddRange.
			return end;
		}
	}
}

/*
 * Reads a tab-separated text file that has a header line followed by rows of exactly 85 columns,
 * and maps each column by position onto the public string field whose number matches that
 * position. Load writes into the current instance, so once it returns the fields hold the final
 * data row. LoadList creates a separate object per row and collects them in file order. The header
 * is skipped without being checked, and no value is parsed or trimmed. Any row with a different
 * column count ends the read with an exception that names the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MixLogic.Migration
{
  /// <summary>
  /// One row of the file as 85 string fields. Both loaders and the field list must change together:
  /// adding a column means a new field, a new assignment in each loader and raising both checks for
  /// 85.
  /// </summary>
  public class QueueItem_Formula_Ratio_Ingredients
  {
    // Constructors
    public QueueItem_Formula_Ratio_Ingredients()
    {
    }

    // Methods
    public void Load(string filename)
    {
      FileInfo fileInfo = new FileInfo(filename);
      string className = fileInfo.FullName.Replace(fileInfo.Extension, string.Empty);

      // Opening the reader throws FileNotFoundException for a missing path, and the using block
      // disposes the reader whether the loop finishes or throws.
      using (StreamReader sr = new StreamReader(filename))
      {
        string line = sr.ReadLine(); // Read first line with the column names
        // The fields are not cleared first, so if the file has no data rows, whatever the defaults
        // or an earlier Load put in them stays.
        while ((line = sr.ReadLine()) != null)
        {
          string[] cols = line.Split('\t');
          // The count must be exactly 85: a row ending in a tab still counts its trailing empty
          // value, so 84 tabs pass, while an empty line yields a single part and fails.
          if (cols.Length == 85)
          {
            // Columns are copied verbatim, so a value such as COL_05_IsAdditive stays as the
            // file's text; there is no conversion to bool or number here.
            COL_00_ByWeight = cols[0];
            COL_01_Percentage = cols[1];
            COL_02_PartOfAComponent = cols[2];
            COL_03_OfModifiedAComponent = cols[3];
            COL_04_OfTotalMix = cols[4];
            COL_05_IsAdditive = cols[5];
            COL_06_CanOverrideAmount = cols[6];
            COL_07_ToleranceByWeight = cols[7];
            COL_08_RatioAmount = cols[8];
            COL_09_IsRange = cols[9];
            COL_10_LowRangeAmount = cols[10];
            COL_11_HighRangeAmount = cols[11];
            COL_12_Message = cols[12];
            COL_13_ProductNr = cols[13];
            COL_14_IngredientNr = cols[14];
            COL_15_IngredientName = cols[15];
            COL_16_IngredientDescription = cols[16];
            // COL_17_SpecificGravity and the gram columns that follow are strings too, so a caller
            // that computes with them must parse them itself and choose the culture.
            COL_17_SpecificGravity = cols[17];
            COL_18_AdditiveType = cols[18];
            COL_19_AdditiveGroup = cols[19];
            COL_20_RTSIngredient = cols[20];
            COL_21_ToleranceUnder = cols[21];
            COL_22_ToleranceOver = cols[22];
            COL_23_SequenceNr = cols[23];
            COL_24_BaseGrams = cols[24];
            COL_25_OriginalGrams = cols[25];
            COL_26_TargetGrams = cols[26];
            COL_27_UpperGrams = cols[27];
            COL_28_LowerGrams = cols[28];
            COL_29_ActualGrams = cols[29];
            COL_30_TintedGrams = cols[30];
            COL_31_StockGrams = cols[31];
            // The order of these assignments has no effect; only the index on the right-hand side
            // ties a field to its column.
            COL_32_MixStatus = cols[32];
            COL_33_ListPrice = cols[33];
            COL_34_OwnCost = cols[34];
            COL_35_ListCost = cols[35];
            COL_36_OwnPrice = cols[36];
            COL_37_QuantityOnHand = cols[37];
            COL_38_IsSelected = cols[38];
            COL_39_IsStockingUnit = cols[39];
            COL_40_OpenQuantity = cols[40];
            COL_41_DesiredQuantity = cols[41];
            COL_42_OnOrderQuantity = cols[42];
            COL_43_PricePerLiter = cols[43];
            COL_44_PricePerGram = cols[44];
            COL_45_VOCDry = cols[45];
            COL_46_VOCDryMinusExempt = cols[46];
            COL_47_VOCTotal = cols[47];
            COL_48_VOCTotalMinusExempt = cols[48];
            COL_49_ContainsLead = cols[49];
            // Columns 43 to 58 are taken as they are, so a decimal separator or any other
            // formatting in the file passes through unchanged.
            COL_50_PriceRegion = cols[50];
            COL_51_WeightPercentAcetone = cols[51];
            COL_52_WeightPercentPctbf = cols[52];
            COL_53_WeightPercentWater = cols[53];
            COL_54_WeightPercentSolidMaterial = cols[54];
            COL_55_WeightPercentMA = cols[55];
            COL_56_WeightPercentTBA = cols[56];
            COL_57_CostPerLiter = cols[57];
            COL_58_CostPerGram = cols[58];
            COL_59_BrandNumber = cols[59];
            COL_60_BrandDescription = cols[60];
            COL_61_ProductFamilyNumber = cols[61];
            COL_62_ProductFamilyDescription = cols[62];
            COL_63_ProductCategoryNumber = cols[63];
            COL_64_ProductCategoryDescription = cols[64];
            COL_65_BarCode = cols[65];
            COL_66_CreateDate = cols[66];
            COL_67_Description = cols[67];
            COL_68_Status = cols[68];
            COL_69_UnitOfMeasure = cols[69];
            COL_70_MarketingItemNumber = cols[70];
            COL_71_MSDSNumber = cols[71];
            COL_72_NetWeight = cols[72];
            COL_73_Size = cols[73];
            COL_74_ProductId = cols[74];
            // Columns 75 to 84 carry the same name suffixes, GUID through RecordType, that the
            // 16-column loaders in this namespace read from columns 6 to 15.
            COL_75_GUID = cols[75];
            COL_76_OwnerGUID = cols[76];
            COL_77_SpecialUse = cols[77];
            COL_78_Active = cols[78];
            COL_79_Deleted = cols[79];
            COL_80_Name = cols[80];
            COL_81_DateCreated = cols[81];
            COL_82_DateChanged = cols[82];
            COL_83_DateDeleted = cols[83];
            COL_84_RecordType = cols[84];
          }
          else
          {
            // This throws on the first bad row, and fields set from earlier rows keep their new
            // values, so the instance is left partly loaded. The message names the file but not
            // the row.
            throw new Exception(String.Format("File {0} has invalid format.", filename));
          }
        }
      }
    }

    /// <summary>
    /// Builds one object per data row in file order. A file with only a header, or no lines at all,
    /// gives an empty list rather than null.
    /// </summary>
    public static List<QueueItem_Formula_Ratio_Ingredients> LoadList(string filename)
    {
      // The list stays local until it is returned, so a throw from a later row discards every item
      // read so far.
      List<QueueItem_Formula_Ratio_Ingredients> list = new List<QueueItem_Formula_Ratio_Ingredients>();
      FileInfo fileInfo = new FileInfo(filename);
      string className = fileInfo.FullName.Replace(fileInfo.Extension, string.Empty);

      using (StreamReader sr = new StreamReader(filename))
      {
        // Discards the header without comparing names, so a file whose columns are reordered would
        // load into the wrong fields without error.
        string line = sr.ReadLine(); // Read first line with the column names
        while ((line = sr.ReadLine()) != null)
        {
          string[] cols = line.Split('\t');
          // Same exact-85 rule as Load; the two checks and the two mappings are separate copies
          // and must be edited together.
          if (cols.Length == 85)
          {
						// Each row gets a fresh object through an initializer, so rows never share
						// state, unlike Load, which reuses one instance.
						QueueItem_Formula_Ratio_Ingredients item = new QueueItem_Formula_Ratio_Ingredients
						{
							COL_00_ByWeight = cols[0],
							COL_01_Percentage = cols[1],
							COL_02_PartOfAComponent = cols[2],
							COL_03_OfModifiedAComponent = cols[3],
							COL_04_OfTotalMix = cols[4],
							COL_05_IsAdditive = cols[5],
							COL_06_CanOverrideAmount = cols[6],
							COL_07_ToleranceByWeight = cols[7],
							COL_08_RatioAmount = cols[8],
							COL_09_IsRange = cols[9],
							COL_10_LowRangeAmount = cols[10],
							COL_11_HighRangeAmount = cols[11],
							COL_12_Message = cols[12],
							COL_13_ProductNr = cols[13],
							COL_14_IngredientNr = cols[14],
							COL_15_IngredientName = cols[15],
							COL_16_IngredientDescription = cols[16],
							COL_17_SpecificGravity = cols[17],
							COL_18_AdditiveType = cols[18],
							COL_19_AdditiveGroup = cols[19],
							COL_20_RTSIngredient = cols[20],
							COL_21_ToleranceUnder = cols[21],
							COL_22_ToleranceOver = cols[22],
							COL_23_SequenceNr = cols[23],
							COL_24_BaseGrams = cols[24],
							COL_25_OriginalGrams = cols[25],
							COL_26_TargetGrams = cols[26],
							COL_27_UpperGrams = cols[27],
							COL_28_LowerGrams = cols[28],
							COL_29_ActualGrams = cols[29],
							COL_30_TintedGrams = cols[30],
							COL_31_StockGrams = cols[31],
							COL_32_MixStatus = cols[32],
							COL_33_ListPrice = cols[33],
							COL_34_OwnCost = cols[34],
							COL_35_ListCost = cols[35],
							COL_36_OwnPrice = cols[36],
							COL_37_QuantityOnHand = cols[37],
							COL_38_IsSelected = cols[38],
							COL_39_IsStockingUnit = cols[39],
							COL_40_OpenQuantity = cols[40],
							COL_41_DesiredQuantity = cols[41],
							COL_42_OnOrderQuantity = cols[42],
							COL_43_PricePerLiter = cols[43],
							COL_44_PricePerGram = cols[44],
							COL_45_VOCDry = cols[45],
							COL_46_VOCDryMinusExempt = cols[46],
							COL_47_VOCTotal = cols[47],
							COL_48_VOCTotalMinusExempt = cols[48],
							COL_49_ContainsLead = cols[49],
							COL_50_PriceRegion = cols[50],
							COL_51_WeightPercentAcetone = cols[51],
							COL_52_WeightPercentPctbf = cols[52],
							COL_53_WeightPercentWater = cols[53],
							COL_54_WeightPercentSolidMaterial = cols[54],
							COL_55_WeightPercentMA = cols[55],
							COL_56_WeightPercentTBA = cols[56],
							COL_57_CostPerLiter = cols[57],
							COL_58_CostPerGram = cols[58],
							COL_59_BrandNumber = cols[59],
							COL_60_BrandDescription = cols[60],
							COL_61_ProductFamilyNumber = cols[61],
							COL_62_ProductFamilyDescription = cols[62],
							COL_63_ProductCategoryNumber = cols[63],
							COL_64_ProductCategoryDescription = cols[64],
							COL_65_BarCode = cols[65],
							COL_66_CreateDate = cols[66],
							COL_67_Description = cols[67],
							COL_68_Status = cols[68],
							COL_69_UnitOfMeasure = cols[69],
							COL_70_MarketingItemNumber = cols[70],
							COL_71_MSDSNumber = cols[71],
							COL_72_NetWeight = cols[72],
							COL_73_Size = cols[73],
							COL_74_ProductId = cols[74],
							COL_75_GUID = cols[75],
							COL_76_OwnerGUID = cols[76],
							COL_77_SpecialUse = cols[77],
							COL_78_Active = cols[78],
							COL_79_Deleted = cols[79],
							COL_80_Name = cols[80],
							COL_81_DateCreated = cols[81],
							COL_82_DateChanged = cols[82],
							COL_83_DateDeleted = cols[83],
							COL_84_RecordType = cols[84],
						};
            // An item is appended only after its whole row is mapped, so the list never holds a
            // half-filled entry.
            list.Add(item);
          }
          else
          {
            // This uses the same message as Load, so the text alone does not tell a caller which
            // loader or which row failed.
            throw new Exception(String.Format("File {0} has invalid format.", filename));
          }
        }
      }

      // Each call returns its own newly built list.
      return list;
    }

    // Public Fields
    public string COL_00_ByWeight = string.Empty;
    /// <summary>
    /// Every field defaults to string.Empty, so an object never read from a file, or one whose file
    /// had no data rows, exposes empty text instead of null.
    /// </summary>
    public string COL_01_Percentage = string.Empty;
    public string COL_02_PartOfAComponent = string.Empty;
    public string COL_03_OfModifiedAComponent = string.Empty;
    public string COL_04_OfTotalMix = string.Empty;
    public string COL_05_IsAdditive = string.Empty;
    public string COL_06_CanOverrideAmount = string.Empty;
    public string COL_07_ToleranceByWeight = string.Empty;
    public string COL_08_RatioAmount = string.Empty;
    public string COL_09_IsRange = string.Empty;
    public string COL_10_LowRangeAmount = string.Empty;
    public string COL_11_HighRangeAmount = string.Empty;
    public string COL_12_Message = string.Empty;
    /// <summary>
    /// The fields are public and writable, so any caller can overwrite a loaded value, and nothing
    /// here checks it again.
    /// </summary>
    public string COL_13_ProductNr = string.Empty;
    public string COL_14_IngredientNr = string.Empty;
    public string COL_15_IngredientName = string.Empty;
    public string COL_16_IngredientDescription = string.Empty;
    public string COL_17_SpecificGravity = string.Empty;
    public string COL_18_AdditiveType = string.Empty;
    public string COL_19_AdditiveGroup = string.Empty;
    public string COL_20_RTSIngredient = string.Empty;
    public string COL_21_ToleranceUnder = string.Empty;
    public string COL_22_ToleranceOver = string.Empty;
    public string COL_23_SequenceNr = string.Empty;
    /// <summary>
    /// COL_24 to COL_31 are held as text. An empty value may mean the column was empty in the file
    /// or that the field was never loaded, and the two cannot be told apart.
    /// </summary>
    public string COL_24_BaseGrams = string.Empty;
    public string COL_25_OriginalGrams = string.Empty;
    public string COL_26_TargetGrams = string.Empty;
    public string COL_27_UpperGrams = string.Empty;
    public string COL_28_LowerGrams = string.Empty;
    public string COL_29_ActualGrams = string.Empty;
    public string COL_30_TintedGrams = string.Empty;
    public string COL_31_StockGrams = string.Empty;
    public string COL_32_MixStatus = string.Empty;
    public string COL_33_ListPrice = string.Empty;
    public string COL_34_OwnCost = string.Empty;
    public string COL_35_ListCost = string.Empty;
    public string COL_36_OwnPrice = string.Empty;
    public string COL_37_QuantityOnHand = string.Empty;
    public string COL_38_IsSelected = string.Empty;
    public string COL_39_IsStockingUnit = string.Empty;
    public string COL_40_OpenQuantity = string.Empty;
    public string COL_41_DesiredQuantity = string.Empty;
    public string COL_42_OnOrderQuantity = string.Empty;
    /// <summary>
    /// Values from columns 43 to 58 keep whatever number format the file used.
    /// </summary>
    public string COL_43_PricePerLiter = string.Empty;
    public string COL_44_PricePerGram = string.Empty;
    public string COL_45_VOCDry = string.Empty;
    public string COL_46_VOCDryMinusExempt = string.Empty;
    public string COL_47_VOCTotal = string.Empty;
    public string COL_48_VOCTotalMinusExempt = string.Empty;
    public string COL_49_ContainsLead = string.Empty;
    public string COL_50_PriceRegion = string.Empty;
    public string COL_51_WeightPercentAcetone = string.Empty;
    public string COL_52_WeightPercentPctbf = string.Empty;
    public string COL_53_WeightPercentWater = string.Empty;
    public string COL_54_WeightPercentSolidMaterial = string.Empty;
    public string COL_55_WeightPercentMA = string.Empty;
    public string COL_56_WeightPercentTBA = string.Empty;
    public string COL_57_CostPerLiter = string.Empty;
    public string COL_58_CostPerGram = string.Empty;
    public string COL_59_BrandNumber = string.Empty;
    public string COL_60_BrandDescription = string.Empty;
    public string COL_61_ProductFamilyNumber = string.Empty;
    public string COL_62_ProductFamilyDescription = string.Empty;
    public string COL_63_ProductCategoryNumber = string.Empty;
    public string COL_64_ProductCategoryDescription = string.Empty;
    public string COL_65_BarCode = string.Empty;
    /// <summary>
    /// COL_66_CreateDate and COL_81_DateCreated are separate columns read from positions 66 and 81,
    /// and neither is parsed as a date.
    /// </summary>
    public string COL_66_CreateDate = string.Empty;
    public string COL_67_Description = string.Empty;
    public string COL_68_Status = string.Empty;
    public string COL_69_UnitOfMeasure = string.Empty;
    public string COL_70_MarketingItemNumber = string.Empty;
    public string COL_71_MSDSNumber = string.Empty;
    public string COL_72_NetWeight = string.Empty;
    public string COL_73_Size = string.Empty;
    public string COL_74_ProductId = string.Empty;
    /// <summary>
    /// GUID text is not checked for format, so an empty or malformed value loads without error.
    /// </summary>
    public string COL_75_GUID = string.Empty;
    public string COL_76_OwnerGUID = string.Empty;
    public string COL_77_SpecialUse = string.Empty;
    public string COL_78_Active = string.Empty;
    public string COL_79_Deleted = string.Empty;
    public string COL_80_Name = string.Empty;
    public string COL_81_DateCreated = string.Empty;
    public string COL_82_DateChanged = string.Empty;
    public string COL_83_DateDeleted = string.Empty;
    public string COL_84_RecordType = string.Empty;
  }
}

/*
 * Reads a tab-separated text file, whose first line is a header and whose later lines must each
 * hold exactly 85 columns, into objects that keep every column as a string field taken by
 * position. Load and LoadList follow the same steps: open the file, drop the header, read each
 * remaining line with ReadLine, split it on tabs, check the count and copy column i into the field
 * numbered i. They keep no shared state. Load writes into the instance it is called on, while the
 * static LoadList creates a fresh instance for each line and returns them together. Neither needs
 * the other to run first, and both stop with an exception at the first line whose column count is
 * wrong.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    /// <summary>
    /// Each instance is one row of the file held as 85 public string fields. The two digits in each
    /// field name are the column index that Load and LoadList copy into it, so adding, removing or
    /// reordering a field means changing both methods and the count of 85 that they check.
    /// </summary>
    public class OwnColor_Formula_Ratio_ProductIngredient
    {

        /// <summary>
        /// Every field starts as an empty string rather than null, so an instance that was never
        /// loaded, or one whose Load saw only a header, can be read without null checks.
        /// </summary>
        public string COL_00_ByWeight = string.Empty;

        public string COL_01_Percentage = string.Empty;

        public string COL_02_PartOfAComponent = string.Empty;

        public string COL_03_OfModifiedAComponent = string.Empty;

        public string COL_04_OfTotalMix = string.Empty;

        /// <summary>
        /// Flag columns such as this one are not turned into bool, so whatever text the file holds,
        /// for example True or 1, is kept unchanged.
        /// </summary>
        public string COL_05_IsAdditive = string.Empty;

        public string COL_06_CanOverrideAmount = string.Empty;

        public string COL_07_ToleranceByWeight = string.Empty;

        public string COL_08_RatioAmount = string.Empty;

        public string COL_09_IsRange = string.Empty;

        /// <summary>
        /// Nothing here compares this value with COL_11_HighRangeAmount, so a low amount above the
        /// high amount is loaded as written.
        /// </summary>
        public string COL_10_LowRangeAmount = string.Empty;

        public string COL_11_HighRangeAmount = string.Empty;

        public string COL_12_Message = string.Empty;

        /// <summary>
        /// Kept as text like every other column, so a value such as 007 keeps its leading zeros
        /// after loading.
        /// </summary>
        public string COL_13_ProductNr = string.Empty;

        public string COL_14_IngredientNr = string.Empty;

        public string COL_15_IngredientName = string.Empty;

        public string COL_16_IngredientDescription = string.Empty;

        /// <summary>
        /// Numeric text is stored without parsing, so a decimal comma or decimal point stays
        /// exactly as the file wrote it and no culture is applied.
        /// </summary>
        public string COL_17_SpecificGravity = string.Empty;

        public string COL_18_AdditiveType = string.Empty;

        public string COL_19_AdditiveGroup = string.Empty;

        public string COL_20_RTSIngredient = string.Empty;

        public string COL_21_ToleranceUnder = string.Empty;

        public string COL_22_ToleranceOver = string.Empty;

        public string COL_23_SequenceNr = string.Empty;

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
        /// Date text is stored exactly as written, and no date format or culture is applied while
        /// reading.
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
        /// Stored as text, so two rows whose GUIDs differ only in letter case or braces still
        /// compare as different strings.
        /// </summary>
        public string COL_75_GUID = string.Empty;

        public string COL_76_OwnerGUID = string.Empty;

        public string COL_77_SpecialUse = string.Empty;

        /// <summary>
        /// Active and Deleted are separate text columns, and nothing here checks them against each
        /// other, so a row can carry any combination of the two.
        /// </summary>
        public string COL_78_Active = string.Empty;

        public string COL_79_Deleted = string.Empty;

        public string COL_80_Name = string.Empty;

        public string COL_81_DateCreated = string.Empty;

        public string COL_82_DateChanged = string.Empty;

        public string COL_83_DateDeleted = string.Empty;

        /// <summary>
        /// Column 84 is the last one, and its index plus one gives the count of 85 that both
        /// loaders require.
        /// </summary>
        public string COL_84_RecordType = string.Empty;

        /// <summary>
        /// Reads the file into this one instance. The first line is a header and is skipped. Each
        /// data line overwrites every field, so after a file with several data lines only the last
        /// line's values remain. If the file has no data lines, the fields keep their current
        /// values.
        /// </summary>
        public void Load(string filename)
        {
            // A null filename makes the FileInfo constructor throw before any reading starts, and
            // so does an empty string, so in both cases no field is changed.
            FileInfo file = new FileInfo(filename);
            // Strips the extension text from the full path to form the base name for linked child
            // files. This record type has no child file, so the value is not used further here.
            string datafilename = file.Extension.Length == 0 ? file.FullName : file.FullName.Replace(file.Extension, string.Empty);
            // Opening by path means a missing file throws before the header is read. The using
            // block closes the reader on every exit, including the invalid-format exception. This
            // StreamReader constructor reads UTF-8 unless the file starts with a byte order mark
            // that names another encoding.
            using (StreamReader reader = new StreamReader(filename))
            {
                // The header line is discarded without being checked, so column order depends only
                // on position.
                string line = reader.ReadLine(); // header
                // ReadLine drops the line ending, whether \n, \r or \r\n, so Windows line endings
                // add no characters to column 84. The loop ends when ReadLine returns null at the
                // end of the file.
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    // A line must split into exactly 85 tab-separated columns. A trailing tab adds
                    // an empty 86th column and fails the check. An empty line gives 1 column and
                    // also fails.
                    if (properties.Length == 85)
                    {
                        // Columns are copied as raw text with no trimming or parsing. Numbers,
                        // flags, dates and GUIDs stay strings, and later steps convert them.
                        COL_00_ByWeight = properties[0];
                        // Column i always goes to COL_i, so a file whose header lists the columns
                        // in another order loads into the wrong fields without any error. For
                        // example, if column 1 holds 50, COL_01_Percentage becomes "50".
                        COL_01_Percentage = properties[1];
                        COL_02_PartOfAComponent = properties[2];
                        COL_03_OfModifiedAComponent = properties[3];
                        COL_04_OfTotalMix = properties[4];
                        COL_05_IsAdditive = properties[5];
                        COL_06_CanOverrideAmount = properties[6];
                        COL_07_ToleranceByWeight = properties[7];
                        COL_08_RatioAmount = properties[8];
                        COL_09_IsRange = properties[9];
                        COL_10_LowRangeAmount = properties[10];
                        COL_11_HighRangeAmount = properties[11];
                        // An empty column between two tabs becomes string.Empty, the same value as
                        // the field default, so after Load an empty column cannot be told apart
                        // from a field that was never set.
                        COL_12_Message = properties[12];
                        COL_13_ProductNr = properties[13];
                        // ProductNr and IngredientNr are copied independently, and no lookup here
                        // checks that the ingredient belongs to the product.
                        COL_14_IngredientNr = properties[14];
                        COL_15_IngredientName = properties[15];
                        COL_16_IngredientDescription = properties[16];
                        COL_17_SpecificGravity = properties[17];
                        COL_18_AdditiveType = properties[18];
                        COL_19_AdditiveGroup = properties[19];
                        COL_20_RTSIngredient = properties[20];
                        COL_21_ToleranceUnder = properties[21];
                        COL_22_ToleranceOver = properties[22];
                        COL_23_SequenceNr = properties[23];
                        COL_24_BaseGrams = properties[24];
                        COL_25_OriginalGrams = properties[25];
                        COL_26_TargetGrams = properties[26];
                        COL_27_UpperGrams = properties[27];
                        COL_28_LowerGrams = properties[28];
                        COL_29_ActualGrams = properties[29];
                        COL_30_TintedGrams = properties[30];
                        COL_31_StockGrams = properties[31];
                        COL_32_MixStatus = properties[32];
                        COL_33_ListPrice = properties[33];
                        COL_34_OwnCost = properties[34];
                        COL_35_ListCost = properties[35];
                        COL_36_OwnPrice = properties[36];
                        COL_37_QuantityOnHand = properties[37];
                        COL_38_IsSelected = properties[38];
                        COL_39_IsStockingUnit = properties[39];
                        COL_40_OpenQuantity = properties[40];
                        COL_41_DesiredQuantity = properties[41];
                        COL_42_OnOrderQuantity = properties[42];
                        COL_43_PricePerLiter = properties[43];
                        COL_44_PricePerGram = properties[44];
                        COL_45_VOCDry = properties[45];
                        COL_46_VOCDryMinusExempt = properties[46];
                        COL_47_VOCTotal = properties[47];
                        COL_48_VOCTotalMinusExempt = properties[48];
                        COL_49_ContainsLead = properties[49];
                        COL_50_PriceRegion = properties[50];
                        COL_51_WeightPercentAcetone = properties[51];
                        COL_52_WeightPercentPctbf = properties[52];
                        COL_53_WeightPercentWater = properties[53];
                        COL_54_WeightPercentSolidMaterial = properties[54];
                        COL_55_WeightPercentMA = properties[55];
                        COL_56_WeightPercentTBA = properties[56];
                        COL_57_CostPerLiter = properties[57];
                        COL_58_CostPerGram = properties[58];
                        COL_59_BrandNumber = properties[59];
                        COL_60_BrandDescription = properties[60];
                        COL_61_ProductFamilyNumber = properties[61];
                        COL_62_ProductFamilyDescription = properties[62];
                        COL_63_ProductCategoryNumber = properties[63];
                        COL_64_ProductCategoryDescription = properties[64];
                        COL_65_BarCode = properties[65];
                        COL_66_CreateDate = properties[66];
                        COL_67_Description = properties[67];
                        COL_68_Status = properties[68];
                        COL_69_UnitOfMeasure = properties[69];
                        COL_70_MarketingItemNumber = properties[70];
                        COL_71_MSDSNumber = properties[71];
                        COL_72_NetWeight = properties[72];
                        COL_73_Size = properties[73];
                        COL_74_ProductId = properties[74];
                        COL_75_GUID = properties[75];
                        COL_76_OwnerGUID = properties[76];
                        COL_77_SpecialUse = properties[77];
                        COL_78_Active = properties[78];
                        COL_79_Deleted = properties[79];
                        COL_80_Name = properties[80];
                        COL_81_DateCreated = properties[81];
                        COL_82_DateChanged = properties[82];
                        COL_83_DateDeleted = properties[83];
                        // With the count fixed at 85, every index from 0 to 84 exists, so the copy
                        // itself cannot throw. The count check is the only failure point inside
                        // the loop.
                        COL_84_RecordType = properties[84];
                    }
                    else
                    {
                        // Any line with the wrong column count stops the whole load. Fields
                        // already set from earlier lines keep those values.
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }
        }

        /// <summary>
        /// List<OwnColor_Formula_Ratio_ProductIngredient>
        /// </summary>
        public static List<OwnColor_Formula_Ratio_ProductIngredient> LoadList(string filename)
        {
            // Builds one instance per data line, in file order.
            List<OwnColor_Formula_Ratio_ProductIngredient> list = new List<OwnColor_Formula_Ratio_ProductIngredient>();
            
            // As in Load, a null or empty filename throws here, before any list exists, so the
            // caller receives no list at all.
            FileInfo file = new FileInfo(filename);
            // Base path without the extension. It is computed as in Load but not used, because
            // this record has no child file.
            string datafilename = file.Extension.Length == 0 ? file.FullName : file.FullName.Replace(file.Extension, string.Empty);
            // The reader is closed by the using block whether the method returns the list or
            // throws on a bad line.
            using (StreamReader reader = new StreamReader(filename))
            {
                // Skips the header line. A file with only a header gives an empty list, and a file
                // with no lines at all gives an empty list too.
                string line = reader.ReadLine(); // header
                // Each pass handles one physical line and adds at most one entry. For example, a
                // header plus three valid lines gives a list with Count 3, where index 0 holds the
                // first data line and index 2 the last.
                while ((line = reader.ReadLine()) != null)
                {
                    // put all properties in the list
                    string[] properties = line.Split('\t');
                    // The same 85-column rule as in Load applies. A single bad line throws, and
                    // the partly built list is discarded.
                    if (properties.Length == 85)
                    {
                        // Every field is set from the split line, so the string.Empty defaults
                        // never show through for a valid line.
                        var obj = new OwnColor_Formula_Ratio_ProductIngredient()
                        {
                            
                            COL_00_ByWeight = properties[0],
                            COL_01_Percentage = properties[1],
                            COL_02_PartOfAComponent = properties[2],
                            COL_03_OfModifiedAComponent = properties[3],
                            COL_04_OfTotalMix = properties[4],
                            COL_05_IsAdditive = properties[5],
                            COL_06_CanOverrideAmount = properties[6],
                            COL_07_ToleranceByWeight = properties[7],
                            COL_08_RatioAmount = properties[8],
                            COL_09_IsRange = properties[9],
                            COL_10_LowRangeAmount = properties[10],
                            COL_11_HighRangeAmount = properties[11],
                            COL_12_Message = properties[12],
                            COL_13_ProductNr = properties[13],
                            COL_14_IngredientNr = properties[14],
                            COL_15_IngredientName = properties[15],
                            COL_16_IngredientDescription = properties[16],
                            COL_17_SpecificGravity = properties[17],
                            COL_18_AdditiveType = properties[18],
                            COL_19_AdditiveGroup = properties[19],
                            COL_20_RTSIngredient = properties[20],
                            COL_21_ToleranceUnder = properties[21],
                            COL_22_ToleranceOver = properties[22],
                            COL_23_SequenceNr = properties[23],
                            COL_24_BaseGrams = properties[24],
                            COL_25_OriginalGrams = properties[25],
                            COL_26_TargetGrams = properties[26],
                            COL_27_UpperGrams = properties[27],
                            COL_28_LowerGrams = properties[28],
                            COL_29_ActualGrams = properties[29],
                            COL_30_TintedGrams = properties[30],
                            COL_31_StockGrams = properties[31],
                            COL_32_MixStatus = properties[32],
                            COL_33_ListPrice = properties[33],
                            COL_34_OwnCost = properties[34],
                            COL_35_ListCost = properties[35],
                            COL_36_OwnPrice = properties[36],
                            COL_37_QuantityOnHand = properties[37],
                            COL_38_IsSelected = properties[38],
                            COL_39_IsStockingUnit = properties[39],
                            COL_40_OpenQuantity = properties[40],
                            COL_41_DesiredQuantity = properties[41],
                            COL_42_OnOrderQuantity = properties[42],
                            COL_43_PricePerLiter = properties[43],
                            COL_44_PricePerGram = properties[44],
                            COL_45_VOCDry = properties[45],
                            COL_46_VOCDryMinusExempt = properties[46],
                            COL_47_VOCTotal = properties[47],
                            COL_48_VOCTotalMinusExempt = properties[48],
                            COL_49_ContainsLead = properties[49],
                            COL_50_PriceRegion = properties[50],
                            COL_51_WeightPercentAcetone = properties[51],
                            COL_52_WeightPercentPctbf = properties[52],
                            COL_53_WeightPercentWater = properties[53],
                            COL_54_WeightPercentSolidMaterial = properties[54],
                            COL_55_WeightPercentMA = properties[55],
                            COL_56_WeightPercentTBA = properties[56],
                            COL_57_CostPerLiter = properties[57],
                            COL_58_CostPerGram = properties[58],
                            COL_59_BrandNumber = properties[59],
                            COL_60_BrandDescription = properties[60],
                            COL_61_ProductFamilyNumber = properties[61],
                            COL_62_ProductFamilyDescription = properties[62],
                            COL_63_ProductCategoryNumber = properties[63],
                            COL_64_ProductCategoryDescription = properties[64],
                            COL_65_BarCode = properties[65],
                            COL_66_CreateDate = properties[66],
                            COL_67_Description = properties[67],
                            COL_68_Status = properties[68],
                            COL_69_UnitOfMeasure = properties[69],
                            COL_70_MarketingItemNumber = properties[70],
                            COL_71_MSDSNumber = properties[71],
                            COL_72_NetWeight = properties[72],
                            COL_73_Size = properties[73],
                            COL_74_ProductId = properties[74],
                            COL_75_GUID = properties[75],
                            COL_76_OwnerGUID = properties[76],
                            COL_77_SpecialUse = properties[77],
                            COL_78_Active = properties[78],
                            COL_79_Deleted = properties[79],
                            COL_80_Name = properties[80],
                            COL_81_DateCreated = properties[81],
                            COL_82_DateChanged = properties[82],
                            COL_83_DateDeleted = properties[83],
                            COL_84_RecordType = properties[84]
                        };
                        // Duplicate lines are kept as separate entries. Nothing here checks for
                        // duplicate GUIDs.
                        list.Add(obj);
                    }
                    else
                    {
                        // The message names the file but not the offending line or its column
                        // count.
                        throw new System.Exception(string.Format("File {0} has invalid format.", filename));
                    }

                }
            }

            // The list and its instances are new on every call and share nothing with any instance
            // filled by Load, so callers may change them freely. Reading the same file twice gives
            // two independent lists with equal field values.
            return list;
        }
    }
}

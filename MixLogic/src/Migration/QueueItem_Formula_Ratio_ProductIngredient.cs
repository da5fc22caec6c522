/*
 * Reads tab-separated text whose rows carry exactly eighty-five columns into objects that keep
 * every column as an unparsed string. Load copies data rows into the current instance, while
 * LoadList builds a separate instance per data row and returns them in file order. Both open the
 * file, discard its first line as a header, split each remaining line on tabs and throw as soon as
 * a line has any other column count. No sibling files are derived or read, so one file holds the
 * whole record.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    public class QueueItem_Formula_Ratio_ProductIngredient
    {
        /// <summary>
        /// Each field name carries its column index as a prefix, and both Load and LoadList assign
        /// cols[n] to the field prefixed n. Inserting or reordering a column in the source file
        /// means renumbering the fields, both assignment blocks and both column-count checks
        /// together.
        /// </summary>
        public string COL_00_ByWeight = string.Empty;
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
        public string COL_66_CreateDate = string.Empty;
        public string COL_67_Description = string.Empty;
        public string COL_68_Status = string.Empty;
        public string COL_69_UnitOfMeasure = string.Empty;
        public string COL_70_MarketingItemNumber = string.Empty;
        public string COL_71_MSDSNumber = string.Empty;
        public string COL_72_NetWeight = string.Empty;
        public string COL_73_Size = string.Empty;
        public string COL_74_ProductId = string.Empty;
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

        /// <summary>
        /// Fills this instance from a file. With several data rows, each overwrites all eighty-five
        /// fields, so only the last row survives. A header-only file leaves every field at its
        /// prior value, which for a new instance is the empty string from the initializers.
        /// </summary>
        public void Load(string filename)
        {
            // FileInfo resolves the given path to an absolute one. A path without an extension
            // makes Extension empty, and the Replace on the next line then throws
            // ArgumentException, because String.Replace rejects an empty search string.
            FileInfo fi = new FileInfo(filename);
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            // The StreamReader constructor throws FileNotFoundException or
            // DirectoryNotFoundException for a missing path, before any field changes. It honours
            // a byte order mark and otherwise decodes as UTF-8. The using block closes the file
            // even when a malformed row throws.
            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                // The first line is read and discarded as a header, and its column count is never
                // checked, so a header of any width is accepted. An empty file makes this return
                // null, and the loop below never runs.
                string line = file.ReadLine();
                // ReadLine ends a line at \n, \r or \r\n and strips the terminator, so Windows and
                // Unix line endings split into the same rows.
                while ((line = file.ReadLine()) != null)
                {
                    // Split keeps empty entries: "a\t\tb" gives three columns with an empty middle
                    // one, and a row ending in a tab gets a trailing empty column. A tab inside a
                    // value therefore adds a column and shifts every later one.
                    String[] cols = line.Split('\t');
                    // Exactly 85 columns means exactly 84 tabs. A blank line splits into one empty
                    // column and fails, as does any row with 84 or 86 columns. The exception names
                    // the file but not the row, and fields already assigned from earlier rows are
                    // left in place.
                    if (cols.Length == 85)
                    {
                        // Values are copied verbatim, with no trimming, parsing or conversion. A
                        // value such as "12,5" stays exactly as written, and an empty column
                        // yields an empty string.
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
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                }
            }
        }

        /// <summary>
        /// Returns one new instance per data row, in file order, and a header-only or empty file
        /// yields an empty list. If any row has the wrong column count, the exception propagates
        /// and the rows gathered so far are lost with the local list, so the caller gets either
        /// every row or nothing.
        /// </summary>
        public static List<QueueItem_Formula_Ratio_ProductIngredient> LoadList(string filename)
        {
            List<QueueItem_Formula_Ratio_ProductIngredient> Result = new List<QueueItem_Formula_Ratio_ProductIngredient>();
            FileInfo fi = new FileInfo(filename);
            string flatfilename = fi.FullName.Replace(fi.Extension, "");

            using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
            {
                // The header is skipped as in Load, so a file with one header line and three rows
                // returns three items.
                string line = file.ReadLine();
                while ((line = file.ReadLine()) != null)
                {
                    String[] cols = line.Split('\t');
                    // The same 85-column rule as Load applies: a row with exactly 84 tabs is
                    // accepted, and anything else aborts the whole list.
                    if (cols.Length == 85)
                    {
                        // A fresh instance per row keeps rows independent, and the field
                        // initializers start every column as an empty string before the copies
                        // below.
                        QueueItem_Formula_Ratio_ProductIngredient Item = new QueueItem_Formula_Ratio_ProductIngredient();
                        // This column-to-field mapping must stay identical to the block in Load.
                        // Changing one without the other makes the two methods read the same file
                        // differently.
                        Item.COL_00_ByWeight = cols[0];
                        Item.COL_01_Percentage = cols[1];
                        Item.COL_02_PartOfAComponent = cols[2];
                        Item.COL_03_OfModifiedAComponent = cols[3];
                        Item.COL_04_OfTotalMix = cols[4];
                        Item.COL_05_IsAdditive = cols[5];
                        Item.COL_06_CanOverrideAmount = cols[6];
                        Item.COL_07_ToleranceByWeight = cols[7];
                        Item.COL_08_RatioAmount = cols[8];
                        Item.COL_09_IsRange = cols[9];
                        Item.COL_10_LowRangeAmount = cols[10];
                        Item.COL_11_HighRangeAmount = cols[11];
                        Item.COL_12_Message = cols[12];
                        Item.COL_13_ProductNr = cols[13];
                        Item.COL_14_IngredientNr = cols[14];
                        Item.COL_15_IngredientName = cols[15];
                        Item.COL_16_IngredientDescription = cols[16];
                        Item.COL_17_SpecificGravity = cols[17];
                        Item.COL_18_AdditiveType = cols[18];
                        Item.COL_19_AdditiveGroup = cols[19];
                        Item.COL_20_RTSIngredient = cols[20];
                        Item.COL_21_ToleranceUnder = cols[21];
                        Item.COL_22_ToleranceOver = cols[22];
                        Item.COL_23_SequenceNr = cols[23];
                        Item.COL_24_BaseGrams = cols[24];
                        Item.COL_25_OriginalGrams = cols[25];
                        Item.COL_26_TargetGrams = cols[26];
                        Item.COL_27_UpperGrams = cols[27];
                        Item.COL_28_LowerGrams = cols[28];
                        Item.COL_29_ActualGrams = cols[29];
                        Item.COL_30_TintedGrams = cols[30];
                        Item.COL_31_StockGrams = cols[31];
                        Item.COL_32_MixStatus = cols[32];
                        Item.COL_33_ListPrice = cols[33];
                        Item.COL_34_OwnCost = cols[34];
                        Item.COL_35_ListCost = cols[35];
                        Item.COL_36_OwnPrice = cols[36];
                        Item.COL_37_QuantityOnHand = cols[37];
                        Item.COL_38_IsSelected = cols[38];
                        Item.COL_39_IsStockingUnit = cols[39];
                        Item.COL_40_OpenQuantity = cols[40];
                        Item.COL_41_DesiredQuantity = cols[41];
                        Item.COL_42_OnOrderQuantity = cols[42];
                        Item.COL_43_PricePerLiter = cols[43];
                        Item.COL_44_PricePerGram = cols[44];
                        Item.COL_45_VOCDry = cols[45];
                        Item.COL_46_VOCDryMinusExempt = cols[46];
                        Item.COL_47_VOCTotal = cols[47];
                        Item.COL_48_VOCTotalMinusExempt = cols[48];
                        Item.COL_49_ContainsLead = cols[49];
                        Item.COL_50_PriceRegion = cols[50];
                        Item.COL_51_WeightPercentAcetone = cols[51];
                        Item.COL_52_WeightPercentPctbf = cols[52];
                        Item.COL_53_WeightPercentWater = cols[53];
                        Item.COL_54_WeightPercentSolidMaterial = cols[54];
                        Item.COL_55_WeightPercentMA = cols[55];
                        Item.COL_56_WeightPercentTBA = cols[56];
                        Item.COL_57_CostPerLiter = cols[57];
                        Item.COL_58_CostPerGram = cols[58];
                        Item.COL_59_BrandNumber = cols[59];
                        Item.COL_60_BrandDescription = cols[60];
                        Item.COL_61_ProductFamilyNumber = cols[61];
                        Item.COL_62_ProductFamilyDescription = cols[62];
                        Item.COL_63_ProductCategoryNumber = cols[63];
                        Item.COL_64_ProductCategoryDescription = cols[64];
                        Item.COL_65_BarCode = cols[65];
                        Item.COL_66_CreateDate = cols[66];
                        Item.COL_67_Description = cols[67];
                        Item.COL_68_Status = cols[68];
                        Item.COL_69_UnitOfMeasure = cols[69];
                        Item.COL_70_MarketingItemNumber = cols[70];
                        Item.COL_71_MSDSNumber = cols[71];
                        Item.COL_72_NetWeight = cols[72];
                        Item.COL_73_Size = cols[73];
                        Item.COL_74_ProductId = cols[74];
                        // The GUID sits at index 75, near the end of the row, while the shorter
                        // record types in this namespace put it near the start. The index is fixed
                        // purely by column order in the file.
                        Item.COL_75_GUID = cols[75];
                        Item.COL_76_OwnerGUID = cols[76];
                        Item.COL_77_SpecialUse = cols[77];
                        Item.COL_78_Active = cols[78];
                        Item.COL_79_Deleted = cols[79];
                        Item.COL_80_Name = cols[80];
                        Item.COL_81_DateCreated = cols[81];
                        Item.COL_82_DateChanged = cols[82];
                        Item.COL_83_DateDeleted = cols[83];
                        Item.COL_84_RecordType = cols[84];
                        // An item is appended only after all 85 columns are copied, so the list
                        // never contains a half-filled row.
                        Result.Add(Item);
                    }
                    else
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                }
            }
            // Each call builds its own list and instances, and nothing is cached between calls, so
            // loading the same file twice gives two independent lists.
            return Result;
        }
    }
}

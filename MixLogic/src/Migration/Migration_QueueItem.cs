/*
 * Reads tab-separated text files into plain record objects, one string field per column, matched
 * by position. The first line of each file is read and thrown away as a header, and every later
 * line must split into exactly the class's column count or a general Exception naming the file is
 * thrown. Each class has two ways to read a file. Load fills the instance it is called on, so
 * after a full read that instance holds only the last data row. The static LoadList builds a new
 * instance for every data row and returns them in file order. Values are kept as raw text and none
 * are parsed or checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Equin.ApplicationFramework;
using MVC;
using Newtonsoft.Json.Linq;
namespace MixLogic.Migration
{
    /// <summary>
    /// Record of 16 tab-separated columns. Field COL_nn takes the text at index nn of a split data
    /// line.
    /// </summary>
    public class QueueItem_AmountWasted_Measure
    {
        /// <summary>
        /// Every field starts as string.Empty, so an instance that has never loaded a row, or was
        /// loaded from a header-only file, shows empty text rather than null.
        /// </summary>
        public string  COL_00_TypeOfMeasure = string.Empty;
        public string  COL_01_Singular = string.Empty;
        public string  COL_02_Plural = string.Empty;
        public string  COL_03_AbbreviationSingular = string.Empty;
        public string  COL_04_AbbreviationPlural = string.Empty;
        /// <summary>
        /// Kept as text exactly as read, so a value such as "1000" or "0,001" is not turned into a
        /// number here. Any parsing or culture handling is left to whoever reads the field.
        /// </summary>
        public string  COL_05_ConversionToBase = string.Empty;
        public string  COL_06_GUID = string.Empty;
        public string  COL_07_OwnerGUID = string.Empty;
        public string  COL_08_SpecialUse = string.Empty;
        public string  COL_09_Active = string.Empty;
        public string  COL_10_Deleted = string.Empty;
        public string  COL_11_Name = string.Empty;
        public string  COL_12_DateCreated = string.Empty;
        public string  COL_13_DateChanged = string.Empty;
        public string  COL_14_DateDeleted = string.Empty;
        public string  COL_15_RecordType = string.Empty;
        
        /// <summary>
        /// Fills this instance from the data lines of the file. Each valid line overwrites all 16
        /// fields, so with three data rows only the third survives. With no data rows the fields
        /// keep whatever they held before the call.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            // The using block closes the reader even when the format exception below is thrown.
            // The StreamReader path constructor reads UTF-8 by default and honours a byte order
            // mark.
            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // Reads and discards the header line without checking its content or its column
                // count. On an empty file this returns null, and the loop below then also gets
                // null at once.
                s = sr.ReadLine();
                        
                // ReadLine strips the line ending, whether it is \n, \r or \r\n, so the last
                // column carries no stray carriage return. The loop stops at end of file.
                while ((s = sr.ReadLine()) != null)
                {
                    // Splitting keeps empty fields. For example, "a\t\tb" gives three elements:
                    // "a", "" and "b". A blank line gives one empty element, so a blank line
                    // anywhere after the header fails the count check below.
                    string[] arr = s.Split('\t');

                    // The count must be exactly 16. A line with an extra trailing tab splits into
                    // 17 fields and is rejected, and so is any value that itself contains a tab.
                    if (arr.Length == 16)
                    {
                        // Assigns the 16 fields in column order. Index 0 goes to COL_00 and index
                        // 15 to COL_15.
                        COL_00_TypeOfMeasure = arr[0];
COL_01_Singular = arr[1];
COL_02_Plural = arr[2];
COL_03_AbbreviationSingular = arr[3];
COL_04_AbbreviationPlural = arr[4];
COL_05_ConversionToBase = arr[5];
COL_06_GUID = arr[6];
COL_07_OwnerGUID = arr[7];
COL_08_SpecialUse = arr[8];
COL_09_Active = arr[9];
COL_10_Deleted = arr[10];
COL_11_Name = arr[11];
COL_12_DateCreated = arr[12];
COL_13_DateChanged = arr[13];
COL_14_DateDeleted = arr[14];
COL_15_RecordType = arr[15];
                    }
                    else
                    {
                        // Reading stops at the first bad line. Fields already assigned from
                        // earlier good lines stay in place, so the instance is left holding the
                        // last good row. The message names the file but not the line number.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Returns one new record per data line, in file order. If any line fails the count check,
        /// the exception leaves the method and no list is returned.
        /// </summary>
        public static List<QueueItem_AmountWasted_Measure> LoadList(string filename)
        {
            List<QueueItem_AmountWasted_Measure> retval = new List<QueueItem_AmountWasted_Measure>();
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split('\t');

                    if (arr.Length == 16)
                    {
                        // Each row gets its own instance through an object initializer, so rows
                        // never share or overwrite one another as they do in Load.
                        QueueItem_AmountWasted_Measure item = new QueueItem_AmountWasted_Measure()
                        {
                             COL_00_TypeOfMeasure = arr[0]
, COL_01_Singular = arr[1]
, COL_02_Plural = arr[2]
, COL_03_AbbreviationSingular = arr[3]
, COL_04_AbbreviationPlural = arr[4]
, COL_05_ConversionToBase = arr[5]
, COL_06_GUID = arr[6]
, COL_07_OwnerGUID = arr[7]
, COL_08_SpecialUse = arr[8]
, COL_09_Active = arr[9]
, COL_10_Deleted = arr[10]
, COL_11_Name = arr[11]
, COL_12_DateCreated = arr[12]
, COL_13_DateChanged = arr[13]
, COL_14_DateDeleted = arr[14]
, COL_15_RecordType = arr[15]

                        };

                        // The list order follows the file. The first data line, which is the
                        // second line of the file, becomes element 0.
                        retval.Add(item);
                    }
                    else
                    {
                        // Earlier rows already added to the local list are lost, because the
                        // exception ends the method before the return.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }

            // A file holding only a header, or an empty file, gives an empty list rather than
            // null.
            return retval;
        }
    }



    /// <summary>
    /// Another 16-column record with the same column names in the same order as
    /// QueueItem_AmountWasted_Measure. A file of either layout therefore passes the count check of
    /// both classes.
    /// </summary>
    public class QueueItem_AmountOfPreTintColor_Measure
    {
        /// <summary>
        /// Fields default to string.Empty until a valid row is loaded.
        /// </summary>
        public string  COL_00_TypeOfMeasure = string.Empty;
        public string  COL_01_Singular = string.Empty;
        public string  COL_02_Plural = string.Empty;
        public string  COL_03_AbbreviationSingular = string.Empty;
        public string  COL_04_AbbreviationPlural = string.Empty;
        public string  COL_05_ConversionToBase = string.Empty;
        public string  COL_06_GUID = string.Empty;
        public string  COL_07_OwnerGUID = string.Empty;
        public string  COL_08_SpecialUse = string.Empty;
        public string  COL_09_Active = string.Empty;
        public string  COL_10_Deleted = string.Empty;
        public string  COL_11_Name = string.Empty;
        public string  COL_12_DateCreated = string.Empty;
        public string  COL_13_DateChanged = string.Empty;
        public string  COL_14_DateDeleted = string.Empty;
        public string  COL_15_RecordType = string.Empty;
        
        /// <summary>
        /// Same process as the other Load methods: the header is skipped, each data row overwrites
        /// all 16 fields, and the last valid row remains.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            // The reader is disposed when the block exits, including on the format exception.
            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // The header line is dropped unread.
                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    // Splits on tab only. Spaces, commas and quotes mean nothing special here, so
                    // quoted values keep their quote characters.
                    string[] arr = s.Split('\t');

                    // Any line with a field count other than 16 is rejected. A blank line counts
                    // as one field.
                    if (arr.Length == 16)
                    {
                        COL_00_TypeOfMeasure = arr[0];
COL_01_Singular = arr[1];
COL_02_Plural = arr[2];
COL_03_AbbreviationSingular = arr[3];
COL_04_AbbreviationPlural = arr[4];
COL_05_ConversionToBase = arr[5];
COL_06_GUID = arr[6];
COL_07_OwnerGUID = arr[7];
COL_08_SpecialUse = arr[8];
COL_09_Active = arr[9];
COL_10_Deleted = arr[10];
COL_11_Name = arr[11];
COL_12_DateCreated = arr[12];
COL_13_DateChanged = arr[13];
COL_14_DateDeleted = arr[14];
COL_15_RecordType = arr[15];
                    }
                    else
                    {
                        // Thrown after any earlier good rows have already been written into this
                        // instance.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Builds one record per data row. An empty list comes back when there are no data rows.
        /// </summary>
        public static List<QueueItem_AmountOfPreTintColor_Measure> LoadList(string filename)
        {
            List<QueueItem_AmountOfPreTintColor_Measure> retval = new List<QueueItem_AmountOfPreTintColor_Measure>();
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                s = sr.ReadLine();
                        
                // Loops until ReadLine returns null at end of file.
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split('\t');

                    if (arr.Length == 16)
                    {
                        // Fresh instance per row, so the column values of one row stay with that
                        // row.
                        QueueItem_AmountOfPreTintColor_Measure item = new QueueItem_AmountOfPreTintColor_Measure()
                        {
                             COL_00_TypeOfMeasure = arr[0]
, COL_01_Singular = arr[1]
, COL_02_Plural = arr[2]
, COL_03_AbbreviationSingular = arr[3]
, COL_04_AbbreviationPlural = arr[4]
, COL_05_ConversionToBase = arr[5]
, COL_06_GUID = arr[6]
, COL_07_OwnerGUID = arr[7]
, COL_08_SpecialUse = arr[8]
, COL_09_Active = arr[9]
, COL_10_Deleted = arr[10]
, COL_11_Name = arr[11]
, COL_12_DateCreated = arr[12]
, COL_13_DateChanged = arr[13]
, COL_14_DateDeleted = arr[14]
, COL_15_RecordType = arr[15]

                        };

                        // Rows are appended in the order they appear in the file.
                        retval.Add(item);
                    }
                    else
                    {
                        // One malformed line discards the whole result, and the caller receives
                        // the exception instead.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }

            // The caller owns the returned list. Nothing else in this class keeps a reference to
            // it.
            return retval;
        }
    }



    /// <summary>
    /// Two-column record pairing a field name with the text entered for it. For example, the line
    /// "Color\tred" gives COL_00_FieldName "Color" and COL_01_UserEntry "red".
    /// </summary>
    public class QueueItem_UsageSearchCriteria_UsageSearchFields
    {
        public string  COL_00_FieldName = string.Empty;
        /// <summary>
        /// An entry that contains a tab splits into three parts and fails the count check, so
        /// entries cannot hold tab characters.
        /// </summary>
        public string  COL_01_UserEntry = string.Empty;
        
        /// <summary>
        /// Loads into this instance, keeping only the last data row. A file with several name/entry
        /// pairs therefore leaves just the final pair here, and LoadList is the method that keeps
        /// them all.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // Skips the header line.
                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split('\t');

                    // Needs exactly two fields. The line "Color\t" passes with an empty entry, but
                    // "Color" alone gives one field and is rejected.
                    if (arr.Length == 2)
                    {
                        COL_00_FieldName = arr[0];
COL_01_UserEntry = arr[1];
                    }
                    else
                    {
                        // Stops on the first line with the wrong field count, leaving the fields
                        // from the last good row.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Returns every name/entry pair in file order, one record each.
        /// </summary>
        public static List<QueueItem_UsageSearchCriteria_UsageSearchFields> LoadList(string filename)
        {
            List<QueueItem_UsageSearchCriteria_UsageSearchFields> retval = new List<QueueItem_UsageSearchCriteria_UsageSearchFields>();
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split('\t');

                    if (arr.Length == 2)
                    {
                        // Each pair becomes its own instance.
                        QueueItem_UsageSearchCriteria_UsageSearchFields item = new QueueItem_UsageSearchCriteria_UsageSearchFields()
                        {
                             COL_00_FieldName = arr[0]
, COL_01_UserEntry = arr[1]

                        };

                        retval.Add(item);
                    }
                    else
                    {
                        // No partial list is returned when a line is malformed.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }

            // Returns an empty list when the file has no rows after the header.
            return retval;
        }
    }



    /// <summary>
    /// Wide record of 81 columns, indexes 0 to 80. Some names repeat at different positions, for
    /// example IngredientNr at 0 and 10 and AdditiveType at 2 and 14. Each copy is a separate field
    /// filled from its own column, and the two are never compared or merged.
    /// </summary>
    public class QueueItem_Formula_Colorants
    {
        /// <summary>
        /// Field order is the column contract: moving a field, or inserting one, shifts every later
        /// index in both Load and LoadList.
        /// </summary>
        public string  COL_00_IngredientNr = string.Empty;
        public string  COL_01_WeightPct = string.Empty;
        public string  COL_02_AdditiveType = string.Empty;
        public string  COL_03_ColorantGroup = string.Empty;
        public string  COL_04_ColorantProductSequence = string.Empty;
        public string  COL_05_PriceFactor = string.Empty;
        public string  COL_06_FinalColorActualGrams = string.Empty;
        public string  COL_07_FinalColorTargetGrams = string.Empty;
        public string  COL_08_FinalColorStatus = string.Empty;
        public string  COL_09_ProductNr = string.Empty;
        /// <summary>
        /// Separate from COL_00_IngredientNr. This field is read from column 10 and may hold
        /// different text.
        /// </summary>
        public string  COL_10_IngredientNr = string.Empty;
        public string  COL_11_IngredientName = string.Empty;
        public string  COL_12_IngredientDescription = string.Empty;
        /// <summary>
        /// Numeric-looking columns such as this one, and the gram, price and VOC values below, stay
        /// as raw strings with whatever decimal separator the file used.
        /// </summary>
        public string  COL_13_SpecificGravity = string.Empty;
        public string  COL_14_AdditiveType = string.Empty;
        public string  COL_15_AdditiveGroup = string.Empty;
        public string  COL_16_RTSIngredient = string.Empty;
        public string  COL_17_ToleranceUnder = string.Empty;
        public string  COL_18_ToleranceOver = string.Empty;
        public string  COL_19_SequenceNr = string.Empty;
        public string  COL_20_BaseGrams = string.Empty;
        public string  COL_21_OriginalGrams = string.Empty;
        public string  COL_22_TargetGrams = string.Empty;
        public string  COL_23_UpperGrams = string.Empty;
        public string  COL_24_LowerGrams = string.Empty;
        public string  COL_25_ActualGrams = string.Empty;
        public string  COL_26_TintedGrams = string.Empty;
        public string  COL_27_StockGrams = string.Empty;
        public string  COL_28_MixStatus = string.Empty;
        public string  COL_29_ListPrice = string.Empty;
        public string  COL_30_OwnCost = string.Empty;
        public string  COL_31_ListCost = string.Empty;
        public string  COL_32_OwnPrice = string.Empty;
        public string  COL_33_QuantityOnHand = string.Empty;
        public string  COL_34_IsSelected = string.Empty;
        public string  COL_35_IsStockingUnit = string.Empty;
        public string  COL_36_OpenQuantity = string.Empty;
        public string  COL_37_DesiredQuantity = string.Empty;
        public string  COL_38_OnOrderQuantity = string.Empty;
        public string  COL_39_PricePerLiter = string.Empty;
        public string  COL_40_PricePerGram = string.Empty;
        public string  COL_41_VOCDry = string.Empty;
        public string  COL_42_VOCDryMinusExempt = string.Empty;
        public string  COL_43_VOCTotal = string.Empty;
        public string  COL_44_VOCTotalMinusExempt = string.Empty;
        public string  COL_45_ContainsLead = string.Empty;
        public string  COL_46_PriceRegion = string.Empty;
        public string  COL_47_WeightPercentAcetone = string.Empty;
        public string  COL_48_WeightPercentPctbf = string.Empty;
        public string  COL_49_WeightPercentWater = string.Empty;
        public string  COL_50_WeightPercentSolidMaterial = string.Empty;
        public string  COL_51_WeightPercentMA = string.Empty;
        public string  COL_52_WeightPercentTBA = string.Empty;
        public string  COL_53_CostPerLiter = string.Empty;
        public string  COL_54_CostPerGram = string.Empty;
        public string  COL_55_BrandNumber = string.Empty;
        public string  COL_56_BrandDescription = string.Empty;
        public string  COL_57_ProductFamilyNumber = string.Empty;
        public string  COL_58_ProductFamilyDescription = string.Empty;
        public string  COL_59_ProductCategoryNumber = string.Empty;
        public string  COL_60_ProductCategoryDescription = string.Empty;
        public string  COL_61_BarCode = string.Empty;
        public string  COL_62_CreateDate = string.Empty;
        public string  COL_63_Description = string.Empty;
        public string  COL_64_Status = string.Empty;
        public string  COL_65_UnitOfMeasure = string.Empty;
        public string  COL_66_MarketingItemNumber = string.Empty;
        public string  COL_67_MSDSNumber = string.Empty;
        public string  COL_68_NetWeight = string.Empty;
        public string  COL_69_Size = string.Empty;
        public string  COL_70_ProductId = string.Empty;
        public string  COL_71_GUID = string.Empty;
        public string  COL_72_OwnerGUID = string.Empty;
        public string  COL_73_SpecialUse = string.Empty;
        public string  COL_74_Active = string.Empty;
        public string  COL_75_Deleted = string.Empty;
        public string  COL_76_Name = string.Empty;
        public string  COL_77_DateCreated = string.Empty;
        public string  COL_78_DateChanged = string.Empty;
        public string  COL_79_DateDeleted = string.Empty;
        public string  COL_80_RecordType = string.Empty;
        
        /// <summary>
        /// Overwrites all 81 fields for each data row, so the instance ends with the last row. Rows
        /// before it are read and checked, then overwritten.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // Drops the header row.
                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    // With 81 columns, one missing trailing tab gives 80 fields and one extra
                    // gives 82. Both are rejected by the check below.
                    string[] arr = s.Split('\t');

                    // Exactly 81 fields are required, which is the highest index, 80, plus one.
                    if (arr.Length == 81)
                    {
                        // Assignments run from index 0 up to 80 in the same order as the field
                        // declarations.
                        COL_00_IngredientNr = arr[0];
COL_01_WeightPct = arr[1];
COL_02_AdditiveType = arr[2];
COL_03_ColorantGroup = arr[3];
COL_04_ColorantProductSequence = arr[4];
COL_05_PriceFactor = arr[5];
COL_06_FinalColorActualGrams = arr[6];
COL_07_FinalColorTargetGrams = arr[7];
COL_08_FinalColorStatus = arr[8];
COL_09_ProductNr = arr[9];
COL_10_IngredientNr = arr[10];
COL_11_IngredientName = arr[11];
COL_12_IngredientDescription = arr[12];
COL_13_SpecificGravity = arr[13];
COL_14_AdditiveType = arr[14];
COL_15_AdditiveGroup = arr[15];
COL_16_RTSIngredient = arr[16];
COL_17_ToleranceUnder = arr[17];
COL_18_ToleranceOver = arr[18];
COL_19_SequenceNr = arr[19];
COL_20_BaseGrams = arr[20];
COL_21_OriginalGrams = arr[21];
COL_22_TargetGrams = arr[22];
COL_23_UpperGrams = arr[23];
COL_24_LowerGrams = arr[24];
COL_25_ActualGrams = arr[25];
COL_26_TintedGrams = arr[26];
COL_27_StockGrams = arr[27];
COL_28_MixStatus = arr[28];
COL_29_ListPrice = arr[29];
COL_30_OwnCost = arr[30];
COL_31_ListCost = arr[31];
COL_32_OwnPrice = arr[32];
COL_33_QuantityOnHand = arr[33];
COL_34_IsSelected = arr[34];
COL_35_IsStockingUnit = arr[35];
COL_36_OpenQuantity = arr[36];
COL_37_DesiredQuantity = arr[37];
COL_38_OnOrderQuantity = arr[38];
COL_39_PricePerLiter = arr[39];
COL_40_PricePerGram = arr[40];
COL_41_VOCDry = arr[41];
COL_42_VOCDryMinusExempt = arr[42];
COL_43_VOCTotal = arr[43];
COL_44_VOCTotalMinusExempt = arr[44];
COL_45_ContainsLead = arr[45];
COL_46_PriceRegion = arr[46];
COL_47_WeightPercentAcetone = arr[47];
COL_48_WeightPercentPctbf = arr[48];
COL_49_WeightPercentWater = arr[49];
COL_50_WeightPercentSolidMaterial = arr[50];
COL_51_WeightPercentMA = arr[51];
COL_52_WeightPercentTBA = arr[52];
COL_53_CostPerLiter = arr[53];
COL_54_CostPerGram = arr[54];
COL_55_BrandNumber = arr[55];
COL_56_BrandDescription = arr[56];
COL_57_ProductFamilyNumber = arr[57];
COL_58_ProductFamilyDescription = arr[58];
COL_59_ProductCategoryNumber = arr[59];
COL_60_ProductCategoryDescription = arr[60];
COL_61_BarCode = arr[61];
COL_62_CreateDate = arr[62];
COL_63_Description = arr[63];
COL_64_Status = arr[64];
COL_65_UnitOfMeasure = arr[65];
COL_66_MarketingItemNumber = arr[66];
COL_67_MSDSNumber = arr[67];
COL_68_NetWeight = arr[68];
COL_69_Size = arr[69];
COL_70_ProductId = arr[70];
COL_71_GUID = arr[71];
COL_72_OwnerGUID = arr[72];
COL_73_SpecialUse = arr[73];
COL_74_Active = arr[74];
COL_75_Deleted = arr[75];
COL_76_Name = arr[76];
COL_77_DateCreated = arr[77];
COL_78_DateChanged = arr[78];
COL_79_DateDeleted = arr[79];
COL_80_RecordType = arr[80];
                    }
                    else
                    {
                        // A bad line stops the read partway through the file, after earlier rows
                        // have already been assigned to this instance.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Returns one 81-column record per data row in file order, or an empty list when only the
        /// header is present.
        /// </summary>
        public static List<QueueItem_Formula_Colorants> LoadList(string filename)
        {
            List<QueueItem_Formula_Colorants> retval = new List<QueueItem_Formula_Colorants>();
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // Header discarded.
                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split('\t');

                    // The same 81-field rule as Load, so a file that Load accepts is also accepted
                    // here.
                    if (arr.Length == 81)
                    {
                        // Every row gets a new instance with all 81 fields set from that row.
                        QueueItem_Formula_Colorants item = new QueueItem_Formula_Colorants()
                        {
                             COL_00_IngredientNr = arr[0]
, COL_01_WeightPct = arr[1]
, COL_02_AdditiveType = arr[2]
, COL_03_ColorantGroup = arr[3]
, COL_04_ColorantProductSequence = arr[4]
, COL_05_PriceFactor = arr[5]
, COL_06_FinalColorActualGrams = arr[6]
, COL_07_FinalColorTargetGrams = arr[7]
, COL_08_FinalColorStatus = arr[8]
, COL_09_ProductNr = arr[9]
, COL_10_IngredientNr = arr[10]
, COL_11_IngredientName = arr[11]
, COL_12_IngredientDescription = arr[12]
, COL_13_SpecificGravity = arr[13]
, COL_14_AdditiveType = arr[14]
, COL_15_AdditiveGroup = arr[15]
, COL_16_RTSIngredient = arr[16]
, COL_17_ToleranceUnder = arr[17]
, COL_18_ToleranceOver = arr[18]
, COL_19_SequenceNr = arr[19]
, COL_20_BaseGrams = arr[20]
, COL_21_OriginalGrams = arr[21]
, COL_22_TargetGrams = arr[22]
, COL_23_UpperGrams = arr[23]
, COL_24_LowerGrams = arr[24]
, COL_25_ActualGrams = arr[25]
, COL_26_TintedGrams = arr[26]
, COL_27_StockGrams = arr[27]
, COL_28_MixStatus = arr[28]
, COL_29_ListPrice = arr[29]
, COL_30_OwnCost = arr[30]
, COL_31_ListCost = arr[31]
, COL_32_OwnPrice = arr[32]
, COL_33_QuantityOnHand = arr[33]
, COL_34_IsSelected = arr[34]
, COL_35_IsStockingUnit = arr[35]
, COL_36_OpenQuantity = arr[36]
, COL_37_DesiredQuantity = arr[37]
, COL_38_OnOrderQuantity = arr[38]
, COL_39_PricePerLiter = arr[39]
, COL_40_PricePerGram = arr[40]
, COL_41_VOCDry = arr[41]
, COL_42_VOCDryMinusExempt = arr[42]
, COL_43_VOCTotal = arr[43]
, COL_44_VOCTotalMinusExempt = arr[44]
, COL_45_ContainsLead = arr[45]
, COL_46_PriceRegion = arr[46]
, COL_47_WeightPercentAcetone = arr[47]
, COL_48_WeightPercentPctbf = arr[48]
, COL_49_WeightPercentWater = arr[49]
, COL_50_WeightPercentSolidMaterial = arr[50]
, COL_51_WeightPercentMA = arr[51]
, COL_52_WeightPercentTBA = arr[52]
, COL_53_CostPerLiter = arr[53]
, COL_54_CostPerGram = arr[54]
, COL_55_BrandNumber = arr[55]
, COL_56_BrandDescription = arr[56]
, COL_57_ProductFamilyNumber = arr[57]
, COL_58_ProductFamilyDescription = arr[58]
, COL_59_ProductCategoryNumber = arr[59]
, COL_60_ProductCategoryDescription = arr[60]
, COL_61_BarCode = arr[61]
, COL_62_CreateDate = arr[62]
, COL_63_Description = arr[63]
, COL_64_Status = arr[64]
, COL_65_UnitOfMeasure = arr[65]
, COL_66_MarketingItemNumber = arr[66]
, COL_67_MSDSNumber = arr[67]
, COL_68_NetWeight = arr[68]
, COL_69_Size = arr[69]
, COL_70_ProductId = arr[70]
, COL_71_GUID = arr[71]
, COL_72_OwnerGUID = arr[72]
, COL_73_SpecialUse = arr[73]
, COL_74_Active = arr[74]
, COL_75_Deleted = arr[75]
, COL_76_Name = arr[76]
, COL_77_DateCreated = arr[77]
, COL_78_DateChanged = arr[78]
, COL_79_DateDeleted = arr[79]
, COL_80_RecordType = arr[80]

                        };

                        // Added in file order.
                        retval.Add(item);
                    }
                    else
                    {
                        // Any malformed row means the caller gets the exception and no list.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }

            // The caller owns the returned list.
            return retval;
        }
    }



    /// <summary>
    /// 40-column record, indexes 0 to 39. The trailing GUID, OwnerGUID, SpecialUse, Active,
    /// Deleted, Name, date and RecordType columns have the same names as the last columns of the
    /// other multi-column records, but here they sit at indexes 30 to 39.
    /// </summary>
    public class QueueItem_Usage
    {
        /// <summary>
        /// Stored as text, so a colour value is not parsed into components here.
        /// </summary>
        public string  COL_00_RGBColor = string.Empty;
        public string  COL_01_CodeSystem = string.Empty;
        public string  COL_02_ColorCode = string.Empty;
        public string  COL_03_MixLogicCode = string.Empty;
        public string  COL_04_ColorMap = string.Empty;
        public string  COL_05_Make = string.Empty;
        public string  COL_06_Model = string.Empty;
        public string  COL_07_YearFirstUsed = string.Empty;
        public string  COL_08_YearLastUsed = string.Empty;
        public string  COL_09_ColorGroup = string.Empty;
        public string  COL_10_ColorDescription = string.Empty;
        public string  COL_11_PartName = string.Empty;
        public string  COL_12_ManufacturerType = string.Empty;
        public string  COL_13_VehicleType = string.Empty;
        public string  COL_14_ColorRole = string.Empty;
        public string  COL_15_KindOfPosition = string.Empty;
        public string  COL_16_KindOfVariation = string.Empty;
        public string  COL_17_OTOP = string.Empty;
        public string  COL_18_Country = string.Empty;
        public string  COL_19_Owner = string.Empty;
        public string  COL_20_ExternalColorID = string.Empty;
        public string  COL_21_ProductNumbers = string.Empty;
        public string  COL_22_PastMixCount = string.Empty;
        public string  COL_23_HasOwnVariant = string.Empty;
        public string  COL_24_HasColorSwatch = string.Empty;
        public string  COL_25_IsOwnVariant = string.Empty;
        public string  COL_26_OwnColorDescription = string.Empty;
        /// <summary>
        /// Raw text like every other field. No colour format is checked.
        /// </summary>
        public string  COL_27_HTMLColor = string.Empty;
        public string  COL_28_UsageType = string.Empty;
        public string  COL_29_Notes = string.Empty;
        public string  COL_30_GUID = string.Empty;
        public string  COL_31_OwnerGUID = string.Empty;
        public string  COL_32_SpecialUse = string.Empty;
        public string  COL_33_Active = string.Empty;
        public string  COL_34_Deleted = string.Empty;
        public string  COL_35_Name = string.Empty;
        public string  COL_36_DateCreated = string.Empty;
        public string  COL_37_DateChanged = string.Empty;
        public string  COL_38_DateDeleted = string.Empty;
        public string  COL_39_RecordType = string.Empty;
        
        /// <summary>
        /// Loads into this instance. Each of the 40 fields is overwritten for each data row, so the
        /// last row wins.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // The header line is not used.
                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    // A tab inside a notes or description value adds a field and makes the line
                    // fail the count check.
                    string[] arr = s.Split('\t');

                    // Exactly 40 fields. A blank line gives one field and throws.
                    if (arr.Length == 40)
                    {
                        // Column i is assigned to field COL_i for i from 0 to 39.
                        COL_00_RGBColor = arr[0];
COL_01_CodeSystem = arr[1];
COL_02_ColorCode = arr[2];
COL_03_MixLogicCode = arr[3];
COL_04_ColorMap = arr[4];
COL_05_Make = arr[5];
COL_06_Model = arr[6];
COL_07_YearFirstUsed = arr[7];
COL_08_YearLastUsed = arr[8];
COL_09_ColorGroup = arr[9];
COL_10_ColorDescription = arr[10];
COL_11_PartName = arr[11];
COL_12_ManufacturerType = arr[12];
COL_13_VehicleType = arr[13];
COL_14_ColorRole = arr[14];
COL_15_KindOfPosition = arr[15];
COL_16_KindOfVariation = arr[16];
COL_17_OTOP = arr[17];
COL_18_Country = arr[18];
COL_19_Owner = arr[19];
COL_20_ExternalColorID = arr[20];
COL_21_ProductNumbers = arr[21];
COL_22_PastMixCount = arr[22];
COL_23_HasOwnVariant = arr[23];
COL_24_HasColorSwatch = arr[24];
COL_25_IsOwnVariant = arr[25];
COL_26_OwnColorDescription = arr[26];
COL_27_HTMLColor = arr[27];
COL_28_UsageType = arr[28];
COL_29_Notes = arr[29];
COL_30_GUID = arr[30];
COL_31_OwnerGUID = arr[31];
COL_32_SpecialUse = arr[32];
COL_33_Active = arr[33];
COL_34_Deleted = arr[34];
COL_35_Name = arr[35];
COL_36_DateCreated = arr[36];
COL_37_DateChanged = arr[37];
COL_38_DateDeleted = arr[38];
COL_39_RecordType = arr[39];
                    }
                    else
                    {
                        // The message gives the file name only, so finding the bad line means
                        // counting fields per line in that file.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Builds one 40-column record per data row and returns them in file order.
        /// </summary>
        public static List<QueueItem_Usage> LoadList(string filename)
        {
            List<QueueItem_Usage> retval = new List<QueueItem_Usage>();
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // Discards the header.
                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split('\t');

                    // The same 40-field rule as Load.
                    if (arr.Length == 40)
                    {
                        // Each row becomes an independent instance.
                        QueueItem_Usage item = new QueueItem_Usage()
                        {
                             COL_00_RGBColor = arr[0]
, COL_01_CodeSystem = arr[1]
, COL_02_ColorCode = arr[2]
, COL_03_MixLogicCode = arr[3]
, COL_04_ColorMap = arr[4]
, COL_05_Make = arr[5]
, COL_06_Model = arr[6]
, COL_07_YearFirstUsed = arr[7]
, COL_08_YearLastUsed = arr[8]
, COL_09_ColorGroup = arr[9]
, COL_10_ColorDescription = arr[10]
, COL_11_PartName = arr[11]
, COL_12_ManufacturerType = arr[12]
, COL_13_VehicleType = arr[13]
, COL_14_ColorRole = arr[14]
, COL_15_KindOfPosition = arr[15]
, COL_16_KindOfVariation = arr[16]
, COL_17_OTOP = arr[17]
, COL_18_Country = arr[18]
, COL_19_Owner = arr[19]
, COL_20_ExternalColorID = arr[20]
, COL_21_ProductNumbers = arr[21]
, COL_22_PastMixCount = arr[22]
, COL_23_HasOwnVariant = arr[23]
, COL_24_HasColorSwatch = arr[24]
, COL_25_IsOwnVariant = arr[25]
, COL_26_OwnColorDescription = arr[26]
, COL_27_HTMLColor = arr[27]
, COL_28_UsageType = arr[28]
, COL_29_Notes = arr[29]
, COL_30_GUID = arr[30]
, COL_31_OwnerGUID = arr[31]
, COL_32_SpecialUse = arr[32]
, COL_33_Active = arr[33]
, COL_34_Deleted = arr[34]
, COL_35_Name = arr[35]
, COL_36_DateCreated = arr[36]
, COL_37_DateChanged = arr[37]
, COL_38_DateDeleted = arr[38]
, COL_39_RecordType = arr[39]

                        };

                        retval.Add(item);
                    }
                    else
                    {
                        // Rows read before the failure are dropped along with the local list.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }

            // Empty list when no data rows follow the header.
            return retval;
        }
    }



    /// <summary>
    /// Single-column record. The only field keeps its value as text and is not parsed into an
    /// integer, so a value like "abc" is stored as it is.
    /// </summary>
    public class WorkStation_MixingScales_ScaleType_Precision
    {
        public string  COL_00_System_Int32 = string.Empty;
        
        /// <summary>
        /// Keeps the last data row's value in this instance.
        /// </summary>
        public void Load(string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                // The header line is skipped.
                s = sr.ReadLine();
                        
                while ((s = sr.ReadLine()) != null)
                {
                    // With one expected column, a blank line splits into one empty element. It is
                    // accepted and sets the field to an empty string instead of throwing.
                    string[] arr = s.Split('\t');

                    // Only a line containing at least one tab fails here. For example, "2\t"
                    // splits into two fields.
                    if (arr.Length == 1)
                    {
                        COL_00_System_Int32 = arr[0];
                    }
                    else
                    {
                        // Thrown for the first line that contains a tab.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
        }

        /// <summary>
        /// Returns one record per data line, including records with empty values for blank lines.
        /// </summary>
        public static List<WorkStation_MixingScales_ScaleType_Precision> LoadList(string filename)
        {
            List<WorkStation_MixingScales_ScaleType_Precision> retval = new List<WorkStation_MixingScales_ScaleType_Precision>();
            FileInfo fileInfo = new FileInfo(filename);
            string  key = fileInfo.FullName.Replace(fileInfo.Extension, "");

            using (StreamReader sr = new StreamReader(filename))
            {
                string s;

                s = sr.ReadLine();
                        
                // Reads until end of file.
                while ((s = sr.ReadLine()) != null)
                {
                    string[] arr = s.Split('\t');

                    if (arr.Length == 1)
                    {
                        // A fresh instance holds this row's single value.
                        WorkStation_MixingScales_ScaleType_Precision item = new WorkStation_MixingScales_ScaleType_Precision()
                        {
                             COL_00_System_Int32 = arr[0]

                        };

                        retval.Add(item);
                    }
                    else
                    {
                        // A line with a tab aborts the whole list.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }

            // Empty list when the file has nothing after its header.
            return retval;
        }
    }



}

/*
 * Imports custom color formulas into the UserData.Manager tables from either an Excel workbook or
 * a tab-separated text file. Each incoming color first removes any stored colors that Select
 * matches on its fields, then is inserted again with its dependent rows. ImportExcelCustomColors
 * walks the "CustomColor" sheet one row at a time. For each row it scans the
 * "CustomColorApplication", "CustomColorComment", "CustomColorDescription" and
 * "CustomColorIngredient" sheets for rows keyed by that row's column-1 id, and attaches them to
 * the newly inserted color id. ImportCustomColors does the same for a flat text layout where the
 * ingredients follow the color fields on the same line.
 */
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using static UserData.Manager;
using CustomColorApplication = UserData.Manager.CustomColorApplication;
using CustomColorDescription = UserData.Manager.CustomColorDescription;
using CustomColorIngredient = UserData.Manager.CustomColorIngredient;

namespace MixLogic.CustomColor.UData
{
    /// <summary>
    /// Holds two static import routines that share no fields, so either can be called on its own
    /// and in any order.
    /// </summary>
    class ImportCustomColor
    {
        /// <summary>
        /// Returns false when the file is missing, when the "CustomColor" sheet is absent or when
        /// any exception is thrown. It shows a message box for the first and last of these.
        /// Otherwise it returns true, even if no row was imported. Nothing here undoes rows written
        /// before a failure.
        /// </summary>
        public static bool ImportExcelCustomColors(string pathFileName)
        {
            try
            {
                if (!File.Exists(pathFileName))
                {
                    DRANEBEX.BaseScreen baseScreen = new DRANEBEX.BaseScreen();
                    baseScreen.ShowMessageBox((string)(trx)"Custom Formulas", (string)(trx)"Import Custom Formulas", string.Format((string)(trx)"This file {0} does not exist.", pathFileName), System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.None);

                    return false;
                }

                using (ExcelPackage package = new ExcelPackage(new FileInfo(pathFileName)))
                {
                    // The sheet is looked up by name. A workbook without it returns false
                    // silently, unlike the missing-file case, which shows a message.
                    ExcelWorksheet worksheet = package.Workbook.Worksheets["CustomColor"];
                    if (worksheet == null) return false;

                    // Row 1 is treated as a header and data starts at row 2. The scan stops at the
                    // first row whose column 1 is empty, so rows below a blank id cell are never
                    // read.
                    int row = 2;
                    // customColorIdOld is the id written in the workbook and only links a main row
                    // to its rows on the child sheets. customColorId is the new id returned by
                    // Insert, and the workbook id itself is never stored.
                    int customColorId, customColorIdOld, customColorApplicationId;
                    DateTime RevisionDate = DateTime.MinValue;
                    DateTime? dtRevisionDate;

                    while (worksheet.Cells[row, 1].Value != null)
                    {
                        // A failed parse leaves customColorIdOld at 0. A non-numeric id such as
                        // "abc" therefore skips the row just as 0 or a negative id does.
                        int.TryParse(worksheet.Cells[row, 1].Value.ToString(), out customColorIdOld);
                        if (customColorIdOld <= 0)
                        {
                            row++;
                        }
                        else
                        {
                            dtRevisionDate = null;
                            // A blank or unparsable date leaves dtRevisionDate null, and that null
                            // is what the insert below receives.
                            if (worksheet.Cells[row, 19].Value != null)
                            {
                                if (DateTime.TryParse(worksheet.Cells[row, 19].Value.ToString(), out RevisionDate)) dtRevisionDate = RevisionDate;
                            }

                            bool bActive = false;
                            // bool.TryParse accepts only "true" or "false", in any letter case.
                            // Any other text, such as "1" or "yes", leaves bActive false.
                            if (worksheet.Cells[row, 18].Value != null) bool.TryParse(worksheet.Cells[row, 18].Value.ToString(), out bActive);

                            //Delete
                            var customColors = UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams() { ColorDescription = worksheet.Cells[row, 2].Value?.ToString(), Layer = worksheet.Cells[row, 3].Value?.ToString(), LayerDescription = worksheet.Cells[row, 4].Value?.ToString(), Customer = worksheet.Cells[row, 5].Value?.ToString(), SprayoutCardNumber = worksheet.Cells[row, 6].Value?.ToString(), Notes = worksheet.Cells[row, 7].Value?.ToString(), PaintSystemNumber = worksheet.Cells[row, 8].Value?.ToString(), PaintSystemDescription = worksheet.Cells[row, 9].Value?.ToString(), Make = worksheet.Cells[row, 10].Value?.ToString(), Model = worksheet.Cells[row, 11].Value?.ToString(), OEMCode_1 = worksheet.Cells[row, 12].Value?.ToString(), OEMCode_2 = worksheet.Cells[row, 13].Value?.ToString(), FormulaNumber = worksheet.Cells[row, 14].Value?.ToString(), FormulaPrefix = worksheet.Cells[row, 15].Value?.ToString(), FormulaSuffix = worksheet.Cells[row, 16].Value?.ToString(), ApplicationLocation = worksheet.Cells[row, 17].Value?.ToString(), RevisionDate = RevisionDate });
                            // Every color that Select returns for columns 2 to 17 and the revision
                            // date is removed, together with everything keyed by its id, before
                            // this row is inserted.
                            foreach (UserData.Manager.CustomColor cc in customColors)
                            {
                                // Application ids can only be found through the link rows, so they
                                // are read and deleted before the links themselves are removed on
                                // the following lines. Reversing the order would leave nothing to
                                // find them by.
                                var ccas = ApplicationToColor.Select(new ApplicationToColor.SelectParams() { CustomColorId = cc.CustomColorId });
                                foreach (ApplicationToColor cca in ccas)
                                {
                                    CustomColorApplication.Delete(cca.CustomColorApplicationId, null, null, null, null, null, null, null, null, null, null, null, null);
                                }
                                // Once the links are gone, comments, descriptions and ingredients
                                // are deleted by color id. The color row itself is deleted last,
                                // after everything keyed to it.
                                ApplicationToColor.Delete(null, cc.CustomColorId, null);
                                CustomColorComment.Delete(null, cc.CustomColorId, null, null);
                                CustomColorDescription.Delete(null, cc.CustomColorId, null);
                                CustomColorIngredient.Delete(null, cc.CustomColorId, null, null, null, null);
                                UserData.Manager.CustomColor.Delete(cc.CustomColorId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, false);
                            }

                            //Insert
                            if (bActive)
                            {
                                // A row marked active is only deleted and never reinserted. As a
                                // result, the Active value passed to Insert below is always false.
                                row++;
                                continue;
                            }

                            var ColorDescription = worksheet.Cells[row, 2].Value?.ToString();
                            var Layer = worksheet.Cells[row, 3].Value?.ToString();
                            var LayerDescription = worksheet.Cells[row, 4].Value?.ToString();
                            var Customer = worksheet.Cells[row, 5].Value?.ToString();
                            var SprayoutCardNumber = worksheet.Cells[row, 6].Value?.ToString();
                            var Notes = worksheet.Cells[row, 7].Value?.ToString();
                            var PaintSystemNumber = worksheet.Cells[row, 8].Value?.ToString();
                            var PaintSystemDescription = worksheet.Cells[row, 9].Value?.ToString();
                            var Make = worksheet.Cells[row, 10].Value?.ToString();
                            var Model = worksheet.Cells[row, 11].Value?.ToString();
                            var OEMCode_1 = worksheet.Cells[row, 12].Value?.ToString();
                            var OEMCode_2 = worksheet.Cells[row, 13].Value?.ToString();
                            var FormulaNumber = worksheet.Cells[row, 14].Value?.ToString();
                            var FormulaPrefix = worksheet.Cells[row, 15].Value?.ToString();
                            var FormulaSuffix = worksheet.Cells[row, 16].Value?.ToString();
                            var ApplicationLocation = worksheet.Cells[row, 17].Value?.ToString();
                            var Active = bActive;
                            // The returned id is the one every matching child row found below is
                            // attached to.
                            customColorId = UserData.Manager.CustomColor.Insert(ColorDescription, Layer, LayerDescription, Customer, SprayoutCardNumber, Notes, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode_1, OEMCode_2, FormulaNumber, FormulaPrefix, FormulaSuffix, ApplicationLocation, dtRevisionDate, Active);

                            #region CustomColorApplication
                            // Each child sheet is scanned in full from row 2 for every main row,
                            // so the work grows with main rows times child rows. Child rows whose
                            // column-1 id matches no inserted main row are never imported.
                            ExcelWorksheet worksheet2 = package.Workbook.Worksheets["CustomColorApplication"];
                            if (worksheet2 != null)
                            {
                                int row2 = 2;
                                int vehiclePartId, vehiclePartColorId;
                                string ApplicationLocation2, Make2, Model2, OEMCode1, OEMCode2, SprayoutCardNumber2, PartsCatalogNumber;
                                while (worksheet2.Cells[row2, 1].Value != null)
                                {
                                    // customColorApplicationId first holds the parent id read from
                                    // column 1. For a matching row it is then overwritten with the
                                    // id of the newly inserted application.
                                    customColorApplicationId = 0;
                                    int.TryParse(worksheet2.Cells[row2, 1].Value.ToString(), out customColorApplicationId);
                                    if (customColorApplicationId == customColorIdOld)
                                    {
                                        vehiclePartId = 0;
                                        // The part id and part-color id each default to 0 when
                                        // their cell is empty or does not hold an integer.
                                        if (worksheet2.Cells[row2, 6].Value != null) int.TryParse(worksheet2.Cells[row2, 6].Value.ToString(), out vehiclePartId);
                                        vehiclePartColorId = 0;
                                        if (worksheet2.Cells[row2, 7].Value != null) int.TryParse(worksheet2.Cells[row2, 7].Value.ToString(), out vehiclePartColorId);

                                        ApplicationLocation2 = worksheet2.Cells[row2, 2].Value?.ToString();
                                        Make2 = worksheet2.Cells[row2, 3].Value?.ToString();
                                        Model2 = worksheet2.Cells[row2, 4].Value?.ToString();
                                        OEMCode1 = worksheet2.Cells[row2, 5].Value?.ToString();
                                        OEMCode2 = worksheet2.Cells[row2, 8].Value?.ToString();
                                        SprayoutCardNumber2 = worksheet2.Cells[row2, 9].Value?.ToString();
                                        PartsCatalogNumber = worksheet2.Cells[row2, 10].Value?.ToString();
                                        // Columns 11 to 13 go straight into the last three Insert
                                        // arguments. The link to the new color is only made when
                                        // Insert returns a positive id.
                                        customColorApplicationId = CustomColorApplication.Insert(ApplicationLocation2, Make2, Model2, OEMCode1, vehiclePartId, vehiclePartColorId, OEMCode2, SprayoutCardNumber2, PartsCatalogNumber, worksheet2.Cells[row2, 11].Value?.ToString(), worksheet2.Cells[row2, 12].Value?.ToString(), worksheet2.Cells[row2, 13].Value?.ToString());
                                        if (customColorApplicationId > 0) ApplicationToColor.Insert(customColorId, customColorApplicationId);
                                    }
                                    row2++;
                                }
                            }

                            #region Comments
                            // For comments, column 2 is a category id that defaults to 0 and
                            // column 3 is the comment text, which may be null.
                            worksheet2 = package.Workbook.Worksheets["CustomColorComment"];
                            if (worksheet2 != null)
                            {
                                int row2 = 2;
                                int CommentCategoryID;
                                string Comment;

                                while (worksheet2.Cells[row2, 1].Value != null)
                                {
                                    customColorApplicationId = 0;
                                    int.TryParse(worksheet2.Cells[row2, 1].Value.ToString(), out customColorApplicationId);
                                    if (customColorApplicationId == customColorIdOld)
                                    {
                                        CommentCategoryID = 0;
                                        if (worksheet2.Cells[row2, 2].Value != null) int.TryParse(worksheet2.Cells[row2, 2].Value.ToString(), out CommentCategoryID);
                                        Comment = worksheet2.Cells[row2, 3].Value?.ToString();
                                        CustomColorComment.Insert(customColorId, CommentCategoryID, Comment);
                                    }
                                    row2++;
                                }
                            }
                            #endregion Comments

                            #region Descriptions
                            // A description row carries only column 2. Several matching rows give
                            // several descriptions for the same color.
                            worksheet2 = package.Workbook.Worksheets["CustomColorDescription"];
                            if (worksheet2 != null)
                            {
                                int row2 = 2;

                                string Description;

                                while (worksheet2.Cells[row2, 1].Value != null)
                                {
                                    customColorApplicationId = 0;
                                    int.TryParse(worksheet2.Cells[row2, 1].Value.ToString(), out customColorApplicationId);
                                    if (customColorApplicationId == customColorIdOld)
                                    {
                                        Description = worksheet2.Cells[row2, 2].Value?.ToString();
                                        CustomColorDescription.Insert(customColorId, Description);
                                    }
                                    row2++;
                                }
                            }
                            #endregion Descriptions

                            #region Ingredients
                            // Ingredient rows hold the ingredient in column 2, the family code in
                            // column 3, the amount in column 4 and the sort order in column 5.
                            // Note that the amount comes before the sort order, unlike their order
                            // in the Insert call.
                            worksheet2 = package.Workbook.Worksheets["CustomColorIngredient"];
                            if (worksheet2 != null)
                            {
                                int row2 = 2;
                                int IngredientSort;
                                decimal AmountStart;
                                string Ingredient;

                                while (worksheet2.Cells[row2, 1].Value != null)
                                {
                                    customColorApplicationId = 0;
                                    int.TryParse(worksheet2.Cells[row2, 1].Value.ToString(), out customColorApplicationId);
                                    if (customColorApplicationId == customColorIdOld)
                                    {
                                        IngredientSort = 0;
                                        // An empty or non-integer sort cell gives a sort value of
                                        // 0.
                                        if (worksheet2.Cells[row2, 5].Value != null) int.TryParse(worksheet2.Cells[row2, 5].Value.ToString(), out IngredientSort);
                                        AmountStart = 0;
                                        // The amount stays 0 when its cell is empty and is parsed
                                        // by Utility.ParseDecimalGlobally only when a value is
                                        // present.
                                        if (worksheet2.Cells[row2, 4].Value != null) AmountStart = Utility.ParseDecimalGlobally(worksheet2.Cells[row2, 4].Value.ToString());
                                        Ingredient = worksheet2.Cells[row2, 2].Value?.ToString();
                                        string ItemFamilyCode = worksheet2.Cells[row2, 3].Value?.ToString();
                                        CustomColorIngredient.Insert(customColorId, Ingredient, ItemFamilyCode, AmountStart, IngredientSort);
                                    }
                                    row2++;
                                }
                            }
                            #endregion Ingredients

                            // The loop moves to the next main row only after all four child sheets
                            // have been scanned for this one.
                            row++;
                            #endregion CustomColorApplication
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from reading the workbook or from a database call ends the whole
                // import and shows the exception message. Rows already processed are not
                // revisited.
                DRANEBEX.BaseScreen baseScreen = new DRANEBEX.BaseScreen();
                baseScreen.ShowMessageBox((string)(trx)"Custom Formulas", (string)(trx)"Import Custom Formulas", ex.Message, System.Windows.Forms.DialogResult.Abort, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.None);

                return false;
            }
        }

        #region MyRegion
        /// <summary>
        /// Reads a tab-separated file in which each line after the header is one color: fixed
        /// fields 0 to 16, then groups of ingredient fields. There is no try/catch here. A missing
        /// file, a line with fewer than 17 fields (IndexOutOfRangeException) or a database failure
        /// therefore propagates to the caller, and lines imported before it stay imported.
        /// </summary>
        public static void ImportCustomColors(string filename)
        {
            using (var sr = new StreamReader(filename))
            {
                // The first line is read and discarded before the loop, so it acts as a header.
                var line = sr.ReadLine();
                while ((line = sr.ReadLine()) != null)
                {
                    // Split keeps empty fields, so two adjacent tabs give an empty string at that
                    // position rather than shifting the later columns.
                    var splits = line.Split('\t');

                    // The text layout orders the color fields differently from the columns of the
                    // "CustomColor" sheet, starting with the application location.
                    var ApplicationLocation = splits[0];
                    var ColorDescription = splits[1];
                    var Customer = splits[2];
                    var FormulaNumber = splits[3];
                    var FormulaPrefix = splits[4];
                    var FormulaSuffix = splits[5];
                    var Layer = splits[6];
                    var LayerDescription = splits[7];
                    var Make = splits[8];
                    var Model = splits[9];
                    var Notes = splits[10];
                    var OEMCode_1 = splits[11];
                    var OEMCode_2 = splits[12];
                    var PaintSystemDescription = splits[13];
                    var PaintSystemNumber = splits[14];
                    var SprayoutCardNumber = splits[15];
                    DateTime? RevisionDate = null;
                    DateTime revisionDate;
                    // An empty or unparsable field 16 leaves RevisionDate null. That null is used
                    // both in the match below and in the insert.
                    if (DateTime.TryParse(splits[16], out revisionDate)) RevisionDate = revisionDate;

                    // Ids are copied into a list before any delete, so no delete runs while the
                    // Select result is being enumerated. .Value throws if a returned color has no
                    // id.
                    var customColorIds = new List<int>();
                    var customColors = UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams() { ApplicationLocation = ApplicationLocation, ColorDescription = ColorDescription, Customer = Customer, FormulaNumber = FormulaNumber, FormulaPrefix = FormulaPrefix, FormulaSuffix = FormulaSuffix, Layer = Layer, LayerDescription = LayerDescription, Make = Make, Model = Model, Notes = Notes, OEMCode_1 = OEMCode_1, OEMCode_2 = OEMCode_2, PaintSystemDescription = PaintSystemDescription, PaintSystemNumber = PaintSystemNumber, SprayoutCardNumber = SprayoutCardNumber, RevisionDate = RevisionDate });
                    foreach (var cc in customColors)
                    {
                        customColorIds.Add(cc.CustomColorId.Value);
                    }

                    foreach (var id in customColorIds)
                    {
                        // Only the ingredients and the color row are deleted here. This method
                        // does not remove applications, comments or descriptions.
                        CustomColorIngredient.Delete(null, id, null, null, null, null);
                        UserData.Manager.CustomColor.Delete(id, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, false);
                    }

                    var ssss = ApplicationLocation;
                    // The new color is always inserted with Active false, whether or not a
                    // matching color was deleted first.
                    var customColorId = UserData.Manager.CustomColor.Insert(ColorDescription, Layer, LayerDescription, Customer, SprayoutCardNumber, Notes, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode_1, OEMCode_2, FormulaNumber, FormulaPrefix, FormulaSuffix, ssss, RevisionDate, false);

                    // Ingredients start at column 17 in groups of abbreviation, family code,
                    // amount and sort. For example, 25 columns give two groups, at 17 and 21. A
                    // trailing group with fewer than four columns (such as a trailing tab) is skipped.
                    for (int i = 17; i + 3 < splits.Length; i += 4)
                    {
                        var IngredientAbbreviation = splits[i + 0];
                        var ItemFamilyCode = splits[i + 1];
                        decimal AmountStart = 0.0m;
                        // The 0.0m starting value is always replaced by whatever
                        // ParseDecimalGlobally returns for the group's third field.
                        AmountStart = Utility.ParseDecimalGlobally(splits[i + 2]);
                        int IngredientSort = 0;
                        // A non-integer sort field leaves IngredientSort at 0, and the ingredient
                        // is still inserted.
                        int.TryParse(splits[i + 3], out IngredientSort);
                        CustomColorIngredient.Insert(customColorId, IngredientAbbreviation, ItemFamilyCode, AmountStart, IngredientSort);
                    }
                }
            }
        }
        #endregion MyRegion
    }
}

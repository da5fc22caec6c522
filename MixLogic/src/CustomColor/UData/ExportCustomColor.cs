/*
 * Exports all custom colours not flagged as deleted to a newly created Excel workbook through
 * EPPlus, together with their comments, descriptions and ingredients. It returns true on success,
 * or false after logging any exception. Sheet adds a named worksheet with its header row, and Row
 * writes values left to right from column 1. Each sheet keeps its own row counter, so child rows
 * of all colours are appended one after another. Applications are written in a separate pass
 * rather than per colour.
 */
using System;
using System.IO;
using MixLogic.Logger;
using OfficeOpenXml;
using static UserData.Manager;

namespace MixLogic.CustomColor.UData
{
    /// <summary>
    /// Writes every stored custom colour to an .xlsx workbook in the layout ImportCustomColor reads:
    /// sheet CustomColor (one row per colour, its id in column 1) and the sheets
    /// CustomColorApplication, CustomColorComment, CustomColorDescription and CustomColorIngredient,
    /// whose rows carry the colour id in column 1. Row 1 of each sheet holds the column names.
    /// </summary>
    class ExportCustomColor
    {
        public static bool ExportExcelCustomColors(string fileName)
        {
            try
            {
                // ExcelPackage opens an existing file, so without this delete the Worksheets.Add
                // calls below would hit sheets that already exist.
                if (File.Exists(fileName)) File.Delete(fileName);
                using (ExcelPackage package = new ExcelPackage(new FileInfo(fileName)))
                {
                    ExcelWorksheet colors = Sheet(package, "CustomColor", "CustomColorId", "ColorDescription", "Layer", "LayerDescription", "Customer", "SprayoutCardNumber", "Notes",
                        "PaintSystemNumber", "PaintSystemDescription", "Make", "Model", "OEMCode_1", "OEMCode_2", "FormulaNumber", "FormulaPrefix", "FormulaSuffix",
                        "ApplicationLocation", "IsDeleted", "RevisionDate");
                    ExcelWorksheet applications = Sheet(package, "CustomColorApplication", "CustomColorId", "Make", "Model", "OEMCode", "ColorDescription", "StartYear", "EndYear",
                        "Usage", "ColorFamily", "VehicleInfo", "Customer", "AlternateOEMCode", "ApplicationLocation");
                    ExcelWorksheet comments = Sheet(package, "CustomColorComment", "CustomColorId", "Sequence", "Comment");
                    ExcelWorksheet descriptions = Sheet(package, "CustomColorDescription", "CustomColorId", "ColorDescription");
                    ExcelWorksheet ingredients = Sheet(package, "CustomColorIngredient", "CustomColorId", "ProductNumber", "ProductDescription", "GramWeight", "Sequence");

                    // Row 1 holds headers, so each counter starts at 2 and advances only when its
                    // own sheet gets a row.
                    int row = 2, commentRow = 2, descriptionRow = 2, ingredientRow = 2;
                    foreach (UserData.Manager.CustomColor cc in UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams()))
                    {
                        // Because deleted colours are skipped, the IsDeleted column written below
                        // always reads "False".
                        if (cc.IsDeleted) continue;
                        int id = cc.CustomColorId.Value;
                        // RevisionDate is written in the round-trip "o" format. A missing date
                        // becomes a null cell value.
                        Row(colors, row++, id, cc.ColorDescription, cc.Layer, cc.LayerDescription, cc.Customer, cc.SprayoutCardNumber, cc.Notes, cc.PaintSystemNumber,
                            cc.PaintSystemDescription, cc.Make, cc.Model, cc.OEMCode_1, cc.OEMCode_2, cc.FormulaNumber, cc.FormulaPrefix, cc.FormulaSuffix,
                            cc.ApplicationLocation, cc.IsDeleted.ToString(), cc.RevisionDate.HasValue ? cc.RevisionDate.Value.ToString("o") : null);

                        foreach (CustomColorComment c in CustomColorComment.Select(new CustomColorComment.SelectParams { CustomColorId = id }))
                            Row(comments, commentRow++, id, c.Sequence, c.Comment);
                        foreach (CustomColorDescription d in CustomColorDescription.Select(new CustomColorDescription.SelectParams { CustomColorId = id }))
                            Row(descriptions, descriptionRow++, id, d.ColorDescription);
                        // Invariant culture keeps the decimal point a dot on every machine, e.g.
                        // 12.5 is written as "12.5", never "12,5".
                        foreach (CustomColorIngredient i in CustomColorIngredient.Select(new CustomColorIngredient.SelectParams { CustomColorId = id }))
                            Row(ingredients, ingredientRow++, id, i.ProductNumber, i.ProductDescription, i.GramWeight.ToString(System.Globalization.CultureInfo.InvariantCulture), i.Sequence);
                    }

                    int applicationRow = 2;
                    // This pass reads from SelectForExport, not per colour, so the IsDeleted skip
                    // above does not filter these rows.
                    foreach (CustomColorApplication a in CustomColorApplication.SelectForExport())
                        Row(applications, applicationRow++, a.CustomColorId, a.Make, a.Model, a.OEMCode, a.ColorDescription, a.StartYear, a.EndYear, a.Usage, a.ColorFamily,
                            a.VehicleInfo, a.Customer, a.AlternateOEMCode, a.ApplicationLocation);

                    package.Save();
                }
                return true;
            }
            catch (Exception ee)
            {
                // Any failure, including the delete above, ends up here. Since Save was not
                // reached, no new workbook is written.
                LogHelper.Error(ee);
                return false;
            }
        }

        static ExcelWorksheet Sheet(ExcelPackage package, string name, params string[] headers)
        {
            ExcelWorksheet sheet = package.Workbook.Worksheets.Add(name);
            Row(sheet, 1, headers);
            return sheet;
        }

        /// <summary>
        /// EPPlus cells are 1-based, so values[0] lands in column 1, e.g. three values fill columns
        /// 1 to 3.
        /// </summary>
        static void Row(ExcelWorksheet sheet, int row, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                sheet.Cells[row, i + 1].Value = values[i];
        }
    }
}

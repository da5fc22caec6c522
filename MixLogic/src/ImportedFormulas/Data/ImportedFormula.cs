/*
 * Builds the formula list shown to the user from the XML files in the configured import folder.
 * Files are taken newest-created first and kept only if their last-write day lies within the
 * shared start and end dates, which the criteria screen sets. Every formula in a kept file becomes
 * one model row that remembers the file's full path.
 */
using FormulaImport;
using MixLogic.ImportedFormulas.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MixLogic.ImportedFormulas.Data
{
    class ImportedFormula
    {
        public static List<Models.ImportedFormula> LoadImportedFormulas()
        {
            List<Models.ImportedFormula> listItems = new List<Models.ImportedFormula>();

            DirectoryInfo directoryInfo = new DirectoryInfo(ConfigurationSettings.FilesAndFolders.FormulaImportFolder);

            // A missing folder yields an empty list rather than an error.
            if (directoryInfo.Exists)
            {
                var files = directoryInfo.GetFiles("*.xml").OrderByDescending(f => f.CreationTime);
                foreach (FileInfo fileInfo in files)
                {
                    // Only the day counts: a file written at any hour is compared as that day at
                    // midnight.
                    var fileDate = new DateTime(fileInfo.LastWriteTime.Year, fileInfo.LastWriteTime.Month, fileInfo.LastWriteTime.Day);
                    // Both ends are inclusive, but the defaults keep their time of day. With a
                    // current time of 14:00, a start one month back at 14:00 excludes files
                    // written on that first day, while an end of now still admits today's files.
                    // Dates set on the criteria screen are at midnight, so both boundary days
                    // count.
                    if (fileDate >= StartDate && fileDate <= EndDate)
                    {
                        List<ImportsFormula> parsedFormulas = FormulaImport.XMLProcessing.LoadFormulas(fileInfo.FullName);
                        foreach (ImportsFormula formula in parsedFormulas)
                        {
                            Models.ImportedFormula mformula = new Models.ImportedFormula();
                            listItems.Add(mformula);

                            mformula.PathFileName = fileInfo.FullName;
                            mformula.ColorCode = formula.Application.ColorCode;
                            mformula.Description = formula.ColorName;
                            mformula.FormulaNumber = formula.Number;
                            mformula.Make = formula.Application.Make;
                            mformula.Model = formula.Application.Model;
                            mformula.QualityCode = formula.Quality.Code;
                            mformula.QualityDescription = formula.Quality.Description;
                            mformula.ImportDate = formula.DateCreated.ToString();
                            // A year of zero or less is shown as an empty string.
                            mformula.Year = formula.Application.Year > 0 ? formula.Application.Year.ToString() : "";
                            mformula.UndercoatCode = formula.Application.UndercoatColor;
                            mformula.SolidType = formula.Quality.SolidType;

                            // Set comments, if any
                            if (formula.Comment != null)
                            {
                                for (int c = 0; c < formula.Comment.Length; c++)
                                {
                                    mformula.Comments.Add(formula.Comment[c].Text);
                                }
                            }

                            // Set ingredients, if any
                            if (formula.Ingredient != null)
                            {
                                for (int i = 0; i < formula.Ingredient.Length; i++)
                                {
                                    mformula.Ingredients.Add(new ImportedFormulaIngredient()
                                    {
                                        Description = formula.Ingredient[i].Description,
                                        GramsPerLiter = (decimal)formula.Ingredient[i].GramsPerLiter,
                                        ProductNumber = formula.Ingredient[i].Number,
                                        TargetGrams = (decimal)formula.Ingredient[i].TargetGrams
                                    });
                                }
                            }
                        }
                    }
                }
            }

            return listItems;
        }
        /// <summary>
        /// Shared static range, set at type initialization from the current time and later replaced
        /// by the criteria screen.
        /// </summary>
        public static DateTime StartDate { get; set; } = DateTime.Now.AddMonths(-1);
        public static DateTime EndDate { get; set; } = DateTime.Now;
    }
}

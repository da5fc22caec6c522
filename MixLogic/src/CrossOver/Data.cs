/*
 * Builds mix formulas and unsaved mix records from color formulas, ratio rules, primer and clear
 * rules and custom colors, resolving each product number through a chain of fallbacks. The ratio
 * overloads of CalculateRatioFormula express every line of a rule in the toner's or color's volume
 * units, divide each share by their sum and turn the result into grams. Create_Mix hands each line
 * to CreateMixIngredient, which refreshes or creates and commits the product, price and ingredient
 * records, then rescales the mix to one litre and afterwards to the workstation's default amount
 * with UpdateIngredientAmounts. ChangeMixRTS swaps the sprayable lines of an existing mix, and
 * UpdateEditJobMix records poured amounts and reports their change to inventory. Lookups that miss
 * the database views read an InterMix workbook whose rows stay cached in static fields until the
 * file's write time changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static MixLogicData.Manager;
using static UserData.Manager;
using MixLogic.ColorSearch.Models;
using ApplicationIntegration.ProductInventory;
using MixLogic.ManualMix.Models;
using System.Drawing;
using MixLogic.Properties;
using MixLogic.Settings.Data;
using Internationalization;
using MixLogic.PrimersClears.Models;
using MixLogic.CustomColor.Models;
using System.Windows.Forms;
using OfficeOpenXml;
using System.IO;
using ApplicationIntegration;
using ApplicationIntegration.ProductPricing;

namespace MixLogic.CrossOver
{
    /// <summary>
    /// Static helpers only; the one piece of shared state is the InterMix cache,
    /// InterMixProductsList with its time stamp dtInterMixProductsFileAccessTime, which any product
    /// lookup in this class may refill.
    /// </summary>
    class Data
    {
        /// <summary>
        /// Toner products read from the InterMix workbook in the user's documents folder, when that workbook exists.
        /// </summary>
        public static List<MixLogicData.Manager.vwSearchAllProducts> InterMixProducts
        {
            get
            {
                // Any exception while opening or reading the workbook, such as a blank text cell
                // or text in a numeric column, is caught and shown in a message box; the getter
                // still returns the list, holding whatever rows were added before the failure.
                try
                {
                    // The workbook is looked for only as InterMixToners.xlsx directly in the
                    // folder that Environment.SpecialFolder.Personal resolves to; when it is
                    // absent the cached list is returned untouched, so rows loaded from an earlier
                    // copy of the file stay available after it is removed.
                    FileInfo excelInfo = new FileInfo(string.Format(@"{0}\InterMixToners.xlsx", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
                    if (excelInfo.Exists)
                    {
                        // The sheet is re-read when the cache is empty, has never been stamped, or
                        // the file's LastWriteTime differs from the stamp. A workbook that yields
                        // no rows leaves the list empty, so it is opened again on every access.
                        if (InterMixProductsList.Count == 0 || !dtInterMixProductsFileAccessTime.HasValue || dtInterMixProductsFileAccessTime.Value != excelInfo.LastWriteTime)
                        {
                            InterMixProductsList.Clear();
                            // The stamp is stored before any row is read, so a read that throws
                            // partway keeps the partial list as the cache until the file is
                            // written again.
                            dtInterMixProductsFileAccessTime = excelInfo.LastWriteTime;
                            using (ExcelPackage xls = new ExcelPackage(excelInfo))
                            {
                                var wb = xls.Workbook;
                                if (wb != null)
                                {
                                    if (0 < wb.Worksheets.Count)
                                    {
                                        var ws = wb.Worksheets.First();
                                        // Row 1 is skipped as a header; data starts at row 2 and
                                        // the loop ends at the first row whose column 1 cell is
                                        // null or only whitespace, so rows below a gap are not
                                        // read.
                                        int row = 2;
                                        while ((ws.Cells[row, 1].Value != null))
                                        {
                                            string PaintSystemNumber = ws.Cells[row, 1].Value.ToString();
                                            if (PaintSystemNumber.Trim().Length == 0) { break; }
                                            // Columns 2 to 8 are read with Value.ToString(), so
                                            // each of them must hold a value on every data row; a
                                            // blank one throws and ends the load in the catch
                                            // block.
                                            string PaintSystemShortDescription = ws.Cells[row, 2].Value.ToString();
                                            string PaintSystemDescription = ws.Cells[row, 3].Value.ToString();
                                            string ProductCategoryNumber = ws.Cells[row, 4].Value.ToString();
                                            string ProductCategoryDescription = ws.Cells[row, 5].Value.ToString();
                                            string ProductNumber = ws.Cells[row, 6].Value.ToString();
                                            string ProductDescription = ws.Cells[row, 7].Value.ToString();
                                            string ProductShortDescription = ws.Cells[row, 8].Value.ToString();
                                            // Convert.ToDecimal returns 0 for a null value, so
                                            // blank numeric cells in columns 9 to 21 load as 0
                                            // instead of failing; text that is not a number throws
                                            // instead.
                                            decimal Density = Convert.ToDecimal(ws.Cells[row, 9].Value);
                                            decimal VOCDry = Convert.ToDecimal(ws.Cells[row, 10].Value);
                                            decimal VOCDryME = Convert.ToDecimal(ws.Cells[row, 11].Value);
                                            decimal VOCTotal = Convert.ToDecimal(ws.Cells[row, 12].Value);
                                            decimal VOCTotalME = Convert.ToDecimal(ws.Cells[row, 13].Value);
                                            decimal WeightPercentWater = Convert.ToDecimal(ws.Cells[row, 14].Value);
                                            decimal WeightPercentSolidMaterial = Convert.ToDecimal(ws.Cells[row, 15].Value);
                                            decimal WeightPercentSolvent = Convert.ToDecimal(ws.Cells[row, 16].Value);
                                            // Column 17 is read as a number; any nonzero value,
                                            // such as 1, marks the product as containing aluminum
                                            // in the object built below.
                                            decimal ContainsAluminum = Convert.ToDecimal(ws.Cells[row, 17].Value);
                                            decimal WeightPercentAcetone = Convert.ToDecimal(ws.Cells[row, 18].Value);
                                            decimal WeightPercentPctbf = Convert.ToDecimal(ws.Cells[row, 19].Value);
                                            decimal WeightPercentTba = Convert.ToDecimal(ws.Cells[row, 20].Value);
                                            decimal WeightPercentMa = Convert.ToDecimal(ws.Cells[row, 21].Value);

                                            vwSearchAllProducts p = new vwSearchAllProducts()
                                            {
                                                ContainsAluminum = ContainsAluminum != 0m,
                                                Density = Density,
                                                PaintSystemDescription = PaintSystemDescription,
                                                PaintSystemNumber = PaintSystemNumber,
                                                PaintSystemShortDescription = PaintSystemShortDescription,
                                                ProductCategoryDescription = ProductCategoryDescription,
                                                ProductCategoryNumber = ProductCategoryNumber,
                                                ProductDescription = ProductDescription,
                                                ProductNumber = ProductNumber,
                                                ProductShortDescription = ProductShortDescription,
                                                VOCDry = VOCDry,
                                                VOCDryME = VOCDryME,
                                                VOCTotal = VOCTotal,
                                                VOCTotalME = VOCTotalME,
                                                WeightPercentAcetone = WeightPercentAcetone,
                                                WeightPercentMa = WeightPercentMa,
                                                WeightPercentPctbf = WeightPercentPctbf,
                                                WeightPercentSolidMaterial = WeightPercentSolidMaterial,
                                                WeightPercentSolvent = WeightPercentSolvent,
                                                WeightPercentTba = WeightPercentTba,
                                                WeightPercentWater = WeightPercentWater
                                            };
                                            // Rows are appended in sheet order, so when two rows
                                            // share a product number the searches in
                                            // GetCompleteProduct and GetChemicalProduct, which
                                            // stop at the first match, use the upper row.
                                            InterMixProductsList.Add(p);
                                            row++;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                // The same list instance is returned on every call, so a caller that adds, removes
                // or edits entries changes the cache for all later lookups.
                return InterMixProductsList;
            }
        }

        /// <summary>
        /// Passes a null paint system, so the first query in the two-argument overload is made with
        /// a null system number and the number-only query follows when it finds nothing.
        /// </summary>
        public static MixLogicData.Manager.vwSearchAllProducts GetCompleteProduct(string ProductNumber)
        {
            return GetCompleteProduct(null, ProductNumber);
        }

        /// <summary>
        /// Resolves a product number through steps tried in order, stopping at the first hit: the
        /// catalog view filtered by paint system and number, the view by number alone, the InterMix
        /// workbook rows, a stored user ingredient turned into a product, and finally a message box
        /// with a null result. Callers must accept null; RTSIngredient, for one, keeps its default
        /// specific gravity of 1 in that case.
        /// </summary>
        public static MixLogicData.Manager.vwSearchAllProducts GetCompleteProduct(string PaintSystemNumber, string ProductNumber)
        {
            vwSearchAllProducts product = vwSearchAllProducts.SelectFirst(PaintSystemNumber: PaintSystemNumber, ProductNumber: ProductNumber);
            if (product == null)
            {
                product = vwSearchAllProducts.SelectFirst(ProductNumber: ProductNumber);
            }
            if (product == null)
            {
                // go to trouble of searching the InterMix products
                foreach (vwSearchAllProducts p in InterMixProducts)
                {
                    // Matching ignores case, and the cached list entry itself is returned, not a
                    // copy, so changes a caller makes to it stay in the cache for later lookups.
                    if (string.Compare(ProductNumber, p.ProductNumber, true) == 0)
                    {
                        return p;
                    }
                }
            }
            if (product == null)
            {
                // A user ingredient gives only a partial product: the requested paint system
                // number fills all three paint system fields (null when the one-argument overload
                // was used), category fields are empty, aluminum is false and the VOC fields are
                // left unset.
                UserData.Manager.Ingredient ing = UserData.Manager.Ingredient.SelectFirst(ProductNumber: ProductNumber);
                if (ing is UserData.Manager.Ingredient)
                {
                    product = new vwSearchAllProducts()
                    {
                        ContainsAluminum = false,
                        Density = ing.Density,
                        PaintSystemDescription = PaintSystemNumber,
                        PaintSystemShortDescription = PaintSystemNumber,
                        PaintSystemNumber = PaintSystemNumber,
                        ProductCategoryDescription = string.Empty,
                        ProductCategoryNumber = string.Empty,
                        ProductDescription = ing.ProductDescription,
                        ProductNumber = ing.ProductNumber,
                        ProductShortDescription = ing.ProductDescription,
                        WeightPercentAcetone = ing.WeightPercentAcetone,
                        WeightPercentMa = ing.WeightPercentMa,
                        WeightPercentPctbf = ing.WeightPercentPctbf,
                        WeightPercentSolidMaterial = ing.WeightPercentSolidMaterial,
                        WeightPercentSolvent = ing.WeightPercentSolvent,
                        WeightPercentTba = ing.WeightPercentTba,
                        WeightPercentWater = ing.WeightPercentWater
                    };
                }
            }
            if (product == null)
            {
                // Shown only when all four sources miss; the format text goes through the trx cast
                // before the product number is inserted, and null is returned.
                System.Windows.Forms.MessageBox.Show(string.Format((string)(trx)@"Cannot find product {0}", ProductNumber));
            }
            return product;
        }

        /// <summary>
        /// Unlike GetCompleteProduct this returns a product in every case: it tries the Products
        /// table, then the InterMix rows, then a hyphenated spelling of the number, and finally
        /// creates and commits a placeholder. Callers such as CreateUserIngredient and
        /// UpdateUserIngredientVOC read its fields without a null check.
        /// </summary>
        public static Products GetChemicalProduct(string ProductNumber)
        {
            Products product = Products.SelectFirst(ProductNumber: ProductNumber);
            if (product == null)
            {
                foreach (vwSearchAllProducts p in InterMixProducts)
                {
                    if (string.Compare(p.ProductNumber, ProductNumber, true) == 0)
                    {
                        // An InterMix match is copied field by field into a new Products object;
                        // only the product, density, aluminum, VOC and weight-percent values are
                        // carried over, and the loop stops at the first match.
                        product = new Products()
                        {
                            ContainsAluminum = p.ContainsAluminum,
                            Density = p.Density,
                            ProductDescription = p.ProductDescription,
                            ProductNumber = p.ProductNumber,
                            ProductShortDescription = p.ProductShortDescription,
                            VOCDry = p.VOCDry,
                            VOCDryME = p.VOCDryME,
                            VOCTotal = p.VOCTotal,
                            VOCTotalME = p.VOCTotalME,
                            WeightPercentAcetone = p.WeightPercentAcetone,
                            WeightPercentMa = p.WeightPercentMa,
                            WeightPercentPctbf = p.WeightPercentPctbf,
                            WeightPercentSolidMaterial = p.WeightPercentSolidMaterial,
                            WeightPercentSolvent = p.WeightPercentSolvent,
                            WeightPercentTba = p.WeightPercentTba,
                            WeightPercentWater = p.WeightPercentWater
                        };
                        break;
                    }
                }
            }

            if (product == null)
            {
                // Inserts a hyphen after the first character, so "P123" is retried as "P-123". The
                // number must be non-empty by this point, since ProductNumber[0] throws on an
                // empty string.
                string pn = ProductNumber[0].ToString() + "-" + ProductNumber.Substring(1);
                product = Products.SelectFirst(ProductNumber: pn);
            }

            // Some imported formulas list ingredients without any product details,
            // add a placeholder product so the formula is not null
            if (product == null)
            {
                // The placeholder uses the number as its description and density 1, which keeps
                // the later grams-to-litres divisions in CreateMixIngredient and Create_Mix away
                // from a zero density; no VOC or weight-percent values are set, and Commit is
                // called before it is returned.
                product = new Products()
                {
                    ContainsAluminum = false,
                    Density = 1.0m,
                    ProductDescription = ProductNumber,
                    ProductNumber = ProductNumber,
                    ProductShortDescription = ProductNumber
                };
                product.Commit();
            }
            return product;
        }
        /// <summary>
        /// Spelling variants of one note; TranslateNotes stops at the first entry found, so longer
        /// phrases come before their own prefixes, e.g. "FORMULA WAS ORIGINAL SHADE PRIOR TO"
        /// before "FORMULA WAS ORIGINAL SHADE". The four arrays pair by position with the four
        /// Proper strings below.
        /// </summary>
        private static string[] FormulaOriginalPriorToNotes = { "FORMULA WAS ORIGINAL SHADE PRIOR TO", "FORMULA WAS ORIGNAL SHADE PRIOR TO", "FORMULA WAS ORIGINAL SHADE PRIOR", "FORMULAS WAS ORIGINAL SHADE PRIOR TO", "FORMULA WAS ORIGINAL SHADE", "ORIGINAL FORMULA PRIOR TO", "WAS ORIGINAL FORMULA PRIOR TO", " FORMULA WAS .NO1 SHADE PRIOR TO" };
        private static string[] Stage3Notes = { "3 STAGE COLOR", "3-STAGE COLOR", "3-STAGE COLOUR" };
        private static string[] SpecialityToner = { "SPECIALTY TONER", "SPECIALITY TONER" };
        /// <summary>
        /// "MOTORCYCLE COLOR" is listed before "MOTORCYCLE COLOR ONLY", so a note holding the
        /// longer phrase is matched by its prefix and the trailing word ONLY stays in the text.
        /// </summary>
        private static string[] MotorCycleColors = { "MOTORCYCLE COLOR", "MOTORCYCLE COLOR ONLY", "MOTORCYCLE" };

        /// <summary>
        /// Replacement text for each variant group, in the same order as the matches array built in
        /// TranslateNotes; reordering one list without the other swaps the replacements between
        /// groups.
        /// </summary>
        private static string ProperFormulaOriginalPrior = "FORMULA WAS ORIGINAL SHADE PRIOR TO";
        private static string ProperStage3 = "3-STAGE COLOR";
        private static string ProperSpecialityToner = "SPECIALTY TONER";
        private static string ProperMotorCycleColor = "MOTORCYCLE COLOR";

        /// <summary>
        /// Filled only by the InterMixProducts getter; empty until a workbook is found and read.
        /// </summary>
        private static List<MixLogicData.Manager.vwSearchAllProducts> InterMixProductsList = new List<MixLogicData.Manager.vwSearchAllProducts>();
        /// <summary>
        /// LastWriteTime of the workbook when the cache was last filled; null until the first read.
        /// </summary>
        private static DateTime? dtInterMixProductsFileAccessTime = null;

        /// <summary>
        /// Normalizes known note phrases. For each of the four groups, the first variant found
        /// anywhere in the text, ignoring case, is replaced by that group's proper form; at most
        /// one variant per group is handled, and groups are tried in order on the already changed
        /// text.
        /// </summary>
        public static string TranslateNotes(string s)
        {
            // Null and empty input is returned as passed.
            if (string.IsNullOrEmpty(s)) return s;
            string[][] matches = { FormulaOriginalPriorToNotes, Stage3Notes, SpecialityToner, MotorCycleColors };
            string[] replacements = { ProperFormulaOriginalPrior, ProperStage3, ProperSpecialityToner, ProperMotorCycleColor };
            for (int i = 0; i < matches.Length; i++)
            {
                for (int j = 0; j < matches[i].Length; j++)
                {
                    // The search ignores case under the current culture, but the Replace below
                    // matches exactly, so the note is upper-cased first; a note with a match comes
                    // back all in capitals, one without keeps its casing. E.g. "Use 3 stage color"
                    // becomes "USE 3 STAGE COLOR" and its "3 STAGE COLOR" is then replaced by
                    // (string)(trx)"3-STAGE COLOR".
                    if (s.IndexOf(matches[i][j], StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        s = s.ToUpper().Replace(matches[i][j], (string)(trx)replacements[i]);

                        break;
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// One secondary line of a ratio rule, from slots 02 to 04 or an additive. The constructor
        /// turns the measure and rule strings into flags that the ratio loops test: ByWeight,
        /// Percentage, and a rule category, where OfTotalMix and OfModifiedAComponent both false
        /// means a plain A-component line. Matching ignores case.
        /// </summary>
        private class RTSIngredient
        {
            public bool OfTotalMix = false;
            public bool Percentage = false;
            public bool PartOfAComponent = false;
            public bool OfModifiedAComponent = false;
            public bool ByWeight = false;
            /// <summary>
            /// Raw ratio from the rule; the calculating methods divide it by 100 afterwards when
            /// Percentage is set, so 10 percent becomes 0.10, while parts stay as given.
            /// </summary>
            public decimal RatioAmount = 1.0m;
            /// <summary>
            /// Density of the line's product. It stays 1 when the product is not found, but becomes
            /// 0 when it is found with no density; several later divisions replace 0 with 1 before
            /// using it.
            /// </summary>
            public decimal SpecificGravity = 1.0m;
            public string ProductNumber = string.Empty;
            /// <summary>
            /// Grams for the line in one batch, written by the last quantity loop of the method
            /// that built the list.
            /// </summary>
            public decimal BaseGrams = 0m;
            public string QuantitativeMeasure = string.Empty;
            public string ProportionalMeasure = string.Empty;
            public string ComputationRule = string.Empty;
            public MixLogicData.Manager.vwSearchAllProducts Product = null;
            public RTSIngredient(string ProductNumber, decimal ratio, string QuantitativeMeasure, string ProportionalMeasure, string ComputationRule)
            {
                this.QuantitativeMeasure = QuantitativeMeasure;
                this.ProportionalMeasure = ProportionalMeasure;
                this.ComputationRule = ComputationRule;
                // Null measure or rule strings become empty, so the ToLower switches below can
                // run; empty strings then fall into each switch's default.
                if (string.IsNullOrEmpty(this.QuantitativeMeasure)) this.QuantitativeMeasure = string.Empty;
                if (string.IsNullOrEmpty(this.ProportionalMeasure)) this.ProportionalMeasure = string.Empty;
                if (string.IsNullOrEmpty(this.ComputationRule)) this.ComputationRule = string.Empty;

                // A miss here shows GetCompleteProduct's message box while the line is being
                // constructed.
                this.Product = GetCompleteProduct(ProductNumber);
                this.ProductNumber = ProductNumber;

                if (Product != null)
                {
                    this.SpecificGravity = Product.Density.HasValue ? Product.Density.Value : 0m;
                }

                this.RatioAmount = ratio;
                // Only "weight" sets ByWeight; "volume", empty and any other text mean by volume.
                switch (this.QuantitativeMeasure.ToLower())
                {
                    case "weight": ByWeight = true; break;
                    case "volume": ByWeight = false; break;
                    default: ByWeight = false; break;
                }
                // Only "percent" sets Percentage; anything else is treated as parts.
                switch (this.ProportionalMeasure.ToLower())
                {
                    case "parts": Percentage = false; break;
                    case "percent": Percentage = true; break;
                    default: Percentage = false; break;
                }
                // An unrecognized or empty rule is handled like "modified acomponent", so a line
                // with no rule is computed against the modified A component.
                switch (this.ComputationRule.ToLower())
                {
                    case "acomponent":
                        OfTotalMix = false;
                        PartOfAComponent = false;
                        OfModifiedAComponent = false;
                        break;
                    case "modified acomponent":
                        OfTotalMix = false;
                        PartOfAComponent = false;
                        OfModifiedAComponent = true;
                        break;
                    case "total mix":
                        OfTotalMix = true;
                        PartOfAComponent = false;
                        OfModifiedAComponent = false;
                        break;
                    default:
                        OfTotalMix = false;
                        PartOfAComponent = false;
                        OfModifiedAComponent = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Turns a primer or clear ratio rule into a formula: the toner line from ProductNumber_01
        /// plus one sprayable line per secondary product. Every share is expressed in the toner's
        /// volume units, summed into act_final, and each line's grams are its share of that sum
        /// times its density times 1000. Example with rule "acomponent" on both secondary lines:
        /// toner 4 parts by volume at density 1.2 and two 1-part lines give act_final 6, a toner
        /// share of 4/6 or 800 g, and 1/6 for each secondary line.
        /// </summary>
        private static MixLogic.ColorSearch.Models.Variants CalculateRatioFormula(MixLogic.PrimersClears.Models.PrimerSearchRatioSelector r)
        {
            List<MixLogic.ColorSearch.Models.Variants.Ingredient> ingredients = new List<MixLogic.ColorSearch.Models.Variants.Ingredient>();

            decimal Ratio_01 = r.Ratio_01;
            decimal acom_testbase = new decimal(0);
            List<RTSIngredient> rts = new List<RTSIngredient>();
            // Secondary slots are read in order 02, 03, 04 and skipped when their product number
            // is empty; additives follow in list order, and this order is kept in the output
            // ingredients.
            if (!string.IsNullOrEmpty(r.ProductNumber_02)) { rts.Add(new RTSIngredient(r.ProductNumber_02, r.Ratio_02, r.QuantitativeMeasure_02, r.ProportionalMeasure_02, r.ComputationRule_02)); }
            if (!string.IsNullOrEmpty(r.ProductNumber_03)) { rts.Add(new RTSIngredient(r.ProductNumber_03, r.Ratio_03, r.QuantitativeMeasure_03, r.ProportionalMeasure_03, r.ComputationRule_03)); }
            if (!string.IsNullOrEmpty(r.ProductNumber_04)) { rts.Add(new RTSIngredient(r.ProductNumber_04, r.Ratio_04, r.QuantitativeMeasure_04, r.ProportionalMeasure_04, r.ComputationRule_04)); }

            foreach (MixLogic.PrimersClears.Models.PrimerSearchRatioSelector.Additive add in r.Additives)
            {
                rts.Add(new RTSIngredient(add.ProductNumber, add.Ratio, add.QuantitativeMeasure, add.ProportionalMeasure, add.ComputationRule));
            }
            // Percent ratios become fractions once here, before any loop reads them; every later
            // formula relies on that, e.g. a 10 percent line carries 0.10.
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.Percentage)
                {
                    rtsingredient.RatioAmount /= 100m;
                }
            }

            // The toner is looked up on its own; when it is missing or has no density, 1 is used
            // for its density.
            vwSearchAllProducts toner = GetCompleteProduct(r.ProductNumber_01);
            decimal tonerDensity = toner != null && toner.Density.HasValue ? toner.Density.Value : 1m;

            // Calculate Acom Testbase
            if (Ratio_01 == 0m)
            {
                // A zero toner ratio is read as 100, which makes percent lines relative to a toner
                // of 100: with one 10 percent plain line, act_final is 110 and that line gets 0.10
                // × 100 / 110 ≈ 0.091 of the batch.
                Ratio_01 = 100m;
            }
            else
            {
                // The comparison is exact, so only "Weight" with this casing converts the toner
                // ratio; RTSIngredient, by contrast, lowercases its measures before comparing.
                switch (r.QuantitativeMeasure_01)
                {
                    case "Weight":
                        // A toner that was not found or has no density is taken as density 1.
                        decimal SpecificGravity = tonerDensity;
                        // Converts a weight ratio into volume units, e.g. 4 parts by weight at
                        // density 1.2 become 3.333.
                        Ratio_01 = Ratio_01 / SpecificGravity;
                        break;
                    default: // do nothing
                        break;
                }
            }
            decimal baseTOMDenominator = Ratio_01;

            // Begin Testbase Algorithm
            acom_testbase += baseTOMDenominator;
            // Builds acom_testbase, the toner share plus every line not computed on the total mix:
            // percent lines add their original percent figure (0.10 × 100 = 10), parts lines add
            // their parts. Total-mix lines later scale by this sum, e.g. toner 4 plus hardener 1
            // gives 5, and a 10 percent total-mix line then adds 0.5 to act.
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (!rtsingredient.OfTotalMix)
                {
                    if (rtsingredient.Percentage)
                    {
                        acom_testbase += rtsingredient.RatioAmount * 100.0m;
                    }
                    else
                    {
                        if (!rtsingredient.PartOfAComponent)
                        {
                            acom_testbase += rtsingredient.RatioAmount;
                        }
                    }
                }
            }

            // For Simplified RTS formulas, W.w won't have a ratio specified, cannot make the number zero or undefined.
            if (baseTOMDenominator == 0m) baseTOMDenominator = 100.0m;

            // act starts from the toner share and, over the passes below, becomes the sum of all
            // shares that every quantity is divided by.
            decimal act = baseTOMDenominator;

            // Lines marked PartOfAComponent are folded into the A component itself: by weight as
            // ratio over specific gravity, by volume as ratio times the toner share.
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.PartOfAComponent)
                {
                    if (rtsingredient.ByWeight)
                    {
                        decimal specificgravity = rtsingredient.SpecificGravity;
                        act += rtsingredient.RatioAmount / specificgravity;
                    }
                    else
                    {
                        act += rtsingredient.RatioAmount * Ratio_01;
                    }
                }
            }

            // a_component is the A-component size before modified or other lines are added; later
            // percent and parts lines scale from this snapshot, not from the growing act.
            decimal a_component = act;
            // Modified-A lines add their share: by weight as ratio over specific gravity, with 0
            // counted as 1; by volume as fraction × a_component for percents or ratio ÷ toner
            // share × a_component for parts.
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.OfModifiedAComponent)
                {
                    if (rtsingredient.ByWeight)
                    {
                        decimal specificgravity = rtsingredient.SpecificGravity;
                        if (specificgravity == decimal.Zero) specificgravity = decimal.One;
                        act += rtsingredient.RatioAmount / specificgravity;
                    }
                    else
                    {
                        if (rtsingredient.Percentage)
                        {
                            act += rtsingredient.RatioAmount * a_component;
                        }
                        else
                        {
                            act += (rtsingredient.RatioAmount / Ratio_01) * (a_component);
                        }
                    }
                }
            }

            // Total-mix lines add ratio × acom_testbase for percents and parts alike. The else
            // branch adds a share of the A component for every other line, modified-A lines
            // included, e.g. 1 part against toner 4 adds (1/4) × 4 = 1.
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.OfTotalMix)
                {
                    if (rtsingredient.Percentage)
                    {
                        act += rtsingredient.RatioAmount * acom_testbase;
                    }
                    else
                    {
                        act += rtsingredient.RatioAmount * acom_testbase;
                    }
                }
                else
                {
                    if (rtsingredient.Percentage)
                    {
                        act += rtsingredient.RatioAmount * a_component;
                    }
                    else
                    {
                        act += (rtsingredient.RatioAmount / Ratio_01) * (a_component);
                    }
                }
            }
            // act_final divides every quantity below; with toner 4 and two plain 1-part lines it
            // is 4 + 1 + 1 = 6.
            decimal act_final = act;

            decimal ogw = 1.0m;
            decimal acomponent_density = tonerDensity;
            // quantityperbase is the toner's fraction of the batch (4/6 ≈ 0.667); quart_grams is
            // that fraction in grams at the toner's density (1.2 × 0.667 × 1000 = 800), and
            // quart_liters turns it back into the fraction.
            decimal quantityperbase = Ratio_01 / act_final * ogw;
            decimal quart_grams = acomponent_density * quantityperbase * 1000.0m;
            decimal quart_liters = quart_grams / (tonerDensity * 1000.0m);

            // Each line's ActualQuantity is a volume fraction of the same batch, turned into grams
            // at the end with the line's specific gravity, 0 counted as 1.
            foreach (RTSIngredient rtsingredient in rts)
            {
                decimal specificgravity = rtsingredient.SpecificGravity;
                if (specificgravity == decimal.Zero) specificgravity = decimal.One;
                decimal ActualQuantity = 0m;

                if (rtsingredient.PartOfAComponent)
                {
                    if (rtsingredient.Percentage)
                    {
                        if (rtsingredient.ByWeight)
                        {
                            ActualQuantity = rtsingredient.RatioAmount * quart_grams * specificgravity / 1000.0m;
                        }
                        else
                        {
                            ActualQuantity = rtsingredient.RatioAmount * quart_liters * ogw;
                        }
                    }
                    else
                    {
                        // Parts here are taken as a share of 100, e.g. 5 gives quart_grams × 5 /
                        // 95; a RatioAmount of exactly 100 divides by zero.
                        decimal parts = quart_grams * rtsingredient.RatioAmount / (100.0m - rtsingredient.RatioAmount);
                        ActualQuantity = parts / specificgravity / 1000.0m;
                    }
                }
                else if (rtsingredient.OfModifiedAComponent)
                {
                    if (rtsingredient.ByWeight)
                    {
                        // By-weight modified lines divide by specific gravity first, so BaseGrams,
                        // which multiplies by it again, comes back to ratio ÷ act_final × 1000.
                        ActualQuantity = rtsingredient.RatioAmount / specificgravity / act_final * ogw;
                    }
                    else
                    {
                        if (rtsingredient.Percentage)
                        {
                            ActualQuantity = rtsingredient.RatioAmount * Ratio_01 / act_final * ogw;
                        }
                        else
                        {
                            ActualQuantity = rtsingredient.RatioAmount / Ratio_01 * a_component / act_final * ogw;
                        }
                    }
                }
                else if (rtsingredient.OfTotalMix)
                {
                    // Total-mix lines scale by acom_testbase, e.g. toner 4, a plain 1-part
                    // hardener and a 10 percent total-mix line give act_final 5.5 and 0.10 × 5 /
                    // 5.5 ≈ 0.091 for that line.
                    ActualQuantity = rtsingredient.RatioAmount * acom_testbase / act_final * ogw;
                }
                else
                {
                    // Plain A-component lines: a 1-part hardener against toner 4 with act_final 6
                    // gets (1/4) × 4 / 6 ≈ 0.167, which is about 175 g at density 1.05.
                    ActualQuantity = (rtsingredient.Percentage ? rtsingredient.RatioAmount : rtsingredient.RatioAmount / Ratio_01) * a_component / act_final * ogw;
                }
                // Volume fraction times density times 1000 gives the line's grams for one batch.
                rtsingredient.BaseGrams = ActualQuantity * (specificgravity * 1000.0m);
            }

            // The toner line comes first, carries its density and is not sprayable; it keeps the
            // requested number when the toner was not found.
            ingredients.Add(new MixLogic.ColorSearch.Models.Variants.Ingredient()
            {
                ReferenceGramWeight = quart_grams,
                Density = tonerDensity,
                Grams = quart_grams,
                Product = toner != null ? toner.ProductNumber : r.ProductNumber_01,
                IsSprayableComponent = false
            });
            // Secondary lines are sprayable and carry no density; CreateMixIngredient later takes
            // density from the stored ingredient record.
            foreach (RTSIngredient rtsingredient in rts)
            {
                ingredients.Add(new MixLogic.ColorSearch.Models.Variants.Ingredient()
                {
                    ReferenceGramWeight = rtsingredient.BaseGrams,
                    Grams = rtsingredient.BaseGrams,
                    Product = rtsingredient.ProductNumber,
                    IsSprayableComponent = true
                });
            }

            MixLogic.ColorSearch.Models.Variants v = new MixLogic.ColorSearch.Models.Variants();
            v.Ingredients = ingredients;
            // The header is the rule's description followed by its ratio text.
            v.HeaderInfo = r.ProductDescription + " " + r.Ratio;
            return v;
        }

        /// <summary>
        /// Copies a color formula and rescales its grams so the lines weigh one litre at the
        /// formula's blended density, with no secondary lines. Example: lines totalling 600 g and
        /// 0.5 L give density 1.2, a target of 1200 g and factor 2, so a 150 g line becomes 300 g.
        /// </summary>
        public static MixLogic.ColorSearch.Models.Variants CalculateRatioFormula(MixLogic.ColorSearch.Models.Variants voriginal)
        {
            // Header, codes and usage fields are copied one by one into a new object, and the
            // caller's formula is not modified.
            MixLogic.ColorSearch.Models.Variants v = new MixLogic.ColorSearch.Models.Variants();
            v.HeaderInfo = voriginal.HeaderInfo;
            v.StandardFormulaCode = voriginal.StandardFormulaCode;
            v.NavigatorNumber = voriginal.NavigatorNumber;
            v.FormulaCode = voriginal.FormulaCode;
            v.Variant = voriginal.Variant;
            v.Solids = voriginal.Solids;
            v.Notes = voriginal.Notes;
            v.PriceSuffix = voriginal.PriceSuffix;
            v.LayerNumber = voriginal.LayerNumber;
            v.UsageResult.AccentHeaderInformation = voriginal.UsageResult.AccentHeaderInformation;
            v.UsageResult.ColorDescription = voriginal.UsageResult.ColorDescription;
            v.UsageResult.CombinedDescription = voriginal.UsageResult.CombinedDescription;
            v.UsageResult.FormulaCode = voriginal.UsageResult.FormulaCode;
            v.UsageResult.HeaderInformation = voriginal.UsageResult.HeaderInformation;
            v.UsageResult.Make = voriginal.UsageResult.Make;
            v.UsageResult.Model = voriginal.UsageResult.Model;
            v.UsageResult.NavigatorNumber = voriginal.UsageResult.NavigatorNumber;
            v.UsageResult.Notes = voriginal.UsageResult.Notes;
            v.UsageResult.OwnerColorCode = voriginal.UsageResult.OwnerColorCode;
            v.UsageResult.PaintSystemDescription = voriginal.UsageResult.PaintSystemDescription;
            v.UsageResult.PaintSystemNumber = voriginal.UsageResult.PaintSystemNumber;
            v.UsageResult.Position = voriginal.UsageResult.Position;
            v.UsageResult.Years = voriginal.UsageResult.Years;

            // Ingredients are copied as non-sprayable, whatever they were in the source formula.
            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient i in voriginal.Ingredients)
            {
                v.Ingredients.Add(new MixLogic.ColorSearch.Models.Variants.Ingredient()
                    {
                        Grams = i.Grams,
                        Product = i.Product,
                        Density = i.Density,
                        ReferenceGramWeight = i.ReferenceGramWeight,
                        IsSprayableComponent = false
                    });
            }
            foreach (string s in voriginal.Comments)
            {
                v.Comments.Add(s);
            }

            // Grams are summed for every line, but litres only for lines whose product is found
            // with a density; a line without one adds weight but no volume and so raises the
            // blended density. Each lookup that misses shows GetCompleteProduct's message box.
            decimal TotalGrams = 0m;
            decimal TotalLiters = 0m;
            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient i in v.Ingredients)
            {
                TotalGrams += i.Grams;
                var product = GetCompleteProduct(v.UsageResult.PaintSystemNumber, i.Product);
                if (product != null && product.Density.HasValue)
                    TotalLiters += (i.Grams / (product.Density.Value * 1000m));
            }
            decimal density = 0m;
            if (TotalLiters > 0m)
            {
                density = TotalGrams / TotalLiters / 1000m;
            }

            List<MixLogic.ColorSearch.Models.Variants.Ingredient> ingredients = new List<MixLogic.ColorSearch.Models.Variants.Ingredient>();

            // With a fixed ratio of 1 the quotient is 1, so quart_grams is simply density × 1000,
            // the weight of one litre.
            decimal Ratio_01 = 1m;
            decimal denominator = Ratio_01;
            if (denominator == 0m) denominator = 100.0m;

            decimal ogw = 1.0m;
            decimal acomponent_density = density;
            decimal quantityperbase = Ratio_01 / denominator * ogw;
            decimal quart_grams = acomponent_density * quantityperbase * 1000.0m;

            decimal factor = 0m;
            if (TotalGrams > 0m)
            {
                factor = quart_grams / TotalGrams;
            }

            // ReferenceGramWeight keeps the unscaled grams while Grams holds the scaled value;
            // Density is not carried into the new list.
            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient i in v.Ingredients)
            {
                ingredients.Add(new MixLogic.ColorSearch.Models.Variants.Ingredient()
                {
                    ReferenceGramWeight = i.Grams,
                    Grams = i.Grams * factor,
                    Product = i.Product,
                    IsSprayableComponent = false
                });
            }
            v.Ingredients = ingredients;
            return v;
        }

        /// <summary>
        /// Applies a ratio rule to a color formula: the whole color formula plays the toner's part
        /// at the blended density of its lines, and the secondary lines are computed as in the
        /// primer overload. Color lines are scaled to the A-component weight of one batch and the
        /// secondary lines appended as sprayable ingredients. Example: 600 g in 0.5 L (density 1.2)
        /// under a 4:1 plain rule gives act_final 5, quart_grams 1.2 × 0.8 × 1000 = 960 and factor
        /// 1.6, and the hardener gets 0.2 of the batch.
        /// </summary>
        public static MixLogic.ColorSearch.Models.Variants CalculateRatioFormula(MixLogic.ColorSearch.Models.Variants voriginal, MixLogic.ColorSearch.Models.ColorSearchRatioSelector ratio)
        {
            #region Base Line
            MixLogic.ColorSearch.Models.Variants v = new MixLogic.ColorSearch.Models.Variants();
            v.HeaderInfo = voriginal.HeaderInfo;
            v.StandardFormulaCode = voriginal.StandardFormulaCode;
            v.FormulaCode = voriginal.FormulaCode;
            v.Variant = voriginal.Variant;
            v.Solids = voriginal.Solids;
            v.Notes = voriginal.Notes;
            v.PriceSuffix = voriginal.PriceSuffix;
            v.NavigatorNumber = voriginal.NavigatorNumber;
            v.LayerNumber = voriginal.LayerNumber;
            v.UsageResult.AccentHeaderInformation = voriginal.UsageResult.AccentHeaderInformation;
            v.UsageResult.ColorDescription = voriginal.UsageResult.ColorDescription;
            v.UsageResult.CombinedDescription = voriginal.UsageResult.CombinedDescription;
            v.UsageResult.FormulaCode = voriginal.UsageResult.FormulaCode;
            v.UsageResult.HeaderInformation = voriginal.UsageResult.HeaderInformation;
            v.UsageResult.Make = voriginal.UsageResult.Make;
            v.UsageResult.Model = voriginal.UsageResult.Model;
            v.UsageResult.NavigatorNumber = voriginal.UsageResult.NavigatorNumber;
            v.UsageResult.Notes = voriginal.UsageResult.Notes;
            v.UsageResult.OwnerColorCode = voriginal.UsageResult.OwnerColorCode;
            v.UsageResult.PaintSystemDescription = voriginal.UsageResult.PaintSystemDescription;
            v.UsageResult.PaintSystemNumber = voriginal.UsageResult.PaintSystemNumber;
            v.UsageResult.Position = voriginal.UsageResult.Position;
            v.UsageResult.Years = voriginal.UsageResult.Years;

            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient i in voriginal.Ingredients)
            {
                v.Ingredients.Add(new MixLogic.ColorSearch.Models.Variants.Ingredient()
                    {
                        Grams = i.Grams,
                        Product = i.Product,
                        Density = i.Density,
                        ReferenceGramWeight = i.ReferenceGramWeight,
                        IsSprayableComponent = false
                    });
            }
            foreach (string s in voriginal.Comments)
            {
                v.Comments.Add(s);
            }

            // Same blended-density sum as in the single-argument overload; lines whose product has
            // no density add grams but no litres.
            decimal TotalGrams = 0m;
            decimal TotalLiters = 0m;
            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient i in v.Ingredients)
            {
                TotalGrams += i.Grams;
                var product = GetCompleteProduct(v.UsageResult.PaintSystemNumber, i.Product);
                if (product != null && product.Density.HasValue)
                    TotalLiters += (i.Grams / (product.Density.Value * 1000m));
            }
            decimal density = 0m;
            if (TotalLiters > 0m)
            {
                density = TotalGrams / TotalLiters / 1000m;
            }
            #endregion

            List<MixLogic.ColorSearch.Models.Variants.Ingredient> ingredients = new List<MixLogic.ColorSearch.Models.Variants.Ingredient>();

            decimal Ratio_01 = ratio.Ratio_01;
            decimal acom_testbase = new decimal(0);
            List<RTSIngredient> rts = new List<RTSIngredient>();
            if (!string.IsNullOrEmpty(ratio.ProductNumber_02)) { rts.Add(new RTSIngredient(ratio.ProductNumber_02, ratio.Ratio_02, ratio.QuantitativeMeasure_02, ratio.ProportionalMeasure_02, ratio.ComputationRule_02)); }
            if (!string.IsNullOrEmpty(ratio.ProductNumber_03)) { rts.Add(new RTSIngredient(ratio.ProductNumber_03, ratio.Ratio_03, ratio.QuantitativeMeasure_03, ratio.ProportionalMeasure_03, ratio.ComputationRule_03)); }
            if (!string.IsNullOrEmpty(ratio.ProductNumber_04)) { rts.Add(new RTSIngredient(ratio.ProductNumber_04, ratio.Ratio_04, ratio.QuantitativeMeasure_04, ratio.ProportionalMeasure_04, ratio.ComputationRule_04)); }

            foreach (MixLogic.ColorSearch.Models.ColorSearchRatioSelector.Additive add in ratio.Additives)
            {
                rts.Add(new RTSIngredient(add.ProductNumber, add.Ratio, add.QuantitativeMeasure, add.ProportionalMeasure, add.ComputationRule));
            }
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.Percentage)
                {
                    rtsingredient.RatioAmount /= 100m;
                }
            }

            // Calculate Acom Testbase
            if (Ratio_01 == 0m)
            {
                Ratio_01 = 100m;
            }
            else
            {
                switch (ratio.QuantitativeMeasure_01)
                {
                    case "Weight":
                        // The color formula's blended density converts a weight ratio; when no
                        // line had a density it is 0 and this division throws
                        // DivideByZeroException.
                        decimal SpecificGravity = density;
                        Ratio_01 = Ratio_01 / SpecificGravity;
                        break;
                    default: // do nothing
                        break;
                }
            }
            decimal baseTOMDenominator = Ratio_01;

            // Begin Testbase Algorithm
            acom_testbase += baseTOMDenominator;
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (!rtsingredient.OfTotalMix)
                {
                    if (rtsingredient.Percentage)
                    {
                        acom_testbase += rtsingredient.RatioAmount * 100.0m;
                    }
                    else
                    {
                        if (!rtsingredient.PartOfAComponent)
                        {
                            acom_testbase += rtsingredient.RatioAmount;
                        }
                    }
                }
            }

            // For Simplified RTS formulas, W.w won't have a ratio specified, cannot make the number zero or undefined.
            if (baseTOMDenominator == 0m) baseTOMDenominator = 100.0m;

            decimal act = baseTOMDenominator;

            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.PartOfAComponent)
                {
                    if (rtsingredient.ByWeight)
                    {
                        decimal specificgravity = rtsingredient.SpecificGravity;
                        act += rtsingredient.RatioAmount / specificgravity;
                    }
                    else
                    {
                        act += rtsingredient.RatioAmount * Ratio_01;
                    }
                }
            }

            decimal a_component = act;
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.OfModifiedAComponent)
                {
                    if (rtsingredient.ByWeight)
                    {
                        decimal specificgravity = rtsingredient.SpecificGravity;
                        if (specificgravity == decimal.Zero) specificgravity = decimal.One;
                        act += rtsingredient.RatioAmount / specificgravity;
                    }
                    else
                    {
                        if (rtsingredient.Percentage)
                        {
                            act += rtsingredient.RatioAmount * a_component;
                        }
                        else
                        {
                            act += (rtsingredient.RatioAmount / Ratio_01) * (a_component);
                        }
                    }
                }
            }

            // Differs from the primer overload only for total-mix percent lines by weight, which
            // add nothing to act; their grams come from quart_grams further down instead of from
            // the batch fraction.
            foreach (RTSIngredient rtsingredient in rts)
            {
                if (rtsingredient.OfTotalMix)
                {
                    if (rtsingredient.Percentage)
                    {
                        if (rtsingredient.ByWeight)
                        {
                            act += 0m;
                        }
                        else
                        {
                            act += rtsingredient.RatioAmount * acom_testbase;
                        }
                    }
                    else
                    {
                        act += rtsingredient.RatioAmount * acom_testbase;
                    }
                }
                else
                {
                    if (rtsingredient.Percentage)
                    {
                        act += rtsingredient.RatioAmount * a_component;
                    }
                    else
                    {
                        act += (rtsingredient.RatioAmount / Ratio_01) * (a_component);
                    }
                }
            }
            decimal act_final = act;

            decimal ogw = 1.0m;
            decimal quart_liters = 0m;
            decimal acomponent_density = density;
            // Same normalization as in the primer overload but at the blended density;
            // quart_liters stays 0 when that density is 0 instead of dividing by it.
            decimal quantityperbase = Ratio_01 / act_final * ogw;
            decimal quart_grams = acomponent_density * quantityperbase * 1000.0m;
            if (density > 0m)
            {
                quart_liters = quart_grams / (density * 1000.0m);
            }

            foreach (RTSIngredient rtsingredient in rts)
            {
                decimal specificgravity = rtsingredient.SpecificGravity;
                if (specificgravity == decimal.Zero) specificgravity = decimal.One;
                decimal ActualQuantity = 0m;

                if (rtsingredient.PartOfAComponent)
                {
                    if (rtsingredient.Percentage)
                    {
                        if (rtsingredient.ByWeight)
                        {
                            ActualQuantity = rtsingredient.RatioAmount * quart_grams * specificgravity / 1000.0m;
                        }
                        else
                        {
                            ActualQuantity = rtsingredient.RatioAmount * quart_liters * ogw;
                        }
                    }
                    else
                    {
                        decimal parts = quart_grams * rtsingredient.RatioAmount / (100.0m - rtsingredient.RatioAmount);
                        ActualQuantity = parts / specificgravity / 1000.0m;
                    }
                }
                else if (rtsingredient.OfModifiedAComponent)
                {
                    if (rtsingredient.ByWeight)
                    {
                        ActualQuantity = rtsingredient.RatioAmount / specificgravity / act_final * ogw;
                    }
                    else
                    {
                        if (rtsingredient.Percentage)
                        {
                            ActualQuantity = rtsingredient.RatioAmount * Ratio_01 / act_final * ogw;
                        }
                        else
                        {
                            ActualQuantity = rtsingredient.RatioAmount / Ratio_01 * a_component / act_final * ogw;
                        }
                    }
                }
                else if (rtsingredient.OfTotalMix)
                {
                    if (rtsingredient.Percentage)
                    {
                        if (rtsingredient.ByWeight)
                        {
                            // Total-mix percent by weight: ratio × A grams, e.g. 0.10 × 872.7 g =
                            // 87.3 g, turned back into litres here and into grams again below.
                            // This uses the adjusted specific gravity, with 1 in place of 0.
                            decimal grams = quart_grams * rtsingredient.RatioAmount;
                            ActualQuantity = grams / (specificgravity * 1000m);
                        }
                        else
                        {
                            ActualQuantity = rtsingredient.RatioAmount * acom_testbase / act_final * ogw;
                        }
                    }
                    else
                    {
                        ActualQuantity = rtsingredient.RatioAmount * acom_testbase / act_final * ogw;
                    }
                }
                else
                {
                    ActualQuantity = (rtsingredient.Percentage ? rtsingredient.RatioAmount : rtsingredient.RatioAmount / Ratio_01) * a_component / act_final * ogw;
                }
                rtsingredient.BaseGrams = ActualQuantity * (specificgravity * 1000.0m);
            }

            // factor defaults to 1 here, so a formula with no grams keeps its zero lines; the
            // single-argument overload defaults it to 0.
            decimal factor = 1.0m;
            if (TotalGrams > 0m)
            {
                factor = quart_grams / TotalGrams;
            }

            // Color lines keep their original grams as ReferenceGramWeight and are scaled to
            // quart_grams in total, e.g. 600 g × 1.6 = 960 g.
            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient i in v.Ingredients)
            {
                ingredients.Add(new MixLogic.ColorSearch.Models.Variants.Ingredient()
                {
                    ReferenceGramWeight = i.Grams,
                    Grams = i.Grams * factor,
                    Product = i.Product,
                    IsSprayableComponent = false
                });
            }

            // Sprayable lines are appended after the color lines, in slot order and then additive
            // order.
            foreach (RTSIngredient rtsingredient in rts)
            {
                ingredients.Add(new MixLogic.ColorSearch.Models.Variants.Ingredient()
                {
                    ReferenceGramWeight = rtsingredient.BaseGrams,
                    Grams = rtsingredient.BaseGrams,
                    Product = rtsingredient.ProductNumber,
                    IsSprayableComponent = true
                });
            }
            // The ratio text is copied onto the formula; Create_Mix with a rule also writes it
            // onto the mix.
            v.RatioDescription = ratio.Ratio;
            v.Ingredients = ingredients;
            return v;
        }

        /// <summary>
        /// Maps a stored mix back to usage-result fields; ColorBookNumber becomes NavigatorNumber
        /// and OEMCode becomes OwnerColorCode.
        /// </summary>
        public static MixLogic.ColorSearch.Models.UsageResults CreateUsageResult(UserData.Manager.Mix mx)
        {
            MixLogic.ColorSearch.Models.UsageResults ur = new MixLogic.ColorSearch.Models.UsageResults();
            ur.AccentHeaderInformation = string.Empty;
            ur.ColorDescription = mx.ColorDescription;
            ur.CombinedDescription = mx.CombinedDescription;
            ur.FormulaCode = mx.FormulaCode;
            ur.HeaderInformation = mx.HeaderInformation;
            ur.Make = mx.Make;
            ur.Model = mx.Model;
            ur.NavigatorNumber = mx.ColorBookNumber;
            ur.Notes = mx.Notes;
            ur.OwnerColorCode = mx.OEMCode;
            ur.PaintSystemDescription = mx.PaintSystemDescription;
            ur.PaintSystemNumber = mx.PaintSystemNumber;
            ur.Position = mx.Position;
            ur.Years = mx.Years;
            // The accent header has three lines: make, owner color code, years and color
            // description; then paint system description and formula code; then the navigator
            // number. Empty values leave extra spaces in place.
            string accentheaderinformation = string.Format("{0} {1} {2} {3}\r\n{4} {5}\r\n{6}", ur.Make, ur.OwnerColorCode, ur.Years, ur.ColorDescription, ur.PaintSystemDescription, ur.FormulaCode, ur.NavigatorNumber);
            ur.AccentHeaderInformation = accentheaderinformation;
            return ur;
        }

        /// <summary>
        /// Advances the external repair order counter only when the given number is the one the
        /// settings currently offer, so passing an older number leaves the counter alone. Nothing
        /// happens when the settings delegate is not set or automatic numbering is off.
        /// </summary>
        public static void IncrementRepairOrderNumber(string number)
        {
            if (ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings != null)
            {
                ApplicationIntegration.RepairOrders.IRepairOrderSettings ros = ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings();

                if (ros.AutomaticallyAssignRepairOrderNumber)
                {
                    string RepairOrderNumber = ros.NextRepairOrderNumber;
                    // Leading zeros are stripped before comparing, so "00042" matches a next
                    // number of "42"; only the exact string "0" is kept as is, and "000" trims to
                    // an empty string.
                    string CurrentRepairOrderNumber = number == "0" ? number : number.TrimStart(new char[] { '0' });
                    if (string.Compare(RepairOrderNumber, CurrentRepairOrderNumber, true) == 0)
                    {
                        if (ApplicationIntegration.RepairOrders.Requests.IncrementRepairOderNumber != null)
                        {
                            ApplicationIntegration.RepairOrders.Requests.IncrementRepairOderNumber();
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Returns the next repair order number that no stored job uses, or an empty string when
        /// automatic numbering is off. Each pass re-reads RepairOrderSettings, which without the
        /// integration builds fresh defaults from the last stored number.
        /// </summary>
        public static string NextRepairOrderNumber()
        {
            ApplicationIntegration.RepairOrders.IRepairOrderSettings settings = RepairOrderSettings;
            if (settings.AutomaticallyAssignRepairOrderNumber)
            {
                // While the offered number belongs to an existing job, the counter is advanced and
                // the check repeated; when advancing leaves the offered number unchanged, for
                // instance because no increment delegate is set or the settings are rebuilt from
                // stored data, the loop ends with that number.
                while (true)
                {
                    UserData.Manager.Job.SelectParams selectparams = new UserData.Manager.Job.SelectParams();
                    selectparams.RepairOrderNumber = RepairOrderSettings.NextRepairOrderNumber;
                    var jobs = UserData.Manager.Job.Select(selectparams);
                    if (jobs != null && jobs.Count > 0)
                    {
                        string current = RepairOrderSettings.NextRepairOrderNumber;
                        IncrementRepairOrderNumber(current);
                        if (string.Compare(current, RepairOrderSettings.NextRepairOrderNumber, true) == 0)
                            break;
                    }
                    else
                        break;
                }
                return RepairOrderSettings.NextRepairOrderNumber;
            }
            else
                return string.Empty;
        }
        /// <summary>
        /// Derives the next number from the last stored one by keeping only its digits, dropping
        /// leading zeros and adding 1: "RO-0099A" gives "0099", then 99, then "100". It returns "1"
        /// when there is no stored number, it holds no digits, or the digits do not fit an int; all
        /// zeros give "0" and so "1".
        /// </summary>
        private static string GetNextRepairOrderNumber()
        {
            string ro = "1";
            List<UserData.Manager.GetLastRepairOrderNumber> list = UserData.Manager.GetLastRepairOrderNumber.Select(new UserData.Manager.GetLastRepairOrderNumber.SelectParams());
            if (list.Count > 0)
            {
                if (!string.IsNullOrEmpty(list[0].LastRepairOrderNumber))
                {
                    StringBuilder sb = new StringBuilder();
                    string s = list[0].LastRepairOrderNumber;
                    for (int i = 0; i < s.Length; i++)
                    {
                        char c = s[i];
                        if (char.IsNumber(c))
                        {
                            sb.Append(c);
                        }
                    }
                    if (sb.Length > 0)
                    {
                        string hold = sb.ToString().TrimStart(new char[] { '0' });
                        if (hold.Length == 0)
                            hold = "0";
                        int n = 1;
                        if (int.TryParse(hold, out n))
                        {
                            n++;
                            ro = n.ToString();
                        }
                    }
                }
            }
            return ro;
        }

        /// <summary>
        /// Uses the integration's settings when its delegate is set; otherwise each read returns
        /// new defaults with automatic numbering on and the next number from
        /// GetNextRepairOrderNumber, which queries the database every time.
        /// </summary>
        public static ApplicationIntegration.RepairOrders.IRepairOrderSettings RepairOrderSettings
        {
            get
            {
                if (ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings != null)
                {
                    return ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings();
                }
                else
                {
                    ApplicationIntegration.RepairOrders.IRepairOrderSettings cs = new ApplicationIntegration.RepairOrders.RepairOrderSettings()
                    {
                        AllowUserToOverwriteRepairOrder = true,
                        AutomaticallyAssignRepairOrderNumber = true,
                        NextRepairOrderNumber = GetNextRepairOrderNumber(),
                        RequireRepairOrderNumber = false
                    };
                    return cs;
                }
            }
        }

        /// <summary>
        /// Starts an open job for the current user with the next repair order number and one mix
        /// built from the formula and optional ratio rule; the job's total cost is that mix's cost.
        /// </summary>
        public static UserData.Manager.Job CreateEditJob(MixLogic.ColorSearch.Models.Variants v
            , MixLogic.ColorSearch.Models.ColorSearchRatioSelector r
            , string PriceRegionName, bool OnlyWaterExempt)
        {
            // An empty user name is used when the user-information delegate is not set.
            string AssignedTo = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;

            UserData.Manager.Job j = new UserData.Manager.Job()
            {
                JobStatus = UserData.Manager.Job.eJobStatus.Open,
                RepairOrderNumber = NextRepairOrderNumber(),
                CreatedBy = AssignedTo,
                LastModifiedBy = AssignedTo,
                AssignedTo = AssignedTo,
                CreateDate = DateTime.Now
            };
            j.Mixs.Add(Create_Mix(v, r, PriceRegionName, OnlyWaterExempt, AssignedTo));
            // TotalCost copies MixCost of the single mix as Create_Mix left it.
            j.TotalCost = j.Mixs[0].MixCost;
            return j;
        }

        /// <summary>
        /// Same job setup as the color overload, with the mix built from a primer or clear rule.
        /// </summary>
        public static UserData.Manager.Job CreateEditJob(MixLogic.PrimersClears.Models.PrimerSearchRatioSelector p, string PriceRegionName, bool OnlyWaterExempt)
        {
            string AssignedTo = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;

            UserData.Manager.Job j = new UserData.Manager.Job()
            {
                JobStatus = UserData.Manager.Job.eJobStatus.Open,
                RepairOrderNumber = NextRepairOrderNumber(),
                CreatedBy = AssignedTo,
                LastModifiedBy = AssignedTo,
                AssignedTo = AssignedTo,
                CreateDate = DateTime.Now
            };
            j.Mixs.Add(Create_Mix(p, PriceRegionName, OnlyWaterExempt, AssignedTo));
            j.TotalCost = j.Mixs[0].MixCost;
            return j;
        }

        /// <summary>
        /// Sums the per-line cost and price into the mix; lines must already carry MixCost and
        /// MixPrice, as CreateMixIngredient sets them.
        /// </summary>
        public static void AddPriceInformation(UserData.Manager.Mix mx)
        {
            decimal cost = 0m;
            decimal price = 0m;
            foreach (UserData.Manager.MixIngredient mxi in mx.MixIngredients)
            {
                cost += mxi.MixCost;
                price += mxi.MixPrice;
            }
            mx.MixCost = cost;
            mx.MixPrice = price;
        }

        public static UserData.Manager.Product CreateUserProduct(string ProductNumber, string ProductDescription, string RegionName)
        {
            return CreateUserProduct(ProductNumber, ProductDescription, RegionName, true);
        }

        /// <summary>
        /// Builds a product with per-gram cost and price, trying sources in turn: priced inventory
        /// items for the region's marketing items, a priced lookup by the product number itself,
        /// catalog retail prices, and stored ingredient records; a bare product with zero prices is
        /// the last resort. The result is committed only when CommitIt is true, which lets
        /// CreateMixIngredient compare fresh prices with a stored product without saving.
        /// </summary>
        public static UserData.Manager.Product CreateUserProduct(string ProductNumber, string ProductDescription, string RegionName, bool CommitIt)
        {
            SettingsClasses.Measure SellingMeasure = null;
            UserData.Manager.Product p = null;
            decimal purchasedQuantity = 0.0M;
            decimal retailquantity = 0.0M;

            // Retrieve Marketing Information for the current product, and formulate new product from this marketing item
            if (ApplicationIntegration.ProductPricing.Requests.GetProductInfo != null)
            {
                // Each marketing item for the product in this region is priced through the
                // integration by item number and selling unit; several items may compete, and the
                // selection rule below keeps one.
                foreach (MixLogicData.Manager.vwSearchMarketingItems vmi
                    in MixLogicData.Manager.vwSearchMarketingItems.Select(
                    new MixLogicData.Manager.vwSearchMarketingItems.SelectParams()
                    {
                        RegionName = RegionName,
                        ProductNumber = ProductNumber
                    }))
                {
                    ApplicationIntegration.ProductPricing.IProduct ProductInfo = ApplicationIntegration.ProductPricing.Requests.GetProductInfo(vmi.MarketingItemNumber, vmi.SellingUnitOfMeasure);
                    if (ProductInfo is ApplicationIntegration.ProductPricing.IProduct)
                    {
                        // Catalog density is multiplied by 1000; a missing density counts as 1000,
                        // the same as density 1.
                        decimal ProductDensity = vmi.Density.HasValue ? vmi.Density.Value * 1000m : 1000m;

                        using (SoftwareCulture sc = new SoftwareCulture())
                        {
                            foreach (SettingsClasses.Measure m in (System.Collections.Generic.List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                            {
                                // The package unit is matched against the configured measures by
                                // Name, ignoring case; the first match is used and the loop ends
                                // with the break below, whether or not it produced a candidate.
                                if (string.Compare(m.Name, ProductInfo.PackageUnitOfMeasure, true) == 0)
                                {
                                    if (string.Compare(m.TypeOfMeasure, "Volume", true) == 0)
                                    {
                                        // For volume packages the package weight is units ×
                                        // conversion × density, e.g. 4 × 0.25 × 1200 = 1200, and
                                        // cost and price are divided by it, so a cost of 60 gives
                                        // 0.05 per gram. A zero package weight leaves both at 0.
                                        decimal productQuantityPerBase = ProductInfo.PackageUnits * m.ConversionToBase;
                                        decimal densityBase = ProductDensity * productQuantityPerBase;
                                        decimal gramCost = 0m;
                                        decimal gramPrice = 0m;
                                        if (densityBase > 0m)
                                        {
                                            gramCost = ProductInfo.Cost / densityBase;
                                            gramPrice = ProductInfo.Price / densityBase;
                                        }
                                        UserData.Manager.Product memop = new UserData.Manager.Product()
                                        {
                                            Barcode = ProductInfo.Barcode,
                                            Brand = ProductInfo.Brand,
                                            Category = ProductInfo.Category,
                                            ProductDescription = ProductInfo.ProductDescription,
                                            ProductNumber = vmi.ProductNumber,
                                            GramCost = gramCost,
                                            GramPrice = gramPrice
                                        };
                                        // The first candidate is kept outright and its stock on
                                        // hand stored in purchasedQuantity; that value is not
                                        // updated when a later candidate replaces it.
                                        if (p == null)
                                        {
                                            p = memop;
                                            retailquantity = productQuantityPerBase;
                                            purchasedQuantity = ProductInfo.QuantityOnHand;
                                        }
                                        else
                                        {
                                            bool OriginalHasAPrice = p.GramPrice > 0m;
                                            bool memopHasAPrice = memop.GramPrice > 0m;
                                            bool OriginalHasInventory = purchasedQuantity > 0m;
                                            bool InventoryListHasInventory = ProductInfo.QuantityOnHand > 0m;
                                            bool OriginalHasMoreInventory = purchasedQuantity > ProductInfo.QuantityOnHand;
                                            bool WorstCaseScenario = p.GramPrice > memop.GramPrice;
                                            bool InventoryLevelOriginal = OriginalHasInventory && OriginalHasAPrice;
                                            bool InventoryLevelMemory = InventoryListHasInventory && memopHasAPrice;
                                            // Between the kept product and a new candidate: when
                                            // both are stocked and priced, the new one wins only
                                            // if the kept one has more stock, e.g. 10 on hand
                                            // against 3; when only the new one is stocked and
                                            // priced it wins; in every other case the new one wins
                                            // unless the kept one has the higher price per gram.
                                            if ((InventoryLevelOriginal) &&
                                                (InventoryLevelMemory))
                                            {
                                                if (OriginalHasMoreInventory)
                                                { p = memop; }
                                            }
                                            else if (!InventoryLevelOriginal && InventoryLevelMemory)
                                            {
                                                p = memop;
                                            }
                                            else
                                            {
                                                if (!WorstCaseScenario)
                                                {
                                                    p = memop;
                                                }
                                            }
                                        }
                                    }
                                    else if (string.Compare(m.Name, "ounce", true) != 0)
                                    {
                                        // Pints, Quarts, Gallons, Liters, etc. 
                                        // Using this "Else If" bit to make sure there is no conflict with "Ounce" measurements becasue the Measurement gets Mixed up
                                        // with "Pounds" as "Abbreviation" and "Singular".
                                        decimal productQuantityPerBase = ProductInfo.PackageUnits * m.ConversionToBase;
                                        // For non-volume packages cost and price are divided by
                                        // units × conversion without density, e.g. 2 × 500 = 1000,
                                        // so a cost of 60 gives 0.06. A measure named "ounce" that
                                        // is not a volume measure produces no candidate.
                                        decimal gramCost = 0m;
                                        decimal gramPrice = 0m;
                                        if (productQuantityPerBase > 0m)
                                        {
                                            gramCost = ProductInfo.Cost / productQuantityPerBase;
                                            gramPrice = ProductInfo.Price / productQuantityPerBase;
                                        }
                                        UserData.Manager.Product memop = new UserData.Manager.Product()
                                        {
                                            Barcode = ProductInfo.Barcode,
                                            Brand = ProductInfo.Brand,
                                            Category = ProductInfo.Category,
                                            ProductDescription = ProductInfo.ProductDescription,
                                            ProductNumber = vmi.ProductNumber,
                                            GramCost = gramCost,
                                            GramPrice = gramPrice
                                        };
                                        if (p == null)
                                        {
                                            p = memop;
                                            purchasedQuantity = ProductInfo.QuantityOnHand;
                                        }
                                        else
                                        {
                                            bool OriginalHasAPrice = p.GramPrice > 0m;
                                            bool memopHasAPrice = memop.GramPrice > 0m;
                                            bool OriginalHasInventory = purchasedQuantity > 0m;
                                            bool InventoryListHasInventory = ProductInfo.QuantityOnHand > 0m;
                                            bool OriginalHasMoreInventory = purchasedQuantity > ProductInfo.QuantityOnHand;
                                            bool WorstCaseScenario = p.GramPrice > memop.GramPrice;
                                            bool InventoryLevelOriginal = OriginalHasInventory && OriginalHasAPrice;
                                            bool InventoryLevelMemory = InventoryListHasInventory && memopHasAPrice;
                                            if ((InventoryLevelOriginal) &&
                                                (InventoryLevelMemory))
                                            {
                                                if (OriginalHasMoreInventory)
                                                { p = memop; }
                                            }
                                            else if (!InventoryLevelOriginal && InventoryLevelMemory)
                                            {
                                                p = memop;
                                            }
                                            else
                                            {
                                                if (!WorstCaseScenario)
                                                {
                                                    p = memop;
                                                }
                                            }
                                        }
                                    }
                                    // Only the first measure whose name matches is considered.
                                    break;
                                }
                            }
                        }
                    }
                }
                // Common products that are not in the inventory list
                if (p == null)
                {
                    // Reached when no marketing item produced a candidate: the integration is
                    // asked about the product number itself, with no unit.
                    ApplicationIntegration.ProductPricing.IProduct implist = ApplicationIntegration.ProductPricing.Requests.GetProductInfo(ProductNumber, string.Empty);
                    if (implist is ApplicationIntegration.ProductPricing.IProduct)
                    {
                        // Density comes from each stored user ingredient with this number, so
                        // without such a record this step yields nothing; several records each
                        // rerun the same measure match and selection rule against the same priced
                        // item.
                        foreach (UserData.Manager.Ingredient uing in
                            UserData.Manager.Ingredient.Select(new UserData.Manager.Ingredient.SelectParams()
                            { ProductNumber = ProductNumber }))
                        {
                            // Stored ingredient density is multiplied by 1000; a zero density
                            // gives a zero package weight and so zero prices in the volume branch.
                            decimal ProductDensity = uing.Density * 1000m;
                            using (SoftwareCulture sc = new SoftwareCulture())
                            {
                                foreach (SettingsClasses.Measure m in (System.Collections.Generic.List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                                {
                                    if (string.Compare(m.Name, implist.PackageUnitOfMeasure, true) == 0)
                                    {
                                        if (string.Compare(m.TypeOfMeasure, "Volume", true) == 0)
                                        {
                                            decimal productQuantityPerBase = implist.PackageUnits * m.ConversionToBase;
                                            decimal densityBase = ProductDensity * productQuantityPerBase;
                                            decimal gramCost = 0m;
                                            decimal gramPrice = 0m;
                                            if (densityBase > 0m)
                                            {
                                                gramCost = implist.Cost / densityBase;
                                                gramPrice = implist.Price / densityBase;
                                            }
                                            UserData.Manager.Product memop = new UserData.Manager.Product()
                                            {
                                                Barcode = implist.Barcode,
                                                Brand = implist.Brand,
                                                Category = implist.Category,
                                                ProductDescription = implist.ProductDescription,
                                                ProductNumber = uing.ProductNumber,
                                                GramCost = gramCost,
                                                GramPrice = gramPrice
                                            };
                                            if (p == null)
                                            {
                                                p = memop;
                                                retailquantity = productQuantityPerBase;
                                                purchasedQuantity = implist.QuantityOnHand;
                                            }
                                            else
                                            {
                                                bool OriginalHasAPrice = p.GramPrice > 0m;
                                                bool memopHasAPrice = memop.GramPrice > 0m;
                                                bool OriginalHasInventory = purchasedQuantity > 0m;
                                                bool InventoryListHasInventory = implist.QuantityOnHand > 0m;
                                                bool OriginalHasMoreInventory = purchasedQuantity > implist.QuantityOnHand;
                                                bool WorstCaseScenario = p.GramPrice > memop.GramPrice;
                                                bool InventoryLevelOriginal = OriginalHasInventory && OriginalHasAPrice;
                                                bool InventoryLevelMemory = InventoryListHasInventory && memopHasAPrice;
                                                if ((InventoryLevelOriginal) &&
                                                    (InventoryLevelMemory))
                                                {
                                                    if (OriginalHasMoreInventory)
                                                    { p = memop; }
                                                }
                                                else if (!InventoryLevelOriginal && InventoryLevelMemory)
                                                {
                                                    p = memop;
                                                }
                                                else
                                                {
                                                    if (!WorstCaseScenario)
                                                    {
                                                        p = memop;
                                                    }
                                                }
                                            }
                                        }
                                        else if (string.Compare(m.Name, "ounce", true) != 0)
                                        {
                                            // Pints, Quarts, Gallons, Liters, etc. 
                                            // Using this "Else If" bit to make sure there is no conflict with "Ounce" measurements becasue the Measurement gets Mixed up
                                            // with "Pounds" as "Abbreviation" and "Singular".
                                            decimal productQuantityPerBase = implist.PackageUnits * m.ConversionToBase;
                                            decimal gramCost = 0m;
                                            decimal gramPrice = 0m;
                                            if (productQuantityPerBase > 0m)
                                            {
                                                gramCost = implist.Cost / productQuantityPerBase;
                                                gramPrice = implist.Price / productQuantityPerBase;
                                            }
                                            UserData.Manager.Product memop = new UserData.Manager.Product()
                                            {
                                                Barcode = implist.Barcode,
                                                Brand = implist.Brand,
                                                Category = implist.Category,
                                                ProductDescription = implist.ProductDescription,
                                                ProductNumber = uing.ProductNumber,
                                                GramCost = gramCost,
                                                GramPrice = gramPrice
                                            };
                                            if (p == null)
                                            {
                                                p = memop;
                                                purchasedQuantity = implist.QuantityOnHand;
                                            }
                                            else
                                            {
                                                bool OriginalHasAPrice = p.GramPrice > 0m;
                                                bool memopHasAPrice = memop.GramPrice > 0m;
                                                bool OriginalHasInventory = purchasedQuantity > 0m;
                                                bool InventoryListHasInventory = implist.QuantityOnHand > 0m;
                                                bool OriginalHasMoreInventory = purchasedQuantity > implist.QuantityOnHand;
                                                bool WorstCaseScenario = p.GramPrice > memop.GramPrice;
                                                bool InventoryLevelOriginal = OriginalHasInventory && OriginalHasAPrice;
                                                bool InventoryLevelMemory = InventoryListHasInventory && memopHasAPrice;
                                                if ((InventoryLevelOriginal) &&
                                                    (InventoryLevelMemory))
                                                {
                                                    if (OriginalHasMoreInventory)
                                                    { p = memop; }
                                                }
                                                else if (!InventoryLevelOriginal && InventoryLevelMemory)
                                                {
                                                    p = memop;
                                                }
                                                else
                                                {
                                                    if (!WorstCaseScenario)
                                                    {
                                                        p = memop;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Otherwise, try to find Marketing Items based on retail sizes
            if (p is null)
            {
                // Reached when the pricing delegate is not set or yielded nothing: catalog price
                // rates are spread over the weight of one selling unit.
                foreach (MixLogicData.Manager.vwSearchMarketingItems vmi
                    in MixLogicData.Manager.vwSearchMarketingItems.Select(
                    new MixLogicData.Manager.vwSearchMarketingItems.SelectParams()
                    {
                        RegionName = RegionName,
                        ProductNumber = ProductNumber
                    }))
                {
                    decimal quantity = 0m;
                    SettingsClasses.Measure measure = null;
                    using (SoftwareCulture sc = new SoftwareCulture())
                    {
                        // The selling unit is matched against volume measures only, by Singular,
                        // Name or AbbreviationSingular, ignoring case; a unit that matches none
                        // leaves quantity 0 and so a zero price.
                        foreach (SettingsClasses.Measure m in (System.Collections.Generic.List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                        {
                            if (string.Compare(m.TypeOfMeasure, "volume", true) == 0)
                            {
                                if ((string.Compare(m.Singular, vmi.SellingUnitOfMeasure, true) == 0) ||
                                    (string.Compare(m.Name, vmi.SellingUnitOfMeasure, true) == 0) ||
                                    (string.Compare(m.AbbreviationSingular, vmi.SellingUnitOfMeasure, true) == 0))
                                {
                                    measure = m;
                                    break;
                                }
                            }
                        }
                    }
                    // Selling-unit weight in grams, e.g. 1 × 1 × 1.2 × 1000 = 1200; a price rate
                    // of 48 then gives 0.04 per gram. A missing selling unit or density also
                    // leaves 0.
                    if (measure is SettingsClasses.Measure && vmi.SellingUnit.HasValue && vmi.Density.HasValue)
                        quantity = (vmi.SellingUnit.Value) * (measure.ConversionToBase) * ((vmi.Density.Value) * 1000m);

                    decimal GramPrice = 0m;
                    if (vmi.PriceRate.HasValue)
                    {
                        if (quantity != 0m)
                        {
                            GramPrice = (vmi.PriceRate.Value / quantity);
                        }
                    }

                    if (p == null)
                    {
                        SellingMeasure = measure;
                        // Cost and price per gram are both set to the catalog rate, and the brand
                        // is empty.
                        p = new UserData.Manager.Product()
                        {
                            Barcode = vmi.BarCode,
                            Brand = string.Empty,
                            Category = vmi.ProductCategoryDescription,
                            ProductDescription = vmi.Description,
                            ProductNumber = ProductNumber,
                            GramCost = GramPrice,
                            GramPrice = GramPrice
                        };
                    }
                    else
                    {
                        // A later item replaces the price when its selling measure is smaller and
                        // its price is positive, or when the current product still has a zero cost
                        // or price; in the second case a zero price can replace a zero price.
                        if (measure != null && SellingMeasure != null
                            && measure.ConversionToBase < SellingMeasure.ConversionToBase
                            && GramPrice > 0m)
                        {
                            SellingMeasure = measure;
                            p.GramCost = GramPrice;
                            p.GramPrice = GramPrice;
                        }
                        else if (p.GramCost == decimal.Zero || p.GramPrice == decimal.Zero)
                        {
                            SellingMeasure = measure;
                            p.GramCost = GramPrice;
                            p.GramPrice = GramPrice;
                        }
                    }
                }
            }

            // Otherwise, use the most recently mixed items as standards
            if (p == null)
            {
                // Stored ingredients give only a description; with several records the last one
                // read wins, and prices stay 0.
                foreach (UserData.Manager.Ingredient ing
                    in UserData.Manager.Ingredient.Select(new UserData.Manager.Ingredient.SelectParams()
                    {
                        ProductNumber = ProductNumber
                    }))
                {
                    p = new UserData.Manager.Product()
                        {
                            Brand = string.Empty,
                            Barcode = string.Empty,
                            Category = string.Empty,
                            GramCost = 0m,
                            GramPrice = 0m,
                            ProductDescription = ing.ProductDescription,
                            ProductNumber = ing.ProductNumber
                        };
                }
            }

            // Lastly, if all options have been exhausted, just create a new product as it is
            if (p == null)
            {
                // Bare product with the caller's description and zero prices.
                p = new UserData.Manager.Product()
                        {
                            Brand = string.Empty,
                            Barcode = string.Empty,
                            Category = string.Empty,
                            GramCost = 0m,
                            GramPrice = 0m,
                            ProductDescription = ProductDescription,
                            ProductNumber = ProductNumber
                        };

                // Some imported formulas list ingredients without any product details,
                // so look up the product to get its description.
                if (string.Compare(ProductNumber, ProductDescription, true) == 0)
                {
                    // When the description is just the number again, the chemical product's
                    // description is used; GetChemicalProduct may create and commit a placeholder,
                    // which then gives back the number itself.
                    p.ProductDescription = GetChemicalProduct(ProductNumber).ProductDescription;
                }
                
            }

            // Every path above leaves p set, so Commit always has a product to save when CommitIt
            // is true.
            if (CommitIt)
            {
                p.Commit();
            }
            return p;
        }

        /// <summary>
        /// Refreshes an existing ingredient's VOC rates from its chemical product and commits it. A
        /// zero result leaves the stored rate as it was, so a product without VOC data does not
        /// clear earlier values.
        /// </summary>
        private static void UpdateUserIngredientVOC(UserData.Manager.Ingredient ing)
        {
            Products pro = GetChemicalProduct(ing.ProductNumber);

            // A missing VOCTotal counts as 0, and a missing VOCTotalME falls back to VOCTotal.
            decimal vocTotal = pro.VOCTotal.HasValue ? pro.VOCTotal.Value : 0m;
            decimal vocTotalME = pro.VOCTotalME.HasValue ? pro.VOCTotalME.Value : vocTotal;

            // Rates are divided by 3.78541 and multiplied by 453.592, e.g. 2.1 gives about 251.6.
            decimal gramsVOCTotal = vocTotal / 3.78541m * 453.592m;
            decimal gramsVOCTotalExempt = vocTotalME / 3.78541m * 453.592m;

            if (gramsVOCTotal != 0m)
            {
                ing.VOCGramsPerLiterRate = gramsVOCTotal;
            }

            if (gramsVOCTotalExempt != 0m)
            {
                ing.VOCGramsPerLiterRateExempt = gramsVOCTotalExempt;
            }

            ing.Commit();
        }

        /// <summary>
        /// Creates and commits a user ingredient from the chemical product, which may itself be a
        /// newly committed placeholder, filling a missing density with 1 and missing weight
        /// percents with 0.
        /// </summary>
        private static UserData.Manager.Ingredient CreateUserIngredient(string ProductNumber, bool OnlyWaterExempt)
        {
            Products pro = GetChemicalProduct(ProductNumber);
            decimal vocTotal = pro.VOCTotal.HasValue ? pro.VOCTotal.Value : 0m;
            decimal vocTotalME = pro.VOCTotalME.HasValue ? pro.VOCTotalME.Value : vocTotal;

            decimal gramsVOCTotal = vocTotal / 3.78541m * 453.592m;
            decimal gramsVOCTotalExempt = vocTotalME / 3.78541m * 453.592m;

            UserData.Manager.Ingredient ing = new UserData.Manager.Ingredient()
                {
                    Density = pro.Density.HasValue ? pro.Density.Value : 1m,
                    ProductDescription = pro.ProductDescription,
                    ProductNumber = pro.ProductNumber,
                    WeightPercentAcetone = pro.WeightPercentAcetone.HasValue ? pro.WeightPercentAcetone.Value : 0m,
                    WeightPercentMa = pro.WeightPercentMa.HasValue ? pro.WeightPercentMa.Value : 0m,
                    WeightPercentPctbf = pro.WeightPercentPctbf.HasValue ? pro.WeightPercentPctbf.Value : 0m,
                    WeightPercentSolidMaterial = pro.WeightPercentSolidMaterial.HasValue ? pro.WeightPercentSolidMaterial.Value : 0m,
                    WeightPercentSolvent = pro.WeightPercentSolvent.HasValue ? pro.WeightPercentSolvent.Value : 0m,
                    WeightPercentTba = pro.WeightPercentTba.HasValue ? pro.WeightPercentTba.Value : 0m,
                    WeightPercentWater = pro.WeightPercentWater.HasValue ? pro.WeightPercentWater.Value : 0m,
                    VOCGramsPerLiterRate = gramsVOCTotal,
                    VOCGramsPerLiterRateExempt = gramsVOCTotalExempt
                };
            // The converted rates set above are on the object when VOC_GetGramsPerLiter runs, and
            // its two results then replace them, false for the total rate and true for the exempt
            // one, both with the caller's OnlyWaterExempt.
            ing.VOCGramsPerLiterRate = ing.VOC_GetGramsPerLiter(false, OnlyWaterExempt);
            ing.VOCGramsPerLiterRateExempt = ing.VOC_GetGramsPerLiter(true, OnlyWaterExempt);
            ing.Commit();
            return ing;
        }

        /// <summary>
        /// Takes UserData.Manager.Product, and MixLogicData.Manager[.vw]Products and creates
        /// a UserData.Manager.MixIngredient, which matches the Db/Class requirements for
        /// ColorFormula database.
        /// </summary>
        /// <param name="ProductNumber"></param>
        /// <param name="ProductDescription"></param>
        /// <param name="Sequence"></param>
        /// <param name="Grams"></param>
        /// <param name="PriceRegionName"></param>
        /// <param name="OnlyWaterExempt"></param>
        /// <param name="IsSprayableComponent"></param>
        /// <returns></returns>
        public static UserData.Manager.MixIngredient CreateMixIngredient(string ProductNumber, string ProductDescription, int Sequence, decimal Grams, string PriceRegionName, bool OnlyWaterExempt, bool IsSprayableComponent)
        {
            UserData.Manager.Product pr = null;
            UserData.Manager.Ingredient ing = null;

            // try to retrieve Product by product number
            foreach (UserData.Manager.Product pr2 in
                UserData.Manager.Product.Select(new UserData.Manager.Product.SelectParams()
                {
                    ProductNumber = ProductNumber
                }))
            {
                // An existing stored product has its prices re-derived without committing; they
                // are overwritten and committed only when cost or price differs after rounding to
                // 4 decimals. Only the first stored product with this number is used.
                UserData.Manager.Product p = CreateUserProduct(ProductNumber, pr2.ProductDescription, PriceRegionName, false);
                if (System.Math.Round(pr2.GramCost, 4) != System.Math.Round(p.GramCost, 4)
                    || System.Math.Round(pr2.GramPrice, 4) != System.Math.Round(p.GramPrice, 4))
                {
                    pr2.GramCost = p.GramCost;
                    pr2.GramPrice = p.GramPrice;
                    pr2.Commit();
                }
                pr = pr2;
                break;
            }

            // otherwise, let's create a new one
            if (pr == null)
                pr = CreateUserProduct(ProductNumber, ProductDescription, PriceRegionName);

            // An existing ingredient gets fresh VOC rates from GetChemicalProduct and a missing
            // one is created from it, so ing is set either way below.
            ing = UserData.Manager.Ingredient.SelectFirst(ProductNumber: ProductNumber);
            if (ing == null)
                ing = CreateUserIngredient(ProductNumber, OnlyWaterExempt);
            else if (ing != null)
                UpdateUserIngredientVOC(ing);

            // Target and reference grams are the requested grams, and litres follow from the
            // ingredient's density, e.g. 200 g at 1.25 gives 0.16 L.
            UserData.Manager.MixIngredient ml = new UserData.Manager.MixIngredient()
                {
                    Ingredient = ing,
                    MixStatus = "Not Mixed",
                    Sequence = Sequence,
                    Product = pr,
                    ReferenceGramWeight = Grams,
                    TargetGrams = Grams,
                    TargetLiters = Grams / (ing.Density * 1000m),
                    PricePerGram = pr.GramPrice,
                    CostPerGram = pr.GramCost,
                    IsSprayableComponent = IsSprayableComponent,
                };
            // Cost and price are per gram times target grams, e.g. 200 g at 0.05 gives 10; these
            // are the values AddPriceInformation later sums.
            ml.MixCost = ml.CostPerGram * ml.TargetGrams;
            ml.MixPrice = ml.PricePerGram * ml.TargetGrams;
            return ml;
        }

        /// <summary>
        /// Recalculates the mix's cost and price, then derives its price suffix with the label
        /// method chosen by the brand configuration; Create_Mix calls it on a copy sized to one
        /// unit.
        /// </summary>
        public static void SetPriceSuffix(UserData.Manager.Mix mix)
        {
            mix.ReCalculateCostAndPrice(false);
            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.House_Of_Kolor)
                mix.PriceSuffix = MixLogic.Reports.Labels.PriceSuffixFromMXDb(mix);
            else
                mix.PriceSuffix = MixLogic.Reports.Labels.PriceSuffix(mix);
        }
        /// <summary>
        /// Turns a formula into a mix: one mix line per ingredient, comments in order, amounts
        /// rescaled first to one litre and then to the workstation's default amount and unit, and a
        /// price suffix computed on a copy holding only the non-sprayable lines at one gallon or
        /// quart. The mix itself is not committed here, though CreateMixIngredient commits product
        /// and ingredient records.
        /// </summary>
        public static UserData.Manager.Mix Create_Mix(MixLogic.ColorSearch.Models.Variants v, string PriceRegionName, bool OnlyWaterExempt, string AssignedTo)
        {
            // The paint system number falls back to the formula's own when the usage result has
            // none, and the status starts as "Not Mixed".
            UserData.Manager.Mix mx = new UserData.Manager.Mix()
                {
                    AssignedTo = AssignedTo,
                    ColorBookNumber = v.NavigatorNumber,
                    ColorDescription = v.UsageResult.ColorDescription,
                    RevisionDate = v.RevisionDate,
                    CombinedDescription = v.UsageResult.CombinedDescription,
                    FormulaCode = v.FormulaCode,
                    HeaderInformation = v.UsageResult.HeaderInformation,
                    IsPrimerClear = false, // default value
                    Layer = v.LayerNumber,
                    Make = v.UsageResult.Make,
                    Model = v.UsageResult.Model,
                    Notes = v.UsageResult.Notes,
                    OEMCode = v.UsageResult.OwnerColorCode,
                    PaintSystemDescription = v.UsageResult.PaintSystemDescription,
                    PaintSystemNumber = string.IsNullOrEmpty(v.UsageResult.PaintSystemNumber) ? v.PaintSystemNumber : v.UsageResult.PaintSystemNumber,
                    Position = v.UsageResult.Position,
                    PriceSuffix = v.PriceSuffix,
                    Solids = v.Solids,
                    Variant = v.Variant,
                    StandardFormulaCode = v.StandardFormulaCode,
                    Status = "Not Mixed",
                    UnitOfMeasure = UserWorkStationSettings.DefaultMixMeasure,
                    Version = v.Version,
                    Years = v.UsageResult.Years,
                    MixAmount = UserWorkStationSettings.DefaultMixUnits
                };

            // Lines are numbered from 0 in formula order, and their volume is summed from the
            // grams as given, at each stored ingredient's density.
            decimal liters = 0m;
            int sequence = 0;
            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient ingredient in v.Ingredients)
            {
                UserData.Manager.MixIngredient ml = CreateMixIngredient(
                    ingredient.Product, ingredient.Product, sequence++, ingredient.Grams, PriceRegionName, OnlyWaterExempt, ingredient.IsSprayableComponent);
                mx.MixIngredients.Add(ml);
                liters += ml.TargetGrams / (ml.Ingredient.Density * 1000m);
            }
            // Comments keep their order and are numbered from 0.
            int comment_sequence = 0;
            foreach (string s in v.Comments)
            {
                mx.MixComments.Add(new UserData.Manager.MixComment()
                {
                    Comment = s,
                    Sequence = comment_sequence
                });
                comment_sequence++;
            }
            // Totals are summed here, from the grams as they were passed in, and recalculated
            // after the one-litre and default-amount rescaling below.
            AddPriceInformation(mx);

            if (liters > 0m)
            {
                // Scales every line so the total volume is one litre, e.g. lines totalling 0.5 L
                // are doubled; gramweight holds each line's litres. A mix with zero litres keeps
                // its grams.
                decimal div = 1.0m / liters;
                foreach (UserData.Manager.MixIngredient mxi in mx.MixIngredients)
                {
                    decimal gramweight = mxi.TargetGrams / (mxi.Ingredient.Density * 1000m);
                    decimal newliters = gramweight * div;
                    mxi.TargetGrams = newliters * (mxi.Ingredient.Density * 1000m);
                    mxi.ReferenceGramWeight = mxi.TargetGrams;
                }
            }
            // Then scales from that litre to MixAmount in UnitOfMeasure, the workstation defaults
            // set above, before cost and price are recalculated on the resized lines.
            UpdateIngredientAmounts(mx);
            mx.ReCalculateCostAndPrice(false);

            // The copy is sized to one unit so the suffix describes a fixed amount whatever the
            // default mix size.
            UserData.Manager.Mix clone = ObjectCopier.Clone(mx);
            clone.MixAmount = 1.0m;

            // Remove sprayable components.
            foreach (UserData.Manager.MixIngredient ingredient in clone.MixIngredients.ToArray())
            {
                if (ingredient.IsSprayableComponent)
                    clone.MixIngredients.Remove(ingredient);
            }

            // The unit the price suffix is based on depends on the brand
            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.House_Of_Kolor)
                clone.UnitOfMeasure = "Gallon";
            else
                clone.UnitOfMeasure = "Quart";

            // The copy's lines are rescaled to one gallon or quart, matched against the measures'
            // Singular names, before the suffix is derived; if no measure matches, the copy keeps
            // the amounts taken from the mix.
            UpdateIngredientAmounts(clone);
            SetPriceSuffix(clone);
            // Only the suffix is taken back from the copy; the returned mix keeps its sprayable
            // lines and default amount.
            mx.PriceSuffix = clone.PriceSuffix;

            return mx;
        }

        /// <summary>
        /// Replaces the sprayable lines of an existing mix with those of a new ratio rule, sized
        /// against the color already in the mix, and updates its amount and totals. Example: 500 g
        /// of color in 0.4 L with a 4:1 plain rule gives density 1.25, a batch of 1000 g of color
        /// and 200 g of hardener, and so 100 g of hardener for this mix, 0.1 L against 0.4 L.
        /// </summary>
        public static void ChangeMixRTS(UserData.Manager.Mix OriginalMix
            , MixLogic.ColorSearch.Models.ColorSearchRatioSelector ratio
            , string PriceRegionName
            , bool OnlyWaterExempt)
        {
            // Calculate what is in the current mix.
            decimal totalmixgrams = 0m;
            // Volume of the remaining color lines, at each stored ingredient's density.
            decimal totalmixliters = 0m;

            // remove every component that is sprayable.
            foreach (UserData.Manager.MixIngredient Ingredient in OriginalMix.MixIngredients.ToArray())
            {
                // Old sprayable lines are removed from the mix, and deleted from the database when
                // they have a nonzero id; the other lines are summed.
                if (Ingredient.IsSprayableComponent)
                {
                    OriginalMix.MixIngredients.Remove(Ingredient);
                    if (Ingredient.MixIngredientId != null && Ingredient.MixIngredientId != 0)
                    {
                        UserData.Manager.MixIngredient.Delete(
                            MixIngredientId: Ingredient.MixIngredientId);
                    }
                }
                else
                {
                    // A mix whose status is Mixed is sized by what was actually poured, any other
                    // by its targets.
                    decimal Amount = OriginalMix.MixStatus == UserData.Manager.Mix.eMixStatus.Mixed ?
                        Ingredient.ActualGrams : Ingredient.TargetGrams;

                    totalmixgrams += Amount;
                    totalmixliters += Amount / (Ingredient.Ingredient.Density * 1000m);
                }
            }

            List<RTSIngredient> rts = new List<RTSIngredient>();

            // A null rule is replaced by a new, default selector before its fields are read.
            if (ratio == null) ratio = new MixLogic.ColorSearch.Models.ColorSearchRatioSelector();

            // With no color volume left nothing is added, and the method goes straight to the cost
            // recalculation.
            if (totalmixliters != decimal.Zero)
            {
                // acom_testbase here holds the color's blended density, e.g. 500 g / 0.4 L / 1000
                // = 1.25, while TotalTonerLiters takes the role acom_testbase has in
                // CalculateRatioFormula.
                decimal acom_testbase = totalmixgrams / totalmixliters / 1000m;
                decimal Ratio_01 = ratio.Ratio_01;
                decimal TotalTonerLiters = new decimal(0);
                if (!string.IsNullOrEmpty(ratio.ProductNumber_02)) { rts.Add(new RTSIngredient(ratio.ProductNumber_02, ratio.Ratio_02, ratio.QuantitativeMeasure_02, ratio.ProportionalMeasure_02, ratio.ComputationRule_02)); }
                if (!string.IsNullOrEmpty(ratio.ProductNumber_03)) { rts.Add(new RTSIngredient(ratio.ProductNumber_03, ratio.Ratio_03, ratio.QuantitativeMeasure_03, ratio.ProportionalMeasure_03, ratio.ComputationRule_03)); }
                if (!string.IsNullOrEmpty(ratio.ProductNumber_04)) { rts.Add(new RTSIngredient(ratio.ProductNumber_04, ratio.Ratio_04, ratio.QuantitativeMeasure_04, ratio.ProportionalMeasure_04, ratio.ComputationRule_04)); }
                foreach (MixLogic.ColorSearch.Models.ColorSearchRatioSelector.Additive add in ratio.Additives)
                {
                    rts.Add(new RTSIngredient(add.ProductNumber, add.Ratio, add.QuantitativeMeasure, add.ProportionalMeasure, add.ComputationRule));
                }
                foreach (RTSIngredient rtsingredient in rts)
                {
                    if (rtsingredient.Percentage)
                    {
                        rtsingredient.RatioAmount /= 100m;
                    }
                }

                decimal dashLiters = 0m;

                // For Simplified RTS formulas, W.w won't have a ratio specified, cannot make the number zero or undefined.
                if (Ratio_01 == 0m)
                {
                    Ratio_01 = 100m;
                }
                else
                {
                    // Only the exact "Weight" converts the color ratio, dividing it by that
                    // density.
                    switch (ratio.QuantitativeMeasure_01)
                    {
                        case "Weight":
                            decimal SpecificGravity = acom_testbase;
                            Ratio_01 = Ratio_01 / SpecificGravity;
                            break;
                        default: // do nothing
                            break;
                    }
                }

                decimal TechnicalBase = Ratio_01;

                // TotalTonerLiters is the color share plus each line not on the total mix, e.g. 4
                // + 1 = 5; total-mix lines later scale by it.
                TotalTonerLiters += TechnicalBase;

                foreach (RTSIngredient rtsingredient in rts)
                {
                    if (!rtsingredient.OfTotalMix)
                    {
                        if (rtsingredient.Percentage)
                        {
                            TotalTonerLiters +=
                                rtsingredient.RatioAmount * 100.0m;
                        }
                        else
                        {
                            if (!rtsingredient.PartOfAComponent)
                            {
                                TotalTonerLiters +=
                                    rtsingredient.RatioAmount;
                            }
                        }
                    }
                }
                // For Simplified RTS formulas, W.w won't have a ratio specified, cannot make the number zero or undefined.
                if (TechnicalBase == 0m) TechnicalBase = 100.0m;
                // dashLiters takes the place of act: the shares are summed in the same three
                // passes, reaching 5 for the 4:1 example.
                dashLiters = TechnicalBase;
                foreach (RTSIngredient rtsingredient in rts)
                {
                    if (rtsingredient.PartOfAComponent)
                    {
                        if (rtsingredient.ByWeight)
                        {
                            decimal specificgravity = rtsingredient.SpecificGravity;
                            dashLiters +=
                                rtsingredient.RatioAmount / specificgravity;
                        }
                        else
                        {
                            dashLiters +=
                                rtsingredient.RatioAmount * Ratio_01;
                        }
                    }
                }

                // acomponent is the snapshot that later percent and parts lines scale from.
                decimal acomponent = dashLiters;

                foreach (RTSIngredient rtsingredient in rts)
                {
                    if (rtsingredient.OfModifiedAComponent)
                    {
                        if (rtsingredient.ByWeight)
                        {
                            decimal specificgravity = rtsingredient.SpecificGravity;
                            if (specificgravity == decimal.Zero) specificgravity = decimal.One;
                            dashLiters +=
                                rtsingredient.RatioAmount / specificgravity;
                        }
                        else
                        {
                            if (rtsingredient.Percentage)
                            {
                                dashLiters +=
                                    rtsingredient.RatioAmount * acomponent;
                            }
                            else
                            {
                                dashLiters +=
                                    rtsingredient.RatioAmount / Ratio_01 * acomponent;
                            }
                        }
                    }
                }

                // As in CalculateRatioFormula, this last pass adds total-mix lines and, in its
                // else, every other line's share of the A component.
                foreach (RTSIngredient rtsingredient in rts)
                {
                    if (rtsingredient.OfTotalMix)
                    {
                        if (rtsingredient.Percentage)
                        {
                            dashLiters +=
                                rtsingredient.RatioAmount * TotalTonerLiters;
                        }
                        else
                        {
                            dashLiters +=
                                rtsingredient.RatioAmount * TotalTonerLiters;
                        }
                    }
                    else
                    {
                        dashLiters += (rtsingredient.Percentage ? rtsingredient.RatioAmount : rtsingredient.RatioAmount / Ratio_01) * acomponent;
                    }
                }
                // factor is the color's fraction of the batch (4/5 = 0.8), ObjectGramWeight that
                // fraction in grams at the color's density (1.25 × 0.8 × 1000 = 1000), and
                // ObjectLiters the fraction again.
                decimal dash = dashLiters;

                decimal base_cook = 1.0m;
                decimal factor = Ratio_01 / dash * base_cook;

                decimal ObjectGramWeight = acom_testbase * factor * 1000.0m;
                decimal ObjectLiters = ObjectGramWeight / (acom_testbase * 1000.0m);

                // Each line's grams for one batch, computed as in the primer overload of
                // CalculateRatioFormula except that total-mix lines scale by TotalTonerLiters.
                foreach (RTSIngredient rtsingredient in rts)
                {
                    decimal specificgravity = rtsingredient.SpecificGravity;
                    if (specificgravity == decimal.Zero) specificgravity = decimal.One;
                    decimal ActualQuantity = 0m;
                    if (rtsingredient.PartOfAComponent)
                    {
                        if (rtsingredient.Percentage)
                        {
                            if (rtsingredient.ByWeight)
                            {
                                ActualQuantity = rtsingredient.RatioAmount * ObjectGramWeight * specificgravity / 1000.0m;
                            }
                            else
                            {
                                ActualQuantity = rtsingredient.RatioAmount * ObjectLiters * base_cook;
                            }
                        }
                        else
                        {
                            decimal parts = ObjectGramWeight * rtsingredient.RatioAmount / (100.0m - rtsingredient.RatioAmount);
                            decimal resulting = parts / specificgravity / 1000.0m;
                            ActualQuantity = resulting;
                        }
                    }
                    else if (rtsingredient.OfModifiedAComponent)
                    {
                        if (rtsingredient.ByWeight)
                        {
                            ActualQuantity = rtsingredient.RatioAmount / specificgravity / dash * base_cook;
                        }
                        else
                        {
                            if (rtsingredient.Percentage)
                            {
                                ActualQuantity = rtsingredient.RatioAmount * Ratio_01 / dash * base_cook;
                            }
                            else
                            {
                                ActualQuantity = rtsingredient.RatioAmount / Ratio_01 * acomponent / dash * base_cook;
                            }
                        }
                    }
                    else if (rtsingredient.OfTotalMix)
                    {
                        if (rtsingredient.Percentage)
                        {
                            ActualQuantity = rtsingredient.RatioAmount * TotalTonerLiters / dash * base_cook;
                        }
                        else
                        {
                            ActualQuantity = rtsingredient.RatioAmount * TotalTonerLiters / dash * base_cook;
                        }
                    }
                    else
                    {
                        ActualQuantity = (rtsingredient.Percentage ? rtsingredient.RatioAmount : rtsingredient.RatioAmount / Ratio_01) * acomponent / dash * base_cook;
                    }

                    // For the 4:1 example the hardener gets (1/4) × 4 / 5 = 0.2 of the batch, 200
                    // g at density 1.
                    rtsingredient.BaseGrams = ActualQuantity * (specificgravity * 1000.0m);
                }

                // factor2 is the ratio of one batch's A grams to the grams in the mix. The new
                // lines divide BaseGrams by factor2, so they match the color already in the mix.
                decimal factor2 = ObjectGramWeight / totalmixgrams;

                // New lines are numbered after the lines that remain, starting at their count.
                int sequence = OriginalMix.MixIngredients.Count;
                // Each new line goes through CreateMixIngredient as sprayable, which refreshes or
                // creates its stored product and ingredient records.
                foreach (RTSIngredient rtsingredient in rts)
                {
                    // create a "sprayable component"
                    UserData.Manager.MixIngredient mml = CreateMixIngredient(
                        rtsingredient.ProductNumber,
                        rtsingredient.ProductNumber,
                        sequence++,
                        rtsingredient.BaseGrams / factor2,
                        PriceRegionName,
                        OnlyWaterExempt,
                        true);
                    OriginalMix.MixIngredients.Add(mml);
                }

                // Actual grams are rounded to 2 decimals, and each line's reference weight becomes
                // its actual grams when some were poured, or else its target; the same choice
                // feeds the gram and litre totals.
                decimal diff_liters = 0m;
                decimal diff_grams = 0m;
                foreach (UserData.Manager.MixIngredient mxi in OriginalMix.MixIngredients)
                {
                    mxi.ActualGrams = Math.Round(mxi.ActualGrams, 2);
                    mxi.ReferenceGramWeight = mxi.ActualGrams > 0m ? mxi.ActualGrams : mxi.TargetGrams;
                    diff_liters +=
                        mxi.ActualGrams > 0m ? mxi.ActualGrams / (mxi.Ingredient.Density * 1e3m) : mxi.TargetGrams / (mxi.Ingredient.Density * 1e3m);
                    diff_grams +=
                        mxi.ActualGrams > 0m ? mxi.ActualGrams : mxi.TargetGrams;
                }
                // The mix amount is re-expressed in its own unit, matched by Name: grams ÷
                // conversion for mass units, litres ÷ conversion otherwise, e.g. 0.5 L at a
                // conversion of 0.25 gives 2. If no measure matches, MixAmount keeps its old
                // value.
                using (SoftwareCulture sc = new SoftwareCulture())
                {
                    foreach (SettingsClasses.Measure msr in (System.Collections.Generic.List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                    {
                        if (string.Compare(msr.Name, OriginalMix.UnitOfMeasure, true) == 0)
                        {
                            if (string.Compare(msr.TypeOfMeasure, "mass", true) == 0)
                            {
                                diff_grams /= msr.ConversionToBase;
                                OriginalMix.MixAmount = diff_grams;
                            }
                            else
                            {
                                diff_liters /= msr.ConversionToBase;
                                OriginalMix.MixAmount = diff_liters;
                            }
                            break;
                        }
                    }
                }
            }
            // Runs in every case, including when no color volume was found.
            OriginalMix.ReCalculateCostAndPrice(false);
        }

        /// <summary>
        /// Uses the ratio overload of CalculateRatioFormula when a rule is given and the plain
        /// one-litre rescale otherwise, then builds the mix; with a rule, its ratio text is
        /// recorded on the mix.
        /// </summary>
        public static UserData.Manager.Mix Create_Mix(MixLogic.ColorSearch.Models.Variants voriginal, MixLogic.ColorSearch.Models.ColorSearchRatioSelector r, string PriceRegionName, bool OnlyWaterExempt, string AssignedTo)
        {
            MixLogic.ColorSearch.Models.Variants v;
            if (r is MixLogic.ColorSearch.Models.ColorSearchRatioSelector)
            {
                v = CalculateRatioFormula(voriginal, r);
            }
            else
            {
                v = CalculateRatioFormula(voriginal);
            }
            UserData.Manager.Mix mx = Create_Mix(v, PriceRegionName, OnlyWaterExempt, AssignedTo);
            if (r is MixLogic.ColorSearch.Models.ColorSearchRatioSelector)
            {
                mx.RatioDescription = r.Ratio;
            }

            return mx;
        }

        /// <summary>
        /// Builds a primer or clear mix straight from its ratio rule. Totals are summed after
        /// resizing, and no price suffix is set.
        /// </summary>
        public static UserData.Manager.Mix Create_Mix(MixLogic.PrimersClears.Models.PrimerSearchRatioSelector ratioformula, string PriceRegionName, bool OnlyWaterExempt, string AssignedTo)
        {
            // Primer and clear mixes take their text from the rule: the toner product number
            // serves as both formula codes, and the product category fills the paint system
            // fields.
            UserData.Manager.Mix mxp = new UserData.Manager.Mix();
            mxp.AssignedTo = AssignedTo;
            mxp.ColorDescription = ratioformula.ProductDescription;
            // The combined description is the description plus the ratio text; the header puts the
            // ingredient text and the ratio on separate lines.
            mxp.CombinedDescription = string.Format("{0} {1}", ratioformula.ProductDescription, ratioformula.Ratio);
            mxp.StandardFormulaCode = ratioformula.ProductNumber_01;
            mxp.FormulaCode = ratioformula.ProductNumber_01;
            mxp.HeaderInformation = string.Format("{0}\r\n{1}", ratioformula.Ingredients, ratioformula.Ratio);
            mxp.IsPrimerClear = true;
            mxp.Make = string.Empty;
            mxp.Model = string.Empty;
            mxp.ColorBookNumber = string.Empty;
            mxp.Notes = string.Empty;
            mxp.OEMCode = string.Empty;
            mxp.PaintSystemDescription = ratioformula.ProductCategoryDescription;
            mxp.PaintSystemNumber = ratioformula.ProductCategoryNumber;
            mxp.Position = string.Empty;
            mxp.PriceSuffix = string.Empty;
            mxp.Solids = string.Empty;
            mxp.RevisionDate = DateTime.Now;
            mxp.Status = "Not Mixed";
            mxp.Variant = string.Empty;
            mxp.Years = string.Empty;
            mxp.MixAmount = UserWorkStationSettings.DefaultMixUnits;
            mxp.UnitOfMeasure = UserWorkStationSettings.DefaultMixMeasure;

            decimal liters = 0m;
            int seq = 0;
            // CalculateRatioFormula returns the toner line first and the secondary lines after it,
            // so sequence 0 is the toner.
            foreach (MixLogic.ColorSearch.Models.Variants.Ingredient ingredient in Data.CalculateRatioFormula(ratioformula).Ingredients)
            {
                UserData.Manager.MixIngredient ml = CreateMixIngredient(
                    ingredient.Product, ingredient.Product, seq++, ingredient.Grams, PriceRegionName, OnlyWaterExempt, ingredient.IsSprayableComponent);
                mxp.MixIngredients.Add(ml);
                liters += ml.TargetGrams / (ml.Ingredient.Density * 1000m);
            }
            // Same one-litre rescale as in the color Create_Mix; a zero-volume result keeps its
            // grams.
            if (liters > 0m)
            {
                decimal div = 1.0m / liters;
                foreach (UserData.Manager.MixIngredient mxi in mxp.MixIngredients)
                {
                    decimal gramweight = mxi.TargetGrams / (mxi.Ingredient.Density * 1000m);
                    decimal newliters = gramweight * div;
                    mxi.TargetGrams = newliters * (mxi.Ingredient.Density * 1000m);
                    mxi.ReferenceGramWeight = mxi.TargetGrams;
                }
            }
            UpdateIngredientAmounts(mxp);
            AddPriceInformation(mxp);
            return mxp;
        }

        /// <summary>
        /// Takes UserData.Manager.Mix and Translates into Manual Mix Class
        /// This is not the same as a data-copy.
        /// This is used mostly for Mix Editing, which is (EditJob and Manual Mix)
        /// The information stored here is recorded into CustomColorFormujla data just in case
        /// the formula is changed and needs to be undone.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static MixLogic.ManualMix.Models.Mix CreateManualMix_Mix(UserData.Manager.Mix b)
        {
            // Builds the editing model line by line in the mix's order; an unsaved mix gets id 0.
            MixLogic.ManualMix.Models.Mix a = new MixLogic.ManualMix.Models.Mix();
            a.DatabaseId = b.MixId.HasValue ? b.MixId.Value : 0;
            foreach (UserData.Manager.MixIngredient mxi in b.MixIngredients)
            {
                a.Ingredients.Add(CreateManualMix_Ingredient(mxi));
            }
            if (b.IsPrimerClear)
            {
                a.RichTextFormatDescription = b.HeaderInformation;
            }
            else
            {
                a.RichTextFormatDescription = b.HeaderInformation;
            }
            return a;
        }

        /// <summary>
        /// This is not the same as a data-copy.
        /// This is used mostly for Mix Editing, which is (EditJob and Manual Mix)
        /// The information stored here is recorded into CustomColorFormujla data just in case
        /// the formula is changed and needs to be undone.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static MixLogic.ManualMix.Models.Mix.Ingredient CreateManualMix_Ingredient(UserData.Manager.MixIngredient b)
        {
            // Copies one line for editing; an unsaved line gets id 0, and Product and Ingredient
            // must be set since their fields are read directly.
            MixLogic.ManualMix.Models.Mix.Ingredient a = new MixLogic.ManualMix.Models.Mix.Ingredient();
            a.DatabaseId = b.MixIngredientId.HasValue ? b.MixIngredientId.Value : 0;
            a.ProductNumber = b.Product.ProductNumber;
            a.ProductDescription = b.Product.ProductDescription;
            a.Density = b.Ingredient.Density;
            a.TargetGrams = b.TargetGrams;
            a.ReferenceGramWeight = b.ReferenceGramWeight;
            a.ActualGrams = b.ActualGrams;
            a.IsSprayableComponent = b.IsSprayableComponent;
            a.Ratio = b.Ratio;
            a.QuantitativeMeasure = b.QuantitativeMeasure;
            a.ProportionalMeasure = b.ProportionalMeasure;
            a.ComputationRule = b.ComputationRule;
            return a;
        }

        /// <summary>
        /// Applies poured amounts from the editing model to the mix, reporting each line's change
        /// to inventory, then stamps user and time and recalculates status and totals. The model's
        /// list index is matched to each line's Sequence, so both must be numbered from 0 in the
        /// same order.
        /// </summary>
        public static void UpdateEditJobMix(UserData.Manager.Mix a, MixLogic.ManualMix.Models.Mix b)
        {
            for (int i = 0; i < b.Ingredients.Count; i++)
            {
                foreach (UserData.Manager.MixIngredient mxi in a.MixIngredients)
                {
                    if (mxi.Sequence == i)
                    {
                        // The change, not the new total, is sent to inventory: 100 g raised to 150
                        // g at density 1.25 sends 50 / 1250 = 0.04 L. Lowering an amount sends a
                        // negative value.
                        decimal diffgrams = b.Ingredients[i].ActualGrams - mxi.ActualGrams;
                        decimal diffliters = diffgrams / (mxi.Ingredient.Density * 1000m);
                        UpdateInventory(b.Ingredients[i].ProductNumber, diffliters);
                        mxi.ActualGrams = b.Ingredients[i].ActualGrams;
                        // Litres, cost and price follow the actual grams, e.g. 150 g at 0.05 per
                        // gram costs 7.5.
                        mxi.ActualLiters = mxi.ActualGrams / (mxi.Ingredient.Density * 1000m);
                        mxi.MixCost = mxi.ActualGrams * mxi.CostPerGram;
                        mxi.MixPrice = mxi.ActualGrams * mxi.PricePerGram;
                    }
                }
            }
            // MixedBy keeps its old value when no user information is available.
            if (ApplicationIntegration.UserInformation.Requests.GetUserInformation != null)
            {
                ApplicationIntegration.UserInformation.UserInformation ui = ApplicationIntegration.UserInformation.Requests.GetUserInformation();
                if (ui is ApplicationIntegration.UserInformation.UserInformation)
                {
                    a.MixedBy = ui.UserName;
                }
            }
            a.MixDate = DateTime.Now;
            a.CalculateMixStatus();
            a.ReCalculateCostAndPrice(true);
        }
        /// <summary>
        /// Builds a formula from a stored custom color with its lines, ordered comments, catalog
        /// notes when present, header strings and a 200 × 200 bitmap listing the ingredients. The
        /// bitmap is handed to the formula's IngredientImage and is not disposed here.
        /// </summary>
        public static MixLogic.ColorSearch.Models.Variants CreateVariantFromCustomColor(UserData.Manager.CustomColor cc)
        {
            using (Font f = new Font("Tahoma", 8))
            {
                UsageResults ur = new UsageResults()
                {
                    AccentHeaderInformation = string.Empty,
                    ColorDescription = cc.ColorDescription,
                    CombinedDescription = string.Empty,
                    FormulaCode = cc.FormulaNumber,
                    HeaderInformation = string.Empty,
                    Make = cc.Customer,
                    Model = string.Empty,
                    NavigatorNumber = string.Empty,
                    Notes = cc.Notes,
                    OwnerColorCode = cc.SprayoutCardNumber,
                    PaintSystemDescription = cc.PaintSystemDescription,
                    PaintSystemNumber = cc.PaintSystemNumber,
                    Position = string.Empty,
                    Years = string.Empty
                };
                // The sprayout card number becomes FormulaCode, while StandardFormulaCode ends up
                // holding the formula number from the line below.
                Variants v = new Variants()
                {
                    FormulaCode = cc.SprayoutCardNumber,
                    Variant = string.Empty,
                    NavigatorNumber = string.Empty,
                    LayerNumber = cc.Layer,
                    Notes = ur.Notes,
                    RevisionDate = DateTime.Now,
                    StandardFormulaCode = "CUSTOM",
                    Version = string.Empty
                };
                v.StandardFormulaCode = ur.FormulaCode;
                // Lines carry grams and product number only; density and the sprayable flag stay
                // at their defaults.
                foreach (UserData.Manager.CustomColorIngredient cci in cc.CustomColorIngredients)
                {
                    MixLogic.ColorSearch.Models.Variants.Ingredient i = new MixLogic.ColorSearch.Models.Variants.Ingredient()
                    {
                        Grams = cci.GramWeight,
                        Product = cci.ProductNumber
                    };
                    v.Ingredients.Add(i);
                }
                // Comments are sorted by Sequence in place on the custom color itself before being
                // copied.
                cc.CustomColorComments.Sort(SortComments);
                foreach (UserData.Manager.CustomColorComment ccc in cc.CustomColorComments)
                {
                    v.Comments.Add(ccc.Comment);
                }

                int height = 200;

                // The bitmap's size is fixed, so rows drawn past 200 pixels fall outside the
                // image.
                Bitmap imageBitmap = new Bitmap(200, height);
                using (Graphics g = Graphics.FromImage(imageBitmap))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    g.FillRectangle(Brushes.Transparent, new Rectangle(0, 0, imageBitmap.Width, imageBitmap.Height));
                    // The title row starts one font height down, and the first ingredient row a
                    // further 1.5 heights below it.
                    float y = f.Height;
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    g.DrawString(string.Format(@"{0} {1} {2}", v.FormulaCode, v.Variant, v.LayerNumber), f, Brushes.Blue, new RectangleF(0f, y, imageBitmap.Width, f.Height), sf);
                    y += f.Height + f.Height / 2;
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Center;
                    foreach (MixLogic.ColorSearch.Models.Variants.Ingredient ingredient in v.Ingredients)
                    {
                        // Product numbers start at the left edge; grams are right-aligned in the
                        // 90-pixel box starting at x = 100, formatted with UISettings.GramFormat.
                        g.DrawString(ingredient.Product, f, Brushes.Black, new PointF(0f, y));
                        g.DrawString(ingredient.Grams.ToString(UISettings.GramFormat), f, Brushes.Black, new RectangleF(100f, y, 90f, f.Height), sf);
                        y += f.Height;
                    }
                }

                // Replace the CustomColor's Notes with the information on the database, not with the SOP incoming information.
                // This is the only case where the database doesn't overwrite the Incoming SOP information.
                foreach (MixLogicData.Manager.ColorUsageNotes cu in MixLogicData.Manager.ColorUsageNotes.Select(
                    new MixLogicData.Manager.ColorUsageNotes.SelectParams()
                    {
                        ColorCode = v.FormulaCode,
                        Make = ur.Make,
                        PaintSystemNumber = ur.PaintSystemNumber
                    }))
                {
                    // If several usage-note rows match, the last one read wins; with none, the
                    // custom color's own notes stay.
                    v.Notes = cu.Notes;
                }

                string years = ur.Years;

                // Years and position are empty here, so these strings contain runs of spaces; the
                // ResultsCustomColor overload collapses them, but only in HeaderInformation.
                string AccentInfo = string.Format(@"{0} {1} {2} {3} {4}", ur.Make, ur.OwnerColorCode, years, ur.Position == "Main" ? "" : ur.Position, ur.ColorDescription);
                string HeaderInfo = string.Format("{0} {1} {2} {3}\r\n{4} {5} {6}\r\n{7} {8}", ur.Make, ur.OwnerColorCode, years, ur.ColorDescription,
                ur.PaintSystemDescription, string.Empty, string.Empty,
                v.NavigatorNumber, v.Notes);

                string StandardHeaderInfo = string.Format("{0} {1} {2} {3}\r\n{4} {5} {6}\r\n{7} {8}", ur.Make, ur.OwnerColorCode, years, ur.ColorDescription,
                ur.PaintSystemDescription, ur.FormulaCode, v.Variant,
                ur.NavigatorNumber, v.Notes);

                // The standard header, with formula code and variant, goes into
                // AccentHeaderInformation, and the plainer one into HeaderInformation.
                v.UsageResult.AccentHeaderInformation = StandardHeaderInfo;
                v.UsageResult.ColorDescription = ur.ColorDescription;
                v.UsageResult.CombinedDescription = AccentInfo;
                v.UsageResult.FormulaCode = v.FormulaCode;
                v.UsageResult.HeaderInformation = HeaderInfo;
                v.UsageResult.Make = ur.Make;
                v.UsageResult.Model = ur.Model;
                v.UsageResult.NavigatorNumber = v.NavigatorNumber;
                v.UsageResult.Notes = v.Notes;
                v.UsageResult.OwnerColorCode = ur.OwnerColorCode;
                v.UsageResult.PaintSystemDescription = ur.PaintSystemDescription;
                v.UsageResult.PaintSystemNumber = ur.PaintSystemNumber;
                v.UsageResult.Position = ur.Position;
                v.UsageResult.Years = ur.Years;
                v.IngredientImage = imageBitmap;
                return v;
            }
        }

        /// <summary>
        /// Orders comments by ascending Sequence; equal values compare as equal, and List.Sort does
        /// not keep their earlier order.
        /// </summary>
        private static int SortComments(UserData.Manager.CustomColorComment a
            , UserData.Manager.CustomColorComment b)
        {
            if (a.Sequence < b.Sequence)
                return -1;
            else if (a.Sequence > b.Sequence)
                return +1;
            else
                return 0;
        }
        /// <summary>
        /// Loads the custom color by its database id, builds the formula from it, then overrides
        /// the header and usage fields with the search result's vehicle data.
        /// </summary>
        public static MixLogic.ColorSearch.Models.Variants CreateVariantFromCustomColor(MixLogic.CustomColor.Models.ResultsCustomColor customcolor)
        {
            UserData.Manager.CustomColor cc = UserData.Manager.CustomColor.SelectOne(customcolor.DatabaseId);
            MixLogic.ColorSearch.Models.Variants v = CreateVariantFromCustomColor(cc);
            // The header is vehicle info, then make, model, OEM code and year range, then the
            // earlier header and the formula number, each on its own line; empty fields leave
            // spaces and blank lines that the loops below remove.
            v.UsageResult.HeaderInformation = string.Format("{0}\r\n{1} {2} {3} {4}-{5}\r\n{6}\r\n{7}", customcolor.VehicleInfo, customcolor.Make, customcolor.Model, customcolor.OEMCode, customcolor.StartYear, customcolor.EndYear,
                v.UsageResult.HeaderInformation, customcolor.FormulaNumber);
            // The order of these passes matters: collapsing spaces can leave a line holding one
            // space, which becomes a true blank line only after spaces beside breaks are stripped,
            // hence the second pass over double breaks. E.g. "A  B\r\n \r\nC" ends as "A B\r\nC".
            while (v.UsageResult.HeaderInformation.IndexOf("  ") >= 0)
            {
                v.UsageResult.HeaderInformation = v.UsageResult.HeaderInformation.Replace("  ", " ");
            }
            while (v.UsageResult.HeaderInformation.IndexOf("\r\n\r\n") >= 0)
            {
                v.UsageResult.HeaderInformation = v.UsageResult.HeaderInformation.Replace("\r\n\r\n", "\r\n");
            }
            while (v.UsageResult.HeaderInformation.IndexOf("\r\n ") >= 0)
            {
                v.UsageResult.HeaderInformation = v.UsageResult.HeaderInformation.Replace("\r\n ", "\r\n");
            }
            while (v.UsageResult.HeaderInformation.IndexOf(" \r\n") >= 0)
            {
                v.UsageResult.HeaderInformation = v.UsageResult.HeaderInformation.Replace(" \r\n", "\r\n");
            }
            while (v.UsageResult.HeaderInformation.IndexOf("\r\n\r\n") >= 0)
            {
                v.UsageResult.HeaderInformation = v.UsageResult.HeaderInformation.Replace("\r\n\r\n", "\r\n");
            }
            // Trim removes a space or line break left at either end.
            v.UsageResult.HeaderInformation = v.UsageResult.HeaderInformation.Trim();

            v.StandardFormulaCode = customcolor.FormulaNumber;
            v.FormulaCode = customcolor.FormulaNumber;
            v.UsageResult.FormulaCode = customcolor.FormulaNumber;
            v.UsageResult.ColorDescription = customcolor.ColorDescription;
            v.UsageResult.ColorFamily = customcolor.ColorFamily;
            v.UsageResult.Make = customcolor.Make;
            v.UsageResult.Model = customcolor.Model;
            v.UsageResult.NavigatorNumber = customcolor.SprayoutCardNumber;
            v.UsageResult.OwnerColorCode = customcolor.OEMCode;
            v.UsageResult.OwnerColorCode = customcolor.AlternateOEMCode;
            v.UsageResult.Position = customcolor.ApplicationLocation;
            // Years become start and end year joined by a hyphen, which is "-" when both are
            // empty.
            v.UsageResult.Years = string.Format("{0}-{1}", customcolor.StartYear, customcolor.EndYear);

            return v;
        }

        /// <summary>
        /// Reports a change in litres to inventory in package units, only when updating after
        /// mixing is enabled, both the pricing and stock-depletion delegates are set, and a priced
        /// item is found. Example: 0.04 L against a package of 4 units at conversion 1 sends 0.04 ×
        /// 0.25 = 0.01.
        /// </summary>
        public static void UpdateInventory(string ProductNumber, decimal AmountInLiters)
        {
            if (UserWorkStationSettings.UpdateInventoryAferMixing)
            {
                if (ApplicationIntegration.ProductPricing.Requests.GetProductInfo != null)
                {
                    if (ApplicationIntegration.ProductInventory.Requests.StockDeplete != null)
                    {
                        ApplicationIntegration.ProductPricing.IProduct pr = GetMarketingItem(ProductNumber);
                        if (pr is ApplicationIntegration.ProductPricing.IProduct)
                        {
                            using (SoftwareCulture sc = new SoftwareCulture())
                            {
                                foreach (SettingsClasses.Measure m in (System.Collections.Generic.List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
                                {
                                    // The package unit is matched by Name, ignoring case; an
                                    // unmatched unit sends nothing. A package with zero units or
                                    // zero conversion makes the factor divide by zero.
                                    if (string.Compare(m.Name, pr.PackageUnitOfMeasure, true) == 0)
                                    {
                                        decimal RealMeasureFactor = 1m / (pr.PackageUnits * m.ConversionToBase);
                                        ApplicationIntegration.ProductInventory.Requests.StockDeplete(pr.PartNumber, AmountInLiters * RealMeasureFactor);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first marketing item for the product that the pricing integration knows,
        /// from a query filtered only by product number; otherwise it asks about the product number
        /// itself, which can also give null.
        /// </summary>
        public static ApplicationIntegration.ProductPricing.IProduct GetMarketingItem(string ProductNumber)
        {
            ApplicationIntegration.ProductPricing.IProduct pr = null;
            if (ApplicationIntegration.ProductPricing.Requests.GetProductInfo != null)
            {
                foreach (MixLogicData.Manager.vwSearchMarketingItems vmi in MixLogicData.Manager.vwSearchMarketingItems.Select(
                    new MixLogicData.Manager.vwSearchMarketingItems.SelectParams()
                    {
                        ProductNumber = ProductNumber
                    }))
                {
                    // Items without a marketing number are skipped.
                    if (vmi.MarketingItemNumber != null)
                    {
                        pr = ApplicationIntegration.ProductPricing.Requests.GetProductInfo(vmi.MarketingItemNumber, string.Empty);
                        if (pr is ApplicationIntegration.ProductPricing.IProduct)
                        {
                            return pr;
                        }
                    }
                }
            }
            pr = ApplicationIntegration.ProductPricing.Requests.GetProductInfo(ProductNumber, string.Empty);
            return pr;
        }

        /// <summary>
        /// Writes one suggested-quantity record per mix holding the total poured volume. An
        /// existing record for the same job and mix is reused, the last one read when several
        /// match.
        /// </summary>
        public static void UpdateActualMixAmount(UserData.Manager.Job job)
        {
            foreach (UserData.Manager.Mix mix in job.Mixs)
            {
                UserData.Manager.SuggestedQuantity sq = null;

                // See if there is a match in the database already, if not create a new suggested quantity.
                foreach (UserData.Manager.SuggestedQuantity sg in UserData.Manager.SuggestedQuantity.Select(
                    new UserData.Manager.SuggestedQuantity.SelectParams()
                    {
                        MixId = mix.MixId,
                        JobId = job.JobId
                    }))
                {
                    sq = sg;
                }
                // New records are typed "Color" for color mixes, and for primer or clear mixes
                // "Clearcoat" when the description contains "clear" in any case, otherwise "Primer
                // / Sealer".
                if (sq == null)
                {
                    sq = new UserData.Manager.SuggestedQuantity()
                    {
                        JobId = job.JobId.HasValue ? job.JobId.Value : 0,
                        MixId = mix.MixId
                    };
                    if (!mix.IsPrimerClear)
                    {
                        sq.ProductType = "Color";
                    }
                    else
                    {
                        if (mix.ColorDescription.IndexOf("clear", StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            sq.ProductType = "Clearcoat";
                        }
                        else
                        {
                            sq.ProductType = "Primer / Sealer";
                        }
                    }
                }
                // The total is rebuilt from zero on every call, so repeated calls do not
                // accumulate: 0.5 L poured is stored as about 16.91.
                sq.ActualQuantity = 0m;
                foreach (UserData.Manager.MixIngredient mxi in mix.MixIngredients)
                {
                    sq.ActualQuantity += mxi.ActualLiters * 33.8140227m; // liters to US fluid ounces
                }
                sq.Commit();
            }
        }

        /// <summary>
        /// Scales every line so the mix totals MixAmount in its UnitOfMeasure, matched against the
        /// measures' Singular names: mass units scale by reference grams, others by reference
        /// litres. When no measure matches nothing changes; when the matched total is zero the
        /// multiplier stays 1.
        /// </summary>
        private static void UpdateIngredientAmounts(UserData.Manager.Mix mix)
        {
            decimal MixAmount = mix.MixAmount;
            decimal Multiplier = 1.0m;
            using (SoftwareCulture sc = new SoftwareCulture())
            {
                foreach (SettingsClasses.Measure m in (System.Collections.Generic.List<SettingsClasses.Measure>)Properties.Settings.Default.Measures)
                {
                    if (string.Compare(m.Singular, mix.UnitOfMeasure, true) == 0)
                    {
                        if (string.Compare(m.TypeOfMeasure, "mass", true) == 0)
                        {
                            decimal groundweight = 0m;
                            foreach (UserData.Manager.MixIngredient mxi in mix.MixIngredients)
                            {
                                groundweight += mxi.ReferenceGramWeight;
                            }
                            if (groundweight > 0m)
                            {
                                // E.g. MixAmount 2 at conversion 500 against 800 reference grams
                                // gives 1000 / 800 = 1.25.
                                Multiplier = (MixAmount * m.ConversionToBase) / groundweight;
                            }
                        }
                        else
                        {
                            decimal groundliters = 0m;
                            foreach (UserData.Manager.MixIngredient mxi in mix.MixIngredients)
                            {
                                groundliters += mxi.ReferenceGramWeight / (mxi.Ingredient.Density * 1000m);
                            }
                            if (groundliters > 0m)
                            {
                                // E.g. MixAmount 2 at conversion 0.25 against 0.4 reference litres
                                // gives 0.5 / 0.4 = 1.25.
                                Multiplier = (MixAmount * m.ConversionToBase) / groundliters;
                            }
                        }
                        // Reference grams are overwritten with the new targets, so a second call
                        // with the same amount finds the total already reached and uses a
                        // multiplier of 1.
                        foreach (UserData.Manager.MixIngredient mxi in mix.MixIngredients)
                        {
                            mxi.TargetGrams = mxi.ReferenceGramWeight * Multiplier;
                            mxi.ReferenceGramWeight = mxi.TargetGrams;
                        }
                        break;
                    }
                }
            }
        }
     
        /// <summary>
        /// Formats values from 1 up with no decimals, e.g. 4 gives "4", and values below 1 with one
        /// decimal and the first character cut off, so 0.5 gives ".5"; separators follow the
        /// current culture.
        /// </summary>
        public static string FormatRatioNumber(decimal d)
        {
            if (d >= 1.0m)
                return d.ToString("N0");
            else
            {
                string s = d.ToString("F1");
                return s.Substring(1);
            }
        }
    }
}

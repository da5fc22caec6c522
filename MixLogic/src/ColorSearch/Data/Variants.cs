/*
 * Builds the list of formula variants shown for one colour search result. Each formula row becomes
 * gram weights, which are scaled by density and a volume factor and drawn into a small card image
 * with VOC and price. SearchVariants is the public entry. It calls SearchFormulas for the
 * requested colour and, outside SybeRio, for sibling colours when the sibling query returns fewer
 * than six rows. Every formula goes through AddIngredients, SetVolume and BuildImage in that
 * order. The nested IxveTec helpers rewrite the weights into extra solids versions between those
 * steps, sharing one density Hashtable per SearchFormulas call. BuildImage fills each variant's
 * UsageResult, which the sort comparers read afterwards.
 */
using ApplicationIntegration;
using ConfigurationSettings;
using MixLogic.ColorSearch.Models;
using static MixLogicData.Manager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace MixLogic.ColorSearch.Data
{
    /// <summary>
    /// Every member is static and the class keeps no fields. All working state travels in the
    /// Models.Variants objects and in the density Hashtable passed from call to call.
    /// </summary>
    internal class Variants
    {

        /// <summary>
        /// Working record for one component while the VOC rate is searched. Grams and Volume are
        /// two views of one amount, linked by Density. For example, Grams 583.5 with Density 1167
        /// gives Volume 0.5. Setting Volume to 0.25 rewrites Grams to 291.75. The getter divides by
        /// Density, so a zero Density throws DivideByZeroException.
        /// </summary>
        private class TonerVOCInfo
        {
            public decimal Grams = 0.0m;
            public decimal Density = 0.0m;
            public decimal VOCGramsPerLiter = 0.0m;
            public decimal VolumeOfVOCPerLiter = 0.0m;

            public decimal Volume
            {
                get { return this.Grams / this.Density; }
                set { this.Grams = this.Density * value; }
            }
        }

        /// <summary>
        /// Rewrites an already built variant into alternative solids versions. Each method changes
        /// the passed variant's ingredients in place and, apart from Make1000GramFormula, also sets
        /// its Solids text from the workstation solids option lists.
        /// </summary>
        private class IxveTec
        {
            /// <summary>
            /// The two arrays are parallel. The product at index x of the first is renamed to the
            /// entry at index x of the second, so both must keep the same length and order.
            /// </summary>
            private static string[] XHSOldtoner = { "AB-841", "AB-842", "HB-500", "HB-546", "HB-547" };
            private static string[] XHSNewToner = { "LAB-841", "LAB-842", "LHB-500", "LHB-546", "LHB-547" };

            /// <summary>
            /// Scales every ingredient so the weights sum to exactly 1000 and copies each new
            /// weight into ReferenceGramWeight. For example, 50 g and 150 g total 200, so Factor is
            /// 5 and they become 250 g and 750 g. A list that is empty or sums to zero is left
            /// untouched.
            /// </summary>
            private static void Make1000GramFormula(Models.Variants vrt)
            {
                decimal total;

                //---Red the Formula Ingredients
                total = 0m;
                foreach (Models.Variants.Ingredient i in vrt.Ingredients)
                {
                    total += i.Grams;
                }

                //---Normalize Formula!!!
                if (total > 0m)
                {
                    decimal Factor = 1000.0m / total;
                    foreach (Models.Variants.Ingredient i in vrt.Ingredients)
                    {
                        i.Grams *= Factor;
                        i.ReferenceGramWeight = i.Grams;
                    }
                }
            }

            /// <summary>
            /// Always takes entry 1 of the chosen solids option list. Paint systems "2" and "3" use
            /// the solvent list, and "9" uses one of two lists depending on the high-solids
            /// setting. Any other number leaves Solids unchanged.
            /// </summary>
            public static void SetStandardSolidsText(Models.Variants vrt, string PaintSystemNumber)
            {
                if (PaintSystemNumber == "2" || PaintSystemNumber == "3")
                {
                    vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent)[1];
                }
                else if (PaintSystemNumber == "9")
                {
                    if (ApplicationIntegration.MixLogix.Settings.IxveTec_Allow35VOCHighSolids)
                    {
                        vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids)[1];
                    }
                    else
                    {
                        vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC)[1];
                    }
                }
            }

            /// <summary>
            /// Renormalises the formula to 1000 g, then shrinks every ingredient except the last by
            /// TonerAdjust, and the last one absorbs the difference. For example, 400 g and 600 g
            /// with factor 0.7895 become 315.8 g and 684.2 g. The grams are therefore reset to a
            /// mass basis here, and callers run SetVolume again afterwards.
            /// </summary>
            private static void BuildSolventSolids(Models.Variants vrt, decimal TonerAdjust)
            {
                Make1000GramFormula(vrt);
                decimal total = 0m;

                //---Multiply the Toners
                for (int i = 0; i < vrt.Ingredients.Count - 1; i++)
                {
                    // The loop stops one short of the end, so the last ingredient is treated as
                    // the base that takes up the remainder rather than being scaled.
                    vrt.Ingredients[i].Grams *= TonerAdjust;
                    vrt.Ingredients[i].ReferenceGramWeight = vrt.Ingredients[i].Grams;
                    total += vrt.Ingredients[i].Grams;
                }

                // With zero or one ingredient the loop adds nothing and total stays 0. A lone
                // ingredient then keeps its 1000 g from the normalisation.
                if (total > 0m)
                {
                    vrt.Ingredients[vrt.Ingredients.Count - 1].Grams = 1000 - total;
                    vrt.Ingredients[vrt.Ingredients.Count - 1].ReferenceGramWeight = 1000 - total;
                }
            }

            /// <summary>
            /// Sets the Solids text to option 2 of the solvent list before the weights are changed.
            /// Option 3 is used by the sibling method below.
            /// </summary>
            public static void BuildSolventMediumSolids(Models.Variants vrt)
            {
                vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent)[2];
                BuildSolventSolids(vrt, 0.7895m);
            }

            /// <summary>
            /// Same path as the medium version, but with option 3 of the solvent list and a smaller
            /// toner factor, so the base share grows further.
            /// </summary>
            public static void BuildSolventNormalSolids(Models.Variants vrt)
            {
                vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent)[3];
                BuildSolventSolids(vrt, 0.6316m);
            }

            /// <summary>
            /// Sets option 1 of the 35 VOC list. It then supplies a fixed reducer whose volume is
            /// 583.5 / 1167 = 0.5, matching the 0.5 volume Make35VOCFormula normalises the toners
            /// to.
            /// </summary>
            public static void Build35VOCNormalSolids(Models.Variants vrt, Hashtable htDensities)
            {
                vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC)[1];
                Data.Variants.TonerVOCInfo TheReducer = new Data.Variants.TonerVOCInfo
                {
                    Density = 1167.0m,
                    Grams = 583.5m,
                    VOCGramsPerLiter = 661.998m,
                    VolumeOfVOCPerLiter = 0.0161480827633446232024499832m
                };

                // When a file named Original.txt exists in the user's Personal folder,
                // Make35VOCFormula is not run. In that case only the Solids text changes and the
                // weights stay as the caller left them.
                FileInfo originalFile = new FileInfo(string.Format(@"{0}\Original.txt", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

                if (!originalFile.Exists)
                {
                    Make35VOCFormula(vrt, TheReducer, htDensities);
                }
            }

            /// <summary>
            /// Same pattern with a different reducer, again of volume 610 / 1220 = 0.5. This path
            /// always runs the VOC search.
            /// </summary>
            public static void Build35VOCHighSolids(Models.Variants vrt, Hashtable htDensities)
            {
                vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids)[1];
                Data.Variants.TonerVOCInfo TheReducer = new Data.Variants.TonerVOCInfo
                {
                    Density = 1220.0m,
                    Grams = 610.0m,
                    VOCGramsPerLiter = 126.59352226720614m,
                    VolumeOfVOCPerLiter = 0.14455715957861884m
                };

                Make35VOCFormula(vrt, TheReducer, htDensities);
            }

            /// <summary>
            /// Returns true when the formula holds any listed toner, old or new. Old names are
            /// renamed in place and get their density from the shared cache. Only then is the 35
            /// VOC rebuild done. On false the variant is left with renamed nothing and the caller
            /// discards it.
            /// </summary>
            public static bool BuildXHSFormula(Models.Variants vrt, Hashtable htDensities)
            {
                bool FormulaFound = false;
                bool FormulaAlreadyFound = false;

                foreach (Models.Variants.Ingredient i in vrt.Ingredients)
                {
                    for (int x = 0; x < XHSOldtoner.Length; x++)
                    {
                        // An empty product name skips both comparisons, because indexing its first
                        // character would throw.
                        if (i.Product.Length > 0)
                        {
                            // The first-character test is case-sensitive and runs before the
                            // case-insensitive full compare. A name therefore only matches when
                            // its first letter has the same case as the table entry.
                            if (i.Product[0] == XHSOldtoner[x][0])
                            {
                                if (string.Compare(i.Product, XHSOldtoner[x], true) == 0)
                                {
                                    FormulaFound = true;
                                    // The rename happens before the density lookup, so the cache
                                    // key and the density used later are those of the new product.
                                    i.Product = XHSNewToner[x];
                                    if (!htDensities.ContainsKey(i.Product))
                                    {
                                        htDensities.Add(i.Product, MixLogic.CrossOver.Data.GetChemicalProduct(i.Product).Density.Value);
                                    }
                                    i.Density = (decimal)htDensities[i.Product];
                                    break;
                                }
                            }

                            // Once any rename has happened, new names are no longer looked for.
                            // This does not change the result, because either flag alone returns
                            // true.
                            if (!FormulaFound && !FormulaAlreadyFound)
                            {
                                if (i.Product[0] == XHSNewToner[x][0])
                                {
                                    if (string.Compare(i.Product, XHSNewToner[x], true) == 0)
                                    {
                                        FormulaAlreadyFound = true;
                                    }
                                }
                            }
                        }
                    }

                }

                if (FormulaFound | FormulaAlreadyFound)
                {
                    // Build35VOCNormalSolids sets Solids to option 1 of the 35 VOC list. The next
                    // line must run after it to replace that with option 2.
                    Build35VOCNormalSolids(vrt, htDensities);
                    vrt.Solids = UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC)[2];
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Searches the weight of the one toner named BCB-35900 until the formula, mixed with
            /// the given reducer, reaches a VOC rate of 3.44 after rounding. The toner weights are
            /// then rescaled so they sum to 1000 g. The formula is left unchanged when that toner
            /// is absent or the total volume is zero.
            /// </summary>
            private static void Make35VOCFormula(Models.Variants vrt, TonerVOCInfo TheReducer, Hashtable htDensities)
            {
                Data.Variants.TonerVOCInfo bcbToner = null;
                List<Data.Variants.TonerVOCInfo> vocInfo = new List<Data.Variants.TonerVOCInfo>();
                Models.Variants.Ingredient bcb = null;
                decimal vocVolume = 0.0m;

                //---Read the Formula VOC Info
                for (int x = 0; x < vrt.Ingredients.Count; x++)
                {
                    // Densities are fetched once per product and cached in the shared table, so
                    // the later SetVolume call reuses them.
                    if (!htDensities.ContainsKey(vrt.Ingredients[x].Product))
                    {
                        htDensities.Add(vrt.Ingredients[x].Product, MixLogic.CrossOver.Data.GetChemicalProduct(vrt.Ingredients[x].Product).Density.Value);
                    }
                    vrt.Ingredients[x].Density = (decimal)htDensities[vrt.Ingredients[x].Product];

                    // The stored ingredient record supplies the VOC figures. When none exists, a
                    // mix ingredient is created from the product number so the same VOC methods
                    // can still be called.
                    UserData.Manager.Ingredient i = UserData.Manager.Ingredient.SelectFirst(ProductNumber: vrt.Ingredients[x].Product);
                    if (i == null)
                    {
                        i = MixLogic.CrossOver.Data.CreateMixIngredient(vrt.Ingredients[x].Product, vrt.Ingredients[x].Product, 0, vrt.Ingredients[x].Grams, RegionalSettings.PriceRegion, RegionalSettings.OnlyWaterExempt, false).Ingredient;
                    }
                    if (!htDensities.ContainsKey(i.ProductNumber))
                    {
                        htDensities.Add(i.ProductNumber, MixLogic.CrossOver.Data.GetChemicalProduct(i.ProductNumber).Density.Value);
                    }
                    i.Density = (decimal)htDensities[i.ProductNumber];

                    Data.Variants.TonerVOCInfo v = new Data.Variants.TonerVOCInfo
                    {
                        VOCGramsPerLiter = i.VOC_GetGramsPerLiter(true, false),
                        Grams = vrt.Ingredients[x].Grams,
                        Density = vrt.Ingredients[x].Density * 1000.0m,
                        VolumeOfVOCPerLiter = i.VOC_GetVolumeOfVOC(true, false)
                    };
                    vocInfo.Add(v);
                    vocVolume += v.Grams / v.Density;

                    // This toner is the one the search varies. If more than one row matches, the
                    // last one is kept.
                    if (string.Compare(vrt.Ingredients[x].Product, "BCB-35900", true) == 0)
                    {
                        bcb = vrt.Ingredients[x];
                        bcbToner = v;
                    }
                }

                //---Normalize
                if (vocVolume == decimal.Zero || bcb == null) return;
                // Reached only with a BCB-35900 row and a non-zero volume. The factor makes the
                // toners' summed Volume exactly 0.5. For example, a summed volume of 2.0 gives
                // norm 0.25 and every toner's grams are quartered.
                decimal norm = 0.5m / vocVolume;
                foreach (Data.Variants.TonerVOCInfo v in vocInfo)
                {
                    v.Grams *= norm;
                }

                // The reducer is appended after the toners, so indices 0 to n-1 of vocInfo still
                // line up with vrt.Ingredients. It is removed again before the final indexed copy.
                vocInfo.Add(TheReducer);
                decimal NumeratorTotal = 0.0m;
                decimal DenominatorTotal = 0.0m;
                foreach (Data.Variants.TonerVOCInfo v in vocInfo)
                {
                    // Each component's VOC grams per liter is weighted by Volume ×
                    // VolumeOfVOCPerLiter, giving a weighted average. For example, 400 g/l with
                    // weight 0.3 and 600 g/l with weight 0.1 give (120 + 60) / 0.4 = 450. The
                    // reducer's own term keeps the denominator above zero when the toner terms are
                    // non-negative.
                    decimal Numerator = v.VOCGramsPerLiter * (v.Volume * v.VolumeOfVOCPerLiter);
                    decimal Denominator = (v.Volume * v.VolumeOfVOCPerLiter);
                    NumeratorTotal += Numerator;
                    DenominatorTotal += Denominator;
                }

                decimal VOCVolumeConversationVersion1 = 3.78541m;
                decimal VOCVolumeConversationVersion2 = 453.59237m;
                // The factor 3.78541 / 453.59237 converts grams per liter to pounds per gallon.
                // Continuing the example, 450 g/l becomes about 3.7554 and rounds to 3.76, which
                // is then compared with 3.44.
                decimal TonerVOCRate = Math.Round((NumeratorTotal / DenominatorTotal * VOCVolumeConversationVersion1 / VOCVolumeConversationVersion2), 2);

                // Bisection bounds for the BCB toner's grams start at zero and at twice its
                // normalised weight.
                decimal LowBCB = 0.0m;
                decimal HighBCB = (bcbToner.Grams * 2.0m);
                // The loop ends on an exact match of the rounded rate or on the bound test at its
                // end.
                while (TonerVOCRate != 3.44m)
                {
                    // A rate below the target moves the upper bound down to the current weight,
                    // and a rate above it moves the lower bound up. The next weight is the
                    // midpoint, for example bounds 0 and 40 give 20.
                    if (TonerVOCRate < 3.44m)
                    {
                        HighBCB = bcbToner.Grams;
                    }
                    else
                    {
                        LowBCB = bcbToner.Grams;
                    }
                    bcbToner.Grams = LowBCB + ((HighBCB - LowBCB) / 2.0m);

                    //---Normalize
                    vocInfo.Remove(TheReducer);
                    vocVolume = 0.0m;
                    foreach (Data.Variants.TonerVOCInfo v in vocInfo)
                    {
                        vocVolume += v.Volume;
                    }
                    norm = 0.5m / vocVolume;
                    foreach (Data.Variants.TonerVOCInfo v in vocInfo)
                    {
                        v.Grams *= norm;
                    }
                    vocInfo.Add(TheReducer);

                    //---Recalc VOC
                    NumeratorTotal = 0.0m;
                    DenominatorTotal = 0.0m;
                    foreach (Data.Variants.TonerVOCInfo v in vocInfo)
                    {
                        decimal Numerator = v.VOCGramsPerLiter * (v.Volume * v.VolumeOfVOCPerLiter);
                        decimal Denominator = (v.Volume * v.VolumeOfVOCPerLiter);
                        NumeratorTotal += Numerator;
                        DenominatorTotal += Denominator;
                    }
                    TonerVOCRate = Math.Round((NumeratorTotal / DenominatorTotal * VOCVolumeConversationVersion1 / VOCVolumeConversationVersion2), 2);

                    // Stops once the bounds cross or round to the same whole gram. Without this
                    // test the loop would end only on an exact rate of 3.44.
                    if (LowBCB > HighBCB || Math.Round(LowBCB, 0) == Math.Round(HighBCB, 0))
                    {
                        break;
                    }
                }
                vocInfo.Remove(TheReducer);

                //---Normalize Grams to 1000
                decimal TotalVolume = 0.0m;
                // Sums grams, not volume, so the weights written below sum to 1000. For example,
                // 300 g and 200 g give a total of 500 and become 600 g and 400 g.
                foreach (Data.Variants.TonerVOCInfo v in vocInfo)
                {
                    TotalVolume += v.Grams;
                }
                // Relies on vocInfo holding exactly one entry per ingredient in the same order,
                // now that the reducer has been removed.
                for (int x = 0; x < vrt.Ingredients.Count; x++)
                {
                    vrt.Ingredients[x].Grams = vocInfo[x].Grams / TotalVolume * 1000.0m;
                    vrt.Ingredients[x].ReferenceGramWeight = vrt.Ingredients[x].Grams;
                }
            }
        }

        /// <summary>
        /// Copies up to fifteen numbered product slots into the variant in slot order and skips
        /// empty product numbers. Each weight percentage is multiplied by 10, so percentages
        /// summing to 100 give 1000 g; for example, 37.5 % becomes 375 g. The last filled slot
        /// becomes the last ingredient, which SetVolume and BuildSolventSolids treat as the base.
        /// </summary>
        private static void AddIngredients(Models.Variants vrt, Formulas f)
        {
            if (!string.IsNullOrEmpty(f.ProductNumber_01))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_01.Value * 10m,
                    Product = f.ProductNumber_01
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_02))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_02.Value * 10m,
                    Product = f.ProductNumber_02
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_03))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_03.Value * 10m,
                    Product = f.ProductNumber_03
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_04))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_04.Value * 10m,
                    Product = f.ProductNumber_04
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_05))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_05.Value * 10m,
                    Product = f.ProductNumber_05
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_06))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_06.Value * 10m,
                    Product = f.ProductNumber_06
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_07))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_07.Value * 10m,
                    Product = f.ProductNumber_07
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_08))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_08.Value * 10m,
                    Product = f.ProductNumber_08
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_09))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_09.Value * 10m,
                    Product = f.ProductNumber_09
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_10))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_10.Value * 10m,
                    Product = f.ProductNumber_10
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_11))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_11.Value * 10m,
                    Product = f.ProductNumber_11
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_12))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_12.Value * 10m,
                    Product = f.ProductNumber_12
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_13))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_13.Value * 10m,
                    Product = f.ProductNumber_13
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_14))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_14.Value * 10m,
                    Product = f.ProductNumber_14
                };
                vrt.Ingredients.Add(ii);
            }

            if (!string.IsNullOrEmpty(f.ProductNumber_15))
            {
                Models.Variants.Ingredient ii = new Models.Variants.Ingredient
                {
                    Grams = f.WeightPercentage_15.Value * 10m,
                    Product = f.ProductNumber_15
                };
                vrt.Ingredients.Add(ii);
            }
        }

        /// <summary>
        /// Turns gram weights into the amounts drawn and priced. It fills densities from the shared
        /// cache and normalises to 1000 g, putting rounding remainders on the last ingredient. It
        /// then scales the grams so their total volume is one unit and finally multiplies by
        /// VolumeAdjust. IxveTec paths call it both before and after their rewrites.
        /// </summary>
        private static void SetVolume(Models.Variants vrt, decimal VolumeAdjust, Hashtable htDensities)
        {
            //---Setup Densities
            foreach (Models.Variants.Ingredient i in vrt.Ingredients)
            {
                // Each product's density is fetched at most once per SearchFormulas call. The same
                // table is read and filled by the IxveTec helpers.
                if (!htDensities.ContainsKey(i.Product))
                {
                    htDensities.Add(i.Product, MixLogic.CrossOver.Data.GetChemicalProduct(i.Product).Density.Value);
                }
                i.Density = (decimal)htDensities[i.Product];
            }

            //---Read the Formula
            decimal total = 0m;

            total = 0m;
            foreach (Models.Variants.Ingredient i in vrt.Ingredients)
            {
                total += i.Grams;
            }

            //---Normalize Formula!!!
            if (total > 0m)
            {
                // Same scaling as Make1000GramFormula. For example, 200 g and 300 g total 500, so
                // Factor 2 gives 400 g and 600 g.
                decimal Factor = 1000 / total;
                foreach (Models.Variants.Ingredient i in vrt.Ingredients)
                {
                    i.Grams *= Factor;
                    i.ReferenceGramWeight = i.Grams;
                }
            }

            if (vrt.Ingredients.Count > 0 && total < 1000)
            {//---Round Off Correction to Base
                vrt.Ingredients[vrt.Ingredients.Count - 1].Grams = 1000 - total;
                vrt.Ingredients[vrt.Ingredients.Count - 1].ReferenceGramWeight = vrt.Ingredients[vrt.Ingredients.Count - 1].Grams;
            }

            // Sums every ingredient except the last, refreshes their ReferenceGramWeight, and
            // gives the last one 1000 minus that sum. Decimal rounding from the factor therefore
            // lands on the base, and the total is exactly 1000 when the others sum below it.
            total = 0.0m;
            for (int x = 0; x < vrt.Ingredients.Count - 1; x++)
            {
                total += vrt.Ingredients[x].Grams;
                vrt.Ingredients[x].ReferenceGramWeight = vrt.Ingredients[x].Grams;
            }
            if (vrt.Ingredients.Count > 0 && total < 1000)
            {//---Round Off Correction to Base
                vrt.Ingredients[vrt.Ingredients.Count - 1].Grams = 1000 - total;
                vrt.Ingredients[vrt.Ingredients.Count - 1].ReferenceGramWeight = vrt.Ingredients[vrt.Ingredients.Count - 1].Grams;
            }

            //---Correct For Density
            decimal VolumeInLiters = 0.0m;
            foreach (Models.Variants.Ingredient i in vrt.Ingredients)
            {
                // Each ingredient contributes grams / (density × 1000). For example, 600 g at
                // density 1.2 and 400 g at density 0.8 give 0.5 + 0.5 = 1.0.
                VolumeInLiters += i.Grams / (i.Density * 1000);
            }
            decimal DensityFactor = 1.0m;
            if (VolumeInLiters > 0m)
            {
                // Scaling by the reciprocal makes the summed volume exactly one. For example, 1000
                // g at density 2 has volume 0.5, so the factor 2 gives 2000 g. A zero volume keeps
                // the factor at 1 and leaves the weights as they are.
                DensityFactor = 1.0m / VolumeInLiters;
            }
            foreach (Models.Variants.Ingredient i in vrt.Ingredients)
            {
                i.Grams *= DensityFactor;
            }

            foreach (Models.Variants.Ingredient i in vrt.Ingredients)
            {
                // Applied last, so VolumeAdjust scales the one-unit volume directly. For example,
                // 0.5 halves every weight.
                i.Grams *= VolumeAdjust;
            }
        }

        /// <summary>
        /// Draws a fixed 200 × 230 card for the variant and prices it through a mix built from the
        /// same weights. It then fills vrt.UsageResult, PriceInfo and Notes. It must run after the
        /// weights are final, because it reads the current grams for both the text and the price.
        /// </summary>
        private static void BuildImage(Models.Variants vrt, Font fnt, Models.UsageResults UsageResult, vwSearchUsageVariants v, bool CanViewPrice, string CurrentUserName)
        {
            //---Generate Image
            int imageHeight = 230;
            Bitmap ingredientImage = new Bitmap(200, imageHeight);
            string Years = UsageResult.Years;
            using (Graphics g = Graphics.FromImage(ingredientImage))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

                //---Fill Background White
                g.FillRectangle(Brushes.White, new Rectangle(0, 0, ingredientImage.Width, ingredientImage.Height));
                float RowY = 5;

                //---Setup Heading
                g.FillRectangle(Brushes.Black, new Rectangle(0, 0, ingredientImage.Width, (fnt.Height * 2) + (fnt.Height / 2)));
                g.DrawRectangle(Pens.Silver, new Rectangle(0, 0, ingredientImage.Width - 1, ingredientImage.Height - 1));
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // SybeRio headings show the reference colour id when it is above zero and the
                // formula code otherwise. They also show "Standard" or "Variant #:" depending on
                // whether Variant is empty, plus the layer and description.
                if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.SybeRio)
                {
                    int RefColorId = vrt.RefColorId ?? 0;
                    string VarTxt = (string.IsNullOrEmpty(vrt.Variant)) ? "Standard" : "Variant #:";
                    string Descrip = UsageResult.ColorDescription;
                    // See if their is a ref color 
                    ColorsSW c = ColorsSW.SelectFirst(RefColorId);
                    // A reference colour with a non-empty name replaces the usage result's colour
                    // description.
                    if (c != null && !string.IsNullOrEmpty(c.ColorName)) Descrip = c.ColorName;
                    g.DrawString(string.Format("{0} {1} {2} Layer: {3} {4}", (RefColorId <= 0) ? vrt.FormulaCode : RefColorId.ToString(), VarTxt, vrt.Variant, vrt.LayerNumber, Descrip),
            fnt, Brushes.White, new RectangleF(0, RowY, ingredientImage.Width, (fnt.Height * 2)), sf);
                }
                else
                {
                    g.DrawString(string.Format("{0} {1} {2} {3} {4}", vrt.FormulaCode, vrt.LayerNumber, vrt.Solids, vrt.Variant, vrt.RevisionDate.ToShortDateString()),
          fnt, Brushes.White, new RectangleF(0, RowY, ingredientImage.Width, (fnt.Height * 2)), sf);
                }
                RowY += (fnt.Height * 2) + (fnt.Height / 2);

                //---Build Ingredients
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                foreach (Models.Variants.Ingredient i in vrt.Ingredients)
                {
                    g.DrawString(i.Product, fnt, Brushes.Black, new PointF(5, RowY));
                    // Product names start at x 5, and grams are right-aligned in a 90-pixel box
                    // starting at x 100, so the numbers line up on their right edge.
                    g.DrawString(i.Grams.ToString(UISettings.GramFormat), fnt, Brushes.Black,
                              new RectangleF(100, RowY, 90, fnt.Height), sf);
                    RowY += fnt.Height;
                }

                //---Calculate VOC And Price
                UserData.Manager.Mix m = MixLogic.CrossOver.Data.Create_Mix(vrt, RegionalSettings.PriceRegion, RegionalSettings.OnlyWaterExempt, CurrentUserName);
                // The index runs over the mix's ingredient count and reads vrt.Ingredients at the
                // same index, so the two lists must correspond one to one and in order.
                for (int x = 0; x < m.MixIngredients.Count; x++)
                {
                    m.MixIngredients[x].ActualGrams = vrt.Ingredients[x].Grams;
                }
                m.ReCalculateCostAndPrice(true);
                foreach (UserData.Manager.MixIngredient mi in m.MixIngredients)
                {
                    mi.ActualGrams = 0.0m;
                }

                // The footer row is fixed 1.5 font heights above the bottom edge and does not
                // depend on how many ingredient rows were drawn.
                RowY = imageHeight - (int)(fnt.Height * 1.5);

                string txt = string.Empty;
                if (MixLogix.Settings.ShowVOC)
                {
                    // The grams-per-liter setting shows whole numbers with a "g/l" suffix. Every
                    // other unit setting falls to the default and shows pounds per gallon with one
                    // decimal.
                    switch (RegionalSettings.VOCUom)
                    {
                        case RegionalSettings.VOCDisplayUOM.GramsPerLiter:
                            txt = string.Format("{0} g/l", m.VOC_TotalMixedRate(true, RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.USDecimalWeight, false).ToString("N0"));
                            break;

                        default:
                            txt = string.Format("{0} lbs/gal", m.VOC_TotalMixedRate(true, RegionalSettings.OnlyWaterExempt, UserData.Manager.Mix.VOCCalcUOM.PoundsPerGallon, false).ToString("N1"));
                            break;
                    }
                    g.DrawString(txt, fnt, Brushes.Black, new PointF(0, RowY));
                }

                // A zero mix price draws no price text and leaves vrt.PriceInfo unchanged.
                if (m.MixPrice != 0.0m)
                {
                    string p;

                    // Users without price permission see only the price suffix, which may be
                    // empty.
                    if (CanViewPrice)
                        p = string.Format("{0} {1}", m.MixPrice.ToString("C2"), (!string.IsNullOrEmpty(m.PriceSuffix)) ? m.PriceSuffix : string.Empty).Trim();
                    else
                        p = (!string.IsNullOrEmpty(m.PriceSuffix)) ? m.PriceSuffix : string.Empty;

                    vrt.PriceInfo = p;
                    SizeF sz = g.MeasureString(p, fnt);
                    // The text is measured so its right edge sits 5 pixels inside the card's right
                    // border.
                    g.DrawString(p, fnt, Brushes.Black, new PointF(ingredientImage.Width - sz.Width - 5, RowY));
                }
            }

            //---Load Usage Notes
            if (Configuration.BrandConfiguration != Configuration.eBrandConfiguration.SybeRio)
            {
                // For non-SybeRio brands each matching note overwrites the last, so the final row
                // wins, after passing through TranslateNotes. With no rows, Notes keeps the value
                // SearchFormulas set.
                ColorUsageNotes.SelectParams nsp = new ColorUsageNotes.SelectParams();
                nsp.ColorCode = vrt.FormulaCode;
                nsp.Make = UsageResult.Make;
                nsp.PaintSystemNumber = UsageResult.PaintSystemNumber;
                foreach (ColorUsageNotes cun in ColorUsageNotes.Select(nsp))
                {
                    vrt.Notes = (string.IsNullOrEmpty(cun.Notes)) ? string.Empty : cun.Notes;
                    vrt.Notes = MixLogic.CrossOver.Data.TranslateNotes(vrt.Notes);
                }
            }

            //---Build Description
            string tmpYears = Years;
            // The position is left out when it is "Main".
            string txtCombinedDescription = string.Format("{0} {1} {2} {3} {4}", UsageResult.Make, UsageResult.OwnerColorCode, tmpYears,
                                          (UsageResult.Position == "Main") ? "" : UsageResult.Position, UsageResult.ColorDescription);

            string headerInfo = string.Empty;
            // The SybeRio header puts each non-empty part on its own line ending in "\r\n".
            // ParseRefColorId reads the second line, so the colour number is second only when the
            // paint system description is non-empty.
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.SybeRio)
            {
                string txtPaintSystemDescription = (string.IsNullOrEmpty(UsageResult.PaintSystemDescription)) ? "" : UsageResult.PaintSystemDescription;
                int RefColorId = vrt.RefColorId ?? 0;
                // The " - description" suffix joins only the reference id branch. For example, id
                // 123 with description "Pearl" gives "123 - Pearl", while an id of 0 or less gives
                // the bare formula code.
                string txtStandardColorNumber = (RefColorId <= 0) ? vrt.FormulaCode : RefColorId.ToString() + ((string.IsNullOrEmpty(v.VariantDescription)) ? "" : " - " + v.VariantDescription);
                string txtColorDescription = ((string.IsNullOrEmpty(UsageResult.Make)) ? "" : UsageResult.Make) + ((string.IsNullOrEmpty(UsageResult.OwnerColorCode)) ? "" : " - " + UsageResult.OwnerColorCode)
                                       + ((string.IsNullOrEmpty(UsageResult.ColorDescription)) ? "" : " - " + UsageResult.ColorDescription) + ((string.IsNullOrEmpty(Years)) ? "" : " - " + Years);
                string txtNavigatorNumber = (string.IsNullOrEmpty(vrt.NavigatorNumber)) ? "" : vrt.NavigatorNumber;
                string txtNotes = (string.IsNullOrEmpty(vrt.Notes)) ? "" : vrt.Notes;
                headerInfo = ((string.IsNullOrEmpty(txtPaintSystemDescription)) ? "" : txtPaintSystemDescription + "\r\n") +
                             ((string.IsNullOrEmpty(txtStandardColorNumber)) ? "" : txtStandardColorNumber + "\r\n") +
                             ((string.IsNullOrEmpty(txtColorDescription)) ? "" : txtColorDescription + "\r\n") +
                             ((string.IsNullOrEmpty(txtNavigatorNumber)) ? "" : txtNavigatorNumber + "\r\n") +
                             ((string.IsNullOrEmpty(txtNotes)) ? "" : txtNotes + "\r\n");
            }
            else headerInfo = string.Format("{0} {1} {2} {3}\r\n{4} {5} {6}\r\n{7} {8}", UsageResult.Make, UsageResult.OwnerColorCode, tmpYears, UsageResult.ColorDescription,
                    UsageResult.PaintSystemDescription, v.VariantColorCode, v.VariantDescription, vrt.NavigatorNumber, vrt.Notes);
            // This header always uses the non-SybeRio layout, whichever brand is configured.
            var accenHeaderInformation = string.Format("{0} {1} {2} {3}\r\n{4} {5} {6}\r\n{7} {8}",
                UsageResult.Make,
                UsageResult.OwnerColorCode, tmpYears, UsageResult.ColorDescription,
                UsageResult.PaintSystemDescription,
                UsageResult.FormulaCode, vrt.Variant, UsageResult.NavigatorNumber, vrt.Notes);

            //---Refresh The Formlua
            vrt.UsageResult.AccentHeaderInformation = accenHeaderInformation;
            // Copies the search context into the variant's own UsageResult, so each variant
            // carries the text shown for it and the fields the sort comparers read.
            vrt.UsageResult.ColorDescription = UsageResult.ColorDescription;
            vrt.UsageResult.CombinedDescription = txtCombinedDescription;
            vrt.UsageResult.FormulaCode = vrt.FormulaCode;
            vrt.UsageResult.HeaderInformation = headerInfo;
            vrt.UsageResult.Make = UsageResult.Make;
            vrt.UsageResult.Model = UsageResult.Model;
            vrt.UsageResult.NavigatorNumber = vrt.NavigatorNumber;
            vrt.UsageResult.Notes = vrt.Notes;
            vrt.UsageResult.OwnerColorCode = UsageResult.OwnerColorCode;
            vrt.UsageResult.PaintSystemDescription = UsageResult.PaintSystemDescription;
            vrt.UsageResult.PaintSystemNumber = UsageResult.PaintSystemNumber;
            vrt.UsageResult.Position = UsageResult.Position;
            vrt.UsageResult.Years = UsageResult.Years;
            // VariantType comes from the searched variant's description. CompareVariant and
            // CompareVariantSW test it to put standard variants first.
            vrt.UsageResult.VariantType = v.VariantDescription;
            // The bitmap is handed to the variant and is not disposed here.
            vrt.IngredientImage = ingredientImage;
        }

        /// <summary>
        /// Builds variants for every formula of one colour code. In the retail branch a formula can
        /// give a second, "_DA" variant. In the IxveTec branch it gives several solids versions,
        /// depending on the paint system.
        /// </summary>
        private static List<Models.Variants> SearchFormulas(Models.UsageResults UsageResult, vwSearchUsageVariants v, bool CanViewPrice, decimal VolumeAdjust)
        {
            //---Setup the Holding Variable
            int _disorientateComponentQuantity = 2;
            // Collects every variant built for this colour code, in the order the formulas are
            // returned.
            List<Models.Variants> c = new List<MixLogic.ColorSearch.Models.Variants>();

            //---Setup Toner Densities To Save Time
            Hashtable htDensities = new Hashtable();

            //---Get CurrentUserName so system doesn't have to keep getting it.
            string CurrentUserName = (ApplicationIntegration.UserInformation.Requests.GetUserInformation != null) ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;

            //---Setup the Font
            using (Font fnt = new Font("Tahoma", 9.0f))
            {
                //---Check if the Navigator Number Should Be Hidden
                bool HideNavigator = UsageResults.HideNavigator;
                var paintSystemNumber = UsageResult.PaintSystemNumber;

                List<Formulas> forms;
                List<string> SWCSCodes = new List<string> { "80", "81", "82", "83", "84", "85", "86" };
                // For SybeRio, paint systems "80" to "86" also filter the formulas by colour flop.
                if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.SybeRio && SWCSCodes.Contains(UsageResult.PaintSystemNumber))
                {
                    forms = Formulas.Select(new Formulas.SelectParams { PaintSystemNumber = paintSystemNumber, ColorCode = v.VariantColorCode, ColorFlop = v.ColorFlop });
                }
                else
                {
                    forms = Formulas.Select(new Formulas.SelectParams { PaintSystemNumber = paintSystemNumber, ColorCode = v.VariantColorCode });
                }

                foreach (Formulas original in forms)
                {
                    if (HideNavigator)
                    {
                        // The navigator number is blanked on the original before any copy is made,
                        // so the main and "_DA" variants both inherit the blank.
                        original.NavigatorNumber = string.Empty;
                    }

                    //---Copy the One IxveTec Solvent Formula
                    Formulas f = ObjectCopier.Clone(original);

                    //---Is this a Retail System
                    if (!MixLogix.Settings.IsIxveTec)
                    {
                        Models.Variants vrt = new Models.Variants();
                        vrt.FormulaCode = v.VariantColorCode;
                        vrt.Variant = (string)(trx)v.VariantDescription;
                        vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                        vrt.LayerNumber = f.LayerNumber.ToString();
                        vrt.Notes = UsageResult.Notes;
                        vrt.RevisionDate = f.RevisionDate;
                        vrt.StandardFormulaCode = v.StandardColorCode;
                        vrt.Version = f.Version.ToString();

                        // The code below represents specific variant properties for a branding configuration near Spring '18
                        if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.SybeRio)
                        {
                            vrt.ColorFlop = v.ColorFlop;
                            vrt.RefColorId = f.RefColorId;
                            vrt.PaintSystemNumber = v.PaintSystemNumber;
                            vrt.Solids = f.GetSolidDescription();
                            vrt.TrxSolids = (string)(trx)vrt.Solids;

                            //--Notes Mapping
                            vrt.Notes = f.FormulasDescription;
                            // When the formula code differs from the reference colour id, the
                            // first formula found for that reference colour supplies the notes
                            // instead.
                            if (!(vrt.FormulaCode.Equals(f.RefColorId.ToString())))
                            {
                                foreach (Formulas frc in Formulas.Select(new Formulas.SelectParams { PaintSystemNumber = UsageResult.PaintSystemNumber, ColorCode = f.RefColorId.ToString(), RefColorId = f.RefColorId }))
                                {
                                    vrt.Notes = frc.FormulasDescription;
                                    break;
                                }
                            }
                        }

                        //---Add and Build
                        AddIngredients(vrt, f);
                        SetVolume(vrt, VolumeAdjust, htDensities);
                        BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                        c.Add(vrt);

                        // The comparison ignores case. Only this paint system can yield the extra
                        // "_DA" variant.
                        if (string.Compare(f.PaintSystemNumber, "900 SERIES TR", true) == 0)
                        {
                            // Starts again from the unchanged original formula.
                            f = ObjectCopier.Clone(original);

                            //---Handle Disorientaton
                            //---Check if Disorientation is Possible
                            for (int d = 1; d <= 15; d++)
                            {
                                bool DisorientationPossible = false;
                                switch (d)
                                {
                                    case 1:
                                        if (string.Compare(f.ProductNumber_01, "999", true) == 0)
                                        {
                                            f.ProductNumber_01 = "9091";
                                            f.WeightPercentage_01 = f.WeightPercentage_01 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 2:
                                        if (string.Compare(f.ProductNumber_02, "999", true) == 0)
                                        {
                                            f.ProductNumber_02 = "9091";
                                            f.WeightPercentage_02 = f.WeightPercentage_02 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 3:
                                        if (string.Compare(f.ProductNumber_03, "999", true) == 0)
                                        {
                                            f.ProductNumber_03 = "9091";
                                            f.WeightPercentage_03 = f.WeightPercentage_03 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 4:
                                        if (string.Compare(f.ProductNumber_04, "999", true) == 0)
                                        {
                                            f.ProductNumber_04 = "9091";
                                            f.WeightPercentage_04 = f.WeightPercentage_04 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 5:
                                        if (string.Compare(f.ProductNumber_05, "999", true) == 0)
                                        {
                                            f.ProductNumber_05 = "9091";
                                            f.WeightPercentage_05 = f.WeightPercentage_05 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 6:
                                        if (string.Compare(f.ProductNumber_06, "999", true) == 0)
                                        {
                                            f.ProductNumber_06 = "9091";
                                            f.WeightPercentage_06 = f.WeightPercentage_06 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 7:
                                        if (string.Compare(f.ProductNumber_07, "999", true) == 0)
                                        {
                                            f.ProductNumber_07 = "9091";
                                            f.WeightPercentage_07 = f.WeightPercentage_07 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 8:
                                        if (string.Compare(f.ProductNumber_08, "999", true) == 0)
                                        {
                                            f.ProductNumber_08 = "9091";
                                            f.WeightPercentage_08 = f.WeightPercentage_08 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 9:
                                        if (string.Compare(f.ProductNumber_09, "999", true) == 0)
                                        {
                                            f.ProductNumber_09 = "9091";
                                            f.WeightPercentage_09 = f.WeightPercentage_09 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 10:
                                        if (string.Compare(f.ProductNumber_10, "999", true) == 0)
                                        {
                                            f.ProductNumber_10 = "9091";
                                            f.WeightPercentage_10 = f.WeightPercentage_10 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 11:
                                        if (string.Compare(f.ProductNumber_11, "999", true) == 0)
                                        {
                                            f.ProductNumber_11 = "9091";
                                            f.WeightPercentage_11 = f.WeightPercentage_11 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 12:
                                        if (string.Compare(f.ProductNumber_12, "999", true) == 0)
                                        {
                                            f.ProductNumber_12 = "9091";
                                            f.WeightPercentage_12 = f.WeightPercentage_12 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 13:
                                        if (string.Compare(f.ProductNumber_13, "999", true) == 0)
                                        {
                                            f.ProductNumber_13 = "9091";
                                            f.WeightPercentage_13 = f.WeightPercentage_13 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 14:
                                        if (string.Compare(f.ProductNumber_14, "999", true) == 0)
                                        {
                                            f.ProductNumber_14 = "9091";
                                            f.WeightPercentage_14 = f.WeightPercentage_14 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;

                                    case 15:
                                        if (string.Compare(f.ProductNumber_15, "999", true) == 0)
                                        {
                                            f.ProductNumber_15 = "9091";
                                            f.WeightPercentage_15 = f.WeightPercentage_15 / _disorientateComponentQuantity;
                                            DisorientationPossible = true;
                                        }
                                        break;
                                }

                                if (DisorientationPossible)
                                {
                                    vrt = new MixLogic.ColorSearch.Models.Variants();
                                    // The "_DA" suffix gives a distinct FormulaCode.
                                    // SearchVariants records it as already searched, and the
                                    // multilayer check keeps it apart from the main code.
                                    vrt.FormulaCode = v.VariantColorCode + "_DA";
                                    vrt.Variant = (string)(trx)"Disorient" + " " + (string)(trx)v.VariantDescription;
                                    vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                                    vrt.LayerNumber = f.LayerNumber.ToString();
                                    vrt.Notes = UsageResult.Notes;
                                    vrt.RevisionDate = f.RevisionDate;
                                    vrt.StandardFormulaCode = v.StandardColorCode;
                                    vrt.Version = f.Version.ToString();
                                    // Overrides the value set two lines earlier.
                                    vrt.StandardFormulaCode = UsageResult.FormulaCode;

                                    //---Add and Build
                                    AddIngredients(vrt, f);
                                    SetVolume(vrt, VolumeAdjust, htDensities);
                                    BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                                    c.Add(vrt);
                                    break;
                                }
                            }
                        }
                    }
                    else  //---This is The IxveTec  
                    {
                        // Solvent paint systems yield three variants from the same formula, using
                        // solids option 1, option 2 and option 3 of the solvent list in turn.
                        if (f.PaintSystemNumber == "2" || f.PaintSystemNumber == "3")
                        {
                            //---Setup Solvent Normal
                            Models.Variants vrt = new Models.Variants();
                            vrt.FormulaCode = v.VariantColorCode;
                            vrt.Variant = (string)(trx)v.VariantDescription;
                            vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                            vrt.LayerNumber = f.LayerNumber.ToString();
                            vrt.Notes = UsageResult.Notes;
                            vrt.RevisionDate = f.RevisionDate;
                            vrt.StandardFormulaCode = v.StandardColorCode;
                            vrt.Version = f.Version.ToString();
                            vrt.StandardFormulaCode = UsageResult.FormulaCode;
                            AddIngredients(vrt, f);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            // Only the Solids text changes here, so the weights from SetVolume
                            // stand as they are.
                            IxveTec.SetStandardSolidsText(vrt, f.PaintSystemNumber);
                            vrt.TrxSolids = (string)(trx)vrt.Solids;
                            BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                            c.Add(vrt);

                            //---Setup Solvent Medium
                            vrt = new Models.Variants();
                            vrt.FormulaCode = v.VariantColorCode;
                            vrt.Variant = (string)(trx)v.VariantDescription;
                            vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                            vrt.LayerNumber = f.LayerNumber.ToString();
                            vrt.Notes = UsageResult.Notes;
                            vrt.RevisionDate = f.RevisionDate;
                            vrt.StandardFormulaCode = v.StandardColorCode;
                            vrt.Version = f.Version.ToString();
                            vrt.StandardFormulaCode = UsageResult.FormulaCode;
                            AddIngredients(vrt, f);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            // The solids rewrite renormalises to 1000 g on a mass basis and
                            // discards the density and volume scaling. SetVolume is therefore run
                            // again afterwards to restore it.
                            IxveTec.BuildSolventMediumSolids(vrt);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            vrt.TrxSolids = (string)(trx)vrt.Solids;
                            BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                            c.Add(vrt);


                            //---Setup Solvent Normal
                            vrt = new Models.Variants();
                            vrt.FormulaCode = v.VariantColorCode;
                            vrt.Variant = (string)(trx)v.VariantDescription;
                            vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                            vrt.LayerNumber = f.LayerNumber.ToString();
                            vrt.Notes = UsageResult.Notes;
                            vrt.RevisionDate = f.RevisionDate;
                            vrt.StandardFormulaCode = v.StandardColorCode;
                            vrt.Version = f.Version.ToString();
                            vrt.StandardFormulaCode = UsageResult.FormulaCode;
                            AddIngredients(vrt, f);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            IxveTec.BuildSolventNormalSolids(vrt);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            vrt.TrxSolids = (string)(trx)vrt.Solids;
                            BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                            c.Add(vrt);
                        }
                        else if (f.PaintSystemNumber == "9")
                        {
                            //---Setup 35 VOC Normal
                            Models.Variants vrt = new Models.Variants();
                            vrt.FormulaCode = v.VariantColorCode;
                            vrt.Variant = (string)(trx)v.VariantDescription;
                            vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                            vrt.LayerNumber = f.LayerNumber.ToString();
                            vrt.Notes = UsageResult.Notes;
                            vrt.RevisionDate = f.RevisionDate;
                            vrt.StandardFormulaCode = v.StandardColorCode;
                            vrt.Version = f.Version.ToString();
                            vrt.StandardFormulaCode = UsageResult.FormulaCode;
                            AddIngredients(vrt, f);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            // Same sequence as the solvent versions. The VOC search reuses the
                            // densities SetVolume cached, and SetVolume then rescales the result.
                            IxveTec.Build35VOCNormalSolids(vrt, htDensities);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            vrt.TrxSolids = (string)(trx)vrt.Solids;
                            BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                            c.Add(vrt);

                            //-----Setup 3.5 VOC High Solids
                            if (ApplicationIntegration.MixLogix.Settings.IxveTec_Allow35VOCHighSolids)
                            {
                                vrt = new Models.Variants();
                                vrt.FormulaCode = v.VariantColorCode;
                                vrt.Variant = (string)(trx)v.VariantDescription;
                                vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                                vrt.LayerNumber = f.LayerNumber.ToString();
                                vrt.Notes = UsageResult.Notes;
                                vrt.RevisionDate = f.RevisionDate;
                                vrt.StandardFormulaCode = v.StandardColorCode;
                                vrt.Version = f.Version.ToString();
                                vrt.StandardFormulaCode = UsageResult.FormulaCode;
                                AddIngredients(vrt, f);
                                SetVolume(vrt, VolumeAdjust, htDensities);
                                IxveTec.Build35VOCHighSolids(vrt, htDensities);
                                SetVolume(vrt, VolumeAdjust, htDensities);
                                vrt.TrxSolids = (string)(trx)vrt.Solids;
                                BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                                c.Add(vrt);
                            }

                            //---Setup XHS
                            vrt = new Models.Variants();
                            vrt.FormulaCode = v.VariantColorCode;
                            vrt.Variant = (string)(trx)v.VariantDescription;
                            vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                            vrt.LayerNumber = f.LayerNumber.ToString();
                            vrt.Notes = UsageResult.Notes;
                            vrt.RevisionDate = f.RevisionDate;
                            vrt.StandardFormulaCode = v.StandardColorCode;
                            vrt.Version = f.Version.ToString();
                            vrt.StandardFormulaCode = UsageResult.FormulaCode;
                            AddIngredients(vrt, f);
                            // No SetVolume runs before this step, so the VOC search works on the
                            // raw percentage × 10 weights after the toner renames. The variant is
                            // added only when the method returns true.
                            if (IxveTec.BuildXHSFormula(vrt, htDensities))
                            {
                                SetVolume(vrt, VolumeAdjust, htDensities);
                                vrt.TrxSolids = (string)(trx)vrt.Solids;
                                BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                                c.Add(vrt);
                            }
                        }
                        else
                        {
                            //---Setup Refinish (C-Class)
                            Models.Variants vrt = new Models.Variants();
                            vrt.FormulaCode = v.VariantColorCode;
                            vrt.Variant = (string)(trx)v.VariantDescription;
                            vrt.NavigatorNumber = (f.NavigatorNumber != null) ? f.NavigatorNumber : string.Empty;
                            vrt.LayerNumber = f.LayerNumber.ToString();
                            vrt.Notes = UsageResult.Notes;
                            vrt.RevisionDate = f.RevisionDate;
                            vrt.StandardFormulaCode = v.StandardColorCode;
                            vrt.Version = f.Version.ToString();
                            vrt.StandardFormulaCode = UsageResult.FormulaCode;
                            AddIngredients(vrt, f);
                            SetVolume(vrt, VolumeAdjust, htDensities);
                            BuildImage(vrt, fnt, UsageResult, v, CanViewPrice, CurrentUserName);
                            c.Add(vrt);
                        }
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Entry point. It searches the requested colour, then adds its sibling variants and sorts
        /// the lot. SybeRio sorts by variant description, other brands by formula code.
        /// </summary>
        public static List<Models.Variants> SearchVariants(Models.UsageResults UsageResult, decimal VolumeAdjust)
        {
            //---Build a vwSearchUsageVariants Object
            List<Models.Variants> retVrt = new List<MixLogic.ColorSearch.Models.Variants>();
            // Describes the requested colour as its own standard variant. Both the variant and
            // standard codes are the usage result's formula code.
            vwSearchUsageVariants v = new vwSearchUsageVariants();
            v.VariantColorCode = UsageResult.FormulaCode;
            // An empty variant type is replaced by the configured standard-variant text, which the
            // comparers then recognise as standard.
            v.VariantDescription = (string)((string.IsNullOrEmpty(UsageResult.VariantType)) ? (trx)ConfigurationSettings.UserInterface.Nomenclature.Text_For_Standard_Variant : (trx)UsageResult.VariantType);
            v.PaintSystemNumber = UsageResult.PaintSystemNumber;
            v.ColorFlop = UsageResult.ColorFlop;
            v.StandardColorCode = UsageResult.FormulaCode;

            //---See if User Can View Mix 
            bool CanViewPrice = UISettings.CanViewMixPrice;

            //---Call the Function To Search
            retVrt.AddRange(SearchFormulas(UsageResult, v, CanViewPrice, VolumeAdjust));

            //---Find all variants of this color.  Refinish has a column to make it easier.
            List<string> searchedVariants = new List<string>();
            // Records every formula code already produced, including "_DA" codes, so the sibling
            // pass does not search them again.
            foreach (Models.Variants vr in retVrt)
            {
                if (!searchedVariants.Contains(vr.FormulaCode))
                {
                    searchedVariants.Add(vr.FormulaCode);
                }
            }

            List<vwSearchUsageVariants> allVariants = null;

            if (Configuration.BrandConfiguration != Configuration.eBrandConfiguration.SybeRio)
            {
                // Siblings are queried only for non-SybeRio brands. For SybeRio, allVariants stays
                // null, and the next block has the same guard, so it is never read.
                allVariants = vwSearchUsageVariants.Select(new vwSearchUsageVariants.SelectParams { StandardColorCode = UsageResult.FormulaCode, PaintSystemNumber = UsageResult.PaintSystemNumber });
            }

            if (Configuration.BrandConfiguration != Configuration.eBrandConfiguration.SybeRio)
            {
                // Siblings are searched only when the query returns fewer than six rows. With six
                // or more, none are added.
                if (allVariants.Count < 6)
                {
                    foreach (vwSearchUsageVariants var in allVariants)
                    {
                        if (!searchedVariants.Contains(var.VariantColorCode))
                        {
                            retVrt.AddRange(SearchFormulas(UsageResult, var, CanViewPrice, VolumeAdjust));
                            // Marks the code as done, so a repeated code later in the list is not
                            // searched twice.
                            searchedVariants.Add(var.VariantColorCode);
                        }
                    }
                }
            }

            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.SybeRio) retVrt.Sort(CompareVariantSW);
            else retVrt.Sort(CompareVariant);

            // Compares every pair of variants. A variant whose code matches another's, ignoring
            // case, and whose layer number compares lower is marked multilayer. For layers "1" and
            // "2", only the "1" variant is flagged and the highest layer stays unmarked.
            foreach (Models.Variants vx in retVrt)
            {
                foreach (Models.Variants vc in retVrt)
                {
                    if (vx == vc)
                    {
                        continue;
                    }
                    else
                    {
                        if (string.Compare(vx.FormulaCode, vc.FormulaCode, true) == 0)
                        {
                            if (string.Compare(vx.LayerNumber, vc.LayerNumber, true) < 0)
                            {
                                vx.IsMultiLayer = true;
                            }
                        }
                    }
                }
            }
            return retVrt;

        }

        /// <summary>
        /// Standard variants sort first, based on the VariantType that BuildImage copied into each
        /// variant's UsageResult. Ties then go by formula code ignoring case, then by layer number,
        /// then by earlier revision date. The result is 0 only when all of these match.
        /// </summary>
        private static int CompareVariant(Models.Variants a, Models.Variants b)
        {
            bool a_isStandard = string.IsNullOrEmpty(a.UsageResult.VariantType) || string.Compare(a.UsageResult.VariantType, ConfigurationSettings.UserInterface.Nomenclature.Text_For_Standard_Variant, true) == 0;
            bool b_isStandard = string.IsNullOrEmpty(b.UsageResult.VariantType) || string.Compare(b.UsageResult.VariantType, ConfigurationSettings.UserInterface.Nomenclature.Text_For_Standard_Variant, true) == 0;
            if (a_isStandard && !b_isStandard) return -1;
            else if (!a_isStandard && b_isStandard) return 1;

            int res = string.Compare(a.FormulaCode, b.FormulaCode, true);
            if (res == 0) res = string.Compare(a.LayerNumber, b.LayerNumber, true);
            if (res == 0)
            {
                if (a.RevisionDate < b.RevisionDate) return -1;
                if (a.RevisionDate > b.RevisionDate) return 1;
            }

            return res;
        }

        /// <summary>
        /// Standard variants sort first here as well. Ties after the variant text fall back to
        /// formula code, layer number and revision date, as in CompareVariant.
        /// </summary>
        private static int CompareVariantSW(Models.Variants a, Models.Variants b)
        {
            bool a_isStandard = string.IsNullOrEmpty(a.UsageResult.VariantType) || string.Compare(a.UsageResult.VariantType, ConfigurationSettings.UserInterface.Nomenclature.Text_For_Standard_Variant, true) == 0;
            bool b_isStandard = string.IsNullOrEmpty(b.UsageResult.VariantType) || string.Compare(b.UsageResult.VariantType, ConfigurationSettings.UserInterface.Nomenclature.Text_For_Standard_Variant, true) == 0;
            if (a_isStandard && !b_isStandard) return -1;
            else if (!a_isStandard && b_isStandard) return 1;

            // For SybeRio the variant description is compared before the formula code.
            int res = string.Compare(a.Variant, b.Variant, true); // sort by variant description after standard
            if (res == 0)
            {
                res = string.Compare(a.FormulaCode, b.FormulaCode, true);
                if (res == 0)
                {
                    res = string.Compare(a.LayerNumber, b.LayerNumber, true);
                    if (res == 0)
                    {
                        if (a.RevisionDate < b.RevisionDate) return -1;
                        if (a.RevisionDate > b.RevisionDate) return 1;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Reads the reference colour id from the second line of a SybeRio header, either as "123"
        /// or "123 - Description". Returns 0 for other brands, for short headers or when the value
        /// is not a number.
        /// </summary>
        public static int ParseRefColorId(string headerInfo)
        {
            // Stays 0 when the brand is not SybeRio, the header is empty, or it has fewer than two
            // non-empty lines.
            int value = 0;
            if (!(String.IsNullOrEmpty(headerInfo)) && Configuration.BrandConfiguration == Configuration.eBrandConfiguration.SybeRio)
            {
                // Empty entries are dropped, so a blank first part would shift the colour number
                // to index 0 and index 1 would be a different line.
                string[] areas = headerInfo.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                if (areas.Length >= 2)
                {
                    //First Area Should be Paint System
                    if (!(int.TryParse(areas[1].Trim(), out value)))
                    {//--Maybe Its a Ref Color with a Description to the Right num - Desc
                        // A failed TryParse sets value to 0 before this fallback. For example,
                        // "123 - Pearl" splits into "123 " and " Pearl", and the first part parses
                        // as 123 because the default integer style allows trailing spaces. Text
                        // with no leading number leaves 0.
                        string[] areaNum = areas[1].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                        if (areaNum.Length >= 1) int.TryParse(areaNum[0], out value);
                    }
                }
            }
            return value;
        }
    }
}

/*
 * Expands one product into the list of ratio combinations offered for it. Each row of
 * vwSearchProductRatios for the product becomes a model entry with up to four ingredient slots, a
 * readable Ratio string and an Ingredients text. When the entry's base ratio has additive rows in
 * vwSearchRatioAdditives, the plain entry is dropped and replaced by one entry per additive
 * amount. A fixed additive ratio gives one entry, and a zero ratio gives one entry per step across
 * the additive's range. Descriptions for slots two to four and for additives are looked up in
 * vwSearchAllProducts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace MixLogic.PrimersClears.Data
{
    internal class PrimerSearchRatioSelector
    {
        /// <summary>
        /// Returns an empty list for a null product, or for one with no ProductNumber, before any
        /// query runs. Entries follow the order of the ratio rows, and within a row the order of
        /// its additive rows.
        /// </summary>
        public static List<Models.PrimerSearchRatioSelector> PrimersClears(Models.SelectProduct Product)
        {
            var synSets = new List<Models.PrimerSearchRatioSelector>();
            if (Product == null || string.IsNullOrEmpty(Product.ProductNumber)) return synSets;
            var productAlternatesSelectParams = new MixLogicData.Manager.vwSearchProductRatios.SelectParams();
            // Only ratios whose first slot is this product are requested.
            productAlternatesSelectParams.ProductNumber_01 = Product.ProductNumber;
            var productAlternatesVwSearchProductAlternates = MixLogicData.Manager.vwSearchProductRatios.Select(productAlternatesSelectParams);
            foreach (MixLogicData.Manager.vwSearchProductRatios productAlternatesVwSearchProductAlternates1 in productAlternatesVwSearchProductAlternates)
            {
                Models.PrimerSearchRatioSelector value = new Models.PrimerSearchRatioSelector();
                { var withBlock = value;
                    // A missing base ratio, slot 2 to 4 ratio or tolerance becomes zero, so the
                    // checks below can treat zero as an unused slot. Slot 1 values are copied as
                    // they come.
                    withBlock.BaseRatioNumber = productAlternatesVwSearchProductAlternates1.BaseRatioNumber ?? 0;
                    withBlock.CombinationNumber = productAlternatesVwSearchProductAlternates1.CombinationNumber;
                    withBlock.ComputationRule_01 = productAlternatesVwSearchProductAlternates1.ComputationRule_01;
                    withBlock.ComputationRule_02 = productAlternatesVwSearchProductAlternates1.ComputationRule_02;
                    withBlock.ComputationRule_03 = productAlternatesVwSearchProductAlternates1.ComputationRule_03;
                    withBlock.ComputationRule_04 = productAlternatesVwSearchProductAlternates1.ComputationRule_04;
                    // Descriptive fields come from the selected product, not from the ratio row.
                    withBlock.ProductCategoryDescription = Product.ProductCategoryDescription;
                    withBlock.ProductCategoryNumber = Product.ProductCategoryNumber;
                    withBlock.ProductDescription = Product.ProductDescription;
                    withBlock.ProductNumber = Product.ProductNumber;
                    withBlock.ProductNumber_01 = productAlternatesVwSearchProductAlternates1.ProductNumber_01;
                    withBlock.ProductNumber_02 = productAlternatesVwSearchProductAlternates1.ProductNumber_02;
                    withBlock.ProductNumber_03 = productAlternatesVwSearchProductAlternates1.ProductNumber_03;
                    withBlock.ProductNumber_04 = productAlternatesVwSearchProductAlternates1.ProductNumber_04;
                    withBlock.ProductShortDescription = Product.ProductShortDescription;
                    withBlock.ProportionalMeasure_01 = productAlternatesVwSearchProductAlternates1.ProportionalMeasure_01;
                    withBlock.ProportionalMeasure_02 = productAlternatesVwSearchProductAlternates1.ProportionalMeasure_02;
                    withBlock.ProportionalMeasure_03 = productAlternatesVwSearchProductAlternates1.ProportionalMeasure_03;
                    withBlock.ProportionalMeasure_04 = productAlternatesVwSearchProductAlternates1.ProportionalMeasure_04;
                    withBlock.QuantitativeMeasure_01 = productAlternatesVwSearchProductAlternates1.QuantitativeMeasure_01;
                    withBlock.QuantitativeMeasure_02 = productAlternatesVwSearchProductAlternates1.QuantitativeMeasure_02;
                    withBlock.QuantitativeMeasure_03 = productAlternatesVwSearchProductAlternates1.QuantitativeMeasure_03;
                    withBlock.QuantitativeMeasure_04 = productAlternatesVwSearchProductAlternates1.QuantitativeMeasure_04;
                    withBlock.Ratio_01 = productAlternatesVwSearchProductAlternates1.Ratio_01;
                    withBlock.Ratio_02 = productAlternatesVwSearchProductAlternates1.Ratio_02 ?? decimal.Zero;
                    withBlock.Ratio_03 = productAlternatesVwSearchProductAlternates1.Ratio_03 ?? decimal.Zero;
                    withBlock.Ratio_04 = productAlternatesVwSearchProductAlternates1.Ratio_04 ?? decimal.Zero;
                    withBlock.StandardDescription = productAlternatesVwSearchProductAlternates1.StandardDescription;
                    withBlock.ToleranceOverPercent_01 = productAlternatesVwSearchProductAlternates1.ToleranceOverPercent_01;
                    withBlock.ToleranceOverPercent_02 = productAlternatesVwSearchProductAlternates1.ToleranceOverPercent_02 ?? 0;
                    withBlock.ToleranceOverPercent_03 = productAlternatesVwSearchProductAlternates1.ToleranceOverPercent_03 ?? 0;
                    withBlock.ToleranceOverPercent_04 = productAlternatesVwSearchProductAlternates1.ToleranceOverPercent_04 ?? 0;
                    withBlock.ToleranceUnderPercent_01 = productAlternatesVwSearchProductAlternates1.ToleranceUnderPercent_01;
                    withBlock.ToleranceUnderPercent_02 = productAlternatesVwSearchProductAlternates1.ToleranceUnderPercent_02 ?? 0;
                    withBlock.ToleranceUnderPercent_03 = productAlternatesVwSearchProductAlternates1.ToleranceUnderPercent_03 ?? 0;
                    withBlock.ToleranceUnderPercent_04 = productAlternatesVwSearchProductAlternates1.ToleranceUnderPercent_04 ?? 0;
                    withBlock.ProductRatiosDescription = productAlternatesVwSearchProductAlternates1.ProductRatiosDescription;
                }

                // Ratio and Ingredients are built per row from fresh builders, and ingredient
                // lines are joined with CRLF.
                StringBuilder ratioBuilder = new StringBuilder();
                StringBuilder productsBuilder = new StringBuilder();
                ratioBuilder.Append(MixLogic.CrossOver.Data.FormatRatioNumber(productAlternatesVwSearchProductAlternates1.Ratio_01));
                // The slot 1 ingredient line pairs the row's ProductNumber_01 with the selected
                // product's description, without a lookup.
                productsBuilder.Append(productAlternatesVwSearchProductAlternates1.ProductNumber_01 + " " + value.ProductDescription);
                // A zero ratio marks an unused slot, so it adds neither ratio text nor an
                // ingredient line. Example: ratios 4, 1, 0, 0 with slot 2 in Percent give the
                // formatted 4, then " : ", the formatted 1 and "%".
                if (value.Ratio_02 != decimal.Zero)
                {
                    var ProductsVwAllProduct = MixLogicData.Manager.vwSearchAllProducts.SelectFirst(ProductNumber: productAlternatesVwSearchProductAlternates1.ProductNumber_02);
                    // If the product is not found, its ingredient line is left out, but the ratio
                    // text is still appended.
                    if (ProductsVwAllProduct is object)
                        productsBuilder.AppendFormat("\r\n{0} {1}", ProductsVwAllProduct.ProductNumber, ProductsVwAllProduct.ProductDescription);
                    if (value.ProportionalMeasure_02 == "Percent")
                    {
                        ratioBuilder.Append(" : " + MixLogic.CrossOver.Data.FormatRatioNumber(value.Ratio_02) + "%");
                    }
                    else
                    {
                        ratioBuilder.Append(" : " + MixLogic.CrossOver.Data.FormatRatioNumber(value.Ratio_02));
                    }
                }

                // Slots 3 and 4 repeat the slot 2 rules, each with its own fields.
                if (value.Ratio_03 != decimal.Zero)
                {
                    var ProductsVwAllProduct = MixLogicData.Manager.vwSearchAllProducts.SelectFirst(ProductNumber: productAlternatesVwSearchProductAlternates1.ProductNumber_03);
                    if (ProductsVwAllProduct is object)
                        productsBuilder.AppendFormat("\r\n{0} {1}", ProductsVwAllProduct.ProductNumber, ProductsVwAllProduct.ProductDescription);
                    if (value.ProportionalMeasure_03 == "Percent")
                    {
                        ratioBuilder.Append(" : " + MixLogic.CrossOver.Data.FormatRatioNumber(value.Ratio_03) + "%");
                    }
                    else
                    {
                        ratioBuilder.Append(" : " + MixLogic.CrossOver.Data.FormatRatioNumber(value.Ratio_03));
                    }
                }

                if (value.Ratio_04 != decimal.Zero)
                {
                    var ProductsVwAllProduct = MixLogicData.Manager.vwSearchAllProducts.SelectFirst(ProductNumber: productAlternatesVwSearchProductAlternates1.ProductNumber_04);
                    if (ProductsVwAllProduct is object)
                        productsBuilder.AppendFormat("\r\n{0} {1}", ProductsVwAllProduct.ProductNumber, ProductsVwAllProduct.ProductDescription);
                    if (value.ProportionalMeasure_04 == "Percent")
                    {
                        ratioBuilder.Append(" : " + MixLogic.CrossOver.Data.FormatRatioNumber(value.Ratio_04) + "%");
                    }
                    else
                    {
                        ratioBuilder.Append(" : " + MixLogic.CrossOver.Data.FormatRatioNumber(value.Ratio_04));
                    }
                }

                value.Ratio = ratioBuilder.ToString();
                value.Ingredients = productsBuilder.ToString();
                // The plain combination is added first and stays only if its base ratio has no
                // additive rows.
                synSets.Add(value);
                // Additives are looked up by the combination's base ratio number, which is zero
                // when the ratio row had none.
                var proportionBaseRatioSelectParams = new MixLogicData.Manager.vwSearchRatioAdditives.SelectParams();
                proportionBaseRatioSelectParams.BaseRatioNumber = value.BaseRatioNumber;
                var proportionBaseRatioVwSearchRatioAdditives = MixLogicData.Manager.vwSearchRatioAdditives.Select(proportionBaseRatioSelectParams);
                foreach (MixLogicData.Manager.vwSearchRatioAdditives proportionBaseRatioVwSearchRatioAdditives1 in proportionBaseRatioVwSearchRatioAdditives)
                {
                    // The first additive row removes the plain combination, and later rows find it
                    // already gone.
                    if (synSets.Contains(value))
                    {
                        synSets.Remove(value);
                    }

                    // An additive whose product is not found gets no description.
                    string ProductDescription = MixLogicData.Manager.vwSearchAllProducts.SelectFirst(ProductNumber: proportionBaseRatioVwSearchRatioAdditives1.ProductNumber)?.ProductDescription;
                    var additive = new Models.PrimerSearchRatioSelector.Additive()
                    {
                        BaseRatioNumber = proportionBaseRatioVwSearchRatioAdditives1.BaseRatioNumber ?? 0,
                        ComputationRule = proportionBaseRatioVwSearchRatioAdditives1.ComputationRule,
                        ProductNumber = proportionBaseRatioVwSearchRatioAdditives1.ProductNumber,
                        ProportionalMeasure = proportionBaseRatioVwSearchRatioAdditives1.ProportionalMeasure,
                        QuantitativeMeasure = proportionBaseRatioVwSearchRatioAdditives1.QuantitativeMeasure,
                        RangeHigh = proportionBaseRatioVwSearchRatioAdditives1.RangeHigh ?? 0,
                        RangeLow = proportionBaseRatioVwSearchRatioAdditives1.RangeLow ?? 0,
                        Ratio = proportionBaseRatioVwSearchRatioAdditives1.Ratio,
                        Sequence = proportionBaseRatioVwSearchRatioAdditives1.Sequence,
                        ProductDescription = ProductDescription
                    };
                    if (additive.RangeLow != 0)
                    {
                        if (synSets.Contains(value))
                        {
                            synSets.Remove(value);
                        }
                    }

                    // A nonzero fixed ratio gives exactly one entry. Each entry is cloned from the
                    // plain combination, so its ratio and ingredient text carry only this one
                    // additive, never those of earlier additive rows.
                    if (proportionBaseRatioVwSearchRatioAdditives1.Ratio != decimal.Zero)
                    {
                        var synSet = value.CloneMembers();
                        if (additive.ProportionalMeasure == "Percent")
                        {
                            // Percent additives appear in parentheses after the ratio, and others
                            // are appended as another " : " term.
                            synSet.Ratio = synSet.Ratio + " (" + MixLogic.CrossOver.Data.FormatRatioNumber(additive.Ratio) + "%)";
                        }
                        else
                        {
                            synSet.Ratio = synSet.Ratio + " : " + MixLogic.CrossOver.Data.FormatRatioNumber(additive.Ratio);
                        }

                        // A missing additive description leaves just the product number and a
                        // space.
                        synSet.Ingredients += "\r\n" + additive.ProductNumber + " " + additive.ProductDescription;
                        synSet.Additives.Add(additive);
                        synSets.Add(synSet);
                    }
                    else
                    {
                        // A zero ratio means the amount is picked from RangeLow to RangeHigh
                        // inclusive, in steps of 5, or 1 when RangeHigh is below 5. Example: range
                        // 0 to 20 gives 5, 10, 15 and 20; range 2 to 12 gives 2, 7 and 12; range 1
                        // to 3 gives 1, 2 and 3.
                        int step = 5;
                        if (additive.RangeHigh < 5) step = 1;
                        for (int ratioIndex = additive.RangeLow, loopTo = additive.RangeHigh; ratioIndex <= loopTo; ratioIndex += step)
                        {
                            // Zero is never offered. A range of 0 to 0, or a low bound above the
                            // high one, therefore yields no entry, even though the plain
                            // combination is already removed.
                            if (ratioIndex == 0)
                            {
                            }
                            else
                            {
                                var synSet = value.CloneMembers();
                                if (additive.ProportionalMeasure == "Percent")
                                {
                                    synSet.Ratio = synSet.Ratio + " (" + MixLogic.CrossOver.Data.FormatRatioNumber(ratioIndex) + "%)";
                                }
                                else
                                {
                                    synSet.Ratio = synSet.Ratio + " : " + MixLogic.CrossOver.Data.FormatRatioNumber(ratioIndex);
                                }

                                synSet.Ingredients += "\r\n" + additive.ProductNumber + " " + additive.ProductDescription;
                                var newAdditive = ObjectCopier.Clone(additive);
                                // The step value becomes the additive's Ratio on this entry, while
                                // its range fields keep the row's values.
                                newAdditive.Ratio = ratioIndex;
                                synSet.Additives.Add(newAdditive);
                                synSets.Add(synSet);
                            }
                        }
                    }
                }
            }

            // A product with no ratio rows yields an empty list.
            return synSets;
        }
    }
}

/*
 * Builds the list of mixing-ratio choices for a paint system. Each row of vwSearchColorRatios
 * becomes one entry whose Ratio text joins up to four component ratios and whose Ingredients text
 * lists the paint system and each component product. When the row's base ratio has additives in
 * vwSearchRatioAdditives, that plain entry is replaced by copies: one per fixed-ratio additive, or
 * one per 5-step value across the range of an additive whose ratio is zero. On IxveTec
 * installations, results for system "9" are then filtered or reordered around BCA-200, using
 * solids flags that the Variants overload derives.
 */
using ApplicationIntegration;
using MixLogic.ColorSearch.Models;
using static MixLogicData.Manager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MixLogic.ColorSearch.Data
{
  class ColorSearchRatioSelector
  {
        // returns a list of color ratios for a variant

        public static List<MixLogic.ColorSearch.Models.ColorSearchRatioSelector> ColorRatios(string PaintSystemNumber, string PaintSystemDescription,bool IsHighSolids, bool AllowBCA200)
        {
            // Entries are appended in view row order; the removals and re-adds below change that
            // order.
            var colorRatios = new List<MixLogic.ColorSearch.Models.ColorSearchRatioSelector>();
            var searchParams = new vwSearchColorRatios.SelectParams();

            searchParams.PaintSystemNumber = PaintSystemNumber;

            var results = vwSearchColorRatios.Select(searchParams);
            foreach (vwSearchColorRatios result in results)
            {
                // Ratios 2–4 and their tolerances are nullable in the view and coalesced to 0, so
                // a missing component reads as absent in the != 0 checks below. The product number
                // and description fields take the passed-in paint system values, while
                // ProductNumber_01 comes from the row.
                var colorRatio = new MixLogic.ColorSearch.Models.ColorSearchRatioSelector()
                {
                    BaseRatioNumber = result.BaseRatioNumber ?? 0,
                    CombinationNumber = result.CombinationNumber,
                    ComputationRule_01 = result.ComputationRule_01,
                    ComputationRule_02 = result.ComputationRule_02,
                    ComputationRule_03 = result.ComputationRule_03,
                    ComputationRule_04 = result.ComputationRule_04,
                    ProductCategoryDescription = PaintSystemDescription,
                    ProductCategoryNumber = PaintSystemNumber,
                    ProductDescription = PaintSystemDescription,
                    ProductNumber = PaintSystemNumber,
                    ProductNumber_01 = result.PaintSystemNumber,
                    ProductNumber_02 = result.ProductNumber_02,
                    ProductNumber_03 = result.ProductNumber_03,
                    ProductNumber_04 = result.ProductNumber_04,
                    ProductShortDescription = PaintSystemDescription,
                    ProportionalMeasure_01 = result.ProportionalMeasure_01,
                    ProportionalMeasure_02 = result.ProportionalMeasure_02,
                    ProportionalMeasure_03 = result.ProportionalMeasure_03,
                    ProportionalMeasure_04 = result.ProportionalMeasure_04,
                    QuantitativeMeasure_01 = result.QuantitativeMeasure_01,
                    QuantitativeMeasure_02 = result.QuantitativeMeasure_02,
                    QuantitativeMeasure_03 = result.QuantitativeMeasure_03,
                    QuantitativeMeasure_04 = result.QuantitativeMeasure_04,
                    Ratio_01 = result.Ratio_01,
                    Ratio_02 = result.Ratio_02 ?? 0.0M,
                    Ratio_03 = result.Ratio_03 ?? 0.0M,
                    Ratio_04 = result.Ratio_04 ?? 0.0M,
                    StandardDescription = result.StandardDescription,
                    ToleranceOverPercent_01 = result.ToleranceOverPercent_01,
                    ToleranceOverPercent_02 = result.ToleranceOverPercent_02 ?? 0,
                    ToleranceOverPercent_03 = result.ToleranceOverPercent_03 ?? 0,
                    ToleranceOverPercent_04 = result.ToleranceOverPercent_04 ?? 0,
                    ToleranceUnderPercent_01 = result.ToleranceUnderPercent_01,
                    ToleranceUnderPercent_02 = result.ToleranceUnderPercent_02 ?? 0,
                    ToleranceUnderPercent_03 = result.ToleranceUnderPercent_03 ?? 0,
                    ToleranceUnderPercent_04 = result.ToleranceUnderPercent_04 ?? 0,
                    ColorRatiosDescription=string.IsNullOrEmpty(result.ColorRatiosDescription)?"":result.ColorRatiosDescription,
                };

                var computedRatio = new StringBuilder();
                var computedHint = new StringBuilder();

                //have to save all three hints

                computedRatio.Append(CrossOver.Data.FormatRatioNumber(result.Ratio_01));
                // The hint starts with the paint system description, and each component found
                // below adds a CRLF-separated "number description" line.
                computedHint.Append(PaintSystemDescription);


                // A zero ratio skips both the product lookup and the ratio text, so the string has
                // one ": " part per non-zero component.
                if (colorRatio.Ratio_02 != 0)
                {
                    var product = vwSearchAllProducts.SelectFirst(ProductNumber: result.ProductNumber_02);
                    // A component whose product is not found still adds its ratio but no
                    // ingredient line.
                    if (product != null) computedHint.Append($"\r\n{product.ProductNumber} {product.ProductDescription}");

                    // handle percentage on a case per case basis
                    if (colorRatio.ProportionalMeasure_02 == "Percent")
                    {

                        computedRatio.Append(" : " + CrossOver.Data.FormatRatioNumber(colorRatio.Ratio_02) + "%");
                    }
                    else
                    {
                        computedRatio.Append(" : " + CrossOver.Data.FormatRatioNumber(colorRatio.Ratio_02) + "");
                    }
                }

                if (colorRatio.Ratio_03 != 0)
                {
                    var product = vwSearchAllProducts.SelectFirst(ProductNumber: result.ProductNumber_03);
                    if (product != null) computedHint.Append($"\r\n{product.ProductNumber} {product.ProductDescription}");

                    // handle percentage on a case per case basis
                    if (colorRatio.ProportionalMeasure_03 == "Percent")
                    {

                        computedRatio.Append(" : " + CrossOver.Data.FormatRatioNumber(colorRatio.Ratio_03) + "%");

                    }
                    else
                    {

                        computedRatio.Append(" : " + CrossOver.Data.FormatRatioNumber(colorRatio.Ratio_03) + "");

                    }
                }

                if (colorRatio.Ratio_04 != 0)
                {
                    var product = vwSearchAllProducts.SelectFirst(ProductNumber: result.ProductNumber_04);
                    if (product != null) computedHint.Append($"\r\n{product.ProductNumber} {product.ProductDescription}");
                    // handle percentage on a case per case basis
                    if (colorRatio.ProportionalMeasure_04 == "Percent")
                    {

                        computedRatio.Append(" : " + CrossOver.Data.FormatRatioNumber(colorRatio.Ratio_04) + "%");
                    }
                    else
                    {
                        computedRatio.Append(" : " + CrossOver.Data.FormatRatioNumber(colorRatio.Ratio_04) + "");

                    }
                }

                // Example: if FormatRatioNumber renders 4, 1 and 10 plainly, then Ratio_01 4,
                // Ratio_02 1 (not Percent) and Ratio_03 10 with ProportionalMeasure_03 "Percent"
                // give "4 : 1 : 10%".
                colorRatio.Ratio = computedRatio.ToString();
                colorRatio.Ingredients = computedHint.ToString();

                // The base entry is added before the additives are known and is taken out again
                // below if any exist.
                colorRatios.Add(colorRatio);

                var queryParams = new vwSearchRatioAdditives.SelectParams();
                queryParams.BaseRatioNumber = colorRatio.BaseRatioNumber;

                // Runs one query per ratio row; an empty result leaves the base entry as the only
                // entry for that row.
                var queryResults = vwSearchRatioAdditives.Select(queryParams);
                foreach (MixLogicData.Manager.vwSearchRatioAdditives queryResult in queryResults)
                {
                    // The first additive row removes the base entry, so a base ratio with
                    // additives is represented only by the copies built below.
                    if (colorRatios.Contains(colorRatio))
                    {
                        colorRatios.Remove(colorRatio);
                    }

                    var completeAdditive = CrossOver.Data.GetCompleteProduct(queryResult.ProductNumber);

                    var addAdditive = new MixLogic.ColorSearch.Models.ColorSearchRatioSelector.Additive()
                    {
                        BaseRatioNumber = queryResult.BaseRatioNumber ?? 0,
                        ComputationRule = queryResult.ComputationRule,
                        ProductNumber = queryResult.ProductNumber,
                        ProportionalMeasure = queryResult.ProportionalMeasure,
                        QuantitativeMeasure = queryResult.QuantitativeMeasure,
                        RangeHigh = queryResult.RangeHigh ?? 0,
                        RangeLow = queryResult.RangeLow ?? 0,
                        Ratio = queryResult.Ratio,
                        Sequence = queryResult.Sequence,
                        ProductDescription = completeAdditive.ProductDescription,
                    };
                    if (addAdditive.RangeLow != 0)
                    {
                        if (colorRatios.Contains(colorRatio))
                        {
                            colorRatios.Remove(colorRatio);
                        }
                    }

                    // A non-zero additive ratio yields a single copy: Percent measures append "
                    // (x%)", others append " : x", and the additive's number and description are
                    // added to the ingredients.
                    if (queryResult.Ratio != 0)
                    {
                        // Copies start from this row's base entry, not from earlier copies, so
                        // text from one additive is never appended onto another's.
                        var k = colorRatio.CloneMembers();

                        if ( addAdditive.ProportionalMeasure == "Percent")
                        {
                            k.Ratio = k.Ratio + " (" + CrossOver.Data.FormatRatioNumber(addAdditive.Ratio) + "%)";
                        }
                        else
                        {
                            k.Ratio = k.Ratio + " : " + CrossOver.Data.FormatRatioNumber(addAdditive.Ratio) + "";
                        }
                        

                        k.Ingredients = $"{k.Ingredients}\r\n{addAdditive.ProductNumber} {addAdditive.ProductDescription}";

                        k.Additives.Add(addAdditive);

                        colorRatios.Add(k);

                    }

                    else

                    {
                        // computation rule zero iterate
                        for (int i = addAdditive.RangeLow; i <= addAdditive.RangeHigh; i += 5)
                        {
                            // Example: RangeLow 0 and RangeHigh 15 run i = 0, 5, 10, 15; 0 is
                            // skipped, giving three entries. If RangeLow exceeds RangeHigh, or
                            // both are 0, no entry is made and the base entry stays removed.
                            if (i == 0) continue;

                            var j = colorRatio.CloneMembers();

                            if (addAdditive.ProportionalMeasure == "Percent")
                            {
                                j.Ratio = j.Ratio + " (" + CrossOver.Data.FormatRatioNumber(i) + "%)";
                            }
                            else
                            {
                                j.Ratio = j.Ratio + " : " + CrossOver.Data.FormatRatioNumber(i) + "";
                            }

                            j.Ingredients = $"{j.Ingredients}\r\n{addAdditive.ProductNumber} {addAdditive.ProductDescription}";

                            // Each step attaches its own copy of the additive, with Ratio set to
                            // the step value i.
                            var clone = ObjectCopier.Clone(addAdditive);
                            clone.Ratio = i;

                            j.Additives.Add(clone);

                            colorRatios.Add(j);
                        }
                    }

                }


            }

            // filter ratios if this happens to be a ixvetec system
            if (ApplicationIntegration.MixLogix.Settings.IsIxveTec)
            {
                // Filtering happens only with IsIxveTec and system "9"; other systems and
                // installations get the list back unfiltered.
                if (PaintSystemNumber== "9" && IsHighSolids)
                {
                    // remove all ratios that do not have BCA-200
                    foreach (MixLogic.ColorSearch.Models.ColorSearchRatioSelector selector in colorRatios.ToArray())
                    {
                        // The comparison ignores case; entries whose second product is anything
                        // else, including null, are dropped.
                        if (string.Compare(selector.ProductNumber_02, "BCA-200", true)!=0)
                        {
                            colorRatios.Remove(selector);
                        }
                    }
                }
                else 
                if (PaintSystemNumber == "9")
                {
                    //System: Non HS System, 9
                    //Accelerator BCA-200 ---  ratios with BCA-200 are moved to the end of the list,
                    //or removed when BCA-200 is not allowed.

                    foreach (MixLogic.ColorSearch.Models.ColorSearchRatioSelector selector in colorRatios.ToArray())
                    {
                        // Both loops walk a ToArray snapshot, so removing from colorRatios inside
                        // them does not break enumeration. Removed BCA-200 entries are re-added at
                        // the end in their original relative order, and the other entries keep
                        // theirs.
                        if (string.Compare(selector.ProductNumber_02, "BCA-200", true) ==0)
                        {
                            //remove it from list
                            colorRatios.Remove(selector);

                            if (AllowBCA200)
                            {
                                //add it back in at end
                                colorRatios.Add(selector);
                            }
                        }
                    }

                }
            }

            return colorRatios;

        }

        /// <summary>
        /// The solids text drives the filter: "High Solids" (any case) sets IsHighSolids, and only
        /// "XHS" (any case) clears AllowBCA200. Any other value, including null, gives false and
        /// true.
        /// </summary>
        public static List<MixLogic.ColorSearch.Models.ColorSearchRatioSelector> ColorRatios(MixLogic.ColorSearch.Models.Variants Variant)

        {
            bool IsHighSolids = (string.Compare(Variant.Solids, "High Solids", true) == 0);
            bool AllowBCA200 = (string.Compare(Variant.Solids, "XHS", true) != 0);

            // Paint system number and description come from the variant's UsageResult.
            return ColorRatios(Variant.UsageResult.PaintSystemNumber, Variant.UsageResult.PaintSystemDescription, IsHighSolids, AllowBCA200);

        }
    }
}

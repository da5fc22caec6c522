/*
 * Turns a queued mix and a label layout into one delimited string for a label printer. The
 * constructor can first rescale the item's formula to its requested amount and copy every target
 * weight into the actual weight, so the label shows the planned mix rather than what was poured.
 * BuildPrintString writes a header of printer name, orientation and size, then sorts the layout's
 * fields by page. It emits one tab-led record per field, with a form feed between pages. Each
 * record holds the field's position and size and its text resolved from the queue item, and text
 * fields add their font and colour settings; PrinterString escapes ampersands in every piece.
 */
using System;
using System.Collections.Generic;

namespace MixLogic.Reports
{
    using MixLogic.Reports.UniversalObject;
    using ao;
    using PaintObject;
    using SettingsClasses;
    using static UserData.Manager;

    /// <summary>
    /// Keeps no state of its own; the constructor works on the QueueItem passed in and changes its
    /// formula in place.
    /// </summary>
    class MixLabel
    {
        /// <summary>
        /// Collects output pieces in order. Each piece has every '&amp;' replaced by '!AMP!', so a
        /// literal ampersand in a value cannot be read as the separator that append adds.
        /// </summary>
        private class PrinterString
        {
            private List<string> parameters = new List<string>();

            /// <summary>
            /// Counts pieces, not characters; once the five header pieces are added it is above
            /// zero.
            /// </summary>
            public int Length { get { return this.parameters.Count; } }

            /// <summary>
            /// Adds a header value terminated by '&amp;', e.g. a printer name 'P&amp;Q' becomes
            /// 'P!AMP!Q&amp;'.
            /// </summary>
            public void append(string k)
            {
                this.parameters.Add(k.Replace("&", "!AMP!") + "&");
            }

            /// <summary>
            /// Adds a piece with no terminator; used for tabs, form feeds, orientation markers and
            /// field records, whose own parts are split by '~'.
            /// </summary>
            public void add(string r)
            {
                this.parameters.Add(r.Replace("&", "!AMP!"));
            }

            /// <summary>
            /// Joins the pieces with nothing between them, since the separators are already inside
            /// the pieces.
            /// </summary>
            public override string ToString()
            {
                return string.Concat(this.parameters.ToArray());
            }
        }

        /// <summary>
        /// When ShowMixedAmount is false, the formula is rebuilt for qi.Amount and every actual
        /// weight is overwritten with its target, changing qi.Formula in place. When it is true,
        /// the poured weights are left as they are.
        /// </summary>
        public MixLabel(QueueItem qi, bool ShowMixedAmount, List<Printer> Labels)
        {
            if (!ShowMixedAmount)
            {
                // Order matters: the base ingredients are computed and scaled to qi.Amount with a
                // one-liter reference first, and only then are targets copied into actual weights,
                // so the copies hold the scaled values.
                qi.Formula.CalculateBaseIngredients();
                qi.Formula.RecalculateByAmount("Color", qi.Amount, UOM.CreateOneLiter(), 2);
                foreach (FormulaColorant colorant in qi.Formula.Colorants)
                {
                    colorant.ActualGrams = colorant.TargetGrams;
                }

                // The product ingredient and the RTS ingredients get the same copy, so every
                // weight column and price on the label works from targets.
                qi.Formula.Ratio.ProductIngredient.ActualGrams = qi.Formula.Ratio.ProductIngredient.TargetGrams;
                foreach (PaintObject.Ingredient i in qi.Formula.Ratio.RTSIngredients)
                {
                    i.ActualGrams = i.TargetGrams;
                }

                // Called last, after all actual weights have been set.
                qi.Formula.UpdateStockInfo();
            }
        }

        /// <summary>
        /// Orders fields by page number alone, returning -1, 0 or 1. List.Sort is not stable, so
        /// fields on the same page may come out in a different order than in the layout.
        /// </summary>
        private int LabelFieldSorter(LabelField x, LabelField y)
        {
            int xi = 0;
            int yi = 0;

            xi = x.PageNumber;
            yi = y.PageNumber;

            if (xi < yi) return -1;
            else if (xi > yi) return 1;
            else return 0;
        }        

        /// <summary>
        /// Returns an empty string when lh or qi is null; otherwise the header pieces, then per
        /// field an optional form feed, a tab and a record. lso is read without a null check, so it
        /// must be set. Sorting reorders lh.LabelFields in place.
        /// </summary>
        private string BuildPrintString(LabelHeader lh, LabelStyleOption lso, QueueItem qi, string ShopName, bool UseOwnPricing, string PricingRegion, bool ShowPrices)
        {
            PrinterString printerString = new PrinterString();

            if (lh != null && qi != null)
            {
                printerString.append(lh.PrinterName);
                // Writes the negation of Portrait, so a landscape layout writes 'True' and a
                // portrait one 'False'.
                printerString.append((!lso.Portrait).ToString());
                printerString.append(lso.Height.ToString());
                printerString.append(lso.Width.ToString());
                printerString.append("0");


                // Sorting first groups each page's fields together, so the page check below emits
                // one form feed per page change instead of one each time pages alternate.
                lh.LabelFields.Sort(LabelFieldSorter);

                // -1 means no field has been seen yet, so the first field sets the page without
                // triggering a break.
                int currentPage = -1;

                foreach (LabelField lf in lh.LabelFields)
                {
                    if (currentPage == -1)
                    {
                        currentPage = lf.PageNumber;
                    }

                    if (currentPage != lf.PageNumber)
                    {
                        // The form feed is its own piece placed before the field's tab; e.g.
                        // fields on pages 1, 1, 2 produce tab, record, tab, record, form feed,
                        // tab, record.
                        printerString.add("\f");
                        currentPage = lf.PageNumber;
                    }

                    // Starts empty, so a case that sets nothing, such as density with zero volume,
                    // still emits a record with empty text.
                    string tmp = "";
                
                    // Names match case-insensitively and with spaces removed, so 'Mix Weight' and
                    // 'mixweight' reach the same case.
                    switch (lf.Name.ToLower().Replace(" ", ""))
                    {
                        // Orientation markers get a tab and a bare marker; continue then skips the
                        // record code at the bottom, so they carry no position or font data.
                        case "portrait":
                            
                            if (printerString.Length > 0)
                            {
                                printerString.add("\t");
                            }

                            printerString.add("#portrait#");
                            continue;
                        case "landscape":

                            if (printerString.Length > 0)
                            {
                                printerString.add("\t");
                            }

                            printerString.add("#landscape#");
                            continue;
                        case "image":
                            // For image fields the text slot carries the reference code rather
                            // than display text.
                            tmp = lf.ReferenceCode;
                            break;
                        case "text":
                            tmp = lf.ExampleText;
                            break;
                        case "line":
                            // Line fields carry the literal text 'line'; their record below holds
                            // only geometry and this text.
                            tmp = "line";
                            break;
                        case "justmixlogicnumber":
                            tmp = qi.MixLogicCode;
                            break;
                        // Appends the color map when present, e.g. code 'A12' with map 'M3' gives
                        // 'A12, M3'; justmixlogicnumber above stops at the code.
                        case "mixlogicnumber":
                            tmp = qi.MixLogicCode;

                            if (qi.Usage.ColorMap != "")
                            {
                                tmp = tmp + ", " + qi.Usage.ColorMap;
                            }
                            break;
                        case "navigatornumber":
                            // tmp is still empty here, so the result is just the color map.
                            tmp += qi.Usage.ColorMap;
                            break;
                        case "constructionyear":
                            tmp = qi.Usage.YearFirstUsed;
                            break;
                        case "manufacturer":
                            tmp = qi.Usage.Make;
                            break;
                        case "manufacturercode":
                            tmp = qi.Usage.ColorCode;
                            break;
                        case "variantcode":
                            tmp = qi.Usage.trxVariantDescription;
                            break;
                        case "colorname":
                            tmp = qi.Usage.ColorDescription;
                            break;
                        case "paintsystem":
                            tmp = qi.MixProduct;
                            break;
                        case "quantitytomfr":
                            // The requested amount with two decimals followed by the measure name,
                            // singular when the units are exactly 1.
                            tmp = qi.Amount.Display("F2");
                            break;
                        case "density":
                            // Weight comes from ActualWeightOfMix, which is assumed to be in
                            // grams. The volume in liters is multiplied by 1000, so the result is
                            // g per ml, e.g. 1200 g / (1 L × 1000) = 1.20. A zero volume leaves
                            // the field empty.
                            decimal a = qi.Formula.ActualWeightOfMix();
                            decimal v = (qi.Formula.CurrentVolumeofMix(UOM.CreateOneLiter().Measure).Units) * (decimal)1000.00;
                            if (v != 0.0M)
                            {
                                tmp = ((decimal.Divide(a, v)).ToString("F2"));
                            }
                            break;
                        case "mixweight":
                            tmp = qi.Formula.ActualWeightOfMix().ToString("F1");
                            break;
                        case "companyname":
                            tmp = ShopName;
                            break;
                        case "productline":
                            tmp = qi.MixProduct;
                            break;
                        case "volume":
                            // Until something is poured (AmountPoured is zero), the requested
                            // amount is shown instead; that branch always uses the measure's
                            // plural, even for 1.00, while Display picks singular or plural from
                            // the units.
                            if (qi.AmountPoured.Units == 0.0M)
                            {
                                tmp = qi.Amount.Units.ToString("F2") + " " + qi.Amount.Measure.Plural;
                            }
                            else
                            {
                                tmp = qi.AmountPoured.Display("F2");
                            }
                            break;
                        case "mixdate":
                            // Today's date in the current culture's short date format.
                            DateTime dt = System.DateTime.Now;
                            dt = dt.Date;
                            tmp = dt.ToShortDateString();
                            break;
                        // For a MixType of 'product rts' in any case, the product name takes the
                        // place of the colorants; RTS ingredients are appended either way. Every
                        // ingredient column below uses this same split, so their rows correspond
                        // line for line.
                        case "ingredientcodesnototal":
                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                tmp = tmp + qi.Formula.Ratio.ProductName + " \n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    tmp = tmp + fc.IngredientNumber + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                tmp = tmp + fc.IngredientNumber + " \n";
                            }
                            break;
                        // Each actual weight on its own line with one decimal and no total line.
                        case "ingredientweightsnototal":

                            decimal ww = 0.0M;

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                ww += qi.Formula.Ratio.ProductIngredient.ActualGrams;

                                tmp = tmp + qi.Formula.Ratio.ProductIngredient.ActualGrams.ToString("F1") + "\n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    ww += fc.ActualGrams;

                                    tmp = tmp + fc.ActualGrams.ToString("F1") + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                ww += fc.ActualGrams;

                                tmp = tmp + fc.ActualGrams.ToString("F1") + "\n";
                            }

                            break;
                        // Running total with each weight rounded to one decimal before adding, so
                        // the printed steps add up: 10.04 g then 5.04 g print 10.0 and 15.0.
                        // Math.Round rounds halves to even, so 2.25 becomes 2.2.
                        case "ingredientweightscumulativenototal":

                            decimal weight = 0.0M;

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                weight = weight + Math.Round(qi.Formula.Ratio.ProductIngredient.ActualGrams, 1);

                                tmp = tmp + weight.ToString("F1") + "\n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    weight = weight + Math.Round(fc.ActualGrams, 1);

                                    tmp = tmp + weight.ToString("F1") + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                weight = weight + Math.Round(fc.ActualGrams, 1);

                                tmp = tmp + weight.ToString("F1") + "\n";
                            }

                            break;
                        // Ends with a blank line and a 'Total' label line, matching the two-line
                        // tail that the weight columns with totals add after their rows.
                        case "ingredientcodes":

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                tmp = tmp + qi.Formula.Ratio.ProductName + " \n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    tmp = tmp + fc.IngredientNumber + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                tmp = tmp + fc.IngredientNumber + " \n";
                            }

                            tmp = tmp + "\n" + (string)(trx)"Total" + " :\n";
                            break;
                        // For a product rts mix the first row is left blank; RTS ingredients show
                        // their ingredient number in this column.
                        case "ingredientdescriptions":

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                tmp = tmp + "\n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    tmp = tmp + fc.IngredientDescription + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                tmp = tmp + fc.IngredientNumber + " \n";
                            }

                            break;
                        // Produces the same text as ingredientcodes, including the closing Total
                        // line.
                        case "ingredients":

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                tmp = tmp + qi.Formula.Ratio.ProductName + " \n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    tmp = tmp + fc.IngredientNumber + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                tmp = tmp + (fc.IngredientNumber.Length > 0 ? fc.IngredientNumber : fc.IngredientNumber) + " \n";
                            }

                            tmp = tmp + "\n" + (string)(trx)"Total" + " :\n";
                            break;
                        // Each weight unrounded at one decimal, then the sum: 10.04 and 5.04 print
                        // 10.0, 5.0, a blank line and '15.1 g'. The total comes from the unrounded
                        // values, so it can differ from the sum of the printed rows.
                        case "ingredientweights":

                            decimal weights = 0.0M;

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                weights += qi.Formula.Ratio.ProductIngredient.ActualGrams;

                                tmp = tmp + qi.Formula.Ratio.ProductIngredient.ActualGrams.ToString("F1") + "\n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    weights += fc.ActualGrams;

                                    tmp = tmp + fc.ActualGrams.ToString("F1") + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                weights += fc.ActualGrams;

                                tmp = tmp + fc.ActualGrams.ToString("F1") + "\n";
                            }

                            tmp = tmp + "\n" + weights.ToString("F1") + " g \n";
                            break;
                        // Rounds each weight before adding, so the total equals the last running
                        // value: 10.04 and 5.04 give 10.0, 15.0, a blank line and '15.0 g'.
                        case "ingredientweightscumulative":

                            decimal cum = 0.0M;

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                cum = cum + Math.Round(qi.Formula.Ratio.ProductIngredient.ActualGrams, 1);

                                tmp = tmp + cum.ToString("F1") + "\n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    cum = cum + Math.Round(fc.ActualGrams, 1);

                                    tmp = tmp + cum.ToString("F1") + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                cum = cum + Math.Round(fc.ActualGrams, 1);

                                tmp = tmp + cum.ToString("F1") + "\n";
                            }

                            tmp = tmp + "\n" + cum.ToString("F1") + " g \n";
                            break;
                        // Produces the same text as ingredientweights.
                        case "noncumulative":

                            decimal noncumulative = 0.0M;

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                noncumulative += qi.Formula.Ratio.ProductIngredient.ActualGrams;

                                tmp = tmp + qi.Formula.Ratio.ProductIngredient.ActualGrams.ToString("F1") + "\n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    noncumulative += fc.ActualGrams;

                                    tmp = tmp + fc.ActualGrams.ToString("F1") + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                noncumulative += fc.ActualGrams;

                                tmp = tmp + fc.ActualGrams.ToString("F1") + "\n";
                            }

                            tmp = tmp + "\n" + noncumulative.ToString("F1") + " g \n";
                            break;
                        // Running total from unrounded weights: 10.04 and 5.04 print 10.0, then
                        // 15.1, and a '15.1 g' total.
                        case "cumulative":

                            decimal cumulative = 0.0M;

                            if (string.Compare(qi.MixType, "product rts", true) == 0)
                            {
                                cumulative += qi.Formula.Ratio.ProductIngredient.ActualGrams;

                                tmp = tmp + cumulative.ToString("F1") + "\n";
                            }
                            else
                            {
                                foreach (FormulaColorant fc in qi.Formula.Colorants)
                                {
                                    cumulative += fc.ActualGrams;

                                    tmp = tmp + cumulative.ToString("F1") + "\n";
                                }
                            }

                            foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                            {
                                cumulative += fc.ActualGrams;

                                tmp = tmp + cumulative.ToString("F1") + "\n";
                            }

                            tmp = tmp + "\n" + cumulative.ToString("F1") + " g \n";
                            break;
                        // Empty text unless both flags are set, but the record is still written;
                        // the price fields below skip their record instead.
                        case "priceheader":
                            if (UseOwnPricing & ShowPrices)
                            {
                                tmp = (string)(trx)"Price";
                            }
                            break;
                        // Sums price per gram times actual grams over the same ingredients as the
                        // weight columns, e.g. 200 g at 0.05 per gram gives '10.00' followed by
                        // the region in parentheses. With pricing off, continue drops the field
                        // entirely.
                        case "price":
                            if (UseOwnPricing & ShowPrices)
                            {
                                decimal price = 0.0M;

                                if (string.Compare(qi.MixType, "product rts", true) == 0)
                                {
                                    price += qi.Formula.Ratio.ProductIngredient.PricePerGram * qi.Formula.Ratio.ProductIngredient.ActualGrams;
                                }
                                else
                                {
                                    foreach (FormulaColorant fc in qi.Formula.Colorants)
                                    {
                                        price += fc.PricePerGram * fc.ActualGrams;
                                    }
                                }

                                foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                                {
                                    price += fc.PricePerGram * fc.ActualGrams;
                                }

                                tmp = price.ToString("F2") + " (" + PricingRegion + ")";
                            }
                            else
                            {
                                continue;
                            }
                            break;
                        case "informationline1":
                            tmp = qi.Usage.ColorCode + ", " + qi.Usage.Make;
                            break;
                        case "informationline2":
                            tmp = qi.Usage.ColorDescription;

                            if (qi.Usage.KindOfVariation != "")
                            {
                                tmp = tmp + ", " + qi.Usage.KindOfVariation;
                            }

                            break;
                        // Adds the variant description only when KindOfVariation is non-empty,
                        // then the color map when that is non-empty.
                        case "informationline3":
                            tmp = qi.Usage.MixLogicCode;

                            if (qi.Usage.KindOfVariation != "")
                            {
                                tmp = tmp + ", " + qi.Usage.trxVariantDescription;
                            }

                            if (qi.Usage.ColorMap != "")
                            {
                                tmp = tmp + ", " + qi.Usage.ColorMap;
                            }
                            break;
                        case "informationline4":
                            tmp = qi.Formula.VersionDate.ToShortDateString() + ", " + (string)(trx)"Layer" + " " + qi.Formula.Layer;
                            break;
                        case "messages":
                            tmp = "";
                            break;
                        case "mixnumber":
                            tmp = (string)(trx)"Mix number" + ": " + qi.MixNumber;
                            break;
        
                        case "mixinformation":
                            tmp = qi.ColorMixedBy + ", " + qi.LocaleColorMixedDate.ToShortDateString();
                            break;
                        case "voc":
                            tmp = PaintObject.Formula.VOCToDisplay(qi.Formula.VOC_TotalMixedRateLbsPerGallon(true)) + " " + (string)(trx)Formula.VOCDisplayWeightPerVolume;
                            break;
                        case "pricesuffix":
                            tmp = qi.Formula.PriceSuffix(PricingRegion);
                            break;
                        // Keeps the text after the colon only when there is exactly one colon:
                        // 'Price: 12' yields ' 12' with its leading space, while no colon or
                        // several colons leave the field empty.
                        case "pricesuffixnoheader":

                            string x = qi.Formula.PriceSuffix(PricingRegion);

                            if (x.Split(':').Length == 2)
                            {
                                tmp = x.Split(':')[1];
                            }
                            break;
                        // Same sum as price but without the region suffix, and skipped the same
                        // way when pricing is off.
                        case "mixprice":
                            if (UseOwnPricing & ShowPrices)
                            {
                                decimal price = 0.0M;

                                if (string.Compare(qi.MixType, "product rts", true) == 0)
                                {
                                    price += qi.Formula.Ratio.ProductIngredient.PricePerGram * qi.Formula.Ratio.ProductIngredient.ActualGrams;
                                }
                                else
                                {
                                    foreach (FormulaColorant fc in qi.Formula.Colorants)
                                    {
                                        price += fc.PricePerGram * fc.ActualGrams;
                                    }
                                }

                                foreach (PaintObject.Ingredient fc in qi.Formula.Ratio.RTSIngredients)
                                {
                                    price += fc.PricePerGram * fc.ActualGrams;
                                }

                                tmp = price.ToString("F2");
                            }
                            else
                            {
                                continue;
                            }
                            break;
                        default:
                            // Unrecognised names fall back to the field's static text; an empty
                            // static text prints 'Unknown field'.
                            if (lf.StaticText != "")
                            {
                                // Strips one pair of enclosing brackets, e.g. '[Batch]' becomes
                                // 'Batch' and '[]' becomes empty; text with only one of the
                                // brackets is kept whole.
                                if (lf.StaticText.IndexOf("[") == 0 && lf.StaticText.LastIndexOf(']') == (lf.StaticText.Length - 1))
                                {
                                    tmp = lf.StaticText.Substring(1, lf.StaticText.Length - 2);
                                }
                                else
                                {
                                    tmp = lf.StaticText;
                                }

                                // A static 'price:' label, in any case, is dropped when own
                                // pricing is off; unlike the price fields, ShowPrices is not
                                // checked here.
                                if (string.Compare(tmp, "price:", true) == 0)
                                {
                                    if (UseOwnPricing == false)
                                    {
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                tmp = "Unknown field";
                            }
                            break;

                    }

                    // The header leaves the piece count at five or more, so every record here is
                    // preceded by a tab.
                    if (printerString.Length > 0) printerString.add("\t");

                    // Image and line records hold geometry plus tmp, five '~' parts; all others
                    // add nine text settings for fourteen. This check lowercases but does not
                    // strip spaces, unlike the switch.
                    if (lf.Name.ToLower() == "image" || lf.Name.ToLower() == "line")
                    {
                        printerString.add(lf.XInches + "~" + lf.YInches + "~" + lf.WidthInches + "~" + lf.HeightInches + "~" + tmp);
                    }
                    else
                    {
                        printerString.add(lf.XInches + "~" + lf.YInches + "~" + lf.WidthInches + "~" + lf.HeightInches + "~" +
                                                tmp + "~" + lf.FontSize + "~" + lf.FontName + "~" + lf.LineHeight + "~" +
                                               lf.WrapText + "~" + lf.Justification + "~" + lf.BackgroundColor + "~" + lf.TextColor + "~" +
                                               lf.Bold + "~" + lf.Underline);
                    }
                }
            }

            return printerString.ToString();
        }
    }
}

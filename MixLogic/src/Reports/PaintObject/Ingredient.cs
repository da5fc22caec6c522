/*
 * Models one ingredient of a paint mix for reports: its gram amounts, specific gravity, solvent
 * weight percentages, tolerance window, and cost and price. The VOC members turn the weight
 * percentages into volume fractions (VOC_GetVolumeOfVOC) and grams per liter
 * (VOC_GetGramsPerLiter), then convert them to US gallons and pounds per gallon with the shared
 * constants. SetOriginal and SetTarget round gram amounts to a precision step and derive
 * LowerGrams and UpperGrams from ToleranceUnder and ToleranceOver, so those tolerances must be set
 * before either call. CalculatePrice runs CalculateCost and then fills the price per liter and per
 * gram from the container described in UnitOfMeasure.
 */
using System;
using MixLogic.Reports.UniversalObject;

namespace MixLogic.Reports.PaintObject
{
    class Ingredient
    {
        /// <summary>
        /// These are the unit conversions every VOC method uses. Multiplying grams per liter by
        /// LitersPerGallon and then dividing by GramsPerPound gives pounds per US gallon.
        /// </summary>
        private static readonly decimal LitersPerGallon = 3.78541m;
        private static readonly decimal GramsPerPound = 453.59237m;
        /// <summary>
        /// These are the specific gravities of the exempt solvents. A solvent's grams per liter of
        /// ingredient, divided by its SG × 1000, gives the liters of that solvent in one liter of
        /// ingredient.
        /// </summary>
        private static readonly decimal SG_Acetone = 0.791m;
        private static readonly decimal SG_PCBTF = 1.342m;
        private static readonly decimal SG_Water = 1.0m;
        private static readonly decimal SG_MA = 0.932m;
        private static readonly decimal SG_TBA = 0.860m;
        public decimal Size { get; set; }
        public decimal OwnCost { get; set; }
        public decimal OwnPrice { get; set; }
        /// <summary>
        /// CostPerLiter, CostPerGram and PricePerLiter stay 0 until CalculateCost or CalculatePrice
        /// runs. They are reset to 0 when that calculation throws.
        /// </summary>
        public decimal CostPerLiter = 0m;
        public decimal PricePerLiter { get; set; }
        public decimal CostPerGram = 0m;
        public string UnitOfMeasure { get; set; }
        public decimal OriginalGrams { get; set; }
        public decimal PricePerGram { get; set; }
        public string IngredientNumber { get; set; }
        public decimal RatioAmount = 0m;
        public decimal WeightPct = 0m;
        public decimal BaseGrams = 0m;
        public decimal TargetGrams = 0m;
        public decimal ActualGrams = 0m;
        public string IngredientDescription { get; set; }
        public decimal SpecificGravity = 0m;
        public bool OnlyWaterExempt = false;
        /// <summary>
        /// The weight percentages use a 0–100 scale. Every VOC method divides them by 100 before
        /// use, and solid material is handled the same way.
        /// </summary>
        public decimal WeightPercentAcetone = 0m;
        public decimal WeightPercentPctbf = 0m;
        public decimal WeightPercentMA = 0m;
        public decimal WeightPercentTBA = 0m;
        public decimal WeightPercentWater = 0m;
        public decimal WeightPercentSolidMaterial = 0m;
        public bool PartOfAComponent = false;
        public bool IsPercentage = false;
        public bool ByWeight = false;
        public bool OfModifiedAComponent = false;
        public bool OfTotalMix = false;
        /// <summary>
        /// The volume in liters is ActualGrams / (SG × 1000), which gramsPerMil holds; dividing by
        /// LitersPerGallon gives US gallons. Example: 1000 g at SG 1.25 is 0.8 L, about 0.2113 gal.
        /// </summary>
        public decimal VOC_ComponentAmountSprayedGallons
        {
            get
            {
                decimal gramsPerMil = ActualGrams / (SpecificGravity * 1000);
                if (gramsPerMil == 0.0m) return 0.0m;

                return gramsPerMil / LitersPerGallon;
            }
        }
        /// <summary>
        /// Multiplies the volume in liters by the VOC volume fraction from VOC_GetVolumeOfVOC(true,
        /// field), then converts to gallons. With OnlyWaterExempt set, only water is excluded;
        /// otherwise all five solvents are. Example: 0.8 L with a fraction of 0.5766 gives 0.4613
        /// L, about 0.1219 gal.
        /// </summary>
        public decimal VOC_ComponentAmountSprayedLessExemptGallons
        {
            get
            {
                // Don't do ANY further calculations if this ingredient has no VOC.
                if (VOC_GetVolumeOfVOC(true, OnlyWaterExempt) == 0.0m) return 0.0m;

                decimal gpVOC = (ActualGrams / (SpecificGravity * 1000)) * VOC_GetVolumeOfVOC(true, OnlyWaterExempt);
                decimal vocLitersPerMil = gpVOC;

                return vocLitersPerMil / LitersPerGallon;
            }
        }
        /// <summary>
        /// This is a weighted average with a single term, so opatWeightedL / totalVOCGalLessExempt
        /// equals gplVOC up to decimal rounding. The result is therefore the ingredient's VOC grams
        /// per liter converted to lb/gal. Example: 681.82 g/L × 3.78541 / 453.59237 ≈ 5.69 lb/gal.
        /// </summary>
        public decimal VOC_ComponentMixedRateLbsPerGallon(bool LessExempt)
        {
            decimal totalVOCGalLessExempt = 0.0m;
            decimal opatWeightedL = 0.0m;
            decimal gplVOC = VOC_GetGramsPerLiter(LessExempt, OnlyWaterExempt);
            decimal gpVOC = (ActualGrams / (SpecificGravity * 1000)) * VOC_GetVolumeOfVOC(LessExempt, OnlyWaterExempt);
            opatWeightedL += gplVOC * gpVOC;
            totalVOCGalLessExempt += gpVOC;

            // The VOC volume is zero when ActualGrams is 0 or the VOC fraction is 0. Returning
            // here avoids dividing by that zero.
            if (totalVOCGalLessExempt == 0.0m) return 0.0m;

            return (opatWeightedL / totalVOCGalLessExempt) * LitersPerGallon / GramsPerPound;
        }

        /// <summary>
        /// Gives material VOC in lb/gal: the grams that are neither solid nor exempt, divided by
        /// the ingredient's whole volume rather than its volume less exempt. Example: 100 g at SG
        /// 1.2 with 40% solids and 10% water has 60 g non-solid and 10 g exempt in 0.08333 L. That
        /// is 50 / 0.08333 = 600 g/L ≈ 5.007 lb/gal.
        /// </summary>
        public decimal VOC_GetMaterialVOC()
        {
            // Calculate total grams
            decimal totalGram = this.ActualGrams - (this.ActualGrams * (this.WeightPercentSolidMaterial / 100));
            decimal totalGramPBC = this.ActualGrams;
            decimal totalVolLiter = this.ActualGrams / (this.SpecificGravity * 1000);

            decimal grams = 0;
            grams += ((this.WeightPercentAcetone / 100) * totalGramPBC);
            grams += ((this.WeightPercentPctbf / 100) * totalGramPBC);
            grams += ((this.WeightPercentMA / 100) * totalGramPBC);
            grams += ((this.WeightPercentTBA / 100) * totalGramPBC);
            grams += ((this.WeightPercentWater / 100) * totalGramPBC);

            // Returns 0 when the volume is zero or negative, and when the exempt grams reach the
            // ingredient's full ActualGrams.
            if (totalVolLiter > 0)
            {
                if (grams >= totalGramPBC)
                {
                    return 0m;
                }
                else
                {
                    decimal lbsGal = (totalGram - grams) / totalVolLiter * LitersPerGallon / GramsPerPound;
                    return lbsGal;
                }
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// Gives the pounds of everything that is not solid material. Example: 100 g with 40%
        /// solids leaves 60 g, about 0.1323 lb.
        /// </summary>
        public decimal VOC_GetTotalMassSolventPounds()
        {
            // Calculate total grams
            decimal totalGram = this.ActualGrams - (this.ActualGrams * (this.WeightPercentSolidMaterial / 100));

            decimal totalPounds = totalGram / GramsPerPound;

            return totalPounds;
        }

        /// <summary>
        /// Despite the local name, every term here is in pounds: each exempt percentage is applied
        /// to the total pounds of the ingredient.
        /// </summary>
        public decimal VOC_GetTotalMassExemptPounds()
        {
            // Example: 100 g is about 0.22046 lb, so 10% water plus 20% acetone gives 0.22046 ×
            // 0.30 ≈ 0.0661 lb.
            decimal totalPounds = this.ActualGrams / GramsPerPound;

            decimal grams = 0;
            grams += ((this.WeightPercentAcetone / 100) * totalPounds);
            grams += ((this.WeightPercentPctbf / 100) * totalPounds);
            grams += ((this.WeightPercentMA / 100) * totalPounds);
            grams += ((this.WeightPercentTBA / 100) * totalPounds);
            grams += ((this.WeightPercentWater / 100) * totalPounds);

            return grams;
        }
        /// <summary>
        /// Returns the fraction of one liter of ingredient that counts as VOC. Each solvent's
        /// weight fraction × SG × 1000, over that solvent's own SG × 1000, gives its volume
        /// fraction. The OnlyWaterExempt parameter hides the field of the same name, and callers in
        /// this class pass the field.
        /// </summary>
        public decimal VOC_GetVolumeOfVOC(bool LessExempt, bool OnlyWaterExempt)
        {
            decimal tmm_alq_water = this.WeightPercentWater / 100;
            decimal tmm_acetone = this.WeightPercentAcetone / 100;
            decimal tmm_tbc = this.WeightPercentPctbf / 100;
            decimal tmm_solid = this.WeightPercentSolidMaterial / 100;
            decimal tmm_MA = this.WeightPercentMA / 100;
            decimal tmm_TBA = this.WeightPercentTBA / 100;
            decimal vvt_v_1d = 1.0m;

            decimal real_vol = 1000.0m * this.SpecificGravity;

            decimal gram_vol_acetone = tmm_acetone * real_vol / (SG_Acetone * 1000.0m);
            decimal gram_vol_pctbf = tmm_tbc * real_vol / (SG_PCBTF * 1000.0m);
            decimal gram_vol_MA = tmm_MA * real_vol / (SG_MA * 1000.0m);
            decimal gram_vol_TBA = tmm_TBA * real_vol / (SG_TBA * 1000.0m);
            decimal gram_vol_wat = tmm_alq_water * real_vol / (SG_Water * 1000.0m);

            // Example: SG 1.2 with 10% water and 20% acetone gives a water fraction of 0.12 and an
            // acetone fraction of 240 / 791 ≈ 0.3034. That yields 0.5766 less exempt, or 0.88 when
            // only water is removed.
            decimal denom_for_less_exmpt = vvt_v_1d - gram_vol_pctbf - gram_vol_acetone -
                gram_vol_MA - gram_vol_TBA - gram_vol_wat;

            decimal denom_for_all = vvt_v_1d - gram_vol_wat;

            // Only water is subtracted when water alone is exempt or exempt solvents are not being
            // removed. Otherwise all five are subtracted and the result is floored at 0.
            if (OnlyWaterExempt || !LessExempt) return denom_for_all;
            return denom_for_less_exmpt < 0 ? 0 : denom_for_less_exmpt;
        }

        /// <summary>
        /// Gives VOC grams per liter. v2_sol is the non-solid grams in one liter; upg_p_9 subtracts
        /// all exempt grams and divides by the liters left once their volume is removed, and
        /// upg_p_92 does the same for water alone. Example: SG 1.2, 40% solids, 10% water: (720 −
        /// 120) / (1 − 0.12) ≈ 681.82 g/L.
        /// </summary>
        public decimal VOC_GetGramsPerLiter(bool LessExempt, bool OnlyWaterExempt)
        {
            try
            {
                decimal tmm_alq_water = this.WeightPercentWater / 100;
                decimal tmm_acetone = this.WeightPercentAcetone / 100;
                decimal tmm_pctbf = this.WeightPercentPctbf / 100;
                decimal tmm_solid = this.WeightPercentSolidMaterial / 100;
                decimal tmm_MA = this.WeightPercentMA / 100;
                decimal tmm_TBA = this.WeightPercentTBA / 100;

                decimal rh_par = 1000.0m * this.SpecificGravity;
                decimal v2_sol = (1m - tmm_solid) * rh_par;
                decimal gram_acetone = tmm_acetone * rh_par;
                decimal gram_pctbf = tmm_pctbf * rh_par;
                decimal gram_MA = tmm_MA * rh_par;
                decimal gram_TBA = tmm_TBA * rh_par;
                decimal gram_water = tmm_alq_water * rh_par;
                // Both quotients are computed before one is chosen. A zero denominator in either
                // one therefore sends control to the catch, which returns 0.
                decimal upg_p_9 = (v2_sol - gram_water - gram_pctbf - gram_acetone - gram_MA - gram_TBA) /
                    (1 - (gram_pctbf / (SG_PCBTF * 1000.0m)) - (gram_acetone / (SG_Acetone * 1000.0m)) - (gram_MA / (SG_MA * 1000.0m)) - (gram_TBA / (SG_TBA * 1000.0m)) - (gram_water / (SG_Water * 1000.0m)));
                decimal upg_p_92 = (v2_sol - gram_water) / (1 - (gram_water / (SG_Water * 1000.0m)));

                if (OnlyWaterExempt || !LessExempt) return upg_p_92;

                return upg_p_9;
            }
            catch (Exception)
            {
                return 0.0M;
            }
        }
        /// <summary>
        /// LowerGrams, UpperGrams and MixStatus are written only by SetTarget.
        /// </summary>
        public decimal LowerGrams { get; set; }
        public decimal UpperGrams { get; set; }
        public string MixStatus { get; set; }
        /// <summary>
        /// The tolerances are fractions of the target (0.01 is 1%). SetTarget reads them, but the
        /// constructor does not set them, so they stay 0 until assigned.
        /// </summary>
        public decimal ToleranceUnder { get; set; }
        public decimal ToleranceOver { get; set; }
        public int SequenceNumber { get; set; }
        /// <summary>
        /// Arguments are positional and many neighbouring ones share a type, so callers must keep
        /// this exact order.
        /// </summary>
        public Ingredient(string IngredientNumber, string IngredientDescription, 
            decimal BaseGrams, decimal ActualGrams, decimal TargetGrams, decimal SpecificGravity, decimal WeightPct,
            bool OnlyWaterExempt,
            decimal WeightPercentAcetone, decimal WeightPercentPctbf, decimal WeightPercentMA, decimal WeightPercentTBA, 
            decimal WeightPercentWater, decimal WeightPercentSolidMaterial,
            bool PartOfAComponent, bool IsPercentage, bool ByWeight, bool OfModifiedAComponent, bool OfTotalMix, 
            int SequenceNumber, decimal PricePerGram, decimal OriginalGrams, decimal Size, string UnitOfMeasure, decimal OwnCost, decimal OwnPrice)
        {
            this.Size = Size;
            this.UnitOfMeasure = UnitOfMeasure;
            this.OwnCost = OwnCost;
            this.OwnPrice = OwnPrice;
            this.OriginalGrams = OriginalGrams;
            this.PricePerGram = PricePerGram;
            this.SequenceNumber = SequenceNumber;
            this.IngredientDescription = IngredientDescription;
            this.IngredientNumber = IngredientNumber;
            this.WeightPct = WeightPct;
            this.BaseGrams = BaseGrams;
            this.ActualGrams = ActualGrams;
            this.SpecificGravity = SpecificGravity;
            this.OnlyWaterExempt = OnlyWaterExempt;
            this.WeightPercentAcetone = WeightPercentAcetone;
            this.WeightPercentMA = WeightPercentMA;
            this.WeightPercentPctbf = WeightPercentPctbf;
            this.WeightPercentTBA = WeightPercentTBA;
            this.WeightPercentWater = WeightPercentWater;
            this.WeightPercentSolidMaterial = WeightPercentSolidMaterial;
            this.PartOfAComponent = PartOfAComponent;
            this.IsPercentage = IsPercentage;
            this.ByWeight = ByWeight;
            this.OfModifiedAComponent = OfModifiedAComponent;
            this.OfTotalMix = OfTotalMix;
        }
        /// <summary>
        /// precision counts hundredths of the gram unit: 1 gives a 0.01 step, 5 gives 0.05, and 0
        /// gives a 1e-10 step that leaves the value effectively unrounded. Math.Round uses its
        /// default rounding, which takes midpoints to the nearest even value.
        /// </summary>
        public void SetTarget(decimal newTarget, int precision)
        {
            // Set the target (based on precision)
            decimal tempPrecision = precision == 0 ? 0.0000000001m : (decimal)precision / 100;

            this.TargetGrams = tempPrecision * Math.Round(newTarget / tempPrecision);

            // Calculate the Lower Gram and Upper Gram (based on tolerance)
            // If ToleranceUnder is less than 0.01m, then override to 0.01m
            this.LowerGrams = this.TargetGrams - (tempPrecision * Math.Round(newTarget * Math.Max(this.ToleranceUnder, 0.01m) / tempPrecision));
            this.UpperGrams = this.TargetGrams + (tempPrecision * Math.Round(newTarget * Math.Max(this.ToleranceOver, 0.01m) / tempPrecision));

            // Set the MixStatus indicator to not yet mixed
            this.MixStatus = "Not Yet Mixed";
        }
        /// <summary>
        /// Rounds OriginalGrams with the same step, then passes the unrounded value to SetTarget.
        /// Since the same rounding is applied, the target equals the rounded original.
        /// </summary>
        public void SetOriginal(decimal newOriginal, int precision)
        {
            // Set the target (based on precision)
            decimal tempPrecision = precision == 0 ? 0.0000000001m : (decimal)precision / 100;

            this.OriginalGrams = tempPrecision * Math.Round(newOriginal / tempPrecision);

            this.SetTarget(newOriginal, precision);
        }
        /// <summary>
        /// Derives cost per liter and per gram from OwnCost and the container in UnitOfMeasure. Two
        /// words such as "4 liter" give size and unit; a single word takes the size from Size;
        /// words past the second are ignored. Example: OwnCost 40 for "4 liter" is 10 per liter, or
        /// 0.008 per gram at SG 1.25. The argument is used here, not the SpecificGravity field.
        /// </summary>
        public void CalculateCost(decimal SpecificGravity)
        {
            try
            {
                char[] splitter = { ' ' };
                string[] bottlesizes = this.UnitOfMeasure.Trim().Split(splitter);

                if (bottlesizes.Length == 1)
                {
                    bottlesizes = new string[] { this.Size.ToString(), bottlesizes[0] };
                }

                // Convert.ToDecimal parses the size using the current culture.
                decimal bottlesize = Convert.ToDecimal(bottlesizes[0]);

                UOM uom = UOM.CreateAUOM(bottlesize, bottlesizes[1], Measure.MeasureType.Volume);

                uom.ConvertTo("liter", Measure.MeasureType.Volume);

                this.CostPerLiter = this.OwnCost / uom.Units;
                this.CostPerGram = this.CostPerLiter / (SpecificGravity * 1000);
            }
            catch (Exception)
            {
                // Any exception, from a null UnitOfMeasure, parsing, the unit conversion or a zero
                // divisor, leaves both values at 0 instead of propagating.
                this.CostPerLiter = 0.0m;
                this.CostPerGram = 0.0m;
            }
        }
        /// <summary>
        /// Refreshes the cost first, then repeats the same parsing for OwnPrice and overwrites the
        /// PricePerGram passed to the constructor. CalculateCost catches its own exceptions, so a
        /// failure there zeroes only the cost values. A failure here zeroes only the price values.
        /// </summary>
        public void CalculatePrice(decimal SpecificGravity)
        {
            try
            {
                this.CalculateCost(SpecificGravity);

                char[] splitter = { ' ' };
                string[] bottlesizes = this.UnitOfMeasure.Trim().Split(splitter);

                if (bottlesizes.Length == 1)
                {
                    bottlesizes = new string[] { this.Size.ToString(), bottlesizes[0] };
                }

                decimal bottlesize = Convert.ToDecimal(bottlesizes[0]);

                UOM uom = UOM.CreateAUOM(bottlesize, bottlesizes[1], Measure.MeasureType.Volume);

                uom.ConvertTo("liter", Measure.MeasureType.Volume);

                this.PricePerLiter = this.OwnPrice / uom.Units;
                this.PricePerGram = this.PricePerLiter / (SpecificGravity * 1000);
            }
            catch (Exception)
            {
                this.PricePerLiter = 0.0m;
                this.PricePerGram = 0.0m;
            }
        }
    }
}

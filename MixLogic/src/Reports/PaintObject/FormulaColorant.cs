/*
 * Gives formula colorants their own type on top of the shared ingredient model. It adds no fields,
 * properties or behavior, so every VOC, tolerance and cost calculation comes from Ingredient.
 */
using MixLogic.Reports.UniversalObject;

namespace MixLogic.Reports.PaintObject
{
    class FormulaColorant : Ingredient
    {
        /// <summary>
        /// Forwards every argument unchanged and in the same order to the Ingredient constructor.
        /// The arguments are positional and many neighbouring ones share a type (decimal or bool),
        /// so a swapped pair still compiles and silently stores values in the wrong members.
        /// </summary>
        public FormulaColorant(string IngredientNumber, string IngredientDescription,
            decimal BaseGrams, decimal ActualGrams, decimal TargetGrams, decimal SpecificGravity, decimal WeightPct,
            bool OnlyWaterExempt,
            decimal WeightPercentAcetone, decimal WeightPercentPctbf, decimal WeightPercentMA, decimal WeightPercentTBA,
            decimal WeightPercentWater, decimal WeightPercentSolidMaterial,
            bool PartOfAComponent, bool IsPercentage, bool ByWeight, bool OfModifiedAComponent, bool OfTotalMix,
            int SequenceNumber, decimal PricePerGram, decimal OriginalGrams, decimal Size, string UnitOfMeasure, decimal OwnCost, decimal OwnPrice)
            : base(IngredientNumber, IngredientDescription, BaseGrams, ActualGrams, TargetGrams, SpecificGravity, WeightPct,
            OnlyWaterExempt,
            WeightPercentAcetone, WeightPercentPctbf, WeightPercentMA, WeightPercentTBA, WeightPercentWater, WeightPercentSolidMaterial,
            PartOfAComponent, IsPercentage, ByWeight, OfModifiedAComponent, OfTotalMix,
            SequenceNumber, PricePerGram, OriginalGrams, Size, UnitOfMeasure, OwnCost, OwnPrice)
        {
        }
    }
}

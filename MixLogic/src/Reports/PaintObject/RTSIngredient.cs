/*
 * Gives ingredients listed under a ratio their own type on top of Ingredient, with no added
 * members. All VOC, tolerance and pricing behavior comes from the base class.
 */
namespace MixLogic.Reports.PaintObject
{
    class RTSIngredient : Ingredient
    {
        /// <summary>
        /// Passes every argument straight to the Ingredient constructor in the same positional
        /// order. Many adjacent parameters share a type, so reordering them here or at a call site
        /// compiles without error but stores values in the wrong members.
        /// </summary>
        public RTSIngredient(string IngredientNumber, string IngredientDescription,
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

/*
 * Adds four text fields, each starting empty rather than null, to the colorant's numeric values.
 */
namespace FenleVel.PaintData
{
    public class RTSIngredient : FormulaColorant
    {
        public string ProductCategoryDescription = string.Empty;
        public string Description = string.Empty;
        public string MarketingItemNumber = string.Empty;
        public string IngredientName = string.Empty;
    }
}

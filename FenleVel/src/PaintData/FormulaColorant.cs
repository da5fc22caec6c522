/*
 * Decimal specific gravity, grams and per-gram price; unset fields read as zero.
 */
namespace FenleVel.PaintData
{
    public class FormulaColorant
    {
        public decimal SpecificGravity;
        public decimal ActualGrams;
        public decimal PricePerGram;
    }
}

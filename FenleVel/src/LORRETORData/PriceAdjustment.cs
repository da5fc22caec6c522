/*
 * Holds price and cost adjustment values for base coat, clear coat, primer and sealer as public
 * fields, each starting at 100.
 */
namespace FenleVel.LORRETORData
{
	public class PriceAdjustment
	{
		public decimal BaseCoatPriceAdjustment = 100.0M;
		public decimal BaseCoatCostAdjustment = 100.0M;
		public decimal ClearCoatPriceAdjustment = 100.0M;
		public decimal ClearCoatCostAdjustment = 100.0M;
		public decimal PrimerPriceAdjustment = 100.0M;
		public decimal PrimerCostAdjustment = 100.0M;
		public decimal SealerPriceAdjustment = 100.0M;
		public decimal SealerCostAdjustment = 100.0M;
	}

}

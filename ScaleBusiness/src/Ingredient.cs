/*
 * Ingredient is one component of a Formula. Target and the two tolerances bound its weight, Actual
 * is what was dispensed, and Formula.Recalculate rescales Target and the tolerances in place.
 */
namespace ScaleBusiness
{
public class Ingredient
	{
		public Ingredient()
		{
		}

		public Ingredient(string number, string description, decimal target, decimal lowertolerance, decimal uppertolerance)
		{
			this.Target = target;
			this.Number = number;
			this.Description = description;
			this.LowerTolerance = lowertolerance;
			this.UpperTolerance = uppertolerance;
		}

		public string Number = string.Empty;
		public decimal Target;
		public decimal Current;
		public decimal LowerTolerance;
		public decimal UpperTolerance;
		public string Description = string.Empty;
		public decimal Actual;
		public string Status = string.Empty;
	}
}

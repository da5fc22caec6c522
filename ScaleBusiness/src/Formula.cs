/*
 * Formula holds one mix and its ingredient list. When any actual weight has gone past its target,
 * Recalculate rescales every target and tolerance by the same factor, so each ingredient keeps its
 * ratio to the one that overshot most.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ScaleBusiness
{
public class Formula
	{
		public Formula(string uniqueidentifier, string description)
		{
			this.UniqueIdentifier = uniqueidentifier;
			this.Description = description;

			this.Mixed = false;
		}

		public List<Ingredient> Ingredients = new List<Ingredient>();
		public bool Mixed;
		public string Description = string.Empty;
		public string UniqueIdentifier = string.Empty;

		public string ColorDescription
		{
			get;
			set;
		}

		public string ColorBookNumber
		{
			get;
			set;
		}

		public decimal MixAmount
		{
			get;
			set;
		}

		public string OEMCode
		{
			get;
			set;
		}

		public string UnitOfMeasure
		{
			get;
			set;
		}

		/// <summary>
		/// Scale is the largest Actual/Target ratio but never below 1, so targets only grow.
		/// Example: target 10 and actual 12 give a scale of 1.2, so the target becomes 12. An upper
		/// tolerance of 11 becomes 13.2 and is then capped to 12.3.
		/// </summary>
		public void Recalculate()
		{
			decimal scale = 1.0m;

			for (int i = 0; i < this.Ingredients.Count; i++)
			{
				var x = this.Ingredients[i];
				scale = Math.Max(scale, x.Actual / x.Target);
			}

			for (int i = 0; i < this.Ingredients.Count; i++)
			{
				this.Ingredients[i].Target = scale * this.Ingredients[i].Target;
				this.Ingredients[i].UpperTolerance = scale * this.Ingredients[i].UpperTolerance;
				this.Ingredients[i].LowerTolerance = scale * this.Ingredients[i].LowerTolerance;

				if (this.Ingredients[i].UpperTolerance > (this.Ingredients[i].Target + .3m))
				{
					this.Ingredients[i].UpperTolerance = this.Ingredients[i].Target + .3m;
				}

				if (this.Ingredients[i].LowerTolerance > (this.Ingredients[i].Target - .3m))
				{
					this.Ingredients[i].LowerTolerance = this.Ingredients[i].Target - .3m;
				}
			}
		}
	}
}

/*
 * Computes mixing amounts, VOC figures and price-tier labels for a paint formula built from
 * colorants plus a Ratio that holds the product ingredient and the RTS ingredients.
 * CalculateBaseIngredients fills BaseGrams on every ingredient. RecalculateByAmount,
 * CalculateOriginalIngredients and MultiplierFromVolume then multiply those BaseGrams into target
 * or original amounts. The VOC methods read each ingredient's ActualGrams, specific gravity and
 * weight percentages and convert between grams, liters, pounds and gallons with the two static
 * constants. The static display members switch units on RegionalSettings.VOCUom. Pricing works on
 * an ObjectCopier clone scaled to one liter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Internationalization;
using MixLogic;
using MixLogic.Reports.UniversalObject;
using Measure = MixLogic.Reports.UniversalObject.Measure;

namespace MixLogic.Reports.PaintObject
{
	internal class Formula
	{
		/// <summary>
		/// Reads always come from RegionalSettings.OnlyWaterExempt and the setter stores nothing,
		/// so assigning it has no effect. The value is passed to each ingredient's
		/// VOC_GetVolumeOfVOC and VOC_GetGramsPerLiter calls.
		/// </summary>
		private bool OnlyWaterExempt { get => RegionalSettings.OnlyWaterExempt; set { } }
		/// <summary>
		/// True when RegionalSettings.VOCUom is GramsPerLiter. It picks metric or US units in every
		/// VOC display member below and in VOCToDisplay. The setter stores nothing.
		/// </summary>
		private static bool VOC_ShowGramsPerLiter
		{
			get
			{
				return RegionalSettings.VOCUom == RegionalSettings.VOCDisplayUOM.GramsPerLiter;
			}
			set { }
		}
		/// <summary>
		/// Unit label for VOC volumes: liters in grams-per-liter mode, gallons otherwise. The next
		/// two properties pick their weight-per-volume and weight labels the same way.
		/// </summary>
		public static string VOCDisplayVolume
		{
			get
			{
				if (VOC_ShowGramsPerLiter)
				{
					return "l";
				}
				else
				{
					return "gal";
				}
			}
		}
		public static string VOCDisplayWeightPerVolume
		{
			get
			{
				if (VOC_ShowGramsPerLiter)
				{
					return "g/l";
				}
				else
				{
					return "lbs/gal";
				}
			}
		}
		public static string VOCDisplayWeight
		{
			get
			{
				if (VOC_ShowGramsPerLiter)
				{
					return "g";
				}
				else
				{
					return "lbs";
				}
			}
		}
		/// <summary>
		/// 3.78541 in grams-per-liter mode, 1 otherwise. Multiplying gallons by it gives liters,
		/// e.g. 2 gal × 3.78541 ≈ 7.57 l.
		/// </summary>
		public static decimal VOCVolumeFactor
		{
			get
			{
				if (VOC_ShowGramsPerLiter)
				{
					return LitersPerGallon;
				}
				else
				{
					return 1.0M;
				}
			}
		}
		/// <summary>
		/// 453.59237 in grams-per-liter mode, 1 otherwise, so 2 lbs × it ≈ 907.18 g.
		/// </summary>
		public static decimal VOCWeightFactor
		{
			get
			{
				if (VOC_ShowGramsPerLiter)
				{
					return GramsPerPound;
				}
				else
				{
					return 1.0M;
				}
			}
		}
		/// <summary>
		/// 3.78541 / 453.59237 ≈ 0.008345 in grams-per-liter mode, 1 otherwise. 120 × 0.008345 ≈
		/// 1.0014, the same grams-per-liter to pounds-per-gallon step that the VOC rate methods
		/// below apply inline.
		/// </summary>
		public static decimal VOCToWeightPerVolumeFactor
		{
			get
			{
				if (VOC_ShowGramsPerLiter)
				{
					return LitersPerGallon / GramsPerPound;
				}
				else
				{
					return 1.0M;
				}
			}
		}
		/// <summary>
		/// Liters in one US gallon and grams in one pound; every gram/liter to pound/gallon
		/// conversion in this class uses these two values.
		/// </summary>
		readonly static decimal LitersPerGallon = 3.78541M;
		readonly static decimal GramsPerPound = 453.59237M;

		#region Constructors
		/// <summary>
		/// Colorant lines of the formula. CalculateBaseIngredients rescales their WeightPct in
		/// place, and their BaseGrams drive every scaling method.
		/// </summary>
		public List<FormulaColorant> Colorants = new List<FormulaColorant>();

		/// <summary>
		/// Supplies the product ingredient, the RTS ingredients and the ProductRatio that the
		/// colorants are balanced against.
		/// </summary>
		public Ratio Ratio { get; set; }
		public string PaintSystemNumber { get; set; }
		public DateTime VersionDate { get; set; }
		public int Layer { get; set; }

		/// <summary>
		/// The two flag assignments reach setters with empty bodies, so both flags keep reading
		/// RegionalSettings rather than these arguments.
		/// </summary>
		public Formula(bool VOC_ShowGramsPerLiter, bool OnlyWaterExempt, Ratio Ratio, DateTime VersionDate, int Layer, string PaintSystemNumber)
		{
			Formula.VOC_ShowGramsPerLiter = VOC_ShowGramsPerLiter;
			this.OnlyWaterExempt = OnlyWaterExempt;
			this.Ratio = Ratio;
			this.VersionDate = VersionDate;
			this.Layer = Layer;
			this.PaintSystemNumber = PaintSystemNumber;
		}

		#endregion

		#region Methods
		/// <summary>
		/// Sums, in pounds, the exempt mass (acetone, Pctbf, MA, TBA and water percentages) of each
		/// colorant with positive ActualGrams plus the product ingredient, which is added without
		/// that check. Example: a 1000 g product with 10% acetone and 40% water gives 500 g, or 500
		/// / 453.59237 ≈ 1.102 lb.
		/// </summary>
		public decimal VOC_GetMassExemptForAComponentPounds()
		{
			var TotalMassExempt = 0.0M;
			foreach (FormulaColorant Clr in this.Colorants)
			{
				if (Clr.ActualGrams > 0.0M)
				{
					var Weight = Clr.ActualGrams;
					TotalMassExempt += Clr.WeightPercentAcetone / 100.0M * Weight;
					TotalMassExempt += Clr.WeightPercentPctbf / 100.0M * Weight;
					TotalMassExempt += Clr.WeightPercentMA / 100.0M * Weight;
					TotalMassExempt += Clr.WeightPercentTBA / 100.0M * Weight;
					TotalMassExempt += Clr.WeightPercentWater / 100.0M * Weight;
				}
			};
			var ProductWeight = this.Ratio.ProductIngredient.ActualGrams;
			TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentAcetone / 100.0M * ProductWeight;
			TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentPctbf / 100.0M * ProductWeight;
			TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentMA / 100.0M * ProductWeight;
			TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentTBA / 100.0M * ProductWeight;
			TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentWater / 100.0M * ProductWeight;

			return TotalMassExempt / GramsPerPound;
		}
		/// <summary>
		/// Non-solid mass in pounds: each colorant with positive ActualGrams, and the product if
		/// positive, adds grams × (1 − solids% / 100). Example: 1000 g at 40% solids adds 600 g,
		/// returned as 600 / 453.59237 ≈ 1.323 lb.
		/// </summary>
		public decimal VOC_GetTotalMassSolventForAComponentPounds()
		{
			var TotalSolvent = 0.0M;
			foreach (FormulaColorant Clr in this.Colorants)
			{
				if (Clr.ActualGrams > 0.0M)
				{
					TotalSolvent += Clr.ActualGrams - (Clr.ActualGrams * ((Clr.WeightPercentSolidMaterial / 100.0M)));
				}
			}
			if (this.Ratio.ProductIngredient.ActualGrams > 0.0M)
			{
				TotalSolvent += this.Ratio.ProductIngredient.ActualGrams - (this.Ratio.ProductIngredient.ActualGrams * ((this.Ratio.ProductIngredient.WeightPercentSolidMaterial / 100.0M)));
			}
			return TotalSolvent / GramsPerPound;
		}

		/// <summary>
		/// VOC of the A component in pounds per gallon: (solvent mass − exempt mass) per liter of
		/// volume, converted with LitersPerGallon / GramsPerPound. The product ingredient is
		/// skipped when Ratio.IsColorRatio is set. Example: 500 g solvent, 100 g exempt and 1 L
		/// give 400 × 3.78541 / 453.59237 ≈ 3.338.
		/// </summary>
		public decimal VOC_GetMaterialVOCForAComponent()
		{
			var TotalSolvent = 0.0M;
			var TotalExempt = 0.0M;
			var TotalVolume = 0.0M;
			var TotalMassExempt = 0.0M;
			var Weight = 0.0M;
			foreach (FormulaColorant Clr in this.Colorants)
			{				
				if (Clr.ActualGrams > 0.0M)
				{
					Weight = Clr.ActualGrams - (Clr.ActualGrams * ((Clr.WeightPercentSolidMaterial / 100.0M)));
					TotalSolvent += Weight;
					// Holds only this colorant's grams, the base for its exempt percentages below.
					TotalExempt = Clr.ActualGrams;
					// grams / (SG × 1000) is the volume in liters, e.g. 1000 g at SG 1.25 is 0.8
					// L. A zero SG leaves this line out of the volume only.
					if (Clr.SpecificGravity != 0.0M)
						TotalVolume += (Clr.ActualGrams / (Clr.SpecificGravity * 1000.0M));
					TotalMassExempt += Clr.WeightPercentAcetone / 100.0M * TotalExempt;
					TotalMassExempt += Clr.WeightPercentPctbf / 100.0M * TotalExempt;
					TotalMassExempt += Clr.WeightPercentMA / 100.0M * TotalExempt;
					TotalMassExempt += Clr.WeightPercentTBA / 100.0M * TotalExempt;
					TotalMassExempt += Clr.WeightPercentWater / 100.0M * TotalExempt;
				}
			};
			if (!this.Ratio.IsColorRatio)
			{
				Weight = this.Ratio.ProductIngredient.ActualGrams - (this.Ratio.ProductIngredient.ActualGrams * ((this.Ratio.ProductIngredient.WeightPercentSolidMaterial / 100.0M)));
				TotalSolvent += Weight;
				TotalExempt = this.Ratio.ProductIngredient.ActualGrams;
				if (this.Ratio.ProductIngredient.SpecificGravity != 0.0M)
					TotalVolume += (this.Ratio.ProductIngredient.ActualGrams / (this.Ratio.ProductIngredient.SpecificGravity * 1000.0M));
				TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentAcetone / 100.0M * TotalExempt;
				TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentPctbf / 100.0M * TotalExempt;
				TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentMA / 100.0M * TotalExempt;
				TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentTBA / 100.0M * TotalExempt;
				TotalMassExempt += this.Ratio.ProductIngredient.WeightPercentWater / 100.0M * TotalExempt;
			};
			
			// No measurable volume, or exempt mass at least equal to solvent mass, yields 0
			// instead of a negative or undefined rate.
			if (TotalVolume > 0.0M)
			{
				if (TotalMassExempt >= TotalSolvent)
				{
					return 0.0M;
				}
				var VOCLbsPerGallon = (((TotalSolvent - TotalMassExempt) / TotalVolume) * LitersPerGallon) / GramsPerPound;
				return VOCLbsPerGallon;
			}
			else
			{
				return 0.0M;
			}
		}
		/// <summary>
		/// Total volume of colorants and product from ActualGrams, in gallons; ingredients with
		/// zero specific gravity count as no volume. Example: 1000 g at SG 1.25 is 0.8 L, or 0.8 /
		/// 3.78541 ≈ 0.2113 gal.
		/// </summary>
		public decimal VOC_AComponentAmountSprayedGallons
		{
			get
			{
				var TotalVolume =  0.0M;
				foreach (FormulaColorant Clr in this.Colorants)
				{
					if (Clr.SpecificGravity != 0.0M)
					{
						var Volume = Clr.ActualGrams / (Clr.SpecificGravity * 1000.0M);
						TotalVolume += Volume;
					}
				};
				if (this.Ratio.ProductIngredient.SpecificGravity != 0.0M)
				{
					var ProductVolume = this.Ratio.ProductIngredient.ActualGrams / (this.Ratio.ProductIngredient.SpecificGravity * 1000.0M);
					TotalVolume += ProductVolume;
				}
				return TotalVolume / LitersPerGallon;
			}
		}
		/// <summary>
		/// Same volume sum as VOC_AComponentAmountSprayedGallons, but each ingredient's liters are
		/// scaled by its VOC_GetVolumeOfVOC(true, OnlyWaterExempt) factor before the gallon
		/// conversion.
		/// </summary>
		public decimal VOC_AComponentAmountSprayedLessExemptGallons
		{
			get
			{
				var TotalVolume = 0.0M;
				foreach (FormulaColorant Clr in this.Colorants)
				{
					if (Clr.SpecificGravity != 0.0M)
					{
						var Volume = Clr.ActualGrams / (Clr.SpecificGravity * 1000.0M) * Clr.VOC_GetVolumeOfVOC(true, this.OnlyWaterExempt);
						TotalVolume += Volume;
					}
				};
				if (this.Ratio.ProductIngredient.SpecificGravity != 0.0M)
				{
					var ProductVolume = this.Ratio.ProductIngredient.ActualGrams / (this.Ratio.ProductIngredient.SpecificGravity * 1000.0M) * this.Ratio.ProductIngredient.VOC_GetVolumeOfVOC(true, this.OnlyWaterExempt);
					TotalVolume += ProductVolume;
				}
				return TotalVolume / LitersPerGallon;
			}
		}
		/// <summary>
		/// Volume-weighted mean of the colorant and product grams-per-liter VOC values, each
		/// weighted by its liters scaled by VOC_GetVolumeOfVOC, then converted to pounds per
		/// gallon. Example: one ingredient at 120 g/l gives 120 × 3.78541 / 453.59237 ≈ 1.0014. A
		/// zero total weighting volume returns 0.
		/// </summary>
		public decimal VOC_AComponentMixedRateLbsPerGallon(bool LessExempt)
		{
			var TotalGramsLiter = 0.0M;
			var VolumeLiters = 0.0M;
			foreach (var Clr in this.Colorants)
			{
				if (Clr.SpecificGravity != 0.0M)
				{
					var IngGramsPerLiter = Clr.VOC_GetGramsPerLiter(LessExempt, this.OnlyWaterExempt);
					var IngVolumeLiters = Clr.ActualGrams / (Clr.SpecificGravity * 1000.0M) * Clr.VOC_GetVolumeOfVOC(LessExempt, this.OnlyWaterExempt);
					TotalGramsLiter += IngGramsPerLiter * IngVolumeLiters;
					VolumeLiters += IngVolumeLiters;
				}
			};
			if (this.Ratio.ProductIngredient.SpecificGravity != 0.0M)
			{
				var ProductGramsPerLiter = this.Ratio.ProductIngredient.VOC_GetGramsPerLiter(LessExempt, this.OnlyWaterExempt);
				var ProductVolumeLiters = this.Ratio.ProductIngredient.ActualGrams / (this.Ratio.ProductIngredient.SpecificGravity * 1000.0M) * this.Ratio.ProductIngredient.VOC_GetVolumeOfVOC(LessExempt, this.OnlyWaterExempt);
				TotalGramsLiter += ProductGramsPerLiter * ProductVolumeLiters;
				VolumeLiters += ProductVolumeLiters;
			}
			if (VolumeLiters == 0.0M)
				return 0.0M;
			else
			{
				var VOCLbsPerGallon = TotalGramsLiter / VolumeLiters * LitersPerGallon / GramsPerPound;
				return VOCLbsPerGallon;
			}
		}
		/// <summary>
		/// Fills BaseGrams on every colorant, the product ingredient and each RTS ingredient so
		/// that the colorant part fills the product's share of the mix. The scaling methods
		/// multiply these BaseGrams later. Colorant WeightPct values are changed in place.
		/// </summary>
		public void CalculateBaseIngredients()
		{
			decimal DecPercent;
			decimal Multiplier;
			decimal TotalVolume = 0.0M;
			decimal SpecGrav;
			decimal WeightPctSum = 0.0M;
			//calc 100% of colorant and fad so we can fit stuff into the original formula nicely
			foreach (FormulaColorant entry in this.Colorants)
			{
				WeightPctSum += entry.WeightPct;
			}

			// Rescales colorant WeightPct to sum to 100, e.g. 30 and 20 become 60 and 40. A zero
			// sum leaves them as they are.
			Multiplier = WeightPctSum != 0.0M ? 100.0M / WeightPctSum : 1.0M;
			foreach (FormulaColorant entry in this.Colorants)
			{
				entry.WeightPct *= Multiplier;
			}
			//now the math

			decimal ColorBalanceWeight;
			// A ProductRatio of zero means 100 parts. A by-weight product ratio is turned into
			// volume by dividing by its SG, e.g. 100 at SG 1.25 becomes 80.
			var ProdWeight = this.Ratio.ProductRatio;
			decimal TotalOfTotalMix = 0.0M;
			if (ProdWeight == 0.0M)
			{
				ProdWeight = 100.0M;
			}
			else
			{
				if (this.Ratio.ProductIngredient.ByWeight)
				{
					SpecGrav = this.Ratio.ProductIngredient.SpecificGravity;
					if (SpecGrav == 0) SpecGrav = 1;
					ProdWeight = ProdWeight / SpecGrav;
				}
			}
			ColorBalanceWeight = ProdWeight; 
			TotalOfTotalMix += ColorBalanceWeight;
			// TotalOfTotalMix is the base for OfTotalMix entries. It holds the product share plus
			// each other entry: percentages count as RatioAmount × 100, and fixed amounts count
			// only when they are not part of the A component.
			foreach (RTSIngredient entry in this.Ratio.RTSIngredients)
			{
				if (entry.OfTotalMix == false)
				{
					if (entry.IsPercentage == true)
					{
						TotalOfTotalMix += entry.RatioAmount * 100.0M;
					}
					else
					{
						if (entry.PartOfAComponent == false)
						{
							TotalOfTotalMix += entry.RatioAmount;
						}
					}
				}
			}
			if (ColorBalanceWeight == 0)
				ColorBalanceWeight = 100.0M;
			// A-component entries enlarge the balance. By-weight amounts are added as volume
			// (RatioAmount / SG), others as a fraction of the product share. Example: ProdWeight
			// 100 and a RatioAmount of 0.5 add 50, giving 150.
			foreach (RTSIngredient entry in this.Ratio.RTSIngredients)
			{
				if (entry.PartOfAComponent == true)
				{
					if (entry.ByWeight == true)
					{
						{
							SpecGrav = entry.SpecificGravity;
							if (SpecGrav == 0) SpecGrav = 1;
							ColorBalanceWeight += (entry.RatioAmount / SpecGrav);
						}
					}
					else
					{
						ColorBalanceWeight += (entry.RatioAmount * ProdWeight);
					}
				}
			}
			// Component snapshots the A-component total, so modified-A-component entries scale
			// from it and not from each other's additions.
			var Component = ColorBalanceWeight;
			foreach (RTSIngredient entry in this.Ratio.RTSIngredients)
			{
				if (entry.OfModifiedAComponent == true)
				{
					if (entry.ByWeight == true)
					{
						{
							SpecGrav = entry.SpecificGravity;
							if (SpecGrav == 0) SpecGrav = 1;
							ColorBalanceWeight += (entry.RatioAmount / SpecGrav);
						}
					}
					else
					{
						if (entry.IsPercentage == true)
						{
							ColorBalanceWeight += (entry.RatioAmount * Component);
						}
						else
						{
							ColorBalanceWeight += entry.RatioAmount / ProdWeight * Component;
						}
					}
				}
			}
			// OfTotalMix entries add RatioAmount × TotalOfTotalMix after all other additions, so
			// ColorBalanceWeight now covers the full mix in the same parts as ProdWeight.
			foreach (RTSIngredient entry in this.Ratio.RTSIngredients)
			{
				if (entry.OfTotalMix == true)
				{
					if (entry.IsPercentage == true)
					{
						ColorBalanceWeight += entry.RatioAmount * (TotalOfTotalMix);
					}
					else
					{
						ColorBalanceWeight += entry.RatioAmount * (TotalOfTotalMix);
					}
				}
			}
			var Volume = 1.0M;
			decimal TotalGrams = 0.0M;
			var ColorantWeight = 0.0M;
			decimal SpecGravTotalGrams = 0.0M;
			decimal TotalWeight = 0.0M;
			decimal Grams;
			// ColorantWeight sums WeightPct / SG, the colorant volume per 100 weight parts.
			foreach (FormulaColorant entry in this.Colorants)
			{
				SpecGrav = entry.SpecificGravity;
				if (SpecGrav == 0) SpecGrav = 1;
				ColorantWeight += entry.WeightPct / SpecGrav;
				TotalWeight += entry.WeightPct;
				SpecGravTotalGrams += entry.WeightPct * SpecGrav;
			}

			// 100 × weight / volume is the blend's SG × 100. Example: 60 parts at SG 1.2 and 40 at
			// SG 0.8 give volumes 50 + 50, so 100 × 100 / 100 = 100, or SG 1.0 after the division
			// below. With no colorants, the product's SG is used instead.
			DecPercent = (ColorantWeight > 0 ? (100.0M * TotalWeight) / ColorantWeight : 0);
			SpecGravTotalGrams = DecPercent;
			if (this.Colorants.Count == 0)
			{
				SpecGrav = this.Ratio.ProductIngredient.SpecificGravity;
				if (SpecGrav == 0) SpecGrav = 1;
				SpecGravTotalGrams += 100.0M * SpecGrav;
			}
			SpecGravTotalGrams = SpecGravTotalGrams / 100.0M;
			// The colorant/product share of the whole mix. With ProdWeight 100 and
			// ColorBalanceWeight 150 this is 0.6667, so the colorants fill about 0.667 L of a 1 L
			// batch.
			Multiplier = ((ProdWeight / ColorBalanceWeight) * Volume);

			// A lone colorant that is the product ingredient itself gets that whole share, and the
			// product takes the same BaseGrams.
			if (this.Colorants.Count == 1 && this.Colorants[0].IngredientNumber == this.Ratio.ProductIngredient.IngredientNumber)
			{
				var Clr = this.Colorants[0];
				SpecGrav = Clr.SpecificGravity;
				if (SpecGrav == 0) SpecGrav = 1;
				Clr.BaseGrams = SpecGrav * Multiplier * 1000.0M;
				this.Ratio.ProductIngredient.BaseGrams = Clr.BaseGrams;
				TotalVolume = Clr.BaseGrams / (SpecGrav * 1000.0M);
				TotalGrams = Clr.BaseGrams;
			}
			else if (this.Colorants.Count == 0)
			{
				SpecGrav = this.Ratio.ProductIngredient.SpecificGravity;
				if (SpecGrav == 0) SpecGrav = 1;
				this.Ratio.ProductIngredient.BaseGrams = SpecGrav * Multiplier * 1000.0M;
				TotalVolume = this.Ratio.ProductIngredient.BaseGrams / (SpecGrav * 1000.0M);
				TotalGrams = this.Ratio.ProductIngredient.BaseGrams;
			}
			else
			{
				//normalize all base grams to fit into the product ingredient's base gram amount
				foreach (FormulaColorant Clr in this.Colorants)
				{
					SpecGrav = Clr.SpecificGravity;
					if (SpecGrav == 0) SpecGrav = 1;
					// Each colorant gets its weight share of blend SG × 1000 × Multiplier grams.
					// With SG 1.0, Multiplier 0.6667 and WeightPct 60 that is 1000 × 0.6667 / 100
					// × 60 ≈ 400 g. TotalVolume and TotalGrams collect liters and grams for the
					// RTS step.
					Clr.BaseGrams = SpecGravTotalGrams * 1000.0M * Multiplier / 100.0M * Clr.WeightPct;
					if (this.Ratio.ProductIngredient.IngredientNumber == Clr.IngredientNumber)
					{//use this PI really ColorBalanceWeight.
						this.Ratio.ProductIngredient.BaseGrams = Clr.BaseGrams;
					}
					TotalVolume += Clr.BaseGrams / (SpecGrav * 1000.0M);
					TotalGrams += Clr.BaseGrams;
				}
			}
			//now we have the total volume of the formula in TotalVolume, and the total  weight grams in TotalGrams
			//We can now calculate up the ratio ingredients, starting with the color balance and moving down
			//If the weight is part of the Product, then convert the weight amount into volume
			foreach (RTSIngredient entry in this.Ratio.RTSIngredients)
			{
				// Grams here first holds a volume in liters and becomes BaseGrams through SG ×
				// 1000 at the end. An entry with none of the three placement flags ends with 0.
				SpecGrav = entry.SpecificGravity;
				if (SpecGrav == 0) SpecGrav = 1;
				Grams = 0;
				if (entry.PartOfAComponent == true)
				{
					if (entry.IsPercentage == true)
					{
						if (entry.ByWeight == true) //weight pct's always calced off the Product, not total volume
						{
							Grams = (entry.RatioAmount * TotalGrams) / SpecGrav / 1000.0M;
						}
						else
						{
							Grams = entry.RatioAmount * TotalVolume * Volume;
						}
					}
					else //fixed
					{
						// A fixed A-component amount is a percent of the final weight. RatioAmount
						// 10 with TotalGrams 1000 gives 1000 × 10 / 90 ≈ 111.1 g, which is 10% of
						// the 1111.1 g total.
						var FinalTotalG = TotalGrams * entry.RatioAmount / (100.0M - entry.RatioAmount);
						Grams = FinalTotalG / SpecGrav / (1000.0M);
					}
				}
				else if (entry.OfModifiedAComponent == true)
				{
					// Modified-A-component and total-mix entries take their share of
					// ColorBalanceWeight for the 1 L batch, the same parts the colorant Multiplier
					// was taken from.
					if (entry.ByWeight == true)
					{
						Grams = entry.RatioAmount / SpecGrav / ColorBalanceWeight * Volume;
					}
					else
					{
						if (entry.IsPercentage == true)
						{
							Grams = entry.RatioAmount * ProdWeight / ColorBalanceWeight * Volume;
						}
						else
						{
							Grams = entry.RatioAmount / ProdWeight * Component / ColorBalanceWeight * Volume;
						}
					}
				}
				else if (entry.OfTotalMix == true)
				{
					if (entry.IsPercentage == true)
					{
						Grams = entry.RatioAmount * TotalOfTotalMix / ColorBalanceWeight * Volume;
					}
					else
					{
						Grams = (entry.RatioAmount * TotalOfTotalMix) / ColorBalanceWeight * Volume;
					}
				}
				entry.BaseGrams = Grams * (SpecGrav * 1000.0M);
			}
		}
		/// <summary>
		/// Converts VolumeRequired and VolumeOriginal to liters, turns them into a multiplier and
		/// hands it to RecalculateIngedient. Example: 4 l required from a 1 l original gives 4, so
		/// every target is 4 × BaseGrams.
		/// </summary>
		public void RecalculateByAmount(string CalcMethod, UOM VolumeRequired, UOM VolumeOriginal, int precision)
		{
			UOM VolumeConvertTo = null; //convert UOM for stuff we are giving them 
			UOM VolumeConvertFrom = null; //convert UOM for our calcs 

			using (var Culture = new SoftwareCulture())
			{

				// Both working UOMs are built from the "Liter" measure in settings, matched
				// case-insensitively. Without such a measure they stay null and the assignments
				// below throw NullReferenceException.
				foreach (SettingsClasses.Measure M in (System.Collections.Generic.List<SettingsClasses.Measure>)MixLogic.Properties.Settings.Default.Measures)
				{
					if (string.Compare(M.Name, "Liter", true) == 0)
					{
						VolumeConvertTo = new UOM(M.Name, 1, Measure.CreateMeasure(M));
						VolumeConvertFrom = new UOM(M.Name, 1, Measure.CreateMeasure(M));
					}
				}
			}
			// The working UOMs take every name and conversion field from the caller's UOMs, so
			// ConvertTo runs on these objects and not on VolumeRequired or VolumeOriginal.
			VolumeConvertTo.Name = VolumeRequired.Name;
			VolumeConvertTo.Units = VolumeRequired.Units;
			VolumeConvertTo.Measure.Name = VolumeRequired.Measure.Name;
			VolumeConvertTo.Measure.TypeOfMeasure = VolumeRequired.Measure.TypeOfMeasure;
			VolumeConvertTo.Measure.Singular = VolumeRequired.Measure.Singular;
			VolumeConvertTo.Measure.Plural = VolumeRequired.Measure.Plural;
			VolumeConvertTo.Measure.AbbreviationSingular = VolumeRequired.Measure.AbbreviationSingular;
			VolumeConvertTo.Measure.AbbreviationPlural = VolumeRequired.Measure.AbbreviationPlural;
			VolumeConvertTo.Measure.ConversionToBase = VolumeRequired.Measure.ConversionToBase;
			VolumeConvertTo.ConvertTo("l", Measure.MeasureType.Volume);
			VolumeConvertFrom.Name = VolumeOriginal.Name;
			VolumeConvertFrom.Units = VolumeOriginal.Units;
			VolumeConvertFrom.Measure.Name = VolumeOriginal.Measure.Name;
			VolumeConvertFrom.Measure.TypeOfMeasure = VolumeOriginal.Measure.TypeOfMeasure;
			VolumeConvertFrom.Measure.Singular = VolumeOriginal.Measure.Singular;
			VolumeConvertFrom.Measure.Plural = VolumeOriginal.Measure.Plural;
			VolumeConvertFrom.Measure.AbbreviationSingular = VolumeOriginal.Measure.AbbreviationSingular;
			VolumeConvertFrom.Measure.AbbreviationPlural = VolumeOriginal.Measure.AbbreviationPlural;
			VolumeConvertFrom.Measure.ConversionToBase = VolumeOriginal.Measure.ConversionToBase;
			VolumeConvertFrom.ConvertTo("Liter", Measure.MeasureType.Volume);
			decimal multiplyer = VolumeConvertTo.Units / VolumeConvertFrom.Units;
			RecalculateIngedient(CalcMethod, multiplyer, precision);
		}

		/// <summary>
		/// Sets targets to multiplyer × BaseGrams: colorants only for "Color", the product and RTS
		/// entries always. The first ingredient to mix gets MixStatus "In Progress": the colorant
		/// with SequenceNumber 1 for "Color". For "RTS" it is the product when there are no
		/// colorants, else the first RTS entry.
		/// </summary>
		public void RecalculateIngedient(string CalcMethod, decimal multiplyer, int precision)
		{
			var FirstRTS = false;
			if (CalcMethod == "Color")
			{
				foreach (var Ing in this.Colorants)
				{
					Ing.SetTarget(multiplyer * Ing.BaseGrams, precision);
					if (CalcMethod == "Color" && Ing.SequenceNumber == 1)
						Ing.MixStatus = "In Progress";
				}
			}
			this.Ratio.ProductIngredient.SetTarget(multiplyer * this.Ratio.ProductIngredient.BaseGrams, precision);
			if (CalcMethod == "RTS" && this.Colorants.Count == 0)
				this.Ratio.ProductIngredient.MixStatus = "In Progress";
			FirstRTS = ((CalcMethod == "RTS") && (this.Colorants.Count > 0));
			foreach (var RTSIng in this.Ratio.RTSIngredients)
			{
				RTSIng.SetTarget(multiplyer * RTSIng.BaseGrams, precision);
				if (CalcMethod == "RTS" & FirstRTS)
				{
					FirstRTS = false;
					RTSIng.MixStatus = "In Progress";
				}
			}
		}
		/// <summary>
		/// Sums ActualGrams rounded per ingredient to precision. The product's grams count only
		/// when nothing was accumulated from colorants, either because includeColor is false or
		/// because their rounded weights are zero.
		/// </summary>
		public decimal ActualWeightOfMix (bool includeColor, bool includeRTS, int precision)
		{
			decimal ActualGrams;
			ActualGrams = 0.0M;
			if (includeColor)
			{
				foreach (var Clr in Colorants)
				{
					ActualGrams += Math.Round(Clr.ActualGrams, precision);
				}
			}
			if (includeRTS)
			{
				if (ActualGrams == 0M)
				{
					ActualGrams = Math.Round(Ratio.ProductIngredient.ActualGrams, precision);
				}
				foreach (var RTS in Ratio.RTSIngredients)
				{
					ActualGrams += Math.Round(RTS.ActualGrams, precision);
				}
			}
			return ActualGrams;
		}
		/// <summary>
		/// Both shorter overloads include colorants and RTS entries; the parameterless one rounds
		/// to 1 decimal.
		/// </summary>
		public decimal ActualWeightOfMix(int precision)
		{
			return ActualWeightOfMix(true, true, precision);
		}
		public decimal ActualWeightOfMix()
		{
			return ActualWeightOfMix(1);
		}
		/// <summary>
		/// Volume is ActualGrams / SG in milliliters, with a zero SG counting as 1 and the product
		/// used only as a fallback, as in ActualWeightOfMix. It is divided by 1000 into a one-liter
		/// UOM and converted to measureToUse.Singular. Example: 1250 g at SG 1.25 is 1000 ml, or 1
		/// l.
		/// </summary>
		public UOM CurrentVolumeofMix(Measure measureToUse, bool includeColor, bool includeRTS)
		{
			decimal ActualGrams;
			ActualGrams = 0.0M;
			UOM actual;
			if (includeColor)
			{
				foreach (var Clr in Colorants)
				{
					decimal SpecGrav;
					SpecGrav = 0.0M;
					SpecGrav = Clr.SpecificGravity;
					if (SpecGrav == 0) SpecGrav = 1;
					ActualGrams += Clr.ActualGrams / SpecGrav;
				}
			}
			if (includeRTS)
			{
				if (ActualGrams == 0M)
				{
					decimal SpecGrav;
					SpecGrav = 0.0M;
					SpecGrav = Ratio.ProductIngredient.SpecificGravity;
					if (SpecGrav == 0) SpecGrav = 1;
					ActualGrams = Ratio.ProductIngredient.ActualGrams / SpecGrav;
				}
				foreach (var RTS in Ratio.RTSIngredients)
				{
					decimal SpecGrav;
					SpecGrav = 0.0M;
					SpecGrav = RTS.SpecificGravity;
					if (SpecGrav == 0) SpecGrav = 1;
					ActualGrams += RTS.ActualGrams / SpecGrav;
				}
			}
			actual = UOM.CreateOneLiter();
			actual.Units = ActualGrams / 1000;
			actual.ConvertTo(measureToUse.Singular, Measure.MeasureType.Volume);
			return actual;
		}
		public UOM CurrentVolumeofMix(Measure measureToUse)
		{
			return CurrentVolumeofMix(measureToUse, true, true);
		}
		/// <summary>
		/// Formats a pounds-per-gallon VOC with two decimals, first converting to grams per liter
		/// in that mode: 2.0 × 453.59237 / 3.78541 ≈ 239.65.
		/// </summary>
		public static string VOCToDisplay(decimal lbspergallon)
		{
			if (VOC_ShowGramsPerLiter)
			{
				return (lbspergallon * GramsPerPound / LitersPerGallon).ToString("F2");
			}
			else
			{
				return lbspergallon.ToString("F2");
			}
		}
		public string PriceSuffix (string pricingregion)
		{
			NameValueCollection nvc = new NameValueCollection();
			return PriceSuffixMessage(this, pricingregion, this.PaintSystemNumber, nvc); 
		}
		/// <summary>
		/// Picks a price-tier label for the formula. It finds the settings key for the region and
		/// paint system, prices the colorants of a one-liter copy at calculationamount, and formats
		/// the last tier whose threshold that price reaches with displayformat.
		/// </summary>
		public static string PriceSuffixMessage(Formula f, string region, string   paintsystemnumber, NameValueCollection nvc)
		{
			var AllKeys = new List<string>(nvc.AllKeys);
			var displayformat = "{0}";
			UOM calcamt = null;
			var Key = "";
			string ret;
			displayformat  = nvc["displayformat"] ?? displayformat;
			// "calculationamount" must hold "amount:unit"; a missing colon throws here. With no
			// settings (PriceSuffix passes none) no key below is found and the result is "Not
			// Available".
			if (nvc["calculationamount"] != null)
				calcamt	       = UOM.CreateAUOM(Convert.ToDecimal(nvc["calculationamount"].Split(':')[0]), nvc["calculationamount"].Split(':')[1]);
			// Key precedence is "region:system", then "region:all", both looked up with an exact,
			// case-sensitive Contains on lowercased text. Then come "all:system" and "all:all",
			// matched case-insensitively.
			string lookfor = region.ToLower() + ":" + paintsystemnumber.ToLower();
			if (AllKeys.Contains(lookfor))
			{
				Key = lookfor;
			}
			else
			{
				lookfor = region.ToLower() + ":all";
				if (AllKeys.Contains(lookfor))
				{
					Key = lookfor;
				}
			}

			//are there any all:fromulanumber here
			if (Key.Length == 0)
			{
				lookfor = "all:" + paintsystemnumber;
				foreach (var key in AllKeys)
				{
					if (string.Compare(key, lookfor, true) == 0)
					{
						Key = key;
						break;
					}
				}
			}
			if (Key.Length == 0)
			{
				lookfor = "all:all";
				foreach (var key in AllKeys)
				{
					if (string.Compare(key, lookfor, true) == 0)
					{
						Key = key;
						break;
					}
				}
			}
			ret = "Not Available";
			if (Key != "")
			{
				var priceranges = nvc[Key].Split(',');
				// The copy gets a blank Ratio, so only its colorants are scaled to one liter and
				// priced.
				var LiterFormula = ObjectCopier.Clone<Formula>(f);
				LiterFormula.Ratio.RTSIngredients.Clear();
				LiterFormula.Ratio = new Ratio(0.0M, new Ingredient("", "", 0.0M, 0.0M, 0.0M, 0.0M, 0.0M, false, 0.0M, 0.0M, 0.0M, 0.0M, 0.0M, 0.0M, false, false, false, false, false, 0, 0.0M, 0.0M, 0.0M, "Liter", 0.0M, 0.0M), new List<RTSIngredient>(), true, "");
				LiterFormula.RecalculateByAmount("Color", UOM.CreateOneLiter(), UOM.CreateOneLiter(), 2);
				var colorprice = LiterFormula.CalculatePriceofAmount(calcamt);
				// Each "label=threshold" item whose threshold is at or below a non-zero price
				// overwrites ret, so the last matching item wins. Example: with "$=0,$$=10,$$$=20"
				// and price 15 the result is "$$". Items without "=" are skipped.
				for (var i = 0; i < priceranges.Length; i++)
				{
					if (priceranges[i].Length > 0 && (priceranges[i].IndexOf("=") >= 0))
					{
						var pr = priceranges[i].Split('=');
						var prcnt = Convert.ToDecimal(pr[1]);
						if (colorprice >= prcnt && colorprice != 0.0M)
						{
							ret = pr[0];
						}
					}
				}
			}
			// An empty label from an item such as "=5" makes the method return an empty string
			// instead of a formatted one.
			if (ret != "")
			{
				return string.Format(displayformat, ret);
			}
			return "";
		}

		/// <summary>
		/// Scales the one-liter price by UOM.Ratio of the amount against one liter.
		/// </summary>
		public decimal CalculatePriceofAmount(UOM amount)
		{
			return UOM.Ratio(amount, UOM.CreateOneLiter()) * this.CalculateOneLiterPrice();
		}
		/// <summary>
		/// Like VOC_AComponentMixedRateLbsPerGallon, but also averages in the RTS entries. An RTS
		/// entry with no grams-per-liter VOC adds no volume, so it does not lower the average.
		/// </summary>
		public decimal VOC_TotalMixedRateLbsPerGallon(bool LessExempt)
		{
			var TotalGramsLiter = 0.0M;
			var VolumeLiters = 0.0M;
			foreach (var Clr in this.Colorants)
			{
				if (Clr.SpecificGravity != 0.0M)
				{
					var IngGramsPerLiter = Clr.VOC_GetGramsPerLiter(LessExempt, this.OnlyWaterExempt);
					var IngVolumeLiters = Clr.ActualGrams / (Clr.SpecificGravity * 1000.0M) * Clr.VOC_GetVolumeOfVOC(LessExempt, this.OnlyWaterExempt);
					TotalGramsLiter += IngGramsPerLiter * IngVolumeLiters;
					VolumeLiters += IngVolumeLiters;
				}
			};
			if (this.Ratio.ProductIngredient.SpecificGravity != 0.0M)
			{
				var ProductGramsPerLiter = this.Ratio.ProductIngredient.VOC_GetGramsPerLiter(LessExempt, this.OnlyWaterExempt);
				var ProductVolumeLiters = this.Ratio.ProductIngredient.ActualGrams / (this.Ratio.ProductIngredient.SpecificGravity * 1000.0M) * this.Ratio.ProductIngredient.VOC_GetVolumeOfVOC(LessExempt, this.OnlyWaterExempt);
				TotalGramsLiter += ProductGramsPerLiter * ProductVolumeLiters;
				VolumeLiters += ProductVolumeLiters;
			}
			foreach (var RTS in this.Ratio.RTSIngredients)
			{
				if (RTS.SpecificGravity == 0.0M)
					continue;
				var IngGramsPerLiter = RTS.VOC_GetGramsPerLiter(LessExempt, this.OnlyWaterExempt);
				var IngVolumeLiters = RTS.ActualGrams / (RTS.SpecificGravity * 1000.0M) * RTS.VOC_GetVolumeOfVOC(LessExempt, this.OnlyWaterExempt);
				if (IngGramsPerLiter > 0.0M)
				{
					TotalGramsLiter += IngGramsPerLiter * IngVolumeLiters;
					VolumeLiters += IngVolumeLiters;
				}
			}
			if (VolumeLiters == 0.0M)
				return 0.0M;
			var VOCLbsPerGallon = TotalGramsLiter / VolumeLiters * LitersPerGallon / GramsPerPound;
			return VOCLbsPerGallon;
		}
		/// <summary>
		/// Prices one liter of a clone: CalculateOriginalIngredients sets its amounts at precision
		/// 10, then TargetGrams × PricePerGram is summed. Any colorant, counted product or RTS
		/// entry with a zero PricePerGram makes the whole price 0.
		/// </summary>
		public decimal CalculateOneLiterPrice()
		{
			decimal price;
			price = 0;
			var LiterFormula = ObjectCopier.Clone<Formula>(this);
			var Volume = UOM.CreateOneLiter();
			LiterFormula.CalculateOriginalIngredients(Volume, 10);
			foreach (var Clr in LiterFormula.Colorants)
			{
				if (Clr.PricePerGram == 0.0M)
				{
					return 0.0M;
				}
				else
				{
					price += Clr.TargetGrams * Clr.PricePerGram;
				}
			}
			if (LiterFormula.Ratio.ProductIngredient.TargetGrams > 0.0M)
			{
				if (LiterFormula.Ratio.ProductIngredient.PricePerGram == 0.0M)
					return 0.0M;
				price += LiterFormula.Ratio.ProductIngredient.TargetGrams * LiterFormula.Ratio.ProductIngredient.PricePerGram;
			}
			foreach (var RTS in LiterFormula.Ratio.RTSIngredients)
			{
				// Each RTS price is computed from its SG before it is read.
				RTS.CalculatePrice(RTS.SpecificGravity);
				if (RTS.PricePerGram == 0.0M) return 0.0M;
				price += RTS.TargetGrams * RTS.PricePerGram;
			}
			return price;
		}
		/// <summary>
		/// Order matters: BaseGrams are rebuilt first, then MultiplierFromVolume scales them to
		/// VolumeRequired, and SetOriginal receives multiplier × BaseGrams.
		/// </summary>
		public void CalculateOriginalIngredients(UOM VolumeRequired, int precision)
		{
			CalculateBaseIngredients();
			var multiplyer = MultiplierFromVolume(VolumeRequired);
			foreach (var Clr in this.Colorants)
			{
				Clr.SetOriginal(multiplyer * Clr.BaseGrams, precision);
			}
			if (this.Ratio.ProductIngredient != null)
			{
				this.Ratio.ProductIngredient.SetOriginal(multiplyer * this.Ratio.ProductIngredient.BaseGrams, precision);
			}
			foreach (var RTS in this.Ratio.RTSIngredients)
			{
				RTS.SetOriginal(multiplyer * RTS.BaseGrams, precision);
			}
		}
		/// <summary>
		/// Returns the multiplier that scales the current BaseGrams to VolumeRequired. Batch volume
		/// is BaseGrams / SG in milliliters, summed over the colorants (or the product when they
		/// add none) and the RTS entries. Example: 1500 g at SG 1.5 is 1000 ml, or 1.00 l, so 4 l
		/// required gives 4.
		/// </summary>
		public decimal MultiplierFromVolume(UOM VolumeRequired)
		{
			decimal TotalVolume;
			decimal TotalGram;
			TotalVolume = 0;
			TotalGram = 0;
			foreach (var Clr in this.Colorants)
			{
				decimal SpecGrav;
				SpecGrav = 0.0M;
				SpecGrav = Clr.SpecificGravity;
				if (SpecGrav == 0) SpecGrav = 1;
				TotalVolume += Clr.BaseGrams / SpecGrav;
				TotalGram += Clr.BaseGrams;
			}
			if (TotalVolume == 0.0M)
			{
				{
					decimal SpecGrav;
					SpecGrav = 0.0M;
					SpecGrav = Ratio.ProductIngredient.SpecificGravity;
					if (SpecGrav == 0) SpecGrav = 1;
					TotalVolume = Ratio.ProductIngredient.BaseGrams / SpecGrav;
					TotalGram = Ratio.ProductIngredient.BaseGrams;
				}
			}
			foreach (var RTS in Ratio.RTSIngredients)
			{
				decimal SpecGrav;
				SpecGrav = 0.0M;
				SpecGrav = RTS.SpecificGravity;
				if (SpecGrav == 0) SpecGrav = 1;
				TotalGram += RTS.BaseGrams;
				TotalVolume += RTS.BaseGrams / SpecGrav;
			}
			// Builds a new UOM from VolumeRequired and converts that one to liters.
			var VolumeConvertedTo = new UOM(VolumeRequired.Name, VolumeRequired.Units, ObjectCopier.Clone(VolumeRequired.Measure));
			decimal VolumeRequiredConverted;
			VolumeConvertedTo.Name = VolumeRequired.Name;
			VolumeConvertedTo.Units = VolumeRequired.Units;
			VolumeConvertedTo.Measure.Name = VolumeRequired.Measure.Name;
			VolumeConvertedTo.Measure.TypeOfMeasure = VolumeRequired.Measure.TypeOfMeasure;
			VolumeConvertedTo.Measure.Singular = VolumeRequired.Measure.Singular;
			VolumeConvertedTo.Measure.Plural = VolumeRequired.Measure.Plural;
			VolumeConvertedTo.Measure.AbbreviationSingular = VolumeRequired.Measure.AbbreviationSingular;
			VolumeConvertedTo.Measure.AbbreviationPlural = VolumeRequired.Measure.AbbreviationPlural;
			VolumeConvertedTo.Measure.ConversionToBase = VolumeRequired.Measure.ConversionToBase;
			VolumeConvertedTo.ConvertTo("Liter", Measure.MeasureType.Volume);
			TotalVolume /= 1000; //change to liters
			// The batch volume is rounded to 2 decimals unless that would round it to 0, so tiny
			// batches keep their exact volume rather than dividing by zero.
			if (Math.Round(TotalVolume, 2) > 0) TotalVolume = Math.Round(TotalVolume, 2);
			VolumeRequiredConverted = VolumeConvertedTo.Units / TotalVolume;
			return VolumeRequiredConverted;
		}
		#endregion
	}
}

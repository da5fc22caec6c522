/*
 * Stores and updates one mix-ingredient row, and derives its pour status, cost, price and VOC
 * figures from the values it holds. Commit is the write path. It first checks whether this row or
 * any loaded related object has pending changes. It then commits the loaded Mix, Ingredient and
 * Product, so their ids can be copied into this row. Next it updates or inserts the row, and last
 * it commits the audit children under the row's id. The calculation members read ActualGrams,
 * TargetGrams and the related Ingredient's and Product's figures, and convert through the gallon,
 * pound and specific-gravity constants near the end.
 */
using System;
using System.Collections.Generic;

namespace UserData
{
	public partial class Manager
	{
		public partial class MixIngredient : MVC.Model, IMixIngredient
		{
			#region METHODS

			#region COLUMN TYPES
			/// <summary>
			/// One type per column, in the same order as the object array that Update builds and as
			/// SelectParams; adding or moving a column means changing all three together.
			/// </summary>
			private static Type[] ColumnTypes = new Type[]
			{
				typeof(System.Int32), //[MixIngredientId]
				typeof(System.Int32), //[MixId]
				typeof(System.Int32), //[IngredientId]
				typeof(System.Int32), //[ProductId]
				typeof(System.String), //[MixStatus]
				typeof(System.Int32), //[Sequence]
				typeof(System.Decimal), //[TargetGrams]
				typeof(System.Decimal), //[TargetLiters]
				typeof(System.Decimal), //[ActualGrams]
				typeof(System.Decimal), //[ActualLiters]
				typeof(System.Decimal), //[TintedGrams]
				typeof(System.Decimal), //[TintedLiters]
				typeof(System.Decimal), //[WasteGrams]
				typeof(System.Decimal), //[WasteLiters]
				typeof(System.Decimal), //[CostPerGram]
				typeof(System.Decimal), //[PricePerGram]
				typeof(System.Decimal), //[MixCost]
				typeof(System.Decimal), //[MixPrice]
				typeof(System.Decimal), //[WasteCost]
				typeof(System.Decimal), //[Ratio]
				typeof(System.String), //[QuantitativeMeasure]
				typeof(System.String), //[ProportionalMeasure]
				typeof(System.String), //[ComputationRule]
				typeof(System.Decimal), //[VOCSprayedGrams]
				typeof(System.Decimal), //[VOCLessExemptSprayedGrams]
				typeof(System.String), //[MixedBy]
				typeof(System.DateTime?), //[MixedDate]
				typeof(System.Boolean), //[IsSprayableComponent]
				typeof(System.Decimal) //[ReferenceGramWeight]
			};
			#endregion

			#region UPDATE
			/// <summary>
			/// Forwards every value to Manager.Update along with UpdateQuery and returns that
			/// call's int result. Every parameter defaults to null, so an omitted argument is
			/// passed on as null rather than left out.
			/// </summary>
			public static int Update
			(
			    int? MixIngredientId = null,
				int? MixId = null,
				int? IngredientId = null,
				int? ProductId = null,
				string MixStatus = null,
				int? Sequence = null,
				decimal? TargetGrams = null,
				decimal? TargetLiters = null,
				decimal? ActualGrams = null,
				decimal? ActualLiters = null,
				decimal? TintedGrams = null,
				decimal? TintedLiters = null,
				decimal? WasteGrams = null,
				decimal? WasteLiters = null,
				decimal? CostPerGram = null,
				decimal? PricePerGram = null,
				decimal? MixCost = null,
				decimal? MixPrice = null,
				decimal? WasteCost = null,
				decimal? Ratio = null,
				string QuantitativeMeasure = null,
				string ProportionalMeasure = null,
				string ComputationRule = null,
				decimal? VOCSprayedGrams = null,
				decimal? VOCLessExemptSprayedGrams = null,
				string MixedBy = null,
				DateTime? MixedDate = null,
				bool? IsSprayableComponent = null,
				decimal? ReferenceGramWeight = null
			)
			{
				// Only position links each value to its column, so this array must stay in the
				// order of ColumnTypes.
				return (Manager.Update
				(
					UpdateQuery
					,new object[]
					{
					    MixIngredientId
						,MixId
						,IngredientId
						,ProductId
						,MixStatus
						,Sequence
						,TargetGrams
						,TargetLiters
						,ActualGrams
						,ActualLiters
						,TintedGrams
						,TintedLiters
						,WasteGrams
						,WasteLiters
						,CostPerGram
						,PricePerGram
						,MixCost
						,MixPrice
						,WasteCost
						,Ratio
						,QuantitativeMeasure
						,ProportionalMeasure
						,ComputationRule
						,VOCSprayedGrams
						,VOCLessExemptSprayedGrams
						,MixedBy
						,MixedDate
						,IsSprayableComponent
						,ReferenceGramWeight
					}
				));
			}
			#endregion			
			#region 			
			/// <summary>
			/// If this objects values have been changed, an UPDATE query is performed.  
			/// Otherwise, if the IsNewRecord property equals TRUE, the INSERT query is performed.
			/// If the record already exists, any objects within this class representing a related table will also be commited.
			/// This method will recursively call itself until all child and grandchild objects have been committed
			/// </summary>
			#endregion
			public void Commit()
			{
				// Re-entry guard: a call that arrives while this object is already committing, for
				// example through a related object's commit, returns at once instead of looping.
				if(Committing) return;
				// A clean row with a pending audit child is marked dirty. Without this, the early
				// return below would skip the audit commits at the end.
				if(!NeedsCommit && Relation.AuditMixIngredients!=null)
				{
					foreach(AuditMixIngredient tbl in Relation.AuditMixIngredients)
					{
						if(tbl.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				
				// Pending changes on a loaded parent also make this row commit, so the parent is
				// written and its id is copied back below.
				if(!NeedsCommit && Relation.Mix!=null)
				{
					if(Relation.Mix.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				
				if(!NeedsCommit && Relation.Ingredient!=null)
				{
					if(Relation.Ingredient.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				
				if(!NeedsCommit && Relation.Product!=null)
				{
					if(Relation.Product.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				
				// An existing row with nothing pending does no writes at all.
				if (!IsNewRecord && !NeedsCommit) return;
				// Cleared before the writes start; the catch block sets it back if any of them
				// throws.
				NeedsCommit = false;
				
				Committing = true;
				try
				{
				
				// Each string column becomes empty instead of null and is cut to its first 50
				// characters; a 60-character MixedBy keeps only characters 1 to 50.
				if(MixStatus == null) MixStatus = string.Empty;
				if(MixStatus != null && MixStatus.Length > 50) MixStatus = MixStatus.Substring(0, 50);
				if(QuantitativeMeasure == null) QuantitativeMeasure = string.Empty;
				if(QuantitativeMeasure != null && QuantitativeMeasure.Length > 50) QuantitativeMeasure = QuantitativeMeasure.Substring(0, 50);
				if(ProportionalMeasure == null) ProportionalMeasure = string.Empty;
				if(ProportionalMeasure != null && ProportionalMeasure.Length > 50) ProportionalMeasure = ProportionalMeasure.Substring(0, 50);
				if(ComputationRule == null) ComputationRule = string.Empty;
				if(ComputationRule != null && ComputationRule.Length > 50) ComputationRule = ComputationRule.Substring(0, 50);
				if(MixedBy == null) MixedBy = string.Empty;
				if(MixedBy != null && MixedBy.Length > 50) MixedBy = MixedBy.Substring(0, 50);
				
				// Parents are committed before this row, so a newly inserted Mix already has its
				// id when MixId is copied. The else branch reads Mix only when MixId is still 0,
				// and either branch expects MixId to have a value after the parent's Commit.
				if(Relation.Mix!=null)
				{
					Mix.Commit();
					MixId = Mix.MixId.Value;
				}
				else if(MixId == 0 && this.Mix != null)
				{
					Mix.Commit();
					MixId = Mix.MixId.Value;
				}
				
				// Same order and id copy as for Mix, applied to the Ingredient parent.
				if(Relation.Ingredient!=null)
				{
					Ingredient.Commit();
					IngredientId = Ingredient.IngredientId.Value;
				}
				else if(IngredientId == 0 && this.Ingredient != null)
				{
					Ingredient.Commit();
					IngredientId = Ingredient.IngredientId.Value;
				}
				
				// Same order and id copy as for Mix, applied to the Product parent.
				if(Relation.Product!=null)
				{
					Product.Commit();
					ProductId = Product.ProductId.Value;
				}
				else if(ProductId == 0 && this.Product != null)
				{
					Product.Commit();
					ProductId = Product.ProductId.Value;
				}
				

				// An existing row is updated with the full column set. A new row is inserted
				// without MixIngredientId, and the id that Insert returns is stored.
				if(!IsNewRecord)
				{
					Update
					(
					    MixIngredientId,
						MixId,
						IngredientId,
						ProductId,
						MixStatus,
						Sequence,
						TargetGrams,
						TargetLiters,
						ActualGrams,
						ActualLiters,
						TintedGrams,
						TintedLiters,
						WasteGrams,
						WasteLiters,
						CostPerGram,
						PricePerGram,
						MixCost,
						MixPrice,
						WasteCost,
						Ratio,
						QuantitativeMeasure,
						ProportionalMeasure,
						ComputationRule,
						VOCSprayedGrams,
						VOCLessExemptSprayedGrams,
						MixedBy,
						MixedDate,
						IsSprayableComponent,
						ReferenceGramWeight
					);
				}
				else
				{
					Property.MixIngredientId = Insert
					(
						MixId,
						IngredientId,
						ProductId,
						MixStatus,
						Sequence,
						TargetGrams,
						TargetLiters,
						ActualGrams,
						ActualLiters,
						TintedGrams,
						TintedLiters,
						WasteGrams,
						WasteLiters,
						CostPerGram,
						PricePerGram,
						MixCost,
						MixPrice,
						WasteCost,
						Ratio,
						QuantitativeMeasure,
						ProportionalMeasure,
						ComputationRule,
						VOCSprayedGrams,
						VOCLessExemptSprayedGrams,
						MixedBy,
						MixedDate,
						IsSprayableComponent,
						ReferenceGramWeight
					);
									
					// Later commits of this object take the update branch instead of inserting a
					// duplicate.
					IsNewRecord = false;
				}
				// Audit children are written last, because only after the insert does
				// MixIngredientId.Value hold this row's id; each child's foreign key is set to
				// that id before it commits.
				if(Relation.AuditMixIngredients!=null)
				{
					foreach(AuditMixIngredient tbl in AuditMixIngredients)
					{
						tbl.MixIngredientId = MixIngredientId.Value;
						tbl.Commit();
					}
				}

				}
				catch
				{
					// Left pending when a write throws, so a later commit tries again.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					// Reset even when a write throws, so later commits on this object still run.
					Committing = false;
				}
			}
			#endregion
			#region CUSTOM CODE
			/// <summary>
			/// Lower bound used by CalculateMixStatus. Setting it back to 0 restores the fallback
			/// to TargetGrams.
			/// </summary>
			public decimal LowTolerance
			{
				get
				{
					// Zero is taken to mean the tolerance was never set, so it falls back to the
					// current TargetGrams, which follows the target when the mix is rescaled.
					if (m_LowTolerance == 0)
					{
						return TargetGrams;
					}
					return m_LowTolerance;
				}
				set
				{
					m_LowTolerance = value;
				}
			}


			/// <summary>
			/// Upper bound with the same zero fallback. When neither bound is set, both equal
			/// TargetGrams: with a target of 10.04, an actual of 10.03 rounds to 10.0 and counts as
			/// Mixed, while 10.06 rounds to 10.1 and counts as OverPour.
			/// </summary>
			public decimal HighTolerance
			{
				get
				{
					if (m_HighTolerance == 0)
					{
						return TargetGrams;
					}
					return m_HighTolerance;
				}
				set
				{
					m_HighTolerance = value;
				}
			}


			/// <summary>
			/// Sets MixStatus from the poured amounts. Cancelled and InProcess rows keep their
			/// status, so a cancelled or running pour is never overwritten.
			/// </summary>
			public void CalculateMixStatus()
			{
				if (MixingStatus == MixIngredient.eMixStatus.Cancelled) return;
				if (MixingStatus == MixIngredient.eMixStatus.InProcess) return;

				// Both the amount and the bounds are rounded to 0.1 g, so the comparisons work at
				// scale resolution: 12.34 and 12.26 both round to 12.3 and compare as equal.
				decimal dblActualGrams = Math.Round(ActualGrams, 1);
				decimal dblLowTolerance = Math.Round(LowTolerance, 1);
				decimal dblHighTolerance = Math.Round(HighTolerance, 1);

				// The order of checks matters. Any tinted grams win over everything else, then a
				// zero pour, then under and over the bounds; only an amount inside both bounds
				// counts as Mixed.
				if (TintedGrams > 0)
				{
					MixStatus = MixIngredient.strMixStatus_Tinted;
				}
				else if (dblActualGrams == 0)
				{
					MixStatus = MixIngredient.strMixStatus_NotMixed;
				}
				else if (dblActualGrams < dblLowTolerance)
				{
					MixStatus = MixIngredient.strMixStatus_UnderPour;
				}
				else if (dblActualGrams > dblHighTolerance)
				{
					MixStatus = MixIngredient.strMixStatus_OverPour;
				}
				else
				{
					MixStatus = MixIngredient.strMixStatus_Mixed;
				}
			}


			/// <summary>
			/// Maps between the stored MixStatus string and the enum, so callers can test status
			/// without comparing strings.
			/// </summary>
			public MixIngredient.eMixStatus MixingStatus
			{
				get
				{
					// Comparisons ignore case, so a stored "mixed" still maps to Mixed.
					if (String.Compare(MixIngredient.strMixStatus_InProcess, MixStatus, true) == 0)
						return MixIngredient.eMixStatus.InProcess;
					if (String.Compare(MixIngredient.strMixStatus_Mixed, MixStatus, true) == 0)
						return MixIngredient.eMixStatus.Mixed;
					if (String.Compare(MixIngredient.strMixStatus_OverPour, MixStatus, true) == 0)
						return MixIngredient.eMixStatus.Overpour;
					if (String.Compare(MixIngredient.strMixStatus_Tinted, MixStatus, true) == 0)
						return MixIngredient.eMixStatus.Tinted;
					if (String.Compare(MixIngredient.strMixStatus_UnderPour, MixStatus, true) == 0)
						return MixIngredient.eMixStatus.Underpour;
					if (String.Compare(MixIngredient.strMixStatus_Cancelled, MixStatus, true) == 0)
						return MixIngredient.eMixStatus.Cancelled;
					// An empty, null or unrecognised MixStatus reads as NotMixed.
					return MixIngredient.eMixStatus.NotMixed;
				}

				set
				{
					// Unstarted has the same value as NotMixed, so it takes the NotMixed case; a
					// value outside the enum leaves MixStatus unchanged.
					switch (value)
					{
						case MixIngredient.eMixStatus.InProcess:
							MixStatus = MixIngredient.strMixStatus_InProcess;
							break;
						case MixIngredient.eMixStatus.Mixed:
							MixStatus = MixIngredient.strMixStatus_Mixed;
							break;
						case MixIngredient.eMixStatus.NotMixed:
							MixStatus = MixIngredient.strMixStatus_NotMixed;
							break;
						case MixIngredient.eMixStatus.Overpour:
							MixStatus = MixIngredient.strMixStatus_OverPour;
							break;
						case MixIngredient.eMixStatus.Tinted:
							MixStatus = MixIngredient.strMixStatus_Tinted;
							break;
						case MixIngredient.eMixStatus.Underpour:
							MixStatus = MixIngredient.strMixStatus_UnderPour;
							break;
						case MixIngredient.eMixStatus.Cancelled:
							MixStatus = MixIngredient.strMixStatus_Cancelled;
							break;
					}
				}
			}


			/// <summary>
			/// Sets MixCost and MixPrice from Product's per-gram rates rather than from this row's
			/// CostPerGram and PricePerGram, using actual or target grams rounded to 0.1 g. With
			/// GramCost 0.05 and 12.34 actual grams, 12.3 × 0.05 gives a cost of 0.615.
			/// </summary>
			public void RecalculateCostAndPrice(bool useactualgrams)
			{
				if (useactualgrams)
				{
					MixCost = Product.GramCost * Math.Round(this.ActualGrams, 1);
					MixPrice = Product.GramPrice * Math.Round(this.ActualGrams, 1);
				}
				else
				{
					MixCost = Product.GramCost * Math.Round(this.TargetGrams, 1);
					MixPrice = Product.GramPrice * Math.Round(this.TargetGrams, 1);
				}
			}

			#region VOC CALCULATION BLOCK
			/// <summary>
			/// This function basically takes both the grams and the other ingredient spec data and 
			///  determines how many pounds of VOCs are contained in the beaker/grams provided.
			/// </summary>
			public decimal VOC_GetTotalMassExemptPounds()
			{
				// The exempt shares are of the total weight, converted to pounds with 453.59237 g per
				// pound, so 200 g is about 0.4409 lb.
				decimal dblPounds = ActualGrams / GramsPerPound;

				// The exempt shares (acetone, PCBTF, MA, TBA and water) are summed. With 10%
				// acetone and 20% water, 200 g gives 0.4409 lb × 0.30 ≈ 0.1323 lb.
				decimal dblTotalexemptVOCPounds = 0.0M;
				dblTotalexemptVOCPounds += (Ingredient.WeightPercentAcetone / 100M) * dblPounds;
				dblTotalexemptVOCPounds += (Ingredient.WeightPercentPctbf / 100M) * dblPounds;
				dblTotalexemptVOCPounds += (Ingredient.WeightPercentMa / 100M) * dblPounds;
				dblTotalexemptVOCPounds += (Ingredient.WeightPercentTba / 100M) * dblPounds;
				dblTotalexemptVOCPounds += (Ingredient.WeightPercentWater / 100M) * dblPounds;

				return dblTotalexemptVOCPounds;
			}

			/// <summary>
			/// Pounds of everything that is not solid. For example, 100 g at 40% solids leaves 60
			/// g, which is about 0.1323 lb.
			/// </summary>
			public decimal VOC_GetTotalMassSolventPounds()
			{
				decimal dblNonSolidGrams = ActualGrams - (ActualGrams * (Ingredient.WeightPercentSolidMaterial / 100M));
				decimal dblNonSolidpounds = dblNonSolidGrams / GramsPerPound;

				return dblNonSolidpounds;
			}

			/// <summary>
			/// Returns the material's VOC content in lb/gal: the non-exempt, non-solid grams per
			/// liter of material, converted to pounds per gallon.
			/// </summary>
			public decimal VOC_GetMaterialVOC()
			{
				decimal dblNonSolidGrams = ActualGrams - (ActualGrams * (Ingredient.WeightPercentSolidMaterial / 100M));

				decimal dblTheLiters = ActualGrams;

				// Density × 1000 turns g/mL into g/L, so this gives the liters of material in
				// ActualGrams; 100 g at density 1.0 is 0.1 L.
				decimal dblLitersSolvents = ActualGrams / (Ingredient.Density * 1000.0M);

				decimal dblGramsVOC = 0.0M;

				dblGramsVOC += (Ingredient.WeightPercentAcetone / 100M) * dblTheLiters;
				dblGramsVOC += (Ingredient.WeightPercentPctbf / 100M) * dblTheLiters;
				dblGramsVOC += (Ingredient.WeightPercentMa / 100M) * dblTheLiters;
				dblGramsVOC += (Ingredient.WeightPercentTba / 100M) * dblTheLiters;
				dblGramsVOC += (Ingredient.WeightPercentWater / 100M) * dblTheLiters;

				// A zero pour gives zero liters and returns 0 without dividing.
				if (dblLitersSolvents > 0.0M)
				{
					// When the exempt shares cover the whole amount, nothing is left to count and
					// the result is 0 rather than negative.
					if (dblGramsVOC >= dblTheLiters)
					{
						return 0.0M;
					}

					// Worked example: 100 g, density 1.0, 40% solids and 20% water give 60 − 20 =
					// 40 g over 0.1 L, which is 400 g/L; × 3.78541 / 453.59237 ≈ 3.338 lb/gal.
					decimal dblG_L = ((dblNonSolidGrams- dblGramsVOC)/dblLitersSolvents) * LitersPerGallon/ GramsPerPound;

					return dblG_L;
				}
				else
				{
					return 0.0M;
				}
			}

			/// <summary>
			/// For this single component, the weighted sum and the total liters cancel out. The
			/// result is VOC_GetGramsPerLiter converted to lb/gal whenever the sprayed liters are
			/// not zero.
			/// </summary>
			public decimal VOC_ComponentMixedRateLbsPerGallon(bool LessExempt, bool OnlyWaterExempt)
			{
				decimal dblComponentMixedRateLbsPerGallon = 0.0M;
				decimal dblTotalAmountSprayedGallons = 0.0M;
				{
					decimal dblGramsPerLiter = VOC_GetGramsPerLiter(LessExempt, OnlyWaterExempt);
					// Liters of material in ActualGrams, scaled by the volume fraction that
					// VOC_GetVolumeOfVOC returns for the same flags.
					decimal dblLitersSprayed = ActualGrams / (Ingredient.Density * 1000.0M) * VOC_GetVolumeOfVOC(LessExempt, OnlyWaterExempt);

					dblComponentMixedRateLbsPerGallon += dblGramsPerLiter * dblLitersSprayed;
					dblTotalAmountSprayedGallons += dblLitersSprayed;
				}

				// A zero pour or a zero volume fraction returns 0 instead of dividing by zero.
				if (dblTotalAmountSprayedGallons == 0.0M) return 0.0M;

				// g/L × L/gal ÷ g/lb gives lb/gal; 420 g/L becomes 420 × 3.78541 / 453.59237 ≈
				// 3.505.
				return dblComponentMixedRateLbsPerGallon / dblTotalAmountSprayedGallons * LitersPerGallon  / GramsPerPound;
			}

			/// <summary>
			/// Returns the fraction of a liter of material that counts toward VOC volume for the
			/// chosen flags. Both rate-based and composition-based materials are handled.
			/// </summary>
			public decimal VOC_GetVolumeOfVOC(bool LessExempt, bool OnlyWaterExempt)
			{
				// For rate-based ingredients, the VOC g/L rate divided by the material's own g/L
				// (1000 × density) is the fraction; 300 g/L over 1200 g/L gives 0.25.
				if (Ingredient.UseVOCGramsPerLiterRate)
				{
					if (LessExempt)
					{
						return Ingredient.VOCGramsPerLiterRateExempt / (1000M * Ingredient.Density);
					}
					else
					{
						return Ingredient.VOCGramsPerLiterRate / (1000M * Ingredient.Density);
					}
				}
				else
				{
					decimal dblPercentWaterVOC = Ingredient.WeightPercentWater / 100M;
					decimal dblPercentAcetoneVOC = Ingredient.WeightPercentAcetone / 100M;
					decimal dblPercentPctbfVOC = Ingredient.WeightPercentPctbf / 100M;
					decimal dblPercentSolid = Ingredient.WeightPercentSolidMaterial / 100M;
					decimal dblPercentMaVOC = Ingredient.WeightPercentMa / 100M;
					decimal dblPercentTbaVOC = Ingredient.WeightPercentTba / 100M;
					decimal dblPercentPC = 0.0M;

					// Two product numbers are treated as containing 2% propylene carbonate; every
					// other product counts none.
					if (string.Compare(Product.ProductNumber, "PCR-1463", true) == 0) dblPercentPC = 2.00M / 100M;
					if (string.Compare(Product.ProductNumber, "PCR-1464", true) == 0) dblPercentPC = 2.00M / 100M;
					decimal dblTotalPercentMass = 100.00M / 100M;
					decimal dblGramsPerLiter = 1000.0M * Ingredient.Density;
					// Each weight share × material g/L ÷ (1000 × specific gravity) is that
					// compound's volume fraction. At density 1.0, 10% acetone is 100 / 791 ≈
					// 0.1264 of the volume.
					decimal dblPropyleneCarbonatePercentMass = dblPercentPC * dblGramsPerLiter / (1000.0M * SG_PropyleneCarbonate);
					decimal dblAcetonePercentMass = dblPercentAcetoneVOC * dblGramsPerLiter / (1000.0M * SG_Acetone);
					decimal dblPcbtfPercentMass = dblPercentPctbfVOC * dblGramsPerLiter / (1000.0M * SG_PCBTF);
					decimal dblTbaPercentMass = dblPercentTbaVOC * dblGramsPerLiter / (1000.0M * SG_TBA);
					decimal dblMaPercentMass = dblPercentMaVOC * dblGramsPerLiter / (1000.0M * SG_MA);
					decimal dblWaterPercentMass = dblPercentWaterVOC * dblGramsPerLiter / (1000.0M * SG_Water);

					// What remains after removing every exempt volume; it is clamped at 0 when the
					// exempt fractions add up to more than one.
					decimal dblLitersWithoutMass = dblTotalPercentMass - dblPropyleneCarbonatePercentMass - dblAcetonePercentMass - dblPcbtfPercentMass - dblTbaPercentMass - dblMaPercentMass - dblWaterPercentMass;

					if (dblLitersWithoutMass < 0)
					{
						dblLitersWithoutMass = 0.0M;
					}

					decimal dblLitersWithMass = dblTotalPercentMass - dblWaterPercentMass;

					// OnlyWaterExempt is checked before LessExempt, so when both are true only
					// water is removed. With density 1.0 and 20% water, the result is 1 − 0.2 =
					// 0.8.
					if (OnlyWaterExempt)
					{
						return dblLitersWithMass;
					}
					else if (LessExempt)
					{
						return dblLitersWithoutMass;
					}
					else
					{
						return dblTotalPercentMass;
					}
				}
			}


            /// <summary>
            /// Grams Per Liter;
            /// </summary>
            public decimal VOC_GetGramsPerLiter(bool LessExempt, bool OnlyWaterExempt)
			{
				// Rate-based ingredients return the stored exempt or plain rate; the composition
				// branch below builds g/L from density and weight shares.
				if (Ingredient.UseVOCGramsPerLiterRate)
				{
					if (LessExempt)
					{
						return Ingredient.VOCGramsPerLiterRateExempt;
					}
					else
					{
						return Ingredient.VOCGramsPerLiterRate;
					}
				}
				else
				{
					decimal dblPercentWaterVOC = Ingredient.WeightPercentWater / 100M;
					decimal dblPercentAcetoneVOC = Ingredient.WeightPercentAcetone / 100M;
					decimal dblPercentPctbfVOC = Ingredient.WeightPercentPctbf / 100M;
					decimal dblPercentSolid = Ingredient.WeightPercentSolidMaterial / 100M;
					decimal dblPercentMaVOC = Ingredient.WeightPercentMa / 100M;
					decimal dblPercentTBaVOC = Ingredient.WeightPercentTba / 100M;
					decimal dblPercentPC = 0.0M;

					if (String.Compare(Product.ProductNumber, "PCR-1463", true) == 0) dblPercentPC = 2.0M / 100M;
					if (String.Compare(Product.ProductNumber, "PCR-1464", true) == 0) dblPercentPC = 2.0M / 100M;

					// 1000 × density is the material's mass per liter. At density 1.2 this is 1200
					// g/L, and each share × 1200 gives that compound's g/L.
					decimal dblGramsPerLiter = 1000.0M * Ingredient.Density;
					// Non-solid g/L: with 40% solids, 1200 × 0.6 = 720.
					decimal dblLitersWithoutNonSolid = (1.0M - dblPercentSolid) * dblGramsPerLiter;
					decimal dblAcetonePercentMass = dblPercentAcetoneVOC * dblGramsPerLiter;
					decimal dblPcbtfPercentMass = dblPercentPctbfVOC * dblGramsPerLiter;
					decimal dblMaPercentMass = dblPercentMaVOC * dblGramsPerLiter;
					decimal dblTbaPercentMass = dblPercentTBaVOC * dblGramsPerLiter;
					decimal dblWaterPercentMass = dblPercentWaterVOC * dblGramsPerLiter;
					decimal dblPropyleneCarbonatePercentMass = dblPercentPC * dblGramsPerLiter;


					// Here !LessExempt is tested first, so OnlyWaterExempt matters only when
					// LessExempt is true. This branch gives non-solid minus water: with 20% water,
					// 720 − 240 = 480.
					if (!LessExempt)
					{
						return dblLitersWithoutNonSolid - dblWaterPercentMass;
					}
					else if (OnlyWaterExempt)
					{
						// Water's g/L ÷ 1000 is its volume fraction because its specific gravity
						// is 1; 480 / (1 − 0.24) ≈ 631.6 g/L.
						return (dblLitersWithoutNonSolid - dblWaterPercentMass) / (1.0M - dblWaterPercentMass / 1000.00M);
					}
					else
					{
						try
						{
							// Removes every exempt compound's mass from the top. Its volume comes
							// off the bottom, each converted with that compound's specific
							// gravity, so the result is g/L of material less exempt compounds.
							return (dblLitersWithoutNonSolid - dblWaterPercentMass - dblTbaPercentMass - dblMaPercentMass - dblPcbtfPercentMass - dblAcetonePercentMass - dblPropyleneCarbonatePercentMass) / (1.0M - dblPropyleneCarbonatePercentMass / (1000.0M * SG_PropyleneCarbonate) - dblPcbtfPercentMass / (1000.0M * SG_PCBTF) - dblAcetonePercentMass / (1000.0M * SG_Acetone) - dblMaPercentMass / (1000.0M * SG_MA) - dblTbaPercentMass / (1000.0M * SG_TBA) - dblWaterPercentMass / (1000.0M * SG_Water));
						}
						catch
						{
							// Any exception from the division, such as a zero denominator when the
							// exempt volumes fill the whole liter, returns 0.
							return 0.0M;
						}
					}
				}
			}


			/// <summary>
			/// Sprayed volume less exempt compounds, in US gallons. A zero volume fraction returns
			/// 0 early.
			/// </summary>
			public decimal VOC_ComponentAmountSprayedLessExemptGallons(bool OnlyWaterExempt)
			{
				if (VOC_GetVolumeOfVOC(true, OnlyWaterExempt) == 0)
				{
					return 0.0M;
				}

				// With 500 g, density 1.0 and fraction 0.8: 0.5 L × 0.8 = 0.4 L, which is about
				// 0.1057 gal.
				decimal dblLitersSprayed = ActualGrams / (Ingredient.Density * 1000.0M) * VOC_GetVolumeOfVOC(true, OnlyWaterExempt);
				
				return dblLitersSprayed / LitersPerGallon;
			}

			/// <summary>
			/// Total sprayed volume with no exempt deduction. For example, 1000 g at density 1.25
			/// is 0.8 L, about 0.2113 gal.
			/// </summary>
			public decimal VOC_ComponentAmountSprayedGallons
			{
				get
				{
					// Liters = grams / ( gL = 1000 x density; 1 liter = 1000 mL = 1 kg)	
					decimal dblLitersSprayed = ActualGrams / (Ingredient.Density * 1000.0M);

					if (dblLitersSprayed == 0.0M)
					{
						return 0.0M;
					}

					// Gallons = Liters OR 1 Us Gallon = 3.785411784 Liters (3785.411784 mills)

					return dblLitersSprayed / LitersPerGallon;
				}
			}

			/// <summary>
			/// Used as liters per US gallon in every volume conversion here, and together with
			/// GramsPerPound to turn g/L into lb/gal.
			/// </summary>
			private const decimal LitersPerGallon = 3.78541M;
			/// <summary>
			///  number of Grams in 1 pound
			/// </summary>
			private const decimal GramsPerPound = 453.59237M;
			/// <summary>
			/// specific gravity for acetone
			/// </summary>
			private const decimal SG_Acetone = 0.791M;
			/// <summary>
			///  specific gravity for PCBTF
			/// </summary>
			private const decimal SG_PCBTF = 1.342M;
			/// <summary>
			///  specific gravity for water 
			/// </summary>
			private const decimal SG_Water = 1.0M;
			/// <summary>
			///  specific gravity for MA
			/// </summary>
			private const decimal SG_MA = 0.932M;
			/// <summary>
			///  specific gravity for TBA
			/// </summary>
			private const decimal SG_TBA = 0.860M;
			/// <summary>
			///  specific gravity for Propylene Carbonate 
			/// </summary>
			private const decimal SG_PropyleneCarbonate = 1.260M;
			#endregion

			#endregion
            /// <summary>
            /// Unstarted shares NotMixed's value, so the MixingStatus getter and setter treat the
            /// two names as one status.
            /// </summary>
            public enum eMixStatus
            {
                NotMixed,
                Mixed,
                Overpour,
                Underpour,
                Tinted,
                InProcess,
                Cancelled,
                Unstarted = NotMixed            // the name MixLogic uses
            }

			#region SUBCLASSES
			/// <summary>
			/// Backing storage for the column values. Strings start empty and MixIngredientId
			/// starts null until Commit inserts the row and stores the returned id.
			/// </summary>
			[Serializable]
			private class Properties
			{
				/// <summary>
				/// The list and binding view are marked NonSerialized, so a serialized copy carries
				/// only the column values.
				/// </summary>
				[NonSerialized]
				public List<MixIngredient> Items;
				[NonSerialized]
				public Equin.ApplicationFramework.BindingListView<MixIngredient> BindingListItems;

				public int MixId;
				public int IngredientId;
				public int ProductId;
				public int Sequence;
				public decimal TargetGrams;
				public decimal TargetLiters;
				public decimal ActualGrams;
				public decimal ActualLiters;
				public decimal TintedGrams;
				public decimal TintedLiters;
				public decimal WasteGrams;
				public decimal WasteLiters;
				public decimal CostPerGram;
				public decimal PricePerGram;
				public decimal MixCost;
				public decimal MixPrice;
				public decimal WasteCost;
				public decimal Ratio;
				public decimal VOCSprayedGrams;
				public decimal VOCLessExemptSprayedGrams;
				public bool IsSprayableComponent;
				public decimal ReferenceGramWeight;
				public int? MixIngredientId = null;
				public string MixStatus = string.Empty;
				public string QuantitativeMeasure = string.Empty;
				public string ProportionalMeasure = string.Empty;
				public string ComputationRule = string.Empty;
				public string MixedBy = string.Empty;
				public DateTime? MixedDate = null;
			}
			
			/// <summary>
			/// Loaded related objects, each null until set; Commit checks these fields to decide
			/// what to cascade and which ids to copy.
			/// </summary>
			[Serializable]
			private class Relations
			{
				public List<AuditMixIngredient> AuditMixIngredients = null;
				public Mix Mix = null;
				public Ingredient Ingredient = null;
				public Product Product = null;
			}

			#region SELECT PARAMS
			/// <summary>
			/// One nullable field per column, in the same order as ColumnTypes, all starting null.
			/// </summary>
			public class SelectParams
			{
				public int? MixIngredientId = null;
				public int? MixId = null;
				public int? IngredientId = null;
				public int? ProductId = null;
				public string MixStatus = null;
				public int? Sequence = null;
				public decimal? TargetGrams = null;
				public decimal? TargetLiters = null;
				public decimal? ActualGrams = null;
				public decimal? ActualLiters = null;
				public decimal? TintedGrams = null;
				public decimal? TintedLiters = null;
				public decimal? WasteGrams = null;
				public decimal? WasteLiters = null;
				public decimal? CostPerGram = null;
				public decimal? PricePerGram = null;
				public decimal? MixCost = null;
				public decimal? MixPrice = null;
				public decimal? WasteCost = null;
				public decimal? Ratio = null;
				public string QuantitativeMeasure = null;
				public string ProportionalMeasure = null;
				public string ComputationRule = null;
				public decimal? VOCSprayedGrams = null;
				public decimal? VOCLessExemptSprayedGrams = null;
				public string MixedBy = null;
				public DateTime? MixedDate = null;
				public bool? IsSprayableComponent = null;
				public decimal? ReferenceGramWeight = null;
			}
			#endregion
			#endregion

		}
	}
}

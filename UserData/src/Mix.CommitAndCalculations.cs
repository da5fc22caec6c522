/*
 * Holds the save logic and the quantity, status, cost and VOC calculations for one mix record,
 * which owns a job link and several child collections (audit entries, comments, ingredients,
 * product usages and suggested quantities). Commit decides whether anything in the mix or its
 * loaded relations is pending, normalizes the string columns, commits the job first so JobId is a
 * real key, writes the row through Update or Insert, and then stamps the resulting MixId onto each
 * loaded child before committing it. The calculation methods all walk MixIngredients and convert
 * each ingredient's grams to liters through its Density times 1000. Status, cost and VOC results
 * are written back into this mix's own fields, so they only reach the database on a later Commit.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;

namespace UserData
{
    public partial class Manager
    {
        #region Mix

        [Serializable]
        public partial class Mix : MVC.Model, IMix
        {
            #region Construction

            #region Fields

            /// <summary>
            /// One type per stored column, in the same order as the arguments of Update (MixId
            /// through AssignedTo, 42 entries). MixDate is the only nullable date; RevisionDate is
            /// a plain DateTime.
            /// </summary>
            private static Type[] ColumnTypes =
            {    typeof(int)             //MixId
					,typeof(int)            //JobId
					,typeof(string)         //ColorDescription
					,typeof(string)         //PaintSystemNumber
					,typeof(string)         //PaintSystemDescription
					,typeof(string)         //Make
					,typeof(string)         //Model
					,typeof(string)         //OEMCode
					,typeof(string)         //Years
					,typeof(string)         //ColorBookNumber
					,typeof(string)         //StandardFormulaCode
					,typeof(string)         //FormulaCode
					,typeof(string)         //Position
					,typeof(string)         //Notes
					,typeof(string)         //CombinedDescription
					,typeof(string)         //HeaderInformation
					,typeof(string)         //Variant
					,typeof(string)         //Layer
					,typeof(string)         //Version
					,typeof(DateTime)       //RevisionDate
					,typeof(string)         //Solids
					,typeof(string)         //PriceSuffix
					,typeof(string)         //Status
					,typeof(bool)           //IsPrimerClear
					,typeof(decimal)        //LiterAmount
					,typeof(decimal)        //MixAmount
					,typeof(string)         //UnitOfMeasure
					,typeof(decimal)        //GramAmountWasted
					,typeof(decimal)        //LiterAmountWasted
					,typeof(decimal)        //MixCost
					,typeof(decimal)        //MixPrice
					,typeof(decimal)        //WasteCost
					,typeof(decimal)        //CostPerGram
					,typeof(decimal)        //PricePerGram
					,typeof(string)         //RatioDescription
					,typeof(decimal)        //VOCGramsPerLiterRate
					,typeof(decimal)        //VOCGramsPerLiterRateExempt
					,typeof(decimal)        //VOCSprayedGrams
					,typeof(decimal)        //VOCLessExemptSprayedGrams
					,typeof(string)         //MixedBy
					,typeof(DateTime?)      //MixDate
					,typeof(string)         //AssignedTo
            };

            /// <summary>
            /// Static row update: every argument is packed into an object array in the column order
            /// of ColumnTypes and handed to Manager.Update with UpdateQuery. The result is whatever
            /// Manager.Update returns. The values are positional, so adding or reordering a column
            /// means changing this list, the array and ColumnTypes together.
            /// </summary>
            public static int Update( int? MixId = null, int? JobId = null, string ColorDescription = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode = null, string Years = null, string ColorBookNumber = null, string StandardFormulaCode = null, string FormulaCode = null, string Position = null, string Notes = null, string CombinedDescription = null, string HeaderInformation = null, string Variant = null, string Layer = null, string Version = null, DateTime? RevisionDate = null, string Solids = null, string PriceSuffix = null, string Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, string UnitOfMeasure = null, decimal? GramAmountWasted = null, decimal? LiterAmountWasted = null, decimal? MixCost = null, decimal? MixPrice = null, decimal? WasteCost = null, decimal? CostPerGram = null, decimal? PricePerGram = null, string RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, string MixedBy = null, DateTime? MixDate = null, string AssignedTo = null )
            {
				return Manager.Update( UpdateQuery, new object[] { MixId, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo } );        
            }

            [Serializable]
            private partial class Properties
            {
                /// <summary>
                /// Items and BindingListItems are marked NonSerialized, so a serialized Mix carries
                /// neither cached list and they come back null after deserialization.
                /// </summary>
                [NonSerialized]
                public List<Mix> Items = null;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<Mix> BindingListItems = null;
				/// <summary>
				/// Value-typed column backing fields; unlike the string columns they can't be null,
				/// so Commit has nothing to normalize for them.
				/// </summary>
				public int JobId;
				public bool IsPrimerClear;
				public decimal LiterAmount;
				public decimal MixAmount;
				public decimal GramAmountWasted;
				public decimal LiterAmountWasted;
				public decimal MixCost;
				public decimal MixPrice;
				public decimal WasteCost;
				public decimal CostPerGram;
				public decimal PricePerGram;
				public decimal VOCGramsPerLiterRate;
				public decimal VOCGramsPerLiterRateExempt;
				public decimal VOCSprayedGrams;
				public decimal VOCLessExemptSprayedGrams;
            }

            #endregion Fields

            #endregion Construction

            #region Lifecycle

            /// <summary>
            /// Saves this mix if it is new or anything in it or in a loaded relation is pending.
            /// Only relations already loaded (non-null in Relation) are checked and committed. On
            /// success NeedsCommit is false and a new record has its MixId; on failure NeedsCommit
            /// is set back to true and the exception propagates.
            /// </summary>
            public void Commit()
            {
                // A call that arrives while this instance is already inside Commit returns at
                // once, so the nested call writes nothing.
                if ( Committing )
                    return;

                // A pending child makes the parent pending too, so that the parent's commit pass
                // runs and reaches the child. Each scan stops at the first pending record, and
                // each later scan is skipped once NeedsCommit is true.
                if ( !NeedsCommit && Relation.AuditMixs != null )
                {
                    foreach ( AuditMix record in Relation.AuditMixs )
                    {
                        if ( record.NeedsCommit )
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }

                if ( !NeedsCommit && Relation.MixComments != null )
                {
                    foreach ( MixComment record in Relation.MixComments )
                    {
                        if ( record.NeedsCommit )
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }

                if ( !NeedsCommit && Relation.MixIngredients != null )
                {
                    foreach ( MixIngredient record in Relation.MixIngredients )
                    {
                        if ( record.NeedsCommit )
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }

                if ( !NeedsCommit && Relation.ProductUsages != null )
                {
                    foreach ( ProductUsage record in Relation.ProductUsages )
                    {
                        if ( record.NeedsCommit )
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }

                if ( !NeedsCommit && Relation.SuggestedQuantitys != null )
                {
                    foreach ( SuggestedQuantity record in Relation.SuggestedQuantitys )
                    {
                        if ( record.NeedsCommit )
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }

				// A pending job also marks the mix pending, because the job is only saved from
				// inside this method.
				if ( !NeedsCommit && Relation.Job != null )
				{
                    if ( Relation.Job.NeedsCommit )
						NeedsCommit = true;
				}

                // New or needs update
                if ( !IsNewRecord && !NeedsCommit ) 
                    return;
                
                // Clear update flag
                NeedsCommit = false;
                // This stays true until the end of the method, and is reset even if a commit below
                // throws.
                Committing = true;
                try
                {

				// Ensure string fields meet requirements
					if( ColorDescription == null )
						ColorDescription = string.Empty;

					// Text columns are set to an empty string when null and then cut to their
					// limit, 50 characters here. For example, a 60-character ColorDescription
					// keeps its first 50 characters and the rest is dropped on this instance as
					// well as in the row.
					if( ColorDescription != null )
						if( ColorDescription.Length > 50 )
							ColorDescription = ColorDescription.Substring( 0, 50 );

					if( PaintSystemNumber == null )
						PaintSystemNumber = string.Empty;

					if( PaintSystemNumber != null )
						if( PaintSystemNumber.Length > 50 )
							PaintSystemNumber = PaintSystemNumber.Substring( 0, 50 );

					if( PaintSystemDescription == null )
						PaintSystemDescription = string.Empty;

					if( PaintSystemDescription != null )
						if( PaintSystemDescription.Length > 50 )
							PaintSystemDescription = PaintSystemDescription.Substring( 0, 50 );

					if( Make == null )
						Make = string.Empty;

					if( Make != null )
						if( Make.Length > 50 )
							Make = Make.Substring( 0, 50 );

					if( Model == null )
						Model = string.Empty;

					if( Model != null )
						if( Model.Length > 50 )
							Model = Model.Substring( 0, 50 );

					if( OEMCode == null )
						OEMCode = string.Empty;

					if( OEMCode != null )
						if( OEMCode.Length > 50 )
							OEMCode = OEMCode.Substring( 0, 50 );

					if( Years == null )
						Years = string.Empty;

					if( Years != null )
						if( Years.Length > 50 )
							Years = Years.Substring( 0, 50 );

					if( ColorBookNumber == null )
						ColorBookNumber = string.Empty;

					if( ColorBookNumber != null )
						if( ColorBookNumber.Length > 50 )
							ColorBookNumber = ColorBookNumber.Substring( 0, 50 );

					if( StandardFormulaCode == null )
						StandardFormulaCode = string.Empty;

					if( StandardFormulaCode != null )
						if( StandardFormulaCode.Length > 50 )
							StandardFormulaCode = StandardFormulaCode.Substring( 0, 50 );

					if( FormulaCode == null )
						FormulaCode = string.Empty;

					if( FormulaCode != null )
						if( FormulaCode.Length > 50 )
							FormulaCode = FormulaCode.Substring( 0, 50 );

					if( Position == null )
						Position = string.Empty;

					if( Position != null )
						if( Position.Length > 50 )
							Position = Position.Substring( 0, 50 );

					if( Notes == null )
						Notes = string.Empty;

					if( Notes != null )
						if( Notes.Length > 50 )
							Notes = Notes.Substring( 0, 50 );

					if( CombinedDescription == null )
						CombinedDescription = string.Empty;

					// CombinedDescription and HeaderInformation allow 250 characters; every other
					// string column in this list is limited to 50.
					if( CombinedDescription != null )
						if( CombinedDescription.Length > 250 )
							CombinedDescription = CombinedDescription.Substring( 0, 250 );

					if( HeaderInformation == null )
						HeaderInformation = string.Empty;

					if( HeaderInformation != null )
						if( HeaderInformation.Length > 250 )
							HeaderInformation = HeaderInformation.Substring( 0, 250 );

					if( Variant == null )
						Variant = string.Empty;

					if( Variant != null )
						if( Variant.Length > 50 )
							Variant = Variant.Substring( 0, 50 );

					if( Layer == null )
						Layer = string.Empty;

					if( Layer != null )
						if( Layer.Length > 50 )
							Layer = Layer.Substring( 0, 50 );

					if( Version == null )
						Version = string.Empty;

					if( Version != null )
						if( Version.Length > 50 )
							Version = Version.Substring( 0, 50 );

					if( Solids == null )
						Solids = string.Empty;

					if( Solids != null )
						if( Solids.Length > 50 )
							Solids = Solids.Substring( 0, 50 );

					if( PriceSuffix == null )
						PriceSuffix = string.Empty;

					if( PriceSuffix != null )
						if( PriceSuffix.Length > 50 )
							PriceSuffix = PriceSuffix.Substring( 0, 50 );

					if( Status == null )
						Status = string.Empty;

					if( Status != null )
						if( Status.Length > 50 )
							Status = Status.Substring( 0, 50 );

					if( UnitOfMeasure == null )
						UnitOfMeasure = string.Empty;

					if( UnitOfMeasure != null )
						if( UnitOfMeasure.Length > 50 )
							UnitOfMeasure = UnitOfMeasure.Substring( 0, 50 );

					if( RatioDescription == null )
						RatioDescription = string.Empty;

					if( RatioDescription != null )
						if( RatioDescription.Length > 50 )
							RatioDescription = RatioDescription.Substring( 0, 50 );

					if( MixedBy == null )
						MixedBy = string.Empty;

					if( MixedBy != null )
						if( MixedBy.Length > 50 )
							MixedBy = MixedBy.Substring( 0, 50 );

					if( AssignedTo == null )
						AssignedTo = string.Empty;

					if( AssignedTo != null )
						if( AssignedTo.Length > 50 )
							AssignedTo = AssignedTo.Substring( 0, 50 );
                // Since Job is not committed immediately
				if ( Relation.Job != null )
				{
					// The job is committed before the mix row is written so that JobId holds the
					// job's stored key. If the job still has no key after its commit, reading
					// JobId.Value throws InvalidOperationException, which the catch below turns
					// back into a pending state.
					Job.Commit();
					JobId = Job.JobId.Value;
				}
                else if ( JobId == 0 && Job != null )
                {
                    // With no loaded job relation, a JobId of 0 and a Job still present, the job
                    // is committed here too so that a zero foreign key isn't written.
                    Job.Commit();
                    JobId = Job.JobId.Value;
                }

                // Update existing record
                if ( !IsNewRecord )
                {
					// An existing row is rewritten with every column, not just the changed ones,
					// through the static Update with the same argument order.
					Update( MixId, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo );
                }

                // Insert New Record
                else
                {
					// Insert takes every column except MixId and returns the new key, which is
					// stored before any child below reads MixId.
					Property.MixId = Insert( JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo );
                    
                    // Flag record as committed.
                    IsNewRecord = false;
                }

                // Update relations
                if ( Relation.AuditMixs != null )
                {
                    // Each loaded child gets this mix's key before its own Commit, so children of
                    // a newly inserted mix point at the key just returned by Insert.
                    foreach ( AuditMix record in AuditMixs )
                    {
                        record.MixId = (int) MixId;
                        record.Commit();                            
                    }
                }
                if ( Relation.MixComments != null )
                {
                    foreach ( MixComment record in MixComments )
                    {
                        record.MixId = (int) MixId;
                        record.Commit();                            
                    }
                }
                if ( Relation.MixIngredients != null )
                {
                    foreach ( MixIngredient record in MixIngredients )
                    {
                        record.MixId = (int) MixId;
                        record.Commit();                            
                    }
                }
                if ( Relation.ProductUsages != null )
                {
                    foreach ( ProductUsage record in ProductUsages )
                    {
                        record.MixId = (int) MixId;
                        record.Commit();                            
                    }
                }
                if ( Relation.SuggestedQuantitys != null )
                {
                    foreach ( SuggestedQuantity record in SuggestedQuantitys )
                    {
                        record.MixId = (int) MixId;
                        record.Commit();                            
                    }
                }
                }
                catch
                {
                    // Restores the pending flag cleared above so that a later Commit call tries
                    // the whole save again; the original exception is rethrown unchanged.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }

			#endregion

            #region Methods

            /// <summary>
            /// Sums ActualGrams over all ingredients; an empty ingredient list gives 0.
            /// CurrentWeightOfMixInGrams below computes the same total.
            /// </summary>
            public decimal ActualWeightOfMix()
            {
                decimal totalGram = 0;
                foreach(MixIngredient mi in this.MixIngredients)
                {
                    totalGram += mi.ActualGrams;
                }
                return totalGram;
            }

            public decimal CurrentWeightOfMixInGrams()
            {
                decimal totalGram = 0;
                foreach (MixIngredient mi in this.MixIngredients)
                {
                    totalGram += mi.ActualGrams;
                }
                return totalGram;
            }

            /// <summary>
            /// Converts each ingredient's actual grams to liters as grams / (Density * 1000) and
            /// sums them. For example 500 g at Density 1.25 is 500 / 1250 = 0.4 L.
            /// </summary>
            public decimal CurrentVolumeOfMixInLiters()
            {
                decimal totalVol = 0;
                foreach (MixIngredient mi in this.MixIngredients)
                {
                    // There is no zero-density check here, so an ingredient with Density 0 makes
                    // the decimal division throw DivideByZeroException.
                    totalVol += mi.ActualGrams / (mi.Ingredient.Density * 1000);
                }
                return totalVol;
            }

            /// <summary>
            /// Maps the stored Status text to eMixStatus and back. Any text that matches none of
            /// the four known strings, including an empty Status, reads as NotMixed.
            /// </summary>
            public eMixStatus MixStatus
            {
                get
                {
                    // The comparisons ignore case, so stored text differing only in capitalization
                    // still maps to the same state.
                    if (String.Compare(strMixStatus_ColorComplete, Status, true) == 0)
                    {
                        return eMixStatus.ColorComplete;
                    }
                    else if (String.Compare(strMixStatus_Complete, Status, true) == 0)
                    {
                        return eMixStatus.Complete;
                    }
                    else if (String.Compare(strMixStatus_Cancelled, Status, true) == 0)
                    {
                        return eMixStatus.Cancelled;
                    }
                    else if (String.Compare(strMixStatus_InProcess, Status, true) == 0)
                    {
                        return eMixStatus.InProcess;
                    }
                    else
                        return eMixStatus.NotMixed;
                }
                // Writing the property replaces Status with the matching constant; any value not
                // listed, including NotMixed, stores strMixStatus_NotMixed.
                set
                {
                    switch (value)
                    {
                        case eMixStatus.Cancelled:
                            this.Status = strMixStatus_Cancelled;
                            break;
                        case eMixStatus.ColorComplete:
                            this.Status = strMixStatus_ColorComplete;
                            break;
                        case eMixStatus.Complete:
                            this.Status = strMixStatus_Complete;
                            break;
                        case eMixStatus.InProcess:
                            this.Status = strMixStatus_InProcess;
                            break;
                        default:
                            this.Status = strMixStatus_NotMixed;
                            break;
                    }
                }
            }

            /// <summary>
            /// Derives the mix state from its ingredients and writes it to MixStatus. Cancelled
            /// takes precedence, then InProcess, then Complete, then ColorComplete, then the last
            /// two branches. MixDate is stamped with the current time for Cancelled, Complete,
            /// ColorComplete and the final InProcess branch, but not for the earlier InProcess
            /// branch or for NotMixed.
            /// </summary>
            public void CalculateMixStatus()
            {
                bool isCanceled = false;
                bool isInProcess = false;
                bool isNotMixed = false;
                bool IsColorantsCompleted = true;
                bool isAnySprayableCompleted = true;
                bool hasSprayable = false;
                foreach (MixIngredient mi in this.MixIngredients)
                {
                    // InProcess is tested on the ingredient's status as it was before its own
                    // CalculateMixStatus call below.
                    if (mi.MixingStatus == MixIngredient.eMixStatus.InProcess)
                    {
                        isInProcess = true;
                    }
                    // The loop stops at the first cancelled ingredient, so the ingredients after
                    // it are not recalculated on this pass.
                    if (mi.MixingStatus == MixIngredient.eMixStatus.Cancelled)
                    {
                        isCanceled = true;
                        break;
                    }
                    if (mi.IsSprayableComponent)
                    {
                        hasSprayable = true;
                    }

                    // Each ingredient recalculates its own status first, and the checks after this
                    // call use the updated value.
                    mi.CalculateMixStatus();
                    // isNotMixed becomes true as soon as any ingredient, after recalculation, is
                    // in a state other than NotMixed.
                    if (mi.MixingStatus != MixIngredient.eMixStatus.NotMixed)
                    {
                        isNotMixed = true;
                    }
                    else
                    {
                        // Only an ingredient still in NotMixed clears a flag: a non-sprayable one
                        // clears IsColorantsCompleted, a sprayable one clears
                        // isAnySprayableCompleted. Both flags start true, so an empty ingredient
                        // list leaves them true.
                        if (!mi.IsSprayableComponent)
                            IsColorantsCompleted = false;
                        else
                            isAnySprayableCompleted = false;
                    }
                }

                // The order of these checks is the priority. For example, one cancelled ingredient
                // makes the mix Cancelled even if every other ingredient is finished.
                if (isCanceled)
                {
                    this.MixStatus = eMixStatus.Cancelled;
                    MixDate = DateTime.Now;
                    return;
                }
                if (isInProcess)
                {
                    this.MixStatus = eMixStatus.InProcess;
                    return;
                }
                // Complete requires that no colorant is NotMixed, that at least one sprayable
                // ingredient exists, and that no sprayable ingredient is NotMixed.
                if (IsColorantsCompleted && hasSprayable && isAnySprayableCompleted)
                {
                    this.MixStatus = eMixStatus.Complete;
                    MixDate = DateTime.Now;
                    return;
                }
                else if (IsColorantsCompleted)
                {
                    // This branch is reached when no colorant is NotMixed but the sprayable test
                    // above failed. That includes a mix with no sprayable ingredient at all, and
                    // also a mix with no ingredients.
                    this.MixStatus = eMixStatus.ColorComplete;
                    MixDate = DateTime.Now;
                    return;
                }
                else if (!isNotMixed)
                {
                    // Reached only when at least one colorant is NotMixed and no ingredient has
                    // left NotMixed.
                    this.MixStatus = eMixStatus.NotMixed;
                    return;
                }
                else if (isNotMixed)
                {
                    // Some ingredients have moved past NotMixed while at least one colorant has
                    // not, so the mix counts as InProcess and its MixDate is stamped.
                    this.MixStatus = eMixStatus.InProcess;
                    MixDate = DateTime.Now;
                    return;
                }
            }

            /// <summary>
            /// The non-sprayable ingredients, cached in m_Colorants on the first read. The Add call
            /// goes through this getter, which then returns the already assigned list. After that
            /// the same list is returned as is, so this getter does not pick up ingredients added
            /// to MixIngredients later.
            /// </summary>
            List<MixIngredient> Colorants
            {
                get
                {
                    if (m_Colorants == null)
                    {
                        m_Colorants = new List<MixIngredient>();
                        foreach (MixIngredient mi in this.MixIngredients)
                        {
                            if (!mi.IsSprayableComponent)
                            {
                                Colorants.Add(mi);
                            }
                        }
                    }
                    return m_Colorants;
                }
            }

            /// <summary>
            /// Recalculates every ingredient's cost and price and sums them into MixCost and
            /// MixPrice. Actual grams are used when requested or when the mix is Complete,
            /// ColorComplete or Cancelled. For example, ingredient costs of 2.50 and 3.00 give a
            /// MixCost of 5.50.
            /// </summary>
            public void ReCalculateCostAndPrice(bool useactualgrams)
            {
                decimal totalprice = 0;
                decimal totalcost = 0;
                foreach (MixIngredient mi in this.MixIngredients)
                {
                    // MixStatus is evaluated again on each pass, so the choice depends on the
                    // Status text at that moment.
                    if (useactualgrams || this.MixStatus == eMixStatus.Complete || this.MixStatus == eMixStatus.ColorComplete || this.MixStatus == eMixStatus.Cancelled)
                    {
                        mi.RecalculateCostAndPrice(true);
                    }
                    else
                    {
                        mi.RecalculateCostAndPrice(false);
                    }
                    // A zero cost or price on any ingredient sets both mix totals to zero and
                    // leaves the method. Ingredients after that one are not recalculated on this
                    // call.
                    if ((mi.MixCost == Decimal.Zero) || (mi.MixPrice == Decimal.Zero))
                    {
                        this.MixCost = Decimal.Zero;
                        this.MixPrice = Decimal.Zero;
                        return;
                    }
                    else
                    {
                        totalcost += mi.MixCost;
                        totalprice += mi.MixPrice;
                    }
                }
                this.MixCost = totalcost;
                this.MixPrice = totalprice;
            }

            //VOC Calcs
            readonly static decimal LitersPerGallon = 3.78541M;
            /// <summary>
            /// These constants convert grams per liter to pounds per gallon by multiplying by
            /// LitersPerGallon and dividing by GramsPerPound. For example, 420 g/L × 3.78541 /
            /// 453.59237 ≈ 3.505 lb/gal; the methods below apply the reverse conversion to go the
            /// other way.
            /// </summary>
            readonly static decimal GramsPerPound = 453.59237M;

            #region Mixed Rate Stuff

            /// <summary>
            /// Returns the VOC rate of the whole mix in grams per liter, using target or actual
            /// grams. When Ingredient.UseVOCGramsPerLiterRate is set, each ingredient's per-liter
            /// rates go to VOCDetail.CalcVOC. Otherwise the result is a volume-weighted average of
            /// the ingredients' g/L values, with 0 when the weighted volume is zero.
            /// </summary>
            public decimal VOC_TotalMixedRateGramsPerLiter(bool LessExempt, bool OnlyWaterExempt, bool UseActual)
            {
                if (Ingredient.UseVOCGramsPerLiterRate)
                {
                    VOCDetail vocsprayed = new VOCDetail();
                    foreach (MixIngredient mi in MixIngredients)
                    {
                        VOCBase qb = new VOCBase();
                        qb.Actual = (UseActual ? mi.ActualGrams : mi.TargetGrams);
                        qb.Ingredient = mi.Product.ProductNumber;
                        qb.RatioIndex = 0;
                        // Density * 1000 gives grams per liter, and multiplying by liters per
                        // gallon gives grams per gallon. For example, Density 1.2 gives 1200 ×
                        // 3.78541 ≈ 4542.5.
                        qb.UnitsPerGallon = (mi.Ingredient.Density * 1000) * LitersPerGallon;
                        // Both rates are converted from g/L to lb/gal here, the unit in which
                        // CalcVOC is fed and returns its result.
                        qb.VOCExemptPerGallon = mi.Ingredient.VOCGramsPerLiterRateExempt * LitersPerGallon / GramsPerPound;
                        qb.VOCPerGallon = mi.Ingredient.VOCGramsPerLiterRate * LitersPerGallon / GramsPerPound;
                        vocsprayed.Bases.Add(qb);
                    }
                    // The -1 and the ratio index of 0 are passed through unchanged to
                    // CalcVOC. The result is in pounds per gallon, so the next line turns it
                    // back into g/L.
                    decimal mixedrategxl = VOCDetail.CalcVOC(vocsprayed, -1, LessExempt);
                    return mixedrategxl * GramsPerPound / LitersPerGallon;
                }
                else
                {
                    decimal grams_voc_per_liter = 0.0M;
                    decimal volumeofvoc = 0.0M;
                    foreach (MixIngredient mi in this.MixIngredients)
                    {
                        // Ingredients with zero density are skipped entirely, which avoids the
                        // division by zero and leaves them out of the average.
                        if (mi.Ingredient.Density != 0.0M)
                        {
                            decimal gramsvoc = mi.VOC_GetGramsPerLiter(LessExempt, OnlyWaterExempt);
                            decimal grams = mi.TargetGrams;
                            if (UseActual)
                                grams = mi.ActualGrams;
                            // Each weight is the ingredient's liters multiplied by the VOC volume
                            // factor returned by the ingredient. For example, with factors of 1,
                            // 0.4 L at 300 g/L and 0.6 L at 500 g/L give (120 + 300) / 1.0 = 420
                            // g/L.
                            decimal volume = ((grams / (mi.Ingredient.Density * 1000)) * mi.VOC_GetVolumeOfVOC(LessExempt, OnlyWaterExempt));
                            // When the factor yields zero volume in the less-exempt,
                            // not-only-water case, the plain liters are used instead so the
                            // ingredient still carries weight in the average.
                            if (volume == Decimal.Zero && (LessExempt && !OnlyWaterExempt))
                                volume = (grams / (mi.Ingredient.Density * 1000));
                            grams_voc_per_liter += gramsvoc * volume;
                            volumeofvoc += volume;
                        }
                    }
                    decimal grams_voc_per_liter_total = 0.0M;
                    // With no weighted volume, for example no ingredients or all of density zero,
                    // the result stays 0 instead of dividing by zero.
                    if (volumeofvoc != 0.0M)
                        grams_voc_per_liter_total = grams_voc_per_liter / volumeofvoc;
                    return grams_voc_per_liter_total;
                }
            }

            /// <summary>
            /// Returns the mix's material VOC in pounds per gallon. With the per-liter-rate setting
            /// it reuses the mixed g/L rate (not less exempt, only water exempt) and converts it.
            /// Otherwise it works from each ingredient's weight percentages.
            /// </summary>
            public decimal VOC_GetMaterialVOCForCompleteMix(bool UseActualGrams)
            {
                if (Ingredient.UseVOCGramsPerLiterRate)
                {
                    return VOC_TotalMixedRateGramsPerLiter(false, true, UseActualGrams) * LitersPerGallon / GramsPerPound;
                }
                else
                {
                    decimal TotalMaterial = 0.0M;
                    decimal TotalGrams = 0.0M;
                    decimal TotalLiters = 0.0M;
                    decimal TotalExemptGrams = 0.0M;
                    decimal Grams;
                    decimal Mass;
                    decimal Exempt;
                    // Determine total mix material
                    foreach (MixIngredient mi in this.MixIngredients)
                    {
                        Grams = UseActualGrams ? mi.ActualGrams : mi.TargetGrams;
                        // Mass is the non-solid part of the ingredient. For example, 200 g at 40
                        // percent solids gives 200 − 80 = 120 g.
                        Mass = Grams - (Grams * (mi.Ingredient.WeightPercentSolidMaterial / 100.0M));
                        TotalMaterial = TotalMaterial + Mass;
                        // TotalGrams is assigned, not summed, so each exempt percentage below is
                        // taken from the current ingredient's grams only.
                        TotalGrams = Grams;
                        TotalLiters = TotalLiters + (Grams / (mi.Ingredient.Density * 1000.0M));
                        // Each listed weight percentage of the ingredient is counted as exempt
                        // mass; 10 percent water in 200 g adds 20 g.
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentAcetone / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentPctbf / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentMa / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentTba / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentWater / 100.0M) * TotalGrams);
                        // Two specific product numbers, compared case-insensitively, each add a
                        // further 2 percent of the ingredient's grams as exempt mass.
                        Exempt = (String.Compare(mi.Product.ProductNumber, "PCR-1463", true) == 0 ? 2.0M : 0.0M);
                        Exempt = Exempt + (String.Compare(mi.Product.ProductNumber, "PCR-1464", true) == 0 ? 2.0M : 0.0M);
                        TotalExemptGrams += ((Exempt / 100.0M) * TotalGrams);
                    }
                    if (TotalLiters > 0.0M)
                    {
                        // When exempt mass reaches or exceeds non-solid mass the result is 0
                        // rather than negative. Otherwise (material − exempt) / liters is in g/L
                        // and is converted to lb/gal.
                        if (TotalExemptGrams >= TotalMaterial)
                        {
                            return 0;
                        }
                        else
                        {
                            return ((TotalMaterial - TotalExemptGrams) / TotalLiters) * LitersPerGallon / GramsPerPound;
                        }
                    }
                    else
                        return 0.0M;
                }
            }

            /// <summary>
            /// Returns the mixed rate in g/L when asked for GramsPerLiter; any other unit gets the
            /// same rate converted to lb/gal.
            /// </summary>
            public decimal VOC_TotalMixedRate(bool LessExempt, bool OnlyWaterExempt, Mix.VOCCalcUOM vcu, bool UseActual)
            {
                if (vcu == VOCCalcUOM.GramsPerLiter)
                {
                    return VOC_TotalMixedRateGramsPerLiter(LessExempt, OnlyWaterExempt, UseActual);
                }
                else
                {
                    return VOC_TotalMixedRateGramsPerLiter(LessExempt, OnlyWaterExempt, UseActual) * LitersPerGallon / GramsPerPound;
                }
            }

            #endregion


            #region A Component Stuff
            /// <summary>
            /// Total actual volume of the colorants in US gallons, skipping zero-density
            /// ingredients. For example, 0.75 L gives 0.75 / 3.78541 ≈ 0.198 gal.
            /// </summary>
            public decimal VOC_AComponentAmountSprayedGallons
            {
                get
                {
                    decimal TotalVol = 0.0M;
                    foreach (MixIngredient mi in Colorants)
                    {
                        if (mi.Ingredient.Density != 0.0M)
                        {
                            decimal vol = (mi.ActualGrams / (mi.Ingredient.Density * 1000.0M));
                            TotalVol += vol;
                        }
                    }
                    return TotalVol / LitersPerGallon;
                }
            }


            /// <summary>
            /// Like the property above, but each colorant's liters are scaled by its less-exempt
            /// VOC volume factor before being summed and converted to gallons.
            /// </summary>
            public decimal VOC_AComponentAmountSprayedLessExemptGallons(bool OnlyWaterExempt)
            {
                decimal TotalVol = 0.0M;
                foreach (MixIngredient mi in Colorants)
                {
                    if (mi.Ingredient.Density != 0.0M)
                    {
                        decimal vol = ((mi.ActualGrams / (mi.Ingredient.Density * 1000.0M)) * mi.VOC_GetVolumeOfVOC(true, OnlyWaterExempt));
                        TotalVol += vol;
                    }
                }
                return TotalVol / LitersPerGallon;
            }

            /// <summary>
            /// The same volume-weighted g/L average as the mixed-rate method, restricted to
            /// colorants and actual grams and returned in lb/gal. There is no plain-liters fallback
            /// here, and a zero total volume returns 0.
            /// </summary>
            public decimal VOC_AComponentMixedRateLbsPerGallon(bool LessExempt, bool OnlyWaterExempt)
            {
                decimal TotalGrams = 0.0M;
                decimal TotalVolume = 0.0M;
                foreach (MixIngredient mi in Colorants)
                {
                    if (mi.Ingredient.Density != 0.0M)
                    {
                        decimal gramsvoc = mi.VOC_GetGramsPerLiter(LessExempt, OnlyWaterExempt);
                        decimal volume = ((mi.ActualGrams / (mi.Ingredient.Density * 1000.0M)) * mi.VOC_GetVolumeOfVOC(LessExempt, OnlyWaterExempt));
                        TotalGrams += gramsvoc * volume;
                        TotalVolume += volume;
                    }
                }
                if (TotalVolume == 0.0M)
                    return 0.0M;
                else
                {
                    return (TotalGrams / TotalVolume) * LitersPerGallon / GramsPerPound;
                }
            }

            /// <summary>
            /// Material VOC of the colorants only, in lb/gal, from actual grams. Ingredients with
            /// no actual grams are skipped and the two extra product-number exemptions are not
            /// applied. A result at or below zero, or no liters, returns 0.
            /// </summary>
            public decimal VOC_GetMaterialVOCForAComponent()
            {
                decimal TotalMaterial = 0.0M;
                decimal TotalGrams = 0.0M;
                decimal TotalLiters = 0.0M;
                decimal TotalExemptGrams = 0.0M;
                decimal mass = 0.0M;
                foreach (MixIngredient mi in Colorants)
                {
                    if (mi.ActualGrams > 0.0M)
                    {
                        mass = mi.ActualGrams - (mi.ActualGrams * (mi.Ingredient.WeightPercentSolidMaterial / 100.0M));
                        TotalMaterial = TotalMaterial + mass;
                        TotalGrams = mi.ActualGrams;
                        TotalLiters = TotalLiters + (mi.ActualGrams / (mi.Ingredient.Density * 1000.0M));
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentAcetone / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentPctbf / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentMa / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentTba / 100.0M) * TotalGrams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentWater / 100.0M) * TotalGrams);
                    }
                }
                if (TotalLiters > 0.0M)
                {
                    if (TotalExemptGrams >= TotalMaterial)
                        return 0.0M;
                    else
                    {
                        return ((TotalMaterial - TotalExemptGrams) / TotalLiters) * LitersPerGallon / GramsPerPound;
                    }
                }
                else
                    return 0.0M;
            }

            /// <summary>
            /// Non-solid mass of the colorants in pounds. For example, 453.59237 g at 0 percent
            /// solids is exactly 1 lb.
            /// </summary>
            public decimal VOC_GetTotalMassSolventForAComponentPounds()
            {
                decimal TotalMaterial = 0.0M;
                foreach (MixIngredient mi in Colorants)
                {
                    if (mi.ActualGrams > 0.0M)
                    {
                        TotalMaterial += mi.ActualGrams - (mi.ActualGrams * (mi.Ingredient.WeightPercentSolidMaterial / 100.0M));
                    }
                }
                return TotalMaterial / GramsPerPound;
            }

            /// <summary>
            /// Sums the exempt weight percentages of each colorant with actual grams and converts
            /// that mass to pounds.
            /// </summary>
            public decimal VOC_GetMassExemptForAComponentPounds()
            {
                decimal TotalMaterial = 0.0M;
                decimal TotalExemptGrams = 0.0M;
                decimal Grams;
                foreach (MixIngredient mi in Colorants)
                {
                    if (mi.ActualGrams > 0.0M)
                    {
                        Grams = mi.ActualGrams;
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentAcetone / 100.0M) * Grams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentPctbf / 100.0M) * Grams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentMa / 100.0M) * Grams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentTba / 100.0M) * Grams);
                        TotalExemptGrams += ((mi.Ingredient.WeightPercentWater / 100.0M) * Grams);
                    }
                }
                return TotalExemptGrams / GramsPerPound;
            }

            #endregion

            #region Misc Stuff

            /// <summary>
            /// Rescales every ingredient's target from its reference weight so that the mix fills
            /// literamount liters. Only ingredient targets change; nothing happens when the
            /// reference volume is zero.
            /// </summary>
            public void SetLiterAmount(decimal literamount)
            {
                // set literamount
                decimal totalliter = 0.0M;
                foreach (MixIngredient mi in this.MixIngredients)
                {
                    // Reference volume of the formula. For example, 500 g at Density 1.25 is 0.4 L
                    // and 600 g at Density 1.0 is 0.6 L, so the total is 1.0 L.
                    totalliter += (mi.ReferenceGramWeight / (mi.Ingredient.Density * 1000));
                }
                // A zero total, such as an empty ingredient list, leaves all targets as they were
                // and avoids dividing by zero.
                if (totalliter > Decimal.Zero)
                {
                    foreach (MixIngredient mi in this.MixIngredients)
                    {
                        // Every ingredient is scaled by the same factor. In the example above, a
                        // request for 2 L gives a factor of 2, so the targets become 1000 g and
                        // 1200 g, with TargetLiters of 0.8 and 1.2.
                        mi.TargetGrams = mi.ReferenceGramWeight * (literamount / totalliter);
                        mi.TargetLiters = mi.TargetGrams / (mi.Ingredient.Density * 1000);
                    }
                }
            }

            #endregion Misc Stuff

            #endregion
        }

        #endregion
    }
}

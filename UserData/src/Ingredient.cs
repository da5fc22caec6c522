/*
 * Maps rows of an ingredient table to Ingredient objects and computes VOC figures from each
 * ingredient's composition. The Select methods pass a 13-value parameter array to Manager.Select
 * and unpack each returned row by position into a chain of Ingredient objects linked through Next.
 * The static Delete, Insert, Update and MarkAsDelete wrappers send the same positional array to
 * the matching Manager calls. Commit uses those wrappers to save one instance and then its loaded
 * MixIngredient children. The two VOC methods either read the stored per-liter rates or derive
 * values from the weight percentages and Density, depending on the shared UseVOCGramsPerLiterRate
 * switch.
 */
namespace UserData
{
    using MVC;
    using System;
    using System.Collections.Generic;
    using Equin.ApplicationFramework;

    public partial class Manager
    {
        public partial class Ingredient : Model, IIngredient
        {
            #region Select
            /// <summary>
            /// Returns the head of a chain holding every matching row, not a single record; later
            /// rows are reached through Next. Each filter argument lands in the parameter array at
            /// the position SelectQuery expects, in the same order as ColumnTypes.
            /// </summary>
            public static Ingredient SelectFirst(
                int? IngredientId = null,
                string ProductNumber = null,
                string ProductDescription = null,
                decimal? Density = null,
                decimal? WeightPercentWater = null,
                decimal? WeightPercentSolidMaterial = null,
                decimal? WeightPercentSolvent = null,
                decimal? WeightPercentAcetone = null,
                decimal? WeightPercentPctbf = null,
                decimal? WeightPercentTba = null,
                decimal? WeightPercentMa = null,
                decimal? VOCGramsPerLiterRate = null,
                decimal? VOCGramsPerLiterRateExempt = null)
            {
                // The array order is the contract with SelectQuery: id first, then the two
                // strings, then the eleven decimals.
                List<object[]> collection = Manager.Select(
                    SelectQuery,
                    ColumnTypes,
                    new object[] {
                        IngredientId,
                        ProductNumber,
                        ProductDescription,
                        Density,
                        WeightPercentWater,
                        WeightPercentSolidMaterial,
                        WeightPercentSolvent,
                        WeightPercentAcetone,
                        WeightPercentPctbf,
                        WeightPercentTba,
                        WeightPercentMa,
                        VOCGramsPerLiterRate,
                        VOCGramsPerLiterRateExempt
                            });

                // item tracks the tail of the chain and first its head; both stay null when the
                // query returns no rows, so the method then returns null.
                Ingredient item = null;
                Ingredient first = null;
                foreach (object[] objArray in collection)
                {
                    if (item == null)
                    {
                        first = new Ingredient();
                        item = first;
                    }
                    else
                    {
                        // The second and later rows are appended by linking a new object from the
                        // current tail, which keeps the rows in the order the query returned them.
                        item.Next = new Ingredient();
                        item = item.Next;
                    }
                    // Rows read from the database are marked as existing, so Commit will send an
                    // Update for them rather than an Insert.
                    item.IsNewRecord = false;

                    // Each cast unboxes the column at a fixed index, so that column must come back
                    // boxed as exactly that type; a boxed value of any other type throws
                    // InvalidCastException. The indices 0 to 12 follow ColumnTypes.
                    item.Property.IngredientId = (int)objArray[0];
                    item.Property.ProductNumber = (string)objArray[1];
                    item.Property.ProductDescription = (string)objArray[2];
                    item.Property.Density = (decimal)objArray[3];
                    item.Property.WeightPercentWater = (decimal)objArray[4];
                    item.Property.WeightPercentSolidMaterial = (decimal)objArray[5];
                    item.Property.WeightPercentSolvent = (decimal)objArray[6];
                    item.Property.WeightPercentAcetone = (decimal)objArray[7];
                    item.Property.WeightPercentPctbf = (decimal)objArray[8];
                    item.Property.WeightPercentTba = (decimal)objArray[9];
                    item.Property.WeightPercentMa = (decimal)objArray[10];
                    item.Property.VOCGramsPerLiterRate = (decimal)objArray[11];
                    item.Property.VOCGramsPerLiterRateExempt = (decimal)objArray[12];
                }
                // Only the head's NeedsCommit is cleared here; the other items in the chain are
                // left as construction and loading set them.
                if (first != null)
                    first.NeedsCommit = false;

                return first ?? null;
            }

            /// <summary>
            /// Works like SelectFirst, except that the caller supplies the query text and the
            /// result is flattened into a List. The query must take the same 13 positional
            /// parameters and return columns in ColumnTypes order, or the unboxing casts below will
            /// throw.
            /// </summary>
            public static List<Ingredient> SelectWithQuery(
                string query,
                int? IngredientId = null,
                string ProductNumber = null,
                string ProductDescription = null,
                decimal? Density = null,
                decimal? WeightPercentWater = null,
                decimal? WeightPercentSolidMaterial = null,
                decimal? WeightPercentSolvent = null,
                decimal? WeightPercentAcetone = null,
                decimal? WeightPercentPctbf = null,
                decimal? WeightPercentTba = null,
                decimal? WeightPercentMa = null,
                decimal? VOCGramsPerLiterRate = null,
                decimal? VOCGramsPerLiterRateExempt = null)
            {
                // The caller's query receives the same positional array as SelectQuery would.
                List<object[]> collection = Manager.Select(
                    query,
                    ColumnTypes,
                    new object[] {
                        IngredientId,
                        ProductNumber,
                        ProductDescription,
                        Density,
                        WeightPercentWater,
                        WeightPercentSolidMaterial,
                        WeightPercentSolvent,
                        WeightPercentAcetone,
                        WeightPercentPctbf,
                        WeightPercentTba,
                        WeightPercentMa,
                        VOCGramsPerLiterRate,
                        VOCGramsPerLiterRateExempt
                            });

                // The same head and tail chain building as SelectFirst; an empty result leaves
                // first null and yields an empty list.
                Ingredient item = null;
                Ingredient first = null;
                foreach (object[] objArray in collection)
                {
                    if (item == null)
                    {
                        first = new Ingredient();
                        item = first;
                    }
                    else
                    {
                        item.Next = new Ingredient();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;

                    item.Property.IngredientId = (int)objArray[0];
                    item.Property.ProductNumber = (string)objArray[1];
                    item.Property.ProductDescription = (string)objArray[2];
                    item.Property.Density = (decimal)objArray[3];
                    item.Property.WeightPercentWater = (decimal)objArray[4];
                    item.Property.WeightPercentSolidMaterial = (decimal)objArray[5];
                    item.Property.WeightPercentSolvent = (decimal)objArray[6];
                    item.Property.WeightPercentAcetone = (decimal)objArray[7];
                    item.Property.WeightPercentPctbf = (decimal)objArray[8];
                    item.Property.WeightPercentTba = (decimal)objArray[9];
                    item.Property.WeightPercentMa = (decimal)objArray[10];
                    item.Property.VOCGramsPerLiterRate = (decimal)objArray[11];
                    item.Property.VOCGramsPerLiterRateExempt = (decimal)objArray[12];
                }

                // Walking the chain from the head moves first to null. Unlike SelectFirst, this
                // clears NeedsCommit on every item. The Next links stay in place, so items in the
                // list still point at their successors.
                List<Ingredient> Items = new List<Ingredient>();
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    Items.Add(first);
                }
                return Items;
            }

            /// <summary>
            /// Looks up by id alone, passing null for the twelve other positions of SelectQuery. If
            /// more than one row comes back, the extras hang off the returned item through Next.
            /// </summary>
            public static Ingredient SelectOne(int IngredientId)
            {
                List<object[]> collection = Manager.Select(
                    SelectQuery,
                    ColumnTypes,
                    new object[] {
                        IngredientId,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null
                            });

                // The same chain building as the other selects; no matching row gives a null
                // result.
                Ingredient item = null;
                Ingredient first = null;
                foreach (object[] objArray in collection)
                {
                    if (item == null)
                    {
                        first = new Ingredient();
                        item = first;
                    }
                    else
                    {
                        item.Next = new Ingredient();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;

                    item.Property.IngredientId = (int)objArray[0];
                    item.Property.ProductNumber = (string)objArray[1];
                    item.Property.ProductDescription = (string)objArray[2];
                    item.Property.Density = (decimal)objArray[3];
                    item.Property.WeightPercentWater = (decimal)objArray[4];
                    item.Property.WeightPercentSolidMaterial = (decimal)objArray[5];
                    item.Property.WeightPercentSolvent = (decimal)objArray[6];
                    item.Property.WeightPercentAcetone = (decimal)objArray[7];
                    item.Property.WeightPercentPctbf = (decimal)objArray[8];
                    item.Property.WeightPercentTba = (decimal)objArray[9];
                    item.Property.WeightPercentMa = (decimal)objArray[10];
                    item.Property.VOCGramsPerLiterRate = (decimal)objArray[11];
                    item.Property.VOCGramsPerLiterRateExempt = (decimal)objArray[12];
                }
                // As in SelectFirst, only the returned item has NeedsCommit cleared.
                if (first != null)
                    first.NeedsCommit = false;

                return first;
            }
            #endregion

            #region Delete + Insert + Update

            /// <summary>
            /// Deletes ingredient rows together with their dependent MixIngredient rows. It returns
            /// whatever the final Manager.Delete call returns.
            /// </summary>
            public static int Delete(
                int? IngredientId = null,
                string ProductNumber = null,
                string ProductDescription = null,
                decimal? Density = null,
                decimal? WeightPercentWater = null,
                decimal? WeightPercentSolidMaterial = null,
                decimal? WeightPercentSolvent = null,
                decimal? WeightPercentAcetone = null,
                decimal? WeightPercentPctbf = null,
                decimal? WeightPercentTba = null,
                decimal? WeightPercentMa = null,
                decimal? VOCGramsPerLiterRate = null,
                decimal? VOCGramsPerLiterRateExempt = null)
            {
                // With an id given, the MixIngredient rows that reference it are removed first,
                // before the ingredient row itself is deleted below.
                if (IngredientId.HasValue)
                {
                    Manager.MixIngredient.Delete(
                        IngredientId:IngredientId);
                }
                else
                {
                    // Without an id, IdsQuery finds the id of each row that matches the other
                    // filters; only a single int column is read back.
                    List<object[]> collection = Manager.Select(
                        IdsQuery,
                        new Type[] {
                            typeof(int)
                                },
                        new object[] {
                        IngredientId,
                        ProductNumber,
                        ProductDescription,
                        Density,
                        WeightPercentWater,
                        WeightPercentSolidMaterial,
                        WeightPercentSolvent,
                        WeightPercentAcetone,
                        WeightPercentPctbf,
                        WeightPercentTba,
                        WeightPercentMa,
                        VOCGramsPerLiterRate,
                        VOCGramsPerLiterRateExempt
                            });
                    // Each matching id goes back through this method with an id, so its
                    // MixIngredient rows and its own row are deleted one by one.
                    foreach (Object[] rowIds in collection)
                    {
                        int _IngredientId = (int)rowIds[0];

                        Ingredient.Delete(
                            IngredientId: _IngredientId);
                    }
                }
                // Runs DeleteQuery with the full filter array in both branches, after the
                // dependent rows have been handled.
                return Manager.Delete(
                    DeleteQuery,
                    new object[] {
                        IngredientId,
                        ProductNumber,
                        ProductDescription,
                        Density,
                        WeightPercentWater,
                        WeightPercentSolidMaterial,
                        WeightPercentSolvent,
                        WeightPercentAcetone,
                        WeightPercentPctbf,
                        WeightPercentTba,
                        WeightPercentMa,
                        VOCGramsPerLiterRate,
                        VOCGramsPerLiterRateExempt
                            }
                    );
            }

            /// <summary>
            /// Takes no id, because the id comes from the insert. The int from Manager.Insert is
            /// what Commit stores as the new IngredientId, so callers should treat it as the new
            /// row's id.
            /// </summary>
            public static int Insert(
                string ProductNumber = null,
                string ProductDescription = null,
                decimal? Density = null,
                decimal? WeightPercentWater = null,
                decimal? WeightPercentSolidMaterial = null,
                decimal? WeightPercentSolvent = null,
                decimal? WeightPercentAcetone = null,
                decimal? WeightPercentPctbf = null,
                decimal? WeightPercentTba = null,
                decimal? WeightPercentMa = null,
                decimal? VOCGramsPerLiterRate = null,
                decimal? VOCGramsPerLiterRateExempt = null)
            {
                // The parameter array starts at ProductNumber, so InsertQuery's positions are
                // shifted by one compared with the other queries.
                return Manager.Insert(
                    InsertQuery,
                    new object[] {
                        ProductNumber,
                        ProductDescription,
                        Density,
                        WeightPercentWater,
                        WeightPercentSolidMaterial,
                        WeightPercentSolvent,
                        WeightPercentAcetone,
                        WeightPercentPctbf,
                        WeightPercentTba,
                        WeightPercentMa,
                        VOCGramsPerLiterRate,
                        VOCGramsPerLiterRateExempt
                            });
            }

            /// <summary>
            /// Sends all thirteen values with the id first. Commit calls this for records that
            /// already exist.
            /// </summary>
            public static int Update(
                int? IngredientId = null,
                string ProductNumber = null,
                string ProductDescription = null,
                decimal? Density = null,
                decimal? WeightPercentWater = null,
                decimal? WeightPercentSolidMaterial = null,
                decimal? WeightPercentSolvent = null,
                decimal? WeightPercentAcetone = null,
                decimal? WeightPercentPctbf = null,
                decimal? WeightPercentTba = null,
                decimal? WeightPercentMa = null,
                decimal? VOCGramsPerLiterRate = null,
                decimal? VOCGramsPerLiterRateExempt = null)
            {
                // UpdateQuery receives the same positional layout that the select and delete
                // queries use.
                return Manager.Update(
                    UpdateQuery,
                    new object[] {
                        IngredientId,
                        ProductNumber,
                        ProductDescription,
                        Density,
                        WeightPercentWater,
                        WeightPercentSolidMaterial,
                        WeightPercentSolvent,
                        WeightPercentAcetone,
                        WeightPercentPctbf,
                        WeightPercentTba,
                        WeightPercentMa,
                        VOCGramsPerLiterRate,
                        VOCGramsPerLiterRateExempt
                            });
            }

            /// <summary>
            /// Runs MarkAsDeleteQuery through Manager.Update with the id as its only parameter.
            /// Unlike Delete, it does nothing to MixIngredient rows.
            /// </summary>
            public static int MarkAsDelete(
                int? IngredientId)
            {
                return Manager.Update(
                    MarkAsDeleteQuery,
                    new object[] {
                        IngredientId
                            });
            }

            /// <summary>
            /// Saves this ingredient and then its loaded MixIngredient children. It inserts or
            /// updates only when the record is new or something is dirty.
            /// </summary>
            public void Commit()
            {
                // Committing guards against re-entry: a nested call on this instance while a
                // commit is in progress returns at once instead of writing again.
                if( Committing )
                    return;

                // A clean ingredient is still saved when any loaded child needs a commit, so the
                // loop below can push the id and commit that child. The first dirty child found
                // ends the scan.
                if( !NeedsCommit)
                {
                    if(Relation.MixIngredients != null)
                    {
                        foreach( var ins in Relation.MixIngredients )
                        {
                            if( ins.NeedsCommit )
                            {
                                NeedsCommit = true;
                                break;
                            }
                        }
                    }
                }
                // An existing record with no dirty state in itself or its children needs no
                // database write.
                if( !IsNewRecord && !NeedsCommit )
                    return;

                // The dirty flag is cleared before the write, and Committing stays set until the
                // finally block runs, even if the write throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null strings become empty and longer strings are cut to 50 characters before
                // they are written. For example, a 60-character description is saved and kept as
                // its first 50 characters.
                if (this.ProductNumber == null) this.ProductNumber = string.Empty;
                if (this.ProductNumber != null && this.ProductNumber.Length > 50) this.ProductNumber = this.ProductNumber.Substring(0, 50);
                if (this.ProductDescription == null) this.ProductDescription = string.Empty;
                if (this.ProductDescription != null && this.ProductDescription.Length > 50) this.ProductDescription = this.ProductDescription.Substring(0, 50);
                if (!IsNewRecord)
                {
                    Ingredient.Update(
                        this.IngredientId,
                        this.ProductNumber,
                        this.ProductDescription,
                        this.Density,
                        this.WeightPercentWater,
                        this.WeightPercentSolidMaterial,
                        this.WeightPercentSolvent,
                        this.WeightPercentAcetone,
                        this.WeightPercentPctbf,
                        this.WeightPercentTba,
                        this.WeightPercentMa,
                        this.VOCGramsPerLiterRate,
                        this.VOCGramsPerLiterRateExempt);
                }
                else
                {
                    // The new row's id is written straight into the backing Properties, and
                    // IsNewRecord is then cleared so a later Commit updates the row instead of
                    // inserting it again.
                    this.Property.IngredientId = Ingredient.Insert(
                        this.ProductNumber,
                        this.ProductDescription,
                        this.Density,
                        this.WeightPercentWater,
                        this.WeightPercentSolidMaterial,
                        this.WeightPercentSolvent,
                        this.WeightPercentAcetone,
                        this.WeightPercentPctbf,
                        this.WeightPercentTba,
                        this.WeightPercentMa,
                        this.VOCGramsPerLiterRate,
                        this.VOCGramsPerLiterRateExempt);
                    IsNewRecord = false;
                }

                // mix ingredients

                if (Relation.MixIngredients != null)
                {
                    // Each child gets this ingredient's id before its own commit; this is what
                    // links the children of a freshly inserted ingredient to the new row.
                    // IngredientId.Value throws if the id is still null.
                    foreach (var ins in MixIngredients )
                    {
                        ins.IngredientId = IngredientId.Value;
                        ins.Commit();
                    }
                }

                }
                finally
                {
                    // Reset in finally so a failed write does not leave the instance permanently
                    // refusing to commit.
                    Committing = false;
                }
            }
            #endregion

            /// <summary>
            /// Backing store for the column values. IngredientId is null until the row is loaded or
            /// inserted; the strings start empty and the decimals start at zero.
            /// </summary>
            [Serializable()]
            private class Properties
            {
                /// <summary>
                /// The list and binding view are marked NonSerialized, so they are excluded when a
                /// Properties object is serialized.
                /// </summary>
                [NonSerialized()]
                public List<Ingredient> Items;
                [NonSerialized()]
                public BindingListView<Ingredient> BindingListItems;
                public int? IngredientId = null;
                public string ProductNumber = string.Empty;
                public string ProductDescription = string.Empty;
                public decimal Density;
                public decimal WeightPercentWater;
                public decimal WeightPercentSolidMaterial;
                public decimal WeightPercentSolvent;
                public decimal WeightPercentAcetone;
                public decimal WeightPercentPctbf;
                public decimal WeightPercentTba;
                public decimal WeightPercentMa;
                public decimal VOCGramsPerLiterRate;
                public decimal VOCGramsPerLiterRateExempt;
            }

            /// <summary>
            /// Holds the related MixIngredient list. A null list means the list is not loaded, and
            /// Commit then neither checks nor saves any children.
            /// </summary>
            [Serializable()]
            private class Relations
            {
                public List<MixIngredient> MixIngredients = null;
            }

            /// <summary>
            /// A set of nullable fields mirroring the filter parameters of the select and delete
            /// methods, one per column.
            /// </summary>
            public class SelectParams
            {
                public int? IngredientId = null;
                public string ProductNumber = null;
                public string ProductDescription = null;
                public decimal? Density = null;
                public decimal? WeightPercentWater = null;
                public decimal? WeightPercentSolidMaterial = null;
                public decimal? WeightPercentSolvent = null;
                public decimal? WeightPercentAcetone = null;
                public decimal? WeightPercentPctbf = null;
                public decimal? WeightPercentTba = null;
                public decimal? WeightPercentMa = null;
                public decimal? VOCGramsPerLiterRate = null;
                public decimal? VOCGramsPerLiterRateExempt = null;
            }

            /// <summary>
            /// The expected type of each result column, in the order the select queries return them
            /// and the unpacking code indexes them (0 to 12).
            /// </summary>
            private static Type[] ColumnTypes = new Type[] {
                typeof(Int32),
                typeof(string),
                typeof(string),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                            };

            /// <summary>
            /// Static, so it switches every instance's VOC methods at once between the stored
            /// per-liter rates and values derived from the composition.
            /// </summary>
            public static bool UseVOCGramsPerLiterRate = false;

            /// <summary>
            /// Values that the VOC methods divide into component weights to get component volumes,
            /// with water at 1.0.
            /// </summary>
            private const decimal SG_Acetone = 0.791M;
            private const decimal SG_PCBTF = 1.342M;
            private const decimal SG_Water = 1.0M;
            private const decimal SG_MA = 0.932M;
            private const decimal SG_TBA = 0.860M;
            private const decimal SG_PropyleneCarbonate = 1.260M;


            /// <summary>
            /// Returns a volume figure per liter of product. In rate mode it returns the stored
            /// rate divided by Density and times 1000; for example, a rate of 300 with Density 1.2
            /// gives 250000.
            /// </summary>
            public decimal VOC_GetVolumeOfVOC(
                    bool LessExempt,
                    bool OnlyWaterExempt)
            {
                if( UseVOCGramsPerLiterRate )
                {
                    if (LessExempt)
                    {
                        return VOCGramsPerLiterRateExempt / Density * 1000.0M;
                    }
                    else
                    {
                        return VOCGramsPerLiterRate / Density * 1000.0M;
                    }
                }
                else
                {
                    // Weight percentages become fractions. The solids fraction is computed here
                    // but does not enter any result of this method.
                    decimal fractionOfWater = WeightPercentWater / 100.0M;
                    decimal fractionOfAcetone = WeightPercentAcetone / 100.0M;
                    decimal fractionOfPcbtf = WeightPercentPctbf / 100.0M;
                    decimal fractionOfSolids = WeightPercentSolidMaterial / 100.0M;
                    decimal fractionOfMa = WeightPercentMa / 100.0M;
                    decimal fractionOfTba = WeightPercentTba / 100.0M;
                    decimal fractionOfPropylene = 0.0M;

                    // The case-insensitive match on these two product numbers adds a fixed 2
                    // percent weight fraction of the propylene component; every other product gets
                    // zero.
                    if (string.Compare(ProductNumber,"PCR-1463",true) == 0 || string.Compare(ProductNumber,"PCR-1464",true) == 0 )
                    {
                        fractionOfPropylene = 0.02M;
                    }

                    // The weight of 1000 liters is 1000 times Density, so each volume below works
                    // out to weight fraction times Density divided by the component's constant.
                    // For example, with Density 1.0, 50 percent water and 10 percent acetone,
                    // water gives 0.5 and acetone 0.1 / 0.791 = 0.12642.
                    decimal weightOfThousandLiters = 1000.0M * Density;
                    decimal volumeOfAcetone = fractionOfAcetone * weightOfThousandLiters / (SG_Acetone * 1000.0M);
                    decimal volumeOfPcbtf = fractionOfPcbtf * weightOfThousandLiters / (SG_PCBTF * 1000.0M);
                    decimal volumeOfMa = fractionOfMa * weightOfThousandLiters / (SG_MA * 1000.0M);
                    decimal volumeOfTba = fractionOfTba * weightOfThousandLiters / (SG_TBA * 1000.0M);
                    decimal volumeOfWater = fractionOfWater * weightOfThousandLiters / (SG_Water * 1000.0M);
                    decimal volumeOfPropylene = fractionOfPropylene * weightOfThousandLiters / (SG_PropyleneCarbonate * 1000.0M);
                    // The fraction of one liter left after subtracting every exempt component. In
                    // the example above that is 1 - 0.5 - 0.12642 = 0.37358.
                    decimal volumeOfTotal = 1.0M - volumeOfPropylene - volumeOfAcetone - volumeOfPcbtf - volumeOfMa - volumeOfTba - volumeOfWater;

                    decimal volume_100_Percent = 1.0M;
                    decimal volume_100_MinusWater_Percent = 1.0M - volumeOfWater;

                    // OnlyWaterExempt is checked before LessExempt here, so it wins when both are
                    // true. In the example it returns 0.5, LessExempt alone returns 0.37358, and
                    // neither flag returns 1.
                    if (OnlyWaterExempt)
                    {
                        return volume_100_MinusWater_Percent;
                    }
                    else if (LessExempt)
                    {
                        return volumeOfTotal;
                    }
                    else
                    {
                        return volume_100_Percent;
                    }
                }
            }

            /// <summary>
            /// Returns VOC grams per liter. In rate mode it returns one of the stored rates
            /// directly and ignores OnlyWaterExempt.
            /// </summary>
            public decimal VOC_GetGramsPerLiter(
                    bool LessExempt,
                    bool OnlyWaterExempt)
            {
                if (UseVOCGramsPerLiterRate)
                {
                    if (LessExempt)
                    {
                        return VOCGramsPerLiterRateExempt;
                    }
                    else
                    {
                        return VOCGramsPerLiterRate;
                    }
                }
                else
                {
                    // The same fractions and special-product propylene share as the volume method;
                    // here too the solids fraction is used only to get the weight of everything
                    // that is not solid.
                    decimal fractionOfWater = WeightPercentWater / 100.0M;
                    decimal fractionOfAcetone = WeightPercentAcetone / 100.0M;
                    decimal fractionOfPcbtf = WeightPercentPctbf / 100.0M;
                    decimal fractionOfSolids = WeightPercentSolidMaterial / 100.0M;
                    decimal fractionOfMa = WeightPercentMa / 100.0M;
                    decimal fractionOfTba = WeightPercentTba / 100.0M;
                    decimal fractionOfPropylene = 0.0M;

                    if (string.Compare(ProductNumber, "PCR-1463", true) == 0) fractionOfPropylene = 0.02M;
                    if (string.Compare(ProductNumber, "PCR-1464", true) == 0) fractionOfPropylene = 0.02M;

                    // Component weights per 1000 liters. weightOfVsm is the weight of everything
                    // that is not solid; for example, Density 1.0 with 40 percent solids gives
                    // 600.
                    decimal weightOfThousandLiters = 1000.0M * Density;
                    decimal weightOfVsm = (1.0M - fractionOfSolids) * (weightOfThousandLiters);
                    decimal weightOfAcetone = fractionOfAcetone * weightOfThousandLiters;
                    decimal weightOfPcbtf = fractionOfPcbtf * weightOfThousandLiters;
                    decimal weightOfMa = fractionOfMa * weightOfThousandLiters;
                    decimal weightOfTba = fractionOfTba * weightOfThousandLiters;
                    decimal weightOfWater = fractionOfWater * weightOfThousandLiters;
                    decimal weightOfPropylene = fractionOfPropylene * weightOfThousandLiters;

                    // Unlike the volume method, OnlyWaterExempt is reached only when LessExempt is
                    // true. Without LessExempt the result is the non-solid weight minus water;
                    // with 40 percent solids and 50 percent water that is 600 - 500 = 100.
                    if (!LessExempt)
                    {
                        return (weightOfVsm - weightOfWater);
                    }
                    else if (OnlyWaterExempt)
                    {
                        // Divides by the fraction of a liter left after removing water. In the
                        // example that is 100 / (1 - 500/1000) = 200.
                        return ((weightOfVsm - weightOfWater) / (1.0M - weightOfWater / (SG_Water * 1000.0M)));
                    }
                    else
                    {
                        // Subtracts every exempt weight from the top and every exempt volume from
                        // the bottom. With 40 percent solids, 50 percent water and 5 percent
                        // acetone: (600 - 500 - 50) / (1 - 50/791 - 0.5) = 50 / 0.43679, about
                        // 114.47. Any exception, such as decimal division by zero when the exempt
                        // volumes add up to the whole liter, makes the method return 0.
                        try 
                        {
                            return ((weightOfVsm - weightOfWater - weightOfPcbtf - weightOfAcetone - weightOfMa - weightOfTba - weightOfPropylene) / (1.0M - weightOfPropylene / (SG_PropyleneCarbonate * 1000.0M) - weightOfPcbtf / (SG_PCBTF * 1000.0M) - weightOfAcetone / (SG_Acetone * 1000.0M) - weightOfMa / (SG_MA * 1000.0M) - weightOfTba / (SG_TBA * 1000.0M) - weightOfWater / (SG_Water * 1000.0M)));
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                }
            }
        }
    }
}

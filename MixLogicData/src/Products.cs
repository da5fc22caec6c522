/*
 * Maps rows of product data to Products objects and writes them back. Select and SelectFirst pass
 * the filter values, in column order, to Manager.Select together with SelectQuery and ColumnTypes.
 * Read then turns each returned object[] row into an item marked as already stored. Field values
 * live in the nested Properties object, and the IsNewRecord and NeedsCommit flags decide what
 * Commit does: it calls the static Insert for a new item and the static Update for a changed one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Equin.ApplicationFramework;

namespace MixLogicData
{
    public partial class Manager
    {
        public partial class Products
        {
            /// <summary>
            /// Holds every column value of one product, apart from the object's other state; Read
            /// and Commit both work on these fields through Property.
            /// </summary>
            [Serializable]
            class Properties
            {
                /// <summary>
                /// Marked NonSerialized, so neither list travels with a serialized item, and after
                /// deserialization both are null.
                /// </summary>
                [NonSerialized] public List<Products> Items;
                [NonSerialized] public BindingListView<Products> BindingListItems;
                public int? ProductsId;
                public string ProductNumber;
                public string ProductDescription;
                public string ProductShortDescription;
                public decimal? Density;
                public decimal? VOCDry;
                public decimal? VOCDryME;
                public decimal? VOCTotal;
                public decimal? VOCTotalME;
                public decimal? WeightPercentWater;
                public decimal? WeightPercentSolidMaterial;
                public decimal? WeightPercentSolvent;
                public bool? ContainsAluminum;
                public decimal? WeightPercentAcetone;
                public decimal? WeightPercentPctbf;
                public decimal? WeightPercentTba;
                public decimal? WeightPercentMa;
            }

            [Serializable]
            class Relations
            {
            }

            /// <summary>
            /// There is one type per column, in the order Read takes Row[0] to Row[16] and the
            /// filters are passed: 17 entries for 17 fields. Adding a column means changing this
            /// array, Properties, SelectParams, Read and every argument list together.
            /// </summary>
            static Type[] ColumnTypes = { typeof(int?), typeof(string), typeof(string), typeof(string), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(bool?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?) };

            /// <summary>
            /// Each field defaults to null, meaning no value for that column, and Select passes
            /// them in the order of ColumnTypes.
            /// </summary>
            public class SelectParams
            {
                public int? ProductsId = null;
                public string ProductNumber = null;
                public string ProductDescription = null;
                public string ProductShortDescription = null;
                public decimal? Density = null;
                public decimal? VOCDry = null;
                public decimal? VOCDryME = null;
                public decimal? VOCTotal = null;
                public decimal? VOCTotalME = null;
                public decimal? WeightPercentWater = null;
                public decimal? WeightPercentSolidMaterial = null;
                public decimal? WeightPercentSolvent = null;
                public bool? ContainsAluminum = null;
                public decimal? WeightPercentAcetone = null;
                public decimal? WeightPercentPctbf = null;
                public decimal? WeightPercentTba = null;
                public decimal? WeightPercentMa = null;
            }

            public static List<Products> Select(SelectParams sp)
            {
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.ProductsId, sp.ProductNumber, sp.ProductDescription, sp.ProductShortDescription, sp.Density, sp.VOCDry, sp.VOCDryME, sp.VOCTotal, sp.VOCTotalME, sp.WeightPercentWater, sp.WeightPercentSolidMaterial, sp.WeightPercentSolvent, sp.ContainsAluminum, sp.WeightPercentAcetone, sp.WeightPercentPctbf, sp.WeightPercentTba, sp.WeightPercentMa));
            }

            /// <summary>
            /// Runs the same call as Select and keeps only the first item, or null when no row
            /// comes back. All matching rows are still read and converted first.
            /// </summary>
            public static Products SelectFirst(int? ProductsId = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
            {
                return Read(Manager.Select(SelectQuery, ColumnTypes, ProductsId, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa)).FirstOrDefault();
            }

            /// <summary>Read rows count as stored: Commit updates them.</summary>
            static List<Products> Read(List<object[]> Rows)
            {
                // Sets the Property fields directly rather than through the public properties,
                // then clears NeedsCommit, so Commit skips a freshly read item until it is marked
                // as changed.
                var List = new List<Products>();
                foreach (object[] Row in Rows)
                {
                    var Item = new Products();
                    Item.IsNewRecord = false;
                    // These are unboxing casts: a null cell becomes null, a boxed value of another
                    // type throws InvalidCastException, and a row with fewer than 17 cells throws
                    // an index error.
                    Item.Property.ProductsId = (int?)Row[0];
                    Item.Property.ProductNumber = (string)Row[1];
                    Item.Property.ProductDescription = (string)Row[2];
                    Item.Property.ProductShortDescription = (string)Row[3];
                    Item.Property.Density = (decimal?)Row[4];
                    Item.Property.VOCDry = (decimal?)Row[5];
                    Item.Property.VOCDryME = (decimal?)Row[6];
                    Item.Property.VOCTotal = (decimal?)Row[7];
                    Item.Property.VOCTotalME = (decimal?)Row[8];
                    Item.Property.WeightPercentWater = (decimal?)Row[9];
                    Item.Property.WeightPercentSolidMaterial = (decimal?)Row[10];
                    Item.Property.WeightPercentSolvent = (decimal?)Row[11];
                    Item.Property.ContainsAluminum = (bool?)Row[12];
                    Item.Property.WeightPercentAcetone = (decimal?)Row[13];
                    Item.Property.WeightPercentPctbf = (decimal?)Row[14];
                    Item.Property.WeightPercentTba = (decimal?)Row[15];
                    Item.Property.WeightPercentMa = (decimal?)Row[16];
                    Item.NeedsCommit = false;
                    List.Add(Item);
                }
                return List;
            }

            /// <summary>
            /// ProductsId is not passed; Commit stores the int this returns as the item's key.
            /// </summary>
            public static int Insert(string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
            {
                return Manager.Insert(InsertQuery, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
            }

            public static int Update(int? ProductsId = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
            {
                return Manager.Update(UpdateQuery, ProductsId, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
            }

            /// <summary>Inserts a new product (its key comes back from the insert) or updates a changed one.</summary>
            public void Commit()
            {
                // A call made while a commit of this same item is running returns at once without
                // writing.
                if (Committing) return;
                // A stored item with no pending change is skipped, while a new item is always
                // written, whatever NeedsCommit holds.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before the write; the catch block sets it again if the write throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (!IsNewRecord)
                {
                    // The count that Update returns is ignored.
                    Update(ProductsId, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
                }
                else
                {
                    // The returned value becomes ProductsId, and IsNewRecord is cleared so later
                    // commits update this row instead of inserting it again.
                    Property.ProductsId = Insert(ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Marks the item for another attempt and passes the exception on. If Insert
                    // threw, IsNewRecord is still true, so the next Commit inserts again.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs on success and on failure, so a failed write never leaves the item
                    // blocked against later commits.
                    Committing = false;
                }
            }
        }
    }
}

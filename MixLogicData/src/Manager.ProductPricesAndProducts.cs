/*
 * Maps the ProductPrices and Products database tables to model objects that track their own
 * changes. For ProductPrices, static methods pass filter arguments to the shared Manager Select,
 * Insert, Update and Delete helpers. Its select methods write each returned row straight into a
 * new object's private property bag, chain the objects through Next, and then clear NeedsCommit so
 * freshly loaded rows count as unchanged. Setters mark an object dirty when a value changes;
 * Commit then trims text fields and either updates the existing row or inserts a new one,
 * depending on IsNewRecord. Products holds its SQL text with numbered placeholders, its tracked
 * properties and a lazily built item list.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace MixLogicData
{
    public partial class Manager
    {//--
        public partial class ProductPrices : MVC.Model, IProductPrices
        {//--
            #region Interface Properties

            /// <summary>
            /// Each setter sets NeedsCommit only when the new value differs from the stored one,
            /// but it always stores the value and raises PropertyChanged. Assigning the same value
            /// therefore still notifies listeners without marking the record dirty.
            /// </summary>
            public decimal? PriceRate { get { return Property.PriceRate; } set { if (Property.PriceRate != value) NeedsCommit = true; Property.PriceRate = value; OnPropertyChanged("PriceRate"); } }
            public string MonetaryCurrency { get { return Property.MonetaryCurrency; } set { if (Property.MonetaryCurrency != value) NeedsCommit = true; Property.MonetaryCurrency = value; OnPropertyChanged("MonetaryCurrency"); } }
            public decimal? SellingUnit { get { return Property.SellingUnit; } set { if (Property.SellingUnit != value) NeedsCommit = true; Property.SellingUnit = value; OnPropertyChanged("SellingUnit"); } }
            public string SellingUnitOfMeasure { get { return Property.SellingUnitOfMeasure; } set { if (Property.SellingUnitOfMeasure != value) NeedsCommit = true; Property.SellingUnitOfMeasure = value; OnPropertyChanged("SellingUnitOfMeasure"); } }
            public decimal? AltPriceRate { get { return Property.AltPriceRate; } set { if (Property.AltPriceRate != value) NeedsCommit = true; Property.AltPriceRate = value; OnPropertyChanged("AltPriceRate"); } }

            #endregion

            /// <summary>
            /// True until the record has been loaded from a row or inserted by Commit. Commit uses
            /// it to choose between Insert and Update.
            /// </summary>
            bool IsNewRecord = true;
            /// <summary>
            /// Starts true, so a newly built object is written on its first Commit. The select
            /// methods reset it to false after loading.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Links the objects built by one select call into a singly linked chain in row order.
            /// The list-returning methods flatten the chain into a List afterwards.
            /// </summary>
            public ProductPrices Next = null;
            /// <summary>
            /// Holds the raw field values behind the public properties. The select methods and the
            /// constructor write here directly, which bypasses the dirty flag and change
            /// notifications.
            /// </summary>
            readonly Properties Property = new Properties();
            readonly Relations Relation = new Relations();
            /// <summary>
            /// Guards Commit against re-entry. While a Commit is running, another Commit call on
            /// the same object returns without writing.
            /// </summary>
            bool Committing = false;

            /// <summary>
            /// Serializable value bag for one row. The cached lists are marked NonSerialized so
            /// they are left out of serialized state.
            /// </summary>
            [Serializable] class Properties
            {
                [NonSerialized] public List<ProductPrices> Items = null;
                [NonSerialized] public BindingListView<ProductPrices> BindingListItems = null;

                /// <summary>
                /// Null until the row is loaded or Commit stores the value returned by Insert.
                /// </summary>
                public int? ProductPricesId = null;
                public string RegionName = string.Empty;
                public string ProductNumber = null;
                public string MarketingItemNumber = string.Empty;
                public string Description = string.Empty;
                public string BarCode = null;
                public string MSDSNumber = null;
                public decimal? PriceRate = null;
                public string MonetaryCurrency = string.Empty;
                public decimal? SellingUnit = null;
                public string SellingUnitOfMeasure = string.Empty;
                public decimal? AltPriceRate = null;
            }

            [Serializable] class Relations
            {
            }

            /// <summary>
            /// Filter bag for Select. Every field defaults to null, and each one is passed
            /// unchanged as the matching query argument.
            /// </summary>
            public class SelectParams
            {
                //--
                public int? ProductPricesId = null;
                public string RegionName = null;
                public string ProductNumber = null;
                public string MarketingItemNumber = null;
                public string Description = null;
                public string BarCode = null;
                public string MSDSNumber = null;
                public decimal? PriceRate = null;
                public string MonetaryCurrency = null;
                public decimal? SellingUnit = null;
                public string SellingUnitOfMeasure = null;
                public decimal? AltPriceRate = null;
            }

            /// <summary>
            /// Used by the select methods, which fill Property themselves and then mark the object
            /// as not new.
            /// </summary>
            public ProductPrices()
            {//--
            }

            /// <summary>
            /// Builds an unsaved record from the given values. Because the fields are written
            /// straight into Property, no PropertyChanged events fire. IsNewRecord and NeedsCommit
            /// both stay true, so the first Commit inserts the record.
            /// </summary>
            public ProductPrices(
                string RegionName = "",
                string ProductNumber = null,
                string MarketingItemNumber = "",
                string Description = "",
                string BarCode = null,
                string MSDSNumber = null,
                decimal? PriceRate = null,
                string MonetaryCurrency = "",
                decimal? SellingUnit = null,
                string SellingUnitOfMeasure = "",
                decimal? AltPriceRate = null
                )
            {//--
                Property.RegionName = RegionName;
                Property.ProductNumber = ProductNumber;
                Property.MarketingItemNumber = MarketingItemNumber;
                Property.Description = Description;
                Property.BarCode = BarCode;
                Property.MSDSNumber = MSDSNumber;
                Property.PriceRate = PriceRate;
                Property.MonetaryCurrency = MonetaryCurrency;
                Property.SellingUnit = SellingUnit;
                Property.SellingUnitOfMeasure = SellingUnitOfMeasure;
                Property.AltPriceRate = AltPriceRate;
            }

            /// <summary>
            /// Expected type of each result column, in the order the select methods read them.
            /// Index 0 is the id and index 7 is PriceRate as decimal?. The record[] casts in the
            /// select methods must follow this same order.
            /// </summary>
            static Type[] ColumnTypes = { 
                typeof(int),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(decimal?),
                typeof(string),
                typeof(decimal?),
                typeof(string),
                typeof(decimal?)
            };

            /// <summary>
            /// Runs SelectQuery with every SelectParams field as an argument and returns the loaded
            /// rows in result order. If no row matches, the result is an empty list, not null.
            /// </summary>
            public static List<ProductPrices> Select(SelectParams sp)
            {//--
                // The fields are copied into locals first and then passed positionally. Their
                // order must match the query's argument order.
                var ProductPricesId = sp.ProductPricesId;
                var RegionName = sp.RegionName;
                var ProductNumber = sp.ProductNumber;
                var MarketingItemNumber = sp.MarketingItemNumber;
                var Description = sp.Description;
                var BarCode = sp.BarCode;
                var MSDSNumber = sp.MSDSNumber;
                var PriceRate = sp.PriceRate;
                var MonetaryCurrency = sp.MonetaryCurrency;
                var SellingUnit = sp.SellingUnit;
                var SellingUnitOfMeasure = sp.SellingUnitOfMeasure;
                var AltPriceRate = sp.AltPriceRate;

                // Each record comes back as an indexed row shaped by ColumnTypes. A cast below
                // fails if a column's value does not match its declared type.
                var records = Manager.Select(SelectQuery, ColumnTypes,
                    ProductPricesId,
                    RegionName,
                    ProductNumber,
                    MarketingItemNumber,
                    Description,
                    BarCode,
                    MSDSNumber,
                    PriceRate,
                    MonetaryCurrency,
                    SellingUnit,
                    SellingUnitOfMeasure,
                    AltPriceRate
                );

                // list is the head of the chain and tail is the last node. The first row creates
                // the head; every later row is appended to tail.Next.
                ProductPrices list = null;
                ProductPrices tail = null;

                foreach (var record in records)
                {//--
                    if (tail == null)
                    {//--
                        list = new ProductPrices();
                        tail = list;
                    }
                    else
                    {//--
                        tail.Next = new ProductPrices();
                        tail = tail.Next;
                    }
                    // Marking the node as loaded makes a later Commit issue an Update rather than
                    // an Insert.
                    tail.IsNewRecord = false;

                    // Rows are written into Property, not through the setters, so loading does not
                    // mark the node dirty or raise notifications.
                    tail.Property.ProductPricesId = (int?)record[0];
                    tail.Property.RegionName = (string)record[1];
                    tail.Property.ProductNumber = (string)record[2];
                    tail.Property.MarketingItemNumber = (string)record[3];
                    tail.Property.Description = (string)record[4];
                    tail.Property.BarCode = (string)record[5];
                    tail.Property.MSDSNumber = (string)record[6];
                    tail.Property.PriceRate = (decimal?)record[7];
                    tail.Property.MonetaryCurrency = (string)record[8];
                    tail.Property.SellingUnit = (decimal?)record[9];
                    tail.Property.SellingUnitOfMeasure = (string)record[10];
                    tail.Property.AltPriceRate = (decimal?)record[11];
                }

                // Walks the chain from its head. Each node has NeedsCommit cleared before it is
                // added, so a loaded row that has not been edited is skipped by Commit. Example:
                // three rows give a three-item list whose nodes are still linked through Next.
                var list2 = new List<ProductPrices>();
                while (list != null)
                {//--
                    list.NeedsCommit = false;
                    list2.Add(list);
                    list = list.Next;
                }

                return list2;
            }


            /// <summary>
            /// Same query as Select, but it takes the filters as optional arguments and returns
            /// only the head of the chain, or null when no row matches. Rows after the first are
            /// still built and stay reachable through the head's Next.
            /// </summary>
            public static ProductPrices SelectFirst(
                int? ProductPricesId = null,
                string RegionName = null,
                string ProductNumber = null,
                string MarketingItemNumber = null,
                string Description = null,
                string BarCode = null,
                string MSDSNumber = null,
                decimal? PriceRate = null,
                string MonetaryCurrency = null,
                decimal? SellingUnit = null,
                string SellingUnitOfMeasure = null,
                decimal? AltPriceRate = null
                )
            {//--
                var records = Manager.Select(SelectQuery, ColumnTypes,
                    ProductPricesId,
                    RegionName,
                    ProductNumber,
                    MarketingItemNumber,
                    Description,
                    BarCode,
                    MSDSNumber,
                    PriceRate,
                    MonetaryCurrency,
                    SellingUnit,
                    SellingUnitOfMeasure,
                    AltPriceRate
                );

                ProductPrices list = null;
                ProductPrices tail = null;

                foreach (var record in records)
                {//--
                    if (tail == null)
                    {//--
                        list = new ProductPrices();
                        tail = list;
                    }
                    else
                    {//--
                        tail.Next = new ProductPrices();
                        tail = tail.Next;
                    }
                    tail.IsNewRecord = false;

                    tail.Property.ProductPricesId = (int?)record[0];
                    tail.Property.RegionName = (string)record[1];
                    tail.Property.ProductNumber = (string)record[2];
                    tail.Property.MarketingItemNumber = (string)record[3];
                    tail.Property.Description = (string)record[4];
                    tail.Property.BarCode = (string)record[5];
                    tail.Property.MSDSNumber = (string)record[6];
                    tail.Property.PriceRate = (decimal?)record[7];
                    tail.Property.MonetaryCurrency = (string)record[8];
                    tail.Property.SellingUnit = (decimal?)record[9];
                    tail.Property.SellingUnitOfMeasure = (string)record[10];
                    tail.Property.AltPriceRate = (decimal?)record[11];
                }

                // Only the returned head has NeedsCommit cleared.
                if (list != null) list.NeedsCommit = false;
                if (list != null) return list;
                else return null;
            }


            /// <summary>
            /// Runs caller-supplied query text instead of SelectQuery. The query must return twelve
            /// columns in ColumnTypes order, because each row is read by index. The optional
            /// arguments are passed in the same positions as in Select.
            /// </summary>
            public static List<ProductPrices> SelectWithQuery(
                string query,
                int? ProductPricesId = null,
                string RegionName = null,
                string ProductNumber = null,
                string MarketingItemNumber = null,
                string Description = null,
                string BarCode = null,
                string MSDSNumber = null,
                decimal? PriceRate = null,
                string MonetaryCurrency = null,
                decimal? SellingUnit = null,
                string SellingUnitOfMeasure = null,
                decimal? AltPriceRate = null
                )
            {
                // The mapping below repeats Select's mapping, so a change to the column layout has
                // to be made in every select method.
                var records = Manager.Select(query, ColumnTypes,
                    ProductPricesId,
                    RegionName,
                    ProductNumber,
                    MarketingItemNumber,
                    Description,
                    BarCode,
                    MSDSNumber,
                    PriceRate,
                    MonetaryCurrency,
                    SellingUnit,
                    SellingUnitOfMeasure,
                    AltPriceRate
                );

                ProductPrices list = null;
                ProductPrices tail = null;

                foreach (var record in records)
                {//--
                    if (tail == null)
                    {//--
                        list = new ProductPrices();
                        tail = list;
                    }
                    else
                    {//--
                        tail.Next = new ProductPrices();
                        tail = tail.Next;
                    }
                    tail.IsNewRecord = false;

                    tail.Property.ProductPricesId = (int?)record[0];
                    tail.Property.RegionName = (string)record[1];
                    tail.Property.ProductNumber = (string)record[2];
                    tail.Property.MarketingItemNumber = (string)record[3];
                    tail.Property.Description = (string)record[4];
                    tail.Property.BarCode = (string)record[5];
                    tail.Property.MSDSNumber = (string)record[6];
                    tail.Property.PriceRate = (decimal?)record[7];
                    tail.Property.MonetaryCurrency = (string)record[8];
                    tail.Property.SellingUnit = (decimal?)record[9];
                    tail.Property.SellingUnitOfMeasure = (string)record[10];
                    tail.Property.AltPriceRate = (decimal?)record[11];
                }

                // Same flattening as in Select: every node is cleared of NeedsCommit and collected
                // in row order.
                var list2 = new List<ProductPrices>();
                while (list != null)
                {//--
                    list.NeedsCommit = false;
                    list2.Add(list);
                    list = list.Next;
                }

                return list2;
            }


            /// <summary>
            /// Loads by id alone. The other eleven query arguments are passed as null, and the head
            /// of the result is returned, or null when nothing matches.
            /// </summary>
            public static ProductPrices SelectOne(int ProductPricesId)
            {//--
                var records = Manager.Select(SelectQuery, ColumnTypes, ProductPricesId, null, null, null, null, null, null, null, null, null, null, null);

                ProductPrices list = null;
                ProductPrices tail = null;

                foreach (var record in records)
                {//--
                    if (tail == null)
                    {//--
                        list = new ProductPrices();
                        tail = list;
                    }
                    else
                    {//--
                        tail.Next = new ProductPrices();
                        tail = tail.Next;
                    }
                    tail.IsNewRecord = false;

                    tail.Property.ProductPricesId = (int?)record[0];
                    tail.Property.RegionName = (string)record[1];
                    tail.Property.ProductNumber = (string)record[2];
                    tail.Property.MarketingItemNumber = (string)record[3];
                    tail.Property.Description = (string)record[4];
                    tail.Property.BarCode = (string)record[5];
                    tail.Property.MSDSNumber = (string)record[6];
                    tail.Property.PriceRate = (decimal?)record[7];
                    tail.Property.MonetaryCurrency = (string)record[8];
                    tail.Property.SellingUnit = (decimal?)record[9];
                    tail.Property.SellingUnitOfMeasure = (string)record[10];
                    tail.Property.AltPriceRate = (decimal?)record[11];
                }

                // Only the head is cleared, and a null result skips the reset.
                if (list != null) list.NeedsCommit = false;
                return list;
            }

            /// <summary>
            /// Passes the twelve values positionally to DeleteQuery and returns whatever
            /// Manager.Delete reports.
            /// </summary>
            public static int Delete(
                int? ProductPricesId = null,
                string RegionName = null,
                string ProductNumber = null,
                string MarketingItemNumber = null,
                string Description = null,
                string BarCode = null,
                string MSDSNumber = null,
                decimal? PriceRate = null,
                string MonetaryCurrency = null,
                decimal? SellingUnit = null,
                string SellingUnitOfMeasure = null,
                decimal? AltPriceRate = null
                )
            {//--
                return Manager.Delete(DeleteQuery,
                    ProductPricesId,
                    RegionName,
                    ProductNumber,
                    MarketingItemNumber,
                    Description,
                    BarCode,
                    MSDSNumber,
                    PriceRate,
                    MonetaryCurrency,
                    SellingUnit,
                    SellingUnitOfMeasure,
                    AltPriceRate
                );
            }

            /// <summary>
            /// Takes no id because the insert query receives only the eleven data columns. The int
            /// returned by Manager.Insert is what Commit stores as ProductPricesId.
            /// </summary>
            public static int Insert(
                string RegionName = null,
                string ProductNumber = null,
                string MarketingItemNumber = null,
                string Description = null,
                string BarCode = null,
                string MSDSNumber = null,
                decimal? PriceRate = null,
                string MonetaryCurrency = null,
                decimal? SellingUnit = null,
                string SellingUnitOfMeasure = null,
                decimal? AltPriceRate = null
                )
            {//--
                return Manager.Insert(InsertQuery,
                    RegionName,
                    ProductNumber,
                    MarketingItemNumber,
                    Description,
                    BarCode,
                    MSDSNumber,
                    PriceRate,
                    MonetaryCurrency,
                    SellingUnit,
                    SellingUnitOfMeasure,
                    AltPriceRate
                );
            }

            /// <summary>
            /// The id is passed first, followed by the eleven data values in column order, to
            /// UpdateQuery.
            /// </summary>
            public static int Update(
                int? ProductPricesId = null,
                string RegionName = null,
                string ProductNumber = null,
                string MarketingItemNumber = null,
                string Description = null,
                string BarCode = null,
                string MSDSNumber = null,
                decimal? PriceRate = null,
                string MonetaryCurrency = null,
                decimal? SellingUnit = null,
                string SellingUnitOfMeasure = null,
                decimal? AltPriceRate = null
                )
            {//--
                return Manager.Update(UpdateQuery,
                    ProductPricesId,
                    RegionName,
                    ProductNumber,
                    MarketingItemNumber,
                    Description,
                    BarCode,
                    MSDSNumber,
                    PriceRate,
                    MonetaryCurrency,
                    SellingUnit,
                    SellingUnitOfMeasure,
                    AltPriceRate
                );
            }

            /// <summary>
            /// Writes this object to the table. A loaded record that has not been edited returns at
            /// once, while a new record is always written.
            /// </summary>
            public void Commit()
            {//--
                if (Committing) return;
                // Example: a row from Select has IsNewRecord false and NeedsCommit false, so
                // nothing happens until a setter changes a value.
                if (!IsNewRecord && !NeedsCommit) return;

                // Cleared before writing; the catch block sets it back if the write throws.
                NeedsCommit = false;

                Committing = true;
                try
                {

                // RegionName, MarketingItemNumber, Description, MonetaryCurrency and
                // SellingUnitOfMeasure are turned from null into empty strings. ProductNumber,
                // BarCode and MSDSNumber may stay null. Text longer than its limit is cut to the
                // first 50 or 100 characters; for example, a 120-character Description keeps its
                // first 100 characters. These assignments go through the property setters.
                if (RegionName == null) RegionName = string.Empty;
                if (RegionName != null && RegionName.Length > 50) RegionName = RegionName.Substring(0, 50);
                if (ProductNumber != null && ProductNumber.Length > 50) ProductNumber = ProductNumber.Substring(0, 50);
                if (MarketingItemNumber == null) MarketingItemNumber = string.Empty;
                if (MarketingItemNumber != null && MarketingItemNumber.Length > 50) MarketingItemNumber = MarketingItemNumber.Substring(0, 50);
                if (Description == null) Description = string.Empty;
                if (Description != null && Description.Length > 100) Description = Description.Substring(0, 100);
                if (BarCode != null && BarCode.Length > 100) BarCode = BarCode.Substring(0, 100);
                if (MSDSNumber != null && MSDSNumber.Length > 50) MSDSNumber = MSDSNumber.Substring(0, 50);
                if (MonetaryCurrency == null) MonetaryCurrency = string.Empty;
                if (MonetaryCurrency != null && MonetaryCurrency.Length > 100) MonetaryCurrency = MonetaryCurrency.Substring(0, 100);
                if (SellingUnitOfMeasure == null) SellingUnitOfMeasure = string.Empty;
                if (SellingUnitOfMeasure != null && SellingUnitOfMeasure.Length > 100) SellingUnitOfMeasure = SellingUnitOfMeasure.Substring(0, 100);

                // A loaded record is written by id through Update. A new record goes through
                // Insert, and the returned value becomes its id.
                if (!IsNewRecord)
                {//--
                    Update(
                        ProductPricesId,
                        RegionName,
                        ProductNumber,
                        MarketingItemNumber,
                        Description,
                        BarCode,
                        MSDSNumber,
                        PriceRate,
                        MonetaryCurrency,
                        SellingUnit,
                        SellingUnitOfMeasure,
                        AltPriceRate
                    );
                }
                else
                {//--
                    Property.ProductPricesId = Insert(
                        RegionName,
                        ProductNumber,
                        MarketingItemNumber,
                        Description,
                        BarCode,
                        MSDSNumber,
                        PriceRate,
                        MonetaryCurrency,
                        SellingUnit,
                        SellingUnitOfMeasure,
                        AltPriceRate
                    );
                    // From now on this object counts as stored, so the next Commit updates instead
                    // of inserting again.
                    IsNewRecord = false;
                }

                }
                catch
                {
                    // Restores the dirty flag so that a later Commit retries the write, then
                    // rethrows the original exception unchanged.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs on both success and failure, so a failed write does not leave the
                    // object blocked from future Commits.
                    Committing = false;
                }
            }
        }

        [Serializable]
        public partial class Products : MVC.Model, IProducts
        {//--
            #region Interface Properties

            /// <summary>
            /// Creates the list on first access, so callers always get a usable list and later
            /// reads return the same instance.
            /// </summary>
            public List<Products> Items { get { if (Property.Items == null) Property.Items = new List<Products>(); return Property.Items; } } 

            /// <summary>
            /// Built on first access over the list from Items, and cached afterwards.
            /// </summary>
            public BindingListView<Products> BindingListItems 
            { 
                get 
                { 
                    // The view wraps the Items list object, so it is built after Items exists and
                    // is kept for every later read.
                    if (Property.BindingListItems == null) 
                        Property.BindingListItems = new BindingListView<Products>(Items);
                    return Property.BindingListItems;
                }               
            }

            /// <summary>
            /// Besides the dirty flag, the id setter also decides whether the record counts as new.
            /// A non-null id marks it as already stored; setting null marks it as new again.
            /// </summary>
            public int? ProductsId { get { return Property.ProductsId; } set { if (Property.ProductsId != value) NeedsCommit = true; Property.ProductsId = value; if (value != null) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("ProductsId"); } }
            public string ProductNumber { get { return Property.ProductNumber; } set { if (Property.ProductNumber != value) NeedsCommit = true; Property.ProductNumber = value; OnPropertyChanged("ProductNumber"); } }
            public string ProductDescription { get { return Property.ProductDescription; } set { if (Property.ProductDescription != value) NeedsCommit = true; Property.ProductDescription = value; OnPropertyChanged("ProductDescription"); } }
            public string ProductShortDescription { get { return Property.ProductShortDescription; } set { if (Property.ProductShortDescription != value) NeedsCommit = true; Property.ProductShortDescription = value; OnPropertyChanged("ProductShortDescription"); } }
            public decimal? Density { get { return Property.Density; } set { if (Property.Density != value) NeedsCommit = true; Property.Density = value; OnPropertyChanged("Density"); } }
            public decimal? VOCDry { get { return Property.VOCDry; } set { if (Property.VOCDry != value) NeedsCommit = true; Property.VOCDry = value; OnPropertyChanged("VOCDry"); } }
            public decimal? VOCDryME { get { return Property.VOCDryME; } set { if (Property.VOCDryME != value) NeedsCommit = true; Property.VOCDryME = value; OnPropertyChanged("VOCDryME"); } }
            public decimal? VOCTotal { get { return Property.VOCTotal; } set { if (Property.VOCTotal != value) NeedsCommit = true; Property.VOCTotal = value; OnPropertyChanged("VOCTotal"); } }
            public decimal? VOCTotalME { get { return Property.VOCTotalME; } set { if (Property.VOCTotalME != value) NeedsCommit = true; Property.VOCTotalME = value; OnPropertyChanged("VOCTotalME"); } }
            public decimal? WeightPercentWater { get { return Property.WeightPercentWater; } set { if (Property.WeightPercentWater != value) NeedsCommit = true; Property.WeightPercentWater = value; OnPropertyChanged("WeightPercentWater"); } }
            public decimal? WeightPercentSolidMaterial { get { return Property.WeightPercentSolidMaterial; } set { if (Property.WeightPercentSolidMaterial != value) NeedsCommit = true; Property.WeightPercentSolidMaterial = value; OnPropertyChanged("WeightPercentSolidMaterial"); } }
            public decimal? WeightPercentSolvent { get { return Property.WeightPercentSolvent; } set { if (Property.WeightPercentSolvent != value) NeedsCommit = true; Property.WeightPercentSolvent = value; OnPropertyChanged("WeightPercentSolvent"); } }
            /// <summary>
            /// ContainsAluminum is a nullable bool, unlike the decimal? measurements around it.
            /// </summary>
            public bool? ContainsAluminum { get { return Property.ContainsAluminum; } set { if (Property.ContainsAluminum != value) NeedsCommit = true; Property.ContainsAluminum = value; OnPropertyChanged("ContainsAluminum"); } }
            public decimal? WeightPercentAcetone { get { return Property.WeightPercentAcetone; } set { if (Property.WeightPercentAcetone != value) NeedsCommit = true; Property.WeightPercentAcetone = value; OnPropertyChanged("WeightPercentAcetone"); } }
            public decimal? WeightPercentPctbf { get { return Property.WeightPercentPctbf; } set { if (Property.WeightPercentPctbf != value) NeedsCommit = true; Property.WeightPercentPctbf = value; OnPropertyChanged("WeightPercentPctbf"); } }
            public decimal? WeightPercentTba { get { return Property.WeightPercentTba; } set { if (Property.WeightPercentTba != value) NeedsCommit = true; Property.WeightPercentTba = value; OnPropertyChanged("WeightPercentTba"); } }
            public decimal? WeightPercentMa { get { return Property.WeightPercentMa; } set { if (Property.WeightPercentMa != value) NeedsCommit = true; Property.WeightPercentMa = value; OnPropertyChanged("WeightPercentMa"); } }
            #endregion

            /// <summary>
            /// Same tracking fields as in ProductPrices: the new-record flag, the dirty flag and
            /// the Next link.
            /// </summary>
            bool IsNewRecord = true;
            public bool NeedsCommit = true;
            public Products Next = null;
            readonly Properties Property = new Properties();
            readonly Relations Relation = new Relations();

            /// <summary>
            /// Returns only the ProductsId values, using the same filter as SelectQuery. Each
            /// condition "{n} is null OR column = {n}" holds when that argument is null, so null
            /// arguments leave their column unfiltered. A non-null argument never matches a row
            /// whose column is NULL, because SQL equality with NULL is never true.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ProductsId
FROM
[Products]
WHERE
({0} is null OR [ProductsId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [ProductShortDescription] = {3})
 AND ({4} is null OR [Density] = {4})
 AND ({5} is null OR [VOCDry] = {5})
 AND ({6} is null OR [VOCDryME] = {6})
 AND ({7} is null OR [VOCTotal] = {7})
 AND ({8} is null OR [VOCTotalME] = {8})
 AND ({9} is null OR [WeightPercentWater] = {9})
 AND ({10} is null OR [WeightPercentSolidMaterial] = {10})
 AND ({11} is null OR [WeightPercentSolvent] = {11})
 AND ({12} is null OR [ContainsAluminum] = {12})
 AND ({13} is null OR [WeightPercentAcetone] = {13})
 AND ({14} is null OR [WeightPercentPctbf] = {14})
 AND ({15} is null OR [WeightPercentTba] = {15})
 AND ({16} is null OR [WeightPercentMa] = {16})
";
            /// <summary>
            /// Uses the same optional filters as the select queries. If every argument is null,
            /// every condition holds, so every row in Products is deleted.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Products] WHERE
({0} is null OR [ProductsId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [ProductShortDescription] = {3})
 AND ({4} is null OR [Density] = {4})
 AND ({5} is null OR [VOCDry] = {5})
 AND ({6} is null OR [VOCDryME] = {6})
 AND ({7} is null OR [VOCTotal] = {7})
 AND ({8} is null OR [VOCTotalME] = {8})
 AND ({9} is null OR [WeightPercentWater] = {9})
 AND ({10} is null OR [WeightPercentSolidMaterial] = {10})
 AND ({11} is null OR [WeightPercentSolvent] = {11})
 AND ({12} is null OR [ContainsAluminum] = {12})
 AND ({13} is null OR [WeightPercentAcetone] = {13})
 AND ({14} is null OR [WeightPercentPctbf] = {14})
 AND ({15} is null OR [WeightPercentTba] = {15})
 AND ({16} is null OR [WeightPercentMa] = {16})
";
            /// <summary>
            /// The id column is not listed, so the placeholders start at {0} for ProductNumber and
            /// run to {15} for WeightPercentMa, one lower than in the other queries. Example:
            /// Density is {4} in SelectQuery but {3} here.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Products]
([ProductNumber]
,[ProductDescription]
,[ProductShortDescription]
,[Density]
,[VOCDry]
,[VOCDryME]
,[VOCTotal]
,[VOCTotalME]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[ContainsAluminum]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
,{9}
,{10}
,{11}
,{12}
,{13}
,{14}
,{15}
)

";
            /// <summary>
            /// Sets every data column from {1} to {16} for the row whose ProductsId equals {0}. A
            /// null argument writes NULL into its column instead of keeping the old value.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Products] SET
[ProductNumber] = {1}
,[ProductDescription] = {2}
,[ProductShortDescription] = {3}
,[Density] = {4}
,[VOCDry] = {5}
,[VOCDryME] = {6}
,[VOCTotal] = {7}
,[VOCTotalME] = {8}
,[WeightPercentWater] = {9}
,[WeightPercentSolidMaterial] = {10}
,[WeightPercentSolvent] = {11}
,[ContainsAluminum] = {12}
,[WeightPercentAcetone] = {13}
,[WeightPercentPctbf] = {14}
,[WeightPercentTba] = {15}
,[WeightPercentMa] = {16}
WHERE
([ProductsId] = {0})
";

            /// <summary>
            /// Returns all seventeen columns, starting with ProductsId, in the same order as the
            /// filter placeholders {0} to {16}, which apply the same null-means-no-filter rule as
            /// IdsQuery.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductsId]
,[ProductNumber]
,[ProductDescription]
,[ProductShortDescription]
,[Density]
,[VOCDry]
,[VOCDryME]
,[VOCTotal]
,[VOCTotalME]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[ContainsAluminum]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa]
FROM
[Products]
WHERE
({0} is null OR [ProductsId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [ProductShortDescription] = {3})
 AND ({4} is null OR [Density] = {4})
 AND ({5} is null OR [VOCDry] = {5})
 AND ({6} is null OR [VOCDryME] = {6})
 AND ({7} is null OR [VOCTotal] = {7})
 AND ({8} is null OR [VOCTotalME] = {8})
 AND ({9} is null OR [WeightPercentWater] = {9})
 AND ({10} is null OR [WeightPercentSolidMaterial] = {10})
 AND ({11} is null OR [WeightPercentSolvent] = {11})
 AND ({12} is null OR [ContainsAluminum] = {12})
 AND ({13} is null OR [WeightPercentAcetone] = {13})
 AND ({14} is null OR [WeightPercentPctbf] = {14})
 AND ({15} is null OR [WeightPercentTba] = {15})
 AND ({16} is null OR [WeightPercentMa] = {16})
";
            /// <summary>
            /// Same re-entry guard as ProductPrices.Committing.
            /// </summary>
            bool Committing = false;

            public Products()
            {//--
            }
        }
    }
}

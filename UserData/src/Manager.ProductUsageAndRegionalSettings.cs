/*
 * Maps rows of the SQLite tables ProductUsage and RegionalSettings to record objects, and gives
 * Product a serializable holder for its related lists. Each record class keeps SQL templates with
 * numbered placeholders. Its static methods pass a template and an object array in column order to
 * Manager.Select, Insert, Update or Delete. The select methods chain the returned rows through
 * Next, then copy the chain into a List marked as stored and unflagged. Property setters set
 * NeedsCommit when a value changes. ProductUsage.Commit first commits any cached Product, Mix and
 * Job to get their ids, then updates the row or inserts it and keeps the new id. In every filter a
 * null value drops that column's test, so a call whose values are all null matches every row.
 */
using System;
using System.Data;
using Equin.ApplicationFramework;
using MVC;
using System.Collections.Generic;
using SQLite;
using System.Xml.Serialization;

namespace UserData
{
    public partial class Manager
    {
        public partial class Product : MVC.Model, IProduct
        {
            /// <summary>
            /// Lists of records linked to a Product, each null until assigned. The Serializable
            /// attribute is needed because binary serialization requires it of every object in a
            /// serialized graph.
            /// </summary>
            [Serializable()]
            private class Relations
            {
                public List<MixIngredient> MixIngredients = null;
                public List<ProductUsage> ProductUsages = null;
                public List<TemplateProduct> TemplateProducts = null;
            }

            // SelectParams: repeat of the one in Manager.Product.cs
        }

        /// <summary>
        /// One row of the ProductUsage table. Properties holds the column values and Relations
        /// caches the linked Product, Mix and Job. IsNewRecord and NeedsCommit decide whether
        /// Commit writes the row and whether it inserts or updates.
        /// </summary>
        [Serializable()]
        public class ProductUsage : MVC.Model, IProductUsage
        {
            /// <summary>
            /// Each WHERE test reads "placeholder is null OR column = placeholder", so a null value
            /// at a position leaves that column unfiltered. With all nine values null, every id is
            /// returned.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ProductUsageId
FROM
[ProductUsage]
WHERE
({0} is null OR [ProductUsageId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [MixId] = {2})
 AND ({3} is null OR [JobId] = {3})
 AND ({4} is null OR [Grams] = {4})
 AND ({5} is null OR [MixDate] = {5})
 AND ({6} is null OR [Cost] = {6})
 AND ({7} is null OR [Price] = {7})
 AND ({8} is null OR [UsageCategory] = {8})
";
            /// <summary>
            /// Same filters as SelectQuery, so when every value is null the WHERE holds for every
            /// row and the whole table is deleted.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [ProductUsage] WHERE
({0} is null OR [ProductUsageId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [MixId] = {2})
 AND ({3} is null OR [JobId] = {3})
 AND ({4} is null OR [Grams] = {4})
 AND ({5} is null OR [MixDate] = {5})
 AND ({6} is null OR [Cost] = {6})
 AND ({7} is null OR [Price] = {7})
 AND ({8} is null OR [UsageCategory] = {8})
";
            /// <summary>
            /// Eight placeholders, 0 to 7, for every column except ProductUsageId. Commit takes the
            /// new record's id from the int that Insert returns.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [ProductUsage]
([ProductId]
,[MixId]
,[JobId]
,[Grams]
,[MixDate]
,[Cost]
,[Price]
,[UsageCategory])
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
)

";
            /// <summary>
            /// Placeholder 0 is the id and appears only in WHERE; 1 to 8 are the new values, so
            /// Update passes the id first, in SelectQuery's order. This WHERE has no "is null"
            /// escape, so unlike DeleteQuery a null id does not widen it to every row.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [ProductUsage] SET
[ProductId] = {1}
,[MixId] = {2}
,[JobId] = {3}
,[Grams] = {4}
,[MixDate] = {5}
,[Cost] = {6}
,[Price] = {7}
,[UsageCategory] = {8}
WHERE
([ProductUsageId] = {0})
";
            /// <summary>
            /// Columns come back in this order. ColumnTypes and the casts on result[0] to result[8]
            /// in every select method rely on it; for example, result[4] is Grams and result[8] is
            /// UsageCategory.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductUsageId]
,[ProductId]
,[MixId]
,[JobId]
,[Grams]
,[MixDate]
,[Cost]
,[Price]
,[UsageCategory]
FROM
[ProductUsage]
WHERE
({0} is null OR [ProductUsageId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [MixId] = {2})
 AND ({3} is null OR [JobId] = {3})
 AND ({4} is null OR [Grams] = {4})
 AND ({5} is null OR [MixDate] = {5})
 AND ({6} is null OR [Cost] = {6})
 AND ({7} is null OR [Price] = {7})
 AND ({8} is null OR [UsageCategory] = {8})
";
            /// <summary>
            /// One type per selected column, in SelectQuery order, handed to Manager.Select with
            /// every query. The select methods unbox each value with a cast, which works only if
            /// the boxed type is exactly the one at that index. A long at index 0 would throw
            /// InvalidCastException.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] {
				typeof(int)
				,typeof(int)
				,typeof(int)
				,typeof(int)
				,typeof(decimal)
				,typeof(DateTime)
				,typeof(decimal)
				,typeof(decimal)
				,typeof(string)};
            /// <summary>
            /// Column values kept apart from the record, so the setters can compare old and new
            /// values before flagging a change. The two list fields are NonSerialized, so after
            /// deserialization they are null, and the lazy getters handle that.
            /// </summary>
            [Serializable()]
            private class Properties
            {
                [field: NonSerialized()]
                public List<ProductUsage> Items;
                [field: NonSerialized()]
                public BindingListView<ProductUsage> BindingListItems;

                /// <summary>
                /// Null until the record is loaded, inserted or given an id; a null id goes with
                /// IsNewRecord being true.
                /// </summary>
                public int? ProductUsageId = null;
                public int ProductId = 0;
                public int MixId = 0;
                public int JobId = 0;
                public decimal Grams = 0.0M;
                /// <summary>
                /// Evaluated when Properties is created, so a record made with the parameterless
                /// constructor carries its construction time as MixDate.
                /// </summary>
                public DateTime MixDate = DateTime.Now;
                public decimal Cost = 0.0M;
                public decimal Price = 0.0M;
                /// <summary>
                /// Starts empty rather than null; Commit also turns null into empty before writing.
                /// </summary>
                public string UsageCategory = string.Empty;
            }

            /// <summary>
            /// Created on first read, so this getter never returns null, even after deserialization
            /// has cleared the field.
            /// </summary>
            public List<ProductUsage> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<ProductUsage>();
                    return Property.Items;
                }
            }

            public BindingListView<ProductUsage> BindingListItems
            {
                get
                {
                    // The view wraps the list from the Items getter, which creates it when needed.
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<ProductUsage>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// True until the record is loaded or inserted, or a non-null id is set. Commit inserts
            /// while it is true and updates once it is false.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true so a fresh record gets written. The select methods clear it on the
            /// records they return, and each setter sets it when a value actually changes.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Links records while a select method builds its chain. The links stay on the records
            /// after they are returned in the list.
            /// </summary>
            public ProductUsage Next = null;
            private Properties Property = new Properties();

            /// <summary>
            /// Caches the related Product, Mix and Job once a getter has loaded or created them, or
            /// a setter has assigned them. Commit checks and commits only what is cached here.
            /// </summary>
            [Serializable()]
            private class Relations
            {
                public Product Product = null;
                public Mix Mix = null;
                public Job Job = null;
            }
            private Relations Relation = new Relations();

            public int? ProductUsageId
            {
                get
                {
                    return Property.ProductUsageId;
                }
                set
                {
                    // Each setter sets NeedsCommit only for a different value, but raises
                    // PropertyChanged on every assignment, even an equal one.
                    if (Property.ProductUsageId != value) NeedsCommit = true;
                    Property.ProductUsageId = value;
                    // Setting null makes the record new again, so the next Commit inserts a fresh
                    // row instead of updating. Any non-null id makes Commit update the row with
                    // that id.
                    if (value != null) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductUsageId");
                }
            }
            public int ProductId
            {
                get
                {
                    return Property.ProductId;
                }
                set
                {
                    if (Property.ProductId != value) NeedsCommit = true;
                    Property.ProductId = value;
                    OnPropertyChanged("ProductId");
                }
            }
            public int MixId
            {
                get
                {
                    return Property.MixId;
                }
                set
                {
                    if (Property.MixId != value) NeedsCommit = true;
                    Property.MixId = value;
                    OnPropertyChanged("MixId");
                }
            }
            public int JobId
            {
                get
                {
                    return Property.JobId;
                }
                set
                {
                    if (Property.JobId != value) NeedsCommit = true;
                    Property.JobId = value;
                    OnPropertyChanged("JobId");
                }
            }
            public decimal Grams
            {
                get
                {
                    return Property.Grams;
                }
                set
                {
                    // Decimal equality ignores trailing zeros, so changing Grams from 1.0 to 1.00
                    // does not flag the record.
                    if (Property.Grams != value) NeedsCommit = true;
                    Property.Grams = value;
                    OnPropertyChanged("Grams");
                }
            }
            public DateTime MixDate
            {
                get
                {
                    return Property.MixDate;
                }
                set
                {
                    // DateTime equality compares ticks only, so a value that differs just in Kind
                    // does not flag the record.
                    if (Property.MixDate != value) NeedsCommit = true;
                    Property.MixDate = value;
                    OnPropertyChanged("MixDate");
                }
            }
            public decimal Cost
            {
                get
                {
                    return Property.Cost;
                }
                set
                {
                    if (Property.Cost != value) NeedsCommit = true;
                    Property.Cost = value;
                    OnPropertyChanged("Cost");
                }
            }
            public decimal Price
            {
                get
                {
                    return Property.Price;
                }
                set
                {
                    if (Property.Price != value) NeedsCommit = true;
                    Property.Price = value;
                    OnPropertyChanged("Price");
                }
            }
            public string UsageCategory
            {
                get
                {
                    return Property.UsageCategory;
                }
                set
                {
                    // Strings compare by value here, so assigning an equal string held in a
                    // different object does not flag the record.
                    if (Property.UsageCategory != value) NeedsCommit = true;
                    Property.UsageCategory = value;
                    OnPropertyChanged("UsageCategory");
                }
            }

            /// <summary>
            /// Guards Commit against re-entry when committing a related record leads back to this
            /// one; it is cleared when Commit ends, even if a step partway throws.
            /// </summary>
            private bool Committing = false;

            /// <summary>
            /// Write-only shortcut that copies a Product's id into ProductId without caching the
            /// Product in Relation. NeedsCommit is set before the check, so it stays set when a
            /// null Product, or one with a null id, makes the setter throw.
            /// </summary>
            public Product Set_ProductId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.ProductId != null) ProductId = (int)value.ProductId; else throw new Exception("Assignment of Null Foreign Key");
                }
            }
            
            /// <summary>
            /// Same as Set_ProductId, for a Mix and MixId.
            /// </summary>
            public Mix Set_MixId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.MixId != null) MixId = (int)value.MixId; else throw new Exception("Assignment of Null Foreign Key");
                }
            }
            
            /// <summary>
            /// Same as Set_ProductId, for a Job and JobId.
            /// </summary>
            public Job Set_JobId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.JobId != null) JobId = (int)value.JobId; else throw new Exception("Assignment of Null Foreign Key");
                }
            }

            public Product Product
            {
                get
                {
                    // The cached object is returned as is. A later change to ProductId alone does
                    // not replace it; only the Product setter does.
                    if (Relation.Product != null) return Relation.Product;
                    // With an id, the Product is loaded through Product.SelectOne and whatever
                    // that returns is cached. With ProductId 0, a blank Product is created and
                    // cached instead.
                    if (ProductId != 0)
                    {
                        Relation.Product = Product.SelectOne(ProductId);
                    }
                    else
                    {
                        // Because the blank Product is cached, a later Commit commits it and
                        // copies its id into ProductId.
                        Relation.Product = new Product();
                    }
                    return Relation.Product;
                }
                set
                {
                    if (Relation.Product != value) NeedsCommit = true;
                    Relation.Product = value;
                    // value is dereferenced here, so assigning null throws NullReferenceException.
                    // An unsaved Product, one with a null id, sets ProductId to 0 and stays
                    // cached, so Commit commits it first and then copies its new id.
                    if (value.ProductId != null)
                    {
                        if (ProductId != (int)value.ProductId) NeedsCommit = true;
                        ProductId = (int)value.ProductId;
                    }
                    else
                    {
                        ProductId = 0;
                    }
                }
            }

            public Mix Mix
            {
                get
                {
                    // Same caching and blank-object rules as the Product getter, keyed on MixId.
                    if (Relation.Mix != null) return Relation.Mix;
                    if (MixId != 0)
                    {
                        Relation.Mix = Mix.SelectOne(MixId);
                    }
                    else
                    {
                        Relation.Mix = new Mix();
                    }
                    return Relation.Mix;
                }
                set
                {
                    // Same as the Product setter: null throws, and a Mix with a null id leaves
                    // MixId at 0 until Commit commits that Mix.
                    if (Relation.Mix != value) NeedsCommit = true;
                    Relation.Mix = value;
                    if (value.MixId != null)
                    {
                        if (MixId != (int)value.MixId) NeedsCommit = true;
                        MixId = (int)value.MixId;
                    }
                    else
                    {
                        MixId = 0;
                    }
                }
            }

            public Job Job
            {
                get
                {
                    // Same caching and blank-object rules as the Product getter, keyed on JobId.
                    if (Relation.Job != null) return Relation.Job;
                    if (JobId != 0)
                    {
                        Relation.Job = Job.SelectOne(JobId);
                    }
                    else
                    {
                        Relation.Job = new Job();
                    }
                    return Relation.Job;
                }
                set
                {
                    // Same as the Product setter: null throws, and a Job with a null id leaves
                    // JobId at 0 until Commit commits that Job.
                    if (Relation.Job != value) NeedsCommit = true;
                    Relation.Job = value;
                    if (value.JobId != null)
                    {
                        if (JobId != (int)value.JobId) NeedsCommit = true;
                        JobId = (int)value.JobId;
                    }
                    else
                    {
                        JobId = 0;
                    }
                }
            }

            /// <summary>
            /// Leaves every column at the Properties defaults. The select methods call this one and
            /// then fill Property directly.
            /// </summary>
            public ProductUsage()
            {
            }

            public ProductUsage(
            int ProductId = 0,
            int MixId = 0,
            int JobId = 0,
            decimal Grams = 0.0M,
            DateTime? MixDate = null,
            decimal Cost = 0.0M,
            decimal Price = 0.0M,
            string UsageCategory = ""
            )
            {
                // Values go straight into Property, so no PropertyChanged is raised. NeedsCommit
                // and IsNewRecord keep their default true, so the first Commit inserts the record.
                Property.ProductId = ProductId;
                Property.MixId = MixId;
                Property.JobId = JobId;
                Property.Grams = Grams;
            	Property.MixDate = MixDate == null ? DateTime.Now : (DateTime)MixDate;
                Property.Cost = Cost;
                Property.Price = Price;
                Property.UsageCategory = UsageCategory;
            }

            /// <summary>
            /// Filter values for Select, all null by default. A null field leaves its column
            /// unfiltered, so a new SelectParams with nothing set returns every row.
            /// </summary>
            public class SelectParams
            {
                public int? ProductUsageId = null;
                public int? ProductId = null;
                public int? MixId = null;
                public int? JobId = null;
                public decimal? Grams = null;
                public DateTime? MixDate = null;
                public decimal? Cost = null;
                public decimal? Price = null;
                public string UsageCategory = null;
            }

            public static List<ProductUsage> Select(SelectParams sp)
            {
                // The locals keep the argument array in placeholder order, 0 to 8, matching
                // SelectQuery's WHERE.
                var ProductUsageId = sp.ProductUsageId;
                var ProductId = sp.ProductId;
                var MixId = sp.MixId;
                var JobId = sp.JobId;
                var Grams = sp.Grams;
                var MixDate = sp.MixDate;
                var Cost = sp.Cost;
                var Price = sp.Price;
                var UsageCategory = sp.UsageCategory;

                // Manager.Select gets the query, the expected column types and the filter values;
                // each row comes back as an object array in SelectQuery column order.
                var results = Manager.Select(
                    SelectQuery
                    ,ColumnTypes
                    ,new object[] {
						ProductUsageId,
						ProductId,
						MixId,
						JobId,
						Grams,
						MixDate,
						Cost,
						Price,
						UsageCategory
                    }
                );

                ProductUsage head = null;
                ProductUsage current = null;

                // Builds a singly linked chain: the first row becomes head, and each later row is
                // hung on the previous record's Next.
                foreach (object[] result in results)
                {
                    
                    if (current == null)
                    {
                        head = new ProductUsage(); 
                        current = head; 
                    }
                    else
                    {
                        current.Next = new ProductUsage();
                        current = current.Next;
                    }
                    // Each record is marked as stored and its values are written to Property
                    // rather than through the setters, so loading raises no PropertyChanged.
                    current.IsNewRecord = false;
					current.Property.ProductUsageId = (int)result[0];
					current.Property.ProductId = (int)result[1];
					current.Property.MixId = (int)result[2];
					current.Property.JobId = (int)result[3];
					current.Property.Grams = (decimal)result[4];
					current.Property.MixDate = (DateTime)result[5];
					current.Property.Cost = (decimal)result[6];
					current.Property.Price = (decimal)result[7];
					current.Property.UsageCategory = (string)result[8];
                }

                var returnVal = new List<ProductUsage>();
                // Walks the chain from head, clearing NeedsCommit (left true by the constructor)
                // on each record. With no rows, head stays null and the result is an empty list,
                // not null.
                for (; head != null; head = head.Next)
                {
                    head.NeedsCommit = false;
                    returnVal.Add(head);
                }
                return returnVal;
            }

            public static ProductUsage SelectFirst(
            int? ProductUsageId = null,
            int? ProductId = null,
            int? MixId = null,
            int? JobId = null,
            decimal? Grams = null,
            DateTime? MixDate = null,
            decimal? Cost = null,
            decimal? Price = null,
            string UsageCategory = null
            )
            {
                // Runs the full query and builds a record for every matching row, though only the
                // head is returned.
                var results = Manager.Select(
                    SelectQuery
                    ,ColumnTypes
                    ,new object[] {ProductUsageId,
										ProductId,
										MixId,
										JobId,
										Grams,
										MixDate,
										Cost,
										Price,
										UsageCategory}
                );

                ProductUsage head = null;
                ProductUsage current = null;

                foreach (object[] result in results)
                {
                    if (current == null)
                    {
                        head = new ProductUsage(); 
                        current = head; 
                    }
                    else
                    {
                        current.Next = new ProductUsage();
                        current = current.Next;
                    }
                    current.IsNewRecord = false;
					current.Property.ProductUsageId = (int)result[0];
					current.Property.ProductId = (int)result[1];
					current.Property.MixId = (int)result[2];
					current.Property.JobId = (int)result[3];
					current.Property.Grams = (decimal)result[4];
					current.Property.MixDate = (DateTime)result[5];
					current.Property.Cost = (decimal)result[6];
					current.Property.Price = (decimal)result[7];
					current.Property.UsageCategory = (string)result[8];
                }

                // Only the head has NeedsCommit cleared; records after it, reachable through Next,
                // keep it true. SelectQuery has no ORDER BY, so the head is whichever row the
                // database returns first. No rows gives null.
                if (head != null) head.NeedsCommit = false;
                if (head != null) return head; else return null;
            }

            /// <summary>
            /// The query must select the same nine columns in the same order as SelectQuery, or the
            /// casts below fail. Records built here count as stored, so committing one updates
            /// the row.
            /// </summary>
            public static List<ProductUsage> SelectWithQuery(string query,
            int? ProductUsageId = null,
            int? ProductId = null,
            int? MixId = null,
            int? JobId = null,
            decimal? Grams = null,
            DateTime? MixDate = null,
            decimal? Cost = null,
            decimal? Price = null,
            string UsageCategory = null
            )
            {
                // The nine values go in the same positions as for SelectQuery, so a custom query's
                // placeholders must follow that order.
                var results = Manager.Select(
                    query
                    ,ColumnTypes
                    ,new object[] {ProductUsageId,
										ProductId,
										MixId,
										JobId,
										Grams,
										MixDate,
										Cost,
										Price,
										UsageCategory}
                );

                ProductUsage head = null;
                ProductUsage current = null;

                foreach (object[] result in results)
                {
                    if (current == null)
                    {
                        head = new ProductUsage(); 
                        current = head; 
                    }
                    else
                    {
                        current.Next = new ProductUsage();
                        current = current.Next;
                    }
                    current.IsNewRecord = false;
					current.Property.ProductUsageId = (int)result[0];
					current.Property.ProductId = (int)result[1];
					current.Property.MixId = (int)result[2];
					current.Property.JobId = (int)result[3];
					current.Property.Grams = (decimal)result[4];
					current.Property.MixDate = (DateTime)result[5];
					current.Property.Cost = (decimal)result[6];
					current.Property.Price = (decimal)result[7];
					current.Property.UsageCategory = (string)result[8];
                }

                // As in Select, each returned record has NeedsCommit cleared, so editing a
                // property is what flags it for the next Commit.
                var returnVal = new List<ProductUsage>();
                for (; head != null; head = head.Next)
                {
                    head.NeedsCommit = false;
                    returnVal.Add(head);
                }
                return returnVal;
            }
            
            public static ProductUsage SelectOne(
            int ProductUsageId
            )
            {
                // Only the id is non-null, so the other eight filters drop out and just the rows
                // with that id are read.
                var results = Manager.Select(
                    SelectQuery
                    ,ColumnTypes
                    ,new object[] {ProductUsageId
										,null
										,null
										,null
										,null
										,null
										,null
										,null
										,null}
                );

                ProductUsage head = null;
                ProductUsage current = null;

                foreach (object[] result in results)
                {
                    if (current == null)
                    {
                        head = new ProductUsage(); 
                        current = head; 
                    }
                    else
                    {
                        current.Next = new ProductUsage();
                        current = current.Next;
                    }
                    current.IsNewRecord = false;
					current.Property.ProductUsageId = (int)result[0];
					current.Property.ProductId = (int)result[1];
					current.Property.MixId = (int)result[2];
					current.Property.JobId = (int)result[3];
					current.Property.Grams = (decimal)result[4];
					current.Property.MixDate = (DateTime)result[5];
					current.Property.Cost = (decimal)result[6];
					current.Property.Price = (decimal)result[7];
					current.Property.UsageCategory = (string)result[8];
                }
                // Null when no row has the id. Nothing here caches the result, so each call
                // queries again; the relation getters are what cache it.
                if (head != null) head.NeedsCommit = false;
                return head;
            }

            public static int Delete(
            int? ProductUsageId = null,
            int? ProductId = null,
            int? MixId = null,
            int? JobId = null,
            decimal? Grams = null,
            DateTime? MixDate = null,
            decimal? Cost = null,
            decimal? Price = null,
            string UsageCategory = null
            )
            {
                // Arguments fill placeholders 0 to 8 as in Select. Each null widens the match, so
                // Delete() with no arguments removes every row. The int from Manager.Delete is
                // returned unchanged.
                return Manager.Delete(
                    DeleteQuery
                    ,new object[] {
						ProductUsageId,
						ProductId,
						MixId,
						JobId,
						Grams,
						MixDate,
						Cost,
						Price,
						UsageCategory
                    }
                );
            }

            public static int Insert(
            int? ProductId = null,
            int? MixId = null,
            int? JobId = null,
            decimal? Grams = null,
            DateTime? MixDate = null,
            decimal? Cost = null,
            decimal? Price = null,
            string UsageCategory = null
            )
            {
                // Eight values fill placeholders 0 to 7 in InsertQuery's column order. Commit
                // stores the returned int as the record's ProductUsageId.
                return Manager.Insert(
                    InsertQuery
                    ,new object[] {
						ProductId,
						MixId,
						JobId,
						Grams,
						MixDate,
						Cost,
						Price,
						UsageCategory
                    }
                );
            }

            public static int Update(
            int? ProductUsageId = null,
            int? ProductId = null,
            int? MixId = null,
            int? JobId = null,
            decimal? Grams = null,
            DateTime? MixDate = null,
            decimal? Cost = null,
            decimal? Price = null,
            string UsageCategory = null
            )
            {
                // ProductUsageId goes first, to fill placeholder 0 in the WHERE. Every SET column
                // takes its argument, including ones left at the default null, so Commit always
                // passes all nine values.
                return Manager.Update(
                    UpdateQuery
                    ,new object[] {
						ProductUsageId,
						ProductId,
						MixId,
						JobId,
						Grams,
						MixDate,
						Cost,
						Price,
						UsageCategory
                    }
                );
            }

            public void Commit()
            {
                if (Committing) return;
                if (!NeedsCommit) // lets check all these we aren't flagged to commit at next save...
                {
                    // Only relations already cached are checked, so this never triggers a load. A
                    // flagged related record flags this one, so it gets committed below and this
                    // row is rewritten with its id.
                    if (Relation.Product != null)
                    {
                        if (Relation.Product.NeedsCommit)
                        {
                            NeedsCommit = true;
                        }
                    }
                    if (Relation.Mix != null)
                    {
                        if (Relation.Mix.NeedsCommit)
                        {
                            NeedsCommit = true;
                        }
                    }
                    if (Relation.Job != null)
                    {
                        if (Relation.Job.NeedsCommit)
                        {
                            NeedsCommit = true;
                        }
                    }
                }
                // A new record always goes on to be inserted, even when nothing is flagged; a
                // stored, unflagged record stops here.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before the writes; the catch sets it back if any step throws, so a
                // failed commit can be tried again.
                NeedsCommit = false;
                Committing = true;
                try
                {
                            // Both of these lines go through the UsageCategory setter, so a change
                            // raises PropertyChanged and sets NeedsCommit again after the clear
                            // above. A 60-character value, for example, is cut to its first 50
                            // characters.
                            if (UsageCategory == null) UsageCategory = string.Empty; // don't allow null values for string/sqlite compatibilty :)
            if (UsageCategory != null) if (UsageCategory.Length > 50) UsageCategory = UsageCategory.Substring(0, 50); // don't allow large strings for memory/sqlite compatibility!

                // Related records are committed before this row so their ids can be copied into
                // ProductId, MixId and JobId before the insert or update. The int cast throws
                // InvalidOperationException if a related id is still null after its Commit.
                if (Relation.Product != null)
                {
                    Product.Commit();
                    ProductId = (int)Product.ProductId;
                }
                else if (ProductId == 0 && Product != null)
                {
                    // Reached with ProductId 0 and nothing cached. The Product getter then creates
                    // and caches a blank Product, so that blank is committed and its id used. A
                    // non-zero ProductId with nothing cached skips both branches, and the id is
                    // kept.
                    Product.Commit();
                    ProductId = (int)Product.ProductId;
                }
                // Same two cases for the Mix: a cached one is committed, and with MixId 0 a blank
                // Mix is created, committed and its id taken.
                if (Relation.Mix != null)
                {
                    Mix.Commit();
                    MixId = (int)Mix.MixId;
                }
                else if (MixId == 0 && Mix != null)
                {
                    Mix.Commit();
                    MixId = (int)Mix.MixId;
                }
                // Same two cases for the Job, ending with JobId set from the committed Job.
                if (Relation.Job != null)
                {
                    Job.Commit();
                    JobId = (int)Job.JobId;
                }
                else if (JobId == 0 && Job != null)
                {
                    Job.Commit();
                    JobId = (int)Job.JobId;
                }
                // IsNewRecord picks the statement: stored records are updated by their id, new
                // ones inserted.
                if (!IsNewRecord)
                {
                    Update(
                        ProductUsageId
                        ,ProductId
                        ,MixId
                        ,JobId
                        ,Grams
                        ,MixDate
                        ,Cost
                        ,Price
                        ,UsageCategory
                    );
                }
                else
                {
                    // The returned int becomes the id and is written to Property directly, so no
                    // PropertyChanged is raised. IsNewRecord then turns false, so the next Commit
                    // updates this row.
                    Property.ProductUsageId = Insert(
                        ProductId
                        ,MixId
                        ,JobId
                        ,Grams
                        ,MixDate
                        ,Cost
                        ,Price
                        ,UsageCategory
                    );
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Restores the flag cleared above and rethrows. Nothing here undoes the
                    // related commits that already ran before the failure.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Cleared whether or not a step above throws; see Committing.
                    Committing = false;
                }
            }
        }

		[Serializable()]
        public partial class RegionalSettings : MVC.Model, IRegionalSettings
        {
            /// <summary>
            /// Created on first read, as in ProductUsage, so the getter never returns null.
            /// </summary>
            public List<RegionalSettings> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<RegionalSettings>();
                    return Property.Items;
                }
            }

            public BindingListView<RegionalSettings> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<RegionalSettings>(Items);
                    return Property.BindingListItems;
                }
            }

			/// <summary>
			/// As in ProductUsage: IsNewRecord marks a record not yet stored, NeedsCommit starts
			/// true and is cleared by the select methods, and Next chains their results.
			/// </summary>
			private bool IsNewRecord = true;
			public bool NeedsCommit = true;
			public RegionalSettings Next = null;

            public int? RegionalSettingsId
            {
                get
                {
                    return Property.RegionalSettingsId;
                }
                set
                {
                    if (Property.RegionalSettingsId != value) NeedsCommit = true;
                    Property.RegionalSettingsId = value;
                    // A null id marks the record as new again; any non-null id marks it as stored.
                    if (value != null) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("RegionalSettingsId");
                }
            }
            public string PriceRegion
            {
                get
                {
                    return Property.PriceRegion;
                }
                set
                {
                    // Strings compare by value, so assigning an equal region does not flag the
                    // record.
                    if (Property.PriceRegion != value) NeedsCommit = true;
                    Property.PriceRegion = value;
                    OnPropertyChanged("PriceRegion");
                }
            }
            public bool VOCOnlyWaterExempt
            {
                get
                {
                    return Property.VOCOnlyWaterExempt;
                }
                set
                {
                    if (Property.VOCOnlyWaterExempt != value) NeedsCommit = true;
                    Property.VOCOnlyWaterExempt = value;
                    OnPropertyChanged("VOCOnlyWaterExempt");
                }
            }

			private Properties Property = new Properties();
            private Relations Relation = new Relations();
		/// <summary>
		/// Same "placeholder is null OR column = placeholder" pattern over the three columns, so
		/// null values leave a column unfiltered.
		/// </summary>
		internal const string IdsQuery = @"
SELECT
RegionalSettingsId
FROM
[RegionalSettings]
WHERE
({0} is null OR [RegionalSettingsId] = {0})
 AND ({1} is null OR [PriceRegion] = {1})
 AND ({2} is null OR [VOCOnlyWaterExempt] = {2})
";
		internal const string DeleteQuery = @"
DELETE FROM [RegionalSettings] WHERE
({0} is null OR [RegionalSettingsId] = {0})
 AND ({1} is null OR [PriceRegion] = {1})
 AND ({2} is null OR [VOCOnlyWaterExempt] = {2})
";
		/// <summary>
		/// Two placeholders for the two data columns; RegionalSettingsId is left out of the insert.
		/// </summary>
		internal const string InsertQuery = @"
INSERT INTO [RegionalSettings]
([PriceRegion]
,[VOCOnlyWaterExempt])
VALUES
(
{0}
,{1}
)

";
		/// <summary>
		/// Placeholder 0 is the id in WHERE, and 1 and 2 are the new values, which matches Update's
		/// argument order.
		/// </summary>
		internal const string UpdateQuery = @"
UPDATE [RegionalSettings] SET
[PriceRegion] = {1}
,[VOCOnlyWaterExempt] = {2}
WHERE
([RegionalSettingsId] = {0})
";
		/// <summary>
		/// This column order fixes result[0] to result[2] in the select methods: id, PriceRegion,
		/// VOCOnlyWaterExempt.
		/// </summary>
		internal const string SelectQuery = @"
SELECT
[RegionalSettingsId]
,[PriceRegion]
,[VOCOnlyWaterExempt]
FROM
[RegionalSettings]
WHERE
({0} is null OR [RegionalSettingsId] = {0})
 AND ({1} is null OR [PriceRegion] = {1})
 AND ({2} is null OR [VOCOnlyWaterExempt] = {2})
";

			bool Committing = false;

            /// <summary>
            /// Leaves the Properties defaults. The select methods call it and then fill Property
            /// directly.
            /// </summary>
            public RegionalSettings()
            {
            }
		/// <summary>
		/// Initializes a new instance with params for a new record.
		/// </summary>
			public RegionalSettings(
				string PriceRegion = ""
				, bool VOCOnlyWaterExempt = false
			)
            {
			// Written to Property directly, so the record stays new and flagged and no
			// PropertyChanged is raised.
			Property.PriceRegion = PriceRegion;
			Property.VOCOnlyWaterExempt = VOCOnlyWaterExempt;
            }

		/// <summary>
		/// Select class instances into a linked list using SQLite and the SelectParams (sp) values.
		/// </summary>
        public static List<RegionalSettings> Select(SelectParams sp)
        {
			// Locals in placeholder order, 0 to 2, matching SelectQuery's WHERE.
			var RegionalSettingsId = sp.RegionalSettingsId;
			var PriceRegion = sp.PriceRegion;
			var VOCOnlyWaterExempt = sp.VOCOnlyWaterExempt;

            var results = Manager.Select(
                SelectQuery
                ,ColumnTypes
                ,new object[] {
					RegionalSettingsId,
					PriceRegion,
					VOCOnlyWaterExempt
                }
            );

            RegionalSettings head = null;
            RegionalSettings current = null;

            // Same chain building as ProductUsage.Select: the first row is head, and each later
            // row hangs on the previous Next.
            foreach (object[] result in results)
            {
                if (current == null)
                {
                    head = new RegionalSettings(); 
                    current = head; 
                }
                else
                {
                    current.Next = new RegionalSettings();
                    current = current.Next;
                }
                // Filled through Property, so no flags or notifications. The bool cast needs the
                // value boxed exactly as bool; a boxed integer would throw InvalidCastException.
                current.IsNewRecord = false;
					current.Property.RegionalSettingsId = (int)result[0];
					current.Property.PriceRegion = (string)result[1];
					current.Property.VOCOnlyWaterExempt = (bool)result[2];
            }

            // Clears NeedsCommit on every chained record. No rows gives an empty list rather than
            // null.
            var returnVal = new List<RegionalSettings>();
            for (; head != null; head = head.Next)
            {
                head.NeedsCommit = false;
                returnVal.Add(head);
            }
            return returnVal;
        }

		/// <summary>
		/// Select 1 class instances into a single class object. The first record of many is taken - for convenience.        	
		/// </summary>
		/// <returns>RegionalSettings</returns>
        public static RegionalSettings SelectFirst(
			int? RegionalSettingsId = null
			,string PriceRegion = null
			,bool? VOCOnlyWaterExempt = null
		)
        {
            // Builds a record for every matching row but returns only the head.
            var results = Manager.Select(
                SelectQuery
                ,ColumnTypes
                ,new object[] {RegionalSettingsId
					,PriceRegion
					,VOCOnlyWaterExempt}
            );

            RegionalSettings head = null;
            RegionalSettings current = null;

            foreach (object[] result in results)
            {
                if (current == null)
                {
                    head = new RegionalSettings(); 
                    current = head; 
                }
                else
                {
                    current.Next = new RegionalSettings();
                    current = current.Next;
                }
                current.IsNewRecord = false;
					current.Property.RegionalSettingsId = (int)result[0];
					current.Property.PriceRegion = (string)result[1];
					current.Property.VOCOnlyWaterExempt = (bool)result[2];
            }

            // Only the head is cleared; later records on Next stay flagged. There is no ORDER BY,
            // so the head is the first row the database returns. Null when nothing matches.
            if (head != null) head.NeedsCommit = false;
            if (head != null) return head; else return null;
        }

		/// <summary>
		/// Select class instances with a custom query and param values.
		/// </summary>
        public static List<RegionalSettings> SelectWithQuery(string query,
			int? RegionalSettingsId = null
			,string PriceRegion = null
			,bool? VOCOnlyWaterExempt = null
		)
        {
            // Records built here count as stored, so committing one updates its row.
            var results = Manager.Select(
                query
                ,ColumnTypes
                ,new object[] {RegionalSettingsId
					,PriceRegion
					,VOCOnlyWaterExempt}
            );

            RegionalSettings head = null;
            RegionalSettings current = null;

            foreach (object[] result in results)
            {
                if (current == null)
                {
                    head = new RegionalSettings(); 
                    current = head; 
                }
                else
                {
                    current.Next = new RegionalSettings();
                    current = current.Next;
                }
                    current.IsNewRecord = false;
					current.Property.RegionalSettingsId = (int)result[0];
					current.Property.PriceRegion = (string)result[1];
					current.Property.VOCOnlyWaterExempt = (bool)result[2];
            }

            // Same clearing walk as Select, so every returned record starts unflagged.
            var returnVal = new List<RegionalSettings>();
            for (; head != null; head = head.Next)
            {
                head.NeedsCommit = false;
                returnVal.Add(head);
            }
            return returnVal;
        }
        
        public static RegionalSettings SelectOne(
			int RegionalSettingsId
		)
        {
            // Only the id is set; the two null filters drop out.
            var results = Manager.Select(
                SelectQuery
                ,ColumnTypes
                ,new object[] {RegionalSettingsId
						,null
						,null}
            );

            RegionalSettings head = null;
            RegionalSettings current = null;

            foreach (object[] result in results)
            {
                if (current == null)
                {
                    head = new RegionalSettings(); 
                    current = head; 
                }
                else
                {
                    current.Next = new RegionalSettings();
                    current = current.Next;
                }
                current.IsNewRecord = false;
					current.Property.RegionalSettingsId = (int)result[0];
					current.Property.PriceRegion = (string)result[1];
					current.Property.VOCOnlyWaterExempt = (bool)result[2];
            }
            // Null when no row has this id.
            if (head != null) head.NeedsCommit = false;
            return head;
        }

		/// <summary>
        /// This method deletes records based on nullable parameter values that are used to limit records targeted for normal use. Null all parameters will delete everything due to query design.
		/// </summary>
        public static int Delete(
			int? RegionalSettingsId = null
			,string PriceRegion = null
			,bool? VOCOnlyWaterExempt = null
		)
        {
            // Arguments fill placeholders 0 to 2 in column order. The int comes straight from
            // Manager.Delete.
            return Manager.Delete(
                DeleteQuery
                ,new object[] {
					RegionalSettingsId,
					PriceRegion,
					VOCOnlyWaterExempt
                }
            );
        }

		/// <summary>
	    /// This method writes a new record using parameters.
		/// </summary>
        public static int Insert(
			string PriceRegion = null
			,bool? VOCOnlyWaterExempt = null
		)
        {
            // PriceRegion and VOCOnlyWaterExempt fill placeholders 0 and 1; nulls are passed on as
            // they are.
            return Manager.Insert(
                InsertQuery
                ,new object[] {
					PriceRegion,
					VOCOnlyWaterExempt
                }
            );
        }
		/// <summary>
	    /// This method updates an existing record using parameters.
		/// </summary>
        public static int Update(
			int? RegionalSettingsId = null
			,string PriceRegion = null
			,bool? VOCOnlyWaterExempt = null
		)
        {
            // The id fills placeholder 0 in the WHERE, and the other two arguments fill the SET
            // values.
            return Manager.Update(
                UpdateQuery
                ,new object[] {
					RegionalSettingsId,
					PriceRegion,
					VOCOnlyWaterExempt
                }
            );
        }
	}
}
}

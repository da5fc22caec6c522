/*
 * Maps database rows to model objects for custom paint systems, the products linked to a paint
 * system, and ingredients. Each Select method runs a SQL text through Manager.Select and gets back
 * object arrays. It casts each array's columns by position into a new object, chains the objects
 * through Next, then copies the chain into a list with NeedsCommit cleared. Property setters set
 * NeedsCommit and raise PropertyChanged. Commit trims strings to 50 characters, then runs Update
 * or Insert depending on IsNewRecord. Ingredient reads pick a different query when the brand
 * configuration is JalroZa.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using Equin.ApplicationFramework;
using MVC;
using ConfigurationSettings;

namespace UserData
{
    public partial class Manager
    {

        public partial class CustomPaintSystem : Model, ICustomPaintSystem
        {

            /// <summary>
            /// Types of the four columns in result order (id, then three strings), passed to
            /// Manager.Select with each query so the positional casts on item[0..3] line up.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(string), typeof(string), typeof(string) };

            /// <summary>
            /// Backing store for the row's values; the property accessors read and write these
            /// fields rather than holding their own state.
            /// </summary>
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// The list and its binding view are left out of serialization, so after
                /// deserialization they are null and the lazy getters build new ones.
                /// </summary>
                [NonSerialized]
                public List<CustomPaintSystem> Items = null;
                [NonSerialized]
                public BindingListView<CustomPaintSystem> BindingListItems = null;
                /// <summary>
                /// A null id marks a row that has not been inserted yet; Commit stores the value
                /// returned by Insert here.
                /// </summary>
                public int? CustomPaintSystemId = null;
                public string PaintSystemNumber = string.Empty;
                public string PaintSystemShortDescription = string.Empty;
                public string PaintSystemDescription = string.Empty;
            }

            /// <summary>
            /// Holds loaded related collections; this one has no members.
            /// </summary>
            [Serializable]
            private class Relations
            {
                
            }

            /// <summary>
            /// Writes this row to the database, using Update for an existing row and Insert for a
            /// new one, and returns without work when the row is neither new nor changed.
            /// </summary>
            public void Commit()
            {
                // Stops a nested Commit, for example one started by a change notification raised
                // while this Commit is normalizing values.
                if (Committing == true) return;
                // A loaded row that no setter has changed since it was read has nothing to write.
                if (IsNewRecord == false && NeedsCommit == false) return;
                // Cleared before the write; the catch below sets it back to true so a failed write
                // can be retried by calling Commit again.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null becomes empty before the write. A value longer than 50 characters keeps
                // only its first 50, so a 60-character number is stored as characters 0 through
                // 49.
                if (PaintSystemNumber == null) PaintSystemNumber = string.Empty;
                if (PaintSystemNumber != null && PaintSystemNumber.Length > 50) PaintSystemNumber = PaintSystemNumber.Substring(0, 50);
                if (PaintSystemShortDescription == null) PaintSystemShortDescription = string.Empty;
                if (PaintSystemShortDescription != null && PaintSystemShortDescription.Length > 50) PaintSystemShortDescription = PaintSystemShortDescription.Substring(0, 50);
                if (PaintSystemDescription == null) PaintSystemDescription = string.Empty;
                if (PaintSystemDescription != null && PaintSystemDescription.Length > 50) PaintSystemDescription = PaintSystemDescription.Substring(0, 50);
                // IsNewRecord is false for rows built by a Select and for rows whose id was set to
                // a non-null value.
                if (IsNewRecord == false)
                {
                    Update(CustomPaintSystemId, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription);
                }
                else
                {
                    // Assigns the backing field directly, so no change notification is raised and
                    // NeedsCommit is not touched by storing the new id.
                    Property.CustomPaintSystemId = Insert(PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription);
                    // Later Commits on this object now run Update against the id just stored.
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // The row is still unsaved, so it is marked dirty again before the exception
                    // goes to the caller.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs on success and on failure, so a thrown write does not leave the
                    // re-entrancy guard set and block every later Commit.
                    Committing = false;
                }
            }
        
            /// <summary>
            /// Filter values for Select; a field left null adds no condition for that column.
            /// </summary>
            public class SelectParams
            {
                public int? CustomPaintSystemId = null;
                public string PaintSystemNumber = null;
                public string PaintSystemShortDescription = null;
                public string PaintSystemDescription = null;

            }

        }

        /// <summary>
        /// One row of the CustomPaintSystemProduct table, which pairs a paint system number with a
        /// product number.
        /// </summary>
        [Serializable]
        public class CustomPaintSystemProduct : Model, ICustomPaintSystemProduct
        {

            /// <summary>
            /// True until the row is read from the database, inserted, or given a non-null id; it
            /// decides between Insert and Update in Commit.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true, so a freshly constructed row is written by its first Commit; the Select
            /// methods set it to false on every row they return.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Column types for the three columns of SelectQuery, in order: id, paint system
            /// number, product number.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(string), typeof(string) };

            [Serializable]
            private class Properties
            {
                /// <summary>
                /// Left out of serialization; the getters rebuild these lazily when they are null.
                /// </summary>
                [NonSerialized]
                public List<CustomPaintSystemProduct> Items = null;
                [NonSerialized]
                public BindingListView<CustomPaintSystemProduct> BindingListItems = null;
                public int? CustomPaintSystemProductId = null;
                public string PaintSystemNumber = string.Empty;
                public string ProductNumber = string.Empty;
            }

            [Serializable]
            private class Relations
            {
                
            }

            /// <summary>
            /// A list kept per instance and created on first read; the object does not fill it
            /// itself.
            /// </summary>
            public List<CustomPaintSystemProduct> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items  =new List<CustomPaintSystemProduct>();
                    return Property.Items;
                }
            }

            public BindingListView<CustomPaintSystemProduct> BindingListItems
            {
                get
                {
                    // Wraps the same Items list, so the view and Items share their entries.
                    if (Property.BindingListItems == null) Property.BindingListItems  =new BindingListView<CustomPaintSystemProduct>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// Setting a non-null id makes the next Commit an Update of that row; setting null
            /// makes it an Insert.
            /// </summary>
            public int? CustomPaintSystemProductId
            {
                    get
                    {
                        return Property.CustomPaintSystemProductId;
                    }

                    set
                    {
                        // Strings compare by value here, so assigning an equal string leaves
                        // NeedsCommit as it was, while the change notification below is still
                        // raised.
                        if (Property.CustomPaintSystemProductId != value)
                            NeedsCommit = true;
                        Property.CustomPaintSystemProductId = value;
                        if (value != null)
                             IsNewRecord = false;
                        else
                             IsNewRecord = true;
                        OnPropertyChanged("CustomPaintSystemProductId");
                    }
            }

            public string PaintSystemNumber
            {
                    get
                    {
                        return Property.PaintSystemNumber;
                    }

                    set
                    {
                        if (Property.PaintSystemNumber != value)
                            NeedsCommit = true;
                        Property.PaintSystemNumber = value;
                        OnPropertyChanged("PaintSystemNumber");
                    }
            }

            public string ProductNumber
            {
                    get
                    {
                        return Property.ProductNumber;
                    }

                    set
                    {
                        if (Property.ProductNumber != value)
                            NeedsCommit = true;
                        Property.ProductNumber = value;
                        OnPropertyChanged("ProductNumber");
                    }
            }

            /// <summary>
            /// Link to the next row built by the same Select call; the list-returning methods also
            /// put every linked row into their list.
            /// </summary>
            public CustomPaintSystemProduct Next = null;
            private Properties Property = new Properties();
            private Relations Relation = new Relations();


            /// <summary>
            /// A parameterless call resolves to this constructor rather than the one with
            /// all-optional parameters.
            /// </summary>
            public CustomPaintSystemProduct()
            {
            }

            /// <summary>
            /// Sets the backing fields directly, so no notifications fire and the row stays new and
            /// dirty until its first Commit.
            /// </summary>
            public CustomPaintSystemProduct(string PaintSystemNumber = "", string ProductNumber = "") 
            {
                Property.PaintSystemNumber = PaintSystemNumber;
                Property.ProductNumber = ProductNumber;
            }


            /// <summary>
            /// Each filter reads "placeholder is null OR column = placeholder", so passing null for
            /// an argument drops that condition; with all three null every id is returned.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
CustomPaintSystemProductId
FROM
[CustomPaintSystemProduct]
WHERE
({0} is null OR [CustomPaintSystemProductId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
";

            /// <summary>
            /// Uses the same null-means-any filter as the selects, so calling Delete with no
            /// arguments matches and removes every row in the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [CustomPaintSystemProduct] WHERE
({0} is null OR [CustomPaintSystemProductId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
";

            /// <summary>
            /// Only the two data columns are inserted, so here {0} is the paint system number and
            /// {1} the product number; the id is not a column in this insert.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [CustomPaintSystemProduct]
([PaintSystemNumber]
,[ProductNumber])
VALUES
(
{0}
,{1}
)

";

            /// <summary>
            /// Here {0} is the id and is compared without the null alternative, so a null id makes
            /// the WHERE match no row; {1} and {2} are the new values.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [CustomPaintSystemProduct] SET
[PaintSystemNumber] = {1}
,[ProductNumber] = {2}
WHERE
([CustomPaintSystemProductId] = {0})
";
            /// <summary>
            /// The column order here must match ColumnTypes and the positional casts in the Select
            /// methods.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CustomPaintSystemProductId]
,[PaintSystemNumber]
,[ProductNumber]
FROM
[CustomPaintSystemProduct]
WHERE
({0} is null OR [CustomPaintSystemProductId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
";

            /// <summary>
            /// Example: SelectParams with only PaintSystemNumber set returns every product row for
            /// that paint system; an empty result gives an empty list, never null.
            /// </summary>
            public static List<CustomPaintSystemProduct> Select(SelectParams sp)
            {
                var CustomPaintSystemProductId = sp.CustomPaintSystemProductId;
                var PaintSystemNumber = sp.PaintSystemNumber;
                var ProductNumber = sp.ProductNumber;
                // The SelectParams values fill placeholders {0}, {1} and {2} in that order.
                List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, CustomPaintSystemProductId, PaintSystemNumber, ProductNumber);
                CustomPaintSystemProduct head = null;
                CustomPaintSystemProduct current = null;
                foreach (object[] item in list)
                {
                    // The first row becomes the head, and each later row is appended through the
                    // previous row's Next.
                    if (current == null) { head = new CustomPaintSystemProduct(); current = head; } else { current.Next = new CustomPaintSystemProduct(); current = current.Next; }
                    // Marks the object as an existing row, so its Commit updates rather than
                    // inserts.
                    current.IsNewRecord = false;
                    // Casts follow column position: item[0] is the id, item[1] and item[2] the two
                    // strings.
                    current.Property.CustomPaintSystemProductId = (int)item[0];
                    current.Property.PaintSystemNumber = (string)item[1];
                    current.Property.ProductNumber = (string)item[2];
                }
                // Walks the Next chain from the head to build the returned list in query order.
                List<CustomPaintSystemProduct> items = new List<CustomPaintSystemProduct>();
                for (var item = head; item != null; item = item.Next)
                {
                    // The field starts true, so it is cleared here to mark loaded rows as
                    // unchanged.
                    item.NeedsCommit = false;
                    items.Add(item);
                }
                return items;
            }

            /// <summary>
            /// Builds objects for every matching row but returns only the first; the rest stay
            /// reachable through its Next. Returns null when nothing matches.
            /// </summary>
            public static CustomPaintSystemProduct SelectFirst(int? CustomPaintSystemProductId = null, string PaintSystemNumber = null, string ProductNumber = null)
            {
                List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, CustomPaintSystemProductId, PaintSystemNumber, ProductNumber);
                CustomPaintSystemProduct head = null;
                CustomPaintSystemProduct current = null;
                foreach (object[] item in list)
                {
                    if (current == null) { head = new CustomPaintSystemProduct(); current = head; } else { current.Next = new CustomPaintSystemProduct(); current = current.Next; }
                    current.IsNewRecord = false;
                    current.Property.CustomPaintSystemProductId = (int)item[0];
                    current.Property.PaintSystemNumber = (string)item[1];
                    current.Property.ProductNumber = (string)item[2];
                }
                if (head != null) head.NeedsCommit = false;
                if (head != null) return head;
                return null;
            }

            /// <summary>
            /// The caller's query must return the same three columns in the same order and may use
            /// placeholders {0} to {2}, which receive the three filter arguments.
            /// </summary>
            public static List<CustomPaintSystemProduct> SelectWithQuery(string query, int? CustomPaintSystemProductId = null, string PaintSystemNumber = null, string ProductNumber = null) {
                List<object[]> list = Manager.Select(query, ColumnTypes, CustomPaintSystemProductId, PaintSystemNumber, ProductNumber);
                CustomPaintSystemProduct head = null;
                CustomPaintSystemProduct current = null;
                foreach (object[] item in list)
                {
                    if (current == null) { head = new CustomPaintSystemProduct(); current = head; } else { current.Next = new CustomPaintSystemProduct(); current = current.Next; }
                    current.IsNewRecord = false;
                    current.Property.CustomPaintSystemProductId = (int)item[0];
                    current.Property.PaintSystemNumber = (string)item[1];
                    current.Property.ProductNumber = (string)item[2];
                }
                List<CustomPaintSystemProduct> items = new List<CustomPaintSystemProduct>();
                for (var item = head; item != null; item = item.Next)
                {
                    item.NeedsCommit = false;
                    items.Add(item);
                }
                return items;
            }

            /// <summary>
            /// Filters on the id alone, with the other two placeholders null; returns null when no
            /// row has that id.
            /// </summary>
            public static CustomPaintSystemProduct SelectOne(int CustomPaintSystemProductId) {
                List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, CustomPaintSystemProductId, null, null);
                CustomPaintSystemProduct head = null;
                CustomPaintSystemProduct current = null;
                foreach (object[] item in list)
                {
                    if (current == null) { head = new CustomPaintSystemProduct(); current = head; } else { current.Next = new CustomPaintSystemProduct(); current = current.Next; }
                    current.IsNewRecord = false;
                    current.Property.CustomPaintSystemProductId = (int)item[0];
                    current.Property.PaintSystemNumber = (string)item[1];
                    current.Property.ProductNumber = (string)item[2];
                }
                if (head != null) head.NeedsCommit = false;
                return head;
            }


            /// <summary>
            /// Returns whatever Manager.Delete returns for the delete query; arguments fill {0} to
            /// {2} as in the selects.
            /// </summary>
            public static int Delete(int? CustomPaintSystemProductId = null, string PaintSystemNumber = null, string ProductNumber = null)
            {
                return Manager.Delete(DeleteQuery, CustomPaintSystemProductId, PaintSystemNumber, ProductNumber);
            }


            /// <summary>
            /// The returned int is what Commit stores as the new row's id.
            /// </summary>
            public static int Insert(string PaintSystemNumber = null, string ProductNumber = null)
            {
                return Manager.Insert(InsertQuery, PaintSystemNumber, ProductNumber);
            }

            /// <summary>
            /// A null id updates no row, because the query compares the id without a null
            /// alternative.
            /// </summary>
            public static int Update(int? CustomPaintSystemProductId = null, string PaintSystemNumber = null, string ProductNumber = null){
                return Manager.Update(UpdateQuery, CustomPaintSystemProductId, PaintSystemNumber, ProductNumber);
            }

            /// <summary>
            /// Re-entrancy guard for Commit; it is reset in Commit's finally block.
            /// </summary>
            private bool Committing = false;

            /// <summary>
            /// Works the same way as CustomPaintSystem.Commit, with two string columns: a nested
            /// call returns at once, an unchanged loaded row is skipped, and a failed write sets
            /// NeedsCommit back to true before rethrowing.
            /// </summary>
            public void Commit()
            {
                if (Committing == true) return;
                if (IsNewRecord == false && NeedsCommit == false) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                // These assignments go through the property setters, so they raise change
                // notifications and can set NeedsCommit again while the write is running.
                if (PaintSystemNumber == null) PaintSystemNumber = string.Empty;
                if (PaintSystemNumber != null && PaintSystemNumber.Length > 50) PaintSystemNumber = PaintSystemNumber.Substring(0, 50);
                if (ProductNumber == null) ProductNumber = string.Empty;
                if (ProductNumber != null && ProductNumber.Length > 50) ProductNumber = ProductNumber.Substring(0, 50);
                // An existing row is written back by id, which needs a non-null id.
                if (IsNewRecord == false)
                {
                    Update(CustomPaintSystemProductId, PaintSystemNumber, ProductNumber);
                }
                else
                {
                    // The backing field is set directly, so storing the new id raises no
                    // notification.
                    Property.CustomPaintSystemProductId = Insert(PaintSystemNumber, ProductNumber);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Restores the dirty flag before rethrowing so a later Commit tries the write
                    // again.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }
        
            /// <summary>
            /// Filter values for Select; null fields are not used as conditions.
            /// </summary>
            public class SelectParams
            {
                public int? CustomPaintSystemProductId = null;
                public string PaintSystemNumber = null;
                public string ProductNumber = null;

            }

        }

        [Serializable]
        public partial class Ingredient : Model, IIngredient
        {

            /// <summary>
            /// Decides between Insert and Update on commit; it becomes false when a non-null id is
            /// set or the row is loaded by Select.
            /// </summary>
            private bool IsNewRecord = true;
            public bool NeedsCommit = true;

            /// <summary>
            /// A list kept per instance and created on first read.
            /// </summary>
            public List<Ingredient> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items  =new List<Ingredient>();
                    return Property.Items;
                }
            }

            public BindingListView<Ingredient> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems  =new BindingListView<Ingredient>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// A non-null id turns the object into an existing row; null turns it back into a new
            /// one.
            /// </summary>
            public int? IngredientId
            {
                    get
                    {
                        return Property.IngredientId;
                    }

                    set
                    {
                        if (Property.IngredientId != value)
                            NeedsCommit = true;
                        Property.IngredientId = value;
                        if (value != null)
                             IsNewRecord = false;
                        else
                             IsNewRecord = true;
                        OnPropertyChanged("IngredientId");
                    }
            }

            public string ProductNumber
            {
                    get
                    {
                        return Property.ProductNumber;
                    }

                    set
                    {
                        if (Property.ProductNumber != value)
                            NeedsCommit = true;
                        Property.ProductNumber = value;
                        OnPropertyChanged("ProductNumber");
                    }
            }

            public string ProductDescription
            {
                    get
                    {
                        return Property.ProductDescription;
                    }

                    set
                    {
                        if (Property.ProductDescription != value)
                            NeedsCommit = true;
                        Property.ProductDescription = value;
                        OnPropertyChanged("ProductDescription");
                    }
            }

            /// <summary>
            /// Decimal values compare by value, so assigning the same number leaves NeedsCommit
            /// unchanged, while PropertyChanged is still raised.
            /// </summary>
            public decimal Density
            {
                    get
                    {
                        return Property.Density;
                    }

                    set
                    {
                        if (Property.Density != value)
                            NeedsCommit = true;
                        Property.Density = value;
                        OnPropertyChanged("Density");
                    }
            }

            public decimal WeightPercentWater
            {
                    get
                    {
                        return Property.WeightPercentWater;
                    }

                    set
                    {
                        if (Property.WeightPercentWater != value)
                            NeedsCommit = true;
                        Property.WeightPercentWater = value;
                        OnPropertyChanged("WeightPercentWater");
                    }
            }

            public decimal WeightPercentSolidMaterial
            {
                    get
                    {
                        return Property.WeightPercentSolidMaterial;
                    }

                    set
                    {
                        if (Property.WeightPercentSolidMaterial != value)
                            NeedsCommit = true;
                        Property.WeightPercentSolidMaterial = value;
                        OnPropertyChanged("WeightPercentSolidMaterial");
                    }
            }

            public decimal WeightPercentSolvent
            {
                    get
                    {
                        return Property.WeightPercentSolvent;
                    }

                    set
                    {
                        if (Property.WeightPercentSolvent != value)
                            NeedsCommit = true;
                        Property.WeightPercentSolvent = value;
                        OnPropertyChanged("WeightPercentSolvent");
                    }
            }

            public decimal WeightPercentAcetone
            {
                    get
                    {
                        return Property.WeightPercentAcetone;
                    }

                    set
                    {
                        if (Property.WeightPercentAcetone != value)
                            NeedsCommit = true;
                        Property.WeightPercentAcetone = value;
                        OnPropertyChanged("WeightPercentAcetone");
                    }
            }

            public decimal WeightPercentPctbf
            {
                    get
                    {
                        return Property.WeightPercentPctbf;
                    }

                    set
                    {
                        if (Property.WeightPercentPctbf != value)
                            NeedsCommit = true;
                        Property.WeightPercentPctbf = value;
                        OnPropertyChanged("WeightPercentPctbf");
                    }
            }

            public decimal WeightPercentTba
            {
                    get
                    {
                        return Property.WeightPercentTba;
                    }

                    set
                    {
                        if (Property.WeightPercentTba != value)
                            NeedsCommit = true;
                        Property.WeightPercentTba = value;
                        OnPropertyChanged("WeightPercentTba");
                    }
            }

            public decimal WeightPercentMa
            {
                    get
                    {
                        return Property.WeightPercentMa;
                    }

                    set
                    {
                        if (Property.WeightPercentMa != value)
                            NeedsCommit = true;
                        Property.WeightPercentMa = value;
                        OnPropertyChanged("WeightPercentMa");
                    }
            }

            public decimal VOCGramsPerLiterRate
            {
                    get
                    {
                        return Property.VOCGramsPerLiterRate;
                    }

                    set
                    {
                        if (Property.VOCGramsPerLiterRate != value)
                            NeedsCommit = true;
                        Property.VOCGramsPerLiterRate = value;
                        OnPropertyChanged("VOCGramsPerLiterRate");
                    }
            }

            public decimal VOCGramsPerLiterRateExempt
            {
                    get
                    {
                        return Property.VOCGramsPerLiterRateExempt;
                    }

                    set
                    {
                        if (Property.VOCGramsPerLiterRateExempt != value)
                            NeedsCommit = true;
                        Property.VOCGramsPerLiterRateExempt = value;
                        OnPropertyChanged("VOCGramsPerLiterRateExempt");
                    }
            }

            /// <summary>
            /// The MixIngredient rows that reference this ingredient, loaded on first read and
            /// cached in Relation.
            /// </summary>
            public List<MixIngredient> MixIngredients
            {
                get
                {
                    // Once filled, the cached list is returned on every later read and is not
                    // reloaded, even if IngredientId changes afterwards.
                    if (Relation.MixIngredients != null) return Relation.MixIngredients;
                    // Without an id there are no stored references to look up, so an empty list is
                    // cached instead of running a query.
                    if(IngredientId != null)
                     {
                        Relation.MixIngredients = MixIngredient.Select(new MixIngredient.SelectParams { IngredientId = this.IngredientId } );
                    }
                    else
                    {
                        Relation.MixIngredients = new List<MixIngredient>();
                    }

                    return Relation.MixIngredients;
                }
            }

            /// <summary>
            /// Link to the next Ingredient built by the same Select call.
            /// </summary>
            public Ingredient Next = null;
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            private bool Committing = false;


            /// <summary>
            /// A parameterless call resolves to this constructor instead of the one with
            /// all-optional parameters.
            /// </summary>
            public Ingredient()
            {
            }

            /// <summary>
            /// Fills the backing fields directly, so no notifications fire; every decimal defaults
            /// to 0 and both strings default to empty.
            /// </summary>
            public Ingredient(string ProductNumber = "", string ProductDescription = "", decimal Density = 0, decimal WeightPercentWater = 0, decimal WeightPercentSolidMaterial = 0, decimal WeightPercentSolvent = 0, decimal WeightPercentAcetone = 0, decimal WeightPercentPctbf = 0, decimal WeightPercentTba = 0, decimal WeightPercentMa = 0, decimal VOCGramsPerLiterRate = 0, decimal VOCGramsPerLiterRateExempt = 0) 
            {
                Property.ProductNumber = ProductNumber;
                Property.ProductDescription = ProductDescription;
                Property.Density = Density;
                Property.WeightPercentWater = WeightPercentWater;
                Property.WeightPercentSolidMaterial = WeightPercentSolidMaterial;
                Property.WeightPercentSolvent = WeightPercentSolvent;
                Property.WeightPercentAcetone = WeightPercentAcetone;
                Property.WeightPercentPctbf = WeightPercentPctbf;
                Property.WeightPercentTba = WeightPercentTba;
                Property.WeightPercentMa = WeightPercentMa;
                Property.VOCGramsPerLiterRate = VOCGramsPerLiterRate;
                Property.VOCGramsPerLiterRateExempt = VOCGramsPerLiterRateExempt;
            }



            /// <summary>
            /// Returns only ids, filtered on any of the thirteen columns, with a null argument
            /// leaving that column unfiltered.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
IngredientId
FROM
[Ingredient]
WHERE
({0} is null OR [IngredientId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [Density] = {3})
 AND ({4} is null OR [WeightPercentWater] = {4})
 AND ({5} is null OR [WeightPercentSolidMaterial] = {5})
 AND ({6} is null OR [WeightPercentSolvent] = {6})
 AND ({7} is null OR [WeightPercentAcetone] = {7})
 AND ({8} is null OR [WeightPercentPctbf] = {8})
 AND ({9} is null OR [WeightPercentTba] = {9})
 AND ({10} is null OR [WeightPercentMa] = {10})
 AND ({11} is null OR [VOCGramsPerLiterRate] = {11})
 AND ({12} is null OR [VOCGramsPerLiterRateExempt] = {12})
";

            /// <summary>
            /// Removes rows outright, unlike MarkAsDeleteQuery; with every argument null it matches
            /// all rows in the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Ingredient] WHERE
({0} is null OR [IngredientId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [Density] = {3})
 AND ({4} is null OR [WeightPercentWater] = {4})
 AND ({5} is null OR [WeightPercentSolidMaterial] = {5})
 AND ({6} is null OR [WeightPercentSolvent] = {6})
 AND ({7} is null OR [WeightPercentAcetone] = {7})
 AND ({8} is null OR [WeightPercentPctbf] = {8})
 AND ({9} is null OR [WeightPercentTba] = {9})
 AND ({10} is null OR [WeightPercentMa] = {10})
 AND ({11} is null OR [VOCGramsPerLiterRate] = {11})
 AND ({12} is null OR [VOCGramsPerLiterRateExempt] = {12})
";

            /// <summary>
            /// The id is not inserted, so {0} here is ProductNumber and {11} is
            /// VOCGramsPerLiterRateExempt, one lower than in the other queries.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Ingredient]
([ProductNumber]
,[ProductDescription]
,[Density]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt])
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
)

";

            /// <summary>
            /// {0} is the id in the WHERE, and {1} to {12} are the values in the same order as the
            /// select columns.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Ingredient] SET
[ProductNumber] = {1}
,[ProductDescription] = {2}
,[Density] = {3}
,[WeightPercentWater] = {4}
,[WeightPercentSolidMaterial] = {5}
,[WeightPercentSolvent] = {6}
,[WeightPercentAcetone] = {7}
,[WeightPercentPctbf] = {8}
,[WeightPercentTba] = {9}
,[WeightPercentMa] = {10}
,[VOCGramsPerLiterRate] = {11}
,[VOCGramsPerLiterRateExempt] = {12}
WHERE
([IngredientId] = {0})
";

            /// <summary>
            /// Soft delete: the row stays in the table and only IsDeleted becomes 1, so
            /// MixIngredient rows that point at this IngredientId still find it. Only
            /// SelectQueryJalroZa reads this flag; SelectQuery and IdsQuery ignore it.
            /// </summary>
            internal const string MarkAsDeleteQuery = @"
UPDATE Ingredient SET
IsDeleted = 1
WHERE
IngredientId = {0}
";

            /// <summary>
            /// Reads every row whether or not IsDeleted is set; the column order here must match
            /// the casts in Select.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[IngredientId]
,[ProductNumber]
,[ProductDescription]
,[Density]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt]
FROM
[Ingredient]
WHERE
({0} is null OR [IngredientId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [Density] = {3})
 AND ({4} is null OR [WeightPercentWater] = {4})
 AND ({5} is null OR [WeightPercentSolidMaterial] = {5})
 AND ({6} is null OR [WeightPercentSolvent] = {6})
 AND ({7} is null OR [WeightPercentAcetone] = {7})
 AND ({8} is null OR [WeightPercentPctbf] = {8})
 AND ({9} is null OR [WeightPercentTba] = {9})
 AND ({10} is null OR [WeightPercentMa] = {10})
 AND ({11} is null OR [VOCGramsPerLiterRate] = {11})
 AND ({12} is null OR [VOCGramsPerLiterRateExempt] = {12})
";

            /// <summary>
            /// Same columns and filters as SelectQuery, plus a last condition that keeps rows whose
            /// IsDeleted is null or 0, so rows never marked are included too.
            /// </summary>
            internal const string SelectQueryJalroZa = @"
SELECT
[IngredientId]
,[ProductNumber]
,[ProductDescription]
,[Density]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt]
FROM
[Ingredient]
WHERE
({0} is null OR [IngredientId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [Density] = {3})
 AND ({4} is null OR [WeightPercentWater] = {4})
 AND ({5} is null OR [WeightPercentSolidMaterial] = {5})
 AND ({6} is null OR [WeightPercentSolvent] = {6})
 AND ({7} is null OR [WeightPercentAcetone] = {7})
 AND ({8} is null OR [WeightPercentPctbf] = {8})
 AND ({9} is null OR [WeightPercentTba] = {9})
 AND ({10} is null OR [WeightPercentMa] = {10})
 AND ({11} is null OR [VOCGramsPerLiterRate] = {11})
 AND ({12} is null OR [VOCGramsPerLiterRateExempt] = {12})
 AND (IsDeleted is null or IsDeleted = 0)
";

            /// <summary>
            /// Example: SelectParams with only ProductNumber set returns every ingredient with that
            /// number; no match gives an empty list, never null.
            /// </summary>
            public static List<Ingredient> Select(SelectParams sp)
            {
                var IngredientId = sp.IngredientId;
                var ProductNumber = sp.ProductNumber;
                var ProductDescription = sp.ProductDescription;
                var Density = sp.Density;
                var WeightPercentWater = sp.WeightPercentWater;
                var WeightPercentSolidMaterial = sp.WeightPercentSolidMaterial;
                var WeightPercentSolvent = sp.WeightPercentSolvent;
                var WeightPercentAcetone = sp.WeightPercentAcetone;
                var WeightPercentPctbf = sp.WeightPercentPctbf;
                var WeightPercentTba = sp.WeightPercentTba;
                var WeightPercentMa = sp.WeightPercentMa;
                var VOCGramsPerLiterRate = sp.VOCGramsPerLiterRate;
                var VOCGramsPerLiterRateExempt = sp.VOCGramsPerLiterRateExempt;
                // Both queries return the same thirteen columns, so the mapping loop below serves
                // either one.
                List<object[]> list;
                // When the brand configuration is JalroZa, the query that also skips rows with
                // IsDeleted set is used, so ingredients marked by MarkAsDeleteQuery vanish from
                // lists for that brand only. Any other brand still sees every row, marked or not.
                if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.JalroZa)
                    list = Manager.Select(SelectQueryJalroZa, ColumnTypes, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt);
                else
                    list = Manager.Select(SelectQuery, ColumnTypes, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt);
                Ingredient head = null;
                Ingredient current = null;
                foreach (object[] item in list)
                {
                    // The first row becomes the head, and later rows are appended through Next in
                    // query order.
                    if (current == null) { head = new Ingredient(); current = head; } else { current.Next = new Ingredient(); current = current.Next; }
                    current.IsNewRecord = false;
                    current.Property.IngredientId = (int)item[0];
                    current.Property.ProductNumber = (string)item[1];
                    current.Property.ProductDescription = (string)item[2];
                    // Columns 3 to 12 are decimals; the casts depend on the database returning
                    // decimal values for them.
                    current.Property.Density = (decimal)item[3];
                    current.Property.WeightPercentWater = (decimal)item[4];
                    current.Property.WeightPercentSolidMaterial = (decimal)item[5];
                    current.Property.WeightPercentSolvent = (decimal)item[6];
                    current.Property.WeightPercentAcetone = (decimal)item[7];
                    current.Property.WeightPercentPctbf = (decimal)item[8];
                    current.Property.WeightPercentTba = (decimal)item[9];
                    current.Property.WeightPercentMa = (decimal)item[10];
                    current.Property.VOCGramsPerLiterRate = (decimal)item[11];
                    current.Property.VOCGramsPerLiterRateExempt = (decimal)item[12];
                }
                // Flattens the Next chain into the returned list, clearing NeedsCommit so loaded
                // rows count as unchanged.
                List<Ingredient> items = new List<Ingredient>();
                for (var item = head; item != null; item = item.Next)
                {
                    item.NeedsCommit = false;
                    items.Add(item);
                }
                return items;
            }

        }
    }
}

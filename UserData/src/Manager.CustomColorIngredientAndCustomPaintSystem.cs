/*
 * Maps database rows of custom colour descriptions, colour ingredients and paint systems to
 * objects that track their own changes. Static methods pass filter or column values, in
 * placeholder order, to Manager.Select, Insert, Update or Delete. The loaders link each returned
 * row through Next, copy the chain into a List and clear NeedsCommit, so freshly loaded objects
 * write nothing back. Property setters mark an object dirty only on a real change, and Commit uses
 * IsNewRecord to choose between insert and update. An ingredient caches its colour and commits
 * that colour before itself, so the foreign key is filled in first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Equin.ApplicationFramework;
using MVC;

namespace UserData
{
    public partial class Manager
    {
        #region CustomColorDescription
        public partial class CustomColorDescription : Model, ICustomColorDescription
        {
            #region Columns and Data Types
            #region Data Types
            /// <summary>
            /// Expected types of the result columns by position: key, colour key, description text.
            /// The loaders read record[0..2] in this same order, so this array, the select column
            /// order and the casts must change together.
            /// </summary>
            private static System.Type[] ColumnTypes = new Type[] {
                  typeof(int)
                , typeof(int)
                , typeof(string)
                };
            #endregion
            #endregion
            #region Init
            #endregion
            #region SelectWithQuery
            /// <summary>
            /// Runs a caller-supplied query. Rows are marked as existing records, so a later Commit
            /// on any of them performs an update.
            /// </summary>
            public static List<CustomColorDescription> SelectWithQuery(string query
                , int? CustomColorDescriptionId = null
                , int? CustomColorId = null
                , string ColorDescription = null
                )
            {
                // The caller's query receives the three filter values in the order key, colour
                // key, description. Its placeholders must follow that order and its result columns
                // must line up with ColumnTypes.
                List<object[]> records = Manager.Select(query, ColumnTypes
                    , CustomColorDescriptionId
                    , CustomColorId
                    , ColorDescription
                    );

                // Rows are first built as a singly linked chain through Next. first keeps the head
                // and item the tail, so each new object is appended in the order the query
                // returned its row.
                CustomColorDescription first = null;
                CustomColorDescription item = null;
                foreach (object[] record in records)
                {
                    // item is null only before the first row, so this branch runs once and creates
                    // the head. With no rows the loop never runs, first stays null and the method
                    // returns an empty list.
                    if (item == null)
                    {
                        first = new CustomColorDescription();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomColorDescription();
                        item = item.Next;
                    }
                    // Values go into Property directly rather than through the public properties,
                    // bypassing their setters. IsNewRecord false makes a later Commit update the
                    // row instead of inserting it again.
                    item.IsNewRecord = false;
                    // These are unboxing casts, so each value must come back boxed as exactly the
                    // type listed in ColumnTypes. A null in an int column throws here; a null
                    // string is accepted.
                    item.Property.CustomColorDescriptionId = (int)record[0];
                    item.Property.CustomColorId = (int)record[1];
                    item.Property.ColorDescription = (string)record[2];
                }
                // Return list
                List<CustomColorDescription> list = new List<CustomColorDescription>();
                // The loop advances the local first along the chain and copies each object into
                // the list in query order. NeedsCommit is cleared on every one, so Commit skips
                // loaded objects nobody has changed.
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                }
                return list;
            }
            #endregion
            #region SelectOne
            /// <summary>
            /// Looks up one description by key. The other two filters are passed as null, and the
            /// method returns null when nothing matches.
            /// </summary>
            public static CustomColorDescription SelectOne(int CustomColorDescriptionId)
            {
                List<object[]> records = Manager.Select(SelectQuery, ColumnTypes
                    , CustomColorDescriptionId
                    , null
                    , null
                    );

                CustomColorDescription first = null;
                CustomColorDescription item = null;
                foreach (object[] record in records)
                {
                    if (item == null)
                    {
                        first = new CustomColorDescription();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomColorDescription();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;
                    item.Property.CustomColorDescriptionId = (int)record[0];
                    item.Property.CustomColorId = (int)record[1];
                    item.Property.ColorDescription = (string)record[2];
                }
                // Only the head is returned and only its dirty flag is cleared. Any further
                // matching rows stay reachable through its Next link.
                if (first != null) first.NeedsCommit = false;
                return first;
            }
            #endregion
            #region Delete
            /// <summary>
            /// The filters go to DeleteQuery by position: key, then colour key, then description
            /// text. The int result is whatever Manager.Delete returns.
            /// </summary>
            public static int Delete(int? CustomColorDescriptionId = null
                , int? CustomColorId = null
                , string ColorDescription = null
                )
            {
                return Manager.Delete(DeleteQuery
                    , CustomColorDescriptionId
                    , CustomColorId
                    , ColorDescription
                    );
            }
            #region SelectParams
            /// <summary>
            /// Filter holder whose fields start as null, meaning no value was given for that
            /// column. It mirrors the three parameters of the static query methods.
            /// </summary>
            public class SelectParams
            {
                public int? CustomColorDescriptionId = null;
                public int? CustomColorId = null;
                public string ColorDescription = null;
            }
            #endregion
            #endregion
            #region Insert
            /// <summary>
            /// No key is passed. Commit stores the returned int as the new row's key.
            /// </summary>
            public static int Insert(int? CustomColorId = null
                , string ColorDescription = null
                )
            {
                return Manager.Insert(InsertQuery
                    , CustomColorId
                    , ColorDescription
                    );
            }
            #endregion
            #region Update
            /// <summary>
            /// The first argument identifies the row; the other two are the values written, in the
            /// order UpdateQuery receives them.
            /// </summary>
            public static int Update(int? CustomColorDescriptionId = null
                , int? CustomColorId = null
                , string ColorDescription = null
                )
            {
                return Manager.Update(UpdateQuery
                    , CustomColorDescriptionId
                    , CustomColorId
                    , ColorDescription
                    );
            }
            #endregion
            #region Commit
            /// <summary>
            /// Writes this description: an insert when it has not been stored yet, otherwise an
            /// update of its row by key. The text is normalised before either write.
            /// </summary>
            public void Commit()
            {
                // Re-entrancy guard. A Commit call made while this object's own commit is under
                // way returns at once without writing.
                if (Committing) return;
                // Stored rows with no pending change stop here. Objects not yet stored are always
                // written, even if unchanged.
                if ((!IsNewRecord) && (!NeedsCommit)) return;
                // NeedsCommit is cleared before writing; if the write throws, the object is marked
                // dirty again and Committing is released so a later Commit can retry.
                NeedsCommit = false;
                Committing = true;
                try
                {

                #region Apply Client Formatting
                // Null text is written as an empty string.
                if (ColorDescription == null) ColorDescription = string.Empty;
                // Text over 100 characters is cut to its first 100 on the object itself. For
                // example, a 130-character description is saved as its first 100 characters, and
                // the last 30 are gone from the object too.
                if (ColorDescription != null && ColorDescription.Length > 100) ColorDescription = ColorDescription.Substring(0, 100);
                #endregion							
                // IsNewRecord is false for objects read by the loaders or already inserted, and
                // true for objects created in code.
                if (!IsNewRecord)
                {
                    #region Update
                    Update(this.CustomColorDescriptionId
                        , this.CustomColorId
                        , this.ColorDescription
                        );
                    #endregion
                }
                else
                {
                    #region Insert
                    // The returned key goes straight into Property, bypassing any key setter, so
                    // the next line switches IsNewRecord off explicitly. Without that, a second
                    // Commit would insert the object again.
                    Property.CustomColorDescriptionId = Insert(this.CustomColorId
                        , this.ColorDescription
                        );
                    IsNewRecord = false;
                    #endregion
                }
                // Reached only after a successful write. On failure the catch block releases the
                // flag instead.
                Committing = false;
                }
                catch
                {
                    NeedsCommit = true;
                    Committing = false;
                    // A bare throw rethrows the original exception with its stack trace.
                    throw;
                }
            }
            #endregion
            #region Properties
            #region Properties
            [Serializable]
            private partial class Properties
            {
                #region CustomColorId
                /// <summary>
                /// 0 is the value before any colour is set. The loaders always overwrite it.
                /// </summary>
                public int CustomColorId = 0;
                #endregion
                #region CustomColorDescriptionId
                /// <summary>
                /// Null until the row has been inserted and given a key.
                /// </summary>
                public int? CustomColorDescriptionId = null;
                #endregion
                #region ColorDescription
                /// <summary>
                /// Starts as empty text rather than null, the same form Commit writes for a missing
                /// description.
                /// </summary>
                public string ColorDescription = string.Empty;
                #endregion
                #region Auto Table
                /// <summary>
                /// The two list fields are excluded from serialization, so a deserialized object
                /// carries them as null.
                /// </summary>
                [NonSerialized]
                public List<CustomColorDescription> Items;
                [NonSerialized]
                public BindingListView<CustomColorDescription> BindingListItems;
                #endregion
            }
            #endregion
            #region Properties
            #endregion
            #endregion
            #region Constructors
            #endregion
            #region Properties
            #endregion
            #region Relations
            #region Relations
            [Serializable]
            private partial class Relations
            {
            }
            #endregion
            #region Properties
            #endregion
            #endregion
            #region Validation
            #region Validation - Everything
            #endregion
            #endregion
            #region INotifyPropertyChanged Members
            #endregion
        }
        #endregion
        #region CustomColorIngredient
        /// <summary>
        /// One ingredient row. It belongs to a custom colour through CustomColorId and holds a
        /// product number, product description, gram weight and a Sequence position. The object
        /// tracks whether it is stored and dirty, caches its colour in Relation, and commits that
        /// colour before itself.
        /// </summary>
        [Serializable]
        public class CustomColorIngredient : Model, ICustomColorIngredient
        {
            #region Define Queries
            /// <summary>
            /// Returns only keys, using the same six filters as SelectQuery. Each "{n} is null OR"
            /// test makes a null argument match every row for that column.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
CustomColorIngredientId
FROM
[CustomColorIngredient]
WHERE
({0} is null OR [CustomColorIngredientId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [ProductDescription] = {3})
 AND ({4} is null OR [GramWeight] = {4})
 AND ({5} is null OR [Sequence] = {5})
";
            /// <summary>
            /// The same null rule applies here. Delete(CustomColorId: 7) removes every ingredient
            /// of colour 7, and with all six arguments null the WHERE clause matches every row.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [CustomColorIngredient] WHERE
({0} is null OR [CustomColorIngredientId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [ProductDescription] = {3})
 AND ({4} is null OR [GramWeight] = {4})
 AND ({5} is null OR [Sequence] = {5})
";
            /// <summary>
            /// The identity key is not inserted. Placeholders {0} to {4} take colour key, product
            /// number, description, gram weight and sequence, in the order Insert passes them.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [CustomColorIngredient]
([CustomColorId]
,[ProductNumber]
,[ProductDescription]
,[GramWeight]
,[Sequence])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
)

";
            /// <summary>
            /// {0} is the key and is used only in WHERE; {1} to {5} are the new values, matching
            /// Update's parameter order. Every column is rewritten, not only the changed ones.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [CustomColorIngredient] SET
[CustomColorId] = {1}
,[ProductNumber] = {2}
,[ProductDescription] = {3}
,[GramWeight] = {4}
,[Sequence] = {5}
WHERE
([CustomColorIngredientId] = {0})
";
            /// <summary>
            /// Result column order must match ColumnTypes and the record[0..5] casts. The ordering
            /// keeps each colour's ingredients together and in ascending Sequence, and it decides
            /// which row SelectFirst returns.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CustomColorIngredientId]
,[CustomColorId]
,[ProductNumber]
,[ProductDescription]
,[GramWeight]
,[Sequence]
FROM
[CustomColorIngredient]
WHERE
({0} is null OR [CustomColorIngredientId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [ProductDescription] = {3})
 AND ({4} is null OR [GramWeight] = {4})
 AND ({5} is null OR [Sequence] = {5})
 ORDER BY CustomColorId, [Sequence]
";
            #endregion
            #region Columns and Data Types
            #region Columns
            #region CustomColorId
            // Foreign Key
            public int CustomColorId
            {
                get { return Property.CustomColorId; }
                set
                {
                    // NeedsCommit is raised only when the value really changes. The change
                    // notification on the next lines fires even when it does not.
                    if (Property.CustomColorId != value) NeedsCommit = true;
                    Property.CustomColorId = value;
                    OnPropertyChanged("CustomColorId");
                }
            }
            /// <summary>
            /// Write-only shortcut that copies a colour's key without caching the colour in
            /// Relation. NeedsCommit is set before the check, so a null colour, or one with no key,
            /// throws and still leaves the row marked dirty.
            /// </summary>
            public CustomColor Set_CustomColorId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.CustomColorId != null) CustomColorId = (int)value.CustomColorId;
                    else throw new Exception("Assignment of Null Foreign Key");
                }
            }
            /// <summary>
            /// Lazy relation. The first read loads the colour by key, or creates an empty
            /// CustomColor when the key is 0, and caches it in Relation so later reads and Commit
            /// work on that same object.
            /// </summary>
            public CustomColor CustomColor
            {
                get
                {
                    if (Relation.CustomColor != null) return Relation.CustomColor;
                    if (CustomColorId != 0)
                    {
                        // SelectOne can return null for an unknown key. A cached null is not
                        // treated as loaded, so the next read queries again.
                        Relation.CustomColor = CustomColor.SelectOne(CustomColorId);
                    }
                    else
                    {
                        Relation.CustomColor = new CustomColor();
                    }
                    return Relation.CustomColor;
                }
                set
                {
                    // This is a reference comparison, so assigning a different colour object marks
                    // the row dirty even when it has the same key.
                    if (Relation.CustomColor != value) NeedsCommit = true;
                    Relation.CustomColor = value;
                    // value must be non-null because its key is read here. A colour not yet stored
                    // has a null key, so CustomColorId becomes 0 until Commit stores the colour
                    // and copies its new key.
                    if (value.CustomColorId != null)
                    {
                        if (CustomColorId != value.CustomColorId) NeedsCommit = true;
                        CustomColorId = (int)value.CustomColorId;
                    }
                    else
                    {
                        CustomColorId = 0;
                    }
                }
            }
            #endregion
            #region CustomColorIngredientId
            // Primary Key
            // Identity
            // Nullable
            public int? CustomColorIngredientId
            {
                get { return Property.CustomColorIngredientId; }
                set
                {
                    // The key also decides insert versus update. A non-null key makes the next
                    // Commit update that row, and null turns the object back into a new record
                    // that Commit will insert.
                    if (Property.CustomColorIngredientId != value) NeedsCommit = true;
                    Property.CustomColorIngredientId = value;
                    if (value != null) IsNewRecord = false;
                    else IsNewRecord = true;
                    OnPropertyChanged("CustomColorIngredientId");
                }
            }
            #endregion
            #region ProductNumber
            // Nullable
            public string ProductNumber
            {
                get { return Property.ProductNumber; }
                set
                {
                    // String != compares text, not references, so assigning equal text leaves
                    // NeedsCommit unchanged.
                    if (Property.ProductNumber != value) NeedsCommit = true;
                                  Property.ProductNumber = value;
                                  OnPropertyChanged("ProductNumber");
                              }
                          }
            #endregion
            #region ProductDescription
            // Nullable
            public string ProductDescription
            {
                get { return Property.ProductDescription; }
                set
                {
                    if (Property.ProductDescription != value) NeedsCommit = true;
                    Property.ProductDescription = value;
                    OnPropertyChanged("ProductDescription");
                }
            }
            #endregion
            #region GramWeight
            public decimal GramWeight
            {
                get { return Property.GramWeight; }
                set
                {
                    // Decimal equality ignores scale. 2.50m and 2.5m compare equal, so such a
                    // change does not mark the row dirty, though the stored value takes the new
                    // scale.
                    if (Property.GramWeight != value) NeedsCommit = true;
                    Property.GramWeight = value;
                    OnPropertyChanged("GramWeight");
                }
            }
            #endregion
            #region Sequence
            public int Sequence
            {
                get { return Property.Sequence; }
                set
                {
                    if (Property.Sequence != value) NeedsCommit = true;
                    Property.Sequence = value;
                    OnPropertyChanged("Sequence");
                }
            }
            #endregion
            #endregion
            #region Data Types
            /// <summary>
            /// Positional types for the six SelectQuery columns. GramWeight must come back as a
            /// boxed decimal for the (decimal) unboxing cast in the loaders.
            /// </summary>
            private static System.Type[] ColumnTypes = new Type[] {
                  typeof(int)
                , typeof(int)
                , typeof(string)
                , typeof(string)
                , typeof(decimal)
                , typeof(int)
                };
            #endregion
            #endregion
            #region Init
            #endregion
            #region Select
            /// <summary>
            /// Copies the filter object into locals and passes them in placeholder order. A
            /// SelectParams with every field null returns every ingredient; sp itself must not be
            /// null, because its fields are read directly.
            /// </summary>
            public static List<CustomColorIngredient> Select(SelectParams sp)
            {
                int? CustomColorIngredientId = sp.CustomColorIngredientId;
                int? CustomColorId = sp.CustomColorId;
                string ProductNumber = sp.ProductNumber;
                string ProductDescription = sp.ProductDescription;
                decimal? GramWeight = sp.GramWeight;
                int? Sequence = sp.Sequence;

                List<object[]> records = Manager.Select(SelectQuery, ColumnTypes
                    , CustomColorIngredientId
                    , CustomColorId
                    , ProductNumber
                    , ProductDescription
                    , GramWeight
                    , Sequence
                    );

                CustomColorIngredient first = null;
                CustomColorIngredient item = null;
                foreach (object[] record in records)
                {
                    // The head is created on the first row only. With no rows, first stays null
                    // and the list comes back empty.
                    if (item == null)
                    {
                        first = new CustomColorIngredient();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomColorIngredient();
                        item = item.Next;
                    }
                    // Filling Property directly raises no change notifications. The
                    // NeedsCommit=true that every new object starts with is cleared in the list
                    // pass below.
                    item.IsNewRecord = false;
                    // The unboxing casts need non-null ints for key, colour key and Sequence, and
                    // a decimal for GramWeight. A value of any other boxed type throws
                    // InvalidCastException.
                    item.Property.CustomColorIngredientId = (int)record[0];
                    item.Property.CustomColorId = (int)record[1];
                    item.Property.ProductNumber = (string)record[2];
                    item.Property.ProductDescription = (string)record[3];
                    item.Property.GramWeight = (decimal)record[4];
                    item.Property.Sequence = (int)record[5];
                }
                // Return list
                List<CustomColorIngredient> list = new List<CustomColorIngredient>();
                // Walks the chain from the head, clears each dirty flag and keeps the query's
                // colour-then-sequence order in the list.
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                }
                return list;
            }
            #endregion
            #region SelectFirst
            /// <summary>
            /// Returns the first matching row in colour-then-sequence order, or null. Every
            /// matching row is still read and chained, so a broad filter costs as much as the full
            /// query.
            /// </summary>
            public static CustomColorIngredient SelectFirst(int? CustomColorIngredientId = null
                , int? CustomColorId = null
                , string ProductNumber = null
                , string ProductDescription = null
                , decimal? GramWeight = null
                , int? Sequence = null
                )
            {
                List<object[]> records = Manager.Select(SelectQuery, ColumnTypes
                    , CustomColorIngredientId
                    , CustomColorId
                    , ProductNumber
                    , ProductDescription
                    , GramWeight
                    , Sequence
                    );

                CustomColorIngredient first = null;
                CustomColorIngredient item = null;
                foreach (object[] record in records)
                {
                    if (item == null)
                    {
                        first = new CustomColorIngredient();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomColorIngredient();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;
                    item.Property.CustomColorIngredientId = (int)record[0];
                    item.Property.CustomColorId = (int)record[1];
                    item.Property.ProductNumber = (string)record[2];
                    item.Property.ProductDescription = (string)record[3];
                    item.Property.GramWeight = (decimal)record[4];
                    item.Property.Sequence = (int)record[5];
                }
                // Only the returned head has its dirty flag cleared. The two checks below together
                // return first, which is null when nothing matched.
                if (first != null) first.NeedsCommit = false;
                if (first != null) return first;
                return null;
            }
            #endregion
            #region SelectWithQuery
            /// <summary>
            /// As in Select, rows loaded here are marked as existing records, so committing them
            /// updates those rows.
            /// </summary>
            public static List<CustomColorIngredient> SelectWithQuery(string query
                , int? CustomColorIngredientId = null
                , int? CustomColorId = null
                , string ProductNumber = null
                , string ProductDescription = null
                , decimal? GramWeight = null
                , int? Sequence = null
                )
            {
                // The custom query gets the six filters in SelectQuery's order and must return
                // columns in ColumnTypes order, because the loop reads them by position.
                List<object[]> records = Manager.Select(query, ColumnTypes
                    , CustomColorIngredientId
                    , CustomColorId
                    , ProductNumber
                    , ProductDescription
                    , GramWeight
                    , Sequence
                    );

                CustomColorIngredient first = null;
                CustomColorIngredient item = null;
                foreach (object[] record in records)
                {
                    if (item == null)
                    {
                        first = new CustomColorIngredient();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomColorIngredient();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;
                    item.Property.CustomColorIngredientId = (int)record[0];
                    item.Property.CustomColorId = (int)record[1];
                    item.Property.ProductNumber = (string)record[2];
                    item.Property.ProductDescription = (string)record[3];
                    item.Property.GramWeight = (decimal)record[4];
                    item.Property.Sequence = (int)record[5];
                }
                // Return list
                List<CustomColorIngredient> list = new List<CustomColorIngredient>();
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                }
                return list;
            }
            #endregion
            #region SelectOne
            /// <summary>
            /// Filters by key only. The other five arguments are null, so those conditions all
            /// pass, and the method returns null when the key is not found.
            /// </summary>
            public static CustomColorIngredient SelectOne(int CustomColorIngredientId)
            {
                List<object[]> records = Manager.Select(SelectQuery, ColumnTypes
                    , CustomColorIngredientId
                    , null
                    , null
                    , null
                    , null
                    , null
                    );

                CustomColorIngredient first = null;
                CustomColorIngredient item = null;
                foreach (object[] record in records)
                {
                    if (item == null)
                    {
                        first = new CustomColorIngredient();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomColorIngredient();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;
                    item.Property.CustomColorIngredientId = (int)record[0];
                    item.Property.CustomColorId = (int)record[1];
                    item.Property.ProductNumber = (string)record[2];
                    item.Property.ProductDescription = (string)record[3];
                    item.Property.GramWeight = (decimal)record[4];
                    item.Property.Sequence = (int)record[5];
                }
                if (first != null) first.NeedsCommit = false;
                return first;
            }
            #endregion
            #region Delete
            /// <summary>
            /// Each null argument widens the match, so a call with no arguments matches every
            /// ingredient row. The int result is Manager.Delete's return value.
            /// </summary>
            public static int Delete(int? CustomColorIngredientId = null
                , int? CustomColorId = null
                , string ProductNumber = null
                , string ProductDescription = null
                , decimal? GramWeight = null
                , int? Sequence = null
                )
            {
                return Manager.Delete(DeleteQuery
                    , CustomColorIngredientId
                    , CustomColorId
                    , ProductNumber
                    , ProductDescription
                    , GramWeight
                    , Sequence
                    );
            }
            #region SelectParams
            /// <summary>
            /// Filter object for Select. Every field defaults to null, meaning that column is not
            /// filtered.
            /// </summary>
            public class SelectParams
            {
                public int? CustomColorIngredientId = null;
                public int? CustomColorId = null;
                public string ProductNumber = null;
                public string ProductDescription = null;
                public decimal? GramWeight = null;
                public int? Sequence = null;
            }
            #endregion
            #endregion
            #region Insert
            /// <summary>
            /// The key is left out because the database assigns it. Commit stores the returned int
            /// as CustomColorIngredientId.
            /// </summary>
            public static int Insert(int? CustomColorId = null
                , string ProductNumber = null
                , string ProductDescription = null
                , decimal? GramWeight = null
                , int? Sequence = null
                )
            {
                return Manager.Insert(InsertQuery
                    , CustomColorId
                    , ProductNumber
                    , ProductDescription
                    , GramWeight
                    , Sequence
                    );
            }
            #endregion
            #region Update
            /// <summary>
            /// Rewrites every column of the row whose key is the first argument. A loaded object
            /// must therefore hold all current values, or the stale ones are written back.
            /// </summary>
            public static int Update(int? CustomColorIngredientId = null
                , int? CustomColorId = null
                , string ProductNumber = null
                , string ProductDescription = null
                , decimal? GramWeight = null
                , int? Sequence = null
                )
            {
                return Manager.Update(UpdateQuery
                    , CustomColorIngredientId
                    , CustomColorId
                    , ProductNumber
                    , ProductDescription
                    , GramWeight
                    , Sequence
                    );
            }
            #endregion
            #region Commit
            /// <summary>
            /// Saves this ingredient, committing its colour first so the colour's key exists before
            /// the ingredient row refers to it. The two text fields are trimmed to at most 50
            /// characters, then the row is inserted or updated.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A clean row whose cached colour is dirty is still committed. Saving the
                // ingredient therefore also saves changes made to its colour.
                if (!NeedsCommit && Relation.CustomColor != null) if (Relation.CustomColor.NeedsCommit) NeedsCommit = true;
                // Stored rows with no pending change stop here; new rows always go through.
                if ((!IsNewRecord) && (!NeedsCommit)) return;
                // As in the other Commit, the dirty flag is cleared before the write; a failed
                // write marks the row dirty again and releases Committing.
                NeedsCommit = false;
                Committing = true;
                try
                {

                #region Apply Client Formatting
                // Null becomes empty text and anything over 50 characters is cut. For example, a
                // 64-character product number is saved as its first 50.
                if (ProductNumber == null) ProductNumber = string.Empty;
                if (ProductNumber != null && ProductNumber.Length > 50) ProductNumber = ProductNumber.Substring(0, 50);
                if (ProductDescription == null) ProductDescription = string.Empty;
                if (ProductDescription != null && ProductDescription.Length > 50) ProductDescription = ProductDescription.Substring(0, 50);
                #endregion							
                // With a cached colour, that colour is committed first and its key copied in. A
                // colour created in code thus gets its key before the ingredient row references
                // it.
                if (Relation.CustomColor != null)
                {
                    this.CustomColor.Commit();
                    // The cast assumes the colour's Commit left CustomColorId set; if that key is
                    // still null here, the cast throws and the row stays dirty.
                    CustomColorId = (int)this.CustomColor.CustomColorId;
                }
                else if (CustomColorId == 0 && CustomColor != null)
                {
                    // Reached only with no cached colour and key 0. Reading CustomColor in the
                    // condition above creates and caches an empty CustomColor, so this commits
                    // that new colour and takes its key.
                    this.CustomColor.Commit();
                    CustomColorId = (int)this.CustomColor.CustomColorId;
                }
                                    // The insert-or-update choice comes after the colour key is
                                    // settled, so the CustomColorId written is the committed
                                    // colour's key.
                                    if (!IsNewRecord)
                {
                    #region Update
                    Update(this.CustomColorIngredientId
                        , this.CustomColorId
                        , this.ProductNumber
                        , this.ProductDescription
                        , this.GramWeight
                        , this.Sequence
                        );
                    #endregion
                }
                else
                {
                    #region Insert
                    // The returned key goes into Property directly, bypassing the setter that
                    // would also clear IsNewRecord. The next line does that, so a repeat Commit
                    // updates instead of inserting again.
                    Property.CustomColorIngredientId = Insert(this.CustomColorId
                        , this.ProductNumber
                        , this.ProductDescription
                        , this.GramWeight
                        , this.Sequence
                        );
                    IsNewRecord = false;
                    #endregion
                }
                // Cleared here only on success. On failure the catch block releases it.
                Committing = false;
                }
                catch
                {
                    NeedsCommit = true;
                    Committing = false;
                    // A bare throw keeps the original exception and its stack trace.
                    throw;
                }
            }
            #endregion
            #region Properties
            #region Properties
            [Serializable]
            private partial class Properties
            {
                #region CustomColorId
                /// <summary>
                /// 0 means no colour. The CustomColor getter and Commit both test for it.
                /// </summary>
                public int CustomColorId = 0;
                #endregion
                #region CustomColorIngredientId
                /// <summary>
                /// Null until inserted; a non-null value marks a stored row.
                /// </summary>
                public int? CustomColorIngredientId = null;
                #endregion
                #region GramWeight
                /// <summary>
                /// Zero until set or loaded. The loaders replace it with the stored decimal.
                /// </summary>
                public decimal GramWeight = 0;
                #endregion
                #region ProductDescription
                public string ProductDescription = string.Empty;
                #endregion
                #region ProductNumber
                public string ProductNumber = string.Empty;
                #endregion
                #region Sequence
                /// <summary>
                /// Sequence is the secondary sort key in SelectQuery. Rows with equal values come
                /// back in whatever order the database chooses.
                /// </summary>
                public int Sequence = 0;
                #endregion
                #region Auto Table
                /// <summary>
                /// Left out of serialization; after deserialization the Items getter recreates the
                /// list on first read.
                /// </summary>
                [NonSerialized]
                public List<CustomColorIngredient> Items;
                [NonSerialized]
                public BindingListView<CustomColorIngredient> BindingListItems;
                #endregion
            }
            /// <summary>
            /// True for objects built in code, so their first Commit inserts them. The loaders, the
            /// key setter and a successful insert set it false.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true. The loaders clear it, setters raise it on a change, and Commit clears
            /// it before writing and sets it again if the write fails.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Links rows while a loader builds its results. The objects in the returned list keep
            /// these links.
            /// </summary>
            public CustomColorIngredient Next = null;    // For Linked Lists
            private Properties Property = new Properties();
            /// <summary>
            /// Holds the related colour once the CustomColor getter or setter has filled it.
            /// </summary>
            private Relations Relation = new Relations();
            /// <summary>
            /// Set for the length of a Commit so nested calls return at once.
            /// </summary>
            private bool Committing = false;
            #endregion
            #region Constructors
            /// <summary>
            /// Overload resolution picks this constructor for new CustomColorIngredient(), not the
            /// overload whose parameters are all optional.
            /// </summary>
            public CustomColorIngredient()
            {
            }
            /// <summary>
            /// Values go into Property directly, so no change notifications fire. The object stays
            /// new and dirty, and its first Commit inserts it.
            /// </summary>
            public CustomColorIngredient(int CustomColorId = 0
                , string ProductNumber = ""
                , string ProductDescription = ""
                , decimal GramWeight = 0
                , int Sequence = 0
                )
            {
                Property.CustomColorId = CustomColorId;
                Property.ProductNumber = ProductNumber;
                Property.ProductDescription = ProductDescription;
                Property.GramWeight = GramWeight;
                Property.Sequence = Sequence;
            }
            #endregion
            #region Properties
            /// <summary>
            /// Created on first read and reused afterwards, so every read returns the same list.
            /// </summary>
            public List<CustomColorIngredient> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<CustomColorIngredient>();
                    return Property.Items;
                }
            }
            public BindingListView<CustomColorIngredient> BindingListItems
            {
                get
                {
                    // The view wraps the Items list, which is created first if needed.
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<CustomColorIngredient>(Items);
                    return Property.BindingListItems;
                }
            }
            #endregion
            #endregion
            #region Relations
            #region Relations
            [Serializable]
            private partial class Relations
            {
                /// <summary>
                /// Null means not loaded or assigned yet. The CustomColor getter fills it on first
                /// read.
                /// </summary>
                public CustomColor CustomColor = null;
            }
            #endregion
            #region Properties
            #endregion
            #endregion
            #region Validation
            #region Validation - Everything
            #endregion
            #endregion
            #region INotifyPropertyChanged Members
            #endregion
        }
        #endregion
        #region CustomPaintSystem
        [Serializable]
        public partial class CustomPaintSystem : Model, ICustomPaintSystem
        {
            #region Define Queries
            /// <summary>
            /// Returns only keys, with the same four null-means-any filters as SelectQuery.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
CustomPaintSystemId
FROM
[CustomPaintSystem]
WHERE
({0} is null OR [CustomPaintSystemId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [PaintSystemShortDescription] = {2})
 AND ({3} is null OR [PaintSystemDescription] = {3})
";
            /// <summary>
            /// A null argument drops its condition, so with all four null every paint system row
            /// matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [CustomPaintSystem] WHERE
({0} is null OR [CustomPaintSystemId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [PaintSystemShortDescription] = {2})
 AND ({3} is null OR [PaintSystemDescription] = {3})
";
            /// <summary>
            /// The key is left to the database. Placeholders {0} to {2} take number, short
            /// description and description, in Insert's order.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [CustomPaintSystem]
([PaintSystemNumber]
,[PaintSystemShortDescription]
,[PaintSystemDescription])
VALUES
(
{0}
,{1}
,{2}
)

";
            /// <summary>
            /// {0} addresses the row; {1} to {3} overwrite all three text columns.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [CustomPaintSystem] SET
[PaintSystemNumber] = {1}
,[PaintSystemShortDescription] = {2}
,[PaintSystemDescription] = {3}
WHERE
([CustomPaintSystemId] = {0})
";
            /// <summary>
            /// There is no ORDER BY, so row order, and therefore SelectFirst's pick, follows
            /// whatever order the database returns.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CustomPaintSystemId]
,[PaintSystemNumber]
,[PaintSystemShortDescription]
,[PaintSystemDescription]
FROM
[CustomPaintSystem]
WHERE
({0} is null OR [CustomPaintSystemId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [PaintSystemShortDescription] = {2})
 AND ({3} is null OR [PaintSystemDescription] = {3})
";
            #endregion
            #region Columns and Data Types
            #region Columns
            #region CustomPaintSystemId
            // Primary Key
            // Identity
            // Nullable
            public int? CustomPaintSystemId
            {
                get { return Property.CustomPaintSystemId; }
                set
                {
                    // A non-null key makes the object a stored record whose next write is an
                    // update. Setting null makes it new again.
                    if (Property.CustomPaintSystemId != value) NeedsCommit = true;
                    Property.CustomPaintSystemId = value;
                    if (value != null) IsNewRecord = false;
                    else IsNewRecord = true;
                    OnPropertyChanged("CustomPaintSystemId");
                }
            }
            #endregion
            #region PaintSystemNumber
            // Nullable
            public string PaintSystemNumber
            {
                get { return Property.PaintSystemNumber; }
                set
                {
                    // String != compares text, so reassigning equal text leaves the object clean.
                    if (Property.PaintSystemNumber != value) NeedsCommit = true;
                    Property.PaintSystemNumber = value;
                    OnPropertyChanged("PaintSystemNumber");
                }
            }
            #endregion
            #region PaintSystemShortDescription
            // Nullable
            public string PaintSystemShortDescription
            {
                get { return Property.PaintSystemShortDescription; }
                set
                {
                    if (Property.PaintSystemShortDescription != value) NeedsCommit = true;
                    Property.PaintSystemShortDescription = value;
                    OnPropertyChanged("PaintSystemShortDescription");
                }
            }
            #endregion
            #region PaintSystemDescription
            // Nullable
            public string PaintSystemDescription
            {
                get { return Property.PaintSystemDescription; }
                set
                {
                    if (Property.PaintSystemDescription != value) NeedsCommit = true;
                    Property.PaintSystemDescription = value;
                    OnPropertyChanged("PaintSystemDescription");
                }
            }
            #endregion
            #endregion
            #endregion
            #region Init
            #endregion
            #region Select
            /// <summary>
            /// sp must not be null because its fields are read directly. With all its fields null,
            /// every paint system is returned.
            /// </summary>
            public static List<CustomPaintSystem> Select(SelectParams sp)
            {
                int? CustomPaintSystemId = sp.CustomPaintSystemId;
                string PaintSystemNumber = sp.PaintSystemNumber;
                string PaintSystemShortDescription = sp.PaintSystemShortDescription;
                string PaintSystemDescription = sp.PaintSystemDescription;

                List<object[]> records = Manager.Select(SelectQuery, ColumnTypes
                    , CustomPaintSystemId
                    , PaintSystemNumber
                    , PaintSystemShortDescription
                    , PaintSystemDescription
                    );

                CustomPaintSystem first = null;
                CustomPaintSystem item = null;
                foreach (object[] record in records)
                {
                    // The head is created once. When the query returns no rows, first stays null
                    // and the list comes back empty.
                    if (item == null)
                    {
                        first = new CustomPaintSystem();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomPaintSystem();
                        item = item.Next;
                    }
                    // Loading goes through Property, so no notifications fire. Positions 0 to 3
                    // are key, number, short description and description, and the (int) cast needs
                    // a non-null key.
                    item.IsNewRecord = false;
                    item.Property.CustomPaintSystemId = (int)record[0];
                    item.Property.PaintSystemNumber = (string)record[1];
                    item.Property.PaintSystemShortDescription = (string)record[2];
                    item.Property.PaintSystemDescription = (string)record[3];
                }
                // Return list
                List<CustomPaintSystem> list = new List<CustomPaintSystem>();
                // Flattens the chain into the list and clears the dirty flag every new object
                // starts with.
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                }
                return list;
            }
            #endregion
            #region SelectFirst
            /// <summary>
            /// Returns the first matching row or null. Every match is still read and chained, and
            /// without an ORDER BY the database decides which row comes first.
            /// </summary>
            public static CustomPaintSystem SelectFirst(int? CustomPaintSystemId = null
                , string PaintSystemNumber = null
                , string PaintSystemShortDescription = null
                , string PaintSystemDescription = null
                )
            {
                List<object[]> records = Manager.Select(SelectQuery, ColumnTypes
                    , CustomPaintSystemId
                    , PaintSystemNumber
                    , PaintSystemShortDescription
                    , PaintSystemDescription
                    );

                CustomPaintSystem first = null;
                CustomPaintSystem item = null;
                foreach (object[] record in records)
                {
                    if (item == null)
                    {
                        first = new CustomPaintSystem();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomPaintSystem();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;
                    item.Property.CustomPaintSystemId = (int)record[0];
                    item.Property.PaintSystemNumber = (string)record[1];
                    item.Property.PaintSystemShortDescription = (string)record[2];
                    item.Property.PaintSystemDescription = (string)record[3];
                }
                // Only the returned head is marked clean; the two checks together return first, or
                // null when nothing matched.
                if (first != null) first.NeedsCommit = false;
                if (first != null) return first;
                return null;
            }
            #endregion
            #region SelectWithQuery
            /// <summary>
            /// Rows loaded by a custom query are marked as existing records, so they are not
            /// inserted again.
            /// </summary>
            public static List<CustomPaintSystem> SelectWithQuery(string query
                , int? CustomPaintSystemId = null
                , string PaintSystemNumber = null
                , string PaintSystemShortDescription = null
                , string PaintSystemDescription = null
                )
            {
                // The custom query receives the four filters in SelectQuery's order, and its
                // result columns must appear in the same positions the loop reads.
                List<object[]> records = Manager.Select(query, ColumnTypes
                    , CustomPaintSystemId
                    , PaintSystemNumber
                    , PaintSystemShortDescription
                    , PaintSystemDescription
                    );

                CustomPaintSystem first = null;
                CustomPaintSystem item = null;
                foreach (object[] record in records)
                {
                    if (item == null)
                    {
                        first = new CustomPaintSystem();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomPaintSystem();
                        item = item.Next;
                    }
                    // Loaded rows count as stored, so later writes of these objects target their
                    // existing keys.
                    item.IsNewRecord = false;
                    item.Property.CustomPaintSystemId = (int)record[0];
                    item.Property.PaintSystemNumber = (string)record[1];
                    item.Property.PaintSystemShortDescription = (string)record[2];
                    item.Property.PaintSystemDescription = (string)record[3];
                }
                // Return list
                List<CustomPaintSystem> list = new List<CustomPaintSystem>();
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    list.Add(first);
                }
                return list;
            }
            #endregion
            #region SelectOne
            /// <summary>
            /// Filters by key only, with the other three conditions passing on null. Returns null
            /// when no row has this key.
            /// </summary>
            public static CustomPaintSystem SelectOne(int CustomPaintSystemId)
            {
                List<object[]> records = Manager.Select(SelectQuery, ColumnTypes
                    , CustomPaintSystemId
                    , null
                    , null
                    , null
                    );

                CustomPaintSystem first = null;
                CustomPaintSystem item = null;
                foreach (object[] record in records)
                {
                    if (item == null)
                    {
                        first = new CustomPaintSystem();
                        item = first;
                    }
                    else
                    {
                        item.Next = new CustomPaintSystem();
                        item = item.Next;
                    }
                    item.IsNewRecord = false;
                    item.Property.CustomPaintSystemId = (int)record[0];
                    item.Property.PaintSystemNumber = (string)record[1];
                    item.Property.PaintSystemShortDescription = (string)record[2];
                    item.Property.PaintSystemDescription = (string)record[3];
                }
                // Only the head is returned and marked clean. Any further matches stay linked
                // through Next.
                if (first != null) first.NeedsCommit = false;
                return first;
            }
            #endregion
            #region Delete
            /// <summary>
            /// Each null argument widens the match, so a call with no arguments matches every paint
            /// system row.
            /// </summary>
            public static int Delete(int? CustomPaintSystemId = null
                , string PaintSystemNumber = null
                , string PaintSystemShortDescription = null
                , string PaintSystemDescription = null
                )
            {
                return Manager.Delete(DeleteQuery
                    , CustomPaintSystemId
                    , PaintSystemNumber
                    , PaintSystemShortDescription
                    , PaintSystemDescription
                    );
            }
            #endregion
            #region Insert
            /// <summary>
            /// No key is passed; the row's key is left to the database.
            /// </summary>
            public static int Insert(string PaintSystemNumber = null
                , string PaintSystemShortDescription = null
                , string PaintSystemDescription = null
                )
            {
                return Manager.Insert(InsertQuery
                    , PaintSystemNumber
                    , PaintSystemShortDescription
                    , PaintSystemDescription
                    );
            }
            #endregion
            #region Update
            /// <summary>
            /// Rewrites all three text columns of the row whose key is the first argument.
            /// </summary>
            public static int Update(int? CustomPaintSystemId = null
                , string PaintSystemNumber = null
                , string PaintSystemShortDescription = null
                , string PaintSystemDescription = null
                )
            {
                return Manager.Update(UpdateQuery
                    , CustomPaintSystemId
                    , PaintSystemNumber
                    , PaintSystemShortDescription
                    , PaintSystemDescription
                    );
            }
            #endregion
            #region Properties
            /// <summary>
            /// True for objects created in code; the loaders and a non-null key assignment set it
            /// false.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true. The loaders clear it and setters raise it when a value changes.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Chains rows while a loader builds its results. The returned objects keep the links.
            /// </summary>
            public CustomPaintSystem Next = null;    // For Linked Lists
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            /// <summary>
            /// Guard flag with the same role as in the ingredient class: set while a commit is
            /// under way.
            /// </summary>
            private bool Committing = false;
            #region Properties
            /// <summary>
            /// Created on first read and then reused, so every read returns the same list.
            /// </summary>
            public List<CustomPaintSystem> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<CustomPaintSystem>();
                    return Property.Items;
                }
            }
            public BindingListView<CustomPaintSystem> BindingListItems
            {
                get
                {
                    // This wraps the Items list, which is created first if needed.
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<CustomPaintSystem>(Items);
                    return Property.BindingListItems;
                }
            }
            #endregion
            #endregion
            #region Constructors
            /// <summary>
            /// Chosen by overload resolution for new CustomPaintSystem() over the all-optional
            /// overload.
            /// </summary>
            public CustomPaintSystem()
            {
            }
            /// <summary>
            /// Fills Property directly, so no notifications fire. The object remains new and dirty
            /// until it is first committed.
            /// </summary>
            public CustomPaintSystem(string PaintSystemNumber = ""
                , string PaintSystemShortDescription = ""
                , string PaintSystemDescription = ""
                )
            {
                Property.PaintSystemNumber = PaintSystemNumber;
                Property.PaintSystemShortDescription = PaintSystemShortDescription;
                Property.PaintSystemDescription = PaintSystemDescription;
            }
            #endregion
            #region Properties
            #endregion
            #region Relations
            #region Properties
            #endregion
            #endregion
            #region Validation
            #region Validation - Everything
            #endregion
            #endregion
            #region INotifyPropertyChanged Members
            #endregion
        }
        #endregion
    }
}

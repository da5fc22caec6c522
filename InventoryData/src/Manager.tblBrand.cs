using System;
using System.Collections.Generic;
using System.Data;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Represents the tblBrand table of the SQLite database.
        /// </summary>
        [Serializable]
        public partial class tblBrand: MVC.Model, ItblBrand
        {

            /// <summary>
            /// A null argument turns its filter off; with all arguments null, every row is
            /// selected.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
BrandId
FROM
[tblBrand]
WHERE
({0} is null OR [BrandId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fBrandDescription] = {2})
";
            /// <summary>
            /// With all arguments null, this deletes every row in the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblBrand] WHERE
({0} is null OR [BrandId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fBrandDescription] = {2})
";
            /// <summary>
            /// BrandId is not listed, so the database generates it.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblBrand]
([fkCreatedByAccountId]
,[fBrandDescription])
VALUES
(
{0}
,{1}
)

";
            /// <summary>
            /// {0} is used only to find the row; the key itself is never changed.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblBrand] SET
[fkCreatedByAccountId] = {1}
,[fBrandDescription] = {2}
WHERE
([BrandId] = {0})
";
            /// <summary>
            /// The column order must match ColumnTypes and the index casts in the Select methods.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[BrandId]
,[fkCreatedByAccountId]
,[fBrandDescription]
FROM
[tblBrand]
WHERE
({0} is null OR [BrandId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fBrandDescription] = {2})
";
            // Record management

            /// <summary>
            /// Typed list of Model objects of type, 'tblBrand'.
            /// </summary>
            public List<tblBrand> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<tblBrand>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// Object of type, 'BindingListView<tblBrand>'.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<tblBrand> BindingListItems
            {
                get
                {
                    // This wraps Items, which creates the list if it does not exist yet.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<tblBrand>(Items);
                    return Property.BindingListItems;
                }
            }

            // Get and Set access to required database fields

            /// <summary>
            /// Gets or sets the field named, 'BrandId'. This is part of the Primary Key for records in the table.
            /// </summary>
            public int? BrandId
            {
                get
                {
                    return Property.BrandId;
                }
                set
                {
                    // A change is flagged only when the value actually differs.
                    if (Property.BrandId != value)
                        NeedsCommit = true;

                    Property.BrandId = value;
                    // A null key makes the next Commit insert a new row; a set key makes it update
                    // the existing one.
                    if (value.HasValue)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;

                    base.OnPropertyChanged("BrandId");
                }
            }

            /// <summary>
            /// Gets or sets the field named, 'fkCreatedByAccountId'. 
            /// </summary>
            public int fkCreatedByAccountId
            {
                get
                {
                    return Property.fkCreatedByAccountId;
                }
                set
                {
                    // Changing the id does not clear a cached fkCreatedByAccount, and that cached
                    // record takes precedence on commit.
                    if (Property.fkCreatedByAccountId != value)
                        NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    base.OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            /// <summary>
            /// Gets or sets the field named, 'fBrandDescription'. 
            /// </summary>
            public string fBrandDescription
            {
                get
                {
                    return Property.fBrandDescription;
                }
                set
                {
                    if (Property.fBrandDescription != value)
                        NeedsCommit = true;
                    Property.fBrandDescription = value;
                    base.OnPropertyChanged("fBrandDescription");
                }
            }

            /// <summary>
            /// Assigns, or gets and assigns if needed, a linked table record to the appropriate foreign key column in this record.
            /// </summary>
            public Manager.tblAccount Set_fkCreatedByAccountId
            {
                set
                {
                    // The record is marked dirty even when the assignment then throws.
                    NeedsCommit = true;
                    // The account must already have an id, so an unsaved account is rejected.
                    if (value != null && value.AccountId.HasValue)
                        this.fkCreatedByAccountId = value.AccountId.Value;
                    else
                        throw new Exception("Assignment of Null Foreign Key");
                }
            }
            /// <summary>
            /// A List of type 'Manager.tblProduct' matching the foreign key columns of this particular record.
            /// </summary>
            public List<Manager.tblProduct> tblProducts
            {
                get
                {
                    // The list is cached after the first load and is not refreshed from the
                    // database.
                    if (Relation.tblProducts != null) return Relation.tblProducts;

                    // A brand that has not been saved yet has no products in the database, so it
                    // gets an empty list instead of a query.
                    if (BrandId.HasValue)
                        Relation.tblProducts = Manager.tblProduct.Select(new Manager.tblProduct.SelectParams() { fkBrandId = BrandId, });
                    else
                        Relation.tblProducts = new List<Manager.tblProduct>();
                    return Relation.tblProducts;
                }
            }


            /// <summary>
            /// A type, 'Manager.tblAccount', record that this record links to with the foreign key column, 'fkCreatedByAccountId'.
            /// </summary>
            public Manager.tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;

                    // Zero means no link; a new blank account is created and cached in its place.
                    if (fkCreatedByAccountId != default(int))
                        Relation.fkCreatedByAccount = Manager.tblAccount.SelectOne(fkCreatedByAccountId);
                    else
                        Relation.fkCreatedByAccount = new Manager.tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value)
                        NeedsCommit = true;

                    // Keep this objects relations up to date
                    Relation.fkCreatedByAccount = value;

                    // Assigning null throws here, because value is used without a null check.
                    if (value.AccountId.HasValue)
                    {
                        // Update this objects foreign key value if it has a value already
                        if (fkCreatedByAccountId != value.AccountId.Value)
                            NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else
                    {
                        // Zero marks the account as not yet saved, so its id can be filled in once
                        // it has been saved.
                        fkCreatedByAccountId = 0;
                    }
                }
            }

            // Maintain as much soft state in the managed object as possible.
            private bool IsNewRecord = true;
            /// <summary>
            /// New objects start dirty; the Select methods clear this flag for rows loaded from the
            /// database.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// The item, 'tblBrand', in a chain of Manager.tblBrand objects, all sharing a common database connection (supplied by a ServerState object).
            /// </summary>
            public Manager.tblBrand Next = null;

            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            /// <summary>
            /// Prevents commit recursion through parent and child links.
            /// </summary>
            private bool Committing = false;

            /// <summary>
            /// Represents the tblBrand table of the SQLite database.
            /// </summary>
            public tblBrand()
            {
            }

            /// <summary>
            /// Represents the tblBrand table of the SQLite database. Treat the constructor's parameters, as if they are immutable after calling the construcor for any given record.
            /// </summary>
            public tblBrand(int fkCreatedByAccountId = default(int), string fBrandDescription = "")
            {
                // Set key unique identifiers and/or required other required fields.
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                // The fields are written directly, with no change events.
                Property.fBrandDescription = fBrandDescription;
            }

            /// <summary>
            /// Get a List of objects with the specified column values from the database. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static List<tblBrand> Select(tblBrand.SelectParams sp)
            {
                // The argument order must match placeholders {0} to {2}.
                var result = Manager.Select(SelectQuery, ColumnTypes, new object[] { sp.BrandId, sp.fkCreatedByAccountId, sp.fBrandDescription });
                tblBrand f = null;
                tblBrand n = null;

                // The rows are built as a chain linked through Next and then flattened into a
                // list.
                foreach (var o in result)
                {
                    if (n == null)
                    {
                        f = new tblBrand();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBrand();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BrandId = (int)o[0];
                    // The casts assume the columns are non-null; a NULL column throws.
                    n.Property.fkCreatedByAccountId = (int)o[1];
                    n.Property.fBrandDescription = (string)o[2];
                }

                // Store raw records in List<tblBrand>, before we break their relationships,
                // this provides both a Linked and DataTable style of access, and clears records
                // in the case of future calls on this object.
                var returnobj = new List<tblBrand>();
                while (f != null)
                {
                    // Loading does not count as a change, so NeedsCommit is cleared here.
                    f.NeedsCommit = false;
                    returnobj.Add(f);
                    f = f.Next;
                }

                return returnobj;
            }

            /// <summary>
            /// Get an object with the specified column values from the database. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static tblBrand SelectFirst(int? BrandId = null, int? fkCreatedByAccountId = null, string fBrandDescription = null)
            {
                // All matching rows are read, but only the first is returned.
                var result = Manager.Select(SelectQuery, ColumnTypes, new object[] { BrandId, fkCreatedByAccountId, fBrandDescription });
                tblBrand f = null;
                tblBrand n = null;

                foreach (var o in result)
                {
                    if (n == null)
                    {
                        f = new tblBrand();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBrand();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BrandId = (int)o[0];
                    n.Property.fkCreatedByAccountId = (int)o[1];
                    n.Property.fBrandDescription = (string)o[2];
                }

                // Return null if nothing has been loaded
                if (f != null)
                    f.NeedsCommit = false;
                // Returns null when no row matched.
                return f;
            }

            /// <summary>
            /// Get a collection of objects with the specified column values from the database, using a custom query. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static List<tblBrand> SelectWithQuery(string query, int? BrandId = null, int? fkCreatedByAccountId = null, string fBrandDescription = null)
            {
                // The custom query must return the same three columns in the same order.
                var result = Manager.Select(query, ColumnTypes, new object[] { BrandId, fkCreatedByAccountId, fBrandDescription });
                tblBrand f = null;
                tblBrand n = null;

                // Rows loaded here are existing records, so committing them updates rows.
                foreach (var o in result)
                {
                    if (n == null)
                    {
                        f = new tblBrand();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBrand();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BrandId = (int)o[0];
                    n.Property.fkCreatedByAccountId = (int)o[1];
                    n.Property.fBrandDescription = (string)o[2];
                }
                // Store raw records in List<tblBrand>, before we break their relationships,
                // this provides both a Linked and DataTable style of access, and clears records
                // in the case of future calls on this object.
                var returnobj = new List<tblBrand>();
                while (f != null)
                {
                    f.NeedsCommit = false;
                    returnobj.Add(f);
                    f = f.Next;
                }
                return returnobj;
            }

            /// <summary>
            /// Get an object with the specified column values from the database. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static tblBrand SelectOne(int BrandId)
            {
                // Only the key is used as a filter.
                var result = Manager.Select(SelectQuery, ColumnTypes, new object[] { BrandId, null, null });
                tblBrand f = null;
                tblBrand n = null;

                foreach (var o in result)
                {
                    if (n == null)
                    {
                        f = new tblBrand();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBrand();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BrandId = (int)o[0];
                    n.Property.fkCreatedByAccountId = (int)o[1];
                    n.Property.fBrandDescription = (string)o[2];
                }

                // Return null if nothing has been loaded
                if (f != null)
                    f.NeedsCommit = false;
                // Returns null if the key does not exist.
                return f;
            }
        }
    }
}

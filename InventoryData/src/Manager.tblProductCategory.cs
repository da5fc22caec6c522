/*
 * Maps rows of the tblProductCategory table to objects that track their own unsaved changes.
 * Static methods run the SQL templates declared at the top of the class through Manager's Select,
 * Insert, Update and Delete. The select methods fill the private Properties holder directly and
 * mark each loaded object as existing and clean. Property setters flag NeedsCommit, and Commit
 * later writes the object back, first committing any cached creator account so its key can be
 * copied into fkCreatedByAccountId. Delete removes dependent tblProduct rows before the category
 * rows themselves.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProductCategory : MVC.Model, ItblProductCategory
        {
            /// <summary>
            /// Returns only the keys of rows that match the filters, and Delete uses it when no key
            /// is given. Each {n} stands for the nth value passed. A null value disables that
            /// filter, so all-null arguments match every row.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ProductCategoryId
FROM
[tblProductCategory]
WHERE
({0} is null OR [ProductCategoryId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fProductCategoryDescription] = {2})
";

            /// <summary>
            /// Uses the same filters as IdsQuery, so with every argument null it deletes all rows
            /// of the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblProductCategory] WHERE
({0} is null OR [ProductCategoryId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fProductCategoryDescription] = {2})
";

            /// <summary>
            /// The key column is left out so the database assigns it. Commit stores the int that
            /// Insert returns as the new ProductCategoryId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblProductCategory]
([fkCreatedByAccountId]
,[fProductCategoryDescription])
VALUES
(
{0}
,{1}
)
";

            /// <summary>
            /// Here {0} is the key and is used only in WHERE, while {1} and {2} overwrite both data
            /// columns. Callers must therefore pass the full current values, as Commit does.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblProductCategory] SET
[fkCreatedByAccountId] = {1}
,[fProductCategoryDescription] = {2}
WHERE
([ProductCategoryId] = {0})
";

            /// <summary>
            /// The column order here must match ColumnTypes and the values[0..2] reads in the
            /// select methods.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductCategoryId]
,[fkCreatedByAccountId]
,[fProductCategoryDescription]
FROM
[tblProductCategory]
WHERE
({0} is null OR [ProductCategoryId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fProductCategoryDescription] = {2})
";

            public int? ProductCategoryId
            {
                get { return Property.ProductCategoryId; }
                set
                {
                    // Only a real change marks the object dirty; assigning the same value again
                    // leaves NeedsCommit as it was.
                    if (Property.ProductCategoryId != value) NeedsCommit = true;
                    Property.ProductCategoryId = value;
                    // The key doubles as the new/existing switch. Assigning an id such as 5 to a
                    // fresh object makes Commit issue an UPDATE for row 5. Assigning null makes
                    // the next Commit INSERT a new row.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductCategoryId");
                }
            }

            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            public string fProductCategoryDescription
            {
                get { return Property.fProductCategoryDescription; }
                set
                {
                    if (Property.fProductCategoryDescription != value) NeedsCommit = true;
                    Property.fProductCategoryDescription = value;
                    OnPropertyChanged("fProductCategoryDescription");
                }
            }

            /// <summary>
            /// Loads the creator account lazily. A cached object is returned first; otherwise a
            /// nonzero id is loaded with tblAccount.SelectOne, and an id of 0 yields a new blank
            /// tblAccount. Whichever is chosen is cached in Relation.
            /// </summary>
            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    // The value must not be null, since its AccountId is read. An account without
                    // a key sets the id to 0; Commit later commits that account and copies its key
                    // in.
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            /// <summary>
            /// Stays true until the row is known to exist in the table. Commit uses it to choose
            /// between Insert and Update.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so a freshly built object gets written. The select methods clear it on
            /// loaded rows.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Chains the rows produced by one select; SelectFirst and SelectOne return the head of
            /// this chain.
            /// </summary>
            public tblProductCategory Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Guards Commit against re-entry while it is running, for example when committing a
            /// related object leads back to this one.
            /// </summary>
            private bool Committing = false;

            public tblProductCategory() { }

            /// <summary>
            /// Writes the backing fields directly, so no change events fire. The object stays new
            /// and dirty, and Commit will insert it.
            /// </summary>
            public tblProductCategory(int fkCreatedByAccountId = default(int), string fProductCategoryDescription = "")
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fProductCategoryDescription = fProductCategoryDescription;
            }

            /// <summary>
            /// Runs SelectQuery with the filters in sp, where null means any value. It builds a
            /// Next-linked chain of loaded rows, then copies the chain into a list and marks each
            /// element clean. An empty result gives an empty list.
            /// </summary>
            public static List<tblProductCategory> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.ProductCategoryId, sp.fkCreatedByAccountId, sp.fProductCategoryDescription });
                tblProductCategory Items = null;
                tblProductCategory Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProductCategory(); Item = Items; }
                    else { Item.Next = new tblProductCategory(); Item = Item.Next; }
                    // Rows are written to Property directly, bypassing the setters, so loading
                    // neither fires change events nor marks fields dirty. The casts rely on
                    // ColumnTypes having shaped each value.
                    Item.IsNewRecord = false;
                    Item.Property.ProductCategoryId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fProductCategoryDescription = (string)values[2];
                }
                List<tblProductCategory> items = new List<tblProductCategory>();
                while (Items != null)
                {
                    // NeedsCommit defaults to true, so without this every loaded row would be
                    // rewritten on its next Commit.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Returns the first matching row, or null when none match. Every match is still loaded
            /// and linked through Next, but only the head is marked clean, so later elements keep
            /// NeedsCommit true.
            /// </summary>
            public static tblProductCategory SelectFirst(int? ProductCategoryId = null, int? fkCreatedByAccountId = null, string fProductCategoryDescription = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ProductCategoryId, fkCreatedByAccountId, fProductCategoryDescription });
                tblProductCategory Items = null;
                tblProductCategory Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProductCategory(); Item = Items; }
                    else { Item.Next = new tblProductCategory(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ProductCategoryId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fProductCategoryDescription = (string)values[2];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Looks up one row by key and returns null if no row has it. The result is built the
            /// same way as in SelectFirst.
            /// </summary>
            public static tblProductCategory SelectOne(int ProductCategoryId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ProductCategoryId, null, null });
                tblProductCategory Items = null;
                tblProductCategory Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProductCategory(); Item = Items; }
                    else { Item.Next = new tblProductCategory(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ProductCategoryId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fProductCategoryDescription = (string)values[2];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// With a key, deletes the tblProduct rows whose fkProductCategoryId is that key, then
            /// the category row itself. Without a key, it finds matching keys through IdsQuery and
            /// calls itself once per key. For example, Delete(fkCreatedByAccountId: 7) matching
            /// keys 3 and 9 runs Delete(3) and Delete(9), and each clears its products first.
            /// </summary>
            public static int Delete(int? ProductCategoryId = null, int? fkCreatedByAccountId = null, string fProductCategoryDescription = null)
            {
                if (ProductCategoryId != null)
                {
                    tblProduct.Delete(fkProductCategoryId: ProductCategoryId);
                }
                else
                {
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, ProductCategoryId, fkCreatedByAccountId, fProductCategoryDescription);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // Runs in both branches. In the keyless branch it runs after the per-key calls
                // above, which already target the same rows, and its result is what this method
                // returns.
                return Manager.Delete(DeleteQuery, ProductCategoryId, fkCreatedByAccountId, fProductCategoryDescription);
            }

            /// <summary>
            /// Returns the int from Manager.Insert, which Commit stores as the new row's key.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, string fProductCategoryDescription = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fProductCategoryDescription);
            }

            public static int Update(int? ProductCategoryId = null, int? fkCreatedByAccountId = null, string fProductCategoryDescription = null)
            {
                return Manager.Update(UpdateQuery, ProductCategoryId, fkCreatedByAccountId, fProductCategoryDescription);
            }

            /// <summary>
            /// Lists the types of the SELECT columns in SelectQuery order: the key is int? and the
            /// two data columns are non-nullable.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
            };

            /// <summary>
            /// Holds the backing values for the mapped columns; the setters and the select methods
            /// read and write through here.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? ProductCategoryId = null;
                public int fkCreatedByAccountId = default(int);
                public string fProductCategoryDescription = String.Empty;
            }

            /// <summary>
            /// Caches related objects that were loaded or assigned through navigation properties. A
            /// non-null entry is committed along with this object.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            /// <summary>
            /// Holds the filters for Select; a field left null does not constrain its column.
            /// </summary>
            public class SelectParams
            {
                public int? ProductCategoryId = null;
                public int? fkCreatedByAccountId = null;
                public string fProductCategoryDescription = null;
            }

            /// <summary>
            /// Writes the object to the table. It does nothing when already running, or when the
            /// row exists and is clean. Otherwise it commits the cached account first, then runs
            /// Update or Insert.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A dirty cached account makes this object commit too, so the account's key gets
                // written back even if nothing here changed.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before the writes; the catch sets it back so a failed Commit can be
                // retried.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null descriptions are stored as empty strings.
                if (fProductCategoryDescription == null) fProductCategoryDescription = String.Empty;
                // A cached account is committed first so that its key exists before this row
                // references it.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    // Casting the nullable AccountId throws if the account still has no key after
                    // its own Commit.
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Reached when no account is cached and the id is 0. Reading
                    // fkCreatedByAccount then creates a blank tblAccount, which is committed here
                    // and whose key is copied in.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (!IsNewRecord)
                    Update(ProductCategoryId, fkCreatedByAccountId, fProductCategoryDescription);
                else
                {
                    // The new key goes to Property directly, bypassing the setter, and IsNewRecord
                    // is cleared so the next Commit updates this row.
                    Property.ProductCategoryId = Insert(fkCreatedByAccountId, fProductCategoryDescription);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Restores the dirty flag before rethrowing so the object still shows unsaved
                    // changes.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Always released, even on failure, so later Commit calls are not skipped.
                    Committing = false;
                }
            }
        }
    }
}

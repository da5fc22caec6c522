/*
 * Maps rows of the tblVendorProductList table, a vendor's product list with a text description, to
 * objects that record their own unsaved changes. The static query methods pass SQL templates and
 * argument arrays to the shared Manager helpers and turn result rows into objects, filling the
 * private Property holder directly. Public setters raise change notifications and mark the object
 * dirty. Account and vendor objects are loaded on demand and cached in Relation, and Commit saves
 * them first, copies their keys across, turns a null description into an empty string, then
 * updates or inserts the list row.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblVendorProductList : MVC.Model, ItblVendorProductList
        {
            /// <summary>
            /// A null in any placeholder turns its condition off, so unset filters match every row;
            /// {3} compares the description text exactly.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
VendorProductListId
FROM
[tblVendorProductList]
WHERE
({0} is null OR [VendorProductListId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fVendorProductListDescription] = {3})
";

            /// <summary>
            /// Same filter shape as IdsQuery, so all-null arguments delete the whole table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblVendorProductList] WHERE
({0} is null OR [VendorProductListId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fVendorProductListDescription] = {3})
";

            /// <summary>
            /// Omits the key column; Insert's return value is stored as the new key by Commit.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblVendorProductList]
([fkCreatedByAccountId]
,[fkVendorId]
,[fVendorProductListDescription])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// {0} is the key used only in WHERE; the other three columns are always overwritten,
            /// even with unchanged values.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblVendorProductList] SET
[fkCreatedByAccountId] = {1}
,[fkVendorId] = {2}
,[fVendorProductListDescription] = {3}
WHERE
([VendorProductListId] = {0})
";

            /// <summary>
            /// Column order must match ColumnTypes and the values[0] to values[3] casts in Select
            /// and SelectOne.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[VendorProductListId]
,[fkCreatedByAccountId]
,[fkVendorId]
,[fVendorProductListDescription]
FROM
[tblVendorProductList]
WHERE
({0} is null OR [VendorProductListId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fVendorProductListDescription] = {3})
";

            public int? VendorProductListId
            {
                get { return Property.VendorProductListId; }
                set
                {
                    if (Property.VendorProductListId != value) NeedsCommit = true;
                    Property.VendorProductListId = value;
                    // A non-null key makes Commit update the existing row; null makes it insert a
                    // new one.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("VendorProductListId");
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

            public int fkVendorId
            {
                get { return Property.fkVendorId; }
                set
                {
                    if (Property.fkVendorId != value) NeedsCommit = true;
                    Property.fkVendorId = value;
                    OnPropertyChanged("fkVendorId");
                }
            }

            public string fVendorProductListDescription
            {
                get { return Property.fVendorProductListDescription; }
                set
                {
                    // Strings are compared by value, so assigning the same text again does not
                    // mark the object dirty.
                    if (Property.fVendorProductListDescription != value) NeedsCommit = true;
                    Property.fVendorProductListDescription = value;
                    OnPropertyChanged("fVendorProductListDescription");
                }
            }

            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    // Fetches and caches the account on first read; with key 0 an empty tblAccount
                    // is cached instead, which Commit then saves.
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    // A related object that is not yet saved has no key, so the column falls back
                    // to 0 until Commit fills it.
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            public tblVendor fkVendor
            {
                get
                {
                    if (Relation.fkVendor != null) return Relation.fkVendor;
                    // Same caching rule as fkCreatedByAccount, keyed by fkVendorId.
                    if (fkVendorId != default(int)) Relation.fkVendor = tblVendor.SelectOne(fkVendorId); else Relation.fkVendor = new tblVendor();
                    return Relation.fkVendor;
                }
                set
                {
                    if (Relation.fkVendor != value) NeedsCommit = true;
                    Relation.fkVendor = value;
                    if (value.VendorId.HasValue)
                    {
                        if (fkVendorId != value.VendorId.Value) NeedsCommit = true;
                        fkVendorId = value.VendorId.Value;
                    }
                    else fkVendorId = 0;
                }
            }

            /// <summary>
            /// Chooses INSERT while true and UPDATE once a key is known.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// True for new objects; loaders clear it so freshly read rows count as clean.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links loaded objects while results are read; not used by Commit.
            /// </summary>
            public tblVendorProductList Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Stops a nested Commit reaching this object through its relations from running again.
            /// </summary>
            private bool Committing = false;

            public tblVendorProductList() { }

            public static List<tblVendorProductList> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.VendorProductListId, sp.fkCreatedByAccountId, sp.fkVendorId, sp.fVendorProductListDescription });
                tblVendorProductList Items = null;
                tblVendorProductList Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblVendorProductList(); Item = Items; }
                    else { Item.Next = new tblVendorProductList(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.VendorProductListId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkVendorId = (int)values[2];
                    // A database NULL in the description arrives here as null; Commit turns it
                    // into an empty string before writing.
                    Item.Property.fVendorProductListDescription = (string)values[3];
                }
                List<tblVendorProductList> items = new List<tblVendorProductList>();
                while (Items != null)
                {
                    // Every object in the chain is marked clean before it is added, keeping the
                    // result order.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static tblVendorProductList SelectOne(int VendorProductListId)
            {
                // Key-only lookup; returns null if nothing matches, otherwise the first object
                // with the rest on Next.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { VendorProductListId, null, null, null });
                tblVendorProductList Items = null;
                tblVendorProductList Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblVendorProductList(); Item = Items; }
                    else { Item.Next = new tblVendorProductList(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.VendorProductListId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkVendorId = (int)values[2];
                    Item.Property.fVendorProductListDescription = (string)values[3];
                }
                // Clears only the head's flag, so any objects after it still count as dirty.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            public static int Delete(int? VendorProductListId = null, int? fkCreatedByAccountId = null, int? fkVendorId = null, string fVendorProductListDescription = null)
            {
                // With a key, the rows of three tables that point at this list (company available
                // lists, company selected lists and the list's products) are deleted first.
                if (VendorProductListId != null)
                {
                    tblCompanyAvailableVendorProductLists.Delete(fkVendorProductListId: VendorProductListId);
                    tblCompanySelectedVendorProductLists.Delete(fkVendorProductListId: VendorProductListId);
                    tblVendorProductListProducts.Delete(fkVendorProductListId: VendorProductListId);
                }
                else
                {
                    // Without a key, each matching list is removed through the keyed call. For
                    // example Delete(fVendorProductListDescription: "Spring") deletes each list
                    // with that exact description, along with its link and product rows.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // After the unkeyed branch the matching rows are already gone before this
                // statement runs.
                return Manager.Delete(DeleteQuery, VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription);
            }

            public static int Insert(int? fkCreatedByAccountId = null, int? fkVendorId = null, string fVendorProductListDescription = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription);
            }

            public static int Update(int? VendorProductListId = null, int? fkCreatedByAccountId = null, int? fkVendorId = null, string fVendorProductListDescription = null)
            {
                return Manager.Update(UpdateQuery, VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription);
            }

            /// <summary>
            /// Column types in SelectQuery order; the description is read as a string.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
            };

            /// <summary>
            /// Backing values for the public properties; the description starts as an empty string
            /// rather than null.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? VendorProductListId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkVendorId = default(int);
                public string fVendorProductListDescription = String.Empty;
            }

            /// <summary>
            /// Cached account and vendor; null means not loaded or assigned yet.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblVendor fkVendor = null;
            }

            /// <summary>
            /// All fields default to null, meaning no filter; set only the ones to match on.
            /// </summary>
            public class SelectParams
            {
                public int? VendorProductListId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkVendorId = null;
                public string fVendorProductListDescription = null;
            }

            public void Commit()
            {
                if (Committing) return;
                // A dirty cached account or vendor makes this list dirty as well, so one Commit
                // saves the chain.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendor != null && Relation.fkVendor.NeedsCommit) NeedsCommit = true;
                // Nothing to write when the row exists and neither it nor its cached relations
                // changed.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared first and restored by the catch block, so a commit that throws leaves
                // the object still marked dirty.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Writes an empty string, never null, to the description column.
                if (fVendorProductListDescription == null) fVendorProductListDescription = String.Empty;
                // Saves related objects before this row so that their keys exist when the
                // foreign-key columns are copied.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Only reached with no cached account and key 0, so reading fkCreatedByAccount
                    // yields a new empty account, saved here to get its key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (Relation.fkVendor != null)
                {
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                else if (fkVendorId == 0 && fkVendor != null)
                {
                    // Same as the account branch: a new empty vendor is saved and its key copied.
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                // Stored rows are updated in place, and new rows are inserted and receive their
                // key.
                if (!IsNewRecord)
                    Update(VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription);
                else
                {
                    Property.VendorProductListId = Insert(fkCreatedByAccountId, fkVendorId, fVendorProductListDescription);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Always released so the object can be committed again after a failure.
                    Committing = false;
                }
            }
        }
    }
}

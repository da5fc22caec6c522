/*
 * Maps rows of tblCompanyAvailableVendorProductLists to objects using SQL templates for delete,
 * insert, update and select. Typed properties mark the record dirty when a value changes, and the
 * related account, company and vendor product list objects are loaded lazily. Select runs the
 * query through Manager, builds one object per row and returns them as clean, existing records.
 * Commit writes an object back: it first commits the related objects it holds and copies their ids
 * into the foreign-key fields, then issues an update for a loaded record or an insert for a new
 * one. The NeedsCommit, IsNewRecord and Committing flags carry state between these steps.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblCompanyAvailableVendorProductLists : MVC.Model, ItblCompanyAvailableVendorProductLists
        {
            /// <summary>
            /// Each condition is true when its placeholder is null, so only non-null arguments
            /// filter. For example, passing only fkCompanyId = 5 leaves {0}, {1} and {3} null, and
            /// the WHERE reduces to [fkCompanyId] = 5. With all four null, every row matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblCompanyAvailableVendorProductLists] WHERE
({0} is null OR [CompanyAvailableVendorProductListsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorProductListId] = {3})
";

            /// <summary>
            /// The id column is not listed, so its value is left to the database. Placeholders {0}
            /// to {2} are the creator, company and product list ids, in that order.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblCompanyAvailableVendorProductLists]
([fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorProductListId])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// Only {0}, the id, appears in the WHERE clause, and it has no null test, so a null id
            /// matches no row. All three foreign keys are rewritten on every update.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblCompanyAvailableVendorProductLists] SET
[fkCreatedByAccountId] = {1}
,[fkCompanyId] = {2}
,[fkVendorProductListId] = {3}
WHERE
([CompanyAvailableVendorProductListsId] = {0})
";

            /// <summary>
            /// Uses the same optional filters as DeleteQuery. The order of the selected columns
            /// must match ColumnTypes and the index reads in Select.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CompanyAvailableVendorProductListsId]
,[fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorProductListId]
FROM
[tblCompanyAvailableVendorProductLists]
WHERE
({0} is null OR [CompanyAvailableVendorProductListsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorProductListId] = {3})
";

            public int? CompanyAvailableVendorProductListsId
            {
                get { return Property.CompanyAvailableVendorProductListsId; }
                // Setting the id also decides how Commit writes: a value marks an existing row to
                // update, and null marks a new row to insert. For example, setting null on a
                // loaded record makes its next Commit insert a new row and take the new id.
                set
                {
                    if (Property.CompanyAvailableVendorProductListsId != value) NeedsCommit = true;
                    Property.CompanyAvailableVendorProductListsId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("CompanyAvailableVendorProductListsId");
                }
            }

            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                // A different value marks the record for commit. Setting the same value still
                // raises OnPropertyChanged.
                set
                {
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            public int fkCompanyId
            {
                get { return Property.fkCompanyId; }
                set
                {
                    if (Property.fkCompanyId != value) NeedsCommit = true;
                    Property.fkCompanyId = value;
                    OnPropertyChanged("fkCompanyId");
                }
            }

            public int fkVendorProductListId
            {
                get { return Property.fkVendorProductListId; }
                set
                {
                    if (Property.fkVendorProductListId != value) NeedsCommit = true;
                    Property.fkVendorProductListId = value;
                    OnPropertyChanged("fkVendorProductListId");
                }
            }

            public tblAccount fkCreatedByAccount
            {
                // Loads the account once and caches it in Relation. A key of 0 gives a new,
                // unsaved account instead of a query. Changing fkCreatedByAccountId afterwards
                // does not clear the cache.
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                // Replacing the object marks the record dirty and copies the object's id into the
                // key, or 0 when the object has no id yet, so that Commit fills in the key after
                // saving the object.
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            public tblCompany fkCompany
            {
                // Uses the same lazy load and caching as fkCreatedByAccount, through
                // tblCompany.SelectOne.
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                set
                {
                    if (Relation.fkCompany != value) NeedsCommit = true;
                    Relation.fkCompany = value;
                    if (value.CompanyId.HasValue)
                    {
                        if (fkCompanyId != value.CompanyId.Value) NeedsCommit = true;
                        fkCompanyId = value.CompanyId.Value;
                    }
                    else fkCompanyId = 0;
                }
            }

            public tblVendorProductList fkVendorProductList
            {
                // Uses the same lazy load and caching as fkCreatedByAccount, through
                // tblVendorProductList.SelectOne.
                get
                {
                    if (Relation.fkVendorProductList != null) return Relation.fkVendorProductList;
                    if (fkVendorProductListId != default(int)) Relation.fkVendorProductList = tblVendorProductList.SelectOne(fkVendorProductListId); else Relation.fkVendorProductList = new tblVendorProductList();
                    return Relation.fkVendorProductList;
                }
                set
                {
                    if (Relation.fkVendorProductList != value) NeedsCommit = true;
                    Relation.fkVendorProductList = value;
                    if (value.VendorProductListId.HasValue)
                    {
                        if (fkVendorProductListId != value.VendorProductListId.Value) NeedsCommit = true;
                        fkVendorProductListId = value.VendorProductListId.Value;
                    }
                    else fkVendorProductListId = 0;
                }
            }

            /// <summary>
            /// Stays true until an id is set, or the row is loaded or inserted. Commit inserts
            /// while this is true and updates otherwise.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true, so a newly built record is written on its first Commit. Select clears
            /// it for loaded rows.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links rows while Select reads results. Select returns them as a list and leaves the
            /// links in place.
            /// </summary>
            public tblCompanyAvailableVendorProductLists Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Set only while Commit runs, to block re-entrant commits.
            /// </summary>
            private bool Committing = false;

            /// <summary>
            /// A call with no arguments resolves to this overload, because C# prefers the candidate
            /// that needs no omitted optional parameters.
            /// </summary>
            public tblCompanyAvailableVendorProductLists() { }

            /// <summary>
            /// Writes the fields directly, so no change events fire, and NeedsCommit stays true
            /// from its initializer.
            /// </summary>
            public tblCompanyAvailableVendorProductLists(int fkCreatedByAccountId = default(int), int fkCompanyId = default(int), int fkVendorProductListId = default(int))
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkCompanyId = fkCompanyId;
                Property.fkVendorProductListId = fkVendorProductListId;
            }

            /// <summary>
            /// Null fields in sp leave that column unfiltered. Rows are first chained through Next
            /// and then walked into the list. An empty result gives an empty list.
            /// </summary>
            public static List<tblCompanyAvailableVendorProductLists> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.CompanyAvailableVendorProductListsId, sp.fkCreatedByAccountId, sp.fkCompanyId, sp.fkVendorProductListId });
                tblCompanyAvailableVendorProductLists Items = null;
                tblCompanyAvailableVendorProductLists Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCompanyAvailableVendorProductLists(); Item = Items; }
                    else { Item.Next = new tblCompanyAvailableVendorProductLists(); Item = Item.Next; }
                    // Fields are set directly so no events fire. IsNewRecord false makes a later
                    // Commit update this row rather than insert it.
                    Item.IsNewRecord = false;
                    // The casts follow ColumnTypes. Only the id may be null; the other three
                    // values must be non-null for the int casts.
                    Item.Property.CompanyAvailableVendorProductListsId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkCompanyId = (int)values[2];
                    Item.Property.fkVendorProductListId = (int)values[3];
                }
                List<tblCompanyAvailableVendorProductLists> items = new List<tblCompanyAvailableVendorProductLists>();
                while (Items != null)
                {
                    // Cleared here because the field initializer sets it true. Without this, every
                    // loaded row would be rewritten on Commit.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static int Delete(int? CompanyAvailableVendorProductListsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorProductListId = null)
            {
                return Manager.Delete(DeleteQuery, CompanyAvailableVendorProductListsId, fkCreatedByAccountId, fkCompanyId, fkVendorProductListId);
            }

            /// <summary>
            /// Commit stores the value returned here as the new record's id.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorProductListId = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkCompanyId, fkVendorProductListId);
            }

            /// <summary>
            /// The id goes to {0} and the three keys to {1} to {3}, matching UpdateQuery.
            /// </summary>
            public static int Update(int? CompanyAvailableVendorProductListsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorProductListId = null)
            {
                return Manager.Update(UpdateQuery, CompanyAvailableVendorProductListsId, fkCreatedByAccountId, fkCompanyId, fkVendorProductListId);
            }

            /// <summary>
            /// These are the per-column types handed to Manager.Select, in SelectQuery column
            /// order.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
            };

            [Serializable]
            private class Properties
            {
                public int? CompanyAvailableVendorProductListsId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkCompanyId = default(int);
                public int fkVendorProductListId = default(int);
            }

            /// <summary>
            /// Holds the cached related objects apart from the column values. Null means the object
            /// has not been loaded or set yet.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblCompany fkCompany = null;
                public tblVendorProductList fkVendorProductList = null;
            }

            public class SelectParams
            {
                public int? CompanyAvailableVendorProductListsId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkCompanyId = null;
                public int? fkVendorProductListId = null;
            }

            public void Commit()
            {
                // While this record is already committing, this returns at once, so a related
                // record that commits back into it does not recurse.
                if (Committing) return;
                // A clean record is still written when a cached related object has unsaved
                // changes, so that object is saved and its id copied in.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendorProductList != null && Relation.fkVendorProductList.NeedsCommit) NeedsCommit = true;
                // For example, a record loaded by Select and left unchanged stops here, while a
                // new record always goes on to insert.
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared before writing and restored in the catch block, so a failed
                // commit leaves the record marked for another try.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Related objects are committed first so their ids exist to copy into the keys.
                // While one is cached, its id overwrites a key that was set directly. With no
                // cached object and a key of 0, reading the property creates an empty object,
                // which is committed here.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                if (Relation.fkVendorProductList != null)
                {
                    fkVendorProductList.Commit();
                    fkVendorProductListId = (int)fkVendorProductList.VendorProductListId;
                }
                else if (fkVendorProductListId == 0 && fkVendorProductList != null)
                {
                    fkVendorProductList.Commit();
                    fkVendorProductListId = (int)fkVendorProductList.VendorProductListId;
                }
                // An existing record is updated by its id. A new one is inserted, the returned
                // value becomes its id, and IsNewRecord turns false so the next Commit updates.
                if (!IsNewRecord)
                    Update(CompanyAvailableVendorProductListsId, fkCreatedByAccountId, fkCompanyId, fkVendorProductListId);
                else
                {
                    Property.CompanyAvailableVendorProductListsId = Insert(fkCreatedByAccountId, fkCompanyId, fkVendorProductListId);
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
                    Committing = false;
                }
            }
        }
    }
}

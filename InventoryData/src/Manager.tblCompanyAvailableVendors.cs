/*
 * Maps one row of tblCompanyAvailableVendors, which holds a company key, a vendor key and a
 * creating-account key, onto an object that tracks its own changes and saves itself. The static
 * Select, Insert, Update and Delete methods hand the SQL templates and argument values to
 * Manager's shared helpers, and Select turns each result row into a clean instance. Property
 * setters mark the object dirty and raise change notifications. The three relation properties load
 * or cache the related account, company and vendor objects. Commit saves any cached related
 * object, or creates and saves one when its key is 0, and copies its id into the key column. It
 * then updates the row if it has an id, or inserts it and keeps the returned id.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblCompanyAvailableVendors : MVC.Model, ItblCompanyAvailableVendors
        {
            /// <summary>
            /// Each condition is true when the value put in place of its placeholder is null, so a
            /// null argument leaves that column unfiltered and the rest are combined with AND. For
            /// example, Delete(fkCompanyId: 5) removes every row whose fkCompanyId is 5, and a call
            /// with every argument null matches every row.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblCompanyAvailableVendors] WHERE
({0} is null OR [CompanyAvailableVendorsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorId] = {3})
";

            /// <summary>
            /// The id column is not listed, so the database supplies it, and Commit keeps the int
            /// that Manager.Insert returns as the new CompanyAvailableVendorsId. Placeholders {0}
            /// to {2} follow the Insert argument order.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblCompanyAvailableVendors]
([fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorId])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// Placeholder {0} is the row id and appears only in the WHERE clause, so all three key
            /// columns are overwritten on the one row with that id.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblCompanyAvailableVendors] SET
[fkCreatedByAccountId] = {1}
,[fkCompanyId] = {2}
,[fkVendorId] = {3}
WHERE
([CompanyAvailableVendorsId] = {0})
";

            /// <summary>
            /// Filters the same way as DeleteQuery. The four columns come back in the order
            /// ColumnTypes lists and Select reads by index 0 to 3.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CompanyAvailableVendorsId]
,[fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorId]
FROM
[tblCompanyAvailableVendors]
WHERE
({0} is null OR [CompanyAvailableVendorsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorId] = {3})
";

            /// <summary>
            /// The id also decides how Commit saves. A value makes this an existing row that is
            /// updated, and null makes it new, so the next Commit inserts it.
            /// </summary>
            public int? CompanyAvailableVendorsId
            {
                get { return Property.CompanyAvailableVendorsId; }
                set
                {
                    if (Property.CompanyAvailableVendorsId != value) NeedsCommit = true;
                    Property.CompanyAvailableVendorsId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("CompanyAvailableVendorsId");
                }
            }

            /// <summary>
            /// A different value marks the object dirty. It does not touch the cached
            /// fkCreatedByAccount in Relation.
            /// </summary>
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

            /// <summary>
            /// Returns the cached object when present. Otherwise it loads the account by key
            /// through tblAccount.SelectOne, or, when the key is 0, caches a new empty tblAccount
            /// that Commit will later save.
            /// </summary>
            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                // Caches the account and copies its AccountId into the key, marking the object
                // dirty if the reference or the key changes. An account without an id sets the key
                // to 0 until Commit saves it. The value's id is read directly, so the value must
                // not be null. Example: an account with AccountId 12 assigned while the key is 4
                // sets the key to 12.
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

            public tblVendor fkVendor
            {
                get
                {
                    if (Relation.fkVendor != null) return Relation.fkVendor;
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
            /// Starts true so the first Commit of a constructed object inserts. Select and a
            /// successful insert set it false.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Dirty flag, true for a new object. Select clears it, and Commit clears it before
            /// saving and sets it again if saving throws.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Link Select uses to chain the rows it builds before copying them into a list. The
            /// links stay set on the returned objects.
            /// </summary>
            public tblCompanyAvailableVendors Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Set while Commit runs, so a nested Commit on this same object returns at once
            /// instead of recursing.
            /// </summary>
            private bool Committing = false;

            public tblCompanyAvailableVendors() { }

            /// <summary>
            /// The SelectParams values become the placeholder arguments, so null fields do not
            /// filter. Rows are linked through Next and then walked into a list in result order. No
            /// rows gives an empty list, and three rows give A, B, C with A.Next = B.
            /// </summary>
            public static List<tblCompanyAvailableVendors> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.CompanyAvailableVendorsId, sp.fkCreatedByAccountId, sp.fkCompanyId, sp.fkVendorId });
                tblCompanyAvailableVendors Items = null;
                tblCompanyAvailableVendors Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCompanyAvailableVendors(); Item = Items; }
                    else { Item.Next = new tblCompanyAvailableVendors(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    // Property is written directly to skip the setters. The id may be null as
                    // int?, but each key is unboxed to int and must be a non-null Int32.
                    Item.Property.CompanyAvailableVendorsId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkCompanyId = (int)values[2];
                    Item.Property.fkVendorId = (int)values[3];
                }
                List<tblCompanyAvailableVendors> items = new List<tblCompanyAvailableVendors>();
                while (Items != null)
                {
                    // The constructor leaves NeedsCommit true, and a freshly loaded row has
                    // nothing to save.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Any null argument drops that column from the filter, as DeleteQuery shows.
            /// </summary>
            public static int Delete(int? CompanyAvailableVendorsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorId = null)
            {
                return Manager.Delete(DeleteQuery, CompanyAvailableVendorsId, fkCreatedByAccountId, fkCompanyId, fkVendorId);
            }

            /// <summary>
            /// Commit uses the returned int as the new row's id.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorId = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkCompanyId, fkVendorId);
            }

            public static int Update(int? CompanyAvailableVendorsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorId = null)
            {
                return Manager.Update(UpdateQuery, CompanyAvailableVendorsId, fkCreatedByAccountId, fkCompanyId, fkVendorId);
            }

            /// <summary>
            /// One type per selected column in SelectQuery order; only the id is nullable.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
            };

            /// <summary>
            /// Raw column values. Select and Commit write here to bypass the public setters'
            /// dirty-flag and notification logic.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? CompanyAvailableVendorsId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkCompanyId = default(int);
                public int fkVendorId = default(int);
            }

            /// <summary>
            /// Cache of assigned or lazily loaded related objects. A non-null entry makes Commit
            /// save that object and copy its id.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblCompany fkCompany = null;
                public tblVendor fkVendor = null;
            }

            /// <summary>
            /// Filter for Select; a field left null matches any value.
            /// </summary>
            public class SelectParams
            {
                public int? CompanyAvailableVendorsId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkCompanyId = null;
                public int? fkVendorId = null;
            }

            /// <summary>
            /// Returns at once while already committing, and also for an existing row when neither
            /// it nor a cached related object is dirty. A new row is saved even when nothing is
            /// marked dirty.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A clean row is still processed when a cached related object is dirty, so that
                // object gets saved through this call.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendor != null && Relation.fkVendor.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before the work, with Committing set, so nested calls see a clean, busy
                // object. The catch block restores the flag on failure.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // A cached related object is committed and its id replaces the key, overriding a
                // key set directly. With nothing cached and key 0, reading the property creates an
                // empty object that is committed to supply the key. A nonzero key with nothing
                // cached is left alone, and nothing is loaded. The int casts throw if a related
                // object still has no id.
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
                if (Relation.fkVendor != null)
                {
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                else if (fkVendorId == 0 && fkVendor != null)
                {
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                if (!IsNewRecord)
                    Update(CompanyAvailableVendorsId, fkCreatedByAccountId, fkCompanyId, fkVendorId);
                else
                {
                    // Written to Property instead of the setter, so no dirty flag or notification
                    // results. Clearing IsNewRecord makes later commits update this row.
                    Property.CompanyAvailableVendorsId = Insert(fkCreatedByAccountId, fkCompanyId, fkVendorId);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Re-marks the object dirty so a later Commit retries, then rethrows the
                    // original exception.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Released even on failure, so the object can be committed again.
                    Committing = false;
                }
            }
        }
    }
}

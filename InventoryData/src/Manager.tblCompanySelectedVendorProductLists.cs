/*
 * Maps one row of tblCompanySelectedVendorProductLists, which pairs a company key with a vendor
 * product list key, onto an object that tracks changes and persists itself. Static Select, Insert,
 * Update and Delete pass SQL templates and values to Manager's shared helpers. Select returns
 * clean instances built from result rows. Setters mark the object dirty, and the two relation
 * properties load or cache the related company and vendor product list. Commit saves cached or
 * needed related objects, copies their ids into the keys, and then either updates the row by id or
 * inserts it and keeps the returned id.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblCompanySelectedVendorProductLists : MVC.Model, ItblCompanySelectedVendorProductLists
        {
            /// <summary>
            /// Each null argument turns its condition true for all rows, so only non-null arguments
            /// restrict the delete. Example: Delete(fkVendorProductListId: 9) removes every row
            /// with that list key, and all-null arguments match every row.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblCompanySelectedVendorProductLists] WHERE
({0} is null OR [CompanySelectedVendorProductListsId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorProductListId] = {2})
";

            /// <summary>
            /// No id column is given, so the database supplies one. Commit takes Manager.Insert's
            /// return as CompanySelectedVendorProductListsId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblCompanySelectedVendorProductLists]
([fkCompanyId]
,[fkVendorProductListId])
VALUES
(
{0}
,{1}
)
";

            /// <summary>
            /// The id in {0} only selects the row; {1} and {2} replace both keys.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblCompanySelectedVendorProductLists] SET
[fkCompanyId] = {1}
,[fkVendorProductListId] = {2}
WHERE
([CompanySelectedVendorProductListsId] = {0})
";

            /// <summary>
            /// Filters like DeleteQuery and returns columns in the order ColumnTypes and Select
            /// expect.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CompanySelectedVendorProductListsId]
,[fkCompanyId]
,[fkVendorProductListId]
FROM
[tblCompanySelectedVendorProductLists]
WHERE
({0} is null OR [CompanySelectedVendorProductListsId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorProductListId] = {2})
";

            /// <summary>
            /// Setting null makes Commit insert a new row; setting a value makes Commit update the
            /// row with that id.
            /// </summary>
            public int? CompanySelectedVendorProductListsId
            {
                get { return Property.CompanySelectedVendorProductListsId; }
                set
                {
                    if (Property.CompanySelectedVendorProductListsId != value) NeedsCommit = true;
                    Property.CompanySelectedVendorProductListsId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("CompanySelectedVendorProductListsId");
                }
            }

            /// <summary>
            /// A different value marks the object dirty; the cached fkCompany is not changed.
            /// </summary>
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

            /// <summary>
            /// Returns the cached company, or loads one through tblCompany.SelectOne when the key
            /// is nonzero. When the key is 0 it caches a new empty tblCompany, which Commit later
            /// saves.
            /// </summary>
            public tblCompany fkCompany
            {
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                // Caches the company and takes its CompanyId as the key, marking the object dirty
                // if the reference or the key changes. A company with no id leaves the key 0 until
                // Commit. The value is dereferenced, so it must not be null.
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

            /// <summary>
            /// Same lookup as fkCompany, using tblVendorProductList.SelectOne for a nonzero key and
            /// a new empty list for key 0.
            /// </summary>
            public tblVendorProductList fkVendorProductList
            {
                get
                {
                    if (Relation.fkVendorProductList != null) return Relation.fkVendorProductList;
                    if (fkVendorProductListId != default(int)) Relation.fkVendorProductList = tblVendorProductList.SelectOne(fkVendorProductListId); else Relation.fkVendorProductList = new tblVendorProductList();
                    return Relation.fkVendorProductList;
                }
                // Example: a list with VendorProductListId 3 assigned while the key is 0 sets the
                // key to 3 and marks the object dirty. A list with no id keeps the key 0 until
                // Commit saves it.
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
            /// True until the row is loaded by Select or inserted by Commit.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true. It is cleared by Select and Commit and set again if Commit throws.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Link Select uses while building its chain of rows.
            /// </summary>
            public tblCompanySelectedVendorProductLists Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Stops a nested Commit on the same object from running.
            /// </summary>
            private bool Committing = false;

            public tblCompanySelectedVendorProductLists() { }

            /// <summary>
            /// Keys go directly into Property, so no notification fires and the object stays new
            /// and dirty; the next Commit inserts it. Calling with no arguments picks the
            /// parameterless constructor.
            /// </summary>
            public tblCompanySelectedVendorProductLists(int fkCompanyId = default(int), int fkVendorProductListId = default(int))
            {
                Property.fkCompanyId = fkCompanyId;
                Property.fkVendorProductListId = fkVendorProductListId;
            }

            /// <summary>
            /// Null SelectParams fields do not filter. Rows are linked through Next and copied in
            /// order into the returned list, which is empty when no rows match.
            /// </summary>
            public static List<tblCompanySelectedVendorProductLists> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.CompanySelectedVendorProductListsId, sp.fkCompanyId, sp.fkVendorProductListId });
                tblCompanySelectedVendorProductLists Items = null;
                tblCompanySelectedVendorProductLists Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCompanySelectedVendorProductLists(); Item = Items; }
                    else { Item.Next = new tblCompanySelectedVendorProductLists(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    // Only the id may be null; each key is unboxed to int and must come back as a
                    // non-null Int32.
                    Item.Property.CompanySelectedVendorProductListsId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkVendorProductListId = (int)values[2];
                }
                List<tblCompanySelectedVendorProductLists> items = new List<tblCompanySelectedVendorProductLists>();
                while (Items != null)
                {
                    // Cleared because the constructor left it true and loaded data is already
                    // saved.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// A null argument leaves its column out of the filter.
            /// </summary>
            public static int Delete(int? CompanySelectedVendorProductListsId = null, int? fkCompanyId = null, int? fkVendorProductListId = null)
            {
                return Manager.Delete(DeleteQuery, CompanySelectedVendorProductListsId, fkCompanyId, fkVendorProductListId);
            }

            /// <summary>
            /// Commit keeps this result as the new row id.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, int? fkVendorProductListId = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fkVendorProductListId);
            }

            public static int Update(int? CompanySelectedVendorProductListsId = null, int? fkCompanyId = null, int? fkVendorProductListId = null)
            {
                return Manager.Update(UpdateQuery, CompanySelectedVendorProductListsId, fkCompanyId, fkVendorProductListId);
            }

            /// <summary>
            /// Types of the three selected columns, in SelectQuery order.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
            };

            /// <summary>
            /// Column values written directly by Select and Commit, bypassing the setters.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? CompanySelectedVendorProductListsId = null;
                public int fkCompanyId = default(int);
                public int fkVendorProductListId = default(int);
            }

            /// <summary>
            /// Cached related objects that Commit saves when non-null.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblVendorProductList fkVendorProductList = null;
            }

            /// <summary>
            /// Select filter; a null field matches any value.
            /// </summary>
            public class SelectParams
            {
                public int? CompanySelectedVendorProductListsId = null;
                public int? fkCompanyId = null;
                public int? fkVendorProductListId = null;
            }

            /// <summary>
            /// Skipped while already running, and for an existing row when it and its cached
            /// related objects are clean. A new row is always saved.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A dirty cached related object keeps the commit going so that object is saved
                // too.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendorProductList != null && Relation.fkVendorProductList.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before saving with Committing set; restored by the catch block on
                // failure.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // A cached related object is committed and its id replaces the key, even if the
                // key was set directly. With nothing cached and key 0, the getter creates an empty
                // object that is committed to obtain a key. A nonzero key with nothing cached is
                // left unchanged. The int cast throws if the id is still missing.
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
                if (!IsNewRecord)
                    Update(CompanySelectedVendorProductListsId, fkCompanyId, fkVendorProductListId);
                else
                {
                    // Set in Property so the object stays clean and quiet. Clearing IsNewRecord
                    // makes later commits update.
                    Property.CompanySelectedVendorProductListsId = Insert(fkCompanyId, fkVendorProductListId);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Flags the object dirty again so a later Commit retries, then rethrows.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Reset on every exit so the object can commit again.
                    Committing = false;
                }
            }
        }
    }
}

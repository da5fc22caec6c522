/*
 * Maps rows of the [tblVendor] table to change-tracked objects and saves them back through the
 * Manager query helpers. Select and SelectOne run SelectQuery and fill each object's Properties
 * store from the row values, with SelectOne filtering on the key alone. Delete removes referencing
 * rows in other tables before the vendor row itself, and turns filter-only calls into keys with
 * IdsQuery. Commit first commits the creator account and takes its id as the foreign key, then
 * updates or inserts this row.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblVendor : MVC.Model, ItblVendor
        {
            /// <summary>
            /// This finds the keys of vendors matching the same filters as DeleteQuery, so a
            /// filtered Delete can cascade one vendor at a time.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
VendorId
FROM
[tblVendor]
WHERE
({0} is null OR [VendorId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fVendorName] = {2})
";

            /// <summary>
            /// A placeholder that arrives as NULL leaves its column unfiltered.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblVendor] WHERE
({0} is null OR [VendorId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fVendorName] = {2})
";

            internal const string InsertQuery = @"
INSERT INTO [tblVendor]
([fkCreatedByAccountId]
,[fVendorName])
VALUES
(
{0}
,{1}
)
";

            /// <summary>
            /// {0} is the key in WHERE, and {1} and {2} overwrite both data columns.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblVendor] SET
[fkCreatedByAccountId] = {1}
,[fVendorName] = {2}
WHERE
([VendorId] = {0})
";

            internal const string SelectQuery = @"
SELECT
[VendorId]
,[fkCreatedByAccountId]
,[fVendorName]
FROM
[tblVendor]
WHERE
({0} is null OR [VendorId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fVendorName] = {2})
";

            /// <summary>
            /// A key makes the next Commit update, and null makes it insert.
            /// </summary>
            public int? VendorId
            {
                get { return Property.VendorId; }
                set
                {
                    if (Property.VendorId != value) NeedsCommit = true;
                    Property.VendorId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("VendorId");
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

            public string fVendorName
            {
                get { return Property.fVendorName; }
                set
                {
                    if (Property.fVendorName != value) NeedsCommit = true;
                    Property.fVendorName = value;
                    OnPropertyChanged("fVendorName");
                }
            }

            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    // The account is cached after first use. A key of 0 means no account, so a
                    // blank tblAccount is cached instead of querying, and Commit later commits it
                    // to obtain an id.
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    // An account without an id sets the key to 0, which Commit resolves by
                    // committing that account.
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            private bool IsNewRecord = true;

            public bool NeedsCommit = true;

            public tblVendor Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            private bool Committing = false;

            public tblVendor() { }

            /// <summary>
            /// Values go straight into the store, so the object stays new and dirty and the next
            /// Commit inserts it.
            /// </summary>
            public tblVendor(int fkCreatedByAccountId = default(int), string fVendorName = "")
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fVendorName = fVendorName;
            }

            public static List<tblVendor> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.VendorId, sp.fkCreatedByAccountId, sp.fVendorName });
                tblVendor Items = null;
                tblVendor Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblVendor(); Item = Items; }
                    else { Item.Next = new tblVendor(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.VendorId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fVendorName = (string)values[2];
                }
                List<tblVendor> items = new List<tblVendor>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static tblVendor SelectOne(int VendorId)
            {
                // Only VendorId filters here, and the other placeholders are null. Matching rows
                // are still chained, but only the head is returned, or null when nothing matches.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { VendorId, null, null });
                tblVendor Items = null;
                tblVendor Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblVendor(); Item = Items; }
                    else { Item.Next = new tblVendor(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.VendorId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fVendorName = (string)values[2];
                }
                // The dirty flag is cleared only on the returned object.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            public static int Delete(int? VendorId = null, int? fkCreatedByAccountId = null, string fVendorName = null)
            {
                // With a key, rows in seven other tables that reference this vendor are deleted
                // first, and the vendor row last.
                if (VendorId != null)
                {
                    tblCompanyAvailableVendors.Delete(fkVendorId: VendorId);
                    tblCompanySelectedVendors.Delete(fkVendorId: VendorId);
                    tblCompanyVendorSetting.Delete(fkVendorId: VendorId);
                    tblInventoryItem.Delete(fkDefaultVendorId: VendorId);
                    tblPurchaseOrder.Delete(fkVendorId: VendorId);
                    tblVendorContact.Delete(fkVendorId: VendorId);
                    tblVendorProductList.Delete(fkVendorId: VendorId);
                }
                else
                {
                    // Without a key, the matching vendor ids are looked up and each one goes
                    // through the keyed branch, so the rows that reference it are removed too. For
                    // example, Delete(fkCreatedByAccountId: 7) might find vendors 3 and 8, run
                    // Delete(3) and Delete(8), and then the final filtered delete. Delete() with
                    // no arguments reaches every vendor.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, VendorId, fkCreatedByAccountId, fVendorName);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // This runs in both branches with the original filters, and its int result is
                // returned.
                return Manager.Delete(DeleteQuery, VendorId, fkCreatedByAccountId, fVendorName);
            }

            public static int Insert(int? fkCreatedByAccountId = null, string fVendorName = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fVendorName);
            }

            public static int Update(int? VendorId = null, int? fkCreatedByAccountId = null, string fVendorName = null)
            {
                return Manager.Update(UpdateQuery, VendorId, fkCreatedByAccountId, fVendorName);
            }

            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
            };

            [Serializable]
            private class Properties
            {
                public int? VendorId = null;
                public int fkCreatedByAccountId = default(int);
                public string fVendorName = String.Empty;
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            public class SelectParams
            {
                public int? VendorId = null;
                public int? fkCreatedByAccountId = null;
                public string fVendorName = null;
            }

            public void Commit()
            {
                if (Committing) return;
                // A cached account with pending changes forces this vendor to save too.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared up front and set again in the catch if a step throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (fVendorName == null) fVendorName = String.Empty;
                if (Relation.fkCreatedByAccount != null)
                {
                    // A cached account is committed, and its id is cast to int for the
                    // non-nullable key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // With no cached account and a key of 0, the getter caches a blank account,
                    // which is committed here to produce the key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (!IsNewRecord)
                    Update(VendorId, fkCreatedByAccountId, fVendorName);
                else
                {
                    // The returned int is stored as the key without the setter, and the record is
                    // then marked as existing.
                    Property.VendorId = Insert(fkCreatedByAccountId, fVendorName);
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
                    // This is reset even on failure so later commits can run.
                    Committing = false;
                }
            }
        }
    }
}

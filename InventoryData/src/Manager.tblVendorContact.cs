/*
 * Maps rows of the tblVendorContact table to objects that track their own unsaved changes and
 * write them back. SQL templates with positional placeholders go, with argument arrays, to the
 * shared Manager helpers, and the static Select, SelectOne, Delete, Insert and Update methods wrap
 * those calls. Rows loaded from the database are written straight into the private Property
 * holder, while the public setters raise change notifications and set NeedsCommit. Related
 * account, vendor and contact-information objects are loaded lazily and cached in Relation. Commit
 * saves those first, copies their keys into the foreign-key columns, then updates or inserts this
 * row.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblVendorContact : MVC.Model, ItblVendorContact
        {
            /// <summary>
            /// Each condition is true for every row when its placeholder is filled with null, so
            /// all nulls match the whole table. Placeholders {0} to {3} stand for key, account,
            /// vendor and contact information, the order every caller here passes its arguments in.
            /// Delete uses this query to find the keys it then removes one at a time.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
VendorContactId
FROM
[tblVendorContact]
WHERE
({0} is null OR [VendorContactId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkContactInformationId] = {3})
";

            /// <summary>
            /// Uses the same null-means-any filter as IdsQuery, so a call with every filter null
            /// deletes every row.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblVendorContact] WHERE
({0} is null OR [VendorContactId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkContactInformationId] = {3})
";

            /// <summary>
            /// The key column is left out and arrives as Insert's return value; the placeholders
            /// start at {0} with the account id, unlike UpdateQuery.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblVendorContact]
([fkCreatedByAccountId]
,[fkVendorId]
,[fkContactInformationId])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// {0} is the key and appears only in the WHERE clause, so Update must be passed the
            /// key first, then the three foreign keys in column order.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblVendorContact] SET
[fkCreatedByAccountId] = {1}
,[fkVendorId] = {2}
,[fkContactInformationId] = {3}
WHERE
([VendorContactId] = {0})
";

            /// <summary>
            /// The column order here must match ColumnTypes and the values[0] to values[3] casts in
            /// Select and SelectOne.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[VendorContactId]
,[fkCreatedByAccountId]
,[fkVendorId]
,[fkContactInformationId]
FROM
[tblVendorContact]
WHERE
({0} is null OR [VendorContactId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkContactInformationId] = {3})
";

            public int? VendorContactId
            {
                get { return Property.VendorContactId; }
                set
                {
                    // NeedsCommit is raised only on a real change, but the notification below is
                    // sent on every assignment.
                    if (Property.VendorContactId != value) NeedsCommit = true;
                    Property.VendorContactId = value;
                    // Assigning a key marks the object as stored, so the next Commit runs UPDATE;
                    // assigning null makes the next Commit INSERT a new row instead.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("VendorContactId");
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

            public int fkContactInformationId
            {
                get { return Property.fkContactInformationId; }
                set
                {
                    if (Property.fkContactInformationId != value) NeedsCommit = true;
                    Property.fkContactInformationId = value;
                    OnPropertyChanged("fkContactInformationId");
                }
            }

            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    // Loads the account by key on first access and caches it in Relation. A key of
                    // 0 means none was set, so an empty tblAccount is created instead, and Commit
                    // later saves it to obtain a key.
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    // A related object that has no key yet sets the column to 0; Commit writes in
                    // the real key after saving the related object.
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
                    // Same lazy load and cache as fkCreatedByAccount, keyed by fkVendorId.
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

            public tblContactInformation fkContactInformation
            {
                get
                {
                    if (Relation.fkContactInformation != null) return Relation.fkContactInformation;
                    // Same lazy load and cache as fkCreatedByAccount, keyed by
                    // fkContactInformationId.
                    if (fkContactInformationId != default(int)) Relation.fkContactInformation = tblContactInformation.SelectOne(fkContactInformationId); else Relation.fkContactInformation = new tblContactInformation();
                    return Relation.fkContactInformation;
                }
                set
                {
                    if (Relation.fkContactInformation != value) NeedsCommit = true;
                    Relation.fkContactInformation = value;
                    if (value.ContactInformationId.HasValue)
                    {
                        if (fkContactInformationId != value.ContactInformationId.Value) NeedsCommit = true;
                        fkContactInformationId = value.ContactInformationId.Value;
                    }
                    else fkContactInformationId = 0;
                }
            }

            /// <summary>
            /// True until a key is known; Commit uses it to choose between Insert and Update.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so a newly constructed object is saved on Commit; Select and SelectOne
            /// clear it on the objects they load.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Chains the objects built while reading query results; Select flattens the chain into
            /// a list, and SelectOne returns its head.
            /// </summary>
            public tblVendorContact Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Re-entry guard: if saving related objects leads back to this one, the nested Commit
            /// returns at once instead of recursing.
            /// </summary>
            private bool Committing = false;

            public tblVendorContact() { }

            public static List<tblVendorContact> Select(SelectParams sp)
            {
                // An empty result leaves Items null, so the loop below adds nothing and an empty
                // list is returned.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.VendorContactId, sp.fkCreatedByAccountId, sp.fkVendorId, sp.fkContactInformationId });
                tblVendorContact Items = null;
                tblVendorContact Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblVendorContact(); Item = Items; }
                    else { Item.Next = new tblVendorContact(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    // The values are written into Property directly, not through the setters, so
                    // no notifications fire and IsNewRecord is set by hand above.
                    Item.Property.VendorContactId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkVendorId = (int)values[2];
                    Item.Property.fkContactInformationId = (int)values[3];
                }
                List<tblVendorContact> items = new List<tblVendorContact>();
                while (Items != null)
                {
                    // Cleared here because every new object starts with NeedsCommit true; a
                    // freshly loaded row has nothing to save.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static tblVendorContact SelectOne(int VendorContactId)
            {
                // Filters by key alone; the three null filters match anything. Returns null when
                // no row has this key.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { VendorContactId, null, null, null });
                tblVendorContact Items = null;
                tblVendorContact Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblVendorContact(); Item = Items; }
                    else { Item.Next = new tblVendorContact(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.VendorContactId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkVendorId = (int)values[2];
                    Item.Property.fkContactInformationId = (int)values[3];
                }
                // Only the head object has its flag cleared; any further objects reachable through
                // Next keep the initial true.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            public static int Delete(int? VendorContactId = null, int? fkCreatedByAccountId = null, int? fkVendorId = null, int? fkContactInformationId = null)
            {
                // With a key, rows in the two company vendor-contact tables that point at this
                // contact are deleted before the contact itself.
                if (VendorContactId != null)
                {
                    tblCompanyAvailableVendorContacts.Delete(fkVendorContactId: VendorContactId);
                    tblCompanySelectedVendorContacts.Delete(fkVendorContactId: VendorContactId);
                }
                else
                {
                    // Without a key, the other filters select the matching keys and each goes
                    // through the keyed path, so its link rows go too. For example
                    // Delete(fkVendorId: 7) looks up every contact of vendor 7 and calls
                    // Delete(id) for each one.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, VendorContactId, fkCreatedByAccountId, fkVendorId, fkContactInformationId);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // In the unkeyed branch the per-key calls above have already removed the matching
                // rows before this statement runs.
                return Manager.Delete(DeleteQuery, VendorContactId, fkCreatedByAccountId, fkVendorId, fkContactInformationId);
            }

            /// <summary>
            /// Commit stores the returned value as the new VendorContactId.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, int? fkVendorId = null, int? fkContactInformationId = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkVendorId, fkContactInformationId);
            }

            public static int Update(int? VendorContactId = null, int? fkCreatedByAccountId = null, int? fkVendorId = null, int? fkContactInformationId = null)
            {
                return Manager.Update(UpdateQuery, VendorContactId, fkCreatedByAccountId, fkVendorId, fkContactInformationId);
            }

            /// <summary>
            /// Types of the four SelectQuery columns in order; only the key is nullable.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
            };

            /// <summary>
            /// Holds the column values behind the public properties; a null key stands for a row
            /// not yet stored.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? VendorContactId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkVendorId = default(int);
                public int fkContactInformationId = default(int);
            }

            /// <summary>
            /// Cached related objects; null means none is loaded or assigned yet.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblVendor fkVendor = null;
                public tblContactInformation fkContactInformation = null;
            }

            /// <summary>
            /// Filters for Select; any field left null does not restrict the result, so a fresh
            /// instance selects all rows.
            /// </summary>
            public class SelectParams
            {
                public int? VendorContactId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkVendorId = null;
                public int? fkContactInformationId = null;
            }

            public void Commit()
            {
                if (Committing) return;
                // A cached related object with unsaved changes marks this object dirty too, so
                // saving this contact also saves it.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendor != null && Relation.fkVendor.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkContactInformation != null && Relation.fkContactInformation.NeedsCommit) NeedsCommit = true;
                // A stored object that is unchanged and has clean relations needs no write.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before the work starts; the catch block sets it back if anything throws,
                // so a failed commit can be retried.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Related objects are saved first so that they have keys, and each key is then
                // copied into its foreign-key column.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Reached when nothing is cached and the key is 0: reading fkCreatedByAccount
                    // creates an empty tblAccount, which is saved here and its new key used.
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
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                if (Relation.fkContactInformation != null)
                {
                    fkContactInformation.Commit();
                    fkContactInformationId = (int)fkContactInformation.ContactInformationId;
                }
                else if (fkContactInformationId == 0 && fkContactInformation != null)
                {
                    fkContactInformation.Commit();
                    fkContactInformationId = (int)fkContactInformation.ContactInformationId;
                }
                // IsNewRecord picks the statement: UPDATE for a stored row, INSERT for a new one
                // whose key is then kept.
                if (!IsNewRecord)
                    Update(VendorContactId, fkCreatedByAccountId, fkVendorId, fkContactInformationId);
                else
                {
                    Property.VendorContactId = Insert(fkCreatedByAccountId, fkVendorId, fkContactInformationId);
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
                    // Reset even after an exception, so later commits are not skipped.
                    Committing = false;
                }
            }
        }
    }
}

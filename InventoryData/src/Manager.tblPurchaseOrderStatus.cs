/*
 * Maps rows of the tblPurchaseOrderStatus table to objects and back. Static methods fill SQL
 * templates whose numbered placeholders follow the order of the values passed to Manager. Each
 * instance tracks its own state: setters mark it dirty, a lazily loaded account can be attached,
 * and Commit chooses between insert and update. Select and SelectFirst read rows into a chain of
 * objects linked through Next before returning them. Delete removes dependent purchase orders
 * before the status rows themselves.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblPurchaseOrderStatus : MVC.Model, ItblPurchaseOrderStatus
        {
            /// <summary>
            /// Returns only the key column of matching rows, so Delete can find each status whose
            /// purchase orders must go first. Each filter "{n} is null OR column = {n}" drops out
            /// when its value is null, so passing only fSequence 2 filters on that column alone.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PurchaseOrderStatusId
FROM
[tblPurchaseOrderStatus]
WHERE
({0} is null OR [PurchaseOrderStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fPurchaseOrderStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            internal const string DeleteQuery = @"
DELETE FROM [tblPurchaseOrderStatus] WHERE
({0} is null OR [PurchaseOrderStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fPurchaseOrderStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            /// <summary>
            /// Leaves out PurchaseOrderStatusId so the database assigns the key; Commit stores
            /// whatever Manager.Insert returns as the new id.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblPurchaseOrderStatus]
([fkCreatedByAccountId]
,[fPurchaseOrderStatusDescription]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// {0} is the key and appears only in WHERE, while {1} to {3} overwrite every data
            /// column, in the argument order of Update.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblPurchaseOrderStatus] SET
[fkCreatedByAccountId] = {1}
,[fPurchaseOrderStatusDescription] = {2}
,[fSequence] = {3}
WHERE
([PurchaseOrderStatusId] = {0})
";

            internal const string SelectQuery = @"
SELECT
[PurchaseOrderStatusId]
,[fkCreatedByAccountId]
,[fPurchaseOrderStatusDescription]
,[fSequence]
FROM
[tblPurchaseOrderStatus]
WHERE
({0} is null OR [PurchaseOrderStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fPurchaseOrderStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            /// <summary>
            /// Assigning the id also flips IsNewRecord: null makes the next Commit insert, and any
            /// value makes it update the row with that key.
            /// </summary>
            public int? PurchaseOrderStatusId
            {
                get { return Property.PurchaseOrderStatusId; }
                set
                {
                    if (Property.PurchaseOrderStatusId != value) NeedsCommit = true;
                    Property.PurchaseOrderStatusId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("PurchaseOrderStatusId");
                }
            }

            /// <summary>
            /// NeedsCommit is set only when the value differs, but the change event fires on every
            /// assignment; the other column setters follow the same pattern.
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

            public string fPurchaseOrderStatusDescription
            {
                get { return Property.fPurchaseOrderStatusDescription; }
                set
                {
                    if (Property.fPurchaseOrderStatusDescription != value) NeedsCommit = true;
                    Property.fPurchaseOrderStatusDescription = value;
                    OnPropertyChanged("fPurchaseOrderStatusDescription");
                }
            }

            public int fSequence
            {
                get { return Property.fSequence; }
                set
                {
                    if (Property.fSequence != value) NeedsCommit = true;
                    Property.fSequence = value;
                    OnPropertyChanged("fSequence");
                }
            }

            /// <summary>
            /// Returns the cached account, otherwise loads it by id or, for an id of 0, caches a
            /// new empty tblAccount. The setter copies the account's AccountId into
            /// fkCreatedByAccountId, or 0 while the account has no key, so Commit knows to save it
            /// first.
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
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            /// <summary>
            /// Starts true so a constructed object is inserted on its first Commit; Select clears
            /// it on loaded rows.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Public dirty flag; starts true and is cleared by Select for loaded rows and by
            /// Commit just before writing.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Link to the next row, set by Select or SelectFirst while reading results; null ends
            /// the chain.
            /// </summary>
            public tblPurchaseOrderStatus Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            private bool Committing = false;

            public tblPurchaseOrderStatus() { }

            /// <summary>
            /// Writes straight into Property, so no change events fire and IsNewRecord stays true;
            /// a call with no arguments binds to the parameterless constructor instead.
            /// </summary>
            public tblPurchaseOrderStatus(int fkCreatedByAccountId = default(int), string fPurchaseOrderStatusDescription = "", int fSequence = default(int))
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fPurchaseOrderStatusDescription = fPurchaseOrderStatusDescription;
                Property.fSequence = fSequence;
            }

            /// <summary>
            /// Each result row becomes a new object whose fields are written directly, bypassing
            /// the setters. The chain is then walked to fill the list and clear NeedsCommit, which
            /// the constructor left true. No rows gives an empty list. The casts expect values in
            /// ColumnTypes order, with the int and string columns non-null.
            /// </summary>
            public static List<tblPurchaseOrderStatus> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.PurchaseOrderStatusId, sp.fkCreatedByAccountId, sp.fPurchaseOrderStatusDescription, sp.fSequence });
                tblPurchaseOrderStatus Items = null;
                tblPurchaseOrderStatus Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrderStatus(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrderStatus(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.PurchaseOrderStatusId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fPurchaseOrderStatusDescription = (string)values[2];
                    Item.Property.fSequence = (int)values[3];
                }
                List<tblPurchaseOrderStatus> items = new List<tblPurchaseOrderStatus>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Builds the same chain as Select but returns only its head, or null when nothing
            /// matches; only the head has NeedsCommit cleared.
            /// </summary>
            public static tblPurchaseOrderStatus SelectFirst(int? PurchaseOrderStatusId = null, int? fkCreatedByAccountId = null, string fPurchaseOrderStatusDescription = null, int? fSequence = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { PurchaseOrderStatusId, fkCreatedByAccountId, fPurchaseOrderStatusDescription, fSequence });
                tblPurchaseOrderStatus Items = null;
                tblPurchaseOrderStatus Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrderStatus(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrderStatus(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.PurchaseOrderStatusId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fPurchaseOrderStatusDescription = (string)values[2];
                    Item.Property.fSequence = (int)values[3];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// With a key, purchase orders that point at that status are deleted before the status
            /// row, so Delete(5) first calls tblPurchaseOrder.Delete with fkPurchaseOrderStatusId
            /// 5. Without a key, IdsQuery finds each matching id and this method calls itself with
            /// that id alone. The DeleteQuery then runs with the original filters, and its result
            /// is returned.
            /// </summary>
            public static int Delete(int? PurchaseOrderStatusId = null, int? fkCreatedByAccountId = null, string fPurchaseOrderStatusDescription = null, int? fSequence = null)
            {
                if (PurchaseOrderStatusId != null)
                {
                    tblPurchaseOrder.Delete(fkPurchaseOrderStatusId: PurchaseOrderStatusId);
                }
                else
                {
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, PurchaseOrderStatusId, fkCreatedByAccountId, fPurchaseOrderStatusDescription, fSequence);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                return Manager.Delete(DeleteQuery, PurchaseOrderStatusId, fkCreatedByAccountId, fPurchaseOrderStatusDescription, fSequence);
            }

            public static int Insert(int? fkCreatedByAccountId = null, string fPurchaseOrderStatusDescription = null, int? fSequence = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fPurchaseOrderStatusDescription, fSequence);
            }

            public static int Update(int? PurchaseOrderStatusId = null, int? fkCreatedByAccountId = null, string fPurchaseOrderStatusDescription = null, int? fSequence = null)
            {
                return Manager.Update(UpdateQuery, PurchaseOrderStatusId, fkCreatedByAccountId, fPurchaseOrderStatusDescription, fSequence);
            }

            /// <summary>
            /// Expected types of the SelectQuery columns in order; only the key is nullable.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
                typeof(Int32),
            };

            [Serializable]
            private class Properties
            {
                public int? PurchaseOrderStatusId = null;
                public int fkCreatedByAccountId = default(int);
                public string fPurchaseOrderStatusDescription = String.Empty;
                public int fSequence = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            public class SelectParams
            {
                public int? PurchaseOrderStatusId = null;
                public int? fkCreatedByAccountId = null;
                public string fPurchaseOrderStatusDescription = null;
                public int? fSequence = null;
            }

            /// <summary>
            /// Writes an existing row only when it or its cached account is dirty, and always
            /// writes a new one. NeedsCommit is cleared before writing and set back if anything
            /// throws, and the exception is rethrown to the caller.
            /// </summary>
            public void Commit()
            {
                // A commit of this object is already running, so a re-entrant call writes nothing.
                if (Committing) return;
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Replaces a null description with an empty string before the row is written.
                if (fPurchaseOrderStatusDescription == null) fPurchaseOrderStatusDescription = String.Empty;
                // A cached account is committed first so that its key exists before this row
                // refers to it. With no cached account and an id of 0, reading fkCreatedByAccount
                // creates a new account, which is then committed and its key taken.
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
                if (!IsNewRecord)
                    Update(PurchaseOrderStatusId, fkCreatedByAccountId, fPurchaseOrderStatusDescription, fSequence);
                else
                {
                    // Once the insert succeeds, the object counts as existing, so a later Commit
                    // updates the same row.
                    Property.PurchaseOrderStatusId = Insert(fkCreatedByAccountId, fPurchaseOrderStatusDescription, fSequence);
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

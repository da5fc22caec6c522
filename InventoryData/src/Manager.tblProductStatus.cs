/*
 * Maps tblProductStatus rows to a change-tracked object and runs its SQL. The static Select,
 * Delete, Insert and Update pass their arguments to Manager in the order of the numbered
 * placeholders in the query constants. An instance keeps its column values in Property and a
 * loaded account in Relation. Setters raise NeedsCommit when a value differs, and Commit uses that
 * flag and IsNewRecord to choose between UpdateQuery and InsertQuery, committing the related
 * account first so its id fills the foreign key. Delete removes the tblProductProductStatus rows
 * that point at a status before removing the status itself.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProductStatus : MVC.Model, ItblProductStatus
        {
            /// <summary>
            /// Each condition is a filter that a null value switches off: with {2} null, the
            /// description test passes for every row. Delete passes one argument list to this query
            /// and to DeleteQuery, so the placeholder order must stay the same in both.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ProductStatusId
FROM
[tblProductStatus]
WHERE
({0} is null OR [ProductStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fProductStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            internal const string DeleteQuery = @"
DELETE FROM [tblProductStatus] WHERE
({0} is null OR [ProductStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fProductStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            internal const string InsertQuery = @"
INSERT INTO [tblProductStatus]
([fkCreatedByAccountId]
,[fProductStatusDescription]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// Placeholder {0} is the id and appears only in the WHERE clause, so Update takes its
            /// arguments in the same order as SelectQuery even though the SET list starts at {1}.
            /// Every column is rewritten, and Commit passes the whole current row.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblProductStatus] SET
[fkCreatedByAccountId] = {1}
,[fProductStatusDescription] = {2}
,[fSequence] = {3}
WHERE
([ProductStatusId] = {0})
";

            internal const string SelectQuery = @"
SELECT
[ProductStatusId]
,[fkCreatedByAccountId]
,[fProductStatusDescription]
,[fSequence]
FROM
[tblProductStatus]
WHERE
({0} is null OR [ProductStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fProductStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            /// <summary>
            /// Assigning an id marks the object as stored, so the next Commit updates that id.
            /// Assigning null marks it as new, so Commit inserts a row and keeps the id that Insert
            /// returns.
            /// </summary>
            public int? ProductStatusId
            {
                get { return Property.ProductStatusId; }
                set
                {
                    if (Property.ProductStatusId != value) NeedsCommit = true;
                    Property.ProductStatusId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductStatusId");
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

            public string fProductStatusDescription
            {
                get { return Property.fProductStatusDescription; }
                set
                {
                    if (Property.fProductStatusDescription != value) NeedsCommit = true;
                    Property.fProductStatusDescription = value;
                    OnPropertyChanged("fProductStatusDescription");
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
            /// The getter loads the account once and caches it in Relation. With an id of 0 it
            /// caches a fresh tblAccount instead of querying. The setter copies the account's id
            /// into fkCreatedByAccountId, or 0 while the account has none yet.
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

            private bool IsNewRecord = true;

            public bool NeedsCommit = true;

            /// <summary>
            /// Select chains the rows it reads through Next and then copies them into a list; the
            /// links stay set on the returned objects.
            /// </summary>
            public tblProductStatus Next = null;

            /// <summary>
            /// Select, the constructor and Commit write here directly, bypassing the setters, so no
            /// change notification fires and NeedsCommit is left as it is.
            /// </summary>
            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Set while Commit runs, so a Commit call made on this object while one is already in
            /// progress returns at once.
            /// </summary>
            private bool Committing = false;

            public tblProductStatus() { }

            /// <summary>
            /// The values go straight into Property, and IsNewRecord and NeedsCommit keep their
            /// initial true, so the first Commit inserts the row.
            /// </summary>
            public tblProductStatus(int fkCreatedByAccountId = default(int), string fProductStatusDescription = "", int fSequence = default(int))
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fProductStatusDescription = fProductStatusDescription;
                Property.fSequence = fSequence;
            }

            /// <summary>
            /// A null field of sp drops that filter, so an empty SelectParams returns every row.
            /// Every new object starts with NeedsCommit true, so the list pass clears it; a fresh
            /// result therefore commits nothing until a setter changes a value. No rows gives an
            /// empty list.
            /// </summary>
            public static List<tblProductStatus> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.ProductStatusId, sp.fkCreatedByAccountId, sp.fProductStatusDescription, sp.fSequence });
                tblProductStatus Items = null;
                tblProductStatus Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProductStatus(); Item = Items; }
                    else { Item.Next = new tblProductStatus(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ProductStatusId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fProductStatusDescription = (string)values[2];
                    Item.Property.fSequence = (int)values[3];
                }
                List<tblProductStatus> items = new List<tblProductStatus>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// With an id, the tblProductProductStatus rows pointing at that status are deleted
            /// first, then the status. Without an id, the matching ids are read and each one goes
            /// through this method again, so every matched status loses its child rows before the
            /// final DeleteQuery runs with the original filters. If every argument is null, every
            /// filter passes and all rows match.
            /// </summary>
            public static int Delete(int? ProductStatusId = null, int? fkCreatedByAccountId = null, string fProductStatusDescription = null, int? fSequence = null)
            {
                if (ProductStatusId != null)
                {
                    tblProductProductStatus.Delete(fkProductStatusId: ProductStatusId);
                }
                else
                {
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, ProductStatusId, fkCreatedByAccountId, fProductStatusDescription, fSequence);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                return Manager.Delete(DeleteQuery, ProductStatusId, fkCreatedByAccountId, fProductStatusDescription, fSequence);
            }

            public static int Insert(int? fkCreatedByAccountId = null, string fProductStatusDescription = null, int? fSequence = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fProductStatusDescription, fSequence);
            }

            public static int Update(int? ProductStatusId = null, int? fkCreatedByAccountId = null, string fProductStatusDescription = null, int? fSequence = null)
            {
                return Manager.Update(UpdateQuery, ProductStatusId, fkCreatedByAccountId, fProductStatusDescription, fSequence);
            }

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
                public int? ProductStatusId = null;
                public int fkCreatedByAccountId = default(int);
                public string fProductStatusDescription = String.Empty;
                public int fSequence = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            public class SelectParams
            {
                public int? ProductStatusId = null;
                public int? fkCreatedByAccountId = null;
                public string fProductStatusDescription = null;
                public int? fSequence = null;
            }

            /// <summary>
            /// A stored object that is clean returns early, unless its cached account is dirty,
            /// which marks this object dirty too. NeedsCommit is cleared before the writes and set
            /// again if any step throws, so a failed save can be retried.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (fProductStatusDescription == null) fProductStatusDescription = String.Empty;
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // This branch runs when no account is cached and the id is 0. Reading
                    // fkCreatedByAccount then creates an empty tblAccount and caches it; this
                    // branch commits it and stores the id it gets.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (!IsNewRecord)
                    Update(ProductStatusId, fkCreatedByAccountId, fProductStatusDescription, fSequence);
                else
                {
                    // Writing Property directly keeps the returned id from passing through the
                    // setter and raising NeedsCommit.
                    Property.ProductStatusId = Insert(fkCreatedByAccountId, fProductStatusDescription, fSequence);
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

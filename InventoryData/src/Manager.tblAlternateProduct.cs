/*
 * Loads rows of tblAlternateProduct into change-tracked objects and writes them back. The static
 * Select, Insert, Update and Delete methods fill the SQL templates below through Manager, and
 * Select marks every loaded object as existing and clean. Property setters raise PropertyChanged
 * and set NeedsCommit when a value differs, and setting AlternateProductId switches the object
 * between insert and update. Commit first saves the cached or lazily loaded creating account and
 * copies its id into fkCreatedByAccountId. It then runs Update or Insert and stores the new key.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblAlternateProduct : MVC.Model, ItblAlternateProduct
        {
            /// <summary>
            /// Placeholders {0} to {3} take the key, account, original product and alternate
            /// product in that order. A null argument makes its "is null OR" test true, so that
            /// column does not filter, and with all four null every id is returned.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
AlternateProductId
FROM
[tblAlternateProduct]
WHERE
({0} is null OR [AlternateProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkOriginalProductId] = {2})
 AND ({3} is null OR [fkAlternateProductId] = {3})
";

            /// <summary>
            /// Uses the same null-means-any filter as IdsQuery, so a call with every argument null
            /// matches every row in the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblAlternateProduct] WHERE
({0} is null OR [AlternateProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkOriginalProductId] = {2})
 AND ({3} is null OR [fkAlternateProductId] = {3})
";

            /// <summary>
            /// The key column is not listed, so the database supplies it. {0} to {2} are the three
            /// foreign key values, in the order Insert passes them.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblAlternateProduct]
([fkCreatedByAccountId]
,[fkOriginalProductId]
,[fkAlternateProductId])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// {0} is the key in the WHERE clause and {1} to {3} are the new values, which is why
            /// Update and Commit pass the key as the first argument.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblAlternateProduct] SET
[fkCreatedByAccountId] = {1}
,[fkOriginalProductId] = {2}
,[fkAlternateProductId] = {3}
WHERE
([AlternateProductId] = {0})
";

            /// <summary>
            /// The column order here must match ColumnTypes and the values[0] to values[3] reads in
            /// Select.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[AlternateProductId]
,[fkCreatedByAccountId]
,[fkOriginalProductId]
,[fkAlternateProductId]
FROM
[tblAlternateProduct]
WHERE
({0} is null OR [AlternateProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkOriginalProductId] = {2})
 AND ({3} is null OR [fkAlternateProductId] = {3})
";

            public int? AlternateProductId
            {
                get { return Property.AlternateProductId; }
                set
                {
                    // The new value is compared with the stored one, so writing an equal value
                    // leaves NeedsCommit as it was.
                    if (Property.AlternateProductId != value) NeedsCommit = true;
                    Property.AlternateProductId = value;
                    // A null key marks the object as new, so the next Commit inserts. Any value
                    // marks it as existing, so Commit updates the row with that key.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("AlternateProductId");
                }
            }

            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {
                    // Only a differing value sets NeedsCommit; no setter ever clears it, which
                    // only Select and Commit do.
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            public int fkOriginalProductId
            {
                get { return Property.fkOriginalProductId; }
                set
                {
                    if (Property.fkOriginalProductId != value) NeedsCommit = true;
                    Property.fkOriginalProductId = value;
                    OnPropertyChanged("fkOriginalProductId");
                }
            }

            public int fkAlternateProductId
            {
                get { return Property.fkAlternateProductId; }
                set
                {
                    if (Property.fkAlternateProductId != value) NeedsCommit = true;
                    Property.fkAlternateProductId = value;
                    OnPropertyChanged("fkAlternateProductId");
                }
            }

            /// <summary>
            /// The getter queries the account once and caches it in Relation. When
            /// fkCreatedByAccountId is 0 it caches a new, unsaved tblAccount instead. The setter
            /// keeps the id in step with the object: an account with no AccountId yet sets the id
            /// to 0, and Commit later replaces that 0 with the id the account receives when it is
            /// committed.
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
            /// This stays true until the object holds a key from the database, and Commit uses it
            /// to choose Insert over Update.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// It starts true so that a newly built object is written on its first Commit, while
            /// Select clears it for loaded rows.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// This links objects while Select builds its result, and Select follows the chain once
            /// to fill the returned list.
            /// </summary>
            public tblAlternateProduct Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// This is set during Commit, so a Commit reached again through related objects returns
            /// at once instead of recursing.
            /// </summary>
            private bool Committing = false;

            public tblAlternateProduct() { }

            /// <summary>
            /// The values go straight into Property, so no PropertyChanged is raised and
            /// NeedsCommit keeps its initial true. AlternateProductId stays null, so Commit will
            /// insert.
            /// </summary>
            public tblAlternateProduct(int fkCreatedByAccountId = default(int), int fkOriginalProductId = default(int), int fkAlternateProductId = default(int))
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkOriginalProductId = fkOriginalProductId;
                Property.fkAlternateProductId = fkAlternateProductId;
            }

            /// <summary>
            /// Rows from SelectQuery are chained through Next in result order and then copied into
            /// a list; no rows gives an empty list. Fields are set on Property directly, so no
            /// events fire while loading.
            /// </summary>
            public static List<tblAlternateProduct> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.AlternateProductId, sp.fkCreatedByAccountId, sp.fkOriginalProductId, sp.fkAlternateProductId });
                tblAlternateProduct Items = null;
                tblAlternateProduct Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblAlternateProduct(); Item = Items; }
                    else { Item.Next = new tblAlternateProduct(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.AlternateProductId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkOriginalProductId = (int)values[2];
                    Item.Property.fkAlternateProductId = (int)values[3];
                }
                List<tblAlternateProduct> items = new List<tblAlternateProduct>();
                while (Items != null)
                {
                    // This is cleared after loading, because values just read match the database
                    // and the first Commit should write nothing.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static int Delete(int? AlternateProductId = null, int? fkCreatedByAccountId = null, int? fkOriginalProductId = null, int? fkAlternateProductId = null)
            {
                if (AlternateProductId != null)
                {
                    tblAlternateProduct.Delete(fkAlternateProductId: AlternateProductId);
                }
                else
                {
                    // With no key given, the matching ids are looked up with the same filters, and
                    // each one is passed back to Delete by key before the filtered DELETE runs.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, AlternateProductId, fkCreatedByAccountId, fkOriginalProductId, fkAlternateProductId);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // Returns the count that Manager.Delete reports for the filtered DELETE.
                return Manager.Delete(DeleteQuery, AlternateProductId, fkCreatedByAccountId, fkOriginalProductId, fkAlternateProductId);
            }

            public static int Insert(int? fkCreatedByAccountId = null, int? fkOriginalProductId = null, int? fkAlternateProductId = null)
            {
                // Commit stores the value returned here as the new record's key.
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkOriginalProductId, fkAlternateProductId);
            }

            public static int Update(int? AlternateProductId = null, int? fkCreatedByAccountId = null, int? fkOriginalProductId = null, int? fkAlternateProductId = null)
            {
                return Manager.Update(UpdateQuery, AlternateProductId, fkCreatedByAccountId, fkOriginalProductId, fkAlternateProductId);
            }

            /// <summary>
            /// There is one entry for each SelectQuery column, in order: the key is nullable and
            /// the other three are plain ints.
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
                public int? AlternateProductId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkOriginalProductId = default(int);
                public int fkAlternateProductId = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            /// <summary>
            /// Each field defaults to null, which means no filter on that column, so only the
            /// fields that should match need to be set.
            /// </summary>
            public class SelectParams
            {
                public int? AlternateProductId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkOriginalProductId = null;
                public int? fkAlternateProductId = null;
            }

            public void Commit()
            {
                if (Committing) return;
                // A clean record still commits when its cached account has unsaved changes.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                // An existing clean record stops here, while a new record always continues.
                if (!IsNewRecord && !NeedsCommit) return;
                // This is cleared before the writes. The catch block sets it back if any step
                // throws, so a failed save can be tried again.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // The cached account is committed first, so its id exists before this row refers
                // to it.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // This branch runs only when no account is cached and the id is 0. Reading
                    // fkCreatedByAccount here caches a new unsaved tblAccount, which is then
                    // committed and its id copied in.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (!IsNewRecord)
                    Update(AlternateProductId, fkCreatedByAccountId, fkOriginalProductId, fkAlternateProductId);
                else
                {
                    // The key is assigned to Property directly, so no PropertyChanged is raised
                    // and NeedsCommit is not set again.
                    Property.AlternateProductId = Insert(fkCreatedByAccountId, fkOriginalProductId, fkAlternateProductId);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // This is restored so that the record still counts as unsaved and a later
                    // Commit tries again.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // This is always reset, even on failure, so the re-entry guard does not block
                    // later commits.
                    Committing = false;
                }
            }
        }
    }
}

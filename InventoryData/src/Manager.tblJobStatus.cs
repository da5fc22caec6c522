/*
 * Maps rows of the tblJobStatus table to objects and back. The static Select, SelectOne, Insert,
 * Update and Delete methods fill the positional placeholders in the SQL templates below. Each
 * instance tracks its edits through NeedsCommit and IsNewRecord and writes itself back with
 * Commit. Rows read by Select or SelectOne come back marked as existing and unchanged, so Commit
 * on them does nothing until a property changes. Commit first commits any related account so its
 * id can be stored as the foreign key, then runs Update for an existing row or Insert for a new
 * one, keeping Insert's return value as JobStatusId.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblJobStatus : MVC.Model, ItblJobStatus
        {
            /// <summary>
            /// Each {n} takes the argument at index n, and a null argument turns its clause into
            /// true, so that filter is skipped. Delete uses this query to find the ids that match
            /// its other filters.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
JobStatusId
FROM
[tblJobStatus]
WHERE
({0} is null OR [JobStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fJobStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            /// <summary>
            /// This uses the same null-means-any filtering as IdsQuery, so a call with every
            /// argument null matches every row.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblJobStatus] WHERE
({0} is null OR [JobStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fJobStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            /// <summary>
            /// JobStatusId is not supplied here; Commit stores the value Insert returns as the new
            /// JobStatusId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblJobStatus]
([fkCreatedByAccountId]
,[fJobStatusDescription]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// {0} is the id and appears only in WHERE, which matches Update's parameter order with
            /// JobStatusId first. There is no "is null" escape here, so only the row with that id
            /// is targeted.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblJobStatus] SET
[fkCreatedByAccountId] = {1}
,[fJobStatusDescription] = {2}
,[fSequence] = {3}
WHERE
([JobStatusId] = {0})
";

            /// <summary>
            /// The column order must agree with ColumnTypes and with the values[0..3] casts in
            /// Select and SelectOne.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[JobStatusId]
,[fkCreatedByAccountId]
,[fJobStatusDescription]
,[fSequence]
FROM
[tblJobStatus]
WHERE
({0} is null OR [JobStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fJobStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";

            public int? JobStatusId
            {
                get { return Property.JobStatusId; }
                // Assigning null marks the object as new, so the next Commit inserts; assigning a
                // value marks it as existing, so Commit updates that id. NeedsCommit is raised
                // only when the value actually differs.
                set
                {
                    if (Property.JobStatusId != value) NeedsCommit = true;
                    Property.JobStatusId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("JobStatusId");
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

            public string fJobStatusDescription
            {
                get { return Property.fJobStatusDescription; }
                set
                {
                    if (Property.fJobStatusDescription != value) NeedsCommit = true;
                    Property.fJobStatusDescription = value;
                    OnPropertyChanged("fJobStatusDescription");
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

            public tblAccount fkCreatedByAccount
            {
                get
                {
                    // Returns the cached account if there is one. Otherwise it loads the account
                    // by fkCreatedByAccountId or, when that key is 0, caches a new empty
                    // tblAccount. The getter therefore never returns null, and reading it fills
                    // Relation, which changes the path Commit takes.
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    // Copying the account's id keeps fkCreatedByAccountId in step with the object.
                    // An account without an id resets the key to 0, and Commit fills it once that
                    // account is committed.
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            /// <summary>
            /// True until the object is loaded, given a JobStatusId or inserted; Commit uses it to
            /// choose Insert over Update.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so a newly built object is written on Commit. Select and SelectOne clear
            /// it on loaded rows, and the setters raise it again on a change.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links the objects built by Select and SelectOne into a chain in result order.
            /// </summary>
            public tblJobStatus Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Makes a nested call to Commit, made while a commit is already running on this
            /// object, return at once.
            /// </summary>
            private bool Committing = false;

            public tblJobStatus() { }

            /// <summary>
            /// Writes the fields directly rather than through the setters, so no change
            /// notifications are raised. IsNewRecord and NeedsCommit keep their initial true
            /// values, so the first Commit inserts the row.
            /// </summary>
            public tblJobStatus(int fkCreatedByAccountId = default(int), string fJobStatusDescription = "", int fSequence = default(int))
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fJobStatusDescription = fJobStatusDescription;
                Property.fSequence = fSequence;
            }

            public static List<tblJobStatus> Select(SelectParams sp)
            {
                // The arguments follow the SelectQuery placeholder order, and a null field in
                // SelectParams drops that filter.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.JobStatusId, sp.fkCreatedByAccountId, sp.fJobStatusDescription, sp.fSequence });
                tblJobStatus Items = null;
                tblJobStatus Item = null;
                // Each result row becomes a new object appended to the Next chain. For rows A, B
                // and C the chain is A→B→C, and the list built below is [A, B, C].
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblJobStatus(); Item = Items; }
                    else { Item.Next = new tblJobStatus(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.JobStatusId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fJobStatusDescription = (string)values[2];
                    Item.Property.fSequence = (int)values[3];
                }
                List<tblJobStatus> items = new List<tblJobStatus>();
                // Walks the chain, clearing the NeedsCommit that the field initializer set to
                // true, so loaded rows stay unchanged until edited.
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static tblJobStatus SelectOne(int JobStatusId)
            {
                // Only the id filter is set; the three nulls skip their clauses.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { JobStatusId, null, null, null });
                tblJobStatus Items = null;
                tblJobStatus Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblJobStatus(); Item = Items; }
                    else { Item.Next = new tblJobStatus(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.JobStatusId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fJobStatusDescription = (string)values[2];
                    Item.Property.fSequence = (int)values[3];
                }
                // Returns null when no row matches. Otherwise it returns the first row's object,
                // and only that object is marked unchanged.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            public static int Delete(int? JobStatusId = null, int? fkCreatedByAccountId = null, string fJobStatusDescription = null, int? fSequence = null)
            {
                // With an id, the tblJob rows that refer to this status through fkJobStatusId are
                // deleted before the status row itself.
                if (JobStatusId != null)
                {
                    tblJob.Delete(fkJobStatusId: JobStatusId);
                }
                else
                {
                    // Without an id, the ids matching the other filters are looked up, and each
                    // one is deleted through the id branch above, so its tblJob rows go first.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, JobStatusId, fkCreatedByAccountId, fJobStatusDescription, fSequence);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // The returned count comes from this final statement alone, not from the recursive
                // deletes.
                return Manager.Delete(DeleteQuery, JobStatusId, fkCreatedByAccountId, fJobStatusDescription, fSequence);
            }

            public static int Insert(int? fkCreatedByAccountId = null, string fJobStatusDescription = null, int? fSequence = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fJobStatusDescription, fSequence);
            }

            public static int Update(int? JobStatusId = null, int? fkCreatedByAccountId = null, string fJobStatusDescription = null, int? fSequence = null)
            {
                return Manager.Update(UpdateQuery, JobStatusId, fkCreatedByAccountId, fJobStatusDescription, fSequence);
            }

            /// <summary>
            /// Lists the SelectQuery column types in order; the casts in Select and SelectOne rely
            /// on this order.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
                typeof(Int32),
            };

            /// <summary>
            /// Backing store for the column properties; Select and SelectOne write here directly to
            /// bypass change tracking.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? JobStatusId = null;
                public int fkCreatedByAccountId = default(int);
                public string fJobStatusDescription = String.Empty;
                public int fSequence = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            /// <summary>
            /// Filters for Select; every field left null is ignored by the query, so a new instance
            /// selects all rows.
            /// </summary>
            public class SelectParams
            {
                public int? JobStatusId = null;
                public int? fkCreatedByAccountId = null;
                public string fJobStatusDescription = null;
                public int? fSequence = null;
            }

            public void Commit()
            {
                if (Committing) return;
                // An edited related account makes this object need a commit too, so the account is
                // saved below.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                // A new record is always written; an existing record with no changes is skipped.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before writing; the catch sets it back if any step throws, so a later
                // Commit tries again.
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (fJobStatusDescription == null) fJobStatusDescription = String.Empty;
                // A cached account, whether loaded or assigned, is committed first so its
                // AccountId exists and can be copied into the foreign key.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Reached with no cached account and a key of 0. Reading fkCreatedByAccount
                    // creates an empty tblAccount here, which is committed, and its new id becomes
                    // the key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (!IsNewRecord)
                    Update(JobStatusId, fkCreatedByAccountId, fJobStatusDescription, fSequence);
                else
                {
                    // Writing Property directly stores the new id without the setter's
                    // notification; IsNewRecord is then cleared by hand so the next Commit
                    // updates.
                    Property.JobStatusId = Insert(fkCreatedByAccountId, fJobStatusDescription, fSequence);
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

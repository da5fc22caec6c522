/*
 * Maps rows of the Panel, PanelOperation and PanelSelector tables to model objects, and holds the
 * SQL text for the Printer table. Static methods pass SQL templates and filter values to
 * Manager.Select, Insert, Update and Delete, and a null filter leaves its column unconstrained
 * through the "{n} is null OR" pattern. Loaded rows are chained through Next, then flattened into
 * a list with NeedsCommit cleared. Commit writes an object as an insert or an update according to
 * IsNewRecord, then copies its key into any loaded child rows and commits them. Delete removes
 * dependent child rows before the parent row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Equin.ApplicationFramework;

namespace UserData
{
    public partial class Manager
    {
        public partial class Panel : MVC.Model, IPanel
        {
            /// <summary>
            /// Holds the column values. Items and BindingListItems are NonSerialized, so
            /// serialization carries only the id and the two text columns.
            /// </summary>
            [Serializable] private class Properties
            {
                [NonSerialized] public List<Panel> Items;
                [NonSerialized] public BindingListView<Panel> BindingListItems;
                public int? PanelId = null;
                public string PanelCode = string.Empty;
                public string PanelDescription = string.Empty;
            }
            /// <summary>
            /// A JobPanels value of null means the child list was never loaded, and Commit then
            /// skips the children entirely.
            /// </summary>
            [Serializable] private class Relations
            {
                public List<JobPanel> JobPanels = null;
            }

            #region Static Methods
            /// <summary>
            /// Gives the type of each result column in query order: the id, then code and
            /// description. The row[0], row[1] and row[2] casts in the Select methods rely on this
            /// order.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(string), typeof(string) };

            /// <summary>
            /// A field left null adds no filter on its column. For example, setting only PanelCode
            /// = "A" selects every panel whose code is "A".
            /// </summary>
            public class SelectParams
            {
                public int? PanelId = null;
                public string PanelCode = null;
                public string PanelDescription = null;
            }

            /// <summary>
            /// Builds one Panel per result row, linked through Next, then walks that chain into a
            /// list. An empty result never creates a head, so the method returns an empty list.
            /// </summary>
            public static List<Panel> Select(SelectParams sp)
            {
                int? PanelId = sp.PanelId;
                string PanelCode = sp.PanelCode;
                string PanelDescription = sp.PanelDescription;

                // The three values fill the {0}, {1} and {2} placeholders of the query in this
                // order.
                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelId, PanelCode, PanelDescription);
                Panel first = null;
                Panel curr = null;
                foreach (object[] row in result)
                {
                    // curr is null only for the first row. Each later row is appended to the tail
                    // through Next.
                    if (curr == null)
                    {
                        first = new Panel();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new Panel();
                        curr = curr.Next;
                    }
                    // Marks the object as an existing row, so a later Commit issues an Update
                    // rather than an Insert.
                    curr.IsNewRecord = false;
                    // These are direct casts, so row[0] must hold a boxed int and the other
                    // columns strings, as ColumnTypes declares.
                    curr.Property.PanelId = (int)row[0];
                    curr.Property.PanelCode = (string)row[1];
                    curr.Property.PanelDescription = (string)row[2];
                }
                // The second pass clears NeedsCommit on every loaded object, so a freshly read
                // panel counts as unchanged. Three rows come back as a list of three, in query
                // order.
                List<Panel> rows = new List<Panel>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    rows.Add(first);
                    first = first.Next;
                }
                return rows;
            }

            /// <summary>
            /// Builds objects for every matching row but returns only the head. The rest stay
            /// reachable through Next, and only the head has NeedsCommit cleared.
            /// </summary>
            public static Panel SelectFirst(int? PanelId = null, string PanelCode = null, string PanelDescription = null)
            {

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelId, PanelCode, PanelDescription);
                Panel first = null;
                Panel curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new Panel();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new Panel();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelId = (int)row[0];
                    curr.Property.PanelCode = (string)row[1];
                    curr.Property.PanelDescription = (string)row[2];
                }
                // With no matching row, first is still null and the method returns null.
                if (first != null) first.NeedsCommit = false;
                if (first != null)
                    return first;
                else
                    return null;
            }

            /// <summary>
            /// Runs caller-supplied SQL with the same three parameters. Its columns must come back
            /// in ColumnTypes order, or the casts below fail.
            /// </summary>
            public static List<Panel> SelectWithQuery(string query, int? PanelId = null, string PanelCode = null, string PanelDescription = null)
            {
                List<object[]> result = Manager.Select(query, ColumnTypes, PanelId, PanelCode, PanelDescription);
                Panel first = null;
                Panel curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new Panel();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new Panel();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelId = (int)row[0];
                    curr.Property.PanelCode = (string)row[1];
                    curr.Property.PanelDescription = (string)row[2];
                }
                List<Panel> rows = new List<Panel>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    rows.Add(first);
                    first = first.Next;
                }
                return rows;
            }

            /// <summary>
            /// Filters only on the id; passing null for code and description leaves those columns
            /// unconstrained. Returns null when no row has this id.
            /// </summary>
            public static Panel SelectOne(int PanelId)
            {

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelId, null, null);
                Panel first = null;
                Panel curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new Panel();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new Panel();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelId = (int)row[0];
                    curr.Property.PanelCode = (string)row[1];
                    curr.Property.PanelDescription = (string)row[2];
                }
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            /// <summary>
            /// Deleting by id first removes the JobPanel rows that reference this panel, then the
            /// panel row itself. Without an id, the matching ids are looked up and each one is
            /// deleted through this method, so every matched panel gets its JobPanels removed
            /// before the final bulk DELETE. The rows removed by those calls are added to its count.
            /// </summary>
            public static int Delete(int? PanelId = null, string PanelCode = null, string PanelDescription = null)
            {
                // Collects the counts returned by the per-id recursive calls on the path without
                // an id.
                int deleted = 0;
                if (PanelId.HasValue)
                {
                    JobPanel.Delete(PanelId: PanelId);
                }
                else
                {
                    // PanelId is null on this branch, so {0} drops the id filter. With every
                    // argument null the WHERE clause is true for all rows, and every panel is
                    // deleted one id at a time.
                    List<object[]> result = Manager.Select(IdsQuery, new Type[] { typeof(int) }, PanelId, PanelCode, PanelDescription);
                    foreach (object[] row in result)
                    {
                        int pkey_PanelId = (int)row[0];
                        // For example, Delete(PanelCode: "A") matching ids 4 and 7 calls Delete(4)
                        // and Delete(7), and each of those removes its JobPanels before its own
                        // row.
                        deleted += Panel.Delete(PanelId: pkey_PanelId);
                    }
                }
                return deleted + Manager.Delete(DeleteQuery, PanelId, PanelCode, PanelDescription);
            }
            /// <summary>
            /// Commit stores the returned int as the new PanelId.
            /// </summary>
            public static int Insert(string PanelCode = null, string PanelDescription = null)
            {
                return Manager.Insert(InsertQuery, PanelCode, PanelDescription);
            }
            /// <summary>
            /// PanelId fills {0} in the WHERE clause, and code and description fill the SET values.
            /// </summary>
            public static int Update(int? PanelId = null, string PanelCode = null, string PanelDescription = null)
            {
                return Manager.Update(UpdateQuery, PanelId, PanelCode, PanelDescription);
            }
            #endregion

            #region Public Interface
            public void Commit()
            {
                // Committing guards against re-entry when a child's Commit reaches back to this
                // parent. It is reset even when Update or Insert throws, so a later Commit on this
                // instance runs again.
                if (Committing) return;
                // A parent that is unchanged is still written when any loaded child needs a
                // commit. This lets child edits reach the database through the parent's Commit.
                if (NeedsCommit == false)
                {
                    if (Relation.JobPanels != null)
                    {
                        foreach (JobPanel c in Relation.JobPanels)
                        {
                            if (c.NeedsCommit)
                            {
                                NeedsCommit = true;
                                break;
                            }
                        }
                    }
                }
                // Existing records with nothing pending stop here. New records are always written,
                // even if no field was changed.
                if (IsNewRecord == false && NeedsCommit == false) return;
                // The flag is cleared before the writes. The catch block sets it back if a write
                // throws.
                NeedsCommit = false;
                Committing = true;
                try
                {

                // Null text becomes an empty string, and text longer than 50 characters is cut to
                // its first 50. A 60-character code is saved as characters 1 to 50.
                if (PanelCode == null) PanelCode = string.Empty;
                if (PanelCode != null && PanelCode.Length > 50) PanelCode = PanelCode.Substring(0, 50);
                if (PanelDescription == null) PanelDescription = string.Empty;
                if (PanelDescription != null && PanelDescription.Length > 50) PanelDescription = PanelDescription.Substring(0, 50);

                if (IsNewRecord == false)
                {
                    // An existing record is expected to carry an id. A null PanelId would make
                    // this cast throw InvalidOperationException.
                    Update(PanelId: (int)PanelId, PanelCode: PanelCode, PanelDescription: PanelDescription);
                }
                else
                {
                    // The id returned by Insert is written straight to the backing field, which
                    // skips the property setter and its change notification.
                    Property.PanelId = Insert(PanelCode: PanelCode, PanelDescription: PanelDescription);
                    IsNewRecord = false;
                }
                // Only a child list that has already been loaded is committed. Reading JobPanels
                // here cannot trigger a load, because Relation.JobPanels is known to be non-null.
                if (Relation.JobPanels != null)
                {
                    foreach (JobPanel c in JobPanels)
                    {
                        // The parent is inserted before this loop runs, so a new parent's
                        // generated id exists before any child is given it.
                        c.PanelId = (int)PanelId;
                        c.Commit();
                    }
                }
                }
                catch
                {
                    // Restores the pending flag so that a later Commit retries the write, then
                    // rethrows the original exception.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }
            #endregion
        }
        /// <summary>
        /// A row of the PanelOperation table, holding an id and a description, together with its
        /// lazily loaded JobPanel children.
        /// </summary>
        [Serializable]
        public class PanelOperation : MVC.Model, IPanelOperation
        {
            /// <summary>
            /// Starts as true, so a new object is pending. The Select methods clear it on loaded
            /// rows.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Links the objects built from one result set. The Select methods walk this chain to
            /// build their returned list.
            /// </summary>
            public PanelOperation Next = null;

            [Serializable] private class Properties
            {
                [NonSerialized] public List<PanelOperation> Items;
                [NonSerialized] public BindingListView<PanelOperation> BindingListItems;
                public int? PanelOperationId = null;
                public string OperationDescription = string.Empty;
            }
            [Serializable] private class Relations
            {
                public List<JobPanel> JobPanels = null;
            }

            /// <summary>
            /// Starts as true, so the first Commit inserts. The Select methods and a non-null id
            /// assignment set it to false.
            /// </summary>
            private bool IsNewRecord = true;
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            /// <summary>
            /// Set while a Commit on this object is running, so a nested Commit call on the same
            /// object returns immediately.
            /// </summary>
            private bool Committing = false;

            public PanelOperation()
            {
            }

            /// <summary>
            /// A call with no arguments binds to the parameterless constructor, because C# prefers
            /// the overload that needs no default values. This one runs only when a description is
            /// passed.
            /// </summary>
            public PanelOperation(string OperationDescription = "")
            {
                Property.OperationDescription = OperationDescription;
            }

            #region Static Methods
            /// <summary>
            /// Uses the same filters as SelectQuery but returns only ids. Delete uses it to find
            /// matching rows so their JobPanels can be removed first.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PanelOperationId
FROM
[PanelOperation]
WHERE
({0} is null OR [PanelOperationId] = {0})
 AND ({1} is null OR [OperationDescription] = {1})
";
            /// <summary>
            /// With both parameters null the WHERE clause matches every row in the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [PanelOperation] WHERE
({0} is null OR [PanelOperationId] = {0})
 AND ({1} is null OR [OperationDescription] = {1})
";
            /// <summary>
            /// Supplies only the description. Commit takes the row's id from the value Insert
            /// returns.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [PanelOperation]
([OperationDescription])
VALUES
(
{0}
)

";
            /// <summary>
            /// {0} is the id in WHERE and {1} is the new description. There is no null check on
            /// {0}, so a null id matches no row under SQL comparison rules.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [PanelOperation] SET
[OperationDescription] = {1}
WHERE
([PanelOperationId] = {0})
";
            /// <summary>
            /// Selects the id and the description, in the order listed in ColumnTypes.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PanelOperationId]
,[OperationDescription]
FROM
[PanelOperation]
WHERE
({0} is null OR [PanelOperationId] = {0})
 AND ({1} is null OR [OperationDescription] = {1})
";
            /// <summary>
            /// The row[0] cast expects an int and the row[1] cast expects a string.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(string) };

            public class SelectParams
            {
                public int? PanelOperationId = null;
                public string OperationDescription = null;
            }

            /// <summary>
            /// Passes both filters, where null means no filter. The result is one clean object per
            /// row, in query order.
            /// </summary>
            public static List<PanelOperation> Select(SelectParams sp)
            {
                int? PanelOperationId = sp.PanelOperationId;
                string OperationDescription = sp.OperationDescription;

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelOperationId, OperationDescription);
                PanelOperation first = null;
                PanelOperation curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelOperation();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelOperation();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelOperationId = (int)row[0];
                    curr.Property.OperationDescription = (string)row[1];
                }
                List<PanelOperation> rows = new List<PanelOperation>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    rows.Add(first);
                    first = first.Next;
                }
                return rows;
            }

            /// <summary>
            /// Returns the first matching row, or null. Later rows remain chained from it through
            /// Next, and they keep the NeedsCommit value true set at construction.
            /// </summary>
            public static PanelOperation SelectFirst(int? PanelOperationId = null, string OperationDescription = null)
            {

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelOperationId, OperationDescription);
                PanelOperation first = null;
                PanelOperation curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelOperation();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelOperation();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelOperationId = (int)row[0];
                    curr.Property.OperationDescription = (string)row[1];
                }
                if (first != null) first.NeedsCommit = false;
                if (first != null)
                    return first;
                else
                    return null;
            }

            /// <summary>
            /// As in Select, rows loaded here are marked as existing records. A later Commit on one
            /// of them updates the existing row. The custom query
            /// must return columns in the same order as ColumnTypes.
            /// </summary>
            public static List<PanelOperation> SelectWithQuery(string query, int? PanelOperationId = null, string OperationDescription = null)
            {
                List<object[]> result = Manager.Select(query, ColumnTypes, PanelOperationId, OperationDescription);
                PanelOperation first = null;
                PanelOperation curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelOperation();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelOperation();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelOperationId = (int)row[0];
                    curr.Property.OperationDescription = (string)row[1];
                }
                List<PanelOperation> rows = new List<PanelOperation>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    rows.Add(first);
                    first = first.Next;
                }
                return rows;
            }

            /// <summary>
            /// Returns null when no row has this id.
            /// </summary>
            public static PanelOperation SelectOne(int PanelOperationId)
            {

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelOperationId, null);
                PanelOperation first = null;
                PanelOperation curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelOperation();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelOperation();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelOperationId = (int)row[0];
                    curr.Property.OperationDescription = (string)row[1];
                }
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            /// <summary>
            /// With an id, the JobPanel rows that reference it are deleted, then the row itself.
            /// Without an id, each matching id is deleted through this method, and the counts from
            /// those calls are added to the final DELETE's count.
            /// </summary>
            public static int Delete(int? PanelOperationId = null, string OperationDescription = null)
            {
                int deleted = 0;
                if (PanelOperationId.HasValue)
                {
                    JobPanel.Delete(PanelOperationId: PanelOperationId);
                }
                else
                {
                    // PanelOperationId is null on this branch, so only OperationDescription
                    // filters the ids.
                    List<object[]> result = Manager.Select(IdsQuery, new Type[] { typeof(int) }, PanelOperationId, OperationDescription);
                    foreach (object[] row in result)
                    {
                        int pkey_PanelOperationId = (int)row[0];
                        deleted += PanelOperation.Delete(PanelOperationId: pkey_PanelOperationId);
                    }
                }
                return deleted + Manager.Delete(DeleteQuery, PanelOperationId, OperationDescription);
            }
            /// <summary>
            /// The returned int becomes the new PanelOperationId in Commit.
            /// </summary>
            public static int Insert(string OperationDescription = null)
            {
                return Manager.Insert(InsertQuery, OperationDescription);
            }
            /// <summary>
            /// Update writes the description to the row whose id matches {0}.
            /// </summary>
            public static int Update(int? PanelOperationId = null, string OperationDescription = null)
            {
                return Manager.Update(UpdateQuery, PanelOperationId, OperationDescription);
            }
            #endregion

            #region Public Interface
            /// <summary>
            /// The backing list is NonSerialized. After deserialization it is null, and the first
            /// access creates a new empty list.
            /// </summary>
            public List<PanelOperation> Items { get { if (Property.Items == null) Property.Items = new List<PanelOperation>(); return Property.Items; } }
            /// <summary>
            /// The view wraps the list that Items returns, which is created first if needed.
            /// </summary>
            public BindingListView<PanelOperation> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<PanelOperation>(Items); return Property.BindingListItems; } }
            public int? PanelOperationId
            {
                get { return Property.PanelOperationId; }
                set
                {
                    // Marks the object pending only when it is currently clean and the id actually
                    // changes.
                    if (NeedsCommit == false && Property.PanelOperationId != value) NeedsCommit = true;
                    Property.PanelOperationId = value;
                    // Setting null turns the object back into a new record, so the next Commit
                    // inserts. Setting an id such as 5 makes the next Commit update row 5.
                    if (value == null) IsNewRecord = true;
                    else IsNewRecord = false;
                    OnPropertyChanged("PanelOperationId");
                }
            }
            /// <summary>
            /// String inequality compares by value, so assigning the same text leaves NeedsCommit
            /// unchanged, while any different text marks it pending.
            /// </summary>
            public string OperationDescription { get => Property.OperationDescription; set { if (Property.OperationDescription != value) NeedsCommit = true; Property.OperationDescription = value; OnPropertyChanged("OperationDescription"); } }
            //
            // Relations
            //
            public List<JobPanel> JobPanels
            {
                // Loads the children on first access and caches them in Relation.JobPanels. Later
                // reads return the cached list without querying again.
                get
                {
                    if (Relation.JobPanels != null)
                        return Relation.JobPanels;
                    else
                    {
                        // An object without an id gets an empty list. That list stays cached after
                        // a later Insert gives the object an id.
                        if (PanelOperationId.HasValue)
                            Relation.JobPanels = JobPanel.Select(new JobPanel.SelectParams { PanelOperationId = PanelOperationId });
                        else
                            Relation.JobPanels = new List<JobPanel>();
                        return Relation.JobPanels;
                    }
                }
            }

            public void Commit()
            {
                // Returns immediately when a Commit on this object is already in progress, which
                // stops a child's Commit from re-entering its parent.
                if (Committing) return;
                // A clean object is still written when any loaded JobPanel needs a commit.
                if (NeedsCommit == false)
                {
                    if (Relation.JobPanels != null)
                    {
                        foreach (JobPanel c in Relation.JobPanels)
                        {
                            if (c.NeedsCommit)
                            {
                                NeedsCommit = true;
                                break;
                            }
                        }
                    }
                }
                // Existing rows with nothing pending are skipped. A new record is always inserted.
                if (IsNewRecord == false && NeedsCommit == false) return;
                NeedsCommit = false;
                Committing = true;
                try
                {

                // These assignments go through the OperationDescription setter, which marks
                // NeedsCommit again when the value changes. Text that is normalised from null or
                // truncated leaves the object flagged after Commit returns.
                if (OperationDescription == null) OperationDescription = string.Empty;
                if (OperationDescription != null && OperationDescription.Length > 50) OperationDescription = OperationDescription.Substring(0, 50);

                if (IsNewRecord == false)
                {
                    // The id cast is valid here because IsNewRecord is false only after a load, an
                    // Insert, or a non-null id assignment.
                    Update(PanelOperationId: (int)PanelOperationId, OperationDescription: OperationDescription);
                }
                else
                {
                    // Insert runs before the child loop, so the new id exists before any JobPanel
                    // is given it.
                    Property.PanelOperationId = Insert(OperationDescription: OperationDescription);
                    IsNewRecord = false;
                }
                // Only a JobPanel list that has been loaded is committed. An unloaded list is
                // never queried here.
                if (Relation.JobPanels != null)
                {
                    foreach (JobPanel c in JobPanels)
                    {
                        // Each child is given this object's id through its PanelOperationId
                        // property before it is committed.
                        c.PanelOperationId = (int)PanelOperationId;
                        c.Commit();
                    }
                }
                }
                catch
                {
                    // Restores the pending flag so that a later Commit retries, then rethrows the
                    // exception.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs whether the commit succeeds or fails, so this object can be committed
                    // again afterwards.
                    Committing = false;
                }
            }
            #endregion
        }
        /// <summary>
        /// A row of the PanelSelector table, holding an id, a vehicle type and a body style,
        /// together with its lazily loaded Job children.
        /// </summary>
        [Serializable]
        public class PanelSelector : MVC.Model, IPanelSelector
        {
            /// <summary>
            /// Starts as true for new objects. Loading a row through the Select methods clears it.
            /// </summary>
            public bool NeedsCommit = true;
            public PanelSelector Next = null;

            [Serializable] private class Properties
            {
                [NonSerialized] public List<PanelSelector> Items;
                [NonSerialized] public BindingListView<PanelSelector> BindingListItems;
                public int? PanelSelectorId = null;
                public string VehicleType = string.Empty;
                public string BodyStyle = string.Empty;
            }
            [Serializable] private class Relations
            {
                public List<Job> Jobs = null;
            }

            /// <summary>
            /// Decides whether Commit issues an INSERT (when true) or an UPDATE (when false).
            /// </summary>
            private bool IsNewRecord = true;
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            private bool Committing = false;

            public PanelSelector()
            {
            }

            /// <summary>
            /// Used only when at least one argument is passed. A call with no arguments binds to
            /// the parameterless constructor.
            /// </summary>
            public PanelSelector(string VehicleType = "", string BodyStyle = "")
            {
                Property.VehicleType = VehicleType;
                Property.BodyStyle = BodyStyle;
            }

            #region Static Methods
            /// <summary>
            /// Returns only the ids that match the filters. Delete uses them to remove each
            /// selector's Jobs before removing the selector.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PanelSelectorId
FROM
[PanelSelector]
WHERE
({0} is null OR [PanelSelectorId] = {0})
 AND ({1} is null OR [VehicleType] = {1})
 AND ({2} is null OR [BodyStyle] = {2})
";
            /// <summary>
            /// A null placeholder drops its column from the filter, so three nulls delete every row
            /// in the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [PanelSelector] WHERE
({0} is null OR [PanelSelectorId] = {0})
 AND ({1} is null OR [VehicleType] = {1})
 AND ({2} is null OR [BodyStyle] = {2})
";
            /// <summary>
            /// Takes vehicle type as {0} and body style as {1}. The id comes back as Insert's
            /// return value.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [PanelSelector]
([VehicleType]
,[BodyStyle])
VALUES
(
{0}
,{1}
)

";
            /// <summary>
            /// {0} is the id in the WHERE clause, and {1} and {2} are the new vehicle type and body
            /// style.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [PanelSelector] SET
[VehicleType] = {1}
,[BodyStyle] = {2}
WHERE
([PanelSelectorId] = {0})
";
            /// <summary>
            /// Returns the id, vehicle type and body style, in ColumnTypes order.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PanelSelectorId]
,[VehicleType]
,[BodyStyle]
FROM
[PanelSelector]
WHERE
({0} is null OR [PanelSelectorId] = {0})
 AND ({1} is null OR [VehicleType] = {1})
 AND ({2} is null OR [BodyStyle] = {2})
";
            /// <summary>
            /// Must match SelectQuery's column order: an int id, then two strings.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(string), typeof(string) };

            public class SelectParams
            {
                public int? PanelSelectorId = null;
                public string VehicleType = null;
                public string BodyStyle = null;
            }

            /// <summary>
            /// Each result row becomes a clean, existing PanelSelector. An empty result returns an
            /// empty list.
            /// </summary>
            public static List<PanelSelector> Select(SelectParams sp)
            {
                int? PanelSelectorId = sp.PanelSelectorId;
                string VehicleType = sp.VehicleType;
                string BodyStyle = sp.BodyStyle;

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelSelectorId, VehicleType, BodyStyle);
                PanelSelector first = null;
                PanelSelector curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelSelector();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelSelector();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelSelectorId = (int)row[0];
                    curr.Property.VehicleType = (string)row[1];
                    curr.Property.BodyStyle = (string)row[2];
                }
                List<PanelSelector> rows = new List<PanelSelector>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    rows.Add(first);
                    first = first.Next;
                }
                return rows;
            }

            /// <summary>
            /// Returns the head of the chain, or null when nothing matches. Only the head has
            /// NeedsCommit cleared.
            /// </summary>
            public static PanelSelector SelectFirst(int? PanelSelectorId = null, string VehicleType = null, string BodyStyle = null)
            {

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelSelectorId, VehicleType, BodyStyle);
                PanelSelector first = null;
                PanelSelector curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelSelector();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelSelector();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelSelectorId = (int)row[0];
                    curr.Property.VehicleType = (string)row[1];
                    curr.Property.BodyStyle = (string)row[2];
                }
                if (first != null) first.NeedsCommit = false;
                if (first != null)
                    return first;
                else
                    return null;
            }

            /// <summary>
            /// Rows loaded here are marked as existing records, as in Select. Committing one of
            /// them updates its row.
            /// </summary>
            public static List<PanelSelector> SelectWithQuery(string query, int? PanelSelectorId = null, string VehicleType = null, string BodyStyle = null)
            {
                List<object[]> result = Manager.Select(query, ColumnTypes, PanelSelectorId, VehicleType, BodyStyle);
                PanelSelector first = null;
                PanelSelector curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelSelector();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelSelector();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelSelectorId = (int)row[0];
                    curr.Property.VehicleType = (string)row[1];
                    curr.Property.BodyStyle = (string)row[2];
                }
                List<PanelSelector> rows = new List<PanelSelector>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    rows.Add(first);
                    first = first.Next;
                }
                return rows;
            }

            /// <summary>
            /// Filters by id alone and returns null when no row matches.
            /// </summary>
            public static PanelSelector SelectOne(int PanelSelectorId)
            {

                List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, PanelSelectorId, null, null);
                PanelSelector first = null;
                PanelSelector curr = null;
                foreach (object[] row in result)
                {
                    if (curr == null)
                    {
                        first = new PanelSelector();
                        curr = first;
                    }
                    else
                    {
                        curr.Next = new PanelSelector();
                        curr = curr.Next;
                    }
                    curr.IsNewRecord = false;
                    curr.Property.PanelSelectorId = (int)row[0];
                    curr.Property.VehicleType = (string)row[1];
                    curr.Property.BodyStyle = (string)row[2];
                }
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            /// <summary>
            /// With an id, the Job rows that reference this selector are deleted, then the selector
            /// row. Without an id, each matching selector is deleted through this method, and those
            /// counts are added to the final DELETE's count.
            /// </summary>
            public static int Delete(int? PanelSelectorId = null, string VehicleType = null, string BodyStyle = null)
            {
                int deleted = 0;
                if (PanelSelectorId.HasValue)
                {
                    Job.Delete(PanelSelectorId: PanelSelectorId);
                }
                else
                {
                    // For example, Delete(VehicleType: "X") first finds every id with that type.
                    // Each one is then deleted through the id branch, Jobs first.
                    List<object[]> result = Manager.Select(IdsQuery, new Type[] { typeof(int) }, PanelSelectorId, VehicleType, BodyStyle);
                    foreach (object[] row in result)
                    {
                        int pkey_PanelSelectorId = (int)row[0];
                        deleted += PanelSelector.Delete(PanelSelectorId: pkey_PanelSelectorId);
                    }
                }
                return deleted + Manager.Delete(DeleteQuery, PanelSelectorId, VehicleType, BodyStyle);
            }
            /// <summary>
            /// Commit stores the returned int as the new PanelSelectorId.
            /// </summary>
            public static int Insert(string VehicleType = null, string BodyStyle = null)
            {
                return Manager.Insert(InsertQuery, VehicleType, BodyStyle);
            }
            /// <summary>
            /// Update changes both text columns of the row whose id matches {0}.
            /// </summary>
            public static int Update(int? PanelSelectorId = null, string VehicleType = null, string BodyStyle = null)
            {
                return Manager.Update(UpdateQuery, PanelSelectorId, VehicleType, BodyStyle);
            }
            #endregion

            #region Public Interface
            /// <summary>
            /// Created empty on first access. Because the field is NonSerialized, it is also null
            /// after deserialization until accessed again.
            /// </summary>
            public List<PanelSelector> Items { get { if (Property.Items == null) Property.Items = new List<PanelSelector>(); return Property.Items; } }
            /// <summary>
            /// The view wraps the list that Items returns, which is created first if needed.
            /// </summary>
            public BindingListView<PanelSelector> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<PanelSelector>(Items); return Property.BindingListItems; } }
            public int? PanelSelectorId
            {
                get { return Property.PanelSelectorId; }
                set
                {
                    // Only a clean object that receives a different id becomes pending.
                    if (NeedsCommit == false && Property.PanelSelectorId != value) NeedsCommit = true;
                    Property.PanelSelectorId = value;
                    // A null id makes the next Commit insert a new row, and a non-null id makes it
                    // update that row.
                    if (value == null) IsNewRecord = true;
                    else IsNewRecord = false;
                    OnPropertyChanged("PanelSelectorId");
                }
            }
            /// <summary>
            /// Each text setter marks the object pending when the new value differs by string
            /// comparison, then raises a change notification for the property.
            /// </summary>
            public string VehicleType { get => Property.VehicleType; set { if (Property.VehicleType != value) NeedsCommit = true; Property.VehicleType = value; OnPropertyChanged("VehicleType"); } }
            public string BodyStyle { get => Property.BodyStyle; set { if (Property.BodyStyle != value) NeedsCommit = true; Property.BodyStyle = value; OnPropertyChanged("BodyStyle"); } }
            //
            // Relations
            //
            public List<Job> Jobs
            {
                // Loads the Jobs for this selector on first access and caches them. An object
                // without an id gets an empty list.
                get
                {
                    if (Relation.Jobs != null)
                        return Relation.Jobs;
                    else
                    {
                        if (PanelSelectorId.HasValue)
                            Relation.Jobs = Job.Select(new Job.SelectParams { PanelSelectorId = PanelSelectorId });
                        else
                            Relation.Jobs = new List<Job>();
                        return Relation.Jobs;
                    }
                }
            }

            /// <summary>
            /// Mirrors PanelOperation.Commit: a re-entry guard, a check for pending children, an
            /// insert or update, then each loaded Job is given this id and committed.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                if (NeedsCommit == false)
                {
                    if (Relation.Jobs != null)
                    {
                        foreach (Job c in Relation.Jobs)
                        {
                            if (c.NeedsCommit)
                            {
                                NeedsCommit = true;
                                break;
                            }
                        }
                    }
                }
                // Existing records with no pending change on themselves or on any loaded Job are
                // not written.
                if (IsNewRecord == false && NeedsCommit == false) return;
                NeedsCommit = false;
                Committing = true;
                try
                {

                // Null becomes an empty string, and text longer than 50 characters keeps only its
                // first 50 characters. Through the setters, such a change marks NeedsCommit again.
                if (VehicleType == null) VehicleType = string.Empty;
                if (VehicleType != null && VehicleType.Length > 50) VehicleType = VehicleType.Substring(0, 50);
                if (BodyStyle == null) BodyStyle = string.Empty;
                if (BodyStyle != null && BodyStyle.Length > 50) BodyStyle = BodyStyle.Substring(0, 50);

                if (IsNewRecord == false)
                {
                    // An existing record is updated by its id. The cast needs a non-null
                    // PanelSelectorId.
                    Update(PanelSelectorId: (int)PanelSelectorId, VehicleType: VehicleType, BodyStyle: BodyStyle);
                }
                else
                {
                    // Inserting first makes the new id available to the Job loop below.
                    Property.PanelSelectorId = Insert(VehicleType: VehicleType, BodyStyle: BodyStyle);
                    IsNewRecord = false;
                }
                // Jobs that were never loaded are not touched.
                if (Relation.Jobs != null)
                {
                    foreach (Job c in Jobs)
                    {
                        // Each loaded Job receives this selector's id before its own Commit writes
                        // it.
                        c.PanelSelectorId = (int)PanelSelectorId;
                        c.Commit();
                    }
                }
                }
                catch
                {
                    // The object is marked pending again so a later Commit retries, and the
                    // exception is rethrown.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // The guard is released in every case, so later Commit calls are not skipped.
                    Committing = false;
                }
            }
            #endregion
        }
        [Serializable]
        public partial class Printer : MVC.Model, IPrinter
        {
            #region Static Methods
            /// <summary>
            /// Six filters, each ignored when its parameter is null: id, work station, printer
            /// name, label style, auto-print flag and copy count.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PrinterId
FROM
[Printer]
WHERE
({0} is null OR [PrinterId] = {0})
 AND ({1} is null OR [WorkStation] = {1})
 AND ({2} is null OR [PrinterName] = {2})
 AND ({3} is null OR [LabelStyle] = {3})
 AND ({4} is null OR [AutoPrintAfterMix] = {4})
 AND ({5} is null OR [AutoPrintCopyCount] = {5})
";
            /// <summary>
            /// With all six parameters null, every Printer row matches and is deleted.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Printer] WHERE
({0} is null OR [PrinterId] = {0})
 AND ({1} is null OR [WorkStation] = {1})
 AND ({2} is null OR [PrinterName] = {2})
 AND ({3} is null OR [LabelStyle] = {3})
 AND ({4} is null OR [AutoPrintAfterMix] = {4})
 AND ({5} is null OR [AutoPrintCopyCount] = {5})
";
            /// <summary>
            /// Numbers the five data columns from {0} because no id is passed, while UpdateQuery
            /// numbers them from {1} after the id.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Printer]
([WorkStation]
,[PrinterName]
,[LabelStyle]
,[AutoPrintAfterMix]
,[AutoPrintCopyCount])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
)

";
            /// <summary>
            /// {0} is the id in the WHERE clause, and {1} to {5} are the five column values, in the
            /// same order as the INSERT.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Printer] SET
[WorkStation] = {1}
,[PrinterName] = {2}
,[LabelStyle] = {3}
,[AutoPrintAfterMix] = {4}
,[AutoPrintCopyCount] = {5}
WHERE
([PrinterId] = {0})
";
            /// <summary>
            /// Returns the id, then the five data columns, in the order the filter placeholders
            /// use.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PrinterId]
,[WorkStation]
,[PrinterName]
,[LabelStyle]
,[AutoPrintAfterMix]
,[AutoPrintCopyCount]
FROM
[Printer]
WHERE
({0} is null OR [PrinterId] = {0})
 AND ({1} is null OR [WorkStation] = {1})
 AND ({2} is null OR [PrinterName] = {2})
 AND ({3} is null OR [LabelStyle] = {3})
 AND ({4} is null OR [AutoPrintAfterMix] = {4})
 AND ({5} is null OR [AutoPrintCopyCount] = {5})
";
            #endregion
        }
    }
}

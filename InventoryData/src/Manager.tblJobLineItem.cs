/*
 * Maps rows of the tblJobLineItem table to change-tracked objects and writes them back through
 * Manager's Select, Insert, Update and Delete helpers. Property setters store values in a private
 * Properties holder, set NeedsCommit when a value differs and raise PropertyChanged, while the
 * fkJob, fkEmployee and fkInventoryItem properties load and cache related records in a Relations
 * holder. The static Select and SelectOne methods run SelectQuery and build objects whose flags
 * mark them as existing and unchanged. Commit first commits any related record that is cached or
 * needed, copies its id into the matching foreign key, and then either updates or inserts this
 * row.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblJobLineItem : MVC.Model, ItblJobLineItem
        {
            /// <summary>
            /// The numbered placeholders follow the parameter order of Delete. Each one is paired
            /// with an "is null OR" test, so a null argument drops that column from the filter;
            /// calling Delete with no arguments therefore matches every row.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblJobLineItem] WHERE
({0} is null OR [JobLineItemId] = {0})
 AND ({1} is null OR [fkJobId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkInventoryItemId] = {3})
 AND ({4} is null OR [fCostEach] = {4})
 AND ({5} is null OR [fPriceEach] = {5})
 AND ({6} is null OR [fQuantity] = {6})
 AND ({7} is null OR [fDateTimeStamp] = {7})
 AND ({8} is null OR [fSequence] = {8})
";

            /// <summary>
            /// JobLineItemId is not written here. Commit takes the int returned by Insert and
            /// stores it as the new JobLineItemId, so placeholders {0} to {7} map to the eight
            /// non-key columns in Insert's parameter order.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblJobLineItem]
([fkJobId]
,[fkEmployeeId]
,[fkInventoryItemId]
,[fCostEach]
,[fPriceEach]
,[fQuantity]
,[fDateTimeStamp]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
)
";

            /// <summary>
            /// {0} is the key used in the WHERE clause and {1} to {8} follow Update's parameter
            /// order. Unlike the Delete and Select templates there is no null skip, so every column
            /// is overwritten with the value passed.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblJobLineItem] SET
[fkJobId] = {1}
,[fkEmployeeId] = {2}
,[fkInventoryItemId] = {3}
,[fCostEach] = {4}
,[fPriceEach] = {5}
,[fQuantity] = {6}
,[fDateTimeStamp] = {7}
,[fSequence] = {8}
WHERE
([JobLineItemId] = {0})
";

            /// <summary>
            /// The selected column order must match ColumnTypes and the values[0] to values[8]
            /// casts in Select and SelectOne. The filter uses the same null-skip pattern as
            /// DeleteQuery.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[JobLineItemId]
,[fkJobId]
,[fkEmployeeId]
,[fkInventoryItemId]
,[fCostEach]
,[fPriceEach]
,[fQuantity]
,[fDateTimeStamp]
,[fSequence]
FROM
[tblJobLineItem]
WHERE
({0} is null OR [JobLineItemId] = {0})
 AND ({1} is null OR [fkJobId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkInventoryItemId] = {3})
 AND ({4} is null OR [fCostEach] = {4})
 AND ({5} is null OR [fPriceEach] = {5})
 AND ({6} is null OR [fQuantity] = {6})
 AND ({7} is null OR [fDateTimeStamp] = {7})
 AND ({8} is null OR [fSequence] = {8})
";

            public int? JobLineItemId
            {
                get { return Property.JobLineItemId; }
                set
                {
                    if (Property.JobLineItemId != value) NeedsCommit = true;
                    Property.JobLineItemId = value;
                    // A key value marks the object as an existing row, so Commit will update it;
                    // setting null makes the next Commit insert a new row instead.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("JobLineItemId");
                }
            }

            /// <summary>
            /// This setter and the other scalar setters only ever turn NeedsCommit on. Assigning
            /// the same value leaves the flag unchanged but still raises PropertyChanged.
            /// </summary>
            public int fkJobId
            {
                get { return Property.fkJobId; }
                set
                {
                    if (Property.fkJobId != value) NeedsCommit = true;
                    Property.fkJobId = value;
                    OnPropertyChanged("fkJobId");
                }
            }

            public int fkEmployeeId
            {
                get { return Property.fkEmployeeId; }
                set
                {
                    if (Property.fkEmployeeId != value) NeedsCommit = true;
                    Property.fkEmployeeId = value;
                    OnPropertyChanged("fkEmployeeId");
                }
            }

            public int fkInventoryItemId
            {
                get { return Property.fkInventoryItemId; }
                set
                {
                    if (Property.fkInventoryItemId != value) NeedsCommit = true;
                    Property.fkInventoryItemId = value;
                    OnPropertyChanged("fkInventoryItemId");
                }
            }

            public decimal fCostEach
            {
                get { return Property.fCostEach; }
                set
                {
                    if (Property.fCostEach != value) NeedsCommit = true;
                    Property.fCostEach = value;
                    OnPropertyChanged("fCostEach");
                }
            }

            public decimal fPriceEach
            {
                get { return Property.fPriceEach; }
                set
                {
                    if (Property.fPriceEach != value) NeedsCommit = true;
                    Property.fPriceEach = value;
                    OnPropertyChanged("fPriceEach");
                }
            }

            public decimal fQuantity
            {
                get { return Property.fQuantity; }
                set
                {
                    if (Property.fQuantity != value) NeedsCommit = true;
                    Property.fQuantity = value;
                    OnPropertyChanged("fQuantity");
                }
            }

            public long fDateTimeStamp
            {
                get { return Property.fDateTimeStamp; }
                set
                {
                    if (Property.fDateTimeStamp != value) NeedsCommit = true;
                    Property.fDateTimeStamp = value;
                    OnPropertyChanged("fDateTimeStamp");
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
            /// The first read caches its result in Relation.fkJob. When fkJobId is 0 the cached
            /// result is an empty tblJob, not null. After that, changing fkJobId alone does not
            /// reload the cached job.
            /// </summary>
            public tblJob fkJob
            {
                get
                {
                    if (Relation.fkJob != null) return Relation.fkJob;
                    if (fkJobId != default(int)) Relation.fkJob = tblJob.SelectOne(fkJobId); else Relation.fkJob = new tblJob();
                    return Relation.fkJob;
                }
                set
                {
                    if (Relation.fkJob != value) NeedsCommit = true;
                    Relation.fkJob = value;
                    // A job without a JobId yet sets fkJobId to 0. Commit later commits the cached
                    // job and copies its id into fkJobId.
                    if (value.JobId.HasValue)
                    {
                        if (fkJobId != value.JobId.Value) NeedsCommit = true;
                        fkJobId = value.JobId.Value;
                    }
                    else fkJobId = 0;
                }
            }

            /// <summary>
            /// Loads, caches and assigns the employee in the same way fkJob does, keyed by
            /// fkEmployeeId.
            /// </summary>
            public tblEmployee fkEmployee
            {
                get
                {
                    if (Relation.fkEmployee != null) return Relation.fkEmployee;
                    if (fkEmployeeId != default(int)) Relation.fkEmployee = tblEmployee.SelectOne(fkEmployeeId); else Relation.fkEmployee = new tblEmployee();
                    return Relation.fkEmployee;
                }
                set
                {
                    if (Relation.fkEmployee != value) NeedsCommit = true;
                    Relation.fkEmployee = value;
                    if (value.EmployeeId.HasValue)
                    {
                        if (fkEmployeeId != value.EmployeeId.Value) NeedsCommit = true;
                        fkEmployeeId = value.EmployeeId.Value;
                    }
                    else fkEmployeeId = 0;
                }
            }

            /// <summary>
            /// Loads, caches and assigns the inventory item in the same way fkJob does, keyed by
            /// fkInventoryItemId.
            /// </summary>
            public tblInventoryItem fkInventoryItem
            {
                get
                {
                    if (Relation.fkInventoryItem != null) return Relation.fkInventoryItem;
                    if (fkInventoryItemId != default(int)) Relation.fkInventoryItem = tblInventoryItem.SelectOne(fkInventoryItemId); else Relation.fkInventoryItem = new tblInventoryItem();
                    return Relation.fkInventoryItem;
                }
                set
                {
                    if (Relation.fkInventoryItem != value) NeedsCommit = true;
                    Relation.fkInventoryItem = value;
                    if (value.InventoryItemId.HasValue)
                    {
                        if (fkInventoryItemId != value.InventoryItemId.Value) NeedsCommit = true;
                        fkInventoryItemId = value.InventoryItemId.Value;
                    }
                    else fkInventoryItemId = 0;
                }
            }

            /// <summary>
            /// Commit uses this flag to choose between Insert and Update. It starts true and is
            /// cleared by Select, SelectOne, a non-null JobLineItemId or a successful insert.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so that a newly constructed object is written on Commit. Select and
            /// SelectOne clear it after loading, because they fill Property directly instead of
            /// going through the setters.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Select and SelectOne chain loaded rows through this field, and the objects they
            /// return keep these links.
            /// </summary>
            public tblJobLineItem Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Makes a nested Commit call on the same object return at once while a commit is
            /// already in progress.
            /// </summary>
            private bool Committing = false;

            public tblJobLineItem() { }

            /// <summary>
            /// Rows are first chained through Next and then walked into a list, where NeedsCommit
            /// is cleared on each item. With zero rows, Items stays null and the method returns an
            /// empty list.
            /// </summary>
            public static List<tblJobLineItem> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.JobLineItemId, sp.fkJobId, sp.fkEmployeeId, sp.fkInventoryItemId, sp.fCostEach, sp.fPriceEach, sp.fQuantity, sp.fDateTimeStamp, sp.fSequence });
                tblJobLineItem Items = null;
                tblJobLineItem Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblJobLineItem(); Item = Items; }
                    else { Item.Next = new tblJobLineItem(); Item = Item.Next; }
                    // The column values go straight into Property and bypass the setters, so no
                    // PropertyChanged is raised. Each cast assumes Manager.Select has boxed the
                    // value as the matching ColumnTypes entry.
                    Item.IsNewRecord = false;
                    Item.Property.JobLineItemId = (int?)values[0];
                    Item.Property.fkJobId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fkInventoryItemId = (int)values[3];
                    Item.Property.fCostEach = (decimal)values[4];
                    Item.Property.fPriceEach = (decimal)values[5];
                    Item.Property.fQuantity = (decimal)values[6];
                    Item.Property.fDateTimeStamp = (long)values[7];
                    Item.Property.fSequence = (int)values[8];
                }
                List<tblJobLineItem> items = new List<tblJobLineItem>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Filters on the key alone and returns null when no row matches. If more than one row
            /// came back, the first is returned with the others reachable through Next, and only
            /// the first has NeedsCommit cleared.
            /// </summary>
            public static tblJobLineItem SelectOne(int JobLineItemId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { JobLineItemId, null, null, null, null, null, null, null, null });
                tblJobLineItem Items = null;
                tblJobLineItem Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblJobLineItem(); Item = Items; }
                    else { Item.Next = new tblJobLineItem(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.JobLineItemId = (int?)values[0];
                    Item.Property.fkJobId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fkInventoryItemId = (int)values[3];
                    Item.Property.fCostEach = (decimal)values[4];
                    Item.Property.fPriceEach = (decimal)values[5];
                    Item.Property.fQuantity = (decimal)values[6];
                    Item.Property.fDateTimeStamp = (long)values[7];
                    Item.Property.fSequence = (int)values[8];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Every filter is optional, and the method returns whatever Manager.Delete returns.
            /// </summary>
            public static int Delete(int? JobLineItemId = null, int? fkJobId = null, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fCostEach = null, decimal? fPriceEach = null, decimal? fQuantity = null, long? fDateTimeStamp = null, int? fSequence = null)
            {
                return Manager.Delete(DeleteQuery, JobLineItemId, fkJobId, fkEmployeeId, fkInventoryItemId, fCostEach, fPriceEach, fQuantity, fDateTimeStamp, fSequence);
            }

            /// <summary>
            /// The returned int is the value that Commit stores as the new JobLineItemId.
            /// </summary>
            public static int Insert(int? fkJobId = null, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fCostEach = null, decimal? fPriceEach = null, decimal? fQuantity = null, long? fDateTimeStamp = null, int? fSequence = null)
            {
                return Manager.Insert(InsertQuery, fkJobId, fkEmployeeId, fkInventoryItemId, fCostEach, fPriceEach, fQuantity, fDateTimeStamp, fSequence);
            }

            public static int Update(int? JobLineItemId = null, int? fkJobId = null, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fCostEach = null, decimal? fPriceEach = null, decimal? fQuantity = null, long? fDateTimeStamp = null, int? fSequence = null)
            {
                return Manager.Update(UpdateQuery, JobLineItemId, fkJobId, fkEmployeeId, fkInventoryItemId, fCostEach, fPriceEach, fQuantity, fDateTimeStamp, fSequence);
            }

            /// <summary>
            /// Index order matches the SelectQuery columns. Only the key is nullable, which is why
            /// the key's cast in Select is (int?) while the other columns use non-nullable casts.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Int64),
                typeof(Int32),
            };

            /// <summary>
            /// Holds the raw column values. The public setters compare against these fields to
            /// decide whether NeedsCommit must be set.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? JobLineItemId = null;
                public int fkJobId = default(int);
                public int fkEmployeeId = default(int);
                public int fkInventoryItemId = default(int);
                public decimal fCostEach = default(decimal);
                public decimal fPriceEach = default(decimal);
                public decimal fQuantity = default(decimal);
                public long fDateTimeStamp = default(long);
                public int fSequence = default(int);
            }

            /// <summary>
            /// Caches related records loaded or assigned through the relation properties. A null
            /// field means the relation has not been touched yet.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblJob fkJob = null;
                public tblEmployee fkEmployee = null;
                public tblInventoryItem fkInventoryItem = null;
            }

            /// <summary>
            /// A field left null is left out of the SelectQuery filter, so a fresh SelectParams
            /// selects every row.
            /// </summary>
            public class SelectParams
            {
                public int? JobLineItemId = null;
                public int? fkJobId = null;
                public int? fkEmployeeId = null;
                public int? fkInventoryItemId = null;
                public decimal? fCostEach = null;
                public decimal? fPriceEach = null;
                public decimal? fQuantity = null;
                public long? fDateTimeStamp = null;
                public int? fSequence = null;
            }

            public void Commit()
            {
                if (Committing) return;
                // A cached related record with pending changes marks this row as dirty too, so
                // that the pass below commits the related record.
                if (!NeedsCommit && Relation.fkJob != null && Relation.fkJob.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkEmployee != null && Relation.fkEmployee.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkInventoryItem != null && Relation.fkInventoryItem.NeedsCommit) NeedsCommit = true;
                // An existing row that is unchanged, and whose cached relations are all unchanged,
                // returns here without any database call.
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared before any writes and is set again in the catch block, so a
                // failed commit leaves the object dirty.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // If the job is cached, it is committed and its JobId is copied into fkJobId; the
                // (int) cast throws if the job still has no JobId. If it is not cached and fkJobId
                // is 0, reading fkJob creates and caches an empty tblJob, which is then committed
                // and supplies the id. For example, a line item created with new tblJobLineItem()
                // and committed straight away goes through the second path.
                if (Relation.fkJob != null)
                {
                    fkJob.Commit();
                    fkJobId = (int)fkJob.JobId;
                }
                else if (fkJobId == 0 && fkJob != null)
                {
                    fkJob.Commit();
                    fkJobId = (int)fkJob.JobId;
                }
                // Applies the same two paths to the employee, filling fkEmployeeId before the row
                // itself is written.
                if (Relation.fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = (int)fkEmployee.EmployeeId;
                }
                else if (fkEmployeeId == 0 && fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = (int)fkEmployee.EmployeeId;
                }
                // Applies the same two paths to the inventory item, filling fkInventoryItemId
                // before the row itself is written.
                if (Relation.fkInventoryItem != null)
                {
                    fkInventoryItem.Commit();
                    fkInventoryItemId = (int)fkInventoryItem.InventoryItemId;
                }
                else if (fkInventoryItemId == 0 && fkInventoryItem != null)
                {
                    fkInventoryItem.Commit();
                    fkInventoryItemId = (int)fkInventoryItem.InventoryItemId;
                }
                // All three foreign keys are settled by this point, so the row's own write runs
                // last.
                if (!IsNewRecord)
                    Update(JobLineItemId, fkJobId, fkEmployeeId, fkInventoryItemId, fCostEach, fPriceEach, fQuantity, fDateTimeStamp, fSequence);
                else
                {
                    // The new key goes straight into Property, which bypasses the setter, so
                    // IsNewRecord is cleared explicitly on the next line.
                    Property.JobLineItemId = Insert(fkJobId, fkEmployeeId, fkInventoryItemId, fCostEach, fPriceEach, fQuantity, fDateTimeStamp, fSequence);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Marks the object dirty again so that a later Commit retries the write. The
                    // bare throw rethrows the original exception with its stack trace intact.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs on both success and failure, so Commit can be called again afterwards.
                    Committing = false;
                }
            }
        }
    }
}

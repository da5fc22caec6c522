/*
 * Loads rows of tblAudit into change-tracked objects and writes them back, in the same way as the
 * other table classes. Select and SelectOne run the SQL templates below through Manager and mark
 * the loaded objects as existing and clean. Setters set NeedsCommit on any real change, and Commit
 * saves the cached company and then the employee before it inserts or updates the audit row.
 * Delete removes an audit's line items in tblAuditLineItem before removing the audit row itself.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblAudit : MVC.Model, ItblAudit
        {
            /// <summary>
            /// Placeholders {0} to {11} follow the argument order of Delete and SelectParams, and a
            /// null argument switches its test off. For example, if only {1} is 5, the ids of all
            /// audits with fkCompanyId 5 are returned.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
AuditId
FROM
[tblAudit]
WHERE
({0} is null OR [AuditId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkAuditStatusId] = {3})
 AND ({4} is null OR [fDateCreated] = {4})
 AND ({5} is null OR [fDateClosed] = {5})
 AND ({6} is null OR [fTotalOldQOH] = {6})
 AND ({7} is null OR [fTotalCountValue] = {7})
 AND ({8} is null OR [fTotalVariance] = {8})
 AND ({9} is null OR [fCompletedById] = {9})
 AND ({10} is null OR [fUnPostById] = {10})
 AND ({11} is null OR [fDateUnPost] = {11})
";

            /// <summary>
            /// Uses the same filter as IdsQuery. Delete runs it only after the line items of the
            /// matching audits have been removed.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblAudit] WHERE
({0} is null OR [AuditId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkAuditStatusId] = {3})
 AND ({4} is null OR [fDateCreated] = {4})
 AND ({5} is null OR [fDateClosed] = {5})
 AND ({6} is null OR [fTotalOldQOH] = {6})
 AND ({7} is null OR [fTotalCountValue] = {7})
 AND ({8} is null OR [fTotalVariance] = {8})
 AND ({9} is null OR [fCompletedById] = {9})
 AND ({10} is null OR [fUnPostById] = {10})
 AND ({11} is null OR [fDateUnPost] = {11})
";

            /// <summary>
            /// The eleven non-key columns are filled from {0} to {10} in Insert's parameter order,
            /// and the key is left to the database.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblAudit]
([fkCompanyId]
,[fkEmployeeId]
,[fkAuditStatusId]
,[fDateCreated]
,[fDateClosed]
,[fTotalOldQOH]
,[fTotalCountValue]
,[fTotalVariance]
,[fCompletedById]
,[fUnPostById]
,[fDateUnPost])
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
,{8}
,{9}
,{10}
)
";

            /// <summary>
            /// {0} is the key and {1} to {11} are the values, one index higher than in InsertQuery.
            /// Update and Commit therefore pass the key first.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblAudit] SET
[fkCompanyId] = {1}
,[fkEmployeeId] = {2}
,[fkAuditStatusId] = {3}
,[fDateCreated] = {4}
,[fDateClosed] = {5}
,[fTotalOldQOH] = {6}
,[fTotalCountValue] = {7}
,[fTotalVariance] = {8}
,[fCompletedById] = {9}
,[fUnPostById] = {10}
,[fDateUnPost] = {11}
WHERE
([AuditId] = {0})
";

            /// <summary>
            /// The column order here must match ColumnTypes and the values indexes read in both
            /// Select and SelectOne.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[AuditId]
,[fkCompanyId]
,[fkEmployeeId]
,[fkAuditStatusId]
,[fDateCreated]
,[fDateClosed]
,[fTotalOldQOH]
,[fTotalCountValue]
,[fTotalVariance]
,[fCompletedById]
,[fUnPostById]
,[fDateUnPost]
FROM
[tblAudit]
WHERE
({0} is null OR [AuditId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkAuditStatusId] = {3})
 AND ({4} is null OR [fDateCreated] = {4})
 AND ({5} is null OR [fDateClosed] = {5})
 AND ({6} is null OR [fTotalOldQOH] = {6})
 AND ({7} is null OR [fTotalCountValue] = {7})
 AND ({8} is null OR [fTotalVariance] = {8})
 AND ({9} is null OR [fCompletedById] = {9})
 AND ({10} is null OR [fUnPostById] = {10})
 AND ({11} is null OR [fDateUnPost] = {11})
";

            public int? AuditId
            {
                get { return Property.AuditId; }
                set
                {
                    // The new key is compared with the old one, so assigning the same key does not
                    // mark the record dirty.
                    if (Property.AuditId != value) NeedsCommit = true;
                    Property.AuditId = value;
                    // A null key makes the next Commit insert, and a value makes it update the row
                    // with that key.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("AuditId");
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

            public int fkAuditStatusId
            {
                get { return Property.fkAuditStatusId; }
                set
                {
                    if (Property.fkAuditStatusId != value) NeedsCommit = true;
                    Property.fkAuditStatusId = value;
                    OnPropertyChanged("fkAuditStatusId");
                }
            }

            /// <summary>
            /// This is not nullable, so a new audit holds 0 until it is set, and Commit writes that
            /// 0 if nothing else is assigned.
            /// </summary>
            public long fDateCreated
            {
                get { return Property.fDateCreated; }
                set
                {
                    if (Property.fDateCreated != value) NeedsCommit = true;
                    Property.fDateCreated = value;
                    OnPropertyChanged("fDateCreated");
                }
            }

            /// <summary>
            /// Null is a stored value here, but in SelectParams a null means no filter. A select
            /// therefore cannot pick out only the rows where this column is null.
            /// </summary>
            public long? fDateClosed
            {
                get { return Property.fDateClosed; }
                set
                {
                    if (Property.fDateClosed != value) NeedsCommit = true;
                    Property.fDateClosed = value;
                    OnPropertyChanged("fDateClosed");
                }
            }

            public decimal fTotalOldQOH
            {
                get { return Property.fTotalOldQOH; }
                set
                {
                    // Decimal equality ignores trailing zeros, so changing 1.0 to 1.00 does not
                    // set NeedsCommit.
                    if (Property.fTotalOldQOH != value) NeedsCommit = true;
                    Property.fTotalOldQOH = value;
                    OnPropertyChanged("fTotalOldQOH");
                }
            }

            public decimal fTotalCountValue
            {
                get { return Property.fTotalCountValue; }
                set
                {
                    if (Property.fTotalCountValue != value) NeedsCommit = true;
                    Property.fTotalCountValue = value;
                    OnPropertyChanged("fTotalCountValue");
                }
            }

            public decimal fTotalVariance
            {
                get { return Property.fTotalVariance; }
                set
                {
                    if (Property.fTotalVariance != value) NeedsCommit = true;
                    Property.fTotalVariance = value;
                    OnPropertyChanged("fTotalVariance");
                }
            }

            /// <summary>
            /// This is a plain int with no relation object behind it, so Commit writes it as it is.
            /// </summary>
            public int fCompletedById
            {
                get { return Property.fCompletedById; }
                set
                {
                    if (Property.fCompletedById != value) NeedsCommit = true;
                    Property.fCompletedById = value;
                    OnPropertyChanged("fCompletedById");
                }
            }

            public int fUnPostById
            {
                get { return Property.fUnPostById; }
                set
                {
                    if (Property.fUnPostById != value) NeedsCommit = true;
                    Property.fUnPostById = value;
                    OnPropertyChanged("fUnPostById");
                }
            }

            /// <summary>
            /// Like fDateClosed, null here is written as it is but cannot be used as a select
            /// filter.
            /// </summary>
            public long? fDateUnPost
            {
                get { return Property.fDateUnPost; }
                set
                {
                    if (Property.fDateUnPost != value) NeedsCommit = true;
                    Property.fDateUnPost = value;
                    OnPropertyChanged("fDateUnPost");
                }
            }

            /// <summary>
            /// The getter queries the company once by fkCompanyId and caches it, or caches a new
            /// unsaved tblCompany when the id is 0. The setter marks the record dirty when the
            /// object or its id differs. A company without a CompanyId sets the id to 0 until
            /// Commit saves it.
            /// </summary>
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

            /// <summary>
            /// This follows the same caching and id rules as fkCompany, using fkEmployeeId and
            /// EmployeeId.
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
            /// This stays true until the object holds a database key, and Commit inserts while it
            /// is true.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// It starts true so that a new audit is written on its first Commit, while Select and
            /// SelectOne clear it.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// This chains objects while Select and SelectOne build their results.
            /// </summary>
            public tblAudit Next = null;

            /// <summary>
            /// This holds the column values, which the setters read and write.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// This holds the related objects cached by fkCompany and fkEmployee.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// This guards Commit against being entered again while it is already saving this
            /// object.
            /// </summary>
            private bool Committing = false;

            public tblAudit() { }

            /// <summary>
            /// Rows are chained through Next in result order and then copied into a list with
            /// NeedsCommit cleared, and no rows gives an empty list. Every SelectParams field is
            /// passed as a filter, with null meaning any value.
            /// </summary>
            public static List<tblAudit> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.AuditId, sp.fkCompanyId, sp.fkEmployeeId, sp.fkAuditStatusId, sp.fDateCreated, sp.fDateClosed, sp.fTotalOldQOH, sp.fTotalCountValue, sp.fTotalVariance, sp.fCompletedById, sp.fUnPostById, sp.fDateUnPost });
                tblAudit Items = null;
                tblAudit Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblAudit(); Item = Items; }
                    else { Item.Next = new tblAudit(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.AuditId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fkAuditStatusId = (int)values[3];
                    Item.Property.fDateCreated = (long)values[4];
                    Item.Property.fDateClosed = (long?)values[5];
                    Item.Property.fTotalOldQOH = (decimal)values[6];
                    Item.Property.fTotalCountValue = (decimal)values[7];
                    Item.Property.fTotalVariance = (decimal)values[8];
                    Item.Property.fCompletedById = (int)values[9];
                    Item.Property.fUnPostById = (int)values[10];
                    Item.Property.fDateUnPost = (long?)values[11];
                }
                List<tblAudit> items = new List<tblAudit>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// This filters on AuditId only, passing null for the other eleven placeholders. It
            /// returns null when no row matches, and otherwise the first object built, with
            /// NeedsCommit cleared.
            /// </summary>
            public static tblAudit SelectOne(int AuditId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { AuditId, null, null, null, null, null, null, null, null, null, null, null });
                tblAudit Items = null;
                tblAudit Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblAudit(); Item = Items; }
                    else { Item.Next = new tblAudit(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.AuditId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fkAuditStatusId = (int)values[3];
                    Item.Property.fDateCreated = (long)values[4];
                    Item.Property.fDateClosed = (long?)values[5];
                    Item.Property.fTotalOldQOH = (decimal)values[6];
                    Item.Property.fTotalCountValue = (decimal)values[7];
                    Item.Property.fTotalVariance = (decimal)values[8];
                    Item.Property.fCompletedById = (int)values[9];
                    Item.Property.fUnPostById = (int)values[10];
                    Item.Property.fDateUnPost = (long?)values[11];
                }
                // Only the head of the chain is marked clean, because that head is the object
                // returned.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            public static int Delete(int? AuditId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalCountValue = null, decimal? fTotalVariance = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)
            {
                if (AuditId != null)
                {
                    // Line items with this audit's id are deleted first, and then DeleteQuery
                    // removes the audit row.
                    tblAuditLineItem.Delete(fkAuditId: AuditId);
                }
                else
                {
                    // With no AuditId, the matching ids are found with the same filters, and each
                    // is deleted through this method by key. That removes its line items as well,
                    // before the filtered DELETE runs.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, AuditId, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalCountValue, fTotalVariance, fCompletedById, fUnPostById, fDateUnPost);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // Returns the count that Manager.Delete reports for this DELETE.
                return Manager.Delete(DeleteQuery, AuditId, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalCountValue, fTotalVariance, fCompletedById, fUnPostById, fDateUnPost);
            }

            public static int Insert(int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalCountValue = null, decimal? fTotalVariance = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)
            {
                // Commit stores the return value as the new AuditId.
                return Manager.Insert(InsertQuery, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalCountValue, fTotalVariance, fCompletedById, fUnPostById, fDateUnPost);
            }

            public static int Update(int? AuditId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalCountValue = null, decimal? fTotalVariance = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)
            {
                // Commit passes every current value, so the whole row is rewritten and not only
                // the changed columns.
                return Manager.Update(UpdateQuery, AuditId, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalCountValue, fTotalVariance, fCompletedById, fUnPostById, fDateUnPost);
            }

            /// <summary>
            /// There is one entry for each SelectQuery column, in order. The nullable entries match
            /// the columns read as int? or long? in Select and SelectOne.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(Int64),
                typeof(long?),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Int32),
                typeof(Int32),
                typeof(long?),
            };

            /// <summary>
            /// The default values here are what a new audit holds until its setters run.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? AuditId = null;
                public int fkCompanyId = default(int);
                public int fkEmployeeId = default(int);
                public int fkAuditStatusId = default(int);
                public long fDateCreated = default(long);
                public long? fDateClosed = null;
                public decimal fTotalOldQOH = default(decimal);
                public decimal fTotalCountValue = default(decimal);
                public decimal fTotalVariance = default(decimal);
                public int fCompletedById = default(int);
                public int fUnPostById = default(int);
                public long? fDateUnPost = null;
            }

            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblEmployee fkEmployee = null;
            }

            /// <summary>
            /// Each field defaults to null, meaning any value for that column, so set only the
            /// columns to match.
            /// </summary>
            public class SelectParams
            {
                public int? AuditId = null;
                public int? fkCompanyId = null;
                public int? fkEmployeeId = null;
                public int? fkAuditStatusId = null;
                public long? fDateCreated = null;
                public long? fDateClosed = null;
                public decimal? fTotalOldQOH = null;
                public decimal? fTotalCountValue = null;
                public decimal? fTotalVariance = null;
                public int? fCompletedById = null;
                public int? fUnPostById = null;
                public long? fDateUnPost = null;
            }

            public void Commit()
            {
                // A Commit reached again through a related object while this one is saving returns
                // here.
                if (Committing) return;
                // A clean audit still commits when its cached company or employee has unsaved
                // changes.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkEmployee != null && Relation.fkEmployee.NeedsCommit) NeedsCommit = true;
                // An existing audit with nothing to save stops here, while a new audit always
                // continues.
                if (!IsNewRecord && !NeedsCommit) return;
                // This is cleared before the writes, and the catch block restores it if any step
                // throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // The company is committed first, so its CompanyId exists before the audit row
                // refers to it.
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    // This branch runs only when no company is cached and the id is 0. Reading
                    // fkCompany caches a new unsaved tblCompany, which is committed and its id
                    // copied in.
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                // The employee is handled after the company, following the same two cases.
                if (Relation.fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = (int)fkEmployee.EmployeeId;
                }
                else if (fkEmployeeId == 0 && fkEmployee != null)
                {
                    // Here reading fkEmployee caches a new unsaved tblEmployee, which is committed
                    // so that its id can be stored.
                    fkEmployee.Commit();
                    fkEmployeeId = (int)fkEmployee.EmployeeId;
                }
                // The key is passed first because UpdateQuery uses {0} for the WHERE clause.
                if (!IsNewRecord)
                    Update(AuditId, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalCountValue, fTotalVariance, fCompletedById, fUnPostById, fDateUnPost);
                else
                {
                    // The key is assigned to Property directly, so no PropertyChanged is raised.
                    // IsNewRecord then turns false, so later commits update this row.
                    Property.AuditId = Insert(fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalCountValue, fTotalVariance, fCompletedById, fUnPostById, fDateUnPost);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // This is restored so that the audit still counts as unsaved and a later
                    // Commit retries.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // This is always reset, so a failed save does not leave the guard blocking
                    // every later Commit.
                    Committing = false;
                }
            }
        }
    }
}

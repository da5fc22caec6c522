/*
 * Maps one job row to an object that tracks unsaved edits and saves itself. Static Select and
 * SelectOne run a query through Manager, cast each returned row into a private Properties holder
 * by column position, and return loaded objects with NeedsCommit cleared. Property setters flag
 * NeedsCommit when a value changes and raise OnPropertyChanged, while the three relation
 * properties lazily load or create a company, employee or status and keep the matching id in step.
 * Commit first saves those related objects so their ids are known, then updates an existing row or
 * inserts a new one and keeps the returned id. Delete removes a job's line items before the job
 * itself.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblJob
        {
            /// <summary>
            /// Each scalar setter below follows one pattern: compare with the stored value and set
            /// NeedsCommit only on a real change, store the value, then notify. Assigning the same
            /// value leaves NeedsCommit as it was but still raises OnPropertyChanged.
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

            public int fkJobStatusId
            {
                get { return Property.fkJobStatusId; }
                set
                {
                    if (Property.fkJobStatusId != value) NeedsCommit = true;
                    // A status of another id held from before would be written back by Commit.
                    if (Relation.fkJobStatus != null && Relation.fkJobStatus.JobStatusId.HasValue && Relation.fkJobStatus.JobStatusId.Value != value) Relation.fkJobStatus = null;
                    Property.fkJobStatusId = value;
                    OnPropertyChanged("fkJobStatusId");
                }
            }

            /// <summary>
            /// String != compares by value, so assigning an equal but separate string does not flag
            /// a change. A null may be stored here, and Commit turns it into String.Empty before
            /// saving.
            /// </summary>
            public string fJobNumber
            {
                get { return Property.fJobNumber; }
                set
                {
                    if (Property.fJobNumber != value) NeedsCommit = true;
                    Property.fJobNumber = value;
                    OnPropertyChanged("fJobNumber");
                }
            }

            public string fJobDescription
            {
                get { return Property.fJobDescription; }
                set
                {
                    if (Property.fJobDescription != value) NeedsCommit = true;
                    Property.fJobDescription = value;
                    OnPropertyChanged("fJobDescription");
                }
            }

            /// <summary>
            /// Nullable comparison: null to 5 or 5 to null counts as a change, while null to null
            /// does not.
            /// </summary>
            public long? fDateCreated
            {
                get { return Property.fDateCreated; }
                set
                {
                    if (Property.fDateCreated != value) NeedsCommit = true;
                    Property.fDateCreated = value;
                    OnPropertyChanged("fDateCreated");
                }
            }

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

            /// <summary>
            /// Decimal equality ignores trailing zeros, so changing 0.50 to 0.5 does not set
            /// NeedsCommit, even though the stored value and its scale are replaced.
            /// </summary>
            public decimal fTaxRate
            {
                get { return Property.fTaxRate; }
                set
                {
                    if (Property.fTaxRate != value) NeedsCommit = true;
                    Property.fTaxRate = value;
                    OnPropertyChanged("fTaxRate");
                }
            }

            public decimal fTotalTaxes
            {
                get { return Property.fTotalTaxes; }
                set
                {
                    if (Property.fTotalTaxes != value) NeedsCommit = true;
                    Property.fTotalTaxes = value;
                    OnPropertyChanged("fTotalTaxes");
                }
            }

            public decimal fTotalPrice
            {
                get { return Property.fTotalPrice; }
                set
                {
                    if (Property.fTotalPrice != value) NeedsCommit = true;
                    Property.fTotalPrice = value;
                    OnPropertyChanged("fTotalPrice");
                }
            }

            public decimal fGrandTotal
            {
                get { return Property.fGrandTotal; }
                set
                {
                    if (Property.fGrandTotal != value) NeedsCommit = true;
                    Property.fGrandTotal = value;
                    OnPropertyChanged("fGrandTotal");
                }
            }

            public decimal fTotalCost
            {
                get { return Property.fTotalCost; }
                set
                {
                    if (Property.fTotalCost != value) NeedsCommit = true;
                    Property.fTotalCost = value;
                    OnPropertyChanged("fTotalCost");
                }
            }

            public int fLorretorId
            {
                get { return Property.fLorretorId; }
                set
                {
                    if (Property.fLorretorId != value) NeedsCommit = true;
                    Property.fLorretorId = value;
                    OnPropertyChanged("fLorretorId");
                }
            }

            /// <summary>
            /// Loads the related company on first read and caches it in Relation.
            /// </summary>
            public tblCompany fkCompany
            {
                get
                {
                    // Once cached, the object is returned without checking it against the current
                    // fkCompanyId.
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    // With an id of 0 no query is made and a blank company is cached instead. For
                    // example, fkCompanyId 7 loads through tblCompany.SelectOne(7), while
                    // fkCompanyId 0 yields new tblCompany(). A non-null result is reused by later
                    // reads.
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                // The value must not be null, because its CompanyId is read. The object is cached
                // first, and the id then goes through the fkCompanyId setter, which also raises
                // OnPropertyChanged. An object with no id yet sets the id to 0, and Commit later
                // saves it and copies its new id back.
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
            /// Same lazy load and id syncing as fkCompany, applied to the employee.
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

            public tblJobStatus fkJobStatus
            {
                get
                {
                    if (Relation.fkJobStatus != null) return Relation.fkJobStatus;
                    if (fkJobStatusId != default(int)) Relation.fkJobStatus = tblJobStatus.SelectOne(fkJobStatusId); else Relation.fkJobStatus = new tblJobStatus();
                    return Relation.fkJobStatus;
                }
                set
                {
                    if (Relation.fkJobStatus != value) NeedsCommit = true;
                    // The status is cached before the id is set because the fkJobStatusId setter
                    // drops a cached status whose id differs. Here the ids already agree, so the
                    // new object survives.
                    Relation.fkJobStatus = value;
                    if (value.JobStatusId.HasValue)
                    {
                        if (fkJobStatusId != value.JobStatusId.Value) NeedsCommit = true;
                        fkJobStatusId = value.JobStatusId.Value;
                    }
                    else fkJobStatusId = 0;
                }
            }

            /// <summary>
            /// Starts true so a freshly constructed job counts as changed. Select and SelectOne
            /// clear it on loaded rows because they fill Property directly and bypass the setters.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links rows while Select and SelectOne build their results; Select leaves these links
            /// in place on the returned items.
            /// </summary>
            public tblJob Next = null;

            /// <summary>
            /// Holds every column value; all public properties read and write through it.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// Caches related objects read or assigned through fkCompany, fkEmployee and
            /// fkJobStatus; null means not yet read or set.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// Chooses between insert and update in Commit. Select and SelectOne set it to false,
            /// and so does a successful insert.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Guards Commit against re-entry while related objects are being committed. A loop of
            /// references back to this job then returns at once instead of recursing.
            /// </summary>
            private bool Committing = false;

            public tblJob() { }

            /// <summary>
            /// Passes every SelectParams field as a query argument in column order and turns each
            /// result row into a job. Rows are chained through Next as they are read, then the
            /// chain is walked into a list, clearing NeedsCommit on each item. No rows gives an
            /// empty list.
            /// </summary>
            public static List<tblJob> Select(SelectParams sp)
            {
                // The argument array follows the same column order as ColumnTypes and the casts
                // below.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.JobId, sp.fkCompanyId, sp.fkEmployeeId, sp.fkJobStatusId, sp.fJobNumber, sp.fJobDescription, sp.fDateCreated, sp.fDateClosed, sp.fTaxRate, sp.fTotalTaxes, sp.fTotalPrice, sp.fGrandTotal, sp.fTotalCost, sp.fLorretorId });
                tblJob Items = null;
                tblJob Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblJob(); Item = Items; }
                    else { Item.Next = new tblJob(); Item = Item.Next; }
                    // Marking the item as loaded makes a later Commit update this row instead of
                    // inserting a copy.
                    Item.IsNewRecord = false;
                    Item.Property.JobId = (int?)values[0];
                    // Unboxing needs a value boxed as exactly int, and a null in this column
                    // throws NullReferenceException. JobId and the two dates are cast to nullable
                    // types and accept null.
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fkJobStatusId = (int)values[3];
                    Item.Property.fJobNumber = (string)values[4];
                    Item.Property.fJobDescription = (string)values[5];
                    Item.Property.fDateCreated = (long?)values[6];
                    Item.Property.fDateClosed = (long?)values[7];
                    Item.Property.fTaxRate = (decimal)values[8];
                    Item.Property.fTotalTaxes = (decimal)values[9];
                    Item.Property.fTotalPrice = (decimal)values[10];
                    Item.Property.fGrandTotal = (decimal)values[11];
                    Item.Property.fTotalCost = (decimal)values[12];
                    Item.Property.fLorretorId = (int)values[13];
                }
                List<tblJob> items = new List<tblJob>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Runs the same query with only JobId filled. Returns null when nothing matches;
            /// otherwise it returns the first row, with NeedsCommit cleared on that item only.
            /// </summary>
            public static tblJob SelectOne(int JobId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { JobId, null, null, null, null, null, null, null, null, null, null, null, null, null });
                tblJob Items = null;
                tblJob Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblJob(); Item = Items; }
                    else { Item.Next = new tblJob(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.JobId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fkJobStatusId = (int)values[3];
                    Item.Property.fJobNumber = (string)values[4];
                    Item.Property.fJobDescription = (string)values[5];
                    Item.Property.fDateCreated = (long?)values[6];
                    Item.Property.fDateClosed = (long?)values[7];
                    Item.Property.fTaxRate = (decimal)values[8];
                    Item.Property.fTotalTaxes = (decimal)values[9];
                    Item.Property.fTotalPrice = (decimal)values[10];
                    Item.Property.fGrandTotal = (decimal)values[11];
                    Item.Property.fTotalCost = (decimal)values[12];
                    Item.Property.fLorretorId = (int)values[13];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// With a JobId, deletes that job's line items and then the rows matching the
            /// arguments. Without one, it first fetches the ids of matching jobs and deletes each
            /// by id, which removes their line items, then runs the filtered delete. Returns
            /// whatever Manager.Delete returns for the final statement.
            /// </summary>
            public static int Delete(int? JobId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkJobStatusId = null, string fJobNumber = null, string fJobDescription = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fTotalPrice = null, decimal? fGrandTotal = null, decimal? fTotalCost = null, int? fLorretorId = null)
            {
                if (JobId != null)
                {
                    tblJobLineItem.Delete(fkJobId: JobId);
                }
                else
                {
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, JobId, fkCompanyId, fkEmployeeId, fkJobStatusId, fJobNumber, fJobDescription, fDateCreated, fDateClosed, fTaxRate, fTotalTaxes, fTotalPrice, fGrandTotal, fTotalCost, fLorretorId);
                    // Each recursive call takes the JobId branch. For example, a filter matching
                    // jobs 3 and 8 calls Delete(3) and then Delete(8), removing each one's line
                    // items before the job.
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                return Manager.Delete(DeleteQuery, JobId, fkCompanyId, fkEmployeeId, fkJobStatusId, fJobNumber, fJobDescription, fDateCreated, fDateClosed, fTaxRate, fTotalTaxes, fTotalPrice, fGrandTotal, fTotalCost, fLorretorId);
            }

            /// <summary>
            /// Takes no JobId; Commit stores the returned int as the new job's id.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, int? fkEmployeeId = null, int? fkJobStatusId = null, string fJobNumber = null, string fJobDescription = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fTotalPrice = null, decimal? fGrandTotal = null, decimal? fTotalCost = null, int? fLorretorId = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fkEmployeeId, fkJobStatusId, fJobNumber, fJobDescription, fDateCreated, fDateClosed, fTaxRate, fTotalTaxes, fTotalPrice, fGrandTotal, fTotalCost, fLorretorId);
            }

            /// <summary>
            /// Passes JobId first, followed by the columns in the same order as Insert.
            /// </summary>
            public static int Update(int? JobId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkJobStatusId = null, string fJobNumber = null, string fJobDescription = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fTotalPrice = null, decimal? fGrandTotal = null, decimal? fTotalCost = null, int? fLorretorId = null)
            {
                return Manager.Update(UpdateQuery, JobId, fkCompanyId, fkEmployeeId, fkJobStatusId, fJobNumber, fJobDescription, fDateCreated, fDateClosed, fTaxRate, fTotalTaxes, fTotalPrice, fGrandTotal, fTotalCost, fLorretorId);
            }

            /// <summary>
            /// One type per column, in the order of the casts in Select and SelectOne. The first is
            /// nullable int for JobId, and two are nullable long for the dates.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
                typeof(String),
                typeof(long?),
                typeof(long?),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Int32),
            };

            /// <summary>
            /// Serializable holder of a job's column values, with the two list fields marked
            /// NonSerialized and so left out of serialization. Strings start as String.Empty and
            /// JobId as null until a row is loaded or inserted.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<tblJob> Items = null;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<tblJob> BindingListItems = null;
                public int? JobId = null;
                public int fkCompanyId = default(int);
                public int fkEmployeeId = default(int);
                public int fkJobStatusId = default(int);
                public string fJobNumber = String.Empty;
                public string fJobDescription = String.Empty;
                public long? fDateCreated = null;
                public long? fDateClosed = null;
                public decimal fTaxRate = default(decimal);
                public decimal fTotalTaxes = default(decimal);
                public decimal fTotalPrice = default(decimal);
                public decimal fGrandTotal = default(decimal);
                public decimal fTotalCost = default(decimal);
                public int fLorretorId = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblEmployee fkEmployee = null;
                public tblJobStatus fkJobStatus = null;
            }

            /// <summary>
            /// Query filters for Select, with one nullable field per column so unset filters are
            /// passed as null. The numeric fields are nullable here even where the stored column is
            /// not.
            /// </summary>
            public class SelectParams
            {
                public int? JobId = null;
                public int? fkCompanyId = null;
                public int? fkEmployeeId = null;
                public int? fkJobStatusId = null;
                public string fJobNumber = null;
                public string fJobDescription = null;
                public long? fDateCreated = null;
                public long? fDateClosed = null;
                public decimal? fTaxRate = null;
                public decimal? fTotalTaxes = null;
                public decimal? fTotalPrice = null;
                public decimal? fGrandTotal = null;
                public decimal? fTotalCost = null;
                public int? fLorretorId = null;
            }

            /// <summary>
            /// Saves related objects first, then writes this job as an update or an insert. It
            /// returns early when already committing, or when the record exists and nothing it
            /// holds has changed.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A job that is unchanged itself still saves when a cached related object has
                // pending edits, because that object is committed below and may get a new id.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkEmployee != null && Relation.fkEmployee.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkJobStatus != null && Relation.fkJobStatus.NeedsCommit) NeedsCommit = true;
                // New records always go through, so a fresh job is inserted even with no edits.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before saving; the catch restores it if anything throws, so a failed
                // save can be retried.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null strings become String.Empty before they are written.
                if (fJobNumber == null) fJobNumber = String.Empty;
                if (fJobDescription == null) fJobDescription = String.Empty;
                // Related objects are committed before the job so their ids, possibly just created
                // by an insert, can be written as foreign keys. The cast from the nullable id
                // throws InvalidOperationException if the company still has no id after its
                // Commit.
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    // Reached when nothing is cached and the id is 0. Reading fkCompany then
                    // builds a blank company, which is committed so the job references a saved
                    // row.
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                // Same order and fallback for the employee, and below for the status.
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
                if (Relation.fkJobStatus != null)
                {
                    fkJobStatus.Commit();
                    fkJobStatusId = (int)fkJobStatus.JobStatusId;
                }
                else if (fkJobStatusId == 0 && fkJobStatus != null)
                {
                    fkJobStatus.Commit();
                    fkJobStatusId = (int)fkJobStatus.JobStatusId;
                }
                if (!IsNewRecord)
                    Update(JobId, fkCompanyId, fkEmployeeId, fkJobStatusId, fJobNumber, fJobDescription, fDateCreated, fDateClosed, fTaxRate, fTotalTaxes, fTotalPrice, fGrandTotal, fTotalCost, fLorretorId);
                else
                {
                    // The value Insert returns becomes JobId. IsNewRecord is cleared only after
                    // the insert succeeds, so a thrown insert leaves the job still new.
                    Property.JobId = Insert(fkCompanyId, fkEmployeeId, fkJobStatusId, fJobNumber, fJobDescription, fDateCreated, fDateClosed, fTaxRate, fTotalTaxes, fTotalPrice, fGrandTotal, fTotalCost, fLorretorId);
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
                    // Always released, so a later Commit is not silently skipped after an error.
                    Committing = false;
                }
            }
        }
    }
}

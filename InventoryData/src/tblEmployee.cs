/*
 * Maps one employee row to an object and back. Static methods pass the query text constants and
 * argument arrays to Manager and turn each result row into an object, writing the backing fields
 * directly. Property setters mark NeedsCommit when a value changes, and the relation getters load
 * a parent record on first read. Commit saves dirty loaded parents first, copies their ids into
 * the key fields, and then updates or inserts the row. Delete removes rows in other tables that
 * point at an employee before the employee row itself.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblEmployee
        {
            /// <summary>
            /// Slots {0} to {7} follow the argument order used by Delete. Each test reads "value is
            /// null or column equals value", so a null argument drops that filter and all nulls
            /// match every row. This query returns only ids, for Delete's per-row pass.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
EmployeeId
FROM
[tblEmployee]
WHERE
({0} is null OR [EmployeeId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fkEmployeeStatusId] = {3})
 AND ({4} is null OR [fkEmployeeTypeId] = {4})
 AND ({5} is null OR [fEmployeeNumber] = {5})
 AND ({6} is null OR [fLoginName] = {6})
 AND ({7} is null OR [fLoginPassword] = {7})
";

            /// <summary>
            /// This uses the same filter as IdsQuery but removes only this table's rows, so Delete
            /// clears the dependent tables before it runs.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblEmployee] WHERE
({0} is null OR [EmployeeId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fkEmployeeStatusId] = {3})
 AND ({4} is null OR [fkEmployeeTypeId] = {4})
 AND ({5} is null OR [fEmployeeNumber] = {5})
 AND ({6} is null OR [fLoginName] = {6})
 AND ({7} is null OR [fLoginPassword] = {7})
";

            /// <summary>
            /// Slots {0} to {6} are the seven non-id columns in Insert's argument order; the id
            /// column is not listed, and Commit stores the int that Manager.Insert returns as the
            /// new id.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblEmployee]
([fkCompanyId]
,[fkContactInformationId]
,[fkEmployeeStatusId]
,[fkEmployeeTypeId]
,[fEmployeeNumber]
,[fLoginName]
,[fLoginPassword])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
)
";

            /// <summary>
            /// Here {0} is the id and is used only in WHERE, matching Update's argument order;
            /// unlike the filters, it has no null test, so under SQL comparison rules a null id
            /// matches no row.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblEmployee] SET
[fkCompanyId] = {1}
,[fkContactInformationId] = {2}
,[fkEmployeeStatusId] = {3}
,[fkEmployeeTypeId] = {4}
,[fEmployeeNumber] = {5}
,[fLoginName] = {6}
,[fLoginPassword] = {7}
WHERE
([EmployeeId] = {0})
";

            /// <summary>
            /// Columns come back in the order of ColumnTypes and of the values[0] to values[7]
            /// reads in the select methods. There is no ORDER BY, so row order is whatever the
            /// database returns.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[EmployeeId]
,[fkCompanyId]
,[fkContactInformationId]
,[fkEmployeeStatusId]
,[fkEmployeeTypeId]
,[fEmployeeNumber]
,[fLoginName]
,[fLoginPassword]
FROM
[tblEmployee]
WHERE
({0} is null OR [EmployeeId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fkEmployeeStatusId] = {3})
 AND ({4} is null OR [fkEmployeeTypeId] = {4})
 AND ({5} is null OR [fEmployeeNumber] = {5})
 AND ({6} is null OR [fLoginName] = {6})
 AND ({7} is null OR [fLoginPassword] = {7})
";

            /// <summary>
            /// Setting the id also decides whether the next Commit inserts or updates: null makes
            /// the record new, and any value makes it existing. For example, setting 42 on a fresh
            /// object makes Commit update row 42.
            /// </summary>
            public int? EmployeeId
            {
                get { return Property.EmployeeId; }
                set
                {
                    if (Property.EmployeeId != value) NeedsCommit = true;
                    Property.EmployeeId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("EmployeeId");
                }
            }

            /// <summary>
            /// Each column setter flags NeedsCommit only when the value differs, and it always
            /// raises the change notice.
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

            public int fkEmployeeStatusId
            {
                get { return Property.fkEmployeeStatusId; }
                set
                {
                    if (Property.fkEmployeeStatusId != value) NeedsCommit = true;
                    Property.fkEmployeeStatusId = value;
                    OnPropertyChanged("fkEmployeeStatusId");
                }
            }

            public int fkEmployeeTypeId
            {
                get { return Property.fkEmployeeTypeId; }
                set
                {
                    if (Property.fkEmployeeTypeId != value) NeedsCommit = true;
                    Property.fkEmployeeTypeId = value;
                    OnPropertyChanged("fkEmployeeTypeId");
                }
            }

            /// <summary>
            /// The != on strings compares content, so assigning an equal string does not flag a
            /// change.
            /// </summary>
            public string fEmployeeNumber
            {
                get { return Property.fEmployeeNumber; }
                set
                {
                    if (Property.fEmployeeNumber != value) NeedsCommit = true;
                    Property.fEmployeeNumber = value;
                    OnPropertyChanged("fEmployeeNumber");
                }
            }

            public string fLoginName
            {
                get { return Property.fLoginName; }
                set
                {
                    if (Property.fLoginName != value) NeedsCommit = true;
                    Property.fLoginName = value;
                    OnPropertyChanged("fLoginName");
                }
            }

            public string fLoginPassword
            {
                get { return Property.fLoginPassword; }
                set
                {
                    if (Property.fLoginPassword != value) NeedsCommit = true;
                    Property.fLoginPassword = value;
                    OnPropertyChanged("fLoginPassword");
                }
            }

            /// <summary>
            /// The parent object is cached in Relation, and the setter keeps the key field in step
            /// with it.
            /// </summary>
            public tblCompany fkCompany
            {
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    // With a key of 0 the getter builds a new, empty parent instead of querying.
                    // With any other key it loads by id; if no row is found it returns null and
                    // queries again on the next read.
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                set
                {
                    // The value is read for its id, so null cannot be assigned. A parent with no
                    // id yet sets the key to 0, and Commit replaces that with the parent's id
                    // after saving it.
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
            /// This follows the same pattern as fkCompany, for the contact key.
            /// </summary>
            public tblContactInformation fkContactInformation
            {
                get
                {
                    if (Relation.fkContactInformation != null) return Relation.fkContactInformation;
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

            public tblEmployeeStatus fkEmployeeStatus
            {
                get
                {
                    if (Relation.fkEmployeeStatus != null) return Relation.fkEmployeeStatus;
                    if (fkEmployeeStatusId != default(int)) Relation.fkEmployeeStatus = tblEmployeeStatus.SelectOne(fkEmployeeStatusId); else Relation.fkEmployeeStatus = new tblEmployeeStatus();
                    return Relation.fkEmployeeStatus;
                }
                set
                {
                    if (Relation.fkEmployeeStatus != value) NeedsCommit = true;
                    Relation.fkEmployeeStatus = value;
                    if (value.EmployeeStatusId.HasValue)
                    {
                        if (fkEmployeeStatusId != value.EmployeeStatusId.Value) NeedsCommit = true;
                        fkEmployeeStatusId = value.EmployeeStatusId.Value;
                    }
                    else fkEmployeeStatusId = 0;
                }
            }

            public tblEmployeeType fkEmployeeType
            {
                get
                {
                    if (Relation.fkEmployeeType != null) return Relation.fkEmployeeType;
                    if (fkEmployeeTypeId != default(int)) Relation.fkEmployeeType = tblEmployeeType.SelectOne(fkEmployeeTypeId); else Relation.fkEmployeeType = new tblEmployeeType();
                    return Relation.fkEmployeeType;
                }
                set
                {
                    if (Relation.fkEmployeeType != value) NeedsCommit = true;
                    Relation.fkEmployeeType = value;
                    if (value.EmployeeTypeId.HasValue)
                    {
                        if (fkEmployeeTypeId != value.EmployeeTypeId.Value) NeedsCommit = true;
                        fkEmployeeTypeId = value.EmployeeTypeId.Value;
                    }
                    else fkEmployeeTypeId = 0;
                }
            }

            /// <summary>
            /// This starts true so a constructed object inserts on its first Commit; the select
            /// methods and the EmployeeId setter change it.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// This is public and starts true. Loaders clear it after filling a record, while
            /// setters, dirty parents and failed commits set it.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// This links rows while a select method reads results; Select walks the chain to build
            /// its list, and SelectFirst and SelectOne return only its head.
            /// </summary>
            public tblEmployee Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// This is true only while Commit runs, so a commit that comes back to this record
            /// through a parent stops at once.
            /// </summary>
            private bool Committing = false;

            public tblEmployee() { }

            /// <summary>
            /// The constructor writes straight into the backing fields, so no change notices fire.
            /// NeedsCommit and IsNewRecord keep their starting true values, so Commit inserts the
            /// row. Strings default to empty rather than null.
            /// </summary>
            public tblEmployee(int fkCompanyId = default(int), int fkContactInformationId = default(int), int fkEmployeeStatusId = default(int), int fkEmployeeTypeId = default(int), string fEmployeeNumber = "", string fLoginName = "", string fLoginPassword = "")
            {
                Property.fkCompanyId = fkCompanyId;
                Property.fkContactInformationId = fkContactInformationId;
                Property.fkEmployeeStatusId = fkEmployeeStatusId;
                Property.fkEmployeeTypeId = fkEmployeeTypeId;
                Property.fEmployeeNumber = fEmployeeNumber;
                Property.fLoginName = fLoginName;
                Property.fLoginPassword = fLoginPassword;
            }

            /// <summary>
            /// Reads every row matching the non-null fields of sp; the eight values line up with
            /// {0} to {7} in SelectQuery. An empty result gives an empty list, never null.
            /// </summary>
            public static List<tblEmployee> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.EmployeeId, sp.fkCompanyId, sp.fkContactInformationId, sp.fkEmployeeStatusId, sp.fkEmployeeTypeId, sp.fEmployeeNumber, sp.fLoginName, sp.fLoginPassword });
                tblEmployee Items = null;
                tblEmployee Item = null;
                foreach (Object[] values in Results)
                {
                    // The first row becomes the head, and each later row is hung off the previous
                    // one's Next.
                    if (Item == null) { Items = new tblEmployee(); Item = Items; }
                    else { Item.Next = new tblEmployee(); Item = Item.Next; }
                    // Fields are written directly, so the setters' change checks and notices are
                    // skipped; NeedsCommit stays at its starting true until it is cleared below.
                    // The casts must agree with ColumnTypes.
                    Item.IsNewRecord = false;
                    Item.Property.EmployeeId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkContactInformationId = (int)values[2];
                    Item.Property.fkEmployeeStatusId = (int)values[3];
                    Item.Property.fkEmployeeTypeId = (int)values[4];
                    Item.Property.fEmployeeNumber = (string)values[5];
                    Item.Property.fLoginName = (string)values[6];
                    Item.Property.fLoginPassword = (string)values[7];
                }
                List<tblEmployee> items = new List<tblEmployee>();
                while (Items != null)
                {
                    // Each loaded record is marked clean here, so it saves only after a later
                    // change.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Runs the same query as Select with the filters given as separate arguments, builds
            /// the whole chain, and returns its head, or null when nothing matches. Because the
            /// query has no ORDER BY, the result is the first row the database returns.
            /// </summary>
            public static tblEmployee SelectFirst(int? EmployeeId = null, int? fkCompanyId = null, int? fkContactInformationId = null, int? fkEmployeeStatusId = null, int? fkEmployeeTypeId = null, string fEmployeeNumber = null, string fLoginName = null, string fLoginPassword = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { EmployeeId, fkCompanyId, fkContactInformationId, fkEmployeeStatusId, fkEmployeeTypeId, fEmployeeNumber, fLoginName, fLoginPassword });
                tblEmployee Items = null;
                tblEmployee Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblEmployee(); Item = Items; }
                    else { Item.Next = new tblEmployee(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.EmployeeId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkContactInformationId = (int)values[2];
                    Item.Property.fkEmployeeStatusId = (int)values[3];
                    Item.Property.fkEmployeeTypeId = (int)values[4];
                    Item.Property.fEmployeeNumber = (string)values[5];
                    Item.Property.fLoginName = (string)values[6];
                    Item.Property.fLoginPassword = (string)values[7];
                }
                // Only the head is marked clean; the rest of the chain is dropped.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Filters on the id alone, with the other seven slots null, and returns null when the
            /// id is not found. The relation getters in other record types load through a call like
            /// this.
            /// </summary>
            public static tblEmployee SelectOne(int EmployeeId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { EmployeeId, null, null, null, null, null, null, null });
                tblEmployee Items = null;
                tblEmployee Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblEmployee(); Item = Items; }
                    else { Item.Next = new tblEmployee(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.EmployeeId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkContactInformationId = (int)values[2];
                    Item.Property.fkEmployeeStatusId = (int)values[3];
                    Item.Property.fkEmployeeTypeId = (int)values[4];
                    Item.Property.fEmployeeNumber = (string)values[5];
                    Item.Property.fLoginName = (string)values[6];
                    Item.Property.fLoginPassword = (string)values[7];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Deletes by the same filter as IdsQuery. With an id, it first deletes rows in eight
            /// other tables that point at that employee, then the employee row.
            /// </summary>
            public static int Delete(int? EmployeeId = null, int? fkCompanyId = null, int? fkContactInformationId = null, int? fkEmployeeStatusId = null, int? fkEmployeeTypeId = null, string fEmployeeNumber = null, string fLoginName = null, string fLoginPassword = null)
            {
                if (EmployeeId != null)
                {
                    tblAudit.Delete(fkEmployeeId: EmployeeId);
                    tblAuditLineItem.Delete(fkEmployeeId: EmployeeId);
                    tblEmployeeSetting.Delete(fkEmployeeId: EmployeeId);
                    tblInventoryTracking.Delete(fkEmployeeId: EmployeeId);
                    tblJob.Delete(fkEmployeeId: EmployeeId);
                    tblJobLineItem.Delete(fkEmployeeId: EmployeeId);
                    tblPurchaseOrder.Delete(fkEmployeeId: EmployeeId);
                    tblPurchaseOrderReceipt.Delete(fkEmployeeId: EmployeeId);
                }
                else
                {
                    // Without an id, it looks up every matching id and calls itself once per id,
                    // so each employee gets the same cleanup. For example, fkCompanyId 3 might
                    // find ids 10 and 11, and each is deleted with its dependents.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, EmployeeId, fkCompanyId, fkContactInformationId, fkEmployeeStatusId, fkEmployeeTypeId, fEmployeeNumber, fLoginName, fLoginPassword);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // In the lookup path, the per-id calls have already removed the matching rows when
                // this runs. With all arguments null, the filter matches every row.
                return Manager.Delete(DeleteQuery, EmployeeId, fkCompanyId, fkContactInformationId, fkEmployeeStatusId, fkEmployeeTypeId, fEmployeeNumber, fLoginName, fLoginPassword);
            }

            /// <summary>
            /// The returned int is what Commit stores as the new EmployeeId.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, int? fkContactInformationId = null, int? fkEmployeeStatusId = null, int? fkEmployeeTypeId = null, string fEmployeeNumber = null, string fLoginName = null, string fLoginPassword = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fkContactInformationId, fkEmployeeStatusId, fkEmployeeTypeId, fEmployeeNumber, fLoginName, fLoginPassword);
            }

            /// <summary>
            /// The id goes to {0} and selects the row, and the other seven columns are set from the
            /// remaining arguments.
            /// </summary>
            public static int Update(int? EmployeeId = null, int? fkCompanyId = null, int? fkContactInformationId = null, int? fkEmployeeStatusId = null, int? fkEmployeeTypeId = null, string fEmployeeNumber = null, string fLoginName = null, string fLoginPassword = null)
            {
                return Manager.Update(UpdateQuery, EmployeeId, fkCompanyId, fkContactInformationId, fkEmployeeStatusId, fkEmployeeTypeId, fEmployeeNumber, fLoginName, fLoginPassword);
            }

            /// <summary>
            /// There are eight types in SelectQuery's column order. Only the id is nullable, so the
            /// keys must come back as integers for the casts in the select methods.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
                typeof(String),
                typeof(String),
            };

            /// <summary>
            /// These are plain backing fields: keys start at 0, which the relation getters treat as
            /// no parent, and strings start empty.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? EmployeeId = null;
                public int fkCompanyId = default(int);
                public int fkContactInformationId = default(int);
                public int fkEmployeeStatusId = default(int);
                public int fkEmployeeTypeId = default(int);
                public string fEmployeeNumber = String.Empty;
                public string fLoginName = String.Empty;
                public string fLoginPassword = String.Empty;
            }

            /// <summary>
            /// Parent objects stay null until read or assigned. Commit checks these fields rather
            /// than the getters to see which parents were loaded.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblContactInformation fkContactInformation = null;
                public tblEmployeeStatus fkEmployeeStatus = null;
                public tblEmployeeType fkEmployeeType = null;
            }

            /// <summary>
            /// Saves this record and any loaded parents; an existing record is left alone when it
            /// and its loaded parents are all clean.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A clean record still saves when a loaded parent is dirty, and each check is
                // skipped once one dirty parent has been found.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkContactInformation != null && Relation.fkContactInformation.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkEmployeeStatus != null && Relation.fkEmployeeStatus.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkEmployeeType != null && Relation.fkEmployeeType.NeedsCommit) NeedsCommit = true;
                // A new record goes on to insert even when no flag is set.
                if (!IsNewRecord && !NeedsCommit) return;
                // The flags are set before the parent commits run, so a call that comes back here
                // returns early and does not save twice.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // These assignments, like the key assignments below, go through the setters, so a
                // value that changes here sets NeedsCommit again after it was cleared above. A
                // null string, for example, becomes empty and flags the record.
                if (fEmployeeNumber == null) fEmployeeNumber = String.Empty;
                if (fLoginName == null) fLoginName = String.Empty;
                if (fLoginPassword == null) fLoginPassword = String.Empty;
                // A loaded parent is saved and its id always replaces the stored key; the cast
                // throws if the parent still has no id.
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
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
                if (Relation.fkEmployeeStatus != null)
                {
                    fkEmployeeStatus.Commit();
                    fkEmployeeStatusId = (int)fkEmployeeStatus.EmployeeStatusId;
                }
                else if (fkEmployeeStatusId == 0 && fkEmployeeStatus != null)
                {
                    fkEmployeeStatus.Commit();
                    fkEmployeeStatusId = (int)fkEmployeeStatus.EmployeeStatusId;
                }
                if (Relation.fkEmployeeType != null)
                {
                    fkEmployeeType.Commit();
                    fkEmployeeTypeId = (int)fkEmployeeType.EmployeeTypeId;
                }
                else if (fkEmployeeTypeId == 0 && fkEmployeeType != null)
                {
                    fkEmployeeType.Commit();
                    fkEmployeeTypeId = (int)fkEmployeeType.EmployeeTypeId;
                }
                // An existing record is updated by its id, and a new one is inserted.
                if (!IsNewRecord)
                    Update(EmployeeId, fkCompanyId, fkContactInformationId, fkEmployeeStatusId, fkEmployeeTypeId, fEmployeeNumber, fLoginName, fLoginPassword);
                else
                {
                    // The id goes straight into the backing field, and IsNewRecord is then cleared
                    // so the next commit updates.
                    Property.EmployeeId = Insert(fkCompanyId, fkContactInformationId, fkEmployeeStatusId, fkEmployeeTypeId, fEmployeeNumber, fLoginName, fLoginPassword);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // A failed save leaves the record flagged so a later Commit retries, and the
                    // finally block clears Committing on success or failure.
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

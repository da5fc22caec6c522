/*
 * Maps rows of the tblEmployeeSetting and tblEmployeeStatus tables to change-tracked objects and
 * writes them back through the shared Manager.Select, Insert, Update and Delete helpers, passing
 * value arrays whose positions fill the placeholders {0} to {3} of each SQL text in order. Each
 * entity keeps column values in a private Properties object, lazily loaded related objects in a
 * Relations object, and flags that choose between insert, update or nothing when Commit runs.
 * Static select methods build objects straight from result rows and clear their dirty flag, so a
 * fetched object is written back only after something marks it dirty. Commit first commits a
 * related parent object when one is cached or the key is 0, then writes its own row, and a status
 * afterwards commits its cached employees, which need the status key. A status Delete removes
 * referring employee rows before the status rows.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblEmployee : MVC.Model, ItblEmployee
        {
            /// <summary>
            /// Filter object for tblEmployee.Select; tblEmployeeStatus.tblEmployees fills only
            /// fkEmployeeStatusId and leaves every other field null.
            /// </summary>
            public class SelectParams
            {
                public int? EmployeeId = null;
                public int? fkCompanyId = null;
                public int? fkContactInformationId = null;
                public int? fkEmployeeStatusId = null;
                public int? fkEmployeeTypeId = null;
                public string fEmployeeNumber = null;
                public string fLoginName = null;
                public string fLoginPassword = null;
            }
        }

        /// <summary>
        /// Change-tracked row of tblEmployeeSetting linking fkEmployeeId to a name and value pair;
        /// both strings are coerced to at most 50 characters when Commit runs.
        /// </summary>
        [Serializable]
        public class tblEmployeeSetting : MVC.Model, ItblEmployeeSetting
        {
            #region Getters / Setters
            /// <summary>
            /// Created on first read and reused; because the backing field is NonSerialized, it is
            /// null after deserialization and a fresh empty list is made here.
            /// </summary>
            public List<tblEmployeeSetting> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<tblEmployeeSetting>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Built once over the Items list instance present at first read; it is also
            /// NonSerialized, so after deserialization it is rebuilt over the new Items.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<tblEmployeeSetting> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<tblEmployeeSetting>(Items);
                    return Property.BindingListItems;
                }
            }
            /// <summary>
            /// Setting null marks the object as new so the next Commit inserts; setting a value
            /// makes Commit issue an UPDATE keyed on that id instead.
            /// </summary>
            public int? EmployeeSettingId
            {
                get { return Property.EmployeeSettingId; }
                set
                {
                    // The comparison on int? is lifted, so null against 5 counts as a change while
                    // null against null does not.
                    if (Property.EmployeeSettingId != value) NeedsCommit = true;
                    Property.EmployeeSettingId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("EmployeeSettingId");
                }
            }
            /// <summary>
            /// Changing this key does not clear a cached fkEmployee, and Commit overwrites this
            /// value from a cached related object when one is loaded.
            /// </summary>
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
            /// <summary>
            /// String != compares contents, so assigning an equal string leaves NeedsCommit as it
            /// was.
            /// </summary>
            public string fSettingName
            {
                get { return Property.fSettingName; }
                set
                {
                    if (Property.fSettingName != value) NeedsCommit = true;
                    Property.fSettingName = value;
                    OnPropertyChanged("fSettingName");
                }
            }
            public string fSettingValue
            {
                get { return Property.fSettingValue; }
                set
                {
                    if (Property.fSettingValue != value) NeedsCommit = true;
                    Property.fSettingValue = value;
                    OnPropertyChanged("fSettingValue");
                }
            }
            /// <summary>
            /// Write-only shortcut that copies a saved employee's key into fkEmployeeId without
            /// caching the object; NeedsCommit is set before the check, and a null employee or one
            /// without EmployeeId raises an exception.
            /// </summary>
            public tblEmployee Set_fkEmployeeId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.EmployeeId.HasValue) fkEmployeeId = value.EmployeeId.Value;
                    else throw new Exception("Assignment of Null Foreign Key");
                }
            }
            /// <summary>
            /// Lazy related employee: a cached object is returned as is; otherwise a nonzero key
            /// loads it through tblEmployee.SelectOne and a zero key yields a blank tblEmployee. A
            /// non-null result stays cached, so a later change to fkEmployeeId does not reload it.
            /// </summary>
            public tblEmployee fkEmployee
            {
                get
                {
                    if (Relation.fkEmployee != null) return Relation.fkEmployee;
                    else
                    {
                        if (fkEmployeeId != 0)
                        {
                            Relation.fkEmployee = tblEmployee.SelectOne(fkEmployeeId);
                        }
                        else
                        {
                            // Caching a blank employee here means a later Commit commits that
                            // blank object and takes its EmployeeId as this row's key.
                            Relation.fkEmployee = new tblEmployee();
                        }
                        return Relation.fkEmployee;
                    }
                }
                // Assigning an object caches it and synchronises the key through the fkEmployeeId
                // setter, which raises its own change event.
                set
                {
                    if (Relation.fkEmployee != value) NeedsCommit = true;
                    Relation.fkEmployee = value;
                    if (value.EmployeeId.HasValue)
                    {
                        if (fkEmployeeId != value.EmployeeId.Value) NeedsCommit = true;
                        fkEmployeeId = value.EmployeeId.Value;
                    }
                    else
                    {
                        // An unsaved employee leaves the key at 0; Commit then commits the cached
                        // employee first and copies its new EmployeeId.
                        fkEmployeeId = 0;
                    }
                }
            }
            #endregion Getters / Setters

            /// <summary>
            /// Chooses INSERT (true) or UPDATE (false) in Commit; true for a constructed object,
            /// false for one built by a select method or after its first insert.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Dirty flag, true for a constructed object; select methods clear it, setters set it
            /// on a change, and Commit clears it before writing and sets it again if the write
            /// throws.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Used by the select methods to chain rows before copying them into a list; it stays
            /// set afterwards, pointing at the following result.
            /// </summary>
            public tblEmployeeSetting Next = null;

            /// <summary>
            /// Column values behind the public properties; select methods and constructors write
            /// here directly, bypassing NeedsCommit and OnPropertyChanged.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<tblEmployeeSetting> Items;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<tblEmployeeSetting> BindingListItems;
                public int? EmployeeSettingId = null;
                public int fkEmployeeId;
                public string fSettingName = string.Empty;
                public string fSettingValue = string.Empty;
            };

            private Properties Property = new Properties();
            /// <summary>
            /// Cached related objects; unlike Items they are not marked NonSerialized, so they are
            /// serialized together with the entity.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblEmployee fkEmployee = null;
            };
            private Relations Relation = new Relations();
            /// <summary>
            /// True for the duration of a Commit, so a nested Commit on the same object reached
            /// through related objects returns at once instead of writing again.
            /// </summary>
            private bool Committing = false;

            /// <summary>
            /// With both constructors present, new tblEmployeeSetting() binds to this parameterless
            /// one, since overload resolution prefers a candidate that needs no default arguments.
            /// </summary>
            public tblEmployeeSetting() { }
            /// <summary>
            /// Writes Property directly, so no change events fire; IsNewRecord and NeedsCommit keep
            /// their true defaults and the first Commit inserts. A key of 0 means no employee,
            /// which Commit handles by committing a blank tblEmployee.
            /// </summary>
            public tblEmployeeSetting(int fkEmployeeId = 0, string fSettingName = "", string fSettingValue = "")
            {
                Property.fkEmployeeId = fkEmployeeId;
                Property.fSettingName = fSettingName;
                Property.fSettingValue = fSettingValue;
            }

            /// <summary>
            /// Filter for Select: each non-null field adds an equality test on its column, and a
            /// null field leaves that column unfiltered because of the "{n} is null OR" form of
            /// SelectQuery.
            /// </summary>
            public class SelectParams
            {
                public int? EmployeeSettingId = null;
                public int? fkEmployeeId = null;
                public string fSettingName = null;
                public string fSettingValue = null;
            }
            /// <summary>
            /// Rows arrive in whatever order the database returns, since SelectQuery has no ORDER
            /// BY. Example: sp with fkEmployeeId = 4 and the rest null returns every setting of
            /// employee 4, each clean and marked as existing.
            /// </summary>
            public static List<tblEmployeeSetting> Select(SelectParams sp)
            {
                int? EmployeeSettingId = sp.EmployeeSettingId;
                int? fkEmployeeId = sp.fkEmployeeId;
                string fSettingName = sp.fSettingName;
                string fSettingValue = sp.fSettingValue;
                //Perform Query
                List<object[]> collection = Manager.Select(SelectQuery, ColumnTypes, new object[] { EmployeeSettingId, fkEmployeeId, fSettingName, fSettingValue });
                //Construct Objects
                tblEmployeeSetting head = null;
                tblEmployeeSetting current = null;
                // Rows are first chained through Next; current is null only for the first row,
                // which becomes head.
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeSetting();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeSetting();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false; //Not a New Record
                    // Indexes follow the column order of SelectQuery and of ColumnTypes; a change
                    // to one of the three needs matching changes in the others.
                    current.Property.EmployeeSettingId = (int)o[0];
                    current.Property.fkEmployeeId = (int)o[1];
                    current.Property.fSettingName = (string)o[2];
                    current.Property.fSettingValue = (string)o[3];
                }
                // Walks the chain from head, clearing the NeedsCommit that the parameterless
                // constructor left true, so a fetched object is skipped by Commit until something
                // marks it dirty.
                List<tblEmployeeSetting> list = new List<tblEmployeeSetting>();
                //Construct List<MVC>
                while (head != null)
                {
                    head.NeedsCommit = false;
                    list.Add(head);
                    head = head.Next;
                }
                return list;
            }
            /// <summary>
            /// Runs the same query as Select but returns only the first row, or null when none
            /// match; which row comes first is up to the database. Further rows stay reachable
            /// through head.Next and keep NeedsCommit true.
            /// </summary>
            public static tblEmployeeSetting SelectFirst(int? EmployeeSettingId = null, int? fkEmployeeId = null, string fSettingName = null, string fSettingValue = null)
            {
                //Perform Query
                List<object[]> collection = Manager.Select(SelectQuery, ColumnTypes, new object[] { EmployeeSettingId, fkEmployeeId, fSettingName, fSettingValue });
                //Construct Objects
                tblEmployeeSetting head = null;
                tblEmployeeSetting current = null;
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeSetting();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeSetting();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false;
                    current.Property.EmployeeSettingId = (int)o[0];
                    current.Property.fkEmployeeId = (int)o[1];
                    current.Property.fSettingName = (string)o[2];
                    current.Property.fSettingValue = (string)o[3];
                }
                // Only the returned object is marked clean.
                if (head != null) head.NeedsCommit = false;
                if (head != null)
                    return head;
                else
                    return null;
            }
            /// <summary>
            /// The caller's query must select the four columns in the order and types of
            /// ColumnTypes and may use {0} to {3} for the four filter values, passed in that order.
            /// </summary>
            public static List<tblEmployeeSetting> SelectWithQuery(string query, int? EmployeeSettingId = null, int? fkEmployeeId = null, string fSettingName = null, string fSettingValue = null)
            {
                //Perform Query
                List<object[]> collection = Manager.Select(query, ColumnTypes, new object[] { EmployeeSettingId, fkEmployeeId, fSettingName, fSettingValue });
                //Construct Objects
                tblEmployeeSetting head = null;
                tblEmployeeSetting current = null;
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeSetting();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeSetting();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false;
                    current.Property.EmployeeSettingId = (int)o[0];
                    current.Property.fkEmployeeId = (int)o[1];
                    current.Property.fSettingName = (string)o[2];
                    current.Property.fSettingValue = (string)o[3];
                }
                List<tblEmployeeSetting> list = new List<tblEmployeeSetting>();
                //Construct List<MVC>
                while (head != null)
                {
                    head.NeedsCommit = false;
                    list.Add(head);
                    head = head.Next;
                }
                return list;
            }
            /// <summary>
            /// Looks up a single id; the other three filters are null and so match any row. Returns
            /// null when the id is absent.
            /// </summary>
            public static tblEmployeeSetting SelectOne(int EmployeeSettingId)
            {
                //Perform Query
                List<object[]> collection = Manager.Select(SelectQuery, ColumnTypes, new object[] { EmployeeSettingId, null, null, null });
                //Construct Objects
                tblEmployeeSetting head = null;
                tblEmployeeSetting current = null;
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeSetting();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeSetting();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false;
                    current.Property.EmployeeSettingId = (int)o[0];
                    current.Property.fkEmployeeId = (int)o[1];
                    current.Property.fSettingName = (string)o[2];
                    current.Property.fSettingValue = (string)o[3];
                }
                if (head != null) head.NeedsCommit = false;
                return head;
            }

            /// <summary>
            /// Deletes every row matching all non-null arguments and returns Manager.Delete's
            /// result. Because a null argument turns its condition off, a call with no arguments
            /// deletes every row of the table.
            /// </summary>
            public static int Delete(int? EmployeeSettingId = null, int? fkEmployeeId = null, string fSettingName = null, string fSettingValue = null)
            {
                return Manager.Delete(DeleteQuery, new object[] { EmployeeSettingId, fkEmployeeId, fSettingName, fSettingValue });
            }

            /// <summary>
            /// The key is not passed; Commit stores this method's return value as
            /// EmployeeSettingId, so Manager.Insert's result is taken as the new row's id.
            /// </summary>
            public static int Insert(int? fkEmployeeId = null, string fSettingName = null, string fSettingValue = null)
            {
                return Manager.Insert(InsertQuery, new object[] { fkEmployeeId, fSettingName, fSettingValue });
            }

            /// <summary>
            /// Matches on EmployeeSettingId alone and overwrites all three other columns, so
            /// callers pass every value, not just the changed ones.
            /// </summary>
            public static int Update(int? EmployeeSettingId = null, int? fkEmployeeId = null, string fSettingName = null, string fSettingValue = null)
            {
                return Manager.Update(UpdateQuery, new object[] { EmployeeSettingId, fkEmployeeId, fSettingName, fSettingValue });
            }

            /// <summary>
            /// Saves this row if it is new or dirty, committing the related employee first when
            /// needed. Example: a new setting whose fkEmployee was assigned an unsaved employee
            /// commits that employee, copies its EmployeeId into fkEmployeeId, then inserts the
            /// setting and stores the returned id.
            /// </summary>
            public void Commit()
            {
                // Re-entry guard, see Committing.
                if (Committing) return;

                // A clean row is still rewritten when its cached employee is dirty, because that
                // employee's key is copied in below.
                if (!(NeedsCommit) && Relation.fkEmployee != null)
                {
                    if (Relation.fkEmployee.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }

                // Nothing to do for a clean row that already exists.
                if (!(IsNewRecord || NeedsCommit)) return;
                // Cleared before writing; the catch block sets it again if anything throws, so a
                // later Commit retries.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null becomes empty and longer values keep their first 50 characters, so a
                // 60-character fSettingValue is saved as characters 0 to 49. These assignments go
                // through the setters and raise change events.
                if (fSettingName == null) fSettingName = string.Empty;
                if (fSettingName != null && fSettingName.Length > 50) fSettingName = fSettingName.Substring(0, 50);
                if (fSettingValue == null) fSettingValue = string.Empty;
                if (fSettingValue != null && fSettingValue.Length > 50) fSettingValue = fSettingValue.Substring(0, 50);

                // A cached employee is committed before this row and its EmployeeId copied over,
                // replacing any key set directly on fkEmployeeId.
                if (Relation.fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = fkEmployee.EmployeeId.Value;
                }
                else if (fkEmployeeId == 0 && fkEmployee != null)
                {
                    // Reached only with no cached employee and a zero key; the fkEmployee getter
                    // then creates and caches a blank tblEmployee, so the null test cannot fail
                    // and that blank object is committed to obtain a key.
                    fkEmployee.Commit();
                    fkEmployeeId = fkEmployee.EmployeeId.Value;
                }
                // IsNewRecord, not whether the id has a value, decides between UPDATE and INSERT.
                if (!IsNewRecord)
                {
                    Update(EmployeeSettingId, fkEmployeeId, fSettingName, fSettingValue);
                }
                else
                {
                    // The new id is written to Property directly, so the setter's change event and
                    // NeedsCommit handling are skipped.
                    Property.EmployeeSettingId = Insert(fkEmployeeId, fSettingName, fSettingValue);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Marks the row dirty again so a retry rewrites it, then rethrows the original
                    // exception.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Released after success and failure alike, so later Commit calls are not
                    // ignored.
                    Committing = false;
                }
            }

            /// <summary>
            /// Expected CLR types of the four selected columns, passed to Manager.Select and cast
            /// in the same order by the select methods. The queries below share the filter form
            /// "({n} is null OR column = {n})", where a null value turns that test off.
            /// </summary>
            private static System.Type[] ColumnTypes = new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(string) };

            //Declarations for Parameterized SQLQueries

            internal const string
                IdsQuery = @"
SELECT
EmployeeSettingId
FROM
[tblEmployeeSetting]
WHERE
({0} is null OR [EmployeeSettingId] = {0})
 AND ({1} is null OR [fkEmployeeId] = {1})
 AND ({2} is null OR [fSettingName] = {2})
 AND ({3} is null OR [fSettingValue] = {3})
",
                DeleteQuery = @"
DELETE FROM [tblEmployeeSetting] WHERE
({0} is null OR [EmployeeSettingId] = {0})
 AND ({1} is null OR [fkEmployeeId] = {1})
 AND ({2} is null OR [fSettingName] = {2})
 AND ({3} is null OR [fSettingValue] = {3})
",
                InsertQuery = @"
INSERT INTO [tblEmployeeSetting]
([fkEmployeeId]
,[fSettingName]
,[fSettingValue])
VALUES
(
{0}
,{1}
,{2}
)

",
                UpdateQuery = @"
UPDATE [tblEmployeeSetting] SET
[fkEmployeeId] = {1}
,[fSettingName] = {2}
,[fSettingValue] = {3}
WHERE
([EmployeeSettingId] = {0})
",
                SelectQuery = @"
SELECT
[EmployeeSettingId]
,[fkEmployeeId]
,[fSettingName]
,[fSettingValue]
FROM
[tblEmployeeSetting]
WHERE
({0} is null OR [EmployeeSettingId] = {0})
 AND ({1} is null OR [fkEmployeeId] = {1})
 AND ({2} is null OR [fSettingName] = {2})
 AND ({3} is null OR [fSettingValue] = {3})
";
        }

        /// <summary>
        /// Change-tracked row of tblEmployeeStatus holding a description, a sort sequence and the
        /// creating account's key; it also cascades to the tblEmployee rows that refer to it on
        /// Commit and Delete.
        /// </summary>
        [Serializable]
        public class tblEmployeeStatus : MVC.Model, ItblEmployeeStatus
        {
            #region Getters / Setters
            /// <summary>
            /// Lazy and NonSerialized, so it is recreated empty after deserialization.
            /// </summary>
            public List<tblEmployeeStatus> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<tblEmployeeStatus>();
                    return Property.Items;
                }
            }
            public Equin.ApplicationFramework.BindingListView<tblEmployeeStatus> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<tblEmployeeStatus>(Items);
                    return Property.BindingListItems;
                }
            }
            /// <summary>
            /// Nulling the id makes the next Commit insert; the cached tblEmployees list is kept
            /// and its entries then receive the new id during that Commit.
            /// </summary>
            public int? EmployeeStatusId
            {
                get { return Property.EmployeeStatusId; }
                set
                {
                    if (Property.EmployeeStatusId != value) NeedsCommit = true;
                    Property.EmployeeStatusId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("EmployeeStatusId");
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
            public string fEmployeeStatusDescription
            {
                get { return Property.fEmployeeStatusDescription; }
                set
                {
                    if (Property.fEmployeeStatusDescription != value) NeedsCommit = true;
                    Property.fEmployeeStatusDescription = value;
                    OnPropertyChanged("fEmployeeStatusDescription");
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
            /// Copies a saved account's AccountId into fkCreatedByAccountId without caching the
            /// account; NeedsCommit is set first, and a null account or one without AccountId
            /// raises an exception.
            /// </summary>
            public tblAccount Set_fkCreatedByAccountId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.AccountId.HasValue) fkCreatedByAccountId = value.AccountId.Value;
                    else throw new Exception("Assignment of Null Foreign Key");
                }
            }
            /// <summary>
            /// Employees whose fkEmployeeStatusId equals this status's id, loaded once and cached;
            /// later database changes are not seen through this object.
            /// </summary>
            public List<tblEmployee> tblEmployees
            {
                get
                {
                    if (Relation.tblEmployees != null) return Relation.tblEmployees;
                    else
                    {
                        if (EmployeeStatusId.HasValue)
                        {
                            //Retrieve all tblEmployee records where fkEmployeeStatusId == EmployeeStatusId
                            Relation.tblEmployees = tblEmployee.Select(new tblEmployee.SelectParams { fkEmployeeStatusId = EmployeeStatusId });
                        }
                        else
                        {
                            // An unsaved status gets an empty list that callers can fill; Commit
                            // later stamps each entry with the new id.
                            Relation.tblEmployees = new List<tblEmployee>();
                        }
                        return Relation.tblEmployees;
                    }
                }
            }
            /// <summary>
            /// Same lazy pattern as tblEmployeeSetting.fkEmployee: a nonzero key loads through
            /// tblAccount.SelectOne, and a zero key caches a blank tblAccount that Commit will
            /// commit to get an AccountId.
            /// </summary>
            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    else
                    {
                        if (fkCreatedByAccountId != 0)
                        {
                            Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId);
                        }
                        else
                        {
                            Relation.fkCreatedByAccount = new tblAccount();
                        }
                        return Relation.fkCreatedByAccount;
                    }
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    // An account without AccountId sets the key to 0 so Commit saves the cached
                    // account first and copies its new id.
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else
                    {
                        fkCreatedByAccountId = 0;
                    }
                }
            }
            #endregion Getters / Setters

            /// <summary>
            /// Same roles as in tblEmployeeSetting: IsNewRecord picks INSERT or UPDATE, NeedsCommit
            /// marks unsaved changes, and Next chains select results.
            /// </summary>
            private bool IsNewRecord = true;
            public bool NeedsCommit = true;
            public tblEmployeeStatus Next = null;

            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<tblEmployeeStatus> Items;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<tblEmployeeStatus> BindingListItems;
                public int? EmployeeStatusId = null;
                public int fkCreatedByAccountId;
                public string fEmployeeStatusDescription = string.Empty;
                public int fSequence;
            };

            private Properties Property = new Properties();
            [Serializable]
            private class Relations
            {
                /// <summary>
                /// Stays null until tblEmployees is read, and Commit cascades only to a list that
                /// has been read.
                /// </summary>
                public List<tblEmployee> tblEmployees = null;
                public tblAccount fkCreatedByAccount = null;
            };
            private Relations Relation = new Relations();
            private bool Committing = false;

            public tblEmployeeStatus() { }
            /// <summary>
            /// Writes Property directly without change events; the object stays new and dirty, so
            /// the first Commit inserts it.
            /// </summary>
            public tblEmployeeStatus(int fkCreatedByAccountId = 0, string fEmployeeStatusDescription = "", int fSequence = 0)
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fEmployeeStatusDescription = fEmployeeStatusDescription;
                Property.fSequence = fSequence;
            }

            /// <summary>
            /// Null fields leave their columns unfiltered; fSequence is int? here so that 0 can be
            /// used as a real filter value.
            /// </summary>
            public class SelectParams
            {
                public int? EmployeeStatusId = null;
                public int? fkCreatedByAccountId = null;
                public string fEmployeeStatusDescription = null;
                public int? fSequence = null;
            }
            /// <summary>
            /// Results are sorted by fSequence through the ORDER BY in SelectQuery, so statuses
            /// with sequences 3, 1 and 2 come back as 1, 2, 3.
            /// </summary>
            public static List<tblEmployeeStatus> Select(SelectParams sp)
            {
                int? EmployeeStatusId = sp.EmployeeStatusId;
                int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
                string fEmployeeStatusDescription = sp.fEmployeeStatusDescription;
                int? fSequence = sp.fSequence;
                //Perform Query
                List<object[]> collection = Manager.Select(SelectQuery, ColumnTypes, new object[] { EmployeeStatusId, fkCreatedByAccountId, fEmployeeStatusDescription, fSequence });
                //Construct Objects
                tblEmployeeStatus head = null;
                tblEmployeeStatus current = null;
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeStatus();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeStatus();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false; //Not a New Record
                    current.Property.EmployeeStatusId = (int)o[0];
                    current.Property.fkCreatedByAccountId = (int)o[1];
                    current.Property.fEmployeeStatusDescription = (string)o[2];
                    current.Property.fSequence = (int)o[3];
                }
                List<tblEmployeeStatus> list = new List<tblEmployeeStatus>();
                //Construct List<MVC>
                while (head != null)
                {
                    head.NeedsCommit = false;
                    list.Add(head);
                    head = head.Next;
                }
                return list;
            }
            /// <summary>
            /// Because of the ORDER BY, the returned status is the match with the lowest fSequence,
            /// with ties ordered by the database. Returns null when nothing matches.
            /// </summary>
            public static tblEmployeeStatus SelectFirst(int? EmployeeStatusId = null, int? fkCreatedByAccountId = null, string fEmployeeStatusDescription = null, int? fSequence = null)
            {
                //Perform Query
                List<object[]> collection = Manager.Select(SelectQuery, ColumnTypes, new object[] { EmployeeStatusId, fkCreatedByAccountId, fEmployeeStatusDescription, fSequence });
                //Construct Objects
                tblEmployeeStatus head = null;
                tblEmployeeStatus current = null;
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeStatus();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeStatus();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false;
                    current.Property.EmployeeStatusId = (int)o[0];
                    current.Property.fkCreatedByAccountId = (int)o[1];
                    current.Property.fEmployeeStatusDescription = (string)o[2];
                    current.Property.fSequence = (int)o[3];
                }
                if (head != null) head.NeedsCommit = false;
                if (head != null)
                    return head;
                else
                    return null;
            }
            /// <summary>
            /// A caller's query is used as given, so results are sorted by fSequence only if that
            /// query has its own ORDER BY.
            /// </summary>
            public static List<tblEmployeeStatus> SelectWithQuery(string query, int? EmployeeStatusId = null, int? fkCreatedByAccountId = null, string fEmployeeStatusDescription = null, int? fSequence = null)
            {
                //Perform Query
                List<object[]> collection = Manager.Select(query, ColumnTypes, new object[] { EmployeeStatusId, fkCreatedByAccountId, fEmployeeStatusDescription, fSequence });
                //Construct Objects
                tblEmployeeStatus head = null;
                tblEmployeeStatus current = null;
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeStatus();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeStatus();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false;
                    current.Property.EmployeeStatusId = (int)o[0];
                    current.Property.fkCreatedByAccountId = (int)o[1];
                    current.Property.fEmployeeStatusDescription = (string)o[2];
                    current.Property.fSequence = (int)o[3];
                }
                List<tblEmployeeStatus> list = new List<tblEmployeeStatus>();
                //Construct List<MVC>
                while (head != null)
                {
                    head.NeedsCommit = false;
                    list.Add(head);
                    head = head.Next;
                }
                return list;
            }
            /// <summary>
            /// Single id lookup; the other filters are null, and the result is null when the id is
            /// absent.
            /// </summary>
            public static tblEmployeeStatus SelectOne(int EmployeeStatusId)
            {
                //Perform Query
                List<object[]> collection = Manager.Select(SelectQuery, ColumnTypes, new object[] { EmployeeStatusId, null, null, null });
                //Construct Objects
                tblEmployeeStatus head = null;
                tblEmployeeStatus current = null;
                foreach (object[] o in collection)
                {
                    if (current == null)
                    {
                        head = new tblEmployeeStatus();
                        current = head;
                    }
                    else
                    {
                        current.Next = new tblEmployeeStatus();
                        current = current.Next;
                    }
                    //Set Properties
                    current.IsNewRecord = false;
                    current.Property.EmployeeStatusId = (int)o[0];
                    current.Property.fkCreatedByAccountId = (int)o[1];
                    current.Property.fEmployeeStatusDescription = (string)o[2];
                    current.Property.fSequence = (int)o[3];
                }
                if (head != null) head.NeedsCommit = false;
                return head;
            }

            /// <summary>
            /// Deletes matching status rows after the employees that refer to them. Without an id,
            /// IdsQuery finds each matching status and this method recurses with that id alone.
            /// Example: fSequence = 3 matching ids 7 and 9 deletes the employees of 7, status 7,
            /// the employees of 9, status 9, then runs the final DeleteQuery for fSequence 3.
            /// </summary>
            public static int Delete(int? EmployeeStatusId = null, int? fkCreatedByAccountId = null, string fEmployeeStatusDescription = null, int? fSequence = null)
            {
                if (EmployeeStatusId.HasValue)
                {
                    //Delete referring tblEmployee records
                    tblEmployee.Delete(fkEmployeeStatusId: EmployeeStatusId);
                }
                else
                {
                    //Find Ids of records to delete
                    List<object[]> ids = Manager.Select(IdsQuery, new System.Type[] { typeof(int) }, new object[] { EmployeeStatusId, fkCreatedByAccountId, fEmployeeStatusDescription, fSequence });
                    // Each id goes through the id branch, so its employees are deleted before it.
                    foreach (object[] l in ids)
                    {
                        int iEmployeeStatusId = (int)l[0];
                        //Delete each record together with its referring tblEmployee records
                        Delete(EmployeeStatusId: iEmployeeStatusId);
                    }
                }

                // Final delete with the caller's filters; in the no-id path the matching rows were
                // already removed by the recursive calls.
                return Manager.Delete(DeleteQuery, new object[] { EmployeeStatusId, fkCreatedByAccountId, fEmployeeStatusDescription, fSequence });
            }

            /// <summary>
            /// The key is not passed; Commit stores the returned value as EmployeeStatusId.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, string fEmployeeStatusDescription = null, int? fSequence = null)
            {
                return Manager.Insert(InsertQuery, new object[] { fkCreatedByAccountId, fEmployeeStatusDescription, fSequence });
            }

            /// <summary>
            /// Overwrites all three non-key columns of the row with the given id, so every value
            /// must be supplied.
            /// </summary>
            public static int Update(int? EmployeeStatusId = null, int? fkCreatedByAccountId = null, string fEmployeeStatusDescription = null, int? fSequence = null)
            {
                return Manager.Update(UpdateQuery, new object[] { EmployeeStatusId, fkCreatedByAccountId, fEmployeeStatusDescription, fSequence });
            }

            /// <summary>
            /// Saves this status when new or dirty: a cached account, or a blank one when the key
            /// is 0, is committed first for its key, then this row is inserted or updated, then
            /// each cached employee gets this EmployeeStatusId and is committed.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;

                // A clean status is still processed when any cached employee is dirty, so the
                // cascade below reaches that employee; the loop stops at the first dirty one
                // found.
                if (!(NeedsCommit) && Relation.tblEmployees != null)
                {
                    foreach (tblEmployee item in Relation.tblEmployees)
                    {
                        if (item.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                // Likewise a dirty cached account makes this status dirty.
                if (!(NeedsCommit) && Relation.fkCreatedByAccount != null)
                {
                    if (Relation.fkCreatedByAccount.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }

                if (!(IsNewRecord || NeedsCommit)) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                // The description is coerced like the setting strings: null becomes empty and
                // anything over 50 characters is cut to 50.
                if (fEmployeeStatusDescription == null) fEmployeeStatusDescription = string.Empty;
                if (fEmployeeStatusDescription != null && fEmployeeStatusDescription.Length > 50) fEmployeeStatusDescription = fEmployeeStatusDescription.Substring(0, 50);

                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // With no cached account and a zero key, the getter creates and caches a blank
                    // tblAccount, so it is committed to obtain a key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }
                if (!IsNewRecord)
                {
                    Update(EmployeeStatusId, fkCreatedByAccountId, fEmployeeStatusDescription, fSequence);
                }
                else
                {
                    // After an insert the new id is in place before the employees below read
                    // EmployeeStatusId.Value.
                    Property.EmployeeStatusId = Insert(fkCreatedByAccountId, fEmployeeStatusDescription, fSequence);
                    IsNewRecord = false;
                }
                // Runs after the status row is written because each employee needs its id; when
                // the list was never read, no employees are loaded or committed.
                if (Relation.tblEmployees != null)
                {
                    foreach (tblEmployee item in tblEmployees)
                    {
                        // Assigned to every cached employee before its Commit, which ties entries
                        // added to the list to this status.
                        item.fkEmployeeStatusId = EmployeeStatusId.Value;
                        item.Commit();
                    }
                }
                }
                catch
                {
                    // Restores the dirty flag so a retry rewrites this status, then rethrows.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Released after success and failure alike, so later Commit calls are not
                    // ignored.
                    Committing = false;
                }
            }

            /// <summary>
            /// The fourth column, fSequence, is read as int, matching the casts in the select
            /// methods.
            /// </summary>
            private static System.Type[] ColumnTypes = new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(int) };

            //Declarations for Parameterized SQLQueries

            internal const string
                IdsQuery = @"
SELECT
EmployeeStatusId
FROM
[tblEmployeeStatus]
WHERE
({0} is null OR [EmployeeStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fEmployeeStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
",
                DeleteQuery = @"
DELETE FROM [tblEmployeeStatus] WHERE
({0} is null OR [EmployeeStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fEmployeeStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
",
                InsertQuery = @"
INSERT INTO [tblEmployeeStatus]
([fkCreatedByAccountId]
,[fEmployeeStatusDescription]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
)

",
                UpdateQuery = @"
UPDATE [tblEmployeeStatus] SET
[fkCreatedByAccountId] = {1}
,[fEmployeeStatusDescription] = {2}
,[fSequence] = {3}
WHERE
([EmployeeStatusId] = {0})
",
                SelectQuery = @"
SELECT
[EmployeeStatusId]
,[fkCreatedByAccountId]
,[fEmployeeStatusDescription]
,[fSequence]
FROM
[tblEmployeeStatus]
WHERE
({0} is null OR [EmployeeStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fEmployeeStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
 ORDER BY [fSequence]
";
        }
    }
}

/*
 * Maps rows of tblCompanySetting, each a company id with a setting name and value, to records that
 * track unsaved changes. The query methods run SelectQuery or a caller's query through
 * Manager.Select, turn each returned row into a record chained through Next, and clear NeedsCommit
 * on the records they hand back. Property setters and the fkCompany relation mark a record dirty
 * when a value changes. Commit uses NeedsCommit and IsNewRecord to choose between Update and
 * Insert after saving the related company. The static Delete, Insert and Update pass their
 * arguments straight into the matching SQL text.
 */
using Equin.ApplicationFramework;
using MVC;
using System;
using System.Collections.Generic;
using static InventoryData.Manager;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblCompanySetting : Model, ItblCompanySetting
        {
            public class SelectParams
            {
                public int? CompanySettingId = null;
                public int? fkCompanyId = null;
                public String fSettingName = null;
                public String fSettingValue = null;
            }

            /// <summary>
            /// Returns only the ids of matching rows. Each clause has the form "{n} is null OR
            /// column = {n}", so a slot filled with null matches every row and only non-null slots
            /// filter.
            /// </summary>
            internal const String IdsQuery = @"
SELECT
CompanySettingId
FROM
[tblCompanySetting]
WHERE
({0} is null OR [CompanySettingId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fSettingName] = {2})
 AND ({3} is null OR [fSettingValue] = {3})
";
            /// <summary>
            /// With every slot null, each clause is true and every row in the table matches, so
            /// Delete called with no arguments targets the whole table.
            /// </summary>
            internal const String DeleteQuery = @"
DELETE FROM [tblCompanySetting] WHERE
({0} is null OR [CompanySettingId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fSettingName] = {2})
 AND ({3} is null OR [fSettingValue] = {3})
";
            /// <summary>
            /// Slots 0 to 2 take the company id, name and value. The id column is not written here.
            /// </summary>
            internal const String InsertQuery = @"
INSERT INTO [tblCompanySetting]
([fkCompanyId]
,[fSettingName]
,[fSettingValue])
VALUES
(
{0}
,{1}
,{2}
)
" + @"
";
            /// <summary>
            /// Slot 0 is the id that picks the row in WHERE, and slots 1 to 3 are the new column
            /// values, in the same order as Update's arguments.
            /// </summary>
            internal const String UpdateQuery = @"
UPDATE [tblCompanySetting] SET
[fkCompanyId] = {1}
,[fSettingName] = {2}
,[fSettingValue] = {3}
WHERE
([CompanySettingId] = {0})
";
            /// <summary>
            /// Columns come back in the order id, company id, name, value. That is the order the
            /// query methods read by index and the order of ColumnTypes.
            /// </summary>
            internal const String SelectQuery = @"
SELECT
[CompanySettingId]
,[fkCompanyId]
,[fSettingName]
,[fSettingValue]
FROM
[tblCompanySetting]
WHERE
({0} is null OR [CompanySettingId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fSettingName] = {2})
 AND ({3} is null OR [fSettingValue] = {3})
";

            /// <summary>
            /// One type per column of SelectQuery, passed to Manager.Select together with it.
            /// </summary>
            private static Type[] ColumnTypes = new Type[]
            {
                typeof(int),
                typeof(int),
                typeof(String),
                typeof(String),
            };

            /// <summary>
            /// Holds the column values. The properties below read and write it, while the query
            /// methods fill it directly, so no dirty flag or change notice fires on load.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// Related records, loaded on the first read of fkCompany or set by assignment.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// True until the record has an id. Commit inserts while it is true and updates once it
            /// is false.
            /// </summary>
            private Boolean IsNewRecord = true;
            /// <summary>
            /// Set by any changed value. Commit skips a stored record while this is false.
            /// </summary>
            public Boolean NeedsCommit = true;

            /// <summary>
            /// True only while Commit runs on this record, so a cycle of related Commits cannot
            /// re-enter it.
            /// </summary>
            private Boolean Committing = false;

            /// <summary>
            /// Links the records built by one query, and the query methods walk it from the first
            /// record.
            /// </summary>
            public tblCompanySetting Next = null;

            /// <summary>
            /// Serializable holder of the columns. Items and BindingListItems are NonSerialized, so
            /// after deserialization they are null and the getters below create new empty ones.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<tblCompanySetting> Items;
                [NonSerialized]
                public BindingListView<tblCompanySetting> BindingListItems;
                public int? CompanySettingId = null;
                public int fkCompanyId;
                public String fSettingName = String.Empty;
                public String fSettingValue = String.Empty;
            }

            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
            }

            /// <summary>
            /// Created on the first read and kept in Property, so every read returns the same list.
            /// </summary>
            public List<tblCompanySetting> Items
            {
                get 
                {
                    if (Property.Items == null) Property.Items = new List<tblCompanySetting>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Built from Items on the first read and then reused.
            /// </summary>
            public BindingListView<tblCompanySetting> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<tblCompanySetting>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// Assigning null marks the record new, so the next Commit inserts. Assigning a value
            /// marks it stored, so Commit updates the row with that id. The dirty flag is set only
            /// when the value differs.
            /// </summary>
            public int? CompanySettingId { get { return Property.CompanySettingId; } set { if (Property.CompanySettingId != value) { NeedsCommit = true; } Property.CompanySettingId = value; if (value.HasValue) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("CompanySettingId"); } }
            /// <summary>
            /// This and the other column setters set NeedsCommit only when the value differs, then
            /// call OnPropertyChanged with the property's name.
            /// </summary>
            public int fkCompanyId { get { return Property.fkCompanyId; } set { if (Property.fkCompanyId != value) NeedsCommit = true; Property.fkCompanyId = value; OnPropertyChanged("fkCompanyId"); } }
            /// <summary>
            /// Strings compare by value, so assigning equal text leaves NeedsCommit as it was.
            /// </summary>
            public String fSettingName { get { return Property.fSettingName; } set { if (Property.fSettingName != value) NeedsCommit = true; Property.fSettingName = value; OnPropertyChanged("fSettingName"); } }
            public String fSettingValue { get { return Property.fSettingValue; } set { if (Property.fSettingValue != value) NeedsCommit = true; Property.fSettingValue = value; OnPropertyChanged("fSettingValue"); } }

            /// <summary>
            /// A write-only way to point at a stored company. It requires a non-null company with
            /// an id and throws otherwise. NeedsCommit is set before the check, so it is true even
            /// when this throws, and the company object is not cached.
            /// </summary>
            public tblCompany Set_fkCompanyId { set { NeedsCommit = true; if (value != null && value.CompanyId.HasValue) fkCompanyId = value.CompanyId.Value; else throw new Exception("Assignment of Null Foreign Key"); } }
            /// <summary>
            /// Loads the company for fkCompanyId lazily and caches it in Relation after the first
            /// read.
            /// </summary>
            public tblCompany fkCompany
            { 
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    else
                    {
                        // A non-zero id loads that company with SelectOne. An id of 0 creates and
                        // caches an empty tblCompany, so the getter never returns null for an id
                        // of 0.
                        if (this.fkCompanyId != 0)
                        {
                            Relation.fkCompany = tblCompany.SelectOne(fkCompanyId);
                        }
                        else
                        {
                            Relation.fkCompany = new tblCompany();
                        }
                        
                        return Relation.fkCompany;
                    }
                }
                set
                {
                    // A different object marks the record dirty. A company with an id has that id
                    // copied into fkCompanyId, while a company without one sets fkCompanyId to 0
                    // until Commit saves the company and takes its id.
                    if (Relation.fkCompany != value) NeedsCommit = true;
                    Relation.fkCompany = value;
                    if (value.CompanyId.HasValue)
                    {
                        if (this.fkCompanyId != value.CompanyId.Value) NeedsCommit = true;
                        this.fkCompanyId = value.CompanyId.Value;
                    }
                    else
                    {
                        this.fkCompanyId = 0;
                    }
                }
            }

            /// <summary>
            /// Runs SelectQuery with the filters from sp, and a null filter places no restriction
            /// on its column.
            /// </summary>
            public static List<tblCompanySetting> Select(SelectParams sp)
            {
                int? CompanySettingId = sp.CompanySettingId;
                int? fkCompanyId = sp.fkCompanyId;
                String fSettingName = sp.fSettingName;
                String fSettingValue = sp.fSettingValue;

                List<Object[]> objs = Manager.Select(SelectQuery, ColumnTypes, CompanySettingId, fkCompanyId, fSettingName, fSettingValue);

                tblCompanySetting first = null;
                tblCompanySetting last = null;

                // Builds a chain through Next. The first row creates the head, and each later row
                // is appended after the last one.
                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanySetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanySetting();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;

                    // Values are read by position in SelectQuery's column order and written
                    // straight into Property, bypassing the setters. NeedsCommit keeps its default
                    // of true and no change notice is raised here.
                    last.Property.CompanySettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fSettingName = (String)objects[2];
                    last.Property.fSettingValue = (String)objects[3];

                }

                // Walks the chain in query order and clears NeedsCommit on each record, so a
                // loaded record counts as clean.
                List<tblCompanySetting> items = new List<tblCompanySetting>();
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    items.Add(first);
                }

                return items;
            }

            /// <summary>
            /// Uses the same filters as Select, passed as optional arguments. Every matching row is
            /// still built and chained, but only the head is returned and cleared. The rest stay
            /// reachable through its Next with NeedsCommit still true. Returns null when no row
            /// matches.
            /// </summary>
            public static tblCompanySetting SelectFirst(int? CompanySettingId = null, int? fkCompanyId = null, String fSettingName = null, String fSettingValue = null)
            {

                List<Object[]> objs = Manager.Select(SelectQuery, ColumnTypes, CompanySettingId, fkCompanyId, fSettingName, fSettingValue);

                tblCompanySetting first = null;
                tblCompanySetting last = null;

                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanySetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanySetting();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;

                    last.Property.CompanySettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fSettingName = (String)objects[2];
                    last.Property.fSettingValue = (String)objects[3];

                }

                if (first != null) first.NeedsCommit = false;
                if (first != null) return first;
                else return null;
            }

            /// <summary>
            /// Runs a caller-supplied query with the same four parameter slots and reads results at
            /// SelectQuery's column positions, so the query must return id, company id, name and
            /// value in that order.
            /// </summary>
            public static List<tblCompanySetting> SelectWithQuery(String query, int? CompanySettingId = null, int? fkCompanyId = null, String fSettingName = null, String fSettingValue = null)
            {

                List<Object[]> objs = Manager.Select(query, ColumnTypes, CompanySettingId, fkCompanyId, fSettingName, fSettingValue);

                tblCompanySetting first = null;
                tblCompanySetting last = null;

                // Records built here are marked as stored, so committing one updates its row
                // rather than inserting.
                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanySetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanySetting();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;
                    last.Property.CompanySettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fSettingName = (String)objects[2];
                    last.Property.fSettingValue = (String)objects[3];

                }

                List<tblCompanySetting> items = new List<tblCompanySetting>();
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    items.Add(first);
                }

                return items;
            }

            /// <summary>
            /// Looks up by id alone. The other three slots are null, so their clauses match any
            /// row.
            /// </summary>
            public static tblCompanySetting SelectOne(int CompanySettingId)
            {

                List<Object[]> objs = Manager.Select(SelectQuery, ColumnTypes, CompanySettingId , null, null, null);

                tblCompanySetting first = null;
                tblCompanySetting last = null;

                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanySetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanySetting();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;

                    last.Property.CompanySettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fSettingName = (String)objects[2];
                    last.Property.fSettingValue = (String)objects[3];

                }

                if (first != null) first.NeedsCommit = false;
                // Returns null when no row has that id.
                return first;
            }

            /// <summary>
            /// Leaves every field at its default, giving a new record with an empty name and value
            /// and a company id of 0.
            /// </summary>
            public tblCompanySetting() { }
            /// <summary>
            /// Writes Property directly, so no change notices fire. NeedsCommit and IsNewRecord
            /// keep their defaults of true, and the first Commit inserts the row.
            /// </summary>
            public tblCompanySetting(
                int fkCompanyId = 0
                ,String fSettingName = ""
                ,String fSettingValue = ""
            )
            {
                this.Property.fkCompanyId = fkCompanyId;
                this.Property.fSettingName = fSettingName;
                this.Property.fSettingValue = fSettingValue;
            }

            /// <summary>
            /// A null argument leaves its column unfiltered. Passing all nulls matches every row,
            /// as described at DeleteQuery.
            /// </summary>
            public static int Delete(int? CompanySettingId = null, int? fkCompanyId = null, String fSettingName = null, String fSettingValue = null)
            {
                return Manager.Delete(DeleteQuery, CompanySettingId, fkCompanyId, fSettingName, fSettingValue);
            }

            /// <summary>
            /// Commit stores the returned int as the new record's id.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, String fSettingName = null, String fSettingValue = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fSettingName, fSettingValue);
            }

            /// <summary>
            /// The id goes into slot 0 of the WHERE clause, and the other three arguments become
            /// the new values.
            /// </summary>
            public static int Update(int? CompanySettingId = null, int? fkCompanyId = null, String fSettingName = null, String fSettingValue = null)
            {
                return Manager.Update(UpdateQuery, CompanySettingId, fkCompanyId, fSettingName, fSettingValue);
            }

            /// <summary>
            /// Saves this record and its related company, choosing Update or Insert from
            /// IsNewRecord.
            /// </summary>
            public void Commit()
            {
                // Returns at once if a Commit on this record is already running, which stops
                // recursion when related records commit back into it.
                if (Committing) return;

                // A stored record with no changes of its own is still written when its cached
                // company has unsaved changes, because that company is committed below and its id
                // is copied here.
                if (NeedsCommit == false)
                {
                    if (Relation.fkCompany != null)
                    {
                        if (Relation.fkCompany.NeedsCommit == true)
                        {
                            NeedsCommit = true;
                        }
                    }
                }

                // Nothing to do for a stored record that is clean, but a new record is always
                // written.
                if (IsNewRecord == false && NeedsCommit == false) return;

                // Cleared before any write and set back in the catch, so a failed save leaves the
                // record marked dirty and the exception is rethrown. The finally block releases
                // Committing on every path.
                NeedsCommit = false;
                Committing = true;
                try
                {

                // A null name or value becomes empty, and anything over 50 characters keeps only
                // its first 50, so a 60-character name is stored as its first 50. These
                // assignments go through the setters.
                if (fSettingName == null) fSettingName = String.Empty;
                if (fSettingName != null && fSettingName.Length > 50) fSettingName = fSettingName.Substring(0, 50);
                if (fSettingValue == null) fSettingValue = String.Empty;
                if (fSettingValue != null && fSettingValue.Length > 50) fSettingValue = fSettingValue.Substring(0, 50);
                // If a company is cached, it is committed and its id copied. Otherwise, when
                // fkCompanyId is 0, reading fkCompany creates an empty tblCompany, which is
                // committed in turn so this row gets its id. A non-zero id with nothing cached is
                // left as it is.
                if (Relation.fkCompany != null)
                {
                   this.fkCompany.Commit();
                   this.fkCompanyId = fkCompany.CompanyId.Value;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                   this.fkCompany.Commit();
                   this.fkCompanyId = fkCompany.CompanyId.Value;
                }
                

                // A stored row is updated by id. Otherwise the row is inserted, its returned id is
                // kept in Property, and IsNewRecord is cleared so later Commits update.
                if (IsNewRecord == false)
                {
                    Update(CompanySettingId, fkCompanyId, fSettingName, fSettingValue);
                }
                else
                {
                    Property.CompanySettingId = Insert(this.fkCompanyId, this.fSettingName, this.fSettingValue);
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

/*
 * Maps rows of tblCompanyVendorSetting, each tying a setting name and value to a company and a
 * vendor, to records that track changes. SQL texts with one slot per column drive filtering,
 * inserting, updating and deleting, and a null slot leaves its column unfiltered. The query
 * methods run SelectQuery or a caller's query, chain the rows through Next and return them with
 * NeedsCommit cleared. Setters and the fkCompany and fkVendor relations mark a record dirty when a
 * value changes. IsNewRecord, NeedsCommit and Committing hold each record's save state.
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
        public partial class tblCompanyVendorSetting : Model, ItblCompanyVendorSetting
        {
            /// <summary>
            /// Returns just the ids of matching rows, using the same five filter slots as
            /// SelectQuery.
            /// </summary>
            internal const String IdsQuery = @"
SELECT
CompanyVendorSettingId
FROM
[tblCompanyVendorSetting]
WHERE
({0} is null OR [CompanyVendorSettingId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fSettingName] = {3})
 AND ({4} is null OR [fSettingValue] = {4})
";
            /// <summary>
            /// Slots 0 to 4 are id, company id, vendor id, name and value. A null slot matches
            /// every row, so all-null arguments match the whole table.
            /// </summary>
            internal const String DeleteQuery = @"
DELETE FROM [tblCompanyVendorSetting] WHERE
({0} is null OR [CompanyVendorSettingId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fSettingName] = {3})
 AND ({4} is null OR [fSettingValue] = {4})
";
            /// <summary>
            /// The four slots take company id, vendor id, name and value. The id column is not
            /// written here.
            /// </summary>
            internal const String InsertQuery = @"
INSERT INTO [tblCompanyVendorSetting]
([fkCompanyId]
,[fkVendorId]
,[fSettingName]
,[fSettingValue])
VALUES
(
{0}
,{1}
,{2}
,{3}
)
" + @"
";
            /// <summary>
            /// Slot 0 is the id used in WHERE, and slots 1 to 4 hold the values to store, in the
            /// order of Update's arguments.
            /// </summary>
            internal const String UpdateQuery = @"
UPDATE [tblCompanyVendorSetting] SET
[fkCompanyId] = {1}
,[fkVendorId] = {2}
,[fSettingName] = {3}
,[fSettingValue] = {4}
WHERE
([CompanyVendorSettingId] = {0})
";
            /// <summary>
            /// The five columns are returned in this order, and every query method reads them by
            /// that position.
            /// </summary>
            internal const String SelectQuery = @"
SELECT
[CompanyVendorSettingId]
,[fkCompanyId]
,[fkVendorId]
,[fSettingName]
,[fSettingValue]
FROM
[tblCompanyVendorSetting]
WHERE
({0} is null OR [CompanyVendorSettingId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fSettingName] = {3})
 AND ({4} is null OR [fSettingValue] = {4})
";

            /// <summary>
            /// Column values, filled directly by the query methods and the constructor, so those
            /// paths raise no change notice.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// Cached company and vendor, loaded on the first read or set by assignment.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// Stays true until an id is known, and is cleared on each record built from a query.
            /// </summary>
            private Boolean IsNewRecord = true;
            /// <summary>
            /// Starts true and is set again by any changed value. The query methods clear it on the
            /// records they return.
            /// </summary>
            public Boolean NeedsCommit = true;

            /// <summary>
            /// Guards against re-entry while this record is being saved.
            /// </summary>
            private Boolean Committing = false;

            /// <summary>
            /// Chains the records built by a single query.
            /// </summary>
            public tblCompanyVendorSetting Next = null;

            /// <summary>
            /// Created on the first read and reused afterwards. Because the backing field is
            /// NonSerialized, a deserialized record starts a new empty list here.
            /// </summary>
            public List<tblCompanyVendorSetting> Items
            {
                get 
                {
                    if (Property.Items == null) Property.Items = new List<tblCompanyVendorSetting>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Built from Items on the first read and kept for later reads.
            /// </summary>
            public BindingListView<tblCompanyVendorSetting> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<tblCompanyVendorSetting>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// Null makes the record new, so it will be inserted. A value makes it stored, so it
            /// will be updated under that id. NeedsCommit is set only on a real change.
            /// </summary>
            public int? CompanyVendorSettingId { get { return Property.CompanyVendorSettingId; } set { if (Property.CompanyVendorSettingId != value) { NeedsCommit = true; } Property.CompanyVendorSettingId = value; if (value.HasValue) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("CompanyVendorSettingId"); } }
            /// <summary>
            /// Like the other column setters, it marks the record dirty only when the value
            /// differs, then calls OnPropertyChanged with its own name.
            /// </summary>
            public int fkCompanyId { get { return Property.fkCompanyId; } set { if (Property.fkCompanyId != value) NeedsCommit = true; Property.fkCompanyId = value; OnPropertyChanged("fkCompanyId"); } }
            public int fkVendorId { get { return Property.fkVendorId; } set { if (Property.fkVendorId != value) NeedsCommit = true; Property.fkVendorId = value; OnPropertyChanged("fkVendorId"); } }
            /// <summary>
            /// Strings compare by value here, so assigning the same text again does not mark the
            /// record dirty.
            /// </summary>
            public String fSettingName { get { return Property.fSettingName; } set { if (Property.fSettingName != value) NeedsCommit = true; Property.fSettingName = value; OnPropertyChanged("fSettingName"); } }
            public String fSettingValue { get { return Property.fSettingValue; } set { if (Property.fSettingValue != value) NeedsCommit = true; Property.fSettingValue = value; OnPropertyChanged("fSettingValue"); } }

            /// <summary>
            /// Takes the id of a stored company and throws for null or for a company without an id.
            /// NeedsCommit is already true by then, even if it throws, and the company object
            /// itself is not cached.
            /// </summary>
            public tblCompany Set_fkCompanyId { set { NeedsCommit = true; if (value != null && value.CompanyId.HasValue) fkCompanyId = value.CompanyId.Value; else throw new Exception("Assignment of Null Foreign Key"); } }
            /// <summary>
            /// The same rule applies to vendors: a non-null vendor with a VendorId is required, or
            /// it throws after setting NeedsCommit.
            /// </summary>
            public tblVendor Set_fkVendorId { set { NeedsCommit = true; if (value != null && value.VendorId.HasValue) fkVendorId = value.VendorId.Value; else throw new Exception("Assignment of Null Foreign Key"); } }
            public tblCompany fkCompany
            { 
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    else
                    {
                        // An id of 0 means no company is stored yet, so an empty tblCompany is
                        // made and cached. Any other id is looked up with SelectOne.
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
                    // A different object marks the record dirty. Its id is copied when present,
                    // and without one fkCompanyId becomes 0.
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
            /// Works like fkCompany: cached after the first read, loaded by id, or created empty
            /// when fkVendorId is 0.
            /// </summary>
            public tblVendor fkVendor
            { 
                get
                {
                    if (Relation.fkVendor != null) return Relation.fkVendor;
                    else
                    {
                        if (this.fkVendorId != 0)
                        {
                            Relation.fkVendor = tblVendor.SelectOne(fkVendorId);
                        }
                        else
                        {
                            Relation.fkVendor = new tblVendor();
                        }
                        
                        return Relation.fkVendor;
                    }
                }
                set
                {
                    // For example, assigning a vendor whose VendorId is 7 caches it and sets
                    // fkVendorId to 7, while assigning a vendor with no VendorId sets fkVendorId
                    // to 0.
                    if (Relation.fkVendor != value) NeedsCommit = true;
                    Relation.fkVendor = value;
                    if (value.VendorId.HasValue)
                    {
                        if (this.fkVendorId != value.VendorId.Value) NeedsCommit = true;
                        this.fkVendorId = value.VendorId.Value;
                    }
                    else
                    {
                        this.fkVendorId = 0;
                    }
                }
            }

            /// <summary>
            /// Leaves the fields at their defaults, with IsNewRecord and NeedsCommit starting true.
            /// </summary>
            public tblCompanyVendorSetting() { }
            /// <summary>
            /// Fills Property directly, so no change notices fire and the record stays new and
            /// dirty. Omitted ids are 0 and omitted strings are empty.
            /// </summary>
            public tblCompanyVendorSetting(
                int fkCompanyId = 0
                ,int fkVendorId = 0
                ,String fSettingName = ""
                ,String fSettingValue = ""
            )
            {
                this.Property.fkCompanyId = fkCompanyId;
                this.Property.fkVendorId = fkVendorId;
                this.Property.fSettingName = fSettingName;
                this.Property.fSettingValue = fSettingValue;
            }

            /// <summary>
            /// Null fields of sp leave their columns unfiltered. For example, setting only
            /// fkVendorId to 3 returns every setting for vendor 3 across all companies.
            /// </summary>
            public static List<tblCompanyVendorSetting> Select(SelectParams sp)
            {
                int? CompanyVendorSettingId = sp.CompanyVendorSettingId;
                int? fkCompanyId = sp.fkCompanyId;
                int? fkVendorId = sp.fkVendorId;
                String fSettingName = sp.fSettingName;
                String fSettingValue = sp.fSettingValue;

                List<Object[]> objs = Manager.Select(SelectQuery, ColumnTypes, CompanyVendorSettingId, fkCompanyId, fkVendorId, fSettingName, fSettingValue);

                tblCompanyVendorSetting first = null;
                tblCompanyVendorSetting last = null;

                // The first row becomes the head and each later row is linked after the previous
                // one, keeping query order.
                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanyVendorSetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanyVendorSetting();
                        last = last.Next;
                    }

                    // Rows read from the table already exist, so they are flagged as stored.
                    last.IsNewRecord = false;

                    // Written through Property, bypassing the setters, so no notice fires and
                    // NeedsCommit stays true until the loop below.
                    last.Property.CompanyVendorSettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fkVendorId = (int)objects[2];
                    last.Property.fSettingName = (String)objects[3];
                    last.Property.fSettingValue = (String)objects[4];

                }

                // Copies the chain into a list in order and clears NeedsCommit on each entry.
                List<tblCompanyVendorSetting> items = new List<tblCompanyVendorSetting>();
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    items.Add(first);
                }

                return items;
            }

            /// <summary>
            /// Returns the head of the chain, or null when nothing matches. Only the head has
            /// NeedsCommit cleared, and later rows remain linked from it through Next.
            /// </summary>
            public static tblCompanyVendorSetting SelectFirst(int? CompanyVendorSettingId = null, int? fkCompanyId = null, int? fkVendorId = null, String fSettingName = null, String fSettingValue = null)
            {

                List<Object[]> objs = Manager.Select(SelectQuery, ColumnTypes, CompanyVendorSettingId, fkCompanyId, fkVendorId, fSettingName, fSettingValue);

                tblCompanyVendorSetting first = null;
                tblCompanyVendorSetting last = null;

                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanyVendorSetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanyVendorSetting();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;

                    last.Property.CompanyVendorSettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fkVendorId = (int)objects[2];
                    last.Property.fSettingName = (String)objects[3];
                    last.Property.fSettingValue = (String)objects[4];

                }

                if (first != null) first.NeedsCommit = false;
                if (first != null) return first;
                else return null;
            }

            /// <summary>
            /// The caller's query gets the same five slots and must return the five columns in
            /// SelectQuery's order, because rows are read by position and cast to those types.
            /// </summary>
            public static List<tblCompanyVendorSetting> SelectWithQuery(String query, int? CompanyVendorSettingId = null, int? fkCompanyId = null, int? fkVendorId = null, String fSettingName = null, String fSettingValue = null)
            {

                List<Object[]> objs = Manager.Select(query, ColumnTypes, CompanyVendorSettingId, fkCompanyId, fkVendorId, fSettingName, fSettingValue);

                tblCompanyVendorSetting first = null;
                tblCompanyVendorSetting last = null;

                // These records are marked as stored, so a Commit on one updates its row.
                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanyVendorSetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanyVendorSetting();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;

                    last.Property.CompanyVendorSettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fkVendorId = (int)objects[2];
                    last.Property.fSettingName = (String)objects[3];
                    last.Property.fSettingValue = (String)objects[4];

                }

                List<tblCompanyVendorSetting> items = new List<tblCompanyVendorSetting>();
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    items.Add(first);
                }

                return items;
            }

            /// <summary>
            /// Passes only the id, and the four null slots match anything.
            /// </summary>
            public static tblCompanyVendorSetting SelectOne(int CompanyVendorSettingId)
            {

                List<Object[]> objs = Manager.Select(SelectQuery, ColumnTypes, CompanyVendorSettingId , null, null, null, null);

                tblCompanyVendorSetting first = null;
                tblCompanyVendorSetting last = null;

                foreach (Object[] objects in objs)
                {
                    if (last == null)
                    {
                        first = new tblCompanyVendorSetting();
                        last = first;
                    }
                    else
                    {
                        last.Next = new tblCompanyVendorSetting();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;

                    last.Property.CompanyVendorSettingId = (int?)objects[0];
                    last.Property.fkCompanyId = (int)objects[1];
                    last.Property.fkVendorId = (int)objects[2];
                    last.Property.fSettingName = (String)objects[3];
                    last.Property.fSettingValue = (String)objects[4];

                }

                // Null when no row has that id.
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            /// <summary>
            /// Arguments map to DeleteQuery's slots in order, and a null one does not restrict its
            /// column.
            /// </summary>
            public static int Delete(int? CompanyVendorSettingId = null, int? fkCompanyId = null, int? fkVendorId = null, String fSettingName = null, String fSettingValue = null)
            {
                return Manager.Delete(DeleteQuery, CompanyVendorSettingId, fkCompanyId, fkVendorId, fSettingName, fSettingValue);
            }

            /// <summary>
            /// Only the four column values are passed, and the returned int is the result of
            /// Manager.Insert.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, int? fkVendorId = null, String fSettingName = null, String fSettingValue = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fkVendorId, fSettingName, fSettingValue);
            }

            /// <summary>
            /// The first argument picks the row by id, and the rest are written as its new values.
            /// </summary>
            public static int Update(int? CompanyVendorSettingId = null, int? fkCompanyId = null, int? fkVendorId = null, String fSettingName = null, String fSettingValue = null)
            {
                return Manager.Update(UpdateQuery, CompanyVendorSettingId, fkCompanyId, fkVendorId, fSettingName, fSettingValue);
            }
        }
    }
}

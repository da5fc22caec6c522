using System;
using System.Collections.Generic;
using System.Data;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Represents the tblBillTo table of the SQLite database.
        /// </summary>
        [Serializable]
        public class tblBillTo: MVC.Model, ItblBillTo
        {

            /// <summary>
            /// Each clause "{n} is null OR column = {n}" makes a null argument match every row, so
            /// any mix of filters works. With every argument null, all rows match.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
BillToId
FROM
[tblBillTo]
WHERE
({0} is null OR [BillToId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fBillToName] = {3})
";
            /// <summary>
            /// With all four arguments null this removes every row in the table; callers must pass
            /// at least one filter to limit it.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblBillTo] WHERE
({0} is null OR [BillToId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fBillToName] = {3})
";
            /// <summary>
            /// BillToId is not listed, so the database assigns it; the wrapper returns the new key.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblBillTo]
([fkCompanyId]
,[fkContactInformationId]
,[fBillToName])
VALUES
(
{0}
,{1}
,{2}
)

";
            /// <summary>
            /// Parameter {0} is only used in the WHERE clause, so the argument order in Update must
            /// stay id first even though the id is never written.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblBillTo] SET
[fkCompanyId] = {1}
,[fkContactInformationId] = {2}
,[fBillToName] = {3}
WHERE
([BillToId] = {0})
";
            /// <summary>
            /// The column order here must match ColumnTypes and the o[0]..o[3] casts in the Select
            /// methods.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[BillToId]
,[fkCompanyId]
,[fkContactInformationId]
,[fBillToName]
FROM
[tblBillTo]
WHERE
({0} is null OR [BillToId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fBillToName] = {3})
";
            // Record management

            /// <summary>
            /// Typed list of Model objects of type, 'tblBillTo'.
            /// </summary>
            public List<Manager.tblBillTo> Items
            {
                get
                {
                    // The list is created lazily because Items is not serialized and starts null
                    // after deserialization.
                    if (Property.Items == null)
                        Property.Items = new List<tblBillTo>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// Object of type, 'BindingListView<tblBillTo>'.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<Manager.tblBillTo> BindingListItems
            {
                get
                {
                    // This wraps the list from Items, which creates it if needed.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<tblBillTo>(Items);
                    return Property.BindingListItems;
                }
            }

            // Get and Set access to required database fields

            /// <summary>
            /// Gets or sets the field named, 'BillToId'. This is part of the Primary Key for records in the table.
            /// </summary>
            public int? BillToId
            {
                get
                {
                    return Property.BillToId;
                }
                set
                {
                    // A change is only flagged when the value differs, so assigning the same id
                    // leaves NeedsCommit as it was.
                    if (Property.BillToId != value)
                        NeedsCommit = true;

                    Property.BillToId = value;
                    // The key decides insert or update: a null id makes the next Commit insert a
                    // new row, and a set id makes it update.
                    if (value.HasValue)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;

                    base.OnPropertyChanged("BillToId");
                }
            }

            /// <summary>
            /// Gets or sets the field named, 'fkCompanyId'. 
            /// </summary>
            public int fkCompanyId
            {
                get
                {
                    return Property.fkCompanyId;
                }
                set
                {
                    // Setting a different id does not clear Relation.fkCompany. On Commit a loaded
                    // relation overrides this value.
                    if (Property.fkCompanyId != value)
                        NeedsCommit = true;
                    Property.fkCompanyId = value;
                    base.OnPropertyChanged("fkCompanyId");
                }
            }

            /// <summary>
            /// Gets or sets the field named, 'fkContactInformationId'. 
            /// </summary>
            public int fkContactInformationId
            {
                get
                {
                    return Property.fkContactInformationId;
                }
                set
                {
                    if (Property.fkContactInformationId != value)
                        NeedsCommit = true;
                    Property.fkContactInformationId = value;
                    base.OnPropertyChanged("fkContactInformationId");
                }
            }

            /// <summary>
            /// Gets or sets the field named, 'fBillToName'. 
            /// </summary>
            public string fBillToName
            {
                get
                {
                    return Property.fBillToName;
                }
                set
                {
                    if (Property.fBillToName != value)
                        NeedsCommit = true;
                    Property.fBillToName = value;
                    base.OnPropertyChanged("fBillToName");
                }
            }

            /// <summary>
            /// Assigns, or gets and assigns if needed, a linked table record to the appropriate foreign key column in this record.
            /// </summary>
            public Manager.tblCompany Set_fkCompanyId
            {
                set
                {
                    // The record is marked dirty even when the assignment then throws.
                    NeedsCommit = true;
                    // The linked company must already be saved; an unsaved company has no id and
                    // is rejected here.
                    if (value != null && value.CompanyId.HasValue)
                        this.fkCompanyId = value.CompanyId.Value;
                    else
                        throw new Exception("Assignment of Null Foreign Key");
                }
            }

            /// <summary>
            /// Assigns, or gets and assigns if needed, a linked table record to the appropriate foreign key column in this record.
            /// </summary>
            public Manager.tblContactInformation Set_fkContactInformationId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.ContactInformationId.HasValue)
                        this.fkContactInformationId = value.ContactInformationId.Value;
                    else
                        throw new Exception("Assignment of Null Foreign Key");
                }
            }
            /// <summary>
            /// A List of type 'Manager.tblPurchaseOrder' matching the foreign key columns of this particular record.
            /// </summary>
            public List<Manager.tblPurchaseOrder> tblPurchaseOrders
            {
                get
                {
                    // The list is cached after the first load; later changes in the database are
                    // not seen until the object is reloaded.
                    if (Relation.tblPurchaseOrders != null) return Relation.tblPurchaseOrders;

                    // A new record has no key, so it gets an empty list; children added to it are
                    // linked by Commit after the insert.
                    if (BillToId.HasValue)
                        Relation.tblPurchaseOrders = Manager.tblPurchaseOrder.Select(new Manager.tblPurchaseOrder.SelectParams() { fkBillToId = BillToId, });
                    else
                        Relation.tblPurchaseOrders = new List<Manager.tblPurchaseOrder>();
                    return Relation.tblPurchaseOrders;
                }
            }


            /// <summary>
            /// A type, 'Manager.tblCompany', record that this record links to with the foreign key column, 'fkCompanyId'.
            /// </summary>
            public Manager.tblCompany fkCompany
            {
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;

                    // Zero means no link. In that case a new blank company is created and cached,
                    // and the next Commit will save it.
                    if (fkCompanyId != default(int))
                        Relation.fkCompany = Manager.tblCompany.SelectOne(fkCompanyId);
                    else
                        Relation.fkCompany = new Manager.tblCompany();
                    return Relation.fkCompany;
                }
                set
                {
                    if (Relation.fkCompany != value)
                        NeedsCommit = true;

                    // Keep this objects relations up to date
                    Relation.fkCompany = value;

                    // Assigning null throws here, because value is dereferenced without a check.
                    if (value.CompanyId.HasValue)
                    {
                        // Update this objects foreign key value if it has a value already
                        if (fkCompanyId != value.CompanyId.Value)
                            NeedsCommit = true;
                        fkCompanyId = value.CompanyId.Value;
                    }
                    else
                    {
                        // Zero marks the link as pending, so Commit saves the company first and
                        // copies its new id.
                        fkCompanyId = 0;
                    }
                }
            }

            /// <summary>
            /// A type, 'Manager.tblContactInformation', record that this record links to with the foreign key column, 'fkContactInformationId'.
            /// </summary>
            public Manager.tblContactInformation fkContactInformation
            {
                get
                {
                    if (Relation.fkContactInformation != null) return Relation.fkContactInformation;

                    // Zero means no link. In that case a new blank contact record is created and
                    // cached, and the next Commit will save it.
                    if (fkContactInformationId != default(int))
                        Relation.fkContactInformation = Manager.tblContactInformation.SelectOne(fkContactInformationId);
                    else
                        Relation.fkContactInformation = new Manager.tblContactInformation();
                    return Relation.fkContactInformation;
                }
                set
                {
                    if (Relation.fkContactInformation != value)
                        NeedsCommit = true;

                    // Keep this objects relations up to date
                    Relation.fkContactInformation = value;

                    if (value.ContactInformationId.HasValue)
                    {
                        // Update this objects foreign key value if it has a value already
                        if (fkContactInformationId != value.ContactInformationId.Value)
                            NeedsCommit = true;
                        fkContactInformationId = value.ContactInformationId.Value;
                    }
                    else
                    {
                        // Zero marks the link as pending, so Commit saves the contact first and
                        // copies its new id.
                        fkContactInformationId = 0;
                    }
                }
            }

            /// <summary>
            /// Only the column values are serialized. The Items and BindingListItems views are left
            /// out and rebuilt on demand.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<Manager.tblBillTo> Items;

                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<Manager.tblBillTo> BindingListItems;

                // DB Properties

                /// Column, 'BillToId', is the Primary Key
                public int? BillToId = default(int?);
                public int fkCompanyId = default(int);
                public int fkContactInformationId = default(int);
                public string fBillToName = string.Empty;
            }

            // Maintain as much soft state in the managed object as possible.
            private bool IsNewRecord = true;
            /// <summary>
            /// A new object starts dirty; the Select methods clear this for rows read from the
            /// database.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// The item, 'tblBillTo', in a chain of Manager.tblBillTo objects, all sharing a common database connection (supplied by a ServerState object).
            /// </summary>
            public Manager.tblBillTo Next = null;

            // Associations
            [Serializable]
            private class Relations
            {
                /// <summary>
                /// A null value means the relation was never loaded, and Commit then skips it. An
                /// empty list means it was loaded and has no rows.
                /// </summary>
                public List<Manager.tblPurchaseOrder> tblPurchaseOrders = null; // via fkBillToId, pk BillToId
                public Manager.tblCompany fkCompany = null; // fkCompanyId
                public Manager.tblContactInformation fkContactInformation = null; // fkContactInformationId
            }

            /// <summary>
            /// Column values live in a nested object so the class can be serialized without its
            /// cached relations and lists.
            /// </summary>
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            /// <summary>
            /// This is true only while Commit runs, and it stops recursion through the parent and
            /// child links.
            /// </summary>
            private bool Committing = false;

            /// <summary>
            /// Represents the tblBillTo table of the SQLite database.
            /// </summary>
            public tblBillTo()
            {
            }

            /// <summary>
            /// Represents the tblBillTo table of the SQLite database. Treat the constructor's parameters, as if they are immutable after calling the construcor for any given record.
            /// </summary>
            public tblBillTo(int fkCompanyId = default(int), int fkContactInformationId = default(int), string fBillToName = "")
            {
                // Set key unique identifiers and/or required other required fields.
                Property.fkCompanyId = fkCompanyId;
                // These assignments go to the fields directly, skipping the setters, so no change
                // events fire; NeedsCommit keeps its initial true.
                Property.fkContactInformationId = fkContactInformationId;
                Property.fBillToName = fBillToName;
            }

            /// <summary>
            /// Any field left null is not used as a filter; if all are null, every row is returned.
            /// </summary>
            public class SelectParams
            {
                public int? BillToId = default(int?);
                public int? fkCompanyId = default(int?);
                public int? fkContactInformationId = default(int?);
                public string fBillToName = null;
            }

            /// <summary>
            /// Get a List of objects with the specified column values from the database. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static List<tblBillTo> Select(tblBillTo.SelectParams sp)
            {
                // The parameter order must match the {0}..{3} placeholders in SelectQuery.
                var result = Manager.Select(SelectQuery, ColumnTypes, new object[] { sp.BillToId, sp.fkCompanyId, sp.fkContactInformationId, sp.fBillToName });
                tblBillTo f = null;
                tblBillTo n = null;

                foreach (var o in result)
                {
                    // The rows are first built as a chain through Next, with f as the head and n
                    // as the tail, and then copied into a list.
                    if (n == null)
                    {
                        f = new tblBillTo();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBillTo();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BillToId = (int)o[0];
                    // These direct casts assume the columns are non-null; a NULL column would fail
                    // the cast.
                    n.Property.fkCompanyId = (int)o[1];
                    n.Property.fkContactInformationId = (int)o[2];
                    // These writes go to the fields directly, so loading fires no change events
                    // and does not set NeedsCommit.
                    n.Property.fBillToName = (string)o[3];
                }

                // Store raw records in List<tblBillTo>, before we break their relationships,
                // this provides both a Linked and DataTable style of access, and clears records
                // in the case of future calls on this object.
                var returnobj = new List<tblBillTo>();
                while (f != null)
                {
                    // NeedsCommit is cleared here, after loading, because each new object starts
                    // with it set to true.
                    f.NeedsCommit = false;
                    // The Next links remain on the returned objects, so each list item can still
                    // reach the ones after it.
                    returnobj.Add(f);
                    f = f.Next;
                }

                return returnobj;
            }

            /// <summary>
            /// Get an object with the specified column values from the database. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static tblBillTo SelectFirst(int? BillToId = null, int? fkCompanyId = null, int? fkContactInformationId = null, string fBillToName = null)
            {
                // Every matching row is read, but only the head of the chain is returned.
                var result = Manager.Select(SelectQuery, ColumnTypes, new object[] { BillToId, fkCompanyId, fkContactInformationId, fBillToName });
                tblBillTo f = null;
                tblBillTo n = null;

                foreach (var o in result)
                {
                    if (n == null)
                    {
                        f = new tblBillTo();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBillTo();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BillToId = (int)o[0];
                    n.Property.fkCompanyId = (int)o[1];
                    n.Property.fkContactInformationId = (int)o[2];
                    n.Property.fBillToName = (string)o[3];
                }

                // Return null if nothing has been loaded
                if (f != null)
                    f.NeedsCommit = false;
                // If no row matched, this returns null; callers must check for null before using
                // the result.
                return f;
            }

            /// <summary>
            /// Get a collection of objects with the specified column values from the database, using a custom query. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static List<tblBillTo> SelectWithQuery(string query, int? BillToId = null, int? fkCompanyId = null, int? fkContactInformationId = null, string fBillToName = null)
            {
                // The custom query must return the same four columns in the same order, and may
                // use the placeholders {0} to {3}.
                var result = Manager.Select(query, ColumnTypes, new object[] { BillToId, fkCompanyId, fkContactInformationId, fBillToName });
                tblBillTo f = null;
                tblBillTo n = null;

                // As in Select, this loop clears IsNewRecord, so committing these objects
                // updates the existing rows.
                foreach (var o in result)
                {
                    if (n == null)
                    {
                        f = new tblBillTo();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBillTo();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BillToId = (int)o[0];
                    n.Property.fkCompanyId = (int)o[1];
                    n.Property.fkContactInformationId = (int)o[2];
                    n.Property.fBillToName = (string)o[3];
                }
                // Store raw records in List<tblBillTo>, before we break their relationships,
                // this provides both a Linked and DataTable style of access, and clears records
                // in the case of future calls on this object.
                var returnobj = new List<tblBillTo>();
                while (f != null)
                {
                    f.NeedsCommit = false;
                    returnobj.Add(f);
                    f = f.Next;
                }
                return returnobj;
            }

            /// <summary>
            /// Get an object with the specified column values from the database. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred regarding the Select operation.
            /// </summary>
            public static tblBillTo SelectOne(int BillToId)
            {
                // Only the key is used as a filter; the key should match at most one row.
                var result = Manager.Select(SelectQuery, ColumnTypes, new object[] { BillToId, null, null, null });
                tblBillTo f = null;
                tblBillTo n = null;

                foreach (var o in result)
                {
                    if (n == null)
                    {
                        f = new tblBillTo();
                        n = f;
                    }
                    else
                    {
                        n.Next = new tblBillTo();
                        n = n.Next;
                    }

                    // This is an existing record
                    n.IsNewRecord = false;

                    // Populate with values defined by query
                    n.Property.BillToId = (int)o[0];
                    n.Property.fkCompanyId = (int)o[1];
                    n.Property.fkContactInformationId = (int)o[2];
                    n.Property.fBillToName = (string)o[3];
                }

                // Return null if nothing has been loaded
                if (f != null)
                    f.NeedsCommit = false;
                // If the key does not exist, this returns null, and fkCompany-style getters then
                // cache that null.
                return f;
            }

            /// <summary>
            /// Deletes records by matching column/parameter values, i.e. records can be deleted with this call. A DataAccessLayerException excption will be thrown if the record does not exist unless the BillToId parameter is null.
            /// </summary>
            /// <returns>Returns the number of rows affected.</returns>
            public static int Delete(int? BillToId = null, int? fkCompanyId = null, int? fkContactInformationId = null, string fBillToName = null)
            {
                // Dependent purchase orders are removed before the bill-to row they refer to.
                if (BillToId.HasValue)
                {
                    // When deleting by primary ID, we get and delete all linked children & then this parent record

                    InventoryData.Manager.tblPurchaseOrder.Delete(null, null, null, BillToId);
                }
                else
                {
                    // Get all primary keys that match the non-primary filters provided and delete recursively 

                    var keys = Manager.Select(IdsQuery, new Type[] {typeof(int)}, new object[] { BillToId, fkCompanyId, fkContactInformationId, fBillToName });
                    // Each match is deleted by key, so its purchase orders go first.
                    foreach (var keyRecord in keys)
                    {
                        // The ids query returns a single int column.
                        int BillToIdLocal = (int)keyRecord[0];
                        // Every matching row is removed during this loop, so the DeleteQuery that
                        // follows usually affects no rows and returns zero.
                        Delete(BillToId:BillToIdLocal);
                    }
                }

                // Delete this record
                return Manager.Delete(DeleteQuery, new object[] { BillToId, fkCompanyId, fkContactInformationId, fBillToName });
            }

            /// <summary>
            /// Insert a new record using the column values provided, excluding values passed as null, which will cause the default value to be assigned to a field unless a NOT NULL constraint applies. A DataAccessLayerException exception is thrown when errors are incurred.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, int? fkContactInformationId = null, string fBillToName = null)
            {
                // Null arguments are passed through, so a null here stores NULL or the column
                // default instead of an empty value.
                return Manager.Insert(InsertQuery, new object[] { fkCompanyId, fkContactInformationId, fBillToName });
            }

            /// <summary>
            /// Updates the specified values, assuming the record exists. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred.
            /// </summary>
            /// <returns>Returns the number of rows affected.</returns>
            public static int Update(int? BillToId = null, int? fkCompanyId = null, int? fkContactInformationId = null, string fBillToName = null)
            {
                // Null arguments are written as NULL; all three columns are always overwritten.
                return Manager.Update(UpdateQuery, new object[] { BillToId, fkCompanyId, fkContactInformationId, fBillToName });
            }


            /// <summary>
            /// Save any changes made to this object to the database; this call checks recursively against linked models to see if a Commit is needed on any linked models. Thus, any linked Models' Commit functions should not be called when using this higher level function.
            /// </summary>
            public void Commit()
            {
                // Stops the loop when a child's Commit reaches back to this parent through its
                // relation.
                if (Committing)
                    return;

                // Commit if any sub-commits are needed
                if (!NeedsCommit && Relation.tblPurchaseOrders != null)
                {
                    // Changes in loaded children are enough to make the parent commit, so that the
                    // children get saved along with it.
                    foreach (var i in Relation.tblPurchaseOrders)
                    {
                        if (i.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                // A changed company or contact record also triggers a commit, even when this
                // record itself did not change.
                if (!NeedsCommit && Relation.fkCompany != null)
                {
                    if (Relation.fkCompany.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }
                if (!NeedsCommit && Relation.fkContactInformation != null)
                {
                    if (Relation.fkContactInformation.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }

                // Get out if we don't need to commit
                if (!IsNewRecord && !NeedsCommit)
                    return;
                // The flag is cleared before saving; if a write throws, it is set again so the
                // changes stay marked as pending.
                NeedsCommit = false;

                // Committing suppresses NeedsCommit flag
                // and any other operations invoked on this object while committing
                Committing = true;
                try
                {

                // Fix any null values to default ones
                if (fBillToName == null)
                {
                    // An empty string is stored instead of null.
                    fBillToName = string.Empty;
                }


                // Fix any out of range values to ok ones
                if (fBillToName != null && fBillToName.Length > 50) 
                    fBillToName = fBillToName.Substring(0, 50);


                // Satisfy any pending assignments
                if (Relation.fkCompany != null)
                {
                    // The parent rows are saved first, so that their generated keys exist before
                    // this row refers to them.
                    fkCompany.Commit();
                    fkCompanyId = fkCompany.CompanyId.Value;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    // This branch reads fkCompany when the id is zero, which creates a new blank
                    // company and saves it.
                    fkCompany.Commit();
                    fkCompanyId = fkCompany.CompanyId.Value;
                }

                // Satisfy any pending assignments
                if (Relation.fkContactInformation != null)
                {
                    // The contact record is saved before the row that points to it.
                    fkContactInformation.Commit();
                    fkContactInformationId = fkContactInformation.ContactInformationId.Value;
                }
                else if (fkContactInformationId == 0 && fkContactInformation != null)
                {
                    // This branch reads fkContactInformation when the id is zero, which creates a
                    // new blank contact and saves it.
                    fkContactInformation.Commit();
                    fkContactInformationId = fkContactInformation.ContactInformationId.Value;
                }

                // Commit this object's record
                if (IsNewRecord == false)
                {
                    // The update rewrites every column from the current values.
                    Update(BillToId, fkCompanyId, fkContactInformationId, fBillToName);
                }
                else
                {
                    // The new key must be set before the children are linked below.
                    Property.BillToId = Insert(fkCompanyId, fkContactInformationId, fBillToName);
                    IsNewRecord = false;
                }


                // Commit linked children
                if (Relation.tblPurchaseOrders != null)
                {
                    // The children are saved after the parent, so that BillToId has a value.
                    foreach (var c in tblPurchaseOrders)
                    {
                        // This overrides any linking table (p.e. for Many to Many relationships) definitions
                        c.fkBillToId = BillToId.Value;
                        // Each child commit returns early when that child has nothing to save.
                        c.Commit();
                    }
                }
                }
                catch
                {
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Resume normal NeedsCommit behaviour
                    Committing = false;
                }
            }

        #region Do not modify the following

            /// <summary>
            /// The order must match the SelectQuery columns: id, company, contact, name.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int), typeof(int), typeof(string) };


        #endregion
        }
    }
}

/*
 * Maps three database tables (inventory item status, inventory tracking and job) to objects nested
 * in Manager, each holding its column values in a serializable Properties holder and any loaded
 * related records in a Relations holder. Static methods hand SQL text with positional
 * placeholders, plus one value per placeholder, to Manager's Select, Insert, Update and Delete
 * helpers. Select methods turn the returned rows into objects chained through Next and mark them
 * as saved and unchanged. Property setters raise NeedsCommit when a value changes. Commit saves
 * referenced parent records first, then inserts or updates this row, then rewrites and saves child
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
    public partial class Manager
    {

        public partial class tblInventoryItemStatus : MVC.Model, ItblInventoryItemStatus
        {
            /// <summary>
            /// Column types in the order the status columns are read: InventoryItemStatusId,
            /// fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence.
            /// </summary>
            static System.Type[] ColumnTypes = { typeof(int), typeof(int), typeof(string), typeof(int) };

            /// <summary>
            /// The column values live in their own serializable object, so the record's state can
            /// be serialized as one unit.
            /// </summary>
            [Serializable]
            class Properties
            {
                /// <summary>
                /// Kept out of serialization, so these lists come back null after deserializing and
                /// are rebuilt on first use.
                /// </summary>
                [NonSerialized]
                public List<tblInventoryItemStatus> Items = null;
                [NonSerialized]
                public BindingListView<tblInventoryItemStatus> BindingListItems = null;

                /// <summary>
                /// A null key marks a record that has not been inserted yet; the other columns
                /// start at 0 or an empty string.
                /// </summary>
                public int? InventoryItemStatusId = null;
                public int fkCreatedByAccountId = 0;
                public string fInventoryItemStatusDescription = string.Empty;
                public int fSequence = 0;

            }


            /// <summary>
            /// Holds related records once they are loaded or assigned; Commit looks here to decide
            /// whether related records must be saved too.
            /// </summary>
            [Serializable]
            class Relations
            {

                public System.Collections.Generic.List<tblInventoryItem> tblInventoryItems = null;
                public tblAccount fkCreatedByAccount = null;
            }



            /// <summary>
            /// Filter values for a select: a field left null puts no condition on its column.
            /// </summary>
            public class SelectParams
            {
                public int? InventoryItemStatusId = null;
                public int? fkCreatedByAccountId = null;
                public string fInventoryItemStatusDescription = null;
                public int? fSequence = null;
            }


            /// <summary>
            /// The key goes first because it is the first value passed to Manager.Update, ahead of
            /// the three column values.
            /// </summary>
            public static int Update(
                  int? InventoryItemStatusId = null
                , int? fkCreatedByAccountId = null
                , string fInventoryItemStatusDescription = null
                , int? fSequence = null
            )
            {
                return Manager.Update(UpdateQuery, InventoryItemStatusId, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence);
            }




            /// <summary>
            /// Saves this status row and, where loaded, its creating account and its inventory
            /// items, in an order that lets each write use keys produced by the one before.
            /// </summary>
            public void Commit()
            {

                // Re-entry guard: if saving a related record leads back into this one while it is
                // being saved, the nested call returns at once instead of looping.
                if (Committing)
                    return;



                // A status with no changes of its own still has to run when a loaded child item
                // has pending changes, because those children are saved only from inside this
                // method.
                if (!NeedsCommit && Relation.tblInventoryItems != null)
                {
                    foreach (tblInventoryItem r in Relation.tblInventoryItems)
                    {
                        if (r.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }





                // Likewise, a pending change on the loaded creating account forces this record to
                // go through the save path.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null)
                {
                    if (Relation.fkCreatedByAccount.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }







                // Nothing to write: the row already exists and neither it nor its loaded relations
                // have changed.
                if (IsNewRecord == false && NeedsCommit == false)
                    return;

                // Cleared before writing so that changes made while saving show up afterwards; the
                // catch block sets it again if any write throws.
                NeedsCommit = false;

                // Set before any related record is committed, so a call that comes back to this
                // record stops at the guard at the top.
                Committing = true;
                try
                {

        // A null description is saved as an empty string.
        if(fInventoryItemStatusDescription == null)    fInventoryItemStatusDescription = string.Empty;
        // Cuts the description to 50 characters, so a 60-character text is saved as its first 50
        // characters.
        if (fInventoryItemStatusDescription != null && fInventoryItemStatusDescription.Length > 50)    fInventoryItemStatusDescription = fInventoryItemStatusDescription.Substring(0, 50);



                // A loaded account is saved first and its key is copied over, so after a commit
                // fkCreatedByAccountId always follows the loaded account even if the id was set
                // directly. AccountId.Value throws InvalidOperationException if the account still
                // has no key after its own commit.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Only reached when no account is loaded and no id is set.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }



                // An existing row is rewritten as a whole; a new row is inserted.
                if (IsNewRecord == false)
                {
                    Update(InventoryItemStatusId, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence);
                }
                else
                {

                    // The value Insert returns becomes the key. It is written to Property
                    // directly, so the setter's change flag and notification are skipped and the
                    // record does not look changed again.
                    Property.InventoryItemStatusId = Insert(fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence);
                    IsNewRecord = false;
                }

                // Children are saved after this row so that a freshly inserted status already has
                // a key to give them.
                if (Relation.tblInventoryItems != null)
                {
                    foreach (tblInventoryItem r in tblInventoryItems)
                    {
                        // Each child gets this row's key before it is saved; InventoryItemStatusId
                        // is set at this point because the insert or update above has run.
                        r.fkInventoryItemStatusId = InventoryItemStatusId.Value;
                        r.Commit();
                    }
                }


                // Released whether or not every related write succeeds. If a write throws, the
                // changes stay pending for a later commit.
                }
                catch
                {
                    // Restores the pending flag so a later Commit tries the write again, then lets
                    // the exception continue to the caller.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }

            }


        }



        /// <summary>
        /// One row of tblInventoryTracking. It holds an employee id, an inventory item id, begin
        /// and end quantity-on-hand values, a change amount, a transaction number and a numeric
        /// timestamp, and can load the related employee and item.
        /// </summary>
        [Serializable]
        public class tblInventoryTracking : MVC.Model, ItblInventoryTracking
        {
            /// <summary>
            /// Every condition has the form "({n} is null OR column = {n})", so a null value
            /// removes that column from the filter, and passing only nulls matches every row.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ITrackingId
FROM
[tblInventoryTracking]
WHERE
({0} is null OR [ITrackingId] = {0})
 AND ({1} is null OR [fkEmployeeId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fBeginQOH] = {3})
 AND ({4} is null OR [fEndQOH] = {4})
 AND ({5} is null OR [fChange] = {5})
 AND ({6} is null OR [fTransactionNumber] = {6})
 AND ({7} is null OR [fDateTimeStamp] = {7})
";

            /// <summary>
            /// Uses the same null-means-any filter as the selects, so a call with every argument
            /// null deletes every row of the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblInventoryTracking] WHERE
({0} is null OR [ITrackingId] = {0})
 AND ({1} is null OR [fkEmployeeId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fBeginQOH] = {3})
 AND ({4} is null OR [fEndQOH] = {4})
 AND ({5} is null OR [fChange] = {5})
 AND ({6} is null OR [fTransactionNumber] = {6})
 AND ({7} is null OR [fDateTimeStamp] = {7})
";

            /// <summary>
            /// ITrackingId is not listed, so the seven values run from {0} for fkEmployeeId to {6}
            /// for fDateTimeStamp.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblInventoryTracking]
([fkEmployeeId]
,[fkInventoryItemId]
,[fBeginQOH]
,[fEndQOH]
,[fChange]
,[fTransactionNumber]
,[fDateTimeStamp])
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
            /// The key is {0}, used only in the WHERE clause, and {1} to {7} fill the columns;
            /// every column is rewritten, so callers must pass all current values, not just the
            /// changed ones.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblInventoryTracking] SET
[fkEmployeeId] = {1}
,[fkInventoryItemId] = {2}
,[fBeginQOH] = {3}
,[fEndQOH] = {4}
,[fChange] = {5}
,[fTransactionNumber] = {6}
,[fDateTimeStamp] = {7}
WHERE
([ITrackingId] = {0})
";

            /// <summary>
            /// The column order here fixes the indexes the Select methods read: fields[0] is
            /// ITrackingId, up to fields[7] for fDateTimeStamp.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ITrackingId]
,[fkEmployeeId]
,[fkInventoryItemId]
,[fBeginQOH]
,[fEndQOH]
,[fChange]
,[fTransactionNumber]
,[fDateTimeStamp]
FROM
[tblInventoryTracking]
WHERE
({0} is null OR [ITrackingId] = {0})
 AND ({1} is null OR [fkEmployeeId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fBeginQOH] = {3})
 AND ({4} is null OR [fEndQOH] = {4})
 AND ({5} is null OR [fChange] = {5})
 AND ({6} is null OR [fTransactionNumber] = {6})
 AND ({7} is null OR [fDateTimeStamp] = {7})
";

            /// <summary>
            /// One type per column, in SelectQuery's order, passed to Manager.Select with each
            /// query.
            /// </summary>
            static System.Type[] ColumnTypes = { typeof(int), typeof(int), typeof(int), typeof(decimal), typeof(decimal), typeof(decimal), typeof(string), typeof(long) };

            /// <summary>
            /// True until the row is loaded from the database, inserted by Commit, or given a
            /// non-null ITrackingId; it decides between insert and update in Commit.
            /// </summary>
            bool IsNewRecord = true;
            /// <summary>
            /// Starts true, so a record built in code is written by its first Commit; the Select
            /// methods clear it on rows they load.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Set only while Commit is running, so a nested call into Commit returns without
            /// writing.
            /// </summary>
            bool Committing = false;

            /// <summary>
            /// Column values plus the two list caches, kept in one serializable object separate
            /// from the relations.
            /// </summary>
            [Serializable]
            class Properties
            {
                /// <summary>
                /// Excluded from serialization, so the Items and BindingListItems getters rebuild
                /// them as empty lists after deserializing.
                /// </summary>
                [NonSerialized]
                public List<tblInventoryTracking> Items = null;
                [NonSerialized]
                public BindingListView<tblInventoryTracking> BindingListItems = null;

                public int? ITrackingId = null;
                public int fkEmployeeId = 0;
                public int fkInventoryItemId = 0;
                public decimal fBeginQOH = 0;
                public decimal fEndQOH = 0;
                public decimal fChange = 0;
                public string fTransactionNumber = string.Empty;
                public long fDateTimeStamp = default(long);

            }

            /// <summary>
            /// Every column getter and setter reads and writes this holder; the Select methods and
            /// the second constructor fill it directly, which skips change tracking.
            /// </summary>
            Properties Property = new Properties();


            /// <summary>
            /// Cached employee and inventory item records; null until a getter loads one or a
            /// setter assigns one.
            /// </summary>
            [Serializable]
            class Relations
            {

                public tblEmployee fkEmployee = null;
                public tblInventoryItem fkInventoryItem = null;
            }

            /// <summary>
            /// Once a relation is cached here, later changes to the matching id field neither
            /// reload nor clear it.
            /// </summary>
            Relations Relation = new Relations();

            /// <summary>
            /// Created empty on first read; nothing in this class fills it.
            /// </summary>
            public List<tblInventoryTracking> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new System.Collections.Generic.List<tblInventoryTracking>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// Built over the Items list on first read and then reused, so it views whatever that
            /// list holds.
            /// </summary>
            public BindingListView<tblInventoryTracking> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<tblInventoryTracking>(Items);
                    return Property.BindingListItems;
                }
            }


            /// <summary>
            /// Assigning null marks the record as new, so the next Commit inserts it; assigning a
            /// value marks it as existing, so Commit updates the row with that key.
            /// </summary>
            public int? ITrackingId
            {
                get
                {
                    return Property.ITrackingId;
                }
                set
                {
                    // NeedsCommit is raised only on a real change; assigning the same value leaves
                    // it as it was.
                    if (Property.ITrackingId != value) NeedsCommit = true;
                    Property.ITrackingId = value;
                    if (value == null)
                        IsNewRecord = true;
                    else
                        IsNewRecord = false;
                    OnPropertyChanged("ITrackingId");
                }
            }

            /// <summary>
            /// The setters below follow one pattern: raise NeedsCommit if the value differs, store
            /// it in Property, then call OnPropertyChanged with the property's name.
            /// </summary>
            public int fkEmployeeId
            {
                get
                {
                    return Property.fkEmployeeId;
                }
                set
                {
                    if (Property.fkEmployeeId != value) NeedsCommit = true;
                    Property.fkEmployeeId = value;
                    OnPropertyChanged("fkEmployeeId");
                }
            }

            public int fkInventoryItemId
            {
                get
                {
                    return Property.fkInventoryItemId;
                }
                set
                {
                    if (Property.fkInventoryItemId != value) NeedsCommit = true;
                    Property.fkInventoryItemId = value;
                    OnPropertyChanged("fkInventoryItemId");
                }
            }

            public decimal fBeginQOH
            {
                get
                {
                    return Property.fBeginQOH;
                }
                set
                {
                    if (Property.fBeginQOH != value) NeedsCommit = true;
                    Property.fBeginQOH = value;
                    OnPropertyChanged("fBeginQOH");
                }
            }

            public decimal fEndQOH
            {
                get
                {
                    return Property.fEndQOH;
                }
                set
                {
                    if (Property.fEndQOH != value) NeedsCommit = true;
                    Property.fEndQOH = value;
                    OnPropertyChanged("fEndQOH");
                }
            }

            public decimal fChange
            {
                get
                {
                    return Property.fChange;
                }
                set
                {
                    if (Property.fChange != value) NeedsCommit = true;
                    Property.fChange = value;
                    OnPropertyChanged("fChange");
                }
            }

            public string fTransactionNumber
            {
                get
                {
                    return Property.fTransactionNumber;
                }
                set
                {
                    // String != compares by value, so assigning an equal but different string
                    // instance does not raise NeedsCommit.
                    if (Property.fTransactionNumber != value) NeedsCommit = true;
                    Property.fTransactionNumber = value;
                    OnPropertyChanged("fTransactionNumber");
                }
            }

            public long fDateTimeStamp
            {
                get
                {
                    return Property.fDateTimeStamp;
                }
                set
                {
                    if (Property.fDateTimeStamp != value) NeedsCommit = true;
                    Property.fDateTimeStamp = value;
                    OnPropertyChanged("fDateTimeStamp");
                }
            }

            /// <summary>
            /// A null field means "any value" for that column, matching the "is null OR" form of
            /// the queries.
            /// </summary>
            public class SelectParams
            {
                public int? ITrackingId = null;
                public int? fkEmployeeId = null;
                public int? fkInventoryItemId = null;
                public decimal? fBeginQOH = null;
                public decimal? fEndQOH = null;
                public decimal? fChange = null;
                public string fTransactionNumber = null;
                public long? fDateTimeStamp = null;
            }




            /// <summary>
            /// With no arguments, C# picks this constructor over the one with all-optional
            /// parameters, so new tblInventoryTracking() keeps the field defaults.
            /// </summary>
            public tblInventoryTracking() { }

            /// <summary>
            /// Writes straight into Property, so no change notifications are raised; the record
            /// stays new and NeedsCommit stays true from its initializers.
            /// </summary>
            public tblInventoryTracking(int fkEmployeeId = 0, int fkInventoryItemId = 0, decimal fBeginQOH = 0, decimal fEndQOH = 0, decimal fChange = 0, string fTransactionNumber = "", long fDateTimeStamp = default(long))

            {
                Property.fkEmployeeId = fkEmployeeId;
                Property.fkInventoryItemId = fkInventoryItemId;
                Property.fBeginQOH = fBeginQOH;
                Property.fEndQOH = fEndQOH;
                Property.fChange = fChange;
                Property.fTransactionNumber = fTransactionNumber;
                Property.fDateTimeStamp = fDateTimeStamp;
            }

            /// <summary>
            /// Loads every row matching the non-null fields of sp and returns them in the order
            /// Manager.Select gives; no match yields an empty list, never null.
            /// </summary>
            public static List<tblInventoryTracking> Select(SelectParams sp)
            {
                // Copied into locals so they can be passed as the eight positional values for
                // placeholders {0} to {7}.
                int? ITrackingId = sp.ITrackingId;
                int? fkEmployeeId = sp.fkEmployeeId;
                int? fkInventoryItemId = sp.fkInventoryItemId;
                decimal? fBeginQOH = sp.fBeginQOH;
                decimal? fEndQOH = sp.fEndQOH;
                decimal? fChange = sp.fChange;
                string fTransactionNumber = sp.fTransactionNumber;
                long? fDateTimeStamp = sp.fDateTimeStamp;

                // Each row comes back as an object array laid out as ColumnTypes describes.
                List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, ITrackingId, fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);

                tblInventoryTracking List = null;
                tblInventoryTracking Item = null;

                // Rows are first linked through Next: the first row becomes the head and each
                // further row is appended to the one before.
                foreach (object[] fields in rows)
                {

                    if (Item == null)
                    {
                        List = new tblInventoryTracking();
                        Item = List;
                    }
                    else
                    {
                        Item.Next = new tblInventoryTracking();
                        Item = Item.Next;

                    }
                    // Loaded rows already exist, so a Commit on them updates rather than inserts.
                    Item.IsNewRecord = false;

                    // These are unboxing casts, so each value must be exactly int, decimal, string
                    // or long as ColumnTypes lists; the string cast also accepts null.
                    Item.Property.ITrackingId = (int)fields[0];
                    Item.Property.fkEmployeeId = (int)fields[1];
                    Item.Property.fkInventoryItemId = (int)fields[2];
                    Item.Property.fBeginQOH = (decimal)fields[3];
                    Item.Property.fEndQOH = (decimal)fields[4];
                    Item.Property.fChange = (decimal)fields[5];
                    Item.Property.fTransactionNumber = (string)fields[6];
                    Item.Property.fDateTimeStamp = (long)fields[7];

                }

                List<tblInventoryTracking> ret = new List<tblInventoryTracking>();

                // Walks the Next chain, clearing NeedsCommit that the field initializer had set,
                // so unchanged loaded rows are skipped by Commit.
                for (; List != null; List = List.Next)
                {
                    List.NeedsCommit = false;
                    ret.Add(List);
                }

                return ret;
            }


            /// <summary>
            /// Runs the same filtered select and returns the first row, or null when nothing
            /// matches. Any further rows stay reachable through Next, and only the returned row has
            /// NeedsCommit cleared.
            /// </summary>
            public static tblInventoryTracking SelectFirst(
                  int? ITrackingId = null
                , int? fkEmployeeId = null
                , int? fkInventoryItemId = null
                , decimal? fBeginQOH = null
                , decimal? fEndQOH = null
                , decimal? fChange = null
                , string fTransactionNumber = null
                , long? fDateTimeStamp = null
            )
            {

                List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, ITrackingId, fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);

                tblInventoryTracking List = null;
                tblInventoryTracking Item = null;

                foreach (object[] fields in rows)
                {

                    if (Item == null)
                    {
                        List = new tblInventoryTracking();
                        Item = List;
                    }
                    else
                    {
                        Item.Next = new tblInventoryTracking();
                        Item = Item.Next;

                    }
                    Item.IsNewRecord = false;

                    Item.Property.ITrackingId = (int)fields[0];
                    Item.Property.fkEmployeeId = (int)fields[1];
                    Item.Property.fkInventoryItemId = (int)fields[2];
                    Item.Property.fBeginQOH = (decimal)fields[3];
                    Item.Property.fEndQOH = (decimal)fields[4];
                    Item.Property.fChange = (decimal)fields[5];
                    Item.Property.fTransactionNumber = (string)fields[6];
                    Item.Property.fDateTimeStamp = (long)fields[7];

                }

                // Only the head is cleared here; rows after it keep NeedsCommit at true.
                if(List != null)    List.NeedsCommit = false;

                return List != null ? List : null;
            }


            /// <summary>
            /// Same as Select, but runs the caller's query text; it must return the eight columns
            /// in SelectQuery's order and may use placeholders {0} to {7} for the values given.
            /// </summary>
            public static List<tblInventoryTracking> SelectWithQuery(string query 
                , int? ITrackingId = null
                , int? fkEmployeeId = null
                , int? fkInventoryItemId = null
                , decimal? fBeginQOH = null
                , decimal? fEndQOH = null
                , decimal? fChange = null
                , string fTransactionNumber = null
                , long? fDateTimeStamp = null
            )
            {

                List<object[]> rows = Manager.Select(query, ColumnTypes, ITrackingId, fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);

                tblInventoryTracking List = null;
                tblInventoryTracking Item = null;

                foreach (object[] fields in rows)
                {

                    if (Item == null)
                    {
                        List = new tblInventoryTracking();
                        Item = List;
                    }
                    else
                    {
                        Item.Next = new tblInventoryTracking();
                        Item = Item.Next;

                    }
                    Item.IsNewRecord = false;

                    Item.Property.ITrackingId = (int)fields[0];
                    Item.Property.fkEmployeeId = (int)fields[1];
                    Item.Property.fkInventoryItemId = (int)fields[2];
                    Item.Property.fBeginQOH = (decimal)fields[3];
                    Item.Property.fEndQOH = (decimal)fields[4];
                    Item.Property.fChange = (decimal)fields[5];
                    Item.Property.fTransactionNumber = (string)fields[6];
                    Item.Property.fDateTimeStamp = (long)fields[7];

                }

                List<tblInventoryTracking> ret = new List<tblInventoryTracking>();

                for (; List != null; List = List.Next)
                {
                    List.NeedsCommit = false;
                    ret.Add(List);
                }

                return ret;

            }



            /// <summary>
            /// Looks a row up by key alone; returns null when none matches, otherwise the first row
            /// returned.
            /// </summary>
            public static tblInventoryTracking SelectOne(int ITrackingId)
            {

                // The int key becomes the first value, and the seven nulls leave the other columns
                // unfiltered.
                List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, ITrackingId, null, null, null, null, null, null, null);

                tblInventoryTracking List = null;
                tblInventoryTracking Item = null;

                foreach (object[] fields in rows)
                {

                    if (Item == null)
                    {
                        List = new tblInventoryTracking();
                        Item = List;
                    }
                    else
                    {
                        Item.Next = new tblInventoryTracking();
                        Item = Item.Next;

                    }
                    Item.IsNewRecord = false;

                    Item.Property.ITrackingId = (int)fields[0];
                    Item.Property.fkEmployeeId = (int)fields[1];
                    Item.Property.fkInventoryItemId = (int)fields[2];
                    Item.Property.fBeginQOH = (decimal)fields[3];
                    Item.Property.fEndQOH = (decimal)fields[4];
                    Item.Property.fChange = (decimal)fields[5];
                    Item.Property.fTransactionNumber = (string)fields[6];
                    Item.Property.fDateTimeStamp = (long)fields[7];

                }

                if(List != null)    List.NeedsCommit = false;

                return List;
            }



            /// <summary>
            /// Deletes the rows whose columns equal every non-null argument; with no arguments,
            /// every row matches.
            /// </summary>
            public static int Delete(
                  int? ITrackingId = null
                , int? fkEmployeeId = null
                , int? fkInventoryItemId = null
                , decimal? fBeginQOH = null
                , decimal? fEndQOH = null
                , decimal? fChange = null
                , string fTransactionNumber = null
                , long? fDateTimeStamp = null
            )
            {
                return Manager.Delete(DeleteQuery, ITrackingId, fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);
            }

            /// <summary>
            /// Takes no key; Commit stores the value returned here as the new ITrackingId.
            /// </summary>
            public static int Insert(
                  int? fkEmployeeId = null
                , int? fkInventoryItemId = null
                , decimal? fBeginQOH = null
                , decimal? fEndQOH = null
                , decimal? fChange = null
                , string fTransactionNumber = null
                , long? fDateTimeStamp = null
            )
            {
                return Manager.Insert(InsertQuery, fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);
            }

            /// <summary>
            /// The key is the first argument because it fills {0} in the WHERE clause of
            /// UpdateQuery.
            /// </summary>
            public static int Update(
                  int? ITrackingId = null
                , int? fkEmployeeId = null
                , int? fkInventoryItemId = null
                , decimal? fBeginQOH = null
                , decimal? fEndQOH = null
                , decimal? fChange = null
                , string fTransactionNumber = null
                , long? fDateTimeStamp = null
            )
            {
                return Manager.Update(UpdateQuery, ITrackingId, fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);
            }



            /// <summary>
            /// Returns the cached employee if there is one, otherwise loads it by fkEmployeeId.
            /// With no id set it creates an empty tblEmployee and caches it, so this getter does
            /// not return null unless tblEmployee.SelectOne does.
            /// </summary>
            public tblEmployee fkEmployee
            {
                get
                {

                    // A cached employee is returned even when fkEmployeeId has been changed since
                    // it was cached.
                    if (Relation.fkEmployee != null)
                    {
                        return Relation.fkEmployee;
                    }
                    else if (fkEmployeeId != 0)
                    {
                        // The loaded record is cached, so the database is read once per record
                        // instance.
                        Relation.fkEmployee = tblEmployee.SelectOne(fkEmployeeId);
                        return Relation.fkEmployee;
                    }

                    // Reached when fkEmployeeId is 0; the new employee is cached, so a later
                    // Commit saves it and takes its key.
                    Relation.fkEmployee = new tblEmployee();
                    return Relation.fkEmployee;
                }

                // The value must not be null, since the setter reads value.EmployeeId. Assigning
                // an employee with no key yet sets fkEmployeeId to 0, and Commit fills the real
                // key once that employee is saved.
                set
                {
                    if(Relation.fkEmployee != value) NeedsCommit = true;
                    Relation.fkEmployee = value;

                    // A saved employee has its key copied right away, so fkEmployeeId is correct
                    // before any commit.
                    if (value.EmployeeId != null)
                    {
                        if (fkEmployeeId != value.EmployeeId.Value) NeedsCommit = true;
                        fkEmployeeId = value.EmployeeId.Value;
                    }
                    else
                    {
                        // Through the fkEmployeeId setter this also raises NeedsCommit when the
                        // old id was not 0.
                        fkEmployeeId = 0;
                    }

                }
            }

            /// <summary>
            /// Works like fkEmployee: returns the cached item, loads it by fkInventoryItemId when
            /// that is not 0, and otherwise creates and caches an empty tblInventoryItem.
            /// </summary>
            public tblInventoryItem fkInventoryItem
            {
                get
                {

                    if (Relation.fkInventoryItem != null)
                    {
                        return Relation.fkInventoryItem;
                    }
                    else if (fkInventoryItemId != 0)
                    {
                        Relation.fkInventoryItem = tblInventoryItem.SelectOne(fkInventoryItemId);
                        return Relation.fkInventoryItem;
                    }

                    Relation.fkInventoryItem = new tblInventoryItem();
                    return Relation.fkInventoryItem;
                }

                // Like the fkEmployee setter: value must not be null, and an item without a key
                // yet leaves fkInventoryItemId at 0 until Commit saves the item.
                set
                {
                    if(Relation.fkInventoryItem != value) NeedsCommit = true;
                    Relation.fkInventoryItem = value;

                    if (value.InventoryItemId != null)
                    {
                        if (fkInventoryItemId != value.InventoryItemId.Value) NeedsCommit = true;
                        fkInventoryItemId = value.InventoryItemId.Value;
                    }
                    else
                    {
                        fkInventoryItemId = 0;
                    }

                }
            }

            /// <summary>
            /// Write-only: copies the employee's key into fkEmployeeId and leaves the cached
            /// relation alone, so if an employee is already cached, Commit replaces this id with
            /// the cached employee's key.
            /// </summary>
            public tblEmployee Set_fkEmployeeId
            {

                set
                {
                    NeedsCommit = true;
                    // Throws for a null employee or one with no key, although NeedsCommit has
                    // already been set to true by the line before.
                    if (value != null && value.EmployeeId != null)  fkEmployeeId = value.EmployeeId.Value;
                    else throw new Exception("Assignment of Null Foreign Key");
                }
            }

            /// <summary>
            /// Same as Set_fkEmployeeId, for the inventory item key; it throws when the item is
            /// null or has no key yet.
            /// </summary>
            public tblInventoryItem Set_fkInventoryItemId
            {

                set
                {
                    NeedsCommit = true;
                    if (value != null && value.InventoryItemId != null)  fkInventoryItemId = value.InventoryItemId.Value;
                    else throw new Exception("Assignment of Null Foreign Key");
                }
            }



            /// <summary>
            /// Links rows while the Select methods build results; null marks the last row.
            /// </summary>
            public tblInventoryTracking Next = null;


            /// <summary>
            /// Saves this tracking row after first saving any cached employee and inventory item,
            /// so the foreign keys written are theirs.
            /// </summary>
            public void Commit()
            {

                // Stops re-entry while a commit of this record is already under way, for example
                // when a related record leads back here.
                if (Committing)
                    return;




                // Pending changes in a cached employee force this row through the save path,
                // because that employee is saved only from here.
                if (!NeedsCommit && Relation.fkEmployee != null)
                {
                    if (Relation.fkEmployee.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }



                if (!NeedsCommit && Relation.fkInventoryItem != null)
                {
                    if (Relation.fkInventoryItem.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }




                // An existing row with no changes of its own or in its cached relations needs no
                // write.
                if (IsNewRecord == false && NeedsCommit == false)
                    return;

                // Cleared before the writes so that changes made during saving still count
                // afterwards; restored by the catch block if a write throws.
                NeedsCommit = false;

                Committing = true;
                try
                {

                // A null transaction number is saved as an empty string, and one longer than 50
                // characters is cut to its first 50 on the next line.
                if (fTransactionNumber == null)    fTransactionNumber = string.Empty;
                if (fTransactionNumber != null && fTransactionNumber.Length > 50)    fTransactionNumber = fTransactionNumber.Substring(0, 50);



                // When an employee is cached it is saved first and its key replaces fkEmployeeId.
                // When none is cached and fkEmployeeId is 0, the getter creates an empty employee,
                // which is then saved and supplies the key. A nonzero id with no cached employee
                // is kept as it is, without a lookup.
                if (Relation.fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = fkEmployee.EmployeeId.Value;
                }
                else if (fkEmployeeId == 0 && fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = fkEmployee.EmployeeId.Value;
                }



                // Same order for the inventory item: a cached item is saved and supplies the key;
                // a missing key leads to an empty item being created, saved and used.
                if (Relation.fkInventoryItem != null)
                {
                    fkInventoryItem.Commit();
                    fkInventoryItemId = fkInventoryItem.InventoryItemId.Value;
                }
                else if (fkInventoryItemId == 0 && fkInventoryItem != null)
                {
                    fkInventoryItem.Commit();
                    fkInventoryItemId = fkInventoryItem.InventoryItemId.Value;
                }



                // An existing row has all eight columns rewritten by key; a new row is inserted
                // without a key.
                if (IsNewRecord == false)
                {
                    Update(ITrackingId, fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);
                }
                else
                {

                    // The returned key is written to Property directly, which skips the setter, so
                    // the record is neither flagged as changed nor announced; IsNewRecord is
                    // cleared on the next line instead.
                    Property.ITrackingId = Insert(fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, fDateTimeStamp);
                    IsNewRecord = false;
                }




                // Released after all writes, and also when one throws, so later commits still
                // run.
                }
                catch
                {
                    // Marks the record as pending again so a later Commit retries, then rethrows
                    // the exception to the caller.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }

            }


        }




        [Serializable]
        public partial class tblJob : MVC.Model, ItblJob
        {
            /// <summary>
            /// Fourteen placeholders, {0} for JobId up to {13} for fLorretorId; a null value drops
            /// that column's condition, so all nulls return every JobId.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
JobId
FROM
[tblJob]
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkJobStatusId] = {3})
 AND ({4} is null OR [fJobNumber] = {4})
 AND ({5} is null OR [fJobDescription] = {5})
 AND ({6} is null OR [fDateCreated] = {6})
 AND ({7} is null OR [fDateClosed] = {7})
 AND ({8} is null OR [fTaxRate] = {8})
 AND ({9} is null OR [fTotalTaxes] = {9})
 AND ({10} is null OR [fTotalPrice] = {10})
 AND ({11} is null OR [fGrandTotal] = {11})
 AND ({12} is null OR [fTotalCost] = {12})
 AND ({13} is null OR [fLorretorId] = {13})
";

            /// <summary>
            /// Same filter as IdsQuery, so a delete with every value null removes every row of
            /// tblJob.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblJob] WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkJobStatusId] = {3})
 AND ({4} is null OR [fJobNumber] = {4})
 AND ({5} is null OR [fJobDescription] = {5})
 AND ({6} is null OR [fDateCreated] = {6})
 AND ({7} is null OR [fDateClosed] = {7})
 AND ({8} is null OR [fTaxRate] = {8})
 AND ({9} is null OR [fTotalTaxes] = {9})
 AND ({10} is null OR [fTotalPrice] = {10})
 AND ({11} is null OR [fGrandTotal] = {11})
 AND ({12} is null OR [fTotalCost] = {12})
 AND ({13} is null OR [fLorretorId] = {13})
";

            /// <summary>
            /// JobId is left out, so the values run from {0} for fkCompanyId to {12} for fLorretorId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblJob]
([fkCompanyId]
,[fkEmployeeId]
,[fkJobStatusId]
,[fJobNumber]
,[fJobDescription]
,[fDateCreated]
,[fDateClosed]
,[fTaxRate]
,[fTotalTaxes]
,[fTotalPrice]
,[fGrandTotal]
,[fTotalCost]
,[fLorretorId])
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
,{11}
,{12}
)

";

            /// <summary>
            /// The key is {0} in the WHERE clause and the thirteen other columns take {1} to {13},
            /// all rewritten on each update.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblJob] SET
[fkCompanyId] = {1}
,[fkEmployeeId] = {2}
,[fkJobStatusId] = {3}
,[fJobNumber] = {4}
,[fJobDescription] = {5}
,[fDateCreated] = {6}
,[fDateClosed] = {7}
,[fTaxRate] = {8}
,[fTotalTaxes] = {9}
,[fTotalPrice] = {10}
,[fGrandTotal] = {11}
,[fTotalCost] = {12}
,[fLorretorId] = {13}
WHERE
([JobId] = {0})
";

            /// <summary>
            /// The column order here, JobId first and fLorretorId last, is the order in which the
            /// selected values come back.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[JobId]
,[fkCompanyId]
,[fkEmployeeId]
,[fkJobStatusId]
,[fJobNumber]
,[fJobDescription]
,[fDateCreated]
,[fDateClosed]
,[fTaxRate]
,[fTotalTaxes]
,[fTotalPrice]
,[fGrandTotal]
,[fTotalCost]
,[fLorretorId]
FROM
[tblJob]
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkJobStatusId] = {3})
 AND ({4} is null OR [fJobNumber] = {4})
 AND ({5} is null OR [fJobDescription] = {5})
 AND ({6} is null OR [fDateCreated] = {6})
 AND ({7} is null OR [fDateClosed] = {7})
 AND ({8} is null OR [fTaxRate] = {8})
 AND ({9} is null OR [fTotalTaxes] = {9})
 AND ({10} is null OR [fTotalPrice] = {10})
 AND ({11} is null OR [fGrandTotal] = {11})
 AND ({12} is null OR [fTotalCost] = {12})
 AND ({13} is null OR [fLorretorId] = {13})
";



            /// <summary>
            /// Lazily created list cache, rebuilt empty on first read when Property holds none.
            /// </summary>
            public List<tblJob> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new System.Collections.Generic.List<tblJob>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// Wraps Items on first read and is reused afterwards, so it views the same list.
            /// </summary>
            public BindingListView<tblJob> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<tblJob>(Items);
                    return Property.BindingListItems;
                }
            }


                /// <summary>
                /// As with ITrackingId, a null key marks the job as new so it will be inserted,
                /// while any other value marks it as an existing row to update; NeedsCommit is
                /// raised only when the key really changes.
                /// </summary>
                public int? JobId
                {
                    get
                    {
                        return Property.JobId;
                    }
                    set
                    {
                        if (Property.JobId != value) NeedsCommit = true;
                        Property.JobId = value;
                        if (value == null)
                            IsNewRecord = true;
                        else
                            IsNewRecord = false;
                        OnPropertyChanged("JobId");
                    }
                }
        }

    }
}

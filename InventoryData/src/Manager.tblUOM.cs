/*
 * Maps rows of the [tblUOM] table to change-tracked objects and saves them back through the
 * Manager query helpers. Select runs SelectQuery, fills each object's Properties store from the
 * row values in ColumnTypes order, and returns the objects with NeedsCommit cleared. Property
 * setters record changes in NeedsCommit, and the UOMId setter chooses between insert and update.
 * Commit commits a cached creator account first and takes its AccountId as the foreign key. It
 * then runs Update or Insert, and for new rows keeps the returned key.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblUOM : MVC.Model, ItblUOM
        {
            /// <summary>
            /// Each placeholder that arrives as NULL makes its clause true for all rows, so only
            /// the given values narrow the delete. For example, Delete(fSortOrder: 3) removes every
            /// unit with that sort order, and Delete() removes all of them.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblUOM] WHERE
({0} is null OR [UOMId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fAbbreviation] = {2})
 AND ({3} is null OR [fDescription] = {3})
 AND ({4} is null OR [fPluralDescription] = {4})
 AND ({5} is null OR [fConversionFactor] = {5})
 AND ({6} is null OR [fMeasurementType] = {6})
 AND ({7} is null OR [fSortOrder] = {7})
";

            /// <summary>
            /// {0} to {6} follow the Insert parameters, which leave out UOMId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblUOM]
([fkCreatedByAccountId]
,[fAbbreviation]
,[fDescription]
,[fPluralDescription]
,[fConversionFactor]
,[fMeasurementType]
,[fSortOrder])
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
            /// {0} is the key and is used only in WHERE. Every other column is set from {1} to {7},
            /// null arguments included.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblUOM] SET
[fkCreatedByAccountId] = {1}
,[fAbbreviation] = {2}
,[fDescription] = {3}
,[fPluralDescription] = {4}
,[fConversionFactor] = {5}
,[fMeasurementType] = {6}
,[fSortOrder] = {7}
WHERE
([UOMId] = {0})
";

            /// <summary>
            /// The column order must match ColumnTypes and the values[0] to values[7] reads in
            /// Select.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[UOMId]
,[fkCreatedByAccountId]
,[fAbbreviation]
,[fDescription]
,[fPluralDescription]
,[fConversionFactor]
,[fMeasurementType]
,[fSortOrder]
FROM
[tblUOM]
WHERE
({0} is null OR [UOMId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fAbbreviation] = {2})
 AND ({3} is null OR [fDescription] = {3})
 AND ({4} is null OR [fPluralDescription] = {4})
 AND ({5} is null OR [fConversionFactor] = {5})
 AND ({6} is null OR [fMeasurementType] = {6})
 AND ({7} is null OR [fSortOrder] = {7})
";

            /// <summary>
            /// Setting a key makes the next Commit update that row, and setting null makes it
            /// insert a new one.
            /// </summary>
            public int? UOMId
            {
                get { return Property.UOMId; }
                set
                {
                    if (Property.UOMId != value) NeedsCommit = true;
                    Property.UOMId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("UOMId");
                }
            }

            public int? fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {
                    // Changing the value marks the record dirty. An equal assignment still raises
                    // the notification but leaves NeedsCommit as it was.
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            public string fAbbreviation
            {
                get { return Property.fAbbreviation; }
                set
                {
                    if (Property.fAbbreviation != value) NeedsCommit = true;
                    Property.fAbbreviation = value;
                    OnPropertyChanged("fAbbreviation");
                }
            }

            public string fDescription
            {
                get { return Property.fDescription; }
                set
                {
                    if (Property.fDescription != value) NeedsCommit = true;
                    Property.fDescription = value;
                    OnPropertyChanged("fDescription");
                }
            }

            public string fPluralDescription
            {
                get { return Property.fPluralDescription; }
                set
                {
                    if (Property.fPluralDescription != value) NeedsCommit = true;
                    Property.fPluralDescription = value;
                    OnPropertyChanged("fPluralDescription");
                }
            }

            public decimal fConversionFactor
            {
                get { return Property.fConversionFactor; }
                set
                {
                    if (Property.fConversionFactor != value) NeedsCommit = true;
                    Property.fConversionFactor = value;
                    OnPropertyChanged("fConversionFactor");
                }
            }

            public string fMeasurementType
            {
                get { return Property.fMeasurementType; }
                set
                {
                    if (Property.fMeasurementType != value) NeedsCommit = true;
                    Property.fMeasurementType = value;
                    OnPropertyChanged("fMeasurementType");
                }
            }

            public int fSortOrder
            {
                get { return Property.fSortOrder; }
                set
                {
                    if (Property.fSortOrder != value) NeedsCommit = true;
                    Property.fSortOrder = value;
                    OnPropertyChanged("fSortOrder");
                }
            }

            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    // The account is loaded once and cached. With no account id the getter returns
                    // null and caches nothing.
                    if (fkCreatedByAccountId.HasValue) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId.Value);
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    // The nullable AccountId is copied as it is, so the key mirrors the linked
                    // account's current id until Commit refreshes it.
                    if (fkCreatedByAccountId != value.AccountId) NeedsCommit = true;
                    fkCreatedByAccountId = value.AccountId;
                }
            }

            /// <summary>
            /// This is true until the row has a key. It is cleared by Select and after an insert,
            /// and the UOMId setter sets it from whether the new key has a value.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// New objects start dirty. Select and Commit clear this, and a failed Commit sets it
            /// again.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// This link is used while Select builds its result chain.
            /// </summary>
            public tblUOM Next = null;

            /// <summary>
            /// This holds the raw column values. Writing here instead of through the setters avoids
            /// notifications and dirty marking.
            /// </summary>
            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// This flag blocks nested Commit calls on the same object.
            /// </summary>
            private bool Committing = false;

            public tblUOM() { }

            /// <summary>
            /// Values go straight into the store, so NeedsCommit keeps its initial true and
            /// IsNewRecord stays true, and the next Commit inserts them. UOMId is not set here.
            /// </summary>
            public tblUOM(int? fkCreatedByAccountId = null, string fAbbreviation = "", string fDescription = "", string fPluralDescription = "", decimal fConversionFactor = default(decimal), string fMeasurementType = "", int fSortOrder = default(int))
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fAbbreviation = fAbbreviation;
                Property.fDescription = fDescription;
                Property.fPluralDescription = fPluralDescription;
                Property.fConversionFactor = fConversionFactor;
                Property.fMeasurementType = fMeasurementType;
                Property.fSortOrder = fSortOrder;
            }

            public static List<tblUOM> Select(SelectParams sp)
            {
                // Arguments follow the SelectParams order of placeholders {0} to {7}.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.UOMId, sp.fkCreatedByAccountId, sp.fAbbreviation, sp.fDescription, sp.fPluralDescription, sp.fConversionFactor, sp.fMeasurementType, sp.fSortOrder });
                tblUOM Items = null;
                tblUOM Item = null;
                foreach (Object[] values in Results)
                {
                    // Rows are chained through Next, with Items as the head and Item as the tail.
                    if (Item == null) { Items = new tblUOM(); Item = Items; }
                    else { Item.Next = new tblUOM(); Item = Item.Next; }
                    // Loaded rows already exist, so a later Commit updates them.
                    Item.IsNewRecord = false;
                    Item.Property.UOMId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int?)values[1];
                    Item.Property.fAbbreviation = (string)values[2];
                    Item.Property.fDescription = (string)values[3];
                    Item.Property.fPluralDescription = (string)values[4];
                    Item.Property.fConversionFactor = (decimal)values[5];
                    Item.Property.fMeasurementType = (string)values[6];
                    Item.Property.fSortOrder = (int)values[7];
                }
                // The dirty flag each new object started with is cleared, and the chain is copied
                // into a list. No rows gives an empty list.
                List<tblUOM> items = new List<tblUOM>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Filters default to null, so omitted columns match any value, and the int from
            /// Manager.Delete is returned.
            /// </summary>
            public static int Delete(int? UOMId = null, int? fkCreatedByAccountId = null, string fAbbreviation = null, string fDescription = null, string fPluralDescription = null, decimal? fConversionFactor = null, string fMeasurementType = null, int? fSortOrder = null)
            {
                return Manager.Delete(DeleteQuery, UOMId, fkCreatedByAccountId, fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder);
            }

            /// <summary>
            /// The int returned here is what Commit stores as UOMId.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, string fAbbreviation = null, string fDescription = null, string fPluralDescription = null, decimal? fConversionFactor = null, string fMeasurementType = null, int? fSortOrder = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder);
            }

            public static int Update(int? UOMId = null, int? fkCreatedByAccountId = null, string fAbbreviation = null, string fDescription = null, string fPluralDescription = null, decimal? fConversionFactor = null, string fMeasurementType = null, int? fSortOrder = null)
            {
                return Manager.Update(UpdateQuery, UOMId, fkCreatedByAccountId, fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder);
            }

            /// <summary>
            /// These are the types used to unbox the selected columns, in SelectQuery order. UOMId
            /// and fkCreatedByAccountId are the nullable ones.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(int?),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(Decimal),
                typeof(String),
                typeof(Int32),
            };

            [Serializable]
            private class Properties
            {
                public int? UOMId = null;
                public int? fkCreatedByAccountId = null;
                /// <summary>
                /// Text columns start as empty strings and numbers start at zero.
                /// </summary>
                public string fAbbreviation = String.Empty;
                public string fDescription = String.Empty;
                public string fPluralDescription = String.Empty;
                public decimal fConversionFactor = default(decimal);
                public string fMeasurementType = String.Empty;
                public int fSortOrder = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            /// <summary>
            /// A null field leaves that column unfiltered in Select.
            /// </summary>
            public class SelectParams
            {
                public int? UOMId = null;
                public int? fkCreatedByAccountId = null;
                public string fAbbreviation = null;
                public string fDescription = null;
                public string fPluralDescription = null;
                public decimal? fConversionFactor = null;
                public string fMeasurementType = null;
                public int? fSortOrder = null;
            }

            public void Commit()
            {
                // If this object is already committing, the call returns at once.
                if (Committing) return;
                // A cached account with pending changes forces this record to save, so the account
                // is committed along with it.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                // There is nothing to do for an existing, unchanged record.
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared before the work starts, and the catch restores it so a
                // failed save can be retried.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null text is replaced with empty strings before writing.
                if (fAbbreviation == null) fAbbreviation = String.Empty;
                if (fDescription == null) fDescription = String.Empty;
                if (fPluralDescription == null) fPluralDescription = String.Empty;
                if (fMeasurementType == null) fMeasurementType = String.Empty;
                // A cached account is committed first, and its id becomes the foreign key. With no
                // cached account the stored id is used unchanged.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId;
                }
                // Existing rows are updated by key. Otherwise the row is inserted, and the
                // returned int becomes UOMId without going through the setter.
                if (!IsNewRecord)
                    Update(UOMId, fkCreatedByAccountId, fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder);
                else
                {
                    Property.UOMId = Insert(fkCreatedByAccountId, fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder);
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
                    // This is always reset so later commits are not blocked.
                    Committing = false;
                }
            }
        }
    }
}

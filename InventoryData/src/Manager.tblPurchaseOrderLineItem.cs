/*
 * Maps rows of the tblPurchaseOrderLineItem table to objects that track their own unsaved changes
 * and write them back to the database. Field values live in a private Properties holder, and each
 * property setter marks the object as needing a commit when a value changes. Select and SelectOne
 * read rows through Manager, and Commit either updates or inserts, depending on whether the row
 * already has an id. Linked purchase-order and inventory-item objects are loaded lazily through
 * the relation properties and are committed before this row, so that its foreign-key ids are
 * current when the row is written.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblPurchaseOrderLineItem : MVC.Model, ItblPurchaseOrderLineItem
        {
            /// <summary>
            /// Returns only the ids of matching rows; Delete uses it to visit each row one at a
            /// time. Each "{n} is null OR" test means that when the value for a slot is null, that
            /// condition holds for every row, so only non-null slots filter. With every slot null,
            /// every row matches.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PurchaseOrderLineItemId
FROM
[tblPurchaseOrderLineItem]
WHERE
({0} is null OR [PurchaseOrderLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fSequence] = {6})
 AND ({7} is null OR [fCostEach] = {7})
 AND ({8} is null OR [fTaxable] = {8})
 AND ({9} is null OR [fPartNumber] = {9})
 AND ({10} is null OR [fDescription] = {10})
 AND ({11} is null OR [fShipper] = {11})
 AND ({12} is null OR [fShipperTrackingNumber] = {12})
";

            /// <summary>
            /// Uses the same null-skips-the-filter conditions as IdsQuery, so an all-null call
            /// reaches every row of the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblPurchaseOrderLineItem] WHERE
({0} is null OR [PurchaseOrderLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fSequence] = {6})
 AND ({7} is null OR [fCostEach] = {7})
 AND ({8} is null OR [fTaxable] = {8})
 AND ({9} is null OR [fPartNumber] = {9})
 AND ({10} is null OR [fDescription] = {10})
 AND ({11} is null OR [fShipper] = {11})
 AND ({12} is null OR [fShipperTrackingNumber] = {12})
";

            /// <summary>
            /// Has twelve slots, {0} to {11}, and no id column, so slot numbers here are one lower
            /// than in the other queries. The int returned by Insert is stored by Commit as the new
            /// row's id.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblPurchaseOrderLineItem]
([fkPurchaseOrderId]
,[fkInventoryItemId]
,[fQuantityOrdered]
,[fQuantityReceived]
,[fQuantityBackOrdered]
,[fSequence]
,[fCostEach]
,[fTaxable]
,[fPartNumber]
,[fDescription]
,[fShipper]
,[fShipperTrackingNumber])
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
)
";

            /// <summary>
            /// Slot {0} holds the id and is used only in the WHERE clause, while slots {1} to {12}
            /// set the columns. The argument order in Update follows this numbering.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblPurchaseOrderLineItem] SET
[fkPurchaseOrderId] = {1}
,[fkInventoryItemId] = {2}
,[fQuantityOrdered] = {3}
,[fQuantityReceived] = {4}
,[fQuantityBackOrdered] = {5}
,[fSequence] = {6}
,[fCostEach] = {7}
,[fTaxable] = {8}
,[fPartNumber] = {9}
,[fDescription] = {10}
,[fShipper] = {11}
,[fShipperTrackingNumber] = {12}
WHERE
([PurchaseOrderLineItemId] = {0})
";

            /// <summary>
            /// Column order here must match ColumnTypes and the index casts in Select and
            /// SelectOne: index 0 is the id, through index 12 for the tracking number.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PurchaseOrderLineItemId]
,[fkPurchaseOrderId]
,[fkInventoryItemId]
,[fQuantityOrdered]
,[fQuantityReceived]
,[fQuantityBackOrdered]
,[fSequence]
,[fCostEach]
,[fTaxable]
,[fPartNumber]
,[fDescription]
,[fShipper]
,[fShipperTrackingNumber]
FROM
[tblPurchaseOrderLineItem]
WHERE
({0} is null OR [PurchaseOrderLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fSequence] = {6})
 AND ({7} is null OR [fCostEach] = {7})
 AND ({8} is null OR [fTaxable] = {8})
 AND ({9} is null OR [fPartNumber] = {9})
 AND ({10} is null OR [fDescription] = {10})
 AND ({11} is null OR [fShipper] = {11})
 AND ({12} is null OR [fShipperTrackingNumber] = {12})
";

            /// <summary>
            /// A null id marks the object as a new record, so the next Commit inserts. Setting a
            /// value makes Commit update the row with that id instead.
            /// </summary>
            public int? PurchaseOrderLineItemId
            {
                get { return Property.PurchaseOrderLineItemId; }
                set
                {
                    // NeedsCommit is only ever raised here, never cleared, so setting a field back
                    // to its old value does not undo an earlier change.
                    if (Property.PurchaseOrderLineItemId != value) NeedsCommit = true;
                    Property.PurchaseOrderLineItemId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("PurchaseOrderLineItemId");
                }
            }

            /// <summary>
            /// Changing this id does not clear a cached fkPurchaseOrder object. If that object is
            /// cached, Commit overwrites this id with that object's id.
            /// </summary>
            public int fkPurchaseOrderId
            {
                get { return Property.fkPurchaseOrderId; }
                set
                {
                    if (Property.fkPurchaseOrderId != value) NeedsCommit = true;
                    Property.fkPurchaseOrderId = value;
                    OnPropertyChanged("fkPurchaseOrderId");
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

            public decimal fQuantityOrdered
            {
                get { return Property.fQuantityOrdered; }
                set
                {
                    if (Property.fQuantityOrdered != value) NeedsCommit = true;
                    Property.fQuantityOrdered = value;
                    OnPropertyChanged("fQuantityOrdered");
                }
            }

            public decimal fQuantityReceived
            {
                get { return Property.fQuantityReceived; }
                set
                {
                    if (Property.fQuantityReceived != value) NeedsCommit = true;
                    Property.fQuantityReceived = value;
                    OnPropertyChanged("fQuantityReceived");
                }
            }

            public decimal fQuantityBackOrdered
            {
                get { return Property.fQuantityBackOrdered; }
                set
                {
                    if (Property.fQuantityBackOrdered != value) NeedsCommit = true;
                    Property.fQuantityBackOrdered = value;
                    OnPropertyChanged("fQuantityBackOrdered");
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

            public bool fTaxable
            {
                get { return Property.fTaxable; }
                set
                {
                    if (Property.fTaxable != value) NeedsCommit = true;
                    Property.fTaxable = value;
                    OnPropertyChanged("fTaxable");
                }
            }

            /// <summary>
            /// For strings, != compares text, so assigning an equal string does not mark the object
            /// dirty. A null assigned here is replaced by an empty string in Commit.
            /// </summary>
            public string fPartNumber
            {
                get { return Property.fPartNumber; }
                set
                {
                    if (Property.fPartNumber != value) NeedsCommit = true;
                    Property.fPartNumber = value;
                    OnPropertyChanged("fPartNumber");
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

            public string fShipper
            {
                get { return Property.fShipper; }
                set
                {
                    if (Property.fShipper != value) NeedsCommit = true;
                    Property.fShipper = value;
                    OnPropertyChanged("fShipper");
                }
            }

            public string fShipperTrackingNumber
            {
                get { return Property.fShipperTrackingNumber; }
                set
                {
                    if (Property.fShipperTrackingNumber != value) NeedsCommit = true;
                    Property.fShipperTrackingNumber = value;
                    OnPropertyChanged("fShipperTrackingNumber");
                }
            }

            /// <summary>
            /// The first read caches the result in Relation. When fkPurchaseOrderId is 0, it caches
            /// a new, empty tblPurchaseOrder instead of querying. If SelectOne finds no row,
            /// nothing is cached and the next read queries again.
            /// </summary>
            public tblPurchaseOrder fkPurchaseOrder
            {
                get
                {
                    if (Relation.fkPurchaseOrder != null) return Relation.fkPurchaseOrder;
                    if (fkPurchaseOrderId != default(int)) Relation.fkPurchaseOrder = tblPurchaseOrder.SelectOne(fkPurchaseOrderId); else Relation.fkPurchaseOrder = new tblPurchaseOrder();
                    return Relation.fkPurchaseOrder;
                }
                set
                {
                    // Setting the related object also keeps fkPurchaseOrderId in step. An object
                    // without a PurchaseOrderId yet sets the id to 0, and Commit later fills in
                    // the real id after committing that object.
                    if (Relation.fkPurchaseOrder != value) NeedsCommit = true;
                    Relation.fkPurchaseOrder = value;
                    if (value.PurchaseOrderId.HasValue)
                    {
                        if (fkPurchaseOrderId != value.PurchaseOrderId.Value) NeedsCommit = true;
                        fkPurchaseOrderId = value.PurchaseOrderId.Value;
                    }
                    else fkPurchaseOrderId = 0;
                }
            }

            /// <summary>
            /// Works the same way as fkPurchaseOrder: a lazy load through
            /// tblInventoryItem.SelectOne, or a new empty object when fkInventoryItemId is 0,
            /// cached in Relation.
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
                    // An inventory item with no InventoryItemId yet leaves fkInventoryItemId at 0
                    // until Commit commits that item and copies its id.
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
            /// Starts true so that a newly constructed object is inserted by Commit. Select,
            /// SelectOne and a successful insert set it to false.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true, so a new object always commits. Select and SelectOne clear it on loaded
            /// rows so that they do not write back unchanged.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links rows while Select and SelectOne build their results. It is left set on the
            /// returned objects.
            /// </summary>
            public tblPurchaseOrderLineItem Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Guards against re-entry: if a related object's Commit leads back to this object
            /// while it is being committed, the inner call returns at once.
            /// </summary>
            private bool Committing = false;

            public tblPurchaseOrderLineItem() { }

            /// <summary>
            /// First builds a singly linked chain through Next from the raw rows, then walks the
            /// chain into a List. No rows gives an empty list. Values are written straight into
            /// Property, bypassing the setters, so no change events fire.
            /// </summary>
            public static List<tblPurchaseOrderLineItem> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.PurchaseOrderLineItemId, sp.fkPurchaseOrderId, sp.fkInventoryItemId, sp.fQuantityOrdered, sp.fQuantityReceived, sp.fQuantityBackOrdered, sp.fSequence, sp.fCostEach, sp.fTaxable, sp.fPartNumber, sp.fDescription, sp.fShipper, sp.fShipperTrackingNumber });
                tblPurchaseOrderLineItem Items = null;
                tblPurchaseOrderLineItem Item = null;
                foreach (Object[] values in Results)
                {
                    // The first row becomes the head of the chain. Each later row is appended
                    // after the current tail.
                    if (Item == null) { Items = new tblPurchaseOrderLineItem(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrderLineItem(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    // The casts rely on Manager.Select returning values typed as in ColumnTypes; a
                    // mismatch would throw InvalidCastException here.
                    Item.Property.PurchaseOrderLineItemId = (int?)values[0];
                    Item.Property.fkPurchaseOrderId = (int)values[1];
                    Item.Property.fkInventoryItemId = (int)values[2];
                    Item.Property.fQuantityOrdered = (decimal)values[3];
                    Item.Property.fQuantityReceived = (decimal)values[4];
                    Item.Property.fQuantityBackOrdered = (decimal)values[5];
                    Item.Property.fSequence = (int)values[6];
                    Item.Property.fCostEach = (decimal)values[7];
                    Item.Property.fTaxable = (bool)values[8];
                    Item.Property.fPartNumber = (string)values[9];
                    Item.Property.fDescription = (string)values[10];
                    Item.Property.fShipper = (string)values[11];
                    Item.Property.fShipperTrackingNumber = (string)values[12];
                }
                List<tblPurchaseOrderLineItem> items = new List<tblPurchaseOrderLineItem>();
                while (Items != null)
                {
                    // Loaded rows are clean, but NeedsCommit defaults to true, so it is cleared
                    // here for every row in the chain.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Filters on the id alone. Every other slot is null, so those conditions match any
            /// row.
            /// </summary>
            public static tblPurchaseOrderLineItem SelectOne(int PurchaseOrderLineItemId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { PurchaseOrderLineItemId, null, null, null, null, null, null, null, null, null, null, null, null });
                tblPurchaseOrderLineItem Items = null;
                tblPurchaseOrderLineItem Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrderLineItem(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrderLineItem(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.PurchaseOrderLineItemId = (int?)values[0];
                    Item.Property.fkPurchaseOrderId = (int)values[1];
                    Item.Property.fkInventoryItemId = (int)values[2];
                    Item.Property.fQuantityOrdered = (decimal)values[3];
                    Item.Property.fQuantityReceived = (decimal)values[4];
                    Item.Property.fQuantityBackOrdered = (decimal)values[5];
                    Item.Property.fSequence = (int)values[6];
                    Item.Property.fCostEach = (decimal)values[7];
                    Item.Property.fTaxable = (bool)values[8];
                    Item.Property.fPartNumber = (string)values[9];
                    Item.Property.fDescription = (string)values[10];
                    Item.Property.fShipper = (string)values[11];
                    Item.Property.fShipperTrackingNumber = (string)values[12];
                }
                // Returns null when no row has this id. Only the head has NeedsCommit cleared, so
                // any further matches linked through Next stay marked dirty.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Each argument left null puts no restriction on its column. For example,
            /// Delete(fkPurchaseOrderId: 7) looks up ids, say 3 and 4, then calls Delete(3) and
            /// Delete(4). Each call removes that line item's receipt line items and then its row.
            /// Finally DeleteQuery runs with fkPurchaseOrderId 7 over whatever still matches.
            /// </summary>
            public static int Delete(int? PurchaseOrderLineItemId = null, int? fkPurchaseOrderId = null, int? fkInventoryItemId = null, decimal? fQuantityOrdered = null, decimal? fQuantityReceived = null, decimal? fQuantityBackOrdered = null, int? fSequence = null, decimal? fCostEach = null, bool? fTaxable = null, string fPartNumber = null, string fDescription = null, string fShipper = null, string fShipperTrackingNumber = null)
            {
                // With an id given, receipt line items that point at this row are deleted first,
                // before the row itself. Other filters passed alongside the id are not used for
                // that step.
                if (PurchaseOrderLineItemId != null)
                {
                    tblPurchaseOrderReceiptLineItem.Delete(fkPurchaseOrderLineItemId: PurchaseOrderLineItemId);
                }
                else
                {
                    // Without an id, this lists the matching rows and recurses once per id, so
                    // that each row's receipt line items are removed before DeleteQuery runs.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, PurchaseOrderLineItemId, fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fSequence, fCostEach, fTaxable, fPartNumber, fDescription, fShipper, fShipperTrackingNumber);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // Runs on both paths with the original filters. Its result, not the count from the
                // recursive calls, is what this method returns.
                return Manager.Delete(DeleteQuery, PurchaseOrderLineItemId, fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fSequence, fCostEach, fTaxable, fPartNumber, fDescription, fShipper, fShipperTrackingNumber);
            }

            /// <summary>
            /// Passes values straight to InsertQuery in slot order {0} to {11}. Commit uses the
            /// returned int as the new row's PurchaseOrderLineItemId.
            /// </summary>
            public static int Insert(int? fkPurchaseOrderId = null, int? fkInventoryItemId = null, decimal? fQuantityOrdered = null, decimal? fQuantityReceived = null, decimal? fQuantityBackOrdered = null, int? fSequence = null, decimal? fCostEach = null, bool? fTaxable = null, string fPartNumber = null, string fDescription = null, string fShipper = null, string fShipperTrackingNumber = null)
            {
                return Manager.Insert(InsertQuery, fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fSequence, fCostEach, fTaxable, fPartNumber, fDescription, fShipper, fShipperTrackingNumber);
            }

            /// <summary>
            /// The id goes to slot {0}, which is used only in the WHERE clause, and the other
            /// twelve values overwrite every column of that row.
            /// </summary>
            public static int Update(int? PurchaseOrderLineItemId = null, int? fkPurchaseOrderId = null, int? fkInventoryItemId = null, decimal? fQuantityOrdered = null, decimal? fQuantityReceived = null, decimal? fQuantityBackOrdered = null, int? fSequence = null, decimal? fCostEach = null, bool? fTaxable = null, string fPartNumber = null, string fDescription = null, string fShipper = null, string fShipperTrackingNumber = null)
            {
                return Manager.Update(UpdateQuery, PurchaseOrderLineItemId, fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fSequence, fCostEach, fTaxable, fPartNumber, fDescription, fShipper, fShipperTrackingNumber);
            }

            /// <summary>
            /// Gives Manager.Select the type of each column, by position, in SelectQuery's column
            /// order. Only the id is nullable.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Int32),
                typeof(Decimal),
                typeof(Boolean),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
            };

            /// <summary>
            /// Holds the current field values behind the public properties. Strings start as empty,
            /// and the id starts as null to mark a row not yet stored.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? PurchaseOrderLineItemId = null;
                public int fkPurchaseOrderId = default(int);
                public int fkInventoryItemId = default(int);
                public decimal fQuantityOrdered = default(decimal);
                public decimal fQuantityReceived = default(decimal);
                public decimal fQuantityBackOrdered = default(decimal);
                public int fSequence = default(int);
                public decimal fCostEach = default(decimal);
                public bool fTaxable = default(bool);
                public string fPartNumber = String.Empty;
                public string fDescription = String.Empty;
                public string fShipper = String.Empty;
                public string fShipperTrackingNumber = String.Empty;
            }

            /// <summary>
            /// Caches the related objects loaded or assigned through fkPurchaseOrder and
            /// fkInventoryItem. Null means not yet loaded.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblPurchaseOrder fkPurchaseOrder = null;
                public tblInventoryItem fkInventoryItem = null;
            }

            /// <summary>
            /// Each field left null means "any value" for its column in SelectQuery, because of the
            /// "is null OR" conditions.
            /// </summary>
            public class SelectParams
            {
                public int? PurchaseOrderLineItemId = null;
                public int? fkPurchaseOrderId = null;
                public int? fkInventoryItemId = null;
                public decimal? fQuantityOrdered = null;
                public decimal? fQuantityReceived = null;
                public decimal? fQuantityBackOrdered = null;
                public int? fSequence = null;
                public decimal? fCostEach = null;
                public bool? fTaxable = null;
                public string fPartNumber = null;
                public string fDescription = null;
                public string fShipper = null;
                public string fShipperTrackingNumber = null;
            }

            /// <summary>
            /// Writes this object only if it is new, was changed, or a cached related object has
            /// unsaved changes. Related objects are committed first so that their ids can be copied
            /// into the foreign-key fields.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A related object that is only cached but dirty still forces this row to be
                // rewritten, because committing it may change the id stored here.
                if (!NeedsCommit && Relation.fkPurchaseOrder != null && Relation.fkPurchaseOrder.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkInventoryItem != null && Relation.fkInventoryItem.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared before the work starts. The catch block raises it again if
                // any step throws, so the changes stay pending for a retry.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null strings are replaced with empty ones before writing, which matches the
                // String.Empty defaults of a new object.
                if (fPartNumber == null) fPartNumber = String.Empty;
                if (fDescription == null) fDescription = String.Empty;
                if (fShipper == null) fShipper = String.Empty;
                if (fShipperTrackingNumber == null) fShipperTrackingNumber = String.Empty;
                // With a cached purchase order, that object is committed and its id copied here.
                // The (int) cast throws if its PurchaseOrderId is still null.
                if (Relation.fkPurchaseOrder != null)
                {
                    fkPurchaseOrder.Commit();
                    fkPurchaseOrderId = (int)fkPurchaseOrder.PurchaseOrderId;
                }
                else if (fkPurchaseOrderId == 0 && fkPurchaseOrder != null)
                {
                    fkPurchaseOrder.Commit();
                    fkPurchaseOrderId = (int)fkPurchaseOrder.PurchaseOrderId;
                }
                // Follows the same two paths for the inventory item: commit a cached object, or
                // create and commit an empty one when the id is 0.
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
                // An existing row is updated by its id. Otherwise it is inserted, and the returned
                // id is written into Property directly, so no change event fires and NeedsCommit
                // stays cleared.
                if (!IsNewRecord)
                    Update(PurchaseOrderLineItemId, fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fSequence, fCostEach, fTaxable, fPartNumber, fDescription, fShipper, fShipperTrackingNumber);
                else
                {
                    Property.PurchaseOrderLineItemId = Insert(fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fSequence, fCostEach, fTaxable, fPartNumber, fDescription, fShipper, fShipperTrackingNumber);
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
                    // Always reset, even on failure, so that a later Commit can run again.
                    Committing = false;
                }
            }
        }
    }
}

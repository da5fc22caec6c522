/*
 * Active-record mapping for the tblPurchaseOrderReceipt table, built on MVC.Model. Each column is
 * a property backed by a private Properties instance; setters mark the row dirty through
 * NeedsCommit and raise change notifications. The two parent rows are loaded lazily and cached in
 * a Relations instance. Static Select, SelectFirst and SelectOne fill the SQL templates through
 * Manager, link the rows through Next, then hand them back. Commit saves loaded or missing parent
 * records first, copies their ids into the foreign keys, and then either updates this row or
 * inserts it and stores the new key.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblPurchaseOrderReceipt : MVC.Model, ItblPurchaseOrderReceipt
        {
            /// <summary>
            /// Finds the keys of the rows that match a filter, so that Delete can remove each
            /// receipt's line items before the receipt itself. A slot whose argument is null makes
            /// its clause true, so only the arguments that are not null narrow the match. The slot
            /// order {0} to {13} must match the argument order in Delete.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PurchaseOrderReceiptId
FROM
[tblPurchaseOrderReceipt]
WHERE
({0} is null OR [PurchaseOrderReceiptId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fInvoiceNumber] = {3})
 AND ({4} is null OR [fDateReceived] = {4})
 AND ({5} is null OR [fTotalCost] = {5})
 AND ({6} is null OR [fTaxRate] = {6})
 AND ({7} is null OR [fTotalTaxes] = {7})
 AND ({8} is null OR [fGrandTotal] = {8})
 AND ({9} is null OR [fTotalReceived] = {9})
 AND ({10} is null OR [fTotalBackOrdered] = {10})
 AND ({11} is null OR [fTotalCancelled] = {11})
 AND ({12} is null OR [fTotalLineItemCount] = {12})
 AND ({13} is null OR [fTotalItemCount] = {13})
";

            /// <summary>
            /// Uses the same slot order and null-means-any rule as IdsQuery. When every argument is
            /// null, every clause holds and all receipts are deleted.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblPurchaseOrderReceipt] WHERE
({0} is null OR [PurchaseOrderReceiptId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fInvoiceNumber] = {3})
 AND ({4} is null OR [fDateReceived] = {4})
 AND ({5} is null OR [fTotalCost] = {5})
 AND ({6} is null OR [fTaxRate] = {6})
 AND ({7} is null OR [fTotalTaxes] = {7})
 AND ({8} is null OR [fGrandTotal] = {8})
 AND ({9} is null OR [fTotalReceived] = {9})
 AND ({10} is null OR [fTotalBackOrdered] = {10})
 AND ({11} is null OR [fTotalCancelled] = {11})
 AND ({12} is null OR [fTotalLineItemCount] = {12})
 AND ({13} is null OR [fTotalItemCount] = {13})
";

            /// <summary>
            /// Has thirteen slots and no key column, because the table supplies the key. Slot {0}
            /// is fkPurchaseOrderId, not the key, so the slots here sit one place lower than in the
            /// other templates. Insert passes its arguments in this column order.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblPurchaseOrderReceipt]
([fkPurchaseOrderId]
,[fkEmployeeId]
,[fInvoiceNumber]
,[fDateReceived]
,[fTotalCost]
,[fTaxRate]
,[fTotalTaxes]
,[fGrandTotal]
,[fTotalReceived]
,[fTotalBackOrdered]
,[fTotalCancelled]
,[fTotalLineItemCount]
,[fTotalItemCount])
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
            /// Slot {0} is the key and is used only in WHERE; slots {1} to {13} overwrite every
            /// other column, so an update always writes the full row, not just the changed fields.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblPurchaseOrderReceipt] SET
[fkPurchaseOrderId] = {1}
,[fkEmployeeId] = {2}
,[fInvoiceNumber] = {3}
,[fDateReceived] = {4}
,[fTotalCost] = {5}
,[fTaxRate] = {6}
,[fTotalTaxes] = {7}
,[fGrandTotal] = {8}
,[fTotalReceived] = {9}
,[fTotalBackOrdered] = {10}
,[fTotalCancelled] = {11}
,[fTotalLineItemCount] = {12}
,[fTotalItemCount] = {13}
WHERE
([PurchaseOrderReceiptId] = {0})
";

            /// <summary>
            /// Returns the fourteen columns in the order that ColumnTypes and the casts in the
            /// Select methods expect, filtered in the same way as IdsQuery. There is no ORDER BY,
            /// so the row order is whatever the database returns.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PurchaseOrderReceiptId]
,[fkPurchaseOrderId]
,[fkEmployeeId]
,[fInvoiceNumber]
,[fDateReceived]
,[fTotalCost]
,[fTaxRate]
,[fTotalTaxes]
,[fGrandTotal]
,[fTotalReceived]
,[fTotalBackOrdered]
,[fTotalCancelled]
,[fTotalLineItemCount]
,[fTotalItemCount]
FROM
[tblPurchaseOrderReceipt]
WHERE
({0} is null OR [PurchaseOrderReceiptId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fInvoiceNumber] = {3})
 AND ({4} is null OR [fDateReceived] = {4})
 AND ({5} is null OR [fTotalCost] = {5})
 AND ({6} is null OR [fTaxRate] = {6})
 AND ({7} is null OR [fTotalTaxes] = {7})
 AND ({8} is null OR [fGrandTotal] = {8})
 AND ({9} is null OR [fTotalReceived] = {9})
 AND ({10} is null OR [fTotalBackOrdered] = {10})
 AND ({11} is null OR [fTotalCancelled] = {11})
 AND ({12} is null OR [fTotalLineItemCount] = {12})
 AND ({13} is null OR [fTotalItemCount] = {13})
";

            /// <summary>
            /// The key decides whether Commit inserts or updates. Setting a value marks the row as
            /// stored, so Commit will update it. Setting null marks it as new, so the next Commit
            /// inserts a fresh row and takes the key that Insert returns.
            /// </summary>
            public int? PurchaseOrderReceiptId
            {
                get { return Property.PurchaseOrderReceiptId; }
                set
                {
                    // NeedsCommit is only ever raised by a setter, never cleared; it is cleared by
                    // Commit and after a load. Assigning an equal value leaves it unchanged but
                    // still raises the change notification.
                    if (Property.PurchaseOrderReceiptId != value) NeedsCommit = true;
                    Property.PurchaseOrderReceiptId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("PurchaseOrderReceiptId");
                }
            }

            /// <summary>
            /// Is zero when no purchase order is set. Commit and the fkPurchaseOrder getter treat
            /// zero as meaning there is no parent yet.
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

            /// <summary>
            /// Is zero when no employee is set, with the same zero rule as fkPurchaseOrderId.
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
            /// String inequality compares contents, so assigning an equal string does not mark the
            /// row dirty. Null can be assigned, but Commit turns it into an empty string before
            /// saving.
            /// </summary>
            public string fInvoiceNumber
            {
                get { return Property.fInvoiceNumber; }
                set
                {
                    if (Property.fInvoiceNumber != value) NeedsCommit = true;
                    Property.fInvoiceNumber = value;
                    OnPropertyChanged("fInvoiceNumber");
                }
            }

            /// <summary>
            /// The date is stored as a long and passed to the database unchanged; nothing here
            /// converts it.
            /// </summary>
            public long fDateReceived
            {
                get { return Property.fDateReceived; }
                set
                {
                    if (Property.fDateReceived != value) NeedsCommit = true;
                    Property.fDateReceived = value;
                    OnPropertyChanged("fDateReceived");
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

            public decimal fTotalReceived
            {
                get { return Property.fTotalReceived; }
                set
                {
                    if (Property.fTotalReceived != value) NeedsCommit = true;
                    Property.fTotalReceived = value;
                    OnPropertyChanged("fTotalReceived");
                }
            }

            public decimal fTotalBackOrdered
            {
                get { return Property.fTotalBackOrdered; }
                set
                {
                    if (Property.fTotalBackOrdered != value) NeedsCommit = true;
                    Property.fTotalBackOrdered = value;
                    OnPropertyChanged("fTotalBackOrdered");
                }
            }

            public decimal fTotalCancelled
            {
                get { return Property.fTotalCancelled; }
                set
                {
                    if (Property.fTotalCancelled != value) NeedsCommit = true;
                    Property.fTotalCancelled = value;
                    OnPropertyChanged("fTotalCancelled");
                }
            }

            public int fTotalLineItemCount
            {
                get { return Property.fTotalLineItemCount; }
                set
                {
                    if (Property.fTotalLineItemCount != value) NeedsCommit = true;
                    Property.fTotalLineItemCount = value;
                    OnPropertyChanged("fTotalLineItemCount");
                }
            }

            public int fTotalItemCount
            {
                get { return Property.fTotalItemCount; }
                set
                {
                    if (Property.fTotalItemCount != value) NeedsCommit = true;
                    Property.fTotalItemCount = value;
                    OnPropertyChanged("fTotalItemCount");
                }
            }

            /// <summary>
            /// Loads the parent only once, then serves it from Relation. A zero key gives a new,
            /// unsaved tblPurchaseOrder, which is also cached, so a later Commit will save that
            /// blank parent. If SelectOne finds no row, null is cached, and the next read queries
            /// again.
            /// </summary>
            public tblPurchaseOrder fkPurchaseOrder
            {
                get
                {
                    if (Relation.fkPurchaseOrder != null) return Relation.fkPurchaseOrder;
                    if (fkPurchaseOrderId != default(int)) Relation.fkPurchaseOrder = tblPurchaseOrder.SelectOne(fkPurchaseOrderId); else Relation.fkPurchaseOrder = new tblPurchaseOrder();
                    return Relation.fkPurchaseOrder;
                }
                // The value must not be null, because its PurchaseOrderId is read. A parent that
                // has no key yet sets the foreign key to zero; Commit will later save that parent
                // and copy its new key in.
                set
                {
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
            /// Works like fkPurchaseOrder, but for the employee row: it is cached in Relation, and
            /// a zero key gives a new, unsaved tblEmployee.
            /// </summary>
            public tblEmployee fkEmployee
            {
                get
                {
                    if (Relation.fkEmployee != null) return Relation.fkEmployee;
                    if (fkEmployeeId != default(int)) Relation.fkEmployee = tblEmployee.SelectOne(fkEmployeeId); else Relation.fkEmployee = new tblEmployee();
                    return Relation.fkEmployee;
                }
                // Works like the fkPurchaseOrder setter: the value must not be null, and an
                // employee without a key yet leaves fkEmployeeId at zero until Commit saves it.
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
            /// Starts true, so Commit inserts a new object. The loaders, the key setter and a
            /// successful insert set it to false.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true, so even an object that was never changed is written by its first
            /// Commit. The loaders clear it, and Commit clears it before writing.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links the rows of one query result into a chain. SelectFirst returns only the head,
            /// but the remaining rows can still be reached through this field.
            /// </summary>
            public tblPurchaseOrderReceipt Next = null;

            /// <summary>
            /// Holds the column values. The loaders and constructors write to it directly, which
            /// skips the setters, the dirty flag and the change notifications.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// A null field here means the parent has not been loaded or set. Commit depends on
            /// that to decide whether to save the parent.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// Guards against re-entry. If a parent's Commit leads back to this object, the nested
            /// call returns at once instead of saving the row twice.
            /// </summary>
            private bool Committing = false;

            /// <summary>
            /// Keeps the defaults from Properties: the key is null, the text is empty and the
            /// numbers are zero.
            /// </summary>
            public tblPurchaseOrderReceipt() { }

            /// <summary>
            /// Writes to the backing fields directly, so no change notifications fire. Since
            /// IsNewRecord and NeedsCommit both start true, the first Commit inserts the row. With
            /// the default zero foreign keys, that Commit also saves a new blank purchase order and
            /// a new blank employee.
            /// </summary>
            public tblPurchaseOrderReceipt(int fkPurchaseOrderId = default(int), int fkEmployeeId = default(int), string fInvoiceNumber = "", long fDateReceived = default(long), decimal fTotalCost = default(decimal), decimal fTaxRate = default(decimal), decimal fTotalTaxes = default(decimal), decimal fGrandTotal = default(decimal), decimal fTotalReceived = default(decimal), decimal fTotalBackOrdered = default(decimal), decimal fTotalCancelled = default(decimal), int fTotalLineItemCount = default(int), int fTotalItemCount = default(int))
            {
                Property.fkPurchaseOrderId = fkPurchaseOrderId;
                Property.fkEmployeeId = fkEmployeeId;
                Property.fInvoiceNumber = fInvoiceNumber;
                Property.fDateReceived = fDateReceived;
                Property.fTotalCost = fTotalCost;
                Property.fTaxRate = fTaxRate;
                Property.fTotalTaxes = fTotalTaxes;
                Property.fGrandTotal = fGrandTotal;
                Property.fTotalReceived = fTotalReceived;
                Property.fTotalBackOrdered = fTotalBackOrdered;
                Property.fTotalCancelled = fTotalCancelled;
                Property.fTotalLineItemCount = fTotalLineItemCount;
                Property.fTotalItemCount = fTotalItemCount;
            }

            /// <summary>
            /// The arguments from sp fill slots {0} to {13} in this order, and sp must not be null.
            /// Each row becomes a new object that Items (the head) and Item (the tail) link through
            /// Next. The second loop walks the chain into a list and clears NeedsCommit, so the
            /// loaded rows count as clean. An empty result gives an empty list.
            /// </summary>
            public static List<tblPurchaseOrderReceipt> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.PurchaseOrderReceiptId, sp.fkPurchaseOrderId, sp.fkEmployeeId, sp.fInvoiceNumber, sp.fDateReceived, sp.fTotalCost, sp.fTaxRate, sp.fTotalTaxes, sp.fGrandTotal, sp.fTotalReceived, sp.fTotalBackOrdered, sp.fTotalCancelled, sp.fTotalLineItemCount, sp.fTotalItemCount });
                tblPurchaseOrderReceipt Items = null;
                tblPurchaseOrderReceipt Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrderReceipt(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrderReceipt(); Item = Item.Next; }
                    // Loaded rows already exist in the table, so a later Commit updates them
                    // rather than inserting them.
                    Item.IsNewRecord = false;
                    // The indexes follow the column order of SelectQuery. Each cast must match the
                    // type that ColumnTypes tells Manager.Select to produce, or it throws an
                    // InvalidCastException.
                    Item.Property.PurchaseOrderReceiptId = (int?)values[0];
                    Item.Property.fkPurchaseOrderId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fInvoiceNumber = (string)values[3];
                    Item.Property.fDateReceived = (long)values[4];
                    Item.Property.fTotalCost = (decimal)values[5];
                    Item.Property.fTaxRate = (decimal)values[6];
                    Item.Property.fTotalTaxes = (decimal)values[7];
                    Item.Property.fGrandTotal = (decimal)values[8];
                    Item.Property.fTotalReceived = (decimal)values[9];
                    Item.Property.fTotalBackOrdered = (decimal)values[10];
                    Item.Property.fTotalCancelled = (decimal)values[11];
                    Item.Property.fTotalLineItemCount = (int)values[12];
                    Item.Property.fTotalItemCount = (int)values[13];
                }
                List<tblPurchaseOrderReceipt> items = new List<tblPurchaseOrderReceipt>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// A null argument leaves its column unfiltered. The whole result is built into a
            /// chain, but only the head is returned, or null when nothing matches. Only the head
            /// has its dirty flag cleared; the other rows reached through Next keep NeedsCommit set
            /// to true.
            /// </summary>
            public static tblPurchaseOrderReceipt SelectFirst(int? PurchaseOrderReceiptId = null, int? fkPurchaseOrderId = null, int? fkEmployeeId = null, string fInvoiceNumber = null, long? fDateReceived = null, decimal? fTotalCost = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fGrandTotal = null, decimal? fTotalReceived = null, decimal? fTotalBackOrdered = null, decimal? fTotalCancelled = null, int? fTotalLineItemCount = null, int? fTotalItemCount = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { PurchaseOrderReceiptId, fkPurchaseOrderId, fkEmployeeId, fInvoiceNumber, fDateReceived, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalLineItemCount, fTotalItemCount });
                tblPurchaseOrderReceipt Items = null;
                tblPurchaseOrderReceipt Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrderReceipt(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrderReceipt(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.PurchaseOrderReceiptId = (int?)values[0];
                    Item.Property.fkPurchaseOrderId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fInvoiceNumber = (string)values[3];
                    Item.Property.fDateReceived = (long)values[4];
                    Item.Property.fTotalCost = (decimal)values[5];
                    Item.Property.fTaxRate = (decimal)values[6];
                    Item.Property.fTotalTaxes = (decimal)values[7];
                    Item.Property.fGrandTotal = (decimal)values[8];
                    Item.Property.fTotalReceived = (decimal)values[9];
                    Item.Property.fTotalBackOrdered = (decimal)values[10];
                    Item.Property.fTotalCancelled = (decimal)values[11];
                    Item.Property.fTotalLineItemCount = (int)values[12];
                    Item.Property.fTotalItemCount = (int)values[13];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Filters on the key alone by passing null in the other thirteen slots. It returns the
            /// single matching row, or null if the key does not exist. The fkPurchaseOrder and
            /// fkEmployee getters of other models call methods like this one to load their parents.
            /// </summary>
            public static tblPurchaseOrderReceipt SelectOne(int PurchaseOrderReceiptId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { PurchaseOrderReceiptId, null, null, null, null, null, null, null, null, null, null, null, null, null });
                tblPurchaseOrderReceipt Items = null;
                tblPurchaseOrderReceipt Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrderReceipt(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrderReceipt(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.PurchaseOrderReceiptId = (int?)values[0];
                    Item.Property.fkPurchaseOrderId = (int)values[1];
                    Item.Property.fkEmployeeId = (int)values[2];
                    Item.Property.fInvoiceNumber = (string)values[3];
                    Item.Property.fDateReceived = (long)values[4];
                    Item.Property.fTotalCost = (decimal)values[5];
                    Item.Property.fTaxRate = (decimal)values[6];
                    Item.Property.fTotalTaxes = (decimal)values[7];
                    Item.Property.fGrandTotal = (decimal)values[8];
                    Item.Property.fTotalReceived = (decimal)values[9];
                    Item.Property.fTotalBackOrdered = (decimal)values[10];
                    Item.Property.fTotalCancelled = (decimal)values[11];
                    Item.Property.fTotalLineItemCount = (int)values[12];
                    Item.Property.fTotalItemCount = (int)values[13];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// With a key, it first deletes that receipt's line items and then the receipt. Without
            /// a key, it looks up the matching keys and calls itself once per key, so every
            /// matching receipt loses its line items first. After that, DeleteQuery runs once with
            /// the caller's original filter, and Manager.Delete's result is returned. Calling it
            /// with no arguments matches and removes every receipt.
            /// </summary>
            public static int Delete(int? PurchaseOrderReceiptId = null, int? fkPurchaseOrderId = null, int? fkEmployeeId = null, string fInvoiceNumber = null, long? fDateReceived = null, decimal? fTotalCost = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fGrandTotal = null, decimal? fTotalReceived = null, decimal? fTotalBackOrdered = null, decimal? fTotalCancelled = null, int? fTotalLineItemCount = null, int? fTotalItemCount = null)
            {
                if (PurchaseOrderReceiptId != null)
                {
                    tblPurchaseOrderReceiptLineItem.Delete(fkPurchaseOrderReceiptId: PurchaseOrderReceiptId);
                }
                else
                {
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, PurchaseOrderReceiptId, fkPurchaseOrderId, fkEmployeeId, fInvoiceNumber, fDateReceived, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalLineItemCount, fTotalItemCount);
                    // The int converts to int? and binds to PurchaseOrderReceiptId, so each
                    // recursive call takes the keyed branch and does not recurse any further.
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                return Manager.Delete(DeleteQuery, PurchaseOrderReceiptId, fkPurchaseOrderId, fkEmployeeId, fInvoiceNumber, fDateReceived, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalLineItemCount, fTotalItemCount);
            }

            /// <summary>
            /// Takes no key; the table assigns one. Commit stores the int that Manager.Insert
            /// returns as this row's new key.
            /// </summary>
            public static int Insert(int? fkPurchaseOrderId = null, int? fkEmployeeId = null, string fInvoiceNumber = null, long? fDateReceived = null, decimal? fTotalCost = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fGrandTotal = null, decimal? fTotalReceived = null, decimal? fTotalBackOrdered = null, decimal? fTotalCancelled = null, int? fTotalLineItemCount = null, int? fTotalItemCount = null)
            {
                return Manager.Insert(InsertQuery, fkPurchaseOrderId, fkEmployeeId, fInvoiceNumber, fDateReceived, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalLineItemCount, fTotalItemCount);
            }

            /// <summary>
            /// The key fills slot {0} in WHERE. Every other argument overwrites its column, so
            /// callers must pass the full row and not only the changed fields.
            /// </summary>
            public static int Update(int? PurchaseOrderReceiptId = null, int? fkPurchaseOrderId = null, int? fkEmployeeId = null, string fInvoiceNumber = null, long? fDateReceived = null, decimal? fTotalCost = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fGrandTotal = null, decimal? fTotalReceived = null, decimal? fTotalBackOrdered = null, decimal? fTotalCancelled = null, int? fTotalLineItemCount = null, int? fTotalItemCount = null)
            {
                return Manager.Update(UpdateQuery, PurchaseOrderReceiptId, fkPurchaseOrderId, fkEmployeeId, fInvoiceNumber, fDateReceived, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalLineItemCount, fTotalItemCount);
            }

            /// <summary>
            /// Lists one type per column of SelectQuery, in the same order, and Manager.Select uses
            /// it to convert each value it reads. Entry 0 is nullable to match the key property.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
                typeof(Int64),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Int32),
                typeof(Int32),
            };

            /// <summary>
            /// Gives the defaults used by a new object: a null key marks it unsaved, the text is
            /// empty rather than null, and the numbers are zero.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? PurchaseOrderReceiptId = null;
                public int fkPurchaseOrderId = default(int);
                public int fkEmployeeId = default(int);
                public string fInvoiceNumber = String.Empty;
                public long fDateReceived = default(long);
                public decimal fTotalCost = default(decimal);
                public decimal fTaxRate = default(decimal);
                public decimal fTotalTaxes = default(decimal);
                public decimal fGrandTotal = default(decimal);
                public decimal fTotalReceived = default(decimal);
                public decimal fTotalBackOrdered = default(decimal);
                public decimal fTotalCancelled = default(decimal);
                public int fTotalLineItemCount = default(int);
                public int fTotalItemCount = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblPurchaseOrder fkPurchaseOrder = null;
                public tblEmployee fkEmployee = null;
            }

            /// <summary>
            /// Every field starts as null, which means no filter on that column, so a new
            /// SelectParams passed to Select returns every receipt.
            /// </summary>
            public class SelectParams
            {
                public int? PurchaseOrderReceiptId = null;
                public int? fkPurchaseOrderId = null;
                public int? fkEmployeeId = null;
                public string fInvoiceNumber = null;
                public long? fDateReceived = null;
                public decimal? fTotalCost = null;
                public decimal? fTaxRate = null;
                public decimal? fTotalTaxes = null;
                public decimal? fGrandTotal = null;
                public decimal? fTotalReceived = null;
                public decimal? fTotalBackOrdered = null;
                public decimal? fTotalCancelled = null;
                public int? fTotalLineItemCount = null;
                public int? fTotalItemCount = null;
            }

            /// <summary>
            /// Sends this object's changes and any loaded parents to the database. It skips the
            /// work if it is already running or if the row is stored and clean. A dirty loaded
            /// parent counts as a change here.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A parent that has not been loaded (Relation is null) is not checked, so it
                // cannot make this row dirty.
                if (!NeedsCommit && Relation.fkPurchaseOrder != null && Relation.fkPurchaseOrder.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkEmployee != null && Relation.fkEmployee.NeedsCommit) NeedsCommit = true;
                // A new object is always saved, even when NeedsCommit is false.
                if (!IsNewRecord && !NeedsCommit) return;
                // Clearing the flag and setting Committing before the parents are saved means that
                // a parent which leads back here reaches the early return instead of saving again.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Turns a null invoice number into an empty string, which is also the default in
                // Properties.
                if (fInvoiceNumber == null) fInvoiceNumber = String.Empty;
                // Parents are saved before this row so that their keys exist before the foreign
                // key is copied. The cast to int throws if the parent still has no key after its
                // Commit.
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
                if (!IsNewRecord)
                    Update(PurchaseOrderReceiptId, fkPurchaseOrderId, fkEmployeeId, fInvoiceNumber, fDateReceived, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalLineItemCount, fTotalItemCount);
                else
                {
                    // Writes the new key to the backing field directly, so no change notification
                    // fires for it. IsNewRecord is then cleared by hand, because the setter that
                    // would clear it was skipped.
                    Property.PurchaseOrderReceiptId = Insert(fkPurchaseOrderId, fkEmployeeId, fInvoiceNumber, fDateReceived, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalLineItemCount, fTotalItemCount);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Puts the dirty flag back so the failed changes are tried again on the next
                    // Commit, then rethrows the exception. An insert that failed leaves
                    // IsNewRecord set to true.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Always runs, so a failed Commit does not leave the re-entry guard set and
                    // block every later Commit.
                    Committing = false;
                }
            }
        }
    }
}

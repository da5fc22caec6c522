/*
 * Reads purchase order line items joined with their inventory item, product, product category and
 * brand, and counts the same joined rows. Each instance keeps its values in a private Properties
 * object, and the public properties only read and write it. Select copies the filter from a
 * SelectParams, passes the 21 values in placeholder order to Manager.Select with SelectQuery, and
 * links the returned rows through Next before copying them into a List. The two count methods pass
 * the same 21 values but read a single int column. A null filter value leaves its column
 * unconstrained, so a call with no values counts or returns every joined row.
 */
using System;
using MVC;
using System.Collections.Generic;

namespace InventoryData
{
    /// <summary>
    /// SEARCH_PURCHASE_ORDER_ITEMSBASE
    /// </summary>
    public partial class Manager
    {
        public partial class SearchPurchaseOrderItems : MVC.Model, ISearchPurchaseOrderItems
        {
            /// <summary>
            /// The list is created on first read, so this getter never returns null, even after
            /// deserialization cleared it.
            /// </summary>
            public List<SearchPurchaseOrderItems> Items
            {
                get
                {
                    // Select never fills this list, so a freshly selected row starts with an empty
                    // Items. The list exists only once something reads it.
                    if (Property.Items == null) { Property.Items = new List<SearchPurchaseOrderItems>(); }
                    // The same list instance comes back on every read, so items added through this
                    // getter stay on the object.
                    return Property.Items;
                }
            }
            /// <summary>
            /// The view wraps the list from the Items getter, which creates it if it was never
            /// created, so the view shares that same list.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<SearchPurchaseOrderItems> BindingListItems
            {
                get
                {
                    // The view is built once and cached. It keeps wrapping the list that existed
                    // when it was first read.
                    if (Property.BindingListItems == null) { Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchPurchaseOrderItems>(Items); }
                    // Later reads return the cached view and never build a new one.
                    return Property.BindingListItems;
                }
            }
            /// <summary>
            /// Like every value property below, this accessor passes straight through to Property,
            /// with no validation or conversion in between.
            /// </summary>
            public int PurchaseOrderLineItemId
            {
                get { return Property.PurchaseOrderLineItemId; }
                set { Property.PurchaseOrderLineItemId = value; }
            }
            /// <summary>
            /// Holds the line item's own purchase order key. Select's example filter on order 42
            /// matches against this column.
            /// </summary>
            public int fkPurchaseOrderId
            {
                get { return Property.fkPurchaseOrderId; }
                set { Property.fkPurchaseOrderId = value; }
            }
            /// <summary>
            /// Holds the join key to the inventory item. A line item whose inventory item, product,
            /// category or brand row is missing fails the inner joins, so it never appears in
            /// Select or in the counts.
            /// </summary>
            public int fkInventoryItemId
            {
                get { return Property.fkInventoryItemId; }
                set { Property.fkInventoryItemId = value; }
            }
            public decimal fQuantityOrdered
            {
                get { return Property.fQuantityOrdered; }
                set { Property.fQuantityOrdered = value; }
            }
            public decimal fQuantityReceived
            {
                get { return Property.fQuantityReceived; }
                set { Property.fQuantityReceived = value; }
            }
            public decimal fQuantityBackOrdered
            {
                get { return Property.fQuantityBackOrdered; }
                set { Property.fQuantityBackOrdered = value; }
            }
            /// <summary>
            /// Comes from the brand table through the product row. All line items for products of
            /// one brand carry the same text.
            /// </summary>
            public string fBrandDescription
            {
                get { return Property.fBrandDescription; }
                set { Property.fBrandDescription = value; }
            }
            public string fPartNumber
            {
                get { return Property.fPartNumber; }
                set { Property.fPartNumber = value; }
            }
            /// <summary>
            /// Comes from the inventory item row, not from the line item.
            /// </summary>
            public string fBarcode
            {
                get { return Property.fBarcode; }
                set { Property.fBarcode = value; }
            }
            public string fProductDescription
            {
                get { return Property.fProductDescription; }
                set { Property.fProductDescription = value; }
            }
            public string fProductCategoryDescription
            {
                get { return Property.fProductCategoryDescription; }
                set { Property.fProductCategoryDescription = value; }
            }
            /// <summary>
            /// fMyCost and fMyPrice are the inventory item's current values. They are not the cost
            /// recorded on this order line, which is fCostEach.
            /// </summary>
            public decimal fMyCost
            {
                get { return Property.fMyCost; }
                set { Property.fMyCost = value; }
            }
            public decimal fMyPrice
            {
                get { return Property.fMyPrice; }
                set { Property.fMyPrice = value; }
            }
            /// <summary>
            /// Comes from the line item itself, like the order key and the three quantities.
            /// </summary>
            public int fSequence
            {
                get { return Property.fSequence; }
                set { Property.fSequence = value; }
            }
            /// <summary>
            /// The line item's own cost. It can differ from fMyCost, which comes from the inventory
            /// item.
            /// </summary>
            public decimal fCostEach
            {
                get { return Property.fCostEach; }
                set { Property.fCostEach = value; }
            }
            /// <summary>
            /// Comes from the inventory item, so every line of the same inventory item shows the
            /// same value.
            /// </summary>
            public bool fTaxOnBuy
            {
                get { return Property.fTaxOnBuy; }
                set { Property.fTaxOnBuy = value; }
            }
            public string UserPartNumber
            {
                get { return Property.UserPartNumber; }
                set { Property.UserPartNumber = value; }
            }
            public string UserDescription
            {
                get { return Property.UserDescription; }
                set { Property.UserDescription = value; }
            }
            /// <summary>
            /// Comes from the inventory item, not from the order line.
            /// </summary>
            public decimal fCaseQuantity
            {
                get { return Property.fCaseQuantity; }
                set { Property.fCaseQuantity = value; }
            }
            /// <summary>
            /// The shipper and tracking number are the only line item strings that the constructor
            /// defaults to null.
            /// </summary>
            public string fShipper
            {
                get { return Property.fShipper; }
                set { Property.fShipper = value; }
            }
            public string fShipperTrackingNumber
            {
                get { return Property.fShipperTrackingNumber; }
                set { Property.fShipperTrackingNumber = value; }
            }
            /// <summary>
            /// Next links the rows of one Select result in query order. It is null on the last row
            /// and on objects built by the constructors.
            /// </summary>
            public SearchPurchaseOrderItems Next = null;
            /// <summary>
            /// Every value lives here. Select writes into this object directly on the rows it
            /// creates and bypasses the property setters. The field initializer runs before either
            /// constructor body, so Property is never null inside them.
            /// </summary>
            Properties Property = new Properties();
            /// <summary>
            /// A call with no arguments binds to this constructor, not to the all-optional one
            /// below. The strings then keep whatever Properties starts them with, not the
            /// empty-string defaults. Select uses this constructor and then assigns every value
            /// from the row.
            /// </summary>
            public SearchPurchaseOrderItems()
            {
            }
            /// <summary>
            /// Every value has a default, so callers name only the fields they need. fShipper and
            /// fShipperTrackingNumber default to null while the other strings default to empty.
            /// </summary>
            public SearchPurchaseOrderItems(int PurchaseOrderLineItemId = 0, int fkPurchaseOrderId = 0, int fkInventoryItemId = 0, decimal fQuantityOrdered = 0, decimal fQuantityReceived = 0, decimal fQuantityBackOrdered = 0, string fBrandDescription = "", string fPartNumber = "", string fBarcode = "", string fProductDescription = "", string fProductCategoryDescription = "", decimal fMyCost = 0, decimal fMyPrice = 0, int fSequence = 0, decimal fCostEach = 0, bool fTaxOnBuy = false, string UserPartNumber = "", string UserDescription = "", decimal fCaseQuantity = 0, string fShipper = null, string fShipperTrackingNumber = null)
            {
                // Each parameter goes to the field of the same name. Nothing here creates Items or
                // BindingListItems, so those stay null until their getters run.
                Property.PurchaseOrderLineItemId = PurchaseOrderLineItemId;
                Property.fkPurchaseOrderId = fkPurchaseOrderId;
                Property.fkInventoryItemId = fkInventoryItemId;
                Property.fQuantityOrdered = fQuantityOrdered;
                Property.fQuantityReceived = fQuantityReceived;
                Property.fQuantityBackOrdered = fQuantityBackOrdered;
                Property.fBrandDescription = fBrandDescription;
                Property.fPartNumber = fPartNumber;
                Property.fBarcode = fBarcode;
                Property.fProductDescription = fProductDescription;
                Property.fProductCategoryDescription = fProductCategoryDescription;
                Property.fMyCost = fMyCost;
                Property.fMyPrice = fMyPrice;
                Property.fSequence = fSequence;
                Property.fCostEach = fCostEach;
                Property.fTaxOnBuy = fTaxOnBuy;
                Property.UserPartNumber = UserPartNumber;
                Property.UserDescription = UserDescription;
                Property.fCaseQuantity = fCaseQuantity;
                Property.fShipper = fShipper;
                Property.fShipperTrackingNumber = fShipperTrackingNumber;
            }
            /// <summary>
            /// The 21 values go to GetRecordCountQuery in this order, matching placeholders {0} to
            /// {20}. A null value drops that condition from the count.
            /// </summary>
            public static int GetRecordCount(int? PurchaseOrderLineItemId = default(int?), int? fkPurchaseOrderId = default(int?), int? fkInventoryItemId = default(int?), decimal? fQuantityOrdered = default(decimal?), decimal? fQuantityReceived = default(decimal?), decimal? fQuantityBackOrdered = default(decimal?), string fBrandDescription = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null, string fProductCategoryDescription = null, decimal? fMyCost = default(decimal?), decimal? fMyPrice = default(decimal?), int? fSequence = default(int?), decimal? fCostEach = default(decimal?), bool? fTaxOnBuy = default(bool?), string UserPartNumber = null, string UserDescription = null, decimal? fCaseQuantity = default(decimal?), string fShipper = null, string fShipperTrackingNumber = null)
            {
                // Stays 0 when Manager.Select returns no rows.
                int RecordCount = 0;
                // Unlike Select, this call passes a single int type, because the count query has
                // one column. For example, GetRecordCount(fkPurchaseOrderId: 42) leaves the other
                // 20 values null and counts only the joined rows of order 42.
                List<object[]> ql = Manager.Select(GetRecordCountQuery, new Type[]{typeof(int)}, new object[] { PurchaseOrderLineItemId, fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fBrandDescription, fPartNumber, fBarcode, fProductDescription, fProductCategoryDescription, fMyCost, fMyPrice, fSequence, fCostEach, fTaxOnBuy, UserPartNumber, UserDescription, fCaseQuantity, fShipper, fShipperTrackingNumber });
                // COUNT(*) returns exactly one row, so the loop takes that single value. If no row
                // came back, the count stays 0.
                foreach (object[] record in ql)
                {
                    // The cast assumes the count column is converted to int according to the
                    // one-element type array passed above.
                    RecordCount = (int)record[0];
                }
                // The count reflects the inner joins, so line items without a full product chain
                // are not counted.
                return RecordCount;
            }
            /// <summary>
            /// The caller's query must return the count as its first column and use the same 21
            /// positional values as GetRecordCountQuery.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? PurchaseOrderLineItemId = default(int?), int? fkPurchaseOrderId = default(int?), int? fkInventoryItemId = default(int?), decimal? fQuantityOrdered = default(decimal?), decimal? fQuantityReceived = default(decimal?), decimal? fQuantityBackOrdered = default(decimal?), string fBrandDescription = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null, string fProductCategoryDescription = null, decimal? fMyCost = default(decimal?), decimal? fMyPrice = default(decimal?), int? fSequence = default(int?), decimal? fCostEach = default(decimal?), bool? fTaxOnBuy = default(bool?), string UserPartNumber = null, string UserDescription = null, decimal? fCaseQuantity = default(decimal?), string fShipper = null, string fShipperTrackingNumber = null)
            {
                // Stays 0 if the caller's query returns no rows.
                int RecordCount = 0;
                // Only the query text differs from GetRecordCount. The 21 values are passed in the
                // same order, so the caller's {n} placeholders must use that order.
                List<object[]> ql = Manager.Select(query, new Type[]{typeof(int)}, new object[] { PurchaseOrderLineItemId, fkPurchaseOrderId, fkInventoryItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fBrandDescription, fPartNumber, fBarcode, fProductDescription, fProductCategoryDescription, fMyCost, fMyPrice, fSequence, fCostEach, fTaxOnBuy, UserPartNumber, UserDescription, fCaseQuantity, fShipper, fShipperTrackingNumber });
                // If the caller's query returns several rows, each pass overwrites RecordCount,
                // and the last row's first column wins.
                foreach (object[] record in ql)
                {
                    // The value must arrive boxed as int. Unboxing a boxed long or decimal with
                    // this cast throws InvalidCastException.
                    RecordCount = (int)record[0];
                }
                // Returns 0 when no row came back, the same as GetRecordCount.
                return RecordCount;
            }

            /// <summary>
            /// Selects records from the database that match the assigned values.
            /// </summary>
            /// <param name="sp">Containing the select filter.  Records which has the same values of will
            /// be selected.  The filter values must match those used to create the record source object.
            /// </param>
            /// <returns>Type: SearchPurchaseOrderItems. 
            /// </returns>
            public static List<SearchPurchaseOrderItems> Select(SelectParams sp)
            {
                // The order here must match the {n} placeholders in SelectQuery. For example,
                // fkPurchaseOrderId is {1}, and filtering only on purchase order 42 means every
                // other value is null, so only ([fkPurchaseOrderId] = 42) constrains the result.
                int? PurchaseOrderLineItemId = sp.PurchaseOrderLineItemId;
                // sp is read here and on the following lines, so a null sp throws before any query
                // runs.
                int? fkPurchaseOrderId = sp.fkPurchaseOrderId;
                int? fkInventoryItemId = sp.fkInventoryItemId;
                decimal? fQuantityOrdered = sp.fQuantityOrdered;
                decimal? fQuantityReceived = sp.fQuantityReceived;
                decimal? fQuantityBackOrdered = sp.fQuantityBackOrdered;
                // The string filters use SQL equality in SelectQuery. A value matches the whole
                // column text, not a part of it.
                string fBrandDescription = sp.fBrandDescription;
                string fPartNumber = sp.fPartNumber;
                string fBarcode = sp.fBarcode;
                string fProductDescription = sp.fProductDescription;
                string fProductCategoryDescription = sp.fProductCategoryDescription;
                decimal? fMyCost = sp.fMyCost;
                decimal? fMyPrice = sp.fMyPrice;
                int? fSequence = sp.fSequence;
                decimal? fCostEach = sp.fCostEach;
                // A null value matches rows with either tax setting. False matches only rows where
                // fTaxOnBuy is false.
                bool? fTaxOnBuy = sp.fTaxOnBuy;
                string UserPartNumber = sp.UserPartNumber;
                string UserDescription = sp.UserDescription;
                decimal? fCaseQuantity = sp.fCaseQuantity;
                // A null here does not select rows without a shipper. The condition is simply
                // dropped, and such rows still match.
                string fShipper = sp.fShipper;
                string fShipperTrackingNumber = sp.fShipperTrackingNumber;
                // Each returned row is an object array whose element n is column n of SelectQuery.
                // The loop below reads it by those positions.
                List<object[]> ql = Manager.Select(SelectQuery, ColumnTypes, new object[]  { 
                    PurchaseOrderLineItemId,
                    fkPurchaseOrderId,
                    fkInventoryItemId,
                    fQuantityOrdered,
                    fQuantityReceived,
                    fQuantityBackOrdered,
                    fBrandDescription,
                    fPartNumber,
                    fBarcode,
                    fProductDescription,
                    fProductCategoryDescription,
                    fMyCost,
                    fMyPrice,
                    fSequence,
                    fCostEach,
                    fTaxOnBuy,
                    UserPartNumber,
                    UserDescription,
                    fCaseQuantity,
                    fShipper,
                    fShipperTrackingNumber
                });
                // The variable named Next is the tail of the chain being built, not the Next
                // field. Next.Next is the tail's link to the row added after it.
                SearchPurchaseOrderItems First = null;
                // Stays null until the first row arrives, which is how the loop tells the first
                // row from the rest.
                SearchPurchaseOrderItems Next = null;
                // For example, three rows r1, r2 and r3 give First = A, A.Next = B and B.Next = C,
                // and C.Next stays null.
                foreach (object[] record in ql)
                {
                    // Only the first row takes this branch, because Next is set to a non-null tail
                    // as soon as the head is made.
                    if (Next == null)
                    {
                        // First is assigned once and keeps pointing at the head, which the copy
                        // loop below needs.
                        First = new SearchPurchaseOrderItems();
                        Next = First;
                    }
                    else
                    {
                        // Links the new row after the current tail before moving the tail, so no
                        // row falls off the chain.
                        Next.Next = new SearchPurchaseOrderItems();
                        // The new row becomes the tail, and the assignments below fill it.
                        Next = Next.Next;
                    }
                    // These indexes follow the column order of SelectQuery, 0 through 20.
                    // UserPartNumber and UserDescription come from the line item's own part number
                    // and description, while fPartNumber and fProductDescription come from the
                    // product.
                    Next.Property.PurchaseOrderLineItemId = (int)record[0];
                    // The int and decimal casts require the value boxed as exactly that type. A
                    // null or a value of another numeric type throws InvalidCastException and ends
                    // the whole Select.
                    Next.Property.fkPurchaseOrderId = (int)record[1];
                    Next.Property.fkInventoryItemId = (int)record[2];
                    Next.Property.fQuantityOrdered = (decimal)record[3];
                    Next.Property.fQuantityReceived = (decimal)record[4];
                    Next.Property.fQuantityBackOrdered = (decimal)record[5];
                    // String columns accept a database null, so a row with no brand text gets a
                    // null here rather than an empty string.
                    Next.Property.fBrandDescription = (string)record[6];
                    Next.Property.fPartNumber = (string)record[7];
                    Next.Property.fBarcode = (string)record[8];
                    Next.Property.fProductDescription = (string)record[9];
                    Next.Property.fProductCategoryDescription = (string)record[10];
                    // Comes from the inventory item and is repeated on every line of that item.
                    Next.Property.fMyCost = (decimal)record[11];
                    Next.Property.fMyPrice = (decimal)record[12];
                    Next.Property.fSequence = (int)record[13];
                    // The order line's own cost, held apart from fMyCost above.
                    Next.Property.fCostEach = (decimal)record[14];
                    // A bool cast, so a null tax flag throws like the numeric columns.
                    Next.Property.fTaxOnBuy = (bool)record[15];
                    Next.Property.UserPartNumber = (string)record[16];
                    Next.Property.UserDescription = (string)record[17];
                    // The last value-type cast in the row. The two strings after it are the line
                    // item's shipping details.
                    Next.Property.fCaseQuantity = (decimal)record[18];
                    // The shipper and tracking number are cast as strings, so a database null
                    // arrives as null here, unlike the value-type casts above, which throw on
                    // null.
                    Next.Property.fShipper = (string)record[19];
                    Next.Property.fShipperTrackingNumber = (string)record[20];
                }
                // Built only after every row has been read, so a cast failure on any row leaves no
                // partial list.
                List<SearchPurchaseOrderItems> results = new List<SearchPurchaseOrderItems>();
                // The chain is walked from the head, so the list keeps the query's row order. If
                // nothing matched, the list is empty.
                for (; First != null; First = First.Next)
                {
                    // Adds the same objects that make up the chain, not copies. Changing an item
                    // in the list also changes the item reached through the previous row's Next.
                    results.Add(First);
                }
                // Each row in the result still links to the one after it through Next.
                return results;
            }

            /// <summary>
            /// Standard query for search_purchase_order_items.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PurchaseOrderLineItemId]
,[fkPurchaseOrderId]
,[fkInventoryItemId]
,[fQuantityOrdered]
,[fQuantityReceived]
,[fQuantityBackOrdered]
,[fBrandDescription]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
,[fProductCategoryDescription]
,[fMyCost]
,[fMyPrice]
,[fSequence]
,[fCostEach]
,[fTaxOnBuy]
,[UserPartNumber]
,[UserDescription]
,[fCaseQuantity]
,[fShipper]
,[fShipperTrackingNumber]
FROM
(SELECT tblPurchaseOrderLineItem.PurchaseOrderLineItemId, tblPurchaseOrderLineItem.fkPurchaseOrderId, tblPurchaseOrderLineItem.fkInventoryItemId, tblPurchaseOrderLineItem.fQuantityOrdered, tblPurchaseOrderLineItem.fQuantityReceived, tblPurchaseOrderLineItem.fQuantityBackOrdered, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblProductCategory.fProductCategoryDescription, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblPurchaseOrderLineItem.fSequence, tblPurchaseOrderLineItem.fCostEach, tblInventoryItem.fTaxOnBuy, tblPurchaseOrderLineItem.fPartNumber AS UserPartNumber, tblPurchaseOrderLineItem.fDescription AS UserDescription, tblInventoryItem.fCaseQuantity, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM tblPurchaseOrderLineItem INNER JOIN tblInventoryItem ON tblPurchaseOrderLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId) A
WHERE
({0} is null OR [PurchaseOrderLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fBrandDescription] = {6})
 AND ({7} is null OR [fPartNumber] = {7})
 AND ({8} is null OR [fBarcode] = {8})
 AND ({9} is null OR [fProductDescription] = {9})
 AND ({10} is null OR [fProductCategoryDescription] = {10})
 AND ({11} is null OR [fMyCost] = {11})
 AND ({12} is null OR [fMyPrice] = {12})
 AND ({13} is null OR [fSequence] = {13})
 AND ({14} is null OR [fCostEach] = {14})
 AND ({15} is null OR [fTaxOnBuy] = {15})
 AND ({16} is null OR [UserPartNumber] = {16})
 AND ({17} is null OR [UserDescription] = {17})
 AND ({18} is null OR [fCaseQuantity] = {18})
 AND ({19} is null OR [fShipper] = {19})
 AND ({20} is null OR [fShipperTrackingNumber] = {20})
";

            /// <summary>
            /// Standard query for search_purchase_order_itembase GetRecordCount.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblPurchaseOrderLineItem.PurchaseOrderLineItemId, tblPurchaseOrderLineItem.fkPurchaseOrderId, tblPurchaseOrderLineItem.fkInventoryItemId, tblPurchaseOrderLineItem.fQuantityOrdered, tblPurchaseOrderLineItem.fQuantityReceived, tblPurchaseOrderLineItem.fQuantityBackOrdered, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblProductCategory.fProductCategoryDescription, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblPurchaseOrderLineItem.fSequence, tblPurchaseOrderLineItem.fCostEach, tblInventoryItem.fTaxOnBuy, tblPurchaseOrderLineItem.fPartNumber AS UserPartNumber, tblPurchaseOrderLineItem.fDescription AS UserDescription, tblInventoryItem.fCaseQuantity, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM tblPurchaseOrderLineItem INNER JOIN tblInventoryItem ON tblPurchaseOrderLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId) A
WHERE
({0} is null OR [PurchaseOrderLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fBrandDescription] = {6})
 AND ({7} is null OR [fPartNumber] = {7})
 AND ({8} is null OR [fBarcode] = {8})
 AND ({9} is null OR [fProductDescription] = {9})
 AND ({10} is null OR [fProductCategoryDescription] = {10})
 AND ({11} is null OR [fMyCost] = {11})
 AND ({12} is null OR [fMyPrice] = {12})
 AND ({13} is null OR [fSequence] = {13})
 AND ({14} is null OR [fCostEach] = {14})
 AND ({15} is null OR [fTaxOnBuy] = {15})
 AND ({16} is null OR [UserPartNumber] = {16})
 AND ({17} is null OR [UserDescription] = {17})
 AND ({18} is null OR [fCaseQuantity] = {18})
 AND ({19} is null OR [fShipper] = {19})
 AND ({20} is null OR [fShipperTrackingNumber] = {20})
";
        }
    }
}

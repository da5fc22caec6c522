/*
 * Loads purchase orders with their status description, vendor name, the creating employee's
 * contact name and any shipper tracking data, filtered by optional equality tests on every column.
 * Select and GetRecordCount pass 34 filter values, in one fixed order, to Manager.Select together
 * with a SQL text whose placeholders {0} to {33} take the same order. The query treats a null
 * filter as no test on that column. Select turns each returned row into an instance, chaining them
 * through Next while reading and then copying the chain into a List. Each instance keeps its
 * values in its own Properties object, and the public properties read and write that object
 * directly.
 */
using InventoryData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MVC;
using Equin.ApplicationFramework;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class SearchPurchaseOrders : MVC.Model, ISearchPurchaseOrders
        {
            /// <summary />
            public List<SearchPurchaseOrders> Items
            {
                // Creates the list on first read and stores it in Property, so each later read
                // returns the same list and items added to it are kept.
                get 
                {
                    // Only a null list is replaced; an empty list that is already present is kept
                    // as it is.
                    if (Property.Items == null)
                        Property.Items = new List<SearchPurchaseOrders>();
                    return Property.Items;
                }
            }

            /// <summary />
            public BindingListView<SearchPurchaseOrders> BindingListItems
            {
                get
                {
                    // The view is created once, over the list from Items, which creates it if
                    // needed. Later changes to that same list are what the view presents to bound
                    // controls.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<SearchPurchaseOrders>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary />
            public int PurchaseOrderId
            {
                // Like every scalar property of this class, the getter and setter go straight to
                // the matching member of Property, with no check or conversion.
                get { return Property.PurchaseOrderId; }
                set
                {
                    Property.PurchaseOrderId = value;
                }
            }

            /// <summary />
            public int fkCompanyId
            {
                get { return Property.fkCompanyId; }
                set
                {
                    Property.fkCompanyId = value;
                }
            }

            /// <summary />
            public int fkVendorId
            {
                get { return Property.fkVendorId; }
                set
                {
                    Property.fkVendorId = value;
                }
            }

            /// <summary />
            public int fkEmployeeId
            {
                get { return Property.fkEmployeeId; }
                set
                {
                    Property.fkEmployeeId = value;
                }
            }

            /// <summary />
            public int fkPurchaseOrderStatusId
            {
                get { return Property.fkPurchaseOrderStatusId; }
                set
                {
                    Property.fkPurchaseOrderStatusId = value;
                }
            }

            /// <summary />
            public string fPurchaseOrderNumber
            {
                get { return Property.fPurchaseOrderNumber; }
                set
                {
                    Property.fPurchaseOrderNumber = value;
                }
            }

            /// <summary />
            public long fDateCreated
            {
                // The date columns are carried as long, with the closed, last receipt and
                // submitted dates as long? because the query can yield no value for them; this
                // code does not read or convert them.
                get { return Property.fDateCreated; }
                set
                {
                    Property.fDateCreated = value;
                }
            }

            /// <summary />
            public long? fDateClosed
            {
                get { return Property.fDateClosed; }
                set
                {
                    Property.fDateClosed = value;
                }
            }

            /// <summary />
            public string fPurchaseOrderStatusDescription
            {
                get { return Property.fPurchaseOrderStatusDescription; }
                set
                {
                    Property.fPurchaseOrderStatusDescription = value;
                }
            }

            /// <summary />
            public string fVendorName
            {
                get { return Property.fVendorName; }
                set
                {
                    Property.fVendorName = value;
                }
            }

            /// <summary />
            public string fContactFirstName
            {
                get { return Property.fContactFirstName; }
                set
                {
                    Property.fContactFirstName = value;
                }
            }

            /// <summary />
            public string fContactLastName
            {
                get { return Property.fContactLastName; }
                set
                {
                    Property.fContactLastName = value;
                }
            }

            /// <summary />
            public string fMessage
            {
                get { return Property.fMessage; }
                set
                {
                    Property.fMessage = value;
                }
            }

            /// <summary />
            public decimal fTotalCost
            {
                get { return Property.fTotalCost; }
                set
                {
                    Property.fTotalCost = value;
                }
            }

            /// <summary />
            public decimal fTaxRate
            {
                get { return Property.fTaxRate; }
                set
                {
                    Property.fTaxRate = value;
                }
            }

            /// <summary />
            public decimal fTotalTaxes
            {
                get { return Property.fTotalTaxes; }
                set
                {
                    Property.fTotalTaxes = value;
                }
            }

            /// <summary />
            public decimal fGrandTotal
            {
                get { return Property.fGrandTotal; }
                set
                {
                    Property.fGrandTotal = value;
                }
            }

            /// <summary />
            public string fEDIMethod
            {
                get { return Property.fEDIMethod; }
                set
                {
                    Property.fEDIMethod = value;
                }
            }

            /// <summary />
            public string fEDIParameter
            {
                get { return Property.fEDIParameter; }
                set
                {
                    Property.fEDIParameter = value;
                }
            }

            /// <summary />
            public long? fDateLastReceipt
            {
                get { return Property.fDateLastReceipt; }
                set
                {
                    Property.fDateLastReceipt = value;
                }
            }

            /// <summary />
            public int fkBillToId
            {
                get { return Property.fkBillToId; }
                set
                {
                    Property.fkBillToId = value;
                }
            }

            /// <summary />
            public string fVendorDescription
            {
                get { return Property.fVendorDescription; }
                set
                {
                    Property.fVendorDescription = value;
                }
            }

            /// <summary />
            public long? fDateSubmitted
            {
                get { return Property.fDateSubmitted; }
                set
                {
                    Property.fDateSubmitted = value;
                }
            }

            /// <summary />
            public decimal fTotalReceived
            {
                get { return Property.fTotalReceived; }
                set
                {
                    Property.fTotalReceived = value;
                }
            }

            /// <summary />
            public decimal fTotalBackOrdered
            {
                get { return Property.fTotalBackOrdered; }
                set
                {
                    Property.fTotalBackOrdered = value;
                }
            }

            /// <summary />
            public decimal fTotalCancelled
            {
                get { return Property.fTotalCancelled; }
                set
                {
                    Property.fTotalCancelled = value;
                }
            }

            /// <summary />
            public int fTotalItemCount
            {
                get { return Property.fTotalItemCount; }
                set
                {
                    Property.fTotalItemCount = value;
                }
            }

            /// <summary />
            public int fTotalLineItemCount
            {
                get { return Property.fTotalLineItemCount; }
                set
                {
                    Property.fTotalLineItemCount = value;
                }
            }

            /// <summary />
            public string fEDIPayloadID
            {
                get { return Property.fEDIPayloadID; }
                set
                {
                    Property.fEDIPayloadID = value;
                }
            }

            /// <summary />
            public string fEDIOrderID
            {
                get { return Property.fEDIOrderID; }
                set
                {
                    Property.fEDIOrderID = value;
                }
            }

            /// <summary />
            public string fEDIMessage
            {
                get { return Property.fEDIMessage; }
                set
                {
                    Property.fEDIMessage = value;
                }
            }

            /// <summary />
            public string fEDIWebOrderId
            {
                get { return Property.fEDIWebOrderId; }
                set
                {
                    Property.fEDIWebOrderId = value;
                }
            }

            /// <summary />
            public string fShipper
            {
                get { return Property.fShipper; }
                set
                {
                    Property.fShipper = value;
                }
            }

            /// <summary />
            public string fShipperTrackingNumber
            {
                get { return Property.fShipperTrackingNumber; }
                set
                {
                    Property.fShipperTrackingNumber = value;
                }
            }

            /// <summary />
            public SearchPurchaseOrders Next = null;

            /// <summary />
            Properties Property = new Properties();

            /// <summary>
            /// Default constructor.
            /// </summary>
            public SearchPurchaseOrders()
            {
            }

            /// <summary>
            /// Constructor that takes all non-generated fields.
            /// </summary>
            public SearchPurchaseOrders(int PurchaseOrderId = default(int), int fkCompanyId = default(int), int fkVendorId = default(int), int fkEmployeeId = default(int), int fkPurchaseOrderStatusId = default(int), string fPurchaseOrderNumber = "", long fDateCreated = default(long), long? fDateClosed = default(long?), string fPurchaseOrderStatusDescription = "", string fVendorName = "", string fContactFirstName = "", string fContactLastName = "", string fMessage = "", decimal fTotalCost = default(decimal), decimal fTaxRate = default(decimal), decimal fTotalTaxes = default(decimal), decimal fGrandTotal = default(decimal), string fEDIMethod = "", string fEDIParameter = "", long? fDateLastReceipt = default(long?), int fkBillToId = default(int), string fVendorDescription = "", long? fDateSubmitted = default(long?), decimal fTotalReceived = default(decimal), decimal fTotalBackOrdered = default(decimal), decimal fTotalCancelled = default(decimal), int fTotalItemCount = default(int), int fTotalLineItemCount = default(int), string fEDIPayloadID = default, string fEDIOrderID = default, string fEDIMessage = default, string fEDIWebOrderId = default, string fShipper = default, string fShipperTrackingNumber = default)
            {
                // Copies each argument into Property in declaration order. The defaults differ by
                // type: the earlier string parameters default to an empty string, but
                // fEDIPayloadID through fShipperTrackingNumber use default and so start as null.
                // Numbers default to zero and nullable dates to null.
                Property.PurchaseOrderId = PurchaseOrderId;
                Property.fkCompanyId = fkCompanyId;
                Property.fkVendorId = fkVendorId;
                Property.fkEmployeeId = fkEmployeeId;
                Property.fkPurchaseOrderStatusId = fkPurchaseOrderStatusId;
                Property.fPurchaseOrderNumber = fPurchaseOrderNumber;
                Property.fDateCreated = fDateCreated;
                Property.fDateClosed = fDateClosed;
                Property.fPurchaseOrderStatusDescription = fPurchaseOrderStatusDescription;
                Property.fVendorName = fVendorName;
                Property.fContactFirstName = fContactFirstName;
                Property.fContactLastName = fContactLastName;
                Property.fMessage = fMessage;
                Property.fTotalCost = fTotalCost;
                Property.fTaxRate = fTaxRate;
                Property.fTotalTaxes = fTotalTaxes;
                Property.fGrandTotal = fGrandTotal;
                Property.fEDIMethod = fEDIMethod;
                Property.fEDIParameter = fEDIParameter;
                Property.fDateLastReceipt = fDateLastReceipt;
                Property.fkBillToId = fkBillToId;
                Property.fVendorDescription = fVendorDescription;
                Property.fDateSubmitted = fDateSubmitted;
                Property.fTotalReceived = fTotalReceived;
                Property.fTotalBackOrdered = fTotalBackOrdered;
                Property.fTotalCancelled = fTotalCancelled;
                Property.fTotalItemCount = fTotalItemCount;
                Property.fTotalLineItemCount = fTotalLineItemCount;
                Property.fEDIPayloadID = fEDIPayloadID;
                Property.fEDIOrderID = fEDIOrderID;
                Property.fEDIMessage = fEDIMessage;
                Property.fEDIWebOrderId = fEDIWebOrderId;
                Property.fShipper = fShipper;
                Property.fShipperTrackingNumber = fShipperTrackingNumber;
            }

            /// <summary>
            /// Get a count of records with given values.
            /// </summary>
            public static int GetRecordCount(int? PurchaseOrderId = default(int?), int? fkCompanyId = default(int?), int? fkVendorId = default(int?), int? fkEmployeeId = default(int?), int? fkPurchaseOrderStatusId = default(int?), string fPurchaseOrderNumber = default, long? fDateCreated = default(long?), long? fDateClosed = default(long?), string fPurchaseOrderStatusDescription = default, string fVendorName = default, string fContactFirstName = default, string fContactLastName = default, string fMessage = default, decimal? fTotalCost = default(decimal?), decimal? fTaxRate = default(decimal?), decimal? fTotalTaxes = default(decimal?), decimal? fGrandTotal = default(decimal?), string fEDIMethod = default, string fEDIParameter = default, long? fDateLastReceipt = default(long?), int? fkBillToId = default(int?), string fVendorDescription = default, long? fDateSubmitted = default(long?), decimal? fTotalReceived = default(decimal?), decimal? fTotalBackOrdered = default(decimal?), decimal? fTotalCancelled = default(decimal?), int? fTotalItemCount = default(int?), int? fTotalLineItemCount = default(int?), string fEDIPayloadID = default, string fEDIOrderID = default, string fEDIMessage = default, string fEDIWebOrderId = default, string fShipper = default, string fShipperTrackingNumber = default)
            {
                // Stays 0 when the query returns no rows, so an empty result and a count of zero
                // both give 0.
                int c = 0;
                // The single entry in the type array describes the one COUNT column. The filter
                // array must list the values in the same order as placeholders {0} to {33} in
                // GetRecordCountQuery. If a value is moved or dropped, every later filter is
                // applied to the wrong column.
                List<Object[]> o = Manager.Select(
                    GetRecordCountQuery
                    , new Type[] { typeof(int) }
                    , new Object[] { PurchaseOrderId, fkCompanyId, fkVendorId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fDateCreated, fDateClosed, fPurchaseOrderStatusDescription, fVendorName, fContactFirstName, fContactLastName, fMessage, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fEDIMethod, fEDIParameter, fDateLastReceipt, fkBillToId, fVendorDescription, fDateSubmitted, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber }
                );
                // Each row overwrites c, so the last row's first column is returned. The COUNT
                // query yields one row, so that row is the count.
                foreach (var columns in o)
                {
                    // The cast unboxes, so the first column has to come back from Manager.Select
                    // as a boxed int; any other boxed type throws InvalidCastException.
                    c = (int)columns[0];
                }
                // For example, if the filters leave three distinct rows in the subquery, the
                // single row holds 3 and the method returns 3.
                return c;
            }

            /// <summary>
            /// Get a count of records by executing the query.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? PurchaseOrderId = default(int?), int? fkCompanyId = default(int?), int? fkVendorId = default(int?), int? fkEmployeeId = default(int?), int? fkPurchaseOrderStatusId = default(int?), string fPurchaseOrderNumber = default, long? fDateCreated = default(long?), long? fDateClosed = default(long?), string fPurchaseOrderStatusDescription = default, string fVendorName = default, string fContactFirstName = default, string fContactLastName = default, string fMessage = default, decimal? fTotalCost = default(decimal?), decimal? fTaxRate = default(decimal?), decimal? fTotalTaxes = default(decimal?), decimal? fGrandTotal = default(decimal?), string fEDIMethod = default, string fEDIParameter = default, long? fDateLastReceipt = default(long?), int? fkBillToId = default(int?), string fVendorDescription = default, long? fDateSubmitted = default(long?), decimal? fTotalReceived = default(decimal?), decimal? fTotalBackOrdered = default(decimal?), decimal? fTotalCancelled = default(decimal?), int? fTotalItemCount = default(int?), int? fTotalLineItemCount = default(int?), string fEDIPayloadID = default, string fEDIOrderID = default, string fEDIMessage = default, string fEDIWebOrderId = default, string fShipper = default, string fShipperTrackingNumber = default)
            {
                // Starts at 0, the value returned when the supplied query yields no rows.
                int c = 0;
                // The caller's query replaces GetRecordCountQuery but gets the same 34 filter
                // values in the same order. It must return an int in its first column and use {0}
                // to {33} with the same meaning, or the filters attach to the wrong columns.
                List<Object[]> o = Manager.Select(
                    query
                    , new Type[] { typeof(int) }
                    , new Object[] { PurchaseOrderId, fkCompanyId, fkVendorId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fDateCreated, fDateClosed, fPurchaseOrderStatusDescription, fVendorName, fContactFirstName, fContactLastName, fMessage, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fEDIMethod, fEDIParameter, fDateLastReceipt, fkBillToId, fVendorDescription, fDateSubmitted, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber }
                );
                // As in GetRecordCount, a query that yields several rows returns the first column
                // of the last row, not their sum.
                foreach (var columns in o)
                {
                    c = (int)columns[0];
                }
                // The result is the value from the last row read, or 0 when there were none.
                return c;
            }

            /// <summary>
            /// Get a list of all records.
            /// </summary>
            public static List<SearchPurchaseOrders> Select(SelectParams sp)
            {
                // Copies each filter from sp into a local of the same name so that the array
                // passed below can list them in placeholder order. A member left null in sp places
                // no condition on that column.
                int? PurchaseOrderId = sp.PurchaseOrderId;
                int? fkCompanyId = sp.fkCompanyId;
                int? fkVendorId = sp.fkVendorId;
                int? fkEmployeeId = sp.fkEmployeeId;
                int? fkPurchaseOrderStatusId = sp.fkPurchaseOrderStatusId;
                string fPurchaseOrderNumber = sp.fPurchaseOrderNumber;
                long? fDateCreated = sp.fDateCreated;
                long? fDateClosed = sp.fDateClosed;
                string fPurchaseOrderStatusDescription = sp.fPurchaseOrderStatusDescription;
                string fVendorName = sp.fVendorName;
                string fContactFirstName = sp.fContactFirstName;
                string fContactLastName = sp.fContactLastName;
                string fMessage = sp.fMessage;
                decimal? fTotalCost = sp.fTotalCost;
                decimal? fTaxRate = sp.fTaxRate;
                decimal? fTotalTaxes = sp.fTotalTaxes;
                decimal? fGrandTotal = sp.fGrandTotal;
                string fEDIMethod = sp.fEDIMethod;
                string fEDIParameter = sp.fEDIParameter;
                long? fDateLastReceipt = sp.fDateLastReceipt;
                int? fkBillToId = sp.fkBillToId;
                string fVendorDescription = sp.fVendorDescription;
                long? fDateSubmitted = sp.fDateSubmitted;
                decimal? fTotalReceived = sp.fTotalReceived;
                decimal? fTotalBackOrdered = sp.fTotalBackOrdered;
                decimal? fTotalCancelled = sp.fTotalCancelled;
                int? fTotalItemCount = sp.fTotalItemCount;
                int? fTotalLineItemCount = sp.fTotalLineItemCount;
                string fEDIPayloadID = sp.fEDIPayloadID;
                string fEDIOrderID = sp.fEDIOrderID;
                string fEDIMessage = sp.fEDIMessage;
                string fEDIWebOrderId = sp.fEDIWebOrderId;
                string fShipper = sp.fShipper;
                string fShipperTrackingNumber = sp.fShipperTrackingNumber;
                // ColumnTypes is passed so Manager.Select can read each result column. Its order
                // has to match the 34 columns of SelectQuery, because the loop below reads the row
                // by index.
                List<Object[]> o = Manager.Select (
                    SelectQuery
                    , ColumnTypes
                    , new Object[] { PurchaseOrderId, fkCompanyId, fkVendorId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fDateCreated, fDateClosed, fPurchaseOrderStatusDescription, fVendorName, fContactFirstName, fContactLastName, fMessage, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fEDIMethod, fEDIParameter, fDateLastReceipt, fkBillToId, fVendorDescription, fDateSubmitted, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber }
                );
                // First and last mark the head and tail of a chain built through Next. Each new
                // row is appended at the tail, so rows keep the order in which Manager.Select
                // returned them.
                SearchPurchaseOrders firstSearchPurchaseOrders = null;
                SearchPurchaseOrders lastSearchPurchaseOrders = null;
                // When there are no rows this loop does not run, firstSearchPurchaseOrders stays
                // null, and the method returns an empty list.
                foreach (var columns in o)
                {
                    // A null tail only happens on the first row, which becomes both head and tail.
                    // Every later row is linked from the previous tail's Next.
                    if (lastSearchPurchaseOrders == null)
                    {
                        firstSearchPurchaseOrders = new SearchPurchaseOrders();
                        lastSearchPurchaseOrders = firstSearchPurchaseOrders;
                    }
                    else
                    {
                        // Appending at the tail and then moving the tail forward keeps each append
                        // constant time. Rows read in the order 1, 2, 3 give the chain 1 → 2 → 3.
                        lastSearchPurchaseOrders.Next = new SearchPurchaseOrders();
                        lastSearchPurchaseOrders = lastSearchPurchaseOrders.Next;
                    }
                    // Column indexes follow the SELECT list in SelectQuery, 0 for PurchaseOrderId
                    // through 33 for fShipperTrackingNumber. Adding, removing or reordering a
                    // column there means changing these indexes and ColumnTypes to match. The
                    // direct casts unbox, so each value must arrive as the exact boxed type named
                    // here.
                    lastSearchPurchaseOrders.Property.PurchaseOrderId = (int)columns[0];
                    lastSearchPurchaseOrders.Property.fkCompanyId = (int)columns[1];
                    lastSearchPurchaseOrders.Property.fkVendorId = (int)columns[2];
                    lastSearchPurchaseOrders.Property.fkEmployeeId = (int)columns[3];
                    lastSearchPurchaseOrders.Property.fkPurchaseOrderStatusId = (int)columns[4];
                    lastSearchPurchaseOrders.Property.fPurchaseOrderNumber = (string)columns[5];
                    // The creation date is cast to a plain long, while the closed date on the next
                    // line is cast to long?. For that nullable cast, a null object gives null and
                    // a boxed long gives its value.
                    lastSearchPurchaseOrders.Property.fDateCreated = (long)columns[6];
                    lastSearchPurchaseOrders.Property.fDateClosed = (long?)columns[7];
                    lastSearchPurchaseOrders.Property.fPurchaseOrderStatusDescription = (string)columns[8];
                    lastSearchPurchaseOrders.Property.fVendorName = (string)columns[9];
                    lastSearchPurchaseOrders.Property.fContactFirstName = (string)columns[10];
                    lastSearchPurchaseOrders.Property.fContactLastName = (string)columns[11];
                    lastSearchPurchaseOrders.Property.fMessage = (string)columns[12];
                    // Each money total is cast to a non-nullable decimal, so these columns must
                    // come back with a value for every row.
                    lastSearchPurchaseOrders.Property.fTotalCost = (decimal)columns[13];
                    lastSearchPurchaseOrders.Property.fTaxRate = (decimal)columns[14];
                    lastSearchPurchaseOrders.Property.fTotalTaxes = (decimal)columns[15];
                    lastSearchPurchaseOrders.Property.fGrandTotal = (decimal)columns[16];
                    lastSearchPurchaseOrders.Property.fEDIMethod = (string)columns[17];
                    lastSearchPurchaseOrders.Property.fEDIParameter = (string)columns[18];
                    lastSearchPurchaseOrders.Property.fDateLastReceipt = (long?)columns[19];
                    lastSearchPurchaseOrders.Property.fkBillToId = (int)columns[20];
                    lastSearchPurchaseOrders.Property.fVendorDescription = (string)columns[21];
                    lastSearchPurchaseOrders.Property.fDateSubmitted = (long?)columns[22];
                    lastSearchPurchaseOrders.Property.fTotalReceived = (decimal)columns[23];
                    lastSearchPurchaseOrders.Property.fTotalBackOrdered = (decimal)columns[24];
                    lastSearchPurchaseOrders.Property.fTotalCancelled = (decimal)columns[25];
                    lastSearchPurchaseOrders.Property.fTotalItemCount = (int)columns[26];
                    lastSearchPurchaseOrders.Property.fTotalLineItemCount = (int)columns[27];
                    // These six strings can be null. In particular, fShipper and
                    // fShipperTrackingNumber come from the outer join in the query and are null
                    // for orders with no line item that passes the join.
                    lastSearchPurchaseOrders.Property.fEDIPayloadID = (string)columns[28];
                    lastSearchPurchaseOrders.Property.fEDIOrderID = (string)columns[29];
                    lastSearchPurchaseOrders.Property.fEDIMessage = (string)columns[30];
                    lastSearchPurchaseOrders.Property.fEDIWebOrderId = (string)columns[31];
                    lastSearchPurchaseOrders.Property.fShipper = (string)columns[32];
                    lastSearchPurchaseOrders.Property.fShipperTrackingNumber = (string)columns[33];
                }
                // Walks the chain from its head, adding each instance to a new list. The Next
                // links stay set on the returned instances.
                List<SearchPurchaseOrders> list = new List<SearchPurchaseOrders>();
                // The loop ends when the tail is reached, because its Next was never assigned and
                // is still null.
                while (firstSearchPurchaseOrders != null)
                {
                    list.Add(firstSearchPurchaseOrders);
                    firstSearchPurchaseOrders = firstSearchPurchaseOrders.Next;
                }
                // The list holds one instance per row, in row order, so one purchase order can
                // appear more than once when its line items give different shipper or tracking
                // values.
                return list;
            }

            /// <summary>
            /// The inner query A joins each purchase order to its status, vendor and employee, and
            /// through the employee to contact information. Because these are inner joins, an order
            /// that lacks a matching row in any of those tables is left out. The left outer join
            /// adds only line items whose tracking number is neither null nor empty. An order with
            /// no such item appears once with null shipper fields, and one with two items that
            /// differ in shipper or tracking number appears twice. DISTINCT removes only rows that
            /// match in every column. In the WHERE clause each test reads "placeholder is null OR
            /// column = placeholder", so a null filter lets every row through. A non-null filter
            /// follows SQL comparison rules, so it never matches a row where that column is NULL.
            /// For example, filtering on a given fShipper drops the orders that have no shipper.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PurchaseOrderId]
,[fkCompanyId]
,[fkVendorId]
,[fkEmployeeId]
,[fkPurchaseOrderStatusId]
,[fPurchaseOrderNumber]
,[fDateCreated]
,[fDateClosed]
,[fPurchaseOrderStatusDescription]
,[fVendorName]
,[fContactFirstName]
,[fContactLastName]
,[fMessage]
,[fTotalCost]
,[fTaxRate]
,[fTotalTaxes]
,[fGrandTotal]
,[fEDIMethod]
,[fEDIParameter]
,[fDateLastReceipt]
,[fkBillToId]
,[fVendorDescription]
,[fDateSubmitted]
,[fTotalReceived]
,[fTotalBackOrdered]
,[fTotalCancelled]
,[fTotalItemCount]
,[fTotalLineItemCount]
,[fEDIPayloadID]
,[fEDIOrderID]
,[fEDIMessage]
,[fEDIWebOrderId]
,[fShipper]
,[fShipperTrackingNumber]
FROM
(SELECT DISTINCT tblPurchaseOrder.PurchaseOrderId, tblPurchaseOrder.fkCompanyId, tblPurchaseOrder.fkVendorId, tblPurchaseOrder.fkEmployeeId, tblPurchaseOrder.fkPurchaseOrderStatusId, tblPurchaseOrder.fPurchaseOrderNumber, tblPurchaseOrder.fDateCreated, tblPurchaseOrder.fDateClosed, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription, tblVendor.fVendorName, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblPurchaseOrder.fMessage, tblPurchaseOrder.fTotalCost, tblPurchaseOrder.fTaxRate, tblPurchaseOrder.fTotalTaxes, tblPurchaseOrder.fGrandTotal, tblPurchaseOrder.fEDIMethod, tblPurchaseOrder.fEDIParameter, tblPurchaseOrder.fDateLastReceipt, tblPurchaseOrder.fkBillToId, tblPurchaseOrder.fVendorDescription, tblPurchaseOrder.fDateSubmitted, tblPurchaseOrder.fTotalReceived, tblPurchaseOrder.fTotalBackOrdered, tblPurchaseOrder.fTotalCancelled, tblPurchaseOrder.fTotalItemCount, tblPurchaseOrder.fTotalLineItemCount, tblPurchaseOrder.fEDIPayloadID, tblPurchaseOrder.fEDIOrderID, tblPurchaseOrder.fEDIMessage, tblPurchaseOrder.fEDIWebOrderId, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM			tblPurchaseOrder INNER JOIN tblPurchaseOrderStatus ON tblPurchaseOrder.fkPurchaseOrderStatusId = tblPurchaseOrderStatus.PurchaseOrderStatusId INNER JOIN tblVendor ON tblPurchaseOrder.fkVendorId = tblVendor.VendorId INNER JOIN tblEmployee ON tblPurchaseOrder.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId LEFT OUTER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId AND tblPurchaseOrderLineItem.fShipperTrackingNumber is not null and tblPurchaseOrderLineItem.fShipperTrackingNumber <> '') A
WHERE
({0} is null OR [PurchaseOrderId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkEmployeeId] = {3})
 AND ({4} is null OR [fkPurchaseOrderStatusId] = {4})
 AND ({5} is null OR [fPurchaseOrderNumber] = {5})
 AND ({6} is null OR [fDateCreated] = {6})
 AND ({7} is null OR [fDateClosed] = {7})
 AND ({8} is null OR [fPurchaseOrderStatusDescription] = {8})
 AND ({9} is null OR [fVendorName] = {9})
 AND ({10} is null OR [fContactFirstName] = {10})
 AND ({11} is null OR [fContactLastName] = {11})
 AND ({12} is null OR [fMessage] = {12})
 AND ({13} is null OR [fTotalCost] = {13})
 AND ({14} is null OR [fTaxRate] = {14})
 AND ({15} is null OR [fTotalTaxes] = {15})
 AND ({16} is null OR [fGrandTotal] = {16})
 AND ({17} is null OR [fEDIMethod] = {17})
 AND ({18} is null OR [fEDIParameter] = {18})
 AND ({19} is null OR [fDateLastReceipt] = {19})
 AND ({20} is null OR [fkBillToId] = {20})
 AND ({21} is null OR [fVendorDescription] = {21})
 AND ({22} is null OR [fDateSubmitted] = {22})
 AND ({23} is null OR [fTotalReceived] = {23})
 AND ({24} is null OR [fTotalBackOrdered] = {24})
 AND ({25} is null OR [fTotalCancelled] = {25})
 AND ({26} is null OR [fTotalItemCount] = {26})
 AND ({27} is null OR [fTotalLineItemCount] = {27})
 AND ({28} is null OR [fEDIPayloadID] = {28})
 AND ({29} is null OR [fEDIOrderID] = {29})
 AND ({30} is null OR [fEDIMessage] = {30})
 AND ({31} is null OR [fEDIWebOrderId] = {31})
 AND ({32} is null OR [fShipper] = {32})
 AND ({33} is null OR [fShipperTrackingNumber] = {33})
";

            /// <summary>
            /// Uses the same inner query A and the same 34 WHERE tests as SelectQuery, with its
            /// placeholders in the same order. For the same filters, the count therefore equals the
            /// number of rows Select returns, and an order counted once per distinct shipper and
            /// tracking row can be counted more than once. Any change to the joins or filters in
            /// SelectQuery has to be made here as well, or counts and results will disagree.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT DISTINCT tblPurchaseOrder.PurchaseOrderId, tblPurchaseOrder.fkCompanyId, tblPurchaseOrder.fkVendorId, tblPurchaseOrder.fkEmployeeId, tblPurchaseOrder.fkPurchaseOrderStatusId, tblPurchaseOrder.fPurchaseOrderNumber, tblPurchaseOrder.fDateCreated, tblPurchaseOrder.fDateClosed, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription, tblVendor.fVendorName, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblPurchaseOrder.fMessage, tblPurchaseOrder.fTotalCost, tblPurchaseOrder.fTaxRate, tblPurchaseOrder.fTotalTaxes, tblPurchaseOrder.fGrandTotal, tblPurchaseOrder.fEDIMethod, tblPurchaseOrder.fEDIParameter, tblPurchaseOrder.fDateLastReceipt, tblPurchaseOrder.fkBillToId, tblPurchaseOrder.fVendorDescription, tblPurchaseOrder.fDateSubmitted, tblPurchaseOrder.fTotalReceived, tblPurchaseOrder.fTotalBackOrdered, tblPurchaseOrder.fTotalCancelled, tblPurchaseOrder.fTotalItemCount, tblPurchaseOrder.fTotalLineItemCount, tblPurchaseOrder.fEDIPayloadID, tblPurchaseOrder.fEDIOrderID, tblPurchaseOrder.fEDIMessage, tblPurchaseOrder.fEDIWebOrderId, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM			tblPurchaseOrder INNER JOIN tblPurchaseOrderStatus ON tblPurchaseOrder.fkPurchaseOrderStatusId = tblPurchaseOrderStatus.PurchaseOrderStatusId INNER JOIN tblVendor ON tblPurchaseOrder.fkVendorId = tblVendor.VendorId INNER JOIN tblEmployee ON tblPurchaseOrder.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId LEFT OUTER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId AND tblPurchaseOrderLineItem.fShipperTrackingNumber is not null and tblPurchaseOrderLineItem.fShipperTrackingNumber <> '') A
WHERE
({0} is null OR [PurchaseOrderId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkEmployeeId] = {3})
 AND ({4} is null OR [fkPurchaseOrderStatusId] = {4})
 AND ({5} is null OR [fPurchaseOrderNumber] = {5})
 AND ({6} is null OR [fDateCreated] = {6})
 AND ({7} is null OR [fDateClosed] = {7})
 AND ({8} is null OR [fPurchaseOrderStatusDescription] = {8})
 AND ({9} is null OR [fVendorName] = {9})
 AND ({10} is null OR [fContactFirstName] = {10})
 AND ({11} is null OR [fContactLastName] = {11})
 AND ({12} is null OR [fMessage] = {12})
 AND ({13} is null OR [fTotalCost] = {13})
 AND ({14} is null OR [fTaxRate] = {14})
 AND ({15} is null OR [fTotalTaxes] = {15})
 AND ({16} is null OR [fGrandTotal] = {16})
 AND ({17} is null OR [fEDIMethod] = {17})
 AND ({18} is null OR [fEDIParameter] = {18})
 AND ({19} is null OR [fDateLastReceipt] = {19})
 AND ({20} is null OR [fkBillToId] = {20})
 AND ({21} is null OR [fVendorDescription] = {21})
 AND ({22} is null OR [fDateSubmitted] = {22})
 AND ({23} is null OR [fTotalReceived] = {23})
 AND ({24} is null OR [fTotalBackOrdered] = {24})
 AND ({25} is null OR [fTotalCancelled] = {25})
 AND ({26} is null OR [fTotalItemCount] = {26})
 AND ({27} is null OR [fTotalLineItemCount] = {27})
 AND ({28} is null OR [fEDIPayloadID] = {28})
 AND ({29} is null OR [fEDIOrderID] = {29})
 AND ({30} is null OR [fEDIMessage] = {30})
 AND ({31} is null OR [fEDIWebOrderId] = {31})
 AND ({32} is null OR [fShipper] = {32})
 AND ({33} is null OR [fShipperTrackingNumber] = {33})
";
        }
    }
}

/*
 * Reads purchase orders joined with their status description and the shipper details of their line
 * items, filters them by optional per-column values, and exposes each row as an object whose
 * members read and write a private Properties store. Each query method builds a 31-element
 * argument array in the order of the {0} to {30} placeholders and passes it with the SQL text to
 * Manager.Select, which returns rows as object arrays in column order. GetRecordCount and
 * GetRecordCountWithQuery read one integer from that result. Select copies rows into
 * tblPurchaseOrder records and returns them as a list. SelectFirst fills instances of this class
 * and returns the head of a chain linked through Next. Items and BindingListItems are created on
 * first read and kept in the same Properties store as the column values.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class glPurchaseOrders_tblPurchaseOrder : Model, IglPurchaseOrders_tblPurchaseOrder
		{
			/// <summary>
			/// The inner query joins line items with LEFT OUTER JOIN and selects fShipper and
			/// fShipperTrackingNumber, so DISTINCT only collapses identical rows. An order whose
			/// line items carry different shipper or tracking values yields one row per distinct
			/// pair. An order with no line items still yields one row, with both shipper columns
			/// null.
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
,[srchPurchaseOrderStatusDescription]
,[DateFromCreated]
,[DateToCreated]
,[DateFromClosed]
,[DateToClosed]
,[fMessage]
,[fTotalCost]
,[fTaxRate]
,[fTotalTaxes]
,[fGrandTotal]
,[fEDIMethod]
,[fEDIParameter]
,[fkBillToId]
,[fVendorDescription]
,[fDateSubmitted]
,[fDateLastReceipt]
,[fTotalReceived]
,[fTotalBackOrdered]
,[fTotalCancelled]
,[fTotalItemCount]
,[fTotalLineItemCount]
,[fShipper]
,[fShipperTrackingNumber]
FROM
(SELECT DISTINCT tblPurchaseOrder.PurchaseOrderId, tblPurchaseOrder.fkCompanyId, tblPurchaseOrder.fkVendorId, tblPurchaseOrder.fkEmployeeId, tblPurchaseOrder.fkPurchaseOrderStatusId, tblPurchaseOrder.fPurchaseOrderNumber, tblPurchaseOrder.fDateCreated, tblPurchaseOrder.fDateClosed, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription AS srchPurchaseOrderStatusDescription, tblPurchaseOrder.fDateCreated AS DateFromCreated, tblPurchaseOrder.fDateCreated AS DateToCreated, tblPurchaseOrder.fDateClosed AS DateFromClosed, tblPurchaseOrder.fDateClosed AS DateToClosed, tblPurchaseOrder.fMessage, tblPurchaseOrder.fTotalCost, tblPurchaseOrder.fTaxRate, tblPurchaseOrder.fTotalTaxes, tblPurchaseOrder.fGrandTotal, tblPurchaseOrder.fEDIMethod, tblPurchaseOrder.fEDIParameter, tblPurchaseOrder.fkBillToId, tblPurchaseOrder.fVendorDescription, tblPurchaseOrder.fDateSubmitted, tblPurchaseOrder.fDateLastReceipt, tblPurchaseOrder.fTotalReceived, tblPurchaseOrder.fTotalBackOrdered, tblPurchaseOrder.fTotalCancelled, tblPurchaseOrder.fTotalItemCount, tblPurchaseOrder.fTotalLineItemCount, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM tblPurchaseOrder INNER JOIN tblPurchaseOrderStatus ON tblPurchaseOrder.fkPurchaseOrderStatusId = tblPurchaseOrderStatus.PurchaseOrderStatusId LEFT OUTER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId) A
WHERE
({0} is null OR [PurchaseOrderId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkEmployeeId] = {3})
 AND ({4} is null OR [fkPurchaseOrderStatusId] = {4})
 AND ({5} is null OR [fPurchaseOrderNumber] = {5})
 AND ({6} is null OR [fDateCreated] = {6})
 AND ({7} is null OR [fDateClosed] = {7})
 AND ({8} is null OR [srchPurchaseOrderStatusDescription] = {8})
 AND ({9} is null OR [DateFromCreated] >= {9})
 AND ({10} is null OR [DateToCreated] <= {10})
 AND ({11} is null OR [DateFromClosed] >= {11})
 AND ({12} is null OR [DateToClosed] <= {12})
 AND ({13} is null OR [fMessage] = {13})
 AND ({14} is null OR [fTotalCost] = {14})
 AND ({15} is null OR [fTaxRate] = {15})
 AND ({16} is null OR [fTotalTaxes] = {16})
 AND ({17} is null OR [fGrandTotal] = {17})
 AND ({18} is null OR [fEDIMethod] = {18})
 AND ({19} is null OR [fEDIParameter] = {19})
 AND ({20} is null OR [fkBillToId] = {20})
 AND ({21} is null OR [fVendorDescription] = {21})
 AND ({22} is null OR [fDateSubmitted] = {22})
 AND ({23} is null OR [fDateLastReceipt] = {23})
 AND ({24} is null OR [fTotalReceived] = {24})
 AND ({25} is null OR [fTotalBackOrdered] = {25})
 AND ({26} is null OR [fTotalCancelled] = {26})
 AND ({27} is null OR [fTotalItemCount] = {27})
 AND ({28} is null OR [fTotalLineItemCount] = {28})
 AND ({29} is null OR [fShipper] = {29})
 AND ({30} is null OR [fShipperTrackingNumber] = {30})
";
			/// <summary>
			/// The inner query and WHERE clause must stay identical to SelectQuery's. Otherwise the
			/// count will not match the number of rows Select returns for the same arguments.
			/// COUNT(*) counts inner rows, so an order with two distinct shipper pairs adds 2.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT DISTINCT tblPurchaseOrder.PurchaseOrderId, tblPurchaseOrder.fkCompanyId, tblPurchaseOrder.fkVendorId, tblPurchaseOrder.fkEmployeeId, tblPurchaseOrder.fkPurchaseOrderStatusId, tblPurchaseOrder.fPurchaseOrderNumber, tblPurchaseOrder.fDateCreated, tblPurchaseOrder.fDateClosed, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription AS srchPurchaseOrderStatusDescription, tblPurchaseOrder.fDateCreated AS DateFromCreated, tblPurchaseOrder.fDateCreated AS DateToCreated, tblPurchaseOrder.fDateClosed AS DateFromClosed, tblPurchaseOrder.fDateClosed AS DateToClosed, tblPurchaseOrder.fMessage, tblPurchaseOrder.fTotalCost, tblPurchaseOrder.fTaxRate, tblPurchaseOrder.fTotalTaxes, tblPurchaseOrder.fGrandTotal, tblPurchaseOrder.fEDIMethod, tblPurchaseOrder.fEDIParameter, tblPurchaseOrder.fkBillToId, tblPurchaseOrder.fVendorDescription, tblPurchaseOrder.fDateSubmitted, tblPurchaseOrder.fDateLastReceipt, tblPurchaseOrder.fTotalReceived, tblPurchaseOrder.fTotalBackOrdered, tblPurchaseOrder.fTotalCancelled, tblPurchaseOrder.fTotalItemCount, tblPurchaseOrder.fTotalLineItemCount, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM tblPurchaseOrder INNER JOIN tblPurchaseOrderStatus ON tblPurchaseOrder.fkPurchaseOrderStatusId = tblPurchaseOrderStatus.PurchaseOrderStatusId LEFT OUTER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId) A
WHERE
({0} is null OR [PurchaseOrderId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkEmployeeId] = {3})
 AND ({4} is null OR [fkPurchaseOrderStatusId] = {4})
 AND ({5} is null OR [fPurchaseOrderNumber] = {5})
 AND ({6} is null OR [fDateCreated] = {6})
 AND ({7} is null OR [fDateClosed] = {7})
 AND ({8} is null OR [srchPurchaseOrderStatusDescription] = {8})
 AND ({9} is null OR [DateFromCreated] >= {9})
 AND ({10} is null OR [DateToCreated] <= {10})
 AND ({11} is null OR [DateFromClosed] >= {11})
 AND ({12} is null OR [DateToClosed] <= {12})
 AND ({13} is null OR [fMessage] = {13})
 AND ({14} is null OR [fTotalCost] = {14})
 AND ({15} is null OR [fTaxRate] = {15})
 AND ({16} is null OR [fTotalTaxes] = {16})
 AND ({17} is null OR [fGrandTotal] = {17})
 AND ({18} is null OR [fEDIMethod] = {18})
 AND ({19} is null OR [fEDIParameter] = {19})
 AND ({20} is null OR [fkBillToId] = {20})
 AND ({21} is null OR [fVendorDescription] = {21})
 AND ({22} is null OR [fDateSubmitted] = {22})
 AND ({23} is null OR [fDateLastReceipt] = {23})
 AND ({24} is null OR [fTotalReceived] = {24})
 AND ({25} is null OR [fTotalBackOrdered] = {25})
 AND ({26} is null OR [fTotalCancelled] = {26})
 AND ({27} is null OR [fTotalItemCount] = {27})
 AND ({28} is null OR [fTotalLineItemCount] = {28})
 AND ({29} is null OR [fShipper] = {29})
 AND ({30} is null OR [fShipperTrackingNumber] = {30})
";
			/// <summary>
			/// This is created lazily, so it is never null when read.
			/// </summary>
			public List<glPurchaseOrders_tblPurchaseOrder> Items
			{
				get
				{
					// The list is stored in Property on the first read, and every later read
					// returns that same list. Items added through this property therefore stay,
					// and they are what BindingListItems wraps.
					if (Property.Items == null)
						Property.Items = new List<glPurchaseOrders_tblPurchaseOrder>();
					return Property.Items;
				}
			}
			/// <summary>
			/// The view wraps the list from the Items getter, which creates it if Items has not
			/// been read first.
			/// </summary>
			public BindingListView<glPurchaseOrders_tblPurchaseOrder> BindingListItems
			{
				get
				{
					// The view is stored in Property after the first read. Every later read
					// returns the same view object rather than building a new one.
					if (Property.BindingListItems == null)
						Property.BindingListItems = new BindingListView<glPurchaseOrders_tblPurchaseOrder>(Items);
					return Property.BindingListItems;
				}
			}
			/// <summary>
			/// This links records built from one query result, in row order. It is null on the last
			/// record.
			/// </summary>
			public glPurchaseOrders_tblPurchaseOrder Next = null;


			/// <summary>
			/// Each property below only reads or writes the member of Property with the same name.
			/// None of them validates or converts the value, so whatever is set is exactly what a
			/// later get returns.
			/// </summary>
			public int PurchaseOrderId
			{
				get { return Property.PurchaseOrderId; }
				set { Property.PurchaseOrderId = value; }
			}
			public int fkCompanyId
			{
				get { return Property.fkCompanyId; }
				set { Property.fkCompanyId = value; }
			}
			public int fkVendorId
			{
				get { return Property.fkVendorId; }
				set { Property.fkVendorId = value; }
			}
			public int fkEmployeeId
			{
				get { return Property.fkEmployeeId; }
				set { Property.fkEmployeeId = value; }
			}
			/// <summary>
			/// In query results this always matches a PurchaseOrderStatusId in
			/// tblPurchaseOrderStatus, because SelectQuery reaches that table through an INNER
			/// JOIN. An order whose status id has no matching status row is never returned.
			/// </summary>
			public int fkPurchaseOrderStatusId
			{
				get { return Property.fkPurchaseOrderStatusId; }
				set { Property.fkPurchaseOrderStatusId = value; }
			}
			public string fPurchaseOrderNumber
			{
				get { return Property.fPurchaseOrderNumber; }
				set { Property.fPurchaseOrderNumber = value; }
			}
			public long fDateCreated
			{
				get { return Property.fDateCreated; }
				set { Property.fDateCreated = value; }
			}
			/// <summary>
			/// This is nullable because the column it is read from can be null. SelectFirst copies
			/// that null through unchanged, while a null in a non-nullable member's column would
			/// make its cast throw.
			/// </summary>
			public long? fDateClosed
			{
				get { return Property.fDateClosed; }
				set { Property.fDateClosed = value; }
			}
			/// <summary>
			/// When read from a query, this holds
			/// tblPurchaseOrderStatus.fPurchaseOrderStatusDescription under the srch alias. As a
			/// filter it must equal that description exactly, since the WHERE clause uses = and not
			/// a pattern match.
			/// </summary>
			public string srchPurchaseOrderStatusDescription
			{
				get { return Property.srchPurchaseOrderStatusDescription; }
				set { Property.srchPurchaseOrderStatusDescription = value; }
			}
			/// <summary>
			/// SelectQuery reads fDateCreated a second time under this name, so in results it
			/// always equals fDateCreated. As a filter it is an inclusive lower bound on the
			/// creation date, because the WHERE clause compares it with &gt;=.
			/// </summary>
			public long DateFromCreated
			{
				get { return Property.DateFromCreated; }
				set { Property.DateFromCreated = value; }
			}
			/// <summary>
			/// This is also fDateCreated under another name, and as a filter it is an inclusive
			/// upper bound (&lt;=). With DateFromCreated = 100 and DateToCreated = 200, rows
			/// created at 100, 150 and 200 are kept, and a row created at 201 is dropped.
			/// </summary>
			public long DateToCreated
			{
				get { return Property.DateToCreated; }
				set { Property.DateToCreated = value; }
			}
			/// <summary>
			/// This mirrors fDateClosed, so it is null in results for rows whose closed date is
			/// null. As a filter (&gt;=) it drops those rows: in SQL, comparing a null column with
			/// a value is not true.
			/// </summary>
			public long? DateFromClosed
			{
				get { return Property.DateFromClosed; }
				set { Property.DateFromClosed = value; }
			}
			/// <summary>
			/// This mirrors fDateClosed and acts as an inclusive upper bound (&lt;=) when used as a
			/// filter. Like DateFromClosed, any closed-date bound excludes rows whose fDateClosed
			/// is null.
			/// </summary>
			public long? DateToClosed
			{
				get { return Property.DateToClosed; }
				set { Property.DateToClosed = value; }
			}
			public string fMessage
			{
				get { return Property.fMessage; }
				set { Property.fMessage = value; }
			}
			public decimal fTotalCost
			{
				get { return Property.fTotalCost; }
				set { Property.fTotalCost = value; }
			}
			public decimal fTaxRate
			{
				get { return Property.fTaxRate; }
				set { Property.fTaxRate = value; }
			}
			public decimal fTotalTaxes
			{
				get { return Property.fTotalTaxes; }
				set { Property.fTotalTaxes = value; }
			}
			public decimal fGrandTotal
			{
				get { return Property.fGrandTotal; }
				set { Property.fGrandTotal = value; }
			}
			public string fEDIMethod
			{
				get { return Property.fEDIMethod; }
				set { Property.fEDIMethod = value; }
			}
			public string fEDIParameter
			{
				get { return Property.fEDIParameter; }
				set { Property.fEDIParameter = value; }
			}
			public int fkBillToId
			{
				get { return Property.fkBillToId; }
				set { Property.fkBillToId = value; }
			}
			public string fVendorDescription
			{
				get { return Property.fVendorDescription; }
				set { Property.fVendorDescription = value; }
			}
			public long? fDateSubmitted
			{
				get { return Property.fDateSubmitted; }
				set { Property.fDateSubmitted = value; }
			}
			public long? fDateLastReceipt
			{
				get { return Property.fDateLastReceipt; }
				set { Property.fDateLastReceipt = value; }
			}
			public decimal fTotalReceived
			{
				get { return Property.fTotalReceived; }
				set { Property.fTotalReceived = value; }
			}
			public decimal fTotalBackOrdered
			{
				get { return Property.fTotalBackOrdered; }
				set { Property.fTotalBackOrdered = value; }
			}
			public decimal fTotalCancelled
			{
				get { return Property.fTotalCancelled; }
				set { Property.fTotalCancelled = value; }
			}
			public int fTotalItemCount
			{
				get { return Property.fTotalItemCount; }
				set { Property.fTotalItemCount = value; }
			}
			public int fTotalLineItemCount
			{
				get { return Property.fTotalLineItemCount; }
				set { Property.fTotalLineItemCount = value; }
			}
			/// <summary>
			/// Each row carries one line item's shipper pair. An order whose line items hold two
			/// different shippers therefore appears as two records with the same PurchaseOrderId.
			/// Filtering by a non-null fShipper drops orders that have no line items.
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
			/// All member values, together with the Items list and its view, live in this one
			/// object, so each instance has its own storage. It is created with the instance, so
			/// the property getters never meet a null Property.
			/// </summary>
			private Properties Property = new Properties();
			/// <summary>
			/// This leaves every member at the defaults of Properties. SelectFirst starts from this
			/// constructor and then fills Property from a query row.
			/// </summary>
			public glPurchaseOrders_tblPurchaseOrder() {}

			/// <summary>
			/// The string defaults are "", but fShipper and fShipperTrackingNumber default to null,
			/// which matches an order without line items.
			/// </summary>
			public glPurchaseOrders_tblPurchaseOrder(
int PurchaseOrderId = 0			,int fkCompanyId = 0			,int fkVendorId = 0			,int fkEmployeeId = 0			,int fkPurchaseOrderStatusId = 0			,string fPurchaseOrderNumber = ""			,long fDateCreated = 0			,long? fDateClosed = null			,string srchPurchaseOrderStatusDescription = ""			,long DateFromCreated = 0			,long DateToCreated = 0			,long? DateFromClosed = null			,long? DateToClosed = null			,string fMessage = ""			,decimal fTotalCost = 0			,decimal fTaxRate = 0			,decimal fTotalTaxes = 0			,decimal fGrandTotal = 0			,string fEDIMethod = ""			,string fEDIParameter = ""			,int fkBillToId = 0			,string fVendorDescription = ""			,long? fDateSubmitted = null			,long? fDateLastReceipt = null			,decimal fTotalReceived = 0			,decimal fTotalBackOrdered = 0			,decimal fTotalCancelled = 0			,int fTotalItemCount = 0			,int fTotalLineItemCount = 0			,string fShipper = null			,string fShipperTrackingNumber = null			)
			{
					// The arguments are stored as given, with no check or conversion. Items and
					// BindingListItems are not set here and are only created when first read.
					Property.PurchaseOrderId = PurchaseOrderId;
					Property.fkCompanyId = fkCompanyId;
					Property.fkVendorId = fkVendorId;
					Property.fkEmployeeId = fkEmployeeId;
					Property.fkPurchaseOrderStatusId = fkPurchaseOrderStatusId;
					Property.fPurchaseOrderNumber = fPurchaseOrderNumber;
					Property.fDateCreated = fDateCreated;
					Property.fDateClosed = fDateClosed;
					Property.srchPurchaseOrderStatusDescription = srchPurchaseOrderStatusDescription;
					Property.DateFromCreated = DateFromCreated;
					Property.DateToCreated = DateToCreated;
					Property.DateFromClosed = DateFromClosed;
					Property.DateToClosed = DateToClosed;
					Property.fMessage = fMessage;
					Property.fTotalCost = fTotalCost;
					Property.fTaxRate = fTaxRate;
					Property.fTotalTaxes = fTotalTaxes;
					Property.fGrandTotal = fGrandTotal;
					Property.fEDIMethod = fEDIMethod;
					Property.fEDIParameter = fEDIParameter;
					Property.fkBillToId = fkBillToId;
					Property.fVendorDescription = fVendorDescription;
					Property.fDateSubmitted = fDateSubmitted;
					Property.fDateLastReceipt = fDateLastReceipt;
					Property.fTotalReceived = fTotalReceived;
					Property.fTotalBackOrdered = fTotalBackOrdered;
					Property.fTotalCancelled = fTotalCancelled;
					Property.fTotalItemCount = fTotalItemCount;
					Property.fTotalLineItemCount = fTotalLineItemCount;
					Property.fShipper = fShipper;
					Property.fShipperTrackingNumber = fShipperTrackingNumber;
			}

			/// <summary>
			/// This counts rows of the same joined set that SelectQuery reads. With no arguments
			/// every filter is off, so all rows are counted. The count can exceed the number of
			/// orders: three orders, one of which has two distinct shipper pairs, count as 4.
			/// </summary>
			public static int GetRecordCount(
				int? PurchaseOrderId = null
				, int? fkCompanyId = null
				, int? fkVendorId = null
				, int? fkEmployeeId = null
				, int? fkPurchaseOrderStatusId = null
				, string fPurchaseOrderNumber = null
				, long? fDateCreated = null
				, long? fDateClosed = null
				, string srchPurchaseOrderStatusDescription = null
				, long? DateFromCreated = null
				, long? DateToCreated = null
				, long? DateFromClosed = null
				, long? DateToClosed = null
				, string fMessage = null
				, decimal? fTotalCost = null
				, decimal? fTaxRate = null
				, decimal? fTotalTaxes = null
				, decimal? fGrandTotal = null
				, string fEDIMethod = null
				, string fEDIParameter = null
				, int? fkBillToId = null
				, string fVendorDescription = null
				, long? fDateSubmitted = null
				, long? fDateLastReceipt = null
				, decimal? fTotalReceived = null
				, decimal? fTotalBackOrdered = null
				, decimal? fTotalCancelled = null
				, int? fTotalItemCount = null
				, int? fTotalLineItemCount = null
				, string fShipper = null
				, string fShipperTrackingNumber = null
				)
			{
				int result = 0;
				// The single Type entry tells Manager.Select to read one integer column, matching
				// the RecordCount column of GetRecordCountQuery. The argument array follows the
				// placeholder order {0} to {30}.
				List<object[]> resultList = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[]
				{
					PurchaseOrderId					, fkCompanyId					, fkVendorId					, fkEmployeeId					, fkPurchaseOrderStatusId					, fPurchaseOrderNumber					, fDateCreated					, fDateClosed					, srchPurchaseOrderStatusDescription					, DateFromCreated					, DateToCreated					, DateFromClosed					, DateToClosed					, fMessage					, fTotalCost					, fTaxRate					, fTotalTaxes					, fGrandTotal					, fEDIMethod					, fEDIParameter					, fkBillToId					, fVendorDescription					, fDateSubmitted					, fDateLastReceipt					, fTotalReceived					, fTotalBackOrdered					, fTotalCancelled					, fTotalItemCount					, fTotalLineItemCount					, fShipper					, fShipperTrackingNumber				
				});

				// COUNT(*) returns a single row, so this loop takes that value. If no row comes
				// back, the result stays 0.
				foreach (var r in resultList)
					result = (int)r[0];

				return result;
			}

			/// <summary>
			/// The query must use the same {0} to {30} placeholders as GetRecordCountQuery, because
			/// arguments are bound by that position.
			/// </summary>
			public static int GetRecordCountWithQuery(
				string query
				,int? PurchaseOrderId = null
				, int? fkCompanyId = null
				, int? fkVendorId = null
				, int? fkEmployeeId = null
				, int? fkPurchaseOrderStatusId = null
				, string fPurchaseOrderNumber = null
				, long? fDateCreated = null
				, long? fDateClosed = null
				, string srchPurchaseOrderStatusDescription = null
				, long? DateFromCreated = null
				, long? DateToCreated = null
				, long? DateFromClosed = null
				, long? DateToClosed = null
				, string fMessage = null
				, decimal? fTotalCost = null
				, decimal? fTaxRate = null
				, decimal? fTotalTaxes = null
				, decimal? fGrandTotal = null
				, string fEDIMethod = null
				, string fEDIParameter = null
				, int? fkBillToId = null
				, string fVendorDescription = null
				, long? fDateSubmitted = null
				, long? fDateLastReceipt = null
				, decimal? fTotalReceived = null
				, decimal? fTotalBackOrdered = null
				, decimal? fTotalCancelled = null
				, int? fTotalItemCount = null
				, int? fTotalLineItemCount = null
				, string fShipper = null
				, string fShipperTrackingNumber = null
				)
			{
				int result = 0;
				// The same 31 arguments are passed in the same order as in GetRecordCount, so a
				// caller's query can use any of the {0} to {30} filters with the meaning given in
				// SelectQuery.
				List<object[]> resultList = Manager.Select(query, new Type[] { typeof(int) }, new object[]
				{
					PurchaseOrderId					, fkCompanyId					, fkVendorId					, fkEmployeeId					, fkPurchaseOrderStatusId					, fPurchaseOrderNumber					, fDateCreated					, fDateClosed					, srchPurchaseOrderStatusDescription					, DateFromCreated					, DateToCreated					, DateFromClosed					, DateToClosed					, fMessage					, fTotalCost					, fTaxRate					, fTotalTaxes					, fGrandTotal					, fEDIMethod					, fEDIParameter					, fkBillToId					, fVendorDescription					, fDateSubmitted					, fDateLastReceipt					, fTotalReceived					, fTotalBackOrdered					, fTotalCancelled					, fTotalItemCount					, fTotalLineItemCount					, fShipper					, fShipperTrackingNumber				
				});

				// The supplied query is expected to return one row with an integer in its first
				// column. Only the last row read is kept.
				foreach (var r in resultList)
					result = (int)r[0];

				// This returns 0 when the supplied query yields no rows.
				return result;
			}

			/// <summary>
			/// Unlike SelectFirst, this takes its filters from a SelectParams object and returns
			/// tblPurchaseOrder records in a list, not a chained instance of this class. sp must
			/// not be null, because every filter is read from it before the query runs.
			/// </summary>
			public static List<tblPurchaseOrder> Select(SelectParams sp)
			{
				// Each filter is copied into a local named after its column, and the argument
				// array below is built from these locals.
				int? PurchaseOrderId = sp.PurchaseOrderId;
				int? fkCompanyId = sp.fkCompanyId;
				int? fkVendorId = sp.fkVendorId;
				int? fkEmployeeId = sp.fkEmployeeId;
				int? fkPurchaseOrderStatusId = sp.fkPurchaseOrderStatusId;
				string fPurchaseOrderNumber = sp.fPurchaseOrderNumber;
				long? fDateCreated = sp.fDateCreated;
				long? fDateClosed = sp.fDateClosed;
				string srchPurchaseOrderStatusDescription = sp.srchPurchaseOrderStatusDescription;
				long? DateFromCreated = sp.DateFromCreated;
				long? DateToCreated = sp.DateToCreated;
				long? DateFromClosed = sp.DateFromClosed;
				long? DateToClosed = sp.DateToClosed;
				string fMessage = sp.fMessage;
				decimal? fTotalCost = sp.fTotalCost;
				decimal? fTaxRate = sp.fTaxRate;
				decimal? fTotalTaxes = sp.fTotalTaxes;
				decimal? fGrandTotal = sp.fGrandTotal;
				string fEDIMethod = sp.fEDIMethod;
				string fEDIParameter = sp.fEDIParameter;
				int? fkBillToId = sp.fkBillToId;
				string fVendorDescription = sp.fVendorDescription;
				long? fDateSubmitted = sp.fDateSubmitted;
				long? fDateLastReceipt = sp.fDateLastReceipt;
				decimal? fTotalReceived = sp.fTotalReceived;
				decimal? fTotalBackOrdered = sp.fTotalBackOrdered;
				decimal? fTotalCancelled = sp.fTotalCancelled;
				int? fTotalItemCount = sp.fTotalItemCount;
				int? fTotalLineItemCount = sp.fTotalLineItemCount;
				string fShipper = sp.fShipper;
				string fShipperTrackingNumber = sp.fShipperTrackingNumber;

				// The arguments are passed in placeholder order {0} to {30}, which matches the
				// WHERE clause of SelectQuery. Reordering either side silently applies a value to
				// the wrong column.
				List<object[]> resultList = Manager.Select(SelectQuery, ColumnTypes, new object[]
				{
					PurchaseOrderId					, fkCompanyId					, fkVendorId					, fkEmployeeId					, fkPurchaseOrderStatusId					, fPurchaseOrderNumber					, fDateCreated					, fDateClosed					, srchPurchaseOrderStatusDescription					, DateFromCreated					, DateToCreated					, DateFromClosed					, DateToClosed					, fMessage					, fTotalCost					, fTaxRate					, fTotalTaxes					, fGrandTotal					, fEDIMethod					, fEDIParameter					, fkBillToId					, fVendorDescription					, fDateSubmitted					, fDateLastReceipt					, fTotalReceived					, fTotalBackOrdered					, fTotalCancelled					, fTotalItemCount					, fTotalLineItemCount					, fShipper					, fShipperTrackingNumber				
				});

				// result keeps the head of the chain for the flattening loop below, while curr
				// moves forward to the newest record on each row.
				tblPurchaseOrder result = null;
				tblPurchaseOrder curr = null;
				// Rows are first chained through Next, then flattened into a list below, so the
				// list order is the row order returned by the query. Columns 8 to 12 are not
				// copied here, because only this class has the srch and Date range members.
				foreach (object[] r in resultList)
				{
					// The first row creates the head, and every later row is appended through the
					// previous record's Next. With three rows, the third record is
					// result.Next.Next. Appending through curr keeps each step constant-time.
					if (curr == null)
					{
						result = new tblPurchaseOrder();
						curr = result;
					}
					else
					{
						curr.Next = new tblPurchaseOrder();
						curr = curr.Next;
					}

					// The indexes follow the column order of SelectQuery's outer SELECT. Adding or
					// moving a column there shifts every index from that point on, in this method
					// and in SelectFirst.
					curr.PurchaseOrderId = (int)r[0];
					curr.fkCompanyId = (int)r[1];
					curr.fkVendorId = (int)r[2];
					curr.fkEmployeeId = (int)r[3];
					curr.fkPurchaseOrderStatusId = (int)r[4];
					// A cast to string accepts null, so a null in a string column becomes null on
					// the record rather than throwing.
					curr.fPurchaseOrderNumber = (string)r[5];
					curr.fDateCreated = (long)r[6];
					// The cast to long? works for both a boxed long and null. The non-nullable
					// casts such as (int) and (decimal) throw if the row holds null or a different
					// boxed type.
					curr.fDateClosed = (long?)r[7];
					curr.fMessage = (string)r[13];
					curr.fTotalCost = (decimal)r[14];
					curr.fTaxRate = (decimal)r[15];
					curr.fTotalTaxes = (decimal)r[16];
					curr.fGrandTotal = (decimal)r[17];
					curr.fEDIMethod = (string)r[18];
					curr.fEDIParameter = (string)r[19];
					curr.fkBillToId = (int)r[20];
					curr.fVendorDescription = (string)r[21];
					curr.fDateSubmitted = (long?)r[22];
					curr.fDateLastReceipt = (long?)r[23];
					curr.fTotalReceived = (decimal)r[24];
					curr.fTotalBackOrdered = (decimal)r[25];
					curr.fTotalCancelled = (decimal)r[26];
					curr.fTotalItemCount = (int)r[27];
					curr.fTotalLineItemCount = (int)r[28];
					// fShipper and fShipperTrackingNumber come from the outer-joined line item, so
					// they are null for an order without line items.
					curr.fShipper = (string)r[29];
					curr.fShipperTrackingNumber = (string)r[30];
				}

				List<tblPurchaseOrder> list = new List<tblPurchaseOrder>();
				// The flag is cleared on every record after loading. Setting the properties above
				// may mark a record as changed, and freshly read rows should not count as pending
				// changes. An empty result gives an empty list, not null.
				while (result != null)
				{
					result.NeedsCommit = false;
					list.Add(result);
					// Following Next walks the chain built above. Records keep their Next links
					// after they are added, so each list entry still points to the entry after it.
					result = result.Next;
				}

				return list;
			}
			/// <summary>
			/// This runs SelectQuery with the given filters and returns an instance of this class
			/// for the first row, or null if no row matches. All 31 columns are copied, including
			/// the status description and date-range members that Select skips. SelectQuery has no
			/// ORDER BY, so "first" is whichever row the database returns first.
			/// </summary>
			public static glPurchaseOrders_tblPurchaseOrder SelectFirst(
				int? PurchaseOrderId = null
				, int? fkCompanyId = null
				, int? fkVendorId = null
				, int? fkEmployeeId = null
				, int? fkPurchaseOrderStatusId = null
				, string fPurchaseOrderNumber = null
				, long? fDateCreated = null
				, long? fDateClosed = null
				, string srchPurchaseOrderStatusDescription = null
				, long? DateFromCreated = null
				, long? DateToCreated = null
				, long? DateFromClosed = null
				, long? DateToClosed = null
				, string fMessage = null
				, decimal? fTotalCost = null
				, decimal? fTaxRate = null
				, decimal? fTotalTaxes = null
				, decimal? fGrandTotal = null
				, string fEDIMethod = null
				, string fEDIParameter = null
				, int? fkBillToId = null
				, string fVendorDescription = null
				, long? fDateSubmitted = null
				, long? fDateLastReceipt = null
				, decimal? fTotalReceived = null
				, decimal? fTotalBackOrdered = null
				, decimal? fTotalCancelled = null
				, int? fTotalItemCount = null
				, int? fTotalLineItemCount = null
				, string fShipper = null
				, string fShipperTrackingNumber = null
				)
			{
				// This uses the same query, column types and argument order as Select, so both
				// methods read rows with the same column layout.
				List<object[]> resultList = Manager.Select(SelectQuery, ColumnTypes, new object[]
				{
					PurchaseOrderId					, fkCompanyId					, fkVendorId					, fkEmployeeId					, fkPurchaseOrderStatusId					, fPurchaseOrderNumber					, fDateCreated					, fDateClosed					, srchPurchaseOrderStatusDescription					, DateFromCreated					, DateToCreated					, DateFromClosed					, DateToClosed					, fMessage					, fTotalCost					, fTaxRate					, fTotalTaxes					, fGrandTotal					, fEDIMethod					, fEDIParameter					, fkBillToId					, fVendorDescription					, fDateSubmitted					, fDateLastReceipt					, fTotalReceived					, fTotalBackOrdered					, fTotalCancelled					, fTotalItemCount					, fTotalLineItemCount					, fShipper					, fShipperTrackingNumber				
				});

				glPurchaseOrders_tblPurchaseOrder result = null;
				glPurchaseOrders_tblPurchaseOrder curr = null;
				// The whole result set is read and chained through Next, not just the first row.
				// The caller gets the head, and the remaining matches stay reachable through Next.
				foreach (object[] r in resultList)
				{
					// The chain is built the same way as in Select: the head on the first row,
					// then each later row appended through the previous record's Next.
					if (curr == null)
					{
						result = new glPurchaseOrders_tblPurchaseOrder();
						curr = result;
					}
					else
					{
						curr.Next = new glPurchaseOrders_tblPurchaseOrder();
						curr = curr.Next;
					}

					// Property is written directly here, rather than through the public setters.
					curr.Property.PurchaseOrderId = (int)r[0];
					curr.Property.fkCompanyId = (int)r[1];
					curr.Property.fkVendorId = (int)r[2];
					curr.Property.fkEmployeeId = (int)r[3];
					curr.Property.fkPurchaseOrderStatusId = (int)r[4];
					curr.Property.fPurchaseOrderNumber = (string)r[5];
					curr.Property.fDateCreated = (long)r[6];
					curr.Property.fDateClosed = (long?)r[7];
					// This index holds the status description from the joined status table. It is
					// the only column here that does not come from tblPurchaseOrder or
					// tblPurchaseOrderLineItem.
					curr.Property.srchPurchaseOrderStatusDescription = (string)r[8];
					// Columns 9 and 10 repeat fDateCreated. A row with fDateCreated = 500 gives
					// DateFromCreated = 500 and DateToCreated = 500, and the non-nullable long
					// cast throws if that column is null.
					curr.Property.DateFromCreated = (long)r[9];
					curr.Property.DateToCreated = (long)r[10];
					// Columns 11 and 12 repeat fDateClosed, so they are null exactly when r[7] is
					// null. The long? casts carry that null through.
					curr.Property.DateFromClosed = (long?)r[11];
					curr.Property.DateToClosed = (long?)r[12];
					curr.Property.fMessage = (string)r[13];
					curr.Property.fTotalCost = (decimal)r[14];
					curr.Property.fTaxRate = (decimal)r[15];
					curr.Property.fTotalTaxes = (decimal)r[16];
					curr.Property.fGrandTotal = (decimal)r[17];
					curr.Property.fEDIMethod = (string)r[18];
					curr.Property.fEDIParameter = (string)r[19];
					curr.Property.fkBillToId = (int)r[20];
					curr.Property.fVendorDescription = (string)r[21];
					curr.Property.fDateSubmitted = (long?)r[22];
					curr.Property.fDateLastReceipt = (long?)r[23];
					curr.Property.fTotalReceived = (decimal)r[24];
					curr.Property.fTotalBackOrdered = (decimal)r[25];
					curr.Property.fTotalCancelled = (decimal)r[26];
					curr.Property.fTotalItemCount = (int)r[27];
					curr.Property.fTotalLineItemCount = (int)r[28];
					// These two values come from one line item. Records that share a
					// PurchaseOrderId differ only here, one record per distinct shipper and
					// tracking pair.
					curr.Property.fShipper = (string)r[29];
					curr.Property.fShipperTrackingNumber = (string)r[30];
				}
				// This returns null when no row matched.
				if (result != null)
					return result;

				return null;
			}
		}
	}
}

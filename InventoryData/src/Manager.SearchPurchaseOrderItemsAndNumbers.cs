/*
 * Maps the results of two database searches onto objects: purchase order line items with their
 * product details, and distinct purchase order numbers with vendor and shipping data. Each search
 * passes its filter values to Manager.Select in a fixed order, together with a list of column
 * types. It then walks the returned rows, builds a chain of objects linked through Next, and
 * copies each column by position into the object's Properties instance. The list-returning methods
 * flatten that chain into a List, while SelectFirst returns the head of the chain. In the purchase
 * order number queries, a null filter value leaves that criterion open.
 */
using MVC;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Equin.ApplicationFramework;

namespace InventoryData
{
	public partial class Manager
	{

		/// <summary>
		/// Searches data in the database and returns a Collection of list objects, one for each row found<br/>
		/// </summary>
		public partial class SearchPurchaseOrderItems : Model, ISearchPurchaseOrderItems
		{

			#region Constructors

			#endregion

			#region Properties

			/// <summary>
			/// Holds the per-row values behind a line item object. Items and BindingListItems are
			/// marked NonSerialized, so serializing this class skips them and they are null after
			/// deserialization. Strings start empty, except the two shipper fields, which start
			/// null.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<SearchPurchaseOrderItems> Items;
				[NonSerialized]
				public BindingListView<SearchPurchaseOrderItems> BindingListItems;
				public int PurchaseOrderLineItemId;
				public int fkPurchaseOrderId;
				public int fkInventoryItemId;
				public decimal fQuantityOrdered;
				public decimal fQuantityReceived;
				public decimal fQuantityBackOrdered;
				public decimal fMyCost;
				public decimal fMyPrice;
				public int fSequence;
				public decimal fCostEach;
				public bool fTaxOnBuy;
				public decimal fCaseQuantity;
				public string fBrandDescription = string.Empty;
				public string fPartNumber = string.Empty;
				public string fBarcode = string.Empty;
				public string fProductDescription = string.Empty;
				public string fProductCategoryDescription = string.Empty;
				public string UserPartNumber = string.Empty;
				public string UserDescription = string.Empty;
				public string fShipper = null;
				public string fShipperTrackingNumber = null;
			}

			#endregion

			#region Shared Methods

			/// <summary>
			/// Expected type of each result column, in the order the select methods read them
			/// (cs[0] to cs[20], 21 entries). This order differs from the field order in
			/// Properties. A column that is added or moved must change this array, the filter array
			/// and the index casts together.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {typeof(int),typeof(int),typeof(int),typeof(decimal),typeof(decimal),typeof(decimal),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(decimal),typeof(decimal),typeof(int),typeof(decimal),typeof(bool),typeof(string),typeof(string),typeof(decimal),typeof(string),typeof(string)};


			/// <summary>
			/// Selects the first row found, or null if none found
			/// </summary>
			public static SearchPurchaseOrderItems SelectFirst(
				int? PurchaseOrderLineItemId = null, 
				int? fkPurchaseOrderId = null, 
				int? fkInventoryItemId = null, 
				decimal? fQuantityOrdered = null, 
				decimal? fQuantityReceived = null, 
				decimal? fQuantityBackOrdered = null, 
				string fBrandDescription = null, 
				string fPartNumber = null, 
				string fBarcode = null, 
				string fProductDescription = null, 
				string fProductCategoryDescription = null, 
				decimal? fMyCost = null, 
				decimal? fMyPrice = null, 
				int? fSequence = null, 
				decimal? fCostEach = null, 
				bool? fTaxOnBuy = null, 
				string UserPartNumber = null, 
				string UserDescription = null, 
				decimal? fCaseQuantity = null, 
				string fShipper = null, 
				string fShipperTrackingNumber = null
			)
			{
				// Filter values are listed in the same order as ColumnTypes, one per column, for
				// example three ints first, then three decimals.
				List<object[]> recs = Manager.Select(SelectQuery,ColumnTypes,new object[] {PurchaseOrderLineItemId,fkPurchaseOrderId,fkInventoryItemId,fQuantityOrdered,fQuantityReceived,fQuantityBackOrdered,fBrandDescription,fPartNumber,fBarcode,fProductDescription,fProductCategoryDescription,fMyCost,fMyPrice,fSequence,fCostEach,fTaxOnBuy,UserPartNumber,UserDescription,fCaseQuantity,fShipper,fShipperTrackingNumber});
				SearchPurchaseOrderItems firstNode = null;
				SearchPurchaseOrderItems node = null;
				// Every returned row is turned into an object, not only the first, so the head
				// returned below still links to the remaining rows through Next.
				foreach (object[] cs in recs) 
				{
					if (node == null) 
					{
						firstNode = new SearchPurchaseOrderItems();
						node = firstNode;
					}
					else 
					{
						node.Next = new SearchPurchaseOrderItems();
						node = node.Next;
					}		
					// These are unboxing casts: each slot must hold exactly the listed type, so a
					// boxed long or double in slot 0 would throw InvalidCastException.
					node.Property.PurchaseOrderLineItemId = (int)cs[0];
					node.Property.fkPurchaseOrderId = (int)cs[1];
					node.Property.fkInventoryItemId = (int)cs[2];
					node.Property.fQuantityOrdered = (decimal)cs[3];
					node.Property.fQuantityReceived = (decimal)cs[4];
					node.Property.fQuantityBackOrdered = (decimal)cs[5];
					node.Property.fBrandDescription = (string)cs[6];
					node.Property.fPartNumber = (string)cs[7];
					node.Property.fBarcode = (string)cs[8];
					node.Property.fProductDescription = (string)cs[9];
					node.Property.fProductCategoryDescription = (string)cs[10];
					node.Property.fMyCost = (decimal)cs[11];
					node.Property.fMyPrice = (decimal)cs[12];
					node.Property.fSequence = (int)cs[13];
					node.Property.fCostEach = (decimal)cs[14];
					node.Property.fTaxOnBuy = (bool)cs[15];
					node.Property.UserPartNumber = (string)cs[16];
					node.Property.UserDescription = (string)cs[17];
					node.Property.fCaseQuantity = (decimal)cs[18];
					node.Property.fShipper = (string)cs[19];
					node.Property.fShipperTrackingNumber = (string)cs[20];
				}
				// Null when no row came back, since firstNode is only set inside the loop.
				return firstNode;
			}


			/// <summary>
			/// Selects rows from the database using the custom query provided
			/// </summary>
			public static List<SearchPurchaseOrderItems> SelectWithQuery(string query,
				int? PurchaseOrderLineItemId = null, 
				int? fkPurchaseOrderId = null, 
				int? fkInventoryItemId = null, 
				decimal? fQuantityOrdered = null, 
				decimal? fQuantityReceived = null, 
				decimal? fQuantityBackOrdered = null, 
				string fBrandDescription = null, 
				string fPartNumber = null, 
				string fBarcode = null, 
				string fProductDescription = null, 
				string fProductCategoryDescription = null, 
				decimal? fMyCost = null, 
				decimal? fMyPrice = null, 
				int? fSequence = null, 
				decimal? fCostEach = null, 
				bool? fTaxOnBuy = null, 
				string UserPartNumber = null, 
				string UserDescription = null, 
				decimal? fCaseQuantity = null, 
				string fShipper = null, 
				string fShipperTrackingNumber = null
			)
			{
				// The caller's query is read with the same fixed ColumnTypes and index casts, so
				// it must return these 21 columns in that order.
				List<object[]> recs = Manager.Select(query,ColumnTypes,new object[] {PurchaseOrderLineItemId,fkPurchaseOrderId,fkInventoryItemId,fQuantityOrdered,fQuantityReceived,fQuantityBackOrdered,fBrandDescription,fPartNumber,fBarcode,fProductDescription,fProductCategoryDescription,fMyCost,fMyPrice,fSequence,fCostEach,fTaxOnBuy,UserPartNumber,UserDescription,fCaseQuantity,fShipper,fShipperTrackingNumber});
				SearchPurchaseOrderItems firstNode = null;
				SearchPurchaseOrderItems node = null;
				foreach (object[] cs in recs) 
				{
					if (node == null) 
					{
						firstNode = new SearchPurchaseOrderItems();
						node = firstNode;
					}
					else 
					{
						node.Next = new SearchPurchaseOrderItems();
						node = node.Next;
					}		
					node.Property.PurchaseOrderLineItemId = (int)cs[0];
					node.Property.fkPurchaseOrderId = (int)cs[1];
					node.Property.fkInventoryItemId = (int)cs[2];
					node.Property.fQuantityOrdered = (decimal)cs[3];
					node.Property.fQuantityReceived = (decimal)cs[4];
					node.Property.fQuantityBackOrdered = (decimal)cs[5];
					node.Property.fBrandDescription = (string)cs[6];
					node.Property.fPartNumber = (string)cs[7];
					node.Property.fBarcode = (string)cs[8];
					node.Property.fProductDescription = (string)cs[9];
					node.Property.fProductCategoryDescription = (string)cs[10];
					node.Property.fMyCost = (decimal)cs[11];
					node.Property.fMyPrice = (decimal)cs[12];
					node.Property.fSequence = (int)cs[13];
					node.Property.fCostEach = (decimal)cs[14];
					node.Property.fTaxOnBuy = (bool)cs[15];
					node.Property.UserPartNumber = (string)cs[16];
					node.Property.UserDescription = (string)cs[17];
					node.Property.fCaseQuantity = (decimal)cs[18];
					node.Property.fShipper = (string)cs[19];
					node.Property.fShipperTrackingNumber = (string)cs[20];
				}
				// Flattens the chain in query order; each element keeps its Next link to the
				// following one. No rows gives an empty list, not null.
				List<SearchPurchaseOrderItems> list = new List<SearchPurchaseOrderItems>();
				while (firstNode != null) 
				{
					list.Add(firstNode);
					firstNode = firstNode.Next;
				}
				return list;
			}


			#endregion

			/// <summary>
			/// Carries the same 21 filters as SelectFirst, in the same order; a field left null
			/// passes null for that criterion.
			/// </summary>
			public class SelectParams
			{
				public int? PurchaseOrderLineItemId = null;
				public int? fkPurchaseOrderId = null;
				public int? fkInventoryItemId = null;
				public decimal? fQuantityOrdered = null;
				public decimal? fQuantityReceived = null;
				public decimal? fQuantityBackOrdered = null;
				public string fBrandDescription = null;
				public string fPartNumber = null;
				public string fBarcode = null;
				public string fProductDescription = null;
				public string fProductCategoryDescription = null;
				public decimal? fMyCost = null;
				public decimal? fMyPrice = null;
				public int? fSequence = null;
				public decimal? fCostEach = null;
				public bool? fTaxOnBuy = null;
				public string UserPartNumber = null;
				public string UserDescription = null;
				public decimal? fCaseQuantity = null;
				public string fShipper = null;
				public string fShipperTrackingNumber = null;
			}
		}


		/// <summary>
		/// Searches data in the database and returns a Collection of list objects, one for each row found<br/>
		/// </summary>
		public class SearchPurchaseOrderNumbers : Model, ISearchPurchaseOrderNumbers
		{

			#region Constructors

			/// <summary>
			/// A plain new SearchPurchaseOrderNumbers() call binds here rather than to the
			/// all-optional overload, because C# prefers the candidate that needs no defaulted
			/// arguments. The select methods below rely on this and then fill Properties directly.
			/// </summary>
			public SearchPurchaseOrderNumbers()
			{
			}

			/// <summary>
			/// Stores each argument through its property setter. The defaults match the initial
			/// values in Properties, so an omitted argument leaves that field as a fresh instance
			/// would have it.
			/// </summary>
			public SearchPurchaseOrderNumbers(
				int fkCompanyId = 0, 
				int fkVendorId = 0, 
				string fPurchaseOrderNumber = "", 
				string fVendorDescription = "", 
				string fShipper = null, 
				string fShipperTrackingNumber = null
			)
			{
				this.fkCompanyId = fkCompanyId;
				this.fkVendorId = fkVendorId;
				this.fPurchaseOrderNumber = fPurchaseOrderNumber;
				this.fVendorDescription = fVendorDescription;
				this.fShipper = fShipper;
				this.fShipperTrackingNumber = fShipperTrackingNumber;
			}

			#endregion

			#region Properties

			/// <summary>
			/// Created on first read, so callers never see null, even after deserialization has
			/// left the NonSerialized backing field null.
			/// </summary>
			public List<SearchPurchaseOrderNumbers> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<SearchPurchaseOrderNumbers>();
					return Property.Items;
				}
			}

			public BindingListView<SearchPurchaseOrderNumbers> BindingListItems
			{
				get
				{
					// The view wraps the list from the Items property, which creates it if this
					// getter runs before Items has been read.
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SearchPurchaseOrderNumbers>(Items);
					return Property.BindingListItems;
				}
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

			public string fPurchaseOrderNumber
			{
				get { return Property.fPurchaseOrderNumber; }
				set { Property.fPurchaseOrderNumber = value; }
			}

			public string fVendorDescription
			{
				get { return Property.fVendorDescription; }
				set { Property.fVendorDescription = value; }
			}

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
			/// Links the rows built by the select methods into a chain in query order; it stays
			/// null on the last row.
			/// </summary>
			public SearchPurchaseOrderNumbers Next = null;

			/// <summary>
			/// Per-instance values for a purchase order number row. The list and view are
			/// NonSerialized and rebuilt lazily by their getters. Shipper and tracking start null,
			/// which matches what the LEFT OUTER JOIN yields for an order without line items.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<SearchPurchaseOrderNumbers> Items;
				[NonSerialized]
				public BindingListView<SearchPurchaseOrderNumbers> BindingListItems;
				public int fkCompanyId;
				public int fkVendorId;
				public string fPurchaseOrderNumber = string.Empty;
				public string fVendorDescription = string.Empty;
				public string fShipper = null;
				public string fShipperTrackingNumber = null;
			}
			/// <summary>
			/// Each instance owns its own Properties, and every public property reads and writes
			/// through it.
			/// </summary>
			private Properties Property = new Properties();

			#endregion

			#region Shared Methods

			/// <summary>
			/// The inner DISTINCT joins each purchase order with its line items, giving one row per
			/// order for each distinct shipper and tracking pair. For example, an order whose lines
			/// use two shippers yields two rows, and an order with no lines yields one row with
			/// null shipper and tracking. Each filter reads "{n} is null OR column = {n}", so a
			/// null value skips that criterion. Passing null for fShipper therefore matches all
			/// rows, not only those without a shipper.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[fkCompanyId]
,[fkVendorId]
,[fPurchaseOrderNumber]
,[fVendorDescription]
,[fShipper]
,[fShipperTrackingNumber]
FROM
(SELECT DISTINCT tblPurchaseOrder.fkCompanyId, tblPurchaseOrder.fkVendorId, tblPurchaseOrder.fPurchaseOrderNumber, tblPurchaseOrder.fVendorDescription, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM tblPurchaseOrder LEFT OUTER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [fkVendorId] = {1})
 AND ({2} is null OR [fPurchaseOrderNumber] = {2})
 AND ({3} is null OR [fVendorDescription] = {3})
 AND ({4} is null OR [fShipper] = {4})
 AND ({5} is null OR [fShipperTrackingNumber] = {5})
";

			/// <summary>
			/// Uses the same inner set and the same filters as SelectQuery, so for equal filters
			/// the count equals the number of rows Select returns; the two queries must be edited
			/// together.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT DISTINCT tblPurchaseOrder.fkCompanyId, tblPurchaseOrder.fkVendorId, tblPurchaseOrder.fPurchaseOrderNumber, tblPurchaseOrder.fVendorDescription, tblPurchaseOrderLineItem.fShipper, tblPurchaseOrderLineItem.fShipperTrackingNumber FROM tblPurchaseOrder LEFT OUTER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [fkVendorId] = {1})
 AND ({2} is null OR [fPurchaseOrderNumber] = {2})
 AND ({3} is null OR [fVendorDescription] = {3})
 AND ({4} is null OR [fShipper] = {4})
 AND ({5} is null OR [fShipperTrackingNumber] = {5})
";

			/// <summary>
			/// Matches the six SELECT columns in order: two ints, then four strings.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {typeof(int),typeof(int),typeof(string),typeof(string),typeof(string),typeof(string)};


			public static int GetRecordCount(
				int? fkCompanyId = null, 
				int? fkVendorId = null, 
				string fPurchaseOrderNumber = null, 
				string fVendorDescription = null, 
				string fShipper = null, 
				string fShipperTrackingNumber = null
			)
			{
				// Stays 0 only if no row comes back; COUNT(*) normally returns exactly one row,
				// which the loop reads.
				int recordCount = 0;
				// The filters are listed in the order of the query's numbered placeholders:
				// fkCompanyId for {0} through fShipperTrackingNumber for {5}.
				List<object[]> recs = Manager.Select(GetRecordCountQuery,new Type[] {typeof(int)},new object[] {fkCompanyId,fkVendorId,fPurchaseOrderNumber,fVendorDescription,fShipper,fShipperTrackingNumber});
				foreach (object[] cs in recs) recordCount = (int)cs[0];
				return recordCount;
			}


			public static int GetRecordCountWithQuery(string query,
				int? fkCompanyId = null, 
				int? fkVendorId = null, 
				string fPurchaseOrderNumber = null, 
				string fVendorDescription = null, 
				string fShipper = null, 
				string fShipperTrackingNumber = null
			)
			{
				int recordCount = 0;
				// The custom query must put an int count in its first column. If it returns
				// several rows, the loop keeps the last row's value; if it returns none, the
				// result is 0.
				List<object[]> recs = Manager.Select(query,new Type[] {typeof(int)},new object[] {fkCompanyId,fkVendorId,fPurchaseOrderNumber,fVendorDescription,fShipper,fShipperTrackingNumber});
				foreach (object[] cs in recs) recordCount = (int)cs[0];
				return recordCount;
			}


			/// <summary>
			/// Selects rows from the database returning a collection of SearchPurchaseOrderNumbers objects
			/// </summary>
			public static List<SearchPurchaseOrderNumbers> Select(SelectParams sp)
			{
				// A null sp throws here. Each null field in sp leaves that filter open, so a new
				// SelectParams() selects every distinct row.
				int? fkCompanyId = sp.fkCompanyId;
				int? fkVendorId = sp.fkVendorId;
				string fPurchaseOrderNumber = sp.fPurchaseOrderNumber;
				string fVendorDescription = sp.fVendorDescription;
				string fShipper = sp.fShipper;
				string fShipperTrackingNumber = sp.fShipperTrackingNumber;
				// Same call as SelectFirst and SelectWithQuery with SelectQuery; the order of the
				// filter array must keep matching placeholders {0} to {5}.
				List<object[]> recs = Manager.Select(SelectQuery,ColumnTypes,new object[] {fkCompanyId,fkVendorId,fPurchaseOrderNumber,fVendorDescription,fShipper,fShipperTrackingNumber});
				SearchPurchaseOrderNumbers firstNode = null;
				SearchPurchaseOrderNumbers node = null;
				foreach (object[] cs in recs) 
				{
					if (node == null) 
					{
						firstNode = new SearchPurchaseOrderNumbers();
						node = firstNode;
					}
					else 
					{
						node.Next = new SearchPurchaseOrderNumbers();
						node = node.Next;
					}		
					// Unboxing casts by position; a slot of any other type throws
					// InvalidCastException, so these indexes must follow the SELECT column order.
					node.Property.fkCompanyId = (int)cs[0];
					node.Property.fkVendorId = (int)cs[1];
					node.Property.fPurchaseOrderNumber = (string)cs[2];
					node.Property.fVendorDescription = (string)cs[3];
					node.Property.fShipper = (string)cs[4];
					node.Property.fShipperTrackingNumber = (string)cs[5];
				}
				// An empty result gives an empty list, not null; each element keeps its Next link.
				List<SearchPurchaseOrderNumbers> list = new List<SearchPurchaseOrderNumbers>();
				while (firstNode != null) 
				{
					list.Add(firstNode);
					firstNode = firstNode.Next;
				}
				return list;
			}


			/// <summary>
			/// Selects the first row found, or null if none found
			/// </summary>
			public static SearchPurchaseOrderNumbers SelectFirst(
				int? fkCompanyId = null, 
				int? fkVendorId = null, 
				string fPurchaseOrderNumber = null, 
				string fVendorDescription = null, 
				string fShipper = null, 
				string fShipperTrackingNumber = null
			)
			{
				// All matching rows are fetched and chained, so a broad filter still reads the
				// whole result even though only the head is returned.
				List<object[]> recs = Manager.Select(SelectQuery,ColumnTypes,new object[] {fkCompanyId,fkVendorId,fPurchaseOrderNumber,fVendorDescription,fShipper,fShipperTrackingNumber});
				SearchPurchaseOrderNumbers firstNode = null;
				SearchPurchaseOrderNumbers node = null;
				foreach (object[] cs in recs) 
				{
					if (node == null) 
					{
						firstNode = new SearchPurchaseOrderNumbers();
						node = firstNode;
					}
					else 
					{
						node.Next = new SearchPurchaseOrderNumbers();
						node = node.Next;
					}		
					node.Property.fkCompanyId = (int)cs[0];
					node.Property.fkVendorId = (int)cs[1];
					node.Property.fPurchaseOrderNumber = (string)cs[2];
					node.Property.fVendorDescription = (string)cs[3];
					node.Property.fShipper = (string)cs[4];
					node.Property.fShipperTrackingNumber = (string)cs[5];
				}
				// Null when nothing matched; otherwise the head, which still reaches the other
				// rows through Next.
				return firstNode;
			}


			/// <summary>
			/// Selects rows from the database using the custom query provided returning a collection of SearchPurchaseOrderNumbers objects
			/// </summary>
			public static List<SearchPurchaseOrderNumbers> SelectWithQuery(string query,
				int? fkCompanyId = null, 
				int? fkVendorId = null, 
				string fPurchaseOrderNumber = null, 
				string fVendorDescription = null, 
				string fShipper = null, 
				string fShipperTrackingNumber = null
			)
			{
				// The custom query must use the same six numbered placeholders and return the six
				// columns in ColumnTypes order, or the index casts below fail.
				List<object[]> recs = Manager.Select(query,ColumnTypes,new object[] {fkCompanyId,fkVendorId,fPurchaseOrderNumber,fVendorDescription,fShipper,fShipperTrackingNumber});
				SearchPurchaseOrderNumbers firstNode = null;
				SearchPurchaseOrderNumbers node = null;
				foreach (object[] cs in recs) 
				{
					if (node == null) 
					{
						firstNode = new SearchPurchaseOrderNumbers();
						node = firstNode;
					}
					else 
					{
						node.Next = new SearchPurchaseOrderNumbers();
						node = node.Next;
					}		
					node.Property.fkCompanyId = (int)cs[0];
					node.Property.fkVendorId = (int)cs[1];
					node.Property.fPurchaseOrderNumber = (string)cs[2];
					node.Property.fVendorDescription = (string)cs[3];
					node.Property.fShipper = (string)cs[4];
					node.Property.fShipperTrackingNumber = (string)cs[5];
				}
				// Turns the chain into a list in query order; no rows gives an empty list.
				List<SearchPurchaseOrderNumbers> list = new List<SearchPurchaseOrderNumbers>();
				while (firstNode != null) 
				{
					list.Add(firstNode);
					firstNode = firstNode.Next;
				}
				return list;
			}


			#endregion

			/// <summary>
			/// Filter values for Select; every field starts null, which leaves that criterion open
			/// in SelectQuery.
			/// </summary>
			public class SelectParams
			{
				public int? fkCompanyId = null;
				public int? fkVendorId = null;
				public string fPurchaseOrderNumber = null;
				public string fVendorDescription = null;
				public string fShipper = null;
				public string fShipperTrackingNumber = null;
			}
		}
	}
}

/*
 * Turns rows from three inventory searches (products in category folders, purchase order line
 * history, and job line usage) into linked chains of model objects and then into Lists. Each
 * select method passes three things to InventoryData.Manager.Select: SQL text, an array of
 * expected column types, and the filter values in a fixed order. The method treats each returned
 * object array as one row. It unboxes each column by index into a new object's Property holder and
 * links the objects through Next. It then walks that chain into a List. The purchase and usage
 * queries guard each filter as "{n} is null OR test", so a null filter value drops that test, and
 * the GetRecordCount methods run a COUNT(*) version of the same filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class SearchProductCategoryFolderProducts : MVC.Model, ISearchProductCategoryFolderProducts
		{
			/// <summary>
			/// Holds every per-instance value in one serializable object; the select methods below
			/// write results through Property rather than through public setters.
			/// </summary>
			[Serializable()]
			private class Properties
			{
				/// <summary>
				/// Kept out of serialization, so a deserialized Properties has null here, because
				/// field initializers do not run during deserialization.
				/// </summary>
				[NonSerialized()]
				public System.Collections.Generic.List<InventoryData.Manager.SearchProductCategoryFolderProducts> Items = null;
				[NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.SearchProductCategoryFolderProducts> BindingListItems = null;
				/// <summary>
				/// Both ids are non-nullable here while SelectParams makes them int?, so every
				/// result row must supply values for columns 0 and 18, which are unboxed straight
				/// to int.
				/// </summary>
				public int ProductCategoryFolderId;
				public int ProductId;
				
				/// <summary>
				/// Most text fields start as string.Empty, but the two unit-of-measure strings
				/// start null, so an unfilled object can hold either empty or null text.
				/// </summary>
				public int? fkParentProductCategoryFolderId = null;
				public string fFolderName = string.Empty;
				public string fFolderType = string.Empty;
				public string fPartNumber = string.Empty;
				public string fProductDescription = string.Empty;
				public decimal? fMyCost = null;
				public decimal? fQuantityOnHand = null;
				public int? InventoryItemId = null;
				public decimal? fMinimumPurchaseQuantity = null;
				public string fPurchaseUnitOfMeasure = null;
				public decimal? fMinimumSellQuantity = null;
				public string fSellUnitOfMeasure = null;
				public decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
				public decimal? fSuggestedMaxQuantityOnHand = null;
				public decimal? fSuggestedQuantityReorderPoint = null;
				public string fBarcode = string.Empty;
				public string fBrandDescription = string.Empty;
				public bool? fDeleted = null;
				public int? fkInventoryItemStatusId = null;
			}

			/// <summary>
			/// Expected type of each result column by position, handed to
			/// InventoryData.Manager.Select. The order follows the query's columns, not the
			/// Properties declarations: ProductId is index 18 here though declared second above. A
			/// column change means editing this array, the query, and the cast at the same index in
			/// every select method of this class together.
			/// </summary>
			static System.Type[] ColumnTypes = new System.Type[]{
				typeof(int),
				typeof(int?),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(decimal?),
				typeof(decimal?),
				typeof(int?),
				typeof(decimal?),
				typeof(string),
				typeof(decimal?),
				typeof(string),
				typeof(decimal?),
				typeof(decimal?),
				typeof(decimal?),
				typeof(string),
				typeof(string),
				typeof(int),
				typeof(bool?),
				typeof(int?),
			};
			/// <summary>
			/// Copies each SelectParams field into a local and passes all 21 as filter arguments. A
			/// SelectParams left at its defaults passes 21 nulls.
			/// </summary>
			public static System.Collections.Generic.List<SearchProductCategoryFolderProducts> Select(SelectParams sp)
			{
				int? ProductCategoryFolderId = sp.ProductCategoryFolderId;
				int? fkParentProductCategoryFolderId = sp.fkParentProductCategoryFolderId;
				string fFolderName = sp.fFolderName;
				string fFolderType = sp.fFolderType;
				string fPartNumber = sp.fPartNumber;
				string fProductDescription = sp.fProductDescription;
				decimal? fMyCost = sp.fMyCost;
				decimal? fQuantityOnHand = sp.fQuantityOnHand;
				int? InventoryItemId = sp.InventoryItemId;
				decimal? fMinimumPurchaseQuantity = sp.fMinimumPurchaseQuantity;
				string fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
				decimal? fMinimumSellQuantity = sp.fMinimumSellQuantity;
				string fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
				decimal? fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
				decimal? fSuggestedMaxQuantityOnHand = sp.fSuggestedMaxQuantityOnHand;
				decimal? fSuggestedQuantityReorderPoint = sp.fSuggestedQuantityReorderPoint;
				string fBarcode = sp.fBarcode;
				string fBrandDescription = sp.fBrandDescription;
				int? ProductId = sp.ProductId;
				bool? fDeleted = sp.fDeleted;
				int? fkInventoryItemStatusId = sp.fkInventoryItemStatusId;
				// Arguments go in ColumnTypes order, with ProductId after fBrandDescription, so
				// each filter value lines up with its column's placeholder number rather than its
				// position in Properties.
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( SelectQuery, ColumnTypes, ProductCategoryFolderId, fkParentProductCategoryFolderId, fFolderName, fFolderType, fPartNumber, fProductDescription, fMyCost, fQuantityOnHand, InventoryItemId, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fSuggestedMaxQuantityOnHand, fSuggestedQuantityReorderPoint, fBarcode, fBrandDescription, ProductId, fDeleted, fkInventoryItemStatusId);
				// htm keeps the head of the chain and htm_end the tail; both stay null when no
				// rows come back, and the method then returns an empty list.
				SearchProductCategoryFolderProducts htm = null;
				SearchProductCategoryFolderProducts htm_end = null;
				foreach( object[] objArray in list)
				{
					// The first row creates the head; each later row is appended after the current
					// tail through Next, which keeps objects in the order the rows arrive.
					if (htm_end == null)
					{
						htm = new SearchProductCategoryFolderProducts();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductCategoryFolderProducts();
						htm_end = htm_end.Next;
					}

					// Each column is unboxed with the type at that index in ColumnTypes. An
					// unboxing cast needs the boxed value to be exactly that type, or null for the
					// nullable targets, so an int column that arrived boxed as long would throw
					// InvalidCastException.
					htm_end.Property.ProductCategoryFolderId = (int)objArray[0];
					htm_end.Property.fkParentProductCategoryFolderId = (int?)objArray[1];
					htm_end.Property.fFolderName = (string)objArray[2];
					htm_end.Property.fFolderType = (string)objArray[3];
					htm_end.Property.fPartNumber = (string)objArray[4];
					htm_end.Property.fProductDescription = (string)objArray[5];
					htm_end.Property.fMyCost = (decimal?)objArray[6];
					htm_end.Property.fQuantityOnHand = (decimal?)objArray[7];
					htm_end.Property.InventoryItemId = (int?)objArray[8];
					htm_end.Property.fMinimumPurchaseQuantity = (decimal?)objArray[9];
					htm_end.Property.fPurchaseUnitOfMeasure = (string)objArray[10];
					htm_end.Property.fMinimumSellQuantity = (decimal?)objArray[11];
					htm_end.Property.fSellUnitOfMeasure = (string)objArray[12];
					htm_end.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal?)objArray[13];
					htm_end.Property.fSuggestedMaxQuantityOnHand = (decimal?)objArray[14];
					htm_end.Property.fSuggestedQuantityReorderPoint = (decimal?)objArray[15];
					htm_end.Property.fBarcode = (string)objArray[16];
					htm_end.Property.fBrandDescription = (string)objArray[17];
					// ProductId sits at index 18, between fBrandDescription and fDeleted, matching
					// ColumnTypes.
					htm_end.Property.ProductId = (int)objArray[18];
					htm_end.Property.fDeleted = (bool?)objArray[19];
					htm_end.Property.fkInventoryItemStatusId = (int?)objArray[20];
				}
				// Walks the chain from the head into a List in row order. The objects keep their
				// Next links, so each list entry still points at its successor.
				System.Collections.Generic.List<InventoryData.Manager.SearchProductCategoryFolderProducts> ret = new System.Collections.Generic.List<SearchProductCategoryFolderProducts>();
				for( ; htm != null; htm = htm.Next)
				{
					ret.Add(htm);
				}
				return ret;
			}
			/// <summary>
			/// Every filter defaults to null; Select forwards each field unchanged as one query
			/// argument.
			/// </summary>
			public class SelectParams
			{
				public int? ProductCategoryFolderId = null;
				public int? fkParentProductCategoryFolderId = null;
				public string fFolderName = null;
				public string fFolderType = null;
				public string fPartNumber = null;
				public string fProductDescription = null;
				public decimal? fMyCost = null;
				public decimal? fQuantityOnHand = null;
				public int? InventoryItemId = null;
				public decimal? fMinimumPurchaseQuantity = null;
				public string fPurchaseUnitOfMeasure = null;
				public decimal? fMinimumSellQuantity = null;
				public string fSellUnitOfMeasure = null;
				public decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
				public decimal? fSuggestedMaxQuantityOnHand = null;
				public decimal? fSuggestedQuantityReorderPoint = null;
				public string fBarcode = null;
				public string fBrandDescription = null;
				public int? ProductId = null;
				public bool? fDeleted = null;
				public int? fkInventoryItemStatusId = null;
			}
			/// <summary>
			/// Runs the same query and builds the full chain like Select, but returns only the
			/// head. That is the first row's object, whose Next leads to every later row, or null
			/// when nothing matches.
			/// </summary>
			public static SearchProductCategoryFolderProducts SelectFirst(int? ProductCategoryFolderId = null, int? fkParentProductCategoryFolderId = null, string fFolderName = null, string fFolderType = null, string fPartNumber = null, string fProductDescription = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, int? InventoryItemId = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fSuggestedMaxQuantityOnHand = null, decimal? fSuggestedQuantityReorderPoint = null, string fBarcode = null, string fBrandDescription = null, int? ProductId = null, bool? fDeleted = null, int? fkInventoryItemStatusId = null)
			{
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( SelectQuery, ColumnTypes, ProductCategoryFolderId, fkParentProductCategoryFolderId, fFolderName, fFolderType, fPartNumber, fProductDescription, fMyCost, fQuantityOnHand, InventoryItemId, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fSuggestedMaxQuantityOnHand, fSuggestedQuantityReorderPoint, fBarcode, fBrandDescription, ProductId, fDeleted, fkInventoryItemStatusId);
				SearchProductCategoryFolderProducts htm = null;
				SearchProductCategoryFolderProducts htm_end = null;
				foreach( object[] objArray in list)
				{
					if (htm_end == null)
					{
						htm = new SearchProductCategoryFolderProducts();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductCategoryFolderProducts();
						htm_end = htm_end.Next;
					}

					htm_end.Property.ProductCategoryFolderId = (int)objArray[0];
					htm_end.Property.fkParentProductCategoryFolderId = (int?)objArray[1];
					htm_end.Property.fFolderName = (string)objArray[2];
					htm_end.Property.fFolderType = (string)objArray[3];
					htm_end.Property.fPartNumber = (string)objArray[4];
					htm_end.Property.fProductDescription = (string)objArray[5];
					htm_end.Property.fMyCost = (decimal?)objArray[6];
					htm_end.Property.fQuantityOnHand = (decimal?)objArray[7];
					htm_end.Property.InventoryItemId = (int?)objArray[8];
					htm_end.Property.fMinimumPurchaseQuantity = (decimal?)objArray[9];
					htm_end.Property.fPurchaseUnitOfMeasure = (string)objArray[10];
					htm_end.Property.fMinimumSellQuantity = (decimal?)objArray[11];
					htm_end.Property.fSellUnitOfMeasure = (string)objArray[12];
					htm_end.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal?)objArray[13];
					htm_end.Property.fSuggestedMaxQuantityOnHand = (decimal?)objArray[14];
					htm_end.Property.fSuggestedQuantityReorderPoint = (decimal?)objArray[15];
					htm_end.Property.fBarcode = (string)objArray[16];
					htm_end.Property.fBrandDescription = (string)objArray[17];
					htm_end.Property.ProductId = (int)objArray[18];
					htm_end.Property.fDeleted = (bool?)objArray[19];
					htm_end.Property.fkInventoryItemStatusId = (int?)objArray[20];
				}
				return htm;
			}
			/// <summary>
			/// Same mapping as Select but with caller-supplied SQL in place of SelectQuery. The
			/// query must return the 21 columns in ColumnTypes order and number its placeholders in
			/// the order the filters are passed here.
			/// </summary>
			public static System.Collections.Generic.List<SearchProductCategoryFolderProducts> SelectWithQuery(string query, int? ProductCategoryFolderId = null, int? fkParentProductCategoryFolderId = null, string fFolderName = null, string fFolderType = null, string fPartNumber = null, string fProductDescription = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, int? InventoryItemId = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fSuggestedMaxQuantityOnHand = null, decimal? fSuggestedQuantityReorderPoint = null, string fBarcode = null, string fBrandDescription = null, int? ProductId = null, bool? fDeleted = null, int? fkInventoryItemStatusId = null)
			{
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( query, ColumnTypes, ProductCategoryFolderId, fkParentProductCategoryFolderId, fFolderName, fFolderType, fPartNumber, fProductDescription, fMyCost, fQuantityOnHand, InventoryItemId, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fSuggestedMaxQuantityOnHand, fSuggestedQuantityReorderPoint, fBarcode, fBrandDescription, ProductId, fDeleted, fkInventoryItemStatusId);
				SearchProductCategoryFolderProducts htm = null;
				SearchProductCategoryFolderProducts htm_end = null;
				foreach( object[] objArray in list)
				{
					if (htm_end == null)
					{
						htm = new SearchProductCategoryFolderProducts();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductCategoryFolderProducts();
						htm_end = htm_end.Next;
					}

					htm_end.Property.ProductCategoryFolderId = (int)objArray[0];
					htm_end.Property.fkParentProductCategoryFolderId = (int?)objArray[1];
					htm_end.Property.fFolderName = (string)objArray[2];
					htm_end.Property.fFolderType = (string)objArray[3];
					htm_end.Property.fPartNumber = (string)objArray[4];
					htm_end.Property.fProductDescription = (string)objArray[5];
					htm_end.Property.fMyCost = (decimal?)objArray[6];
					htm_end.Property.fQuantityOnHand = (decimal?)objArray[7];
					htm_end.Property.InventoryItemId = (int?)objArray[8];
					htm_end.Property.fMinimumPurchaseQuantity = (decimal?)objArray[9];
					htm_end.Property.fPurchaseUnitOfMeasure = (string)objArray[10];
					htm_end.Property.fMinimumSellQuantity = (decimal?)objArray[11];
					htm_end.Property.fSellUnitOfMeasure = (string)objArray[12];
					htm_end.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal?)objArray[13];
					htm_end.Property.fSuggestedMaxQuantityOnHand = (decimal?)objArray[14];
					htm_end.Property.fSuggestedQuantityReorderPoint = (decimal?)objArray[15];
					htm_end.Property.fBarcode = (string)objArray[16];
					htm_end.Property.fBrandDescription = (string)objArray[17];
					htm_end.Property.ProductId = (int)objArray[18];
					htm_end.Property.fDeleted = (bool?)objArray[19];
					htm_end.Property.fkInventoryItemStatusId = (int?)objArray[20];
				}
				System.Collections.Generic.List<InventoryData.Manager.SearchProductCategoryFolderProducts> ret = new System.Collections.Generic.List<SearchProductCategoryFolderProducts>();
				for( ; htm != null; htm = htm.Next)
				{
					ret.Add(htm);
				}
				return ret;
			}
		}
		/// <summary>
		/// One object per purchase order line, pairing the order's creation value (DateFrom) with
		/// the line's part number and its ordered and received quantities.
		/// </summary>
		public class SearchProductPurchaseHistory : MVC.Model, ISearchProductPurchaseHistory
		{
			/// <summary>
			/// Same holder pattern as the folder search: public properties and select methods all
			/// read and write through this one object.
			/// </summary>
			[Serializable()]
			private class Properties
			{
				/// <summary>
				/// Excluded from serialization; after deserialization it is null, and the Items
				/// getter then creates a new empty list.
				/// </summary>
				[NonSerialized()]
				public System.Collections.Generic.List<InventoryData.Manager.SearchProductPurchaseHistory> Items = null;
				[NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.SearchProductPurchaseHistory> BindingListItems = null;
				/// <summary>
				/// Filled from tblPurchaseOrder.fDateCreated through the query, which compares it
				/// with &gt;=, so as a filter it acts as a lower bound.
				/// </summary>
				public long DateFrom;
				public string PartNumber = string.Empty;
				public decimal QuantityOrdered;
				public decimal QuantityReceived;
			}
			/// <summary>
			/// Every instance owns its own Properties; the public properties below are plain
			/// pass-throughs to it.
			/// </summary>
			private Properties Property = new Properties();

			/// <summary>
			/// Created on first read and reused afterward. The select methods here return a
			/// separate List and do not fill this one, so it stays empty unless a caller adds to
			/// it.
			/// </summary>
			public System.Collections.Generic.List<InventoryData.Manager.SearchProductPurchaseHistory> Items
			{
				get
				{
					if (Property.Items == null)
					{
						Property.Items = new System.Collections.Generic.List<SearchProductPurchaseHistory>();
					}
					return Property.Items;
				}
			}
			public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.SearchProductPurchaseHistory> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null)
					{
						// The view wraps the list from the Items accessor, which creates it if Items
						// has never been read.
						Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchProductPurchaseHistory>(Items);
					}
					return Property.BindingListItems;
				}
			}

			public long DateFrom { get { return Property.DateFrom; } set { Property.DateFrom = value; } }
			public string PartNumber { get { return Property.PartNumber; } set { Property.PartNumber = value; } }
			public decimal QuantityOrdered { get { return Property.QuantityOrdered; } set { Property.QuantityOrdered = value; } }
			public decimal QuantityReceived { get { return Property.QuantityReceived; } set { Property.QuantityReceived = value; } }

			/// <summary>
			/// Link to the next row's object, used by the select methods to build a singly linked
			/// chain; the last object's Next is null.
			/// </summary>
			public SearchProductPurchaseHistory Next = null;
			/// <summary>
			/// Types of SelectQuery's four columns in SELECT order: DateFrom long, PartNumber
			/// string, and two non-nullable decimal quantities.
			/// </summary>
			static System.Type[] ColumnTypes = new System.Type[]{
				typeof(long),
				typeof(string),
				typeof(decimal),
				typeof(decimal),
			};
			/// <summary>
			/// The inner query joins each purchase order line (b) to its order (a) and renames the
			/// columns so the outer WHERE can use them. When the value given for {n} is null, its
			/// test drops out; DateFrom is a lower bound, and the others need exact equality.
			/// Example: DateFrom null with PartNumber set returns every line for that part at any
			/// date.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[DateFrom]
,[PartNumber]
,[QuantityOrdered]
,[QuantityReceived]
FROM
(SELECT a.fDateCreated AS DateFrom, b.fPartNumber AS PartNumber, b.fQuantityOrdered AS QuantityOrdered, b.fQuantityReceived AS QuantityReceived FROM tblPurchaseOrderLineItem AS b INNER JOIN tblPurchaseOrder AS a ON b.fkPurchaseOrderId = a.PurchaseOrderId) A
WHERE
({0} is null OR [DateFrom] >= {0})
 AND ({1} is null OR [PartNumber] = {1})
 AND ({2} is null OR [QuantityOrdered] = {2})
 AND ({3} is null OR [QuantityReceived] = {3})
";
			/// <summary>
			/// Leaves the fields at their Properties initializers: zero values and an empty
			/// PartNumber. A bare new SearchProductPurchaseHistory() binds here rather than to the
			/// all-optional overload, since C# prefers the candidate that needs no defaults.
			/// </summary>
			public SearchProductPurchaseHistory()
			{
			}
			/// <summary>
			/// Omitted arguments give the same values the parameterless constructor leaves.
			/// </summary>
			public SearchProductPurchaseHistory(
				long DateFrom = 0,
				string PartNumber = "",
				decimal QuantityOrdered = 0,
				decimal QuantityReceived = 0)
			{
				Property.DateFrom = DateFrom;
				Property.PartNumber = PartNumber;
				Property.QuantityOrdered = QuantityOrdered;
				Property.QuantityReceived = QuantityReceived;
			}
			/// <summary>
			/// Same join and WHERE as SelectQuery, so the count matches what Select returns for the
			/// same filters; the two texts must be edited together.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT a.fDateCreated AS DateFrom, b.fPartNumber AS PartNumber, b.fQuantityOrdered AS QuantityOrdered, b.fQuantityReceived AS QuantityReceived FROM tblPurchaseOrderLineItem AS b INNER JOIN tblPurchaseOrder AS a ON b.fkPurchaseOrderId = a.PurchaseOrderId) A
WHERE
({0} is null OR [DateFrom] >= {0})
 AND ({1} is null OR [PartNumber] = {1})
 AND ({2} is null OR [QuantityOrdered] = {2})
 AND ({3} is null OR [QuantityReceived] = {3})
";
			/// <summary>
			/// The loop keeps the last row's value, and 0 is returned if no row comes back. Filters
			/// are passed in the same order as for Select.
			/// </summary>
			public static int GetRecordCount(long? DateFrom = null, string PartNumber = null, decimal? QuantityOrdered = null, decimal? QuantityReceived = null)
			{
				int ret = 0;
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( GetRecordCountQuery, new System.Type[]{typeof(int)}, DateFrom, PartNumber, QuantityOrdered, QuantityReceived);
				foreach( object[] objArray in list)
				{
					ret =(int)objArray[0];
				}
				return ret;
			}
			/// <summary>
			/// The caller's SQL must return an int in its first column; only the last row's value
			/// is kept, and 0 is returned when there are no rows.
			/// </summary>
			public static int GetRecordCountWithQuery(string query, long? DateFrom = null, string PartNumber = null, decimal? QuantityOrdered = null, decimal? QuantityReceived = null)
			{
				int ret = 0;
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( query, new System.Type[]{typeof(int)}, DateFrom, PartNumber, QuantityOrdered, QuantityReceived);
				foreach( object[] objArray in list)
				{
					ret =(int)objArray[0];
				}
				return ret;
			}
			/// <summary>
			/// All filters default to null, and Select passes them in declaration order: DateFrom,
			/// PartNumber, QuantityOrdered, QuantityReceived.
			/// </summary>
			public class SelectParams
			{
				public long? DateFrom = null;
				public string PartNumber = null;
				public decimal? QuantityOrdered = null;
				public decimal? QuantityReceived = null;
			}
			/// <summary>
			/// Runs SelectQuery with the four filters and maps each row to a new object, linking
			/// them through Next before copying the chain into a List.
			/// </summary>
			public static System.Collections.Generic.List<SearchProductPurchaseHistory> Select(SelectParams sp)
			{
				long? DateFrom = sp.DateFrom;
				string PartNumber = sp.PartNumber;
				decimal? QuantityOrdered = sp.QuantityOrdered;
				decimal? QuantityReceived = sp.QuantityReceived;
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( SelectQuery, ColumnTypes, DateFrom, PartNumber, QuantityOrdered, QuantityReceived);
				SearchProductPurchaseHistory htm = null;
				SearchProductPurchaseHistory htm_end = null;
				foreach( object[] objArray in list)
				{
					if (htm_end == null)
					{
						htm = new SearchProductPurchaseHistory();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductPurchaseHistory();
						htm_end = htm_end.Next;
					}

					// Both quantities are unboxed to non-nullable decimal, so a null in column 2
					// or 3 makes the cast throw, while a null PartNumber simply stays null.
					htm_end.Property.DateFrom = (long)objArray[0];
					htm_end.Property.PartNumber = (string)objArray[1];
					htm_end.Property.QuantityOrdered = (decimal)objArray[2];
					htm_end.Property.QuantityReceived = (decimal)objArray[3];
				}
				System.Collections.Generic.List<InventoryData.Manager.SearchProductPurchaseHistory> ret = new System.Collections.Generic.List<SearchProductPurchaseHistory>();
				for( ; htm != null; htm = htm.Next)
				{
					ret.Add(htm);
				}
				return ret;
			}
			/// <summary>
			/// Builds the whole chain exactly as Select does, then hands back only its head.
			/// </summary>
			public static SearchProductPurchaseHistory SelectFirst(long? DateFrom = null, string PartNumber = null, decimal? QuantityOrdered = null, decimal? QuantityReceived = null)
			{
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( SelectQuery, ColumnTypes, DateFrom, PartNumber, QuantityOrdered, QuantityReceived);
				SearchProductPurchaseHistory htm = null;
				SearchProductPurchaseHistory htm_end = null;
				foreach( object[] objArray in list)
				{
					if (htm_end == null)
					{
						htm = new SearchProductPurchaseHistory();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductPurchaseHistory();
						htm_end = htm_end.Next;
					}

					htm_end.Property.DateFrom = (long)objArray[0];
					htm_end.Property.PartNumber = (string)objArray[1];
					htm_end.Property.QuantityOrdered = (decimal)objArray[2];
					htm_end.Property.QuantityReceived = (decimal)objArray[3];
				}
				// Every matching row was still read and linked; the caller gets the first, or null
				// when none matched.
				return htm;
			}
			/// <summary>
			/// The caller's query must return the same four columns as SelectQuery, in the same
			/// order, and take the filters in the order passed here.
			/// </summary>
			public static System.Collections.Generic.List<SearchProductPurchaseHistory> SelectWithQuery(string query, long? DateFrom = null, string PartNumber = null, decimal? QuantityOrdered = null, decimal? QuantityReceived = null)
			{
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( query, ColumnTypes, DateFrom, PartNumber, QuantityOrdered, QuantityReceived);
				SearchProductPurchaseHistory htm = null;
				SearchProductPurchaseHistory htm_end = null;
				foreach( object[] objArray in list)
				{
					if (htm_end == null)
					{
						htm = new SearchProductPurchaseHistory();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductPurchaseHistory();
						htm_end = htm_end.Next;
					}

					htm_end.Property.DateFrom = (long)objArray[0];
					htm_end.Property.PartNumber = (string)objArray[1];
					htm_end.Property.QuantityOrdered = (decimal)objArray[2];
					htm_end.Property.QuantityReceived = (decimal)objArray[3];
				}
				System.Collections.Generic.List<InventoryData.Manager.SearchProductPurchaseHistory> ret = new System.Collections.Generic.List<SearchProductPurchaseHistory>();
				for( ; htm != null; htm = htm.Next)
				{
					ret.Add(htm);
				}
				return ret;
			}
			/// <summary>
			/// Column types for SelectWithItemQuery: DateFrom, QuantityOrdered, QuantityReceived,
			/// with no PartNumber column.
			/// </summary>
			static System.Type[] ItemColumnTypes = new System.Type[]{
				typeof(long),
				typeof(decimal),
				typeof(decimal),
			};
			/// <summary>
			/// PartNumber is neither filtered on nor read here, so each object keeps the initial
			/// empty PartNumber. The query receives three filter values in the order DateFrom,
			/// QuantityOrdered, QuantityReceived, and its placeholders must be numbered to match.
			/// </summary>
			public static System.Collections.Generic.List<SearchProductPurchaseHistory> SelectWithItemQuery(string query, long? DateFrom = null, decimal? QuantityOrdered = null, decimal? QuantityReceived = null)
			{
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( query, ItemColumnTypes, DateFrom, QuantityOrdered, QuantityReceived);
				SearchProductPurchaseHistory htm = null;
				SearchProductPurchaseHistory htm_end = null;
				foreach( object[] objArray in list)
				{
					if (htm_end == null)
					{
						htm = new SearchProductPurchaseHistory();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductPurchaseHistory();
						htm_end = htm_end.Next;
					}

					// Indexes differ from Select because PartNumber is absent: the two quantities
					// sit at 1 and 2 here, not at 2 and 3.
					htm_end.Property.DateFrom = (long)objArray[0];
					htm_end.Property.QuantityOrdered = (decimal)objArray[1];
					htm_end.Property.QuantityReceived = (decimal)objArray[2];
				}
				System.Collections.Generic.List<InventoryData.Manager.SearchProductPurchaseHistory> ret = new System.Collections.Generic.List<SearchProductPurchaseHistory>();
				for( ; htm != null; htm = htm.Next)
				{
					ret.Add(htm);
				}
				return ret;
			}
		}
		public partial class SearchProductUsage : MVC.Model, ISearchProductUsage
		{
			/// <summary>
			/// Holder for one usage row; as in the other classes, the two list fields are excluded
			/// from serialization and rebuilt lazily by their getters.
			/// </summary>
			[Serializable()]
			private class Properties
			{
				[NonSerialized()]
				public System.Collections.Generic.List<InventoryData.Manager.SearchProductUsage> Items = null;
				[NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.SearchProductUsage> BindingListItems = null;
				/// <summary>
				/// Filled from the job line's fDateTimeStamp, not from the job row; Quantity is the
				/// job line's quantity.
				/// </summary>
				public long DateFrom;
				public decimal Quantity;
				public string PartNumber = string.Empty;
			}
			private Properties Property = new Properties();

			/// <summary>
			/// Created on first read and reused afterward; Select returns its own List and leaves
			/// this one untouched.
			/// </summary>
			public System.Collections.Generic.List<InventoryData.Manager.SearchProductUsage> Items
			{
				get
				{
					if (Property.Items == null)
					{
						Property.Items = new System.Collections.Generic.List<SearchProductUsage>();
					}
					return Property.Items;
				}
			}
			public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.SearchProductUsage> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null)
					{
						// The view is created once and cached in Property, so later reads return
						// the same view over the same list instance.
						Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchProductUsage>(Items);
					}
					return Property.BindingListItems;
				}
			}

			public long DateFrom { get { return Property.DateFrom; } set { Property.DateFrom = value; } }
			public decimal Quantity { get { return Property.Quantity; } set { Property.Quantity = value; } }
			public string PartNumber { get { return Property.PartNumber; } set { Property.PartNumber = value; } }

			/// <summary>
			/// Successor in the chain built by Select; null on the last object.
			/// </summary>
			public SearchProductUsage Next = null;
			/// <summary>
			/// Joins each job line item to its job, inventory item and product. Because every join
			/// is inner, a line missing any of those matches is not returned. PartNumber comes from
			/// the product table (d). DateFrom is a lower bound, Quantity and PartNumber need exact
			/// matches, and a null value for a placeholder drops that test.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[DateFrom]
,[Quantity]
,[PartNumber]
FROM
(SELECT b.fDateTimeStamp AS DateFrom, b.fQuantity AS Quantity, d.fPartNumber AS PartNumber FROM tblJob AS a INNER JOIN tblJobLineItem AS b ON a.JobId = b.fkJobId INNER JOIN tblInventoryItem AS c ON b.fkInventoryItemId = c.InventoryItemId INNER JOIN tblProduct AS d ON c.fkProductId = d.ProductId) A
WHERE
({0} is null OR [DateFrom] >= {0})
 AND ({1} is null OR [Quantity] = {1})
 AND ({2} is null OR [PartNumber] = {2})
";
			/// <summary>
			/// Leaves DateFrom and Quantity at zero and PartNumber empty; this overload is the one
			/// a bare new SearchProductUsage() binds to.
			/// </summary>
			public SearchProductUsage()
			{
			}
			/// <summary>
			/// Omitted arguments reproduce the parameterless defaults.
			/// </summary>
			public SearchProductUsage(
				long DateFrom = 0,
				decimal Quantity = 0,
				string PartNumber = "")
			{
				Property.DateFrom = DateFrom;
				Property.Quantity = Quantity;
				Property.PartNumber = PartNumber;
			}
			/// <summary>
			/// Mirrors SelectQuery's joins and filters so the count agrees with Select; the two
			/// must change together.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT b.fDateTimeStamp AS DateFrom, b.fQuantity AS Quantity, d.fPartNumber AS PartNumber FROM tblJob AS a INNER JOIN tblJobLineItem AS b ON a.JobId = b.fkJobId INNER JOIN tblInventoryItem AS c ON b.fkInventoryItemId = c.InventoryItemId INNER JOIN tblProduct AS d ON c.fkProductId = d.ProductId) A
WHERE
({0} is null OR [DateFrom] >= {0})
 AND ({1} is null OR [Quantity] = {1})
 AND ({2} is null OR [PartNumber] = {2})
";
			/// <summary>
			/// Filters go in the order DateFrom, Quantity, PartNumber. The last row's value is
			/// kept, and 0 comes back when no row is returned.
			/// </summary>
			public static int GetRecordCount(long? DateFrom = null, decimal? Quantity = null, string PartNumber = null)
			{
				int ret = 0;
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( GetRecordCountQuery, new System.Type[]{typeof(int)}, DateFrom, Quantity, PartNumber);
				foreach( object[] objArray in list)
				{
					ret =(int)objArray[0];
				}
				return ret;
			}
			/// <summary>
			/// The caller's SQL must put an int count in its first column and take the three
			/// filters in the order passed.
			/// </summary>
			public static int GetRecordCountWithQuery(string query, long? DateFrom = null, decimal? Quantity = null, string PartNumber = null)
			{
				int ret = 0;
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( query, new System.Type[]{typeof(int)}, DateFrom, Quantity, PartNumber);
				foreach( object[] objArray in list)
				{
					ret =(int)objArray[0];
				}
				return ret;
			}
			/// <summary>
			/// Every filter defaults to null, which leaves that test out of the WHERE clause.
			/// </summary>
			public class SelectParams
			{
				public long? DateFrom = null;
				public decimal? Quantity = null;
				public string PartNumber = null;
			}
			/// <summary>
			/// Passes DateFrom, Quantity and PartNumber in that order and reads columns 0 long, 1
			/// decimal and 2 string, matching SelectQuery's SELECT list.
			/// </summary>
			public static System.Collections.Generic.List<SearchProductUsage> Select(SelectParams sp)
			{
				long? DateFrom = sp.DateFrom;
				decimal? Quantity = sp.Quantity;
				string PartNumber = sp.PartNumber;
				System.Collections.Generic.List<object[]> list = InventoryData.Manager.Select( SelectQuery, ColumnTypes, DateFrom, Quantity, PartNumber);
				// Same head and tail chain build as the other select methods; an empty result
				// gives an empty list.
				SearchProductUsage htm = null;
				SearchProductUsage htm_end = null;
				foreach( object[] objArray in list)
				{
					if (htm_end == null)
					{
						htm = new SearchProductUsage();
						htm_end = htm;
					}
					else
					{
						htm_end.Next = new SearchProductUsage();
						htm_end = htm_end.Next;
					}

					// DateFrom and Quantity are unboxed to non-nullable types, so a null in either
					// column makes the cast throw.
					htm_end.Property.DateFrom = (long)objArray[0];
					htm_end.Property.Quantity = (decimal)objArray[1];
					htm_end.Property.PartNumber = (string)objArray[2];
				}
				// Copies the chain into a List in row order; the objects keep their Next links.
				System.Collections.Generic.List<InventoryData.Manager.SearchProductUsage> ret = new System.Collections.Generic.List<SearchProductUsage>();
				for( ; htm != null; htm = htm.Next)
				{
					ret.Add(htm);
				}
				return ret;
			}
		}
	}
}

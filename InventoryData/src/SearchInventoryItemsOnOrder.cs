/*
 * Describes open purchase-order quantities grouped by company, inventory item and order status. It
 * holds the SQL that computes them and the typed properties that read and write the shared
 * Property store. Items and BindingListItems are created only on first read and then cached.
 */
using System.Collections.Generic;
using System.Data.Common;
using MVC;
using Equin.ApplicationFramework;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class SearchInventoryItemsOnOrder : Model , ISearchInventoryItemsOnOrder
		{
			/// <summary>
			/// Created on first read and kept in Property.Items, so later reads return the same
			/// list.
			/// </summary>
			public List<SearchInventoryItemsOnOrder> Items
			{
				get
				{
					if (Property.Items == null)
						Property.Items = new List<SearchInventoryItemsOnOrder>();
					return Property.Items;
				}
			}
			/// <summary>
			/// On first read this wraps the list from Items, creating that list too if it does not
			/// exist yet. The view is then cached in Property.BindingListItems.
			/// </summary>
			public BindingListView<SearchInventoryItemsOnOrder> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null)
						Property.BindingListItems = new BindingListView<SearchInventoryItemsOnOrder>(Items);
					return Property.BindingListItems;
				}
			}

			/// <summary>
			/// The inner query sums the line quantities for each company, inventory item and
			/// status. It keeps groups where ordered minus received is above zero and the status is
			/// one of the three listed; for example, lines ordered 10 and 5 with 4 received give
			/// fQtyDiff 11 and are kept. The outer WHERE takes five parameters in column order, and
			/// each is-null test lets a null argument skip its filter.
			/// </summary>
			internal const string SelectQuery = "\r\nSELECT\r\n[fkCompanyId]\r\n,[fkInventoryItemId]\r\n,[fPurchaseOrderStatusDescription]\r\n,[fQtyDiff]\r\n,[fQtyBackOrdered]\r\nFROM\r\n(SELECT tblPurchaseOrder.fkCompanyId, tblPurchaseOrderLineItem.fkInventoryItemId, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription, SUM(tblPurchaseOrderLineItem.fQuantityOrdered) - SUM(tblPurchaseOrderLineItem.fQuantityReceived) AS fQtyDiff, SUM(tblPurchaseOrderLineItem.fQuantityBackOrdered) AS fQtyBackOrdered FROM tblPurchaseOrder INNER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId INNER JOIN tblPurchaseOrderStatus ON tblPurchaseOrder.fkPurchaseOrderStatusId = tblPurchaseOrderStatus.PurchaseOrderStatusId GROUP BY tblPurchaseOrder.fkCompanyId, tblPurchaseOrderLineItem.fkInventoryItemId, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription, tblPurchaseOrder.fkCompanyId HAVING (SUM(tblPurchaseOrderLineItem.fQuantityOrdered) - SUM(tblPurchaseOrderLineItem.fQuantityReceived) > 0) AND (tblPurchaseOrderStatus.fPurchaseOrderStatusDescription IN ('Submitted', 'Back Ordered', 'Confirmed'))) A\r\nWHERE\r\n({0} is null OR [fkCompanyId] = {0})\r\n AND ({1} is null OR [fkInventoryItemId] = {1})\r\n AND ({2} is null OR [fPurchaseOrderStatusDescription] = {2})\r\n AND ({3} is null OR [fQtyDiff] = {3})\r\n AND ({4} is null OR [fQtyBackOrdered] = {4})\r\n";

			/// <summary>
			/// Uses the same derived table and filters as SelectQuery but returns only COUNT(*), so
			/// the two must be edited together for counts to match the rows selected.
			/// </summary>
			internal const string GetRecordCountQuery = "\r\nSELECT\r\nCOUNT(*) AS RecordCount\r\nFROM\r\n(SELECT tblPurchaseOrder.fkCompanyId, tblPurchaseOrderLineItem.fkInventoryItemId, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription, SUM(tblPurchaseOrderLineItem.fQuantityOrdered) - SUM(tblPurchaseOrderLineItem.fQuantityReceived) AS fQtyDiff, SUM(tblPurchaseOrderLineItem.fQuantityBackOrdered) AS fQtyBackOrdered FROM tblPurchaseOrder INNER JOIN tblPurchaseOrderLineItem ON tblPurchaseOrder.PurchaseOrderId = tblPurchaseOrderLineItem.fkPurchaseOrderId INNER JOIN tblPurchaseOrderStatus ON tblPurchaseOrder.fkPurchaseOrderStatusId = tblPurchaseOrderStatus.PurchaseOrderStatusId GROUP BY tblPurchaseOrder.fkCompanyId, tblPurchaseOrderLineItem.fkInventoryItemId, tblPurchaseOrderStatus.fPurchaseOrderStatusDescription, tblPurchaseOrder.fkCompanyId HAVING (SUM(tblPurchaseOrderLineItem.fQuantityOrdered) - SUM(tblPurchaseOrderLineItem.fQuantityReceived) > 0) AND (tblPurchaseOrderStatus.fPurchaseOrderStatusDescription IN ('Submitted', 'Back Ordered', 'Confirmed'))) A\r\nWHERE\r\n({0} is null OR [fkCompanyId] = {0})\r\n AND ({1} is null OR [fkInventoryItemId] = {1})\r\n AND ({2} is null OR [fPurchaseOrderStatusDescription] = {2})\r\n AND ({3} is null OR [fQtyDiff] = {3})\r\n AND ({4} is null OR [fQtyBackOrdered] = {4})\r\n";
			public int fkCompanyId
			{
				get {return Property.fkCompanyId;}
				set {Property.fkCompanyId = value;}
			}
			public int fkInventoryItemId
			{
				get {return Property.fkInventoryItemId;}
				set {Property.fkInventoryItemId = value;}
			}
			public string fPurchaseOrderStatusDescription
			{
				get {return Property.fPurchaseOrderStatusDescription;}
				set {Property.fPurchaseOrderStatusDescription = value;}
			}
			/// <summary>
			/// Nullable in type, but the HAVING clause keeps only groups where this value is above
			/// zero.
			/// </summary>
			public decimal? fQtyDiff
			{
				get {return Property.fQtyDiff;}
				set {Property.fQtyDiff = value;}
			}
			public decimal? fQtyBackOrdered
			{
				get {return Property.fQtyBackOrdered;}
				set {Property.fQtyBackOrdered = value;}
			}
		}
	}
}

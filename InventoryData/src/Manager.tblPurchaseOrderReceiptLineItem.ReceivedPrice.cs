/*
 * Loads the received quantity and unit cost of every receipt line for one inventory item within
 * one company, newest receipt line first. The query joins receipt lines to their purchase-order
 * line and purchase order to filter by item and company. Rows become objects chained through Next,
 * then copied in that order into the returned list.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class tblPurchaseOrderReceiptLineItem: Model, ItblPurchaseOrderReceiptLineItem
		{
			internal const string SelectReceiptItemQuery = @"
SELECT
[fQuantityReceived]
,[fCostEach]
FROM
(select r.PurchaseOrderReceiptLineItemId, r.fCostEach, r.fQuantityReceived, l.PurchaseOrderLineItemId, l.fkInventoryItemId as ItemID, p.fkCompanyId as CompanyId from tblPurchaseOrderReceiptLineItem as r inner join tblPurchaseOrderLineItem as l on r.fkPurchaseOrderLineItemId = l.PurchaseOrderLineItemId inner join tblPurchaseOrder as p on l.fkPurchaseOrderId = p.PurchaseOrderId) A
WHERE
([ItemID] = {0})
AND ([CompanyId] = {1})
 ORDER BY [PurchaseOrderReceiptLineItemId] DESC
";

			#region Columns

			/// <summary>
			/// Must match the SELECT column order: o[0] is cast to int and o[1] to decimal.
			/// </summary>
			private static Type[] ItemColumnTypes = {
				typeof(int),
				typeof(decimal)
			};

			#endregion

			public static List<tblPurchaseOrderReceiptLineItem> GetReceivedPriceInventoryItem(int itemId, int companyId)
			{
				// Arguments follow placeholder order: itemId for {0}, companyId for {1}.
				List<Object[]> al = Manager.Select(SelectReceiptItemQuery, ItemColumnTypes, itemId, companyId);

				tblPurchaseOrderReceiptLineItem first = null;
				tblPurchaseOrderReceiptLineItem last = null;

				foreach (Object[] o in al)
				{
					if (last == null)
					{
						first = new tblPurchaseOrderReceiptLineItem();
						last = first;
					}
					else
					{
						last.Next = new tblPurchaseOrderReceiptLineItem();
						last = last.Next;
					}
					// Only these two fields are filled; the objects keep their new-record
					// defaults, including NeedsCommit true.
					last.Property.fQuantityReceived = (int)o[0];
					last.Property.fCostEach = (decimal)o[1];
				}

				List<tblPurchaseOrderReceiptLineItem> l = new List<tblPurchaseOrderReceiptLineItem>();
				while (first != null)
				{
					l.Add(first);
					first = first.Next;
				}
				return l;
			}
		}
	}
}

/*
 * Builds purchase-order line-item tables and the company-wide on-order figures they show.
 * GetItemsOnOrder gathers the login company's on-order search rows with a positive quantity
 * difference into one Hashtable entry per inventory item. GetOnOrderAndBackOrderQuantities splits
 * an entry into on-order and back-ordered amounts. PurchaseOrderItems uses both to fill one row
 * per line of this order and costs each line by the order's status. Vendor.GeneratePurchaseOrder
 * uses the same two static methods.
 */
using System.Collections;
using System.Linq;
using static InventoryData.Manager;

namespace InventoryManagement.Data
{
    public class PurchaseOrder
    {
        int PurchaseOrderId = -1;
        string status = string.Empty;

        public PurchaseOrder(int PurchaseOrderId, string status)
        {
            this.PurchaseOrderId = PurchaseOrderId;
            this.status = status;
        }
        /// <summary>
        /// The table is keyed by fkInventoryItemId. The first row seen for an item becomes its
        /// entry, and later rows for that item are added into that same row object. Example: rows
        /// with QtyDiff 5 and 3 and QtyBackOrdered 2 and 0 leave one entry with 8 and 2.
        /// </summary>
        public static Hashtable GetItemsOnOrder()
        {
            Hashtable ht = new Hashtable();
            SearchInventoryItemsOnOrder.SelectParams sp = new SearchInventoryItemsOnOrder.SelectParams();
            sp.fkCompanyId = Session.LoginCompany.CompanyId.Value;
            foreach (SearchInventoryItemsOnOrder siioo in SearchInventoryItemsOnOrder.Select(sp))
            {
                // fQtyDiff is nullable. A null compares as not greater than zero, so such rows are
                // skipped along with zero and negative ones.
                if (siioo.fQtyDiff > 0.0m)
                {
                    if (!ht.ContainsKey(siioo.fkInventoryItemId))
                    {
                        ht.Add(siioo.fkInventoryItemId, siioo);
                    }
                    else
                    {
                        SearchInventoryItemsOnOrder siioo2 = ht[siioo.fkInventoryItemId] as SearchInventoryItemsOnOrder;
                        siioo2.fQtyBackOrdered += siioo.fQtyBackOrdered;
                        siioo2.fQtyDiff += siioo.fQtyDiff;
                    }
                }
            }
            return ht;
        }

        /// <summary>
        /// Both outputs stay 0 when the item has no entry; a null field in the entry also counts as
        /// 0.
        /// </summary>
        public static void GetOnOrderAndBackOrderQuantities(int fkInventoryItemId, Hashtable ht, out decimal QuantityOnOrder,
            out decimal QuantityOnBackOrder)
        {
            QuantityOnOrder = 0.0m;
            QuantityOnBackOrder = 0.0m;
            if (ht.ContainsKey(fkInventoryItemId))
            {
                SearchInventoryItemsOnOrder siioo = ht[fkInventoryItemId] as SearchInventoryItemsOnOrder;
                decimal QtyDiff = siioo.fQtyDiff == null ? 0.0m : siioo.fQtyDiff.Value;
                decimal QtyBackOrdered = siioo.fQtyBackOrdered == null ? 0.0m : siioo.fQtyBackOrdered.Value;
                QuantityOnBackOrder = QtyBackOrdered;
                // The on-order figure excludes what is back-ordered. Example: QtyDiff 8 with 2
                // back-ordered gives 6 on order and 2 on back order.
                QuantityOnOrder = QtyDiff - QtyBackOrdered;
            }
        }

        public dsPurchaseOrders.PurchaseOrderLineItemsDataTable PurchaseOrderItems()
        {
            // The company-wide table is built before the id check, so it is fetched even when the
            // id is 0.
            Hashtable htOnOrder = GetItemsOnOrder();
            dsPurchaseOrders.PurchaseOrderLineItemsDataTable dt = new dsPurchaseOrders.PurchaseOrderLineItemsDataTable();

            // An id of 0 returns an empty table that has still been accepted.
            if (PurchaseOrderId != 0)
            {
                SearchPurchaseOrderItems.SelectParams sp = new SearchPurchaseOrderItems.SelectParams();
                sp.fkPurchaseOrderId = PurchaseOrderId;

                foreach (SearchPurchaseOrderItems sidx in SearchPurchaseOrderItems.Select(sp))
                {
                    decimal QuantityOnOrder = 0.0m;
                    decimal QuantityOnBackOrder = 0.0m;
                    GetOnOrderAndBackOrderQuantities(sidx.fkInventoryItemId, htOnOrder, out QuantityOnOrder, out QuantityOnBackOrder);
                    SearchInventoryItems sii = SearchInventoryItems.SelectFirst(
                        InventoryItemId: sidx.fkInventoryItemId);
                    // This default cost on the ordered quantity covers any status the switch below
                    // does not list.
                    decimal Cost = sidx.fQuantityOrdered * sii.fMyCost;

                    // The status string is mapped to an enum value; only the line cost depends on
                    // it, and every other column is the same for all statuses.
                    switch (GlobalStrings.GetPurchaseOrderStatus(this.status))
                    {
                        case GlobalStrings.ePurchaseOrderStatus.BackOrderReceived:
                        case GlobalStrings.ePurchaseOrderStatus.Backordered:
                            {
                                // Back-order statuses cost only the back-ordered quantity.
                                Cost = sidx.fQuantityBackOrdered * sii.fMyCost;
                                break;
                            }
                        case GlobalStrings.ePurchaseOrderStatus.Cancelled:
                            {
                                // A cancelled order costs the quantity never received. Example: 10
                                // ordered, 4 received and a cost of 2.50 gives 6 × 2.50 = 15.00.
                                Cost = (sidx.fQuantityOrdered - sidx.fQuantityReceived) * sii.fMyCost;
                                break;
                            }
                        case GlobalStrings.ePurchaseOrderStatus.Received:
                            {
                                // A received order costs only what arrived.
                                Cost = sidx.fQuantityReceived * sii.fMyCost;
                                break;
                            }
                        case GlobalStrings.ePurchaseOrderStatus.Confirmed:
                        case GlobalStrings.ePurchaseOrderStatus.Draft:
                        case GlobalStrings.ePurchaseOrderStatus.Submitted:
                            {
                                // Open statuses cost the full ordered quantity, the same as the
                                // default.
                                Cost = sidx.fQuantityOrdered * sii.fMyCost;
                                break;
                            }
                    }

                    // Quantities come from the order line, and stock levels, reorder limits and
                    // purchase unit come from the inventory item. A non-empty user part number or
                    // description on the line replaces the item's own.
                    dt.AddPurchaseOrderLineItemsRow(
                        sidx.PurchaseOrderLineItemId,
                        sidx.fkPurchaseOrderId,
                        sidx.fkInventoryItemId,
                        sidx.fQuantityOrdered,
                        sidx.fQuantityReceived,
                        sidx.fQuantityBackOrdered,
                        sidx.fBrandDescription,
                        sidx.fPartNumber,
                        sidx.fBarcode,
                        sidx.fProductDescription,
                        sidx.fProductCategoryDescription,
                        sidx.fMyCost,
                        Cost,
                        sidx.fTaxOnBuy,
                        sidx.fSequence,
                        0.0m,
                        sii.fQuantityOnHand,
                        QuantityOnOrder,
                        QuantityOnBackOrder,
                        sii.fMinimumQuantityReorderPoint,
                        sii.fMaximumQuantityOnHandAllowed,
                        sii.fPurchaseUnitOfMeasure,
                        string.IsNullOrEmpty(sidx.UserPartNumber) ? sii.fPartNumber : sidx.UserPartNumber,
                        string.IsNullOrEmpty(sidx.UserDescription) ? sii.fProductDescription : sidx.UserDescription,
                        sidx.fCaseQuantity, sii.fMinimumPurchaseQuantity,
                        sidx.fShipper,
                        sidx.fShipperTrackingNumber);
                }
            }
            // Marks the rows unchanged, so the table starts with no pending changes.
            dt.AcceptChanges();
            return dt;
        }
    }
}

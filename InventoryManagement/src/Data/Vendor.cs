/*
 * Reads and extends a vendor's contacts and product lists, and drafts a reorder purchase order for
 * the vendor. GeneratePurchaseOrder walks the vendor's undeleted, active reorder items. For each
 * it works out how much is needed to reach the item's maximum on-hand level, net of what is
 * already on order or back-ordered. It skips items for which another stocked inventory item of the
 * same product is bought in this item's sell or dispensing unit, and raises amounts below the
 * minimum purchase quantity. The rows it returns are built in memory and not committed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static InventoryData.Manager;

namespace InventoryManagement.Data
{
    public class Vendor
    {
        int VendorId;
        public Vendor(int VendorId)
        {
            this.VendorId = VendorId;
        }
        /// <summary>
        /// Returns the contact records linked to this vendor.
        /// </summary>
        public List<InventoryData.Manager.tblContactInformation> ListOfContacts()
        {
            return InventoryData.Manager.glVendorContacts_tblContactInformation.Select(new glVendorContacts_tblContactInformation.SelectParams()
            {
                srchfkVendorId = VendorId,
            });
        }
        public List<InventoryData.Manager.tblVendorProductList> ListOfProductLists()
        {
            return InventoryData.Manager.tblVendorProductList.Select(new InventoryData.Manager.tblVendorProductList.SelectParams()
            {
                fkVendorId = VendorId
            });
        }
        /// <summary>
        /// ProductIdList is used as the vendor product list id, not a product id.
        /// </summary>
        public List<InventoryData.Manager.tblProduct> ListOfProductListProducts(int ProductIdList)
        {
            return InventoryData.Manager.glVendorProductListProducts_tblProduct.Select(new glVendorProductListProducts_tblProduct.SelectParams()
            {
                srchVendorProductListId = ProductIdList
            });
        }
        /// <summary>
        /// Builds a new list named "Default Product List" for this vendor, owned by the login
        /// account, and commits it before returning it.
        /// </summary>
        public InventoryData.Manager.tblVendorProductList CreateDefaultProductList()
        {
            int VendorIdValue = VendorId;
            InventoryData.Manager.tblVendorProductList pl = new InventoryData.Manager.tblVendorProductList { fkCreatedByAccountId = Session.LoginAccount.AccountId.Value, fkVendorId = VendorIdValue,
                                                              fVendorProductListDescription = "Default Product List" };
            pl.Commit();
            return pl;
        }
        public void AddProductToProductList(
            InventoryData.Manager.tblVendorProductList ProductList,
            InventoryData.Manager.tblProduct Product,
            decimal MinimumPurchaseQuantity,
            decimal MinimumSellQuantity,
            decimal NumberOfSellUnitsPerPurchaseUnit,
            string SellUnitOfMeasure,
            decimal ReferenceCost,
            string PurchaseUnitOfMeasure,
            decimal ReferencePrice)
        {
            // Product number and units in package are fixed at 0.
            int ProductNumberValue = 0;
            int UnitsInPackageValue = 0;
            decimal ReferenceCostValue = ReferenceCost;
            decimal ReferencePriceValue = ReferencePrice;
            decimal MinPurchaseQtyValue = MinimumPurchaseQuantity;
            string PurchaseUOMValue = PurchaseUnitOfMeasure;
            decimal MinimumSellQtyValue = MinimumSellQuantity;
            string SellUOMValue = SellUnitOfMeasure;
            decimal SellUnitsPerPurchaseUnitValue = NumberOfSellUnitsPerPurchaseUnit;
            // The constructor is positional and takes cost, price, minimum purchase quantity,
            // purchase unit, minimum sell quantity, sell unit and sell units per purchase unit.
            // That order differs from this method's parameter order, so a reordering in either
            // place silently swaps values.
            InventoryData.Manager.tblVendorProductListProducts plp = new InventoryData.Manager.tblVendorProductListProducts(ProductNumberValue,
                                                                                  UnitsInPackageValue,
                                                                                  ReferenceCostValue,
                                                                                  ReferencePriceValue,
                                                                                  MinPurchaseQtyValue,
                                                                                  PurchaseUOMValue,
                                                                                  MinimumSellQtyValue,
                                                                                  SellUOMValue,
                                                                                  SellUnitsPerPurchaseUnitValue);
            // The list and product links are set before Commit so that the stored row carries
            // them.
            plp.fkVendorProductList = ProductList;
            plp.fkProduct = Product;
            plp.Commit();
        }
        /// <summary>
        /// Rows get sequence numbers 0, 1, 2 and so on in query order; purchase order and line ids
        /// are 0, and the shipper fields are empty.
        /// </summary>
        public dsPurchaseOrders.PurchaseOrderLineItemsDataTable GeneratePurchaseOrder()
        {
            Hashtable htOnOrder = PurchaseOrder.GetItemsOnOrder();
            dsPurchaseOrders.PurchaseOrderLineItemsDataTable dt = new dsPurchaseOrders.PurchaseOrderLineItemsDataTable();
            int nSeq = 0;
            SearchReorderItems.SelectParams sp = new SearchReorderItems.SelectParams();
            sp.VendorId = this.VendorId;
            // Only items that are not deleted and whose status description is exactly "Active" are
            // considered.
            sp.fDeleted = false;
            sp.fInventoryItemStatusDescription = "Active";
            foreach (SearchReorderItems sr in SearchReorderItems.Select(sp))
            {
                // Starts from the gap up to the maximum on-hand level; an item already at or above
                // its maximum gives zero or less and is skipped.
                decimal RQ = sr.fMaximumQuantityOnHandAllowed - sr.fQuantityOnHand;
                // Rounds to whole units with decimal.Round's default to-even midpoint rule.
                // Example: a maximum of 10 and 7.5 on hand gives 2.5, which rounds to 2.
                RQ = decimal.Round(RQ, 0);
                if (RQ > 0.0m)
                {
                    decimal QuantityOnOrder = 0.0m;
                    decimal QuantityOnBackOrder = 0.0m;
                    PurchaseOrder.GetOnOrderAndBackOrderQuantities(sr.InventoryItemId, htOnOrder, out QuantityOnOrder, out QuantityOnBackOrder);
                    SearchInventoryItems sii = SearchInventoryItems.SelectFirst(InventoryItemId: sr.InventoryItemId);
                    // Stock already coming in is taken off. Example: a need of 6 with 2 on order
                    // and 1 back-ordered leaves 3.
                    RQ -= QuantityOnOrder;
                    RQ -= QuantityOnBackOrder;

                    // The unit check runs only when the item's sell unit differs from its purchase
                    // unit, or when it has a dispensing unit different from its purchase unit.
                    if ((!string.IsNullOrEmpty(sii.fDispensingUnitOfMeasure) && sii.fDispensingUnitOfMeasure != sii.fPurchaseUnitOfMeasure)
                        ||
                        (sii.fSellUnitOfMeasure != sii.fPurchaseUnitOfMeasure))
                    {
                        // Looks first for an item of the same product purchased in this item's
                        // sell unit, then in its dispensing unit.
                        SearchInventoryItems siiTest = SearchInventoryItems.SelectFirst(
                            ProductId: sii.ProductId,
                        fPurchaseUnitOfMeasure: sii.fSellUnitOfMeasure,
                            fDeleted: true);
                        if (siiTest == null)
                        {
                            siiTest = SearchInventoryItems.SelectFirst(
                            ProductId: sii.ProductId,
                            fPurchaseUnitOfMeasure: sii.fDispensingUnitOfMeasure,
                            fDeleted: true);
                        }
                        // Only stock above that item's reorder point stops this purchase; stock at
                        // or below it lets the order go ahead.
                        if (siiTest != null && siiTest.fQuantityOnHand > siiTest.fMinimumQuantityReorderPoint)
                        {
                            RQ = 0.0m; // If a purchase unit exists and we have stock, then don't purchase the inner unit.
                        }
                    }

                    // The subtractions and the unit check can leave zero or less, and then no row
                    // is added.
                    if (RQ > 0.0m)
                    {
                        // Small needs are raised to the minimum purchase quantity. Example: a need
                        // of 3 with a minimum of 12 orders 12.
                        if (RQ < sr.fMinimumPurchaseQuantity)
                        {
                            RQ = sr.fMinimumPurchaseQuantity;
                        }

                        // The line cost is the final quantity × fMyCost, and the on-order and
                        // back-order figures are carried along for display.
                        dt.AddPurchaseOrderLineItemsRow(
                            0,
                            0,
                            sr.InventoryItemId,
                            RQ,
                            0.0m,
                            0.0m,
                            sr.fBrandDescription,
                            sr.fPartNumber,
                            sr.fBarcode,
                            sr.fProductDescription,
                            sr.fProductCategoryDescription,
                            sr.fMyCost,
                            RQ * sr.fMyCost,
                            sr.fTaxOnBuy,
                            nSeq++,
                            0.0m,
                            sii.fQuantityOnHand,
                            QuantityOnOrder,
                            QuantityOnBackOrder,
                            sii.fMinimumQuantityReorderPoint,
                            sii.fMaximumQuantityOnHandAllowed,
                            sii.fPurchaseUnitOfMeasure,
                            sii.fPartNumber,
                            sii.fProductDescription,
                            sii.fCaseQuantity, sii.fMinimumPurchaseQuantity,
                            string.Empty,
                            string.Empty);
                    }
                }
            }

            return dt;
        }
    }
}

/*
 * Declares many interfaces made only of properties, two parameterless void delegates and two
 * concrete classes inside Manager. SearchSelectedProductLists fills its rows by handing a query
 * text, ColumnTypes and five optional filter values to Manager.Select. It unboxes each returned
 * object[] by index into a row's Property holder, links the rows through Next, and then copies
 * that chain into a List. QOHTracking has no query logic: its public properties all pass through
 * to a private Properties instance, and its Items list and the BindingListView over that list are
 * created on first access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
    partial class Manager
    {
        /// <summary>
        /// Both delegates take no arguments and return nothing, so any parameterless void method
        /// can be attached to either; neither passes any state to its handlers.
        /// </summary>
        public delegate void BeginTransactionHandler();
        public delegate void EndTransactionHandler();

        /// <summary>
        /// Every timestamp-like member here is an Int64 rather than a DateTime, so any conversion
        /// to a date belongs to whoever reads or writes the value.
        /// </summary>
        public interface ISearchAuditLineItems
        {
            int AuditLineItemId { get; set; }
            int fkAuditId { get; set; }
            int fkEmployeeId { get; set; }
            int fkInventoryItemId { get; set; }
            decimal fQOH { get; set; }
            decimal fCount { get; set; }
            decimal fMyCost { get; set; }
            decimal fQOHValue { get; set; }
            decimal fCountValue { get; set; }
            decimal fVariance { get; set; }
            decimal fVarianceCost { get; set; }
            Int64 fDateTimeStamp { get; set; }
            int fSequence { get; set; }
            string fPartNumber { get; set; }
            string fProductDescription { get; set; }
            string fBarcode { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            decimal Expr1 { get; set; }
            string fProductCategoryDescription { get; set; }
            string fBrandDescription { get; set; }
            bool fManual { get; set; }
            bool fDispensingItem { get; set; }
        }

        /// <summary>
        /// fDateCreated is a plain Int64, but fDateClosed and fDateUnPost are nullable, so an
        /// implementation must be able to hold an audit row that has no closing or unpost time.
        /// </summary>
        public interface ISearchAudits
        {
            string fAuditStatusDescription { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            int AuditId { get; set; }
            int fkCompanyId { get; set; }
            int fkEmployeeId { get; set; }
            int fkAuditStatusId { get; set; }
            Int64 fDateCreated { get; set; }
            Int64? fDateClosed { get; set; }
            decimal fTotalOldQOH { get; set; }
            decimal fTotalVariance { get; set; }
            decimal fTotalCountValue { get; set; }
            int fCompletedById { get; set; }
            int fUnPostById { get; set; }
            Int64? fDateUnPost { get; set; }
        }
        /// <summary>
        /// ProductId is a plain int, but InventoryItemId, fMyCost, all the quantities and fDeleted
        /// are nullable, so a row can carry a product with none of those values set; readers must
        /// check HasValue before using them.
        /// </summary>
        public interface ISearchBarCodes
        {
            string fBrandDescription { get; set; }
            string fPartNumber { get; set; }
            string fProductDescription { get; set; }
            string fBarcode { get; set; }
            string fAlternateBarCode { get; set; }
            decimal? fQuantityRepresented { get; set; }
            int? InventoryItemId { get; set; }
            decimal? fMyCost { get; set; }
            decimal? fQuantityOnHand { get; set; }
            bool? fDeleted { get; set; }
            int ProductId { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            string fSellUnitOfMeasure { get; set; }
            decimal? fNumberOfSellUnitsPerPurchaseUnit { get; set; }
            decimal? fCaseQuantity { get; set; }
        }
        /// <summary>
        /// Every member is a plain int or string, so none of these values can be marked as absent
        /// except by a null string.
        /// </summary>
        public interface ISearchEmployees
        {
            int fkCompanyId { get; set; }
            int EmployeeId { get; set; }
            string fEmployeeNumber { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            string fLoginName { get; set; }
            string fLoginPassword { get; set; }
            string fEmployeeStatusDescription { get; set; }
            string fEmployeeTypeDescription { get; set; }
        }

        /// <summary>
        /// VendorId, fModifiedById and fDateModified are the only nullable members. Every cost,
        /// quantity and flag is non-nullable, so an implementation backed by plain fields reports 0
        /// or false when nothing was set.
        /// </summary>
        public interface ISearchInventoryItems
        {
            int? VendorId { get; set; }
            int ProductId { get; set; }
            int InventoryItemId { get; set; }
            int fkCompanyId { get; set; }
            string fBrandDescription { get; set; }
            string fProductCategoryDescription { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
            string fVendorName { get; set; }
            decimal fMyCost { get; set; }
            decimal fMyPrice { get; set; }
            string fCostCalculationMethod { get; set; }
            string fPriceCalculationMethod { get; set; }
            decimal fQuantityOnHand { get; set; }
            decimal fMinimumQuantityReorderPoint { get; set; }
            decimal fMaximumQuantityOnHandAllowed { get; set; }
            decimal fAverageCost { get; set; }
            string fInventoryItemStatusDescription { get; set; }
            decimal fReferenceCost { get; set; }
            decimal fReferencePrice { get; set; }
            decimal fMinimumPurchaseQuantity { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            decimal fMinimumSellQuantity { get; set; }
            string fSellUnitOfMeasure { get; set; }
            decimal fNumberOfSellUnitsPerPurchaseUnit { get; set; }
            bool fTaxOnSell { get; set; }
            bool fTaxOnBuy { get; set; }
            bool fDeleted { get; set; }
            decimal fSuggestedQuantityReorderPoint { get; set; }
            decimal fSuggestedMaxQuantityOnHand { get; set; }
            bool fUserLocked { get; set; }
            decimal fCaseQuantity { get; set; }
            bool fMinMaxLockedByVendor { get; set; }
            bool fMinPurchaseQtyLockedByVendor { get; set; }
            bool fVendorSystemPart { get; set; }
            bool fUserLockVisible { get; set; }
            decimal fDispensingQuantity { get; set; }
            string fDispensingUnitOfMeasure { get; set; }
            int? fModifiedById { get; set; }
            bool fModifiedByAudit { get; set; }
            Int64? fDateModified { get; set; }
            bool fDispensingItem { get; set; }
        }

        /// <summary>
        /// Only the two quantities are nullable here; the company and item ids are always present.
        /// </summary>
        public interface ISearchInventoryItemsOnOrder
        {
            int fkCompanyId { get; set; }
            int fkInventoryItemId { get; set; }
            string fPurchaseOrderStatusDescription { get; set; }
            decimal? fQtyDiff { get; set; }
            decimal? fQtyBackOrdered { get; set; }
        }

        /// <summary>
        /// DateFrom is an Int64, like the other timestamps in these interfaces, not a DateTime.
        /// </summary>
        public interface ISearchInventoryTracking
        {
            int fkEmployeeId { get; set; }
            int fkInventoryItemId { get; set; }
            decimal fBeginQOH { get; set; }
            decimal fEndQOH { get; set; }
            decimal fChange { get; set; }
            string fTransactionNumber { get; set; }
            Int64 DateFrom { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
        }

        /// <summary>
        /// Unlike ISearchEmployees, which splits the name into first and last, this interface
        /// carries the employee's name as the single string fEmployeeName.
        /// </summary>
        public interface ISearchJobLineItems
        {
            int fkJobId { get; set; }
            int JobLineItemId { get; set; }
            int fkInventoryItemId { get; set; }
            Int64 fDateTimeStamp { get; set; }
            string fBrandDescription { get; set; }
            string fPartNumber { get; set; }
            string fProductDescription { get; set; }
            decimal fQuantity { get; set; }
            string fSellUnitOfMeasure { get; set; }
            int fSequence { get; set; }
            string fBarcode { get; set; }
            string fEmployeeName { get; set; }
        }

        /// <summary>
        /// Two members only: an int company id and the job number, which is held as a string rather
        /// than a number.
        /// </summary>
        public interface ISearchJobNumber
        {
            int fkCompanyId { get; set; }
            string fJobNumber { get; set; }
        }

        /// <summary>
        /// Folder members and product members share one row. InventoryItemId, fDeleted,
        /// fkInventoryItemStatusId and every product-side number are nullable, so a row may carry
        /// folder values with no inventory values set; ProductId stays a plain int.
        /// </summary>
        public interface ISearchProductCategoryFolderProducts
        {
            int ProductCategoryFolderId { get; set; }
            int? fkParentProductCategoryFolderId { get; set; }
            string fFolderName { get; set; }
            string fFolderType { get; set; }
            string fPartNumber { get; set; }
            string fProductDescription { get; set; }
            decimal? fMyCost { get; set; }
            decimal? fQuantityOnHand { get; set; }
            int? InventoryItemId { get; set; }
            decimal? fMinimumPurchaseQuantity { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            decimal? fMinimumSellQuantity { get; set; }
            string fSellUnitOfMeasure { get; set; }
            decimal? fNumberOfSellUnitsPerPurchaseUnit { get; set; }
            decimal? fSuggestedMaxQuantityOnHand { get; set; }
            decimal? fSuggestedQuantityReorderPoint { get; set; }
            string fBarcode { get; set; }
            string fBrandDescription { get; set; }
            int ProductId { get; set; }
            bool? fDeleted { get; set; }
            int? fkInventoryItemStatusId { get; set; }
        }

        /// <summary>
        /// Unlike most interfaces here, its members have no f prefix; DateFrom is an Int64
        /// timestamp.
        /// </summary>
        public interface ISearchProductPurchaseHistory
        {
            Int64 DateFrom { get; set; }
            string PartNumber { get; set; }
            decimal QuantityOrdered { get; set; }
            decimal QuantityReceived { get; set; }
        }

        /// <summary>
        /// Like ISearchProductPurchaseHistory, it uses unprefixed names, with an Int64 DateFrom.
        /// </summary>
        public interface ISearchProductUsage
        {
            Int64 DateFrom { get; set; }
            decimal Quantity { get; set; }
            string PartNumber { get; set; }
        }

        /// <summary>
        /// TextToSearch is declared beside the row members, so one implementing object holds both
        /// that string and the matched row's values.
        /// </summary>
        public interface ISearchProductWildCard
        {
            int fkCompanyId { get; set; }
            int InventoryItemId { get; set; }
            string fBrandDescription { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
            string fSellUnitOfMeasure { get; set; }
            string TextToSearch { get; set; }
            bool fDeleted { get; set; }
            decimal fMyCost { get; set; }
            decimal fMyPrice { get; set; }
            decimal fCaseQuantity { get; set; }
            bool fMinMaxLockedByVendor { get; set; }
            bool fMinPurchaseQtyLockedByVendor { get; set; }
            decimal fNumberOfSellUnitsPerPurchaseUnit { get; set; }
            decimal fBarcodeQty { get; set; }
            bool fVendorSystemPart { get; set; }
            string fVendorName { get; set; }
            string fInventoryItemStatusDescription { get; set; }
        }

        /// <summary>
        /// UserPartNumber and UserDescription have no f prefix, unlike the other columns. The three
        /// quantity members are non-nullable decimals, so a missing quantity can only be shown as
        /// 0.
        /// </summary>
        public interface ISearchPurchaseOrderItems
        {
            int PurchaseOrderLineItemId { get; set; }
            int fkPurchaseOrderId { get; set; }
            int fkInventoryItemId { get; set; }
            decimal fQuantityOrdered { get; set; }
            decimal fQuantityReceived { get; set; }
            decimal fQuantityBackOrdered { get; set; }
            string fBrandDescription { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
            string fProductCategoryDescription { get; set; }
            decimal fMyCost { get; set; }
            decimal fMyPrice { get; set; }
            int fSequence { get; set; }
            decimal fCostEach { get; set; }
            bool fTaxOnBuy { get; set; }
            string UserPartNumber { get; set; }
            string UserDescription { get; set; }
            decimal fCaseQuantity { get; set; }
            string fShipper { get; set; }
            string fShipperTrackingNumber { get; set; }
        }

        /// <summary>
        /// Holds the purchase order number as a string, keyed by an int company id and an int
        /// vendor id.
        /// </summary>
        public interface ISearchPurchaseOrderNumbers
        {
            int fkCompanyId { get; set; }
            int fkVendorId { get; set; }
            string fPurchaseOrderNumber { get; set; }
            string fVendorDescription { get; set; }
            string fShipper { get; set; }
            string fShipperTrackingNumber { get; set; }
        }

        /// <summary>
        /// fDateCreated is a plain Int64, while fDateClosed, fDateLastReceipt, fDateSubmitted and
        /// fDateUnPost-style dates are nullable. Totals are decimals, but the two item counts are
        /// ints.
        /// </summary>
        public interface ISearchPurchaseOrders
        {
            int PurchaseOrderId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorId { get; set; }
            int fkEmployeeId { get; set; }
            int fkPurchaseOrderStatusId { get; set; }
            string fPurchaseOrderNumber { get; set; }
            Int64 fDateCreated { get; set; }
            Int64? fDateClosed { get; set; }
            string fPurchaseOrderStatusDescription { get; set; }
            string fVendorName { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            string fMessage { get; set; }
            decimal fTotalCost { get; set; }
            decimal fTaxRate { get; set; }
            decimal fTotalTaxes { get; set; }
            decimal fGrandTotal { get; set; }
            string fEDIMethod { get; set; }
            string fEDIParameter { get; set; }
            Int64? fDateLastReceipt { get; set; }
            int fkBillToId { get; set; }
            string fVendorDescription { get; set; }
            Int64? fDateSubmitted { get; set; }
            decimal fTotalReceived { get; set; }
            decimal fTotalBackOrdered { get; set; }
            decimal fTotalCancelled { get; set; }
            int fTotalItemCount { get; set; }
            int fTotalLineItemCount { get; set; }
            string fEDIPayloadID { get; set; }
            string fEDIOrderID { get; set; }
            string fEDIMessage { get; set; }
            string fEDIWebOrderId { get; set; }
            string fShipper { get; set; }
            string fShipperTrackingNumber { get; set; }
        }

        /// <summary>
        /// Declares the same 29 members, in the same order, as the first part of
        /// ISearchInventoryItems, ending at fDeleted. The two interfaces are unrelated types,
        /// though, so an object implementing one is not usable as the other.
        /// </summary>
        public interface ISearchReorderItems
        {
            int? VendorId { get; set; }
            int ProductId { get; set; }
            int InventoryItemId { get; set; }
            int fkCompanyId { get; set; }
            string fBrandDescription { get; set; }
            string fProductCategoryDescription { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
            string fVendorName { get; set; }
            decimal fMyCost { get; set; }
            decimal fMyPrice { get; set; }
            string fCostCalculationMethod { get; set; }
            string fPriceCalculationMethod { get; set; }
            decimal fQuantityOnHand { get; set; }
            decimal fMinimumQuantityReorderPoint { get; set; }
            decimal fMaximumQuantityOnHandAllowed { get; set; }
            decimal fAverageCost { get; set; }
            string fInventoryItemStatusDescription { get; set; }
            decimal fReferenceCost { get; set; }
            decimal fReferencePrice { get; set; }
            decimal fMinimumPurchaseQuantity { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            decimal fMinimumSellQuantity { get; set; }
            string fSellUnitOfMeasure { get; set; }
            decimal fNumberOfSellUnitsPerPurchaseUnit { get; set; }
            bool fTaxOnSell { get; set; }
            bool fTaxOnBuy { get; set; }
            bool fDeleted { get; set; }
        }

        public partial class SearchSelectedProductLists : Model, ISearchSelectedProductLists
        {
            /// <summary>
            /// Per-row storage behind Property. The attribute above #region still applies to this
            /// class. Items and BindingListItems are marked NonSerialized, so serializing a row
            /// never carries them.
            /// </summary>
            [Serializable]
            #region Helper Class
            private class Properties
            {
                [NonSerialized]
                public List<SearchSelectedProductLists> Items;
                [NonSerialized]
                public BindingListView<SearchSelectedProductLists> BindingListItems;

                /// <summary>
                /// The column fields below follow the order of ColumnTypes and of objects[0]
                /// through objects[4] in the fill loops. They start at 0 or String.Empty until a
                /// row is filled.
                /// </summary>
                public int fkCompanyId = 0;

                public int VendorId = 0;

                public int VendorProductListId = 0;

                public string fVendorName = String.Empty;

                public string fVendorProductListDescription = String.Empty;
            }
            #endregion

            /// <summary>
            /// One type per result column, in column order: three ints, then two strings.
            /// Manager.Select receives this array with every query, and the casts in all three fill
            /// loops assume the same order. Adding, dropping or reordering a column therefore means
            /// changing this array, the Properties fields and every loop together.
            /// </summary>
            private static System.Type[] ColumnTypes = { typeof(int), typeof(int), typeof(int), typeof(string), typeof(string) };

            /// <summary>
            /// Returns one object per result row, in the query's order. For example, rows A, B and
            /// C are first chained as A.Next = B and B.Next = C, and the list is then filled head
            /// to tail as [A, B, C]. A query with no rows gives an empty list, not null.
            /// </summary>
            public static List<SearchSelectedProductLists> Select(SelectParams sp)
            {

                // The filters are passed positionally as company, vendor, product list, vendor
                // name and description, the same order SelectFirst and SelectWithQuery use. A null
                // field in sp is passed through as null.
                int? lfkCompanyId = sp.fkCompanyId;
                int? lVendorId = sp.VendorId;
                int? lVendorProductListId = sp.VendorProductListId;
                string lfVendorName = sp.fVendorName;
                string lfVendorProductListDescription = sp.fVendorProductListDescription;
                List<object[]> objectList = Manager.Select(SelectQuery, ColumnTypes, lfkCompanyId, lVendorId, lVendorProductListId, lfVendorName, lfVendorProductListDescription);
                SearchSelectedProductLists first = null;
                SearchSelectedProductLists last = null;
                foreach (object[] objects in objectList)
                {
                    // The first row becomes both head and tail. Each later row is hung on the
                    // tail's Next and becomes the new tail, so the chain is built in a single pass
                    // with no search for its end.
                    if (last == null) { first = new SearchSelectedProductLists(); last = first; }
                    else { last.Next = new SearchSelectedProductLists(); last = last.Next; }
                    // Each cell is cast straight to its field type. A cell at index 0 to 2 that is
                    // not a boxed int makes the unboxing throw, and a non-string at index 3 or 4
                    // throws too; a null string passes through as null.
                    last.Property.fkCompanyId = (int)objects[0];
                    last.Property.VendorId = (int)objects[1];
                    last.Property.VendorProductListId = (int)objects[2];
                    last.Property.fVendorName = (string)objects[3];
                    last.Property.fVendorProductListDescription = (string)objects[4];
                }
                List<SearchSelectedProductLists> list = new List<SearchSelectedProductLists>();
                // Reusing first as the cursor leaves it null once the loop ends, which does no
                // harm because only list is returned.
                for (; first != null; first = first.Next)
                {
                    list.Add(first);
                }
                return list;
            }

            /// <summary>
            /// All five filters default to null, so new SelectParams() sends five nulls to
            /// Manager.Select.
            /// </summary>
            public class SelectParams
            {
                public int? fkCompanyId = null;
                public int? VendorId = null;
                public int? VendorProductListId = null;
                public string fVendorName = null;
                public string fVendorProductListDescription = null;
            }
            /// <summary>
            /// minimum parameters passed to select method of object, for other better performing list
            /// </summary>
            /// <param name="fkCompanyId"></param>
            /// <param name="VendorId"></param>
            /// <param name="VendorProductListId"></param>
            /// <param name="fVendorName"></param>
            /// <param name="fVendorProductListDescription"></param>
            /// <returns></returns>
            public static SearchSelectedProductLists SelectFirst(int? fkCompanyId = null, int? VendorId = null, int? VendorProductListId = null, string fVendorName = null, string fVendorProductListDescription = null)
            {
                // Builds the chain for every returned row, not just the first, then returns the
                // head; the remaining rows stay reachable from it through Next. The result is null
                // when the query returns no rows, because first is still null then.
                List<object[]> objectList = Manager.Select(SelectQuery, ColumnTypes, fkCompanyId, VendorId, VendorProductListId, fVendorName, fVendorProductListDescription);
                SearchSelectedProductLists first = null;
                SearchSelectedProductLists last = null;
                foreach (object[] objects in objectList)
                {
                    if (last == null) { first = new SearchSelectedProductLists(); last = first; }
                    else { last.Next = new SearchSelectedProductLists(); last = last.Next; }
                    last.Property.fkCompanyId = (int)objects[0];
                    last.Property.VendorId = (int)objects[1];
                    last.Property.VendorProductListId = (int)objects[2];
                    last.Property.fVendorName = (string)objects[3];
                    last.Property.fVendorProductListDescription = (string)objects[4];
                }
                if (first != null) return first;
                return null;
            }
            /// <summary>
            /// search logic provided in query string
            /// </summary>
            /// <param name="fkCompanyId"></param>
            /// <param name="VendorId"></param>
            /// <param name="VendorProductListId"></param>
            /// <param name="fVendorName"></param>
            /// <param name="fVendorProductListDescription"></param>
            /// <param name="query"></param>
            /// <returns></returns>
            public static List<SearchSelectedProductLists> SelectWithQuery(string query, int? fkCompanyId = null, int? VendorId = null, int? VendorProductListId = null, string fVendorName = null, string fVendorProductListDescription = null)
            {
                // Runs the caller's query text in place of SelectQuery but keeps the same
                // ColumnTypes and the same five positional arguments. The given query must
                // therefore return these five columns in this order, or the casts below throw.
                List<object[]> objectList = Manager.Select(query, ColumnTypes, fkCompanyId, VendorId, VendorProductListId, fVendorName, fVendorProductListDescription);
                SearchSelectedProductLists first = null;
                SearchSelectedProductLists last = null;
                foreach (object[] objects in objectList)
                {
                    if (last == null) { first = new SearchSelectedProductLists(); last = first; }
                    else { last.Next = new SearchSelectedProductLists(); last = last.Next; }
                    last.Property.fkCompanyId = (int)objects[0];
                    last.Property.VendorId = (int)objects[1];
                    last.Property.VendorProductListId = (int)objects[2];
                    last.Property.fVendorName = (string)objects[3];
                    last.Property.fVendorProductListDescription = (string)objects[4];
                }
                List<SearchSelectedProductLists> list = new List<SearchSelectedProductLists>();
                for (; first != null; first = first.Next)
                {
                    list.Add(first);
                }
                return list;
            }
        }

        /// <summary>
        /// Has no base class. Every public property reads or writes the matching field of the
        /// private Property instance, so these accessors are the only way the row's values are read
        /// or changed.
        /// </summary>
        [Serializable]
        public class QOHTracking
        {

            #region Model
            /// <summary>
            /// The accessors apply no checks or conversion. fMyCost, fQuantityOnHand,
            /// fVendorSystemPart, fAdjusted, fReceived and fUsed are nullable and start as null
            /// until set.
            /// </summary>
            public int InventoryItemId
            {
                get { return Property.InventoryItemId; }
                set { Property.InventoryItemId = value; }
            }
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
            public string fProductDescription
            {
                get { return Property.fProductDescription; }
                set { Property.fProductDescription = value; }
            }
            public decimal? fMyCost
            {
                get { return Property.fMyCost; }
                set { Property.fMyCost = value; }
            }
            public decimal? fQuantityOnHand
            {
                get { return Property.fQuantityOnHand; }
                set { Property.fQuantityOnHand = value; }
            }
            public string fPurchaseUnitOfMeasure
            {
                get { return Property.fPurchaseUnitOfMeasure; }
                set { Property.fPurchaseUnitOfMeasure = value; }
            }
            public bool? fVendorSystemPart
            {
                get { return Property.fVendorSystemPart; }
                set { Property.fVendorSystemPart = value; }
            }
            public decimal? fAdjusted
            {
                get { return Property.fAdjusted; }
                set { Property.fAdjusted = value; }
            }
            public decimal? fReceived
            {
                get { return Property.fReceived; }
                set { Property.fReceived = value; }
            }
            public decimal? fUsed
            {
                get { return Property.fUsed; }
                set { Property.fUsed = value; }
            }

            #endregion

            #region Model Business
            /// <summary>
            /// Created on first read and kept afterwards, so callers always get the same non-null
            /// list, which is also the list BindingListItems is built on.
            /// </summary>
            public List<QOHTracking> Items
            {
                get { if (Property.Items == null) Property.Items = new List<QOHTracking>(); return Property.Items; }
            }

            public BindingListView<QOHTracking> BindingListItems
            {
                // Wraps the Items list; reading Items creates that list first if it is still
                // null here.
                get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<QOHTracking>(Items); return Property.BindingListItems; }
            }
            #endregion

            /// <summary>
            /// Initialized together with the object, so no accessor ever sees a null Property.
            /// Because the field is not NonSerialized, it is written out whenever a QOHTracking is
            /// serialized.
            /// </summary>
            private Properties Property = new Properties();
            /// <summary>
            /// Items is serialized with the row, but BindingListItems is NonSerialized. After
            /// deserialization BindingListItems is therefore null, and its getter builds a fresh
            /// view over the Items that were restored.
            /// </summary>
            [Serializable]
            #region Helper Class
            private class Properties
            {
                #region Model Business
                public List<QOHTracking> Items;
                [NonSerialized]
                public BindingListView<QOHTracking> BindingListItems;
                #endregion

                #region Model
                /// <summary>
                /// InventoryItemId starts at 0, and the three description strings start as
                /// String.Empty.
                /// </summary>
                public int InventoryItemId = 0;

                public string fBrandDescription = String.Empty;

                public string fPartNumber = String.Empty;

                public string fProductDescription = String.Empty;

                public decimal? fMyCost = null;

                public decimal? fQuantityOnHand = null;

                /// <summary>
                /// Starts as null, unlike the string fields above that start as String.Empty, so
                /// readers of fPurchaseUnitOfMeasure must allow for null.
                /// </summary>
                public string fPurchaseUnitOfMeasure = null;

                public bool? fVendorSystemPart = null;

                public decimal? fAdjusted = null;

                public decimal? fReceived = null;

                public decimal? fUsed = null;
                #endregion
            }
            #endregion
        }
    }

}

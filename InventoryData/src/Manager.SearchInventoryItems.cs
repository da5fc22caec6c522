/*
 * Represents one inventory search row and loads such rows from the database through
 * Manager.Select. Public properties read and write a private Properties record, and the long
 * constructor fills that record from arguments. The static methods share one fixed order of 43
 * filter values. GetRecordCount and GetRecordCountWithQuery read a single integer back, while
 * Select and SelectFirst unpack each returned row into a new instance, chain the instances through
 * Next, and return either a List or the first instance. Changing a column means updating the
 * constructor, the parameter arrays, and both row-unpacking loops together.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {

        public partial class SearchInventoryItems : MVC.Model, ISearchInventoryItems
        {
            #region Properties

            /// <summary>
            /// Each property is a pass-through to the matching member of the private Property
            /// record. The value the constructor or a Select call stored there is the one a getter
            /// returns, and a setter changes only this instance's record.
            /// </summary>
            public decimal fMinimumSellQuantity { get { return Property.fMinimumSellQuantity; } set { Property.fMinimumSellQuantity = value; } }
            public string fSellUnitOfMeasure { get { return Property.fSellUnitOfMeasure; } set { Property.fSellUnitOfMeasure = value; } }
            public decimal fNumberOfSellUnitsPerPurchaseUnit { get { return Property.fNumberOfSellUnitsPerPurchaseUnit; } set { Property.fNumberOfSellUnitsPerPurchaseUnit = value; } }
            public bool fTaxOnSell { get { return Property.fTaxOnSell; } set { Property.fTaxOnSell = value; } }
            public bool fTaxOnBuy { get { return Property.fTaxOnBuy; } set { Property.fTaxOnBuy = value; } }
            public bool fDeleted { get { return Property.fDeleted; } set { Property.fDeleted = value; } }
            public decimal fSuggestedQuantityReorderPoint { get { return Property.fSuggestedQuantityReorderPoint; } set { Property.fSuggestedQuantityReorderPoint = value; } }
            public decimal fSuggestedMaxQuantityOnHand { get { return Property.fSuggestedMaxQuantityOnHand; } set { Property.fSuggestedMaxQuantityOnHand = value; } }
            public bool fUserLocked { get { return Property.fUserLocked; } set { Property.fUserLocked = value; } }
            public decimal fCaseQuantity { get { return Property.fCaseQuantity; } set { Property.fCaseQuantity = value; } }
            public bool fMinMaxLockedByVendor { get { return Property.fMinMaxLockedByVendor; } set { Property.fMinMaxLockedByVendor = value; } }
            public bool fMinPurchaseQtyLockedByVendor { get { return Property.fMinPurchaseQtyLockedByVendor; } set { Property.fMinPurchaseQtyLockedByVendor = value; } }
            public bool fVendorSystemPart { get { return Property.fVendorSystemPart; } set { Property.fVendorSystemPart = value; } }
            public bool fUserLockVisible { get { return Property.fUserLockVisible; } set { Property.fUserLockVisible = value; } }
            public decimal fDispensingQuantity { get { return Property.fDispensingQuantity; } set { Property.fDispensingQuantity = value; } }
            public string fDispensingUnitOfMeasure { get { return Property.fDispensingUnitOfMeasure; } set { Property.fDispensingUnitOfMeasure = value; } }
            /// <summary>
            /// These three members are nullable, so a missing modifier id or modification stamp can
            /// be held as null instead of being forced to zero.
            /// </summary>
            public System.Nullable<int> fModifiedById { get { return Property.fModifiedById; } set { Property.fModifiedById = value; } }
            public bool fModifiedByAudit { get { return Property.fModifiedByAudit; } set { Property.fModifiedByAudit = value; } }
            /// <summary>
            /// The stamp is kept as a nullable long exactly as the row supplies it. No conversion
            /// to a date happens in this class.
            /// </summary>
            public System.Nullable<long> fDateModified { get { return Property.fDateModified; } set { Property.fDateModified = value; } }
            public bool fDispensingItem { get { return Property.fDispensingItem; } set { Property.fDispensingItem = value; } }
            #endregion

            #region Members

            /// <summary>
            /// Links this item to the next row from the same query. Select and SelectFirst set it
            /// while reading rows, and it stays null on the last item and on any instance built
            /// directly by a constructor. Items returned by Select therefore still point at their
            /// successors.
            /// </summary>
            public SearchInventoryItems Next = null;
            /// <summary>
            /// Each instance gets its own Properties record, created when the instance is built.
            /// All property accessors and all row-unpacking code write to it, so it is never null
            /// on an instance of this class.
            /// </summary>
            private Properties Property = new Properties();

            #endregion

            #region Constructors
            /// <summary>
            /// Leaves the Property record with whatever defaults Properties itself gives. Select
            /// and SelectFirst use this constructor and then fill the record column by column.
            /// </summary>
            public SearchInventoryItems()
            {
            }

            /// <summary>
            /// Every parameter is optional, so callers name only the values they need. Unlike the
            /// count methods, the defaults here are concrete values: 0 for numbers, false for
            /// flags, an empty string for most text, and null only for VendorId, fVendorName,
            /// fModifiedById and fDateModified. For example, new SearchInventoryItems(ProductId:
            /// 12) stores 12 as ProductId, null as fVendorName and an empty string as fBarcode.
            /// </summary>
            public SearchInventoryItems(System.Nullable<int> VendorId = default(System.Nullable<int>), int ProductId = 0, int InventoryItemId = 0, int fkCompanyId = 0, string fBrandDescription = "", string fProductCategoryDescription = "", string fPartNumber = "", string fBarcode = "", string fProductDescription = "", string fVendorName = null, decimal fMyCost = 0, decimal fMyPrice = 0, string fCostCalculationMethod = "", string fPriceCalculationMethod = "", decimal fQuantityOnHand = 0, decimal fMinimumQuantityReorderPoint = 0, decimal fMaximumQuantityOnHandAllowed = 0, decimal fAverageCost = 0, string fInventoryItemStatusDescription = "", decimal fReferenceCost = 0, decimal fReferencePrice = 0, decimal fMinimumPurchaseQuantity = 0, string fPurchaseUnitOfMeasure = "", decimal fMinimumSellQuantity = 0, string fSellUnitOfMeasure = "", decimal fNumberOfSellUnitsPerPurchaseUnit = 0, bool fTaxOnSell = false, bool fTaxOnBuy = false, bool fDeleted = false, decimal fSuggestedQuantityReorderPoint = 0, decimal fSuggestedMaxQuantityOnHand = 0, bool fUserLocked = false, decimal fCaseQuantity = 0, bool fMinMaxLockedByVendor = false, bool fMinPurchaseQtyLockedByVendor = false, bool fVendorSystemPart = false, bool fUserLockVisible = false, decimal fDispensingQuantity = 0, string fDispensingUnitOfMeasure = "", System.Nullable<int> fModifiedById = default(System.Nullable<int>), bool fModifiedByAudit = false, System.Nullable<long> fDateModified = default(System.Nullable<long>), bool fDispensingItem = false)
            {
                // Copies every argument straight into the record, with no validation or trimming.
                // Negative quantities or empty descriptions are stored as given.
                Property.VendorId = VendorId;
                Property.ProductId = ProductId;
                Property.InventoryItemId = InventoryItemId;
                Property.fkCompanyId = fkCompanyId;
                Property.fBrandDescription = fBrandDescription;
                Property.fProductCategoryDescription = fProductCategoryDescription;
                Property.fPartNumber = fPartNumber;
                Property.fBarcode = fBarcode;
                Property.fProductDescription = fProductDescription;
                // fVendorName is the only text argument whose default is null rather than an empty
                // string, so an item built without it reports a null vendor name.
                Property.fVendorName = fVendorName;
                Property.fMyCost = fMyCost;
                Property.fMyPrice = fMyPrice;
                Property.fCostCalculationMethod = fCostCalculationMethod;
                Property.fPriceCalculationMethod = fPriceCalculationMethod;
                Property.fQuantityOnHand = fQuantityOnHand;
                Property.fMinimumQuantityReorderPoint = fMinimumQuantityReorderPoint;
                Property.fMaximumQuantityOnHandAllowed = fMaximumQuantityOnHandAllowed;
                Property.fAverageCost = fAverageCost;
                Property.fInventoryItemStatusDescription = fInventoryItemStatusDescription;
                Property.fReferenceCost = fReferenceCost;
                Property.fReferencePrice = fReferencePrice;
                Property.fMinimumPurchaseQuantity = fMinimumPurchaseQuantity;
                Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
                Property.fMinimumSellQuantity = fMinimumSellQuantity;
                Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
                Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
                Property.fTaxOnSell = fTaxOnSell;
                Property.fTaxOnBuy = fTaxOnBuy;
                Property.fDeleted = fDeleted;
                Property.fSuggestedQuantityReorderPoint = fSuggestedQuantityReorderPoint;
                Property.fSuggestedMaxQuantityOnHand = fSuggestedMaxQuantityOnHand;
                Property.fUserLocked = fUserLocked;
                Property.fCaseQuantity = fCaseQuantity;
                Property.fMinMaxLockedByVendor = fMinMaxLockedByVendor;
                Property.fMinPurchaseQtyLockedByVendor = fMinPurchaseQtyLockedByVendor;
                Property.fVendorSystemPart = fVendorSystemPart;
                Property.fUserLockVisible = fUserLockVisible;
                Property.fDispensingQuantity = fDispensingQuantity;
                Property.fDispensingUnitOfMeasure = fDispensingUnitOfMeasure;
                Property.fModifiedById = fModifiedById;
                Property.fModifiedByAudit = fModifiedByAudit;
                Property.fDateModified = fDateModified;
                Property.fDispensingItem = fDispensingItem;
            }

            #endregion

            #region Methods

            #region GetRecordCount
            /// <summary>
            /// Counts matching rows by running GetRecordCountQuery, a query held by this class,
            /// with the same 43 filter values the Select methods take. Every filter defaults to
            /// null rather than to the constructor's concrete defaults. How a null filter affects
            /// the count is decided by that query, not by this code.
            /// </summary>
            public static int GetRecordCount(System.Nullable<int> VendorId = default(System.Nullable<int>), System.Nullable<int> ProductId = default(System.Nullable<int>), System.Nullable<int> InventoryItemId = default(System.Nullable<int>), System.Nullable<int> fkCompanyId = default(System.Nullable<int>), string fBrandDescription = null, string fProductCategoryDescription = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null, string fVendorName = null, System.Nullable<decimal> fMyCost = default(System.Nullable<decimal>), System.Nullable<decimal> fMyPrice = default(System.Nullable<decimal>), string fCostCalculationMethod = null, string fPriceCalculationMethod = null, System.Nullable<decimal> fQuantityOnHand = default(System.Nullable<decimal>), System.Nullable<decimal> fMinimumQuantityReorderPoint = default(System.Nullable<decimal>), System.Nullable<decimal> fMaximumQuantityOnHandAllowed = default(System.Nullable<decimal>), System.Nullable<decimal> fAverageCost = default(System.Nullable<decimal>), string fInventoryItemStatusDescription = null, System.Nullable<decimal> fReferenceCost = default(System.Nullable<decimal>), System.Nullable<decimal> fReferencePrice = default(System.Nullable<decimal>), System.Nullable<decimal> fMinimumPurchaseQuantity = default(System.Nullable<decimal>), string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = default(System.Nullable<decimal>), string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = default(System.Nullable<decimal>), System.Nullable<bool> fTaxOnSell = default(System.Nullable<bool>), System.Nullable<bool> fTaxOnBuy = default(System.Nullable<bool>), System.Nullable<bool> fDeleted = default(System.Nullable<bool>), System.Nullable<decimal> fSuggestedQuantityReorderPoint = default(System.Nullable<decimal>), System.Nullable<decimal> fSuggestedMaxQuantityOnHand = default(System.Nullable<decimal>), System.Nullable<bool> fUserLocked = default(System.Nullable<bool>), System.Nullable<decimal> fCaseQuantity = default(System.Nullable<decimal>), System.Nullable<bool> fMinMaxLockedByVendor = default(System.Nullable<bool>), System.Nullable<bool> fMinPurchaseQtyLockedByVendor = default(System.Nullable<bool>), System.Nullable<bool> fVendorSystemPart = default(System.Nullable<bool>), System.Nullable<bool> fUserLockVisible = default(System.Nullable<bool>), System.Nullable<decimal> fDispensingQuantity = default(System.Nullable<decimal>), string fDispensingUnitOfMeasure = null, System.Nullable<int> fModifiedById = default(System.Nullable<int>), System.Nullable<bool> fModifiedByAudit = default(System.Nullable<bool>), System.Nullable<long> fDateModified = default(System.Nullable<long>), System.Nullable<bool> fDispensingItem = default(System.Nullable<bool>))
            {
                // Starts at 0, so a query that returns no rows yields a count of 0 instead of an
                // error.
                int iCount = 0;
                // Asks for exactly one result column, typed int. The object array is positional:
                // its 43 entries follow the same order as the row columns unpacked in Select, so
                // adding or moving a filter means changing every array in this class the same way.
                List<object[]> objects = Manager.Select(GetRecordCountQuery,
                    new Type[] { typeof(int) },
                    new object[] { VendorId, ProductId, InventoryItemId, fkCompanyId, fBrandDescription, fProductCategoryDescription, fPartNumber, fBarcode, fProductDescription, fVendorName, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fInventoryItemStatusDescription, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor, fVendorSystemPart, fUserLockVisible, fDispensingQuantity, fDispensingUnitOfMeasure, fModifiedById, fModifiedByAudit, fDateModified, fDispensingItem });

                // Keeps the first column of the last row seen. With one row [42] the result is 42.
                // With rows [5] and [7] the result would be 7. The cast unboxes, so the value must
                // be a boxed int; a long or a null there throws.
                foreach (object[] o in objects) iCount = (int)o[0];
                return iCount;
            }
            /// <summary>
            /// This method returns the number of records that will be returned from a similar SelectionQuery method without 
            /// returning a result set. The query parameter is provided as there is no way to discern from CSharp which method
            // created whatever SelectionResult instance had been gotten.
            /// </summary>
            ///
            /// <param name="query"> 
            /// The original query used to create the SelectionResult passed to this method.
            /// This query must be from Manager.cs as the code depends upon the query starting
            /// with "SELECT FROM", and uses the last column name as the one to count.
            /// <strong>IT MUST CONTAIN A COLUMN WITH A PRIMARY KEY INTEGER AS THE LAST COLUMN.</strong>
            /// </param> 
            public static int GetRecordCountWithQuery(string query, System.Nullable<int> VendorId = default(System.Nullable<int>), System.Nullable<int> ProductId = default(System.Nullable<int>), System.Nullable<int> InventoryItemId = default(System.Nullable<int>), System.Nullable<int> fkCompanyId = default(System.Nullable<int>), string fBrandDescription = null, string fProductCategoryDescription = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null, string fVendorName = null, System.Nullable<decimal> fMyCost = default(System.Nullable<decimal>), System.Nullable<decimal> fMyPrice = default(System.Nullable<decimal>), string fCostCalculationMethod = null, string fPriceCalculationMethod = null, System.Nullable<decimal> fQuantityOnHand = default(System.Nullable<decimal>), System.Nullable<decimal> fMinimumQuantityReorderPoint = default(System.Nullable<decimal>), System.Nullable<decimal> fMaximumQuantityOnHandAllowed = default(System.Nullable<decimal>), System.Nullable<decimal> fAverageCost = default(System.Nullable<decimal>), string fInventoryItemStatusDescription = null, System.Nullable<decimal> fReferenceCost = default(System.Nullable<decimal>), System.Nullable<decimal> fReferencePrice = default(System.Nullable<decimal>), System.Nullable<decimal> fMinimumPurchaseQuantity = default(System.Nullable<decimal>), string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = default(System.Nullable<decimal>), string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = default(System.Nullable<decimal>), System.Nullable<bool> fTaxOnSell = default(System.Nullable<bool>), System.Nullable<bool> fTaxOnBuy = default(System.Nullable<bool>), System.Nullable<bool> fDeleted = default(System.Nullable<bool>), System.Nullable<decimal> fSuggestedQuantityReorderPoint = default(System.Nullable<decimal>), System.Nullable<decimal> fSuggestedMaxQuantityOnHand = default(System.Nullable<decimal>), System.Nullable<bool> fUserLocked = default(System.Nullable<bool>), System.Nullable<decimal> fCaseQuantity = default(System.Nullable<decimal>), System.Nullable<bool> fMinMaxLockedByVendor = default(System.Nullable<bool>), System.Nullable<bool> fMinPurchaseQtyLockedByVendor = default(System.Nullable<bool>), System.Nullable<bool> fVendorSystemPart = default(System.Nullable<bool>), System.Nullable<bool> fUserLockVisible = default(System.Nullable<bool>), System.Nullable<decimal> fDispensingQuantity = default(System.Nullable<decimal>), string fDispensingUnitOfMeasure = null, System.Nullable<int> fModifiedById = default(System.Nullable<int>), System.Nullable<bool> fModifiedByAudit = default(System.Nullable<bool>), System.Nullable<long> fDateModified = default(System.Nullable<long>), System.Nullable<bool> fDispensingItem = default(System.Nullable<bool>))
            {
                // Same as GetRecordCount except that the caller supplies the query text. The
                // parameter values are still bound in the fixed 43-entry order, so the supplied
                // query must expect them in that order.
                int iCount = 0;
                // The supplied query is passed through unchanged. The result is again read as a
                // single int column, the same contract GetRecordCount relies on.
                List<object[]> objects = Manager.Select(query,
                    new Type[] { typeof(int) },
                    new object[] { VendorId, ProductId, InventoryItemId, fkCompanyId, fBrandDescription, fProductCategoryDescription, fPartNumber, fBarcode, fProductDescription, fVendorName, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fInventoryItemStatusDescription, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor, fVendorSystemPart, fUserLockVisible, fDispensingQuantity, fDispensingUnitOfMeasure, fModifiedById, fModifiedByAudit, fDateModified, fDispensingItem });

                // As in GetRecordCount, the last row's first column wins, and an empty result
                // leaves the count at 0.
                foreach (object[] o in objects) iCount = (int)o[0];
                return iCount;
            }

            #endregion GetRecordCount

            #region Select
            /// <summary>
            /// Runs SelectQuery with the filters carried by sp and returns one item per returned
            /// row, in the order the rows arrive. sp must not be null, since its members are read
            /// right away. No rows gives an empty list, never null.
            /// </summary>
            public static List<SearchInventoryItems> Select(SelectParams sp)
            {
                // Copies each filter out of sp into a local so the parameter array below has the
                // same shape as in SelectFirst and the count methods. The values are not altered
                // on the way.
                System.Nullable<int> VendorId = sp.VendorId;
                System.Nullable<int> ProductId = sp.ProductId;
                System.Nullable<int> InventoryItemId = sp.InventoryItemId;
                System.Nullable<int> fkCompanyId = sp.fkCompanyId;
                string fBrandDescription = sp.fBrandDescription;
                string fProductCategoryDescription = sp.fProductCategoryDescription;
                string fPartNumber = sp.fPartNumber;
                string fBarcode = sp.fBarcode;
                string fProductDescription = sp.fProductDescription;
                string fVendorName = sp.fVendorName;
                System.Nullable<decimal> fMyCost = sp.fMyCost;
                System.Nullable<decimal> fMyPrice = sp.fMyPrice;
                string fCostCalculationMethod = sp.fCostCalculationMethod;
                string fPriceCalculationMethod = sp.fPriceCalculationMethod;
                System.Nullable<decimal> fQuantityOnHand = sp.fQuantityOnHand;
                System.Nullable<decimal> fMinimumQuantityReorderPoint = sp.fMinimumQuantityReorderPoint;
                System.Nullable<decimal> fMaximumQuantityOnHandAllowed = sp.fMaximumQuantityOnHandAllowed;
                System.Nullable<decimal> fAverageCost = sp.fAverageCost;
                string fInventoryItemStatusDescription = sp.fInventoryItemStatusDescription;
                System.Nullable<decimal> fReferenceCost = sp.fReferenceCost;
                System.Nullable<decimal> fReferencePrice = sp.fReferencePrice;
                System.Nullable<decimal> fMinimumPurchaseQuantity = sp.fMinimumPurchaseQuantity;
                string fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
                System.Nullable<decimal> fMinimumSellQuantity = sp.fMinimumSellQuantity;
                string fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
                System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
                System.Nullable<bool> fTaxOnSell = sp.fTaxOnSell;
                System.Nullable<bool> fTaxOnBuy = sp.fTaxOnBuy;
                System.Nullable<bool> fDeleted = sp.fDeleted;
                System.Nullable<decimal> fSuggestedQuantityReorderPoint = sp.fSuggestedQuantityReorderPoint;
                System.Nullable<decimal> fSuggestedMaxQuantityOnHand = sp.fSuggestedMaxQuantityOnHand;
                System.Nullable<bool> fUserLocked = sp.fUserLocked;
                System.Nullable<decimal> fCaseQuantity = sp.fCaseQuantity;
                System.Nullable<bool> fMinMaxLockedByVendor = sp.fMinMaxLockedByVendor;
                System.Nullable<bool> fMinPurchaseQtyLockedByVendor = sp.fMinPurchaseQtyLockedByVendor;
                System.Nullable<bool> fVendorSystemPart = sp.fVendorSystemPart;
                System.Nullable<bool> fUserLockVisible = sp.fUserLockVisible;
                System.Nullable<decimal> fDispensingQuantity = sp.fDispensingQuantity;
                string fDispensingUnitOfMeasure = sp.fDispensingUnitOfMeasure;
                System.Nullable<int> fModifiedById = sp.fModifiedById;
                System.Nullable<bool> fModifiedByAudit = sp.fModifiedByAudit;
                System.Nullable<long> fDateModified = sp.fDateModified;
                System.Nullable<bool> fDispensingItem = sp.fDispensingItem;

                // ColumnTypes describes the 43 result columns that the loop below reads by index.
                // Its order and the cast at each index must agree, or the unboxing below throws.
                List<object[]> objects = Manager.Select(SelectQuery,
                ColumnTypes,
                new object[] { VendorId, ProductId, InventoryItemId, fkCompanyId, fBrandDescription, fProductCategoryDescription, fPartNumber, fBarcode, fProductDescription, fVendorName, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fInventoryItemStatusDescription, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor, fVendorSystemPart, fUserLockVisible, fDispensingQuantity, fDispensingUnitOfMeasure, fModifiedById, fModifiedByAudit, fDateModified, fDispensingItem });

                // preHead ends up holding the first item built, and current holds the most
                // recently built one. Both stay null when the query returns no rows.
                SearchInventoryItems preHead = null;
                SearchInventoryItems current = null;

                foreach (object[] o in objects)
                {
                    // The first row creates the head item. Each later row creates a new item and
                    // hangs it on the previous item's Next. For three rows the result is A, then
                    // A.Next = B, then B.Next = C, with C.Next left null.
                    if (current == null)
                    {
                        preHead = new SearchInventoryItems();
                        current = preHead;
                    }
                    else
                    {
                        current.Next = new SearchInventoryItems();
                        current = current.Next;
                    }
                    // Columns are read strictly by position, from 0 to 42. Only positions 0, 39
                    // and 41 are cast to nullable types. Every other numeric or flag column is
                    // unboxed to a plain int, decimal or bool, so the row must hold a value of
                    // exactly that type there.
                    current.Property.VendorId = (System.Nullable<int>)o[0];
                    // A null or a differently typed number in an int column throws during
                    // unboxing, because unboxing needs the exact boxed type. Text columns may be
                    // null, since the string casts accept null.
                    current.Property.ProductId = (int)o[1];
                    current.Property.InventoryItemId = (int)o[2];
                    current.Property.fkCompanyId = (int)o[3];
                    current.Property.fBrandDescription = (string)o[4];
                    current.Property.fProductCategoryDescription = (string)o[5];
                    current.Property.fPartNumber = (string)o[6];
                    current.Property.fBarcode = (string)o[7];
                    current.Property.fProductDescription = (string)o[8];
                    current.Property.fVendorName = (string)o[9];
                    current.Property.fMyCost = (decimal)o[10];
                    current.Property.fMyPrice = (decimal)o[11];
                    current.Property.fCostCalculationMethod = (string)o[12];
                    current.Property.fPriceCalculationMethod = (string)o[13];
                    current.Property.fQuantityOnHand = (decimal)o[14];
                    current.Property.fMinimumQuantityReorderPoint = (decimal)o[15];
                    current.Property.fMaximumQuantityOnHandAllowed = (decimal)o[16];
                    current.Property.fAverageCost = (decimal)o[17];
                    current.Property.fInventoryItemStatusDescription = (string)o[18];
                    current.Property.fReferenceCost = (decimal)o[19];
                    current.Property.fReferencePrice = (decimal)o[20];
                    current.Property.fMinimumPurchaseQuantity = (decimal)o[21];
                    current.Property.fPurchaseUnitOfMeasure = (string)o[22];
                    current.Property.fMinimumSellQuantity = (decimal)o[23];
                    current.Property.fSellUnitOfMeasure = (string)o[24];
                    current.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)o[25];
                    current.Property.fTaxOnSell = (bool)o[26];
                    current.Property.fTaxOnBuy = (bool)o[27];
                    current.Property.fDeleted = (bool)o[28];
                    current.Property.fSuggestedQuantityReorderPoint = (decimal)o[29];
                    current.Property.fSuggestedMaxQuantityOnHand = (decimal)o[30];
                    current.Property.fUserLocked = (bool)o[31];
                    current.Property.fCaseQuantity = (decimal)o[32];
                    current.Property.fMinMaxLockedByVendor = (bool)o[33];
                    current.Property.fMinPurchaseQtyLockedByVendor = (bool)o[34];
                    current.Property.fVendorSystemPart = (bool)o[35];
                    current.Property.fUserLockVisible = (bool)o[36];
                    current.Property.fDispensingQuantity = (decimal)o[37];
                    current.Property.fDispensingUnitOfMeasure = (string)o[38];
                    // fModifiedById and fDateModified accept null, so rows without modification
                    // data still load.
                    current.Property.fModifiedById = (System.Nullable<int>)o[39];
                    current.Property.fModifiedByAudit = (bool)o[40];
                    current.Property.fDateModified = (System.Nullable<long>)o[41];
                    current.Property.fDispensingItem = (bool)o[42];
                }

                // Walks the Next chain from the head and collects each node. The list holds the
                // same objects as the chain, so each item's Next still leads to the item after it
                // in the list.
                List<SearchInventoryItems> result = new List<SearchInventoryItems>();
                // The walk moves the local preHead forward and ends when it reaches the null Next
                // of the last node. With no rows, preHead is already null and the loop does not
                // run.
                for (; preHead != null; preHead = preHead.Next)
                {
                    result.Add(preHead);
                }

                // The returned list keeps the database row order, because nodes were appended in
                // the order the rows were read.
                return result;

            }
            #endregion Select

            #region SelectFirst
            /// <summary>
            /// Takes the same 43 filters as direct optional arguments, all defaulting to null, and
            /// runs the same SelectQuery that Select uses. It returns the first item rather than a
            /// list.
            /// </summary>
            public static SearchInventoryItems SelectFirst(System.Nullable<int> VendorId = default(System.Nullable<int>), System.Nullable<int> ProductId = default(System.Nullable<int>), System.Nullable<int> InventoryItemId = default(System.Nullable<int>), System.Nullable<int> fkCompanyId = default(System.Nullable<int>), string fBrandDescription = null, string fProductCategoryDescription = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null, string fVendorName = null, System.Nullable<decimal> fMyCost = default(System.Nullable<decimal>), System.Nullable<decimal> fMyPrice = default(System.Nullable<decimal>), string fCostCalculationMethod = null, string fPriceCalculationMethod = null, System.Nullable<decimal> fQuantityOnHand = default(System.Nullable<decimal>), System.Nullable<decimal> fMinimumQuantityReorderPoint = default(System.Nullable<decimal>), System.Nullable<decimal> fMaximumQuantityOnHandAllowed = default(System.Nullable<decimal>), System.Nullable<decimal> fAverageCost = default(System.Nullable<decimal>), string fInventoryItemStatusDescription = null, System.Nullable<decimal> fReferenceCost = default(System.Nullable<decimal>), System.Nullable<decimal> fReferencePrice = default(System.Nullable<decimal>), System.Nullable<decimal> fMinimumPurchaseQuantity = default(System.Nullable<decimal>), string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = default(System.Nullable<decimal>), string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = default(System.Nullable<decimal>), System.Nullable<bool> fTaxOnSell = default(System.Nullable<bool>), System.Nullable<bool> fTaxOnBuy = default(System.Nullable<bool>), System.Nullable<bool> fDeleted = default(System.Nullable<bool>), System.Nullable<decimal> fSuggestedQuantityReorderPoint = default(System.Nullable<decimal>), System.Nullable<decimal> fSuggestedMaxQuantityOnHand = default(System.Nullable<decimal>), System.Nullable<bool> fUserLocked = default(System.Nullable<bool>), System.Nullable<decimal> fCaseQuantity = default(System.Nullable<decimal>), System.Nullable<bool> fMinMaxLockedByVendor = default(System.Nullable<bool>), System.Nullable<bool> fMinPurchaseQtyLockedByVendor = default(System.Nullable<bool>), System.Nullable<bool> fVendorSystemPart = default(System.Nullable<bool>), System.Nullable<bool> fUserLockVisible = default(System.Nullable<bool>), System.Nullable<decimal> fDispensingQuantity = default(System.Nullable<decimal>), string fDispensingUnitOfMeasure = null, System.Nullable<int> fModifiedById = default(System.Nullable<int>), System.Nullable<bool> fModifiedByAudit = default(System.Nullable<bool>), System.Nullable<long> fDateModified = default(System.Nullable<long>), System.Nullable<bool> fDispensingItem = default(System.Nullable<bool>))
            {

                // Every matching row is still fetched and turned into an item here, not only the
                // first one.
                List<object[]> objects = Manager.Select(SelectQuery,
                    ColumnTypes,
                    new object[] { VendorId, ProductId, InventoryItemId, fkCompanyId, fBrandDescription, fProductCategoryDescription, fPartNumber, fBarcode, fProductDescription, fVendorName, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fInventoryItemStatusDescription, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor, fVendorSystemPart, fUserLockVisible, fDispensingQuantity, fDispensingUnitOfMeasure, fModifiedById, fModifiedByAudit, fDateModified, fDispensingItem });

                // Chain building and column unpacking repeat the Select loop exactly, so changes
                // to columns or casts must be made in both places.
                SearchInventoryItems preHead = null;
                SearchInventoryItems current = null;

                foreach (object[] o in objects)
                {
                    if (current == null)
                    {
                        preHead = new SearchInventoryItems();
                        current = preHead;
                    }
                    else
                    {
                        current.Next = new SearchInventoryItems();
                        current = current.Next;
                    }
                    // Same positional unpacking as in Select: indices 0 through 42, with only 0,
                    // 39 and 41 treated as nullable.
                    current.Property.VendorId = (System.Nullable<int>)o[0];
                    current.Property.ProductId = (int)o[1];
                    current.Property.InventoryItemId = (int)o[2];
                    current.Property.fkCompanyId = (int)o[3];
                    current.Property.fBrandDescription = (string)o[4];
                    current.Property.fProductCategoryDescription = (string)o[5];
                    current.Property.fPartNumber = (string)o[6];
                    current.Property.fBarcode = (string)o[7];
                    current.Property.fProductDescription = (string)o[8];
                    current.Property.fVendorName = (string)o[9];
                    current.Property.fMyCost = (decimal)o[10];
                    current.Property.fMyPrice = (decimal)o[11];
                    current.Property.fCostCalculationMethod = (string)o[12];
                    current.Property.fPriceCalculationMethod = (string)o[13];
                    current.Property.fQuantityOnHand = (decimal)o[14];
                    current.Property.fMinimumQuantityReorderPoint = (decimal)o[15];
                    current.Property.fMaximumQuantityOnHandAllowed = (decimal)o[16];
                    current.Property.fAverageCost = (decimal)o[17];
                    current.Property.fInventoryItemStatusDescription = (string)o[18];
                    current.Property.fReferenceCost = (decimal)o[19];
                    current.Property.fReferencePrice = (decimal)o[20];
                    current.Property.fMinimumPurchaseQuantity = (decimal)o[21];
                    current.Property.fPurchaseUnitOfMeasure = (string)o[22];
                    current.Property.fMinimumSellQuantity = (decimal)o[23];
                    current.Property.fSellUnitOfMeasure = (string)o[24];
                    current.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)o[25];
                    current.Property.fTaxOnSell = (bool)o[26];
                    current.Property.fTaxOnBuy = (bool)o[27];
                    current.Property.fDeleted = (bool)o[28];
                    current.Property.fSuggestedQuantityReorderPoint = (decimal)o[29];
                    current.Property.fSuggestedMaxQuantityOnHand = (decimal)o[30];
                    current.Property.fUserLocked = (bool)o[31];
                    current.Property.fCaseQuantity = (decimal)o[32];
                    current.Property.fMinMaxLockedByVendor = (bool)o[33];
                    current.Property.fMinPurchaseQtyLockedByVendor = (bool)o[34];
                    current.Property.fVendorSystemPart = (bool)o[35];
                    current.Property.fUserLockVisible = (bool)o[36];
                    current.Property.fDispensingQuantity = (decimal)o[37];
                    current.Property.fDispensingUnitOfMeasure = (string)o[38];
                    current.Property.fModifiedById = (System.Nullable<int>)o[39];
                    current.Property.fModifiedByAudit = (bool)o[40];
                    current.Property.fDateModified = (System.Nullable<long>)o[41];
                    current.Property.fDispensingItem = (bool)o[42];
                }

                // Returns the head of the chain, so the caller can still reach the later rows
                // through Next. When the query returns nothing, the result is null, not an empty
                // item.
                if (preHead != null) return preHead;
                return null;
            }
            #endregion SelectFirst

            #endregion Methods
        }
    }
}

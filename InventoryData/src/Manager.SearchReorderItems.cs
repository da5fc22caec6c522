/*
 * Finds inventory items that need reordering, meaning those whose quantity on hand is at or below
 * their reorder point or at or below zero, and holds each one as a record. The record joins
 * product, brand, category, item status and, where there is one, the default vendor. Each record
 * keeps its values in a private Properties object, and every public property reads or writes that
 * object directly. Records can be chained through Next, while Items and BindingListItems give a
 * list and a bindable view that are created on first use. SelectQuery and GetRecordCountQuery
 * share one subquery and the same 29 optional equality filters, so they must change together.
 */
namespace InventoryData
{
    public partial class Manager
    {
        public partial class SearchReorderItems : MVC.Model, ISearchReorderItems
        {
            /// <summary>
            /// Gives the list held in Property and never returns null, because an empty list is
            /// created and kept on the first read. Later reads return that same list instance, so
            /// items added through it stay with this record.
            /// </summary>
            public System.Collections.Generic.List<SearchReorderItems> Items {
                get {
                    // Property.Items starts out null, so this check creates it only once, and
                    // callers can add to the list without checking for null first.
                    if (Property.Items == null) Property.Items = new System.Collections.Generic.List<SearchReorderItems>();
                    return Property.Items;
                }
            }
            
            /// <summary>
            /// Gives a bindable view built over Items. The view is created on the first read and
            /// cached in Property, so later reads return the same view object.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<SearchReorderItems> BindingListItems {
                get {
                    // Reading Items here also creates the backing list if it does not exist yet,
                    // so the view is tied to the list instance that exists when the view is first
                    // read.
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchReorderItems>(Items);
                    return Property.BindingListItems;
                }
            }       
                        
    
            /// <summary>
            /// Gets or sets the VendorId
            /// Allow Nulls - YES
            /// </summary>
            public System.Nullable<int> VendorId {
                // VendorId is nullable because the query reaches tblVendor through a LEFT OUTER
                // JOIN. An inventory item with no matching default vendor still appears in the
                // results, with a null VendorId here.
                get {
                    return Property.VendorId;	
                }
                set {
                    // This setter, like every setter in this class, stores the value in Property
                    // as given. It does no validation, conversion or event raising of its own.
                    Property.VendorId = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the ProductId
            /// Allow Nulls - no
            /// </summary>
            public int ProductId {
                // ProductId comes through an INNER JOIN between tblProduct and tblInventoryItem,
                // so every returned row has a product and this value is never null.
                get {
                    return Property.ProductId;	
                }
                set {
                    Property.ProductId = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the InventoryItemId
            /// Allow Nulls - no
            /// </summary>
            public int InventoryItemId {
                // InventoryItemId identifies the tblInventoryItem row. Most of the other quantity,
                // cost and price fields are read from that same row.
                get {
                    return Property.InventoryItemId;	
                }
                set {
                    Property.InventoryItemId = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fkCompanyId
            /// Allow Nulls - no
            /// </summary>
            public int fkCompanyId {
                // fkCompanyId is read from tblInventoryItem, and filter placeholder {3} in both
                // queries matches it. A null value for that placeholder returns items from every
                // company.
                get {
                    return Property.fkCompanyId;	
                }
                set {
                    Property.fkCompanyId = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fBrandDescription
            /// Allow Nulls - YES
            /// </summary>
            public string fBrandDescription {
                // Brand, category and item status are all joined with INNER JOIN. An item whose
                // product has no matching brand, category or status row is left out of the
                // results, rather than appearing with a null description.
                get {
                    return Property.fBrandDescription;	
                }
                set {
                    Property.fBrandDescription = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fProductCategoryDescription
            /// Allow Nulls - YES
            /// </summary>
            public string fProductCategoryDescription {
                get {
                    return Property.fProductCategoryDescription;	
                }
                set {
                    Property.fProductCategoryDescription = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fPartNumber
            /// Allow Nulls - YES
            /// </summary>
            public string fPartNumber {
                // fPartNumber is read from tblProduct and not from the inventory item, so all
                // inventory items of one product show the same part number.
                get {
                    return Property.fPartNumber;	
                }
                set {
                    Property.fPartNumber = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fBarcode
            /// Allow Nulls - YES
            /// </summary>
            public string fBarcode {
                get {
                    return Property.fBarcode;	
                }
                set {
                    Property.fBarcode = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fProductDescription
            /// Allow Nulls - YES
            /// </summary>
            public string fProductDescription {
                get {
                    return Property.fProductDescription;	
                }
                set {
                    Property.fProductDescription = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fVendorName
            /// Allow Nulls - YES
            /// </summary>
            public string fVendorName {
                // fVendorName comes from the same outer join as VendorId and is null whenever
                // VendorId is null.
                get {
                    return Property.fVendorName;	
                }
                set {
                    Property.fVendorName = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fMyCost
            /// Allow Nulls - no
            /// </summary>
            public decimal fMyCost {
                // fMyCost is returned exactly as stored in tblInventoryItem. Nothing here derives
                // it from fCostCalculationMethod or fAverageCost.
                get {
                    return Property.fMyCost;	
                }
                set {
                    Property.fMyCost = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fMyPrice
            /// Allow Nulls - no
            /// </summary>
            public decimal fMyPrice {
                get {
                    return Property.fMyPrice;	
                }
                set {
                    Property.fMyPrice = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fCostCalculationMethod
            /// Allow Nulls - YES
            /// </summary>
            public string fCostCalculationMethod {
                get {
                    return Property.fCostCalculationMethod;	
                }
                set {
                    Property.fCostCalculationMethod = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fPriceCalculationMethod
            /// Allow Nulls - YES
            /// </summary>
            public string fPriceCalculationMethod {
                get {
                    return Property.fPriceCalculationMethod;	
                }
                set {
                    Property.fPriceCalculationMethod = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fQuantityOnHand
            /// Allow Nulls - no
            /// </summary>
            public decimal fQuantityOnHand {
                // fQuantityOnHand drives the selection. A row is included when it is at or below
                // fMinimumQuantityReorderPoint, or at or below zero. For example, 3 on hand with a
                // reorder point of 5 is included. 7 on hand with a reorder point of 5 is left out.
                // 0 on hand with a reorder point of -2 is still included through the zero check.
                get {
                    return Property.fQuantityOnHand;	
                }
                set {
                    Property.fQuantityOnHand = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fMinimumQuantityReorderPoint
            /// Allow Nulls - no
            /// </summary>
            public decimal fMinimumQuantityReorderPoint {
                // Because the comparison uses <=, an item sitting exactly at its reorder point (5
                // on hand, point 5) is already listed for reordering.
                get {
                    return Property.fMinimumQuantityReorderPoint;	
                }
                set {
                    Property.fMinimumQuantityReorderPoint = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fMaximumQuantityOnHandAllowed
            /// Allow Nulls - no
            /// </summary>
            public decimal fMaximumQuantityOnHandAllowed {
                // fMaximumQuantityOnHandAllowed is only carried through. Neither query uses it to
                // decide which items are listed.
                get {
                    return Property.fMaximumQuantityOnHandAllowed;	
                }
                set {
                    Property.fMaximumQuantityOnHandAllowed = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fAverageCost
            /// Allow Nulls - no
            /// </summary>
            public decimal fAverageCost {
                get {
                    return Property.fAverageCost;	
                }
                set {
                    Property.fAverageCost = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fInventoryItemStatusDescription
            /// Allow Nulls - YES
            /// </summary>
            public string fInventoryItemStatusDescription {
                // fInventoryItemStatusDescription is the description text from
                // tblInventoryItemStatus, found through fkInventoryItemStatusId. Placeholder {18}
                // filters on this text, not on the status id.
                get {
                    return Property.fInventoryItemStatusDescription;	
                }
                set {
                    Property.fInventoryItemStatusDescription = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fReferenceCost
            /// Allow Nulls - no
            /// </summary>
            public decimal fReferenceCost {
                get {
                    return Property.fReferenceCost;	
                }
                set {
                    Property.fReferenceCost = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fReferencePrice
            /// Allow Nulls - no
            /// </summary>
            public decimal fReferencePrice {
                get {
                    return Property.fReferencePrice;	
                }
                set {
                    Property.fReferencePrice = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fMinimumPurchaseQuantity
            /// Allow Nulls - no
            /// </summary>
            public decimal fMinimumPurchaseQuantity {
                get {
                    return Property.fMinimumPurchaseQuantity;	
                }
                set {
                    Property.fMinimumPurchaseQuantity = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fPurchaseUnitOfMeasure
            /// Allow Nulls - YES
            /// </summary>
            public string fPurchaseUnitOfMeasure {
                get {
                    return Property.fPurchaseUnitOfMeasure;	
                }
                set {
                    Property.fPurchaseUnitOfMeasure = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fMinimumSellQuantity
            /// Allow Nulls - no
            /// </summary>
            public decimal fMinimumSellQuantity {
                get {
                    return Property.fMinimumSellQuantity;	
                }
                set {
                    Property.fMinimumSellQuantity = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fSellUnitOfMeasure
            /// Allow Nulls - YES
            /// </summary>
            public string fSellUnitOfMeasure {
                get {
                    return Property.fSellUnitOfMeasure;	
                }
                set {
                    Property.fSellUnitOfMeasure = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fNumberOfSellUnitsPerPurchaseUnit
            /// Allow Nulls - no
            /// </summary>
            public decimal fNumberOfSellUnitsPerPurchaseUnit {
                // fNumberOfSellUnitsPerPurchaseUnit is passed through unchanged. No quantity in
                // this class is converted between purchase and sell units.
                get {
                    return Property.fNumberOfSellUnitsPerPurchaseUnit;	
                }
                set {
                    Property.fNumberOfSellUnitsPerPurchaseUnit = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fTaxOnSell
            /// Allow Nulls - no
            /// </summary>
            public bool fTaxOnSell {
                // The bool flags fTaxOnSell, fTaxOnBuy and fDeleted use placeholders {26} to {28}.
                // As with the other columns, a null placeholder means no filter on that flag.
                get {
                    return Property.fTaxOnSell;	
                }
                set {
                    Property.fTaxOnSell = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fTaxOnBuy
            /// Allow Nulls - no
            /// </summary>
            public bool fTaxOnBuy {
                get {
                    return Property.fTaxOnBuy;	
                }
                set {
                    Property.fTaxOnBuy = value;
                }
            }
    
    
            /// <summary>
            /// Gets or sets the fDeleted
            /// Allow Nulls - no
            /// </summary>
            public bool fDeleted {
                // The subquery does not exclude deleted inventory items. They appear in the
                // results unless placeholder {28} is set to filter on fDeleted.
                get {
                    return Property.fDeleted;	
                }
                set {
                    Property.fDeleted = value;
                }
            }
    
    
            /// <summary>
            /// Next points to the following record when records are chained, and null marks the end
            /// of the chain. A new record starts with no successor.
            /// </summary>
            public SearchReorderItems Next = null;
            
            /// <summary>
            /// The inner subquery, aliased A, applies the fixed reorder condition. The outer WHERE
            /// then applies 29 optional filters, where placeholder {n} pairs with the n-th selected
            /// column, from {0} for VendorId to {28} for fDeleted. Each filter has the form "{n} is
            /// null OR column = {n}", so a null value turns that filter off. This also means a null
            /// value cannot be used to look for rows where the column itself is null. Reordering
            /// the SELECT list or the placeholders breaks this pairing.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[VendorId]
,[ProductId]
,[InventoryItemId]
,[fkCompanyId]
,[fBrandDescription]
,[fProductCategoryDescription]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
,[fVendorName]
,[fMyCost]
,[fMyPrice]
,[fCostCalculationMethod]
,[fPriceCalculationMethod]
,[fQuantityOnHand]
,[fMinimumQuantityReorderPoint]
,[fMaximumQuantityOnHandAllowed]
,[fAverageCost]
,[fInventoryItemStatusDescription]
,[fReferenceCost]
,[fReferencePrice]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[fTaxOnSell]
,[fTaxOnBuy]
,[fDeleted]
FROM
(SELECT tblVendor.VendorId, tblProduct.ProductId, tblInventoryItem.InventoryItemId, tblInventoryItem.fkCompanyId, tblBrand.fBrandDescription, tblProductCategory.fProductCategoryDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblVendor.fVendorName, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCostCalculationMethod, tblInventoryItem.fPriceCalculationMethod, tblInventoryItem.fQuantityOnHand, tblInventoryItem.fMinimumQuantityReorderPoint, tblInventoryItem.fMaximumQuantityOnHandAllowed, tblInventoryItem.fAverageCost, tblInventoryItemStatus.fInventoryItemStatusDescription, tblInventoryItem.fReferenceCost, tblInventoryItem.fReferencePrice, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblInventoryItem.fTaxOnSell, tblInventoryItem.fTaxOnBuy, tblInventoryItem.fDeleted FROM tblProduct INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId WHERE (tblInventoryItem.fQuantityOnHand <= tblInventoryItem.fMinimumQuantityReorderPoint) OR (tblInventoryItem.fQuantityOnHand <= 0)) A
WHERE
({0} is null OR [VendorId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [InventoryItemId] = {2})
 AND ({3} is null OR [fkCompanyId] = {3})
 AND ({4} is null OR [fBrandDescription] = {4})
 AND ({5} is null OR [fProductCategoryDescription] = {5})
 AND ({6} is null OR [fPartNumber] = {6})
 AND ({7} is null OR [fBarcode] = {7})
 AND ({8} is null OR [fProductDescription] = {8})
 AND ({9} is null OR [fVendorName] = {9})
 AND ({10} is null OR [fMyCost] = {10})
 AND ({11} is null OR [fMyPrice] = {11})
 AND ({12} is null OR [fCostCalculationMethod] = {12})
 AND ({13} is null OR [fPriceCalculationMethod] = {13})
 AND ({14} is null OR [fQuantityOnHand] = {14})
 AND ({15} is null OR [fMinimumQuantityReorderPoint] = {15})
 AND ({16} is null OR [fMaximumQuantityOnHandAllowed] = {16})
 AND ({17} is null OR [fAverageCost] = {17})
 AND ({18} is null OR [fInventoryItemStatusDescription] = {18})
 AND ({19} is null OR [fReferenceCost] = {19})
 AND ({20} is null OR [fReferencePrice] = {20})
 AND ({21} is null OR [fMinimumPurchaseQuantity] = {21})
 AND ({22} is null OR [fPurchaseUnitOfMeasure] = {22})
 AND ({23} is null OR [fMinimumSellQuantity] = {23})
 AND ({24} is null OR [fSellUnitOfMeasure] = {24})
 AND ({25} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {25})
 AND ({26} is null OR [fTaxOnSell] = {26})
 AND ({27} is null OR [fTaxOnBuy] = {27})
 AND ({28} is null OR [fDeleted] = {28})
";
            /// <summary>
            /// Repeats the subquery and the 29 filters of SelectQuery exactly but returns only
            /// COUNT(*). Any change to the joins, the reorder condition or the filter order must be
            /// made in both queries, or the count will no longer match the rows selected.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblVendor.VendorId, tblProduct.ProductId, tblInventoryItem.InventoryItemId, tblInventoryItem.fkCompanyId, tblBrand.fBrandDescription, tblProductCategory.fProductCategoryDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblVendor.fVendorName, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCostCalculationMethod, tblInventoryItem.fPriceCalculationMethod, tblInventoryItem.fQuantityOnHand, tblInventoryItem.fMinimumQuantityReorderPoint, tblInventoryItem.fMaximumQuantityOnHandAllowed, tblInventoryItem.fAverageCost, tblInventoryItemStatus.fInventoryItemStatusDescription, tblInventoryItem.fReferenceCost, tblInventoryItem.fReferencePrice, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblInventoryItem.fTaxOnSell, tblInventoryItem.fTaxOnBuy, tblInventoryItem.fDeleted FROM tblProduct INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId WHERE (tblInventoryItem.fQuantityOnHand <= tblInventoryItem.fMinimumQuantityReorderPoint) OR (tblInventoryItem.fQuantityOnHand <= 0)) A
WHERE
({0} is null OR [VendorId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [InventoryItemId] = {2})
 AND ({3} is null OR [fkCompanyId] = {3})
 AND ({4} is null OR [fBrandDescription] = {4})
 AND ({5} is null OR [fProductCategoryDescription] = {5})
 AND ({6} is null OR [fPartNumber] = {6})
 AND ({7} is null OR [fBarcode] = {7})
 AND ({8} is null OR [fProductDescription] = {8})
 AND ({9} is null OR [fVendorName] = {9})
 AND ({10} is null OR [fMyCost] = {10})
 AND ({11} is null OR [fMyPrice] = {11})
 AND ({12} is null OR [fCostCalculationMethod] = {12})
 AND ({13} is null OR [fPriceCalculationMethod] = {13})
 AND ({14} is null OR [fQuantityOnHand] = {14})
 AND ({15} is null OR [fMinimumQuantityReorderPoint] = {15})
 AND ({16} is null OR [fMaximumQuantityOnHandAllowed] = {16})
 AND ({17} is null OR [fAverageCost] = {17})
 AND ({18} is null OR [fInventoryItemStatusDescription] = {18})
 AND ({19} is null OR [fReferenceCost] = {19})
 AND ({20} is null OR [fReferencePrice] = {20})
 AND ({21} is null OR [fMinimumPurchaseQuantity] = {21})
 AND ({22} is null OR [fPurchaseUnitOfMeasure] = {22})
 AND ({23} is null OR [fMinimumSellQuantity] = {23})
 AND ({24} is null OR [fSellUnitOfMeasure] = {24})
 AND ({25} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {25})
 AND ({26} is null OR [fTaxOnSell] = {26})
 AND ({27} is null OR [fTaxOnBuy] = {27})
 AND ({28} is null OR [fDeleted] = {28})
";
            
            /// <summary>
            /// Property holds all of this record's values and is created with the record, so the
            /// property accessors above never see a null Property. Each record has its own
            /// instance.
            /// </summary>
            private Properties Property = new Properties();
    
                    /// <summary>
                    /// The constructor has nothing to do, because Property is already set by its
                    /// field initializer before the constructor body runs.
                    /// </summary>
                    public SearchReorderItems() {
                    }
        }
    }
}

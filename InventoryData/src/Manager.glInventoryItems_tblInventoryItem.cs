/*
 * Loads, filters and counts inventory items, each joined to its product and that product's
 * category, and holds one item's values for data binding. Each public property and the full
 * constructor read and write a single Properties holder, which also keeps a lazily built list of
 * items and a binding view over that list. The static methods pass 33 filter values to
 * Manager.Select in placeholder order, with either SelectQuery, the count query or a query the
 * caller supplies. Select turns the returned row arrays into a chain of tblInventoryItem records
 * linked through Next. It then copies that chain into a list and clears NeedsCommit on each record
 * before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


namespace InventoryData
{
	public partial class Manager
	{
        public partial class glInventoryItems_tblInventoryItem : MVC.Model, IglInventoryItems_tblInventoryItem
        {
            /// <summary>
            /// Items are read from tblInventoryItem inner-joined to tblProduct and
            /// tblProductCategory, so an item with no matching product or no matching category is
            /// never returned. The inner select renames four joined columns with the srch prefix so
            /// the outer WHERE can filter on them by the same names as the item's own columns.
            /// </summary>
            internal const string SelectQuery =
@"
SELECT
[InventoryItemId]
,[fkCompanyId]
,[fkProductId]
,[fkDefaultVendorId]
,[fkInventoryItemStatusId]
,[fMyCost]
,[fMyPrice]
,[fCostCalculationMethod]
,[fPriceCalculationMethod]
,[fQuantityOnHand]
,[fMinimumQuantityReorderPoint]
,[fMaximumQuantityOnHandAllowed]
,[fAverageCost]
,[fReferenceCost]
,[fReferencePrice]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[srchPartNumber]
,[srchBarcode]
,[srchProductDescription]
,[srchProductCategoryDescription]
,[fTaxOnSell]
,[fTaxOnBuy]
,[fDeleted]
,[fSuggestedQuantityReorderPoint]
,[fSuggestedMaxQuantityOnHand]
,[fUserLocked]
,[fCaseQuantity]
,[fMinMaxLockedByVendor]
,[fMinPurchaseQtyLockedByVendor]
FROM
(SELECT tblInventoryItem.InventoryItemId, tblInventoryItem.fkCompanyId, tblInventoryItem.fkProductId, tblInventoryItem.fkDefaultVendorId, tblInventoryItem.fkInventoryItemStatusId, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCostCalculationMethod, tblInventoryItem.fPriceCalculationMethod, tblInventoryItem.fQuantityOnHand, tblInventoryItem.fMinimumQuantityReorderPoint, tblInventoryItem.fMaximumQuantityOnHandAllowed, tblInventoryItem.fAverageCost, tblInventoryItem.fReferenceCost, tblInventoryItem.fReferencePrice, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblProduct.fPartNumber AS srchPartNumber, tblInventoryItem.fBarcode AS srchBarcode, tblProduct.fProductDescription AS srchProductDescription, tblProductCategory.fProductCategoryDescription AS srchProductCategoryDescription, tblInventoryItem.fTaxOnSell, tblInventoryItem.fTaxOnBuy, tblInventoryItem.fDeleted, tblInventoryItem.fSuggestedQuantityReorderPoint, tblInventoryItem.fSuggestedMaxQuantityOnHand, tblInventoryItem.fUserLocked, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor FROM tblInventoryItem INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId) A
WHERE
({0} is null OR [InventoryItemId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fkDefaultVendorId] = {3})
 AND ({4} is null OR [fkInventoryItemStatusId] = {4})
 AND ({5} is null OR [fMyCost] = {5})
 AND ({6} is null OR [fMyPrice] = {6})
 AND ({7} is null OR [fCostCalculationMethod] = {7})
 AND ({8} is null OR [fPriceCalculationMethod] = {8})
 AND ({9} is null OR [fQuantityOnHand] = {9})
 AND ({10} is null OR [fMinimumQuantityReorderPoint] = {10})
 AND ({11} is null OR [fMaximumQuantityOnHandAllowed] = {11})
 AND ({12} is null OR [fAverageCost] = {12})
 AND ({13} is null OR [fReferenceCost] = {13})
 AND ({14} is null OR [fReferencePrice] = {14})
 AND ({15} is null OR [fMinimumPurchaseQuantity] = {15})
 AND ({16} is null OR [fPurchaseUnitOfMeasure] = {16})
 AND ({17} is null OR [fMinimumSellQuantity] = {17})
 AND ({18} is null OR [fSellUnitOfMeasure] = {18})
 AND ({19} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {19})
 AND ({20} is null OR [srchPartNumber] = {20})
 AND ({21} is null OR [srchBarcode] = {21})
 AND ({22} is null OR [srchProductDescription] = {22})
 AND ({23} is null OR [srchProductCategoryDescription] = {23})
 AND ({24} is null OR [fTaxOnSell] = {24})
 AND ({25} is null OR [fTaxOnBuy] = {25})
 AND ({26} is null OR [fDeleted] = {26})
 AND ({27} is null OR [fSuggestedQuantityReorderPoint] = {27})
 AND ({28} is null OR [fSuggestedMaxQuantityOnHand] = {28})
 AND ({29} is null OR [fUserLocked] = {29})
 AND ({30} is null OR [fCaseQuantity] = {30})
 AND ({31} is null OR [fMinMaxLockedByVendor] = {31})
 AND ({32} is null OR [fMinPurchaseQtyLockedByVendor] = {32})
";

            /// <summary>
            /// This must keep the same FROM and WHERE as SelectQuery, placeholder for placeholder.
            /// That way a count made with a set of filters equals the number of rows Select returns
            /// for the same filters.
            /// </summary>
            internal const string GetRecordCountQuery =
@"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblInventoryItem.InventoryItemId, tblInventoryItem.fkCompanyId, tblInventoryItem.fkProductId, tblInventoryItem.fkDefaultVendorId, tblInventoryItem.fkInventoryItemStatusId, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCostCalculationMethod, tblInventoryItem.fPriceCalculationMethod, tblInventoryItem.fQuantityOnHand, tblInventoryItem.fMinimumQuantityReorderPoint, tblInventoryItem.fMaximumQuantityOnHandAllowed, tblInventoryItem.fAverageCost, tblInventoryItem.fReferenceCost, tblInventoryItem.fReferencePrice, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblProduct.fPartNumber AS srchPartNumber, tblInventoryItem.fBarcode AS srchBarcode, tblProduct.fProductDescription AS srchProductDescription, tblProductCategory.fProductCategoryDescription AS srchProductCategoryDescription, tblInventoryItem.fTaxOnSell, tblInventoryItem.fTaxOnBuy, tblInventoryItem.fDeleted, tblInventoryItem.fSuggestedQuantityReorderPoint, tblInventoryItem.fSuggestedMaxQuantityOnHand, tblInventoryItem.fUserLocked, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor FROM tblInventoryItem INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId) A
WHERE
({0} is null OR [InventoryItemId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fkDefaultVendorId] = {3})
 AND ({4} is null OR [fkInventoryItemStatusId] = {4})
 AND ({5} is null OR [fMyCost] = {5})
 AND ({6} is null OR [fMyPrice] = {6})
 AND ({7} is null OR [fCostCalculationMethod] = {7})
 AND ({8} is null OR [fPriceCalculationMethod] = {8})
 AND ({9} is null OR [fQuantityOnHand] = {9})
 AND ({10} is null OR [fMinimumQuantityReorderPoint] = {10})
 AND ({11} is null OR [fMaximumQuantityOnHandAllowed] = {11})
 AND ({12} is null OR [fAverageCost] = {12})
 AND ({13} is null OR [fReferenceCost] = {13})
 AND ({14} is null OR [fReferencePrice] = {14})
 AND ({15} is null OR [fMinimumPurchaseQuantity] = {15})
 AND ({16} is null OR [fPurchaseUnitOfMeasure] = {16})
 AND ({17} is null OR [fMinimumSellQuantity] = {17})
 AND ({18} is null OR [fSellUnitOfMeasure] = {18})
 AND ({19} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {19})
 AND ({20} is null OR [srchPartNumber] = {20})
 AND ({21} is null OR [srchBarcode] = {21})
 AND ({22} is null OR [srchProductDescription] = {22})
 AND ({23} is null OR [srchProductCategoryDescription] = {23})
 AND ({24} is null OR [fTaxOnSell] = {24})
 AND ({25} is null OR [fTaxOnBuy] = {25})
 AND ({26} is null OR [fDeleted] = {26})
 AND ({27} is null OR [fSuggestedQuantityReorderPoint] = {27})
 AND ({28} is null OR [fSuggestedMaxQuantityOnHand] = {28})
 AND ({29} is null OR [fUserLocked] = {29})
 AND ({30} is null OR [fCaseQuantity] = {30})
 AND ({31} is null OR [fMinMaxLockedByVendor] = {31})
 AND ({32} is null OR [fMinPurchaseQtyLockedByVendor] = {32})
";


            /// <summary>
            /// The list is created on first read and then kept, so repeated reads return the same
            /// instance.
            /// </summary>
            public List<glInventoryItems_tblInventoryItem> Items
            { 
                get{
                    // Only a null list is replaced. A list that callers have emptied is kept and
                    // returned as is, not rebuilt.
                    if (Property.Items == null)
                        Property.Items = new List<glInventoryItems_tblInventoryItem>();
                    return Property.Items;
                } 
            }

            /// <summary>
            /// This wraps the list held in Property.Items for data binding. It is created once and
            /// then reused, so it keeps pointing at whichever list existed when it was first read.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<glInventoryItems_tblInventoryItem> BindingListItems
            {
                get
                {
                    // Reading Items here also creates the list if needed. That same list object is
                    // then handed to the view, so on first use both properties refer to one list.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glInventoryItems_tblInventoryItem>(Items);
                    return Property.BindingListItems;
                }
            }
 
            /// <summary>
            /// This property and each one below only pass values to and from Property. They do no
            /// checks and raise no change notice, so a value set is read back unchanged.
            /// </summary>
            public Int32 InventoryItemId
            {
                get
                {
                    return Property.InventoryItemId;
                }
                set
                {
                    Property.InventoryItemId = value;
                }
            }
            public Int32 fkCompanyId
            {
                get
                {
                    return Property.fkCompanyId;
                }
                set
                {
                    Property.fkCompanyId = value;
                }
            }
            public Int32 fkProductId
            {
                get
                {
                    return Property.fkProductId;
                }
                set
                {
                    Property.fkProductId = value;
                }
            }
            /// <summary>
            /// This is the only nullable key. An item may have no default vendor.
            /// </summary>
            public System.Nullable<Int32> fkDefaultVendorId
            {
                get
                {
                    return Property.fkDefaultVendorId;
                }
                set
                {
                    Property.fkDefaultVendorId = value;
                }
            }
            public Int32 fkInventoryItemStatusId
            {
                get
                {
                    return Property.fkInventoryItemStatusId;
                }
                set
                {
                    Property.fkInventoryItemStatusId = value;
                }
            }
            public Decimal fMyCost
            {
                get
                {
                    return Property.fMyCost;
                }
                set
                {
                    Property.fMyCost = value;
                }
            }
            public Decimal fMyPrice
            {
                get
                {
                    return Property.fMyPrice;
                }
                set
                {
                    Property.fMyPrice = value;
                }
            }
            public String fCostCalculationMethod
            {
                get
                {
                    return Property.fCostCalculationMethod;
                }
                set
                {
                    Property.fCostCalculationMethod = value;
                }
            }
            public String fPriceCalculationMethod
            {
                get
                {
                    return Property.fPriceCalculationMethod;
                }
                set
                {
                    Property.fPriceCalculationMethod = value;
                }
            }
            public Decimal fQuantityOnHand
            {
                get
                {
                    return Property.fQuantityOnHand;
                }
                set
                {
                    Property.fQuantityOnHand = value;
                }
            }
            public Decimal fMinimumQuantityReorderPoint
            {
                get
                {
                    return Property.fMinimumQuantityReorderPoint;
                }
                set
                {
                    Property.fMinimumQuantityReorderPoint = value;
                }
            }
            public Decimal fMaximumQuantityOnHandAllowed
            {
                get
                {
                    return Property.fMaximumQuantityOnHandAllowed;
                }
                set
                {
                    Property.fMaximumQuantityOnHandAllowed = value;
                }
            }
            public Decimal fAverageCost
            {
                get
                {
                    return Property.fAverageCost;
                }
                set
                {
                    Property.fAverageCost = value;
                }
            }
            public Decimal fReferenceCost
            {
                get
                {
                    return Property.fReferenceCost;
                }
                set
                {
                    Property.fReferenceCost = value;
                }
            }
            public Decimal fReferencePrice
            {
                get
                {
                    return Property.fReferencePrice;
                }
                set
                {
                    Property.fReferencePrice = value;
                }
            }
            public Decimal fMinimumPurchaseQuantity
            {
                get
                {
                    return Property.fMinimumPurchaseQuantity;
                }
                set
                {
                    Property.fMinimumPurchaseQuantity = value;
                }
            }
            public String fPurchaseUnitOfMeasure
            {
                get
                {
                    return Property.fPurchaseUnitOfMeasure;
                }
                set
                {
                    Property.fPurchaseUnitOfMeasure = value;
                }
            }
            public Decimal fMinimumSellQuantity
            {
                get
                {
                    return Property.fMinimumSellQuantity;
                }
                set
                {
                    Property.fMinimumSellQuantity = value;
                }
            }
            public String fSellUnitOfMeasure
            {
                get
                {
                    return Property.fSellUnitOfMeasure;
                }
                set
                {
                    Property.fSellUnitOfMeasure = value;
                }
            }
            public Decimal fNumberOfSellUnitsPerPurchaseUnit
            {
                get
                {
                    return Property.fNumberOfSellUnitsPerPurchaseUnit;
                }
                set
                {
                    Property.fNumberOfSellUnitsPerPurchaseUnit = value;
                }
            }
            /// <summary>
            /// The part number comes from tblProduct through the join in SelectQuery. Setting it
            /// here changes only this object.
            /// </summary>
            public String srchPartNumber
            {
                get
                {
                    return Property.srchPartNumber;
                }
                set
                {
                    Property.srchPartNumber = value;
                }
            }
            /// <summary>
            /// Unlike the other three srch values, the barcode is the item's own fBarcode column
            /// from tblInventoryItem, renamed in the inner select.
            /// </summary>
            public String srchBarcode
            {
                get
                {
                    return Property.srchBarcode;
                }
                set
                {
                    Property.srchBarcode = value;
                }
            }
            public String srchProductDescription
            {
                get
                {
                    return Property.srchProductDescription;
                }
                set
                {
                    Property.srchProductDescription = value;
                }
            }
            /// <summary>
            /// This holds the description of the category reached through
            /// tblProduct.fkProductCategoryId, not a column of the item itself.
            /// </summary>
            public String srchProductCategoryDescription
            {
                get
                {
                    return Property.srchProductCategoryDescription;
                }
                set
                {
                    Property.srchProductCategoryDescription = value;
                }
            }
            public Boolean fTaxOnSell
            {
                get
                {
                    return Property.fTaxOnSell;
                }
                set
                {
                    Property.fTaxOnSell = value;
                }
            }
            public Boolean fTaxOnBuy
            {
                get
                {
                    return Property.fTaxOnBuy;
                }
                set
                {
                    Property.fTaxOnBuy = value;
                }
            }
            /// <summary>
            /// fDeleted is a plain flag here. SelectQuery returns deleted and live rows alike
            /// unless a value is passed for the fDeleted filter.
            /// </summary>
            public Boolean fDeleted
            {
                get
                {
                    return Property.fDeleted;
                }
                set
                {
                    Property.fDeleted = value;
                }
            }
            public Decimal fSuggestedQuantityReorderPoint
            {
                get
                {
                    return Property.fSuggestedQuantityReorderPoint;
                }
                set
                {
                    Property.fSuggestedQuantityReorderPoint = value;
                }
            }
            public Decimal fSuggestedMaxQuantityOnHand
            {
                get
                {
                    return Property.fSuggestedMaxQuantityOnHand;
                }
                set
                {
                    Property.fSuggestedMaxQuantityOnHand = value;
                }
            }
            public Boolean fUserLocked
            {
                get
                {
                    return Property.fUserLocked;
                }
                set
                {
                    Property.fUserLocked = value;
                }
            }
            public Decimal fCaseQuantity
            {
                get
                {
                    return Property.fCaseQuantity;
                }
                set
                {
                    Property.fCaseQuantity = value;
                }
            }
            public Boolean fMinMaxLockedByVendor
            {
                get
                {
                    return Property.fMinMaxLockedByVendor;
                }
                set
                {
                    Property.fMinMaxLockedByVendor = value;
                }
            }
            public Boolean fMinPurchaseQtyLockedByVendor
            {
                get
                {
                    return Property.fMinPurchaseQtyLockedByVendor;
                }
                set
                {
                    Property.fMinPurchaseQtyLockedByVendor = value;
                }
            }

            /// <summary>
            /// This links records while Select builds its results. It is null on the last record of
            /// a chain.
            /// </summary>
            public glInventoryItems_tblInventoryItem Next = null;
            /// <summary>
            /// Every public property reads and writes this holder rather than its own field.
            /// </summary>
            Properties Property = new Properties();
            /// <summary>
            /// A call with no arguments binds to this constructor rather than to the one whose
            /// parameters all have defaults. The empty-string defaults listed there are therefore
            /// not applied on this path, and fields keep whatever Properties starts them at.
            /// </summary>
            public glInventoryItems_tblInventoryItem()
            {
            }

            /// <summary>
            /// Every value has a default, so callers can name only the fields they need. Strings
            /// default to empty rather than null, and numbers and flags default to zero and false.
            /// </summary>
            public glInventoryItems_tblInventoryItem(
                        Int32 InventoryItemId = 0
                        , Int32 fkCompanyId = 0
                        , Int32 fkProductId = 0
                        , System.Nullable<Int32> fkDefaultVendorId = null
                        , Int32 fkInventoryItemStatusId = 0
                        , Decimal fMyCost = 0
                        , Decimal fMyPrice = 0
                        , String fCostCalculationMethod = ""
                        , String fPriceCalculationMethod = ""
                        , Decimal fQuantityOnHand = 0
                        , Decimal fMinimumQuantityReorderPoint = 0
                        , Decimal fMaximumQuantityOnHandAllowed = 0
                        , Decimal fAverageCost = 0
                        , Decimal fReferenceCost = 0
                        , Decimal fReferencePrice = 0
                        , Decimal fMinimumPurchaseQuantity = 0
                        , String fPurchaseUnitOfMeasure = ""
                        , Decimal fMinimumSellQuantity = 0
                        , String fSellUnitOfMeasure = ""
                        , Decimal fNumberOfSellUnitsPerPurchaseUnit = 0
                        , String srchPartNumber = ""
                        , String srchBarcode = ""
                        , String srchProductDescription = ""
                        , String srchProductCategoryDescription = ""
                        , Boolean fTaxOnSell = false
                        , Boolean fTaxOnBuy = false
                        , Boolean fDeleted = false
                        , Decimal fSuggestedQuantityReorderPoint = 0
                        , Decimal fSuggestedMaxQuantityOnHand = 0
                        , Boolean fUserLocked = false
                        , Decimal fCaseQuantity = 0
                        , Boolean fMinMaxLockedByVendor = false
                        , Boolean fMinPurchaseQtyLockedByVendor = false
            )
            {
                // Each value is written straight into Property in parameter order, with no checks.
                // A null string passed explicitly is stored as null and is not replaced by the
                // empty default.
                Property.InventoryItemId = InventoryItemId;
                Property.fkCompanyId = fkCompanyId;
                Property.fkProductId = fkProductId;
                // A null vendor is stored as is, so a new item can be built with no default
                // vendor.
                Property.fkDefaultVendorId = fkDefaultVendorId;
                Property.fkInventoryItemStatusId = fkInventoryItemStatusId;
                Property.fMyCost = fMyCost;
                Property.fMyPrice = fMyPrice;
                // Both calculation methods are free text here. Nothing in this code limits them to
                // a set of values.
                Property.fCostCalculationMethod = fCostCalculationMethod;
                Property.fPriceCalculationMethod = fPriceCalculationMethod;
                Property.fQuantityOnHand = fQuantityOnHand;
                Property.fMinimumQuantityReorderPoint = fMinimumQuantityReorderPoint;
                Property.fMaximumQuantityOnHandAllowed = fMaximumQuantityOnHandAllowed;
                Property.fAverageCost = fAverageCost;
                Property.fReferenceCost = fReferenceCost;
                Property.fReferencePrice = fReferencePrice;
                Property.fMinimumPurchaseQuantity = fMinimumPurchaseQuantity;
                Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
                Property.fMinimumSellQuantity = fMinimumSellQuantity;
                Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
                Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
                Property.srchPartNumber = srchPartNumber;
                Property.srchBarcode = srchBarcode;
                Property.srchProductDescription = srchProductDescription;
                Property.srchProductCategoryDescription = srchProductCategoryDescription;
                Property.fTaxOnSell = fTaxOnSell;
                Property.fTaxOnBuy = fTaxOnBuy;
                Property.fDeleted = fDeleted;
                Property.fSuggestedQuantityReorderPoint = fSuggestedQuantityReorderPoint;
                Property.fSuggestedMaxQuantityOnHand = fSuggestedMaxQuantityOnHand;
                Property.fUserLocked = fUserLocked;
                Property.fCaseQuantity = fCaseQuantity;
                Property.fMinMaxLockedByVendor = fMinMaxLockedByVendor;
                Property.fMinPurchaseQtyLockedByVendor = fMinPurchaseQtyLockedByVendor;
            }

            /// <summary>
            /// This counts the items that match the given filters. A null argument leaves its field
            /// unfiltered, so calling with no arguments counts every joined item. Arguments are
            /// passed positionally, in the order the query's placeholders expect.
            /// </summary>
            public static Int32 GetRecordCount(System.Nullable<Int32> InventoryItemId = null, System.Nullable<Int32> fkCompanyId = null, System.Nullable<Int32> fkProductId = null, System.Nullable<Int32> fkDefaultVendorId = null, System.Nullable<Int32> fkInventoryItemStatusId = null, System.Nullable<Decimal> fMyCost = null, System.Nullable<Decimal> fMyPrice = null, String fCostCalculationMethod = null, String fPriceCalculationMethod = null, System.Nullable<Decimal> fQuantityOnHand = null, System.Nullable<Decimal> fMinimumQuantityReorderPoint = null, System.Nullable<Decimal> fMaximumQuantityOnHandAllowed = null, System.Nullable<Decimal> fAverageCost = null, System.Nullable<Decimal> fReferenceCost = null, System.Nullable<Decimal> fReferencePrice = null, System.Nullable<Decimal> fMinimumPurchaseQuantity = null, String fPurchaseUnitOfMeasure = null, System.Nullable<Decimal> fMinimumSellQuantity = null, String fSellUnitOfMeasure = null, System.Nullable<Decimal> fNumberOfSellUnitsPerPurchaseUnit = null, String srchPartNumber = null, String srchBarcode = null, String srchProductDescription = null, String srchProductCategoryDescription = null, System.Nullable<Boolean> fTaxOnSell = null, System.Nullable<Boolean> fTaxOnBuy = null, System.Nullable<Boolean> fDeleted = null, System.Nullable<Decimal> fSuggestedQuantityReorderPoint = null, System.Nullable<Decimal> fSuggestedMaxQuantityOnHand = null, System.Nullable<Boolean> fUserLocked = null, System.Nullable<Decimal> fCaseQuantity = null, System.Nullable<Boolean> fMinMaxLockedByVendor = null, System.Nullable<Boolean> fMinPurchaseQtyLockedByVendor = null
)
            {
                // The count stays 0 if the query returns no row.
                Int32 RecordCount = 0;

                // The argument array holds 33 values, one for each placeholder {0} to {32}. For
                // example, index 1 is fkCompanyId, which fills the clause [fkCompanyId] = {1}.
                List<object[]> results;
                // Only one Int32 column is requested, matching the single COUNT(*) column.
                results = Manager.Select( GetRecordCountQuery, new Type[] { typeof(Int32) }, new Object[] { InventoryItemId, fkCompanyId, fkProductId, fkDefaultVendorId, fkInventoryItemStatusId, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, srchPartNumber, srchBarcode, srchProductDescription, srchProductCategoryDescription, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor} );
                // COUNT(*) gives exactly one row. The loop keeps the value of the last row it
                // sees.
                foreach (object[] result in results)
                {
                    // The unboxing cast needs the slot to hold a boxed Int32. Any other boxed type
                    // throws InvalidCastException rather than being converted.
                    RecordCount = (Int32)result[0];
                }

                // For example, with fkCompanyId 5 and fDeleted false, this returns the number of
                // joined items that belong to company 5 and have fDeleted false. Because a null
                // argument turns its clause off, there is no way through these filters to count
                // items whose default vendor is NULL.
                return RecordCount;
            }

            /// <summary>
            /// This is the same as GetRecordCount, but the caller supplies the SQL. The query must
            /// use placeholders {0} to {32} in the same field order, and its first column must read
            /// as an Int32.
            /// </summary>
            public static Int32 GetRecordCountWithQuery(string query, System.Nullable<Int32> InventoryItemId = null, System.Nullable<Int32> fkCompanyId = null, System.Nullable<Int32> fkProductId = null, System.Nullable<Int32> fkDefaultVendorId = null, System.Nullable<Int32> fkInventoryItemStatusId = null, System.Nullable<Decimal> fMyCost = null, System.Nullable<Decimal> fMyPrice = null, String fCostCalculationMethod = null, String fPriceCalculationMethod = null, System.Nullable<Decimal> fQuantityOnHand = null, System.Nullable<Decimal> fMinimumQuantityReorderPoint = null, System.Nullable<Decimal> fMaximumQuantityOnHandAllowed = null, System.Nullable<Decimal> fAverageCost = null, System.Nullable<Decimal> fReferenceCost = null, System.Nullable<Decimal> fReferencePrice = null, System.Nullable<Decimal> fMinimumPurchaseQuantity = null, String fPurchaseUnitOfMeasure = null, System.Nullable<Decimal> fMinimumSellQuantity = null, String fSellUnitOfMeasure = null, System.Nullable<Decimal> fNumberOfSellUnitsPerPurchaseUnit = null, String srchPartNumber = null, String srchBarcode = null, String srchProductDescription = null, String srchProductCategoryDescription = null, System.Nullable<Boolean> fTaxOnSell = null, System.Nullable<Boolean> fTaxOnBuy = null, System.Nullable<Boolean> fDeleted = null, System.Nullable<Decimal> fSuggestedQuantityReorderPoint = null, System.Nullable<Decimal> fSuggestedMaxQuantityOnHand = null, System.Nullable<Boolean> fUserLocked = null, System.Nullable<Decimal> fCaseQuantity = null, System.Nullable<Boolean> fMinMaxLockedByVendor = null, System.Nullable<Boolean> fMinPurchaseQtyLockedByVendor = null
)
            {
                // Starting at 0 means a supplied query that returns no rows yields a count of 0
                // instead of failing.
                Int32 RecordCount = 0;

                // The foreach below needs a non-null list from Manager.Select. An empty list
                // leaves RecordCount at 0.
                List<object[]> results;
                // The argument order here must match the placeholder indexes in the supplied
                // query. Reordering either side silently filters the wrong columns.
                results = Manager.Select( query, new Type[] { typeof(Int32) }, new Object[] { InventoryItemId, fkCompanyId, fkProductId, fkDefaultVendorId, fkInventoryItemStatusId, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, srchPartNumber, srchBarcode, srchProductDescription, srchProductCategoryDescription, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor} );
                // If the supplied query returns several rows, each one overwrites the last. Only
                // the first column of the final row is returned.
                foreach (object[] result in results)
                {
                    // A null reference in this slot throws NullReferenceException when unboxed to
                    // Int32, so the supplied query's first column must never yield NULL.
                    RecordCount = (Int32)result[0];
                }

                return RecordCount;
            }

            /// <summary>
            /// This returns the items matching every non-null field in sp, in the order the rows
            /// arrive. It returns an empty list when nothing matches.
            /// </summary>
            public static List<tblInventoryItem> Select(SelectParams sp)
            {
                // The filter values are copied into locals so the argument array below lists them
                // in placeholder order.
                var InventoryItemId = sp.InventoryItemId;
                // Every field of sp is read once, before the query runs, so changing sp afterwards
                // does not affect this call. A null sp fails on the first read, before any query
                // is sent.
                var fkCompanyId = sp.fkCompanyId;
                var fkProductId = sp.fkProductId;
                var fkDefaultVendorId = sp.fkDefaultVendorId;
                var fkInventoryItemStatusId = sp.fkInventoryItemStatusId;
                var fMyCost = sp.fMyCost;
                var fMyPrice = sp.fMyPrice;
                var fCostCalculationMethod = sp.fCostCalculationMethod;
                var fPriceCalculationMethod = sp.fPriceCalculationMethod;
                var fQuantityOnHand = sp.fQuantityOnHand;
                var fMinimumQuantityReorderPoint = sp.fMinimumQuantityReorderPoint;
                var fMaximumQuantityOnHandAllowed = sp.fMaximumQuantityOnHandAllowed;
                var fAverageCost = sp.fAverageCost;
                var fReferenceCost = sp.fReferenceCost;
                var fReferencePrice = sp.fReferencePrice;
                var fMinimumPurchaseQuantity = sp.fMinimumPurchaseQuantity;
                var fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
                var fMinimumSellQuantity = sp.fMinimumSellQuantity;
                var fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
                var fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
                // The four srch filters test product part number, item barcode, product
                // description and category description under their renamed columns. Each clause
                // uses =, so a match must be exact, not a partial or pattern match.
                var srchPartNumber = sp.srchPartNumber;
                var srchBarcode = sp.srchBarcode;
                var srchProductDescription = sp.srchProductDescription;
                var srchProductCategoryDescription = sp.srchProductCategoryDescription;
                var fTaxOnSell = sp.fTaxOnSell;
                var fTaxOnBuy = sp.fTaxOnBuy;
                // Left null, this returns deleted and live items alike. Passing false keeps only
                // the items whose fDeleted is false.
                var fDeleted = sp.fDeleted;
                var fSuggestedQuantityReorderPoint = sp.fSuggestedQuantityReorderPoint;
                var fSuggestedMaxQuantityOnHand = sp.fSuggestedMaxQuantityOnHand;
                var fUserLocked = sp.fUserLocked;
                var fCaseQuantity = sp.fCaseQuantity;
                var fMinMaxLockedByVendor = sp.fMinMaxLockedByVendor;
                var fMinPurchaseQtyLockedByVendor = sp.fMinPurchaseQtyLockedByVendor;

                List<object[]> results;

                // The argument array must stay in the same order as placeholders {0} to {32} in
                // SelectQuery.
                results = Manager.Select( SelectQuery, ColumnTypes, new Object[] {  InventoryItemId, fkCompanyId, fkProductId, fkDefaultVendorId, fkInventoryItemStatusId, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, srchPartNumber, srchBarcode, srchProductDescription, srchProductCategoryDescription, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor} );

                // Result heads the chain of records, and LastResult is its tail. Both stay null
                // when there are no rows.
                tblInventoryItem Result = null;
                // LastResult also serves as the "no row yet" test in the loop below. It is null
                // only before the first row is handled.
                tblInventoryItem LastResult  = null;

                // Each row array becomes exactly one record. Nothing here merges rows that share
                // an InventoryItemId.
                foreach (object[] result in results)
                { 
                    // The first row starts the chain. Each later row is appended through Next,
                    // which keeps the rows in query order.
                    if (LastResult == null)
                    {
                        // The new record starts with whatever defaults tblInventoryItem gives it.
                        // The lines below overwrite every field except the four srch ones.
                        Result = new tblInventoryItem();
                        LastResult = Result;
                    }
                    else
                    {
                        LastResult.Next = new tblInventoryItem();
                        // Keeping a tail pointer makes each append a single step. Building n
                        // records takes n steps instead of walking the chain from the head each
                        // time.
                        LastResult = LastResult.Next;
                    }
                    // Result indexes follow the column order of SelectQuery. Adding or moving a
                    // column there means shifting every index below.
                    LastResult.InventoryItemId = (Int32)result[ 0];
                    LastResult.fkCompanyId = (Int32)result[ 1];
                    LastResult.fkProductId = (Int32)result[ 2];
                    // This column may hold NULL, so it is cast to a nullable Int32.
                    LastResult.fkDefaultVendorId = (System.Nullable<Int32>)result[ 3];
                    LastResult.fkInventoryItemStatusId = (Int32)result[ 4];
                    // This and the other Decimal, Int32 and Boolean slots must come back non-null,
                    // since unboxing a null reference to a value type throws
                    // NullReferenceException.
                    LastResult.fMyCost = (Decimal)result[ 5];
                    LastResult.fMyPrice = (Decimal)result[ 6];
                    // A string cast accepts a null reference, so a null in this slot is stored as
                    // a null string, not as the empty string the constructor would use.
                    LastResult.fCostCalculationMethod = (String)result[ 7];
                    LastResult.fPriceCalculationMethod = (String)result[ 8];
                    LastResult.fQuantityOnHand = (Decimal)result[ 9];
                    LastResult.fMinimumQuantityReorderPoint = (Decimal)result[ 10];
                    LastResult.fMaximumQuantityOnHandAllowed = (Decimal)result[ 11];
                    LastResult.fAverageCost = (Decimal)result[ 12];
                    LastResult.fReferenceCost = (Decimal)result[ 13];
                    LastResult.fReferencePrice = (Decimal)result[ 14];
                    LastResult.fMinimumPurchaseQuantity = (Decimal)result[ 15];
                    LastResult.fPurchaseUnitOfMeasure = (String)result[ 16];
                    LastResult.fMinimumSellQuantity = (Decimal)result[ 17];
                    LastResult.fSellUnitOfMeasure = (String)result[ 18];
                    LastResult.fNumberOfSellUnitsPerPurchaseUnit = (Decimal)result[ 19];
                    // Indexes 20 to 23 are the srch columns taken from the join. This loop does
                    // not copy them into the record.
                    LastResult.fTaxOnSell = (Boolean)result[ 24];
                    LastResult.fTaxOnBuy = (Boolean)result[ 25];
                    LastResult.fDeleted = (Boolean)result[ 26];
                    LastResult.fSuggestedQuantityReorderPoint = (Decimal)result[ 27];
                    LastResult.fSuggestedMaxQuantityOnHand = (Decimal)result[ 28];
                    LastResult.fUserLocked = (Boolean)result[ 29];
                    LastResult.fCaseQuantity = (Decimal)result[ 30];
                    LastResult.fMinMaxLockedByVendor = (Boolean)result[ 31];
                    // Index 32 is the last column, so each row array must hold at least 33 slots.
                    // A shorter row throws IndexOutOfRangeException here.
                    LastResult.fMinPurchaseQtyLockedByVendor = (Boolean)result[ 32];
                } 

                // The chain is copied into a list in order, starting from the head.
                var ResultList = new List<tblInventoryItem>();
                // If no row came back, Result is still null and the loop is skipped. The method
                // then returns an empty list, not null.
                while (Result != null)
                {
                    // Each loaded record is marked as not needing a commit, since its values have
                    // just been read from the database.
                    Result.NeedsCommit = false;
                    // Records stay linked through Next after they are listed, so code holding one
                    // element can still walk on to the ones after it.
                    ResultList.Add(Result);
                    // The walk stops at the record whose Next is null, which is the last one built
                    // above.
                    Result = Result.Next;  
                }

                // For example, three matching rows give a list of three records in row order, each
                // with NeedsCommit false and each srch field left at its default.
                return ResultList;
            }

        }
	}
}

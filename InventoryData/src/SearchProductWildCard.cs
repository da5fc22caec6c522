/*
 * Describes one row of a product search that can find an inventory item by brand, part number, own
 * barcode, alternate barcode or description, and counts such rows. Every public value property
 * reads and writes one shared Properties instance, which also caches the Items list and the
 * BindingListView built over it. The count methods pass nineteen optional filters, in placeholder
 * order, to Manager.Select, using either the built-in five-branch UNION query or a caller's query,
 * and read back one int. A null filter drops its condition, so calling with no arguments counts
 * every union row.
 */
using System;
using System.Collections.Generic;
using MVC;


namespace InventoryData
{
  public partial class Manager
  {
    public partial class SearchProductWildCard : Model, ISearchProductWildCard
    {
      /// <summary>
      /// Created on first read, so callers always get a list even before anything is loaded.
      /// </summary>
      public List<SearchProductWildCard> Items
      {
        // Hands back the stored list itself, not a copy, so Add or Clear by a caller changes
        // Property.Items directly and is seen by anything holding that list, including a
        // BindingListView built over it.
        get
        {
          // The null test is the only initialisation; if Property.Items is later set back to null,
          // the next read creates a fresh, empty list that an earlier view does not wrap.
          if (Property.Items == null)
            Property.Items = new List<SearchProductWildCard>();
          // The same reference comes back on every read until Property.Items is replaced, so
          // callers may keep it across reads.
          return Property.Items;
        }
      }

      /// <summary>
      /// The view wraps the list from the Items getter, which creates it if nothing has read
      /// Items first.
      /// </summary>
      public Equin.ApplicationFramework.BindingListView<SearchProductWildCard> BindingListItems
      {
        // The view is constructed only on the first read; later reads return the same object, so
        // any state set on the view stays between reads.
        get
        {
          // Built once and cached, so replacing Property.Items later leaves the view bound to the
          // earlier list.
          if (Property.BindingListItems == null)
            Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchProductWildCard>(Items);
          return Property.BindingListItems;
        }
      }

      /// <summary>
      /// Like each value property below, this passes straight through to Property with no checks,
      /// so whatever a caller or row reader stores is what the filters and bindings see.
      /// </summary>
      public int fkCompanyId { get { return Property.fkCompanyId; } set { Property.fkCompanyId = value; } }
      /// <summary>
      /// In the count query one item yields several union rows, so InventoryItemId alone does not
      /// identify a row of the result.
      /// </summary>
      public int InventoryItemId { get { return Property.InventoryItemId; } set { Property.InventoryItemId = value; } }
      /// <summary>
      /// Comes through an INNER JOIN on tblBrand via tblProduct, so items whose product has no
      /// matching brand row never appear in any branch.
      /// </summary>
      public string fBrandDescription { get { return Property.fBrandDescription; } set { Property.fBrandDescription = value; } }
      /// <summary>
      /// Filtering on fPartNumber keeps an item's rows from every branch, while passing the same
      /// text as TextToSearch keeps only the part-number branch row, unless another searched column
      /// holds identical text.
      /// </summary>
      public string fPartNumber { get { return Property.fPartNumber; } set { Property.fPartNumber = value; } }
      /// <summary>
      /// In the alternate-barcode branch this column holds tblProductAlternateBarcode.fBarcode, so
      /// filtering on fBarcode also finds items by an alternate barcode, paired with that barcode's
      /// quantity in fBarcodeQty.
      /// </summary>
      public string fBarcode { get { return Property.fBarcode; } set { Property.fBarcode = value; } }
      /// <summary>
      /// Matched by equality both here and through TextToSearch, so a partial description finds
      /// nothing.
      /// </summary>
      public string fProductDescription { get { return Property.fProductDescription; } set { Property.fProductDescription = value; } }
      public string fSellUnitOfMeasure { get { return Property.fSellUnitOfMeasure; } set { Property.fSellUnitOfMeasure = value; } }
      /// <summary>
      /// Holds whichever column the union branch copied in, so it shows why a row matched; for
      /// example, searching "P1" where P1 is a part number gives a row whose TextToSearch equals
      /// fPartNumber.
      /// </summary>
      public string TextToSearch { get { return Property.TextToSearch; } set { Property.TextToSearch = value; } }
      /// <summary>
      /// The count query has no built-in condition on fDeleted: leaving it null counts rows
      /// whatever their fDeleted value, while true or false keeps only rows with that value.
      /// </summary>
      public bool fDeleted { get { return Property.fDeleted; } set { Property.fDeleted = value; } }
      /// <summary>
      /// Cost and price come from tblInventoryItem in all five branches, so they never make two
      /// union rows of one item differ.
      /// </summary>
      public decimal fMyCost { get { return Property.fMyCost; } set { Property.fMyCost = value; } }
      public decimal fMyPrice { get { return Property.fMyPrice; } set { Property.fMyPrice = value; } }
      public decimal fCaseQuantity { get { return Property.fCaseQuantity; } set { Property.fCaseQuantity = value; } }
      public bool fMinMaxLockedByVendor { get { return Property.fMinMaxLockedByVendor; } set { Property.fMinMaxLockedByVendor = value; } }
      public bool fMinPurchaseQtyLockedByVendor { get { return Property.fMinPurchaseQtyLockedByVendor; } set { Property.fMinPurchaseQtyLockedByVendor = value; } }
      public decimal fNumberOfSellUnitsPerPurchaseUnit { get { return Property.fNumberOfSellUnitsPerPurchaseUnit; } set { Property.fNumberOfSellUnitsPerPurchaseUnit = value; } }
      /// <summary>
      /// Set to 1 in four branches and to fQuantityRepresented in the alternate-barcode branch; a
      /// filter of 1 therefore keeps every non-alternate row and only those alternate rows whose
      /// quantity represented is 1.
      /// </summary>
      public decimal fBarcodeQty { get { return Property.fBarcodeQty; } set { Property.fBarcodeQty = value; } }
      public bool fVendorSystemPart { get { return Property.fVendorSystemPart; } set { Property.fVendorSystemPart = value; } }
      /// <summary>
      /// A SQL equality test never matches NULL, so the fVendorName filter cannot pick out items
      /// without a default vendor; passing null only drops the filter.
      /// </summary>
      public string fVendorName { get { return Property.fVendorName; } set { Property.fVendorName = value; } }
      /// <summary>
      /// Read through an INNER JOIN on tblInventoryItemStatus, so items whose status id has no
      /// matching row are missing from every branch.
      /// </summary>
      public string fInventoryItemStatusDescription { get { return Property.fInventoryItemStatusDescription; } set { Property.fInventoryItemStatusDescription = value; } }

      /// <summary>
      /// The one backing store behind every value property and the Items and BindingListItems
      /// caches; it is created with the object, before either constructor body runs, so the
      /// constructor can assign into it directly.
      /// </summary>
      Properties Property = new Properties();

      /// <summary>
      /// C# prefers a constructor that needs no default arguments, so new SearchProductWildCard()
      /// calls this one and leaves Property with whatever Properties itself starts with, not the
      /// empty strings listed on the other constructor.
      /// </summary>
      public SearchProductWildCard() { }

      /// <summary>
      /// Every argument is optional; note fVendorName defaults to null while the other strings
      /// default to empty, which matches the LEFT OUTER JOIN on tblVendor giving null for items
      /// with no default vendor.
      /// </summary>
      public SearchProductWildCard(
        int fkCompanyId = default(int),
        int InventoryItemId = default(int),
        string fBrandDescription = "",
        string fPartNumber = "",
        string fBarcode = "",
        string fProductDescription = "",
        string fSellUnitOfMeasure = "",
        string TextToSearch = "",
        bool fDeleted = default(bool),
        decimal fMyCost = default(decimal),
        decimal fMyPrice = default(decimal),
        decimal fCaseQuantity = default(decimal),
        bool fMinMaxLockedByVendor = default(bool),
        bool fMinPurchaseQtyLockedByVendor = default(bool),
        decimal fNumberOfSellUnitsPerPurchaseUnit = default(decimal),
        decimal fBarcodeQty = default(decimal),
        bool fVendorSystemPart = default(bool),
        string fVendorName = null,
        string fInventoryItemStatusDescription = "")
      {
        // Each argument is copied one-to-one into Property; nothing is trimmed or checked, so an
        // explicit null string argument is stored as null.
        Property.fkCompanyId = fkCompanyId;
        Property.InventoryItemId = InventoryItemId;
        Property.fBrandDescription = fBrandDescription;
        Property.fPartNumber = fPartNumber;
        Property.fBarcode = fBarcode;
        Property.fProductDescription = fProductDescription;
        Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
        // This defaults to an empty string, while the count methods treat only null as no filter;
        // passing an empty TextToSearch to a count call keeps only rows whose searched column is
        // empty text.
        Property.TextToSearch = TextToSearch;
        Property.fDeleted = fDeleted;
        Property.fMyCost = fMyCost;
        Property.fMyPrice = fMyPrice;
        Property.fCaseQuantity = fCaseQuantity;
        Property.fMinMaxLockedByVendor = fMinMaxLockedByVendor;
        Property.fMinPurchaseQtyLockedByVendor = fMinPurchaseQtyLockedByVendor;
        Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
        Property.fBarcodeQty = fBarcodeQty;
        Property.fVendorSystemPart = fVendorSystemPart;
        Property.fVendorName = fVendorName;
        Property.fInventoryItemStatusDescription = fInventoryItemStatusDescription;
      }

      #region static Class Methods

      /// <summary>
      /// Searches five ways at once: each UNION branch copies one searchable column into
      /// TextToSearch (brand, part number, own barcode, alternate barcode, product description), so
      /// a single equality test on TextToSearch finds an item by any of them. One item can
      /// therefore come back once per branch whose row differs.
      /// </summary>
      internal const string SelectQuery = @"
SELECT
[fkCompanyId]
,[InventoryItemId]
,[fBrandDescription]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
,[fSellUnitOfMeasure]
,[TextToSearch]
,[fDeleted]
,[fMyCost]
,[fMyPrice]
,[fCaseQuantity]
,[fMinMaxLockedByVendor]
,[fMinPurchaseQtyLockedByVendor]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[fBarcodeQty]
,[fVendorSystemPart]
,[fVendorName]
,[fInventoryItemStatusDescription]
FROM
(SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblBrand.fBrandDescription AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblProduct.fPartNumber AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fBarcode AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblProductAlternateBarcode.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblProductAlternateBarcode.fBarcode AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblProductAlternateBarcode.fQuantityRepresented AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblProductAlternateBarcode ON tblProductAlternateBarcode.fkProductId = tblProduct.ProductId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblProduct.fProductDescription AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [InventoryItemId] = {1})
 AND ({2} is null OR [fBrandDescription] = {2})
 AND ({3} is null OR [fPartNumber] = {3})
 AND ({4} is null OR [fBarcode] = {4})
 AND ({5} is null OR [fProductDescription] = {5})
 AND ({6} is null OR [fSellUnitOfMeasure] = {6})
 AND ({7} is null OR [TextToSearch] = {7})
 AND ({8} is null OR [fDeleted] = {8})
 AND ({9} is null OR [fMyCost] = {9})
 AND ({10} is null OR [fMyPrice] = {10})
 AND ({11} is null OR [fCaseQuantity] = {11})
 AND ({12} is null OR [fMinMaxLockedByVendor] = {12})
 AND ({13} is null OR [fMinPurchaseQtyLockedByVendor] = {13})
 AND ({14} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {14})
 AND ({15} is null OR [fBarcodeQty] = {15})
 AND ({16} is null OR [fVendorSystemPart] = {16})
 AND ({17} is null OR [fVendorName] = {17})
 AND ({18} is null OR [fInventoryItemStatusDescription] = {18})
";

      /// <summary>
      /// Must stay identical to the inner query and WHERE of SelectQuery so the count matches the
      /// number of rows a select with the same arguments returns. The count is of union rows, not
      /// distinct items.
      /// </summary>
      internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblBrand.fBrandDescription AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblProduct.fPartNumber AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fBarcode AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblProductAlternateBarcode.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblProductAlternateBarcode.fBarcode AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblProductAlternateBarcode.fQuantityRepresented AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblProductAlternateBarcode ON tblProductAlternateBarcode.fkProductId = tblProduct.ProductId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId UNION SELECT tblInventoryItem.fkCompanyId, tblInventoryItem.InventoryItemId, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblInventoryItem.fSellUnitOfMeasure, tblProduct.fProductDescription AS TextToSearch, tblInventoryItem.fDeleted, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, 1 AS fBarcodeQty, tblInventoryItem.fVendorSystemPart, tblVendor.fVendorName,tblInventoryItemStatus.fInventoryItemStatusDescription FROM tblInventoryItem INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [InventoryItemId] = {1})
 AND ({2} is null OR [fBrandDescription] = {2})
 AND ({3} is null OR [fPartNumber] = {3})
 AND ({4} is null OR [fBarcode] = {4})
 AND ({5} is null OR [fProductDescription] = {5})
 AND ({6} is null OR [fSellUnitOfMeasure] = {6})
 AND ({7} is null OR [TextToSearch] = {7})
 AND ({8} is null OR [fDeleted] = {8})
 AND ({9} is null OR [fMyCost] = {9})
 AND ({10} is null OR [fMyPrice] = {10})
 AND ({11} is null OR [fCaseQuantity] = {11})
 AND ({12} is null OR [fMinMaxLockedByVendor] = {12})
 AND ({13} is null OR [fMinPurchaseQtyLockedByVendor] = {13})
 AND ({14} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {14})
 AND ({15} is null OR [fBarcodeQty] = {15})
 AND ({16} is null OR [fVendorSystemPart] = {16})
 AND ({17} is null OR [fVendorName] = {17})
 AND ({18} is null OR [fInventoryItemStatusDescription] = {18})
";

      /// <summary>
      /// Every filter is optional and compared by equality only, so TextToSearch must match a value
      /// exactly; no LIKE or wildcard matching happens in this query despite the class name.
      /// </summary>
      public static int GetRecordCount (
        int? fkCompanyId = null,
        int? InventoryItemId = null,
        string fBrandDescription = null,
        string fPartNumber = null,
        string fBarcode = null,
        string fProductDescription = null,
        string fSellUnitOfMeasure = null,
        string TextToSearch = null,
        bool? fDeleted = null,
        decimal? fMyCost = null,
        decimal? fMyPrice = null,
        decimal? fCaseQuantity = null,
        bool? fMinMaxLockedByVendor = null,
        bool? fMinPurchaseQtyLockedByVendor = null,
        decimal? fNumberOfSellUnitsPerPurchaseUnit = null,
        decimal? fBarcodeQty = null,
        bool? fVendorSystemPart = null,
        string fVendorName = null,
        string fInventoryItemStatusDescription = null)
      {
        // Worked example with no filters: an item with brand X, part P1, barcode B1, description
        // Drill and two alternate barcodes gives four single rows plus two alternate rows, so 6;
        // with TextToSearch "P1" it gives 1. If the brand were also P1, UNION merges those two
        // identical rows and the unfiltered count drops to 5.
        int RecordCount = 0;
        // Arguments are passed in the same order as the placeholders {0}..{18}; reordering either
        // side silently applies a filter to the wrong column.
        var Records = Manager.Select(
          GetRecordCountQuery,
          new Type[] { typeof(int) },
          fkCompanyId,
          InventoryItemId,
          fBrandDescription,
          fPartNumber,
          fBarcode,
          fProductDescription,
          fSellUnitOfMeasure,
          TextToSearch,
          fDeleted,
          fMyCost,
          fMyPrice,
          fCaseQuantity,
          fMinMaxLockedByVendor,
          fMinPurchaseQtyLockedByVendor,
          fNumberOfSellUnitsPerPurchaseUnit,
          fBarcodeQty,
          fVendorSystemPart,
          fVendorName,
          fInventoryItemStatusDescription
        );

        // COUNT(*) yields one row, so this keeps that single value; if no row came back the count
        // stays 0.
        foreach (var Record in Records)
          RecordCount = (int) Record[0];

        // A result of 0 covers both no matching rows and no row returned at all, since the two are
        // not told apart.
        return RecordCount;
      }

      /// <summary>
      /// The supplied query gets all nineteen arguments in placeholder order and must return a
      /// single int column as its first value.
      /// </summary>
      public static int GetRecordCountWithQuery(
        string query,
        int? fkCompanyId = null,
        int? InventoryItemId = null,
        string fBrandDescription = null,
        string fPartNumber = null,
        string fBarcode = null,
        string fProductDescription = null,
        string fSellUnitOfMeasure = null,
        string TextToSearch = null,
        bool? fDeleted = null,
        decimal? fMyCost = null,
        decimal? fMyPrice = null,
        decimal? fCaseQuantity = null,
        bool? fMinMaxLockedByVendor = null,
        bool? fMinPurchaseQtyLockedByVendor = null,
        decimal? fNumberOfSellUnitsPerPurchaseUnit = null,
        decimal? fBarcodeQty = null,
        bool? fVendorSystemPart = null,
        string fVendorName = null,
        string fInventoryItemStatusDescription = null)
      {
        // Starts at 0 so that a supplied query returning no rows gives 0 rather than an unset
        // value.
        int RecordCount = 0;
        // The nineteen arguments go through unchanged; a supplied query may ignore some
        // placeholders, but any it uses must follow this parameter list's numbering, for example
        // {7} for TextToSearch and {17} for fVendorName.
        var Records = Manager.Select(
          query,
          new Type[] { typeof(int) },
          fkCompanyId,
          InventoryItemId,
          fBrandDescription,
          fPartNumber,
          fBarcode,
          fProductDescription,
          fSellUnitOfMeasure,
          TextToSearch,
          fDeleted,
          fMyCost,
          fMyPrice,
          fCaseQuantity,
          fMinMaxLockedByVendor,
          fMinPurchaseQtyLockedByVendor,
          fNumberOfSellUnitsPerPurchaseUnit,
          fBarcodeQty,
          fVendorSystemPart,
          fVendorName,
          fInventoryItemStatusDescription
        );

        // Each row overwrites RecordCount, so a supplied query returning several rows, such as one
        // grouped by company, yields only the last row's first value rather than a sum; that value
        // is unboxed as int, so it must be an int at this point.
        foreach (var Record in Records)
          RecordCount = (int) Record[0];

        // Callers receive that last value unchanged; nothing here checks that the supplied query
        // actually counted anything.
        return RecordCount;
      }

      /// <summary>
      /// Links rows read by one select into a chain; the last row's Next stays null.
      /// </summary>
      public SearchProductWildCard Next = null;

      #endregion
    }
  }
}

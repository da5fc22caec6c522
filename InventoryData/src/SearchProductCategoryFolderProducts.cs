/*
 * Exposes a search over products filed in product category folders, joined with their brand and,
 * when present, their inventory item. SelectQuery returns 21 columns, and GetRecordCountQuery
 * counts the same joined rows; both are filtered by 21 slots in one fixed order. Each column has a
 * property backed by Property, and the nullable ones hold values that may be absent because of the
 * outer join. GetRecordCount and GetRecordCountWithQuery pass their 21 arguments in that slot
 * order and read one int back.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace InventoryData
{
  public partial class Manager
  {
    public partial class SearchProductCategoryFolderProducts : MVC.Model, ISearchProductCategoryFolderProducts
    {
		  /// <summary>
		  /// The inner query starts at a folder, goes through the folder-to-product link to the
		  /// product, requires a matching brand row, then outer-joins inventory items on the
		  /// product id. A product therefore appears once per folder it is linked to and once per
		  /// inventory item it has: a product linked to two folders with one inventory item gives
		  /// two rows. A product with no inventory item still appears, with every d column null,
		  /// while a product whose brand id matches no brand row is left out. Slots {0} to {20}
		  /// follow the SELECT list order, and a null slot drops its condition.
		  /// </summary>
		  internal const string SelectQuery = @"
SELECT
[ProductCategoryFolderId]
,[fkParentProductCategoryFolderId]
,[fFolderName]
,[fFolderType]
,[fPartNumber]
,[fProductDescription]
,[fMyCost]
,[fQuantityOnHand]
,[InventoryItemId]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[fSuggestedMaxQuantityOnHand]
,[fSuggestedQuantityReorderPoint]
,[fBarcode]
,[fBrandDescription]
,[ProductId]
,[fDeleted]
,[fkInventoryItemStatusId]
FROM
(SELECT a.ProductCategoryFolderId, a.fkParentProductCategoryFolderId, a.fFolderName, a.fFolderType, c.fPartNumber, c.fProductDescription, d.fMyCost, d.fQuantityOnHand, d.InventoryItemId, d.fMinimumPurchaseQuantity, d.fPurchaseUnitOfMeasure, d.fMinimumSellQuantity, d.fSellUnitOfMeasure, d.fNumberOfSellUnitsPerPurchaseUnit, d.fSuggestedMaxQuantityOnHand, d.fSuggestedQuantityReorderPoint, c.fBarcode, tblBrand.fBrandDescription, c.ProductId, d.fDeleted, d.fkInventoryItemStatusId FROM tblProductCategoryFolder AS a INNER JOIN tblProductCategoryFolderProduct AS b ON a.ProductCategoryFolderId = b.fkProductCategoryFolderId INNER JOIN tblProduct AS c ON c.ProductId = b.fkProductId INNER JOIN tblBrand ON c.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblInventoryItem AS d ON d.fkProductId = c.ProductId) A
WHERE
({0} is null OR [ProductCategoryFolderId] = {0})
 AND ({1} is null OR [fkParentProductCategoryFolderId] = {1})
 AND ({2} is null OR [fFolderName] = {2})
 AND ({3} is null OR [fFolderType] = {3})
 AND ({4} is null OR [fPartNumber] = {4})
 AND ({5} is null OR [fProductDescription] = {5})
 AND ({6} is null OR [fMyCost] = {6})
 AND ({7} is null OR [fQuantityOnHand] = {7})
 AND ({8} is null OR [InventoryItemId] = {8})
 AND ({9} is null OR [fMinimumPurchaseQuantity] = {9})
 AND ({10} is null OR [fPurchaseUnitOfMeasure] = {10})
 AND ({11} is null OR [fMinimumSellQuantity] = {11})
 AND ({12} is null OR [fSellUnitOfMeasure] = {12})
 AND ({13} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {13})
 AND ({14} is null OR [fSuggestedMaxQuantityOnHand] = {14})
 AND ({15} is null OR [fSuggestedQuantityReorderPoint] = {15})
 AND ({16} is null OR [fBarcode] = {16})
 AND ({17} is null OR [fBrandDescription] = {17})
 AND ({18} is null OR [ProductId] = {18})
 AND ({19} is null OR [fDeleted] = {19})
 AND ({20} is null OR [fkInventoryItemStatusId] = {20})
";

      /// <summary>
      /// Counts joined rows, not distinct products, so the repeats described for SelectQuery are
      /// counted too, and its FROM and WHERE must stay identical to SelectQuery's for the count to
      /// agree with a select. A non-null slot on an outer-joined column also drops rows where that
      /// column is null: a false value in slot {19} leaves out products with no inventory item,
      /// because NULL = 0 is not true in SQL.
      /// </summary>
      internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT a.ProductCategoryFolderId, a.fkParentProductCategoryFolderId, a.fFolderName, a.fFolderType, c.fPartNumber, c.fProductDescription, d.fMyCost, d.fQuantityOnHand, d.InventoryItemId, d.fMinimumPurchaseQuantity, d.fPurchaseUnitOfMeasure, d.fMinimumSellQuantity, d.fSellUnitOfMeasure, d.fNumberOfSellUnitsPerPurchaseUnit, d.fSuggestedMaxQuantityOnHand, d.fSuggestedQuantityReorderPoint, c.fBarcode, tblBrand.fBrandDescription, c.ProductId, d.fDeleted, d.fkInventoryItemStatusId FROM tblProductCategoryFolder AS a INNER JOIN tblProductCategoryFolderProduct AS b ON a.ProductCategoryFolderId = b.fkProductCategoryFolderId INNER JOIN tblProduct AS c ON c.ProductId = b.fkProductId INNER JOIN tblBrand ON c.fkBrandId = tblBrand.BrandId LEFT OUTER JOIN tblInventoryItem AS d ON d.fkProductId = c.ProductId) A
WHERE
({0} is null OR [ProductCategoryFolderId] = {0})
 AND ({1} is null OR [fkParentProductCategoryFolderId] = {1})
 AND ({2} is null OR [fFolderName] = {2})
 AND ({3} is null OR [fFolderType] = {3})
 AND ({4} is null OR [fPartNumber] = {4})
 AND ({5} is null OR [fProductDescription] = {5})
 AND ({6} is null OR [fMyCost] = {6})
 AND ({7} is null OR [fQuantityOnHand] = {7})
 AND ({8} is null OR [InventoryItemId] = {8})
 AND ({9} is null OR [fMinimumPurchaseQuantity] = {9})
 AND ({10} is null OR [fPurchaseUnitOfMeasure] = {10})
 AND ({11} is null OR [fMinimumSellQuantity] = {11})
 AND ({12} is null OR [fSellUnitOfMeasure] = {12})
 AND ({13} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {13})
 AND ({14} is null OR [fSuggestedMaxQuantityOnHand] = {14})
 AND ({15} is null OR [fSuggestedQuantityReorderPoint] = {15})
 AND ({16} is null OR [fBarcode] = {16})
 AND ({17} is null OR [fBrandDescription] = {17})
 AND ({18} is null OR [ProductId] = {18})
 AND ({19} is null OR [fDeleted] = {19})
 AND ({20} is null OR [fkInventoryItemStatusId] = {20})
";

      /// <summary>
      /// The list is created on first read, so callers always get a list and never null.
      /// </summary>
      public List<SearchProductCategoryFolderProducts> Items
      {
        get
        {
          if (Property.Items == null) Property.Items = new List<SearchProductCategoryFolderProducts>();
          return Property.Items;
        }
      }//end Items

      public BindingListView<SearchProductCategoryFolderProducts> BindingListItems
      {
        get
        {
          // Wraps the list from Items at the first read; Items creates it if needed.
          if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SearchProductCategoryFolderProducts>(Items);
          return Property.BindingListItems;
        }
      }//end BindingListItems

      /// <summary>
      /// Not nullable: the folder id and ProductId both come from inner-joined tables, so every row
      /// has them.
      /// </summary>
      public int ProductCategoryFolderId
      {
        get => Property.ProductCategoryFolderId;
        set => Property.ProductCategoryFolderId = value;
      }//end property 

      /// <summary>
      /// Nullable, so a folder row whose parent id is null can be held.
      /// </summary>
      public int? fkParentProductCategoryFolderId
      {
        get => Property.fkParentProductCategoryFolderId;
        set => Property.fkParentProductCategoryFolderId = value;
      }//end property 

      public string fFolderName
      {
        get => Property.fFolderName;
        set => Property.fFolderName = value;
      }//end property 

      public string fFolderType
      {
        get => Property.fFolderType;
        set => Property.fFolderType = value;
      }//end property 

      public string fPartNumber
      {
        get => Property.fPartNumber;
        set => Property.fPartNumber = value;
      }//end property 

      public string fProductDescription
      {
        get => Property.fProductDescription;
        set => Property.fProductDescription = value;
      }//end property 

      /// <summary>
      /// This and the other nullable decimal properties, along with InventoryItemId, fDeleted and
      /// fkInventoryItemStatusId, take their values from the outer-joined inventory item table, so
      /// they are null for a product with no inventory item.
      /// </summary>
      public decimal? fMyCost
      {
        get => Property.fMyCost;
        set => Property.fMyCost = value;
      }//end property 

      public decimal? fQuantityOnHand
      {
        get => Property.fQuantityOnHand;
        set => Property.fQuantityOnHand = value;
      }//end property 

      public int? InventoryItemId
      {
        get => Property.InventoryItemId;
        set => Property.InventoryItemId = value;
      }//end property 

      public decimal? fMinimumPurchaseQuantity
      {
        get => Property.fMinimumPurchaseQuantity;
        set => Property.fMinimumPurchaseQuantity = value;
      }//end property 

      /// <summary>
      /// Like fSellUnitOfMeasure, this comes from the inventory item, and its constructor default
      /// is null rather than an empty string.
      /// </summary>
      public string fPurchaseUnitOfMeasure
      {
        get => Property.fPurchaseUnitOfMeasure;
        set => Property.fPurchaseUnitOfMeasure = value;
      }//end property 

      public decimal? fMinimumSellQuantity
      {
        get => Property.fMinimumSellQuantity;
        set => Property.fMinimumSellQuantity = value;
      }//end property 

      public string fSellUnitOfMeasure
      {
        get => Property.fSellUnitOfMeasure;
        set => Property.fSellUnitOfMeasure = value;
      }//end property 

      public decimal? fNumberOfSellUnitsPerPurchaseUnit
      {
        get => Property.fNumberOfSellUnitsPerPurchaseUnit;
        set => Property.fNumberOfSellUnitsPerPurchaseUnit = value;
      }//end property 

      public decimal? fSuggestedMaxQuantityOnHand
      {
        get => Property.fSuggestedMaxQuantityOnHand;
        set => Property.fSuggestedMaxQuantityOnHand = value;
      }//end property 

      public decimal? fSuggestedQuantityReorderPoint
      {
        get => Property.fSuggestedQuantityReorderPoint;
        set => Property.fSuggestedQuantityReorderPoint = value;
      }//end property 

      public string fBarcode
      {
        get => Property.fBarcode;
        set => Property.fBarcode = value;
      }//end property 

      public string fBrandDescription
      {
        get => Property.fBrandDescription;
        set => Property.fBrandDescription = value;
      }//end property 

      public int ProductId
      {
        get => Property.ProductId;
        set => Property.ProductId = value;
      }//end property 

      /// <summary>
      /// Three-valued: true, false, or null when the product has no inventory item.
      /// </summary>
      public bool? fDeleted
      {
        get => Property.fDeleted;
        set => Property.fDeleted = value;
      }//end property 

      public int? fkInventoryItemStatusId
      {
        get => Property.fkInventoryItemStatusId;
        set => Property.fkInventoryItemStatusId = value;
      }//end property 

      //This is used by Select Queries as a linked list where first node is considered the root.
      public SearchProductCategoryFolderProducts Next = null;
      /// <summary>
      /// All property values live in this instance; the getters and setters above only forward to
      /// it.
      /// </summary>
      private Properties Property = new Properties();

      /// <summary>
      /// Leaves every value at its Property default.
      /// </summary>
      public SearchProductCategoryFolderProducts()
      {
      }//end of constructor

      /// <summary>
      /// A call with no arguments binds to the parameterless constructor above, since C# prefers
      /// the overload that needs no default arguments. Text parameters default to empty strings,
      /// except the two unit-of-measure parameters, which default to null. ProductCategoryFolderId
      /// and ProductId default to 0, and every nullable parameter defaults to null.
      /// </summary>
      public SearchProductCategoryFolderProducts
      (
        int ProductCategoryFolderId = 0,
        int? fkParentProductCategoryFolderId = null,
        string fFolderName = "",
        string fFolderType = "",
        string fPartNumber = "",
        string fProductDescription = "",
        decimal? fMyCost = null,
        decimal? fQuantityOnHand = null,
        int? InventoryItemId = null,
        decimal? fMinimumPurchaseQuantity = null,
        string fPurchaseUnitOfMeasure = null,
        decimal? fMinimumSellQuantity = null,
        string fSellUnitOfMeasure = null,
        decimal? fNumberOfSellUnitsPerPurchaseUnit = null,
        decimal? fSuggestedMaxQuantityOnHand = null,
        decimal? fSuggestedQuantityReorderPoint = null,
        string fBarcode = "",
        string fBrandDescription = "",
        int ProductId = 0,
        bool? fDeleted = null,
        int? fkInventoryItemStatusId = null
      )
      {
        // Copies each argument straight into Property without any check.
        Property.ProductCategoryFolderId = ProductCategoryFolderId;
        Property.fkParentProductCategoryFolderId = fkParentProductCategoryFolderId;
        Property.fFolderName = fFolderName;
        Property.fFolderType = fFolderType;
        Property.fPartNumber = fPartNumber;
        Property.fProductDescription = fProductDescription;
        Property.fMyCost = fMyCost;
        Property.fQuantityOnHand = fQuantityOnHand;
        Property.InventoryItemId = InventoryItemId;
        Property.fMinimumPurchaseQuantity = fMinimumPurchaseQuantity;
        Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
        Property.fMinimumSellQuantity = fMinimumSellQuantity;
        Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
        Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
        Property.fSuggestedMaxQuantityOnHand = fSuggestedMaxQuantityOnHand;
        Property.fSuggestedQuantityReorderPoint = fSuggestedQuantityReorderPoint;
        Property.fBarcode = fBarcode;
        Property.fBrandDescription = fBrandDescription;
        Property.ProductId = ProductId;
        Property.fDeleted = fDeleted;
        Property.fkInventoryItemStatusId = fkInventoryItemStatusId;
      }//end of constructor

      /// <summary>
      /// Every argument defaults to null, so a call with none counts all joined rows. For example,
      /// GetRecordCount(ProductCategoryFolderId: 5) fills only slot {0} and counts one row per
      /// product link in folder 5, or more when a product has several inventory items.
      /// </summary>
      public static int GetRecordCount(int? ProductCategoryFolderId = null, int? fkParentProductCategoryFolderId = null, string fFolderName = null, string fFolderType = null, string fPartNumber = null, string fProductDescription = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, int? InventoryItemId = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fSuggestedMaxQuantityOnHand = null, decimal? fSuggestedQuantityReorderPoint = null, string fBarcode = null, string fBrandDescription = null, int? ProductId = null, bool? fDeleted = null, int? fkInventoryItemStatusId = null)
      {
        int count = 0;
        // The array order is the slot order {0} to {20}; moving an entry would apply its value to
        // another column's condition with no compile error, since the array holds object.
        var list = Manager.Select(GetRecordCountQuery, new Type[]{ typeof(int)}, 
          new object[] 
          { 
            ProductCategoryFolderId,
            fkParentProductCategoryFolderId,
            fFolderName,
            fFolderType,
            fPartNumber,
            fProductDescription,
            fMyCost,
            fQuantityOnHand,
            InventoryItemId,
            fMinimumPurchaseQuantity,
            fPurchaseUnitOfMeasure,
            fMinimumSellQuantity,
            fSellUnitOfMeasure,
            fNumberOfSellUnitsPerPurchaseUnit,
            fSuggestedMaxQuantityOnHand,
            fSuggestedQuantityReorderPoint,
            fBarcode,
            fBrandDescription,
            ProductId,
            fDeleted,
            fkInventoryItemStatusId
          }
        );

        // COUNT(*) returns one row, so the loop keeps its single value. The count stays 0 if no
        // row comes back, and the value must be a boxed int for the cast.
        foreach (var row in list)
          count = (int)row[0];

        return count;
      }//end of GetRecordCount()

      /// <summary>
      /// Takes the same argument order as GetRecordCount but runs the caller's query, which must
      /// read slots {0} to {20} with the same meaning and return the count as an int in its first
      /// column.
      /// </summary>
      public static int GetRecordCountWithQuery(string query, int? ProductCategoryFolderId = null, int? fkParentProductCategoryFolderId = null, string fFolderName = null, string fFolderType = null, string fPartNumber = null, string fProductDescription = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, int? InventoryItemId = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fSuggestedMaxQuantityOnHand = null, decimal? fSuggestedQuantityReorderPoint = null, string fBarcode = null, string fBrandDescription = null, int? ProductId = null, bool? fDeleted = null, int? fkInventoryItemStatusId = null)
      {
        int count = 0;
        var list = Manager.Select(query, new Type[]{ typeof(int)}, 
          new object[] 
          { 
            ProductCategoryFolderId,
            fkParentProductCategoryFolderId,
            fFolderName,
            fFolderType,
            fPartNumber,
            fProductDescription,
            fMyCost,
            fQuantityOnHand,
            InventoryItemId,
            fMinimumPurchaseQuantity,
            fPurchaseUnitOfMeasure,
            fMinimumSellQuantity,
            fSellUnitOfMeasure,
            fNumberOfSellUnitsPerPurchaseUnit,
            fSuggestedMaxQuantityOnHand,
            fSuggestedQuantityReorderPoint,
            fBarcode,
            fBrandDescription,
            ProductId,
            fDeleted,
            fkInventoryItemStatusId
          }
        );

        // As in GetRecordCount, the first column of the last row read becomes the result.
        foreach (var row in list)
          count = (int)row[0];

        return count;
      }//end of GetRecordCountWithQuery()
    }//end of SearchProductCategoryFolderProducts
  }//end of Manager
}//end of namespace InventoryData

/*
 * Maps rows of tblProductAlternateBarcode to change-tracking objects and wraps the table's delete,
 * insert, update and select statements. Each row links a product and an inventory item and carries
 * a barcode, part number, description and a decimal quantity. Select builds objects straight from
 * the result rows, chains them through Next, and returns them with NeedsCommit cleared. The two
 * foreign-key properties lazily load and cache the related tblProduct and tblInventoryItem.
 * tblProduct.Delete calls Delete here with fkProductId, so a product's alternate barcodes are
 * removed before the product row.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProductAlternateBarcode : MVC.Model, ItblProductAlternateBarcode
        {
            /// <summary>
            /// Null filters match every row, so Delete with no arguments targets the whole table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblProductAlternateBarcode] WHERE
({0} is null OR [ProductAlternateBarcodeId] = {0})
 AND ({1} is null OR [fkProductId] = {1})
 AND ({2} is null OR [fBarcode] = {2})
 AND ({3} is null OR [fPartNumber] = {3})
 AND ({4} is null OR [fDescription] = {4})
 AND ({5} is null OR [fQuantityRepresented] = {5})
 AND ({6} is null OR [fkInventoryItemId] = {6})
";

            /// <summary>
            /// Six column values and no id column. Insert hands back the int from Manager.Insert.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblProductAlternateBarcode]
([fkProductId]
,[fBarcode]
,[fPartNumber]
,[fDescription]
,[fQuantityRepresented]
,[fkInventoryItemId])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
)
";

            /// <summary>
            /// {0} is the id and is used only in the WHERE clause; {1}..{6} are the new column
            /// values, in the argument order of Update.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblProductAlternateBarcode] SET
[fkProductId] = {1}
,[fBarcode] = {2}
,[fPartNumber] = {3}
,[fDescription] = {4}
,[fQuantityRepresented] = {5}
,[fkInventoryItemId] = {6}
WHERE
([ProductAlternateBarcodeId] = {0})
";

            /// <summary>
            /// The same six filters as DeleteQuery, so a SelectParams and a Delete call with equal
            /// values match the same rows.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductAlternateBarcodeId]
,[fkProductId]
,[fBarcode]
,[fPartNumber]
,[fDescription]
,[fQuantityRepresented]
,[fkInventoryItemId]
FROM
[tblProductAlternateBarcode]
WHERE
({0} is null OR [ProductAlternateBarcodeId] = {0})
 AND ({1} is null OR [fkProductId] = {1})
 AND ({2} is null OR [fBarcode] = {2})
 AND ({3} is null OR [fPartNumber] = {3})
 AND ({4} is null OR [fDescription] = {4})
 AND ({5} is null OR [fQuantityRepresented] = {5})
 AND ({6} is null OR [fkInventoryItemId] = {6})
";

            public int? ProductAlternateBarcodeId
            {
                get { return Property.ProductAlternateBarcodeId; }
                set
                {
                    if (Property.ProductAlternateBarcodeId != value) NeedsCommit = true;
                    Property.ProductAlternateBarcodeId = value;
                    // A null id marks the object as not yet stored; any value marks it as an
                    // existing row.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductAlternateBarcodeId");
                }
            }

            public int fkProductId
            {
                get { return Property.fkProductId; }
                set
                {
                    if (Property.fkProductId != value) NeedsCommit = true;
                    Property.fkProductId = value;
                    OnPropertyChanged("fkProductId");
                }
            }

            public string fBarcode
            {
                get { return Property.fBarcode; }
                set
                {
                    if (Property.fBarcode != value) NeedsCommit = true;
                    Property.fBarcode = value;
                    OnPropertyChanged("fBarcode");
                }
            }

            public string fPartNumber
            {
                get { return Property.fPartNumber; }
                set
                {
                    if (Property.fPartNumber != value) NeedsCommit = true;
                    Property.fPartNumber = value;
                    OnPropertyChanged("fPartNumber");
                }
            }

            public string fDescription
            {
                get { return Property.fDescription; }
                set
                {
                    if (Property.fDescription != value) NeedsCommit = true;
                    Property.fDescription = value;
                    OnPropertyChanged("fDescription");
                }
            }

            public decimal fQuantityRepresented
            {
                get { return Property.fQuantityRepresented; }
                set
                {
                    // Decimal equality ignores scale: changing 1.0 to 1.00 compares equal and
                    // leaves NeedsCommit unchanged, while 1.0 to 2.0 marks the object dirty.
                    if (Property.fQuantityRepresented != value) NeedsCommit = true;
                    Property.fQuantityRepresented = value;
                    OnPropertyChanged("fQuantityRepresented");
                }
            }

            public int fkInventoryItemId
            {
                get { return Property.fkInventoryItemId; }
                set
                {
                    if (Property.fkInventoryItemId != value) NeedsCommit = true;
                    Property.fkInventoryItemId = value;
                    OnPropertyChanged("fkInventoryItemId");
                }
            }

            public tblProduct fkProduct
            {
                get
                {
                    // Returns the cached product if one was loaded or assigned earlier.
                    if (Relation.fkProduct != null) return Relation.fkProduct;
                    // A nonzero key loads the product through tblProduct.SelectOne, which yields
                    // null when no row has that id. A key of 0 caches a new empty tblProduct.
                    if (fkProductId != default(int)) Relation.fkProduct = tblProduct.SelectOne(fkProductId); else Relation.fkProduct = new tblProduct();
                    return Relation.fkProduct;
                }
                set
                {
                    // Assigning a different object marks this row dirty. The product's id is
                    // copied into the key, or the key becomes 0 when the product has no id yet.
                    if (Relation.fkProduct != value) NeedsCommit = true;
                    Relation.fkProduct = value;
                    if (value.ProductId.HasValue)
                    {
                        if (fkProductId != value.ProductId.Value) NeedsCommit = true;
                        fkProductId = value.ProductId.Value;
                    }
                    else fkProductId = 0;
                }
            }

            public tblInventoryItem fkInventoryItem
            {
                get
                {
                    if (Relation.fkInventoryItem != null) return Relation.fkInventoryItem;
                    // Same lazy-load rules as fkProduct: a nonzero key loads through
                    // tblInventoryItem.SelectOne, and a key of 0 caches a new empty item.
                    if (fkInventoryItemId != default(int)) Relation.fkInventoryItem = tblInventoryItem.SelectOne(fkInventoryItemId); else Relation.fkInventoryItem = new tblInventoryItem();
                    return Relation.fkInventoryItem;
                }
                set
                {
                    // Same assignment rules as fkProduct, applied to the inventory item key.
                    if (Relation.fkInventoryItem != value) NeedsCommit = true;
                    Relation.fkInventoryItem = value;
                    if (value.InventoryItemId.HasValue)
                    {
                        if (fkInventoryItemId != value.InventoryItemId.Value) NeedsCommit = true;
                        fkInventoryItemId = value.InventoryItemId.Value;
                    }
                    else fkInventoryItemId = 0;
                }
            }

            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true, so a new object counts as unsaved; Select clears it on loaded rows.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Link to the next row from the same Select call; it stays set on the returned
            /// objects.
            /// </summary>
            public tblProductAlternateBarcode Next = null;

            private Properties Property = new Properties();

            /// <summary>
            /// Cache for the two related objects; null means not yet loaded or assigned.
            /// </summary>
            private Relations Relation = new Relations();

            private bool Committing = false;

            public tblProductAlternateBarcode() { }

            public static List<tblProductAlternateBarcode> Select(SelectParams sp)
            {
                // The slot order must match the {0}..{6} placeholders of SelectQuery. A null
                // fQuantityRepresented leaves the quantity unfiltered.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.ProductAlternateBarcodeId, sp.fkProductId, sp.fBarcode, sp.fPartNumber, sp.fDescription, sp.fQuantityRepresented, sp.fkInventoryItemId });
                tblProductAlternateBarcode Items = null;
                tblProductAlternateBarcode Item = null;
                foreach (Object[] values in Results)
                {
                    // The first row becomes the head of the chain, and each later row is appended
                    // through Next of the previous one.
                    if (Item == null) { Items = new tblProductAlternateBarcode(); Item = Items; }
                    else { Item.Next = new tblProductAlternateBarcode(); Item = Item.Next; }
                    // Writing to Property bypasses the setters, so no change events fire while
                    // loading.
                    Item.IsNewRecord = false;
                    Item.Property.ProductAlternateBarcodeId = (int?)values[0];
                    Item.Property.fkProductId = (int)values[1];
                    Item.Property.fBarcode = (string)values[2];
                    Item.Property.fPartNumber = (string)values[3];
                    Item.Property.fDescription = (string)values[4];
                    // Expects a boxed decimal, matching index 5 of ColumnTypes.
                    Item.Property.fQuantityRepresented = (decimal)values[5];
                    Item.Property.fkInventoryItemId = (int)values[6];
                }
                List<tblProductAlternateBarcode> items = new List<tblProductAlternateBarcode>();
                while (Items != null)
                {
                    // Marks each loaded row as matching the database. With no rows, an empty list
                    // is returned.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static int Delete(int? ProductAlternateBarcodeId = null, int? fkProductId = null, string fBarcode = null, string fPartNumber = null, string fDescription = null, decimal? fQuantityRepresented = null, int? fkInventoryItemId = null)
            {
                // A single statement: rows in other tables are not touched here.
                return Manager.Delete(DeleteQuery, ProductAlternateBarcodeId, fkProductId, fBarcode, fPartNumber, fDescription, fQuantityRepresented, fkInventoryItemId);
            }

            public static int Insert(int? fkProductId = null, string fBarcode = null, string fPartNumber = null, string fDescription = null, decimal? fQuantityRepresented = null, int? fkInventoryItemId = null)
            {
                // The argument order matches the {0}..{5} placeholders of InsertQuery.
                return Manager.Insert(InsertQuery, fkProductId, fBarcode, fPartNumber, fDescription, fQuantityRepresented, fkInventoryItemId);
            }

            public static int Update(int? ProductAlternateBarcodeId = null, int? fkProductId = null, string fBarcode = null, string fPartNumber = null, string fDescription = null, decimal? fQuantityRepresented = null, int? fkInventoryItemId = null)
            {
                // The id goes first because UpdateQuery uses {0} for the WHERE clause.
                return Manager.Update(UpdateQuery, ProductAlternateBarcodeId, fkProductId, fBarcode, fPartNumber, fDescription, fQuantityRepresented, fkInventoryItemId);
            }

            /// <summary>
            /// Column types in SELECT order. The index-5 entry is Decimal to match
            /// fQuantityRepresented.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(Decimal),
                typeof(Int32),
            };

            [Serializable]
            private class Properties
            {
                public int? ProductAlternateBarcodeId = null;
                public int fkProductId = default(int);
                public string fBarcode = String.Empty;
                public string fPartNumber = String.Empty;
                public string fDescription = String.Empty;
                public decimal fQuantityRepresented = default(decimal);
                public int fkInventoryItemId = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblProduct fkProduct = null;
                public tblInventoryItem fkInventoryItem = null;
            }

            /// <summary>
            /// Every field defaults to null, which leaves that column unfiltered.
            /// </summary>
            public class SelectParams
            {
                public int? ProductAlternateBarcodeId = null;
                public int? fkProductId = null;
                public string fBarcode = null;
                public string fPartNumber = null;
                public string fDescription = null;
                public decimal? fQuantityRepresented = null;
                public int? fkInventoryItemId = null;
            }
        }
    }
}

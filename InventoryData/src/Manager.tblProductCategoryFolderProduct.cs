/*
 * Maps rows of the link table tblProductCategoryFolderProduct, each joining a folder id to a
 * product id, to change-tracking objects. SelectFirst loads matches, while Delete, Insert and
 * Update run the SQL templates through Manager. Commit writes the object back. Only the product
 * side has a navigation property: Commit commits a cached or blank product first and copies its
 * key, while the folder id is written as it stands.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProductCategoryFolderProduct : MVC.Model, ItblProductCategoryFolderProduct
        {
            /// <summary>
            /// Each null argument drops its filter, so with all three null every link row is
            /// deleted. No dependent rows are removed first.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblProductCategoryFolderProduct] WHERE
({0} is null OR [ProductCategoryFolderProductId] = {0})
 AND ({1} is null OR [fkProductCategoryFolderId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
";

            /// <summary>
            /// The key is left to the database; Commit keeps the int that Insert returns as the new
            /// key.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblProductCategoryFolderProduct]
([fkProductCategoryFolderId]
,[fkProductId])
VALUES
(
{0}
,{1}
)
";

            /// <summary>
            /// {0} is only the key in WHERE; both link columns are overwritten from {1} and {2}.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblProductCategoryFolderProduct] SET
[fkProductCategoryFolderId] = {1}
,[fkProductId] = {2}
WHERE
([ProductCategoryFolderProductId] = {0})
";

            /// <summary>
            /// The column order must match ColumnTypes and the values[0..2] reads in SelectFirst.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductCategoryFolderProductId]
,[fkProductCategoryFolderId]
,[fkProductId]
FROM
[tblProductCategoryFolderProduct]
WHERE
({0} is null OR [ProductCategoryFolderProductId] = {0})
 AND ({1} is null OR [fkProductCategoryFolderId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
";

            public int? ProductCategoryFolderProductId
            {
                get { return Property.ProductCategoryFolderProductId; }
                set
                {
                    if (Property.ProductCategoryFolderProductId != value) NeedsCommit = true;
                    Property.ProductCategoryFolderProductId = value;
                    // A non-null key marks the row as existing, so Commit updates it; null makes
                    // Commit insert.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductCategoryFolderProductId");
                }
            }

            public int fkProductCategoryFolderId
            {
                get { return Property.fkProductCategoryFolderId; }
                set
                {
                    if (Property.fkProductCategoryFolderId != value) NeedsCommit = true;
                    Property.fkProductCategoryFolderId = value;
                    OnPropertyChanged("fkProductCategoryFolderId");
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

            /// <summary>
            /// Returns the cached product if there is one. Otherwise it loads the product with
            /// tblProduct.SelectOne when fkProductId is nonzero, or caches a new blank tblProduct
            /// when it is 0.
            /// </summary>
            public tblProduct fkProduct
            {
                get
                {
                    if (Relation.fkProduct != null) return Relation.fkProduct;
                    if (fkProductId != default(int)) Relation.fkProduct = tblProduct.SelectOne(fkProductId); else Relation.fkProduct = new tblProduct();
                    return Relation.fkProduct;
                }
                set
                {
                    if (Relation.fkProduct != value) NeedsCommit = true;
                    Relation.fkProduct = value;
                    // The value must not be null. A product without a key sets fkProductId to 0
                    // until Commit commits that product and copies its key.
                    if (value.ProductId.HasValue)
                    {
                        if (fkProductId != value.ProductId.Value) NeedsCommit = true;
                        fkProductId = value.ProductId.Value;
                    }
                    else fkProductId = 0;
                }
            }

            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so new objects get saved; SelectFirst clears it on the head only.
            /// </summary>
            public bool NeedsCommit = true;

            public tblProductCategoryFolderProduct Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Stops Commit from re-entering itself through the related product.
            /// </summary>
            private bool Committing = false;

            public tblProductCategoryFolderProduct() { }

            /// <summary>
            /// Sets the backing fields directly. The object stays new and dirty, so Commit inserts
            /// it.
            /// </summary>
            public tblProductCategoryFolderProduct(int fkProductCategoryFolderId = default(int), int fkProductId = default(int))
            {
                Property.fkProductCategoryFolderId = fkProductCategoryFolderId;
                Property.fkProductId = fkProductId;
            }

            /// <summary>
            /// Returns the first matching link, or null. Further matches hang off Next with
            /// NeedsCommit still true.
            /// </summary>
            public static tblProductCategoryFolderProduct SelectFirst(int? ProductCategoryFolderProductId = null, int? fkProductCategoryFolderId = null, int? fkProductId = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ProductCategoryFolderProductId, fkProductCategoryFolderId, fkProductId });
                tblProductCategoryFolderProduct Items = null;
                tblProductCategoryFolderProduct Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProductCategoryFolderProduct(); Item = Items; }
                    else { Item.Next = new tblProductCategoryFolderProduct(); Item = Item.Next; }
                    // Loaded values bypass the setters, so no change events fire. The non-nullable
                    // int casts rely on ColumnTypes.
                    Item.IsNewRecord = false;
                    Item.Property.ProductCategoryFolderProductId = (int?)values[0];
                    Item.Property.fkProductCategoryFolderId = (int)values[1];
                    Item.Property.fkProductId = (int)values[2];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Deletes the rows that match every non-null filter. For example, Delete(fkProductId:
            /// 4) removes all links of product 4 from every folder.
            /// </summary>
            public static int Delete(int? ProductCategoryFolderProductId = null, int? fkProductCategoryFolderId = null, int? fkProductId = null)
            {
                return Manager.Delete(DeleteQuery, ProductCategoryFolderProductId, fkProductCategoryFolderId, fkProductId);
            }

            public static int Insert(int? fkProductCategoryFolderId = null, int? fkProductId = null)
            {
                return Manager.Insert(InsertQuery, fkProductCategoryFolderId, fkProductId);
            }

            public static int Update(int? ProductCategoryFolderProductId = null, int? fkProductCategoryFolderId = null, int? fkProductId = null)
            {
                return Manager.Update(UpdateQuery, ProductCategoryFolderProductId, fkProductCategoryFolderId, fkProductId);
            }

            /// <summary>
            /// Listed in SelectQuery column order.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
            };

            [Serializable]
            private class Properties
            {
                public int? ProductCategoryFolderProductId = null;
                public int fkProductCategoryFolderId = default(int);
                public int fkProductId = default(int);
            }

            /// <summary>
            /// Holds the lazily loaded or assigned product; a non-null entry is committed with this
            /// link.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblProduct fkProduct = null;
            }

            /// <summary>
            /// Does nothing when already running, or when the row exists and is clean. Otherwise it
            /// commits the product first so its key exists, then runs Update or Insert for this
            /// link.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A dirty cached product forces this link to commit as well.
                if (!NeedsCommit && Relation.fkProduct != null && Relation.fkProduct.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (Relation.fkProduct != null)
                {
                    fkProduct.Commit();
                    fkProductId = (int)fkProduct.ProductId;
                }
                else if (fkProductId == 0 && fkProduct != null)
                {
                    // Reached with no product cached and fkProductId at 0. Reading fkProduct then
                    // creates a blank product, which is committed here and whose key is copied in;
                    // the cast throws if it still has no key.
                    fkProduct.Commit();
                    fkProductId = (int)fkProduct.ProductId;
                }
                if (!IsNewRecord)
                    Update(ProductCategoryFolderProductId, fkProductCategoryFolderId, fkProductId);
                else
                {
                    // The new key goes straight to Property, and IsNewRecord is cleared so later
                    // commits update this row.
                    Property.ProductCategoryFolderProductId = Insert(fkProductCategoryFolderId, fkProductId);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Marks the object dirty again before rethrowing so a retry is possible.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Released in every case so later commits are not skipped.
                    Committing = false;
                }
            }
        }
    }
}

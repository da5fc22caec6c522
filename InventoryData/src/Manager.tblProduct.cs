/*
 * Maps rows of tblProduct to change-tracking objects and wraps the table's select, insert, update
 * and delete statements. Reads follow a fixed pattern: a filtered SELECT whose rows are chained
 * through Next and handed back with NeedsCommit cleared. Three foreign-key properties lazily load
 * and cache the related account, brand and category objects. Commit first commits the related
 * objects so their ids can be copied into the foreign keys, then either updates the existing row
 * or inserts a new one and keeps the returned id. Delete removes dependent rows in other tables
 * before the product rows themselves.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProduct : MVC.Model, ItblProduct
        {
            /// <summary>
            /// Same filter as SelectQuery but returns only ids. Delete uses it to find each
            /// matching product when no ProductId is given.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ProductId
FROM
[tblProduct]
WHERE
({0} is null OR [ProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkBrandId] = {2})
 AND ({3} is null OR [fkProductCategoryId] = {3})
 AND ({4} is null OR [fPartNumber] = {4})
 AND ({5} is null OR [fBarcode] = {5})
 AND ({6} is null OR [fProductDescription] = {6})
";

            /// <summary>
            /// Null filters match every row, so a call with all arguments null targets the whole
            /// table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblProduct] WHERE
({0} is null OR [ProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkBrandId] = {2})
 AND ({3} is null OR [fkProductCategoryId] = {3})
 AND ({4} is null OR [fPartNumber] = {4})
 AND ({5} is null OR [fBarcode] = {5})
 AND ({6} is null OR [fProductDescription] = {6})
";

            /// <summary>
            /// Six values and no id column. The int returned by Manager.Insert is what Commit
            /// stores as ProductId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblProduct]
([fkCreatedByAccountId]
,[fkBrandId]
,[fkProductCategoryId]
,[fPartNumber]
,[fBarcode]
,[fProductDescription])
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
UPDATE [tblProduct] SET
[fkCreatedByAccountId] = {1}
,[fkBrandId] = {2}
,[fkProductCategoryId] = {3}
,[fPartNumber] = {4}
,[fBarcode] = {5}
,[fProductDescription] = {6}
WHERE
([ProductId] = {0})
";

            internal const string SelectQuery = @"
SELECT
[ProductId]
,[fkCreatedByAccountId]
,[fkBrandId]
,[fkProductCategoryId]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
FROM
[tblProduct]
WHERE
({0} is null OR [ProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkBrandId] = {2})
 AND ({3} is null OR [fkProductCategoryId] = {3})
 AND ({4} is null OR [fPartNumber] = {4})
 AND ({5} is null OR [fBarcode] = {5})
 AND ({6} is null OR [fProductDescription] = {6})
";

            public int? ProductId
            {
                get { return Property.ProductId; }
                set
                {
                    if (Property.ProductId != value) NeedsCommit = true;
                    Property.ProductId = value;
                    // The id decides what Commit does: a value means update, null means insert.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductId");
                }
            }

            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            public int fkBrandId
            {
                get { return Property.fkBrandId; }
                set
                {
                    if (Property.fkBrandId != value) NeedsCommit = true;
                    Property.fkBrandId = value;
                    OnPropertyChanged("fkBrandId");
                }
            }

            public int fkProductCategoryId
            {
                get { return Property.fkProductCategoryId; }
                set
                {
                    if (Property.fkProductCategoryId != value) NeedsCommit = true;
                    Property.fkProductCategoryId = value;
                    OnPropertyChanged("fkProductCategoryId");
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

            public string fProductDescription
            {
                get { return Property.fProductDescription; }
                set
                {
                    if (Property.fProductDescription != value) NeedsCommit = true;
                    Property.fProductDescription = value;
                    OnPropertyChanged("fProductDescription");
                }
            }

            public tblAccount fkCreatedByAccount
            {
                get
                {
                    // Returns the cached object if one was loaded or assigned earlier.
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    // A nonzero key loads the account through tblAccount.SelectOne. A key of 0
                    // caches a new empty tblAccount, so just reading this property on an unsaved
                    // product creates a related object.
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    // Assigning a different object marks the product dirty. The object's id is
                    // copied into the key, or the key becomes 0 when the account has no id yet;
                    // Commit fills in the key after committing that account.
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            public tblBrand fkBrand
            {
                get
                {
                    // Same lazy-load rules as fkCreatedByAccount, applied to the brand key.
                    if (Relation.fkBrand != null) return Relation.fkBrand;
                    if (fkBrandId != default(int)) Relation.fkBrand = tblBrand.SelectOne(fkBrandId); else Relation.fkBrand = new tblBrand();
                    return Relation.fkBrand;
                }
                set
                {
                    // Same assignment rules as fkCreatedByAccount; a brand without an id leaves
                    // fkBrandId at 0 until Commit.
                    if (Relation.fkBrand != value) NeedsCommit = true;
                    Relation.fkBrand = value;
                    if (value.BrandId.HasValue)
                    {
                        if (fkBrandId != value.BrandId.Value) NeedsCommit = true;
                        fkBrandId = value.BrandId.Value;
                    }
                    else fkBrandId = 0;
                }
            }

            public tblProductCategory fkProductCategory
            {
                get
                {
                    // Same lazy-load rules, applied to the category key.
                    if (Relation.fkProductCategory != null) return Relation.fkProductCategory;
                    if (fkProductCategoryId != default(int)) Relation.fkProductCategory = tblProductCategory.SelectOne(fkProductCategoryId); else Relation.fkProductCategory = new tblProductCategory();
                    return Relation.fkProductCategory;
                }
                set
                {
                    if (Relation.fkProductCategory != value) NeedsCommit = true;
                    Relation.fkProductCategory = value;
                    if (value.ProductCategoryId.HasValue)
                    {
                        if (fkProductCategoryId != value.ProductCategoryId.Value) NeedsCommit = true;
                        fkProductCategoryId = value.ProductCategoryId.Value;
                    }
                    else fkProductCategoryId = 0;
                }
            }

            /// <summary>
            /// True until the object is loaded from a row, inserted by Commit, or given an id.
            /// Commit uses it to choose between Insert and Update.
            /// </summary>
            private bool IsNewRecord = true;

            public bool NeedsCommit = true;

            public tblProduct Next = null;

            private Properties Property = new Properties();

            /// <summary>
            /// Cache for the three related objects; null means not yet loaded or assigned.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// Set while Commit runs, so a nested Commit reached through related objects returns at
            /// once instead of recursing.
            /// </summary>
            private bool Committing = false;

            public tblProduct() { }

            /// <summary>
            /// Fills the holder directly, so no change events fire. ProductId stays null and
            /// NeedsCommit stays true, so the first Commit inserts the row.
            /// </summary>
            public tblProduct(int fkCreatedByAccountId = default(int), int fkBrandId = default(int), int fkProductCategoryId = default(int), string fPartNumber = "", string fBarcode = "", string fProductDescription = "")
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkBrandId = fkBrandId;
                Property.fkProductCategoryId = fkProductCategoryId;
                Property.fPartNumber = fPartNumber;
                Property.fBarcode = fBarcode;
                Property.fProductDescription = fProductDescription;
            }

            public static List<tblProduct> Select(SelectParams sp)
            {
                // The slot order must match the {0}..{6} placeholders of SelectQuery.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.ProductId, sp.fkCreatedByAccountId, sp.fkBrandId, sp.fkProductCategoryId, sp.fPartNumber, sp.fBarcode, sp.fProductDescription });
                tblProduct Items = null;
                tblProduct Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProduct(); Item = Items; }
                    else { Item.Next = new tblProduct(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ProductId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkBrandId = (int)values[2];
                    Item.Property.fkProductCategoryId = (int)values[3];
                    Item.Property.fPartNumber = (string)values[4];
                    Item.Property.fBarcode = (string)values[5];
                    Item.Property.fProductDescription = (string)values[6];
                }
                List<tblProduct> items = new List<tblProduct>();
                while (Items != null)
                {
                    // Loaded rows start clean, so Commit on an unedited row writes nothing.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Returns the head of the chain, or null when no row has this id. Only the head has
            /// NeedsCommit cleared; any further rows stay reachable through Next.
            /// </summary>
            public static tblProduct SelectOne(int ProductId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ProductId, null, null, null, null, null, null });
                tblProduct Items = null;
                tblProduct Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProduct(); Item = Items; }
                    else { Item.Next = new tblProduct(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ProductId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkBrandId = (int)values[2];
                    Item.Property.fkProductCategoryId = (int)values[3];
                    Item.Property.fPartNumber = (string)values[4];
                    Item.Property.fBarcode = (string)values[5];
                    Item.Property.fProductDescription = (string)values[6];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            public static int Delete(int? ProductId = null, int? fkCreatedByAccountId = null, int? fkBrandId = null, int? fkProductCategoryId = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null)
            {
                // With an id, rows in the listed tables that refer to this product are deleted
                // before the product row. tblSupercededProduct is cleared on both its old-product
                // and new-product columns.
                if (ProductId != null)
                {
                    tblAlternateProduct.Delete(fkOriginalProductId: ProductId);
                    tblInventoryItem.Delete(fkProductId: ProductId);
                    tblProductAlternateBarcode.Delete(fkProductId: ProductId);
                    tblProductCategoryFolderProduct.Delete(fkProductId: ProductId);
                    tblProductProductStatus.Delete(fkProductId: ProductId);
                    tblSupercededProduct.Delete(fkOldProductId: ProductId);
                    tblSupercededProduct.Delete(fkNewProductId: ProductId);
                    tblVendorProductListProducts.Delete(fkProductId: ProductId);
                }
                else
                {
                    // Without an id, the matching ids are looked up and each is deleted by a
                    // recursive call, which clears that product's dependents and its own row.
                    // Example: Delete(fkBrandId: 5), with products 10 and 11 of that brand, calls
                    // Delete(10) and Delete(11) before the statement below runs with the brand
                    // filter.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // By this point the recursive calls have already removed the matching product
                // rows; this statement runs the same filter on the product table.
                return Manager.Delete(DeleteQuery, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
            }

            public static int Insert(int? fkCreatedByAccountId = null, int? fkBrandId = null, int? fkProductCategoryId = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null)
            {
                // The argument order matches the {0}..{5} placeholders of InsertQuery.
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
            }

            public static int Update(int? ProductId = null, int? fkCreatedByAccountId = null, int? fkBrandId = null, int? fkProductCategoryId = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null)
            {
                // The id goes first because UpdateQuery uses {0} for the WHERE clause.
                return Manager.Update(UpdateQuery, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
            }

            /// <summary>
            /// Column types in SELECT order. Index 0 is nullable because a new product has no id.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
                typeof(String),
                typeof(String),
            };

            [Serializable]
            private class Properties
            {
                public int? ProductId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkBrandId = default(int);
                public int fkProductCategoryId = default(int);
                public string fPartNumber = String.Empty;
                public string fBarcode = String.Empty;
                public string fProductDescription = String.Empty;
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblBrand fkBrand = null;
                /// <summary>
                /// Each related object is cached here by its property getter or setter and read
                /// again by Commit.
                /// </summary>
                public tblProductCategory fkProductCategory = null;
            }

            public class SelectParams
            {
                public int? ProductId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkBrandId = null;
                public int? fkProductCategoryId = null;
                public string fPartNumber = null;
                public string fBarcode = null;
                public string fProductDescription = null;
            }

            public void Commit()
            {
                // Guards against re-entry: a related object whose Commit leads back here returns
                // without writing.
                if (Committing) return;
                // A loaded related object with unsaved changes makes this product dirty too, so
                // the product is written along with it.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkBrand != null && Relation.fkBrand.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkProductCategory != null && Relation.fkProductCategory.NeedsCommit) NeedsCommit = true;
                // An existing, unchanged product whose relations are clean needs no write.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before writing. The catch block restores it if any step throws, so a
                // failed commit can be retried.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null strings become empty before the write. These assignments go through the
                // setters and raise change events.
                if (fPartNumber == null) fPartNumber = String.Empty;
                if (fBarcode == null) fBarcode = String.Empty;
                if (fProductDescription == null) fProductDescription = String.Empty;
                // A cached account is committed first so that it has an id, which is then copied
                // into the key.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Reading fkCreatedByAccount in the condition above runs the getter. With a
                    // key of 0 the getter caches a new empty tblAccount, which is committed here,
                    // and its new id becomes the key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                // Brand and category follow the same two cases as the account above.
                if (Relation.fkBrand != null)
                {
                    fkBrand.Commit();
                    fkBrandId = (int)fkBrand.BrandId;
                }
                else if (fkBrandId == 0 && fkBrand != null)
                {
                    fkBrand.Commit();
                    fkBrandId = (int)fkBrand.BrandId;
                }
                if (Relation.fkProductCategory != null)
                {
                    fkProductCategory.Commit();
                    fkProductCategoryId = (int)fkProductCategory.ProductCategoryId;
                }
                else if (fkProductCategoryId == 0 && fkProductCategory != null)
                {
                    fkProductCategory.Commit();
                    fkProductCategoryId = (int)fkProductCategory.ProductCategoryId;
                }
                // The relations are handled before this point because the row's foreign keys need
                // their ids.
                if (!IsNewRecord)
                    Update(ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
                else
                {
                    // The id returned by Insert becomes ProductId, so a later Commit updates this
                    // row instead of inserting it again.
                    Property.ProductId = Insert(fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Restores the dirty flag so the object still counts as unsaved after a failed
                    // write.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Always cleared, even after a failure, so later commits are not blocked.
                    Committing = false;
                }
            }
        }
    }
}

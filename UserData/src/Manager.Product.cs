/*
 * Maps one product row to an object that tracks its own changes and holds the SQL text for
 * selecting, inserting, updating and deleting product rows. Static helpers pass these queries with
 * argument arrays in column order to Manager. Setters mark the object dirty and raise change
 * notifications. Three related lists (mix ingredients, usages and template products) are loaded by
 * product id on first access and then cached. Delete removes related rows before the product rows.
 * Commit writes the product first, then stamps its id on every loaded related object and commits
 * each one, so the id of a newly inserted product reaches its children.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using MVC;
using ConfigurationSettings;
using Equin.ApplicationFramework;

namespace UserData
{
    public partial class Manager
    {

         [Serializable]
         public partial class Product : MVC.Model, IProduct
        {

            /// <summary>
            /// Single store for every field value. The loaders write into it directly, so loading
            /// does not mark the object dirty or raise notifications.
            /// </summary>
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// Not serialized; after deserialization the Items getter recreates an empty list.
                /// </summary>
                [NonSerialized]
                public List<Product> Items;
                [NonSerialized]
                public BindingListView<Product> BindingListItems;
                /// <summary>
                /// Null until the row has been inserted or loaded.
                /// </summary>
                public int? ProductId = null;
                public string Barcode = String.Empty;
                public string Category = String.Empty;
                public string Brand = String.Empty;
                public string ProductNumber = String.Empty;
                public string ProductDescription = String.Empty;
                /// <summary>
                /// Decimal fields, read from the two decimal result columns listed in ColumnTypes.
                /// </summary>
                public decimal GramCost = 0;
                public decimal GramPrice = 0;
            }

            /// <summary>
            /// Created on first read and kept, so callers always share one list.
            /// </summary>
            public List<Product> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<Product>();
                    return Property.Items;
                }
            }
            
            /// <summary>
            /// Built once over the list from Items, so edits made through the view and through
            /// Items affect the same list.
            /// </summary>
            public BindingListView<Product> BindingListItems
            {
                get
                {
                    if(Property.BindingListItems == null)
                        Property.BindingListItems = new  BindingListView<Product>(Items);
                    return Property.BindingListItems;
                }
            }
            
            /// <summary>
            /// A non-null id makes the record count as existing, so Commit updates it; null makes
            /// Commit insert it.
            /// </summary>
            public int? ProductId
            {
                get { return Property.ProductId; }
                set
                {
                    int? OrgValue = Property.ProductId;
                    // Nullable comparison: going between null and a number marks the record dirty,
                    // and null to null does not.
                    if(OrgValue != value)
                        NeedsCommit = true;
                    Property.ProductId = value;
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    OnPropertyChanged("ProductId");
                }
            }
            
            public string Barcode
            {
                get { return Property.Barcode; }
                set
                {
                    // Uses string ==, so only different text sets NeedsCommit, but the
                    // notification fires on every assignment.
                    if(Property.Barcode != value)
                        NeedsCommit = true;
                    Property.Barcode = value;
                    OnPropertyChanged("Barcode");
                }
            }
            
            public string Category
            {
                get { return Property.Category; }
                set
                {
                    if(Property.Category != value)
                        NeedsCommit = true;
                    Property.Category = value;
                    OnPropertyChanged("Category");
                }
            }
            
            public string Brand
            {
                get { return Property.Brand; }
                set
                {
                    if(Property.Brand != value)
                        NeedsCommit = true;
                    Property.Brand = value;
                    OnPropertyChanged("Brand");
                }
            }
            
            public string ProductNumber
            {
                get { return Property.ProductNumber; }
                set
                {
                    if(Property.ProductNumber != value)
                        NeedsCommit = true;
                    Property.ProductNumber = value;
                    OnPropertyChanged("ProductNumber");
                }
            }
            
            public string ProductDescription
            {
                get { return Property.ProductDescription; }
                set
                {
                    if(Property.ProductDescription != value)
                        NeedsCommit = true;
                    Property.ProductDescription = value;
                    OnPropertyChanged("ProductDescription");
                }
            }
            
            public decimal GramCost
            {
                get { return Property.GramCost; }
                set
                {
                    // Decimal equality compares values, so replacing 1.50 with 1.5 does not mark
                    // the record dirty.
                    if(Property.GramCost != value)
                        NeedsCommit = true;
                    Property.GramCost = value;
                    OnPropertyChanged("GramCost");
                }
            }
            
            public decimal GramPrice
            {
                get { return Property.GramPrice; }
                set
                {
                    if(Property.GramPrice != value)
                        NeedsCommit = true;
                    Property.GramPrice = value;
                    OnPropertyChanged("GramPrice");
                }
            }
            
            /// <summary>
            /// Loaded once and cached. A product without an id caches an empty list, and items
            /// added to it receive the id when the product is committed.
            /// </summary>
            public List<MixIngredient> MixIngredients
            {
                get
                {
                    if(Relation.MixIngredients != null)
                        return Relation.MixIngredients;
                    
                    // The cache is not rebuilt if ProductId changes later; the first list built is
                    // kept.
                    if(ProductId != null)
                    {
                        Relation.MixIngredients = MixIngredient.Select(
                                                        new MixIngredient.SelectParams{
                                                        ProductId = ProductId
                                                        });
                    }
                    else
                    {
                        Relation.MixIngredients = new List<MixIngredient>();
                    }
                    return Relation.MixIngredients;
                }
            }
            
            /// <summary>
            /// Same lazy loading and caching as MixIngredients, filtered by this product's id.
            /// </summary>
            public List<ProductUsage> ProductUsages
            {
                get
                {
                    if(Relation.ProductUsages != null)
                        return Relation.ProductUsages;
                    
                    if(ProductId != null)
                    {
                        Relation.ProductUsages = ProductUsage.Select(
                                                        new ProductUsage.SelectParams{
                                                        ProductId = ProductId
                                                        });
                    }
                    else
                    {
                        Relation.ProductUsages = new List<ProductUsage>();
                    }
                    return Relation.ProductUsages;
                }
            }
            
            /// <summary>
            /// Same lazy loading and caching as MixIngredients, filtered by this product's id.
            /// </summary>
            public List<TemplateProduct> TemplateProducts
            {
                get
                {
                    if(Relation.TemplateProducts != null)
                        return Relation.TemplateProducts;
                    
                    if(ProductId != null)
                    {
                        Relation.TemplateProducts = TemplateProduct.Select(
                                                        new TemplateProduct.SelectParams{
                                                        ProductId = ProductId
                                                        });
                    }
                    else
                    {
                        Relation.TemplateProducts = new List<TemplateProduct>();
                    }
                    return Relation.TemplateProducts;
                }
            }
            
            /// <summary>
            /// Starts true, so Commit inserts a product that was just constructed.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true. It is cleared by the loaders and by Commit, and set again by any setter
            /// given a different value or by Commit finding a dirty child.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Chain link filled by the static loaders while they build their results.
            /// </summary>
            public Product Next = null;

            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            /// <summary>
            /// While this is set, Commit returns immediately, so a nested call on the same product
            /// does nothing.
            /// </summary>
            private bool Committing = false;
            
            /// <summary>
            /// A call with no arguments binds here instead of to the all-optional overload.
            /// </summary>
            public Product()
            {
            }
            
            /// <summary>
            /// Writes straight into Property without notifications. Both flags stay true, so the
            /// first Commit inserts the row.
            /// </summary>
            public Product(string Barcode = "", string Category = "", string Brand = "", string ProductNumber = "", string ProductDescription = "", decimal GramCost = 0, decimal GramPrice = 0)
            {
                this.Property.Barcode = Barcode;
                this.Property.Category = Category;
                this.Property.Brand = Brand;
                this.Property.ProductNumber = ProductNumber;
                this.Property.ProductDescription = ProductDescription;
                this.Property.GramCost = GramCost;
                this.Property.GramPrice = GramPrice;
            }

            /// <summary>
            /// Same filter as SelectQuery but returns only ids; Delete uses it to find the products
            /// that match criteria other than the id. Each condition has the form "{n} is null OR
            /// column = {n}", so a null argument switches that criterion off. With only {3} set,
            /// the query returns the products of that one brand.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ProductId
FROM
[Product]
WHERE
({0} is null OR [ProductId] = {0})
 AND ({1} is null OR [Barcode] = {1})
 AND ({2} is null OR [Category] = {2})
 AND ({3} is null OR [Brand] = {3})
 AND ({4} is null OR [ProductNumber] = {4})
 AND ({5} is null OR [ProductDescription] = {5})
 AND ({6} is null OR [GramCost] = {6})
 AND ({7} is null OR [GramPrice] = {7})
";

            /// <summary>
            /// Uses the same null-means-any filter, so with every argument null all conditions are
            /// true and every product row matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Product] WHERE
({0} is null OR [ProductId] = {0})
 AND ({1} is null OR [Barcode] = {1})
 AND ({2} is null OR [Category] = {2})
 AND ({3} is null OR [Brand] = {3})
 AND ({4} is null OR [ProductNumber] = {4})
 AND ({5} is null OR [ProductDescription] = {5})
 AND ({6} is null OR [GramCost] = {6})
 AND ({7} is null OR [GramPrice] = {7})
";

            /// <summary>
            /// Has no id column. Placeholders {0} to {6} take the seven non-id values in the order
            /// of Insert's argument array.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Product]
([Barcode]
,[Category]
,[Brand]
,[ProductNumber]
,[ProductDescription]
,[GramCost]
,[GramPrice])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
)

";

            /// <summary>
            /// Uses {0} only in the WHERE clause to find the row by id, and sets all seven other
            /// columns from {1} to {7}.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Product] SET
[Barcode] = {1}
,[Category] = {2}
,[Brand] = {3}
,[ProductNumber] = {4}
,[ProductDescription] = {5}
,[GramCost] = {6}
,[GramPrice] = {7}
WHERE
([ProductId] = {0})
";

            /// <summary>
            /// This column order fixes the Row indexes 0 to 7 used by the loaders and must match
            /// ColumnTypes.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductId]
,[Barcode]
,[Category]
,[Brand]
,[ProductNumber]
,[ProductDescription]
,[GramCost]
,[GramPrice]
FROM
[Product]
WHERE
({0} is null OR [ProductId] = {0})
 AND ({1} is null OR [Barcode] = {1})
 AND ({2} is null OR [Category] = {2})
 AND ({3} is null OR [Brand] = {3})
 AND ({4} is null OR [ProductNumber] = {4})
 AND ({5} is null OR [ProductDescription] = {5})
 AND ({6} is null OR [GramCost] = {6})
 AND ({7} is null OR [GramPrice] = {7})
";

            /// <summary>
            /// Column types in SELECT order: the id, five strings, then the two decimals.
            /// </summary>
            static System.Type[] ColumnTypes = new System.Type[]
            {
                typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(decimal),typeof(decimal)
            };

            /// <summary>
            /// Filter values for Select; a field left null switches off its condition through the
            /// query's "is null OR" form.
            /// </summary>
            public class SelectParams
            {
                public int? ProductId = null;
                public string Barcode = null;
                public string Category = null;
                public string Brand = null;
                public string ProductNumber = null;
                public string ProductDescription = null;
                public decimal? GramCost = null;
                public decimal? GramPrice = null;
            }
            
            /// <summary>
            /// Unpacks the parameter object; the rest follows the shared loader pattern.
            /// </summary>
            public static List<Product> Select(SelectParams sp)
            {
                int? ProductId = sp.ProductId;
                string Barcode = sp.Barcode;
                string Category = sp.Category;
                string Brand = sp.Brand;
                string ProductNumber = sp.ProductNumber;
                string ProductDescription = sp.ProductDescription;
                decimal? GramCost = sp.GramCost;
                decimal? GramPrice = sp.GramPrice;

                // The argument order matches the placeholders {0} to {7} of SelectQuery.
                List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes , new object[]{ProductId, Barcode, Category, Brand, ProductNumber, ProductDescription, GramCost, GramPrice});

                Product head_Product = null;
                Product current_Product = null;
                // Each row becomes a new Product attached to the previous one's Next; head_Product
                // keeps the first so the chain can be walked afterwards.
                foreach(object[] Row in Rows)
                {
                    if(current_Product == null)
                    {
                        head_Product = new Product();
                        current_Product = head_Product;
                    }
                    else
                    {
                        current_Product.Next = new Product();
                        current_Product = current_Product.Next;
                    }
                        
                    // Fields are written to Property directly; each cast throws if a column's
                    // runtime type differs from the one listed in ColumnTypes.
                    current_Product.IsNewRecord = false;
                    current_Product.Property.ProductId = (int)Row[0];
                    current_Product.Property.Barcode = (string)Row[1];
                    current_Product.Property.Category = (string)Row[2];
                    current_Product.Property.Brand = (string)Row[3];
                    current_Product.Property.ProductNumber = (string)Row[4];
                    current_Product.Property.ProductDescription = (string)Row[5];
                    current_Product.Property.GramCost = (decimal)Row[6];
                    current_Product.Property.GramPrice = (decimal)Row[7];
                }

                // Copies the chain into a list in row order and clears NeedsCommit on each, since
                // new objects start dirty; no rows gives an empty list.
                List<Product> Result = new List<Product>();
                while(head_Product != null)
                {
                    head_Product.NeedsCommit = false; 
                    Result.Add(head_Product);
                    head_Product = head_Product.Next;
                }
                return Result;
            }

            /// <summary>
            /// Builds the whole chain but returns only the head, with the other rows reachable
            /// through Next, or null when nothing matches.
            /// </summary>
            public static Product SelectFirst(int? ProductId = null, string Barcode = null, string Category = null, string Brand = null, string ProductNumber = null, string ProductDescription = null, decimal? GramCost = null, decimal? GramPrice = null)
            {
                List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes , new object[]{ProductId, Barcode, Category, Brand, ProductNumber, ProductDescription, GramCost, GramPrice});

                Product head_Product = null;
                Product current_Product = null;
                foreach(object[] Row in Rows)
                {
            
                    if(current_Product == null)
                    {
                        head_Product = new Product();
                        current_Product = head_Product;
                    }
                    else
                    {
                        current_Product.Next = new Product();
                        current_Product = current_Product.Next;
                    }
                        
                    current_Product.IsNewRecord = false;
                    current_Product.Property.ProductId = (int)Row[0];
                    current_Product.Property.Barcode = (string)Row[1];
                    current_Product.Property.Category = (string)Row[2];
                    current_Product.Property.Brand = (string)Row[3];
                    current_Product.Property.ProductNumber = (string)Row[4];
                    current_Product.Property.ProductDescription = (string)Row[5];
                    current_Product.Property.GramCost = (decimal)Row[6];
                    current_Product.Property.GramPrice = (decimal)Row[7];
                }

                // Only the returned head has its dirty flag cleared.
                if(head_Product != null)
                    head_Product.NeedsCommit = false;
                return head_Product;
            }
            
            /// <summary>
            /// Runs a query supplied by the caller with the same eight arguments. Its result
            /// columns must follow SelectQuery's order and types for the casts to work.
            /// </summary>
            public static List<Product> SelectWithQuery(string query, int? ProductId = null, string Barcode = null, string Category = null, string Brand = null, string ProductNumber = null, string ProductDescription = null, decimal? GramCost = null, decimal? GramPrice = null)
            {
                List<object[]> Rows = Manager.Select(query, ColumnTypes , new object[]{ProductId, Barcode, Category, Brand, ProductNumber, ProductDescription, GramCost, GramPrice});

                Product head_Product = null;
                Product current_Product = null;
                foreach(object[] Row in Rows)
                {
            
                    if(current_Product == null)
                    {
                        head_Product = new Product();
                        current_Product = head_Product;
                    }
                    else
                    {
                        current_Product.Next = new Product();
                        current_Product = current_Product.Next;
                    }
                        
                    current_Product.IsNewRecord = false;
                    current_Product.Property.ProductId = (int)Row[0];
                    current_Product.Property.Barcode = (string)Row[1];
                    current_Product.Property.Category = (string)Row[2];
                    current_Product.Property.Brand = (string)Row[3];
                    current_Product.Property.ProductNumber = (string)Row[4];
                    current_Product.Property.ProductDescription = (string)Row[5];
                    current_Product.Property.GramCost = (decimal)Row[6];
                    current_Product.Property.GramPrice = (decimal)Row[7];
                }

                List<Product> Result = new List<Product>();
                while(head_Product != null)
                {
                    head_Product.NeedsCommit = false; 
                    Result.Add(head_Product);
                    head_Product = head_Product.Next;
                }
                return Result;
            }
            
            /// <summary>
            /// will return Null if not found other wise will return a Product object.
            /// </summary>
            public static Product SelectOne(int ProductId)
            {

                // Only the id is given and the other seven arguments are null, so only the id
                // condition filters. If more than one row matched, the first is returned.
                List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes , new object[]{ProductId, null, null, null, null, null, null, null});

                Product head_Product = null;
                Product current_Product = null;
                foreach(object[] Row in Rows)
                {
                    if(current_Product == null)
                    {
                        head_Product = new Product();
                        current_Product = head_Product;
                    }
                    else
                    {
                        current_Product.Next = new Product();
                        current_Product = current_Product.Next;
                    }
                        
                    current_Product.IsNewRecord = false;
                    current_Product.Property.ProductId = (int)Row[0];
                    current_Product.Property.Barcode = (string)Row[1];
                    current_Product.Property.Category = (string)Row[2];
                    current_Product.Property.Brand = (string)Row[3];
                    current_Product.Property.ProductNumber = (string)Row[4];
                    current_Product.Property.ProductDescription = (string)Row[5];
                    current_Product.Property.GramCost = (decimal)Row[6];
                    current_Product.Property.GramPrice = (decimal)Row[7];
                }

                if(head_Product != null)
                    head_Product.NeedsCommit = false;
                return head_Product;
            }



            /// <summary>
            /// Removes all Mix Ingredients
            /// Removes all Product Usages
            /// Removes all Template Products
            /// </summary>
            public static int Delete(int? ProductId = null, string Barcode = null, string Category = null, string Brand = null, string ProductNumber = null, string ProductDescription = null, decimal? GramCost = null, decimal? GramPrice = null)
            {
                // With an id, the related rows are removed by that id and then the product row.
                // Without an id, the matching ids are looked up and each one is deleted through
                // this same method.
                int deleted = 0;
                if (ProductId != null)
                {
                    
                    // Related rows are deleted before the product row; the counts from these three
                    // calls are not part of the returned total.
                    MixIngredient.Delete( ProductId:ProductId);
                    
                    ProductUsage.Delete( ProductId:ProductId);
                    
                    TemplateProduct.Delete( ProductId:ProductId);
                    
                }
                else
                {
                    // IdsQuery returns only the id column, hence the one-entry type array. For
                    // example, Delete(Brand: "X") that finds ids 4 and 9 calls Delete(4) and
                    // Delete(9), each of which clears the related rows and then the product.
                    List<object[]> Rows = Manager.Select(IdsQuery, new System.Type[]{typeof(int)}, new object[]{ProductId, Barcode, Category, Brand, ProductNumber, ProductDescription, GramCost, GramPrice});
                    foreach(object[] Row in Rows)
                    {
                        int Id = (int)Row[0];
                        // That recursive call also deletes the product row itself, so its count is
                        // added to the final delete's.
                        deleted += Delete(Id);
                    }
                }

                // Rows already removed by the recursive calls are added to this last delete's count.
                return deleted + Manager.Delete(DeleteQuery, new object[]{ProductId, Barcode, Category, Brand, ProductNumber, ProductDescription, GramCost, GramPrice});
            }

            /// <summary>
            /// Takes no id. Commit stores the value returned here as the new ProductId.
            /// </summary>
            public static int Insert(string Barcode = null, string Category = null, string Brand = null, string ProductNumber = null, string ProductDescription = null, decimal? GramCost = null, decimal? GramPrice = null)
            {
                return Manager.Insert(InsertQuery, new object[]{Barcode, Category, Brand, ProductNumber, ProductDescription, GramCost, GramPrice});
            }

            /// <summary>
            /// The id goes in position {0}, which UpdateQuery uses only to select the row.
            /// </summary>
            public static int Update(int? ProductId = null, string Barcode = null, string Category = null, string Brand = null, string ProductNumber = null, string ProductDescription = null, decimal? GramCost = null, decimal? GramPrice = null)
            {
                return Manager.Update(UpdateQuery, new object[]{ProductId, Barcode, Category, Brand, ProductNumber, ProductDescription, GramCost, GramPrice});
            }

            public void Commit()
            {
                
                // Returns at once while a commit of this same product is already running.
                if(Committing)
                    return;

                // If any item in a loaded relation is dirty, the product is treated as dirty too,
                // so an unchanged product still runs its write and commits its children. Relations
                // that were never loaded (null) are neither checked nor committed.
                if(!NeedsCommit && Relation.MixIngredients != null)
                {
                    foreach(var r in Relation.MixIngredients)
                    {
                        if(r.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                
                // Same dirty-child check for product usages, skipped once the product is already
                // dirty.
                if(!NeedsCommit && Relation.ProductUsages != null)
                {
                    foreach(var r in Relation.ProductUsages)
                    {
                        if(r.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                
                // Same dirty-child check for template products.
                if(!NeedsCommit && Relation.TemplateProducts != null)
                {
                    foreach(var r in Relation.TemplateProducts)
                    {
                        if(r.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                
                // An existing, clean product with clean loaded children is skipped; a new product
                // is always written.
                if(!IsNewRecord && !NeedsCommit)
                    return;

                // Both flags are set before any write, so a nested Commit sees Committing and
                // returns.
                NeedsCommit = false;
                Committing = true;
                try
                {




                // A null text becomes empty, so the write receives an empty string instead of
                // null.
                if(Barcode == null)
                    Barcode = String.Empty;

                // Barcode, category, brand and product number are cut at 50 characters through
                // their setters. A 64-character barcode keeps its first 50.
                if(Barcode != null && Barcode.Length > 50)
                    Barcode = Barcode.Substring(0, 50);


                if(Category == null)
                    Category = String.Empty;

                if(Category != null && Category.Length > 50)
                    Category = Category.Substring(0, 50);


                if(Brand == null)
                    Brand = String.Empty;

                if(Brand != null && Brand.Length > 50)
                    Brand = Brand.Substring(0, 50);


                if(ProductNumber == null)
                    ProductNumber = String.Empty;

                if(ProductNumber != null && ProductNumber.Length > 50)
                    ProductNumber = ProductNumber.Substring(0, 50);


                if(ProductDescription == null)
                    ProductDescription = String.Empty;

                // The description allows up to 150 characters.
                if(ProductDescription != null && ProductDescription.Length > 150)
                    ProductDescription = ProductDescription.Substring(0, 150);






                // The branch follows IsNewRecord: an existing row is updated by id, and a new one
                // is inserted.
                if(!IsNewRecord)
                {
                    Update(Property.ProductId, Property.Barcode, Property.Category, Property.Brand, Property.ProductNumber, Property.ProductDescription, Property.GramCost, Property.GramPrice);
                }
                else
                {
                    // The value returned by the insert becomes the id, and the product then counts
                    // as existing, so a second Commit updates it.
                    Property.ProductId = Insert(Property.Barcode, Property.Category, Property.Brand, Property.ProductNumber, Property.ProductDescription, Property.GramCost, Property.GramPrice);
                    IsNewRecord=false;
                }
                




                    
                    // Runs after the product write, so ProductId has a value even for a product
                    // inserted just above. Each loaded child gets that id before its own Commit.
                    if(Relation.MixIngredients != null)
                    {
                        foreach(var r in MixIngredients)
                        {
                            r.ProductId = ProductId.Value;
                            r.Commit();
                        }
                    }
                    
                    if(Relation.ProductUsages != null)
                    {
                        foreach(var r in ProductUsages)
                        {
                            r.ProductId = ProductId.Value;
                            r.Commit();
                        }
                    }
                    
                    if(Relation.TemplateProducts != null)
                    {
                        foreach(var r in TemplateProducts)
                        {
                            r.ProductId = ProductId.Value;
                            r.Commit();
                        }
                    }
                    
                }
                catch
                {
                    // If the product write or any child commit throws, the product is marked dirty
                    // again and the exception is rethrown. A row written before the failure stays
                    // written.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Clears the guard whether the commit succeeded or threw.
                    Committing = false;
                }
            }
        }

        
    }
}

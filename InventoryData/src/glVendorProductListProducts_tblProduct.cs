/*
 * Lists the products on vendor product lists by joining list membership to tblProduct, and to
 * tblInventoryItem for the barcode. Both SQL texts wrap that join in a subquery and apply eight
 * optional equality filters, where a null parameter switches its filter off. Select returns the
 * matching rows as tblProduct records with NeedsCommit cleared. SelectFirst loads them into this
 * class, list id included, and returns the head of a chain linked through Next.
 */
using MVC;
using Equin.ApplicationFramework;
using System.Linq;
using System.Collections.Generic;
using System;

namespace InventoryData
{
    public partial class Manager
    {
    /// <summary>
    /// One row of the joined query. Its values live in Property, and Items and BindingListItems
    /// give a list built on first use together with a bindable view of it.
    /// </summary>
    public class glVendorProductListProducts_tblProduct : Model, IglVendorProductListProducts_tblProduct
    {
        /// <summary>
        /// Column types by position: five ints (list id, product id, creator, brand, category),
        /// then three strings (part number, barcode, description). This matches the SELECT list and
        /// the indexes read by Select and SelectFirst, so all three must change together.
        /// </summary>
        private static Type[] ColumnTypes = new Type[] {
               typeof(int)
              ,typeof(int)
              ,typeof(int)
              ,typeof(int)
              ,typeof(int)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
        };
        /// <summary>
        /// Serializable state. The two collection caches are NonSerialized and come back null after
        /// deserialization.
        /// </summary>
        [Serializable]
        class Properties
        {
            [NonSerialized]
            public List<glVendorProductListProducts_tblProduct> Items;
            [NonSerialized]
            public BindingListView<glVendorProductListProducts_tblProduct> BindingListItems;
            public int srchVendorProductListId;
            public int ProductId;

            public int fkCreatedByAccountId;

            public int fkBrandId;

            public int fkProductCategoryId;

            public string fPartNumber = String.Empty;

            public string fBarcode = String.Empty;

            public string fProductDescription = String.Empty;
        }
        /// <summary>
        /// Created on first read and kept in Property, so every later read and the binding view
        /// share one list instance.
        /// </summary>
        public List<glVendorProductListProducts_tblProduct> Items
        {
            get
            {
                if (Property.Items == null)
                    Property.Items = new List<glVendorProductListProducts_tblProduct>();

                return Property.Items;
            }
        }

        /// <summary>
        /// Wraps Items on first read; reading this first also creates Items.
        /// </summary>
        public BindingListView<glVendorProductListProducts_tblProduct> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null)
                    Property.BindingListItems =
                        new BindingListView<glVendorProductListProducts_tblProduct>(Items);

                return Property.BindingListItems;
            }
        }

        private Properties Property = new Properties();

        public int srchVendorProductListId
        {
            get
            {
                return Property.srchVendorProductListId;
            }
            set
            {
                Property.srchVendorProductListId = value;
            }
        }
        public int ProductId
        {
            get
            {
                return Property.ProductId;
            }
            set
            {
                Property.ProductId = value;
            }
        }

        public int fkCreatedByAccountId
        {
            get
            {
                return Property.fkCreatedByAccountId;
            }
            set
            {
                Property.fkCreatedByAccountId = value;
            }
        }

        public int fkBrandId
        {
            get
            {
                return Property.fkBrandId;
            }
            set
            {
                Property.fkBrandId = value;
            }
        }

        public int fkProductCategoryId
        {
            get
            {
                return Property.fkProductCategoryId;
            }
            set
            {
                Property.fkProductCategoryId = value;
            }
        }

        public string fPartNumber
        {
            get
            {
                return Property.fPartNumber;
            }
            set
            {
                Property.fPartNumber = value;
            }
        }

        public string fBarcode
        {
            get
            {
                return Property.fBarcode;
            }
            set
            {
                Property.fBarcode = value;
            }
        }

        public string fProductDescription
        {
            get
            {
                return Property.fProductDescription;
            }
            set
            {
                Property.fProductDescription = value;
            }
        }

        /// <summary>
        /// Link to the next loaded row, used only while SelectFirst and Select build their chains.
        /// </summary>
        public glVendorProductListProducts_tblProduct Next = null;

        public glVendorProductListProducts_tblProduct()
            : base() { }

        /// <summary>
        /// The defaults, 0 and "", equal the field defaults, so omitted arguments leave the same
        /// state as the parameterless constructor.
        /// </summary>
        public glVendorProductListProducts_tblProduct(
            int srchVendorProductListId = 0
            , int ProductId = 0
            , int fkCreatedByAccountId = 0
            , int fkBrandId = 0
            , int fkProductCategoryId = 0
            , string fPartNumber = ""
            , string fBarcode = ""
            , string fProductDescription = ""
        )
            : base()
        {

            Property.srchVendorProductListId = srchVendorProductListId;

            Property.ProductId = ProductId;

            Property.fkCreatedByAccountId = fkCreatedByAccountId;

            Property.fkBrandId = fkBrandId;

            Property.fkProductCategoryId = fkProductCategoryId;

            Property.fPartNumber = fPartNumber;

            Property.fBarcode = fBarcode;

            Property.fProductDescription = fProductDescription;

        }

        /// <summary>
        /// Because tblInventoryItem is joined with INNER JOIN on ProductId, a product appears once
        /// per inventory item row and not at all if it has none. For example, product 7 in list 3
        /// with two inventory items gives two rows for list 3, product 7, each with its own
        /// barcode. Each WHERE test is true for every row when its parameter is null, so {0}=3 with
        /// the rest null returns all of list 3; string filters need an exact match.
        /// </summary>
        internal const string SelectQuery = @"
SELECT
[srchVendorProductListId]
,[ProductId]
,[fkCreatedByAccountId]
,[fkBrandId]
,[fkProductCategoryId]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
FROM
(SELECT tblVendorProductListProducts.fkVendorProductListId AS srchVendorProductListId, tblProduct.ProductId, tblProduct.fkCreatedByAccountId, tblProduct.fkBrandId, tblProduct.fkProductCategoryId, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription FROM tblVendorProductListProducts INNER JOIN tblProduct ON tblVendorProductListProducts.fkProductId = tblProduct.ProductId INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId) A
WHERE
({0} is null OR [srchVendorProductListId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fkBrandId] = {3})
 AND ({4} is null OR [fkProductCategoryId] = {4})
 AND ({5} is null OR [fPartNumber] = {5})
 AND ({6} is null OR [fBarcode] = {6})
 AND ({7} is null OR [fProductDescription] = {7})
";

        /// <summary>
        /// Counts the same joined rows as SelectQuery, so a product with several inventory items is
        /// counted once per item.
        /// </summary>
        internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblVendorProductListProducts.fkVendorProductListId AS srchVendorProductListId, tblProduct.ProductId, tblProduct.fkCreatedByAccountId, tblProduct.fkBrandId, tblProduct.fkProductCategoryId, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription FROM tblVendorProductListProducts INNER JOIN tblProduct ON tblVendorProductListProducts.fkProductId = tblProduct.ProductId INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId) A
WHERE
({0} is null OR [srchVendorProductListId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fkBrandId] = {3})
 AND ({4} is null OR [fkProductCategoryId] = {4})
 AND ({5} is null OR [fPartNumber] = {5})
 AND ({6} is null OR [fBarcode] = {6})
 AND ({7} is null OR [fProductDescription] = {7})
";
        /// <summary>
        /// Every filter starts null, and a null filter matches every row through the query's "is
        /// null" test.
        /// </summary>
        public class SelectParams
        {
            public int? srchVendorProductListId = null;
            public int? ProductId = null;

            public int? fkCreatedByAccountId = null;

            public int? fkBrandId = null;

            public int? fkProductCategoryId = null;

            public string fPartNumber = null;

            public string fBarcode = null;

            public string fProductDescription = null;
            public SelectParams()
            { }
        }
        /// <summary>
        /// The count query yields a single row that supplies the value; if no row comes back, 0 is
        /// returned.
        /// </summary>
        public static int GetRecordCount(int? srchVendorProductListId = null, int? ProductId = null, int? fkCreatedByAccountId = null, int? fkBrandId = null, int? fkProductCategoryId = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null)
        {
            int iRecordCount = 0;
            List<object[]> items = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[] { srchVendorProductListId, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription });
            foreach (object[] values in items)
                iRecordCount = (int)values[0];

            return iRecordCount;
        }

        /// <summary>
        /// The caller's query receives the eight parameters as {0} to {7} in this order and must
        /// return an int first column.
        /// </summary>
        public static int GetRecordCountWithQuery(string query, int? srchVendorProductListId = null, int? ProductId = null, int? fkCreatedByAccountId = null, int? fkBrandId = null, int? fkProductCategoryId = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null)
        {
            int iRecordCount = 0;
            List<object[]> items = Manager.Select(query, new Type[] { typeof(int) }, new object[] { srchVendorProductListId, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription });
            foreach (object[] values in items)
                iRecordCount = (int)values[0];

            return iRecordCount;
        }

        /// <summary>
        /// Returns tblProduct records. Column 0, the list id, is not copied into them, so reading
        /// starts at index 1.
        /// </summary>
        public static List<tblProduct> Select(SelectParams sp)
        {
            int? srchVendorProductListId = sp.srchVendorProductListId;
            int? ProductId = sp.ProductId;
            int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
            int? fkBrandId = sp.fkBrandId;
            int? fkProductCategoryId = sp.fkProductCategoryId;
            string fPartNumber = sp.fPartNumber;
            string fBarcode = sp.fBarcode;
            string fProductDescription = sp.fProductDescription;
            List<object[]> items = Manager.Select(SelectQuery, ColumnTypes, new object[] { srchVendorProductListId, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription });

            tblProduct rv = null;
            tblProduct crv = null;

            // The first row becomes the head rv, and each later row is appended through crv.Next,
            // which keeps result order.
            foreach (object[] values in items)
            {
                if (crv == null)
                {
                    rv = new tblProduct();
                    crv = rv;
                }
                else
                {
                    crv.Next = new tblProduct();
                    crv = crv.Next;
                }

                crv.ProductId = (int)values[1];

                crv.fkCreatedByAccountId = (int)values[2];

                crv.fkBrandId = (int)values[3];

                crv.fkProductCategoryId = (int)values[4];

                crv.fPartNumber = (string)values[5];

                crv.fBarcode = (string)values[6];

                crv.fProductDescription = (string)values[7];

            }
            // Flattens the chain, clearing NeedsCommit on each record after all its fields were
            // set. No rows leaves rv null and gives an empty list.
            List<tblProduct> newItems = new List<tblProduct>();
            while (rv != null)
            {

                rv.NeedsCommit = false;
                newItems.Add(rv);
                rv = rv.Next;
            }
            return newItems;
        }
        /// <summary>
        /// Runs the same query with filters passed directly and fills this class through Property,
        /// list id included. All rows are chained behind the returned head, NeedsCommit is left
        /// alone, and the result is null when nothing matches.
        /// </summary>
        public static glVendorProductListProducts_tblProduct SelectFirst(int? srchVendorProductListId = null, int? ProductId = null, int? fkCreatedByAccountId = null, int? fkBrandId = null, int? fkProductCategoryId = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null)
        {
            List<object[]> items = Manager.Select(SelectQuery, ColumnTypes, new object[] { srchVendorProductListId, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription });

            glVendorProductListProducts_tblProduct rv = null;
            glVendorProductListProducts_tblProduct crv = null;

            foreach (object[] values in items)
            {
                if (crv == null)
                {
                    rv = new glVendorProductListProducts_tblProduct();
                    crv = rv;
                }
                else
                {
                    crv.Next = new glVendorProductListProducts_tblProduct();
                    crv = crv.Next;
                }

                crv.Property.srchVendorProductListId = (int)values[0];

                crv.Property.ProductId = (int)values[1];

                crv.Property.fkCreatedByAccountId = (int)values[2];

                crv.Property.fkBrandId = (int)values[3];

                crv.Property.fkProductCategoryId = (int)values[4];

                crv.Property.fPartNumber = (string)values[5];

                crv.Property.fBarcode = (string)values[6];

                crv.Property.fProductDescription = (string)values[7];

            }

            if (rv != null)
                return rv;

            return null;
        }

    }
    }
}

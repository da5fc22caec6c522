using System;
using System.Data;
using System.Collections.Generic;
using MVC;
using Equin.ApplicationFramework;

namespace InventoryData
{
    public partial class Manager
    {
      /// <summary>
      /// This class is generated from a view or stored procedure
      /// </summary>
      public partial class glSupercedingProducts_tblProduct : MVC.Model, IglSupercedingProducts_tblProduct
      {
        #region SelectQuery/RecordCountQuery
        internal const string SelectQuery = "\r\nSELECT\r\n[srchfkCreatedByAccountId]\r\n,[srchOldPartNumber]\r\n,[ProductId]\r\n,[fkCreatedByAccountId]\r\n,[fkBrandId]\r\n,[fkProductCategoryId]\r\n,[fPartNumber]\r\n,[fBarcode]\r\n,[fProductDescription]\r\nFROM\r\n(SELECT tblSupercededProduct.fkCreatedByAccountId AS srchfkCreatedByAccountId, tblProduct.fPartNumber AS srchOldPartNumber, tblProduct_1.ProductId, tblProduct_1.fkCreatedByAccountId, tblProduct_1.fkBrandId, tblProduct_1.fkProductCategoryId, tblProduct_1.fPartNumber, tblProduct_1.fBarcode, tblProduct_1.fProductDescription FROM tblSupercededProduct INNER JOIN tblProduct ON tblSupercededProduct.fkOldProductId = tblProduct.ProductId INNER JOIN tblProduct AS tblProduct_1 ON tblSupercededProduct.fkNewProductId = tblProduct_1.ProductId) A\r\nWHERE\r\n({0} is null OR [srchfkCreatedByAccountId] = {0})\r\n AND ({1} is null OR [srchOldPartNumber] = {1})\r\n AND ({2} is null OR [ProductId] = {2})\r\n AND ({3} is null OR [fkCreatedByAccountId] = {3})\r\n AND ({4} is null OR [fkBrandId] = {4})\r\n AND ({5} is null OR [fkProductCategoryId] = {5})\r\n AND ({6} is null OR [fPartNumber] = {6})\r\n AND ({7} is null OR [fBarcode] = {7})\r\n AND ({8} is null OR [fProductDescription] = {8})\r\n";
        internal const string GetRecordCountQuery = "\r\nSELECT\r\nCOUNT(*) AS RecordCount\r\nFROM\r\n(SELECT tblSupercededProduct.fkCreatedByAccountId AS srchfkCreatedByAccountId, tblProduct.fPartNumber AS srchOldPartNumber, tblProduct_1.ProductId, tblProduct_1.fkCreatedByAccountId, tblProduct_1.fkBrandId, tblProduct_1.fkProductCategoryId, tblProduct_1.fPartNumber, tblProduct_1.fBarcode, tblProduct_1.fProductDescription FROM tblSupercededProduct INNER JOIN tblProduct ON tblSupercededProduct.fkOldProductId = tblProduct.ProductId INNER JOIN tblProduct AS tblProduct_1 ON tblSupercededProduct.fkNewProductId = tblProduct_1.ProductId) A\r\nWHERE\r\n({0} is null OR [srchfkCreatedByAccountId] = {0})\r\n AND ({1} is null OR [srchOldPartNumber] = {1})\r\n AND ({2} is null OR [ProductId] = {2})\r\n AND ({3} is null OR [fkCreatedByAccountId] = {3})\r\n AND ({4} is null OR [fkBrandId] = {4})\r\n AND ({5} is null OR [fkProductCategoryId] = {5})\r\n AND ({6} is null OR [fPartNumber] = {6})\r\n AND ({7} is null OR [fBarcode] = {7})\r\n AND ({8} is null OR [fProductDescription] = {8})\r\n";
        #endregion

        #region Properties
        [Serializable]
        class Properties
        {
          [NonSerialized] public List<glSupercedingProducts_tblProduct> Items = null;
          [NonSerialized] public BindingListView<glSupercedingProducts_tblProduct> BindingListItems = null;
          public int srchfkCreatedByAccountId = 0;
          public string srchOldPartNumber = string.Empty;
          public int ProductId = 0;
          public int fkCreatedByAccountId = 0;
          public int fkBrandId = 0;
          public int fkProductCategoryId = 0;
          public string fPartNumber = string.Empty;
          public string fBarcode = string.Empty;
          public string fProductDescription = string.Empty;
        }
        
        public List<glSupercedingProducts_tblProduct> Items
        {
          get
          {
            if (Property.Items == null)
              Property.Items = new List<glSupercedingProducts_tblProduct>();
            return Property.Items;
          }
        }

        public BindingListView<glSupercedingProducts_tblProduct> BindingListItems
        {
          get
          {
            if (Property.BindingListItems == null)
              Property.BindingListItems = new BindingListView<glSupercedingProducts_tblProduct>(Items);
            return Property.BindingListItems;
          }
        }

        public int srchfkCreatedByAccountId
        {
          get { return Property.srchfkCreatedByAccountId; }
          set { Property.srchfkCreatedByAccountId = value; }
        }

        public string srchOldPartNumber
        {
          get { return Property.srchOldPartNumber; }
          set { Property.srchOldPartNumber = value; }
        }

        public int ProductId
        {
          get { return Property.ProductId; }
          set { Property.ProductId = value; }
        }

        public int fkCreatedByAccountId
        {
          get { return Property.fkCreatedByAccountId; }
          set { Property.fkCreatedByAccountId = value; }
        }

        public int fkBrandId
        {
          get { return Property.fkBrandId; }
          set { Property.fkBrandId = value; }
        }

        public int fkProductCategoryId
        {
          get { return Property.fkProductCategoryId; }
          set { Property.fkProductCategoryId = value; }
        }

        public string fPartNumber
        {
          get { return Property.fPartNumber; }
          set { Property.fPartNumber = value; }
        }

        public string fBarcode
        {
          get { return Property.fBarcode; }
          set { Property.fBarcode = value; }
        }

        public string fProductDescription
        {
          get { return Property.fProductDescription; }
          set { Property.fProductDescription = value; }
        }

        #endregion

        #region Linked Lists
        public glSupercedingProducts_tblProduct Next = null;
        #endregion

        private Properties Property = new Properties();
        public glSupercedingProducts_tblProduct()
        {
        }

        /// <summary>
        /// This constructs the object with its values
        /// </summary>
        /// <param name="srchfkCreatedByAccountId(int)"></param>
        /// <param name="srchOldPartNumber(string)"></param>
        /// <param name="ProductId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fkBrandId(int)"></param>
        /// <param name="fkProductCategoryId(int)"></param>
        /// <param name="fPartNumber(string)"></param>
        /// <param name="fBarcode(string)"></param>
        /// <param name="fProductDescription(string)"></param>
        public glSupercedingProducts_tblProduct(int srchfkCreatedByAccountId=0, string srchOldPartNumber="", int ProductId=0, int fkCreatedByAccountId=0, int fkBrandId=0, int fkProductCategoryId=0, string fPartNumber="", string fBarcode="", string fProductDescription="")
        {
          Property.srchfkCreatedByAccountId = srchfkCreatedByAccountId;
          Property.srchOldPartNumber = srchOldPartNumber;
          Property.ProductId = ProductId;
          Property.fkCreatedByAccountId = fkCreatedByAccountId;
          Property.fkBrandId = fkBrandId;
          Property.fkProductCategoryId = fkProductCategoryId;
          Property.fPartNumber = fPartNumber;
          Property.fBarcode = fBarcode;
          Property.fProductDescription = fProductDescription;
        }

        #region Get Record Count
        public class SelectParams
        {
          public int? srchfkCreatedByAccountId = null;
          public string srchOldPartNumber = null;
          public int? ProductId = null;
          public int? fkCreatedByAccountId = null;
          public int? fkBrandId = null;
          public int? fkProductCategoryId = null;
          public string fPartNumber = null;
          public string fBarcode = null;
          public string fProductDescription = null;
        }
        /// <summary>
        /// This method returns the record count for a given set of parameters.
        /// To only use a subset of the parameters, pass the DbNull.Value to those
        /// you don't want to include in the query use null to represent DbNull.Value
        /// </summary>
        /// <param name="srchfkCreatedByAccountId(int)"></param>
        /// <param name="srchOldPartNumber(string)"></param>
        /// <param name="ProductId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fkBrandId(int)"></param>
        /// <param name="fkProductCategoryId(int)"></param>
        /// <param name="fPartNumber(string)"></param>
        /// <param name="fBarcode(string)"></param>
        /// <param name="fProductDescription(string)"></param>
        /// <returns></returns>
        public static int GetRecordCount(int? srchfkCreatedByAccountId=null, string srchOldPartNumber=null, int? ProductId=null, int? fkCreatedByAccountId=null, int? fkBrandId=null, int? fkProductCategoryId=null, string fPartNumber=null, string fBarcode=null, string fProductDescription=null)
        {
          int count = 0;
          List<object[]> objList = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, srchfkCreatedByAccountId, srchOldPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
          foreach (object[] arrObj in objList)
            count = (int)arrObj[0];
          return count;
        }

        /// <summary>
        /// This method returns the record count for a given set of parameters.
        /// To only use a subset of the parameters, pass the DbNull.Value to those
        /// you don't want to include in the query use null to represent DbNull.Value
        /// you can also pass in your own WHERE query with the parameters declared in { }
        ///   example: WHERE {0} = '1/1/2000' AND {1} = 'Name'
        /// </summary>
        /// <param name="query">Your WHERE query with the parameters declared in { }</param>
        /// <param name="srchfkCreatedByAccountId(int)"></param>
        /// <param name="srchOldPartNumber(string)"></param>
        /// <param name="ProductId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fkBrandId(int)"></param>
        /// <param name="fkProductCategoryId(int)"></param>
        /// <param name="fPartNumber(string)"></param>
        /// <param name="fBarcode(string)"></param>
        /// <param name="fProductDescription(string)"></param>
        /// <returns>the number of records returned</returns>
        public static int GetRecordCountWithQuery(string query, int? srchfkCreatedByAccountId=null, string srchOldPartNumber=null, int? ProductId=null, int? fkCreatedByAccountId=null, int? fkBrandId=null, int? fkProductCategoryId=null, string fPartNumber=null, string fBarcode=null, string fProductDescription=null)
        {
          int count = 0;
          List<object[]> objList = Manager.Select(query, new Type[] { typeof(int) }, srchfkCreatedByAccountId, srchOldPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
          foreach (object[] arrObj in objList)
            count = (int)arrObj[0];
          return count;
        }
        #endregion

        #region Select
        private static Type[] ColumnTypes = new Type[] 
        {
          typeof(int),typeof(string),typeof(int),typeof(int),typeof(int),typeof(int),typeof(string),typeof(string),typeof(string),};

        public static List<tblProduct> Select(SelectParams sp)
        {
          int? srchfkCreatedByAccountId = sp.srchfkCreatedByAccountId;
          string srchOldPartNumber = sp.srchOldPartNumber;
          int? ProductId = sp.ProductId;
          int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
          int? fkBrandId = sp.fkBrandId;
          int? fkProductCategoryId = sp.fkProductCategoryId;
          string fPartNumber = sp.fPartNumber;
          string fBarcode = sp.fBarcode;
          string fProductDescription = sp.fProductDescription;

          List<Object[]> objList = Manager.Select(SelectQuery, ColumnTypes, srchfkCreatedByAccountId, srchOldPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
          tblProduct q = null, s = null;
          foreach (Object[] arrObj in objList)
          {
            if (s == null)
            { q = new tblProduct(); s = q; }
            else
            { s.Next = new tblProduct(); s = s.Next; }
            s.ProductId = ((int)arrObj[2]);
            s.fkCreatedByAccountId = ((int)arrObj[3]);
            s.fkBrandId = ((int)arrObj[4]);
            s.fkProductCategoryId = ((int)arrObj[5]);
            s.fPartNumber = ((string)arrObj[6]);
            s.fBarcode = ((string)arrObj[7]);
            s.fProductDescription = ((string)arrObj[8]);
          }
          // return all items
          List<tblProduct> items = new List<tblProduct>();
          while (q != null)
          {
            q.NeedsCommit = false;
            items.Add(q);
            q = q.Next;
          }
          return items;
        }

        public static glSupercedingProducts_tblProduct SelectFirst(int? srchfkCreatedByAccountId=null, string srchOldPartNumber=null, int? ProductId=null, int? fkCreatedByAccountId=null, int? fkBrandId=null, int? fkProductCategoryId=null, string fPartNumber=null, string fBarcode=null, string fProductDescription=null)
        {
          List<Object[]> objList = Manager.Select(SelectQuery, ColumnTypes, srchfkCreatedByAccountId, srchOldPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
          glSupercedingProducts_tblProduct q = null, s = null;
          foreach (Object[] arrObj in objList)
          {
            if (s == null)
            { q = new glSupercedingProducts_tblProduct(); s = q; }
            else
            { s.Next = new glSupercedingProducts_tblProduct(); s = s.Next; }
            s.Property.srchfkCreatedByAccountId = ((int)arrObj[0]);
            s.Property.srchOldPartNumber = ((string)arrObj[1]);
            s.Property.ProductId = ((int)arrObj[2]);
            s.Property.fkCreatedByAccountId = ((int)arrObj[3]);
            s.Property.fkBrandId = ((int)arrObj[4]);
            s.Property.fkProductCategoryId = ((int)arrObj[5]);
            s.Property.fPartNumber = ((string)arrObj[6]);
            s.Property.fBarcode = ((string)arrObj[7]);
            s.Property.fProductDescription = ((string)arrObj[8]);
          }
          if (q != null)
            return q;
          return null;
        }
        #endregion
      }
    }
}

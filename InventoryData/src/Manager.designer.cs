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
      public partial class glSelectedVendorProductLists_tblVendorProductList : MVC.Model, IglSelectedVendorProductLists_tblVendorProductList
      {
        #region Properties
        [Serializable]
        class Properties
        {
          [NonSerialized] public List<glSelectedVendorProductLists_tblVendorProductList> Items = null;
          [NonSerialized] public BindingListView<glSelectedVendorProductLists_tblVendorProductList> BindingListItems = null;
          public int srchfkCompanyId = 0;
          public int srchfkVendorId = 0;
          public int VendorProductListId = 0;
          public int fkCreatedByAccountId = 0;
          public string fVendorProductListDescription = string.Empty;
        }


        public class SelectParams
        {
          public int? srchfkCompanyId = null;
          public int? srchfkVendorId = null;
          public int? VendorProductListId = null;
          public int? fkCreatedByAccountId = null;
          public string fVendorProductListDescription = null;
        }
        #endregion

        #region Get Record Count
        // srchfkCompanyId srchfkVendorId VendorProductListId fkCreatedByAccountId fVendorProductListDescription
        /// <summary>
        /// This method returns the record count for a given set of parameters.
        /// To only use a subset of the parameters, pass the DbNull.Value to those
        /// you don't want to include in the query use null to represent DbNull.Value
        /// </summary>
        /// <param name="srchfkCompanyId(int)"></param>
        /// <param name="srchfkVendorId(int)"></param>
        /// <param name="VendorProductListId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fVendorProductListDescription(string)"></param>
        /// <returns></returns>
        public static int GetRecordCount(int? srchfkCompanyId=null, int? srchfkVendorId=null, int? VendorProductListId=null, int? fkCreatedByAccountId=null, string fVendorProductListDescription=null)
        {
          int count = 0;
          List<object[]> objList = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fVendorProductListDescription);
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
        /// <param name="srchfkCompanyId(int)"></param>
        /// <param name="srchfkVendorId(int)"></param>
        /// <param name="VendorProductListId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fVendorProductListDescription(string)"></param>
        /// <returns>the number of records returned</returns>
        public static int GetRecordCountWithQuery(string query, int? srchfkCompanyId=null, int? srchfkVendorId=null, int? VendorProductListId=null, int? fkCreatedByAccountId=null, string fVendorProductListDescription=null)
        {
          int count = 0;
          List<object[]> objList = Manager.Select(query, new Type[] { typeof(int) }, srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fVendorProductListDescription);
          foreach (object[] arrObj in objList)
            count = (int)arrObj[0];
          return count;
        }
        #endregion

        #region Select
        private static Type[] ColumnTypes = new Type[] 
        {
          typeof(int),typeof(int),typeof(int),typeof(int),typeof(string),};

        public static List<tblVendorProductList> Select(SelectParams sp)
        {
          int? srchfkCompanyId = sp.srchfkCompanyId;
          int? srchfkVendorId = sp.srchfkVendorId;
          int? VendorProductListId = sp.VendorProductListId;
          int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
          string fVendorProductListDescription = sp.fVendorProductListDescription;

          List<Object[]> objList = Manager.Select(SelectQuery, ColumnTypes, srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fVendorProductListDescription);
          tblVendorProductList q = null, s = null;
          foreach (Object[] arrObj in objList)
          {
            if (s == null)
            { q = new tblVendorProductList(); s = q; }
            else
            { s.Next = new tblVendorProductList(); s = s.Next; }
            s.VendorProductListId = ((int)arrObj[2]);
            s.fkCreatedByAccountId = ((int)arrObj[3]);
            s.fVendorProductListDescription = ((string)arrObj[4]);
          }
          // return all items
          List<tblVendorProductList> items = new List<tblVendorProductList>();
          while (q != null)
          {
            q.NeedsCommit = false;
            items.Add(q);
            q = q.Next;
          }
          return items;
        }

        public static glSelectedVendorProductLists_tblVendorProductList SelectFirst(int? srchfkCompanyId=null, int? srchfkVendorId=null, int? VendorProductListId=null, int? fkCreatedByAccountId=null, string fVendorProductListDescription=null)
        {
          List<Object[]> objList = Manager.Select(SelectQuery, ColumnTypes, srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fVendorProductListDescription);
          glSelectedVendorProductLists_tblVendorProductList q = null, s = null;
          foreach (Object[] arrObj in objList)
          {
            if (s == null)
            { q = new glSelectedVendorProductLists_tblVendorProductList(); s = q; }
            else
            { s.Next = new glSelectedVendorProductLists_tblVendorProductList(); s = s.Next; }
            s.Property.srchfkCompanyId = ((int)arrObj[0]);
            s.Property.srchfkVendorId = ((int)arrObj[1]);
            s.Property.VendorProductListId = ((int)arrObj[2]);
            s.Property.fkCreatedByAccountId = ((int)arrObj[3]);
            s.Property.fVendorProductListDescription = ((string)arrObj[4]);
          }
          if (q != null)
            return q;
          return null;
        }
        #endregion
      }
    }
}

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
      public partial class glSelectedVendors_tblVendor : MVC.Model, IglSelectedVendors_tblVendor
      {
        #region SelectQuery/RecordCountQuery
        internal const string SelectQuery = "\r\nSELECT\r\n[srchfkCompanyId]\r\n,[VendorId]\r\n,[fkCreatedByAccountId]\r\n,[fVendorName]\r\nFROM\r\n(SELECT tblCompanySelectedVendors.fkCompanyId AS srchfkCompanyId, tblVendor.VendorId, tblVendor.fkCreatedByAccountId, tblVendor.fVendorName FROM tblCompanySelectedVendors INNER JOIN tblVendor ON tblCompanySelectedVendors.fkVendorId = tblVendor.VendorId) A\r\nWHERE\r\n({0} is null OR [srchfkCompanyId] = {0})\r\n AND ({1} is null OR [VendorId] = {1})\r\n AND ({2} is null OR [fkCreatedByAccountId] = {2})\r\n AND ({3} is null OR [fVendorName] = {3})\r\n";
        internal const string GetRecordCountQuery = "\r\nSELECT\r\nCOUNT(*) AS RecordCount\r\nFROM\r\n(SELECT tblCompanySelectedVendors.fkCompanyId AS srchfkCompanyId, tblVendor.VendorId, tblVendor.fkCreatedByAccountId, tblVendor.fVendorName FROM tblCompanySelectedVendors INNER JOIN tblVendor ON tblCompanySelectedVendors.fkVendorId = tblVendor.VendorId) A\r\nWHERE\r\n({0} is null OR [srchfkCompanyId] = {0})\r\n AND ({1} is null OR [VendorId] = {1})\r\n AND ({2} is null OR [fkCreatedByAccountId] = {2})\r\n AND ({3} is null OR [fVendorName] = {3})\r\n";
        #endregion

        #region Properties
        [Serializable]
        class Properties
        {
          [NonSerialized] public List<glSelectedVendors_tblVendor> Items = null;
          [NonSerialized] public BindingListView<glSelectedVendors_tblVendor> BindingListItems = null;
          public int srchfkCompanyId = 0;
          public int VendorId = 0;
          public int fkCreatedByAccountId = 0;
          public string fVendorName = string.Empty;
        }
        
        public List<glSelectedVendors_tblVendor> Items
        {
          get
          {
            if (Property.Items == null)
              Property.Items = new List<glSelectedVendors_tblVendor>();
            return Property.Items;
          }
        }

        public BindingListView<glSelectedVendors_tblVendor> BindingListItems
        {
          get
          {
            if (Property.BindingListItems == null)
              Property.BindingListItems = new BindingListView<glSelectedVendors_tblVendor>(Items);
            return Property.BindingListItems;
          }
        }

        public int srchfkCompanyId
        {
          get { return Property.srchfkCompanyId; }
          set { Property.srchfkCompanyId = value; }
        }

        public int VendorId
        {
          get { return Property.VendorId; }
          set { Property.VendorId = value; }
        }

        public int fkCreatedByAccountId
        {
          get { return Property.fkCreatedByAccountId; }
          set { Property.fkCreatedByAccountId = value; }
        }

        public string fVendorName
        {
          get { return Property.fVendorName; }
          set { Property.fVendorName = value; }
        }

        #endregion

        #region Linked Lists
        public glSelectedVendors_tblVendor Next = null;
        #endregion

        private Properties Property = new Properties();
        public glSelectedVendors_tblVendor()
        {
        }

        /// <summary>
        /// This constructs the object with its values
        /// </summary>
        /// <param name="srchfkCompanyId(int)"></param>
        /// <param name="VendorId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fVendorName(string)"></param>
        public glSelectedVendors_tblVendor(int srchfkCompanyId=0, int VendorId=0, int fkCreatedByAccountId=0, string fVendorName="")
        {
          Property.srchfkCompanyId = srchfkCompanyId;
          Property.VendorId = VendorId;
          Property.fkCreatedByAccountId = fkCreatedByAccountId;
          Property.fVendorName = fVendorName;
        }

        #region Get Record Count
        public class SelectParams
        {
          public int? srchfkCompanyId = null;
          public int? VendorId = null;
          public int? fkCreatedByAccountId = null;
          public string fVendorName = null;
        }
        /// <summary>
        /// This method returns the record count for a given set of parameters.
        /// To only use a subset of the parameters, pass the DbNull.Value to those
        /// you don't want to include in the query use null to represent DbNull.Value
        /// </summary>
        /// <param name="srchfkCompanyId(int)"></param>
        /// <param name="VendorId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fVendorName(string)"></param>
        /// <returns></returns>
        public static int GetRecordCount(int? srchfkCompanyId=null, int? VendorId=null, int? fkCreatedByAccountId=null, string fVendorName=null)
        {
          int count = 0;
          List<object[]> objList = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, srchfkCompanyId, VendorId, fkCreatedByAccountId, fVendorName);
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
        /// <param name="VendorId(int)"></param>
        /// <param name="fkCreatedByAccountId(int)"></param>
        /// <param name="fVendorName(string)"></param>
        /// <returns>the number of records returned</returns>
        public static int GetRecordCountWithQuery(string query, int? srchfkCompanyId=null, int? VendorId=null, int? fkCreatedByAccountId=null, string fVendorName=null)
        {
          int count = 0;
          List<object[]> objList = Manager.Select(query, new Type[] { typeof(int) }, srchfkCompanyId, VendorId, fkCreatedByAccountId, fVendorName);
          foreach (object[] arrObj in objList)
            count = (int)arrObj[0];
          return count;
        }
        #endregion

        #region Select
        private static Type[] ColumnTypes = new Type[] 
        {
          typeof(int),typeof(int),typeof(int),typeof(string),};

        public static List<tblVendor> Select(SelectParams sp)
        {
          int? srchfkCompanyId = sp.srchfkCompanyId;
          int? VendorId = sp.VendorId;
          int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
          string fVendorName = sp.fVendorName;

          List<Object[]> objList = Manager.Select(SelectQuery, ColumnTypes, srchfkCompanyId, VendorId, fkCreatedByAccountId, fVendorName);
          tblVendor q = null, s = null;
          foreach (Object[] arrObj in objList)
          {
            if (s == null)
            { q = new tblVendor(); s = q; }
            else
            { s.Next = new tblVendor(); s = s.Next; }
            s.VendorId = ((int)arrObj[1]);
            s.fkCreatedByAccountId = ((int)arrObj[2]);
            s.fVendorName = ((string)arrObj[3]);
          }
          // return all items
          List<tblVendor> items = new List<tblVendor>();
          while (q != null)
          {
            q.NeedsCommit = false;
            items.Add(q);
            q = q.Next;
          }
          return items;
        }

        public static glSelectedVendors_tblVendor SelectFirst(int? srchfkCompanyId=null, int? VendorId=null, int? fkCreatedByAccountId=null, string fVendorName=null)
        {
          List<Object[]> objList = Manager.Select(SelectQuery, ColumnTypes, srchfkCompanyId, VendorId, fkCreatedByAccountId, fVendorName);
          glSelectedVendors_tblVendor q = null, s = null;
          foreach (Object[] arrObj in objList)
          {
            if (s == null)
            { q = new glSelectedVendors_tblVendor(); s = q; }
            else
            { s.Next = new glSelectedVendors_tblVendor(); s = s.Next; }
            s.Property.srchfkCompanyId = ((int)arrObj[0]);
            s.Property.VendorId = ((int)arrObj[1]);
            s.Property.fkCreatedByAccountId = ((int)arrObj[2]);
            s.Property.fVendorName = ((string)arrObj[3]);
          }
          if (q != null)
            return q;
          return null;
        }
        #endregion
      }
    }
}

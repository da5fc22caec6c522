/*
 * Models one row of a company's selected vendor product lists and counts matching rows in the
 * database. Field values live in a private Properties object that the public accessors read and
 * write. The count queries join vendors, their product lists and the company's selections into a
 * derived table, then filter it on five optional values. The static methods pass these values to
 * Manager.Select in the same order as placeholders {0} to {4} and read one Int32 column back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Console = System.Console;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class SearchSelectedProductLists : Model, ISearchSelectedProductLists
		{
			/// <summary>
			/// The list is created on the first read, and every later read returns that same list.
			/// </summary>
			public List<SearchSelectedProductLists> Items { get { if (Property.Items == null)Property.Items = new List<SearchSelectedProductLists>(); return Property.Items; }}
			/// <summary>
			/// Wraps Items on first access, creating that list if it has never been read.
			/// </summary>
			public BindingListView<SearchSelectedProductLists> BindingListItems { get { if (this.Property.BindingListItems == null)this.Property.BindingListItems = new BindingListView<SearchSelectedProductLists>(this.Items); return this.Property.BindingListItems; } }
			public Int32 fkCompanyId
			{
				get	{ return this.Property.fkCompanyId; }
				set	{ this.Property.fkCompanyId = value; }
			}
	
			public Int32 VendorId
			{
				get	{ return this.Property.VendorId; }
				set	{ this.Property.VendorId = value; }
			}
	
			public Int32 VendorProductListId
			{
				get	{ return this.Property.VendorProductListId; }
				set	{ this.Property.VendorProductListId = value; }
			}
	
			public String fVendorName
			{
				get	{ return this.Property.fVendorName; }
				set	{ this.Property.fVendorName = value; }
			}
	
			public String fVendorProductListDescription
			{
				get	{ return this.Property.fVendorProductListDescription; }
				set	{ this.Property.fVendorProductListDescription = value; }
			}
	
			public SearchSelectedProductLists Next = null;
			/// <summary>
			/// Every accessor and the constructor below store values here, so each instance has its
			/// own storage.
			/// </summary>
			private Properties Property = new Properties();
	
			public SearchSelectedProductLists()
			{
			}
	
			/// <summary>
			/// A call with no arguments binds to the parameterless constructor above, because C#
			/// prefers the overload with no optional parameters filled in. That leaves Property at
			/// its own defaults rather than the 0 and "" given here.
			/// </summary>
			public SearchSelectedProductLists(
				Int32 fkCompanyId = 0, 
				Int32 VendorId = 0, 
				Int32 VendorProductListId = 0, 
				String fVendorName = "", 
				String fVendorProductListDescription = "")
			{
				this.Property.fkCompanyId = fkCompanyId;
				this.Property.VendorId = VendorId;
				this.Property.VendorProductListId = VendorProductListId;
				this.Property.fVendorName = fVendorName;
				this.Property.fVendorProductListDescription = fVendorProductListDescription;
			}
			
			#region Select
			/// <summary>
			/// Each filter is skipped when its value is null. For example, with fkCompanyId 5 and
			/// the rest null, only clause {0} can exclude a row, so every company-5 row is kept.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[fkCompanyId]
,[VendorId]
,[VendorProductListId]
,[fVendorName]
,[fVendorProductListDescription]
FROM
(SELECT tblCompanySelectedVendorProductLists.fkCompanyId, tblVendor.VendorId, tblVendorProductList.VendorProductListId, tblVendor.fVendorName, tblVendorProductList.fVendorProductListDescription FROM tblVendor INNER JOIN tblVendorProductList ON tblVendor.VendorId = tblVendorProductList.fkVendorId INNER JOIN tblCompanySelectedVendorProductLists ON tblVendorProductList.VendorProductListId = tblCompanySelectedVendorProductLists.fkVendorProductListId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [VendorId] = {1})
 AND ({2} is null OR [VendorProductListId] = {2})
 AND ({3} is null OR [fVendorName] = {3})
 AND ({4} is null OR [fVendorProductListDescription] = {4})
";
			
			/// <summary>
			/// Uses the same derived table and filters as SelectQuery, but returns a single COUNT
			/// row instead of the columns.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblCompanySelectedVendorProductLists.fkCompanyId, tblVendor.VendorId, tblVendorProductList.VendorProductListId, tblVendor.fVendorName, tblVendorProductList.fVendorProductListDescription FROM tblVendor INNER JOIN tblVendorProductList ON tblVendor.VendorId = tblVendorProductList.fkVendorId INNER JOIN tblCompanySelectedVendorProductLists ON tblVendorProductList.VendorProductListId = tblCompanySelectedVendorProductLists.fkVendorProductListId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [VendorId] = {1})
 AND ({2} is null OR [VendorProductListId] = {2})
 AND ({3} is null OR [fVendorName] = {3})
 AND ({4} is null OR [fVendorProductListDescription] = {4})
";

			public static Int32 GetRecordCount(
				Int32? fkCompanyId = null, 
				Int32? VendorId = null, 
				Int32? VendorProductListId = null, 
				String fVendorName = null, 
				String fVendorProductListDescription = null)
			{
				Int32 RecordCount = 0;
				List<Object[]> values = Manager.Select(GetRecordCountQuery, new Type[]{typeof(Int32)}, fkCompanyId, VendorId, VendorProductListId, fVendorName, fVendorProductListDescription);
				// Keeps the last row's first column. The count query yields one row, and if none
				// comes back the result stays 0.
				foreach (Object[] value in values) RecordCount = (Int32)value[0];
				return RecordCount;
			}

			/// <summary>
			/// The caller's query must return an Int32 first column, or the unboxing cast below
			/// throws. It must also use the placeholders in the same order as GetRecordCountQuery.
			/// </summary>
			public static Int32 GetRecordCountWithQuery(
				String query, 
				Int32? fkCompanyId = null, 
				Int32? VendorId = null, 
				Int32? VendorProductListId = null, 
				String fVendorName = null, 
				String fVendorProductListDescription = null)
			{
				Int32 RecordCount = 0;
				List<Object[]> values = Manager.Select(query, new Type[] { typeof(Int32) }, fkCompanyId, VendorId, VendorProductListId, fVendorName, fVendorProductListDescription);
				// As in GetRecordCount, the last row wins, and an empty result gives 0.
				foreach (Object[] value in values) RecordCount = (Int32)value[0];
				return RecordCount;
			}
			#endregion
		}
	}
}

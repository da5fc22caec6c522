/*
 * Holds, in a nested serializable Properties class, the backing fields for a vendor product list
 * row: two search keys, the row's columns, and an item list and binding view marked NonSerialized
 * so serialization leaves them out.
 */
using System;
using System.Collections.Generic;
using SQLite;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class glAvailableVendorProductLists_tblVendorProductList : Model, IglAvailableVendorProductLists_tblVendorProductList
		{
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<InventoryData.Manager.glAvailableVendorProductLists_tblVendorProductList> Items;
				[NonSerialized] 
				public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.glAvailableVendorProductLists_tblVendorProductList> BindingListItems;
				public int srchfkCompanyId;
				public int srchfkVendorId;
				public int VendorProductListId;
				public int fkCreatedByAccountId;
				public int fkVendorId;
				public string fVendorProductListDescription = string.Empty;
			}

		}
	}
}

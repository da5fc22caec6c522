/*
 * Describes the vendor product lists a company has selected, as rows of a join from the company
 * selection table to tblVendorProductList, with a select query and a count query over the same
 * five optional filters. Instances keep their values in a private Property store behind plain
 * accessors and can be chained through Next.
 */
namespace InventoryData {
	public partial class Manager {
		public partial class glSelectedVendorProductLists_tblVendorProductList: MVC.Model, IglSelectedVendorProductLists_tblVendorProductList {
			/// <summary>
			/// A null argument at {n} turns that filter off, and any other value must match
			/// exactly. The INNER JOIN drops product lists that no company has selected, and a list
			/// selected by several companies gives one row per company unless srchfkCompanyId is
			/// given.
			/// </summary>
			internal const string SelectQuery = @"
					SELECT
					[srchfkCompanyId]
					,[srchfkVendorId]
					,[VendorProductListId]
					,[fkCreatedByAccountId]
					,[fVendorProductListDescription]
					FROM
					(SELECT tblCompanySelectedVendorProductLists.fkCompanyId AS srchfkCompanyId, tblVendorProductList.fkVendorId AS srchfkVendorId, tblVendorProductList.VendorProductListId, tblVendorProductList.fkCreatedByAccountId, tblVendorProductList.fVendorProductListDescription FROM tblCompanySelectedVendorProductLists INNER JOIN tblVendorProductList ON tblCompanySelectedVendorProductLists.fkVendorProductListId = tblVendorProductList.VendorProductListId) A
					WHERE
					({0} is null OR [srchfkCompanyId] = {0})
					 AND ({1} is null OR [srchfkVendorId] = {1})
					 AND ({2} is null OR [VendorProductListId] = {2})
					 AND ({3} is null OR [fkCreatedByAccountId] = {3})
					 AND ({4} is null OR [fVendorProductListDescription] = {4})
				";
			/// <summary>
			/// Uses the same joined source and filters as SelectQuery, so for the same arguments
			/// the count equals the number of rows that query returns; the two queries must be
			/// changed together.
			/// </summary>
			internal const string GetRecordCountQuery = @"
					SELECT
					COUNT(*) AS RecordCount
					FROM
					(SELECT tblCompanySelectedVendorProductLists.fkCompanyId AS srchfkCompanyId, tblVendorProductList.fkVendorId AS srchfkVendorId, tblVendorProductList.VendorProductListId, tblVendorProductList.fkCreatedByAccountId, tblVendorProductList.fVendorProductListDescription FROM tblCompanySelectedVendorProductLists INNER JOIN tblVendorProductList ON tblCompanySelectedVendorProductLists.fkVendorProductListId = tblVendorProductList.VendorProductListId) A
					WHERE
					({0} is null OR [srchfkCompanyId] = {0})
					 AND ({1} is null OR [srchfkVendorId] = {1})
					 AND ({2} is null OR [VendorProductListId] = {2})
					 AND ({3} is null OR [fkCreatedByAccountId] = {3})
					 AND ({4} is null OR [fVendorProductListDescription] = {4})
				";
			/// <summary>
			/// Created empty on first read; after that the same instance is returned each time.
			/// </summary>
			public System.Collections.Generic.List<glSelectedVendorProductLists_tblVendorProductList> Items {
				get {
					if (Property.Items == null) Property.Items = new System.Collections.Generic.List<glSelectedVendorProductLists_tblVendorProductList>();
					return Property.Items;
				}
			}
			/// <summary>
			/// Built over the Items backing list so the user interface views the same records.
			/// Items is created first when this view is first read.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<glSelectedVendorProductLists_tblVendorProductList> BindingListItems {
				get {
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glSelectedVendorProductLists_tblVendorProductList>(Items);
					return Property.BindingListItems;
				}
			}
			public int srchfkCompanyId {
				get {
					return Property.srchfkCompanyId;
				}
				set {
					Property.srchfkCompanyId = value;
				}
			}
			public int srchfkVendorId {
				get {
					return Property.srchfkVendorId;
				}
				set {
					Property.srchfkVendorId = value;
				}
			}
			public int VendorProductListId {
				get {
					return Property.VendorProductListId;
				}
				set {
					Property.VendorProductListId = value;
				}
			}
			public int fkCreatedByAccountId {
				get {
					return Property.fkCreatedByAccountId;
				}
				set {
					Property.fkCreatedByAccountId = value;
				}
			}
			public string fVendorProductListDescription {
				get {
					return Property.fVendorProductListDescription;
				}
				set {
					Property.fVendorProductListDescription = value;
				}
			}
			//Linklist for internal use only.
			public glSelectedVendorProductLists_tblVendorProductList Next = null;

			//Private backing fields. Do not use directly.
			private Properties Property = new Properties();
			/// <summary>
			/// A call with no arguments binds here rather than to the constructor whose parameters
			/// are all optional, and leaves Property as it was initialized.
			/// </summary>
			public glSelectedVendorProductLists_tblVendorProductList() {
			}
			/// <summary>
			/// Copies each argument as given; the description defaults to an empty string, but an
			/// explicit null is stored as null.
			/// </summary>
			public glSelectedVendorProductLists_tblVendorProductList(int srchfkCompanyId = 0, int srchfkVendorId = 0, int VendorProductListId = 0, int fkCreatedByAccountId = 0, string fVendorProductListDescription = @"") {
				Property.srchfkCompanyId = srchfkCompanyId;
				Property.srchfkVendorId = srchfkVendorId;
				Property.VendorProductListId = VendorProductListId;
				Property.fkCreatedByAccountId = fkCreatedByAccountId;
				Property.fVendorProductListDescription = fVendorProductListDescription;
			}
		}
	}
}

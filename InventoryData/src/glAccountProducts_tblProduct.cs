/*
 * Reads product rows joined with their brand, category, creating account and inventory items,
 * filtered by any mix of thirteen optional values, and counts such rows. SelectQuery and
 * GetRecordCountQuery share one derived table and one WHERE clause. Their {n} slots take the
 * filter arguments in the order the methods pass them to Manager.Select. Select turns the rows
 * into tblProduct objects with NeedsCommit cleared, while SelectFirst turns them into a chain of
 * this model linked through Next. Each instance keeps its values in a private Properties object
 * that the public accessors read and write.
 */
namespace InventoryData {/// <summary>
/// A glAccountProducts_tblProduct model containing srchfkCreatedByAccountId, srchBrandDescription, srchProductCategoryDescription, srchPartNumber, srchBarCode, srchProductDescription, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode & fProductDescription
/// </summary>
public partial class Manager {
public class glAccountProducts_tblProduct : MVC.Model, IglAccountProducts_tblProduct {
		/// <summary>
		/// The inner joins keep only products that have a brand, an account, a category and at
		/// least one inventory item. They give one row per inventory item, so a product with three
		/// items appears three times. Each srch column comes from the same source as a plain
		/// column: srchPartNumber and fPartNumber both read tblProduct.fPartNumber, and
		/// srchfkCreatedByAccountId equals fkCreatedByAccountId through the account join. Each
		/// condition reads "{n} is null OR column = {n}", so a null argument switches that filter
		/// off, and with all thirteen null every joined row is returned.
		/// </summary>
		internal const string SelectQuery = @"
SELECT
[srchfkCreatedByAccountId]
,[srchBrandDescription]
,[srchProductCategoryDescription]
,[srchPartNumber]
,[srchBarCode]
,[srchProductDescription]
,[ProductId]
,[fkCreatedByAccountId]
,[fkBrandId]
,[fkProductCategoryId]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
FROM
(SELECT tblAccount.AccountId AS srchfkCreatedByAccountId, tblBrand.fBrandDescription AS srchBrandDescription, tblProductCategory.fProductCategoryDescription AS srchProductCategoryDescription, tblProduct.fPartNumber AS srchPartNumber, tblInventoryItem.fBarcode AS srchBarCode, tblProduct.fProductDescription AS srchProductDescription, tblProduct.ProductId, tblProduct.fkCreatedByAccountId, tblProduct.fkBrandId, tblProduct.fkProductCategoryId, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription FROM tblProduct INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblAccount ON tblProduct.fkCreatedByAccountId = tblAccount.AccountId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId) A
WHERE
({0} is null OR [srchfkCreatedByAccountId] = {0})
 AND ({1} is null OR [srchBrandDescription] = {1})
 AND ({2} is null OR [srchProductCategoryDescription] = {2})
 AND ({3} is null OR [srchPartNumber] = {3})
 AND ({4} is null OR [srchBarCode] = {4})
 AND ({5} is null OR [srchProductDescription] = {5})
 AND ({6} is null OR [ProductId] = {6})
 AND ({7} is null OR [fkCreatedByAccountId] = {7})
 AND ({8} is null OR [fkBrandId] = {8})
 AND ({9} is null OR [fkProductCategoryId] = {9})
 AND ({10} is null OR [fPartNumber] = {10})
 AND ({11} is null OR [fBarcode] = {11})
 AND ({12} is null OR [fProductDescription] = {12})
";
		/// <summary>
		/// Uses the same derived table and WHERE clause as SelectQuery, so for identical arguments
		/// its single COUNT(*) value equals the number of rows SelectQuery yields, including the
		/// repeats per inventory item. The two strings have to be changed together to stay in step.
		/// </summary>
		internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblAccount.AccountId AS srchfkCreatedByAccountId, tblBrand.fBrandDescription AS srchBrandDescription, tblProductCategory.fProductCategoryDescription AS srchProductCategoryDescription, tblProduct.fPartNumber AS srchPartNumber, tblInventoryItem.fBarcode AS srchBarCode, tblProduct.fProductDescription AS srchProductDescription, tblProduct.ProductId, tblProduct.fkCreatedByAccountId, tblProduct.fkBrandId, tblProduct.fkProductCategoryId, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription FROM tblProduct INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblAccount ON tblProduct.fkCreatedByAccountId = tblAccount.AccountId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId) A
WHERE
({0} is null OR [srchfkCreatedByAccountId] = {0})
 AND ({1} is null OR [srchBrandDescription] = {1})
 AND ({2} is null OR [srchProductCategoryDescription] = {2})
 AND ({3} is null OR [srchPartNumber] = {3})
 AND ({4} is null OR [srchBarCode] = {4})
 AND ({5} is null OR [srchProductDescription] = {5})
 AND ({6} is null OR [ProductId] = {6})
 AND ({7} is null OR [fkCreatedByAccountId] = {7})
 AND ({8} is null OR [fkBrandId] = {8})
 AND ({9} is null OR [fkProductCategoryId] = {9})
 AND ({10} is null OR [fPartNumber] = {10})
 AND ({11} is null OR [fBarcode] = {11})
 AND ({12} is null OR [fProductDescription] = {12})
";
/// <summary>
/// Created on first read and then kept in Property, so every later read returns the same list
/// object.
/// </summary>
public System.Collections.Generic.List<glAccountProducts_tblProduct> Items { get { if (Property.Items == null) Property.Items = new System.Collections.Generic.List<glAccountProducts_tblProduct>(); return Property.Items; } }
/// <summary>
/// Wraps the same list object that Items returns; it is created on first read and cached
/// afterwards.
/// </summary>
public Equin.ApplicationFramework.BindingListView<glAccountProducts_tblProduct> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glAccountProducts_tblProduct>(Items); return Property.BindingListItems; } }
/// <summary>
/// Each accessor from here on reads or writes the matching field of Property directly, with no
/// checks and no change tracking.
/// </summary>
public int srchfkCreatedByAccountId { get { return Property.srchfkCreatedByAccountId; } set { Property.srchfkCreatedByAccountId = value; } } 
public string srchBrandDescription { get { return Property.srchBrandDescription; } set { Property.srchBrandDescription = value; } } 
public string srchProductCategoryDescription { get { return Property.srchProductCategoryDescription; } set { Property.srchProductCategoryDescription = value; } } 
public string srchPartNumber { get { return Property.srchPartNumber; } set { Property.srchPartNumber = value; } } 
public string srchBarCode { get { return Property.srchBarCode; } set { Property.srchBarCode = value; } } 
public string srchProductDescription { get { return Property.srchProductDescription; } set { Property.srchProductDescription = value; } } 
public int ProductId { get { return Property.ProductId; } set { Property.ProductId = value; } } 
public int fkCreatedByAccountId { get { return Property.fkCreatedByAccountId; } set { Property.fkCreatedByAccountId = value; } } 
public int fkBrandId { get { return Property.fkBrandId; } set { Property.fkBrandId = value; } } 
public int fkProductCategoryId { get { return Property.fkProductCategoryId; } set { Property.fkProductCategoryId = value; } } 
public string fPartNumber { get { return Property.fPartNumber; } set { Property.fPartNumber = value; } } 
public string fBarcode { get { return Property.fBarcode; } set { Property.fBarcode = value; } } 
public string fProductDescription { get { return Property.fProductDescription; } set { Property.fProductDescription = value; } } 
		/// <summary>
		/// Link to the object for the following row when SelectFirst chains query results; it is
		/// null on the last object and null unless set.
		/// </summary>
		public glAccountProducts_tblProduct Next = null;
		/// <summary>
		/// Holds every value of the model. The class is marked serializable, but the two list
		/// fields are NonSerialized, so a serialized copy leaves them out and Items and
		/// BindingListItems rebuild them lazily.
		/// </summary>
		[System.Serializable]
		class Properties 
		{
			[System.NonSerialized] public System.Collections.Generic.List<glAccountProducts_tblProduct> Items;
			[System.NonSerialized] public Equin.ApplicationFramework.BindingListView<glAccountProducts_tblProduct> BindingListItems;
			/// <summary>
			/// String fields start as empty strings and ints as zero, so a model built with the
			/// parameterless constructor holds no null strings until one is assigned.
			/// </summary>
			public int srchfkCreatedByAccountId = default(int);		
			public string srchBrandDescription = string.Empty;		
			public string srchProductCategoryDescription = string.Empty;		
			public string srchPartNumber = string.Empty;		
			public string srchBarCode = string.Empty;		
			public string srchProductDescription = string.Empty;		
			public int ProductId;		
			public int fkCreatedByAccountId;		
			public int fkBrandId;		
			public int fkProductCategoryId;		
			public string fPartNumber = string.Empty;		
			public string fBarcode = string.Empty;		
			public string fProductDescription = string.Empty;		
		}
		/// <summary>
		/// Backing store for all the accessors; SelectFirst writes its fields directly instead of
		/// going through the accessors.
		/// </summary>
		Properties Property = new Properties();
		/// <summary>
		/// C# picks this overload over the all-optional one when no arguments are given, so the
		/// field defaults in Properties apply; SelectFirst builds its objects this way.
		/// </summary>
		public glAccountProducts_tblProduct() { }
		/// <summary>
		/// Copies each argument into Property as given. Omitted strings become empty and omitted
		/// ints zero, matching the field defaults, but a null passed explicitly is stored as null.
		/// </summary>
		public glAccountProducts_tblProduct(int srchfkCreatedByAccountId = default(int),string srchBrandDescription = "",string srchProductCategoryDescription = "",string srchPartNumber = "",string srchBarCode = "",string srchProductDescription = "",int ProductId = default(int),int fkCreatedByAccountId = default(int),int fkBrandId = default(int),int fkProductCategoryId = default(int),string fPartNumber = "",string fBarcode = "",string fProductDescription = "")
		{
Property.srchfkCreatedByAccountId = srchfkCreatedByAccountId;
Property.srchBrandDescription = srchBrandDescription;
Property.srchProductCategoryDescription = srchProductCategoryDescription;
Property.srchPartNumber = srchPartNumber;
Property.srchBarCode = srchBarCode;
Property.srchProductDescription = srchProductDescription;
Property.ProductId = ProductId;
Property.fkCreatedByAccountId = fkCreatedByAccountId;
Property.fkBrandId = fkBrandId;
Property.fkProductCategoryId = fkProductCategoryId;
Property.fPartNumber = fPartNumber;
Property.fBarcode = fBarcode;
Property.fProductDescription = fProductDescription;
		}
		/// <summary>
		/// Filter set for Select. Every field starts null, so a fresh instance applies no condition
		/// and matches every joined row, while setting only fkBrandId = 5 narrows the result to
		/// rows whose fkBrandId is 5.
		/// </summary>
		public class SelectParams {
			public System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>);		
			public string srchBrandDescription = null;		
			public string srchProductCategoryDescription = null;		
			public string srchPartNumber = null;		
			public string srchBarCode = null;		
			public string srchProductDescription = null;		
			public System.Nullable<int> ProductId = default(System.Nullable<int>);		
			public System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>);		
			public System.Nullable<int> fkBrandId = default(System.Nullable<int>);		
			public System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>);		
			public string fPartNumber = null;		
			public string fBarcode = null;		
			public string fProductDescription = null;		
		}
		/// <summary>
		/// Runs GetRecordCountQuery with the arguments in placeholder order and a one-column int
		/// type list. The loop keeps the first column of the last row read; COUNT(*) yields one
		/// row, and if no row comes back the result stays 0.
		/// </summary>
		public static int GetRecordCount(System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>),string srchBrandDescription = null,string srchProductCategoryDescription = null,string srchPartNumber = null,string srchBarCode = null,string srchProductDescription = null,System.Nullable<int> ProductId = default(System.Nullable<int>),System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>),System.Nullable<int> fkBrandId = default(System.Nullable<int>),System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>),string fPartNumber = null,string fBarcode = null,string fProductDescription = null)
		{
			int ret = 0;
			var items = Manager.Select(GetRecordCountQuery, new System.Type[]{ typeof(int)}, srchfkCreatedByAccountId, srchBrandDescription, srchProductCategoryDescription, srchPartNumber, srchBarCode, srchProductDescription, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			foreach(var item in items)
				ret = (int)item[0];
			return ret;
		}
		/// <summary>
		/// Works like GetRecordCount but runs the caller's query text. That text has to put an int
		/// in its first column and use placeholders {0} to {12} in the order of the arguments here;
		/// if it returns several rows, the last row's value wins.
		/// </summary>
		public static int GetRecordCountWithQuery(string query, System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>),string srchBrandDescription = null,string srchProductCategoryDescription = null,string srchPartNumber = null,string srchBarCode = null,string srchProductDescription = null,System.Nullable<int> ProductId = default(System.Nullable<int>),System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>),System.Nullable<int> fkBrandId = default(System.Nullable<int>),System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>),string fPartNumber = null,string fBarcode = null,string fProductDescription = null)
		{
			int ret = 0;
			var items = Manager.Select(query, new System.Type[]{ typeof(int)}, srchfkCreatedByAccountId, srchBrandDescription, srchProductCategoryDescription, srchPartNumber, srchBarCode, srchProductDescription, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			foreach(var item in items)
				ret = (int)item[0];
			return ret;
		}
		/// <summary>
		/// Returns plain tblProduct objects, not this model, built from columns 6 to 12 only; the
		/// srch columns 0 to 5 are read but dropped. Because rows repeat once per inventory item,
		/// the same ProductId can appear several times in the list.
		/// </summary>
		public static System.Collections.Generic.List<tblProduct> Select(SelectParams sp)
		{
			// Unpacks the filter set into locals, passed on in the same order as the WHERE
			// placeholders.
			System.Nullable<int> srchfkCreatedByAccountId = sp.srchfkCreatedByAccountId;
			string srchBrandDescription = sp.srchBrandDescription;
			string srchProductCategoryDescription = sp.srchProductCategoryDescription;
			string srchPartNumber = sp.srchPartNumber;
			string srchBarCode = sp.srchBarCode;
			string srchProductDescription = sp.srchProductDescription;
			System.Nullable<int> ProductId = sp.ProductId;
			System.Nullable<int> fkCreatedByAccountId = sp.fkCreatedByAccountId;
			System.Nullable<int> fkBrandId = sp.fkBrandId;
			System.Nullable<int> fkProductCategoryId = sp.fkProductCategoryId;
			string fPartNumber = sp.fPartNumber;
			string fBarcode = sp.fBarcode;
			string fProductDescription = sp.fProductDescription;
			var items = Manager.Select(SelectQuery, ColumnTypes, srchfkCreatedByAccountId, srchBrandDescription, srchProductCategoryDescription, srchPartNumber, srchBarCode, srchProductDescription, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			// Rows are first linked through Next, with root kept as the head and current as the
			// tail, and the chain is then walked into the list.
			tblProduct root = null;
			tblProduct current = null;
			foreach (var item in items)
			{
				// A null current means no row has been read yet, so the first row becomes the
				// head.
				if(current == null)
				{
					root = new tblProduct();
					current = root;
				}
				else
				{
					current.Next = new tblProduct();
					current = current.Next;
				}
				// Indices follow the SELECT list, so 6 is ProductId and 12 is fProductDescription.
				current.ProductId = (int)item[6];
				current.fkCreatedByAccountId = (int)item[7];
				current.fkBrandId = (int)item[8];
				current.fkProductCategoryId = (int)item[9];
				current.fPartNumber = (string)item[10];
				current.fBarcode = (string)item[11];
				current.fProductDescription = (string)item[12];
			}
			// An empty result leaves root null, so the loop is skipped and an empty list is
			// returned.
			var ret = new System.Collections.Generic.List<tblProduct>();
			while(root != null)
			{
				// NeedsCommit is cleared only after all column values have been copied, so each
				// returned object ends with the flag set to false.
				root.NeedsCommit=false;
				ret.Add(root);
				root = root.Next;
			}
			return ret;
		}
		/// <summary>
		/// One type per selected column in SELECT order: one int, five strings, four ints and three
		/// strings. Adding or reordering a column in SelectQuery needs the same change here and in
		/// the item indices of both readers.
		/// </summary>
		private static System.Type[] ColumnTypes = new System.Type[]{typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(int),typeof(int),typeof(int),typeof(int),typeof(string),typeof(string),typeof(string)};
		/// <summary>
		/// Despite its name, this reads every matching row and links them through Next, returning
		/// the head; the caller reaches later rows by following Next. All thirteen columns,
		/// including the srch ones that Select drops, are written straight into Property.
		/// </summary>
		public static glAccountProducts_tblProduct SelectFirst(System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>),string srchBrandDescription = null,string srchProductCategoryDescription = null,string srchPartNumber = null,string srchBarCode = null,string srchProductDescription = null,System.Nullable<int> ProductId = default(System.Nullable<int>),System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>),System.Nullable<int> fkBrandId = default(System.Nullable<int>),System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>),string fPartNumber = null,string fBarcode = null,string fProductDescription = null)
		{
			var items = Manager.Select(SelectQuery, ColumnTypes, srchfkCreatedByAccountId, srchBrandDescription, srchProductCategoryDescription, srchPartNumber, srchBarCode, srchProductDescription, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			glAccountProducts_tblProduct root = null;
			glAccountProducts_tblProduct current = null;
			foreach (var item in items)
			{
				if(current == null)
				{
					root = new glAccountProducts_tblProduct();
					current = root;
				}
				else
				{
					current.Next = new glAccountProducts_tblProduct();
					current = current.Next;
				}
				current.Property.srchfkCreatedByAccountId = (int)item[0];
				current.Property.srchBrandDescription = (string)item[1];
				current.Property.srchProductCategoryDescription = (string)item[2];
				current.Property.srchPartNumber = (string)item[3];
				current.Property.srchBarCode = (string)item[4];
				current.Property.srchProductDescription = (string)item[5];
				current.Property.ProductId = (int)item[6];
				current.Property.fkCreatedByAccountId = (int)item[7];
				current.Property.fkBrandId = (int)item[8];
				current.Property.fkProductCategoryId = (int)item[9];
				current.Property.fPartNumber = (string)item[10];
				current.Property.fBarcode = (string)item[11];
				current.Property.fProductDescription = (string)item[12];
			}
			// A null root means no row matched, so the caller gets null rather than an empty
			// object.
			if(root != null)
				return root;
			return null;
		}
	}
}
}

/*
 * Reads alternate-product links and returns the alternate product's fields, filtered by any mix of
 * nine optional values, and counts such rows. SelectQuery and GetRecordCountQuery share one
 * derived table and one WHERE clause, whose {n} slots take the arguments in the order passed to
 * Manager.Select. Select yields tblProduct objects with NeedsCommit cleared. SelectFirst yields a
 * chain of this model linked through Next, whose values live in a private Properties object behind
 * the accessors.
 */
namespace InventoryData {/// <summary>
/// A glAlternateProducts_tblProduct model containing srchfkCreatedByAccountId, srchOriginalPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode & fProductDescription
/// </summary>
public partial class Manager {
public class glAlternateProducts_tblProduct : MVC.Model, IglAlternateProducts_tblProduct {
		/// <summary>
		/// tblProduct is joined twice. The unaliased copy is the original product and supplies only
		/// srchOriginalPartNumber, while tblProduct_1 is the alternate and supplies every product
		/// column. srchfkCreatedByAccountId comes from the tblAlternateProduct row, whereas
		/// fkCreatedByAccountId is the alternate product's own creator, so the two can differ. An
		/// original with two alternates gives two rows, and a null argument switches its condition
		/// off.
		/// </summary>
		internal const string SelectQuery = @"
SELECT
[srchfkCreatedByAccountId]
,[srchOriginalPartNumber]
,[ProductId]
,[fkCreatedByAccountId]
,[fkBrandId]
,[fkProductCategoryId]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
FROM
(SELECT tblAlternateProduct.fkCreatedByAccountId AS srchfkCreatedByAccountId, tblProduct.fPartNumber AS srchOriginalPartNumber, tblProduct_1.ProductId, tblProduct_1.fkCreatedByAccountId, tblProduct_1.fkBrandId, tblProduct_1.fkProductCategoryId, tblProduct_1.fPartNumber, tblProduct_1.fBarcode, tblProduct_1.fProductDescription FROM tblAlternateProduct INNER JOIN tblProduct ON tblAlternateProduct.fkOriginalProductId = tblProduct.ProductId INNER JOIN tblProduct AS tblProduct_1 ON tblAlternateProduct.fkAlternateProductId = tblProduct_1.ProductId) A
WHERE
({0} is null OR [srchfkCreatedByAccountId] = {0})
 AND ({1} is null OR [srchOriginalPartNumber] = {1})
 AND ({2} is null OR [ProductId] = {2})
 AND ({3} is null OR [fkCreatedByAccountId] = {3})
 AND ({4} is null OR [fkBrandId] = {4})
 AND ({5} is null OR [fkProductCategoryId] = {5})
 AND ({6} is null OR [fPartNumber] = {6})
 AND ({7} is null OR [fBarcode] = {7})
 AND ({8} is null OR [fProductDescription] = {8})
";
		/// <summary>
		/// Counts over the same derived table and filters as SelectQuery, so the two strings have
		/// to be kept matching for the count to agree with the rows.
		/// </summary>
		internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblAlternateProduct.fkCreatedByAccountId AS srchfkCreatedByAccountId, tblProduct.fPartNumber AS srchOriginalPartNumber, tblProduct_1.ProductId, tblProduct_1.fkCreatedByAccountId, tblProduct_1.fkBrandId, tblProduct_1.fkProductCategoryId, tblProduct_1.fPartNumber, tblProduct_1.fBarcode, tblProduct_1.fProductDescription FROM tblAlternateProduct INNER JOIN tblProduct ON tblAlternateProduct.fkOriginalProductId = tblProduct.ProductId INNER JOIN tblProduct AS tblProduct_1 ON tblAlternateProduct.fkAlternateProductId = tblProduct_1.ProductId) A
WHERE
({0} is null OR [srchfkCreatedByAccountId] = {0})
 AND ({1} is null OR [srchOriginalPartNumber] = {1})
 AND ({2} is null OR [ProductId] = {2})
 AND ({3} is null OR [fkCreatedByAccountId] = {3})
 AND ({4} is null OR [fkBrandId] = {4})
 AND ({5} is null OR [fkProductCategoryId] = {5})
 AND ({6} is null OR [fPartNumber] = {6})
 AND ({7} is null OR [fBarcode] = {7})
 AND ({8} is null OR [fProductDescription] = {8})
";
/// <summary>
/// Created on first read and then cached in Property, so later reads return the same list.
/// </summary>
public System.Collections.Generic.List<glAlternateProducts_tblProduct> Items { get { if (Property.Items == null) Property.Items = new System.Collections.Generic.List<glAlternateProducts_tblProduct>(); return Property.Items; } }
/// <summary>
/// Wraps the same list object Items returns; it is created on first read and cached afterwards.
/// </summary>
public Equin.ApplicationFramework.BindingListView<glAlternateProducts_tblProduct> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glAlternateProducts_tblProduct>(Items); return Property.BindingListItems; } }
/// <summary>
/// Each accessor from here on passes straight through to the matching Property field, with no
/// checks.
/// </summary>
public int srchfkCreatedByAccountId { get { return Property.srchfkCreatedByAccountId; } set { Property.srchfkCreatedByAccountId = value; } } 
public string srchOriginalPartNumber { get { return Property.srchOriginalPartNumber; } set { Property.srchOriginalPartNumber = value; } } 
public int ProductId { get { return Property.ProductId; } set { Property.ProductId = value; } } 
public int fkCreatedByAccountId { get { return Property.fkCreatedByAccountId; } set { Property.fkCreatedByAccountId = value; } } 
public int fkBrandId { get { return Property.fkBrandId; } set { Property.fkBrandId = value; } } 
public int fkProductCategoryId { get { return Property.fkProductCategoryId; } set { Property.fkProductCategoryId = value; } } 
public string fPartNumber { get { return Property.fPartNumber; } set { Property.fPartNumber = value; } } 
public string fBarcode { get { return Property.fBarcode; } set { Property.fBarcode = value; } } 
public string fProductDescription { get { return Property.fProductDescription; } set { Property.fProductDescription = value; } } 
		/// <summary>
		/// Object for the next row in a SelectFirst chain; null on the last object and null unless
		/// set.
		/// </summary>
		public glAlternateProducts_tblProduct Next = null;
		/// <summary>
		/// Value store for the model. The list fields are NonSerialized, so a serialized copy omits
		/// them and the accessors recreate them when next read.
		/// </summary>
		[System.Serializable]
		class Properties 
		{
			[System.NonSerialized] public System.Collections.Generic.List<glAlternateProducts_tblProduct> Items;
			[System.NonSerialized] public Equin.ApplicationFramework.BindingListView<glAlternateProducts_tblProduct> BindingListItems;
			/// <summary>
			/// Strings start empty and ints start at zero, so a default model holds no null
			/// strings.
			/// </summary>
			public int srchfkCreatedByAccountId = default(int);		
			public string srchOriginalPartNumber = string.Empty;		
			public int ProductId;		
			public int fkCreatedByAccountId;		
			public int fkBrandId;		
			public int fkProductCategoryId;		
			public string fPartNumber = string.Empty;		
			public string fBarcode = string.Empty;		
			public string fProductDescription = string.Empty;		
		}
		/// <summary>
		/// Backing store for the accessors; SelectFirst fills its fields directly.
		/// </summary>
		Properties Property = new Properties();
		/// <summary>
		/// C# chooses this overload ahead of the all-optional constructor for a call with no
		/// arguments, so the Properties defaults apply.
		/// </summary>
		public glAlternateProducts_tblProduct() { }
		/// <summary>
		/// Copies each argument unchanged; an explicit null string is stored as null, while an
		/// omitted one becomes empty.
		/// </summary>
		public glAlternateProducts_tblProduct(int srchfkCreatedByAccountId = default(int),string srchOriginalPartNumber = "",int ProductId = default(int),int fkCreatedByAccountId = default(int),int fkBrandId = default(int),int fkProductCategoryId = default(int),string fPartNumber = "",string fBarcode = "",string fProductDescription = "")
		{
Property.srchfkCreatedByAccountId = srchfkCreatedByAccountId;
Property.srchOriginalPartNumber = srchOriginalPartNumber;
Property.ProductId = ProductId;
Property.fkCreatedByAccountId = fkCreatedByAccountId;
Property.fkBrandId = fkBrandId;
Property.fkProductCategoryId = fkProductCategoryId;
Property.fPartNumber = fPartNumber;
Property.fBarcode = fBarcode;
Property.fProductDescription = fProductDescription;
		}
		/// <summary>
		/// All fields start null, so an unchanged instance filters nothing; setting only
		/// srchOriginalPartNumber returns the alternates of products with that part number.
		/// </summary>
		public class SelectParams {
			public System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>);		
			public string srchOriginalPartNumber = null;		
			public System.Nullable<int> ProductId = default(System.Nullable<int>);		
			public System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>);		
			public System.Nullable<int> fkBrandId = default(System.Nullable<int>);		
			public System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>);		
			public string fPartNumber = null;		
			public string fBarcode = null;		
			public string fProductDescription = null;		
		}
		/// <summary>
		/// Returns the first column of the last row from GetRecordCountQuery, or 0 when no row
		/// comes back.
		/// </summary>
		public static int GetRecordCount(System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>),string srchOriginalPartNumber = null,System.Nullable<int> ProductId = default(System.Nullable<int>),System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>),System.Nullable<int> fkBrandId = default(System.Nullable<int>),System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>),string fPartNumber = null,string fBarcode = null,string fProductDescription = null)
		{
			int ret = 0;
			var items = Manager.Select(GetRecordCountQuery, new System.Type[]{ typeof(int)}, srchfkCreatedByAccountId, srchOriginalPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			foreach(var item in items)
				ret = (int)item[0];
			return ret;
		}
		/// <summary>
		/// Runs the caller's text instead, which needs an int in its first column and placeholders
		/// {0} to {8} in argument order.
		/// </summary>
		public static int GetRecordCountWithQuery(string query, System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>),string srchOriginalPartNumber = null,System.Nullable<int> ProductId = default(System.Nullable<int>),System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>),System.Nullable<int> fkBrandId = default(System.Nullable<int>),System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>),string fPartNumber = null,string fBarcode = null,string fProductDescription = null)
		{
			int ret = 0;
			var items = Manager.Select(query, new System.Type[]{ typeof(int)}, srchfkCreatedByAccountId, srchOriginalPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			foreach(var item in items)
				ret = (int)item[0];
			return ret;
		}
		/// <summary>
		/// Builds tblProduct objects from columns 2 to 8, which hold the alternate product's
		/// fields; columns 0 and 1 serve only as filters and are dropped.
		/// </summary>
		public static System.Collections.Generic.List<tblProduct> Select(SelectParams sp)
		{
			System.Nullable<int> srchfkCreatedByAccountId = sp.srchfkCreatedByAccountId;
			string srchOriginalPartNumber = sp.srchOriginalPartNumber;
			System.Nullable<int> ProductId = sp.ProductId;
			System.Nullable<int> fkCreatedByAccountId = sp.fkCreatedByAccountId;
			System.Nullable<int> fkBrandId = sp.fkBrandId;
			System.Nullable<int> fkProductCategoryId = sp.fkProductCategoryId;
			string fPartNumber = sp.fPartNumber;
			string fBarcode = sp.fBarcode;
			string fProductDescription = sp.fProductDescription;
			var items = Manager.Select(SelectQuery, ColumnTypes, srchfkCreatedByAccountId, srchOriginalPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			// Rows are chained through Next first, then copied into a list with NeedsCommit
			// cleared on each; no rows gives an empty list.
			tblProduct root = null;
			tblProduct current = null;
			foreach (var item in items)
			{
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
				// Indices 2 to 8 match the SELECT positions; they start at 2 because only two srch
				// columns precede them.
				current.ProductId = (int)item[2];
				current.fkCreatedByAccountId = (int)item[3];
				current.fkBrandId = (int)item[4];
				current.fkProductCategoryId = (int)item[5];
				current.fPartNumber = (string)item[6];
				current.fBarcode = (string)item[7];
				current.fProductDescription = (string)item[8];
			}
			var ret = new System.Collections.Generic.List<tblProduct>();
			while(root != null)
			{
				root.NeedsCommit=false;
				ret.Add(root);
				root = root.Next;
			}
			return ret;
		}
		/// <summary>
		/// Nine types in SELECT order: one int, one string, four ints and three strings. Keep this
		/// list, SelectQuery and the item indices in step.
		/// </summary>
		private static System.Type[] ColumnTypes = new System.Type[]{typeof(int),typeof(string),typeof(int),typeof(int),typeof(int),typeof(int),typeof(string),typeof(string),typeof(string)};
		/// <summary>
		/// Reads every match, links the objects through Next and returns the head, or null if
		/// nothing matches. All nine columns, the srch ones included, land in Property.
		/// </summary>
		public static glAlternateProducts_tblProduct SelectFirst(System.Nullable<int> srchfkCreatedByAccountId = default(System.Nullable<int>),string srchOriginalPartNumber = null,System.Nullable<int> ProductId = default(System.Nullable<int>),System.Nullable<int> fkCreatedByAccountId = default(System.Nullable<int>),System.Nullable<int> fkBrandId = default(System.Nullable<int>),System.Nullable<int> fkProductCategoryId = default(System.Nullable<int>),string fPartNumber = null,string fBarcode = null,string fProductDescription = null)
		{
			var items = Manager.Select(SelectQuery, ColumnTypes, srchfkCreatedByAccountId, srchOriginalPartNumber, ProductId, fkCreatedByAccountId, fkBrandId, fkProductCategoryId, fPartNumber, fBarcode, fProductDescription);
			glAlternateProducts_tblProduct root = null;
			glAlternateProducts_tblProduct current = null;
			foreach (var item in items)
			{
				if(current == null)
				{
					root = new glAlternateProducts_tblProduct();
					current = root;
				}
				else
				{
					current.Next = new glAlternateProducts_tblProduct();
					current = current.Next;
				}
				current.Property.srchfkCreatedByAccountId = (int)item[0];
				current.Property.srchOriginalPartNumber = (string)item[1];
				current.Property.ProductId = (int)item[2];
				current.Property.fkCreatedByAccountId = (int)item[3];
				current.Property.fkBrandId = (int)item[4];
				current.Property.fkProductCategoryId = (int)item[5];
				current.Property.fPartNumber = (string)item[6];
				current.Property.fBarcode = (string)item[7];
				current.Property.fProductDescription = (string)item[8];
			}
			if(root != null)
				return root;
			return null;
		}
	}
}
}

/*
 * Maps database rows onto in-memory record objects for two sources: an editable
 * vendor-product-list line row, and a read-only join of accounts with their primary company.
 * Static select methods pass one query parameter per column to Manager.Select, which returns rows
 * of objects typed by a ColumnTypes array. Each row is copied by position into a new instance, and
 * instances are chained through Next while reading, then flattened into a list. For the editable
 * row, the fkProduct setter and loaded relations mark NeedsCommit. Commit then saves related
 * records to learn their keys and issues an update or an insert depending on IsNewRecord. The join
 * view has no commit path; it is only read and counted.
 */
namespace InventoryData {

	public partial class Manager {
		public partial class tblVendorProductListProducts : MVC.Model, Manager.ItblVendorProductListProducts {
			/// <summary>
			/// Lazily loads the referenced product and caches it in Relation.fkProduct, so later
			/// reads return the cached object without querying again.
			/// </summary>
			public Manager.tblProduct fkProduct { 
				get {
					if (Relation.fkProduct != null) return Relation.fkProduct;
					else {
						// A non-zero id loads by primary key. Id 0 instead caches a blank
						// tblProduct, so this path does not return null, and a later Commit will
						// commit that blank product and take its ProductId.
						if (fkProductId != 0) {
							Relation.fkProduct = Manager.tblProduct.SelectOne(fkProductId);
						}
						else {
							Relation.fkProduct = new Manager.tblProduct();
						}
						return Relation.fkProduct;
					}
				}
				set { 
					// Replacing the cached object with a different reference, or changing the key,
					// flags this row for saving.
					if (Relation.fkProduct != value) NeedsCommit = true;
					Relation.fkProduct = value;
					// A product not yet saved has no ProductId, so the key drops to 0 until Commit
					// commits the product and copies its id back.
					if (value.ProductId.HasValue) {
						if (fkProductId != value.ProductId.Value) NeedsCommit = true;
						fkProductId = value.ProductId.Value;
					}
					else {
						fkProductId = 0;
					}
				}
			}
			/// <summary>
			/// Chooses between Update and Insert in Commit. The select loaders clear it, and a
			/// successful insert clears it.
			/// </summary>
			private bool IsNewRecord = true;
			/// <summary>
			/// Starts true so a new row is written on its first Commit. Loaders clear it, and
			/// Commit clears it before writing and sets it again if the write throws.
			/// </summary>
			public bool NeedsCommit = true;
			/// <summary>
			/// Links rows only while a select builds its result. SelectFirst and SelectOne return
			/// the head, and later rows stay reachable from it through this field.
			/// </summary>
			public Manager.tblVendorProductListProducts Next = null;
			/// <summary>
			/// Holds the column values; the select loaders write here directly instead of going
			/// through property setters.
			/// </summary>
			private Manager.tblVendorProductListProducts.Properties Property = new Manager.tblVendorProductListProducts.Properties();
			private Manager.tblVendorProductListProducts.Relations Relation = new Manager.tblVendorProductListProducts.Relations();
			[System.Serializable]
			private class Properties {
			/// <summary>
			/// Items and its binding view are left out of serialization, so a deserialized copy has
			/// them null.
			/// </summary>
			[System.NonSerialized]
				public System.Collections.Generic.List<Manager.tblVendorProductListProducts> Items;
				[System.NonSerialized]
				public Equin.ApplicationFramework.BindingListView<Manager.tblVendorProductListProducts> BindingListItems;
                /// <summary>
                /// Stays null for a row not yet inserted; Commit fills it from the value Insert
                /// returns.
                /// </summary>
                public System.Nullable<int> VendorProductListProductsId = null;
                public int fkVendorProductListId = default(int);
                public int fkProductId = default(int);
                public decimal fReferenceCost = default(decimal);
                public decimal fReferencePrice = default(decimal);
                public decimal fMinimumPurchaseQuantity = default(decimal);
                public string fPurchaseUnitOfMeasure = string.Empty;
                public decimal fMinimumSellQuantity = default(decimal);
                public string fSellUnitOfMeasure = string.Empty;
                public decimal fNumberOfSellUnitsPerPurchaseUnit = default(decimal);
			
				public Properties() { }
			}
			[System.Serializable]
			private class Relations {
                public Manager.tblVendorProductList fkVendorProductList = null;
                public Manager.tblProduct fkProduct = null;
				
				public Relations() { }
			}

			/// <summary>
			/// Leaves every column at its default, so the row counts as new and unsaved.
			/// </summary>
			public tblVendorProductListProducts() { }
			/// <summary>
			/// Sets every column except the key, which stays null. With IsNewRecord and NeedsCommit
			/// still true, the first Commit inserts the row.
			/// </summary>
			public tblVendorProductListProducts(int fkVendorProductListId = default(int), int fkProductId = default(int), decimal fReferenceCost = default(decimal), decimal fReferencePrice = default(decimal), decimal fMinimumPurchaseQuantity = default(decimal), string fPurchaseUnitOfMeasure = "", decimal fMinimumSellQuantity = default(decimal), string fSellUnitOfMeasure = "", decimal fNumberOfSellUnitsPerPurchaseUnit = default(decimal)) {
                Property.fkVendorProductListId = fkVendorProductListId;
                Property.fkProductId = fkProductId;
                Property.fReferenceCost = fReferenceCost;
                Property.fReferencePrice = fReferencePrice;
                Property.fMinimumPurchaseQuantity = fMinimumPurchaseQuantity;
                Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
                Property.fMinimumSellQuantity = fMinimumSellQuantity;
                Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
                Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
			}
			/// <summary>
			/// Filter values for Select. Each field is passed as the matching query parameter in
			/// column order, and unset fields stay null.
			/// </summary>
			public class SelectParams {
                public System.Nullable<int> VendorProductListProductsId = null;
                public System.Nullable<int> fkVendorProductListId = null;
                public System.Nullable<int> fkProductId = null;
                public System.Nullable<decimal> fReferenceCost = null;
                public System.Nullable<decimal> fReferencePrice = null;
                public System.Nullable<decimal> fMinimumPurchaseQuantity = null;
                public string fPurchaseUnitOfMeasure = null;
                public System.Nullable<decimal> fMinimumSellQuantity = null;
                public string fSellUnitOfMeasure = null;
                public System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = null;
			}
			/// <summary>
			/// Runs SelectQuery with the ten filters in column order. Cells are cast by index, so
			/// each row's positions must match ColumnTypes, and a null cell in an int or decimal
			/// column makes its cast throw.
			/// </summary>
			public static System.Collections.Generic.List<Manager.tblVendorProductListProducts> Select(SelectParams sp) {
                var VendorProductListProductsId = sp.VendorProductListProductsId;
                var fkVendorProductListId = sp.fkVendorProductListId;
                var fkProductId = sp.fkProductId;
                var fReferenceCost = sp.fReferenceCost;
                var fReferencePrice = sp.fReferencePrice;
                var fMinimumPurchaseQuantity = sp.fMinimumPurchaseQuantity;
                var fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
                var fMinimumSellQuantity = sp.fMinimumSellQuantity;
                var fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
                var fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
                System.Collections.Generic.List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, VendorProductListProductsId, fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
				Manager.tblVendorProductListProducts first = null;
				Manager.tblVendorProductListProducts last = null;
                // The first row creates the head, and each later row is appended after last, which
                // keeps the query's row order.
                foreach (object[] row in rows) {
                    if (last == null) {
						first = new Manager.tblVendorProductListProducts();
						last = first;
					}
					else {
						last.Next = new Manager.tblVendorProductListProducts();
						last = last.Next;
					}
					// Marks the row as existing, so a later Commit updates it instead of inserting
					// a duplicate.
					last.IsNewRecord = false;
						last.Property.VendorProductListProductsId = (int)row[0];
						last.Property.fkVendorProductListId = (int)row[1];
						last.Property.fkProductId = (int)row[2];
						last.Property.fReferenceCost = (decimal)row[3];
						last.Property.fReferencePrice = (decimal)row[4];
						last.Property.fMinimumPurchaseQuantity = (decimal)row[5];
						last.Property.fPurchaseUnitOfMeasure = (string)row[6];
						last.Property.fMinimumSellQuantity = (decimal)row[7];
						last.Property.fSellUnitOfMeasure = (string)row[8];
						last.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)row[9];
					
				}
				// Walks the chain from head to tail, clearing NeedsCommit on each row so freshly
				// loaded rows are not rewritten. No rows gives an empty list.
				var returnVal = new System.Collections.Generic.List<Manager.tblVendorProductListProducts>();
                for (; first != null; first = first.Next) {
					first.NeedsCommit = false;
					returnVal.Add(first);
				}
				return returnVal;
			}
			/// <summary>
			/// Builds the same chain as Select but returns only the head, or null when nothing
			/// matches. Only the head has NeedsCommit cleared; later rows stay reachable through
			/// Next with it still true.
			/// </summary>
			public static Manager.tblVendorProductListProducts SelectFirst(System.Nullable<int> VendorProductListProductsId = null, System.Nullable<int> fkVendorProductListId = null, System.Nullable<int> fkProductId = null, System.Nullable<decimal> fReferenceCost = null, System.Nullable<decimal> fReferencePrice = null, System.Nullable<decimal> fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = null) {
                var rows = Manager.Select(SelectQuery, ColumnTypes, VendorProductListProductsId, fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
				Manager.tblVendorProductListProducts first = null;
				Manager.tblVendorProductListProducts last = null;
                foreach (var row in rows) {
                    if (last == null) {
						first = new Manager.tblVendorProductListProducts();
						last = first;
					}
					else {
						last.Next = new Manager.tblVendorProductListProducts();
						last = last.Next;
					}
					last.IsNewRecord = false;
					last.Property.VendorProductListProductsId = (int)row[0];
					last.Property.fkVendorProductListId = (int)row[1];
					last.Property.fkProductId = (int)row[2];
					last.Property.fReferenceCost = (decimal)row[3];
					last.Property.fReferencePrice = (decimal)row[4];
					last.Property.fMinimumPurchaseQuantity = (decimal)row[5];
					last.Property.fPurchaseUnitOfMeasure = (string)row[6];
					last.Property.fMinimumSellQuantity = (decimal)row[7];
					last.Property.fSellUnitOfMeasure = (string)row[8];
					last.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)row[9];
					
				}
				if (first != null) first.NeedsCommit = false;
				if (first != null) return first; else return null;
			}
			/// <summary>
			/// Same as Select but with a caller-supplied query, which must yield the same ten
			/// columns in the same order and accept the same ten parameters.
			/// </summary>
			public static System.Collections.Generic.List<Manager.tblVendorProductListProducts> SelectWithQuery(string query, System.Nullable<int> VendorProductListProductsId = null, System.Nullable<int> fkVendorProductListId = null, System.Nullable<int> fkProductId = null, System.Nullable<decimal> fReferenceCost = null, System.Nullable<decimal> fReferencePrice = null, System.Nullable<decimal> fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = null) {
                var rows = Manager.Select(query, ColumnTypes, VendorProductListProductsId, fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
				Manager.tblVendorProductListProducts first = null;
				Manager.tblVendorProductListProducts last = null;
                foreach (var row in rows) {
                    if (last == null) {
						first = new Manager.tblVendorProductListProducts();
						last = first;
					}
					else {
						last.Next = new Manager.tblVendorProductListProducts();
						last = last.Next;
					}
					last.IsNewRecord = false;
					last.Property.VendorProductListProductsId = (int)row[0];
					last.Property.fkVendorProductListId = (int)row[1];
					last.Property.fkProductId = (int)row[2];
					last.Property.fReferenceCost = (decimal)row[3];
					last.Property.fReferencePrice = (decimal)row[4];
					last.Property.fMinimumPurchaseQuantity = (decimal)row[5];
					last.Property.fPurchaseUnitOfMeasure = (string)row[6];
					last.Property.fMinimumSellQuantity = (decimal)row[7];
					last.Property.fSellUnitOfMeasure = (string)row[8];
					last.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)row[9];
					
				}
				var returnVal = new System.Collections.Generic.List<Manager.tblVendorProductListProducts>();
                for (; first != null; first = first.Next) {
					first.NeedsCommit = false;
					returnVal.Add(first);
				}
				return returnVal;
			}
			/// <summary>
			/// Looks up by key alone, passing null for the other nine filters, and returns the
			/// first matching row or null.
			/// </summary>
			public static tblVendorProductListProducts SelectOne(int VendorProductListProductsId) {
                var rows = Manager.Select(SelectQuery, ColumnTypes, VendorProductListProductsId, null, null, null, null, null, null, null, null, null);
				tblVendorProductListProducts first = null;
				tblVendorProductListProducts last = null;
                foreach (var row in rows) {
                    if (last == null) {
						first = new tblVendorProductListProducts();
						last = first;
					}
					else {
						last.Next = new tblVendorProductListProducts();
						last = last.Next;
					}
					last.IsNewRecord = false;
					last.Property.VendorProductListProductsId = (int)row[0];
					last.Property.fkVendorProductListId = (int)row[1];
					last.Property.fkProductId = (int)row[2];
					last.Property.fReferenceCost = (decimal)row[3];
					last.Property.fReferencePrice = (decimal)row[4];
					last.Property.fMinimumPurchaseQuantity = (decimal)row[5];
					last.Property.fPurchaseUnitOfMeasure = (string)row[6];
					last.Property.fMinimumSellQuantity = (decimal)row[7];
					last.Property.fSellUnitOfMeasure = (string)row[8];
					last.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)row[9];
					
				}
				if (first != null) first.NeedsCommit = false;
				return first;
			}
			/// <summary>
			/// Passes the ten values straight to Manager.Delete with DeleteQuery and returns its
			/// result.
			/// </summary>
			public static int Delete(System.Nullable<int> VendorProductListProductsId = null, System.Nullable<int> fkVendorProductListId = null, System.Nullable<int> fkProductId = null, System.Nullable<decimal> fReferenceCost = null, System.Nullable<decimal> fReferencePrice = null, System.Nullable<decimal> fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = null) {
				return Manager.Delete(DeleteQuery, VendorProductListProductsId, fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
			}
			/// <summary>
			/// Takes no key parameter; Commit stores the returned int as the row's
			/// VendorProductListProductsId.
			/// </summary>
			public static int Insert(System.Nullable<int> fkVendorProductListId = null, System.Nullable<int> fkProductId = null, System.Nullable<decimal> fReferenceCost = null, System.Nullable<decimal> fReferencePrice = null, System.Nullable<decimal> fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = null) {
				return Manager.Insert(InsertQuery, fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
			}
			/// <summary>
			/// Passes the key and the nine other columns to Manager.Update with UpdateQuery and
			/// returns its result.
			/// </summary>
			public static int Update(System.Nullable<int> VendorProductListProductsId = null, System.Nullable<int> fkVendorProductListId = null, System.Nullable<int> fkProductId = null, System.Nullable<decimal> fReferenceCost = null, System.Nullable<decimal> fReferencePrice = null, System.Nullable<decimal> fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, System.Nullable<decimal> fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, System.Nullable<decimal> fNumberOfSellUnitsPerPurchaseUnit = null) {
				return Manager.Update(UpdateQuery, VendorProductListProductsId, fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
			}
			/// <summary>
			/// Set only while Commit runs, so a nested call back into Commit on this same row
			/// returns at once instead of recursing.
			/// </summary>
			private bool Committing = false;
			public void Commit() {
				if (Committing) return;
				// A clean row still needs writing if its cached vendor product list has pending
				// changes.
				if (!NeedsCommit) {
					if (Relation.fkVendorProductList != null) {
						if (Relation.fkVendorProductList.NeedsCommit) {
							NeedsCommit = true;
						}
					}
				}
				// The same check for the cached product: pending changes there force this row to
				// be written too.
				if (!NeedsCommit) {
					if (Relation.fkProduct != null) {
						if (Relation.fkProduct.NeedsCommit) {
							NeedsCommit = true;
						}
					}
				}
				// An existing row with nothing pending, here or in its cached relations, is
				// skipped. A new row is always written.
				if (!IsNewRecord && !NeedsCommit) return;
				// Cleared before any writing starts; the catch below sets it back if anything
				// fails.
				NeedsCommit = false;
				Committing = true;
				try {
				// Null units become empty strings, and longer ones are cut to their first 50
				// characters; for example, a 60-character unit is stored as its first 50.
				if (fPurchaseUnitOfMeasure is null) fPurchaseUnitOfMeasure = string.Empty;
				if (fPurchaseUnitOfMeasure != null && fPurchaseUnitOfMeasure.Length > 50) fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure.Substring(0, 50);
				if (fSellUnitOfMeasure is null) fSellUnitOfMeasure = string.Empty;
				if (fSellUnitOfMeasure != null && fSellUnitOfMeasure.Length > 50) fSellUnitOfMeasure = fSellUnitOfMeasure.Substring(0, 50);
				// Related records are committed first so their keys exist before this row's
				// foreign keys are copied from them.
				if (Relation.fkVendorProductList != null) {
					fkVendorProductList.Commit();
					fkVendorProductListId = fkVendorProductList.VendorProductListId.Value;
				} else if (fkVendorProductListId == 0) {
					// With no cached relation and key 0, the property getter supplies the related
					// object. If that is not null, it is committed and its key copied.
					if (fkVendorProductList != null) {
						fkVendorProductList.Commit();
						fkVendorProductListId = fkVendorProductList.VendorProductListId.Value;
					}
				}
				if (Relation.fkProduct != null) {
					fkProduct.Commit();
					fkProductId = fkProduct.ProductId.Value;
				} else if (fkProductId == 0) {
					// The product getter above returns a blank tblProduct when fkProductId is 0,
					// so this path commits that blank product and copies its ProductId.
					if (fkProduct != null) {
						fkProduct.Commit();
						fkProductId = fkProduct.ProductId.Value;
					}
				}
				// Existing rows are updated by key; new rows are inserted, and the returned value
				// becomes the key.
				if (!IsNewRecord) {
					Manager.tblVendorProductListProducts.Update(VendorProductListProductsId, fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
				}
				else {
					Property.VendorProductListProductsId = Manager.tblVendorProductListProducts.Insert(fkVendorProductListId, fkProductId, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit);
					// From here on the row counts as saved, so later commits update it.
					IsNewRecord = false;
				}
				} catch {
					// A failed write marks the row as pending again, so a retry writes it, and the
					// original exception is rethrown.
					NeedsCommit = true;
					throw;
				} finally {
					// Always releases the re-entry guard, whether the write succeeded or threw.
					Committing = false;
				}
			}
			/// <summary>
			/// Column types in query order. Manager.Select converts cell i to type i, which is why
			/// the loaders can cast row[i] to the matching type.
			/// </summary>
			private static System.Type[] ColumnTypes = {typeof(int), typeof(int), typeof(int), typeof(decimal), typeof(decimal), typeof(decimal), typeof(string), typeof(decimal), typeof(string), typeof(decimal), };
		}
		/// <summary>
		/// Read-only view of each account joined with its primary company; it offers query and
		/// count methods but no commit path.
		/// </summary>
		public class glAccountPrimaryCompany_tblCompany : MVC.Model, Manager.IglAccountPrimaryCompany_tblCompany {
			/// <summary>
			/// Each condition holds when its parameter n is null, so all-null parameters return
			/// every joined pair. The inner join drops accounts whose fkPrimaryCompanyId matches no
			/// company.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[srchAccountId]
,[CompanyId]
,[fkCreatedByAccountId]
,[fkContactInformationId]
,[fCompanyName]
,[fLoginName]
,[fLoginPassword]
FROM
(SELECT tblAccount.AccountId AS srchAccountId, tblCompany.CompanyId, tblCompany.fkCreatedByAccountId, tblCompany.fkContactInformationId, tblCompany.fCompanyName, tblCompany.fLoginName, tblCompany.fLoginPassword FROM tblAccount INNER JOIN tblCompany ON tblAccount.fkPrimaryCompanyId = tblCompany.CompanyId) A
WHERE
({0} is null OR [srchAccountId] = {0})
 AND ({1} is null OR [CompanyId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fkContactInformationId] = {3})
 AND ({4} is null OR [fCompanyName] = {4})
 AND ({5} is null OR [fLoginName] = {5})
 AND ({6} is null OR [fLoginPassword] = {6})
";
			/// <summary>
			/// Uses the same join and filters as SelectQuery, so its count matches the rows a
			/// select reads for the same parameters.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblAccount.AccountId AS srchAccountId, tblCompany.CompanyId, tblCompany.fkCreatedByAccountId, tblCompany.fkContactInformationId, tblCompany.fCompanyName, tblCompany.fLoginName, tblCompany.fLoginPassword FROM tblAccount INNER JOIN tblCompany ON tblAccount.fkPrimaryCompanyId = tblCompany.CompanyId) A
WHERE
({0} is null OR [srchAccountId] = {0})
 AND ({1} is null OR [CompanyId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fkContactInformationId] = {3})
 AND ({4} is null OR [fCompanyName] = {4})
 AND ({5} is null OR [fLoginName] = {5})
 AND ({6} is null OR [fLoginPassword] = {6})
";

			/// <summary>
			/// Created on first read and reused afterwards; BindingListItems wraps this same list.
			/// </summary>
			public System.Collections.Generic.List<Manager.glAccountPrimaryCompany_tblCompany> Items {
				get {
					if (Property.Items is null) Property.Items = new System.Collections.Generic.List<Manager.glAccountPrimaryCompany_tblCompany>();
					return Property.Items;
				}
			}
			/// <summary>
			/// Built once over the Items list the first time it is read, then returned unchanged.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<Manager.glAccountPrimaryCompany_tblCompany> BindingListItems {
				get {
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Manager.glAccountPrimaryCompany_tblCompany>(Items);
					return Property.BindingListItems;
				}
			}
			/// <summary>
			/// The account id from the join, which tells which account this primary-company row
			/// belongs to.
			/// </summary>
			public int srchAccountId {
				get {return Property.srchAccountId;}
				set {Property.srchAccountId = value;}
			}
			public int CompanyId {
				get {return Property.CompanyId;}
				set {Property.CompanyId = value;}
			}
			public int fkCreatedByAccountId {
				get {return Property.fkCreatedByAccountId;}
				set {Property.fkCreatedByAccountId = value;}
			}
			public int fkContactInformationId {
				get {return Property.fkContactInformationId;}
				set {Property.fkContactInformationId = value;}
			}
			public string fCompanyName {
				get {return Property.fCompanyName;}
				set {Property.fCompanyName = value;}
			}
			public string fLoginName {
				get {return Property.fLoginName;}
				set {Property.fLoginName = value;}
			}
			public string fLoginPassword {
				get {return Property.fLoginPassword;}
				set {Property.fLoginPassword = value;}
			}
			/// <summary>
			/// Links rows only while SelectFirst builds its chain.
			/// </summary>
			public Manager.glAccountPrimaryCompany_tblCompany Next = null;
			private Manager.glAccountPrimaryCompany_tblCompany.Properties Property = new Manager.glAccountPrimaryCompany_tblCompany.Properties();
			[System.Serializable]
			private class Properties {
			[System.NonSerialized]
				public System.Collections.Generic.List<Manager.glAccountPrimaryCompany_tblCompany> Items;
				[System.NonSerialized]
				public Equin.ApplicationFramework.BindingListView<Manager.glAccountPrimaryCompany_tblCompany> BindingListItems;
                public int srchAccountId = default(int);
                public int CompanyId = default(int);
                public int fkCreatedByAccountId = default(int);
                public int fkContactInformationId = default(int);
                public string fCompanyName = string.Empty;
                public string fLoginName = string.Empty;
                public string fLoginPassword = string.Empty;
			
				public Properties() { }
			}

			public glAccountPrimaryCompany_tblCompany() { }
			/// <summary>
			/// Fills all seven columns from the arguments; strings default to empty rather than
			/// null.
			/// </summary>
			public glAccountPrimaryCompany_tblCompany(int srchAccountId = default(int), int CompanyId = default(int), int fkCreatedByAccountId = default(int), int fkContactInformationId = default(int), string fCompanyName = "", string fLoginName = "", string fLoginPassword = "") {
                Property.srchAccountId = srchAccountId;
                Property.CompanyId = CompanyId;
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkContactInformationId = fkContactInformationId;
                Property.fCompanyName = fCompanyName;
                Property.fLoginName = fLoginName;
                Property.fLoginPassword = fLoginPassword;
			}
			/// <summary>
			/// A null field leaves that column unfiltered, per the is-null conditions in
			/// SelectQuery.
			/// </summary>
			public class SelectParams {
                public System.Nullable<int> srchAccountId = null;
                public System.Nullable<int> CompanyId = null;
                public System.Nullable<int> fkCreatedByAccountId = null;
                public System.Nullable<int> fkContactInformationId = null;
                public string fCompanyName = null;
                public string fLoginName = null;
                public string fLoginPassword = null;
			}
			/// <summary>
			/// Reads the count from the first column. The loop keeps the last row's value, and an
			/// empty result gives 0.
			/// </summary>
			public static int GetRecordCount(System.Nullable<int> srchAccountId = null, System.Nullable<int> CompanyId = null, System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> fkContactInformationId = null, string fCompanyName = null, string fLoginName = null, string fLoginPassword = null) {
                int returnVal = 0;
                System.Collections.Generic.List<object[]> rows = Manager.Select(GetRecordCountQuery, new System.Type[] {typeof(int)}, srchAccountId, CompanyId, fkCreatedByAccountId, fkContactInformationId, fCompanyName, fLoginName, fLoginPassword);
                foreach (object[] row in rows) returnVal = (int)row[0];
				return returnVal;
			}
			/// <summary>
			/// The caller's query must return the count as an int in its first column and accept
			/// the seven parameters in the same order.
			/// </summary>
			public static int GetRecordCountWithQuery(string query, System.Nullable<int> srchAccountId = null, System.Nullable<int> CompanyId = null, System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> fkContactInformationId = null, string fCompanyName = null, string fLoginName = null, string fLoginPassword = null) {
                int returnVal = 0;
                System.Collections.Generic.List<object[]> rows = Manager.Select(query, new System.Type[] {typeof(int)}, srchAccountId, CompanyId, fkCreatedByAccountId, fkContactInformationId, fCompanyName, fLoginName, fLoginPassword);
                foreach (object[] row in rows) returnVal = (int)row[0];
				return returnVal;
			}
			/// <summary>
			/// Returns Manager.tblCompany objects built from columns 1 to 6 of the join, not view
			/// objects. Column 0, the account id, serves only as a filter, so two accounts sharing
			/// a primary company give two companies with equal values.
			/// </summary>
			public static System.Collections.Generic.List<Manager.tblCompany> Select(SelectParams sp) {
                var srchAccountId = sp.srchAccountId;
                var CompanyId = sp.CompanyId;
                var fkCreatedByAccountId = sp.fkCreatedByAccountId;
                var fkContactInformationId = sp.fkContactInformationId;
                var fCompanyName = sp.fCompanyName;
                var fLoginName = sp.fLoginName;
                var fLoginPassword = sp.fLoginPassword;
                System.Collections.Generic.List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, srchAccountId, CompanyId, fkCreatedByAccountId, fkContactInformationId, fCompanyName, fLoginName, fLoginPassword);
				Manager.tblCompany first = null;
				Manager.tblCompany last = null;
                foreach (object[] row in rows) {
                    if (last == null) {
						first = new Manager.tblCompany();
						last = first;
					}
					else {
						last.Next = new Manager.tblCompany();
						last = last.Next;
					}
					// Assigned through tblCompany's public members, unlike the view loaders, which
					// write Property directly.
					last.CompanyId = (int)row[1];
					last.fkCreatedByAccountId = (int)row[2];
					last.fkContactInformationId = (int)row[3];
					last.fCompanyName = (string)row[4];
					last.fLoginName = (string)row[5];
					last.fLoginPassword = (string)row[6];
					
				}
				// Flattens the chain and clears NeedsCommit on each company so loaded rows are not
				// treated as pending changes.
				var returnVal = new System.Collections.Generic.List<Manager.tblCompany>();
                for (; first != null; first = first.Next) {
					first.NeedsCommit = false;
					returnVal.Add(first);
				}
				return returnVal;
			}
			/// <summary>
			/// Returns a view object holding all seven columns, or null on no match; any further
			/// rows hang off its Next.
			/// </summary>
			public static Manager.glAccountPrimaryCompany_tblCompany SelectFirst(System.Nullable<int> srchAccountId = null, System.Nullable<int> CompanyId = null, System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> fkContactInformationId = null, string fCompanyName = null, string fLoginName = null, string fLoginPassword = null) {
                var rows = Manager.Select(SelectQuery, ColumnTypes, srchAccountId, CompanyId, fkCreatedByAccountId, fkContactInformationId, fCompanyName, fLoginName, fLoginPassword);
				Manager.glAccountPrimaryCompany_tblCompany first = null;
				Manager.glAccountPrimaryCompany_tblCompany last = null;
                foreach (var row in rows) {
                    if (last == null) {
						first = new Manager.glAccountPrimaryCompany_tblCompany();
						last = first;
					}
					else {
						last.Next = new Manager.glAccountPrimaryCompany_tblCompany();
						last = last.Next;
					}
					last.Property.srchAccountId = (int)row[0];
					last.Property.CompanyId = (int)row[1];
					last.Property.fkCreatedByAccountId = (int)row[2];
					last.Property.fkContactInformationId = (int)row[3];
					last.Property.fCompanyName = (string)row[4];
					last.Property.fLoginName = (string)row[5];
					last.Property.fLoginPassword = (string)row[6];
					
				}
				if (first != null) return first; else return null;
			}
			/// <summary>
			/// Column types in SelectQuery order; the loaders cast row[i] to these types.
			/// </summary>
			private static System.Type[] ColumnTypes = {typeof(int), typeof(int), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), };
		}

	}
}

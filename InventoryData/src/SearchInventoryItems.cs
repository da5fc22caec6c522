/*
 * Turns the rows of an inventory search into SearchInventoryItems objects, and offers three ways
 * to run the search: with query text the caller supplies, with SelectQuery narrowed to a list of
 * product ids, or with SelectQuery and a brand and part number filled in. Each method passes
 * Manager.Select three things: the query text, the shared ColumnTypes array and an array of 43
 * arguments. It then casts each returned row, by position, into the Property fields of a new
 * object. While reading, the rows are chained through Next; afterwards the chain is copied into a
 * List in row order. ColumnTypes, the argument order and the row indices must stay aligned, so
 * adding a column means editing all three in every method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using MVC;
using Equin.ApplicationFramework;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class SearchInventoryItems : Model , ISearchInventoryItems
		{
			/// <summary>
			/// Gives the CLR type of each result column by position and is passed to Manager.Select
			/// with every query. Entry n must agree with the cast applied to row[n] in the mapping
			/// loops, because unboxing needs the exact boxed type: an int boxed in row[1] cannot be
			/// cast straight to decimal. There are 43 entries, indices 0 to 42. Index 9 is
			/// fVendorName and index 42 is fDispensingItem.
			/// </summary>
			private static System.Type[] ColumnTypes = new System.Type[]
			{
				typeof(int?),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(string), // from select
				typeof(string), // from select
				typeof(string), // from select
				typeof(string), // from select
				typeof(string), // from select
				typeof(string), // fVendorName
				typeof(decimal), // fMyCost
				typeof(decimal), // fMyPrice
				typeof(string), // fCostCalculationMethod
				typeof(string), // fPriceCalculationMethod
				typeof(decimal), // fQuantityOnHand
				typeof(decimal), // fMinimumQuantityReorderPoint
				typeof(decimal), // fMaximumQuantityOnHandAllowed
				typeof(decimal), // fAverageCost
				typeof(string), // fInventoryItemStatusDescription
				typeof(decimal), // fReferenceCost
				typeof(decimal), // fReferencePrice
				typeof(decimal), // fMinimumPurchaseQuantity
				typeof(string), // fPurchaseUnitOfMeasure
				typeof(decimal), // fMinimumSellQuantity
				typeof(string), // fSellUnitOfMeasure
				typeof(decimal), // fNumberOfSellUnitsPerPurchaseUnit
				typeof(bool), // fTaxOnSell
				typeof(bool), // fTaxOnBuy
				typeof(bool), // fDeleted
				typeof(decimal), // fSuggestedQuantityReorderPoint
				typeof(decimal), // fSuggestedMaxQuantityOnHand
				typeof(bool), // fUserLocked
				typeof(decimal), // fCaseQuantity
				typeof(bool), // fMinMaxLockedByVendor
				typeof(bool), // fMinPurchaseQtyLockedByVendor
				typeof(bool), // fVendorSystemPart
				typeof(bool), // fUserLockVisible
				typeof(decimal), // fDispensingQuantity
				typeof(string), // fDispensingUnitOfMeasure
				typeof(int?), // fModifiedById
				typeof(bool), // fModifiedByAudit
				typeof(long?), // fDateModified
				typeof(bool) // fDispensingItem
			};

			/// <summary>
			/// Holds the values of one search row, plus the Items and BindingListItems collections.
			/// The class is serializable so the column values can be written out. The two
			/// collection fields are marked NonSerialized, so they are left out and come back null
			/// after deserialization, because field initializers do not run then.
			/// </summary>
			[Serializable()]
			private class Properties
			{
				[NonSerialized()]
				public List<SearchInventoryItems> Items;
				[NonSerialized()]
				public BindingListView<SearchInventoryItems> BindingListItems;
				/// <summary>
				/// Nullable to match the int? at index 0 of ColumnTypes, so a row may carry no
				/// VendorId, unlike the three int keys that follow it.
				/// </summary>
				public int? VendorId = null;
				public int ProductId = 0;
				public int InventoryItemId = 0;
				public int fkCompanyId = 0;
				public string fBrandDescription = string.Empty;
				public string fProductCategoryDescription = string.Empty;
				public string fPartNumber = string.Empty;
				public string fBarcode = string.Empty;
				public string fProductDescription = string.Empty;
				/// <summary>
				/// Starts as null, while the other text fields start as empty strings, so code that
				/// reads a fresh object must allow for a null vendor name.
				/// </summary>
				public string fVendorName = null;
				public decimal fMyCost = 0.00m;
				public decimal fMyPrice = 0.00m;
				public string fCostCalculationMethod = string.Empty;
				public string fPriceCalculationMethod = string.Empty;
				/// <summary>
				/// Quantity defaults are written with six decimal places and money defaults with
				/// two. A decimal keeps the scale of its literal, so a fresh fQuantityOnHand prints
				/// as 0.000000 while fMyCost prints as 0.00.
				/// </summary>
				public decimal fQuantityOnHand = 0.000000m;
				public decimal fMinimumQuantityReorderPoint = 0.000000m;
				public decimal fMaximumQuantityOnHandAllowed = 0.000000m;
				public decimal fAverageCost = 0.00m;
				public string fInventoryItemStatusDescription = string.Empty;
				public decimal fReferenceCost = 0.00m;
				public decimal fReferencePrice = 0.00m;
				public decimal fMinimumPurchaseQuantity = 0.000000m;
				public string fPurchaseUnitOfMeasure = string.Empty;
				public decimal fMinimumSellQuantity = 0.000000m;
				public string fSellUnitOfMeasure = string.Empty;
				public decimal fNumberOfSellUnitsPerPurchaseUnit = 0.000000m;
				public bool fTaxOnSell = false;
				public bool fTaxOnBuy = false;
				public bool fDeleted = false;
				public decimal fSuggestedQuantityReorderPoint = 0.000000m;
				public decimal fSuggestedMaxQuantityOnHand = 0.000000m;
				public bool fUserLocked = false;
				public decimal fCaseQuantity = 0.000000m;
				public bool fMinMaxLockedByVendor = false;
				public bool fMinPurchaseQtyLockedByVendor = false;
				public bool fVendorSystemPart = false;
				public bool fUserLockVisible = false;
				public decimal fDispensingQuantity = 0.000000m;
				public string fDispensingUnitOfMeasure = string.Empty;
				/// <summary>
				/// Nullable like the int? at index 39 of ColumnTypes; fDateModified below matches
				/// the long? at index 41.
				/// </summary>
				public int? fModifiedById = null;
				public bool fModifiedByAudit = false;
				public long? fDateModified = null;
				public bool fDispensingItem = false;
			}

			/// <summary>
			/// Runs any query text that returns the 43 columns in ColumnTypes order. The arguments
			/// go into the array in the order they are declared, and that order is the parameter
			/// order the query text must use. In the on-order queries each filter is written as
			/// ({n} is null OR column = {n}); with that pattern a null argument leaves the column
			/// unfiltered. If the query returns no rows, the result is an empty list, not null.
			/// </summary>
			public static List<SearchInventoryItems> SelectWithQuery(
				string query
				, int? VendorId = null
				, int? ProductId = null
				, int? InventoryItemId = null
				, int? fkCompanyId = null
				, string fBrandDescription = null
				, string fProductCategoryDescription = null
				, string fPartNumber = null
				, string fBarcode = null
				, string fProductDescription = null
				, string fVendorName = null
				, decimal? fMyCost = null
				, decimal? fMyPrice = null
				, string fCostCalculationMethod = null
				, string fPriceCalculationMethod = null
				, decimal? fQuantityOnHand = null
				, decimal? fMinimumQuantityReorderPoint = null
				, decimal? fMaximumQuantityOnHandAllowed = null
				, decimal? fAverageCost = null
				, string fInventoryItemStatusDescription = null
				, decimal? fReferenceCost = null
				, decimal? fReferencePrice = null
				, decimal? fMinimumPurchaseQuantity = null
				, string fPurchaseUnitOfMeasure = null
				, decimal? fMinimumSellQuantity = null
				, string fSellUnitOfMeasure = null
				, decimal? fNumberOfSellUnitsPerPurchaseUnit = null
				, bool? fTaxOnSell = null
				, bool? fTaxOnBuy = null
				, bool? fDeleted = null
				, decimal? fSuggestedQuantityReorderPoint = null
				, decimal? fSuggestedMaxQuantityOnHand = null
				, bool? fUserLocked = null
				, decimal? fCaseQuantity = null
				, bool? fMinMaxLockedByVendor = null
				, bool? fMinPurchaseQtyLockedByVendor = null
				, bool? fVendorSystemPart = null
				, bool? fUserLockVisible = null
				, decimal? fDispensingQuantity = null
				, string fDispensingUnitOfMeasure = null
				, int? fModifiedById = null
				, bool? fModifiedByAudit = null
				, long? fDateModified = null
				, bool? fDispensingItem = null
			)
			{
				// A value's position in this array is its parameter index. For example, VendorId
				// is 0, fBrandDescription is 4, fPartNumber is 6 and fDispensingItem is 42, which
				// are the same indices the row columns use below.
				List<object[]> loader = Manager.Select(query, ColumnTypes, new object[]
				{
					VendorId
					, ProductId
					, InventoryItemId
					, fkCompanyId
					, fBrandDescription
					, fProductCategoryDescription
					, fPartNumber
					, fBarcode
					, fProductDescription
					, fVendorName
					, fMyCost
					, fMyPrice
					, fCostCalculationMethod
					, fPriceCalculationMethod
					, fQuantityOnHand
					, fMinimumQuantityReorderPoint
					, fMaximumQuantityOnHandAllowed
					, fAverageCost
					, fInventoryItemStatusDescription
					, fReferenceCost
					, fReferencePrice
					, fMinimumPurchaseQuantity
					, fPurchaseUnitOfMeasure
					, fMinimumSellQuantity
					, fSellUnitOfMeasure
					, fNumberOfSellUnitsPerPurchaseUnit
					, fTaxOnSell
					, fTaxOnBuy
					, fDeleted
					, fSuggestedQuantityReorderPoint
					, fSuggestedMaxQuantityOnHand
					, fUserLocked
					, fCaseQuantity
					, fMinMaxLockedByVendor
					, fMinPurchaseQtyLockedByVendor
					, fVendorSystemPart
					, fUserLockVisible
					, fDispensingQuantity
					, fDispensingUnitOfMeasure
					, fModifiedById
					, fModifiedByAudit
					, fDateModified
					, fDispensingItem
				});
				// root keeps the head of the chain and obj its tail; both stay null until the
				// first row arrives.
				SearchInventoryItems root = null;
				SearchInventoryItems obj = null;
				foreach(object[] row in loader)
				{
					// The first row creates the head. Each later row is hung on the tail's Next,
					// so the chain order is the same as the row order Manager.Select returned.
					if (obj == null)
					{
						root = new SearchInventoryItems();
						obj = root;
					}
					else
					{
						obj.Next = new SearchInventoryItems();
						obj = obj.Next;
					}
					// Each cast unboxes row[n] to the type at ColumnTypes[n]. The int?, long? and
					// string casts accept null. The int, decimal and bool casts throw if the value
					// is null, so those columns must always come back filled.
					obj.Property.VendorId = (int?)row[0];
					obj.Property.ProductId = (int)row[1];
					obj.Property.InventoryItemId = (int)row[2];
					obj.Property.fkCompanyId = (int)row[3];
					obj.Property.fBrandDescription = (string)row[4];
					obj.Property.fProductCategoryDescription = (string)row[5];
					obj.Property.fPartNumber = (string)row[6];
					obj.Property.fBarcode = (string)row[7];
					obj.Property.fProductDescription = (string)row[8];
					// Index 9 is a string cast, so a null vendor name from the row is stored as
					// null, the same as the field's default.
					obj.Property.fVendorName = (string)row[9];
					obj.Property.fMyCost = (decimal)row[10];
					obj.Property.fMyPrice = (decimal)row[11];
					obj.Property.fCostCalculationMethod = (string)row[12];
					obj.Property.fPriceCalculationMethod = (string)row[13];
					obj.Property.fQuantityOnHand = (decimal)row[14];
					obj.Property.fMinimumQuantityReorderPoint = (decimal)row[15];
					obj.Property.fMaximumQuantityOnHandAllowed = (decimal)row[16];
					obj.Property.fAverageCost = (decimal)row[17];
					obj.Property.fInventoryItemStatusDescription = (string)row[18];
					obj.Property.fReferenceCost = (decimal)row[19];
					obj.Property.fReferencePrice = (decimal)row[20];
					obj.Property.fMinimumPurchaseQuantity = (decimal)row[21];
					obj.Property.fPurchaseUnitOfMeasure = (string)row[22];
					obj.Property.fMinimumSellQuantity = (decimal)row[23];
					obj.Property.fSellUnitOfMeasure = (string)row[24];
					obj.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)row[25];
					obj.Property.fTaxOnSell = (bool)row[26];
					obj.Property.fTaxOnBuy = (bool)row[27];
					obj.Property.fDeleted = (bool)row[28];
					obj.Property.fSuggestedQuantityReorderPoint = (decimal)row[29];
					obj.Property.fSuggestedMaxQuantityOnHand = (decimal)row[30];
					obj.Property.fUserLocked = (bool)row[31];
					obj.Property.fCaseQuantity = (decimal)row[32];
					obj.Property.fMinMaxLockedByVendor = (bool)row[33];
					obj.Property.fMinPurchaseQtyLockedByVendor = (bool)row[34];
					obj.Property.fVendorSystemPart = (bool)row[35];
					obj.Property.fUserLockVisible = (bool)row[36];
					obj.Property.fDispensingQuantity = (decimal)row[37];
					obj.Property.fDispensingUnitOfMeasure = (string)row[38];
					// Indices 39 and 41 are the only nullable casts after index 0, matching int?
					// and long? in ColumnTypes.
					obj.Property.fModifiedById = (int?)row[39];
					obj.Property.fModifiedByAudit = (bool)row[40];
					obj.Property.fDateModified = (long?)row[41];
					obj.Property.fDispensingItem = (bool)row[42];
				}
				// Walks the chain from root through Next into a list. For example, three rows give
				// the chain A→B→C and the list [A, B, C]. With no rows, root is still null and the
				// list comes back empty.
				var ret = new List<SearchInventoryItems>();
				while(root != null)
				{
					ret.Add(root);
					root = root.Next;
				}
				return ret;
			}
			public partial class SelectParams
			{
				/// <summary>
				/// Each field is nullable and starts null, in the same order as SelectWithQuery's
				/// optional arguments, so an unset field stands for no value at that position.
				/// </summary>
				public int? VendorId = null;
				public int? ProductId = null;
				public int? InventoryItemId = null;
				public int? fkCompanyId = null;
				public string fBrandDescription = null;
				public string fProductCategoryDescription = null;
				public string fPartNumber = null;
				public string fBarcode = null;
				public string fProductDescription = null;
				public string fVendorName = null;
				public decimal? fMyCost = null;
				public decimal? fMyPrice = null;
				public string fCostCalculationMethod = null;
				public string fPriceCalculationMethod = null;
				public decimal? fQuantityOnHand = null;
				public decimal? fMinimumQuantityReorderPoint = null;
				public decimal? fMaximumQuantityOnHandAllowed = null;
				public decimal? fAverageCost = null;
				public string fInventoryItemStatusDescription = null;
				public decimal? fReferenceCost = null;
				public decimal? fReferencePrice = null;
				public decimal? fMinimumPurchaseQuantity = null;
				public string fPurchaseUnitOfMeasure = null;
				public decimal? fMinimumSellQuantity = null;
				public string fSellUnitOfMeasure = null;
				public decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
				public bool? fTaxOnSell = null;
				public bool? fTaxOnBuy = null;
				public bool? fDeleted = null;
				public decimal? fSuggestedQuantityReorderPoint = null;
				public decimal? fSuggestedMaxQuantityOnHand = null;
				public bool? fUserLocked = null;
				public decimal? fCaseQuantity = null;
				public bool? fMinMaxLockedByVendor = null;
				public bool? fMinPurchaseQtyLockedByVendor = null;
				public bool? fVendorSystemPart = null;
				public bool? fUserLockVisible = null;
				public decimal? fDispensingQuantity = null;
				public string fDispensingUnitOfMeasure = null;
				public int? fModifiedById = null;
				public bool? fModifiedByAudit = null;
				public long? fDateModified = null;
				public bool? fDispensingItem = null;
			}
			/// <summary>
			/// Loads the rows of SelectQuery whose ProductId is in the given list. The ids are
			/// written into the query text, while every other filter is passed as null through the
			/// argument array.
			/// </summary>
			public static List<SearchInventoryItems> SelectByProductIds(
				List<int> ids
			)
			{
				// The ids are placed in the SQL text rather than in the argument array. Each one
				// is an int turned into text with ToString, so only digits and a minus sign reach
				// the query. For example, [3, 17, 42] becomes "3", "17", "42".
				var IdParams = new List<string>();
				foreach (var id in ids)
				{
					IdParams.Add(id.ToString()); // sql injection prevention..
				}
				// All 43 arguments are null. Under the null-means-no-filter pattern, the only
				// restriction beyond the base query is therefore the appended id list.
				int? VendorId = null;
				int? ProductId = null;
				int? InventoryItemId = null;
				int? fkCompanyId = null;
				string fBrandDescription = null;
				string fProductCategoryDescription = null;
				string fPartNumber = null;
				string fBarcode = null;
				string fProductDescription = null;
				string fVendorName = null;
				decimal? fMyCost = null;
				decimal? fMyPrice = null;
				string fCostCalculationMethod = null;
				string fPriceCalculationMethod = null;
				decimal? fQuantityOnHand = null;
				decimal? fMinimumQuantityReorderPoint = null;
				decimal? fMaximumQuantityOnHandAllowed = null;
				decimal? fAverageCost = null;
				string fInventoryItemStatusDescription = null;
				decimal? fReferenceCost = null;
				decimal? fReferencePrice = null;
				decimal? fMinimumPurchaseQuantity = null;
				string fPurchaseUnitOfMeasure = null;
				decimal? fMinimumSellQuantity = null;
				string fSellUnitOfMeasure = null;
				decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
				bool? fTaxOnSell = null;
				bool? fTaxOnBuy = null;
				bool? fDeleted = null;
				decimal? fSuggestedQuantityReorderPoint = null;
				decimal? fSuggestedMaxQuantityOnHand = null;
				bool? fUserLocked = null;
				decimal? fCaseQuantity = null;
				bool? fMinMaxLockedByVendor = null;
				bool? fMinPurchaseQtyLockedByVendor = null;
				bool? fVendorSystemPart = null;
				bool? fUserLockVisible = null;
				decimal? fDispensingQuantity = null;
				string fDispensingUnitOfMeasure = null;
				int? fModifiedById = null;
				bool? fModifiedByAudit = null;
				long? fDateModified = null;
				bool? fDispensingItem = null;

				string idStr = string.Join(",", IdParams.ToArray());
				// Produces "<SelectQuery> AND ProductId in (3,17,42)" for the example ids. The
				// appended AND relies on SelectQuery ending inside its WHERE clause, with
				// ProductId visible at that point.
				List<object[]> loader = Manager.Select(
					string.Format("{0} AND ProductId in ({1})", SelectQuery
						, string.Join(",", IdParams.ToArray())
					),
					ColumnTypes, new object[]
					{
						VendorId
						, ProductId
						, InventoryItemId
						, fkCompanyId
						, fBrandDescription
						, fProductCategoryDescription
						, fPartNumber
						, fBarcode
						, fProductDescription
						, fVendorName
						, fMyCost
						, fMyPrice
						, fCostCalculationMethod
						, fPriceCalculationMethod
						, fQuantityOnHand
						, fMinimumQuantityReorderPoint
						, fMaximumQuantityOnHandAllowed
						, fAverageCost
						, fInventoryItemStatusDescription
						, fReferenceCost
						, fReferencePrice
						, fMinimumPurchaseQuantity
						, fPurchaseUnitOfMeasure
						, fMinimumSellQuantity
						, fSellUnitOfMeasure
						, fNumberOfSellUnitsPerPurchaseUnit
						, fTaxOnSell
						, fTaxOnBuy
						, fDeleted
						, fSuggestedQuantityReorderPoint
						, fSuggestedMaxQuantityOnHand
						, fUserLocked
						, fCaseQuantity
						, fMinMaxLockedByVendor
						, fMinPurchaseQtyLockedByVendor
						, fVendorSystemPart
						, fUserLockVisible
						, fDispensingQuantity
						, fDispensingUnitOfMeasure
						, fModifiedById
						, fModifiedByAudit
						, fDateModified
						, fDispensingItem
					});

				// The linking and mapping match SelectWithQuery line for line, so a change to the
				// column layout has to be copied here as well.
				SearchInventoryItems root = null;
				SearchInventoryItems obj = null;
				foreach(object[] row in loader)
				{
					if (obj == null)
					{
						root = new SearchInventoryItems();
						obj = root;
					}
					else
					{
						obj.Next = new SearchInventoryItems();
						obj = obj.Next;
					}
					obj.Property.VendorId = (int?)row[0];
					// The unboxing cast to int needs ProductId to come back as a boxed int, as
					// ColumnTypes index 1 states.
					obj.Property.ProductId = (int)row[1];
					obj.Property.InventoryItemId = (int)row[2];
					obj.Property.fkCompanyId = (int)row[3];
					obj.Property.fBrandDescription = (string)row[4];
					obj.Property.fProductCategoryDescription = (string)row[5];
					obj.Property.fPartNumber = (string)row[6];
					obj.Property.fBarcode = (string)row[7];
					obj.Property.fProductDescription = (string)row[8];
					obj.Property.fVendorName = (string)row[9];
					obj.Property.fMyCost = (decimal)row[10];
					obj.Property.fMyPrice = (decimal)row[11];
					obj.Property.fCostCalculationMethod = (string)row[12];
					obj.Property.fPriceCalculationMethod = (string)row[13];
					obj.Property.fQuantityOnHand = (decimal)row[14];
					obj.Property.fMinimumQuantityReorderPoint = (decimal)row[15];
					obj.Property.fMaximumQuantityOnHandAllowed = (decimal)row[16];
					obj.Property.fAverageCost = (decimal)row[17];
					obj.Property.fInventoryItemStatusDescription = (string)row[18];
					obj.Property.fReferenceCost = (decimal)row[19];
					obj.Property.fReferencePrice = (decimal)row[20];
					obj.Property.fMinimumPurchaseQuantity = (decimal)row[21];
					obj.Property.fPurchaseUnitOfMeasure = (string)row[22];
					obj.Property.fMinimumSellQuantity = (decimal)row[23];
					obj.Property.fSellUnitOfMeasure = (string)row[24];
					obj.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)row[25];
					obj.Property.fTaxOnSell = (bool)row[26];
					obj.Property.fTaxOnBuy = (bool)row[27];
					obj.Property.fDeleted = (bool)row[28];
					obj.Property.fSuggestedQuantityReorderPoint = (decimal)row[29];
					obj.Property.fSuggestedMaxQuantityOnHand = (decimal)row[30];
					obj.Property.fUserLocked = (bool)row[31];
					obj.Property.fCaseQuantity = (decimal)row[32];
					obj.Property.fMinMaxLockedByVendor = (bool)row[33];
					obj.Property.fMinPurchaseQtyLockedByVendor = (bool)row[34];
					obj.Property.fVendorSystemPart = (bool)row[35];
					obj.Property.fUserLockVisible = (bool)row[36];
					obj.Property.fDispensingQuantity = (decimal)row[37];
					obj.Property.fDispensingUnitOfMeasure = (string)row[38];
					obj.Property.fModifiedById = (int?)row[39];
					obj.Property.fModifiedByAudit = (bool)row[40];
					obj.Property.fDateModified = (long?)row[41];
					obj.Property.fDispensingItem = (bool)row[42];
				}
				// Ids with no matching row add nothing. Listing an id twice does not double its
				// rows, because IN tests each row only once.
				var ret = new List<SearchInventoryItems>();
				while(root != null)
				{
					ret.Add(root);
					root = root.Next;
				}
				return ret;
			}
			/// <summary>
			/// Runs SelectQuery with only the brand and the part number set. Neither argument is
			/// checked, so a null brand or pn is passed on as null, like the other filters.
			/// </summary>
			public static List<SearchInventoryItems> SelectByBrandAndPartnumber(
				string brand, string pn)
			{
				int? VendorId = null;
				int? ProductId = null;
				int? InventoryItemId = null;
				int? fkCompanyId = null;
				// The brand goes to argument index 4, matching fBrandDescription in ColumnTypes.
				string fBrandDescription = brand;
				string fProductCategoryDescription = null;
				// The part number goes to argument index 6, matching fPartNumber in ColumnTypes.
				string fPartNumber = pn;
				string fBarcode = null;
				string fProductDescription = null;
				string fVendorName = null;
				decimal? fMyCost = null;
				decimal? fMyPrice = null;
				string fCostCalculationMethod = null;
				string fPriceCalculationMethod = null;
				decimal? fQuantityOnHand = null;
				decimal? fMinimumQuantityReorderPoint = null;
				decimal? fMaximumQuantityOnHandAllowed = null;
				decimal? fAverageCost = null;
				string fInventoryItemStatusDescription = null;
				decimal? fReferenceCost = null;
				decimal? fReferencePrice = null;
				decimal? fMinimumPurchaseQuantity = null;
				string fPurchaseUnitOfMeasure = null;
				decimal? fMinimumSellQuantity = null;
				string fSellUnitOfMeasure = null;
				decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
				bool? fTaxOnSell = null;
				bool? fTaxOnBuy = null;
				bool? fDeleted = null;
				decimal? fSuggestedQuantityReorderPoint = null;
				decimal? fSuggestedMaxQuantityOnHand = null;
				bool? fUserLocked = null;
				decimal? fCaseQuantity = null;
				bool? fMinMaxLockedByVendor = null;
				bool? fMinPurchaseQtyLockedByVendor = null;
				bool? fVendorSystemPart = null;
				bool? fUserLockVisible = null;
				decimal? fDispensingQuantity = null;
				string fDispensingUnitOfMeasure = null;
				int? fModifiedById = null;
				bool? fModifiedByAudit = null;
				long? fDateModified = null;
				bool? fDispensingItem = null;

				// string.Format("{0}", SelectQuery) returns SelectQuery unchanged, because only
				// the format string is parsed, not the argument. Unlike SelectByProductIds,
				// nothing is appended, and all filtering comes through the argument array.
				List<object[]> loader = Manager.Select(
					string.Format("{0}", SelectQuery
					),
					ColumnTypes, new object[]
					{
						VendorId
						, ProductId
						, InventoryItemId
						, fkCompanyId
						, fBrandDescription
						, fProductCategoryDescription
						, fPartNumber
						, fBarcode
						, fProductDescription
						, fVendorName
						, fMyCost
						, fMyPrice
						, fCostCalculationMethod
						, fPriceCalculationMethod
						, fQuantityOnHand
						, fMinimumQuantityReorderPoint
						, fMaximumQuantityOnHandAllowed
						, fAverageCost
						, fInventoryItemStatusDescription
						, fReferenceCost
						, fReferencePrice
						, fMinimumPurchaseQuantity
						, fPurchaseUnitOfMeasure
						, fMinimumSellQuantity
						, fSellUnitOfMeasure
						, fNumberOfSellUnitsPerPurchaseUnit
						, fTaxOnSell
						, fTaxOnBuy
						, fDeleted
						, fSuggestedQuantityReorderPoint
						, fSuggestedMaxQuantityOnHand
						, fUserLocked
						, fCaseQuantity
						, fMinMaxLockedByVendor
						, fMinPurchaseQtyLockedByVendor
						, fVendorSystemPart
						, fUserLockVisible
						, fDispensingQuantity
						, fDispensingUnitOfMeasure
						, fModifiedById
						, fModifiedByAudit
						, fDateModified
						, fDispensingItem
					});

				// Same linking and mapping as the other selects.
				SearchInventoryItems root = null;
				SearchInventoryItems obj = null;
				foreach(object[] row in loader)
				{
					if (obj == null)
					{
						root = new SearchInventoryItems();
						obj = root;
					}
					else
					{
						obj.Next = new SearchInventoryItems();
						obj = obj.Next;
					}
					// The casts follow the ColumnTypes indices exactly as in the other two
					// methods.
					obj.Property.VendorId = (int?)row[0];
					obj.Property.ProductId = (int)row[1];
					obj.Property.InventoryItemId = (int)row[2];
					obj.Property.fkCompanyId = (int)row[3];
					obj.Property.fBrandDescription = (string)row[4];
					obj.Property.fProductCategoryDescription = (string)row[5];
					obj.Property.fPartNumber = (string)row[6];
					obj.Property.fBarcode = (string)row[7];
					obj.Property.fProductDescription = (string)row[8];
					obj.Property.fVendorName = (string)row[9];
					obj.Property.fMyCost = (decimal)row[10];
					obj.Property.fMyPrice = (decimal)row[11];
					obj.Property.fCostCalculationMethod = (string)row[12];
					obj.Property.fPriceCalculationMethod = (string)row[13];
					obj.Property.fQuantityOnHand = (decimal)row[14];
					obj.Property.fMinimumQuantityReorderPoint = (decimal)row[15];
					obj.Property.fMaximumQuantityOnHandAllowed = (decimal)row[16];
					obj.Property.fAverageCost = (decimal)row[17];
					obj.Property.fInventoryItemStatusDescription = (string)row[18];
					obj.Property.fReferenceCost = (decimal)row[19];
					obj.Property.fReferencePrice = (decimal)row[20];
					obj.Property.fMinimumPurchaseQuantity = (decimal)row[21];
					obj.Property.fPurchaseUnitOfMeasure = (string)row[22];
					obj.Property.fMinimumSellQuantity = (decimal)row[23];
					obj.Property.fSellUnitOfMeasure = (string)row[24];
					obj.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)row[25];
					obj.Property.fTaxOnSell = (bool)row[26];
					obj.Property.fTaxOnBuy = (bool)row[27];
					obj.Property.fDeleted = (bool)row[28];
					obj.Property.fSuggestedQuantityReorderPoint = (decimal)row[29];
					obj.Property.fSuggestedMaxQuantityOnHand = (decimal)row[30];
					obj.Property.fUserLocked = (bool)row[31];
					obj.Property.fCaseQuantity = (decimal)row[32];
					obj.Property.fMinMaxLockedByVendor = (bool)row[33];
					obj.Property.fMinPurchaseQtyLockedByVendor = (bool)row[34];
					obj.Property.fVendorSystemPart = (bool)row[35];
					obj.Property.fUserLockVisible = (bool)row[36];
					obj.Property.fDispensingQuantity = (decimal)row[37];
					obj.Property.fDispensingUnitOfMeasure = (string)row[38];
					obj.Property.fModifiedById = (int?)row[39];
					obj.Property.fModifiedByAudit = (bool)row[40];
					obj.Property.fDateModified = (long?)row[41];
					obj.Property.fDispensingItem = (bool)row[42];
				}
				// Copies the chain into a list in row order; an empty result gives an empty list.
				var ret = new List<SearchInventoryItems>();
				while(root != null)
				{
					ret.Add(root);
					root = root.Next;
				}
				return ret;
			}
		}
	}
}

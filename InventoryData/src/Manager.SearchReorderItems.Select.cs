/*
 * Reads reorder search rows through Manager.Select and turns each returned Object[] into a
 * SearchReorderItems object, or counts the rows that match. Every public reader takes the same 29
 * filter values in the same order and passes them by position to Manager.Select, along with a
 * query text and the expected column types. The count methods use a single Int32 type, and the row
 * readers use SelectQuery or a caller query with the shared static ColumnTypes. Each row is copied
 * by fixed index into the Property holder of a new object, and these objects are linked through
 * Next into a chain in read order. Select and SelectWithQuery then walk that chain into a List,
 * while SelectFirst returns only its head, so the filter order, query placeholders, ColumnTypes
 * and value[n] indexes must all stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class SearchReorderItems : Model, ISearchReorderItems
		{
			/// <summary>
			/// Holds the row values behind one search result. Only the plain fields are
			/// serializable; the two list fields are marked non-serialized and come back null after
			/// deserialization.
			/// </summary>
			[Serializable()]
			private class Properties
			{
				/// <summary>
				/// Not serialized, so after deserialization this list is null until a caller
				/// assigns it again.
				/// </summary>
				[NonSerialized()]
				public List<SearchReorderItems> Items;
				/// <summary>
				/// Like Items, this list is skipped by serialization, so a deserialized Properties
				/// has it null even if it was set before.
				/// </summary>
				[NonSerialized()]
				public BindingListView<SearchReorderItems> BindingListItems;
		
				/// <summary>
				/// This is the only nullable key. It keeps the vendor column's null, which the
				/// reader casts through Int32? at index 0.
				/// </summary>
				public Int32? VendorId = null;
				/// <summary>
				/// ProductId, InventoryItemId and fkCompanyId are plain Int32, matching the
				/// non-nullable casts at indexes 1 to 3, so they can never hold null; an unset one
				/// reads as 0.
				/// </summary>
				public Int32 ProductId;
				public Int32 InventoryItemId;
				public Int32 fkCompanyId;
				/// <summary>
				/// The empty default only lasts until a reader overwrites it. Casting a null
				/// reference to String gives null, so a null text column leaves this field null
				/// after a select.
				/// </summary>
				public String fBrandDescription = String.Empty;
				public String fProductCategoryDescription = String.Empty;
				public String fPartNumber = String.Empty;
				public String fBarcode = String.Empty;
				public String fProductDescription = String.Empty;
				/// <summary>
				/// Starts as null, unlike the other string fields that start empty, and the
				/// constructor's default keeps it that way.
				/// </summary>
				public String fVendorName = null;
				/// <summary>
				/// Decimal fields default to 0 as value types, and a select overwrites them with a
				/// non-nullable cast, so they are never null.
				/// </summary>
				public Decimal fMyCost;
				public Decimal fMyPrice;
				public String fCostCalculationMethod = String.Empty;
				public String fPriceCalculationMethod = String.Empty;
				/// <summary>
				/// The three quantity fields are copied as stored. Nothing here checks that the
				/// reorder point is at or below the maximum allowed, or that the quantity on hand
				/// lies between them.
				/// </summary>
				public Decimal fQuantityOnHand;
				public Decimal fMinimumQuantityReorderPoint;
				public Decimal fMaximumQuantityOnHandAllowed;
				public Decimal fAverageCost;
				public String fInventoryItemStatusDescription = String.Empty;
				public Decimal fReferenceCost;
				public Decimal fReferencePrice;
				public Decimal fMinimumPurchaseQuantity;
				public String fPurchaseUnitOfMeasure = String.Empty;
				public Decimal fMinimumSellQuantity;
				public String fSellUnitOfMeasure = String.Empty;
				public Decimal fNumberOfSellUnitsPerPurchaseUnit;
				/// <summary>
				/// These flags default to false and are filled from the last three columns, indexes
				/// 26 to 28.
				/// </summary>
				public Boolean fTaxOnSell;
				public Boolean fTaxOnBuy;
				public Boolean fDeleted;
			}
		
			/// <summary>
			/// Filter for Select(SelectParams). Each null field means "no filter on this column",
			/// so a new SelectParams with nothing set matches every row.
			/// </summary>
			public class SelectParams
			{
				/// <summary>
				/// The nullable types let each filter tell "unset" (null) apart from a real value.
				/// For example, an id of 0 is still passed on to the query as 0.
				/// </summary>
				public Int32? VendorId = null;
				public Int32? ProductId = null;
				public Int32? InventoryItemId = null;
				public Int32? fkCompanyId = null;
				/// <summary>
				/// An empty string is not null, so setting a text filter to "" passes "" on as a
				/// value rather than leaving the column unfiltered.
				/// </summary>
				public String fBrandDescription = null;
				public String fProductCategoryDescription = null;
				public String fPartNumber = null;
				public String fBarcode = null;
				public String fProductDescription = null;
				public String fVendorName = null;
				/// <summary>
				/// Decimal? here, against plain Decimal in Properties, so a cost of 0 can be sent
				/// as a value while null means unset.
				/// </summary>
				public Decimal? fMyCost = null;
				public Decimal? fMyPrice = null;
				public String fCostCalculationMethod = null;
				public String fPriceCalculationMethod = null;
				public Decimal? fQuantityOnHand = null;
				public Decimal? fMinimumQuantityReorderPoint = null;
				public Decimal? fMaximumQuantityOnHandAllowed = null;
				public Decimal? fAverageCost = null;
				public String fInventoryItemStatusDescription = null;
				public Decimal? fReferenceCost = null;
				public Decimal? fReferencePrice = null;
				public Decimal? fMinimumPurchaseQuantity = null;
				public String fPurchaseUnitOfMeasure = null;
				public Decimal? fMinimumSellQuantity = null;
				public String fSellUnitOfMeasure = null;
				public Decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
				/// <summary>
				/// Boolean? gives three states: null leaves the flag unfiltered, while false and
				/// true are both passed on as values.
				/// </summary>
				public Boolean? fTaxOnSell = null;
				public Boolean? fTaxOnBuy = null;
				/// <summary>
				/// The 29 fields here match, in name and order, the arguments of GetRecordCount,
				/// SelectFirst and SelectWithQuery, which lets Select forward them one to one.
				/// </summary>
				public Boolean? fDeleted = null;
			}
		
			/// <summary>
			/// Every filter argument has a default, so a call with no arguments gives an empty row:
			/// zero ids, empty strings, a null vendor id and a null vendor name.
			/// </summary>
			public SearchReorderItems(
				Int32? VendorId = null, 
				Int32 ProductId = 0, 
				Int32 InventoryItemId = 0, 
				Int32 fkCompanyId = 0, 
				String fBrandDescription = "", 
				String fProductCategoryDescription = "", 
				String fPartNumber = "", 
				String fBarcode = "", 
				String fProductDescription = "", 
				String fVendorName = null, 
				Decimal fMyCost = 0, 
				Decimal fMyPrice = 0, 
				String fCostCalculationMethod = "", 
				String fPriceCalculationMethod = "", 
				Decimal fQuantityOnHand = 0, 
				Decimal fMinimumQuantityReorderPoint = 0, 
				Decimal fMaximumQuantityOnHandAllowed = 0, 
				Decimal fAverageCost = 0, 
				String fInventoryItemStatusDescription = "", 
				Decimal fReferenceCost = 0, 
				Decimal fReferencePrice = 0, 
				Decimal fMinimumPurchaseQuantity = 0, 
				String fPurchaseUnitOfMeasure = "", 
				Decimal fMinimumSellQuantity = 0, 
				String fSellUnitOfMeasure = "", 
				Decimal fNumberOfSellUnitsPerPurchaseUnit = 0, 
				Boolean fTaxOnSell = false, 
				Boolean fTaxOnBuy = false, 
				Boolean fDeleted = false)
			{
				// Each argument is stored as given, with no checks, so an explicit null string
				// passes straight into the matching field.
				this.Property.VendorId = VendorId;
				this.Property.ProductId = ProductId;
				this.Property.InventoryItemId = InventoryItemId;
				this.Property.fkCompanyId = fkCompanyId;
				this.Property.fBrandDescription = fBrandDescription;
				this.Property.fProductCategoryDescription = fProductCategoryDescription;
				this.Property.fPartNumber = fPartNumber;
				this.Property.fBarcode = fBarcode;
				this.Property.fProductDescription = fProductDescription;
				// Unlike the other text arguments, whose default is "", this one defaults to null
				// and so keeps the Properties default.
				this.Property.fVendorName = fVendorName;
				this.Property.fMyCost = fMyCost;
				this.Property.fMyPrice = fMyPrice;
				this.Property.fCostCalculationMethod = fCostCalculationMethod;
				this.Property.fPriceCalculationMethod = fPriceCalculationMethod;
				this.Property.fQuantityOnHand = fQuantityOnHand;
				this.Property.fMinimumQuantityReorderPoint = fMinimumQuantityReorderPoint;
				this.Property.fMaximumQuantityOnHandAllowed = fMaximumQuantityOnHandAllowed;
				this.Property.fAverageCost = fAverageCost;
				this.Property.fInventoryItemStatusDescription = fInventoryItemStatusDescription;
				this.Property.fReferenceCost = fReferenceCost;
				this.Property.fReferencePrice = fReferencePrice;
				this.Property.fMinimumPurchaseQuantity = fMinimumPurchaseQuantity;
				this.Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
				this.Property.fMinimumSellQuantity = fMinimumSellQuantity;
				this.Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
				this.Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
				this.Property.fTaxOnSell = fTaxOnSell;
				this.Property.fTaxOnBuy = fTaxOnBuy;
				this.Property.fDeleted = fDeleted;
			}
			
			#region Select
			/// <summary>
			/// Counts the rows SelectQuery would return for the same filters. A null argument
			/// leaves that column unfiltered.
			/// </summary>
			public static Int32 GetRecordCount(
				Int32? VendorId = null, 
				Int32? ProductId = null, 
				Int32? InventoryItemId = null, 
				Int32? fkCompanyId = null, 
				String fBrandDescription = null, 
				String fProductCategoryDescription = null, 
				String fPartNumber = null, 
				String fBarcode = null, 
				String fProductDescription = null, 
				String fVendorName = null, 
				Decimal? fMyCost = null, 
				Decimal? fMyPrice = null, 
				String fCostCalculationMethod = null, 
				String fPriceCalculationMethod = null, 
				Decimal? fQuantityOnHand = null, 
				Decimal? fMinimumQuantityReorderPoint = null, 
				Decimal? fMaximumQuantityOnHandAllowed = null, 
				Decimal? fAverageCost = null, 
				String fInventoryItemStatusDescription = null, 
				Decimal? fReferenceCost = null, 
				Decimal? fReferencePrice = null, 
				Decimal? fMinimumPurchaseQuantity = null, 
				String fPurchaseUnitOfMeasure = null, 
				Decimal? fMinimumSellQuantity = null, 
				String fSellUnitOfMeasure = null, 
				Decimal? fNumberOfSellUnitsPerPurchaseUnit = null, 
				Boolean? fTaxOnSell = null, 
				Boolean? fTaxOnBuy = null, 
				Boolean? fDeleted = null)
			{
				// Starting at 0 is what makes an empty result come back as a count of 0 rather
				// than fail.
				Int32 RecordCount = 0;
				// The arguments go by position, so their order must match the placeholders in
				// GetRecordCountQuery and the order of ColumnTypes.
				List<Object[]> values = Manager.Select(GetRecordCountQuery, new Type[]{typeof(Int32)}, 
					VendorId, 
					ProductId, 
					InventoryItemId, 
					fkCompanyId, 
					fBrandDescription, 
					fProductCategoryDescription, 
					fPartNumber, 
					fBarcode, 
					fProductDescription, 
					fVendorName, 
					fMyCost, 
					fMyPrice, 
					fCostCalculationMethod, 
					fPriceCalculationMethod, 
					fQuantityOnHand, 
					fMinimumQuantityReorderPoint, 
					fMaximumQuantityOnHandAllowed, 
					fAverageCost, 
					fInventoryItemStatusDescription, 
					fReferenceCost, 
					fReferencePrice, 
					fMinimumPurchaseQuantity, 
					fPurchaseUnitOfMeasure, 
					fMinimumSellQuantity, 
					fSellUnitOfMeasure, 
					fNumberOfSellUnitsPerPurchaseUnit, 
					fTaxOnSell, 
					fTaxOnBuy, 
					fDeleted);
				// The count query gives one row. If it gives none, 0 is returned. If it gives
				// several, the last one wins.
				foreach (Object[] value in values) RecordCount = (Int32)value[0];
				// Example: values holding the single row {42} returns 42, and values holding no
				// rows returns the starting 0.
				return RecordCount;
			}

			/// <summary>
			/// Same as GetRecordCount but runs a query the caller supplies. That query must return
			/// a single Int32 column and use the 29 arguments in this order.
			/// </summary>
			public static Int32 GetRecordCountWithQuery(
				String query, 
				Int32? VendorId = null, 
				Int32? ProductId = null, 
				Int32? InventoryItemId = null, 
				Int32? fkCompanyId = null, 
				String fBrandDescription = null, 
				String fProductCategoryDescription = null, 
				String fPartNumber = null, 
				String fBarcode = null, 
				String fProductDescription = null, 
				String fVendorName = null, 
				Decimal? fMyCost = null, 
				Decimal? fMyPrice = null, 
				String fCostCalculationMethod = null, 
				String fPriceCalculationMethod = null, 
				Decimal? fQuantityOnHand = null, 
				Decimal? fMinimumQuantityReorderPoint = null, 
				Decimal? fMaximumQuantityOnHandAllowed = null, 
				Decimal? fAverageCost = null, 
				String fInventoryItemStatusDescription = null, 
				Decimal? fReferenceCost = null, 
				Decimal? fReferencePrice = null, 
				Decimal? fMinimumPurchaseQuantity = null, 
				String fPurchaseUnitOfMeasure = null, 
				Decimal? fMinimumSellQuantity = null, 
				String fSellUnitOfMeasure = null, 
				Decimal? fNumberOfSellUnitsPerPurchaseUnit = null, 
				Boolean? fTaxOnSell = null, 
				Boolean? fTaxOnBuy = null, 
				Boolean? fDeleted = null)
			{
				// A caller query that returns no rows also gives 0, because the loop below never
				// runs.
				Int32 RecordCount = 0;
				// The reader is told to expect one Int32 column, so a caller query that returns
				// another type fails at the cast below.
				List<Object[]> values = Manager.Select(query, new Type[] { typeof(Int32) }, 
					VendorId, 
					ProductId, 
					InventoryItemId, 
					fkCompanyId, 
					fBrandDescription, 
					fProductCategoryDescription, 
					fPartNumber, 
					fBarcode, 
					fProductDescription, 
					fVendorName, 
					fMyCost, 
					fMyPrice, 
					fCostCalculationMethod, 
					fPriceCalculationMethod, 
					fQuantityOnHand, 
					fMinimumQuantityReorderPoint, 
					fMaximumQuantityOnHandAllowed, 
					fAverageCost, 
					fInventoryItemStatusDescription, 
					fReferenceCost, 
					fReferencePrice, 
					fMinimumPurchaseQuantity, 
					fPurchaseUnitOfMeasure, 
					fMinimumSellQuantity, 
					fSellUnitOfMeasure, 
					fNumberOfSellUnitsPerPurchaseUnit, 
					fTaxOnSell, 
					fTaxOnBuy, 
					fDeleted);
				// Same last-row-wins read as GetRecordCount: if the caller's query returns the
				// rows {3} and {7}, the result is 7. A first column that is null or not a boxed
				// Int32 throws at this cast.
				foreach (Object[] value in values) RecordCount = (Int32)value[0];
				// The count comes from the first column only; any further columns the caller's
				// query returns are ignored.
				return RecordCount;
			}

			/// <summary>
			/// Expected type of each result column, by position. Entry 0 is Int32? so a null vendor
			/// id can be read. Adding, removing or reordering an entry shifts every value[n] cast
			/// in the three readers below.
			/// </summary>
			private static Type[] ColumnTypes = new Type[]
			{
				typeof(Int32?),
				typeof(Int32),
				typeof(Int32),
				typeof(Int32),
				typeof(String),
				typeof(String),
				typeof(String),
				typeof(String),
				typeof(String),
				typeof(String),
				typeof(Decimal),
				typeof(Decimal),
				typeof(String),
				typeof(String),
				typeof(Decimal),
				typeof(Decimal),
				typeof(Decimal),
				typeof(Decimal),
				typeof(String),
				typeof(Decimal),
				typeof(Decimal),
				typeof(Decimal),
				typeof(String),
				typeof(Decimal),
				typeof(String),
				typeof(Decimal),
				typeof(Boolean),
				typeof(Boolean),
				typeof(Boolean)
			};
		
			/// <summary>
			/// Runs SelectQuery with the filters in sp and returns the rows in the order the
			/// database gives them. Returns an empty list, not null, when nothing matches. A null
			/// sp throws on the first field read.
			/// </summary>
			public static List<SearchReorderItems> Select(SelectParams sp)
			{
				// Every field is read up front into a local, so a null sp throws here before any
				// query runs. Later changes to sp have no effect on this call.
				Int32? VendorId = sp.VendorId;
				Int32? ProductId = sp.ProductId;
				Int32? InventoryItemId = sp.InventoryItemId;
				Int32? fkCompanyId = sp.fkCompanyId;
				String fBrandDescription = sp.fBrandDescription;
				String fProductCategoryDescription = sp.fProductCategoryDescription;
				String fPartNumber = sp.fPartNumber;
				String fBarcode = sp.fBarcode;
				String fProductDescription = sp.fProductDescription;
				String fVendorName = sp.fVendorName;
				Decimal? fMyCost = sp.fMyCost;
				Decimal? fMyPrice = sp.fMyPrice;
				String fCostCalculationMethod = sp.fCostCalculationMethod;
				String fPriceCalculationMethod = sp.fPriceCalculationMethod;
				Decimal? fQuantityOnHand = sp.fQuantityOnHand;
				Decimal? fMinimumQuantityReorderPoint = sp.fMinimumQuantityReorderPoint;
				Decimal? fMaximumQuantityOnHandAllowed = sp.fMaximumQuantityOnHandAllowed;
				Decimal? fAverageCost = sp.fAverageCost;
				String fInventoryItemStatusDescription = sp.fInventoryItemStatusDescription;
				Decimal? fReferenceCost = sp.fReferenceCost;
				Decimal? fReferencePrice = sp.fReferencePrice;
				Decimal? fMinimumPurchaseQuantity = sp.fMinimumPurchaseQuantity;
				String fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
				Decimal? fMinimumSellQuantity = sp.fMinimumSellQuantity;
				String fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
				Decimal? fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
				Boolean? fTaxOnSell = sp.fTaxOnSell;
				Boolean? fTaxOnBuy = sp.fTaxOnBuy;
				// fDeleted is only a filter. Leaving it null does not exclude rows flagged as
				// deleted; it leaves that column unfiltered.
				Boolean? fDeleted = sp.fDeleted;
		
				// Arguments are positional; this order must match both the query placeholders and
				// ColumnTypes.
				List<Object[]> values = Manager.Select(SelectQuery, ColumnTypes, 
					VendorId, 
					ProductId, 
					InventoryItemId, 
					fkCompanyId, 
					fBrandDescription, 
					fProductCategoryDescription, 
					fPartNumber, 
					fBarcode, 
					fProductDescription, 
					fVendorName, 
					fMyCost, 
					fMyPrice, 
					fCostCalculationMethod, 
					fPriceCalculationMethod, 
					fQuantityOnHand, 
					fMinimumQuantityReorderPoint, 
					fMaximumQuantityOnHandAllowed, 
					fAverageCost, 
					fInventoryItemStatusDescription, 
					fReferenceCost, 
					fReferencePrice, 
					fMinimumPurchaseQuantity, 
					fPurchaseUnitOfMeasure, 
					fMinimumSellQuantity, 
					fSellUnitOfMeasure, 
					fNumberOfSellUnitsPerPurchaseUnit, 
					fTaxOnSell, 
					fTaxOnBuy, 
					fDeleted);
				// entry keeps the head of the Next-linked chain, and searchReorderItems keeps its
				// tail, so rows are appended in read order.
				SearchReorderItems entry = null;
				// Example with three rows: row 1 creates A and sets entry and the tail to A; row 2
				// sets A.Next to B and moves the tail to B; row 3 sets B.Next to C. entry stays on
				// A throughout.
				SearchReorderItems searchReorderItems = null;
				foreach (Object[] value in values)
				{
					// The tail is null only before the first row, so this branch runs once per
					// call and is the only place entry is set.
					if (searchReorderItems == null)
					{
						entry = new SearchReorderItems();
						searchReorderItems = entry;
					}
					else
					{
						// Links the new object after the current tail, then moves the tail onto
						// it. This order keeps the chain in the same order as values.
						searchReorderItems.Next = new SearchReorderItems();
						searchReorderItems = searchReorderItems.Next;
					}
					// Each index must match ColumnTypes. A non-nullable cast throws if the column
					// comes back null.
					searchReorderItems.Property.VendorId = (Int32?)value[0];
					// Unboxing needs the exact boxed type: a boxed Int32 or null works for Int32?,
					// and a plain (Int32) cast throws InvalidCastException if the reader boxed
					// another numeric type, such as Int64.
					searchReorderItems.Property.ProductId = (Int32)value[1];
					searchReorderItems.Property.InventoryItemId = (Int32)value[2];
					searchReorderItems.Property.fkCompanyId = (Int32)value[3];
					searchReorderItems.Property.fBrandDescription = (String)value[4];
					searchReorderItems.Property.fProductCategoryDescription = (String)value[5];
					searchReorderItems.Property.fPartNumber = (String)value[6];
					searchReorderItems.Property.fBarcode = (String)value[7];
					searchReorderItems.Property.fProductDescription = (String)value[8];
					// Typed as String in ColumnTypes, so a null vendor name is expected to come
					// through as null here.
					searchReorderItems.Property.fVendorName = (String)value[9];
					// Unboxing a null into Decimal throws NullReferenceException, so a null cost
					// or price column stops the whole select partway through the chain.
					searchReorderItems.Property.fMyCost = (Decimal)value[10];
					searchReorderItems.Property.fMyPrice = (Decimal)value[11];
					searchReorderItems.Property.fCostCalculationMethod = (String)value[12];
					searchReorderItems.Property.fPriceCalculationMethod = (String)value[13];
					searchReorderItems.Property.fQuantityOnHand = (Decimal)value[14];
					searchReorderItems.Property.fMinimumQuantityReorderPoint = (Decimal)value[15];
					searchReorderItems.Property.fMaximumQuantityOnHandAllowed = (Decimal)value[16];
					searchReorderItems.Property.fAverageCost = (Decimal)value[17];
					searchReorderItems.Property.fInventoryItemStatusDescription = (String)value[18];
					searchReorderItems.Property.fReferenceCost = (Decimal)value[19];
					searchReorderItems.Property.fReferencePrice = (Decimal)value[20];
					searchReorderItems.Property.fMinimumPurchaseQuantity = (Decimal)value[21];
					searchReorderItems.Property.fPurchaseUnitOfMeasure = (String)value[22];
					searchReorderItems.Property.fMinimumSellQuantity = (Decimal)value[23];
					searchReorderItems.Property.fSellUnitOfMeasure = (String)value[24];
					searchReorderItems.Property.fNumberOfSellUnitsPerPurchaseUnit = (Decimal)value[25];
					// The three flags are unboxed as Boolean, so the reader must hand back boxed
					// Boolean values, not 0 or 1 as integers.
					searchReorderItems.Property.fTaxOnSell = (Boolean)value[26];
					searchReorderItems.Property.fTaxOnBuy = (Boolean)value[27];
					searchReorderItems.Property.fDeleted = (Boolean)value[28];
				}
				// Walks the chain from its head into a list. With no rows entry is still null, so
				// the list stays empty.
				List<SearchReorderItems> list = new List<SearchReorderItems>();
				// The walk follows Next from the head and stops at the first object whose Next is
				// null. The objects in the list keep their Next links, so each one still points to
				// the item after it.
				while (entry != null)
				{
					list.Add(entry);
					entry = entry.Next;
				}
				// Example: the chain A to B to C becomes the list [A, B, C], with list[0] being
				// the first row read.
				return list;
			}
		
		
			/// <summary>
			/// Builds the whole chain of matches and returns only its head, the first row read.
			/// Returns null when nothing matches.
			/// </summary>
			public static SearchReorderItems SelectFirst(
				Int32? VendorId = null, 
				Int32? ProductId = null, 
				Int32? InventoryItemId = null, 
				Int32? fkCompanyId = null, 
				String fBrandDescription = null, 
				String fProductCategoryDescription = null, 
				String fPartNumber = null, 
				String fBarcode = null, 
				String fProductDescription = null, 
				String fVendorName = null, 
				Decimal? fMyCost = null, 
				Decimal? fMyPrice = null, 
				String fCostCalculationMethod = null, 
				String fPriceCalculationMethod = null, 
				Decimal? fQuantityOnHand = null, 
				Decimal? fMinimumQuantityReorderPoint = null, 
				Decimal? fMaximumQuantityOnHandAllowed = null, 
				Decimal? fAverageCost = null, 
				String fInventoryItemStatusDescription = null, 
				Decimal? fReferenceCost = null, 
				Decimal? fReferencePrice = null, 
				Decimal? fMinimumPurchaseQuantity = null, 
				String fPurchaseUnitOfMeasure = null, 
				Decimal? fMinimumSellQuantity = null, 
				String fSellUnitOfMeasure = null, 
				Decimal? fNumberOfSellUnitsPerPurchaseUnit = null, 
				Boolean? fTaxOnSell = null, 
				Boolean? fTaxOnBuy = null, 
				Boolean? fDeleted = null)
			{
				// Uses the same SelectQuery and ColumnTypes as Select, so it matches the same
				// rows. Every matching row is parsed, so a bad value in any row, not only the
				// first, throws.
				List<Object[]> values = Manager.Select(SelectQuery, ColumnTypes, 
					VendorId, 
					ProductId, 
					InventoryItemId, 
					fkCompanyId, 
					fBrandDescription, 
					fProductCategoryDescription, 
					fPartNumber, 
					fBarcode, 
					fProductDescription, 
					fVendorName, 
					fMyCost, 
					fMyPrice, 
					fCostCalculationMethod, 
					fPriceCalculationMethod, 
					fQuantityOnHand, 
					fMinimumQuantityReorderPoint, 
					fMaximumQuantityOnHandAllowed, 
					fAverageCost, 
					fInventoryItemStatusDescription, 
					fReferenceCost, 
					fReferencePrice, 
					fMinimumPurchaseQuantity, 
					fPurchaseUnitOfMeasure, 
					fMinimumSellQuantity, 
					fSellUnitOfMeasure, 
					fNumberOfSellUnitsPerPurchaseUnit, 
					fTaxOnSell, 
					fTaxOnBuy, 
					fDeleted);
				// Same head/tail chain as in Select. Only entry leaves this method, but it stays
				// linked through Next to the rest of the matches.
				SearchReorderItems entry = null;
				SearchReorderItems searchReorderItems = null;
				foreach (Object[] value in values)
				{
					// True only for the first row, which becomes the object returned.
					if (searchReorderItems == null)
					{
						entry = new SearchReorderItems();
						searchReorderItems = entry;
					}
					else
					{
						searchReorderItems.Next = new SearchReorderItems();
						searchReorderItems = searchReorderItems.Next;
					}
					// The casts and indexes are the same as in Select and must change with it and
					// with ColumnTypes.
					searchReorderItems.Property.VendorId = (Int32?)value[0];
					searchReorderItems.Property.ProductId = (Int32)value[1];
					searchReorderItems.Property.InventoryItemId = (Int32)value[2];
					searchReorderItems.Property.fkCompanyId = (Int32)value[3];
					searchReorderItems.Property.fBrandDescription = (String)value[4];
					searchReorderItems.Property.fProductCategoryDescription = (String)value[5];
					searchReorderItems.Property.fPartNumber = (String)value[6];
					searchReorderItems.Property.fBarcode = (String)value[7];
					searchReorderItems.Property.fProductDescription = (String)value[8];
					searchReorderItems.Property.fVendorName = (String)value[9];
					searchReorderItems.Property.fMyCost = (Decimal)value[10];
					searchReorderItems.Property.fMyPrice = (Decimal)value[11];
					searchReorderItems.Property.fCostCalculationMethod = (String)value[12];
					searchReorderItems.Property.fPriceCalculationMethod = (String)value[13];
					searchReorderItems.Property.fQuantityOnHand = (Decimal)value[14];
					searchReorderItems.Property.fMinimumQuantityReorderPoint = (Decimal)value[15];
					searchReorderItems.Property.fMaximumQuantityOnHandAllowed = (Decimal)value[16];
					searchReorderItems.Property.fAverageCost = (Decimal)value[17];
					searchReorderItems.Property.fInventoryItemStatusDescription = (String)value[18];
					searchReorderItems.Property.fReferenceCost = (Decimal)value[19];
					searchReorderItems.Property.fReferencePrice = (Decimal)value[20];
					searchReorderItems.Property.fMinimumPurchaseQuantity = (Decimal)value[21];
					searchReorderItems.Property.fPurchaseUnitOfMeasure = (String)value[22];
					searchReorderItems.Property.fMinimumSellQuantity = (Decimal)value[23];
					searchReorderItems.Property.fSellUnitOfMeasure = (String)value[24];
					searchReorderItems.Property.fNumberOfSellUnitsPerPurchaseUnit = (Decimal)value[25];
					searchReorderItems.Property.fTaxOnSell = (Boolean)value[26];
					searchReorderItems.Property.fTaxOnBuy = (Boolean)value[27];
					searchReorderItems.Property.fDeleted = (Boolean)value[28];
				}
				// Both branches give entry, so the result is null exactly when no row was read.
				if (entry != null) return entry;
				return null;
			}
		
			/// <summary>
			/// Like Select, but with a caller query. It must return the 29 columns in ColumnTypes
			/// order, because they are read by position.
			/// </summary>
			public static List<SearchReorderItems> SelectWithQuery(
				string query, 
				Int32? VendorId = null, 
				Int32? ProductId = null, 
				Int32? InventoryItemId = null, 
				Int32? fkCompanyId = null, 
				String fBrandDescription = null, 
				String fProductCategoryDescription = null, 
				String fPartNumber = null, 
				String fBarcode = null, 
				String fProductDescription = null, 
				String fVendorName = null, 
				Decimal? fMyCost = null, 
				Decimal? fMyPrice = null, 
				String fCostCalculationMethod = null, 
				String fPriceCalculationMethod = null, 
				Decimal? fQuantityOnHand = null, 
				Decimal? fMinimumQuantityReorderPoint = null, 
				Decimal? fMaximumQuantityOnHandAllowed = null, 
				Decimal? fAverageCost = null, 
				String fInventoryItemStatusDescription = null, 
				Decimal? fReferenceCost = null, 
				Decimal? fReferencePrice = null, 
				Decimal? fMinimumPurchaseQuantity = null, 
				String fPurchaseUnitOfMeasure = null, 
				Decimal? fMinimumSellQuantity = null, 
				String fSellUnitOfMeasure = null, 
				Decimal? fNumberOfSellUnitsPerPurchaseUnit = null, 
				Boolean? fTaxOnSell = null, 
				Boolean? fTaxOnBuy = null, 
				Boolean? fDeleted = null)
			{
				// ColumnTypes is passed unchanged, so the caller's query is read as the 29-column
				// layout. The filter values are still passed by position in the usual order,
				// whatever placeholders the query text uses.
				List<Object[]> values = Manager.Select(query, ColumnTypes, 
				VendorId, 
				ProductId, 
				InventoryItemId, 
				fkCompanyId, 
				fBrandDescription, 
				fProductCategoryDescription, 
				fPartNumber, 
				fBarcode, 
				fProductDescription, 
				fVendorName, 
				fMyCost, 
				fMyPrice, 
				fCostCalculationMethod, 
				fPriceCalculationMethod, 
				fQuantityOnHand, 
				fMinimumQuantityReorderPoint, 
				fMaximumQuantityOnHandAllowed, 
				fAverageCost, 
				fInventoryItemStatusDescription, 
				fReferenceCost, 
				fReferencePrice, 
				fMinimumPurchaseQuantity, 
				fPurchaseUnitOfMeasure, 
				fMinimumSellQuantity, 
				fSellUnitOfMeasure, 
				fNumberOfSellUnitsPerPurchaseUnit, 
				fTaxOnSell, 
				fTaxOnBuy, 
				fDeleted);
			// Same head/tail chain building as in Select.
			SearchReorderItems entry = null;
				// Tail of the chain; entry above is the head that the list walk starts from.
				SearchReorderItems searchReorderItems = null;
				foreach (Object[] value in values)
				{
					if (searchReorderItems == null)
					{
						entry = new SearchReorderItems();
						searchReorderItems = entry;
					}
					else
					{
						searchReorderItems.Next = new SearchReorderItems();
						searchReorderItems = searchReorderItems.Next;
					}
					// The column indexes are fixed; a caller query with fewer columns fails at the
					// first index past its end.
					searchReorderItems.Property.VendorId = (Int32?)value[0];
					searchReorderItems.Property.ProductId = (Int32)value[1];
					searchReorderItems.Property.InventoryItemId = (Int32)value[2];
					// Example: if a caller query returns text as its fourth column, this (Int32)
					// cast for index 3 throws InvalidCastException and the method returns nothing.
					searchReorderItems.Property.fkCompanyId = (Int32)value[3];
					searchReorderItems.Property.fBrandDescription = (String)value[4];
					searchReorderItems.Property.fProductCategoryDescription = (String)value[5];
					searchReorderItems.Property.fPartNumber = (String)value[6];
					searchReorderItems.Property.fBarcode = (String)value[7];
					searchReorderItems.Property.fProductDescription = (String)value[8];
					searchReorderItems.Property.fVendorName = (String)value[9];
					searchReorderItems.Property.fMyCost = (Decimal)value[10];
					searchReorderItems.Property.fMyPrice = (Decimal)value[11];
					searchReorderItems.Property.fCostCalculationMethod = (String)value[12];
					searchReorderItems.Property.fPriceCalculationMethod = (String)value[13];
					searchReorderItems.Property.fQuantityOnHand = (Decimal)value[14];
					searchReorderItems.Property.fMinimumQuantityReorderPoint = (Decimal)value[15];
					searchReorderItems.Property.fMaximumQuantityOnHandAllowed = (Decimal)value[16];
					searchReorderItems.Property.fAverageCost = (Decimal)value[17];
					searchReorderItems.Property.fInventoryItemStatusDescription = (String)value[18];
					searchReorderItems.Property.fReferenceCost = (Decimal)value[19];
					searchReorderItems.Property.fReferencePrice = (Decimal)value[20];
					searchReorderItems.Property.fMinimumPurchaseQuantity = (Decimal)value[21];
					searchReorderItems.Property.fPurchaseUnitOfMeasure = (String)value[22];
					searchReorderItems.Property.fMinimumSellQuantity = (Decimal)value[23];
					searchReorderItems.Property.fSellUnitOfMeasure = (String)value[24];
					searchReorderItems.Property.fNumberOfSellUnitsPerPurchaseUnit = (Decimal)value[25];
					searchReorderItems.Property.fTaxOnSell = (Boolean)value[26];
					searchReorderItems.Property.fTaxOnBuy = (Boolean)value[27];
					searchReorderItems.Property.fDeleted = (Boolean)value[28];
				}
				// Returns an empty list when the query gives no rows.
				List<SearchReorderItems> list = new List<SearchReorderItems>();
				// As in Select, the list follows the chain from the first row read, and each
				// object keeps its Next link.
				while (entry != null)
				{
					list.Add(entry);
					entry = entry.Next;
				}
				// The caller gets a new List on every call, even one that is empty.
				return list;
			}
			#endregion
		}
	}
}

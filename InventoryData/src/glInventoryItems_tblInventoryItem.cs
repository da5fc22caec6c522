/*
 * Loads inventory item rows into records whose values are stored in the nested Properties class,
 * one record field per column position. SelectFirst passes 33 optional filter values in a fixed
 * order to Manager.Select, together with SelectQuery and ColumnTypes. It then turns each returned
 * row into a record and links the records through Next. Because of this, the argument array,
 * ColumnTypes and the cast indices must all keep the same order. SelectParams carries the same 33
 * filters as nullable fields.
 */
using System;
using System.Collections.Generic;
using InventoryData;

namespace InventoryData
{
	public partial class Manager
	{
		public partial class glInventoryItems_tblInventoryItem : MVC.Model, IglInventoryItems_tblInventoryItem
		{
			/// <summary>
			/// Backing store for one record. The Serializable attribute lets an instance be
			/// serialized, and every field except the two NonSerialized lists is written. Defaults
			/// are zero, empty string or false. Only fkDefaultVendorId can hold null, which matches
			/// the int? entry in ColumnTypes.
			/// </summary>
			[Serializable] private class Properties
			{
				/// <summary>
				/// Because these two are NonSerialized, Items and BindingListItems are null after
				/// deserialization and do not travel with the record's column values.
				/// </summary>
				[NonSerialized] public List<glInventoryItems_tblInventoryItem> Items = null;
				[NonSerialized] public Equin.ApplicationFramework.BindingListView<glInventoryItems_tblInventoryItem> BindingListItems = null;
				public int InventoryItemId = 0;
				public int fkCompanyId = 0;
				public int fkProductId = 0;
				public int? fkDefaultVendorId = null;
				public int fkInventoryItemStatusId = 0;
				public decimal fMyCost = 0.0M;
				public decimal fMyPrice = 0.0M;
				public string fCostCalculationMethod = string.Empty;
				public string fPriceCalculationMethod = string.Empty;
				public decimal fQuantityOnHand = 0.0M;
				public decimal fMinimumQuantityReorderPoint = 0.0M;
				public decimal fMaximumQuantityOnHandAllowed = 0.0M;
				public decimal fAverageCost = 0.0M;
				public decimal fReferenceCost = 0.0M;
				public decimal fReferencePrice = 0.0M;
				public decimal fMinimumPurchaseQuantity = 0.0M;
				public string fPurchaseUnitOfMeasure = string.Empty;
				public decimal fMinimumSellQuantity = 0.0M;
				public string fSellUnitOfMeasure = string.Empty;
				public decimal fNumberOfSellUnitsPerPurchaseUnit = 0.0M;
				public string srchPartNumber = string.Empty;
				public string srchBarcode = string.Empty;
				public string srchProductDescription = string.Empty;
				public string srchProductCategoryDescription = string.Empty;
				public bool fTaxOnSell = false;
				public bool fTaxOnBuy = false;
				public bool fDeleted = false;
				public decimal fSuggestedQuantityReorderPoint = 0.0M;
				public decimal fSuggestedMaxQuantityOnHand = 0.0M;
				public bool fUserLocked = false;
				public decimal fCaseQuantity = 0.0M;
				public bool fMinMaxLockedByVendor = false;
				public bool fMinPurchaseQtyLockedByVendor = false;
			}

			/// <summary>
			/// Gives the expected type of each result column by position, indices 0 to 32, in the
			/// same order as the casts in SelectFirst. For example, index 3 is int? so a row with
			/// no default vendor can yield null there, while index 24 is bool for fTaxOnSell.
			/// Adding or reordering a column means changing this array, the argument array and the
			/// cast indices together.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int?),
				typeof(int),
				typeof(decimal),
				typeof(decimal),
				typeof(string),
				typeof(string),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(string),
				typeof(decimal),
				typeof(string),
				typeof(decimal),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(bool),
				typeof(bool),
				typeof(bool),
				typeof(decimal),
				typeof(decimal),
				typeof(bool),
				typeof(decimal),
				typeof(bool),
				typeof(bool),
			};

			/// <summary>
			/// Returns the first matching record, with the remaining rows reachable by following
			/// Next, or null when Manager.Select returns no rows. Every argument defaults to null
			/// and is passed unchanged as one element of the argument array.
			/// </summary>
			public static glInventoryItems_tblInventoryItem SelectFirst(
				int? InventoryItemId = null,
				int? fkCompanyId = null,
				int? fkProductId = null,
				int? fkDefaultVendorId = null,
				int? fkInventoryItemStatusId = null,
				decimal? fMyCost = null,
				decimal? fMyPrice = null,
				string fCostCalculationMethod = null,
				string fPriceCalculationMethod = null,
				decimal? fQuantityOnHand = null,
				decimal? fMinimumQuantityReorderPoint = null,
				decimal? fMaximumQuantityOnHandAllowed = null,
				decimal? fAverageCost = null,
				decimal? fReferenceCost = null,
				decimal? fReferencePrice = null,
				decimal? fMinimumPurchaseQuantity = null,
				string fPurchaseUnitOfMeasure = null,
				decimal? fMinimumSellQuantity = null,
				string fSellUnitOfMeasure = null,
				decimal? fNumberOfSellUnitsPerPurchaseUnit = null,
				string srchPartNumber = null,
				string srchBarcode = null,
				string srchProductDescription = null,
				string srchProductCategoryDescription = null,
				bool? fTaxOnSell = null,
				bool? fTaxOnBuy = null,
				bool? fDeleted = null,
				decimal? fSuggestedQuantityReorderPoint = null,
				decimal? fSuggestedMaxQuantityOnHand = null,
				bool? fUserLocked = null,
				decimal? fCaseQuantity = null,
				bool? fMinMaxLockedByVendor = null,
				bool? fMinPurchaseQtyLockedByVendor = null)
			{

				// Elements are positional, so this order must stay in step with the parameter list
				// above and with the arguments SelectQuery expects; moving one element pairs a
				// value with the wrong filter.
				List<object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new object[] {
					InventoryItemId,
					fkCompanyId,
					fkProductId,
					fkDefaultVendorId,
					fkInventoryItemStatusId,
					fMyCost,
					fMyPrice,
					fCostCalculationMethod,
					fPriceCalculationMethod,
					fQuantityOnHand,
					fMinimumQuantityReorderPoint,
					fMaximumQuantityOnHandAllowed,
					fAverageCost,
					fReferenceCost,
					fReferencePrice,
					fMinimumPurchaseQuantity,
					fPurchaseUnitOfMeasure,
					fMinimumSellQuantity,
					fSellUnitOfMeasure,
					fNumberOfSellUnitsPerPurchaseUnit,
					srchPartNumber,
					srchBarcode,
					srchProductDescription,
					srchProductCategoryDescription,
					fTaxOnSell,
					fTaxOnBuy,
					fDeleted,
					fSuggestedQuantityReorderPoint,
					fSuggestedMaxQuantityOnHand,
					fUserLocked,
					fCaseQuantity,
					fMinMaxLockedByVendor,
					fMinPurchaseQtyLockedByVendor,
				});

				// Record keeps the head of the chain so it can be returned; PrevRecord is the tail
				// that each new row is appended to.
				glInventoryItems_tblInventoryItem Record = null;
				glInventoryItems_tblInventoryItem PrevRecord = null;

				foreach (object[] objs in Results)
				{
					// The first row creates the head, and each later row is attached to the
					// current tail's Next. Three rows give Record, then second, then third, with
					// third.Next left null.
					if (PrevRecord == null)
					{
						Record = new glInventoryItems_tblInventoryItem();
						PrevRecord = Record;
					}
					else
					{
						PrevRecord.Next = new glInventoryItems_tblInventoryItem();
						PrevRecord = PrevRecord.Next;
					}
					// Values are written straight into the Property fields. Each cast unboxes to
					// the exact type in ColumnTypes. A non-nullable column that arrived as null
					// would throw NullReferenceException, and one that arrived as another boxed
					// type would throw InvalidCastException.
					PrevRecord.Property.InventoryItemId = (int)objs[0];
					PrevRecord.Property.fkCompanyId = (int)objs[1];
					PrevRecord.Property.fkProductId = (int)objs[2];
					// This is the only nullable cast, so a row without a default vendor stores
					// null here instead of throwing.
					PrevRecord.Property.fkDefaultVendorId = (int?)objs[3];
					PrevRecord.Property.fkInventoryItemStatusId = (int)objs[4];
					PrevRecord.Property.fMyCost = (decimal)objs[5];
					PrevRecord.Property.fMyPrice = (decimal)objs[6];
					PrevRecord.Property.fCostCalculationMethod = (string)objs[7];
					PrevRecord.Property.fPriceCalculationMethod = (string)objs[8];
					PrevRecord.Property.fQuantityOnHand = (decimal)objs[9];
					PrevRecord.Property.fMinimumQuantityReorderPoint = (decimal)objs[10];
					PrevRecord.Property.fMaximumQuantityOnHandAllowed = (decimal)objs[11];
					PrevRecord.Property.fAverageCost = (decimal)objs[12];
					PrevRecord.Property.fReferenceCost = (decimal)objs[13];
					PrevRecord.Property.fReferencePrice = (decimal)objs[14];
					PrevRecord.Property.fMinimumPurchaseQuantity = (decimal)objs[15];
					PrevRecord.Property.fPurchaseUnitOfMeasure = (string)objs[16];
					PrevRecord.Property.fMinimumSellQuantity = (decimal)objs[17];
					PrevRecord.Property.fSellUnitOfMeasure = (string)objs[18];
					PrevRecord.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)objs[19];
					PrevRecord.Property.srchPartNumber = (string)objs[20];
					PrevRecord.Property.srchBarcode = (string)objs[21];
					PrevRecord.Property.srchProductDescription = (string)objs[22];
					PrevRecord.Property.srchProductCategoryDescription = (string)objs[23];
					PrevRecord.Property.fTaxOnSell = (bool)objs[24];
					PrevRecord.Property.fTaxOnBuy = (bool)objs[25];
					PrevRecord.Property.fDeleted = (bool)objs[26];
					PrevRecord.Property.fSuggestedQuantityReorderPoint = (decimal)objs[27];
					PrevRecord.Property.fSuggestedMaxQuantityOnHand = (decimal)objs[28];
					PrevRecord.Property.fUserLocked = (bool)objs[29];
					PrevRecord.Property.fCaseQuantity = (decimal)objs[30];
					PrevRecord.Property.fMinMaxLockedByVendor = (bool)objs[31];
					PrevRecord.Property.fMinPurchaseQtyLockedByVendor = (bool)objs[32];
				}

				if (Record != null)
					return Record;

				return null;
			}

			/// <summary>
			/// Holds the same 33 filters, with the same names and types, as SelectFirst's optional
			/// parameters; each starts as null.
			/// </summary>
			public class SelectParams
			{
				public int? InventoryItemId = null;
				public int? fkCompanyId = null;
				public int? fkProductId = null;
				public int? fkDefaultVendorId = null;
				public int? fkInventoryItemStatusId = null;
				public decimal? fMyCost = null;
				public decimal? fMyPrice = null;
				public string fCostCalculationMethod = null;
				public string fPriceCalculationMethod = null;
				public decimal? fQuantityOnHand = null;
				public decimal? fMinimumQuantityReorderPoint = null;
				public decimal? fMaximumQuantityOnHandAllowed = null;
				public decimal? fAverageCost = null;
				public decimal? fReferenceCost = null;
				public decimal? fReferencePrice = null;
				public decimal? fMinimumPurchaseQuantity = null;
				public string fPurchaseUnitOfMeasure = null;
				public decimal? fMinimumSellQuantity = null;
				public string fSellUnitOfMeasure = null;
				public decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
				public string srchPartNumber = null;
				public string srchBarcode = null;
				public string srchProductDescription = null;
				public string srchProductCategoryDescription = null;
				public bool? fTaxOnSell = null;
				public bool? fTaxOnBuy = null;
				public bool? fDeleted = null;
				public decimal? fSuggestedQuantityReorderPoint = null;
				public decimal? fSuggestedMaxQuantityOnHand = null;
				public bool? fUserLocked = null;
				public decimal? fCaseQuantity = null;
				public bool? fMinMaxLockedByVendor = null;
				public bool? fMinPurchaseQtyLockedByVendor = null;
			}
		}
	}
}

/*
 * Saves an inventory item row together with its loaded related rows. Commit first decides whether
 * anything is pending, then uses the Committing flag to block re-entry. It trims its strings,
 * commits parent rows so their ids can fill its foreign keys, inserts or updates itself, and
 * finally writes its own id onto loaded child rows and commits each of them. Properties holds the
 * column values and Relations holds the related objects already attached. SelectParams carries
 * nullable column filters for queries.
 */
namespace InventoryData
{
	using System;
	using System.Collections.Generic;
	using MVC;
	using Equin.ApplicationFramework;
	
	public partial class Manager
	{
		public partial class tblInventoryItem : Model, ItblInventoryItem
		{
			#region Committing Public Method
	
			public void Commit()
			{
				// If Commit is reached again while it is still running, for instance through a
				// related row, it returns at once. This breaks cycles between parent and child
				// commits.
				if (Committing)
					return;
	
				// A clean item still has to commit when any attached related row is dirty, so that
				// the cascade below reaches that row. Only lists and objects already held in
				// Relation are checked.
				if (!NeedsCommit)
				{
					#region Check if commit is needed for one-to-many and one-to-zero-or-one relations
					if (Relation.tblAuditLineItems != null)
						foreach (tblAuditLineItem r in Relation.tblAuditLineItems)
						{
							if (r.NeedsCommit)
							{
								NeedsCommit = true;
								break;
							}
						}
	
					// The `!NeedsCommit &&` guard skips the remaining scans once one dirty row has
					// been found.
					if (!NeedsCommit && Relation.tblInventoryTrackings != null)
						foreach (tblInventoryTracking r in Relation.tblInventoryTrackings)
						{
							if (r.NeedsCommit)
							{
								NeedsCommit = true;
								break;
							}
						}
	
					if (!NeedsCommit && Relation.tblJobLineItems != null)
						foreach (tblJobLineItem r in Relation.tblJobLineItems)
						{
							if (r.NeedsCommit)
							{
								NeedsCommit = true;
								break;
							}
						}
	
					if (!NeedsCommit && Relation.tblPurchaseOrderLineItems != null)
						foreach (tblPurchaseOrderLineItem r in Relation.tblPurchaseOrderLineItems)
						{
							if (r.NeedsCommit)
							{
								NeedsCommit = true;
								break;
							}
						}
					#endregion
	
					#region Check if commit is needed for one-to-one relations
					if (!NeedsCommit && Relation.fkCompany != null)
					{
						if (Relation.fkCompany.NeedsCommit)
							NeedsCommit = true;
					}
	
					if (!NeedsCommit && Relation.fkProduct != null)
					{
						if (Relation.fkProduct.NeedsCommit)
							NeedsCommit = true;
					}
	
					if (!NeedsCommit && Relation.fkDefaultVendor != null)
					{
						if (Relation.fkDefaultVendor.NeedsCommit)
							NeedsCommit = true;
					}
	
					if (!NeedsCommit && Relation.fkInventoryItemStatus != null)
					{
						if (Relation.fkInventoryItemStatus.NeedsCommit)
							NeedsCommit = true;
					}
					#endregion
				}
	
				// A stored row with nothing pending needs no work. A new record is always written,
				// even when no field changed, because that is how it gets its id.
				if (!IsNewRecord && !NeedsCommit)
					return;
	
				// The flag is cleared before any write happens. The catch block sets it again if a
				// write fails.
				NeedsCommit = false;
				Committing = true;
				try
				{
	
				#region Make sure strings do not exceed max length
				// Each of these text columns is kept at 50 characters or fewer, and null becomes
				// empty. For example, a 60-character barcode keeps its characters 0 to 49.
				if (fCostCalculationMethod == null) fCostCalculationMethod = string.Empty;
				if (fCostCalculationMethod != null && fCostCalculationMethod.Length > 50) fCostCalculationMethod = fCostCalculationMethod.Substring(0, 50);
				if (fPriceCalculationMethod == null) fPriceCalculationMethod = string.Empty;
				if (fPriceCalculationMethod != null && fPriceCalculationMethod.Length > 50) fPriceCalculationMethod = fPriceCalculationMethod.Substring(0, 50);
				if (fPurchaseUnitOfMeasure == null) fPurchaseUnitOfMeasure = string.Empty;
				if (fPurchaseUnitOfMeasure != null && fPurchaseUnitOfMeasure.Length > 50) fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure.Substring(0, 50);
				if (fSellUnitOfMeasure == null) fSellUnitOfMeasure = string.Empty;
				if (fSellUnitOfMeasure != null && fSellUnitOfMeasure.Length > 50) fSellUnitOfMeasure = fSellUnitOfMeasure.Substring(0, 50);
				if (fDispensingUnitOfMeasure == null) fDispensingUnitOfMeasure = string.Empty;
				if (fDispensingUnitOfMeasure != null && fDispensingUnitOfMeasure.Length > 50) fDispensingUnitOfMeasure = fDispensingUnitOfMeasure.Substring(0, 50);
				if (fBarcode == null) fBarcode = string.Empty;
				if (fBarcode != null && fBarcode.Length > 50) fBarcode = fBarcode.Substring(0, 50);
				#endregion
	
				#region Commit one-to-one relations and Initialize fkField
				// Parents are committed before this row so that a newly created parent has an id
				// to store in the key. When no company is attached, the fkCompany property is used
				// only while the key is still 0. `.Value` throws if the parent still has no id
				// after its Commit.
				if (Relation.fkCompany != null)
				{
					fkCompany.Commit();
					fkCompanyId = fkCompany.CompanyId.Value;
				}
				else if (fkCompanyId == 0)
				{
					if (fkCompany != null)
					{
						fkCompany.Commit();
						fkCompanyId = fkCompany.CompanyId.Value;
					}
				}
	
				if (Relation.fkProduct != null)
				{
					fkProduct.Commit();
					fkProductId = fkProduct.ProductId.Value;
				}
				else if (fkProductId == 0)
				{
					if (fkProduct != null)
					{
						fkProduct.Commit();
						fkProductId = fkProduct.ProductId.Value;
					}
				}
	
				// The vendor key is stored as int? (see Properties and ColumnTypes), unlike the
				// other three keys, which are plain ints.
				if (Relation.fkDefaultVendor != null)
				{
					fkDefaultVendor.Commit();
					fkDefaultVendorId = fkDefaultVendor.VendorId.Value;
				}
				else if (fkDefaultVendorId == 0)
				{
					if (fkDefaultVendor != null)
					{
						fkDefaultVendor.Commit();
						fkDefaultVendorId = fkDefaultVendor.VendorId.Value;
					}
				}
	
				if (Relation.fkInventoryItemStatus != null)
				{
					fkInventoryItemStatus.Commit();
					fkInventoryItemStatusId = fkInventoryItemStatus.InventoryItemStatusId.Value;
				}
				else if (fkInventoryItemStatusId == 0)
				{
					if (fkInventoryItemStatus != null)
					{
						fkInventoryItemStatus.Commit();
						fkInventoryItemStatusId = fkInventoryItemStatus.InventoryItemStatusId.Value;
					}
				}
				#endregion
	
				// IsNewRecord chooses between an update and an insert. The arguments are passed
				// positionally, so their order must match the parameter lists of Update and
				// Insert.
				if (!IsNewRecord)
				{
					#region Update Record
					// Update takes the row id first to locate the record. Insert, below, takes
					// every column except the id.
					Update(InventoryItemId, fkCompanyId, fkProductId, fkDefaultVendorId, fkInventoryItemStatusId, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor, fVendorSystemPart, fUserLockVisible, fDispensingQuantity, fDispensingUnitOfMeasure, fBarcode, fModifiedById, fModifiedByAudit, fDateModified, fDispensingItem);
					#endregion
				}
				else
				{
					#region Insert Record
					// The int returned by Insert becomes this row's id. It is set directly in
					// Property, and clearing IsNewRecord makes later commits go through Update.
					Property.InventoryItemId = Insert(fkCompanyId, fkProductId, fkDefaultVendorId, fkInventoryItemStatusId, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor, fVendorSystemPart, fUserLockVisible, fDispensingQuantity, fDispensingUnitOfMeasure, fBarcode, fModifiedById, fModifiedByAudit, fDateModified, fDispensingItem);
					IsNewRecord = false;
					#endregion
				}
	
				#region Commit one-to-many and one-to-zero-or-one relations and Initializale foreign keys
				// Children are committed only after this row has been written, so InventoryItemId
				// has a value to stamp as each child's fkInventoryItemId. A child keeps its
				// pending changes when it is clean but its key now differs.
				if (Relation.tblAuditLineItems != null)
					foreach (tblAuditLineItem r in tblAuditLineItems)
					{
						r.fkInventoryItemId = InventoryItemId.Value;
						r.Commit();
					}
	
				if (Relation.tblInventoryTrackings != null)
					foreach (tblInventoryTracking r in tblInventoryTrackings)
					{
						r.fkInventoryItemId = InventoryItemId.Value;
						r.Commit();
					}
	
				if (Relation.tblJobLineItems != null)
					foreach (tblJobLineItem r in tblJobLineItems)
					{
						r.fkInventoryItemId = InventoryItemId.Value;
						r.Commit();
					}
	
				if (Relation.tblPurchaseOrderLineItems != null)
					foreach (tblPurchaseOrderLineItem r in tblPurchaseOrderLineItems)
					{
						r.fkInventoryItemId = InventoryItemId.Value;
						r.Commit();
					}
				#endregion
	
				// If a commit above throws, the flag is still reset and the changes stay pending,
				// so a later Commit retries.
				}
				catch
				{
					// The pending flag is restored so the failed changes are not lost. `throw;`
					// rethrows the original exception unchanged.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}
			#endregion
	
			/// <summary>
			/// Gives the type of each column in the same order as the Properties fields, with 38
			/// entries. Entry 3 is int? to match the nullable vendor key, and entries 34 and 36 are
			/// nullable to match fModifiedById and fDateModified.
			/// </summary>
			static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int), typeof(int), typeof(int?), typeof(int), typeof(decimal), typeof(decimal), typeof(string), typeof(string), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(string), typeof(decimal), typeof(string), typeof(decimal), typeof(bool), typeof(bool), typeof(bool), typeof(decimal), typeof(decimal), typeof(bool), typeof(decimal), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(decimal), typeof(string), typeof(string), typeof(int?), typeof(bool), typeof(long?), typeof(bool) };
   
   			#region Column Properties
			/// <summary>
			/// Holds the raw column values behind this row. Items and BindingListItems are
			/// [NonSerialized], so a serialized copy carries only the column data. Defaults are 0,
			/// false or empty, and the ids start as null.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized] public List<tblInventoryItem> Items = null;
				[NonSerialized] public BindingListView<tblInventoryItem> BindingListItems = null;
				public int? InventoryItemId = null;
				public int fkCompanyId = 0;
				public int fkProductId = 0;
				public int? fkDefaultVendorId = null;
				public int fkInventoryItemStatusId = 0;
				public decimal fMyCost = 0;
				public decimal fMyPrice = 0;
				public string fCostCalculationMethod = string.Empty;
				public string fPriceCalculationMethod = string.Empty;
				public decimal fQuantityOnHand = 0;
				public decimal fMinimumQuantityReorderPoint = 0;
				public decimal fMaximumQuantityOnHandAllowed = 0;
				public decimal fAverageCost = 0;
				public decimal fReferenceCost = 0;
				public decimal fReferencePrice = 0;
				public decimal fMinimumPurchaseQuantity = 0;
				public string fPurchaseUnitOfMeasure = string.Empty;
				public decimal fMinimumSellQuantity = 0;
				public string fSellUnitOfMeasure = string.Empty;
				public decimal fNumberOfSellUnitsPerPurchaseUnit = 0;
				public bool fTaxOnSell = false;
				public bool fTaxOnBuy = false;
				public bool fDeleted = false;
				public decimal fSuggestedQuantityReorderPoint = 0;
				public decimal fSuggestedMaxQuantityOnHand = 0;
				public bool fUserLocked = false;
				public decimal fCaseQuantity = 0;
				public bool fMinMaxLockedByVendor = false;
				public bool fMinPurchaseQtyLockedByVendor = false;
				public bool fVendorSystemPart = false;
				public bool fUserLockVisible = false;
				public decimal fDispensingQuantity = 0;
				public string fDispensingUnitOfMeasure = string.Empty;
				public string fBarcode = string.Empty;
				public int? fModifiedById = null;
				public bool fModifiedByAudit = false;
				public long? fDateModified = null;
				public bool fDispensingItem = false;
			}
			#endregion
	
			#region Column Relations
			/// <summary>
			/// Holds related rows that have already been loaded or attached. A null entry means the
			/// relation was never touched, and Commit then skips it both in its dirty check and in
			/// its cascade.
			/// </summary>
			[Serializable]
			private class Relations
			{
				public List<tblAuditLineItem> tblAuditLineItems = null;
				public List<tblInventoryTracking> tblInventoryTrackings = null;
				public List<tblJobLineItem> tblJobLineItems = null;
				public List<tblPurchaseOrderLineItem> tblPurchaseOrderLineItems = null;
				public tblCompany fkCompany = null;
				public tblProduct fkProduct = null;
				public tblVendor fkDefaultVendor = null;
				public tblInventoryItemStatus fkInventoryItemStatus = null;
			}
			#endregion
	
			/// <summary>
			/// Query filter with every field nullable and defaulting to null, so a caller sets only
			/// the columns it filters on. tblInventoryItemStatus.tblInventoryItems, for example,
			/// sets only fkInventoryItemStatusId.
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
				public string fBarcode = null;
				public int? fModifiedById = null;
				public bool? fModifiedByAudit = null;
				public long? fDateModified = null;
				public bool? fDispensingItem = null;
			}
		}
	}
}

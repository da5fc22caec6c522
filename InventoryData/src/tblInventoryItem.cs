/*
 * Wraps one inventory item record as a change-tracked model. Scalar values live in a private
 * Properties holder, and related records are cached in a private Relations holder. Each public
 * setter writes through to the holder, raises NeedsCommit when the value differs and fires
 * OnPropertyChanged. Relation getters load on first read through the Manager's Select and
 * SelectOne calls and keep the result in the Relations holder for later reads. The static Select
 * runs the table query, fills instances straight into the holders without the setters, chains them
 * through Next and returns them as a list with NeedsCommit cleared, while a constructed instance
 * starts with IsNewRecord and NeedsCommit both true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MVC;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblInventoryItem : Model, ItblInventoryItem
        {
            /// <summary>
            /// The key is the one property whose setter also moves IsNewRecord: a non-null id marks
            /// the record as existing, and null marks it new again. For example, setting 42 on a
            /// freshly constructed item flips IsNewRecord from true to false, and setting null
            /// afterwards flips it back to true.
            /// </summary>
            public int? InventoryItemId
            {
                get { return Property.InventoryItemId; }
                set { if (Property.InventoryItemId != value) NeedsCommit = true; Property.InventoryItemId = value; if (value != null) IsNewRecord = false; else IsNewRecord = true; this.OnPropertyChanged("InventoryItemId"); }
            }
            public int fkCompanyId
            {
                get { return Property.fkCompanyId; }
                // Same pattern as every scalar property below, except that a cached company whose
                // id no longer matches the key is dropped. NeedsCommit is only ever raised
                // here, never cleared, so setting a field back to its old value leaves the record
                // dirty. The change notice fires even when nothing changed.
                set { if (Property.fkCompanyId != value) NeedsCommit = true; Property.fkCompanyId = value; if (Relation.fkCompany != null && (Relation.fkCompany.CompanyId ?? 0) != value) Relation.fkCompany = null; this.OnPropertyChanged("fkCompanyId"); }
            }
            public int fkProductId
            {
                get { return Property.fkProductId; }
                // Changing the product key leaves any product already cached by the fkProduct
                // getter in place, unlike fkCompanyId, so a read of fkProduct after this setter
                // can still return the product for the previous key.
                set { if (Property.fkProductId != value) NeedsCommit = true; Property.fkProductId = value; this.OnPropertyChanged("fkProductId"); }
            }
            public int? fkDefaultVendorId
            {
                get { return Property.fkDefaultVendorId; }
                // The comparison uses lifted nullable equality: null against 5 counts as a change,
                // and null against null does not, so clearing an already empty vendor key leaves
                // NeedsCommit untouched.
                set { if (Property.fkDefaultVendorId != value) NeedsCommit = true; Property.fkDefaultVendorId = value; this.OnPropertyChanged("fkDefaultVendorId"); }
            }
            public int fkInventoryItemStatusId
            {
                get { return Property.fkInventoryItemStatusId; }
                set { if (Property.fkInventoryItemStatusId != value) NeedsCommit = true; Property.fkInventoryItemStatusId = value; this.OnPropertyChanged("fkInventoryItemStatusId"); }
            }
            public decimal fMyCost
            {
                get { return Property.fMyCost; }
                // Decimal equality ignores scale, so writing 1.00 over a stored 1.0 does not raise
                // NeedsCommit. The new value with its two decimal places is still stored, and the
                // change notice still fires.
                set { if (Property.fMyCost != value) NeedsCommit = true; Property.fMyCost = value; this.OnPropertyChanged("fMyCost"); }
            }
            public decimal fMyPrice
            {
                get { return Property.fMyPrice; }
                set { if (Property.fMyPrice != value) NeedsCommit = true; Property.fMyPrice = value; this.OnPropertyChanged("fMyPrice"); }
            }
            public string fCostCalculationMethod
            {
                get { return Property.fCostCalculationMethod; }
                // String inequality compares contents, not references. Null and "" count as
                // different, so replacing a null method with an empty string marks the record
                // dirty.
                set { if (Property.fCostCalculationMethod != value) NeedsCommit = true; Property.fCostCalculationMethod = value; this.OnPropertyChanged("fCostCalculationMethod"); }
            }
            public string fPriceCalculationMethod
            {
                get { return Property.fPriceCalculationMethod; }
                set { if (Property.fPriceCalculationMethod != value) NeedsCommit = true; Property.fPriceCalculationMethod = value; this.OnPropertyChanged("fPriceCalculationMethod"); }
            }
            public decimal fQuantityOnHand
            {
                get { return Property.fQuantityOnHand; }
                set { if (Property.fQuantityOnHand != value) NeedsCommit = true; Property.fQuantityOnHand = value; this.OnPropertyChanged("fQuantityOnHand"); }
            }
            public decimal fMinimumQuantityReorderPoint
            {
                get { return Property.fMinimumQuantityReorderPoint; }
                set { if (Property.fMinimumQuantityReorderPoint != value) NeedsCommit = true; Property.fMinimumQuantityReorderPoint = value; this.OnPropertyChanged("fMinimumQuantityReorderPoint"); }
            }
            public decimal fMaximumQuantityOnHandAllowed
            {
                get { return Property.fMaximumQuantityOnHandAllowed; }
                set { if (Property.fMaximumQuantityOnHandAllowed != value) NeedsCommit = true; Property.fMaximumQuantityOnHandAllowed = value; this.OnPropertyChanged("fMaximumQuantityOnHandAllowed"); }
            }
            public decimal fAverageCost
            {
                get { return Property.fAverageCost; }
                set { if (Property.fAverageCost != value) NeedsCommit = true; Property.fAverageCost = value; this.OnPropertyChanged("fAverageCost"); }
            }
            public decimal fReferenceCost
            {
                get { return Property.fReferenceCost; }
                set { if (Property.fReferenceCost != value) NeedsCommit = true; Property.fReferenceCost = value; this.OnPropertyChanged("fReferenceCost"); }
            }
            public decimal fReferencePrice
            {
                get { return Property.fReferencePrice; }
                set { if (Property.fReferencePrice != value) NeedsCommit = true; Property.fReferencePrice = value; this.OnPropertyChanged("fReferencePrice"); }
            }
            public decimal fMinimumPurchaseQuantity
            {
                get { return Property.fMinimumPurchaseQuantity; }
                set { if (Property.fMinimumPurchaseQuantity != value) NeedsCommit = true; Property.fMinimumPurchaseQuantity = value; this.OnPropertyChanged("fMinimumPurchaseQuantity"); }
            }
            public string fPurchaseUnitOfMeasure
            {
                get { return Property.fPurchaseUnitOfMeasure; }
                set { if (Property.fPurchaseUnitOfMeasure != value) NeedsCommit = true; Property.fPurchaseUnitOfMeasure = value; this.OnPropertyChanged("fPurchaseUnitOfMeasure"); }
            }
            public decimal fMinimumSellQuantity
            {
                get { return Property.fMinimumSellQuantity; }
                set { if (Property.fMinimumSellQuantity != value) NeedsCommit = true; Property.fMinimumSellQuantity = value; this.OnPropertyChanged("fMinimumSellQuantity"); }
            }
            public string fSellUnitOfMeasure
            {
                get { return Property.fSellUnitOfMeasure; }
                set { if (Property.fSellUnitOfMeasure != value) NeedsCommit = true; Property.fSellUnitOfMeasure = value; this.OnPropertyChanged("fSellUnitOfMeasure"); }
            }
            public decimal fNumberOfSellUnitsPerPurchaseUnit
            {
                get { return Property.fNumberOfSellUnitsPerPurchaseUnit; }
                set { if (Property.fNumberOfSellUnitsPerPurchaseUnit != value) NeedsCommit = true; Property.fNumberOfSellUnitsPerPurchaseUnit = value; this.OnPropertyChanged("fNumberOfSellUnitsPerPurchaseUnit"); }
            }
            public bool fTaxOnSell
            {
                get { return Property.fTaxOnSell; }
                set { if (Property.fTaxOnSell != value) NeedsCommit = true; Property.fTaxOnSell = value; this.OnPropertyChanged("fTaxOnSell"); }
            }
            public bool fTaxOnBuy
            {
                get { return Property.fTaxOnBuy; }
                set { if (Property.fTaxOnBuy != value) NeedsCommit = true; Property.fTaxOnBuy = value; this.OnPropertyChanged("fTaxOnBuy"); }
            }
            public bool fDeleted
            {
                get { return Property.fDeleted; }
                set { if (Property.fDeleted != value) NeedsCommit = true; Property.fDeleted = value; this.OnPropertyChanged("fDeleted"); }
            }
            public decimal fSuggestedQuantityReorderPoint
            {
                get { return Property.fSuggestedQuantityReorderPoint; }
                set { if (Property.fSuggestedQuantityReorderPoint != value) NeedsCommit = true; Property.fSuggestedQuantityReorderPoint = value; this.OnPropertyChanged("fSuggestedQuantityReorderPoint"); }
            }
            public decimal fSuggestedMaxQuantityOnHand
            {
                get { return Property.fSuggestedMaxQuantityOnHand; }
                set { if (Property.fSuggestedMaxQuantityOnHand != value) NeedsCommit = true; Property.fSuggestedMaxQuantityOnHand = value; this.OnPropertyChanged("fSuggestedMaxQuantityOnHand"); }
            }
            public bool fUserLocked
            {
                get { return Property.fUserLocked; }
                set { if (Property.fUserLocked != value) NeedsCommit = true; Property.fUserLocked = value; this.OnPropertyChanged("fUserLocked"); }
            }
            public decimal fCaseQuantity
            {
                get { return Property.fCaseQuantity; }
                set { if (Property.fCaseQuantity != value) NeedsCommit = true; Property.fCaseQuantity = value; this.OnPropertyChanged("fCaseQuantity"); }
            }
            public bool fMinMaxLockedByVendor
            {
                get { return Property.fMinMaxLockedByVendor; }
                set { if (Property.fMinMaxLockedByVendor != value) NeedsCommit = true; Property.fMinMaxLockedByVendor = value; this.OnPropertyChanged("fMinMaxLockedByVendor"); }
            }
            public bool fMinPurchaseQtyLockedByVendor
            {
                get { return Property.fMinPurchaseQtyLockedByVendor; }
                set { if (Property.fMinPurchaseQtyLockedByVendor != value) NeedsCommit = true; Property.fMinPurchaseQtyLockedByVendor = value; this.OnPropertyChanged("fMinPurchaseQtyLockedByVendor"); }
            }
            public bool fVendorSystemPart
            {
                get { return Property.fVendorSystemPart; }
                set { if (Property.fVendorSystemPart != value) NeedsCommit = true; Property.fVendorSystemPart = value; this.OnPropertyChanged("fVendorSystemPart"); }
            }
            public bool fUserLockVisible
            {
                get { return Property.fUserLockVisible; }
                set { if (Property.fUserLockVisible != value) NeedsCommit = true; Property.fUserLockVisible = value; this.OnPropertyChanged("fUserLockVisible"); }
            }
            public decimal fDispensingQuantity
            {
                get { return Property.fDispensingQuantity; }
                set { if (Property.fDispensingQuantity != value) NeedsCommit = true; Property.fDispensingQuantity = value; this.OnPropertyChanged("fDispensingQuantity"); }
            }
            public string fDispensingUnitOfMeasure
            {
                get { return Property.fDispensingUnitOfMeasure; }
                set { if (Property.fDispensingUnitOfMeasure != value) NeedsCommit = true; Property.fDispensingUnitOfMeasure = value; this.OnPropertyChanged("fDispensingUnitOfMeasure"); }
            }
            public string fBarcode
            {
                get { return Property.fBarcode; }
                set { if (Property.fBarcode != value) NeedsCommit = true; Property.fBarcode = value; this.OnPropertyChanged("fBarcode"); }
            }
            public int? fModifiedById
            {
                get { return Property.fModifiedById; }
                // Nullable like fkDefaultVendorId, so assigning null over a stored id counts as a
                // change, and null over null does not.
                set { if (Property.fModifiedById != value) NeedsCommit = true; Property.fModifiedById = value; this.OnPropertyChanged("fModifiedById"); }
            }
            public bool fModifiedByAudit
            {
                get { return Property.fModifiedByAudit; }
                set { if (Property.fModifiedByAudit != value) NeedsCommit = true; Property.fModifiedByAudit = value; this.OnPropertyChanged("fModifiedByAudit"); }
            }
            public long? fDateModified
            {
                get { return Property.fDateModified; }
                set { if (Property.fDateModified != value) NeedsCommit = true; Property.fDateModified = value; this.OnPropertyChanged("fDateModified"); }
            }
            public bool fDispensingItem
            {
                get { return Property.fDispensingItem; }
                set { if (Property.fDispensingItem != value) NeedsCommit = true; Property.fDispensingItem = value; this.OnPropertyChanged("fDispensingItem"); }
            }
            /// <summary>
            /// Write-only helper that takes the key from a company object. It raises NeedsCommit
            /// before checking anything, so a call that then throws still leaves the record marked
            /// dirty. A null company, or one whose CompanyId is null, throws a plain
            /// System.Exception. Otherwise the key goes through the fkCompanyId setter, which also
            /// drops a cached company with a different id.
            /// </summary>
            public tblCompany Set_fkCompanyId { set { NeedsCommit = true; if (value != null && value.CompanyId != null) this.fkCompanyId = (int)value.CompanyId; else throw new System.Exception("Assignment of Null Foreign Key"); } }
            /// <summary>
            /// Same contract as the company helper, but the key goes through the fkProductId
            /// setter, which leaves a cached product untouched.
            /// </summary>
            public tblProduct Set_fkProductId { set { NeedsCommit = true; if (value != null && value.ProductId != null) this.fkProductId = (int)value.ProductId; else throw new System.Exception("Assignment of Null Foreign Key"); } }
            /// <summary>
            /// The fkDefaultVendorId property itself accepts null, but this helper refuses a vendor
            /// without an id and throws instead of clearing the key.
            /// </summary>
            public tblVendor Set_fkDefaultVendorId { set { NeedsCommit = true; if (value != null && value.VendorId != null) this.fkDefaultVendorId = (int)value.VendorId; else throw new System.Exception("Assignment of Null Foreign Key"); } }
            /// <summary>
            /// Same checks for the status key: a status object without an id throws rather than
            /// resetting the key to 0.
            /// </summary>
            public tblInventoryItemStatus Set_fkInventoryItemStatusId { set { NeedsCommit = true; if (value != null && value.InventoryItemStatusId != null) this.fkInventoryItemStatusId = (int)value.InventoryItemStatusId; else throw new System.Exception("Assignment of Null Foreign Key"); } }
            /// <summary>
            /// Lazily loads the audit line items whose fkInventoryItemId equals this item's key and
            /// caches the list in the Relations holder. Later reads return that same list object,
            /// so adds and removes made on it persist in memory. If the key is still null, an empty
            /// list is cached instead, and this getter does not query again on later reads, even
            /// after the key is set.
            /// </summary>
            public List<tblAuditLineItem> tblAuditLineItems
            {
                get { if (Relation.tblAuditLineItems != null) return Relation.tblAuditLineItems; else { if (InventoryItemId != null) { Relation.tblAuditLineItems = Manager.tblAuditLineItem.Select(new tblAuditLineItem.SelectParams() { fkInventoryItemId = this.InventoryItemId }); } else { Relation.tblAuditLineItems = new List<tblAuditLineItem>(); } return Relation.tblAuditLineItems; } }
            }
            /// <summary>
            /// Same lazy, cached load for inventory tracking rows keyed on fkInventoryItemId. For a
            /// keyless item, the cached empty list is what every later read returns from this
            /// instance.
            /// </summary>
            public List<tblInventoryTracking> tblInventoryTrackings
            {
                get { if (Relation.tblInventoryTrackings != null) return Relation.tblInventoryTrackings; else { if (InventoryItemId != null) { Relation.tblInventoryTrackings = Manager.tblInventoryTracking.Select(new tblInventoryTracking.SelectParams() { fkInventoryItemId = this.InventoryItemId }); } else { Relation.tblInventoryTrackings = new List<tblInventoryTracking>(); } return Relation.tblInventoryTrackings; } }
            }
            /// <summary>
            /// Same pattern for job line items: one query on first read, filtered only by
            /// fkInventoryItemId.
            /// </summary>
            public List<tblJobLineItem> tblJobLineItems
            {
                get { if (Relation.tblJobLineItems != null) return Relation.tblJobLineItems; else { if (InventoryItemId != null) { Relation.tblJobLineItems = Manager.tblJobLineItem.Select(new tblJobLineItem.SelectParams() { fkInventoryItemId = this.InventoryItemId }); } else { Relation.tblJobLineItems = new List<tblJobLineItem>(); } return Relation.tblJobLineItems; } }
            }
            /// <summary>
            /// Same pattern for purchase order line items. Each read hands back the one cached list
            /// object rather than a new list.
            /// </summary>
            public List<tblPurchaseOrderLineItem> tblPurchaseOrderLineItems
            {
                get { if (Relation.tblPurchaseOrderLineItems != null) return Relation.tblPurchaseOrderLineItems; else { if (InventoryItemId != null) { Relation.tblPurchaseOrderLineItems = Manager.tblPurchaseOrderLineItem.Select(new tblPurchaseOrderLineItem.SelectParams() { fkInventoryItemId = this.InventoryItemId }); } else { Relation.tblPurchaseOrderLineItems = new List<tblPurchaseOrderLineItem>(); } return Relation.tblPurchaseOrderLineItems; } }
            }
            /// <summary>
            /// On first read with a nonzero key, the getter loads the company via SelectOne and
            /// caches it. With key 0 it caches a new blank tblCompany instead, so that case never
            /// yields null. If that blank company's CompanyId is null and fkCompanyId is later set
            /// to 5, the key setter reads the id as 0, sees it differs from 5 and drops the blank
            /// one, so the next read loads company 5.
            /// </summary>
            public tblCompany fkCompany
            {
                get { if (Relation.fkCompany != null) return Relation.fkCompany; else { if (fkCompanyId != 0) { Relation.fkCompany = Manager.tblCompany.SelectOne(fkCompanyId); } else { Relation.fkCompany = new tblCompany(); } return Relation.fkCompany; } }
                // Caches the given company first, then derives the key from it. A company with id
                // 7 sets fkCompanyId to 7, and since the cached company's id now matches, the key
                // setter keeps it. A company whose id is null sets the key to 0, which also
                // matches because a null id reads as 0. The value must not be null, since
                // CompanyId is read from it.
                set { if (Relation.fkCompany != value) NeedsCommit = true; Relation.fkCompany = value; if (value.CompanyId != null) { if (this.fkCompanyId != (int)value.CompanyId) NeedsCommit = true; this.fkCompanyId = (int)value.CompanyId; } else { this.fkCompanyId = 0; } }
            }
            public tblProduct fkProduct
            {
                // Same lazy load for the product, with a blank tblProduct cached for key 0. The
                // fkProductId setter does not touch this cache, so it is replaced only through the
                // fkProduct setter.
                get { if (Relation.fkProduct != null) return Relation.fkProduct; else { if (fkProductId != 0) { Relation.fkProduct = Manager.tblProduct.SelectOne(fkProductId); } else { Relation.fkProduct = new tblProduct(); } return Relation.fkProduct; } }
                // Sets the cache, then the key. A product with a null ProductId sets fkProductId
                // to 0 while that product stays cached, so the getter returns it and not a blank
                // one.
                set { if (Relation.fkProduct != value) NeedsCommit = true; Relation.fkProduct = value; if (value.ProductId != null) { if (this.fkProductId != (int)value.ProductId) NeedsCommit = true; this.fkProductId = (int)value.ProductId; } else { this.fkProductId = 0; } }
            }
            public tblVendor fkDefaultVendor
            {
                // The vendor key is nullable, so there is no blank fallback. With no key, the
                // getter returns whatever is cached, which may be null. With a key, it calls
                // SelectOne with the unwrapped value and caches the result.
                get { if (Relation.fkDefaultVendor != null) return Relation.fkDefaultVendor; else { if (fkDefaultVendorId != null) { Relation.fkDefaultVendor = Manager.tblVendor.SelectOne(fkDefaultVendorId.Value); } return Relation.fkDefaultVendor; } }
                // The key is copied straight from VendorId without a null check. Assigning a
                // vendor whose VendorId is null therefore clears fkDefaultVendorId rather than
                // throwing or writing 0. The vendor object itself must not be null.
                set { if (Relation.fkDefaultVendor != value) NeedsCommit = true; Relation.fkDefaultVendor = value; if (this.fkDefaultVendorId != value.VendorId) NeedsCommit = true; this.fkDefaultVendorId = value.VendorId; }
            }
            public tblInventoryItemStatus fkInventoryItemStatus
            {
                // Same lazy load as the company, with a blank tblInventoryItemStatus cached for
                // key 0.
                get { if (Relation.fkInventoryItemStatus != null) return Relation.fkInventoryItemStatus; else { if (fkInventoryItemStatusId != 0) { Relation.fkInventoryItemStatus = Manager.tblInventoryItemStatus.SelectOne(fkInventoryItemStatusId); } else { Relation.fkInventoryItemStatus = new tblInventoryItemStatus(); } return Relation.fkInventoryItemStatus; } }
                // Mirrors the company setter: the key comes from InventoryItemStatusId, or is 0
                // when that id is null. The status stays cached either way, because
                // fkInventoryItemStatusId's setter does not clear it.
                set { if (Relation.fkInventoryItemStatus != value) NeedsCommit = true; Relation.fkInventoryItemStatus = value; if (value.InventoryItemStatusId != null) { if (this.fkInventoryItemStatusId != (int)value.InventoryItemStatusId) NeedsCommit = true; this.fkInventoryItemStatusId = (int)value.InventoryItemStatusId; } else { this.fkInventoryItemStatusId = 0; } }
            }
            /// <summary>
            /// Starts true for constructed instances. Select sets it to false for loaded rows, and
            /// the InventoryItemId setter keeps it in line with whether a key is present.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Public dirty flag, true from construction. Setters, the Set_ helpers and relation
            /// assignments raise it; within this class, Select is where it is set back to false.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Link that Select uses to chain instances while reading rows. Select leaves the links
            /// in place, so each returned item still points at the one after it in result order,
            /// and the last points at null.
            /// </summary>
            public tblInventoryItem Next = null;
            /// <summary>
            /// Backing store for every scalar column. The setters, the optional-parameter
            /// constructor and Select all write here, but the constructor and Select bypass
            /// NeedsCommit and the change notices.
            /// </summary>
            private tblInventoryItem.Properties Property = new tblInventoryItem.Properties();
            /// <summary>
            /// Per-instance cache of related objects and child lists, filled by the relation
            /// getters and setters.
            /// </summary>
            private tblInventoryItem.Relations Relation = new tblInventoryItem.Relations();
            private bool Committing = false;
            /// <summary>
            /// A call with no arguments binds to this constructor rather than to the
            /// optional-parameter overload. Property therefore keeps whatever defaults its own type
            /// gives, not the "" and 0 defaults listed below.
            /// </summary>
            public tblInventoryItem()
            {
            }
            /// <summary>
            /// Fills every column except InventoryItemId directly into Property, so no change
            /// notices fire, IsNewRecord stays true and NeedsCommit stays at its initial true. Any
            /// subset of named arguments can be given. For example, new
            /// tblInventoryItem(fkProductId: 3, fMyPrice: 9.5m) leaves the other numbers at 0, the
            /// booleans false and the strings "".
            /// </summary>
            public tblInventoryItem(int fkCompanyId = 0, int fkProductId = 0, int? fkDefaultVendorId = null, int fkInventoryItemStatusId = 0, decimal fMyCost = 0, decimal fMyPrice = 0, string fCostCalculationMethod = "", string fPriceCalculationMethod = "", decimal fQuantityOnHand = 0, decimal fMinimumQuantityReorderPoint = 0, decimal fMaximumQuantityOnHandAllowed = 0, decimal fAverageCost = 0, decimal fReferenceCost = 0, decimal fReferencePrice = 0, decimal fMinimumPurchaseQuantity = 0, string fPurchaseUnitOfMeasure = "", decimal fMinimumSellQuantity = 0, string fSellUnitOfMeasure = "", decimal fNumberOfSellUnitsPerPurchaseUnit = 0, bool fTaxOnSell = false, bool fTaxOnBuy = false, bool fDeleted = false, decimal fSuggestedQuantityReorderPoint = 0, decimal fSuggestedMaxQuantityOnHand = 0, bool fUserLocked = false, decimal fCaseQuantity = 0, bool fMinMaxLockedByVendor = false, bool fMinPurchaseQtyLockedByVendor = false, bool fVendorSystemPart = false, bool fUserLockVisible = false, decimal fDispensingQuantity = 0, string fDispensingUnitOfMeasure = "", string fBarcode = "", int? fModifiedById = null, bool fModifiedByAudit = false, long? fDateModified = null, bool fDispensingItem = false)
            {
                Property.fkCompanyId = fkCompanyId;
                Property.fkProductId = fkProductId;
                Property.fkDefaultVendorId = fkDefaultVendorId;
                Property.fkInventoryItemStatusId = fkInventoryItemStatusId;
                Property.fMyCost = fMyCost;
                Property.fMyPrice = fMyPrice;
                Property.fCostCalculationMethod = fCostCalculationMethod;
                Property.fPriceCalculationMethod = fPriceCalculationMethod;
                Property.fQuantityOnHand = fQuantityOnHand;
                Property.fMinimumQuantityReorderPoint = fMinimumQuantityReorderPoint;
                Property.fMaximumQuantityOnHandAllowed = fMaximumQuantityOnHandAllowed;
                Property.fAverageCost = fAverageCost;
                Property.fReferenceCost = fReferenceCost;
                Property.fReferencePrice = fReferencePrice;
                Property.fMinimumPurchaseQuantity = fMinimumPurchaseQuantity;
                Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
                Property.fMinimumSellQuantity = fMinimumSellQuantity;
                Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
                Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
                Property.fTaxOnSell = fTaxOnSell;
                Property.fTaxOnBuy = fTaxOnBuy;
                Property.fDeleted = fDeleted;
                Property.fSuggestedQuantityReorderPoint = fSuggestedQuantityReorderPoint;
                Property.fSuggestedMaxQuantityOnHand = fSuggestedMaxQuantityOnHand;
                Property.fUserLocked = fUserLocked;
                Property.fCaseQuantity = fCaseQuantity;
                Property.fMinMaxLockedByVendor = fMinMaxLockedByVendor;
                Property.fMinPurchaseQtyLockedByVendor = fMinPurchaseQtyLockedByVendor;
                Property.fVendorSystemPart = fVendorSystemPart;
                Property.fUserLockVisible = fUserLockVisible;
                Property.fDispensingQuantity = fDispensingQuantity;
                Property.fDispensingUnitOfMeasure = fDispensingUnitOfMeasure;
                Property.fBarcode = fBarcode;
                Property.fModifiedById = fModifiedById;
                Property.fModifiedByAudit = fModifiedByAudit;
                Property.fDateModified = fDateModified;
                Property.fDispensingItem = fDispensingItem;
            }

            /// <summary>
            /// Returns the rows matching the given parameters as a list of loaded, clean instances.
            /// Every SelectParams field is passed to the query, nulls included, and how a null
            /// filter acts is decided by SelectQuery and Manager.Select. An empty result gives an
            /// empty list, never null.
            /// </summary>
            public static List<tblInventoryItem> Select(tblInventoryItem.SelectParams sp)
            {
                // Copies each filter into a local. The array below passes them positionally: 38
                // values from InventoryItemId to fDispensingItem, in the same order the row reader
                // uses for cells 0 to 37.
                int? InventoryItemId = sp.InventoryItemId;
                int? fkCompanyId = sp.fkCompanyId;
                int? fkProductId = sp.fkProductId;
                int? fkDefaultVendorId = sp.fkDefaultVendorId;
                int? fkInventoryItemStatusId = sp.fkInventoryItemStatusId;
                decimal? fMyCost = sp.fMyCost;
                decimal? fMyPrice = sp.fMyPrice;
                string fCostCalculationMethod = sp.fCostCalculationMethod;
                string fPriceCalculationMethod = sp.fPriceCalculationMethod;
                decimal? fQuantityOnHand = sp.fQuantityOnHand;
                decimal? fMinimumQuantityReorderPoint = sp.fMinimumQuantityReorderPoint;
                decimal? fMaximumQuantityOnHandAllowed = sp.fMaximumQuantityOnHandAllowed;
                decimal? fAverageCost = sp.fAverageCost;
                decimal? fReferenceCost = sp.fReferenceCost;
                decimal? fReferencePrice = sp.fReferencePrice;
                decimal? fMinimumPurchaseQuantity = sp.fMinimumPurchaseQuantity;
                string fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
                decimal? fMinimumSellQuantity = sp.fMinimumSellQuantity;
                string fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
                decimal? fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
                bool? fTaxOnSell = sp.fTaxOnSell;
                bool? fTaxOnBuy = sp.fTaxOnBuy;
                bool? fDeleted = sp.fDeleted;
                decimal? fSuggestedQuantityReorderPoint = sp.fSuggestedQuantityReorderPoint;
                decimal? fSuggestedMaxQuantityOnHand = sp.fSuggestedMaxQuantityOnHand;
                bool? fUserLocked = sp.fUserLocked;
                decimal? fCaseQuantity = sp.fCaseQuantity;
                bool? fMinMaxLockedByVendor = sp.fMinMaxLockedByVendor;
                bool? fMinPurchaseQtyLockedByVendor = sp.fMinPurchaseQtyLockedByVendor;
                bool? fVendorSystemPart = sp.fVendorSystemPart;
                bool? fUserLockVisible = sp.fUserLockVisible;
                decimal? fDispensingQuantity = sp.fDispensingQuantity;
                string fDispensingUnitOfMeasure = sp.fDispensingUnitOfMeasure;
                string fBarcode = sp.fBarcode;
                int? fModifiedById = sp.fModifiedById;
                bool? fModifiedByAudit = sp.fModifiedByAudit;
                long? fDateModified = sp.fDateModified;
                bool? fDispensingItem = sp.fDispensingItem;
                // Each returned object[] is one row of 38 cells, so the loop variable named Column
                // holds a whole row.
                List<object[]> Scheme = Manager.Select(Manager.tblInventoryItem.SelectQuery, Manager.tblInventoryItem.ColumnTypes, new object[] { InventoryItemId, fkCompanyId, fkProductId, fkDefaultVendorId, fkInventoryItemStatusId, fMyCost, fMyPrice, fCostCalculationMethod, fPriceCalculationMethod, fQuantityOnHand, fMinimumQuantityReorderPoint, fMaximumQuantityOnHandAllowed, fAverageCost, fReferenceCost, fReferencePrice, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fMinimumSellQuantity, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fTaxOnSell, fTaxOnBuy, fDeleted, fSuggestedQuantityReorderPoint, fSuggestedMaxQuantityOnHand, fUserLocked, fCaseQuantity, fMinMaxLockedByVendor, fMinPurchaseQtyLockedByVendor, fVendorSystemPart, fUserLockVisible, fDispensingQuantity, fDispensingUnitOfMeasure, fBarcode, fModifiedById, fModifiedByAudit, fDateModified, fDispensingItem});
                // First and Current build a singly linked chain through Next. First stays at the
                // head, and Current advances to each new tail.
                tblInventoryItem First = null;
                tblInventoryItem Current = null;
                foreach (object[] Column in Scheme)
                {
                    // The first row creates the head, and each later row appends at Current.Next
                    // and moves Current to it. For three rows the chain is First, then second,
                    // then third, then null.
                    if (Current == null)
                    {
                        First = new tblInventoryItem();
                        Current = First;
                    }
                    else
                    {
                        Current.Next = new tblInventoryItem();
                        Current = Current.Next;
                    }
                    // Loaded rows are existing records, so IsNewRecord is cleared. Writing
                    // Property directly here skips the setters, so no change notices fire during
                    // loading.
                    Current.IsNewRecord = false;
                    // These casts are unboxing conversions: each cell must hold exactly the boxed
                    // type, such as an int in cell 0 or a decimal in cell 5, or an
                    // InvalidCastException ends the whole Select. A null cell passes only the
                    // nullable and string casts (cells 3, 7, 8, 16, 18, 32, 33, 34 and 36), while
                    // a null in any other cell throws NullReferenceException. A DBNull value is
                    // not null and fails even those casts.
                    Current.Property.InventoryItemId = (int)Column[0];
                    Current.Property.fkCompanyId = (int)Column[1];
                    Current.Property.fkProductId = (int)Column[2];
                    Current.Property.fkDefaultVendorId = (int?)Column[3];
                    Current.Property.fkInventoryItemStatusId = (int)Column[4];
                    Current.Property.fMyCost = (decimal)Column[5];
                    Current.Property.fMyPrice = (decimal)Column[6];
                    Current.Property.fCostCalculationMethod = (string)Column[7];
                    Current.Property.fPriceCalculationMethod = (string)Column[8];
                    Current.Property.fQuantityOnHand = (decimal)Column[9];
                    Current.Property.fMinimumQuantityReorderPoint = (decimal)Column[10];
                    Current.Property.fMaximumQuantityOnHandAllowed = (decimal)Column[11];
                    Current.Property.fAverageCost = (decimal)Column[12];
                    Current.Property.fReferenceCost = (decimal)Column[13];
                    Current.Property.fReferencePrice = (decimal)Column[14];
                    Current.Property.fMinimumPurchaseQuantity = (decimal)Column[15];
                    Current.Property.fPurchaseUnitOfMeasure = (string)Column[16];
                    Current.Property.fMinimumSellQuantity = (decimal)Column[17];
                    Current.Property.fSellUnitOfMeasure = (string)Column[18];
                    Current.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)Column[19];
                    Current.Property.fTaxOnSell = (bool)Column[20];
                    Current.Property.fTaxOnBuy = (bool)Column[21];
                    Current.Property.fDeleted = (bool)Column[22];
                    Current.Property.fSuggestedQuantityReorderPoint = (decimal)Column[23];
                    Current.Property.fSuggestedMaxQuantityOnHand = (decimal)Column[24];
                    Current.Property.fUserLocked = (bool)Column[25];
                    Current.Property.fCaseQuantity = (decimal)Column[26];
                    Current.Property.fMinMaxLockedByVendor = (bool)Column[27];
                    Current.Property.fMinPurchaseQtyLockedByVendor = (bool)Column[28];
                    Current.Property.fVendorSystemPart = (bool)Column[29];
                    Current.Property.fUserLockVisible = (bool)Column[30];
                    Current.Property.fDispensingQuantity = (decimal)Column[31];
                    Current.Property.fDispensingUnitOfMeasure = (string)Column[32];
                    Current.Property.fBarcode = (string)Column[33];
                    Current.Property.fModifiedById = (int?)Column[34];
                    Current.Property.fModifiedByAudit = (bool)Column[35];
                    Current.Property.fDateModified = (long?)Column[36];
                    Current.Property.fDispensingItem = (bool)Column[37];
                }
                // The second pass walks the chain from First. It clears NeedsCommit on each item,
                // which the field initializer had left true, and copies the items into the list in
                // row order.
                List<tblInventoryItem> Results = new List<tblInventoryItem>();
                Current = First;
                while (Current != null)
                {
                    Current.NeedsCommit = false;
                    Results.Add(Current);
                    Current = Current.Next;
                }
                // Select fills no relation, so related records come from the lazy getters on first
                // read. The items also keep the Next links built above.
                return Results;
            }
        }
    }
}

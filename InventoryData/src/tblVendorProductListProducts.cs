/*
 * Maps one row of tblVendorProductListProducts onto a tracked object: a product entry on a vendor
 * product list, with its reference cost and price and its purchase and sell quantities and units.
 * The SQL templates share one placeholder scheme, with {0} as the key and {1} to {9} as the
 * columns in table order. InsertQuery is the exception: it drops the key and shifts the rest down
 * to {0} to {8}. Each property setter writes to Property, sets NeedsCommit when the value changes
 * and raises a property-changed notification. The fkVendorProductList relation loads and caches
 * the parent list on first read.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblVendorProductListProducts
        {
            /// <summary>
            /// A null argument turns its condition off, so a call with all ten arguments null
            /// matches and deletes every row of the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblVendorProductListProducts] WHERE
({0} is null OR [VendorProductListProductsId] = {0})
 AND ({1} is null OR [fkVendorProductListId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fReferenceCost] = {3})
 AND ({4} is null OR [fReferencePrice] = {4})
 AND ({5} is null OR [fMinimumPurchaseQuantity] = {5})
 AND ({6} is null OR [fPurchaseUnitOfMeasure] = {6})
 AND ({7} is null OR [fMinimumSellQuantity] = {7})
 AND ({8} is null OR [fSellUnitOfMeasure] = {8})
 AND ({9} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {9})
";

            /// <summary>
            /// The key column is not inserted; {0} is fkVendorProductListId and {8} is
            /// fNumberOfSellUnitsPerPurchaseUnit.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblVendorProductListProducts]
([fkVendorProductListId]
,[fkProductId]
,[fReferenceCost]
,[fReferencePrice]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
)
";

            /// <summary>
            /// Every column from {1} to {9} is overwritten; {0}, the key, only picks the row.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblVendorProductListProducts] SET
[fkVendorProductListId] = {1}
,[fkProductId] = {2}
,[fReferenceCost] = {3}
,[fReferencePrice] = {4}
,[fMinimumPurchaseQuantity] = {5}
,[fPurchaseUnitOfMeasure] = {6}
,[fMinimumSellQuantity] = {7}
,[fSellUnitOfMeasure] = {8}
,[fNumberOfSellUnitsPerPurchaseUnit] = {9}
WHERE
([VendorProductListProductsId] = {0})
";

            /// <summary>
            /// Filters work as in DeleteQuery; the SELECT column order fixes each value's index in
            /// a returned row.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[VendorProductListProductsId]
,[fkVendorProductListId]
,[fkProductId]
,[fReferenceCost]
,[fReferencePrice]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
FROM
[tblVendorProductListProducts]
WHERE
({0} is null OR [VendorProductListProductsId] = {0})
 AND ({1} is null OR [fkVendorProductListId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fReferenceCost] = {3})
 AND ({4} is null OR [fReferencePrice] = {4})
 AND ({5} is null OR [fMinimumPurchaseQuantity] = {5})
 AND ({6} is null OR [fPurchaseUnitOfMeasure] = {6})
 AND ({7} is null OR [fMinimumSellQuantity] = {7})
 AND ({8} is null OR [fSellUnitOfMeasure] = {8})
 AND ({9} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {9})
";

            public int? VendorProductListProductsId
            {
                get { return Property.VendorProductListProductsId; }
                set
                {
                    // NeedsCommit is only ever raised here, never cleared, and the change
                    // notification fires even when the value is the same.
                    if (Property.VendorProductListProductsId != value) NeedsCommit = true;
                    Property.VendorProductListProductsId = value;
                    // The key decides newness: setting 12 marks the object as stored, and setting
                    // null marks it as new again.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("VendorProductListProductsId");
                }
            }

            public int fkVendorProductListId
            {
                get { return Property.fkVendorProductListId; }
                set
                {
                    if (Property.fkVendorProductListId != value) NeedsCommit = true;
                    Property.fkVendorProductListId = value;
                    OnPropertyChanged("fkVendorProductListId");
                }
            }

            public int fkProductId
            {
                get { return Property.fkProductId; }
                set
                {
                    if (Property.fkProductId != value) NeedsCommit = true;
                    Property.fkProductId = value;
                    OnPropertyChanged("fkProductId");
                }
            }

            public decimal fReferenceCost
            {
                get { return Property.fReferenceCost; }
                set
                {
                    if (Property.fReferenceCost != value) NeedsCommit = true;
                    Property.fReferenceCost = value;
                    OnPropertyChanged("fReferenceCost");
                }
            }

            public decimal fReferencePrice
            {
                get { return Property.fReferencePrice; }
                set
                {
                    if (Property.fReferencePrice != value) NeedsCommit = true;
                    Property.fReferencePrice = value;
                    OnPropertyChanged("fReferencePrice");
                }
            }

            public decimal fMinimumPurchaseQuantity
            {
                get { return Property.fMinimumPurchaseQuantity; }
                set
                {
                    if (Property.fMinimumPurchaseQuantity != value) NeedsCommit = true;
                    Property.fMinimumPurchaseQuantity = value;
                    OnPropertyChanged("fMinimumPurchaseQuantity");
                }
            }

            public string fPurchaseUnitOfMeasure
            {
                get { return Property.fPurchaseUnitOfMeasure; }
                set
                {
                    // String != compares text, so assigning an equal string held in a different
                    // instance does not mark the row for commit.
                    if (Property.fPurchaseUnitOfMeasure != value) NeedsCommit = true;
                    Property.fPurchaseUnitOfMeasure = value;
                    OnPropertyChanged("fPurchaseUnitOfMeasure");
                }
            }

            public decimal fMinimumSellQuantity
            {
                get { return Property.fMinimumSellQuantity; }
                set
                {
                    if (Property.fMinimumSellQuantity != value) NeedsCommit = true;
                    Property.fMinimumSellQuantity = value;
                    OnPropertyChanged("fMinimumSellQuantity");
                }
            }

            public string fSellUnitOfMeasure
            {
                get { return Property.fSellUnitOfMeasure; }
                set
                {
                    if (Property.fSellUnitOfMeasure != value) NeedsCommit = true;
                    Property.fSellUnitOfMeasure = value;
                    OnPropertyChanged("fSellUnitOfMeasure");
                }
            }

            public decimal fNumberOfSellUnitsPerPurchaseUnit
            {
                get { return Property.fNumberOfSellUnitsPerPurchaseUnit; }
                set
                {
                    if (Property.fNumberOfSellUnitsPerPurchaseUnit != value) NeedsCommit = true;
                    Property.fNumberOfSellUnitsPerPurchaseUnit = value;
                    OnPropertyChanged("fNumberOfSellUnitsPerPurchaseUnit");
                }
            }

            /// <summary>
            /// Parent list of this entry, read from and written to Relation alongside
            /// fkVendorProductListId.
            /// </summary>
            public tblVendorProductList fkVendorProductList
            {
                get
                {
                    // Once cached, the object is returned as is, even if fkVendorProductListId has
                    // changed since.
                    if (Relation.fkVendorProductList != null) return Relation.fkVendorProductList;
                    // An id of 0, the int default, is taken as no parent, so an empty
                    // tblVendorProductList is cached without a query; any other id loads that list
                    // through SelectOne.
                    if (fkVendorProductListId != default(int)) Relation.fkVendorProductList = tblVendorProductList.SelectOne(fkVendorProductListId); else Relation.fkVendorProductList = new tblVendorProductList();
                    return Relation.fkVendorProductList;
                }
                set
                {
                    // Assigning a different object marks the row for commit even when it carries
                    // the same list id.
                    if (Relation.fkVendorProductList != value) NeedsCommit = true;
                    Relation.fkVendorProductList = value;
                    // A parent with an id copies it into fkVendorProductListId, whose setter also
                    // raises its notification; a parent without one resets the foreign key to 0.
                    if (value.VendorProductListId.HasValue)
                    {
                        // Sets NeedsCommit before the assignment; the fkVendorProductListId setter
                        // would also set it for the same change.
                        if (fkVendorProductListId != value.VendorProductListId.Value) NeedsCommit = true;
                        fkVendorProductListId = value.VendorProductListId.Value;
                    }
                    else fkVendorProductListId = 0;
                }
            }
        }
    }
}

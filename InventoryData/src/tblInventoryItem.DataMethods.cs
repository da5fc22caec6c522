/*
 * Maps inventory item rows between the database and tblInventoryItem objects through the shared
 * Manager helpers. SelectFirst, SelectWithQuery and SelectOne send a 38-slot positional filter
 * array to Manager.Select, together with SelectQuery or a caller's query and ColumnTypes. They
 * turn each returned row into an object by index and link the objects through Next, and
 * SelectWithQuery then copies that chain into a list. Delete first clears the audit, tracking, job
 * and purchase-order lines that refer to each affected item, fetching ids with IdsQuery when no id
 * is given, and then runs DeleteQuery. Insert and Update pass their arguments in one fixed column
 * order to InsertQuery and UpdateQuery, so the argument arrays, the queries and ColumnTypes must
 * agree position by position.
 */
namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblInventoryItem : MVC.Model, ItblInventoryItem
        {
            /// <summary>
            /// Returns the first row matching the given filters, with any further matching rows
            /// chained behind it through Next. Returns null when no row matches. Each argument is
            /// passed by position, so the order here must match the parameter order that
            /// SelectQuery expects.
            /// </summary>
            public static tblInventoryItem SelectFirst
            (
                int?   InventoryItemId                        = null  ,
                int?  fkCompanyId                             = null  ,
                int?  fkProductId                             = null  ,
                int?  fkDefaultVendorId                       = null  ,
                int?  fkInventoryItemStatusId                 = null  ,
                decimal?  fMyCost                             = null  ,
                decimal?  fMyPrice                            = null  ,
                string  fCostCalculationMethod                = null  ,
                string  fPriceCalculationMethod               = null  ,
                decimal?  fQuantityOnHand                     = null  ,
                decimal?  fMinimumQuantityReorderPoint        = null  ,
                decimal?  fMaximumQuantityOnHandAllowed       = null  ,
                decimal?  fAverageCost                        = null  ,
                decimal?  fReferenceCost                      = null  ,
                decimal?  fReferencePrice                     = null  ,
                decimal?  fMinimumPurchaseQuantity            = null  ,
                string  fPurchaseUnitOfMeasure                = null  ,
                decimal?  fMinimumSellQuantity                = null  ,
                string  fSellUnitOfMeasure                    = null  ,
                decimal?  fNumberOfSellUnitsPerPurchaseUnit   = null  ,
                bool?  fTaxOnSell                             = null  ,
                bool?  fTaxOnBuy                              = null  ,
                bool?  fDeleted                               = null  ,
                decimal?  fSuggestedQuantityReorderPoint      = null  ,
                decimal?  fSuggestedMaxQuantityOnHand         = null  ,
                bool?  fUserLocked                            = null  ,
                decimal?  fCaseQuantity                       = null  ,
                bool?  fMinMaxLockedByVendor                  = null  ,
                bool?  fMinPurchaseQtyLockedByVendor          = null  ,
                bool?  fVendorSystemPart                      = null  ,
                bool?  fUserLockVisible                       = null  ,
                decimal?  fDispensingQuantity                 = null  ,
                string  fDispensingUnitOfMeasure              = null  ,
                string  fBarcode                              = null  ,
                int?  fModifiedById                           = null  ,
                bool?  fModifiedByAudit                       = null  ,
                long?  fDateModified                          = null  ,
                bool?  fDispensingItem                        = null  
            )
            {
                // The value array follows the column order used by SelectQuery and ColumnTypes.
                // Adding, removing or reordering a column means changing all three together.
                var t = Manager.Select
                (
                    SelectQuery                          ,
                    ColumnTypes                          ,
                    new object []
                    {
                        InventoryItemId                      ,
                        fkCompanyId                          ,
                        fkProductId                          ,
                        fkDefaultVendorId                    ,
                        fkInventoryItemStatusId              ,
                        fMyCost                              ,
                        fMyPrice                             ,
                        fCostCalculationMethod               ,
                        fPriceCalculationMethod              ,
                        fQuantityOnHand                      ,
                        fMinimumQuantityReorderPoint         ,
                        fMaximumQuantityOnHandAllowed        ,
                        fAverageCost                         ,
                        fReferenceCost                       ,
                        fReferencePrice                      ,
                        fMinimumPurchaseQuantity             ,
                        fPurchaseUnitOfMeasure               ,
                        fMinimumSellQuantity                 ,
                        fSellUnitOfMeasure                   ,
                        fNumberOfSellUnitsPerPurchaseUnit    ,
                        fTaxOnSell                           ,
                        fTaxOnBuy                            ,
                        fDeleted                             ,
                        fSuggestedQuantityReorderPoint       ,
                        fSuggestedMaxQuantityOnHand          ,
                        fUserLocked                          ,
                        fCaseQuantity                        ,
                        fMinMaxLockedByVendor                ,
                        fMinPurchaseQtyLockedByVendor        ,
                        fVendorSystemPart                    ,
                        fUserLockVisible                     ,
                        fDispensingQuantity                  ,
                        fDispensingUnitOfMeasure             ,
                        fBarcode                             ,
                            fModifiedById                         ,
                            fModifiedByAudit                      ,
                            fDateModified                         ,
                            fDispensingItem                       
                    }
                );
                // ret keeps the head of the chain and f is the tail that new rows are appended to.
                tblInventoryItem ret = null;
                // f stays null until the first row is read, and that null test is what tells the
                // loop to create the head rather than link a new node.
                tblInventoryItem f = null;
                // Each j is one result row read by integer index, and t is walked once, so objects
                // are built in the order Manager.Select yields the rows.
                foreach (var j in t)
                {
                    // The first row becomes the head. Every later row is linked onto the previous
                    // one, so the chain keeps the order the rows come back in.
                    if (f == null)
                    {
                        // Take three rows A, B and C as an example: on the first pass A is created
                        // here, and both ret and f point at it.
                        ret = new tblInventoryItem();
                        // From here on ret is never reassigned, so it still refers to A when the
                        // loop ends, however many rows follow.
                        f = ret;
                    }
                    else
                    {
                        // On the second pass A.Next becomes a new B and f moves to B. On the third
                        // pass B.Next becomes C and f moves to C, so the chain from ret reads A,
                        // B, C.
                        f.Next = new tblInventoryItem();
                        // Moving f to the new node after linking it means each append costs the
                        // same, with no walk back from the head.
                        f = f.Next;
                    }
                    // Rows read from the database are marked as existing records.
                    f.IsNewRecord = false;                        
                    // The indexes in j follow the column order of ColumnTypes. For example, j[5]
                    // is cost and j[6] is price.
                    f.Property.InventoryItemId = (int) j[0];
                    // (int) applied to an object is an unboxing conversion. It only succeeds when
                    // the boxed value is exactly an int, so a boxed long or short here throws
                    // InvalidCastException even when the number would fit.
                    f.Property.fkCompanyId = (int) j[1];
                    // Company and product ids are read with plain int casts, so every row must
                    // carry both. The exact-type rule above applies to every int, decimal and bool
                    // cast in this block.
                    f.Property.fkProductId = (int) j[2];
                    // This is one of only three nullable casts, along with j[34] and j[36]. The
                    // other columns use non-nullable casts, so a null in any of them throws here.
                    f.Property.fkDefaultVendorId = (int?) j[3];
                    // A null status id fails here with a NullReferenceException, because unboxing
                    // null to a non-nullable value type throws. The exception leaves the method,
                    // so the caller receives no rows at all, not even the ones already built.
                    f.Property.fkInventoryItemStatusId = (int) j[4];
                    // Money values must arrive boxed as decimal. A boxed double such as 12.5 fails
                    // this unboxing cast instead of being converted.
                    f.Property.fMyCost = (decimal) j[5];
                    // Price is read independently of cost. Nothing here checks that one exceeds
                    // the other or derives either from the calculation-method strings below.
                    f.Property.fMyPrice = (decimal) j[6];
                    // String casts are reference conversions: a null element stays a null string,
                    // while any element that is not a string throws InvalidCastException.
                    f.Property.fCostCalculationMethod = (string) j[7];
                    // The calculation-method text is copied as returned. No value is checked
                    // against a fixed set here, and no trimming or case change happens.
                    f.Property.fPriceCalculationMethod = (string) j[8];
                    // Quantities are decimals, so fractional stock such as 2.5 units is held
                    // exactly, with no rounding as a floating-point type would bring.
                    f.Property.fQuantityOnHand = (decimal) j[9];
                    // The reorder point and the maximum on hand are copied as stored. A row with a
                    // reorder point of 10 and a maximum of 5 is mapped just the same, because no
                    // check relates the two.
                    f.Property.fMinimumQuantityReorderPoint = (decimal) j[10];
                    f.Property.fMaximumQuantityOnHandAllowed = (decimal) j[11];
                    // Average cost is taken from the row as is. It is not recomputed here from
                    // cost, quantity or any other column.
                    f.Property.fAverageCost = (decimal) j[12];
                    f.Property.fReferenceCost = (decimal) j[13];
                    f.Property.fReferencePrice = (decimal) j[14];
                    // The minimum purchase quantity and the purchase unit on the next line are
                    // read as separate values. This method does not combine them.
                    f.Property.fMinimumPurchaseQuantity = (decimal) j[15];
                    f.Property.fPurchaseUnitOfMeasure = (string) j[16];
                    // The minimum sell quantity is read independently of the minimum purchase
                    // quantity. No conversion between purchase and sell units happens while
                    // mapping.
                    f.Property.fMinimumSellQuantity = (decimal) j[17];
                    f.Property.fSellUnitOfMeasure = (string) j[18];
                    // This ratio is copied as stored. Nothing here checks that it is positive or
                    // recomputes it from the purchase and sell units, so a stored 0 arrives as 0.
                    f.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal) j[19];
                    // The flags read from j[20] to j[30] use plain bool casts. Each must come back
                    // as a boxed bool, never as null or as an integer such as 0 or 1.
                    f.Property.fTaxOnSell = (bool) j[20];
                    f.Property.fTaxOnBuy = (bool) j[21];
                    // Rows with fDeleted set are still mapped and linked here like any other row.
                    // Any exclusion of such rows has to come from the filter arguments or from the
                    // query itself.
                    f.Property.fDeleted = (bool) j[22];
                    // The suggested reorder point and suggested maximum are kept apart from the
                    // values in j[10] and j[11]. Neither pair overwrites the other while mapping.
                    f.Property.fSuggestedQuantityReorderPoint = (decimal) j[23];
                    f.Property.fSuggestedMaxQuantityOnHand = (decimal) j[24];
                    // fUserLocked is only copied here. It does not stop this method from reading
                    // or linking the row.
                    f.Property.fUserLocked = (bool) j[25];
                    // Case quantity is a decimal like the other quantities, so a case size such as
                    // 12 arrives as 12m and must be boxed as decimal.
                    f.Property.fCaseQuantity = (decimal) j[26];
                    // The two vendor-lock flags on this line and the next are independent bools.
                    // Both must be present in every row.
                    f.Property.fMinMaxLockedByVendor = (bool) j[27];
                    f.Property.fMinPurchaseQtyLockedByVendor = (bool) j[28];
                    // fVendorSystemPart and fUserLockVisible on the next line follow the same
                    // non-nullable bool rule as the other flags.
                    f.Property.fVendorSystemPart = (bool) j[29];
                    f.Property.fUserLockVisible = (bool) j[30];
                    // The dispensing quantity and the dispensing unit on the next line are read
                    // separately from the sell quantity and unit above, with no conversion between
                    // them.
                    f.Property.fDispensingQuantity = (decimal) j[31];
                    f.Property.fDispensingUnitOfMeasure = (string) j[32];
                    // The barcode is kept exactly as returned. No trimming, padding or format
                    // check happens here, and a null stays null.
                    f.Property.fBarcode = (string) j[33];
                        // Casting to int? accepts either null or a boxed int. A boxed value of any
                        // other type still throws InvalidCastException.
                        f.Property.fModifiedById = (int?) j[34];
                        // fModifiedByAudit sits between two nullable columns but is itself read
                        // with a non-nullable cast, so it needs a real bool in every row.
                        f.Property.fModifiedByAudit = (bool) j[35];
                        // The modified date is read as a raw long?. Whatever encoding the column
                        // uses is kept as a number and is not converted to a DateTime here.
                        f.Property.fDateModified = (long?) j[36];
                        // j[37] is the highest index read, so every row must hold all 38 columns
                        // in ColumnTypes order for this object to be complete.
                        f.Property.fDispensingItem = (bool) j[37];
                }
                // Only the head has NeedsCommit cleared. Rows reached through Next keep whatever
                // value a new instance starts with.
                if(ret != null) ret.NeedsCommit = false;
                // With no rows ret is still null, so this test fails and control reaches the final
                // return.
                if(ret != null)
                    return ret;
                // Reached only when the loop never ran, so the caller gets null rather than an
                // empty object.
                return null;
            }
            /// <summary>
            /// This runs a caller-supplied query with the same positional filter values and column
            /// layout as SelectFirst. It returns the rows as a list instead of a chain, and returns
            /// an empty list when nothing matches.
            /// </summary>
            public static System.Collections.Generic.List<tblInventoryItem> SelectWithQuery
            (
                string query,
                int?   InventoryItemId                        = null  ,
                int?  fkCompanyId                             = null  ,
                int?  fkProductId                             = null  ,
                int?  fkDefaultVendorId                       = null  ,
                int?  fkInventoryItemStatusId                 = null  ,
                decimal?  fMyCost                             = null  ,
                decimal?  fMyPrice                            = null  ,
                string  fCostCalculationMethod                = null  ,
                string  fPriceCalculationMethod               = null  ,
                decimal?  fQuantityOnHand                     = null  ,
                decimal?  fMinimumQuantityReorderPoint        = null  ,
                decimal?  fMaximumQuantityOnHandAllowed       = null  ,
                decimal?  fAverageCost                        = null  ,
                decimal?  fReferenceCost                      = null  ,
                decimal?  fReferencePrice                     = null  ,
                decimal?  fMinimumPurchaseQuantity            = null  ,
                string  fPurchaseUnitOfMeasure                = null  ,
                decimal?  fMinimumSellQuantity                = null  ,
                string  fSellUnitOfMeasure                    = null  ,
                decimal?  fNumberOfSellUnitsPerPurchaseUnit   = null  ,
                bool?  fTaxOnSell                             = null  ,
                bool?  fTaxOnBuy                              = null  ,
                bool?  fDeleted                               = null  ,
                decimal?  fSuggestedQuantityReorderPoint      = null  ,
                decimal?  fSuggestedMaxQuantityOnHand         = null  ,
                bool?  fUserLocked                            = null  ,
                decimal?  fCaseQuantity                       = null  ,
                bool?  fMinMaxLockedByVendor                  = null  ,
                bool?  fMinPurchaseQtyLockedByVendor          = null  ,
                bool?  fVendorSystemPart                      = null  ,
                bool?  fUserLockVisible                       = null  ,
                decimal?  fDispensingQuantity                 = null  ,
                string  fDispensingUnitOfMeasure              = null  ,
                string  fBarcode                              = null  ,
                int?  fModifiedById                           = null  ,
                bool?  fModifiedByAudit                       = null  ,
                long?  fDateModified                          = null  ,
                bool?  fDispensingItem                        = null  
            )
            {
                // The query must return the columns in the order of ColumnTypes, because each row
                // is read by index below.
                var t = Manager.Select
                (
                    query                                ,
                    ColumnTypes                          ,
                    new object []
                    {
                        InventoryItemId                      ,
                        fkCompanyId                          ,
                        fkProductId                          ,
                        fkDefaultVendorId                    ,
                        fkInventoryItemStatusId              ,
                        fMyCost                              ,
                        fMyPrice                             ,
                        fCostCalculationMethod               ,
                        fPriceCalculationMethod              ,
                        fQuantityOnHand                      ,
                        fMinimumQuantityReorderPoint         ,
                        fMaximumQuantityOnHandAllowed        ,
                        fAverageCost                         ,
                        fReferenceCost                       ,
                        fReferencePrice                      ,
                        fMinimumPurchaseQuantity             ,
                        fPurchaseUnitOfMeasure               ,
                        fMinimumSellQuantity                 ,
                        fSellUnitOfMeasure                   ,
                        fNumberOfSellUnitsPerPurchaseUnit    ,
                        fTaxOnSell                           ,
                        fTaxOnBuy                            ,
                        fDeleted                             ,
                        fSuggestedQuantityReorderPoint       ,
                        fSuggestedMaxQuantityOnHand          ,
                        fUserLocked                          ,
                        fCaseQuantity                        ,
                        fMinMaxLockedByVendor                ,
                        fMinPurchaseQtyLockedByVendor        ,
                        fVendorSystemPart                    ,
                        fUserLockVisible                     ,
                        fDispensingQuantity                  ,
                        fDispensingUnitOfMeasure             ,
                        fBarcode                             ,
                            fModifiedById                         ,
                            fModifiedByAudit                      ,
                            fDateModified                         ,
                            fDispensingItem                       
                    }
                );
                // As in SelectFirst, ret holds the head while the chain is built. Here it is
                // reused as the walking cursor after the loop.
                tblInventoryItem ret = null;
                // f tracks the tail so that each new row can be linked on without walking the
                // chain.
                tblInventoryItem f = null;
                // The rows are built as a linked chain first and then flattened into the list
                // after the loop.
                foreach (var j in t)
                {
                    // The head is created on the first row only. An empty result leaves both
                    // variables null, and the list built below then stays empty.
                    if (f == null)
                    {
                        ret = new tblInventoryItem();
                        f = ret;
                    }
                    else
                    {
                        // Each later row is linked to the current tail before f advances, so after
                        // n rows the chain from ret holds n nodes.
                        f.Next = new tblInventoryItem();
                        f = f.Next;
                    }
                    // Every node, including the head, is marked as an existing record before any
                    // of its fields are set.
                    f.IsNewRecord = false;
                    // Nullable casts are used only for j[3], j[34] and j[36]. A null in any other
                    // column throws.
                    f.Property.InventoryItemId = (int) j[0];
                    // Because the caller writes the query, matching its result to these indexes is
                    // the caller's job. Index 0 must be the item id boxed as an int, and so on
                    // through index 37.
                    f.Property.fkCompanyId = (int) j[1];
                    f.Property.fkProductId = (int) j[2];
                    // A null default vendor comes through as a null int? here. The same null in
                    // the status id on the next line would throw instead.
                    f.Property.fkDefaultVendorId = (int?) j[3];
                    f.Property.fkInventoryItemStatusId = (int) j[4];
                    // If a custom query computes a cost column, the result must still be boxed as
                    // decimal, or this unboxing throws.
                    f.Property.fMyCost = (decimal) j[5];
                    f.Property.fMyPrice = (decimal) j[6];
                    // A custom query may return null for the string columns at j[7], j[8], j[16],
                    // j[18], j[32] and j[33], which are read with reference casts and keep a null.
                    f.Property.fCostCalculationMethod = (string) j[7];
                    f.Property.fPriceCalculationMethod = (string) j[8];
                    f.Property.fQuantityOnHand = (decimal) j[9];
                    f.Property.fMinimumQuantityReorderPoint = (decimal) j[10];
                    f.Property.fMaximumQuantityOnHandAllowed = (decimal) j[11];
                    f.Property.fAverageCost = (decimal) j[12];
                    f.Property.fReferenceCost = (decimal) j[13];
                    f.Property.fReferencePrice = (decimal) j[14];
                    f.Property.fMinimumPurchaseQuantity = (decimal) j[15];
                    // Unit-of-measure strings are copied without checks, so whatever text the
                    // custom query returns becomes the property value.
                    f.Property.fPurchaseUnitOfMeasure = (string) j[16];
                    f.Property.fMinimumSellQuantity = (decimal) j[17];
                    f.Property.fSellUnitOfMeasure = (string) j[18];
                    f.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal) j[19];
                    f.Property.fTaxOnSell = (bool) j[20];
                    f.Property.fTaxOnBuy = (bool) j[21];
                    // A query that selects deleted rows returns them as ordinary list entries. The
                    // flag is only copied.
                    f.Property.fDeleted = (bool) j[22];
                    f.Property.fSuggestedQuantityReorderPoint = (decimal) j[23];
                    f.Property.fSuggestedMaxQuantityOnHand = (decimal) j[24];
                    f.Property.fUserLocked = (bool) j[25];
                    f.Property.fCaseQuantity = (decimal) j[26];
                    f.Property.fMinMaxLockedByVendor = (bool) j[27];
                    // Bool columns computed by a custom query must come back as a boxed bool. An
                    // integer flag such as 1 fails this cast.
                    f.Property.fMinPurchaseQtyLockedByVendor = (bool) j[28];
                    f.Property.fVendorSystemPart = (bool) j[29];
                    f.Property.fUserLockVisible = (bool) j[30];
                    f.Property.fDispensingQuantity = (decimal) j[31];
                    f.Property.fDispensingUnitOfMeasure = (string) j[32];
                    f.Property.fBarcode = (string) j[33];
                        // The modifier id and the date at j[36] accept nulls, so a custom query
                        // may select NULL for them. fModifiedByAudit on the next line must still
                        // be a real bool.
                        f.Property.fModifiedById = (int?) j[34];
                        f.Property.fModifiedByAudit = (bool) j[35];
                        f.Property.fDateModified = (long?) j[36];
                        // After the last column the loop moves to the next row, and this node
                        // stays the tail until another row is linked on.
                        f.Property.fDispensingItem = (bool) j[37];
                }
                // The walk follows Next from the head, so the list order matches the row order.
                // Each row has NeedsCommit cleared as it is added.
                var result = new System.Collections.Generic.List<tblInventoryItem> ();
                // The loop uses ret itself as its cursor, so the local head reference is lost once
                // the walk ends. The list is then the caller's handle on the rows.
                for (;ret != null; ret = ret.Next)
                {
                    // SelectFirst and SelectOne clear NeedsCommit on the head only, but this loop
                    // clears it on every node it reaches.
                    ret.NeedsCommit = false;
                    // Each item keeps its Next link when added, so with two or more rows
                    // result[0].Next is the same object as result[1].
                    result.Add(ret);
                }
                // Three rows give a list with Count 3 in row order, and zero rows give Count 0.
                return result;
            }
            /// <summary>
            /// Looks up an item by its id alone. It returns null when no row has that id.
            /// </summary>
            public static tblInventoryItem SelectOne(int InventoryItemId )
            {
                // Every filter except the id is null. The array still needs all 38 positions so it
                // lines up with SelectQuery.
                var t = Manager.Select
                (
                    SelectQuery                          ,
                    ColumnTypes                          ,
                    new object []
                    {
                        InventoryItemId,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null                               ,
                        null
                    }
                );
                // ret and f play the same head and tail roles as in the other two read methods.
                tblInventoryItem ret = null;
                tblInventoryItem f = null;
                // If more than one row comes back, the extra rows are chained through Next, but
                // only the head is returned directly.
                foreach (var j in t)
                {
                    // The loop does not stop after the first row, so every row the query yields is
                    // mapped even though only the head is returned.
                    if(f == null)
                    {
                        ret = new tblInventoryItem();
                        f = ret;
                    }
                    else
                    {
                        // Any second row is linked here. A caller that reads only the returned
                        // object never sees it unless it follows Next.
                        f.Next = new tblInventoryItem();
                        f = f.Next;
                    }
                    // Marking the row as existing is what lets later code on this object treat it
                    // as loaded from storage rather than freshly created.
                    f.IsNewRecord = false;                        
                    // The column indexes are the same as in SelectFirst, and the same three
                    // nullable casts apply.
                    f.Property.InventoryItemId = (int) j[0];
                    // InventoryItemId is a non-nullable int parameter, so the id filter always
                    // carries a value and this method cannot select without one.
                    f.Property.fkCompanyId = (int) j[1];
                    f.Property.fkProductId = (int) j[2];
                    f.Property.fkDefaultVendorId = (int?) j[3];
                    // A null in a non-nullable column aborts the lookup with an exception rather
                    // than returning null. A null result therefore means only that no row matched.
                    f.Property.fkInventoryItemStatusId = (int) j[4];
                    f.Property.fMyCost = (decimal) j[5];
                    f.Property.fMyPrice = (decimal) j[6];
                    f.Property.fCostCalculationMethod = (string) j[7];
                    f.Property.fPriceCalculationMethod = (string) j[8];
                    f.Property.fQuantityOnHand = (decimal) j[9];
                    // The quantity limits are copied as stored, so an item loaded by id shows
                    // exactly the reorder point and maximum held in its row.
                    f.Property.fMinimumQuantityReorderPoint = (decimal) j[10];
                    f.Property.fMaximumQuantityOnHandAllowed = (decimal) j[11];
                    f.Property.fAverageCost = (decimal) j[12];
                    f.Property.fReferenceCost = (decimal) j[13];
                    f.Property.fReferencePrice = (decimal) j[14];
                    f.Property.fMinimumPurchaseQuantity = (decimal) j[15];
                    f.Property.fPurchaseUnitOfMeasure = (string) j[16];
                    f.Property.fMinimumSellQuantity = (decimal) j[17];
                    f.Property.fSellUnitOfMeasure = (string) j[18];
                    f.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal) j[19];
                    f.Property.fTaxOnSell = (bool) j[20];
                    f.Property.fTaxOnBuy = (bool) j[21];
                    f.Property.fDeleted = (bool) j[22];
                    f.Property.fSuggestedQuantityReorderPoint = (decimal) j[23];
                    f.Property.fSuggestedMaxQuantityOnHand = (decimal) j[24];
                    f.Property.fUserLocked = (bool) j[25];
                    f.Property.fCaseQuantity = (decimal) j[26];
                    f.Property.fMinMaxLockedByVendor = (bool) j[27];
                    f.Property.fMinPurchaseQtyLockedByVendor = (bool) j[28];
                    f.Property.fVendorSystemPart = (bool) j[29];
                    f.Property.fUserLockVisible = (bool) j[30];
                    f.Property.fDispensingQuantity = (decimal) j[31];
                    f.Property.fDispensingUnitOfMeasure = (string) j[32];
                    f.Property.fBarcode = (string) j[33];
                        // The modifier id may be null here, just as in the other two read methods.
                        f.Property.fModifiedById = (int?) j[34];
                        f.Property.fModifiedByAudit = (bool) j[35];
                        f.Property.fDateModified = (long?) j[36];
                        // Once the last column is read the node is complete, and nothing after the
                        // loop touches its fields again.
                        f.Property.fDispensingItem = (bool) j[37];
                }
                // NeedsCommit is cleared on the head only.
                if(ret != null) ret.NeedsCommit = false;

                // With zero rows ret was never assigned and stays null, which is what the caller
                // receives.
                return ret;
            }

            /// <summary>
            /// Deletes inventory items together with their dependent audit, tracking, job and
            /// purchase-order lines. The final statement takes all filters by position.
            /// </summary>
            public static int Delete
            (
                int?   InventoryItemId                        = null  ,
                int?  fkCompanyId                             = null  ,
                int?  fkProductId                             = null  ,
                int?  fkDefaultVendorId                       = null  ,
                int?  fkInventoryItemStatusId                 = null  ,
                decimal?  fMyCost                             = null  ,
                decimal?  fMyPrice                            = null  ,
                string  fCostCalculationMethod                = null  ,
                string  fPriceCalculationMethod               = null  ,
                decimal?  fQuantityOnHand                     = null  ,
                decimal?  fMinimumQuantityReorderPoint        = null  ,
                decimal?  fMaximumQuantityOnHandAllowed       = null  ,
                decimal?  fAverageCost                        = null  ,
                decimal?  fReferenceCost                      = null  ,
                decimal?  fReferencePrice                     = null  ,
                decimal?  fMinimumPurchaseQuantity            = null  ,
                string  fPurchaseUnitOfMeasure                = null  ,
                decimal?  fMinimumSellQuantity                = null  ,
                string  fSellUnitOfMeasure                    = null  ,
                decimal?  fNumberOfSellUnitsPerPurchaseUnit   = null  ,
                bool?  fTaxOnSell                             = null  ,
                bool?  fTaxOnBuy                              = null  ,
                bool?  fDeleted                               = null  ,
                decimal?  fSuggestedQuantityReorderPoint      = null  ,
                decimal?  fSuggestedMaxQuantityOnHand         = null  ,
                bool?  fUserLocked                            = null  ,
                decimal?  fCaseQuantity                       = null  ,
                bool?  fMinMaxLockedByVendor                  = null  ,
                bool?  fMinPurchaseQtyLockedByVendor          = null  ,
                bool?  fVendorSystemPart                      = null  ,
                bool?  fUserLockVisible                       = null  ,
                decimal?  fDispensingQuantity                 = null  ,
                string  fDispensingUnitOfMeasure              = null  ,
                string  fBarcode                              = null  ,
                int?  fModifiedById                           = null  ,
                bool?  fModifiedByAudit                       = null  ,
                long?  fDateModified                          = null  ,
                bool?  fDispensingItem                        = null  
            )
            {
                // When an id is given, dependent lines are removed before the item row itself.
                // This ordering means no line is left pointing at an item that no longer exists.
                if(InventoryItemId.HasValue)
                {
                    // The named argument sets only fkInventoryItemId, so every other filter of
                    // tblAuditLineItem.Delete keeps its default.
                    tblAuditLineItem.Delete(fkInventoryItemId:InventoryItemId);
                    // These four calls use only the id. The other filter arguments of this method
                    // do not narrow them, even though DeleteQuery below receives all of them.
                    tblInventoryTracking.Delete(fkInventoryItemId:InventoryItemId);
                    // The results of these dependent deletes are discarded. Only the result of the
                    // final Manager.Delete call reaches the caller.
                    tblJobLineItem.Delete(fkInventoryItemId:InventoryItemId);
                    // Purchase-order lines are the last dependents cleared before control falls
                    // through to the final DeleteQuery.
                    tblPurchaseOrderLineItem.Delete(fkInventoryItemId:InventoryItemId);
                }
                else
                {
                    // Without an id, the ids of every matching item are fetched first, so that
                    // each item's dependent lines can be removed one item at a time.
                    var ids = Manager.Select
                    (
                        IdsQuery                  ,
                        new System.Type[] { typeof(int)     },
                        new object []
                        {
                            InventoryItemId                    ,
                            fkCompanyId                        ,
                            fkProductId                        ,
                            fkDefaultVendorId                  ,
                            fkInventoryItemStatusId            ,
                            fMyCost                            ,
                            fMyPrice                           ,
                            fCostCalculationMethod             ,
                            fPriceCalculationMethod            ,
                            fQuantityOnHand                    ,
                            fMinimumQuantityReorderPoint       ,
                            fMaximumQuantityOnHandAllowed      ,
                            fAverageCost                       ,
                            fReferenceCost                     ,
                            fReferencePrice                    ,
                            fMinimumPurchaseQuantity           ,
                            fPurchaseUnitOfMeasure             ,
                            fMinimumSellQuantity               ,
                            fSellUnitOfMeasure                 ,
                            fNumberOfSellUnitsPerPurchaseUnit  ,
                            fTaxOnSell                         ,
                            fTaxOnBuy                          ,
                            fDeleted                           ,
                            fSuggestedQuantityReorderPoint     ,
                            fSuggestedMaxQuantityOnHand        ,
                            fUserLocked                        ,
                            fCaseQuantity                      ,
                            fMinMaxLockedByVendor              ,
                            fMinPurchaseQtyLockedByVendor      ,
                            fVendorSystemPart                  ,
                            fUserLockVisible                   ,
                            fDispensingQuantity                ,
                            fDispensingUnitOfMeasure           ,
                            fBarcode                           ,
                                fModifiedById                          ,
                                fModifiedByAudit                       ,
                                fDateModified                          ,
                                fDispensingItem                        
                        }
                    );
                    // Each recursive call passes an id, so it takes the branch above. The
                    // recursion is therefore only one level deep.
                    foreach (var d in ids)
                    {
                        // IdsQuery was run with a one-element type array holding int, so d[0] is
                        // the only column and is unboxed as an int.
                        int id = (int)d[0];
                        // Each recursive call also runs DeleteQuery for its own id, so matching
                        // items are removed one at a time inside this loop. For example, if the
                        // filters match items 7 and 9, item 7's lines and row go first, then item
                        // 9's, and the final DeleteQuery below runs once more with the original
                        // filters. Only that last call's result is returned, and an empty id list
                        // skips the loop but still reaches it.
                        tblInventoryItem.Delete(InventoryItemId: id);
                    }
                }
                // This statement runs in both branches with the original filter values. Its return
                // value is passed back to the caller.
                return Manager.Delete
                (
                    DeleteQuery                          ,
                    new object []
                    {
                        InventoryItemId                      ,
                        fkCompanyId                          ,
                        fkProductId                          ,
                        fkDefaultVendorId                    ,
                        fkInventoryItemStatusId              ,
                        fMyCost                              ,
                        fMyPrice                             ,
                        fCostCalculationMethod               ,
                        fPriceCalculationMethod              ,
                        fQuantityOnHand                      ,
                        fMinimumQuantityReorderPoint         ,
                        fMaximumQuantityOnHandAllowed        ,
                        fAverageCost                         ,
                        fReferenceCost                       ,
                        fReferencePrice                      ,
                        fMinimumPurchaseQuantity             ,
                        fPurchaseUnitOfMeasure               ,
                        fMinimumSellQuantity                 ,
                        fSellUnitOfMeasure                   ,
                        fNumberOfSellUnitsPerPurchaseUnit    ,
                        fTaxOnSell                           ,
                        fTaxOnBuy                            ,
                        fDeleted                             ,
                        fSuggestedQuantityReorderPoint       ,
                        fSuggestedMaxQuantityOnHand          ,
                        fUserLocked                          ,
                        fCaseQuantity                        ,
                        fMinMaxLockedByVendor                ,
                        fMinPurchaseQtyLockedByVendor        ,
                        fVendorSystemPart                    ,
                        fUserLockVisible                     ,
                        fDispensingQuantity                  ,
                        fDispensingUnitOfMeasure             ,
                        fBarcode                             ,
                            fModifiedById                         ,
                            fModifiedByAudit                      ,
                            fDateModified                         ,
                            fDispensingItem                       
                    }
                );
            }

            /// <summary>
            /// There is no id parameter, so the array starts at company id. Its order must match
            /// the placeholders in InsertQuery. The return value is whatever Manager.Insert
            /// produces.
            /// </summary>
            public static int Insert
            (
                int?   fkCompanyId                            = null  ,
                int?  fkProductId                             = null  ,
                int?  fkDefaultVendorId                       = null  ,
                int?  fkInventoryItemStatusId                 = null  ,
                decimal?  fMyCost                             = null  ,
                decimal?  fMyPrice                            = null  ,
                string  fCostCalculationMethod                = null  ,
                string  fPriceCalculationMethod               = null  ,
                decimal?  fQuantityOnHand                     = null  ,
                decimal?  fMinimumQuantityReorderPoint        = null  ,
                decimal?  fMaximumQuantityOnHandAllowed       = null  ,
                decimal?  fAverageCost                        = null  ,
                decimal?  fReferenceCost                      = null  ,
                decimal?  fReferencePrice                     = null  ,
                decimal?  fMinimumPurchaseQuantity            = null  ,
                string  fPurchaseUnitOfMeasure                = null  ,
                decimal?  fMinimumSellQuantity                = null  ,
                string  fSellUnitOfMeasure                    = null  ,
                decimal?  fNumberOfSellUnitsPerPurchaseUnit   = null  ,
                bool?  fTaxOnSell                             = null  ,
                bool?  fTaxOnBuy                              = null  ,
                bool?  fDeleted                               = null  ,
                decimal?  fSuggestedQuantityReorderPoint      = null  ,
                decimal?  fSuggestedMaxQuantityOnHand         = null  ,
                bool?  fUserLocked                            = null  ,
                decimal?  fCaseQuantity                       = null  ,
                bool?  fMinMaxLockedByVendor                  = null  ,
                bool?  fMinPurchaseQtyLockedByVendor          = null  ,
                bool?  fVendorSystemPart                      = null  ,
                bool?  fUserLockVisible                       = null  ,
                decimal?  fDispensingQuantity                 = null  ,
                string  fDispensingUnitOfMeasure              = null  ,
                string  fBarcode                              = null  ,
                int?  fModifiedById                           = null  ,
                bool?  fModifiedByAudit                       = null  ,
                long?  fDateModified                          = null  ,
                bool?  fDispensingItem                        = null  
            )
            {
                // The 37 values map by position to InsertQuery. Omitting one here shifts every
                // later column.
                return Manager.Insert
                (
                    InsertQuery                          ,
                    new object []
                    {
                        fkCompanyId                          ,
                        fkProductId                          ,
                        fkDefaultVendorId                    ,
                        fkInventoryItemStatusId              ,
                        fMyCost                              ,
                        fMyPrice                             ,
                        fCostCalculationMethod               ,
                        fPriceCalculationMethod              ,
                        fQuantityOnHand                      ,
                        fMinimumQuantityReorderPoint         ,
                        fMaximumQuantityOnHandAllowed        ,
                        fAverageCost                         ,
                        fReferenceCost                       ,
                        fReferencePrice                      ,
                        fMinimumPurchaseQuantity             ,
                        fPurchaseUnitOfMeasure               ,
                        fMinimumSellQuantity                 ,
                        fSellUnitOfMeasure                   ,
                        fNumberOfSellUnitsPerPurchaseUnit    ,
                        fTaxOnSell                           ,
                        fTaxOnBuy                            ,
                        fDeleted                             ,
                        fSuggestedQuantityReorderPoint       ,
                        fSuggestedMaxQuantityOnHand          ,
                        fUserLocked                          ,
                        fCaseQuantity                        ,
                        fMinMaxLockedByVendor                ,
                        fMinPurchaseQtyLockedByVendor        ,
                        fVendorSystemPart                    ,
                        fUserLockVisible                     ,
                        fDispensingQuantity                  ,
                        fDispensingUnitOfMeasure             ,
                        fBarcode                             ,
                            fModifiedById                         ,
                            fModifiedByAudit                      ,
                            fDateModified                         ,
                            fDispensingItem                       
                    }
                );
            }
            /// <summary>
            /// Sends the id and every field, by position, to UpdateQuery. How null arguments are
            /// treated depends on UpdateQuery and Manager.Update.
            /// </summary>
            public static int Update
            (
                int?   InventoryItemId                        = null  ,
                int?  fkCompanyId                             = null  ,
                int?  fkProductId                             = null  ,
                int?  fkDefaultVendorId                       = null  ,
                int?  fkInventoryItemStatusId                 = null  ,
                decimal?  fMyCost                             = null  ,
                decimal?  fMyPrice                            = null  ,
                string  fCostCalculationMethod                = null  ,
                string  fPriceCalculationMethod               = null  ,
                decimal?  fQuantityOnHand                     = null  ,
                decimal?  fMinimumQuantityReorderPoint        = null  ,
                decimal?  fMaximumQuantityOnHandAllowed       = null  ,
                decimal?  fAverageCost                        = null  ,
                decimal?  fReferenceCost                      = null  ,
                decimal?  fReferencePrice                     = null  ,
                decimal?  fMinimumPurchaseQuantity            = null  ,
                string  fPurchaseUnitOfMeasure                = null  ,
                decimal?  fMinimumSellQuantity                = null  ,
                string  fSellUnitOfMeasure                    = null  ,
                decimal?  fNumberOfSellUnitsPerPurchaseUnit   = null  ,
                bool?  fTaxOnSell                             = null  ,
                bool?  fTaxOnBuy                              = null  ,
                bool?  fDeleted                               = null  ,
                decimal?  fSuggestedQuantityReorderPoint      = null  ,
                decimal?  fSuggestedMaxQuantityOnHand         = null  ,
                bool?  fUserLocked                            = null  ,
                decimal?  fCaseQuantity                       = null  ,
                bool?  fMinMaxLockedByVendor                  = null  ,
                bool?  fMinPurchaseQtyLockedByVendor          = null  ,
                bool?  fVendorSystemPart                      = null  ,
                bool?  fUserLockVisible                       = null  ,
                decimal?  fDispensingQuantity                 = null  ,
                string  fDispensingUnitOfMeasure              = null  ,
                string  fBarcode                              = null  ,
                int?  fModifiedById                           = null  ,
                bool?  fModifiedByAudit                       = null  ,
                long?  fDateModified                          = null  ,
                bool?  fDispensingItem                        = null  
            )
            {
                // The id comes first, followed by the fields in the same order as Insert. Changing
                // this order requires the same change to UpdateQuery.
                return Manager.Update
                (
                    UpdateQuery                          ,
                    new object []
                    {
                        InventoryItemId                      ,
                        fkCompanyId                          ,
                        fkProductId                          ,
                        fkDefaultVendorId                    ,
                        fkInventoryItemStatusId              ,
                        fMyCost                              ,
                        fMyPrice                             ,
                        fCostCalculationMethod               ,
                        fPriceCalculationMethod              ,
                        fQuantityOnHand                      ,
                        fMinimumQuantityReorderPoint         ,
                        fMaximumQuantityOnHandAllowed        ,
                        fAverageCost                         ,
                        fReferenceCost                       ,
                        fReferencePrice                      ,
                        fMinimumPurchaseQuantity             ,
                        fPurchaseUnitOfMeasure               ,
                        fMinimumSellQuantity                 ,
                        fSellUnitOfMeasure                   ,
                        fNumberOfSellUnitsPerPurchaseUnit    ,
                        fTaxOnSell                           ,
                        fTaxOnBuy                            ,
                        fDeleted                             ,
                        fSuggestedQuantityReorderPoint       ,
                        fSuggestedMaxQuantityOnHand          ,
                        fUserLocked                          ,
                        fCaseQuantity                        ,
                        fMinMaxLockedByVendor                ,
                        fMinPurchaseQtyLockedByVendor        ,
                        fVendorSystemPart                    ,
                        fUserLockVisible                     ,
                        fDispensingQuantity                  ,
                        fDispensingUnitOfMeasure             ,
                        fBarcode                             ,
                            fModifiedById                         ,
                            fModifiedByAudit                      ,
                            fDateModified                         ,
                            fDispensingItem                       
                    }
                );
            }
        }
    }
}

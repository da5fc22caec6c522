/*
 * Builds filtered searches over employee and inventory-item records by pairing fixed SQL text with
 * an argument array passed to Manager.Select. The SQL's WHERE clause holds one numbered
 * placeholder per output column, and the argument array has the same length and order. A null
 * argument turns its filter off, so leaving every argument null returns every joined row. For
 * employees, each returned row becomes a SearchEmployees object chained through Next: SelectFirst
 * hands back the head of that chain, while SelectWithQuery and Select walk it into a List. The
 * count methods reuse the same joins and filters wrapped in COUNT(*), and the inventory-item class
 * supplies the same pair of queries over a five-table join.
 */
using System;

using System.Collections.Generic;



using System.Data;

using Equin.ApplicationFramework;



namespace InventoryData
{
    public partial class Manager {

        /// <summary>
        /// Each instance carries one search row and can also hold a collection of rows. Items
        /// creates its list on first read. BindingListItems wraps that same list in a
        /// BindingListView on first read. Both are then cached in Property, so later reads return
        /// the same objects. Reading BindingListItems first still works, because it reads Items and
        /// so forces the list into existence.
        /// </summary>
        public class SearchEmployees : MVC.Model, ISearchEmployees { public List<SearchEmployees> Items { get { if (Property.Items == null) Property.Items = new List<SearchEmployees>(); return Property.Items; } } public BindingListView<SearchEmployees> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SearchEmployees>(Items); return Property.BindingListItems; } } 
            /// <summary>
            /// All column values live in one private Properties instance, and the public properties
            /// only forward to it. Properties is Serializable but the list and view are
            /// NonSerialized, so a serialized copy keeps only the column values. After
            /// deserialization those two fields are null, and the lazy getters recreate them on
            /// first read. String columns start as string.Empty rather than null.
            /// </summary>
            private Properties Property = new Properties(); [Serializable] private class Properties {[NonSerialized] public List<SearchEmployees> Items; [NonSerialized] public BindingListView<SearchEmployees> BindingListItems; public Int32 fkCompanyId; public Int32 EmployeeId; public String fEmployeeNumber = string.Empty; public String fContactFirstName = string.Empty; public String fContactLastName = string.Empty; public String fLoginName = string.Empty; public String fLoginPassword = string.Empty; public String fEmployeeStatusDescription = string.Empty; public String fEmployeeTypeDescription = string.Empty;}
            /// <summary>
            /// Each property below reads or writes the matching Properties field with no
            /// validation. A null assigned to a string property is stored as null, despite the
            /// string.Empty defaults.
            /// </summary>
            public int fkCompanyId { get { return Property.fkCompanyId; } set { Property.fkCompanyId = value; } }
            public int EmployeeId { get { return Property.EmployeeId; } set { Property.EmployeeId = value; } }
            public string fEmployeeNumber { get { return Property.fEmployeeNumber; } set { Property.fEmployeeNumber = value; } }
            public string fContactFirstName { get { return Property.fContactFirstName; } set { Property.fContactFirstName = value; } }
            public string fContactLastName { get { return Property.fContactLastName; } set { Property.fContactLastName = value; } }
            public string fLoginName { get { return Property.fLoginName; } set { Property.fLoginName = value; } }
            public string fLoginPassword { get { return Property.fLoginPassword; } set { Property.fLoginPassword = value; } }
            public string fEmployeeStatusDescription { get { return Property.fEmployeeStatusDescription; } set { Property.fEmployeeStatusDescription = value; } }
            public string fEmployeeTypeDescription { get { return Property.fEmployeeTypeDescription; } set { Property.fEmployeeTypeDescription = value; } }

            /// <summary>
            /// Link to the next row of the same query result. The select methods build a singly
            /// linked chain through it in row order, and it stays null on the last row and on
            /// objects built by hand.
            /// </summary>
            public SearchEmployees Next = null;

            /// <summary>
            /// With both constructors present, new SearchEmployees() binds to this parameterless
            /// one, because C# prefers the candidate that needs no default arguments filled in; the
            /// Properties field defaults then apply.
            /// </summary>
            public SearchEmployees() { }

            /// <summary>
            /// Sets every column at once. Omitted strings become an empty string, not null, and
            /// omitted ids become 0. Next is left null.
            /// </summary>
            public SearchEmployees(Int32 fkCompanyId = 0, Int32 EmployeeId = 0, String fEmployeeNumber = "", String fContactFirstName = "", String fContactLastName = "", String fLoginName = "", String fLoginPassword = "", String fEmployeeStatusDescription = "", String fEmployeeTypeDescription = "") {
                Property.fkCompanyId = fkCompanyId;
                Property.EmployeeId = EmployeeId;
                Property.fEmployeeNumber = fEmployeeNumber; Property.fContactFirstName = fContactFirstName; Property.fContactLastName = fContactLastName; Property.fLoginName = fLoginName; Property.fLoginPassword = fLoginPassword; Property.fEmployeeStatusDescription = fEmployeeStatusDescription; Property.fEmployeeTypeDescription = fEmployeeTypeDescription; }

            /// <summary>
            /// Type of each result column, handed to Manager.Select. Its order must match the
            /// SELECT list of SelectQuery and the v[0]..v[8] casts below, so adding, removing or
            /// reordering a column means changing all three together.
            /// </summary>
            static Type[] ColumnTypes = new Type[] { typeof(Int32), typeof(Int32), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String) };
            /// <summary>
            /// The derived table A joins each employee to its contact information, status and type
            /// with INNER JOINs, so an employee lacking a matching row in any of those tables never
            /// appears. Placeholder {n} pairs with element n of the argument array. When that value
            /// is null its "is null" test is true and the filter is skipped; otherwise the column
            /// must equal it exactly. Example: arguments (5, null, ..., null) keep only rows with
            /// fkCompanyId 5.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[fkCompanyId]
,[EmployeeId]
,[fEmployeeNumber]
,[fContactFirstName]
,[fContactLastName]
,[fLoginName]
,[fLoginPassword]
,[fEmployeeStatusDescription]
,[fEmployeeTypeDescription]
FROM
(SELECT tblEmployee.fkCompanyId, tblEmployee.EmployeeId, tblEmployee.fEmployeeNumber, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblEmployee.fLoginName, tblEmployee.fLoginPassword, tblEmployeeStatus.fEmployeeStatusDescription, tblEmployeeType.fEmployeeTypeDescription FROM tblEmployee INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId INNER JOIN tblEmployeeStatus ON tblEmployee.fkEmployeeStatusId = tblEmployeeStatus.EmployeeStatusId INNER JOIN tblEmployeeType ON tblEmployee.fkEmployeeTypeId = tblEmployeeType.EmployeeTypeId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [EmployeeId] = {1})
 AND ({2} is null OR [fEmployeeNumber] = {2})
 AND ({3} is null OR [fContactFirstName] = {3})
 AND ({4} is null OR [fContactLastName] = {4})
 AND ({5} is null OR [fLoginName] = {5})
 AND ({6} is null OR [fLoginPassword] = {6})
 AND ({7} is null OR [fEmployeeStatusDescription] = {7})
 AND ({8} is null OR [fEmployeeTypeDescription] = {8})
";
            /// <summary>
            /// Runs SelectQuery with the given filters and returns the first matching row, or null
            /// when nothing matches. The returned object is the head of the Next chain, so every
            /// further match stays reachable through Next. With two matches, Top.Next holds the
            /// second and Top.Next.Next is null.
            /// </summary>
            public static SearchEmployees SelectFirst(Int32? fkCompanyId = null, Int32? EmployeeId = null, String fEmployeeNumber = null, String fContactFirstName = null, String fContactLastName = null, String fLoginName = null, String fLoginPassword = null, String fEmployeeStatusDescription = null, String fEmployeeTypeDescription = null) {
                // The argument array must keep the order of placeholders {0}..{8}; swapping two
                // entries would apply each value to the wrong column.
                List<Object[]> r = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCompanyId, EmployeeId, fEmployeeNumber, fContactFirstName, fContactLastName, fLoginName, fLoginPassword, fEmployeeStatusDescription, fEmployeeTypeDescription });
                // Top remembers the head of the chain and Current its tail, so each new row is
                // appended without walking the chain again.
                SearchEmployees Top = null; SearchEmployees Current = null;
                foreach (Object[] v in r) {
                    // For the first row Current is still null, so the head is created; each later
                    // row hangs off the previous tail's Next.
                    if (Current == null) { Top = new SearchEmployees(); Current = Top; } else { Current.Next = new SearchEmployees(); Current = Current.Next; }
                    // The casts are positional and assume each value arrives as the ColumnTypes
                    // type in SelectQuery's column order. A value of any other runtime type makes
                    // the cast throw InvalidCastException.
                    Current.Property.fkCompanyId = (Int32)v[0];Current.Property.EmployeeId = (Int32)v[1];Current.Property.fEmployeeNumber = (String)v[2];Current.Property.fContactFirstName = (String)v[3];Current.Property.fContactLastName = (String)v[4];Current.Property.fLoginName = (String)v[5];Current.Property.fLoginPassword = (String)v[6];Current.Property.fEmployeeStatusDescription = (String)v[7];Current.Property.fEmployeeTypeDescription = (String)v[8];
                }
                // Top stays null when r is empty, so callers receive null rather than an empty
                // object and must check before use.
                if (Top != null) return Top; return null;
            }
            /// <summary>
            /// Maps rows exactly as SelectFirst does, but runs caller-supplied SQL. That SQL must
            /// return the nine columns in ColumnTypes order and use placeholders {0}..{8} for the
            /// same filters, since the argument order below is fixed. It returns a List, which is
            /// empty rather than null when nothing matches.
            /// </summary>
            public static List<SearchEmployees> SelectWithQuery(String query, Int32? fkCompanyId = null, Int32? EmployeeId = null, String fEmployeeNumber = null, String fContactFirstName = null, String fContactLastName = null, String fLoginName = null, String fLoginPassword = null, String fEmployeeStatusDescription = null, String fEmployeeTypeDescription = null)
            {
                List<Object[]> r = Manager.Select(query, ColumnTypes, new object[] { fkCompanyId, EmployeeId, fEmployeeNumber, fContactFirstName, fContactLastName, fLoginName, fLoginPassword, fEmployeeStatusDescription, fEmployeeTypeDescription });
                SearchEmployees Top = null; SearchEmployees Current = null;
                foreach (Object[] v in r)
                {
                    if (Current == null) { Top = new SearchEmployees(); Current = Top; } else { Current.Next = new SearchEmployees(); Current = Current.Next; }
                    Current.Property.fkCompanyId = (Int32)v[0];Current.Property.EmployeeId = (Int32)v[1];Current.Property.fEmployeeNumber = (String)v[2];Current.Property.fContactFirstName = (String)v[3];Current.Property.fContactLastName = (String)v[4];Current.Property.fLoginName = (String)v[5];Current.Property.fLoginPassword = (String)v[6];Current.Property.fEmployeeStatusDescription = (String)v[7];Current.Property.fEmployeeTypeDescription = (String)v[8];
                }
                // Flattens the chain into a list in row order; each element keeps its Next link,
                // so the list and the chain describe the same rows.
                List<SearchEmployees> l = new List<SearchEmployees>();
                // Advancing Top walks the chain and stops at the tail, whose Next is null. The
                // loop does not run at all when no rows came back.
                while (Top != null)
                {
                    l.Add(Top);
                    Top = Top.Next;
                }
                return l;
            }
            /// <summary>
            /// Counts over the same derived table and the same nine filters as SelectQuery, so for
            /// equal arguments it reports how many rows the select methods would map.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblEmployee.fkCompanyId, tblEmployee.EmployeeId, tblEmployee.fEmployeeNumber, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblEmployee.fLoginName, tblEmployee.fLoginPassword, tblEmployeeStatus.fEmployeeStatusDescription, tblEmployeeType.fEmployeeTypeDescription FROM tblEmployee INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId INNER JOIN tblEmployeeStatus ON tblEmployee.fkEmployeeStatusId = tblEmployeeStatus.EmployeeStatusId INNER JOIN tblEmployeeType ON tblEmployee.fkEmployeeTypeId = tblEmployeeType.EmployeeTypeId) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [EmployeeId] = {1})
 AND ({2} is null OR [fEmployeeNumber] = {2})
 AND ({3} is null OR [fContactFirstName] = {3})
 AND ({4} is null OR [fContactLastName] = {4})
 AND ({5} is null OR [fLoginName] = {5})
 AND ({6} is null OR [fLoginPassword] = {6})
 AND ({7} is null OR [fEmployeeStatusDescription] = {7})
 AND ({8} is null OR [fEmployeeTypeDescription] = {8})
";
            /// <summary>
            /// Runs GetRecordCountQuery with the same nine optional filters and returns the count,
            /// or 0 if no row comes back.
            /// </summary>
            public static Int32 GetRecordCount(Int32? fkCompanyId = null, Int32? EmployeeId = null, String fEmployeeNumber = null, String fContactFirstName = null, String fContactLastName = null, String fLoginName = null, String fLoginPassword = null, String fEmployeeStatusDescription = null, String fEmployeeTypeDescription = null)
            {
                Int32 count = 0;
                // Only one result column is expected, so a single-entry type array replaces
                // ColumnTypes.
                List<Object[]> r = Manager.Select(GetRecordCountQuery, new Type[] { typeof(Int32) }, new object[] { fkCompanyId, EmployeeId, fEmployeeNumber, fContactFirstName, fContactLastName, fLoginName, fLoginPassword, fEmployeeStatusDescription, fEmployeeTypeDescription });
                // COUNT(*) with no GROUP BY yields exactly one row, so this assignment runs once.
                // count stays 0 only when no row is returned.
                foreach (Object[] v in r) count = (Int32)v[0];
                return count;
            }
            /// <summary>
            /// The caller-supplied counting SQL must return its count as an Int32 in the first
            /// column and take the same nine placeholders in the same order.
            /// </summary>
            public static Int32 GetRecordCountWithQuery(String query, Int32? fkCompanyId = null, Int32? EmployeeId = null, String fEmployeeNumber = null, String fContactFirstName = null, String fContactLastName = null, String fLoginName = null, String fLoginPassword = null, String fEmployeeStatusDescription = null, String fEmployeeTypeDescription = null)
            {
                Int32 count = 0;
                List<Object[]> r = Manager.Select(query, new Type[] { typeof(Int32) }, new object[] { fkCompanyId, EmployeeId, fEmployeeNumber, fContactFirstName, fContactLastName, fLoginName, fLoginPassword, fEmployeeStatusDescription, fEmployeeTypeDescription });
                // If a caller query returns several rows, each pass overwrites count, so only the
                // last row's first column is returned. For example, rows 4 then 9 give 9.
                foreach (Object[] v in r) count = (Int32)v[0];
                return count;
            }
            /// <summary>
            /// Gives the same result as SelectWithQuery(SelectQuery, ...), with the filters taken
            /// from a SelectParams object. A SelectParams left at its defaults filters nothing and
            /// returns every joined employee row. A null sp throws NullReferenceException on the
            /// first field read.
            /// </summary>
            static public List<SearchEmployees> Select(SelectParams sp) { 
            // Copies each field into a local so the argument array below is built in placeholder
            // order {0}..{8}.
            Int32? fkCompanyId = sp.fkCompanyId;Int32? EmployeeId = sp.EmployeeId;String fEmployeeNumber = sp.fEmployeeNumber;String fContactFirstName = sp.fContactFirstName;String fContactLastName = sp.fContactLastName;String fLoginName = sp.fLoginName;String fLoginPassword = sp.fLoginPassword;String fEmployeeStatusDescription = sp.fEmployeeStatusDescription;String fEmployeeTypeDescription = sp.fEmployeeTypeDescription;
            // Same query, argument order and chain-building as SelectFirst; the chain is then
            // flattened instead of returned.
            List<Object[]> r = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCompanyId, EmployeeId, fEmployeeNumber, fContactFirstName, fContactLastName, fLoginName, fLoginPassword, fEmployeeStatusDescription, fEmployeeTypeDescription });
                SearchEmployees Top = null; SearchEmployees Current = null;
                foreach (Object[] v in r) {
                    if (Current == null) { Top = new SearchEmployees(); Current = Top; } else { Current.Next = new SearchEmployees(); Current = Current.Next; }
                Current.Property.fkCompanyId = (Int32)v[0];Current.Property.EmployeeId = (Int32)v[1];Current.Property.fEmployeeNumber = (String)v[2];Current.Property.fContactFirstName = (String)v[3];Current.Property.fContactLastName = (String)v[4];Current.Property.fLoginName = (String)v[5];Current.Property.fLoginPassword = (String)v[6];Current.Property.fEmployeeStatusDescription = (String)v[7];Current.Property.fEmployeeTypeDescription = (String)v[8];
            }
                // An empty result gives an empty list here, not null, unlike SelectFirst.
                List<SearchEmployees> l = new List<SearchEmployees>();
                while (Top != null) {
                    l.Add(Top);
                    Top = Top.Next;
                }
                return l;
            }

            /// <summary>
            /// Named bundle of the nine optional filters for Select. Each field left null disables
            /// its WHERE condition, so setting only fkCompanyId = 5 returns all employees of
            /// company 5.
            /// </summary>
            public class SelectParams {
                public Int32? fkCompanyId = null; public Int32? EmployeeId = null; public String fEmployeeNumber = null; public String fContactFirstName = null; public String fContactLastName = null; public String fLoginName = null; public String fLoginPassword = null; public String fEmployeeStatusDescription = null; public String fEmployeeTypeDescription = null;
            }

        }


        public partial class SearchInventoryItems : MVC.Model, ISearchInventoryItems { public List<SearchInventoryItems> Items { get { if (Property.Items == null) Property.Items = new List<SearchInventoryItems>(); return Property.Items; } } public BindingListView<SearchInventoryItems> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SearchInventoryItems>(Items); return Property.BindingListItems; } } 
            /// <summary>
            /// Like SearchEmployees, every property forwards to the Property store. VendorId is
            /// nullable because tblVendor is joined with LEFT OUTER JOIN on the item's default
            /// vendor. Items with no default vendor still come back, with a null VendorId and a
            /// null fVendorName.
            /// </summary>
            public Int32? VendorId { get { return Property.VendorId; } set { Property.VendorId = value; } }
            /// <summary>
            /// ProductId, InventoryItemId and fkCompanyId come from tables the INNER JOINs require,
            /// so every returned row has them.
            /// </summary>
            public int ProductId { get { return Property.ProductId; } set { Property.ProductId = value; } }
            public int InventoryItemId { get { return Property.InventoryItemId; } set { Property.InventoryItemId = value; } }
            public int fkCompanyId { get { return Property.fkCompanyId; } set { Property.fkCompanyId = value; } }
            /// <summary>
            /// Brand and category descriptions are reached through the product, not the inventory
            /// item, so every item of one product shows the same values.
            /// </summary>
            public string fBrandDescription { get { return Property.fBrandDescription; } set { Property.fBrandDescription = value; } }
            public string fProductCategoryDescription { get { return Property.fProductCategoryDescription; } set { Property.fProductCategoryDescription = value; } }
            /// <summary>
            /// fPartNumber and fProductDescription come from tblProduct and are shared by all items
            /// of that product, while fBarcode is stored per inventory item.
            /// </summary>
            public string fPartNumber { get { return Property.fPartNumber; } set { Property.fPartNumber = value; } }
            public string fBarcode { get { return Property.fBarcode; } set { Property.fBarcode = value; } }
            public string fProductDescription { get { return Property.fProductDescription; } set { Property.fProductDescription = value; } }
            public string fVendorName { get { return Property.fVendorName; } set { Property.fVendorName = value; } }
            /// <summary>
            /// Cost, price and quantity columns are decimals. The query filters compare them with
            /// exact equality, so a filter of 1.5 matches only that stored value, not a range.
            /// </summary>
            public decimal fMyCost { get { return Property.fMyCost; } set { Property.fMyCost = value; } }
            public decimal fMyPrice { get { return Property.fMyPrice; } set { Property.fMyPrice = value; } }
            public string fCostCalculationMethod { get { return Property.fCostCalculationMethod; } set { Property.fCostCalculationMethod = value; } }
            public string fPriceCalculationMethod { get { return Property.fPriceCalculationMethod; } set { Property.fPriceCalculationMethod = value; } }
            public decimal fQuantityOnHand { get { return Property.fQuantityOnHand; } set { Property.fQuantityOnHand = value; } }
            public decimal fMinimumQuantityReorderPoint { get { return Property.fMinimumQuantityReorderPoint; } set { Property.fMinimumQuantityReorderPoint = value; } }
            public decimal fMaximumQuantityOnHandAllowed { get { return Property.fMaximumQuantityOnHandAllowed; } set { Property.fMaximumQuantityOnHandAllowed = value; } }
            public decimal fAverageCost { get { return Property.fAverageCost; } set { Property.fAverageCost = value; } }
            /// <summary>
            /// The status text comes from tblInventoryItemStatus through an INNER JOIN, so an item
            /// whose status id has no match is excluded rather than returned with an empty
            /// description.
            /// </summary>
            public string fInventoryItemStatusDescription { get { return Property.fInventoryItemStatusDescription; } set { Property.fInventoryItemStatusDescription = value; } }
            public decimal fReferenceCost { get { return Property.fReferenceCost; } set { Property.fReferenceCost = value; } }
            public decimal fReferencePrice { get { return Property.fReferencePrice; } set { Property.fReferencePrice = value; } }
            public decimal fMinimumPurchaseQuantity { get { return Property.fMinimumPurchaseQuantity; } set { Property.fMinimumPurchaseQuantity = value; } }
            public string fPurchaseUnitOfMeasure { get { return Property.fPurchaseUnitOfMeasure; } set { Property.fPurchaseUnitOfMeasure = value; } }

            /// <summary>
            /// Joins each inventory item to its product, the product's brand and category, and the
            /// item's status with INNER JOINs, so an item missing any of these never appears; only
            /// the default vendor is an outer join. The 43 output columns, VendorId through
            /// fDispensingItem, each have a placeholder {0}..{42} in the same order, and a caller's
            /// argument array must follow that order. A non-null {0} drops vendorless items,
            /// because NULL = 7 is not true and the whole OR evaluates to false.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[VendorId]
,[ProductId]
,[InventoryItemId]
,[fkCompanyId]
,[fBrandDescription]
,[fProductCategoryDescription]
,[fPartNumber]
,[fBarcode]
,[fProductDescription]
,[fVendorName]
,[fMyCost]
,[fMyPrice]
,[fCostCalculationMethod]
,[fPriceCalculationMethod]
,[fQuantityOnHand]
,[fMinimumQuantityReorderPoint]
,[fMaximumQuantityOnHandAllowed]
,[fAverageCost]
,[fInventoryItemStatusDescription]
,[fReferenceCost]
,[fReferencePrice]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[fTaxOnSell]
,[fTaxOnBuy]
,[fDeleted]
,[fSuggestedQuantityReorderPoint]
,[fSuggestedMaxQuantityOnHand]
,[fUserLocked]
,[fCaseQuantity]
,[fMinMaxLockedByVendor]
,[fMinPurchaseQtyLockedByVendor]
,[fVendorSystemPart]
,[fUserLockVisible]
,[fDispensingQuantity]
,[fDispensingUnitOfMeasure]
,[fModifiedById]
,[fModifiedByAudit]
,[fDateModified]
,[fDispensingItem]
FROM
(SELECT tblVendor.VendorId, tblProduct.ProductId, tblInventoryItem.InventoryItemId, tblInventoryItem.fkCompanyId, tblBrand.fBrandDescription, tblProductCategory.fProductCategoryDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblVendor.fVendorName, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCostCalculationMethod, tblInventoryItem.fPriceCalculationMethod, tblInventoryItem.fQuantityOnHand, tblInventoryItem.fMinimumQuantityReorderPoint, tblInventoryItem.fMaximumQuantityOnHandAllowed, tblInventoryItem.fAverageCost, tblInventoryItemStatus.fInventoryItemStatusDescription, tblInventoryItem.fReferenceCost, tblInventoryItem.fReferencePrice, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblInventoryItem.fTaxOnSell, tblInventoryItem.fTaxOnBuy, tblInventoryItem.fDeleted, tblInventoryItem.fSuggestedQuantityReorderPoint, tblInventoryItem.fSuggestedMaxQuantityOnHand, tblInventoryItem.fUserLocked, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fVendorSystemPart, tblInventoryItem.fUserLockVisible, tblInventoryItem.fDispensingQuantity, tblInventoryItem.fDispensingUnitOfMeasure, tblInventoryItem.fModifiedById, tblInventoryItem.fModifiedByAudit, tblInventoryItem.fDateModified, tblInventoryItem.fDispensingItem FROM tblProduct INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId) A
WHERE
({0} is null OR [VendorId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [InventoryItemId] = {2})
 AND ({3} is null OR [fkCompanyId] = {3})
 AND ({4} is null OR [fBrandDescription] = {4})
 AND ({5} is null OR [fProductCategoryDescription] = {5})
 AND ({6} is null OR [fPartNumber] = {6})
 AND ({7} is null OR [fBarcode] = {7})
 AND ({8} is null OR [fProductDescription] = {8})
 AND ({9} is null OR [fVendorName] = {9})
 AND ({10} is null OR [fMyCost] = {10})
 AND ({11} is null OR [fMyPrice] = {11})
 AND ({12} is null OR [fCostCalculationMethod] = {12})
 AND ({13} is null OR [fPriceCalculationMethod] = {13})
 AND ({14} is null OR [fQuantityOnHand] = {14})
 AND ({15} is null OR [fMinimumQuantityReorderPoint] = {15})
 AND ({16} is null OR [fMaximumQuantityOnHandAllowed] = {16})
 AND ({17} is null OR [fAverageCost] = {17})
 AND ({18} is null OR [fInventoryItemStatusDescription] = {18})
 AND ({19} is null OR [fReferenceCost] = {19})
 AND ({20} is null OR [fReferencePrice] = {20})
 AND ({21} is null OR [fMinimumPurchaseQuantity] = {21})
 AND ({22} is null OR [fPurchaseUnitOfMeasure] = {22})
 AND ({23} is null OR [fMinimumSellQuantity] = {23})
 AND ({24} is null OR [fSellUnitOfMeasure] = {24})
 AND ({25} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {25})
 AND ({26} is null OR [fTaxOnSell] = {26})
 AND ({27} is null OR [fTaxOnBuy] = {27})
 AND ({28} is null OR [fDeleted] = {28})
 AND ({29} is null OR [fSuggestedQuantityReorderPoint] = {29})
 AND ({30} is null OR [fSuggestedMaxQuantityOnHand] = {30})
 AND ({31} is null OR [fUserLocked] = {31})
 AND ({32} is null OR [fCaseQuantity] = {32})
 AND ({33} is null OR [fMinMaxLockedByVendor] = {33})
 AND ({34} is null OR [fMinPurchaseQtyLockedByVendor] = {34})
 AND ({35} is null OR [fVendorSystemPart] = {35})
 AND ({36} is null OR [fUserLockVisible] = {36})
 AND ({37} is null OR [fDispensingQuantity] = {37})
 AND ({38} is null OR [fDispensingUnitOfMeasure] = {38})
 AND ({39} is null OR [fModifiedById] = {39})
 AND ({40} is null OR [fModifiedByAudit] = {40})
 AND ({41} is null OR [fDateModified] = {41})
 AND ({42} is null OR [fDispensingItem] = {42})
";

            /// <summary>
            /// Counts over the identical derived table and 43 filters as SelectQuery. A change to
            /// one query's joins or placeholder order needs the same change here, or the counts and
            /// the selected rows fall out of step.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblVendor.VendorId, tblProduct.ProductId, tblInventoryItem.InventoryItemId, tblInventoryItem.fkCompanyId, tblBrand.fBrandDescription, tblProductCategory.fProductCategoryDescription, tblProduct.fPartNumber, tblInventoryItem.fBarcode, tblProduct.fProductDescription, tblVendor.fVendorName, tblInventoryItem.fMyCost, tblInventoryItem.fMyPrice, tblInventoryItem.fCostCalculationMethod, tblInventoryItem.fPriceCalculationMethod, tblInventoryItem.fQuantityOnHand, tblInventoryItem.fMinimumQuantityReorderPoint, tblInventoryItem.fMaximumQuantityOnHandAllowed, tblInventoryItem.fAverageCost, tblInventoryItemStatus.fInventoryItemStatusDescription, tblInventoryItem.fReferenceCost, tblInventoryItem.fReferencePrice, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fNumberOfSellUnitsPerPurchaseUnit, tblInventoryItem.fTaxOnSell, tblInventoryItem.fTaxOnBuy, tblInventoryItem.fDeleted, tblInventoryItem.fSuggestedQuantityReorderPoint, tblInventoryItem.fSuggestedMaxQuantityOnHand, tblInventoryItem.fUserLocked, tblInventoryItem.fCaseQuantity, tblInventoryItem.fMinMaxLockedByVendor, tblInventoryItem.fMinPurchaseQtyLockedByVendor, tblInventoryItem.fVendorSystemPart, tblInventoryItem.fUserLockVisible, tblInventoryItem.fDispensingQuantity, tblInventoryItem.fDispensingUnitOfMeasure, tblInventoryItem.fModifiedById, tblInventoryItem.fModifiedByAudit, tblInventoryItem.fDateModified, tblInventoryItem.fDispensingItem FROM tblProduct INNER JOIN tblInventoryItem ON tblProduct.ProductId = tblInventoryItem.fkProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblInventoryItemStatus ON tblInventoryItem.fkInventoryItemStatusId = tblInventoryItemStatus.InventoryItemStatusId LEFT OUTER JOIN tblVendor ON tblInventoryItem.fkDefaultVendorId = tblVendor.VendorId) A
WHERE
({0} is null OR [VendorId] = {0})
 AND ({1} is null OR [ProductId] = {1})
 AND ({2} is null OR [InventoryItemId] = {2})
 AND ({3} is null OR [fkCompanyId] = {3})
 AND ({4} is null OR [fBrandDescription] = {4})
 AND ({5} is null OR [fProductCategoryDescription] = {5})
 AND ({6} is null OR [fPartNumber] = {6})
 AND ({7} is null OR [fBarcode] = {7})
 AND ({8} is null OR [fProductDescription] = {8})
 AND ({9} is null OR [fVendorName] = {9})
 AND ({10} is null OR [fMyCost] = {10})
 AND ({11} is null OR [fMyPrice] = {11})
 AND ({12} is null OR [fCostCalculationMethod] = {12})
 AND ({13} is null OR [fPriceCalculationMethod] = {13})
 AND ({14} is null OR [fQuantityOnHand] = {14})
 AND ({15} is null OR [fMinimumQuantityReorderPoint] = {15})
 AND ({16} is null OR [fMaximumQuantityOnHandAllowed] = {16})
 AND ({17} is null OR [fAverageCost] = {17})
 AND ({18} is null OR [fInventoryItemStatusDescription] = {18})
 AND ({19} is null OR [fReferenceCost] = {19})
 AND ({20} is null OR [fReferencePrice] = {20})
 AND ({21} is null OR [fMinimumPurchaseQuantity] = {21})
 AND ({22} is null OR [fPurchaseUnitOfMeasure] = {22})
 AND ({23} is null OR [fMinimumSellQuantity] = {23})
 AND ({24} is null OR [fSellUnitOfMeasure] = {24})
 AND ({25} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {25})
 AND ({26} is null OR [fTaxOnSell] = {26})
 AND ({27} is null OR [fTaxOnBuy] = {27})
 AND ({28} is null OR [fDeleted] = {28})
 AND ({29} is null OR [fSuggestedQuantityReorderPoint] = {29})
 AND ({30} is null OR [fSuggestedMaxQuantityOnHand] = {30})
 AND ({31} is null OR [fUserLocked] = {31})
 AND ({32} is null OR [fCaseQuantity] = {32})
 AND ({33} is null OR [fMinMaxLockedByVendor] = {33})
 AND ({34} is null OR [fMinPurchaseQtyLockedByVendor] = {34})
 AND ({35} is null OR [fVendorSystemPart] = {35})
 AND ({36} is null OR [fUserLockVisible] = {36})
 AND ({37} is null OR [fDispensingQuantity] = {37})
 AND ({38} is null OR [fDispensingUnitOfMeasure] = {38})
 AND ({39} is null OR [fModifiedById] = {39})
 AND ({40} is null OR [fModifiedByAudit] = {40})
 AND ({41} is null OR [fDateModified] = {41})
 AND ({42} is null OR [fDispensingItem] = {42})
";
        }



    }
}

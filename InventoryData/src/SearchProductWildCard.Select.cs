/*
 * Runs a parameterized search through Manager.Select and turns each returned object[] row into a
 * SearchProductWildCard by casting its nineteen columns by position into the Property fields.
 * Select takes a SelectParams bundle. SelectFirst takes optional arguments and returns only the
 * first object. SelectWithQuery runs caller-supplied query text instead of SelectQuery. All three
 * pass the same nineteen filter values in the same order and map rows identically. They link the
 * new objects through Next while reading, and then either walk that chain into a List or return
 * its head. ColumnTypes, the filter array and the record indexes must stay in step with each other
 * and with the query's columns.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    /// <summary>
    /// SYNOPSIS:  SEARCH_PRODUCT_WILD_CARD_BASE
    /// </summary>
    public partial class Manager
    {
        public partial class SearchProductWildCard : MVC.Model, ISearchProductWildCard
        {
            /// <summary>
            /// Selects records from the database that match the assigned values.
            /// </summary>
            /// <param name="sp">Containing the select filter.  Records which has the same values of will
            /// be selected.  The filter values must match those used to create the record source object.
            /// </param>
            /// <returns>Type: SearchProductWildCard. 
            /// </returns>
            public static List<SearchProductWildCard> Select(SelectParams sp)
            {
                // Copies each filter out of sp; a null sp throws NullReferenceException here.
                // Fields the caller never set are still null and are passed on as null.
                int? fkCompanyId = sp.fkCompanyId;
                int? InventoryItemId = sp.InventoryItemId;
                string fBrandDescription = sp.fBrandDescription;
                string fPartNumber = sp.fPartNumber;
                string fBarcode = sp.fBarcode;
                string fProductDescription = sp.fProductDescription;
                string fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
                string TextToSearch = sp.TextToSearch;
                bool? fDeleted = sp.fDeleted;
                decimal? fMyCost = sp.fMyCost;
                decimal? fMyPrice = sp.fMyPrice;
                decimal? fCaseQuantity = sp.fCaseQuantity;
                bool? fMinMaxLockedByVendor = sp.fMinMaxLockedByVendor;
                bool? fMinPurchaseQtyLockedByVendor = sp.fMinPurchaseQtyLockedByVendor;
                decimal? fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
                decimal? fBarcodeQty = sp.fBarcodeQty;
                bool? fVendorSystemPart = sp.fVendorSystemPart;
                string fVendorName = sp.fVendorName;
                string fInventoryItemStatusDescription = sp.fInventoryItemStatusDescription;
                // The values are positional: slot 0 is fkCompanyId and slot 18 is
                // fInventoryItemStatusDescription. SelectFirst and SelectWithQuery use this same
                // order, so reordering one array without the others shifts every filter.
                List<object[]> ql = Manager.Select(SelectQuery, ColumnTypes, new object[]  { 
                    fkCompanyId,
                    InventoryItemId,
                    fBrandDescription,
                    fPartNumber,
                    fBarcode,
                    fProductDescription,
                    fSellUnitOfMeasure,
                    TextToSearch,
                    fDeleted,
                    fMyCost,
                    fMyPrice,
                    fCaseQuantity,
                    fMinMaxLockedByVendor,
                    fMinPurchaseQtyLockedByVendor,
                    fNumberOfSellUnitsPerPurchaseUnit,
                    fBarcodeQty,
                    fVendorSystemPart,
                    fVendorName,
                    fInventoryItemStatusDescription
                });
                // First keeps the head of the chain and Curr its tail; when the query returns no
                // rows both stay null.
                SearchProductWildCard First = null;
                SearchProductWildCard Curr = null;
                // Rows are appended in the order Manager.Select returns them, so the chain and the
                // final list keep that order.
                foreach (object[] record in ql)
                {
                    // The first row becomes the head; each later row hangs off the previous tail's
                    // Next. For rows A, B and C this gives A.Next = B and B.Next = C.
                    if (Curr == null)
                    {
                        First = new SearchProductWildCard();
                        Curr = First;
                    }
                    else
                    {
                        Curr.Next = new SearchProductWildCard();
                        Curr = Curr.Next;
                    }
                    // Unboxing with (int) succeeds only when the cell holds a boxed int; a null
                    // cell throws NullReferenceException, and DBNull or any other type throws
                    // InvalidCastException, which aborts the whole select.
                    Curr.Property.fkCompanyId = (int)record[0];
                    Curr.Property.InventoryItemId = (int)record[1];
                    // A (string) cast lets a null cell through as null but throws on DBNull, so a
                    // row can overwrite the empty-string default with null.
                    Curr.Property.fBrandDescription = (string)record[2];
                    Curr.Property.fPartNumber = (string)record[3];
                    Curr.Property.fBarcode = (string)record[4];
                    Curr.Property.fProductDescription = (string)record[5];
                    Curr.Property.fSellUnitOfMeasure = (string)record[6];
                    Curr.Property.TextToSearch = (string)record[7];
                    // The bool and decimal casts follow the same exact-type rule as the int
                    // columns, so a NULL in any of these columns fails the call.
                    Curr.Property.fDeleted = (bool)record[8];
                    Curr.Property.fMyCost = (decimal)record[9];
                    Curr.Property.fMyPrice = (decimal)record[10];
                    Curr.Property.fCaseQuantity = (decimal)record[11];
                    Curr.Property.fMinMaxLockedByVendor = (bool)record[12];
                    Curr.Property.fMinPurchaseQtyLockedByVendor = (bool)record[13];
                    Curr.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)record[14];
                    Curr.Property.fBarcodeQty = (decimal)record[15];
                    Curr.Property.fVendorSystemPart = (bool)record[16];
                    Curr.Property.fVendorName = (string)record[17];
                    Curr.Property.fInventoryItemStatusDescription = (string)record[18];
                }
                // Walks the chain from the head into a list. This consumes First, which ends as
                // null. An empty result yields an empty list, not null.
                List<SearchProductWildCard> results = new List<SearchProductWildCard>();
                while (First != null)
                {
                    results.Add(First);
                    First = First.Next;
                }
                return results;
            }
            /// <summary>
            /// Takes the same nineteen filters as optional arguments, so callers can name only the
            /// ones they need; calling with none passes nineteen nulls. It still reads and links
            /// every returned row, and the rest of the rows remain reachable from the result's
            /// Next.
            /// </summary>
            public static SearchProductWildCard SelectFirst(int? fkCompanyId = default(int?), int? InventoryItemId = default(int?), string fBrandDescription = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null, string fSellUnitOfMeasure = null, string TextToSearch = null, bool? fDeleted = default(bool?), decimal? fMyCost = default(decimal?), decimal? fMyPrice = default(decimal?), decimal? fCaseQuantity = default(decimal?), bool? fMinMaxLockedByVendor = default(bool?), bool? fMinPurchaseQtyLockedByVendor = default(bool?), decimal? fNumberOfSellUnitsPerPurchaseUnit = default(decimal?), decimal? fBarcodeQty = default(decimal?), bool? fVendorSystemPart = default(bool?), string fVendorName = null, string fInventoryItemStatusDescription = null)
            {
                // This uses the same filter order as Select and SelectWithQuery, with SelectQuery
                // as the query text.
                List<object[]> ql = Manager.Select(SelectQuery, ColumnTypes, new object[] { 
                    fkCompanyId,
                    InventoryItemId,
                    fBrandDescription,
                    fPartNumber,
                    fBarcode,
                    fProductDescription,
                    fSellUnitOfMeasure,
                    TextToSearch,
                    fDeleted,
                    fMyCost,
                    fMyPrice,
                    fCaseQuantity,
                    fMinMaxLockedByVendor,
                    fMinPurchaseQtyLockedByVendor,
                    fNumberOfSellUnitsPerPurchaseUnit,
                    fBarcodeQty,
                    fVendorSystemPart,
                    fVendorName,
                    fInventoryItemStatusDescription
                });
                // The row mapping below is the same as in Select, so a column change must be
                // repeated in every method.
                SearchProductWildCard First = null;
                SearchProductWildCard Curr = null;
                foreach (object[] record in ql)
                {
                    if (Curr == null)
                    {
                        First = new SearchProductWildCard();
                        Curr = First;
                    }
                    else
                    {
                        Curr.Next = new SearchProductWildCard();
                        Curr = Curr.Next;
                    }
                    Curr.Property.fkCompanyId = (int)record[0];
                    Curr.Property.InventoryItemId = (int)record[1];
                    Curr.Property.fBrandDescription = (string)record[2];
                    Curr.Property.fPartNumber = (string)record[3];
                    Curr.Property.fBarcode = (string)record[4];
                    Curr.Property.fProductDescription = (string)record[5];
                    Curr.Property.fSellUnitOfMeasure = (string)record[6];
                    Curr.Property.TextToSearch = (string)record[7];
                    Curr.Property.fDeleted = (bool)record[8];
                    Curr.Property.fMyCost = (decimal)record[9];
                    Curr.Property.fMyPrice = (decimal)record[10];
                    Curr.Property.fCaseQuantity = (decimal)record[11];
                    Curr.Property.fMinMaxLockedByVendor = (bool)record[12];
                    Curr.Property.fMinPurchaseQtyLockedByVendor = (bool)record[13];
                    Curr.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)record[14];
                    Curr.Property.fBarcodeQty = (decimal)record[15];
                    Curr.Property.fVendorSystemPart = (bool)record[16];
                    Curr.Property.fVendorName = (string)record[17];
                    Curr.Property.fInventoryItemStatusDescription = (string)record[18];
                }
                // Returns the head of the chain, or null when no rows came back.
                if (First != null) return First;
                return null;
            }

            /// <summary>
            /// The caller's query replaces SelectQuery, but the rows are still cast by position. It
            /// must therefore return the same nineteen columns in the same order and with the types
            /// in ColumnTypes. It receives the same nineteen parameter values as the other methods.
            /// </summary>
            public static List<SearchProductWildCard> SelectWithQuery(string query, int? fkCompanyId = default(int?), int? InventoryItemId = default(int?), string fBrandDescription = null, string fPartNumber = null, string fBarcode = null, string fProductDescription = null, string fSellUnitOfMeasure = null, string TextToSearch = null, bool? fDeleted = default(bool?), decimal? fMyCost = default(decimal?), decimal? fMyPrice = default(decimal?), decimal? fCaseQuantity = default(decimal?), bool? fMinMaxLockedByVendor = default(bool?), bool? fMinPurchaseQtyLockedByVendor = default(bool?), decimal? fNumberOfSellUnitsPerPurchaseUnit = default(decimal?), decimal? fBarcodeQty = default(decimal?), bool? fVendorSystemPart = default(bool?), string fVendorName = null, string fInventoryItemStatusDescription = null)
            {
                // Only the query text differs from Select; ColumnTypes and the filter array are
                // unchanged.
                List<object[]> ql = Manager.Select(query, ColumnTypes, new object[] { 
                    fkCompanyId,
                    InventoryItemId,
                    fBrandDescription,
                    fPartNumber,
                    fBarcode,
                    fProductDescription,
                    fSellUnitOfMeasure,
                    TextToSearch,
                    fDeleted,
                    fMyCost,
                    fMyPrice,
                    fCaseQuantity,
                    fMinMaxLockedByVendor,
                    fMinPurchaseQtyLockedByVendor,
                    fNumberOfSellUnitsPerPurchaseUnit,
                    fBarcodeQty,
                    fVendorSystemPart,
                    fVendorName,
                    fInventoryItemStatusDescription
                });
                // Builds the chain exactly as Select does, so the casting rules there also apply
                // here.
                SearchProductWildCard First = null;
                SearchProductWildCard Curr = null;
                foreach (object[] record in ql)
                {
                    if (Curr == null)
                    {
                        First = new SearchProductWildCard();
                        Curr = First;
                    }
                    else
                    {
                        Curr.Next = new SearchProductWildCard();
                        Curr = Curr.Next;
                    }
                    Curr.Property.fkCompanyId = (int)record[0];
                    Curr.Property.InventoryItemId = (int)record[1];
                    Curr.Property.fBrandDescription = (string)record[2];
                    Curr.Property.fPartNumber = (string)record[3];
                    Curr.Property.fBarcode = (string)record[4];
                    Curr.Property.fProductDescription = (string)record[5];
                    Curr.Property.fSellUnitOfMeasure = (string)record[6];
                    Curr.Property.TextToSearch = (string)record[7];
                    Curr.Property.fDeleted = (bool)record[8];
                    Curr.Property.fMyCost = (decimal)record[9];
                    Curr.Property.fMyPrice = (decimal)record[10];
                    Curr.Property.fCaseQuantity = (decimal)record[11];
                    Curr.Property.fMinMaxLockedByVendor = (bool)record[12];
                    Curr.Property.fMinPurchaseQtyLockedByVendor = (bool)record[13];
                    Curr.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal)record[14];
                    Curr.Property.fBarcodeQty = (decimal)record[15];
                    Curr.Property.fVendorSystemPart = (bool)record[16];
                    Curr.Property.fVendorName = (string)record[17];
                    Curr.Property.fInventoryItemStatusDescription = (string)record[18];
                }
                // Flattens the chain in row order; with no rows the list is empty.
                List<SearchProductWildCard> results = new List<SearchProductWildCard>();
                while (First != null)
                {
                    results.Add(First);
                    First = First.Next;
                }
                return results;
            }

            /// <summary>
            /// Holds one entry per column index, and it is handed to Manager.Select with every
            /// query. Indexes 0 and 1 are int, 2 to 7 string, 8 bool, 9 to 11 decimal, 12 and 13
            /// bool, 14 and 15 decimal, 16 bool, and 17 and 18 string, which match the casts in
            /// each mapping loop. Changing a column means updating this array, all three loops and
            /// the query together.
            /// </summary>
            private static Type[] ColumnTypes = { 
                typeof(int),
                typeof(int),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(bool),
                typeof(decimal),
                typeof(decimal),
                typeof(decimal),
                typeof(bool),
                typeof(bool),
                typeof(decimal),
                typeof(decimal),
                typeof(bool),
                typeof(string),
                typeof(string),
            
            };

            /// <summary>
            /// Holds the values of one result row. The class is marked Serializable, and the two
            /// NonSerialized list fields are skipped when it is serialized, so they are not
            /// restored with it.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<SearchProductWildCard> Items;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<SearchProductWildCard> BindingListItems;
                /// <summary>
                /// These defaults hold only until a select overwrites them from the row; an object
                /// built directly keeps zeros, false and empty strings.
                /// </summary>
                public int fkCompanyId = 0;
                public int InventoryItemId = 0;
                public string fBrandDescription = string.Empty;
                public string fPartNumber = string.Empty;
                public string fBarcode = string.Empty;
                public string fProductDescription = string.Empty;
                public string fSellUnitOfMeasure = string.Empty;
                public string TextToSearch = string.Empty;
                public bool fDeleted = false;
                public decimal fMyCost = 0;
                public decimal fMyPrice = 0;
                public decimal fCaseQuantity = 0;
                public bool fMinMaxLockedByVendor = false;
                public bool fMinPurchaseQtyLockedByVendor = false;
                public decimal fNumberOfSellUnitsPerPurchaseUnit = 0;
                public decimal fBarcodeQty = 0;
                public bool fVendorSystemPart = false;
                /// <summary>
                /// Unlike the other string fields, this one starts as null rather than
                /// string.Empty, so code reading it on an unfilled object must allow for null.
                /// </summary>
                public string fVendorName = null;
                public string fInventoryItemStatusDescription = string.Empty;
            }

            /// <summary>
            /// Gives every column a nullable filter, and every field starts as null. Select copies
            /// all nineteen into the parameter array, whatever is set. Nothing here checks the
            /// values before they reach Manager.Select.
            /// </summary>
            public class SelectParams
            {
                /// <summary>
                /// The int and bool fields are nullable, so not setting a filter is passed as null
                /// rather than as 0 or false.
                /// </summary>
                public int? fkCompanyId = default(int?);
                public int? InventoryItemId = default(int?);
                public string fBrandDescription = null;
                public string fPartNumber = null;
                public string fBarcode = null;
                public string fProductDescription = null;
                public string fSellUnitOfMeasure = null;
                public string TextToSearch = null;
                public bool? fDeleted = default(bool?);
                public decimal? fMyCost = default(decimal?);
                public decimal? fMyPrice = default(decimal?);
                public decimal? fCaseQuantity = default(decimal?);
                public bool? fMinMaxLockedByVendor = default(bool?);
                public bool? fMinPurchaseQtyLockedByVendor = default(bool?);
                public decimal? fNumberOfSellUnitsPerPurchaseUnit = default(decimal?);
                public decimal? fBarcodeQty = default(decimal?);
                public bool? fVendorSystemPart = default(bool?);
                public string fVendorName = null;
                public string fInventoryItemStatusDescription = null;
            }
        }
    }
}

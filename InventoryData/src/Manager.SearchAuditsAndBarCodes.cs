/*
 * Loads audit search rows and product barcode search rows from the database into objects that a UI
 * can bind to. Each select method passes a fixed-order array of filter values to Manager.Select
 * and casts each returned row into a new object by column position. It links those objects through
 * Next as it reads and then walks the chain into a List. The barcode query joins products to
 * brands, alternate barcodes and inventory items, and each of its filters drops out when its value
 * is null, so passing no filters returns every joined row. GetRecordCount runs the same filters
 * through a COUNT(*) query, and the SelectParams classes carry the filters as an object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using MVC;

using Equin.ApplicationFramework;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class SearchAudits : Model, ISearchAudits
        {
            #region Static Methods

                #region SelectWithQuery(string query, string fAuditStatusDescription = null, string fContactFirstName = null, string fContactLastName = null, int? AuditId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalVariance = null, decimal? fTotalCountValue = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)

            /// <summary>
            /// Runs a query supplied by the caller, with the fifteen filter values in the array
            /// order shown, which must match the query's own parameter order. The query must return
            /// fifteen columns in the order read below, or the casts will fail. Each row becomes
            /// one SearchAudits, kept in row order, so three rows give a list of three whose first
            /// element links to the second and the second to the third.
            /// </summary>
            public static List<SearchAudits> SelectWithQuery(string query, string fAuditStatusDescription = null, string fContactFirstName = null, string fContactLastName = null, int? AuditId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalVariance = null, decimal? fTotalCountValue = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)
            {
                var results = Manager.Select(query, ColumnTypes, new Object[] { fAuditStatusDescription, fContactFirstName, fContactLastName, AuditId, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalVariance, fTotalCountValue, fCompletedById, fUnPostById, fDateUnPost });

                // head keeps the start of the chain built through Next, and aSearchAudits is its
                // tail. Only head is walked afterwards, so the head must never be reassigned.
                SearchAudits head = null, aSearchAudits = null;

                foreach (var result in results)
                {
                    // The tail is null only before the first row, so this branch runs once and
                    // that object becomes both head and tail.
                    if (aSearchAudits == null)
                    {
                        head = new SearchAudits();
                        aSearchAudits = head;
                    }
                    else
                    {
                        // Each later row is linked after the current tail and then becomes the
                        // tail, which keeps the rows in the order the query returned them.
                        aSearchAudits.Next = new SearchAudits();
                        aSearchAudits = aSearchAudits.Next;
                    }

                    // Columns are read by position. The strings accept null. Positions 3 to 7 and
                    // 9 to 13 unbox to non-nullable types, so those columns need a value in every
                    // row. Positions 8 and 14 use nullable casts and take null as it comes.
                    aSearchAudits.Property.fAuditStatusDescription = (string)result[0];
                    aSearchAudits.Property.fContactFirstName = (string)result[1];
                    aSearchAudits.Property.fContactLastName = (string)result[2];
                    aSearchAudits.Property.AuditId = (int)result[3];
                    aSearchAudits.Property.fkCompanyId = (int)result[4];
                    aSearchAudits.Property.fkEmployeeId = (int)result[5];
                    aSearchAudits.Property.fkAuditStatusId = (int)result[6];
                    aSearchAudits.Property.fDateCreated = (long)result[7];
                    aSearchAudits.Property.fDateClosed = (long?)result[8];
                    aSearchAudits.Property.fTotalOldQOH = (decimal)result[9];
                    aSearchAudits.Property.fTotalVariance = (decimal)result[10];
                    aSearchAudits.Property.fTotalCountValue = (decimal)result[11];
                    aSearchAudits.Property.fCompletedById = (int)result[12];
                    aSearchAudits.Property.fUnPostById = (int)result[13];
                    aSearchAudits.Property.fDateUnPost = (long?)result[14];
                }

                // Flattens the Next chain into a list for data binding. With no rows head stays
                // null, and an empty list is returned, never null.
                var retval = new List<SearchAudits>();
                while (head != null)
                {
                    retval.Add(head);
                    head = head.Next;
                }

                return retval;
            }

                #endregion

            /// <summary>
            /// Runs SelectAuditDateQuery with three values in this order: the Ticks of dt, itemId
            /// and auditStatus. Each returned row yields a SearchAudits that has only fDateClosed
            /// set. Its other fields keep their Properties defaults: 0 for the ids, empty strings,
            /// and null for fDateUnPost. With no rows the result is an empty list.
            /// </summary>
            public static List<SearchAudits> GetAuditFromInventoryItem(int itemId, int auditStatus)
            {
                // dt is read at call time, so its Ticks value at that moment is the one sent with
                // the query.
                var results = Manager.Select(SelectAuditDateQuery, ItemColumnTypes, new Object[] { dt.Ticks, itemId, auditStatus});

                SearchAudits head = null, aSearchAudits = null;

                foreach (var result in results)
                {
                    if (aSearchAudits == null)
                    {
                        head = new SearchAudits();
                        aSearchAudits = head;
                    }
                    else
                    {
                        aSearchAudits.Next = new SearchAudits();
                        aSearchAudits = aSearchAudits.Next;
                    }

                    // Only column 0 is read. The non-nullable long cast means each row needs a
                    // value there, even though the field it fills is a long?.
                    aSearchAudits.Property.fDateClosed = (long)result[0];
                }

                // The chain is flattened exactly as in SelectWithQuery, so the list keeps row
                // order and is empty rather than null when nothing matched.
                var retval = new List<SearchAudits>();
                while (head != null)
                {
                    retval.Add(head);
                    head = head.Next;
                }

                return retval;
            }

            #endregion

            #region Private Internal Class

            /// <summary>
            /// Holds every value behind one SearchAudits. The class is Serializable, but its two
            /// collection fields are NonSerialized, so they are skipped when it is serialized and
            /// come back null.
            /// </summary>
            [Serializable()]
            private class Properties
            {
                #region Persisted Properties, No RECORDCOUNT, No ORDERBY, No OFFSET, No LIMIT

                /// <summary>
                /// Each of these starts at 0 and is set only when a row is copied in, so 0 means
                /// the row has not been loaded.
                /// </summary>
                public int AuditId = 0;
                public int fkCompanyId = 0;
                public int fkEmployeeId = 0;
                public int fkAuditStatusId = 0;
                public long fDateCreated = 0;
                public decimal fTotalOldQOH = 0;
                public decimal fTotalVariance = 0;
                public decimal fTotalCountValue = 0;
                public int fCompletedById = 0;
                public int fUnPostById = 0;

                #endregion

                #region Not Persisted Properties

                /// <summary>
                /// Binding helpers, which are not part of the row data and are left out of
                /// serialization.
                /// </summary>
                [NonSerialized] public List<SearchAudits> Items = null;
                [NonSerialized] public BindingListView<SearchAudits> BindingListItems = null;

                #endregion

                #region Nullable Properties

                /// <summary>
                /// These strings start empty rather than null, but a row copy can still store null
                /// here, because the string cast accepts it.
                /// </summary>
                public string fAuditStatusDescription = string.Empty;
                public string fContactFirstName = string.Empty;
                public string fContactLastName = string.Empty;
                /// <summary>
                /// Both dates are nullable, and SelectWithQuery reads them with nullable casts, so
                /// null stays null.
                /// </summary>
                public long? fDateClosed = null;
                public long? fDateUnPost = null;

                #endregion
            }

            #endregion
        }

        #region SelectParams

        public partial class SearchAudits
        {
            /// <summary>
            /// Carries the same fifteen filters as the optional parameters of SelectWithQuery, in
            /// the same order. Every field starts null, which is the same default those parameters
            /// have.
            /// </summary>
            public class SelectParams
            {
                public string fAuditStatusDescription = null;
                public string fContactFirstName = null;
                public string fContactLastName = null;
                public int? AuditId = null;
                public int? fkCompanyId = null;
                public int? fkEmployeeId = null;
                public int? fkAuditStatusId = null;
                public long? fDateCreated = null;
                public long? fDateClosed = null;
                public decimal? fTotalOldQOH = null;
                public decimal? fTotalVariance = null;
                public decimal? fTotalCountValue = null;
                public int? fCompletedById = null;
                public int? fUnPostById = null;
                public long? fDateUnPost = null;
            }
        }

        #endregion

        /// <summary>
        /// One row of the product barcode search. The static methods fill instances from
        /// SelectQuery or from a caller's query, chain them through Next and return them as lists.
        /// </summary>
        public class SearchBarCodes : Model, ISearchBarCodes
        {
            #region Next

            /// <summary>
            /// The derived table A joins each product to its brand with an inner join, and to its
            /// alternate barcodes and inventory items with left outer joins. A product with no
            /// inventory item therefore still appears, with null in every column taken from d. A
            /// product with two alternate barcodes and one inventory item gives two rows that share
            /// fBarcode and differ in fAlternateBarCode. Placeholder {n} pairs with the nth value
            /// in the arrays built below. A null value turns its test into true, so only the
            /// supplied filters narrow the result. A supplied value never matches a null column.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[fBrandDescription]
,[fPartNumber]
,[fProductDescription]
,[fBarcode]
,[fAlternateBarCode]
,[fQuantityRepresented]
,[InventoryItemId]
,[fMyCost]
,[fQuantityOnHand]
,[fDeleted]
,[ProductId]
,[fPurchaseUnitOfMeasure]
,[fSellUnitOfMeasure]
,[fNumberOfSellUnitsPerPurchaseUnit]
,[fCaseQuantity]
FROM
(SELECT b.fBrandDescription, a.fPartNumber, a.fProductDescription, d.fBarcode, c.fBarcode AS fAlternateBarCode, c.fQuantityRepresented, d.InventoryItemId, d.fMyCost, d.fQuantityOnHand, d.fDeleted, a.ProductId, d.fPurchaseUnitOfMeasure, d.fSellUnitOfMeasure, d.fNumberOfSellUnitsPerPurchaseUnit, d.fCaseQuantity FROM tblProduct AS a INNER JOIN tblBrand AS b ON a.fkBrandId = b.BrandId LEFT OUTER JOIN tblProductAlternateBarcode AS c ON c.fkProductId = a.ProductId LEFT OUTER JOIN tblInventoryItem AS d ON d.fkProductId = a.ProductId) A
WHERE
({0} is null OR [fBrandDescription] = {0})
 AND ({1} is null OR [fPartNumber] = {1})
 AND ({2} is null OR [fProductDescription] = {2})
 AND ({3} is null OR [fBarcode] = {3})
 AND ({4} is null OR [fAlternateBarCode] = {4})
 AND ({5} is null OR [fQuantityRepresented] = {5})
 AND ({6} is null OR [InventoryItemId] = {6})
 AND ({7} is null OR [fMyCost] = {7})
 AND ({8} is null OR [fQuantityOnHand] = {8})
 AND ({9} is null OR [fDeleted] = {9})
 AND ({10} is null OR [ProductId] = {10})
 AND ({11} is null OR [fPurchaseUnitOfMeasure] = {11})
 AND ({12} is null OR [fSellUnitOfMeasure] = {12})
 AND ({13} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {13})
 AND ({14} is null OR [fCaseQuantity] = {14})
";

            /// <summary>
            /// Uses the same derived table and the same fifteen filter clauses as SelectQuery, but
            /// returns one row with a single count column. With equal filters, the count equals the
            /// number of rows Select would return.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT b.fBrandDescription, a.fPartNumber, a.fProductDescription, d.fBarcode, c.fBarcode AS fAlternateBarCode, c.fQuantityRepresented, d.InventoryItemId, d.fMyCost, d.fQuantityOnHand, d.fDeleted, a.ProductId, d.fPurchaseUnitOfMeasure, d.fSellUnitOfMeasure, d.fNumberOfSellUnitsPerPurchaseUnit, d.fCaseQuantity FROM tblProduct AS a INNER JOIN tblBrand AS b ON a.fkBrandId = b.BrandId LEFT OUTER JOIN tblProductAlternateBarcode AS c ON c.fkProductId = a.ProductId LEFT OUTER JOIN tblInventoryItem AS d ON d.fkProductId = a.ProductId) A
WHERE
({0} is null OR [fBrandDescription] = {0})
 AND ({1} is null OR [fPartNumber] = {1})
 AND ({2} is null OR [fProductDescription] = {2})
 AND ({3} is null OR [fBarcode] = {3})
 AND ({4} is null OR [fAlternateBarCode] = {4})
 AND ({5} is null OR [fQuantityRepresented] = {5})
 AND ({6} is null OR [InventoryItemId] = {6})
 AND ({7} is null OR [fMyCost] = {7})
 AND ({8} is null OR [fQuantityOnHand] = {8})
 AND ({9} is null OR [fDeleted] = {9})
 AND ({10} is null OR [ProductId] = {10})
 AND ({11} is null OR [fPurchaseUnitOfMeasure] = {11})
 AND ({12} is null OR [fSellUnitOfMeasure] = {12})
 AND ({13} is null OR [fNumberOfSellUnitsPerPurchaseUnit] = {13})
 AND ({14} is null OR [fCaseQuantity] = {14})
";

            /// <summary>
            /// The expected type of each SelectQuery column, in SELECT order. Nullable entries line
            /// up with the columns that come through a left outer join. ProductId is a plain int
            /// because it comes from tblProduct, the base of every join.
            /// </summary>
            private static Type[] ColumnTypes = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(decimal?), typeof(int?), typeof(decimal?), typeof(decimal?), typeof(bool?), typeof(int), typeof(string), typeof(string), typeof(decimal?), typeof(decimal?) };

            /// <summary>
            /// Created empty on first access and stored in Property. After deserialization the
            /// stored list is null, so a new empty list is made again.
            /// </summary>
            public List<SearchBarCodes> Items
            {
                get
                {
                    if (this.Property.Items == null)
                        this.Property.Items = new List<SearchBarCodes>();
                    return this.Property.Items;
                }
            }

            /// <summary>
            /// Built on first access over the list returned by Items, which also creates that list
            /// if it is still null. The same view object is returned on later calls.
            /// </summary>
            public BindingListView<SearchBarCodes> BindingListItems
            {
                get
                {
                    if (this.Property.BindingListItems == null)
                        this.Property.BindingListItems = new BindingListView<SearchBarCodes>(this.Items);
                    return this.Property.BindingListItems;
                }
            }

            /// <summary>
            /// Link to the object for the following row, set while the select methods build their
            /// chain. It stays null on the last object and on objects made directly.
            /// </summary>
            public SearchBarCodes Next = null;

            /// <summary>
            /// Each instance owns its own Properties, created when the object is built, and all the
            /// public properties read and write through it.
            /// </summary>
            private Properties Property = new Properties();

            #endregion

            #region Public Properties

            /// <summary>
            /// Each property below reads and writes the matching Properties field directly, with no
            /// checks or conversion.
            /// </summary>
            public string fBrandDescription
            {
                get { return this.Property.fBrandDescription; }
                set { this.Property.fBrandDescription = value; }
            }

            public string fPartNumber
            {
                get { return this.Property.fPartNumber; }
                set { this.Property.fPartNumber = value; }
            }

            public string fProductDescription
            {
                get { return this.Property.fProductDescription; }
                set { this.Property.fProductDescription = value; }
            }

            public string fBarcode
            {
                get { return this.Property.fBarcode; }
                set { this.Property.fBarcode = value; }
            }

            public string fAlternateBarCode
            {
                get { return this.Property.fAlternateBarCode; }
                set { this.Property.fAlternateBarCode = value; }
            }

            public decimal? fQuantityRepresented
            {
                get { return this.Property.fQuantityRepresented; }
                set { this.Property.fQuantityRepresented = value; }
            }

            /// <summary>
            /// Null when the product has no inventory item, because the column comes from the left
            /// outer join to tblInventoryItem.
            /// </summary>
            public int? InventoryItemId
            {
                get { return this.Property.InventoryItemId; }
                set { this.Property.InventoryItemId = value; }
            }

            public decimal? fMyCost
            {
                get { return this.Property.fMyCost; }
                set { this.Property.fMyCost = value; }
            }

            public decimal? fQuantityOnHand
            {
                get { return this.Property.fQuantityOnHand; }
                set { this.Property.fQuantityOnHand = value; }
            }

            /// <summary>
            /// Nullable for the same reason as the other inventory item columns: the left outer
            /// join yields null when there is no match.
            /// </summary>
            public bool? fDeleted
            {
                get { return this.Property.fDeleted; }
                set { this.Property.fDeleted = value; }
            }

            /// <summary>
            /// Non-nullable, because every joined row starts from a tblProduct row.
            /// </summary>
            public int ProductId
            {
                get { return this.Property.ProductId; }
                set { this.Property.ProductId = value; }
            }

            public string fPurchaseUnitOfMeasure
            {
                get { return this.Property.fPurchaseUnitOfMeasure; }
                set { this.Property.fPurchaseUnitOfMeasure = value; }
            }

            public string fSellUnitOfMeasure
            {
                get { return this.Property.fSellUnitOfMeasure; }
                set { this.Property.fSellUnitOfMeasure = value; }
            }

            public decimal? fNumberOfSellUnitsPerPurchaseUnit
            {
                get { return this.Property.fNumberOfSellUnitsPerPurchaseUnit; }
                set { this.Property.fNumberOfSellUnitsPerPurchaseUnit = value; }
            }

            public decimal? fCaseQuantity
            {
                get { return this.Property.fCaseQuantity; }
                set { this.Property.fCaseQuantity = value; }
            }

            #endregion

            #region Private Internal Class

            /// <summary>
            /// Holds every column value of one barcode search row. It is Serializable, and its two
            /// binding collections are excluded from serialization.
            /// </summary>
            [Serializable()]
            private class Properties
            {
                #region Persisted Properties, No RECORDCOUNT, No ORDERBY, No OFFSET, No LIMIT

                /// <summary>
                /// Starts at 0 until a row is copied in or a value is passed to the constructor.
                /// </summary>
                public int ProductId = 0;

                #endregion

                #region Nullable Properties

                /// <summary>
                /// The first four strings start empty. The rest of the row values below start null,
                /// matching the defaults of the full constructor.
                /// </summary>
                public string fBrandDescription = string.Empty;
                public string fPartNumber = string.Empty;
                public string fProductDescription = string.Empty;
                public string fBarcode = string.Empty;
                public string fAlternateBarCode = null;
                public decimal? fQuantityRepresented = null;
                public int? InventoryItemId = null;
                public decimal? fMyCost = null;
                public decimal? fQuantityOnHand = null;
                public bool? fDeleted = null;
                public string fPurchaseUnitOfMeasure = null;
                public string fSellUnitOfMeasure = null;
                public decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
                public decimal? fCaseQuantity = null;

                #endregion

                #region Not Persisted Properties

                /// <summary>
                /// Backing fields for Items and BindingListItems. They are null until first
                /// accessed and are never serialized.
                /// </summary>
                [NonSerialized] public List<SearchBarCodes> Items = null;
                [NonSerialized] public BindingListView<SearchBarCodes> BindingListItems = null;

                #endregion
            }

            #endregion

            #region Constructors

            /// <summary>
            /// The statement new SearchBarCodes() binds to this overload, because C# prefers a
            /// candidate that needs no default arguments. Property then keeps its field defaults,
            /// which equal the optional defaults of the next constructor.
            /// </summary>
            public SearchBarCodes() {}
            /// <summary>
            /// Sets every field from the arguments. Omitted arguments take defaults that match the
            /// Properties field defaults, so a call that names only fPartNumber gives an object
            /// that differs from a new one only in that field.
            /// </summary>
            public SearchBarCodes(string fBrandDescription = "", string fPartNumber = "", string fProductDescription = "", string fBarcode = "", string fAlternateBarCode = null, decimal? fQuantityRepresented = null, int? InventoryItemId = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, bool? fDeleted = null, int ProductId = 0, string fPurchaseUnitOfMeasure = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fCaseQuantity = null)
            {
                this.Property.fBrandDescription = fBrandDescription;
                this.Property.fPartNumber = fPartNumber;
                this.Property.fProductDescription = fProductDescription;
                this.Property.fBarcode = fBarcode;
                this.Property.fAlternateBarCode = fAlternateBarCode;
                this.Property.fQuantityRepresented = fQuantityRepresented;
                this.Property.InventoryItemId = InventoryItemId;
                this.Property.fMyCost = fMyCost;
                this.Property.fQuantityOnHand = fQuantityOnHand;
                this.Property.fDeleted = fDeleted;
                this.Property.ProductId = ProductId;
                this.Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
                this.Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
                this.Property.fNumberOfSellUnitsPerPurchaseUnit = fNumberOfSellUnitsPerPurchaseUnit;
                this.Property.fCaseQuantity = fCaseQuantity;
            }

            #endregion

            #region Static Methods

            /// <summary>
            /// Counts the rows SelectQuery would return for the same filters, passed in the same
            /// order. With only fPartNumber given, only clause {1} filters, and the count covers
            /// every joined row with that part number.
            /// </summary>
            public static int GetRecordCount(string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fAlternateBarCode = null, decimal? fQuantityRepresented = null, int? InventoryItemId = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, bool? fDeleted = null, int? ProductId = null, string fPurchaseUnitOfMeasure = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fCaseQuantity = null)
            {
                int retval = 0;
                var results = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new Object[] { fBrandDescription, fPartNumber, fProductDescription, fBarcode, fAlternateBarCode, fQuantityRepresented, InventoryItemId, fMyCost, fQuantityOnHand, fDeleted, ProductId, fPurchaseUnitOfMeasure, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fCaseQuantity });

                // The count query returns one row, so this stores that single value. If no row
                // came back, the result stays 0.
                foreach (var result in results)
                    retval = (int)result[0];

                return retval;
            }

            /// <summary>
            /// Like GetRecordCount, but the query comes from the caller. Its first column must
            /// unbox to int, and if it returns several rows, the last row's value is returned.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fAlternateBarCode = null, decimal? fQuantityRepresented = null, int? InventoryItemId = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, bool? fDeleted = null, int? ProductId = null, string fPurchaseUnitOfMeasure = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fCaseQuantity = null)
            {
                int retval = 0;
                var results = Manager.Select(query, new Type[] { typeof(int) }, new Object[] { fBrandDescription, fPartNumber, fProductDescription, fBarcode, fAlternateBarCode, fQuantityRepresented, InventoryItemId, fMyCost, fQuantityOnHand, fDeleted, ProductId, fPurchaseUnitOfMeasure, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fCaseQuantity });
                foreach (var result in results)
                    retval = (int)result[0];

                return retval;
            }

            #region Select(SelectParams)

            /// <summary>
            /// Expands the filters held in sp and runs SelectQuery with them. sp must not be null,
            /// because its fields are read right away. A fresh SelectParams has every filter null
            /// and so returns all joined rows.
            /// </summary>
            public static List<SearchBarCodes> Select(SelectParams sp)
            {
                // The fields are copied into locals in placeholder order, so the array below pairs
                // each value with its {n} in SelectQuery.
                var fBrandDescription = sp.fBrandDescription;
                var fPartNumber = sp.fPartNumber;
                var fProductDescription = sp.fProductDescription;
                var fBarcode = sp.fBarcode;
                var fAlternateBarCode = sp.fAlternateBarCode;
                var fQuantityRepresented = sp.fQuantityRepresented;
                var InventoryItemId = sp.InventoryItemId;
                var fMyCost = sp.fMyCost;
                var fQuantityOnHand = sp.fQuantityOnHand;
                var fDeleted = sp.fDeleted;
                var ProductId = sp.ProductId;
                var fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
                var fSellUnitOfMeasure = sp.fSellUnitOfMeasure;
                var fNumberOfSellUnitsPerPurchaseUnit = sp.fNumberOfSellUnitsPerPurchaseUnit;
                var fCaseQuantity = sp.fCaseQuantity;

                // ColumnTypes tells Manager.Select how to type each of the fifteen columns before
                // the casts below unbox them.
                var results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { fBrandDescription, fPartNumber, fProductDescription, fBarcode, fAlternateBarCode, fQuantityRepresented, InventoryItemId, fMyCost, fQuantityOnHand, fDeleted, ProductId, fPurchaseUnitOfMeasure, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fCaseQuantity });

                // head is the start of the Next chain and aSearchBarCodes is the tail.
                SearchBarCodes head = null, aSearchBarCodes = null;

                foreach (var result in results)
                {
                    // The tail is null only before the first row, which becomes the head of the
                    // chain.
                    if (aSearchBarCodes == null)
                    {
                        head = new SearchBarCodes();
                        aSearchBarCodes = head;
                    }
                    else
                    {
                        aSearchBarCodes.Next = new SearchBarCodes();
                        aSearchBarCodes = aSearchBarCodes.Next;
                    }

                    // Positions follow the SELECT list of SelectQuery. Every cast except ProductId
                    // accepts null, which matches the columns that can be null after the left
                    // outer joins.
                    aSearchBarCodes.Property.fBrandDescription = (string)result[0];
                    aSearchBarCodes.Property.fPartNumber = (string)result[1];
                    aSearchBarCodes.Property.fProductDescription = (string)result[2];
                    aSearchBarCodes.Property.fBarcode = (string)result[3];
                    aSearchBarCodes.Property.fAlternateBarCode = (string)result[4];
                    aSearchBarCodes.Property.fQuantityRepresented = (decimal?)result[5];
                    aSearchBarCodes.Property.InventoryItemId = (int?)result[6];
                    aSearchBarCodes.Property.fMyCost = (decimal?)result[7];
                    aSearchBarCodes.Property.fQuantityOnHand = (decimal?)result[8];
                    aSearchBarCodes.Property.fDeleted = (bool?)result[9];
                    // This is the only non-nullable cast, and it relies on ProductId always being
                    // present from tblProduct.
                    aSearchBarCodes.Property.ProductId = (int)result[10];
                    aSearchBarCodes.Property.fPurchaseUnitOfMeasure = (string)result[11];
                    aSearchBarCodes.Property.fSellUnitOfMeasure = (string)result[12];
                    aSearchBarCodes.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal?)result[13];
                    aSearchBarCodes.Property.fCaseQuantity = (decimal?)result[14];
                }

                // Walks the chain from head, so the list keeps row order. With no rows head is
                // null and an empty list is returned.
                var retval = new List<SearchBarCodes>();
                while (head != null)
                {
                    retval.Add(head);
                    head = head.Next;
                }

                return retval;
            }

            #endregion

            /// <summary>
            /// Runs the same query and filters as Select, and builds objects for every row it
            /// returns, not only the first. Returns null when nothing matches.
            /// </summary>
            public static SearchBarCodes SelectFirst(string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fAlternateBarCode = null, decimal? fQuantityRepresented = null, int? InventoryItemId = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, bool? fDeleted = null, int? ProductId = null, string fPurchaseUnitOfMeasure = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fCaseQuantity = null)
            {
                var results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { fBrandDescription, fPartNumber, fProductDescription, fBarcode, fAlternateBarCode, fQuantityRepresented, InventoryItemId, fMyCost, fQuantityOnHand, fDeleted, ProductId, fPurchaseUnitOfMeasure, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fCaseQuantity });

                SearchBarCodes head = null, aSearchBarCodes = null;

                foreach (var result in results)
                {
                    if (aSearchBarCodes == null)
                    {
                        head = new SearchBarCodes();
                        aSearchBarCodes = head;
                    }
                    else
                    {
                        aSearchBarCodes.Next = new SearchBarCodes();
                        aSearchBarCodes = aSearchBarCodes.Next;
                    }

                    aSearchBarCodes.Property.fBrandDescription = (string)result[0];
                    aSearchBarCodes.Property.fPartNumber = (string)result[1];
                    aSearchBarCodes.Property.fProductDescription = (string)result[2];
                    aSearchBarCodes.Property.fBarcode = (string)result[3];
                    aSearchBarCodes.Property.fAlternateBarCode = (string)result[4];
                    aSearchBarCodes.Property.fQuantityRepresented = (decimal?)result[5];
                    aSearchBarCodes.Property.InventoryItemId = (int?)result[6];
                    aSearchBarCodes.Property.fMyCost = (decimal?)result[7];
                    aSearchBarCodes.Property.fQuantityOnHand = (decimal?)result[8];
                    aSearchBarCodes.Property.fDeleted = (bool?)result[9];
                    aSearchBarCodes.Property.ProductId = (int)result[10];
                    aSearchBarCodes.Property.fPurchaseUnitOfMeasure = (string)result[11];
                    aSearchBarCodes.Property.fSellUnitOfMeasure = (string)result[12];
                    aSearchBarCodes.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal?)result[13];
                    aSearchBarCodes.Property.fCaseQuantity = (decimal?)result[14];
                }

                // head is the first row's object, so later rows can be reached through Next.
                return head;
            }

            #region SelectWithQuery(string query, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fAlternateBarCode = null, decimal? fQuantityRepresented = null, int? InventoryItemId = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, bool? fDeleted = null, int? ProductId = null, string fPurchaseUnitOfMeasure = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fCaseQuantity = null)

            /// <summary>
            /// Like Select, but runs a query supplied by the caller with the same fifteen filter
            /// values in placeholder order. The query must return the fifteen columns in the order
            /// and types of ColumnTypes, since every row is cast by position exactly as in Select.
            /// </summary>
            public static List<SearchBarCodes> SelectWithQuery(string query, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fAlternateBarCode = null, decimal? fQuantityRepresented = null, int? InventoryItemId = null, decimal? fMyCost = null, decimal? fQuantityOnHand = null, bool? fDeleted = null, int? ProductId = null, string fPurchaseUnitOfMeasure = null, string fSellUnitOfMeasure = null, decimal? fNumberOfSellUnitsPerPurchaseUnit = null, decimal? fCaseQuantity = null)
            {
                var results = Manager.Select(query, ColumnTypes, new Object[] { fBrandDescription, fPartNumber, fProductDescription, fBarcode, fAlternateBarCode, fQuantityRepresented, InventoryItemId, fMyCost, fQuantityOnHand, fDeleted, ProductId, fPurchaseUnitOfMeasure, fSellUnitOfMeasure, fNumberOfSellUnitsPerPurchaseUnit, fCaseQuantity });

                SearchBarCodes head = null, aSearchBarCodes = null;

                foreach (var result in results)
                {
                    if (aSearchBarCodes == null)
                    {
                        head = new SearchBarCodes();
                        aSearchBarCodes = head;
                    }
                    else
                    {
                        aSearchBarCodes.Next = new SearchBarCodes();
                        aSearchBarCodes = aSearchBarCodes.Next;
                    }

                    aSearchBarCodes.Property.fBrandDescription = (string)result[0];
                    aSearchBarCodes.Property.fPartNumber = (string)result[1];
                    aSearchBarCodes.Property.fProductDescription = (string)result[2];
                    aSearchBarCodes.Property.fBarcode = (string)result[3];
                    aSearchBarCodes.Property.fAlternateBarCode = (string)result[4];
                    aSearchBarCodes.Property.fQuantityRepresented = (decimal?)result[5];
                    aSearchBarCodes.Property.InventoryItemId = (int?)result[6];
                    aSearchBarCodes.Property.fMyCost = (decimal?)result[7];
                    aSearchBarCodes.Property.fQuantityOnHand = (decimal?)result[8];
                    aSearchBarCodes.Property.fDeleted = (bool?)result[9];
                    aSearchBarCodes.Property.ProductId = (int)result[10];
                    aSearchBarCodes.Property.fPurchaseUnitOfMeasure = (string)result[11];
                    aSearchBarCodes.Property.fSellUnitOfMeasure = (string)result[12];
                    aSearchBarCodes.Property.fNumberOfSellUnitsPerPurchaseUnit = (decimal?)result[13];
                    aSearchBarCodes.Property.fCaseQuantity = (decimal?)result[14];
                }

                // The chain is flattened into a list in row order, and the list is empty rather
                // than null when there are no rows.
                var retval = new List<SearchBarCodes>();
                while (head != null)
                {
                    retval.Add(head);
                    head = head.Next;
                }

                return retval;
            }

                #endregion

            #endregion

            #region SelectParams

            /// <summary>
            /// Filter set for Select(SelectParams). Each field sets its placeholder in SelectQuery,
            /// and null disables that clause. ProductId is an int? here, unlike the int property,
            /// so that it can be left out as a filter.
            /// </summary>
            public class SelectParams
            {
                public string fBrandDescription = null;
                public string fPartNumber = null;
                public string fProductDescription = null;
                public string fBarcode = null;
                public string fAlternateBarCode = null;
                public decimal? fQuantityRepresented = null;
                public int? InventoryItemId = null;
                public decimal? fMyCost = null;
                public decimal? fQuantityOnHand = null;
                public bool? fDeleted = null;
                public int? ProductId = null;
                public string fPurchaseUnitOfMeasure = null;
                public string fSellUnitOfMeasure = null;
                public decimal? fNumberOfSellUnitsPerPurchaseUnit = null;
                public decimal? fCaseQuantity = null;
            }

            #endregion
        }
    }
}

/*
 * Defines a searchable, bindable record for audit line items joined with their inventory item,
 * product, product category and brand, and counts how many joined rows match a set of optional
 * equality filters. Each bindable property reads and writes a private Properties holder, so the
 * Items list, the BindingListItems view and every field value live in that one object. The two
 * static count methods send their 22 arguments to Manager.Select in the same order as the numbered
 * placeholders {0} to {21} in the query text. SelectQuery and GetRecordCountQuery share the same
 * derived table and WHERE clause, so a count matches the rows the select would return under the
 * same filters.
 */
using MVC;
using Equin.ApplicationFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class SearchAuditLineItems : Model, ISearchAuditLineItems
        {
            #region Select Queries

            /// <summary>
            /// Wraps the four-way INNER JOIN in a derived table named A so that the WHERE clause
            /// can filter on column names only. Audit lines whose inventory item, product, category
            /// or brand row is missing therefore never appear. Each condition has the form "{n} is
            /// null OR column = {n}", so a null argument turns that filter off and a non-null one
            /// requires an exact match. For example, if only argument {1} is 42 and the rest are
            /// null, every condition except the fkAuditId one is true, and only lines of audit 42
            /// come back.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[AuditLineItemId]
,[fkAuditId]
,[fkEmployeeId]
,[fkInventoryItemId]
,[fQOH]
,[fCount]
,[fMyCost]
,[fQOHValue]
,[fCountValue]
,[fVariance]
,[fVarianceCost]
,[fDateTimeStamp]
,[fSequence]
,[fPartNumber]
,[fProductDescription]
,[fBarcode]
,[fPurchaseUnitOfMeasure]
,[Expr1]
,[fProductCategoryDescription]
,[fBrandDescription]
,[fManual]
,[fDispensingItem]
FROM
(SELECT tblAuditLineItem.AuditLineItemId, tblAuditLineItem.fkAuditId, tblAuditLineItem.fkEmployeeId, tblAuditLineItem.fkInventoryItemId, tblAuditLineItem.fQOH, tblAuditLineItem.fCount, tblAuditLineItem.fMyCost, tblAuditLineItem.fQOHValue, tblAuditLineItem.fCountValue, tblAuditLineItem.fVariance, tblAuditLineItem.fVarianceCost, tblAuditLineItem.fDateTimeStamp, tblAuditLineItem.fSequence, tblProduct.fPartNumber, tblProduct.fProductDescription, tblInventoryItem.fBarcode, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMyCost AS Expr1, tblProductCategory.fProductCategoryDescription, tblBrand.fBrandDescription, tblAuditLineItem.fManual, tblAuditLineItem.fDispensingItem FROM tblAuditLineItem INNER JOIN tblInventoryItem ON tblAuditLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId) A
WHERE
({0} is null OR [AuditLineItemId] = {0})
 AND ({1} is null OR [fkAuditId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkInventoryItemId] = {3})
 AND ({4} is null OR [fQOH] = {4})
 AND ({5} is null OR [fCount] = {5})
 AND ({6} is null OR [fMyCost] = {6})
 AND ({7} is null OR [fQOHValue] = {7})
 AND ({8} is null OR [fCountValue] = {8})
 AND ({9} is null OR [fVariance] = {9})
 AND ({10} is null OR [fVarianceCost] = {10})
 AND ({11} is null OR [fDateTimeStamp] = {11})
 AND ({12} is null OR [fSequence] = {12})
 AND ({13} is null OR [fPartNumber] = {13})
 AND ({14} is null OR [fProductDescription] = {14})
 AND ({15} is null OR [fBarcode] = {15})
 AND ({16} is null OR [fPurchaseUnitOfMeasure] = {16})
 AND ({17} is null OR [Expr1] = {17})
 AND ({18} is null OR [fProductCategoryDescription] = {18})
 AND ({19} is null OR [fBrandDescription] = {19})
 AND ({20} is null OR [fManual] = {20})
 AND ({21} is null OR [fDispensingItem] = {21})
";

            /// <summary>
            /// Uses the same derived table and the same 22 conditions as SelectQuery but returns
            /// one COUNT(*) row. A change to the join or the filters in one query must be made in
            /// the other as well, or counts and result sets will no longer agree.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblAuditLineItem.AuditLineItemId, tblAuditLineItem.fkAuditId, tblAuditLineItem.fkEmployeeId, tblAuditLineItem.fkInventoryItemId, tblAuditLineItem.fQOH, tblAuditLineItem.fCount, tblAuditLineItem.fMyCost, tblAuditLineItem.fQOHValue, tblAuditLineItem.fCountValue, tblAuditLineItem.fVariance, tblAuditLineItem.fVarianceCost, tblAuditLineItem.fDateTimeStamp, tblAuditLineItem.fSequence, tblProduct.fPartNumber, tblProduct.fProductDescription, tblInventoryItem.fBarcode, tblInventoryItem.fPurchaseUnitOfMeasure, tblInventoryItem.fMyCost AS Expr1, tblProductCategory.fProductCategoryDescription, tblBrand.fBrandDescription, tblAuditLineItem.fManual, tblAuditLineItem.fDispensingItem FROM tblAuditLineItem INNER JOIN tblInventoryItem ON tblAuditLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblProductCategory ON tblProduct.fkProductCategoryId = tblProductCategory.ProductCategoryId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId) A
WHERE
({0} is null OR [AuditLineItemId] = {0})
 AND ({1} is null OR [fkAuditId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkInventoryItemId] = {3})
 AND ({4} is null OR [fQOH] = {4})
 AND ({5} is null OR [fCount] = {5})
 AND ({6} is null OR [fMyCost] = {6})
 AND ({7} is null OR [fQOHValue] = {7})
 AND ({8} is null OR [fCountValue] = {8})
 AND ({9} is null OR [fVariance] = {9})
 AND ({10} is null OR [fVarianceCost] = {10})
 AND ({11} is null OR [fDateTimeStamp] = {11})
 AND ({12} is null OR [fSequence] = {12})
 AND ({13} is null OR [fPartNumber] = {13})
 AND ({14} is null OR [fProductDescription] = {14})
 AND ({15} is null OR [fBarcode] = {15})
 AND ({16} is null OR [fPurchaseUnitOfMeasure] = {16})
 AND ({17} is null OR [Expr1] = {17})
 AND ({18} is null OR [fProductCategoryDescription] = {18})
 AND ({19} is null OR [fBrandDescription] = {19})
 AND ({20} is null OR [fManual] = {20})
 AND ({21} is null OR [fDispensingItem] = {21})
";

            #endregion

            #region Bindable Collection

            /// <summary>
            /// Lazily creates the list on first read and stores it in Property, so later reads
            /// return the same list instance rather than a fresh empty one.
            /// </summary>
            public List<Manager.SearchAuditLineItems> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<Manager.SearchAuditLineItems>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// Builds the BindingListView over whatever list Items returns, and does so only once.
            /// If Items is read first, the view wraps that same list; if the view is read first,
            /// reading it creates the list.
            /// </summary>
            public BindingListView<Manager.SearchAuditLineItems> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<Manager.SearchAuditLineItems>(Items);
                    return Property.BindingListItems;
                }
            }

            #endregion

            #region Bindable Properties

            /// <summary>
            /// Each bindable property only forwards to the matching field of Property, with no
            /// validation or change notification in the code shown here.
            /// </summary>
            public int AuditLineItemId
            {
                get
                {
                    return Property.AuditLineItemId;
                }
                set
                {
                    Property.AuditLineItemId = value;
                }
            }

            public int fkAuditId
            {
                get
                {
                    return Property.fkAuditId;
                }
                set
                {
                    Property.fkAuditId = value;
                }
            }

            public int fkEmployeeId
            {
                get
                {
                    return Property.fkEmployeeId;
                }
                set
                {
                    Property.fkEmployeeId = value;
                }
            }

            public int fkInventoryItemId
            {
                get
                {
                    return Property.fkInventoryItemId;
                }
                set
                {
                    Property.fkInventoryItemId = value;
                }
            }

            public decimal fQOH
            {
                get
                {
                    return Property.fQOH;
                }
                set
                {
                    Property.fQOH = value;
                }
            }

            public decimal fCount
            {
                get
                {
                    return Property.fCount;
                }
                set
                {
                    Property.fCount = value;
                }
            }

            public decimal fMyCost
            {
                get
                {
                    return Property.fMyCost;
                }
                set
                {
                    Property.fMyCost = value;
                }
            }

            public decimal fQOHValue
            {
                get
                {
                    return Property.fQOHValue;
                }
                set
                {
                    Property.fQOHValue = value;
                }
            }

            public decimal fCountValue
            {
                get
                {
                    return Property.fCountValue;
                }
                set
                {
                    Property.fCountValue = value;
                }
            }

            public decimal fVariance
            {
                get
                {
                    return Property.fVariance;
                }
                set
                {
                    Property.fVariance = value;
                }
            }

            public decimal fVarianceCost
            {
                get
                {
                    return Property.fVarianceCost;
                }
                set
                {
                    Property.fVarianceCost = value;
                }
            }

            public long fDateTimeStamp
            {
                get
                {
                    return Property.fDateTimeStamp;
                }
                set
                {
                    Property.fDateTimeStamp = value;
                }
            }

            public int fSequence
            {
                get
                {
                    return Property.fSequence;
                }
                set
                {
                    Property.fSequence = value;
                }
            }

            public string fPartNumber
            {
                get
                {
                    return Property.fPartNumber;
                }
                set
                {
                    Property.fPartNumber = value;
                }
            }

            public string fProductDescription
            {
                get
                {
                    return Property.fProductDescription;
                }
                set
                {
                    Property.fProductDescription = value;
                }
            }

            public string fBarcode
            {
                get
                {
                    return Property.fBarcode;
                }
                set
                {
                    Property.fBarcode = value;
                }
            }

            public string fPurchaseUnitOfMeasure
            {
                get
                {
                    return Property.fPurchaseUnitOfMeasure;
                }
                set
                {
                    Property.fPurchaseUnitOfMeasure = value;
                }
            }

            /// <summary>
            /// Holds tblInventoryItem.fMyCost, which the query renames to Expr1 so that it does not
            /// collide with the audit line's own fMyCost column.
            /// </summary>
            public decimal Expr1
            {
                get
                {
                    return Property.Expr1;
                }
                set
                {
                    Property.Expr1 = value;
                }
            }

            public string fProductCategoryDescription
            {
                get
                {
                    return Property.fProductCategoryDescription;
                }
                set
                {
                    Property.fProductCategoryDescription = value;
                }
            }

            public string fBrandDescription
            {
                get
                {
                    return Property.fBrandDescription;
                }
                set
                {
                    Property.fBrandDescription = value;
                }
            }

            public bool fManual
            {
                get
                {
                    return Property.fManual;
                }
                set
                {
                    Property.fManual = value;
                }
            }

            public bool fDispensingItem
            {
                get
                {
                    return Property.fDispensingItem;
                }
                set
                {
                    Property.fDispensingItem = value;
                }
            }

            #endregion

            #region "Linked Link"
            /// <summary>
            /// Holds a reference to the next record in a singly linked chain and is null until
            /// something sets it.
            /// </summary>
            public SearchAuditLineItems Next = null;
            #endregion

            #region Property
            /// <summary>
            /// Created along with each instance, so Property is never null and the property getters
            /// and setters need no null check.
            /// </summary>
            private Manager.SearchAuditLineItems.Properties Property = new Manager.SearchAuditLineItems.Properties();
            #endregion

            /// <summary>
            /// When the class is created with no arguments, C# picks this constructor over the
            /// all-optional one below, because it needs no default values filled in. All fields
            /// then keep whatever defaults the Properties class gives them.
            /// </summary>
            public SearchAuditLineItems()
            {
            }

            /// <summary>
            /// Copies every argument into Property. Any argument left out takes its zero, false or
            /// empty-string default.
            /// </summary>
            public SearchAuditLineItems(int AuditLineItemId = 0, int fkAuditId = 0, int fkEmployeeId = 0, int fkInventoryItemId = 0, decimal fQOH = 0M, decimal fCount = 0M, decimal fMyCost = 0M, decimal fQOHValue = 0M, decimal fCountValue = 0M, decimal fVariance = 0M, decimal fVarianceCost = 0M, long fDateTimeStamp = 0L, int fSequence = 0, string fPartNumber = "", string fProductDescription = "", string fBarcode = "", string fPurchaseUnitOfMeasure = "", decimal Expr1 = 0M, string fProductCategoryDescription = "", string fBrandDescription = "", bool fManual = false, bool fDispensingItem = false)
            {
                this.Property.AuditLineItemId = AuditLineItemId;
                this.Property.fkAuditId = fkAuditId;
                this.Property.fkEmployeeId = fkEmployeeId;
                this.Property.fkInventoryItemId = fkInventoryItemId;
                this.Property.fQOH = fQOH;
                this.Property.fCount = fCount;
                this.Property.fMyCost = fMyCost;
                this.Property.fQOHValue = fQOHValue;
                this.Property.fCountValue = fCountValue;
                this.Property.fVariance = fVariance;
                this.Property.fVarianceCost = fVarianceCost;
                this.Property.fDateTimeStamp = fDateTimeStamp;
                this.Property.fSequence = fSequence;
                // String arguments default to "" rather than null, so a record built here without
                // strings holds empty text, whereas the filter arguments of the count methods
                // default to null.
                this.Property.fPartNumber = fPartNumber;
                this.Property.fProductDescription = fProductDescription;
                this.Property.fBarcode = fBarcode;
                this.Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
                this.Property.Expr1 = Expr1;
                this.Property.fProductCategoryDescription = fProductCategoryDescription;
                this.Property.fBrandDescription = fBrandDescription;
                this.Property.fManual = fManual;
                this.Property.fDispensingItem = fDispensingItem;
            }

            /// <summary>
            /// Returns how many joined audit-line rows match the given filters. A null argument
            /// skips that filter, so calling it with no arguments counts every joined row. The type
            /// array has a single int entry for the one RecordCount column.
            /// </summary>
            public static int GetRecordCount(int? AuditLineItemId = null, int? fkAuditId = null, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fQOH = null, decimal? fCount = null, decimal? fMyCost = null, decimal? fQOHValue = null, decimal? fCountValue = null, decimal? fVariance = null, decimal? fVarianceCost = null, long? fDateTimeStamp = null, int? fSequence = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fPurchaseUnitOfMeasure = null, decimal? Expr1 = null, string fProductCategoryDescription = null, string fBrandDescription = null, bool? fManual = null, bool? fDispensingItem = null)
            {
                int _returnValue = 0;
                // The argument order must stay exactly in step with placeholders {0} to {21}.
                // Swapping two arguments would apply each value to the wrong column.
                List<object[]> _list = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, AuditLineItemId, fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fPartNumber, fProductDescription, fBarcode, fPurchaseUnitOfMeasure, Expr1, fProductCategoryDescription, fBrandDescription, fManual, fDispensingItem);
                // Reads column 0 of each returned row and keeps the last one. COUNT(*) yields one
                // row, so that row's value is the result. If no rows came back, the method returns
                // 0. The cast unboxes, so the value in the row must be a boxed int.
                foreach (object[] _source in _list)
                    _returnValue = ((int)_source[0]);
                return _returnValue;
            }

            /// <summary>
            /// Does the same as GetRecordCount but runs the query text the caller supplies. That
            /// text should return a single int column in its first position and use placeholders
            /// {0} to {21} in the same order as these arguments.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? AuditLineItemId = null, int? fkAuditId = null, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fQOH = null, decimal? fCount = null, decimal? fMyCost = null, decimal? fQOHValue = null, decimal? fCountValue = null, decimal? fVariance = null, decimal? fVarianceCost = null, long? fDateTimeStamp = null, int? fSequence = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fPurchaseUnitOfMeasure = null, decimal? Expr1 = null, string fProductCategoryDescription = null, string fBrandDescription = null, bool? fManual = null, bool? fDispensingItem = null)
            {
                int _returnValue = 0;
                // Any argument left null is still passed, so the caller's query has to handle null
                // for each placeholder it uses.
                List<object[]> _list = Manager.Select(query, new Type[] { typeof(int) }, AuditLineItemId, fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fPartNumber, fProductDescription, fBarcode, fPurchaseUnitOfMeasure, Expr1, fProductCategoryDescription, fBrandDescription, fManual, fDispensingItem);
                // Keeps the first column of the last row, or 0 when the query returns no rows.
                foreach (object[] _source in _list)
                    _returnValue = ((int)_source[0]);
                return _returnValue;
            }
        }
    }
}

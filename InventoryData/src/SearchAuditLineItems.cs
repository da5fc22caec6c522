/*
 * Reads audit line item rows through Manager.Select and turns each row into a SearchAuditLineItems
 * object whose values live in a per-object Properties record. Select, SelectFirst and
 * SelectWithQuery all work the same way. Each passes 22 filter values, in one fixed order,
 * together with ColumnTypes. It then reads each returned row by index, builds a chain of objects
 * linked through Next, and finally either copies that chain into a list or returns its head. The
 * cast on each index, the entry in ColumnTypes and the position in the argument lists must all
 * stay aligned, so changing a column means editing all of them together.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
    public partial class Manager
    {
        #region SearchAuditLineItems
        public partial class SearchAuditLineItems : Model, ISearchAuditLineItems
        {
            #region Select
            /// <summary>
            /// Copies every SelectParams field into a local and hands the locals to Manager.Select
            /// in the same order that SelectFirst and SelectWithQuery use. Fields left at their
            /// null default are passed as null.
            /// </summary>
            public static List<SearchAuditLineItems> Select(SelectParams sp)
            {
                var AuditLineItemId = sp.AuditLineItemId;
                var fkAuditId = sp.fkAuditId;
                var fkEmployeeId = sp.fkEmployeeId;
                var fkInventoryItemId = sp.fkInventoryItemId;
                var fQOH = sp.fQOH;
                var fCount = sp.fCount;
                var fMyCost = sp.fMyCost;
                var fQOHValue = sp.fQOHValue;
                var fCountValue = sp.fCountValue;
                var fVariance = sp.fVariance;
                var fVarianceCost = sp.fVarianceCost;
                var fDateTimeStamp = sp.fDateTimeStamp;
                var fSequence = sp.fSequence;
                var fPartNumber = sp.fPartNumber;
                var fProductDescription = sp.fProductDescription;
                var fBarcode = sp.fBarcode;
                var fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
                var Expr1 = sp.Expr1;
                var fProductCategoryDescription = sp.fProductCategoryDescription;
                var fBrandDescription = sp.fBrandDescription;
                var fManual = sp.fManual;
                var fDispensingItem = sp.fDispensingItem;
                // Filter values are passed by position, not by name, so this list must keep the
                // same order as the casts below and as the other two methods.
                var items = Manager.Select(SelectQuery, ColumnTypes,
                        AuditLineItemId,
                        fkAuditId,
                        fkEmployeeId,
                        fkInventoryItemId,
                        fQOH,
                        fCount,
                        fMyCost,
                        fQOHValue,
                        fCountValue,
                        fVariance,
                        fVarianceCost,
                        fDateTimeStamp,
                        fSequence,
                        fPartNumber,
                        fProductDescription,
                        fBarcode,
                        fPurchaseUnitOfMeasure,
                        Expr1,
                        fProductCategoryDescription,
                        fBrandDescription,
                        fManual,
                        fDispensingItem
                );
                // first keeps the head of the chain and last keeps its tail, so each new row is
                // appended without a walk. For example, with three rows the chain is row1 → row2 →
                // row3, first is row1 and last is row3.
                SearchAuditLineItems first = null, last = null;
                foreach (var item in items)
                {
                    // last is null only while the first row is being handled; every later row is
                    // linked onto the current tail's Next.
                    if (last == null)
                    {
                        first = new SearchAuditLineItems();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SearchAuditLineItems();
                        last = last.Next;
                    }
                    // Each cast is an unboxing cast, so the boxed value must be exactly the named
                    // type. For example, a boxed long at index 0, or a null in any int, decimal,
                    // long or bool column, throws; a null in the string columns is accepted.
                    last.Property.AuditLineItemId = (int)item[0];
                    last.Property.fkAuditId = (int)item[1];
                    last.Property.fkEmployeeId = (int)item[2];
                    last.Property.fkInventoryItemId = (int)item[3];
                    last.Property.fQOH = (decimal)item[4];
                    last.Property.fCount = (decimal)item[5];
                    last.Property.fMyCost = (decimal)item[6];
                    last.Property.fQOHValue = (decimal)item[7];
                    last.Property.fCountValue = (decimal)item[8];
                    last.Property.fVariance = (decimal)item[9];
                    last.Property.fVarianceCost = (decimal)item[10];
                    // Index 11 is read as long to match typeof(long) at position 11 of
                    // ColumnTypes.
                    last.Property.fDateTimeStamp = (long)item[11];
                    last.Property.fSequence = (int)item[12];
                    last.Property.fPartNumber = (string)item[13];
                    last.Property.fProductDescription = (string)item[14];
                    last.Property.fBarcode = (string)item[15];
                    last.Property.fPurchaseUnitOfMeasure = (string)item[16];
                    // Index 17 is read as decimal, even though it sits between string columns;
                    // ColumnTypes has typeof(decimal) at this position as well.
                    last.Property.Expr1 = (decimal)item[17];
                    last.Property.fProductCategoryDescription = (string)item[18];
                    last.Property.fBrandDescription = (string)item[19];
                    last.Property.fManual = (bool)item[20];
                    last.Property.fDispensingItem = (bool)item[21];
                }
                // Walking from the head keeps the rows in the order the query returned them. With
                // no rows, first is null, the loop never runs and an empty list comes back rather
                // than null.
                var ret = new List<SearchAuditLineItems>();
                while (first != null)
                {
                    ret.Add(first);
                    first = first.Next;
                }
                return ret;
            }
            #endregion Select
            #region SelectFirst
			/// <summary>
			/// Takes the same 22 filters as optional parameters instead of a SelectParams object,
			/// so a caller can name only the ones it needs. Every filter left out is passed as
			/// null.
			/// </summary>
			public static SearchAuditLineItems SelectFirst(int? AuditLineItemId = null, int? fkAuditId = null, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fQOH = null, decimal? fCount = null, decimal? fMyCost = null, decimal? fQOHValue = null, decimal? fCountValue = null, decimal? fVariance = null, decimal? fVarianceCost = null, long? fDateTimeStamp = null, int? fSequence = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fPurchaseUnitOfMeasure = null, decimal? Expr1 = null, string fProductCategoryDescription = null, string fBrandDescription = null, bool? fManual = null, bool? fDispensingItem = null)
            {
                var items = Manager.Select(SelectQuery, ColumnTypes, 
					AuditLineItemId,
					fkAuditId,
					fkEmployeeId,
					fkInventoryItemId,
					fQOH,
					fCount,
					fMyCost,
					fQOHValue,
					fCountValue,
					fVariance,
					fVarianceCost,
					fDateTimeStamp,
					fSequence,
					fPartNumber,
					fProductDescription,
					fBarcode,
					fPurchaseUnitOfMeasure,
					Expr1,
					fProductCategoryDescription,
					fBrandDescription,
					fManual,
					fDispensingItem);
                SearchAuditLineItems first = null, last = null;
                // Every returned row is still turned into an object and linked, even though only
                // the head is returned, so the work grows with the number of matching rows.
                foreach (var item in items)
                {
                    if (last == null)
                    {
                        first = new SearchAuditLineItems();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SearchAuditLineItems();
                        last = last.Next;
                    }
                    last.Property.AuditLineItemId = (int)item[0];
                    last.Property.fkAuditId = (int)item[1];
                    last.Property.fkEmployeeId = (int)item[2];
                    last.Property.fkInventoryItemId = (int)item[3];
                    last.Property.fQOH = (decimal)item[4];
                    last.Property.fCount = (decimal)item[5];
                    last.Property.fMyCost = (decimal)item[6];
                    last.Property.fQOHValue = (decimal)item[7];
                    last.Property.fCountValue = (decimal)item[8];
                    last.Property.fVariance = (decimal)item[9];
                    last.Property.fVarianceCost = (decimal)item[10];
                    last.Property.fDateTimeStamp = (long)item[11];
                    last.Property.fSequence = (int)item[12];
                    last.Property.fPartNumber = (string)item[13];
                    last.Property.fProductDescription = (string)item[14];
                    last.Property.fBarcode = (string)item[15];
                    last.Property.fPurchaseUnitOfMeasure = (string)item[16];
                    last.Property.Expr1 = (decimal)item[17];
                    last.Property.fProductCategoryDescription = (string)item[18];
                    last.Property.fBrandDescription = (string)item[19];
                    last.Property.fManual = (bool)item[20];
                    last.Property.fDispensingItem = (bool)item[21];
                }
                // The result is null when the query produced no rows, and the first row otherwise.
                if (first != null)
                    return first;
                return null;
            }
            #endregion SelectFirst
            #region SelectWithQuery
			/// <summary>
			/// Runs caller-supplied query text in place of SelectQuery but still uses this class's
			/// ColumnTypes and casts. The query must therefore return 22 columns with the same
			/// order and types, and it receives the filter values in the same order as the other
			/// methods.
			/// </summary>
			public static List<SearchAuditLineItems> SelectWithQuery(string query, int? AuditLineItemId = null, int? fkAuditId = null, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fQOH = null, decimal? fCount = null, decimal? fMyCost = null, decimal? fQOHValue = null, decimal? fCountValue = null, decimal? fVariance = null, decimal? fVarianceCost = null, long? fDateTimeStamp = null, int? fSequence = null, string fPartNumber = null, string fProductDescription = null, string fBarcode = null, string fPurchaseUnitOfMeasure = null, decimal? Expr1 = null, string fProductCategoryDescription = null, string fBrandDescription = null, bool? fManual = null, bool? fDispensingItem = null)
            {
                // The 22 filter values follow the query argument in the same order as in Select,
                // so the supplied query has to expect them in that order.
                var items = Manager.Select(query, ColumnTypes, 
					AuditLineItemId,
					fkAuditId,
					fkEmployeeId,
					fkInventoryItemId,
					fQOH,
					fCount,
					fMyCost,
					fQOHValue,
					fCountValue,
					fVariance,
					fVarianceCost,
					fDateTimeStamp,
					fSequence,
					fPartNumber,
					fProductDescription,
					fBarcode,
					fPurchaseUnitOfMeasure,
					Expr1,
					fProductCategoryDescription,
					fBrandDescription,
					fManual,
					fDispensingItem);
                SearchAuditLineItems first = null, last = null;
                foreach (var item in items)
                {
                    if (last == null)
                    {
                        first = new SearchAuditLineItems();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SearchAuditLineItems();
                        last = last.Next;
                    }
                    last.Property.AuditLineItemId = (int)item[0];
                    last.Property.fkAuditId = (int)item[1];
                    last.Property.fkEmployeeId = (int)item[2];
                    last.Property.fkInventoryItemId = (int)item[3];
                    last.Property.fQOH = (decimal)item[4];
                    last.Property.fCount = (decimal)item[5];
                    last.Property.fMyCost = (decimal)item[6];
                    last.Property.fQOHValue = (decimal)item[7];
                    last.Property.fCountValue = (decimal)item[8];
                    last.Property.fVariance = (decimal)item[9];
                    last.Property.fVarianceCost = (decimal)item[10];
                    last.Property.fDateTimeStamp = (long)item[11];
                    last.Property.fSequence = (int)item[12];
                    last.Property.fPartNumber = (string)item[13];
                    last.Property.fProductDescription = (string)item[14];
                    last.Property.fBarcode = (string)item[15];
                    last.Property.fPurchaseUnitOfMeasure = (string)item[16];
                    last.Property.Expr1 = (decimal)item[17];
                    last.Property.fProductCategoryDescription = (string)item[18];
                    last.Property.fBrandDescription = (string)item[19];
                    last.Property.fManual = (bool)item[20];
                    last.Property.fDispensingItem = (bool)item[21];
                }
                // The chain is copied into a list in the same way as in Select, and no rows gives
                // an empty list.
                var ret = new List<SearchAuditLineItems>();
                while (first != null)
                {
                    ret.Add(first);
                    first = first.Next;
                }
                return ret;
            }
            #endregion SelectWithQuery
            #region Columns
            /// <summary>
            /// Entry i is the expected type of column i, with 22 entries for indices 0 to 21. It
            /// must stay in step with the (type)item[i] casts in all three select methods.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(long), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(decimal), typeof(string), typeof(string), typeof(bool), typeof(bool) };

            /// <summary>
            /// Marked Serializable so that the per-object values can be serialized. The two
            /// NonSerialized fields are left out, so after deserialization Items and
            /// BindingListItems are null.
            /// </summary>
            [Serializable()]
            class Properties
            {
                [NonSerialized]
                public List<SearchAuditLineItems> Items;
                [NonSerialized]
                public BindingListView<SearchAuditLineItems> BindingListItems;
				/// <summary>
				/// These defaults are what a SearchAuditLineItems has before a row is copied in:
				/// zero for the numbers, string.Empty for the text fields and false for the flags.
				/// </summary>
				public int AuditLineItemId = 0;
				public int fkAuditId = 0;
				public int fkEmployeeId = 0;
				public int fkInventoryItemId = 0;
				public decimal fQOH = 0;
				public decimal fCount = 0;
				public decimal fMyCost = 0;
				public decimal fQOHValue = 0;
				public decimal fCountValue = 0;
				public decimal fVariance = 0;
				public decimal fVarianceCost = 0;
				public long fDateTimeStamp = 0;
				public int fSequence = 0;
				public string fPartNumber = string.Empty;
				public string fProductDescription = string.Empty;
				public string fBarcode = string.Empty;
				public string fPurchaseUnitOfMeasure = string.Empty;
				public decimal Expr1 = 0;
				public string fProductCategoryDescription = string.Empty;
				public string fBrandDescription = string.Empty;
				public bool fManual = false;
				public bool fDispensingItem = false;
            }
            #endregion Columns
            #region SelectParams
            /// <summary>
            /// Holds the filter values for Select. Every field starts as null, so a caller sets
            /// only the fields it wants to filter on and passes the object in.
            /// </summary>
            public class SelectParams
            {
                public SelectParams() { }
                /// <summary>
                /// Nullable types let an unset filter (null) be told apart from a real filter value
                /// such as 0 or false.
                /// </summary>
                public int? AuditLineItemId = null;
                public int? fkAuditId = null;
                public int? fkEmployeeId = null;
                public int? fkInventoryItemId = null;
                public decimal? fQOH = null;
                public decimal? fCount = null;
                public decimal? fMyCost = null;
                public decimal? fQOHValue = null;
                public decimal? fCountValue = null;
                public decimal? fVariance = null;
                public decimal? fVarianceCost = null;
                public long? fDateTimeStamp = null;
                public int? fSequence = null;
                public string fPartNumber = null;
                public string fProductDescription = null;
                public string fBarcode = null;
                public string fPurchaseUnitOfMeasure = null;
                public decimal? Expr1 = null;
                public string fProductCategoryDescription = null;
                public string fBrandDescription = null;
                public bool? fManual = null;
                public bool? fDispensingItem = null;
            }
            #endregion SelectParams

        }
        #endregion SearchAuditLineItems
    }
}

/*
 * Loads material-usage report rows from Manager.Select and turns each result row into an
 * rptMaterialUsage object, reading the 23 columns by position and in the order set by ColumnTypes.
 * Each of the three loaders first links the new objects through their Next field as it reads rows,
 * keeping track of the head. Select and SelectWithQuery then walk that chain into a List, while
 * SelectFirst returns only the head. SelectParams groups the 23 filter values so that Select can
 * pass them in the same order as the other two methods' parameter lists.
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
        public partial class rptMaterialUsage : Model, IrptMaterialUsage
        {
            #region Select Methods

            /// <summary>
            /// Runs SelectQuery with the filter values held in sp. It returns one object per result
            /// row in the order the rows arrive, or an empty list when no rows match. sp must not
            /// be null, because every one of its fields is read.
            /// </summary>
            public static List<Manager.rptMaterialUsage> Select(Manager.rptMaterialUsage.SelectParams sp)
            {
                // The 23 filter values are passed in the same order as the declared fields of
                // SelectParams and the parameters of SelectFirst and SelectWithQuery. Changing the
                // order here alone would send values to the wrong placeholders.
                List<object[]> _list = Manager.Select(SelectQuery, ColumnTypes, sp.CompanyId, sp.EmployeeId, sp.JobId, sp.InventoryItemId, sp.fDateTimeStamp, sp.fJobNumber, sp.fContactLastName, sp.fContactFirstName, sp.fBrandDescription, sp.fPartNumber, sp.fProductDescription, sp.fMinimumSellQuantity, sp.fSellUnitOfMeasure, sp.fMinimumPurchaseQuantity, sp.fPurchaseUnitOfMeasure, sp.fQuantity, sp.fCostEach, sp.fPriceEach, sp.fJobStatusDescription, sp.DateFrom, sp.DateTo, sp.fJobDescription, sp.fDateCreated);
                Manager.rptMaterialUsage _first = null;
                Manager.rptMaterialUsage _current = null;
                foreach (object[] _source in _list)
                {
                    // The first row creates the head of the chain. Each later row creates a node
                    // that is attached to the current one through Next, and that new node becomes
                    // the current one. For three rows, the chain is head, then head.Next, then
                    // head.Next.Next.
                    if (_current == null)
                    {
                        _first = new Manager.rptMaterialUsage();
                        _current = _first;
                    }
                    else
                    {
                        _current.Next = new Manager.rptMaterialUsage();
                        _current = _current.Next;
                    }
                    // Column indexes 0 to 22 must line up with the ColumnTypes entries and with
                    // the columns the query returns. These are unboxing casts, so columns read as
                    // int, long or decimal must hold a non-null value of exactly that type.
                    _current.Property.CompanyId = (int)_source[0];
                    _current.Property.EmployeeId = (int)_source[1];
                    _current.Property.JobId = (int)_source[2];
                    _current.Property.InventoryItemId = (int)_source[3];
                    _current.Property.fDateTimeStamp = (long)_source[4];
                    _current.Property.fJobNumber = (string)_source[5];
                    _current.Property.fContactLastName = (string)_source[6];
                    _current.Property.fContactFirstName = (string)_source[7];
                    _current.Property.fBrandDescription = (string)_source[8];
                    _current.Property.fPartNumber = (string)_source[9];
                    _current.Property.fProductDescription = (string)_source[10];
                    _current.Property.fMinimumSellQuantity = (decimal)_source[11];
                    _current.Property.fSellUnitOfMeasure = (string)_source[12];
                    _current.Property.fMinimumPurchaseQuantity = (decimal)_source[13];
                    _current.Property.fPurchaseUnitOfMeasure = (string)_source[14];
                    _current.Property.fQuantity = (decimal)_source[15];
                    _current.Property.fCostEach = (decimal)_source[16];
                    _current.Property.fPriceEach = (decimal)_source[17];
                    _current.Property.fJobStatusDescription = (string)_source[18];
                    // Only indexes 19, 20 and 22 are read as nullable longs, so only these columns
                    // may come back as null.
                    _current.Property.DateFrom = (long?)_source[19];
                    _current.Property.DateTo = (long?)_source[20];
                    _current.Property.fJobDescription = (string)_source[21];
                    _current.Property.fDateCreated = (long?)_source[22];
                }
                // Walks the chain from the head and adds each node to the list, keeping the row
                // order. When no rows came back, _first is null and the loop adds nothing.
                List<Manager.rptMaterialUsage> _returnValue = new List<Manager.rptMaterialUsage>();
                for (; _first != null; _first = _first.Next)
                    _returnValue.Add(_first);
                return _returnValue;
            }

            /// <summary>
            /// Takes the same filters as individual optional arguments, but still turns every
            /// result row into a linked node before returning only the first node. The remaining
            /// rows can be reached from the result through Next.
            /// </summary>
            public static Manager.rptMaterialUsage SelectFirst(int? CompanyId = null, int? EmployeeId = null, int? JobId = null, int? InventoryItemId = null, long? fDateTimeStamp = null, string fJobNumber = null, string fContactLastName = null, string fContactFirstName = null, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fQuantity = null, decimal? fCostEach = null, decimal? fPriceEach = null, string fJobStatusDescription = null, long? DateFrom = null, long? DateTo = null, string fJobDescription = null, long? fDateCreated = null)
            {
                List<object[]> _list = Manager.Select(SelectQuery, ColumnTypes, CompanyId, EmployeeId, JobId, InventoryItemId, fDateTimeStamp, fJobNumber, fContactLastName, fContactFirstName, fBrandDescription, fPartNumber, fProductDescription, fMinimumSellQuantity, fSellUnitOfMeasure, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fQuantity, fCostEach, fPriceEach, fJobStatusDescription, DateFrom, DateTo, fJobDescription, fDateCreated);
                Manager.rptMaterialUsage _first = null;
                Manager.rptMaterialUsage _current = null;
                foreach (object[] _source in _list)
                {
                    if (_current == null)
                    {
                        _first = new Manager.rptMaterialUsage();
                        _current = _first;
                    }
                    else
                    {
                        _current.Next = new Manager.rptMaterialUsage();
                        _current = _current.Next;
                    }
                    _current.Property.CompanyId = (int)_source[0];
                    _current.Property.EmployeeId = (int)_source[1];
                    _current.Property.JobId = (int)_source[2];
                    _current.Property.InventoryItemId = (int)_source[3];
                    _current.Property.fDateTimeStamp = (long)_source[4];
                    _current.Property.fJobNumber = (string)_source[5];
                    _current.Property.fContactLastName = (string)_source[6];
                    _current.Property.fContactFirstName = (string)_source[7];
                    _current.Property.fBrandDescription = (string)_source[8];
                    _current.Property.fPartNumber = (string)_source[9];
                    _current.Property.fProductDescription = (string)_source[10];
                    _current.Property.fMinimumSellQuantity = (decimal)_source[11];
                    _current.Property.fSellUnitOfMeasure = (string)_source[12];
                    _current.Property.fMinimumPurchaseQuantity = (decimal)_source[13];
                    _current.Property.fPurchaseUnitOfMeasure = (string)_source[14];
                    _current.Property.fQuantity = (decimal)_source[15];
                    _current.Property.fCostEach = (decimal)_source[16];
                    _current.Property.fPriceEach = (decimal)_source[17];
                    _current.Property.fJobStatusDescription = (string)_source[18];
                    _current.Property.DateFrom = (long?)_source[19];
                    _current.Property.DateTo = (long?)_source[20];
                    _current.Property.fJobDescription = (string)_source[21];
                    _current.Property.fDateCreated = (long?)_source[22];
                }
                // Returns null when the query produced no rows.
                return _first;
            }

            /// <summary>
            /// Does the same as Select but runs the query text the caller supplies. That query must
            /// return the same 23 columns in the same order and with the same types as ColumnTypes,
            /// or the positional casts below will fail.
            /// </summary>
            public static List<Manager.rptMaterialUsage> SelectWithQuery(string query, int? CompanyId = null, int? EmployeeId = null, int? JobId = null, int? InventoryItemId = null, long? fDateTimeStamp = null, string fJobNumber = null, string fContactLastName = null, string fContactFirstName = null, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fQuantity = null, decimal? fCostEach = null, decimal? fPriceEach = null, string fJobStatusDescription = null, long? DateFrom = null, long? DateTo = null, string fJobDescription = null, long? fDateCreated = null)
            {
                // All 23 arguments are passed whether or not they are null, so the caller's query
                // has to handle null for each placeholder it uses.
                List<object[]> _list = Manager.Select(query, ColumnTypes, CompanyId, EmployeeId, JobId, InventoryItemId, fDateTimeStamp, fJobNumber, fContactLastName, fContactFirstName, fBrandDescription, fPartNumber, fProductDescription, fMinimumSellQuantity, fSellUnitOfMeasure, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fQuantity, fCostEach, fPriceEach, fJobStatusDescription, DateFrom, DateTo, fJobDescription, fDateCreated);
                Manager.rptMaterialUsage _first = null;
                Manager.rptMaterialUsage _current = null;
                foreach (object[] _source in _list)
                {
                    if (_current == null)
                    {
                        _first = new Manager.rptMaterialUsage();
                        _current = _first;
                    }
                    else
                    {
                        _current.Next = new Manager.rptMaterialUsage();
                        _current = _current.Next;
                    }
                    _current.Property.CompanyId = (int)_source[0];
                    _current.Property.EmployeeId = (int)_source[1];
                    _current.Property.JobId = (int)_source[2];
                    _current.Property.InventoryItemId = (int)_source[3];
                    _current.Property.fDateTimeStamp = (long)_source[4];
                    _current.Property.fJobNumber = (string)_source[5];
                    _current.Property.fContactLastName = (string)_source[6];
                    _current.Property.fContactFirstName = (string)_source[7];
                    _current.Property.fBrandDescription = (string)_source[8];
                    _current.Property.fPartNumber = (string)_source[9];
                    _current.Property.fProductDescription = (string)_source[10];
                    _current.Property.fMinimumSellQuantity = (decimal)_source[11];
                    _current.Property.fSellUnitOfMeasure = (string)_source[12];
                    _current.Property.fMinimumPurchaseQuantity = (decimal)_source[13];
                    _current.Property.fPurchaseUnitOfMeasure = (string)_source[14];
                    _current.Property.fQuantity = (decimal)_source[15];
                    _current.Property.fCostEach = (decimal)_source[16];
                    _current.Property.fPriceEach = (decimal)_source[17];
                    _current.Property.fJobStatusDescription = (string)_source[18];
                    _current.Property.DateFrom = (long?)_source[19];
                    _current.Property.DateTo = (long?)_source[20];
                    _current.Property.fJobDescription = (string)_source[21];
                    _current.Property.fDateCreated = (long?)_source[22];
                }
                List<Manager.rptMaterialUsage> _returnValue = new List<Manager.rptMaterialUsage>();
                for (; _first != null; _first = _first.Next)
                    _returnValue.Add(_first);
                return _returnValue;
            }

            /// <summary>
            /// Lists 23 expected column types by position. The nullable long entries at positions
            /// 19, 20 and 22 match the (long?) casts in the loaders. Any change to the columns
            /// means updating this array, the casts and SelectParams together.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(long), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(decimal), typeof(string), typeof(decimal), typeof(string), typeof(decimal), typeof(decimal), typeof(decimal), typeof(string), typeof(long?), typeof(long?), typeof(string), typeof(long?) };

            #endregion

            #region Property

            #endregion

            /// <summary>
            /// Groups the 23 filter values that Select passes to its query. Every field starts as
            /// null, so a new instance passes null for each filter until the caller sets some.
            /// </summary>
            public class SelectParams
            {
                public int? CompanyId = null;
                public int? EmployeeId = null;
                public int? JobId = null;
                public int? InventoryItemId = null;
                public long? fDateTimeStamp = null;
                public string fJobNumber = null;
                public string fContactLastName = null;
                public string fContactFirstName = null;
                public string fBrandDescription = null;
                public string fPartNumber = null;
                public string fProductDescription = null;
                public decimal? fMinimumSellQuantity = null;
                public string fSellUnitOfMeasure = null;
                public decimal? fMinimumPurchaseQuantity = null;
                public string fPurchaseUnitOfMeasure = null;
                public decimal? fQuantity = null;
                public decimal? fCostEach = null;
                public decimal? fPriceEach = null;
                public string fJobStatusDescription = null;
                /// <summary>
                /// DateFrom and DateTo appear both here as filter values and among the result
                /// columns, which the loaders read back into the record.
                /// </summary>
                public long? DateFrom = null;
                public long? DateTo = null;
                public string fJobDescription = null;
                public long? fDateCreated = null;

            }
        }
    }
}

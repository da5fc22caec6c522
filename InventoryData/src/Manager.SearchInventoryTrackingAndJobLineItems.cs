/*
 * Loads read-only search results for inventory items on order, inventory tracking history and job
 * line items, passing SQL text, expected column types and an argument array to Manager.Select,
 * then turning each returned row into an object. The argument array's positions match the numbered
 * placeholders in the query text, and each WHERE clause has the form ({n} is null OR column =
 * {n}), so a null argument leaves that column unfiltered. Select, SelectFirst and SelectWithQuery
 * link the row objects into a chain through the public Next field; the list-returning ones then
 * copy that chain into a List in result order. GetRecordCount runs a COUNT(*) form of the same
 * filtered query and returns the number instead of the rows. Each instance keeps its values in a
 * private serializable Properties object that public properties read and write directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventoryData {
	using System;
	public partial class Manager {
	    public partial class SearchInventoryItemsOnOrder : MVC.Model, ISearchInventoryItemsOnOrder
    {
        /// <summary>
        /// Per-instance storage for one result row; marked Serializable so the row values can be
        /// serialized with the model while the two collection fields below are skipped.
        /// </summary>
        [Serializable]
        private class Properties
        {
            /// <summary>
            /// NonSerialized keeps the item list and its binding view out of serialized data, so
            /// after deserialization these fields are null.
            /// </summary>
            [NonSerialized]
            public System.Collections.Generic.List<SearchInventoryItemsOnOrder> Items;
            [NonSerialized]
            public Equin.ApplicationFramework.BindingListView<SearchInventoryItemsOnOrder> BindingListItems;
    		public int fkCompanyId;
    		public int fkInventoryItemId;
    		public string fPurchaseOrderStatusDescription = string.Empty;
    		public decimal? fQtyDiff;
    		public decimal? fQtyBackOrdered;
        }
        /// <summary>
        /// Link to the next row object from the same query; Select, SelectFirst and SelectWithQuery
        /// set it, and it stays set on objects returned in a list.
        /// </summary>
        public SearchInventoryItemsOnOrder Next = null;

        /// <summary>
        /// Created with the instance, so Property is never null and the field initializers (empty
        /// status description, null quantities) apply before any constructor body runs.
        /// </summary>
        private Properties Property = new Properties();

        public SearchInventoryItemsOnOrder() { }

        /// <summary>
        /// Filter values for Select; every field defaults to null, which turns off that column's
        /// condition in the query.
        /// </summary>
        public class SelectParams
        {
            public int? fkCompanyId;
            public int? fkInventoryItemId;
            public string fPurchaseOrderStatusDescription = null;
            public decimal? fQtyDiff;
            public decimal? fQtyBackOrdered;
        }

        /// <summary>
        /// Sets all row values at once; note the description defaults to an empty string here,
        /// while the filter parameters of the static methods default to null, so the two defaults
        /// mean different things.
        /// </summary>
        public SearchInventoryItemsOnOrder(int fkCompanyId = 0, int fkInventoryItemId = 0, string fPurchaseOrderStatusDescription = "", decimal? fQtyDiff = null, decimal? fQtyBackOrdered = null)
        {
    		Property.fkCompanyId = fkCompanyId;
    		Property.fkInventoryItemId = fkInventoryItemId;
    		Property.fPurchaseOrderStatusDescription = fPurchaseOrderStatusDescription;
    		Property.fQtyDiff = fQtyDiff;
    		Property.fQtyBackOrdered = fQtyBackOrdered;
        }

    	/// <summary>
    	/// Expected type of each selected column in order: company id, inventory item id, status
    	/// description, quantity difference, back-ordered quantity; index i here must match
    	/// value[i] in the row casts below.
    	/// </summary>
    	private static System.Type[] ColumnTypes = new System.Type[]{typeof(int), typeof(int), typeof(string), typeof(decimal?), typeof(decimal?)};

    	/// <summary>
    	/// Returns how many rows match the given filters; each null argument drops its condition,
    	/// so calling with no arguments counts every row.
    	/// </summary>
    	public static int GetRecordCount(int? fkCompanyId = null, int? fkInventoryItemId = null, string fPurchaseOrderStatusDescription = null, decimal? fQtyDiff = null, decimal? fQtyBackOrdered = null)
        {
    	    int RecordCount = 0;
            // The argument order must match placeholders {0} to {4} in the query; for example,
            // passing only fkInventoryItemId = 42 sends {null, 42, null, null, null}, so only the
            // item id is compared.
            var List = Manager.Select(GetRecordCountQuery, new System.Type[]{typeof(int)}, new object[]{fkCompanyId, fkInventoryItemId, fPurchaseOrderStatusDescription, fQtyDiff, fQtyBackOrdered});
    	    // Each row overwrites RecordCount, so the first column of the last row wins; a
    	    // COUNT(*) query gives one row, and if no rows come back the result stays 0.
    	    foreach (var item in List) RecordCount = (int)item[0];
    		return RecordCount;
        }
    	/// <summary>
    	/// Same as GetRecordCount but runs caller-supplied SQL, which must return an int in its
    	/// first column and use placeholders {0} to {4} in the same argument order.
    	/// </summary>
    	public static int GetRecordCountWithQuery(string query, int? fkCompanyId = null, int? fkInventoryItemId = null, string fPurchaseOrderStatusDescription = null, decimal? fQtyDiff = null, decimal? fQtyBackOrdered = null)
        {
    	    int RecordCount = 0;
            var List = Manager.Select(query, new System.Type[]{typeof(int)}, new object[]{fkCompanyId, fkInventoryItemId, fPurchaseOrderStatusDescription, fQtyDiff, fQtyBackOrdered});
    	    foreach (var item in List) RecordCount = (int)item[0];
    		return RecordCount;
        }


        	/// <summary>
        	/// Runs SelectQuery with the filters from sp and returns matching rows in the order
        	/// Manager.Select yields them; an empty result gives an empty list, never null.
        	/// </summary>
        	public static System.Collections.Generic.List<SearchInventoryItemsOnOrder> Select(SearchInventoryItemsOnOrder.SelectParams sp)
            {
            	var fkCompanyId = sp.fkCompanyId;
            	var fkInventoryItemId = sp.fkInventoryItemId;
            	var fPurchaseOrderStatusDescription = sp.fPurchaseOrderStatusDescription;
            	var fQtyDiff = sp.fQtyDiff;
            	var fQtyBackOrdered = sp.fQtyBackOrdered;
                 // Argument positions line up with placeholders {0} to {4}; swapping two entries
                 // would filter the wrong columns without any error.
                 var Values = Manager.Select(SelectQuery, ColumnTypes, new object[]{fkCompanyId, fkInventoryItemId, fPurchaseOrderStatusDescription, fQtyDiff, fQtyBackOrdered});
                // item0 holds the head of the chain and item1 the tail, where each new row is
                // appended.
                SearchInventoryItemsOnOrder item0 = null;
                SearchInventoryItemsOnOrder item1 = null;
                foreach (var value in Values)
                {
                    // On the first row there is no tail yet, so the new object becomes both head
                    // and tail; later rows hang off the current tail's Next.
                    if (item1 == null)
                    {
                        item0 = new SearchInventoryItemsOnOrder();
                        item1 = item0;
                    }
                    else
                    {
                        item1.Next = new SearchInventoryItemsOnOrder();
                        item1 = item1.Next;
                    }
                    // Each cast unboxes the column at the same index as ColumnTypes; the two
                    // quantity casts use decimal? so a null value becomes a null quantity.
                    item1.Property.fkCompanyId = (int)value[0];
                    item1.Property.fkInventoryItemId = (int)value[1];
                    item1.Property.fPurchaseOrderStatusDescription = (string)value[2];
                    item1.Property.fQtyDiff = (decimal?)value[3];
                    item1.Property.fQtyBackOrdered = (decimal?)value[4];
                }
                // Walks the chain from the head, so three rows A, B, C give the list [A, B, C],
                // with A.Next still pointing to B and B.Next to C.
                var List = new System.Collections.Generic.List<SearchInventoryItemsOnOrder>();
                for (; item0 != null; item0 = item0.Next)
                {
                    List.Add(item0);
                }
                return List;
            }
        	/// <summary>
        	/// Builds the same chain as Select but returns only its head, or null when no row
        	/// matches; every later row is still reachable through Next.
        	/// </summary>
        	public static SearchInventoryItemsOnOrder SelectFirst(int? fkCompanyId = null, int? fkInventoryItemId = null, string fPurchaseOrderStatusDescription = null, decimal? fQtyDiff = null, decimal? fQtyBackOrdered = null)
            {
                 var Values = Manager.Select(SelectQuery, ColumnTypes, new object[]{fkCompanyId, fkInventoryItemId, fPurchaseOrderStatusDescription, fQtyDiff, fQtyBackOrdered});
                SearchInventoryItemsOnOrder item0 = null;
                SearchInventoryItemsOnOrder item1 = null;
                foreach (var value in Values)
                {
                    if (item1 == null)
                    {
                        item0 = new SearchInventoryItemsOnOrder();
                        item1 = item0;
                    }
                    else
                    {
                        item1.Next = new SearchInventoryItemsOnOrder();
                        item1 = item1.Next;
                    }
                    item1.Property.fkCompanyId = (int)value[0];
                    item1.Property.fkInventoryItemId = (int)value[1];
                    item1.Property.fPurchaseOrderStatusDescription = (string)value[2];
                    item1.Property.fQtyDiff = (decimal?)value[3];
                    item1.Property.fQtyBackOrdered = (decimal?)value[4];
                }
                // item0 is the head of the chain, or null if the loop never ran.
                if (item0 != null) return item0;
                else return null;
            }
        	/// <summary>
        	/// Like Select but with caller-supplied SQL, which must select the five columns in
        	/// ColumnTypes order and use placeholders {0} to {4} for the arguments.
        	/// </summary>
        	public static System.Collections.Generic.List<SearchInventoryItemsOnOrder> SelectWithQuery(string query, int? fkCompanyId = null, int? fkInventoryItemId = null, string fPurchaseOrderStatusDescription = null, decimal? fQtyDiff = null, decimal? fQtyBackOrdered = null)
            {
                 var Values = Manager.Select(query, ColumnTypes, new object[]{fkCompanyId, fkInventoryItemId, fPurchaseOrderStatusDescription, fQtyDiff, fQtyBackOrdered});
                SearchInventoryItemsOnOrder item0 = null;
                SearchInventoryItemsOnOrder item1 = null;
                foreach (var value in Values)
                {
                    if (item1 == null)
                    {
                        item0 = new SearchInventoryItemsOnOrder();
                        item1 = item0;
                    }
                    else
                    {
                        item1.Next = new SearchInventoryItemsOnOrder();
                        item1 = item1.Next;
                    }
                    item1.Property.fkCompanyId = (int)value[0];
                    item1.Property.fkInventoryItemId = (int)value[1];
                    item1.Property.fPurchaseOrderStatusDescription = (string)value[2];
                    item1.Property.fQtyDiff = (decimal?)value[3];
                    item1.Property.fQtyBackOrdered = (decimal?)value[4];
                }
                var List = new System.Collections.Generic.List<SearchInventoryItemsOnOrder>();
                for (; item0 != null; item0 = item0.Next)
                {
                    List.Add(item0);
                }
                return List;
            }
	}
	/// <summary>
	/// Search model over inventory tracking rows joined to their inventory item, giving quantity on
	/// hand before and after each change along with the item's purchase unit of measure.
	/// </summary>
	public class SearchInventoryTracking : MVC.Model, ISearchInventoryTracking
    {
        [Serializable]
        private class Properties
        {
            /// <summary>
            /// Excluded from serialization together with BindingListItems; both are rebuilt on
            /// demand by their public getters.
            /// </summary>
            [NonSerialized]
            public System.Collections.Generic.List<SearchInventoryTracking> Items;
            [NonSerialized]
            public Equin.ApplicationFramework.BindingListView<SearchInventoryTracking> BindingListItems;
    		public int fkEmployeeId;
    		public int fkInventoryItemId;
    		public decimal fBeginQOH;
    		public decimal fEndQOH;
    		public decimal fChange;
    		public string fTransactionNumber = string.Empty;
    		public long DateFrom;
    		public string fPurchaseUnitOfMeasure = string.Empty;
        }
        /// <summary>
        /// Set by the static select methods to link each row object to the next one from the same
        /// result.
        /// </summary>
        public SearchInventoryTracking Next = null;

        /// <summary>
        /// Created empty on first read and then reused, so repeated reads return the same list
        /// instance.
        /// </summary>
        public System.Collections.Generic.List<SearchInventoryTracking> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new System.Collections.Generic.List<SearchInventoryTracking>();
                return Property.Items;
            }
        }
        /// <summary>
        /// Wraps Items on first read; because it is built over the same list object, rows later
        /// added to Items are the ones this view exposes.
        /// </summary>
        public Equin.ApplicationFramework.BindingListView<SearchInventoryTracking> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchInventoryTracking>(Items);
                return Property.BindingListItems;
            }
        }
        /// <summary>
        /// Holds all row values; the public properties below read and write its fields directly,
        /// with no validation or change notification.
        /// </summary>
        private Properties Property = new Properties();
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
        public decimal fBeginQOH
        {
            get
            {
                return Property.fBeginQOH;
            }
            set
            {
                Property.fBeginQOH = value;
            }
        }
        public decimal fEndQOH
        {
            get
            {
                return Property.fEndQOH;
            }
            set
            {
                Property.fEndQOH = value;
            }
        }
        public decimal fChange
        {
            get
            {
                return Property.fChange;
            }
            set
            {
                Property.fChange = value;
            }
        }
        public string fTransactionNumber
        {
            get
            {
                return Property.fTransactionNumber;
            }
            set
            {
                Property.fTransactionNumber = value;
            }
        }
        /// <summary>
        /// Holds the tracking row's fDateTimeStamp column, which the query renames to DateFrom; as
        /// a filter it works as a lower bound, not an exact match.
        /// </summary>
        public long DateFrom
        {
            get
            {
                return Property.DateFrom;
            }
            set
            {
                Property.DateFrom = value;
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
        /// Filter values for Select; a null field turns off that condition, and DateFrom selects
        /// rows with a timestamp greater than or equal to it.
        /// </summary>
        public class SelectParams
        {
            public int? fkEmployeeId;
            public int? fkInventoryItemId;
            public decimal? fBeginQOH;
            public decimal? fEndQOH;
            public decimal? fChange;
            public string fTransactionNumber = null;
            public long? DateFrom;
            public string fPurchaseUnitOfMeasure = null;
        }

        /// <summary>
        /// Used by the select methods; a call with no arguments binds to this constructor, not to
        /// the one with all-optional parameters, leaving strings empty and numbers zero.
        /// </summary>
        public SearchInventoryTracking() { }

        /// <summary>
        /// Sets every row value at once; any parameter left out takes 0 or an empty string.
        /// </summary>
        public SearchInventoryTracking(int fkEmployeeId = 0, int fkInventoryItemId = 0, decimal fBeginQOH = 0, decimal fEndQOH = 0, decimal fChange = 0, string fTransactionNumber = "", long DateFrom = 0, string fPurchaseUnitOfMeasure = "")
        {
    		Property.fkEmployeeId = fkEmployeeId;
    		Property.fkInventoryItemId = fkInventoryItemId;
    		Property.fBeginQOH = fBeginQOH;
    		Property.fEndQOH = fEndQOH;
    		Property.fChange = fChange;
    		Property.fTransactionNumber = fTransactionNumber;
    		Property.DateFrom = DateFrom;
    		Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
        }

    	/// <summary>
    	/// The inner query joins each tracking row to its inventory item with an INNER JOIN, so
    	/// tracking rows without a matching item are never returned; for example, DateFrom = 5000
    	/// keeps rows whose timestamp is 5000 or greater.
    	/// </summary>
    	internal const string SelectQuery = @"
SELECT
[fkEmployeeId]
,[fkInventoryItemId]
,[fBeginQOH]
,[fEndQOH]
,[fChange]
,[fTransactionNumber]
,[DateFrom]
,[fPurchaseUnitOfMeasure]
FROM
(SELECT tblInventoryTracking.fkEmployeeId, tblInventoryTracking.fkInventoryItemId, tblInventoryTracking.fBeginQOH, tblInventoryTracking.fEndQOH, tblInventoryTracking.fChange, tblInventoryTracking.fTransactionNumber, tblInventoryTracking.fDateTimeStamp AS DateFrom, tblInventoryItem.fPurchaseUnitOfMeasure FROM tblInventoryTracking INNER JOIN tblInventoryItem ON tblInventoryTracking.fkInventoryItemId = tblInventoryItem.InventoryItemId) A
WHERE
({0} is null OR [fkEmployeeId] = {0})
 AND ({1} is null OR [fkInventoryItemId] = {1})
 AND ({2} is null OR [fBeginQOH] = {2})
 AND ({3} is null OR [fEndQOH] = {3})
 AND ({4} is null OR [fChange] = {4})
 AND ({5} is null OR [fTransactionNumber] = {5})
 AND ({6} is null OR [DateFrom] >= {6})
 AND ({7} is null OR [fPurchaseUnitOfMeasure] = {7})
";
    	/// <summary>
    	/// Column types in SELECT order; the three quantities are non-nullable decimal and DateFrom
    	/// is long, matching the unboxing casts in the select methods.
    	/// </summary>
    	private static System.Type[] ColumnTypes = new System.Type[]{typeof(int), typeof(int), typeof(decimal), typeof(decimal), typeof(decimal), typeof(string), typeof(long), typeof(string)};
    	/// <summary>
    	/// Same join and WHERE clause as SelectQuery, so a count and a select with the same
    	/// arguments cover the same rows.
    	/// </summary>
    	internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblInventoryTracking.fkEmployeeId, tblInventoryTracking.fkInventoryItemId, tblInventoryTracking.fBeginQOH, tblInventoryTracking.fEndQOH, tblInventoryTracking.fChange, tblInventoryTracking.fTransactionNumber, tblInventoryTracking.fDateTimeStamp AS DateFrom, tblInventoryItem.fPurchaseUnitOfMeasure FROM tblInventoryTracking INNER JOIN tblInventoryItem ON tblInventoryTracking.fkInventoryItemId = tblInventoryItem.InventoryItemId) A
WHERE
({0} is null OR [fkEmployeeId] = {0})
 AND ({1} is null OR [fkInventoryItemId] = {1})
 AND ({2} is null OR [fBeginQOH] = {2})
 AND ({3} is null OR [fEndQOH] = {3})
 AND ({4} is null OR [fChange] = {4})
 AND ({5} is null OR [fTransactionNumber] = {5})
 AND ({6} is null OR [DateFrom] >= {6})
 AND ({7} is null OR [fPurchaseUnitOfMeasure] = {7})
";

    	/// <summary>
    	/// Counts matching tracking rows; the eight arguments fill placeholders {0} to {7} by
    	/// position, and a null argument drops its condition.
    	/// </summary>
    	public static int GetRecordCount(int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fBeginQOH = null, decimal? fEndQOH = null, decimal? fChange = null, string fTransactionNumber = null, long? DateFrom = null, string fPurchaseUnitOfMeasure = null)
        {
    	    int RecordCount = 0;
            var List = Manager.Select(GetRecordCountQuery, new System.Type[]{typeof(int)}, new object[]{fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, DateFrom, fPurchaseUnitOfMeasure});
    	    // The last row's first column is kept; with no rows returned the method answers 0.
    	    foreach (var item in List) RecordCount = (int)item[0];
    		return RecordCount;
        }
    	/// <summary>
    	/// Runs caller SQL whose first column must be an int and whose placeholders {0} to {7} take
    	/// the same arguments in the same order.
    	/// </summary>
    	public static int GetRecordCountWithQuery(string query, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fBeginQOH = null, decimal? fEndQOH = null, decimal? fChange = null, string fTransactionNumber = null, long? DateFrom = null, string fPurchaseUnitOfMeasure = null)
        {
    	    int RecordCount = 0;
            var List = Manager.Select(query, new System.Type[]{typeof(int)}, new object[]{fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, DateFrom, fPurchaseUnitOfMeasure});
    	    foreach (var item in List) RecordCount = (int)item[0];
    		return RecordCount;
        }


        	/// <summary>
        	/// Copies the filters out of sp and returns every matching tracking row in result
        	/// order, or an empty list when nothing matches.
        	/// </summary>
        	public static System.Collections.Generic.List<SearchInventoryTracking> Select(SearchInventoryTracking.SelectParams sp)
            {
            	var fkEmployeeId = sp.fkEmployeeId;
            	var fkInventoryItemId = sp.fkInventoryItemId;
            	var fBeginQOH = sp.fBeginQOH;
            	var fEndQOH = sp.fEndQOH;
            	var fChange = sp.fChange;
            	var fTransactionNumber = sp.fTransactionNumber;
            	var DateFrom = sp.DateFrom;
            	var fPurchaseUnitOfMeasure = sp.fPurchaseUnitOfMeasure;
                 // Argument order must follow placeholders {0} to {7}; DateFrom sits at position
                 // 6, the only condition that uses >= instead of =.
                 var Values = Manager.Select(SelectQuery, ColumnTypes, new object[]{fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, DateFrom, fPurchaseUnitOfMeasure});
                // Head and tail of the chain built from the rows, as in the other select methods.
                SearchInventoryTracking item0 = null;
                SearchInventoryTracking item1 = null;
                foreach (var value in Values)
                {
                    if (item1 == null)
                    {
                        item0 = new SearchInventoryTracking();
                        item1 = item0;
                    }
                    else
                    {
                        item1.Next = new SearchInventoryTracking();
                        item1 = item1.Next;
                    }
                    // Unboxing into decimal and long needs a non-null value of exactly that type,
                    // so a null or differently typed column in these positions makes the cast
                    // throw.
                    item1.Property.fkEmployeeId = (int)value[0];
                    item1.Property.fkInventoryItemId = (int)value[1];
                    item1.Property.fBeginQOH = (decimal)value[2];
                    item1.Property.fEndQOH = (decimal)value[3];
                    item1.Property.fChange = (decimal)value[4];
                    item1.Property.fTransactionNumber = (string)value[5];
                    item1.Property.DateFrom = (long)value[6];
                    item1.Property.fPurchaseUnitOfMeasure = (string)value[7];
                }
                // Turns the Next chain into a list in the same order; the objects keep their Next
                // links.
                var List = new System.Collections.Generic.List<SearchInventoryTracking>();
                for (; item0 != null; item0 = item0.Next)
                {
                    List.Add(item0);
                }
                return List;
            }
        	/// <summary>
        	/// Returns the head of the chain for the first matching row, or null when none match;
        	/// all matching rows are still read and linked through Next.
        	/// </summary>
        	public static SearchInventoryTracking SelectFirst(int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fBeginQOH = null, decimal? fEndQOH = null, decimal? fChange = null, string fTransactionNumber = null, long? DateFrom = null, string fPurchaseUnitOfMeasure = null)
            {
                 var Values = Manager.Select(SelectQuery, ColumnTypes, new object[]{fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, DateFrom, fPurchaseUnitOfMeasure});
                SearchInventoryTracking item0 = null;
                SearchInventoryTracking item1 = null;
                foreach (var value in Values)
                {
                    if (item1 == null)
                    {
                        item0 = new SearchInventoryTracking();
                        item1 = item0;
                    }
                    else
                    {
                        item1.Next = new SearchInventoryTracking();
                        item1 = item1.Next;
                    }
                    item1.Property.fkEmployeeId = (int)value[0];
                    item1.Property.fkInventoryItemId = (int)value[1];
                    item1.Property.fBeginQOH = (decimal)value[2];
                    item1.Property.fEndQOH = (decimal)value[3];
                    item1.Property.fChange = (decimal)value[4];
                    item1.Property.fTransactionNumber = (string)value[5];
                    item1.Property.DateFrom = (long)value[6];
                    item1.Property.fPurchaseUnitOfMeasure = (string)value[7];
                }
                // Same as returning item0 directly, which is null when the loop never ran.
                if (item0 != null) return item0;
                else return null;
            }
        	/// <summary>
        	/// Runs caller-supplied SQL that must return the eight columns in ColumnTypes order and
        	/// take the filters through placeholders {0} to {7}.
        	/// </summary>
        	public static System.Collections.Generic.List<SearchInventoryTracking> SelectWithQuery(string query, int? fkEmployeeId = null, int? fkInventoryItemId = null, decimal? fBeginQOH = null, decimal? fEndQOH = null, decimal? fChange = null, string fTransactionNumber = null, long? DateFrom = null, string fPurchaseUnitOfMeasure = null)
            {
                 var Values = Manager.Select(query, ColumnTypes, new object[]{fkEmployeeId, fkInventoryItemId, fBeginQOH, fEndQOH, fChange, fTransactionNumber, DateFrom, fPurchaseUnitOfMeasure});
                SearchInventoryTracking item0 = null;
                SearchInventoryTracking item1 = null;
                foreach (var value in Values)
                {
                    if (item1 == null)
                    {
                        item0 = new SearchInventoryTracking();
                        item1 = item0;
                    }
                    else
                    {
                        item1.Next = new SearchInventoryTracking();
                        item1 = item1.Next;
                    }
                    item1.Property.fkEmployeeId = (int)value[0];
                    item1.Property.fkInventoryItemId = (int)value[1];
                    item1.Property.fBeginQOH = (decimal)value[2];
                    item1.Property.fEndQOH = (decimal)value[3];
                    item1.Property.fChange = (decimal)value[4];
                    item1.Property.fTransactionNumber = (string)value[5];
                    item1.Property.DateFrom = (long)value[6];
                    item1.Property.fPurchaseUnitOfMeasure = (string)value[7];
                }
                var List = new System.Collections.Generic.List<SearchInventoryTracking>();
                for (; item0 != null; item0 = item0.Next)
                {
                    List.Add(item0);
                }
                return List;
            }
	}
	public partial class SearchJobLineItems : MVC.Model, ISearchJobLineItems
    {
        /// <summary>
        /// Link to the next job line item object from the same result, in the same chaining scheme
        /// as the other search classes.
        /// </summary>
        public SearchJobLineItems Next = null;

        /// <summary>
        /// Created empty on first access and kept, so callers share one list per instance.
        /// </summary>
        public System.Collections.Generic.List<SearchJobLineItems> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new System.Collections.Generic.List<SearchJobLineItems>();
                return Property.Items;
            }
        }
        /// <summary>
        /// Built once over Items, so the view and the list refer to the same rows.
        /// </summary>
        public Equin.ApplicationFramework.BindingListView<SearchJobLineItems> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchJobLineItems>(Items);
                return Property.BindingListItems;
            }
        }
        /// <summary>
        /// Holds the job line item values that the pass-through properties below read and write.
        /// </summary>
        private Properties Property = new Properties();
        public int fkJobId
        {
            get
            {
                return Property.fkJobId;
            }
            set
            {
                Property.fkJobId = value;
            }
        }
        public int JobLineItemId
        {
            get
            {
                return Property.JobLineItemId;
            }
            set
            {
                Property.JobLineItemId = value;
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
        public decimal fQuantity
        {
            get
            {
                return Property.fQuantity;
            }
            set
            {
                Property.fQuantity = value;
            }
        }
        public string fSellUnitOfMeasure
        {
            get
            {
                return Property.fSellUnitOfMeasure;
            }
            set
            {
                Property.fSellUnitOfMeasure = value;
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
        /// <summary>
        /// Filled from the contact's last name through the fContactLastName AS fEmployeeName alias
        /// in the query, not from a full name.
        /// </summary>
        public string fEmployeeName
        {
            get
            {
                return Property.fEmployeeName;
            }
            set
            {
                Property.fEmployeeName = value;
            }
        }

        /// <summary>
        /// Picked by a call with no arguments, leaving every value at its default.
        /// </summary>
        public SearchJobLineItems() { }

        /// <summary>
        /// Sets all twelve values; any parameter left out takes 0 or an empty string.
        /// </summary>
        public SearchJobLineItems(int fkJobId = 0, int JobLineItemId = 0, int fkInventoryItemId = 0, long fDateTimeStamp = 0, string fBrandDescription = "", string fPartNumber = "", string fProductDescription = "", decimal fQuantity = 0, string fSellUnitOfMeasure = "", int fSequence = 0, string fBarcode = "", string fEmployeeName = "")
        {
    		Property.fkJobId = fkJobId;
    		Property.JobLineItemId = JobLineItemId;
    		Property.fkInventoryItemId = fkInventoryItemId;
    		Property.fDateTimeStamp = fDateTimeStamp;
    		Property.fBrandDescription = fBrandDescription;
    		Property.fPartNumber = fPartNumber;
    		Property.fProductDescription = fProductDescription;
    		Property.fQuantity = fQuantity;
    		Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
    		Property.fSequence = fSequence;
    		Property.fBarcode = fBarcode;
    		Property.fEmployeeName = fEmployeeName;
        }

    	/// <summary>
    	/// Joins each job line item to its inventory item, product, brand, employee and contact
    	/// with INNER JOINs, so a line item missing any of those rows is left out; unlike the
    	/// tracking query, every filter here, including the timestamp, is an exact match.
    	/// </summary>
    	internal const string SelectQuery = @"
SELECT
[fkJobId]
,[JobLineItemId]
,[fkInventoryItemId]
,[fDateTimeStamp]
,[fBrandDescription]
,[fPartNumber]
,[fProductDescription]
,[fQuantity]
,[fSellUnitOfMeasure]
,[fSequence]
,[fBarcode]
,[fEmployeeName]
FROM
(SELECT   tblJobLineItem.fkJobId, tblJobLineItem.JobLineItemId, tblJobLineItem.fkInventoryItemId, tblJobLineItem.fDateTimeStamp, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblProduct.fProductDescription, tblJobLineItem.fQuantity, tblInventoryItem.fSellUnitOfMeasure, tblJobLineItem.fSequence, tblInventoryItem.fBarcode, tblContactInformation.fContactLastName AS fEmployeeName FROM tblJobLineItem INNER JOIN tblInventoryItem ON tblJobLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblEmployee ON tblJobLineItem.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [fkJobId] = {0})
 AND ({1} is null OR [JobLineItemId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fDateTimeStamp] = {3})
 AND ({4} is null OR [fBrandDescription] = {4})
 AND ({5} is null OR [fPartNumber] = {5})
 AND ({6} is null OR [fProductDescription] = {6})
 AND ({7} is null OR [fQuantity] = {7})
 AND ({8} is null OR [fSellUnitOfMeasure] = {8})
 AND ({9} is null OR [fSequence] = {9})
 AND ({10} is null OR [fBarcode] = {10})
 AND ({11} is null OR [fEmployeeName] = {11})
";
    	/// <summary>
    	/// Uses the same joins and filters as SelectQuery, so the count agrees with the rows that
    	/// query would return for the same arguments.
    	/// </summary>
    	internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT   tblJobLineItem.fkJobId, tblJobLineItem.JobLineItemId, tblJobLineItem.fkInventoryItemId, tblJobLineItem.fDateTimeStamp, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblProduct.fProductDescription, tblJobLineItem.fQuantity, tblInventoryItem.fSellUnitOfMeasure, tblJobLineItem.fSequence, tblInventoryItem.fBarcode, tblContactInformation.fContactLastName AS fEmployeeName FROM tblJobLineItem INNER JOIN tblInventoryItem ON tblJobLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblEmployee ON tblJobLineItem.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [fkJobId] = {0})
 AND ({1} is null OR [JobLineItemId] = {1})
 AND ({2} is null OR [fkInventoryItemId] = {2})
 AND ({3} is null OR [fDateTimeStamp] = {3})
 AND ({4} is null OR [fBrandDescription] = {4})
 AND ({5} is null OR [fPartNumber] = {5})
 AND ({6} is null OR [fProductDescription] = {6})
 AND ({7} is null OR [fQuantity] = {7})
 AND ({8} is null OR [fSellUnitOfMeasure] = {8})
 AND ({9} is null OR [fSequence] = {9})
 AND ({10} is null OR [fBarcode] = {10})
 AND ({11} is null OR [fEmployeeName] = {11})
";

    	/// <summary>
    	/// Counts job line items matching the twelve filters; arguments fill placeholders {0} to
    	/// {11} by position, and null turns a condition off, so GetRecordCount(fkJobId: 7) counts
    	/// every line item of job 7.
    	/// </summary>
    	public static int GetRecordCount(int? fkJobId = null, int? JobLineItemId = null, int? fkInventoryItemId = null, long? fDateTimeStamp = null, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, decimal? fQuantity = null, string fSellUnitOfMeasure = null, int? fSequence = null, string fBarcode = null, string fEmployeeName = null)
        {
    	    int RecordCount = 0;
            // Argument order matches the placeholder numbers in the query; fEmployeeName at
            // position 11 is compared with the contact's last name.
            var List = Manager.Select(GetRecordCountQuery, new System.Type[]{typeof(int)}, new object[]{fkJobId, JobLineItemId, fkInventoryItemId, fDateTimeStamp, fBrandDescription, fPartNumber, fProductDescription, fQuantity, fSellUnitOfMeasure, fSequence, fBarcode, fEmployeeName});
    	    // The last row's first column wins; with no rows the result stays 0.
    	    foreach (var item in List) RecordCount = (int)item[0];
    		return RecordCount;
        }
    	/// <summary>
    	/// Runs caller SQL that must return an int first column and use placeholders {0} to {11}
    	/// for the twelve arguments in this order.
    	/// </summary>
    	public static int GetRecordCountWithQuery(string query, int? fkJobId = null, int? JobLineItemId = null, int? fkInventoryItemId = null, long? fDateTimeStamp = null, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, decimal? fQuantity = null, string fSellUnitOfMeasure = null, int? fSequence = null, string fBarcode = null, string fEmployeeName = null)
        {
    	    int RecordCount = 0;
            var List = Manager.Select(query, new System.Type[]{typeof(int)}, new object[]{fkJobId, JobLineItemId, fkInventoryItemId, fDateTimeStamp, fBrandDescription, fPartNumber, fProductDescription, fQuantity, fSellUnitOfMeasure, fSequence, fBarcode, fEmployeeName});
    	    foreach (var item in List) RecordCount = (int)item[0];
    		return RecordCount;
        }
	}
	}
}

/*
 * Reads the largest RepairOrderNumber in the Job table through Manager.Select and wraps each
 * result row in one of these model objects. Select, SelectFirst and SelectWithQuery follow the
 * same steps: they run a query against ColumnTypes, link one object per row through Next, and then
 * either copy the chain into a list or return its head. The GetRecordCount methods run a count
 * query that has a single int column. The optional LastRepairOrderNumber is the only query
 * argument, {0}, and a null value applies no filter.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace UserData
{
    public partial class Manager
    {

	    public partial class GetLastRepairOrderNumber : Model, IGetLastRepairOrderNumber
	    {
            #region Base

			/// <summary>
			/// Chains result rows while reading, so the list keeps query order.
			/// </summary>
			public GetLastRepairOrderNumber Next = null;

            #endregion Base

            #region Properties

                #region Collections

                public List<GetLastRepairOrderNumber> Items
                {
                    get
                    {
                        // Created on first read, so callers never get null, and the same list
                        // instance is returned after that.
                        if (Property.Items == null) Property.Items = new List<GetLastRepairOrderNumber>();
                        return Property.Items;
                    }
                }
                public BindingListView<GetLastRepairOrderNumber> BindingListItems
                {
                    get
                    {
                        // Built once around the list returned by Items, so the view and Items
                        // share one underlying list.
                        if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<GetLastRepairOrderNumber>(Items);
                        return Property.BindingListItems;
                    }
                }
                
            #endregion Collections

                #region Value

                /// <summary>
                /// Has no change tracking or notification; the value is read only from the
                /// database.
                /// </summary>
                public string LastRepairOrderNumber
                {
                    get { return Property.LastRepairOrderNumber; }
                    set
                    {
                        // Writes straight to the backing field with no dirty flag or change
                        // notification.
                        Property.LastRepairOrderNumber = value;
                    }
                }

	            [Serializable]
	            class Properties
	            {
                    /// <summary>
                    /// Not serialized, so after deserialization both collections are null until
                    /// their getters rebuild them.
                    /// </summary>
                    [NonSerialized]
                    public List<GetLastRepairOrderNumber> Items;
                    [NonSerialized]
                    public BindingListView<GetLastRepairOrderNumber> BindingListItems;
                    public string LastRepairOrderNumber = null;
                }
                /// <summary>
                /// Holds every per-instance value, and the constructors and Select methods write
                /// into it directly.
                /// </summary>
                Properties Property = new Properties();

            #endregion Value
            #endregion Properties
            #region Constructors
		            
	            public GetLastRepairOrderNumber()
	            {
	            }

                /// <summary>
                /// A call with no arguments binds to the parameterless constructor, so this
                /// overload runs only when a value is passed.
                /// </summary>
                public GetLastRepairOrderNumber(string LastRepairOrderNumber = null)
	            {
	                Property.LastRepairOrderNumber = LastRepairOrderNumber;
		        }

            #endregion Constructors

            #region Functions

                #region Selection

                    /// <summary>
                    /// One string column, which matches the single column of SelectQuery and the
                    /// fr[0] read in each Select method.
                    /// </summary>
                    private static System.Type[] ColumnTypes = new Type[]
                    {
                        typeof(string),
                    };

	            #region Params

	            /// <summary>
	            /// Filter for Select: null returns the current maximum, and a value returns that
	            /// maximum only when the two are equal.
	            /// </summary>
	            public class SelectParams
	            {
			        public string LastRepairOrderNumber = null;
                }

		        #endregion Params

	            #region Queries

	            /// <summary>
	            /// MAX over all jobs always yields exactly one row; with no jobs it is null, and
	            /// the filter then also drops it when a value is given.
	            /// </summary>
	            internal const string SelectQuery = @"
SELECT
[LastRepairOrderNumber]
FROM
(SELECT MAX(RepairOrderNumber) AS LastRepairOrderNumber FROM Job) A
WHERE
({0} is null OR [LastRepairOrderNumber] = {0})
";

	            /// <summary>
	            /// Counts the single MAX row, so the result is 0 or 1.
	            /// </summary>
	            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT MAX(RepairOrderNumber) AS LastRepairOrderNumber FROM Job) A
WHERE
({0} is null OR [LastRepairOrderNumber] = {0})
";

	            #endregion Queries


	            #region Functions

	            /// <summary>
	            /// Example: if the Job maximum is "R100", passing "R100" gives 1 and "R099" gives
	            /// 0. Passing null gives 1 even for an empty Job table, because COUNT(*) still
	            /// counts the single MAX row whose value is null.
	            /// </summary>
	            public static int GetRecordCount( string LastRepairOrderNumber = null)
	            {
		            int count = 0;
	                List<object[]> ldr = Manager.Select(
	                    GetRecordCountQuery,
	                    new System.Type[] { typeof(int) }, 
		                        LastRepairOrderNumber);
	                    // Keeps the last row read; 0 is returned when the query yields no rows.
	                    foreach (object[] fr in ldr) count = (int)fr[0];
		            return count;
		            }

	            /// <summary>
	            /// The query must return an int in its first column and use {0} for its only
	            /// argument; the value from the last row read is returned.
	            /// </summary>
	            public static int GetRecordCountWithQuery(string query,  string LastRepairOrderNumber = null)
	            {
		            int count = 0;
	                List<object[]> ldr = Manager.Select(
	                    query, 
	                    new System.Type[] { typeof(int) }, 
		                        LastRepairOrderNumber);
	                    // Keeps the value from the last row, and 0 is returned when the query
	                    // yields no rows.
	                    foreach (object[] fr in ldr) count = (int)fr[0];
		            return count;
		            }


                public static List<GetLastRepairOrderNumber> Select(SelectParams sp)
                {
                    // Reads only the one filter field, so sp itself must not be null.
                    string LastRepairOrderNumber = sp.LastRepairOrderNumber;
                    List<object[]> ldr = Manager.Select(
                       SelectQuery,
                       ColumnTypes,
                       LastRepairOrderNumber);
                    // FirstRow is the head of the chain and LastRow is the tail that each new row
                    // is attached to.
                    GetLastRepairOrderNumber FirstRow = null, LastRow = null;
                    foreach (object[] fr in ldr)
                    {
                        if (LastRow == null)
                        {
                            // The first row starts the chain and becomes both its head and its
                            // tail.
                            FirstRow = new GetLastRepairOrderNumber(); ;
                            LastRow = FirstRow;
                        }
                        else
                        {
                            // Later rows are linked after the current tail, which keeps the rows
                            // in the order the query returned them.
                            LastRow.Next = new GetLastRepairOrderNumber(); ;
                            LastRow = LastRow.Next;
                        }
                        // A database null is stored as null here, which happens when the Job table
                        // has no rows.
                        LastRow.Property.LastRepairOrderNumber = (string)(fr[0]);
                    }
                    // Walks the chain from its head into a list, so query order is kept; an empty
                    // result gives an empty list.
                    List<GetLastRepairOrderNumber> l = new List<GetLastRepairOrderNumber>();
                    while (FirstRow != null)
                    {
                        l.Add(FirstRow);
                        FirstRow = FirstRow.Next;
                    }
                    return l;
                }

                /// <summary>
                /// Returns null when no row matches, for example when a value is given and differs
                /// from the current maximum.
                /// </summary>
                public static GetLastRepairOrderNumber SelectFirst(
                    string LastRepairOrderNumber = null)
                {
                    List<object[]> ldr = Manager.Select(
                       SelectQuery,
                       ColumnTypes,
                       LastRepairOrderNumber);
                    // Uses the same chaining as Select, but only the head is returned; the MAX
                    // query yields at most one row.
                    GetLastRepairOrderNumber FirstRow = null, LastRow = null;
                    foreach (object[] fr in ldr)
                    {
                        if (LastRow == null)
                        {
                            FirstRow = new GetLastRepairOrderNumber(); ;
                            LastRow = FirstRow;
                        }
                        else
                        {
                            LastRow.Next = new GetLastRepairOrderNumber(); ;
                            LastRow = LastRow.Next;
                        }
                        LastRow.Property.LastRepairOrderNumber = (string)(fr[0]);
                    }
                    // Null when the filter removed the row. Otherwise the value may itself be null
                    // when the Job table is empty.
                    return FirstRow;
                }

                /// <summary>
                /// The query must return one string column first and take its single argument as
                /// {0}; rows are chained and listed in the same way as in Select.
                /// </summary>
                public static List<GetLastRepairOrderNumber> SelectWithQuery(string query,
                    string LastRepairOrderNumber = null)
                {
                    List<object[]> ldr = Manager.Select(
                       query,
                       ColumnTypes,
                       LastRepairOrderNumber);
                    GetLastRepairOrderNumber FirstRow = null, LastRow = null;
                    foreach (object[] fr in ldr)
                    {
                        if (LastRow == null)
                        {
                            FirstRow = new GetLastRepairOrderNumber(); ;
                            LastRow = FirstRow;
                        }
                        else
                        {
                            LastRow.Next = new GetLastRepairOrderNumber(); ;
                            LastRow = LastRow.Next;
                        }
                        // A database null is stored here as null, just as it is in Select.
                        LastRow.Property.LastRepairOrderNumber = (string)(fr[0]);
                    }
                    // Copies the chain into a list in result order, and no rows give an empty
                    // list.
                    List<GetLastRepairOrderNumber> l = new List<GetLastRepairOrderNumber>();
                    while (FirstRow != null)
                    {
                        l.Add(FirstRow);
                        FirstRow = FirstRow.Next;
                    }
                    return l;
                }

	            #endregion Functions 

                #endregion

            #endregion Functions
        }
    }
}

/*
 * Lists and counts the distinct SprayoutCardNumber values in the CustomColor table, optionally
 * limited to one exact card number. Each SearchCustomColorSprayoutCardNumber exposes one
 * SprayoutCardNumber string through its Property object and links to the next result through Next
 * while the select methods read rows. Select returns every match in row order as a List, and
 * SelectFirst returns only the first. Both pass the single filter value with SelectQuery to
 * Manager.Select and map column 0 to SprayoutCardNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using System.Data;

namespace UserData
{
	public partial class Manager 
	{		
		// BEGIN SearchCustomColorSprayoutCardNumber
		public partial class SearchCustomColorSprayoutCardNumber : MVC.Model, ISearchCustomColorSprayoutCardNumber
		{
			#region Data
			/// <summary>
			/// Created on first read and cached, so repeated calls return the same list.
			/// </summary>
			public List<SearchCustomColorSprayoutCardNumber> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<SearchCustomColorSprayoutCardNumber>();
					return Property.Items;
				}
			}
	
			public Equin.ApplicationFramework.BindingListView<SearchCustomColorSprayoutCardNumber> BindingListItems
			{
				get {
					// Wraps the list from the Items getter, which creates it if it has not been
					// created yet.
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Manager.SearchCustomColorSprayoutCardNumber>(Items);
					return Property.BindingListItems;
				}
			}
		
			public string SprayoutCardNumber	
			{ 
				get
				{
					return Property.SprayoutCardNumber;
				}
				set
				{
					Property.SprayoutCardNumber = value;
				}
			} //End of SprayoutCardNumber Property

			#endregion Data
			
			#region Constructors

			/// <summary>
			/// Next chains objects built from consecutive rows inside Select and SelectFirst.
			/// </summary>
			public SearchCustomColorSprayoutCardNumber Next = null;
			private Properties Property = new Properties();

			// Default Constructor: Auto Linking on False
			public SearchCustomColorSprayoutCardNumber()
			{
			}

			// Constructior to Populate Fields: Auto Linking on False
            public SearchCustomColorSprayoutCardNumber(
					string SprayoutCardNumber = null
			)
			{
					// A call with no arguments picks the parameterless constructor, so this one
					// runs only when an argument, possibly null, is given.
					Property.SprayoutCardNumber = SprayoutCardNumber;
			}

			#endregion Constructors
			
			#region Query Methods
			#region SelectCount Methods
			/// <summary>
			/// DISTINCT counts each card number once, and SQL also keeps a null card number as one
			/// distinct row. For example, values A, A, B and null give 3. A null argument makes the
			/// WHERE condition true for every row.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT DISTINCT SprayoutCardNumber FROM CustomColor) A
WHERE
({0} is null OR [SprayoutCardNumber] = {0})
";

			/// <summary>
			/// Returns column 0 of the last row read, or 0 when no row comes back.
			/// </summary>
			public static int GetRecordCount(
					string SprayoutCardNumber = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					GetRecordCountQuery,
					new Type[]{
						typeof(int)
						},
					new object[]{
						SprayoutCardNumber
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}

			/// <summary>
			/// The caller's query must return an int in column 0 and receives SprayoutCardNumber as
			/// its only positional value.
			/// </summary>
			public static int GetRecordCountWithQuery(
					string query,
					string SprayoutCardNumber = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					query,
					new Type[]{
						typeof(int)
						},
					new object[]{
						SprayoutCardNumber
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}
			#endregion SelectCount Methods

				

			#region Select Methods
			/// <summary>
			/// Returns one row per distinct card number in a single string column, read by the
			/// row[0] casts.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[SprayoutCardNumber]
FROM
(SELECT DISTINCT SprayoutCardNumber FROM CustomColor) A
WHERE
({0} is null OR [SprayoutCardNumber] = {0})
";

			/// <summary>
			/// sp must not be null, because its field is read before the query runs.
			/// </summary>
			public static List<SearchCustomColorSprayoutCardNumber> Select(SelectParams sp)
			{ 
				string SprayoutCardNumber = sp.SprayoutCardNumber; 

				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						SprayoutCardNumber
					}
				);

				// first holds the head of the chain and last its tail. With no rows both stay null
				// and the returned list is empty.
				SearchCustomColorSprayoutCardNumber first = null;
				SearchCustomColorSprayoutCardNumber last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorSprayoutCardNumber();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorSprayoutCardNumber();
						last = last.Next;
					}
					last.Property.SprayoutCardNumber = (String)row[0];
				}

				List<SearchCustomColorSprayoutCardNumber> list = new List<SearchCustomColorSprayoutCardNumber>();
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			/// <summary>
			/// Builds the whole chain but returns only its head, the first card number the query
			/// yields.
			/// </summary>
			public static SearchCustomColorSprayoutCardNumber SelectFirst(
					string SprayoutCardNumber = null 
				)
			{
				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						SprayoutCardNumber
					}
				);

				SearchCustomColorSprayoutCardNumber first = null;
				SearchCustomColorSprayoutCardNumber last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorSprayoutCardNumber();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorSprayoutCardNumber();
						last = last.Next;
					}
					last.Property.SprayoutCardNumber = (String)row[0];
				}

				// first is null exactly when the query returned no rows, so callers must check for
				// null.
				if (first != null)
					return first;
				return null;
			}

			#endregion Select Methods
			#endregion Query Methods

		}
		// END SearchCustomColorSprayoutCardNumber
	}
}

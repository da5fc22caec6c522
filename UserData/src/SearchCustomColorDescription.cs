/*
 * Lists and counts the distinct color descriptions drawn from both CustomColorApplication and
 * CustomColorDescription, optionally restricted to one exact description. Each
 * SearchCustomColorDescription holds one ColorDescription string in a private Properties object
 * and a Next field used to chain rows while the select methods read them. The three select methods
 * pass the one filter value to Manager.Select and map column 0 of each row to ColorDescription.
 * Select and SelectWithQuery return every row as a List, while SelectFirst returns only the first.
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
		// BEGIN SearchCustomColorDescription
		public partial class SearchCustomColorDescription : MVC.Model, ISearchCustomColorDescription
		{
			#region Data
			// All data is defined in the Properties serialized class.
			// This is a trick used by MVCGenerator to allow the data to appear 
			// block at the top of the class definition. For example, people can
			// look at the class definition and see the interface and the data.
			[Serializable]
			class Properties
			{
				// ReadOnly Data -- only a 'get' method is available
				[NonSerialized] public List<SearchCustomColorDescription> Items;
				/// <summary>
				/// Both collections are NonSerialized, so a deserialized instance starts with them
				/// null and the getters below recreate them.
				/// </summary>
				[NonSerialized] public Equin.ApplicationFramework.BindingListView<SearchCustomColorDescription> BindingListItems;
				
				// Read/Write Data
				public string ColorDescription = string.Empty;
			} //End of internal Properties class

			/// <summary>
			/// Created on first read and cached in Property, so the same list comes back every
			/// time.
			/// </summary>
			public List<SearchCustomColorDescription> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<SearchCustomColorDescription>();
					return Property.Items;
				}
			}
	
			public Equin.ApplicationFramework.BindingListView<SearchCustomColorDescription> BindingListItems
			{
				get {
					// Built once from the list Items returns and cached, so later calls return
					// that one view.
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Manager.SearchCustomColorDescription>(Items);
					return Property.BindingListItems;
				}
			}
		
			public string ColorDescription	
			{ 
				get
				{
					return Property.ColorDescription;
				}
				set
				{
					Property.ColorDescription = value;
				}
			} //End of ColorDescription Property

			#endregion Data
			
			#region Constructors

			/// <summary>
			/// Next is set by the select methods to chain results in row order.
			/// </summary>
			public SearchCustomColorDescription Next = null;
			private Properties Property = new Properties();

			// Default Constructor: Auto Linking on False
			public SearchCustomColorDescription()
			{
			}

			// Constructior to Populate Fields: Auto Linking on False
            public SearchCustomColorDescription(
					string ColorDescription = ""
			)
			{
					// The default argument is an empty string, matching the Properties default.
					Property.ColorDescription = ColorDescription;
			}

			#endregion Constructors
			
			#region Query Methods
			/// <summary>
			/// ColorDescription defaults to null, which disables the WHERE condition in
			/// SelectQuery.
			/// </summary>
			public class SelectParams
			{
				public string ColorDescription = null; 
			}
			
			#region SelectCount Methods
			/// <summary>
			/// UNION merges the descriptions of both tables and removes duplicates, so a
			/// description found in both tables, or repeated within one, counts once. For example,
			/// "Red" in two application rows and one description row adds 1. A null argument makes
			/// the WHERE condition true for every row.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT DISTINCT ColorDescription FROM (SELECT DISTINCT ColorDescription FROM CustomColorApplication UNION SELECT DISTINCT ColorDescription FROM CustomColorDescription) AS Z) A
WHERE
({0} is null OR [ColorDescription] = {0})
";

			/// <summary>
			/// Returns column 0 of the last row read, or 0 when the query returns no rows.
			/// </summary>
			public static int GetRecordCount(
					string ColorDescription = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					GetRecordCountQuery,
					new Type[]{
						typeof(int)
						},
					new object[]{
						ColorDescription
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}

			/// <summary>
			/// The caller's query must return an int in column 0 and receives ColorDescription as
			/// its only positional value.
			/// </summary>
			public static int GetRecordCountWithQuery(
					string query,
					string ColorDescription = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					query,
					new Type[]{
						typeof(int)
						},
					new object[]{
						ColorDescription
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}
			#endregion SelectCount Methods

				

			#region Select Methods
			/// <summary>
			/// Returns one row per distinct description across both tables, in a single string
			/// column.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[ColorDescription]
FROM
(SELECT DISTINCT ColorDescription FROM (SELECT DISTINCT ColorDescription FROM CustomColorApplication UNION SELECT DISTINCT ColorDescription FROM CustomColorDescription) AS Z) A
WHERE
({0} is null OR [ColorDescription] = {0})
";

			/// <summary>
			/// A single string column, read by the (String)row[0] casts.
			/// </summary>
			static Type[] ColumnTypes = new Type[]{
				typeof(string)
			};

			/// <summary>
			/// sp must not be null, because its field is read before the query runs.
			/// </summary>
			public static List<SearchCustomColorDescription> Select(SelectParams sp)
			{ 
				string ColorDescription = sp.ColorDescription; 

				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						ColorDescription
					}
				);

				// Builds the chain head first; with no rows first stays null and the returned list
				// is empty.
				SearchCustomColorDescription first = null;
				SearchCustomColorDescription last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorDescription();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorDescription();
						last = last.Next;
					}
					last.Property.ColorDescription = (String)row[0];
				}

				List<SearchCustomColorDescription> list = new List<SearchCustomColorDescription>();
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			/// <summary>
			/// Returns the first description the query yields, or null when none matches; the rest
			/// of the rows are still built into the chain.
			/// </summary>
			public static SearchCustomColorDescription SelectFirst(
					string ColorDescription = null 
				)
			{
				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						ColorDescription
					}
				);

				SearchCustomColorDescription first = null;
				SearchCustomColorDescription last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorDescription();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorDescription();
						last = last.Next;
					}
					last.Property.ColorDescription = (String)row[0];
				}

				if (first != null)
					return first;
				return null;
			}

			/// <summary>
			/// The caller's query must return a string in column 0 for every row.
			/// </summary>
			public static List<SearchCustomColorDescription> SelectWithQuery(
				string query,
					string ColorDescription = null 
				)
			{
				List<object[]> rows = Manager.Select(
					query,
					ColumnTypes,
					new object[]{
						ColorDescription
					}
				);

				SearchCustomColorDescription first = null;
				SearchCustomColorDescription last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorDescription();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorDescription();
						last = last.Next;
					}
					last.Property.ColorDescription = (String)row[0];
				}

				// Walks Next from the head so the list keeps the row order.
				List<SearchCustomColorDescription> list = new List<SearchCustomColorDescription>();
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			#endregion Select Methods
			#endregion Query Methods

		}
		// END SearchCustomColorDescription
	}
}

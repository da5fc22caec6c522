/*
 * Lists and counts the distinct Customer values found in CustomColorApplication, optionally
 * restricted to one exact customer. Each SearchCustomColorCustomer holds a single Customer string
 * in a private Properties object, plus a Next field that the select methods use to chain rows as
 * they read them. Select, SelectFirst and SelectWithQuery pass the one filter value to
 * Manager.Select and map column 0 of each row to Customer. The count methods read an int from
 * column 0.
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
		// BEGIN SearchCustomColorCustomer
		public partial class SearchCustomColorCustomer : MVC.Model, ISearchCustomColorCustomer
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
				[NonSerialized] public List<SearchCustomColorCustomer> Items;
				/// <summary>
				/// Neither collection is written when an instance is serialized, so after
				/// deserialization both are null until their getters run.
				/// </summary>
				[NonSerialized] public Equin.ApplicationFramework.BindingListView<SearchCustomColorCustomer> BindingListItems;
				
				// Read/Write Data
				public string Customer = string.Empty;
			} //End of internal Properties class

			/// <summary>
			/// Created on first read and cached, so repeated calls return the same list.
			/// </summary>
			public List<SearchCustomColorCustomer> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<SearchCustomColorCustomer>();
					return Property.Items;
				}
			}
	
			public Equin.ApplicationFramework.BindingListView<SearchCustomColorCustomer> BindingListItems
			{
				get {
					// Built on first use around the list Items returns and cached in Property, so
					// each later call gives back that same view.
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Manager.SearchCustomColorCustomer>(Items);
					return Property.BindingListItems;
				}
			}
		
			public string Customer	
			{ 
				get
				{
					return Property.Customer;
				}
				set
				{
					Property.Customer = value;
				}
			} //End of Customer Property

			#endregion Data
			
			#region Constructors

			/// <summary>
			/// Next is assigned only while the select methods build their chain, and it stays set
			/// on the objects they return.
			/// </summary>
			public SearchCustomColorCustomer Next = null;
			private Properties Property = new Properties();

			// Default Constructor: Auto Linking on False
			public SearchCustomColorCustomer()
			{
			}

			// Constructior to Populate Fields: Auto Linking on False
            public SearchCustomColorCustomer(
					string Customer = ""
			)
			{
					// The default argument is an empty string, the same as the Properties default.
					Property.Customer = Customer;
			}

			#endregion Constructors
			
			#region Query Methods
			/// <summary>
			/// Customer defaults to null, which Select passes through, so no customer filter
			/// applies.
			/// </summary>
			public class SelectParams
			{
				public string Customer = null; 
			}
			
			#region SelectCount Methods
			/// <summary>
			/// DISTINCT makes this count customers, not application rows. Three rows for customer X
			/// and one for Y give 2 with no filter, and 1 with Customer set to X. A null Customer
			/// makes the WHERE condition true for every row.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT DISTINCT Customer FROM CustomColorApplication) A
WHERE
({0} is null OR [Customer] = {0})
";

			/// <summary>
			/// The count is read from column 0 of the returned row, and 0 is returned when no row
			/// comes back.
			/// </summary>
			public static int GetRecordCount(
					string Customer = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					GetRecordCountQuery,
					new Type[]{
						typeof(int)
						},
					new object[]{
						Customer
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}

			/// <summary>
			/// The caller's query must return an int in column 0, and it receives the Customer
			/// value as its only positional value.
			/// </summary>
			public static int GetRecordCountWithQuery(
					string query,
					string Customer = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					query,
					new Type[]{
						typeof(int)
						},
					new object[]{
						Customer
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}
			#endregion SelectCount Methods

				

			#region Select Methods
			/// <summary>
			/// Returns one row per distinct customer; the single column feeds the (String)row[0]
			/// cast below.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[Customer]
FROM
(SELECT DISTINCT Customer FROM CustomColorApplication) A
WHERE
({0} is null OR [Customer] = {0})
";

			static Type[] ColumnTypes = new Type[]{
				typeof(string)
			};

			/// <summary>
			/// sp must not be null, because its Customer field is read before the query runs.
			/// </summary>
			public static List<SearchCustomColorCustomer> Select(SelectParams sp)
			{ 
				string Customer = sp.Customer; 

				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						Customer
					}
				);

				// Chains one object per row through Next; with no rows first stays null and the
				// list comes back empty.
				SearchCustomColorCustomer first = null;
				SearchCustomColorCustomer last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorCustomer();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorCustomer();
						last = last.Next;
					}
					last.Property.Customer = (String)row[0];
				}

				List<SearchCustomColorCustomer> list = new List<SearchCustomColorCustomer>();
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			/// <summary>
			/// Returns the head of the chain, meaning the first distinct customer the query yields,
			/// or null when none matches.
			/// </summary>
			public static SearchCustomColorCustomer SelectFirst(
					string Customer = null 
				)
			{
				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						Customer
					}
				);

				SearchCustomColorCustomer first = null;
				SearchCustomColorCustomer last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorCustomer();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorCustomer();
						last = last.Next;
					}
					last.Property.Customer = (String)row[0];
				}

				if (first != null)
					return first;
				return null;
			}

			/// <summary>
			/// The caller's query must return a string in column 0 for each row, or the cast below
			/// throws.
			/// </summary>
			public static List<SearchCustomColorCustomer> SelectWithQuery(
				string query,
					string Customer = null 
				)
			{
				List<object[]> rows = Manager.Select(
					query,
					ColumnTypes,
					new object[]{
						Customer
					}
				);

				SearchCustomColorCustomer first = null;
				SearchCustomColorCustomer last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorCustomer();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorCustomer();
						last = last.Next;
					}
					last.Property.Customer = (String)row[0];
				}

				// Walks Next from the head so the list keeps the row order.
				List<SearchCustomColorCustomer> list = new List<SearchCustomColorCustomer>();
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			#endregion Select Methods
			#endregion Query Methods

		}
		// END SearchCustomColorCustomer
	}
}

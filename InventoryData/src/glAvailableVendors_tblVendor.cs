/*
 * Reads rows from an inner join of company-vendor link records with vendor records, narrowed by
 * optional column filters. Each static query method passes a SQL template and seven filter values,
 * always in the same order, to Manager.Select, then copies each returned row into new objects
 * linked through Next. Instance properties read and write a private Properties holder, whose list
 * and binding view are created only when first read. Select returns tblVendor objects built from
 * the vendor columns alone, while SelectFirst returns objects of this type with all seven columns
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		public class glAvailableVendors_tblVendor : Model, IglAvailableVendors_tblVendor
		{
			/// <summary>
			/// Each placeholder {n} pairs with the value at index n of the object arrays passed to
			/// Manager.Select. A condition of the form ({n} is null OR column = {n}) holds whenever
			/// that value is null, so a null leaves its column unfiltered, and seven nulls match
			/// every joined row.
			/// </summary>
			internal const string SelectQuery = 
			@"
SELECT
[srchCompanyAvailableVendorsId]
,[srchfkCreatedByAccountId]
,[srchfkCompanyId]
,[srchfkVendorId]
,[VendorId]
,[fkCreatedByAccountId]
,[fVendorName]
FROM
(SELECT tblCompanyAvailableVendors.CompanyAvailableVendorsId AS srchCompanyAvailableVendorsId, tblCompanyAvailableVendors.fkCreatedByAccountId AS srchfkCreatedByAccountId, tblCompanyAvailableVendors.fkCompanyId AS srchfkCompanyId, tblCompanyAvailableVendors.fkVendorId AS srchfkVendorId, tblVendor.VendorId, tblVendor.fkCreatedByAccountId, tblVendor.fVendorName FROM tblCompanyAvailableVendors INNER JOIN tblVendor ON tblCompanyAvailableVendors.fkVendorId = tblVendor.VendorId) A
WHERE
({0} is null OR [srchCompanyAvailableVendorsId] = {0})
 AND ({1} is null OR [srchfkCreatedByAccountId] = {1})
 AND ({2} is null OR [srchfkCompanyId] = {2})
 AND ({3} is null OR [srchfkVendorId] = {3})
 AND ({4} is null OR [VendorId] = {4})
 AND ({5} is null OR [fkCreatedByAccountId] = {5})
 AND ({6} is null OR [fVendorName] = {6})
";

			/// <summary>
			/// Uses the same join and filters as SelectQuery but returns one row with a single
			/// count, which is why GetRecordCount passes only typeof(int) as the column types.
			/// </summary>
			internal const string GetRecordCountQuery =
			@"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblCompanyAvailableVendors.CompanyAvailableVendorsId AS srchCompanyAvailableVendorsId, tblCompanyAvailableVendors.fkCreatedByAccountId AS srchfkCreatedByAccountId, tblCompanyAvailableVendors.fkCompanyId AS srchfkCompanyId, tblCompanyAvailableVendors.fkVendorId AS srchfkVendorId, tblVendor.VendorId, tblVendor.fkCreatedByAccountId, tblVendor.fVendorName FROM tblCompanyAvailableVendors INNER JOIN tblVendor ON tblCompanyAvailableVendors.fkVendorId = tblVendor.VendorId) A
WHERE
({0} is null OR [srchCompanyAvailableVendorsId] = {0})
 AND ({1} is null OR [srchfkCreatedByAccountId] = {1})
 AND ({2} is null OR [srchfkCompanyId] = {2})
 AND ({3} is null OR [srchfkVendorId] = {3})
 AND ({4} is null OR [VendorId] = {4})
 AND ({5} is null OR [fkCreatedByAccountId] = {5})
 AND ({6} is null OR [fVendorName] = {6})
";

			/// <summary>
			/// Created on first read, so callers never get null; the field behind it is
			/// NonSerialized.
			/// </summary>
			public List<InventoryData.Manager.glAvailableVendors_tblVendor> Items
			{
				get
				{
					if (Property.Items == null)
						Property.Items = new List<InventoryData.Manager.glAvailableVendors_tblVendor>();
					return Property.Items;
				}
			}

			/// <summary>
			/// The view wraps the list from Items, which creates it if it does not exist yet.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.glAvailableVendors_tblVendor> BindingListItems
			{
				get
				{
					// Built once over the Items list and cached, so later reads return the same
					// view.
					if (Property.BindingListItems == null)
						Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<InventoryData.Manager.glAvailableVendors_tblVendor>(Items);
					return Property.BindingListItems;
				}
			}
			/// <summary>
			/// The srch-prefixed properties hold the link-table columns of the join and the others
			/// hold vendor columns; every setter stores its value in Property with no checks.
			/// </summary>
			public int srchCompanyAvailableVendorsId
			{
				get
				{
					return Property.srchCompanyAvailableVendorsId; 
				}
				set
				{
					Property.srchCompanyAvailableVendorsId = value;
				}
			}
			public int srchfkCreatedByAccountId
			{
				get
				{
					return Property.srchfkCreatedByAccountId; 
				}
				set
				{
					Property.srchfkCreatedByAccountId = value;
				}
			}
			public int srchfkCompanyId
			{
				get
				{
					return Property.srchfkCompanyId; 
				}
				set
				{
					Property.srchfkCompanyId = value;
				}
			}
			public int srchfkVendorId
			{
				get
				{
					return Property.srchfkVendorId; 
				}
				set
				{
					Property.srchfkVendorId = value;
				}
			}
			public int VendorId
			{
				get
				{
					return Property.VendorId; 
				}
				set
				{
					Property.VendorId = value;
				}
			}
			public int fkCreatedByAccountId
			{
				get
				{
					return Property.fkCreatedByAccountId; 
				}
				set
				{
					Property.fkCreatedByAccountId = value;
				}
			}
			public string fVendorName
			{
				get
				{
					return Property.fVendorName; 
				}
				set
				{
					Property.fVendorName = value;
				}
			}

			/// <summary>
			/// Keeps all of one row's state in a single object. After deserialization the two
			/// NonSerialized fields are null, and the lazy getters rebuild them empty; fVendorName
			/// starts as an empty string rather than null.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<InventoryData.Manager.glAvailableVendors_tblVendor> Items;
				[NonSerialized] 
				public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.glAvailableVendors_tblVendor> BindingListItems;
				public int srchCompanyAvailableVendorsId;
				public int srchfkCreatedByAccountId;
				public int srchfkCompanyId;
				public int srchfkVendorId;
				public int VendorId;
				public int fkCreatedByAccountId;
				public string fVendorName = string.Empty;
			}
			/// <summary>
			/// Links the objects built by SelectFirst in query row order; null ends the chain.
			/// </summary>
			public Manager.glAvailableVendors_tblVendor Next = null;
			/// <summary>
			/// Each instance gets its own Properties object when it is constructed.
			/// </summary>
			private Properties Property = new Properties();


			public glAvailableVendors_tblVendor() { }

			/// <summary>
			/// Every argument is optional, and the defaults of zeros and an empty name match what
			/// Properties holds for a parameterless instance.
			/// </summary>
			public glAvailableVendors_tblVendor
			(
				int srchCompanyAvailableVendorsId = 0,
				int srchfkCreatedByAccountId = 0,
				int srchfkCompanyId = 0,
				int srchfkVendorId = 0,
				int VendorId = 0,
				int fkCreatedByAccountId = 0,
				string fVendorName = ""
			)
			{
				Property.srchCompanyAvailableVendorsId = srchCompanyAvailableVendorsId;
				Property.srchfkCreatedByAccountId = srchfkCreatedByAccountId;
				Property.srchfkCompanyId = srchfkCompanyId;
				Property.srchfkVendorId = srchfkVendorId;
				Property.VendorId = VendorId;
				Property.fkCreatedByAccountId = fkCreatedByAccountId;
				Property.fVendorName = fVendorName;
			}

			/// <summary>
			/// Counts the joined rows that match the given filters, where a null argument leaves
			/// its column unfiltered. For example, passing only srchfkCompanyId = 5 counts the link
			/// rows whose fkCompanyId is 5, each joined to its vendor.
			/// </summary>
			public static int GetRecordCount
			(
				int? srchCompanyAvailableVendorsId = null,
				int? srchfkCreatedByAccountId = null,
				int? srchfkCompanyId = null,
				int? srchfkVendorId = null,
				int? VendorId = null,
				int? fkCreatedByAccountId = null,
				string fVendorName = null
			)
			{
				int count = 0;

				var results = Manager.Select
				(
					GetRecordCountQuery,
					new Type[] { typeof(int) },
					new object[]
					{
						srchCompanyAvailableVendorsId, 
						srchfkCreatedByAccountId, 
						srchfkCompanyId, 
						srchfkVendorId, 
						VendorId, 
						fkCreatedByAccountId, 
						fVendorName, 
					}
				);

				// The count query returns one row, so the loop keeps that row's value; if no row
				// comes back, count stays 0.
				foreach (var result in results)
					count = (int)result[0];

				return count;
			}

			/// <summary>
			/// Works like GetRecordCount but runs the caller's query instead, which must return the
			/// count as an int in its first column and read the filters from {0} to {6} in this
			/// same order.
			/// </summary>
			public static int GetRecordCountWithQuery
			(
				string query,
				int? srchCompanyAvailableVendorsId = null,
				int? srchfkCreatedByAccountId = null,
				int? srchfkCompanyId = null,
				int? srchfkVendorId = null,
				int? VendorId = null,
				int? fkCreatedByAccountId = null,
				string fVendorName = null
			)
			{
				int count = 0;

				var results = Manager.Select
				(
					query,
					new Type[] { typeof(int) },
					new object[]
					{
						srchCompanyAvailableVendorsId, 
						srchfkCreatedByAccountId, 
						srchfkCompanyId, 
						srchfkVendorId, 
						VendorId, 
						fkCreatedByAccountId, 
						fVendorName, 
					}
				);

				foreach (var result in results)
					count = (int)result[0];

				return count;
			}

			/// <summary>
			/// Runs SelectQuery with the filters in sp and returns a new list holding one tblVendor
			/// per joined row. Only result columns 4 to 6 are copied, and the search columns are
			/// dropped. An empty result gives an empty list, never null.
			/// </summary>
			public static List<InventoryData.Manager.tblVendor> Select
			(
				SelectParams sp
			)
			{
				int? srchCompanyAvailableVendorsId = sp.srchCompanyAvailableVendorsId;
				int? srchfkCreatedByAccountId = sp.srchfkCreatedByAccountId;
				int? srchfkCompanyId = sp.srchfkCompanyId;
				int? srchfkVendorId = sp.srchfkVendorId;
				int? VendorId = sp.VendorId;
				int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
				string fVendorName = sp.fVendorName;

				// ColumnTypes follows the SELECT column order, so result[4], result[5] and
				// result[6] are VendorId, fkCreatedByAccountId and fVendorName.
				var results = Manager.Select
				(
					SelectQuery,
					ColumnTypes,
					new object[]
					{
						srchCompanyAvailableVendorsId, 
						srchfkCreatedByAccountId, 
						srchfkCompanyId, 
						srchfkVendorId, 
						VendorId, 
						fkCreatedByAccountId, 
						fVendorName, 
					}
				);

				InventoryData.Manager.tblVendor results_Begin = null;
				InventoryData.Manager.tblVendor results_End = null;

				// The first row starts the chain and each later row is attached after results_End,
				// which keeps query order.
				foreach (var result in results)
				{
					if (results_End == null) 
					{
						results_Begin = new InventoryData.Manager.tblVendor();
						results_End = results_Begin;
					}
					else 
					{
						results_End.Next = new Manager.tblVendor();
						results_End = results_End.Next;
					}
					results_End.VendorId = (int)result[4];
					results_End.fkCreatedByAccountId = (int)result[5];
					results_End.fVendorName = (string)result[6];

				}

				List<InventoryData.Manager.tblVendor> listOfResults = new List<InventoryData.Manager.tblVendor>();

				// Walks the chain into a list and clears NeedsCommit on each object as it is
				// added. Three rows, for example, give a three-item list in query order, with each
				// item still linked to the next through Next.
				while (results_Begin != null)
				{
					results_Begin.NeedsCommit = false;
					listOfResults.Add(results_Begin);
					results_Begin = results_Begin.Next;
				}

				return listOfResults;
			}

			/// <summary>
			/// Builds a chain from every matching row, with all seven columns set, and returns its
			/// head, or null when nothing matches. The remaining rows stay reachable from the head
			/// through Next.
			/// </summary>
			public static InventoryData.Manager.glAvailableVendors_tblVendor SelectFirst
			(
				int? srchCompanyAvailableVendorsId = null,
				int? srchfkCreatedByAccountId = null,
				int? srchfkCompanyId = null,
				int? srchfkVendorId = null,
				int? VendorId = null,
				int? fkCreatedByAccountId = null,
				string fVendorName = null
			)
			{
				var results = Manager.Select
				(
					SelectQuery,
					ColumnTypes,
					new object[]
					{
						srchCompanyAvailableVendorsId, 
						srchfkCreatedByAccountId, 
						srchfkCompanyId, 
						srchfkVendorId, 
						VendorId, 
						fkCreatedByAccountId, 
						fVendorName, 
					}
				);

				InventoryData.Manager.glAvailableVendors_tblVendor results_Begin = null;
				InventoryData.Manager.glAvailableVendors_tblVendor results_End = null;

				foreach (var result in results)
				{
					if (results_End == null) 
					{
						results_Begin = new InventoryData.Manager.glAvailableVendors_tblVendor();
						results_End = results_Begin;
					}
					else 
					{
						results_End.Next = new InventoryData.Manager.glAvailableVendors_tblVendor();
						results_End = results_End.Next;
					}
					// Writes the backing fields directly instead of going through the property
					// setters; the result indices follow the SELECT column order.
					results_End.Property.srchCompanyAvailableVendorsId = (int)result[0];
					results_End.Property.srchfkCreatedByAccountId = (int)result[1];
					results_End.Property.srchfkCompanyId = (int)result[2];
					results_End.Property.srchfkVendorId = (int)result[3];
					results_End.Property.VendorId = (int)result[4];
					results_End.Property.fkCreatedByAccountId = (int)result[5];
					results_End.Property.fVendorName = (string)result[6];

				}

				if (results_Begin != null)
					return results_Begin;

				return null;
			}

			/// <summary>
			/// Matches the SELECT column list: six ints followed by the vendor name string.
			/// </summary>
			private static Type[] ColumnTypes = new Type[]
			{
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(string),
			};

			/// <summary>
			/// Holds the filters for Select. Each field defaults to null, which leaves its column
			/// unfiltered, so a new SelectParams with nothing set matches every joined row.
			/// </summary>
			public class SelectParams
			{
				public int? srchCompanyAvailableVendorsId = null;
				public int? srchfkCreatedByAccountId = null;
				public int? srchfkCompanyId = null;
				public int? srchfkVendorId = null;
				public int? VendorId = null;
				public int? fkCreatedByAccountId = null;
				public string fVendorName = null;
			}
		}
	}
}

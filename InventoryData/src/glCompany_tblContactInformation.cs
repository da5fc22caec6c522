/*
 * Looks up contact records through their join to companies and can filter on any mix of the
 * nineteen joined columns. The count methods and the two reading methods all send one argument
 * array, in the same order, to Manager.Select together with a query string and a list of column
 * types; an argument left null switches its filter off. Select copies each row into a plain
 * tblContactInformation record, chains the records through Next, then walks the chain into a list
 * and clears NeedsCommit on each record. SelectFirst builds the same kind of chain from this
 * joined type instead, so it keeps the company key. Field values live in a private Properties
 * object that the public properties wrap, and the Items list and its binding view are only created
 * when first read. The SELECT column order, ColumnTypes and the result indexes in both reading
 * methods must stay in step, because each of them is read by position.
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
		public partial class glCompany_tblContactInformation : Model, IglCompany_tblContactInformation
		{
			/// <summary>
			/// Placeholders {0} to {18} take the filter arguments in column order; a null argument
			/// drops that filter. The join is on the company's contact key, so a contact shared by
			/// several companies appears once per company.
			/// </summary>
			internal const string SelectQuery = 
			@"
SELECT
[srchCompanyId]
,[ContactInformationId]
,[fkCreatedByAccountId]
,[fNote]
,[fContactTitle]
,[fContactJobTitle]
,[fContactFirstName]
,[fContactLastName]
,[fAddress1]
,[fAddress2]
,[fCity]
,[fState]
,[fCountry]
,[fPostalCode]
,[fBusinessPhoneNumber]
,[fBusinessPhoneExtension]
,[fMobilePhoneNumber]
,[fFaxPhoneNumber]
,[fEmailAddress]
FROM
(SELECT tblCompany.CompanyId AS srchCompanyId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblContactInformation INNER JOIN tblCompany ON tblContactInformation.ContactInformationId = tblCompany.fkContactInformationId) A
WHERE
({0} is null OR [srchCompanyId] = {0})
 AND ({1} is null OR [ContactInformationId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fNote] = {3})
 AND ({4} is null OR [fContactTitle] = {4})
 AND ({5} is null OR [fContactJobTitle] = {5})
 AND ({6} is null OR [fContactFirstName] = {6})
 AND ({7} is null OR [fContactLastName] = {7})
 AND ({8} is null OR [fAddress1] = {8})
 AND ({9} is null OR [fAddress2] = {9})
 AND ({10} is null OR [fCity] = {10})
 AND ({11} is null OR [fState] = {11})
 AND ({12} is null OR [fCountry] = {12})
 AND ({13} is null OR [fPostalCode] = {13})
 AND ({14} is null OR [fBusinessPhoneNumber] = {14})
 AND ({15} is null OR [fBusinessPhoneExtension] = {15})
 AND ({16} is null OR [fMobilePhoneNumber] = {16})
 AND ({17} is null OR [fFaxPhoneNumber] = {17})
 AND ({18} is null OR [fEmailAddress] = {18})
";

			/// <summary>
			/// Same join and placeholder order as SelectQuery, so the count equals the rows Select
			/// returns for the same filters.
			/// </summary>
			internal const string GetRecordCountQuery =
			@"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblCompany.CompanyId AS srchCompanyId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblContactInformation INNER JOIN tblCompany ON tblContactInformation.ContactInformationId = tblCompany.fkContactInformationId) A
WHERE
({0} is null OR [srchCompanyId] = {0})
 AND ({1} is null OR [ContactInformationId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fNote] = {3})
 AND ({4} is null OR [fContactTitle] = {4})
 AND ({5} is null OR [fContactJobTitle] = {5})
 AND ({6} is null OR [fContactFirstName] = {6})
 AND ({7} is null OR [fContactLastName] = {7})
 AND ({8} is null OR [fAddress1] = {8})
 AND ({9} is null OR [fAddress2] = {9})
 AND ({10} is null OR [fCity] = {10})
 AND ({11} is null OR [fState] = {11})
 AND ({12} is null OR [fCountry] = {12})
 AND ({13} is null OR [fPostalCode] = {13})
 AND ({14} is null OR [fBusinessPhoneNumber] = {14})
 AND ({15} is null OR [fBusinessPhoneExtension] = {15})
 AND ({16} is null OR [fMobilePhoneNumber] = {16})
 AND ({17} is null OR [fFaxPhoneNumber] = {17})
 AND ({18} is null OR [fEmailAddress] = {18})
";

			/// <summary>
			/// Created on first access, so this never returns null.
			/// </summary>
			public List<InventoryData.Manager.glCompany_tblContactInformation> Items
			{
				get
				{
					// This is checked on every read because the list field is excluded from
					// serialization, so it is null both after construction and after
					// deserialization until someone asks for it.
					if (Property.Items == null)
						Property.Items = new List<InventoryData.Manager.glCompany_tblContactInformation>();
					return Property.Items;
				}
			}

			/// <summary>
			/// The view is built over the list from Items, which creates it if needed.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.glCompany_tblContactInformation> BindingListItems
			{
				get
				{
					// The view is built from Items rather than from Property.Items, so the list is
					// always created first and the view wraps that same list object instead of
					// null.
					if (Property.BindingListItems == null)
						Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<InventoryData.Manager.glCompany_tblContactInformation>(Items);
					return Property.BindingListItems;
				}
			}
			/// <summary>
			/// Holds the company key from column 0. SelectFirst fills it in, but the plain records
			/// returned by Select have no field for it, so it is lost there.
			/// </summary>
			public int srchCompanyId
			{
				get
				{
					return Property.srchCompanyId; 
				}
				set
				{
					Property.srchCompanyId = value;
				}
			}
			public int ContactInformationId
			{
				get
				{
					return Property.ContactInformationId; 
				}
				set
				{
					Property.ContactInformationId = value;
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
			public string fNote
			{
				get
				{
					return Property.fNote; 
				}
				set
				{
					Property.fNote = value;
				}
			}
			public string fContactTitle
			{
				get
				{
					return Property.fContactTitle; 
				}
				set
				{
					Property.fContactTitle = value;
				}
			}
			public string fContactJobTitle
			{
				get
				{
					return Property.fContactJobTitle; 
				}
				set
				{
					Property.fContactJobTitle = value;
				}
			}
			public string fContactFirstName
			{
				get
				{
					return Property.fContactFirstName; 
				}
				set
				{
					Property.fContactFirstName = value;
				}
			}
			public string fContactLastName
			{
				get
				{
					return Property.fContactLastName; 
				}
				set
				{
					Property.fContactLastName = value;
				}
			}
			public string fAddress1
			{
				get
				{
					return Property.fAddress1; 
				}
				set
				{
					Property.fAddress1 = value;
				}
			}
			public string fAddress2
			{
				get
				{
					return Property.fAddress2; 
				}
				set
				{
					Property.fAddress2 = value;
				}
			}
			public string fCity
			{
				get
				{
					return Property.fCity; 
				}
				set
				{
					Property.fCity = value;
				}
			}
			public string fState
			{
				get
				{
					return Property.fState; 
				}
				set
				{
					Property.fState = value;
				}
			}
			public string fCountry
			{
				get
				{
					return Property.fCountry; 
				}
				set
				{
					Property.fCountry = value;
				}
			}
			public string fPostalCode
			{
				get
				{
					return Property.fPostalCode; 
				}
				set
				{
					Property.fPostalCode = value;
				}
			}
			public string fBusinessPhoneNumber
			{
				get
				{
					return Property.fBusinessPhoneNumber; 
				}
				set
				{
					Property.fBusinessPhoneNumber = value;
				}
			}
			public string fBusinessPhoneExtension
			{
				get
				{
					return Property.fBusinessPhoneExtension; 
				}
				set
				{
					Property.fBusinessPhoneExtension = value;
				}
			}
			public string fMobilePhoneNumber
			{
				get
				{
					return Property.fMobilePhoneNumber; 
				}
				set
				{
					Property.fMobilePhoneNumber = value;
				}
			}
			public string fFaxPhoneNumber
			{
				get
				{
					return Property.fFaxPhoneNumber; 
				}
				set
				{
					Property.fFaxPhoneNumber = value;
				}
			}
			public string fEmailAddress
			{
				get
				{
					return Property.fEmailAddress; 
				}
				set
				{
					Property.fEmailAddress = value;
				}
			}

			[Serializable]
			private partial class Properties
			{
				/// <summary>
				/// This field and BindingListItems are both left out of serialization, so the
				/// properties above rebuild them lazily on the next read.
				/// </summary>
				[NonSerialized]
				public List<InventoryData.Manager.glCompany_tblContactInformation> Items;
				[NonSerialized] 
				public Equin.ApplicationFramework.BindingListView<InventoryData.Manager.glCompany_tblContactInformation> BindingListItems;
				/// <summary>
				/// Like the other int fields, this starts at 0, and the parameterless constructor
				/// leaves it there.
				/// </summary>
				public int srchCompanyId;
				public int ContactInformationId;
				public int fkCreatedByAccountId;
			}
			/// <summary>
			/// Chains rows while results are read; only the reading methods set it.
			/// </summary>
			public Manager.glCompany_tblContactInformation Next = null;
			/// <summary>
			/// Each instance owns its own bag, and every public property except Next reads and
			/// writes through it.
			/// </summary>
			private Properties Property = new Properties();


			/// <summary>
			/// Leaves every field at its Properties default. SelectFirst uses this constructor and
			/// then writes each field itself.
			/// </summary>
			public glCompany_tblContactInformation() { }

			/// <summary>
			/// String fields default to empty rather than null.
			/// </summary>
			public glCompany_tblContactInformation
			(
				int srchCompanyId = 0,
				int ContactInformationId = 0,
				int fkCreatedByAccountId = 0,
				string fNote = "",
				string fContactTitle = "",
				string fContactJobTitle = "",
				string fContactFirstName = "",
				string fContactLastName = "",
				string fAddress1 = "",
				string fAddress2 = "",
				string fCity = "",
				string fState = "",
				string fCountry = "",
				string fPostalCode = "",
				string fBusinessPhoneNumber = "",
				string fBusinessPhoneExtension = "",
				string fMobilePhoneNumber = "",
				string fFaxPhoneNumber = "",
				string fEmailAddress = ""
			)
			{
				// Each argument is copied straight into the bag with no checks, so an explicit
				// null passed for a string is stored as null rather than as the empty default.
				Property.srchCompanyId = srchCompanyId;
				Property.ContactInformationId = ContactInformationId;
				Property.fkCreatedByAccountId = fkCreatedByAccountId;
				Property.fNote = fNote;
				Property.fContactTitle = fContactTitle;
				Property.fContactJobTitle = fContactJobTitle;
				Property.fContactFirstName = fContactFirstName;
				Property.fContactLastName = fContactLastName;
				Property.fAddress1 = fAddress1;
				Property.fAddress2 = fAddress2;
				Property.fCity = fCity;
				Property.fState = fState;
				Property.fCountry = fCountry;
				Property.fPostalCode = fPostalCode;
				Property.fBusinessPhoneNumber = fBusinessPhoneNumber;
				Property.fBusinessPhoneExtension = fBusinessPhoneExtension;
				Property.fMobilePhoneNumber = fMobilePhoneNumber;
				Property.fFaxPhoneNumber = fFaxPhoneNumber;
				Property.fEmailAddress = fEmailAddress;
			}

			/// <summary>
			/// Each string filter must match the stored text exactly; null leaves that column
			/// unfiltered. Returns 0 when no row comes back.
			/// </summary>
			public static int GetRecordCount
			(
				int? srchCompanyId = null,
				int? ContactInformationId = null,
				int? fkCreatedByAccountId = null,
				string fNote = null,
				string fContactTitle = null,
				string fContactJobTitle = null,
				string fContactFirstName = null,
				string fContactLastName = null,
				string fAddress1 = null,
				string fAddress2 = null,
				string fCity = null,
				string fState = null,
				string fCountry = null,
				string fPostalCode = null,
				string fBusinessPhoneNumber = null,
				string fBusinessPhoneExtension = null,
				string fMobilePhoneNumber = null,
				string fFaxPhoneNumber = null,
				string fEmailAddress = null
			)
			{
				// Stays 0 if Manager.Select yields no rows at all.
				int count = 0;

				// The arguments are boxed into an object array in placeholder order {0} to {18}.
				// An int? with no value boxes to a null reference, and that is what makes the
				// matching "is null OR" clause switch its filter off.
				var results = Manager.Select
				(
					GetRecordCountQuery,
					new Type[] { typeof(int) },
					new object[]
					{
						srchCompanyId, 
						ContactInformationId, 
						fkCreatedByAccountId, 
						fNote, 
						fContactTitle, 
						fContactJobTitle, 
						fContactFirstName, 
						fContactLastName, 
						fAddress1, 
						fAddress2, 
						fCity, 
						fState, 
						fCountry, 
						fPostalCode, 
						fBusinessPhoneNumber, 
						fBusinessPhoneExtension, 
						fMobilePhoneNumber, 
						fFaxPhoneNumber, 
						fEmailAddress, 
					}
				);

				// COUNT(*) gives one row, so the last row read is that count.
				foreach (var result in results)
					count = (int)result[0];

				return count;
			}

			/// <summary>
			/// The query must return an int count in its first column and use placeholders {0} to
			/// {18} in this argument order.
			/// </summary>
			public static int GetRecordCountWithQuery
			(
				string query,
				int? srchCompanyId = null,
				int? ContactInformationId = null,
				int? fkCreatedByAccountId = null,
				string fNote = null,
				string fContactTitle = null,
				string fContactJobTitle = null,
				string fContactFirstName = null,
				string fContactLastName = null,
				string fAddress1 = null,
				string fAddress2 = null,
				string fCity = null,
				string fState = null,
				string fCountry = null,
				string fPostalCode = null,
				string fBusinessPhoneNumber = null,
				string fBusinessPhoneExtension = null,
				string fMobilePhoneNumber = null,
				string fFaxPhoneNumber = null,
				string fEmailAddress = null
			)
			{
				int count = 0;

				var results = Manager.Select
				(
					query,
					new Type[] { typeof(int) },
					new object[]
					{
						srchCompanyId, 
						ContactInformationId, 
						fkCreatedByAccountId, 
						fNote, 
						fContactTitle, 
						fContactJobTitle, 
						fContactFirstName, 
						fContactLastName, 
						fAddress1, 
						fAddress2, 
						fCity, 
						fState, 
						fCountry, 
						fPostalCode, 
						fBusinessPhoneNumber, 
						fBusinessPhoneExtension, 
						fMobilePhoneNumber, 
						fFaxPhoneNumber, 
						fEmailAddress, 
					}
				);

				// Same reading as GetRecordCount: if a custom query returns several rows, only the
				// last row's first column survives. For example, rows of 3 and 5 give 5, not the
				// total of 8.
				foreach (var result in results)
					count = (int)result[0];

				return count;
			}

			/// <summary>
			/// Returns plain contact records; the company key in column 0 is used only for
			/// filtering and is not copied, so results start at column 1. An empty result gives an
			/// empty list.
			/// </summary>
			public static List<InventoryData.Manager.tblContactInformation> Select
			(
				SelectParams sp
			)
			{
				// The parameter object is unpacked into locals so the argument array below has the
				// same shape as in the other methods; any field left null leaves its filter off.
				int? srchCompanyId = sp.srchCompanyId;
				int? ContactInformationId = sp.ContactInformationId;
				int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
				string fNote = sp.fNote;
				string fContactTitle = sp.fContactTitle;
				string fContactJobTitle = sp.fContactJobTitle;
				string fContactFirstName = sp.fContactFirstName;
				string fContactLastName = sp.fContactLastName;
				string fAddress1 = sp.fAddress1;
				string fAddress2 = sp.fAddress2;
				string fCity = sp.fCity;
				string fState = sp.fState;
				string fCountry = sp.fCountry;
				string fPostalCode = sp.fPostalCode;
				string fBusinessPhoneNumber = sp.fBusinessPhoneNumber;
				string fBusinessPhoneExtension = sp.fBusinessPhoneExtension;
				string fMobilePhoneNumber = sp.fMobilePhoneNumber;
				string fFaxPhoneNumber = sp.fFaxPhoneNumber;
				string fEmailAddress = sp.fEmailAddress;

				// ColumnTypes tells Manager.Select the type of each of the 19 columns. The casts
				// below assume that result[i] holds the type given at ColumnTypes[i].
				var results = Manager.Select
				(
					SelectQuery,
					ColumnTypes,
					new object[]
					{
						srchCompanyId, 
						ContactInformationId, 
						fkCreatedByAccountId, 
						fNote, 
						fContactTitle, 
						fContactJobTitle, 
						fContactFirstName, 
						fContactLastName, 
						fAddress1, 
						fAddress2, 
						fCity, 
						fState, 
						fCountry, 
						fPostalCode, 
						fBusinessPhoneNumber, 
						fBusinessPhoneExtension, 
						fMobilePhoneNumber, 
						fFaxPhoneNumber, 
						fEmailAddress, 
					}
				);

				// Begin keeps the head of the chain for the later walk into a list, and End is the
				// tail that each new row is appended to.
				InventoryData.Manager.tblContactInformation results_Begin = null;
				InventoryData.Manager.tblContactInformation results_End = null;

				// Rows are chained through Next in database order.
				foreach (var result in results)
				{
					// A null tail means this is the first row, so it becomes both the head and the
					// tail.
					if (results_End == null) 
					{
						results_Begin = new InventoryData.Manager.tblContactInformation();
						results_End = results_Begin;
					}
					else 
					{
						// Each later row is linked after the current tail, so the chain keeps the
						// order in which the results were enumerated.
						results_End.Next = new Manager.tblContactInformation();
						results_End = results_End.Next;
					}
					// Indexes start at 1 because index 0 is the company key; for example,
					// result[18] is the email address. A null object cast to string gives a null
					// string, not an exception.
					results_End.ContactInformationId = (int)result[1];
					results_End.fkCreatedByAccountId = (int)result[2];
					results_End.fNote = (string)result[3];
					results_End.fContactTitle = (string)result[4];
					results_End.fContactJobTitle = (string)result[5];
					results_End.fContactFirstName = (string)result[6];
					results_End.fContactLastName = (string)result[7];
					results_End.fAddress1 = (string)result[8];
					results_End.fAddress2 = (string)result[9];
					results_End.fCity = (string)result[10];
					results_End.fState = (string)result[11];
					results_End.fCountry = (string)result[12];
					results_End.fPostalCode = (string)result[13];
					results_End.fBusinessPhoneNumber = (string)result[14];
					results_End.fBusinessPhoneExtension = (string)result[15];
					results_End.fMobilePhoneNumber = (string)result[16];
					results_End.fFaxPhoneNumber = (string)result[17];
					results_End.fEmailAddress = (string)result[18];

				}

				List<InventoryData.Manager.tblContactInformation> listOfResults = new List<InventoryData.Manager.tblContactInformation>();

				// Records fresh from the database are marked as not needing a commit before they
				// are returned.
				while (results_Begin != null)
				{
					results_Begin.NeedsCommit = false;
					listOfResults.Add(results_Begin);
					// Following Next walks the chain in insertion order. The Next links stay set
					// on the returned records, so each list item still points at the item after
					// it.
					results_Begin = results_Begin.Next;
				}

				return listOfResults;
			}

			/// <summary>
			/// Reads all matching rows into a chain and returns the head; Next still links the
			/// rest. Returns null when nothing matches.
			/// </summary>
			public static InventoryData.Manager.glCompany_tblContactInformation SelectFirst
			(
				int? srchCompanyId = null,
				int? ContactInformationId = null,
				int? fkCreatedByAccountId = null,
				string fNote = null,
				string fContactTitle = null,
				string fContactJobTitle = null,
				string fContactFirstName = null,
				string fContactLastName = null,
				string fAddress1 = null,
				string fAddress2 = null,
				string fCity = null,
				string fState = null,
				string fCountry = null,
				string fPostalCode = null,
				string fBusinessPhoneNumber = null,
				string fBusinessPhoneExtension = null,
				string fMobilePhoneNumber = null,
				string fFaxPhoneNumber = null,
				string fEmailAddress = null
			)
			{
				// This uses the same query and argument order as Select, so the same filters match
				// the same rows, only returned in this joined type.
				var results = Manager.Select
				(
					SelectQuery,
					ColumnTypes,
					new object[]
					{
						srchCompanyId, 
						ContactInformationId, 
						fkCreatedByAccountId, 
						fNote, 
						fContactTitle, 
						fContactJobTitle, 
						fContactFirstName, 
						fContactLastName, 
						fAddress1, 
						fAddress2, 
						fCity, 
						fState, 
						fCountry, 
						fPostalCode, 
						fBusinessPhoneNumber, 
						fBusinessPhoneExtension, 
						fMobilePhoneNumber, 
						fFaxPhoneNumber, 
						fEmailAddress, 
					}
				);

				InventoryData.Manager.glCompany_tblContactInformation results_Begin = null;
				InventoryData.Manager.glCompany_tblContactInformation results_End = null;

				// The whole result set is read even though only the head is returned, so the cost
				// grows with the number of matching rows.
				foreach (var result in results)
				{
					// For three rows, the first creates the head, and the second and third are
					// appended in turn. The result is head, second, third, with the third's Next
					// left null.
					if (results_End == null) 
					{
						results_Begin = new InventoryData.Manager.glCompany_tblContactInformation();
						results_End = results_Begin;
					}
					else 
					{
						results_End.Next = new InventoryData.Manager.glCompany_tblContactInformation();
						results_End = results_End.Next;
					}
					// Writing to Property directly skips the public setters; column 0 is the
					// company key.
					results_End.Property.srchCompanyId = (int)result[0];
					// Unlike Select, this method keeps column 0, so the caller can see which
					// company each contact row was reached through. The same contact can therefore
					// come back once for each company.
					results_End.Property.ContactInformationId = (int)result[1];
					results_End.Property.fkCreatedByAccountId = (int)result[2];
					results_End.Property.fNote = (string)result[3];
					results_End.Property.fContactTitle = (string)result[4];
					results_End.Property.fContactJobTitle = (string)result[5];
					results_End.Property.fContactFirstName = (string)result[6];
					results_End.Property.fContactLastName = (string)result[7];
					results_End.Property.fAddress1 = (string)result[8];
					results_End.Property.fAddress2 = (string)result[9];
					results_End.Property.fCity = (string)result[10];
					results_End.Property.fState = (string)result[11];
					results_End.Property.fCountry = (string)result[12];
					results_End.Property.fPostalCode = (string)result[13];
					results_End.Property.fBusinessPhoneNumber = (string)result[14];
					results_End.Property.fBusinessPhoneExtension = (string)result[15];
					results_End.Property.fMobilePhoneNumber = (string)result[16];
					results_End.Property.fFaxPhoneNumber = (string)result[17];
					results_End.Property.fEmailAddress = (string)result[18];

				}

				// Both this return and the final one give null for an empty result, so callers
				// must test for null before reading from the head.
				if (results_Begin != null)
					return results_Begin;

				return null;
			}

			/// <summary>
			/// One entry per selected column in SELECT order: the company key, contact key and
			/// creator account as ints, then the sixteen text fields.
			/// </summary>
			private static Type[] ColumnTypes = new Type[]
			{
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
			};
		}
	}
}

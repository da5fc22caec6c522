/*
 * Reads audits joined with their status description and the first and last name of the employee's
 * contact record. It returns them either as a row count or as SearchAudits objects whose values
 * live in a per-object Properties record. Every query applies the same fifteen optional filters of
 * the form "({n} is null OR column = {n})", so a null argument switches that filter off. Select
 * and SelectFirst pass the filters with ColumnTypes to Manager.Select, then read each row by index
 * and link the objects through Next before returning them. Items and BindingListItems give each
 * object a lazily created list and a cached view over that list.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
    public partial class Manager
    {
        #region SearchAudits
        public partial class SearchAudits : Model, ISearchAudits
        {
            #region Constructors
            /// <summary>
            /// A plain new SearchAudits() binds to this constructor and not the all-optional one,
            /// because C# prefers the candidate that needs no default arguments filled in. Select
            /// and SelectFirst use this form and then write straight into Property.
            /// </summary>
            public SearchAudits() { }
			/// <summary>
			/// Every argument is optional and is written through the property setters into
			/// Property. Property already exists here because its field initializer runs before the
			/// constructor body. The two nullable dates default to null rather than 0.
			/// </summary>
			public SearchAudits(string fAuditStatusDescription = "", string fContactFirstName = "", string fContactLastName = "", int AuditId = 0, int fkCompanyId = 0, int fkEmployeeId = 0, int fkAuditStatusId = 0, long fDateCreated = 0, long? fDateClosed = null, decimal fTotalOldQOH = 0, decimal fTotalVariance = 0, decimal fTotalCountValue = 0, int fCompletedById = 0, int fUnPostById = 0, long? fDateUnPost = null) {
				this.fAuditStatusDescription = fAuditStatusDescription;
				this.fContactFirstName = fContactFirstName;
				this.fContactLastName = fContactLastName;
				this.AuditId = AuditId;
				this.fkCompanyId = fkCompanyId;
				this.fkEmployeeId = fkEmployeeId;
				this.fkAuditStatusId = fkAuditStatusId;
				this.fDateCreated = fDateCreated;
				this.fDateClosed = fDateClosed;
				this.fTotalOldQOH = fTotalOldQOH;
				this.fTotalVariance = fTotalVariance;
				this.fTotalCountValue = fTotalCountValue;
				this.fCompletedById = fCompletedById;
				this.fUnPostById = fUnPostById;
				this.fDateUnPost = fDateUnPost;
			}
            #endregion Constructors
            #region GetRecordCount
			/// <summary>
			/// Wraps the same joined subquery as SelectQuery in COUNT(*), so the count and the
			/// select agree for the same filters. Because all three joins are INNER JOINs, an audit
			/// with no matching status, employee or contact row is left out of both. In each WHERE
			/// line, a null placeholder makes that line true. For example, passing only fkCompanyId
			/// = 5 means {4} is 5 and every other line is satisfied. A column equality never
			/// matches SQL NULL, so filtering on fDateClosed skips audits whose close date is null.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblAuditStatus.fAuditStatusDescription, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblAudit.AuditId, tblAudit.fkCompanyId, tblAudit.fkEmployeeId, tblAudit.fkAuditStatusId, tblAudit.fDateCreated, tblAudit.fDateClosed, tblAudit.fTotalOldQOH, tblAudit.fTotalVariance, tblAudit.fTotalCountValue, tblAudit.fCompletedById, tblAudit.fUnPostById, tblAudit.fDateUnPost FROM tblAudit INNER JOIN tblAuditStatus ON tblAudit.fkAuditStatusId = tblAuditStatus.AuditStatusId INNER JOIN tblEmployee ON tblAudit.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [fAuditStatusDescription] = {0})
 AND ({1} is null OR [fContactFirstName] = {1})
 AND ({2} is null OR [fContactLastName] = {2})
 AND ({3} is null OR [AuditId] = {3})
 AND ({4} is null OR [fkCompanyId] = {4})
 AND ({5} is null OR [fkEmployeeId] = {5})
 AND ({6} is null OR [fkAuditStatusId] = {6})
 AND ({7} is null OR [fDateCreated] = {7})
 AND ({8} is null OR [fDateClosed] = {8})
 AND ({9} is null OR [fTotalOldQOH] = {9})
 AND ({10} is null OR [fTotalVariance] = {10})
 AND ({11} is null OR [fTotalCountValue] = {11})
 AND ({12} is null OR [fCompletedById] = {12})
 AND ({13} is null OR [fUnPostById] = {13})
 AND ({14} is null OR [fDateUnPost] = {14})
";
			/// <summary>
			/// Passes the 15 filters in placeholder order {0} to {14} and declares one int column.
			/// The count is taken from the first column of the last row read, and the method
			/// returns 0 if no row comes back.
			/// </summary>
			public static int GetRecordCount(string fAuditStatusDescription = null, string fContactFirstName = null, string fContactLastName = null, int? AuditId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalVariance = null, decimal? fTotalCountValue = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)
            {
                var ret = 0;
				var items = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, fAuditStatusDescription, fContactFirstName, fContactLastName, AuditId, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalVariance, fTotalCountValue, fCompletedById, fUnPostById, fDateUnPost);
                // COUNT(*) with no GROUP BY yields exactly one row, so this loop assigns ret once.
                // The cast requires the driver's boxed value to be an int.
                foreach (var item in items)
                    ret = (int)item[0];
                return ret;
            }
            #endregion GetRecordCount
            #region GetRecordCountWithQuery
            /// <summary>
            /// Same as GetRecordCount, but with caller-supplied query text. The query must return
            /// an int in its first column and expect the 15 filter values in this argument order.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, string fAuditStatusDescription = null, string fContactFirstName = null, string fContactLastName = null, int? AuditId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalVariance = null, decimal? fTotalCountValue = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)
            {
                var ret = 0;
                var items = Manager.Select(query, new Type[] { typeof(int) }, fAuditStatusDescription, fContactFirstName, fContactLastName, AuditId, fkCompanyId, fkEmployeeId, fkAuditStatusId, fDateCreated, fDateClosed, fTotalOldQOH, fTotalVariance, fTotalCountValue, fCompletedById, fUnPostById, fDateUnPost);
                foreach (var item in items)
                    ret = (int)item[0];
                return ret;
            }
            #endregion GetRecordCountWithQuery
            #region Items
            /// <summary>
            /// Creates the list on first read and stores it in Property, so every later read
            /// returns the same list object.
            /// </summary>
            public List<SearchAudits> Items {
				get {
					if (Property.Items == null)
						Property.Items = new List<SearchAudits>();
					return Property.Items;
				}
			}
			#endregion Items
			#region BindingListItems
			/// <summary>
			/// The view wraps the list returned by the Items getter, which creates it if it has not
			/// been read yet. Once created, the view is cached and keeps
			/// pointing at the list it was built over.
			/// </summary>
			public BindingListView<SearchAudits> BindingListItems {
				get {
					if (Property.BindingListItems == null)
						Property.BindingListItems = new BindingListView<SearchAudits>(Items);
					return Property.BindingListItems;
				}
			}
			/// <summary>
			/// Links to the next object in the chain built by Select and SelectFirst, and is null
			/// on the last one.
			/// </summary>
			public SearchAudits Next = null;
			#endregion BindingListItems
			#region Properties
			/// <summary>
			/// Each property reads and writes the matching field on Property; nothing in these
			/// accessors validates the value or raises change events.
			/// </summary>
			public string fAuditStatusDescription {
				get { return Property.fAuditStatusDescription; }
				set { Property.fAuditStatusDescription = value; }
			}
			public string fContactFirstName {
				get { return Property.fContactFirstName; }
				set { Property.fContactFirstName = value; }
			}
			public string fContactLastName {
				get { return Property.fContactLastName; }
				set { Property.fContactLastName = value; }
			}
			public int AuditId {
				get { return Property.AuditId; }
				set { Property.AuditId = value; }
			}
			public int fkCompanyId {
				get { return Property.fkCompanyId; }
				set { Property.fkCompanyId = value; }
			}
			public int fkEmployeeId {
				get { return Property.fkEmployeeId; }
				set { Property.fkEmployeeId = value; }
			}
			public int fkAuditStatusId {
				get { return Property.fkAuditStatusId; }
				set { Property.fkAuditStatusId = value; }
			}
			public long fDateCreated {
				get { return Property.fDateCreated; }
				set { Property.fDateCreated = value; }
			}
			/// <summary>
			/// Nullable because the select casts this column to long?, so an audit with no close
			/// date keeps null here rather than 0.
			/// </summary>
			public long? fDateClosed {
				get { return Property.fDateClosed; }
				set { Property.fDateClosed = value; }
			}
			public decimal fTotalOldQOH {
				get { return Property.fTotalOldQOH; }
				set { Property.fTotalOldQOH = value; }
			}
			public decimal fTotalVariance {
				get { return Property.fTotalVariance; }
				set { Property.fTotalVariance = value; }
			}
			public decimal fTotalCountValue {
				get { return Property.fTotalCountValue; }
				set { Property.fTotalCountValue = value; }
			}
			public int fCompletedById {
				get { return Property.fCompletedById; }
				set { Property.fCompletedById = value; }
			}
			public int fUnPostById {
				get { return Property.fUnPostById; }
				set { Property.fUnPostById = value; }
			}
			public long? fDateUnPost {
				get { return Property.fDateUnPost; }
				set { Property.fDateUnPost = value; }
			}
			/// <summary>
			/// Created per object by its initializer, so it is never null, even inside the
			/// constructors.
			/// </summary>
			private Properties Property = new Properties();
			#endregion Properties
			#region Select
			/// <summary>
			/// Copies the fifteen filter fields from sp into locals and passes them in placeholder
			/// order {0} to {14} to Manager.Select, using SelectQuery and ColumnTypes.
			/// </summary>
			public static List<SearchAudits> Select(SelectParams sp)
            {
                var fAuditStatusDescription = sp.fAuditStatusDescription;
                var fContactFirstName = sp.fContactFirstName;
                var fContactLastName = sp.fContactLastName;
                var AuditId = sp.AuditId;
                var fkCompanyId = sp.fkCompanyId;
                var fkEmployeeId = sp.fkEmployeeId;
                var fkAuditStatusId = sp.fkAuditStatusId;
                var fDateCreated = sp.fDateCreated;
                var fDateClosed = sp.fDateClosed;
                var fTotalOldQOH = sp.fTotalOldQOH;
                var fTotalVariance = sp.fTotalVariance;
                var fTotalCountValue = sp.fTotalCountValue;
                var fCompletedById = sp.fCompletedById;
                var fUnPostById = sp.fUnPostById;
                var fDateUnPost = sp.fDateUnPost;
                // The order here must match the placeholder numbers in SelectQuery, because the
                // values are passed by position.
                var items = Manager.Select(SelectQuery, ColumnTypes,
						fAuditStatusDescription,
						fContactFirstName,
						fContactLastName,
						AuditId,
						fkCompanyId,
						fkEmployeeId,
						fkAuditStatusId,
						fDateCreated,
						fDateClosed,
						fTotalOldQOH,
						fTotalVariance,
						fTotalCountValue,
						fCompletedById,
						fUnPostById,
						fDateUnPost
                );
                // first keeps the head and last the tail, so each row is appended directly onto
                // the tail. With no rows both stay null.
                SearchAudits first = null, last = null;
                foreach (var item in items)
                {
                    if (last == null)
                    {
                        first = new SearchAudits();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SearchAudits();
                        last = last.Next;
                    }
                    // These indices follow the column order of SelectQuery. The string casts
                    // accept null, while the int, long and decimal unboxing casts throw on null or
                    // on a boxed value of a different type.
                    last.Property.fAuditStatusDescription = (string)item[0];
                    last.Property.fContactFirstName = (string)item[1];
                    last.Property.fContactLastName = (string)item[2];
                    last.Property.AuditId = (int)item[3];
                    last.Property.fkCompanyId = (int)item[4];
                    last.Property.fkEmployeeId = (int)item[5];
                    last.Property.fkAuditStatusId = (int)item[6];
                    last.Property.fDateCreated = (long)item[7];
                    // Unboxing to long? accepts either a boxed long or null, which is why
                    // ColumnTypes can list typeof(long) at indices 8 and 14 while the casts read
                    // long?.
                    last.Property.fDateClosed = (long?)item[8];
                    last.Property.fTotalOldQOH = (decimal)item[9];
                    last.Property.fTotalVariance = (decimal)item[10];
                    last.Property.fTotalCountValue = (decimal)item[11];
                    last.Property.fCompletedById = (int)item[12];
                    last.Property.fUnPostById = (int)item[13];
                    last.Property.fDateUnPost = (long?)item[14];
                }
                // Walks the chain from the head, keeping query order; no rows gives an empty list,
                // not null.
                var ret = new List<SearchAudits>();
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
            /// Runs SelectQuery with the filters given as optional parameters. Every matching row
            /// is still built and linked, but only the head is returned.
            /// </summary>
            public static SearchAudits SelectFirst(string fAuditStatusDescription = null, string fContactFirstName = null, string fContactLastName = null, int? AuditId = null, int? fkCompanyId = null, int? fkEmployeeId = null, int? fkAuditStatusId = null, long? fDateCreated = null, long? fDateClosed = null, decimal? fTotalOldQOH = null, decimal? fTotalVariance = null, decimal? fTotalCountValue = null, int? fCompletedById = null, int? fUnPostById = null, long? fDateUnPost = null)
            {
                var items = Manager.Select(SelectQuery, ColumnTypes,
					fAuditStatusDescription,
					fContactFirstName,
					fContactLastName,
					AuditId,
					fkCompanyId,
					fkEmployeeId,
					fkAuditStatusId,
					fDateCreated,
					fDateClosed,
					fTotalOldQOH,
					fTotalVariance,
					fTotalCountValue,
					fCompletedById,
					fUnPostById,
					fDateUnPost);
                SearchAudits first = null, last = null;
                foreach (var item in items)
                {
                    if (last == null)
                    {
                        first = new SearchAudits();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SearchAudits();
                        last = last.Next;
                    }
                    last.Property.fAuditStatusDescription = (string)item[0];
                    last.Property.fContactFirstName = (string)item[1];
                    last.Property.fContactLastName = (string)item[2];
                    last.Property.AuditId = (int)item[3];
                    last.Property.fkCompanyId = (int)item[4];
                    last.Property.fkEmployeeId = (int)item[5];
                    last.Property.fkAuditStatusId = (int)item[6];
                    last.Property.fDateCreated = (long)item[7];
                    last.Property.fDateClosed = (long?)item[8];
                    last.Property.fTotalOldQOH = (decimal)item[9];
                    last.Property.fTotalVariance = (decimal)item[10];
                    last.Property.fTotalCountValue = (decimal)item[11];
                    last.Property.fCompletedById = (int)item[12];
                    last.Property.fUnPostById = (int)item[13];
                    last.Property.fDateUnPost = (long?)item[14];
                }
                // The result is null when no audit matches, and the first row in query order
                // otherwise.
                if (first != null)
                    return first;

                return null;
            }
            /// <summary>
            /// Selects the 15 columns in the same order as ColumnTypes and the index casts, from
            /// the same joined subquery and with the same null-bypass filters as
            /// GetRecordCountQuery.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[fAuditStatusDescription]
,[fContactFirstName]
,[fContactLastName]
,[AuditId]
,[fkCompanyId]
,[fkEmployeeId]
,[fkAuditStatusId]
,[fDateCreated]
,[fDateClosed]
,[fTotalOldQOH]
,[fTotalVariance]
,[fTotalCountValue]
,[fCompletedById]
,[fUnPostById]
,[fDateUnPost]
FROM
(SELECT tblAuditStatus.fAuditStatusDescription, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblAudit.AuditId, tblAudit.fkCompanyId, tblAudit.fkEmployeeId, tblAudit.fkAuditStatusId, tblAudit.fDateCreated, tblAudit.fDateClosed, tblAudit.fTotalOldQOH, tblAudit.fTotalVariance, tblAudit.fTotalCountValue, tblAudit.fCompletedById, tblAudit.fUnPostById, tblAudit.fDateUnPost FROM tblAudit INNER JOIN tblAuditStatus ON tblAudit.fkAuditStatusId = tblAuditStatus.AuditStatusId INNER JOIN tblEmployee ON tblAudit.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [fAuditStatusDescription] = {0})
 AND ({1} is null OR [fContactFirstName] = {1})
 AND ({2} is null OR [fContactLastName] = {2})
 AND ({3} is null OR [AuditId] = {3})
 AND ({4} is null OR [fkCompanyId] = {4})
 AND ({5} is null OR [fkEmployeeId] = {5})
 AND ({6} is null OR [fkAuditStatusId] = {6})
 AND ({7} is null OR [fDateCreated] = {7})
 AND ({8} is null OR [fDateClosed] = {8})
 AND ({9} is null OR [fTotalOldQOH] = {9})
 AND ({10} is null OR [fTotalVariance] = {10})
 AND ({11} is null OR [fTotalCountValue] = {11})
 AND ({12} is null OR [fCompletedById] = {12})
 AND ({13} is null OR [fUnPostById] = {13})
 AND ({14} is null OR [fDateUnPost] = {14})
";
            #endregion SelectFirst
            #region Columns
            /// <summary>
            /// Entry i gives the type of column i in SelectQuery. It must keep 15 entries in the
            /// same order as the casts at indices 0 to 14.
            /// </summary>
            static Type[] ColumnTypes = new Type[] { typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(int), typeof(int), typeof(long), typeof(long), typeof(decimal), typeof(decimal), typeof(decimal), typeof(int), typeof(int), typeof(long) };

            #endregion Columns
            #region SelectParams
            #endregion SelectParams

            #region SelectAuditDate
            /// <summary>
            /// Static, so one value is shared by every SearchAudits object; until it is assigned it
            /// holds DateTime.MinValue.
            /// </summary>
            static DateTime dt;
            /// <summary>
            /// Returns fDateClosed for each pairing of an audit with one of its line items where
            /// the audit was created on or after {0}, the line item's inventory item is {1} and the
            /// audit status is {2}, newest creation first. Unlike the other queries, these filters
            /// have no "is null OR" bypass, so a null argument makes its comparison unknown and no
            /// rows match.
            /// </summary>
            internal const string SelectAuditDateQuery = @"
SELECT
[fDateClosed]
FROM
(SELECT a.fDateClosed, a.fDateUnPost, a.fDateCreated as DateFrom, b.fkInventoryItemId as ItemId, a.fkAuditStatusId as AuditStatus FROM tblAudit as a INNER JOIN tblAuditLineItem as b ON a.AuditId = b.fkAuditId) A
WHERE
([DateFrom] >= {0})
AND ([ItemId] = {1})
AND ([AuditStatus] = {2})
ORDER BY [DateFrom] DESC";

            /// <summary>
            /// Describes the single fDateClosed column returned by SelectAuditDateQuery as long?,
            /// so null close dates can be carried through.
            /// </summary>
            static Type[] ItemColumnTypes = new Type[] { typeof(long?)};
            #endregion SelectAuditDate
        }
        #endregion SearchAudits
    }
}

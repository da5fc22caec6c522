/*
 * Maps rows from tblJob, joined to tblJobStatus for the status description, onto glJob_tblJob
 * records whose values live in one private Properties instance behind forwarding properties. The
 * static methods all run the same derived-table query through Manager.Select with 15 optional
 * filters in a fixed order. GetRecordCount and GetRecordCountWithQuery return a count, SelectFirst
 * returns a Next-linked chain of glJob_tblJob, and Select takes a SelectParams and returns a list
 * of Manager.tblJob. A null filter drops its condition, and the four Date range values bound
 * fDateCreated and fDateClosed inclusively.
 */
using System;
using System.Collections.Generic;
using InventoryData;

namespace InventoryData
{
	public partial class Manager
	{
		public class glJob_tblJob : MVC.Model, IglJob_tblJob
		{
			/// <summary>
			/// The list is created empty on first read and cached in Property, so later reads
			/// return the same list. Because the field is NonSerialized, it is null again after
			/// deserialization and gets recreated here.
			/// </summary>
			public List<glJob_tblJob> Items
			{
				get
				{
					if (Property.Items == null)
						Property.Items = new List<glJob_tblJob>();
					return Property.Items;
				}
			}

			/// <summary>
			/// Wraps the list from the Items getter, which creates it if Items has never been
			/// read.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<glJob_tblJob> BindingListItems
			{
				get
				{
					// The view is cached after it is first created, so every read returns the same
					// view over the same list.
					if (Property.BindingListItems == null)
						Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glJob_tblJob>(Items);
					return Property.BindingListItems;
				}
			}
			/// <summary>
			/// Holds every column value of one record plus the two cached lists; the public
			/// properties below only forward to these fields. DateFromCreated through DateToClosed
			/// are filled from the query's aliases of fDateCreated and fDateClosed, so after
			/// SelectFirst each pair equals its matching date.
			/// </summary>
			[Serializable] private class Properties
			{
				[NonSerialized] public List<glJob_tblJob> Items = null;
				[NonSerialized] public Equin.ApplicationFramework.BindingListView<glJob_tblJob> BindingListItems = null;
				public int JobId = 0;
				public int fkCompanyId = 0;
				public int fkEmployeeId = 0;
				public int fkJobStatusId = 0;
				public string fJobNumber = string.Empty;
				public string fJobDescription = string.Empty;
				public decimal fTotalCost = 0.0M;
				public decimal fTotalPrice = 0.0M;
				/// <summary>
				/// These are nullable so a job without a created or closed date keeps null;
				/// ColumnTypes uses long? at indices 8 and 9 for the same reason.
				/// </summary>
				public long? fDateCreated = null;
				public long? fDateClosed = null;
				public string srchJobStatusDescription = string.Empty;
				public long? DateFromCreated = null;
				public long? DateToCreated = null;
				public long? DateFromClosed = null;
				public long? DateToClosed = null;
			}

			public int JobId
			{
				get { return Property.JobId; }
				set { Property.JobId = value; }
			}
			public int fkCompanyId
			{
				get { return Property.fkCompanyId; }
				set { Property.fkCompanyId = value; }
			}
			public int fkEmployeeId
			{
				get { return Property.fkEmployeeId; }
				set { Property.fkEmployeeId = value; }
			}
			public int fkJobStatusId
			{
				get { return Property.fkJobStatusId; }
				set { Property.fkJobStatusId = value; }
			}
			public string fJobNumber
			{
				get { return Property.fJobNumber; }
				set { Property.fJobNumber = value; }
			}
			public string fJobDescription
			{
				get { return Property.fJobDescription; }
				set { Property.fJobDescription = value; }
			}
			public decimal fTotalCost
			{
				get { return Property.fTotalCost; }
				set { Property.fTotalCost = value; }
			}
			public decimal fTotalPrice
			{
				get { return Property.fTotalPrice; }
				set { Property.fTotalPrice = value; }
			}
			public long? fDateCreated
			{
				get { return Property.fDateCreated; }
				set { Property.fDateCreated = value; }
			}
			public long? fDateClosed
			{
				get { return Property.fDateClosed; }
				set { Property.fDateClosed = value; }
			}
			public string srchJobStatusDescription
			{
				get { return Property.srchJobStatusDescription; }
				set { Property.srchJobStatusDescription = value; }
			}
			public long? DateFromCreated
			{
				get { return Property.DateFromCreated; }
				set { Property.DateFromCreated = value; }
			}
			public long? DateToCreated
			{
				get { return Property.DateToCreated; }
				set { Property.DateToCreated = value; }
			}
			public long? DateFromClosed
			{
				get { return Property.DateFromClosed; }
				set { Property.DateFromClosed = value; }
			}
			public long? DateToClosed
			{
				get { return Property.DateToClosed; }
				set { Property.DateToClosed = value; }
			}

			/// <summary>
			/// Links to the following record when SelectFirst builds a chain; null marks the last
			/// record.
			/// </summary>
			public glJob_tblJob Next = null;

			/// <summary>
			/// Each instance gets its own Properties object, and this initializer runs before
			/// either constructor body.
			/// </summary>
			private Properties Property = new Properties();

			/// <summary>
			/// Leaves every value at the Properties defaults. A call with no arguments binds here
			/// rather than to the optional-parameter constructor, because C# prefers the overload
			/// that needs no defaults filled in.
			/// </summary>
			public glJob_tblJob() {}

			/// <summary>
			/// Sets every value from its argument. Omitted strings become empty, numbers zero and
			/// dates null, the same as the Properties defaults.
			/// </summary>
			public glJob_tblJob(
				int JobId = 0,
				int fkCompanyId = 0,
				int fkEmployeeId = 0,
				int fkJobStatusId = 0,
				string fJobNumber = "",
				string fJobDescription = "",
				decimal fTotalCost = 0.0M,
				decimal fTotalPrice = 0.0M,
				long? fDateCreated = null,
				long? fDateClosed = null,
				string srchJobStatusDescription = "",
				long? DateFromCreated = null,
				long? DateToCreated = null,
				long? DateFromClosed = null,
				long? DateToClosed = null)
			{
				Property.JobId = JobId;
				Property.fkCompanyId = fkCompanyId;
				Property.fkEmployeeId = fkEmployeeId;
				Property.fkJobStatusId = fkJobStatusId;
				Property.fJobNumber = fJobNumber;
				Property.fJobDescription = fJobDescription;
				Property.fTotalCost = fTotalCost;
				Property.fTotalPrice = fTotalPrice;
				Property.fDateCreated = fDateCreated;
				Property.fDateClosed = fDateClosed;
				Property.srchJobStatusDescription = srchJobStatusDescription;
				Property.DateFromCreated = DateFromCreated;
				Property.DateToCreated = DateToCreated;
				Property.DateFromClosed = DateFromClosed;
				Property.DateToClosed = DateToClosed;
			}

			/// <summary>
			/// The join is wrapped in derived table A so the WHERE clause can filter on the aliased
			/// columns. Placeholders {0} to {14} line up with the positions of the argument array
			/// each caller builds, and a null value makes its "is null" test true, which drops that
			/// condition. Each date column is aliased twice so both ends of a range can be bound:
			/// DateFromCreated = 100 and DateToCreated = 200 keep rows whose fDateCreated is 100
			/// through 200. Rows with a null date fail any bound on that date. The inner join drops
			/// jobs with no matching tblJobStatus row.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[JobId]
,[fkCompanyId]
,[fkEmployeeId]
,[fkJobStatusId]
,[fJobNumber]
,[fJobDescription]
,[fTotalCost]
,[fTotalPrice]
,[fDateCreated]
,[fDateClosed]
,[srchJobStatusDescription]
,[DateFromCreated]
,[DateToCreated]
,[DateFromClosed]
,[DateToClosed]
FROM
(SELECT tblJob.JobId, tblJob.fkCompanyId, tblJob.fkEmployeeId, tblJob.fkJobStatusId, tblJob.fJobNumber, tblJob.fJobDescription, tblJob.fTotalCost, tblJob.fTotalPrice, tblJob.fDateCreated, tblJob.fDateClosed, tblJobStatus.fJobStatusDescription AS srchJobStatusDescription, tblJob.fDateCreated AS DateFromCreated, tblJob.fDateCreated AS DateToCreated, tblJob.fDateClosed AS DateFromClosed, tblJob.fDateClosed AS DateToClosed FROM tblJob INNER JOIN tblJobStatus ON tblJob.fkJobStatusId = tblJobStatus.JobStatusId) A
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkJobStatusId] = {3})
 AND ({4} is null OR [fJobNumber] = {4})
 AND ({5} is null OR [fJobDescription] = {5})
 AND ({6} is null OR [fTotalCost] = {6})
 AND ({7} is null OR [fTotalPrice] = {7})
 AND ({8} is null OR [fDateCreated] = {8})
 AND ({9} is null OR [fDateClosed] = {9})
 AND ({10} is null OR [srchJobStatusDescription] = {10})
 AND ({11} is null OR [DateFromCreated] >= {11})
 AND ({12} is null OR [DateToCreated] <= {12})
 AND ({13} is null OR [DateFromClosed] >= {13})
 AND ({14} is null OR [DateToClosed] <= {14})
";

			/// <summary>
			/// Uses the same derived table and WHERE clause as SelectQuery, so for the same
			/// arguments the count equals the number of rows SelectQuery returns. The two queries
			/// must be changed together.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblJob.JobId, tblJob.fkCompanyId, tblJob.fkEmployeeId, tblJob.fkJobStatusId, tblJob.fJobNumber, tblJob.fJobDescription, tblJob.fTotalCost, tblJob.fTotalPrice, tblJob.fDateCreated, tblJob.fDateClosed, tblJobStatus.fJobStatusDescription AS srchJobStatusDescription, tblJob.fDateCreated AS DateFromCreated, tblJob.fDateCreated AS DateToCreated, tblJob.fDateClosed AS DateFromClosed, tblJob.fDateClosed AS DateToClosed FROM tblJob INNER JOIN tblJobStatus ON tblJob.fkJobStatusId = tblJobStatus.JobStatusId) A
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkJobStatusId] = {3})
 AND ({4} is null OR [fJobNumber] = {4})
 AND ({5} is null OR [fJobDescription] = {5})
 AND ({6} is null OR [fTotalCost] = {6})
 AND ({7} is null OR [fTotalPrice] = {7})
 AND ({8} is null OR [fDateCreated] = {8})
 AND ({9} is null OR [fDateClosed] = {9})
 AND ({10} is null OR [srchJobStatusDescription] = {10})
 AND ({11} is null OR [DateFromCreated] >= {11})
 AND ({12} is null OR [DateToCreated] <= {12})
 AND ({13} is null OR [DateFromClosed] >= {13})
 AND ({14} is null OR [DateToClosed] <= {14})
";

			/// <summary>
			/// COUNT(*) yields one row whose single column is unboxed to int. The loop keeps the
			/// last row's value, and with no rows at all the result stays 0.
			/// </summary>
			public static int GetRecordCount(
				int? JobId = null,
				int? fkCompanyId = null,
				int? fkEmployeeId = null,
				int? fkJobStatusId = null,
				string fJobNumber = null,
				string fJobDescription = null,
				decimal? fTotalCost = null,
				decimal? fTotalPrice = null,
				long? fDateCreated = null,
				long? fDateClosed = null,
				string srchJobStatusDescription = null,
				long? DateFromCreated = null,
				long? DateToCreated = null,
				long? DateFromClosed = null,
				long? DateToClosed = null)
			{
				int RecordCount = 0;
				List<object[]> Results = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[] {
					JobId,
					fkCompanyId,
					fkEmployeeId,
					fkJobStatusId,
					fJobNumber,
					fJobDescription,
					fTotalCost,
					fTotalPrice,
					fDateCreated,
					fDateClosed,
					srchJobStatusDescription,
					DateFromCreated,
					DateToCreated,
					DateFromClosed,
					DateToClosed,
				});
				foreach (object[] objs in Results)
					RecordCount = (int)objs[0];
				return RecordCount;
			}

			/// <summary>
			/// Runs a caller-supplied query with the same 15 arguments in the same order. Its first
			/// column must be an int, because the type array has one entry and objs[0] is unboxed
			/// to int. If the query returns several rows, the last value wins; for example, rows of
			/// 4 then 7 return 7.
			/// </summary>
			public static int GetRecordCountWithQuery(
				string query,
				int? JobId = null,
				int? fkCompanyId = null,
				int? fkEmployeeId = null,
				int? fkJobStatusId = null,
				string fJobNumber = null,
				string fJobDescription = null,
				decimal? fTotalCost = null,
				decimal? fTotalPrice = null,
				long? fDateCreated = null,
				long? fDateClosed = null,
				string srchJobStatusDescription = null,
				long? DateFromCreated = null,
				long? DateToCreated = null,
				long? DateFromClosed = null,
				long? DateToClosed = null)
			{
				int RecordCount = 0;
				List<object[]> Results = Manager.Select(query, new Type[] { typeof(int) }, new object[] {
					JobId,
					fkCompanyId,
					fkEmployeeId,
					fkJobStatusId,
					fJobNumber,
					fJobDescription,
					fTotalCost,
					fTotalPrice,
					fDateCreated,
					fDateClosed,
					srchJobStatusDescription,
					DateFromCreated,
					DateToCreated,
					DateFromClosed,
					DateToClosed,
				});
				foreach (object[] objs in Results)
					RecordCount = (int)objs[0];
				return RecordCount;
			}

			/// <summary>
			/// Gives the expected type of each result column in SELECT-list order. The four Date
			/// range columns are long? because they copy the nullable date columns.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(decimal),
				typeof(decimal),
				typeof(long?),
				typeof(long?),
				typeof(string),
				typeof(long?),
				typeof(long?),
				typeof(long?),
				typeof(long?),
			};

			/// <summary>
			/// Builds a Next-linked chain of Manager.tblJob records from the rows, then walks it
			/// into a list, clearing NeedsCommit on each so loaded records start with it false.
			/// Only indices 0 to 9 are copied onto each record; the status description and the four
			/// range columns are read but not kept. When no rows match, the result is an empty list
			/// rather than null.
			/// </summary>
			public static List<Manager.tblJob> Select(SelectParams sp)
			{
				// Copies every SelectParams field to a local so the argument array below has the
				// same shape as in the other methods; a null field drops its filter.
				int? JobId = sp.JobId;
				int? fkCompanyId = sp.fkCompanyId;
				int? fkEmployeeId = sp.fkEmployeeId;
				int? fkJobStatusId = sp.fkJobStatusId;
				string fJobNumber = sp.fJobNumber;
				string fJobDescription = sp.fJobDescription;
				decimal? fTotalCost = sp.fTotalCost;
				decimal? fTotalPrice = sp.fTotalPrice;
				long? fDateCreated = sp.fDateCreated;
				long? fDateClosed = sp.fDateClosed;
				string srchJobStatusDescription = sp.srchJobStatusDescription;
				long? DateFromCreated = sp.DateFromCreated;
				long? DateToCreated = sp.DateToCreated;
				long? DateFromClosed = sp.DateFromClosed;
				long? DateToClosed = sp.DateToClosed;


				List<object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new object[] {
					JobId,
					fkCompanyId,
					fkEmployeeId,
					fkJobStatusId,
					fJobNumber,
					fJobDescription,
					fTotalCost,
					fTotalPrice,
					fDateCreated,
					fDateClosed,
					srchJobStatusDescription,
					DateFromCreated,
					DateToCreated,
					DateFromClosed,
					DateToClosed,
				});

				Manager.tblJob Record = null;
				Manager.tblJob PrevRecord = null;

				foreach (object[] objs in Results)
				{
					if (PrevRecord == null)
					{
						Record = new Manager.tblJob();
						PrevRecord = Record;
					}
					else
					{
						PrevRecord.Next = new Manager.tblJob();
						PrevRecord = PrevRecord.Next;
					}
					PrevRecord.JobId = (int)objs[0];
					PrevRecord.fkCompanyId = (int)objs[1];
					PrevRecord.fkEmployeeId = (int)objs[2];
					PrevRecord.fkJobStatusId = (int)objs[3];
					PrevRecord.fJobNumber = (string)objs[4];
					PrevRecord.fJobDescription = (string)objs[5];
					PrevRecord.fTotalCost = (decimal)objs[6];
					PrevRecord.fTotalPrice = (decimal)objs[7];
					PrevRecord.fDateCreated = (long?)objs[8];
					PrevRecord.fDateClosed = (long?)objs[9];
				}

				List<Manager.tblJob> retRecords = new List<Manager.tblJob>();
				// Walking from the head through Next keeps the list in the same order as Results.
				for (; Record != null; Record = Record.Next)
				{
					Record.NeedsCommit = false;
					retRecords.Add(Record);
				}
				return retRecords;
			}

			/// <summary>
			/// Returns the head of a chain of glJob_tblJob, one per row and linked through Next, or
			/// null when nothing matches. Every column, including the status description and the
			/// range columns, is written into Property.
			/// </summary>
			public static glJob_tblJob SelectFirst(
				int? JobId = null,
				int? fkCompanyId = null,
				int? fkEmployeeId = null,
				int? fkJobStatusId = null,
				string fJobNumber = null,
				string fJobDescription = null,
				decimal? fTotalCost = null,
				decimal? fTotalPrice = null,
				long? fDateCreated = null,
				long? fDateClosed = null,
				string srchJobStatusDescription = null,
				long? DateFromCreated = null,
				long? DateToCreated = null,
				long? DateFromClosed = null,
				long? DateToClosed = null)
			{

				List<object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new object[] {
					JobId,
					fkCompanyId,
					fkEmployeeId,
					fkJobStatusId,
					fJobNumber,
					fJobDescription,
					fTotalCost,
					fTotalPrice,
					fDateCreated,
					fDateClosed,
					srchJobStatusDescription,
					DateFromCreated,
					DateToCreated,
					DateFromClosed,
					DateToClosed,
				});

				glJob_tblJob Record = null;
				glJob_tblJob PrevRecord = null;

				foreach (object[] objs in Results)
				{
					if (PrevRecord == null)
					{
						Record = new glJob_tblJob();
						PrevRecord = Record;
					}
					else
					{
						PrevRecord.Next = new glJob_tblJob();
						PrevRecord = PrevRecord.Next;
					}
					// Writes go straight to the Property fields rather than through the public
					// setters. Each non-nullable cast needs a non-null value of exactly that type;
					// indices 8, 9 and 11 to 14 use long? so null dates are accepted.
					PrevRecord.Property.JobId = (int)objs[0];
					PrevRecord.Property.fkCompanyId = (int)objs[1];
					PrevRecord.Property.fkEmployeeId = (int)objs[2];
					PrevRecord.Property.fkJobStatusId = (int)objs[3];
					PrevRecord.Property.fJobNumber = (string)objs[4];
					PrevRecord.Property.fJobDescription = (string)objs[5];
					PrevRecord.Property.fTotalCost = (decimal)objs[6];
					PrevRecord.Property.fTotalPrice = (decimal)objs[7];
					PrevRecord.Property.fDateCreated = (long?)objs[8];
					PrevRecord.Property.fDateClosed = (long?)objs[9];
					PrevRecord.Property.srchJobStatusDescription = (string)objs[10];
					PrevRecord.Property.DateFromCreated = (long?)objs[11];
					PrevRecord.Property.DateToCreated = (long?)objs[12];
					PrevRecord.Property.DateFromClosed = (long?)objs[13];
					PrevRecord.Property.DateToClosed = (long?)objs[14];
				}

				if (Record != null)
					return Record;

				return null;
			}

			/// <summary>
			/// Holds the same 15 filters as the other methods' optional parameters, each null by
			/// default, which removes that condition from the WHERE clause. For example, setting
			/// only fkCompanyId = 3 selects every job with that company id that has a matching
			/// status row.
			/// </summary>
			public class SelectParams
			{
				public int? JobId = null;
				public int? fkCompanyId = null;
				public int? fkEmployeeId = null;
				public int? fkJobStatusId = null;
				public string fJobNumber = null;
				public string fJobDescription = null;
				public decimal? fTotalCost = null;
				public decimal? fTotalPrice = null;
				public long? fDateCreated = null;
				public long? fDateClosed = null;
				public string srchJobStatusDescription = null;
				public long? DateFromCreated = null;
				public long? DateToCreated = null;
				public long? DateFromClosed = null;
				public long? DateToClosed = null;
			}
		}
	}
}

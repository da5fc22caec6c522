/*
 * Routes the Manager's query, non-query and insert handlers to a remote server over TCP, using a
 * line-based text protocol. SetupHandlers must run first: it installs the handlers and stores the
 * address and port that NetworkQuery reads on every call. doquery wraps _doquery in a fixed
 * culture. _doquery strips N'' prefixes, sends the text through NetworkQuery and turns each string
 * row into typed values by the requested column types. dononquery and doinsertquery read one
 * integer from the first cell of the reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UserData
{
	public class SQLNetLayer
	{
		/// <summary>
		/// Control characters that frame requests and responses on the wire; each sits alone on its
		/// own line.
		/// </summary>
		private class Codes
		{
			/// <summary>
			/// Marks a database NULL cell; _doquery turns a cell holding exactly this into null.
			/// </summary>
			public const string Null = "\x3";
			public const string Start = "\x1";
			public const string Stop = "\x2";
			/// <summary>
			/// Ends one result row, so a row's text can span several lines before it.
			/// </summary>
			public const string EOL = "\x4";	// end of line symbol
		}

		private class QueryType
		{
			/// <summary>
			/// Sent as the second line of each request, between Start and the query text.
			/// </summary>
			public const string Query = "query";
			public const string NonQuery = "nonquery";
			public const string Insert = "insert";
			public const string Transaction = "transaction";
		}

		/// <summary>
		/// Per thread, so one thread's buffered transaction never mixes with another's.
		/// </summary>
		[ThreadStatic]
		private static List<string> TransactionQueries = null;
		[ThreadStatic]
		private static bool InTransaction = false;
		private static IPAddress IP = null;
		/// <summary>
		/// Replaced by SetupHandlers; queries fail until an address is set.
		/// </summary>
		private static int Port = 80;

		/// <summary>
		/// Each call replaces all five Manager handlers and the stored endpoint.
		/// </summary>
		public static void SetupHandlers(IPAddress ipaddress, int port)
		{
			Manager.PerformQuery = new Manager.QueryHandler(doquery);
			Manager.PerformNonQuery = new Manager.NonQueryHandler(dononquery);
			Manager.PerformInsertQuery = new Manager.InsertQueryHandler(doinsertquery);
			Manager.BeginTransaction = new Manager.BeginTransactionHandler(begintransaction);
			Manager.EndTransaction = new Manager.EndTransactionHandler(endtransaction);

			IP = ipaddress;
			Port = port;
		}

		/// <summary>
		/// Opens a new TCP connection per call, sends Start, type, query and Stop lines, then reads
		/// tab-separated rows until Stop or end of stream.
		/// </summary>
		private static List<List<string>> NetworkQuery(string querytype, string query)
		{
			List<List<string>> lst = new List<List<string>>();

			using (TcpClient client = new TcpClient())
			{
				// Connect throws when the address is null or the server can't be reached, and the
				// exception passes to the caller.
				client.Connect(IP, Port);
				if (client.Connected)
				{
					// The reader below shares this writer's network stream and sits inside its
					// using block, so the stream stays open until the reply has been read.
					using (StreamWriter writer = new StreamWriter(client.GetStream()))
					{
						writer.WriteLine(Codes.Start);
						writer.WriteLine(querytype);
						writer.WriteLine(query);
						writer.WriteLine(Codes.Stop);
						writer.Flush();

						using (StreamReader reader = new StreamReader(client.GetStream()))
						{
							string line = null;
							StringBuilder sb = new StringBuilder();

							// Reading stops at Stop or at end of stream; if the server closes
							// first, text not yet ended by EOL is dropped.
							while ((line = reader.ReadLine()) != null)
							{
								if (line == Codes.Stop)
								{
									if (sb.Length > 0)
									{
										List<string> row = new List<string>();
										// AppendLine adds Environment.NewLine, which Substring
										// removes; "a\tb" + NewLine yields cells a and b.
										row.AddRange(sb.ToString().Substring(0, sb.Length - Environment.NewLine.Length).Split(new char[] { '\t' }));
										lst.Add(row);
									}
									break;
								}
								else if (line.Length != 0) 
								{
									// EOL closes the current row; blank lines are skipped, so a
									// row of one empty cell never comes back.
									if (line == Codes.EOL)
									{
										List<string> row = new List<string>();
										row.AddRange(sb.ToString().Substring(0, sb.Length - Environment.NewLine.Length).Split(new char[] { '\t' }));
										lst.Add(row);
										// Clearing the builder starts the next row; for example,
										// lines "1\tx", EOL, "2\ty", Stop give rows [1, x] and [2,
										// y].
										sb.Length = 0;
									}
									else
									{
										// Lines of one value are joined with newlines until EOL or
										// Stop closes the row.
										sb.AppendLine(line);
									}
								}
							}
						}
					}
				}

            }

			return lst;
		}

		private static List<object[]> _doquery(string query, Type[] columntype)
		{
			List<object[]> rows = new List<object[]>();

			// Removes the N'' literal prefix, so N'%' becomes '%' and " N'abc'" becomes " 'abc'";
			// text inside a string literal can change too.
			if (query.IndexOf("N'%'") >= 0)
			{
				query = query.Replace("N'%", "'%");
			}

			if (query.IndexOf(" N'") >= 0)
			{
				query = query.Replace(" N'", " '");
			}

			var lst = NetworkQuery(QueryType.Query, query);

			foreach (var row in lst)
			{
				string[] strrow = new string[row.Count];
				for (int i = 0; i < row.Count; i++)
				{
					// A cell equal to the Null code leaves its output slot null.
					if (String.Compare(row[i], Codes.Null) == 0)
					{
						strrow[i] = null;
					}
					else
					{
						strrow[i] = row[i];
					}
				}

				// Column count comes from columntype, so this path needs non-null types and a row
				// at least that wide.
				object[] objrow = new object[columntype.Length];
				rows.Add(objrow);

				int intval = 0;
				Int64 bigint = 0;
				DateTime dtmval = DateTime.Now;
				decimal decval = 0;

				for (int i = 0; i < objrow.Length; i++)
				{
					if (strrow[i] != null)
					{
						// Conversion uses the type's Name; a value that fails to parse also leaves
						// its slot null, even for a non-nullable type.
						if (columntype != null && columntype.Length == objrow.Length)
						{
							switch (columntype[i].Name)
							{
								case "Boolean":
									if (Int32.TryParse(strrow[i], out intval))
									{
										// Only 1 maps to true; 0, 2 or -1 give false.
										objrow[i] = (intval == 1 ? true : false);
									}
									break;
								case "Int32":
									if (Int32.TryParse(strrow[i], out intval))
									{
										objrow[i] = intval;
									}
									break;
								case "Decimal":
									// Parses under the culture that doquery sets, so "1,234.5"
									// reads as 1234.5 whatever the machine's locale.
									if (decimal.TryParse(strrow[i], NumberStyles.Float, Thread.CurrentThread.CurrentCulture, out decval))
									{
										objrow[i] = decval;
									}
									break;
								// Every Nullable<T> has this Name, so exact type checks pick the
								// branch; only int?, decimal?, bool?, long? and DateTime? are
								// handled.
								case "Nullable`1":
									if (columntype[i] == typeof(Nullable<int>))
									{
										if (Int32.TryParse(strrow[i], out intval))
										{
											objrow[i] = intval;
										}
										else
										{
											objrow[i] = null;
										}
									}
									else if (columntype[i] == typeof(Nullable<Decimal>))
									{
										if (decimal.TryParse(strrow[i], NumberStyles.Float, Thread.CurrentThread.CurrentCulture, out decval))
										{
											objrow[i] = decval;
										}
										else
										{
											objrow[i] = null;
										}
									}
									else if (columntype[i] == typeof(Nullable<Boolean>))
									{
										if (Int32.TryParse(strrow[i], out intval))
										{
											objrow[i] = (intval == 1 ? true : false);
										}
										else
										{
											objrow[i] = null;
										}
									}
									else if (columntype[i] == typeof(Nullable<Int64>))
									{
										Int64 intOut = 0;
										if (Int64.TryParse(strrow[i], out intOut))
										{
											objrow[i] = intOut;
										}
										else
										{
											objrow[i] = null;
										}
									}
									else if (columntype[i] == typeof(Nullable<DateTime>))
									{
										DateTime dateOut = DateTime.Now;
										if (DateTime.TryParse(strrow[i], out dateOut))
										{
											objrow[i] = dateOut;
										}
										else
										{
											objrow[i] = null;
										}
									}
									else
									{
										throw new Exception("Failed Conversion of nullable type");
									}
									break;
								case "DateTime":
									if (DateTime.TryParse(strrow[i], out dtmval))
									{
										// Copying via Ticks drops the Kind, so the result is
										// always Unspecified.
										objrow[i] = new DateTime(dtmval.Ticks);
									}
									break;
								case "String":
									objrow[i] = strrow[i];
									break;
								case "Int64":
									if (Int64.TryParse(strrow[i], out bigint))
									{
										objrow[i] = bigint;
									}
									break;
								default:
									// An unlisted type such as Double throws and ends the whole
									// query.
									throw new Exception(string.Format("Unkonwn datatype {0}", columntype[i].Name));
							}
						}
						else
						{
							objrow[i] = strrow[i];
						}
					}
				}
			}

			return rows;
		}

		private static List<object[]> doquery(string query, Type[] columntype)
		{
			// InvariantCulture is read-only, so a clone is changed to use "." and "," and to read
			// dates as M/d/yyyy, so "3/4/2020" is March 4.
			CultureInfo ci = CultureInfo.InvariantCulture.Clone() as CultureInfo;
			ci.NumberFormat.CurrencyDecimalSeparator = ".";
			ci.NumberFormat.CurrencyGroupSeparator = ",";
			ci.NumberFormat.NumberDecimalSeparator = ".";
			ci.NumberFormat.NumberGroupSeparator = ",";
			ci.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
			ci.DateTimeFormat.DateSeparator = "/";
			var currentCulture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = ci;

			try
			{
				return _doquery(query, columntype);
			}
			finally
			{
				// Restores the caller's culture even when the query throws.
				Thread.CurrentThread.CurrentCulture = currentCulture;
			}
		}

		/// <summary>
		/// A reply that is missing or not an integer gives 0.
		/// </summary>
		private static int dononquery(string query)
		{
			int resp = 0;
			var lst = NetworkQuery(QueryType.NonQuery, query);
			if (lst.Count > 0)
			{
				// Takes the first cell of the first row; a reply of "5" then Stop gives 5.
				string txt = lst[0][0];
				Int32.TryParse(txt, out resp);
			}
			return resp;
		}

		private static int doinsertquery(string query)
		{
			// Defaults to 1 when buffered in a transaction or when the reply cannot be parsed.
			int resp = 1;

			// The flag is per thread. When it is set, the insert is kept in this thread's list and
			// not sent. CRLF becomes a space so each kept statement stays on one line.
			if (InTransaction)
			{
				// Insert Into [tablename] ...
				TransactionQueries.Add(query.Replace("\r\n", " "));
			}
			else
			{
				var lst = NetworkQuery(QueryType.Insert, query);
				if (lst.Count > 0)
				{
					string txt = lst[0][0];
					Int32.TryParse(txt, out resp);
				}
			}
			return resp;
		}

		private static void begintransaction()
		{
		}

		private static void endtransaction()
		{
		}
	}
}

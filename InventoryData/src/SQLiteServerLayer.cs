/*
 * Runs Manager's SQL against a SQLite file. SetupHandlers records the database path and wires
 * Manager's delegates to the functions here. Each thread then lazily opens its own connection
 * through the thread-static Conn, and ConnectionManager disposes it once that thread ends, unless
 * the thread is named MainApplicationThread. Every wrapper switches the thread's culture to an
 * invariant clone with '.' decimals and M/d/yyyy dates, calls its worker on Conn, and restores the
 * previous culture in finally. Query fields arrive as strings and are converted according to the
 * requested column types.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using SQLite;

namespace InventoryData
{
	public class SQLiteServerLayer
	{
		private static string DatabasePath = string.Empty;
		/// <summary>
		/// ThreadStatic gives every thread its own connection field, so threads never share a
		/// connection and CloseConnections affects only the calling thread's connection.
		/// </summary>
		[ThreadStatic]
		private static SQLiteConnection m_Conn = null;

		private static SQLiteConnection Conn
		{
			get
			{
				// A zero DatabaseHandle is treated like a missing connection, so a connection
				// closed elsewhere is replaced by a new one on the same path.
				if (m_Conn == null || m_Conn.DatabaseHandle == 0)
				{
					FileInfo file = new FileInfo(DatabasePath);
					m_Conn = new SQLiteConnection(file.FullName);

					// The object is not kept. Its watcher thread joins the current thread and
					// disposes this connection once that thread exits.
					new AnySqlLiteData.ConnectionManager(m_Conn);
				}
				
				return m_Conn;
			}
		}


		public static void SetupHandlers(string databasepath)
		{
			DatabasePath = databasepath;
			Manager.PerformQuery = new Manager.QueryHandler(doquery);
			Manager.PerformNonQuery = new Manager.NonQueryHandler(dononquery);
			Manager.PerformInsertQuery = new Manager.InsertQueryHandler(doinsertquery);
			Manager.BeginTransaction = new Manager.BeginTransactionHandler(begintransaction);
			Manager.EndTransaction = new Manager.EndTransactionHandler(endtransaction);
		}

        public static void CloseConnections()
        {
            if(m_Conn != null && m_Conn.DatabaseHandle != 0){
                m_Conn.Dispose();
                m_Conn = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }


		private static List<object[]> _doquery(SQLiteConnection conn, string query, Type[] columntype)
		{
			List<object[]> rows = new List<object[]>();

			// The N prefix on string literals is removed before SQLite sees the query: LIKE N'%'
			// becomes LIKE '%', and name = N'Bob' becomes name = 'Bob'. The second rule matches N'
			// only when a space precedes it.
			if (query.IndexOf("N'%'") >= 0)
			{
				query = query.Replace("N'%", "'%");
			}

			if (query.IndexOf(" N'") >= 0)
			{
				query = query.Replace(" N'", " '");
			}

			using (SQLiteCommand command = new SQLiteCommand(conn, query))
			{
				var lst = command.ExecuteQuery();

				foreach (var row in lst)
				{
					string[] strrow = new string[row.Count];
					for (int i = 0; i < row.Count; i++)
					{
						// The command reports database nulls as the text NULL. These become real
						// nulls, so the conversion below skips them and the field stays null.
						if (String.Compare(row[i], "NULL") == 0)
						{
							strrow[i] = null;
						}
						else
						{
							strrow[i] = row[i];
						}
					}

					object[] objrow = new object[command.ColumnNames.Count];
					rows.Add(objrow);

					int intval = 0;
					Int64 bigint = 0;
					DateTime dtmval = DateTime.Now;
					decimal decval = 0;

					for (int i = 0; i < objrow.Length; i++)
					{
						if (strrow[i] != null)
						{
							// Conversion happens only when a type is supplied for every column;
							// otherwise each non-null field is returned as its raw string. When a
							// parse fails the field stays null. Example: types {int?, bool} with
							// row {"NULL","1"} give {null, true}.
							if (columntype != null && columntype.Length == objrow.Length)
							{
								switch (columntype[i].Name)
								{
									case "Boolean":
										// Booleans are read as integers: 1 becomes true, any other
										// integer becomes false, and non-numeric text leaves the
										// field null.
										if (Int32.TryParse(strrow[i], out intval))
										{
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
										// CurrentCulture here is the invariant clone set by the
										// wrapper, so "12.50" parses as 12.50 whatever the user's
										// locale.
										if (decimal.TryParse(strrow[i], NumberStyles.Float, Thread.CurrentThread.CurrentCulture, out decval))
										{
											objrow[i] = decval;
										}
										break;
									// The Type.Name of Nullable<T> is Nullable`1 for every T, so
									// the exact type is compared to choose the parser. A nullable
									// of any other type throws.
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
										// Parsed with the wrapper's culture, whose short date
										// pattern is M/d/yyyy, so numeric dates are read month
										// first.
										if (DateTime.TryParse(strrow[i], out dtmval))
										{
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
			}

			return rows;
		}

		private static List<object[]> doquery(string query, Type[] columntype)
		{
			// The clone is needed because InvariantCulture itself is read-only. The copy fixes '.'
			// as the decimal separator and ',' as the group separator for parsing in _doquery.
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
				return _doquery(Conn, query, columntype);
			}
			finally 
			{
				Thread.CurrentThread.CurrentCulture = currentCulture;
			}
		}

		private static int _dononquery(SQLiteConnection conn, string query)
		{
			using (SQLiteCommand command = new SQLiteCommand(conn, query))
			{
				uint returnedvalue = command.ExecuteNonQuery();
				// The command reports an unsigned count, which is cast to int to fit Manager's
				// NonQueryHandler.
				return (int)returnedvalue;
			}
		}

		private static int dononquery(string query)
		{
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
		        return _dononquery(Conn, query);
			}
			finally 
			{
				Thread.CurrentThread.CurrentCulture = currentCulture;
			}
		}

		private static int _doinsertquery(SQLiteConnection conn, string query)
		{
			using (SQLiteCommand command = new SQLiteCommand(conn, query))
			{
				// The native ExecuteNonQuery returns the new row id (last_insert_rowid), which Commit stores as the key.
				return (int)command.ExecuteNonQuery();
			}
		}

		private static int doinsertquery(string query)
		{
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
		        return _doinsertquery(Conn, query);
			}
			finally 
			{
				Thread.CurrentThread.CurrentCulture = currentCulture;
			}
		}

		private static void begintransaction()
		{
			// BEGIN and END run on this thread's Conn, so statements between them join the
			// transaction only when they are issued from the same thread.
			dononquery("BEGIN");
		}

		private static void endtransaction()
		{
			dononquery("END");
		}
	}
}

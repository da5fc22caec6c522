/*
 * Runs Manager's SQL against SQL Server through System.Data.SqlClient. SetupHandlers stores the
 * connection string and points Manager's query, non-query, insert and transaction delegates at the
 * functions here. Each wrapper (doquery, dononquery, doinsertquery) opens a fresh connection,
 * hands it to its underscore-prefixed worker and disposes it on return, so no connection or state
 * survives between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace InventoryData
{
	public class SQLServerLayer
	{
		private static string ConnectionString = string.Empty;

		public static void SetupHandlers(string ConnectionString)
		{
			SQLServerLayer.ConnectionString = ConnectionString;
			Manager.PerformQuery = new Manager.QueryHandler(doquery);
			Manager.PerformNonQuery = new Manager.NonQueryHandler(dononquery);
			Manager.PerformInsertQuery = new Manager.InsertQueryHandler(doinsertquery);
			Manager.BeginTransaction = new Manager.BeginTransactionHandler(begintransaction);
			Manager.EndTransaction = new Manager.EndTransactionHandler(endtransaction);
		}

		private static List<object[]> _doquery(SqlConnection conn, string query, Type[] columntype)
		{
			// Rewrites every || to + so that concatenation written with the || operator runs as
			// the T-SQL + operator.
			if (query.IndexOf("||") >= 0)
			{
				query = query.Replace("||", "+");

			}
			List<object[]> rows = new List<object[]>();
			using (SqlCommand command = new SqlCommand(query, conn))
			{
                // A CommandTimeout of 0 lets the command run with no time limit.
                command.CommandTimeout = 0;
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						object[] row = new object[reader.FieldCount];
						rows.Add(row);

						for (int i = 0; i < row.Length; i++)
						{
							// Database nulls are left as null in the row array rather than stored
							// as DBNull.Value.
							if (!reader.IsDBNull(i))
							{
                                row[i] = reader[i];
							}
						}
					}
				}
			}

			return rows;
		}

		private static List<object[]> doquery(string query, Type[] columntype)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				conn.Open();
				return _doquery(conn, query, columntype);
			}
		}

		private static int _dononquery(SqlConnection conn, string query)
		{
			using (SqlCommand command = new SqlCommand(query, conn))
			{
                command.CommandTimeout = 0;
				return command.ExecuteNonQuery();
			}
		}

		private static int dononquery(string query)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				conn.Open();
				return _dononquery(conn, query);
			}
		}

		private static int _doinsertquery(SqlConnection conn, string query)
		{
			// Appends a second statement so the same batch yields the identity value. The first
			// column of the first row read is returned as int, and -1 comes back only when the
			// reader yields no row.
			using (SqlCommand command = new SqlCommand(query + "\r\nSelect @@Identity", conn))
			{
                command.CommandTimeout = 0;
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						return Convert.ToInt32(reader[0]);
					}
				}
			}

			return -1;
		}

		private static int doinsertquery(string query)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				conn.Open();
				return _doinsertquery(conn, query);
			}
		}

		/// <summary>
		/// Empty, because each call above runs on its own short-lived connection, so there is no
		/// connection on which a transaction could span several calls.
		/// </summary>
		private static void begintransaction()
		{
		}

		private static void endtransaction()
		{
		}
	}
}

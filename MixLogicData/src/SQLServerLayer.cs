/*
 * Runs SQL directly against SQL Server through ADO.NET, opening a new connection from the stored
 * connection string for every call. SetupHandlers must run first to store that string and install
 * the five Manager handlers. Values come back as the provider's own objects and the requested
 * column types are ignored. The transaction handlers do nothing, so each statement stands on its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Data;
using System.Data.SqlClient;

namespace MixLogicData
{
  public class SQLServerLayer
  {

    /// <summary>
    /// Shared by all threads and replaced by each SetupHandlers call.
    /// </summary>
    private static string ConnectionString = string.Empty;

    
    public static void SetupHandlers(string ConnectionString)
    {
      SQLServerLayer.ConnectionString = ConnectionString;
      Manager.PerformQuery = new Manager.QueryHandler(SQLServerLayer.doquery);
      Manager.PerformNonQuery = new Manager.NonQueryHandler(SQLServerLayer.dononquery);
      Manager.PerformInsertQuery = new Manager.InsertQueryHandler(SQLServerLayer.doinsertquery);
      Manager.BeginTransaction = new Manager.BeginTransactionHandler(SQLServerLayer.begintransaction);
      Manager.EndTransaction = new Manager.EndTransactionHandler(SQLServerLayer.endtransaction);

    }

    private static List<object[]> _doquery(SqlConnection conn, string query, Type[] columntype)
    {
      // Rewrites "||" concatenation to T-SQL "+"; every occurrence is replaced, including any
      // inside string literals.
      if (query.IndexOf("||") >= 0)
      {
        query = query.Replace("||","+");
      }
      List<object[]> queryresults = new List<object[]>();
      using (SqlCommand cmd = new SqlCommand(query, conn))
      {        
        cmd.CommandTimeout = 0;
        using (SqlDataReader rdr = cmd.ExecuteReader())
        {
          while (rdr.Read())
          {
            object[] row = new object[rdr.FieldCount];
            queryresults.Add(row);

            for (int i = 0; i < row.Length; i++)
            {
              // NULL cells stay null rather than DBNull.Value, which matches what the other layers
              // return.
              if (!rdr.IsDBNull(i))
              {
                row[i] = rdr[i];
              }
            }
          }
        }
      }
      return queryresults;
    }
    private static List<object[]> doquery(string query, Type[] columntype)
    {
      using (SqlConnection conn = new SqlConnection(SQLServerLayer.ConnectionString))
      {
        conn.Open();
        return SQLServerLayer._doquery(conn, query, columntype);
      }
    }

    private static int _dononquery(SqlConnection conn, string query)
    {
      using (SqlCommand cmd = new SqlCommand(query, conn))
      {
        cmd.CommandTimeout = 0;
        int rows = cmd.ExecuteNonQuery();
        return rows;
      }
    }

    private static int dononquery(string query)
    {
      using (SqlConnection conn = new SqlConnection(SQLServerLayer.ConnectionString))
      {
        conn.Open();
        return SQLServerLayer._dononquery(conn, query);
      }
    }

    private static int _doinsertquery(SqlConnection conn, string query)
    {
      // Appending SELECT @@Identity makes the result the last identity value generated in the
      // session instead of a row count; -1 comes back only when no row is read.
      using (SqlCommand cmd = new SqlCommand(query + "\r\nSelect @@Identity", conn))
      {
        cmd.CommandTimeout = 0;
        using (SqlDataReader rdr = cmd.ExecuteReader())
        {
          while (rdr.Read())
          {
            int newid = Convert.ToInt32(rdr[0]);
            return newid;
          }
        }

      }
      return -1;
    }

    /// <summary>
    /// Returns the new identity from _doinsertquery, whereas the SQLite layer returns rows
    /// affected.
    /// </summary>
    private static int doinsertquery(string query)
    {
      using (SqlConnection conn = new SqlConnection(SQLServerLayer.ConnectionString))
      {
        conn.Open();
        return SQLServerLayer._doinsertquery(conn, query);
      }
    }

    /// <summary>
    /// Left empty, so no statements are grouped.
    /// </summary>
    private static void begintransaction()
    {

    }

    private static void endtransaction()
    {

    }

  }
}

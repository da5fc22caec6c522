/*
 * Sends SQL to a remote server over a plain TCP line protocol and turns the tab-separated text
 * replies back into typed rows. SetupHandlers must run first: it points Manager's five handler
 * delegates at this class and stores the address and port that every later call connects to. Each
 * call opens a fresh connection through NetworkQuery. Inserts issued between begintransaction and
 * endtransaction are instead buffered in thread-static state and sent together as one transaction
 * request at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace MixLogicData
{
  public class SQLNetLayer
  {
    /// <summary>
    /// Per-thread buffer of inserts awaiting endtransaction; it is null outside a transaction, and
    /// each thread sees its own copy.
    /// </summary>
    [ThreadStatic()]
    private static List<string> TransactionQueries = null;

    /// <summary>
    /// Per-thread flag that makes doinsertquery buffer rather than send.
    /// </summary>
    [ThreadStatic()]
    private static bool InTransaction = false;

    /// <summary>
    /// Shared by all threads and overwritten by every SetupHandlers call.
    /// </summary>
    private static IPAddress IP = null;
    private static int Port = 80;

    /// <summary>
    /// Sent as the line after Start so the server knows which operation the query text is for.
    /// </summary>
    private class QueryType
    {
      public const string Query = "query";
      public const string NonQuery = "nonquery";
      public const string Insert = "insert";
      public const string Transaction = "transaction";
    }

    /// <summary>
    /// Each code travels as a whole line: Stop ends both the request and the reply, and Null marks
    /// a SQL NULL cell in a reply.
    /// </summary>
    private class Codes
    {
      public const string Null = "\x03";
      public const string Start = "\x01";
      public const string Stop = "\x02";
    }

    /// <summary>
    /// Replaces any handlers already installed, unlike the SQLite layer, which installs its
    /// handlers only when PerformQuery is null.
    /// </summary>
    public static void SetupHandlers(IPAddress ipaddress, int port)
    {
      
      Manager.PerformQuery = new Manager.QueryHandler(SQLNetLayer.doquery);
      Manager.PerformNonQuery = new Manager.NonQueryHandler(SQLNetLayer.dononquery);
      Manager.PerformInsertQuery = new Manager.InsertQueryHandler(SQLNetLayer.doinsertquery);
      Manager.BeginTransaction = new Manager.BeginTransactionHandler(SQLNetLayer.begintransaction);
      Manager.EndTransaction = new Manager.EndTransactionHandler(SQLNetLayer.endtransaction);

      IP = ipaddress;
      Port = port;
    }


    /// <summary>
    /// The request is four WriteLine calls (Start, type, query, Stop); query text holding newlines
    /// therefore spans several lines before Stop. The reply is read until a line equal to Stop or
    /// end of stream, and each other line is split on tabs into one row, so a reply of
    /// "5&lt;tab&gt;\x03" then Stop gives one row ["5", "\x03"]. If the client is not connected, an
    /// empty list is returned.
    /// </summary>
    private static List<List<string>> NetworkQuery(string querytype, string query)
    {
      List<List<string>> rows = new List<List<string>>();

      using (TcpClient client = new TcpClient())
      {

        client.Connect(IP, Port);

        if (client.Connected)
        {
          // Disposing the writer also closes the network stream, so the reader is created and
          // drained inside this block while the stream is still open.
          using (StreamWriter sw = new StreamWriter(client.GetStream()))
          {
            sw.WriteLine(Codes.Start);
            sw.WriteLine(querytype);
            sw.WriteLine(query);
            sw.WriteLine(Codes.Stop);
            sw.Flush();
            using (StreamReader sr = new StreamReader(client.GetStream()))
            {
              string line = null;
              while ((line = sr.ReadLine()) != null)
              {
                if (line == Codes.Stop)
                {
                  break;
                }
                else if (line.Length == 0) continue;
                else
                {
                  List<string> row = new List<string>();
                  row.AddRange(line.Split(new char[] { '\t' }));
                  rows.Add(row);
                }
              }
            }
          }
        }
      }
      return rows;
    }

    private static List<object[]> doquery(string query, Type[] columntype)
    {
      List<object[]> results = new List<object[]>();
      List<List<string>> resultrows = NetworkQuery(QueryType.Query, query);

      foreach (List<string> rowstrings in resultrows)
      {
        // Row width is columntype.Length when types are given, otherwise the number of fields
        // received; a reply row with fewer fields than columntype entries makes the indexer below
        // throw.
        object[] objrow = new object[columntype != null ? columntype.Length : rowstrings.Count];
        results.Add(objrow);
        int intValue = 0;
        long longValue = default(long);
        DateTime dateTimeValue = DateTime.Now;
        decimal decimalValue = default(decimal);

        for (int i = 0; i < objrow.Length; i++)
        {
          if (rowstrings[i] == null) continue;
          // Cells carrying the Null code stay null, even for value-type columns.
          if (rowstrings[i] == Codes.Null) continue;
          // When columntype is not null this test always holds, because objrow was sized from it;
          // the else branch only runs with no types and keeps the raw strings.
          if (columntype != null && columntype.Length == objrow.Length)
          {
            // Switching on Type.Name sends every nullable type to "Nullable`1", where the exact
            // type is told apart.
            switch (columntype[i].Name)
            {
              case "Boolean":

                // Only "1" gives true, and any other integer gives false; text that fails to parse
                // leaves the cell null rather than throwing, as in the other non-nullable cases.
                if (int.TryParse(rowstrings[i], out intValue))
                {
                  objrow[i] = intValue == 1 ? true : false;
                }
                break;
              case "Int32":

                if (int.TryParse(rowstrings[i], out intValue))
                {
                  objrow[i] = intValue;
                }
                break;
              case "Decimal":

                // Like the SQLite layer, this parses in the invariant culture, so under a
                // comma-decimal locale "1.5" still reads as 1.5.
                if (Decimal.TryParse(rowstrings[i], NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue))
                {
                  objrow[i] = decimalValue;
                }
                break;
              case "Nullable`1":

                // Only int?, decimal?, bool? and long? are handled; any other nullable, such as
                // DateTime?, throws and aborts the whole query.
                if (columntype[i] == typeof(int?))
                {
                  if (int.TryParse(rowstrings[i], out intValue))
                  {
                    objrow[i] = intValue;
                  }
                  else
                  {
                    objrow[i] = null;
                  }
                }
                else if (columntype[i] == typeof(decimal?))
                {
                  // NumberStyles.Number accepts group separators, so "1,234.5" reads as 1234.5.
                  if (Decimal.TryParse(rowstrings[i], NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue))
                  {
                    objrow[i] = decimalValue;
                  }
                  else
                  {
                    objrow[i] = null;
                  }
                }
                else if (columntype[i] == typeof(bool?))
                {
                  if (int.TryParse(rowstrings[i], out intValue))
                  {
                    objrow[i] = intValue == 1 ? true : false;
                  }
                  else
                  {
                    objrow[i] = null;
                  }
                }
                else if (columntype[i] == typeof(long?))
                {
                  long longValue2 = 0;

                  if (long.TryParse(rowstrings[i], out longValue2))
                  {
                    objrow[i] = longValue2;
                  }
                  else
                  {
                    objrow[i] = null;
                  }
                }
                else throw new Exception("Failed Conversion of nullable type");

                break;
              case "DateTime":

                // Parsed with the thread's current culture; rebuilding from Ticks gives a DateTime
                // whose Kind is Unspecified.
                if (DateTime.TryParse(rowstrings[i], out dateTimeValue))
                {
                  objrow[i] = new DateTime(dateTimeValue.Ticks);
                }
                break;
              case "String":
                objrow[i] = rowstrings[i];

                break;
              case "Int64":

                if (long.TryParse(rowstrings[i], out longValue))
                {
                  objrow[i] = longValue;
                }
                break;
              default:
                // Any other type, such as Double, throws and aborts the whole query.
                throw new Exception(String.Format("Unkonwn datatype {0}", columntype[i].Name));
            }
          }
          else
          {
            objrow[i] = rowstrings[i];
          }
        }
      }

      return results;
    }

    /// <summary>
    /// Runs the text on an already open SQL Server connection; a CommandTimeout of 0 waits without
    /// limit.
    /// </summary>
    private static int _dononquery(SqlConnection conn, string query)
    {
      using (SqlCommand cmd = new SqlCommand(query, conn))
      {
        cmd.CommandTimeout = 0;
        int rows = cmd.ExecuteNonQuery();
        return rows;
      }
    }

    /// <summary>
    /// The count is the first cell of the first reply row; an empty reply or a non-numeric cell
    /// gives 0.
    /// </summary>
    private static int dononquery(string query)
    {
      int rowsaffected = 0;

      List<List<string>> resultrows = NetworkQuery(QueryType.NonQuery, query);
      if (resultrows.Count > 0)
      {
        string temp = resultrows[0][0];
        int.TryParse(temp, out rowsaffected);
      }

      return rowsaffected;
    }

    /// <summary>
    /// Inside a transaction the insert is only buffered and 1 is returned. Outside one, an empty
    /// reply keeps the default 1, but a non-numeric first cell gives 0, because a failed TryParse
    /// writes 0.
    /// </summary>
    private static int doinsertquery(string query)
    {
      int rowsaffected = 1;

      if (SQLNetLayer.InTransaction)
      {
        // Replacing CRLF with spaces keeps each buffered query on one line of the CRLF-joined
        // batch; a lone "\n" is left unchanged.
        SQLNetLayer.TransactionQueries.Add(query.Replace("\r\n", " "));
      }
      else
      {
        List<List<string>> resultrows = NetworkQuery(QueryType.Insert, query);
        if (resultrows.Count > 0)
        {
          string temp = resultrows[0][0];
          int.TryParse(temp, out rowsaffected);
        }
      }
      return rowsaffected;
    }

    /// <summary>
    /// Starts a fresh buffer, dropping any unsent inserts from an earlier unfinished transaction on
    /// this thread; queries and non-queries are still sent at once.
    /// </summary>
    private static void begintransaction()
    {
      SQLNetLayer.InTransaction = true;
      SQLNetLayer.TransactionQueries = new List<string>();
    }

    /// <summary>
    /// Must follow begintransaction on the same thread, since the buffer is thread-static.
    /// </summary>
    private static void endtransaction()
    {
      try
      {
        // All buffered inserts go out as one request joined by CRLF, and the reply is ignored.
        NetworkQuery(QueryType.Transaction, String.Join("\r\n", TransactionQueries.ToArray()));
      }
      finally
      {
        // The finally block clears the state even when sending throws, so a failed batch is
        // discarded rather than retried.
        SQLNetLayer.TransactionQueries = null;
        SQLNetLayer.InTransaction = false;
      }
      

    }
  }
}

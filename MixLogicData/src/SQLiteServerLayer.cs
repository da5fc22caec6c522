/*
 * Runs SQL against a local SQLite file through the SQLite wrapper and converts its text results
 * into typed values. SetupHandlers records the file path and installs the Manager handlers only
 * when no query handler is present yet. Each thread lazily opens its own connection through Conn,
 * and every connection opened is recorded so CloseConnections can dispose them all and clear the
 * handlers. The public entry points switch the thread to a fixed culture around each call, so the
 * culture-sensitive parsing in _doquery reads "." decimals and month-first dates; the old culture
 * is restored afterward.
 */
using System;
using System.Collections.Generic;
using SQLite;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MixLogicData
{
  public class SQLiteServerLayer
  {
    private static string DatabasePath = string.Empty;

    /// <summary>
    /// The path is stored even when handlers are already set, so a later call changes which file
    /// new connections open but not which layer Manager uses.
    /// </summary>
    public static void SetupHandlers(String databasepath)
    {
      SQLiteServerLayer.DatabasePath = databasepath;

      if (Manager.PerformQuery == null)
      {
        Manager.PerformQuery = new Manager.QueryHandler(SQLiteServerLayer.doquery);
        Manager.PerformNonQuery = new Manager.NonQueryHandler(SQLiteServerLayer.dononquery);
        Manager.PerformInsertQuery = new Manager.InsertQueryHandler(SQLiteServerLayer.doinsertquery);
        Manager.BeginTransaction = new Manager.BeginTransactionHandler(SQLiteServerLayer.begintransaction);
        Manager.EndTransaction = new Manager.EndTransactionHandler(SQLiteServerLayer.endtransaction);
      }
    }

    /// <summary>
    /// Every connection opened by any thread, kept so CloseConnections can reach them; entries
    /// leave only when CloseConnections clears the list.
    /// </summary>
    private static List<SQLiteConnection> lstConnections = new List<SQLiteConnection>();

    /// <summary>
    /// Each thread keeps its own connection, so BEGIN and END from one thread apply only to that
    /// thread's statements.
    /// </summary>
    [ThreadStatic()]
    private static SQLite.SQLiteConnection m_Conn = null;

    private static SQLite.SQLiteConnection Conn
    {
      get
      {
        // Opens a new connection when this thread has none or when its DatabaseHandle is 0;
        // FullName resolves a relative path against the current directory at that moment.
        if (m_Conn == null || m_Conn.DatabaseHandle == 0)
        {
          FileInfo fi = new FileInfo(SQLiteServerLayer.DatabasePath);
          m_Conn = new SQLiteConnection(fi.FullName);
          lstConnections.Add(m_Conn);
        }
        return m_Conn;
      }
      // Setting a connection here does not add it to lstConnections.
      set
      {
        m_Conn = value;
      }
    }

    /// <summary>
    /// Failures from each dispose are swallowed so the rest are still closed. Afterward all five
    /// Manager handlers are null, so SetupHandlers must run again before Manager can query.
    /// </summary>
    public static void CloseConnections()
    {
      for (int i = 0; i < lstConnections.Count; i++)
      {
        SQLiteConnection conn = lstConnections[i];
        try
        {
          conn.Dispose();
          GC.Collect();
          GC.WaitForPendingFinalizers();
        }
        catch { }
      }
      lstConnections.Clear();
      Manager.PerformInsertQuery = null;
      Manager.PerformQuery = null;
      Manager.PerformNonQuery = null;
      Manager.BeginTransaction = null;
      Manager.EndTransaction = null;
    }

    private static List<object[]> _doquery(SQLiteConnection conn, string query, Type[] columntype)
    {
      List<object[]> queryresults = new List<object[]>();

      // Strips SQL Server N prefixes that SQLite does not need: "LIKE N'%Red%'" becomes "LIKE
      // '%Red%'" and "= N'Red'" becomes "= 'Red'", including any inside literals.
      if (query.IndexOf("N'%'") >= 0)
      {
        query = query.Replace("N'%", "'%");
      }
      if (query.IndexOf(" N'") >= 0)
      {
        query = query.Replace(" N'", " '");
      }

      using (SQLiteCommand cmd = new SQLiteCommand(conn, query))
      {
        List<List<string>> results = cmd.ExecuteQuery();

        foreach (List<string> rowstrings in results)
        {
          string[] row = new string[rowstrings.Count];
          for (int i = 0; i < rowstrings.Count; i++)
          {
            // The wrapper returns every cell as text, with NULL as the literal "NULL", so a stored
            // string "NULL" also reads as null.
            if (string.Compare(rowstrings[i], "NULL") == 0) row[i] = null;
            else
              row[i] = rowstrings[i];
          }

          // Row width comes from the command's column names; type conversion below runs only when
          // columntype has exactly that many entries, otherwise the raw strings are kept.
          object[] objrow = new object[cmd.ColumnNames.Count];
          queryresults.Add(objrow);

          int intValue = 0;
          long longValue = 0;
          DateTime dateTimeValue = DateTime.Now;
          decimal decimalValue = 0;

          for (int i = 0; i < objrow.Length; i++)
          {
            if (row[i] == null) continue;
            if (columntype != null && columntype.Length == objrow.Length)
            {
              switch (columntype[i].Name)
              {
                case "Boolean":

                  if (int.TryParse(row[i], out intValue))
                  {
                    objrow[i] = intValue == 1 ? true : false;
                  }
                  break;
                case "Int32":

                  if (int.TryParse(row[i], out intValue))
                  {
                    objrow[i] = intValue;
                  }
                  break;
                case "Decimal":

                  // NumberStyles.Float allows no group separators, so under the culture set by
                  // doquery "1234.5" parses but "1,234.5" fails and leaves null.
                  if (Decimal.TryParse(row[i], NumberStyles.Float,  Thread.CurrentThread.CurrentCulture, out decimalValue))
                  {
                    objrow[i] = decimalValue;
                  }
                  break;
                case "Nullable`1":

                  if (columntype[i] == typeof(int?))
                  {
                    if (int.TryParse(row[i], out intValue))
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
                    if (Decimal.TryParse(row[i], NumberStyles.Float,  Thread.CurrentThread.CurrentCulture, out decimalValue))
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
                    if (int.TryParse(row[i], out intValue))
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

                    if (long.TryParse(row[i], out longValue2))
                    {
                      objrow[i] = longValue2;
                    }
                    else
                    {
                      objrow[i] = null;
                    }
                  }
                  else if (columntype[i] == typeof(DateTime?))
                  {
                    DateTime dt = DateTime.Now;
                    if (DateTime.TryParse(row[i], out dt))
                    {
                      objrow[i] = dt;
                    }
                    else
                    {
                      objrow[i] = null;
                    }
                  }
                  else throw new Exception("Failed Conversion of nullable type");

                  break;
                case "DateTime":

                  // Uses the thread culture, which doquery sets to month-before-day M/d/yyyy.
                  if (DateTime.TryParse(row[i], out dateTimeValue))
                  {
                    objrow[i] = new DateTime(dateTimeValue.Ticks);
                  }
                  break;
                case "String":
                  objrow[i] = row[i];

                  break;
                case "Int64":

                  if (long.TryParse(row[i], out longValue))
                  {
                    objrow[i] = longValue;
                  }
                  break;
                default:
                  // Any unsupported type throws and aborts the whole query.
                  throw new Exception(String.Format("Unkonwn datatype {0}", columntype[i].Name));
              }
            }
            else
            {
              objrow[i] = row[i];
            }
          }
        }
      }

      return queryresults;
    }

    private static List<object[]> doquery(string query, Type[] columntype)
    {
      // Cloning gives a writable copy, because InvariantCulture itself is read-only.
      CultureInfo culture = CultureInfo.InvariantCulture.Clone() as CultureInfo;
      culture.NumberFormat.CurrencyDecimalSeparator = ".";
      culture.NumberFormat.CurrencyGroupSeparator = ",";
      culture.NumberFormat.NumberDecimalSeparator = ".";
      culture.NumberFormat.NumberGroupSeparator = ",";
      culture.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
      culture.DateTimeFormat.DateSeparator = "/";

      CultureInfo oldculture = Thread.CurrentThread.CurrentCulture; //cache the old culture
      Thread.CurrentThread.CurrentCulture = culture; //set the new culture

      try
      {
        return SQLiteServerLayer._doquery(SQLiteServerLayer.Conn, query, columntype);
      }
      finally
      {
        // Restored in finally so the caller's culture comes back even when the query throws.
        Thread.CurrentThread.CurrentCulture = oldculture;
      }
    }

    private static int _dononquery(SQLiteConnection conn, string query)
    {
      using (SQLiteCommand cmd = new SQLiteCommand(conn, query))
      {
        // The wrapper reports an unsigned count, cast here to the int the delegate needs.
        uint rows = cmd.ExecuteNonQuery();
        return (int)rows;
      }
    }

    private static int dononquery(string query)
    {
      CultureInfo culture = CultureInfo.InvariantCulture.Clone() as CultureInfo;
      culture.NumberFormat.CurrencyDecimalSeparator = ".";
      culture.NumberFormat.CurrencyGroupSeparator = ",";
      culture.NumberFormat.NumberDecimalSeparator = ".";
      culture.NumberFormat.NumberGroupSeparator = ",";
      culture.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
      culture.DateTimeFormat.DateSeparator = "/";

      CultureInfo oldculture = Thread.CurrentThread.CurrentCulture; //cache the old culture
      Thread.CurrentThread.CurrentCulture = culture; //set the new culture

      try
      {
        return SQLiteServerLayer._dononquery(SQLiteServerLayer.Conn, query);
      }
      finally
      {
        Thread.CurrentThread.CurrentCulture = oldculture;
      }
    }

    private static int _doinsertquery(SQLiteConnection conn, string query)
    {
      
      // Returns rows affected, not a new row id as the SQL Server layer does.
      using (SQLiteCommand cmd = new SQLiteCommand(conn, query))
      {
        int rowsaffected = (int)cmd.ExecuteNonQuery();

        return rowsaffected;      

      }
    }

    private static int doinsertquery(string query)
    {
      CultureInfo culture = CultureInfo.InvariantCulture.Clone() as CultureInfo;
      culture.NumberFormat.CurrencyDecimalSeparator = ".";
      culture.NumberFormat.CurrencyGroupSeparator = ",";
      culture.NumberFormat.NumberDecimalSeparator = ".";
      culture.NumberFormat.NumberGroupSeparator = ",";
      culture.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
      culture.DateTimeFormat.DateSeparator = "/";

      CultureInfo oldculture = Thread.CurrentThread.CurrentCulture; //cache the old culture
      Thread.CurrentThread.CurrentCulture = culture; //set the new culture

      try
      {
        return SQLiteServerLayer._doinsertquery(SQLiteServerLayer.Conn, query);
      }
      finally
      {
        Thread.CurrentThread.CurrentCulture = oldculture;
      }
    }

    private static void begintransaction()
    {

      // Opens a transaction on the calling thread's connection only.
      dononquery("BEGIN");
      
    }

    private static void endtransaction()
    {      
      // END commits in SQLite; it needs a prior BEGIN on the same thread's connection.
      dononquery("END");
    }

  }
}

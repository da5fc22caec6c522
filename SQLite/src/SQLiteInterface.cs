/*
 * Wraps a native SQLite library behind a small connection-and-command API, exchanging UTF-8 or
 * ANSI text through unmanaged buffers. SQLiteConnection opens a database and holds its numeric
 * handle. SQLiteCommand uses that handle to prepare its query, then either steps through every row
 * or fetches all rows at once through Interface.NativeMethods. Rows come back from the native side
 * as one zero-terminated string, which is split into rows and columns here. A zero handle from the
 * native side means failure, and the wrappers turn it into the two exception types declared first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace SQLite
{
    /// <summary>
    /// Thrown by the SQLiteConnection constructor when the native open fails or throws.
    /// </summary>
    public class UnableToOpenDatabaseException : Exception
    {
        public UnableToOpenDatabaseException()
        {
        }

        public UnableToOpenDatabaseException(Exception innerexception)
            : base("Unable to open database", innerexception)
        {
        }

    }

    /// <summary>
    /// Thrown when the native prepare returns a zero statement handle.
    /// </summary>
    public class StatementExecuteException : Exception
    {
        public StatementExecuteException()
        {
        }

        public StatementExecuteException(Exception innerexception)
            : base("Statement Execuetion Error", innerexception)
        {
        }
    }

    class Interface
    {
        public Interface()
        {
        }

        /// <summary>
        /// Private externs are reached only through the internal wrappers below, which do the
        /// string marshalling and buffer copying.
        /// </summary>
        internal class NativeMethods
        {
            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "OpenDatabase")]
            private static extern UInt32 OpenDatabase(IntPtr filename);

            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "CloseDatabase")]
            private static extern void CloseDatabase(UInt32 dbhandle);

            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "PrepareStatement")]
            private static extern UInt32 PrepareStatement(UInt32 dbhandle, IntPtr query);

            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ColumnCount")]
            private static extern Int32 ColumnCount(UInt32 statementhandle);

            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "ColumnName")]
            private static extern IntPtr ColumnName(UInt32 statementhandle, Int32 columnnumber);

            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "NextRow")]
            private static extern IntPtr NextRow(UInt32 statementhandle);

            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "AllRows")]
            private static extern IntPtr AllRows(UInt32 statementhandle);


            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "LastRowId")]
            private static extern UInt32 LastRowId(UInt32 handle);

            /// <summary>
            /// Releases a row buffer returned by NextRow or AllRows; the wrappers call it only
            /// after copying the text out.
            /// </summary>
            [DllImport("JALSANEX.Library.Sqlite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "FreeRowData")]
            private static extern bool FreeRowData(IntPtr rowdata);
           
            internal static UInt32 DBOpenDatabase(string filename)
            {
                // The filename is passed as a single-byte ANSI copy in unmanaged memory, which is
                // freed as soon as the native call returns.
                IntPtr filenameptr = Marshal.StringToHGlobalAnsi(filename);
                UInt32 handle = OpenDatabase(filenameptr);
                Marshal.FreeHGlobal(filenameptr);
                return handle;
            }

            internal static void DBCloseDatabase(UInt32 dbhandle)
            {
                CloseDatabase(dbhandle);
            }

            internal static UInt32 DBPrepareStatement(UInt32 dbhandle, string query)
            {
                // The query is sent as UTF-8 with a trailing zero byte; for "SELECT 1" that is 8
                // bytes copied into a 9-byte buffer, with offset 8 set to 0.
                byte[] stringData = Encoding.UTF8.GetBytes(query);
                IntPtr stringPointer = Marshal.AllocHGlobal(stringData.Length + 1);
                Marshal.Copy(stringData, 0, stringPointer, stringData.Length);
                Marshal.WriteByte(stringPointer, stringData.Length, 0);
                UInt32 handle = PrepareStatement(dbhandle, stringPointer);
                Marshal.FreeHGlobal(stringPointer);
                return handle;

            }

            /// <summary>
            /// Returns the name of a zero-based column as UTF-8 text, or an empty string when the
            /// native name is empty.
            /// </summary>
            internal static string STMTColumnName(UInt32 statementhandle, Int32 columnnumber)
            {

                IntPtr ptr = ColumnName(statementhandle, columnnumber);

                Int32 length = 0;

                // Counts bytes up to the zero terminator so the exact string length is known
                // before copying.
                while (true)
                {
                    byte b = Marshal.ReadByte(ptr, length);
                    if (b == 0)
                    {
                        break;
                    }
                    length++;
                }

                if (length > 0)
                {
                    byte[] stringData = new byte[length];
                    for (Int32 index = 0; index < length; index++)
                    {
                        stringData[index] = Marshal.ReadByte(ptr, index);
                    }

                    return Encoding.UTF8.GetString(stringData);
                }


                return string.Empty;
            }

            /// <summary>
            /// Fetches every remaining row of a prepared statement in one native call and parses it
            /// into a list of rows, each a list of column values.
            /// </summary>
            internal static List<List<string>> STMTAllRows(UInt32 statementhandle)
            {

                List<List<string>> retlist = new List<List<string>>();

                string results = string.Empty;

                IntPtr rowdataptr = AllRows(statementhandle);

                Int32 length = 0;

                while (true)
                {
                    byte b = Marshal.ReadByte(rowdataptr, length);
                    if (b == 0)
                    {
                        break;
                    }
                    length++;
                }
                // A length of 0 leaves results empty, so the method returns an empty list.
                if (length > 0)
                {

                    byte[] stringData = new byte[length];
                    for (Int32 index = 0; index < length; index++)
                    {
                        stringData[index] = Marshal.ReadByte(rowdataptr, index);
                    }
                    results = Encoding.UTF8.GetString(stringData);
                }

                // The native buffer is released only after its bytes have been copied into
                // stringData.
                FreeRowData(rowdataptr);

                if (results.Length > 0)
                {
                    List<string> tmplist = new List<string>();
                    tmplist.AddRange(results.Split(new char[] { '\u001E' }));

                    foreach (string rowresults in tmplist)
                    {

                        List<string> colresults = new List<string>();

                        foreach (string column in rowresults.Split(new char[] { '\u001F' }))
                        {
                            // The exact, case-sensitive text NULL stands for a database null and
                            // is returned as a C# null.
                            if (string.Compare(column, "NULL") == 0)
                            {
                                colresults.Add(null);
                            }
                            else
                            {
                                colresults.Add(column);
                            }
                        }

                        retlist.Add(colresults);

                    }
                }
                return retlist;
            }

            /// <summary>
            /// Steps the statement one row and returns its column values; an empty list means the
            /// native side returned an empty string, which callers treat as no more rows.
            /// </summary>
            internal static List<string> STMTNextRow(UInt32 statementhandle)
            {
                string results = string.Empty;

                IntPtr rowdataptr = NextRow(statementhandle);

                Int32 length = 0;

                while (true)
                {
                    byte b = Marshal.ReadByte(rowdataptr, length);
                    if (b == 0)
                    {
                        break;
                    }
                    length++;
                }
                if (length > 0)
                {

                    byte[] stringData = new byte[length];
                    for (Int32 index = 0; index < length; index++)
                    {
                        stringData[index] = Marshal.ReadByte(rowdataptr, index);
                    }
                    results = Encoding.UTF8.GetString(stringData);
                    // The literal reply "Error", matched without regard to case, is turned into a
                    // generic exception instead of a row.
                    if (string.Compare(results, "Error", true) == 0)
                    {
                        throw new Exception("SQLite threw an exception on your query.");
                    }
                }

                FreeRowData(rowdataptr);


                List<string> retlist = new List<string>();

                if (results.Length > 0)
                {
                    // Columns are split on U+001F and NULL maps to null, as in STMTAllRows.
                    foreach (string column in results.Split(new char[] { '\u001F' }))
                    {
                        if (string.Compare(column, "NULL") == 0)
                        {
                            retlist.Add(null);
                        }
                        else
                        {
                            retlist.Add(column);
                        }
                    }

                }

                return retlist;
            }

            internal static Int32 STMTColumnCount(UInt32 statementhandle)
            {
                return ColumnCount(statementhandle);
            }


            internal static UInt32 DBLastRowId(UInt32 dbhandle)
            {
                return LastRowId(dbhandle);
            }
        }
    }

    /// <summary>
    /// Runs one SQL text against a connection; each Execute call prepares a fresh statement, and
    /// StatementHandle is left at 0 once that call has consumed the statement.
    /// </summary>
    public class SQLiteCommand : IDisposable
    {
        private UInt32 StatementHandle = 0;

        private SQLiteConnection Connection = null;
        private string Query = string.Empty;

        /// <summary>
        /// Filled by ExecuteQuery with the result column names in order; it stays null until the
        /// first ExecuteQuery call.
        /// </summary>
        public List<string> ColumnNames = null;

        public SQLiteCommand(SQLiteConnection connection, string query)
        {
            Connection = connection;
            Query = query;
        }

        /// <summary>
        /// Runs the query to completion and returns the connection's last inserted row id, or 0
        /// when no connection was given.
        /// </summary>
        public UInt32 ExecuteNonQuery()
        {
            if (Connection != null)
            {
                // Any statement still pending is stepped until it yields no rows before a new one
                // is prepared.
                if (StatementHandle != 0)
                {
                    while (Interface.NativeMethods.STMTNextRow(StatementHandle).Count > 0)
                    {
                    }
                }

                StatementHandle = Interface.NativeMethods.DBPrepareStatement(Connection.DBHandle, Query);

                if (StatementHandle == 0)
                    throw new StatementExecuteException();

                // Stepping every row makes the statement run to its end, so inserts and updates
                // take effect before the row id is read.
                while (Interface.NativeMethods.STMTNextRow(StatementHandle).Count != 0)
                {
                }

                // The handle is reset so the drain at the top and Dispose do not step a finished
                // statement again.
                StatementHandle = 0;

                return Interface.NativeMethods.DBLastRowId(Connection.DBHandle);
            }

            return 0;
        }

        /// <summary>
        /// Prepares the query, records its column names, and returns all rows; with no connection
        /// it returns an empty list and leaves ColumnNames unchanged.
        /// </summary>
        public List<List<string>> ExecuteQuery()
        {
            List<List<string>> RetResults = new List<List<string>>();

            if (Connection != null)
            {
                if (StatementHandle != 0)
                {
                    while (Interface.NativeMethods.STMTNextRow(StatementHandle).Count > 0)
                    {
                    }
                }

                StatementHandle = Interface.NativeMethods.DBPrepareStatement(Connection.DBHandle, Query);

                if (StatementHandle == 0)
                    throw new StatementExecuteException();

                ColumnNames = new List<string>();

                // The column count is fetched again on each pass of the loop; three columns give
                // names for indexes 0, 1 and 2.
                for (int index = 0; index < Interface.NativeMethods.STMTColumnCount(StatementHandle); index++)
                {
                    ColumnNames.Add(Interface.NativeMethods.STMTColumnName(StatementHandle, index));
                }

                // AllRows consumes the whole result, so the handle is cleared right after.
                RetResults = Interface.NativeMethods.STMTAllRows(StatementHandle);

                StatementHandle = 0;
            }

            return RetResults;
        }

        /// <summary>
        /// Steps through any pending statement until no rows remain; after a completed Execute call
        /// the handle is 0 and nothing happens.
        /// </summary>
        public void Dispose()
        {
            if (StatementHandle != 0)
            {
                while (Interface.NativeMethods.STMTNextRow(StatementHandle).Count > 0)
                {

                }
                StatementHandle = 0;
            }
        }
    }

    public class SQLiteConnection : IDisposable
    {
        /// <summary>
        /// Read-only view of the native handle; 0 means not open or already disposed.
        /// </summary>
        public UInt32 DatabaseHandle { get { return DBHandle; } }
        internal UInt32 DBHandle=0;

        public SQLiteConnection(string filename)
        {
            // Any failure, including the zero-handle case thrown inside this try, is caught and
            // rethrown as UnableToOpenDatabaseException with the original as its inner exception.
            try
            {
                DBHandle = Interface.NativeMethods.DBOpenDatabase(filename);

                if (DBHandle == 0)
                {
                    throw new UnableToOpenDatabaseException();
                }
            }
            catch (Exception e)
            {
                throw new UnableToOpenDatabaseException(e);
            }

        }

        /// <summary>
        /// Closes the database once; setting the handle to 0 makes later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (DBHandle!=0)
            {
                Interface.NativeMethods.DBCloseDatabase(DBHandle);
                DBHandle = 0;
            }
        }
    }
}

/*
 * Exercises the SQLite wrapper on a temporary file. It creates a table, inserts two rows and
 * checks ExecuteNonQuery's result, reads the rows back as strings with column names, then checks
 * that bad SQL throws for both kinds of statement.
 */
using System.Collections.Generic;
using System.IO;
using SQLite;
using Xunit;

namespace BackEnd.Tests
{
    public class SQLiteTests
    {
        [Fact]
        public void CreatesInsertsReadsBackAndThrowsOnBadStatement()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            using (SQLiteConnection connection = new SQLiteConnection(file))
            {
                new SQLiteCommand(connection, "CREATE TABLE Colour (Id INTEGER PRIMARY KEY, Code TEXT, Amount REAL)").ExecuteNonQuery();
                new SQLiteCommand(connection, "INSERT INTO Colour (Code, Amount) VALUES ('WA8555', 1.25)").ExecuteNonQuery();
                uint id = new SQLiteCommand(connection, "INSERT INTO Colour (Code, Amount) VALUES ('NH731P', NULL)").ExecuteNonQuery();
                // The second insert returns 2, the Id that the second row receives.
                Assert.Equal(2u, id);

                SQLiteCommand query = new SQLiteCommand(connection, "SELECT Code, Amount FROM Colour ORDER BY Id");
                List<List<string>> rows = query.ExecuteQuery();
                Assert.Equal(new[] { "Code", "Amount" }, query.ColumnNames);
                // The REAL 1.25 comes back as the string "1.25", and the NULL amount as a null
                // string.
                Assert.Equal(new[] { "WA8555", "1.25" }, rows[0]);
                Assert.Equal(new[] { "NH731P", null }, rows[1]);

                // Any exception is accepted for a missing table; a malformed query must throw
                // StatementExecuteException in particular.
                Assert.ThrowsAny<System.Exception>(() => new SQLiteCommand(connection, "INSERT INTO Missing VALUES (1)").ExecuteNonQuery());
                Assert.Throws<StatementExecuteException>(() => new SQLiteCommand(connection, "SELEC nothing").ExecuteQuery());
            }
            // The file is deleted only after the connection has been disposed.
            File.Delete(file);
        }
    }
}

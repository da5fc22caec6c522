using System;
using System.Linq;
using System.Threading;
using SQLite;

namespace AnySqlLiteData
{
	class ConnectionManager
	{
		SQLiteConnection conn = null;
        Thread th = null;

		public ConnectionManager(SQLiteConnection conn)
		{
            th = Thread.CurrentThread;
            // Every thread except the main application thread gets a watcher, so only the main
            // thread keeps its connection open.
            if (String.Compare(th.Name, "MainApplicationThread", true) != 0)
            {
                this.conn = conn;
                new Thread(new ThreadStart(ManageConnection)).Start();
            }
		}

		void ManageConnection()
		{
            // Blocks until the owning thread exits, then frees the connection it opened.
            th.Join();
            conn.Dispose();
		}
	}
}

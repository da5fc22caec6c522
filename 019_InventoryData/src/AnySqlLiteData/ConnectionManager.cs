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
            // Only threads without a name get a watcher, so named threads keep their connection
            // open.
            if (String.IsNullOrEmpty(th.Name) && String.Compare(th.Name, "MainApplicationThread", true) != 0)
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

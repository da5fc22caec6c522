/*
 * Runs a Windows service that accepts TCP connections on three ports and executes database
 * requests sent as line-based text. Two listener threads in UserDataServer hand each accepted
 * client to an InventoryRequestHandler or UserDataRequestHandler, and each handler runs on its own
 * thread. Each handler reads a start code, a query type and the query lines up to a stop code,
 * runs them through InventoryData.Manager or UserData.Manager, and writes the result and a stop
 * code back. The inventory handler can also accept a file upload: it starts a FileReceiver
 * listening on a separate port, and only replies "OK" once that listener is bound.
 * ProjectInstaller registers the service, adds a firewall exception and copies seed databases when
 * installing, and removes the exception after uninstalling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using NetFwTypeLib;
using Activator = System.Activator;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;

namespace UserDataService
{
    /// <summary>
    /// Receives exactly one file over a one-shot TCP connection on port 23003 and writes it to a
    /// given path, on a background thread started by the constructor.
    /// </summary>
    class FileReceiver
    {
        /// <summary>
        /// Set once the listener is bound, before the accept call. Callers poll this together with
        /// Failed to know when a client may connect.
        /// </summary>
        public bool Ready = false;
        /// <summary>
        /// Set only when binding the listener throws, for example because the port is already in
        /// use. Errors after Ready is set do not change either flag.
        /// </summary>
        public bool Failed = false;
        private string FileName = null;
        
        public FileReceiver(string FileName)
        {
            this.FileName = FileName;

            // The receive runs on its own thread, so the constructor returns at once and the
            // caller must poll Ready or Failed.
            new Thread(ReceiveFile).Start();
        }

        private void ReceiveFile()
        {
            TcpListener Listener = new TcpListener(IPAddress.Any, 23003);
            try
            {
                // A backlog of 1 is enough because only one connection is accepted before the
                // listener stops.
                Listener.Start(1);
            }
            catch (SocketException)
            {
                Failed = true;
                return;
            }
            Ready = true;

            // Blocks until one client connects. The target file is created or truncated only after
            // that, so a failed bind never touches an existing file.
            using (TcpClient client = Listener.AcceptTcpClient())
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                {
                    using (Stream client_stream = client.GetStream())
                    {

                        byte[] buffer = new byte[16384];
                        int bytesRead = 0;
                        // Copies in 16 KB chunks until the sender closes its side, which is the
                        // only end-of-file signal. No length is exchanged.
                        while ((bytesRead = client_stream.Read(buffer, 0, 16384)) > 0)
                        {
                            fs.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }


            Listener.Stop();
        }

    }


    /// <summary>
    /// Serves one client connection on the inventory port. It accepts either a file-upload request
    /// or a query request, and runs the query against InventoryData.Manager.
    /// </summary>
    class InventoryRequestHandler
    {
        private TcpClient client = null;



        public InventoryRequestHandler(TcpClient client)
        {

            this.client = client;
            // Each connection gets its own thread, so several requests can run against the manager
            // at the same time.
            new Thread(HandleRequest).Start();
        }

        /// <summary>
        /// Protocol: the first line is either the SendingFile code or the Start code. After Start
        /// come a query type line and then query lines up to a Stop line or the end of the stream.
        /// The reply is the result text followed by a Stop line. Any unexpected first or second
        /// line closes the connection without a reply.
        /// </summary>
        private void HandleRequest()
        {
            if (client.Connected)
            {
                StringBuilder query = new StringBuilder();

                using (StreamReader reader = new StreamReader(client.GetStream()))
                {
                    string Phrase = reader.ReadLine();
                    if (Phrase == Codes.SendingFile)
                    {
                        // The second line names the destination file relative to the service's
                        // data folder under LocalApplicationData. This is the same folder where
                        // OnStart places the database files.
                        string RemoteFile = reader.ReadLine();

                        string appName = "RalteBex";
                        string appPath = string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), appName);

                        // A name that cannot be resolved inside the data folder gives null, and
                        // the connection is closed without a reply.
                        string path = ResolveUploadPath(appPath, RemoteFile);

                        if (path == null)
                        {
                            client.Close();

                            return;
                        }
                        
                        if (File.Exists(path))
                        {
                            try
                            {
                                // The backup name appends the current tick count and ".bak" to the
                                // full path, for example "x.db" becomes "x.db" followed by the
                                // ticks and then ".bak", so repeated uploads do not collide.
                                // Backup failures are ignored and the upload still goes ahead.
                                string copy = string.Format("{0}{1}.bak", path, DateTime.Now.Ticks);
                                File.Copy(path, copy, true);
                            }
                            catch
                            {
                            }
                        }

                        FileReceiver Receiver = new FileReceiver(path);

                        // Polls every 100 ms until the receiver has either bound port 23003 or
                        // failed. The client is told "OK" only after binding, so it can then
                        // connect to that port.
                        while (!Receiver.Ready && !Receiver.Failed)
                        {
                            Thread.Sleep(100);
                        }

                        if (Receiver.Failed)
                        {
                            client.Close();

                            return;
                        }

                        // The file content itself does not travel on this connection. This reply
                        // only tells the client to start sending on port 23003.
                        using (var writer = new StreamWriter(client.GetStream()))
                        {
                            writer.WriteLine("OK");
                            writer.Flush();
                        }

                        client.Close();

                        return;
                    }
                    else if (Phrase != Codes.Start)
                    {
                        client.Close();

                        return;
                    }

                    Phrase = reader.ReadLine();


                    // Transaction marks that each line is a separate statement. The other three
                    // types join all lines into one query text.
                    Boolean Transaction = false;
                    Boolean Valid = false;
                    if (Phrase == QueryType.Insert)
                    {
                        Valid = true;
                    }
                    else if (Phrase == QueryType.NonQuery)
                    {
                        Valid = true;
                    }
                    else if (Phrase == QueryType.Query)
                    {
                        Valid = true;
                    }
                    else if (Phrase == QueryType.Transaction)
                    {
                        Transaction = true;
                        Valid = true;
                    }

                    if (!Valid)
                    {
                        client.Close();

                        return;
                    }

                    string line = null;
                    List<string> Queries = null;

                    if (Transaction)
                    {
                        Queries = new List<string>();
                    }


                    // Reading stops at the Stop line or when the client closes the stream. In both
                    // cases the collected lines are executed.
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line == Codes.Stop)
                        {
                            break;
                        }

                        if (Transaction)
                        {
                            Queries.Add(line);

                        }
                        else
                        {
                            query.AppendLine(line);
                        }
                    }

                    string Result = string.Empty;

                    if (Phrase == QueryType.Insert)
                    {
                        Result = DoInsert(query.ToString());
                    }
                    else if (Phrase == QueryType.NonQuery)
                    {
                        Result = DoNonQuery(query.ToString());
                    }
                    else if (Phrase == QueryType.Query)
                    {
                        Result = DoQuery(query.ToString());
                    }
                    else if (Phrase == QueryType.Transaction)
                    {
                        Result = DoTransaction(Queries);
                    }

                    // The result may span several lines for a query. The trailing Stop line marks
                    // where the reply ends.
                    using (var writer = new StreamWriter(client.GetStream()))
                    {
                        writer.WriteLine(Result);

                        writer.WriteLine(Codes.Stop);
                        writer.Flush();
                    }

                }

                client.Close();
            }
        }

        /// <summary>
        /// Returns the absolute path of name resolved under baseDir, or null if it does not lie
        /// strictly inside that folder or if resolving throws. Example with baseDir "C:\Data\App":
        /// "x.db" gives "C:\Data\App\x.db"; "..\y.db" resolves to "C:\Data\y.db", which does not
        /// start with the root, so it gives null; an empty name resolves to the root itself, which
        /// fails the length test and also gives null.
        /// </summary>
        private static string ResolveUploadPath(string baseDir, string name)
        {
            try
            {
                // The root is normalized to end with exactly one separator, so a sibling folder
                // such as "C:\Data\AppX" does not pass the prefix test.
                string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(string.Format("{0}\\{1}", baseDir, name));

                // The comparison ignores case because Windows paths are not case-sensitive.
                if (full.Length > root.Length && full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                {
                    return full;
                }
            }
            catch
            {
            }

            return null;
        }

        private string DoInsert(string query)
        {
            // Returns whatever PerformInsertQuery returns, as text. The handler sends it back as
            // the result line.
            return InventoryData.Manager.PerformInsertQuery(query).ToString();
        }

        private string DoNonQuery(string query)
        {
            return InventoryData.Manager.PerformNonQuery(query).ToString();
        }

        private string DoQuery(string query)
        {
            // The null second argument is passed straight through to PerformQuery.
            List<object[]> results = InventoryData.Manager.PerformQuery(query, null);

            StringBuilder result = new StringBuilder();

            // Each row becomes one tab-separated line followed by a line holding only the EOL
            // code. Example: a row [1, null, "a"] becomes "1", tab, the Null code, tab, "a", then
            // a newline and the EOL line. A query with no rows returns an empty string.
            foreach (object[] items in results)
            {
                List<string> values = new List<string>();

                for (Int32 i = 0; i < items.Length; i++)
                {
                    if (items[i] == null)
                    {
                        // The Null code separates a database null from an empty string value.
                        values.Add(Codes.Null);
                    }
                    else
                    {
                        values.Add(items[i].ToString());
                    }
                }

                result.AppendLine(string.Join("\t", values.ToArray()));

                result.AppendLine(Codes.EOL);
            }

            return result.ToString();
        }

        /// <summary>
        /// Runs every collected line as a separate non-query between BeginTransaction and
        /// EndTransaction. It returns the number of statements, not the number of affected rows, so
        /// an empty list returns "0".
        /// </summary>
        private string DoTransaction(List<string> Queries)
        {
            InventoryData.Manager.BeginTransaction();

            foreach (string q in Queries)
            {
                InventoryData.Manager.PerformNonQuery(q);
            }

            InventoryData.Manager.EndTransaction();

            return Queries.Count.ToString();
        }

        /// <summary>
        /// The second protocol line must match one of these values exactly, case included.
        /// </summary>
        private class QueryType
        {
            public const string Query = "query";
            public const string NonQuery = "nonquery";
            public const string Insert = "insert";
            public const string Transaction = "transaction";
        }

        /// <summary>
        /// Single control characters used as protocol markers. They are compared against whole
        /// lines, so each must appear alone on its line.
        /// </summary>
        private class Codes
        {
            public const string Null = "\u0003";
            public const string Start = "\u0001";
            public const string Stop = "\u0002";
            public const string EOL = "\u0004";
            public const string SendingFile = "\u0005";
        }

    }

    /// <summary>
    /// The install framework discovers this installer through the RunInstaller attribute. It
    /// registers the service as auto-start under the LocalService account and hooks the Committed
    /// and AfterUninstall events for extra setup and cleanup.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private IContainer components = null;
        private ServiceProcessInstaller RalteBex_ProcessInstaller;
        private ServiceInstaller RalteBex_Installer;

        public ProjectInstaller()
        {
            InitializeComponent();

            // These handlers run only after the base installers finish. Committed runs once the
            // whole install has succeeded, so the service exists when Committed tries to start it.
            Committed += ProjectInstaller_Committed;
            AfterUninstall += ProjectInstaller_AfterUninstall;

            // Tries to stop a running service with the same name when the installer is
            // constructed. Any failure, such as the service not being installed yet, is ignored.
            try
            {
                ServiceController sc = new ServiceController(RalteBex_Installer.ServiceName);
                sc.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs three steps in order: add a firewall exception for the service executable, copy
        /// databases from a folder named in a text file into a UserData folder next to the
        /// executable, and start the service. The first two share one catch, so a firewall error
        /// skips the copy. Starting is in its own try, so it is attempted anyway.
        /// </summary>
        void ProjectInstaller_Committed(object sender, InstallEventArgs e)
        {
            try
            {
                string ServicePath = Assembly.GetExecutingAssembly().Location;

                // Creates the Windows Firewall COM objects by ProgID. The exception is tied to the
                // executable's path and applies to all remote addresses.
                Type tApplication = Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication");
                INetFwAuthorizedApplication App = Activator.CreateInstance(tApplication) as INetFwAuthorizedApplication;

                App.Name = "EvveVik Business Server";
                App.ProcessImageFileName = ServicePath;
                App.Enabled = true;
                App.Scope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;

                Type tManager = Type.GetTypeFromProgID("HNetCfg.FwMgr");
                INetFwMgr Manager = (INetFwMgr)Activator.CreateInstance(tManager);

                Manager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(App);

                // The first line of this text file in the user's Personal folder names a
                // directory. If the file or the directory is missing, no databases are copied.
                string Config = string.Format("{0}\\EvveVikDBLocation.txt", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                if (File.Exists(Config))
                {
                    string Path = null;

                    using (StreamReader reader = new StreamReader(Config))
                    {
                        Path = reader.ReadLine();
                    }

                    DirectoryInfo dir = new DirectoryInfo(Path);

                    if (dir.Exists)
                    {
                        FileInfo Service = new FileInfo(ServicePath);

                        // UserData next to the executable is where OnStart looks for databases to
                        // copy into its data folder on a first run.
                        Directory.CreateDirectory(string.Format("{0}\\UserData", Service.DirectoryName));

                        DirectoryInfo NewData = new DirectoryInfo(string.Format("{0}\\UserData", Service.Directory.FullName));

                        if (!NewData.Exists)
                        {
                            NewData.Create();
                        }

                        // Copies only top-level "*.db" files and overwrites files of the same
                        // name.
                        foreach (FileInfo file in dir.GetFiles("*.db"))
                        {
                            file.CopyTo(string.Format("{0}\\{1}", NewData.FullName, file.Name), true);
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                ServiceController sc = new ServiceController(RalteBex_Installer.ServiceName);


                sc.Start();
            }
            catch
            {
            }
        }


        void ProjectInstaller_AfterUninstall(object sender, InstallEventArgs e)
        {
            try
            {
                string ServicePath = Assembly.GetExecutingAssembly().Location;

                Type t = Type.GetTypeFromProgID("HNetCfg.FwMgr");
                INetFwMgr Manager = (INetFwMgr)Activator.CreateInstance(t);

                // Removes the firewall exception by the same executable path that Committed
                // registered. Errors, for example when no exception exists, are ignored.
                Manager.LocalPolicy.CurrentProfile.AuthorizedApplications.Remove(ServicePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Standard component disposal. The components container is never assigned, so only the
        /// base disposal has an effect.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ServiceName here must match the name that UserDataServer sets and the name the
        /// ServiceController calls above use, or the stop and start calls will not find the
        /// service.
        /// </summary>
        private void InitializeComponent()
        {
            this.RalteBex_ProcessInstaller = new ServiceProcessInstaller();
            this.RalteBex_Installer = new ServiceInstaller();

            this.RalteBex_ProcessInstaller.Account = ServiceAccount.LocalService;
            this.RalteBex_ProcessInstaller.Password = null;
            this.RalteBex_ProcessInstaller.Username = null;

            this.RalteBex_Installer.Description = "EvveVik Business Server is used to centralize user data allowing multiple work stations to connect to one computer.  Port 23001-23003 should be opened on the firewall.";
            this.RalteBex_Installer.DisplayName = "EvveVik Business Server";
            this.RalteBex_Installer.ServiceName = "RalteBex";
            this.RalteBex_Installer.StartType = ServiceStartMode.Automatic;

            this.Installers.AddRange(new Installer[] {
                this.RalteBex_ProcessInstaller,
                this.RalteBex_Installer});
        }
    }

    /// <summary>
    /// Serves one client connection on the user-data port with the same line protocol as the
    /// inventory handler, minus file upload, running queries against UserData.Manager.
    /// </summary>
    class UserDataRequestHandler
    {
        private TcpClient client = null;

        public UserDataRequestHandler(TcpClient client)
        {
            this.client = client;
            new Thread(HandleRequest).Start();
        }

        /// <summary>
        /// The first line must be the Start code and the second a query type. Query lines follow up
        /// to a Stop line or the end of the stream, and the reply is the result followed by a Stop
        /// line.
        /// </summary>
        private void HandleRequest()
        {
            if (client.Connected)
            {
                StringBuilder query = new StringBuilder();

                using (StreamReader reader = new StreamReader(client.GetStream()))
                {
                    string Phrase = reader.ReadLine();
                    if (Phrase != Codes.Start)
                    {
                        client.Close();

                        return;
                    }

                    Phrase = reader.ReadLine();
                    
                    Boolean Transaction = false;
                    Boolean Valid = false;
                    if (Phrase == QueryType.Insert)
                    {
                        Valid = true;
                    }
                    else if (Phrase == QueryType.NonQuery)
                    {
                        Valid = true;
                    }
                    else if (Phrase == QueryType.Query)
                    {
                        Valid = true;
                    }
                    else if (Phrase == QueryType.Transaction)
                    {
                        Transaction = true;
                        Valid = true;
                    }

                    if (!Valid)
                    {
                        client.Close();

                        return;
                    }

                    string line = null;
                    List<string> Queries = null;

                    if (Transaction)
                    {
                        Queries = new List<string>();
                    }


                    // Collects statements separately for a transaction, or joined into one query
                    // text otherwise. It ends at the Stop line or when the client closes the
                    // stream.
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line == Codes.Stop)
                        {
                            break;
                        }

                        if (Transaction)
                        {
                            Queries.Add(line);

                        }
                        else
                        {
                            query.AppendLine(line);
                        }
                    }

                    string Result = string.Empty;

                    if (Phrase == QueryType.Insert)
                    {
                        Result = DoInsert(query.ToString());
                    }
                    else if (Phrase == QueryType.NonQuery)
                    {
                        Result = DoNonQuery(query.ToString());
                    }
                    else if (Phrase == QueryType.Query)
                    {
                        Result = DoQuery(query.ToString());
                    }
                    else if (Phrase == QueryType.Transaction)
                    {
                        Result = DoTransaction(Queries);
                    }

                    using (var writer = new StreamWriter(client.GetStream()))
                    {
                        writer.WriteLine(Result);

                        writer.WriteLine(Codes.Stop);
                        writer.Flush();
                    }

                }

                client.Close();
            }
        }

        private string DoInsert(string query)
        {
            return UserData.Manager.PerformInsertQuery(query).ToString();
        }

        private string DoNonQuery(string query)
        {
            return UserData.Manager.PerformNonQuery(query).ToString();
        }

        /// <summary>
        /// Formats rows the same way as the inventory handler: tab-separated values, the Null code
        /// for nulls, and an EOL line after each row.
        /// </summary>
        private string DoQuery(string query)
        {
            List<object[]> results = UserData.Manager.PerformQuery(query, null);

            StringBuilder result = new StringBuilder();

            foreach (object[] items in results)
            {
                List<string> values = new List<string>();

                for (Int32 i = 0; i < items.Length; i++)
                {
                    if (items[i] == null)
                    {
                        values.Add(Codes.Null);
                    }
                    else
                    {
                        values.Add(items[i].ToString());
                    }
                }

                result.AppendLine(string.Join("\t", values.ToArray()));

                result.AppendLine(Codes.EOL);
            }

            return result.ToString();
        }

        /// <summary>
        /// Each line runs as a separate non-query inside one Begin/EndTransaction pair. The
        /// returned count is the number of statements received.
        /// </summary>
        private string DoTransaction(List<string> Queries)
        {
            UserData.Manager.BeginTransaction();
                        
            foreach (string q in Queries)
            {
                UserData.Manager.PerformNonQuery(q);
            }

            UserData.Manager.EndTransaction();

            return Queries.Count.ToString();
        }

        private class QueryType
        {
            public const string Query = "query";
            public const string NonQuery = "nonquery";
            public const string Insert = "insert";
            public const string Transaction = "transaction";
        }

        /// <summary>
        /// Same marker values as the inventory handler's codes, except there is no SendingFile, so
        /// uploads are not possible on this port.
        /// </summary>
        private class Codes
        {
            public const string Null = "\u0003";
            public const string Start = "\u0001";
            public const string Stop = "\u0002";
            public const string EOL = "\u0004";
        }
        
    }

    /// <summary>
    /// The Windows service itself. OnStart prepares the database files and starts one accept loop
    /// per port, and OnStop ends the loops by stopping their listeners.
    /// </summary>
    public class UserDataServer : ServiceBase
    {

        Thread thInventoryLoop = null;
        Thread thUserDataLoop = null;

        /// <summary>
        /// Checked by both loops only between accepts. OnStop stopping the listener is what
        /// actually breaks a blocked accept.
        /// </summary>
        Boolean isOnStop = false;

        TcpListener tcpListenerInventory;
        TcpListener tcpListenerUserData;

        private IContainer components = null;

        public UserDataServer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares a data folder under LocalApplicationData and seeds each database from a
        /// template next to the executable when it is missing. The handlers must be set up before
        /// the listener threads start, so that no request reaches an unconfigured manager.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            string mypath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            string appName = "RalteBex";
            string appPath = string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), appName);

            if (!Directory.Exists(appPath))
            {
                Directory.CreateDirectory(appPath);
            }

            Boolean CopyData = false;

            // The target names differ from the template names, so an existing data file is never
            // overwritten by a template on later starts.
            string fileUser = string.Format("{0}\\MXUserDataV12.db", appPath);

            if (!File.Exists(fileUser))
            {
                CopyData = true;
                File.Copy(string.Format("{0}\\MXUserData.db", mypath), fileUser);
            }

            string fileInventory = string.Format("{0}\\SLv24.db", appPath);

            if (!File.Exists(fileInventory))
            {
                CopyData = true;
                File.Copy(string.Format("{0}\\SL.db", mypath), fileInventory);
            }

            

            // Runs only when at least one database was just seeded. It then copies every "*.db"
            // file from the UserData folder prepared by the installer, overwriting files of the
            // same name. A file there named like a target database therefore replaces the seeded
            // template.
            if (CopyData)
            {
                DirectoryInfo data = new DirectoryInfo(string.Format("{0}\\UserData", mypath));

                if (data.Exists)
                {
                    foreach (FileInfo file in data.GetFiles("*.db"))
                    {

                        file.CopyTo(string.Format("{0}\\{1}", appPath, file.Name), true);
                    }
                }
            }


            UserData.SQLiteServerLayer.SetupHandlers(fileUser);
            InventoryData.SQLiteServerLayer.SetupHandlers(fileInventory);


            thInventoryLoop = new Thread(InventoryServiceLoop);
            thInventoryLoop.Start();

            thUserDataLoop = new Thread(UserDataServiceLoop);
            thUserDataLoop.Start();
        }

        /// <summary>
        /// Each listener is stopped and its thread aborted in a separate try, so a failure on one
        /// port does not skip the other.
        /// </summary>
        protected override void OnStop()
        {
            isOnStop = true;

            try
            {
                tcpListenerInventory.Stop();
                thInventoryLoop.Abort();
            }
            catch
            {
            }

            try
            {
                tcpListenerUserData.Stop();
                thUserDataLoop.Abort();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts clients on port 23001 with a backlog of 500 and gives each one its own
        /// InventoryRequestHandler thread. Any exception, including the one raised when OnStop
        /// stops the listener, ends the loop silently.
        /// </summary>
        private void InventoryServiceLoop()
        {
            try
            {
                IPAddress ip = IPAddress.Any;
                tcpListenerInventory = new TcpListener(ip, 23001);

                tcpListenerInventory.Start(500);

                while (!isOnStop)
                {
                    // Blocks until a client connects. The handler constructor starts the handler's
                    // thread, so the loop returns to accept at once.
                    TcpClient client = tcpListenerInventory.AcceptTcpClient();

                    if (client.Connected)
                    {
                        new InventoryRequestHandler(client);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same accept loop as the inventory one, on port 23002, with a UserDataRequestHandler for
        /// each client.
        /// </summary>
        private void UserDataServiceLoop()
        {
            try
            {
                IPAddress ip = IPAddress.Any;
                tcpListenerUserData = new TcpListener(ip, 23002);

                tcpListenerUserData.Start(500);

                while (!isOnStop)
                {
                    TcpClient client = tcpListenerUserData.AcceptTcpClient();

                    if (client.Connected)
                    {
                        new UserDataRequestHandler(client);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Standard component disposal. The components container is never assigned, so only the
        /// base disposal has an effect.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must use the same service name as the installer, because the service control manager
        /// starts this service by that name.
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "RalteBex";
        }

    }
}

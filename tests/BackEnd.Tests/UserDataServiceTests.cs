/*
 * Starts UserDataService's request handlers on loopback listeners in one AppDomain and a
 * workstation's network data layers in another, then checks that records committed from the
 * workstation reach the service's SQLite files and read back through the same layers. The
 * constructor copies both template databases into a temporary folder and starts the service, which
 * sets up its server-layer handlers and returns the two listening ports. Only then is the
 * workstation connected, because the ports are known only after Start. Each listener has a
 * background thread that turns every accepted client into a handler instance. Each test compares
 * the raw row read with SQLite against the values read back through the workstation.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SQLite;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// UserDataService's request handlers on loopback ports over its own user and inventory databases, and a
    /// workstation's UserData.SQLNetLayer and InventoryData.SQLNetLayer talking to them. Service and workstation
    /// each run in an AppDomain of their own, as both set the Managers' static handlers.
    /// </summary>
    public class UserDataServiceTests : IDisposable
    {
        /// <summary>
        /// A new random folder per test instance keeps each test's databases apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string database;
        private readonly string inventory;
        private readonly AppDomain serviceDomain = AppDomain.CreateDomain("service", null, AppDomain.CurrentDomain.SetupInformation);
        private readonly AppDomain workstationDomain = AppDomain.CreateDomain("workstation", null, AppDomain.CurrentDomain.SetupInformation);
        private readonly Service service;
        private readonly Workstation workstation;

        public UserDataServiceTests()
        {
            Directory.CreateDirectory(folder);
            database = Path.Combine(folder, "MXUserDataV12.db");
            inventory = Path.Combine(folder, "SLv24.db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), database);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db"), inventory);
            service = (Service)serviceDomain.CreateInstanceAndUnwrap(typeof(Service).Assembly.FullName, typeof(Service).FullName);
            workstation = (Workstation)workstationDomain.CreateInstanceAndUnwrap(typeof(Workstation).Assembly.FullName, typeof(Workstation).FullName);
            // The default Service listens on port 0, so the system picks free ports; Start returns
            // users first and inventory second, the same order Connect takes.
            int[] ports = service.Start(database, inventory);
            workstation.Connect(ports[0], ports[1]);
        }

        public void Dispose()
        {
            // Stopping the listeners makes their blocked AcceptTcpClient calls throw, which ends
            // the accept threads through their catch.
            service.Stop();
            AppDomain.Unload(workstationDomain);
            AppDomain.Unload(serviceDomain);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void JobSavedByWorkstationIsInServiceDatabaseAndReadsBack()
        {
            // A fixed timestamp lets the read-back be compared for exact equality.
            DateTime created = new DateTime(2024, 5, 6, 7, 8, 9);
            int jobId = workstation.SaveJob("RO-2001", created);

            using (SQLiteConnection conn = new SQLiteConnection(database))
            using (SQLiteCommand cmd = new SQLiteCommand(conn, "select JobId, RepairOrderNumber, CloseDate from Job"))
            {
                // CloseDate is never set, so its column comes back null.
                Assert.Equal(new[] { jobId.ToString(), "RO-2001", null }, Assert.Single(cmd.ExecuteQuery()));
            }

            // This read goes through the workstation's network layer, so it also exercises the
            // service's read path.
            object[] stored = workstation.ReadJob(jobId);
            Assert.Equal(new object[] { "RO-2001", created, null }, stored);
        }

        [Fact]
        public void AccountSavedByInventoryWorkstationIsInServiceDatabaseAndReadsBack()
        {
            int accountId = workstation.SaveAccount("A-17");

            using (SQLiteConnection conn = new SQLiteConnection(inventory))
            using (SQLiteCommand cmd = new SQLiteCommand(conn, "select AccountId, fAccountNumber, fkPrimaryCompanyId, fActive from tblAccount"))
            {
                // The primary company is never set and stays null; fActive = true is stored as 1.
                Assert.Equal(new[] { accountId.ToString(), "A-17", null, "1" }, Assert.Single(cmd.ExecuteQuery()));
            }

            // Read back through the network layer, fActive comes back as the bool true.
            Assert.Equal(new object[] { "A-17", null, true }, workstation.ReadAccount(accountId));
        }

        /// <summary>The service's side: its databases and its listening loops, on 127.0.0.1.</summary>
        public class Service : MarshalByRefObject
        {
            private readonly TcpListener users;
            private readonly TcpListener inventory;

            /// <summary>
            /// The parameterless constructor is the one CreateInstanceAndUnwrap calls; 0 means the
            /// system chooses a free port.
            /// </summary>
            public Service() : this(0, 0) { }

            /// <summary>
            /// Subclasses pass fixed ports, as ServerConfigurationTests does with 23002 and 23001.
            /// </summary>
            protected Service(int usersPort, int inventoryPort)
            {
                users = new TcpListener(IPAddress.Loopback, usersPort);
                inventory = new TcpListener(IPAddress.Loopback, inventoryPort);
            }

            public int[] Start(string database, string inventoryDatabase)
            {
                // The server-layer handlers are set before any listener starts, so the first
                // request already has a database.
                UserData.SQLiteServerLayer.SetupHandlers(database);
                InventoryData.SQLiteServerLayer.SetupHandlers(inventoryDatabase);
                // The handler types are looked up by name in UserDataService's assembly.
                return new[] { Listen(users, "UserDataService.UserDataRequestHandler"), Listen(inventory, "UserDataService.InventoryRequestHandler") };
            }

            private static int Listen(TcpListener listener, string handlerName)
            {
                Type handler = typeof(UserDataService.UserDataServer).Assembly.GetType(handlerName);
                listener.Start();
                // The thread blocks in AcceptTcpClient and builds one handler per client, passing
                // the client as the only constructor argument; the instance is not kept. As a
                // background thread it does not keep the process alive, and any exception, such as
                // the one Stop causes, ends the loop.
                new Thread(() =>
                {
                    try
                    {
                        while (true) Activator.CreateInstance(handler, listener.AcceptTcpClient());
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                // With port 0, LocalEndpoint gives the real port only once Start has bound the
                // listener.
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }

            public void Stop()
            {
                users.Stop();
                inventory.Stop();
                // The connections are closed after both listeners stop, so no new request can
                // reopen work on them.
                UserData.SQLiteServerLayer.CloseConnections();
                InventoryData.SQLiteServerLayer.CloseConnections();
            }
        }

        /// <summary>A workstation whose user data is on the service.</summary>
        public class Workstation : MarshalByRefObject
        {
            public void Connect(int usersPort, int inventoryPort)
            {
                // These static handlers belong to the workstation domain only, so every Manager
                // call made there goes over TCP to the service.
                UserData.SQLNetLayer.SetupHandlers(IPAddress.Loopback, usersPort);
                InventoryData.SQLNetLayer.SetupHandlers(IPAddress.Loopback, inventoryPort);
            }

            public int SaveJob(string repairOrder, DateTime created)
            {
                // Commit assigns JobId, which is why it is read only afterwards.
                UserData.Manager.Job job = new UserData.Manager.Job { RepairOrderNumber = repairOrder, CreateDate = created, Status = "Open" };
                job.Commit();
                return job.JobId.Value;
            }

            public object[] ReadJob(int jobId)
            {
                UserData.Manager.Job job = UserData.Manager.Job.SelectOne(jobId);
                return new object[] { job.RepairOrderNumber, job.CreateDate, job.CloseDate };
            }

            public int SaveAccount(string number)
            {
                // fkPrimaryCompanyId is left unset on purpose, so the test can check that it comes
                // back null.
                InventoryData.Manager.tblAccount account = new InventoryData.Manager.tblAccount { fAccountNumber = number, fActive = true };
                account.Commit();
                return account.AccountId.Value;
            }

            public object[] ReadAccount(int accountId)
            {
                InventoryData.Manager.tblAccount account = InventoryData.Manager.tblAccount.SelectOne(accountId);
                return new object[] { account.fAccountNumber, account.fkPrimaryCompanyId, account.fActive };
            }
        }
    }
}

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
    /// UserDataService's request handler on a loopback port over its own user database, and a workstation's
    /// UserData.SQLNetLayer talking to it. Service and workstation each run in an AppDomain of their own, as
    /// both set UserData.Manager's static handlers.
    /// </summary>
    public class UserDataServiceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string database;
        private readonly AppDomain serviceDomain = AppDomain.CreateDomain("service", null, AppDomain.CurrentDomain.SetupInformation);
        private readonly AppDomain workstationDomain = AppDomain.CreateDomain("workstation", null, AppDomain.CurrentDomain.SetupInformation);
        private readonly Service service;
        private readonly Workstation workstation;

        public UserDataServiceTests()
        {
            Directory.CreateDirectory(folder);
            database = Path.Combine(folder, "MXUserDataV12.db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), database);
            service = (Service)serviceDomain.CreateInstanceAndUnwrap(typeof(Service).Assembly.FullName, typeof(Service).FullName);
            workstation = (Workstation)workstationDomain.CreateInstanceAndUnwrap(typeof(Workstation).Assembly.FullName, typeof(Workstation).FullName);
            workstation.Connect(service.Start(database));
        }

        public void Dispose()
        {
            service.Stop();
            AppDomain.Unload(workstationDomain);
            AppDomain.Unload(serviceDomain);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void JobSavedByWorkstationIsInServiceDatabaseAndReadsBack()
        {
            DateTime created = new DateTime(2024, 5, 6, 7, 8, 9);
            int jobId = workstation.SaveJob("RO-2001", created);

            using (SQLiteConnection conn = new SQLiteConnection(database))
            using (SQLiteCommand cmd = new SQLiteCommand(conn, "select JobId, RepairOrderNumber, CloseDate from Job"))
            {
                Assert.Equal(new[] { jobId.ToString(), "RO-2001", null }, Assert.Single(cmd.ExecuteQuery()));
            }

            object[] stored = workstation.ReadJob(jobId);
            Assert.Equal(new object[] { "RO-2001", created, null }, stored);
        }

        /// <summary>The service's side: its user database and its listening loop, on 127.0.0.1.</summary>
        public class Service : MarshalByRefObject
        {
            private TcpListener listener;

            public int Start(string database)
            {
                UserData.SQLiteServerLayer.SetupHandlers(database);
                listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Type handler = typeof(UserDataService.UserDataServer).Assembly.GetType("UserDataService.UserDataRequestHandler");
                new Thread(() =>
                {
                    try
                    {
                        while (true) Activator.CreateInstance(handler, listener.AcceptTcpClient());
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }

            public void Stop()
            {
                listener.Stop();
                UserData.SQLiteServerLayer.CloseConnections();
            }
        }

        /// <summary>A workstation whose user data is on the service.</summary>
        public class Workstation : MarshalByRefObject
        {
            public void Connect(int port)
            {
                UserData.SQLNetLayer.SetupHandlers(IPAddress.Loopback, port);
            }

            public int SaveJob(string repairOrder, DateTime created)
            {
                UserData.Manager.Job job = new UserData.Manager.Job { RepairOrderNumber = repairOrder, CreateDate = created, Status = "Open" };
                job.Commit();
                return job.JobId.Value;
            }

            public object[] ReadJob(int jobId)
            {
                UserData.Manager.Job job = UserData.Manager.Job.SelectOne(jobId);
                return new object[] { job.RepairOrderNumber, job.CreateDate, job.CloseDate };
            }
        }
    }
}

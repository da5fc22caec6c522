/*
 * Runs a user-data service and a workstation in two separate AppDomains and checks that a job
 * committed by the workstation ends up in the service's database file. The constructor copies the
 * template databases into a fresh temporary folder and starts the service on the fixed ports 23002
 * and 23001, through the Service base class from UserDataServiceTests. The test writes a settings
 * file naming 127.0.0.1. The workstation is pointed at that file, gets the server from
 * GetServerInformation, connects its network layer and commits a job. The row is then read
 * straight from SQLite. Dispose stops the service before unloading both domains and deleting the
 * folder.
 */
using System;
using System.IO;
using System.Net;
using SQLite;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// A workstation whose WorkStationConfiguration.ini names 127.0.0.1 finds the service through
    /// InventoryManagement's GetServerInformation (the server information MixLogic reads) and
    /// saves a job into the service's user database on port 23002.
    /// </summary>
    public class ServerConfigurationTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own random temporary folder, so copied databases never
        /// collide; Dispose deletes it recursively.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string database;
        /// <summary>
        /// The service and the workstation each run in a domain of their own, with the test's setup
        /// information, so both load the same assemblies from the test's base directory.
        /// </summary>
        private readonly AppDomain serviceDomain = AppDomain.CreateDomain("service", null, AppDomain.CurrentDomain.SetupInformation);
        private readonly AppDomain workstationDomain = AppDomain.CreateDomain("workstation", null, AppDomain.CurrentDomain.SetupInformation);
        private readonly Service service;

        public ServerConfigurationTests()
        {
            Directory.CreateDirectory(folder);
            database = Path.Combine(folder, "MXUserDataV12.db");
            // The service works on copies under these names, so the shipped templates are never
            // written to.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), database);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db"), Path.Combine(folder, "SLv24.db"));
            // Service derives from MarshalByRefObject through its base, so this is a proxy and
            // Start and Stop run inside the service domain.
            service = (Service)serviceDomain.CreateInstanceAndUnwrap(typeof(Service).Assembly.FullName, typeof(Service).FullName);
            service.Start(database, Path.Combine(folder, "SLv24.db"));
        }

        public void Dispose()
        {
            // The service is stopped first so its listeners and database connections are closed
            // before the domains are unloaded and the folder is removed.
            service.Stop();
            AppDomain.Unload(workstationDomain);
            AppDomain.Unload(serviceDomain);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Job_saved_through_the_configured_server_is_in_the_service_database()
        {
            string settings = Path.Combine(folder, "WorkStationConfiguration.ini");
            // The file holds only the server address.
            File.WriteAllText(settings, "127.0.0.1\n");
            // The workstation object is created only here, after the settings file exists.
            Workstation workstation = (Workstation)workstationDomain.CreateInstanceAndUnwrap(typeof(Workstation).Assembly.FullName, typeof(Workstation).FullName);

            // SaveJob runs in the workstation domain; only the int id comes back.
            int jobId = workstation.SaveJob(settings, "RO-3001");

            // Reading the file directly, outside both domains, shows the commit reached the
            // service's database.
            using (SQLiteConnection conn = new SQLiteConnection(database))
            using (SQLiteCommand cmd = new SQLiteCommand(conn, "select JobId, RepairOrderNumber from Job"))
            {
                // Assert.Single fails on zero or several rows; the query returns the columns as
                // text, so the id is compared as a string.
                Assert.Equal(new[] { jobId.ToString(), "RO-3001" }, Assert.Single(cmd.ExecuteQuery()));
            }
        }

        /// <summary>The service's handlers on the ports the programs use, on 127.0.0.1.</summary>
        public class Service : UserDataServiceTests.Service
        {
            /// <summary>
            /// These fixed ports replace the base's 0 and 0; the ports returned by the base's Start
            /// are not used here.
            /// </summary>
            public Service() : base(23002, 23001) { }
        }

        /// <summary>MixLogic's server start as it runs in InventoryManagement: the server information comes from the configuration file.</summary>
        public class Workstation : MarshalByRefObject
        {
            public int SaveJob(string settingsFile, string repairOrder)
            {
                // The settings path has to be set before GetServerInformation is called.
                ConfigurationSettings.FilesAndFolders.Settings_MixLogicBusinessServerNetworkNameFile = settingsFile;
                ApplicationIntegration.ServerConfigure.Requests.GetServerInformation = InventoryManagement.Integration.GetServerInformation;
                ApplicationIntegration.ServerConfigure.ServerInformation si = ApplicationIntegration.ServerConfigure.Requests.GetServerInformation();
                IPAddress ip = MixLogic.Utility.GetIPAddressList(si.ServerName_or_IPAddress).Find(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                UserData.SQLNetLayer.SetupHandlers(ip, si.PortNumber);
                // Commit goes through the network handlers set up just above, so the save is made
                // by the service.
                UserData.Manager.Job job = new UserData.Manager.Job { RepairOrderNumber = repairOrder, CreateDate = DateTime.Now, Status = "Open" };
                job.Commit();
                // JobId is nullable and is read only after Commit.
                return job.JobId.Value;
            }
        }
    }
}

/*
 * Puts an .env file in a temporary ems folder together with a lock file naming another station,
 * starts a loopback listener, runs the Sender constructor against it and expects a processed count
 * of zero. The folder and listener are removed afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace BackEnd.Tests
{
    public class SenderTests
    {
        [Fact]
        public void Env_file_locked_by_another_station_is_not_sent_by_the_raw_hash_pass()
        {
            // A random folder name keeps runs from sharing files.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string ems = Path.Combine(root, "ems");
            Directory.CreateDirectory(ems);
            File.WriteAllText(Path.Combine(ems, "X.env"), "formula");
            // The lock path is joined with a literal backslash, not Path.Combine.
            string lockDir = string.Format("{0}\\lorretor\\LOCK", ems);
            Directory.CreateDirectory(lockDir);
            File.WriteAllText(Path.Combine(lockDir, "X.env_OTHERSTATION.lorretor.lck"), " ");
            // Port 0 lets the OS choose a free port, which is read back from LocalEndpoint after
            // Start.
            TcpListener receiver = new TcpListener(IPAddress.Loopback, 0);
            receiver.Start();
            try
            {
                int processed;
                new MixLogic.LORRETORLogic.Sender(true, "1", "MixLogic", ems, "127.0.0.1", ((IPEndPoint)receiver.LocalEndpoint).Port, 30, null, out processed, 10, new List<string>());
                Assert.Equal(0, processed);
            }
            finally
            {
                receiver.Stop();
                // The recursive delete also removes the lock folder and lock file.
                Directory.Delete(root, true);
            }
        }
    }
}

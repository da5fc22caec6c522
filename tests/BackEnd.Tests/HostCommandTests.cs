using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The host programs' command lines (`<exe> cmd <handler> <verb> ...`), run as ScaleQueue.exe and
    /// scheduled jobs run them: the built program in a work folder whose ConfigurationFolder.ini names
    /// a fresh home, so Program's own dispatch reads the arguments.
    /// </summary>
    [Collection("MixLogic start")]
    public class HostCommandTests
    {
        static readonly string Root = FindRoot();

        static string FindRoot()
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            return root.FullName;
        }

        // A work folder with the paint database and a ConfigurationFolder.ini naming a fresh home.
        static string NewWork(out string home)
        {
            home = Path.Combine(Path.GetTempPath(), "host-" + Path.GetRandomFileName());
            string work = Path.Combine(home, "work");
            Directory.CreateDirectory(work);
            File.Copy(Path.Combine(Root, "bin", "MixLogic", "MX.db"), Path.Combine(work, "MX.db"));
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
            return work;
        }

        static ProcessStartInfo Mono(string work, string exe, string arguments)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, WorkingDirectory = work };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return info;
        }

        static void Run(string work, string exe, string arguments)
        {
            using (Process p = Process.Start(Mono(work, exe, arguments)))
                Assert.True(p.WaitForExit(120000), exe + " " + arguments + " did not end");
        }

        static readonly string MixLogicExe = Path.Combine(Root, "bin", "MixLogic", "MixLogic.exe");

        // MixLogic's user database in the home, with an open job and its unmixed formula.
        static int OpenJobWithUnmixedFormula(string home, out int mixId)
        {
            string folder = Path.Combine(home, "MX", "MixLogic", "UserData");
            Directory.CreateDirectory(folder);
            string database = Path.Combine(folder, "MXUserDataV12.db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), database);
            UserData.SQLiteServerLayer.SetupHandlers(database);
            try
            {
                var job = new UserData.Manager.Job { RepairOrderNumber = "RO-7", Status = "Open", JobDescription = "Civic" };
                var mix = new UserData.Manager.Mix { ColorDescription = "Crystal Black", ColorBookNumber = "NH731P", FormulaCode = "BC", MixAmount = 0.5m };
                mix.MixIngredients.Add(new UserData.Manager.MixIngredient
                {
                    Sequence = 0,
                    TargetGrams = 80.5m,
                    Ingredient = new UserData.Manager.Ingredient { ProductNumber = "T100", Density = 1.2m },
                    Product = new UserData.Manager.Product { ProductNumber = "T100", ProductDescription = "Black", GramPrice = 0.05m },
                });
                job.Mixs.Add(mix);
                job.Commit();
                mixId = mix.MixId.Value;
                return job.JobId.Value;
            }
            finally
            {
                UserData.SQLiteServerLayer.CloseConnections();
            }
        }

        [Fact]
        public void MixLogic_exe_answers_the_jobs_and_jobmixes_verbs_without_its_window()
        {
            string home;
            string work = NewWork(out home);
            int mixId;
            int jobId = OpenJobWithUnmixedFormula(home, out mixId);

            Run(work, MixLogicExe, "cmd mixlogic jobs \"" + Path.Combine(home, "jobs.txt") + "\"");
            Run(work, MixLogicExe, "cmd mixlogic jobmixes \"" + Path.Combine(home, "mixes.txt") + "\" " + jobId);

            Assert.Equal(new[] { jobId + "\tRO-7\tCivic\t\t\t" }, File.ReadAllLines(Path.Combine(home, "jobs.txt")));
            string[] mixes = File.ReadAllLines(Path.Combine(home, "mixes.txt"));
            Assert.Equal("formula\t" + mixId + "\tCrystal Black\tNH731P\tBC", mixes[0]);
            Assert.Equal(new[] { "ingredient", "T100", "80.5", "0" }, mixes[1].Split('\t').Where((c, i) => i != 2).Take(4));
        }
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void ScaleQueue_with_MixLogic_exe_as_host_sends_the_open_jobs_unmixed_formula_to_the_PMA_NET_scale()
        {
            string home;
            string work = NewWork(out home);
            int mixId;
            OpenJobWithUnmixedFormula(home, out mixId);
            string mixing = Path.Combine(home, "mixing");
            Directory.CreateDirectory(mixing);
            using (var scale = new PMA.NET.PmaNetServer(FreePort()))
            {
                // Started as MixLogic's StartPMANetScale starts it: host, mixing folder, brand, port, model, brand configuration.
                Process queue = Process.Start(Mono(work, Path.Combine(Root, "bin", "MixLogic", "ScaleQueue.exe"),
                    "\"" + MixLogicExe + "\" \"" + mixing + "\" IxvaDor \"" + scale.Url + "\" PMA.NET NotSpecified"));
                try
                {
                    var jobs = new TALVITOR.BraviTra.Ws.JobHelper(scale.Url);
                    for (int i = 0; i < 600 && !jobs.GetJobsList().Any(); i++)
                        Thread.Sleep(100);
                    Assert.Equal(mixId.ToString(), jobs.GetJobsList().Single().Id);
                }
                finally { queue.Kill(); queue.WaitForExit(); }
            }
        }
    }
}

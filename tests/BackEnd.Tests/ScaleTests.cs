using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PMA.NET;
using TALVITOR.BraviTra.Ws;
using Xunit;

namespace BackEnd.Tests
{
    public class ScaleTests
    {
        // The host ScaleQueue.exe runs its verbs through (`cmd mixlogic <verb> <file> [jobId]`): job 12 with one
        // unmixed formula 501; mixcomplete keeps the report. Backslashes map to '/' as MONO_IOMAP does for a Mono host.
        const string Host = "#!/bin/bash\nf=${4//\\\\//}\ncase \"$3\" in\n" +
            " jobs) printf '12\\tRO-7\\tCivic\\tSmith\\tNH731P\\tCrystal Black\\n' > \"$f\";;\n" +
            " jobmixesnewscale) printf 'formula\\t501\\tCrystal Black\\tNH731P\\tBC\\t1.5\\tNH731P\\tL\\ningredient\\t100\\tBlack\\t80.5\\t0\\t78.9\\t82.1\\ningredient\\t200\\tWhite\\t20\\t0\\t19.6\\t20.4\\n' > \"$f\";;\n" +
            " jobmixes) printf 'formula\\t501\\tCrystal Black\\tNH731P\\tBC\\ningredient\\t100\\tBlack\\t80.5\\t0\\t78.9\\t82.1\\ningredient\\t200\\tWhite\\t20\\t0\\t19.6\\t20.4\\n' > \"$f\";;\n" +
            " mixcomplete) cp \"$f\" \"$(dirname \"$0\")/mixcomplete.txt\";;\nesac\n";

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string WriteHost()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "host.sh"), Host);
            Process.Start("chmod", "+x " + Path.Combine(dir, "host.sh")).WaitForExit();
            return dir;
        }

        // Started as MixLogic starts it: host, work folder, title, "http://<Params>/" or "COM<Params>", Model, BrandConfiguration.
        static Process StartScaleQueue(string dir, string port, string model = "PMA.NET")
        {
            var info = new ProcessStartInfo("mono", $"ScaleQueue.exe \"{dir}/host.sh\" \"{dir}\" SelreVex \"{port}\" {model} SelreVex")
            { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done());
        }

        [Fact]
        public void ScaleQueueSendsUnmixedFormulasAndReportsWhatThePmaNetScalePoured()
        {
            string dir = WriteHost();
            using (var scale = new PmaNetServer(FreePort()))
            {
                var jobs = new JobHelper(scale.Url);
                Process queue = StartScaleQueue(dir, scale.Url);
                try { WaitFor(() => jobs.GetJobsList().Any(j => j.Id == "501")); }
                finally { queue.Kill(); queue.WaitForExit(); }

                // Poured a day and more ago: reported to the host, then deleted from the scale.
                var pour = "{\"Id\":\"501\",\"Comp\":[{\"C\":\"100\",\"W\":81.2}],\"Stop\":\"" + DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
                using (var web = new WebClient())
                    Assert.Contains("OK", web.UploadString(scale.Url + "Complete", pour));
                queue = StartScaleQueue(dir, scale.Url);
                try { WaitFor(() => File.Exists(Path.Combine(dir, "mixcomplete.txt")) && new ResultHelper(scale.Url).GetResultsList().Count == 0); }
                finally { queue.Kill(); queue.WaitForExit(); }

                string[] report = File.ReadAllLines(Path.Combine(dir, "mixcomplete.txt"));
                Assert.Equal(new[] { "501", "100\t81.2\t80.5", "200\t20.0\t20" }, report);
            }
        }

        [Fact]
        public void SendJobQueuesTheFormulaAndDeleteJobRemovesIt()
        {
            string dir = WriteHost();
            using (var scale = new PmaNetServer(FreePort()))
            {
                var job = new ScaleBusiness.Job { JobId = "12", RepairOrderNumber = "RO-7" };
                TALVITOR.ScaleQueue.NewScaleQueueController.SendJob(scale.Url, job, dir + "/host.sh", dir);
                Assert.Equal(new[] { "501" }, new JobHelper(scale.Url).GetJobsList().Select(j => j.Id));

                TALVITOR.ScaleQueue.NewScaleQueueController.DeleteJob(scale.Url, "501");
                Assert.Empty(new JobHelper(scale.Url).GetJobsList());
            }
        }

        // Runs ScaleQueue.exe on a terminal stand-in port whose operator does what the script says; returns the report.
        static string[] Walk(string port, string model, string script)
        {
            string dir = WriteHost();
            string terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, port);
            File.WriteAllText(terminal + ".in", script);
            File.Delete(terminal + ".out");
            Process queue = StartScaleQueue(dir, port, model);
            try { WaitFor(() => File.Exists(Path.Combine(dir, "mixcomplete.txt"))); }
            finally { queue.Kill(); queue.WaitForExit(); File.Delete(terminal + ".in"); }
            return File.ReadAllLines(Path.Combine(dir, "mixcomplete.txt"));
        }

        [Fact]
        public void ScaleQueueWalksAJobThroughTheGraphicTerminalAndReportsThePouredGrams()
        {
            // The operator: past the splash, down to job 12, Enter on it, on its formula, on "Clear scale"; a 50 g can,
            // Enter; per ingredient Enter on the prompt, then pour and Enter; Enter on "Mix is Complete" ("key 0": the
            // reads that only discard a key).
            string[] report = Walk("COM9", "PMA.NET", "key 0\nkey 124\nkey 119\nkey 119\nkey 119\npour 50\nkey 119\n" +
                "key 119\nkey 0\npour 80.4\nkey 119\nkey 119\nkey 0\npour 20\nkey 119\nkey 119\n");
            Assert.Equal(new[] { "501", "100\t80.4\t80.5", "200\t20.0\t20" }, report);
        }

        [Fact]
        public void AnOverpourAcceptedForRecalculationScalesTheRestOfTheFormula()
        {
            // 96.6 g of the 80.5 g black (upper tolerance 82.1), "Yes" to recalculate: the factor 1.2 makes the white 24 g.
            string[] report = Walk("COM7", "PMA.NET", "key 0\nkey 124\nkey 119\nkey 119\nkey 119\npour 50\nkey 119\n" +
                "key 119\nkey 0\npour 96.6\nkey 119\nkey 124\nkey 119\nkey 119\nkey 0\npour 24\nkey 119\nkey 119\n");
            Assert.Equal(new[] { "501", "100\t96.6\t96.60", "200\t24.0\t24.0" }, report);
        }

        [Fact]
        public void BothTerminalCommandSetsReadAndPresetWeightsUnderACommaCulture()
        {
            // The terminal speaks with a point: 80.4 g poured, a 20.5 g preset, the true weight read back as the
            // ScaleQueue controllers do before presetting the next target.
            string terminal = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "COM10");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                File.WriteAllText(terminal + ".in", "pour 80.4\n");
                var text = new ScaleManager.TextCommandLib();
                text.Open(terminal);
                text.ReadKeyCode(1);
                text.PresetWeight(20.5M);
                Assert.Equal(80.4M, text.TrueWeight());
                text.Close();

                var graphic = new ScaleManager.CommandLib();
                graphic.Open(terminal);
                graphic.ReadKeyCode(1);
                graphic.PresetWeight(20.5M);
                Assert.Equal(80.4M, graphic.TrueWeight());
                graphic.Close();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(terminal + ".in");
                File.Delete(terminal + ".out");
            }
        }

        [Fact]
        public void ScaleQueueWalksAJobThroughTheTextTerminal()
        {
            // "textonly" (by hand only): job 12 is preselected; Enter on it, its formula, "Clear", a 50 g can; per
            // ingredient Enter on the prompt, pour, Enter; Enter on "Mix Done".
            string[] report = Walk("COM8", "textonly", "key 0\nkey 119\nkey 119\nkey 119\npour 50\nkey 119\n" +
                "key 119\npour 80.4\nkey 119\nkey 119\npour 20\nkey 119\nkey 119\n");
            Assert.Equal(new[] { "501", "100\t80.4\t80.5", "200\t20.0\t20" }, report);
        }
    }
}

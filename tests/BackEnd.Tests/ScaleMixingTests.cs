using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace BackEnd.Tests
{
    public class ScaleMixingTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        // The formula as MixLogic's MixFormula writes it: 12 tab-separated fields per ingredient.
        const string Formula =
            "T100\tWhite\tT100 White\t100.0\t0.0\t98.0\t102.0\t100\t1.2\tIn Process\tFalse\t0.01\n" +
            "T200\tBlack\tT200 Black\t50.0\t0.0\t49.0\t51.0\t50\t1.1\tIn Process\tFalse\t0.02\n";

        /// <summary>
        /// Runs ScaleMixing.exe with MixLogic's arguments on a Mettler ("Panda") stand-in at COM<paramref name="port"/>;
        /// each step waits for a text on the scale's display, then does what the operator does. Returns the exit code
        /// and the file as the program left it.
        /// </summary>
        static (int, string[]) Weigh(int port, params (string display, string action)[] steps)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(file, Formula);
            var shown = new List<string>();
            var scale = new ProcessStartInfo(Path.Combine(Bin, "serialscale"), "mettler COM" + port)
            { UseShellExecute = false, WorkingDirectory = Bin, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (Process device = Process.Start(scale))
            {
                device.OutputDataReceived += (s, e) => { lock (shown) if (e.Data != null) shown.Add(e.Data); };
                device.BeginOutputReadLine();
                WaitFor(() => shown.Contains("ready COM" + port));

                var info = new ProcessStartInfo("mono", $"ScaleMixing.exe \"Scale.Mettler\" \"Panda BBA\" \"Serial\" \"{port}\" \"7500\" \"English\" \"{file}\" \"NotSpecified\" \"NotSpecified\"")
                { UseShellExecute = false, WorkingDirectory = Bin };
                info.EnvironmentVariables["MONO_IOMAP"] = "all";
                info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Bin, "libptyshim.so");
                using (Process mixing = Process.Start(info))
                {
                    try
                    {
                        int seen = 0;
                        foreach (var step in steps)
                        {
                            WaitFor(() => { lock (shown) return shown.FindIndex(seen, l => l == "display \"" + step.display + "\"") >= 0; });
                            lock (shown) seen = shown.FindIndex(seen, l => l == "display \"" + step.display + "\"") + 1;
                            device.StandardInput.WriteLine(step.action.Replace(";", "\n"));
                            device.StandardInput.Flush();
                        }
                        Assert.True(mixing.WaitForExit(30000));
                    }
                    finally
                    {
                        if (!mixing.HasExited) mixing.Kill();
                        device.StandardInput.Close();
                        device.WaitForExit(5000);
                    }
                    return (mixing.ExitCode, File.ReadAllLines(file));
                }
            }
        }

        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done());
        }

        [Fact]
        public void EachTonerIsPouredOnTheScaleAndTheResultsAreWrittenBack()
        {
            // Tare key on the can; each toner's remaining weight is set as the scale's target, poured, and Next pressed.
            var (exit, results) = Weigh(21,
                ("PRESS TARE", "key 7"),
                ("T100/100.0g", "pour 100.5;key 7"),
                ("T200/50.0g", "pour 50;key 7"));

            Assert.Equal(0, exit);
            Assert.Equal(new[] { "", "T100\t100.0\t100.5\tMixed", "T200\t50.0\t50.0\tMixed" }, results);
        }

        [Fact]
        public void AnOverpourCancelledOnTheScaleCancelsTheMix()
        {
            // 110 g of 100 (upper tolerance 102): the scale offers cancel, continue or recalculate; cancel (key 6).
            // The toner not reached is still "In Process", so it is written back graded as an underpour.
            var (exit, results) = Weigh(22,
                ("PRESS TARE", "key 7"),
                ("T100/100.0g", "pour 110;key 7"),
                ("ENTER-RECALC", "key 6"));

            Assert.Equal(0, exit);
            Assert.Equal(new[] { "Cancel Mix", "T100\t100.0\t110.0\tCancelled", "T200\t50.0\t0.0\tUnderpour" }, results);
        }
    }
}

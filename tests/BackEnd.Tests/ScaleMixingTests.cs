using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace BackEnd.Tests
{
    public class ScaleMixingTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The Mettler stand-in (serialscale) at COM<n>, or the Gibertini one: what its display shows, and the operator's hands.</summary>
        internal sealed class Mettler : IDisposable
        {
            readonly Process device;
            readonly List<string> shown = new List<string>();
            int seen;

            public Mettler(int port, string model = "mettler")
            {
                device = Process.Start(new ProcessStartInfo(Path.Combine(Bin, "serialscale"), model + " COM" + port)
                { UseShellExecute = false, WorkingDirectory = Bin, RedirectStandardInput = true, RedirectStandardOutput = true });
                device.OutputDataReceived += (s, e) => { lock (shown) if (e.Data != null) shown.Add(e.Data); };
                device.BeginOutputReadLine();
                WaitFor(() => { lock (shown) return shown.Contains("ready COM" + port); });
            }

            /// <summary>Waits until the scale shows text (after what was waited for last), then does the actions.</summary>
            public void Shows(string text, params string[] actions)
            {
                When("display \"" + text + "\"", actions);
            }

            /// <summary>Waits until the program has read this weight from the scale, then does the actions.</summary>
            public void Weighs(string grams, params string[] actions)
            {
                When("weight " + grams, actions);
            }

            void When(string line, string[] actions)
            {
                try { WaitFor(() => { lock (shown) return shown.IndexOf(line, seen) >= 0; }); }
                catch (Exception) { lock (shown) throw new Exception("waited for " + line + "; the scale showed: " + string.Join(" | ", shown)); }
                lock (shown) seen = shown.IndexOf(line, seen) + 1;
                Does(actions);
            }

            /// <summary>Does the actions now.</summary>
            public void Does(params string[] actions)
            {
                foreach (string action in actions)
                    device.StandardInput.WriteLine(action);
                device.StandardInput.Flush();
            }

            public void Dispose()
            {
                device.StandardInput.Close();
                if (!device.WaitForExit(5000)) device.Kill();
                device.Dispose();
            }
        }

        // Started as MixLogic starts them, with the shim that lets Mono's SerialPort open the stand-in's terminal.
        static Process Start(string program, string arguments)
        {
            var info = new ProcessStartInfo("mono", program + " " + arguments) { UseShellExecute = false, WorkingDirectory = Bin };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Bin, "libptyshim.so");
            return Process.Start(info);
        }

        // Does the steps, then waits for the program to end; a program still running after a failed step is ended too.
        static int Finish(Process program, Action steps)
        {
            try { steps(); Assert.True(program.WaitForExit(30000)); }
            finally { if (!program.HasExited) program.Kill(); }
            return program.ExitCode;
        }

        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done());
        }

        static string TempFile(string text)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(file, text);
            return file;
        }

        // The formula as MixLogic's MixFormula writes it: 12 tab-separated fields per ingredient.
        const string Formula =
            "T100\tWhite\tT100 White\t100.0\t0.0\t98.0\t102.0\t100\t1.2\tIn Process\tFalse\t0.01\n" +
            "T200\tBlack\tT200 Black\t50.0\t0.0\t49.0\t51.0\t50\t1.1\tIn Process\tFalse\t0.02\n";

        static Process StartScaleMixing(int port, string file)
        {
            return Start("ScaleMixing.exe", $"\"Scale.Mettler\" \"Panda BBA\" \"Serial\" \"{port}\" \"7500\" \"English\" \"{file}\" \"NotSpecified\" \"NotSpecified\"");
        }

        [Fact]
        public void EachTonerIsPouredOnTheScaleAndTheResultsAreWrittenBack()
        {
            string file = TempFile(Formula);
            using (var scale = new Mettler(21))
            {
                // Tare key on the can; each toner's remaining weight is set as the scale's target, poured, and Next pressed.
                Assert.Equal(0, Finish(StartScaleMixing(21, file), () =>
                {
                    scale.Shows("PRESS TARE", "key 7");
                    scale.Shows("T100/100.0g", "pour 100.5");
                    scale.Weighs("0.5", "key 7");
                    scale.Shows("T200/50.0g", "pour 50");
                    scale.Weighs("0.0", "key 7");
                }));
            }
            Assert.Equal(new[] { "", "T100\t100.0\t100.5\tMixed", "T200\t50.0\t50.0\tMixed" }, File.ReadAllLines(file));
        }

        [Fact]
        public void AnOverpourCancelledOnTheScaleCancelsTheMix()
        {
            string file = TempFile(Formula);
            using (var scale = new Mettler(22))
            {
                // 110 g of 100 (upper tolerance 102): the scale offers cancel, continue or recalculate; cancel (key 6).
                Assert.Equal(0, Finish(StartScaleMixing(22, file), () =>
                {
                    scale.Shows("PRESS TARE", "key 7");
                    scale.Shows("T100/100.0g", "pour 110");
                    scale.Weighs("10.0", "key 7");
                    scale.Shows("ENTER-RECALC", "key 6");
                }));
            }
            // The toner not reached is still "In Process", so it is written back graded as an underpour.
            Assert.Equal(new[] { "Cancel Mix", "T100\t100.0\t110.0\tCancelled", "T200\t50.0\t0.0\tUnderpour" }, File.ReadAllLines(file));
        }

        [Fact]
        public void TwoGibertiniMixesInARowAreEachPouredOnTheScale()
        {
            using (var scale = new Mettler(27, "gibertini"))
            {
                for (int mix = 0; mix < 2; mix++)
                {
                    string file = TempFile(Formula.Split('\n')[0] + "\n");
                    Assert.Equal(0, Finish(Start("ScaleMixing.exe", $"\"Scale.Gibertini\" \"EU-c\" \"Serial\" \"27\" \"6000\" \"English\" \"{file}\" \"NotSpecified\" \"NotSpecified\""), () =>
                    {
                        // A can on the scale, Continue; once the program has tared it (it reads 0), the toner is poured
                        // and Next pressed; the can is taken off when the program asks.
                        scale.Does("pour 50");
                        Click("Continue");
                        scale.Weighs("0.0", "pour 100");
                        scale.Weighs("100.0");
                        Click("Next");
                        Click("Continue");
                        scale.Does("pour -150");
                    }));
                    Assert.Equal(new[] { "", "T100\t100.0\t100.0\tMixed" }, File.ReadAllLines(file));
                }
            }
        }

        [Fact]
        public void AJobFileThatCannotBeReadEndsTheRunAsFailed()
        {
            // MixLogic applies the job file's results only on exit code 0. The error is shown first, in a message
            // box with no title (so not one Click finds on top).
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.NotEqual(0, Finish(StartScaleMixing(24, missing), () =>
            {
                string ok = null;
                WaitFor(() => (ok = X("xdotool", "search --onlyvisible --name \"^OK$\"").LastOrDefault()) != null);
                X("xdotool", $"mousemove --window {ok} 5 5 click 1");
            }));
        }

        // Clicks the button that shows text (each button is its own X window) in the window on top, as a person would.
        // Xvfb has no window manager, so the window shown last is on top; a button of that name elsewhere on the
        // screen (a window of this test process that it closed but never took off the screen) is not clicked.
        internal static void Click(string text)
        {
            string button = null;
            WaitFor(() =>
            {
                // xdotool lists the windows bottom to top, xwininfo the ids of a window's tree in hex.
                string top = X("xdotool", "search --onlyvisible --maxdepth 1 --name .").LastOrDefault();
                string tree = top == null ? "" : string.Join("\n", X("xwininfo", "-tree -id " + top));
                button = X("xdotool", $"search --onlyvisible --name \"^{text}$\"").LastOrDefault(w => tree.Contains($" 0x{long.Parse(w):x} \""));
                return button != null;
            });
            X("xdotool", $"mousemove --window {button} 5 5 click 1");
        }

        static string[] X(string tool, string arguments)
        {
            using (Process x = Process.Start(new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = x.StandardOutput.ReadToEnd();
                Assert.True(x.WaitForExit(30000));
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void ACustomMixIsWeighedTonerByTonerAndItsGramsAreAddedToTheFile()
        {
            // The paint system's toners as MixLogic's SelectPaintSystem writes them: number, description, both.
            string file = TempFile("T100\tWhite\tT100 White\nT200\tBlack\tT200 Black\n");
            using (var scale = new Mettler(23))
            {
                Assert.Equal(0, Finish(Start("CustomMixing.exe", $"\"Scale.Mettler\" \"Panda\" \"Serial\" \"23\" \"7500\" \"English\" \"{file}\""), () =>
                {
                    // Started once the scale is tared (its message cleared).
                    scale.Shows("Preparing...");
                    scale.Shows("");
                    // Add Toner offers the toners with the first one highlighted; Select starts its tint at once.
                    Click("Add Toner");
                    Click("Select");
                    scale.Shows("T100", "pour 12.5");
                    scale.Weighs("12.5", "key 7");
                    // End Tint clears the scale's message twice (it raises the request, then waits on it) before it returns.
                    scale.Shows(" ");
                    scale.Shows(" ");
                    Click("Save");
                }));
            }
            Assert.Equal(new[] { "T100\tWhite\tT100 White", "T200\tBlack\tT200 Black", "T100\t12.5" }, File.ReadAllLines(file));
        }
    }
}

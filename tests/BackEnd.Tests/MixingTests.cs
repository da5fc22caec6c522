using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Mixing in MixLogic: the mix amount's "Mix now", the scale list, ScaleMixing.exe on a stand-in scale, the
    /// manual mix, and a new custom colour mixed through CustomMixing.exe. MixLogic runs in the test process on a
    /// fresh home; its screens are worked by clicking their buttons as they show.
    /// </summary>
    [Collection("MixLogic start")]
    public class MixingTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        static bool started;

        public MixingTests()
        {
            if (!started)
            {
                ColorSearchTests.StartMixLogic("MixLogic");
                started = true;
            }
            // The scale programs are started from the working folder, as from MixLogic's own folder.
            Environment.CurrentDirectory = Bin;
            Environment.SetEnvironmentVariable("LD_PRELOAD", Path.Combine(Bin, "libptyshim.so"));
            // The tests mix as with a paid subscription (the host decides this before it starts MixLogic); the trial's
            // test sets its own.
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            // Each test sets up its own scale.
            UserData.Manager.Scale.Delete();
        }

        static void AddScale(string model, int port)
        {
            new UserData.Manager.Scale()
            {
                Workstation = ConfigurationSettings.ProgramEnvironment.WorkStationName,
                ScaleDescription = "Counter scale",
                InterfaceClass = "Scale.Mettler",
                Model = model,
                Communications = "Serial",
                Params = port.ToString(),
                MaximumGramWeight = 7500
            }.Commit();
        }

        // A mix of two toners of the sample paint data, as a colour search hands it to the mix amount.
        static UserData.Manager.Mix NewMix()
        {
            var mix = new UserData.Manager.Mix() { ColorDescription = "Test White", PaintSystemNumber = "10", PaintSystemDescription = "Waterborne Basecoat", Status = "Not Mixed", UnitOfMeasure = "Liter", MixAmount = 1 };
            mix.MixIngredients.Add(MixLogic.CrossOver.Data.CreateMixIngredient("T100", "T100", 0, 100m, "US", false, false));
            mix.MixIngredients.Add(MixLogic.CrossOver.Data.CreateMixIngredient("T200", "T200", 1, 50m, "US", false, false));
            return mix;
        }

        /// <summary>The person at the screen: each step waits until a shown screen has a control with that text.</summary>
        sealed class Person : IDisposable
        {
            readonly Queue<KeyValuePair<string, Action<Control>>> steps = new Queue<KeyValuePair<string, Action<Control>>>();
            readonly Control here = new Control();
            readonly Thread looking;
            volatile bool gone;
            Form acted;
            public readonly List<string> Screens = new List<string>();

            public Person()
            {
                IntPtr handle = here.Handle;
                // Every 200 ms the person looks at this test's screens (posted to the test's own thread, whose screens
                // run their loops there; other tests show theirs on their own threads).
                looking = new Thread(() => { while (!gone) { Thread.Sleep(200); if (!gone) here.BeginInvoke(new Action(Look)); } });
                looking.Start();
            }

            void Look()
            {
                List<Form> shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired).ToList();
                foreach (Form form in shown)
                    if (!Screens.Contains(form.GetType().FullName)) Screens.Add(form.GetType().FullName);
                // A step waits until the screen the last one acted on is no longer on top (it may still show while the next opens).
                if (steps.Count == 0 || shown.LastOrDefault() == acted) return;
                // The newest screen first: the one on top.
                Control found = Enumerable.Reverse(shown).Select(f => Find(f, steps.Peek().Key)).FirstOrDefault(c => c != null);
                // Posted, so that the screens it opens (each in its own loop) still get the next steps.
                if (found != null) { acted = found.FindForm(); var step = steps.Dequeue().Value; found.BeginInvoke(new Action(() => step(found))); }
            }

            static Control Find(Control parent, string text)
            {
                foreach (Control c in parent.Controls)
                {
                    if (c.Visible && c.Enabled && c.Text == text) return c;
                    Control inner = Find(c, text);
                    if (inner != null) return inner;
                }
                return null;
            }

            public Person Clicks(string text) { steps.Enqueue(new KeyValuePair<string, Action<Control>>(text, c => ((IButtonControl)c).PerformClick())); return this; }

            public void Dispose() { gone = true; looking.Join(); here.Dispose(); }
        }

        [Fact]
        public void MixNowWeighsEachTonerOnTheScaleAndSavesThePouredGrams()
        {
            AddScale("Panda BBA", 31);
            UserData.Manager.Mix mix = NewMix();
            decimal white = 0, black = 0;
            using (var scale = new ScaleMixingTests.Mettler(31))
            using (var person = new Person().Clicks("Mix Now").Clicks("Start Weighing"))
            {
                // The mix amount sizes the mix first; the scale shows each toner's target, 0.5 g too much of the first is poured.
                AtTheScale("ScaleMixing.exe", () =>
                {
                    scale.Shows("PRESS TARE", "key 7");
                    white = mix.MixIngredients[0].TargetGrams; black = mix.MixIngredients[1].TargetGrams;
                    scale.Shows("T100/" + white.ToString("F1") + "g", "pour " + (white + 0.5m).ToString("F1"));
                    scale.Weighs("0.5", "key 7");
                    scale.Shows("T200/" + black.ToString("F1") + "g", "pour " + black.ToString("F1"));
                    scale.Weighs("0.0", "key 7");
                }, () => new MixLogic.ColorSearch.Controllers.MixAmount().Run_BeforeJob(MixLogic.WorkFlow.ColorSearch, mix));
            }
            UserData.Manager.Mix saved = UserData.Manager.Mix.SelectOne(mix.MixId.Value);
            // Every colourant poured and no ready-to-spray part: colour complete.
            Assert.Equal(UserData.Manager.Mix.eMixStatus.ColorComplete, saved.MixStatus);
            Assert.Equal(new[] { Math.Round(white, 1) + 0.5m, Math.Round(black, 1) }, saved.MixIngredients.OrderBy(i => i.Sequence).Select(i => i.ActualGrams).ToArray());
        }
        [Fact]
        public void AManualMixIsSavedWithTheGramsOfTheManualMixScreen()
        {
            AddScale("Panda BBA", 32);
            UserData.Manager.Mix mix = NewMix();
            // The manual mix screen starts with every toner at its target (a perfect mix); Save keeps it.
            using (var person = new Person().Clicks("Mix Now").Clicks("Manual Mix").Clicks("Save"))
                new MixLogic.ColorSearch.Controllers.MixAmount().Run_BeforeJob(MixLogic.WorkFlow.ColorSearch, mix);
            UserData.Manager.Mix saved = UserData.Manager.Mix.SelectOne(mix.MixId.Value);
            Assert.Equal(UserData.Manager.Mix.eMixStatus.ColorComplete, saved.MixStatus);
            Assert.All(saved.MixIngredients, i => Assert.Equal(Math.Round(i.TargetGrams, 1), Math.Round(i.ActualGrams, 1)));
        }

        [Fact]
        public void InATrialNoScaleIsOfferedAndMixNowMixesByHand()
        {
            AddScale("Panda BBA", 33);
            // The host runs MixLogic as a trial ("Lite" mode).
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            UserData.Manager.Mix mix = NewMix();
            using (var person = new Person().Clicks("Mix Now").Clicks("Save"))
            {
                new MixLogic.ColorSearch.Controllers.MixAmount().Run_BeforeJob(MixLogic.WorkFlow.ColorSearch, mix);
                Assert.Contains("MixLogic.ManualMix.Views.Mix", person.Screens);
                Assert.DoesNotContain("MixLogic.PCMix.Views.SelectScale", person.Screens);
            }
            Assert.Equal(UserData.Manager.Mix.eMixStatus.ColorComplete, UserData.Manager.Mix.SelectOne(mix.MixId.Value).MixStatus);
        }
        [Fact]
        public void AUserWithAPasswordMixesNothingWithoutIt()
        {
            var signedIn = ApplicationIntegration.UserInformation.Requests.GetUserInformation;
            // The host's signed-in user has a password that is always asked for.
            ApplicationIntegration.UserInformation.Requests.GetUserInformation =
                () => new ApplicationIntegration.UserInformation.UserInformation { UserName = "ann", UserPassword = "secret", AlwaysRequirePassword = true };
            try
            {
                UserData.Manager.Mix mix = NewMix();
                // No scale here: Mix now asks for the password first; going back from it leaves the mix unmixed.
                using (var person = new Person().Clicks("Mix Now").Clicks("Back").Clicks("Back"))
                {
                    new MixLogic.ColorSearch.Controllers.MixAmount().Run_BeforeJob(MixLogic.WorkFlow.ColorSearch, mix);
                    Assert.Contains("MixLogic.EnterPassword.Views.Password", person.Screens);
                    Assert.DoesNotContain("MixLogic.ManualMix.Views.Mix", person.Screens);
                }
                Assert.NotEqual(UserData.Manager.Mix.eMixStatus.ColorComplete, mix.MixStatus);
            }
            finally
            {
                ApplicationIntegration.UserInformation.Requests.GetUserInformation = signedIn;
            }
        }

        // The person at the scale does the steps beside MixLogic, which waits for the scale program it started: when a
        // step fails, that program (a child of this process) is ended by its id, so that the test fails instead of hanging.
        static void AtTheScale(string program, Action steps, Action mixLogic)
        {
            Exception failed = null;
            var pouring = new Thread(() =>
            {
                try { steps(); }
                catch (Exception e)
                {
                    failed = e;
                    foreach (int id in HostCommandTests.Children(System.Diagnostics.Process.GetCurrentProcess().Id))
                        try { if (File.ReadAllText("/proc/" + id + "/cmdline").Contains(program)) System.Diagnostics.Process.GetProcessById(id).Kill(); }
                        catch (Exception) { } // it has ended meanwhile
                }
            });
            pouring.Start();
            mixLogic();
            pouring.Join();
            if (failed != null) throw failed;
        }

        [Fact]
        public void ANewCustomColourMixedByWeightIsSavedAsACustomColour()
        {
            AddScale("Panda", 34);
            using (var scale = new ScaleMixingTests.Mettler(34))
            using (var person = new Person().Clicks("Select").Clicks("Select").Clicks("Save"))
            {
                // In CustomMixing.exe: add the first toner of the paint system, pour 12.5 g of it, end its tint, save.
                AtTheScale("CustomMixing.exe", () =>
                {
                    scale.Shows("Preparing...");
                    scale.Shows("");
                    ScaleMixingTests.Click("Add Toner");
                    ScaleMixingTests.Click("Select");
                    scale.Shows("T100", "pour 12.5");
                    scale.Weighs("12.5", "key 7");
                    scale.Shows(" ");
                    scale.Shows(" ");
                    ScaleMixingTests.Click("Save");
                }, () => new MixLogic.CustomMix.Controllers.SelectPaintSystem().Run(MixLogic.WorkFlow.MixNewCustomColor));
            }
            UserData.Manager.CustomColor saved = UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams()).Single();
            UserData.Manager.Mix mix = UserData.Manager.Mix.SelectFirst(ColorDescription: saved.ColorDescription);
            Assert.Equal("T100", mix.MixIngredients.Single().Product.ProductNumber);
            Assert.Equal(12.5m, mix.MixIngredients.Single().ActualGrams);
        }
    }
}

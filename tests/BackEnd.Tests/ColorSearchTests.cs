/*
 * Drives MixLogic's colour-search flows end to end on a copy of the sample MX.db. Each test starts
 * a controller or launcher inside Drive, which watches from a second thread for each expected
 * screen and posts that step to the screen's own thread. The test then checks what the steps read
 * off the screens' binding sources, or what was stored in the user database. The constructor
 * starts the program in fresh folders, and Dispose restores the trial flag and the working folder.
 * Some tests point the data layer at an altered copy of MX.db through OpenSampleWith. The
 * collection attribute keeps these tests from running at the same time as the custom colour tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRANEBEX;
using Xunit;
using CS = MixLogic.ColorSearch;

namespace BackEnd.Tests
{
    /// <summary>
    /// MixLogic's colour search on the sample MX.db, through its controllers and their real
    /// screens: each step waits until its screen is on top, then sends the action its buttons send.
    /// </summary>
    [Collection("MixLogic start")]
    public class ColorSearchTests : IDisposable
    {
        /// <summary>
        /// Captured at construction, before StartMixLogic changes the working folder, so that
        /// Dispose can put it back.
        /// </summary>
        readonly string oldDirectory = Environment.CurrentDirectory;

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test begins from a
        /// newly started program in new folders.
        /// </summary>
        public ColorSearchTests()
        {
            StartMixLogic("MixLogic");
        }

        /// <summary>
        /// Starts MixLogic as the program does, in a fresh working folder that holds MX.db and whose
        /// settings folder is a fresh home; before runs once the settings are set. Returns the home.
        /// </summary>
        internal static string StartMixLogic(string program, Action<string> before = null)
        {
            // Climbs from the test binaries' folder to the folder holding BackEnd.sln, because the
            // sample databases are taken from bin/MixLogic under that folder.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            // A random name under the temp folder gives each start its own home, and the working
            // folder is a child of that home.
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string work = Path.Combine(home, "work");
            Directory.CreateDirectory(work);
            // The test works on a copy, so whatever it writes to MX.db never reaches the shipped
            // sample.
            File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MX.db"), Path.Combine(work, "MX.db"));
            // The ini file holds only the home path. It is written before ConfigureSettings runs,
            // so the settings folder that call sets up is the new home and not one shared between
            // runs.
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
            string template = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MXUserData.db");
            // The user database template is looked for beside the running executable and copied
            // there only when missing, so later starts in the same process skip the copy.
            if (!File.Exists(template)) File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MXUserData.db"), template);
            // This must come before the two calls below, so that they find the ini file and MX.db
            // just placed in the working folder.
            Environment.CurrentDirectory = work;
            ConfigurationSettings.FilesAndFolders.ConfigureSettings(program, null, null, null);
            // The hook sees settings that are already configured, before InitializeMixLogic runs,
            // so a caller can place or change files in home first.
            before?.Invoke(home);
            MixLogic.Program.InitializeMixLogic(false);
            return home;
        }

        /// <summary>
        /// IsTrialVersion is static. Without this reset, a test that sets it to false would leave
        /// the next test running with that value. The working folder is restored for the same
        /// reason.
        /// </summary>
        public void Dispose()
        {
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            Environment.CurrentDirectory = oldDirectory;
        }

        internal static void Act(BaseScreen screen, int actionId)
        {
            // ActionNotify(int) is not public, so reflection calls it with the id a screen's
            // button would send. It must run on the screen's thread, which is why steps call it
            // from inside the delegate Drive posts.
            typeof(BaseScreen).GetMethod("ActionNotify", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int) }, null)
                .Invoke(screen, new object[] { actionId });
        }

        /// <summary>
        /// Runs start() while a watcher thread works through the steps: each step waits until its
        /// screen is the top visible one, and its action is posted to that screen's thread (the
        /// controllers' modal loops run it; a step may open the next screen inside it). Screens
        /// still open after 60 s are closed, top first (one under a dialog closes once that has), so
        /// a stuck flow fails instead of hanging.
        /// </summary>
        internal static List<Type> Drive(Action start, params Tuple<Type, Action<BaseScreen>>[] steps)
        {
            // Types of the screens the steps ran on, in order.
            // The_configured_search_form_searches_too compares this list with the path it expects.
            var seen = new List<Type>();
            // Exceptions thrown by steps are caught on the UI thread and collected here, so the
            // assertion below reports them instead of having them thrown inside the screen's
            // message loop.
            var failures = new List<Exception>();
            // Steps are taken front to back. A step is taken only when its screen type is on top,
            // so later steps wait until the flow reaches them.
            var queue = new Queue<Tuple<Type, Action<BaseScreen>>>(steps);
            // The test thread sets done to stop the watcher; stuck records that the 60 s limit was
            // reached.
            bool done = false, stuck = false;
            var watcher = new System.Threading.Thread(() =>
            {
                // The limit counts from the start of the whole flow, not from the last step, so a
                // flow through many screens gets 60 s in total.
                DateTime begun = DateTime.Now;
                while (!done)
                {
                    System.Threading.Thread.Sleep(100);
                    List<BaseScreen> open;
                    // OpenForms can change while a screen opens or closes on the UI thread, and
                    // enumerating it then throws InvalidOperationException. That poll is skipped
                    // and tried again 100 ms later.
                    try { open = Application.OpenForms.Cast<Form>().OfType<BaseScreen>().Where(f => !f.IsDisposed).ToList(); }
                    catch (InvalidOperationException) { continue; }
                    if (DateTime.Now - begun > TimeSpan.FromSeconds(60))
                    {
                        stuck = true;
                        // Each Close is posted to the form's own thread, newest form first, so a
                        // dialog is closed before the screen under it.
                        foreach (BaseScreen f in Enumerable.Reverse(open)) f.BeginInvoke(new Action(f.Close));
                        return;
                    }
                    // OpenForms lists forms in the order they were opened, so the last visible one
                    // is taken as the screen on top.
                    BaseScreen top = open.LastOrDefault(f => f.Visible);
                    // IsInstanceOfType also accepts a subclass of the step's type. With no match
                    // the loop just polls again, so a screen with no step waiting is left alone
                    // until the time limit.
                    if (top == null || queue.Count == 0 || !queue.Peek().Item1.IsInstanceOfType(top)) continue;
                    seen.Add(top.GetType());
                    var step = queue.Dequeue();
                    // The step is posted, not run here, because this thread may not touch the
                    // controls. BeginInvoke returns at once, so the watcher keeps polling while
                    // the step, or a modal screen it opens, runs.
                    top.BeginInvoke(new Action(() => { try { step.Item2(top); } catch (Exception x) { failures.Add(x); } }));
                }
            }) { IsBackground = true };
            watcher.Start();
            // start() runs on the test thread until the flow ends. The finally stops the watcher
            // whether start() returns or throws, and Join waits for it, so the asserts below see
            // the watcher's final state.
            try { start(); }
            finally { done = true; watcher.Join(); }
            Assert.Empty(failures);
            // A step left in the queue means its screen never came to the top.
            Assert.Empty(queue);
            Assert.False(stuck, "screens were still open after 60 s");
            return seen;
        }

        /// <summary>
        /// Pairs a screen type with what to do on it. The screen is handed to the action as a
        /// BaseScreen.
        /// </summary>
        internal static Tuple<Type, Action<BaseScreen>> On<T>(Action<BaseScreen> act) { return Tuple.Create(typeof(T), act); }
        internal static Tuple<Type, Action<BaseScreen>> On<T>(int actionId) { return On<T>(s => Act(s, actionId)); }

        /// <summary>
        /// Every search begins with the Search action on the search view chosen by
        /// ConfigurationSettings.WorkFlow.SearchFormToUse, and the caller's steps follow it.
        /// </summary>
        static void Search(string make, string code, params Tuple<Type, Action<BaseScreen>>[] steps)
        {
            var criteria = new CS.Models.SearchForm { Manufacturer = make, OwnerColorCode = code };
            Drive(() => new CS.Controllers.SearchForm().Run(MixLogic.WorkFlow.ColorSearch, criteria, ConfigurationSettings.WorkFlow.SearchFormToUse),
                new[] { On<CS.Views.SearchForm>(CS.Actions.SearchForm.Search) }.Concat(steps).ToArray());
        }

        static List<CS.Models.MixAmount.Ingredient> Rows(BaseScreen mixAmount)
        {
            // The Mix Amount screen's ingredient rows come from its second binding source, whose
            // data source keeps the rows in Items.
            return ((CS.Models.MixAmount.Ingredient)mixAmount.BindingSource2.DataSource).Items;
        }

        // Sample formula H2001: T200 58 %, T400 2 %, T900 40 % by weight. Its first RTS ratio: 10
        // parts colour to 1 part R700 reducer by volume, and A710 additive at 5 % of colour and reducer.
        static readonly Dictionary<string, decimal> H2001 = new Dictionary<string, decimal> { { "T200", 58m }, { "T400", 2m }, { "T900", 40m } };

        [Fact]
        public void Make_and_code_lead_through_variants_and_a_ratio_to_grams_of_the_chosen_amount()
        {
            // The trial flag is turned off for this test only; Dispose sets it back to true.
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            Dictionary<string, decimal> grams = null, density = null;
            int variants = 0;
            // Worked example: with the first ratio, colour c litres takes 0.1c of reducer and 0.05
            // × 1.1c = 0.055c of additive. So 1.155c = 0.5 L, giving c ≈ 0.4329 L, R700 ≈ 0.0433 L
            // and A710 ≈ 0.0238 L.
            Search("HONDA", "NH731P",
                On<CS.Views.Variants>(s => { variants = ((CS.Models.Variants)s.BindingSource1.DataSource).Items.Count; Act(s, CS.Actions.Variants.Select); }),
                On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                On<CS.Views.MixAmount>(s =>
                {
                    var amount = (CS.Models.MixAmount.Amount)s.BindingSource1.DataSource;
                    amount.UnitOfMeasure = "Liter";
                    amount.Units = 0.5m;
                    // The rows are read only after UOMChanged, which the test relies on to turn
                    // 0.5 litres into gram amounts.
                    Act(s, CS.Actions.MixAmount.UOMChanged);
                    grams = Rows(s).ToDictionary(r => r.OriginalIngredient.Ingredient.ProductNumber, r => r.Grams);
                    density = Rows(s).ToDictionary(r => r.OriginalIngredient.Ingredient.ProductNumber, r => r.Density);
                    Act(s, -1);
                }));

            Assert.Equal(2, variants);
            // Colour weight counts the three toners only. The reducer and additive rows are left
            // out, so the shares below can be compared with the formula's percentages.
            decimal colour = H2001.Keys.Sum(p => grams[p]);
            foreach (var pct in H2001)
                Assert.Equal(pct.Value / 100m, Math.Round(grams[pct.Key] / colour, 4));
            // Grams divided by density × 1000 gives litres when density is in grams per
            // millilitre; for example, 580 g at 1.16 is 0.5 L.
            Func<string, decimal> litres = p => grams[p] / (density[p] * 1000);
            decimal colourLitres = H2001.Keys.Sum(litres);
            Assert.Equal(0.5m, Math.Round(grams.Keys.Sum(litres), 4));
            // By volume the reducer is 1 part to 10 of colour, so 0.1. The additive is measured
            // against colour plus reducer, so 0.05.
            Assert.Equal(0.1m, Math.Round(litres("R700") / colourLitres, 4));
            Assert.Equal(0.05m, Math.Round(litres("A710") / (colourLitres + litres("R700")), 4));
        }

        /// <summary>A click on the Variants screen's card of that formula.</summary>
        internal static void ClickCard(BaseScreen variants, string formulaCode)
        {
            // htImages is private to the Variants view. Its values are the PictureBox cards, each
            // carrying its variant's model in Tag.
            var cards = (System.Collections.Hashtable)typeof(CS.Views.Variants).GetField("htImages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(variants);
            // Single throws when no card, or more than one card, carries that formula code, and
            // that exception fails the step.
            PictureBox card = cards.Values.Cast<PictureBox>().Single(p => ((CS.Models.Variants)p.Tag).FormulaCode == formulaCode);
            // OnClick is protected on Control, so reflection raises the card's Click event as a
            // mouse click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(card, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void A_click_on_a_variants_card_mixes_that_variant()
        {
            List<string> products = null, standard = null;
            Search("HONDA", "NH731P",
                On<CS.Views.Variants>(s => ClickCard(s, "H2001-V1")),
                On<CS.Views.MixAmount>(s => { products = Rows(s).Select(r => r.OriginalIngredient.Ingredient.ProductNumber).ToList(); s.ActionData = 0; Act(s, -2); }),
                // Back on Variants, the other card opens its own variant, not the one chosen before.
                On<CS.Views.Variants>(s => ClickCard(s, "H2001")),
                On<CS.Views.MixAmount>(s => { standard = Rows(s).Select(r => r.OriginalIngredient.Ingredient.ProductNumber).ToList(); Act(s, -1); }));

            // T500 is in the second variant only.
            Assert.Contains("T500", products);
            // The two lists differ only if the second click opened H2001 itself and not the
            // variant picked first.
            Assert.DoesNotContain("T500", standard);
        }

        [Fact]
        public void The_main_window_takes_no_clicks_while_a_screen_runs_over_it()
        {
            bool enabledDuring = true;
            using (var main = new MixLogic.MainForm())
            {
                main.Show();
                // Controls.Find with searchAllChildren finds the button wherever it sits in the
                // window. PerformClick runs the same handler a user's click would, which starts
                // the search flow.
                Drive(() => ((YellowButton)main.Controls.Find("ybColorSearch", true).Single()).PerformClick(),
                    On<CS.Views.SearchForm>(s => { enabledDuring = main.Enabled; Act(s, -1); }));

                Assert.False(enabledDuring);
                // This is checked after Drive returns, once the search screen is gone: the window
                // must be enabled again.
                Assert.True(main.Enabled);
            }
        }

        [Fact]
        public void Create_job_saves_a_job_holding_the_mix_in_the_user_database()
        {
            decimal grams = 0;
            Search("HONDA", "NH731P",
                On<CS.Views.Variants>(CS.Actions.Variants.Select),
                On<CS.Views.MixAmount>(s =>
                {
                    var amount = (CS.Models.MixAmount.Amount)s.BindingSource1.DataSource;
                    amount.Units = 0.25m;
                    Act(s, CS.Actions.MixAmount.UOMChanged);
                    // Summed after UOMChanged, so the total matches the 0.25 units the job should
                    // record.
                    grams = Rows(s).Sum(r => r.Grams);
                    Act(s, CS.Actions.MixAmount.CreateJob);
                }),
                On<MixLogic.Job.Views.SimpleEditJob>(MixLogic.Job.Actions.EditJob.Save),
                // Saved, the job screen stays open for editing (Jobs' part); closing its window ends the flow.
                On<MixLogic.Job.Views.SimpleEditJob>(s => s.Close()));

            // The job with the highest JobId is taken as the one this flow just saved.
            var job = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams()).OrderBy(j => j.JobId).Last();
            var mix = job.Mixs.Single();
            Assert.Equal("H2001", mix.FormulaCode);
            Assert.Equal(0.25m, mix.MixAmount);
            // Both sides are rounded to two places, so the stored target grams only need to agree
            // to the hundredth.
            Assert.Equal(Math.Round(grams, 2), Math.Round(mix.MixIngredients.Sum(i => i.TargetGrams), 2));
        }

        [Fact]
        public void An_unknown_code_shows_the_no_results_screen()
        {
            // The check is Drive's own: the NoResults screen must come to the top for its step to
            // be taken and the queue to empty.
            Search("", "ZZ999", On<CS.Views.NoResults>(-1));
        }

        [Fact]
        public void The_dual_tone_colour_shows_its_accent_colours()
        {
            List<CS.Models.AccentColors> accents = null;
            Search("HONDA", "NH797M",
                On<CS.Views.AccentColors>(s => { accents = ((CS.Models.AccentColors)s.BindingSource1.DataSource).Items; Act(s, -1); }));

            // Single also checks that exactly one accent colour is listed.
            Assert.Equal("H2001", accents.Single().FormulaCode);
        }
        [Fact]
        public void Grey_shades_launcher_leads_from_the_shade_list_to_its_mix()
        {
            Dictionary<string, decimal> grams = null;
            // The owner form is only passed to the launcher and is disposed once the launcher
            // returns.
            Drive(() => { using (var owner = new Form()) MixLogic.Automation.GreyShades(owner); },
                On<MixLogic.GreyShades.Views.SelectColorCode>(MixLogic.GreyShades.Actions.SelectColorCode.Select),
                On<CS.Views.MixAmount>(s =>
                {
                    grams = Rows(s).ToDictionary(r => r.OriginalIngredient.Ingredient.ProductNumber, r => r.Grams);
                    Act(s, -1);
                }));

            // GS901, the first shade: T200 60 %, T900 40 %.
            Assert.Equal(0.6m, Math.Round(grams["T200"] / grams.Values.Sum(), 4));
            Assert.Equal(0.4m, Math.Round(grams["T900"] / grams.Values.Sum(), 4));
        }

        [Fact]
        public void Navigator_launcher_searches_by_the_chosen_colour_chip()
        {
            List<CS.Models.Variants> variants = null;
            Drive(() => { using (var owner = new Form()) MixLogic.Automation.ColorSearch_Navigator(owner); },
                On<CS.Views.CriteriaSelect>(CS.Actions.CriteriaSelect.Select),
                On<CS.Views.Variants>(s => { variants = ((CS.Models.Variants)s.BindingSource1.DataSource).Items; Act(s, -1); }));

            // N-101, the first chip, is the Ford Oxford White with its two variants.
            Assert.Equal(new[] { "F1001", "F1001-V1", "F1001-V2" }, variants.Select(v => v.FormulaCode).OrderBy(c => c));
        }
        [Fact]
        public void Add_to_existing_job_puts_the_mix_into_the_chosen_job()
        {
            Search("HONDA", "NH731P",
                On<CS.Views.Variants>(CS.Actions.Variants.Select),
                On<CS.Views.MixAmount>(CS.Actions.MixAmount.CreateJob),
                On<MixLogic.Job.Views.SimpleEditJob>(MixLogic.Job.Actions.EditJob.Save),
                On<MixLogic.Job.Views.SimpleEditJob>(s => s.Close()));
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            // The largest id is taken as the job the first flow just saved.
            int jobId = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams()).Max(j => j.JobId.Value);

            // No Variants step is given for this search, so a Variants screen here would match no
            // step and the flow would be stopped as stuck after 60 s.
            Search("FORD", "PQ",
                On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                On<CS.Views.MixAmount>(CS.Actions.MixAmount.AddToJob),
                On<MixLogic.Job.Views.SelectJob>(s =>
                {
                    // The first grid found depth-first on the screen is the one holding the jobs.
                    var grid = FindGrids(s).First();
                    // Rows are bound through ObjectView wrappers, so the model and its DatabaseId
                    // are reached through Object.
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((Equin.ApplicationFramework.ObjectView<MixLogic.Job.Models.SelectJob>)r.DataBoundItem).Object.DatabaseId == jobId);
                    // WinForms throws when CurrentCell is set to a hidden cell, so the first
                    // visible cell of the row is used.
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Act(s, MixLogic.Job.Actions.SelectJob.JobSelected);
                }));

            var job = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams()).Single(j => j.JobId == jobId);
            // The job keeps the mix from the first flow and gains the one from this flow; the
            // codes are compared sorted.
            Assert.Equal(new[] { "F1002", "H2001" }, job.Mixs.Select(m => m.FormulaCode).OrderBy(c => c));
        }

        [Fact]
        public void Mix_now_on_a_repair_order_that_exists_puts_the_mix_into_that_job_and_ends_the_flow()
        {
            var existing = new UserData.Manager.Job { RepairOrderNumber = "7731", CreateDate = DateTime.Now, JobStatus = UserData.Manager.Job.eJobStatus.Open };
            // Committed before the flow, so the repair order number typed on the Mix Amount screen
            // matches a job that already exists.
            existing.Commit();
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;

            // Drive fails when the Mix Amount screen is still open (hidden, its status spent) at the end.
            Search("FORD", "PQ",
                On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                On<CS.Views.MixAmount>(s =>
                {
                    ((CS.Models.MixAmount.Amount)s.BindingSource1.DataSource).RepairOrderNumber = "7731";
                    Act(s, CS.Actions.MixAmount.MixNow);
                }),
                On<MessageForm>(s => s.DialogResult = DialogResult.Yes),
                On<MixLogic.Job.Views.SelectJob>(s =>
                {
                    var grid = FindGrids(s).First();
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((Equin.ApplicationFramework.ObjectView<MixLogic.Job.Models.SelectJob>)r.DataBoundItem).Object.DatabaseId == existing.JobId);
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Act(s, MixLogic.Job.Actions.SelectJob.JobSelected);
                }),
                On<MixLogic.ManualMix.Views.Mix>(MixLogic.ManualMix.Actions.Mix.Save));

            // Single: the existing job holds only the mix added through Mix Now.
            Assert.Equal("F1002", UserData.Manager.Job.SelectOne(existing.JobId.Value).Mixs.Single().FormulaCode);
        }

        [Fact]
        public void Change_RTS_goes_back_to_the_ratios_and_remixes_with_the_new_one()
        {
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            var additive = new List<decimal>();
            Action<BaseScreen> share = s =>
            {
                var rows = Rows(s);
                // The share of A710 in the total grams, rounded to two places, is recorded once
                // for each Mix Amount screen.
                additive.Add(Math.Round(rows.Single(r => r.OriginalIngredient.Ingredient.ProductNumber == "A710").Grams / rows.Sum(r => r.Grams), 2));
            };
            Search("FORD", "PQ",
                On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                On<CS.Views.MixAmount>(s => { share(s); Act(s, CS.Actions.MixAmount.ChangeRTS); }),
                On<CS.Views.ColorSearchRatioSelector>(s =>
                {
                    var grid = FindGrids(s).First();
                    // Row 1 is the second ratio in the list, so the remix uses a different ratio
                    // from the one first selected.
                    grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Act(s, CS.Actions.ColorSearchRatioSelector.Select);
                }),
                On<CS.Views.MixAmount>(s => { share(s); Act(s, -1); }));

            // The sample ratio's additive comes at 5 % and at 10 %, in that order.
            Assert.Equal(2, additive.Count);
            // Only the order is checked, not exact values, because grams also depend on each
            // product's density.
            Assert.True(additive[1] > additive[0]);
        }

        /// <summary>Opens a fresh copy of the sample MX.db after running the statements on it.</summary>
        static void OpenSampleWith(params string[] statements)
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            // A random file in the temp folder, so each call works on its own copy and the shipped
            // sample stays unchanged.
            string db = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MX.db"), db);
            // All statements share one connection, so a TEMP table made by the first statement
            // still exists for the later ones. Temp tables go away when the connection closes.
            using (SQLite.SQLiteConnection conn = new SQLite.SQLiteConnection(db))
                foreach (string statement in statements)
                    new SQLite.SQLiteCommand(conn, statement).ExecuteNonQuery();
            // Open connections are closed before the handlers are pointed at the copy, so later
            // queries read the altered database.
            MixLogicData.SQLiteServerLayer.CloseConnections();
            MixLogicData.SQLiteServerLayer.SetupHandlers(db);
        }

        [Fact]
        public void Change_RTS_of_a_saved_mix_that_is_not_XHS_lists_the_BCA_200_ratio()
        {
            // An IxveTec paint system 9 ratio with BCA-200 as its second product.
            OpenSampleWith("CREATE TEMP TABLE r AS SELECT * FROM vwSearchColorRatios",
                "UPDATE r SET BaseRatioNumber = 90, PaintSystemNumber = '9', ProductNumber_02 = 'BCA-200'",
                "INSERT INTO vwSearchColorRatios SELECT * FROM r");
            // This setting is static; the finally below puts it back so later tests are not
            // affected.
            ApplicationIntegration.MixLogix.Settings.IsIxveTec = true;
            try
            {
                int listed = -1;
                var mix = new UserData.Manager.Mix { PaintSystemNumber = "9", PaintSystemDescription = "System 9", Solids = "Normal Solids" };
                Drive(() => new CS.Controllers.ColorSearchRatioSelector().Run(MixLogic.WorkFlow.MakeRTS, mix),
                    On<CS.Views.ColorSearchRatioSelector>(s => { listed = ((CS.Models.ColorSearchRatioSelector)s.BindingSource1.DataSource).Items.Count; Act(s, -1); }));

                Assert.Equal(1, listed);
            }
            finally
            {
                ApplicationIntegration.MixLogix.Settings.IsIxveTec = false;
            }
        }

        [Fact]
        public void Saving_an_edit_of_a_merged_usage_row_whose_model_list_was_cut_saves_every_model()
        {
            // Five more models of the Civic's colour: the merged row shows "ACCORD, CIVIC, ELEMENT, I ...".
            var statements = new List<string> { "CREATE TEMP TABLE u AS SELECT * FROM vwSearchUsageLookup WHERE Model = 'CIVIC'" };
            // Each pass renames every row of u to the next model and inserts them, adding five
            // more copies of the original rows: six models in all.
            foreach (string model in new[] { "ACCORD", "ELEMENT", "INSIGHT", "ODYSSEY", "PILOT" })
                statements.AddRange(new[] { "UPDATE u SET Model = '" + model + "'", "INSERT INTO vwSearchUsageLookup SELECT * FROM u" });
            OpenSampleWith(statements.ToArray());
            // Kept so that the finally can restore the brand the test found.
            var brand = ConfigurationSettings.Configuration.BrandConfiguration;
            ConfigurationSettings.Configuration.BrandConfiguration = ConfigurationSettings.Configuration.eBrandConfiguration.PJAHWX;
            try
            {
                // The matching rows come back merged as one result, which the Single below relies
                // on.
                var found = CS.Data.UsageResults.SearchUsage("HONDA", "NH731P");
                // The static original result is set to the same list that is about to be saved.
                CS.Controllers.UsageResults.originalUsageResult = found;
                found.Single().Notes = "Two coats";
                CS.Data.UsageResults.SaveUsageLookup(found);
            }
            finally
            {
                ConfigurationSettings.Configuration.BrandConfiguration = brand;
            }

            var rows = MixLogicData.Manager.vwSearchUsageLookup.Select(new MixLogicData.Manager.vwSearchUsageLookup.SelectParams { Make = "HONDA", OwnerColorCode = "NH731P" });
            // Six rows: the original model plus the five inserted ones, and each must carry the
            // note.
            Assert.Equal(6, rows.Count);
            Assert.All(rows, r => Assert.Equal("Two coats", r.Notes));
        }

        [Fact]
        public void Save_as_custom_colour_stores_the_mix_formula()
        {
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            Search("FORD", "PQ",
                On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                On<CS.Views.MixAmount>(CS.Actions.MixAmount.CreateCustom),
                On<MixLogic.CustomColor.Views.EditCustomColor>(MixLogic.CustomColor.Actions.EditCustomColor.Save));

            // Contains takes a predicate here, so it passes if any stored custom colour has F1002
            // as its formula number.
            Assert.Contains(UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams()), c => c.FormulaNumber == "F1002");
        }

        [Theory]
        [InlineData(ConfigurationSettings.WorkFlow.SearchForm.EVVATIX, typeof(CS.Views.EVVATIXSearchForm))]
        [InlineData(ConfigurationSettings.WorkFlow.SearchForm.LandaTor, typeof(CS.Views.LandaTorSearchForm))]
        public void The_configured_search_form_searches_too(ConfigurationSettings.WorkFlow.SearchForm which, Type view)
        {
            var criteria = new CS.Models.SearchForm { Manufacturer = "HONDA", OwnerColorCode = "NH731P" };
            var seen = Drive(() => new CS.Controllers.SearchForm().Run(MixLogic.WorkFlow.ColorSearch, criteria, which),
                Tuple.Create<Type, Action<BaseScreen>>(view, s => Act(s, CS.Actions.SearchForm.Search)),
                On<CS.Views.Variants>(-1));

            // seen holds the matched screen types in order, so the configured view must be the
            // first screen matched, followed by Variants.
            Assert.Equal(new[] { view, typeof(CS.Views.Variants) }, seen);
        }

        [Fact]
        public void Manufacturer_launcher_steps_through_year_make_code_and_description()
        {
            List<CS.Models.UsageResults> usages = null;
            Drive(() => { using (var owner = new Form()) MixLogic.Automation.ColorSearch_Manufacturer(owner); },
                On<CS.Views.CriteriaSelect>(CS.Actions.CriteriaSelect.Skip),
                On<CS.Views.CriteriaSelect>(CS.Actions.CriteriaSelect.Select),
                On<CS.Views.CriteriaSelect>(CS.Actions.CriteriaSelect.Skip),
                On<CS.Views.CriteriaSelect>(CS.Actions.CriteriaSelect.Skip),
                On<CS.Views.UsageResultsNormal>(s => { usages = ((CS.Models.UsageResults)s.BindingSource1.DataSource).Items; Act(s, -1); }));

            // The only CriteriaSelect step that sends Select is the second one, so the make chosen
            // is taken to be the first entry Makes() lists.
            string make = CS.Data.CriteriaSelect.Makes()[0].InternalValue;
            Assert.NotEmpty(usages);
            Assert.All(usages, u => Assert.Equal(make, u.Make));
        }

        static IEnumerable<System.Windows.Forms.DataGridView> FindGrids(Control c)
        {
            // The search is depth-first, and a DataGridView's own child controls are not searched.
            return c.Controls.Cast<Control>().SelectMany(x => x is System.Windows.Forms.DataGridView ? new[] { (System.Windows.Forms.DataGridView)x } : FindGrids(x));
        }

    }
}

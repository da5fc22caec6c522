/*
 * Runs the primer and clear flows end to end on copies of the sample databases. xUnit builds a new
 * instance per test, so the constructor makes a fresh home folder and points the static SQLite
 * layers at new copies, and Dispose restores the working directory. Modal flows are driven by
 * Drive: a thread-pool timer finds the newest visible screen of a type it has a step for, marks it
 * done and posts that step to the screen's thread. There Pick selects a grid row and Press clicks
 * a BaseScreen button. Results are then read from the databases or from the captured grams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Primers and clears on the sample MX.db, driven through the program's own controllers: a timer
    /// picks rows and presses Select on each screen the modal renderer shows, as a user would.
    /// </summary>
    [Collection("MixLogic start")]
    public class PrimersClearsTests : IDisposable
    {
        /// <summary>
        /// A fresh home folder with new copies of MX.db and the shipped user database opened
        /// (InitializeMixLogic may run only once in a process), and the user's primer/clear list
        /// synced from MX as the start does.
        /// </summary>
        static void FreshHome()
        {
            // Walks up from the test output folder to the folder holding BackEnd.sln, whose
            // bin/MixLogic folder holds the sample databases.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            // A random temp folder per test, so copies never collide and each test starts from the
            // shipped data.
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            // The ini holds the home folder's own path; it is written, and the current directory
            // moved there, before ConfigureSettings runs.
            File.WriteAllText(Path.Combine(home, "ConfigurationFolder.ini"), home);
            Environment.CurrentDirectory = home;
            ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
            File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MX.db"), Path.Combine(home, "MX.db"));
            File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MXUserData.db"), Path.Combine(home, "MXUserData.db"));
            // The previous test's connections are closed before SetupHandlers repoints each static
            // layer at its new copy.
            MixLogicData.SQLiteServerLayer.CloseConnections();
            MixLogicData.SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MX.db"));
            UserData.SQLiteServerLayer.CloseConnections();
            UserData.SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MXUserData.db"));
            MixLogic.Program.SyncData();
        }

        /// <summary>
        /// A field initializer runs before the constructor body calls FreshHome, so this keeps the
        /// directory from before the test for Dispose to restore.
        /// </summary>
        readonly string oldDirectory = Environment.CurrentDirectory;

        public PrimersClearsTests()
        {
            FreshHome();
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
        }

        /// <summary>
        /// Acts once on each screen that comes up: the step for its type gets the screen and its grid.
        /// </summary>
        static System.Threading.Timer Drive(Dictionary<Type, Action<Form, DataGridView>> steps)
        {
            // Screens that have already been given their step; a screen is acted on only once,
            // even if it is still open on later ticks.
            HashSet<Form> done = new HashSet<Form>();
            // Time of the last step taken, measured against the 30-second limit.
            DateTime last = DateTime.Now;
            // A thread timer: a WinForms timer of this test thread gets no ticks once other tests
            // have used WinForms on their own threads. Each step is posted to its screen's thread.
            return new System.Threading.Timer(state =>
            {
                // Thread-pool timer callbacks can overlap when one runs long; the lock keeps two
                // ticks from taking the same screen.
                lock (done)
                {
                    // Other tests may have screens of their own open at the same time.
                    Form top = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible && !f.IsDisposed && !done.Contains(f) && steps.ContainsKey(f.GetType()));
                    // LastOrDefault takes the most recently opened matching form, which for nested
                    // modal screens is the one on top.
                    if (top == null)
                    {
                        // A screen that never comes: close this test's screens so the test ends and fails.
                        if ((DateTime.Now - last).TotalSeconds > 30)
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => steps.ContainsKey(f.GetType())).Reverse().ToList()) f.BeginInvoke(new Action(f.Dispose));
                        return;
                    }
                    Action<Form, DataGridView> step = steps[top.GetType()];
                    // The screen is marked done and the clock reset before the step is posted, so
                    // the next tick, 200 ms later, does not post it again.
                    done.Add(top);
                    last = DateTime.Now;
                    // BeginInvoke runs the step on the thread that owns the screen; the grid
                    // passed is the first in control order, or null if the screen has none.
                    top.BeginInvoke(new Action(() => step(top, Grids(top).FirstOrDefault())));
                }
            }, null, 200, 200);
        }

        /// <summary>
        /// Depth-first over the control tree, yielding a grid before anything inside it, so
        /// FirstOrDefault gives the first grid in Controls order.
        /// </summary>
        static IEnumerable<DataGridView> Grids(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is DataGridView) yield return (DataGridView)child;
                foreach (DataGridView g in Grids(child)) yield return g;
            }
        }

        static Action<Form, DataGridView> Pick(string property, string value)
        {
            return (form, grid) =>
            {
                // First throws when no row's cell in that column equals the value as text;
                // Convert.ToString turns a null cell into an empty string.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => string.Equals(Convert.ToString(r.Cells[property].Value), value));
                // Moving the current cell selects that row, which the select button then acts on.
                grid.CurrentCell = row.Cells[property];
                Press(form, "TheSaveOrSelectButton");
            };
        }

        /// <summary>
        /// The field is looked up on BaseScreen, where it is declared, because a base class's
        /// private field is not found through the derived screen's type.
        /// </summary>
        static void Press(Form form, string button)
        {
            ((Button)typeof(DRANEBEX.BaseScreen).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
        }

        [Fact]
        public void A_category_a_product_and_a_ratio_give_the_grams_of_each_component()
        {
            // Filled on the MixAmount screen's thread and read here after the flow returns.
            Dictionary<string, decimal> grams = new Dictionary<string, decimal>();
            System.Threading.Timer timer = Drive(new Dictionary<Type, Action<Form, DataGridView>>
            {
                { typeof(MixLogic.PrimersClears.Views.SelectProductCategory), Pick("ProductCategory", "Clears") },
                { typeof(MixLogic.PrimersClears.Views.SelectProduct), Pick("ProductNumber", "C650") },
                { typeof(MixLogic.PrimersClears.Views.PrimerSearchRatioSelector), Pick("Ratio", "4 : 1") },
                { typeof(MixLogic.ColorSearch.Views.MixAmount), (form, grid) =>
                    {
                        // Each row's bound item may be an Ingredient or an ObjectView wrapping
                        // one, so both are tried, and whichever casts is stored under its product
                        // number.
                        foreach (DataGridView g in Grids(form))
                            foreach (DataGridViewRow r in g.Rows)
                                foreach (object item in new[] { r.DataBoundItem, (r.DataBoundItem as Equin.ApplicationFramework.ObjectView<MixLogic.ColorSearch.Models.MixAmount.Ingredient>)?.Object })
                                {
                                    MixLogic.ColorSearch.Models.MixAmount.Ingredient ing = item as MixLogic.ColorSearch.Models.MixAmount.Ingredient;
                                    if (ing != null) grams[ing.OriginalIngredient.Product.ProductNumber] = ing.Grams;
                                }
                        // Home ends the flow, so PrimersClears returns to the test.
                        Press(form, "TheHomeButton");
                    } },
            });
            using (Form owner = new Form())
            {
                // The finally stops the timer even when the flow throws, so no later tick acts on
                // another test's screens.
                try { MixLogic.Automation.PrimersClears(owner); }
                finally { timer.Dispose(); }
            }

            // Sorted so the dictionary's key order does not matter; exactly these two products
            // must be present.
            Assert.Equal(new[] { "C650", "H610" }, grams.Keys.OrderBy(k => k).ToArray());
            // 4 : 1 by volume (densities 1.00 and 1.06 in MX.sql).
            Assert.Equal(4m, Math.Round((grams["C650"] / 1.00m) / (grams["H610"] / 1.06m), 3));
        }

        [Fact]
        public void A_clear_chosen_from_a_job_is_added_to_it()
        {
            // An open job with the next repair order number, handed to the editor as is; its JobId
            // is read back after the run.
            UserData.Manager.Job job = new UserData.Manager.Job
            {
                JobStatus = UserData.Manager.Job.eJobStatus.Open,
                RepairOrderNumber = MixLogic.CrossOver.Data.NextRepairOrderNumber(),
                CreateDate = DateTime.Now
            };
            // ActionNotify is not public, so it is found on BaseScreen by name and int parameter
            // and invoked with the editor's Add Primer / Clear action.
            System.Threading.Timer timer = Drive(new Dictionary<Type, Action<Form, DataGridView>>
            {
                // The editor's Add Primer / Clear, as the controller reads it.
                { typeof(MixLogic.Job.Views.SimpleEditJob), (form, grid) =>
                    typeof(DRANEBEX.BaseScreen).GetMethod("ActionNotify", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(int) }, null)
                        .Invoke(form, new object[] { MixLogic.Job.Actions.EditJob.AddPrimerClear }) },
                { typeof(MixLogic.PrimersClears.Views.SelectProductCategory), Pick("ProductCategory", "Clears") },
                { typeof(MixLogic.PrimersClears.Views.SelectProduct), Pick("ProductNumber", "C600") },
                { typeof(MixLogic.PrimersClears.Views.PrimerSearchRatioSelector), (form, grid) =>
                    {
                        // After the ratio is picked, the job editor is closed through its view
                        // interface; that ends RunEditJob, whose saved result the asserts read.
                        Pick("Ratio", "2 : 1")(form, grid);
                        ((MVC.IView)Application.OpenForms.OfType<MixLogic.Job.Views.SimpleEditJob>().Single()).CloseView();
                    } },
            });
            try { new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.SearchJobs, job); }
            finally { timer.Dispose(); }

            UserData.Manager.Job saved = UserData.Manager.Job.SelectOne((int)job.JobId);
            // Assert.Single checks that the job has exactly one mix and returns it.
            UserData.Manager.Mix mix = Assert.Single(saved.Mixs);
            Assert.True(mix.IsPrimerClear);
            // The array comparison checks the ingredients' order as well as the products.
            Assert.Equal(new[] { "C600", "H610" }, mix.MixIngredients.Select(i => i.Product.ProductNumber).ToArray());
        }
    
        [Fact]
        public void A_product_unticked_on_the_settings_page_leaves_the_list_of_all_products()
        {
            using (Form host = new Form())
            {
                // No modal screen opens here, so no timer is needed; the page sits on a shown form
                // so its controls exist before LoadSettings fills the grid.
                MixLogic.Settings.Views.PrimersClears page = new MixLogic.Settings.Views.PrimersClears();
                host.Controls.Add(page);
                host.Show();
                page.LoadSettings();
                DataGridView grid = Grids(page).Single();
                // Single fails if C650 is missing or listed twice.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colProductNumber"].Value == "C650");
                row.Cells["colSelected"].Value = false;
                // FreshHome gave this test its own database copies, so the unticked product does
                // not carry into other tests.
                page.SaveSettings();
            }

            Assert.False(UserData.Manager.ProductRatioStatus.SelectFirst(ProductNumber: "C650").IsActive);
            List<string> all = MixLogic.PrimersClears.Data.SelectProduct.GetAllProducts().Select(p => p.ProductNumber).ToList();
            Assert.Contains("C600", all);
            Assert.DoesNotContain("C650", all);
        }
    }
}

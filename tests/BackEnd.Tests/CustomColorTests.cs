/*
 * Tests custom colours and custom paint systems through MixLogic's controllers, views and data
 * classes. Each test calls FreshHome, which sets the working folder and points both databases at
 * new copies. The test then runs a flow under Drive or calls the data classes directly, and checks
 * the rows stored in the user database. Drive polls from a timer, posts each step to the newest
 * shown screen of the step's exact type, and fails when a step is never reached or a screen is
 * left shown. Every test restores the working folder in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using CC = MixLogic.CustomColor;
using CPS = MixLogic.ManageCustomPaintSystems;

namespace BackEnd.Tests
{
    /// <summary>
    /// Custom colours and custom paint systems, driven through MixLogic's own controllers and views
    /// on a fresh home folder. Each step waits until a screen of its type is shown, then acts on it
    /// as the user would (fields, then the action its button sends).
    /// </summary>
    [Collection("MixLogic start")]
    public class CustomColorTests
    {
        /// <summary>
        /// Looked up once. ActionNotify(int) is non-public on BaseScreen, so actions are sent
        /// through reflection, with the ids the screens' buttons send.
        /// </summary>
        static readonly MethodInfo actionNotify = typeof(DRANEBEX.BaseScreen).GetMethod("ActionNotify", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int) }, null);

        static void Send(Form view, int action)
        {
            // Must run on the screen's own thread; the steps that call it are posted there by
            // Drive.
            actionNotify.Invoke(view, new object[] { action });
        }

        /// <summary>
        /// Runs the controller while the steps act in order, each once a screen of its type is the
        /// newest one shown; a step not reached, or a screen still shown 30 s after the last step,
        /// closes the screens and fails. The steps
        /// are posted to the screens from a pool thread (a WinForms timer does not tick once another
        /// test thread has used WinForms under Mono).
        /// </summary>
        static void Drive(Action run, params KeyValuePair<Type, Action<Form>>[] steps)
        {
            // The queue also serves as the lock. Timer callbacks run on pool threads and can
            // overlap, and the lock keeps them from taking steps at the same time.
            Queue<KeyValuePair<Type, Action<Form>>> queue = new Queue<KeyValuePair<Type, Action<Form>>>(steps);
            // Time of the last step taken. The 30 s limit counts from it, or from the start before
            // any step has been taken.
            DateTime last = DateTime.Now;
            // posted stays true from the moment a step is posted until it starts on the UI thread,
            // so a later poll cannot post a second step before the first has run. Once timedOut is
            // set, every later poll returns at once.
            bool posted = false, timedOut = false;
            using (new System.Threading.Timer(_ =>
            {
                lock (queue)
                {
                    if (posted || timedOut) return;
                    // Only visible, undisposed forms count, and the last one in OpenForms is the
                    // newest shown.
                    Form[] shown = Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Visible).ToArray();
                    Form form = shown.LastOrDefault();
                    // The type must match exactly: a screen whose type derives from the step's
                    // type does not match, unlike the IsInstanceOfType check in ColorSearchTests.
                    if (form == null || queue.Count == 0 || form.GetType() != queue.Peek().Key)
                    {
                        // The limit applies only while a screen is shown or a step is still
                        // waiting. With no screen and no step left, the flow has ended and polls
                        // just return.
                        if ((DateTime.Now - last).TotalSeconds > 30 && (form != null || queue.Count > 0))
                        {
                            timedOut = true;
                            // Every open form is disposed on its own thread through BeginInvoke,
                            // so run() is not left waiting on them and the assertion below reports
                            // the failure.
                            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.BeginInvoke((Action)f.Dispose);
                        }
                        return;
                    }
                    Action<Form> step = queue.Dequeue().Value;
                    last = DateTime.Now;
                    posted = true;
                    form.BeginInvoke((Action)(() =>
                    {
                        // Cleared before the step runs, because a step may open a modal screen and
                        // not return until that screen closes. The next step, meant for that
                        // screen, must still be postable meanwhile.
                        lock (queue) posted = false;
                        step(form);
                    }));
                }
            }, null, 300, 300))
            {
                // Runs on the test thread. The timer is disposed as soon as run() returns, so no
                // step is posted after the flow ends.
                run();
            }
            // The names of the screen types of unreached steps, so a failure shows where the flow
            // stopped.
            Assert.Empty(queue.Select(q => q.Key.Name));
            Assert.False(timedOut, "a screen was still shown after the last step");
        }

        /// <summary>Types into the screen's fields named by caption, then presses its Save/Select button.</summary>
        static void Fill(Form view, params string[] captionsAndTexts)
        {
            // Captions sit at even indexes, each followed by its text. Single fails when a caption
            // matches no field, or more than one.
            for (int i = 0; i < captionsAndTexts.Length; i += 2)
                Controls(view).OfType<DRANEBEX.LabelText>().Single(c => c.Caption == captionsAndTexts[i]).TextValue = captionsAndTexts[i + 1];
            // Data bindings update their sources on validation by default, so ValidateChildren
            // pushes the typed texts into the model before the button is pressed.
            view.ValidateChildren();
            ((Button)typeof(DRANEBEX.BaseScreen).GetField("TheSaveOrSelectButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).PerformClick();
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            // Pre-order: each control comes before its children, down through every level.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c)) yield return child;
            }
        }

        static void Yes(DRANEBEX.MessageForm message)
        {
            // Setting DialogResult on a form shown modally closes it and returns that result to
            // the code that showed it.
            message.DialogResult = DialogResult.Yes;
        }

        static KeyValuePair<Type, Action<Form>> On<T>(Action<T> act) where T : Form
        {
            return new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f));
        }

        /// <summary>
        /// Set by FreshHome and read by OpenFreshUserDatabase, so FreshHome must run first.
        /// </summary>
        static string root;

        /// <summary>
        /// A fresh home folder with new copies of the shipped user database and MX.db opened, as
        /// InitializeMixLogic leaves them (which may run only once in a process: its instance check
        /// ends a second one).
        /// </summary>
        static void FreshHome()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "BackEnd.sln"))) dir = dir.Parent;
            root = dir.FullName;
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            // The ini file written into home names home itself, and home becomes the working
            // folder before ConfigureSettings runs.
            File.WriteAllText(Path.Combine(home, "ConfigurationFolder.ini"), home);
            Environment.CurrentDirectory = home;
            ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
            File.Copy(Path.Combine(root, "bin", "MixLogic", "MX.db"), Path.Combine(home, "MX.db"));
            // Connections left open by an earlier test are closed before the MX.db handlers are
            // pointed at the new copy.
            MixLogicData.SQLiteServerLayer.CloseConnections();
            MixLogicData.SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MX.db"));
            OpenFreshUserDatabase();
        }

        static void OpenFreshUserDatabase()
        {
            // A new copy is made on each call, so a test that calls it again starts from the
            // shipped database without the rows it saved before.
            string fresh = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            File.Copy(Path.Combine(root, "bin", "MixLogic", "MXUserData.db"), fresh);
            UserData.SQLiteServerLayer.CloseConnections();
            UserData.SQLiteServerLayer.SetupHandlers(fresh);
        }

        static CPS.Models.Product Toner(string number, decimal density)
        {
            return new CPS.Models.Product { ProductNumber = number, ProductDescription = "Toner " + number, Density = density, Include = true };
        }

        [Fact]
        public void Custom_colour_with_three_toners_is_created_found_edited_exported_imported_and_deleted()
        {
            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                FreshHome();
                // The paint system and its three toners are stored directly, so the edit screen
                // has toners to offer.
                UserData.Manager.CustomPaintSystem.Insert("CPS1", "Custom One", "Custom One");
                foreach (string t in new[] { "T1", "T2", "T3" })
                    CPS.Data.Products.Save("CPS1", Toner(t, 1.1m));

                List<CC.Models.ResultsCustomColor> found = null;
                CC.Models.EditCustomColor edited = null;
                string commentShown = null;
                // The same search flow starts each of the three Drive calls below.
                Action search = () => new CC.Controllers.SearchCustomColor().Run(MixLogic.WorkFlow.CustomColor);
                Action<CC.Views.SearchCustomColor> findCandyRed = v =>
                {
                    ((CC.Models.SearchCustomColor)v.BindingSource1.DataSource).ColorDescription = "candy*red";
                    Send(v, CC.Actions.SearchCustomColor.Search);
                };
                Drive(search,
                    On<CC.Views.SearchCustomColor>(v => Send(v, CC.Actions.SearchCustomColor.CreateNew)),
                    On<CC.Views.EditCustomColor>(v =>
                    {
                        // toners is private to the view: one ComboBox for each ingredient line.
                        ComboBox[] toners = (ComboBox[])typeof(CC.Views.EditCustomColor).GetField("toners", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(v);
                        CC.Models.EditCustomColor_Formula formula = (CC.Models.EditCustomColor_Formula)v.BindingSource2.DataSource;
                        for (int i = 0; i < 3; i++)
                        {
                            // Index i + 1 picks T1, T2 and T3 in turn, the order the ingredient
                            // check below expects. The weights are 10, 20 and 30.
                            toners[i].SelectedIndex = i + 1;
                            formula.SetWeight(i, 10m * (i + 1));
                        }
                        ((CC.Models.EditCustomColor)v.BindingSource1.DataSource).FormulaNumber = "F-100";
                        ((CC.Models.EditCustomColor_Application)v.BindingSourceApplication.DataSource).Items.Add(new CC.Models.EditCustomColor_Application { ColorDescription = "Candy Apple Red", Customer = "Smith" });
                        ((CC.Models.EditCustomColor_Comment)v.BindingSourceComments.DataSource).Items.Add(new CC.Models.EditCustomColor_Comment { Comment = "Three coats" });
                        Send(v, CC.Actions.EditCustomColor.Save);
                    }));
                // Second pass: search, view the comment, go back to the results, then change the
                // third weight from 30 to 45 and save.
                Drive(search,
                    On<CC.Views.SearchCustomColor>(findCandyRed),
                    On<CC.Views.ResultsCustomColor>(v =>
                    {
                        found = ((CC.Models.ResultsCustomColor)v.BindingSource1.DataSource).Items.ToList();
                        Send(v, CC.Actions.ResultsCustomColor.ViewComments);
                    }),
                    On<CC.Views.ViewCustomColorComments>(v =>
                    {
                        commentShown = ((CC.Models.EditCustomColor_Comment)v.BindingSourceComments.DataSource).Items.Single().Comment;
                        Send(v, MVC.Actions.Standard.CancelledWorkFlow);
                    }),
                    On<CC.Views.ResultsCustomColor>(v => Send(v, CC.Actions.ResultsCustomColor.Edit)),
                    On<CC.Views.EditCustomColor>(v =>
                    {
                        edited = (CC.Models.EditCustomColor)v.BindingSource1.DataSource;
                        ((CC.Models.EditCustomColor_Formula)v.BindingSource2.DataSource).SetWeight(2, 45m);
                        Send(v, CC.Actions.EditCustomColor.Save);
                    }));

                Assert.Equal("Candy Apple Red", found.Single().ColorDescription);
                // The edited colour's ingredients keep the toner order in which they were chosen.
                Assert.Equal(new[] { "T1", "T2", "T3" }, edited.Ingredients.Select(i => i.ProductNumber).ToArray());
                Assert.Equal("Three coats", commentShown);
                int id = found.Single().DatabaseId;
                // Stored grams in sequence order: 10 and 20 as created, and 45 from the edit.
                Assert.Equal(new[] { 10m, 20m, 45m }, UserData.Manager.CustomColorIngredient.Select(new UserData.Manager.CustomColorIngredient.SelectParams { CustomColorId = id })
                    .OrderBy(i => i.Sequence).Select(i => i.GramWeight).ToArray());

                string workbook = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
                // The workbook is the only link between the two databases: it is written from this
                // one before the next line swaps in a fresh copy.
                Assert.True(CC.UData.ExportCustomColor.ExportExcelCustomColors(workbook));

                OpenFreshUserDatabase();
                // The fresh database has no candy red colour, so anything found after the import
                // came from the workbook.
                Assert.Empty(CC.UData.ResultsCustomColor.SearchCustomColor(new CC.Models.SearchCustomColor { ColorDescription = "candy*red" }));
                Assert.True(CC.UData.ImportCustomColor.ImportExcelCustomColors(workbook));

                CC.Models.ResultsCustomColor imported = CC.UData.ResultsCustomColor.SearchCustomColor(new CC.Models.SearchCustomColor { ColorDescription = "candy*red" }).Single();
                Assert.Equal("F-100", imported.FormulaNumber);
                Assert.Equal(new[] { 10m, 20m, 45m }, UserData.Manager.CustomColorIngredient.Select(new UserData.Manager.CustomColorIngredient.SelectParams { CustomColorId = imported.DatabaseId })
                    .OrderBy(i => i.Sequence).Select(i => i.GramWeight).ToArray());
                Assert.Equal("Three coats", UserData.Manager.CustomColorComment.Select(new UserData.Manager.CustomColorComment.SelectParams { CustomColorId = imported.DatabaseId }).Single().Comment);

                bool? leftInGrid = null;
                // Third pass: delete the found colour, answer Yes to the confirmation, then read
                // whether the grid still lists it.
                Drive(search,
                    On<CC.Views.SearchCustomColor>(findCandyRed),
                    On<CC.Views.ResultsCustomColor>(v => Send(v, CC.Actions.ResultsCustomColor.Delete)),
                    On<DRANEBEX.MessageForm>(Yes),
                    On<CC.Views.ResultsCustomColor>(v =>
                    {
                        // A false isGridViewEmpty would mean the deleted row is still listed.
                        leftInGrid = !v.isGridViewEmpty;
                        Send(v, MVC.Actions.Standard.CancelledWorkFlow);
                    }));
                Assert.False(leftInGrid);
                // A soft delete: the row stays, marked (only the TCP_GLOBAL brand's search leaves marked rows out).
                Assert.True(UserData.Manager.CustomColor.SelectOne(imported.DatabaseId).IsDeleted);
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }

        [Fact]
        public void After_export_and_import_the_custom_colour_screen_is_shown_and_exit_ends_it()
        {
            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                FreshHome();
                string workbook = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
                // The file dialog: the workbook's name typed into its file name box, then Save or Open.
                var fileDialog = new KeyValuePair<Type, Action<Form>>(typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic), f =>
                {
                    Controls(f).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = workbook;
                    ((Button)f.AcceptButton).PerformClick();
                });
                // Xvfb has no window manager to activate a shown screen (the message then hides the
                // screen it was opened from), so each is told as openbox tells it.
                Action<Form> activated = f => typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
                // Each export and each import ends with this message, and OK on it must bring back
                // the search screen, as the next step expects.
                var ok = On<MixLogic.Notification.Views.Message>(v => { activated(v); Send(v, MixLogic.Notification.Actions.Message.OK); });
                // The steps are taken in order, so the search screen must return after each
                // message, and the cancel must come last. A screen still shown 30 s after it fails
                // the run.
                Drive(() => new CC.Controllers.SearchCustomColor().Run(MixLogic.WorkFlow.CustomColor),
                    On<CC.Views.SearchCustomColor>(v => { activated(v); Send(v, CC.Actions.SearchCustomColor.Export); }), fileDialog, ok,
                    On<CC.Views.SearchCustomColor>(v => { activated(v); Send(v, CC.Actions.SearchCustomColor.Import); }), fileDialog, ok,
                    On<CC.Views.SearchCustomColor>(v => Send(v, MVC.Actions.Standard.CancelledWorkFlow)));
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }

        [Fact]
        public void Deleting_the_second_of_three_found_colours_takes_its_own_row_off_the_list()
        {
            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                FreshHome();
                UserData.Manager.CustomPaintSystem.Insert("CPS1", "Custom One", "Custom One");
                foreach (string n in new[] { "1", "2", "3" })
                {
                    // Three colours are saved straight through the data class, each with one
                    // application whose description ends in its number, so the search below finds
                    // all three.
                    CC.Models.EditCustomColor colour = new CC.Models.EditCustomColor { PaintSystemNumber = "CPS1", PaintSystemDescription = "Custom One", FormulaNumber = "G-" + n, RevisionDate = DateTime.Today };
                    CC.UData.EditCustomColor.SaveCustomColor(colour, new List<CC.Models.EditCustomColor_Toners>());
                    CC.Models.EditCustomColor_Application applications = new CC.Models.EditCustomColor_Application();
                    applications.Items.Add(new CC.Models.EditCustomColor_Application { ColorDescription = "Lime Green " + n, Customer = "Jones" });
                    CC.UData.EditCustomColor.SaveCustomColorApplication(colour, applications);
                }

                // Grid is a private field of ListScreen, and the results view's rows are read
                // through it.
                FieldInfo gridField = typeof(MixLogic.ListScreen).GetField("Grid", BindingFlags.NonPublic | BindingFlags.Instance);
                // Rows are read in grid order, and the ObjectView wrappers are unwrapped to the
                // models behind them.
                Func<Form, CC.Models.ResultsCustomColor[]> rows = v => ((DataGridView)gridField.GetValue(v)).Rows.Cast<DataGridViewRow>()
                    .Select(r => ((Equin.ApplicationFramework.ObjectView<CC.Models.ResultsCustomColor>)r.DataBoundItem).Object).ToArray();
                CC.Models.ResultsCustomColor[] found = null, left = null;
                Drive(() => new CC.Controllers.SearchCustomColor().Run(MixLogic.WorkFlow.CustomColor),
                    On<CC.Views.SearchCustomColor>(v =>
                    {
                        ((CC.Models.SearchCustomColor)v.BindingSource1.DataSource).ColorDescription = "lime*green";
                        Send(v, CC.Actions.SearchCustomColor.Search);
                    }),
                    On<CC.Views.ResultsCustomColor>(v =>
                    {
                        // The user picks the second colour and presses Delete.
                        found = rows(v);
                        DataGridView grid = (DataGridView)gridField.GetValue(v);
                        // Row 1 is the second colour; the current cell decides which row Delete
                        // acts on.
                        grid.CurrentCell = grid.Rows[1].Cells["ColorDescription"];
                        Send(v, CC.Actions.ResultsCustomColor.Delete);
                    }),
                    On<DRANEBEX.MessageForm>(Yes),
                    On<CC.Views.ResultsCustomColor>(v =>
                    {
                        left = rows(v);
                        Send(v, MVC.Actions.Standard.CancelledWorkFlow);
                    }));

                Assert.Equal(3, found.Length);
                // Only the chosen row leaves the list, and the other two keep their order.
                Assert.Equal(new[] { found[0].ColorDescription, found[2].ColorDescription }, left.Select(c => c.ColorDescription));
                // Only the second colour is marked deleted in the database.
                Assert.Equal(new[] { false, true, false }, found.Select(c => UserData.Manager.CustomColor.SelectOne(c.DatabaseId).IsDeleted));
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }

        [Fact]
        public void Import_takes_numeric_cells_as_text_and_every_application_of_a_colour()
        {
            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                FreshHome();
                string workbook = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
                // The workbook is written cell by cell so the formula number can be stored as a
                // number cell. Row 1 of each sheet is left empty, and the data starts in row 2.
                using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage(new FileInfo(workbook)))
                {
                    OfficeOpenXml.ExcelWorksheet colours = package.Workbook.Worksheets.Add("CustomColor");
                    // Column 1 holds 1 on the colour row and on both application rows; that value
                    // ties both applications to this colour.
                    colours.Cells[2, 1].Value = 1;
                    colours.Cells[2, 2].Value = "Harbour Blue";
                    // The formula number typed in as a number, as Excel keeps one.
                    colours.Cells[2, 14].Value = 4021;
                    OfficeOpenXml.ExcelWorksheet applications = package.Workbook.Worksheets.Add("CustomColorApplication");
                    applications.Cells[2, 1].Value = 1;
                    applications.Cells[2, 2].Value = "FORD";
                    applications.Cells[3, 1].Value = 1;
                    applications.Cells[3, 2].Value = "HONDA";
                    package.Save();
                }

                bool imported = false;
                // Drive with no steps: the import must finish without leaving a screen shown for
                // 30 s, or the run fails.
                Drive(() => imported = CC.UData.ImportCustomColor.ImportExcelCustomColors(workbook));

                Assert.True(imported);
                // Found by the text "4021", so the numeric cell must have been read as text.
                UserData.Manager.CustomColor colour = UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams { FormulaNumber = "4021" }).Single();
                // Both application rows, not just the first, are linked to the colour.
                Assert.Equal(2, UserData.Manager.ApplicationToColor.Select(new UserData.Manager.ApplicationToColor.SelectParams { CustomColorId = colour.CustomColorId }).Count);
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }

        [Fact]
        public void Text_import_takes_a_line_ending_in_a_tab_with_all_its_ingredients()
        {
            string oldDirectory = Environment.CurrentDirectory;
            // Declared outside the try so that the finally can delete it.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            try
            {
                FreshHome();
                // Seventeen formula columns (the revision date empty), two ingredients, then a trailing tab.
                File.WriteAllText(file, "header\n" + string.Join("\t", "Roof", "Sea Green", "Smith", "T-7", "", "", "", "", "", "", "", "", "", "Custom One", "CPS1", "", "",
                    "W1", "White", "10", "1", "B1", "Black", "2.5", "2") + "\t\n");

                // Called directly; no screen is driven.
                CC.UData.ImportCustomColor.ImportCustomColors(file);

                UserData.Manager.CustomColor colour = UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams { FormulaNumber = "T-7" }).Single();
                // 10 and 2.5 grams in sequence order: the trailing tab must not cost the second
                // ingredient.
                Assert.Equal(new[] { 10m, 2.5m }, UserData.Manager.CustomColorIngredient.Select(new UserData.Manager.CustomColorIngredient.SelectParams { CustomColorId = colour.CustomColorId })
                    .OrderBy(i => i.Sequence).Select(i => i.GramWeight).ToArray());
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
                File.Delete(file);
            }
        }

        [Fact]
        public void The_comments_screen_keeps_the_screens_before_it_in_the_navigation_trail()
        {
            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                FreshHome();
                UserData.Manager.CustomPaintSystem.Insert("CPS1", "Custom One", "Custom One");
                CC.Models.EditCustomColor colour = new CC.Models.EditCustomColor { PaintSystemNumber = "CPS1", PaintSystemDescription = "Custom One", FormulaNumber = "G-1", RevisionDate = DateTime.Today };
                CC.UData.EditCustomColor.SaveCustomColor(colour, new List<CC.Models.EditCustomColor_Toners>());
                CC.Models.EditCustomColor_Application applications = new CC.Models.EditCustomColor_Application();
                applications.Items.Add(new CC.Models.EditCustomColor_Application { ColorDescription = "Lime Green", Customer = "Jones" });
                CC.UData.EditCustomColor.SaveCustomColorApplication(colour, applications);

                // Xvfb has no window manager, so each screen is told it is activated, as openbox tells it.
                Action<Form> activated = f => typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
                // Captured by the earlier steps, so the comments step can look them up in the
                // trail.
                Form search = null, results = null;
                bool[] inTrail = null;
                Drive(() => new CC.Controllers.SearchCustomColor().Run(MixLogic.WorkFlow.CustomColor),
                    On<CC.Views.SearchCustomColor>(v =>
                    {
                        activated(search = v);
                        ((CC.Models.SearchCustomColor)v.BindingSource1.DataSource).ColorDescription = "lime*green";
                        Send(v, CC.Actions.SearchCustomColor.Search);
                    }),
                    On<CC.Views.ResultsCustomColor>(v => { activated(results = v); Send(v, CC.Actions.ResultsCustomColor.ViewComments); }),
                    On<CC.Views.ViewCustomColorComments>(v =>
                    {
                        activated(v);
                        // NavigationHistory is static on BaseScreen, and each earlier screen is
                        // looked up in it as an IView.
                        inTrail = new[] { search, results }.Select(f => DRANEBEX.BaseScreen.NavigationHistory.Contains((MVC.IView)f)).ToArray();
                        Send(v, MVC.Actions.Standard.CancelledWorkFlow);
                    }),
                    On<CC.Views.ResultsCustomColor>(v => Send(v, MVC.Actions.Standard.CancelledWorkFlow)));

                Assert.Equal(new[] { true, true }, inTrail);
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }

        [Fact]
        public void Custom_paint_system_product_is_added_and_edited_and_Home_on_it_goes_home()
        {
            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                FreshHome();
                CPS.Models.Product shown = null;
                Drive(() => new CPS.Controllers.Search().Run(MixLogic.WorkFlow.ManageCustomPaintSystems),
                    On<CPS.Views.Search>(v =>
                    {
                        CPS.Models.PaintSystem criteria = (CPS.Models.PaintSystem)v.BindingSource1.DataSource;
                        criteria.PaintSystemNumber = "CPS2";
                        criteria.PaintSystemDescription = "Custom Two";
                        // The criteria name a new paint system, CPS2, before the two actions are
                        // sent. The GetToners check at the end finds W1 under that number.
                        Send(v, 3);
                        Send(v, 2);
                    }),
                    On<CPS.Views.Results>(v => Send(v, 1)),
                    On<CPS.Views.Products>(v => Send(v, 2)),
                    On<CPS.Views.AddEditProduct>(v => Fill(v, "Product Number", "W1", "Product Description", "White", "Density / Specific Gravity", "1.2", "VOC lbs/gal", "3.5")),
                    On<DRANEBEX.MessageForm>(Yes),
                    On<CPS.Views.Products>(v => Send(v, 1)),
                    On<CPS.Views.AddEditProduct>(v => Fill(v, "Product Description", "Bright White")),
                    On<DRANEBEX.MessageForm>(Yes),
                    On<CPS.Views.Products>(v =>
                    {
                        // Single: the list holds just the one product, now with its edited
                        // description.
                        shown = ((CPS.Models.Product)v.BindingSource1.DataSource).Items.Single();
                        Send(v, 3);
                    }),
                    On<CPS.Views.Results>(v => Send(v, 1)),
                    On<CPS.Views.Products>(v => Send(v, 1)),
                    // Home on the product ends the flow: neither the products nor the list come back.
                    On<CPS.Views.AddEditProduct>(v => Send(v, MVC.Actions.Standard.CancelledWorkFlow)));

                Assert.Equal("Bright White", shown.ProductDescription);
                // Single: the fresh user database holds only this ingredient.
                UserData.Manager.Ingredient stored = UserData.Manager.Ingredient.Select(new UserData.Manager.Ingredient.SelectParams()).Single();
                Assert.Equal("Bright White", stored.ProductDescription);
                // 3.5 lb/gal at about 119.83 g/L per lb/gal comes to 419.4 g/L when rounded to one
                // place.
                Assert.Equal(419.4m, Math.Round(stored.VOCGramsPerLiterRate, 1));
                // The product is stored under the CPS2 paint system typed on the search screen.
                Assert.Equal("W1", CC.UData.EditCustomColor.GetToners("CPS2").Single().ProductNumber);
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }
    }
}

/*
 * Starts the inventory hub form in the test process, with MixLogic started by the constructor, and
 * drives screens by pressing the hub's buttons. The constructor gives MixLogic a fresh copy of the
 * user database for each test, and Dispose puts back the working directory the test began in. The
 * first two tests seed an inventory database through InventoryJobTests.Seed. They also record
 * every public static field of each type named Requests in the integration assembly, and write
 * those values back in their finally blocks. Click finds buttons by their text, and the Drive
 * steps name each screen expected next and what to do on it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryData;
using Xunit;
using static BackEnd.Tests.ColorSearchTests;
using CS = MixLogic.ColorSearch;

namespace BackEnd.Tests
{
    /// <summary>
    /// InventoryManagement's hub with MixLogic running in the same process, as Program starts them:
    /// MixLogic's screens opened from the hub's buttons use the inventory's services.
    /// </summary>
    [Collection("MixLogic start")]
    public class InventoryHubTests : IDisposable
    {
        /// <summary>
        /// Set by a field initializer, so it is read before the constructor's StartMixLogic call;
        /// Dispose sets the current directory back to it after each test.
        /// </summary>
        readonly string oldDirectory = Environment.CurrentDirectory;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test; the
        /// shared collection keeps these tests from running in parallel with the other classes in
        /// it.
        /// </summary>
        public InventoryHubTests()
        {
            StartMixLogic("SupplyLogic", home =>
            {
                // MixLogic opens its user database once a process: a test before may have closed it.
                File.Copy(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MXUserData.db"), Path.Combine(home, "MXUserDataV12.db"));
                // Connections are closed before SetupHandlers, so the handlers open the file just
                // copied and not one left open from an earlier test.
                UserData.SQLiteServerLayer.CloseConnections();
                UserData.SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MXUserDataV12.db"));
            });
        }

        /// <summary>
        /// Runs after each test, whether it passed or failed.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
        }

        // Clicks the button with that text.
        internal static bool Click(Control parent, string text)
        {
            // Searches depth first: the parent's children are tried in order, and each child's
            // subtree is searched before the next sibling. Only the first button whose text
            // matches is clicked, so a later button with the same text is never pressed. Returns
            // false if no button in the tree has that text.
            foreach (Control c in parent.Controls)
                if (c is IButtonControl && c.Text == text) { ((IButtonControl)c).PerformClick(); return true; }
                else if (Click(c, text)) return true;
            // Reached when neither this control's children nor any of their subtrees holds a
            // matching button.
            return false;
        }

        /// <summary>
        /// Mixes a colour by hand through Color Search from the hub and checks the QOH drop. It
        /// then opens Products and Reports to check how Home and Back close the screens.
        /// </summary>
        [Fact]
        public void A_colour_mixed_by_hand_from_the_hub_lowers_the_toners_QOH_by_the_poured_grams()
        {
            // The services the program registers for MixLogic stay registered: put them back afterwards.
            var services = typeof(ApplicationIntegration.ProductPricing.Requests).Assembly.GetTypes().Where(t => t.Name == "Requests")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).ToDictionary(f => f, f => f.GetValue(null));
            // Seed returns the new database folder, which the finally block deletes.
            string folder = InventoryJobTests.Seed();
            try
            {
                // Each item starts at 10 of its purchase unit, which Item sets to one litre.
                Manager.tblInventoryItem black = InventoryJobTests.Item("T200", 10m), blue = InventoryJobTests.Item("T400", 10m);
                // Writes "yes" into the file named by Settings_UpdateInventoryAfterMixingFile
                // before the hub starts.
                File.WriteAllText(ConfigurationSettings.FilesAndFolders.Settings_UpdateInventoryAfterMixingFile, "yes");
                // Reached by name through reflection. It sets the registrations that the snapshot
                // above lets the finally block undo.
                typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.RequestHandler").GetMethod("Initialize").Invoke(null, null);
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
                var hub = new InventoryManagement.frmMain();
                hub.Show();

                // Steps in order: search for colour code NH731P, select the variant, mix now, then
                // on the manual mix set T200's actual grams to 60 before saving.
                Drive(() => Click(hub, "Color Search"),
                    On<CS.Views.SearchForm>(s => { ((CS.Models.SearchForm)s.BindingSource1.DataSource).OwnerColorCode = "NH731P"; Act(s, CS.Actions.SearchForm.Search); }),
                    On<CS.Views.Variants>(CS.Actions.Variants.Select),
                    On<CS.Views.MixAmount>(CS.Actions.MixAmount.MixNow),
                    // Poured by hand: 60 g of T200, the other toners at their targets.
                    On<MixLogic.ManualMix.Views.Mix>(s =>
                    {
                        ((MixLogic.ManualMix.Models.Mix)s.BindingSource1.DataSource).Ingredients.Single(i => i.ProductNumber == "T200").ActualGrams = 60m;
                        Act(s, MixLogic.ManualMix.Actions.Mix.Save);
                    }));

                // The hub stays shown once MixLogic's screens have closed.
                Assert.True(hub.Visible);
                // Single requires exactly one mix across all jobs in the user database; a second
                // mix would fail the test.
                UserData.Manager.Mix mix = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams()).SelectMany(j => j.Mixs).Single();
                // Grams over density (g/ml) times 1000 are the litres taken from each 1 litre can.
                Func<string, decimal> litres = p => mix.MixIngredients.Where(i => i.Product.ProductNumber == p).Select(i => Math.Round(i.ActualGrams / (i.Ingredient.Density * 1000m), 6)).Single();
                // The expected value holds when T200's density is 1.05 g/ml: 60 / (1.05 × 1000) =
                // 60 / 1050 = 0.057143 after rounding to six places.
                Assert.Equal(Math.Round(60m / 1050m, 6), litres("T200"));
                // T400 was poured at its target, so only some positive amount is required.
                Assert.True(litres("T400") > 0);
                // QOH must drop by exactly the litres poured, for example 10 − 0.057143 =
                // 9.942857; the stored QOH is rounded to six places to match.
                Assert.Equal(10m - litres("T200"), Math.Round(Manager.tblInventoryItem.SelectOne((int)black.InventoryItemId).fQuantityOnHand, 6));
                Assert.Equal(10m - litres("T400"), Math.Round(Manager.tblInventoryItem.SelectOne((int)blue.InventoryItemId).fQuantityOnHand, 6));

                // Home on Add/Edit Product, opened over Product Maintenance, closes both; after a report's
                // criteria opened from Select Report by a double-click, one Back closes Select Report.
                Type products = typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.frmProductMaintenance");
                // The products screen's type is found only by name, so its step is built as a type
                // and action pair rather than with On. Its private add handler is called with a
                // null sender.
                Drive(() => Click(hub, "Products"),
                    Tuple.Create(products, (Action<DRANEBEX.BaseScreen>)(s => products.GetMethod("tsbAddNewProduct_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, new object[] { null, EventArgs.Empty }))),
                    On<InventoryManagement.frmAddEditProduct>(s => Click(s, "Home")));
                // The double-click handler is called by reflection with a null sender and null
                // event args.
                Drive(() => Click(hub, "Reports"),
                    On<InventoryManagement.frmSelectReport>(s => typeof(InventoryManagement.frmSelectReport).GetMethod("lbReports_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, new object[] { null, null })),
                    On<MixLogic.PaintUsageReport.Views.SelectCriteria>(s => Click(s, "Back")),
                    On<InventoryManagement.frmSelectReport>(s => Click(s, "Back")));
                // Neither Home nor the two Back presses may close the hub.
                Assert.True(hub.Visible);
            }
            finally
            {
                // OpenForms is copied to a list first, because disposing a form removes it from
                // that collection during the loop; this also disposes the hub.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                // The inventory layer's connections are closed so the folder's files are no longer
                // held open when it is deleted.
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
                // Writes each recorded static field back to the value it had before the test.
                foreach (var service in services) service.Key.SetValue(null, service.Value);
            }
        }

        /// <summary>
        /// Runs the migration wizard from the hub against a local listener that sends a canned
        /// export. Then it runs Program.Main and logs in as the migrated user.
        /// </summary>
        [Fact]
        public void Migration_from_the_hub_adds_the_old_programs_user_who_then_logs_in_at_the_programs_start()
        {
            // Same snapshot of the Requests fields as in the first test, written back in the
            // finally block.
            var services = typeof(ApplicationIntegration.ProductPricing.Requests).Assembly.GetTypes().Where(t => t.Name == "Requests")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).ToDictionary(f => f, f => f.GetValue(null));
            // Where the program's start finds its database.
            string folder = InventoryJobTests.Seed(ConfigurationSettings.FilesAndFolders.UserDatabaseFolder);
            // The status file starts at ExportInternet; the test later requires its first line to
            // read "Completed".
            File.WriteAllText(ConfigurationSettings.FilesAndFolders.Settings_MigrationStatusFile, "ExportInternet\r\n");
            // The account login and workstation id files are written before the wizard runs.
            File.WriteAllText(ConfigurationSettings.FilesAndFolders.Settings_Migration_AccountLoginFile, "shop\r\n");
            File.WriteAllText(ConfigurationSettings.FilesAndFolders.Settings_Migration_WorkStationIdFile, "1\r\n");
            // The old program's export (its administrator and one other user, "paint", whose password
            // "pw" is required at login) as the migration server
            // sends it: ok for the account, ok for the export, the size, then the zip.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            // GetRandomFileName creates no file, so CreateFromDirectory can write the zip there;
            // the zip is read into memory and deleted at once.
            string zip = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            System.IO.Compression.ZipFile.CreateFromDirectory(Path.Combine(root.FullName, "tests", "BackEnd.Tests", "data", "MigrationExport"), zip);
            byte[] export = File.ReadAllBytes(zip);
            File.Delete(zip);
            // Listens on loopback at the port held in MixLogic's migration setting, so the wizard
            // connects here.
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, MixLogic.Properties.Settings.Default.Migration_Port);
            server.Start();
            // A background thread, so it cannot keep the process alive. AcceptTcpClient blocks
            // until the wizard connects, or until server.Stop in the finally block ends it with
            // the SocketException caught below.
            new System.Threading.Thread(() =>
            {
                try
                {
                    using (var client = server.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        // The client's request line is read and ignored.
                        new StreamReader(stream).ReadLine();
                        // The header is two bytes, then the export's length in ASCII digits and a
                        // newline; an export of 2048 bytes sends "2048\n" after the two bytes. The
                        // zip's bytes follow.
                        byte[] head = System.Text.Encoding.ASCII.GetBytes("\u0001\u0001" + export.Length + "\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(export, 0, export.Length);
                    }
                }
                catch (System.Net.Sockets.SocketException) { } // the listener stopped without a connection
            }) { IsBackground = true }.Start();
            // Created before the try, so the finally block can dispose it.
            var hub = new InventoryManagement.frmMain();
            try
            {
                // As Program wires it at its start.
                ApplicationIntegration.DataMigration.Requests.AddEditEmployee = InventoryManagement.Integration.AddEditEmployee;
                hub.Show();
                // Assert.True fails the test at once if the hub has no Migration button.
                Drive(() => Assert.True(Click(hub, "Migration")),
                    On<MixLogic.Migration.UI.frmMigrationWizard>(s => Click(s, "Start")),
                    On<DRANEBEX.MessageForm>(s => s.Close()),
                    On<MixLogic.Migration.UI.frmMigrationWizard>(s => Click(s, "Close")));

                Assert.Equal("Completed", File.ReadAllLines(ConfigurationSettings.FilesAndFolders.Settings_MigrationStatusFile)[0]);
                // Only the seeded Manager and the migrated "paint" may exist, compared after
                // sorting the names.
                Assert.Equal(new[] { "Manager", "paint" }, Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams()).Select(e => e.fLoginName).OrderBy(n => n));
                // Exactly one scale must exist for this workstation, and it must carry the option
                // code from the export.
                UserData.Manager.Scale scale = Assert.Single(UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams { Workstation = ConfigurationSettings.ProgramEnvironment.WorkStationName }));
                Assert.Equal("S007", scale.ScaleOptionCode);

                // The next start of the program asks for a login: a wrong password is refused, the right one reaches the hub.
                hub.Dispose();
                // Login progress: 0 means the wrong password is due, 1 means the refusal message
                // should be closed, 2 means the right password is due, and 3 means both logins
                // were tried.
                int step = 0;
                object employee = null;
                bool hubStays = false;
                // After 120 seconds, any visible top form is closed so that Program.Main returns
                // and the test can end.
                DateTime until = DateTime.Now.AddSeconds(120);
                // A Windows Forms timer ticks on the UI thread, so its handler runs inside the
                // message loop that Program.Main starts below.
                using (Timer user = new Timer { Interval = 200 })
                {
                    user.Tick += (s, e) =>
                    {
                        // The last visible open form is treated as the one on top.
                        Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                        if (top is InventoryManagement.frmLogin && (step == 0 || step == 2))
                        {
                            InventoryJobTests.Field<TELDENO.ucLbl>(top, "uiUserId").TextValue = "paint";
                            // The post-increment means step 0 types "wrong" and becomes 1, and
                            // step 2 types "pw" and becomes 3.
                            InventoryJobTests.Field<TELDENO.ucLbl>(top, "uiPassword").TextValue = step++ == 0 ? "wrong" : "pw";
                            // BeginInvoke queues the click, so the tick handler returns before the
                            // login's OK is handled.
                            top.BeginInvoke(new Action(InventoryJobTests.Field<Button>(top, "btnOK").PerformClick));
                        }
                        else if (top is DRANEBEX.MessageForm && step == 1)
                        {
                            step++;
                            // Setting DialogResult closes a form shown modally.
                            top.DialogResult = DialogResult.OK;
                        }
                        else if (top is InventoryManagement.frmMain || top != null && DateTime.Now > until)
                        {
                            // The logged-in employee is read from Session before the hub is
                            // closed.
                            employee = InventoryJobTests.SessionProperty("LoginEmployee").GetValue(null);
                            // Back on the hub, with no screen open, leaves it open.
                            hubStays = top is InventoryManagement.frmMain && Click(top, "Back") && !top.IsDisposed;
                            // Closing the top form lets Program.Main return so the assertions
                            // below can run.
                            top.Close();
                        }
                    };
                    user.Start();
                    // Blocks until the message loop ends; all the login steps happen inside it,
                    // through the timer.
                    InventoryManagement.Program.Main();
                }
                // A count of 3 shows the wrong password was refused and the right one was typed
                // afterwards.
                Assert.Equal(3, step);
                Assert.Equal("paint", ((Manager.tblEmployee)employee).fLoginName);
                Assert.True(hubStays);
            }
            finally
            {
                server.Stop();
                hub.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
                foreach (var service in services) service.Key.SetValue(null, service.Value);
            }
        }

        /// <summary>
        /// Sets the spectro flag while the hub runs and expects the hub to clear it and open the
        /// imported formulas screen.
        /// </summary>
        [Fact]
        public void The_flag_the_spectro_watcher_sets_opens_the_imported_formulas_from_the_hub()
        {
            // Created before the try, so the finally block can dispose it.
            var hub = new InventoryManagement.frmMain();
            try
            {
                // The plug-in's watcher sets the flag on its own thread once a reading is imported.
                Drive(() =>
                    {
                        hub.Show();
                        // The flag is static and is set here on the UI thread, after the hub is
                        // shown.
                        InventoryManagement.frmMain.isViewSpectroFormulas = true;
                        // Pumps messages every 50 ms for up to 60 seconds, until the hub clears
                        // the flag.
                        for (DateTime until = DateTime.Now.AddSeconds(60); InventoryManagement.frmMain.isViewSpectroFormulas && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                            Application.DoEvents();
                    },
                    On<MixLogic.ImportedFormulas.Views.SelectImportedFormula>(-1));

                // The hub must have cleared the flag itself.
                Assert.False(InventoryManagement.frmMain.isViewSpectroFormulas);
                Assert.True(hub.Visible);
            }
            finally
            {
                // The static flag is reset so that later tests do not start with it set.
                InventoryManagement.frmMain.isViewSpectroFormulas = false;
                hub.Dispose();
            }
        }
    }
}

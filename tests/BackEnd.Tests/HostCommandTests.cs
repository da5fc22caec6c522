/*
 * Runs the built host programs under mono with a `cmd` command line and checks what their verbs
 * leave in files and SQLite databases. It also drives one window through xdotool and runs
 * ScaleQueue against an in-process scale server. NewWork gives each test a fresh home and work
 * folder. OpenJobWithUnmixedFormula and InventoryWithToner seed the user databases in that home
 * before the program runs, and the tests reopen those databases afterwards to assert. Both
 * database layers hold static handlers, so every helper closes its connections in a finally before
 * a child process or the next helper uses the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using InventoryData;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The host programs' command lines (`<exe> cmd <handler> <verb> ...`), run as ScaleQueue.exe and
    /// scheduled jobs run them: the built program in a work folder whose ConfigurationFolder.ini names
    /// a fresh home, so Program's own dispatch reads the arguments.
    /// </summary>
    [Collection("MixLogic start")]
    public class HostCommandTests : IDisposable
    {
        /// <summary>
        /// Found once for the class by walking up from the test output folder to the first folder
        /// holding BackEnd.sln; every exe and database path below is built from it.
        /// </summary>
        static readonly string Root = FindRoot();
        /// <summary>
        /// Set by NewWork so that Dispose can delete it; xUnit makes a new instance for each test,
        /// so each test cleans up its own home. It stays null when a test made none.
        /// </summary>
        string home;

        public void Dispose()
        {
            // The recursive delete removes the work folder, the copied databases and every file a
            // verb wrote into the home.
            if (home != null) Directory.Delete(home, true);
        }

        /// <summary>
        /// The loop has no other stop, so the tests must run from an output folder below the folder
        /// that holds the solution file.
        /// </summary>
        static string FindRoot()
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            return root.FullName;
        }

        // A work folder with the paint database and a ConfigurationFolder.ini naming a fresh home.
        string NewWork(out string home)
        {
            // The random name keeps each home unique. The field is assigned here, before anything
            // else can fail, so Dispose still deletes a half-built home.
            home = this.home = Path.Combine(Path.GetTempPath(), "host-" + Path.GetRandomFileName());
            string work = Path.Combine(home, "work");
            Directory.CreateDirectory(work);
            // The program runs with this folder as its working directory, so it finds MX.db beside
            // it, copied from the built MixLogic folder.
            File.Copy(Path.Combine(Root, "bin", "MixLogic", "MX.db"), Path.Combine(work, "MX.db"));
            // The ini holds nothing but the home path.
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
            return work;
        }

        static ProcessStartInfo Mono(string work, string exe, string arguments)
        {
            // The exe path is quoted so a path with spaces stays one argument, while the arguments
            // are passed as given, so callers quote their own paths. UseShellExecute must be false
            // for the environment variable below to apply.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, WorkingDirectory = work };
            // MONO_IOMAP=all has Mono map Windows-style paths, with backslashes or a different
            // letter case, onto the Linux file system.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return info;
        }

        static void Run(string work, string exe, string arguments)
        {
            using (Process p = Process.Start(Mono(work, exe, arguments)))
            {
                // 120000 ms is two minutes. A process that has not ended by then is killed before
                // the assertion fails, so it does not outlive the test.
                bool ended = p.WaitForExit(120000);
                if (!ended) p.Kill();
                Assert.True(ended, exe + " " + arguments + " did not end");
            }
        }

        /// <summary>
        /// The MixLogic host exe, from the built MixLogic folder.
        /// </summary>
        static readonly string MixLogicExe = Path.Combine(Root, "bin", "MixLogic", "MixLogic.exe");

        // The user database of the program that hosts MixLogic, with an open job and its unmixed formula.
        static int OpenJobWithUnmixedFormula(string home, out int mixId, string program = "MixLogic", UserData.Manager.Scale scale = null)
        {
            // The path is home/MX/<program>/UserData, so the same helper seeds either MixLogic's
            // or SupplyLogic's user database. The tests reopen MXUserDataV12.db at this path.
            string folder = Path.Combine(home, "MX", program, "UserData");
            Directory.CreateDirectory(folder);
            string database = Path.Combine(folder, "MXUserDataV12.db");
            // File.Copy throws if the target exists, so each home and program gets this helper
            // once.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), database);
            // A start run earlier in this process may have left its thread's connection open.
            UserData.SQLiteServerLayer.CloseConnections();
            // Points the static layer at the fresh copy; the job and scale commits below write
            // there.
            UserData.SQLiteServerLayer.SetupHandlers(database);
            try
            {
                var job = new UserData.Manager.Job { RepairOrderNumber = "RO-7", Status = "Open", JobDescription = "Civic" };
                var mix = new UserData.Manager.Mix { ColorDescription = "Crystal Black", ColorBookNumber = "NH731P", FormulaCode = "BC", MixAmount = 0.5m };
                // A single ingredient at 80.5 target grams and density 1.2; the mixcomplete test's
                // litre figures rest on that density.
                mix.MixIngredients.Add(new UserData.Manager.MixIngredient
                {
                    Sequence = 0,
                    TargetGrams = 80.5m,
                    Ingredient = new UserData.Manager.Ingredient { ProductNumber = "T100", Density = 1.2m },
                    Product = new UserData.Manager.Product { ProductNumber = "T100", ProductDescription = "Black", GramPrice = 0.05m },
                });
                // The mix is never committed on its own, yet its MixId is read below, after the
                // job's commit.
                job.Mixs.Add(mix);
                job.Commit();
                // An optional scale row is committed while the handlers still point at this
                // database, so MixLogic's own start finds it.
                if (scale != null) scale.Commit();
                mixId = mix.MixId.Value;
                return job.JobId.Value;
            }
            finally
            {
                // Closed even on failure, so no open connection is left for the child process or
                // for the next SetupHandlers call.
                UserData.SQLiteServerLayer.CloseConnections();
            }
        }

        /// <summary>
        /// The jobs verb takes an output file; jobmixes takes an output file and a job id.
        /// </summary>
        [Fact]
        public void MixLogic_exe_answers_the_jobs_and_jobmixes_verbs_without_its_window()
        {
            string home;
            string work = NewWork(out home);
            int mixId;
            int jobId = OpenJobWithUnmixedFormula(home, out mixId);

            Run(work, MixLogicExe, "cmd mixlogic jobs \"" + Path.Combine(home, "jobs.txt") + "\"");
            Run(work, MixLogicExe, "cmd mixlogic jobmixes \"" + Path.Combine(home, "mixes.txt") + "\" " + jobId);

            // One line for the single open job: id, RO number and description, then three empty
            // fields.
            Assert.Equal(new[] { jobId + "\tRO-7\tCivic\t\t\t" }, File.ReadAllLines(Path.Combine(home, "jobs.txt")));
            string[] mixes = File.ReadAllLines(Path.Combine(home, "mixes.txt"));
            Assert.Equal("formula\t" + mixId + "\tCrystal Black\tNH731P\tBC", mixes[0]);
            // Column 2 of the ingredient line is dropped and not compared. The four kept fields
            // are the kind, the product, the 80.5 target grams and 0 for this formula that was
            // never poured.
            Assert.Equal(new[] { "ingredient", "T100", "80.5", "0" }, mixes[1].Split('\t').Where((c, i) => i != 2).Take(4));
        }

        /// <summary>
        /// Host.exe sits in the same folder as MixLogic.exe and is given the same mixlogic handler
        /// name.
        /// </summary>
        static readonly string HostExe = Path.Combine(Root, "bin", "MixLogic", "Host.exe");

        [Fact]
        public void Host_exe_answers_the_jobs_verb_without_its_window()
        {
            string home;
            string work = NewWork(out home);
            int mixId;
            int jobId = OpenJobWithUnmixedFormula(home, out mixId);

            Run(work, HostExe, "cmd mixlogic jobs \"" + Path.Combine(home, "jobs.txt") + "\"");

            Assert.Equal(new[] { jobId + "\tRO-7\tCivic\t\t\t" }, File.ReadAllLines(Path.Combine(home, "jobs.txt")));
        }

        // Presses the button that shows text (each button is its own X window; none pressed before: without a window
        // manager the screens left stay mapped) and waits until a button that shows next is on screen, as a person
        // would; needs xdotool.
        static void Press(string text, string next, ref string pressed)
        {
            // The first loop tries 600 times, 0.2 s apart (two minutes), to find a visible window
            // titled exactly text. It leaves out ids already in p, one per line, and takes the
            // last match, exiting 1 if there is none. The script echoes the id for the caller and
            // clicks at 5,5 inside that window. The second loop waits up to two minutes for a
            // window titled next that is neither already pressed nor the one just clicked, exiting
            // 0, or else 2.
            string script = "p=\"" + pressed + "\"; for i in $(seq 600); do w=$(xdotool search --onlyvisible --name \"^" + text + "$\" | grep -vxF \"$p\" | tail -1); " +
                "[ -n \"$w\" ] && break; sleep 0.2; done; [ -n \"$w\" ] || exit 1; echo $w; xdotool mousemove --window $w 5 5 click 1; " +
                "for j in $(seq 600); do xdotool search --onlyvisible --name \"^" + next + "$\" | grep -vxF \"$p\" | grep -vqx $w && exit 0; sleep 0.2; done; exit 2";
            // The script is wrapped in single quotes for sh -c, so text, next and the ids must
            // hold no single quote. Output is redirected to capture the echoed id.
            using (Process xdotool = Process.Start(new ProcessStartInfo("sh", "-c '" + script + "'") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading to the end before WaitForExit keeps the child from blocking on a full
                // pipe. The echoed id ends with a newline, so pressed grows into a list of one id
                // per line.
                pressed += xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                // Exit code 1 means the button was never found, and any other non-zero code means
                // the next window never came.
                Assert.True(xdotool.ExitCode == 0, xdotool.ExitCode == 1 ? "no \"" + text + "\"" : "\"" + text + "\" brought no \"" + next + "\"");
            }
        }

        [Fact]
        public void Host_exe_without_a_subscription_runs_MixLogic_as_a_trial()
        {
            string home;
            string work = NewWork(out home);
            // With no arguments Host.exe opens its window, so this test needs an X display and
            // xdotool.
            Process host = Process.Start(Mono(work, HostExe, ""));
            try
            {
                // A colour by manufacturer: each list's first entry (year, make, colour code, description, formula), then
                // the standard variant: a trial goes on to the mix amount with no ratio selector, and its Mix Now to the
                // manual mix (Save).
                string pressed = "";
                // Because every pressed id is excluded, each later Press("Select") finds a newer
                // Select button, not one from a list screen that is still mapped.
                Press("ColorSearch_Manufacturer", "Select", ref pressed);
                for (int i = 0; i < 5; i++)
                    Press("Select", "Select", ref pressed);
                Press("Select", "Mix Now", ref pressed);
                Press("Mix Now", "Save", ref pressed);
            }
            finally
            {
                // Waiting after the kill makes sure the process is gone before Dispose deletes the
                // home it writes to.
                if (!host.HasExited) host.Kill();
                host.WaitForExit();
            }
        }

        static int FreePort()
        {
            // Binding to port 0 lets the operating system pick a free loopback port. The listener
            // is stopped so the scale server can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void A_pour_completed_on_the_PMA_NET_scale_reaches_the_mix_through_MixLogic_exe_as_ScaleQueues_host()
        {
            string home;
            string work = NewWork(out home);
            int mixId;
            OpenJobWithUnmixedFormula(home, out mixId);
            // The scale server runs in the test process; the queue reaches it through scale.Url.
            using (var scale = new PMA.NET.PmaNetServer(FreePort()))
            {
                // Started as MixLogic's StartPMANetScale starts it: host, mixing folder, brand, port, model, brand configuration.
                Func<Func<bool>, bool> queueUntil = done =>
                {
                    Process queue = Process.Start(Mono(work, Path.Combine(Root, "bin", "MixLogic", "ScaleQueue.exe"),
                        "\"" + MixLogicExe + "\" \"" + work + "\" IxvaDor \"" + scale.Url + "\" PMA.NET NotSpecified"));
                    try
                    {
                        // Polls every 100 ms for at most 600 rounds (60 s), then checks done one
                        // last time, so a condition met in the final round still counts.
                        for (int i = 0; i < 600 && !done(); i++)
                            Thread.Sleep(100);
                        return done();
                    }
                    finally
                    {
                        // A host call still running ends with the queue (it would write into the home after the test).
                        End(queue.Id);
                    }
                };
                // On the first run the queue must send the open, unpoured mix to the scale, where
                // the job's Id is the mix id as text.
                Assert.True(queueUntil(() => new TALVITOR.BraviTra.Ws.JobHelper(scale.Url).GetJobsList().Any(j => j.Id == mixId.ToString())));

                // Poured two days ago: the next start reports it to the host, then deletes it from the scale.
                string pour = "{\"Id\":\"" + mixId + "\",\"Comp\":[{\"C\":\"T100\",\"W\":81.2}],\"Stop\":\"" + DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss") + "\"}";
                // The pour is posted to the server's Complete endpoint, whose answer must contain
                // OK.
                using (var web = new WebClient())
                    Assert.Contains("OK", web.UploadString(scale.Url + "Complete", pour));
                // On the second run an empty result list shows that the queue reported the pour
                // and then removed it.
                Assert.True(queueUntil(() => new TALVITOR.BraviTra.Ws.ResultHelper(scale.Url).GetResultsList().Count == 0));
            }

            // Opened only after the scale and the queue are gone, to read what the host wrote into
            // MixLogic's user database.
            UserData.SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MX", "MixLogic", "UserData", "MXUserDataV12.db"));
            // The actual grams must equal the 81.2 g from the pour, not the 80.5 g target.
            try { Assert.Equal(81.2m, UserData.Manager.Mix.SelectOne(mixId).MixIngredients.Single().ActualGrams); }
            finally { UserData.SQLiteServerLayer.CloseConnections(); }
        }

        /// <summary>
        /// The SupplyLogic host exe, from its own bin folder.
        /// </summary>
        static readonly string InventoryExe = Path.Combine(Root, "bin", "SupplyLogic", "InventoryManagement.exe");

        // InventoryManagement's database in the home, seeded by Program's own first run (the company
        // prompt answered as a user would), with toner T100 in stock.
        static void InventoryWithToner(string home, decimal quantityOnHand, decimal minimum, decimal maximum = 0m)
        {
            SQLiteServerLayer.CloseConnections();
            // Builds the SupplyLogic UserData folder in the home from the SL.db template.
            InitSupplyLogicDatabase.UpgradeAndInit("HostCommandTests", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db"),
                Path.Combine(home, "MX", "SupplyLogic", "UserData"));
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // while InitializeDatabase shows its modal dialogs.
            var user = new System.Windows.Forms.Timer { Interval = 200 };
            try
            {
                bool saved = false;
                user.Tick += (s, e) =>
                {
                    // The list is copied before the loop because answering a dialog can close a
                    // form and change OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Every message box is answered Yes.
                        if (f is DRANEBEX.MessageForm)
                            f.DialogResult = DialogResult.Yes;
                        else if (f.GetType().Name == "frmCompanyInformation" && !saved && f.Visible)
                        {
                            // The flag, together with the Visible check, fills the company form
                            // and clicks Save only once, however many ticks come while it is open.
                            saved = true;
                            // The private fields are reached by reflection, so these names must
                            // match the form's field names.
                            foreach (var field in new[] { "uiCompanyName", "uiContactFirstName", "uiContactLastName", "uiAddressLine1", "uiPostalCode", "uiState", "uiCity" })
                                ((TELDENO.ucLbl)f.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).TextValue = "A1";
                            ((TELDENO.ucLbl)f.GetType().GetField("uiEmailAddress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).TextValue = "a@b.example";
                            ((TELDENO.ucDdl)f.GetType().GetField("uiCountry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).SelectedIndex = 0;
                            Button save = (Button)f.GetType().GetField("btnSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            // BeginInvoke runs the click after this tick returns, so Save does not
                            // run inside the timer handler.
                            f.BeginInvoke(new Action(save.PerformClick));
                        }
                    }
                };
                user.Start();
                // Returns only after the first-run dialogs are done, and it must report success.
                Assert.True(InventoryManagement.Program.InitializeDatabase());

                // Single requires that the first run created exactly one account; its company and
                // selected vendor seed the item below.
                Manager.tblAccount admin = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
                Manager.tblCompany company = Manager.tblCompany.SelectOne(admin.fkPrimaryCompanyId.Value);
                Manager.tblCompanySelectedVendors selected = Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: company.CompanyId);
                // Brand Acme and product T100 match the names in the adjustinventory files and the
                // mix's ingredient.
                Manager.tblBrand brand = new Manager.tblBrand((int)admin.AccountId, "Acme");
                brand.Commit();
                Manager.tblProductCategory category = new Manager.tblProductCategory((int)admin.AccountId, "Toner");
                category.Commit();
                Manager.tblProduct product = new Manager.tblProduct((int)admin.AccountId, (int)brand.BrandId, (int)category.ProductCategoryId, "T100", "0123456789", "Black toner");
                product.Commit();
                // One inventory item with the given on-hand quantity, reorder point and maximum,
                // bought per "1 Liter" and sold per "Liter".
                new Manager.tblInventoryItem
                {
                    fkCompany = company, fkProduct = product, fkDefaultVendorId = selected.fkVendorId,
                    fkInventoryItemStatus = Manager.tblInventoryItemStatus.Select(new Manager.tblInventoryItemStatus.SelectParams { fInventoryItemStatusDescription = "Active" })[0],
                    fQuantityOnHand = quantityOnHand, fMinimumQuantityReorderPoint = minimum, fMaximumQuantityOnHandAllowed = maximum, fPurchaseUnitOfMeasure = "1 Liter", fSellUnitOfMeasure = "Liter",
                }.Commit();
            }
            finally
            {
                // Disposing the timer stops the ticks before the connections close.
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
            }
        }

        static decimal QuantityOnHand(string home)
        {
            // SLv28.db is the SupplyLogic database under the home. Single below expects the one
            // seeded item.
            SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MX", "SupplyLogic", "UserData", "SLv28.db"));
            try { return Manager.tblInventoryItem.Select(new Manager.tblInventoryItem.SelectParams()).Single().fQuantityOnHand; }
            finally { SQLiteServerLayer.CloseConnections(); }
        }

        [Fact]
        public void InventoryManagement_adjustinventory_moves_the_jobs_products_and_archives_the_file()
        {
            string home;
            string work = NewWork(out home);
            InventoryWithToner(home, 10m, 0m);
            string drop = Path.Combine(home, "drop");
            Directory.CreateDirectory(Path.Combine(drop, "Archive"));
            Directory.CreateDirectory(Path.Combine(drop, "ErrorLog"));
            string file = Path.Combine(drop, "job.txt");
            // Line one holds the job id, RO number, status and description, tab separated; each
            // later line holds a brand, a product and a quantity. Here 3 of T100 are taken from
            // 10, leaving 7.
            File.WriteAllText(file, "42\tRO-42\tWork in Progress\tRO 42\r\nAcme\tT100\t3\r\n");

            Run(work, InventoryExe, "cmd supplylogic adjustinventory \"" + file + "\"");

            Assert.Equal(7m, QuantityOnHand(home));
            Assert.False(File.Exists(file));
            // The archived name is the RO number, the job id and the original file name, joined by
            // dashes.
            Assert.True(File.Exists(Path.Combine(drop, "Archive", "RO-42-42-job.txt")));
            Assert.Empty(Directory.GetFiles(Path.Combine(drop, "ErrorLog")));
        }
        [Fact]
        public void InventoryManagement_adjustinventory_with_a_Closed_line_one_completes_the_job()
        {
            string home;
            string work = NewWork(out home);
            InventoryWithToner(home, 10m, 0m);
            string file = Path.Combine(home, "job.txt");
            // The same job with status Closed on line one.
            File.WriteAllText(file, "42\tRO-42\tClosed\tRO 42\r\nAcme\tT100\t3\r\n");

            Run(work, InventoryExe, "cmd supplylogic adjustinventory \"" + file + "\"");

            SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MX", "SupplyLogic", "UserData", "SLv28.db"));
            try
            {
                // Exactly one job must exist after the run, closed with a date and in the Complete
                // status.
                Manager.tblJob job = Manager.tblJob.Select(new Manager.tblJob.SelectParams()).Single();
                Assert.NotNull(job.fDateClosed);
                Assert.Equal("Complete", Manager.tblJobStatus.SelectOne(job.fkJobStatusId).fJobStatusDescription);
            }
            finally { SQLiteServerLayer.CloseConnections(); }
        }
        [Fact]
        public void InventoryManagement_adjustinventory_writes_a_malformed_file_to_ErrorLog()
        {
            string home;
            string work = NewWork(out home);
            InventoryWithToner(home, 10m, 0m);
            string drop = Path.Combine(home, "drop");
            Directory.CreateDirectory(Path.Combine(drop, "ErrorLog"));
            string file = Path.Combine(drop, "bad.txt");
            // Line one has a single field, not the four the verb reads.
            File.WriteAllText(file, "RO-42 only\r\n");

            Run(work, InventoryExe, "cmd supplylogic adjustinventory \"" + file + "\"");

            // Nothing is moved: the stock stays at 10.
            Assert.Equal(10m, QuantityOnHand(home));
            // The error file is named NA- plus the original file name and begins with the reason.
            Assert.StartsWith("Invalid line one.", File.ReadAllText(Path.Combine(drop, "ErrorLog", "NA-bad.txt")));
        }
        [Fact]
        public void InventoryManagement_scheduledpurchaseorder_orders_a_product_below_its_minimum()
        {
            string home;
            string work = NewWork(out home);
            // 1 on hand is below the reorder point of 5, and the maximum is 12.
            InventoryWithToner(home, 1m, 5m, 12m);

            Run(work, InventoryExe, "cmd supplylogic scheduledpurchaseorder");

            SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MX", "SupplyLogic", "UserData", "SLv28.db"));
            try
            {
                Manager.tblPurchaseOrder order = Manager.tblPurchaseOrder.Select(new Manager.tblPurchaseOrder.SelectParams()).Single();
                Manager.tblPurchaseOrderLineItem line = Manager.tblPurchaseOrderLineItem.Select(new Manager.tblPurchaseOrderLineItem.SelectParams()).Single();
                Assert.Equal(order.PurchaseOrderId, line.fkPurchaseOrderId);
                // 11 is the maximum of 12 less the 1 on hand, which fills the item up to its
                // maximum.
                Assert.Equal(11m, line.fQuantityOrdered);
            }
            finally { SQLiteServerLayer.CloseConnections(); }
        }
        [Fact]
        public void A_mix_completed_in_MixLogic_inside_InventoryManagement_lowers_the_toners_QOH()
        {
            string home;
            string work = NewWork(out home);
            InventoryWithToner(home, 10m, 0m);
            int mixId;
            // The job goes in SupplyLogic's user database, the one the mixcomplete verb of
            // InventoryManagement reads.
            OpenJobWithUnmixedFormula(home, out mixId, "SupplyLogic");
            Directory.CreateDirectory(Path.Combine(home, "MX", "SupplyLogic", "Settings"));
            // The yes in this settings file is what lets a mix change the stock.
            File.WriteAllText(Path.Combine(home, "MX", "SupplyLogic", "Settings", "UpdateInventoryAfterMixing.ini"), "yes");
            string result = Path.Combine(home, "poured.txt");
            // The first line holds the mix id, and each later line holds a product, the poured
            // grams and the target grams.
            File.WriteAllText(result, mixId + "\nT100\t120\t80.5\n");

            // 120 g at density 1.2 is 0.1 l of the 1 liter can.
            Run(work, InventoryExe, "cmd mixlogic mixcomplete \"" + result + "\"");

            // 10 less 0.1 l of one-litre units is 9.9.
            Assert.Equal(9.9m, QuantityOnHand(home));
            // The Paint Usage report reads the poured litres.
            UserData.SQLiteServerLayer.SetupHandlers(Path.Combine(home, "MX", "SupplyLogic", "UserData", "MXUserDataV12.db"));
            // Rounded to six places before comparing with 0.1.
            try { Assert.Equal(0.1m, Math.Round(UserData.Manager.Mix.SelectOne(mixId).MixIngredients.Single().ActualLiters, 6)); }
            finally { UserData.SQLiteServerLayer.CloseConnections(); }
        }
        [Fact]
        public void MixLogic_start_registers_the_brand_plug_in_and_starts_ScaleQueue_for_its_PMA_NET_scale()
        {
            string home;
            // Every built MixLogic file is copied into the work folder, and files already there
            // (MX.db, the ini) are left alone.
            string work = NewWork(out home);
            // MixLogic starts ScaleQueue.exe from its working folder: the program folder, as installed.
            foreach (string file in Directory.GetFiles(Path.Combine(Root, "bin", "MixLogic")))
                if (!File.Exists(Path.Combine(work, Path.GetFileName(file)))) File.Copy(file, Path.Combine(work, Path.GetFileName(file)));
            using (var scale = new PMA.NET.PmaNetServer(FreePort()))
            {
                int mixId;
                OpenJobWithUnmixedFormula(home, out mixId, "MixLogic", new UserData.Manager.Scale
                {
                    Workstation = Environment.MachineName, Model = "PMA.NET", Communications = "Network", Params = scale.Url.Substring(7).TrimEnd('/'),
                });
                Process mixLogic = Process.Start(Mono(work, Path.Combine(work, "MixLogic.exe"), ""));
                try
                {
                    var jobs = new TALVITOR.BraviTra.Ws.JobHelper(scale.Url);
                    // Waits up to 60 s for a job on the scale, stopping early if MixLogic exits.
                    for (int i = 0; i < 600 && !mixLogic.HasExited && !jobs.GetJobsList().Any(); i++)
                        Thread.Sleep(100);
                    // Exactly one job must arrive, the seeded mix.
                    Assert.Equal(mixId.ToString(), jobs.GetJobsList().Single().Id);
                    // ScaleQueue.exe's window is titled with the first registered brand: TALVITOR.IxvaDor's product line.
                    Assert.Contains(Children(mixLogic.Id), id => File.ReadAllText("/proc/" + id + "/cmdline").Contains("FormulaExpress GP"));
                }
                finally
                {
                    // Ends MixLogic and, through End, the ScaleQueue it started, before the scale
                    // server is disposed.
                    End(mixLogic.Id);
                }
            }
        }

        // The processes a program started (their parent id, from /proc).
        internal static int[] Children(int parent)
        {
            // Scans the numeric /proc entries. In each stat file the text after ')' starts with a
            // space, then the state, then the parent id, hence index 2. A process that ends
            // between the listing and the read throws IOException and is skipped.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit))
                .Where(d => { try { return File.ReadAllText("/proc/" + d + "/stat").Split(')')[1].Split(' ')[2] == parent.ToString(); } catch (IOException) { return false; } })
                .Select(int.Parse).ToArray();
        }

        /// <summary>
        /// The C library's kill(2), called through P/Invoke with a process id and a signal number.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libc")] static extern int kill(int pid, int signal);

        // Ends a process, then each process it started, each gone before this returns (Mono's WaitForExit does not wait
        // for a process this one did not start); stopped (SIGSTOP) before its children are listed, it starts none after.
        static void End(int id)
        {
            // Signal 19 stops the process so that the child list below is complete.
            kill(id, 19);
            int[] children = Children(id);
            // Signal 9 cannot be caught, and the wait that follows allows up to 60 s for the /proc
            // entry to disappear.
            kill(id, 9);
            for (int i = 0; i < 600 && Directory.Exists("/proc/" + id); i++)
                Thread.Sleep(100);
            // Each child was listed while its parent was stopped and is ended the same way, depth
            // first.
            foreach (int child in children) End(child);
        }
    }
}

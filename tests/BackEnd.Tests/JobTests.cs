/*
 * Tests MixLogic's job workflows against one user database that StartMixLogic creates per test
 * run; later tests reuse it, which is why each test uses its own repair order number. Data-level
 * tests save jobs with EditJob.SaveJob and check searching, reopening, closing and deleting
 * through SelectJob. Screen tests call a controller's Run, which blocks while its views are shown,
 * and act as the user from a threading timer (OnScreen) that posts each step to the UI thread. The
 * tests written with Drive pass a list of steps, each pairing a view type with an action on it;
 * AddH2001 and OnEditor build such steps. Tests that change the trial flag or a host callback put
 * it back in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using static UserData.Manager;
using static BackEnd.Tests.ColorSearchTests;
using CS = MixLogic.ColorSearch;

namespace BackEnd.Tests
{
    /// <summary>
    /// MixLogic's jobs (MainForm "Jobs") against a fresh user database: the job editor's save, the
    /// job list's search, open, close and delete, through the program's own controllers and data
    /// classes.
    /// </summary>
    [Collection("MixLogic start")]
    public class JobTests
    {
        /// <summary>
        /// Shared by every test in the class: the lock makes concurrent callers wait, and the flag
        /// skips the start after the first one succeeds.
        /// </summary>
        static readonly object started = new object();
        static bool initialized;

        /// <summary>Starts MixLogic once on a fresh home folder, as MixLogicStartTests does.</summary>
        static void StartMixLogic()
        {
            lock (started)
            {
                if (initialized) return;
                // Walks up from the test binaries to the folder that holds BackEnd.sln, where the
                // built MixLogic databases are.
                DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
                // A random home folder under temp, with the work folder inside it.
                string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                string work = Path.Combine(home, "work");
                Directory.CreateDirectory(work);
                File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MX.db"), Path.Combine(work, "MX.db"));
                // The ini file names the home folder as the configuration folder.
                File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
                // The user data template is placed next to the executable and is overwritten each
                // time.
                string template = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "MXUserData.db");
                // Copied each time, so the database of this home has the schema just built.
                File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MXUserData.db"), template, true);
                // The current directory is the work folder only while configuration and
                // initialization run; it is restored even if they throw.
                string oldDirectory = Environment.CurrentDirectory;
                try
                {
                    Environment.CurrentDirectory = work;
                    ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
                    MixLogic.Program.InitializeMixLogic(false);
                }
                finally
                {
                    Environment.CurrentDirectory = oldDirectory;
                }
                // Set only after the start succeeds, so a failed start is tried again by the next
                // test.
                initialized = true;
            }
        }

        /// <summary>A job as the editor leaves it: number, owner and vehicle typed in, a colour and a clear added.</summary>
        static Job NewJob(string repairOrderNumber)
        {
            // Open status, today's date and a fixed description; the repair order number is the
            // caller's.
            Job job = new Job { JobStatus = Job.eJobStatus.Open, RepairOrderNumber = repairOrderNumber, CreateDate = DateTime.Now, JobDescription = "Front bumper" };
            // Owner and vehicle values are written through the editor's flat model over the job,
            // as they would be typed on screen.
            UserDataFlatModels.Job screen = new UserDataFlatModels.Job(job);
            screen.mdl_Owner_ContactFirstName = "John";
            screen.mdl_Owner_ContactLastName = "Smith";
            screen.mdl_Vehicle_VIN = "1HGCM82633A004352";
            screen.mdl_Vehicle_Make = "HONDA";
            // The colour mix carries make, model, OEM code and years, and the second mix is
            // flagged as a clear, so the job has two mixes.
            job.Mixs.Add(new Mix { ColorDescription = "CRYSTAL BLACK PEARL", Make = "HONDA", Model = "CIVIC", OEMCode = "NH731P", Years = "2012-2020", MixAmount = 0.1m, UnitOfMeasure = "Liter" });
            job.Mixs.Add(new Mix { ColorDescription = "High Solids Clear", IsPrimerClear = true, MixAmount = 0.1m, UnitOfMeasure = "Liter" });
            return job;
        }

        [Fact]
        public void A_saved_job_is_found_by_its_number_and_reopens_with_its_mixes()
        {
            StartMixLogic();

            MixLogic.Job.Controllers.EditJob.SaveJob(NewJob("T-100"));

            // Assert.Single fails if the search for T-100 among open jobs finds no row or more
            // than one.
            MixLogic.Job.Models.SelectJob row = Assert.Single(MixLogic.Job.Data.SelectJob.SearchJobs("Open", "T-100", ""));
            // The owner's first and last names, joined by a space.
            Assert.Equal("John Smith", row.OwnerDescription);
            Job reopened = MixLogic.Job.Data.SelectJob.LoadJobForEdit(row);
            // Sorted so that the order in which the mixes load does not matter.
            Assert.Equal(new[] { "CRYSTAL BLACK PEARL", "High Solids Clear" }, reopened.Mixs.Select(m => m.ColorDescription).OrderBy(d => d));
            // Blank vehicle fields come from the colour mix; the typed make stays.
            Assert.Equal("CIVIC", reopened.Vehicle.Model);
            Assert.Equal("NH731P", reopened.Vehicle.ColorCode);
            Assert.Equal("HONDA", reopened.Vehicle.Make);
        }

        [Fact]
        public void Closing_a_job_writes_its_export_to_the_configured_folder()
        {
            StartMixLogic();
            // The export goes to a new random folder, which is passed as the third setting while
            // the other settings are left empty.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            MixLogic.Settings.Data.LORRETORLogic.Save(string.Empty, string.Empty, folder, string.Empty, string.Empty);
            try
            {
                MixLogic.Job.Controllers.EditJob.SaveJob(NewJob("T-200"));
                MixLogic.Job.Models.SelectJob row = Assert.Single(MixLogic.Job.Data.SelectJob.SearchJobs("Open", "T-200", ""));

                // CloseJob returns the job's new status text.
                Assert.Equal("Closed", MixLogic.Job.Data.SelectJob.CloseJob(row, "tester"));

                // Closing stamps a close date and removes the job from the open list.
                Assert.NotNull(MixLogic.Job.Data.SelectJob.LoadJobForEdit(row).CloseDate);
                Assert.Empty(MixLogic.Job.Data.SelectJob.SearchJobs("Open", "T-200", ""));
                MixLogic.LORRETORLogic.ROInformation ro;
                // The export file is named "RO" followed by the repair order number and ".xml",
                // and is read back as ROInformation.
                using (StreamReader sr = new StreamReader(Path.Combine(folder, "ROT-200.xml")))
                    ro = (MixLogic.LORRETORLogic.ROInformation)new XmlSerializer(typeof(MixLogic.LORRETORLogic.ROInformation)).Deserialize(sr);
                Assert.Equal("T-200", ro.RepairOrderNumber);
                Assert.Equal("1HGCM82633A004352", ro.VehicleIdentificationNumber);
                // One line item for each of the job's two mixes.
                Assert.Equal(2, ro.LineItems.Length);
            }
            finally
            {
                // All the settings are put back to empty so later tests do not export.
                MixLogic.Settings.Data.LORRETORLogic.Save(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            }
        }

        [Fact]
        public void A_deleted_job_is_kept_as_deleted_and_leaves_the_open_list()
        {
            StartMixLogic();
            MixLogic.Job.Controllers.EditJob.SaveJob(NewJob("T-300"));
            MixLogic.Job.Models.SelectJob row = Assert.Single(MixLogic.Job.Data.SelectJob.SearchJobs("Open", "T-300", ""));

            // DeleteJob returns the new status text.
            Assert.Equal("Deleted", MixLogic.Job.Data.SelectJob.DeleteJob(row, "tester"));

            Assert.Empty(MixLogic.Job.Data.SelectJob.SearchJobs("Open", "T-300", ""));
            // The job is still stored and can be found under the Deleted status.
            Assert.Single(MixLogic.Job.Data.SelectJob.SearchJobs("Deleted", "T-300", ""));
        }
            [Fact]
        public void Saving_a_job_with_a_required_but_empty_repair_order_number_brings_the_prompt()
        {
            StartMixLogic();
            // The original delegate is kept and restored in finally.
            var hostSettings = ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings;
            // The host's company settings ask for a repair order number.
            ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings = () => new ApplicationIntegration.RepairOrders.RepairOrderSettings { RequireRepairOrderNumber = true, AllowUserToOverwriteRepairOrder = true };
            string prompt = null;
            int step = 0;
            // Declared before the tick so that the lambda can stop it.
            System.Threading.Timer timer = null;
            Action tick = () =>
            {
                System.Windows.Forms.Form[] forms = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray();
                MixLogic.Job.Views.SimpleEditJob editor = forms.OfType<MixLogic.Job.Views.SimpleEditJob>().FirstOrDefault(f => f.Visible);
                DRANEBEX.MessageForm message = forms.OfType<DRANEBEX.MessageForm>().FirstOrDefault(f => f.Visible);
                // A visible message is handled before anything else: its texts are recorded and it
                // is closed.
                if (message != null)
                {
                    prompt = string.Join("|", AllTexts(message));
                    message.Close();
                }
                else if (editor != null && step == 0)
                {
                    // step makes sure Save is pressed only once.
                    step = 1;
                    // The user presses Save with the number left empty.
                    System.Windows.Forms.Button save = (System.Windows.Forms.Button)typeof(DRANEBEX.BaseScreen).GetField("TheSaveOrSelectButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);
                    editor.BeginInvoke(new Action(save.PerformClick));
                }
                else if (editor != null && prompt != null)
                {
                    timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                    editor.BeginInvoke(new Action(() => typeof(MixLogic.Job.Views.SimpleEditJob).GetMethod("btnCancel_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty })));
                }
            };
            try
            {
                timer = OnScreen(tick);
                Job job = NewJob(string.Empty);
                // Blocks until the editor closes.
                new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.EditJob, job);

                Assert.Contains("The Repair Order Number is required.", prompt);
                // A null JobId shows the job was never saved.
                Assert.Null(job.JobId);
            }
            finally
            {
                timer.Dispose();
                ApplicationIntegration.RepairOrders.Requests.RepairOrderSettings = hostSettings;
            }
        }

        [Fact]
        public void The_password_prompt_refuses_a_wrong_password_and_passes_the_signed_in_users_own()
        {
            StartMixLogic();
            var host = ApplicationIntegration.UserInformation.Requests.GetUserInformation;
            // The host reports user "mixer" with the password the second attempt types.
            ApplicationIntegration.UserInformation.Requests.GetUserInformation = () => new ApplicationIntegration.UserInformation.UserInformation { UserName = "mixer", UserPassword = "secret" };
            string warning = null;
            int step = 0;
            System.Threading.Timer timer = null;
            Action tick = () =>
            {
                System.Windows.Forms.Form[] forms = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray();
                MixLogic.EnterPassword.Views.Password view = forms.OfType<MixLogic.EnterPassword.Views.Password>().FirstOrDefault(f => f.Visible);
                DRANEBEX.MessageForm message = forms.OfType<DRANEBEX.MessageForm>().FirstOrDefault(f => f.Visible);
                if (message != null)
                {
                    warning = string.Join("|", AllTexts(message));
                    message.Close();
                }
                else if (view != null && (step == 0 || (step == 1 && warning != null)))
                {
                    // The user types a password and presses Login: first a wrong one, then the right one.
                    ((MixLogic.EnterPassword.Models.Password)view.BindingSource1.DataSource).PasswordText = step == 0 ? "guess" : "secret";
                    // step ends at 2 after the two attempts, which the test checks.
                    step++;
                    // The Login handler is invoked after this tick returns.
                    view.BeginInvoke(new Action(() => typeof(MixLogic.EnterPassword.Views.Password).GetMethod("TheSaveOrSelectButton_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty })));
                }
            };
            try
            {
                timer = OnScreen(tick);
                // Run returns once the password view closes and reports how the workflow ended.
                MVC.ControllerStatus status = new MixLogic.EnterPassword.Controllers.Password().Run(MixLogic.WorkFlow.MixNowFromEditJob);

                Assert.Contains("The password you have entered is incorrect", warning);
                Assert.Equal(2, step);
                Assert.Equal(MVC.ControllerStatus.eStatus.CompletedWorkFlow, status.WorkFlowStatus);
            }
            finally
            {
                timer.Dispose();
                ApplicationIntegration.UserInformation.Requests.GetUserInformation = host;
            }
        }

        [Fact]
        public void The_job_list_searched_for_a_status_with_fewer_jobs_after_picking_the_second_row_shows_them()
        {
            StartMixLogic();
            // Four open jobs that share the description.
            foreach (string number in new[] { "T-401", "T-402", "T-403", "T-404" })
            {
                Job job = NewJob(number);
                job.JobDescription = "Tailgate";
                MixLogic.Job.Controllers.EditJob.SaveJob(job);
            }
            // T-404 is deleted, so Open should list three jobs and Deleted one.
            MixLogic.Job.Data.SelectJob.DeleteJob(MixLogic.Job.Data.SelectJob.SearchJobs("Open", "T-404", "").Single(), "tester");
            Exception failure = null;
            string[] openShown = null, deletedShown = null;
            System.Threading.Timer timer = null;
            Action tick = () =>
            {
                MixLogic.Job.Views.SelectJob view = System.Windows.Forms.Application.OpenForms.OfType<MixLogic.Job.Views.SelectJob>().FirstOrDefault(f => f.Visible);
                // Waits until the job list is shown.
                if (view == null) return;
                // The timer is stopped so the step runs only once.
                timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                MixLogic.Job.Models.SearchCriteria criteria = (MixLogic.Job.Models.SearchCriteria)view.BindingSource1.DataSource;
                System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)typeof(MixLogic.Job.Views.SelectJob).GetField("dgvJobs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                // Reads the RepairOrderNumber cell of every grid row.
                Func<string[]> numbers = () => grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => (string)r.Cells["RepairOrderNumber"].Value).ToArray();
                try
                {
                    // The user types the description, picks the second job, then lists the deleted ones.
                    criteria.Description = "Tailgate";
                    openShown = numbers();
                    // The second row (index 1) becomes current; the Deleted search that follows
                    // returns a single job.
                    grid.CurrentCell = grid.Rows[1].Cells["RepairOrderNumber"];
                    criteria.Status = "Deleted";
                    deletedShown = numbers();
                }
                catch (Exception e)
                {
                    // The exception is kept and checked after Run returns, because the step runs
                    // on the UI thread.
                    failure = e;
                }
                // The screen is closed, also when the search failed and left it in a broken state.
                view.Dispose();
            };
            try
            {
                timer = OnScreen(tick);
                new MixLogic.Job.Controllers.SelectJob().Run(MixLogic.WorkFlow.SearchJobs);

                Assert.Null(failure);
                // Sorted, because the order of the grid rows is not asserted.
                Assert.Equal(new[] { "T-401", "T-402", "T-403" }, openShown.OrderBy(n => n));
                Assert.Equal(new[] { "T-404" }, deletedShown);
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void Back_after_printing_a_label_in_the_job_editor_returns_to_the_job_list()
        {
            StartMixLogic();
            MixLogic.Job.Controllers.EditJob.SaveJob(NewJob("T-500"));
            // The button fields are private on BaseScreen.
            System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Exception failure = null;
            int step = 0;
            System.Threading.Timer timer = null;
            Action tick = () =>
            {
                System.Windows.Forms.Form[] forms = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray();
                MixLogic.Job.Views.SelectJob list = forms.OfType<MixLogic.Job.Views.SelectJob>().FirstOrDefault(f => f.Visible);
                MixLogic.Job.Views.SimpleEditJob editor = forms.OfType<MixLogic.Job.Views.SimpleEditJob>().FirstOrDefault(f => f.Visible);
                // Each branch advances step by one, so each stage runs once in order, from 0 to 4.
                if (list != null && step == 0)
                {
                    step = 1;
                    // The user looks the job up, picks it and opens it.
                    ((MixLogic.Job.Models.SearchCriteria)list.BindingSource1.DataSource).JobNumber = "T-500";
                    // The first result row for T-500 is picked before the list's action 1 is run
                    // after this tick.
                    object row = ((System.Collections.IList)((MixLogic.Job.Models.SelectJob)list.BindingSource2.DataSource).BindingListItems)[0];
                    Pick(list, row);
                    list.BeginInvoke(new Action(() => ColorSearchTests.Act(list, 1)));
                }
                else if (editor != null && step == 1)
                {
                    step = 2;
                    // Prints a label from the editor after this tick returns.
                    editor.BeginInvoke(new Action(() => ColorSearchTests.Act(editor, MixLogic.Job.Actions.EditJob.PrintLabel)));
                }
                else if (editor != null && step == 2)
                {
                    step = 3;
                    // The Back button is pressed on the next tick, after the print has run.
                    System.Windows.Forms.Button back = (System.Windows.Forms.Button)typeof(DRANEBEX.BaseScreen).GetField("TheBackButton", hidden).GetValue(editor);
                    editor.BeginInvoke(new Action(() =>
                    {
                        try { back.PerformClick(); }
                        catch (Exception e)
                        {
                            // The editor refused Back: its screens are closed so the test ends.
                            failure = e;
                            // Disposes every form seen on that tick so Run can return and the
                            // failure is reported.
                            foreach (System.Windows.Forms.Form f in forms) f.Dispose();
                        }
                    }));
                }
                else if (list != null && editor == null && step == 3)
                {
                    // The editor is gone and the job list is shown.
                    step = 4;
                    // The timer is stopped and the list disposed, which ends Run.
                    timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                    list.Dispose();
                }
            };
            try
            {
                timer = OnScreen(tick);
                new MixLogic.Job.Controllers.SelectJob().Run(MixLogic.WorkFlow.SearchJobs);

                Assert.Null(failure);
                // Step 4 is reached only if the list showed again after the editor closed.
                Assert.Equal(4, step);
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>The user picks the row of the screen's list.</summary>
        static void Pick(DRANEBEX.BaseScreen screen, object row)
        {
            // Calls BaseScreen's non-public SelectionChanged with the screen's list data source,
            // its member and the row.
            typeof(DRANEBEX.BaseScreen).GetMethod("SelectionChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, new object[] { screen.BindingSource2.DataSource, screen.BindingSource2.DataMember, row });
        }

        /// <summary>The editor's Color Search for NH731P, whose first variant is H2001 Standard.</summary>
        static readonly Tuple<Type, Action<DRANEBEX.BaseScreen>>[] AddH2001 =
        {
            On<MixLogic.Job.Views.SimpleEditJob>(MixLogic.Job.Actions.EditJob.AddColor),
            On<CS.Views.SearchForm>(s => { ((CS.Models.SearchForm)s.BindingSource1.DataSource).OwnerColorCode = "NH731P"; Act(s, CS.Actions.SearchForm.Search); }),
            On<CS.Views.Variants>(CS.Actions.Variants.Select),
        };

        /// <summary>
        /// A step on the editor that acts once ready holds, looking every 100 ms: the editor is on
        /// top as soon as the screens over it end, before their flow has come back to it.
        /// </summary>
        static Tuple<Type, Action<DRANEBEX.BaseScreen>> OnEditor(Func<bool> ready, Action<DRANEBEX.BaseScreen> act)
        {
            // A new timer is started each time the editor comes up; it checks ready every 100 ms
            // and disposes itself before acting, so act runs once.
            return On<MixLogic.Job.Views.SimpleEditJob>(s =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (o, e) => { if (ready()) { timer.Dispose(); act(s); } };
                timer.Start();
            });
        }

        [Fact]
        public void Delete_in_the_editor_of_a_job_without_mixes_saves_the_job()
        {
            StartMixLogic();
            // The job has no mixes and has not been saved yet.
            Job job = new Job { JobStatus = Job.eJobStatus.Open, RepairOrderNumber = "T-650", CreateDate = DateTime.Now };

            // No mix to pick: Delete deletes nothing and saves the job (Drive fails on an exception in the step).
            Drive(() => new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.EditJob, job),
                On<MixLogic.Job.Views.SimpleEditJob>(MixLogic.Job.Actions.EditJob.DeleteMix),
                On<MixLogic.Job.Views.SimpleEditJob>(s => s.Close()));

            // JobId is only set once the job is saved; the stored job has no mixes.
            Assert.Empty(Job.SelectOne(job.JobId.Value).Mixs);
        }

        [Fact]
        public void In_the_trial_a_colour_added_in_the_editor_is_stored_on_that_job()
        {
            StartMixLogic();
            // The job is saved, then reloaded the way the job list opens it.
            MixLogic.Job.Controllers.EditJob.SaveJob(NewJob("T-600"));
            Job job = MixLogic.Job.Data.SelectJob.LoadJobForEdit(MixLogic.Job.Data.SelectJob.SearchJobs("Open", "T-600", "").Single());

            // The colour comes back to the editor, which the user closes.
            Drive(() => new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.EditJob, job),
                AddH2001.Concat(new[] { OnEditor(() => job.Mixs.Count == 3, s => s.Close()) }).ToArray());

            // Colour search adds a third mix, which is what the editor step waits for, and the
            // stored mixes include H2001.
            Assert.Contains("H2001", Job.SelectOne(job.JobId.Value).Mixs.Select(m => m.FormulaCode));
        }

        [Fact]
        public void Select_variant_on_the_jobs_last_mix_stores_the_chosen_variant()
        {
            StartMixLogic();
            // Trial mode is turned off for the steps below, and set back to true in finally.
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            Job job = new Job { JobStatus = Job.eJobStatus.Open, RepairOrderNumber = "T-700", CreateDate = DateTime.Now };
            try
            {
                // H2001 Standard becomes the job's last mix; the user picks it and changes it to its Coarser variant by its card.
                Drive(() => new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.EditJob, job), AddH2001.Concat(new[] {
                    On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                    OnEditor(() => job.Mixs.Count == 1, s => { Pick(s, job.Mixs.Last()); Act(s, MixLogic.Job.Actions.EditJob.SelectVariant); }),
                    On<CS.Views.Variants>(s => ClickCard(s, "H2001-V1")),
                    On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                    OnEditor(() => job.Mixs.Last().FormulaCode == "H2001-V1", s => s.Close()) }).ToArray());
            }
            finally
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            }

            // The job's single mix is now the variant that was picked.
            Assert.Equal("H2001-V1", Job.SelectOne(job.JobId.Value).Mixs.Single().FormulaCode);
        }

        [Fact]
        public void Licensed_change_mix_amount_saves_the_new_amount_and_grams_on_the_jobs_mix()
        {
            StartMixLogic();
            // Trial mode is turned off, as in the variant test, and set back to true in finally.
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            Job job = new Job { JobStatus = Job.eJobStatus.Open, RepairOrderNumber = "T-800", CreateDate = DateTime.Now };
            decimal[] before = null;
            decimal amount = 0;
            try
            {
                // H2001 becomes the job's mix; the user picks it, changes its amount to 0.3 and presses Save.
                Drive(() => new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.EditJob, job), AddH2001.Concat(new[] {
                    On<CS.Views.ColorSearchRatioSelector>(CS.Actions.ColorSearchRatioSelector.Select),
                    OnEditor(() => job.Mixs.Count == 1, s =>
                    {
                        // The amount and the target grams are recorded before the change, to scale
                        // them afterwards.
                        amount = job.Mixs[0].MixAmount;
                        before = job.Mixs[0].MixIngredients.Select(i => i.TargetGrams).ToArray();
                        Pick(s, job.Mixs[0]);
                        Act(s, MixLogic.Job.Actions.EditJob.ChangeMixAmount);
                    }),
                    On<CS.Views.MixAmount>(s =>
                    {
                        ((CS.Models.MixAmount.Amount)s.BindingSource1.DataSource).Units = 0.3m;
                        // The unit-of-measure action runs after the new amount is set, then Save
                        // is pressed.
                        Act(s, CS.Actions.MixAmount.UOMChanged);
                        ((System.Windows.Forms.Button)typeof(DRANEBEX.BaseScreen).GetField("TheSaveOrSelectButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(s)).PerformClick();
                    }),
                    OnEditor(() => job.Mixs[0].MixAmount == 0.3m, s => s.Close()) }).ToArray());
            }
            finally
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            }

            Mix saved = Job.SelectOne(job.JobId.Value).Mixs.Single();
            Assert.Equal(0.3m, saved.MixAmount);
            // Each gram figure is scaled by 0.3 / old amount and rounded to 2 places: with an old
            // amount of 0.5, 20 g becomes 20 × 0.3 / 0.5 = 12 g.
            Assert.Equal(before.Select(g => Math.Round(g * 0.3m / amount, 2)), saved.MixIngredients.Select(i => Math.Round(i.TargetGrams, 2)));
        }

        /// <summary>
        /// Every 300 ms runs the step on the thread of the open screens, as a person at the screen
        /// would act while the controller waits for its view.
        /// </summary>
        static System.Threading.Timer OnScreen(Action step)
        {
            // 1 while a posted step is queued or running; Interlocked.Exchange sets it and returns
            // the old value, so a tick that finds 1 skips.
            int busy = 0;
            return new System.Threading.Timer(state =>
            {
                try
                {
                    // The step is posted through the last visible form that has a handle, so it
                    // runs on the UI thread.
                    System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Visible && f.IsHandleCreated);
                    if (form == null || System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
                    // busy is cleared in finally, so a step that throws does not stop later ticks.
                    form.BeginInvoke(new Action(() => { try { step(); } finally { busy = 0; } }));
                }
                catch (InvalidOperationException)
                {
                    // The screens changed while they were listed; the next tick looks again.
                    busy = 0;
                }
            }, null, 300, 300);
        }

        static System.Collections.Generic.IEnumerable<string> AllTexts(System.Windows.Forms.Control control)
        {
            // Yields the control's own text, then each descendant's text, depth first.
            yield return control.Text;
            foreach (System.Windows.Forms.Control child in control.Controls)
                foreach (string text in AllTexts(child))
                    yield return text;
        }
    }
}

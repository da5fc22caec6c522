/*
 * Tests of labels, mix sheets, paint usage and VOC reports, mix history and imported formulas,
 * each on a new home. The constructor copies the paint database and the label and price-suffix
 * settings into a work folder, makes that folder current, and opens a fresh user database and the
 * paint database directly through SetupHandlers. SaveJob stores jobs. Printed runs a print, waits
 * for the FilePrinter CUPS queue to empty, and reads its PDF back through ghostscript. Tests that
 * work through screens queue steps with Drive before calling a controller's Run. The view loop
 * then ticks WinForms timers that find each view and fire its actions through BaseScreen's
 * non-public methods (Act, SelectRow).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static UserData.Manager;

namespace BackEnd.Tests
{
    /// <summary>
    /// Labels, mix sheets, reports, mix history and imported formulas, driven through MixLogic's own
    /// controllers on a fresh home folder. Prints go to the FilePrinter stand-in (a CUPS queue that
    /// writes a PDF, stubs/FilePrinter/install.sh); PDFs are read back as text with ghostscript.
    /// </summary>
    [Collection("MixLogic start")]
    public class ReportsTests : IDisposable
    {
        /// <summary>
        /// Every print overwrites this one file, so Printed deletes it before each print.
        /// </summary>
        const string PrintOut = "/tmp/FilePrinter/FilePrinter.pdf";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own random home.
        /// </summary>
        readonly string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Read before the constructor changes the current directory; Dispose puts it back.
        /// </summary>
        readonly string oldDirectory = Environment.CurrentDirectory;

        public ReportsTests()
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            string bin = Path.Combine(root.FullName, "bin", "MixLogic");
            string work = Path.Combine(home, "work");
            Directory.CreateDirectory(work);
            // The paint database is opened from the work folder below, not from the home.
            File.Copy(Path.Combine(bin, "MX.db"), Path.Combine(work, "MX.db"));
            // The label styles and price-suffix settings are copied, so a test can rewrite them
            // without changing the shipped files, as the two-part label test does.
            foreach (string folder in new[] { "Labels", "PriceSuffix" })
            {
                Directory.CreateDirectory(Path.Combine(work, folder));
                foreach (string file in Directory.GetFiles(Path.Combine(bin, folder)))
                    File.Copy(file, Path.Combine(work, folder, Path.GetFileName(file)));
            }
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);

            // The work folder must be current before ConfigureSettings, which reads
            // ConfigurationFolder.ini from it.
            Environment.CurrentDirectory = work;
            ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
            // The databases as InitializeMixLogic opens them (it runs once a process: MixLogicStartTests).
            string userData = Path.Combine(home, "MXUserDataV12.db");
            // A fresh copy of the template for each test, so jobs and printers saved by one test
            // never show in the next; the tests' Single() calls rely on this.
            File.Copy(Path.Combine(bin, "MXUserData.db"), userData);
            UserData.SQLiteServerLayer.SetupHandlers(userData);
            MixLogicData.SQLiteServerLayer.SetupHandlers(Path.Combine(work, "MX.db"));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            // Closes the user database, so the next test's SetupHandlers opens its own copy.
            UserData.SQLiteServerLayer.CloseConnections();
        }

        /// <summary>
        /// Builds an open job with one mix and one ingredient per toner, commits it, and reads it
        /// back by id, so callers get the stored ids. For example, ("T100", 125.25m), ("T200", 60m)
        /// gives sequences 0 and 1, each with target and actual grams equal.
        /// </summary>
        static Job SaveJob(string repairOrder, params (string toner, decimal grams)[] toners)
        {
            Job job = new Job { RepairOrderNumber = repairOrder, CreateDate = DateTime.Now, Status = "Open" };
            job.Owner = new Owner { ContactFirstName = "Ana", ContactLastName = "Silva" };
            job.Vehicle = new Vehicle { Make = "Honda", Model = "Accord" };
            Mix mix = new Mix
            {
                ColorDescription = "Pearl White", HeaderInformation = "Honda Taffeta White", PaintSystemNumber = "PS1",
                PaintSystemDescription = "Basecoat", MixAmount = 0.5m, UnitOfMeasure = "Liter", Status = Mix.strMixStatus_Complete,
                MixDate = DateTime.Now, MixedBy = "Ana"
            };
            foreach (var (toner, grams) in toners)
            {
                // Sequence is the count before the add, so the ingredients keep the order of the
                // arguments.
                mix.MixIngredients.Add(new MixIngredient
                {
                    Sequence = mix.MixIngredients.Count,
                    TargetGrams = grams,
                    ActualGrams = grams,
                    Ingredient = new Ingredient { ProductNumber = toner, Density = 1.2m, VOCGramsPerLiterRate = 420m },
                    Product = new Product { ProductNumber = toner, ProductDescription = toner + " toner", Category = "Toner", GramPrice = 0.05m },
                });
            }
            job.Mixs.Add(mix);
            job.Commit();
            // Read back so the mix and ingredient ids set by Commit are present.
            return Job.SelectOne(job.JobId.Value);
        }

        static void AddPrinter(string labelStyle)
        {
            // Each call adds one printer row for this workstation on the FilePrinter queue, with
            // the given label style.
            new Printer { WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName, PrinterName = "FilePrinter", LabelStyle = labelStyle }.Commit();
        }

        /// <summary>Text of a PDF, through ghostscript's text device.</summary>
        static string PdfText(string file)
        {
            // txtwrite with -sOutputFile=- writes the page text to standard output; -q keeps other
            // messages out of it.
            ProcessStartInfo psi = new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process gs = Process.Start(psi))
            {
                // Standard output is read to its end before WaitForExit, so gs cannot block on a
                // full pipe.
                string text = gs.StandardOutput.ReadToEnd();
                gs.WaitForExit();
                return text;
            }
        }

        /// <summary>Runs print, waits for the FilePrinter queue to write its PDF, and returns its text.</summary>
        static string Printed(Action print)
        {
            // Once the old file is deleted, a file that appears can only come from this print.
            if (File.Exists(PrintOut)) File.Delete(PrintOut);
            print();
            Stopwatch wait = Stopwatch.StartNew();
            // Checks every 250 ms for up to 30 seconds.
            while (wait.Elapsed < TimeSpan.FromSeconds(30))
            {
                System.Threading.Thread.Sleep(250);
                // The file can exist before every job is done: lpstat -o lists the queue's pending
                // jobs, and empty output means all of them finished, including every job of a
                // multi-job print.
                if (File.Exists(PrintOut) && Process.Start(new ProcessStartInfo("lpstat", "-o FilePrinter") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd().Trim().Length == 0)
                    return PdfText(PrintOut);
            }
            throw new TimeoutException("FilePrinter wrote nothing");
        }

        /// <summary>
        /// Plays the steps, one per view, on the views that the controllers show: each step waits
        /// until a visible view of its type is on screen.
        /// </summary>
        static void Drive(params (Type view, Action<DRANEBEX.BaseScreen> act)[] steps)
        {
            Drive(steps, 0);
        }

        /// <summary>
        /// Each step arms one timer; the recursion stops after the last step.
        /// </summary>
        static void Drive((Type view, Action<DRANEBEX.BaseScreen> act)[] steps, int next)
        {
            if (next >= steps.Length) return;
            // A WinForms timer ticks only while a message loop runs on this thread, so nothing
            // happens until Run shows its first view; Drive must be called before Run.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The newest visible open view whose type is exactly the step's type; a subclass
                // does not match.
                DRANEBEX.BaseScreen form = Application.OpenForms.OfType<DRANEBEX.BaseScreen>().LastOrDefault(f => f.Visible && f.GetType() == steps[next].view);
                // No match yet: the timer keeps ticking until the view shows.
                if (form == null) return;
                // Stopped so the step acts only once.
                timer.Stop();
                // A new timer waits for the next view: the action may open it and stay in its
                // RenderView loop, and Mono does not tick a timer again while its Tick runs.
                Drive(steps, next + 1);
                // Runs after the next timer is armed, since this action may not return until the
                // view it opens closes.
                steps[next].act(form);
            };
            timer.Start();
        }

        static void Act(DRANEBEX.BaseScreen view, int actionId)
        {
            // Calls BaseScreen's non-public ActionNotify with the action id, as the screen's own
            // controls would.
            typeof(DRANEBEX.BaseScreen).GetMethod("ActionNotify", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { actionId });
        }

        /// <summary>Selects a row of the grid, as a click on it does.</summary>
        static void SelectRow(DRANEBEX.BaseScreen view, object row)
        {
            // Passes the grid's data source, its data member and the row to BaseScreen's
            // non-public SelectionChanged.
            typeof(DRANEBEX.BaseScreen).GetMethod("SelectionChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { view.BindingSource1.DataSource, view.BindingSource1.DataMember, row });
        }

        /// <summary>
        /// Mix History's steps: the search by repair-order number, the action on the first row of
        /// the results, then the given steps.
        /// </summary>
        static (Type view, Action<DRANEBEX.BaseScreen> act)[] FromHistoryRow(string repairOrderNumber, int actionId, params (Type view, Action<DRANEBEX.BaseScreen> act)[] then)
        {
            // Puts two steps before the given ones: set the repair-order number and search, then
            // select the first result row and fire actionId.
            return new (Type view, Action<DRANEBEX.BaseScreen> act)[] { (typeof(MixLogic.MixHistory.Views.Search), v =>
            {
                ((MixLogic.MixHistory.Models.Search)v.BindingSource1.DataSource).RepairOrderNumber = repairOrderNumber;
                Act(v, MixLogic.MixHistory.Actions.Search.SearchAction);
            }), (typeof(MixLogic.MixHistory.Views.Results), v =>
            {
                // Index 0: the search must find at least one row, or this step throws.
                SelectRow(v, ((System.Collections.IList)((MixLogic.MixHistory.Models.Results)v.BindingSource1.DataSource).BindingListItems)[0]);
                Act(v, actionId);
            }) }.Concat(then).ToArray();
        }

        static string NewestReport(string prefix)
        {
            // The newest file named prefix_*.pdf in the reports folder, by last write time; Last
            // throws when there is none.
            return new DirectoryInfo(ConfigurationSettings.FilesAndFolders.ReportsFolder).GetFiles(prefix + "_*.pdf").OrderBy(f => f.LastWriteTime).Last().FullName;
        }

        [Fact]
        public void A_saved_mix_prints_its_label_and_mix_sheet_with_its_formula_lines_and_amounts()
        {
            // 125.25 g and 60 g, 185.25 g in all.
            Job job = SaveJob("RO-LBL", ("T100", 125.25m), ("T200", 60m));
            AddPrinter("Label");
            AddPrinter("8x11Portrait");
            Mix mix = job.Mixs.Single();

            // Each print is awaited in turn, so the label's PDF is read before the sheet
            // overwrites it.
            string label = Printed(() => MixLogic.Reports.LabelPrinter.PrintMixLabel(mix, false, false));
            string sheet = Printed(() => MixLogic.Reports.LabelPrinter.PrintMixSheet(job, mix, false));

            foreach (string text in new[] { label, sheet })
            {
                Assert.Contains("T100", text);
                Assert.Contains("T200", text);
                // Amounts print with one decimal: 125.25 appears as 125.3, 60 as 60.0, and the
                // total 185.25 as 185.3 g.
                Assert.Contains("125.3", text);
                Assert.Contains("60.0", text);
                Assert.Contains("185.3 g", text);
                Assert.Contains("Pearl White", text);
            }
        }

        [Fact]
        public void Each_copy_of_a_two_part_label_prints_its_first_part_in_the_styles_own_orientation()
        {
            // A landscape style whose label splits into two parts; each part is one centred line
            // as wide as the paper across the printed orientation (width 1000).
            string labels = Path.Combine(Environment.CurrentDirectory, "Labels");
            string styles = Path.Combine(labels, "MixPrinterLabels.config");
            // Adds a landscape TwoPart style, 2.25 by 4 inches, before the closing appSettings tag
            // of the copied style file.
            File.WriteAllText(styles, File.ReadAllText(styles).Replace("</appSettings>", "<add key=\"TwoPart\" value=\"labelid=TwoPart;height=2.25;width=4;portrait=false\" />\n</appSettings>"));
            // Two fields, one on each page, that print FIRST and SECOND.
            File.WriteAllLines(Path.Combine(labels, "PrinterLabelFields_TwoPart.config"), new[] { "<configuration><appSettings>",
                "<add key=\"first\" value=\"PageNumber=1;XInches=0;YInches=0.1;WidthInches=1000;HeightInches=0.3;FontSize=8;FontName=Arial;Justification=center;StaticText=FIRST\" />",
                "<add key=\"second\" value=\"PageNumber=2;XInches=0;YInches=0.1;WidthInches=1000;HeightInches=0.3;FontSize=8;FontName=Arial;Justification=center;StaticText=SECOND\" />",
                "</appSettings></configuration>" });
            // Auto-printing two copies gives the four jobs counted below.
            new Printer { WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName, PrinterName = "FilePrinter", LabelStyle = "TwoPart", AutoPrintAfterMix = true, AutoPrintCopyCount = 2 }.Commit();
            Mix mix = SaveJob("RO-2PART", ("T100", 40m)).Mixs.Single();

            // Four print jobs (two copies of two parts); the FilePrinter PDF keeps only the last,
            // so each job's document is read from the CUPS spool, whose bounding box shows where
            // the centred line went: its centre across the page.
            Func<List<int>> completed = () => Process.Start(new ProcessStartInfo("lpstat", "-W completed -o FilePrinter") { UseShellExecute = false, RedirectStandardOutput = true })
                .StandardOutput.ReadToEnd().Split('\n').Where(l => l.StartsWith("FilePrinter-")).Select(l => int.Parse(l.Split(' ')[0].Substring("FilePrinter-".Length))).ToList();
            // Jobs already finished, left out of the count below.
            List<int> before = completed();
            // Printed returns only after the queue is empty, so all four jobs have finished.
            Printed(() => MixLogic.Reports.LabelPrinter.PrintMixLabel(mix, true, false));
            // For each new job in id order, reads its spool file (job 7 is d00007-001) and takes
            // the x centre of its bounding box: "%%BoundingBox: 10 20 30 40" gives (10 + 30) / 2 =
            // 20.
            List<decimal> centres = completed().Except(before).OrderBy(j => j).Select(j => File.ReadLines(string.Format("/var/spool/cups/d{0:D5}-001", j)).First(l => l.StartsWith("%%BoundingBox:")))
                .Select(l => l.Split(' ')).Select(b => (decimal.Parse(b[1]) + decimal.Parse(b[3])) / 2).ToList();

            // Two copies times two parts.
            Assert.Equal(4, centres.Count);
            // Each copy's first part is landscape, centred half a paper length across; its second
            // part is portrait, centred half a paper width across (at least 1.25 in less).
            Assert.Equal(new[] { true, true }, new[] { 0, 2 }.Select(i => centres[i] > centres[i + 1] + 100));
        }

        [Fact]
        public void A_formulas_price_suffix_with_no_price_suffix_settings_is_not_available()
        {
            // A formula with no price-suffix settings gives "Not Available" for "US".
            Assert.Equal("Not Available", new MixLogic.Reports.PaintObject.Formula(false, false, null, DateTime.Now, 1, "PS1").PriceSuffix("US"));
        }

        [Fact]
        public void Paint_usage_and_VOC_reports_over_two_jobs_total_the_mixes()
        {
            // Both jobs are totalled: 100 + 50 from the first and 30 from the second.
            SaveJob("RO-PU1", ("T100", 100m), ("T200", 50m));
            SaveJob("RO-PU2", ("T100", 30m));

            // Submit writes the report; Cancel comes in the same step, as no later step is queued
            // for this screen.
            Drive((typeof(MixLogic.PaintUsageReport.Views.SelectCriteria), v =>
            {
                ((MixLogic.PaintUsageReport.Models.ReportCriteria)v.BindingSource1.DataSource).UnitOfMeasure = "Gram";
                Act(v, MixLogic.PaintUsageReport.Actions.SelectCriteria.Submit);
                Act(v, MixLogic.PaintUsageReport.Actions.SelectCriteria.Cancel);
            }));
            new MixLogic.PaintUsageReport.Controllers.SelectCriteria().Run(MixLogic.WorkFlow.PaintUsageReport);
            // The report just written, as it is the newest Paint Usage PDF.
            string usage = PdfText(NewestReport("Paint Usage"));
            // Grams of both jobs' mixes: 100 + 50 + 30.
            Assert.Contains("Report Totals", usage);
            // F2 under the current culture, such as 180.00; Single requires exactly one Report
            // Totals line.
            Assert.Contains(180m.ToString("F2"), usage.Split('\n').Single(l => l.Contains("Report Totals")));

            // The VOC criteria keep their default unit.
            Drive((typeof(MixLogic.PaintUsageReport.Views.SelectCriteria), v =>
            {
                Act(v, MixLogic.PaintUsageReport.Actions.SelectCriteria.Submit);
                Act(v, MixLogic.PaintUsageReport.Actions.SelectCriteria.Cancel);
            }));
            new MixLogic.PaintUsageReport.Controllers.VOCSelectCriteria().Run(MixLogic.WorkFlow.VOCReport);
            // 180 / 453.59237 is about 0.397, so the line must read 0.40 (lbs).
            string voc = PdfText(NewestReport("VOC Report"));
            // The toners carry no solids, so every gram sprayed is emitted: 180 g in pounds.
            Assert.Contains(string.Format("{0} (lbs)", (180m / 453.59237m).ToString("F2")), voc.Split('\n').Single(l => l.Contains("Total VOC Emissions from")));
        }

        [Fact]
        public void Mix_history_finds_a_mix_by_repair_order_number_and_reprints_its_label()
        {
            // A second job that the search by repair-order number must leave out.
            SaveJob("RO-HIST1", ("T100", 40m));
            Job job = SaveJob("RO-HIST2", ("T300", 75.5m));
            AddPrinter("Label");
            // Filled inside the step, which runs in the view loop before Run returns.
            List<string> found = new List<string>();
            string label = null;

            Drive((typeof(MixLogic.MixHistory.Views.Search), v =>
            {
                ((MixLogic.MixHistory.Models.Search)v.BindingSource1.DataSource).RepairOrderNumber = "RO-HIST2";
                Act(v, MixLogic.MixHistory.Actions.Search.SearchAction);
            }), (typeof(MixLogic.MixHistory.Views.Results), (Action<DRANEBEX.BaseScreen>)(v =>
            {
                MixLogic.MixHistory.Models.Results results = (MixLogic.MixHistory.Models.Results)v.BindingSource1.DataSource;
                found.AddRange(results.Items.Select(r => r.RepairOrderNumber + " " + r.MixNumber));
                SelectRow(v, ((System.Collections.IList)results.BindingListItems)[0]);
                // The label is printed from the results row and captured while the screen is still
                // shown.
                label = Printed(() => Act(v, MixLogic.MixHistory.Actions.Results.PrintLabel));
                Act(v, -1);
            })));
            new MixLogic.MixHistory.Controllers.Search().Run(MixLogic.WorkFlow.MixHistory, null);

            // Exactly one result: RO-HIST2 with the id of its only mix.
            Assert.Equal(new[] { "RO-HIST2 " + job.Mixs.Single().MixId }, found);
            Assert.Contains("T300", label);
            // 75.5 g at one decimal.
            Assert.Contains("75.5", label);
        }

        [Fact]
        public void Mix_history_view_mix_details_saves_a_new_amount_and_shows_the_list_again_with_it()
        {
            Mix mix = SaveJob("RO-DET", ("T100", 40m)).Mixs.Single();
            string shownAgain = null;

            // View details leads to the Mix Amount screen; Save is pressed through BaseScreen's
            // non-public TheSaveOrSelectButton field.
            Drive(FromHistoryRow("RO-DET", MixLogic.MixHistory.Actions.Results.ViewDetails, (typeof(MixLogic.ColorSearch.Views.MixAmount), v =>
            {
                ((MixLogic.ColorSearch.Models.MixAmount.Amount)v.BindingSource1.DataSource).Units = 0.25m;
                Act(v, MixLogic.ColorSearch.Actions.MixAmount.UOMChanged);
                ((Button)typeof(DRANEBEX.BaseScreen).GetField("TheSaveOrSelectButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(v)).PerformClick();
            }), (typeof(MixLogic.MixHistory.Views.Results), v =>
            {
                // After Save the list is searched again and shown with the stored amount.
                shownAgain = ((MixLogic.MixHistory.Models.Results)v.BindingSource1.DataSource).Items.Single().MixAmount;
                Act(v, -1);
            })));
            new MixLogic.MixHistory.Controllers.Search().Run(MixLogic.WorkFlow.MixHistory, null);

            // The results list shows the amount with two decimals and its unit, such as "0.25
            // Liter".
            Assert.Equal(0.25m.ToString("F2") + " Liter", shownAgain);
            // The stored mix now holds the new amount.
            Assert.Equal(0.25m, Mix.SelectOne(mix.MixId.Value).MixAmount);
        }

        [Fact]
        public void Change_rts_in_mix_history_with_the_mixs_own_ratio_leaves_every_target_and_the_amount_as_they_were()
        {
            // Colour search runs as a paid subscription; afterwards the flag is set to true for
            // the history steps below.
            SoftwareSubscription.SubscriptionInformation.IsTrialVersion = false;
            try
            {
                // NH731P through the ratio selector, a quarter litre, saved as a new job: a Not Mixed mix with reducer and additive.
                Drive((typeof(MixLogic.ColorSearch.Views.SearchForm), v => Act(v, MixLogic.ColorSearch.Actions.SearchForm.Search)),
                    (typeof(MixLogic.ColorSearch.Views.Variants), v => Act(v, MixLogic.ColorSearch.Actions.Variants.Select)),
                    (typeof(MixLogic.ColorSearch.Views.ColorSearchRatioSelector), v => Act(v, MixLogic.ColorSearch.Actions.ColorSearchRatioSelector.Select)),
                    (typeof(MixLogic.ColorSearch.Views.MixAmount), v =>
                    {
                        ((MixLogic.ColorSearch.Models.MixAmount.Amount)v.BindingSource1.DataSource).Units = 0.25m;
                        Act(v, MixLogic.ColorSearch.Actions.MixAmount.UOMChanged);
                        Act(v, MixLogic.ColorSearch.Actions.MixAmount.CreateJob);
                    }),
                    (typeof(MixLogic.Job.Views.SimpleEditJob), v => { Act(v, MixLogic.Job.Actions.EditJob.Save); v.Close(); }));
                // The steps queued above walk Search, Variants, the ratio selector, Mix Amount
                // (0.25, then Create Job) and the job's Save, and close the job screen.
                new MixLogic.ColorSearch.Controllers.SearchForm().Run(MixLogic.WorkFlow.ColorSearch,
                    new MixLogic.ColorSearch.Models.SearchForm { Manufacturer = "HONDA", OwnerColorCode = "NH731P" }, ConfigurationSettings.WorkFlow.SearchFormToUse);
            }
            finally
            {
                SoftwareSubscription.SubscriptionInformation.IsTrialVersion = true;
            }
            // The only job in the fresh user database is the one just created.
            Job job = Job.Select(new Job.SelectParams()).Single();
            Mix before = job.Mixs.Single();
            // Product number and target rounded to two decimals, in sequence order, compared after
            // the change.
            var targets = before.MixIngredients.OrderBy(i => i.Sequence).Select(i => (i.Ingredient.ProductNumber, Math.Round(i.TargetGrams, 2))).ToList();

            Drive(FromHistoryRow(job.RepairOrderNumber, MixLogic.MixHistory.Actions.Results.ChangeRTS, (typeof(MixLogic.ColorSearch.Views.ColorSearchRatioSelector), v =>
            {
                // Picks the row whose Ratio equals the mix's own RatioDescription; First throws if
                // none matches.
                SelectRow(v, ((System.Collections.IList)((MixLogic.ColorSearch.Models.ColorSearchRatioSelector)v.BindingSource1.DataSource).BindingListItems)
                    .Cast<Equin.ApplicationFramework.ObjectView<MixLogic.ColorSearch.Models.ColorSearchRatioSelector>>().First(r => r.Object.Ratio == before.RatioDescription));
                Act(v, MixLogic.ColorSearch.Actions.ColorSearchRatioSelector.Select);
            }), (typeof(MixLogic.MixHistory.Views.Results), v => Act(v, -1))));
            new MixLogic.MixHistory.Controllers.Search().Run(MixLogic.WorkFlow.MixHistory, null);

            Mix after = Mix.SelectOne(before.MixId.Value);
            // Five ingredients, so the comparison covers the reducer and additive lines.
            Assert.Equal(5, targets.Count);
            Assert.Equal(targets, after.MixIngredients.OrderBy(i => i.Sequence).Select(i => (i.Ingredient.ProductNumber, Math.Round(i.TargetGrams, 2))));
            // Rounded to four decimals, so only a real change of amount fails the check.
            Assert.Equal(0.25m, Math.Round(after.MixAmount, 4));
        }

        [Fact]
        public void A_labels_VOC_in_grams_per_litre_is_its_pounds_per_gallon_times_119_8()
        {
            Mix mix = SaveJob("RO-VOC", ("T100", 100m)).Mixs.Single();
            AddPrinter("Label");
            // Saved so the finally restores it for later tests.
            bool showVOC = ApplicationIntegration.MixLogix.Settings.ShowVOC;
            ApplicationIntegration.MixLogix.Settings.ShowVOC = true;
            try
            {
                // The toner carries no solids: all of its 1.2 g/ml is VOC, 1200 g/l or 10.0 lbs/gal.
                Assert.Contains("10.0 lbs/gal, 1,200 g/l", Printed(() => MixLogic.Reports.LabelPrinter.PrintMixLabel(mix, false, false)));
            }
            finally
            {
                ApplicationIntegration.MixLogix.Settings.ShowVOC = showVOC;
            }
        }

        [Fact]
        public void Mix_more_from_mix_history_stores_toners_poured_on_their_targets_as_mixed()
        {
            SaveJob("RO-MORE", ("T100", 125.25m), ("T200", 60m));

            // Copy Mix opens the Mix Amount screen, where a quarter litre is set and mixed by
            // hand.
            Drive(FromHistoryRow("RO-MORE", MixLogic.MixHistory.Actions.Results.CopyMix, (typeof(MixLogic.ColorSearch.Views.MixAmount), v =>
            {
                // The copy is one litre of what was poured; a quarter litre of it is mixed.
                var amount = (MixLogic.ColorSearch.Models.MixAmount.Amount)v.BindingSource1.DataSource;
                amount.UnitOfMeasure = "Liter";
                amount.Units = 0.25m;
                Act(v, MixLogic.ColorSearch.Actions.MixAmount.UOMChanged);
                Act(v, MixLogic.ColorSearch.Actions.MixAmount.MixNow);
            }), (typeof(MixLogic.ManualMix.Views.Mix), v =>
            {
                // The manual mix starts with every toner poured at its target.
                Act(v, MixLogic.ManualMix.Actions.Mix.Save);
            }), (typeof(MixLogic.MixHistory.Views.Results), v => Act(v, -1))));
            new MixLogic.MixHistory.Controllers.Search().Run(MixLogic.WorkFlow.MixHistory, null);

            // The copy is saved as a new job: the only mix of any job other than RO-MORE.
            Mix more = Job.Select(new Job.SelectParams()).Where(j => j.RepairOrderNumber != "RO-MORE").SelectMany(j => j.Mixs).Single();
            Assert.Equal(0.25m, more.MixAmount);
            // Every toner of the copy is stored as mixed.
            Assert.All(more.MixIngredients, i => Assert.Equal(MixIngredient.strMixStatus_Mixed, i.MixStatus));
        }

        [Fact]
        public void An_imported_formula_file_is_listed_and_made_into_a_mix()
        {
            // The import folder may not exist in a fresh home.
            Directory.CreateDirectory(ConfigurationSettings.FilesAndFolders.FormulaImportFolder);
            // One formula with two ingredients: 80.5 g of T100 and 19.5 g of T300.
            File.WriteAllText(Path.Combine(ConfigurationSettings.FilesAndFolders.FormulaImportFolder, "shop.xml"),
                "<Formulas><Formula><Number>F-77</Number><ColorName>Deep Blue</ColorName>" +
                "<Application><ColorCode>B5</ColorCode><Make>Honda</Make><Year>2020</Year></Application>" +
                "<Quality><Code>PS1</Code><Description>Basecoat</Description></Quality>" +
                "<Ingredient><Number>T100</Number><GramsPerLiter>1200</GramsPerLiter><TargetGrams>80.5</TargetGrams></Ingredient>" +
                "<Ingredient><Number>T300</Number><GramsPerLiter>1100</GramsPerLiter><TargetGrams>19.5</TargetGrams></Ingredient>" +
                "</Formula></Formulas>");

            AddPrinter("Label");
            List<string> listed = new List<string>();
            string label = null;

            Drive((typeof(MixLogic.ImportedFormulas.Views.SelectImportedFormula), v =>
            {
                MixLogic.ImportedFormulas.Models.ImportedFormula formulas = (MixLogic.ImportedFormulas.Models.ImportedFormula)v.BindingSource1.DataSource;
                // Each listed formula becomes its number, description and its products with their
                // target grams, the form compared below.
                listed.AddRange(formulas.Items.Select(f => f.FormulaNumber + " " + f.Description + " " + string.Join(" ", f.Ingredients.Select(i => i.ProductNumber + " " + i.TargetGrams))));
                SelectRow(v, ((System.Collections.IList)formulas.BindingListItems)[0]);
                Act(v, MixLogic.ImportedFormulas.Actions.SelectImportedFormula.Select);
            }), (typeof(MixLogic.ColorSearch.Views.MixAmount), (Action<DRANEBEX.BaseScreen>)(v =>
            {
                // The formula is now a mix on the Mix Amount screen: its label prints from there.
                label = Printed(() => Act(v, MixLogic.ColorSearch.Actions.MixAmount.PrintMixLabel));
                Act(v, -1);
            })));
            new MixLogic.ImportedFormulas.Controllers.SelectImportedFormula().Run(MixLogic.WorkFlow.ImportedFormulas);

            // Exactly one formula is listed, with both ingredients at their file targets.
            Assert.Equal(new[] { "F-77 Deep Blue T100 80.5 T300 19.5" }, listed);
            // The mix amount screen scales the formula to its default amount; the lines stay.
            Assert.Contains("F-77", label);
            // Both products of the imported formula reach the printed label.
            Assert.Contains("T100", label);
            Assert.Contains("T300", label);
        }
    }
}

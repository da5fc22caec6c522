/*
 * Loads, changes, saves and reloads MixLogic's settings pages through their own code, on databases
 * copied into a temp home. The constructor runs once per process, guarded by a static flag, since
 * xUnit builds a new instance for each test. It finds the solution root, copies MX.db into a work
 * folder, writes that folder's ConfigurationFolder.ini, makes the work folder current, sets up the
 * user database if none is open, and starts MixLogic. The "MixLogic start" collection, shared with
 * AuditTests, keeps those tests from running in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// What the host shell offered: MixLogic's settings pages (loaded, changed, saved and loaded again
    /// through their own code).
    /// </summary>
    [Collection("MixLogic start")]
    public class HostExampleTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static string Root;
        /// <summary>
        /// Static because xUnit constructs the class once per test; the setup must run only once.
        /// </summary>
        static bool started;

        public HostExampleTests()
        {
            if (started) return;
            DirectoryInfo root = new DirectoryInfo(Bin);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            Root = root.FullName;
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string work = Path.Combine(home, "work");
            Directory.CreateDirectory(work);
            File.Copy(Path.Combine(Root, "bin", "MixLogic", "MX.db"), Path.Combine(work, "MX.db"));
            // Writes the temp home's path; the user database is placed under that home below.
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
            string template = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MXUserData.db");
            // The user database template is copied beside the running executable only when it is
            // not already there.
            if (!File.Exists(template)) File.Copy(Path.Combine(Root, "bin", "MixLogic", "MXUserData.db"), template);
            // The work folder holding MX.db and ConfigurationFolder.ini is current while
            // ConfigureSettings and InitializeMixLogic run.
            Environment.CurrentDirectory = work;
            ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
            // MixLogic opens its user database once a process: where another test has started it and closed that
            // database since, the host's start works on a fresh copy, as a first start would.
            if (UserData.Manager.PerformQuery == null)
            {
                string userData = Path.Combine(home, "MX", "MixLogic", "UserData");
                Directory.CreateDirectory(userData);
                // The template is copied under the home folder as MXUserDataV12.db and the data
                // layer is pointed at that copy.
                File.Copy(template, Path.Combine(userData, "MXUserDataV12.db"));
                UserData.SQLiteServerLayer.SetupHandlers(Path.Combine(userData, "MXUserDataV12.db"));
            }
            MixLogic.Program.InitializeMixLogic(false);
            started = true;
        }

        static T Field<T>(object o, string name)
        {
            // Only private instance fields are found; a wrong name makes GetField return null and
            // the read throw.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Scale rows are filtered by this workstation's name.
        /// </summary>
        static string Workstation => ConfigurationSettings.ProgramEnvironment.WorkStationName;

        [Fact]
        public void WorkStationPageSavesATickedScaleAndLoadsItAsStored()
        {
            // All scale rows are cleared first, so Single below sees only this test's row.
            UserData.Manager.Scale.Delete();
            var page = new MixLogic.Settings.Views.WorkStation();
            page.LoadSettings();
            // Option S007 is ticked with parameter "4"; First throws if the page does not offer
            // it.
            var panda = Field<MixLogic.Settings.Models.Scale>(page, "scales").Items.First(s => s.ScaleOptionId == "S007");
            panda.Selected = true;
            panda.Params = "4";
            Assert.True(page.VerifySettings());
            page.SaveSettings();

            // The mixing job's scale list reads these rows.
            var stored = UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams { Workstation = Workstation });
            Assert.Equal("4", Assert.Single(stored).Params);

            // A fresh page lists the stored scale first and ticked.
            var again = new MixLogic.Settings.Views.WorkStation();
            again.LoadSettings();
            var first = Field<MixLogic.Settings.Models.Scale>(again, "scales").Items.First();
            Assert.True(first.Selected);
            Assert.Equal("S007", first.ScaleOptionId);

            // Unticking a stored scale deletes it.
            first.Selected = false;
            again.SaveSettings();
            Assert.Empty(UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams { Workstation = Workstation }));
        }

        [Fact]
        public void PreferencesPageKeepsAChangedUnitOfMeasure()
        {
            var page = new MixLogic.Settings.Views.Preferences();
            page.LoadSettings();
            var defaults = Field<MixLogic.Settings.Models.Defaults>(page, "defaults");
            // Picks the first unit whose singular name differs from the current default, so saving
            // is a real change; First throws if there is no other.
            string changed = MixLogic.Properties.Settings.Default.Measures.Cast<SettingsClasses.Measure>()
                .Select(m => m.Singular).First(m => m != defaults.DefaultMixUOM);
            defaults.DefaultMixUOM = changed;
            Assert.True(page.VerifySettings());
            page.SaveSettings();

            var again = new MixLogic.Settings.Views.Preferences();
            again.LoadSettings();
            Assert.Equal(changed, Field<MixLogic.Settings.Models.Defaults>(again, "defaults").DefaultMixUOM);
            // The stored default unit file must end with a tab and the chosen unit.
            Assert.EndsWith("\t" + changed, File.ReadAllText(ConfigurationSettings.FilesAndFolders.Settings_DefaultUOMFile).TrimEnd());
        }

        [Fact]
        public void LorretorPageKeepsAShopIdTypedWithoutABsmFolder()
        {
            var page = new MixLogic.Settings.Views.LORRETORLogic();
            page.LoadSettings();
            // The shop id is typed with no BSM folder set, and it must still verify and save.
            Field<TextBox>(page, "txtBSMShopID").Text = "7";
            Assert.True(page.VerifySettings());
            page.SaveSettings();
            try
            {
                var again = new MixLogic.Settings.Views.LORRETORLogic();
                again.LoadSettings();
                Assert.Equal("7", Field<TextBox>(again, "txtBSMShopID").Text);
            }
            finally
            {
                // Saves all five values as empty strings, so later tests start with blank
                // settings.
                MixLogic.Settings.Data.LORRETORLogic.Save(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            }
        }

        [Fact]
        public void PreferencesPageLetsAMistypedMixAmountGoSoItsOwnCheckAnswers()
        {
            var page = new MixLogic.Settings.Views.Preferences();
            page.LoadSettings();
            using (var form = new Form())
            {
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
                form.Controls.Add(page);
                form.Controls.Add(ok);
                form.Show();
                Application.DoEvents();
                // The page's amount LabelText holds exactly one TextBox, which is typed into
                // directly.
                TextBox amount = Field<DRANEBEX.LabelText>(page, "ltAmount").Controls.OfType<TextBox>().Single();
                // A mistake typed into the amount does not hold the focus there.
                amount.Focus();
                amount.Text = "abc";
                ok.Focus();
                // Leaving the box with "abc" still moves the focus to OK.
                Assert.Same(ok, form.ActiveControl);
                amount.Focus();
                amount.Text = "0";
                ok.Focus();
                // An amount of 0 fails the page's own check.
                Assert.False(page.VerifySettings());
                amount.Focus();
                amount.Text = "2";
                ok.Focus();
                Assert.True(page.VerifySettings());
                // A valid entry is parsed into the model as 2.
                Assert.Equal(2m, Field<MixLogic.Settings.Models.Defaults>(page, "defaults").DefaultMixAmount);
            }
            // Mono takes the closed form off the screen, and stops naming it the active form, only
            // when window events are handled: the next test's dialogs must not get it as owner.
            Application.DoEvents();
        }
    }
}

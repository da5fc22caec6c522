using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// What the host shell offered: MixLogic's settings pages (loaded, changed, saved and loaded again
    /// through their own code) and the data migration wizard importing an export of the old program.
    /// </summary>
    [Collection("MixLogic start")]
    public class HostExampleTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static string Root;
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
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
            string template = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MXUserData.db");
            if (!File.Exists(template)) File.Copy(Path.Combine(Root, "bin", "MixLogic", "MXUserData.db"), template);
            Environment.CurrentDirectory = work;
            ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);
            // MixLogic opens its user database once a process: where another test has started it and closed that
            // database since, the host's start works on a fresh copy, as a first start would.
            if (UserData.Manager.PerformQuery == null)
            {
                string userData = Path.Combine(home, "MX", "MixLogic", "UserData");
                Directory.CreateDirectory(userData);
                File.Copy(template, Path.Combine(userData, "MXUserDataV12.db"));
                UserData.SQLiteServerLayer.SetupHandlers(Path.Combine(userData, "MXUserDataV12.db"));
            }
            MixLogic.Program.InitializeMixLogic(false);
            started = true;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static string Workstation => ConfigurationSettings.ProgramEnvironment.WorkStationName;

        [Fact]
        public void WorkStationPageSavesATickedScaleAndLoadsItAsStored()
        {
            UserData.Manager.Scale.Delete();
            var page = new MixLogic.Settings.Views.WorkStation();
            page.LoadSettings();
            var panda = Field<MixLogic.Settings.Models.Scale>(page, "scales").Items.First(s => s.ScaleOptionId == "S007");
            panda.Selected = true;
            panda.Params = "4";
            Assert.True(page.VerifySettings());
            page.SaveSettings();

            // The mixing job's scale list reads these rows.
            var stored = UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams { Workstation = Workstation });
            Assert.Equal("4", Assert.Single(stored).Params);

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
            string changed = MixLogic.Properties.Settings.Default.Measures.Cast<SettingsClasses.Measure>()
                .Select(m => m.Singular).First(m => m != defaults.DefaultMixUOM);
            defaults.DefaultMixUOM = changed;
            Assert.True(page.VerifySettings());
            page.SaveSettings();

            var again = new MixLogic.Settings.Views.Preferences();
            again.LoadSettings();
            Assert.Equal(changed, Field<MixLogic.Settings.Models.Defaults>(again, "defaults").DefaultMixUOM);
            Assert.EndsWith("\t" + changed, File.ReadAllText(ConfigurationSettings.FilesAndFolders.Settings_DefaultUOMFile).TrimEnd());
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
                TextBox amount = Field<DRANEBEX.LabelText>(page, "ltAmount").Controls.OfType<TextBox>().Single();
                // A mistake typed into the amount does not hold the focus there.
                amount.Focus();
                amount.Text = "abc";
                ok.Focus();
                Assert.Same(ok, form.ActiveControl);
                amount.Focus();
                amount.Text = "0";
                ok.Focus();
                Assert.False(page.VerifySettings());
                amount.Focus();
                amount.Text = "2";
                ok.Focus();
                Assert.True(page.VerifySettings());
                Assert.Equal(2m, Field<MixLogic.Settings.Models.Defaults>(page, "defaults").DefaultMixAmount);
            }
            // Mono takes the closed form off the screen, and stops naming it the active form, only
            // when window events are handled: the next test's dialogs must not get it as owner.
            Application.DoEvents();
        }

        [Fact]
        public void MigrationWizardImportsTheOldProgramsExportIntoTheUserDatabase()
        {
            UserData.Manager.Scale.Delete();
            MixLogic.UserWorkStationSettings.DefaultMixMeasure = "Liter";
            string settings = Path.GetDirectoryName(ConfigurationSettings.FilesAndFolders.Settings_MigrationStatusFile);
            Directory.CreateDirectory(settings);
            File.WriteAllText(ConfigurationSettings.FilesAndFolders.Settings_MigrationStatusFile, "ExportInternet\r\n");
            File.WriteAllText(ConfigurationSettings.FilesAndFolders.Settings_Migration_AccountLoginFile, "shop\r\n");
            File.WriteAllText(ConfigurationSettings.FilesAndFolders.Settings_Migration_WorkStationIdFile, "1\r\n");

            // The export of the old program, as the migration server sends it: ok for the account,
            // ok for the export, the size, then the zip.
            string zip = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            ZipFile.CreateFromDirectory(Path.Combine(Root, "tests", "BackEnd.Tests", "data", "MigrationExport"), zip);
            byte[] export = File.ReadAllBytes(zip);
            var server = new TcpListener(IPAddress.Loopback, MixLogic.Properties.Settings.Default.Migration_Port);
            server.Start();
            string request = null;
            var serve = new Thread(() =>
            {
                try
                {
                    using (TcpClient c = server.AcceptTcpClient())
                    using (NetworkStream s = c.GetStream())
                    {
                        request = new StreamReader(s).ReadLine();
                        s.WriteByte(1);
                        s.WriteByte(1);
                        byte[] size = System.Text.Encoding.ASCII.GetBytes(export.Length + "\n");
                        s.Write(size, 0, size.Length);
                        s.Write(export, 0, export.Length);
                    }
                }
                catch (SocketException) { } // the listener stopped without a connection
            }) { IsBackground = true };
            serve.Start();

            // The wizard ends with a message; OK it as the user would.
            var ok = new System.Windows.Forms.Timer { Interval = 200 };
            ok.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is DRANEBEX.MessageForm && f.Visible).ToList())
                    f.Close();
            };
            ok.Start();
            try
            {
                Assert.True(ApplicationIntegration.DataMigration.Requests.MigrateData(true));
            }
            finally
            {
                ok.Stop();
                server.Stop();
            }

            File.Delete(zip);
            Assert.Equal("shop\t1", request);
            UserData.Manager.Scale scale = Assert.Single(UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams { Workstation = Workstation }));
            Assert.Equal("S007", scale.ScaleOptionCode);
            Assert.Equal("3", scale.Params);
            // The administrator's unit of measure becomes the workstation's default.
            Assert.Equal("Gallon", MixLogic.UserWorkStationSettings.DefaultMixMeasure);
            Assert.Equal("Completed", File.ReadAllLines(ConfigurationSettings.FilesAndFolders.Settings_MigrationStatusFile)[0]);
            UserData.Manager.Scale.Delete();
        }
    }
}

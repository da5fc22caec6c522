/*
 * Two start-up tests of MixLogic, each on a new home folder under the temp path. The first points
 * the program at a working folder through the current directory and ConfigurationFolder.ini, runs
 * InitializeMixLogic in the test process, and checks the database files it lays out and that both
 * databases answer a query. The second starts MixLogic.exe under mono with HOME set to a home that
 * holds a V11 user database with RevisionDate dropped. It waits for the V12 file, ends the
 * process, and checks that the old file is gone and the added colour is still there. Both tests
 * find the shipped files by climbing to the folder that holds BackEnd.sln.
 */
using System;
using System.IO;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Tests in this collection never run alongside other tests, since they change
    /// Environment.CurrentDirectory, which the whole process shares; the mixing and report tests
    /// join the same collection.
    /// </summary>
    [CollectionDefinition("MixLogic start", DisableParallelization = true)]
    public class MixLogicStartCollection { }

    /// <summary>
    /// MixLogic's start on a fresh home folder (named by ConfigurationFolder.ini in the working
    /// folder, as the program reads it): the program's own InitializeMixLogic creates the user
    /// database from the shipped template, copies the working folder's MX.db into its database
    /// folder, and leaves both open.
    /// </summary>
    [Collection("MixLogic start")]
    public class MixLogicStartTests
    {
        [Fact]
        public void InitializeMixLogic_on_a_fresh_home_opens_the_user_and_paint_databases()
        {
            // Walks up from the test binaries to the folder holding BackEnd.sln; if no parent has
            // it, root becomes null and the next check throws.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;

            // A random name under the temp folder, so each run starts on a home with no earlier
            // databases.
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string work = Path.Combine(home, "work");
            Directory.CreateDirectory(work);
            // The paint database that start copies from the working folder into its own database
            // folder.
            File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MX.db"), Path.Combine(work, "MX.db"));
            // The file holds only the home path, which ConfigureSettings reads from the current
            // directory.
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
            // The user database template ships beside the program; here the program is the test host.
            string template = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "MXUserData.db");
            // Copied only when missing, so a template already beside the test host is kept.
            if (!File.Exists(template)) File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MXUserData.db"), template);

            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                // Must precede ConfigureSettings, which finds ConfigurationFolder.ini through the
                // current directory.
                Environment.CurrentDirectory = work;
                ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);

                MixLogic.Program.InitializeMixLogic(false);

                Assert.True(File.Exists(Path.Combine(home, "MX", "MixLogic", "UserData", "MXUserDataV12.db")));
                Assert.True(File.Exists(Path.Combine(home, "MX", "MixLogic", "MixLogicDatabase", "MX.db")));
                // A query on the user database, which succeeds only when InitializeMixLogic has
                // left it open; an empty result still passes.
                Assert.NotNull(UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams()));
                Assert.True(MixLogic.Program.IsExistingMXDb());
                Assert.NotNull(MixLogicData.Manager.DBVersion.SelectFirst());
            }
            finally
            {
                // Restored even when an assertion fails, so the next test in the collection starts
                // from its own folder.
                Environment.CurrentDirectory = oldDirectory;
            }
        }
        /// <summary>
        /// A user database left by the previous version (V11, without CustomColor.RevisionDate) is
        /// upgraded by MixLogic.exe's start, in its own process as a workstation runs it.
        /// </summary>
        [Fact]
        public void MixLogic_start_upgrades_a_V11_user_database_to_V12_and_keeps_its_colours()
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            // The shipped program folder: MixLogic.exe, MX.db and the MXUserData.db template.
            string program = Path.Combine(root.FullName, "bin", "MixLogic");
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The same home/MX/MixLogic/UserData layout the first test expects, here reached
            // through HOME.
            string userData = Path.Combine(home, "MX", "MixLogic", "UserData");
            Directory.CreateDirectory(userData);
            string v11 = Path.Combine(userData, "MXUserDataV11.db");
            File.Copy(Path.Combine(program, "MXUserData.db"), v11);
            // Disposing the connection closes the file before MixLogic opens it.
            using (SQLite.SQLiteConnection db = new SQLite.SQLiteConnection(v11))
            {
                // Dropping RevisionDate gives the file the older schema; the inserted row is the
                // colour that must survive the upgrade.
                new SQLite.SQLiteCommand(db, "ALTER TABLE CustomColor DROP COLUMN RevisionDate").ExecuteNonQuery();
                new SQLite.SQLiteCommand(db, "INSERT INTO CustomColor (ColorDescription) VALUES ('Shop Red')").ExecuteNonQuery();
            }

            // UseShellExecute must be false for EnvironmentVariables to apply to the child
            // process.
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "MixLogic.exe")
            { WorkingDirectory = program, UseShellExecute = false };
            // The program's home folder follows HOME, so it finds the V11 file in this test's temp
            // home.
            start.EnvironmentVariables["HOME"] = home;
            // Makes mono map Windows-style paths, with their case and backslashes, onto the file
            // system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            string v12 = Path.Combine(userData, "MXUserDataV12.db");
            using (System.Diagnostics.Process mixLogic = System.Diagnostics.Process.Start(start))
            {
                // Up to 120 checks 500 ms apart, so about 60 seconds, for the V12 file to appear.
                for (int i = 0; i < 120 && !File.Exists(v12); i++) System.Threading.Thread.Sleep(500);
                // The V12 file exists once the upgrade begins; the extra two seconds let it finish
                // copying rows and removing V11.
                System.Threading.Thread.Sleep(2000);
                // The program is ended here rather than waited for; the assertions read only the
                // files it left behind.
                mixLogic.Kill();
            }

            Assert.False(File.Exists(v11));
            using (SQLite.SQLiteConnection db = new SQLite.SQLiteConnection(v12))
            {
                // Naming RevisionDate in the query makes it fail unless the upgrade added the
                // column back.
                var rows = new SQLite.SQLiteCommand(db, "SELECT ColorDescription, RevisionDate FROM CustomColor").ExecuteQuery();
                // Exactly one row, and its first column is the colour written into V11.
                Assert.Equal("Shop Red", Assert.Single(rows)[0]);
            }
        }
    }
}

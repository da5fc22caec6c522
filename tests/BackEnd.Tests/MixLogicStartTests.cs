using System;
using System.IO;
using Xunit;

namespace BackEnd.Tests
{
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
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;

            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string work = Path.Combine(home, "work");
            Directory.CreateDirectory(work);
            File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MX.db"), Path.Combine(work, "MX.db"));
            File.WriteAllText(Path.Combine(work, "ConfigurationFolder.ini"), home);
            // The user database template ships beside the program; here the program is the test host.
            string template = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "MXUserData.db");
            if (!File.Exists(template)) File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MXUserData.db"), template);

            string oldDirectory = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = work;
                ConfigurationSettings.FilesAndFolders.ConfigureSettings("MixLogic", null, null, null);

                MixLogic.Program.InitializeMixLogic(false);

                Assert.True(File.Exists(Path.Combine(home, "MX", "MixLogic", "UserData", "MXUserDataV12.db")));
                Assert.True(File.Exists(Path.Combine(home, "MX", "MixLogic", "MixLogicDatabase", "MX.db")));
                Assert.NotNull(UserData.Manager.Scale.Select(new UserData.Manager.Scale.SelectParams()));
                Assert.True(MixLogic.Program.IsExistingMXDb());
                Assert.NotNull(MixLogicData.Manager.DBVersion.SelectFirst());
            }
            finally
            {
                Environment.CurrentDirectory = oldDirectory;
            }
        }
    }
}

/*
 * Starts the spectro file watcher in a separate AppDomain, passing the temporary root through
 * SetData and GetData. Inside that domain the test points the input and import folders under the
 * root, loads the plug-in by reflection, and starts the watcher with menu id 2. It then runs
 * Spectro.exe under mono to export a reading, polls for an imported XML file and stops the watcher
 * with id 3. The test domain then loads the imported formulas and checks them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// TALVITOR.IxvaDor's spectro path: the watcher started from the plug-in's menu sees the reading the
    /// spectro software (stand-in) writes, runs the converter, and ImportedFormulas lists it.
    /// </summary>
    [Collection("MixLogic start")]
    public class SpectroTests
    {
        [Fact]
        public void File_watcher_imports_the_spectro_reading_as_an_imported_formula()
        {
            string root = Path.Combine(Path.GetTempPath(), "spectro-" + Path.GetRandomFileName());
            // The plug-in runs in its own domain: loaded here, every later MixLogic start of the
            // other tests would load it too.
            AppDomain domain = AppDomain.CreateDomain("spectro", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("root", root);
                // DoCallBack runs the static WatchOneReading inside the new domain.
                domain.DoCallBack(WatchOneReading);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            // Static settings are per AppDomain, so the import folder set inside the callback is
            // not visible here and must be set again.
            ConfigurationSettings.FilesAndFolders.FormulaImportFolder = Path.Combine(root, "FormulaImports");
            var formulas = MixLogic.ImportedFormulas.Data.ImportedFormula.LoadImportedFormulas();
            // Assert.Single fails unless exactly one formula was imported.
            Assert.StartsWith("SP", Assert.Single(formulas).FormulaNumber);
            Assert.Equal("Spectro reading", formulas[0].Description);
        }

        static void WatchOneReading()
        {
            string root = (string)AppDomain.CurrentDomain.GetData("root");
            // The program folder is three levels above the test base directory, then
            // bin/SupplyLogic.
            string program = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../bin/SupplyLogic"));
            ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder = Directory.CreateDirectory(Path.Combine(root, "SpectroInput")).FullName;
            ConfigurationSettings.FilesAndFolders.FormulaImportFolder = Directory.CreateDirectory(Path.Combine(root, "FormulaImports")).FullName;
            // Each call looks up the static PlugIn.HandleMenuAction by reflection and passes the
            // id as its only argument.
            Func<int, object> menu = id => Assembly.LoadFrom(Path.Combine(program, "TALVITOR.IxvaDor.dll"))
                .GetType("TALVITOR.IxvaDor.PlugIn").GetMethod("HandleMenuAction").Invoke(null, new object[] { id });
            Environment.CurrentDirectory = program;
            menu(2); // StartFileWatcher
            try
            {
                // Gives the started watcher 1.5 seconds before the reading is written.
                Thread.Sleep(1500);
                using (Process spectro = Process.Start("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Spectro.exe")}\" /export \"{ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder}\" /dataupdate 2022-02-25"))
                    spectro.WaitForExit();
                // Polls up to 30 times at 500 ms, about 15 seconds, and stops at the first XML
                // file.
                for (int i = 0; i < 30 && Directory.GetFiles(ConfigurationSettings.FilesAndFolders.FormulaImportFolder, "*.xml").Length == 0; i++)
                    Thread.Sleep(500);
            }
            finally
            {
                // Runs in finally, so the watcher is stopped even if the export or polling throws.
                menu(3); // StopFileWatcher
            }
        }
    }
}

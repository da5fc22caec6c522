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
    /// 023's spectro path: the watcher started from the plug-in's menu sees the reading the
    /// spectro software (stand-in) writes, runs the converter, and ImportedFormulas lists it.
    /// </summary>
    [Collection("MixLogic start")]
    public class SpectroTests
    {
        [Fact]
        public void File_watcher_imports_the_spectro_reading_as_an_imported_formula()
        {
            string root = Path.Combine(Path.GetTempPath(), "spectro-" + Path.GetRandomFileName());
            ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder = Directory.CreateDirectory(Path.Combine(root, "SpectroInput")).FullName;
            ConfigurationSettings.FilesAndFolders.FormulaImportFolder = Directory.CreateDirectory(Path.Combine(root, "FormulaImports")).FullName;
            // The plug-in and its converter from the program folder: a copy beside the tests would be
            // loaded by every MixLogic start the other tests make.
            string program = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../bin/SupplyLogic"));
            Func<int, object> menu = id => Assembly.LoadFrom(Path.Combine(program, "TALVITOR.IxvaDor.dll"))
                .GetType("TALVITOR.IxvaDor.PlugIn").GetMethod("HandleMenuAction").Invoke(null, new object[] { id });
            Environment.CurrentDirectory = program;
            menu(2); // StartFileWatcher
            try
            {
                Thread.Sleep(1500);
                using (Process spectro = Process.Start("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Spectro.exe")}\" /export \"{ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder}\" /dataupdate 2022-02-25"))
                    spectro.WaitForExit();

                var formulas = Enumerable.Range(0, 30)
                    .Select(i => { Thread.Sleep(500); return MixLogic.ImportedFormulas.Data.ImportedFormula.LoadImportedFormulas(); })
                    .FirstOrDefault(l => l.Count > 0);
                Assert.NotNull(formulas);
                Assert.StartsWith("SP", Assert.Single(formulas).FormulaNumber);
                Assert.Equal("Spectro reading", formulas[0].Description);
            }
            finally
            {
                menu(3); // StopFileWatcher
            }
        }
    }
}

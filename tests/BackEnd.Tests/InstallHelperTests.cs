/*
 * Runs InstallHelper's "unzip <source>" against archives built in temp folders, checking what
 * lands beside the helper. Each test copies the helper and ZipIt.dll into a folder of their own,
 * then calls Main in-process by reflection or starts the copy under mono. The tests cover
 * overwriting existing files, skipping Download.zip, replacing an old folder while leaving the
 * source's own, and writing an error report when the source folder is missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Xunit;

namespace BackEnd.Tests
{
    public class InstallHelperTests
    {
        /// <summary>
        /// A random folder under the temp path, created before use.
        /// </summary>
        static string Temp()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void Zip(string zipFile, string entry, string text)
        {
            // Create mode opens the file as new, so the zip must not exist yet; it gets one entry
            // holding the text.
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry(entry).Open()))
                writer.Write(text);
        }

        // The helper unzips beside itself: a copy of it runs from a folder of its own.
        static string CopyHelper()
        {
            // The folder the test assembly was loaded from, taken from its code base URI as a
            // local path.
            string built = Path.GetDirectoryName(new Uri(typeof(InstallHelperTests).Assembly.CodeBase).LocalPath);
            string helperFolder = Temp();
            File.Copy(Path.Combine(built, "InstallHelper.exe"), Path.Combine(helperFolder, "InstallHelper.exe"));
            // ZipIt.dll is copied along because the helper unzips through its EasyUnzipFile.
            File.Copy(Path.Combine(built, "ZipIt.dll"), Path.Combine(helperFolder, "ZipIt.dll"));
            return helperFolder;
        }

        static void Main(string helperFolder, params string[] args)
        {
            Assembly helper = Assembly.LoadFrom(Path.Combine(helperFolder, "InstallHelper.exe"));
            // The argument array is wrapped in an object array because Main takes one string[]
            // parameter.
            helper.GetType("Install_Helper.Program").GetMethod("Main").Invoke(null, new object[] { args });
        }

        [Fact]
        public void UnzipsEveryArchiveButDownloadZipOverExistingFiles()
        {
            string source = Temp();
            Zip(Path.Combine(source, "Program.zip"), "MixLogic.ini", "new program");
            Zip(Path.Combine(source, "Data.zip"), "Data/MX.txt", "new data");
            Zip(Path.Combine(source, "Download.zip"), "Downloaded.txt", "not for unzipping");
            string helperFolder = CopyHelper();
            // Existing files beside the helper with old content, to show the archives overwrite
            // them.
            File.WriteAllText(Path.Combine(helperFolder, "MixLogic.ini"), "old program");
            Directory.CreateDirectory(Path.Combine(helperFolder, "Data"));
            File.WriteAllText(Path.Combine(helperFolder, "Data", "MX.txt"), "old data");

            Main(helperFolder, "unzip", source);

            Assert.Equal("new program", File.ReadAllText(Path.Combine(helperFolder, "MixLogic.ini")));
            Assert.Equal("new data", File.ReadAllText(Path.Combine(helperFolder, "Data", "MX.txt")));
            // Download.zip's entry is not extracted.
            Assert.False(File.Exists(Path.Combine(helperFolder, "Downloaded.txt")));
        }

        [Fact]
        public void AnArchivesOldFolderBesideTheHelperIsReplacedAndTheSourceFolderKept()
        {
            string source = Temp();
            Zip(Path.Combine(source, "Data.zip"), "Data/MX.txt", "new data");
            Directory.CreateDirectory(Path.Combine(source, "Data"));
            File.WriteAllText(Path.Combine(source, "Data", "Kept.txt"), "not the helper's");
            string helperFolder = CopyHelper();
            Directory.CreateDirectory(Path.Combine(helperFolder, "Data"));
            File.WriteAllText(Path.Combine(helperFolder, "Data", "Old.txt"), "old release only");

            // Run as a process: the helper loaded here already knows the folder of the first copy it was loaded from.
            using (Process helper = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(helperFolder, "InstallHelper.exe")}\" unzip \"{source}\"") { UseShellExecute = false }))
                helper.WaitForExit();

            // Only the archive's file remains in the helper's Data folder; the old release's file
            // is gone.
            Assert.Equal(new[] { "MX.txt" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(helperFolder, "Data")), Path.GetFileName));
            // The Data folder inside the source is left as it was.
            Assert.True(File.Exists(Path.Combine(source, "Data", "Kept.txt")));
        }

        [Fact]
        public void AMissingFolderWritesTheErrorReport()
        {
            string report = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\EvveVikInstallError.txt";
            // Deleted first so the check reads only this run's report.
            File.Delete(report);
            // This folder is never created.
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            Main(CopyHelper(), "unzip", missing);

            // The report names the missing source directory.
            Assert.Contains("Source directory: " + missing, File.ReadAllText(report));
            File.Delete(report);
        }
    }
}

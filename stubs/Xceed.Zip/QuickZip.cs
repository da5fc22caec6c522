// Stands in for the Xceed Zip library's Licenser and QuickZip, as MixLogic's LORRETORLogic/Sender.cs calls them.
using System.IO;
using System.IO.Compression;

namespace Xceed.Zip
{
    /// <summary>Holds the key the caller sets; nothing checks it.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public static class QuickZip
    {
        /// <summary>
        /// Writes the files into zipFileName (replaced when overwrite, else added to). Entries keep
        /// the folders below the current one when preservePaths, else only the file name. Folders
        /// among the files are walked when recursive.
        /// </summary>
        public static void Zip(string zipFileName, bool overwrite, bool recursive, bool preservePaths, params string[] filesToZip)
        {
            if (overwrite && File.Exists(zipFileName))
                File.Delete(zipFileName);

            using (ZipArchive zip = ZipFile.Open(zipFileName, ZipArchiveMode.Update))
            {
                foreach (string item in filesToZip)
                {
                    string[] files = Directory.Exists(item)
                        ? Directory.GetFiles(item, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                        : new[] { item };
                    foreach (string file in files)
                    {
                        string name = preservePaths ? MakeRelative(file) : Path.GetFileName(file);
                        zip.CreateEntryFromFile(file, name);
                    }
                }
            }
        }

        static string MakeRelative(string file)
        {
            string full = Path.GetFullPath(file);
            string current = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
            return full.StartsWith(current) ? full.Substring(current.Length) : Path.GetFileName(full);
        }
    }
}

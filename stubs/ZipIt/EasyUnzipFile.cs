// Stands in for the maker's ZipIt library: EasyUnzipFile extracts a whole archive on construction
// (InstallHelper, MixLogic's Migration). Written over System.IO.Compression; existing files are overwritten.
using System.IO;
using System.IO.Compression;

namespace ZipIt
{
    public class EasyUnzipFile
    {
        // The last two arguments are always passed as null by the callers.
        public EasyUnzipFile(string zipFile, string targetDirectory, object progress, object state)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(targetDirectory, entry.FullName);
                    if (entry.Name.Length == 0)
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }
    }
}

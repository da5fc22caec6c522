// Stands in for the maker's CheckForUpdate library. There is no update server here: nothing is
// downloaded (the download says so) and no updater is started. An update already placed in an
// update folder (its UpdateVersion.ini newer than the current version) is still found.
using System.IO;

namespace CheckForUpdate
{
    public static class UpdateInformation
    {
        // "1.2.3.4" packs each part in 16 bits; a plain number ("20231201") stays that number.
        public static ulong GetVersionNumber(string version)
        {
            string[] parts = version.Trim().Split('.');
            if (parts.Length == 1)
                return ulong.Parse(parts[0]);
            ulong number = 0;
            foreach (string part in parts)
                number = (number << 16) | ulong.Parse(part);
            return number;
        }

        public static bool UpdateAvailable(string updateFolder, string currentVersion)
        {
            string versionFile = Path.Combine(updateFolder, "UpdateVersion.ini");
            if (!File.Exists(versionFile))
                return false;
            using (StreamReader reader = new StreamReader(versionFile))
                return GetVersionNumber(reader.ReadLine()) > GetVersionNumber(currentVersion);
        }

        public static string StartStandardDownload(string website, string updateFolder, string currentVersion, bool notify = false)
        {
            return "No update server here: nothing to download from " + website + ".";
        }

        // No updater program here: nothing is started.
        public static bool StartUpdate(string updateFolder)
        {
            return false;
        }
    }
}

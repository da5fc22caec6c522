using System.IO;

using ConfigurationSettings;

namespace InventoryManagement
{
    /// <summary>
    /// Settings of this workstation's inventory program, kept in its settings folder.
    /// </summary>
    public static class InventorySettings
    {
        /// <summary>
        /// Hands out the next web order id (1, 2, ...) and stores the one after it.
        /// </summary>
        public static string NextGlobalWebOrderId
        {
            get
            {
                string file = Path.Combine(FilesAndFolders.SettingsFolder, "NextGlobalWebOrderId.ini");
                long next;
                if (!long.TryParse(FilesAndFolders.ReadSingleLine(file), out next))
                    next = 1;
                FilesAndFolders.WriteSingleLine(file, (next + 1).ToString());
                return next.ToString();
            }
        }
    }
}

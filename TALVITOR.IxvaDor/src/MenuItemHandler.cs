namespace TALVITOR.IxvaDor
{
    /// <summary>
    /// The spectro menu's items, by the ids HandleMenuActions.HandleMenuAction takes.
    /// </summary>
    class MenuItemHandler
    {
        internal enum MenuItem
        {
            LaunchSpectrophotomer,
            SpectrophotomerStatus,
            StartFileWatcher,
            StopFileWatcher
        }
    }
}

/*
 * Handles the spectrophotometer menu commands: launching the external spectro program and bringing
 * its dialog forward, reporting a fixed status, and starting or stopping a background watcher that
 * imports new readings. Launch starts the program on a worker thread while the calling thread
 * polls for the window. The watcher polls the input file's last write time each second and, on a
 * change, runs a converter that writes a new XML file into the formula import folder. Start and
 * stop communicate only through the static IsFileWatcherRunning flag.
 */
using System;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InventoryManagement;
using TALVITOR.IxvaDor.Properties;

namespace TALVITOR.IxvaDor
{
    class HandleMenuActions
    {
        #region DLLImports


        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        #endregion
        #region Static Properties

        /// <summary>
        /// Last program started by LaunchSpectro; cleared whenever no spectro window is found, so a
        /// fresh instance gets started.
        /// </summary>
        private static Process SpectroProcess = null;
        private static bool IsFileWatcherRunning { get; set; }

        #endregion

        /// <summary>
        /// Returns 14 for SpectrophotomerStatus and -1 for every other id, including unknown ones.
        /// </summary>
        internal static int HandleMenuAction(int id)
        {
            int retStatus = -1;
            switch (id)
            {
                case (int)MenuItemHandler.MenuItem.LaunchSpectrophotomer:
                    {
                        // Starts a launch only when no window exists; otherwise the loop below
                        // finds the window on its first pass and shows it.
                        IntPtr hwnd = SearchForWindow();
                        if (hwnd.ToInt32() == 0)
                        {
                            Thread LaunchSpectroThread = new Thread(() => LaunchSpectro());
                            LaunchSpectroThread.Start();
                        }

                        // Blocks the caller until the window appears; each round sleeps 500 ms, so
                        // the timeout fires on the 241st empty poll, when 241 × 500 = 120500
                        // exceeds 120000. Exceptions here are swallowed and -1 is still returned.
                        try
                        {
                            int countSecond = 0;
                            int delay = 500;
                            while (true)
                            {
                                hwnd = SearchForWindow();
                                if (hwnd.ToInt32() == 0)
                                {
                                    Thread.Sleep(delay);
                                    countSecond++;
                                    if (countSecond * delay > 120000)//Wait to open spectro software in 2 minutes
                                    {
                                        MessageBox.Show("Not found Spectro Software!", "MixLogic");
                                        break;
                                    }
                                }
                                else
                                {
                                    ShowWindow(hwnd, 1);
                                    break;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    break;
                case (int)MenuItemHandler.MenuItem.SpectrophotomerStatus:
                    retStatus = 14;
                    break;
                case (int)MenuItemHandler.MenuItem.StartFileWatcher:

                    // Each call starts another thread; every watcher polls the same flag, so one
                    // StopFileWatcher call ends them all.
                    Thread FileWatcherThread = new Thread(() => FileWatcher());
                    FileWatcherThread.Start();
                    break;
                case (int)MenuItemHandler.MenuItem.StopFileWatcher:

                    // A watcher sees this only after its current one-second cycle, which may still
                    // perform one import.
                    IsFileWatcherRunning = false;
                    break;
            }
            return retStatus;
        }

        private static IntPtr SearchForWindow()
        {
            return WindowSearcher.SearchForWindow("#32770", "Spectro");
        }
        private static void LaunchSpectro()
        {
            string RunDatFile = $@"{ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder}\{Settings.Default.SpectroRunDatFileName}";
            IntPtr hwnd = SearchForWindow();
            if (hwnd.ToInt32() == 0) SpectroProcess = null;
            if (SpectroProcess == null || SpectroProcess.HasExited)
            {
                string processPath = Settings.Default.SpectroSoftwareLocation.
                    Replace("[ProgramFiles]",
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));

                string processArguments = Settings.Default.SpectroArguments.Replace("[ExportFolder]", ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder);
                processArguments = processArguments.Replace("[DataUpdate]", ConfigurationSettings.FilesAndFolders.SpectroDataUpdate.ToString("yyyy-MM-dd"));

                // The path template is tried under ProgramFiles first and under ProgramFilesX86
                // only if no file exists there; if neither exists nothing starts and the caller's
                // poll runs to its timeout.
                if (!System.IO.File.Exists(processPath))
                {
                    processPath = Settings.Default.SpectroSoftwareLocation.
                        Replace("[ProgramFiles]",
                     Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86));
                }

                if (System.IO.File.Exists(processPath))
                {
                    SpectroProcess = Process.Start(processPath, processArguments);
                    SpectroProcess.EnableRaisingEvents = true;
                    SpectroProcess.Refresh();
                    // Waits for the run-dat file but leaves as soon as a poll finds no window, so
                    // it keeps waiting only while the dialog is already up.
                    while (!System.IO.File.Exists(RunDatFile))
                    {
                        Thread.Sleep(500);
                        hwnd = SearchForWindow();
                        if (hwnd.ToInt32() == 0) break;
                    }
                }                
            }
            if (hwnd.ToInt32() != 0) ShowWindow(hwnd, 1);
        }
        private static void FileWatcher()
        {
            IsFileWatcherRunning = true;
            string SpectroInputFile = $@"{ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder}\{Settings.Default.SpectroInputFileName}";
            string SpectroRunDatFile = $@"{ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder}\{Settings.Default.SpectroRunDatFileName}";
            FileInfo fileInfo;
            // With no input file at start the baseline stays DateTime.MinValue, so the file's
            // later creation triggers an import; a file already present is not reimported.
            DateTime lastWriteTime = DateTime.MinValue;
            if (File.Exists(SpectroInputFile))
            {
                fileInfo = new FileInfo(SpectroInputFile);
                lastWriteTime = fileInfo.LastWriteTime;
            }
            DateTime currentWriteTime = lastWriteTime;
            while (IsFileWatcherRunning)
            {
                System.Threading.Thread.Sleep(1000);
                // No import happens while the run-dat file is absent; changes made meanwhile are
                // caught once it appears, since the baseline is left untouched.
                if (!File.Exists(SpectroRunDatFile)) continue;
                if (File.Exists(SpectroInputFile))
                {
                    fileInfo = new FileInfo(SpectroInputFile);
                    currentWriteTime = fileInfo.LastWriteTime;
                }
                // Any difference counts, including an older timestamp; a deleted input file keeps
                // the last read time, so deletion does not trigger an import.
                if (currentWriteTime != lastWriteTime)
                {
                    ImportSpectroData();
                    lastWriteTime = currentWriteTime;
                    InventoryManagement.frmMain.isViewSpectroFormulas = true;
                }
            }
        }

        private static void ImportSpectroData()
        {
            string SpectroInputFile = $@"{ConfigurationSettings.FilesAndFolders.SpectrophotomerInputFolder}\{Settings.Default.SpectroInputFileName}";
            // Stripping hyphens gives names like SP plus 32 hex digits plus .xml, so each import
            // writes a new file.
            string GUID = Guid.NewGuid().ToString().Replace("-", "");
            string OutputXMLFile = $@"{ConfigurationSettings.FilesAndFolders.FormulaImportFolder}\SP{GUID}.xml";
            string ImportSpectroExeFile = Settings.Default.ImportSpectroExeFileName;
            if (File.Exists(SpectroInputFile))
            {

                if (File.Exists(ImportSpectroExeFile))
                {
                    Process ImportSpectroProcess = Process.Start(ImportSpectroExeFile, $"\"{SpectroInputFile}\" \"{OutputXMLFile}\"");
                    ImportSpectroProcess.EnableRaisingEvents = true;
                    // Waiting keeps the watcher from setting isViewSpectroFormulas or starting
                    // another import until the converter has exited.
                    ImportSpectroProcess.WaitForExit();
                }
            }
        }
    }
}

/*
 * Runs a data migration through a modal wizard. StartMigration joins an account login and a
 * workstation id into one "login:workstation" string, then gives the wizard three step methods of
 * a Migrator: backup, create import file and import. The export route depends on the first line of
 * the migration status file. Either a local export tool runs, or the archive is downloaded over
 * TCP into the Personal folder. ImportData reads that same archive and then writes Completed to
 * the status file, so a later CreateImportFile call refuses to run. Every step reports progress as
 * text through the Migrator's UpdateStatus delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MixLogic.Migration.UI;
using ConfigurationSettings;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;
using ApplicationIntegration.DataMigration;
using ZipIt;

namespace MixLogic.Migration
{
    class Controller
    {
        /// <summary>
        /// Builds the shared login string, links the wizard and Migrator both ways, and shows the
        /// wizard modally; it returns true whatever the wizard or its steps did.
        /// </summary>
        public static bool StartMigration(bool StartImmediately)
        {
            // Only the first line of each settings file is used; a login line "acct" and a
            // workstation line "ws1" give "acct:ws1", and an empty file adds nothing on its side
            // of the colon.
            StringBuilder builder = new StringBuilder();

            using (StreamReader sr = new StreamReader(FilesAndFolders.Settings_Migration_AccountLoginFile))
            {
                string s = sr.ReadLine();
                builder.Append(string.Format("{0}:", s));
            }
            using (StreamReader sr = new StreamReader(FilesAndFolders.Settings_Migration_WorkStationIdFile))
            {
                string s = sr.ReadLine();
                builder.Append(s);
            }

            frmMigrationWizard fmw = new frmMigrationWizard();
            fmw.StartImmediately = StartImmediately;
            fmw.Login_WorkStation = builder.ToString();

            // UpdateStatus must be set before any step runs, because every Migrator method calls
            // it with no null check.
            Migrator m = new Migrator() {  UpdateStatus = fmw.UpdateStatus};
            m.AccountLogin_WorkStation = builder.ToString();
            // Keeps the Migrator's login string in step with edits made in the wizard, which
            // ExportInternet later sends to the server.
            fmw.AccountWorkStationChange += new frmMigrationWizard.AccountWorkStationChanged(m.UpdateAccountLogin_Workstation);

            // Puts the Migrator's three step methods into the Steps value read from the wizard, so
            // the wizard can call them by step.
            frmMigrationWizard.strSteps s1 = fmw.Steps;
            s1.BackupDatabase = m.BackupDatabase;
            s1.CreateImportFile = m.CreateImportFile;
            s1.ImportData = m.ImportData;

            // ShowDialog blocks until the wizard closes, with the currently active form as owner.
            fmw.ShowDialog(Form.ActiveForm);

            return true;


        }

        /// <summary>
        /// Holds the step logic and the login string, and reports progress only through
        /// UpdateStatus.
        /// </summary>
        class Migrator
        {
            public delegate void delUpdateStatus(string s);

            /// <summary>
            /// Receives every status line, including the "[LONGWAIT]" and "[OVER]" markers that
            /// bracket blocking waits.
            /// </summary>
            public delUpdateStatus UpdateStatus;

            public void UpdateAccountLogin_Workstation(string newvalue)
            {
                this.AccountLogin_WorkStation = newvalue;
            }

            /// <summary>
            /// Copies the top-level files of the user database folder into a new backup subfolder;
            /// it returns false without changes when the folder is missing.
            /// </summary>
            public bool BackupDatabase()
            {
                if (Directory.Exists(FilesAndFolders.UserDatabaseFolder) == false)
                {
                    this.UpdateStatus(string.Format((string)(trx)"The user data folder {0} does not exist.", FilesAndFolders.UserDatabaseFolder));
                    return false;
                }

                // A GUID with dashes removed gives "A" plus 32 hex digits plus ".bck", so each
                // backup gets a new folder and File.Copy never meets an existing target.
                string newfolder = string.Format("{0}\\A{1}.bck", FilesAndFolders.UserDatabaseFolder, Guid.NewGuid().ToString().Replace("-", ""));
                this.UpdateStatus(string.Format((string)(trx)"Creating directory {0} for backup.", newfolder));
                Directory.CreateDirectory(newfolder);

                // GetFiles lists only the top level, so subfolders, including earlier backup
                // folders, are not copied.
                foreach (string file in Directory.GetFiles(FilesAndFolders.UserDatabaseFolder))
                {
                    FileInfo fi = new FileInfo(file);
                    // Files with the System attribute are skipped and are not reported.
                    if ((fi.Attributes & FileAttributes.System) == FileAttributes.System)
                    {
                        continue;
                    }
                    this.UpdateStatus(string.Format((string)(trx)"Backing up the file {0}.", fi.Name));
                    File.Copy(file, string.Format("{0}\\{1}", newfolder, fi.Name));
                }

                return true;
            }

            /// <summary>
            /// Chooses the export route from the status file and returns that route's result, or
            /// false when the file is missing or the status is not an export state.
            /// </summary>
            public bool CreateImportFile()
            {
                if (File.Exists(FilesAndFolders.Settings_MigrationStatusFile) == false)
                {
                    this.UpdateStatus(string.Format((string)(trx)"The migration status file {0} does not exist.", FilesAndFolders.Settings_MigrationStatusFile));
                    return false;
                }

                // Determine the migration status
                ApplicationIntegration.DataMigration.MigrationStatus curMigrationStatus = ApplicationIntegration.DataMigration.MigrationStatus.Unknown;
                // An empty file makes ReadLine return null, which leaves the status Unknown.
                using (StreamReader sr = new StreamReader(FilesAndFolders.Settings_MigrationStatusFile ))
                {
                    string s = sr.ReadLine();
                    if (s != null)
                    {
                        // Matching is against enum names and ignores case, so "completed" or
                        // "EXPORTLOCAL" are recognised; any other text counts as Unknown.
                        if (string.Compare(s, ApplicationIntegration.DataMigration.MigrationStatus.Completed.ToString(), true) == 0)
                        {
                            curMigrationStatus = ApplicationIntegration.DataMigration.MigrationStatus.Completed;
                        }
                        else if (string.Compare(s, ApplicationIntegration.DataMigration.MigrationStatus.ExportLocal.ToString(), true) == 0)
                        {
                            curMigrationStatus = ApplicationIntegration.DataMigration.MigrationStatus.ExportLocal;
                        }
                        else if (string.Compare(s, ApplicationIntegration.DataMigration.MigrationStatus.ExportInternet.ToString(), true) == 0)
                        {
                            curMigrationStatus = ApplicationIntegration.DataMigration.MigrationStatus.ExportInternet;
                        }
                        else
                        {
                            curMigrationStatus = ApplicationIntegration.DataMigration.MigrationStatus.Unknown;
                        }
                    }
                }
                this.UpdateStatus(string.Format((string)(trx)"The migration status is {0}.", curMigrationStatus.ToString()));

                // Completed and Unknown stop here, so a second run after ImportData has written
                // Completed does nothing.
                if ((curMigrationStatus != ApplicationIntegration.DataMigration.MigrationStatus.ExportLocal) && (curMigrationStatus != ApplicationIntegration.DataMigration.MigrationStatus.ExportInternet))
                {
                    this.UpdateStatus((string)(trx)"Migration status suggests this task has already been completed or is not needed.");
                    return false;
                }

                if (curMigrationStatus == ApplicationIntegration.DataMigration.MigrationStatus.ExportLocal)
                {
                    return ExportLocal();
                }
                else if (curMigrationStatus == ApplicationIntegration.DataMigration.MigrationStatus.ExportInternet)
                {
                    return ExportInternet();
                }
                else
                {
                    this.UpdateStatus((string)(trx)"Logic error in export process.");
                    return false;
                }

            }

            /// <summary>
            /// Starts empty and is set by StartMigration or the wizard event; ExportInternet sends
            /// it with the colon changed to a tab.
            /// </summary>
            public string AccountLogin_WorkStation = string.Empty;
            DirectoryInfo ImportDirectory = null;

            /// <summary>
            /// Extracts the archive into a fresh folder in Personal, hands each top-level subfolder
            /// to Import, cleans up, marks the migration Completed and may run an uninstaller.
            /// </summary>
            public bool ImportData()
            {
                // Same path that ExportInternet writes, so an Internet export feeds this import
                // directly.
                string ArchiveFile = string.Format("{0}\\IxveTecExport.zip", System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                if (File.Exists(ArchiveFile) == false)
                {
                    this.UpdateStatus(string.Format((string)(trx)"Import file {0} was not located.", ArchiveFile));
                    return false;
                }


                this.ImportDirectory = new DirectoryInfo(string.Format("{0}\\PSImport20160531", System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), Guid.NewGuid().ToString().Replace("-", "")));
                // A folder left by an earlier run is deleted with its contents before it is
                // recreated, so old data is not mixed in.
                if (this.ImportDirectory.Exists == true)
                {
                    this.ImportDirectory.Delete(true);
                }
                this.UpdateStatus(string.Format((string)(trx)"Creating import directory {0}.", this.ImportDirectory.FullName));
                this.ImportDirectory.Create();

                // unzip
                this.UpdateStatus((string)(trx)"Decompressing import data.");
                // Built with the archive path and the target folder; the two nulls are passed
                // through as they stand.
                EasyUnzipFile euzf = new EasyUnzipFile(ArchiveFile, this.ImportDirectory.FullName, null, null);

                this.UpdateStatus((string)(trx)"Importing Data...");

                // For each of the data directories, perform the import
                foreach (DirectoryInfo di in this.ImportDirectory.GetDirectories())
                {
                    // One Import object is built per top-level extracted folder; nested folders
                    // are not visited here.
                    Import i = new Import(di);
                }

                // When DEBUGIMPORT.INI is in the working directory, the extracted folder and the
                // archive are kept for inspection.
                if (File.Exists("DEBUGIMPORT.INI") == false)
                {
                    // Cleanup
                    this.ImportDirectory.Delete(true);
                    File.Delete(ArchiveFile);
                }

                // Set the migraion status to complete.
                using (StreamWriter sw = new StreamWriter(FilesAndFolders.Settings_MigrationStatusFile, false))
                {
                    // The status is overwritten whether or not cleanup ran, which blocks later
                    // export runs through CreateImportFile.
                    sw.WriteLine(MigrationStatus.Completed);
                }

                this.UpdateStatus((string)(trx)"[LONGWAIT]");
                // The uninstaller is looked up and started relative to the current working
                // directory; when it is absent, this step is skipped without a message.
                if (File.Exists("UninstallPaintXpert.exe") == true)
                {
                    this.UpdateStatus((string)(trx)"Uninstalling previous version.");
                    try
                    {
                        // Only this block is inside try, so a start failure or bad exit is
                        // reported but the import still returns true.
                        Process p = Process.Start(".\\UninstallPaintXpert.exe");
                        p.EnableRaisingEvents = true;
                        p.WaitForExit();

                        // Exit code 0 counts as success and any other value as a problem.
                        if (p.ExitCode == 0)
                        {
                            this.UpdateStatus((string)(trx)"Successfully uninstalled the previous version.");
                        }
                        else
                        {
                            this.UpdateStatus((string)(trx)"A problem occurred during uninstall of the previous version.");
                        }

                    }
                    catch (Exception e)
                    {
                        this.UpdateStatus((string)(trx)"Exception occurred during uninstall.");
                        this.UpdateStatus(e.Message);
                    }
                }

                this.UpdateStatus((string)(trx)"Import Completed!");
                this.UpdateStatus((string)(trx)"[OVER]");

                return true;
            }

            /// <summary>
            /// Runs the export tool from the PFI subfolder of the working directory with the
            /// argument "export" and waits for it.
            /// </summary>
            bool ExportLocal()
            {
                if (System.IO.File.Exists(".\\PFI\\PaintFormulation.exe") == false)
                {
                    this.UpdateStatus((string)(trx)"The export tool is not available with this installation.");
                    return false;
                }

                // Indicate that the process is busy...

                this.UpdateStatus((string)(trx)"[LONGWAIT]");
                // Status update cue to parent not to take focus back...

                this.UpdateStatus((string)(trx)"Export in progress. Please wait");

                // WaitForExit blocks the calling thread until the tool ends; "[OVER]" goes out
                // before the exit code is checked.
                Process p = Process.Start(".\\PFI\\PaintFormulation.exe", "export");
                p.EnableRaisingEvents = true;
                p.WaitForExit();
                this.UpdateStatus((string)(trx)"[OVER]");

                // Success depends only on exit code 0; no output file is checked here.
                if (p.ExitCode == 0)
                {
                    this.UpdateStatus((string)(trx)"Export completed.");
                    return true;
                }
                else
                {
                    this.UpdateStatus((string)(trx)"Export of data failed for unknown reason.");
                    return false;
                }
            }

            /// <summary>
            /// Downloads the export archive over TCP and returns true only when the full announced
            /// size has arrived.
            /// </summary>
            bool ExportInternet()
            {

                this.UpdateStatus(string.Format((string)(trx)"Connecting to server {0} on port {1}.", Properties.Settings.Default.Migration_Server, Properties.Settings.Default.Migration_Port));

                // The server name and port come from application settings; a connection failure
                // throws out of this method without a status message.
                using (TcpClient client = new TcpClient(Properties.Settings.Default.Migration_Server, Properties.Settings.Default.Migration_Port))
                {
                    // Sends the login string as one ASCII line with the colon changed to a tab, so
                    // "acct:ws1" goes out as "acct\tws1\n".
                    Byte[] data = System.Text.Encoding.ASCII.GetBytes(string.Format("{0}\n", this.AccountLogin_WorkStation.Replace(":", "\t")));

                    using (NetworkStream stream = client.GetStream())
                    {
                        // Send the message to the connected TcpServer.
                        stream.Write(data, 0, data.Length);

                        // Read the first batch of the TcpServer response bytes.
                        int num = stream.ReadByte();
                        // The server answers with a single byte, and only 1 counts as success; a
                        // closed stream gives -1, which also fails.
                        if (num != 1)
                        {
                            this.UpdateStatus((string)(trx)"Received error from server on account / workstation check.");
                            return false;
                        }

                        this.UpdateStatus((string)(trx)"Recieved ok from server on account / workstation check.");
                        // Indicate that the process is busy...
                        this.UpdateStatus((string)(trx)"[LONGWAIT]");

                        // This second byte comes after the server-side export, so the wait is
                        // bracketed by "[LONGWAIT]" and "[OVER]".
                        num = stream.ReadByte();
                        this.UpdateStatus((string)(trx)"[OVER]");

                        if (num != 1)
                        {
                            this.UpdateStatus((string)(trx)"Received error from server on data export.");
                            return false;
                        }
                        this.UpdateStatus((string)(trx)"Recieved ok from server on data export.");


                        // Reads go through a 1 MiB buffer; each Read may return fewer bytes.
                        Byte[] buffer = new Byte[1024 * 1024];
                        int recieved = 0;

                        // Create the result file.
                        string filename = string.Format("{0}\\IxveTecExport.zip", System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                        this.UpdateStatus(string.Format((string)(trx)"Creating local compressed file {0}.", filename));

                        // We want to read the size, and then the export file.

                        bool readtotal = false;
                        // Counts bytes received since the size line was found, for the percentage
                        // shown.
                        decimal pctdownload = 0;
                        // Remembers the percentage strings already shown, so each whole percent is
                        // reported once.
                        List<string> DownloadReports = new List<string>();

                        using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                        {
                            StringBuilder sb = new StringBuilder();
                            long total = 0;
                            long origtotal = 0;

                            // The stream holds a decimal size, a newline (byte 10), then the
                            // archive bytes; the loop ends on end of stream or when the size is
                            // used up.
                            while ((recieved = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                int bs = 0;
                                // Size digits can span several reads, so sb keeps collecting
                                // across iterations until the newline arrives.
                                if (readtotal == false)
                                {
                                    for (int i = 0; i < recieved; i++)
                                    {
                                        bs++;
                                        // bs ends as the offset of the first data byte in this
                                        // chunk; for a chunk "2048\n" plus 1000 bytes, bs is 5.
                                        if (buffer[i] == 10)
                                        {
                                            this.UpdateStatus((string)(trx)"Reading total file size.");
                                            // origtotal keeps the announced size for the
                                            // percentage, while total counts down the bytes still
                                            // expected.
                                            long.TryParse(sb.ToString(), out total);
                                            origtotal = total;

                                            this.UpdateStatus(string.Format((string)(trx)"Total file size is {0}.", total));
                                            readtotal = true;
                                            break;
                                        }
                                        sb.Append((char)buffer[i]);
                                    }
                                }
                                // Also true for the chunk in which the newline was just found, so
                                // its data part is written at once.
                                if (readtotal == true)
                                {
                                    pctdownload += recieved;
                                    // Rounded to whole percent; with origtotal 2048 and 1005 bytes
                                    // received, this gives 49.
                                    decimal pct = (pctdownload / origtotal) * 100;
                                    pct = Math.Round(pct, 0);
                                    string current = string.Format((string)(trx)"{0}% Downloaded", pct);
                                    if (DownloadReports.Contains(current) == false)
                                    {
                                        this.UpdateStatus(current );
                                        DownloadReports.Add(current);
                                    }

                                    // Continuing the example, 1005 - 5 = 1000 bytes are written
                                    // and total drops from 2048 to 1048; a next chunk of 1048
                                    // bytes brings it to 0.
                                    total -= (recieved - bs);

                                    // Write the buffer to a file.
                                    fs.Write(buffer, bs, recieved - bs);
                                }

                                // Stops reading once the size is reached, without waiting for the
                                // server to close the connection.
                                if (readtotal == true && total <= 0)
                                {
                                    this.UpdateStatus((string)(trx)"Download complete...");
                                    break;
                                }

                            } // while read stream

                            // Reached after end of stream as well; a missing size line or a short
                            // file deletes the partial archive so ImportData cannot pick it up.
                            if (readtotal == false || total > 0)
                            {
                                this.UpdateStatus((string)(trx)"Download ended before the complete file was received.");
                                fs.Close();
                                File.Delete(filename);
                                return false;
                            }
                        }// using filestream

                    }// using NetworkStream
                } // using TcpClient

                // The archive is left in the Personal folder for ImportData.
                return true;
            }




        }
    }
}

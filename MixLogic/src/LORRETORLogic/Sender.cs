/*
 * Picks recently changed export files from an EMS folder, zips each picked id's files and sends
 * them over TCP to a receiver, recording what was sent so unchanged files are not sent again. All
 * work happens in the Sender constructor, in a fixed order. First it clears what earlier runs left
 * behind: this station's lock files, non-history working files, and history records older than
 * EMSOldestDay. It then picks ids in up to three passes: .env files keyed by write time, then, for
 * certain emstype values, every file keyed by a content hash. Each picked id's files are copied to
 * a working folder, zipped, sent, and given a CF_*.xchk history record. With CreateLockFile, lock
 * files in a shared LOCK folder keep two workstations from picking the same .env file; without it,
 * one per-user folder serves as the working, lock and history folder.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Collections.Generic;
using Translation;
using System.Net.Http;
using System.Threading;
using Xceed.Zip;
using ConfigurationSettings;
using System.Net.Sockets;
using System.Xml;

namespace MixLogic.LORRETORLogic
{
    class Sender
    {
        /// <summary>
        /// Comparison for List.Sort that puts the newest LastWriteTime first, so when MaxToSend
        /// cuts the .env list short, the most recently written files are the ones kept.
        /// </summary>
        private int SortFiles(System.IO.FileInfo a, System.IO.FileInfo b)
        {
            if (a.LastWriteTime > b.LastWriteTime)
            {
                return -1;
            }
            else if (a.LastWriteTime < b.LastWriteTime)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Status callback that receives each id just before that id's files are zipped and sent;
        /// it may be null.
        /// </summary>
        public delegate void StatusSend(string message);
        /// <summary>
        /// MaxToSend limits only the .env pass, and later passes can add more ids, though none that
        /// has an .env file: the .env pass alone decides those (lock, history, MaxToSend). UniqueFileIds
        /// gets only the ids found in that .env pass. countProcessed counts every id picked.
        /// </summary>
        public Sender(bool CreateLockFile,string accountnumber, string emstype, string emsfolder, string EMSReceiverServerAddress, int EMSReceiverPort, int EMSOldestDay,Sender.StatusSend ss,out int countProcessed,int MaxToSend, List<string>UniqueFileIds)
        {
            countProcessed = 0;
            DirectoryInfo LockDir =null ;
            DirectoryInfo WorkingDir = null;
            DirectoryInfo RecentHistoryDir = null;
            // One 1 MiB buffer, allocated once and reused for every zip streamed to the receiver.
            byte[] ToSend = new byte[1024 * 1024];
            //------------------------------
            //DEAL WITH POSSIBLE DUES FROM 
            //PREVIOUS RUNS
            //------------------------------
            if (CreateLockFile)
            {
                // With lock files, the LOCK and CF folders under emsfolder\lorretor are shared by every
                // workstation, while the working folder belongs to this station only.
                WorkingDir = new DirectoryInfo(string.Format("{0}\\lorretor\\{1}", emsfolder, ConfigurationSettings.ProgramEnvironment.WorkStationName));
                LockDir = new DirectoryInfo(string.Format("{0}\\lorretor\\LOCK", emsfolder));
                RecentHistoryDir = new DirectoryInfo(string.Format("{0}\\lorretor\\CF", emsfolder));
                // The folders are created before any GetFiles call on them, because listing a
                // missing folder throws.
                if (!LockDir.Exists) { LockDir.Create(); }
                if (!RecentHistoryDir.Exists) { RecentHistoryDir.Create(); }
                if (!WorkingDir.Exists) { WorkingDir.Create(); }
                //CLEAR OLD LOCK FILES, THIS STATION
                foreach (FileInfo LockFile in LockDir.GetFiles(string.Format("*{0}*.lck", ConfigurationSettings.ProgramEnvironment.WorkStationName)))
                {
                    // Locks whose names contain this station's name are leftovers of this
                    // station's earlier runs, and locks of other stations are kept. The read-only
                    // flag is cleared first because FileInfo.Delete fails on read-only files.
                    LockFile.Attributes = FileAttributes.Normal;
                    LockFile.Delete();
                }

                //MOVE OLD WORKING FILES TO THE RECENT HISTORY AREA
                DirectoryInfo OldWorkingDir = new DirectoryInfo(string.Format("{0}\\LORRETOREms\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), emstype));
                if (OldWorkingDir.Exists)
                {
                    foreach (FileInfo OldWorkingFile in OldWorkingDir.GetFiles("CF_*"))
                    {
                        string toPath = string.Format("{0}\\{1}", RecentHistoryDir.FullName, OldWorkingFile.Name);
                        if (!File.Exists(toPath))
                        {
                            OldWorkingFile.CopyTo(toPath, true);
                        }
                    }
                    foreach (FileInfo OldWorkingFile in OldWorkingDir.GetFiles("CF_*"))
                    {
                        OldWorkingFile.Attributes = FileAttributes.Normal;
                        OldWorkingFile.Delete();
                    }
                    OldWorkingDir.Delete(true);
                }
            }
            else
            {
                // Without lock files, the working, lock and history folders are all the same
                // per-user folder, Personal\LORRETOREms\<emstype>.
                WorkingDir = new DirectoryInfo(string.Format("{0}\\LORRETOREms", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
                if (!WorkingDir.Exists)
                {
                    WorkingDir.Create();
                }
                WorkingDir = new DirectoryInfo(WorkingDir.FullName + "\\" + emstype);
                if (!WorkingDir.Exists)
                {
                    WorkingDir.Create();
                }
                LockDir = WorkingDir;
                RecentHistoryDir = WorkingDir;
                //CLEAR OLD LOCK FILES, THIS STATION
                foreach (FileInfo LockFile in LockDir.GetFiles("*.lck"))
                {
                    // Every .lck file in this folder is removed, not only those named for this
                    // station.
                    LockFile.Attributes = FileAttributes.Normal;
                    LockFile.Delete();
                }
            }
            // Removes leftover copies and zip files from an interrupted run. Names starting with
            // CF_ are kept because in per-user mode the working folder is also the history folder.
            foreach (FileInfo wf in WorkingDir.GetFiles())
            {
                if (wf.Name.IndexOf("CF_") != 0)
                {
                    wf.Attributes = FileAttributes.Normal;
                    wf.Refresh();
                    wf.Delete();
                }
            }

            foreach (FileInfo rth in RecentHistoryDir.GetFiles("CF_*"))
            {
                // Prunes history records older than the window: with EMSOldestDay 30, a record
                // last written 31 days ago is deleted. An unchanged source is older than its
                // record, so once the record is pruned the source also falls outside the window
                // and is not picked again.
                if (rth.LastWriteTime < DateTime.Now.AddDays(-1 * EMSOldestDay))
                {
                    rth.Attributes = FileAttributes.Normal;
                    rth.Refresh();
                    rth.Delete();
                }
            }
            //------------------------------
            //EXCUTION SEQUENCE FOR EMS
            //------------------------------
            DirectoryInfo EMSDirectory = new DirectoryInfo(emsfolder);
            // SentFileIds and OldRecentHistoryFiles are parallel lists. Each id is added together
            // with its history file name at the same index, and the send loop relies on that
            // pairing.
            List<string> SentFileIds = new List<string>();
            List<string> RawSentFileids = new List<string>();
            // Holds every .env id, including ids locked by another station, so the whole-file hash
            // pass can skip ids whose .env any station is handling.
            List<string> EnvFileIds = new List<string>();
            List<string> OldRecentHistoryFiles = new List<string>();
            // Paths of the lock files this run created; they are deleted when zipping fails or
            // after all sends finish.
            List<string> Locked = new List<string>();
            // The .env files this station may process: all of them without lock files, or only the
            // ones it managed to lock.
            List<System.IO.FileInfo> NewFiles = new List<FileInfo>();
            //------------------------------
            //AKZO COLOR MANAGER
            //------------------------------
            foreach (FileInfo fi in EMSDirectory.GetFiles("*.env"))
            {
                // The id is the file name without its extension: A123.env gives A123.
                EnvFileIds.Add(fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length));
                if (CreateLockFile)
                {
                    // The lock name is the .env file name plus this station's name, for example
                    // A123.env_ST1.lorretor.lck. The search pattern beside it matches the lock of
                    // any station for that file.
                    string inUseLock = string.Format("{0}\\{1}_{2}.lorretor.lck", LockDir.FullName, fi.Name, ConfigurationSettings.ProgramEnvironment.WorkStationName);
                    FileInfo[] LockFiles = LockDir.GetFiles(string.Format("{0}*.lorretor.lck",fi.Name));
                    // An existing lock for this file belongs to another station, because this
                    // station's own locks were cleared above, so the file is skipped this run.
                    if (LockFiles.Length == 0)
                    {
                        if (!File.Exists(inUseLock))
                        {
                            using (System.IO.FileStream cLocker = new FileStream(inUseLock, FileMode.CreateNew, FileAccess.ReadWrite))
                            {
                                cLocker.Write(new byte[1] { 32 }, 0, 1);
                            }
                            // Listing again catches a race. Exactly one lock means only this
                            // station claimed the file. Otherwise this station deletes its own
                            // lock and leaves the file, so when two stations race, both back off
                            // and the file waits for a later run.
                            LockFiles = LockDir.GetFiles(string.Format("{0}*.lorretor.lck", fi.Name));
                            if (LockFiles.Length == 1)
                            {
                                Locked.Add(inUseLock);
                                NewFiles.Add(fi);
                            }
                            else
                            {
                                File.Delete(inUseLock);
                            }
                        }
                    }
                }
                else
                {
                    NewFiles.Add(fi);
                }
            }
            NewFiles.Sort(SortFiles);
            //------------------------------
            //AKZO COLOR MANAGER
            //------------------------------
            foreach (FileInfo fi in NewFiles)
            {
                // Only .env files written within the last EMSOldestDay days are considered.
                if (fi.LastWriteTime >= DateTime.Now.AddDays(0 - EMSOldestDay))
                {
                    string basename = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);

                    DateTime ftw = fi.LastWriteTime;
                    // The history key is CF_<id>_<yyyyMMddHHmmss>.xchk, built from the write time
                    // with each part zero padded. Rewriting the .env changes the key, so the file
                    // is sent again, while an unchanged file finds its record and is skipped.
                    basename = string.Format("CF_{0}_{1}{2}{3}{4}{5}{6}", basename, ftw.Year.ToString().PadLeft(4, '0'), ftw.Month.ToString().PadLeft(2, '0'), ftw.Day.ToString().PadLeft(2, '0'), ftw.Hour.ToString().PadLeft(2, '0'), ftw.Minute.ToString().PadLeft(2, '0'), ftw.Second.ToString().PadLeft(2, '0')) + ".xchk";

                    if (!File.Exists(RecentHistoryDir.FullName + "\\" + basename))
                    {
                        string tobase = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                        SentFileIds.Add(tobase);
                        // RawSentFileids keeps only the ids from this pass, and the send loop
                        // checks it to decide which ids go into UniqueFileIds.
                        RawSentFileids.Add(tobase);
                        OldRecentHistoryFiles.Add(basename);
                        // The check comes after the add, so at least one id is taken even when
                        // MaxToSend is 0 or negative. With MaxToSend 0, the first eligible file
                        // makes the count 1 and the loop stops.
                        if (SentFileIds.Count >= MaxToSend)
                        {
                            break;
                        }
                    }
                }
            }
            //------------------------------
            //PPG Paint Manager
            //------------------------------
            if (string.Compare(emstype, "PPG PaintManager", true) == 0)
            {
                foreach (FileInfo fi in EMSDirectory.GetFiles("*.*"))
                {
                    // Files written within the last 60 seconds are left for a later run, as are
                    // files older than the EMSOldestDay window.
                    if ((fi.LastWriteTime >= DateTime.Now.AddDays(0 - EMSOldestDay)) && (fi.LastWriteTime < DateTime.Now.AddSeconds(-60)))
                    {
                        try
                        {
                            string fileHash = null;
                            XmlDocument x = new XmlDocument();

                            x.Load(fi.FullName);
                            // TransactionID is blanked and TransactionDate is set to a fixed value
                            // before hashing, so two exports that differ only in those fields get
                            // the same hash and count as already sent.
                            XmlNode n = x.SelectSingleNode("/PPG/Header/Transaction/TransactionID");
                            n.InnerText = "";
                            n = x.SelectSingleNode("/PPG/Header/Transaction/TransactionDate");
                            n.InnerText = "1970-12-28T10:10:00";
                            StringBuilder sb = new StringBuilder();
                            using (var stringWriter = new StringWriter(sb))
                            {
                                x.Save(stringWriter);                                
                            }
                            using (MD5 md5Hash = MD5.Create())
                            {
                                // The hash is the MD5 of the UTF-16 text of the re-serialized XML,
                                // written as 32 uppercase hex digits with the dashes removed.
                                fileHash = BitConverter.ToString(md5Hash.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sb.ToString()))).Replace("-", "");
                            }
                            string basename = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);

                            DateTime ftw = fi.LastWriteTime;
                            // The key is CF_<id>_<hash>.xchk, so a change in content, not a change
                            // in timestamp, makes the file count as new.
                            basename = string.Format("CF_{0}_{1}.xchk", basename, fileHash);

                            if (!File.Exists(RecentHistoryDir.FullName + "\\" + basename))
                            {
                                string tobase = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                                // An id already picked, by the .env pass or by an earlier file
                                // with the same base name, keeps its first history key.
                                if (!SentFileIds.Contains(tobase))
                                {
                                    SentFileIds.Add(tobase);
                                    OldRecentHistoryFiles.Add(basename);
                                }
                            }
                            else
                            {
                                //clean out different ones - User Operator error.
                                foreach (FileInfo existing in RecentHistoryDir.GetFiles(string.Format("CF_{0}_*", fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length))))
                                {
                                    // Every other CF_<id>_ record is deleted, leaving only the
                                    // record for the current content. If the file later goes back
                                    // to an earlier content, that content has no record and is
                                    // sent again.
                                    if (string.Compare(existing.Name, basename, true) != 0)
                                    {
                                        existing.Delete();
                                    }
                                }
                            }
                        }
                        catch(System.IO.IOException)
                        {

                        }
                        catch (XmlException)
                        {
                        }
                        catch (NullReferenceException)
                        {
                        }
                    }
                }
            }
            //------------------------------
            //SummitCRS
            //------------------------------
            string[] fiveOhFiveTypes = { "Akzo Color Manager", "SummitCRS", "BASF SmartTrak", "CCC One", "CCC One Data Interface Export" ,"MixLogic"};
            // emstype is matched case-insensitively against the list. On a match, every file
            // inside the window is keyed by the MD5 of its raw bytes.
            for (int i = 0; i < fiveOhFiveTypes.Length; i++)
            {
                if (string.Compare(emstype, fiveOhFiveTypes[i], true) == 0)
                {
                    foreach (FileInfo fi in EMSDirectory.GetFiles("*.*"))
                    {
                        if ( (fi.LastWriteTime >= DateTime.Now.AddDays(0-EMSOldestDay)))
                        {
                            try
                            {
                                string fileHash = null;
                                // FileShare.None makes the open throw IOException while another
                                // process has the file open; that file is then skipped this run.
                                using (FileStream ms = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read, FileShare.None))
                                {
                                    using (MD5 md5Hash = MD5.Create())
                                    {
                                        fileHash = BitConverter.ToString(md5Hash.ComputeHash(ms)).Replace("-", "");
                                    }
                                }
                                string basename = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);

                                DateTime ftw = fi.LastWriteTime;
                                basename = string.Format("CF_{0}_{1}.xchk", basename, fileHash);

                                if (!File.Exists(RecentHistoryDir.FullName + "\\" + basename))
                                {
                                    string tobase = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                                    // An id already picked keeps its first history key, and an id
                                    // with an .env file is left to the .env pass.
                                    if (!SentFileIds.Contains(tobase) && !EnvFileIds.Contains(tobase))
                                    {
                                        SentFileIds.Add(tobase);
                                        OldRecentHistoryFiles.Add(basename);
                                    }
                                }
                            }
                            catch (System.IO.IOException)
                            {
                            }
                        }
                    }
                }
            }
            //------------------------------
            //COPY OLD COLOR FORMULAS
            //NEW COLOR FORMULAS 
            //TO A WORKING DIRECTORY
            //------------------------------
            foreach (string sentId in SentFileIds)
            {
                // Every EMS file whose name begins with the id is copied into the working folder,
                // whatever its extension except .lck, overwriting any older copy.
                foreach (FileInfo towork in EMSDirectory.GetFiles(string.Format("{0}*", sentId)))
                {
                    if (string.Compare(towork.Extension, ".lck", true) != 0)
                    {
                        towork.CopyTo(WorkingDir.FullName + "\\" + towork.Name, true);
                    }
                }
            }
            //------------------------------------
            //SEND THE NEW FILES
            //------------------------------------
            Xceed.Zip.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            // An indexed loop, so each id is paired with its history file name from the parallel
            // list.
            for (int idx = 0; idx < SentFileIds.Count; idx++)
            {
                string sentId = SentFileIds[idx];
                string oldHistoryFileName = OldRecentHistoryFiles[idx];
                if (ss != null)
                {
                    ss(string.Format(sentId));
                }
                List<string> toProcess = new List<string>();
                foreach (FileInfo sendFile in WorkingDir.GetFiles(string.Format("{0}*", sentId)))
                {
                    // Zero-length files are left out of the zip. They stay in the working folder
                    // until the next run's cleanup deletes them.
                    if (sendFile.Length != 0)
                    {
                        toProcess.Add(sendFile.FullName);
                    }
                }
                //-----COMPRESS THE ZIP FILE--------
                FileInfo zippedInfo = null;
                string zipFileName = string.Empty;
                try
                {
                    // The zip name is Z plus a GUID without dashes. Because it does not start with
                    // CF_, the next run's cleanup removes it if it is left behind.
                    zipFileName = WorkingDir.FullName + "\\Z" + System.Guid.NewGuid().ToString().Replace("-", "") + ".zip";

                    QuickZip.Zip(zipFileName, true, true, false, toProcess.ToArray());

                    zippedInfo = new FileInfo(zipFileName);

                    // If the zip is not visible yet, the code waits 2 seconds and checks once more
                    // before failing.
                    if (!zippedInfo.Exists)
                    {
                        Thread.Sleep(2000);
                        zippedInfo.Refresh();
                        if (!zippedInfo.Exists)
                        {
                            throw new Exception(string.Format((string)(trx)"{0} - could not be created.", zippedInfo.FullName));
                        }
                    }
                }
                catch (Exception ex1)
                {
                    //-----TRY TO UNLOCK THE ORIGINAL FILES BEFORE EXITING--------
                    foreach (string lckf in Locked)
                    {
                        // On failure, every lock this run took is released so other stations can
                        // pick those files. Ids sent earlier in this run already have their
                        // history records; the rest are picked again on a later run.
                        File.Delete(lckf);
                    }
                    Exception ex2 = new Exception(string.Format((string)(trx)"Error Creating Zip File - {0}", string.Join(",", toProcess.ToArray())), ex1);
                    throw ex2;
                }
                //-----OPEN A CONNECTION TO SEND THE DATA--------
                using (TcpClient SenderClient = new TcpClient())
                {
                    SenderClient.Connect(EMSReceiverServerAddress, EMSReceiverPort);
                    // The header is ASCII: the account, a backslash, the emstype, a tab, the zip
                    // size in bytes and a newline. Account 1001, emstype X and a 5000-byte zip
                    // give 1001\X, a tab, 5000 and a newline.
                    Byte[] Transmission = Encoding.ASCII.GetBytes(string.Format("{0}\\{1}\t{2}\n", accountnumber, emstype, zippedInfo.Length));
                    SenderClient.GetStream().Write(Transmission, 0, Transmission.Length);
                    using (System.IO.FileStream ds = new FileStream(zipFileName, FileMode.Open, FileAccess.Read))
                    {
                        while (true)
                        {
                            // The zip body follows the header on the same stream, read through the
                            // shared buffer in pieces of up to 1 MiB.
                            long count = ds.Read(ToSend, 0, 1024 * 1024);
                            SenderClient.GetStream().Write(ToSend, 0, (int)count);
                            if (count < Transmission.Length)
                            {
                                break;
                            }
                        }
                    }
                }
                // After the send, the zip and the working copies are deleted, with the read-only
                // flag cleared first so Delete succeeds.
                zippedInfo.Attributes = FileAttributes.Normal;
                zippedInfo.Refresh();
                zippedInfo.Delete();
                foreach (string outfile in toProcess)
                {
                    FileInfo outFileInfo = new FileInfo(outfile);
                    outFileInfo.Attributes = FileAttributes.Normal;
                    outFileInfo.Refresh();
                    File.Delete(outfile);
                }
                // The history record is written only after the send completes. It holds just the
                // send time; its existence is what the pick passes test.
                using (StreamWriter sw = new StreamWriter(RecentHistoryDir.FullName + "\\" + oldHistoryFileName, false))
                {
                    sw.WriteLine(DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                }
                //---------ALERT CONTROLLER
                if (RawSentFileids.Contains(sentId))
                {
                    UniqueFileIds.Add(sentId);
                }
            }
            //------------------------------------
            //RELEASE THE LOCK FILES
            //------------------------------------
            foreach (string LockFileName in Locked)
            {
                // Locks are released only after every id has been sent, so other stations keep
                // skipping these files for the whole run.
                if (File.Exists(LockFileName))
                {
                    File.Delete(LockFileName);
                }
            }
            countProcessed = SentFileIds.Count;
        }
    }
}

/*
 * Brings the SQLite database in SLDatabaseFolder up to the SLv28 file layout at start-up, then
 * passes its path to SQLiteServerLayer.SetupHandlers. A static lock and a global named mutex allow
 * one run at a time, and a process that finds the mutex name already created ends itself. When
 * SLv28.db is missing, the newest older SLv file is backed up, copied to the next version's name,
 * deleted and altered by the matching UpgradeTo method, one version per pass, until SLv28.db
 * exists. If no older file exists, a template is copied in instead, and a final schema check adds
 * two purchase-order line columns when they are absent. The fileInfos and funcs lists are parallel
 * by index; each UpgradeTo method opens its own connection to the file it is handed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using SQLite;

namespace InventoryData
{
    /// <summary>
    /// Holds only static members; the one piece of shared state is LockObject, and each upgrade
    /// method works on the file path it is given.
    /// </summary>
    public class InitSupplyLogicDatabase
    {
        /// <summary>
        /// Calls from threads of this process are serialized here first; without the lock a second
        /// in-process call would create the same mutex name, see mutexCreated false and end the
        /// whole process.
        /// </summary>
        private static object LockObject = new object();
        /// <summary>
        /// MutexName goes into the mutex name, EmptyDatabaseFilePath is the template used when no
        /// versioned file exists, and SLDatabaseFolder holds the SLv files and their backups. The
        /// method returns only after SetupHandlers has run, or not at all when another process
        /// already created the mutex name.
        /// </summary>
        public static void UpgradeAndInit(string MutexName, string EmptyDatabaseFilePath, string SLDatabaseFolder)
        {
            lock (LockObject)
            {
                // For example, a MutexName of Inv gives Global\MLInv; on Windows the Global\
                // prefix puts the name in the machine-wide namespace, so processes in other
                // sessions see the same mutex.
                string mutexpath = String.Format(@"Global\ML{0}", MutexName);
                bool mutexCreated = false;
                // initiallyOwned true takes ownership only when this call creates the mutex, and
                // mutexCreated reports which case happened; the using block closes the handle on
                // every way out, including exceptions from the migration.
                using (Mutex mutex = new Mutex(true, mutexpath, out mutexCreated))
                {
                    // Only the creator reaches the file work below, and it owns the mutex from
                    // construction until ReleaseMutex at the end.
                    if (mutexCreated)
                    {
                        // Grant everyone full access to the mutex so that any other copy of this app
                        // finds it already taken and exits.
                        MutexAccessRule mar = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
                        MutexSecurity ms = new MutexSecurity();
                        ms.AddAccessRule(mar);
                        // Mono has no mutex ACLs (its named mutexes are process-local anyway).
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                            mutex.SetAccessControl(ms);
                    }
                    else
                    {
                        // The name already existed, so the handle is closed and the process ends
                        // with exit code -3; no file in the folder is touched and the return after
                        // Exit is never reached.
                        mutex.Close();
                        // Exit.
                        Environment.Exit(-3);
                        return;
                    }

                    // Make sure main directory exists
                    DirectoryInfo diSupplyLogicFolder = new DirectoryInfo(SLDatabaseFolder);
                    // DirectoryInfo.Create also builds any missing parent folders of the path.
                    if (diSupplyLogicFolder.Exists == false)
                        diSupplyLogicFolder.Create();

                    // At this time, since we are rushing perfection, we will ALWAYS make certain a copy of our database exists.
                    DateTime dt = DateTime.Now;

                    // Files and Directories
                    FileInfo fiSLDatabase = new FileInfo(diSupplyLogicFolder.FullName + "\\SLv28.db");

                    // Delete all zero length databases
                    List<FileInfo> fileInfos = new List<FileInfo>();
                    // Order is the contract: index 0 is the current SLv28.db and each higher index
                    // is one version older, down to SLv11 at index 17. The loop below scans from
                    // index 1 upward, so it always picks the newest old file that exists.
                    fileInfos.AddRange(new FileInfo[]{
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv28.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv27.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv26.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv25.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv24.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv23.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv22.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv21.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv20.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv19.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv18.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv17.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv16.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv15.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv14.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv13.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv12.db"),
                            new FileInfo(diSupplyLogicFolder.FullName + "\\SLv11.db"),
                        });
                    // Parallel to fileInfos: funcs[n] alters a copy placed at fileInfos[n] into
                    // that version. For example, funcs[0] is UpgradeTo28 for SLv28.db and
                    // funcs[16] is UpgradeTo12 for SLv12.db. The list is one entry shorter because
                    // SLv11 is never a target. A new version needs a new file at the front of
                    // fileInfos and a new function at the front of funcs.
                    List<UpgradeFunc> funcs = new List<UpgradeFunc>();
                    funcs.AddRange(new UpgradeFunc[] {
                            UpgradeTo28,
                            UpgradeTo27,
                            UpgradeTo26,
                            UpgradeTo25,
                            UpgradeTo24,
                            UpgradeTo23,
                            UpgradeTo22,
                            UpgradeTo21,
                            UpgradeTo20,
                            UpgradeTo19,
                            UpgradeTo18,
                            UpgradeTo17,
                            UpgradeTo16,
                            UpgradeTo15,
                            UpgradeTo14,
                            UpgradeTo13,
                            UpgradeTo12
                        });
                    // A zero-length file counts as absent. An empty SLv28.db is therefore removed
                    // and rebuilt from an older file or the template rather than opened.
                    foreach (FileInfo fileInfo in fileInfos)
                    {
                        if( fileInfo.Exists == true && fileInfo.Length == 0 )
                        {
                            fileInfo.Delete();
                            // FileInfo caches Exists; without Refresh every later Exists check on
                            // this entry would still report the deleted file.
                            fileInfo.Refresh();
                        }
                    }
                    // An existing SLv28.db is used as is: the upgrade chain and the purchase-order
                    // column check below run only when it was missing on entry.
                    if (fiSLDatabase.Exists == true)
                    {
                        SQLiteServerLayer.SetupHandlers(fiSLDatabase.FullName);
                    }
                    else
                    {
                        // Each pass upgrades by exactly one version and then breaks out of the for
                        // loop. The do-while repeats until a pass finds no existing file at index
                        // 1 or higher.
                        bool LoopDone;
                        do
                        {
                            LoopDone = false;
                            // Starts at 1 because index 0 is the target and is absent on entry.
                            // Once a pass creates index 0, all older files are gone, so the next
                            // pass finds nothing and LoopDone stays false.
                            for (int i = 1; i < fileInfos.Count; i++)
                            {
                                if (fileInfos[i].Exists == true)
                                {
                                    // Every file older than the one about to be upgraded is copied
                                    // to a .delete.db backup and removed, so only one version
                                    // chain survives; on later passes none remain.
                                    for (int j = i+1; j < fileInfos.Count; j++)
                                    {
                                        if (fileInfos[j].Exists == true)
                                        {
                                            // The backup name is the file name without its
                                            // extension, then the run's timestamp: year, then
                                            // month, day, hour, minute and second each padded to
                                            // two digits. For example, SLv19.db becomes
                                            // SLv19.yyyyMMddHHmmss.delete.db in the same folder.
                                            // dt is read once, so every backup of this run shares
                                            // one stamp.
                                            fileInfos[j].CopyTo(String.Format(@"{0}\{1}.{2}{3}{4}{5}{6}{7}.delete.db", diSupplyLogicFolder.FullName, fileInfos[j].Name.Replace(fileInfos[j].Extension, ""), dt.Year, dt.Month.ToString().PadLeft(2, '0'), dt.Day.ToString().PadLeft(2, '0'), dt.Hour.ToString().PadLeft(2, '0'), dt.Minute.ToString().PadLeft(2, '0'), dt.Second.ToString().PadLeft(2, '0')));
                                            fileInfos[j].Delete();
                                            Thread.Sleep(250);
                                        }
                                    }
                                    LoopDone = true;
                                    //Backup previous version
                                    fileInfos[i].CopyTo(String.Format(@"{0}\{1}.{2}{3}{4}{5}{6}{7}.db", diSupplyLogicFolder.FullName, fileInfos[i].Name.Replace(fileInfos[i].Extension, ""), dt.Year, dt.Month.ToString().PadLeft(2, '0'), dt.Day.ToString().PadLeft(2, '0'), dt.Hour.ToString().PadLeft(2, '0'), dt.Minute.ToString().PadLeft(2, '0'), dt.Second.ToString().PadLeft(2, '0')));
                                    // Copies to the next version's name without overwrite. The
                                    // target is known absent: for i of 1 it is SLv28.db, missing
                                    // on entry, and for larger i it is the entry this pass just
                                    // found missing.
                                    fileInfos[i].CopyTo(fileInfos[i - 1].FullName);
                                    Thread.Sleep(250);
                                    // If the old file can't be deleted, the new copy at i-1 is
                                    // deleted too (its own failure is ignored) and the error
                                    // propagates. The old file and its timestamped backup stay, so
                                    // the next start finds the same file again.
                                    try
                                    {
                                        fileInfos[i].Delete();
                                        Thread.Sleep(250);
                                    }
                                    catch (Exception ex )
                                    {
                                        try
                                        {
                                            fileInfos[i - 1].Delete();
                                        }
                                        catch
                                        {
                                        }
                                        throw ex;
                                    }
                                    // Runs the upgrade for the version just created. For example,
                                    // with only SLv25.db present, i is 3: the copy lands at
                                    // SLv26.db and funcs[2], UpgradeTo26, alters it. The next two
                                    // passes then produce SLv27.db and SLv28.db the same way.
                                    funcs[i-1].Invoke(fileInfos[i - 1]);
                                    // Files were created and deleted behind every cached FileInfo,
                                    // and the next pass decides purely on Exists, so all entries
                                    // are refreshed.
                                    for (int k = 0; k < fileInfos.Count; k++)
                                    {
                                        fileInfos[k].Refresh();
                                    }
                                    break;
                                }
                            }
                        } while (LoopDone);
                        // fiSLDatabase is a separate FileInfo from fileInfos[0], so it needs its
                        // own Refresh to see a file the loop created.
                        fiSLDatabase.Refresh();
                        // Still missing means no SLv11 to SLv27 file existed, so the template
                        // takes its place. When the template path doesn't exist either, nothing is
                        // copied here.
                        if(fiSLDatabase.Exists == false )
                        {
                            FileInfo fiEmpty = new FileInfo(EmptyDatabaseFilePath);
                            if (fiEmpty.Exists == true)
                            {
                                fiEmpty.CopyTo(fiSLDatabase.FullName);
                                fiSLDatabase.Refresh();
                                // Clears the read-only attribute so the database can be written
                                // whatever attributes the copy got from the template; the Refresh
                                // before it loads the new file's state.
                                fiSLDatabase.IsReadOnly = false;
                                fiSLDatabase.Refresh();
                            }
                        }
                        using (SQLiteConnection conn = new SQLiteConnection(fiSLDatabase.FullName))
                        {
                            //New Vendor Facing DB Layout Changes
                            bool Function_Call_required = false;
                            // Looks for fPartNumber anywhere in the stored CREATE text of
                            // tblPurchaseOrderLineItem; SQLite's LIKE ignores ASCII case. No
                            // matching row means the column is missing.
                            using (SQLiteCommand scmd = new SQLiteCommand(conn, "select * from sqlite_master where tbl_name = 'tblPurchaseOrderLineItem' and type='table' and sql like '%fPartNumber%'"))
                            {
                                List<List<string>> results = scmd.ExecuteQuery();
                                if (results.Count == 0)
                                {
                                    Function_Call_required = true;
                                }
                            }

                            if (Function_Call_required)
                            {
                                // These are the two columns UpgradeTo12 adds. Both are added
                                // together, keyed only on fPartNumber, so a table that has
                                // fPartNumber but lacks fDescription is left as it is.
                                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrderLineItem add fPartNumber nvarchar(50) collate nocase"))
                                {
                                    scmd.ExecuteNonQuery();
                                }
                                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrderLineItem add fDescription nvarchar(150) collate nocase"))
                                {
                                    scmd.ExecuteNonQuery();
                                }
                            }
                        }
                        // Runs only after the connection above is disposed, so the schema changes
                        // are done before the handlers see the file.
                        SQLiteServerLayer.SetupHandlers(fiSLDatabase.FullName);
                    }
                    // Released before closing: Mono keeps an unreleased named mutex, and the
                    // program's start calls this twice.
                    mutex.ReleaseMutex();
                }
            }
        }
        /// <summary>
        /// Each upgrade receives the freshly copied file under its new version name.
        /// </summary>
        private delegate void UpgradeFunc(FileInfo fiNewDB);
        /// <summary>
        /// This method and UpgradeTo13 through UpgradeTo21 run their statements without checks, so
        /// each expects a database exactly one version older. SQLite rejects adding a column or
        /// creating a table that already exists, and that exception propagates out of
        /// UpgradeAndInit.
        /// </summary>
        private static void UpgradeTo12(FileInfo fiV12)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV12.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrderLineItem add fPartNumber nvarchar(50) collate nocase"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrderLineItem add fDescription nvarchar(150) collate nocase"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Creates the alternate barcode table with indexes on barcode, row id and product id; a
        /// second run against the same file would fail on the CREATE.
        /// </summary>
        private static void UpgradeTo13(FileInfo fiV13)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV13.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"Create Table tblProductAlternateBarcode (
ProductAlternateBarcodeId  INTEGER PRIMARY KEY,
fkProductId integer,
fBarcode nvarchar(50) collate nocase,
fPartNumber nvarchar(50) collate nocase,
fDescription nvarchar(100) collate nocase,
fQuantityRepresented numeric
)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"Create Index idxtblProductAlternateBarcode_fBarcode On tblProductAlternateBarcode (fBarcode ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"Create Index idxtblProductAlternateBarcode_ProductAlternateBarcodeId On tblProductAlternateBarcode (ProductAlternateBarcodeId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"Create Index idxtblProductAlternateBarcode_fkProductId On tblProductAlternateBarcode (fkProductId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Adds four EDI text columns with no default, so existing purchase orders read NULL in
        /// them.
        /// </summary>
        private static void UpgradeTo14(FileInfo fiV14)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV14.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrder add fEDIPayloadID nvarchar(50) collate nocase"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrder add fEDIOrderID nvarchar(50) collate nocase"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrder add fEDIMessage nvarchar(250) collate nocase"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblPurchaseOrder add fEDIWebOrderId nvarchar(50) collate nocase"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Creates a folder table whose parent id points at another folder row, plus a link table
        /// between folders and products; no indexes are created for either.
        /// </summary>
        private static void UpgradeTo15(FileInfo fiV15)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV15.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE tblProductCategoryFolder (
	ProductCategoryFolderId INTEGER PRIMARY KEY,
	fkParentProductCategoryFolderId INTEGER,
	fFolderName nvarchar(50) collate nocase)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE tblProductCategoryFolderProduct(
	ProductCategoryFolderProductId INTEGER PRIMARY KEY,
	fkProductCategoryFolderId integer,
	fkProductId integer)"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Each column has DEFAULT 0, so existing inventory rows read 0 instead of NULL.
        /// </summary>
        private static void UpgradeTo16(FileInfo fiV16)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV16.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblInventoryItem add	fSuggestedQuantityReorderPoint numeric(10,2) default 0"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblInventoryItem add	fSuggestedMaxQuantityOnHand numeric(10,2) default 0"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblInventoryItem add	fUserLocked integer default 0"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// The default gives existing folder rows an empty folder type instead of NULL.
        /// </summary>
        private static void UpgradeTo17(FileInfo fiV17)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV17.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblProductCategoryFolder add	fFolderType nvarchar(50) collate nocase default ''"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Both columns default to 0 for existing inventory rows.
        /// </summary>
        private static void UpgradeTo18(FileInfo fiV18)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV18.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblInventoryItem add	fCaseQuantity numeric default 0"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblInventoryItem add	fMinMaxLockedByVendor integer default 0"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        private static void UpgradeTo19(FileInfo fiV19)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV19.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, "alter table tblInventoryItem add	fMinPurchaseQtyLockedByVendor integer default 0"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Adds shipper and tracking text columns to both the order and the order line tables, each
        /// with an empty-string default.
        /// </summary>
        private static void UpgradeTo20(FileInfo fiV20)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV20.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblPurchaseOrderLineItem add fShipper nvarchar(50) collate nocase default ''"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblPurchaseOrderLineItem add fShipperTrackingNumber nvarchar(50) collate nocase default ''"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblPurchaseOrder add fShipper nvarchar(50) collate nocase default ''"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblPurchaseOrder add fShipperTrackingNumber nvarchar(50) collate nocase default ''"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Creates the option text table only; there are no indexes and no check for an existing
        /// table.
        /// </summary>
        private static void UpgradeTo21(FileInfo fiV21)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV21.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"Create Table tblOptionText (
OptionTextId  INTEGER PRIMARY KEY,
fOptionType nvarchar(50) collate nocase,
fOptionText nvarchar(50) collate nocase,
fSortOrder integer,
fkCompanyId integer
)"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// From here on each column add is guarded by CheckIfColumnExists, so a file that already
        /// has some of the columns gets only the missing ones. Each check opens a second connection
        /// to the same file while conn is still open.
        /// </summary>
        private static void UpgradeTo22(FileInfo fiV22)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV22.FullName))
            {
                if (CheckIfColumnExists("tblInventoryItem", "fVendorSystemPart", fiV22) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fVendorSystemPart INTEGER DEFAULT (0)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
                if (CheckIfColumnExists("tblInventoryItem", "fUserLockVisible", fiV22) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fUserLockVisible INTEGER DEFAULT (0)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
                // fDispensingQuantity defaults to 1, unlike the other columns here, so existing
                // rows read 1.
                if (CheckIfColumnExists("tblInventoryItem", "fDispensingQuantity", fiV22) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fDispensingQuantity NUMERIC DEFAULT (1)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
                if (CheckIfColumnExists("tblInventoryItem", "fDispensingUnitOfMeasure", fiV22) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fDispensingUnitOfMeasure NVARCHAR (50)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// Adds one guarded integer column to tblJob, defaulting to 0.
        /// </summary>
        private static void UpgradeTo23(FileInfo fiV23)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV23.FullName))
            {
                if (CheckIfColumnExists("tblJob", "fLorretorId", fiV23) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblJob add fLorretorId INTEGER DEFAULT (0)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// Adds one guarded, case-insensitive text column to tblInventoryItem.
        /// </summary>
        private static void UpgradeTo24(FileInfo fiV24)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV24.FullName))
            {
                if (CheckIfColumnExists("tblInventoryItem", "fBarcode", fiV24) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fBarcode NVARCHAR (50) collate nocase"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// After a guarded column add, rebuilds tblInventoryItem: rows are copied to a scratch
        /// table, the table is dropped and recreated from the text below, rows are copied back by
        /// name, the scratch table is dropped, and the indexes are rebuilt.
        /// </summary>
        private static void UpgradeTo25(FileInfo fiV25)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV25.FullName))
            {
                if (CheckIfColumnExists("tblProductAlternateBarcode", "fkInventoryItemId", fiV25) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblProductAlternateBarcode add fkInventoryItemId INTEGER DEFAULT (0)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"PRAGMA foreign_keys = 0"))
                {
                    scmd.ExecuteNonQuery();
                }
                // CREATE TABLE AS SELECT copies rows and column names but no keys, defaults or
                // indexes, so the scratch table only holds data. The INSERT below names every
                // column, so the old table must already have all of them, including those that
                // UpgradeTo16 through UpgradeTo24 added.
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE sqlitestudio_temp_table AS SELECT * FROM tblInventoryItem"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"DROP TABLE tblInventoryItem"))
                {
                    scmd.ExecuteNonQuery();
                }
                // Column types, defaults and collations now come only from this text, not from the
                // old table, and a column not listed here is not carried over. InventoryItemId
                // INTEGER PRIMARY KEY aliases the rowid, so the copied ids keep their values.
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE tblInventoryItem (
InventoryItemId INTEGER PRIMARY KEY,
fkCompanyId INTEGER,
fkProductId INTEGER,
fkDefaultVendorId INTEGER,
fkInventoryItemStatusId INTEGER,
fMyCost NUMERIC,
fMyPrice NUMERIC,
fCostCalculationMethod NVARCHAR (50) COLLATE nocase,
fPriceCalculationMethod NVARCHAR (50) COLLATE nocase,
fQuantityOnHand NUMERIC,
fMinimumQuantityReorderPoint NUMERIC,
fMaximumQuantityOnHandAllowed NUMERIC,
fAverageCost NUMERIC,
fReferenceCost NUMERIC,
fReferencePrice NUMERIC,
fMinimumPurchaseQuantity NUMERIC,
fPurchaseUnitOfMeasure NVARCHAR (50) COLLATE nocase,
fMinimumSellQuantity NUMERIC,
fSellUnitOfMeasure NVARCHAR (50) COLLATE nocase,
fNumberOfSellUnitsPerPurchaseUnit NUMERIC,
fTaxOnSell INTEGER,
fTaxOnBuy INTEGER,
fDeleted INTEGER,
fSuggestedQuantityReorderPoint NUMERIC,
fSuggestedMaxQuantityOnHand NUMERIC,
fUserLocked INTEGER,
fCaseQuantity NUMERIC,
fMinMaxLockedByVendor INTEGER,
fMinPurchaseQtyLockedByVendor INTEGER,
fVendorSystemPart INTEGER DEFAULT (0),
fUserLockVisible INTEGER DEFAULT (0),
fDispensingQuantity NUMERIC DEFAULT (1),
fDispensingUnitOfMeasure NVARCHAR (50),
fBarcode NVARCHAR (50) COLLATE nocase
)"))
                {
                    scmd.ExecuteNonQuery();
                }
                // Columns are named on both sides, so the copy doesn't depend on column order in
                // the scratch table.
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"INSERT INTO tblInventoryItem (
InventoryItemId,
fkCompanyId,
fkProductId,
fkDefaultVendorId,
fkInventoryItemStatusId,
fMyCost,
fMyPrice,
fCostCalculationMethod,
fPriceCalculationMethod,
fQuantityOnHand,
fMinimumQuantityReorderPoint,
fMaximumQuantityOnHandAllowed,
fAverageCost,
fReferenceCost,
fReferencePrice,
fMinimumPurchaseQuantity,
fPurchaseUnitOfMeasure,
fMinimumSellQuantity,
fSellUnitOfMeasure,
fNumberOfSellUnitsPerPurchaseUnit,
fTaxOnSell,
fTaxOnBuy,
fDeleted,
fSuggestedQuantityReorderPoint,
fSuggestedMaxQuantityOnHand,
fUserLocked,
fCaseQuantity,
fMinMaxLockedByVendor,
fMinPurchaseQtyLockedByVendor,
fVendorSystemPart,
fUserLockVisible,
fDispensingQuantity,
fDispensingUnitOfMeasure,
fBarcode
)
SELECT InventoryItemId,
fkCompanyId,
fkProductId,
fkDefaultVendorId,
fkInventoryItemStatusId,
fMyCost,
fMyPrice,
fCostCalculationMethod,
fPriceCalculationMethod,
fQuantityOnHand,
fMinimumQuantityReorderPoint,
fMaximumQuantityOnHandAllowed,
fAverageCost,
fReferenceCost,
fReferencePrice,
fMinimumPurchaseQuantity,
fPurchaseUnitOfMeasure,
fMinimumSellQuantity,
fSellUnitOfMeasure,
fNumberOfSellUnitsPerPurchaseUnit,
fTaxOnSell,
fTaxOnBuy,
fDeleted,
fSuggestedQuantityReorderPoint,
fSuggestedMaxQuantityOnHand,
fUserLocked,
fCaseQuantity,
fMinMaxLockedByVendor,
fMinPurchaseQtyLockedByVendor,
fVendorSystemPart,
fUserLockVisible,
fDispensingQuantity,
fDispensingUnitOfMeasure,
fBarcode
FROM sqlitestudio_temp_table"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"DROP TABLE sqlitestudio_temp_table"))
                {
                    scmd.ExecuteNonQuery();
                }
                // Dropping the old table also dropped its indexes, so they are created again on
                // the new table.
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblInventoryItem_InventoryItemId ON tblInventoryItem (
InventoryItemId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblInventoryItem_fkCompanyId ON tblInventoryItem (
fkCompanyId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblInventoryItem_fkProductId ON tblInventoryItem (
fkProductId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblInventoryItem_fkDefaultVendorId ON tblInventoryItem (
fkDefaultVendorId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblInventoryItem_fkInventoryItemStatusId ON tblInventoryItem (
fkInventoryItemStatusId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                // Turns foreign key enforcement back on for this connection only.
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"PRAGMA foreign_keys = 1"))
                {
                    scmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// The three audit tables are created without checks. Only the three tblInventoryItem
        /// columns are looked up before they are added.
        /// </summary>
        private static void UpgradeTo26(FileInfo fiV26)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV26.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE tblAudit (
    AuditId         INTEGER PRIMARY KEY,
    fkCompanyId     INTEGER,
    fkEmployeeId    INTEGER,
    fkAuditStatusId INTEGER,
    fDateCreated    INTEGER,
    fDateClosed     INTEGER,
    fTotalOldQOH    NUMERIC,
    fTotalCountValue  NUMERIC,
    fTotalVariance  NUMERIC,
    fCompletedById    INTEGER,
    fUnPostById  INTEGER,
    fDateUnPost  INTEGER 
)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblAudit_AuditId ON tblAudit (AuditId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblAudit_fkEmployeeId ON tblAudit (fkEmployeeId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblAudit_fkAuditStatusId ON tblAudit (fkAuditStatusId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE tblAuditLineItem (
    AuditLineItemId   INTEGER PRIMARY KEY,
    fkAuditId         INTEGER,
    fkEmployeeId      INTEGER,
    fkInventoryItemId INTEGER,
    fQOH              NUMERIC,
    fCount            NUMERIC,
    fMyCost           NUMERIC,
    fQOHValue         NUMERIC,
    fCountValue       NUMERIC,
    fVariance         NUMERIC,
    fVarianceCost     NUMERIC,
    fDateTimeStamp    INTEGER,
    fSequence         INTEGER
)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblAuditLineItem_AuditLineItemId ON tblAuditLineItem (AuditLineItemId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE INDEX idxtblAuditLineItem_fkInventoryItemId ON tblAuditLineItem (fkInventoryItemId ASC)"))
                {
                    scmd.ExecuteNonQuery();
                }
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE tblAuditStatus (
    AuditStatusId           INTEGER       PRIMARY KEY,
    fkCreatedByAccountId    INTEGER,
    fAuditStatusDescription NVARCHAR (50) COLLATE nocase,
    fSequence               INTEGER
)"))
                {
                    scmd.ExecuteNonQuery();
                }
                if (CheckIfColumnExists("tblInventoryItem", "fModifiedById", fiV26) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fModifiedById INTEGER"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
                if (CheckIfColumnExists("tblInventoryItem", "fModifiedByAudit", fiV26) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fModifiedByAudit INTEGER DEFAULT (0)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
                if (CheckIfColumnExists("tblInventoryItem", "fDateModified", fiV26) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblInventoryItem add fDateModified INTEGER"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// The tracking table is created without a check; only the fManual column is guarded.
        /// </summary>
        private static void UpgradeTo27(FileInfo fiV27)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV27.FullName))
            {
                using (SQLiteCommand scmd = new SQLiteCommand(conn, @"CREATE TABLE tblInventoryTracking (
    ITrackingId        INTEGER  PRIMARY KEY,
    fkEmployeeId       INTEGER,
    fkInventoryItemId  INTEGER,
    fBeginQOH          NUMERIC,
    fEndQOH            NUMERIC,
    fChange            NUMERIC,
    fTransactionNumber NVARCHAR (50) COLLATE nocase,
    fDateTimeStamp     INTEGER
);"))
                {
                    scmd.ExecuteNonQuery();
                }
                if (CheckIfColumnExists("tblAuditLineItem", "fManual", fiV27) == false)
                {
                    using (SQLiteCommand scmd = new SQLiteCommand(conn, @"alter table tblAuditLineItem add fManual INTEGER DEFAULT (0)"))
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// BOOLEAN gets numeric affinity in SQLite, so the default is stored as integer 0 in
        /// existing rows of both tables.
        /// </summary>
        private static void UpgradeTo28(FileInfo fiV28)
        {
            using (SQLiteConnection conn = new SQLiteConnection(fiV28.FullName))
            {
                if ( CheckIfColumnExists( "tblInventoryItem", "fDispensingItem", fiV28 ) == false )
                {
                    using( SQLiteCommand scmd = new SQLiteCommand( conn, @"alter table tblInventoryItem add fDispensingItem BOOLEAN DEFAULT ((0))" ) )
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
                if ( CheckIfColumnExists( "tblAuditLineItem", "fDispensingItem", fiV28 ) == false )
                {
                    using( SQLiteCommand scmd = new SQLiteCommand( conn, @"alter table tblAuditLineItem add fDispensingItem BOOLEAN DEFAULT ((0))" ) )
                    {
                        scmd.ExecuteNonQuery();
                    }
                }
            }
        }
        private static bool CheckIfColumnExists(string tableName, string columnName, FileInfo db)
        {
            using (SQLiteConnection conn = new SQLiteConnection(db.FullName))
            {
                // The table name is put inside double quotes with embedded quotes doubled, so
                // my"tbl becomes "my""tbl" and can't end the identifier early.
                SQLiteCommand scmd = new SQLiteCommand(conn, string.Format("PRAGMA table_info(\"{0}\")", (tableName ?? "").Replace("\"", "\"\"")));
                List<List<string>> results = scmd.ExecuteQuery();
                foreach (List<string> row in results)
                {
                    // List.Contains compares every field of the row (cid, name, type, notnull,
                    // default, pk) with ordinal, case-sensitive equality, so callers must pass the
                    // column name in its declared casing.
                    if (row.Contains(columnName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

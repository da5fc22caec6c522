/*
 * Brings the per-user SQLite user database up to the newest schema, V12, once per process, then
 * points the data layer at it. UpgradeAndInit first claims a machine-wide named mutex so only one
 * instance per user name goes on, then deletes empty database files and scans the version list
 * from newest to oldest for the highest version present. That file is backed up, copied to the
 * next version's path and changed in place by the matching UpgradeToN method, and the loop repeats
 * one step at a time until V12 exists. With no versioned file at all, a template shipped beside
 * the executable is copied in instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using UserData;
using static UserData.Manager;
using ConfigurationSettings;
using Translation;

namespace MixLogic
{
  internal class InitMixLogicUserDatabase
  {
    /// <summary>
    /// Receives the file already copied from the previous version and changes its schema in place;
    /// it is given the destination path, never the source.
    /// </summary>
    private delegate void UpgradeFunc(FileInfo fiNewDB);

    /// <summary>
    /// Set before any work starts, so a later call returns at once even if the first call threw
    /// part way through.
    /// </summary>
    private static bool AlreadyUpgraded = false;
    private static object LockObject = new object();

    public static void UpgradeAndInit()
    {
      // The lock only guards the check-and-set of AlreadyUpgraded; the rest of the method runs
      // outside it.
      lock (LockObject)
      {
        if (AlreadyUpgraded)
          return;
        AlreadyUpgraded = true;
      }
      string[] args = Environment.GetCommandLineArgs();
      bool userSpecified = false;
      string userName = string.Empty;
      // Case-insensitive scan for -user whose value is the next argument; a trailing -user with
      // nothing after it is skipped and the scan goes on.
      for (int i = 0; i < args.Length; i++)
        if (string.Compare(args[i].Trim(), "-user", true) == 0)
        {
          if (args.Length > (i + 1))
          {
            userName = args[i + 1].Trim();
            userSpecified = true;
            break;
          }
        }
      // Without -user the assembly's GuidAttribute value names the mutex, so every run without the
      // switch shares one name.
      if (!userSpecified)
        userName = ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value.ToString();
      string mutexName = string.Format(@"Global\ML" + userName);
      bool createdNew = false;
      // initiallyOwned is true and createdNew reports whether this process made the mutex; the
      // handle is kept only for the duration of this using block.
      using (Mutex m = new Mutex(true, mutexName, out createdNew))
      {
        // Only the creator sets the access rule, granting the Everyone SID full control so
        // processes under other accounts can open the Global mutex.
        if (createdNew)
        {
          // Create a security setting that allows everyone
          // full control over this named mutex object

          // Create the net access rule for the allow everyone rule
          MutexAccessRule everyoneRule =
            new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                                MutexRights.FullControl,
                                AccessControlType.Allow);

          // Create the mutex security setting and set the access rule
          MutexSecurity mSec = new MutexSecurity();
          mSec.AddAccessRule(everyoneRule);

          // Assign the security setting to the mutex
          if (Environment.OSVersion.Platform == PlatformID.Win32NT) m.SetAccessControl(mSec); // not supported on Mono
        }
        else
        {
          // Another process already holds the name, so this one exits with code -3 before touching
          // any database file.
          m.Close();
          System.Environment.Exit(-3); //logic already running on this computer.
          return;
        }

        // Writes null to the business server network name settings file on every start that gets
        // past the mutex.
        ConfigurationSettings.FilesAndFolders.WriteSingleLine(ConfigurationSettings.FilesAndFolders.Settings_MixLogicBusinessServerNetworkNameFile, null);

        FileInfo fiThis = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
        DirectoryInfo diUserDatabaseFolder = new DirectoryInfo(ConfigurationSettings.FilesAndFolders.UserDatabaseFolder);
        if (!diUserDatabaseFolder.Exists)
          diUserDatabaseFolder.Create();
        // Taken once so every backup made in this run carries the same timestamp, even across
        // several upgrade steps.
        DateTime rightNow = DateTime.Now;


        FileInfo fiNewVersion = new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV12.db");

        #region -- Create list of database versions --
        // Ordered newest first: index 0 is V12 and index 11 is V1; the upgrade loop depends on
        // this order.
        List<FileInfo> fiVersions = new List<FileInfo>();
        fiVersions.AddRange(new FileInfo[]
                    {
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV12.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV11.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV10.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV9.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV8.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV7.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV6.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV5.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV4.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV3.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV2.db"),
                        new FileInfo(diUserDatabaseFolder.FullName + "\\MXUserDataV1.db"),
                    });

        // Aligned with fiVersions shifted by one: upgradeFuncs[i] produces fiVersions[i], so
        // upgrading from fiVersions[indx] calls upgradeFuncs[indx - 1]. Example: V9 is at index 3,
        // its copy goes to index 2 (V10) and upgradeFuncs[2] is UpgradeTo10. V1 has no function of
        // its own, so there is one fewer delegate than files.
        List<UpgradeFunc> upgradeFuncs = new List<UpgradeFunc>();
        upgradeFuncs.AddRange(new UpgradeFunc[]
                    {
                        new UpgradeFunc(UpgradeTo12),
                        new UpgradeFunc(UpgradeTo11),
                        new UpgradeFunc(UpgradeTo10),
                        new UpgradeFunc(UpgradeTo9),
                        new UpgradeFunc(UpgradeTo8),
                        new UpgradeFunc(UpgradeTo7),
                        new UpgradeFunc(UpgradeTo6),
                        new UpgradeFunc(UpgradeTo5),
                        new UpgradeFunc(UpgradeTo4),
                        new UpgradeFunc(UpgradeTo3),
                        new UpgradeFunc(UpgradeTo2),
                    });
        #endregion

        //delete any zero byte files in the list.
        foreach (FileInfo fiCheck in fiVersions)
        {
          // An empty file would otherwise count as an existing version; Refresh makes Exists
          // report the deletion for the checks below.
          if (fiCheck.Exists)
            if (fiCheck.Length == 0)
            {
              fiCheck.Delete();
              fiCheck.Refresh();
            }
        }

        // Already current, so no upgrade runs and the data layer is set up directly.
        if (fiNewVersion.Exists)
        {
          SQLiteServerLayer.SetupHandlers(fiNewVersion.FullName);
        }
        else
        {  //upgrade from the next highest version that exists.
          // Each pass performs one version step and sets completed; a pass that finds no file
          // below V12 leaves it false and ends the loop. Scanning starts at 1 because index 0 is
          // the target.
          bool completed = false;
          do
          {
            completed = false;
            for (int indx = 1; indx < fiVersions.Count; indx++)
            {
              // The first existing index is the highest version present; every index below it,
              // including 0, is known not to exist, so the copy to indx - 1 has a free path.
              if (fiVersions[indx].Exists)
              {
                // Versions older than the one being upgraded are copied to a name like
                // MXUserDataV3.<timestamp>.delete.db and removed. The timestamp is the year
                // followed by two-digit month, day, hour, minute and second, so month 3 becomes
                // 03.
                for (int delIndx = (indx + 1); delIndx < fiVersions.Count; delIndx++)
                {
                  if (fiVersions[delIndx].Exists)
                  {
                    fiVersions[delIndx].CopyTo(string.Format(@"{0}\{1}.{2}{3}{4}{5}{6}{7}.delete.db", diUserDatabaseFolder.FullName, fiVersions[delIndx].Name.Replace(fiVersions[delIndx].Extension, ""), rightNow.Year, rightNow.Month.ToString().PadLeft(2, '0'), rightNow.Day.ToString().PadLeft(2, '0'), rightNow.Hour.ToString().PadLeft(2, '0'), rightNow.Minute.ToString().PadLeft(2, '0'), rightNow.Second.ToString().PadLeft(2, '0')));
                    fiVersions[delIndx].Delete();
                    System.Threading.Thread.Sleep(250);
                  }
                }
                completed = true;
                // Backup of the source version, named for example MXUserDataV9.<timestamp>.db,
                // since Name.Replace strips the .db extension before the timestamp is added.
                fiVersions[indx].CopyTo(string.Format(@"{0}\{1}.{2}{3}{4}{5}{6}{7}.db", diUserDatabaseFolder.FullName, fiVersions[indx].Name.Replace(fiVersions[indx].Extension, ""), rightNow.Year, rightNow.Month.ToString().PadLeft(2, '0'), rightNow.Day.ToString().PadLeft(2, '0'), rightNow.Hour.ToString().PadLeft(2, '0'), rightNow.Minute.ToString().PadLeft(2, '0'), rightNow.Second.ToString().PadLeft(2, '0')));
                // The copy is taken to the next higher version's path before the upgrade runs; if
                // the upgrade fails, that copy is removed and the older file is kept.
                fiVersions[indx].CopyTo(fiVersions[indx - 1].FullName);
                System.Threading.Thread.Sleep(250);
                try
                {
                  // An exception escapes UpgradeAndInit, and because AlreadyUpgraded is already
                  // true, a later call in this process will not retry the upgrade.
                  upgradeFuncs[indx - 1](fiVersions[indx - 1]);
                }
                catch
                {
                  fiVersions[indx - 1].Delete();
                  throw;
                }
                // The source is removed only after a successful upgrade, leaving the new version
                // as the highest file for the next pass.
                fiVersions[indx].Delete();
                System.Threading.Thread.Sleep(250);
                // FileInfo caches Exists, so every entry is refreshed before the next pass scans
                // the list again.
                for (int delIndx = 0; delIndx < fiVersions.Count; delIndx++)
                  fiVersions[delIndx].Refresh();
                break;
              }
            }
          }
          while (completed);
          // At this point V12 exists unless no versioned file was found at all.
          fiNewVersion.Refresh();
          if (!fiNewVersion.Exists)
          {
            // Fresh-install path: a template MXUserData.db in the executable's folder is copied
            // straight to the V12 path without running any upgrade function.
            FileInfo fiFoundVersion = new FileInfo(fiThis.DirectoryName + "\\MXUserData.db");
            if (fiFoundVersion.Exists)
            {
              fiFoundVersion.CopyTo(fiNewVersion.FullName);
              fiNewVersion.Refresh();
              // Clears the read-only flag a copied file may carry so the database can be written;
              // the Refresh calls keep the cached attributes current.
              fiNewVersion.IsReadOnly = false;
              fiNewVersion.Refresh();
            }
            else
            {
              // With neither a versioned file nor the template there is nothing to open, so
              // startup stops here.
              throw new Exception((string)(trx)"Cannot find MXUserData.db");
            }
          }
          // Both branches end by pointing the data layer at the V12 file.
          SQLiteServerLayer.SetupHandlers(fiNewVersion.FullName);
        }
      }
    }

    /// <summary>
    /// Adds eight text columns to CustomColor, one ALTER TABLE per column since SQLite adds a
    /// single column per statement; default '' gives existing rows an empty string instead of NULL.
    /// </summary>
    private static void UpgradeTo2(FileInfo fiV2)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV2.FullName))
      {
        string[] fieldsToAdd = new string[] {"Make",
                              "Model",
                              "OEMCode_1",
                              "OEMCode_2",
                              "FormulaNumber",
                              "FormulaPrefix",
                              "FormulaSuffix",
                              "ApplicationLocation"};

        foreach (string str in fieldsToAdd)
        {
          using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, "alter table CustomColor add " + str + " nvarchar(50) collate nocase default ''"))
          {
            cmd.ExecuteNonQuery();
          }
        }
      }
    }

    /// <summary>
    /// Adds CustomColorApplication and ApplicationToColor, the latter linking CustomColorId to
    /// CustomColorApplicationId through plain integer columns with no declared foreign keys.
    /// </summary>
    private static void UpgradeTo3(FileInfo fiV3)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV3.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"Create Table CustomColorApplication (
CustomColorApplicationId  INTEGER PRIMARY KEY,
Make nvarchar(50) collate nocase,
Model nvarchar(50) collate nocase,
OEMCode nvarchar(50) collate nocase,
ColorDescription nvarchar(100) collate nocase,
StartYear integer,
EndYear integer,
Usage nvarchar(50) collate nocase,
ColorFamily nvarchar(50) collate nocase
)"))
        {
          cmd.ExecuteNonQuery();
        }

        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"CREATE TABLE ApplicationToColor(
	ApplicationToColorId INTEGER PRIMARY KEY,
	CustomColorId INTEGER,
	CustomColorApplicationId INTEGER
	)"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Adds comment and description tables tied to a custom color through CustomColorId, with a
    /// Sequence stored on each comment.
    /// </summary>
    private static void UpgradeTo4(FileInfo fiV4)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV4.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"Create Table CustomColorComment (
CustomColorCommentId  INTEGER PRIMARY KEY,
CustomColorId INTEGER,
Sequence INTEGER,
Comment nvarchar(100) collate nocase
)"))
        {
          cmd.ExecuteNonQuery();
        }

        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"CREATE TABLE CustomColorDescription (
	CustomColorDescriptionId INTEGER PRIMARY KEY,
	CustomColorId INTEGER,
	ColorDescription nvarchar(100) collate nocase
	)"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Adds VehicleInfo to the CustomColorApplication table created in the V3 step, so that step
    /// must have run first.
    /// </summary>
    private static void UpgradeTo5(FileInfo fiV5)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV5.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"alter table CustomColorApplication add VehicleInfo nvarchar(50) collate nocase default ''"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }

    private static void UpgradeTo6(FileInfo fiV6)
    {
      //Add Customer,  AlternateOEMCode, ApplicationLocation
      //copy old custom colors to new ColorCodeApplications.
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV6.FullName))
      {
        // The columns go in through the raw connection before the data layer is pointed at this
        // file to migrate rows.
        string[] fieldsToAdd = new string[] {"Customer",
                              "AlternateOEMCode",
                              "ApplicationLocation"};

        foreach (string str in fieldsToAdd)
        {
          using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, "alter table CustomColorApplication add " + str + " nvarchar(50) collate nocase default ''"))
          {
            cmd.ExecuteNonQuery();
          }
        }

        // Points the data layer at the V6 file so the Select and Insert calls below read and write
        // it rather than the final database.
        UserData.SQLiteServerLayer.SetupHandlers(fiV6.FullName);

        // Each existing custom color gets one application row built from its Make, Model,
        // OEMCode_1 and ColorDescription, plus one ApplicationToColor link using the returned id;
        // CustomColorId.Value throws if a row's id is null.
        foreach (UserData.Manager.CustomColor cc in UserData.Manager.CustomColor.Select(new UserData.Manager.CustomColor.SelectParams()))
        {
          int colorCodeApplicationId = CustomColorApplication.Insert(cc.Make, cc.Model, cc.OEMCode_1, cc.ColorDescription, 0, 0,
            string.Empty, string.Empty, string.Empty, null, null, null);
          ApplicationToColor.Insert(cc.CustomColorId.Value, colorCodeApplicationId);
        }
        // Closes the data-layer connections opened on the V6 file before the loop goes on to copy
        // or delete it.
        SQLiteServerLayer.CloseConnections();
      }
    }

    /// <summary>
    /// Adds CustomPaintSystem and CustomPaintSystemProduct, which share PaintSystemNumber as a text
    /// key rather than an integer id.
    /// </summary>
    private static void UpgradeTo7(FileInfo fiV7)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV7.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"Create Table CustomPaintSystem (
CustomPaintSystemId  INTEGER PRIMARY KEY,
PaintSystemNumber nvarchar(50) collate nocase,
PaintSystemShortDescription nvarchar(50) collate nocase,
PaintSystemDescription nvarchar(50) collate nocase
)"))
        {
          cmd.ExecuteNonQuery();
        }


        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"CREATE TABLE CustomPaintSystemProduct (
	CustomPaintSystemProductId INTEGER PRIMARY KEY,
	PaintSystemNumber nvarchar(50) collate nocase,
	ProductNumber nvarchar(50) collate nocase
	)"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Adds MixComment, whose rows hold a Sequence and text but no column referring to a mix.
    /// </summary>
    private static void UpgradeTo8(FileInfo fiV8)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV8.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"CREATE TABLE MixComment (
	MixCommentId INTEGER PRIMARY KEY,
	Sequence INTEGER,
	Comment nvarchar(100) collate nocase
)"))
        {
          cmd.ExecuteNonQuery();
        }


      }
    }

    /// <summary>
    /// Adds SuggestedQuantity, pairing a suggested and an actual numeric amount per product type
    /// with JobId and MixId integers.
    /// </summary>
    private static void UpgradeTo9(FileInfo fiV9)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV9.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"CREATE TABLE SuggestedQuantity (
	SuggestedQuantityId INTEGER PRIMARY KEY,
	ProductType nvarchar(50) collate nocase,
	QuantitySuggested numeric,
	ActualQuantity numeric,
	JobId Integer,
	MixId Integer)"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }

    private static void UpgradeTo10(FileInfo fiV10)
    {
      //Adds the label message table.
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV10.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"CREATE TABLE LabelMessage (
	LabelMessageId INTEGER PRIMARY KEY,
	Message nvarchar(200) collate nocase)"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Adds ProductRatioStatus and an IsDeleted column to both CustomColor and Ingredient; default
    /// 0 makes every existing row read 0.
    /// </summary>
    private static void UpgradeTo11(FileInfo fiV11)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV11.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"create table ProductRatioStatus (
	            ProductRatioStatusId INTEGER PRIMARY KEY,
	            ProductNumber nvarchar(50) collate nocase,
              ProductDescription nvarchar(150) collate nocase,
              IsActive integer)"))
        {
          cmd.ExecuteNonQuery();
        };

        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"alter table CustomColor add IsDeleted integer default 0"))
        {
          cmd.ExecuteNonQuery();
        }

        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"alter table Ingredient add IsDeleted integer default 0"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Adds RevisionDate to CustomColor with no default, so existing rows hold NULL there.
    /// </summary>
    private static void UpgradeTo12(FileInfo fiV12)
    {
      using (SQLite.SQLiteConnection dbConn = new SQLite.SQLiteConnection(fiV12.FullName))
      {
        using (SQLite.SQLiteCommand cmd = new SQLite.SQLiteCommand(dbConn, @"alter table CustomColor add RevisionDate DateTime"))
        {
          cmd.ExecuteNonQuery();
        }
      }
    }
  }
}

/*
 * Reads a tree of tab-separated export files into plain objects whose public string fields each
 * hold one column as raw text, in column order. Each class pairs an instance Load, which reads a
 * file holding one record and keeps the last valid row, with a static LoadList, which builds one
 * object per row. Once a row is read, that record's GUID with hyphens removed is joined to the
 * file path minus its extension to name the files of its child records, so a parent row must be
 * parsed before its children can be found. Children are read depth-first: OwnColor pulls twelve
 * sub-objects, OwnColor_Amount a Measure, WorkStation its scales list and Settings, and Settings
 * its label selections. A data row with the wrong field count aborts the whole load with an
 * exception, and child files are skipped when absent only where File.Exists is checked.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MixLogic.Migration
{
    /// <summary>
    /// One record of eleven text columns plus a Measure child read from a file named after this
    /// record's GUID. No value is parsed into a number, date or boolean, so Active, Deleted and the
    /// dates hold exactly what the export wrote.
    /// </summary>
    public class OwnColor_Amount
    {
        /// <summary>
        /// The number in each field name is the column index it is filled from, so COL_00 takes
        /// f[0] and COL_10 takes f[10]. Starting as String.Empty means a header-only file leaves a
        /// fresh object with every column empty.
        /// </summary>
        public string COL_00_Units = String.Empty;
        public string COL_01_GUID = String.Empty;
        public string COL_02_OwnerGUID = String.Empty;
        public string COL_03_SpecialUse = String.Empty;
        public string COL_04_Active = String.Empty;
        public string COL_05_Deleted = String.Empty;
        public string COL_06_Name = String.Empty;
        public string COL_07_DateCreated = String.Empty;
        public string COL_08_DateChanged = String.Empty;
        public string COL_09_DateDeleted = String.Empty;
        public string COL_10_RecordType = String.Empty;
        /// <summary>
        /// Created with the object so Load can call Measure.Load without a null check; Load fills
        /// this instance rather than replacing it.
        /// </summary>
        public OwnColor_Amount_Measure Measure = new OwnColor_Amount_Measure();
		public OwnColor_Amount()
		{
		}
		/// <summary>
		/// Each valid data row overwrites all eleven fields, so with several rows the last one wins
		/// and the Measure path is built from that row's GUID. A header-only file changes no field,
		/// so values from an earlier call on the same object are kept.
		/// </summary>
		public void Load(string filename)
        {
            FileInfo FI = new FileInfo(filename);
            // Strips the extension by text replacement over the full path, e.g.
            // "C:\exp\Amount.tsv" becomes "C:\exp\Amount". Replace acts on every occurrence, so
            // the extension text is expected to appear only at the end of the path. A name with no
            // extension gives an empty Extension, which String.Replace rejects with an
            // ArgumentException.
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            // The using block closes the file even when a bad row throws partway through. A
            // missing file makes the StreamReader constructor throw before any field is touched.
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                // Reassigning line here drops the header read above. An empty file makes both
                // reads return null, so the loop body never runs.
                while ((line = file.ReadLine()) != null)
                {
                    // Split keeps empty fields, so "a\t\tb" gives three parts. Blank columns
                    // therefore still count, but a trailing tab or a tab inside a value changes
                    // the count.
                    string[] f = line.Split('\t');
                    // The count must be exactly 11. A blank line splits into one part and fails
                    // this test as well.
                    if (f.Length == 11)
                    {
                        COL_00_Units = f[0];
                        COL_01_GUID = f[1];
                        COL_02_OwnerGUID = f[2];
                        COL_03_SpecialUse = f[3];
                        COL_04_Active = f[4];
                        COL_05_Deleted = f[5];
                        COL_06_Name = f[6];
                        COL_07_DateCreated = f[7];
                        COL_08_DateChanged = f[8];
                        COL_09_DateDeleted = f[9];
                        COL_10_RecordType = f[10];
                    }
                    else
                    {
                        // One malformed row stops the whole load: fields set from earlier rows
                        // stay assigned and the Measure file is never opened.
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            // Runs after the reader is closed and uses the GUID of the last row read. Example:
            // "C:\exp\Amount.tsv" with GUID "12ab-34cd" gives
            // "C:\exp\Amount_12ab34cd_Measure.tsv". There is no existence check, so the Measure
            // file is required.
            Measure.Load(NameOnly + "_" + COL_01_GUID.Replace("-", "") + "_Measure.tsv");
        }
        /// <summary>
        /// Builds one object per data row and loads each row's Measure before reading the next row,
        /// so the list follows file order. A header-only file returns an empty list; a bad row
        /// throws and the partly built list is discarded.
        /// </summary>
        public static List<OwnColor_Amount> LoadList(string filename)
        {
            List<OwnColor_Amount> Return = new List<OwnColor_Amount>();
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 11)
                    {
                        // A new object per row, so each row gets its own Measure instance, not one
                        // shared across rows.
                        OwnColor_Amount i = new OwnColor_Amount();
                        i.COL_00_Units = f[0];
                        i.COL_01_GUID = f[1];
                        i.COL_02_OwnerGUID = f[2];
                        i.COL_03_SpecialUse = f[3];
                        i.COL_04_Active = f[4];
                        i.COL_05_Deleted = f[5];
                        i.COL_06_Name = f[6];
                        i.COL_07_DateCreated = f[7];
                        i.COL_08_DateChanged = f[8];
                        i.COL_09_DateDeleted = f[9];
                        i.COL_10_RecordType = f[10];
                        // Turns "_lst" in the list file's stem into "_" so the child name matches
                        // what Load would build for a single-record file. Example:
                        // "C:\exp\Q1_lstAmount.tsv" with GUID "12ab-34cd" gives
                        // "C:\exp\Q1_Amount_12ab34cd_Measure.tsv", the same name Load builds from
                        // "C:\exp\Q1_Amount.tsv". Every "_lst" in the whole path is replaced, not
                        // just the one in the file name.
                        i.Measure.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_01_GUID.Replace("-", "") + "_Measure.tsv");
                        Return.Add(i);
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            return Return;
        }
    }
    /// <summary>
    /// Leaf record of sixteen text columns describing a unit of measure. It opens no child files,
    /// so Load and LoadList read only the one file they are given.
    /// </summary>
    public class QueueItem_AmountLeft_Measure
    {
        public string COL_00_TypeOfMeasure = String.Empty;
        public string COL_01_Singular = String.Empty;
        public string COL_02_Plural = String.Empty;
        public string COL_03_AbbreviationSingular = String.Empty;
        public string COL_04_AbbreviationPlural = String.Empty;
        /// <summary>
        /// Kept as the raw column text; no number parsing or culture is applied here.
        /// </summary>
        public string COL_05_ConversionToBase = String.Empty;
        public string COL_06_GUID = String.Empty;
        public string COL_07_OwnerGUID = String.Empty;
        public string COL_08_SpecialUse = String.Empty;
        public string COL_09_Active = String.Empty;
        public string COL_10_Deleted = String.Empty;
        public string COL_11_Name = String.Empty;
        public string COL_12_DateCreated = String.Empty;
        public string COL_13_DateChanged = String.Empty;
        public string COL_14_DateDeleted = String.Empty;
        public string COL_15_RecordType = String.Empty;
		public QueueItem_AmountLeft_Measure()
		{
		}
		/// <summary>
		/// Same single-record rule as the other Load methods: every valid row overwrites all
		/// sixteen fields and the last one wins.
		/// </summary>
		public void Load(string filename)
        {
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    // The row must split into exactly sixteen parts; one extra or missing tab
                    // sends it to the exception below.
                    string[] f = line.Split('\t');
                    if (f.Length == 16)
                    {
                        COL_00_TypeOfMeasure = f[0];
                        COL_01_Singular = f[1];
                        COL_02_Plural = f[2];
                        COL_03_AbbreviationSingular = f[3];
                        COL_04_AbbreviationPlural = f[4];
                        COL_05_ConversionToBase = f[5];
                        COL_06_GUID = f[6];
                        COL_07_OwnerGUID = f[7];
                        COL_08_SpecialUse = f[8];
                        COL_09_Active = f[9];
                        COL_10_Deleted = f[10];
                        COL_11_Name = f[11];
                        COL_12_DateCreated = f[12];
                        COL_13_DateChanged = f[13];
                        COL_14_DateDeleted = f[14];
                        COL_15_RecordType = f[15];
                    }
                    else
                    {
                        // Thrown for the first bad row; fields already copied from earlier rows
                        // keep their values.
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
        }
        /// <summary>
        /// One object per data row in file order. With no child files to open, the returned list
        /// depends only on this file's rows.
        /// </summary>
        public static List<QueueItem_AmountLeft_Measure> LoadList(string filename)
        {
            List<QueueItem_AmountLeft_Measure> Return = new List<QueueItem_AmountLeft_Measure>();
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 16)
                    {
                        QueueItem_AmountLeft_Measure i = new QueueItem_AmountLeft_Measure();
                        i.COL_00_TypeOfMeasure = f[0];
                        i.COL_01_Singular = f[1];
                        i.COL_02_Plural = f[2];
                        i.COL_03_AbbreviationSingular = f[3];
                        i.COL_04_AbbreviationPlural = f[4];
                        i.COL_05_ConversionToBase = f[5];
                        i.COL_06_GUID = f[6];
                        i.COL_07_OwnerGUID = f[7];
                        i.COL_08_SpecialUse = f[8];
                        i.COL_09_Active = f[9];
                        i.COL_10_Deleted = f[10];
                        i.COL_11_Name = f[11];
                        i.COL_12_DateCreated = f[12];
                        i.COL_13_DateChanged = f[13];
                        i.COL_14_DateDeleted = f[14];
                        i.COL_15_RecordType = f[15];
                        Return.Add(i);
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            return Return;
        }
    }
    /// <summary>
    /// Record of twelve text columns with two kinds of children: a MixingScales list read from an
    /// optional file and a Settings record read from a required one.
    /// </summary>
    public class WorkStation
    {
        public string COL_00_TypeOfWorkstation = String.Empty;
        public string COL_01_WorkstationControllerGUID = String.Empty;
        /// <summary>
        /// COL_02_GUID is the key used to name both child files.
        /// </summary>
        public string COL_02_GUID = String.Empty;
        public string COL_03_OwnerGUID = String.Empty;
        public string COL_04_SpecialUse = String.Empty;
        public string COL_05_Active = String.Empty;
        public string COL_06_Deleted = String.Empty;
        public string COL_07_Name = String.Empty;
        public string COL_08_DateCreated = String.Empty;
        public string COL_09_DateChanged = String.Empty;
        public string COL_10_DateDeleted = String.Empty;
        public string COL_11_RecordType = String.Empty;
        /// <summary>
        /// Filled with AddRange, so calling Load twice on the same object appends the scales again
        /// instead of replacing them.
        /// </summary>
        public List<WorkStation_MixingScales> MixingScales = new List<WorkStation_MixingScales>();
        public WorkStation_Settings Settings = new WorkStation_Settings();
		public WorkStation()
		{
		}
		/// <summary>
		/// Reads the row first, since the child names need COL_02_GUID; the last valid row wins
		/// when the file has several.
		/// </summary>
		public void Load(string filename)
        {
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 12)
                    {
                        COL_00_TypeOfWorkstation = f[0];
                        COL_01_WorkstationControllerGUID = f[1];
                        COL_02_GUID = f[2];
                        COL_03_OwnerGUID = f[3];
                        COL_04_SpecialUse = f[4];
                        COL_05_Active = f[5];
                        COL_06_Deleted = f[6];
                        COL_07_Name = f[7];
                        COL_08_DateCreated = f[8];
                        COL_09_DateChanged = f[9];
                        COL_10_DateDeleted = f[10];
                        COL_11_RecordType = f[11];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            string SubFile;
            // Example: "C:\exp\WS.tsv" with GUID "ab-cd" gives
            // "C:\exp\WS_abcd_lstMixingScales.tsv".
            SubFile = string.Format("{0}_{1}_lstMixingScales.tsv", NameOnly, COL_02_GUID.Replace("-", ""));
            // The existence check makes the scales file optional: when it is absent the list is
            // left as it was, which for a new object is empty.
            if (File.Exists(SubFile))
            {
                MixingScales.AddRange(WorkStation_MixingScales.LoadList(SubFile));
            }
            // No existence check here, so a missing Settings file throws after the scales have
            // already been added. With the example above the name is
            // "C:\exp\WS_abcd_Settings.tsv".
            Settings.Load(NameOnly + "_" + COL_02_GUID.Replace("-", "") + "_Settings.tsv");
        }
        /// <summary>
        /// One WorkStation per data row, each with its scales and Settings read before the next row
        /// is parsed.
        /// </summary>
        public static List<WorkStation> LoadList(string filename)
        {
            List<WorkStation> Return = new List<WorkStation>();
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 12)
                    {
                        WorkStation i = new WorkStation();
                        i.COL_00_TypeOfWorkstation = f[0];
                        i.COL_01_WorkstationControllerGUID = f[1];
                        i.COL_02_GUID = f[2];
                        i.COL_03_OwnerGUID = f[3];
                        i.COL_04_SpecialUse = f[4];
                        i.COL_05_Active = f[5];
                        i.COL_06_Deleted = f[6];
                        i.COL_07_Name = f[7];
                        i.COL_08_DateCreated = f[8];
                        i.COL_09_DateChanged = f[9];
                        i.COL_10_DateDeleted = f[10];
                        i.COL_11_RecordType = f[11];
                        string SubFile;
                        // Here "_lst" is removed with nothing in its place. Example:
                        // "C:\exp\P_lstWorkStation.tsv" with GUID "ab-cd" gives
                        // "C:\exp\PWorkStation_abcd_lstMixingScales.tsv".
                        SubFile = string.Format("{0}_{1}_lstMixingScales.tsv", NameOnly.Replace("_lst", ""), i.COL_02_GUID.Replace("-", ""));
                        if (File.Exists(SubFile))
                        {
                            i.MixingScales.AddRange(WorkStation_MixingScales.LoadList(SubFile));
                        }
                        // This path swaps "_lst" for "_", unlike the scales path above, so the
                        // same list file gives "C:\exp\P_WorkStation_abcd_Settings.tsv". The two
                        // children are therefore looked up under different stems.
                        i.Settings.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_02_GUID.Replace("-", "") + "_Settings.tsv");
                        Return.Add(i);
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            return Return;
        }
    }
    /// <summary>
    /// Record of twelve text columns with a LabelSelections list read from an optional file named
    /// after this record's GUID.
    /// </summary>
    public class WorkStation_Settings
    {
        public string COL_00_DefaultLabelPrinter = String.Empty;
        public string COL_01_DefaultReportPrinter = String.Empty;
        public string COL_02_GUID = String.Empty;
        public string COL_03_OwnerGUID = String.Empty;
        public string COL_04_SpecialUse = String.Empty;
        public string COL_05_Active = String.Empty;
        public string COL_06_Deleted = String.Empty;
        public string COL_07_Name = String.Empty;
        public string COL_08_DateCreated = String.Empty;
        public string COL_09_DateChanged = String.Empty;
        public string COL_10_DateDeleted = String.Empty;
        public string COL_11_RecordType = String.Empty;
        /// <summary>
        /// Appended with AddRange, so a repeated Load on the same object adds the selections again.
        /// </summary>
        public List<WorkStation_Settings_LabelSelections> LabelSelections = new List<WorkStation_Settings_LabelSelections>();
		public WorkStation_Settings()
		{
		}
		/// <summary>
		/// Reads the single row first, since the LabelSelections name needs COL_02_GUID; with
		/// several rows the last one wins.
		/// </summary>
		public void Load(string filename)
        {
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 12)
                    {
                        COL_00_DefaultLabelPrinter = f[0];
                        COL_01_DefaultReportPrinter = f[1];
                        COL_02_GUID = f[2];
                        COL_03_OwnerGUID = f[3];
                        COL_04_SpecialUse = f[4];
                        COL_05_Active = f[5];
                        COL_06_Deleted = f[6];
                        COL_07_Name = f[7];
                        COL_08_DateCreated = f[8];
                        COL_09_DateChanged = f[9];
                        COL_10_DateDeleted = f[10];
                        COL_11_RecordType = f[11];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            string SubFile;
            // Example: "C:\exp\WS_abcd_Settings.tsv" with GUID "ef-01" gives
            // "C:\exp\WS_abcd_Settings_ef01_lstLabelSelections.tsv".
            SubFile = string.Format("{0}_{1}_lstLabelSelections.tsv", NameOnly, COL_02_GUID.Replace("-", ""));
            // The file is optional; when absent the list is left unchanged.
            if (File.Exists(SubFile))
            {
                LabelSelections.AddRange(WorkStation_Settings_LabelSelections.LoadList(SubFile));
            }
        }
        /// <summary>
        /// One Settings object per data row, each with its label selections read before the next
        /// row.
        /// </summary>
        public static List<WorkStation_Settings> LoadList(string filename)
        {
            List<WorkStation_Settings> Return = new List<WorkStation_Settings>();
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 12)
                    {
                        WorkStation_Settings i = new WorkStation_Settings();
                        i.COL_00_DefaultLabelPrinter = f[0];
                        i.COL_01_DefaultReportPrinter = f[1];
                        i.COL_02_GUID = f[2];
                        i.COL_03_OwnerGUID = f[3];
                        i.COL_04_SpecialUse = f[4];
                        i.COL_05_Active = f[5];
                        i.COL_06_Deleted = f[6];
                        i.COL_07_Name = f[7];
                        i.COL_08_DateCreated = f[8];
                        i.COL_09_DateChanged = f[9];
                        i.COL_10_DateDeleted = f[10];
                        i.COL_11_RecordType = f[11];
                        string SubFile;
                        // Removes "_lst" with nothing in its place, like the WorkStation scales
                        // path. Example: "C:\exp\W_lstSettings.tsv" with GUID "ef-01" gives
                        // "C:\exp\WSettings_ef01_lstLabelSelections.tsv".
                        SubFile = string.Format("{0}_{1}_lstLabelSelections.tsv", NameOnly.Replace("_lst", ""), i.COL_02_GUID.Replace("-", ""));
                        if (File.Exists(SubFile))
                        {
                            i.LabelSelections.AddRange(WorkStation_Settings_LabelSelections.LoadList(SubFile));
                        }
                        Return.Add(i);
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            return Return;
        }
    }
    /// <summary>
    /// Same sixteen-column layout and parsing as QueueItem_AmountLeft_Measure, but a separate type
    /// with no shared code, so a change to one class does not reach the other.
    /// </summary>
    public class QueueItem_AmountPoured_Measure
    {
        public string COL_00_TypeOfMeasure = String.Empty;
        public string COL_01_Singular = String.Empty;
        public string COL_02_Plural = String.Empty;
        public string COL_03_AbbreviationSingular = String.Empty;
        public string COL_04_AbbreviationPlural = String.Empty;
        public string COL_05_ConversionToBase = String.Empty;
        public string COL_06_GUID = String.Empty;
        public string COL_07_OwnerGUID = String.Empty;
        public string COL_08_SpecialUse = String.Empty;
        public string COL_09_Active = String.Empty;
        public string COL_10_Deleted = String.Empty;
        public string COL_11_Name = String.Empty;
        public string COL_12_DateCreated = String.Empty;
        public string COL_13_DateChanged = String.Empty;
        public string COL_14_DateDeleted = String.Empty;
        public string COL_15_RecordType = String.Empty;
		public QueueItem_AmountPoured_Measure()
		{
		}
		/// <summary>
		/// Each valid row overwrites all sixteen fields and the last one wins; no child files are
		/// opened.
		/// </summary>
		public void Load(string filename)
        {
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    // Exactly sixteen parts are accepted; any other count throws.
                    if (f.Length == 16)
                    {
                        COL_00_TypeOfMeasure = f[0];
                        COL_01_Singular = f[1];
                        COL_02_Plural = f[2];
                        COL_03_AbbreviationSingular = f[3];
                        COL_04_AbbreviationPlural = f[4];
                        COL_05_ConversionToBase = f[5];
                        COL_06_GUID = f[6];
                        COL_07_OwnerGUID = f[7];
                        COL_08_SpecialUse = f[8];
                        COL_09_Active = f[9];
                        COL_10_Deleted = f[10];
                        COL_11_Name = f[11];
                        COL_12_DateCreated = f[12];
                        COL_13_DateChanged = f[13];
                        COL_14_DateDeleted = f[14];
                        COL_15_RecordType = f[15];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
        }
        /// <summary>
        /// One object per row in file order; a bad row discards the whole list.
        /// </summary>
        public static List<QueueItem_AmountPoured_Measure> LoadList(string filename)
        {
            List<QueueItem_AmountPoured_Measure> Return = new List<QueueItem_AmountPoured_Measure>();
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 16)
                    {
                        QueueItem_AmountPoured_Measure i = new QueueItem_AmountPoured_Measure();
                        i.COL_00_TypeOfMeasure = f[0];
                        i.COL_01_Singular = f[1];
                        i.COL_02_Plural = f[2];
                        i.COL_03_AbbreviationSingular = f[3];
                        i.COL_04_AbbreviationPlural = f[4];
                        i.COL_05_ConversionToBase = f[5];
                        i.COL_06_GUID = f[6];
                        i.COL_07_OwnerGUID = f[7];
                        i.COL_08_SpecialUse = f[8];
                        i.COL_09_Active = f[9];
                        i.COL_10_Deleted = f[10];
                        i.COL_11_Name = f[11];
                        i.COL_12_DateCreated = f[12];
                        i.COL_13_DateChanged = f[13];
                        i.COL_14_DateDeleted = f[14];
                        i.COL_15_RecordType = f[15];
                        Return.Add(i);
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            return Return;
        }
    }
    /// <summary>
    /// Record of fifty-three text columns that owns twelve child objects, each read from its own
    /// file named after COL_43_GUID. None of those child loads is guarded by an existence check.
    /// </summary>
    public class OwnColor
    {
        public string COL_00_QueueGUID = String.Empty;
        public string COL_01_MixDescription = String.Empty;
        public string COL_02_BrandName = String.Empty;
        public string COL_03_MixProduct = String.Empty;
        public string COL_04_MixProductNumber = String.Empty;
        public string COL_05_FinalColorDataSaved = String.Empty;
        public string COL_06_BillingType = String.Empty;
        public string COL_07_BillingNumber = String.Empty;
        public string COL_08_DistributionMethod = String.Empty;
        public string COL_09_MixType = String.Empty;
        public string COL_10_OriginalMixType = String.Empty;
        public string COL_11_MixRegistered = String.Empty;
        public string COL_12_RegisterDate = String.Empty;
        public string COL_13_MixStatus = String.Empty;
        public string COL_14_MixingStage = String.Empty;
        public string COL_15_WorkOrder = String.Empty;
        public string COL_16_MixNumber = String.Empty;
        public string COL_17_ListOrder = String.Empty;
        public string COL_18_Message = String.Empty;
        public string COL_19_CreatedBy = String.Empty;
        public string COL_20_CreationDate = String.Empty;
        public string COL_21_MixOwner = String.Empty;
        public string COL_22_ColorMixedBy = String.Empty;
        public string COL_23_ColorMixedDate = String.Empty;
        public string COL_24_RTSMixedBy = String.Empty;
        public string COL_25_RTSMixedDate = String.Empty;
        public string COL_26_LastMixedDate = String.Empty;
        public string COL_27_CanWeight = String.Empty;
        public string COL_28_MixLogicCode = String.Empty;
        public string COL_29_SprayoutIdLocation = String.Empty;
        public string COL_30_SprayoutAvailable = String.Empty;
        public string COL_31_TintingAttempts = String.Empty;
        public string COL_32_ColorSplits = String.Empty;
        public string COL_33_Notes = String.Empty;
        public string COL_34_OwnCustomerReference = String.Empty;
        public string COL_35_OwnColorDescription = String.Empty;
        public string COL_36_OwnColorNumber = String.Empty;
        public string COL_37_OwnCreatedDate = String.Empty;
        public string COL_38_OwnColorType = String.Empty;
        public string COL_39_OwnMixNumber = String.Empty;
        public string COL_40_OwnFormulaGUID = String.Empty;
        public string COL_41_MixValue = String.Empty;
        public string COL_42_SplitFromQueueItemGUID = String.Empty;
        /// <summary>
        /// The key used for every child file name; COL_00_QueueGUID and COL_40_OwnFormulaGUID play
        /// no part in locating files.
        /// </summary>
        public string COL_43_GUID = String.Empty;
        public string COL_44_OwnerGUID = String.Empty;
        public string COL_45_SpecialUse = String.Empty;
        public string COL_46_Active = String.Empty;
        public string COL_47_Deleted = String.Empty;
        public string COL_48_Name = String.Empty;
        public string COL_49_DateCreated = String.Empty;
        public string COL_50_DateChanged = String.Empty;
        public string COL_51_DateDeleted = String.Empty;
        public string COL_52_RecordType = String.Empty;
        /// <summary>
        /// All twelve children are created with the object so Load can call their Load methods
        /// directly.
        /// </summary>
        public OwnColor_AmountPoured AmountPoured = new OwnColor_AmountPoured();
        public OwnColor_AmountOriginalSearch AmountOriginalSearch = new OwnColor_AmountOriginalSearch();
        public OwnColor_UsageSearchCriteria UsageSearchCriteria = new OwnColor_UsageSearchCriteria();
        public OwnColor_AmountLeft AmountLeft = new OwnColor_AmountLeft();
        public OwnColor_Formula Formula = new OwnColor_Formula();
        public OwnColor_AmountWasted AmountWasted = new OwnColor_AmountWasted();
        public OwnColor_AmountOfPreTintColor AmountOfPreTintColor = new OwnColor_AmountOfPreTintColor();
        public OwnColor_AmountOfFinalColor AmountOfFinalColor = new OwnColor_AmountOfFinalColor();
        public OwnColor_Amount Amount = new OwnColor_Amount();
        public OwnColor_Usage Usage = new OwnColor_Usage();
        public OwnColor_Brand Brand = new OwnColor_Brand();
        public OwnColor_AmountSprayed AmountSprayed = new OwnColor_AmountSprayed();
		public OwnColor()
		{
		}
		/// <summary>
		/// Parses the row first and only then loads the children, because every child name depends
		/// on COL_43_GUID. With several rows the last one wins.
		/// </summary>
		public void Load(string filename)
        {
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    // Exactly fifty-three parts; a single stray tab in a free-text column such as
                    // Notes or Message changes the count and fails the whole load.
                    if (f.Length == 53)
                    {
                        COL_00_QueueGUID = f[0];
                        COL_01_MixDescription = f[1];
                        COL_02_BrandName = f[2];
                        COL_03_MixProduct = f[3];
                        COL_04_MixProductNumber = f[4];
                        COL_05_FinalColorDataSaved = f[5];
                        COL_06_BillingType = f[6];
                        COL_07_BillingNumber = f[7];
                        COL_08_DistributionMethod = f[8];
                        COL_09_MixType = f[9];
                        COL_10_OriginalMixType = f[10];
                        COL_11_MixRegistered = f[11];
                        COL_12_RegisterDate = f[12];
                        COL_13_MixStatus = f[13];
                        COL_14_MixingStage = f[14];
                        COL_15_WorkOrder = f[15];
                        COL_16_MixNumber = f[16];
                        COL_17_ListOrder = f[17];
                        COL_18_Message = f[18];
                        COL_19_CreatedBy = f[19];
                        COL_20_CreationDate = f[20];
                        COL_21_MixOwner = f[21];
                        COL_22_ColorMixedBy = f[22];
                        COL_23_ColorMixedDate = f[23];
                        COL_24_RTSMixedBy = f[24];
                        COL_25_RTSMixedDate = f[25];
                        COL_26_LastMixedDate = f[26];
                        COL_27_CanWeight = f[27];
                        COL_28_MixLogicCode = f[28];
                        COL_29_SprayoutIdLocation = f[29];
                        COL_30_SprayoutAvailable = f[30];
                        COL_31_TintingAttempts = f[31];
                        COL_32_ColorSplits = f[32];
                        COL_33_Notes = f[33];
                        COL_34_OwnCustomerReference = f[34];
                        COL_35_OwnColorDescription = f[35];
                        COL_36_OwnColorNumber = f[36];
                        COL_37_OwnCreatedDate = f[37];
                        COL_38_OwnColorType = f[38];
                        COL_39_OwnMixNumber = f[39];
                        COL_40_OwnFormulaGUID = f[40];
                        COL_41_MixValue = f[41];
                        COL_42_SplitFromQueueItemGUID = f[42];
                        COL_43_GUID = f[43];
                        COL_44_OwnerGUID = f[44];
                        COL_45_SpecialUse = f[45];
                        COL_46_Active = f[46];
                        COL_47_Deleted = f[47];
                        COL_48_Name = f[48];
                        COL_49_DateCreated = f[49];
                        COL_50_DateChanged = f[50];
                        COL_51_DateDeleted = f[51];
                        COL_52_RecordType = f[52];
                    }
                    else
                    {
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            // Children load in this fixed order. Example: "C:\exp\M1.tsv" with GUID "ab-cd" gives
            // "C:\exp\M1_abcd_AmountPoured.tsv" and so on. The first child file that fails throws,
            // and the children after it are left as created.
            AmountPoured.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_AmountPoured.tsv");
            AmountOriginalSearch.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_AmountOriginalSearch.tsv");
            UsageSearchCriteria.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_UsageSearchCriteria.tsv");
            AmountLeft.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_AmountLeft.tsv");
            Formula.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_Formula.tsv");
            AmountWasted.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_AmountWasted.tsv");
            AmountOfPreTintColor.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_AmountOfPreTintColor.tsv");
            AmountOfFinalColor.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_AmountOfFinalColor.tsv");
            // OwnColor_Amount.Load then builds its own Measure name from this file, e.g.
            // "C:\exp\M1_abcd_Amount.tsv" with an Amount GUID "12-34" gives
            // "C:\exp\M1_abcd_Amount_1234_Measure.tsv".
            Amount.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_Amount.tsv");
            Usage.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_Usage.tsv");
            Brand.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_Brand.tsv");
            AmountSprayed.Load(NameOnly + "_" + COL_43_GUID.Replace("-", "") + "_AmountSprayed.tsv");
        }
        /// <summary>
        /// One OwnColor per data row, with all twelve children of a row read before the next row is
        /// parsed, so one bad child file stops the whole list.
        /// </summary>
        public static List<OwnColor> LoadList(string filename)
        {
            List<OwnColor> Return = new List<OwnColor>();
            FileInfo FI = new FileInfo(filename);
            string NameOnly = FI.FullName.Replace(FI.Extension, "");
            using (StreamReader file = new StreamReader(filename))
            {
                string line = file.ReadLine(); // this is the first line that has the col headers --- | So I can just throw it away.
                while ((line = file.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 53)
                    {
                        OwnColor i = new OwnColor();
                        i.COL_00_QueueGUID = f[0];
                        i.COL_01_MixDescription = f[1];
                        i.COL_02_BrandName = f[2];
                        i.COL_03_MixProduct = f[3];
                        i.COL_04_MixProductNumber = f[4];
                        i.COL_05_FinalColorDataSaved = f[5];
                        i.COL_06_BillingType = f[6];
                        i.COL_07_BillingNumber = f[7];
                        i.COL_08_DistributionMethod = f[8];
                        i.COL_09_MixType = f[9];
                        i.COL_10_OriginalMixType = f[10];
                        i.COL_11_MixRegistered = f[11];
                        i.COL_12_RegisterDate = f[12];
                        i.COL_13_MixStatus = f[13];
                        i.COL_14_MixingStage = f[14];
                        i.COL_15_WorkOrder = f[15];
                        i.COL_16_MixNumber = f[16];
                        i.COL_17_ListOrder = f[17];
                        i.COL_18_Message = f[18];
                        i.COL_19_CreatedBy = f[19];
                        i.COL_20_CreationDate = f[20];
                        i.COL_21_MixOwner = f[21];
                        i.COL_22_ColorMixedBy = f[22];
                        i.COL_23_ColorMixedDate = f[23];
                        i.COL_24_RTSMixedBy = f[24];
                        i.COL_25_RTSMixedDate = f[25];
                        i.COL_26_LastMixedDate = f[26];
                        i.COL_27_CanWeight = f[27];
                        i.COL_28_MixLogicCode = f[28];
                        i.COL_29_SprayoutIdLocation = f[29];
                        i.COL_30_SprayoutAvailable = f[30];
                        i.COL_31_TintingAttempts = f[31];
                        i.COL_32_ColorSplits = f[32];
                        i.COL_33_Notes = f[33];
                        i.COL_34_OwnCustomerReference = f[34];
                        i.COL_35_OwnColorDescription = f[35];
                        i.COL_36_OwnColorNumber = f[36];
                        i.COL_37_OwnCreatedDate = f[37];
                        i.COL_38_OwnColorType = f[38];
                        i.COL_39_OwnMixNumber = f[39];
                        i.COL_40_OwnFormulaGUID = f[40];
                        i.COL_41_MixValue = f[41];
                        i.COL_42_SplitFromQueueItemGUID = f[42];
                        i.COL_43_GUID = f[43];
                        i.COL_44_OwnerGUID = f[44];
                        i.COL_45_SpecialUse = f[45];
                        i.COL_46_Active = f[46];
                        i.COL_47_Deleted = f[47];
                        i.COL_48_Name = f[48];
                        i.COL_49_DateCreated = f[49];
                        i.COL_50_DateChanged = f[50];
                        i.COL_51_DateDeleted = f[51];
                        i.COL_52_RecordType = f[52];
                        // Example: "C:\exp\Q_lstOwnColor.tsv" with GUID "ab-cd" gives
                        // "C:\exp\Q_OwnColor_abcd_AmountPoured.tsv", the name Load would build
                        // from "C:\exp\Q_OwnColor.tsv".
                        i.AmountPoured.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_AmountPoured.tsv");
                        i.AmountOriginalSearch.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_AmountOriginalSearch.tsv");
                        i.UsageSearchCriteria.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_UsageSearchCriteria.tsv");
                        i.AmountLeft.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_AmountLeft.tsv");
                        i.Formula.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_Formula.tsv");
                        i.AmountWasted.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_AmountWasted.tsv");
                        i.AmountOfPreTintColor.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_AmountOfPreTintColor.tsv");
                        i.AmountOfFinalColor.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_AmountOfFinalColor.tsv");
                        // The Amount file name built here has no "_lst" in its file name, so its
                        // Measure path comes from Load's plain stem, e.g.
                        // "C:\exp\Q_OwnColor_abcd_Amount_1234_Measure.tsv".
                        i.Amount.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_Amount.tsv");
                        i.Usage.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_Usage.tsv");
                        i.Brand.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_Brand.tsv");
                        i.AmountSprayed.Load(NameOnly.Replace("_lst", "_") + "_" + i.COL_43_GUID.Replace("-", "") + "_AmountSprayed.tsv");
                        Return.Add(i);
                    }
                    else
                    {
                        // Thrown before any child of the bad row is opened; rows and children read
                        // before it are discarded with the list.
                        throw new Exception(string.Format((string)(trx)"File {0} has invalid format.", filename));
                    }
                }
            }
            return Return;
        }
    }
}

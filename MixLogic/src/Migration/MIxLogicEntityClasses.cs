/*
 * Reads tab-separated table files into plain objects whose public string fields match the columns
 * by position. Each class has an instance Load, which fills one object from a file's data rows,
 * and a static LoadList, which builds one object per data row. Both skip the first line as a
 * header and throw when a row's column count differs from what the class expects. Some classes own
 * child objects; the child's file path is built from the parent's path and its GUID column with
 * hyphens removed, so the parent row must be read before the child path can be formed. No value is
 * parsed: numbers, dates and flags all stay as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MixLogic.Migration
{
    /// <summary>
    /// Derived from Formula.Item
    /// </summary>
    public class OwnColor_AmountPoured
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // The FileInfo is used only to work out the stem for the child Measure file name. The
            // table itself is opened through the filename argument as given.
            FileInfo fileInfo = new FileInfo(filename);
            // Drops the extension text from the full path to get the stem for child files, so
            // "C:\data\Poured.tsv" becomes "C:\data\Poured". String.Replace removes every match of
            // the extension text in the path, not just the last one.
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            // The using block disposes the reader both when the loop ends normally and when the
            // format exception below leaves the block.
            using (StreamReader streamReader = new StreamReader(filename))
            {
                // The first line is read and thrown away as the column header. For an empty file
                // this returns null, the loop condition then reads null again, and the body never
                // runs.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    // Splitting on tab gives one more field than there are tabs, so a row with 10
                    // tabs yields the 11 fields checked below. A blank line yields one empty field
                    // and fails that check.
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // The count must match exactly. A row with a trailing tab splits into 12
                    // fields and is rejected in the same way as a short row.
                    if (aryFields.Length == 11)
                    {
                        // Each data row overwrites all eleven fields, so after the loop the object
                        // holds the last row's values. If the file has only a header line, the
                        // fields keep their empty defaults.
                        this.COL_00_Units = aryFields[0];
                        this.COL_01_GUID = aryFields[1];
                        this.COL_02_OwnerGUID = aryFields[2];
                        this.COL_03_SpecialUse = aryFields[3];
                        this.COL_04_Active = aryFields[4];
                        this.COL_05_Deleted = aryFields[5];
                        this.COL_06_Name = aryFields[6];
                        this.COL_07_DateCreated = aryFields[7];
                        this.COL_08_DateChanged = aryFields[8];
                        this.COL_09_DateDeleted = aryFields[9];
                        this.COL_10_RecordType = aryFields[10];
                    }
                    else
                    {
                        // A row with the wrong shape stops the load with a general Exception
                        // naming the file. Fields already set from earlier rows stay as they are,
                        // and the Measure file is not read.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

            // The child path is formed only after the table is read, from the GUID of the last row
            // with its hyphens removed. For the stem "C:\data\Poured" and the GUID "ab-12", the
            // path is "C:\data\Poured_ab12_Measure.tsv". Anything this call throws propagates out
            // of Load.
            this.Measure.Load(baseFilename + "_" + this.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<OwnColor_AmountPoured> LoadList(string filename)
        {
            // Elements are added in file order, one per valid data row. The list reaches the
            // caller only if every row and every child load succeeds.
            List<OwnColor_AmountPoured> p_list = new List<OwnColor_AmountPoured>();

            FileInfo fileInfo = new FileInfo(filename);
            // The stem is derived as in Load. For a list file "C:\data\Poured_lst.tsv" the stem is
            // "C:\data\Poured_lst", and it is rewritten for each row below.
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // The header line is skipped here as well, so a file with only that line produces
                // an empty list.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // The same exact eleven-column rule as Load applies, checked row by row before
                    // any object is built for that row.
                    if (aryFields.Length == 11)
                    {
                        // A new object is created for each row, so rows do not overwrite each
                        // other the way they do in Load. Field COL_nn takes the column at index
                        // nn.
                        OwnColor_AmountPoured e = new OwnColor_AmountPoured()
                        {
                            COL_00_Units = aryFields[0],
                            COL_01_GUID = aryFields[1],
                            COL_02_OwnerGUID = aryFields[2],
                            COL_03_SpecialUse = aryFields[3],
                            COL_04_Active = aryFields[4],
                            COL_05_Deleted = aryFields[5],
                            COL_06_Name = aryFields[6],
                            COL_07_DateCreated = aryFields[7],
                            COL_08_DateChanged = aryFields[8],
                            COL_09_DateDeleted = aryFields[9],
                            COL_10_RecordType = aryFields[10],
                        };

                        // Every "_lst" in the stem becomes "_", then "_", the hyphen-free GUID and
                        // the suffix are added. For the stem "C:\data\Poured_lst" and the GUID
                        // "ab-12", this gives "C:\data\Poured__ab12_Measure.tsv", with two
                        // underscores in a row.
                        e.Measure.Load(baseFilename.Replace("_lst", "_") 
                                + "_" + e.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

                        // The element is added only after its child load returns. A failure there
                        // therefore leaves that row out, and the exception ends the whole call.
                        p_list.Add(e);
                    }
                    else
                    {
                        // The exception passes out through the using block, so the caller gets no
                        // list at all, even when earlier rows were valid.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // A file with only a header line returns an empty list, not null.
            return p_list;

        }

        /// <summary>
        /// Each column holds the raw text of its cell. Before any load, every field is an empty
        /// string rather than null.
        /// </summary>
        public  string COL_00_Units = string.Empty;
        public  string COL_01_GUID = string.Empty;
        public  string COL_02_OwnerGUID = string.Empty;
        public  string COL_03_SpecialUse = string.Empty;
        public  string COL_04_Active = string.Empty;
        public  string COL_05_Deleted = string.Empty;
        public  string COL_06_Name = string.Empty;
        public  string COL_07_DateCreated = string.Empty;
        public  string COL_08_DateChanged = string.Empty;
        public  string COL_09_DateDeleted = string.Empty;
        public  string COL_10_RecordType = string.Empty;
        /// <summary>
        /// The child object is created with each instance, so both Load and LoadList can call its
        /// Load straight away without a null check.
        /// </summary>
        public  OwnColor_AmountPoured_Measure Measure = new OwnColor_AmountPoured_Measure();
    }

    /// <summary>
    /// Derived from Formula.Item
    /// </summary>
    public class QueueItem_AmountOfPreTintColor
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // As in the other parents, the FileInfo serves only to build the stem used for the
            // child Measure path.
            FileInfo fileInfo = new FileInfo(filename);
            // Example: "D:\x\PreTint.tsv" gives the stem "D:\x\PreTint", to which the GUID and
            // "_Measure.tsv" are added after the table is read.
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Header line discarded; the loop below starts at the second line.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    // A row with no tab splits into a single field and is rejected by the
                    // eleven-column check.
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Same eleven-column layout as OwnColor_AmountPoured, in the same order, so
                    // the same file shape satisfies both.
                    if (aryFields.Length == 11)
                    {
                        // The assignments repeat for every data row, so the last valid row decides
                        // the values the Measure path uses.
                        this.COL_00_Units = aryFields[0];
                        this.COL_01_GUID = aryFields[1];
                        this.COL_02_OwnerGUID = aryFields[2];
                        this.COL_03_SpecialUse = aryFields[3];
                        this.COL_04_Active = aryFields[4];
                        this.COL_05_Deleted = aryFields[5];
                        this.COL_06_Name = aryFields[6];
                        this.COL_07_DateCreated = aryFields[7];
                        this.COL_08_DateChanged = aryFields[8];
                        this.COL_09_DateDeleted = aryFields[9];
                        this.COL_10_RecordType = aryFields[10];
                    }
                    else
                    {
                        // Thrown from inside the loop, so rows after the bad one are never read.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

            // This must stay after the table region, because COL_01_GUID is only filled by the
            // loop above. The hyphens are stripped, so "ab-12" appears as "ab12" in the file name.
            this.Measure.Load(baseFilename + "_" + this.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<QueueItem_AmountOfPreTintColor> LoadList(string filename)
        {
            // Result list; its order matches the row order of the file.
            List<QueueItem_AmountOfPreTintColor> p_list = new List<QueueItem_AmountOfPreTintColor>();

            FileInfo fileInfo = new FileInfo(filename);
            // The stem keeps any "_lst" marker at this point; it is rewritten when each child path
            // is built.
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                string readOneLine = streamReader.ReadLine();
                // Each iteration handles exactly one line after the header. The loop ends when
                // ReadLine returns null at end of file.
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Any count other than 11 ends the whole call through the exception below.
                    if (aryFields.Length == 11)
                    {
                        // Object initialiser mapping column index to field number. Keep it in step
                        // with Load if the column order changes.
                        QueueItem_AmountOfPreTintColor e = new QueueItem_AmountOfPreTintColor()
                        {
                            COL_00_Units = aryFields[0],
                            COL_01_GUID = aryFields[1],
                            COL_02_OwnerGUID = aryFields[2],
                            COL_03_SpecialUse = aryFields[3],
                            COL_04_Active = aryFields[4],
                            COL_05_Deleted = aryFields[5],
                            COL_06_Name = aryFields[6],
                            COL_07_DateCreated = aryFields[7],
                            COL_08_DateChanged = aryFields[8],
                            COL_09_DateDeleted = aryFields[9],
                            COL_10_RecordType = aryFields[10],
                        };

                        // For the stem "D:\x\PreTint_lst" and the GUID "ab-12", the child path is
                        // "D:\x\PreTint__ab12_Measure.tsv". Each element reads its own child file,
                        // keyed by its own GUID.
                        e.Measure.Load(baseFilename.Replace("_lst", "_") 
                                + "_" + e.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

                        // Reached only after the element's child Measure has loaded without
                        // throwing.
                        p_list.Add(e);
                    }
                    else
                    {
                        // No partial list is returned; elements built before the bad row are
                        // discarded with the method's local list.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // An empty list comes back when the file holds only its header line.
            return p_list;

        }

        /// <summary>
        /// Raw cell text, not parsed; the empty-string default stays when no data row is read.
        /// </summary>
        public  string COL_00_Units = string.Empty;
        public  string COL_01_GUID = string.Empty;
        public  string COL_02_OwnerGUID = string.Empty;
        public  string COL_03_SpecialUse = string.Empty;
        public  string COL_04_Active = string.Empty;
        public  string COL_05_Deleted = string.Empty;
        public  string COL_06_Name = string.Empty;
        public  string COL_07_DateCreated = string.Empty;
        public  string COL_08_DateChanged = string.Empty;
        public  string COL_09_DateDeleted = string.Empty;
        public  string COL_10_RecordType = string.Empty;
        /// <summary>
        /// Created eagerly with each object, so the Load calls above always have a target.
        /// </summary>
        public  QueueItem_AmountOfPreTintColor_Measure Measure = new QueueItem_AmountOfPreTintColor_Measure();
    }

    /// <summary>
    /// Derived from Formula.Item
    /// </summary>
    public class QueueItem_AmountSprayed
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // The path here serves only to build the stem for the child Measure file.
            FileInfo fileInfo = new FileInfo(filename);
            // Example: "E:\q\Sprayed.tsv" gives the stem "E:\q\Sprayed".
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // The first line is the header and is never split or checked.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    // Tab is the only separator. Spaces and commas inside a cell are kept as part
                    // of the value.
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Eleven columns exactly, the same shape as the other two eleven-column
                    // parents here.
                    if (aryFields.Length == 11)
                    {
                        // Each valid row overwrites the previous one, so only the last row's
                        // values survive.
                        this.COL_00_Units = aryFields[0];
                        this.COL_01_GUID = aryFields[1];
                        this.COL_02_OwnerGUID = aryFields[2];
                        this.COL_03_SpecialUse = aryFields[3];
                        this.COL_04_Active = aryFields[4];
                        this.COL_05_Deleted = aryFields[5];
                        this.COL_06_Name = aryFields[6];
                        this.COL_07_DateCreated = aryFields[7];
                        this.COL_08_DateChanged = aryFields[8];
                        this.COL_09_DateDeleted = aryFields[9];
                        this.COL_10_RecordType = aryFields[10];
                    }
                    else
                    {
                        // A bad row stops the read before the Measure file is opened.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

            // Uses the last row's GUID with hyphens removed. "cd-34" on the stem "E:\q\Sprayed"
            // gives "E:\q\Sprayed_cd34_Measure.tsv".
            this.Measure.Load(baseFilename + "_" + this.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<QueueItem_AmountSprayed> LoadList(string filename)
        {
            // Filled in file order and returned only if no row or child load throws.
            List<QueueItem_AmountSprayed> p_list = new List<QueueItem_AmountSprayed>();

            FileInfo fileInfo = new FileInfo(filename);
            // For "E:\q\Sprayed_lst.tsv" the stem is "E:\q\Sprayed_lst" before the per-row
            // rewrite.
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // The header is skipped before the loop, so the first iteration sees the first
                // data row.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // A row with a trailing tab or a missing cell fails here and ends the call.
                    if (aryFields.Length == 11)
                    {
                        // A separate object per row keeps every record, unlike the instance Load.
                        QueueItem_AmountSprayed e = new QueueItem_AmountSprayed()
                        {
                            COL_00_Units = aryFields[0],
                            COL_01_GUID = aryFields[1],
                            COL_02_OwnerGUID = aryFields[2],
                            COL_03_SpecialUse = aryFields[3],
                            COL_04_Active = aryFields[4],
                            COL_05_Deleted = aryFields[5],
                            COL_06_Name = aryFields[6],
                            COL_07_DateCreated = aryFields[7],
                            COL_08_DateChanged = aryFields[8],
                            COL_09_DateDeleted = aryFields[9],
                            COL_10_RecordType = aryFields[10],
                        };

                        // The "_lst" to "_" rewrite plus the added "_" gives, for
                        // "E:\q\Sprayed_lst" and "cd-34", the path
                        // "E:\q\Sprayed__cd34_Measure.tsv".
                        e.Measure.Load(baseFilename.Replace("_lst", "_") 
                                + "_" + e.COL_01_GUID.Replace("-", "") + "_Measure.tsv");

                        // Added only after its child has loaded.
                        p_list.Add(e);
                    }
                    else
                    {
                        // Leaves through the using block, which closes the reader first.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // An empty list comes back for a header-only file.
            return p_list;

        }

        /// <summary>
        /// Column text as read, with no parsing or trimming.
        /// </summary>
        public  string COL_00_Units = string.Empty;
        public  string COL_01_GUID = string.Empty;
        public  string COL_02_OwnerGUID = string.Empty;
        public  string COL_03_SpecialUse = string.Empty;
        public  string COL_04_Active = string.Empty;
        public  string COL_05_Deleted = string.Empty;
        public  string COL_06_Name = string.Empty;
        public  string COL_07_DateCreated = string.Empty;
        public  string COL_08_DateChanged = string.Empty;
        public  string COL_09_DateDeleted = string.Empty;
        public  string COL_10_RecordType = string.Empty;
        /// <summary>
        /// The child instance exists from construction, ready for the Load calls above.
        /// </summary>
        public  QueueItem_AmountSprayed_Measure Measure = new QueueItem_AmountSprayed_Measure();
    }

    /// <summary>
    /// Derived from System.Account
    /// </summary>
    public class Account
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // Account has two child files; both paths come from the stem computed next.
            FileInfo fileInfo = new FileInfo(filename);
            // Example: "C:\cfg\Account.tsv" gives the stem "C:\cfg\Account".
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Header line discarded before the data loop.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Account rows need exactly 17 columns. A file with an eleven-column layout
                    // fails here.
                    if (aryFields.Length == 17)
                    {
                        // Each data row overwrites all seventeen fields, so the last row decides
                        // the GUID used for both child paths.
                        this.COL_00_PasswordDefault = aryFields[0];
                        this.COL_01_MinimumPasswordLength = aryFields[1];
                        this.COL_02_Patch = aryFields[2];
                        this.COL_03_CurrentDatabase = aryFields[3];
                        this.COL_04_Login = aryFields[4];
                        this.COL_05_Password = aryFields[5];
                        this.COL_06_TimeZone = aryFields[6];
                        // The GUID is the eighth column here, not the second as in the
                        // eleven-column classes, so the child paths below read COL_07_GUID.
                        this.COL_07_GUID = aryFields[7];
                        this.COL_08_OwnerGUID = aryFields[8];
                        this.COL_09_SpecialUse = aryFields[9];
                        this.COL_10_Active = aryFields[10];
                        this.COL_11_Deleted = aryFields[11];
                        this.COL_12_Name = aryFields[12];
                        this.COL_13_DateCreated = aryFields[13];
                        this.COL_14_DateChanged = aryFields[14];
                        this.COL_15_DateDeleted = aryFields[15];
                        this.COL_16_RecordType = aryFields[16];
                    }
                    else
                    {
                        // A bad row stops the load before either child file is touched.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

            // Loaded before Settings; if this call throws, Settings is not loaded. Example: the
            // stem "C:\cfg\Account" with the GUID "ef-56" gives
            // "C:\cfg\Account_ef56_SoftwareFeature.tsv".
            this.SoftwareFeature.Load(baseFilename + "_" + this.COL_07_GUID.Replace("-", "") + "_SoftwareFeature.tsv");

            // Same stem and GUID as the line above, with a different suffix:
            // "C:\cfg\Account_ef56_Settings.tsv".
            this.Settings.Load(baseFilename + "_" + this.COL_07_GUID.Replace("-", "") + "_Settings.tsv");

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<Account> LoadList(string filename)
        {
            // One Account per data row, in file order.
            List<Account> p_list = new List<Account>();

            FileInfo fileInfo = new FileInfo(filename);
            // For "C:\cfg\Account_lst.tsv" the stem is "C:\cfg\Account_lst"; the "_lst" part is
            // rewritten for each child path.
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Header skipped so that only data rows reach the 17-column check.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Any other column count ends the call; no partial list is returned.
                    if (aryFields.Length == 17)
                    {
                        // Column index maps to field number, in the same order as Load.
                        Account e = new Account()
                        {
                            COL_00_PasswordDefault = aryFields[0],
                            COL_01_MinimumPasswordLength = aryFields[1],
                            COL_02_Patch = aryFields[2],
                            COL_03_CurrentDatabase = aryFields[3],
                            COL_04_Login = aryFields[4],
                            COL_05_Password = aryFields[5],
                            COL_06_TimeZone = aryFields[6],
                            COL_07_GUID = aryFields[7],
                            COL_08_OwnerGUID = aryFields[8],
                            COL_09_SpecialUse = aryFields[9],
                            COL_10_Active = aryFields[10],
                            COL_11_Deleted = aryFields[11],
                            COL_12_Name = aryFields[12],
                            COL_13_DateCreated = aryFields[13],
                            COL_14_DateChanged = aryFields[14],
                            COL_15_DateDeleted = aryFields[15],
                            COL_16_RecordType = aryFields[16],
                        };

                        // For the stem "C:\cfg\Account_lst" and the GUID "ef-56", this reads
                        // "C:\cfg\Account__ef56_SoftwareFeature.tsv".
                        e.SoftwareFeature.Load(baseFilename.Replace("_lst", "_") 
                                + "_" + e.COL_07_GUID.Replace("-", "") + "_SoftwareFeature.tsv");

                        // Loaded after SoftwareFeature, from the same stem and GUID with the
                        // "_Settings.tsv" suffix.
                        e.Settings.Load(baseFilename.Replace("_lst", "_") 
                                + "_" + e.COL_07_GUID.Replace("-", "") + "_Settings.tsv");

                        // Added only after both child loads have returned.
                        p_list.Add(e);
                    }
                    else
                    {
                        // Thrown inside the using block; the reader is closed and the caller gets
                        // no list.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // Empty for a header-only file.
            return p_list;

        }

        /// <summary>
        /// Every column, including the numeric-looking ones, is held as the exact text from the
        /// file.
        /// </summary>
        public  string COL_00_PasswordDefault = string.Empty;
        public  string COL_01_MinimumPasswordLength = string.Empty;
        public  string COL_02_Patch = string.Empty;
        public  string COL_03_CurrentDatabase = string.Empty;
        public  string COL_04_Login = string.Empty;
        public  string COL_05_Password = string.Empty;
        public  string COL_06_TimeZone = string.Empty;
        public  string COL_07_GUID = string.Empty;
        public  string COL_08_OwnerGUID = string.Empty;
        public  string COL_09_SpecialUse = string.Empty;
        public  string COL_10_Active = string.Empty;
        public  string COL_11_Deleted = string.Empty;
        public  string COL_12_Name = string.Empty;
        public  string COL_13_DateCreated = string.Empty;
        public  string COL_14_DateChanged = string.Empty;
        public  string COL_15_DateDeleted = string.Empty;
        public  string COL_16_RecordType = string.Empty;
        /// <summary>
        /// Both child objects are created with each Account, so the Load calls above never meet a
        /// null child.
        /// </summary>
        public  Account_SoftwareFeature SoftwareFeature = new Account_SoftwareFeature();
        public  Account_Settings Settings = new Account_Settings();
    }

    /// <summary>
    /// Derived from System.Account.Settings
    /// </summary>
    public class Account_Settings_CustomColorLanguage2
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // This class has no child object, so reading ends once the table is read.
            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Header line dropped before the loop.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Exactly 13 columns. The GUID sits at index 3 in this layout.
                    if (aryFields.Length == 13)
                    {
                        // Each valid row overwrites all thirteen fields; the object keeps only the
                        // last row.
                        this.COL_00_ISO639Code = aryFields[0];
                        this.COL_01_ISO639Description = aryFields[1];
                        this.COL_02_Notes = aryFields[2];
                        this.COL_03_GUID = aryFields[3];
                        this.COL_04_OwnerGUID = aryFields[4];
                        this.COL_05_SpecialUse = aryFields[5];
                        this.COL_06_Active = aryFields[6];
                        this.COL_07_Deleted = aryFields[7];
                        this.COL_08_Name = aryFields[8];
                        this.COL_09_DateCreated = aryFields[9];
                        this.COL_10_DateChanged = aryFields[10];
                        this.COL_11_DateDeleted = aryFields[11];
                        this.COL_12_RecordType = aryFields[12];
                    }
                    else
                    {
                        // A bad row ends the load; fields from earlier rows stay set.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<Account_Settings_CustomColorLanguage2> LoadList(string filename)
        {
            // One object per data row; nothing beyond this file is read.
            List<Account_Settings_CustomColorLanguage2> p_list = new List<Account_Settings_CustomColorLanguage2>();

            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                string readOneLine = streamReader.ReadLine();
                // Reads until end of file, one record per line after the header.
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // A row must split into 13 fields or the whole call fails.
                    if (aryFields.Length == 13)
                    {
                        // Copies the 13 cells into a fresh object, matching field numbers to
                        // column indexes.
                        Account_Settings_CustomColorLanguage2 e = new Account_Settings_CustomColorLanguage2()
                        {
                            COL_00_ISO639Code = aryFields[0],
                            COL_01_ISO639Description = aryFields[1],
                            COL_02_Notes = aryFields[2],
                            COL_03_GUID = aryFields[3],
                            COL_04_OwnerGUID = aryFields[4],
                            COL_05_SpecialUse = aryFields[5],
                            COL_06_Active = aryFields[6],
                            COL_07_Deleted = aryFields[7],
                            COL_08_Name = aryFields[8],
                            COL_09_DateCreated = aryFields[9],
                            COL_10_DateChanged = aryFields[10],
                            COL_11_DateDeleted = aryFields[11],
                            COL_12_RecordType = aryFields[12],
                        };

                        // With no child to load, a valid row is added straight away.
                        p_list.Add(e);
                    }
                    else
                    {
                        // No partial list is returned when any row is malformed.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // Empty when the file holds only its header.
            return p_list;

        }

        /// <summary>
        /// Text columns stored as read; an empty cell becomes an empty string.
        /// </summary>
        public  string COL_00_ISO639Code = string.Empty;
        public  string COL_01_ISO639Description = string.Empty;
        public  string COL_02_Notes = string.Empty;
        public  string COL_03_GUID = string.Empty;
        public  string COL_04_OwnerGUID = string.Empty;
        public  string COL_05_SpecialUse = string.Empty;
        public  string COL_06_Active = string.Empty;
        public  string COL_07_Deleted = string.Empty;
        public  string COL_08_Name = string.Empty;
        public  string COL_09_DateCreated = string.Empty;
        public  string COL_10_DateChanged = string.Empty;
        public  string COL_11_DateDeleted = string.Empty;
        public  string COL_12_RecordType = string.Empty;
    }

    /// <summary>
    /// Derived from System.Measure
    /// </summary>
    public class QueueItem_AmountOfFinalColor_Measure
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // Measure classes are leaves: they read their own file and load nothing further.
            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Header line skipped.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Measure rows need exactly 16 columns. A parent's eleven-column file would
                    // fail here.
                    if (aryFields.Length == 16)
                    {
                        // Each valid row overwrites all sixteen fields, so the last row's values
                        // remain.
                        this.COL_00_TypeOfMeasure = aryFields[0];
                        this.COL_01_Singular = aryFields[1];
                        this.COL_02_Plural = aryFields[2];
                        this.COL_03_AbbreviationSingular = aryFields[3];
                        this.COL_04_AbbreviationPlural = aryFields[4];
                        // The conversion value is kept as text; any arithmetic on it needs a parse
                        // by the caller.
                        this.COL_05_ConversionToBase = aryFields[5];
                        this.COL_06_GUID = aryFields[6];
                        this.COL_07_OwnerGUID = aryFields[7];
                        this.COL_08_SpecialUse = aryFields[8];
                        this.COL_09_Active = aryFields[9];
                        this.COL_10_Deleted = aryFields[10];
                        this.COL_11_Name = aryFields[11];
                        this.COL_12_DateCreated = aryFields[12];
                        this.COL_13_DateChanged = aryFields[13];
                        this.COL_14_DateDeleted = aryFields[14];
                        this.COL_15_RecordType = aryFields[15];
                    }
                    else
                    {
                        // A malformed row stops the read with a general Exception naming the file.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<QueueItem_AmountOfFinalColor_Measure> LoadList(string filename)
        {
            // Builds one Measure object per data row, in file order.
            List<QueueItem_AmountOfFinalColor_Measure> p_list = new List<QueueItem_AmountOfFinalColor_Measure>();

            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                string readOneLine = streamReader.ReadLine();
                // Loops over data lines until ReadLine returns null.
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Sixteen columns or the whole list read fails.
                    if (aryFields.Length == 16)
                    {
                        // Each row becomes its own object, keeping every measure rather than only
                        // the last.
                        QueueItem_AmountOfFinalColor_Measure e = new QueueItem_AmountOfFinalColor_Measure()
                        {
                            COL_00_TypeOfMeasure = aryFields[0],
                            COL_01_Singular = aryFields[1],
                            COL_02_Plural = aryFields[2],
                            COL_03_AbbreviationSingular = aryFields[3],
                            COL_04_AbbreviationPlural = aryFields[4],
                            COL_05_ConversionToBase = aryFields[5],
                            COL_06_GUID = aryFields[6],
                            COL_07_OwnerGUID = aryFields[7],
                            COL_08_SpecialUse = aryFields[8],
                            COL_09_Active = aryFields[9],
                            COL_10_Deleted = aryFields[10],
                            COL_11_Name = aryFields[11],
                            COL_12_DateCreated = aryFields[12],
                            COL_13_DateChanged = aryFields[13],
                            COL_14_DateDeleted = aryFields[14],
                            COL_15_RecordType = aryFields[15],
                        };

                        // Added at once, since Measure objects have no children to load.
                        p_list.Add(e);
                    }
                    else
                    {
                        // The earlier elements are dropped with the local list when this throws.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // Empty for a header-only file.
            return p_list;

        }

        /// <summary>
        /// Columns stored as raw text with empty-string defaults.
        /// </summary>
        public  string COL_00_TypeOfMeasure = string.Empty;
        public  string COL_01_Singular = string.Empty;
        public  string COL_02_Plural = string.Empty;
        public  string COL_03_AbbreviationSingular = string.Empty;
        public  string COL_04_AbbreviationPlural = string.Empty;
        public  string COL_05_ConversionToBase = string.Empty;
        public  string COL_06_GUID = string.Empty;
        public  string COL_07_OwnerGUID = string.Empty;
        public  string COL_08_SpecialUse = string.Empty;
        public  string COL_09_Active = string.Empty;
        public  string COL_10_Deleted = string.Empty;
        public  string COL_11_Name = string.Empty;
        public  string COL_12_DateCreated = string.Empty;
        public  string COL_13_DateChanged = string.Empty;
        public  string COL_14_DateDeleted = string.Empty;
        public  string COL_15_RecordType = string.Empty;
    }

    /// <summary>
    /// Derived from System.Measure
    /// </summary>
    public class OwnColor_AmountLeft_Measure
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // Same sixteen-column Measure layout as QueueItem_AmountOfFinalColor_Measure; no child
            // files follow.
            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Header discarded.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Exact match on 16 fields; a trailing tab makes 17 and fails.
                    if (aryFields.Length == 16)
                    {
                        // The last valid row's values are the ones left in the fields.
                        this.COL_00_TypeOfMeasure = aryFields[0];
                        this.COL_01_Singular = aryFields[1];
                        this.COL_02_Plural = aryFields[2];
                        this.COL_03_AbbreviationSingular = aryFields[3];
                        this.COL_04_AbbreviationPlural = aryFields[4];
                        this.COL_05_ConversionToBase = aryFields[5];
                        this.COL_06_GUID = aryFields[6];
                        this.COL_07_OwnerGUID = aryFields[7];
                        this.COL_08_SpecialUse = aryFields[8];
                        this.COL_09_Active = aryFields[9];
                        this.COL_10_Deleted = aryFields[10];
                        this.COL_11_Name = aryFields[11];
                        this.COL_12_DateCreated = aryFields[12];
                        this.COL_13_DateChanged = aryFields[13];
                        this.COL_14_DateDeleted = aryFields[14];
                        this.COL_15_RecordType = aryFields[15];
                    }
                    else
                    {
                        // A bad row aborts the load; values from earlier rows remain.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<OwnColor_AmountLeft_Measure> LoadList(string filename)
        {
            // Result list in row order.
            List<OwnColor_AmountLeft_Measure> p_list = new List<OwnColor_AmountLeft_Measure>();

            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                string readOneLine = streamReader.ReadLine();
                // One data line per iteration after the header.
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Any other column count aborts the list read.
                    if (aryFields.Length == 16)
                    {
                        // A new object per row; field COL_nn receives column nn.
                        OwnColor_AmountLeft_Measure e = new OwnColor_AmountLeft_Measure()
                        {
                            COL_00_TypeOfMeasure = aryFields[0],
                            COL_01_Singular = aryFields[1],
                            COL_02_Plural = aryFields[2],
                            COL_03_AbbreviationSingular = aryFields[3],
                            COL_04_AbbreviationPlural = aryFields[4],
                            COL_05_ConversionToBase = aryFields[5],
                            COL_06_GUID = aryFields[6],
                            COL_07_OwnerGUID = aryFields[7],
                            COL_08_SpecialUse = aryFields[8],
                            COL_09_Active = aryFields[9],
                            COL_10_Deleted = aryFields[10],
                            COL_11_Name = aryFields[11],
                            COL_12_DateCreated = aryFields[12],
                            COL_13_DateChanged = aryFields[13],
                            COL_14_DateDeleted = aryFields[14],
                            COL_15_RecordType = aryFields[15],
                        };

                        // No child file to read, so the element is added directly.
                        p_list.Add(e);
                    }
                    else
                    {
                        // Leaves the using block, closing the reader, with no list returned.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // Empty for a file holding only the header.
            return p_list;

        }

        /// <summary>
        /// Raw column text; ConversionToBase and the dates are not parsed.
        /// </summary>
        public  string COL_00_TypeOfMeasure = string.Empty;
        public  string COL_01_Singular = string.Empty;
        public  string COL_02_Plural = string.Empty;
        public  string COL_03_AbbreviationSingular = string.Empty;
        public  string COL_04_AbbreviationPlural = string.Empty;
        public  string COL_05_ConversionToBase = string.Empty;
        public  string COL_06_GUID = string.Empty;
        public  string COL_07_OwnerGUID = string.Empty;
        public  string COL_08_SpecialUse = string.Empty;
        public  string COL_09_Active = string.Empty;
        public  string COL_10_Deleted = string.Empty;
        public  string COL_11_Name = string.Empty;
        public  string COL_12_DateCreated = string.Empty;
        public  string COL_13_DateChanged = string.Empty;
        public  string COL_14_DateDeleted = string.Empty;
        public  string COL_15_RecordType = string.Empty;
    }

    /// <summary>
    /// Derived from System.Measure
    /// </summary>
    public class OwnColor_AmountOriginalSearch_Measure
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // Leaf Measure class with the same sixteen-column layout as the other Measure classes
            // here.
            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // The header line is not validated and may have any number of columns.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Data rows must have exactly 16 tab-separated fields.
                    if (aryFields.Length == 16)
                    {
                        // Overwritten for every row, so only the final valid row is kept.
                        this.COL_00_TypeOfMeasure = aryFields[0];
                        this.COL_01_Singular = aryFields[1];
                        this.COL_02_Plural = aryFields[2];
                        this.COL_03_AbbreviationSingular = aryFields[3];
                        this.COL_04_AbbreviationPlural = aryFields[4];
                        this.COL_05_ConversionToBase = aryFields[5];
                        this.COL_06_GUID = aryFields[6];
                        this.COL_07_OwnerGUID = aryFields[7];
                        this.COL_08_SpecialUse = aryFields[8];
                        this.COL_09_Active = aryFields[9];
                        this.COL_10_Deleted = aryFields[10];
                        this.COL_11_Name = aryFields[11];
                        this.COL_12_DateCreated = aryFields[12];
                        this.COL_13_DateChanged = aryFields[13];
                        this.COL_14_DateDeleted = aryFields[14];
                        this.COL_15_RecordType = aryFields[15];
                    }
                    else
                    {
                        // A bad row aborts the load with a general Exception naming the file.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<OwnColor_AmountOriginalSearch_Measure> LoadList(string filename)
        {
            // Result list, one element per data row.
            List<OwnColor_AmountOriginalSearch_Measure> p_list = new List<OwnColor_AmountOriginalSearch_Measure>();

            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                string readOneLine = streamReader.ReadLine();
                // Reads to the end of the file.
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Sixteen fields or the call fails as a whole.
                    if (aryFields.Length == 16)
                    {
                        // Field numbers match column indexes, as in Load.
                        OwnColor_AmountOriginalSearch_Measure e = new OwnColor_AmountOriginalSearch_Measure()
                        {
                            COL_00_TypeOfMeasure = aryFields[0],
                            COL_01_Singular = aryFields[1],
                            COL_02_Plural = aryFields[2],
                            COL_03_AbbreviationSingular = aryFields[3],
                            COL_04_AbbreviationPlural = aryFields[4],
                            COL_05_ConversionToBase = aryFields[5],
                            COL_06_GUID = aryFields[6],
                            COL_07_OwnerGUID = aryFields[7],
                            COL_08_SpecialUse = aryFields[8],
                            COL_09_Active = aryFields[9],
                            COL_10_Deleted = aryFields[10],
                            COL_11_Name = aryFields[11],
                            COL_12_DateCreated = aryFields[12],
                            COL_13_DateChanged = aryFields[13],
                            COL_14_DateDeleted = aryFields[14],
                            COL_15_RecordType = aryFields[15],
                        };

                        // Added directly, since there is no child load.
                        p_list.Add(e);
                    }
                    else
                    {
                        // Thrown inside the using block; the caller gets no list.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // Empty when only the header is present.
            return p_list;

        }

        /// <summary>
        /// Stored as read; the empty-string default stays for a file with no data rows.
        /// </summary>
        public  string COL_00_TypeOfMeasure = string.Empty;
        public  string COL_01_Singular = string.Empty;
        public  string COL_02_Plural = string.Empty;
        public  string COL_03_AbbreviationSingular = string.Empty;
        public  string COL_04_AbbreviationPlural = string.Empty;
        public  string COL_05_ConversionToBase = string.Empty;
        public  string COL_06_GUID = string.Empty;
        public  string COL_07_OwnerGUID = string.Empty;
        public  string COL_08_SpecialUse = string.Empty;
        public  string COL_09_Active = string.Empty;
        public  string COL_10_Deleted = string.Empty;
        public  string COL_11_Name = string.Empty;
        public  string COL_12_DateCreated = string.Empty;
        public  string COL_13_DateChanged = string.Empty;
        public  string COL_14_DateDeleted = string.Empty;
        public  string COL_15_RecordType = string.Empty;
    }

    /// <summary>
    /// Derived from WorkStation.Workstation.MixingScales.ScaleType.Capacity
    /// </summary>
    public class WorkStation_MixingScales_ScaleType_Capacity
    {

        ///--------------------------------------------------------------------
        /// <summary>
        ///     Loads table from text file. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///--------------------------------------------------------------------
        public void Load(string filename)
        {
            // A single-column table with no child file.
            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Header line discarded.
                string readOneLine = streamReader.ReadLine();
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    // A line with no tab splits into exactly one field, so a blank line passes as
                    // one empty value.
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // Only rows containing a tab are rejected; two cells on one line fail here.
                    if (aryFields.Length == 1)
                    {
                        // Each row overwrites the value, so Load keeps only the last line's text.
                        this.COL_00_System_Double = aryFields[0];
                    }
                    else
                    {
                        // Reached only when a line contains at least one tab.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion the table

        }
        ///--------------------------------------------------------------------
        /// <summary>
        ///     Reads records from table text file, returning each as a List of each type. </summary>
        ///
        /// <param name="filename">
        ///     Text file containing table records. </param>
        ///
        /// <returns>
        ///     Records in a list. </returns>
        ///--------------------------------------------------------------------
        public static List<WorkStation_MixingScales_ScaleType_Capacity> LoadList(string filename)
        {
            // One element per data line, including blank lines, which become empty strings.
            List<WorkStation_MixingScales_ScaleType_Capacity> p_list = new List<WorkStation_MixingScales_ScaleType_Capacity>();

            FileInfo fileInfo = new FileInfo(filename);
            string baseFilename = fileInfo.FullName.Replace(fileInfo.Extension, "");
            #region Table

            using (StreamReader streamReader = new StreamReader(filename))
            {
                string readOneLine = streamReader.ReadLine();
                // Reads each line after the header until end of file.
                while ((readOneLine = streamReader.ReadLine()) != null)
                {
                    string[] aryFields = readOneLine.Split(new char[] { '\t' });

                    // One field means the line has no tab; anything else ends the call.
                    if (aryFields.Length == 1)
                    {
                        // Wraps the line's whole text as the single value.
                        WorkStation_MixingScales_ScaleType_Capacity e = new WorkStation_MixingScales_ScaleType_Capacity()
                        {
                            COL_00_System_Double = aryFields[0],
                        };

                        // Added directly; this class has no child data.
                        p_list.Add(e);
                    }
                    else
                    {
                        // A line with a tab aborts the whole list read.
                        throw new Exception(string.Format("File {0} has invalid format.", filename));
                    }
                }
            }
            #endregion
            // Empty for a header-only file.
            return p_list;

        }

        /// <summary>
        /// Holds the cell text unparsed, with its decimal separator exactly as in the file; a
        /// caller that needs a number must parse it.
        /// </summary>
        public  string COL_00_System_Double = string.Empty;
    }
}

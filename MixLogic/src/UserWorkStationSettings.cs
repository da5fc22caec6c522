/*
 * Keeps per-workstation preferences in small text files and caches most of them in static fields.
 * The settings covered are the default solids choice per paint system, the inventory-after-mixing
 * flag, the default mix amount and measure, the operator password rule, and the selected measures
 * and paint systems. Getters load lazily: while a cached field still holds its Undefined, zero or
 * empty marker they read the file, and they fall back to a built-in default when the file is
 * missing or holds nothing usable. Setters update the cache and rewrite the whole file. For
 * solids, a text's position in its options array equals the matching enum value, so text, index
 * and enum are converted through that array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static MixLogicData.Manager;
using System.IO;
using Internationalization;
using ConfigurationSettings;

namespace MixLogic
{
    /// <summary>
    /// All members are static, so each setting is shared by the whole process and stays cached
    /// until a setter replaces it; only the inventory flag is read from disk on each access.
    /// </summary>
    class UserWorkStationSettings
    {
        public const string String_Undefined = "";
        /// <summary>
        /// Copies the option texts for the paint system, drops empty entries and sorts the copy, so
        /// the shared arrays are not handed out; a paint system value outside the three cases
        /// yields an empty array. Because of the sort, a chosen text should be mapped back through
        /// Set_DefaultSolidsString rather than by its position.
        /// </summary>
        public static string[] SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem sps)
        {
            List<string> solids = new List<string>();

            switch (sps)
            {
                case eSolidsPaintSystem.PS35VOCWithHighSolids:
                    solids.AddRange(SolidsOptions_35VOCWithHighSolids);
                    break;
                case eSolidsPaintSystem.PS35VOC:
                    solids.AddRange(SolidsOptions_35VOC);
                    break;
                case eSolidsPaintSystem.PSSolvent:
                    solids.AddRange(SolidsOptions_Solvent);
                    break;
            }
            // Remove drops one occurrence per call, so the loop repeats until none is left.
            while (solids.Contains(string.Empty))
            {
                solids.Remove(string.Empty);
            }
            solids.Sort();
            return solids.ToArray();
        }

        /* store these in an array insetad of 3 public const strings
         * so that we can just index the eSolids and not
         * do duplicate operations
         */
        public const string String_AllSolids = "All";
        public const string String_HighSolids = "High Solids";
        public const string String_MediumSolids = "Medium Solids";
        public const string String_NormalSolids = "Normal Solids";
        public const string String_XHSSolids = "XHS";

        /// <summary>
        /// Each array's order is the enum order for its paint system: All is at position 0 in all
        /// three, and XHS sits at 2 in SolidsOptions_35VOC, matching eSolids35VOC.XHS = 2.
        /// Reordering an array without its enum would change what saved indexes mean.
        /// </summary>
        private static readonly string[] SolidsOptions_Solvent = new string[] { String_AllSolids, String_HighSolids,
            String_MediumSolids, String_NormalSolids
        };
        private static readonly string[] SolidsOptions_35VOC = new string[] { String_AllSolids, String_NormalSolids,
            String_XHSSolids
        };
        private static readonly string[] SolidsOptions_35VOCWithHighSolids = new string[] { String_AllSolids, String_HighSolids,
            String_NormalSolids, String_XHSSolids
        };


        /// <summary>
        /// Cached default per paint system; Undefined (99) means not yet loaded, which makes
        /// Get_DefaultSolids read that paint system's file.
        /// </summary>
        private static eSolidsSolvent m_DefaultSolids_Solvent = eSolidsSolvent.Undefined;
        private static eSolids35VOC m_DefaultSolids_35VOC = eSolids35VOC.Undefined;
        private static eSolids35VOCWithHighSolids m_DefaultSolids_35VOCWithHighSolids = eSolids35VOCWithHighSolids.Undefined;

        public enum eSolidsSolvent
        {
            All = 0,
            High = 1,
            Medium = 2,
            Normal = 3,
            /// <summary>
            /// Equals the number of real options and is the exclusive upper bound that
            /// Set_DefaultSolids checks; Undefined lies far outside that range.
            /// </summary>
            SolidsCount = 4,
            Undefined = 99
        }
        public enum eSolids35VOC
        {
            All = 0,
            Normal = 1,
            XHS = 2,
            SolidsCount = 3,
            Undefined = 99
        }
        public enum eSolids35VOCWithHighSolids
        {
            All = 0,
            /// <summary>
            /// High, Normal and XHS take 1, 2 and 3 implicitly, matching their positions in
            /// SolidsOptions_35VOCWithHighSolids.
            /// </summary>
            High,
            Normal,
            XHS,
            SolidsCount = 4,
            Undefined = 99
        }

        public enum eSolidsPaintSystem
        {
            PS35VOC,
            PSSolvent,
            PS35VOCWithHighSolids
        }

        /// <summary>
        /// Turns the stored index into its option text, e.g. PSSolvent with index 2 gives Medium
        /// Solids. An index beyond the array yields All. So does a paint system no case handles,
        /// for which Get_DefaultSolids returns 0 but no case here matches.
        /// </summary>
        public static string Get_DefaultSolidsString(eSolidsPaintSystem sps)
        {
            int idx = Get_DefaultSolids(sps);
            switch (sps)
            {
                case eSolidsPaintSystem.PS35VOCWithHighSolids:
                    if (idx < SolidsOptions_35VOCWithHighSolids.Length)
                    {
                        return SolidsOptions_35VOCWithHighSolids[idx];
                    }
                    break;
                case eSolidsPaintSystem.PS35VOC:
                    if (idx < SolidsOptions_35VOC.Length)
                    {
                        return SolidsOptions_35VOC[idx];
                    }
                    break;
                case eSolidsPaintSystem.PSSolvent:
                    if (idx < SolidsOptions_Solvent.Length)
                    {
                        return SolidsOptions_Solvent[idx];
                    }
                    break;
            }
            return String_AllSolids;
        }
        /// <summary>
        /// Matches the text against the paint system's options ignoring case and caches the
        /// matching position as the enum value; "normal solids" for PS35VOC becomes index 1. When
        /// nothing matches, the cache is left as it was. The file is then rewritten with whatever
        /// Get_DefaultSolids returns, which loads from the file or falls back to All if nothing was
        /// cached yet.
        /// </summary>
        public static void Set_DefaultSolidsString(eSolidsPaintSystem sps, string defaultsolids)
        {
            string[] options = new string[0];
            string file = string.Empty;
            switch (sps)
            {
                case eSolidsPaintSystem.PS35VOCWithHighSolids:
                    file = FilesAndFolders.Settings_DefaultSolidsFile_35VOCWithHighSolids;
                    options = SolidsOptions_35VOCWithHighSolids;
                    break;
                case eSolidsPaintSystem.PS35VOC:
                    file = FilesAndFolders.Settings_DefaultSolidsFile_35VOC;
                    options = SolidsOptions_35VOC;
                    break;
                case eSolidsPaintSystem.PSSolvent:
                    file = FilesAndFolders.Settings_DefaultSolidsFile_Solvent;
                    options = SolidsOptions_Solvent;
                    break;
            }

            for (int ctr = 0; ctr < options.Length; ctr++)
            {
                if (string.Compare(defaultsolids, options[ctr], true) == 0)
                {
                    switch (sps)
                    {
                        case eSolidsPaintSystem.PS35VOCWithHighSolids:
                            m_DefaultSolids_35VOCWithHighSolids = (eSolids35VOCWithHighSolids)ctr;
                            break;
                        case eSolidsPaintSystem.PS35VOC:
                            m_DefaultSolids_35VOC = (eSolids35VOC)ctr;
                            break;
                        case eSolidsPaintSystem.PSSolvent:
                            m_DefaultSolids_Solvent = (eSolidsSolvent)ctr;
                            break;
                    }
                }
            }
            // An unhandled paint system leaves file empty, so nothing is written.
            if (!string.IsNullOrEmpty(file))
            {
                int current = Get_DefaultSolids(sps);
                using (StreamWriter writer = new StreamWriter(file, false))
                {
                    writer.WriteLine(current);
                }
            }
        }
        /// <summary>
        /// Returns the cached index, reading the file only while the cache is Undefined. Each
        /// trimmed line is compared with the decimal text of every valid index: for PS35VOC a line
        /// "2" sets XHS, while "3" or "XHS" is ignored. A later valid line overrides an earlier
        /// one. With no file or no valid line, All (0) is cached, so the file is not read again in
        /// this process.
        /// </summary>
        public static int Get_DefaultSolids(eSolidsPaintSystem sps)
        {
            string filename = string.Empty;
            bool readfile = false;
            string[] options = new string[0];
            switch (sps)
            {
                case eSolidsPaintSystem.PS35VOCWithHighSolids:
                    options = SolidsOptions_35VOCWithHighSolids;
                    filename = FilesAndFolders.Settings_DefaultSolidsFile_35VOCWithHighSolids;
                    if (m_DefaultSolids_35VOCWithHighSolids == eSolids35VOCWithHighSolids.Undefined)
                    {
                        readfile = true;
                    }
                    break;
                case eSolidsPaintSystem.PS35VOC:
                    options = SolidsOptions_35VOC;
                    filename = FilesAndFolders.Settings_DefaultSolidsFile_35VOC;
                    if (m_DefaultSolids_35VOC == eSolids35VOC.Undefined)
                    {
                        readfile = true;
                    }
                    break;
                case eSolidsPaintSystem.PSSolvent:
                    options = SolidsOptions_Solvent;
                    filename = FilesAndFolders.Settings_DefaultSolidsFile_Solvent;
                    if (m_DefaultSolids_Solvent == eSolidsSolvent.Undefined)
                    {
                        readfile = true;
                    }
                    break;
            }
            if (readfile)
            {
                if (File.Exists(filename))
                {
                    using (StreamReader reader = new StreamReader(filename))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string item = line.Trim();
                            for (int ctr = 0; ctr < options.Length; ctr++)
                            {
                                if (string.Compare(ctr.ToString(), item, true) == 0)
                                {
                                    switch (sps)
                                    {
                                        case eSolidsPaintSystem.PS35VOCWithHighSolids:
                                            m_DefaultSolids_35VOCWithHighSolids = (eSolids35VOCWithHighSolids)ctr;
                                            break;
                                        case eSolidsPaintSystem.PS35VOC:
                                            m_DefaultSolids_35VOC = (eSolids35VOC)ctr;
                                            break;
                                        case eSolidsPaintSystem.PSSolvent:
                                            m_DefaultSolids_Solvent = (eSolidsSolvent)ctr;
                                            break;
                                        default:
                                            break;
                                    }
                                    // Stops scanning indexes for this line only; the outer loop
                                    // still reads the remaining lines.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            switch (sps)
            {
                case eSolidsPaintSystem.PS35VOCWithHighSolids:
                    if (m_DefaultSolids_35VOCWithHighSolids == eSolids35VOCWithHighSolids.Undefined)
                    {
                        m_DefaultSolids_35VOCWithHighSolids = eSolids35VOCWithHighSolids.All;
                    }
                    return (int)m_DefaultSolids_35VOCWithHighSolids;
                case eSolidsPaintSystem.PS35VOC:
                    if (m_DefaultSolids_35VOC == eSolids35VOC.Undefined)
                    {
                        m_DefaultSolids_35VOC = eSolids35VOC.All;
                    }
                    return (int)m_DefaultSolids_35VOC;
                case eSolidsPaintSystem.PSSolvent:
                    if (m_DefaultSolids_Solvent == eSolidsSolvent.Undefined)
                    {
                        m_DefaultSolids_Solvent = eSolidsSolvent.All;
                    }
                    return (int)m_DefaultSolids_Solvent;
            }
            // Reached only for a paint system value outside the three cases.
            return 0;
        }
        /// <summary>
        /// Stores a numeric default and replaces anything outside 0 to SolidsCount - 1 with All; 3
        /// for PS35VOC is not below SolidsCount 3 and becomes 0. The file is then rewritten with
        /// the resulting index, taken through Get_DefaultSolids, so the value written is never
        /// Undefined.
        /// </summary>
        public static void Set_DefaultSolids(eSolidsPaintSystem sps, int value)
        {
            string filename = string.Empty;
            switch (sps)
            {
                case eSolidsPaintSystem.PS35VOCWithHighSolids:
                    filename = FilesAndFolders.Settings_DefaultSolidsFile_35VOCWithHighSolids;
                    if (value >= 0 && value < (int)eSolids35VOCWithHighSolids.SolidsCount)
                    {
                        m_DefaultSolids_35VOCWithHighSolids = (eSolids35VOCWithHighSolids)value;
                    }
                    else
                    {
                        m_DefaultSolids_35VOCWithHighSolids = eSolids35VOCWithHighSolids.All;
                    }
                    break;
                case eSolidsPaintSystem.PS35VOC:
                    filename = FilesAndFolders.Settings_DefaultSolidsFile_35VOC;
                    if (value >= 0 && value < (int)eSolids35VOC.SolidsCount)
                    {
                        m_DefaultSolids_35VOC = (eSolids35VOC)value;
                    }
                    else
                    {
                        m_DefaultSolids_35VOC = eSolids35VOC.All;
                    }
                    break;
                case eSolidsPaintSystem.PSSolvent:
                    filename = FilesAndFolders.Settings_DefaultSolidsFile_Solvent;
                    if (value >= 0 && value < (int)eSolidsSolvent.SolidsCount)
                    {
                        m_DefaultSolids_Solvent = (eSolidsSolvent)value;
                    }
                    else
                    {
                        m_DefaultSolids_Solvent = eSolidsSolvent.All;
                    }
                    break;
            }
            if (!string.IsNullOrEmpty(filename))
            {
                using (StreamWriter writer = new StreamWriter(filename, false))
                {
                    writer.WriteLine(Get_DefaultSolids(sps));
                }
            }
        }

        /// <summary>
        /// used to store on the local computer whether or not not inventory is updated when a mix is completed
        /// </summary>
        public static bool UpdateInventoryAferMixing
        {
            get
            {
                // Not cached: only a first line equal to yes in any letter case gives true. A
                // missing file, an empty first line or any other text gives false.
                if (File.Exists(FilesAndFolders.Settings_UpdateInventoryAfterMixingFile))
                {
                    using (StreamReader reader = new StreamReader(FilesAndFolders.Settings_UpdateInventoryAfterMixingFile))
                    {
                        string item = reader.ReadLine();
                        if (!string.IsNullOrEmpty(item))
                        {
                            return string.Compare(item, "yes", true) == 0 ? true : false;
                        }
                    }
                }
                return false;
            }
            set
            {
                using (StreamWriter writer = new StreamWriter(FilesAndFolders.Settings_UpdateInventoryAfterMixingFile))
                {
                    // Written without a line break; the getter reads the first line, so this is
                    // read the same either way.
                    writer.Write((value) ? "yes" : "no");
                }
            }
        }

        /// <summary>
        /// Fallback of 0.1 Liter, used when no usable amount or measure is stored.
        /// </summary>
        private class MixAmountDefaults
        {
            public static readonly decimal DefaultMixAmount = 0.1M;
            public const string DefaultMixMeasure = "Liter";
        }

        /// <summary>
        /// Cached default mix amount and measure; 0 and empty mean not loaded, which makes the
        /// properties below call LoadDefaultMixAmount.
        /// </summary>
        private static decimal m_DefaultMixUnits = 0;
        private static string m_DefaultMixMeasure = string.Empty;
        /// <summary>
        /// Collects the singular names of all configured measures, then reads the UOM file, whose
        /// lines are an amount, a tab and a measure. A line counts only with exactly two non-empty
        /// fields and a measure matching a known name ignoring case; the configured spelling is the
        /// one stored. Parsing runs inside the same SoftwareCulture scope that SaveDefaultMixAmount
        /// writes under. The cache is not cleared first, so held values survive a file with no
        /// valid line, and a later valid line overrides an earlier one.
        /// </summary>
        private static void LoadDefaultMixAmount()
        {
            List<string> measures = new List<string>();

            using (new SoftwareCulture())
            {
                foreach (SettingsClasses.Measure measure in Properties.Settings.Default.Measures)
                {
                    measures.Add(measure.Singular);
                }
            }

            if (File.Exists(FilesAndFolders.Settings_DefaultUOMFile))
            {
                using (new SoftwareCulture())
                {
                    using (StreamReader reader = new StreamReader(FilesAndFolders.Settings_DefaultUOMFile))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] values = line.Split('\t');

                            if (values.Length == 2 && !string.IsNullOrEmpty(values[0]) && !string.IsNullOrEmpty(values[1]))
                            {
                                foreach (string measure in measures)
                                {
                                    if (string.Compare(values[1].Trim(), measure, true) == 0)
                                    {
                                        // The measure is stored even when the amount does not
                                        // parse; the amount cached before then stays.
                                        m_DefaultMixMeasure = measure;
                                        decimal num = 0;
                                        if (decimal.TryParse(values[0], out num))
                                        {
                                            m_DefaultMixUnits = num;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Zero, from an empty or unusable file, falls back to 0.1; a negative amount from the
            // file passes here and is replaced by the DefaultMixUnits getter.
            if (m_DefaultMixUnits == 0) m_DefaultMixUnits = MixAmountDefaults.DefaultMixAmount;
            if (string.IsNullOrEmpty(m_DefaultMixMeasure.Trim())) m_DefaultMixMeasure = MixAmountDefaults.DefaultMixMeasure;
        }
        //------------------------------------------------
        private static void SaveDefaultMixAmount()
        {
            // Writes the amount with two decimal places and the trimmed measure, tab-separated,
            // replacing the file. Reloading afterwards makes the cache match the file, so 1.234 is
            // written and read back as 1.23 when the measure is a known one.
            using (new SoftwareCulture())
            {
                using (StreamWriter writer = new StreamWriter(FilesAndFolders.Settings_DefaultUOMFile, false))
                {
                    writer.WriteLine(string.Format("{0}\t{1}", m_DefaultMixUnits.ToString("F2"), m_DefaultMixMeasure.Trim()));
                }
            }
            LoadDefaultMixAmount();
        }
        public static decimal DefaultMixUnits
        {
            get
            {
                // Loads when the cache is not positive and falls back to 0.1 if it still is not,
                // so a negative amount from the file is not returned.
                if (m_DefaultMixUnits <= 0)
                {
                    LoadDefaultMixAmount();
                }
                if (m_DefaultMixUnits <= 0) m_DefaultMixUnits = MixAmountDefaults.DefaultMixAmount;
                return m_DefaultMixUnits;
            }
            set
            {
                // A zero or negative amount is stored as 1, not the 0.1 fallback; an empty measure
                // is filled in so the saved line has both fields.
                if (value <= 0) value = 1;
                m_DefaultMixUnits = value;
                if (string.IsNullOrEmpty(m_DefaultMixMeasure)) m_DefaultMixMeasure = MixAmountDefaults.DefaultMixMeasure;
                SaveDefaultMixAmount();
            }
        }
        public static string DefaultMixMeasure
        {
            get
            {
                // Loads when either half is unset, since both come from the same file line.
                if (string.IsNullOrEmpty(m_DefaultMixMeasure) || m_DefaultMixUnits <= 0)
                {
                    LoadDefaultMixAmount();
                }
                if (string.IsNullOrEmpty(m_DefaultMixMeasure)) m_DefaultMixMeasure = MixAmountDefaults.DefaultMixMeasure;
                return m_DefaultMixMeasure;
            }
            set
            {
                // Null or empty becomes Liter. A measure not among the configured ones is still
                // saved, but the reload in SaveDefaultMixAmount skips that line and leaves this
                // value cached.
                if (string.IsNullOrEmpty(value))
                {
                    value = MixAmountDefaults.DefaultMixMeasure;
                }
                m_DefaultMixMeasure = value;
                SaveDefaultMixAmount();
            }
        }



        /// <summary>
        /// Values double as indexes into PasswordRequirementOptions, so AtLogin (1) pairs with "At
        /// Login"; Undefined pairs with the empty last entry and marks the cache as not loaded.
        /// </summary>
        public enum ePasswordRequirements
        {
            AtMix,   // operator password is required at mix
            AtLogin, // operator password is required at login
            AtMixAndLogin, // operator password is required at mix and login
            Never,    // operator password is not required at mix or login, regardless of anything else
            Undefined
        }
        private static ePasswordRequirements m_PasswordRequirements = ePasswordRequirements.Undefined;
        public static readonly string[] PasswordRequirementOptions = new string[] { "At Mix", "At Login", "At Mix and Login", "Never", string.Empty };

        /// <summary>
        /// The getter maps through PasswordRequirements, which loads lazily. The setter matches
        /// ignoring case, so "at mix and login" gives AtMixAndLogin, and unmatched text falls back
        /// to AtMix; both setter paths go through the PasswordRequirements setter, which saves the
        /// file.
        /// </summary>
        public static string PasswordRequirementsString
        {
            get
            {
                return PasswordRequirementOptions[(int)PasswordRequirements];
            }
            set
            {
                for (int ctr = 0; ctr < PasswordRequirementOptions.Length; ctr++)
                {
                    if (string.Compare(value, PasswordRequirementOptions[ctr], true) == 0)
                    {
                        PasswordRequirements = (ePasswordRequirements)ctr;
                        return;
                    }
                }
                PasswordRequirements = ePasswordRequirements.AtMix;
            }
        }

        /// <summary>
        /// Returns null when the file is absent; otherwise it decrypts with the same per-computer
        /// key constant that WriteEncryptedFile passes, so files written by one are read with the
        /// same key argument by the other.
        /// </summary>
        public static string ReadEncryptedFile(string filename)
        {
            if (File.Exists(filename))
            {
                return EncryptAssist.Utility.DecryptFile(filename, EncryptAssist.Utility.StandardSaltKeyPerComputer);
            } return null;
        }
        public static void WriteEncryptedFile(string filename, string unencryptedtext)
        {
            EncryptAssist.Utility.EncryptFile(filename, unencryptedtext, EncryptAssist.Utility.StandardSaltKeyPerComputer);
        }

        /// <summary>
        /// storage location for password requirements
        /// </summary>
        public static ePasswordRequirements PasswordRequirements
        {
            get
            {
                // Loads once: AtMix is set before the file is read, so it stays the result when
                // the file is missing or has no matching line, and a later matching line overrides
                // an earlier one.
                if (m_PasswordRequirements == ePasswordRequirements.Undefined)
                {
                    m_PasswordRequirements = ePasswordRequirements.AtMix;
                    if (File.Exists(FilesAndFolders.Settings_PasswordRequirementsFile))
                    {
                        using (StreamReader reader = new StreamReader(FilesAndFolders.Settings_PasswordRequirementsFile))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                string item = line.Trim();
                                for (int ctr = 0; ctr < PasswordRequirementOptions.Length; ctr++)
                                {
                                    if (string.Compare(item, PasswordRequirementOptions[ctr], true) == 0)
                                    {
                                        m_PasswordRequirements = (ePasswordRequirements)ctr;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return m_PasswordRequirements;
            }
            set
            {
                // The field is set first because PasswordRequirementsString reads it back to
                // produce the saved text, e.g. AtLogin saves At Login.
                m_PasswordRequirements = value;
                using (StreamWriter writer = new StreamWriter(FilesAndFolders.Settings_PasswordRequirementsFile, false))
                {
                    writer.WriteLine(PasswordRequirementsString);
                }
            }
        }

        /// <summary>
        /// Caches for the two selection lists; an empty list means not loaded, so the getters
        /// reread the file or rebuild the list while it stays empty.
        /// </summary>
        private static List<string> m_SelectedPaintSystems = new List<string>();
        private static List<string> m_SelectedMeasures = new List<string>();


        /// <summary>
        /// Property referencing the selected Measures stored in the Mixing
        /// Station's Settings file.  If none are found in that file (or the
        /// file doesn't exist), then this property get all the Measure names
        /// and uses those for the selected Measures.
        /// </summary>
        public static List<string> SelectedMeasures
        {
            get
            {
                // Returns the cached list itself, so changes made through the returned reference
                // alter the cache without being saved. Blank lines in the file are skipped. The
                // fallback to all configured measures is kept only in memory and is not written to
                // the file.
                if (m_SelectedMeasures.Count == 0)
                {
                    if (File.Exists(FilesAndFolders.Settings_SelectedMeasuresFile))
                    {
                        using (StreamReader reader =
                            new StreamReader(FilesAndFolders.Settings_SelectedMeasuresFile))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                string item = line.Trim();
                                if (!string.IsNullOrEmpty(item))
                                {
                                    m_SelectedMeasures.Add(item);
                                }
                            }
                        }
                    }
                }

                if (m_SelectedMeasures.Count == 0)
                {
                    using (new SoftwareCulture())
                    {
                        foreach (SettingsClasses.Measure measure in Properties.Settings.Default.Measures)
                        {
                            m_SelectedMeasures.Add(measure.Singular);
                        }
                    }
                }

                return m_SelectedMeasures;
            }
            set
            {
                // The getter returns this same list object, so the items are copied before the
                // list is cleared.
                List<string> items = new List<string>(value);
                m_SelectedMeasures.Clear();
                // Replaces the file; an empty list leaves it empty, and the next get then falls
                // back to all configured measures.
                using (StreamWriter writer =
                    new StreamWriter(FilesAndFolders.Settings_SelectedMeasuresFile, false))
                {
                    foreach (string item in items)
                    {
                        writer.WriteLine(item);
                        m_SelectedMeasures.Add(item);
                    }
                }
            }
        }



        /// <summary>
        /// Property referencing the selected Paint Systems stored in the Mixing
        /// Station's Settings file.  If none are found in that file (or the
        /// file doesn't exist), then this property gets all the selectable Paint System numbers
        /// and uses those for the selected Paint Systems.
        /// </summary>
        public static List<string> SelectedPaintSystemNumbers
        {
            get
            {
                // Unlike SelectedMeasures, the fallback of every selectable paint system number is
                // saved through the setter, so the file then holds that list. If none is
                // selectable, the list stays empty and the file is rewritten empty on each get.
                if (m_SelectedPaintSystems.Count == 0)
                {
                    if (File.Exists(FilesAndFolders.Settings_SelectedPaintSystemsFile))
                    {
                        using (StreamReader reader =
                            new StreamReader(FilesAndFolders.Settings_SelectedPaintSystemsFile))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                string item = line.Trim();
                                if (!string.IsNullOrEmpty(item))
                                {
                                    m_SelectedPaintSystems.Add(item);
                                }
                            }
                        }
                    }
                }

                if (m_SelectedPaintSystems.Count == 0)
                {
                    List<string> paintsystem = new List<string>();
                    PaintSystems.SelectParams p = new PaintSystems.SelectParams();
                    p.IsSelectable = true;
                    foreach (PaintSystems pnum in PaintSystems.Select(p))
                    {
                        paintsystem.Add(pnum.PaintSystemNumber);
                    }
                    SelectedPaintSystemNumbers = paintsystem;
                }

                return m_SelectedPaintSystems;
            }
            set
            {
                // Copied first because value may be this same cached list, which is cleared next.
                List<string> items = new List<string>(value);
                m_SelectedPaintSystems.Clear();
                using (StreamWriter writer =
                    new StreamWriter(FilesAndFolders.Settings_SelectedPaintSystemsFile, false))
                {
                    foreach (string item in items)
                    {
                        writer.WriteLine(item);
                        m_SelectedPaintSystems.Add(item);
                    }
                }
            }
        }
        //--------------------------------------
    }
}

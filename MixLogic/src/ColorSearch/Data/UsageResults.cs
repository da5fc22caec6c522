/*
 * Runs a usage search over the vwSearchUsageLookup view and turns each matching row into a
 * Models.UsageResults entry for display. Rows are filtered by the workstation's selected paint
 * systems, formatted into description strings, given brand-specific fields, sorted with
 * CompareUsage, and then collapsed so rows that differ only by model become one entry with a
 * merged model list. Helper queries supply distinct values for edit lists. SaveUsageLookup writes
 * edited entries back to the local database and, when a server connection is found, to the server
 * too. It needs Controllers.UsageResults.originalUsageResult to hold an entry for each DatabaseId.
 * RegionNames, the cached HideNavigator flag and IsDataModified are static state shared by all
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using X = ConfigurationSettings.Configuration;
using MixLogic.ColorSearch.Models;
using MixLogic.ColorSearch.Data;
using static MixLogicData.Manager;
using UserData;
using System.Drawing;
using System.IO;
using ConfigurationSettings;
using SettingsClasses;

namespace MixLogic.ColorSearch.Data
{
    /// <summary>
    /// Holds only static members and is separate from the Models.UsageResults type that it builds
    /// and returns.
    /// </summary>
    class UsageResults
    {
        #region Constants
        /// <summary>
        /// Under the CCVA brand, SearchUsage puts this value first in RegionNames, ahead of the
        /// sorted region names.
        /// </summary>
        public const string STR_SELECT_ALL_REGION_NAMES = "All";
        #endregion Constants

        #region Properties
        // This class is used to store dynamic properties, so that if new features are
        //  added, we don't have to add new fields to a database to persist settings.
        class Properties
        {
            /// <summary>
            /// A null value means the check has not run yet; the HideNavigator getter fills it on
            /// first read.
            /// </summary>
            public bool? HideNavigator = null;
        }

        /// <summary>
        /// There is one shared instance, so the file check behind HideNavigator runs at most once
        /// per process.
        /// </summary>
        static Properties Property = new Properties();

        /// <summary>
        /// If a non-null string is found in NoColorChip.ini, then the navigators or
        /// chip numbers will be hidden at the prompting of a customer.
        /// </summary>
        public static bool HideNavigator
        {
            get
            {
                // Only the file's existence in the current working directory is tested, not its
                // content. The result is cached, so creating or deleting the file later has no
                // effect until the process restarts.
                if (Property.HideNavigator == null)
                {
                    if (File.Exists("NoColorChip.ini"))
                        Property.HideNavigator = true;
                    else
                        Property.HideNavigator = false;
                }
                // This cast cannot fail, because the branch above has just set the value if it was
                // null.
                return (bool)Property.HideNavigator;
            }
        }

        /// <summary>
        /// SearchUsage clears and refills this list on every call, but only the CCVA brand adds
        /// names, so for other brands it stays empty after a search.
        /// </summary>
        public static List<string> RegionNames { get; set; } = new List<string>();

        /// <summary>
        /// Track key changes to all UsageResults so that the user
        /// can be prompted to save or discard
        /// </summary>
        public static bool IsDataModified { get; set; } = false;
        #endregion Properties

        #region Private methods
        /// <summary>
        /// Format (start-end) years
        /// </summary>
        /// <param name="start">year</param>
        /// <param name="end">year</param>
        /// <returns>formated Years Text</returns>
        private static string FormatYears(int? start, int? end)
        {
            // A zero or negative year counts as missing. For example, (1998, 2004) gives
            // "1998-2004", (1998, 0) gives "1998-", (null, 2004) gives "2004", and (0, null) gives
            // an empty string.
            if (start.HasValue && start.Value <= 0)
                start = null;

            if (end.HasValue && end.Value <= 0)
                end = null;

            // HasValue and the != null test check the same thing here. A start with no end keeps a
            // trailing dash, while an end with no start is shown bare.
            if (start.HasValue && end.HasValue && start != null && end != null)
                return string.Format("{0}-{1}", (int)start, (int)end);
            else if (start.HasValue && start != null)
                return string.Format("{0}-", (int)start);
            else if (end.HasValue && end != null)
                return string.Format("{0}", (int)end);

            return string.Empty;
        }

        /// <summary>
        /// Combine Make + Model so that Model appears when
        /// result is ordered by Make
        /// </summary>
        /// <param name="ul">vwSearchUsageLookup</param>
        /// <returns>Make + Model</returns>
        private static string GetMakeModelDescription(vwSearchUsageLookup ul)
        {
            // The comparison ignores case, so Make "Ford" with Model "FORD" gives "Ford", while
            // Model "Focus" gives "Ford Focus". A null or empty Model gives the Make alone.
            if (string.IsNullOrEmpty(ul.Model) || string.Compare(ul.Make, ul.Model, true) == 0)
            {
                return ul.Make;
            }
            else
            {
                return string.Format("{0} {1}", ul.Make, ul.Model);
            }
        }
        #endregion Private method


        #region Public functions
        /// <summary>
        /// This method wraps the call to the UsagelookUp class.  Here some formatting
        ///  operations are performed to keep the consumer code as simple as possible.
        /// </summary>
        /// <param name="Make">Vehicle make</param>
        /// <param name="OwnerColorCode">Owner color code</param>
        /// <param name="OwnerColorCode_1">Owner color code 1</param>
        /// <param name="OwnerColorCode_2">Owner color code 2</param>
        /// <param name="Year">Year like or year</param>
        /// <param name="ColorDescription">Color description</param>
        /// <param name="Position">Color position</param>
        /// <param name="FormulaCode">MixLogic code</param>
        /// <param name="NavigatorNumber">Color chip number</param>
        /// <param name="ColorFamily">Color family name</param>
        /// <param name="Model">Vehicle model</param>
        /// <param name="PaintSystemNumber">Paint system number</param>
        /// <returns>List of UsageResult</returns>
        public static List<Models.UsageResults> SearchUsage(string Make = null, string OwnerColorCode = null, string OwnerColorCode_1 = null, string OwnerColorCode_2 = null, string Year = null, string ColorDescription = null,
                                                     string Position = null, string FormulaCode = null, string NavigatorNumber = null, string ColorFamily = null, string Model = null, string PaintSystemNumber = null)
        {
            // Every search parameter is optional. A null or empty parameter is passed through
            // unchanged to vwSearchUsageLookup.Select.
            List<Models.UsageResults> lst = new List<Models.UsageResults>();

            // A Year that does not parse as an integer is dropped without error, and the search
            // then runs with no year filter. A parsed year is passed as YearMinimum.
            int? intYear = null;
            if (!string.IsNullOrEmpty(Year))
            {
                int temp = 0;
                if (int.TryParse(Year, out temp))
                    intYear = temp;
            }

            // Reads the cached flag once, before the loop, rather than once per row.
            bool hideNav = UsageResults.HideNavigator;

            // Wraps the description in asterisks before the query, so "Red" is sent as "*Red*".
            if (!string.IsNullOrEmpty(ColorDescription))
                ColorDescription = string.Format("*{0}*", ColorDescription);

            // Cleared before the loop so that region names from a previous search do not carry
            // over.
            RegionNames.Clear();
            foreach (vwSearchUsageLookup ul in vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams
            {
                Make = Make,
                OwnerColorCode = OwnerColorCode,
                OwnerColorCode_1 = OwnerColorCode_1,
                OwnerColorCode_2 = OwnerColorCode_2,
                ColorDescription = ColorDescription,
                MainMixLogicCode = FormulaCode,
                Position = Position,
                NavigatorNumber = NavigatorNumber,
                YearMinimum = intYear,
                Model = Model,
                ColorFamily = ColorFamily,
                PaintSystemNumber = PaintSystemNumber
            }))
            {
                // Eliminate MixLogic paint systems which we don't sell
                if (!string.IsNullOrEmpty(ul.PaintSystemNumber))
                {
                    // A row with an empty PaintSystemNumber is always kept. Any other row is kept
                    // only if its number is among the workstation's selected paint systems.
                    if (!UserWorkStationSettings.SelectedPaintSystemNumbers.Contains(ul.PaintSystemNumber))
                        continue;
                }

                // Eliminate the Main position for gui
                if (string.Compare(ul.Position, "Main", true) == 0)
                    ul.Position = string.Empty;

                // Remove color chip numbers if needed
                if (hideNav)
                    ul.NavigatorNumber = string.Empty;

                // Fomat year string
                string strYears = FormatYears(ul.YearMinimum, ul.YearMaximum);
 
                // Only OwnerColorCode and OwnerColorCode_1 are shown, joined by "/". Codes "A1"
                // and "B2" give "A1/B2", and an empty code is left out.
                List<string> ownerCodes = new List<string>();
                if (!string.IsNullOrEmpty(ul.OwnerColorCode))
                    ownerCodes.Add(ul.OwnerColorCode);
                if (!string.IsNullOrEmpty(ul.OwnerColorCode_1))
                    ownerCodes.Add(ul.OwnerColorCode_1);

                // The text has three lines: make and model, owner codes, years and colour
                // description; then the paint system description and formula code; then the
                // navigator number. That last value is already blanked when navigators are hidden,
                // and it does not carry the CCVA prefix added further down.
                string CombinedDescription = string.Format("{0} {1} {2} {3}\r\n{4} {5}\r\n{6}", GetMakeModelDescription(ul),
                                                                                          string.Join("/", ownerCodes.ToArray()),
                                                                                          strYears,
                                                                                          ul.ColorDescription,
                                                                                          ul.PaintSystemDescription, 
                                                                                          ul.MainMixLogicCode,
                                                                                          ul.NavigatorNumber);

                // Uses the same format and the same values as CombinedDescription, so both texts
                // are equal when the entry is created.
                string HeaderInformation = string.Format("{0} {1} {2} {3}\r\n{4} {5}\r\n{6}", GetMakeModelDescription(ul),
                                                                                              string.Join("/", ownerCodes.ToArray()),
                                                                                              strYears,
                                                                                              ul.ColorDescription,
                                                                                              ul.PaintSystemDescription,
                                                                                              ul.MainMixLogicCode,
                                                                                              ul.NavigatorNumber);

                // Position is read after "Main" has been blanked, so MultiTone is true only for a
                // case-insensitive "Dual Tone". A null Notes becomes empty, VariantType is the
                // enum name or empty, and HasAccentColors is true when AccentColorCount is
                // positive.
                var urs = new Models.UsageResults
                {
                    MultiTone               = string.Compare(ul.Position, "Dual Tone", true) == 0 ? true : false,
                    CombinedDescription     = CombinedDescription,
                    OwnerColorCode_1        = ul.OwnerColorCode_1,
                    OwnerColorCode_2        = ul.OwnerColorCode_2,
                    OwnerColorCode_3        = ul.OwnerColorCode_3,
                    OwnerColorCode_4        = ul.OwnerColorCode_4,
                    OwnerColorCode_5        = ul.OwnerColorCode_5,
                    OwnerColorCode          = ul.OwnerColorCode,
                    ColorDescription        = ul.ColorDescription,
                    FormulaCode             = ul.MainMixLogicCode,
                    Position                = ul.Position,
                    Make                    = ul.Make,
                    Model                   = ul.Model,
                    Notes                   = string.IsNullOrEmpty(ul.Notes) ? string.Empty : ul.Notes,
                    PaintSystemDescription  = ul.PaintSystemDescription,
                    NavigatorNumber         = ul.NavigatorNumber,
                    Years                   = strYears,
                    PaintSystemNumber       = ul.PaintSystemNumber,
                    HeaderInformation       = HeaderInformation,
                    VariantType             = ul.VariantType == null ? string.Empty : ((vwSearchUsageLookup.eVariantType)ul.VariantType).ToString(),
                    HasAccentColors         = ul.AccentColorCount > 0 ? true : false,
                    ColorFamily             = ul.ColorFamily
                };

                #region Config Switch
                // When OwnerColorCode_4 is present, the chip number gets two lines. ChipNumber
                // "123" with OwnerColorCode_4 "456" gives "GCB - 123", a newline, then "GCB22 -
                // 456". Otherwise an empty chip stays empty and any other chip gets the "GCB - "
                // prefix.
                if (X.BrandConfiguration == X.eBrandConfiguration.CCVA)
                {
                    if (!string.IsNullOrEmpty(ul.OwnerColorCode_4))
                        urs.ChipNumber = string.Format("GCB - {0}{1}GCB22 - {2}", ul.ChipNumber, Environment.NewLine, ul.OwnerColorCode_4);
                    else
                        urs.ChipNumber = string.IsNullOrEmpty(ul.ChipNumber) ? string.Empty : "GCB - " + ul.ChipNumber;

                    // Uses the same two-line rule with OwnerColorCode_5. It works on the navigator
                    // number after hiding, so a hidden navigator with an OwnerColorCode_5 still
                    // gets a "GCB - " line with nothing after it.
                    if (!string.IsNullOrEmpty(ul.OwnerColorCode_5))
                        urs.NavigatorNumber = string.Format("GCB - {0}{1}GCB22 - {2}", ul.NavigatorNumber, Environment.NewLine, ul.OwnerColorCode_5);
                    else
                        urs.NavigatorNumber = string.IsNullOrEmpty(ul.NavigatorNumber) ? string.Empty : "GCB - " + ul.NavigatorNumber;

                    urs.ColorFlop = ul.ColorFlop;
                    urs.PaintSystemShortDescription = ul.PaintSystemShortDescription;
                    urs.RevisionDate = ul.RevisionDate;
                    // A null region becomes an empty string and, like any other region, is added
                    // to RegionNames only once.
                    urs.RegionName = ul.RegionName == null ? "" : ul.RegionName;
                    if (!RegionNames.Contains(urs.RegionName))
                        RegionNames.Add(urs.RegionName);
                }

                // Copies the fields that CompareUsageEdits and SaveUsageLookup treat as editable.
                // A formula code of exactly "NA" blanks the paint system description, which also
                // changes where CompareUsage sorts the entry.
                if (X.BrandConfiguration == X.eBrandConfiguration.PJAHWX)
                {
                    urs.Finish = ul.Finish;
                    urs.PowderOption = ul.PowderOption;
                    urs.HyperBaseColor = ul.HyperBaseColor;
                    urs.HyperColor = ul.HyperColor;
                    urs.TopcoatClearcoat = ul.TopcoatClearcoat;
                    urs.ColorStatus = ul.ColorStatus;

                    if (urs.FormulaCode == "NA")
                        urs.PaintSystemDescription = string.Empty;
                }
                #endregion

                // Builds the image path from the row's ColorCode under a relative WheelImages
                // folder. A new Bitmap is loaded for each row whose file exists; every other row
                // shares the default image.
                if (UserInterface.MixLogic.UsageResultsGridSettings.ShowImageColumn)
                {
                    string strImagePath = @".\WheelImages\" + ul.ColorCode + ".png";
                    if (File.Exists(strImagePath))
                    {
                        urs.GridImage = new Bitmap(strImagePath);
                    }
                    else
                    {
                        urs.GridImage = UserInterface.MixLogic.UsageResultsGridSettings.DefaultImage;
                    }
                }
                lst.Add(urs);

                // Translate notes strings to the current language
                lst[lst.Count - 1].Notes = CrossOver.Data.TranslateNotes(lst[lst.Count - 1].Notes);
            }

            // Sort entire list before we return
            lst.Sort(CompareUsage);

            // Sorts first and then inserts "All", so "All" stays at the front whatever the names
            // are. This runs before compacting, so names from rows that compacting removes are
            // still listed.
            if (X.BrandConfiguration == X.eBrandConfiguration.CCVA)
            {
                RegionNames.Sort();
                RegionNames.Insert(0, STR_SELECT_ALL_REGION_NAMES);
            }



            // Compacting runs on the sorted list. GroupBy keeps groups in the order their first
            // element appears, so the returned list keeps the sort order and each group keeps its
            // first-sorted entry.
            return CompactResults(lst);
        }

        /// <summary>
        /// Model and Position are not part of the grouping key, nor are Notes or the other edit
        /// fields. Entries that differ only there collapse into the first one of the group, and the
        /// dropped entries' models are then appended to it.
        /// </summary>
        private static List<Models.UsageResults> CompactResults(List<Models.UsageResults> lst)
        {
            var grouped = new List<Models.UsageResults>();

            // Only the CCVA brand adds ColorFlop to the key, so entries that differ only in flop
            // stay separate there and merge for other brands.
            if (X.BrandConfiguration == X.eBrandConfiguration.CCVA)
            {
                grouped = lst.GroupBy(l => new
                {
                    l.PaintSystemNumber,
                    l.FormulaCode,
                    l.VariantType,
                    l.Make,
                    l.Years,
                    l.ColorDescription,
                    l.OwnerColorCode,
                    l.NavigatorNumber,
                    l.ColorFlop
                })
                        .Select(l => l.First())
                        .ToList<Models.UsageResults>();
            }
            else
            {
                grouped = lst.GroupBy(l => new
                {
                    l.PaintSystemNumber,
                    l.FormulaCode,
                    l.VariantType,
                    l.Make,
                    l.Years,
                    l.ColorDescription,
                    l.OwnerColorCode,
                    l.NavigatorNumber,
                })
                        .Select(l => l.First())
                        .ToList<Models.UsageResults>();
            }

            // These are the entries of lst that were not kept as group representatives, found with
            // the model type's own equality.
            var difference = lst.Except(grouped);

            
            // Pairs each kept entry with every dropped entry of the same Make that also matches on
            // paint system, formula, variant, years, description, owner code, navigator number
            // and color flop, the fields the grouping above keeps rows apart by.
            var intersections = grouped.Join(difference,
                    x => x.Make,
                    y => y.Make,
                    ( x, y ) => new
                    {
                        x,
                        y
                    })
                    .Where(a => a.x.PaintSystemNumber == a.y.PaintSystemNumber &&
                                a.x.FormulaCode == a.y.FormulaCode &&
                                a.x.VariantType == a.y.VariantType &&
                                a.x.Years == a.y.Years &&
                                a.x.ColorDescription == a.y.ColorDescription &&
                                a.x.OwnerColorCode == a.y.OwnerColorCode &&
                                a.x.NavigatorNumber == a.y.NavigatorNumber &&
                                a.x.ColorFlop == a.y.ColorFlop)
                    .Select(a => new { a.x, a.y });

            // accumulate models into 1 large string
            foreach (var compactedList in intersections)
                compactedList.x.Model = string.Format("{0}, {1}", compactedList.x.Model, compactedList.y.Model);


            // Reparse and reorder data models using Make list data we don't need to display
            foreach (var ur in grouped)
            {
                // Continuing the merge above, a kept "Focus" joined with a dropped "Fiesta" and
                // "Escape" becomes "Focus, Fiesta, Escape". It is then trimmed and sorted to
                // "Escape, Fiesta, Focus", which at 21 characters is kept whole.
                if (ur.Model.IndexOf(',') >= 0)
                {
                    List<string> lstModels = new List<string>();
                    string[] tempSplit = ur.Model.Split(',');
                    for (int i = 0; i < tempSplit.Length; i++)
                        tempSplit[i] = tempSplit[i].Trim();
                    lstModels.AddRange(tempSplit);
                    lstModels.Sort();
                    ur.Model = string.Join(", ", lstModels.ToArray());
                    // Caps the display text at 25 characters plus " ...". A 31-character list
                    // becomes its first 25 characters followed by " ...", and a 30-character list
                    // is kept whole. SaveUsageLookup reads a list cut this way back whole before
                    // it splits it on commas.
                    if (ur.Model.Length > 30)
                        ur.Model = string.Format("{0} ...", ur.Model.Substring(0, 25));
                }


                // Position values are never merged in this method, so any comma comes from the
                // stored row. Such a value is trimmed and sorted the same way as the model list.
                if (ur.Position.IndexOf(",") >= 0)
                {
                    List<string> lstPosition = new List<string>();
                    string[] tempSplit = ur.Position.Split(',');
                    for (int j = 0; j < tempSplit.Length; j++)
                        tempSplit[j] = tempSplit[j].Trim();
                    lstPosition.AddRange(tempSplit);
                    lstPosition.Sort();
                    ur.Position = string.Join(", ", lstPosition.ToArray());
                }
            }

            // The kept entries were changed in place, so the same objects inside lst now carry the
            // merged text as well.
            return grouped;
        }

        /// <summary>
        /// Sorts by PaintSystemDescription in descending order, because the arguments are swapped,
        /// then ascending by Make, ColorDescription, Position, VariantType, OwnerColorCode and
        /// Years. string.Compare places null before any string, and Years compares as text, so
        /// "1998-" sorts before "1998-2004".
        /// </summary>
        public static int CompareUsage(Models.UsageResults ur1, Models.UsageResults ur2)
        {
            int retVal = string.Compare(ur2.PaintSystemDescription, ur1.PaintSystemDescription);

            if (retVal == 0)
            {
                retVal = string.Compare(ur1.Make, ur2.Make);
                if (retVal == 0)
                {
                    retVal = string.Compare(ur1.ColorDescription, ur2.ColorDescription);
                    if (retVal == 0)
                    {
                        retVal = string.Compare(ur1.Position, ur2.Position);
                        if (retVal == 0)
                        {
                            retVal = string.Compare(ur1.VariantType, ur2.VariantType);
                            if (retVal == 0)
                            {
                                retVal = string.Compare(ur1.OwnerColorCode, ur2.OwnerColorCode);
                                if (retVal == 0)
                                {
                                    retVal = string.Compare(ur1.Years, ur2.Years);
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only when all eight editable fields match. object.Equals treats two nulls
        /// as equal but null and "" as different, so a field changed from null to empty counts as
        /// an edit.
        /// </summary>
        public static bool CompareUsageEdits(Models.UsageResults ur1, Models.UsageResults ur2)
        {
            bool equal = true;

            equal = (
                        object.Equals(ur1.Notes, ur2.Notes) &&
                        object.Equals(ur1.Finish, ur2.Finish) &&
                        object.Equals(ur1.ColorStatus, ur2.ColorStatus) &&
                        object.Equals(ur1.HyperBaseColor, ur2.HyperBaseColor) &&
                        object.Equals(ur1.HyperColor, ur2.HyperColor) &&
                        object.Equals(ur1.PowderOption, ur2.PowderOption) &&
                        object.Equals(ur1.TopcoatClearcoat, ur2.TopcoatClearcoat) &&
                        object.Equals(ur1.NavigatorNumber, ur2.NavigatorNumber));

            return equal;
        }

        /// <summary>
        /// Each of these list helpers loads every row of the view, because the SelectParams is
        /// empty, and then filters in memory. Null rows and blank values are skipped, and the
        /// values are sorted and de-duplicated.
        /// </summary>
        public static List<string> getFinishes()
        {
            var ul = vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams { });

            return ul.Where(x => x != null && !string.IsNullOrWhiteSpace(x.Finish)).OrderBy(x => x.Finish).Select(x => x.Finish).Distinct().ToList<string>();
        }

        public static List<string> getTopcoatClearcoat()
        {
            var ul = vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams { });

            return ul.Where(x => x != null && !string.IsNullOrWhiteSpace(x.TopcoatClearcoat)).OrderBy(x => x.TopcoatClearcoat).Select(x => x.TopcoatClearcoat).Distinct().ToList<string>();
        }

        public static List<string> getColorStatus()
        {
            var ul = vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams { });

            // "Lab Verified" is left out of the status choices, even when rows carry it.
            return ul.Where(x => x != null && !string.IsNullOrWhiteSpace(x.ColorStatus) && x.ColorStatus != "Lab Verified").OrderBy(x => x.ColorStatus).Select(x => x.ColorStatus).Distinct().ToList<string>();
        }

        /// <summary>
        /// The only filter sent to the query is the paint system description. The navigator numbers
        /// returned come straight from the rows, without the CCVA prefix or hiding.
        /// </summary>
        public static List<string> getColorChip(string paintSystem)
        {
            var ul = vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams { PaintSystemDescription = paintSystem });

            return ul.Where(x => x != null && !string.IsNullOrWhiteSpace(x.NavigatorNumber)).OrderBy(x => x.NavigatorNumber).Select(x => x.NavigatorNumber).Distinct().ToList<string>();
        }

        /// <summary>
        /// The positional SelectFirst call fills only the paint system and chip arguments and
        /// passes null for all others. It reads the first matching row.
        /// </summary>
        public static Dictionary<string, string> getFormulaCode(string colorChip, string paintSystem)
        {
            var ul = vwSearchUsageLookup.SelectFirst(null, null, null, null, null, null, null, null, null,
                                              null, null,
                                              null, null, null, null, null, null,
                                              paintSystem, null, null, colorChip, null,
                                              null, null, null, null, null, null, null, null, null, null,
                                              null, null);

            string retVal = ul.MainMixLogicCode ?? string.Empty;
            string retVal2 = ul.ColorFamily ?? string.Empty;
            string retVal3 = ul.ColorDescription ?? string.Empty;
            // Callers look up the results by these three exact keys. A null field is stored as an
            // empty string.
            Dictionary<string, string> lst = new Dictionary<string, string>();

            lst.Add("FormulaCode", retVal);
            lst.Add("ColorFamily", retVal2);
            lst.Add("ColorDescription", retVal3);

            return lst;
        }


        #endregion


        #region Save Functions

        /// <summary>
        /// Does nothing unless the brand is PJAHWX, and for other brands IsDataModified is left
        /// unchanged. Each entry's DatabaseId is used as the index into
        /// Controllers.UsageResults.originalUsageResult.
        /// </summary>
        public static void SaveUsageLookup(List<Models.UsageResults> lst)
        {
            if (X.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.PJAHWX)
            {
                var hwxResult = string.Empty;

                // The transaction delegates come from MixLogicData.Manager through the static
                // using. The local updates run between them, one update per model.
                BeginTransaction.Invoke();
                
                // update local db
                foreach (var ur in lst)
                {
                    // A merged Model holds several models joined by ", ", so each trimmed model is
                    // written separately. A list cut at 30 characters is first read back whole
                    // from the rows of the original make, paint system, formula, colour and code.
                    if (ur.Model.EndsWith(" ..."))
                    {
                        var original = Controllers.UsageResults.originalUsageResult[ur.DatabaseId];
                        // Rejoins the distinct models with "," so that the split below writes each
                        // one. The query uses the values recorded at load time, so it finds the
                        // rows as they were before editing. ur.Model is changed in place, and the
                        // server pass below depends on this.
                        ur.Model = string.Join(",", vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams { Make = original.Make, PaintSystemNumber = original.PaintSystemNumber, MainMixLogicCode = original.FormulaCode, ColorDescription = original.ColorDescription, OwnerColorCode = original.OwnerColorCode }).Select(l => l.Model).Distinct());
                    }
                    // A merged entry is written once for each model it stands for, so one edit
                    // updates every row that compacting folded into it.
                    if (ur.Model.Contains(",")) {
                        var models = ur.Model.Split(',');

                        if (models.Length > 0)
                        {
                            foreach (var model in models)
                            {
                                if (model != " ...") 
                                { 
                                    // Passes the formula code recorded at load time alongside the
                                    // edited ur.FormulaCode. The edited code is passed twice to
                                    // the local update.
                                    hwxResult = Controllers.UsageResults.originalUsageResult[ur.DatabaseId].FormulaCode;
                                    vwSearchUsageLookup.UpdateEVVATIX(ur.Make, model.Trim(), ur.ColorDescription, ur.OwnerColorCode, ur.OwnerColorCode_1, ur.OwnerColorCode_2, ur.OwnerColorCode_3, ur.OwnerColorCode_4, ur.OwnerColorCode_5, ur.FormulaCode, ur.Position, ur.FormulaCode, ur.PaintSystemNumber, ur.Notes, ur.NavigatorNumber, ur.VariantType, ur.ColorFamily, ur.Finish, ur.PowderOption, ur.HyperBaseColor, ur.HyperColor, ur.TopcoatClearcoat, ur.ColorStatus, hwxResult, null);
                                }
                            }
                        }
                    }
                    else {
                        hwxResult = Controllers.UsageResults.originalUsageResult[ur.DatabaseId].FormulaCode;
                    
                        vwSearchUsageLookup.UpdateEVVATIX(ur.Make, ur.Model, ur.ColorDescription, ur.OwnerColorCode, ur.OwnerColorCode_1, ur.OwnerColorCode_2, ur.OwnerColorCode_3, ur.OwnerColorCode_4, ur.OwnerColorCode_5, ur.FormulaCode, ur.Position, ur.FormulaCode, ur.PaintSystemNumber, ur.Notes, ur.NavigatorNumber, ur.VariantType, ur.ColorFamily, ur.Finish, ur.PowderOption, ur.HyperBaseColor, ur.HyperColor, ur.TopcoatClearcoat, ur.ColorStatus, hwxResult, null);
                    }
                }
                // Closes the local transaction before the server pass opens its own, so the two
                // databases are updated in separate transactions.
                EndTransaction.Invoke();


                // save to sql server master database if it exists
                string strConnection = ApplicationIntegration.DataConnections.ConnectionFinder.Find(ApplicationIntegration.DataConnections.DBPsuedoNames.DatabaseName.MIXLOGICSERVER);
                // An empty connection string means no server is configured, and the save ends
                // after the local update.
                if (!string.IsNullOrEmpty(strConnection))
                {
                    // Points the data layer at the server connection, so the transaction calls and
                    // UpdateEVVATIXMaster below go to the server.
                    MixLogicData.SQLServerLayer.SetupHandlers(strConnection);

                    BeginTransaction.Invoke();
                    foreach (var ur in lst)
                    {
                        // This pass does not check for " ..." itself. It relies on the local pass
                        // above having already restored any cut model list on the same objects.
                        if (ur.Model.Contains(","))
                        {
                            var models = ur.Model.Split(',');

                            if (models.Length > 0)
                            {
                                foreach (var model in models)
                                {
                                    if (model != " ...")
                                    {
                                        hwxResult = Controllers.UsageResults.originalUsageResult[ur.DatabaseId].FormulaCode;
                                        MixLogicData.Manager.vwSearchUsageLookup.UpdateEVVATIXMaster(ur.Make, model.Trim(), ur.ColorDescription, ur.OwnerColorCode, ur.OwnerColorCode_1, ur.OwnerColorCode_2, ur.OwnerColorCode_3, ur.OwnerColorCode_4, ur.OwnerColorCode_5, ur.FormulaCode, ur.Position, ur.Notes, ur.VariantType, ur.ColorFamily, ur.Finish, ur.PowderOption, ur.HyperBaseColor, ur.HyperColor, ur.TopcoatClearcoat, ur.ColorStatus, hwxResult, null);
                                    }
                                }
                            }

                            // After the server write, the recorded formula code is replaced by the
                            // edited one, so a later save treats it as the current code. This
                            // happens only when a server connection exists.
                            Controllers.UsageResults.originalUsageResult[ur.DatabaseId].FormulaCode = ur.FormulaCode;
                        }
                        else {

                            hwxResult = Controllers.UsageResults.originalUsageResult[ur.DatabaseId].FormulaCode;

                            MixLogicData.Manager.vwSearchUsageLookup.UpdateEVVATIXMaster(ur.Make ,ur.Model ,ur.ColorDescription ,ur.OwnerColorCode ,ur.OwnerColorCode_1 ,ur.OwnerColorCode_2 ,ur.OwnerColorCode_3 ,ur.OwnerColorCode_4 ,ur.OwnerColorCode_5 ,ur.FormulaCode ,ur.Position ,ur.Notes ,ur.VariantType ,ur.ColorFamily ,ur.Finish ,ur.PowderOption ,ur.HyperBaseColor ,ur.HyperColor ,ur.TopcoatClearcoat ,ur.ColorStatus, hwxResult, null);
                            Controllers.UsageResults.originalUsageResult[ur.DatabaseId].FormulaCode = ur.FormulaCode;
                        }
                    }

                    EndTransaction.Invoke();

                    // put local db back to sql lite database
                    strConnection = ApplicationIntegration.DataConnections.ConnectionFinder.Find(ApplicationIntegration.DataConnections.DBPsuedoNames.DatabaseName.HWX);
                    // Switches the data layer back to the local HWX connection. If that connection
                    // is not found, the layer stays pointed at the server.
                    if (!string.IsNullOrEmpty(strConnection))
                    {
                        MixLogicData.SQLServerLayer.SetupHandlers(strConnection);
                    }
                }

                // Cleared after the local save whether or not a server connection was found.
                IsDataModified = false;
            }
        }

        #endregion

    }
}

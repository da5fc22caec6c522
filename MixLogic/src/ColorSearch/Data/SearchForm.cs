/*
 * Supplies suggestion lists for the colour search form and answers whether keyword text names a
 * make, model, code or similar value. The lists that take no criteria are read on first use,
 * stripped of empty and case-duplicate values, sorted, and kept in static fields. Each request
 * gets a copy of them, and ClearLists empties all of them so the next request reads again. The
 * lists that take a form query the usage rows filtered by that form on every call and are never
 * kept. Paint system descriptions and their numbers are held together in one dictionary filled on
 * first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static MixLogicData.Manager;

namespace MixLogic.ColorSearch.Data
{
    /// <summary>
    /// Suggestion lists for the colour search form and the keyword tests of the usage search, read
    /// from the MX database. The lists without criteria are read once and kept until ClearLists.
    /// </summary>
    class SearchForm
    {
        /// <summary>
        /// A null field means the list is not loaded yet; a loaded list, even an empty one, is
        /// never null.
        /// </summary>
        static List<string> makes, colorFamilies, navigatorNumbers, paintSystems, ownerColorCodes, ownerColorCodes_1,
            ownerColorCodes_2, models, colorDescriptions, formulaCodes, positions;
        static Dictionary<string, string> paintSystemNumbers;

        public static void ClearLists()
        {
            // The description-to-number dictionary is dropped along with the lists so that both
            // are rebuilt together on the next request.
            makes = colorFamilies = navigatorNumbers = paintSystems = ownerColorCodes = ownerColorCodes_1 =
                ownerColorCodes_2 = models = colorDescriptions = formulaCodes = positions = null;
            paintSystemNumbers = null;
        }

        static List<string> Distinct(IEnumerable<string> values)
        {
            // Drops null and empty values, keeps the first of each set of values equal apart from
            // case, and sorts ignoring case. Example: "Red", "red", "", "Blue" becomes "Blue",
            // "Red".
            return values.Where(v => !string.IsNullOrEmpty(v)).Distinct(StringComparer.CurrentCultureIgnoreCase)
                .OrderBy(v => v, StringComparer.CurrentCultureIgnoreCase).ToList();
        }

        /// <summary>A copy, since the views insert into the list they are given.</summary>
        static List<string> Cached(ref List<string> cache, Func<IEnumerable<string>> read)
        {
            // The read runs only while the field is null, so a list that loads empty is kept and
            // not read again.
            if (cache == null) cache = Distinct(read());
            return new List<string>(cache);
        }

        public static List<string> AutoCompleteMakeList()
        {
            return Cached(ref makes, () => vwDistinctMake.Select(new vwDistinctMake.SelectParams()).Select(r => r.Make));
        }

        public static List<string> AutoCompleteColorFamilyList()
        {
            // There is no distinct view for families, so the first call reads every usage row.
            return Cached(ref colorFamilies, () => AllUsage().Select(r => r.ColorFamily));
        }

        public static List<string> AutoCompleteNavigatorNumber()
        {
            return Cached(ref navigatorNumbers, () => vwDistinctNavigatorNumber.Select(new vwDistinctNavigatorNumber.SelectParams()).Select(r => r.NavigatorNumber));
        }

        public static List<string> AutoCompleteOwnerColorCode_1List()
        {
            return Cached(ref ownerColorCodes_1, () => vwDistinctOwnerColorCode_1.Select(new vwDistinctOwnerColorCode_1.SelectParams()).Select(r => r.OwnerColorCode_1));
        }

        public static List<string> AutoCompleteOwnerColorCode_2List()
        {
            return Cached(ref ownerColorCodes_2, () => vwDistinctOwnerColorCode_2.Select(new vwDistinctOwnerColorCode_2.SelectParams()).Select(r => r.OwnerColorCode_2));
        }

        static List<string> OwnerColorCodes()
        {
            return Cached(ref ownerColorCodes, () => vwDistinctOwnerColorCode.Select(new vwDistinctOwnerColorCode.SelectParams()).Select(r => r.OwnerColorCode));
        }

        static List<string> Models()
        {
            return Cached(ref models, () => vwDistinctModel.Select(new vwDistinctModel.SelectParams()).Select(r => r.Model));
        }

        static List<string> ColorDescriptions()
        {
            return Cached(ref colorDescriptions, () => AllUsage().Select(r => r.ColorDescription));
        }

        static List<string> FormulaCodes()
        {
            return Cached(ref formulaCodes, () => AllUsage().Select(r => r.MainMixLogicCode));
        }

        static List<string> Positions()
        {
            return Cached(ref positions, () => vwDistinctPosition.Select(new vwDistinctPosition.SelectParams()).Select(r => r.Position));
        }

        /// <summary>Descriptions of the paint systems this workstation sells.</summary>
        public static List<string> AutoCompletePaintSystemList()
        {
            // Built once. Rows with an empty description are skipped, as are rows whose number is
            // not among the workstation's selected paint systems. Keys ignore case, and a later
            // row with the same description replaces the earlier number.
            if (paintSystemNumbers == null)
            {
                paintSystemNumbers = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
                foreach (PaintSystems ps in PaintSystems.Select(new PaintSystems.SelectParams()))
                {
                    if (string.IsNullOrEmpty(ps.PaintSystemDescription) || !UserWorkStationSettings.SelectedPaintSystemNumbers.Contains(ps.PaintSystemNumber))
                        continue;
                    paintSystemNumbers[ps.PaintSystemDescription] = ps.PaintSystemNumber;
                }
            }
            // The list shares the dictionary's keys, so a description shows here only if it can be
            // looked up by GetPaintSystemNumber.
            return Cached(ref paintSystems, () => paintSystemNumbers.Keys);
        }

        /// <summary>The number of the paint system with this description; empty for none.</summary>
        public static string GetPaintSystemNumber(string paintSystem)
        {
            // Called for its side effect of filling paintSystemNumbers, so the lookup works even
            // before the list was ever asked for.
            AutoCompletePaintSystemList();
            string number;
            // Example: a null or empty description gives empty, as does one not among the selected
            // paint systems; matching ignores case.
            return !string.IsNullOrEmpty(paintSystem) && paintSystemNumbers.TryGetValue(paintSystem, out number) ? number : string.Empty;
        }

        public static List<string> AutoCompleteModelList(string make)
        {
            // Not cached, since the list depends on the make; an empty make is passed as null.
            return Distinct(vwDistinctMakeModel.Select(new vwDistinctMakeModel.SelectParams { Make = string.IsNullOrEmpty(make) ? null : make }).Select(r => r.Model));
        }

        static List<vwSearchUsageLookup> AllUsage()
        {
            return vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams());
        }

        /// <summary>The usage rows the other criteria of the form select.</summary>
        static List<vwSearchUsageLookup> Usage(Models.SearchForm sf)
        {
            int year;
            // Empty form fields become null criteria. The description is wrapped as "*text*" in
            // the same way as UsageResults.SearchUsage does. A year such as "2015" becomes
            // YearMinimum 2015, while text that does not parse leaves the year as null.
            return vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams
            {
                Make = NullIfEmpty(sf.Manufacturer),
                Model = NullIfEmpty(sf.Model),
                OwnerColorCode = NullIfEmpty(sf.OwnerColorCode),
                OwnerColorCode_1 = NullIfEmpty(sf.OwnerColorCode_1),
                OwnerColorCode_2 = NullIfEmpty(sf.OwnerColorCode_2),
                ColorDescription = string.IsNullOrEmpty(sf.Description) ? null : string.Format("*{0}*", sf.Description),
                MainMixLogicCode = NullIfEmpty(sf.FormulaCode),
                Position = NullIfEmpty(sf.Location),
                YearMinimum = int.TryParse(sf.Year, out year) ? year : null,
                ColorFamily = NullIfEmpty(sf.ColorFamily),
                PaintSystemNumber = NullIfEmpty(sf.PaintSystemNumber)
            });
        }

        static string NullIfEmpty(string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }

        public static List<string> AutoCompleteOwnerColorCodeList(Models.SearchForm sf)
        {
            // Each of these form-based lists runs the filtered usage query again on every call and
            // is never cached.
            return Distinct(Usage(sf).Select(r => r.OwnerColorCode));
        }

        public static List<string> AutoCompleteOwnerColorCode_1List(Models.SearchForm sf)
        {
            return Distinct(Usage(sf).Select(r => r.OwnerColorCode_1));
        }

        public static List<string> AutoCompleteOwnerColorCode_2List(Models.SearchForm sf)
        {
            return Distinct(Usage(sf).Select(r => r.OwnerColorCode_2));
        }

        public static List<string> AutoCompleteColorDescription(Models.SearchForm sf)
        {
            return Distinct(Usage(sf).Select(r => r.ColorDescription));
        }

        public static List<string> AutoCompleteMainMixLogicCode(Models.SearchForm sf)
        {
            return Distinct(Usage(sf).Select(r => r.MainMixLogicCode));
        }

        public static List<string> AutoCompletePosition(Models.SearchForm sf)
        {
            return Distinct(Usage(sf).Select(r => r.Position));
        }

        /// <summary>The first known position named in the keywords, else empty.</summary>
        public static string ExtractPosition(string keyWords)
        {
            // Longer positions are tried first, so a keyword text naming a long position is not
            // taken for a shorter one contained in it. Matching is a case-insensitive substring
            // test, so a position also matches inside a longer word.
            foreach (string position in Positions().OrderByDescending(p => p.Length))
            {
                if (keyWords.IndexOf(position, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return position;
            }
            return string.Empty;
        }

        /// <summary>True when a value of the list matches; '*' in the text stands for any characters.</summary>
        static bool IsIn(List<string> list, string text)
        {
            // Regex.Escape turns '*' into "\*", which the Replace makes ".*", and all other
            // characters stay literal. The anchors require the whole value to match. Example:
            // "BMW*" becomes ^BMW.*$ and matches "BMW 3" but not "A BMW".
            Regex r = new Regex("^" + Regex.Escape(text).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
            return list.Any(v => r.IsMatch(v));
        }

        public static bool IsYear(string text)
        {
            int year;
            // Example: "199" fails on length, and "1899" fails the range, which runs from 1900 to
            // two years past the current year.
            return text.Length == 4 && int.TryParse(text, out year) && year >= 1900 && year <= DateTime.Now.Year + 2;
        }

        /// <summary>
        /// A list already loaded is tested directly without making a copy; otherwise the call loads
        /// it first.
        /// </summary>
        public static bool IsMake(string text) { return IsIn(makes ?? AutoCompleteMakeList(), text); }
        /// <summary>
        /// These helpers return a fresh copy of the cached list each time they are called.
        /// </summary>
        public static bool IsModel(string text) { return IsIn(Models(), text); }
        public static bool IsColorDescription(string text) { return IsIn(ColorDescriptions(), text); }
        public static bool IsOwnerColorCode(string text) { return IsIn(OwnerColorCodes(), text); }
        public static bool IsOwnerColorCode_1(string text) { return IsIn(ownerColorCodes_1 ?? AutoCompleteOwnerColorCode_1List(), text); }
        public static bool IsNavigatorNumber(string text) { return IsIn(navigatorNumbers ?? AutoCompleteNavigatorNumber(), text); }
        public static bool IsFormulaCode(string text) { return IsIn(FormulaCodes(), text); }
    }
}

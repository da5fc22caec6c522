/*
 * Turns the suggestion lists of SearchForm into pick-list entries whose display text and internal
 * value are the same string. Makes and navigator numbers come from cached lists, while colour
 * codes and descriptions are narrowed by the criteria of the form passed in. Years is the one list
 * built straight from the usage rows.
 */
using System.Collections.Generic;
using System.Linq;
using static MixLogicData.Manager;

namespace MixLogic.ColorSearch.Data
{
    /// <summary>The pick lists of the criteria navigators, from the same MX lists as the search form.</summary>
    class CriteriaSelect
    {
        static List<Models.CriteriaSelect> Items(IEnumerable<string> values)
        {
            return values.Select(v => new Models.CriteriaSelect { Text = v, InternalValue = v }).ToList();
        }

        public static List<Models.CriteriaSelect> Makes()
        {
            return Items(SearchForm.AutoCompleteMakeList());
        }

        /// <summary>Every model year the usage rows cover, newest first.</summary>
        public static List<Models.CriteriaSelect> Years()
        {
            SortedSet<int> years = new SortedSet<int>();
            foreach (vwSearchUsageLookup ul in vwSearchUsageLookup.Select(new vwSearchUsageLookup.SelectParams()))
            {
                if (ul.YearMinimum.HasValue && ul.YearMinimum > 0)
                {
                    // Example: YearMinimum 2010 and YearMaximum 2012 add 2010, 2011 and 2012,
                    // while a missing YearMaximum or one such as 2008 adds only 2010.
                    int last = ul.YearMaximum.HasValue && ul.YearMaximum >= ul.YearMinimum ? ul.YearMaximum.Value : ul.YearMinimum.Value;
                    for (int y = ul.YearMinimum.Value; y <= last; y++) years.Add(y);
                }
            }
            // The sorted set drops repeated years and holds them ascending, so Reverse yields
            // newest first.
            return Items(years.Reverse().Select(y => y.ToString()));
        }

        public static List<Models.CriteriaSelect> ColorCodes(Models.SearchForm sf)
        {
            return Items(SearchForm.AutoCompleteOwnerColorCodeList(sf));
        }

        public static List<Models.CriteriaSelect> ColorDescriptions(Models.SearchForm sf)
        {
            return Items(SearchForm.AutoCompleteColorDescription(sf));
        }

        public static List<Models.CriteriaSelect> NavigatorNumbers()
        {
            return Items(SearchForm.AutoCompleteNavigatorNumber());
        }

        public static List<Models.CriteriaSelect> FormulaCodes()
        {
            // A freshly built form is passed instead of a caller's, so this list does not follow
            // the current search criteria.
            return Items(SearchForm.AutoCompleteMainMixLogicCode(new Models.SearchForm()));
        }
    }
}

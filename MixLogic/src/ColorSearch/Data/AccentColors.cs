/*
 * Turns rows from the vwSearchRelatedColors view into AccentColors models for a make and formula
 * code, optionally narrowed to one paint system number after the query has run. For each row it
 * builds a year range with FormatYears, a one-line combined description and a three-line header.
 * It blanks the navigator number when UsageResults.HideNavigator is set and swaps in the short
 * paint system description for the BaseCoatColorPro brand. Notes pass through
 * CrossOver.Data.TranslateNotes, and models come back in the order the view returns rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MixLogic.ColorSearch.Data
{
    internal class AccentColors
    {
        #region Helper Methods

        /// <summary>
        /// Builds the year text from an optional range: 1998 and 2003 give "1998-2003", 1998 alone
        /// gives the open-ended "1998-", 2003 alone gives just "2003" with no dash, and neither
        /// gives an empty string.
        /// </summary>
        private static string FormatYears(int? start, int? end)
        {
            if (start != null && end != null && start.HasValue && end.HasValue)
                return string.Format("{0}-{1}", start.Value, end.Value);

            else if (start != null && start.HasValue)
                return string.Format("{0}-", start.Value);

            else if (end != null && end.HasValue)
                return string.Format("{0}", end.Value);

            else
                return string.Empty;
        }

        #endregion

        public static List<Models.AccentColors> SearchAccentColors(string Make = null, string FormulaCode = null, string PaintSystemNumber = null)
        {
            var accentColors = new List<Models.AccentColors>();
            var HideNavigator = UsageResults.HideNavigator;
            // Only make and formula code go into the query; null arguments leave those parameters
            // null, and PaintSystemNumber is applied per row below.
            var searchParams = new MixLogicData.Manager.vwSearchRelatedColors.SelectParams();

            searchParams.Make = Make;
            searchParams.MainMixLogicCode = FormulaCode;

            var results = MixLogicData.Manager.vwSearchRelatedColors.Select(searchParams);
            foreach (MixLogicData.Manager.vwSearchRelatedColors result in results)
            {
                // A null or empty PaintSystemNumber turns this filter off; otherwise rows whose
                // paint system number compares unequal are skipped.
                if (!string.IsNullOrEmpty(PaintSystemNumber) && result.PaintSystemNumber.CompareTo(PaintSystemNumber) != 0) continue;
                // The row itself is blanked before the header and model are built, so both carry
                // an empty navigator number and the header's third line is empty.
                if (HideNavigator) { result.NavigatorNumber = string.Empty; }

                string years = FormatYears(result.YearMinimum, result.YearMaximum);

                // A position of "Main" is dropped, which leaves two adjacent spaces between the
                // years and the description.
                string combined = string.Format("{0} {1} {2} {3} {4}",
                    result.Make, result.OwnerColorCode,
                    FormatYears(result.YearMinimum, result.YearMaximum),
                    result.Position == "Main" ? "" : result.Position,
                    result.ColorDescription);

                // Three CRLF-separated lines: make, owner code, years and description; then paint
                // system description and related formula code; then navigator number.
                string headerinformation = string.Format("{0} {1} {2} {3}\r\n{4} {5}\r\n{6}",
                    result.Make, result.OwnerColorCode,
                    years,
                    result.ColorDescription,
                    result.PaintSystemDescription,
                    result.RelatedMixLogicCode,
                    result.NavigatorNumber);

                var accent = new Models.AccentColors()
                {
                    ColorDescription = result.ColorDescription,
                    CombinedDescription = combined,
                    FormulaCode = result.RelatedMixLogicCode,
                    HeaderInformation = headerinformation,
                    Make = result.Make,
                    NavigatorNumber = result.NavigatorNumber,
                    Notes = string.IsNullOrEmpty(result.Notes) ? string.Empty : result.Notes,
                    OwnerColorCode = result.OwnerColorCode,
                    PaintSystemDescription = result.PaintSystemDescription,
                    PaintSystemNumber = result.PaintSystemNumber,
                    Position = result.Position,
                    Years = years,
                };

                if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.BaseCoatColorPro)
                {
                    accent.PaintSystemDescription = result.PaintSystemShortDescription;
                }

                // Null notes were mapped to empty when the model was built, so the translator
                // never receives null here.
                accent.Notes = CrossOver.Data.TranslateNotes(accent.Notes);

                accentColors.Add(accent);
            }

            return accentColors;
        }
    }
}

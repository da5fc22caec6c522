/*
 * Several views name the same search and ratio-selector actions differently, so each enum aliases
 * its names onto shared Actions codes and only the int value reaches a handler. Members sharing a
 * value cannot be told apart once cast, and the SearchForm overload below turns its enum into that
 * int before notifying.
 */
namespace MixLogic.ColorSearch.Views
{
    // The names the colour search views send their actions under; each is the Actions code the
    // controllers handle.

    /// <summary>Views.SearchForm.</summary>
    enum enumViewController
    {
        CANCEL = Actions.SearchForm.Cancel,
        RESULT = Actions.SearchForm.Search,
        CLEARCOLORSEARCH = Actions.SearchForm.Clear,
        SEARCHMANUFACTURER = Actions.SearchForm.ManufacturerChanged,
        SEARCHCOLOR = Actions.SearchForm.OwnerColorCodeChanged,
        SEARCHDESCRIPTION = Actions.SearchForm.ColorDescriptionChanged,
        SEARCHLOCATION = Actions.SearchForm.LocationChanged,
        SEARCHFORMULACODE = Actions.SearchForm.FormulaCodeChanged,
        /// <summary>
        /// This has the same value as SEARCHFORMULACODE, so a handler sees both as one action, and
        /// Enum.ToString on that value may return either name.
        /// </summary>
        TESTGETCACHEDORDERSFROMFORMULACODESTARTSWITH = Actions.SearchForm.FormulaCodeChanged,
        FilterControlsBasedOnPaintSystem = Actions.SearchForm.PaintSystemChanged
    }

    public partial class SearchForm
    {
        void ActionNotify(enumViewController action)
        {
            // The cast keeps only the numeric code, and the enum member name is not passed on.
            ActionNotify((int)action);
        }
    }

    /// <summary>Views.EVVATIXSearchForm.</summary>
    enum SearchFormEventType
    {
        SearchClick = Actions.SearchForm.Search,
        ClearClick = Actions.SearchForm.Clear,
        ManufacturerFilled = Actions.SearchForm.ManufacturerChanged,
        /// <summary>
        /// This shares ManufacturerChanged with ManufacturerFilled, so leaving the make field and
        /// filling the manufacturer get the same handling.
        /// </summary>
        LcMakeLeave = Actions.SearchForm.ManufacturerChanged,
        ColorCodeFilled = Actions.SearchForm.OwnerColorCodeChanged,
        DescriptionFilled = Actions.SearchForm.ColorDescriptionChanged,
        FormulaCodeFilled = Actions.SearchForm.FormulaCodeChanged,
        FormulaCodeChar = Actions.SearchForm.FormulaCodeChanged,
        /// <summary>
        /// This maps to OwnerColorCode_1Changed, unlike ColorCodeFilled, which sends
        /// OwnerColorCodeChanged.
        /// </summary>
        OwnerColorCodeFilled = Actions.SearchForm.OwnerColorCode_1Changed,
        PaintSystemLeave = Actions.SearchForm.PaintSystemChanged
    }

    /// <summary>Views.LandaTorSearchForm.</summary>
    enum eControllerAction
    {
        Default = Actions.SearchForm.Search,
        NoData = Actions.SearchForm.Clear
    }

    /// <summary>Views.ColorSearchRatioSelector and Views.CriteriaSelect.</summary>
    enum eActions
    {
        KPOH_CANCEL = Actions.ColorSearchRatioSelector.Cancel,
        KPOH_SELECT = Actions.ColorSearchRatioSelector.Select,
        KPOH_SKIP = Actions.ColorSearchRatioSelector.Skip,
        KPOH_SET_DEFAULT_RATIO = Actions.ColorSearchRatioSelector.SelectDefaultRatio,
        KPOH_CLEAR_DEFAULT_RATIO = Actions.ColorSearchRatioSelector.ClearDefaultRatio
    }
}

/*
 * Each member's value is the matching Actions.SearchCustomColor code, so casting between the enum
 * and the code loses nothing.
 */
namespace MixLogic.CustomColor.Views
{
    /// <summary>The names Views.SearchCustomColor sends its actions under (codes of Actions.SearchCustomColor).</summary>
    enum SearchCustomColorAction
    {
        Cancel = Actions.SearchCustomColor.Cancel,
        Clear = Actions.SearchCustomColor.Clear,
        Search = Actions.SearchCustomColor.Search,
        /// <summary>
        /// Three members are renamed from their codes: Create from CreateNew, MixCustomColor from
        /// MixNew and EditToners from AddEditToners.
        /// </summary>
        Create = Actions.SearchCustomColor.CreateNew,
        MixCustomColor = Actions.SearchCustomColor.MixNew,
        Export = Actions.SearchCustomColor.Export,
        Import = Actions.SearchCustomColor.Import,
        EditToners = Actions.SearchCustomColor.AddEditToners
    }
}

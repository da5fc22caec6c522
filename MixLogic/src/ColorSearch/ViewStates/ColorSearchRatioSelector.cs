/*
 * Bit flags for a view state held in a ulong; None means no flags.
 */
namespace MixLogic.ColorSearch.ViewStates
{
	class ColorSearchRatioSelector
	{
		public const ulong None = 0;
		public const ulong ShowSetDefaultRatioButton = 1;
    }
}

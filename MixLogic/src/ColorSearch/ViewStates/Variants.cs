/*
 * Bit flags for a view state held in a ulong; None means no flags.
 */
namespace MixLogic.ColorSearch.ViewStates
{
    class Variants
    {
        public const ulong None = 0;
        public const ulong HasSolids = 1;
        public const ulong CanViewMixPrice = 2;
    }
}

/*
 * Action ids the ratio selector controller matches against view actions.
 */
namespace MixLogic.PrimersClears.Actions
{
    internal class PrimerSearchRatioSelector
    {
        public const int Select = 1;
        public const int Cancel = -1;
    }
}

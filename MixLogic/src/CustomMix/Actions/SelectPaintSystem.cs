/*
 * Action ids for the paint-system selection view: Cancel -1, Select 1.
 */
namespace MixLogic.CustomMix.Actions
{
    internal class SelectPaintSystem
    {
        public const int Cancel = -1;
        public const int Select = 1;
    }
}

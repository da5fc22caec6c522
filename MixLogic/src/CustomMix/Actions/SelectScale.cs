/*
 * Action ids for the scale selection view: Cancel -1, Select 1.
 */
namespace MixLogic.CustomMix.Actions
{
    internal class SelectScale
    {
        public const int Cancel = -1;
        public const int Select = 1;
    }
}

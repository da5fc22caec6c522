/*
 * Integer action ids the scale-selection screen sends when a button is pressed.
 */
namespace MixLogic.PCMix.Actions
{
    class SelectScale
    {
        public const int Cancel = -1;
        public const int ScaleSelected = 1;
        public const int ManualMix = 2;
    }
}

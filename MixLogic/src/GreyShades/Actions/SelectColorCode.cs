/*
 * Holds the action ids that the color-code selection view raises.
 */
namespace MixLogic.GreyShades.Actions
{
    class SelectColorCode
    {
        public const int Select = 1;
        public const int Cancel = -1;
    }
}

/*
 * Action ids the custom color edit view raises; Cancel is -1.
 */
namespace MixLogic.CustomColor.Actions
{
    class EditCustomColor
    {
        public const int Cancel = -1;
        public const int Save = 1;
        public const int Delete = 2;
    }
}

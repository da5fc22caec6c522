/*
 * Action ids for the custom toner edit screen, matching the color editor's values.
 */
namespace MixLogic.CustomColor.Actions
{
    class EditCustomToner
    {
        public const int Cancel = -1;
        public const int Save = 1;
        public const int Delete = 2;
    }
}

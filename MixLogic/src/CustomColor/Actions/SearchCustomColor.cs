/*
 * Action ids for the custom color search screen, covering search, clearing, creating or mixing new
 * colors, import, export and toner editing.
 */
namespace MixLogic.CustomColor.Actions
{
    class SearchCustomColor
    {
        public const int Cancel = -1;
        public const int Clear = 1;
        public const int Search = 2;
        public const int CreateNew = 3;
        public const int MixNew = 4;
        public const int Export = 5;
        public const int Import = 6;
        public const int AddEditToners = 7;
    }
}

/*
 * Action ids reported by the imported-formula list screen; the controller switches on these
 * values.
 */
namespace MixLogic.ImportedFormulas.Actions
{
    class SelectImportedFormula
    {
        public const int Cancel = -1;
        public const int Select = 1;
        public const int Delete = 2;
        public const int Export = 3;
        public const int Import = 4;
        public const int Filter = 5;
    }
}

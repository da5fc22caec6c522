namespace MixLogic.ImportedFormulas.Views
{
    /// <summary>The names Views.SelectImportedFormula sends its actions under (codes of Actions.SelectImportedFormula; Back is the standard navigate-back code).</summary>
    static class ActionEnum
    {
        public const int Back = -2;
        public const int Select = Actions.SelectImportedFormula.Select;
        public const int Delete = Actions.SelectImportedFormula.Delete;
        public const int Export = Actions.SelectImportedFormula.Export;
        public const int Import = Actions.SelectImportedFormula.Import;
        public const int FilterDate = Actions.SelectImportedFormula.Filter;
    }
}

/*
 * Action ids the criteria screen reports: cancel is -1, submit is 1.
 */
namespace MixLogic.ImportedFormulas.Actions
{
    class SelectCriteria
    {
        public const int Cancel = -1;
        public const int Submit = 1;
    }
}

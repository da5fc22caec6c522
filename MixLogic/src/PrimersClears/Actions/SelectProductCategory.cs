/*
 * Action ids the category selection controller matches against view actions.
 */
namespace MixLogic.PrimersClears.Actions
{
    internal class SelectProductCategory
    {
        public const int Select = 1;
        public const int Cancel = -1;
    }
}

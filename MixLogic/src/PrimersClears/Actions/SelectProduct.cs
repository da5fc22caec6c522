/*
 * Action ids the product selection controller matches against view actions.
 */
namespace MixLogic.PrimersClears.Actions
{
    internal class SelectProduct
    {
        public const int Select = 1;
        public const int Cancel = -1;
    }
}

/*
 * Defines action id 1, which the repair order prompt's controller treats as OK.
 */
namespace MixLogic.MessageBox.Actions
{
    class RepairOrderNumberRequired
    {
        public const int OK = 1;
    }
}

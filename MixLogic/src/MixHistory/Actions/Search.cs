/*
 * Action ids for the mix history search screen.
 */
namespace MixLogic.MixHistory.Actions
{
    class Search
    {
        public const int SearchAction = 1;
        public const int Clear = 2;
    }
}

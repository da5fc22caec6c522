/*
 * Action ids the mix view sends to its controller.
 */
using MVC;

namespace MixLogic.ManualMix.Actions
{
    class Mix
    {
        public const int Cancel = -1;

        public const int MakePerfectMix = 1;
        public const int Save = 2;
    }
}

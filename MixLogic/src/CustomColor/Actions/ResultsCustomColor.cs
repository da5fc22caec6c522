/*
 * Action ids from the custom color results screen, which the results controller dispatches on.
 */
namespace MixLogic.CustomColor.Actions
{
    class ResultsCustomColor
    {
        public const int Cancel = -1;
        public const int Edit = 1;
        public const int Mix = 2;
        public const int Print = 3;
        public const int Delete = 4;
        public const int ViewComments = 5;
    }
}

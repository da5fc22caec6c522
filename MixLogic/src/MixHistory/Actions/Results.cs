/*
 * Action ids raised by the mix history results screen and matched by the switch in the results
 * controller; a duplicate value would not compile there.
 */
namespace MixLogic.MixHistory.Actions
{
    class Results
    {
        public const int PrintMixSheet = 1;
        public const int PrintLabel = 2;
        public const int MixNow = 3;
        public const int ChangeRTS = 4;
        public const int CopyMix = 5;
        public const int SaveAsCustomColor = 6;
        public const int AssignToAnotherRepairOrder = 7;
        public const int ViewDetails = 8;
        public const int OpenRepairOrder = 9;
    }
}

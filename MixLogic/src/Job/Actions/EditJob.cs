/******************************************************************************
Purpose: Implements choices for a Job.
******************************************************************************/
namespace MixLogic.Job.Actions
{
    /// <summary>
    /// Action codes for the job edit screen: Cancel is -1 and the others run from 1 to 12 with no
    /// repeats, so each code names one choice.
    /// </summary>
    class EditJob
    {
        /// <summary>
        /// -1 and 1 are also the values the criteria screen passes to ActionNotify for cancel and
        /// select.
        /// </summary>
        public const int Cancel = -1;
        public const int Save = 1;
        public const int AddColor = 2;
        public const int AddPrimerClear = 3;
        public const int AddAccentColor = 4;
        public const int SelectVariant = 5;
        public const int MixNow = 6;
        public const int PrintLabel = 7;
        public const int ChangeMixAmount = 8;
        public const int PrintMixSheet = 9;
        public const int MakeRTS = 10;
        public const int DeleteMix = 11;
        public const int SaveAsCustom = 12;
    }
}

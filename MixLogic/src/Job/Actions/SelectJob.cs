/******************************************************************************
Purpose: This file will return either the user selection, new job, or delete.
******************************************************************************/
namespace MixLogic.Job.Actions
{
    /// <summary>
    /// Action codes for the job selection screen; Cancel is -1 and the rest run from 1 to 6, so
    /// values must not clash within this class.
    /// </summary>
    class SelectJob
    {
        public const int Cancel = -1;
        public const int JobSelected = 1;
        public const int NewJob = 2;
        public const int Search = 3;
        public const int Clear = 4;
        public const int DeleteJob = 5;
        public const int CloseJob = 6;
    }
}

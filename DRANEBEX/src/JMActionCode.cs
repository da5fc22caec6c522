namespace DRANEBEX
{
    /// <summary>
    /// Action ids the simple Edit Job view sends to MixLogic's Job EditJob controller. The back button
    /// cancels the work flow (MVC Standard.CancelledWorkFlow); the others are the controller's
    /// EditJobView ids (same numbers): Save = Ok, MixNow = MixNow, ChangeMixAmount = ChangeAmount,
    /// PrintMixSheet = PrintMixSheet, PrintLabel = PrintMixLabel, AddColorApplication = Search,
    /// AddAccentColor = Accent, MakeReadyToSpray = ReWork, AddClear = Primers, DeleteMix = Delete,
    /// SaveAsCustom = MakeCustomColor, Variants = Variants.
    /// </summary>
    public static class JMActionCode
    {
        public const int TitleBar_BackButton = -1;
        public const int SimpleEditJob_Save = 1;
        public const int SimpleEditJob_MixNow = 6;
        public const int SimpleEditJob_ChangeMixAmount = 8;
        public const int SimpleEditJob_PrintMixSheet = 9;
        public const int SimpleEditJob_PrintLabel = 7;
        public const int SimpleEditJob_AddColorApplication = 2;
        public const int SimpleEditJob_AddAccentColor = 4;
        public const int SimpleEditJob_MakeReadyToSpray = 10;
        public const int SimpleEditJob_AddClear = 3;
        public const int SimpleEditJob_DeleteMix = 11;
        public const int SimpleEditJob_SaveAsCustom = 12;
        public const int SimpleEditJob_Variants = 5;
    }
}

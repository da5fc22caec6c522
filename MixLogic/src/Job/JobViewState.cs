namespace MixLogic.Job
{
    /// <summary>
    /// The view-state bits the job editors (Views.SimpleEditJob, Views.EditJob) read: each names
    /// what the screen may do or shows.
    /// </summary>
    static class JobUpdateState
    {
        public const ulong CanSelectVariant = 1UL << 0;
        public const ulong CanChangeMixAmount = 1UL << 1;
        public const ulong CanMixNow = 1UL << 2;
        public const ulong CanPrintLabel = 1UL << 3;
        public const ulong CanPrintMixSheet = 1UL << 4;
        public const ulong CanAddColorApplication = 1UL << 5;
        public const ulong CanAddAccentColor = 1UL << 6;
        public const ulong CanAddClear = 1UL << 8;
        public const ulong CanMakeRTS = 1UL << 9;
        public const ulong CanUpdatePaintButtons = 1UL << 10;
        public const ulong IsMixScreen = 1UL << 11;
        public const ulong IsPrintMode = 1UL << 12;
        public const ulong IsEditMode = 1UL << 13;
        public const ulong IsSelectMode = 1UL << 14;
        public const ulong RepairOrderNotEditable = 1UL << 15;
        public const ulong RepairOrderRequired = 1UL << 16;
        public const ulong CanDeleteSelectedMix = 1UL << 17;
        public const ulong CanSaveAsCustomMix = 1UL << 18;
        public const ulong AllowDisplayCost = 1UL << 19;
    }

    /// <summary>
    /// The names Controllers.EditJob sets the editor's view state under, as the JobUpdateState bits
    /// the views read (the bits that no view reads keep their own values). The edit mode shows the
    /// button panel with the colour search and primers/clears, which a new job with no mix needs;
    /// browse, tools, maintenance and mixable colour access (flipped by the trial) are read by no
    /// view.
    /// </summary>
    [System.Flags]
    enum eViewState : ulong
    {
        DisableVariants = JobUpdateState.CanSelectVariant,
        DisableChangeAmount = JobUpdateState.CanChangeMixAmount,
        DisableMixNow = JobUpdateState.CanMixNow,
        DisablePrint = JobUpdateState.CanPrintLabel | JobUpdateState.CanPrintMixSheet,
        DisableSearch = JobUpdateState.CanAddColorApplication,
        DisableAccent = JobUpdateState.CanAddAccentColor,
        DisableMixableColorAccess = 1UL << 23,
        DisableEditColor = JobUpdateState.CanMakeRTS,
        DisableBrowse = 1UL << 22,
        DisableJobEdit = JobUpdateState.IsMixScreen,
        DisableAddColor = JobUpdateState.IsPrintMode,
        DisableNewJob = JobUpdateState.IsEditMode | JobUpdateState.CanUpdatePaintButtons | JobUpdateState.CanAddColorApplication | JobUpdateState.CanAddClear,
        DisablePriceEdit = JobUpdateState.IsSelectMode,
        DisableRepairOrderNumberEdit = JobUpdateState.RepairOrderNotEditable,
        RequireRepairOrderNumberEntry = JobUpdateState.RepairOrderRequired,
        DisableMixEdit = JobUpdateState.CanDeleteSelectedMix,
        DisableMakeCustomColor = JobUpdateState.CanSaveAsCustomMix,
        DisableRegularPriceEdit = JobUpdateState.AllowDisplayCost,
        DisableTools = 1UL << 20,
        DisableMaintenance = 1UL << 21
    }

    /// <summary>The names Controllers.EditJob reads the editor's action codes under (Actions.EditJob).</summary>
    static class EditJobView
    {
        public const int OkActionId = Actions.EditJob.Save;
        public const int SearchActionId = Actions.EditJob.AddColor;
        public const int PrimersActionId = Actions.EditJob.AddPrimerClear;
        public const int AccentActionId = Actions.EditJob.AddAccentColor;
        public const int VariantsActionId = Actions.EditJob.SelectVariant;
        public const int MixNowActionId = Actions.EditJob.MixNow;
        public const int PrintMixLabelActionId = Actions.EditJob.PrintLabel;
        public const int ChangeAmountActionId = Actions.EditJob.ChangeMixAmount;
        public const int PrintMixSheetActionId = Actions.EditJob.PrintMixSheet;
        public const int ReWorkActionId = Actions.EditJob.MakeRTS;
        public const int DeleteActionId = Actions.EditJob.DeleteMix;
        public const int MakeCustomColorActionId = Actions.EditJob.SaveAsCustom;
    }
}

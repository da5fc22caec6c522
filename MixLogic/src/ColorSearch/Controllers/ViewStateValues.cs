namespace MixLogic.ColorSearch.Controllers
{
    /// <summary>
    /// The names the mix-amount controller sets its view state under, as the bits of
    /// ViewStates.MixAmount that Views.MixAmount reads: "Visible" names show buttons (BeforeJob,
    /// CanChangeRTS), "Enabled" names enable one button each. Save as Custom Color and Assign to
    /// Existing Repair Order have no bit of their own: they show with the before-job buttons.
    /// </summary>
    enum ViewStateValues : ulong
    {
        RepairOrderNumberButtonVisible = ViewStates.MixAmount.BeforeJob,
        SaveMixAsCustomColorButtonVisible = ViewStates.MixAmount.None,
        SaveMixForLaterButtonVisible = ViewStates.MixAmount.None,
        RepairOrderNumberButtonEnabled = ViewStates.MixAmount.CanCreateRepairOrder,
        SaveMixAsCustomColorButtonEnabled = ViewStates.MixAmount.CanSaveAsCustom,
        SaveMixForLaterButtonEnabled = ViewStates.MixAmount.CanAssignToRepairORder,
        CallersIdEnabled = ViewStates.MixAmount.CanMixNow,
        CallersIdVisible = ViewStates.MixAmount.CanChangeRTS,
        PrintFormulaSheetForAuditButtonVisible = ViewStates.MixAmount.CanChangeRTS,
        EnableRoundToWholeUnits = ViewStates.MixAmount.ForMultiStage
    }
}

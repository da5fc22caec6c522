namespace MixLogic.ColorSearch.Controllers
{
    /// <summary>
    /// The names the mix-amount controller sets its view state under, as the bits of
    /// ViewStates.MixAmount that Views.MixAmount reads: "Visible" names show buttons (BeforeJob,
    /// CanChangeRTS), "Enabled" names enable one button each.
    /// </summary>
    enum ViewStateValues : ulong
    {
        RepairOrderNumberButtonVisible = ViewStates.MixAmount.BeforeJob,
        SaveMixAsCustomColorButtonVisible = ViewStates.MixAmount.BeforeJob,
        SaveMixForLaterButtonVisible = ViewStates.MixAmount.BeforeJob,
        RepairOrderNumberButtonEnabled = ViewStates.MixAmount.CanCreateRepairOrder,
        SaveMixAsCustomColorButtonEnabled = ViewStates.MixAmount.CanSaveAsCustom,
        SaveMixForLaterButtonEnabled = ViewStates.MixAmount.CanAssignToRepairORder,
        CallersIdEnabled = ViewStates.MixAmount.CanMixNow,
        CallersIdVisible = ViewStates.MixAmount.CanChangeRTS,
        PrintFormulaSheetForAuditButtonVisible = ViewStates.MixAmount.CanChangeRTS,
        EnableRoundToWholeUnits = ViewStates.MixAmount.ForMultiStage
    }
}

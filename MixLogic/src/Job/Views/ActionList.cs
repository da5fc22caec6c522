/*
 * Gives each action of the tabbed job editor an enum name whose integer value is the matching
 * Actions.EditJob code, so the view can cast a member to int when it calls ActionNotify.
 */
namespace MixLogic.Job.Views
{
    /// <summary>The names the tabbed job editor (Views.EditJob) sends its actions under (Actions.EditJob).</summary>
    enum ActionList
    {
        Cancel = Actions.EditJob.Cancel,
        Save = Actions.EditJob.Save,
        AddColorApplication = Actions.EditJob.AddColor,
        AddClear = Actions.EditJob.AddPrimerClear,
        AddAccentColor = Actions.EditJob.AddAccentColor,
        SelectVariant = Actions.EditJob.SelectVariant,
        MixNow = Actions.EditJob.MixNow,
        PrintLabel = Actions.EditJob.PrintLabel,
        ChangeMixAmount = Actions.EditJob.ChangeMixAmount,
        PrintMixSheet = Actions.EditJob.PrintMixSheet,
        MakeRTS = Actions.EditJob.MakeRTS,
        DeleteMix = Actions.EditJob.DeleteMix,
        /// <summary>
        /// Some names differ from their codes: AddClear sends AddPrimerClear, and SaveToCustomMix
        /// sends SaveAsCustom.
        /// </summary>
        SaveToCustomMix = Actions.EditJob.SaveAsCustom
    }
}

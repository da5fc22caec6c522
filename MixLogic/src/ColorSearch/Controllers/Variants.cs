/*
 * Runs the variants screen for a chosen color. It builds the solids filter choices and the default
 * choice for the paint system, loads the variants found at the default mix amount, and binds them
 * to the view. Run must be called first, because it fills the fields that the view event handlers
 * ApplyFilter, View_OnAction and view_OnUpdateViewState read later. With no variants it hands over
 * to NoResults. With exactly one it skips the list and goes straight to the ratio selector.
 * Otherwise it renders the view and waits for actions. The WorkFlow enum passed between
 * controllers is declared here as well.
 */
using System;
using System.Collections.Generic;
using MVC;
using System.Windows.Forms;
using MixLogic.ColorSearch.Views;
using MixLogic.ColorSearch.Models;
using Internationalization;
using DRANEBEX_SettingsClasses = SettingsClasses;

namespace MixLogic.ColorSearch.Controllers
{
  internal class Variants : Controller
  {
    public Models.Variants SelectedItem { get; set; }
    public WorkFlow WorkFlow { get; set; }
    /// <summary>
    /// Copies the accent color's descriptive fields into a new UsageResults and passes it to the
    /// other Run. AccentHeaderInformation is emptied, and HasAccentColors and MultiTone are set
    /// false.
    /// </summary>
    public ControllerStatus Run(WorkFlow WorkFlow, Models.AccentColors AccentColor)
    {
      Models.UsageResults result = new Models.UsageResults();
      result.AccentHeaderInformation = string.Empty;
      result.ColorDescription = AccentColor.ColorDescription;
      result.CombinedDescription = AccentColor.CombinedDescription;
      result.FormulaCode = AccentColor.FormulaCode;
      result.HeaderInformation = AccentColor.HeaderInformation;
      result.Make = AccentColor.Make;
      result.NavigatorNumber = AccentColor.NavigatorNumber;
      result.Notes = AccentColor.Notes;
      result.OwnerColorCode = AccentColor.OwnerColorCode;
      result.PaintSystemDescription = AccentColor.PaintSystemDescription;
      result.PaintSystemNumber = AccentColor.PaintSystemNumber;
      result.Position = AccentColor.Position;
      result.Years = AccentColor.Years;
      result.HasAccentColors = false;
      result.MultiTone = false;
      return Run(WorkFlow, result);
    }

    /// <summary>
    /// Bit 0 is set when the first variant has Solids text. It turns filtering on in ApplyFilter
    /// and is handed to the view through OnUpdateViewState.
    /// </summary>
    private ulong ViewState = 0UL;
    private Models.UsageResults UsageResult = null;
    private Models.Variants AllVariants = null;
    private Variants_SolidsSelect SolidsSelect = null;

    public ControllerStatus Run(WorkFlow WorkFlow, Models.UsageResults UsageResult)
    {
      this.UsageResult = UsageResult;
      this.WorkFlow = WorkFlow;
      View = new Views.Variants();
      List<DRANEBEX.TranslationItemValue> solidsList = new List<DRANEBEX.TranslationItemValue>();
      // Paint system "9" takes its options from PS35VOCWithHighSolids or PS35VOC, depending on the
      // setting. Every other paint system uses all non-empty PSSolvent options.
      if (UsageResult.PaintSystemNumber == "9")
      {
        if (ApplicationIntegration.MixLogix.Settings.IxveTec_Allow35VOCHighSolids)
        {
            foreach (String solids in UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids))
            {
                if (string.IsNullOrEmpty(solids))
                  continue;
                bool b2add = false;

                // Only entries that equal one of the first four options, ignoring case, are kept.
                // For example, with options A, B, C, D, E, the list gets A to D, and E is dropped
                // unless it matches one of them. A repeated value is added again.
                if (String.Compare(solids, UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids)[2], true) == 0)
                {
                    b2add = true;
                }
                else if (String.Compare(solids, UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids)[3], true) == 0)
                {
                    b2add = true;
                }
                else if (String.Compare(solids, UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids)[0], true) == 0)
                {
                    b2add = true;
                }
                else if (String.Compare(solids, UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids)[1], true) == 0)
                {
                    b2add = true;
                }

                if (b2add)
                {
                    solidsList.Add(new DRANEBEX.TranslationItemValue(solids));
                }

            }
        }
        else
        {
                foreach (String solids in UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC))
                {
                    if (string.IsNullOrEmpty(solids))
                        continue;
                    bool b2add = false;

                    // This list keeps the same matching rule but uses only the first three
                    // options.
                    if (String.Compare(solids, UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC)[1], true) == 0)
                    {
                        b2add = true;
                    }
                    else if (String.Compare(solids, UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC)[2], true) == 0)
                    {
                        b2add = true;
                    }
                    else if (String.Compare(solids, UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC)[0], true) == 0)
                    {
                        b2add = true;
                    }

                    if (b2add)
                    {
                        solidsList.Add(new DRANEBEX.TranslationItemValue(solids));
                    }

                }
            }
      }
      else
      {
            foreach (String solids in UserWorkStationSettings.SolidsOptionsList(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent))
            {
                if (string.IsNullOrEmpty(solids))
                    continue;
                    solidsList.Add(new DRANEBEX.TranslationItemValue(solids));
            }
        }
        ((Views.Variants)View).LoadSolids(solidsList);

        // The default solids string for the same paint system becomes the initial filter choice.
        // It is bound to the view, and ApplyFilter reads it.
        SolidsSelect = new Variants_SolidsSelect();
      if (UsageResult.PaintSystemNumber == "9")
      {
        if (ApplicationIntegration.MixLogix.Settings.IxveTec_Allow35VOCHighSolids)
          SolidsSelect.Solids = UserWorkStationSettings.Get_DefaultSolidsString(UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids);
        else
          SolidsSelect.Solids = UserWorkStationSettings.Get_DefaultSolidsString(UserWorkStationSettings.eSolidsPaintSystem.PS35VOC);
      }
      else
        SolidsSelect.Solids = UserWorkStationSettings.Get_DefaultSolidsString(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent);

      ((Views.Variants)View).SolidsBindingSource.DataSource = SolidsSelect;

      AllVariants = new Models.Variants();
      Model = AllVariants;
      String FormulaCode = UsageResult.FormulaCode;
      // The first Measure whose Singular equals the default mix measure, ignoring case, decides
      // the amount. For a Volume measure the default units are multiplied by ConversionToBase
      // (e.g. 2 units with a conversion of 0.5 give 1.0). Any other measure type forces 1.0, and
      // no match leaves the default units unchanged.
      Decimal MixAmount = UserWorkStationSettings.DefaultMixUnits;
                using (new SoftwareCulture())
                {
                    foreach (DRANEBEX_SettingsClasses.Measure measure in MixLogic.Properties.Settings.Default.Measures)
                    {
                        if (String.Compare(measure.Singular, UserWorkStationSettings.DefaultMixMeasure, true) == 0)
                        {
                            if (string.Compare(measure.TypeOfMeasure, "Volume", true) == 0)
                                MixAmount *= measure.ConversionToBase;
                            else
                                MixAmount = 1.0M;
                            break;
                        }
                    }
                }
      AllVariants.Items.AddRange(Data.Variants.SearchVariants(UsageResult, MixAmount));
      AllVariants.BindingListItems.SynchronizingObject = (System.ComponentModel.ISynchronizeInvoke)View;
      ((Views.Variants)View).BindingSource1.DataSource = AllVariants;
      ((Views.Variants)View).BindingSource1.DataMember = "BindingListItems";
      ((Views.Variants)View).BindingSource3.DataSource = UsageResult; // For the "Compare" action

      // This check must come before Items[0] is read below, which needs at least one variant.
      if (AllVariants.Items.Count == 0)
      {
        return (new Controllers.NoResults()).Run(this.WorkFlow);
      }

      // Only the first variant decides whether solids filtering applies to the whole list.
      if (!string.IsNullOrEmpty( AllVariants.Items[0].Solids))
      {
          ViewState = 1UL;
      }
      else
        ViewState = 0UL;


                // Handlers are attached only after the empty-result return, so the NoResults path
                // leaves this controller unsubscribed.
                View.OnSelectionChanged += new SelectionChangedEventHandler(View_OnSelectionChanged);
      View.OnAction += new ActionEventHandler(View_OnAction);
      ((Views.Variants)View).OnUpdateViewState += new UpdateViewStateEventHandler(view_OnUpdateViewState);
      ApplyFilter();
      // The filter is applied even when there is only one variant. On CancelAll from the ratio
      // selector, NavigateBackCount is raised by one before the standard status processing.
      if (AllVariants.Items.Count == 1)
      {
        // These is only one variant in the result set so go directly to the mix view
        // after applying the filter.

        SelectedItem = AllVariants.Items[0];

        Status = (new ColorSearchRatioSelector()).Run(this.WorkFlow, SelectedItem, UISettings.SkipColorRts);
        if (Status.WorkFlowStatus == ControllerStatus.eStatus.CancelAll)
          Status.NavigateBackCount = Status.NavigateBackCount + 1;
        ProcessStandardStatus();
      }
      else
        DRANEBEX.Renderer.RenderView(View);
        return Status;
    }

    private void view_OnUpdateViewState(IView ViewSource, out ulong ViewState)
    {
      ViewState = this.ViewState;
    }

    /// <summary>
    /// Does nothing unless a solids choice exists and bit 0 of ViewState is set. "All", ignoring
    /// case, shows every variant. Any other choice keeps variants whose Solids contains the chosen
    /// text as a substring, ignoring case.
    /// </summary>
    private void ApplyFilter()
    {
      if (SolidsSelect != null && (ViewState & 1UL) != 0UL)
      {
        if (string.Compare(SolidsSelect.Solids, "All", true) == 0)
          AllVariants.BindingListItems.ApplyFilter(delegate(Models.Variants variant) { return true; });
        else
          AllVariants.BindingListItems.ApplyFilter(delegate(Models.Variants variant)
          {
            if (variant.Solids.IndexOf(SolidsSelect.Solids, 0, StringComparison.CurrentCultureIgnoreCase) >= 0)
              return true;
            else
              return false;
          });
      }
    }

    /// <summary>
    /// Standard actions are handled first and end processing here.
    /// </summary>
    void View_OnAction(IView ViewSource, int ActionId)
    {
      if (HandleStandardAction(ActionId))
        return;

      switch (ActionId)
      {
        case Actions.Variants.Select:

          // Any earlier MultiLayer entry is removed first, so Add never meets an existing key. The
          // entry is added back only when the workflow continues and the selected variant is
          // multi-layer.
          Status = (new ColorSearchRatioSelector()).Run(this.WorkFlow, SelectedItem, UISettings.SkipColorRts);
          if (Status.ExtraStatusInformation.ContainsKey("MultiLayer"))
            Status.ExtraStatusInformation.Remove("MultiLayer");
          if (Status.WorkFlowStatus == ControllerStatus.eStatus.Continue && SelectedItem.IsMultiLayer && UsageResult != null)
            Status.ExtraStatusInformation.Add("MultiLayer", UsageResult);

          // Any status that standard processing does not accept throws an exception with a
          // translated message naming that status.
          if (!ProcessStandardStatus())
            throw new Exception(String.Format((string)(trx)"Unexpected work flow status {0}", this.Status.WorkFlowStatus.ToString()));
          break;

        // The view re-filters from the current solids choice and is shown again.
        case Actions.Variants.SolidsChanged:

          ApplyFilter();

          View.ShowView();
          break;


        default:
          View.CloseView();
          break;
      }
    }

    /// <summary>
    /// The grid hands over an ObjectView wrapper, which is unwrapped here. The ingredients and
    /// usage result are bound, replacing the UsageResult that Run bound to BindingSource3, and the
    /// variant is kept as SelectedItem for the Select action.
    /// </summary>
    void View_OnSelectionChanged(IView ViewSource, Object DataSource, string DataMember, object SelectedItem)
    {
      Models.Variants variant = ((Equin.ApplicationFramework.ObjectView<Models.Variants>)SelectedItem).Object;
      if (variant != null)
      {
        View.BindingSource2.DataSource = variant.Ingredients;
        View.BindingSource3.DataSource = variant.UsageResult;
        this.SelectedItem = variant;
      }
    }
  }
}

namespace MixLogic
{
  /// <summary>
  /// Members take implicit values from 0 in declaration order, so inserting a member renumbers
  /// every member after it.
  /// </summary>
  public enum WorkFlow
  {
    ColorSearch,
    AddColorToJob,
    CreateJob,

    PrimersClears,
    AddPrimersClearsToJob,

    SearchJobs,
    EditJob,
    MixNowFromEditJob,

    PaintUsageReport,
    VOCReport,

    CustomColor,

    ColorSearchCreateJob,
    ColorSearchSelectJob,
    ColorSearchMixNow,
    PrimersClearsCreateJob,
    PrimersClearsSelectJob,
    JustSelectJob,
    ChangeMixAmount,
    MakeRTS,
    SaveMixAsCustomcolor,
    MixNewCustomColor,
    PrintMixLabel,
    PrintMixSheet,
    Reports,
    MixHistory,
    ManageCustomPaintSystems,
    ImportedFormulas
  }
}

/*
 * Runs the mix history result list. Run searches with the given criteria, hands off to the
 * no-results screen when nothing matches, and otherwise binds the rows to the view and renders it.
 * Selection events store the chosen row in SelectedItem; the view-state handler turns that mix's
 * stored status into a bit mask; the action handler reloads the mix and job by id, runs the chosen
 * sub-workflow, and either leaves or re-runs the original search and shows the list again.
 * OriginalSearchCriteria and Status carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MVC;
using MixLogic.MixHistory.Actions;
using MixLogic.Job.Controllers;
using static UserData.Manager;
using DRANEBEX;

namespace MixLogic.MixHistory.Controllers
{
    class Results : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Null until the user selects a row; while null, neither the view-state handler nor the
        /// action handler touches any mix.
        /// </summary>
        Models.Results SelectedItem = null;
        /// <summary>
        /// Kept so the list can be re-queried after an action with the same criteria.
        /// </summary>
        Models.Search OriginalSearchCriteria = null;

        public ControllerStatus Run(WorkFlow WorkFlow, Models.Search SearchCriteria)
        {
            OriginalSearchCriteria = SearchCriteria;

            this.WorkFlow = WorkFlow;

            List<Models.Results> ResultsList = Data.Results.SearchMixes(SearchCriteria);
        
            // With no matches the results view is never created; the no-results controller's
            // status is returned directly.
            if (ResultsList.Count == 0)//-V3060
            { return new ColorSearch.Controllers.NoResults().Run(WorkFlow); }

            Models.Results SearchResults = new Models.Results();            
            SearchResults.Items.AddRange(ResultsList);

            // Model is set before binding because the binding source uses it as its data source.
            Model = SearchResults;

            Views.Results _view = new Views.Results();
            View = _view;

            _view.OnAction += new ActionEventHandler(view_OnAction);
            _view.OnSelectionChanged += new SelectionChangedEventHandler(view_OnSelectionChanged);

            _view.BindingSource1.DataSource = Model;
            // The member name must match the BindingListItems property on the results model.
            _view.BindingSource1.DataMember = "BindingListItems";

            _view.OnUpdateViewState += new UpdateViewStateEventHandler(view_OnUpdateViewState);

            DRANEBEX.Renderer.RenderView(View);

            return Status;
        }

        /// <summary>
        /// Builds the bit mask from scratch on every call; with no selection it stays 0. For
        /// example a color mix with status New gets 467 | 32 | 8 | 4 = 511, while a completed
        /// primer or clear mix keeps 467.
        /// </summary>
        void view_OnUpdateViewState(IView ViewSource, out ulong ViewState)
        {
            ViewState = 0;

            if (SelectedItem != null)
            {
                // Reads the stored mix by id, so the mask reflects saved state rather than the
                // row's display text.
                var _Mix = UserData.Manager.Mix.SelectOne(SelectedItem.DatabaseId);
                var _Job = UserData.Manager.Job.SelectOne(_Mix.JobId);

                ViewState = ViewState | 467;

                if (!_Mix.IsPrimerClear)
                    ViewState = ViewState | 32;

                // Bit 8 needs both a mix that is not primer or clear and a status of Incomplete or
                // New.
                if (!_Mix.IsPrimerClear && (_Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Incomplete || _Mix.MixStatus == UserData.Manager.Mix.eMixStatus.New))
                    ViewState = ViewState | 8;

                if (_Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Canceled || _Mix.MixStatus == UserData.Manager.Mix.eMixStatus.New)
                    ViewState = ViewState | 4;

                // an incomplete mix with an ingredient still below its target
                if (_Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Incomplete)
                {
                    // An incomplete mix gets bit 4 as soon as one ingredient is short; the break
                    // stops the scan because more matches change nothing.
                    foreach (MixIngredient Ing in _Mix.MixIngredients)
                    {
                        if (Ing.ActualGrams < Ing.TargetGrams)
                        {
                            ViewState = ViewState | 4;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The row arrives wrapped in an ObjectView from the binding list; it is unwrapped to the
        /// underlying results row. A notification carrying the model itself is ignored, which keeps
        /// the previous selection.
        /// </summary>
        void view_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            if (SelectedItem == Model)
                return;

            this.SelectedItem = ((Equin.ApplicationFramework.ObjectView<Models.Results>)SelectedItem).Object;
        }

        void view_OnAction(IView ViewSource, int ActionId)
        {
            // Standard actions are handled by the base controller and end processing here.
            if (HandleStandardAction(ActionId))
                return;

            // True means the list is re-queried and shown again after the action; actions that
            // move to another screen clear it.
            bool ShowViewAgainSignal = true;
            
            if (SelectedItem != null)
            {
                // Mix and job are reloaded per action, so each action works on the stored records
                // rather than on the displayed row.
                var _Mix = UserData.Manager.Mix.SelectOne(SelectedItem.DatabaseId);
                var _Job = UserData.Manager.Job.SelectOne(_Mix.JobId);

                switch (ActionId)
                {
                    case Actions.Results.AssignToAnotherRepairOrder:
                        Status = new Job.Controllers.SelectJob().Run(WorkFlow.JustSelectJob);
                        
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.WorkFlowCompletionSuccess)
                        {
                            var TheTargetJob = Status.Result as UserData.Manager.Job;

                            if (_Job != null && SelectedItem != null)
                            {
                                // Captured before the mix is given its new job, so the former job
                                // can be reloaded afterwards.
                                var FormerJobId = _Mix.JobId;
                                _Mix.Job = TheTargetJob;
                                _Mix.Commit();

                                // The target job's cost is recomputed and committed first, then
                                // the former job's, so both jobs' totals are recalculated after
                                // the move.
                                Job.Data.EditJob.SetJobCost(TheTargetJob);
                                TheTargetJob.Commit();

                                // Reloaded through the JobId the mix had before the move, so
                                // the former job is recalculated.
                                _Job = UserData.Manager.Job.SelectOne(FormerJobId); //requery job
                                Job.Data.EditJob.SetJobCost(_Job);
                                _Job.Commit();

                                // Updates the displayed row to the new repair order number.
                                SelectedItem.RepairOrderNumber = TheTargetJob.RepairOrderNumber;
                            }
                        }
                        break;
                    case Actions.Results.OpenRepairOrder:
                        if (SelectedItem != null)
                        {
                            // Opens the mix's job for editing; the list is not shown again
                            // afterwards.
                            Status = new Job.Controllers.EditJob().RunEditJob(WorkFlow.EditJob, UserData.Manager.Job.SelectOne(_Mix.JobId));
                            ShowViewAgainSignal = false;
                        }
                        break;
                    case Actions.Results.PrintLabel:
                        // Success here, with the list still to be reshown, bypasses the standard
                        // status handling below, so the list returns after printing.
                        Status.WorkFlowStatus = ControllerStatus.eStatus.WorkFlowCompletionSuccess;
                        Reports.LabelPrinter.PrintMixLabel(_Mix, false, UISettings.CanViewMixPrice);
                        break;
                    case Actions.Results.PrintMixSheet:
                        Status.WorkFlowStatus = ControllerStatus.eStatus.WorkFlowCompletionSuccess;
                        Reports.LabelPrinter.PrintMixSheet(_Job, _Mix, UISettings.CanViewMixPrice);
                        break;
                    case Actions.Results.ChangeRTS:
                        // Only New or Incomplete mixes can be changed; for any other status
                        // nothing runs and the list is reshown.
                        if (_Mix.MixStatus == UserData.Manager.Mix.eMixStatus.New || _Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Incomplete)
                        {
                            Status = new ColorSearch.Controllers.ColorSearchRatioSelector().Run(WorkFlow.MakeRTS, _Mix); 
                            if (Status.WorkFlowStatus == ControllerStatus.eStatus.WorkFlowCompletionSuccess)
                            {
                                _Mix.Commit();
                                // Refreshes the row's amount text, for example 1.5 and "Liter"
                                // become "1.50 Liter" (the decimal separator follows the current
                                // culture).
                                SelectedItem.MixAmount = string.Format("{0} {1}", _Mix.MixAmount.ToString("F2"), _Mix.UnitOfMeasure);
                            }
                        }
                        break;
                    case Actions.Results.SaveAsCustomColor:
                        // A clone is passed so editing the custom color leaves the loaded mix
                        // untouched.
                        Status = new CustomColor.Controllers.EditCustomColor().Run(WorkFlow.SaveMixAsCustomcolor, ObjectCopier.Clone(_Mix));
                        ShowViewAgainSignal = false;
                        break;
                    case Actions.Results.MixNow:
                        Status = new PCMix.Controllers.SelectScale().Run(WorkFlow.MixNowFromEditJob, _Mix);
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.WorkFlowCompletionSuccess)
                        {
                            // The mix is added to its job's list only if missing, so repeated runs
                            // don't add it twice before the job is saved.
                            if (!_Job.Mixs.Contains(_Mix))
                            {
                                _Job.Mixs.Add(_Mix);
                                _Mix.Job = _Job;
                            }
                            EditJob.SaveJob(_Job);

                            // A label is printed only once something has been dispensed, that is
                            // for Incomplete or Complete.
                            if (_Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Incomplete || _Mix.MixStatus == UserData.Manager.Mix.eMixStatus.Complete)
                            {
                                Reports.LabelPrinter.PrintMixLabel(_Mix, true, UISettings.CanViewMixPrice);
                            }

                            ShowViewAgainSignal = false;
                        }
                        break;
                    case Actions.Results.ViewDetails:
                        Status = new ColorSearch.Controllers.MixAmount().Run_AfterJob(WorkFlow.ChangeMixAmount, _Mix, _Job.RepairOrderNumber, false);
                        
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.WorkFlowCompletionSuccess)
                        {
                            _Mix.Commit();
                            SelectedItem.MixAmount = string.Format("{0} {1}", _Mix.MixAmount.ToString("F2"), _Mix.UnitOfMeasure);
                        }
                        break;
                    case Actions.Results.CopyMix:

                        // Builds a new one-liter mix from what was actually dispensed, working on
                        // a clone so the stored mix is unchanged.
                        var _ClonedMix = ObjectCopier.Clone(_Mix);

                        // keep only the components that were actually dispensed
                        var CalculatableMixIngredients = new List<MixIngredient>();

                        int s = 0;
                        decimal TotalLiters = 0;
                        foreach (MixIngredient Ing in _ClonedMix.MixIngredients)
                        {
                            // Only ingredients with dispensed grams are kept; s numbers the kept
                            // ones 0, 1, 2 in order.
                            if (Ing.ActualGrams > 0)
                            {
                                var _NewClonedMixIng = CrossOver.Data.CreateMixIngredient(Ing.Product.ProductNumber, Ing.Product.ProductDescription, s++, Ing.ActualGrams, MixLogic.RegionalSettings.PriceRegion, MixLogic.RegionalSettings.OnlyWaterExempt, Ing.IsSprayableComponent);
                                CalculatableMixIngredients.Add(_NewClonedMixIng);
                                // Volume in liters is grams divided by density times 1000: 500 g
                                // at density 1.25 adds 0.4 L, and 300 g at density 1.0 adds 0.3 L,
                                // for 0.7 L in total.
                                TotalLiters += Ing.ActualGrams / (Ing.Ingredient.Density * 1000);
                            }
                        }

                        // Set to one liter to match the scaling below.
                        _ClonedMix.MixAmount = 1;
                        _ClonedMix.UnitOfMeasure = "Liter";

                        _ClonedMix.MixIngredients.Clear();

                        // With nothing dispensed the total stays 0, no scaling happens, and the
                        // copy ends up with no ingredients.
                        if (TotalLiters > 0) //prevent div. by zero
                        {
                            // For 0.7 L the multiplier is about 1.4286, so each target becomes its
                            // share of exactly one liter.
                            var LiterConversionMultiplier = 1 / TotalLiters;
                            foreach (MixIngredient Ing in CalculatableMixIngredients)
                            {
                                Ing.TargetGrams *= LiterConversionMultiplier;
                            }
                        }
                        _ClonedMix.MixIngredients.AddRange(CalculatableMixIngredients.ToArray());

                        // Status is reset to New before CalculateMixStatus recomputes it from the
                        // new ingredient list, and the cost and price follow.
                        _ClonedMix.MixStatus = UserData.Manager.Mix.eMixStatus.New;
                        _ClonedMix.CalculateMixStatus();
                        _ClonedMix.ReCalculateCostAndPrice(false);
                        // Clearing the job and mix ids and flagging NeedsCommit makes the copy a
                        // new, unsaved mix that belongs to no job.
                        _ClonedMix.JobId = 0;

                        _ClonedMix.MixId = null;
                        _ClonedMix.NeedsCommit = true;

                        // The copy is assigned to the current user, and MixedBy is cleared because
                        // nothing has been mixed yet.
                        _ClonedMix.AssignedTo = ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName;
                        _ClonedMix.MixedBy = string.Empty;

                        // The copy goes to the mix amount step; the flag stays true, so the list
                        // is shown again afterwards.
                        Status = new ColorSearch.Controllers.MixAmount().Run_BeforeJob(WorkFlow.MixHistory, _ClonedMix);

                        break;
                    default:
                        break;
                }
            }

            // Standard status handling such as leaving the workflow takes priority over
            // redisplaying the list, except for a success whose list is still to be shown:
            // WorkFlowCompletionSuccess is CompletedWorkFlow, which the standard handling closes.
            if (!(ShowViewAgainSignal && Status.WorkFlowStatus == ControllerStatus.eStatus.WorkFlowCompletionSuccess) && ProcessStandardStatus())
                return;

            // The list is rebuilt from a fresh search instead of patched, so moves, status changes
            // and new copies all appear.
            if (ShowViewAgainSignal)
            {
                List<Models.Results> ResultsList = Data.Results.SearchMixes(OriginalSearchCriteria);
              
                Models.Results SearchResults = new Models.Results();
                SearchResults.Items.AddRange(ResultsList);

                Model = SearchResults;

                // refresh bindings
                View.BindingSource1.DataSource = Model;
                View.BindingSource1.DataMember = "BindingListItems";
                ((Models.Results)Model).BindingListItems.Refresh();

                View.RefreshBindingSource1();
                // Reset to processing so the finished action's status does not close the
                // redisplayed list.
                Status.WorkFlowStatus = ControllerStatus.eStatus.WorkFlowProcessing;
                View.ShowView();
            }
        }
    }
}

/*
 * Runs the job editing screen in several modes. Each Run method first calls Initialize, which
 * builds the view, wires its events, binds the Job model and sets view-state flags. The Run method
 * then adds mode flags, attaches one action handler and renders the view. The handlers act on
 * CurrentMix, which the selection handler keeps in step with the grid. They run sub-controllers
 * for search, scale mixing, amounts or ratios, change the job's Mixs list and persist through
 * SaveJob. SaveJob first deletes queued mixes, and the scale helpers push jobs to, or remove them
 * from, the network scales of this workstation.
 */
using System;
using System.Collections.Generic;
using static UserData.Manager;
using MVC;
using MixLogic.Job.Data;
using System.Windows.Forms;
using MixLogic;
using MixLogic.ColorSearch.Controllers;
using MixLogic.Job.Views;
using MixLogic.ColorSearch.Models;
using MixLogic.PCMix.Controllers;
using MixLogic.PrimersClears.Controllers;
using ConfigurationSettings;

namespace MixLogic.Job.Controllers
{
    using Job = UserData.Manager.Job;

    /// <summary>
    /// Controller whose Model is always a Job. Initialize must run before the view is shown,
    /// because it creates the view, assigns Model and wires the events that every handler relies
    /// on.
    /// </summary>
    class EditJob : Controller
    {
        /// <summary>
        /// Returns false only when settings require a repair order number and the model's number is
        /// null or empty. Otherwise it returns true, so with the requirement off an empty number
        /// passes. Every OK handler checks this before it saves anything.
        /// </summary>
        private bool RepairOrderNumberOk()
        {
            ApplicationIntegration.RepairOrders.IRepairOrderSettings ros = MixLogic.CrossOver.Data.RepairOrderSettings;

            // Repair order number may be empty?!
            if (ros.RequireRepairOrderNumber && string.IsNullOrEmpty(((Job)Model).RepairOrderNumber))
                return false;

            return true;
        }

        /// <summary>
        /// Reports whether another stored job already uses the given number. It returns false with
        /// no Job model, with no match, or when the one match is this job itself (same JobId). Any
        /// other non-empty result counts as a duplicate. Example: editing job 7 while the number
        /// matches jobs 7 and 9 gives true.
        /// </summary>
        public Boolean IsDuplicatedRepairOrderNumber(String repairOrderNumber)
        {
            Job TheJob = Model as Job;
            
            if (TheJob == null)
                return false;

            // The query filters on repair order number only. A null result is treated the same as
            // an empty list.
            List<Job> JL = Job.Select(new Job.SelectParams() { RepairOrderNumber = repairOrderNumber });

            // Two or more matches are always a duplicate, even when one of them is this job.
            if ((JL != null) && JL.Count > 0)
                if ((JL.Count == 1) && (TheJob.JobId == JL[0].JobId))
                    return false;
                else
                    return true;

            return false;
        }

        /// <summary>
        /// Returns the model's own repair order number unless more than one stored job shares it,
        /// in which case it returns an empty string. No Job model also gives an empty string. Zero
        /// or one match keeps the number.
        /// </summary>
        public String GetPreviousRepairOrderNumber()
        {
            Job TheJob = Model as Job;

            if (TheJob == null)
                return "";

            // The lookup uses the number already on the model, not a value typed elsewhere.
            List<Job> JL = Job.Select(new Job.SelectParams() { RepairOrderNumber = TheJob.RepairOrderNumber });

            if ((JL != null) && JL.Count > 1)
                return "";

            return TheJob.RepairOrderNumber;
        }

        /// <summary>
        /// Provides access to the WorkFlow throughout this controller.
        /// </summary>
        public WorkFlow WorkFlow { get; set; }
        /// <summary>
        /// Helps track the current mix.
        /// </summary>
        public Mix CurrentMix { get; set; }
        /// <summary>
        /// Wraps the call to CrossOver to save the Job.
        /// </summary>
        private void SaveJob()
        {
            // The cast assumes Model is a Job; Initialize sets it before any handler can call
            // here.
            Job TheJob = (Job)Model;
            // Queued mixes are removed first, both from the database and from any network scale
            // queue, so a mix taken out of Mixs is not left behind by the commit. A mix with a
            // null id was never stored, so it is skipped.
            foreach (Mix myMix in MixesToDelete)
            {
                if (myMix.MixId != null)
                {
                    Mix.Delete(myMix.MixId);
                    // The scale queue entry is keyed by the mix id as text. For example, mix 42
                    // gives "42". The ?? 0 only applies to a null id, which the check above
                    // already excludes.
                    DeleteJob(string.Format("{0}", myMix.MixId ?? 0));
                }
            }
            // Clearing the list keeps a later save from deleting the same mixes a second time.
            MixesToDelete.Clear();

            // When a mix is selected, it is linked to this job and committed after the job. This
            // way the job is stored before the mix that refers to it.
            if (CurrentMix != null)
            {
                CurrentMix.Job = TheJob;
                SaveJob(TheJob);
                CurrentMix.Commit();
            }
            else
            {
                SaveJob(TheJob);
            }

            // Refreshes the view's first binding source, which Initialize pointed at the flat job
            // model used by the header fields.
            View.RefreshBindingSource1();
        }
        /// <summary>
        /// Shared save path that needs no controller instance. It fills empty vehicle fields from
        /// the job's mixes, stamps the user, sets the close date, calculates cost and commits. It
        /// exports the job only when the job is closed.
        /// </summary>
        public static void SaveJob(Job job)
        {
            if (job.Mixs.Count > 0)
            {
                // Only the first mix that is not a primer or clear is used. Primer and clear mixes
                // are passed over, and the break at the end of the block stops the loop after the
                // first colour mix.
                foreach(Mix mix in job.Mixs)
                {
                    if (!mix.IsPrimerClear)
                    {
                        // Each vehicle field is copied only while it is still empty, so a value
                        // the user typed is never overwritten by mix data.
                        if (String.IsNullOrEmpty(job.Vehicle.Make))
                        {
                            job.Vehicle.Make = mix.Make;
                        }

                        if (String.IsNullOrEmpty(job.Vehicle.Model))
                        {
                            job.Vehicle.Model = mix.Model;
                        }

                        if (String.IsNullOrEmpty(job.Vehicle.ColorDescription))
                        {
                            job.Vehicle.ColorDescription = mix.ColorDescription;
                        }

                        if (String.IsNullOrEmpty(job.Vehicle.Year))
                        {
                            // Here the whole Years text is copied when it has at least four
                            // characters. Shorter text leaves Year empty.
                            if (mix.Years.Length >= 4)
                            {
                                job.Vehicle.Year = mix.Years;
                            }
                        }

                        if (String.IsNullOrEmpty(job.Vehicle.ColorCode))
                        {
                            job.Vehicle.ColorCode = mix.OEMCode;
                        }
                        break;
                    }
                }
            }
            // When no user-information request is registered, LastModifiedBy is set to an empty
            // string rather than left as it was.
            string userName = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;
            job.LastModifiedBy = userName;
            // The close date is set only on the first save of a closed job; an existing date is
            // kept on later saves.
            if (job.JobStatus == Job.eJobStatus.Closed && !job.CloseDate.HasValue)
            {
                job.CloseDate = DateTime.Now;
            }

            // Cost is set before Commit, so the stored job carries the cost worked out from its
            // current mixes.
            MixLogic.Job.Data.EditJob.SetJobCost(job);
            job.Commit();
            // The export runs after the commit, on every save of a closed job and not only on the
            // save that closed it.
            if (job.JobStatus == Job.eJobStatus.Closed)
            {
                LORRETORLogic.xChange.Export(job);
            }
        }

        /// <summary>
        /// Standard Initialization procedure.
        /// </summary>
        /// <param name="WorkFlow"></param>
        /// <param name="job"></param>
        private void Initialize(WorkFlow WorkFlow, Job job)
        {
            // The workflow is kept for sub-controller runs started by the action handlers.
            this.WorkFlow = WorkFlow;
            MixLogic.Job.Views.SimpleEditJob v = new MixLogic.Job.Views.SimpleEditJob();
            v.Controller = this;

            // A blank entry at index 0 lets the makes list show no selection for a job without a
            // make.
            List<string> makes = MixLogic.Job.Data.EditJob.Makes();
            makes.Insert(0, string.Empty);
            v.LoadMakes(makes);
            // Other compound objects can be loaded after view assigned, but before
            // setting binding sources of main screen.
            View = v;

            // These three handlers are attached on each Initialize call. The mode-specific
            // OnAction handler is added afterwards by the Run method that called Initialize.
            View.OnSelectionChanged += new SelectionChangedEventHandler(View_OnSelectionChanged);
            View.OnUpdateViewState += new UpdateViewStateEventHandler(View_OnUpdateViewState);
            View.OnViewShown += new ViewShown(View_OnViewShown);
            // Model is assigned before the ounce totals and the binding sources below read the
            // job.
            Model = job;
            // Ounce totals are computed from the job as passed in. View_OnViewShown recomputes
            // them from a reloaded job whenever the view is shown.
            MixLogic.Job.Models.EstimatedAndActualOunces ounces = MixLogic.Job.Data.EditJob.GetEstimatedAndActualOunces(job);
            v.OuncesBindingSource.DataSource = ounces;

            // BindingSource1 holds a flat model built from the job for the header fields.
            // BindingSource2 lists the job's Mixs collection, and selecting rows there drives
            // View_OnSelectionChanged and so CurrentMix.
            View.BindingSource1.DataSource = new UserDataFlatModels.Job(job);
            View.BindingSource2.DataSource = job;
            View.BindingSource2.DataMember = "Mixs";
            ApplicationIntegration.RepairOrders.IRepairOrderSettings ros = MixLogic.CrossOver.Data.RepairOrderSettings;

            // Repair order settings add disable or require flags to ViewState.
            // View_OnUpdateViewState later reports these flags back to the view.
            if (!ros.AllowUserToOverwriteRepairOrder)
                ViewState |= (ulong)eViewState.DisableRepairOrderNumberEdit;

            if (ros.RequireRepairOrderNumber)
                ViewState |= (ulong)eViewState.RequireRepairOrderNumberEntry;

            // Paint information comes only from the first colour mix. When every mix is a primer
            // or clear, the object stays as newly created.
            Models.JobPaintInformation jpi = new Models.JobPaintInformation();
            v.BindingSource3.DataSource = jpi;

            if (job.Mixs.Count > 0)
            {
                foreach (Mix mix in job.Mixs)
                {
                    if (mix.IsPrimerClear)
                        continue;

                    jpi.PaintSystem = mix.PaintSystemDescription;
                    jpi.ColorToolNumber = mix.ColorBookNumber;
                    // The formula text joins code and variant with a slash. For example, code 123
                    // and variant B give "123 / B".
                    jpi.FormulaNumber = String.Format("{0} / {1}", mix.FormulaCode,mix.Variant);

                    // These are the same vehicle fill-in rules as SaveJob, applied at load. They
                    // change the Job in memory only, and are stored on the next SaveJob.
                    if (String.IsNullOrEmpty(job.Vehicle.Make))
                    {
                        job.Vehicle.Make = mix.Make;
                    }

                    if (String.IsNullOrEmpty(job.Vehicle.Model))
                    {
                        job.Vehicle.Model = mix.Model;
                    }

                    if (String.IsNullOrEmpty(job.Vehicle.ColorDescription))
                    {
                        job.Vehicle.ColorDescription = mix.ColorDescription;
                    }

                    if (String.IsNullOrEmpty(job.Vehicle.Year))
                    {
                        if (mix.Years.Length >= 4)
                        {
                            // Only the first four characters are kept, so "2015-2018" becomes
                            // "2015". Text shorter than four characters leaves Year empty.
                            job.Vehicle.Year = mix.Years.Substring(0,4);
                        }
                    }

                    if (String.IsNullOrEmpty(job.Vehicle.ColorCode))
                    {
                        job.Vehicle.ColorCode = mix.OEMCode;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Handles processing when a view is being shown.
        /// </summary>
        /// <param name="ViewSource">the view source being shown.</param>
        private void View_OnViewShown(IView ViewSource)
        {
            // Only a SimpleEditJob source is handled; any other view source is ignored.
            SimpleEditJob v = ViewSource as SimpleEditJob;

            // If we are actually working with a view, we will handle show
            if (v != null)
            {      
                Job job = (Job)Model;

                // Reload the Job from the DB to refresh the ounces.
                // If no JobId, then there can be no ounces since it cannot have any mixs.
                if (((job.JobId != null) &&(job.JobId != 0)))
                {
                    // The reloaded job is used only for the ounce totals. Model keeps the
                    // in-memory job, so edits not yet saved are not replaced.
                    job = Job.SelectOne((int)job.JobId);
                    MixLogic.Job.Models.EstimatedAndActualOunces ounces = MixLogic.Job.Data.EditJob.GetEstimatedAndActualOunces(job);
                    v.OuncesBindingSource.DataSource = ounces;
                    // ResetBindings(true) tells the bound controls that the data shape may have
                    // changed, so they rebind to the new ounces object.
                    v.OuncesBindingSource.ResetBindings(true);
                }
                else
                {
                    // An unsaved job gets an empty ounces object, so totals from an earlier job do
                    // not stay on screen.
                    v.OuncesBindingSource.DataSource = new MixLogic.Job.Models.EstimatedAndActualOunces();
                    v.OuncesBindingSource.ResetBindings(true);
                }
            }
        }

        /// <summary>
        /// Executes (manage) the Mix Now from EditJob controller.
        /// </summary>
        /// <param name="WorkFlow"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public ControllerStatus Run_MixNow(WorkFlow WorkFlow, Job job)
        {
            // Mix-now mode locks price and job fields. The returned Status is whatever the action
            // handler has set by the time RenderView returns.
            Initialize(WorkFlow, job);
            ViewState |= (ulong)(eViewState.DisablePriceEdit | eViewState.DisableJobEdit);
            View.OnAction += new ActionEventHandler(View_OnActionForMixNow);
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        /// <summary>
        /// Executes (manage) the Print Mix Sheetfrom EditJob controller.
        /// </summary>
        /// <param name="WorkFlow"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public ControllerStatus Run_PrintMixSheet(WorkFlow WorkFlow, Job job)
        {
            // Print-sheet mode blocks price edits and adding colours. Its OK handler prints first
            // and then saves.
            Initialize(WorkFlow, job);
            ViewState |= (ulong)(eViewState.DisablePriceEdit | eViewState.DisableAddColor);
            View.OnAction += new ActionEventHandler(View_OnActionForPrintMixSheet);
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        /// <summary>
        /// Executes (manage) the Print Mix Label from EditJob controller.
        /// </summary>
        /// <param name="WorkFlow"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public ControllerStatus Run_PrintMixLabel(WorkFlow WorkFlow, Job job)
        {
            // Uses the same locks as the sheet mode, but its OK handler saves first and prints the
            // label afterwards.
            Initialize(WorkFlow, job);
            ViewState |= (ulong)(eViewState.DisablePriceEdit | eViewState.DisableAddColor);
            View.OnAction += new ActionEventHandler(View_OnActionForPrintMixLabel);
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }
        
        /// <summary>
        /// Executes (manages) the Create Job controller.
        /// </summary>
        /// <param name="WorkFlow"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public ControllerStatus Run_CreateJob(WorkFlow WorkFlow, Job job)
        {
            // Create mode blocks mix edits until the job has been saved once. After a valid OK,
            // the create handler swaps itself for the edit-job handler.
            Initialize(WorkFlow, job);
            ViewState |= (ulong)(eViewState.DisablePriceEdit | eViewState.DisableMixEdit);
            View.OnAction += new ActionEventHandler(View_OncActionForCreateJob);
            DRANEBEX.Renderer.RenderView(View);
            return Status; 
        }
        
        /// <summary>
        /// Handles action events from the Create Job view.
        /// </summary>
        /// <param name="Viewsource">ViewSource</param>
        /// <param name="ActionId">Action Id of action.</param>
        private void View_OncActionForCreateJob(IView Viewsource, int ActionId)
        {
            // Actions that the base controller handles itself end processing here.
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case EditJobView.OkActionId:              // Ok
                    // When a required repair order number is empty, nothing is saved and the view
                    // is shown again so the number can be entered.
                    if (RepairOrderNumberOk())
                    {
                        SaveJob();
                        Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                        // ViewState is reset to zero before the edit-mode flags are added. This
                        // drops the create-mode flags and the repair order flags that Initialize
                        // had set.
                        ViewState = 0;
                        ViewState |= (ulong)(eViewState.DisableNewJob | eViewState.DisableMixEdit);

                        // Removing with a new delegate works because delegate equality compares
                        // target and method. The create handler is detached, so later actions
                        // reach View_OnActionForEditJob only.
                        View.OnAction -= new ActionEventHandler(View_OncActionForCreateJob);
                        View.OnAction += new ActionEventHandler(View_OnActionForEditJob);
                        // Scale queue entries for unmixed or in-process mixes are removed, and an
                        // open job is sent to the scales again.
                        RefreshJobs((Job)Model);
                    }
                    else
                    {
                        View.ShowView();
                        break;
                    }
                    break;
                default:
                    // Any other action id is not handled here; the current Status is processed as
                    // it stands.
                    ProcessStandardStatus();
                    break;
            }
        }
        /// <summary>
        /// Handles Action Events from the Print Mix Sheet View
        /// </summary>
        /// <param name="ViewSource"></param>
        /// <param name="ActionId"></param>
        private void View_OnActionForPrintMixSheet(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case EditJobView.OkActionId:            // OK
                    if (RepairOrderNumberOk())
                    {
                        // With no selected mix, OK neither prints nor saves, and the unchanged
                        // Status goes to ProcessStandardStatus.
                        if (CurrentMix != null)
                        {
                            // Print the label
                            MixLogic.Reports.LabelPrinter.PrintMixSheet((UserData.Manager.Job)Model, CurrentMix, UISettings.CanViewMixPrice);
                            // Save the job.
                            SaveJob();
                            // TaskOk is set only after both the print and the save have returned
                            // without an exception.
                            Status.WorkFlowStatus = ControllerStatus.eStatus.TaskOk;
                        }
                    }
                    else
                    {
                        View.ShowView();
                        break;
                    }
                 
                    break;

                default:
                    // Only OK and the standard actions are expected in this mode; any other id
                    // raises an exception.
                    throw new Exception(string.Format("Unhandled ActionId {0} in Edit Job", ActionId));
            }
            // Runs for every OK outcome, including the rejected repair order path, which re-shows
            // the view and then breaks out of the switch.
            ProcessStandardStatus();
        }

        /// <summary>
        /// Handles actions in print-label mode. Unlike the sheet handler, it saves the job before
        /// printing, so the label prints after the job and mix have been committed.
        /// </summary>
        private void View_OnActionForPrintMixLabel(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case EditJobView.OkActionId:                // Ok
                    if (RepairOrderNumberOk())
                    {
                        if (CurrentMix != null)
                        {
                            // Save the job before the label is printed.
                            SaveJob();

                            // Passes false as the second argument, while the paths that print
                            // right after scale mixing pass true.
                            MixLogic.Reports.LabelPrinter.PrintMixLabel(CurrentMix, false, UISettings.CanViewMixPrice);
                            Status.WorkFlowStatus = ControllerStatus.eStatus.TaskOk;
                        }
                    }
                    else
                    {
                        View.ShowView();
                        break;
                    }
                    break;
                
                default:
                    throw new Exception(string.Format("Unhandled ActionId {0} in Edit Job", ActionId));
            }
            ProcessStandardStatus();
        }
        /// <summary>
        /// Handles Action Events from the Mix Now View
        /// </summary>
        /// <param name="ViewSource"></param>
        /// <param name="ActionId"></param>
        private void View_OnActionForMixNow(IView ViewSource, int ActionId)
        {
            // Handles actions in mix-now mode. Here OK starts scale mixing for the selected mix
            // rather than simply saving.
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case EditJobView.OkActionId:            // OK
                    if (RepairOrderNumberOk())
                    {
                        if (CurrentMix != null)
                        {
                            // Manage the WorkFlow from here.
                            Status = new SelectScale().Run(WorkFlow.MixNowFromEditJob, CurrentMix);
                            // Status is replaced by the scale controller's result. A result other
                            // than TaskOk skips saving and printing and goes straight to
                            // ProcessStandardStatus.
                            if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                            {
                                // Save the changes so far
                                SaveJob();
                                // A job with no repair order number is closed and committed once
                                // its mix is complete, and then the repair order counter call is
                                // made with that empty number. This Commit does not go through
                                // SaveJob, so this step sets no close date and runs no export.
                                if ((string.IsNullOrEmpty(((Job)Model).RepairOrderNumber)))
                                {
                                    if (CurrentMix.MixStatus == Mix.eMixStatus.Complete)
                                    {
                                        ((Job)Model).JobStatus = Job.eJobStatus.Closed;
                                        ((Job)Model).Commit();
                                        MixLogic.CrossOver.Data.IncrementRepairOrderNumber(((Job)Model).RepairOrderNumber);
                                    }
                                }

                                // A label is printed only for a mix that is complete or incomplete
                                // with a target; other statuses print nothing.
                                if ((CurrentMix.MixStatus == Mix.eMixStatus.IncompleteWithTarget) ||
                                    (CurrentMix.MixStatus == Mix.eMixStatus.Complete))
                                {
                                    MixLogic.Reports.LabelPrinter.PrintMixLabel(CurrentMix, true, UISettings.CanViewMixPrice);
                                }

                            }

                            // A status that ProcessStandardStatus does not accept raises an
                            // exception.
                            if (!ProcessStandardStatus())
                            {
                                throw new Exception(
                                    string.Format("Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
                            }
                            break;
                        }
                    }
                    else
                    {
                        View.ShowView();
                    }
                    // Reached when the repair order check fails, after the view is re-shown, or
                    // when no mix is selected, in which case OK does nothing.
                    break;
                default:
                    // Any other action closes the view.
                    View.CloseView();
                    break;
            }
        }
        /// <summary>
        /// Executes (manges) the Edit Job controller.
        /// </summary>
        /// <param name="WorkFlow"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public ControllerStatus RunEditJob(WorkFlow WorkFlow, Job job)
        {
            // Plain edit mode sets the new-job and mix-edit flags and routes every action to
            // View_OnActionForEditJob.
            Initialize(WorkFlow, job);
            ViewState |= (ulong)(eViewState.DisableNewJob | eViewState.DisableMixEdit);
            View.OnAction += new ActionEventHandler(View_OnActionForEditJob);
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }
        /// <summary>
        /// Executes (manages) the Edit Job controller, first adding a color selected from the usage results.
        /// </summary>
        /// <param name="WorkFlow"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public ControllerStatus RunEditJob_SelectLayer(WorkFlow WorkFlow, Job job, MixLogic.ColorSearch.Models.UsageResults ur)
        {
            Initialize(WorkFlow, job);

            // The variant chooser runs before the view is rendered, so the colour is added to the
            // job ahead of the edit screen.
            ControllerStatus status = new MixLogic.ColorSearch.Controllers.Variants().Run(MixLogic.WorkFlow.AddColorToJob, ur);

            if (status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
            {
                string userName = ApplicationIntegration.UserInformation.Requests.GetUserInformation
                    != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;
                // The result may already be a Mix. Otherwise it is cast to Variants and turned
                // into a new mix priced for the regional settings and assigned to the current user
                // name.
                Mix m = status.Result as Mix;
                if (m == null)
                {
                    m = MixLogic.CrossOver.Data.Create_Mix(
                        (MixLogic.ColorSearch.Models.Variants)status.Result,
                        RegionalSettings.PriceRegion,
                        RegionalSettings.OnlyWaterExempt,
                        userName);
                }
                ((Job)Model).Mixs.Insert(0, m);
                ((Job)Model).JobStatus = Job.eJobStatus.Open;

                // Need to save to get a Job Id on the newly created job.
                SaveJob();
                // The amount step runs only after the first save. A TaskOk result is saved again
                // and may carry a MIXNOW or CHANGERTS key that selects the next step.
                status = new MixLogic.ColorSearch.Controllers.MixAmount().Run_AfterJob(WorkFlow.ChangeMixAmount, m, m.Job.RepairOrderNumber, true);
                if (status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                {
                    SaveJob();

                    if (status.ExtraStatusInformation.ContainsKey("MIXNOW"))
                    {
                        status.ExtraStatusInformation.Remove("MIXNOW");

                        // MIXNOW sends the new mix to scale selection. A good result writes the
                        // scale data into m, saves, and prints a label when the mix is complete or
                        // incomplete with a target.
                        status = new SelectScale().Run(WorkFlow.MixNowFromEditJob, m);
                        if (status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                        {
                            MixLogic.CrossOver.Data.UpdateEditJobMix(m, (MixLogic.ManualMix.Models.Mix)status.Result);
                            // Save the changes so far   
                            SaveJob();
                            // Reprint label for existing repair order.

                            if ((m.MixStatus == Mix.eMixStatus.IncompleteWithTarget) ||
                                (m.MixStatus == Mix.eMixStatus.Complete))
                            {
                                MixLogic.Reports.LabelPrinter.PrintMixLabel(m, true, UISettings.CanViewMixPrice);
                            }
                        }
                    }
                    else if (status.ExtraStatusInformation.ContainsKey("CHANGERTS"))
                    {
                        //This keeps us mixing in the first flow after selecting a Ratio To Strength
                        status = new MixLogic.ColorSearch.Controllers.ColorSearchRatioSelector().Run(WorkFlow.MakeRTS, m);

                        // A good ratio selection reopens the job, saves it and marks the status
                        // Finished. The other paths keep the sub-controller's status.
                        if (status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                        {
                            ((Job)Model).JobStatus = Job.eJobStatus.Open;
                            SaveJob();
                            status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                        }
                    }
                }
            }

            // The edit screen is rendered whatever happened above. The method returns the last
            // sub-controller status held in the local variable, not the controller's Status.
            ViewState |= (ulong)(eViewState.DisableNewJob | eViewState.DisableMixEdit);
            View.OnAction += new ActionEventHandler(View_OnActionForEditJob);
            DRANEBEX.Renderer.RenderView(View);
            return status;
        }

        /// <summary>
        /// Handles updateing view state
        /// </summary>
        /// <param name="ViewSource"></param>
        /// <param name="State"></param>
        void View_OnUpdateViewState(IView ViewSource, out ulong State)
        {
            // Starts from the flags set by the Run methods and handlers. Browse, tools and
            // maintenance are then always disabled before the mix rules apply.
            State = ViewState;

            State = State | (ulong)(eViewState.DisableBrowse | eViewState.DisableTools | eViewState.DisableMaintenance);

            if (UISettings.CanViewMixPrice)
            {
                State = State | (ulong)(eViewState.DisableRegularPriceEdit);
            }

            // Mix rules depend on status. For example, an Init colour mix gets custom colour,
            // mixable colour access, accent, variants, mix now, edit colour, change amount, print
            // and search disabled.
            if (CurrentMix != null)
            {
                if (CurrentMix.MixStatus == Mix.eMixStatus.Init)
                {
                    State = State | (ulong)eViewState.DisableMakeCustomColor;
                }

                if(!CurrentMix.IsPrimerClear)
                {
                    State = State | (ulong)eViewState.DisableMixableColorAccess;
                }

                // Accent and variants are disabled whenever any mix is selected.
                State = State | (ulong)(eViewState.DisableAccent | eViewState.DisableVariants);

                if (CurrentMix.MixStatus == Mix.eMixStatus.Init)
                    State = State | (ulong)(eViewState.DisableMixNow | eViewState.DisableEditColor);

                if (CurrentMix.MixStatus == Mix.eMixStatus.IncompleteWithTarget)
                {
                    State = State | (ulong)(eViewState.DisableChangeAmount | eViewState.DisableEditColor);
                    // Mix now stays enabled only when every ingredient has reached its target. One
                    // ingredient below target, such as 10 g actual against 12 g target, disables
                    // it.
                    foreach (MixIngredient mi in CurrentMix.MixIngredients)
                    {
                        if (mi.ActualGrams < mi.TargetGrams)
                        {
                            State = State | (ulong)(eViewState.DisableMixNow);
                            break;
                        }
                    }

                }

                // Incomplete mixes always disable mix now. Change amount stays available only
                // while some ingredient still has zero actual grams.
                if (CurrentMix.MixStatus == Mix.eMixStatus.Incomplete)
                {
                    State = State | (ulong)(eViewState.DisableMixNow);
                    bool noneZero = true;
                    foreach (MixIngredient mi in CurrentMix.MixIngredients)
                    {
                        if (mi.ActualGrams == 0)
                        {
                            noneZero = false;
                            break;
                        }
                    }
                    // An empty ingredient list leaves noneZero true, so change amount is disabled
                    // in that case too.
                    if (noneZero)
                    {
                        State = State | (ulong)(eViewState.DisableChangeAmount);
                    }
                }

                if (CurrentMix.MixStatus == Mix.eMixStatus.Init && CurrentMix.IsPrimerClear == false)
                {
                    State = State | (ulong)(eViewState.DisableChangeAmount);
                }

                if (!CurrentMix.IsPrimerClear)
                {
                    State = State | (ulong)(eViewState.DisablePrint | eViewState.DisableSearch);
                }

            }

            // XOR flips bits rather than clearing them. Browse, maintenance and tools, always set
            // above, end up cleared. Change amount, mix now and mixable colour access are
            // inverted, so a flag that was off becomes on. Example: a complete mix, which had no
            // mix-now flag, gets mix now disabled in trial mode.
            if (SoftwareSubscription.SubscriptionInformation.IsTrialVersion)
            {
                State = State ^ (ulong)eViewState.DisableBrowse;

                State = State ^ (ulong)eViewState.DisableMaintenance;

                State = State ^ (ulong)eViewState.DisableTools;

                State = State ^ (ulong)(eViewState.DisableChangeAmount);

                State = State ^ (ulong)eViewState.DisableMixNow;

                State = State ^ (ulong)eViewState.DisableMixableColorAccess;
            }
        }
        /// <summary>
        /// Handles selection changing to update UI
        /// </summary>
        /// <param name="ViewSource"></param>
        /// <param name="DataSource"></param>
        /// <param name="DataMember"></param>
        /// <param name="SelectedItem"></param>
        private void View_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // Selecting the job row itself, compared by reference, leaves CurrentMix unchanged. A
            // selection that is not a Mix also leaves it unchanged, so CurrentMix keeps the last
            // mix selected.
            if (Model == SelectedItem)
                return;
            Mix mix = SelectedItem as Mix;
            if (mix != null)
            {
                CurrentMix = mix;
            }
        }
        /// <summary>
        /// Handles Action Events coming from the Edit Job view.
        /// </summary>
        /// <param name="ViewSource">ViewSource</param>
        /// <param name="ActionId">Id action.</param>
        void View_OnActionForEditJob(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            // JobModified decides how the handler ends. True re-shows the refreshed view and keeps
            // the workflow processing; false hands Status to ProcessStandardStatus.
            bool JobModified = false;

            switch (ActionId)
            {
                case EditJobView.SearchActionId:        // Search
                    // Status is replaced by the search result. A result other than TaskOk skips
                    // the add, and with JobModified still false it goes to ProcessStandardStatus.
                    Status = new MixLogic.ColorSearch.Controllers.SearchForm().Run(WorkFlow.AddColorToJob, new MixLogic.ColorSearch.Models.SearchForm(), ConfigurationSettings.WorkFlow.SearchFormToUse);
                    if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                    {
                        string userName = ApplicationIntegration.UserInformation.Requests.GetUserInformation
                            != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;
                        Mix m = null;
                        // Search may return Variants, which become a new mix for the current user,
                        // or a ready Mix, which is cast and used directly.
                        if (Status.Result is MixLogic.ColorSearch.Models.Variants)
                        {
                            MixLogic.ColorSearch.Models.Variants v = (MixLogic.ColorSearch.Models.Variants)Status.Result;
                            m = MixLogic.CrossOver.Data.Create_Mix(
                                v,   
                                RegionalSettings.PriceRegion,
                                RegionalSettings.OnlyWaterExempt,
                                userName); 
                        }
                        else
                        {
                            m = (Mix)Status.Result;            
                        }
                        ((Job)Model).Mixs.Add(m);
                        ((Job)Model).JobStatus = Job.eJobStatus.Open;
                        SaveJob();
                        // The job is sent to the scales after saving, keyed by the new mix's JobId
                        // as text.
                        SendJobToNewScale( string.Format("{0}", m.JobId));
                        
                        Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                        JobModified = true;
                    }
                    break;
                
                case EditJobView.AccentActionId:        // Accent
                    if (CurrentMix != null)
                    {
                        // Accent search starts from a usage result built from the selected mix.
                        // The chosen Variants always become a new mix appended at the end of the
                        // list.
                        Status = new ColorSearch.Controllers.AccentColors().Run(WorkFlow.AddColorToJob,
                            MixLogic.CrossOver.Data.CreateUsageResult(CurrentMix));

                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                        {
                            MixLogic.ColorSearch.Models.Variants mv = (MixLogic.ColorSearch.Models.Variants)Status.Result;
                            string userName = ApplicationIntegration.UserInformation.Requests.GetUserInformation
                                != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;
                            Mix m = MixLogic.CrossOver.Data.Create_Mix(
                                mv,
                                RegionalSettings.PriceRegion,
                                RegionalSettings.OnlyWaterExempt,
                                userName);
                            ((Job)Model).Mixs.Add(m);
                            ((Job)Model).JobStatus = Job.eJobStatus.Open;
                            SaveJob();
                            SendJobToNewScale( string.Format("{0}", m.JobId));
                            Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                            JobModified = true;
                        }
                    }
                    break;

                case EditJobView.PrimersActionId:
                    // One brand configuration picks a product directly; every other configuration
                    // chooses a category first. In both cases a TaskOk result is appended to the
                    // job as its Result cast to Mix.
                    if (ConfigurationSettings.Configuration.BrandConfiguration == Configuration.eBrandConfiguration.KrautManual)
                    {
                        Status = new SelectProduct().Run(WorkFlow.AddPrimersClearsToJob);
                    }
                    else
                    {
                        Status = new SelectProductCategory().Run(WorkFlow.AddPrimersClearsToJob);
                    }
                    if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                    {

                        Mix m = Status.Result as Mix;
                        ((Job)Model).Mixs.Add(m);
                        ((Job)Model).JobStatus = Job.eJobStatus.Open;
                        SaveJob();
                        SendJobToNewScale(string.Format("{0}", m.JobId));
                        Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                        JobModified = true;
                    }
                    break;

                case EditJobView.VariantsActionId:       // variants (usually duplicates last added color)
                    if (CurrentMix != null)
                    {
                        // If the current mix is not mixed yet, replace it with the new mix.
                        // Else add the new mix after it.
                        Mix newMix = null;
                        // Variant search starts from the selected mix's usage data, with its
                        // formula code set to the mix's standard formula code.
                        MixLogic.ColorSearch.Models.UsageResults ur = MixLogic.CrossOver.Data.CreateUsageResult(CurrentMix);
                        ur.FormulaCode =  CurrentMix.StandardFormulaCode;
                        Status = new MixLogic.ColorSearch.Controllers.Variants().Run(WorkFlow.AddColorToJob, ur);

                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                        {
                            // Insert just BEFORE the edited mix, then delete the old mix.
                            if (CurrentMix.MixStatus == Mix.eMixStatus.Init)
                            {
                                // An Init mix is replaced in place. The new mix takes its index
                                // and pushes the old one down, then the old one is removed and
                                // queued for deletion on the next save. Example: mixes A, B, C
                                // with B selected give A, B', C.
                                int mixIndex = ((Job)Model).Mixs.IndexOf(CurrentMix);

                                string userName = ApplicationIntegration.UserInformation.Requests.GetUserInformation
                                    != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;
                                newMix = Status.Result as Mix;
                                if (newMix == null)
                                {
                                    // A mix built here is assigned to the selected mix's
                                    // AssignedTo value, not to the user name fetched just above.
                                    newMix = MixLogic.CrossOver.Data.Create_Mix(
                                        (MixLogic.ColorSearch.Models.Variants)Status.Result,
                                        RegionalSettings.PriceRegion,
                                        RegionalSettings.OnlyWaterExempt,
                                        CurrentMix.AssignedTo);
                                }
                                ((Job)Model).Mixs.Insert(mixIndex, newMix);
                                // Remove the older one afterwards so that the old one will not get deleted from the DB.
                                ((Job)Model).Mixs.Remove(CurrentMix);
                                MixesToDelete.Add(CurrentMix);
                            }
                            else
                            {
                                int mixIndex = ((Job)Model).Mixs.IndexOf(CurrentMix);

                                string userName = ApplicationIntegration.UserInformation.Requests.GetUserInformation
                                    != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;
                                newMix = Status.Result as Mix;
                                if (newMix == null)
                                {
                                    newMix = MixLogic.CrossOver.Data.Create_Mix(
                                        (MixLogic.ColorSearch.Models.Variants)Status.Result,
                                        RegionalSettings.PriceRegion,
                                        RegionalSettings.OnlyWaterExempt,
                                        CurrentMix.AssignedTo);
                                }
                                // An already-mixed mix is kept, and the variant goes right after
                                // it. When the selected mix is last, index + 1 equals Count and
                                // Add is used. Example: with three mixes and the last one
                                // selected, 2 + 1 = 3 is at least 3, so the variant is appended.
                                if (mixIndex + 1 >= ((Job)Model).Mixs.Count)
                                {
                                    ((Job)Model).Mixs.Add(newMix);
                                }
                                else
                                {
                                    ((Job)Model).Mixs.Insert(mixIndex + 1, newMix);
                                }
                                
                            }
                            ((Job)Model).JobStatus = Job.eJobStatus.Open;
                            
                            SaveJob();
                            if (newMix != null) SendJobToNewScale(string.Format("{0}", newMix.JobId));
                            Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                            JobModified = true;

                        }
                    }
                    break;
                
                case EditJobView.OkActionId:                // Ok
                    // OK saves, returns the job as Status.Result and refreshes the scale queues.
                    // With JobModified false, it ends through ProcessStandardStatus.
                    SaveJob();
                    Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                    Status.Result = Model;
                    JobModified = false;
                    RefreshJobs((Job)Model);
                    break;

                case EditJobView.DeleteActionId:            // Delete
                    // With no selected mix, Delete removes nothing but still saves and re-shows
                    // the view.
                    if (CurrentMix != null)
                    {
                        ((Job)Model).Mixs.Remove(CurrentMix);
                        MixesToDelete.Add(CurrentMix);
                    }
                    SaveJob();
                    Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                    JobModified = true;
                    break;

                case EditJobView.MakeCustomColorActionId:   // Make Custom Color
                    // Any result other than Cancelled counts as a change and re-shows the job
                    // view. The job's own mixes are not added to or removed here.
                    Status = new MixLogic.CustomColor.Controllers.EditCustomColor().Run(WorkFlow.SaveMixAsCustomcolor, ObjectCopier.Clone<Mix>(CurrentMix));
                    if (Status.WorkFlowStatus != ControllerStatus.eStatus.Cancelled)
                    {
                        Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                        JobModified = true;
                    }
                    break;

                case EditJobView.MixNowActionId:            // Mix
                    // A mix not yet sent is mixed in place. A Sent mix is left unchanged, and a
                    // new mix from CloneAsNewMix is mixed and appended instead.
                    if ((CurrentMix != null) && (CurrentMix.MixStatus != Mix.eMixStatus.Sent))
                    {
                        Status = new SelectScale().Run(WorkFlow.MixNowFromEditJob, CurrentMix);
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                        {
                            // Scale results are written into the selected mix before saving, so
                            // the save that follows stores them.
                            MixLogic.CrossOver.Data.UpdateEditJobMix(CurrentMix, (MixLogic.ManualMix.Models.Mix)Status.Result);
                            // Save the change so far.   
                            SaveJob();
                            Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                            JobModified = true;
                            // Print new label.
                            if ((CurrentMix.MixStatus == Mix.eMixStatus.IncompleteWithTarget) ||
                                (CurrentMix.MixStatus == Mix.eMixStatus.Complete))
                            {
                                MixLogic.Reports.LabelPrinter.PrintMixLabel(CurrentMix, true, UISettings.CanViewMixPrice);
                            }
                        }
                    }
                    else if ((CurrentMix != null) && (CurrentMix.MixStatus == Mix.eMixStatus.Sent))
                    {
                        // The new mix joins the job only when scale selection returns TaskOk; any
                        // other result discards it.
                        Mix m = MixLogic.Job.Data.EditJob.CloneAsNewMix(CurrentMix);
                        Status = new SelectScale().Run(WorkFlow.MixNowFromEditJob, m);
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                        {
                            ((Job)Model).Mixs.Add(m);
                            // The scale result is written into the new copy m, not into
                            // CurrentMix.
                            MixLogic.CrossOver.Data.UpdateEditJobMix(m, (MixLogic.ManualMix.Models.Mix)Status.Result);
                            // Save the change so far.   
                            SaveJob();
                            Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                            JobModified = true;
                            // Print new label.
                            if ((m.MixStatus == Mix.eMixStatus.IncompleteWithTarget) ||
                                (m.MixStatus == Mix.eMixStatus.Complete))
                            {
                                MixLogic.Reports.LabelPrinter.PrintMixLabel(m, true, UISettings.CanViewMixPrice);
                            }
                        }
                    }
                    break;
                
                case EditJobView.ChangeAmountActionId:      // Change Amount
                    if (CurrentMix != null)
                    {
                        // Passes false as the last argument, where the select-layer flow passes
                        // true. A good result saves, refreshes the scale queues and re-shows the
                        // view.
                        Status = new MixLogic.ColorSearch.Controllers.MixAmount().Run_AfterJob(WorkFlow.ChangeMixAmount, CurrentMix, CurrentMix.Job.RepairOrderNumber, false);
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                        {
                            SaveJob();
                            Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                            JobModified = true;
                            RefreshJobs((Job)Model);
                        }
                    }
                    break;

                case EditJobView.PrintMixLabelActionId:     // Print Mix Label
                    if (CurrentMix != null)
                    {
                        // Reprints pass false as the second argument. Printing alone still counts
                        // as a change, so the view is shown again even with no mix selected.
                        MixLogic.Reports.LabelPrinter.PrintMixLabel(CurrentMix, false, UISettings.CanViewMixPrice);
                    }
                    Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                    JobModified = true;
                    break;

                case EditJobView.PrintMixSheetActionId:     // Print Mix Sheet  
                    if (CurrentMix != null)
                    {
                        MixLogic.Reports.LabelPrinter.PrintMixSheet((UserData.Manager.Job)Model, CurrentMix, UISettings.CanViewMixPrice);
                    }
                    Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                    JobModified = true;
                    break;

                case EditJobView.ReWorkActionId:            // Re-work
                    if (CurrentMix != null)
                    {
                        // Ratio rework is offered only for colour mixes that are Init or
                        // incomplete with a target. Every other case breaks out with nothing done.
                        if ((CurrentMix.MixStatus == Mix.eMixStatus.IncompleteWithTarget) ||
                            (CurrentMix.MixStatus == Mix.eMixStatus.Init))
                        {
                            if (!CurrentMix.IsPrimerClear)
                            {
                                Status = new MixLogic.ColorSearch.Controllers.ColorSearchRatioSelector().Run(WorkFlow.MakeRTS, CurrentMix);
                                if (Status.WorkFlowStatus == ControllerStatus.eStatus.TaskOk)
                                {
                                    ((Job)Model).JobStatus = Job.eJobStatus.Open;
                                    SaveJob();
                                    Status.WorkFlowStatus = ControllerStatus.eStatus.Finished;
                                    JobModified = true;
                                }
                            }
                        }
                    }
                    break;

                default:
                    // Any action id not listed above raises an exception.
                    throw new Exception(string.Format("Unhandled action id {0} in Edit Job.", ActionId));
            }
            
            if (JobModified)
            {
                // Reset so the redisplayed screen counts as still processing, and Back and Home leave it.
                Status.WorkFlowStatus = ControllerStatus.eStatus.WorkFlowProcessing;
                // The mix list is refreshed before the view is re-shown, so added, replaced or
                // removed mixes appear.
                View.RefreshBindingSource2();
                View.ShowView();
            }  
            else 
            {
                // Unchanged paths, including OK and cancelled sub-controllers, go through standard
                // status processing. A status it rejects raises an exception.
                if (!ProcessStandardStatus())
                {
                    throw new Exception(
                        string.Format("Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
                }
            }
        }

        /// <summary>
        /// Pushes a queued job to each network scale of this workstation whose model name contains
        /// the marker text, ignoring case. The job is looked up by id in the local scale mixing
        /// folder queue; with no match nothing is sent.
        /// </summary>
        private void SendJobToNewScale( string jobId)
        {
            if (string.IsNullOrEmpty(jobId))
                return;
            UserData.Manager.Scale.SelectParams selectParams = new UserData.Manager.Scale.SelectParams();
            selectParams.Workstation = ProgramEnvironment.WorkStationName;

            List<UserData.Manager.Scale> scales = UserData.Manager.Scale.Select(selectParams);
            foreach (UserData.Manager.Scale scale in scales)
            {
                // A LastIndexOf result above -1 only tests that the text occurs somewhere in the
                // model name.
                if (scale.Model.LastIndexOf("pma.net", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    try
                    {
                        if (scale.Communications.Equals("Network", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Sends the Mix directly to the PMA.NET for Web workstation
                            List<ScaleBusiness.Job> jobs = ScaleBusiness.QueueManager.LoadAllJobs(System.Windows.Forms.Application.ExecutablePath, ConfigurationSettings.FilesAndFolders.ScaleMixingFolder);
                            foreach (ScaleBusiness.Job job in jobs)
                            {
                                // Only the first queued job whose id equals the given text is
                                // sent; then the loop stops.
                                if (job.JobId.Equals(jobId))
                                {
                                    // The address is an http base URL built from the scale's
                                    // Params value, with a trailing slash.
                                    TALVITOR.ScaleQueue.NewScaleQueueController.SendJob("http://" + scale.Params + "/", job, Application.ExecutablePath, ConfigurationSettings.FilesAndFolders.ScaleMixingFolder);
                                    break;
                                }
                            }
                        }  
                    }
                    catch (Exception ex)
                    {
                        // An error is shown in a message box for that scale and the loop moves on
                        // to the remaining scales.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Removes the entry with the given id from the queue of each matching network scale on
        /// this workstation. Unlike sending, it does not check the local queue first. Callers in
        /// this controller pass mix ids as text.
        /// </summary>
        public static void DeleteJob(string jobId)
        {
            if (string.IsNullOrEmpty(jobId))
                return;
            UserData.Manager.Scale.SelectParams selectParams = new UserData.Manager.Scale.SelectParams();
            selectParams.Workstation = ProgramEnvironment.WorkStationName;
            
            List<UserData.Manager.Scale> scales = UserData.Manager.Scale.Select(selectParams);
            foreach (UserData.Manager.Scale scale in scales)
            {
                if (scale.Model.LastIndexOf("pma.net", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    try
                    {
                        if (scale.Communications.Equals("Network", StringComparison.CurrentCultureIgnoreCase))
                        {
                            TALVITOR.ScaleQueue.NewScaleQueueController.DeleteJob("http://" + scale.Params + "/", jobId);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Clears not-mixed and in-process mixes from the scales, then resends the job when its
        /// status text is Open. Nothing happens without a job, a non-empty status and a mix list.
        /// </summary>
        private void RefreshJobs(Job job)
        {
            if (job != null
                && !string.IsNullOrEmpty(job.Status)
                && job.Mixs != null)
            {
                // Remove Not mixed and In Progress mixes from the machines.
                foreach (Mix mix in job.Mixs)
                {
                    // These status texts are compared exactly and case-sensitively, unlike the
                    // Open check below, which ignores case.
                    if (mix.Status == "Not Mixed"
                        || mix.Status == "In Process")
                    {
                        DeleteJob(string.Format("{0}", mix.MixId ?? 0));
                    }
                }

                // Resend open Jobs
                if (job.Status.Equals("Open", StringComparison.CurrentCultureIgnoreCase))
                {
                    // A null job id is sent as "0".
                    SendJobToNewScale( string.Format( "{0}", job.JobId ?? 0));
                }
            }
        }

        /// <summary>
        /// Track view states.
        /// </summary>
        private ulong ViewState = 0;
        /// <summary>
        /// List of mixes to be deleted from the Job.
        /// </summary>
        private List<Mix> MixesToDelete = new List<Mix>();

    }
}

/*
 * Runs the job-selection screen. Search criteria start at status "Open" and are bound to the view,
 * and each criteria change or Search reloads the result grid through Data.SelectJob.SearchJobs.
 * Selecting a row stores it in SelectedJob, which the Open, Close and Delete actions need. Open
 * either ends the screen with the loaded job as its result (JustSelectJob workflow) or hands the
 * job to EditJob and shows the list again when that returns Continue. A ViewState bitmask, read by
 * the view through OnUpdateViewState, decides which cost fields are shown.
 */
using ApplicationIntegration;
using Equin.ApplicationFramework;
using DRANEBEX;
using MixLogic.Job.Models;
using MVC;
using System;
using System.ComponentModel;
using System.IO;
using Translation;
using UserData;

namespace MixLogic.Job.Controllers
{
    internal class SelectJob : MVC.Controller
    {
        /// <summary>
        /// Decides whether Open Job ends this screen with the job as its result or runs the edit
        /// screen, and whether EstimatedCost is shown.
        /// </summary>
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Set by View_OnSelectionChanged and null until a row is picked; the Open, Close and
        /// Delete actions do nothing while it is null.
        /// </summary>
        public Models.SelectJob SelectedJob { get; set; }

        /// <summary>
        /// Bound to BindingSource1, and its PropertyChanged handler reloads the list, so the grid
        /// follows edits to the criteria.
        /// </summary>
        public Models.SearchCriteria Criteria { get; set; }

        /// <summary>
        /// Replaces the model with a new list on each call rather than clearing the old one, then
        /// rebinds BindingSource2 to it.
        /// </summary>
        private void LoadJobList()
        {
            FileInfo fileInfo = new FileInfo(@"..\..\ComputerLogic\LORRETORLogic\Programs\LORRETOR.exe");
            // Jobs are imported only when a LORRETOR user name is set and the list shows open jobs. The
            // import comes first so the search includes them.
            if (!string.IsNullOrEmpty(Settings.Data.LORRETORLogic.UserName) && Criteria.Status == "Open")
            {
                LORRETORLogic.xChange.Import();
            }

            Models.SelectJob SelectJobModel = new Models.SelectJob();
            base.Model = SelectJobModel;
            // The grid rows come only from this search; the model holds no other source of jobs.
            SelectJobModel.Items.AddRange(Data.SelectJob.SearchJobs(Criteria.Status, Criteria.JobNumber, Criteria.Description));
            // On Mono the grid shows a new list at the row it had in the old one before that row is
            // moved, so a shorter list throws; an empty list bound first leaves no row to keep.
            if (base.View.BindingSource2.DataSource != null) base.View.BindingSource2.DataSource = new Models.SelectJob();
            base.View.BindingSource2.DataSource = base.Model;
            // The grid binds to the model's BindingListItems member, not to the model object
            // itself.
            base.View.BindingSource2.DataMember = "BindingListItems";
        }

        /// <summary>
        /// The view is built before LoadJobList because LoadJobList writes to View.BindingSource2.
        /// </summary>
        public MVC.ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            Criteria = new SearchCriteria
            {
                Description = string.Empty,
                JobNumber = string.Empty,
                Status = "Open"
            };
            // Attached before anything else touches Criteria, so later assignments, such as those
            // in Clear Criteria, reload the list whenever SearchCriteria raises PropertyChanged.
            Criteria.PropertyChanged += new PropertyChangedEventHandler(Criteria_PropertyChanged);

            View = new Views.SelectJob()
            {
                StatusValues = new TranslationItemValue[]
                {
                    new TranslationItemValue("Open"),
                    new TranslationItemValue("Closed"),
                    new TranslationItemValue("Deleted")
                }
            };
            View.OnAction += new ActionEventHandler(View_OnAction);
            View.OnSelectionChanged += new SelectionChangedEventHandler(View_OnSelectionChanged);
            View.BindingSource1.DataSource = Criteria;

            LoadJobList();

            // EstimatedCost is shown unless the workflow is JustSelectJob, and ActualCost only
            // with CanViewMixPrice; for example, JustSelectJob without price rights leaves the
            // mask at 0.
            ViewState = 0;
            if (WorkFlow != WorkFlow.JustSelectJob)
            {
                ViewState |= (ulong)Views.SelectJob.eFields.EstimatedCost;
            }

            if (UISettings.CanViewMixPrice)
            {
                ViewState |= (ulong)Views.SelectJob.eFields.ActualCost;
            }
            else
            {
                ViewState &= ~(ulong)Views.SelectJob.eFields.ActualCost;
            }

            View.OnUpdateViewState += new UpdateViewStateEventHandler(View_OnUpdateViewState);

            DRANEBEX.Renderer.RenderView(View);

            return Status;
        }

        /// <summary>
        /// The view pulls its field-visibility mask through this out parameter instead of receiving
        /// it once.
        /// </summary>
        void View_OnUpdateViewState(MVC.IView ViewSource, out UInt64 ViewState)
        {
            ViewState = this.ViewState;
        }

        void Criteria_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            LoadJobList();
        }

        /// <summary>
        /// A notification whose selected item is the whole model carries no row and is ignored;
        /// otherwise the item is an ObjectView wrapper whose Object is the job row.
        /// </summary>
        void View_OnSelectionChanged(MVC.IView ViewSource, object DataSource, String DataMember, Object SelectedItem)
        {
            if (Model == SelectedItem)
                return;
            SelectedJob = ((ObjectView<Models.SelectJob>)SelectedItem).Object;
        }

        void View_OnAction(MVC.IView ViewSource, Int32 ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            //
            // Identify this information first, we'll need it to write to the work done log
            //
            string CurrentUser = ApplicationIntegration.UserInformation.Requests.GetUserInformation != null ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;

            // CurrentUser is empty when no user-information request is registered. Action ids 1 to
            // 6 match the case labels, and any other id closes the view.
            switch (ActionId)
            {
                case 3: //Search
                    LoadJobList();
                    break;
                case 4: //Clear Criteria
                    // Restores the defaults set in Run, refreshes the bound criteria controls,
                    // then reloads.
                    Criteria.Status = "Open";
                    Criteria.JobNumber = String.Empty;
                    Criteria.Description = String.Empty;
                    View.RefreshBindingSource1();
                    LoadJobList();
                    break;
                case 1: //Open Job
                    if (SelectedJob == null)
                    {
                        return;
                    }

                    if (WorkFlow == MixLogic.WorkFlow.JustSelectJob)
                    {
                        // In JustSelectJob the freshly loaded job becomes the controller's result,
                        // and closing the view ends the screen.
                        Status.WorkFlowStatus = ControllerStatus.eStatus.Finish;
                        Status.Result = Data.SelectJob.LoadJobForEdit(SelectedJob);
                        View.CloseView();
                    }
                    else
                    {
                        // Status is replaced by the edit screen's status: Continue means the user
                        // came back to the list, so the list is shown again, and any other status
                        // must be handled by ProcessStandardStatus or an exception is raised.
                        Status = new EditJob().RunEditJob(WorkFlow, Data.SelectJob.LoadJobForEdit(SelectedJob));
                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.Continue)
                        {
                            View.ShowView();
                            return;
                        }
                        else if (!ProcessStandardStatus())
                        {
                            throw new Exception(String.Format(Translate._(SelectJobWords.UnexpectedWorkFlowStatus_0), Status.WorkFlowStatus.ToString()));
                        }
                    }
                    break;
                case 6: //Close Job
                    if (SelectedJob == null)
                    {
                        return;
                    }
                    // The job's mixes are removed from the scale before its status changes; the
                    // row takes the returned status and the grid is refreshed without a new
                    // search.
                    DeleteJobsOnScale(SelectedJob);
                    SelectedJob.Status = Data.SelectJob.CloseJob(SelectedJob, CurrentUser);
                    View.RefreshBindingSource2();
                    break;
                case 5: //Delete Job
                    if (SelectedJob == null)
                        return;
                    DeleteJobsOnScale(SelectedJob);
                    SelectedJob.Status = Data.SelectJob.DeleteJob(SelectedJob, CurrentUser);
                    View.RefreshBindingSource2();
                    break;
                case 2: //Create Job
                    // A new open job gets the next repair order number and the current user as
                    // creator, modifier and assignee. Unlike Open, a Continue result gets no
                    // special handling here.
                    Status = new EditJob().RunEditJob(WorkFlow, new UserData.Manager.Job
                    {
                        JobStatus = UserData.Manager.Job.eJobStatus.Open,
                        RepairOrderNumber = CrossOver.Data.NextRepairOrderNumber(),
                        CreatedBy = CurrentUser,
                        LastModifiedBy = CurrentUser,
                        AssignedTo = CurrentUser,
                        CreateDate = DateTime.Now
                    });
                    if (!ProcessStandardStatus())
                    {
                        throw new Exception(String.Format(Translate._(SelectJobWords.UnexpectedWorkFlowStatus_0), Status.WorkFlowStatus.ToString()));
                    }
                    break;
                default://Close
                    View.CloseView();
                    break;
            }
        }

        /// <summary>
        /// Loads the stored job again and does nothing if it or its mix list is missing; each mix
        /// id is passed as a string, with a null id sent as "0".
        /// </summary>
        private static void DeleteJobsOnScale(Models.SelectJob job)
        {
            var dbJob = Data.SelectJob.LoadJobForEdit(job);
            if (dbJob == null || dbJob.Mixs == null)
                return;
            foreach (UserData.Manager.Mix mix in dbJob.Mixs)
            {
                EditJob.DeleteJob(String.Format("{0}", mix.MixId ?? 0));
            }
            return;
        }

        /// <summary>
        /// Bitmask of Views.SelectJob.eFields values, rebuilt on each Run.
        /// </summary>
        private UInt64 ViewState = 0;
    }
}

/*
 * Shows the ratio combinations found for one product, lets the user pick one, and turns the pick
 * into a mix. Run stores the workflow, fills a model with rows from
 * Data.PrimerSearchRatioSelector.PrimersClears, binds the view to the model's BindingListItems
 * member and renders it. Selection events keep CurrentRatio current, and the Select action reads
 * it together with WorkFlow. Both must therefore be set before Select arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static MixLogicData.Manager;
using MixLogic.PrimersClears.Data;
using MixLogic.PrimersClears.Views;

namespace MixLogic.PrimersClears.Controllers
{
    internal class PrimerSearchRatioSelector : MVC.Controller
    {
        /// <summary>
        /// Last picked combination. It is null until a row is selected and keeps its previous value
        /// when the model itself is reported as the selection.
        /// </summary>
        public Models.PrimerSearchRatioSelector CurrentRatio { get; set; }

        public WorkFlow WorkFlow { get; set; }

        public MVC.ControllerStatus Run(WorkFlow WorkFlow, Models.SelectProduct Product)
        {
            this.WorkFlow = WorkFlow;
            var dataSource = new Models.PrimerSearchRatioSelector();
            base.Model = dataSource;
            dataSource.Items.AddRange(Data.PrimerSearchRatioSelector.PrimersClears(Product).ToArray());
            var view = new Views.PrimerSearchRatioSelector();
            base.View = view;
            base.View.OnAction += View_OnAction;
            base.View.OnSelectionChanged += View_OnSelectionChanged;
            base.View.BindingSource1.DataSource = base.Model;
            base.View.BindingSource1.DataMember = "BindingListItems";
            DRANEBEX.Renderer.RenderView(base.View);
            // Status is read only after RenderView returns, so anything View_OnAction set before
            // then reaches the caller.
            return base.Status;
        }

        private void View_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // The view can report the bound model itself as the selected item, which carries no
            // row, so that case is ignored. Otherwise the item is an ObjectView wrapper whose
            // Object is the row.
            if (!ReferenceEquals(base.Model, SelectedItem))
            {
                CurrentRatio = ((Equin.ApplicationFramework.ObjectView<Models.PrimerSearchRatioSelector>)SelectedItem).Object;
            }
        }

        private void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            // When HandleStandardAction returns true the handler stops. Otherwise Select runs the
            // workflow branch, and any other id closes the view.
            if (HandleStandardAction(ActionId))
                return;
            switch (ActionId)
            {
                case Actions.PrimerSearchRatioSelector.Select:
                    {
                        switch (WorkFlow)
                        {
                            case WorkFlow.AddPrimersClearsToJob:
                                {
                                    // To add to an existing job, a job is built from the chosen
                                    // combination and the regional price settings, and only its
                                    // first mix is handed back as the result.
                                    base.Status.Result = MixLogic.CrossOver.Data.CreateEditJob(CurrentRatio, RegionalSettings.PriceRegion, RegionalSettings.OnlyWaterExempt).Mixs[0];
                                    base.Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.Success;
                                    base.View.CloseView();
                                    break;
                                }

                            case WorkFlow.PrimersClears:
                                {
                                    var EditJobController = new Job.Controllers.EditJob();
                                    // An empty user name is used when GetUserInformation is null.
                                    string CurrentUser = ApplicationIntegration.UserInformation.Requests.GetUserInformation is object ? ApplicationIntegration.UserInformation.Requests.GetUserInformation().UserName : string.Empty;
                                    base.Status = new ColorSearch.Controllers.MixAmount().Run_BeforeJob(WorkFlow, MixLogic.CrossOver.Data.Create_Mix(CurrentRatio, RegionalSettings.PriceRegion, RegionalSettings.OnlyWaterExempt, CurrentUser));
                                    // The MixAmount status replaces this one, and a status that
                                    // ProcessStandardStatus rejects raises an exception.
                                    if (!ProcessStandardStatus())
                                    {
                                        throw new Exception(string.Format("Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                                    }

                                    break;
                                }
                        }

                        break;
                    }

                default:
                    {
                        base.View.CloseView();
                        break;
                    }
            }
        }
    }
}

/*
 * Shows the scales configured for this workstation in a bound list and reports the chosen one to
 * its caller through Status. The selection handler records the picked scale, and Select turns it
 * into a Continue result carrying that scale, or Stop when nothing was picked.
 */
using System;
using System.Collections.Generic;
using MVC;

namespace MixLogic.CustomMix.Controllers
{
    /// <summary>
    /// Select the Mixing Scale to Use.
    /// </summary>
    internal class SelectScale : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Binds the view to the model's BindingListItems and renders it; the returned Status holds
        /// whatever View_OnAction set.
        /// </summary>
        public MVC.ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            // Create a View
            Views.SelectScale view = new Views.SelectScale();
            this.View = view;
            this.View.OnAction += View_OnAction;

            // Create a Model
            Models.SelectScale model = new Models.SelectScale();
            this.Model = model;

            // Select the Scales.
            model.Items.AddRange(Data.SelectScale.GetScales());

            this.View.BindingSource1.DataSource = model;
            this.View.BindingSource1.DataMember = "BindingListItems";

            this.View.OnSelectionChanged += View_OnSelectionChanged;

            // Run.
            DRANEBEX.Renderer.RenderView(View);

            return Status;
        }

        void View_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // Events reporting the whole model instead of a row wrapper are ignored, so the cast
            // below only sees ObjectView items.
            if (this.Model == SelectedItem)
                return;

            SelectedScale = ((Equin.ApplicationFramework.ObjectView<Models.SelectScale>)SelectedItem).Object;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case Actions.SelectScale.Select:
                    {
                        if (SelectedScale != null)
                        {
                            Status.WorkFlowStatus = ControllerStatus.eStatus.Continue;
                            Status.Result = SelectedScale;
                        }
                        else
                        {
                            Status.WorkFlowStatus = ControllerStatus.eStatus.Stop;
                        }
                        View.CloseView();
                    }
                    break;

                // Cancel and unknown ids only close the view, leaving Status as it was.
                case Actions.SelectScale.Cancel:
                default:
                    {
                        View.CloseView();
                    }
                    break;
            }
        }

        Models.SelectScale SelectedScale = null;
    }
}

/*
 * Searches accent colours by the usage result's make, formula code and paint system number, lists
 * them in a view, and passes the chosen one on to the variants step. Run builds the model and view
 * and wires both handlers. It then either returns the no-results controller's status when the
 * search finds nothing, or renders the view. The selection handler keeps the picked row in
 * SelectedItem, which the action handler reads when action 1 arrives.
 */
namespace MixLogic.ColorSearch.Controllers
{
    using MixLogic.ColorSearch.Models;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Translation;
    using System.Collections.Concurrent;
	using UserData;
	using static UserData.Manager;
	using ConfigurationSettings;
    using DRANEBEX;
    using SoftwareSubscription;

    class AccentColors : MVC.Controller
    {
        public Models.AccentColors SelectedItem { get; set; }
        public MixLogic.WorkFlow WorkFlow { get; set; }
		public Models.UsageResults UsageResult { get; set; }

        public MVC.ControllerStatus Run(MixLogic.WorkFlow WorkFlow, Models.UsageResults UsageResult)
        {
            this.WorkFlow = WorkFlow;

			Views.AccentColors view = new Views.AccentColors();
			base.View = view;

			Models.AccentColors model = new Models.AccentColors();
			base.Model = model;

			// Search for Accent colors
			var make = UsageResult.Make;
			var formulaCode = UsageResult.FormulaCode;
			model.Items.AddRange(Data.AccentColors.SearchAccentColors(make, formulaCode, UsageResult.PaintSystemNumber));

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";
            view.OnSelectionChanged += new MVC.SelectionChangedEventHandler(view_OnSelectionChanged);
            view.OnAction += new MVC.ActionEventHandler(view_OnAction);

			view.BindingSource2.DataSource = UsageResult;

            // With an empty search the view is never rendered, and the no-results controller's
            // status is returned in place of this controller's own.
            if (model.Items.Count == 0)
                return new NoResults().Run(WorkFlow);
            else
                DRANEBEX.Renderer.RenderView(view);

            return base.Status;
        }

        void view_OnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                // With a row selected, the variants step runs for that accent colour and its
                // status replaces this one; a status that standard processing rejects raises an
                // exception. With nothing selected the view is shown again.
                case 1:
                    if (SelectedItem != null)
                    {
                        base.Status = new Variants().Run(this.WorkFlow, SelectedItem);

                        if (!ProcessStandardStatus())
                            throw new Exception(string.Format((string)(trx)"Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                    }
                    else
                        base.View.ShowView();
                    break;
                default:
                    base.View.CloseView();
                    break;
            }
        }

        void view_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // The view can report the whole model as the selection; only row wrappers are
            // unwrapped, so SelectedItem keeps its last row otherwise.
            if (base.Model == SelectedItem)
                return;

            this.SelectedItem = ((Equin.ApplicationFramework.ObjectView<Models.AccentColors>)SelectedItem).Object;
        }
    }
}

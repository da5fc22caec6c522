/*
 * Opens a search screen bound to a new, empty criteria model, with auto-complete lists for
 * descriptions, customers, sprayout cards and paint systems. Standard actions go to the base class
 * first. Clear resets the criteria, and any unknown action closes the view. The other actions run
 * another controller and adopt the status it returns. Search, new mix and create new hand that
 * status to the base class's standard processing and throw when it is not handled. Run must come
 * first, since it sets the WorkFlow, Model and View that the action handler reads.
 */
using System;
using System.ComponentModel;
using DRANEBEX;
using MVC;
using MixLogic.CustomColor.Models;
using MixLogic.CustomColor.Views;
using MixLogic.CustomMix.Controllers;
using static Translation.Essentials;

namespace MixLogic.CustomColor.Controllers
{
    /// <summary>
    /// Entry screen for custom colors: holds the search criteria and starts results, create, mix,
    /// import, export and toner editing.
    /// </summary>
    class SearchCustomColor : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// The Status returned here is the same field that action handling assigns, so it carries
        /// the result of the last action that set it.
        /// </summary>
        public ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            Model = new Models.SearchCustomColor();
            Model.PropertyChanged += Model_PropertyChanged;

            Views.SearchCustomColor v = new Views.SearchCustomColor();
            // Auto-complete lists are loaded once, when the screen opens.
            v.AutoCompleteColorDescriptionList = UData.SearchCustomColor.ColorDescriptions();
            v.AutoCompleteCustomerList = UData.SearchCustomColor.Customers();
            v.AutoCompleteSprayoutNumberList = UData.SearchCustomColor.SprayoutCardNumbers();
            v.AutoCompletePaintSystemList = UData.SearchCustomColor.PaintSystems();
            View = v;
            // Binding the criteria model lets values typed on screen land in it, which is the
            // object Search later hands on.
            View.BindingSource1.DataSource = Model;
            View.OnAction += View_OnAction;

            Renderer.RenderView(View);
            return Status;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case Actions.SearchCustomColor.Search:
                    // The criteria bound in Run are passed to the results screen as they stand, so
                    // every field the user filled becomes part of the search.
                    Models.SearchCustomColor sc = Model as Models.SearchCustomColor;
                    ControllerStatus r = new ResultsCustomColor().Run(WorkFlow, sc);
                    
                    Status = r;
                    // A status the base class cannot process is thrown as an exception instead of
                    // being ignored.
                    if (!ProcessStandardStatus())
                    {
                        throw new Exception(string.Format(trx("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
                    }

                    break;

                case Actions.SearchCustomColor.Clear:
                    // Resets every criterion to empty, then refreshes the binding so the fields on
                    // screen clear too.
                    Models.SearchCustomColor scc = Model as Models.SearchCustomColor;
                    scc.ColorDescription = string.Empty;
                    scc.Customer = string.Empty;
                    scc.SprayoutCardNumber = string.Empty;
                    scc.Customer = string.Empty;
                    scc.FormulaNumber = string.Empty;
                    scc.Make = string.Empty;
                    scc.Model = string.Empty;
                    scc.OEMCode = string.Empty;
                    scc.AltCode = string.Empty;
                    scc.PaintSystem = string.Empty;
                    scc.Layer = string.Empty;
                    scc.LayerDescription = string.Empty;
                    scc.FormulaPrefix = string.Empty;
                    scc.FormulaSuffix = string.Empty;
                    View.RefreshBindingSource1();
                    break;

                case Actions.SearchCustomColor.MixNew:

                    // A new mix first asks for a paint system under the MixNewCustomColor
                    // workflow, while export, import and toner editing run under the CustomColor
                    // workflow.
                    Status = new SelectPaintSystem().Run(WorkFlow.MixNewCustomColor);
                    if (!ProcessStandardStatus())
                    {
                        throw new Exception(string.Format(trx("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
                    }

                    break;

                case Actions.SearchCustomColor.CreateNew:

                    // Passing null makes the edit controller start an empty color whose revision
                    // date is today.
                    Status = new EditCustomColor().Run(WorkFlow, (Models.EditCustomColor)null);
                    if (!ProcessStandardStatus())
                    {
                        throw new Exception(string.Format(trx("Unexpected work flow status {0}"), Status.WorkFlowStatus.ToString()));
                    }
                    break;

                // Export and import set Status without checking it; the message screen they show
                // hid this screen, so it is shown again. Toner editing's Home closes this screen too.
                case Actions.SearchCustomColor.Export:
                    Status = new ExportCustomColor().Run(WorkFlow.CustomColor);
                    View.ShowView();
                    break;

                case Actions.SearchCustomColor.Import:
                    Status = new ImportCustomColor().Run(WorkFlow.CustomColor);
                    View.ShowView();
                    break;

                case Actions.SearchCustomColor.AddEditToners:
                    Status = new EditCustomToner().Run(WorkFlow.CustomColor);
                    // When the base class processes the returned status, the view is left as that
                    // processing leaves it; otherwise it is shown again.
                    if (!ProcessStandardStatus()) View.ShowView();
                    break;

                default:
                    // Any action id not listed closes the search screen without changing Status.
                    View.CloseView();
                    break;
            }
        }
    }
}

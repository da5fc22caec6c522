/*
 * Runs the product list of one custom paint system. The toners are loaded into a Product model
 * whose BindingListItems feed the view, and the row picked in the grid is kept in selected. Edit
 * and Add pass a product to AddEditProduct, which stores it itself, and Save writes every Include
 * tick and then closes. A cancelled workflow from the edit screen is copied into this controller's
 * Status, and the list then closes instead of being shown again.
 */
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.ManageCustomPaintSystems.Controllers
{
    /// <summary>
    /// The products of one custom paint system: Edit 1 and Add 2 open AddEditProduct, Save 3 stores
    /// the Include ticks and closes.
    /// </summary>
    class Products : Controller
    {
        Models.PaintSystem paintSystem;
        Models.Product selected;
        WorkFlow workFlow;

        public ControllerStatus Run(WorkFlow workFlow, Models.PaintSystem paintSystem)
        {
            this.workFlow = workFlow;
            this.paintSystem = paintSystem;
            Models.Product model = new Models.Product();
            Model = model;
            model.Items.AddRange(Data.Products.Select(paintSystem.PaintSystemNumber));
            View = new Views.Products();
            View.OnAction += View_OnAction;
            // Selecting the model object itself is ignored; any other item is unwrapped, and
            // selected stays null until a row is picked.
            View.OnSelectionChanged += (v, ds, dm, item) => { if (item != Model) selected = ((ObjectView<Models.Product>)item).Object; };
            View.BindingSource1.DataSource = model;
            View.BindingSource1.DataMember = "BindingListItems";
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            Models.Product model = (Models.Product)Model;
            switch (ActionId)
            {
                case 1:
                    // The edit screen is bound straight to the selected product, so its edits show
                    // in this list without a reload; only a cancelled workflow is passed on.
                    if (selected != null && new AddEditProduct().Run(workFlow, paintSystem.PaintSystemNumber, selected).WorkFlowStatus == ControllerStatus.eStatus.CancelledWorkFlow)
                        Status.WorkFlowStatus = ControllerStatus.eStatus.CancelledWorkFlow;
                    break;
                case 2:
                    Models.Product product = new Models.Product { Include = true };
                    ControllerStatus.eStatus added = new AddEditProduct().Run(workFlow, paintSystem.PaintSystemNumber, product).WorkFlowStatus;
                    // A new product joins the list only when AddEditProduct completed, that is,
                    // after its Save stored it. Refresh makes the BindingListView show the item
                    // added to Items.
                    if (added == ControllerStatus.eStatus.CompletedWorkFlow)
                    {
                        model.Items.Add(product);
                        model.BindingListItems.Refresh();
                    }
                    else if (added == ControllerStatus.eStatus.CancelledWorkFlow)
                        Status.WorkFlowStatus = ControllerStatus.eStatus.CancelledWorkFlow;
                    break;
                case 3:
                    // SaveInclude writes only where the tick and the stored link disagree.
                    foreach (Models.Product p in model.Items)
                        Data.Products.SaveInclude(paintSystem.PaintSystemNumber, p);
                    Status.WorkFlowStatus = ControllerStatus.eStatus.CompletedWorkFlow;
                    View.CloseView();
                    return;
                default:
                    View.CloseView();
                    return;
            }
            // Home on the product screen closes this screen too; otherwise it is shown again.
            if (Status.WorkFlowStatus == ControllerStatus.eStatus.CancelledWorkFlow)
                View.CloseView();
            else
                View.ShowView();
        }
    }
}

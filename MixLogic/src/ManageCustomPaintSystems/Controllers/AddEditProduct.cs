using MVC;

namespace MixLogic.ManageCustomPaintSystems.Controllers
{
    /// <summary>
    /// One product of a custom paint system: Save 1 (sent once the view has checked the fields)
    /// stores the toner and its link to the paint system.
    /// </summary>
    class AddEditProduct : Controller
    {
        string paintSystemNumber;

        public ControllerStatus Run(WorkFlow workFlow, string paintSystemNumber, Models.Product product)
        {
            this.paintSystemNumber = paintSystemNumber;
            Model = product;
            View = new Views.AddEditProduct();
            View.OnAction += View_OnAction;
            View.BindingSource1.DataSource = product;
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            if (ActionId == 1)
            {
                Data.Products.Save(paintSystemNumber, (Models.Product)Model);
                Status.WorkFlowStatus = ControllerStatus.eStatus.CompletedWorkFlow;
            }
            View.CloseView();
        }
    }
}

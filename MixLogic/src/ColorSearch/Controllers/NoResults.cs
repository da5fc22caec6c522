namespace MixLogic.ColorSearch.Controllers
{
    /// <summary>
    /// Show the no results page, going back if the user presses ok
    /// </summary>
    class NoResults :
        MVC.Controller
    {
        /// <summary>
        /// Shows the no-results screen. Every action, including OK, goes to standard action
        /// handling, which goes back.
        /// </summary>
        public MVC.ControllerStatus Run(WorkFlow WorkFlow)
        {
            View = new MixLogic.ColorSearch.Views.NoResults();
            View.OnAction += new MVC.ActionEventHandler(View_OnAction);

            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            HandleStandardAction(ActionId);
        }
    }
}

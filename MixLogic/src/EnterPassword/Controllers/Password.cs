/*
 * Runs the password prompt by binding a Password model to a new view, rendering it, and on Login
 * comparing the typed text with the current user's stored password. A match finishes the workflow.
 * A mismatch leaves the screen open and sets a one-shot flag that the view reads to show a
 * warning.
 */
namespace MixLogic.EnterPassword.Controllers
{
    class Password : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }
        ulong ViewState = 0;

        Models.Password PasswordInfo = new Models.Password();

        public MVC.ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;
            Model = PasswordInfo;
            var ThisView = new Views.Password();
            View = ThisView;
            View.OnUpdateViewState += View_OnUpdateViewState;
            View.BindingSource1.DataSource = Model;
            View.OnAction += View_OnAction;
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        /// <summary>
        /// Hands the pending flags to the view and resets them to zero, so the incorrect-password
        /// warning appears once per failed attempt.
        /// </summary>
        private void View_OnUpdateViewState(MVC.IView ViewSource, out ulong ViewState)
        {
            ViewState = this.ViewState;
            this.ViewState = 0;
        }

        private void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch(ActionId)
            {
                case Actions.Password.Login:
                    // With no user lookup registered, the login is neither accepted nor rejected
                    // and falls through to standard status handling.
                    if (ApplicationIntegration.UserInformation.Requests.GetUserInformation != null)
                    {
                        var userInformation = ApplicationIntegration.UserInformation.Requests.GetUserInformation();
                        if (string.Compare(userInformation.UserPassword, PasswordInfo.PasswordText) == 0)
                        {
                            Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.FinishWorkFlow;
                        }
                        else
                        {
                            ViewState = ViewStates.Password.ShowIncorrectPassword;
                            // Returns before ProcessStandardStatus so the prompt stays open for
                            // another try.
                            return;
                        }
                    }
                    break;
            }

            ProcessStandardStatus();
        }
    }
}

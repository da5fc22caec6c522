/*
 * Shows a notification model in its view and handles the user's response. Run binds the model to a
 * new Message view, subscribes to the view's actions, renders it through DRANEBEX.Renderer and
 * returns Status once RenderView returns. View_OnAction lets HandleStandardAction take common
 * actions first, sets eExitAppNow when OK is pressed, and closes the view for every other action.
 */
using MVC;
using MixLogic.Notification.Actions;

using MixLogic.Notification.Models;
using MixLogic.Notification.Views;

using DRANEBEX;


namespace MixLogic.Notification.Controllers
{
    class Message : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }
        public MVC.ControllerStatus Run(WorkFlow WorkFlow, MixLogic.Notification.Models.Message msg)
        {
            this.WorkFlow = WorkFlow;
            this.View = new Notification.Views.Message();
            this.View.BindingSource1.DataSource = msg;
            this.View.OnAction += new MVC.ActionEventHandler(View_OnAction);
            DRANEBEX.Renderer.RenderView(View);
            return this.Status;
        }
        private void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            // Actions handled by the base controller stop here, so the switch sees only the
            // remaining ones.
            if (HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                case Actions.Message.OK:
                    {
                        base.Status.WorkFlowStatus = ControllerStatus.eStatus.eExitAppNow;
                        this.View.CloseView();
                        break;
                    }
                default:
                    {
                        this.View.CloseView();
                        break;
                    }
            }
        }
        
    }
}

/*
 * Asks the user for a repair order number and returns the trimmed text with a status. Run creates
 * a new view and model, binds the model to the view and renders it. It reads the model's text
 * after RenderView returns. View_OnAction sets SUCCESS only on OK with non-blank text, so the
 * caller uses the status to tell a confirmed entry from a cancel.
 */
using System;
using System.Windows.Forms;
using System.Net.Http;

using MVC;
using DRANEBEX;

using MixLogic.MessageBox.Views;
using MixLogic.MessageBox.Models;

namespace MixLogic.MessageBox.Controllers
{
    class RepairOrderNumberRequired : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        public ControllerStatus Run(WorkFlow WorkFlow, out string RONumber)
        {
            this.WorkFlow = WorkFlow;

            this.View = new MixLogic.MessageBox.Views.RepairOrderNumberRequired();
            this.View.OnAction += View_OnAction;

            this.Model = new MixLogic.MessageBox.Models.RepairOrderNumberRequired();
            this.View.BindingSource1.DataSource = this.Model;

            Renderer.RenderView(this.View);
            
            // The text is trimmed here too, so the caller gets "RO123" for "  RO123 ".
            RONumber = ((MixLogic.MessageBox.Models.RepairOrderNumberRequired)this.Model).RepairOrderNumber.Trim();
            return this.Status;

        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            //Global Actions
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case MixLogic.MessageBox.Actions.RepairOrderNumberRequired.OK:
                    // A blank or whitespace-only entry leaves the view open and the status
                    // unchanged, so OK does nothing until text is typed.
                    if (((MixLogic.MessageBox.Models.RepairOrderNumberRequired)this.Model).RepairOrderNumber.Trim().Length > 0)
                    {
                        this.Status.WorkFlowStatus = ControllerStatus.eStatus.SUCCESS;
                        this.View.CloseView();
                    }
                    break;
                // Any action not handled above closes the view without setting SUCCESS.
                default:
                    this.View.CloseView();
                    break;
            }
        }
    }
}

/*
 * Shows the comments of one custom color formula. Run builds the view, binds the comments loaded
 * for the given formula and renders it. Every action that HandleStandardAction does not take
 * closes the view.
 */
using DRANEBEX;
using Equin.ApplicationFramework;
using MixLogic.CustomColor.Models;
using MixLogic.CustomColor.Views;
using MVC;
using System.Windows.Forms;

namespace MixLogic.CustomColor.Controllers
{
    public class ViewCustomColorComments : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }

        private Models.EditCustomColor CustomColor = null;

        private Models.EditCustomColor_Comment Comments = null;


        public ControllerStatus Run(WorkFlow WorkFlow, MixLogic.CustomColor.Models.EditCustomColor CustomColor)
        {
            Init(CustomColor);
            Renderer.RenderView(View);

            return Status;
        }

        /// <summary>
        /// A null CustomColor only skips setting FormulaNumber; it is still stored as the model and
        /// passed to LoadComments.
        /// </summary>
        private void Init(Models.EditCustomColor CustomColor)
        {
            this.CustomColor = CustomColor;

            var view = new Views.ViewCustomColorComments();
            if (CustomColor != null)
                view.FormulaNumber = CustomColor.FormulaNumber;

            View = view;

            View.OnAction += View_OnAction;

            Model = CustomColor;

            Comments = UData.EditCustomColor.LoadComments(CustomColor);
            // The comments' binding list wraps Items, and the view binds to it by the property
            // name BindingListItems.
            Comments.BindingListItems.DataSource = Comments.Items;

            view.BindingSourceComments.DataSource = Comments;
            view.BindingSourceComments.DataMember = "BindingListItems";
        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                default:
                    View.CloseView();
                    break;
            }
        }
    }
}

/*
 * Lets the user edit the list of user toners in a grid. Run loads every stored ingredient into the
 * Toners model, binds it to the view sorted by description, subscribes to view actions and
 * renders. The action handler relies on Toners having been set by Run. Action 1 saves the whole
 * list and closes with Successful status. Action 2 deletes the selected row after a confirmation,
 * and any other action that HandleStandardAction does not take closes the view. A deletion reaches
 * the database at once, separately from save.
 */
using MixLogic.CustomColor.Models;
using MixLogic.CustomColor.Data;
using System.Windows.Forms;
using DRANEBEX;
using MVC;

namespace MixLogic.CustomColor.Controllers
{
    class EditCustomToner : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }

        private Models.EditCustomToner Toners = null;


        public ControllerStatus Run(WorkFlow WorkFlow)
        {
            var lview = new MixLogic.CustomColor.Views.EditCustomToner();

            // Only the MixLogix_1800_LS brand shows the button panel; other brands keep the view's
            // default.
            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.MixLogix_1800_LS)
                lview.ShowHideButtonPanel(true);

            View = lview;

            Toners = Data.EditCustomToner.LoadCustomToners();
            Toners.BindingListItems.DataSource = Toners.Items;
            Toners.BindingListItems.ApplySort("ProductDescription");
            lview.CustomTonerBindingSource.DataSource = Toners;
            // The grid binds by property name, so renaming BindingListItems on the model breaks
            // this binding.
            lview.CustomTonerBindingSource.DataMember = "BindingListItems";

            View.OnAction += View_OnAction;

            Renderer.RenderView(View);

            return Status;
        }

        private void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case 1:
                    // save
                    Data.EditCustomToner.SaveCustomToners(Toners);
                    Status.WorkFlowStatus = ControllerStatus.eStatus.Successful;
                    View.CloseView();
                    break;
                case 2:
                    // delete row
                    DeleteSelectedToner();
                    break;
                default:
                    View.CloseView();
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the user confirms and the toner was either never stored
        /// (DatabaseId &lt;= 0) or MarkAsDelete reports at least one affected row; View_OnAction
        /// ignores the result.
        /// </summary>
        private bool DeleteSelectedToner()
        {
            var view = (Views.EditCustomToner)View;

            if (view.SelectedRow == null || view.SelectedRow.DataBoundItem == null)
                return false;

            // Grid rows are bound to ObjectView wrappers, so .Object unwraps the model entry
            // behind the selected row.
            var item = ((Equin.ApplicationFramework.ObjectView<Models.EditCustomToner>)view.SelectedRow.DataBoundItem).Object;

            if (item == null)
                return false;

            var loot = new DRANEBEX.BaseScreen().ShowMessageBox
            (
                (string)(trx)"Toners",
                string.Format((string)(trx)"Are you sure you want to delete this Toner: {0} - {1}?", item.ProductDescription, item.ProductNumber),
                (string)(trx)"Click Yes to delete, or No to cancel",
                DialogResult.Yes,
                DialogResult.No,
                DialogResult.None
            );

            if (loot == DialogResult.Yes)
            {
                view.DeleteSelectedRow();
                if (item.DatabaseId <= 0)
                    return true;

                return UserData.Manager.Ingredient.MarkAsDelete(item.DatabaseId) > 0;
            }

            return false;
        }
    }
}

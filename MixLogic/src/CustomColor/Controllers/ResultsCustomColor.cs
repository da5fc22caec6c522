/*
 * Shows the custom color search results in a grid and acts on the selected row. Run fills the grid
 * from the search criteria and then tracks the selection in SelectedItem, which every row action
 * reads. Edit and ViewComments load the full color into other controllers, Mix opens the ratio
 * selector on a variant built from the row, Print builds a mix and prints its sheet, and Delete
 * asks for confirmation and then removes the row. Actions that replace Status go through standard
 * status processing afterwards; Print and Delete return before it.
 */
using ConfigurationSettings;
using DRANEBEX;
using MixLogic.CrossOver;
using MixLogic.CustomColor.Models;
using MVC;
using MixLogic.ColorSearch.Controllers;
using Equin.ApplicationFramework;
using MixLogic.ColorSearch.Models;
using static UserData.Manager;
using MixLogic.Reports;
using System.Windows.Forms;
using static Translation.Essentials;
namespace MixLogic.CustomColor.Controllers
{
    class ResultsCustomColor : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// WorkFlow is kept because the row actions pass it on to the controllers they start.
        /// </summary>
        public ControllerStatus Run(WorkFlow WorkFlow, Models.SearchCustomColor SearchCriteria)
        {
            this.WorkFlow = WorkFlow;

            Views.ResultsCustomColor v = new Views.ResultsCustomColor();
            View = v;
            View.OnAction += View_OnAction;

            FillResultGrid(SearchCriteria); //this have to do it before View/Renderer.RenderView(View), so we could make sure Current is not NULL by the time RandorView() the screen!

            View.OnSelectionChanged += View_OnSelectionChanged;

            Renderer.RenderView(View);
            return Status;
        }

        /// <summary>
        /// Null until a row is selected; while it is null, the row actions do nothing.
        /// </summary>
        private Models.ResultsCustomColor SelectedItem = null;

        /// <summary>
        /// Each call replaces the model and binds the grid to its BindingListItems.
        /// </summary>
        private void FillResultGrid(Models.SearchCustomColor SearchCriteria)
        {
            Models.ResultsCustomColor m = new Models.ResultsCustomColor();
            Model = m;
            m.Items.AddRange(UData.ResultsCustomColor.SearchCustomColor(SearchCriteria));
            View.BindingSource1.DataSource = Model;
            View.BindingSource1.DataMember = "BindingListItems";
        }

        /// <summary>
        /// The SelectedItem parameter hides the field. When it is the list model itself it is
        /// ignored; otherwise the row wrapper is unwrapped to the result underneath.
        /// </summary>
        private void View_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            if (Model == SelectedItem) return;
            this.SelectedItem = ((ObjectView<Models.ResultsCustomColor>)SelectedItem).Object;
        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case Actions.ResultsCustomColor.Edit:

                    if (this.SelectedItem != null)
                    {
                        // The edit controller's status replaces this one and then goes through the
                        // standard status processing below.
                        Status = new EditCustomColor().Run(WorkFlow, UData.EditCustomColor.LoadCustomColor(this.SelectedItem));
                    }
                    break;

                case Actions.ResultsCustomColor.Mix:

                    if (this.SelectedItem != null)
                    {
                        // The row is turned into a color search variant and mixed through the
                        // ratio selector, which is also given the skip-ratio setting.
                        ColorSearch.Models.Variants v = CrossOver.Data.CreateVariantFromCustomColor(SelectedItem);

                        Status = new ColorSearch.Controllers.ColorSearchRatioSelector().Run(WorkFlow.CustomColor, v, UISettings.SkipColorRts);
                    }
                    break;

                case Actions.ResultsCustomColor.Print:

                    if (this.SelectedItem != null)
                    {
                        ColorSearch.Models.Variants v = CrossOver.Data.CreateVariantFromCustomColor(this.SelectedItem);

                        // The mix is priced using the regional price region and water-exempt
                        // settings and printed on a new job; the return skips status processing.
                        Mix m = CrossOver.Data.Create_Mix(v, RegionalSettings.PriceRegion, RegionalSettings.OnlyWaterExempt, string.Empty);

                        LabelPrinter.PrintMixSheet(new UserData.Manager.Job(), m, UISettings.CanViewMixPrice);
                    }
                    return;

                case Actions.ResultsCustomColor.Delete:
                    // The row leaves the grid only after the user confirms. If the grid is then
                    // empty, the selection is cleared so later actions do nothing.
                    if (MarkAsDeletedOnDB())
                    {
                        var currentView = (Views.ResultsCustomColor)this.View;
                        currentView.DeleteSelectedRow();  
                        if (currentView.isGridViewEmpty)
                            this.SelectedItem = null;
                    }
                    return;                                                   
                case Actions.ResultsCustomColor.ViewComments:
                    {
                        if (this.SelectedItem != null)
                        {
                            Status = new ViewCustomColorComments().Run(WorkFlow, UData.EditCustomColor.LoadCustomColor(this.SelectedItem));
                            // Whatever the comments view returned, the status is set to
                            // ContinueWithOutError before the standard processing runs.
                            Status.WorkFlowStatus = ControllerStatus.eStatus.ContinueWithOutError;
                        }
                    }
                    break;
                default:

                    UnknownActionId(ActionId);
                    break;
            }
            // Any status that the standard handler does not recognise is reported.
            if (!ProcessStandardStatus())
            {
                UnknownWorkFlowStatus(Status.WorkFlowStatus);
            }
        }

        /// <summary>
        /// Returns false without asking when nothing is selected. On Yes the record is marked as
        /// deleted and true is returned, so the caller removes the row from the grid.
        /// </summary>
        private bool MarkAsDeletedOnDB()
        {
            if (SelectedItem == null)
                return false;
            BaseScreen s = new BaseScreen();
            DialogResult d = s.ShowMessageBox(trx("Custom Color"), trx("Are you sure you want to delete this Custom Color?"),
                                              trx("Click Yes to delete and can not be retrieved, or No to cancel."), DialogResult.Yes, DialogResult.No, DialogResult.None);
            if (d == DialogResult.Yes)
            {
                UserData.Manager.CustomColor.MarkAsDelete(SelectedItem.DatabaseId);
                return true;
            }
            return false;
        }

    }
}

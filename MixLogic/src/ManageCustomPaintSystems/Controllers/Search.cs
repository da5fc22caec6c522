/*
 * Drives the custom paint system search. The criteria model is bound to the search screen and
 * serves both as the filter and as the values for Add. Search builds a fresh result model and
 * opens the Results view, whose handler edits or deletes the selected entry. After that, the
 * search screen is shown again, or it is closed if the workflow was cancelled. Both handlers share
 * Status, and after an edit the status returned by Products replaces it.
 */
using System.Linq;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.ManageCustomPaintSystems.Controllers
{
    /// <summary>
    /// Custom paint systems: the search screen (Search 2 lists the user's custom paint systems whose
    /// number or description contains the typed text, Add 3 stores a new one), then the result list
    /// (Edit 1 lists the selected one's products, Delete 2 removes it).
    /// </summary>
    class Search : Controller
    {
        Models.PaintSystem criteria = new Models.PaintSystem();
        Models.PaintSystem selected;
        Views.Results results;

        public ControllerStatus Run(WorkFlow workFlow)
        {
            View = new Views.Search();
            View.OnAction += View_OnAction;
            View.BindingSource1.DataSource = criteria;
            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        static bool Matches(string value, string text)
        {
            // An empty search text matches everything and a null value counts as empty. Otherwise
            // this is a case-insensitive substring test, so "ab" matches "XAB-1".
            return string.IsNullOrEmpty(text) || (value ?? string.Empty).IndexOf(text, System.StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case 2:
                    Models.PaintSystem model = new Models.PaintSystem();
                    // Every custom paint system is fetched and filtered here in memory; a missing
                    // database id becomes 0.
                    model.Items.AddRange(UserData.Manager.CustomPaintSystem.Select(new UserData.Manager.CustomPaintSystem.SelectParams())
                        .Where(ps => Matches(ps.PaintSystemNumber, criteria.PaintSystemNumber) && Matches(ps.PaintSystemDescription, criteria.PaintSystemDescription))
                        .Select(ps => new Models.PaintSystem { DatabaseId = ps.CustomPaintSystemId ?? 0, PaintSystemNumber = ps.PaintSystemNumber, PaintSystemDescription = ps.PaintSystemDescription }));
                    results = new Views.Results();
                    results.OnAction += Results_OnAction;
                    results.OnSelectionChanged += (v, ds, dm, item) => { if (item != model) selected = ((ObjectView<Models.PaintSystem>)item).Object; };
                    results.BindingSource1.DataSource = model;
                    results.BindingSource1.DataMember = "BindingListItems";
                    DRANEBEX.Renderer.RenderView(results);
                    // Home on the list or on a screen opened from it closes this screen too.
                    if (Status.WorkFlowStatus == ControllerStatus.eStatus.CancelledWorkFlow)
                        View.CloseView();
                    else
                        View.ShowView();
                    break;
                case 3:
                    // Nothing is stored unless a paint system number was typed.
                    if (!string.IsNullOrEmpty(criteria.PaintSystemNumber))
                        UserData.Manager.CustomPaintSystem.Insert(criteria.PaintSystemNumber, criteria.PaintSystemDescription, criteria.PaintSystemDescription);
                    break;
                default:
                    View.CloseView();
                    break;
            }
        }

        void Results_OnAction(IView ViewSource, int ActionId)
        {
            if (ActionId == 1)
            {
                // With no row selected, Status is kept, so the list is simply shown again unless
                // the workflow was already cancelled.
                if (selected != null)
                    Status = new Products().Run(WorkFlow.ManageCustomPaintSystems, selected);
                if (Status.WorkFlowStatus != ControllerStatus.eStatus.CancelledWorkFlow)
                {
                    results.ShowView();
                    return;
                }
            }
            if (ActionId == 2 && selected != null)
            {
                // After the database delete, the entry is also removed from the bound list and the
                // view is refreshed. Clearing selected makes a second Delete do nothing until
                // another row is picked.
                UserData.Manager.CustomPaintSystem.Delete(selected.DatabaseId);
                ((Models.PaintSystem)results.BindingSource1.DataSource).Items.Remove(selected);
                ((Models.PaintSystem)results.BindingSource1.DataSource).BindingListItems.Refresh();
                selected = null;
                return;
            }
            // Any other action closes the list; a Home action is recorded first, so the search
            // screen closes as well.
            if (ActionId == MVC.Actions.Standard.CancelledWorkFlow)
                Status.WorkFlowStatus = ControllerStatus.eStatus.CancelledWorkFlow;
            results.CloseView();
        }
    }
}

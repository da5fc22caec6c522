/*
 * Shows a date-range screen for filtering imported formulas. Run seeds the model from the shared
 * start and end dates, binds it and renders the view. On submit, the handler writes the chosen
 * dates back and sets a success status whose callback reopens the imported-formula list; the
 * caller invokes that callback.
 */
using MVC;
using System;

namespace MixLogic.ImportedFormulas.Controllers
{
    class SelectCriteria : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        public ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            Views.SelectCriteria view = new Views.SelectCriteria();
            View = view;
            View.OnAction += new ActionEventHandler(View_OnAction);

            Models.SelectCriteria model = new Models.SelectCriteria() {
                StartDate = Data.ImportedFormula.StartDate,
                EndDate = Data.ImportedFormula.EndDate
            };
            Model = model;
            View.BindingSource1.DataSource = Model;
            View.RefreshBindingSource1();

            DRANEBEX.Renderer.RenderView(View);

            return Status;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                case Actions.SelectCriteria.Submit:
                    Models.SelectCriteria selectCrit = (Model as Models.SelectCriteria);
                    // Time of day is dropped so the range covers whole days; the loader compares
                    // file dates at midnight against these values.
                    Data.ImportedFormula.StartDate = new DateTime(selectCrit.StartDate.Year, selectCrit.StartDate.Month, selectCrit.StartDate.Day);
                    Data.ImportedFormula.EndDate = new DateTime(selectCrit.EndDate.Year, selectCrit.EndDate.Month, selectCrit.EndDate.Day);

                    View.CloseView();

                    Status.WorkFlowStatus = ControllerStatus.eStatus.Success;
                    // The caller runs this callback only when the status is Success, which reopens
                    // the formula list with the new range.
                    Status.Callback += SelectImportedFormula.ImportedFormulas;
                    break;
                case Actions.SelectCriteria.Cancel:
                default:
                    View.CloseView();
                    break;
            }
        }
    }
}

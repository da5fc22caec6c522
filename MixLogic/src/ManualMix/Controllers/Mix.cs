/*
 * Drives the manual mix screen over a mix supplied by the caller. Run sets each ingredient's
 * actual grams to its target, binds the mix and its ingredient list to the view, and renders it.
 * Actions from the view can reset the mix to target, save it as the workflow result, or close the
 * view. Selection changes track the current ingredient.
 */
namespace MixLogic.ManualMix.Controllers
{
    class Mix : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }
        public MixLogic.ManualMix.Models.Mix.Ingredient CurrentIngredient { get; set; }

        public MVC.ControllerStatus Run(WorkFlow WorkFlow, Models.Mix mix)
        {
            this.WorkFlow = WorkFlow;
            var TheView = new Views.Mix();
            View = TheView;
            View.OnAction += View_OnAction;
            View.OnSelectionChanged += View_OnSelectionChanged;
            Model = mix;

            // Every ingredient starts with actual equal to target, so a 12.5 g target shows 12.5 g
            // actual.
            foreach (var x in ((Models.Mix)Model).Ingredients)
            {
                x.ActualGrams = x.TargetGrams;
            }

            View.BindingSource1.DataSource = mix;
            View.BindingSource2.DataSource = mix.Ingredients;

            DRANEBEX.Renderer.RenderView(View);
            return Status;
        }

        private void View_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // A selection reported for the mix itself is ignored; items that are not ingredients
            // leave CurrentIngredient unchanged.
            if (Model == SelectedItem) return;

            var TheItem = SelectedItem as MixLogic.ManualMix.Models.Mix.Ingredient;
            if(TheItem != null)
            {
                CurrentIngredient = TheItem;
            }
        }

        private void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                case Actions.Mix.MakePerfectMix:
                    foreach (var x in ((Models.Mix)Model).Ingredients)
                    {
                        x.ActualGrams = x.TargetGrams;
                    }
                    // Refreshes the ingredient binding so the grid redraws the changed grams.
                    View.RefreshBindingSource2();
                    break;

                case Actions.Mix.Save:
                    Status.WorkFlowStatus = MVC.ControllerStatus.eStatus.FinishWorkFlow;
                    Status.Result = Model;
                    View.CloseView();
                    break;

                // Any other action, including Cancel when it is not handled as a standard action,
                // closes the view without setting a result.
                default:
                    View.CloseView();
                    break;
            }
        }
    }
}

/*
 * Lets the user pick an owner color code and then opens the usage-results search for it. Run loads
 * every color code. With exactly one code it skips the view and runs the search at once. Otherwise
 * it binds the codes to a view and renders it. The view's events then drive the flow: selection
 * changes store the chosen code in ColorCode, Select searches with it, and any other action closes
 * the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MVC;
using MixLogic.ColorSearch.Controllers;

namespace MixLogic.GreyShades.Controllers
{
    class SelectColorCode : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }
        public Models.SelectColorCode ColorCode { get; set; }

        public ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            List<Models.SelectColorCode> a = Data.SelectColorCode.GetAllColorCodes();

            // A single code leaves nothing to choose. An empty list still falls through to the
            // view.
            if (a.Count == 1)
            {
                var sf = new MixLogic.ColorSearch.Models.SearchForm();
                sf.OwnerColorCode = a[0].OwnerColorCode;
                this.Status = new UsageResults().Run(this.WorkFlow, sf);
            }
            else
            {
                this.View = new GreyShades.Views.SelectColorCode();

                this.View.OnSelectionChanged += new SelectionChangedEventHandler(View_OnSelectionChanged);
                this.View.OnAction += new ActionEventHandler(View_OnAction);

                this.Model = new MixLogic.GreyShades.Models.SelectColorCode();

                (this.Model as Models.SelectColorCode).Items.AddRange(a.ToArray());
                this.View.BindingSource1.DataSource = this.Model;
                // DataMember names a list property on the model, so renaming that property breaks
                // the binding without a compile error.
                this.View.BindingSource1.DataMember = "BindingListItems";

                DRANEBEX.Renderer.RenderView(this.View);
            }

            return this.Status;
        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            // Base-class actions take precedence and return before the status check below.
            if (this.HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                case Actions.SelectColorCode.Select:
                    {
                        // Select before any row is chosen just closes the view.
                        if (this.ColorCode == null)
                        {
                            this.View.CloseView();
                            break;
                        }

                        var sf = new MixLogic.ColorSearch.Models.SearchForm();
                        sf.OwnerColorCode = ColorCode.OwnerColorCode;
                        this.Status = new UsageResults().Run(this.WorkFlow, sf);
                        break;
                    }
                default:
                    {
                        this.View.CloseView();
                        break;
                    }
            }

            // Runs after every non-standard action; a status the base cannot process raises a
            // translated error.
            if (!this.ProcessStandardStatus())
            {
                throw new Exception(string.Format(Translation.Translate.Text("Unexpected work flow status {0}"), this.Status.WorkFlowStatus.ToString()));
            }
        }

        private void View_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // Ignores events whose selection is the model itself. Anything else must be an
            // ObjectView wrapper, or the cast throws.
            if (this.Model == SelectedItem) return;

            this.ColorCode = ((Equin.ApplicationFramework.ObjectView<Models.SelectColorCode>)SelectedItem).Object;
        }

    }//EndOfClass

}//EndOfNameSpace

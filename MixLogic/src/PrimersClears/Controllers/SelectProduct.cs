/*
 * Lists products for the user to pick and passes the pick on to the ratio selector. One Run
 * overload limits the list to a category, and the other lists every product. Both skip the list
 * and go straight to the ratio selector when exactly one product is found, returning that
 * selector's status. Selection events store the chosen row in Product, which the Select action
 * hands on together with the stored WorkFlow.
 */
using System;
using System.Collections.Generic;
using static MixLogicData.Manager;
using MixLogic.PrimersClears.Data;

namespace MixLogic.PrimersClears.Controllers
{
    internal class SelectProduct : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }

        public Models.SelectProduct Product { get; set; }

        public MVC.ControllerStatus Run(WorkFlow WorkFlow, Models.SelectProductCategory ProductCategory)
        {
            // A null category returns the current status without storing the workflow or showing
            // anything.
            if ((ProductCategory is null))
                return base.Status;
            this.WorkFlow = WorkFlow;
            var ProductResults = Data.SelectProduct.SearchProducts(ProductCategory);
            // Exactly one match needs no choice, so the list view is never created. Zero or
            // several matches show the list, which may be empty.
            if (ProductResults.Count == 1)
            {
                base.Status = new PrimerSearchRatioSelector().Run(this.WorkFlow, ProductResults[0]);
            }
            else
            {
                base.View = new Views.SelectProduct();
                base.View.OnSelectionChanged += View_OnSelectionChanged;
                base.View.OnAction += View_OnAction;
                var dataSource = new Models.SelectProduct();
                dataSource.Items.AddRange(ProductResults.ToArray());
                base.Model = dataSource;
                base.View.BindingSource1.DataSource = base.Model;
                base.View.BindingSource1.DataMember = "BindingListItems";
                DRANEBEX.Renderer.RenderView(base.View);
            }

            return base.Status;
        }

        /// <summary>
        /// Same flow as the category overload, but over all products and with no null check, since
        /// there is no input to check.
        /// </summary>
        public MVC.ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;
            var ProductResults = Data.SelectProduct.GetAllProducts();
            if (ProductResults.Count == 1)
            {
                base.Status = new PrimerSearchRatioSelector().Run(this.WorkFlow, ProductResults[0]);
            }
            else
            {
                base.View = new Views.SelectProduct();
                base.View.OnSelectionChanged += View_OnSelectionChanged;
                base.View.OnAction += View_OnAction;
                var dataSource = new Models.SelectProduct();
                dataSource.Items.AddRange(ProductResults.ToArray());
                base.Model = dataSource;
                base.View.BindingSource1.DataSource = base.Model;
                base.View.BindingSource1.DataMember = "BindingListItems";
                DRANEBEX.Renderer.RenderView(base.View);
            }

            return base.Status;
        }

        private void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;
            switch (ActionId)
            {
                case Actions.SelectProduct.Select:
                    {
                        // Select with no row chosen only closes the view.
                        if ((Product is null))
                        {
                            base.View.CloseView();
                            return;
                        }

                        base.Status = new PrimerSearchRatioSelector().Run(WorkFlow, Product);
                        // The ratio selector's status replaces this one, and a status that
                        // ProcessStandardStatus rejects raises an exception.
                        if (!ProcessStandardStatus())
                        {
                            throw new Exception(string.Format("Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                        }

                        break;
                    }

                default:
                    {
                        base.View.CloseView();
                        break;
                    }
            }
        }

        private void View_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // The model itself reported as the selection is ignored; a real row arrives wrapped in
            // an ObjectView.
            if (ReferenceEquals(base.Model, SelectedItem))
                return;
            Product = ((Equin.ApplicationFramework.ObjectView<Models.SelectProduct>)SelectedItem).Object;
        }
    }
}

/*
 * Shows every product category and, on Select, runs the product selector for the chosen one under
 * the same workflow. Unlike the product list, this view is shown even when only one category
 * exists. The chosen category is tracked through selection events in ProductCategory.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static MixLogicData.Manager;
using MixLogic.PrimersClears.Data;

namespace MixLogic.PrimersClears.Controllers
{
    internal class SelectProductCategory : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }

        public Models.SelectProductCategory ProductCategory { get; set; }

        public MVC.ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;
            base.View = new Views.SelectProductCategory();
            base.View.OnAction += View_OnAction;
            base.View.OnSelectionChanged += View_OnSelectionChanged;
            var dataSource = new Models.SelectProductCategory();
            dataSource.Items.AddRange(Data.SelectProductCategory.SearchProductCategories().ToArray());
            base.Model = dataSource;
            base.View.BindingSource1.DataSource = base.Model;
            base.View.BindingSource1.DataMember = "BindingListItems";
            DRANEBEX.Renderer.RenderView(base.View);
            return base.Status;
        }

        private void View_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // The model itself reported as the selection is ignored; rows arrive wrapped in an
            // ObjectView.
            if (ReferenceEquals(base.Model, SelectedItem))
                return;
            ProductCategory = ((Equin.ApplicationFramework.ObjectView<Models.SelectProductCategory>)SelectedItem).Object;
        }

        private void View_OnAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId))
                return;
            switch (ActionId)
            {
                case Actions.SelectProductCategory.Select:
                    {
                        // With no category chosen, ProductCategory is null, and SelectProduct.Run
                        // returns its new status without showing a list.
                        base.Status = new SelectProduct().Run(WorkFlow, ProductCategory);
                        if (!ProcessStandardStatus())
                        {
                            throw new Exception(string.Format("Unexpected work flow status {0}", base.Status.WorkFlowStatus.ToString()));
                        }

                        break;
                    }

                default:
                    {
                        // Any id other than Select that the base controller leaves unhandled
                        // closes the view.
                        base.View.CloseView();
                        break;
                    }
            }
        }
    }
}

/*
 * Runs a step-by-step colour search in which each screen shows one list of criteria, and the
 * user's pick narrows the search form passed to the next screen. Each Run_ method clones the
 * incoming form and builds a CriteriaSelect view with its titles. It then fills a model with items
 * from the data layer, wires the view events to this instance and renders the view. Each action
 * handler writes the selected InternalValue, or an empty string on Skip, into one SearchForm
 * field. It then starts the next step on a new controller instance: year, manufacturer, colour
 * codes, colour descriptions and finally usage results. The navigator and formula-code entries
 * start from an empty form and go straight to usage results after one pick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MixLogic.ColorSearch.Models;

using ConfigurationSettings;

namespace MixLogic.ColorSearch.Controllers
{
    /// <summary>
    /// One instance backs one screen, because View, Model, Selection and SearchForm are
    /// per-instance state, so every next step is run on a new CriteriaSelect.
    /// </summary>
    class CriteriaSelect : MVC.Controller
    {
        /// <summary>
        /// Each tag is handed to the view as TitleLookupCode, one per kind of screen this
        /// controller can show.
        /// </summary>
        private const string TitleTag_Years = "CriteriaSelectYears";
        private const string TitleTag_ColorTool = "CriteriaSelectColorTool";
        private const string TitleTag_Manufacturer = "CriteriaSelectManufacturer";
        private const string TitleTag_FormulaCode = "CriteriaSelectFormulaCode";
        private const string TitleTag_ColorDescription = "CriteriaSelectColorDescription";
        private const string TitleTag_ColorCode = "CriteriaSelectColorCode";

        /// <summary>
        /// Reported to the view through view_OnUpdateViewState; the Run_ methods reset it to 1
        /// before building a view.
        /// </summary>
        private ulong ViewState = 0x00000001;

        /// <summary>
        /// Builds a new "All" row on every read, with an empty InternalValue. Choosing it therefore
        /// leaves the criterion blank, the same outcome as Skip. Its Text is passed through the trx
        /// cast.
        /// </summary>
        private Models.CriteriaSelect AllSelection
        {
            get { return new Models.CriteriaSelect() { Text = (string)(trx)"All", InternalValue = "" }; }
        }

        /// <summary>
        /// The working copy of the criteria for this step, filled by CloneSearchForm or created
        /// empty by the two entry points.
        /// </summary>
        private MixLogic.ColorSearch.Models.SearchForm SearchForm { get; set; }

        public WorkFlow WorkFlow { get; set; }
        /// <summary>
        /// Last row the user selected; it stays null until the selection-changed event fires, and
        /// the Apply handlers treat null as an empty value.
        /// </summary>
        private Models.CriteriaSelect Selection { get; set; }

        /// <summary>
        /// Keeps the picked row so the Apply handlers can read it. The grid hands over each row
        /// wrapped in an ObjectView, so the wrapped Object is what gets stored.
        /// </summary>
        private void view_OnSelectionChanged(MVC.IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // The view may report the model itself rather than a row; that case is ignored so
            // Selection keeps its previous value.
            if (SelectedItem != Model)
            {
                Selection = ((Equin.ApplicationFramework.ObjectView<Models.CriteriaSelect>)SelectedItem).Object;
            }
        }

        /// <summary>
        /// Answers the view's request for its state with the value held in the ViewState field.
        /// </summary>
        private void view_OnUpdateViewState(MVC.IView ViewSource, out ulong ViewState)
        {
            ViewState = this.ViewState;
        }


        /// <summary>
        /// Copies the eight criteria fields into a new SearchForm, so a step can change its own
        /// form without touching the form of the step that called it. Any SearchForm property not
        /// assigned here starts at its default in the copy.
        /// </summary>
        private MixLogic.ColorSearch.Models.SearchForm CloneSearchForm(MixLogic.ColorSearch.Models.SearchForm sf)
        {
            MixLogic.ColorSearch.Models.SearchForm frm = new Models.SearchForm();
            frm.OwnerColorCode = sf.OwnerColorCode;
            frm.OwnerColorCode_1 = sf.OwnerColorCode_1;
            frm.Description = sf.Description;
            frm.FormulaCode = sf.FormulaCode;
            frm.Location = sf.Location;
            frm.Manufacturer = sf.Manufacturer;
            frm.ColorChipNumber = sf.ColorChipNumber;
            frm.Year = sf.Year;
            return frm;
        }

        /// <summary>
        /// Manufacturer step, reached from the years step; Apply or Skip then moves on to
        /// Run_ColorCodes.
        /// </summary>
        private MVC.ControllerStatus Run_Make(WorkFlow WorkFlow, MixLogic.ColorSearch.Models.SearchForm sf)
        {
            ViewState = 1;
            this.SearchForm = CloneSearchForm(sf);
            this.WorkFlow = WorkFlow;
            MixLogic.ColorSearch.Views.CriteriaSelect view = new MixLogic.ColorSearch.Views.CriteriaSelect();
            view.SelectionTitle = "Manufacturer";
            view.GridHeaderText = "Manufacturer";
            view.TitleLookupCode = TitleTag_Manufacturer;
            // The default "Manufacturer" title can be replaced from ManufacturerTitle.ini in the
            // working directory. When the file is absent, the title is left unchanged.
            if (System.IO.File.Exists("ManufacturerTitle.ini"))
            {
                using (System.IO.StreamReader reader = new StreamReader("ManufacturerTitle.ini"))
                {
                    string curLine = string.Empty;
                    // Every line overwrites both texts, so the last line wins. A file with the
                    // lines "Make" and "Brand" ends as "Brand", and an empty file keeps
                    // "Manufacturer".
                    while ((curLine = reader.ReadLine()) != null)
                    {
                        view.SelectionTitle = curLine.Trim();
                        view.GridHeaderText = curLine.Trim();
                    }
                }
            }
            View = view;

            View.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            View.OnAction += new MVC.ActionEventHandler(View_OnMakeAction);

            Models.CriteriaSelect model = new Models.CriteriaSelect();
            Model = model;
            // The manufacturer list gets no "All" row, so the only way to leave this criterion
            // blank is Skip or Apply with nothing selected.
            model.Items.AddRange(MixLogic.ColorSearch.Data.CriteriaSelect.Makes());

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";

            view.OnSelectionChanged += new MVC.SelectionChangedEventHandler(view_OnSelectionChanged);

            DRANEBEX.Renderer.RenderView(view);

            // Returns whatever Status holds after RenderView; the action handlers set Status from
            // the value returned by the next step's Run_ method.
            return this.Status;
        }

        /// <summary>
        /// Handles buttons on the manufacturer screen: 1 applies the selection and 2 skips. Both
        /// continue to the colour-code step with the updated copy of the form.
        /// </summary>
        private void View_OnMakeAction(MVC.IView ViewSource, int ActionId)
        {
            // Actions the base class recognises end here, without touching SearchForm or running
            // the status check below.
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case 1: //Apply
                    this.SearchForm.Manufacturer = (Selection == null) ? string.Empty : Selection.InternalValue;
                    Status = new CriteriaSelect().Run_ColorCodes(WorkFlow, this.SearchForm);
                    break;
                case 2: //Skip
                    this.SearchForm.Manufacturer = string.Empty;
                    Status = new CriteriaSelect().Run_ColorCodes(WorkFlow, this.SearchForm);
                    break;
                default: //Unknown
                    UnknownActionId(ActionId);
                    break;
            }
            // Once a step has run, a status the base class does not recognise is passed to
            // UnknownWorkFlowStatus.
            if (!ProcessStandardStatus())
            {
                UnknownWorkFlowStatus(Status.WorkFlowStatus);
            }
        }

        /// <summary>
        /// Public entry into the chain: shows the year list, and its Apply or Skip opens the
        /// manufacturer step.
        /// </summary>
        public MVC.ControllerStatus Run_Years(WorkFlow WorkFlow, MixLogic.ColorSearch.Models.SearchForm sf)
        {
            ViewState = 1;
            this.WorkFlow = WorkFlow;
            this.SearchForm = CloneSearchForm(sf);
            MixLogic.ColorSearch.Views.CriteriaSelect view = new MixLogic.ColorSearch.Views.CriteriaSelect();
            view.SelectionTitle = "Year";
            view.GridHeaderText = "Year";
            view.TitleLookupCode = TitleTag_Years;
            View = view;

            View.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            View.OnAction += new MVC.ActionEventHandler(View_OnYearsAction);

            Models.CriteriaSelect model = new Models.CriteriaSelect();
            Model = model;
            model.Items.AddRange(MixLogic.ColorSearch.Data.CriteriaSelect.Years());
            // "All" is put at index 0, after the data rows are loaded, so it always heads the
            // list.
            model.Items.Insert(0, AllSelection);

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";

            view.OnSelectionChanged += new MVC.SelectionChangedEventHandler(view_OnSelectionChanged);

            DRANEBEX.Renderer.RenderView(view);

            return this.Status;
        }

        /// <summary>
        /// Handles buttons on the years screen, storing the chosen year (or an empty string) before
        /// starting Run_Make.
        /// </summary>
        private void View_OnYearsAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case 1: //Apply
                    SearchForm.Year = (Selection == null) ? string.Empty : Selection.InternalValue;
                    Status = new CriteriaSelect().Run_Make(WorkFlow, SearchForm);
                    break;
                case 2: //Skip
                    SearchForm.Year = string.Empty;
                    Status = new CriteriaSelect().Run_Make(WorkFlow, SearchForm);
                    break;
                default: //Unknown
                    UnknownActionId(ActionId);
                    break;
            }
            if (!ProcessStandardStatus())
            {
                UnknownWorkFlowStatus(Status.WorkFlowStatus);
            }
        }

        /// <summary>
        /// Queries colour codes matching the form received so far. The list screen is skipped when
        /// the query returns zero rows or exactly one row. This method does not reset ViewState,
        /// unlike the other Run_ methods.
        /// </summary>
        private MVC.ControllerStatus Run_ColorCodes(WorkFlow WorkFlow, MixLogic.ColorSearch.Models.SearchForm sf)
        {
            this.WorkFlow = WorkFlow;
            this.SearchForm = CloneSearchForm(sf);
            // The query runs on sf, the form passed in, whose criteria match the fresh copy just
            // made.
            List<MixLogic.ColorSearch.Models.CriteriaSelect> result = MixLogic.ColorSearch.Data.CriteriaSelect.ColorCodes(sf);

            // No match ends the search on the no-results screen. A single match is taken as the
            // owner colour code without asking, and the flow jumps to the description step.
            if (result.Count == 0)
            {
                return new NoResults().Run(WorkFlow);
            }
            else if (result.Count == 1)
            {
                this.SearchForm.OwnerColorCode = result[0].InternalValue;
                return new CriteriaSelect().Run_ColorDescriptions(WorkFlow, this.SearchForm);
            }

            MixLogic.ColorSearch.Views.CriteriaSelect view = new MixLogic.ColorSearch.Views.CriteriaSelect();
            view.SelectionTitle = "Color Code";
            view.GridHeaderText = "Color Code";
            // On this screen the Skip button reads "View Color Descriptions", since Skip clears
            // the colour code and moves on to descriptions.
            view.SkipButotnText = "View Color Descriptions";
            view.TitleLookupCode = TitleTag_ColorCode;
            View = view;

            View.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            View.OnAction += new MVC.ActionEventHandler(View_OnColorCodesAction);

            Models.CriteriaSelect model = new Models.CriteriaSelect();
            Model = model;
            model.Items.AddRange(result);
            // For example, three codes from the query become four rows, with "All" first and an
            // empty InternalValue.
            model.Items.Insert(0, AllSelection);

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";

            view.OnSelectionChanged += new MVC.SelectionChangedEventHandler(view_OnSelectionChanged);

            DRANEBEX.Renderer.RenderView(view);

            return this.Status;
        }

        /// <summary>
        /// Handles buttons on the colour-code screen, storing OwnerColorCode before running the
        /// description step on a new instance.
        /// </summary>
        private void View_OnColorCodesAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case 1: //Apply
                    this.SearchForm.OwnerColorCode = (Selection == null) ? string.Empty : Selection.InternalValue;
                    Status = new CriteriaSelect().Run_ColorDescriptions(WorkFlow, this.SearchForm);
                    break;
                case 2: //Skip
                    this.SearchForm.OwnerColorCode = string.Empty;
                    Status = new CriteriaSelect().Run_ColorDescriptions(WorkFlow, this.SearchForm);
                    break;
                default: //Unknown
                    UnknownActionId(ActionId);
                    break;
            }
            if (!ProcessStandardStatus())
            {
                UnknownWorkFlowStatus(Status.WorkFlowStatus);
            }
        }

        /// <summary>
        /// Queries colour descriptions for the current criteria and, as in Run_ColorCodes, shows a
        /// list only when more than one row comes back.
        /// </summary>
        private MVC.ControllerStatus Run_ColorDescriptions(WorkFlow WorkFlow, MixLogic.ColorSearch.Models.SearchForm sf)
        {
            ViewState = 1;
            this.WorkFlow = WorkFlow;
            this.SearchForm = CloneSearchForm(sf);
            List<MixLogic.ColorSearch.Models.CriteriaSelect> result = MixLogic.ColorSearch.Data.CriteriaSelect.ColorDescriptions(sf);

            if (result.Count == 0)
            {
                return new NoResults().Run(WorkFlow);
            }
            else if (result.Count == 1)
            {
                // The only description found is stored and the usage results are opened straight
                // away, without showing this screen.
                SearchForm.Description = result[0].InternalValue;
                return new UsageResults().Run(WorkFlow, SearchForm);
            }

            MixLogic.ColorSearch.Views.CriteriaSelect view = new MixLogic.ColorSearch.Views.CriteriaSelect();
            view.SelectionTitle = "Color Description";
            view.GridHeaderText = "Color Description";
            view.TitleLookupCode = TitleTag_ColorDescription;
            View = view;

            View.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            View.OnAction += new MVC.ActionEventHandler(View_OnColorDescriptionsAction);

            Models.CriteriaSelect model = new Models.CriteriaSelect();
            Model = model;
            model.Items.AddRange(result);
            model.Items.Insert(0, AllSelection);

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";

            view.OnSelectionChanged += new MVC.SelectionChangedEventHandler(view_OnSelectionChanged);

            DRANEBEX.Renderer.RenderView(view);

            return this.Status;
        }

        /// <summary>
        /// Last step of the year/manufacturer chain: the chosen description, or an empty string, is
        /// written into the form before UsageResults runs.
        /// </summary>
        private void View_OnColorDescriptionsAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case 1: //Apply
                    SearchForm.Description = (Selection == null) ? string.Empty : Selection.InternalValue;
                    Status = new UsageResults().Run(WorkFlow, SearchForm);
                    break;
                case 2: //Skip
                    SearchForm.Description = string.Empty;
                    Status = new UsageResults().Run(WorkFlow, SearchForm);
                    break;
                default: //Unknown
                    UnknownActionId(ActionId);
                    break;
            }
            if (!ProcessStandardStatus())
            {
                UnknownWorkFlowStatus(Status.WorkFlowStatus);
            }
        }

        /// <summary>
        /// Second public entry: starts from an empty form and lists navigator numbers, labelled
        /// with the colour-chip text from the configuration settings.
        /// </summary>
        public MVC.ControllerStatus Run_Navigator(WorkFlow WorkFlow)
        {
            ViewState = 1;
            this.SearchForm = new Models.SearchForm();
            this.WorkFlow = WorkFlow;
            MixLogic.ColorSearch.Views.CriteriaSelect view = new MixLogic.ColorSearch.Views.CriteriaSelect();
            view.SelectionTitle = ConfigurationSettings.UserInterface.Nomenclature.Text_For_Color_Chip;
            view.GridHeaderText = ConfigurationSettings.UserInterface.Nomenclature.Text_For_Color_Chip;
            view.TitleLookupCode = TitleTag_ColorTool;
            View = view;

            View.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            View.OnAction += new MVC.ActionEventHandler(View_OnNavigatorAction);

            Models.CriteriaSelect model = new Models.CriteriaSelect();
            Model = model;
            // This list has no "All" row, so an unselected Apply sends an empty ColorChipNumber.
            model.Items.AddRange(MixLogic.ColorSearch.Data.CriteriaSelect.NavigatorNumbers());

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";

            view.OnSelectionChanged += new MVC.SelectionChangedEventHandler(view_OnSelectionChanged);

            DRANEBEX.Renderer.RenderView(view);

            return this.Status;
        }

        /// <summary>
        /// Apply stores ColorChipNumber from the selection; Skip clears OwnerColorCode. Both then
        /// open UsageResults with this form.
        /// </summary>
        private void View_OnNavigatorAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case 1: //Apply
                    SearchForm.ColorChipNumber = (Selection == null) ? string.Empty : Selection.InternalValue;
                    Status = new UsageResults().Run(WorkFlow, SearchForm);
                    break;
                case 2: //Skip
                    SearchForm.OwnerColorCode = string.Empty;
                    Status = new UsageResults().Run(WorkFlow, SearchForm);
                    break;
                default: //Unknown
                    UnknownActionId(ActionId);
                    break;
            }
            if (!ProcessStandardStatus())
            {
                UnknownWorkFlowStatus(Status.WorkFlowStatus);
            }
        }

        /// <summary>
        /// Third public entry: starts from an empty form and lists formula codes, with no "All"
        /// row.
        /// </summary>
        public MVC.ControllerStatus Run_FormulaCode(WorkFlow WorkFlow)
        {
            ViewState = 1;
            this.SearchForm = new Models.SearchForm();
            this.WorkFlow = WorkFlow;
            MixLogic.ColorSearch.Views.CriteriaSelect view = new MixLogic.ColorSearch.Views.CriteriaSelect();
            view.SelectionTitle = "Formula Code";
            view.GridHeaderText = "Formula Code";
            view.TitleLookupCode = TitleTag_FormulaCode;
            View = view;

            View.OnUpdateViewState += new MVC.UpdateViewStateEventHandler(view_OnUpdateViewState);
            View.OnAction += new MVC.ActionEventHandler(View_OnFormulaCodeAction);

            Models.CriteriaSelect model = new Models.CriteriaSelect();
            Model = model;
            model.Items.AddRange(MixLogic.ColorSearch.Data.CriteriaSelect.FormulaCodes());

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";

            view.OnSelectionChanged += new MVC.SelectionChangedEventHandler(view_OnSelectionChanged);

            DRANEBEX.Renderer.RenderView(view);

            return this.Status;
        }

        /// <summary>
        /// Apply stores FormulaCode from the selection; Skip clears OwnerColorCode. Both then go
        /// directly to UsageResults.
        /// </summary>
        private void View_OnFormulaCodeAction(MVC.IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;
            switch (ActionId)
            {
                case 1: //Apply
                    SearchForm.FormulaCode = (Selection == null) ? string.Empty : Selection.InternalValue;
                    Status = new UsageResults().Run(WorkFlow, SearchForm);
                    break;
                case 2: //Skip
                    SearchForm.OwnerColorCode = string.Empty;
                    Status = new UsageResults().Run(WorkFlow, SearchForm);
                    break;
                default: //Unknown
                    UnknownActionId(ActionId);
                    break;
            }
            if (!ProcessStandardStatus())
            {
                UnknownWorkFlowStatus(Status.WorkFlowStatus);
            }
        }
    }
}

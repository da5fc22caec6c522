/*
 * Shows the report criteria screen and turns the user's choice into one of several repair-order
 * reports. Run fills the report list, binds a new ReportCriteria model to the view, hooks
 * View_OnAction and renders the view. The list adds the VOC report only when the VOC setting is
 * on, and the model defaults to the last month and the workstation's default measure. On Submit,
 * the handler cuts both dates to midnight and loads jobs either by repair order number or by date
 * range. It resolves the unit of measure through GetSelectedUOM, then calls the ReportBuilder
 * method that matches ReportTag and passes the resulting header to ReportObjects.ShowReport.
 * Cancel and any unrecognised action close the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MVC;
using ApplicationIntegration.Branding;
using System.Windows.Forms;
using DRANEBEX;
using MixLogic.PaintUsageReport.UData;
using MixLogic.PaintUsageReport.Models;
using MixLogic.Reports;
using MixLogic.Reports.ao;
using ApplicationIntegration.UserInformation;
using static UserData.Manager;

namespace MixLogic.PaintUsageReport.Controllers
{
    internal class SelectCriteria : Controller
    {
        /// <summary>
        /// Report tags are used twice: as the entries offered in the view's report list through
        /// TranslationItemValue, and as the values ReportTag is compared against, ignoring case, in
        /// View_OnAction.
        /// </summary>
        private const string PaintUsageTag = "Paint Usage";
        private const string PaintUsageByEmployeeTag = "Paint Usage Report by Employee";
        private const string VOCTag = "VOC Report";
        private const string InvoiceTag = "Invoice Report";
        private const string RepairOrderSummaryTag = "Repair Order Summary";
        private const string SummaryOfRepairOrdersTag = "Summary of Repair Orders";
        
        public WorkFlow WorkFlow { get; set; }

        public ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            Views.SelectCriteria view = new Views.SelectCriteria();

            // Both lists keep the same order; the only difference is the VOC entry at the end,
            // which is offered only when ShowVOC is on.
            if (!ApplicationIntegration.MixLogix.Settings.ShowVOC)
            {
                view.ReportNames = new TranslationItemValue[] { new TranslationItemValue(InvoiceTag), new TranslationItemValue(PaintUsageTag), new TranslationItemValue(PaintUsageByEmployeeTag), new TranslationItemValue(RepairOrderSummaryTag), new TranslationItemValue(SummaryOfRepairOrdersTag) };
            }
            else
            {
                view.ReportNames = new TranslationItemValue[] { new TranslationItemValue(InvoiceTag), new TranslationItemValue(PaintUsageTag), new TranslationItemValue(PaintUsageByEmployeeTag), new TranslationItemValue(RepairOrderSummaryTag), new TranslationItemValue(SummaryOfRepairOrdersTag), new TranslationItemValue(VOCTag) };
            }

            this.View = view;

            // Each Run creates a new view, so the handler is attached once per view.
            View.OnAction += new ActionEventHandler(View_OnAction);

            // Default range runs from one month before now to now; for example, a run at 15 Mar
            // 14:30 gives 15 Feb 14:30 to 15 Mar 14:30. The time of day is dropped again on
            // submit. The default measure is passed through the (trx) cast before it is stored.
            ReportCriteria reportCriteria = new ReportCriteria
            {
                ReportTag = PaintUsageTag,
                EndDate = DateTime.Now,
                RepairOrderNumber = string.Empty,
                StartDate = DateTime.Now.AddMonths(-1),
                UnitOfMeasure = (string)(trx)UserWorkStationSettings.DefaultMixMeasure
            };

            this.Model = reportCriteria;
            // The model is bound first and then refreshed, so the view opens showing these
            // defaults.
            View.BindingSource1.DataSource = Model;
            View.RefreshBindingSource1();

            // Status is returned as it stands once RenderView comes back.
            Renderer.RenderView(View);

            return Status;
        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            // Standard actions are handled by the base Controller first; when it reports the
            // action as handled, the switch below is skipped.
            if (HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                case Actions.SelectCriteria.Submit:
                    // This is the same ReportCriteria object set in Run, now holding whatever the
                    // user edited through the binding.
                    ReportCriteria reportCriteria = Model as ReportCriteria;

                    string RepairOrderNumber = string.Empty;

                    // Only the date part is kept for both ends; for example, 15 Feb 14:30 becomes
                    // 15 Feb 00:00.
                    DateTime StartDate = new DateTime(reportCriteria.StartDate.Year, reportCriteria.StartDate.Month, reportCriteria.StartDate.Day);
                    DateTime EndDate = new DateTime(reportCriteria.EndDate.Year, reportCriteria.EndDate.Month, reportCriteria.EndDate.Day);

                    ReportBuilder reportBuilder = new ReportBuilder();

                    reportBuilder.SelectedUOM = GetSelectedUOM(reportCriteria.UnitOfMeasure);

                    if (!string.IsNullOrEmpty(reportCriteria.RepairOrderNumber))
                    {
                        RepairOrderNumber = reportCriteria.RepairOrderNumber;
                    }

                    List<UserData.Manager.Job> jobs = new List<UserData.Manager.Job>();

                    // A repair order number takes precedence: when one is entered, the date range
                    // plays no part in selecting jobs, although the dates are still passed to the
                    // builders. The range search gets midnight after the end day, so a 15 Mar end
                    // is sent as 16 Mar 00:00 and the whole end day is searched.
                    if (!string.IsNullOrEmpty(RepairOrderNumber))
                        jobs = UData.SelectCriteria.SelectRepairOrdersByRepairOrderNumber(RepairOrderNumber);
                    else
                        jobs = UData.SelectCriteria.SelectRepairOrdersByDateRange(StartDate, EndDate.AddDays(1));

                    // The tag is compared ignoring case. If it matches none of the branches, no
                    // report is built and the view stays open.
                    if (string.Compare(reportCriteria.ReportTag, PaintUsageByEmployeeTag, true) == 0)
                    {
                        List<String> UniqueNames = new List<string>();

                        // GetAllUsers is called only when a provider is assigned; otherwise the
                        // name list stays empty.
                        if (ApplicationIntegration.UserInformation.Requests.GetAllUsers != null)
                        {
                            List<UserInformation> Users = ApplicationIntegration.UserInformation.Requests.GetAllUsers();

                            foreach (UserInformation userInformation in Users)
                            {
                                UniqueNames.Add(userInformation.UserName);
                            }
                        }

                        // User names are joined with tabs, so users "user1" and "user2" give
                        // "user1\tuser2". They go in the argument that the plain Paint Usage
                        // branch leaves empty, and the report is shown under the Paint Usage
                        // title.
                        PDF.PDFHeader header = reportBuilder.BuildPaintUsage(ReportObjects.GetAccount(), jobs, String.Empty, string.Join("\t", UniqueNames.ToArray()), RepairOrderNumber, string.Empty, StartDate.Ticks, EndDate.Ticks, DateTime.Now.ToShortDateString(), true, true, true);
                        ReportObjects.ShowReport((string)(trx)PaintUsageTag, header);
                    }
                    else if (string.Compare(reportCriteria.ReportTag, PaintUsageTag, true) == 0)
                    {
                        PDF.PDFHeader header = reportBuilder.BuildPaintUsage(ReportObjects.GetAccount(), jobs, String.Empty, string.Empty, RepairOrderNumber, string.Empty, StartDate.Ticks, EndDate.Ticks, DateTime.Now.ToShortDateString(), true, true, true);
                        ReportObjects.ShowReport((string)(trx)PaintUsageTag, header);
                    }
                    else if (string.Compare(reportCriteria.ReportTag, VOCTag, true) == 0)
                    {
                        // Falls back to "Paint" unless GetBrands is assigned and returns at least
                        // one brand, in which case the first brand's name is used.
                        string brandName = "Paint";

                        if (ApplicationIntegration.Branding.Requests.GetBrands != null)
                        {
                            List<IBrandInformation> brandInformationList = ApplicationIntegration.Branding.Requests.GetBrands();

                            if (brandInformationList.Count > 0)
                            {
                                brandName = brandInformationList[0].BrandName;
                            }
                        }

                        // Here the header receives the end day at midnight, not the following
                        // midnight used for the job search. An empty spray booth list is passed.
                        PDF.PDFHeader header = reportBuilder.BuildVOC_Long(brandName, StartDate.Ticks, EndDate.Ticks, RegionalSettings.OnlyWaterExempt, ReportObjects.GetAccount(), jobs, new List<SprayBooth>());
                        ReportObjects.ShowReport((string)(trx)VOCTag, header);
                    }

                    else if (string.Compare(reportCriteria.ReportTag, InvoiceTag, true) == 0)
                    {
                        List<String> UniqueNames = new List<string>();

                        if (ApplicationIntegration.UserInformation.Requests.GetAllUsers != null)
                        {
                            List<UserInformation> Users = ApplicationIntegration.UserInformation.Requests.GetAllUsers();

                            foreach (UserInformation userInformation in Users)
                            {
                                UniqueNames.Add(userInformation.UserName);
                            }
                        }

                        // The markup entered on the criteria is passed on to the invoice.
                        PDF.PDFHeader header = reportBuilder.BuildInvoice(ReportObjects.GetAccount(), jobs, RepairOrderNumber, StartDate.Ticks, EndDate.Ticks, reportCriteria.Markup);
                        ReportObjects.ShowReport((string)(trx)InvoiceTag, header);
                    }
                    else if (string.Compare(reportCriteria.ReportTag, RepairOrderSummaryTag, true) == 0)
                    {
                        List<String> UniqueNames = new List<string>();

                        if (ApplicationIntegration.UserInformation.Requests.GetAllUsers != null)
                        {
                            List<UserInformation> Users = ApplicationIntegration.UserInformation.Requests.GetAllUsers();

                            foreach (UserInformation userInformation in Users)
                            {
                                UniqueNames.Add(userInformation.UserName);
                            }
                        }

                        // The header gets the local repair order number, which is empty when none
                        // was entered.
                        PDF.PDFHeader header = reportBuilder.BuildRepairOrderSummary(ReportObjects.GetAccount(), jobs, RepairOrderNumber, StartDate.Ticks, EndDate.Ticks);
                        ReportObjects.ShowReport((string)(trx)RepairOrderSummaryTag, header);
                    }
                    else if (string.Compare(reportCriteria.ReportTag, SummaryOfRepairOrdersTag, true) == 0)
                    {
                        List<String> UniqueNames = new List<string>();

                        if (ApplicationIntegration.UserInformation.Requests.GetAllUsers != null)
                        {
                            List<UserInformation> Users = ApplicationIntegration.UserInformation.Requests.GetAllUsers();

                            foreach (UserInformation userInformation in Users)
                            {
                                UniqueNames.Add(userInformation.UserName);
                            }
                        }

                        // Unlike the other branches, this one passes RepairOrderNumber straight
                        // from the model, so a null field reaches the builder as null rather than
                        // as an empty string.
                        PDF.PDFHeader header = reportBuilder.BuildSummaryOfRepairOrders(ReportObjects.GetAccount(), jobs, reportCriteria.RepairOrderNumber, StartDate.Ticks, EndDate.Ticks);
                        ReportObjects.ShowReport((string)(trx)SummaryOfRepairOrdersTag, header);
                    }
                    break;
                // Cancel falls through to default, so any action id not handled above also closes
                // the view.
                case Actions.SelectCriteria.Cancel:
                default:
                    View.CloseView();
                    break;
            }
        }

        /// <summary>
        /// Finds the configured measure whose translated singular name matches the given string,
        /// ignoring case. The string is tried both as given and after the (trx) cast. The first
        /// match in Settings.Default.Measures wins, and the search runs inside a SoftwareCulture
        /// scope that is disposed on return.
        /// </summary>
        private SettingsClasses.Measure GetSelectedUOM(string translatedUOM)
        {
            string defaultUnitOfMeasure = (string)(trx)translatedUOM;

            using (Internationalization.SoftwareCulture softwareCulture = new Internationalization.SoftwareCulture())
            {
                foreach (SettingsClasses.Measure possibleUOM in MixLogic.Properties.Settings.Default.Measures)
                {
                    if ((string.Compare((string)(trx)possibleUOM.Singular, translatedUOM, true) == 0) || (string.Compare((string)(trx)possibleUOM.Singular, defaultUnitOfMeasure, true) == 0))
                    {
                        return possibleUOM;
                    }
                }
            }

            // Null when no configured measure matches; this value is what
            // ReportBuilder.SelectedUOM receives.
            return null;
        }
    }
}

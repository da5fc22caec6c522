/*
 * Offers a criteria screen that produces only the VOC report. Run binds a ReportCriteria model
 * that defaults to the last month to a SelectCriteria view and renders it. On Submit,
 * View_OnAction cuts the dates to midnight, moves the end to the following midnight and selects
 * the jobs in that range. It then builds the long VOC report under the first brand's name, or
 * "Paint" when there is none. Cancel and any other action close the view.
 */
using System;
using System.Collections.Generic;
using MVC;
using ApplicationIntegration.Branding;
using System.Windows.Forms;
using DRANEBEX;
using MixLogic.PaintUsageReport.UData;
using MixLogic.PaintUsageReport.Models;
using MixLogic.Reports;
using MixLogic.Reports.ao;

namespace MixLogic.PaintUsageReport.Controllers
{
    internal class VOCSelectCriteria : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        public ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            // No report list, ReportTag or unit of measure is set here, and the binding source is
            // not refreshed after binding.
            this.View = new Views.SelectCriteria();

            View.OnAction += new ActionEventHandler(View_OnAction);


            ReportCriteria reportCriteria = new ReportCriteria
            {
                EndDate = DateTime.Now,
                RepairOrderNumber = string.Empty,
                StartDate = DateTime.Now.AddMonths(-1),
            };

            this.Model = reportCriteria;
            View.BindingSource1.DataSource = Model;

            Renderer.RenderView(View);

            return Status;
        }

        private void View_OnAction(IView ViewSource, int ActionId)
        {
            if (HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                case Actions.SelectCriteria.Submit:
                    ReportCriteria reportCriteria = Model as ReportCriteria;

                    DateTime StartDate = new DateTime(reportCriteria.StartDate.Year, reportCriteria.StartDate.Month, reportCriteria.StartDate.Day);
                    // The end becomes midnight after the chosen day, so 15 Mar gives 16 Mar 00:00.
                    // The shifted value is used both for the job search and for the report header.
                    DateTime EndDate = new DateTime(reportCriteria.EndDate.Year, reportCriteria.EndDate.Month, reportCriteria.EndDate.Day).AddDays(1);

                    // Jobs are chosen by date range only; the repair order number plays no part
                    // here.
                    List<UserData.Manager.Job> Jobs = UData.SelectCriteria.SelectJobs(StartDate, EndDate);

                    ReportBuilder reportBuilder = new ReportBuilder();
                    string brandName = "Paint";

                    if (ApplicationIntegration.Branding.Requests.GetBrands != null)
                    {
                        List<IBrandInformation> brandInformationList = ApplicationIntegration.Branding.Requests.GetBrands();

                        if (brandInformationList.Count > 0)
                        {
                            brandName = brandInformationList[0].BrandName;
                        }
                    }

                    PDF.PDFHeader header = reportBuilder.BuildVOC_Long(brandName, StartDate.Ticks, EndDate.Ticks, RegionalSettings.OnlyWaterExempt, ReportObjects.GetAccount(), Jobs, new List<SprayBooth>());
                    // The title is passed as a literal string, without the (trx) cast used
                    // elsewhere.
                    ReportObjects.ShowReport("VOC Report", header);
                    break;
                // Cancel falls through to default, so any unhandled action id closes the view.
                case Actions.SelectCriteria.Cancel:
                default:
                    View.CloseView();
                    break;
            }
        }
    }
}

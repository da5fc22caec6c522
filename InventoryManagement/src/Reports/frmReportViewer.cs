/*
 * Shows one embedded RDLC report in local mode, bound to a material-usage table, and lets the user
 * email it as a PDF. A caller creates the form and calls PrepareReport to choose the report and
 * set its parameters, data source, export and email visibility, and page orientation. OnLoad is
 * the only place that calls RefreshReport, so PrepareReport is expected to run before the form is
 * shown. The Email button renders the current local report to PDF, builds names from the embedded
 * resource path, and sends the file through CheckStatus.SendMailReport, showing the outcome in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.IO;
using InventoryManagement.com.selrevex.data;
using DRANEBEX;

namespace InventoryManagement.Reports
{
    public partial class frmReportViewer : Form
    {
        public dsMaterialUsage.tblMaterialUsageDataTable dt;

        /// <summary>
        /// Does nothing when ReportName is null. Otherwise Parameters must be non-null, and
        /// ReportName is the resource file name with its .rdlc extension, such as
        /// "rptMaterialUsage.rdlc".
        /// </summary>
        public void PrepareReport(string ReportName, string ReportDescription, string ReportInfo, Dictionary<String, String> Parameters, dsMaterialUsage.tblMaterialUsageDataTable dt, bool saveVisibility)
        {
            if (ReportName != null)
            {
                bool setLandscape = false;

                // Only these two reports print landscape. Every other report gets Landscape set to
                // false, which also clears a landscape setting left by an earlier call.
                if (ReportName == "rptJobCostSummary.rdlc" || ReportName == "rptMaterialUsage.rdlc")
                {
                    setLandscape = true;
                }

                // The report definition is loaded first so that the parameters and data source
                // below apply to it.
                this.rptViewer.LocalReport.ReportEmbeddedResource = string.Format("InventoryManagement.Reports.{0}", ReportName);

                List<ReportParameter> parameters = new List<ReportParameter>();
                // ReportInfo, not ReportDescription, supplies rpReportDescription. Both fixed
                // parameters are sent for every report, ahead of the caller's entries.
                parameters.Add(new ReportParameter("rpReportDescription", ReportInfo));
                parameters.Add(new ReportParameter("rpCompanyName", Session.LoginCompany.fCompanyName));

                foreach (string paramName in Parameters.Keys)
                {
                    parameters.Add(new ReportParameter(paramName, Parameters[paramName]));

                }

                this.rptViewer.LocalReport.SetParameters(parameters.ToArray());

                this.rptViewer.ProcessingMode = ProcessingMode.Local;
                // "dsMaterialUsage" names the dataset the report binds to. The collection is
                // cleared first so that a repeated call does not keep an earlier table.
                ReportDataSource source = new ReportDataSource("dsMaterialUsage", dt);
                this.rptViewer.LocalReport.DataSources.Clear();
                this.rptViewer.LocalReport.DataSources.Add(source);
                rptViewer.SetDisplayMode(DisplayMode.PrintLayout);
                rptViewer.ZoomMode = ZoomMode.FullPage;
                // One flag controls both the viewer's export button and the Email button.
                rptViewer.ShowExportButton = saveVisibility;
                btnEmail.Visible = saveVisibility;
                var pageSettings = this.rptViewer.GetPageSettings();
                if (setLandscape)
                    pageSettings.Landscape = true;
                else
                    pageSettings.Landscape = false;
                this.rptViewer.SetPageSettings(pageSettings);
            }
        }

        public frmReportViewer()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (frmBase.BrandedIcon != null)
            {
                this.Icon = frmBase.BrandedIcon;
            }

            base.OnLoad(e);

            // Renders with whatever PrepareReport configured. ZoomMode is set again after the
            // refresh.
            this.rptViewer.RefreshReport();
            this.rptViewer.ZoomMode = ZoomMode.FullPage;
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            string attachmentName = string.Empty;
            string subject = (string)(trx)"Email Report";
            string message = (string)(trx)"Enter the email addresses and click the Submit button to send the report.";
            frmEmailPurchaseOrder dlg = new frmEmailPurchaseOrder(subject, message);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                if (dlg.EmailAddresses.Count > 0)
                {
                    // Renders the currently loaded local report to PDF bytes and wraps them in a
                    // read-only stream.
                    using (MemoryStream stream = new MemoryStream(rptViewer.LocalReport.Render("PDF"), false))
                    {
                        // For example, "InventoryManagement.Reports.rptMaterialUsage.rdlc" splits
                        // so that index 2 is "rptMaterialUsage". This depends on the resource
                        // prefix having exactly two segments.
                        string[] parsedReportName = rptViewer.LocalReport.ReportEmbeddedResource.Split('.');

                        string formattedReportName = GetUserFriendlyReportName(parsedReportName[2]);

                        // Produces names such as Company_rptMaterialUsage_ followed by the date in
                        // the current culture's short date format.
                        attachmentName = String.Format("{0}_{1}_{2}", Session.LoginCompany.fCompanyName, parsedReportName[2], DateTime.Now.ToShortDateString());
                        string emailSubject = string.Format("{0} Report - {1}", formattedReportName, Session.LoginCompany.fCompanyName);
                        string emailMessage = string.Format("{0} Report Attached", attachmentName);

                        CheckStatus checkStatus = new CheckStatus();
                        // A failure while sending is not rethrown. Its full exception text is
                        // shown in the same status box that reports success.
                        try
                        {
                            checkStatus.SendMailReport(dlg.EmailAddresses.ToArray(), Session.LoginCompany.fCompanyName, emailSubject, emailMessage, attachmentName, stream.ToArray());
                            (new DRANEBEX.BaseScreen()).ShowMessageBox((string)(trx)"Email Status", (string)(trx)"Report Email Status", (string)(trx)"Email Sent Successfully", DialogResult.OK, DialogResult.None, DialogResult.None);
                        }
                        catch (Exception ex)
                        {
                            (new DRANEBEX.BaseScreen()).ShowMessageBox((string)(trx)"Email Status", (string)(trx)"Report Email Status", ex.ToString(), DialogResult.OK, DialogResult.None, DialogResult.None);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches names case-insensitively. It returns an empty string for null or empty input and
        /// returns any unrecognised name unchanged, so a new report falls back to its raw resource
        /// name.
        /// </summary>
        private string GetUserFriendlyReportName(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            if (string.Compare(str, "rptMaterialUsageSummary", true) == 0)
            {
                return "Material Usage Summary";
            }
            if (string.Compare(str, "rptMaterialUsage", true) == 0)
            {
                return "Material Usage";
            }
            if (string.Compare(str, "rptJobCostSummaryOnly", true) == 0 || string.Compare(str, "rptJobCostSummary", true) == 0)
            {
                return "Job Cost Summary";
            }
            if (string.Compare(str, "rptJobCostSummaryProduct", true) == 0 )
            {
                return "Job Cost Summary Product";
            }
            if (string.Compare(str, "rptInvoice", true) == 0)
            {
                return "Invoice";
            }

            return str;
        }
    }
}

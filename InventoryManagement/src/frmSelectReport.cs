/*
 * Lets the user pick a report from a list, see its description, and either open its criteria
 * screen or run it. On load the form keeps the fixed report names already in the list, or, unless
 * UseStandardReports is set, replaces them with reports from Requests.GetAvailableReports and
 * turns DynamicReports on. Selection changes, Submit and double-click all compare the selected
 * text with the fixed names while DynamicReports is false, and otherwise use the selected position
 * to index OtherReports. The flags set in OnLoad decide which path every later handler takes.
 */
using System;
using System.Windows.Forms;
using ApplicationIntegration.Reporting;
using Translation;

namespace InventoryManagement {
    public partial class frmSelectReport : frmBase {
        /// <summary>
        /// These texts are both the list items users see and the keys the handlers compare against,
        /// so changing one changes both.
        /// </summary>
        const string RPT_MATERIAL_USAGE = "Material Usage";
        const string RPT_JOB_COST = "Job Cost";
        const string RPT_INVENTORY = "Inventory Report";
        const string RPT_INVENTORY_COUNT_SHEET = "Inventory Count Sheet";
        const string RPT_INVENTORY_QOH_MODIFIED = "Inventory QOH Modified Report";
        const string RPT_INVOICE = "Invoice";

        /// <summary>
        /// Set whenever GetAvailableReports is called; when it has entries its order matches the
        /// list items, so a list index is also an index here.
        /// </summary>
        System.Collections.Generic.List<IReport> OtherReports;
        /// <summary>
        /// Set by the caller before the form loads to skip the dynamic lookup and keep the fixed
        /// list.
        /// </summary>
        public bool UseStandardReports = false;
        /// <summary>
        /// True once the count sheet item has been removed for the GoSystem vendor setting.
        /// </summary>
        bool hideCountSheet = false;
        bool DynamicReports = false;

        public frmSelectReport() {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e) {
            base.OnLoad(e);
            // Selects the first fixed report and shows its description before the list may be
            // replaced.
            lbReports.SelectedIndex = 0;
            lblInformation.Text = MaterialUsageText;

            // The GoSystem branch is the else of this whole test, so it runs only when
            // UseStandardReports is true or no report source is set; a null or empty result from
            // the source leaves the fixed list with the count sheet kept.
            if(!UseStandardReports && ApplicationIntegration.Reporting.Requests.GetAvailableReports != null) {
                OtherReports = ApplicationIntegration.Reporting.Requests.GetAvailableReports();
                if(OtherReports != null && OtherReports.Count > 0) {
                    DynamicReports = true;
                    lbReports.Items.Clear();
                    foreach(var report in OtherReports) {
                        // Names are added in source order so item positions line up with
                        // OtherReports.
                        lbReports.Items.Add((string)(trx)report.ReportName);
                    }
                }
            }
            else if(ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.GoSystem) {
                lbReports.Items.Remove(RPT_INVENTORY_COUNT_SHEET);
                hideCountSheet = true;
            }

            // After Items.Clear the selection is -1, so setting 0 again raises
            // SelectedIndexChanged and shows the first dynamic report's description.
            lbReports.SelectedIndex = 0;
        }

        private void lbReports_SelectedIndexChanged(object sender,System.EventArgs e) {
            string selectedReport = (string) lbReports.SelectedItem;

            // The true argument makes the comparison ignore case; a null selection matches no name
            // and falls to the last branch.
            if(!DynamicReports && string.Compare(selectedReport,RPT_MATERIAL_USAGE,true) == 0) {
                lblInformation.Text = MaterialUsageText;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_JOB_COST,true) == 0) {
                lblInformation.Text = JobCostText;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVENTORY,true) == 0) {
                lblInformation.Text = InventoryText;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVENTORY_COUNT_SHEET,true) == 0) {
                lblInformation.Text = InventoryCountSheetText;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVENTORY_QOH_MODIFIED,true) == 0) {
                lblInformation.Text = InventoryQOHModifiedText;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVOICE,true) == 0) {
                lblInformation.Text = InvoiceText;
            }
            else {
                // With three dynamic reports, an index of 3 or -1 fails this test and leaves the
                // previous text in place.
                int index = lbReports.SelectedIndex;
                if(OtherReports != null && index >= 0 && OtherReports.Count > index) {
                    lblInformation.Text = OtherReports[index].ReportDescription;
                }
            }
        }

        private void btnSubmit_Click(object sender,System.EventArgs e) {
            StartReport();
        }

        private void StartReport() {
            string selectedReport = (string) lbReports.SelectedItem;

            // Each criteria screen is shown modally with this form as owner, then DialogResult is
            // reset to None: Submit carries DialogResult.OK, which the button applies to the form
            // before Click runs, so without the reset a modally shown selector would close once
            // the screen returns.
            if(!DynamicReports && string.Compare(selectedReport,RPT_MATERIAL_USAGE,true) == 0) {
                var reportForm = new Reports.frmMaterialUsageReportCriteria();
                reportForm.ShowDialog(this);
                DialogResult = DialogResult.None;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_JOB_COST,true) == 0) {
                var reportForm = new Reports.frmJobCostReportCriteria();
                reportForm.ShowDialog(this);
                DialogResult = DialogResult.None;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVENTORY,true) == 0) {
                var reportForm = new Reports.frmCountSheetReportCriteria(false,false);
                reportForm.ShowDialog(this);
                DialogResult = DialogResult.None;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVENTORY_COUNT_SHEET,true) == 0) {
                // When hideCountSheet is set this item opens the QOH modified criteria; otherwise
                // the count sheet screen gets (true,false) where the inventory report passes
                // (false,false).
                if(hideCountSheet) {
                    var reportForm = new Reports.frmQOHModifiedReportCriteria();
                    reportForm.ShowDialog(this);
                    DialogResult = DialogResult.None;
                }
                else {
                    var reportForm = new Reports.frmCountSheetReportCriteria(true,false);
                    reportForm.ShowDialog(this);
                    DialogResult = DialogResult.None;
                }
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVENTORY_QOH_MODIFIED,true) == 0) {
                var reportForm = new Reports.frmQOHModifiedReportCriteria();
                reportForm.ShowDialog(this);
                DialogResult = DialogResult.None;
            }
            else if(!DynamicReports && string.Compare(selectedReport,RPT_INVOICE,true) == 0) {
                var reportForm = new Reports.frmInvoiceReportCriteria();
                reportForm.ShowDialog(this);
                DialogResult = DialogResult.None;
            }
            else {
                //Dynamic Report
                DialogResult = DialogResult.None;
                // Relies on list position matching the OtherReports order set up in OnLoad.
                int index = lbReports.SelectedIndex;
                if(OtherReports != null && OtherReports.Count > index) {
                    OtherReports[index].ReportExeute();
                }
            }
        }

        private void lbReports_MouseDoubleClick(object sender,System.Windows.Forms.MouseEventArgs e) {
            // Under Mono the list keeps the mouse captured while a report screen runs from here,
            // so its clicks came back to the list as further double-clicks.
            lbReports.Capture = false;
            StartReport();
        }

        private void btnCancel_Click(object sender,System.EventArgs e) {
            // Closes the selector without running a report.
            Close();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these texts exist when OnLoad
        /// shows MaterialUsageText; each goes through trx like the dynamic report names.
        /// </summary>
        private string MaterialUsageText = (trx)
"This report shows a summary of all products used in the selected jobs.  You may run the report for a date range, as a monthly report, or year to date.";

        private string JobCostText = (trx)
"This report shows the cost of all items used on a Job.  You may run the report for a date range, as a monthly report, or year to date.";

        private string InventoryText = (trx)
"This report shows an overview of products in inventory.";

        private string InventoryCountSheetText = (trx)
"Use this to take a manual count of inventory.";

        private string InventoryQOHModifiedText = (trx)
"This report shows modified QOH from manual entries and audits.";

        private string InvoiceText = (trx)
"This report shows the price of all items used on a Job.";
    }
}

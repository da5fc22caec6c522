/*
 * Collects the options for a count sheet or an inventory report and passes them to
 * InventoryReports.ReportManager. The constructor records the report kind, the active-only
 * default, optional brand and vendor filters and optional audit lines. Supplying audit lines turns
 * off inventory-only mode, which changes the defaults and which checkboxes are shown.
 * InitializeData has to run after InitializeComponent so that its values replace the designer
 * defaults. On Submit, each ticked checkbox becomes a short string code in a criteria list, which
 * goes to ExecuteReportOptions along with the filter lists and the employee's save/send
 * permission.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InventoryManagement.Reports
{
	public partial class frmCountSheetReportCriteria : frmBase
	{

        private frmProgress frmProgress;
        string ErrorMessage = string.Empty;

        List<string> SelectedBrands = new List<string>();
        List<string> SelectedVendors = new List<string>();

        bool isCountSheet;
        private dsInventoryAudit.AuditLineItemsDataTable AuditLines;
        bool inventoryOnly = true;
        bool auditActiveChecked;

        public frmCountSheetReportCriteria(bool isCount, bool auditActiveOnly, List<string> brands = null, List<string> vendors = null, dsInventoryAudit.AuditLineItemsDataTable auditLines = null)
        {
            // A null or empty list keeps the field's own empty list. A non-empty list is stored by
            // reference, so the clearing in btnSubmit_Click also empties the caller's list.
            if (brands != null && brands.Count > 0)
            {
                SelectedBrands = brands;
            }

            if (vendors != null && vendors.Count > 0)
            {
                SelectedVendors = vendors;
            }

            this.isCountSheet = isCount;
            this.auditActiveChecked = auditActiveOnly;
            

            // Audit lines are held only when given. When none are given, AuditLines stays null and
            // inventoryOnly stays true.
            if (auditLines != null)
            {
                this.AuditLines = auditLines;
                this.inventoryOnly = false;
            }
           

            // Creates the controls, so it has to come before InitializeData, which sets their
            // values.
            InitializeComponent();

            if (!this.DesignMode)
            {
                InitializeData();
            }
		}

        private void InitializeData()
        {
            this.cbNegativeQOH.Checked = true;
            this.cbPositiveQOH.Checked = true;
            this.cb0QOH.Checked = inventoryOnly ? false : true; // Function for audit never has 0 quantity lines
            this.rbPrintPreview.Checked = true;
            this.cbHideQOH.Visible = isCountSheet;  // Hide has to be visible here because we need the version of the form with this checkbox for both report types
            this.cbHideQOH.Checked = false;
            this.cbUseAverageCost.Checked = isCountSheet ? false : true;
            // CheckedChanged fires only when the value changes. With auditActiveOnly false, the
            // box is already unchecked, so cbInactiveOnly is left alone here.
            this.cbActiveOnly.Checked = auditActiveChecked;

            cbInactiveOnly.Visible = inventoryOnly;
            cbClearFilters.Visible = inventoryOnly;
            cbHideHeaderRow.Visible = isCountSheet ? false : true;
            cbUseAverageCost.Visible = isCountSheet ? false : true;
        }

		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
            List<string> criteria = new List<string>();
            // The isCount constructor argument alone picks the report type.
            InventoryReports.ReportManager.ReportType type = isCountSheet ? InventoryReports.ReportManager.ReportType.CountSheet : InventoryReports.ReportManager.ReportType.InventoryReport;
            if (this.cbPositiveQOH.Checked)
                criteria.Add("pos");

            if (this.cbNegativeQOH.Checked)
                criteria.Add("neg");

            if (this.cb0QOH.Checked)
                criteria.Add("0");

            if (this.cbHideQOH.Checked)
                criteria.Add("hideQOH");

            // This empties the brand and vendor filters, including lists the caller passed in,
            // before they are handed on.
            if (this.cbClearFilters.Checked)
            {
                SelectedBrands.Clear();
                SelectedVendors.Clear();
            }

            if (this.cbActiveOnly.Checked)
                criteria.Add("active");

            // cbInactiveOnly is hidden outside inventory mode, but unchecking cbActiveOnly can
            // still tick it through the change handler. This guard keeps "inactive" out of the
            // audit criteria.
            if (this.cbInactiveOnly.Checked && inventoryOnly)
                criteria.Add("inactive");

            if(this.cbHideHeaderRow.Checked)
                criteria.Add("hideHeaderRow");

            if (this.cbUseAverageCost.Checked)
                criteria.Add("useAverageCost");

            // Pass in the current employee settings down below for the Save/Send button
            EmployeeSettings settings = new EmployeeSettings(Session.LoginEmployee);
            // AuditLines is null for an inventory-only run.
            InventoryReports.ReportManager.ExecuteReportOptions(this, type, criteria, this.SelectedBrands, this.SelectedVendors, settings.CanSaveSendReports, AuditLines);
		}

        // List criteria that was chosen in the report in a summarized tabe
        public string DescriptionString(DateTime dtStart, DateTime dtEnd)
        {
            // Only the positive and negative boxes feed this list, as "Open" and "Closed". For
            // example, both ticked with a 1999 start date gives "This report contains a summary of
            // Open and Closed items for all dates."
            ArrayList criteria = new ArrayList();
            if (this.cbPositiveQOH.Checked)
                criteria.Add("Open");

            if (this.cbNegativeQOH.Checked)
                criteria.Add("Closed");

            string criteriaString = "";

            criteriaString = "This report contains a summary of ";
            if (criteria.Count > 2)
            {
                for (int i = 0; i < criteria.Count - 1; i++)
                {
                    criteriaString += criteria[i] + ", ";
                }
                criteriaString += "and " + criteria[criteria.Count - 1] + " ";
            }
            else
                if (criteria.Count == 1)
                {
                    criteriaString += criteria[0] + " ";
                }
                else
                    if (criteria.Count == 2)
                    {
                        criteriaString += criteria[0] + " and " + criteria[1] + " ";
                    }

            criteriaString += "items";

            // A start date before year 2000 means no date limit.
            if (dtStart.Year < 2000)
            {
                criteriaString += " for all dates";
            }
            else
            {
                criteriaString += " " + DateRange(dtStart, dtEnd);
            }
            criteriaString += ".";

            return criteriaString;
        }

        public string DateRange(DateTime dtStart, DateTime dtEnd)
        {
            string rangeString = "";
            // The range is built only when the start year is after 2000. An end year of 2000 or
            // earlier is treated as open and replaced by today's date. For example, start 3/1/2021
            // with end 1/1/1900 gives "3/1/2021 - " followed by today's date.
            if (dtStart.Year > 2000)
            {
                rangeString = dtStart.ToShortDateString();
                if (dtEnd.Year > 2000)
                {
                    rangeString += " - " + dtEnd.ToShortDateString();
                }
                else
                {
                    rangeString += " - " + DateTime.Now.ToShortDateString();
                }
            }

            return rangeString;
        }

        private void LoadReportData()
        {
            try
            {
                // Pumps messages every 100 ms until the progress form exists, then marks it as
                // succeeded. If an exception is thrown, its message is kept in ErrorMessage and
                // the progress form is cancelled.
                while (!frmProgress.Created)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                frmProgress.Succeed();
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                frmProgress.Cancel();
                System.Threading.Thread.Sleep(500);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Mutual exclusion of active and inactive checkboxes
        /// </summary>
        private void cbInactiveOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking either box checks the other. After any click on these two boxes, exactly
            // one of them is checked, and the user cannot clear both.
            this.cbActiveOnly.Checked = cbInactiveOnly.Checked ? false : true;
        }

        private void cbActiveOnly_CheckedChanged(object sender, EventArgs e)
        {
            this.cbInactiveOnly.Checked = cbActiveOnly.Checked ? false : true;
        }
    }
}

/*
 * Collects a From and a To date, and on each OK click queries the login company's material usage
 * rows in that range. The rows are copied into a dsMaterialUsage table, and a report viewer is
 * opened over that table. The OK click does not close the criteria form, so further ranges can be
 * run from it. The derived job cost form reuses the same controls and query and differs only in
 * its form name, report file and title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static InventoryData.Manager;

namespace InventoryManagement.Reports
{
    /// <summary>
    /// Criteria of the material usage report: the job line items of the login company dated in
    /// a range, shown in the report viewer.
    /// </summary>
    public class frmMaterialUsageReportCriteria : frmDialog
    {
        private readonly DateTimePicker dtpFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddMonths(-1) };
        private readonly DateTimePicker dtpTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today };
        private readonly string reportName, reportDescription;

        /// <summary>
        /// The public constructor fixes the material usage report; the protected one lets a
        /// subclass point the same criteria and data at another report.
        /// </summary>
        public frmMaterialUsageReportCriteria() : this("frmMaterialUsageReportCriteria", "rptMaterialUsage.rdlc", "Material Usage Report") { }

        /// <summary>
        /// The controls are added in the order they are shown: each caption label, then its picker.
        /// </summary>
        protected frmMaterialUsageReportCriteria(string name, string reportName, string reportDescription) : base(name)
        {
            this.reportName = reportName;
            this.reportDescription = reportDescription;
            Add(new Label(), (string)(trx)"From");
            Add(dtpFrom);
            Add(new Label(), (string)(trx)"To");
            Add(dtpTo);
            // Setting DialogResult back to None after the report is shown keeps this click from
            // ending the dialog, so the user can change dates and run again.
            btnOK.Click += (s, e) => { ShowReport(); DialogResult = DialogResult.None; };
        }

        private void ShowReport()
        {
            dsMaterialUsage mus = new dsMaterialUsage();
            // Date drops the time of day. The upper bound is the day after To, so items stamped at
            // any time on the To day are covered. For example, From 1 March and To 31 March give
            // ticks from 1 March 00:00 up to 1 April 00:00.
            rptMaterialUsage.SelectParams sp = new rptMaterialUsage.SelectParams { CompanyId = Session.LoginCompany.CompanyId, DateFrom = dtpFrom.Value.Date.Ticks, DateTo = dtpTo.Value.Date.AddDays(1).Ticks };
            // Stored tick counts become DateTime values again, and the contact name is trimmed so
            // that a missing first or last name leaves no stray space.
            foreach (rptMaterialUsage mu in rptMaterialUsage.Select(sp))
                mus.tblMaterialUsage.AddtblMaterialUsageRow(new DateTime(mu.fDateTimeStamp), mu.fJobNumber.ToString(), string.Format("{0} {1}", mu.fContactFirstName, mu.fContactLastName).Trim(),
                    new DateTime(mu.fDateCreated.Value), mu.fJobDescription, mu.fBrandDescription, mu.fPartNumber, mu.fProductDescription, mu.fMinimumSellQuantity, mu.fSellUnitOfMeasure,
                    mu.fMinimumPurchaseQuantity, mu.fPurchaseUnitOfMeasure, mu.fQuantity, mu.fPriceEach);
            // The copied rows are marked unchanged before the table is handed to the viewer.
            mus.AcceptChanges();
            frmReportViewer viewer = new frmReportViewer();
            // The subtitle shows the range as picked, not the shifted upper bound, and saving or
            // sending is allowed only if the login employee's CanSaveSendReports reads true.
            viewer.PrepareReport(reportName, (string)(trx)reportDescription, string.Format("{0} - {1}", dtpFrom.Value.ToShortDateString(), dtpTo.Value.ToShortDateString()),
                new Dictionary<string, string>(), mus.tblMaterialUsage, new EmployeeSettings(Session.LoginEmployee).CanSaveSendReports);
            // The viewer is shown modeless, so several reports can stay open beside the criteria
            // form.
            viewer.Show();
        }
    }

    /// <summary>
    /// Criteria of the job cost report: the same line items, summed by job in the report.
    /// </summary>
    public class frmJobCostReportCriteria : frmMaterialUsageReportCriteria
    {
        /// <summary>
        /// The job cost report uses the same query and rows; only the .rdlc file and the title
        /// differ.
        /// </summary>
        public frmJobCostReportCriteria() : base("frmJobCostReportCriteria", "rptJobCostSummary.rdlc", "Job Cost Report") { }
    }
}

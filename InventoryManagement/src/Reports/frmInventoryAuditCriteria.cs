using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ApplicationIntegration;
using InventoryManagement.InventoryReports;
using static InventoryData.Manager;
using MixLogic;

namespace InventoryManagement.Reports
{
    public partial class frmInventoryAuditCriteria : frmBase
    {
        private dsInventoryAudit.AuditLineItemsDataTable AuditTable = new dsInventoryAudit.AuditLineItemsDataTable();
        private InventoryData.Manager.SearchAudits Audit = new InventoryData.Manager.SearchAudits();
        private System.Data.DataTable ReportTable = new System.Data.DataTable();
        private string ReportClosedDate = string.Empty;
        private string ErrorMessage = string.Empty;
        private bool headerVisibility = true;
        private bool varianceVisibility = true;

        public frmInventoryAuditCriteria(dsInventoryAudit.AuditLineItemsDataTable dtAuditLines, SearchAudits audit)
        {
            // Copying the DefaultView keeps that view's current sort and filter, and the caller's
            // table is never modified.
            ReportTable = dtAuditLines.DefaultView.ToTable();
            Audit = audit;
            InitializeComponent();
            if (!DesignMode) { InitializeData(); }
        }

        private void InitializeData()
        {
        }
        
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (rbVariancesOnly.Checked)
            {
                // Field<decimal> throws if the column holds DBNull, so every row needs a value
                // here.
                var varianceTable = ReportTable.AsEnumerable().Where(varRow => varRow.Field<decimal>("fVarianceCount") != 0);
                createTable(varianceTable);
            }
            if (rbSkippedItems.Checked)
            {
                // A count of -1 marks a line that was skipped.
                var skippedTable = ReportTable.AsEnumerable().Where(skipRow => skipRow.Field<decimal>("fCountValue") == -1);
                createTable(skippedTable);
            }
            // The designer starts this box checked, so the header is hidden unless the user clears
            // it.
            headerVisibility = cbHideHeaderRow.Checked ? false : true;
            varianceVisibility = cbHideVarianceInfo.Checked ? false : true;
            if (string.IsNullOrEmpty(ErrorMessage) == false || ReportTable == null)
            {
                ShowMessageBox((string)(trx)"Print Audit Issue", (string)(trx)"Print Audit Issue", ErrorMessage, DialogResult.OK,
                    DialogResult.None, DialogResult.None);
                return;
            }
            var session = new EmployeeSettings(Session.LoginEmployee);
            ReportManager.ExecuteInventoryAuditReport(this, ReportTable, Audit, headerVisibility, session.CanSaveSendReports, varianceVisibility);
        }

        private void createTable(EnumerableRowCollection<DataRow> rowCollection)
        {
            // CopyToDataTable throws on an empty sequence, so a filter that matches nothing sets
            // ErrorMessage and leaves ReportTable unchanged.
            if (rowCollection.Count() > 0)
            {
                ReportTable = rowCollection.CopyToDataTable();
            }
            else
            {
                ErrorMessage = (string)(trx)"The quantity must be greater than 0.";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbHideVarianceInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to this box switches the selection back to all audit items.
            rbAllAuditItems.Checked = true;            
        }
    }
}

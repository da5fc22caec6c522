/*
 * Shows an inventory report in a ReportViewer and replaces the viewer's built-in export with its
 * own save flow. An Email button renders the report as a PDF and mails it. Callers can hide the
 * button by setting viewEmailbtn before the form loads, and can reach the viewer through
 * ReportViewer to set up the report. On export, the chosen format sets the file extension, a dated
 * file name is proposed, and the rendered bytes are written to the file picked in a save dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DRANEBEX;
using Microsoft.Reporting.WinForms;

using InventoryManagement.com.selrevex.data;

namespace InventoryManagement.InventoryReports
{
    public partial class frmInventoryReport : System.Windows.Forms.Form
    {
	    private string ExportFileBaseName = "InventoryReport";
        /// <summary>
        /// Read only in OnLoad, so changing it after the form has loaded does not change the
        /// button.
        /// </summary>
        public bool viewEmailbtn = true;
		public dsInventory ds;

		public frmInventoryReport()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // A branded icon, when one is set, replaces the icon from the designer resources.
            if (frmBase.BrandedIcon != null)
            {
                this.Icon = frmBase.BrandedIcon;
            }
            this.btnEmail.Visible = this.viewEmailbtn;

            base.OnLoad(e);
        }

        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return rptVwr; }
        }
        private void rptVwr_ReportExport(object sender, Microsoft.Reporting.WinForms.ReportExportEventArgs e)
        {
			// Cancelling stops the viewer's own export; this handler then renders and saves the
			// report itself.
			e.Cancel = true;
			string exportType = String.Empty;
			switch (e.Extension.Name.ToLower())
			{
				case "excel": exportType = ".xls"; break;
				case "pdf": exportType = ".pdf"; break;
				case "word": exportType = ".doc"; break;
				case "excelopenxml": exportType = ".xlsx"; break;
				case "wordopenxml": exportType = ".docx"; break;
				case "image": exportType = ".tif"; break;
				// Any other extension is used as its name is given, lowercased.
				default: exportType = string.Format(".{0}", e.Extension.Name.ToLower()); break;
			}

			DateTime dt = DateTime.Now;
			// Builds the date as yyyyMMdd, so month 3 and day 5 become 03 and 05 and the names
			// sort by date.
			string dtSortable = String.Format("{0}{1}{2}",
				dt.Year, dt.Month.ToString().PadLeft(2, '0'), dt.Day.ToString().PadLeft(2, '0'));
			RemoteFileDialog.SaveOpenFileDialog saveDialog = new RemoteFileDialog.SaveOpenFileDialog();
			// For example, a PDF export proposes "InventoryReport yyyyMMdd.pdf".
			saveDialog.SelectedFile = string.Format("{0} {1}{2}", ExportFileBaseName, dtSortable, exportType);
            saveDialog.SetForSave();
			if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					using (System.IO.FileStream fs = new System.IO.FileStream(saveDialog.SelectedFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
					{
						// Render takes the format name, not the extension; any failure opening the
						// file or rendering is shown as a message.
						byte[] result = this.rptVwr.LocalReport.Render(e.Extension.Name);
						fs.Write(result, 0, result.Length);
					}
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

        private void btnEmail_Click(object sender, EventArgs e)
        {
			string DefaultEmailSubject = String.Empty;
			string DefaultEmailBody = String.Empty;
			DefaultEmailSubject = (string)(trx)"Email Report";
			DefaultEmailBody = (string)(trx)"Enter the email addresses and click the Submit button to send the report.";

			frmEmailPurchaseOrder frmSend = new frmEmailPurchaseOrder(DefaultEmailSubject, DefaultEmailBody);

			if (frmSend.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// The report is sent only when at least one address was entered.
				if (frmSend.EmailAddresses.Count > 0)
				{
					using (System.IO.MemoryStream pdfFile = new System.IO.MemoryStream(rptVwr.LocalReport.Render("PDF"), false))
					{
						// The report name comes from the third dot-separated part of the embedded
						// resource name, so that name needs at least three parts.
						string[] embeddedResourceFields = rptVwr.LocalReport.ReportEmbeddedResource.Split('.');
						string reportFileName = String.Format("{0}_{1}_{2}",
							Session.LoginCompany.fCompanyName, embeddedResourceFields[2], DateTime.Now.ToShortDateString());
						string subject = String.Format("{0} Report - {1}", embeddedResourceFields[2], Session.LoginCompany.fCompanyName);
						string message = String.Format("{0} Report Attached", reportFileName);
                        CheckStatus status = new CheckStatus();
						try
						{
							status.SendMailReport(frmSend.EmailAddresses.ToArray(), Session.LoginCompany.fCompanyName,
								subject, message, reportFileName, pdfFile.ToArray());
							var msgBox = new BaseScreen();
							msgBox.ShowMessageBox((string)(trx)"Email Status", (string)(trx)"Report Email Status", (string)(trx)"Email Sent Successfully", DialogResult.OK, DialogResult.None, DialogResult.None);
						}
						catch (Exception ex)
						{
                            var msgBox = new BaseScreen();
                            msgBox.ShowMessageBox((string)(trx)"Email Status", (string)(trx)"Report Email Status", ex.ToString(), DialogResult.OK, DialogResult.None, DialogResult.None);
                        }
					}
				}
			}
		}
    }
}

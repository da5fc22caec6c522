/*
 * Builds, prints and emails purchase order receipt and invoice reports for the purchase order edit
 * form, and prepares the line item grid when the form loads. BuildPurchaseOrderReceiptReport does
 * the shared work. It loads the order's line items, inventory items and products into lookup
 * tables, adds one data row per receipt line, totals taxable and non-taxable amounts, picks an
 * embedded layout and sets parameters and the data source on a LocalReport it is given.
 * PrintReceipt and PrintInvoice pass it a viewer's LocalReport and show a dialog, while SendEmail
 * and EmailInvoice render to PDF and send through SmtpClient. OnLoad styles and hides grid
 * columns, colours received quantities through UpdateQuantityReceivedBackgroundColor, and reads
 * barcode scanner prefix and suffix codes into the ScannerPrefix and ScannerSuffix fields.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using ApplicationIntegration;
using TELDENO;
using CommunicatorClient;
using InventoryManagement.PurchaseOrderReports;
using RemoteFileDialog;
using static InventoryData.Manager;
using ConfigurationSettings;
using static InventoryManagement.dsPurchaseOrders;
using InventoryManagement.UIProvider;
using data = InventoryManagement.Data;

namespace InventoryManagement
{
    public partial class frmEditPurchaseOrder : frmBase, IAcceptsProduct
	{
		/// <summary>
        /// Sub method - handles the acutal process of sending the email
        /// </summary>
        /// <param name="EmailList"></param>
        private void SendEmail(List<string> EmailList)
        {
            // Streams behind the receipt attachments are kept here because the same Attachment
            // objects go into the message for every recipient. They are closed only at the end,
            // after every send.
            List<System.IO.MemoryStream> MemoryStreamCollection = new List<System.IO.MemoryStream>();
            try
            {
                // The wait cursor is set, and DoEvents lets the form repaint before report
                // rendering and mail sending hold the UI thread.
                this.UseWaitCursor = true;
                Application.DoEvents();
                // Every receipt recorded against this purchase order becomes its own PDF
                // attachment, keyed by file name in the dictionary below.
                List<tblPurchaseOrderReceipt> tblPurchaseOrderReceiptList = tblPurchaseOrderReceipt.Select(new tblPurchaseOrderReceipt.SelectParams() { fkPurchaseOrderId = EditItem.PurchaseOrderId});

                Dictionary<string, Microsoft.Reporting.WinForms.LocalReport> purchaseOrderDictionary = new Dictionary<string, Microsoft.Reporting.WinForms.LocalReport>();
                foreach(tblPurchaseOrderReceipt tblPOReceipt in tblPurchaseOrderReceiptList)
                {
                    Microsoft.Reporting.WinForms.LocalReport rpt = new Microsoft.Reporting.WinForms.LocalReport();
                    BuildPurchaseOrderReceiptReport(tblPOReceipt, CompanyData.EffectiveTaxRate, rpt, false);
                    // The base file name combines the purchase order number with the receipt's
                    // short date, so two receipts on the same day get the same base name.
                    string filename = string.Format((string)(trx)"Receipt PO {0} - {1}", uiPurchaseOrderNumber.TextValue, new DateTime(tblPOReceipt.fDateReceived).ToShortDateString());
                    string filename2 = filename;
                    int j = 0;
                    // A letter suffix keeps names unique: the first receipt on a date keeps the
                    // base name, the second becomes "base A" (j=0), and the third tests "base A",
                    // finds it taken and becomes "base B".
                    while (purchaseOrderDictionary.ContainsKey(filename2)) { filename2 = string.Format("{0} {1}", filename, (char)('A' + j)); j++; }
                    purchaseOrderDictionary.Add(filename2, rpt);
                }

                // The purchase order report is built once here but rendered to PDF again for each
                // recipient inside the loop below.
                Microsoft.Reporting.WinForms.LocalReport rpt2 = new Microsoft.Reporting.WinForms.LocalReport();
                BuildPurchaseOrderReport(rpt2);
                tblVendor v = tblVendor.SelectOne(this.EditItem.fkVendorId);
                // compInfo supplies the company's own email address, which is added as an extra
                // reply-to when it is present.
                tblContactInformation compInfo = tblContactInformation.SelectOne(Session.LoginCompany.fkContactInformationId);
                // The company's selection record for this vendor supplies the account number used
                // in the subject line.
                tblCompanySelectedVendors CSV = tblCompanySelectedVendors.SelectFirst(null, null, Session.LoginCompany.CompanyId, Vendor.VendorId);
                CompanyVendorSettings settings = new CompanyVendorSettings(CSV);
                // Emailed becomes true after the first successful send. The success box appears
                // only then, so a list with no usable address shows no confirmation.
                bool Emailed = false;

                List<System.Net.Mail.Attachment> Attachments = new List<System.Net.Mail.Attachment>();
                foreach (string filename in purchaseOrderDictionary.Keys)
                {
                    // Each receipt is rendered to PDF once into a read-only stream. The resulting
                    // Attachment is reused for every recipient rather than rebuilt.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(purchaseOrderDictionary[filename].Render("PDF"), false);
                    Attachments.Add(new System.Net.Mail.Attachment(ms, filename + ".pdf"));
                    MemoryStreamCollection.Add(ms);
                }
                for (int i = 0; i < EmailList.Count; i++)
                {
                    string TheEmail = EmailList[i].Trim();
                    // The purchase order PDF gets a fresh stream for each recipient, and the using
                    // block disposes it after that recipient's send.
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(rpt2.Render("PDF"), false))
                    {
                        try
                        {
                            // An entry is skipped without notice unless it has "@" after the first
                            // character: "a@b" is sent, while "@b" and an empty string are
                            // skipped.
                            if (TheEmail.Length > 0 && TheEmail.IndexOf("@") > 0)
                            {
                                // A new SmtpClient is created for each recipient, using the host
                                // and port from the application settings.
                                System.Net.Mail.SmtpClient sc = new System.Net.Mail.SmtpClient(Properties.Settings.Default.SmtpHostName, Properties.Settings.Default.SmtpPortNumber);
                                sc.Credentials = new System.Net.NetworkCredential("SMTP_USER", "SMTP_PASSWORD", "SMTP_DOMAIN");

                                // The sender shows the company name as its display name, and the
                                // recipient is labelled with the vendor name.
                                System.Net.Mail.MailMessage message2 = new System.Net.Mail.MailMessage(
                                    new System.Net.Mail.MailAddress("noreply@mailhost.example", Session.LoginCompany.fCompanyName),
                                    new System.Net.Mail.MailAddress(TheEmail, Vendor.fVendorName));
                                message2.ReplyToList.Add(new System.Net.Mail.MailAddress("noreply@mailhost.example", "Support"));
                                
                                // The subject joins the vendor account number, the purchase order
                                // number and the company name, all filled from values loaded
                                // before the loop.
                                message2.Subject = string.Format((string)(trx)"Account # {0} - Purchase Order {1} - {2}",settings.AccountNumber, uiPurchaseOrderNumber.TextValue, Session.LoginCompany.fCompanyName);
                                message2.Body = string.Empty; // Mono's SmtpClient fails on a null body with attachments
                                message2.Attachments.Add(new System.Net.Mail.Attachment(ms, string.Format("Purchase Order {0}.pdf", uiPurchaseOrderNumber.TextValue)));
                                foreach (System.Net.Mail.Attachment attachment in Attachments)
                                {
                                    message2.Attachments.Add(attachment);
                                }
                                // The company's own address is added as a second reply-to only
                                // when its contact record exists and has an email.
                                if (compInfo != null && !string.IsNullOrEmpty(compInfo.fEmailAddress))
                                {
                                    message2.ReplyToList.Add(new System.Net.Mail.MailAddress(compInfo.fEmailAddress, Session.LoginCompany.fCompanyName));
                                }
                                sc.Send(message2);
                                Emailed = true;
                            }

                        }
                        catch (Exception z)
                        {
                            // A failure for one address is reported, and the loop goes on to the
                            // next address, so one bad recipient does not stop the rest.
                            ShowMessageBox(
                                (string)(trx)"Email Failed",
                                (string)(trx)"There was a problem sending an email.",
                                string.Format((string)(trx)"The email to {0} failed. {1}", TheEmail, z.Message),
                                DialogResult.OK,
                                DialogResult.None,
                                DialogResult.None);
                        }
                    }
                }

                if (Emailed == true)
                {
                    ShowMessageBox(
                    (string)(trx)"Email Sent",
                    (string)(trx)"The purchase order has been emailed.",
                    (string)(trx)"Your purchase order has been emailed successfully.",
                    DialogResult.OK,
                    DialogResult.None,
                    DialogResult.None);
                }
            }
            catch (Exception x)
            {
                // This catch handles failures outside the per-recipient sends, such as building or
                // rendering the reports. In that case no mail is sent.
                ShowMessageBox(
                    (string)(trx)"Email Failed",
                    (string)(trx)"An unexpected error has occurred while trying to send email.",
                    x.Message,
                    DialogResult.OK,
                    DialogResult.None,
                    DialogResult.None);
            }
            finally
            {
                // The cursor is restored whether sending succeeded or failed.
                this.UseWaitCursor = false;
            }
            // The receipt streams are closed only after the try block. It is reached after success
            // and after either caught error, once every message that uses the shared attachments
            // has been sent.
            foreach(System.IO.MemoryStream tmpMS in MemoryStreamCollection)
            {
                tmpMS.Close();
                tmpMS.Dispose();
            }
        }

        /// <summary>
        /// tsmDelete_Click - deletes the the product from the purchase order
        /// </summary>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            txtMessage.Focus();
            foreach (DataGridViewRow row in this.dgvLineItems.SelectedRows)
            {
                // Each selected grid row is mapped back to its typed dataset row. Delete marks it
                // deleted in the dataset, or removes it outright if it was newly added, and the
                // database is not touched here.
                dsPurchaseOrders.PurchaseOrderLineItemsRow r = (dsPurchaseOrders.PurchaseOrderLineItemsRow)((DataRowView)row.DataBoundItem).Row;
                r.Delete();
            }
        }

        /// <summary>
        /// PrintReceipt - opens the the report viewer to print the receipt
        /// </summary>
        private void PrintReceipt(tblPurchaseOrderReceipt receipt)
        {
            
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            // A new viewer form is given the purchase order number and a company-based export file
            // name before the report is loaded into it.
            frmPOReportViewer rptForm = new frmPOReportViewer();
            rptForm.PurchaseOrderNumber = uiPurchaseOrderNumber.TextValue;
            rptForm.ExportFileBaseName = string.Format("{0} Purchase Order Receipt", Session.LoginCompany.fCompanyName);
            Microsoft.Reporting.WinForms.ReportViewer rv = rptForm.reportViewer;
            // The viewer's own LocalReport is filled as a receipt (IsInvoice false) using the
            // company's effective tax rate, so the layout may be the no-prices variant.
            BuildPurchaseOrderReceiptReport(receipt, CompanyData.EffectiveTaxRate, rv.LocalReport, false);
            rv.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // Local processing with print layout at 100 percent zoom shows the report as it will
            // print.
            rv.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            rv.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            rv.ZoomPercent = 100;
            // ShowDialog blocks until the viewer closes, so the default cursor comes back only
            // after the user dismisses it.
            rptForm.ShowDialog(this);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// BuildPurchaseOrderReceiptReport - prepares the report for printing
        /// </summary>
        /// <param name="receipt">tblPurchaseOrderReceipt</param>
        /// <param name="Report">Microsoft.Reporting.WinForms.LocalReport</param>
        /// <param name="IsInvoice">True for invoice, false for Purchase Order Receipt</param>
        private static void BuildPurchaseOrderReceiptReport(tblPurchaseOrderReceipt receipt, decimal TaxRate, Microsoft.Reporting.WinForms.LocalReport Report, bool IsInvoice)
        {
            // Rows added to this typed table become the ReceiptItems data source at the end of the
            // method.
            PurchaseOrderReports.dsReports pors = new InventoryManagement.PurchaseOrderReports.dsReports();
            PurchaseOrderReports.dsReports.PurchaseOrderReceiptDataTable tblData = pors.PurchaseOrderReceipt;
            // These three tables cache purchase order line items by id, and inventory items and
            // products by their ids. Each receipt line can then be resolved without its own
            // queries.
            System.Collections.Hashtable HashPOLineItem = new System.Collections.Hashtable();
            System.Collections.Hashtable HashInventoryItem = new System.Collections.Hashtable();
            System.Collections.Hashtable HashProduct = new System.Collections.Hashtable();
            tblPurchaseOrder thisPurchaseOrder = tblPurchaseOrder.SelectOne(receipt.fkPurchaseOrderId);
            tblPurchaseOrderLineItem.SelectParams sparms = new tblPurchaseOrderLineItem.SelectParams();
            sparms.fkPurchaseOrderId = receipt.fkPurchaseOrderId;
            // All line items of the order are loaded, not only those on this receipt.
            foreach (tblPurchaseOrderLineItem tpli in tblPurchaseOrderLineItem.Select(sparms))
            {
                // Hashtable.Add throws ArgumentException if a line item id appears twice.
                HashPOLineItem.Add(tpli.PurchaseOrderLineItemId.Value, tpli);
                // An inventory item, and its product, is fetched only once even when several order
                // lines share it.
                if (!HashInventoryItem.ContainsKey(tpli.fkInventoryItemId))
                {
                    tblInventoryItem tii = tblInventoryItem.SelectOne(tpli.fkInventoryItemId);
                    HashInventoryItem.Add(tpli.fkInventoryItemId, tii);
                    if (!HashProduct.ContainsKey(tii.fkProductId))
                    {
                        HashProduct.Add(tii.fkProductId, tblProduct.SelectOne(tii.fkProductId));
                    };
                }
            }

            // The totals start at zero, so a receipt with no lines yields zero tax and a zero
            // grand total.
            decimal Tax = 0m;
            decimal TaxableTotal = 0m;
            decimal NonTaxableTotal = 0m;
            decimal GrandTotal = 0m;
            string vendorName = string.Empty;
            System.Text.StringBuilder BillToInfo = new System.Text.StringBuilder();
            System.Text.StringBuilder ShipToInfo = new System.Text.StringBuilder();
            System.Text.StringBuilder AccountInfo = new System.Text.StringBuilder();
           
            System.Text.StringBuilder purchaseOrderInfo = new System.Text.StringBuilder();
           

            purchaseOrderInfo.AppendLine(string.Format("PO # : {0}", thisPurchaseOrder.fPurchaseOrderNumber));
            purchaseOrderInfo.AppendLine(string.Format("Date: {0}", new DateTime(thisPurchaseOrder.fDateCreated).ToShortDateString()));
            // The ship-to block is the logged-in company's name, first address line, optional
            // second line, city/state/postal/country line and business phone, one per line.
            ShipToInfo.AppendLine(Session.LoginCompany.fCompanyName);
            tblContactInformation tciShipTo = tblContactInformation.SelectOne(Session.LoginCompany.fkContactInformationId);
            if (tciShipTo != null)
            {
                ShipToInfo.AppendLine(tciShipTo.fAddress1);
                // A null or blank second address line is skipped.
                if (!string.IsNullOrEmpty(tciShipTo.fAddress2))
                {
                    ShipToInfo.AppendLine(tciShipTo.fAddress2);
                }
                ShipToInfo.AppendLine(Utility.CreateCityStateZipCountry(tciShipTo.fCity, tciShipTo.fState, tciShipTo.fPostalCode, tciShipTo.fCountry));
                ShipToInfo.AppendLine(string.Format("{0}", tciShipTo.fBusinessPhoneNumber));
            }

            // Get the bill to address
            tblBillTo tbto = tblBillTo.SelectFirst(null, Session.LoginCompany.CompanyId.Value, null, null);
            // Without a bill-to record the block stays empty. Later it may still receive the
            // vendor account number line.
            if (tbto != null)
            {
                BillToInfo.AppendLine(tbto.fBillToName);
                tblContactInformation tciBillTo = tblContactInformation.SelectFirst(tbto.fkContactInformationId);
                if (tciBillTo != null)
                {
                    BillToInfo.AppendLine(tciBillTo.fAddress1);
                    if (!string.IsNullOrEmpty(tciBillTo.fAddress2))
                    {
                        BillToInfo.AppendLine(tciBillTo.fAddress2);
                    }
                    BillToInfo.AppendLine(Utility.CreateCityStateZipCountry(tciBillTo.fCity, tciBillTo.fState, tciBillTo.fPostalCode, tciBillTo.fCountry));
                    BillToInfo.AppendLine(string.Format("{0}", tciBillTo.fBusinessPhoneNumber));
                }
            }

            // Vendor info
            Data.Company TheCompany = new InventoryManagement.Data.Company(Session.LoginCompany.CompanyId.Value);
            // The company's selected vendors are scanned for this order's vendor, and the break
            // stops at the first match. If the vendor is not selected, AccountInfo stays empty.
            foreach (tblVendor v in TheCompany.ListOfSelectedVendors())
            {
                if (v.VendorId.Value == thisPurchaseOrder.fkVendorId)
                {
                    AccountInfo.AppendLine(v.fVendorName);
                    vendorName = v.fVendorName;
                    // Each contact of the vendor adds its address lines. City and state are joined
                    // by a comma, and the postal code follows after two spaces, as in
                    // "Springfield,IL  62701".
                    foreach (tblContactInformation cinfo in TheCompany.ListOfSelectedVendorContacts(v.VendorId.Value))
                    {
                        if (!string.IsNullOrEmpty(cinfo.fAddress1)) { AccountInfo.AppendLine(cinfo.fAddress1); }
                        if (!string.IsNullOrEmpty(cinfo.fAddress2)) { AccountInfo.AppendLine(cinfo.fAddress2); }
                        List<string> s = new List<string>();
                        if (!string.IsNullOrEmpty(cinfo.fCity))
                        {
                            s.Add(cinfo.fCity);
                        }
                        if (!string.IsNullOrEmpty(cinfo.fState))
                        {
                            s.Add(cinfo.fState);
                        }
                        // The city line is written only when a city or state exists, so a postal
                        // code alone is dropped.
                        if (s.Count > 0)
                        {
                            AccountInfo.Append(string.Join(",", s.ToArray()));
                            if (!string.IsNullOrEmpty(cinfo.fPostalCode))
                            {                                
                                AccountInfo.Append(string.Format("  {0}", cinfo.fPostalCode));
                            }
                            AccountInfo.AppendLine();
                        }
                    }
                    // Grab the account number
                    tblCompanySelectedVendors.SelectParams csvsp = new tblCompanySelectedVendors.SelectParams();
                    // Account numbers go into the bill-to block, not the vendor block. Every
                    // selection record with a non-blank account number adds its own line.
                    csvsp.fkCompanyId = Session.LoginCompany.CompanyId.Value;
                    csvsp.fkVendorId = v.VendorId.Value;
                    foreach (tblCompanySelectedVendors tcsv in tblCompanySelectedVendors.Select(csvsp))
                    {
                        CompanyVendorSettings settings = new CompanyVendorSettings(tcsv);
                        if (settings.AccountNumber.Trim().Length > 0)
                        {
                            BillToInfo.AppendLine(string.Format("Account # {0}", settings.AccountNumber));
                        }
                    }
                    break;
                }
            }

            // Receipt items
            tblPurchaseOrderReceiptLineItem.SelectParams pors_params = new tblPurchaseOrderReceiptLineItem.SelectParams();
            pors_params.fkPurchaseOrderReceiptId = receipt.PurchaseOrderReceiptId.Value;
            // Each line on this receipt adds one data row, and its amount goes into the taxable or
            // non-taxable total.
            foreach (tblPurchaseOrderReceiptLineItem porli in tblPurchaseOrderReceiptLineItem.Select(pors_params))
            {
                // Invoices recompute the amount as quantity received times the inventory item's
                // fMyPrice, so 3 received at 4.50 gives 13.50. Receipts use the stored fTotalCost.
                decimal Total = IsInvoice ? porli.fQuantityReceived * porli.fkPurchaseOrderLineItem.fkInventoryItem.fMyPrice : porli.fTotalCost;
                if (porli.fTaxable)
                {
                    TaxableTotal += Total;
                }
                else
                {
                    NonTaxableTotal += Total;
                }
                // The cached line item, inventory item and product are found by foreign key in the
                // tables built above.
                tblPurchaseOrderLineItem li = (tblPurchaseOrderLineItem)HashPOLineItem[porli.fkPurchaseOrderLineItemId];
                tblInventoryItem item = (tblInventoryItem)HashInventoryItem[li.fkInventoryItemId];
                tblProduct product = (tblProduct)HashProduct[item.fkProductId];
                // Taxable lines carry "*" in the taxable column, and non-taxable lines carry an
                // empty string.
                tblData.AddPurchaseOrderReceiptRow(
                    li.fPartNumber,
                    li.fDescription,
                    porli.fQuantityOrdered,
                    porli.fQuantityReceived,
                    porli.fQuantityBackOrdered,
                    porli.fTaxable ? "*" : "",
                    Total,
                    item.fPurchaseUnitOfMeasure);
            }
            // AcceptChanges marks the added rows as unchanged before the table is handed to the
            // report.
            tblData.AcceptChanges();
            // Tax applies only to the taxable total and is rounded to two places with
            // decimal.Round's default banker's rounding. For example, 10.10 at 0.0825 gives
            // 0.83325, which rounds to 0.83, and a midpoint of 0.125 rounds to 0.12.
            Tax = TaxableTotal * TaxRate;
            Tax = decimal.Round(Tax, 2);
            // The rate arrives as a fraction: 0.0725 becomes 7.25 and is shown as "7.25%". Only
            // the local copy changes.
            TaxRate = TaxRate * 100m;  // Convert to percentage for reports API
            // Example: taxable 100.00, non-taxable 20.00 and tax 7.25 give a grand total of
            // 127.25.
            GrandTotal = TaxableTotal + NonTaxableTotal + Tax;

            // Invoices always use the invoice layout. Receipts use the no-prices layout when the
            // logged-in employee may not view costs, matching the columns OnLoad hides.
            if (IsInvoice)
            {
                Report.ReportEmbeddedResource = "InventoryManagement.PurchaseOrderReports.Invoice.rdlc";
            }
            else
            {
                Report.ReportEmbeddedResource = "InventoryManagement.PurchaseOrderReports.PurchaseOrderReceipt.rdlc";
                EmployeeSettings es = new EmployeeSettings(Session.LoginEmployee);
                if (es.CanViewCostsOnPurchaseOrders == false)
                {
                    Report.ReportEmbeddedResource = "InventoryManagement.PurchaseOrderReports.PurchaseOrderReceiptNoPrices.rdlc";
                }
            }

            // The stored dates are tick counts, turned into DateTime values for the date
            // parameters.
            DateTime sDate = new DateTime(thisPurchaseOrder.fDateCreated);
            DateTime eDate = new DateTime(receipt.fDateReceived);

            CompanySettings cs = new CompanySettings(Session.LoginCompany);
            // N2 formatting follows the current culture, giving for example "1,234.50" with group
            // separators.
            List<Microsoft.Reporting.WinForms.ReportParameter> parameters = new List<Microsoft.Reporting.WinForms.ReportParameter>(
                new Microsoft.Reporting.WinForms.ReportParameter[] {
                new Microsoft.Reporting.WinForms.ReportParameter("PONumber", thisPurchaseOrder.fPurchaseOrderNumber),
                new Microsoft.Reporting.WinForms.ReportParameter("TaxRate", TaxRate.ToString("N2")+"%"),
                new Microsoft.Reporting.WinForms.ReportParameter("Tax", Tax.ToString("N2")),
                new Microsoft.Reporting.WinForms.ReportParameter("TaxableTotal", TaxableTotal.ToString("N2")),
                new Microsoft.Reporting.WinForms.ReportParameter("NonTaxableTotal", NonTaxableTotal.ToString("N2")),
                new Microsoft.Reporting.WinForms.ReportParameter("GrandTotal", GrandTotal.ToString("N2")),
                new Microsoft.Reporting.WinForms.ReportParameter("BillToInfo", BillToInfo.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("ShipToInfo", ShipToInfo.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("ReportDate", DateTime.Now.ToShortDateString()),
                new Microsoft.Reporting.WinForms.ReportParameter("AccountInfo", AccountInfo.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("VendorInfo", AccountInfo.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("PODate", sDate.ToShortDateString()),
                new Microsoft.Reporting.WinForms.ReportParameter("InvoiceDate", eDate.ToShortDateString()),
                new Microsoft.Reporting.WinForms.ReportParameter("InvoiceNumber", receipt.fInvoiceNumber),
                new Microsoft.Reporting.WinForms.ReportParameter("PurchaseOrderText", cs.PurchaseOrderReportText)
            });
            // OrderId is added only for receipt layouts. It carries the order's EDI order id, or
            // an empty string when there is none.
            if (IsInvoice == false)
            {                
                parameters.Add(new Microsoft.Reporting.WinForms.ReportParameter("OrderId", string.IsNullOrEmpty(receipt.fkPurchaseOrder.fEDIOrderID) ? string.Empty : receipt.fkPurchaseOrder.fEDIOrderID));
            }
            // SetParameters sends the whole list at once, after the layout resource has been
            // chosen.
            Report.SetParameters(parameters);

            Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource("ReceiptItems", tblData);
            // Clearing the data sources first means a reused LocalReport keeps only this table.
            // ReceiptItems is the dataset name the layout binds to.
            Report.DataSources.Clear();
            Report.DataSources.Add(rds);
        }
        
        /// <summary>
        /// UpdateQuantityReceivedBackgroundColor
        /// </summary>
        private void UpdateQuantityReceivedBackgroundColor()
        {
            // For an order in BackOrderReceived status, back-ordered and back-order-received
            // quantities are compared and the back order column is coloured. Otherwise ordered and
            // received quantities colour the normal received column.
            bool UseBackOrdered = false;
            // Default to the normal receive column
            int containingColumnIndex = this.colReceivedQty.Index;
            if (GlobalStrings.GetPurchaseOrderStatus(uiPOStatus.Text) == GlobalStrings.ePurchaseOrderStatus.BackOrderReceived)
            {
                // Switch to the back order column
                UseBackOrdered = true;
                containingColumnIndex = this.colQtyBackOrderReceived.Index;
            }
            foreach (DataGridViewRow row in this.dgvLineItems.Rows)
            {
                dsPurchaseOrders.PurchaseOrderLineItemsRow line = (dsPurchaseOrders.PurchaseOrderLineItemsRow)((DataRowView)row.DataBoundItem).Row;
                decimal Ordered = UseBackOrdered == true ? line.fQuantityBackOrdered : line.fQuantityOrdered;
                decimal Received = UseBackOrdered == true ? line.fQuantityBackOrderReceived : line.fQuantityReceived;
                // Zero is tested first, so 0 received of 0 ordered is orange rather than green.
                // With 10 ordered, 10 received is green, 12 is red and 7 is yellow.
                if (Received == 0m)
                {
                    row.Cells[containingColumnIndex].Style = this.styleQuantityReceivedZero;
                }
                else if (Received == Ordered)
                {
                    row.Cells[containingColumnIndex].Style = this.styleQuantityReceivedExact;
                }
                else if (Received > Ordered)
                {
                    row.Cells[containingColumnIndex].Style = this.styleQuantityReceivedOver;
                }
                else if (Received < Ordered)
                {
                    row.Cells[containingColumnIndex].Style = this.styleQuantityReceivedShort;
                }
                else
                {
                    row.Cells[containingColumnIndex].Style = this.styleNormal;
                }
            }
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The barcode controls start hidden and are shown only in the barcode-scanner vendor
            // configuration. There the text box takes focus and routes key presses to
            // HandleSearchBox_KeyDown.
            this.btnBarcode.Visible = false;
            this.uiBarcodeText.Visible = false;

            UIProvider.OrderHistory.StyleDataGrid(this.dgvOrderHistory);
            if (Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.VendorWithBarcodeScannerForPurchaseOrders)
            {
                this.uiBarcodeText.Visible = true;
                this.uiBarcodeText.Focus();
                this.uiBarcodeText.HandleKeyDown += new ucLbl.OnKeyDownDelegate(this.HandleSearchBox_KeyDown);
                this.btnBarcode.Visible = true;
                this.lblPerfectionCalculation.Visible = true;
            }
            // The styles get their colours here: green for exact, red for over, yellow for short,
            // orange for zero and white for normal. UpdateQuantityReceivedBackgroundColor must run
            // after this point to show them.
            this.styleQuantityReceivedExact.BackColor = System.Drawing.Color.Green;
            this.styleQuantityReceivedOver.BackColor = System.Drawing.Color.Red;
            this.styleQuantityReceivedShort.BackColor = System.Drawing.Color.Yellow;
            this.styleQuantityReceivedZero.BackColor = System.Drawing.Color.Orange;
            this.styleNormal.BackColor = System.Drawing.Color.White;
            this.styleQuantityReceivedExact.ForeColor = System.Drawing.Color.White;
            this.styleQuantityReceivedOver.ForeColor = System.Drawing.Color.White;
            this.styleQuantityReceivedShort.ForeColor = System.Drawing.Color.Black;
            this.styleQuantityReceivedZero.ForeColor = System.Drawing.Color.Black;
            this.styleNormal.ForeColor = System.Drawing.Color.Black;

            // Employees who may not view costs lose the cost label and the cost columns.
            EmployeeSettings es = new EmployeeSettings(Session.LoginEmployee);
            if (es.CanViewCostsOnPurchaseOrders == false)
            {
                this.lblCost.Visible = false;
                this.colTotalCost.Visible = false;
                this.colCostEach.Visible = false;
            }

            // Stock level columns are hidden in the ServiceStandAlone configuration and when no
            // sub-configuration is set.
            if ((Configuration.ProgramSubConfiguration == Configuration.eProgramSubConfiguration.ServiceStandAlone)
                 || (Configuration.ProgramSubConfiguration == Configuration.eProgramSubConfiguration.None))
            {
                this.colQtyOnHand.Visible = false;
                this.colQtyOnOrder.Visible = false;
                this.colMin.Visible = false;
                this.colMax.Visible = false;
            }

            this.dgvLineItems.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            // Quantities are coloured only for orders already in Received or BackOrderReceived
            // status.
            GlobalStrings.ePurchaseOrderStatus currentStatus = GlobalStrings.GetPurchaseOrderStatus(this.uiPOStatus.Text);
            if (currentStatus == GlobalStrings.ePurchaseOrderStatus.BackOrderReceived || 
                currentStatus == GlobalStrings.ePurchaseOrderStatus.Received) 
            { 
                UpdateQuantityReceivedBackgroundColor(); 
            }

            CompanySettings cs = new CompanySettings(Session.LoginCompany);
            // The prefix must hold three ';'-separated numbers and the suffix one, for example
            // "1;2;3" and "4". An empty setting splits into one part.
            string[] PrefixParts = cs.BarcodeScannerPrefix.Split(';');
            string[] SuffixParts = cs.BarcodeScannerSuffix.Split(';');
            if (PrefixParts.Length != 3)
            {
                // With anything other than three prefix parts, the message filter is removed from
                // the application.
                Application.RemoveMessageFilter(MyMessageFilter);
            }
            // The fields are parsed only when both settings have the expected shape, and TryParse
            // stores 0 for a part that is not a number. With three prefix parts but a different
            // suffix shape, the filter stays and the fields keep their earlier values.
            if (PrefixParts.Length == 3 && SuffixParts.Length == 1)
            {
                int.TryParse(PrefixParts[0], out ScannerPrefix1);
                int.TryParse(PrefixParts[1], out ScannerPrefix2);
                int.TryParse(PrefixParts[2], out ScannerPrefix3);
                int.TryParse(SuffixParts[0], out ScannerSuffix1);
            }
        }

        /// <summary>
        /// PrintInvoice - opens the the report viewer to print the invoice
        /// </summary>
        private void PrintInvoice(tblPurchaseOrderReceipt receipt)
        {
            
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            // The viewer form is given the invoice number from the form, and an export name built
            // from the company name.
            frmPOReportViewer rptForm = new frmPOReportViewer();
            rptForm.InvoiceNumber = uiInvoiceNumber.TextValue;
            rptForm.ExportFileBaseName = string.Format("{0} Invoice", Session.LoginCompany.fCompanyName);
            Microsoft.Reporting.WinForms.ReportViewer rv = rptForm.reportViewer;
            // IsInvoice true selects the invoice layout, and line amounts are recomputed from the
            // inventory item's fMyPrice.
            BuildPurchaseOrderReceiptReport(receipt, CompanyData.EffectiveTaxRate, rv.LocalReport, true);
            rv.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            rv.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            rv.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            rv.ZoomPercent = 100;
            // The cursor returns to the default only after the viewer dialog closes.
            rptForm.ShowDialog(this);
            this.Cursor = Cursors.Default;
        }

        private void tsbGenerateInvoice_Click(object sender, System.EventArgs e)
        {
            txtMessage.Focus();
            // Only the first receipt returned for this order is invoiced, even when the order has
            // several receipts.
            tblPurchaseOrderReceipt receipt = tblPurchaseOrderReceipt.SelectFirst(null, EditItem.PurchaseOrderId);
            this.PrintInvoice(receipt);
        }

        private void tspEmailInvoice_Click(object sender, System.EventArgs e)
        {
            txtMessage.Focus();
            // Bad grid data stops the action, and DialogResult None keeps the form open.
            if (DataGridDataIsBad) { this.DialogResult = DialogResult.None; return; }
            EmailInvoice();
        }

        /// <summary>
        /// EmailInvoice
        /// </summary>
        private void EmailInvoice()
        {
            try
            {
                this.UseWaitCursor = true;
                System.Windows.Forms.Application.DoEvents();
                // The vendor must have an EmailOrFax setting containing "@" anywhere. Otherwise
                // the user is told and nothing is built or sent.
                tblCompanySelectedVendors CSV = tblCompanySelectedVendors.SelectFirst(null, null, Session.LoginCompany.CompanyId, Vendor.VendorId);
                CompanyVendorSettings settings = new CompanyVendorSettings(CSV);
                if (string.IsNullOrEmpty(settings.EmailOrFax) || settings.EmailOrFax.IndexOf("@") < 0)
                {
                    ShowMessageBox(
                        (string)(trx)"Email Failed",
                        (string)(trx)"The proper email information for this vendor is not complete in Settings & Preferences.",
                        (string)(trx)"Purchase Email Address is not setup.  Edit your Vendor to setup the email address.",
                        DialogResult.OK,
                        DialogResult.None,
                        DialogResult.None);
                    return;
                }
                // The first receipt for the order is built as an invoice (IsInvoice true).
                tblPurchaseOrderReceipt receipt = tblPurchaseOrderReceipt.SelectFirst(null, EditItem.PurchaseOrderId);
                Microsoft.Reporting.WinForms.LocalReport rpt = new Microsoft.Reporting.WinForms.LocalReport();
                BuildPurchaseOrderReceiptReport(receipt, CompanyData.EffectiveTaxRate, rpt, true);
                tblVendor v = tblVendor.SelectOne(this.EditItem.fkVendorId);
                tblContactInformation c = tblContactInformation.SelectOne(Session.LoginCompany.fkContactInformationId);
                // When a company contact record exists, its email must contain "@", or the method
                // stops with a message.
                if (c != null)
                {
                    if (string.IsNullOrEmpty(c.fEmailAddress) || c.fEmailAddress.IndexOf("@") < 0)
                    {
                        ShowMessageBox(
                            (string)(trx)"Email Failed",
                            (string)(trx)"The proper email information for this company is not complete in Settings & Preferences.",
                            (string)(trx)"Company Contact Email Address is not setup.  Edit your Company to setup the email address.",
                            DialogResult.OK,
                            DialogResult.None,
                            DialogResult.None);
                        return;
                    }

                }

                // The company's email setting may hold several addresses separated by commas, and
                // each valid one receives its own copy.
                string[] EmailAddressArray = c.fEmailAddress.Split(',');
                List<string> EmailListSent = new List<string>();
                for (int i = 0; i < EmailAddressArray.Length; i++)
                {
                    // The invoice is rendered to a new PDF stream for each entry, before the entry
                    // is checked.
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(rpt.Render("PDF"), false))
                    {
                        string TheEmail = EmailAddressArray[i].Trim();
                        // The same "@"-after-the-first-character rule as in SendEmail applies.
                        // Only addresses that pass are listed in the final summary.
                        if (TheEmail.Length > 0 && TheEmail.IndexOf("@") > 0)
                        {
                            EmailListSent.Add(TheEmail);
                            System.Net.Mail.SmtpClient sc = new System.Net.Mail.SmtpClient(Properties.Settings.Default.SmtpHostName, Properties.Settings.Default.SmtpPortNumber);
                            sc.Credentials = new System.Net.NetworkCredential("SMTP_USER", "SMTP_PASSWORD", "SMTP_DOMAIN");

                            // The sender is labelled with the vendor name and the recipient with
                            // the company name, so the invoice reads as coming from the vendor.
                            System.Net.Mail.MailMessage message2 = new System.Net.Mail.MailMessage(
                                new System.Net.Mail.MailAddress("noreply@mailhost.example", Vendor.fVendorName),
                                new System.Net.Mail.MailAddress(TheEmail, Session.LoginCompany.fCompanyName));
                            message2.ReplyToList.Add(new System.Net.Mail.MailAddress("noreply@mailhost.example", "Support"));
                            // Placeholder {1} is the vendor name and {0} the invoice number, so
                            // vendor V and invoice 123 give "V Invoice 123".
                            message2.Subject = string.Format((string)(trx)"{1} Invoice {0}", uiInvoiceNumber.TextValue, Vendor.fVendorName);  
                            message2.Body = string.Empty; // Mono's SmtpClient fails on a null body with attachments
                            message2.Attachments.Add(new System.Net.Mail.Attachment(ms, string.Format("Invoice {0}.pdf", uiInvoiceNumber.TextValue)));
                            // The recipient's own address is also added as a reply-to, labelled
                            // with the vendor name.
                            message2.ReplyToList.Add(new System.Net.Mail.MailAddress(TheEmail, Vendor.fVendorName));
                            // A send failure here is not caught per address. It leaves the loop
                            // through the outer catch, so later addresses are not tried and no
                            // summary appears.
                            sc.Send(message2);
                        }
                    }
                }
                // The summary lists every address that passed the check, and it is shown even when
                // that list is empty.
                ShowMessageBox(
                            (string)(trx)"Invoice Emailed",
                            (string)(trx)"Invoice Email Status",
                            string.Format((string)(trx)"The invoice has been emailed to {0} at address {1}.",Session.LoginCompany.fCompanyName,string.Join(",", EmailListSent.ToArray())),
                            DialogResult.OK,
                            DialogResult.None,
                            DialogResult.None);
            }
            catch (Exception x)
            {
                // Errors in building the report, rendering or sending end up here, and their
                // message is shown to the user.
                ShowMessageBox(
                    (string)(trx)"Email Failed",
                    (string)(trx)"An unexpected error has occurred while trying to send email.",
                    x.Message,
                    DialogResult.OK,
                    DialogResult.None,
                    DialogResult.None);
            }
            finally
            {
                // The wait cursor is cleared on every exit path, including the early returns after
                // the address checks.
                this.UseWaitCursor = false;
            }
        }
    }

}

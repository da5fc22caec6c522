/*
 * Handles the submit, print, receive, cancel and email actions of the purchase order edit form,
 * sharing the form's line item table dt, the EditItem record and the on-screen number and status
 * fields. tsbSubmit_Click checks quantities, saves a new order so it has an id, gets a submission
 * method and an order number, then dispatches to SendEmail, Print or SubmitToPerfection.
 * SubmitToPerfection builds a cXML order in a typed DataSet, reshapes it as XML, saves a copy,
 * posts it, and passes the reply to ShowPerfectionResponse. If a step fails, a generated order
 * number is handed back to the company settings and the number fields are cleared. Only a
 * successful final Save sets the status to submitted and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELDENO;

using static InventoryData.Manager;
using InventoryManagement.PurchaseOrderReports;

using static UserData.Manager;

namespace InventoryManagement
{
	public partial class frmEditPurchaseOrder : frmBase, IAcceptsProduct
	{
        void Print()
        {
            // Opens the order in a modal report viewer; the company name becomes the base name for
            // exported files.
            frmPOReportViewer frm = new frmPOReportViewer();
            frm.PurchaseOrderNumber = uiPurchaseOrderNumber.TextValue;
            frm.ExportFileBaseName = string.Format("{0} Purchase Order", Session.LoginCompany.fCompanyName);

            Microsoft.Reporting.WinForms.ReportViewer viewer = frm.reportViewer;

            // The local report is filled before processing mode, display mode and zoom are set,
            // then shown at 100% in print layout.
            BuildPurchaseOrderReport(viewer.LocalReport);
            viewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            viewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            viewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            viewer.ZoomPercent = 100;

            frm.ShowDialog(this);
        }

        bool SubmitToPerfection()
        {
            // The cXML order is built as linked DataSet rows and only turned into text further
            // down; each Add…Row call passes its parent row, and [0] is the single row just added
            // to that table.
            PerfectionInterface.GEN.Perfection perfection = PerfectionInterface.Factory.CreateDataSetWithXMLColumnMappingSet();

            CompanySettings companySettings = new CompanySettings(Session.LoginCompany);
            EmployeeSettings employeeSettings = new EmployeeSettings(Session.LoginEmployee);

            // The employee's customer type is trimmed and lowercased, with "cdt" used when it is
            // blank; e.g. " CDT " becomes "cdt". It is the suffix for the sender credential
            // strings and for the web address settings file name.
            string lowerPerfectionCustomerType = employeeSettings.PerfectionCustomerType.Trim().ToLower();
            if (lowerPerfectionCustomerType.Length == 0)
            {
                lowerPerfectionCustomerType = "cdt";
            }

            DateTime now = DateTime.Now;
            // The payload id is the year, a two-digit month and a two-digit day, then "_", a
            // two-digit second, "_", the unpadded millisecond and "_C&W"; month 3 gives "03",
            // second 7 gives "07", millisecond 45 gives "45".
            string payloadID = string.Format("{0}{1}{2}_{3}_{4}_C&W", now.Year, now.Month.ToString().PadLeft(2, '0'), now.Day.ToString().PadLeft(2, '0'), now.Second.ToString().PadLeft(2, '0'), now.Millisecond);
            perfection.cXML.AddcXMLRow(now, payloadID);
            perfection.Header.AddHeaderRow(perfection.cXML[0]);

            perfection.From.AddFromRow(perfection.Header[0]);
            perfection.Credential_From.AddCredential_FromRow("NORTH DEPOT", employeeSettings.PerfectionCOL_CODE, employeeSettings.PerfectionCOL_PASSWORD, perfection.From[0]);

            perfection.To.AddToRow(perfection.Header[0]);
            perfection.Credential_To.AddCredential_ToRow("NORTH DEPOT", "PERFECTION", string.Empty, perfection.To[0]);

            perfection.Sender.AddSenderRow(perfection.Header[0], System.Reflection.Assembly.GetEntryAssembly().FullName);
            perfection.Credential_Sender.AddCredential_SenderRow("SENDER_DOMAIN", "SENDER_IDENTITY_" + lowerPerfectionCustomerType, "SENDER_SHARED_SECRET_" + lowerPerfectionCustomerType, perfection.Sender[0]);

            perfection.Request.AddRequestRow("production", perfection.cXML[0]);
            perfection.OrderRequest.AddOrderRequestRow(perfection.Request[0]);
            perfection.OrderRequestHeader.AddOrderRequestHeaderRow(uiPurchaseOrderNumber.TextValue, now, txtMessage.Text, perfection.OrderRequest[0]);
            perfection.Total.AddTotalRow(perfection.OrderRequestHeader[0]);
            perfection.Money_Total.AddMoney_TotalRow("USD", perfection.Total[0]);
            perfection.Shipping.AddShippingRow(perfection.OrderRequestHeader[0], string.Empty);
            perfection.Money_Shipping.AddMoney_ShippingRow("USD", perfection.Shipping[0]);

            perfection.ShipTo.AddShipToRow(perfection.OrderRequestHeader[0]);
            // The ship-to name takes the form "Company (City)", keyed by the employee's COL code.
            perfection.Address_ShipTo.AddAddress_ShipToRow(employeeSettings.PerfectionCOL_CODE, string.Format("{0} ({1})", Session.LoginCompany.fCompanyName, Session.LoginCompany.fkContactInformation.fCity), perfection.ShipTo[0]);
            // Address1 and Address2 are joined with CRLF and then trimmed, so an empty Address2
            // leaves no trailing line break.
            perfection.PostalAddress_ShipTo.AddPostalAddress_ShipToRow(perfection.Address_ShipTo[0], string.Format("{0}\r\n{1}", Session.LoginCompany.fkContactInformation.fAddress1, Session.LoginCompany.fkContactInformation.fAddress2).Trim(), Session.LoginCompany.fkContactInformation.fCity, Session.LoginCompany.fkContactInformation.fState, Session.LoginCompany.fkContactInformation.fPostalCode, Session.LoginCompany.fkContactInformation.fCountry);

            perfection.BillTo.AddBillToRow(perfection.OrderRequestHeader[0]);
            // The company's first bill-to record supplies the bill-to name; without one, the
            // company name is used instead.
            tblBillTo BillTo = tblBillTo.SelectFirst(null, Session.LoginCompany.CompanyId);
            if (BillTo != null)
            {
                perfection.Address_BillTo.AddAddress_BillToRow(employeeSettings.PerfectionCOL_CODE, BillTo.fBillToName, perfection.BillTo[0]);
            }
            else
            {
                perfection.Address_BillTo.AddAddress_BillToRow(employeeSettings.PerfectionCOL_CODE, Session.LoginCompany.fCompanyName, perfection.BillTo[0]);
            }

            perfection.Contact.AddContactRow(string.Format("{0} {1}", Session.LoginEmployee.fkContactInformation.fContactFirstName, Session.LoginEmployee.fkContactInformation.fContactLastName), perfection.OrderRequestHeader[0]);
            perfection.TelephoneNumber.AddTelephoneNumberRow(employeeSettings.PerfectionPhone, perfection.Contact[0]);

            // One web order id names the WebOrderNumber extrinsic, the saved submission and
            // response files, and the value shown in ucEDIWebOrderId after an accepted reply.
            string WebOrderId = InventorySettings.NextGlobalWebOrderId;
            perfection.Extrinsic.AddExtrinsicRow("WebOrderNumber", WebOrderId, perfection.OrderRequestHeader[0]);

            // Each line item becomes an ItemOut row whose quantity is cast to int, so any
            // fractional part is dropped, and whose ItemID reads "PartNumber PurchaseUOM".
            foreach (dsPurchaseOrders.PurchaseOrderLineItemsRow row in dt)
            {
                PerfectionInterface.GEN.Perfection.ItemOutRow itemRow = perfection.ItemOut.AddItemOutRow((int)row.fQuantityOrdered, perfection.OrderRequest[0]);
                perfection.ItemID.AddItemIDRow(itemRow, string.Format("{0} {1}", row.fPartNumber, row.fxPurchaseUOM));
            }
            perfection.AcceptChanges();
            perfection.EnforceConstraints = false;
            string OriginalXML = perfection.GetXml();

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(OriginalXML);

            System.Xml.XmlDocument NewDoc = new System.Xml.XmlDocument();
            // GetXml wraps the tables in a root element named after the DataSet; loading only the
            // inner XML of that root makes cXML the document root, which the XPath below relies
            // on.
            NewDoc.LoadXml(doc.ChildNodes[0].InnerXml);

            System.Xml.XmlNode OrderRequestNode
                    = NewDoc.SelectSingleNode("cXML/Request/OrderRequest");

            // Every ItemOut child is detached and appended again, keeping its relative order. This
            // moves the items after OrderRequestHeader, matching the cXML layout where the header
            // comes first.
            List<System.Xml.XmlNode> ItemsOut = new List<System.Xml.XmlNode>();
            foreach (System.Xml.XmlNode node in OrderRequestNode.ChildNodes)
            {
                if (string.Compare(node.Name, "ItemOut", true) == 0)
                {
                    ItemsOut.Add(node);
                }
            }
            foreach (System.Xml.XmlNode removeNode in ItemsOut)
            {
                OrderRequestNode.RemoveChild(removeNode);
            }
            foreach (System.Xml.XmlNode addNode in ItemsOut)
            {
                OrderRequestNode.AppendChild(addNode);
            }

            System.Text.StringBuilder xml = new System.Text.StringBuilder();
            // The reloaded document has no XML declaration, so one is written into the
            // StringBuilder first, and the XmlTextWriter then appends to that same builder through
            // the StringWriter.
            xml.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            using (System.IO.StringWriter sw = new System.IO.StringWriter(xml))
            {
                using (System.Xml.XmlTextWriter tx = new System.Xml.XmlTextWriter(sw))
                {
                    NewDoc.WriteTo(tx);
                }
            }
            // Tables that stand for same-named cXML elements carry suffixes such as _From or
            // _Total; these replacements turn them back into plain Credential, Money, Address and
            // PostalAddress. Replacing "Address_ShipTo" already turns "PostalAddress_ShipTo" into
            // "PostalAddress".
            xml = xml.Replace("Credential_From", "Credential");
            xml = xml.Replace("Credential_Sender", "Credential");
            xml = xml.Replace("Credential_To", "Credential");
            xml = xml.Replace("Money_Total", "Money");
            xml = xml.Replace("Address_BillTo", "Address");
            xml = xml.Replace("Money_Shipping", "Money");
            xml = xml.Replace("Address_ShipTo", "Address");
            xml = xml.Replace("PostalAddress_ShipTo", "PostalAddress");

            string PerfectionWebAddress = string.Empty;

            // When TestPerfection.txt exists in the working folder, the outgoing XML is written to
            // PODetails.xml and opened with its associated program.
            if (System.IO.File.Exists("TestPerfection.txt"))
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter("PODetails.xml"))
                {
                    sw.Write(xml.ToString());
                }
                System.Diagnostics.Process.Start("PODetails.xml");
            }

            // The post address is the first line, trimmed, of PerfectionWebAddress_<type>.txt, or
            // of AllowPerfection_Yes.txt when that file is absent; "cdt" reads
            // PerfectionWebAddress_cdt.txt.
            string PerfectionSettingsFile = string.Format("PerfectionWebAddress_{0}.txt", lowerPerfectionCustomerType);
            if (!System.IO.File.Exists(PerfectionSettingsFile))
            {
                PerfectionSettingsFile = "AllowPerfection_Yes.txt";
            }
            using (System.IO.StreamReader sw = new System.IO.StreamReader(PerfectionSettingsFile))
            {
                PerfectionWebAddress = sw.ReadLine().Trim();
            }
            // A copy of the request is written to the EDI submission folder before posting, so the
            // file exists even when the post fails.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(string.Format(@"{0}\{1}.xml", ConfigurationSettings.FilesAndFolders.EDISubmissionFolder, WebOrderId)))
            {
                sw.Write(xml.ToString());
            }

            try
            {
                // The XML is posted as UTF-8 bytes, and ContentLength is set from the byte count
                // before the request stream is opened and written.
                System.Net.HttpWebRequest RequestFromService = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(PerfectionWebAddress);
                RequestFromService.Method = "POST";

                byte[] byte1 = System.Text.Encoding.UTF8.GetBytes(xml.ToString());

                RequestFromService.ContentLength = byte1.Length;
                RequestFromService.ContentType = "application/x-www-form-urlencoded";

                System.IO.Stream requestStreams = RequestFromService.GetRequestStream();
                requestStreams.Write(byte1, 0, byte1.Length);
                requestStreams.Close();

                // The reply body is kept in the PerfectionResponse member, which is read after the
                // try; any exception from the post or the read shows a warning and reports
                // failure.
                System.Net.WebResponse myWebResponse = RequestFromService.GetResponse();
                System.IO.Stream responseStream = myWebResponse.GetResponseStream();
                using (System.IO.StreamReader responseStreamReader = new System.IO.StreamReader(responseStream))
                {
                    PerfectionResponse = responseStreamReader.ReadToEnd();
                    if (System.IO.File.Exists("TestPerfection.txt"))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter("PerfectResponse.txt"))
                        {
                            sw.Write(PerfectionResponse);
                        }
                        System.Diagnostics.Process.Start("PerfectResponse.txt");
                    }
                }
                responseStream.Close();
            }
            catch (System.Exception ex)
            {
                ShowMessage_OK_Warning("Error", ex.Message);
                return false;
            }
            if (!string.IsNullOrEmpty(PerfectionResponse))
            {
                // A bare ampersand would make LoadXml in ShowPerfectionResponse throw, so
                // ampersands are escaped, but only when no "&amp" appears anywhere; a response
                // holding both forms is left as is.
                if (PerfectionResponse.IndexOf("&") >= 0 && PerfectionResponse.IndexOf("&amp") < 0)
                {
                    PerfectionResponse = PerfectionResponse.Replace("&", "&amp;");
                }
                // The reply, after any ampersand escaping, is saved in the EDI response folder
                // under the web order id. The view status button is shown whether or not the reply
                // is accepted.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(string.Format(@"{0}\{1}.xml", ConfigurationSettings.FilesAndFolders.EDIResponseFolder, WebOrderId)))
                {
                    sw.Write(PerfectionResponse);
                }
                tsbViewEDIStatus.Visible = true;
                // Only an accepted reply stores the payload id and web order id on the form, so
                // their presence marks a successful submission.
                if (ShowPerfectionResponse(PerfectionResponse))
                {
                    ucEDIPayLoadID.TextValue = payloadID;
                    ucEDIWebOrderId.TextValue = WebOrderId;

                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// This routine displays messages about success or errors.
        /// </summary>
        /// <param name="xml">String to search for in cXML</param>
        /// <returns>True if the submission was accepted.  False if there was a problem.</returns>
        bool ShowPerfectionResponse(string xml)
        {
            // With XmlResolver set to null, external resources named by the reply are not fetched
            // during LoadXml.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;

            doc.LoadXml(xml);

            System.Xml.XmlNode StatusNode = doc.SelectSingleNode("/cXML/Response/Status");
            System.Xml.XmlNode StatusCodeNode = doc.SelectSingleNode("/cXML/Response/Status/@code");
            System.Xml.XmlNode OrderIDNode = doc.SelectSingleNode("/cXML/Response/OrderID");

            // The Message text of each child of OrderErrors is collected; children without a
            // Message element are skipped.
            List<string> ErrorMessages = new List<string>();
            System.Xml.XmlNode OrderErrorsNode = doc.SelectSingleNode("/cXML/Response/OrderErrors");
            if (OrderErrorsNode != null)
            {
                foreach (System.Xml.XmlNode errorNode in OrderErrorsNode.ChildNodes)
                {
                    System.Xml.XmlNode messageNode = errorNode.SelectSingleNode("Message");
                    if (messageNode != null)
                    {
                        string message = messageNode.InnerText.Trim();
                        ErrorMessages.Add(message);
                    }
                }
            }

            // Success requires a status code attribute of "200" after trimming. Any other code, or
            // no code, returns false and shows nothing, whether or not errors were collected.
            if (StatusCodeNode != null && string.Compare(StatusCodeNode.Value.Trim(), "200", true) == 0)
            {
                if (OrderIDNode != null)
                {
                    // The order id from the reply goes into ucEDIOrderId, which SendEmail later
                    // prefers for the email subject and attachment name.
                    ucEDIOrderId.TextValue = OrderIDNode.InnerText.Trim();
                }
                ShowMessageBox(Translation.Translator.Trx("Purchase Order Submitted"), Translation.Translator.Trx("Below is the response to your purchase order."), StatusNode.InnerText.Trim(), DialogResult.OK, DialogResult.None, DialogResult.None);

                // Up to three errors get their own message box, and a count box follows when there
                // are more. With 5 errors, three boxes appear and then "There were 5 errors".
                // Errors never turn a 200 status into a false result.
                for (int i = 0; i < 3; i++)
                {
                    if (ErrorMessages.Count > i)
                    {
                        ShowMessageBox(Translation.Translator.Trx("Purchase Order Error"), Translation.Translator.Trx("The error message is below."), ErrorMessages[i], DialogResult.OK, DialogResult.None, DialogResult.None);
                    }
                }
                if (ErrorMessages.Count > 3)
                {
                    ShowMessageBox(Translation.Translator.Trx("Purchase Order Error"), Translation.Translator.Trx("There are too many errors to list."), string.Format(Translation.Translator.Trx("There were {0} errors in this submisstion"), ErrorMessages.Count), DialogResult.OK, DialogResult.None, DialogResult.None);
                }
                return true;
            }
            return false;
        }

        void tsbPrint_Click(object sender, EventArgs e)
        {
            // Focus moves first so the control losing it finishes its edit and validation before
            // DataGridDataIsBad is read; every toolbar handler here starts this way.
            txtMessage.Focus();

            if (DataGridDataIsBad)
            {
                // DialogResult None keeps the form open when the button carries a dialog result.
                DialogResult = DialogResult.None;
                return;
            }

            Print();
        }

        void tsbSubmit_Click(object sender, EventArgs e)
        {
            txtMessage.Focus();

            //check quantity in line items
            List<string> ProblemItems = new List<string>();
            string QuantityMessage = Translation.Translator.Trx("Please Correct Quantity Ordered For The Following:\r\n");

            // Deleted rows are skipped because their current values cannot be read. Any row
            // ordered at zero or below adds its part number to the warning, and the bad-data flag
            // is set.
            foreach (dsPurchaseOrders.PurchaseOrderLineItemsRow row in dt.Where((r) => { return r.RowState != System.Data.DataRowState.Deleted; }))
            {
                if (row.fQuantityOrdered <= 0)
                {
                    ProblemItems.Add(row.fPartNumber);
                }
            }
            if (ProblemItems.Count > 0)
            {
                foreach (string part in ProblemItems)
                {
                    QuantityMessage += part + "\r\n";
                }
                this.ShowMessage_OK_Warning(Translation.Translator.Trx("Incorrect Quantity Ordered"), QuantityMessage);
                DataGridDataIsBad = true;
            }
            if (DataGridDataIsBad)
            {
                DialogResult = DialogResult.None;
                return;
            }

            // An order that was never saved has id 0, so it is saved first. The record and its
            // line items are then reloaded so the steps below work with the stored id.
            if (EditItem.PurchaseOrderId == 0)
            {
                if (Save())
                {
                    EditItem = SearchPurchaseOrders.SelectFirst(EditItem.PurchaseOrderId);
                    Data.PurchaseOrder PO = new Data.PurchaseOrder(EditItem.PurchaseOrderId, uiPOStatus.Text);
                    dt = PO.PurchaseOrderItems();
                }
            }

            frmEnterPurchaseOrderNumber frm = new frmEnterPurchaseOrderNumber();

            string PreviousStatus = uiPOStatus.Text;
            
            bool sendEmail = false;
            string purchaseOrderMethod = string.Empty;

            // The vendor's company-specific settings give the default method. When the company has
            // no entry for the vendor, the method stays empty and no email is flagged.
            tblCompanySelectedVendors zSelectedVendor = tblCompanySelectedVendors.SelectFirst(null, null, Session.LoginCompany.CompanyId, Vendor.VendorId);
            if (zSelectedVendor != null)
            {
                CompanyVendorSettings vendorSettings = new CompanyVendorSettings(zSelectedVendor);

                frmSubmitPurchaseOrder Submission = new frmSubmitPurchaseOrder();
                Submission.PurchaseOrderMethod = vendorSettings.PurchaseOrderMethod;

                // On auto-submit the dialog is skipped. The vendor's method and a follow-up email
                // are used only when the configured vendor management system is not Perfection. In
                // the interactive path, cancelling the dialog leaves before any order number is
                // taken.
                if ((e is boolEventArgs) && ((boolEventArgs)e).AutoSubmit)
                {
                    if (ConfigurationSettings.Configuration.VendorManagementSystem != ConfigurationSettings.Configuration.eVendorManagementSystem.Perfection)
                    {
                        purchaseOrderMethod = vendorSettings.PurchaseOrderMethod;
                        sendEmail = true;
                    }
                }
                else if (Submission.ShowDialog(this) == DialogResult.OK)
                {
                    purchaseOrderMethod = Submission.PurchaseOrderMethod;
                    if (string.Compare(vendorSettings.EmailOnEPOSubmit, "Yes", true) == 0)
                    {
                        sendEmail = true;
                    }
                }
                else
                    return;
            }

            // On auto-submit the next company order number is taken and marked as generated, so it
            // can be returned if a later step fails. Otherwise the user enters the number, and
            // cancelling aborts.
            if ((e is boolEventArgs) && ((boolEventArgs)e).AutoSubmit)
            {
                CompanySettings companySettings = new CompanySettings(Session.LoginCompany);
                frm.PurchaseOrderNumber = companySettings.GetNextPurchaseOrderNumber();
                frm.PurchaseOrderNumberWasGenerated = true;
            }
            else
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            uiPurchaseOrderNumber.TextValue = frm.PurchaseOrderNumber;
            EditItem.fPurchaseOrderNumber = frm.PurchaseOrderNumber;

            switch (GlobalStrings.GetPurchaseOrderMethod(purchaseOrderMethod))
            {
                case GlobalStrings.ePurchaseOrderMethod.Email:
                    // A failed email hands a generated number back by setting it as the company's
                    // next number, clears both number fields and leaves the status unchanged. The
                    // Perfection and final Save failures undo the same way.
                    if (!this.SendEmail())
                    {
                        if (frm.PurchaseOrderNumberWasGenerated)
                        {
                            CompanySettings companySettings = new CompanySettings(Session.LoginCompany);
                            companySettings.SetNextPurchaseOrderNumber(EditItem.fPurchaseOrderNumber);
                        }
                        uiPurchaseOrderNumber.TextValue = string.Empty;
                        EditItem.fPurchaseOrderNumber = string.Empty;
                        return;
                    }
                    break;

                case GlobalStrings.ePurchaseOrderMethod.Print:
                    // Printing reports no failure, so this path always goes on to mark the order
                    // submitted.
                    Print();
                    break;

                case GlobalStrings.ePurchaseOrderMethod.SubmitToPerfection:
                    if (!SubmitToPerfection())
                    {
                        if (frm.PurchaseOrderNumberWasGenerated)
                        {
                            CompanySettings companySettings = new CompanySettings(Session.LoginCompany);
                            companySettings.SetNextPurchaseOrderNumber(EditItem.fPurchaseOrderNumber);
                        }
                        uiPurchaseOrderNumber.TextValue = string.Empty;
                        EditItem.fPurchaseOrderNumber = string.Empty;
                        return;
                    }
                    // Only an accepted Perfection submission marks the order as EPO. The follow-up
                    // email's result is ignored, so an email failure does not undo the submission.
                    EditItem.fEDIMethod = "EPO";
                    if (sendEmail)
                    {
                        this.SendEmail();
                    }
                    break;
            }

            // The status is set to submitted only for this save. If the save fails, the previous
            // status and number are restored and the menu buttons are refreshed.
            uiPOStatus.Text = GlobalStrings.PurchaseOrderStatus_Submitted;
            if (Save())
            {
                Close();
                return;
            }
            else
            {
                if (frm.PurchaseOrderNumberWasGenerated)
                {
                    CompanySettings companySettings = new CompanySettings(Session.LoginCompany);
                    companySettings.SetNextPurchaseOrderNumber(EditItem.fPurchaseOrderNumber);
                }
                uiPurchaseOrderNumber.TextValue = string.Empty;
                EditItem.fPurchaseOrderNumber = string.Empty;
                uiPOStatus.Text = PreviousStatus;
                this.UpdateMenuButtons();
            }
        }

        void tsbReceive_Click(object sender, EventArgs e)
        {
            txtMessage.Focus();

            // After receiving, the menu buttons and the received-quantity colouring are refreshed
            // to match.
            ReceiveAll();
            UpdateMenuButtons();
            UpdateQuantityReceivedBackgroundColor();
        }

        void tsbReceiveBackOrder_Click(object sender, EventArgs e)
        {
            txtMessage.Focus();

            // When an invoice is confirmed, every non-deleted row is marked as having received its
            // full back-ordered quantity.
            if (ReceiveBackOrder())
            {
                foreach (dsPurchaseOrders.PurchaseOrderLineItemsRow row in dt.Where((r) => { return r.RowState != System.Data.DataRowState.Deleted; }))
                {
                    row.fQuantityBackOrderReceived = row.fQuantityBackOrdered;
                }
            }
            UpdateQuantityReceivedBackgroundColor();
        }

        bool ReceiveBackOrder()
        {
            frmEnterInvoiceNumber frm = new frmEnterInvoiceNumber();

            //show default invoice number for each vendor
            CompanyVendorSettings vendorSettings = null;
            // The invoice box is pre-filled with the vendor's stored next invoice number when the
            // company has settings for this vendor.
            tblCompanySelectedVendors zSelectedVendor = tblCompanySelectedVendors.SelectFirst(null, null, Session.LoginCompany.CompanyId, Vendor.VendorId);
            if (zSelectedVendor != null)
            {
                vendorSettings = new CompanyVendorSettings(zSelectedVendor);
                if (vendorSettings != null)
                {
                    frm.uiInvoiceNumber.TextValue = vendorSettings.NextInvoiceNumber;
                }
            }

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                InvoiceNumber = frm.uiInvoiceNumber.TextValue;

                //Automatic step
                long leadingNumbersOfInvoiceNumber = 0;
                // The next invoice number advances only when the whole trimmed entry parses as a
                // long. " 0099 " gives 99 and stores "100", dropping leading zeros, while "INV-7"
                // leaves the stored value unchanged.
                if (long.TryParse(InvoiceNumber.Trim(), out leadingNumbersOfInvoiceNumber))
                {
                    leadingNumbersOfInvoiceNumber++;
                    if (vendorSettings != null)
                    {
                        vendorSettings.NextInvoiceNumber = leadingNumbersOfInvoiceNumber.ToString();
                    }
                }
                //Automatic step

                uiInvoiceNumber.Visible = true;
                uiInvoiceNumber.TextValue = InvoiceNumber;
                // The status and menu are updated here, but nothing is saved.
                uiPOStatus.Text = GlobalStrings.PurchaseOrderStatus_BackOrderReceived;
                this.UpdateMenuButtons();

                return true;
            }
            return false;
        }

        void tsbCancelPurchaseOrder_Click(object sender, EventArgs e)
        {
            txtMessage.Focus();

            if (this.ShowMessageBox(Translation.Translator.Trx("Cancel Purchase Order"), Translation.Translator.Trx("Click Yes to cancel this purchase order."), Translation.Translator.Trx("Are you sure you want to cancel this purchase order?"), DialogResult.Yes, DialogResult.No, DialogResult.None) == DialogResult.Yes)
            {
                if (EditItem.PurchaseOrderId != 0)
                {
                    // A draft that is already stored is deleted outright instead of being kept as
                    // cancelled. The status comparison is case-sensitive.
                    if (EditItem.PurchaseOrderId != 0 && string.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Draft) == 0)
                    {
                        tblPurchaseOrder.Delete(EditItem.PurchaseOrderId);
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }

                    // Orders past draft are kept and saved as cancelled. If the save fails,
                    // DialogResult None keeps the form open with the cancelled status still shown.
                    uiPOStatus.Text = GlobalStrings.PurchaseOrderStatus_Cancelled;
                    if (Save())
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                        return;
                    }
                    else
                    {
                        DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                }
                else
                {
                    // Marks every row unchanged so the table reports no pending edits as the
                    // unsaved order is closed.
                    this.dt.AcceptChanges();//reset the datagrid
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
        }

        bool SendEmail()
        {
            try
            {
                // DoEvents lets the wait cursor paint before the slow rendering and sending. The
                // finally block clears the cursor on every exit, including both early returns.
                this.UseWaitCursor = true;
                Application.DoEvents();

                CompanyVendorSettings settings = new CompanyVendorSettings(tblCompanySelectedVendors.SelectFirst(null, null, Session.LoginCompany.CompanyId, Vendor.VendorId));

                // The whole EmailOrFax value must contain an "@" before anything is rendered; a
                // value with no email, such as a fax number alone, fails here.
                if (string.IsNullOrEmpty(settings.EmailOrFax) || settings.EmailOrFax.IndexOf("@") < 0)
                {
                    this.ShowMessageBox(Translation.Translator.Trx("Email Failed"), Translation.Translator.Trx("The proper email information for this vendor is not complete in Settings & Preferences."), Translation.Translator.Trx("Purchase Email Address is not setup." + "  Edit your Vendor to setup the email address."));
                    return false;
                }

                Microsoft.Reporting.WinForms.LocalReport local = new Microsoft.Reporting.WinForms.LocalReport();

                BuildPurchaseOrderReport(local);

                tblVendor zVendor = tblVendor.SelectOne(this.EditItem.fkVendorId);

                tblContactInformation zContactInformation = tblContactInformation.SelectOne(Session.LoginCompany.fkContactInformationId);

                string[] EmailAddresses = settings.EmailOrFax.Split(',');
                for (int i = 0; i < EmailAddresses.Length; i++)
                {
                    // The report is rendered to PDF again for each entry, including entries that
                    // are skipped, and each message attaches its own read-only stream.
                    using (System.IO.MemoryStream memString = new System.IO.MemoryStream(local.Render("PDF"), false))
                    {
                        string second = EmailAddresses[i].Trim();
                        if (second.Length > 0 && second.IndexOf("@") > 0)
                        {
                            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(Properties.Settings.Default.SmtpHostName, Properties.Settings.Default.SmtpPortNumber);
                            smtp.Credentials = new System.Net.NetworkCredential("SMTP_USER", "SMTP_PASSWORD", "SMTP_DOMAIN");

                            System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage(
                                    new System.Net.Mail.MailAddress("noreply@mail.example", Session.LoginCompany.fCompanyName),
                                    new System.Net.Mail.MailAddress(second, Vendor.fVendorName));
                            msg.ReplyToList.Add(new System.Net.Mail.MailAddress("noreply@mail.example", "Support"));
                            // Mono's SmtpClient fails on a null body when the message has attachments.
                            msg.Body = string.Empty;

                            // The reply's order id is preferred for the subject and file name.
                            // When it is empty, the order number entered at submission is used.
                            if (this.ucEDIOrderId.TextValue.Trim().Length > 0)
                            {
                                msg.Subject = string.Format(Translation.Translator.Trx("Account # {0} - Purchase Order {1} - {2}"), settings.AccountNumber, this.ucEDIOrderId.TextValue.Trim(), Session.LoginCompany.fCompanyName);
                                msg.Attachments.Add(new System.Net.Mail.Attachment(memString, string.Format("Purchase Order {0}.pdf", this.ucEDIOrderId.TextValue.Trim())));
                            }
                            else
                            {
                                msg.Subject = string.Format(Translation.Translator.Trx("Account # {0} - Purchase Order {1} - {2}"), settings.AccountNumber, this.uiPurchaseOrderNumber.TextValue, Session.LoginCompany.fCompanyName);
                                msg.Attachments.Add(new System.Net.Mail.Attachment(memString, string.Format("Purchase Order {0}.pdf", this.uiPurchaseOrderNumber.TextValue)));
                            }

                            // The company's own email, when one is on file, is added as a second
                            // reply-to address.
                            if (zContactInformation != null && !string.IsNullOrEmpty(zContactInformation.fEmailAddress))
                            {
                                msg.ReplyToList.Add(new System.Net.Mail.MailAddress(zContactInformation.fEmailAddress, Session.LoginCompany.fCompanyName));
                            }

                            // Any send failure falls to the catch and returns false. Addresses
                            // earlier in the list have already been sent, and later ones are not
                            // tried.
                            smtp.Send(msg);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.ShowMessageBox(Translation.Translator.Trx("Email Failed"), Translation.Translator.Trx("An unexpected error has occurred while trying to send email."), ex.Message);
                return false;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        bool SendFax()
        {
            // Faxing goes through the print viewer and always reports success.
            Print();
            return true;
        }
    }
}

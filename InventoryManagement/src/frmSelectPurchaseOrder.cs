/*
 * Shows a dialog that lists purchase orders, filtered by a status choice and a vendor choice, and
 * tells the caller what to do through SelectedPurchaseOrderId once DialogResult is OK. The
 * constructor fills both drop-downs, binds the grid to the private table dt and loads it. LoadGrid
 * then rebuilds dt from CompanyData.SearchPurchaseOrders whenever either drop-down changes. OnLoad
 * hides columns according to configuration and the logged-in employee's cost rights. Clicking a
 * tracking link sends a shipper URL to a hub over TCP, and the Created By column is built during
 * formatting and sorted by contact last name through the table's default view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static InventoryData.Manager;
using System.Net.Sockets;
using ApplicationIntegration.PurchaseOrders;
using CommunicatorClient;

namespace InventoryManagement
{
    public partial class frmSelectPurchaseOrder : frmBase
    {
        /// <summary>
        /// Positions of the "All" and "Closed" entries in uiPOStatus. InitializeData sets each from
        /// Items.Count right after adding its entry, and LoadGrid compares the selected index
        /// against them. Both stay -1 until then.
        /// </summary>
        int AllPurchaseOrdersIndex = -1;
        int ClosedPurchaseOrdersIndex = -1;
        /// <summary>
        /// Backing table for the grid. LoadGrid empties and refills this same instance, so the
        /// DataSource binding made once in InitializeData stays valid.
        /// </summary>
        dsPurchaseOrders.PurchaseOrdersDataTable dt = new dsPurchaseOrders.PurchaseOrdersDataTable();

        /// <summary>
        /// Read by the caller after OK: the chosen row's PurchaseOrderId, 0 from btnNew or -1 from
        /// btnGenerate.
        /// </summary>
        public int SelectedPurchaseOrderId = 0;
        public int SelectedVendor;

        public frmSelectPurchaseOrder()
        {
            InitializeComponent();
            // Data is loaded only when DesignMode is false.
            if (!DesignMode)
            {
                InitializeData();
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (ConfigurationSettings.UserInterface.InventoryManagement.UseTrackingNumberForPurchaseOrders)
            {
                this.colTrackingNumber.Visible = true;
                this.colShippedBy.Visible = true;
            }
            else
            {
                this.colTrackingNumber.Visible = false;
                this.colShippedBy.Visible = false;
                // The designer gives the tracking column Fill mode. When that column is hidden,
                // the cancelled column takes the remaining width instead.
                this.colTotalCancelled.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // The path is relative, so the file is looked for in the process's current working
            // directory.
            if (File.Exists("AllowPerfection_Yes.txt"))
            {
                this.colOrderId.Visible = true;
            }
            var engineerSettings = new EmployeeSettings(Session.LoginEmployee);
            // Hides all four money columns unless the employee's settings allow viewing costs on
            // purchase orders.
            if (!engineerSettings.CanViewCostsOnPurchaseOrders)
            {
                this.colTotal.Visible = false;
                this.colTotalBackOrdered.Visible = false;
                this.colTotalCancelled.Visible = false;
                this.colTotalReceived.Visible = false;
            }
        }
        private void InitializeData()
        {
            // The order of the entries matters. LoadGrid hard-codes index 0 as the open list,
            // while the closed and all positions are recorded as they are added.
            this.uiPOStatus.Items.Add(new DRANEBEX.TranslationItemValue(@"Open Purchase Orders"));
            this.uiPOStatus.Items.Add(new DRANEBEX.TranslationItemValue(@"Closed Purchase Orders"));
            ClosedPurchaseOrdersIndex = uiPOStatus.Items.Count - 1;
            this.uiPOStatus.Items.Add(new DRANEBEX.TranslationItemValue(@"All Purchase Orders"));
            AllPurchaseOrdersIndex = uiPOStatus.Items.Count - 1;

            if (this.uiPOStatus.Items.Count > 0)
            {
                this.uiPOStatus.SelectedIndex = 0;
            }
            // Get Vendors

            this.uiVendor.Items.Add(new DRANEBEX.TranslationItemValue(@"All Vendors"));

            // Index 0 is "All Vendors" and is followed by plain vendor names. LoadGrid treats any
            // index above 0 as a name filter against po.fVendorName.
            foreach (tblVendor vendor in CompanyData.ListOfSelectedVendors())
            {
                this.uiVendor.Items.Add(vendor.fVendorName);
            }
            this.uiVendor.SelectedIndex = 0;
            // With automatic columns off, only the designer columns appear, and they bind through
            // their DataPropertyName.
            this.dgvPOList.AutoGenerateColumns = false;
            this.dgvPOList.DataSource = dt;

            LoadGrid();
        }

        private void LoadGrid()
        {
            // The table is emptied before the early return, so having no status selected shows an
            // empty grid.
            dt.Rows.Clear();
            dt.AcceptChanges();
            if (uiPOStatus.SelectedIndex < 0)
            {
                return;
            }

            // An empty array means no status filter. For example, selecting the closed entry at
            // index 1 sends Cancelled and Received.
            List<string> statusFilter = new List<string>();
            if (uiPOStatus.SelectedIndex == 0)
            {
                statusFilter.Add(GlobalStrings.PurchaseOrderStatus_Draft);
                statusFilter.Add(GlobalStrings.PurchaseOrderStatus_Submitted);
                statusFilter.Add(GlobalStrings.PurchaseOrderStatus_Confirmed);
                statusFilter.Add(GlobalStrings.PurchaseOrderStatus_Backordered);
            }
            else if (uiPOStatus.SelectedIndex == ClosedPurchaseOrdersIndex)
            {
                statusFilter.Add(GlobalStrings.PurchaseOrderStatus_Cancelled);
                statusFilter.Add(GlobalStrings.PurchaseOrderStatus_Received);
            }
            else if (uiPOStatus.SelectedIndex == AllPurchaseOrdersIndex)
            {
                // No filter
                statusFilter.Clear();
            }
            else if (uiPOStatus.SelectedIndex > 0 && uiPOStatus.SelectedIndex != AllPurchaseOrdersIndex)
            {
                // This branch sends the drop-down's shown text as the single status, for an index
                // that matches neither recorded position.
                statusFilter.Add(uiPOStatus.TextValue);
            }

            // One timestamp fills the three date arguments of AddPurchaseOrdersRow. The created
            // date is replaced below, and the closed and last-receipt dates are replaced or
            // nulled.
            DateTime now = DateTime.Now;
            foreach (InventoryData.Manager.SearchPurchaseOrders po in CompanyData.SearchPurchaseOrders(statusFilter.ToArray()))
            {
                // The vendor filter runs here, after the search, as an exact, case-sensitive
                // string comparison.
                if (uiVendor.SelectedIndex > 0 && string.Compare(po.fVendorName, uiVendor.SelectedItem) != 0)
                {
                    continue;
                }
                string invoiceNumber = string.Empty;
                // Fetches the first receipt for this order, matched on the second argument, to
                // take its invoice number. This runs one query per listed order. With no receipt,
                // the invoice stays empty.
                var receipt = tblPurchaseOrderReceipt.SelectFirst(
                null,
                po.PurchaseOrderId,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null
                );
                if (receipt != null)
                {
                    invoiceNumber = receipt.fInvoiceNumber;
                }
                // The arguments must follow the typed table's column order.
                dsPurchaseOrders.PurchaseOrdersRow row = dt.AddPurchaseOrdersRow(po.PurchaseOrderId, po.fkCompanyId, po.fkVendorId, po.fkEmployeeId, po.fkPurchaseOrderStatusId, po.fPurchaseOrderNumber, now, now, now
                , po.fPurchaseOrderStatusDescription, po.fVendorName, po.fContactFirstName, po.fContactLastName, po.fMessage, po.fTotalCost, po.fTaxRate, po.fTotalTaxes, po.fGrandTotal, po.fEDIMethod, po.fEDIParameter
                , po.fTotalReceived, po.fTotalBackOrdered, po.fTotalCancelled, po.fEDIPayloadID, po.fEDIOrderID, po.fEDIMessage, po.fEDIWebOrderId, po.fShipper, po.fShipperTrackingNumber
                , invoiceNumber);

                // Dates arrive as tick counts, hence new DateTime(long). Absent optional dates are
                // stored as DBNull.
                if (!po.fDateClosed.HasValue)
                {
                    row.SetfDateClosedNull();
                }
                else
                {
                    row.fDateClosed = new DateTime(po.fDateClosed.Value);
                }
                if (!po.fDateLastReceipt.HasValue)
                {
                    row.SetfDateLastReceiptNull();
                }
                else
                {
                    row.fDateLastReceipt = new DateTime(po.fDateLastReceipt.Value);
                }
                row.fDateCreated = new DateTime(po.fDateCreated);
                // Committing each row leaves the table with no pending changes.
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// A value of 0 asks the caller for a new manual order.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.SelectedPurchaseOrderId = 0;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// A value of -1 asks the caller for an automatically generated order.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            SelectedPurchaseOrderId = -1;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenPurchaseOrder();
        }

        private void uiPOStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void uiVendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void dgvPOList_DoubleClick(object sender, EventArgs e)
        {
            OpenPurchaseOrder();
        }
        /// <summary>
        /// MultiSelect is off, so at most one row is selected. btnOpen has DialogResult OK in the
        /// designer, so with no selection, setting None keeps the dialog open instead of closing it
        /// with a stale id.
        /// </summary>
        private void OpenPurchaseOrder()
        {
            dsPurchaseOrders.PurchaseOrdersRow purchaseOrder = null;
            if (this.dgvPOList.SelectedRows.Count > 0)
            {
                purchaseOrder = ((DataRowView)dgvPOList.SelectedRows[0].DataBoundItem).Row as dsPurchaseOrders.PurchaseOrdersRow;

                this.SelectedPurchaseOrderId = purchaseOrder.PurchaseOrderId;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void dgvPOList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row. Only the tracking link column reacts to clicks.
            if (e.RowIndex >= 0 && e.ColumnIndex == colTrackingNumber.Index)
            {
                var theRow = ((DataRowView)dgvPOList.Rows[e.RowIndex].DataBoundItem).Row as dsPurchaseOrders.PurchaseOrdersRow;
                // Both the shipper and the tracking number must be present to build a URL.
                if (!(theRow.IsfShipperNull() || theRow.IsfShipperTrackingNumberNull()))
                {
                    // the shipper and tracking are not null, so pass things to the shipper tracking
                    if (Requests.URLResolver != null)
                    {
                        // The resolver maps shipper and number to a URL. Nothing is sent if the
                        // URL or the hub guid is empty.
                        var myUrl = Requests.URLResolver().GetURL(theRow.fShipper, theRow.fShipperTrackingNumber);
                        if (!string.IsNullOrEmpty(myUrl) && !string.IsNullOrEmpty(ConfigurationSettings.ProgramEnvironment.HubGuid))
                            ShowShipTracking(ConfigurationSettings.ProgramEnvironment.HubGuid, myUrl);
                    }
                }
            }
        }

        /// <summary>
        /// Connects to the hub named in settings, proves the link with an echo handshake, then
        /// sends the URL request. Any failure ends in a warning, and the wait cursor is always
        /// restored.
        /// </summary>
        private void ShowShipTracking(string hubguid, string url)
        {
            if (!string.IsNullOrEmpty(hubguid))
            {
                string currentSqlStatus = String.Empty;

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The constructor connects immediately, so an unreachable host goes straight
                    // to the catch block.
                    TcpClient localclient = new TcpClient(Properties.Settings.Default.LORRETORComHubHostName, Properties.Settings.Default.LORRETORComHubPortNumber);
                    NetworkStream sw;
                    string sResponse;
                    string validationNumber;
                    // Handshake: a fresh GUID is written, and the hub must send the same text
                    // back, compared without regard to case, before the request is sent. On a
                    // mismatch nothing is sent, and the client is closed without a message.
                    validationNumber = Guid.NewGuid().ToString();

                    sw = localclient.GetStream();
                    localclient.SendTimeout = 5000;
                    localclient.ReceiveTimeout = localclient.SendTimeout;
                    Common.Write128(sw, validationNumber);
                    sResponse = Common.Read128(sw);
                    // Records the last completed step, so the catch block can report where the
                    // exchange failed.
                    currentSqlStatus = string.Format("Verify = {0}", sResponse);

                    if (string.Compare(sResponse, validationNumber, true) == 0)
                    {
                        string sMessage;

                        // The request has three tab-separated fields: hub guid, the literal web,
                        // and the URL. A reply of exactly "ERROR" produces a warning.
                        sMessage = string.Format("{0}\tweb\t{1}", hubguid, url);
                        Common.Write128(sw, sMessage);
                        sMessage = Common.Read128(sw);
                        currentSqlStatus = string.Format("client status = {0}", sMessage);
                        if (sMessage == "ERROR")
                            ShowMessage_OK_Warning((string)(trx)"Shipment Tracking", string.Format((string)(trx)"Unable to communicate with client.  Please restart {0}", System.Windows.Forms.Application.ProductName));
                    }
                    localclient.Close();
                }
                catch (Exception ex)
                {
                    ShowMessage_OK_Warning((string)(trx)"Shipment Tracking", string.Format((string)(trx)"Error: {0}.  ErrorLocation:  {1}.  Please restart {2}", ex.Message, currentSqlStatus, System.Windows.Forms.Application.ProductName));
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void dgvPOList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Created By has no bound property, so its text is built here on each format pass, as
            // the shown value: written into the cell, it made Mono paint the list again on each
            // paint, and the panels around it were never drawn.
            if(e.ColumnIndex == colCreatedBy.Index)
            {
                var theRow = ((DataRowView)dgvPOList.Rows[e.RowIndex].DataBoundItem).Row as dsPurchaseOrders.PurchaseOrdersRow;
                // Example: first name "Ann" with an empty last name gives "Ann " and becomes "Ann"
                // after Trim.
                string value = string.Format("{0} {1}", theRow.fContactFirstName, theRow.fContactLastName).Trim();
                if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.VMI)
                {
                    // Under VMI, rows whose fkEmployeeId is 1 show an empty Created By.
                    e.Value = theRow.fkEmployeeId == 1 ? string.Empty : value ;
                }
                else
                {
                    e.Value = value;
                }                
            }
        }

        #region sort using created by last name
        /// <summary>
        /// Created By has no bound property, so clicking its header sorts the view by
        /// fContactLastName instead. Clicking any other header clears the glyph on Created By.
        /// </summary>
        private void dgvPOList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == colCreatedBy.Index)
            {
                var sortOrder = this.getSortOrder(e.ColumnIndex);
                if ( sortOrder == SortOrder.Ascending)
                {
                    dt.DefaultView.Sort = "fContactLastName ASC";
                }
                else
                {
                    dt.DefaultView.Sort = "fContactLastName DESC";
                }
                dgvPOList.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;
            }
            else
            {
                dgvPOList.Columns[colCreatedBy.Index].HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }
        /// <summary>
        /// Toggles the column's glyph and returns the new order. None or Descending becomes
        /// Ascending, and Ascending becomes Descending. The caller then writes the same value to
        /// the glyph again.
        /// </summary>
        private SortOrder getSortOrder(int columnIndex)
        {
            if (dgvPOList.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None
                ||
                dgvPOList.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                dgvPOList.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return SortOrder.Ascending;
            }
            dgvPOList.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            return SortOrder.Descending;
        }
        #endregion
    }
}

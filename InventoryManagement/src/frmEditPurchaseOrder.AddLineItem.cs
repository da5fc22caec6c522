/*
 * Lets the user add products to a purchase order and record received quantities, by product
 * search, barcode scan or one-click receive-all. AddLineItem runs only while the order is in Draft
 * status. It is called back by the reusable product finder, because the finder's ProductAcceptor
 * is this form, and it is called directly by scans in add-to-order mode. Both receive paths mark
 * the order as Received and show the invoice field. Closing asks for confirmation once if any row
 * has changed. Closing also shuts the finder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static InventoryData.Manager;
using Manager = InventoryData.Manager;
using GlobalStrings = InventoryManagement.GlobalStrings;
using InventoryManagement.Data;

namespace InventoryManagement
{
    public partial class frmEditPurchaseOrder : frmBase, IAcceptsProduct
    {
        #region Product AcceptingIAcceptsProductMembers

        /// <summary>
        /// Does nothing unless the status text equals Draft, ignoring case. Each search result is
        /// either merged into a matching row or added as a new row.
        /// </summary>
        public void AddLineItem(decimal Quantity, int InventoryItemId)
        {
            if (String.Compare(this.uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Draft, true) == 0)
            {
                // Loaded once per call and reused for every new row's on-order and back-order
                // figures.
                Hashtable PurchaseOrders = InventoryManagement.Data.PurchaseOrder.GetItemsOnOrder();

                Manager.SearchInventoryItems.SelectParams sp = new Manager.SearchInventoryItems.SelectParams();
                sp.InventoryItemId = InventoryItemId;
                sp.fDispensingItem = false;
                // The search is limited to this item id with fDispensingItem false. It can return
                // several results, and each one is handled on its own.
                List<Manager.SearchInventoryItems> sis = Manager.SearchInventoryItems.Select(sp);
                foreach (Manager.SearchInventoryItems si in sis)
                {
                    Boolean ProductFoundInCurrentDataTable = false;
                    // Deleted rows are skipped because their column values can't be read. ToList
                    // takes a snapshot before any row is changed.
                    foreach (dsPurchaseOrders.PurchaseOrderLineItemsRow i in dt.Where(r => r.RowState != DataRowState.Deleted).ToList())
                    {
                        // A row matches only when the item id and the description (ignoring case)
                        // both agree and the description is not empty. An item with an empty
                        // description therefore always gets a new row.
                        if ((i.fkInventoryItemId == si.InventoryItemId)
                            && (String.Compare(i.fProductDescription, si.fProductDescription, true) == 0)
                            && (!String.IsNullOrEmpty(si.fProductDescription)))
                        {
                            ProductFoundInCurrentDataTable = true;
                            i.fQuantityOrdered += Quantity;
                            // The merge adds Quantity unscaled. For example, 2 ordered at 5.00
                            // each plus Quantity 3 gives 5 ordered and a total of 25.00.
                            i.fTotalCost = i.fQuantityOrdered * i.fCostEach;
                        }
                    }

                    if (!ProductFoundInCurrentDataTable)
                    {
                        decimal OnOrderQuantity = 0;
                        decimal BackOrderQuantity = 0;
                        InventoryManagement.Data.PurchaseOrder.GetOnOrderAndBackOrderQuantities(si.InventoryItemId, PurchaseOrders, out OnOrderQuantity, out BackOrderQuantity);

                        // Re-read by item id alone. Its stock figures are divided by sell units
                        // per purchase unit so they are shown in purchase units.
                        Manager.SearchInventoryItems OriginalSi = Manager.SearchInventoryItems.SelectFirst(InventoryItemId: si.InventoryItemId);

                        // Every existing row's sequence is shifted by one before the insert.
                        foreach (var i in dt.Where(r => r.RowState != DataRowState.Deleted).ToList()) i.fSequence++;

                        // New rows are scaled by the minimum purchase quantity. For example,
                        // Quantity 2 with a minimum of 6 gives 12. A minimum of 0 counts as 1,
                        // which gives 2.
                        decimal qtyBuy = Quantity * (si.fMinimumPurchaseQuantity == 0 ? 1 : si.fMinimumPurchaseQuantity);

                        // Cost each is fMyCost and the total is fMyCost times qtyBuy. On hand of
                        // 24 with 12 sell units per purchase unit is shown as 2.
                        dt.AddPurchaseOrderLineItemsRow(0, EditItem.PurchaseOrderId, si.InventoryItemId, qtyBuy, 0, 0, si.fBrandDescription, si.fPartNumber, si.fBarcode, si.fProductDescription, si.fProductCategoryDescription, si.fMyCost, si.fMyCost * qtyBuy, si.fTaxOnBuy, 0, 0, OriginalSi.fQuantityOnHand / OriginalSi.fNumberOfSellUnitsPerPurchaseUnit, OnOrderQuantity, BackOrderQuantity, OriginalSi.fMinimumQuantityReorderPoint / OriginalSi.fNumberOfSellUnitsPerPurchaseUnit, OriginalSi.fMaximumQuantityOnHandAllowed / OriginalSi.fNumberOfSellUnitsPerPurchaseUnit, OriginalSi.fPurchaseUnitOfMeasure, si.fPartNumber, si.fProductDescription, si.fCaseQuantity, si.fMinimumPurchaseQuantity, string.Empty, string.Empty);


                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// One finder form is reused. A new one is created only when none exists or the old one was
        /// disposed, and a hidden one is simply shown again. It stays open after a selection, so
        /// each pick calls AddLineItem.
        /// </summary>
        private void btnFindProduct_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {

                if ((fsp == null) || (fsp.IsDisposed))
                {
                    fsp = new frmFindProduct();
                    fsp.selectedVendor = Vendor;
                    fsp.ProductAcceptor = this;
                    fsp.CloseAfterSelection = false;
                    fsp.ShowQuantity = true;
                    fsp.Show(this);
                }
                else if (!fsp.Visible)
                    fsp.Show(this);
            }
            finally
            {
                // Restores the cursor even if creating or showing the finder throws.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The mode comes from the scanner combo text, compared case-sensitively. Any path that
        /// leaves foundBarcode false, including unknown mode text, ends with the invalid-barcode
        /// message.
        /// </summary>
        public void ScanDataReceived(string barcode)
        {
            bool foundBarcode = false;
            if (String.Compare(uiBarcodeScannerOp.Text, GlobalStrings.ScannerOp_AddToOrder) == 0)
            {
                // key - InventoryItemId
                // value - Quantity
                Dictionary<int, decimal> barcodeMatches = InventoryManagement.BarcodeLookup.FindInventoryItemsAndCounts(barcode, 1);
                // Holds the scanned barcode once per non-positive match; only its count is used.
                List<string> zeroQuants = new List<string>();
                if (barcodeMatches.Count > 0)
                {
                    foundBarcode = true;
                    foreach (KeyValuePair<int, decimal> barCodeMatch in barcodeMatches)
                    {
                        // The item is added even when the looked-up quantity is zero or less. The
                        // warning follows after all matches are added.
                        AddLineItem(barCodeMatch.Value, barCodeMatch.Key);
                        if (barCodeMatch.Value <= 0)
                        {
                            zeroQuants.Add(barcode);
                        }
                    }
                    if (zeroQuants.Count > 0)
                    {
                        this.ShowMessage_OK_Warning((string)(trx)"Please Correct Quantity Ordered", (string)(trx)"Quantity Ordered Must Be Greater Than 0");
                    }
                }
            }
            else if (String.Compare(uiBarcodeScannerOp.Text, GlobalStrings.ScannerOp_ReceiveAll) == 0)
            {
                // During an active audit nothing is received. foundBarcode is still set, so no
                // invalid-barcode message appears.
                if (!frmMain.IsActiveAudit(Utility.IsAuditInProgress(), false))
                {
                    foreach (var i in dt.Where(r => r.RowState != DataRowState.Deleted).ToList())
                    {
                        if (String.Compare(barcode, i.fBarcode, true) == 0)
                        {
                            foundBarcode = true;
                            // Every row whose barcode matches, ignoring case, becomes fully
                            // received. Other rows are untouched.
                            i.fQuantityReceived = i.fQuantityOrdered;
                        }
                    }
                }
                else
                {
                    foundBarcode = true;
                }
            }
            else if (String.Compare(uiBarcodeScannerOp.Text, GlobalStrings.ScannerOp_ReceiveOne) == 0)
            {
                if (!frmMain.IsActiveAudit(Utility.IsAuditInProgress(), false))
                {
                    // The status switches to Received and the invoice field is shown on every scan
                    // in this mode, even when the barcode matches no row.
                    uiPOStatus.SelectedItem = GlobalStrings.PurchaseOrderStatus_Received;
                    UpdateMenuButtons();

                    uiInvoiceNumber.Visible = true;
                    uiInvoiceNumber.TextValue = InvoiceNumber;

                    // The primary barcode check runs on every row, so several rows sharing a
                    // barcode each gain 1.
                    foreach (var i in dt.Where(r => r.RowState != DataRowState.Deleted).ToList())
                    {
                        if (String.Compare(barcode, i.fBarcode, true) == 0)
                        {
                            foundBarcode = true;
                            i.fQuantityReceived = i.fQuantityReceived + 1;
                            UpdateQuantityReceivedBackgroundColor();
                        }
                        // The alternate-barcode query runs for each row until something matches,
                        // so it may hit the database once per row.
                        if (!foundBarcode)
                        {
                            // is it an alternate barcode?
                            Manager.tblProductAlternateBarcode.SelectParams sp = new Manager.tblProductAlternateBarcode.SelectParams();
                            sp.fBarcode = barcode;
                            List<Manager.tblProductAlternateBarcode> pabs = Manager.tblProductAlternateBarcode.Select(sp);
                            foreach (var pab in pabs)
                            {
                                // Alternates match by part number, ignoring case. The received
                                // quantity grows by fQuantityRepresented, so 0 received plus an
                                // alternate representing 12 becomes 12.
                                if (String.Compare(i.fPartNumber, pab.fPartNumber, true) == 0)
                                {
                                    foundBarcode = true;
                                    i.fQuantityReceived = i.fQuantityReceived = i.fQuantityReceived + pab.fQuantityRepresented;
                                    UpdateQuantityReceivedBackgroundColor();
                                }
                            }
                        }
                    }
                }
                else
                {
                    foundBarcode = true;
                }
            }

            if (!foundBarcode)
            {
                ShowMessageBox((string)(trx)"Invalid Barcode",
                               (string)(trx)"The barcode you have scanned cannot be found.",
                                String.Format((string)(trx)"Save your job and add this product {0} to the database using Product Maintenance.", barcode),
                               DialogResult.OK,
                               DialogResult.None,
                               DialogResult.None);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Removes MyMessageFilter from the application's message filters once the form has
            // closed.
            Application.RemoveMessageFilter(MyMessageFilter);

            base.OnClosed(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Stops at the first changed row, so the question is asked at most once. Only No
            // cancels the close, and the finder is then left open. Any other answer goes on
            // closing.
            foreach (var i in dt)
            {
                if (i.RowState != DataRowState.Unchanged)
                {
                    DialogResult result = ShowMessageAreYouSureItemsNotSaved();
                    if (result == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Closes the finder together with this form if it still exists.
            if ((fsp != null) && (!fsp.IsDisposed))
            {
                fsp.Close();
            }
            base.OnClosing(e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // move focus to something outside the grid
            txtMessage.Focus();
            this.Close();
        }

        private void btnReceiveAll_Click(object sender, EventArgs e)
        {
            // move focus to something outside the grid
            txtMessage.Focus();

            ReceiveAll();

            // move focus to something outside the grid
            txtMessage.Focus();
        }

        private void ReceiveAll()
        {
            frmEnterInvoiceNumber fei = new frmEnterInvoiceNumber();
            CompanyVendorSettings Settings = null;
            // Looks up the vendor settings for the logged-in company so the dialog can be
            // pre-filled with the next invoice number.
            tblCompanySelectedVendors companySelectedVendor = tblCompanySelectedVendors.SelectFirst(fkCompanyId: Session.LoginCompany.CompanyId, fkVendorId: Vendor.VendorId);
            if (companySelectedVendor != null)
            {
                Settings = new CompanyVendorSettings(companySelectedVendor);
                if (Settings != null)
                    fei.uiInvoiceNumber.TextValue = Settings.NextInvoiceNumber;
            }
            if (fei.ShowDialog(this) == DialogResult.OK)
            {
                InvoiceNumber = fei.uiInvoiceNumber.TextValue;
                long NextInvoiceNumber = 0;
                // A numeric invoice such as "1041" sets the next number to "1042". A non-numeric
                // one such as "A-7" leaves the setting as it was.
                if (Int64.TryParse(InvoiceNumber.Trim(), out NextInvoiceNumber))
                {
                    NextInvoiceNumber++;
                    if (Settings != null)
                        Settings.NextInvoiceNumber = NextInvoiceNumber.ToString();
                }
                // Runs only when the dialog returns OK. Every remaining row becomes fully received
                // with no back order.
                foreach (var i in dt.Where(r => r.RowState != DataRowState.Deleted).ToList())
                {
                    i.fQuantityReceived = i.fQuantityOrdered;
                    i.fQuantityBackOrdered = 0;
                }
                uiPOStatus.SelectedItem = GlobalStrings.PurchaseOrderStatus_Received;
                UpdateMenuButtons();

                uiInvoiceNumber.Visible = true;
                uiInvoiceNumber.TextValue = InvoiceNumber;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // move focus to something outside the grid
            txtMessage.Focus();

            // The form stays open, with DialogResult None, when the grid data is bad or Save
            // returns false.
            if (DataGridDataIsBad)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!Save())
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // The delete column is shown only for Draft orders, before the form closes with OK.
            GlobalStrings.ePurchaseOrderStatus POStatus = GlobalStrings.GetPurchaseOrderStatus(uiPOStatus.Text);
            if (POStatus == GlobalStrings.ePurchaseOrderStatus.Draft)
                colDelete.Visible = true;
            else
                colDelete.Visible = false;

            POStatus = GlobalStrings.GetPurchaseOrderStatus(uiPOStatus.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}

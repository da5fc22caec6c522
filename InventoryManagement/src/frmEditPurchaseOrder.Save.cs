/*
 * Saves the purchase order being edited and builds its printed report. Save checks the grid and
 * panel, rejects lines with no ordered quantity, reconciles back-ordered and received quantities
 * with the chosen status and the vendor's back-order method, and asks about a receipt. Inside one
 * transaction it then writes line items, on-hand changes, tracking rows, the order totals and any
 * receipt lines. The grid handlers share the DataGridDataIsBad flag with Save and the print
 * button, which both refuse to go on while it is set. The line-item table dt, StartingQuantities
 * and the vendor list are state shared with the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Web.Services.Protocols;
using InventoryData;
using static InventoryData.Manager;
using InventoryManagement.Data;
using InventoryManagement.PurchaseOrderReports;
using UserData;
using System.Linq.Expressions;

namespace InventoryManagement
{
	public partial class frmEditPurchaseOrder : frmBase, IAcceptsProduct
	{
    #region Event Handlers

    private Boolean Save()
    {
      // Moving focus off the grid ends any cell edit in progress, so its DataError or CellEndEdit
      // handler can set the bad-data flag before it is read.
      txtMessage.Focus();
      if (DataGridDataIsBad)
      {
        // Setting DialogResult to None keeps the form open so the user can correct the grid.
        DialogResult = System.Windows.Forms.DialogResult.None;
        return false;
      } // End if

      if (!IsDataValid(pnlTop, false))
      {
        DialogResult = System.Windows.Forms.DialogResult.None;
        return false;
      } // End if

      List<string> BadQty = new List<string>();
      string ErrorMessage = (trx)"Please Correct Quantity Ordered For The Following:\r\n";
      // Deleted rows are skipped because their current values cannot be read, and they will not be
      // saved anyway.
      foreach(var r in dt.Where(r => r.RowState != System.Data.DataRowState.Deleted))
      { 
        if (r.fQuantityOrdered <= 0)
          BadQty.Add(r.fPartNumber);
      } // End foreach
      // Every offending part number is listed on its own line in a single warning, and nothing is
      // written.
      if (BadQty.Count > 0)
      {
        foreach(var p in BadQty)
          ErrorMessage += p + "\r\n";
        ShowMessage_OK_Warning((trx)"Incorrect Quantity Ordered", ErrorMessage);
        return false;
      } // End if

      InvoiceNumber = uiInvoiceNumber.TextValue;
      Vendor = lstVendors[uiVendor.SelectedIndex];
      // Back-ordered quantities only survive when the status is Backordered; any other status
      // clears them before the back-order question below may set them again.
      if (String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Backordered) != 0)
      {
        foreach(var r in dt.Where(r => r.RowState != System.Data.DataRowState.Deleted))
          r.fQuantityBackOrdered = 0m;
      } // End if
      // Quantities received against a back order are folded into the received quantity. For
      // example, 6 received plus 4 back-order received gives 10 received and 0 back-order
      // received.
      if (String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_BackOrderReceived) == 0)
      {
        foreach(var r in dt.Where(r => r.RowState != System.Data.DataRowState.Deleted))
        {
          r.fQuantityReceived += r.fQuantityBackOrderReceived;
          r.fQuantityBackOrderReceived = 0;
        } // End foreach
      } // End if

      CompanySettings CompanySettings = new CompanySettings(Session.LoginCompany); 
      CompanyVendorSettings CompanyVendorSettings = null;
      // Vendor-specific settings exist only when this company has selected the vendor; without
      // them both the back-order logic and the receipt prompts are skipped.
      var CompanyVendor = InventoryData.Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: Session.LoginCompany.CompanyId,  fkVendorId: Vendor.VendorId);
      if (CompanyVendor != null)
        CompanyVendorSettings = new CompanyVendorSettings(CompanyVendor);

      if (CompanyVendorSettings != null)
      {
        if (String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Received) == 0 ||
            String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_BackOrderReceived) == 0)
        {
          // Unless the vendor is set to never back order, a short line can produce back-ordered
          // quantities. Always back order applies them to every short line silently, while the
          // other method asks the user once.
          if (String.Compare(CompanyVendorSettings.BackOrderMethod, GlobalStrings.BackOrderMethod_NeverBackOrder) != 0)
          {
            bool BackOrder = false;
            if (String.Compare(CompanyVendorSettings.BackOrderMethod, GlobalStrings.BackOrderMethod_AlwaysBackOrder) == 0)
            {
              BackOrder = true;
            } // End if

            foreach(var r in dt.Where(r => r.RowState != System.Data.DataRowState.Deleted))
            { 
              if (r.fQuantityOrdered > r.fQuantityReceived)
              {
                if (!BackOrder)
                {
                  // At most one prompt is shown: Yes sets BackOrder for all remaining short lines,
                  // No stops the loop, and Cancel abandons the save before anything is written.
                  var DialogAnswer = ShowMessageBox((trx)"Back Order", (trx)"All items were not received.", (trx)"Would you like to place the missing items on back order?",
                    DialogResult.Yes, DialogResult.No, DialogResult.Cancel);

                  if (DialogAnswer == DialogResult.Cancel)
                    return false;
                  if (DialogAnswer == DialogResult.Yes)
                  {
                    BackOrder = true;
                    uiPOStatus.Text = GlobalStrings.PurchaseOrderStatus_Backordered;
                  } // End if
                  else
                  {
                    // Answering No leaves every back-ordered quantity at the zero set above, so
                    // the shortfall is later counted as cancelled.
                    uiPOStatus.Text = GlobalStrings.PurchaseOrderStatus_Received;
                    break;
                  } // End if...else
                } // End if
                // The back-ordered quantity is the shortfall. For example, 10 ordered and 6
                // received gives 4 back-ordered.
                if (BackOrder)
                  r.fQuantityBackOrdered = r.fQuantityOrdered - r.fQuantityReceived;
              } // End if
            } // End foreach
          } // End if
        } // End if
      } // End if

      bool PrintReceipt = false;
      bool EmailReceipt = false;
      if (CompanyVendorSettings != null)
      {
        if (String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Received) == 0 ||
            String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_BackOrderReceived) == 0 ||
            String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Backordered) == 0
          )
        {
          // The receipt answers are only remembered here; the receipt is printed or emailed later,
          // and only if at least one receipt line is produced.
          if (ShowMessageBox((trx)"Purchase Order Receipt?", (trx)"Click yes to print a purchase order receipt", (trx)"Would you like to print a receipt for this purchase order?",
            DialogResult.Yes, DialogResult.No, DialogResult.None) == DialogResult.Yes)
              PrintReceipt = true;
          if (ShowMessageBox((trx)"Purchase Order Receipt?", (trx)"Click yes to email a purchase order receipt", (trx)"Would you like to email a receipt for this purchase order?",
            DialogResult.Yes, DialogResult.No, DialogResult.None) == DialogResult.Yes)
              EmailReceipt = true;
        } // End if
      } // End if

      // Back order received is only an intermediate status; after the quantities have been merged
      // above, the order is stored as Received.
      if (String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_BackOrderReceived) == 0)
        uiPOStatus.Text = GlobalStrings.PurchaseOrderStatus_Received;

      // A Received order gets its closing date as the current time in ticks.
      if (String.Compare(uiPOStatus.TextValue, GlobalStrings.PurchaseOrderStatus_Received) == 0)
        EditItem.fDateClosed = DateTime.Now.Ticks;

      tblPurchaseOrder PO = null;
      // An id of zero means the order has never been saved, so a new initialized record is created
      // for the vendor.
      if (EditItem.PurchaseOrderId == 0)
        PO = CompanyData.InitializedPurchaseOrder(Vendor);
      else
        PO = InventoryData.Manager.tblPurchaseOrder.SelectOne(EditItem.PurchaseOrderId);

      Vendor = lstVendors[uiVendor.SelectedIndex];
      PO.fPurchaseOrderNumber = uiPurchaseOrderNumber.TextValue;
      PO.fkVendorId = Vendor.VendorId.Value;
      // The status text is turned into a status record id, and that id is what the order stores.
      PO.fkPurchaseOrderStatusId = AccountData.CreateOrGetPurchaseOrderStatus(uiPOStatus.TextValue).PurchaseOrderStatusId.Value;
      PO.fMessage = txtMessage.Text;
      decimal TaxableAmount = 0;
      decimal TotalCost = 0;
      decimal TaxableBackOrderAmount = 0;
      decimal TotalBackOrderAmount = 0;
      decimal TotalCancelledAmount = 0;
      decimal TaxableCancelledAmount = 0;
      decimal TotalReceivedAmount = 0;
      decimal TaxableReceivedAmount = 0;
      List<tblPurchaseOrderReceiptLineItem> Receipts = new List<tblPurchaseOrderReceiptLineItem>();
      List<tblPurchaseOrderLineItem> LineItems = new List<tblPurchaseOrderLineItem>();
      int Sequence = 0;
      tblInventoryTracking Tracking;
      // All database writes from here on run inside this transaction, and that includes the
      // receipt dialogs at the end.
      InventoryData.Manager.BeginTransaction.Invoke();

      // Rows are copied to a list first because deleting a newly added row removes it from
      // dt.Rows, which would change the collection while it is being enumerated.
      List<dsPurchaseOrders.PurchaseOrderLineItemsRow> rows = new List<dsPurchaseOrders.PurchaseOrderLineItemsRow>();
      foreach(var r in dt.Rows)
        rows.Add((dsPurchaseOrders.PurchaseOrderLineItemsRow)r);

      foreach(var r in rows)
      {
        // A row with zero ordered quantity is marked deleted here so the removal branch below
        // handles it.
        if (r.RowState != System.Data.DataRowState.Deleted && r.RowState != System.Data.DataRowState.Detached && r.fQuantityOrdered==0)
          r.Delete();

        int InventoryItemId = 0;
        int PurchaseOrderLineItemId = 0;
        // A deleted row only exposes its Original version, so the item and line ids are read from
        // that version.
        if (r.RowState == System.Data.DataRowState.Deleted)
        {
          InventoryItemId = (int)r[dt.fkInventoryItemIdColumn, System.Data.DataRowVersion.Original];
          PurchaseOrderLineItemId = (int)r[dt.PurchaseOrderLineItemIdColumn, System.Data.DataRowVersion.Original];
        } // End if
        else
        {
          InventoryItemId = r.fkInventoryItemId;
          PurchaseOrderLineItemId = r.PurchaseOrderLineItemId;
        } // End if
        var ii = InventoryData.Manager.tblInventoryItem.SelectOne(InventoryItemId);
        if (ii != null)
        {
          // Cost and price are recalculated before fMyCost is copied onto the line and used in the
          // totals.
          PriceCalculation.UpdateCostAndPrice(ii);
          if (r.RowState != System.Data.DataRowState.Deleted)
          {
            tblPurchaseOrderLineItem PurchaseOrderLineItem = null;
            if (r.PurchaseOrderLineItemId != 0)
              PurchaseOrderLineItem = tblPurchaseOrderLineItem.SelectOne(r.PurchaseOrderLineItemId);
            if (PurchaseOrderLineItem == null)
              PurchaseOrderLineItem = new tblPurchaseOrderLineItem();
            PurchaseOrderLineItem.fCostEach = ii.fMyCost;
            PurchaseOrderLineItem.fTaxable = ii.fTaxOnBuy;
            PurchaseOrderLineItem.fkInventoryItem = ii;
            PurchaseOrderLineItem.fQuantityBackOrdered = r.fQuantityBackOrdered;
            PurchaseOrderLineItem.fQuantityOrdered = r.fQuantityOrdered;
            PurchaseOrderLineItem.fQuantityReceived = r.fQuantityReceived;
            PurchaseOrderLineItem.fPartNumber = r.fUserPartNumber;
            PurchaseOrderLineItem.fDescription = r.fUserDescription;
            // Sequence numbers are reassigned from 0 in table order over the lines that are kept,
            // so they stay contiguous after deletions.
            PurchaseOrderLineItem.fSequence = Sequence++;

            // Only the change since the order was loaded affects stock. For example, a starting
            // received quantity of 4 now entered as 10 adds 6, so 20 on hand becomes 26; a line
            // absent from StartingQuantities adds its whole received quantity.
            decimal QtyIncrease = 0;
            if (StartingQuantities.ContainsKey(r.PurchaseOrderLineItemId))
              QtyIncrease = r.fQuantityReceived - StartingQuantities[r.PurchaseOrderLineItemId];
            else
              QtyIncrease = r.fQuantityReceived;
            decimal EndQOH = ii.fQuantityOnHand;
            EndQOH += QtyIncrease;

            // Only lines that already have a database id get a receipt line, a tracking record and
            // reactivation. New lines still change quantity on hand at the assignment below.
            if (PurchaseOrderLineItem.PurchaseOrderLineItemId != null && PurchaseOrderLineItem.PurchaseOrderLineItemId != 0)
            {
              // The quantities are cast to int, so fractional parts are dropped, for example 2.5
              // becomes 2. The extended cost is cost each times the increase, and Receipts.Count
              // gives each receipt line its position.
              Receipts.Add(new tblPurchaseOrderReceiptLineItem(0, PurchaseOrderLineItem.PurchaseOrderLineItemId.Value, (int)PurchaseOrderLineItem.fQuantityOrdered, (int)QtyIncrease, (int)PurchaseOrderLineItem.fQuantityBackOrdered, PurchaseOrderLineItem.fCostEach,
                PurchaseOrderLineItem.fCostEach * QtyIncrease, PurchaseOrderLineItem.fTaxable, Receipts.Count));

              Tracking = new tblInventoryTracking();
              Tracking.fkInventoryItemId = ii.InventoryItemId.Value;
              Tracking.fBeginQOH = ii.fQuantityOnHand;
              Tracking.fEndQOH = EndQOH;
              // The change recorded equals QtyIncrease, because begin is the on-hand quantity
              // before this save.
              Tracking.fChange = Tracking.fEndQOH - Tracking.fBeginQOH;
              Tracking.fDateTimeStamp = DateTime.Now.Ticks;
              Tracking.fkEmployeeId = Session.LoginEmployee.EmployeeId.Value;
              Tracking.fTransactionNumber = String.Format("PO: {0}", PurchaseOrderLineItem.fkPurchaseOrder.fPurchaseOrderNumber);
              Tracking.Commit();

              // Stock that has just been received is returned to Active status when the item was
              // in any other status.
              if (ii.fkInventoryItemStatus.fInventoryItemStatusDescription != GlobalStrings.InventoryItemStatus_Active)
                ii.fkInventoryItemStatus = AccountData.CreateOrGetInventoryItemStatus(GlobalStrings.InventoryItemStatus_Active);
            } // End if

            ii.fQuantityOnHand = EndQOH;

            LineItems.Add(PurchaseOrderLineItem);

            TotalCost += ii.fMyCost * PurchaseOrderLineItem.fQuantityOrdered;
            TotalBackOrderAmount += ii.fMyCost * PurchaseOrderLineItem.fQuantityBackOrdered;
            // The cancelled quantity is what is neither back-ordered nor received. For example, 10
            // ordered, 6 received and 0 back-ordered cancels 4 times the cost.
            TotalCancelledAmount += ii.fMyCost * (PurchaseOrderLineItem.fQuantityOrdered - PurchaseOrderLineItem.fQuantityBackOrdered - PurchaseOrderLineItem.fQuantityReceived);
            TotalReceivedAmount += ii.fMyCost * PurchaseOrderLineItem.fQuantityReceived;
            if (ii.fTaxOnBuy)
            {
              TaxableAmount += ii.fMyCost * PurchaseOrderLineItem.fQuantityOrdered;
              TaxableBackOrderAmount += ii.fMyCost * PurchaseOrderLineItem.fQuantityBackOrdered;
              TaxableCancelledAmount += ii.fMyCost * (PurchaseOrderLineItem.fQuantityOrdered - PurchaseOrderLineItem.fQuantityBackOrdered - PurchaseOrderLineItem.fQuantityReceived);
              TaxableReceivedAmount += ii.fMyCost * PurchaseOrderLineItem.fQuantityReceived;
            } // End if
          } // End if
          else
          {
            // Removing a saved line subtracts its starting received quantity from stock and
            // deletes the line record; rows that were never saved need no database work.
            if (PurchaseOrderLineItemId != 0)
            {
              if (StartingQuantities.ContainsKey(PurchaseOrderLineItemId))
                ii.fQuantityOnHand -= StartingQuantities[PurchaseOrderLineItemId];
              tblPurchaseOrderLineItem.Delete(
                PurchaseOrderLineItemId);
            } // End if
          } // End if...else
          // The inventory item is committed on both paths, so the cost recalculation is saved even
          // for removed lines.
          ii.Commit();
        } // End if
      } // End foreach

      // Tax is charged only on taxable cost. For example, a cost of 100 with 60 taxable at a rate
      // of 0.07 gives 4.20 tax and a grand total of 104.20.
      decimal TaxableAmountEffectiveRate = CompanyData.EffectiveTaxRate * TaxableAmount;
      PO.fTaxRate = CompanyData.EffectiveTaxRate;
      PO.fTotalTaxes = TaxableAmountEffectiveRate;
      PO.fTotalCost = TotalCost;
      PO.fGrandTotal = TotalCost + TaxableAmountEffectiveRate;
      // Back-ordered, cancelled and received totals include tax on their taxable share. For
      // example, 50 back-ordered, all of it taxable, at 0.08 gives 54.
      PO.fTotalBackOrdered = TotalBackOrderAmount + TaxableBackOrderAmount * CompanyData.EffectiveTaxRate;
      // In draft, submitted and back-ordered states the unreceived quantity is still pending, so
      // nothing counts as cancelled.
      if (String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Draft) == 0 || 
          String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Submitted) == 0 ||
          String.Compare(uiPOStatus.Text, GlobalStrings.PurchaseOrderStatus_Backordered) == 0)
      {
        TaxableCancelledAmount = 0;
        TotalCancelledAmount = 0;
      } // End if
      PO.fTotalCancelled = TotalCancelledAmount + TaxableCancelledAmount * CompanyData.EffectiveTaxRate;
      PO.fTotalReceived = TotalReceivedAmount + TaxableReceivedAmount * CompanyData.EffectiveTaxRate;

      // The order takes the company's first bill-to record, and that record's id must have a
      // value.
      var BillTo = InventoryData.Manager.tblBillTo.SelectFirst(fkCompanyId: PO.fkCompanyId, fkContactInformationId: null,  fBillToName: null);
      PO.fkBillToId = BillTo.BillToId.Value;

      PO.fEDIPayloadID = ucEDIPayLoadID.TextValue;
      PO.fEDIOrderID = ucEDIOrderId.TextValue;
      PO.fEDIMessage = PerfectionResponse;
      PO.fEDIWebOrderId = ucEDIWebOrderId.TextValue;
      PO.fEDIMethod = EditItem.fEDIMethod;
      
      // The order is committed first so that it has an id before the line items and the receipt
      // are linked to it.
      PO.Commit();
      EditItem.PurchaseOrderId = PO.PurchaseOrderId.Value;

      foreach(var li in LineItems)
      {
        li.fkPurchaseOrder = PO;
        li.Commit();
      } // End foreach

      if (Receipts.Count > 0)
      {
        // The receipt header is created with zeroed amounts and dated now; its lines can only be
        // attached once it has been committed.
        tblPurchaseOrderReceipt Receipt = new tblPurchaseOrderReceipt(PO.PurchaseOrderId.Value, Employee.EmployeeId, InvoiceNumber, DateTime.Now.Ticks, 0,
          0,
          0,
          0,
          0,
          0,
          0,
          0,
          0);
        Receipt.Commit();
        foreach(var ri in Receipts)
        {
          ri.fkPurchaseOrderReceipt = Receipt;
          ri.Commit();
        } // End foreach
        if (PrintReceipt)
          this.PrintReceipt(Receipt);
        if (EmailReceipt)
        {
          var frmEmail = new frmEmailPurchaseOrder();
          // The email is only sent when the address dialog returns OK.
          if (frmEmail.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            SendEmail(frmEmail.EmailAddresses);
        } // End if
      } // End if

      // AcceptChanges drops the deleted rows and marks the others unchanged, so a second save does
      // not delete or count them again.
      dt.AcceptChanges();

      InventoryData.Manager.EndTransaction.Invoke();

      return true;
    } // End Save()
		
		#endregion

    private void dgvLineItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // The flag stays set until a valid quantity is entered in CellEndEdit, and until then Save
      // and Print both do nothing.
      DataGridDataIsBad = true;
      ShowMessage_OK_Warning(this.Text, DataErrorMessages.GetErrorMessage(eError.QuantityMustBeNumeric));
    }

    private void dgvLineItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex == colOrderQty.Index)
      {
        int qty = 0;
        int sequence = 0;
        decimal CostEach = 0;
        decimal TotalCost = 0;
        // A value that does not parse leaves qty at 0 and takes the warning path.
        int.TryParse(dgvLineItems[colOrderQty.Index, e.RowIndex].Value.ToString(), out qty);
        if (qty > 0)
        {
          decimal.TryParse(dgvLineItems[colCostEach.Index, e.RowIndex].Value.ToString(), out CostEach);
          if (int.TryParse(dgvLineItems[colSequence.Index, e.RowIndex].Value.ToString(), out sequence))
          {
            // The grid row is matched to its table row by sequence. SingleOrDefault assumes each
            // sequence appears only once, because duplicates throw.
            var p = dt.AsEnumerable().Where(prow => prow.fSequence == sequence).SingleOrDefault();
            // The line total is recomputed from the grid's cost each. For example, 4 at 2.50 gives
            // 10.00, which is written to both the table row and the cell before the form's prices
            // are recalculated.
            TotalCost = CostEach * qty;

            p.fQuantityOrdered = qty;
            p.fTotalCost = TotalCost;
            dgvLineItems[colTotalCost.Index, e.RowIndex].Value = TotalCost;
            CalculatePrice();
            DataGridDataIsBad = false;
          } // End if
        } // End if
        else
        {
          DataGridDataIsBad = true;
          ShowMessage_OK_Warning((trx)"Please Correct Quantity Ordered", (trx)"Quantity Ordered Must Be Greater Than 0");
        } // End if
      } // End if
      if (e.ColumnIndex == colReceivedQty.Index)
      {
        // Editing the received quantity only refreshes the cell colouring; stock is changed at
        // save time.
        UpdateQuantityReceivedBackgroundColor();
      } // End if
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
      txtMessage.Focus();
      // The same bad-data guard as Save stops a report from being built with an invalid quantity.
      if (DataGridDataIsBad)
      {
        DialogResult = System.Windows.Forms.DialogResult.None;
        return;
      } // End if
      Print();
    }

    #region Report Building
    
    private void BuildPurchaseOrderReport(Microsoft.Reporting.WinForms.LocalReport Report)
    {
      dsReports ds = new dsReports();
      dsReports.Purchase_OrderDataTable dt2 = ds.Purchase_Order;
      decimal grandTotal = 0;
      decimal TotalTax = 0;
      decimal TaxableTotal = 0;
      decimal NonTaxableTotal = 0;
      decimal taxRate = CompanyData.EffectiveTaxRate;

      // The report rows come from the on-screen table rather than the database, so unsaved edits
      // are printed too.
      foreach (dsPurchaseOrders.PurchaseOrderLineItemsRow row in this.dt.Where(r => r.RowState != System.Data.DataRowState.Deleted))
      {
        if (row.fTaxable)
          TaxableTotal += row.fTotalCost;
        else
          NonTaxableTotal += row.fTotalCost;

        // User-entered part numbers and descriptions take precedence over the product's own, and
        // taxable lines are marked with an asterisk.
        dt2.AddPurchase_OrderRow(String.IsNullOrEmpty(row.fUserPartNumber) ? row.fPartNumber : row.fUserPartNumber, String.IsNullOrEmpty(row.fUserDescription) ? row.fProductDescription : row.fUserDescription, row.fQuantityOrdered,  row.fCostEach,  row.fTotalCost,  row.fTaxable ? "*" : String.Empty,
                                row.fxPurchaseUOM);
      }

      TotalTax = taxRate * TaxableTotal;
      // Tax is rounded to cents before it is added. For example, 123.45 taxable at 0.0825 gives
      // 10.184625, which becomes 10.18.
      TotalTax = Math.Round(TotalTax, 2);
      grandTotal = NonTaxableTotal + TaxableTotal + TotalTax;

      // The rate is scaled for display only, so 0.0825 is shown as 8.25%.
      taxRate = taxRate * 100;

      dt2.AcceptChanges();

      StringBuilder ShipToInfo = new StringBuilder();
      StringBuilder VendorInfo = new StringBuilder();
      StringBuilder BillToInfo = new StringBuilder();
      ShipToInfo.AppendLine(Session.LoginCompany.fCompanyName);
      var ContactInformation = InventoryData.Manager.tblContactInformation.SelectOne(Session.LoginCompany.fkContactInformationId);
      if (ContactInformation != null)
      {
        ShipToInfo.AppendLine(ContactInformation.fAddress1);
        if (!String.IsNullOrEmpty(ContactInformation.fAddress2))
          ShipToInfo.AppendLine(ContactInformation.fAddress2);
        ShipToInfo.AppendLine(Utility.CreateCityStateZipCountry(ContactInformation.fCity, ContactInformation.fState, ContactInformation.fPostalCode, ContactInformation.fCountry));
        ShipToInfo.AppendLine(String.Format("{0}", ContactInformation.fBusinessPhoneNumber));
      } // End if

      var BillTo = InventoryData.Manager.tblBillTo.SelectFirst(fkCompanyId: Session.LoginCompany.CompanyId, fkContactInformationId: null, fBillToName: null);
      if (BillTo != null)
      {
        BillToInfo.AppendLine(BillTo.fBillToName);
        var BillToContactInformation = InventoryData.Manager.tblContactInformation.SelectFirst(ContactInformationId: BillTo.fkContactInformationId);
        if (BillToContactInformation != null)
        {
          BillToInfo.AppendLine(BillToContactInformation.fAddress1);
          if (!String.IsNullOrEmpty(BillToContactInformation.fAddress2))
            BillToInfo.AppendLine(BillToContactInformation.fAddress2);
          BillToInfo.AppendLine(Utility.CreateCityStateZipCountry(BillToContactInformation.fCity, BillToContactInformation.fState, BillToContactInformation.fPostalCode, BillToContactInformation.fCountry));
          BillToInfo.AppendLine(String.Format("{0}", BillToContactInformation.fBusinessPhoneNumber));
        } // End if
      } // End if
      // This local list shadows the form's vendor list; the vendor is matched by name without
      // regard to case, and the loop stops at the first match.
      var lstVendors = CompanyData.ListOfSelectedVendors();
      foreach (var v in lstVendors)
      {
        if (String.Compare(v.fVendorName, uiVendor.TextValue, true) == 0)
        {
          VendorInfo.AppendLine(v.fVendorName);
          var lstContacts = CompanyData.ListOfSelectedVendorContacts(v.VendorId.Value);
          foreach (var c in lstContacts)
          {
            if (!String.IsNullOrEmpty(c.fAddress1))
              VendorInfo.AppendLine(c.fAddress1);
            if (!String.IsNullOrEmpty(c.fAddress2))
              VendorInfo.AppendLine(c.fAddress2);
            List<string> CityStateZipCombined = new List<string>();
            if (!String.IsNullOrEmpty(c.fCity))
              CityStateZipCombined.Add(c.fCity);
            if (!String.IsNullOrEmpty(c.fState))
              CityStateZipCombined.Add(c.fState);
            if (CityStateZipCombined.Count > 0)
            {
              VendorInfo.Append(String.Join(",", CityStateZipCombined.ToArray()));
              if (!String.IsNullOrEmpty(c.fPostalCode))
                VendorInfo.Append(String.Format("  {0}", c.fPostalCode));
              VendorInfo.AppendLine();
            } // End if
          }

          InventoryData.Manager.tblCompanySelectedVendors.SelectParams p = new InventoryData.Manager.tblCompanySelectedVendors.SelectParams();
          p.fkCompanyId = Session.LoginCompany.CompanyId;
          p.fkVendorId = v.VendorId;
          var cv = InventoryData.Manager.tblCompanySelectedVendors.Select(p);
          foreach (var cv2 in cv)
          {
            var cvs = new CompanyVendorSettings(cv2);
            // Every non-blank account number this company holds with the vendor is added to the
            // bill-to block.
            if (cvs.AccountNumber.Trim().Length > 0)
            {
              BillToInfo.AppendLine(String.Format("Account #{0}", cvs.AccountNumber));
            } // End if
          }
          break;
        }
      }

      // Employees who may not view costs get the template without prices.
      Report.ReportEmbeddedResource = "InventoryManagement.PurchaseOrderReports.PurchaseOrder.rdlc";
      EmployeeSettings EmployeeSettings = new EmployeeSettings(Session.LoginEmployee);
      if (!EmployeeSettings.CanViewCostsOnPurchaseOrders)
      {
        Report.ReportEmbeddedResource = "InventoryManagement.PurchaseOrderReports.PurchaseOrderNoPrices.rdlc";
      } // End if

      // An order with no creation date, stored as 0 ticks, shows today's date.
      DateTime PODate = EditItem.fDateCreated == 0 ? DateTime.Now : new DateTime(EditItem.fDateCreated);
      CompanySettings CompanySettings = new CompanySettings(Session.LoginCompany);

      Report.SetParameters(new ReportParameter[] { new ReportParameter("PONumber", uiPurchaseOrderNumber.TextValue.Trim()),new ReportParameter("TaxRate", taxRate.ToString("N2") + "%"), new ReportParameter("Tax", TotalTax.ToString("N2")),
        new ReportParameter("TaxableTotal", TaxableTotal.ToString("N2")), new ReportParameter("NonTaxableTotal", NonTaxableTotal.ToString("N2")), new ReportParameter("GrandTotal", grandTotal.ToString("N2")),
        new ReportParameter("BillToInfo", BillToInfo.ToString()), new ReportParameter("ShipToInfo", ShipToInfo.ToString()), new ReportParameter("ReportDate", DateTime.Now.ToShortDateString()),
        new ReportParameter("VendorInfo", VendorInfo.ToString()), new ReportParameter("PODate", PODate.ToShortDateString()), new ReportParameter("PurchaseOrderNotes", txtMessage.Text),
        new ReportParameter("PurchaseOrderText", CompanySettings.PurchaseOrderReportText), new ReportParameter("OrderId", ucEDIOrderId.TextValue)
        });

      // The data source name must match the dataset name defined in the report template, or the
      // report finds no rows.
      Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource("Reports", dt2);
      Report.DataSources.Clear();
      Report.DataSources.Add(rds);
    }

    #endregion
	}
}

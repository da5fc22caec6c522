/*
 * Shows and edits one purchase order: its vendor, status, message and line items, in a grid bound
 * to a typed line-item table, with a running cost and tax total. Each constructor registers an
 * application-wide message filter and then calls InitializeData. InitializeData fills the vendor,
 * scanner-operation and status lists, loads or creates the order record, and loads saved line
 * items or generates them for the vendor. It then wires table events so that any row change
 * recomputes the totals. The status text in uiPOStatus decides which buttons and columns
 * UpdateMenuButtons shows, which rows stay visible and which quantities CalculatePrice adds up.
 * With AutoSubmit, the session is switched to the employee and company records with id 1, button
 * layout is skipped, and a non-empty order is saved or submitted at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using InventoryManagement.UIProvider;
using InventoryManagement.Data;
using SoftwareSubscription;


namespace InventoryManagement
{
    public partial class frmEditPurchaseOrder : frmBase, IAcceptsProduct
    {
        /// <summary>
        /// Line items bound to dgvLineItems; InitializeData may replace this instance with a loaded
        /// or generated table before it attaches its change handlers.
        /// </summary>
        private dsPurchaseOrders.PurchaseOrderLineItemsDataTable dt = new dsPurchaseOrders.PurchaseOrderLineItemsDataTable();
        /// <summary>
        /// Full text of the order's EDI response file, if one exists; tsbViewEDIStatus is shown
        /// only when this is non-empty.
        /// </summary>
        private string PerfectionResponse = string.Empty;
        private DataGridViewCellStyle styleQuantityReceivedExact = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleQuantityReceivedShort = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleQuantityReceivedZero = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleQuantityReceivedOver = new DataGridViewCellStyle();
        private DataGridViewCellStyle styleNormal = new DataGridViewCellStyle();
        private bool DataGridDataIsBad = false;
        public bool ReOpen = false;
        /// <summary>
        /// When true and the order has no id yet, InitializeData fills the line items from the
        /// vendor's generated purchase order instead of leaving the table empty.
        /// </summary>
        private bool GenerateOrder = false;
        private InventoryData.Manager.tblVendor Vendor;
        /// <summary>
        /// The order being edited; a PurchaseOrderId of 0 means it has not been saved, and
        /// InitializeData then loads no line items from storage.
        /// </summary>
        private InventoryData.Manager.SearchPurchaseOrders EditItem;
        private InventoryData.Manager.SearchEmployees Employee;
        private frmFindProduct fsp;
        /// <summary>
        /// Received quantity of each saved line item as it stood at load, keyed by line item id;
        /// rows with id 0 are left out.
        /// </summary>
        private Dictionary<int, Decimal> StartingQuantities = new Dictionary<int,decimal>();
        /// <summary>
        /// Filled in the same loop iteration as uiVendor.Items, so each position in this list
        /// matches the same position in the drop-down.
        /// </summary>
        private List<InventoryData.Manager.tblVendor> lstVendors = new List<InventoryData.Manager.tblVendor>();
        /// <summary>
        /// Registered with Application.AddMessageFilter, so it sees messages for the whole
        /// application thread and not just this form.
        /// </summary>
        private IMessageFilter MyMessageFilter;
        private StringBuilder mScanData = new StringBuilder();
        private KeysConverter mScanKeyConverter = new KeysConverter();
        private bool mLeftCtrlDown = false;
        private bool mScanShiftDown = false;
        private bool mScanning = false;
        private bool mInScanPrefix = false;
        private int ScannerPrefix1 = (int)Keys.F7;
        private int ScannerPrefix2 = (int)Keys.F9;
        private int ScannerPrefix3 = (int)Keys.F8;
        private int ScannerSuffix1 = (int)Keys.F6;
        /// <summary>
        /// Three slots, one per prefix key; -1 matches no Keys value, so an unset slot can never
        /// equal a prefix code.
        /// </summary>
        private int[] InSeq = new int[] { -1, -1, -1 };

        string InvoiceNumber = string.Empty;

        private ContextMenuStrip cmsGrid;
        private ToolStripMenuItem tsmDelete;
        private Label lblOrderHistory;
        private DataGridView dgvLineItems;
        private DataGridViewImageColumn colDelete;
        private DataGridViewTextBoxColumn colSequence;
        private DataGridViewTextBoxColumn PriceBrand;
        private DataGridViewTextBoxColumn PricePartNumber;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn colUOM;
        private DataGridViewTextBoxColumn colCaseQuantity;
        private DataGridViewTextBoxColumn colMinimumPurchaseQuantity;
        private DataGridViewTextBoxColumn colQtyOnHand;
        private DataGridViewTextBoxColumn colQtyOnOrder;
        private DataGridViewTextBoxColumn colQtyBackOrdered;
        private DataGridViewTextBoxColumn colMin;
        private DataGridViewTextBoxColumn colMax;
        private DataGridViewTextBoxColumn colOrderQty;
        private DataGridViewTextBoxColumn colBackOrderQty;
        private DataGridViewTextBoxColumn colReceivedQty;
        private DataGridViewTextBoxColumn colQtyBackOrderReceived;
        private DataGridViewTextBoxColumn colCostEach;
        private DataGridViewTextBoxColumn colTotalCost;
        private DataGridView dgvOrderHistory;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSubmit;
        private ToolStripButton tsbReceive;
        private ToolStripButton tsbReceiveBackOrder;
        private ToolStripButton tsbCancelPurchaseOrder;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbGenerateInvoice;
        private ToolStripButton tsbEmailInvoice;
        private ToolStripButton tsbReceiveViaBarcode;
        private ToolStripButton tsbViewEDIStatus;
        private ToolStripButton tsbEmailPurchaseOrder;
        private ToolStripButton tsbCreateViaBarcodeFile;
        private Panel pnlTop;
        private Label lblPerfectionCalculation;
        private TELDENO.ucLbl ucEDIWebOrderId;
        private TELDENO.ucLbl ucEDIOrderId;
        private TELDENO.ucLbl ucEDIPayLoadID;
        private TELDENO.ucLbl uiInvoiceNumber;
        private TELDENO.ucLbl uiPurchaseOrderNumber;
        private TELDENO.ucDdl uiVendor;
        private TELDENO.ucDdl uiBarcodeScannerOp;
        private TELDENO.ucDdl uiPOStatus;
        private Panel pnlButtons;
        private TELDENO.ucLbl uiBarcodeText;
        private Button btnBarcode;
        private Button btnCancelPurchaseOrder;
        private TextBox txtMessage;
        private Label label1;
        private Label lblCost;
        private Button btnReceiveAll;
        private Button btnSave;
        private Button btnFindProduct;

        /// <summary>
        /// Opens the editor with no vendor or order given; InitializeData then falls back to the
        /// first selected vendor and builds a new draft order.
        /// </summary>
        public frmEditPurchaseOrder()
          : base()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                // The filter holds a reference back to this form through Main.
                this.MyMessageFilter = new MessageFilter { Main = this };
                Application.AddMessageFilter(this.MyMessageFilter);

                // A false AutoSubmit flag means the login session is used as it stands and the
                // buttons and columns are laid out.
                this.InitializeData(new boolEventArgs(false));
            }
        }

        /// <summary>
        /// Vendor and PurchaseOrder may be null. A null vendor becomes the first selected vendor,
        /// and a null order becomes a new draft.
        /// </summary>
        public frmEditPurchaseOrder(InventoryData.Manager.tblVendor Vendor, bool GenerateOrder, bool AutoSubmit, InventoryData.Manager.SearchPurchaseOrders PurchaseOrder = null)
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                this.GenerateOrder = GenerateOrder;
                this.MyMessageFilter = new MessageFilter { Main = this };
                Application.AddMessageFilter(this.MyMessageFilter);
                this.EditItem = PurchaseOrder;
                this.Vendor = Vendor;

                // Buttons are positioned once before data is loaded; InitializeData positions them
                // again afterwards unless AutoSubmit is set.
                this.PositionButtons();
                this.InitializeData(new boolEventArgs(AutoSubmit));

                // Auto-submit only runs when at least one line item was loaded or generated; an
                // empty order is left open in the form.
                if (AutoSubmit && dt.Rows.Count > 0)
                {
                    // Under the Perfection vendor system the order is saved; for other systems the
                    // submit handler runs with an AutoSubmit event argument.
                    if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Perfection)
                    {
                        Save();
                    }
                    else
                    {
                        tsbSubmit_Click(this, new boolEventArgs(true));
                    }
                }

            }
        }

        /// <summary>
        /// Must run after InitializeComponent and after Vendor, EditItem and GenerateOrder are set,
        /// because it reads all of them. The argument is checked for boolEventArgs with AutoSubmit
        /// set, which switches the session records and skips UpdateMenuButtons and PositionButtons.
        /// </summary>
        void InitializeData(EventArgs e)
        {

            // The history grid is loaded and styled even when this setting keeps it hidden.
            if (ConfigurationSettings.UserInterface.InventoryManagement.ShowOrderHistoryOnPurchaseOrder)
            {
                this.lblOrderHistory.Visible = true;
                this.dgvOrderHistory.Visible = true;
            }
            DataTable dtOrderHistory = OrderHistory.LoadTable();
            dgvOrderHistory.DataSource = dtOrderHistory;
            OrderHistory.StyleDataGrid(dgvOrderHistory);


            // Every selected vendor is added to the drop-down. Vendor is replaced by the list's
            // own instance whose VendorId matches, so later code uses the fuller record.
            foreach (InventoryData.Manager.tblVendor ven in CompanyData.ListOfSelectedVendors())
            {
                // With no vendor given, the first selected vendor is chosen, and it then matches
                // itself in the check below.
                if (Vendor == null)
                    Vendor = ven;
                if (Vendor.VendorId.Value == ven.VendorId.Value)
                {
                    Vendor = ven;

                    // if using perfection min/max calc show calc date from selected vendor DaysOfSupply
                    if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Perfection)
                    {
                        // Looks up this company's settings for the vendor; if no row is found, the
                        // calculation label keeps its existing text.
                        InventoryData.Manager.tblCompanySelectedVendors tblCmpSelVendor = InventoryData.Manager.tblCompanySelectedVendors.SelectFirst(null, null, Session.LoginCompany.CompanyId, Vendor.VendorId);
                        if (tblCmpSelVendor != null)
                        {
                            // Split on a space keeps only the text before the first space of each
                            // stored date string, dropping any time part; a string with no space
                            // is kept whole.
                            CompanyVendorSettings ven2 = new CompanyVendorSettings(tblCmpSelVendor);
                            // show dates to the user
                            string PrevPOBeginDate = ven2.PurchaseOrderMaxValueBeginDateForCalculation.Split(' ')[0];
                            string PrevPOEndDate = ven2.PurchaseOrderMaxValueEndDateForCalculation.Split(' ')[0];
                            string DaysForMinMaxPerfectionMinMaxSetting = ven2.InventoryDaysOfStock;

                            this.lblPerfectionCalculation.Text =
                                "Min / Max Calculation Parameters" +
                                "\r\nBegin Date: " + PrevPOBeginDate +
                                "\r\nEnd Date: " + PrevPOEndDate +
                                "\r\nDays of Supply: " + DaysForMinMaxPerfectionMinMaxSetting;
                        }
                    }
                }


                // These two additions run for every vendor, matched or not.
                this.lstVendors.Add(ven);
                this.uiVendor.Items.Add(ven.fVendorName);
            }
            // Selects the drop-down entry by vendor name, so two vendors with the same name would
            // both match this text.
            this.uiVendor.SelectedItem = Vendor.fVendorName;

            foreach (String s in GlobalStrings.ScannerOps)
            {
                this.uiBarcodeScannerOp.Items.Add(new DRANEBEX.TranslationItemValue(s));
            }
            // Index 0 is only a starting value; UpdateMenuButtons later sets the operation by
            // status text unless AutoSubmit is set.
            this.uiBarcodeScannerOp.SelectedIndex = 0;

            // Auto-submit runs without a logged-in user, so the employee, the login employee and
            // the login company are loaded by id 1 before the new order reads them below.
            if (e is boolEventArgs && ((boolEventArgs)e).AutoSubmit)
            {
                this.Employee = InventoryData.Manager.SearchEmployees.SelectFirst(null, 1, null, null, null, null, null, null, null);
                Session.LoginEmployee = InventoryData.Manager.tblEmployee.SelectOne(1);
                Session.LoginCompany = InventoryData.Manager.tblCompany.SelectOne(1);
            }
            else
            {
                // If the search returns more than one employee, the last one returned is kept; if
                // it returns none, Employee stays null.
                foreach (InventoryData.Manager.SearchEmployees emp in CompanyData.SearchEmployees(Session.LoginEmployee.EmployeeId))
                {
                    this.Employee = emp;
                }
            }

            // A new order starts with id 0, the first status in PurchaseOrderStatuses, the current
            // time in ticks and the employee's name. Most of its other fields are blank, zero or
            // null.
            if (this.EditItem == null)
            {
                this.EditItem = new InventoryData.Manager.SearchPurchaseOrders(
                  0, Session.LoginCompany.CompanyId.Value, Vendor.VendorId.Value, Session.LoginEmployee.EmployeeId.Value, AccountData.CreateOrGetPurchaseOrderStatus(GlobalStrings.PurchaseOrderStatuses[0]).PurchaseOrderStatusId.Value, string.Empty, DateTime.Now.Ticks, null, GlobalStrings.PurchaseOrderStatuses[0], "", this.Employee.fContactFirstName, this.Employee.fContactLastName, "", 0, 0, 0, 0, "", "", null, 0, "", null, Convert.ToDecimal(0), Convert.ToDecimal(0), Convert.ToDecimal(0), 0, 0, null, null, null, null, null, null
                  );
            }

            // Null EDI ids become empty strings, so the empty check below also covers null.
            this.ucEDIOrderId.TextValue = string.IsNullOrEmpty(this.EditItem.fEDIOrderID) ? string.Empty : this.EditItem.fEDIOrderID;
            this.ucEDIPayLoadID.TextValue = string.IsNullOrEmpty(this.EditItem.fEDIPayloadID) ? string.Empty : this.EditItem.fEDIPayloadID;
            this.ucEDIWebOrderId.TextValue = string.IsNullOrEmpty(this.EditItem.fEDIWebOrderId) ? string.Empty : this.EditItem.fEDIWebOrderId;

            if (!string.IsNullOrEmpty(this.ucEDIWebOrderId.TextValue))
            {

                // The response file is looked up as <EDIResponseFolder>\<web order id>.xml; if it
                // is missing, PerfectionResponse stays empty.
                string FilePath = string.Format("{0}\\{1}.xml", ConfigurationSettings.FilesAndFolders.EDIResponseFolder, this.ucEDIWebOrderId.TextValue);

                if (File.Exists(FilePath))
                {
                    using (StreamReader reader = new StreamReader(FilePath))
                    {
                        this.PerfectionResponse = reader.ReadToEnd();
                    }
                }
            }

            if (!string.IsNullOrEmpty(this.PerfectionResponse))
            {
                this.tsbViewEDIStatus.Visible = true;
            }

            this.uiPurchaseOrderNumber.TextValue = EditItem.fPurchaseOrderNumber;
            this.txtMessage.Text = EditItem.fMessage;

            foreach (InventoryData.Manager.tblPurchaseOrderStatus ord in AccountData.ListOfPurchaseOrderStatuses(null))
            {
                this.uiPOStatus.Items.Add(new DRANEBEX.TranslationItemValue(ord.fPurchaseOrderStatusDescription));
            }
            // From here on the drop-down's text, not EditItem, is what the draft check,
            // UpdateMenuButtons and CalculatePrice read as the current status.
            this.uiPOStatus.TextValue = EditItem.fPurchaseOrderStatusDescription;

            // The delete column is shown only for drafts, the only status in which rows may be
            // removed.
            GlobalStrings.ePurchaseOrderStatus ePurchaseOrderStatus = GlobalStrings.GetPurchaseOrderStatus(this.uiPOStatus.Text);
            if (ePurchaseOrderStatus == GlobalStrings.ePurchaseOrderStatus.Draft)
            {
                colDelete.Visible = true;
            }
            else
            {
                colDelete.Visible = false;
            }

            // A saved order loads its items for its id and status; otherwise, with GenerateOrder
            // set, the vendor builds a new set of lines.
            if (this.EditItem.PurchaseOrderId != 0)
            {
                PurchaseOrder po = new PurchaseOrder(this.EditItem.PurchaseOrderId, this.uiPOStatus.Text);
                this.dt = po.PurchaseOrderItems();
            }
            else if (GenerateOrder)
            {
                Vendor ven = new Vendor(this.Vendor.VendorId.Value);
                this.dt = ven.GeneratePurchaseOrder();
            }

            // Turning off auto-generation keeps only the designer's columns; this must be set
            // before DataSource, or extra columns would be created.
            this.dgvLineItems.AutoGenerateColumns = false;
            this.dgvLineItems.DataSource = this.dt;

            // Deleted rows are skipped because their fields can no longer be read. Dictionary.Add
            // throws if the same line item id appears twice.
            foreach (dsPurchaseOrders.PurchaseOrderLineItemsRow row in this.dt.Where(r => r.RowState != DataRowState.Deleted))
            {
                if (row.PurchaseOrderLineItemId != 0)
                {
                    this.StartingQuantities.Add(row.PurchaseOrderLineItemId, row.fQuantityReceived);      
                }
            }

            // only line up the buttons if the autosubmit event is not fired
            if (!(e is boolEventArgs) || !((boolEventArgs)e).AutoSubmit)
            {
                // Sets button and column visibility for the current status; it also sets the
                // grid's row filter for back-ordered statuses.
                UpdateMenuButtons();
            }

            // UpdateMenuButtons leaves this column's read-only flag unchanged for Received, so
            // this check locks received quantities.
            if (String.Compare(GlobalStrings.PurchaseOrderStatus_Received, this.uiPOStatus.Text) == 0)
            {
                this.colReceivedQty.ReadOnly = true;
            }

            // Handlers are attached only after loading, so filling the table does not trigger a
            // recalculation per row; CalculatePrice is then called once to show the starting
            // total.
            this.dt.RowChanged += new DataRowChangeEventHandler(dt_RowChanged);
            this.dt.RowDeleted += new DataRowChangeEventHandler(dt_RowDeleted);
            this.dt.TableNewRow += new DataTableNewRowEventHandler(dt_TableNewRow);
            this.CalculatePrice();

            // The invoice number shown is taken from the first receipt record for this order id,
            // if any.
            InventoryData.Manager.tblPurchaseOrderReceipt tblPO = InventoryData.Manager.tblPurchaseOrderReceipt.SelectFirst(null, EditItem.PurchaseOrderId, null, null, null, null, null, null, null, null, null, null, null, null);
            if (tblPO != null)
                this.uiInvoiceNumber.TextValue = tblPO.fInvoiceNumber;
            if (!(e is boolEventArgs) || !((boolEventArgs)e).AutoSubmit)
            {
                // Skipped under AutoSubmit, like UpdateMenuButtons above.
                PositionButtons();
            }
        }

        /// <summary>
        /// Fires when a new row object is created, before its values are filled; the later
        /// RowChanged event updates the total again with the final values.
        /// </summary>
        void dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            this.CalculatePrice();
        }

        void dt_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            this.CalculatePrice();
        }

        /// <summary>
        /// Fires after each committed change to a row, including edits made through the grid, so
        /// the cost label follows every quantity or price edit.
        /// </summary>
        void dt_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.CalculatePrice();
        }

        /// <summary>
        /// Read from CompanyData once, on the first CalculatePrice call, and reused afterwards, so
        /// a rate change while the form is open is not picked up.
        /// </summary>
        private Decimal? TaxRate = null;

        /// <summary>
        /// Adds up ordered, back-ordered, received and cancelled cost over all non-deleted rows,
        /// plus the taxable part of each, then picks which pair to show by status text. Example:
        /// ordered 10 at 2.00 with taxable rows and a rate of 0.08 gives 20.00, and 20.00 plus 1.60
        /// tax gives 21.60.
        /// </summary>
        private void CalculatePrice()
        {
            if (!this.TaxRate.HasValue)
                this.TaxRate = CompanyData.EffectiveTaxRate;
            Decimal taxRate = this.TaxRate.Value;

            Decimal cost = 0;
            Decimal taxableCost = 0;
            Decimal BackOrderCost = 0;
            Decimal BackOrderTaxableCost = 0;
            Decimal ReceivedCost = 0;
            Decimal CancelledCost = 0;
            Decimal CancelledTaxableCost = 0;
            Decimal ReceivedTaxableCost = 0;

            Decimal orderTotal;
            Decimal totalForOrder;

            // Deleted rows are left out both because they no longer belong to the order and
            // because reading their fields would throw.
            foreach (dsPurchaseOrders.PurchaseOrderLineItemsRow r in this.dt.Where(r => r.RowState != DataRowState.Deleted))
            {
                Decimal lineCost = r.fQuantityOrdered * r.fCostEach;
                cost += lineCost;

                Decimal lineCostBackOrder = r.fQuantityBackOrdered * r.fCostEach;
                BackOrderCost += lineCostBackOrder;

                Decimal lineCostReceived = r.fQuantityReceived * r.fCostEach;
                ReceivedCost += lineCostReceived;

                // Cancelled quantity is what was neither back-ordered nor received: ordered 10,
                // fxQuantityBackOrdered 3 and received 6 at 2.00 each give (10 - 3 - 6) * 2.00 =
                // 2.00.
                Decimal lineCostCancelled = (r.fQuantityOrdered - r.fxQuantityBackOrdered - r.fQuantityReceived) * r.fCostEach;
                CancelledCost += lineCostCancelled;

                if (r.fTaxable)
                {
                    taxableCost += lineCost;
                    BackOrderTaxableCost += lineCostBackOrder;
                    ReceivedTaxableCost += lineCostReceived;
                    CancelledTaxableCost += lineCostCancelled;
                }
            }

            orderTotal = cost;
            // These defaults stand for any status that no branch below matches, Received included,
            // and are the same as the Draft, Submitted and Confirmed branch.
            totalForOrder = taxableCost * taxRate + orderTotal;

            string status = this.uiPOStatus.Text;
            // For back-order statuses only the back-ordered quantities count, e.g. 4 back-ordered
            // at 5.00 shows 20.00 before tax.
            if (string.Compare(status, GlobalStrings.PurchaseOrderStatus_Backordered) == 0
                || string.Compare(status, GlobalStrings.PurchaseOrderStatus_BackOrderReceived) == 0)
            {
                orderTotal = BackOrderCost;
                totalForOrder = BackOrderCost + (BackOrderTaxableCost * taxRate);
            }
            else if (string.Compare(status, GlobalStrings.PurchaseOrderStatus_Cancelled) == 0)
            {
                // For a cancelled order the label shows only the cancelled part, so lines that
                // were received or are still back-ordered add nothing.
                orderTotal = CancelledCost;
                totalForOrder = CancelledCost + (CancelledTaxableCost * taxRate);
            }
            else if (string.Compare(status, GlobalStrings.PurchaseOrderStatus_Confirmed) == 0
                || string.Compare(status, GlobalStrings.PurchaseOrderStatus_Draft) == 0
                || string.Compare(status, GlobalStrings.PurchaseOrderStatus_Submitted) == 0)
            {
                // Draft, Submitted and Confirmed orders show the full ordered cost.
                orderTotal = cost;
                totalForOrder = orderTotal + (taxableCost * taxRate);
            }

            // Two lines: the pre-tax total, then the total with tax, each in the current culture's
            // currency format with two decimals.
            this.lblCost.Text = string.Format("{0}\r\n(Incl.Tax) {1}", orderTotal.ToString("C2"), totalForOrder.ToString("C2"));
        }


        /// <summary>
        /// First resets deletion and cancel controls to off, then sets every button and column for
        /// the status parsed from uiPOStatus. Finally it hides the invoice buttons under the
        /// BenchConsole configuration, whatever the status.
        /// </summary>
        private void UpdateMenuButtons()
        {
            // Starting from a locked state means that only the Draft case below turns row deletion
            // and the grid menu back on.
            this.dgvLineItems.AllowUserToDeleteRows = false;
            this.dgvLineItems.ContextMenu = null;
            this.tsbCancelPurchaseOrder.Visible = false;
            this.btnCancelPurchaseOrder.Enabled = false;
            EmployeeSettings EmpSettings = new EmployeeSettings(Session.LoginEmployee);

            switch (GlobalStrings.GetPurchaseOrderStatus(this.uiPOStatus.Text))
            {
                // Drafts can be edited: products can be added, order quantities can be changed,
                // and stock levels and min/max columns are shown to guide the quantities.
                case GlobalStrings.ePurchaseOrderStatus.Draft:
                    this.btnFindProduct.Visible = true;
                    if (EmpSettings.CanDeleteOrders)
                    {
                        this.tsbCancelPurchaseOrder.Visible = true;
                        this.btnCancelPurchaseOrder.Enabled = true;
                    }
                    this.tsbPrint.Visible = true;
                    this.tsbReceive.Visible = false;
                    this.tsbReceiveViaBarcode.Visible = false;
                    this.tsbSubmit.Visible = true;
                    this.tsbCreateViaBarcodeFile.Visible = true;
                    this.tsbReceiveBackOrder.Visible = false;
                    this.tsbGenerateInvoice.Visible = false;
                    this.tsbEmailInvoice.Visible = false;
                    this.colQtyOnHand.Visible = true;
                    this.colQtyOnOrder.Visible = true;
                    this.colQtyBackOrdered.Visible = true;
                    this.colMax.Visible = true;
                    this.colMin.Visible = true;
                    this.colOrderQty.Visible = true;
                    this.colOrderQty.ReadOnly = false;
                    this.colReceivedQty.Visible = false;
                    this.colBackOrderQty.Visible = false;
                    this.colQtyBackOrderReceived.Visible = false;
                    this.dgvLineItems.AllowUserToDeleteRows = true;
                    this.dgvLineItems.ContextMenuStrip = cmsGrid;
                    this.uiPurchaseOrderNumber.Visible = false;
                    this.uiInvoiceNumber.Visible = false;
                    this.uiPurchaseOrderNumber.IsReadOnly = true;
                    this.uiBarcodeScannerOp.Text = GlobalStrings.ScannerOp_AddToOrder;
                    break;
                // Once submitted, quantities are read-only and receiving becomes the next step.
                case GlobalStrings.ePurchaseOrderStatus.Submitted:
                    this.btnFindProduct.Visible = false;
                    if (EmpSettings.CanDeleteOrders)
                    {
                        this.tsbCancelPurchaseOrder.Visible = true;
                        this.btnCancelPurchaseOrder.Enabled = true;
                    }
                    this.tsbPrint.Visible = true;
                    // Receiving buttons stay hidden while an inventory audit is in progress.
                    this.tsbReceive.Visible = (Utility.IsAuditInProgress() ? false : true);
                    this.tsbReceiveViaBarcode.Visible = (Utility.IsAuditInProgress() ? false : true);
                    this.tsbSubmit.Visible = false;
                    this.tsbCreateViaBarcodeFile.Visible = false;
                    this.tsbReceiveBackOrder.Visible = false;
                    this.tsbGenerateInvoice.Visible = false;
                    this.tsbEmailInvoice.Visible = false;
                    this.colQtyOnHand.Visible = false;
                    this.colQtyOnOrder.Visible = false;
                    this.colQtyBackOrdered.Visible = false;
                    this.colMax.Visible = false;
                    this.colMin.Visible = false;
                    this.colOrderQty.Visible = true;
                    this.colOrderQty.ReadOnly = true;
                    this.colReceivedQty.Visible = false;
                    this.colBackOrderQty.Visible = false;
                    this.colQtyBackOrderReceived.Visible = false;
                    this.uiPurchaseOrderNumber.Visible = true;
                    this.uiInvoiceNumber.Visible = false;
                    this.uiPurchaseOrderNumber.IsReadOnly = true;
                    this.uiBarcodeScannerOp.Text = GlobalStrings.ScannerOp_ReceiveOne;
                    break;
                // Invoice buttons appear only if a receipt record exists for this order id.
                case GlobalStrings.ePurchaseOrderStatus.Received:
                    this.btnFindProduct.Visible = false;
                    this.tsbPrint.Visible = true;
                    this.tsbReceive.Visible = false;
                    this.tsbReceiveViaBarcode.Visible = false;
                    this.tsbSubmit.Visible = false;
                    this.tsbCreateViaBarcodeFile.Visible = false;
                    this.tsbReceiveBackOrder.Visible = false;
                    if (InventoryData.Manager.tblPurchaseOrderReceipt.SelectFirst(null, this.EditItem.PurchaseOrderId, null, null, null, null, null, null, null, null, null, null, null, null) != null)
                    {
                        this.tsbGenerateInvoice.Visible = true;
                        this.tsbEmailInvoice.Visible = true;
                    }
                    else
                    {
                        this.tsbGenerateInvoice.Visible = false;
                        this.tsbEmailInvoice.Visible = false;
                    }
                    this.colQtyOnHand.Visible = false;
                    this.colQtyOnOrder.Visible = false;
                    this.colQtyBackOrdered.Visible = false;
                    this.colMax.Visible = false;
                    this.colMin.Visible = false;
                    this.colOrderQty.Visible = true;
                    this.colOrderQty.ReadOnly = true;
                    this.colReceivedQty.Visible = true;
                    this.colBackOrderQty.Visible = false;
                    this.colQtyBackOrderReceived.Visible = false;
                    this.uiPurchaseOrderNumber.Visible = true;
                    this.uiInvoiceNumber.Visible = true;
                    this.uiPurchaseOrderNumber.IsReadOnly = true;
                    this.uiBarcodeScannerOp.Text = GlobalStrings.ScannerOp_ReceiveOne;
                    break;
                // Only the back-ordered quantity column is shown, and the rows are filtered down
                // to back-ordered lines.
                case GlobalStrings.ePurchaseOrderStatus.Backordered:
                    this.btnFindProduct.Visible = false;
                    if (EmpSettings.CanDeleteOrders)
                    {
                        this.tsbCancelPurchaseOrder.Visible = true;
                        this.btnCancelPurchaseOrder.Enabled = true;
                    }
                    this.tsbPrint.Visible = true;
                    this.tsbReceive.Visible = false;
                    this.tsbReceiveViaBarcode.Visible = (Utility.IsAuditInProgress() ? false : true);
                    this.tsbSubmit.Visible = false;
                    this.tsbCreateViaBarcodeFile.Visible = false;
                    this.tsbReceiveBackOrder.Visible = (Utility.IsAuditInProgress() ? false : true);
                    this.colQtyOnHand.Visible = false;
                    this.colQtyOnOrder.Visible = false;
                    this.colQtyBackOrdered.Visible = false;
                    this.colMax.Visible = false;
                    this.colMin.Visible = false;
                    this.colOrderQty.Visible = false;
                    this.colOrderQty.ReadOnly = true;
                    this.colReceivedQty.Visible = false;
                    this.colBackOrderQty.Visible = true;
                    this.colBackOrderQty.ReadOnly = true;
                    this.colQtyBackOrderReceived.Visible = false;
                    // The grid is bound through the table's DefaultView, so this filter hides
                    // lines whose back-ordered quantity is 0 or less.
                    this.dt.DefaultView.RowFilter = "fQuantityBackOrdered > 0";
                    this.uiPurchaseOrderNumber.Visible = true;
                    this.uiInvoiceNumber.Visible = false;
                    this.uiPurchaseOrderNumber.IsReadOnly = true;
                    this.uiBarcodeScannerOp.Text = GlobalStrings.ScannerOp_ReceiveOne;
                    break;
                // Shows back-ordered and back-order-received quantities side by side for the same
                // filtered lines, with invoice buttons always available.
                case GlobalStrings.ePurchaseOrderStatus.BackOrderReceived:
                    this.btnFindProduct.Visible = false;
                    if (EmpSettings.CanDeleteOrders)
                    {
                        this.tsbCancelPurchaseOrder.Visible = true;
                        this.btnCancelPurchaseOrder.Enabled = true;
                    }
                    this.tsbPrint.Visible = true;
                    this.tsbReceive.Visible = false;
                    this.tsbReceiveViaBarcode.Visible = false;
                    this.tsbSubmit.Visible = false;
                    this.tsbCreateViaBarcodeFile.Visible = false;
                    this.tsbReceiveBackOrder.Visible = false;
                    this.tsbGenerateInvoice.Visible = true;
                    this.tsbEmailInvoice.Visible = true;
                    this.colQtyOnHand.Visible = false;
                    this.colQtyOnOrder.Visible = false;
                    this.colQtyBackOrdered.Visible = false;
                    this.colMax.Visible = false;
                    this.colMin.Visible = false;
                    this.colOrderQty.Visible = false;
                    this.colOrderQty.ReadOnly = true;
                    this.colReceivedQty.Visible = false;
                    this.colReceivedQty.ReadOnly = false;
                    this.colBackOrderQty.Visible = true;
                    this.colBackOrderQty.ReadOnly = true;
                    this.colQtyBackOrderReceived.Visible = true;
                    this.dt.DefaultView.RowFilter = "fQuantityBackOrdered > 0";
                    this.uiPurchaseOrderNumber.Visible = true;
                    this.uiInvoiceNumber.Visible = true;
                    this.uiPurchaseOrderNumber.IsReadOnly = true;
                    this.uiBarcodeScannerOp.Text = GlobalStrings.ScannerOp_ReceiveOne;
                    break;
                // Everything is read-only; ordered, received and back-ordered quantities are all
                // shown for reference, and the scanner operation is left unchanged.
                case GlobalStrings.ePurchaseOrderStatus.Cancelled: // Cancelled
                    this.btnFindProduct.Visible = false;
                    this.tsbPrint.Visible = true;
                    this.tsbReceive.Visible = false;
                    this.tsbReceiveViaBarcode.Visible = false;
                    this.tsbSubmit.Visible = false;
                    this.tsbCreateViaBarcodeFile.Visible = false;
                    this.tsbReceiveBackOrder.Visible = false;
                    this.tsbGenerateInvoice.Visible = false;
                    this.tsbEmailInvoice.Visible = false;
                    this.colQtyOnHand.Visible = false;
                    this.colQtyOnOrder.Visible = false;
                    this.colQtyBackOrdered.Visible = false;
                    this.colMax.Visible = false;
                    this.colMin.Visible = false;
                    this.colOrderQty.Visible = true;
                    this.colOrderQty.ReadOnly = true;
                    this.colReceivedQty.Visible = true;
                    this.colReceivedQty.ReadOnly = true;
                    this.colBackOrderQty.Visible = true;
                    this.colBackOrderQty.ReadOnly = true;
                    this.colQtyBackOrderReceived.Visible = false;
                    this.uiPurchaseOrderNumber.IsReadOnly = true;
                    this.uiPurchaseOrderNumber.Visible = true;
                    this.uiInvoiceNumber.Visible = false;
                    break;
                // A status that no case matches keeps the reset state from the top of the method,
                // with other controls left as they were.
                default:
                    break;
            }

            // Runs after the switch, so it overrides any status that showed the invoice buttons.
            if (ConfigurationSettings.Configuration.ProgramSubConfiguration == ConfigurationSettings.Configuration.eProgramSubConfiguration.BenchConsole)
            {
                this.tsbGenerateInvoice.Visible = false;
                this.tsbEmailInvoice.Visible = false;
            }
        }

    }
}

using System.Drawing;

namespace InventoryManagement
{
    public partial class frmEditPurchaseOrder
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPurchaseOrder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmsGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.uiPOStatus = new TELDENO.ucDdl();
            this.uiBarcodeScannerOp = new TELDENO.ucDdl();
            this.uiVendor = new TELDENO.ucDdl();
            this.uiPurchaseOrderNumber = new TELDENO.ucLbl();
            this.uiInvoiceNumber = new TELDENO.ucLbl();
            this.ucEDIPayLoadID = new TELDENO.ucLbl();
            this.ucEDIOrderId = new TELDENO.ucLbl();
            this.ucEDIWebOrderId = new TELDENO.ucLbl();
            this.lblPerfectionCalculation = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.tsbSubmit = new System.Windows.Forms.ToolStripButton();
            this.tsbReceive = new System.Windows.Forms.ToolStripButton();
            this.tsbReceiveBackOrder = new System.Windows.Forms.ToolStripButton();
            this.tsbCancelPurchaseOrder = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbGenerateInvoice = new System.Windows.Forms.ToolStripButton();
            this.tsbEmailInvoice = new System.Windows.Forms.ToolStripButton();
            this.tsbReceiveViaBarcode = new System.Windows.Forms.ToolStripButton();
            this.tsbViewEDIStatus = new System.Windows.Forms.ToolStripButton();
            this.tsbEmailPurchaseOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.dgvOrderHistory = new System.Windows.Forms.DataGridView();
            this.tsbCreateViaBarcodeFile = new System.Windows.Forms.ToolStripButton();
            this.colTotalCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCostEach = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyBackOrderReceived = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceivedQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBackOrderQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyBackOrdered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyOnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtyOnHand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinimumPurchaseQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaseQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PricePartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceBrand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvLineItems = new System.Windows.Forms.DataGridView();
            this.lblOrderHistory = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.uiBarcodeText = new TELDENO.ucLbl();
            this.btnBarcode = new System.Windows.Forms.Button();
            this.btnCancelPurchaseOrder = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.btnReceiveAll = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnFindProduct = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.cmsGrid.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineItems)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvLineItems);
            this.panel1.Controls.Add(this.lblOrderHistory);
            this.panel1.Controls.Add(this.dgvOrderHistory);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.pnlTop);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Size = new System.Drawing.Size(1293, 543);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(466, 628);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(716, 628);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(591, 628);
            // 
            // cmsGrid
            // 
            this.cmsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelete});
            this.cmsGrid.Name = "cmsGrid";
            this.cmsGrid.Size = new System.Drawing.Size(187, 26);
            // 
            // tsmDelete
            // 
            this.tsmDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(186, 22);
            this.tsmDelete.Text = "Delete Selected Items";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // uiPOStatus
            // 
            this.uiPOStatus.AllCaps = false;
            this.uiPOStatus.BackColor = System.Drawing.SystemColors.Control;
            this.uiPOStatus.Caption = "Purchase Order Status";
            this.uiPOStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiPOStatus.Enabled = false;
            this.uiPOStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPOStatus.ForeColor = System.Drawing.Color.Black;
            this.uiPOStatus.IsReadOnly = true;
            this.uiPOStatus.Location = new System.Drawing.Point(0, 5);
            this.uiPOStatus.Margin = new System.Windows.Forms.Padding(0);
            this.uiPOStatus.MustBeNumeric = false;
            this.uiPOStatus.Name = "uiPOStatus";
            this.uiPOStatus.Padding = new System.Windows.Forms.Padding(2);
            this.uiPOStatus.Required = false;
            this.uiPOStatus.SelectedIndex = -1;
            this.uiPOStatus.SelectedItem = "";
            this.uiPOStatus.Size = new System.Drawing.Size(189, 50);
            this.uiPOStatus.TabIndex = 0;
            this.uiPOStatus.TextValue = "";
            // 
            // uiBarcodeScannerOp
            // 
            this.uiBarcodeScannerOp.AllCaps = false;
            this.uiBarcodeScannerOp.BackColor = System.Drawing.SystemColors.Control;
            this.uiBarcodeScannerOp.Caption = "Barcode Scanner Operation";
            this.uiBarcodeScannerOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiBarcodeScannerOp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiBarcodeScannerOp.ForeColor = System.Drawing.Color.Black;
            this.uiBarcodeScannerOp.IsReadOnly = false;
            this.uiBarcodeScannerOp.Location = new System.Drawing.Point(378, 5);
            this.uiBarcodeScannerOp.Margin = new System.Windows.Forms.Padding(0);
            this.uiBarcodeScannerOp.MustBeNumeric = false;
            this.uiBarcodeScannerOp.Name = "uiBarcodeScannerOp";
            this.uiBarcodeScannerOp.Padding = new System.Windows.Forms.Padding(2);
            this.uiBarcodeScannerOp.Required = true;
            this.uiBarcodeScannerOp.SelectedIndex = -1;
            this.uiBarcodeScannerOp.SelectedItem = "";
            this.uiBarcodeScannerOp.Size = new System.Drawing.Size(189, 50);
            this.uiBarcodeScannerOp.TabIndex = 2;
            this.uiBarcodeScannerOp.TextValue = "";
            this.uiBarcodeScannerOp.Visible = false;
            // 
            // uiVendor
            // 
            this.uiVendor.AllCaps = false;
            this.uiVendor.BackColor = System.Drawing.SystemColors.Control;
            this.uiVendor.Caption = "Vendor";
            this.uiVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiVendor.Enabled = false;
            this.uiVendor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiVendor.ForeColor = System.Drawing.Color.Black;
            this.uiVendor.IsReadOnly = false;
            this.uiVendor.Location = new System.Drawing.Point(189, 5);
            this.uiVendor.Margin = new System.Windows.Forms.Padding(0);
            this.uiVendor.MustBeNumeric = false;
            this.uiVendor.Name = "uiVendor";
            this.uiVendor.Padding = new System.Windows.Forms.Padding(2);
            this.uiVendor.Required = true;
            this.uiVendor.SelectedIndex = -1;
            this.uiVendor.SelectedItem = "";
            this.uiVendor.Size = new System.Drawing.Size(189, 50);
            this.uiVendor.TabIndex = 1;
            this.uiVendor.TextValue = "";
            // 
            // uiPurchaseOrderNumber
            // 
            this.uiPurchaseOrderNumber.AllCaps = false;
            this.uiPurchaseOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPurchaseOrderNumber.BackColor = System.Drawing.SystemColors.Control;
            this.uiPurchaseOrderNumber.Caption = "Purchase Order Number";
            this.uiPurchaseOrderNumber.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPurchaseOrderNumber.DecimalPlaces = 2;
            this.uiPurchaseOrderNumber.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiPurchaseOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPurchaseOrderNumber.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPurchaseOrderNumber.IntegerValue = 0;
            this.uiPurchaseOrderNumber.IsPhoneNumber = false;
            this.uiPurchaseOrderNumber.IsReadOnly = true;
            this.uiPurchaseOrderNumber.Location = new System.Drawing.Point(1101, 5);
            this.uiPurchaseOrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.uiPurchaseOrderNumber.MustBeEmailAddress = false;
            this.uiPurchaseOrderNumber.MustBeNumeric = false;
            this.uiPurchaseOrderNumber.Name = "uiPurchaseOrderNumber";
            this.uiPurchaseOrderNumber.Padding = new System.Windows.Forms.Padding(2);
            this.uiPurchaseOrderNumber.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiPurchaseOrderNumber.Required = false;
            this.uiPurchaseOrderNumber.Size = new System.Drawing.Size(189, 50);
            this.uiPurchaseOrderNumber.TabIndex = 3;
            this.uiPurchaseOrderNumber.TabStop = false;
            this.uiPurchaseOrderNumber.TextValue = "";
            this.uiPurchaseOrderNumber.UseSystemPasswordChar = false;
            this.uiPurchaseOrderNumber.Visible = false;
            this.uiPurchaseOrderNumber.VisibleChanged += new System.EventHandler(this.uiPurchaseOrderNumber_VisibleChanged);
            // 
            // uiInvoiceNumber
            // 
            this.uiInvoiceNumber.AllCaps = false;
            this.uiInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiInvoiceNumber.BackColor = System.Drawing.SystemColors.Control;
            this.uiInvoiceNumber.Caption = "Invoice Number";
            this.uiInvoiceNumber.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiInvoiceNumber.DecimalPlaces = 2;
            this.uiInvoiceNumber.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiInvoiceNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiInvoiceNumber.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiInvoiceNumber.IntegerValue = 0;
            this.uiInvoiceNumber.IsPhoneNumber = false;
            this.uiInvoiceNumber.IsReadOnly = false;
            this.uiInvoiceNumber.Location = new System.Drawing.Point(912, 5);
            this.uiInvoiceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.uiInvoiceNumber.MustBeEmailAddress = false;
            this.uiInvoiceNumber.MustBeNumeric = false;
            this.uiInvoiceNumber.Name = "uiInvoiceNumber";
            this.uiInvoiceNumber.Padding = new System.Windows.Forms.Padding(2);
            this.uiInvoiceNumber.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiInvoiceNumber.Required = false;
            this.uiInvoiceNumber.Size = new System.Drawing.Size(189, 50);
            this.uiInvoiceNumber.TabIndex = 4;
            this.uiInvoiceNumber.TextValue = "";
            this.uiInvoiceNumber.UseSystemPasswordChar = false;
            this.uiInvoiceNumber.Visible = false;
            // 
            // ucEDIPayLoadID
            // 
            this.ucEDIPayLoadID.AllCaps = false;
            this.ucEDIPayLoadID.BackColor = System.Drawing.SystemColors.Control;
            this.ucEDIPayLoadID.Caption = "Perfection Payload Id";
            this.ucEDIPayLoadID.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucEDIPayLoadID.DecimalPlaces = 2;
            this.ucEDIPayLoadID.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucEDIPayLoadID.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucEDIPayLoadID.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ucEDIPayLoadID.IntegerValue = 0;
            this.ucEDIPayLoadID.IsPhoneNumber = false;
            this.ucEDIPayLoadID.IsReadOnly = true;
            this.ucEDIPayLoadID.Location = new System.Drawing.Point(0, 55);
            this.ucEDIPayLoadID.Margin = new System.Windows.Forms.Padding(0);
            this.ucEDIPayLoadID.MustBeEmailAddress = false;
            this.ucEDIPayLoadID.MustBeNumeric = false;
            this.ucEDIPayLoadID.Name = "ucEDIPayLoadID";
            this.ucEDIPayLoadID.Padding = new System.Windows.Forms.Padding(2);
            this.ucEDIPayLoadID.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucEDIPayLoadID.Required = false;
            this.ucEDIPayLoadID.Size = new System.Drawing.Size(363, 50);
            this.ucEDIPayLoadID.TabIndex = 5;
            this.ucEDIPayLoadID.TabStop = false;
            this.ucEDIPayLoadID.TextValue = "";
            this.ucEDIPayLoadID.UseSystemPasswordChar = false;
            this.ucEDIPayLoadID.Visible = false;
            // 
            // ucEDIOrderId
            // 
            this.ucEDIOrderId.AllCaps = false;
            this.ucEDIOrderId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEDIOrderId.BackColor = System.Drawing.SystemColors.Control;
            this.ucEDIOrderId.Caption = "Order Number";
            this.ucEDIOrderId.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucEDIOrderId.DecimalPlaces = 2;
            this.ucEDIOrderId.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucEDIOrderId.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucEDIOrderId.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ucEDIOrderId.IntegerValue = 0;
            this.ucEDIOrderId.IsPhoneNumber = false;
            this.ucEDIOrderId.IsReadOnly = true;
            this.ucEDIOrderId.Location = new System.Drawing.Point(1101, 55);
            this.ucEDIOrderId.Margin = new System.Windows.Forms.Padding(0);
            this.ucEDIOrderId.MustBeEmailAddress = false;
            this.ucEDIOrderId.MustBeNumeric = false;
            this.ucEDIOrderId.Name = "ucEDIOrderId";
            this.ucEDIOrderId.Padding = new System.Windows.Forms.Padding(2);
            this.ucEDIOrderId.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucEDIOrderId.Required = false;
            this.ucEDIOrderId.Size = new System.Drawing.Size(189, 50);
            this.ucEDIOrderId.TabIndex = 6;
            this.ucEDIOrderId.TabStop = false;
            this.ucEDIOrderId.TextValue = "";
            this.ucEDIOrderId.UseSystemPasswordChar = false;
            this.ucEDIOrderId.Visible = false;
            // 
            // ucEDIWebOrderId
            // 
            this.ucEDIWebOrderId.AllCaps = false;
            this.ucEDIWebOrderId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEDIWebOrderId.BackColor = System.Drawing.SystemColors.Control;
            this.ucEDIWebOrderId.Caption = "Web Order Id";
            this.ucEDIWebOrderId.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.ucEDIWebOrderId.DecimalPlaces = 2;
            this.ucEDIWebOrderId.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucEDIWebOrderId.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucEDIWebOrderId.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ucEDIWebOrderId.IntegerValue = 0;
            this.ucEDIWebOrderId.IsPhoneNumber = false;
            this.ucEDIWebOrderId.IsReadOnly = true;
            this.ucEDIWebOrderId.Location = new System.Drawing.Point(1101, 105);
            this.ucEDIWebOrderId.Margin = new System.Windows.Forms.Padding(0);
            this.ucEDIWebOrderId.MustBeEmailAddress = false;
            this.ucEDIWebOrderId.MustBeNumeric = false;
            this.ucEDIWebOrderId.Name = "ucEDIWebOrderId";
            this.ucEDIWebOrderId.Padding = new System.Windows.Forms.Padding(2);
            this.ucEDIWebOrderId.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucEDIWebOrderId.Required = false;
            this.ucEDIWebOrderId.Size = new System.Drawing.Size(189, 50);
            this.ucEDIWebOrderId.TabIndex = 7;
            this.ucEDIWebOrderId.TabStop = false;
            this.ucEDIWebOrderId.TextValue = "";
            this.ucEDIWebOrderId.UseSystemPasswordChar = false;
            this.ucEDIWebOrderId.Visible = false;
            // 
            // lblPerfectionCalculation
            // 
            this.lblPerfectionCalculation.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerfectionCalculation.ForeColor = System.Drawing.Color.Black;
            this.lblPerfectionCalculation.Location = new System.Drawing.Point(583, 5);
            this.lblPerfectionCalculation.Name = "lblPerfectionCalculation";
            this.lblPerfectionCalculation.Size = new System.Drawing.Size(200, 61);
            this.lblPerfectionCalculation.TabIndex = 8;
            this.lblPerfectionCalculation.Text = "Min / Max Calculation Parameters";
            this.lblPerfectionCalculation.Visible = false;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblPerfectionCalculation);
            this.pnlTop.Controls.Add(this.ucEDIWebOrderId);
            this.pnlTop.Controls.Add(this.ucEDIOrderId);
            this.pnlTop.Controls.Add(this.ucEDIPayLoadID);
            this.pnlTop.Controls.Add(this.uiInvoiceNumber);
            this.pnlTop.Controls.Add(this.uiPurchaseOrderNumber);
            this.pnlTop.Controls.Add(this.uiVendor);
            this.pnlTop.Controls.Add(this.uiBarcodeScannerOp);
            this.pnlTop.Controls.Add(this.uiPOStatus);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1293, 68);
            this.pnlTop.TabIndex = 1;
            // 
            // tsbSubmit
            // 
            this.tsbSubmit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSubmit.ForeColor = System.Drawing.Color.Black;
            this.tsbSubmit.Image = ((System.Drawing.Image)(resources.GetObject("tsbSubmit.Image")));
            this.tsbSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubmit.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSubmit.Name = "tsbSubmit";
            this.tsbSubmit.Size = new System.Drawing.Size(133, 25);
            this.tsbSubmit.Text = "Submit Purchase Order";
            this.tsbSubmit.Visible = false;
            this.tsbSubmit.Click += new System.EventHandler(this.tsbSubmit_Click);
            // 
            // tsbReceive
            // 
            this.tsbReceive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbReceive.ForeColor = System.Drawing.Color.Black;
            this.tsbReceive.Image = ((System.Drawing.Image)(resources.GetObject("tsbReceive.Image")));
            this.tsbReceive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReceive.Margin = new System.Windows.Forms.Padding(0);
            this.tsbReceive.Name = "tsbReceive";
            this.tsbReceive.Size = new System.Drawing.Size(135, 25);
            this.tsbReceive.Text = "Receive Purchase Order";
            this.tsbReceive.Visible = false;
            this.tsbReceive.Click += new System.EventHandler(this.tsbReceive_Click);
            // 
            // tsbReceiveBackOrder
            // 
            this.tsbReceiveBackOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbReceiveBackOrder.ForeColor = System.Drawing.Color.Black;
            this.tsbReceiveBackOrder.Image = ((System.Drawing.Image)(resources.GetObject("tsbReceiveBackOrder.Image")));
            this.tsbReceiveBackOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReceiveBackOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tsbReceiveBackOrder.Name = "tsbReceiveBackOrder";
            this.tsbReceiveBackOrder.Size = new System.Drawing.Size(112, 25);
            this.tsbReceiveBackOrder.Text = "Receive Back Order";
            this.tsbReceiveBackOrder.Click += new System.EventHandler(this.tsbReceiveBackOrder_Click);
            // 
            // tsbCancelPurchaseOrder
            // 
            this.tsbCancelPurchaseOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCancelPurchaseOrder.ForeColor = System.Drawing.Color.Black;
            this.tsbCancelPurchaseOrder.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancelPurchaseOrder.Image")));
            this.tsbCancelPurchaseOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancelPurchaseOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tsbCancelPurchaseOrder.Name = "tsbCancelPurchaseOrder";
            this.tsbCancelPurchaseOrder.Size = new System.Drawing.Size(131, 25);
            this.tsbCancelPurchaseOrder.Text = "Cancel Purchase Order";
            this.tsbCancelPurchaseOrder.Click += new System.EventHandler(this.tsbCancelPurchaseOrder_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.ForeColor = System.Drawing.Color.Black;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(120, 25);
            this.tsbPrint.Text = "Print Purchase Order";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbGenerateInvoice
            // 
            this.tsbGenerateInvoice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGenerateInvoice.ForeColor = System.Drawing.Color.Black;
            this.tsbGenerateInvoice.Image = ((System.Drawing.Image)(resources.GetObject("tsbGenerateInvoice.Image")));
            this.tsbGenerateInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGenerateInvoice.Margin = new System.Windows.Forms.Padding(0);
            this.tsbGenerateInvoice.Name = "tsbGenerateInvoice";
            this.tsbGenerateInvoice.Size = new System.Drawing.Size(99, 25);
            this.tsbGenerateInvoice.Text = "Generate Invoice";
            this.tsbGenerateInvoice.ToolTipText = "Print or Email an Invoice";
            this.tsbGenerateInvoice.Visible = false;
            this.tsbGenerateInvoice.Click += new System.EventHandler(this.tsbGenerateInvoice_Click);
            // 
            // tsbEmailInvoice
            // 
            this.tsbEmailInvoice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEmailInvoice.ForeColor = System.Drawing.Color.Black;
            this.tsbEmailInvoice.Image = ((System.Drawing.Image)(resources.GetObject("tsbEmailInvoice.Image")));
            this.tsbEmailInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEmailInvoice.Margin = new System.Windows.Forms.Padding(0);
            this.tsbEmailInvoice.Name = "tsbEmailInvoice";
            this.tsbEmailInvoice.Size = new System.Drawing.Size(81, 25);
            this.tsbEmailInvoice.Text = "Email Invoice";
            this.tsbEmailInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbEmailInvoice.Click += new System.EventHandler(this.tspEmailInvoice_Click);
            // 
            // tsbReceiveViaBarcode
            // 
            this.tsbReceiveViaBarcode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbReceiveViaBarcode.ForeColor = System.Drawing.Color.Black;
            this.tsbReceiveViaBarcode.Image = ((System.Drawing.Image)(resources.GetObject("tsbReceiveViaBarcode.Image")));
            this.tsbReceiveViaBarcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReceiveViaBarcode.Margin = new System.Windows.Forms.Padding(0);
            this.tsbReceiveViaBarcode.Name = "tsbReceiveViaBarcode";
            this.tsbReceiveViaBarcode.Size = new System.Drawing.Size(136, 25);
            this.tsbReceiveViaBarcode.Text = "Receive via Barcode File";
            this.tsbReceiveViaBarcode.Visible = false;
            this.tsbReceiveViaBarcode.Click += new System.EventHandler(this.tsbReceiveViaBarcode_Click);
            // 
            // tsbViewEDIStatus
            // 
            this.tsbViewEDIStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbViewEDIStatus.ForeColor = System.Drawing.Color.Black;
            this.tsbViewEDIStatus.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewEDIStatus.Image")));
            this.tsbViewEDIStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewEDIStatus.Margin = new System.Windows.Forms.Padding(0);
            this.tsbViewEDIStatus.Name = "tsbViewEDIStatus";
            this.tsbViewEDIStatus.Size = new System.Drawing.Size(135, 25);
            this.tsbViewEDIStatus.Text = "View Submission Status";
            this.tsbViewEDIStatus.Visible = false;
            this.tsbViewEDIStatus.Click += new System.EventHandler(this.tsbViewEDIStatus_Click);
            // 
            // tsbEmailPurchaseOrder
            // 
            this.tsbEmailPurchaseOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEmailPurchaseOrder.ForeColor = System.Drawing.Color.Black;
            this.tsbEmailPurchaseOrder.Image = ((System.Drawing.Image)(resources.GetObject("tsbEmailPurchaseOrder.Image")));
            this.tsbEmailPurchaseOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEmailPurchaseOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tsbEmailPurchaseOrder.Name = "tsbEmailPurchaseOrder";
            this.tsbEmailPurchaseOrder.Size = new System.Drawing.Size(124, 25);
            this.tsbEmailPurchaseOrder.Text = "Email Purchase Order";
            this.tsbEmailPurchaseOrder.Click += new System.EventHandler(this.tsbEmailPurchaseOrder_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSubmit,
            this.tsbReceive,
            this.tsbReceiveBackOrder,
            this.tsbCancelPurchaseOrder,
            this.tsbPrint,
            this.tsbGenerateInvoice,
            this.tsbEmailInvoice,
            this.tsbReceiveViaBarcode,
            this.tsbViewEDIStatus,
            this.tsbEmailPurchaseOrder,
            this.tsbCreateViaBarcodeFile});
            this.toolStrip1.Location = new System.Drawing.Point(0, 68);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1293, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // dgvOrderHistory
            // 
            this.dgvOrderHistory.AllowUserToAddRows = false;
            this.dgvOrderHistory.AllowUserToDeleteRows = false;
            this.dgvOrderHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvOrderHistory.Location = new System.Drawing.Point(0, 365);
            this.dgvOrderHistory.MultiSelect = false;
            this.dgvOrderHistory.Name = "dgvOrderHistory";
            this.dgvOrderHistory.ReadOnly = true;
            this.dgvOrderHistory.RowHeadersVisible = false;
            this.dgvOrderHistory.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgvOrderHistory.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvOrderHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderHistory.Size = new System.Drawing.Size(1293, 98);
            this.dgvOrderHistory.TabIndex = 6;
            this.dgvOrderHistory.Visible = false;
            // 
            // tsbCreateViaBarcodeFile
            // 
            this.tsbCreateViaBarcodeFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCreateViaBarcodeFile.ForeColor = System.Drawing.Color.Black;
            this.tsbCreateViaBarcodeFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbCreateViaBarcodeFile.Image")));
            this.tsbCreateViaBarcodeFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateViaBarcodeFile.Margin = new System.Windows.Forms.Padding(0);
            this.tsbCreateViaBarcodeFile.Name = "tsbCreateViaBarcodeFile";
            this.tsbCreateViaBarcodeFile.Size = new System.Drawing.Size(130, 25);
            this.tsbCreateViaBarcodeFile.Text = "Create via Barcode File";
            this.tsbCreateViaBarcodeFile.Click += new System.EventHandler(this.tsbCreateViaBarcodeFile_Click);
            // 
            // colTotalCost
            // 
            this.colTotalCost.DataPropertyName = "fTotalCost";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            this.colTotalCost.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTotalCost.FillWeight = 70F;
            this.colTotalCost.HeaderText = "Total Cost";
            this.colTotalCost.MaxInputLength = 50;
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.ReadOnly = true;
            this.colTotalCost.Width = 75;
            // 
            // colCostEach
            // 
            this.colCostEach.DataPropertyName = "fCostEach";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            this.colCostEach.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCostEach.FillWeight = 70F;
            this.colCostEach.HeaderText = "Each";
            this.colCostEach.Name = "colCostEach";
            this.colCostEach.ReadOnly = true;
            this.colCostEach.Width = 75;
            // 
            // colQtyBackOrderReceived
            // 
            this.colQtyBackOrderReceived.DataPropertyName = "fQuantityBackOrderReceived";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            this.colQtyBackOrderReceived.DefaultCellStyle = dataGridViewCellStyle3;
            this.colQtyBackOrderReceived.FillWeight = 70F;
            this.colQtyBackOrderReceived.HeaderText = "Qty Received";
            this.colQtyBackOrderReceived.MaxInputLength = 50;
            this.colQtyBackOrderReceived.Name = "colQtyBackOrderReceived";
            this.colQtyBackOrderReceived.Width = 75;
            // 
            // colReceivedQty
            // 
            this.colReceivedQty.DataPropertyName = "fQuantityReceived";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.colReceivedQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.colReceivedQty.FillWeight = 70F;
            this.colReceivedQty.HeaderText = "Qty Received";
            this.colReceivedQty.MaxInputLength = 50;
            this.colReceivedQty.Name = "colReceivedQty";
            this.colReceivedQty.Width = 75;
            // 
            // colBackOrderQty
            // 
            this.colBackOrderQty.DataPropertyName = "fQuantityBackOrdered";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.colBackOrderQty.DefaultCellStyle = dataGridViewCellStyle5;
            this.colBackOrderQty.FillWeight = 70F;
            this.colBackOrderQty.HeaderText = "Qty Back Ordered";
            this.colBackOrderQty.MaxInputLength = 50;
            this.colBackOrderQty.Name = "colBackOrderQty";
            this.colBackOrderQty.Width = 75;
            // 
            // colOrderQty
            // 
            this.colOrderQty.DataPropertyName = "fQuantityOrdered";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.colOrderQty.DefaultCellStyle = dataGridViewCellStyle6;
            this.colOrderQty.FillWeight = 70F;
            this.colOrderQty.HeaderText = "Order Qty";
            this.colOrderQty.MaxInputLength = 50;
            this.colOrderQty.Name = "colOrderQty";
            this.colOrderQty.Width = 75;
            // 
            // colMax
            // 
            this.colMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMax.DataPropertyName = "fxMaxQuantity";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            this.colMax.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMax.HeaderText = "Max";
            this.colMax.Name = "colMax";
            this.colMax.ReadOnly = true;
            this.colMax.Width = 50;
            // 
            // colMin
            // 
            this.colMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMin.DataPropertyName = "fxMinQuantity";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            this.colMin.DefaultCellStyle = dataGridViewCellStyle8;
            this.colMin.HeaderText = "Min";
            this.colMin.Name = "colMin";
            this.colMin.ReadOnly = true;
            this.colMin.Width = 50;
            // 
            // colQtyBackOrdered
            // 
            this.colQtyBackOrdered.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colQtyBackOrdered.DataPropertyName = "fxQuantityBackOrdered";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N0";
            this.colQtyBackOrdered.DefaultCellStyle = dataGridViewCellStyle9;
            this.colQtyBackOrdered.HeaderText = "Qty on Back Order";
            this.colQtyBackOrdered.Name = "colQtyBackOrdered";
            this.colQtyBackOrdered.ReadOnly = true;
            this.colQtyBackOrdered.Width = 50;
            // 
            // colQtyOnOrder
            // 
            this.colQtyOnOrder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colQtyOnOrder.DataPropertyName = "fxQuantityOnOrder";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            this.colQtyOnOrder.DefaultCellStyle = dataGridViewCellStyle10;
            this.colQtyOnOrder.HeaderText = "Qty on Order";
            this.colQtyOnOrder.Name = "colQtyOnOrder";
            this.colQtyOnOrder.ReadOnly = true;
            this.colQtyOnOrder.Width = 50;
            // 
            // colQtyOnHand
            // 
            this.colQtyOnHand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colQtyOnHand.DataPropertyName = "fxQuantityOnHand";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            this.colQtyOnHand.DefaultCellStyle = dataGridViewCellStyle11;
            this.colQtyOnHand.HeaderText = "Qty on Hand";
            this.colQtyOnHand.Name = "colQtyOnHand";
            this.colQtyOnHand.ReadOnly = true;
            this.colQtyOnHand.Width = 50;
            // 
            // colMinimumPurchaseQuantity
            // 
            this.colMinimumPurchaseQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMinimumPurchaseQuantity.DataPropertyName = "fMinimumPurchaseQuantity";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colMinimumPurchaseQuantity.DefaultCellStyle = dataGridViewCellStyle12;
            this.colMinimumPurchaseQuantity.HeaderText = "Min Pur Qty";
            this.colMinimumPurchaseQuantity.Name = "colMinimumPurchaseQuantity";
            this.colMinimumPurchaseQuantity.ReadOnly = true;
            this.colMinimumPurchaseQuantity.Width = 50;
            // 
            // colCaseQuantity
            // 
            this.colCaseQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCaseQuantity.DataPropertyName = "fCaseQuantity";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCaseQuantity.DefaultCellStyle = dataGridViewCellStyle13;
            this.colCaseQuantity.HeaderText = "Case Qty";
            this.colCaseQuantity.Name = "colCaseQuantity";
            this.colCaseQuantity.ReadOnly = true;
            this.colCaseQuantity.Width = 50;
            // 
            // colUOM
            // 
            this.colUOM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colUOM.DataPropertyName = "fxPurchaseUOM";
            this.colUOM.HeaderText = "UOM";
            this.colUOM.Name = "colUOM";
            this.colUOM.ReadOnly = true;
            // 
            // Column18
            // 
            this.Column18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column18.DataPropertyName = "fUserDescription";
            this.Column18.FillWeight = 120F;
            this.Column18.HeaderText = "Description";
            this.Column18.MaxInputLength = 150;
            this.Column18.Name = "Column18";
            // 
            // PricePartNumber
            // 
            this.PricePartNumber.DataPropertyName = "fUserPartNumber";
            this.PricePartNumber.HeaderText = "Part Number";
            this.PricePartNumber.MaxInputLength = 50;
            this.PricePartNumber.Name = "PricePartNumber";
            this.PricePartNumber.ReadOnly = true;
            this.PricePartNumber.Width = 150;
            // 
            // PriceBrand
            // 
            this.PriceBrand.DataPropertyName = "fBrandDescription";
            this.PriceBrand.FillWeight = 60F;
            this.PriceBrand.HeaderText = "Brand";
            this.PriceBrand.MaxInputLength = 50;
            this.PriceBrand.Name = "PriceBrand";
            this.PriceBrand.ReadOnly = true;
            // 
            // colSequence
            // 
            this.colSequence.DataPropertyName = "fSequence";
            this.colSequence.HeaderText = "Sequence";
            this.colSequence.Name = "colSequence";
            this.colSequence.Visible = false;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "";
            this.colDelete.Name = "colDelete";
            this.colDelete.Width = 20;
            // 
            // dgvLineItems
            // 
            this.dgvLineItems.AllowUserToAddRows = false;
            this.dgvLineItems.AllowUserToDeleteRows = false;
            this.dgvLineItems.AllowUserToResizeColumns = false;
            this.dgvLineItems.AllowUserToResizeRows = false;
            this.dgvLineItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLineItems.ColumnHeadersHeight = 80;
            this.dgvLineItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLineItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDelete,
            this.colSequence,
            this.PriceBrand,
            this.PricePartNumber,
            this.Column18,
            this.colUOM,
            this.colCaseQuantity,
            this.colMinimumPurchaseQuantity,
            this.colQtyOnHand,
            this.colQtyOnOrder,
            this.colQtyBackOrdered,
            this.colMin,
            this.colMax,
            this.colOrderQty,
            this.colBackOrderQty,
            this.colReceivedQty,
            this.colQtyBackOrderReceived,
            this.colCostEach,
            this.colTotalCost});
            this.dgvLineItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLineItems.Location = new System.Drawing.Point(0, 93);
            this.dgvLineItems.Margin = new System.Windows.Forms.Padding(0);
            this.dgvLineItems.Name = "dgvLineItems";
            this.dgvLineItems.RowHeadersVisible = false;
            this.dgvLineItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLineItems.Size = new System.Drawing.Size(1293, 250);
            this.dgvLineItems.TabIndex = 1;
            this.dgvLineItems.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLineItems_CellClick);
            this.dgvLineItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLineItems_CellEndEdit);
            this.dgvLineItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLineItems_DataError);
            this.dgvLineItems.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLineItems_RowEnter);
            this.dgvLineItems.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvLineItems_RowsAdded);
            // 
            // lblOrderHistory
            // 
            this.lblOrderHistory.BackColor = System.Drawing.Color.Black;
            this.lblOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblOrderHistory.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderHistory.ForeColor = System.Drawing.Color.White;
            this.lblOrderHistory.Location = new System.Drawing.Point(0, 343);
            this.lblOrderHistory.Name = "lblOrderHistory";
            this.lblOrderHistory.Size = new System.Drawing.Size(1293, 22);
            this.lblOrderHistory.TabIndex = 7;
            this.lblOrderHistory.Text = "Order History";
            this.lblOrderHistory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrderHistory.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.uiBarcodeText);
            this.pnlButtons.Controls.Add(this.btnBarcode);
            this.pnlButtons.Controls.Add(this.btnCancelPurchaseOrder);
            this.pnlButtons.Controls.Add(this.txtMessage);
            this.pnlButtons.Controls.Add(this.label1);
            this.pnlButtons.Controls.Add(this.lblCost);
            this.pnlButtons.Controls.Add(this.btnReceiveAll);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnFindProduct);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 463);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1293, 80);
            this.pnlButtons.TabIndex = 2;
            // 
            // uiBarcodeText
            // 
            this.uiBarcodeText.AllCaps = false;
            this.uiBarcodeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiBarcodeText.BackColor = System.Drawing.SystemColors.Control;
            this.uiBarcodeText.Caption = "Barcode Entry";
            this.uiBarcodeText.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiBarcodeText.DecimalPlaces = 2;
            this.uiBarcodeText.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiBarcodeText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiBarcodeText.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiBarcodeText.IntegerValue = 0;
            this.uiBarcodeText.IsPhoneNumber = false;
            this.uiBarcodeText.IsReadOnly = false;
            this.uiBarcodeText.Location = new System.Drawing.Point(911, 31);
            this.uiBarcodeText.Margin = new System.Windows.Forms.Padding(0);
            this.uiBarcodeText.MustBeEmailAddress = false;
            this.uiBarcodeText.MustBeNumeric = false;
            this.uiBarcodeText.Name = "uiBarcodeText";
            this.uiBarcodeText.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.uiBarcodeText.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiBarcodeText.Required = false;
            this.uiBarcodeText.Size = new System.Drawing.Size(127, 46);
            this.uiBarcodeText.TabIndex = 11;
            this.uiBarcodeText.TextValue = "";
            this.uiBarcodeText.UseSystemPasswordChar = false;
            // 
            // btnBarcode
            // 
            this.btnBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBarcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnBarcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBarcode.ForeColor = System.Drawing.Color.Black;
            this.btnBarcode.Image = ((System.Drawing.Image)(resources.GetObject("btnBarcode.Image")));
            this.btnBarcode.Location = new System.Drawing.Point(1038, 49);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(31, 28);
            this.btnBarcode.TabIndex = 10;
            this.btnBarcode.UseVisualStyleBackColor = false;
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnCancelPurchaseOrder
            // 
            this.btnCancelPurchaseOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancelPurchaseOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCancelPurchaseOrder.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCancelPurchaseOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelPurchaseOrder.ForeColor = System.Drawing.Color.Black;
            this.btnCancelPurchaseOrder.Location = new System.Drawing.Point(642, 49);
            this.btnCancelPurchaseOrder.Name = "btnCancelPurchaseOrder";
            this.btnCancelPurchaseOrder.Size = new System.Drawing.Size(163, 28);
            this.btnCancelPurchaseOrder.TabIndex = 8;
            this.btnCancelPurchaseOrder.Text = "Cancel";
            this.btnCancelPurchaseOrder.UseVisualStyleBackColor = false;
            this.btnCancelPurchaseOrder.Click += new System.EventHandler(this.btnCancelPurchaseOrder_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMessage.ForeColor = System.Drawing.Color.Black;
            this.txtMessage.Location = new System.Drawing.Point(6, 20);
            this.txtMessage.MaxLength = 250;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(307, 54);
            this.txtMessage.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Comments";
            // 
            // lblCost
            // 
            this.lblCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCost.ForeColor = System.Drawing.Color.Black;
            this.lblCost.Location = new System.Drawing.Point(1035, 0);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(240, 46);
            this.lblCost.TabIndex = 5;
            this.lblCost.Text = "$0.00";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnReceiveAll
            // 
            this.btnReceiveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReceiveAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnReceiveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReceiveAll.ForeColor = System.Drawing.Color.Black;
            this.btnReceiveAll.Location = new System.Drawing.Point(1193, 49);
            this.btnReceiveAll.Name = "btnReceiveAll";
            this.btnReceiveAll.Size = new System.Drawing.Size(97, 28);
            this.btnReceiveAll.TabIndex = 1;
            this.btnReceiveAll.Text = "Receive All";
            this.btnReceiveAll.UseVisualStyleBackColor = false;
            this.btnReceiveAll.Visible = false;
            this.btnReceiveAll.Click += new System.EventHandler(this.btnReceiveAll_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(473, 49);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(163, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnFindProduct
            // 
            this.btnFindProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnFindProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindProduct.ForeColor = System.Drawing.Color.Black;
            this.btnFindProduct.Location = new System.Drawing.Point(1090, 49);
            this.btnFindProduct.Name = "btnFindProduct";
            this.btnFindProduct.Size = new System.Drawing.Size(97, 28);
            this.btnFindProduct.TabIndex = 0;
            this.btnFindProduct.Text = "Find Product";
            this.btnFindProduct.UseVisualStyleBackColor = false;
            this.btnFindProduct.Click += new System.EventHandler(this.btnFindProduct_Click);
            // 
            // frmEditPurchaseOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1303, 663);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(866, 610);
            this.Name = "frmEditPurchaseOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2022";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.TheSaveOrSelectButton, 0);
            this.Controls.SetChildIndex(this.TheBackButton, 0);
            this.Controls.SetChildIndex(this.TheHomeButton, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsGrid.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineItems)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Edits one job and its line items, then on Save writes the job, its line records, quantities on
 * hand and inventory tracking records. Products reach the grid in four ways, all through
 * AddLineItem: the find-product window, the barcode text box, a barcode file import, and a
 * keyboard scanner. For the scanner, the nested MessageFilter intercepts keystrokes
 * application-wide and assembles them into a code passed to ScanDataReceived. Each constructor
 * installs that filter and runs InitializeData, which loads EditJob and the grid's LineItems
 * table; OnLoad reads the scanner key codes from company settings, and OnClosed removes the
 * filter. StartingQuantities and SessionTimeStamp let Save adjust stock by the change since load,
 * and let repeated additions in one session merge into one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using INVDATA = InventoryData.Manager;

namespace InventoryManagement {
    /// <summary>
    /// The form sets itself as the find-product window's ProductAcceptor, so that window's
    /// selections arrive here through the public AddLineItem.
    /// </summary>
    public class frmJob : frmBase, IAcceptsProduct {
        /// <summary>
        /// No job is passed, so EditJob is still null when InitializeData hands it by ref to
        /// JobHelper.InitJobData; the job that call leaves there is what the form edits.
        /// </summary>
        public frmJob() {
            InitializeComponent();
            if (!this.DesignMode) {
                MyMessageFilter = new MessageFilter {
                    Main = this
                };
                // An application message filter sees keyboard messages for the whole message loop,
                // including other open forms, before any control gets them.
                Application.AddMessageFilter(MyMessageFilter);
                InitializeData();
            }
        }

        /// <summary>
        /// The initial number and description are written after InitializeData, so they replace
        /// what it loaded into these two fields.
        /// </summary>
        public frmJob(string InitialJobNumber, string InitialJobDescription) {
            InitializeComponent();
            if (!this.DesignMode) {
                MyMessageFilter = new MessageFilter {
                    Main = this
                };
                Application.AddMessageFilter(MyMessageFilter);
                InitializeData();

                uiJobNumber.TextValue = InitialJobNumber;
                uiDescription.TextValue = InitialJobDescription;
                CompanySettings j = new CompanySettings(Session.LoginCompany);
                // The read-only lock is checked again here because InitializeData's check ran
                // before the initial job number was placed in the field.
                if (j.AllowUserToOverwriteJobNumber == false && uiJobNumber.TextValue.Length > 0) {
                    uiJobNumber.IsReadOnly = true;
                }

            }
            
        }

        public frmJob(INVDATA.tblJob EditJob) {
            InitializeComponent();
            if (!this.DesignMode) {
                
                MyMessageFilter = new MessageFilter {
                    Main = this
                };
                Application.AddMessageFilter(MyMessageFilter);

                // EditJob must be set before InitializeData, because that method passes it to
                // InitJobData and reads it straight back.
                this.EditJob = EditJob;
                InitializeData();
            }
        }

        #region Components

        private TELDENO.ucLbl uiEmployee;
        private TELDENO.ucLbl uiJobNumber;
        private TELDENO.ucDate uiDate;
        private TELDENO.ucLbl uiDescription;
        private TELDENO.ucDdl uiJobStatus;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.DataGridView dgvLineItems;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnIncreaseQuantity;
        private System.Windows.Forms.Button btnDecreaseQuantity;
        private System.Windows.Forms.Button btnFindProduct;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Kept so OnLoad and OnClosed can remove the same filter instance that the constructor
        /// added.
        /// </summary>
        private System.Windows.Forms.IMessageFilter MyMessageFilter;
        private bool mLeftCtrlDown;
        /// <summary>
        /// Set while Shift is held during a scan, so scanned letters keep their upper case.
        /// </summary>
        private bool mScanShiftDown;
        /// <summary>
        /// True from a completed three-key prefix until the suffix key arrives; while it is set,
        /// every key-down is taken as barcode data.
        /// </summary>
        private bool mScanning;
        /// <summary>
        /// Set when the first prefix key is seen; while set, key-up and character messages are
        /// swallowed as well.
        /// </summary>
        private bool mInScanPrefix;
        private System.Windows.Forms.Button btnImportViaBarCodeFile;
        private TELDENO.ucLbl uiBarcodeText;
        private Button btnBarcode;
        private DataGridViewTextBoxColumn colSequence;
        private DataGridViewTextBoxColumn colEmployee;
        private DataGridViewTextBoxColumn colTimeStamp;
        private DataGridViewTextBoxColumn prdBrand;
        private DataGridViewTextBoxColumn prdPartNumber;
        private DataGridViewTextBoxColumn prdDescription;
        /// <summary>
        /// Qty is the only column not marked read-only; CellEndEdit and DataError guard the values
        /// typed into it.
        /// </summary>
        private DataGridViewTextBoxColumn prdQuantity;
        private DataGridViewTextBoxColumn prdUOM;

        /// <summary>
        /// Builds the layout inside frmBase's panel1 and places its three navigation buttons. It
        /// also wires the Click handlers and the grid's CellEndEdit, DataError and RowPostPaint
        /// handlers.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJob));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiEmployee = new TELDENO.ucLbl();
            this.uiJobNumber = new TELDENO.ucLbl();
            this.uiDate = new TELDENO.ucDate();
            this.uiDescription = new TELDENO.ucLbl();
            this.uiJobStatus = new TELDENO.ucDdl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.uiBarcodeText = new TELDENO.ucLbl();
            this.btnBarcode = new System.Windows.Forms.Button();
            this.btnImportViaBarCodeFile = new System.Windows.Forms.Button();
            this.btnIncreaseQuantity = new System.Windows.Forms.Button();
            this.btnDecreaseQuantity = new System.Windows.Forms.Button();
            this.btnFindProduct = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvLineItems = new System.Windows.Forms.DataGridView();
            this.colSequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdBrand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdPartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvLineItems);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Size = new System.Drawing.Size(994, 542);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(317, 627);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(567, 627);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(442, 627);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.uiEmployee);
            this.flowLayoutPanel1.Controls.Add(this.uiJobNumber);
            this.flowLayoutPanel1.Controls.Add(this.uiDate);
            this.flowLayoutPanel1.Controls.Add(this.uiDescription);
            this.flowLayoutPanel1.Controls.Add(this.uiJobStatus);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(994, 60);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // uiEmployee
            // 
            this.uiEmployee.AllCaps = false;
            this.uiEmployee.BackColor = System.Drawing.SystemColors.Control;
            this.uiEmployee.Caption = "Employee";
            this.uiEmployee.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiEmployee.DecimalPlaces = 2;
            this.uiEmployee.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiEmployee.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiEmployee.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiEmployee.IntegerValue = 0;
            this.uiEmployee.IsPhoneNumber = false;
            this.uiEmployee.IsReadOnly = true;
            this.uiEmployee.Location = new System.Drawing.Point(0, 0);
            this.uiEmployee.Margin = new System.Windows.Forms.Padding(0);
            this.uiEmployee.MustBeEmailAddress = false;
            this.uiEmployee.MustBeNumeric = false;
            this.uiEmployee.Name = "uiEmployee";
            this.uiEmployee.Padding = new System.Windows.Forms.Padding(2);
            this.uiEmployee.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiEmployee.Required = true;
            this.uiEmployee.Size = new System.Drawing.Size(189, 50);
            this.uiEmployee.TabIndex = 0;
            this.uiEmployee.TabStop = false;
            this.uiEmployee.TextValue = "";
            this.uiEmployee.UseSystemPasswordChar = false;
            // 
            // uiJobNumber
            // 
            this.uiJobNumber.AllCaps = false;
            this.uiJobNumber.BackColor = System.Drawing.SystemColors.Control;
            this.uiJobNumber.Caption = "Job Number";
            this.uiJobNumber.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiJobNumber.DecimalPlaces = 2;
            this.uiJobNumber.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiJobNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiJobNumber.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiJobNumber.IntegerValue = 0;
            this.uiJobNumber.IsPhoneNumber = false;
            this.uiJobNumber.IsReadOnly = false;
            this.uiJobNumber.Location = new System.Drawing.Point(189, 0);
            this.uiJobNumber.Margin = new System.Windows.Forms.Padding(0);
            this.uiJobNumber.MustBeEmailAddress = false;
            this.uiJobNumber.MustBeNumeric = false;
            this.uiJobNumber.Name = "uiJobNumber";
            this.uiJobNumber.Padding = new System.Windows.Forms.Padding(2);
            this.uiJobNumber.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiJobNumber.Required = true;
            this.uiJobNumber.Size = new System.Drawing.Size(137, 50);
            this.uiJobNumber.TabIndex = 1;
            this.uiJobNumber.TextValue = "";
            this.uiJobNumber.UseSystemPasswordChar = false;
            // 
            // uiDate
            // 
            this.uiDate.Caption = "Date";
            this.uiDate.DateValue = new System.DateTime(2014, 3, 15, 17, 9, 39, 331);
            this.uiDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiDate.Location = new System.Drawing.Point(326, 0);
            this.uiDate.Margin = new System.Windows.Forms.Padding(0);
            this.uiDate.Name = "uiDate";
            this.uiDate.Padding = new System.Windows.Forms.Padding(2);
            this.uiDate.Size = new System.Drawing.Size(106, 50);
            this.uiDate.TabIndex = 2;
            // 
            // uiDescription
            // 
            this.uiDescription.AllCaps = false;
            this.uiDescription.BackColor = System.Drawing.SystemColors.Control;
            this.uiDescription.Caption = "Job Description";
            this.uiDescription.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiDescription.DecimalPlaces = 2;
            this.uiDescription.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiDescription.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiDescription.IntegerValue = 0;
            this.uiDescription.IsPhoneNumber = false;
            this.uiDescription.IsReadOnly = false;
            this.uiDescription.Location = new System.Drawing.Point(432, 0);
            this.uiDescription.Margin = new System.Windows.Forms.Padding(0);
            this.uiDescription.MustBeEmailAddress = false;
            this.uiDescription.MustBeNumeric = false;
            this.uiDescription.Name = "uiDescription";
            this.uiDescription.Padding = new System.Windows.Forms.Padding(2);
            this.uiDescription.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiDescription.Required = true;
            this.uiDescription.Size = new System.Drawing.Size(282, 50);
            this.uiDescription.TabIndex = 3;
            this.uiDescription.TextValue = "";
            this.uiDescription.UseSystemPasswordChar = false;
            // 
            // uiJobStatus
            // 
            this.uiJobStatus.AllCaps = false;
            this.uiJobStatus.BackColor = System.Drawing.SystemColors.Control;
            this.uiJobStatus.Caption = "Job Status";
            this.uiJobStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiJobStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiJobStatus.ForeColor = System.Drawing.Color.Black;
            this.uiJobStatus.IsReadOnly = false;
            this.uiJobStatus.Location = new System.Drawing.Point(714, 0);
            this.uiJobStatus.Margin = new System.Windows.Forms.Padding(0);
            this.uiJobStatus.MustBeNumeric = false;
            this.uiJobStatus.Name = "uiJobStatus";
            this.uiJobStatus.Padding = new System.Windows.Forms.Padding(2);
            this.uiJobStatus.Required = true;
            this.uiJobStatus.SelectedIndex = -1;
            this.uiJobStatus.SelectedItem = "";
            this.uiJobStatus.Size = new System.Drawing.Size(144, 50);
            this.uiJobStatus.TabIndex = 4;
            this.uiJobStatus.TextValue = "";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.uiBarcodeText);
            this.pnlButtons.Controls.Add(this.btnBarcode);
            this.pnlButtons.Controls.Add(this.btnImportViaBarCodeFile);
            this.pnlButtons.Controls.Add(this.btnIncreaseQuantity);
            this.pnlButtons.Controls.Add(this.btnDecreaseQuantity);
            this.pnlButtons.Controls.Add(this.btnFindProduct);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 488);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(994, 54);
            this.pnlButtons.TabIndex = 1;
            // 
            // uiBarcodeText
            // 
            this.uiBarcodeText.AllCaps = false;
            this.uiBarcodeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiBarcodeText.BackColor = System.Drawing.SystemColors.Control;
            this.uiBarcodeText.Caption = "Barcode Entry";
            this.uiBarcodeText.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiBarcodeText.DecimalPlaces = 2;
            this.uiBarcodeText.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiBarcodeText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiBarcodeText.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiBarcodeText.IntegerValue = 0;
            this.uiBarcodeText.IsPhoneNumber = false;
            this.uiBarcodeText.IsReadOnly = false;
            this.uiBarcodeText.Location = new System.Drawing.Point(649, 0);
            this.uiBarcodeText.Margin = new System.Windows.Forms.Padding(0);
            this.uiBarcodeText.MustBeEmailAddress = false;
            this.uiBarcodeText.MustBeNumeric = false;
            this.uiBarcodeText.Name = "uiBarcodeText";
            this.uiBarcodeText.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.uiBarcodeText.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiBarcodeText.Required = false;
            this.uiBarcodeText.Size = new System.Drawing.Size(127, 46);
            this.uiBarcodeText.TabIndex = 13;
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
            this.btnBarcode.Location = new System.Drawing.Point(779, 16);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(31, 28);
            this.btnBarcode.TabIndex = 12;
            this.btnBarcode.UseVisualStyleBackColor = false;
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnImportViaBarCodeFile
            // 
            this.btnImportViaBarCodeFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnImportViaBarCodeFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportViaBarCodeFile.ForeColor = System.Drawing.Color.Black;
            this.btnImportViaBarCodeFile.Location = new System.Drawing.Point(106, 16);
            this.btnImportViaBarCodeFile.Name = "btnImportViaBarCodeFile";
            this.btnImportViaBarCodeFile.Size = new System.Drawing.Size(198, 28);
            this.btnImportViaBarCodeFile.TabIndex = 8;
            this.btnImportViaBarCodeFile.Text = "Import via Barcode File";
            this.btnImportViaBarCodeFile.UseVisualStyleBackColor = false;
            this.btnImportViaBarCodeFile.Click += new System.EventHandler(this.btnImportViaBarCodeFile_Click);
            // 
            // btnIncreaseQuantity
            // 
            this.btnIncreaseQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnIncreaseQuantity.BackColor = System.Drawing.Color.Green;
            this.btnIncreaseQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIncreaseQuantity.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIncreaseQuantity.ForeColor = System.Drawing.Color.White;
            this.btnIncreaseQuantity.Location = new System.Drawing.Point(940, 5);
            this.btnIncreaseQuantity.Name = "btnIncreaseQuantity";
            this.btnIncreaseQuantity.Size = new System.Drawing.Size(51, 45);
            this.btnIncreaseQuantity.TabIndex = 6;
            this.btnIncreaseQuantity.Text = "+";
            this.btnIncreaseQuantity.UseVisualStyleBackColor = false;
            this.btnIncreaseQuantity.Click += new System.EventHandler(this.btnIncreaseQuantity_Click);
            // 
            // btnDecreaseQuantity
            // 
            this.btnDecreaseQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecreaseQuantity.BackColor = System.Drawing.Color.Red;
            this.btnDecreaseQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDecreaseQuantity.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDecreaseQuantity.ForeColor = System.Drawing.Color.White;
            this.btnDecreaseQuantity.Location = new System.Drawing.Point(883, 5);
            this.btnDecreaseQuantity.Name = "btnDecreaseQuantity";
            this.btnDecreaseQuantity.Size = new System.Drawing.Size(51, 45);
            this.btnDecreaseQuantity.TabIndex = 7;
            this.btnDecreaseQuantity.Text = "-";
            this.btnDecreaseQuantity.UseVisualStyleBackColor = false;
            this.btnDecreaseQuantity.Click += new System.EventHandler(this.btnDecreaseQuantity_Click);
            // 
            // btnFindProduct
            // 
            this.btnFindProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnFindProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindProduct.ForeColor = System.Drawing.Color.Black;
            this.btnFindProduct.Location = new System.Drawing.Point(3, 16);
            this.btnFindProduct.Name = "btnFindProduct";
            this.btnFindProduct.Size = new System.Drawing.Size(97, 28);
            this.btnFindProduct.TabIndex = 2;
            this.btnFindProduct.Text = "Find Product";
            this.btnFindProduct.UseVisualStyleBackColor = false;
            this.btnFindProduct.Click += new System.EventHandler(this.btnFindProduct_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(432, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvLineItems
            // 
            this.dgvLineItems.AllowUserToAddRows = false;
            this.dgvLineItems.AllowUserToResizeColumns = false;
            this.dgvLineItems.AllowUserToResizeRows = false;
            this.dgvLineItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLineItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLineItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSequence,
            this.colEmployee,
            this.colTimeStamp,
            this.prdBrand,
            this.prdPartNumber,
            this.prdDescription,
            this.prdQuantity,
            this.prdUOM});
            this.dgvLineItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLineItems.Location = new System.Drawing.Point(0, 60);
            this.dgvLineItems.Name = "dgvLineItems";
            this.dgvLineItems.RowHeadersWidth = 30;
            this.dgvLineItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLineItems.Size = new System.Drawing.Size(994, 428);
            this.dgvLineItems.TabIndex = 1;
            this.dgvLineItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLineItems_CellEndEdit);
            this.dgvLineItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLineItems_DataError);
            this.dgvLineItems.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvLineItems_RowPostPaint);
            // 
            // colSequence
            // 
            this.colSequence.HeaderText = "Sequence";
            this.colSequence.Name = "colSequence";
            this.colSequence.Visible = false;
            // 
            // colEmployee
            // 
            this.colEmployee.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEmployee.DataPropertyName = "fEmployeeName";
            this.colEmployee.HeaderText = "Employee";
            this.colEmployee.Name = "colEmployee";
            // 
            // colTimeStamp
            // 
            this.colTimeStamp.DataPropertyName = "fDateTimeStamp";
            dataGridViewCellStyle1.NullValue = null;
            this.colTimeStamp.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTimeStamp.HeaderText = "Time Stamp";
            this.colTimeStamp.Name = "colTimeStamp";
            this.colTimeStamp.ReadOnly = true;
            this.colTimeStamp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTimeStamp.Width = 125;
            // 
            // prdBrand
            // 
            this.prdBrand.DataPropertyName = "fBrandDescription";
            this.prdBrand.HeaderText = "Brand";
            this.prdBrand.Name = "prdBrand";
            this.prdBrand.ReadOnly = true;
            this.prdBrand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // prdPartNumber
            // 
            this.prdPartNumber.DataPropertyName = "fPartNumber";
            this.prdPartNumber.HeaderText = "Part #";
            this.prdPartNumber.Name = "prdPartNumber";
            this.prdPartNumber.ReadOnly = true;
            this.prdPartNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.prdPartNumber.Width = 150;
            // 
            // prdDescription
            // 
            this.prdDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prdDescription.DataPropertyName = "fProductDescription";
            this.prdDescription.HeaderText = "Description";
            this.prdDescription.Name = "prdDescription";
            this.prdDescription.ReadOnly = true;
            this.prdDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // prdQuantity
            // 
            this.prdQuantity.DataPropertyName = "fQuantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.prdQuantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.prdQuantity.HeaderText = "Qty";
            this.prdQuantity.MaxInputLength = 10;
            this.prdQuantity.Name = "prdQuantity";
            this.prdQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.prdQuantity.Width = 75;
            // 
            // prdUOM
            // 
            this.prdUOM.DataPropertyName = "fSellUnitOfMeasure";
            this.prdUOM.HeaderText = "UOM";
            this.prdUOM.Name = "prdUOM";
            this.prdUOM.ReadOnly = true;
            this.prdUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.prdUOM.Width = 75;
            // 
            // frmJob
            // 
            this.ClientSize = new System.Drawing.Size(1004, 662);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1020, 700);
            this.Name = "frmJob";
            this.Text = "SelreVex - Copyright © 2023";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // The barcode box and button are shown only for the Direct vendor management system;
            // Enter in the box then clicks the button via HandleSearchBox_KeyDown.
            uiBarcodeText.Visible = false;
            btnBarcode.Visible = false;

            if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Direct) {
                uiBarcodeText.Visible = true;
                uiBarcodeText.Focus();
                uiBarcodeText.HandleKeyDown += new TELDENO.ucLbl.OnKeyDownDelegate(HandleSearchBox_KeyDown);
                btnBarcode.Visible = true;
            }

            CompanySettings j = new CompanySettings(Session.LoginCompany);
            // The prefix setting is expected to hold three key codes separated by ';' and the
            // suffix setting one. For example, "10;20;30" splits into three parts, and
            // ScannerPrefix1..3 become 10, 20 and 30.
            string[] StringSplit = j.BarcodeScannerPrefix.Split(';');
            string[] StringSplit1 = j.BarcodeScannerSuffix.Split(';');

            // With any other number of prefix parts the filter is removed, so hardware scans are
            // not recognised on this form; the barcode box and file import still work.
            if (StringSplit.Length != 3) {
                Application.RemoveMessageFilter(MyMessageFilter);
            }

            // If the suffix has more than one part, the field defaults stay in use while the
            // filter remains installed. Each TryParse that fails writes 0 into its field.
            if (StringSplit.Length == 3 && StringSplit1.Length == 1) {
                Int32.TryParse(StringSplit[0], out ScannerPrefix1);
                Int32.TryParse(StringSplit[1], out ScannerPrefix2);
                Int32.TryParse(StringSplit[2], out ScannerPrefix3);
                Int32.TryParse(StringSplit1[0], out ScannerSuffix1);
            }

        }

        #region Initialize

        /// <summary>
        /// Loads company rules, status choices, the job and its lines, then fills the header fields
        /// and binds the grid.
        /// </summary>
        private void InitializeData() {
            CompanySettings cs = new CompanySettings(Session.LoginCompany);

            if (!cs.RequireJobNumber) {
                uiJobNumber.Required = false;
            }
            if (cs.AllowUserToOverwriteJobNumber == false && uiJobNumber.TextValue.Trim().Length > 0) {
                uiJobNumber.IsReadOnly = true;
            }
            

            // Every status description is offered in the drop-down; the job's own status is then
            // selected by text below.
            foreach (INVDATA.tblJobStatus js in AccountData.ListOfJobStatuses(null)) {
                uiJobStatus.Items.Add(new DRANEBEX.TranslationItemValue(js.fJobStatusDescription));
            }
            InventoryManagement.Data.JobHelper.InitJobData(ref EditJob, ref LineItems, cs);


            // Marks the loaded rows Unchanged, so OnClosing's prompt and Save's RowState tests
            // only see edits made after loading.
            LineItems.AcceptChanges();

            // These lookups are not null-checked: the job must reference an employee with contact
            // information and an existing status.
            INVDATA.tblContactInformation ci = INVDATA.tblContactInformation.SelectOne(INVDATA.tblEmployee.SelectOne(EditJob.fkEmployeeId).fkContactInformationId);
            INVDATA.tblJobStatus js2 = INVDATA.tblJobStatus.SelectOne(EditJob.fkJobStatusId);

            // The creation date is stored as ticks in a nullable field and must have a value here.
            uiDate.DateValue = new DateTime(EditJob.fDateCreated.Value);
            uiDescription.TextValue = EditJob.fJobDescription;

            uiEmployee.TextValue = string.Format("{0} {1}", ci.fContactFirstName, ci.fContactLastName).Trim();
            uiJobNumber.TextValue = EditJob.fJobNumber;

            uiJobStatus.TextValue = js2.fJobStatusDescription;

            dgvLineItems.AutoGenerateColumns = false;
            // With column generation off, the grid shows only the designed columns, bound by
            // DataPropertyName. Each grid row wraps a DataRowView, which is why the handlers cast
            // DataBoundItem to reach the typed row.
            dgvLineItems.DataSource = LineItems.JobLineItems;

            // Records each loaded line's quantity by JobLineItemId so Save can charge stock only
            // for the difference; the ids must be unique or Add throws.
            foreach (dsJobLineItems.JobLineItemsRow job in LineItems.JobLineItems) {
                StartingQuantities.Add(job.JobLineItemId, job.fQuantity);
            }

            // Repeated after the job number has been filled from EditJob, so an existing number is
            // locked when the company does not allow overwriting it.
            if (cs.AllowUserToOverwriteJobNumber == false && uiJobNumber.TextValue.Trim().Length > 0) {
                uiJobNumber.IsReadOnly = true;
            }
        }
       
        #endregion

        /// <summary>
        /// One find-product window is kept in fsp and shown again while it is still alive. Because
        /// CloseAfterSelection is false, it stays open and can send several products through
        /// AddLineItem.
        /// </summary>
        private void btnFindProduct_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;

            try {
                if (fsp == null || fsp.IsDisposed) {
                    fsp = new frmFindProduct();
                    fsp.ProductAcceptor = this;
                    fsp.CloseAfterSelection = false;
                    fsp.ShowQuantity = true;
                    fsp.Show(this);
                }
                else {
                    fsp.Show(this);
                }
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Matches AddLineItem's signature so the call can be marshalled to the UI thread with
        /// Invoke.
        /// </summary>
        private delegate void AddItemAcrossThread(decimal quantity, int InventoryItemId);
        
        /// <summary>
        /// Adds a quantity of an inventory item to the grid. If the item was already added in this
        /// session (same id and SessionTimeStamp), that row's quantity grows instead. Lines loaded
        /// from the saved job carry their own stamps, so they are not merged into. Example:
        /// scanning the same barcode twice at 1 each gives one row with 2. The row is then selected
        /// and opened for quantity editing.
        /// </summary>
        public void AddLineItem(decimal quantity, int InventoryItemId) {

            // Calls arriving after the form is disposed, or before its handle exists, are dropped.
            if (this.IsDisposed || !this.Created) {
                return;
            }
            else if (this.InvokeRequired) {
                // Invoke blocks until the UI thread has run the call, so callers on other threads
                // see the row added when it returns.
                Invoke(new AddItemAcrossThread(AddLineItem), quantity, InventoryItemId);
            }
            else {

                bool bJobLineItemAlreadyExists = false;

                foreach (DataGridViewRow row in dgvLineItems.Rows) {
                    dsJobLineItems.JobLineItemsRow crow = ((DataRowView)row.DataBoundItem).Row as dsJobLineItems.JobLineItemsRow;
                    // Clears the selection on rows as it scans, so the row selected further down
                    // ends up the only highlighted one.
                    row.Selected = false;

                    if (crow.fkInventoryItemId == InventoryItemId && crow.fDateTimeStamp.Equals(SessionTimeStamp)) {
                        bJobLineItemAlreadyExists = true;
                        crow.fQuantity += quantity;
                        // The open quantity editor is given the new quantity, as Windows does when
                        // the row being edited changes; Mono keeps the old text and writes it back.
                        if (dgvLineItems.CurrentCellAddress.Y == row.Index)
                            dgvLineItems.RefreshEdit();
                        break;
                    }
                }

                if (!bJobLineItemAlreadyExists) {
                    // With no logged-in employee, the first employee of company 1 is used.
                    INVDATA.tblEmployee ThisEmployee = Session.LoginEmployee ?? INVDATA.tblEmployee.SelectFirst(fkCompanyId: 1);

                    INVDATA.tblEmployee EmployeeForEmployeeNameField = ThisEmployee;
                    // The employee column shows the contact's last name, or the first name when
                    // the last name is empty.
                    string emp = !String.IsNullOrEmpty(EmployeeForEmployeeNameField.fkContactInformation.fContactLastName) ? EmployeeForEmployeeNameField.fkContactInformation.fContactLastName : EmployeeForEmployeeNameField.fkContactInformation.fContactFirstName;

                    // Only the first search result is used, because of the break below; if the
                    // search finds nothing, no row is added.
                    foreach (INVDATA.SearchInventoryItems searchItem in CompanyData.SearchInventoryItems(InventoryItemId: InventoryItemId)) {


                        // When the item has a dispensing unit of measure, the entry with the same
                        // part number and that unit is preferred for id, part, description and
                        // unit; the brand still comes from the first result.
                        if (!string.IsNullOrEmpty(searchItem.fDispensingUnitOfMeasure)) {
                            var partSearchItem = INVDATA.SearchInventoryItems.SelectFirst(fPartNumber: searchItem.fPartNumber, fDispensingUnitOfMeasure: searchItem.fDispensingUnitOfMeasure);
                            if (partSearchItem != null) {
                                // The sequence argument is the current row count, so with three
                                // rows present the new row gets 3.
                                LineItems.JobLineItems.AddJobLineItemsRow(0, 0, partSearchItem.InventoryItemId, SessionTimeStamp, searchItem.fBrandDescription, partSearchItem.fPartNumber, partSearchItem.fProductDescription, quantity, partSearchItem.fSellUnitOfMeasure, LineItems.JobLineItems.Rows.Count, partSearchItem.fBarcode, emp);

                            } else {
                                LineItems.JobLineItems.AddJobLineItemsRow(0, 0, searchItem.InventoryItemId, SessionTimeStamp, searchItem.fBrandDescription, searchItem.fPartNumber, searchItem.fProductDescription, quantity, searchItem.fSellUnitOfMeasure, LineItems.JobLineItems.Rows.Count, searchItem.fBarcode, emp);
                            }
                        } else {
                            LineItems.JobLineItems.AddJobLineItemsRow(0, 0, searchItem.InventoryItemId, SessionTimeStamp, searchItem.fBrandDescription, searchItem.fPartNumber, searchItem.fProductDescription, quantity, searchItem.fSellUnitOfMeasure, LineItems.JobLineItems.Rows.Count, searchItem.fBarcode, emp);
                        }


                        break;
                    }
                }

                // Second pass finds the row for this item and session, scrolls to it, and puts its
                // Qty cell into edit mode so a quantity can be typed at once.
                foreach (DataGridViewRow row in dgvLineItems.Rows) {
                    dsJobLineItems.JobLineItemsRow crow = ((DataRowView)row.DataBoundItem).Row as dsJobLineItems.JobLineItemsRow;

                    if (crow.fkInventoryItemId == InventoryItemId && crow.fDateTimeStamp.Equals(SessionTimeStamp)) {
                        // Focuses the first open form whose Name matches this one.
                        Application.OpenForms[this.Name].Focus();
                        dgvLineItems.FirstDisplayedScrollingRowIndex = row.Index;
                        row.Selected = true;
                        row.Cells[prdQuantity.Index].Selected = true;
                        dgvLineItems.CurrentCell = row.Cells[prdQuantity.Index];
                        dgvLineItems.BeginEdit(true);
                        break;
                    }
                    row.Selected = false;
                }

                // When exactly three forms are open and the third one's accessibility object text
                // contains "frmFindProduct", focus goes back to the barcode box.
                if (Application.OpenForms.Count == 3) {
                    if (Application.OpenForms[2].AccessibilityObject.ToString().Contains("frmFindProduct")) {
                        uiBarcodeText.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the typed rows behind the selected grid rows. With no selection it falls back to
        /// the current row and selects it, so the highlight shows what the buttons change. With an
        /// empty grid it returns an empty list.
        /// </summary>
        private List<dsJobLineItems.JobLineItemsRow> GetSelectedRows() {
            List<dsJobLineItems.JobLineItemsRow> SelectedRows = new List<dsJobLineItems.JobLineItemsRow>();

            if (dgvLineItems.SelectedRows.Count > 0) {
                foreach (DataGridViewRow row in dgvLineItems.SelectedRows) {
                    dsJobLineItems.JobLineItemsRow crow = ((DataRowView)row.DataBoundItem).Row as dsJobLineItems.JobLineItemsRow;

                    SelectedRows.Add(crow);
                }
            }
            else if (dgvLineItems.CurrentRow != null) {
                dsJobLineItems.JobLineItemsRow crow = ((DataRowView)dgvLineItems.CurrentRow.DataBoundItem).Row as dsJobLineItems.JobLineItemsRow;
                dgvLineItems.CurrentRow.Selected = true;

                SelectedRows.Add(crow);
            }
            return SelectedRows;
        }

        #region Event Handlers

        protected override void OnClosing(CancelEventArgs e) {

            // Stops at the first row that is not Unchanged (added, edited or deleted) and asks
            // once. Any answer other than No lets the close go on; No cancels it.
            foreach (dsJobLineItems.JobLineItemsRow jobLineItem in LineItems.JobLineItems.Rows) {
                if (jobLineItem.RowState != DataRowState.Unchanged) {
                    if (ShowMessageAreYouSureItemsNotSaved() != DialogResult.No) {
                        break;
                    }
                    else {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // The find-product window is closed together with this form.
            if (fsp != null && !fsp.IsDisposed) {
                fsp.Close();
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Only quantities above one are decremented. For example, 3 becomes 2 and 1 stays 1, but
        /// 1.5 becomes 0.5.
        /// </summary>
        private void btnDecreaseQuantity_Click(object sender, EventArgs e) {
            List<dsJobLineItems.JobLineItemsRow> SelectedRows = GetSelectedRows();
            foreach (dsJobLineItems.JobLineItemsRow SR in SelectedRows) {
                if (SR.fQuantity > System.Decimal.One) {
                    SR.fQuantity--;
                }
            }
        }

        /// <summary>
        /// There is no upper limit; MaxInputLength on the Qty column only limits typed input.
        /// </summary>
        private void btnIncreaseQuantity_Click(object sender, EventArgs e) {
            List<dsJobLineItems.JobLineItemsRow> SelectedRows = GetSelectedRows();
            foreach (dsJobLineItems.JobLineItemsRow SR in SelectedRows) {
                SR.fQuantity++;
            }
        }

        /// <summary>
        /// Every grid data error shows the numeric-quantity message, whichever column raised it.
        /// </summary>
        private void dgvLineItems_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            ShowMessage_OK_Warning(this.Text, InventoryManagement.Data.DataErrorMessages.GetErrorMessage(Data.eError.QuantityMustBeNumeric));
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Validates the header, updates the job, then walks every line including deleted ones. For
        /// each line it writes the line record, adjusts the item's quantity on hand by the change
        /// since load and logs a tracking record. It commits the job with its totals and then
        /// attaches and commits the line records.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            if (!IsDataValid(panel1, true)) {
                // DialogResult None keeps the form open after a failed validation.
                this.DialogResult = DialogResult.None;
                return;
            }

            // The closed date is set only on the first save with the exact Completed text; later
            // saves keep that date.
            if (String.Compare(uiJobStatus.TextValue, GlobalStrings.JobStatus_Completed) == 0) {
                if (!EditJob.fDateClosed.HasValue)
                    EditJob.fDateClosed = DateTime.Now.Ticks;
            }
            EditJob.fkCompany = Session.LoginCompany;
            EditJob.fkJobStatus = AccountData.CreateOrGetJobStatus(uiJobStatus.TextValue);
            EditJob.fJobDescription = uiDescription.TextValue;
            EditJob.fJobNumber = uiJobNumber.TextValue;

            decimal jobCost = 0;
            decimal jobPrice = 0;
            List<INVDATA.tblJobLineItem> NewJobLineItems = new List<INVDATA.tblJobLineItem>();

            // Lines and tracking records are credited to the logged-in employee, or without one to
            // the first employee of company 1, as AddLineItem does.
            INVDATA.tblEmployee JobEmployee = Session.LoginEmployee ?? INVDATA.tblEmployee.SelectFirst(fkCompanyId: 1);
            // Saved lines are numbered 0, 1, 2… in table order, with deleted rows skipped, so the
            // sequence has no gaps.
            int SequenceCounter = 0;
            foreach (dsJobLineItems.JobLineItemsRow jobLineItem in LineItems.JobLineItems.Rows) {
                int fkInventoryItemId = 0;
                int jobLineItemId = 0;

                // The current values of a deleted DataRow cannot be read, so the id and item come
                // from the Original version.
                if (jobLineItem.RowState == DataRowState.Deleted) {
                    fkInventoryItemId = (int)jobLineItem["fkInventoryItemId", DataRowVersion.Original];
                    jobLineItemId = (int)jobLineItem["JobLineItemId", DataRowVersion.Original];
                }
                else {
                    fkInventoryItemId = jobLineItem.fkInventoryItemId;
                    jobLineItemId = jobLineItem.JobLineItemId;
                }

                // A line whose inventory item no longer exists is skipped entirely: no line
                // record, no stock change.
                INVDATA.tblInventoryItem InventoryItem = INVDATA.tblInventoryItem.SelectOne(fkInventoryItemId);



                if (InventoryItem != null) {
                    INVDATA.tblInventoryItem InventoryItemDispensingItem = null;

                    if (InventoryItem.fDispensingItem) {
                        // Looks up the first item sharing this product and purchase unit of
                        // measure; it is used below when this dispensing item runs negative.
                        InventoryItemDispensingItem = INVDATA.tblInventoryItem.SelectFirst(fkProductId: InventoryItem.fkProductId, fPurchaseUnitOfMeasure: InventoryItem.fPurchaseUnitOfMeasure);
                    }

                    // Update the Cost and Price of the item first
                    PriceCalculation.UpdateCostAndPrice(InventoryItem);

                    // Get the current QOH of this line items's inventory item
                    decimal NewQOH = InventoryItem.fQuantityOnHand;

                    // Do not use the item as part of the JobCost and JobPrice if it is being deleted
                    if (jobLineItem.RowState != DataRowState.Deleted) {
                        INVDATA.tblJobLineItem tblItem = null;

                        // Sell units per purchase unit is the divisor below, so zero or negative
                        // is replaced by 1; that change is committed with the item.
                        if (InventoryItem.fNumberOfSellUnitsPerPurchaseUnit <= 0)
                            InventoryItem.fNumberOfSellUnitsPerPurchaseUnit = 1;

                        // Cost and price are per purchase unit, so each line is charged quantity /
                        // units-per-purchase of them. Example: cost 12, 12 per purchase unit,
                        // quantity 3 → 3 added to the job cost.
                        jobCost += ((InventoryItem.fMyCost * jobLineItem.fQuantity) / InventoryItem.fNumberOfSellUnitsPerPurchaseUnit);
                        jobPrice += ((InventoryItem.fMyPrice * jobLineItem.fQuantity) / InventoryItem.fNumberOfSellUnitsPerPurchaseUnit);

                        // A line with a stored id is reloaded; id 0 or a missing record creates a
                        // new one credited to JobEmployee, while existing lines keep their
                        // employee.
                        if (jobLineItem.JobLineItemId != 0) {
                            tblItem = INVDATA.tblJobLineItem.SelectOne(jobLineItem.JobLineItemId);
                        }
                        if (tblItem == null) {
                            tblItem = new INVDATA.tblJobLineItem {
                                fkEmployee = JobEmployee
                            };
                        }
                        tblItem.fkInventoryItem = InventoryItem;
                        tblItem.fSequence = SequenceCounter++;
                        tblItem.fDateTimeStamp = jobLineItem.fDateTimeStamp.Ticks;
                        tblItem.fCostEach = InventoryItem.fMyCost / InventoryItem.fNumberOfSellUnitsPerPurchaseUnit;
                        tblItem.fPriceEach = InventoryItem.fMyPrice / InventoryItem.fNumberOfSellUnitsPerPurchaseUnit;
                        tblItem.fQuantity = jobLineItem.fQuantity;

                        // Loaded lines reduce stock only by the change since loading, in purchase
                        // units. Example: loaded 5, now 8, 4 per purchase unit → quantity on hand
                        // drops by 0.75. A new line drops by its full amount: 6 at 12 per unit
                        // gives 0.5.
                        if (StartingQuantities.ContainsKey(jobLineItem.JobLineItemId)) {
                            NewQOH -= (jobLineItem.fQuantity - StartingQuantities[jobLineItem.JobLineItemId]) / InventoryItem.fNumberOfSellUnitsPerPurchaseUnit;
                        }
                        else {
                            NewQOH -= jobLineItem.fQuantity / InventoryItem.fNumberOfSellUnitsPerPurchaseUnit;
                        }
                        NewJobLineItems.Add(tblItem);
                    }
                    else {
                        // A deleted row with id 0 was added and removed in this session, so
                        // nothing is stored and stock is unchanged. A stored line returns its
                        // loaded quantity to stock, and its record is deleted at once.
                        if (jobLineItemId != 0) {
                            if (StartingQuantities.ContainsKey(jobLineItemId)) {
                                NewQOH += (StartingQuantities[jobLineItemId] / InventoryItem.fNumberOfSellUnitsPerPurchaseUnit);
                            }
                            INVDATA.tblJobLineItem.Delete(JobLineItemId: jobLineItemId);
                        }
                    }


                    // A tracking record is written only when stock changed; the change is rounded
                    // to two places. Example: begin 10, end 9.25 gives -0.75.
                    if (NewQOH != InventoryItem.fQuantityOnHand) {
                        INVDATA.tblInventoryTracking tblTracking = new INVDATA.tblInventoryTracking {
                            fkInventoryItemId = (int)InventoryItem.InventoryItemId,
                            fBeginQOH = InventoryItem.fQuantityOnHand,
                            fEndQOH = NewQOH
                        };
                        tblTracking.fChange = System.Decimal.Round(tblTracking.fEndQOH - tblTracking.fBeginQOH, 2);
                        tblTracking.fDateTimeStamp = DateTime.Now.Ticks;
                        tblTracking.fkEmployeeId = (int)JobEmployee.EmployeeId;
                        // Uses the job number just copied from the form, not the one the job was
                        // loaded with.
                        tblTracking.fTransactionNumber = string.Format("Job: {0}", EditJob.fJobNumber);
                        tblTracking.Commit();
                    }

                    InventoryItem.fQuantityOnHand = NewQOH;

                    if (InventoryItemDispensingItem != null) {
                        // Example: 12 sell units per purchase unit and NewQOH -2 leaves the
                        // companion item one unit lower and this item at 10.
                        if (NewQOH < System.Decimal.Zero) {
                            decimal itemsOpenedQOH = InventoryItemDispensingItem.fQuantityOnHand;
                            // keeps quantity as a non-negative number
                            decimal newNumberOfUnits = InventoryItemDispensingItem.fNumberOfSellUnitsPerPurchaseUnit + NewQOH;

                            InventoryItemDispensingItem.fQuantityOnHand = itemsOpenedQOH - 1;
                            InventoryItemDispensingItem.Commit();

                            InventoryItem.fQuantityOnHand = newNumberOfUnits;
                        }
                    }
                    // Each row commits its item straight away, carrying the cost and price update,
                    // the divisor fix and the new quantity on hand.
                    InventoryItem.Commit();
                }
            }

            EditJob.fTotalCost = jobCost;
            EditJob.fTotalPrice = jobPrice;
            // The job is committed before its line records, which are attached to it only
            // afterwards.
            EditJob.Commit();

            foreach (INVDATA.tblJobLineItem tblItem in NewJobLineItems) {
                tblItem.fkJob = EditJob;
                tblItem.Commit();
            }

            // With the rows accepted, OnClosing finds nothing unsaved and closes without a prompt.
            LineItems.JobLineItems.AcceptChanges();
            this.Close();
        }

        /// <summary>
        /// A negative quantity is reset to 1 with a warning; zero is let through here. Example: -2
        /// becomes 1. Focus then returns to the barcode box for the next scan.
        /// </summary>
        private void dgvLineItems_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            dsJobLineItems.JobLineItemsRow crow = ((DataRowView)dgvLineItems.Rows[e.RowIndex].DataBoundItem).Row as dsJobLineItems.JobLineItemsRow;

            if (crow.fQuantity < System.Decimal.Zero) {
                ShowMessage_OK_Warning(this.Text, InventoryManagement.Data.DataErrorMessages.GetErrorMessage(Data.eError.QuantityMustBeGreaterThanZero));
                crow.fQuantity = 1;
            }
            uiBarcodeText.Focus();
        }
        
        private void dgvLineItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex >= 0 && e.RowIndex < dgvLineItems.Rows.Count) {
                dsJobLineItems.JobLineItemsRow crow = null;
                dsJobLineItems.JobLineItemsRow crow2 = LineItems.JobLineItems[e.RowIndex];
                if (e.RowIndex > 0)
                    crow = LineItems.JobLineItems[e.RowIndex - 1];

                bool ts = e.RowIndex > 0 && !crow.fDateTimeStamp.Equals(crow2.fDateTimeStamp);
                bool lt = crow2.fBrandDescription.Equals("***");

                if (ts || lt) {
                    using (Brush gridBrush = new SolidBrush(dgvLineItems.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor),
                            backColorBrush2 = new SolidBrush(e.CellStyle.SelectionBackColor), foreColorBrush = new SolidBrush(Color.Black),
                            foreColorBrush2 = new SolidBrush(dgvLineItems.ForeColor), redColorBrush = new SolidBrush(Color.Red)) {

                        using (Pen gridLinePen = new Pen(gridBrush))
                        using (Pen gridLinePen2 = new Pen(foreColorBrush)) {
                            //Clear Cell
                            if (dgvLineItems.Rows[e.RowIndex].Selected) {
                                e.Graphics.FillRectangle(backColorBrush2, e.CellBounds);
                            }
                            else {
                                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            }

                            //Draw Line
                            if (UnderlineSessions && ts) {
                                e.Graphics.DrawLine(gridLinePen2, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Top);
                            }
                            else {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Top);
                            }
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                            //Text
                            StringFormat strFormat = new StringFormat();
                            if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) {
                                strFormat.Alignment = StringAlignment.Far;
                            }
                            else {
                                strFormat.Alignment = StringAlignment.Near;
                            }
                            strFormat.LineAlignment = StringAlignment.Center;

                            if (e.Value != null) {
                                //Red Text
                                if (lt) {
                                    e.Graphics.DrawString(e.FormattedValue.ToString(), e.CellStyle.Font, redColorBrush, (e.CellBounds.X + 2),
                                                e.CellBounds.Y + 2, strFormat);
                                }
                                else {
                                    string cellValue = e.FormattedValue.ToString();
                                    if (dgvLineItems.CurrentCell.IsInEditMode) {
                                        cellValue = e.Value.ToString();
                                    }

                                    e.Graphics.SmoothingMode = SmoothingMode.None;
                                    e.Graphics.DrawString(cellValue, e.CellStyle.Font, foreColorBrush2, new RectangleF((e.CellBounds.X + e.CellStyle.Padding.Left),
                                            (e.CellBounds.Y + e.CellStyle.Padding.Top), ((e.CellBounds.Width - e.CellStyle.Padding.Left) - e.CellStyle.Padding.Right),
                                            ((e.CellBounds.Height - e.CellStyle.Padding.Top) - e.CellStyle.Padding.Bottom)), strFormat);
                                }
                            }
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        protected override void OnClosed(EventArgs e) {
            // A filter stays in the application until it is removed, so without this it would go
            // on catching keys for a closed form.
            Application.RemoveMessageFilter(MyMessageFilter);
            base.OnClosed(e);
        }

        /// <summary>
        /// Looks up a scanned code with a default count of 1 and adds each inventory item found
        /// through AddLineItem, merging with this session's rows. Items with a count of zero or
        /// less are still added, but one warning is shown. A code that matches nothing gets an
        /// invalid-barcode message.
        /// </summary>
        public void ScanDataReceived(string barcode) {
            bool IsItemFound = false;
            Dictionary<int, decimal> Items = BarcodeLookup.FindInventoryItemsAndCounts(barcode, 1.0m);

            List<string> ItemsToFlag = new List<string>();

            if (Items.Count > 0) {
                IsItemFound = true;
                foreach (KeyValuePair<int, decimal> k in Items) {
                    AddLineItem(k.Value, k.Key);
                    if (k.Value <= 0) {
                        // The list is only tested for being non-empty; one entry is added per
                        // flagged item.
                        ItemsToFlag.Add(barcode);
                    }

                }
                if (ItemsToFlag.Count > 0) {
                    ShowMessage_OK_Warning((string)(trx)"Please Correct Quantity Ordered", (string)(trx)"Quantity Ordered Must Be Greater Than 0");
                }
            }

            if (!IsItemFound) {
                ShowMessageBox((string)(trx)"Invalid Barcode", (string)(trx)"The barcode you have scanned cannot be found.", String.Format((string)(trx)"Save your job and add this product {0} to the database using Product Maintenance.", barcode), DialogResult.OK, DialogResult.None, DialogResult.None);
            }
        }

        /// <summary>
        /// Turns scanner keystrokes into a barcode. Three prefix keys in order start a scan; until
        /// then each prefix key is swallowed, and any other key ends the prefix attempt and passes
        /// on. During a scan, every key-down is swallowed and appended to mScanData until the
        /// suffix key sends the text to ScanDataReceived. All state lives on Main.
        /// </summary>
        private class MessageFilter : IMessageFilter {
            public frmJob Main { get; set; }
            #region Class Variables
            const int WM_KEYDOWN     = 0x0100;
            const int WM_KEYUP       = 0x0101;
            const int WM_CHAR        = 0x0102;
            const int WM_SYSKEYDOWN  = 0x0104;
            const int WM_SYSKEYUP    = 0x0105;
            #endregion
            #region Implementation of IMessageFilter
            public bool PreFilterMessage(ref Message msg) {
                bool Handled = false;

                if (msg.Msg == WM_KEYDOWN) {
                    // For WM_KEYDOWN, WParam is the virtual-key code, which the ScannerPrefix and
                    // ScannerSuffix fields are compared against.
                    int KEY_Pressed = msg.WParam.ToInt32();

                    if (!Main.mScanning) {    // Not Yet Scanning, Check For Prefix Start
                        // Enters prefix mode on the first prefix key, or stays in it for the keys
                        // that follow.
                        if (KEY_Pressed == Main.ScannerPrefix1 || Main.mInScanPrefix) {
                            Main.mInScanPrefix = true;
                            Handled = true;
                            if (KEY_Pressed == Main.ScannerPrefix1) {
                                Main.InSeq[0] = KEY_Pressed;
                            }
                            else if (KEY_Pressed == Main.ScannerPrefix2) {
                                // The second key counts only after the first. Trace: P1, P2, P3
                                // fills InSeq with P1, then P2, then starts scanning. With P1 then
                                // P3, P3 is swallowed but nothing changes.
                                if (Main.InSeq[0] == Main.ScannerPrefix1)
                                    Main.InSeq[1] = KEY_Pressed;
                            }
                            else if (KEY_Pressed == Main.ScannerPrefix3) {
                                if (Main.InSeq[0] == Main.ScannerPrefix1 && Main.InSeq[1] == Main.ScannerPrefix2) {
                                    Main.mScanning = true;
                                    for (int i = 0; i < 2; i++)
                                        Main.InSeq[i] = -1;
                                }
                            } else {
                                // A key that is not a prefix key leaves prefix mode and is passed
                                // on to the application unchanged.
                                for (int i = 0; i < 2; i++)
                                    Main.InSeq[i] = -1;
                                Main.mInScanPrefix = false;
                                Handled = false;
                            }
                        } else {
                            for (int i = 0; i < 2; i++)
                                Main.InSeq[i] = -1;
                        }
                    }
                    // The !Handled test keeps the third prefix key out of the scanned data.
                    if (Main.mScanning && !Handled)     // Gathering Scanned Data Now
                    {
                        Handled = true;
                        if (KEY_Pressed == Main.ScannerSuffix1)        // End Of The Scanned Code
                        {
                            Main.mScanning = false;
                            // Send data to Data Handler
                            Main.ScanDataReceived(Main.mScanData.ToString());

                            // Clears the buffer for the next scan.
                            Main.mScanData.Length = 0;
                        }
                        else if (KEY_Pressed == (int)Keys.ShiftKey) {
                            Main.mScanShiftDown = true;
                        }
                        else                // Retrieve Bar Code Data
                        {
                            // Virtual-key codes for 0–9 equal their character codes, so they are
                            // cast directly; other keys are turned into text by KeysConverter.
                            // Example: A, B, D1, D2 without Shift give "ab12".
                            string str = KEY_Pressed >= (int)Keys.D0 && KEY_Pressed <= (int)Keys.D9 ? ((char)KEY_Pressed).ToString() : Main.mScanKeyConverter.ConvertToString(KEY_Pressed);
                            // Letters are lower-cased unless Shift is down. The Shift key-down
                            // itself is recorded above and adds no text.
                            if (!Main.mScanShiftDown) { 
                                str = str.ToLower();
                            }
                            Main.mScanData.Append(str);
                        }
                    }
                }
                // Shift release is tracked on every key-up, whether scanning or not.
                if (msg.Msg == WM_KEYUP && msg.WParam.ToInt32() == (int)Keys.ShiftKey) {
                    Main.mScanShiftDown = false;
                }
                if (Handled) {
                    return true;
                }

                // After the key-down check, key-up and character messages during a scan or prefix
                // are also swallowed so they do not reach the focused control.
                if (Main.mScanning || Main.mInScanPrefix) {
                    if (msg.Msg == WM_KEYUP ||  msg.Msg == WM_CHAR) {
                        return true;
                    }
                }
                return false;
            }
            #endregion
        }

        private INVDATA.tblJob EditJob;
        private dsJobLineItems LineItems;

        private System.Text.StringBuilder mScanData = new StringBuilder();
        private KeysConverter mScanKeyConverter = new KeysConverter();
        /// <summary>
        /// Defaults, replaced in OnLoad when the company settings have three prefix parts and one
        /// suffix part.
        /// </summary>
        private int ScannerPrefix1 = 118;
        private int ScannerPrefix2 = 120;
        private int ScannerPrefix3 = 119;
        private int ScannerSuffix1 = 117;

        /// <summary>
        /// Holds the first and second prefix keys seen so far; -1 means none.
        /// </summary>
        private int[] InSeq = new int[3] { -1, -1, -1 };

        private Dictionary<int, decimal> StartingQuantities = new Dictionary<int, decimal>();

        private bool UnderlineSessions = true;
        /// <summary>
        /// Field initialisers run before the constructor body, so this stamp is taken when the form
        /// is created. It marks every line added while the form is open.
        /// </summary>
        private DateTime SessionTimeStamp = DateTime.Now;

        private frmFindProduct fsp;

        #endregion

        /// <summary>
        /// The file gives barcode → count pairs, and each barcode is looked up with its count.
        /// Matches go through AddLineItem, so they merge with this session's rows. Codes with no
        /// match are listed in a dialog, and counts of zero or less trigger one warning.
        /// </summary>
        private void btnImportViaBarCodeFile_Click(object sender, EventArgs e) {


            Dictionary<string, decimal> Barcodes = BarcodeLookup.LoadBarcodeFileWithCount();

            List<string> Uns = new List<string>();
            List<string> ItemsToFlag = new List<string>();

            foreach (KeyValuePair<string, decimal> k in Barcodes) {
                Dictionary<int, decimal> Items = BarcodeLookup.FindInventoryItemsAndCounts(k.Key, k.Value);
                if (Items.Count == 0) {
                    Uns.Add(k.Key);
                }
                else {
                    foreach (KeyValuePair<int, decimal> u in Items) {
                        AddLineItem(u.Value, u.Key);
                        if (u.Value <= 0) {
                            ItemsToFlag.Add(k.Key);
                        }
                    }
                }
            }

            if (Uns.Count > 0) {
                frmCannotMatchBarcode fcmb = new frmCannotMatchBarcode();
                fcmb.UnmatchedBarcodes = Uns;
                fcmb.ShowDialog(this);
            }

            if (ItemsToFlag.Count > 0) {
                ShowMessage_OK_Warning((string)(trx)"Please Correct Quantity Ordered", (string)(trx)"Quantity Ordered Must Be Greater Than 0");
            }
        }

        private void btnBarcode_Click(object sender, EventArgs e) {

            // Empty input is ignored; the box is cleared and refocused for the next entry either
            // way.
            if (!string.IsNullOrEmpty(uiBarcodeText.TextValue)) {
                ScanDataReceived(uiBarcodeText.TextValue);
            }
            uiBarcodeText.TextValue = null;
            uiBarcodeText.Focus();
        }

        private void HandleSearchBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode.Equals(Keys.Enter)) {
                btnBarcode.PerformClick();
                // Marking Enter handled stops the text box from processing it after the click.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Draws a two-pixel rule, black then dark gray, across the top of a row, starting after
        /// the row header. It is drawn when the row's time stamp differs from the row above, which
        /// marks a boundary between sessions, or when the brand is "***". Example: stamps A, A, B
        /// draw a rule above the third row only.
        /// </summary>
        private void dgvLineItems_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {

            if (e.RowIndex >= 0 && e.RowIndex < dgvLineItems.Rows.Count) {

                dsJobLineItems.JobLineItemsRow crow = null;
                dsJobLineItems.JobLineItemsRow crow2 = ((DataRowView)dgvLineItems.Rows[e.RowIndex].DataBoundItem).Row as dsJobLineItems.JobLineItemsRow;
                if (e.RowIndex > 0)
                    crow = ((DataRowView)dgvLineItems.Rows[e.RowIndex - 1].DataBoundItem).Row as dsJobLineItems.JobLineItemsRow;

                bool ts = e.RowIndex > 0 && !crow.fDateTimeStamp.Equals(crow2.fDateTimeStamp);
                bool lt = crow2.fBrandDescription.Equals("***");

                if (ts || lt) {
                    e.Graphics.DrawLine(Pens.Black, new Point(e.RowBounds.Left + dgvLineItems.RowHeadersWidth, e.RowBounds.Top), new Point(e.RowBounds.Right, e.RowBounds.Top));
                    e.Graphics.DrawLine(Pens.DarkGray, new Point(e.RowBounds.Left + dgvLineItems.RowHeadersWidth, e.RowBounds.Top + 1), new Point(e.RowBounds.Right, e.RowBounds.Top + 1));
                }
            }
        }
    }
}

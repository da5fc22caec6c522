/*
 * Edits one inventory audit: it builds a new Draft from brand, vendor and quantity filters, or
 * reloads a saved audit's lines, into the dtAuditLines table that the grid shows through its
 * default view. Lines arrive through AddLineItem from the product finder, from scanner keystrokes
 * caught by the nested MessageFilter, from the typed barcode box and from a barcode file, and each
 * count edit works out the variance and values again. Save writes the audit header and its lines
 * in one transaction, and posting also sets stock to the counted quantities through
 * UpdateInventory. The status actions change SelectedAudit first, then save and close. The
 * constructor registers the filter and loads the data before OnLoad runs, and OnClosed removes the
 * filter again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using MixLogic;
using InventoryManagement.Reports;
using static InventoryData.Manager;
using InventoryManagement.InventoryReports;
using Microsoft.Reporting.WinForms;


namespace InventoryManagement
{
    /// <summary>
    /// The form is handed to the product finder window as its ProductAcceptor. Scanner state lives
    /// in this form's private fields, which the nested MessageFilter reads and changes through its
    /// Main reference.
    /// </summary>
    public class frmAudit : frmBase, IAcceptsProduct
    {

        private TELDENO.ucLbl uiEmployee;
        private Panel pnlButtons;
        private DataGridView dgvLineItems;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnFindProduct;
        private Button btnSave;
        /// <summary>
        /// Header of the audit being edited. InitializeData replaces a null value with a new Draft
        /// header. Each status action changes its fkAuditStatusId and fAuditStatusDescription
        /// before calling Save, and Save reads the description to decide whether stock is posted.
        /// </summary>
        private InventoryData.Manager.SearchAudits SelectedAudit;

        dsInventoryAudit.AuditsDataTable dtAudit = new dsInventoryAudit.AuditsDataTable();
        /// <summary>
        /// The one table bound to the grid. sortGridView swaps in a new table, so handlers must
        /// read this field each time and must not keep an older reference.
        /// </summary>
        dsInventoryAudit.AuditLineItemsDataTable dtAuditLines = new dsInventoryAudit.AuditLineItemsDataTable();

        CompanySettings cs = new CompanySettings(Session.LoginCompany);        
        /// <summary>
        /// Logged-in employee, used as the creator of a new audit, the completed-by and un-post
        /// employee, and the modifier written on stock changes.
        /// </summary>
        InventoryData.Manager.tblEmployee Employee = Session.LoginEmployee;
        /// <summary>
        /// Its CanApproveAudits flag decides whether the status dropdown can be edited and whether
        /// Post and UnPost are shown.
        /// </summary>
        EmployeeSettings employeeSettings = new EmployeeSettings(Session.LoginEmployee);

        /// <summary>
        /// The constructor replaces these empty lists with its arguments. SelectedQOH is checked
        /// for the tokens "pos", "neg" and "0" when a new audit is filled.
        /// </summary>
        List<string> SelectedBrands = new List<string>();
        List<string> SelectedVendors = new List<string>();
        List<string> SelectedQOH = new List<string>();
        /// <summary>
        /// Distinct brand descriptions of the current lines, filled by checkBrand, and the source
        /// of the brand filter dropdown.
        /// </summary>
        List<string> Brands = new List<string>();

        /// <summary>
        /// Totals over the rows the grid shows, worked out again by UpdateVarianceBackgroundColor
        /// and written to the labels under the grid.
        /// </summary>
        decimal totalVarianceCost = 0;
        decimal totalQOHValue = 0;
        decimal totalCountValue = 0;
        /// <summary>
        /// Set only by a completed Save. OnClosing uses it to decide whether an untouched, fully
        /// uncounted audit still needs the close prompt.
        /// </summary>
        bool isAuditSaved = false;
        Dictionary<int, decimal> StartingQuantities = new Dictionary<int, decimal>();

        #region Scanning Members
        /// <summary>
        /// Registered for the whole application in the constructor, so it sees key messages for
        /// every window while this form is open. It is removed in OnClosed, and in OnLoad when the
        /// prefix setting is malformed.
        /// </summary>
        IMessageFilter MyMessageFilter;

        /// <summary>
        /// Text of the keys collected between the scanner prefix and suffix. It is emptied after
        /// each hand-off to ScanDataReceived.
        /// </summary>
        StringBuilder mScanData = new StringBuilder();
        bool mLeftCtrlDown;
        /// <summary>
        /// Set when Shift goes down during a scan and cleared on any Shift key-up, so collected
        /// letters keep their case only while Shift is held.
        /// </summary>
        bool mScanShiftDown;
        /// <summary>
        /// Turns key codes other than digit keys into key names for the barcode text.
        /// </summary>
        KeysConverter mScanKeyConverter = new KeysConverter();
        /// <summary>
        /// True from the completed three-key prefix until the suffix key arrives. While it is set,
        /// key-downs go into mScanData and never reach the focused control.
        /// </summary>
        bool mScanning;
        /// <summary>
        /// True from the first prefix key until the sequence either completes or is broken by
        /// another key.
        /// </summary>
        bool mInScanPrefix;
        /// <summary>
        /// These defaults stay in use unless OnLoad finds three prefix codes and one suffix code in
        /// the company settings.
        /// </summary>
        int ScannerPrefix1 = 118;  // ctrl v
        int ScannerPrefix2 = 120;  // ctrl x
        int ScannerPrefix3 = 119;  // ctrl w
        int ScannerSuffix1 = 117;  // ctrl u
        /// <summary>
        /// Slots 0 and 1 record the first two prefix keys as they arrive. A value of -1 means that
        /// key has not been seen in order yet.
        /// </summary>
        int[] InSeq = new int[] { -1, -1, -1 };
        #endregion

        /// <summary>
        /// Taken once when the form is created and passed as the time stamp of every line row the
        /// form adds or reloads in this session.
        /// </summary>
        DateTime SessionTimeStamp = DateTime.Now;

        private TELDENO.ucLbl uiBarcodeText;
        private Button btnBarcode;
        private TELDENO.ucLbl uiDate;
        private Label lblTotalVarianceCost;
        private TELDENO.ucDdl uiQOH;
        private TELDENO.ucDdl uiBrand;
        private SearchButton btnSearch;
        private ClearButton btnClear;
        private TELDENO.ucDdl uiAuditStatus;
        private ToolStrip toolStripAudit;
        private ToolStripButton tsbSubmit;
        private ToolStripButton tsbCancel;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbPost;
        private ToolStripButton tsbEmailAudit;
        private ToolStripButton tsbCountSheet;
        private ToolStripButton tsbImportViaBarcodeFile;
        private Label lblTotalQOHValue;
        private Label lblTotalCountValue;
        private ToolStripButton tsbUnPost;
        private ToolStripButton tsbQOHTracking;
        private Label lblTotalRows;
        private DataGridViewImageColumn prdDelete;
        private DataGridViewImageColumn prdDispensingItem;
        private DataGridViewImageColumn prdQOHTracking;
        private DataGridViewTextBoxColumn prdBrand;
        private DataGridViewTextBoxColumn prdPartNumber;
        private DataGridViewTextBoxColumn prdDescription;
        private DataGridViewTextBoxColumn prdMyCost;
        private DataGridViewTextBoxColumn prdUOM;
        private DataGridViewTextBoxColumn prdOldQOH;
        private DataGridViewTextBoxColumn prdCount;
        private DataGridViewTextBoxColumn prdfVarianceCount;
        private DataGridViewTextBoxColumn prdfOldQOHValue;
        private DataGridViewTextBoxColumn prdfNewQOHValue;
        private DataGridViewTextBoxColumn prdfVarianceCost;
        private DataGridViewTextBoxColumn colSequence;
        private DataGridViewTextBoxColumn colTimeStamp;

        /// <summary>
        /// Created empty here and coloured in OnLoad. CellFormatting applies the exact, short and
        /// over styles to the variance column.
        /// </summary>
        DataGridViewCellStyle styleCountExact = new DataGridViewCellStyle();
        DataGridViewCellStyle styleCountShort = new DataGridViewCellStyle();
        DataGridViewCellStyle styleCountOver = new DataGridViewCellStyle();
        DataGridViewCellStyle styleDefault = new DataGridViewCellStyle();
        DataGridViewCellStyle styleNormal = new DataGridViewCellStyle();

        /// <summary>
        /// Kept so that one product finder window is reused across clicks. OnClosing closes it
        /// together with this form.
        /// </summary>
        frmFindProduct fsp;
        /// <summary>
        /// Kept so that one tracking window is reused across clicks of the toolbar button.
        /// </summary>
        frmQOHTracking frmQOHTracking;

        /// <summary>
        /// The optional filter lists default to null and replace the field lists as given. At
        /// design time no filter is registered and no data is loaded. InitializeData runs inside
        /// the constructor, so the lines exist before OnLoad selects the first count cell.
        /// </summary>
        public frmAudit(InventoryData.Manager.SearchAudits selectedAudit, List<string> brands = null, List<string> vendors = null, List<string> qoh = null)
        {
            // Must come first, because InitializeData fills the grid, labels and dropdowns that
            // this call creates.
            InitializeComponent();

            if (!DesignMode)
            {
                MyMessageFilter = new MessageFilter { Main = this };
                // The filter needs Main set before it is added, because its first key message
                // reads the scanner fields through it.
                Application.AddMessageFilter(MyMessageFilter);
                this.SelectedAudit = selectedAudit;
                this.SelectedBrands = brands;
                this.SelectedVendors = vendors;
                this.SelectedQOH = qoh;
                this.InitializeData();
            }
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAudit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiAuditStatus = new TELDENO.ucDdl();
            this.uiEmployee = new TELDENO.ucLbl();
            this.uiDate = new TELDENO.ucLbl();
            this.uiQOH = new TELDENO.ucDdl();
            this.uiBrand = new TELDENO.ucDdl();
            this.btnSearch = new SearchButton();
            this.btnClear = new ClearButton();
            this.tsbSubmit = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPost = new System.Windows.Forms.ToolStripButton();
            this.tsbEmailAudit = new System.Windows.Forms.ToolStripButton();
            this.tsbCountSheet = new System.Windows.Forms.ToolStripButton();
            this.tsbImportViaBarcodeFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripAudit = new System.Windows.Forms.ToolStrip();
            this.tsbUnPost = new System.Windows.Forms.ToolStripButton();
            this.tsbQOHTracking = new System.Windows.Forms.ToolStripButton();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lblTotalRows = new System.Windows.Forms.Label();
            this.lblTotalQOHValue = new System.Windows.Forms.Label();
            this.lblTotalCountValue = new System.Windows.Forms.Label();
            this.lblTotalVarianceCost = new System.Windows.Forms.Label();
            this.uiBarcodeText = new TELDENO.ucLbl();
            this.btnBarcode = new System.Windows.Forms.Button();
            this.btnFindProduct = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvLineItems = new System.Windows.Forms.DataGridView();
            this.prdDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.prdDispensingItem = new System.Windows.Forms.DataGridViewImageColumn();
            this.prdQOHTracking = new System.Windows.Forms.DataGridViewImageColumn();
            this.prdBrand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdPartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdMyCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdOldQOH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdfVarianceCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdfOldQOHValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdfNewQOHValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdfVarianceCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.toolStripAudit.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvLineItems);
            this.panel1.Controls.Add(this.toolStripAudit);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Size = new System.Drawing.Size(1218, 542);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(429, 627);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(679, 627);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(554, 627);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.uiAuditStatus);
            this.flowLayoutPanel1.Controls.Add(this.uiEmployee);
            this.flowLayoutPanel1.Controls.Add(this.uiDate);
            this.flowLayoutPanel1.Controls.Add(this.uiQOH);
            this.flowLayoutPanel1.Controls.Add(this.uiBrand);
            this.flowLayoutPanel1.Controls.Add(this.btnSearch);
            this.flowLayoutPanel1.Controls.Add(this.btnClear);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1218, 56);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // uiAuditStatus
            // 
            this.uiAuditStatus.AllCaps = false;
            this.uiAuditStatus.BackColor = System.Drawing.SystemColors.Control;
            this.uiAuditStatus.Caption = "Audit Status";
            this.uiAuditStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiAuditStatus.Enabled = false;
            this.uiAuditStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiAuditStatus.ForeColor = System.Drawing.Color.Black;
            this.uiAuditStatus.IsReadOnly = true;
            this.uiAuditStatus.Location = new System.Drawing.Point(0, 0);
            this.uiAuditStatus.Margin = new System.Windows.Forms.Padding(0);
            this.uiAuditStatus.MustBeNumeric = false;
            this.uiAuditStatus.Name = "uiAuditStatus";
            this.uiAuditStatus.Padding = new System.Windows.Forms.Padding(2);
            this.uiAuditStatus.Required = false;
            this.uiAuditStatus.SelectedIndex = -1;
            this.uiAuditStatus.SelectedItem = "";
            this.uiAuditStatus.Size = new System.Drawing.Size(189, 50);
            this.uiAuditStatus.TabIndex = 0;
            this.uiAuditStatus.TextValue = "";
            this.uiAuditStatus.SelectedIndexChanged += new System.EventHandler(this.uiAuditStatus_SelectedIndexChanged);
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
            this.uiEmployee.Location = new System.Drawing.Point(189, 0);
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
            // uiDate
            // 
            this.uiDate.AllCaps = false;
            this.uiDate.BackColor = System.Drawing.SystemColors.Control;
            this.uiDate.Caption = "Date";
            this.uiDate.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiDate.DecimalPlaces = 2;
            this.uiDate.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiDate.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiDate.IntegerValue = 0;
            this.uiDate.IsPhoneNumber = false;
            this.uiDate.IsReadOnly = true;
            this.uiDate.Location = new System.Drawing.Point(378, 0);
            this.uiDate.Margin = new System.Windows.Forms.Padding(0);
            this.uiDate.MustBeEmailAddress = false;
            this.uiDate.MustBeNumeric = false;
            this.uiDate.Name = "uiDate";
            this.uiDate.Padding = new System.Windows.Forms.Padding(2);
            this.uiDate.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiDate.Required = true;
            this.uiDate.Size = new System.Drawing.Size(189, 50);
            this.uiDate.TabIndex = 3;
            this.uiDate.TabStop = false;
            this.uiDate.TextValue = "";
            this.uiDate.UseSystemPasswordChar = false;
            // 
            // uiQOH
            // 
            this.uiQOH.AllCaps = false;
            this.uiQOH.BackColor = System.Drawing.SystemColors.Control;
            this.uiQOH.Caption = "Audit Filter";
            this.uiQOH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiQOH.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiQOH.ForeColor = System.Drawing.Color.Black;
            this.uiQOH.IsReadOnly = false;
            this.uiQOH.Location = new System.Drawing.Point(567, 0);
            this.uiQOH.Margin = new System.Windows.Forms.Padding(0);
            this.uiQOH.MustBeNumeric = false;
            this.uiQOH.Name = "uiQOH";
            this.uiQOH.Padding = new System.Windows.Forms.Padding(2);
            this.uiQOH.Required = false;
            this.uiQOH.SelectedIndex = -1;
            this.uiQOH.SelectedItem = "";
            this.uiQOH.Size = new System.Drawing.Size(189, 50);
            this.uiQOH.TabIndex = 4;
            this.uiQOH.TextValue = "";
            // 
            // uiBrand
            // 
            this.uiBrand.AllCaps = false;
            this.uiBrand.BackColor = System.Drawing.SystemColors.Control;
            this.uiBrand.Caption = "Brand Filter";
            this.uiBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiBrand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiBrand.ForeColor = System.Drawing.Color.Black;
            this.uiBrand.IsReadOnly = false;
            this.uiBrand.Location = new System.Drawing.Point(756, 0);
            this.uiBrand.Margin = new System.Windows.Forms.Padding(0);
            this.uiBrand.MustBeNumeric = false;
            this.uiBrand.Name = "uiBrand";
            this.uiBrand.Padding = new System.Windows.Forms.Padding(2);
            this.uiBrand.Required = false;
            this.uiBrand.SelectedIndex = -1;
            this.uiBrand.SelectedItem = "";
            this.uiBrand.Size = new System.Drawing.Size(189, 50);
            this.uiBrand.TabIndex = 5;
            this.uiBrand.TextValue = "";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(948, 16);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSearch.TabIndex = 303;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(1029, 16);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 28);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tsbSubmit
            // 
            this.tsbSubmit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSubmit.ForeColor = System.Drawing.Color.Black;
            this.tsbSubmit.Image = ((System.Drawing.Image)(resources.GetObject("tsbSubmit.Image")));
            this.tsbSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubmit.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSubmit.Name = "tsbSubmit";
            this.tsbSubmit.Size = new System.Drawing.Size(81, 25);
            this.tsbSubmit.Text = "Submit Audit";
            this.tsbSubmit.ToolTipText = "Submit Audit";
            this.tsbSubmit.Click += new System.EventHandler(this.tsbSubmit_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCancel.ForeColor = System.Drawing.Color.Black;
            this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Margin = new System.Windows.Forms.Padding(0);
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(79, 25);
            this.tsbCancel.Text = "Cancel Audit";
            this.tsbCancel.ToolTipText = "Cancel Audit";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.ForeColor = System.Drawing.Color.Black;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(68, 25);
            this.tsbPrint.Text = "Print Audit";
            this.tsbPrint.ToolTipText = "Print Audit";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbPost
            // 
            this.tsbPost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPost.ForeColor = System.Drawing.Color.Black;
            this.tsbPost.Image = ((System.Drawing.Image)(resources.GetObject("tsbPost.Image")));
            this.tsbPost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPost.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPost.Name = "tsbPost";
            this.tsbPost.Size = new System.Drawing.Size(66, 25);
            this.tsbPost.Text = "Post Audit";
            this.tsbPost.ToolTipText = "Post Audit";
            this.tsbPost.Visible = false;
            this.tsbPost.Click += new System.EventHandler(this.tsbPost_Click);
            // 
            // tsbEmailAudit
            // 
            this.tsbEmailAudit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEmailAudit.ForeColor = System.Drawing.Color.Black;
            this.tsbEmailAudit.Image = ((System.Drawing.Image)(resources.GetObject("tsbEmailAudit.Image")));
            this.tsbEmailAudit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEmailAudit.Margin = new System.Windows.Forms.Padding(0);
            this.tsbEmailAudit.Name = "tsbEmailAudit";
            this.tsbEmailAudit.Size = new System.Drawing.Size(72, 25);
            this.tsbEmailAudit.Text = "Email Audit";
            this.tsbEmailAudit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbEmailAudit.ToolTipText = "Email Audit";
            this.tsbEmailAudit.Visible = true;
            this.tsbEmailAudit.Click += new System.EventHandler(this.tsbEmailAudit_Click);
            // 
            // tsbCountSheet
            // 
            this.tsbCountSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCountSheet.ForeColor = System.Drawing.Color.Black;
            this.tsbCountSheet.Image = ((System.Drawing.Image)(resources.GetObject("tsbCountSheet.Image")));
            this.tsbCountSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCountSheet.Margin = new System.Windows.Forms.Padding(0);
            this.tsbCountSheet.Name = "tsbCountSheet";
            this.tsbCountSheet.Size = new System.Drawing.Size(76, 25);
            this.tsbCountSheet.Text = "Count Sheet";
            this.tsbCountSheet.ToolTipText = "Count Sheet";
            this.tsbCountSheet.Click += new System.EventHandler(this.tsbCountSheet_Click);
            // 
            // tsbImportViaBarcodeFile
            // 
            this.tsbImportViaBarcodeFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbImportViaBarcodeFile.ForeColor = System.Drawing.Color.Black;
            this.tsbImportViaBarcodeFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbImportViaBarcodeFile.Image")));
            this.tsbImportViaBarcodeFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImportViaBarcodeFile.Margin = new System.Windows.Forms.Padding(0);
            this.tsbImportViaBarcodeFile.Name = "tsbImportViaBarcodeFile";
            this.tsbImportViaBarcodeFile.Size = new System.Drawing.Size(132, 25);
            this.tsbImportViaBarcodeFile.Text = "Import via Barcode File";
            this.tsbImportViaBarcodeFile.Click += new System.EventHandler(this.tsbImportViaBarcodeFile_Click);
            // 
            // tsbUnPost
            // 
            this.tsbUnPost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUnPost.ForeColor = System.Drawing.Color.Black;
            this.tsbUnPost.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnPost.Image")));
            this.tsbUnPost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnPost.Margin = new System.Windows.Forms.Padding(0);
            this.tsbUnPost.Name = "tsbUnPost";
            this.tsbUnPost.Size = new System.Drawing.Size(81, 25);
            this.tsbUnPost.Text = "UnPost Audit";
            this.tsbUnPost.ToolTipText = "UnPost Audit";
            this.tsbUnPost.Visible = false;
            this.tsbUnPost.Click += new System.EventHandler(this.tsbUnPost_Click);
            // 
            // tsbQOHTracking
            // 
            this.tsbQOHTracking.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbQOHTracking.ForeColor = System.Drawing.Color.Black;
            this.tsbQOHTracking.Image = ((System.Drawing.Image)(resources.GetObject("tsbQOHTracking.Image")));
            this.tsbQOHTracking.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQOHTracking.Margin = new System.Windows.Forms.Padding(0);
            this.tsbQOHTracking.Name = "tsbQOHTracking";
            this.tsbQOHTracking.Size = new System.Drawing.Size(85, 25);
            this.tsbQOHTracking.Text = "QOH Tracking";
            this.tsbQOHTracking.ToolTipText = "QOH Tracking";
            this.tsbQOHTracking.Click += new System.EventHandler(this.tsbQOHTracking_Click);
            // 
            // toolStripAudit
            // 
            this.toolStripAudit.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripAudit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAudit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripAudit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSubmit,
            this.tsbCancel,
            this.tsbPrint,
            this.tsbPost,
            this.tsbUnPost,
            this.tsbEmailAudit,
            this.tsbCountSheet,
            this.tsbQOHTracking,
            this.tsbImportViaBarcodeFile});
            this.toolStripAudit.Location = new System.Drawing.Point(0, 56);
            this.toolStripAudit.Name = "toolStripAudit";
            this.toolStripAudit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripAudit.Size = new System.Drawing.Size(1218, 25);
            this.toolStripAudit.TabIndex = 2;
            this.toolStripAudit.Text = "toolStripAudit";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.lblTotalRows);
            this.pnlButtons.Controls.Add(this.lblTotalQOHValue);
            this.pnlButtons.Controls.Add(this.lblTotalCountValue);
            this.pnlButtons.Controls.Add(this.lblTotalVarianceCost);
            this.pnlButtons.Controls.Add(this.uiBarcodeText);
            this.pnlButtons.Controls.Add(this.btnBarcode);
            this.pnlButtons.Controls.Add(this.btnFindProduct);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 454);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1218, 88);
            this.pnlButtons.TabIndex = 1;
            // 
            // lblTotalRows
            // 
            this.lblTotalRows.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRows.ForeColor = System.Drawing.Color.Black;
            this.lblTotalRows.Location = new System.Drawing.Point(3, 3);
            this.lblTotalRows.Name = "lblTotalRows";
            this.lblTotalRows.Size = new System.Drawing.Size(156, 23);
            this.lblTotalRows.TabIndex = 19;
            this.lblTotalRows.Text = "0.00";
            this.lblTotalRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalQOHValue
            // 
            this.lblTotalQOHValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalQOHValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalQOHValue.ForeColor = System.Drawing.Color.Black;
            this.lblTotalQOHValue.Location = new System.Drawing.Point(911, 1);
            this.lblTotalQOHValue.Name = "lblTotalQOHValue";
            this.lblTotalQOHValue.Size = new System.Drawing.Size(100, 23);
            this.lblTotalQOHValue.TabIndex = 18;
            this.lblTotalQOHValue.Text = "0.00";
            this.lblTotalQOHValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalCountValue
            // 
            this.lblTotalCountValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalCountValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCountValue.ForeColor = System.Drawing.Color.Black;
            this.lblTotalCountValue.Location = new System.Drawing.Point(1014, 1);
            this.lblTotalCountValue.Name = "lblTotalCountValue";
            this.lblTotalCountValue.Size = new System.Drawing.Size(100, 23);
            this.lblTotalCountValue.TabIndex = 17;
            this.lblTotalCountValue.Text = "0.00";
            this.lblTotalCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalVarianceCost
            // 
            this.lblTotalVarianceCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalVarianceCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalVarianceCost.ForeColor = System.Drawing.Color.Black;
            this.lblTotalVarianceCost.Location = new System.Drawing.Point(1117, 1);
            this.lblTotalVarianceCost.Name = "lblTotalVarianceCost";
            this.lblTotalVarianceCost.Size = new System.Drawing.Size(100, 23);
            this.lblTotalVarianceCost.TabIndex = 14;
            this.lblTotalVarianceCost.Text = "0.00";
            this.lblTotalVarianceCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.uiBarcodeText.Location = new System.Drawing.Point(873, 35);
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
            this.btnBarcode.Location = new System.Drawing.Point(1003, 53);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(31, 28);
            this.btnBarcode.TabIndex = 12;
            this.btnBarcode.UseVisualStyleBackColor = false;
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnFindProduct
            // 
            this.btnFindProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnFindProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindProduct.ForeColor = System.Drawing.Color.Black;
            this.btnFindProduct.Location = new System.Drawing.Point(1040, 53);
            this.btnFindProduct.Name = "btnFindProduct";
            this.btnFindProduct.Size = new System.Drawing.Size(97, 28);
            this.btnFindProduct.TabIndex = 2;
            this.btnFindProduct.Text = "Find Product";
            this.btnFindProduct.UseVisualStyleBackColor = false;
            this.btnFindProduct.Click += new System.EventHandler(this.btnFindProduct_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(560, 53);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvLineItems
            // 
            this.dgvLineItems.AllowUserToAddRows = false;
            this.dgvLineItems.AllowUserToDeleteRows = false;
            this.dgvLineItems.AllowUserToResizeColumns = false;
            this.dgvLineItems.AllowUserToResizeRows = false;
            this.dgvLineItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvLineItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLineItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdDelete,
            this.prdDispensingItem,
            this.prdQOHTracking,
            this.prdBrand,
            this.prdPartNumber,
            this.prdDescription,
            this.prdMyCost,
            this.prdUOM,
            this.prdOldQOH,
            this.prdCount,
            this.prdfVarianceCount,
            this.prdfOldQOHValue,
            this.prdfNewQOHValue,
            this.prdfVarianceCost,
            this.colSequence,
            this.colTimeStamp});
            this.dgvLineItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLineItems.Location = new System.Drawing.Point(0, 81);
            this.dgvLineItems.Name = "dgvLineItems";
            this.dgvLineItems.RowHeadersVisible = false;
            this.dgvLineItems.RowHeadersWidth = 30;
            this.dgvLineItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLineItems.Size = new System.Drawing.Size(1218, 373);
            this.dgvLineItems.TabIndex = 1;
            this.dgvLineItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLineItems_CellContentClick);
            this.dgvLineItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLineItems_CellEndEdit);
            this.dgvLineItems.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLineItems_CellFormatting);
            this.dgvLineItems.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLineItems_ColumnHeaderMouseClick);
            this.dgvLineItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLineItems_DataError);
            this.dgvLineItems.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvLineItems_RowPostPaint);
            this.dgvLineItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLineItems_KeyDown);
            // 
            // prdDelete
            // 
            this.prdDelete.DataPropertyName = "fManual";
            this.prdDelete.HeaderText = "";
            this.prdDelete.Name = "prdDelete";
            this.prdDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.prdDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.prdDelete.Width = 20;
            // 
            // prdDispensingItem
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            this.prdDispensingItem.DefaultCellStyle = dataGridViewCellStyle1;
            this.prdDispensingItem.HeaderText = "Disp. Item";
            this.prdDispensingItem.Name = "prdDispensingItem";
            this.prdDispensingItem.ReadOnly = true;
            this.prdDispensingItem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.prdDispensingItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.prdDispensingItem.Width = 45;
            // 
            // prdQOHTracking
            // 
            this.prdQOHTracking.DataPropertyName = "fQOHTracking";
            this.prdQOHTracking.HeaderText = "QOH Track";
            this.prdQOHTracking.Name = "prdQOHTracking";
            this.prdQOHTracking.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.prdQOHTracking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.prdQOHTracking.Width = 45;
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
            // prdMyCost
            // 
            this.prdMyCost.DataPropertyName = "fMyCost";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            this.prdMyCost.DefaultCellStyle = dataGridViewCellStyle2;
            this.prdMyCost.HeaderText = "Cost";
            this.prdMyCost.Name = "prdMyCost";
            this.prdMyCost.ReadOnly = true;
            // 
            // prdUOM
            // 
            this.prdUOM.DataPropertyName = "fPurchaseUnitOfMeasure";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.prdUOM.DefaultCellStyle = dataGridViewCellStyle3;
            this.prdUOM.HeaderText = "Purchase UOM";
            this.prdUOM.Name = "prdUOM";
            this.prdUOM.ReadOnly = true;
            this.prdUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.prdUOM.Width = 75;
            // 
            // prdOldQOH
            // 
            this.prdOldQOH.DataPropertyName = "fOldQOH";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.prdOldQOH.DefaultCellStyle = dataGridViewCellStyle4;
            this.prdOldQOH.HeaderText = "QOH";
            this.prdOldQOH.MaxInputLength = 10;
            this.prdOldQOH.Name = "prdOldQOH";
            this.prdOldQOH.ReadOnly = true;
            this.prdOldQOH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.prdOldQOH.Width = 75;
            // 
            // prdCount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.prdCount.DefaultCellStyle = dataGridViewCellStyle5;
            this.prdCount.HeaderText = "Item Count";
            this.prdCount.Name = "prdCount";
            // 
            // prdfVarianceCount
            // 
            this.prdfVarianceCount.DataPropertyName = "fVarianceCount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.prdfVarianceCount.DefaultCellStyle = dataGridViewCellStyle6;
            this.prdfVarianceCount.HeaderText = "Variance";
            this.prdfVarianceCount.Name = "prdfVarianceCount";
            this.prdfVarianceCount.ReadOnly = true;
            // 
            // prdfOldQOHValue
            // 
            this.prdfOldQOHValue.DataPropertyName = "fOldQOHValue";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            this.prdfOldQOHValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.prdfOldQOHValue.HeaderText = "Starting Value";
            this.prdfOldQOHValue.Name = "prdfOldQOHValue";
            this.prdfOldQOHValue.ReadOnly = true;
            // 
            // prdfNewQOHValue
            // 
            this.prdfNewQOHValue.DataPropertyName = "fCountValue";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C2";
            this.prdfNewQOHValue.DefaultCellStyle = dataGridViewCellStyle8;
            this.prdfNewQOHValue.HeaderText = "Ending Value";
            this.prdfNewQOHValue.Name = "prdfNewQOHValue";
            this.prdfNewQOHValue.ReadOnly = true;
            // 
            // prdfVarianceCost
            // 
            this.prdfVarianceCost.DataPropertyName = "fVarianceCost";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "C2";
            dataGridViewCellStyle9.NullValue = null;
            this.prdfVarianceCost.DefaultCellStyle = dataGridViewCellStyle9;
            this.prdfVarianceCost.HeaderText = "Variance Cost";
            this.prdfVarianceCost.Name = "prdfVarianceCost";
            this.prdfVarianceCost.ReadOnly = true;
            // 
            // colSequence
            // 
            this.colSequence.HeaderText = "Sequence";
            this.colSequence.Name = "colSequence";
            this.colSequence.Visible = false;
            // 
            // colTimeStamp
            // 
            this.colTimeStamp.DataPropertyName = "fDateTimeStamp";
            dataGridViewCellStyle10.NullValue = null;
            this.colTimeStamp.DefaultCellStyle = dataGridViewCellStyle10;
            this.colTimeStamp.HeaderText = "Time Stamp";
            this.colTimeStamp.Name = "colTimeStamp";
            this.colTimeStamp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTimeStamp.Visible = false;
            this.colTimeStamp.Width = 125;
            // 
            // frmAudit
            // 
            this.ClientSize = new System.Drawing.Size(1228, 662);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1020, 700);
            this.Name = "frmAudit";
            this.Text = "Brightfield Software - Copyright © 2022";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.toolStripAudit.ResumeLayout(false);
            this.toolStripAudit.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineItems)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs after the constructor has loaded the data. It sets up the approver status dropdown,
        /// the barcode controls, the scanner key codes and the variance colours.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only approvers can change the status from the dropdown. For everyone else it stays
            // disabled and read-only as set in InitializeComponent.
            if (employeeSettings.CanApproveAudits)
            {
                uiAuditStatus.Enabled = true;
                uiAuditStatus.IsReadOnly = false;
                // auditTasks lists the statuses to leave out of the dropdown, not the ones
                // offered. For example, a Draft audit leaves out Draft and Posted, so only the
                // other stored statuses can be picked.
                var auditTasks = new List<string>();
                switch (GlobalStrings.GetAuditStatus(SelectedAudit.fAuditStatusDescription))
                {
                    case GlobalStrings.eAuditStatus.Draft:
                        auditTasks.Add(GlobalStrings.AuditStatus_Draft);
                        auditTasks.Add(GlobalStrings.AuditStatus_Posted);
                        break;
                    case GlobalStrings.eAuditStatus.Submitted:
                        auditTasks.Add(GlobalStrings.AuditStatus_Submitted);
                        break;
                    case GlobalStrings.eAuditStatus.Posted:
                        auditTasks.Add(GlobalStrings.AuditStatus_Draft);
                        auditTasks.Add(GlobalStrings.AuditStatus_Posted);
                        auditTasks.Add(GlobalStrings.AuditStatus_Submitted);
                        auditTasks.Add(GlobalStrings.AuditStatus_Cancelled);
                        break;
                    case GlobalStrings.eAuditStatus.Cancelled:
                        auditTasks.Add(GlobalStrings.AuditStatus_Posted);
                        auditTasks.Add(GlobalStrings.AuditStatus_Submitted);
                        auditTasks.Add(GlobalStrings.AuditStatus_Cancelled);
                        break;
                }
                populateStatus(auditTasks);
                if (dtAuditLines.Count > 0)
                {
                    // Puts the focus on the first row's count cell, so an approver can start
                    // typing a count at once. The Count check makes sure row 0 exists.
                    dgvLineItems.Select();
                    dgvLineItems.CurrentCell = dgvLineItems.Rows[0].Cells[prdCount.Index];
                }
            }

            // UpdateStatus, which ran earlier from the constructor, may have made these controls
            // visible for a Draft. Hiding them here overrides that unless the vendor system is
            // Visual.
            uiBarcodeText.Visible = false;
            btnBarcode.Visible = false;
            if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Visual)
            {
                this.uiBarcodeText.Visible = true;
                // The key handler is attached only when the box is shown. Enter in the box presses
                // the barcode button.
                this.uiBarcodeText.HandleKeyDown += new TELDENO.ucLbl.OnKeyDownDelegate(HandleSearchBox_KeyDown);
                this.btnBarcode.Visible = true;
            }

            // The company settings give the scanner prefix as three ';'-separated key codes and
            // the suffix as one. With any other prefix count, the message filter is removed and
            // scanning is off for this form.
            string[] pref = cs.BarcodeScannerPrefix.Split(';');
            string[] suff = cs.BarcodeScannerSuffix.Split(';');
            if (pref.Length != 3)
            {
                // error
                Application.RemoveMessageFilter(MyMessageFilter);
            }

            // When the prefix has three parts but the suffix count is wrong, the filter stays
            // registered and the default key codes remain.
            if (pref.Length == 3 && suff.Length == 1)
            {
                // If a part does not parse, TryParse sets that field to 0 rather than leaving the
                // default key code.
                int.TryParse(pref[0], out ScannerPrefix1);
                int.TryParse(pref[1], out ScannerPrefix2);
                int.TryParse(pref[2], out ScannerPrefix3);
                int.TryParse(suff[0], out ScannerSuffix1);
            }
            // The colours are set before the grid first paints, and CellFormatting applies these
            // styles from then on.
            this.styleCountExact.BackColor = Color.Green;
            this.styleCountExact.SelectionBackColor = Color.Green;
            this.styleCountOver.BackColor = Color.Orange;
            this.styleCountOver.SelectionBackColor = Color.Orange;
            this.styleCountShort.BackColor = Color.Red;
            this.styleCountShort.SelectionBackColor = Color.Red;
            this.styleDefault.BackColor = Color.White;
            this.styleDefault.SelectionBackColor = SystemColors.Highlight;
        }

        /// <summary>
        /// Fills dtAuditLines for a new or an existing audit, then binds the grid, fills the filter
        /// dropdowns and works out the totals and the visible actions. The binding comes after
        /// AcceptChanges, so every loaded row starts as Unchanged.
        /// </summary>
        private void InitializeData()
        {
            // The logged-in employee's contact record gives both the name on a new audit and the
            // employee label.
            InventoryData.Manager.tblContactInformation contactInfo = InventoryData.Manager.tblContactInformation.SelectOne(Employee.fkContactInformationId);            
            if (this.SelectedAudit == null)
            {
                this.SelectedAudit = new InventoryData.Manager.SearchAudits(
                    GlobalStrings.AuditStatus_Draft, 
                    contactInfo.fContactFirstName, 
                    contactInfo.fContactLastName, 
                    0, 
                    this.Employee.fkCompanyId, 
                    this.Employee.EmployeeId.Value, 
                    AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Draft).AuditStatusId.Value,
                    DateTime.Now.Ticks, 
                    null,
                    0, 0, 0, 0, 0, null);

                // Without brand or vendor filters, a new audit starts with no lines, and items are
                // then added by scanning or through the product finder.
                if (SelectedBrands.Count != 0 || SelectedVendors.Count != 0)
                {
                    // A new audit created from brand, vendor and quantity filters is pre-filled
                    // with every matching item, in natural part-number order. An empty vendor list
                    // means every vendor matches.
                    var inventoryItems = CompanyData.SearchInventoryItems(null, null, null, null, false ).OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", n => n.Value.PadLeft(20, '0')));
                    // The tracking list is read once and checked for each item, which sets the QOH
                    // Track icon flag on each line.
                    var trackingList = InventoryData.Manager.SearchInventoryTracking.Select(new InventoryData.Manager.SearchInventoryTracking.SelectParams());
                    var hasQOHTracking = false;
                    foreach (var audit in inventoryItems)
                    {
                        // An item is kept only when its brand is among the selected brands, so
                        // selecting vendors but no brands adds nothing.
                        if (this.SelectedBrands.Contains(audit.fBrandDescription))
                        {
                            decimal value = 0;
                            decimal avgPrice = 0;
                            if ((SelectedVendors.Count > 0 && SelectedVendors.Contains(audit.fVendorName)) || SelectedVendors.Count == 0)
                            {
                                if (this.SelectedQOH.Contains("pos") && audit.fQuantityOnHand > 0)
                                {
                                    // A new line has fCountValue -1, which marks it as not counted
                                    // yet. The totals, the "Skipped Count" filter and OnClosing
                                    // all depend on this marker.
                                    hasQOHTracking = trackingList.Any(t => t.fkInventoryItemId.Equals(audit.InventoryItemId));
                                    avgPrice = CompanyData.GetItemAveragePrice(audit.InventoryItemId, audit.fQuantityOnHand);
                                    // Positive stock is valued at the average price the lookup
                                    // returns for the on-hand quantity. Negative and zero stock
                                    // below use fMyCost instead.
                                    value = audit.fQuantityOnHand * avgPrice;
                                    this.dtAuditLines.AddAuditLineItemsRow(0, audit.InventoryItemId, this.SessionTimeStamp, audit.fBrandDescription, audit.fPartNumber, audit.fProductDescription, audit.fQuantityOnHand, audit.fPurchaseUnitOfMeasure, audit.fBarcode, string.Empty, avgPrice, value, -1, 0, 0, audit.fVendorName, false, audit.fInventoryItemStatusDescription, hasQOHTracking, audit.fDispensingItem);
                                    // Only the brand list is collected here. The dropdown is built
                                    // once after the loop by updateBrands.
                                    this.checkBrand(audit.fBrandDescription);
                                    
                                }

                                // Negative and zero on-hand lines use fMyCost as the line cost.
                                // For example, on-hand -3 at cost 2.00 gives a starting value of
                                // -6.00, and zero stock always gives 0.
                                if (this.SelectedQOH.Contains("neg") && audit.fQuantityOnHand < 0)
                                {
                                    hasQOHTracking = trackingList.Any(t => t.fkInventoryItemId.Equals(audit.InventoryItemId));
                                    avgPrice = CompanyData.GetItemAveragePrice(audit.InventoryItemId, 1);
                                    value = audit.fQuantityOnHand * audit.fMyCost;
                                    this.dtAuditLines.AddAuditLineItemsRow(0, audit.InventoryItemId, this.SessionTimeStamp, audit.fBrandDescription, audit.fPartNumber, audit.fProductDescription, audit.fQuantityOnHand, audit.fPurchaseUnitOfMeasure, audit.fBarcode, string.Empty, audit.fMyCost, value, -1, 0, 0, audit.fVendorName, false, audit.fInventoryItemStatusDescription, hasQOHTracking, audit.fDispensingItem);
                                    this.checkBrand(audit.fBrandDescription);
                                    
                                }

                                if (this.SelectedQOH.Contains("0") && audit.fQuantityOnHand == 0)
                                {
                                    hasQOHTracking = trackingList.Any(t => t.fkInventoryItemId.Equals(audit.InventoryItemId));
                                    avgPrice = CompanyData.GetItemAveragePrice(audit.InventoryItemId, 1);
                                    value = audit.fQuantityOnHand * audit.fMyCost;
                                    this.dtAuditLines.AddAuditLineItemsRow(0, audit.InventoryItemId, this.SessionTimeStamp, audit.fBrandDescription, audit.fPartNumber, audit.fProductDescription, audit.fQuantityOnHand, audit.fPurchaseUnitOfMeasure, audit.fBarcode, string.Empty, audit.fMyCost, value, -1, 0, 0, audit.fVendorName, false, audit.fInventoryItemStatusDescription, hasQOHTracking, audit.fDispensingItem);
                                    this.checkBrand(audit.fBrandDescription);
                                    
                                }
                            }                            
                        }                        
                    }

                    // If the filters match no items, the form closes after the warning. No empty
                    // audit is opened.
                    if (this.dtAuditLines.Count == 0)
                    {
                        if (ShowMessage_OK_Warning((string)(trx)"Inventory Audit Information", (string)(trx)"There are no line items matching your criteria") == System.Windows.Forms.DialogResult.OK)
                        {
                            this.Close();
                            return;
                        }                        
                    }                                        
                }                
            }
            else
            {
                // An existing audit reloads its saved lines in part number order, with manually
                // added lines last. Each saved count is written back as formatted text, because
                // the grid's count column holds text.
                var auditLineItems = InventoryData.Manager.SearchAuditLineItems.Select(new InventoryData.Manager.SearchAuditLineItems.SelectParams { fkAuditId = this.SelectedAudit.AuditId });
                // The second OrderBy becomes the main key. Because LINQ ordering is stable, the
                // part number order holds within each fManual group, so file lines (false) come
                // before manually added lines (true). Digit runs of two or more are left-padded to
                // 20 characters so numbers sort by value: "A10" becomes "A" followed by eighteen
                // zeros and "10", which places it after "A9". A single digit is not padded.
                var auditLineItemsFinal = auditLineItems.OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", n => n.Value.PadLeft(20, '0')))
                    .OrderBy(m => m.fManual);
                var trackingList = InventoryData.Manager.SearchInventoryTracking.Select(new InventoryData.Manager.SearchInventoryTracking.SelectParams());
                var hasQOHTracking = false;
                // Each saved line becomes a table row that carries its saved id, so Save updates
                // that record rather than adding a new one.
                foreach (var auditLine in auditLineItemsFinal)
                {
                    // The tracking flag is worked out again from the current tracking list. It is
                    // not read from the saved line.
                    hasQOHTracking = trackingList.Any(t => t.fkInventoryItemId.Equals(auditLine.fkInventoryItemId));
                    // The current item record supplies the status description that the Active
                    // Parts and Inactive Parts filters match on.
                    var itm = InventoryData.Manager.SearchInventoryItems.SelectFirst(null, null, auditLine.fkInventoryItemId, null);
                    var itemFactor = itm.fNumberOfSellUnitsPerPurchaseUnit;
                    var convertedEachesQOH = auditLine.fQOH * itemFactor / itemFactor;
                    // A saved count of -1 comes back as the text "-1.00" with two decimals.
                    // Formatting shows that text as blank, and Save stores it as -1 again.
                    var convertedEachesCount = string.Format("{0:N}", auditLine.fCount);
                    // The saved on-hand, values and variance are restored as stored and not worked
                    // out again from current stock. The vendor name is left empty for reloaded
                    // lines.
                    this.dtAuditLines.AddAuditLineItemsRow(auditLine.AuditLineItemId, auditLine.fkInventoryItemId, this.SessionTimeStamp, auditLine.fBrandDescription, auditLine.fPartNumber, auditLine.fProductDescription, auditLine.fQOH, auditLine.fPurchaseUnitOfMeasure, auditLine.fBarcode, convertedEachesCount, auditLine.fMyCost, auditLine.fQOHValue, auditLine.fCountValue, auditLine.fVariance, auditLine.fVarianceCost, string.Empty, auditLine.fManual, itm.fInventoryItemStatusDescription, hasQOHTracking, auditLine.fDispensingItem);
                    this.checkBrand(auditLine.fBrandDescription);
                }
            }                    
            // Shows the audit's current status text in the dropdown, whose items are filled in
            // OnLoad.
            uiAuditStatus.TextValue = SelectedAudit.fAuditStatusDescription;
            // Sorts the collected brands and fills the brand dropdown, with "All Brands" at index
            // 0.
            this.updateBrands(Brands);
            // Loaded rows are marked Unchanged, so only edits made after this point count as
            // unsaved.
            this.dtAuditLines.AcceptChanges();
            uiDate.TextValue = DateTime.Now.ToString();
            uiEmployee.TextValue = string.Format("{0} {1}", contactInfo.fContactFirstName, contactInfo.fContactLastName).Trim();
            dgvLineItems.AutoGenerateColumns = false;
            // The grid shows the table through its DefaultView, which is where btnSearch sets the
            // row filter.
            dgvLineItems.DataSource = dtAuditLines;
            uiQOH.Items.Add((trx)"All QOH");
            uiQOH.Items.Add((trx)"Positive / Negative QOH");
            uiQOH.Items.Add((trx)"Zero QOH");
            uiQOH.Items.Add((trx)"Skipped Count");
            uiQOH.Items.Add((trx)"Variances Only");
            uiQOH.Items.Add((trx)"Active Parts");
            uiQOH.Items.Add((trx)"Inactive Parts");            
            // Selecting "All QOH" here does not filter anything. Filters take effect only when
            // Search is clicked.
            uiQOH.SelectedIndex = 0;
            // Runs after binding because it adds up the grid's rows. Before the DataSource is set,
            // the grid has no rows.
            UpdateVarianceBackgroundColor();
            // Sets which actions are offered for the loaded status. For a Draft it also replaces
            // the date label with the creation date.
            UpdateStatus();
        }

        /// <summary>
        /// Opens the product finder as a window owned by this form, or shows the existing one
        /// again.
        /// </summary>
        private void btnFindProduct_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A finder window that was closed is disposed, so a new one is made.
                // CloseAfterSelection false keeps it open for several picks.
                if (fsp == null || fsp.IsDisposed)
                {
                    fsp = new frmFindProduct();
                    fsp.ProductAcceptor = this;
                    fsp.CloseAfterSelection = false;
                    fsp.ShowQuantity = true;
                    fsp.Show(this);
                }
                else
                {
                    fsp.Show(this);

                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A scannedQty of -1 adds the item without a count. Any other value is added to the
        /// existing count, or starts a new manually added line.
        /// </summary>
        public void AddLineItem(decimal scannedQty, int InventoryItemId)
        {
            // Calls that arrive after the form closes, or before its handle exists, are ignored.
            // Calls from another thread are marshalled to the UI thread with Invoke.
            if (this.IsDisposed || !this.Created) return;

            if (this.InvokeRequired)
            {
                // Invoke runs the same method again on the UI thread and waits for it. The else
                // branch then does the work there.
                this.Invoke(new AddItemAcrossThread(AddLineItem), scannedQty, InventoryItemId);
            }
            else
            {
                bool found = false;
                // The item is looked up before the loop, but its fields are used only when no
                // existing line matches.
                var invItem = InventoryData.Manager.SearchInventoryItems.SelectFirst(null, null, InventoryItemId);
                // The search walks the grid's rows, which follow the current filter. An item whose
                // line is hidden by the filter is not found here and gets a new line.
                foreach (DataGridViewRow dgvrow in dgvLineItems.Rows)
                {
                    dsInventoryAudit.AuditLineItemsRow row = (dgvrow.DataBoundItem as DataRowView).Row as dsInventoryAudit.AuditLineItemsRow;
                    // Every row checked up to the match is deselected.
                    dgvrow.Selected = false;
                    if (row.fkInventoryItemId == InventoryItemId)
                    {
                        found = true;
                        if (scannedQty != -1)
                        {
                            // Scanning an item already in the list adds to its count. For example,
                            // a count of 3 scanned twice more with quantity 1 becomes 5, and the
                            // value and variance are worked out again from the new count.
                            row.fCount = string.Format("{0:N}", (MixLogic.Utility.ParseDecimalGlobally(row.fCount) + scannedQty).ToString());
                            row.fVarianceCount = MixLogic.Utility.ParseDecimalGlobally(row.fCount) - row.fOldQOH;
                            row.fCountValue = MixLogic.Utility.ParseDecimalGlobally(row.fCount) * row.fMyCost;
                            row.fVarianceCost = row.fVarianceCount * row.fMyCost;
                        }
                        break;
                    }
                }
                if (!found)
                {
                    // A new line's variance is count minus on-hand: scanning 4 against on-hand 6
                    // gives -2, and at cost 1.50 that is -3.00. With no count (-1), variance and
                    // variance cost are 0 and the count value keeps the marker -1.
                    var variance = scannedQty == -1 ? 0 : scannedQty - invItem.fQuantityOnHand;
                    var orgVarianceValue = scannedQty == -1 ? 0 : variance * invItem.fMyCost;
                    var orgValue = invItem.fQuantityOnHand * invItem.fMyCost;
                    var scannedValue = scannedQty == -1 ? -1: scannedQty* invItem.fMyCost;
                    // A line added here has fManual true. That keeps it below the file lines when
                    // sorting, and it is the only kind of line the delete column removes. The
                    // count text is written with two decimals.
                    dtAuditLines.AddAuditLineItemsRow(0, invItem.InventoryItemId, this.SessionTimeStamp, invItem.fBrandDescription, invItem.fPartNumber, invItem.fProductDescription, invItem.fQuantityOnHand, invItem.fPurchaseUnitOfMeasure, invItem.fBarcode, scannedQty.ToString("N2"),invItem.fMyCost,orgValue, scannedValue, variance, orgVarianceValue, invItem.fVendorName, true, invItem.fInventoryItemStatusDescription, CompanyData.checkQOHTracking(invItem.InventoryItemId), invItem.fDispensingItem);
                    // The brand dropdown is rebuilt only when this item brings in a brand not
                    // already listed.
                    if( this.checkBrand(invItem.fBrandDescription) )
                    {
                        this.updateBrands(this.Brands);
                    }
                }                

                
                // sort by part number and then by manual
                var orderedlist = ((dsInventoryAudit.AuditLineItemsDataTable)dtAuditLines.Copy()).AsEnumerable().OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", n => n.Value.PadLeft(20, '0'))).OrderBy(p => p.fManual);                    
                // Clear is only safe because the ordered rows come from a Copy taken first.
                // Enumerating dtAuditLines itself here would return nothing once it is cleared.
                dtAuditLines.Clear();
                // BeginLoadData pauses notifications while the rows are imported. ImportRow keeps
                // each row's state, so OnClosing and Save still see which rows are new or changed.
                dtAuditLines.BeginLoadData();
                foreach (var item in orderedlist)
                {
                    dtAuditLines.ImportRow(item);
                }
                dtAuditLines.EndLoadData();
                
                // The totals are worked out again after the table is rebuilt.
                UpdateVarianceBackgroundColor();
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Starts out false, and only the checks below can turn on the close prompt.
            var canClose = false;
            // The close prompt appears when there are edited, added or deleted rows. It also
            // appears when the audit has not been saved in this session and every line is still
            // uncounted, as with a freshly built audit.
            if (dtAuditLines.Where(c => c.RowState != DataRowState.Unchanged).ToList().Count > 0 && dtAuditLines.Count > 0) canClose = true;
            else if (!this.isAuditSaved)
            {
                if (dtAuditLines.Where(c => c.fCountValue == -1).ToList().Count == this.dtAuditLines.Count && this.dtAuditLines.Count > 0) canClose = true;
            }
            if (canClose && ShowMessageAreYouSureItemsNotSaved() == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            // The product finder is opened as a separate window, so it is closed here with this
            // form.
            if (fsp != null && !fsp.IsDisposed) fsp.Close();
            // Runs only when the user has not refused the prompt, so the base close handling and
            // later OnClosed happen after the finder window is closed.
            base.OnClosing(e);
        }

        /// <summary>
        /// Any data error raised by the grid shows the numeric-quantity warning. The event
        /// arguments are left as they come.
        /// </summary>
        private void dgvLineItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ShowMessage_OK_Warning(Text, InventoryManagement.Data.DataErrorMessages.GetErrorMessage(InventoryManagement.Data.eError.QuantityMustBeNumeric));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The values must be valid before saving. Setting DialogResult to None keeps a
            // dialog-hosted form open.
            if (IsDataValid(panel1, true) == false)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // A successful save sets the result to OK. Otherwise it is set back to None.
            if (!Save())
            {
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            // Close runs after either result. After a successful Save the rows are accepted and
            // isAuditSaved is set, so OnClosing does not prompt.
            Close();
        }

        /// <summary>
        /// Writes the header and every line in one transaction, and applies stock changes when the
        /// status is Posted. The totals are added up over all rows of the table, including rows
        /// hidden by the filter. The form's own totals cover only the rows that are shown.
        /// </summary>
        private bool Save()
        {
            var rowNumber = 0;
            // Sets the closing date on the in-memory header. The database header gets its own date
            // further down.
            if (string.Compare(SelectedAudit.fAuditStatusDescription, GlobalStrings.AuditStatus_Posted) == 0)
            {
                SelectedAudit.fDateClosed = DateTime.Now.Ticks;
            }

            tblAudit audit = null;
            // An id of 0 means the audit has never been saved, so a new header record is started.
            if (this.SelectedAudit == null || this.SelectedAudit.AuditId == 0)
            {
                audit = this.CompanyData.InitializedAudit();
            }
            else
            {
                audit = tblAudit.SelectOne(this.SelectedAudit.AuditId);                
            }

            // The header takes the status that the caller set on SelectedAudit just before calling
            // Save.
            audit.fkAuditStatusId = SelectedAudit.fkAuditStatusId;
            // Every database write below, including any stock changes from UpdateInventory,
            // happens between this call and EndTransaction.
            BeginTransaction();
            var allRows = new List<dsInventoryAudit.AuditLineItemsRow>();
            var allRowsTracking = new List<tblAuditLineItem>();
            // Example: two lines with variance costs -5.00 and 3.00 give a total variance of
            // -2.00. An uncounted line adds 0 to the count value sum, not -1.
            decimal sumVarianceCost = 0;
            decimal sumQOHValue = 0;
            decimal sumCountValue = 0;
            // The rows are collected into a list before processing. Every row, including those
            // marked Deleted, is then handled once.
            foreach (dsInventoryAudit.AuditLineItemsRow row in dtAuditLines.Rows)
            {
                allRows.Add(row);
            }
            foreach (var row in allRows)
            {
                var audLineItemId = 0;
                // A deleted row throws if its current values are read, so its id is taken from the
                // Original version. A deleted row with id 0 was never saved and needs no database
                // delete.
                if (row.RowState == DataRowState.Deleted) audLineItemId = (int)row[dtAuditLines.AuditLineItemIdColumn, DataRowVersion.Original];
                else audLineItemId = row.AuditLineItemId;
                if (row.RowState != DataRowState.Deleted)
                {                    
                    // A row with id 0 was added in this session and gets a new record. Other rows
                    // reload their saved record so it is updated in place.
                    var item = row.AuditLineItemId == 0 ? null : tblAuditLineItem.SelectOne(row.AuditLineItemId);                    
                    if (item == null) item = new tblAuditLineItem();

                    item.fkInventoryItemId = row.fkInventoryItemId;
                    // Every line is recorded under the audit header's employee, not under the
                    // employee who is saving now.
                    item.fkEmployeeId = audit.fkEmployeeId;
                    item.fMyCost = row.fMyCost;
                    item.fQOH = row.fOldQOH;
                    item.fQOHValue = row.fOldQOHValue;
                    // "-1.00" and an empty count both store as -1, the value that means the item
                    // was not counted. Any other text is parsed as the counted quantity.
                    item.fCount = string.IsNullOrEmpty(row.fCount) || row.fCount == "-1.00" ? -1 : MixLogic.Utility.ParseDecimalGlobally(row.fCount);
                    item.fCountValue = row.fCountValue;
                    item.fVariance = row.fVarianceCount;
                    item.fVarianceCost = row.fVarianceCost;
                    // fSequence numbers only the rows that are not deleted, in their current table
                    // order, starting at 0.
                    item.fSequence = rowNumber;
                    item.fManual = row.fManual;
                    item.fDispensingItem = row.fDispensingItem;
                    // The sums are kept in the same pass that fills the line records, so they
                    // cover exactly the rows that are written.
                    sumVarianceCost += row.fVarianceCost;
                    sumQOHValue += row.fOldQOHValue;
                    sumCountValue += row.fCountValue == -1 ? 0 : row.fCountValue;
                    allRowsTracking.Add(item);                    
                    rowNumber++;
                }
                else if (audLineItemId != 0)
                {
                    tblAuditLineItem.Delete(audLineItemId);
                }
            }

            audit.fTotalVariance = sumVarianceCost;
            audit.fTotalOldQOH = sumQOHValue;
            audit.fTotalCountValue = sumCountValue;

            // On a save as Posted, on-hand quantities are changed inside the same transaction that
            // commits the audit and its lines.
            if (string.Compare(SelectedAudit.fAuditStatusDescription, GlobalStrings.AuditStatus_Posted) == 0)
            {
                // Passing false means the counted quantities are written to stock. The table still
                // holds its deleted rows at this point, because AcceptChanges comes later.
                this.UpdateInventory(false);
                audit.fCompletedById = (int)Employee.EmployeeId;
                audit.fDateClosed = DateTime.Now.Ticks;
            }            
            // The audit is committed before its lines because each line is linked to this audit
            // object in the next loop.
            audit.Commit();

            // Lines are committed only after the header, so that each line refers to the header
            // that has just been stored.
            foreach (var track in allRowsTracking)
            {
                track.fkAudit = audit;
                track.Commit();
            }

            // AcceptChanges is called after the database writes. It clears the Deleted rows and
            // resets RowState, so OnClosing stops reporting unsaved changes.
            dtAuditLines.AcceptChanges();
            EndTransaction();
            isAuditSaved = true;
            return true;
        }

        /// <summary>
        /// Handles the end of an edit in any cell, but only the count column changes the row.
        /// </summary>
        private void dgvLineItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from the edited grid row's bound item, so it is the right table row
            // even when a filter or sort is active.
            var dgvrow = dgvLineItems.Rows[e.RowIndex];
            var row = (dgvrow.DataBoundItem as DataRowView).Row as dsInventoryAudit.AuditLineItemsRow;
            var countCell = dgvrow.Cells[prdCount.Index];
            var calculateRow = false;
            // Clearing the text of a count that had a value turns it into the uncounted marker,
            // not zero. An entered value is reformatted with thousands separators and two
            // decimals.
            if (e.ColumnIndex == prdCount.Index && countCell.Value != null)
            {
                if (!string.IsNullOrEmpty(countCell.Value.ToString() ))
                {
                    row.fCount = string.Format("{0:N}", MixLogic.Utility.ParseDecimalGlobally(dgvrow.Cells[e.ColumnIndex].Value.ToString()));
                    calculateRow = true;
                } 
                else if (!string.IsNullOrEmpty(row.fCount))
                {
                   row.fCount = "-1.00";
                   row.fCountValue = -1;
                }
            }
            if (calculateRow)
            {
                // For example, with on-hand 10, a count of 8 and a cost of 2.50: variance is -2,
                // variance cost is -5.00, starting value is 25.00 and count value is 20.00.
                row.fVarianceCount = MixLogic.Utility.ParseDecimalGlobally(row.fCount) - row.fOldQOH;
                row.fVarianceCost = row.fVarianceCount * row.fMyCost;
                // The starting value is worked out again from on-hand and cost along with the
                // count-based values.
                row.fOldQOHValue = row.fOldQOH * row.fMyCost;
                row.fCountValue = MixLogic.Utility.ParseDecimalGlobally(row.fCount) * row.fMyCost;
                // Refresh repaints the cells so that the new values and the variance colours
                // appear at once.
                dgvLineItems.Refresh();
                UpdateVarianceBackgroundColor();                                
            }
        }

        /// <summary>
        /// Removes the application-wide filter once the form has closed, so scanner handling stops
        /// together with this form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            Application.RemoveMessageFilter(MyMessageFilter);
            base.OnClosed(e);
        }

        /// <summary>
        /// One barcode can match several items. Each is added with the quantity the lookup returns
        /// for it. The 1 passed in is the quantity given for a single scan.
        /// </summary>
        public void ScanDataReceived(string barcode)
        {
            var itemFound = false;
            // The 1 is the quantity for one scan. The lookup returns item ids mapped to the
            // quantity to add for each.
            Dictionary<int, decimal> foundItems = InventoryManagement.BarcodeLookup.FindInventoryItemsAndCounts(barcode, 1 );
            if (foundItems.Count > 0)
            {
                itemFound = true;
                foreach (var f in foundItems)
                {
                    this.AddLineItem(f.Value, f.Key);
                }
            }                        
            // The warning appears only when the barcode matched no item at all.
            if( !itemFound ) this.ShowMessageBox((string)(trx)"Invalid Barcode", (string)(trx)"The barcode you have scanned cannot be found.", string.Format((string)(trx)"Add this product to the database using Product Maintenance.", barcode));
        }

        /// <summary>
        /// Handles a barcode typed into the box the same way as a scanned one.
        /// </summary>
        private void btnBarcode_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.uiBarcodeText.TextValue)) 
            {
                this.ScanDataReceived(this.uiBarcodeText.TextValue);
            }
            // The box is cleared and gets the focus back even when it was empty, ready for the
            // next entry.
            uiBarcodeText.TextValue = null;
            uiBarcodeText.Focus();
        }

        /// <summary>
        /// Enter in the barcode box acts as a click on the barcode button. Setting Handled stops
        /// the key from going on to the box.
        /// </summary>
        private void HandleSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnBarcode.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Totals are added up over the grid's rows, so only the rows that pass the current filter
        /// count. An uncounted row adds 0 to the count value total, not its -1 marker.
        /// </summary>
        private void UpdateVarianceBackgroundColor()
        {
            // The results are written to the labels under the grid.
            int VariancesIndex = prdfVarianceCount.Index;
            this.totalVarianceCost = 0;
            this.totalQOHValue = 0;
            this.totalCountValue = 0;
            int totalRows = 0;
            foreach (DataGridViewRow row in dgvLineItems.Rows)
            {
                dsInventoryAudit.AuditLineItemsRow dr = ((row.DataBoundItem as DataRowView).Row) as dsInventoryAudit.AuditLineItemsRow;
                this.totalVarianceCost += dr.fVarianceCost;
                this.totalQOHValue += dr.fOldQOHValue;
                this.totalCountValue += dr.fCountValue == -1? 0: dr.fCountValue;
                if (dr.RowState != DataRowState.Deleted) totalRows += 1;
            }
            lblTotalVarianceCost.Text = string.Format("{0:c}", totalVarianceCost);
            lblTotalCountValue.Text = string.Format("{0:c}", totalCountValue);
            lblTotalQOHValue.Text = string.Format("{0:c}", totalQOHValue); 
            // The row count label shows "Total Rows: n" for the rows currently shown.
            lblTotalRows.Text = string.Format((string)(trx)"Total Rows" +": {0}",totalRows);
        }

        /// <summary>
        /// Every action control is hidden or disabled first. Each status then turns back on only
        /// what it allows, so a status not listed below keeps everything off.
        /// </summary>
        private void UpdateStatus()
        {
            this.dgvLineItems.Enabled = true;
            this.tsbCancel.Visible = false;
            this.tsbPost.Visible = false;
            this.tsbSubmit.Visible = false;
            this.tsbImportViaBarcodeFile.Visible = false;
            this.tsbCountSheet.Visible = false;
            btnFindProduct.Visible = false;
            this.btnBarcode.Enabled = false;
            uiBarcodeText.Enabled = false;
            tsbEmailAudit.Visible = false;

            var status = GlobalStrings.GetAuditStatus( SelectedAudit.fAuditStatusDescription);
            switch (status)
            {
                case GlobalStrings.eAuditStatus.Draft:
                    btnFindProduct.Visible = true;
                    btnBarcode.Visible = true;
                    uiBarcodeText.Visible = true;
                    this.tsbCancel.Visible = true;
                    this.tsbPrint.Visible = true;
                    this.tsbSubmit.Visible = true;
                    this.tsbCountSheet.Visible = true;
                    this.tsbImportViaBarcodeFile.Visible = true;
                    this.btnBarcode.Enabled = true;
                    uiBarcodeText.Enabled = true;
                    // The creation date replaces the "now" date that InitializeData wrote. A
                    // Cancelled audit keeps that "now" date.
                    uiDate.TextValue = new DateTime( SelectedAudit.fDateCreated).ToString();
                    break;
                case GlobalStrings.eAuditStatus.Submitted:
                    this.tsbCancel.Visible = true;
                    this.tsbPrint.Visible = true;
                    // Only employees who can approve audits see Post on a submitted audit.
                    this.tsbPost.Visible = employeeSettings.CanApproveAudits;
                    // A submitted audit keeps the barcode box and button enabled, but Find Product
                    // and file import stay hidden.
                    this.btnBarcode.Enabled = true;
                    uiBarcodeText.Enabled = true;
                    uiDate.TextValue = new DateTime(SelectedAudit.fDateCreated).ToString();
                    break;
                case GlobalStrings.eAuditStatus.Posted:
                    this.tsbUnPost.Visible = employeeSettings.CanApproveAudits;
                    // Save is hidden for a posted audit. Changes go back through UnPost.
                    btnSave.Visible = false;
                    // A posted audit is read-only. The date and employee shown are the closing
                    // date and the employee who completed it.
                    dgvLineItems.ReadOnly = true;
                    // The employee label shows whoever completed the audit, found through
                    // fCompletedById.
                    var employeeInfo = tblEmployee.SelectFirst(SelectedAudit.fCompletedById);
                    var contactInfo = tblContactInformation.SelectOne(employeeInfo.fkContactInformationId);
                    uiDate.TextValue = new DateTime(SelectedAudit.fDateClosed.Value).ToString();

                    if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Visual)
                    {
                        // In the Visual vendor setup, a completed-by id of 1 shows as "Manager"
                        // and not as a contact name.
                        uiEmployee.TextValue = SelectedAudit.fCompletedById == 1 ? "Manager" : string.Format("{0} {1}", contactInfo.fContactFirstName, contactInfo.fContactLastName).Trim();
                    }
                    else
                    {
                        uiEmployee.TextValue = string.Format("{0} {1}", contactInfo.fContactFirstName, contactInfo.fContactLastName).Trim();
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Applies counted quantities to stock, or restores the recorded old quantities when
        /// isUnPost is true. It walks the whole table, including hidden and deleted rows, and it
        /// writes inside the caller's transaction.
        /// </summary>
        private void UpdateInventory( bool isUnPost )
        {
            var noCountError = false;
            // Each row is read straight from the table, so rows hidden by the current filter are
            // still applied.
            foreach (dsInventoryAudit.AuditLineItemsRow row in dtAuditLines)
            {
                // A deleted row's fields cannot be read, so it gets id 0. It then falls into the
                // skipped branch below.
                var inventoryItemId = row.RowState != DataRowState.Deleted ? row.fkInventoryItemId : 0;
                // The item record is reloaded from the database, so the beginning quantity
                // reflects stock at the moment of posting.
                var inventoryItem = inventoryItemId != 0 ? tblInventoryItem.SelectOne(inventoryItemId) : null;
                // Only rows with a count of zero or more change stock. The uncounted marker -1, or
                // any negative count, sets the warning flag instead.
                if (inventoryItem != null && MixLogic.Utility.ParseDecimalGlobally(row.fCount) >= 0)
                {
                    var beginningQOH = inventoryItem.fQuantityOnHand;
                    // Posting sets on-hand to the counted value. Un-posting puts back the quantity
                    // recorded when the line was created.
                    inventoryItem.fQuantityOnHand = isUnPost ? row.fOldQOH : MixLogic.Utility.ParseDecimalGlobally(row.fCount);
                    // Every item touched here is set to Active, whatever its status was before.
                    inventoryItem.fkInventoryItemStatus = AccountData.CreateOrGetInventoryItemStatus("Active");

                    // A tracking record is written only when the quantity really changes. The
                    // change is end minus begin: on-hand 10 counted as 7 records -3.
                    if (beginningQOH != inventoryItem.fQuantityOnHand)
                    {
                        inventoryItem.fDateModified = DateTime.Now.Ticks;
                        inventoryItem.fModifiedById = Employee.EmployeeId;
                        inventoryItem.fModifiedByAudit = true;
                        var t = new tblInventoryTracking();
                        t.fkInventoryItemId = inventoryItem.InventoryItemId.Value;
                        t.fBeginQOH = beginningQOH;
                        t.fEndQOH = inventoryItem.fQuantityOnHand;
                        t.fChange = t.fEndQOH - t.fBeginQOH;
                        t.fDateTimeStamp = DateTime.Now.Ticks;
                        t.fkEmployeeId = Employee.EmployeeId.Value;
                        // Un-post entries get an "-UP" suffix so they can be told apart from the
                        // posting entries for the same audit.
                        t.fTransactionNumber = isUnPost ? string.Format("Audit: {0}-UP", SelectedAudit.AuditId) : string.Format("Audit: {0}", SelectedAudit.AuditId);
                        t.Commit();
                    }
                    // The item is committed even when its quantity did not change, because its
                    // status was set to Active above.
                    inventoryItem.Commit();
                }
                else
                {
                    noCountError = true;
                }
            }
            // One warning covers all skipped rows, shown after every row has been handled.
            if (noCountError)
            {
                this.ShowMessageBox((string)(trx)"Inventory Audit Information", (string)(trx)"Some Inventory Not Updated", (string)(trx)"Inventory was not updated for skipped items");
            }
        }

        /// <summary>
        /// Builds a RowFilter expression from the quantity filter and the brand filter and applies
        /// it to the grid's view.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Pending edits are accepted before the view is filtered.
            dtAuditLines.AcceptChanges();
            try
            {
                // An empty filter expression shows every row.
                string searchCriteria = String.Empty;
                // These cases follow the order of the items added to uiQOH in InitializeData.
                // Index 0, "All QOH", leaves the filter empty. "Skipped Count" picks rows still
                // holding the -1 marker.
                switch (uiQOH.SelectedIndex)
                {
                    // Positive / Negative QOH keeps rows whose recorded on-hand is not zero.
                    // Variances Only keeps rows whose variance count is not zero.
                    case 1: searchCriteria = "fOldQOH <> 0";
                        break;
                    case 2: searchCriteria = "fOldQOH = 0";
                        break;
                    case 3: searchCriteria = "fCountValue = -1";
                        break;
                    case 4: searchCriteria = "fVarianceCount <> 0";
                        break;
                    case 5: searchCriteria = "fItemStatusDescription = '" + GlobalStrings.InventoryItemStatus_Active + "'";
                        break;
                    case 6: searchCriteria = "fItemStatusDescription = '" + GlobalStrings.InventoryItemStatus_InActive + "'";
                        break;
                }

                // The brand condition is joined to the quantity condition with AND, so both must
                // match.
                if (uiBrand.SelectedIndex != 0)
                {
                    string brand = uiBrand.SelectedItem;
                    // Single quotes are doubled for the RowFilter expression: a brand O'Neil is
                    // matched as 'O''Neil'. Index 0 is "All Brands" and adds no brand condition.
                    if (brand != null) brand = brand.Replace("'", "''");
                    if (string.IsNullOrEmpty(searchCriteria))
                    {
                        searchCriteria = "fBrandDescription = '" + brand + "'";
                    }
                    else
                    { 
                        searchCriteria = searchCriteria + " AND fBrandDescription = '" + brand + "'";
                    }
                }

                // Setting the filter on DefaultView changes the rows the grid shows at once, and
                // the totals are then added up over those rows.
                dtAuditLines.DefaultView.RowFilter = searchCriteria;
                UpdateVarianceBackgroundColor();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets both dropdowns and removes the row filter, so every row is shown again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            uiQOH.SelectedIndex = 0;
            uiBrand.SelectedIndex = 0;
            // Setting the dropdown indexes does not change the view. This line is what removes the
            // filter.
            dtAuditLines.DefaultView.RowFilter = "";
        }

        /// <summary>
        /// Reads a barcode file of barcodes and counts, and adds each match through AddLineItem.
        /// Unmatched barcodes are listed in a dialog afterwards.
        /// </summary>
        private void tsbImportViaBarcodeFile_Click(object sender, EventArgs e)
        {
            // The result is keyed by barcode, so each barcode has one count.
            Dictionary<string, decimal> barCodeCountList = BarcodeLookup.LoadBarcodeFileWithCount();
            List<string> unmatchedBarcodes = new List<string>();
            
            foreach( var barcodeCount in barCodeCountList )
            {
                Dictionary<int, decimal> foundItems = BarcodeLookup.FindInventoryItemsAndCounts(barcodeCount.Key, barcodeCount.Value);
                // A barcode that matches nothing is only listed. The other barcodes are still
                // processed.
                if( foundItems.Count == 0 ) unmatchedBarcodes.Add( barcodeCount.Key );
                else
                {
                    foreach (var item in foundItems)
                    {
                        // The file's count is the quantity added. For an item that already has a
                        // line, it is added to the existing count.
                        AddLineItem(item.Value, item.Key);
                    }
                }
            }
            if( unmatchedBarcodes.Count > 0 ) 
            {
                // The dialog opens only after every barcode has been processed, so matched items
                // are already in the grid when it appears.
                new InventoryManagement.frmCannotMatchBarcode { UnmatchedBarcodes = unmatchedBarcodes }.ShowDialog(this);
            }

            // UpdateStatus runs again so that the action controls match the audit status after the
            // import.
            UpdateStatus();
        }

        /// <summary>
        /// Opens the count sheet criteria with the current lines.
        /// </summary>
        private void tsbCountSheet_Click(object sender, EventArgs e)
        {
            dtAuditLines.AcceptChanges();
            // The count sheet is limited to active parts only when the Active Parts filter is
            // currently set.
            var activeParts = dtAuditLines.DefaultView.RowFilter.Contains("fItemStatusDescription = '" + GlobalStrings.InventoryItemStatus_Active + "'");
            // The whole table is passed, and activeParts tells the criteria form whether the
            // Active Parts filter is on.
            var frmCSC = new frmCountSheetReportCriteria( true, activeParts, null, null,dtAuditLines );
            if (frmCSC.ShowDialog(this) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.None;
            }


        }

        /// <summary>
        /// Opens the audit print criteria with the current lines and the header.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            dtAuditLines.AcceptChanges();
            // Pending edits were accepted first, so the report form gets rows without pending
            // changes.
            var frmIA = new frmInventoryAuditCriteria(dtAuditLines, SelectedAudit);
            if (frmIA.ShowDialog(this) == DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Moves the audit to Submitted, saves and closes, unless a line still counts as skipped.
        /// </summary>
        private void tsbSubmit_Click(object sender, EventArgs e)
        {
            // An audit with lines that count as skipped cannot be submitted and stays in Draft.
            if (skippedLines().Count > 0)
            {
                this.ShowMessageBox((string)(trx)"Inventory Audit Information", (string)(trx)"Audit Not Submitted", (string)(trx)"Audit Not Submitted. There are skipped items");
                // Setting the dropdown text back to Draft keeps it showing the status the audit
                // really still has.
                uiAuditStatus.TextValue = GlobalStrings.AuditStatus_Draft;
            }
            else
            {
                // The header status is changed before Save, because Save copies it into the
                // database header.
                this.SelectedAudit.fkAuditStatusId = AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Submitted).AuditStatusId.Value;
                this.SelectedAudit.fAuditStatusDescription = GlobalStrings.AuditStatus_Submitted;
                // Save runs before Close, so OnClosing finds the rows accepted and does not
                // prompt.
                this.Save();
                this.Close();
            }                        
        }

        /// <summary>
        /// Moves the audit to Posted, which makes Save write the counted quantities to stock.
        /// </summary>
        private void tsbPost_Click(object sender, EventArgs e)
        {
            if (skippedLines().Count > 0)
            {
                this.ShowMessageBox((string)(trx)"Inventory Audit Information", (string)(trx)"Audit Not Posted", (string)(trx)"Audit Not Posted. There are skipped items");
            }
            else
            {
                // With the description set to Posted, Save calls UpdateInventory, records the
                // completing employee and sets the closing date.
                this.SelectedAudit.fkAuditStatusId = AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Posted).AuditStatusId.Value;
                this.SelectedAudit.fAuditStatusDescription = GlobalStrings.AuditStatus_Posted;
                this.Save();
                this.Close();
            }
        }

        /// <summary>
        /// Emailing goes only ahead when the dialog is confirmed with at least one address.
        /// </summary>
        private void tsbEmailAudit_Click(object sender, EventArgs e)
        {
            string title = (string)(trx)"Email Audit";
            string message = (string)(trx)"Enter the email addresses and click the Submit button to send the audit.";
            // The email dialog collects the addresses, and SendEmail sends one message for each.
            frmEmailPurchaseOrder email = new frmEmailPurchaseOrder(title, message);
            if (email.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && email.EmailAddresses.Count > 0)
            {
                SendEmail(email.EmailAddresses);
            }
        }

        /// <summary>
        /// Asks for confirmation, then saves the audit as Cancelled and closes the form.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // Only an OK answer cancels. No leaves the audit and the form as they were.
            if (ShowMessageBox((string)(trx)"Cancel Audit", (string)(trx)"You Have Selected to Cancel the Audit.", (string)(trx)"Are you sure you want to cancel the audit?", System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.No) == System.Windows.Forms.DialogResult.OK)
            {
                // The Cancelled status is created if it is missing, and its id is used for the
                // header.
                this.SelectedAudit.fkAuditStatusId = AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Cancelled).AuditStatusId.Value;
                this.SelectedAudit.fAuditStatusDescription = GlobalStrings.AuditStatus_Cancelled;
                this.Save();
                this.Close();
            }
        }

        private void tsbUnPost_Click(object sender, EventArgs e)
        {
            // The audit goes back to Draft and stock is restored to each line's old quantity
            // within one transaction. Lines without a count are left as they are.
            BeginTransaction();
            if (this.SelectedAudit != null || this.SelectedAudit.AuditId != 0)
            {
                // The header is reloaded from the database and stamped with the un-posting
                // employee, the time and the Draft status.
                var audit = tblAudit.SelectOne(this.SelectedAudit.AuditId);
                audit.fUnPostById = (int)this.Employee.EmployeeId;
                audit.fDateUnPost = DateTime.Now.Ticks;
                audit.fkAuditStatusId = AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Draft).AuditStatusId.Value;
                audit.Commit();                
            }
            // The table holds the lines loaded when the form opened, so each counted line's
            // recorded old quantity is written back to stock.
            UpdateInventory( true );
            EndTransaction();
            this.ShowMessageSaveComplete((string)(trx)"The Inventory has been updated");
            Close();
        }

        /// <summary>
        /// Sorts the grid by the clicked column through sortGridView, switching between ascending
        /// and descending on each click.
        /// </summary>
        private void dgvLineItems_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.SelectedAudit != null) UpdateVarianceBackgroundColor();                                

            // The count column and columns with no DataPropertyName are never sorted. The sort
            // field is the bound property named by DataPropertyName.
            if (e.ColumnIndex != prdCount.Index && !string.IsNullOrEmpty(dgvLineItems.Columns[e.ColumnIndex].DataPropertyName))
            { 
                // Programmatic mode stops the grid from sorting the column itself. The order comes
                // only from sortGridView.
                dgvLineItems.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                string columnToSort = dgvLineItems.Columns[e.ColumnIndex].DataPropertyName;
                SortOrder sortOrder = getSortOrder(dgvLineItems, e.ColumnIndex);
                sortGridView( columnToSort, sortOrder );
                // The glyph is set again after sortGridView has rebound the grid.
                dgvLineItems.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;                    
            }
        }


        /// <summary>
        /// Opens the QOH tracking window, or shows the existing one again.
        /// </summary>
        private void tsbQOHTracking_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A closed tracking window is disposed, so a new one is made. Otherwise the same
                // window is shown again.
                if (this.frmQOHTracking == null || this.frmQOHTracking.IsDisposed)
                {
                    this.frmQOHTracking = new frmQOHTracking();
                    this.frmQOHTracking.Show(this);
                }
                else
                {
                    // The window is hidden first, so that Show can display it again with this form
                    // as its owner.
                    this.frmQOHTracking.Visible = false;
                    this.frmQOHTracking.Show(this);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void dgvLineItems_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks on the tracking icon and the delete icon. The header row is left out by
        /// the row index check.
        /// </summary>
        private void dgvLineItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var dgv = sender as DataGridView;
                var auditLineItemRow = (dgv.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsInventoryAudit.AuditLineItemsRow;
                // The tracking viewer opens only for items that have tracking history.
                if (e.ColumnIndex == prdQOHTracking.DisplayIndex && auditLineItemRow.fQOHTracking)
                {
                    // A new tracking viewer is opened for each click, and it is not modal.
                    var frmQT = new frmViewQOHTracking(InventoryData.Manager.SearchInventoryItems.SelectFirst(null, null, auditLineItemRow.fkInventoryItemId));
                    frmQT.Show();
                }

                // Only manually added lines can be deleted. The row is only marked Deleted, so
                // Save can still remove its saved record.
                if (e.ColumnIndex == prdDelete.Index && auditLineItemRow.fManual)
                {
                    auditLineItemRow.Delete();
                    // With no argument the brand list is rebuilt from the remaining rows, so a
                    // brand used only by the deleted line drops out. The brand dropdown returns to
                    // "All Brands".
                    this.updateBrands(); 
                    UpdateVarianceBackgroundColor();
                }

            }
        }

        /// <summary>
        /// Supplies the image cells and the count text, and hides or colours the variance and value
        /// cells of each row as it is painted.
        /// </summary>
        private void dgvLineItems_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A 1x1 bitmap serves as the blank image for image cells that have no icon.
            Bitmap zerowidth = new Bitmap(1, 1);
            if (e.RowIndex >= 0)
            {
                var auditLineItemRow = ((this.dgvLineItems.Rows[e.RowIndex].DataBoundItem as DataRowView).Row )as dsInventoryAudit.AuditLineItemsRow;
                // A count that is empty or holds a '-' is shown as blank in the count, variance
                // and value columns. This covers the "-1.00" marker and any negative count.
                var itemToSkip = this.checkEmptyOrNegative(auditLineItemRow.fCount, false);
                if (e.ColumnIndex == prdDelete.Index)
                {
                    // The red X is shown only on manual lines of a Draft audit. Other rows show a
                    // plain background image.
                    e.Value = auditLineItemRow.fManual && SelectedAudit.fAuditStatusDescription == GlobalStrings.AuditStatus_Draft ? InventoryManagement.Properties.Resources.RedX : InventoryManagement.Properties.Resources.BackgroundWhite;                    
                }
                if (e.ColumnIndex == prdDispensingItem.Index)
                {
                    // A dispensing item shows a green check mark. Other rows show the blank image.
                    if (auditLineItemRow.fDispensingItem)
                    {
                        e.Value = InventoryManagement.Properties.Resources.Checkmark_green;
                    }
                    else
                    {
                        e.Value = zerowidth;
                    }
                }

                if (e.ColumnIndex == prdQOHTracking.Index)
                {
                    if (auditLineItemRow.fQOHTracking)
                    {
                        e.Value = InventoryManagement.Properties.Resources.DetailDataView;
                    }
                    else
                    {
                        e.Value = zerowidth;
                    }
                }

                // The count column is unbound, so its text always comes from fCount here. A
                // skipped count shows as an empty white cell.
                if (e.ColumnIndex == prdCount.Index)
                {
                    if (e.Value == null)
                    {
                        if (itemToSkip)
                        {
                            e.Value = "";
                            e.CellStyle.BackColor = Color.White;
                        }
                        else
                        {
                            e.Value = string.Format("{0:N}",auditLineItemRow.fCount);
                        }
                    }
                    else
                    {
                        if (itemToSkip)
                        {
                            e.Value = "";
                            e.CellStyle.BackColor = Color.White;
                        }
                        else
                        {
                            e.Value = string.Format("{0:N}", auditLineItemRow.fCount);
                        }
                 
                    }
                    // A selected count cell always gets this highlight colour.
                    e.CellStyle.SelectionBackColor = Color.MediumSeaGreen;
                }
                if (e.ColumnIndex == prdfVarianceCount.Index)
                {
                    if (itemToSkip)
                    {
                        e.Value = "";
                        e.CellStyle.BackColor = Color.White;
                    }
                    else
                    {
                        // Variance colours: orange when the count is above on-hand, red when it is
                        // below, green when they match.
                        if (MixLogic.Utility.ParseDecimalGlobally(auditLineItemRow.fCount) > auditLineItemRow.fOldQOH)
                        {
                            e.CellStyle.ApplyStyle(auditLineItemRow.fOldQOH < 0 && String.IsNullOrEmpty(auditLineItemRow.fCount) ? styleCountShort : styleCountOver);
                        }
                        else if (MixLogic.Utility.ParseDecimalGlobally(auditLineItemRow.fCount)  < auditLineItemRow.fOldQOH)
                        {
                            e.CellStyle.ApplyStyle(styleCountShort);
                        }
                        else if (MixLogic.Utility.ParseDecimalGlobally(auditLineItemRow.fCount) == auditLineItemRow.fOldQOH)
                        {
                            e.CellStyle.ApplyStyle(styleCountExact);
                        }
                    }
                }
                if (e.ColumnIndex == prdfNewQOHValue.Index)
                {
                    if (itemToSkip)
                    {
                        e.Value = "";
                        e.CellStyle.BackColor = Color.White;
                    }
                }
                if (e.ColumnIndex == prdfVarianceCost.Index)
                {
                    if (itemToSkip)
                    {
                        e.Value = "";
                        e.CellStyle.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// A count stored as exactly "0.00" is a real zero. Any other count text that parses to
        /// zero, such as an empty count, marks the item as skipped. Deleted rows are never counted.
        /// </summary>
        private List<int> skippedLines()
        {
            // Returns the item ids of the lines that still count as skipped. Submit and Post
            // refuse to go ahead while the list is not empty.
            var retList = new List<int>();
            foreach (dsInventoryAudit.AuditLineItemsRow row in dtAuditLines)
            {
                var inventoryItemId = row.RowState != DataRowState.Deleted ? row.fkInventoryItemId : 0;
                var inventoryItem = inventoryItemId == 0 ? null : tblInventoryItem.SelectOne(inventoryItemId);
                if (inventoryItemId != 0)
                {
                    // For example, the empty count of a line built from filters, or one cleared
                    // with the Delete key, parses to 0 and is listed. A count typed as 0 is stored
                    // as "0.00" and is not listed.
                    if (row.fCount != "0.00" && MixLogic.Utility.ParseDecimalGlobally(row.fCount) == 0)
                    {
                        retList.Add(row.fkInventoryItemId);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Returns true only when the brand was not yet listed and has now been added, so
        /// duplicates are ignored.
        /// </summary>
        private bool checkBrand(string brand)
        {
            bool isBrandNameUpdated = false;
            if (!this.Brands.Contains(brand))
            {
                this.Brands.Add(brand);
                isBrandNameUpdated = true;
            }
            return isBrandNameUpdated;
        }

        /// <summary>
        /// Called with no list, this rebuilds the brand list from the rows that are not deleted.
        /// The dropdown always starts with "All Brands" at index 0, followed by the brands in
        /// sorted order.
        /// </summary>
        private void updateBrands(List<string> brands = null)
        {
            if (brands == null)
            {
                this.Brands.Clear();
                foreach (dsInventoryAudit.AuditLineItemsRow row in dtAuditLines)
                {
                    if (row.RowState != DataRowState.Deleted) this.checkBrand(row.fBrandDescription);
                }
                brands = this.Brands;
            }
            // The list passed in is sorted in place. In every call shown, that list is the Brands
            // field.
            brands.Sort();
            uiBrand.Items.Clear();
            uiBrand.Items.Insert(0, (trx)"All Brands");
            uiBrand.Items.AddRange(brands.ToArray());
            // Choosing index 0 puts the dropdown back on "All Brands", whatever brand was picked
            // before.
            uiBrand.SelectedIndex = 0;
        }

        /// <summary>
        /// The sorted rows go into a new table that keeps the current filter, and the grid is bound
        /// to it. Manual lines always stay below the others, whichever direction is chosen.
        /// </summary>
        private void sortGridView(string columnName, SortOrder sortOrder)
        {
            // Clone copies only the table's structure, so the new table starts with no rows.
            var dt = (dsInventoryAudit.AuditLineItemsDataTable)dtAuditLines.Clone();
            var orderedlist = new List<dsInventoryAudit.AuditLineItemsRow>();
            foreach (dsInventoryAudit.AuditLineItemsRow row in dtAuditLines)
            {
                orderedlist.Add(row);
            }
            if (sortOrder == SortOrder.Ascending)
            {
                if (columnName == "fPartNumber")
                {
                    orderedlist = orderedlist.OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", n => n.Value.PadLeft(20, '0'))).OrderBy(m => m.fManual).ToList(); 
                }
                else
                {
                    // The value is read by reflection from the typed row property that has the
                    // column's DataPropertyName. That property must exist on the row type.
                    orderedlist = orderedlist.OrderBy(x => x.GetType().GetProperty(columnName).GetValue(x, null)).OrderBy(m => m.fManual).ToList();
                }
            }
            else
            {
                if (columnName == "fPartNumber")
                {
                    orderedlist = orderedlist.OrderByDescending(p => Regex.Replace(p.fPartNumber, @"\d\d+", n => n.Value.PadLeft(20, '0'))).OrderBy(m => m.fManual).ToList();
                }
                else
                {
                    orderedlist = orderedlist.OrderByDescending(x => x.GetType().GetProperty(columnName).GetValue(x, null)).OrderBy(m => m.fManual).ToList();
                }
            }
            
            foreach (dsInventoryAudit.AuditLineItemsRow row in orderedlist)
            {
                // ImportRow keeps each row's values and state, so unsaved edits and added rows
                // survive the sort.
                dt.ImportRow(row);
            }
            dt.DefaultView.RowFilter = dtAuditLines.DefaultView.RowFilter;
            // The field now points at the sorted table. Later code that reads the field, including
            // Save and AddLineItem, works on this new table.
            this.dtAuditLines = dt;
            this.dgvLineItems.DataSource = dtAuditLines;
        }

        /// <summary>
        /// Each click on a header switches the sort: none or descending goes to ascending, and
        /// ascending goes to descending.
        /// </summary>
        private SortOrder getSortOrder(DataGridView dataGridView, int columnIndex)
        {
            // The glyph on the header cell is the only record of a column's current sort
            // direction.
            if ((dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None) || (dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending))
            {
                dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return SortOrder.Ascending;
            }
            else
            {
                dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                return SortOrder.Descending;
            }
        }

        /// <summary>
        /// Handles a status picked from the dropdown by an approver.
        /// </summary>
        private void uiAuditStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the status the audit already has does nothing. Once an audit is Posted, this
            // dropdown changes nothing.
            if (SelectedAudit.fAuditStatusDescription != uiAuditStatus.TextValue && SelectedAudit.fAuditStatusDescription != GlobalStrings.AuditStatus_Posted)
            {
                switch (GlobalStrings.GetAuditStatus(uiAuditStatus.TextValue))
                {
                    // Moving back to Draft saves and closes straight away. The other statuses go
                    // through the toolbar handlers so that their checks and prompts run.
                    case GlobalStrings.eAuditStatus.Draft:
                        // Draft is saved at once, with no check for skipped lines.
                        SelectedAudit.fkAuditStatusId = AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Draft).AuditStatusId.Value;
                        SelectedAudit.fAuditStatusDescription = GlobalStrings.AuditStatus_Draft;
                        this.Save();
                        this.Close();
                        break;
                    case GlobalStrings.eAuditStatus.Cancelled:
                        this.tsbCancel.PerformClick();
                        break;
                    case GlobalStrings.eAuditStatus.Submitted:
                        this.tsbSubmit.PerformClick();
                        break;
                    case GlobalStrings.eAuditStatus.Posted:
                        this.tsbPost.PerformClick();
                        break;
                }
            }
        }

        /// <summary>
        /// Adds each stored audit status to the dropdown unless it is in the exclusion list that
        /// OnLoad builds.
        /// </summary>
        private void populateStatus(List<string> exemptStatus)
        {
            // The statuses come back in the order that AccountData lists them, and the dropdown
            // keeps that order.
            var allStatus = AccountData.ListOfAuditStatuses();
            foreach (var auditStatus in allStatus)
            {
                // A status is added only if it is not already listed and not in the excluded list,
                // so the dropdown has no duplicates.
                if (!this.uiAuditStatus.Items.Contains(auditStatus.fAuditStatusDescription) && !exemptStatus.Contains(auditStatus.fAuditStatusDescription))
                {
                    this.uiAuditStatus.Items.Add(new DRANEBEX.TranslationItemValue(auditStatus.fAuditStatusDescription));
                }
            }
        }

        /// <summary>
        /// The Delete key on a count cell marks the line as uncounted. Other keys and other columns
        /// are left to the grid.
        /// </summary>
        private void dgvLineItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DataGridView grid = sender as DataGridView;
                if (grid.CurrentCell == null) return;
                var colIndex = grid.CurrentCell.ColumnIndex;
                var rowIndex = grid.CurrentCell.RowIndex;
                // Only the count column reacts. Delete pressed in another column does nothing
                // here.
                if (colIndex == prdCount.Index)
                {
                    if (grid.CurrentCell != null )
                    {                       
                        var row = (grid.Rows[rowIndex].DataBoundItem as DataRowView).Row as dsInventoryAudit.AuditLineItemsRow;
                        // The Delete key clears the count and sets the uncounted marker. Variance
                        // is zeroed, and the change is accepted at once, so it is not reported as
                        // unsaved on close.
                        row.fCount = "";
                        row.fCountValue = -1;
                        row.fVarianceCount = 0;
                        row.fVarianceCost = 0;
                        
                        dtAuditLines.AcceptChanges();
                        // The current cell is set again after AcceptChanges, so the focus stays on
                        // the cleared count.
                        grid.CurrentCell = grid[colIndex, rowIndex];
                    }
                }
            }
        }

        /// <summary>
        /// Builds the audit report once, then renders it to PDF and sends it as an attachment to
        /// each address in turn.
        /// </summary>
        private void SendEmail(List<string> EmailList)
        {
            var streams = new List<MemoryStream>();
            try
            {
                // DoEvents lets the wait cursor appear before the report is built.
                UseWaitCursor = true;
                Application.DoEvents();
                dtAuditLines.AcceptChanges();
                // ToTable on the view gives only the rows that pass the current filter, in view
                // order, so the report matches what the grid shows.
                DataTable table = dtAuditLines.DefaultView.ToTable();
                var audit = SelectedAudit;
                // The report is built once here and rendered again for each message in the loop.
                LocalReport lreport = ReportManager.EmailAuditReport(this, table, audit, false);
                bool sent = false;
                // The report is rendered again for each address, because each message takes and
                // then disposes its own attachment stream.
                for (int email = 0; email < EmailList.Count; email++)
                {
                    var userAddress = EmailList[email].Trim();
                    using (MemoryStream stream = new MemoryStream(lreport.Render("PDF"), false))
                    {
                        try
                        {
                            // An address is used only if it is not empty and has an '@' after the
                            // first character. A failure for one address is reported and the loop
                            // goes on to the next.
                            if (userAddress.Length > 0 && userAddress.IndexOf("@") > 0)
                            {
                                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("smtp.mailhost.example", 25);
                                client.Credentials = new System.Net.NetworkCredential("SMTP_USERNAME", "SMTP_PASSWORD", "SMTP_DOMAIN");

                                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(
                                        new System.Net.Mail.MailAddress("noreply@mailhost.example", Session.LoginCompany.fCompanyName),
                                        new System.Net.Mail.MailAddress(userAddress)
                                    );
                                message.ReplyToList.Add(new System.Net.Mail.MailAddress("noreply@mailhost.example", "Support"));
                                // The subject and the file name both carry the audit id. For audit
                                // 42 the attachment is named "Audit 42.pdf".
                                message.Subject = String.Format("Audit {0} - {1}", SelectedAudit.AuditId, Session.LoginCompany.fCompanyName);
                                message.Attachments.Add(
                                    new System.Net.Mail.Attachment(
                                        stream,
                                        String.Format("Audit {0}.pdf", SelectedAudit.AuditId)
                                    )
                                );
                                client.Send(message);
                                sent = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message names the address that failed and the error text.
                            ShowMessageBox((string)(trx)"Email Failed", (string)(trx)"There was a problem sending an email.", String.Format((string)(trx)"The email to {0} failed. {1}", userAddress, ex.Message));
                        }
                    }
                }
                // The success message appears if at least one message was sent.
                if (sent)
                {
                    ShowMessageBox((string)(trx)"Email Sent", (string)(trx)"The audit has been emailed.", (string)(trx)"Your audit has been emailed successfully.", DialogResult.OK);
                }
            }
            catch (Exception exxx)
            {
                // Errors outside the per-address handler, such as a failure to build the report,
                // end the whole send with this message.
                ShowMessageBox((string)(trx)"Email Failed", (string)(trx)"An unexpected error has occurred while trying to send email.", exxx.Message, DialogResult.OK);
            }
            finally
            {
                UseWaitCursor = false;
            }

            //close the stream
            foreach (MemoryStream stream in streams)
            {
                stream.Close();
                stream.Dispose();
            }
        }
                
        /// <summary>
        /// Returns true when the text holds a '-' or is empty. With eaches set, a value that parses
        /// to 0 also counts as empty.
        /// </summary>
        private bool checkEmptyOrNegative(string cellContent, bool eaches )
        {
            // Examples: "-1.00" gives true, "" gives true, "3.00" gives false. With eaches set,
            // "0.00" also gives true.
            var isNegative = cellContent.Contains('-') ? 1 : 0;
            bool IsEmpty = false;
            if( eaches ) IsEmpty = MixLogic.Utility.ParseDecimalGlobally(cellContent) == 0 ? true : false;
            else IsEmpty = String.IsNullOrEmpty(cellContent) ? true : false;
            if ((isNegative + (IsEmpty?1:0)) == 0) return false;
            return true;
        }

        /// <summary>
        /// Watches keyboard messages for the whole application. It turns the scanner's key sequence
        /// into barcode text for the form and keeps those keys away from the focused control.
        /// </summary>
        private class MessageFilter : IMessageFilter
        {
            /// <summary>
            /// Standard Windows message numbers for key down, key up, character and system key
            /// messages.
            /// </summary>
            private const int WM_KEYDOWN = 256;
            private const int WM_KEYUP = 257;
            private const int WM_CHAR = 258;
            private const int WM_SYSKEYDOWN = 260;
            private const int WM_SYSKEYUP = 261;

            /// <summary>
            /// Set when the filter is created in the form's constructor. Every scanner field is
            /// read and written through it.
            /// </summary>
            public frmAudit Main { get; set; }

            /// <summary>
            /// Runs for every message in the application's loop. A scanner input looks like three
            /// prefix key-downs, then the barcode keys, then the suffix key. Returning true
            /// swallows a message so the barcode keystrokes never reach the focused control.
            /// </summary>
            public bool PreFilterMessage(ref Message msg)
            {
                bool handled = false;

                if (msg.Msg == WM_KEYDOWN)
                {
                    // For a key-down message, WParam holds the virtual key code, which matches the
                    // values of the Keys enum.
                    int KeyCode = (int)msg.WParam;

                    if (!Main.mScanning)
                    {
                        // The first prefix key starts prefix mode. Later key-downs stay in this
                        // branch until the sequence completes or breaks.
                        if (KeyCode == Main.ScannerPrefix1 || Main.mInScanPrefix)
                        {
                            Main.mInScanPrefix = true;
                            handled = true;

                            if (KeyCode == Main.ScannerPrefix1)
                            {
                                //  looking for ctrl v
                                Main.InSeq[0] = KeyCode;
                            }
                            else if (KeyCode == Main.ScannerPrefix2)
                            {
                                //  looking for ctrl x
                                if (Main.InSeq[0] == Main.ScannerPrefix1)
                                    Main.InSeq[1] = KeyCode;
                            }
                            else if (KeyCode == Main.ScannerPrefix3)
                            {
                                //  looking for ctrl w
                                if (Main.InSeq[0] == Main.ScannerPrefix1 && Main.InSeq[1] == Main.ScannerPrefix2)
                                {
                                    // The third prefix key starts a scan only after the first two
                                    // were seen in order. For example, P1, P2, P3 starts a scan,
                                    // while P1 then P3 leaves the form in prefix mode with the key
                                    // swallowed.
                                    Main.mScanning = true;

                                    for (int i = 0; i < 2; i++) Main.InSeq[i] = -1;
                                }
                            }
                            else
                            {
                                //  bad sequence, reset state
                                for (int i = 0; i < 2; i++) Main.InSeq[i] = -1;
                                // A key that is not a prefix key ends prefix mode. With handled
                                // false, that key goes on to the focused control.
                                Main.mInScanPrefix = false;
                                handled = false;
                            }
                        }
                        else
                        {
                            // Outside prefix mode, any other key clears the partial sequence.
                            for (int i = 0; i < 2; i++) Main.InSeq[i] = -1;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 2; i++) Main.InSeq[i] = -1;
                    }

                    // A key handled as a prefix key is not added to the barcode data.
                    if (Main.mScanning && !handled)
                    {
                        if (Main.mScanning)
                        {
                            handled = true;

                            // The suffix key ends the barcode. The collected text is passed to
                            // ScanDataReceived and the buffer is emptied for the next scan.
                            if (KeyCode == Main.ScannerSuffix1)
                            {
                                Main.mScanning = false;
                                Main.ScanDataReceived(Main.mScanData.ToString());
                                Main.mScanData.Length = 0;
                            }
                            else if (KeyCode == (int)Keys.ShiftKey)
                            {
                                // The Shift key itself adds no text. It only sets the case for the
                                // letters that follow.
                                Main.mScanShiftDown = true;
                            }
                            else
                            {
                                // The codes for the top-row digit keys equal the character codes
                                // of '0' to '9', so digits are cast straight to characters. Other
                                // keys are named by the converter.
                                var key = KeyCode >= (int)Keys.D0 && KeyCode <= (int)Keys.D9 ? ((char)KeyCode).ToString() : Main.mScanKeyConverter.ConvertToString(KeyCode);

                                // Key names come from KeysConverter and are lower-cased unless a
                                // shift state is set.
                                if (!Main.mScanShiftDown)
                                    key = key.ToLower();

                                Main.mScanData.Append(key);
                            }
                        }                        
                    }
                }
                // A Shift key-up clears the shift state even outside a scan.
                if (msg.Msg == WM_KEYUP && msg.WParam.ToInt32() == (int)Keys.ShiftKey)
                    Main.mScanShiftDown = false;
                if (handled)
                    return true;

                // While a scan is under way, key-up and character messages are also swallowed.
                // Without this, the characters would still be typed into the focused control.
                if (Main.mScanning || Main.mInScanPrefix)
                {
                    if (msg.Msg == WM_KEYUP || msg.Msg == WM_CHAR)
                        return true;
                }

                // Messages that are not part of a scan go on to their window as usual.
                return false;
            }
        }

        /// <summary>
        /// Matches the signature of AddLineItem, so Invoke can call it again on the UI thread.
        /// </summary>
        private delegate void AddItemAcrossThread(decimal scannedQty, int InventoryItemId);

    }
}

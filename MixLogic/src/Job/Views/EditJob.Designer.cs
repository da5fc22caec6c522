namespace MixLogic.Job.Views
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class EditJob : DRANEBEX.BaseScreen
    {
        private TabControl tc;
        private TabPage tpGeneral;
        private Panel panel7;
        private FlowLayoutPanel flowLayoutPanel4;
        private DRANEBEX.LabelDate labelDate1;
        private DRANEBEX.LabelText ltGeneral_RepairOrderNumber;
        private DRANEBEX.LabelText labelText2;
        private DRANEBEX.LabelCombo lblJobStatus;
        private DRANEBEX.LabelText labelText3;
        private DRANEBEX.LabelText labelText4;
        private DRANEBEX.LabelText labelText5;
        private DRANEBEX.LabelText labelText6;
        private DRANEBEX.LabelText labelText7;
        private DRANEBEX.LabelText ltRefinishHours;
        private DRANEBEX.LabelText ltRepairHours;
        private DRANEBEX.LabelText ltPaymentAmount;
        private DRANEBEX.LabelText ltAllowance;
        private TabPage tpVehicle;
        private Panel panel6;
        private FlowLayoutPanel flowLayoutPanel1;
        private DRANEBEX.LabelText ltVehicleIdentificationNumber;
        private DRANEBEX.LabelText ltVehicleYear;
        private DRANEBEX.LabelText ltVehicleType;
        private DRANEBEX.LabelText ltVehicleMake;
        private DRANEBEX.LabelText ltVehicleModel;
        private DRANEBEX.LabelText ltVehicleDescription;
        private DRANEBEX.LabelText ltVehicleLicense;
        private DRANEBEX.LabelText ltState;
        private DRANEBEX.LabelText ltMileage;
        private DRANEBEX.LabelText ltColorDescription;
        private DRANEBEX.LabelText ltColorFamily;
        private DRANEBEX.LabelText ltColorCode;
        private DRANEBEX.LabelText ltVehicleNotes;
        private TabPage tpVehicleOwner;
        private Panel panel2;
        private FlowLayoutPanel flowLayoutPanel2;
        private DRANEBEX.LabelText ltOwnerCompanyName;
        private DRANEBEX.LabelText ltOwnerTitle;
        private DRANEBEX.LabelText ltOwnerFirstName;
        private DRANEBEX.LabelText ltOwnerLastName;
        private DRANEBEX.LabelText ltOwnerAddressLine1;
        private DRANEBEX.LabelText ltOwnerAddressLine2;
        private DRANEBEX.LabelText ltOwnerPostalCode;
        private DRANEBEX.LabelText ltOwnerCity;
        private DRANEBEX.LabelText ltOwnerState;
        private DRANEBEX.LabelText ltOwnerCountry;
        private DRANEBEX.LabelMaskedText ltOwnerPrimaryPhone;
        private DRANEBEX.LabelMaskedText ltSecondaryPhone;
        private DRANEBEX.LabelMaskedText ltOwnerFax;
        private DRANEBEX.LabelText ltEmailAddress;
        private TabPage tpInsurance;
        private Panel panel4;
        private FlowLayoutPanel flowLayoutPanel6;
        private DRANEBEX.LabelText ltInsuranceCompanyName;
        private DRANEBEX.LabelCombo ltInsuranceGroup;
        private DRANEBEX.LabelText ltInsuranceTitle;
        private DRANEBEX.LabelText ltInsuranceFirstName;
        private DRANEBEX.LabelText ltInsuranceLastName;
        private DRANEBEX.LabelText ltInsuranceAddress1;
        private DRANEBEX.LabelText ltInsuranceAddressLine1;
        private DRANEBEX.LabelText ltInsurancePostalCode;
        private DRANEBEX.LabelText ltInsuranceCity;
        private DRANEBEX.LabelText ltInsuranceState;
        private DRANEBEX.LabelText ltInsuranceCountry;
        private DRANEBEX.LabelMaskedText ltInsurancePrimaryPhone;
        private DRANEBEX.LabelMaskedText ltInsuranceSecondaryPhone;
        private DRANEBEX.LabelMaskedText ltInsuranceFax;
        private DRANEBEX.LabelText ltInsuranceEmailAddress;
        private TabPage tpCustomer;
        private Panel panel3;
        private FlowLayoutPanel flowLayoutPanel5;
        private DRANEBEX.LabelText ltCustomerCompanyName;
        private DRANEBEX.LabelText ltCustomerBillingProfile;
        private DRANEBEX.LabelText ltCustomerTitle;
        private DRANEBEX.LabelText ltCustomerFirstName;
        private DRANEBEX.LabelText ltCustomerLastName;
        private DRANEBEX.LabelText ltCustomerAddressLine1;
        private DRANEBEX.LabelText ltCustomerAddressLine2;
        private DRANEBEX.LabelText ltCustomerPostalCode;
        private DRANEBEX.LabelText ltCustomerCity;
        private DRANEBEX.LabelText ltCustomerState;
        private DRANEBEX.LabelText ltCustomerCountry;
        private DRANEBEX.LabelMaskedText ltCustomerPrimaryPhone;
        private DRANEBEX.LabelMaskedText ltCustomerSecondaryPhone;
        private DRANEBEX.LabelMaskedText ltCustomerFaxNumber;
        private DRANEBEX.LabelText ltCustomerEmail;
        private TabPage tpPaint;
        private Panel panel8;
        private DRANEBEX.DataGridView dgvPaint;
        private Panel pnlPaintButtons;
        private DRANEBEX.Button btnAddAccentColor;
        private DRANEBEX.Button btnSelectVariant;
        private DRANEBEX.Button btnPrintMixSheet;
        private DRANEBEX.Button btnPrintLabel;
        private DRANEBEX.Button btnMixNow;
        private DRANEBEX.Button btnChangeMixAmount;
        private DRANEBEX.Button btnMakeRTS;
        private DRANEBEX.Button btnAddColorApplication;
        private DRANEBEX.Button btnAddClear;
        private DRANEBEX.Button btnAddTagsOnly;
        private TabPage tpPSG;
        private Panel panel5;
        private Panel panel1;
        private Label lblSummary;
        private TextBox txtWorkSummary;
        private DRANEBEX.DataGridView dgvTemplates;
        private DRANEBEX.LabelCombo labelCombo2;
        private PanelRepair.VisualProviders.ucproTruck ucproTruck2;
        private FlowLayoutPanel flowLayoutPanel3;
        private DRANEBEX.LabelCombo labelCombo3;
        private DRANEBEX.LabelCombo labelCombo4;
        private TabPage tpMaterials;
        private Panel panel9;
        private DRANEBEX.LabelText ltRepairOrderNumber;
        private DRANEBEX.LabelText labelText9;
        private Panel pnlBottom;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewTextBoxColumn colAssignedTo;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colMixUnits;
        private DataGridViewTextBoxColumn colUOM;
        private DataGridViewTextBoxColumn colMixCost;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DRANEBEX.Button btnSaveAsCustom;
        private DRANEBEX.Button btnDeleteMix;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpPaint = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvPaint = new DRANEBEX.DataGridView();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAssignedTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlPaintButtons = new System.Windows.Forms.Panel();
            this.btnDeleteMix = new DRANEBEX.Button();
            this.btnSaveAsCustom = new DRANEBEX.Button();
            this.btnAddClear = new DRANEBEX.Button();
            this.btnMakeRTS = new DRANEBEX.Button();
            this.btnAddAccentColor = new DRANEBEX.Button();
            this.btnAddColorApplication = new DRANEBEX.Button();
            this.btnPrintMixSheet = new DRANEBEX.Button();
            this.btnPrintLabel = new DRANEBEX.Button();
            this.btnMixNow = new DRANEBEX.Button();
            this.btnChangeMixAmount = new DRANEBEX.Button();
            this.btnSelectVariant = new DRANEBEX.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ltRepairOrderNumber = new DRANEBEX.LabelText();
            this.labelText9 = new DRANEBEX.LabelText();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelDate1 = new DRANEBEX.LabelDate();
            this.ltGeneral_RepairOrderNumber = new DRANEBEX.LabelText();
            this.labelText2 = new DRANEBEX.LabelText();
            this.lblJobStatus = new DRANEBEX.LabelCombo();
            this.labelText3 = new DRANEBEX.LabelText();
            this.labelText4 = new DRANEBEX.LabelText();
            this.labelText5 = new DRANEBEX.LabelText();
            this.labelText6 = new DRANEBEX.LabelText();
            this.labelText7 = new DRANEBEX.LabelText();
            this.ltRefinishHours = new DRANEBEX.LabelText();
            this.ltRepairHours = new DRANEBEX.LabelText();
            this.ltPaymentAmount = new DRANEBEX.LabelText();
            this.ltAllowance = new DRANEBEX.LabelText();
            this.tpVehicle = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ltVehicleIdentificationNumber = new DRANEBEX.LabelText();
            this.ltVehicleYear = new DRANEBEX.LabelText();
            this.ltVehicleType = new DRANEBEX.LabelText();
            this.ltVehicleMake = new DRANEBEX.LabelText();
            this.ltVehicleModel = new DRANEBEX.LabelText();
            this.ltVehicleDescription = new DRANEBEX.LabelText();
            this.ltVehicleLicense = new DRANEBEX.LabelText();
            this.ltState = new DRANEBEX.LabelText();
            this.ltMileage = new DRANEBEX.LabelText();
            this.ltColorDescription = new DRANEBEX.LabelText();
            this.ltColorFamily = new DRANEBEX.LabelText();
            this.ltColorCode = new DRANEBEX.LabelText();
            this.ltVehicleNotes = new DRANEBEX.LabelText();
            this.tpVehicleOwner = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ltOwnerCompanyName = new DRANEBEX.LabelText();
            this.ltOwnerTitle = new DRANEBEX.LabelText();
            this.ltOwnerFirstName = new DRANEBEX.LabelText();
            this.ltOwnerLastName = new DRANEBEX.LabelText();
            this.ltOwnerAddressLine1 = new DRANEBEX.LabelText();
            this.ltOwnerAddressLine2 = new DRANEBEX.LabelText();
            this.ltOwnerPostalCode = new DRANEBEX.LabelText();
            this.ltOwnerCity = new DRANEBEX.LabelText();
            this.ltOwnerState = new DRANEBEX.LabelText();
            this.ltOwnerCountry = new DRANEBEX.LabelText();
            this.ltOwnerPrimaryPhone = new DRANEBEX.LabelMaskedText();
            this.ltSecondaryPhone = new DRANEBEX.LabelMaskedText();
            this.ltOwnerFax = new DRANEBEX.LabelMaskedText();
            this.ltEmailAddress = new DRANEBEX.LabelText();
            this.tpInsurance = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.ltInsuranceCompanyName = new DRANEBEX.LabelText();
            this.ltInsuranceGroup = new DRANEBEX.LabelCombo();
            this.ltInsuranceTitle = new DRANEBEX.LabelText();
            this.ltInsuranceFirstName = new DRANEBEX.LabelText();
            this.ltInsuranceLastName = new DRANEBEX.LabelText();
            this.ltInsuranceAddress1 = new DRANEBEX.LabelText();
            this.ltInsuranceAddressLine1 = new DRANEBEX.LabelText();
            this.ltInsurancePostalCode = new DRANEBEX.LabelText();
            this.ltInsuranceCity = new DRANEBEX.LabelText();
            this.ltInsuranceState = new DRANEBEX.LabelText();
            this.ltInsuranceCountry = new DRANEBEX.LabelText();
            this.ltInsurancePrimaryPhone = new DRANEBEX.LabelMaskedText();
            this.ltInsuranceSecondaryPhone = new DRANEBEX.LabelMaskedText();
            this.ltInsuranceFax = new DRANEBEX.LabelMaskedText();
            this.ltInsuranceEmailAddress = new DRANEBEX.LabelText();
            this.tpCustomer = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.ltCustomerCompanyName = new DRANEBEX.LabelText();
            this.ltCustomerBillingProfile = new DRANEBEX.LabelText();
            this.ltCustomerTitle = new DRANEBEX.LabelText();
            this.ltCustomerFirstName = new DRANEBEX.LabelText();
            this.ltCustomerLastName = new DRANEBEX.LabelText();
            this.ltCustomerAddressLine1 = new DRANEBEX.LabelText();
            this.ltCustomerAddressLine2 = new DRANEBEX.LabelText();
            this.ltCustomerPostalCode = new DRANEBEX.LabelText();
            this.ltCustomerCity = new DRANEBEX.LabelText();
            this.ltCustomerState = new DRANEBEX.LabelText();
            this.ltCustomerCountry = new DRANEBEX.LabelText();
            this.ltCustomerPrimaryPhone = new DRANEBEX.LabelMaskedText();
            this.ltCustomerSecondaryPhone = new DRANEBEX.LabelMaskedText();
            this.ltCustomerFaxNumber = new DRANEBEX.LabelMaskedText();
            this.ltCustomerEmail = new DRANEBEX.LabelText();
            this.tpPSG = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.txtWorkSummary = new System.Windows.Forms.TextBox();
            this.lblSummary = new System.Windows.Forms.Label();
            this.dgvTemplates = new DRANEBEX.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.labelCombo2 = new DRANEBEX.LabelCombo();
            this.ucproTruck2 = new PanelRepair.VisualProviders.ucproTruck();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCombo3 = new DRANEBEX.LabelCombo();
            this.labelCombo4 = new DRANEBEX.LabelCombo();
            this.tpMaterials = new System.Windows.Forms.TabPage();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.tc.SuspendLayout();
            this.tpPaint.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaint)).BeginInit();
            this.pnlPaintButtons.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.panel7.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tpVehicle.SuspendLayout();
            this.panel6.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tpVehicleOwner.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tpInsurance.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.tpCustomer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.tpPSG.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplates)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 669);
            this.ButtonPanel.Size = new System.Drawing.Size(955, 60);
            this.ButtonPanel.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.tc);
            this.WorkPanel.Size = new System.Drawing.Size(955, 589);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(UserDataFlatModels.Job);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(547, 734);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(297, 734);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(422, 734);
            this.TheSaveOrSelectButton.Text = "Save";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // tc
            // 
            this.tc.Controls.Add(this.tpPaint);
            this.tc.Controls.Add(this.tpGeneral);
            this.tc.Controls.Add(this.tpVehicle);
            this.tc.Controls.Add(this.tpVehicleOwner);
            this.tc.Controls.Add(this.tpInsurance);
            this.tc.Controls.Add(this.tpCustomer);
            this.tc.Controls.Add(this.tpPSG);
            this.tc.Controls.Add(this.tpMaterials);
            this.tc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc.Location = new System.Drawing.Point(0, 0);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(955, 589);
            this.tc.TabIndex = 0;
            // 
            // tpPaint
            // 
            this.tpPaint.BackColor = System.Drawing.SystemColors.Control;
            this.tpPaint.Controls.Add(this.panel8);
            this.tpPaint.Location = new System.Drawing.Point(4, 26);
            this.tpPaint.Name = "tpPaint";
            this.tpPaint.Padding = new System.Windows.Forms.Padding(3);
            this.tpPaint.Size = new System.Drawing.Size(947, 559);
            this.tpPaint.TabIndex = 8;
            this.tpPaint.Text = "Paint";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgvPaint);
            this.panel8.Controls.Add(this.pnlPaintButtons);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(941, 553);
            this.panel8.TabIndex = 0;
            // 
            // dgvPaint
            // 
            this.dgvPaint.AllowUserToAddRows = false;
            this.dgvPaint.AllowUserToDeleteRows = false;
            this.dgvPaint.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvPaint.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPaint.AutoGenerateColumns = false;
            this.dgvPaint.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPaint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPaint.CommitOnContentSingleClick = false;
            this.dgvPaint.CommitOnDoubleClick = false;
            this.dgvPaint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPaint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDescription,
            this.colAssignedTo,
            this.colStatus,
            this.colMixUnits,
            this.colUOM,
            this.colMixCost});
            this.dgvPaint.DataSource = this.ModelBindingSource2;
            this.dgvPaint.IsEditGrid = false;
            this.dgvPaint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaint.Location = new System.Drawing.Point(0, 60);
            this.dgvPaint.MultiSelect = false;
            this.dgvPaint.Name = "dgvPaint";
            this.dgvPaint.ReadOnly = true;
            this.dgvPaint.RowHeadersVisible = false;
            this.dgvPaint.RowTemplate.Height = 100;
            this.dgvPaint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPaint.SingleColumnStyle = false;
            this.dgvPaint.Size = new System.Drawing.Size(941, 359);
            this.dgvPaint.StandardTab = true;
            this.dgvPaint.TabIndex = 0;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "HeaderInformation";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDescription.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colAssignedTo
            // 
            this.colAssignedTo.DataPropertyName = "AssignedTo";
            this.colAssignedTo.HeaderText = "Assigned To";
            this.colAssignedTo.Name = "colAssignedTo";
            this.colAssignedTo.ReadOnly = true;
            this.colAssignedTo.Width = 150;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colMixUnits
            // 
            this.colMixUnits.DataPropertyName = "MixAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.colMixUnits.DefaultCellStyle = dataGridViewCellStyle3;
            this.colMixUnits.HeaderText = "Units";
            this.colMixUnits.Name = "colMixUnits";
            this.colMixUnits.ReadOnly = true;
            this.colMixUnits.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colUOM
            // 
            this.colUOM.DataPropertyName = "UnitOfMeasure";
            this.colUOM.HeaderText = "Measure";
            this.colUOM.Name = "colUOM";
            this.colUOM.ReadOnly = true;
            this.colUOM.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMixCost
            // 
            this.colMixCost.DataPropertyName = "MixCost";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            this.colMixCost.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMixCost.HeaderText = "Cost";
            this.colMixCost.Name = "colMixCost";
            this.colMixCost.ReadOnly = true;
            // 
            // pnlPaintButtons
            // 
            this.pnlPaintButtons.Controls.Add(this.btnDeleteMix);
            this.pnlPaintButtons.Controls.Add(this.btnSaveAsCustom);
            this.pnlPaintButtons.Controls.Add(this.btnAddClear);
            this.pnlPaintButtons.Controls.Add(this.btnMakeRTS);
            this.pnlPaintButtons.Controls.Add(this.btnAddAccentColor);
            this.pnlPaintButtons.Controls.Add(this.btnAddColorApplication);
            this.pnlPaintButtons.Controls.Add(this.btnPrintMixSheet);
            this.pnlPaintButtons.Controls.Add(this.btnPrintLabel);
            this.pnlPaintButtons.Controls.Add(this.btnMixNow);
            this.pnlPaintButtons.Controls.Add(this.btnChangeMixAmount);
            this.pnlPaintButtons.Controls.Add(this.btnSelectVariant);
            this.pnlPaintButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPaintButtons.Location = new System.Drawing.Point(0, 419);
            this.pnlPaintButtons.Name = "pnlPaintButtons";
            this.pnlPaintButtons.Size = new System.Drawing.Size(941, 134);
            this.pnlPaintButtons.TabIndex = 0;
            this.pnlPaintButtons.Visible = false;
            // 
            // btnDeleteMix
            // 
            this.btnDeleteMix.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDeleteMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnDeleteMix.DoubleHeight = false;
            this.btnDeleteMix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteMix.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteMix.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteMix.Location = new System.Drawing.Point(785, 70);
            this.btnDeleteMix.Name = "btnDeleteMix";
            this.btnDeleteMix.Size = new System.Drawing.Size(150, 50);
            this.btnDeleteMix.TabIndex = 13;
            this.btnDeleteMix.Text = "Delete Mix";
            this.btnDeleteMix.UseStandardStyle = false;
            this.btnDeleteMix.UseVisualStyleBackColor = false;
            this.btnDeleteMix.Click += new System.EventHandler(this.btnDeleteMix_Click);
            // 
            // btnSaveAsCustom
            // 
            this.btnSaveAsCustom.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveAsCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSaveAsCustom.DoubleHeight = false;
            this.btnSaveAsCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAsCustom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAsCustom.ForeColor = System.Drawing.Color.Black;
            this.btnSaveAsCustom.Location = new System.Drawing.Point(161, 70);
            this.btnSaveAsCustom.Name = "btnSaveAsCustom";
            this.btnSaveAsCustom.Size = new System.Drawing.Size(150, 50);
            this.btnSaveAsCustom.TabIndex = 5;
            this.btnSaveAsCustom.Text = "Save as Custom Color";
            this.btnSaveAsCustom.UseStandardStyle = false;
            this.btnSaveAsCustom.UseVisualStyleBackColor = false;
            this.btnSaveAsCustom.Click += new System.EventHandler(this.btnSaveAsCustom_Click);
            // 
            // btnAddClear
            // 
            this.btnAddClear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnAddClear.DoubleHeight = false;
            this.btnAddClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddClear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddClear.ForeColor = System.Drawing.Color.Black;
            this.btnAddClear.Location = new System.Drawing.Point(785, 15);
            this.btnAddClear.Name = "btnAddClear";
            this.btnAddClear.Size = new System.Drawing.Size(150, 50);
            this.btnAddClear.TabIndex = 12;
            this.btnAddClear.Text = "Add Primer / Clear";
            this.btnAddClear.UseStandardStyle = false;
            this.btnAddClear.UseVisualStyleBackColor = false;
            this.btnAddClear.Click += new System.EventHandler(this.btnAddClear_Click);
            // 
            // btnMakeRTS
            // 
            this.btnMakeRTS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMakeRTS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnMakeRTS.DoubleHeight = false;
            this.btnMakeRTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMakeRTS.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeRTS.ForeColor = System.Drawing.Color.Black;
            this.btnMakeRTS.Location = new System.Drawing.Point(473, 70);
            this.btnMakeRTS.Name = "btnMakeRTS";
            this.btnMakeRTS.Size = new System.Drawing.Size(150, 50);
            this.btnMakeRTS.TabIndex = 9;
            this.btnMakeRTS.Text = "Change RTS";
            this.btnMakeRTS.UseStandardStyle = false;
            this.btnMakeRTS.UseVisualStyleBackColor = false;
            this.btnMakeRTS.Click += new System.EventHandler(this.btnMakeRTS_Click);
            // 
            // btnAddAccentColor
            // 
            this.btnAddAccentColor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddAccentColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnAddAccentColor.DoubleHeight = false;
            this.btnAddAccentColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAccentColor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAccentColor.ForeColor = System.Drawing.Color.Black;
            this.btnAddAccentColor.Location = new System.Drawing.Point(317, 70);
            this.btnAddAccentColor.Name = "btnAddAccentColor";
            this.btnAddAccentColor.Size = new System.Drawing.Size(150, 50);
            this.btnAddAccentColor.TabIndex = 7;
            this.btnAddAccentColor.Text = "Add Accent Color";
            this.btnAddAccentColor.UseStandardStyle = false;
            this.btnAddAccentColor.UseVisualStyleBackColor = false;
            this.btnAddAccentColor.Click += new System.EventHandler(this.btnAddAccentColor_Click);
            // 
            // btnAddColorApplication
            // 
            this.btnAddColorApplication.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddColorApplication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnAddColorApplication.DoubleHeight = false;
            this.btnAddColorApplication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddColorApplication.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddColorApplication.ForeColor = System.Drawing.Color.Black;
            this.btnAddColorApplication.Location = new System.Drawing.Point(629, 15);
            this.btnAddColorApplication.Name = "btnAddColorApplication";
            this.btnAddColorApplication.Size = new System.Drawing.Size(150, 50);
            this.btnAddColorApplication.TabIndex = 10;
            this.btnAddColorApplication.Text = "Color Search";
            this.btnAddColorApplication.UseStandardStyle = false;
            this.btnAddColorApplication.UseVisualStyleBackColor = false;
            this.btnAddColorApplication.Click += new System.EventHandler(this.btnAddColorApplication_Click);
            // 
            // btnPrintMixSheet
            // 
            this.btnPrintMixSheet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintMixSheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPrintMixSheet.DoubleHeight = false;
            this.btnPrintMixSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintMixSheet.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintMixSheet.ForeColor = System.Drawing.Color.Black;
            this.btnPrintMixSheet.Location = new System.Drawing.Point(5, 14);
            this.btnPrintMixSheet.Name = "btnPrintMixSheet";
            this.btnPrintMixSheet.Size = new System.Drawing.Size(150, 50);
            this.btnPrintMixSheet.TabIndex = 2;
            this.btnPrintMixSheet.Text = "Print Mix Sheet";
            this.btnPrintMixSheet.UseStandardStyle = false;
            this.btnPrintMixSheet.UseVisualStyleBackColor = false;
            this.btnPrintMixSheet.Click += new System.EventHandler(this.btnPrintMixSheet_Click);
            // 
            // btnPrintLabel
            // 
            this.btnPrintLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPrintLabel.DoubleHeight = false;
            this.btnPrintLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintLabel.ForeColor = System.Drawing.Color.Black;
            this.btnPrintLabel.Location = new System.Drawing.Point(5, 70);
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Size = new System.Drawing.Size(150, 50);
            this.btnPrintLabel.TabIndex = 3;
            this.btnPrintLabel.Text = "Print Label";
            this.btnPrintLabel.UseStandardStyle = false;
            this.btnPrintLabel.UseVisualStyleBackColor = false;
            this.btnPrintLabel.Click += new System.EventHandler(this.btnPrintLabel_Click);
            // 
            // btnMixNow
            // 
            this.btnMixNow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMixNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnMixNow.DoubleHeight = false;
            this.btnMixNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMixNow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMixNow.ForeColor = System.Drawing.Color.Black;
            this.btnMixNow.Location = new System.Drawing.Point(161, 15);
            this.btnMixNow.Name = "btnMixNow";
            this.btnMixNow.Size = new System.Drawing.Size(150, 50);
            this.btnMixNow.TabIndex = 4;
            this.btnMixNow.Text = "Mix Now";
            this.btnMixNow.UseStandardStyle = false;
            this.btnMixNow.UseVisualStyleBackColor = false;
            this.btnMixNow.Click += new System.EventHandler(this.btnMixNow_Click);
            // 
            // btnChangeMixAmount
            // 
            this.btnChangeMixAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnChangeMixAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnChangeMixAmount.DoubleHeight = false;
            this.btnChangeMixAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeMixAmount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeMixAmount.ForeColor = System.Drawing.Color.Black;
            this.btnChangeMixAmount.Location = new System.Drawing.Point(473, 15);
            this.btnChangeMixAmount.Name = "btnChangeMixAmount";
            this.btnChangeMixAmount.Size = new System.Drawing.Size(150, 50);
            this.btnChangeMixAmount.TabIndex = 8;
            this.btnChangeMixAmount.Text = "Change Mix Amount";
            this.btnChangeMixAmount.UseStandardStyle = false;
            this.btnChangeMixAmount.UseVisualStyleBackColor = false;
            this.btnChangeMixAmount.Click += new System.EventHandler(this.btnChangeMixAmount_Click);
            // 
            // btnSelectVariant
            // 
            this.btnSelectVariant.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelectVariant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSelectVariant.DoubleHeight = false;
            this.btnSelectVariant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectVariant.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectVariant.ForeColor = System.Drawing.Color.Black;
            this.btnSelectVariant.Location = new System.Drawing.Point(317, 15);
            this.btnSelectVariant.Name = "btnSelectVariant";
            this.btnSelectVariant.Size = new System.Drawing.Size(150, 50);
            this.btnSelectVariant.TabIndex = 6;
            this.btnSelectVariant.Text = "Select Variant";
            this.btnSelectVariant.UseStandardStyle = false;
            this.btnSelectVariant.UseVisualStyleBackColor = false;
            this.btnSelectVariant.Click += new System.EventHandler(this.btnSelectVariant_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.ltRepairOrderNumber);
            this.panel9.Controls.Add(this.labelText9);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(941, 60);
            this.panel9.TabIndex = 3;
            // 
            // ltRepairOrderNumber
            // 
            this.ltRepairOrderNumber.AllCaps = false;
            this.ltRepairOrderNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltRepairOrderNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltRepairOrderNumber.Caption = "Repair Order #";
            this.ltRepairOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_RepairOrderNumber", true));
            this.ltRepairOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltRepairOrderNumber.Location = new System.Drawing.Point(3, 1);
            this.ltRepairOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltRepairOrderNumber.Name = "ltRepairOrderNumber";
            this.ltRepairOrderNumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltRepairOrderNumber.PasswordCharacter = '\0';
            this.ltRepairOrderNumber.ReadOnly = false;
            this.ltRepairOrderNumber.Required = false;
            this.ltRepairOrderNumber.Size = new System.Drawing.Size(189, 50);
            this.ltRepairOrderNumber.TabIndex = 0;
            this.ltRepairOrderNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltRepairOrderNumber.TextValue = "";
            // 
            // labelText9
            // 
            this.labelText9.AllCaps = false;
            this.labelText9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelText9.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelText9.Caption = "Job Description";
            this.labelText9.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_JobDescription", true));
            this.labelText9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText9.Location = new System.Drawing.Point(198, 1);
            this.labelText9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText9.Name = "labelText9";
            this.labelText9.Padding = new System.Windows.Forms.Padding(2);
            this.labelText9.PasswordCharacter = '\0';
            this.labelText9.ReadOnly = false;
            this.labelText9.Required = false;
            this.labelText9.Size = new System.Drawing.Size(494, 50);
            this.labelText9.TabIndex = 1;
            this.labelText9.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText9.TextValue = "";
            // 
            // tpGeneral
            // 
            this.tpGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tpGeneral.Controls.Add(this.panel7);
            this.tpGeneral.Location = new System.Drawing.Point(4, 26);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(561, 411);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "General";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.flowLayoutPanel4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(555, 405);
            this.panel7.TabIndex = 5;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel4.Controls.Add(this.labelDate1);
            this.flowLayoutPanel4.Controls.Add(this.ltGeneral_RepairOrderNumber);
            this.flowLayoutPanel4.Controls.Add(this.labelText2);
            this.flowLayoutPanel4.Controls.Add(this.lblJobStatus);
            this.flowLayoutPanel4.Controls.Add(this.labelText3);
            this.flowLayoutPanel4.Controls.Add(this.labelText4);
            this.flowLayoutPanel4.Controls.Add(this.labelText5);
            this.flowLayoutPanel4.Controls.Add(this.labelText6);
            this.flowLayoutPanel4.Controls.Add(this.labelText7);
            this.flowLayoutPanel4.Controls.Add(this.ltRefinishHours);
            this.flowLayoutPanel4.Controls.Add(this.ltRepairHours);
            this.flowLayoutPanel4.Controls.Add(this.ltPaymentAmount);
            this.flowLayoutPanel4.Controls.Add(this.ltAllowance);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(-20, 8);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(595, 470);
            this.flowLayoutPanel4.TabIndex = 4;
            // 
            // labelDate1
            // 
            this.labelDate1.Caption = "Date";
            this.labelDate1.DataBindings.Add(new System.Windows.Forms.Binding("DateValue", this.ModelBindingSource1, "mdl_CreateDate", true));
            this.labelDate1.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
            this.labelDate1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDate1.Location = new System.Drawing.Point(3, 4);
            this.labelDate1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelDate1.Name = "labelDate1";
            this.labelDate1.Padding = new System.Windows.Forms.Padding(2);
            this.labelDate1.Required = false;
            this.labelDate1.Size = new System.Drawing.Size(189, 50);
            this.labelDate1.TabIndex = 0;
            this.labelDate1.TextValue = "5/7/2014";
            // 
            // ltGeneral_RepairOrderNumber
            // 
            this.ltGeneral_RepairOrderNumber.AllCaps = false;
            this.ltGeneral_RepairOrderNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltGeneral_RepairOrderNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltGeneral_RepairOrderNumber.Caption = "Repair Order #";
            this.ltGeneral_RepairOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_RepairOrderNumber", true));
            this.ltGeneral_RepairOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltGeneral_RepairOrderNumber.Location = new System.Drawing.Point(198, 4);
            this.ltGeneral_RepairOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltGeneral_RepairOrderNumber.Name = "ltGeneral_RepairOrderNumber";
            this.ltGeneral_RepairOrderNumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltGeneral_RepairOrderNumber.PasswordCharacter = '\0';
            this.ltGeneral_RepairOrderNumber.ReadOnly = false;
            this.ltGeneral_RepairOrderNumber.Required = false;
            this.ltGeneral_RepairOrderNumber.Size = new System.Drawing.Size(189, 50);
            this.ltGeneral_RepairOrderNumber.TabIndex = 1;
            this.ltGeneral_RepairOrderNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltGeneral_RepairOrderNumber.TextValue = "";
            // 
            // labelText2
            // 
            this.labelText2.AllCaps = false;
            this.labelText2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelText2.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelText2.Caption = "Insurance Claim #";
            this.labelText2.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_OwnerClaim", true));
            this.labelText2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText2.Location = new System.Drawing.Point(393, 4);
            this.labelText2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText2.Name = "labelText2";
            this.labelText2.Padding = new System.Windows.Forms.Padding(2);
            this.labelText2.PasswordCharacter = '\0';
            this.labelText2.ReadOnly = false;
            this.labelText2.Required = false;
            this.labelText2.Size = new System.Drawing.Size(189, 50);
            this.labelText2.TabIndex = 2;
            this.labelText2.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText2.TextValue = "";
            // 
            // lblJobStatus
            // 
            this.lblJobStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.lblJobStatus.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.lblJobStatus.Caption = "Status";
            this.lblJobStatus.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Status", true));
            this.lblJobStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowLayoutPanel4.SetFlowBreak(this.lblJobStatus, true);
            this.lblJobStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobStatus.Location = new System.Drawing.Point(3, 62);
            this.lblJobStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblJobStatus.Name = "lblJobStatus";
            this.lblJobStatus.Padding = new System.Windows.Forms.Padding(2);
            this.lblJobStatus.Required = false;
            this.lblJobStatus.Size = new System.Drawing.Size(189, 50);
            this.lblJobStatus.TabIndex = 3;
            this.lblJobStatus.TextValue = "";
            // 
            // labelText3
            // 
            this.labelText3.AllCaps = false;
            this.labelText3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelText3.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelText3.Caption = "EMS Type";
            this.labelText3.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_EMSType", true));
            this.labelText3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText3.Location = new System.Drawing.Point(3, 120);
            this.labelText3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText3.Name = "labelText3";
            this.labelText3.Padding = new System.Windows.Forms.Padding(2);
            this.labelText3.PasswordCharacter = '\0';
            this.labelText3.ReadOnly = false;
            this.labelText3.Required = false;
            this.labelText3.Size = new System.Drawing.Size(189, 50);
            this.labelText3.TabIndex = 4;
            this.labelText3.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText3.TextValue = "";
            // 
            // labelText4
            // 
            this.labelText4.AllCaps = false;
            this.labelText4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelText4.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelText4.Caption = "Estimate Id";
            this.labelText4.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_EstimateID", true));
            this.labelText4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText4.Location = new System.Drawing.Point(198, 120);
            this.labelText4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText4.Name = "labelText4";
            this.labelText4.Padding = new System.Windows.Forms.Padding(2);
            this.labelText4.PasswordCharacter = '\0';
            this.labelText4.ReadOnly = false;
            this.labelText4.Required = false;
            this.labelText4.Size = new System.Drawing.Size(189, 50);
            this.labelText4.TabIndex = 5;
            this.labelText4.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText4.TextValue = "";
            // 
            // labelText5
            // 
            this.labelText5.AllCaps = false;
            this.labelText5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelText5.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelText5.Caption = "Invoice Id";
            this.labelText5.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_InvoiceId", true));
            this.labelText5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText5.Location = new System.Drawing.Point(393, 120);
            this.labelText5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText5.Name = "labelText5";
            this.labelText5.Padding = new System.Windows.Forms.Padding(2);
            this.labelText5.PasswordCharacter = '\0';
            this.labelText5.ReadOnly = false;
            this.labelText5.Required = false;
            this.labelText5.Size = new System.Drawing.Size(189, 50);
            this.labelText5.TabIndex = 6;
            this.labelText5.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText5.TextValue = "";
            // 
            // labelText6
            // 
            this.labelText6.AllCaps = false;
            this.labelText6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelText6.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelText6.Caption = "Created By";
            this.labelText6.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_CreatedBy", true));
            this.labelText6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText6.Location = new System.Drawing.Point(3, 178);
            this.labelText6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText6.Name = "labelText6";
            this.labelText6.Padding = new System.Windows.Forms.Padding(2);
            this.labelText6.PasswordCharacter = '\0';
            this.labelText6.ReadOnly = true;
            this.labelText6.Required = false;
            this.labelText6.Size = new System.Drawing.Size(189, 50);
            this.labelText6.TabIndex = 7;
            this.labelText6.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText6.TextValue = "";
            // 
            // labelText7
            // 
            this.labelText7.AllCaps = false;
            this.labelText7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelText7.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelText7.Caption = "Last Modified By";
            this.labelText7.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_LastModifiedBy", true));
            this.flowLayoutPanel4.SetFlowBreak(this.labelText7, true);
            this.labelText7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText7.Location = new System.Drawing.Point(198, 178);
            this.labelText7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText7.Name = "labelText7";
            this.labelText7.Padding = new System.Windows.Forms.Padding(2);
            this.labelText7.PasswordCharacter = '\0';
            this.labelText7.ReadOnly = true;
            this.labelText7.Required = false;
            this.labelText7.Size = new System.Drawing.Size(189, 50);
            this.labelText7.TabIndex = 8;
            this.labelText7.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText7.TextValue = "";
            // 
            // ltRefinishHours
            // 
            this.ltRefinishHours.AllCaps = false;
            this.ltRefinishHours.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltRefinishHours.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltRefinishHours.Caption = "Refinish Hours";
            this.ltRefinishHours.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_RefinishHours", true));
            this.ltRefinishHours.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltRefinishHours.Location = new System.Drawing.Point(3, 236);
            this.ltRefinishHours.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltRefinishHours.Name = "ltRefinishHours";
            this.ltRefinishHours.Padding = new System.Windows.Forms.Padding(2);
            this.ltRefinishHours.PasswordCharacter = '\0';
            this.ltRefinishHours.ReadOnly = false;
            this.ltRefinishHours.Required = false;
            this.ltRefinishHours.Size = new System.Drawing.Size(189, 50);
            this.ltRefinishHours.TabIndex = 9;
            this.ltRefinishHours.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltRefinishHours.TextValue = "";
            // 
            // ltRepairHours
            // 
            this.ltRepairHours.AllCaps = false;
            this.ltRepairHours.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltRepairHours.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltRepairHours.Caption = "Repair Hours";
            this.ltRepairHours.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_RepairHours", true));
            this.flowLayoutPanel4.SetFlowBreak(this.ltRepairHours, true);
            this.ltRepairHours.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltRepairHours.Location = new System.Drawing.Point(198, 236);
            this.ltRepairHours.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltRepairHours.Name = "ltRepairHours";
            this.ltRepairHours.Padding = new System.Windows.Forms.Padding(2);
            this.ltRepairHours.PasswordCharacter = '\0';
            this.ltRepairHours.ReadOnly = false;
            this.ltRepairHours.Required = false;
            this.ltRepairHours.Size = new System.Drawing.Size(189, 50);
            this.ltRepairHours.TabIndex = 10;
            this.ltRepairHours.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltRepairHours.TextValue = "";
            // 
            // ltPaymentAmount
            // 
            this.ltPaymentAmount.AllCaps = false;
            this.ltPaymentAmount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltPaymentAmount.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltPaymentAmount.Caption = "Payment Amount";
            this.ltPaymentAmount.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_PaymentAmount", true));
            this.ltPaymentAmount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltPaymentAmount.Location = new System.Drawing.Point(3, 294);
            this.ltPaymentAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltPaymentAmount.Name = "ltPaymentAmount";
            this.ltPaymentAmount.Padding = new System.Windows.Forms.Padding(2);
            this.ltPaymentAmount.PasswordCharacter = '\0';
            this.ltPaymentAmount.ReadOnly = false;
            this.ltPaymentAmount.Required = false;
            this.ltPaymentAmount.Size = new System.Drawing.Size(189, 50);
            this.ltPaymentAmount.TabIndex = 11;
            this.ltPaymentAmount.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltPaymentAmount.TextValue = "";
            // 
            // ltAllowance
            // 
            this.ltAllowance.AllCaps = false;
            this.ltAllowance.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltAllowance.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltAllowance.Caption = "Allowance";
            this.ltAllowance.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Allowance", true));
            this.ltAllowance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltAllowance.Location = new System.Drawing.Point(198, 294);
            this.ltAllowance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltAllowance.Name = "ltAllowance";
            this.ltAllowance.Padding = new System.Windows.Forms.Padding(2);
            this.ltAllowance.PasswordCharacter = '\0';
            this.ltAllowance.ReadOnly = false;
            this.ltAllowance.Required = false;
            this.ltAllowance.Size = new System.Drawing.Size(189, 50);
            this.ltAllowance.TabIndex = 12;
            this.ltAllowance.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltAllowance.TextValue = "";
            // 
            // tpVehicle
            // 
            this.tpVehicle.BackColor = System.Drawing.SystemColors.Control;
            this.tpVehicle.Controls.Add(this.panel6);
            this.tpVehicle.Location = new System.Drawing.Point(4, 26);
            this.tpVehicle.Name = "tpVehicle";
            this.tpVehicle.Padding = new System.Windows.Forms.Padding(3);
            this.tpVehicle.Size = new System.Drawing.Size(561, 411);
            this.tpVehicle.TabIndex = 1;
            this.tpVehicle.Text = "Vehicle";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.flowLayoutPanel1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(555, 405);
            this.panel6.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleIdentificationNumber);
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleYear);
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleType);
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleMake);
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleModel);
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleDescription);
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleLicense);
            this.flowLayoutPanel1.Controls.Add(this.ltState);
            this.flowLayoutPanel1.Controls.Add(this.ltMileage);
            this.flowLayoutPanel1.Controls.Add(this.ltColorDescription);
            this.flowLayoutPanel1.Controls.Add(this.ltColorFamily);
            this.flowLayoutPanel1.Controls.Add(this.ltColorCode);
            this.flowLayoutPanel1.Controls.Add(this.ltVehicleNotes);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(-20, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(595, 470);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ltVehicleIdentificationNumber
            // 
            this.ltVehicleIdentificationNumber.AllCaps = false;
            this.ltVehicleIdentificationNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleIdentificationNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleIdentificationNumber.Caption = "Vehicle Id # (VIN)";
            this.ltVehicleIdentificationNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_VIN", true));
            this.ltVehicleIdentificationNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleIdentificationNumber.Location = new System.Drawing.Point(3, 4);
            this.ltVehicleIdentificationNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleIdentificationNumber.Name = "ltVehicleIdentificationNumber";
            this.ltVehicleIdentificationNumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleIdentificationNumber.PasswordCharacter = '\0';
            this.ltVehicleIdentificationNumber.ReadOnly = false;
            this.ltVehicleIdentificationNumber.Required = false;
            this.ltVehicleIdentificationNumber.Size = new System.Drawing.Size(189, 50);
            this.ltVehicleIdentificationNumber.TabIndex = 0;
            this.ltVehicleIdentificationNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleIdentificationNumber.TextValue = "";
            // 
            // ltVehicleYear
            // 
            this.ltVehicleYear.AllCaps = false;
            this.ltVehicleYear.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleYear.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleYear.Caption = "Vehicle Year";
            this.ltVehicleYear.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Year", true));
            this.ltVehicleYear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleYear.Location = new System.Drawing.Point(198, 4);
            this.ltVehicleYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleYear.Name = "ltVehicleYear";
            this.ltVehicleYear.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleYear.PasswordCharacter = '\0';
            this.ltVehicleYear.ReadOnly = false;
            this.ltVehicleYear.Required = false;
            this.ltVehicleYear.Size = new System.Drawing.Size(189, 50);
            this.ltVehicleYear.TabIndex = 1;
            this.ltVehicleYear.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleYear.TextValue = "";
            // 
            // ltVehicleType
            // 
            this.ltVehicleType.AllCaps = false;
            this.ltVehicleType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleType.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleType.Caption = "Vehicle Type";
            this.ltVehicleType.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Type", true));
            this.ltVehicleType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleType.Location = new System.Drawing.Point(393, 4);
            this.ltVehicleType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleType.Name = "ltVehicleType";
            this.ltVehicleType.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleType.PasswordCharacter = '\0';
            this.ltVehicleType.ReadOnly = false;
            this.ltVehicleType.Required = false;
            this.ltVehicleType.Size = new System.Drawing.Size(189, 50);
            this.ltVehicleType.TabIndex = 2;
            this.ltVehicleType.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleType.TextValue = "";
            // 
            // ltVehicleMake
            // 
            this.ltVehicleMake.AllCaps = false;
            this.ltVehicleMake.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleMake.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleMake.Caption = "Vehicle Make";
            this.ltVehicleMake.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Make", true));
            this.ltVehicleMake.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleMake.Location = new System.Drawing.Point(3, 62);
            this.ltVehicleMake.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleMake.Name = "ltVehicleMake";
            this.ltVehicleMake.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleMake.PasswordCharacter = '\0';
            this.ltVehicleMake.ReadOnly = false;
            this.ltVehicleMake.Required = false;
            this.ltVehicleMake.Size = new System.Drawing.Size(287, 50);
            this.ltVehicleMake.TabIndex = 3;
            this.ltVehicleMake.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleMake.TextValue = "";
            // 
            // ltVehicleModel
            // 
            this.ltVehicleModel.AllCaps = false;
            this.ltVehicleModel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleModel.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleModel.Caption = "Vehicle Model";
            this.ltVehicleModel.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Model", true));
            this.ltVehicleModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleModel.Location = new System.Drawing.Point(296, 62);
            this.ltVehicleModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleModel.Name = "ltVehicleModel";
            this.ltVehicleModel.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleModel.PasswordCharacter = '\0';
            this.ltVehicleModel.ReadOnly = false;
            this.ltVehicleModel.Required = false;
            this.ltVehicleModel.Size = new System.Drawing.Size(286, 50);
            this.ltVehicleModel.TabIndex = 4;
            this.ltVehicleModel.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleModel.TextValue = "";
            // 
            // ltVehicleDescription
            // 
            this.ltVehicleDescription.AllCaps = false;
            this.ltVehicleDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleDescription.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleDescription.Caption = "Vehicle Description";
            this.ltVehicleDescription.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Description", true));
            this.flowLayoutPanel1.SetFlowBreak(this.ltVehicleDescription, true);
            this.ltVehicleDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleDescription.Location = new System.Drawing.Point(3, 120);
            this.ltVehicleDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleDescription.Name = "ltVehicleDescription";
            this.ltVehicleDescription.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleDescription.PasswordCharacter = '\0';
            this.ltVehicleDescription.ReadOnly = false;
            this.ltVehicleDescription.Required = false;
            this.ltVehicleDescription.Size = new System.Drawing.Size(579, 50);
            this.ltVehicleDescription.TabIndex = 5;
            this.ltVehicleDescription.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleDescription.TextValue = "";
            // 
            // ltVehicleLicense
            // 
            this.ltVehicleLicense.AllCaps = false;
            this.ltVehicleLicense.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleLicense.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleLicense.Caption = "Vehicle License";
            this.ltVehicleLicense.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_License", true));
            this.ltVehicleLicense.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleLicense.Location = new System.Drawing.Point(3, 178);
            this.ltVehicleLicense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleLicense.Name = "ltVehicleLicense";
            this.ltVehicleLicense.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleLicense.PasswordCharacter = '\0';
            this.ltVehicleLicense.ReadOnly = false;
            this.ltVehicleLicense.Required = false;
            this.ltVehicleLicense.Size = new System.Drawing.Size(189, 50);
            this.ltVehicleLicense.TabIndex = 6;
            this.ltVehicleLicense.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleLicense.TextValue = "";
            // 
            // ltState
            // 
            this.ltState.AllCaps = false;
            this.ltState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltState.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltState.Caption = "State";
            this.ltState.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_State", true));
            this.ltState.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltState.Location = new System.Drawing.Point(198, 178);
            this.ltState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltState.Name = "ltState";
            this.ltState.Padding = new System.Windows.Forms.Padding(2);
            this.ltState.PasswordCharacter = '\0';
            this.ltState.ReadOnly = false;
            this.ltState.Required = false;
            this.ltState.Size = new System.Drawing.Size(189, 50);
            this.ltState.TabIndex = 7;
            this.ltState.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltState.TextValue = "";
            // 
            // ltMileage
            // 
            this.ltMileage.AllCaps = false;
            this.ltMileage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltMileage.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltMileage.Caption = "Mileage";
            this.ltMileage.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Mileage", true));
            this.ltMileage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltMileage.Location = new System.Drawing.Point(393, 178);
            this.ltMileage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltMileage.Name = "ltMileage";
            this.ltMileage.Padding = new System.Windows.Forms.Padding(2);
            this.ltMileage.PasswordCharacter = '\0';
            this.ltMileage.ReadOnly = false;
            this.ltMileage.Required = false;
            this.ltMileage.Size = new System.Drawing.Size(189, 50);
            this.ltMileage.TabIndex = 8;
            this.ltMileage.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.ltMileage.TextValue = "";
            // 
            // ltColorDescription
            // 
            this.ltColorDescription.AllCaps = false;
            this.ltColorDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltColorDescription.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltColorDescription.Caption = "Color Description";
            this.ltColorDescription.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_ColorDescription", true));
            this.ltColorDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltColorDescription.Location = new System.Drawing.Point(3, 236);
            this.ltColorDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltColorDescription.Name = "ltColorDescription";
            this.ltColorDescription.Padding = new System.Windows.Forms.Padding(2);
            this.ltColorDescription.PasswordCharacter = '\0';
            this.ltColorDescription.ReadOnly = false;
            this.ltColorDescription.Required = false;
            this.ltColorDescription.Size = new System.Drawing.Size(384, 50);
            this.ltColorDescription.TabIndex = 9;
            this.ltColorDescription.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltColorDescription.TextValue = "";
            // 
            // ltColorFamily
            // 
            this.ltColorFamily.AllCaps = false;
            this.ltColorFamily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltColorFamily.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltColorFamily.Caption = "Color Family";
            this.ltColorFamily.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_ColorFamily", true));
            this.ltColorFamily.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltColorFamily.Location = new System.Drawing.Point(393, 236);
            this.ltColorFamily.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltColorFamily.Name = "ltColorFamily";
            this.ltColorFamily.Padding = new System.Windows.Forms.Padding(2);
            this.ltColorFamily.PasswordCharacter = '\0';
            this.ltColorFamily.ReadOnly = false;
            this.ltColorFamily.Required = false;
            this.ltColorFamily.Size = new System.Drawing.Size(189, 50);
            this.ltColorFamily.TabIndex = 10;
            this.ltColorFamily.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltColorFamily.TextValue = "";
            // 
            // ltColorCode
            // 
            this.ltColorCode.AllCaps = false;
            this.ltColorCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltColorCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltColorCode.Caption = "Color Code";
            this.ltColorCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_ColorCode", true));
            this.ltColorCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltColorCode.Location = new System.Drawing.Point(3, 294);
            this.ltColorCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltColorCode.Name = "ltColorCode";
            this.ltColorCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltColorCode.PasswordCharacter = '\0';
            this.ltColorCode.ReadOnly = false;
            this.ltColorCode.Required = false;
            this.ltColorCode.Size = new System.Drawing.Size(189, 50);
            this.ltColorCode.TabIndex = 11;
            this.ltColorCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltColorCode.TextValue = "";
            // 
            // ltVehicleNotes
            // 
            this.ltVehicleNotes.AllCaps = false;
            this.ltVehicleNotes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicleNotes.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicleNotes.Caption = "Notes";
            this.ltVehicleNotes.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Notes", true));
            this.ltVehicleNotes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicleNotes.Location = new System.Drawing.Point(198, 294);
            this.ltVehicleNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicleNotes.Name = "ltVehicleNotes";
            this.ltVehicleNotes.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicleNotes.PasswordCharacter = '\0';
            this.ltVehicleNotes.ReadOnly = false;
            this.ltVehicleNotes.Required = false;
            this.ltVehicleNotes.Size = new System.Drawing.Size(384, 50);
            this.ltVehicleNotes.TabIndex = 12;
            this.ltVehicleNotes.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicleNotes.TextValue = "";
            // 
            // tpVehicleOwner
            // 
            this.tpVehicleOwner.BackColor = System.Drawing.SystemColors.Control;
            this.tpVehicleOwner.Controls.Add(this.panel2);
            this.tpVehicleOwner.Location = new System.Drawing.Point(4, 26);
            this.tpVehicleOwner.Name = "tpVehicleOwner";
            this.tpVehicleOwner.Padding = new System.Windows.Forms.Padding(3);
            this.tpVehicleOwner.Size = new System.Drawing.Size(561, 411);
            this.tpVehicleOwner.TabIndex = 7;
            this.tpVehicleOwner.Text = "Owner";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(555, 405);
            this.panel2.TabIndex = 1;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerCompanyName);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerTitle);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerFirstName);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerLastName);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerAddressLine1);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerAddressLine2);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerPostalCode);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerCity);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerState);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerCountry);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerPrimaryPhone);
            this.flowLayoutPanel2.Controls.Add(this.ltSecondaryPhone);
            this.flowLayoutPanel2.Controls.Add(this.ltOwnerFax);
            this.flowLayoutPanel2.Controls.Add(this.ltEmailAddress);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(-20, 8);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(595, 470);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // ltOwnerCompanyName
            // 
            this.ltOwnerCompanyName.AllCaps = false;
            this.ltOwnerCompanyName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerCompanyName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerCompanyName.Caption = "Company Name";
            this.ltOwnerCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_CompanyName", true));
            this.ltOwnerCompanyName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerCompanyName.Location = new System.Drawing.Point(3, 4);
            this.ltOwnerCompanyName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerCompanyName.Name = "ltOwnerCompanyName";
            this.ltOwnerCompanyName.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerCompanyName.PasswordCharacter = '\0';
            this.ltOwnerCompanyName.ReadOnly = false;
            this.ltOwnerCompanyName.Required = false;
            this.ltOwnerCompanyName.Size = new System.Drawing.Size(579, 50);
            this.ltOwnerCompanyName.TabIndex = 0;
            this.ltOwnerCompanyName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerCompanyName.TextValue = "";
            // 
            // ltOwnerTitle
            // 
            this.ltOwnerTitle.AllCaps = false;
            this.ltOwnerTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerTitle.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerTitle.Caption = "Title";
            this.ltOwnerTitle.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_Title", true));
            this.ltOwnerTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerTitle.Location = new System.Drawing.Point(3, 62);
            this.ltOwnerTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerTitle.Name = "ltOwnerTitle";
            this.ltOwnerTitle.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerTitle.PasswordCharacter = '\0';
            this.ltOwnerTitle.ReadOnly = false;
            this.ltOwnerTitle.Required = false;
            this.ltOwnerTitle.Size = new System.Drawing.Size(53, 50);
            this.ltOwnerTitle.TabIndex = 1;
            this.ltOwnerTitle.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerTitle.TextValue = "";
            // 
            // ltOwnerFirstName
            // 
            this.ltOwnerFirstName.AllCaps = false;
            this.ltOwnerFirstName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerFirstName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerFirstName.Caption = "Contact First Name";
            this.ltOwnerFirstName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_ContactFirstName", true));
            this.ltOwnerFirstName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerFirstName.Location = new System.Drawing.Point(62, 62);
            this.ltOwnerFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerFirstName.Name = "ltOwnerFirstName";
            this.ltOwnerFirstName.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerFirstName.PasswordCharacter = '\0';
            this.ltOwnerFirstName.ReadOnly = false;
            this.ltOwnerFirstName.Required = false;
            this.ltOwnerFirstName.Size = new System.Drawing.Size(257, 50);
            this.ltOwnerFirstName.TabIndex = 2;
            this.ltOwnerFirstName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerFirstName.TextValue = "";
            // 
            // ltOwnerLastName
            // 
            this.ltOwnerLastName.AllCaps = false;
            this.ltOwnerLastName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerLastName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerLastName.Caption = "Contact Last Name";
            this.ltOwnerLastName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_ContactLastName", true));
            this.flowLayoutPanel2.SetFlowBreak(this.ltOwnerLastName, true);
            this.ltOwnerLastName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerLastName.Location = new System.Drawing.Point(325, 62);
            this.ltOwnerLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerLastName.Name = "ltOwnerLastName";
            this.ltOwnerLastName.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerLastName.PasswordCharacter = '\0';
            this.ltOwnerLastName.ReadOnly = false;
            this.ltOwnerLastName.Required = false;
            this.ltOwnerLastName.Size = new System.Drawing.Size(257, 50);
            this.ltOwnerLastName.TabIndex = 3;
            this.ltOwnerLastName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerLastName.TextValue = "";
            // 
            // ltOwnerAddressLine1
            // 
            this.ltOwnerAddressLine1.AllCaps = false;
            this.ltOwnerAddressLine1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerAddressLine1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerAddressLine1.Caption = "Address Line 1";
            this.ltOwnerAddressLine1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_AddressLine1", true));
            this.flowLayoutPanel2.SetFlowBreak(this.ltOwnerAddressLine1, true);
            this.ltOwnerAddressLine1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerAddressLine1.Location = new System.Drawing.Point(3, 120);
            this.ltOwnerAddressLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerAddressLine1.Name = "ltOwnerAddressLine1";
            this.ltOwnerAddressLine1.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerAddressLine1.PasswordCharacter = '\0';
            this.ltOwnerAddressLine1.ReadOnly = false;
            this.ltOwnerAddressLine1.Required = false;
            this.ltOwnerAddressLine1.Size = new System.Drawing.Size(579, 50);
            this.ltOwnerAddressLine1.TabIndex = 4;
            this.ltOwnerAddressLine1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerAddressLine1.TextValue = "";
            // 
            // ltOwnerAddressLine2
            // 
            this.ltOwnerAddressLine2.AllCaps = false;
            this.ltOwnerAddressLine2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerAddressLine2.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerAddressLine2.Caption = "Address Line 2";
            this.ltOwnerAddressLine2.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_AddressLine2", true));
            this.flowLayoutPanel2.SetFlowBreak(this.ltOwnerAddressLine2, true);
            this.ltOwnerAddressLine2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerAddressLine2.Location = new System.Drawing.Point(3, 178);
            this.ltOwnerAddressLine2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerAddressLine2.Name = "ltOwnerAddressLine2";
            this.ltOwnerAddressLine2.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerAddressLine2.PasswordCharacter = '\0';
            this.ltOwnerAddressLine2.ReadOnly = false;
            this.ltOwnerAddressLine2.Required = false;
            this.ltOwnerAddressLine2.Size = new System.Drawing.Size(579, 50);
            this.ltOwnerAddressLine2.TabIndex = 5;
            this.ltOwnerAddressLine2.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerAddressLine2.TextValue = "";
            // 
            // ltOwnerPostalCode
            // 
            this.ltOwnerPostalCode.AllCaps = false;
            this.ltOwnerPostalCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerPostalCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerPostalCode.Caption = "Postal Code";
            this.ltOwnerPostalCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_PostalCode", true));
            this.ltOwnerPostalCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerPostalCode.Location = new System.Drawing.Point(3, 236);
            this.ltOwnerPostalCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerPostalCode.Name = "ltOwnerPostalCode";
            this.ltOwnerPostalCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerPostalCode.PasswordCharacter = '\0';
            this.ltOwnerPostalCode.ReadOnly = false;
            this.ltOwnerPostalCode.Required = false;
            this.ltOwnerPostalCode.Size = new System.Drawing.Size(189, 50);
            this.ltOwnerPostalCode.TabIndex = 6;
            this.ltOwnerPostalCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerPostalCode.TextValue = "";
            // 
            // ltOwnerCity
            // 
            this.ltOwnerCity.AllCaps = false;
            this.ltOwnerCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerCity.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerCity.Caption = "City";
            this.ltOwnerCity.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_City", true));
            this.ltOwnerCity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerCity.Location = new System.Drawing.Point(198, 236);
            this.ltOwnerCity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerCity.Name = "ltOwnerCity";
            this.ltOwnerCity.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerCity.PasswordCharacter = '\0';
            this.ltOwnerCity.ReadOnly = false;
            this.ltOwnerCity.Required = false;
            this.ltOwnerCity.Size = new System.Drawing.Size(189, 50);
            this.ltOwnerCity.TabIndex = 7;
            this.ltOwnerCity.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerCity.TextValue = "";
            // 
            // ltOwnerState
            // 
            this.ltOwnerState.AllCaps = false;
            this.ltOwnerState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerState.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerState.Caption = "State";
            this.ltOwnerState.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_State", true));
            this.flowLayoutPanel2.SetFlowBreak(this.ltOwnerState, true);
            this.ltOwnerState.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerState.Location = new System.Drawing.Point(393, 236);
            this.ltOwnerState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerState.Name = "ltOwnerState";
            this.ltOwnerState.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerState.PasswordCharacter = '\0';
            this.ltOwnerState.ReadOnly = false;
            this.ltOwnerState.Required = false;
            this.ltOwnerState.Size = new System.Drawing.Size(189, 50);
            this.ltOwnerState.TabIndex = 8;
            this.ltOwnerState.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerState.TextValue = "";
            // 
            // ltOwnerCountry
            // 
            this.ltOwnerCountry.AllCaps = false;
            this.ltOwnerCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltOwnerCountry.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltOwnerCountry.Caption = "Country";
            this.ltOwnerCountry.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_Country", true));
            this.flowLayoutPanel2.SetFlowBreak(this.ltOwnerCountry, true);
            this.ltOwnerCountry.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerCountry.Location = new System.Drawing.Point(3, 294);
            this.ltOwnerCountry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerCountry.Name = "ltOwnerCountry";
            this.ltOwnerCountry.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerCountry.PasswordCharacter = '\0';
            this.ltOwnerCountry.ReadOnly = false;
            this.ltOwnerCountry.Required = false;
            this.ltOwnerCountry.Size = new System.Drawing.Size(579, 50);
            this.ltOwnerCountry.TabIndex = 9;
            this.ltOwnerCountry.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerCountry.TextValue = "";
            // 
            // ltOwnerPrimaryPhone
            // 
            this.ltOwnerPrimaryPhone.Caption = "Primary Phone";
            this.ltOwnerPrimaryPhone.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_PrimaryPhone", true));
            this.ltOwnerPrimaryPhone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerPrimaryPhone.Location = new System.Drawing.Point(3, 352);
            this.ltOwnerPrimaryPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerPrimaryPhone.Mask = "(999) 999-9999";
            this.ltOwnerPrimaryPhone.Name = "ltOwnerPrimaryPhone";
            this.ltOwnerPrimaryPhone.ReadOnly = false;
            this.ltOwnerPrimaryPhone.Required = false;
            this.ltOwnerPrimaryPhone.Size = new System.Drawing.Size(189, 50);
            this.ltOwnerPrimaryPhone.TabIndex = 10;
            this.ltOwnerPrimaryPhone.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltOwnerPrimaryPhone.TextValue = "(   )    -";
            // 
            // ltSecondaryPhone
            // 
            this.ltSecondaryPhone.Caption = "Secondary Phone";
            this.ltSecondaryPhone.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_SecondaryPhone", true));
            this.ltSecondaryPhone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltSecondaryPhone.Location = new System.Drawing.Point(198, 352);
            this.ltSecondaryPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltSecondaryPhone.Mask = "(999) 999-9999";
            this.ltSecondaryPhone.Name = "ltSecondaryPhone";
            this.ltSecondaryPhone.ReadOnly = false;
            this.ltSecondaryPhone.Required = false;
            this.ltSecondaryPhone.Size = new System.Drawing.Size(189, 50);
            this.ltSecondaryPhone.TabIndex = 11;
            this.ltSecondaryPhone.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltSecondaryPhone.TextValue = "(   )    -";
            // 
            // ltOwnerFax
            // 
            this.ltOwnerFax.Caption = "Fax Number";
            this.ltOwnerFax.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_FaxNumber", true));
            this.ltOwnerFax.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerFax.Location = new System.Drawing.Point(393, 352);
            this.ltOwnerFax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerFax.Mask = "(999) 999-9999";
            this.ltOwnerFax.Name = "ltOwnerFax";
            this.ltOwnerFax.ReadOnly = false;
            this.ltOwnerFax.Required = false;
            this.ltOwnerFax.Size = new System.Drawing.Size(189, 50);
            this.ltOwnerFax.TabIndex = 12;
            this.ltOwnerFax.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltOwnerFax.TextValue = "(   )    -";
            // 
            // ltEmailAddress
            // 
            this.ltEmailAddress.AllCaps = false;
            this.ltEmailAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltEmailAddress.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltEmailAddress.Caption = "Email Address";
            this.ltEmailAddress.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_EmailAddress", true));
            this.flowLayoutPanel2.SetFlowBreak(this.ltEmailAddress, true);
            this.ltEmailAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltEmailAddress.Location = new System.Drawing.Point(3, 410);
            this.ltEmailAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltEmailAddress.Name = "ltEmailAddress";
            this.ltEmailAddress.Padding = new System.Windows.Forms.Padding(2);
            this.ltEmailAddress.PasswordCharacter = '\0';
            this.ltEmailAddress.ReadOnly = false;
            this.ltEmailAddress.Required = false;
            this.ltEmailAddress.Size = new System.Drawing.Size(579, 50);
            this.ltEmailAddress.TabIndex = 13;
            this.ltEmailAddress.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltEmailAddress.TextValue = "";
            // 
            // tpInsurance
            // 
            this.tpInsurance.BackColor = System.Drawing.SystemColors.Control;
            this.tpInsurance.Controls.Add(this.panel4);
            this.tpInsurance.Location = new System.Drawing.Point(4, 26);
            this.tpInsurance.Name = "tpInsurance";
            this.tpInsurance.Padding = new System.Windows.Forms.Padding(3);
            this.tpInsurance.Size = new System.Drawing.Size(561, 411);
            this.tpInsurance.TabIndex = 3;
            this.tpInsurance.Text = "Insurance";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.flowLayoutPanel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(555, 405);
            this.panel4.TabIndex = 1;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceCompanyName);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceGroup);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceTitle);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceFirstName);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceLastName);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceAddress1);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceAddressLine1);
            this.flowLayoutPanel6.Controls.Add(this.ltInsurancePostalCode);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceCity);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceState);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceCountry);
            this.flowLayoutPanel6.Controls.Add(this.ltInsurancePrimaryPhone);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceSecondaryPhone);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceFax);
            this.flowLayoutPanel6.Controls.Add(this.ltInsuranceEmailAddress);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(-20, 8);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(595, 470);
            this.flowLayoutPanel6.TabIndex = 0;
            // 
            // ltInsuranceCompanyName
            // 
            this.ltInsuranceCompanyName.AllCaps = false;
            this.ltInsuranceCompanyName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceCompanyName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceCompanyName.Caption = "Company Name";
            this.ltInsuranceCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_CompanyName", true));
            this.ltInsuranceCompanyName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceCompanyName.Location = new System.Drawing.Point(3, 4);
            this.ltInsuranceCompanyName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceCompanyName.Name = "ltInsuranceCompanyName";
            this.ltInsuranceCompanyName.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceCompanyName.PasswordCharacter = '\0';
            this.ltInsuranceCompanyName.ReadOnly = false;
            this.ltInsuranceCompanyName.Required = false;
            this.ltInsuranceCompanyName.Size = new System.Drawing.Size(316, 50);
            this.ltInsuranceCompanyName.TabIndex = 0;
            this.ltInsuranceCompanyName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceCompanyName.TextValue = "";
            // 
            // ltInsuranceGroup
            // 
            this.ltInsuranceGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceGroup.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceGroup.Caption = "Insurance Group";
            this.ltInsuranceGroup.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_InsuranceGroup", true));
            this.ltInsuranceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ltInsuranceGroup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceGroup.Location = new System.Drawing.Point(325, 4);
            this.ltInsuranceGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceGroup.Name = "ltInsuranceGroup";
            this.ltInsuranceGroup.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceGroup.Required = false;
            this.ltInsuranceGroup.Size = new System.Drawing.Size(257, 50);
            this.ltInsuranceGroup.TabIndex = 1;
            this.ltInsuranceGroup.TextValue = "";
            // 
            // ltInsuranceTitle
            // 
            this.ltInsuranceTitle.AllCaps = false;
            this.ltInsuranceTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceTitle.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceTitle.Caption = "Title";
            this.ltInsuranceTitle.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_Title", true));
            this.ltInsuranceTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceTitle.Location = new System.Drawing.Point(3, 62);
            this.ltInsuranceTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceTitle.Name = "ltInsuranceTitle";
            this.ltInsuranceTitle.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceTitle.PasswordCharacter = '\0';
            this.ltInsuranceTitle.ReadOnly = false;
            this.ltInsuranceTitle.Required = false;
            this.ltInsuranceTitle.Size = new System.Drawing.Size(53, 50);
            this.ltInsuranceTitle.TabIndex = 2;
            this.ltInsuranceTitle.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceTitle.TextValue = "";
            // 
            // ltInsuranceFirstName
            // 
            this.ltInsuranceFirstName.AllCaps = false;
            this.ltInsuranceFirstName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceFirstName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceFirstName.Caption = "Contact First Name";
            this.ltInsuranceFirstName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_ContactFirstName", true));
            this.ltInsuranceFirstName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceFirstName.Location = new System.Drawing.Point(62, 62);
            this.ltInsuranceFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceFirstName.Name = "ltInsuranceFirstName";
            this.ltInsuranceFirstName.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceFirstName.PasswordCharacter = '\0';
            this.ltInsuranceFirstName.ReadOnly = false;
            this.ltInsuranceFirstName.Required = false;
            this.ltInsuranceFirstName.Size = new System.Drawing.Size(257, 50);
            this.ltInsuranceFirstName.TabIndex = 3;
            this.ltInsuranceFirstName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceFirstName.TextValue = "";
            // 
            // ltInsuranceLastName
            // 
            this.ltInsuranceLastName.AllCaps = false;
            this.ltInsuranceLastName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceLastName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceLastName.Caption = "Contact Last Name";
            this.ltInsuranceLastName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_ContactLastName", true));
            this.ltInsuranceLastName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceLastName.Location = new System.Drawing.Point(325, 62);
            this.ltInsuranceLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceLastName.Name = "ltInsuranceLastName";
            this.ltInsuranceLastName.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceLastName.PasswordCharacter = '\0';
            this.ltInsuranceLastName.ReadOnly = false;
            this.ltInsuranceLastName.Required = false;
            this.ltInsuranceLastName.Size = new System.Drawing.Size(257, 50);
            this.ltInsuranceLastName.TabIndex = 4;
            this.ltInsuranceLastName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceLastName.TextValue = "";
            // 
            // ltInsuranceAddress1
            // 
            this.ltInsuranceAddress1.AllCaps = false;
            this.ltInsuranceAddress1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceAddress1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceAddress1.Caption = "Address Line 1";
            this.ltInsuranceAddress1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_AddressLine1", true));
            this.ltInsuranceAddress1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceAddress1.Location = new System.Drawing.Point(3, 120);
            this.ltInsuranceAddress1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceAddress1.Name = "ltInsuranceAddress1";
            this.ltInsuranceAddress1.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceAddress1.PasswordCharacter = '\0';
            this.ltInsuranceAddress1.ReadOnly = false;
            this.ltInsuranceAddress1.Required = false;
            this.ltInsuranceAddress1.Size = new System.Drawing.Size(579, 50);
            this.ltInsuranceAddress1.TabIndex = 5;
            this.ltInsuranceAddress1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceAddress1.TextValue = "";
            // 
            // ltInsuranceAddressLine1
            // 
            this.ltInsuranceAddressLine1.AllCaps = false;
            this.ltInsuranceAddressLine1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceAddressLine1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceAddressLine1.Caption = "Address Line 2";
            this.ltInsuranceAddressLine1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_AddressLine2", true));
            this.ltInsuranceAddressLine1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceAddressLine1.Location = new System.Drawing.Point(3, 178);
            this.ltInsuranceAddressLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceAddressLine1.Name = "ltInsuranceAddressLine1";
            this.ltInsuranceAddressLine1.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceAddressLine1.PasswordCharacter = '\0';
            this.ltInsuranceAddressLine1.ReadOnly = false;
            this.ltInsuranceAddressLine1.Required = false;
            this.ltInsuranceAddressLine1.Size = new System.Drawing.Size(579, 50);
            this.ltInsuranceAddressLine1.TabIndex = 6;
            this.ltInsuranceAddressLine1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceAddressLine1.TextValue = "";
            // 
            // ltInsurancePostalCode
            // 
            this.ltInsurancePostalCode.AllCaps = false;
            this.ltInsurancePostalCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsurancePostalCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsurancePostalCode.Caption = "Postal Code";
            this.ltInsurancePostalCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_PostalCode", true));
            this.ltInsurancePostalCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsurancePostalCode.Location = new System.Drawing.Point(3, 236);
            this.ltInsurancePostalCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsurancePostalCode.Name = "ltInsurancePostalCode";
            this.ltInsurancePostalCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsurancePostalCode.PasswordCharacter = '\0';
            this.ltInsurancePostalCode.ReadOnly = false;
            this.ltInsurancePostalCode.Required = false;
            this.ltInsurancePostalCode.Size = new System.Drawing.Size(189, 50);
            this.ltInsurancePostalCode.TabIndex = 7;
            this.ltInsurancePostalCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsurancePostalCode.TextValue = "";
            // 
            // ltInsuranceCity
            // 
            this.ltInsuranceCity.AllCaps = false;
            this.ltInsuranceCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceCity.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceCity.Caption = "City";
            this.ltInsuranceCity.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_City", true));
            this.ltInsuranceCity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceCity.Location = new System.Drawing.Point(198, 236);
            this.ltInsuranceCity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceCity.Name = "ltInsuranceCity";
            this.ltInsuranceCity.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceCity.PasswordCharacter = '\0';
            this.ltInsuranceCity.ReadOnly = false;
            this.ltInsuranceCity.Required = false;
            this.ltInsuranceCity.Size = new System.Drawing.Size(189, 50);
            this.ltInsuranceCity.TabIndex = 8;
            this.ltInsuranceCity.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceCity.TextValue = "";
            // 
            // ltInsuranceState
            // 
            this.ltInsuranceState.AllCaps = false;
            this.ltInsuranceState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceState.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceState.Caption = "State";
            this.ltInsuranceState.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_State", true));
            this.ltInsuranceState.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceState.Location = new System.Drawing.Point(393, 236);
            this.ltInsuranceState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceState.Name = "ltInsuranceState";
            this.ltInsuranceState.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceState.PasswordCharacter = '\0';
            this.ltInsuranceState.ReadOnly = false;
            this.ltInsuranceState.Required = false;
            this.ltInsuranceState.Size = new System.Drawing.Size(189, 50);
            this.ltInsuranceState.TabIndex = 9;
            this.ltInsuranceState.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceState.TextValue = "";
            // 
            // ltInsuranceCountry
            // 
            this.ltInsuranceCountry.AllCaps = false;
            this.ltInsuranceCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceCountry.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceCountry.Caption = "Country";
            this.ltInsuranceCountry.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_Country", true));
            this.ltInsuranceCountry.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceCountry.Location = new System.Drawing.Point(3, 294);
            this.ltInsuranceCountry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceCountry.Name = "ltInsuranceCountry";
            this.ltInsuranceCountry.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceCountry.PasswordCharacter = '\0';
            this.ltInsuranceCountry.ReadOnly = false;
            this.ltInsuranceCountry.Required = false;
            this.ltInsuranceCountry.Size = new System.Drawing.Size(579, 50);
            this.ltInsuranceCountry.TabIndex = 10;
            this.ltInsuranceCountry.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceCountry.TextValue = "";
            // 
            // ltInsurancePrimaryPhone
            // 
            this.ltInsurancePrimaryPhone.Caption = "Primary Phone";
            this.ltInsurancePrimaryPhone.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_PrimaryPhone", true));
            this.ltInsurancePrimaryPhone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsurancePrimaryPhone.Location = new System.Drawing.Point(3, 352);
            this.ltInsurancePrimaryPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsurancePrimaryPhone.Mask = "(999) 999-9999";
            this.ltInsurancePrimaryPhone.Name = "ltInsurancePrimaryPhone";
            this.ltInsurancePrimaryPhone.ReadOnly = false;
            this.ltInsurancePrimaryPhone.Required = false;
            this.ltInsurancePrimaryPhone.Size = new System.Drawing.Size(189, 50);
            this.ltInsurancePrimaryPhone.TabIndex = 11;
            this.ltInsurancePrimaryPhone.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltInsurancePrimaryPhone.TextValue = "(   )    -";
            // 
            // ltInsuranceSecondaryPhone
            // 
            this.ltInsuranceSecondaryPhone.Caption = "Secondary Phone";
            this.ltInsuranceSecondaryPhone.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_SecondaryPhone", true));
            this.ltInsuranceSecondaryPhone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceSecondaryPhone.Location = new System.Drawing.Point(198, 352);
            this.ltInsuranceSecondaryPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceSecondaryPhone.Mask = "(999) 999-9999";
            this.ltInsuranceSecondaryPhone.Name = "ltInsuranceSecondaryPhone";
            this.ltInsuranceSecondaryPhone.ReadOnly = false;
            this.ltInsuranceSecondaryPhone.Required = false;
            this.ltInsuranceSecondaryPhone.Size = new System.Drawing.Size(189, 50);
            this.ltInsuranceSecondaryPhone.TabIndex = 12;
            this.ltInsuranceSecondaryPhone.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltInsuranceSecondaryPhone.TextValue = "(   )    -";
            // 
            // ltInsuranceFax
            // 
            this.ltInsuranceFax.Caption = "Fax Number";
            this.ltInsuranceFax.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_FaxNumber", true));
            this.ltInsuranceFax.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceFax.Location = new System.Drawing.Point(393, 352);
            this.ltInsuranceFax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceFax.Mask = "(999) 999-9999";
            this.ltInsuranceFax.Name = "ltInsuranceFax";
            this.ltInsuranceFax.ReadOnly = false;
            this.ltInsuranceFax.Required = false;
            this.ltInsuranceFax.Size = new System.Drawing.Size(189, 50);
            this.ltInsuranceFax.TabIndex = 13;
            this.ltInsuranceFax.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltInsuranceFax.TextValue = "(   )    -";
            // 
            // ltInsuranceEmailAddress
            // 
            this.ltInsuranceEmailAddress.AllCaps = false;
            this.ltInsuranceEmailAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltInsuranceEmailAddress.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltInsuranceEmailAddress.Caption = "Email Address";
            this.ltInsuranceEmailAddress.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Insurance_EmailAddress", true));
            this.ltInsuranceEmailAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltInsuranceEmailAddress.Location = new System.Drawing.Point(3, 410);
            this.ltInsuranceEmailAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltInsuranceEmailAddress.Name = "ltInsuranceEmailAddress";
            this.ltInsuranceEmailAddress.Padding = new System.Windows.Forms.Padding(2);
            this.ltInsuranceEmailAddress.PasswordCharacter = '\0';
            this.ltInsuranceEmailAddress.ReadOnly = false;
            this.ltInsuranceEmailAddress.Required = false;
            this.ltInsuranceEmailAddress.Size = new System.Drawing.Size(579, 50);
            this.ltInsuranceEmailAddress.TabIndex = 14;
            this.ltInsuranceEmailAddress.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltInsuranceEmailAddress.TextValue = "";
            // 
            // tpCustomer
            // 
            this.tpCustomer.BackColor = System.Drawing.SystemColors.Control;
            this.tpCustomer.Controls.Add(this.panel3);
            this.tpCustomer.Location = new System.Drawing.Point(4, 26);
            this.tpCustomer.Name = "tpCustomer";
            this.tpCustomer.Padding = new System.Windows.Forms.Padding(3);
            this.tpCustomer.Size = new System.Drawing.Size(561, 411);
            this.tpCustomer.TabIndex = 2;
            this.tpCustomer.Text = "Bill-To";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(555, 405);
            this.panel3.TabIndex = 1;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerCompanyName);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerBillingProfile);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerTitle);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerFirstName);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerLastName);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerAddressLine1);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerAddressLine2);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerPostalCode);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerCity);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerState);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerCountry);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerPrimaryPhone);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerSecondaryPhone);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerFaxNumber);
            this.flowLayoutPanel5.Controls.Add(this.ltCustomerEmail);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(-20, 8);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(595, 470);
            this.flowLayoutPanel5.TabIndex = 0;
            // 
            // ltCustomerCompanyName
            // 
            this.ltCustomerCompanyName.AllCaps = false;
            this.ltCustomerCompanyName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerCompanyName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerCompanyName.Caption = "Company Name";
            this.ltCustomerCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_CompanyName", true));
            this.ltCustomerCompanyName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerCompanyName.Location = new System.Drawing.Point(3, 4);
            this.ltCustomerCompanyName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerCompanyName.Name = "ltCustomerCompanyName";
            this.ltCustomerCompanyName.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerCompanyName.PasswordCharacter = '\0';
            this.ltCustomerCompanyName.ReadOnly = false;
            this.ltCustomerCompanyName.Required = false;
            this.ltCustomerCompanyName.Size = new System.Drawing.Size(316, 50);
            this.ltCustomerCompanyName.TabIndex = 0;
            this.ltCustomerCompanyName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerCompanyName.TextValue = "";
            // 
            // ltCustomerBillingProfile
            // 
            this.ltCustomerBillingProfile.AllCaps = false;
            this.ltCustomerBillingProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerBillingProfile.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerBillingProfile.Caption = "Billing Profile";
            this.ltCustomerBillingProfile.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_BillingProfile", true));
            this.ltCustomerBillingProfile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerBillingProfile.Location = new System.Drawing.Point(325, 4);
            this.ltCustomerBillingProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerBillingProfile.Name = "ltCustomerBillingProfile";
            this.ltCustomerBillingProfile.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerBillingProfile.PasswordCharacter = '\0';
            this.ltCustomerBillingProfile.ReadOnly = false;
            this.ltCustomerBillingProfile.Required = false;
            this.ltCustomerBillingProfile.Size = new System.Drawing.Size(257, 50);
            this.ltCustomerBillingProfile.TabIndex = 1;
            this.ltCustomerBillingProfile.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerBillingProfile.TextValue = "";
            // 
            // ltCustomerTitle
            // 
            this.ltCustomerTitle.AllCaps = false;
            this.ltCustomerTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerTitle.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerTitle.Caption = "Title";
            this.ltCustomerTitle.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_Title", true));
            this.ltCustomerTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerTitle.Location = new System.Drawing.Point(3, 62);
            this.ltCustomerTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerTitle.Name = "ltCustomerTitle";
            this.ltCustomerTitle.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerTitle.PasswordCharacter = '\0';
            this.ltCustomerTitle.ReadOnly = false;
            this.ltCustomerTitle.Required = false;
            this.ltCustomerTitle.Size = new System.Drawing.Size(53, 50);
            this.ltCustomerTitle.TabIndex = 2;
            this.ltCustomerTitle.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerTitle.TextValue = "";
            // 
            // ltCustomerFirstName
            // 
            this.ltCustomerFirstName.AllCaps = false;
            this.ltCustomerFirstName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerFirstName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerFirstName.Caption = "Contact First Name";
            this.ltCustomerFirstName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_ContactFirstName", true));
            this.ltCustomerFirstName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerFirstName.Location = new System.Drawing.Point(62, 62);
            this.ltCustomerFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerFirstName.Name = "ltCustomerFirstName";
            this.ltCustomerFirstName.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerFirstName.PasswordCharacter = '\0';
            this.ltCustomerFirstName.ReadOnly = false;
            this.ltCustomerFirstName.Required = false;
            this.ltCustomerFirstName.Size = new System.Drawing.Size(257, 50);
            this.ltCustomerFirstName.TabIndex = 3;
            this.ltCustomerFirstName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerFirstName.TextValue = "";
            // 
            // ltCustomerLastName
            // 
            this.ltCustomerLastName.AllCaps = false;
            this.ltCustomerLastName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerLastName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerLastName.Caption = "Contact Last Name";
            this.ltCustomerLastName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_ContactLastName", true));
            this.ltCustomerLastName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerLastName.Location = new System.Drawing.Point(325, 62);
            this.ltCustomerLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerLastName.Name = "ltCustomerLastName";
            this.ltCustomerLastName.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerLastName.PasswordCharacter = '\0';
            this.ltCustomerLastName.ReadOnly = false;
            this.ltCustomerLastName.Required = false;
            this.ltCustomerLastName.Size = new System.Drawing.Size(257, 50);
            this.ltCustomerLastName.TabIndex = 4;
            this.ltCustomerLastName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerLastName.TextValue = "";
            // 
            // ltCustomerAddressLine1
            // 
            this.ltCustomerAddressLine1.AllCaps = false;
            this.ltCustomerAddressLine1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerAddressLine1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerAddressLine1.Caption = "Address Line 1";
            this.ltCustomerAddressLine1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_AddressLine1", true));
            this.ltCustomerAddressLine1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerAddressLine1.Location = new System.Drawing.Point(3, 120);
            this.ltCustomerAddressLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerAddressLine1.Name = "ltCustomerAddressLine1";
            this.ltCustomerAddressLine1.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerAddressLine1.PasswordCharacter = '\0';
            this.ltCustomerAddressLine1.ReadOnly = false;
            this.ltCustomerAddressLine1.Required = false;
            this.ltCustomerAddressLine1.Size = new System.Drawing.Size(579, 50);
            this.ltCustomerAddressLine1.TabIndex = 5;
            this.ltCustomerAddressLine1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerAddressLine1.TextValue = "";
            // 
            // ltCustomerAddressLine2
            // 
            this.ltCustomerAddressLine2.AllCaps = false;
            this.ltCustomerAddressLine2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerAddressLine2.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerAddressLine2.Caption = "Address Line 2";
            this.ltCustomerAddressLine2.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_AddressLine2", true));
            this.ltCustomerAddressLine2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerAddressLine2.Location = new System.Drawing.Point(3, 178);
            this.ltCustomerAddressLine2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerAddressLine2.Name = "ltCustomerAddressLine2";
            this.ltCustomerAddressLine2.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerAddressLine2.PasswordCharacter = '\0';
            this.ltCustomerAddressLine2.ReadOnly = false;
            this.ltCustomerAddressLine2.Required = false;
            this.ltCustomerAddressLine2.Size = new System.Drawing.Size(579, 50);
            this.ltCustomerAddressLine2.TabIndex = 6;
            this.ltCustomerAddressLine2.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerAddressLine2.TextValue = "";
            // 
            // ltCustomerPostalCode
            // 
            this.ltCustomerPostalCode.AllCaps = false;
            this.ltCustomerPostalCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerPostalCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerPostalCode.Caption = "Postal Code";
            this.ltCustomerPostalCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_PostalCode", true));
            this.ltCustomerPostalCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerPostalCode.Location = new System.Drawing.Point(3, 236);
            this.ltCustomerPostalCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerPostalCode.Name = "ltCustomerPostalCode";
            this.ltCustomerPostalCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerPostalCode.PasswordCharacter = '\0';
            this.ltCustomerPostalCode.ReadOnly = false;
            this.ltCustomerPostalCode.Required = false;
            this.ltCustomerPostalCode.Size = new System.Drawing.Size(189, 50);
            this.ltCustomerPostalCode.TabIndex = 7;
            this.ltCustomerPostalCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerPostalCode.TextValue = "";
            // 
            // ltCustomerCity
            // 
            this.ltCustomerCity.AllCaps = false;
            this.ltCustomerCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerCity.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerCity.Caption = "City";
            this.ltCustomerCity.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_City", true));
            this.ltCustomerCity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerCity.Location = new System.Drawing.Point(198, 236);
            this.ltCustomerCity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerCity.Name = "ltCustomerCity";
            this.ltCustomerCity.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerCity.PasswordCharacter = '\0';
            this.ltCustomerCity.ReadOnly = false;
            this.ltCustomerCity.Required = false;
            this.ltCustomerCity.Size = new System.Drawing.Size(189, 50);
            this.ltCustomerCity.TabIndex = 8;
            this.ltCustomerCity.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerCity.TextValue = "";
            // 
            // ltCustomerState
            // 
            this.ltCustomerState.AllCaps = false;
            this.ltCustomerState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerState.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerState.Caption = "State";
            this.ltCustomerState.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_State", true));
            this.ltCustomerState.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerState.Location = new System.Drawing.Point(393, 236);
            this.ltCustomerState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerState.Name = "ltCustomerState";
            this.ltCustomerState.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerState.PasswordCharacter = '\0';
            this.ltCustomerState.ReadOnly = false;
            this.ltCustomerState.Required = false;
            this.ltCustomerState.Size = new System.Drawing.Size(189, 50);
            this.ltCustomerState.TabIndex = 9;
            this.ltCustomerState.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerState.TextValue = "";
            // 
            // ltCustomerCountry
            // 
            this.ltCustomerCountry.AllCaps = false;
            this.ltCustomerCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerCountry.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerCountry.Caption = "Country";
            this.ltCustomerCountry.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_Country", true));
            this.flowLayoutPanel5.SetFlowBreak(this.ltCustomerCountry, true);
            this.ltCustomerCountry.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerCountry.Location = new System.Drawing.Point(3, 294);
            this.ltCustomerCountry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerCountry.Name = "ltCustomerCountry";
            this.ltCustomerCountry.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerCountry.PasswordCharacter = '\0';
            this.ltCustomerCountry.ReadOnly = false;
            this.ltCustomerCountry.Required = false;
            this.ltCustomerCountry.Size = new System.Drawing.Size(579, 50);
            this.ltCustomerCountry.TabIndex = 10;
            this.ltCustomerCountry.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerCountry.TextValue = "";
            // 
            // ltCustomerPrimaryPhone
            // 
            this.ltCustomerPrimaryPhone.Caption = "Primary Phone";
            this.ltCustomerPrimaryPhone.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_PrimaryPhone", true));
            this.ltCustomerPrimaryPhone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerPrimaryPhone.Location = new System.Drawing.Point(3, 352);
            this.ltCustomerPrimaryPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerPrimaryPhone.Mask = "(999) 999-9999";
            this.ltCustomerPrimaryPhone.Name = "ltCustomerPrimaryPhone";
            this.ltCustomerPrimaryPhone.ReadOnly = false;
            this.ltCustomerPrimaryPhone.Required = false;
            this.ltCustomerPrimaryPhone.Size = new System.Drawing.Size(189, 50);
            this.ltCustomerPrimaryPhone.TabIndex = 11;
            this.ltCustomerPrimaryPhone.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltCustomerPrimaryPhone.TextValue = "(   )    -";
            // 
            // ltCustomerSecondaryPhone
            // 
            this.ltCustomerSecondaryPhone.Caption = "Secondary Phone";
            this.ltCustomerSecondaryPhone.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_SecondaryPhone", true));
            this.ltCustomerSecondaryPhone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerSecondaryPhone.Location = new System.Drawing.Point(198, 352);
            this.ltCustomerSecondaryPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerSecondaryPhone.Mask = "(999) 999-9999";
            this.ltCustomerSecondaryPhone.Name = "ltCustomerSecondaryPhone";
            this.ltCustomerSecondaryPhone.ReadOnly = false;
            this.ltCustomerSecondaryPhone.Required = false;
            this.ltCustomerSecondaryPhone.Size = new System.Drawing.Size(189, 50);
            this.ltCustomerSecondaryPhone.TabIndex = 12;
            this.ltCustomerSecondaryPhone.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltCustomerSecondaryPhone.TextValue = "(   )    -";
            // 
            // ltCustomerFaxNumber
            // 
            this.ltCustomerFaxNumber.Caption = "Fax Number";
            this.ltCustomerFaxNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_FaxNumber", true));
            this.ltCustomerFaxNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerFaxNumber.Location = new System.Drawing.Point(393, 352);
            this.ltCustomerFaxNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerFaxNumber.Mask = "(999) 999-9999";
            this.ltCustomerFaxNumber.Name = "ltCustomerFaxNumber";
            this.ltCustomerFaxNumber.ReadOnly = false;
            this.ltCustomerFaxNumber.Required = false;
            this.ltCustomerFaxNumber.Size = new System.Drawing.Size(189, 50);
            this.ltCustomerFaxNumber.TabIndex = 13;
            this.ltCustomerFaxNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltCustomerFaxNumber.TextValue = "(   )    -";
            // 
            // ltCustomerEmail
            // 
            this.ltCustomerEmail.AllCaps = false;
            this.ltCustomerEmail.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltCustomerEmail.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltCustomerEmail.Caption = "Email Address";
            this.ltCustomerEmail.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_BillTo_EmailAddress", true));
            this.ltCustomerEmail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltCustomerEmail.Location = new System.Drawing.Point(3, 410);
            this.ltCustomerEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltCustomerEmail.Name = "ltCustomerEmail";
            this.ltCustomerEmail.Padding = new System.Windows.Forms.Padding(2);
            this.ltCustomerEmail.PasswordCharacter = '\0';
            this.ltCustomerEmail.ReadOnly = false;
            this.ltCustomerEmail.Required = false;
            this.ltCustomerEmail.Size = new System.Drawing.Size(579, 50);
            this.ltCustomerEmail.TabIndex = 14;
            this.ltCustomerEmail.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltCustomerEmail.TextValue = "";
            // 
            // tpPSG
            // 
            this.tpPSG.BackColor = System.Drawing.SystemColors.Control;
            this.tpPSG.Controls.Add(this.panel5);
            this.tpPSG.Location = new System.Drawing.Point(4, 26);
            this.tpPSG.Name = "tpPSG";
            this.tpPSG.Padding = new System.Windows.Forms.Padding(3);
            this.tpPSG.Size = new System.Drawing.Size(561, 411);
            this.tpPSG.TabIndex = 6;
            this.tpPSG.Text = "Panels";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(555, 405);
            this.panel5.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.pnlBottom);
            this.panel1.Controls.Add(this.dgvTemplates);
            this.panel1.Controls.Add(this.labelCombo2);
            this.panel1.Controls.Add(this.ucproTruck2);
            this.panel1.Controls.Add(this.flowLayoutPanel3);
            this.panel1.Location = new System.Drawing.Point(-49, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 470);
            this.panel1.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlBottom.Controls.Add(this.txtWorkSummary);
            this.pnlBottom.Controls.Add(this.lblSummary);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 319);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(652, 151);
            this.pnlBottom.TabIndex = 4;
            // 
            // txtWorkSummary
            // 
            this.txtWorkSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWorkSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWorkSummary.Location = new System.Drawing.Point(0, 17);
            this.txtWorkSummary.Multiline = true;
            this.txtWorkSummary.Name = "txtWorkSummary";
            this.txtWorkSummary.ReadOnly = true;
            this.txtWorkSummary.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtWorkSummary.Size = new System.Drawing.Size(648, 130);
            this.txtWorkSummary.TabIndex = 1;
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSummary.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSummary.Location = new System.Drawing.Point(0, 0);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(103, 17);
            this.lblSummary.TabIndex = 0;
            this.lblSummary.Text = "Work Summary";
            // 
            // dgvTemplates
            // 
            this.dgvTemplates.AllowUserToAddRows = false;
            this.dgvTemplates.AllowUserToDeleteRows = false;
            this.dgvTemplates.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvTemplates.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvTemplates.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTemplates.CommitOnContentSingleClick = false;
            this.dgvTemplates.CommitOnDoubleClick = true;
            this.dgvTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTemplates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2});
            this.dgvTemplates.IsEditGrid = false;
            this.dgvTemplates.Location = new System.Drawing.Point(372, 123);
            this.dgvTemplates.MultiSelect = false;
            this.dgvTemplates.Name = "dgvTemplates";
            this.dgvTemplates.ReadOnly = true;
            this.dgvTemplates.RowHeadersVisible = false;
            this.dgvTemplates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTemplates.SingleColumnStyle = false;
            this.dgvTemplates.Size = new System.Drawing.Size(276, 169);
            this.dgvTemplates.StandardTab = true;
            this.dgvTemplates.TabIndex = 3;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Width = 25;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewCheckBoxColumn2.HeaderText = "Template Description";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ReadOnly = true;
            // 
            // labelCombo2
            // 
            this.labelCombo2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelCombo2.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelCombo2.Caption = "Operation";
            this.labelCombo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelCombo2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCombo2.Location = new System.Drawing.Point(374, 66);
            this.labelCombo2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelCombo2.Name = "labelCombo2";
            this.labelCombo2.Padding = new System.Windows.Forms.Padding(2);
            this.labelCombo2.Required = false;
            this.labelCombo2.Size = new System.Drawing.Size(218, 50);
            this.labelCombo2.TabIndex = 2;
            this.labelCombo2.TextValue = "";
            // 
            // ucproTruck2
            // 
            this.ucproTruck2.BackColor = System.Drawing.Color.White;
            this.ucproTruck2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucproTruck2.Location = new System.Drawing.Point(3, 66);
            this.ucproTruck2.Name = "ucproTruck2";
            this.ucproTruck2.Padding = new System.Windows.Forms.Padding(10);
            this.ucproTruck2.Size = new System.Drawing.Size(365, 226);
            this.ucproTruck2.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.labelCombo3);
            this.flowLayoutPanel3.Controls.Add(this.labelCombo4);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(652, 60);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // labelCombo3
            // 
            this.labelCombo3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelCombo3.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelCombo3.Caption = "Vehicle Type";
            this.labelCombo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelCombo3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCombo3.Location = new System.Drawing.Point(3, 4);
            this.labelCombo3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelCombo3.Name = "labelCombo3";
            this.labelCombo3.Padding = new System.Windows.Forms.Padding(2);
            this.labelCombo3.Required = false;
            this.labelCombo3.Size = new System.Drawing.Size(189, 50);
            this.labelCombo3.TabIndex = 0;
            this.labelCombo3.TextValue = "";
            // 
            // labelCombo4
            // 
            this.labelCombo4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.labelCombo4.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.labelCombo4.Caption = "Body Style";
            this.labelCombo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelCombo4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCombo4.Location = new System.Drawing.Point(198, 4);
            this.labelCombo4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelCombo4.Name = "labelCombo4";
            this.labelCombo4.Padding = new System.Windows.Forms.Padding(2);
            this.labelCombo4.Required = false;
            this.labelCombo4.Size = new System.Drawing.Size(189, 50);
            this.labelCombo4.TabIndex = 1;
            this.labelCombo4.TextValue = "";
            // 
            // tpMaterials
            // 
            this.tpMaterials.BackColor = System.Drawing.SystemColors.Control;
            this.tpMaterials.Location = new System.Drawing.Point(4, 26);
            this.tpMaterials.Name = "tpMaterials";
            this.tpMaterials.Padding = new System.Windows.Forms.Padding(3);
            this.tpMaterials.Size = new System.Drawing.Size(561, 411);
            this.tpMaterials.TabIndex = 9;
            this.tpMaterials.Text = "Materials";
            // 
            // EditJob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 769);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "EditJob";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.SaveAndExit;
            this.Text = "Designs by SelreVex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.tc.ResumeLayout(false);
            this.tpPaint.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaint)).EndInit();
            this.pnlPaintButtons.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.tpVehicle.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tpVehicleOwner.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tpInsurance.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.tpCustomer.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.tpPSG.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemplates)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

namespace MixLogic.ColorSearch.Views
{
    partial class MixAmount
    {
        private System.ComponentModel.IContainer components = null;

    

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lblFormulaComments = new System.Windows.Forms.Label();
            this.lblLeftInfo = new System.Windows.Forms.Label();
            this.dgvToners = new DRANEBEX.DataGridView();
            this.colProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGrams = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCumulativeGrams = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoured = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ltMixAmount = new DRANEBEX.LabelText();
            this.flpMixAmount = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbUOM = new DRANEBEX.LabelCombo();
            this.lcAssignedTo = new DRANEBEX.LabelCombo();
            this.ltRepairOrderNumber = new DRANEBEX.LabelText();
            this.ltPanelSelector = new DRANEBEX.LabelButton();
            this.txtHiddenMixAmount = new DRANEBEX.TextBox();
            this.txtColorSquare = new System.Windows.Forms.TextBox();
            this.btnSprayable = new DRANEBEX.Button();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.btnCreateRepairOrder = new DRANEBEX.Button();
            this.btnMixNow = new DRANEBEX.Button();
            this.btnPrintLabel = new DRANEBEX.Button();
            this.btnMixSheet = new DRANEBEX.Button();
            this.btnAddToJob = new DRANEBEX.Button();
            this.btnCreateCustom = new DRANEBEX.Button();
            this.btnChangeRTS = new DRANEBEX.Button();
            this.variantsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToners)).BeginInit();
            this.flpMixAmount.SuspendLayout();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.variantsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnChangeRTS);
            this.ButtonPanel.Controls.Add(this.btnMixNow);
            this.ButtonPanel.Controls.Add(this.btnPrintLabel);
            this.ButtonPanel.Controls.Add(this.btnMixSheet);
            this.ButtonPanel.Controls.Add(this.btnCreateCustom);
            this.ButtonPanel.Controls.Add(this.btnAddToJob);
            this.ButtonPanel.Controls.Add(this.btnCreateRepairOrder);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 499);
            this.ButtonPanel.Size = new System.Drawing.Size(774, 123);
            this.ButtonPanel.TabIndex = 0;
            this.ButtonPanel.Controls.SetChildIndex(this.btnCreateRepairOrder, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnAddToJob, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnCreateCustom, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnMixSheet, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnPrintLabel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnMixNow, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnChangeRTS, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.pnlRight);
            this.WorkPanel.Controls.Add(this.flpMixAmount);
            this.WorkPanel.Controls.Add(this.pnlInfo);
            this.WorkPanel.Size = new System.Drawing.Size(774, 419);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.ColorSearch.Models.MixAmount.Amount);
            this.ModelBindingSource1.CurrentItemChanged += new System.EventHandler(this.ModelBindingSource1_CurrentItemChanged);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(457, 627);
            //
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(207, 627);
            //
            // TheSaveOrSelectButton
            //
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(332, 627);
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            //
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.lblFormulaComments);
            this.pnlInfo.Controls.Add(this.lblLeftInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(774, 123);
            this.pnlInfo.TabIndex = 4;
            // 
            // lblFormulaComments
            // 
            this.lblFormulaComments.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblFormulaComments.AutoSize = true;
            this.lblFormulaComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource1, "FormulaComments", true));
            this.lblFormulaComments.Location = new System.Drawing.Point(300, 80);
            this.lblFormulaComments.Name = "lblFormulaComments";
            this.lblFormulaComments.Size = new System.Drawing.Size(124, 17);
            this.lblFormulaComments.TabIndex = 1;
            this.lblFormulaComments.Text = "Formula Comments:";
            this.lblFormulaComments.Visible = false;
            // 
            // lblLeftInfo
            // 
            this.lblLeftInfo.AutoSize = true;
            this.lblLeftInfo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource1, "HeaderInformation", true));
            this.lblLeftInfo.Location = new System.Drawing.Point(3, 2);
            this.lblLeftInfo.Name = "lblLeftInfo";
            this.lblLeftInfo.Size = new System.Drawing.Size(43, 17);
            this.lblLeftInfo.TabIndex = 0;
            this.lblLeftInfo.Text = "label1";
            this.variantsBindingSource.DataSource = typeof(MixLogic.ColorSearch.Models.Variants);
            // 
            // dgvToners
            // 
            this.dgvToners.AllowUserToAddRows = false;
            this.dgvToners.AllowUserToDeleteRows = false;
            this.dgvToners.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvToners.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvToners.AutoGenerateColumns = false;
            this.dgvToners.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvToners.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvToners.ColumnHeadersHeight = 27;
            this.dgvToners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvToners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProduct,
            this.colVolume,
            this.colGrams,
            this.colCumulativeGrams,
            this.colPoured});
            this.dgvToners.CommitOnContentSingleClick = false;
            this.dgvToners.CommitOnDoubleClick = false;
            this.dgvToners.DataSource = this.ModelBindingSource2;
            this.dgvToners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvToners.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvToners.IsEditGrid = false;
            this.dgvToners.Location = new System.Drawing.Point(0, 30);
            this.dgvToners.Margin = new System.Windows.Forms.Padding(0);
            this.dgvToners.MultiSelect = false;
            this.dgvToners.Name = "dgvToners";
            this.dgvToners.ReadOnly = true;
            this.dgvToners.RowHeadersVisible = false;
            this.dgvToners.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToners.SingleColumnStyle = false;
            this.dgvToners.Size = new System.Drawing.Size(449, 264);
            this.dgvToners.StandardTab = true;
            this.dgvToners.TabIndex = 0;
            this.dgvToners.SelectionChanged += new System.EventHandler(this.dgvToners_SelectionChanged);
            // 
            // colProduct
            // 
            this.colProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProduct.DataPropertyName = "Product";
            this.colProduct.HeaderText = "Product";
            this.colProduct.Name = "colProduct";
            this.colProduct.ReadOnly = true;
            // 
            // colVolume
            // 
            this.colVolume.DataPropertyName = "Volume";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.colVolume.DefaultCellStyle = dataGridViewCellStyle3;
            this.colVolume.HeaderText = "Quarts";
            this.colVolume.Name = "colVolume";
            this.colVolume.ReadOnly = true;
            this.colVolume.Visible = false;
            // 
            // colGrams
            // 
            this.colGrams.DataPropertyName = "Grams";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "F1";
            dataGridViewCellStyle4.NullValue = null;
            this.colGrams.DefaultCellStyle = dataGridViewCellStyle4;
            this.colGrams.HeaderText = "Absolute";
            this.colGrams.Name = "colGrams";
            this.colGrams.ReadOnly = true;
            // 
            // colCumulativeGrams
            // 
            this.colCumulativeGrams.DataPropertyName = "CumulativeGrams";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "F1";
            this.colCumulativeGrams.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCumulativeGrams.HeaderText = "Cumulative";
            this.colCumulativeGrams.Name = "colCumulativeGrams";
            this.colCumulativeGrams.ReadOnly = true;
            // 
            // colPoured
            // 
            this.colPoured.DataPropertyName = "Poured";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "F1";
            this.colPoured.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPoured.HeaderText = "Poured";
            this.colPoured.Name = "colPoured";
            this.colPoured.ReadOnly = true;
            // 
            // ltMixAmount
            // 
            this.ltMixAmount.AllCaps = false;
            this.ltMixAmount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltMixAmount.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltMixAmount.Caption = "Mix Amount";
            this.ltMixAmount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltMixAmount.IsReadOnly = false;
            this.ltMixAmount.Location = new System.Drawing.Point(3, 4);
            this.ltMixAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltMixAmount.MaxLength = 8;
            this.ltMixAmount.MustBeNumeric = false;
            this.ltMixAmount.Name = "ltMixAmount";
            this.ltMixAmount.Padding = new System.Windows.Forms.Padding(2);
            this.ltMixAmount.PasswordCharacter = '\0';
            this.ltMixAmount.ReadOnly = false;
            this.ltMixAmount.Required = false;
            this.ltMixAmount.Size = new System.Drawing.Size(99, 50);
            this.ltMixAmount.TabIndex = 0;
            this.ltMixAmount.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.ltMixAmount.TextValue = "";
            this.ltMixAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ltMixAmount_KeyPress);
            this.ltMixAmount.TextChanged += new System.EventHandler(this.ltMixAmount_TextChanged);
            this.ltMixAmount.Validating += new System.ComponentModel.CancelEventHandler(this.ltMixAmount_Validating);
            // 
            // flpMixAmount
            // 
            this.flpMixAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpMixAmount.Controls.Add(this.ltMixAmount);
            this.flpMixAmount.Controls.Add(this.cmbUOM);
            this.flpMixAmount.Controls.Add(this.lcAssignedTo);
            this.flpMixAmount.Controls.Add(this.ltRepairOrderNumber);
            this.flpMixAmount.Controls.Add(this.ltPanelSelector);
            this.flpMixAmount.Controls.Add(this.txtHiddenMixAmount);
            this.flpMixAmount.Controls.Add(this.txtColorSquare);
            this.flpMixAmount.Dock = System.Windows.Forms.DockStyle.Left;
            this.flpMixAmount.Location = new System.Drawing.Point(0, 123);
            this.flpMixAmount.Name = "flpMixAmount";
            this.flpMixAmount.Size = new System.Drawing.Size(323, 296);
            this.flpMixAmount.TabIndex = 0;
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbUOM.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.cmbUOM.Caption = "Unit of Measure";
            this.cmbUOM.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "UnitOfMeasure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmbUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUOM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUOM.IsReadOnly = false;
            this.cmbUOM.Location = new System.Drawing.Point(108, 4);
            this.cmbUOM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbUOM.MustBeNumeric = false;
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Padding = new System.Windows.Forms.Padding(2);
            this.cmbUOM.Required = false;
            this.cmbUOM.Size = new System.Drawing.Size(189, 50);
            this.cmbUOM.TabIndex = 1;
            this.cmbUOM.TextValue = "";
            // 
            // lcAssignedTo
            // 
            this.lcAssignedTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.lcAssignedTo.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.lcAssignedTo.Caption = "Assigned To";
            this.lcAssignedTo.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "AssignedTo", true));
            this.lcAssignedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcAssignedTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcAssignedTo.IsReadOnly = false;
            this.lcAssignedTo.Location = new System.Drawing.Point(3, 62);
            this.lcAssignedTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lcAssignedTo.MustBeNumeric = false;
            this.lcAssignedTo.Name = "lcAssignedTo";
            this.lcAssignedTo.Padding = new System.Windows.Forms.Padding(2);
            this.lcAssignedTo.Required = false;
            this.lcAssignedTo.Size = new System.Drawing.Size(294, 50);
            this.lcAssignedTo.TabIndex = 2;
            this.lcAssignedTo.TextValue = "";
            // 
            // ltRepairOrderNumber
            // 
            this.ltRepairOrderNumber.AllCaps = false;
            this.ltRepairOrderNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltRepairOrderNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltRepairOrderNumber.Caption = "Repair Order Number";
            this.ltRepairOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "RepairOrderNumber", true));
            this.ltRepairOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltRepairOrderNumber.IsReadOnly = false;
            this.ltRepairOrderNumber.Location = new System.Drawing.Point(3, 120);
            this.ltRepairOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltRepairOrderNumber.MaxLength = 32767;
            this.ltRepairOrderNumber.MustBeNumeric = false;
            this.ltRepairOrderNumber.Name = "ltRepairOrderNumber";
            this.ltRepairOrderNumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltRepairOrderNumber.PasswordCharacter = '\0';
            this.ltRepairOrderNumber.ReadOnly = false;
            this.ltRepairOrderNumber.Required = false;
            this.ltRepairOrderNumber.Size = new System.Drawing.Size(294, 50);
            this.ltRepairOrderNumber.TabIndex = 4;
            this.ltRepairOrderNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltRepairOrderNumber.TextValue = "";
            this.ltRepairOrderNumber.Validating += new System.ComponentModel.CancelEventHandler(this.ltRepairOrderNumber_Validating);
            // 
            // ltPanelSelector
            // 
            this.ltPanelSelector.Caption = "";
            this.ltPanelSelector.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltPanelSelector.Location = new System.Drawing.Point(3, 178);
            this.ltPanelSelector.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltPanelSelector.Name = "ltPanelSelector";
            this.ltPanelSelector.Required = false;
            this.ltPanelSelector.Size = new System.Drawing.Size(189, 50);
            this.ltPanelSelector.TabIndex = 3;
            this.ltPanelSelector.TextValue = "Panel Selector";
            this.ltPanelSelector.Visible = false;
            // 
            // txtHiddenMixAmount
            // 
            this.txtHiddenMixAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource1, "Units", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.txtHiddenMixAmount.Location = new System.Drawing.Point(198, 177);
            this.txtHiddenMixAmount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.txtHiddenMixAmount.Name = "txtHiddenMixAmount";
            this.txtHiddenMixAmount.Size = new System.Drawing.Size(0, 25);
            this.txtHiddenMixAmount.TabIndex = 5;
            this.txtHiddenMixAmount.TabStop = false;
            // 
            // txtColorSquare
            // 
            this.txtColorSquare.Location = new System.Drawing.Point(3, 235);
            this.txtColorSquare.Multiline = true;
            this.txtColorSquare.Name = "txtColorSquare";
            this.txtColorSquare.ReadOnly = true;
            this.txtColorSquare.Size = new System.Drawing.Size(294, 181);
            this.txtColorSquare.TabIndex = 6;
            this.txtColorSquare.Visible = false;
            // 
            // btnSprayable
            // 
            this.btnSprayable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSprayable.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSprayable.DoubleHeight = false;
            this.btnSprayable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSprayable.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSprayable.ForeColor = System.Drawing.Color.Black;
            this.btnSprayable.Location = new System.Drawing.Point(0, 0);
            this.btnSprayable.Name = "btnSprayable";
            this.btnSprayable.Size = new System.Drawing.Size(449, 30);
            this.btnSprayable.TabIndex = 1;
            this.btnSprayable.Text = "Click to make Sprayable";
            this.btnSprayable.UseStandardStyle = false;
            this.btnSprayable.UseVisualStyleBackColor = false;
            this.btnSprayable.Visible = false;
            //                                                               
            // pnlRight
            // 
            this.pnlRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRight.Controls.Add(this.dgvToners);
            this.pnlRight.Controls.Add(this.btnSprayable);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(323, 123);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(451, 296);
            this.pnlRight.TabIndex = 8;
            // 
            // btnCreateRepairOrder
            // 
            this.btnCreateRepairOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCreateRepairOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCreateRepairOrder.DoubleHeight = true;
            this.btnCreateRepairOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateRepairOrder.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCreateRepairOrder.ForeColor = System.Drawing.Color.Black;
            this.btnCreateRepairOrder.Location = new System.Drawing.Point(390, 8);
            this.btnCreateRepairOrder.Name = "btnCreateRepairOrder";
            this.btnCreateRepairOrder.Size = new System.Drawing.Size(150, 50);
            this.btnCreateRepairOrder.TabIndex = 4;
            this.btnCreateRepairOrder.Text = "Create Repair Order";
            this.btnCreateRepairOrder.UseStandardStyle = false;
            this.btnCreateRepairOrder.UseVisualStyleBackColor = false;
            this.btnCreateRepairOrder.Click += new System.EventHandler(this.btnCreateRepairOrder_Click);
            // 
            // btnMixNow
            // 
            this.btnMixNow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMixNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnMixNow.DoubleHeight = true;
            this.btnMixNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMixNow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnMixNow.ForeColor = System.Drawing.Color.Black;
            this.btnMixNow.Location = new System.Drawing.Point(78, 8);
            this.btnMixNow.Name = "btnMixNow";
            this.btnMixNow.Size = new System.Drawing.Size(150, 50);
            this.btnMixNow.TabIndex = 0;
            this.btnMixNow.Text = "Mix Now";
            this.btnMixNow.UseStandardStyle = false;
            this.btnMixNow.UseVisualStyleBackColor = false;
            this.btnMixNow.Click += new System.EventHandler(this.btnMixNow_Click);
            // 
            // btnPrintLabel
            // 
            this.btnPrintLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPrintLabel.DoubleHeight = true;
            this.btnPrintLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnPrintLabel.ForeColor = System.Drawing.Color.Black;
            this.btnPrintLabel.Location = new System.Drawing.Point(234, 64);
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Size = new System.Drawing.Size(150, 50);
            this.btnPrintLabel.TabIndex = 3;
            this.btnPrintLabel.Text = "Print Label";
            this.btnPrintLabel.UseStandardStyle = false;
            this.btnPrintLabel.UseVisualStyleBackColor = false;
            this.btnPrintLabel.Click += new System.EventHandler(this.btnPrintLabel_Click);
            // 
            // btnMixSheet
            // 
            this.btnMixSheet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMixSheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnMixSheet.DoubleHeight = true;
            this.btnMixSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMixSheet.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnMixSheet.ForeColor = System.Drawing.Color.Black;
            this.btnMixSheet.Location = new System.Drawing.Point(234, 8);
            this.btnMixSheet.Name = "btnMixSheet";
            this.btnMixSheet.Size = new System.Drawing.Size(150, 50);
            this.btnMixSheet.TabIndex = 2;
            this.btnMixSheet.Text = "Print Mix Sheet";
            this.btnMixSheet.UseStandardStyle = false;
            this.btnMixSheet.UseVisualStyleBackColor = false;
            this.btnMixSheet.Click += new System.EventHandler(this.btnMixSheet_Click);
            // 
            // btnAddToJob
            // 
            this.btnAddToJob.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddToJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnAddToJob.DoubleHeight = true;
            this.btnAddToJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddToJob.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnAddToJob.ForeColor = System.Drawing.Color.Black;
            this.btnAddToJob.Location = new System.Drawing.Point(390, 64);
            this.btnAddToJob.Name = "btnAddToJob";
            this.btnAddToJob.Size = new System.Drawing.Size(150, 50);
            this.btnAddToJob.TabIndex = 5;
            this.btnAddToJob.Text = "Assign to Existing Repair Order";
            this.btnAddToJob.UseStandardStyle = false;
            this.btnAddToJob.UseVisualStyleBackColor = false;
            this.btnAddToJob.Click += new System.EventHandler(this.btnAddToJob_Click);
            // 
            // btnCreateCustom
            // 
            this.btnCreateCustom.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCreateCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCreateCustom.DoubleHeight = true;
            this.btnCreateCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateCustom.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCreateCustom.ForeColor = System.Drawing.Color.Black;
            this.btnCreateCustom.Location = new System.Drawing.Point(546, 8);
            this.btnCreateCustom.Name = "btnCreateCustom";
            this.btnCreateCustom.Size = new System.Drawing.Size(150, 50);
            this.btnCreateCustom.TabIndex = 6;
            this.btnCreateCustom.Text = "Save as Custom Color";
            this.btnCreateCustom.UseStandardStyle = false;
            this.btnCreateCustom.UseVisualStyleBackColor = false;
            this.btnCreateCustom.Click += new System.EventHandler(this.btnCreateCustom_Click);
            // 
            // btnChangeRTS
            // 
            this.btnChangeRTS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnChangeRTS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnChangeRTS.DoubleHeight = true;
            this.btnChangeRTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeRTS.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnChangeRTS.ForeColor = System.Drawing.Color.Black;
            this.btnChangeRTS.Location = new System.Drawing.Point(78, 64);
            this.btnChangeRTS.Name = "btnChangeRTS";
            this.btnChangeRTS.Size = new System.Drawing.Size(150, 50);
            this.btnChangeRTS.TabIndex = 1;
            this.btnChangeRTS.Text = "Change RTS";
            this.btnChangeRTS.UseStandardStyle = false;
            this.btnChangeRTS.UseVisualStyleBackColor = false;
            this.btnChangeRTS.Click += new System.EventHandler(this.btnChangeRTS_Click);
            // 
            // MixAmount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 662);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "MixAmount";
            this.Text = "Designs by SelreVex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToners)).EndInit();
            this.flpMixAmount.ResumeLayout(false);
            this.flpMixAmount.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.variantsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Label lblLeftInfo;
        private DRANEBEX.DataGridView dgvToners;
        private System.Windows.Forms.FlowLayoutPanel flpMixAmount;
        private DRANEBEX.LabelText ltMixAmount;
        private System.Windows.Forms.Panel pnlRight;
        private DRANEBEX.Button btnSprayable;
        private DRANEBEX.Button btnMixSheet;
        private DRANEBEX.Button btnPrintLabel;
        private DRANEBEX.Button btnMixNow;
        private DRANEBEX.Button btnCreateRepairOrder;
        private DRANEBEX.LabelButton ltPanelSelector;
        private DRANEBEX.Button btnAddToJob;
        private DRANEBEX.LabelCombo cmbUOM;
        private DRANEBEX.LabelCombo lcAssignedTo;
        private DRANEBEX.Button btnCreateCustom;
        private DRANEBEX.LabelText ltRepairOrderNumber;
        private DRANEBEX.Button btnChangeRTS;
        private DRANEBEX.TextBox txtHiddenMixAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolume;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGrams;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCumulativeGrams;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoured;
        private System.Windows.Forms.TextBox txtColorSquare;
        private System.Windows.Forms.Label lblFormulaComments;
        private System.Windows.Forms.BindingSource variantsBindingSource;
    }
}

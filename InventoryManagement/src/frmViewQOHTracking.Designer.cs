namespace InventoryManagement
{
    partial class frmViewQOHTracking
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tpQOHTracking = new System.Windows.Forms.TabPage();
            this.dgQOHTracking = new System.Windows.Forms.DataGridView();
            this.colBegQOH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQOHChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndQOH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrackNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrackingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiProduct_PartNumber = new DRANEBEX.LabelText();
            this.uiTrackDateFrom = new DRANEBEX.LabelDate();
            this.uiProduct_Description = new TELDENO.ucLbl();
            this.tc = new System.Windows.Forms.TabControl();
            this.panel1.SuspendLayout();
            this.tpQOHTracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgQOHTracking)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tc.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tc);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Size = new System.Drawing.Size(761, 458);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(200, 543);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(450, 543);
            this.TheHomeButton.Visible = false;
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(325, 543);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 448);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(761, 10);
            this.panel2.TabIndex = 1;
            // 
            // tpQOHTracking
            // 
            this.tpQOHTracking.BackColor = System.Drawing.SystemColors.Control;
            this.tpQOHTracking.Controls.Add(this.dgQOHTracking);
            this.tpQOHTracking.Controls.Add(this.flowLayoutPanel1);
            this.tpQOHTracking.Location = new System.Drawing.Point(4, 26);
            this.tpQOHTracking.Name = "tpQOHTracking";
            this.tpQOHTracking.Padding = new System.Windows.Forms.Padding(3);
            this.tpQOHTracking.Size = new System.Drawing.Size(753, 418);
            this.tpQOHTracking.TabIndex = 0;
            this.tpQOHTracking.Text = "QOH Tracking";
            // 
            // dgQOHTracking
            // 
            this.dgQOHTracking.AllowUserToAddRows = false;
            this.dgQOHTracking.AllowUserToDeleteRows = false;
            this.dgQOHTracking.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgQOHTracking.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBegQOH,
            this.colQOHChange,
            this.colEndQOH,
            this.colUOM,
            this.colTrackNumber,
            this.colTrackingDate,
            this.colChangeBy});
            this.dgQOHTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgQOHTracking.Location = new System.Drawing.Point(3, 116);
            this.dgQOHTracking.Name = "dgQOHTracking";
            this.dgQOHTracking.ReadOnly = true;
            this.dgQOHTracking.RowHeadersVisible = false;
            this.dgQOHTracking.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgQOHTracking.Size = new System.Drawing.Size(747, 299);
            this.dgQOHTracking.TabIndex = 2;
            this.dgQOHTracking.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgQOHTracking_CellFormatting);
            // 
            // colBegQOH
            // 
            this.colBegQOH.DataPropertyName = "fBeginQOH";
            this.colBegQOH.HeaderText = "Beg";
            this.colBegQOH.Name = "colBegQOH";
            this.colBegQOH.ReadOnly = true;
            this.colBegQOH.Width = 75;
            // 
            // colQOHChange
            // 
            this.colQOHChange.DataPropertyName = "fChange";
            this.colQOHChange.HeaderText = "Change";
            this.colQOHChange.Name = "colQOHChange";
            this.colQOHChange.ReadOnly = true;
            this.colQOHChange.Width = 75;
            // 
            // colEndQOH
            // 
            this.colEndQOH.DataPropertyName = "fEndQOH";
            this.colEndQOH.HeaderText = "End";
            this.colEndQOH.Name = "colEndQOH";
            this.colEndQOH.ReadOnly = true;
            this.colEndQOH.Width = 75;
            // 
            // colUOM
            // 
            this.colUOM.DataPropertyName = "fPurchaseUnitOfMeasure";
            this.colUOM.HeaderText = "UOM";
            this.colUOM.Name = "colUOM";
            this.colUOM.ReadOnly = true;
            // 
            // colTrackNumber
            // 
            this.colTrackNumber.DataPropertyName = "fTransactionNumber";
            this.colTrackNumber.HeaderText = "Number";
            this.colTrackNumber.Name = "colTrackNumber";
            this.colTrackNumber.ReadOnly = true;
            // 
            // colTrackingDate
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.colTrackingDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.colTrackingDate.HeaderText = "Date";
            this.colTrackingDate.Name = "colTrackingDate";
            this.colTrackingDate.ReadOnly = true;
            this.colTrackingDate.Width = 150;
            // 
            // colChangeBy
            // 
            this.colChangeBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChangeBy.HeaderText = "Employee";
            this.colChangeBy.Name = "colChangeBy";
            this.colChangeBy.ReadOnly = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.uiProduct_PartNumber);
            this.flowLayoutPanel1.Controls.Add(this.uiTrackDateFrom);
            this.flowLayoutPanel1.Controls.Add(this.uiProduct_Description);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(747, 113);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // uiProduct_PartNumber
            // 
            this.uiProduct_PartNumber.AllCaps = true;
            this.uiProduct_PartNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uiProduct_PartNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.uiProduct_PartNumber.Caption = "Part Number";
            this.uiProduct_PartNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiProduct_PartNumber.IsReadOnly = false;
            this.uiProduct_PartNumber.Location = new System.Drawing.Point(0, 0);
            this.uiProduct_PartNumber.Margin = new System.Windows.Forms.Padding(0);
            this.uiProduct_PartNumber.MaxLength = 32767;
            this.uiProduct_PartNumber.MustBeNumeric = false;
            this.uiProduct_PartNumber.Name = "uiProduct_PartNumber";
            this.uiProduct_PartNumber.Padding = new System.Windows.Forms.Padding(2);
            this.uiProduct_PartNumber.PasswordCharacter = '\0';
            this.uiProduct_PartNumber.ReadOnly = true;
            this.uiProduct_PartNumber.Required = true;
            this.uiProduct_PartNumber.Size = new System.Drawing.Size(250, 50);
            this.uiProduct_PartNumber.TabIndex = 9;
            this.uiProduct_PartNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiProduct_PartNumber.TextValue = "";
            // 
            // uiTrackDateFrom
            // 
            this.uiTrackDateFrom.Caption = "Start Date";
            this.uiTrackDateFrom.DateValue = new System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.uiTrackDateFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiTrackDateFrom.Location = new System.Drawing.Point(250, 0);
            this.uiTrackDateFrom.Margin = new System.Windows.Forms.Padding(0);
            this.uiTrackDateFrom.Name = "uiTrackDateFrom";
            this.uiTrackDateFrom.Padding = new System.Windows.Forms.Padding(2);
            this.uiTrackDateFrom.Required = false;
            this.uiTrackDateFrom.Size = new System.Drawing.Size(189, 50);
            this.uiTrackDateFrom.TabIndex = 10;
            this.uiTrackDateFrom.TextValue = "1/1/2021";
            this.uiTrackDateFrom.TextChanged += new System.EventHandler(this.uiTrackDateFrom_TextChanged);
            // 
            // uiProduct_Description
            // 
            this.uiProduct_Description.AllCaps = false;
            this.uiProduct_Description.BackColor = System.Drawing.SystemColors.Control;
            this.uiProduct_Description.Caption = "Description";
            this.uiProduct_Description.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiProduct_Description.DecimalPlaces = 2;
            this.uiProduct_Description.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.flowLayoutPanel1.SetFlowBreak(this.uiProduct_Description, true);
            this.uiProduct_Description.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiProduct_Description.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiProduct_Description.IntegerValue = 0;
            this.uiProduct_Description.IsPhoneNumber = false;
            this.uiProduct_Description.IsReadOnly = true;
            this.uiProduct_Description.Location = new System.Drawing.Point(0, 50);
            this.uiProduct_Description.Margin = new System.Windows.Forms.Padding(0);
            this.uiProduct_Description.MustBeEmailAddress = false;
            this.uiProduct_Description.MustBeNumeric = false;
            this.uiProduct_Description.Name = "uiProduct_Description";
            this.uiProduct_Description.Padding = new System.Windows.Forms.Padding(2);
            this.uiProduct_Description.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiProduct_Description.Required = false;
            this.uiProduct_Description.Size = new System.Drawing.Size(500, 50);
            this.uiProduct_Description.TabIndex = 4;
            this.uiProduct_Description.TabStop = false;
            this.uiProduct_Description.TextValue = "";
            this.uiProduct_Description.UseSystemPasswordChar = false;
            // 
            // tc
            // 
            this.tc.Controls.Add(this.tpQOHTracking);
            this.tc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc.Location = new System.Drawing.Point(0, 0);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(761, 448);
            this.tc.TabIndex = 0;
            // 
            // frmViewQOHTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 578);
            this.Name = "frmViewQOHTracking";
            this.Text = "SelreVex - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            this.tpQOHTracking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgQOHTracking)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpQOHTracking;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private TELDENO.ucLbl uiProduct_Description;
        private DRANEBEX.LabelText uiProduct_PartNumber;
        private System.Windows.Forms.DataGridView dgQOHTracking;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBegQOH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQOHChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndQOH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrackNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrackingDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeBy;
        private DRANEBEX.LabelDate uiTrackDateFrom;
    }
}

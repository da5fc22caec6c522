namespace MixLogic.ColorSearch.Views
{
    partial class Variants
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblLeftInfo = new System.Windows.Forms.Label();
            this.dgvVariants = new DRANEBEX.DataGridView();
            this.ColorFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriceSuffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorTool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVariant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStageRevision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSolids = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelect = new DRANEBEX.Button();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lcSolids = new DRANEBEX.LabelCombo();
            this.SolidsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flpIngredients = new System.Windows.Forms.Panel();
            this.pnlIngredients = new System.Windows.Forms.Panel();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariants)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SolidsBindingSource)).BeginInit();
            this.flpIngredients.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnSelect);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 562);
            this.ButtonPanel.Size = new System.Drawing.Size(994, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnSelect, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvVariants);
            this.WorkPanel.Controls.Add(this.pnlInfo);
            this.WorkPanel.Controls.Add(this.flpIngredients);
            this.WorkPanel.Size = new System.Drawing.Size(994, 482);
            // 
            // ModelBindingSource3
            // 
            this.ModelBindingSource3.DataSource = typeof(MixLogic.ColorSearch.Models.UsageResults);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(567, 627);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(317, 627);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(442, 627);
            // 
            // lblLeftInfo
            // 
            this.lblLeftInfo.AutoSize = true;
            this.lblLeftInfo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource3, "HeaderInformation", true));
            this.lblLeftInfo.Location = new System.Drawing.Point(3, 2);
            this.lblLeftInfo.Name = "lblLeftInfo";
            this.lblLeftInfo.Size = new System.Drawing.Size(43, 17);
            this.lblLeftInfo.TabIndex = 0;
            this.lblLeftInfo.Text = "label1";
            // 
            // dgvVariants
            // 
            this.dgvVariants.AllowUserToAddRows = false;
            this.dgvVariants.AllowUserToDeleteRows = false;
            this.dgvVariants.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvVariants.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVariants.AutoGenerateColumns = false;
            this.dgvVariants.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvVariants.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvVariants.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVariants.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColorFamily,
            this.colPriceSuffix,
            this.colColorTool,
            this.colVariant,
            this.colLayer,
            this.colStageRevision,
            this.colSolids,
            this.colNotes});
            this.dgvVariants.CommitOnContentSingleClick = true;
            this.dgvVariants.CommitOnDoubleClick = true;
            this.dgvVariants.DataSource = this.ModelBindingSource1;
            this.dgvVariants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVariants.IsEditGrid = false;
            this.dgvVariants.Location = new System.Drawing.Point(0, 75);
            this.dgvVariants.Margin = new System.Windows.Forms.Padding(0);
            this.dgvVariants.MultiSelect = false;
            this.dgvVariants.Name = "dgvVariants";
            this.dgvVariants.RowHeadersVisible = false;
            this.dgvVariants.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVariants.SingleColumnStyle = false;
            this.dgvVariants.Size = new System.Drawing.Size(994, 147);
            this.dgvVariants.StandardTab = true;
            this.dgvVariants.TabIndex = 1;
            this.dgvVariants.SelectionChanged += new System.EventHandler(this.dgvVariants_SelectionChanged);
            // 
            // ColorFamily
            // 
            this.ColorFamily.HeaderText = "Color";
            this.ColorFamily.Name = "ColorFamily";
            this.ColorFamily.Visible = false;
            // 
            // colPriceSuffix
            // 
            this.colPriceSuffix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colPriceSuffix.DataPropertyName = "PriceInfo";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPriceSuffix.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPriceSuffix.HeaderText = "Price";
            this.colPriceSuffix.Name = "colPriceSuffix";
            this.colPriceSuffix.ReadOnly = true;
            this.colPriceSuffix.Width = 61;
            // 
            // colColorTool
            // 
            this.colColorTool.DataPropertyName = "NavigatorNumber";
            this.colColorTool.HeaderText = "Color Tool";
            this.colColorTool.Name = "colColorTool";
            this.colColorTool.ReadOnly = true;
            // 
            // colVariant
            // 
            this.colVariant.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colVariant.DataPropertyName = "Variant";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colVariant.DefaultCellStyle = dataGridViewCellStyle3;
            this.colVariant.HeaderText = "Variant";
            this.colVariant.Name = "colVariant";
            this.colVariant.ReadOnly = true;
            this.colVariant.Width = 73;
            // 
            // colLayer
            // 
            this.colLayer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colLayer.DataPropertyName = "LayerNumber";
            this.colLayer.HeaderText = "Layer";
            this.colLayer.Name = "colLayer";
            this.colLayer.ReadOnly = true;
            this.colLayer.Width = 64;
            // 
            // colStageRevision
            // 
            this.colStageRevision.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colStageRevision.DataPropertyName = "RevisionDate";
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.colStageRevision.DefaultCellStyle = dataGridViewCellStyle4;
            this.colStageRevision.HeaderText = "Revision";
            this.colStageRevision.Name = "colStageRevision";
            this.colStageRevision.ReadOnly = true;
            this.colStageRevision.Width = 81;
            // 
            // colSolids
            // 
            this.colSolids.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSolids.DataPropertyName = "TrxSolids";
            this.colSolids.HeaderText = "Solids";
            this.colSolids.Name = "colSolids";
            this.colSolids.ReadOnly = true;
            this.colSolids.Width = 68;
            // 
            // colNotes
            // 
            this.colNotes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNotes.DataPropertyName = "Notes";
            this.colNotes.HeaderText = "Notes";
            this.colNotes.Name = "colNotes";
            this.colNotes.ReadOnly = true;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSelect.DoubleHeight = false;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(454, 14);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(87, 30);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseStandardStyle = false;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.lcSolids);
            this.pnlInfo.Controls.Add(this.lblLeftInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(994, 75);
            this.pnlInfo.TabIndex = 3;
            // 
            // lcSolids
            // 
            this.lcSolids.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lcSolids.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.lcSolids.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.lcSolids.Caption = "Solids";
            this.lcSolids.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.SolidsBindingSource, "Solids", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lcSolids.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcSolids.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcSolids.IsReadOnly = false;
            this.lcSolids.Location = new System.Drawing.Point(802, 12);
            this.lcSolids.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lcSolids.MustBeNumeric = false;
            this.lcSolids.Name = "lcSolids";
            this.lcSolids.Padding = new System.Windows.Forms.Padding(2);
            this.lcSolids.Required = false;
            this.lcSolids.Size = new System.Drawing.Size(189, 50);
            this.lcSolids.TabIndex = 1;
            this.lcSolids.TextValue = "";
            // 
            // SolidsBindingSource
            // 
            this.SolidsBindingSource.DataSource = typeof(MixLogic.ColorSearch.Models.Variants_SolidsSelect);
            this.SolidsBindingSource.CurrentItemChanged += new System.EventHandler(this.SolidsBindingSource_CurrentItemChanged);
            // 
            // flpIngredients
            // 
            this.flpIngredients.AutoScroll = true;
            this.flpIngredients.BackColor = System.Drawing.SystemColors.Control;
            this.flpIngredients.Controls.Add(this.pnlIngredients);
            this.flpIngredients.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpIngredients.Location = new System.Drawing.Point(0, 222);
            this.flpIngredients.Name = "flpIngredients";
            this.flpIngredients.Size = new System.Drawing.Size(994, 260);
            this.flpIngredients.TabIndex = 4;
            // 
            // pnlIngredients
            // 
            this.pnlIngredients.Location = new System.Drawing.Point(216, 83);
            this.pnlIngredients.Name = "pnlIngredients";
            this.pnlIngredients.Size = new System.Drawing.Size(200, 100);
            this.pnlIngredients.TabIndex = 0;
            // 
            // Variants
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 662);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "Variants";
            this.Text = "Designs by SelreVex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Variants_Load);
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariants)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SolidsBindingSource)).EndInit();
            this.flpIngredients.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DRANEBEX.DataGridView dgvVariants;
        private System.Windows.Forms.Label lblLeftInfo;
        private DRANEBEX.Button btnSelect;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel flpIngredients;
        private DRANEBEX.LabelCombo lcSolids;
        public System.Windows.Forms.BindingSource SolidsBindingSource;
        private System.Windows.Forms.Panel pnlIngredients;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColorFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriceSuffix;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorTool;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVariant;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStageRevision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSolids;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNotes;
    }
}

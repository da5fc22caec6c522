namespace MixLogic.ImportedFormulas.Views
{
    partial class SelectImportedFormula
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvFormulas = new DRANEBEX.DataGridView();
            this.colQuality = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMake = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUndercoat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSolidType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PathFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new DRANEBEX.Button();
            this.btnExport = new DRANEBEX.Button();
            this.btnImport = new DRANEBEX.Button();
            this.dtStart = new DRANEBEX.LabelDate();
            this.dtEnd = new DRANEBEX.LabelDate();
            this.btnFilter = new DRANEBEX.Button();
            this.btnClear = new DRANEBEX.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormulas)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnImport);
            this.ButtonPanel.Controls.Add(this.btnExport);
            this.ButtonPanel.Controls.Add(this.btnDelete);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 606);
            this.ButtonPanel.Size = new System.Drawing.Size(1003, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnDelete, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnExport, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnImport, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.panel1);
            this.WorkPanel.Controls.Add(this.dgvFormulas);
            this.WorkPanel.Size = new System.Drawing.Size(1003, 526);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(571, 671);
            this.TheHomeButton.TabIndex = 2;
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(321, 671);
            this.TheBackButton.TabIndex = 0;
            this.TheBackButton.Click += new System.EventHandler(this.TheBackButton_Click);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(446, 671);
            this.TheSaveOrSelectButton.TabIndex = 1;
            this.TheSaveOrSelectButton.Text = "Select";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // dgvFormulas
            // 
            this.dgvFormulas.AllowUserToAddRows = false;
            this.dgvFormulas.AllowUserToDeleteRows = false;
            this.dgvFormulas.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgvFormulas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFormulas.AutoGenerateColumns = false;
            this.dgvFormulas.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvFormulas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFormulas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFormulas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colQuality,
            this.colColorCode,
            this.colMake,
            this.colDescription,
            this.colUndercoat,
            this.colSolidType,
            this.colImportDate,
            this.PathFileName});
            this.dgvFormulas.CommitOnContentSingleClick = false;
            this.dgvFormulas.CommitOnDoubleClick = true;
            this.dgvFormulas.DataSource = this.ModelBindingSource1;
            this.dgvFormulas.IsEditGrid = false;
            this.dgvFormulas.Location = new System.Drawing.Point(3, 74);
            this.dgvFormulas.MultiSelect = false;
            this.dgvFormulas.Name = "dgvFormulas";
            this.dgvFormulas.ReadOnly = true;
            this.dgvFormulas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFormulas.SingleColumnStyle = false;
            this.dgvFormulas.Size = new System.Drawing.Size(997, 452);
            this.dgvFormulas.StandardTab = true;
            this.dgvFormulas.TabIndex = 0;
            this.dgvFormulas.SelectionChanged += new System.EventHandler(this.dgvFormulas_SelectionChanged);
            // 
            // colQuality
            // 
            this.colQuality.DataPropertyName = "QualityDescription";
            this.colQuality.HeaderText = "Quality";
            this.colQuality.Name = "colQuality";
            this.colQuality.ReadOnly = true;
            this.colQuality.Width = 150;
            // 
            // colColorCode
            // 
            this.colColorCode.DataPropertyName = "ColorCode";
            this.colColorCode.HeaderText = "Color Code";
            this.colColorCode.Name = "colColorCode";
            this.colColorCode.ReadOnly = true;
            this.colColorCode.Width = 130;
            // 
            // colMake
            // 
            this.colMake.DataPropertyName = "Make";
            this.colMake.HeaderText = "Make";
            this.colMake.Name = "colMake";
            this.colMake.ReadOnly = true;
            this.colMake.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Color Name";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Width = 200;
            // 
            // colUndercoat
            // 
            this.colUndercoat.DataPropertyName = "UndercoatCode";
            this.colUndercoat.HeaderText = "Undercoat Code";
            this.colUndercoat.Name = "colUndercoat";
            this.colUndercoat.ReadOnly = true;
            this.colUndercoat.Width = 150;
            // 
            // colSolidType
            // 
            this.colSolidType.DataPropertyName = "SolidType";
            this.colSolidType.HeaderText = "Solids";
            this.colSolidType.Name = "colSolidType";
            this.colSolidType.ReadOnly = true;
            // 
            // colImportDate
            // 
            this.colImportDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colImportDate.DataPropertyName = "ImportDate";
            this.colImportDate.HeaderText = "Date Imported";
            this.colImportDate.Name = "colImportDate";
            this.colImportDate.ReadOnly = true;
            // 
            // PathFileName
            // 
            this.PathFileName.DataPropertyName = "PathFileName";
            this.PathFileName.HeaderText = "PathFileName";
            this.PathFileName.Name = "PathFileName";
            this.PathFileName.ReadOnly = true;
            this.PathFileName.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnDelete.DoubleHeight = false;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(372, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 30);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseStandardStyle = false;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnExport.DoubleHeight = false;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Location = new System.Drawing.Point(465, 15);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(87, 30);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export";
            this.btnExport.UseStandardStyle = false;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnImport.DoubleHeight = false;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnImport.ForeColor = System.Drawing.Color.Black;
            this.btnImport.Location = new System.Drawing.Point(558, 15);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(87, 30);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "Import";
            this.btnImport.UseStandardStyle = false;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dtStart
            // 
            this.dtStart.Caption = "Start Date";
            this.dtStart.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
            this.dtStart.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtStart.Location = new System.Drawing.Point(3, 4);
            this.dtStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtStart.Name = "dtStart";
            this.dtStart.Padding = new System.Windows.Forms.Padding(2);
            this.dtStart.Required = false;
            this.dtStart.Size = new System.Drawing.Size(205, 50);
            this.dtStart.TabIndex = 0;
            this.dtStart.TextValue = "5/7/2014";
            // 
            // dtEnd
            // 
            this.dtEnd.Caption = "End Date";
            this.dtEnd.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
            this.dtEnd.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtEnd.Location = new System.Drawing.Point(228, 4);
            this.dtEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Padding = new System.Windows.Forms.Padding(2);
            this.dtEnd.Required = false;
            this.dtEnd.Size = new System.Drawing.Size(205, 50);
            this.dtEnd.TabIndex = 1;
            this.dtEnd.TextValue = "5/7/2014";
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnFilter.DoubleHeight = false;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnFilter.ForeColor = System.Drawing.Color.Black;
            this.btnFilter.Location = new System.Drawing.Point(439, 20);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(87, 30);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Text = "Filter";
            this.btnFilter.UseStandardStyle = true;
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClear.DoubleHeight = false;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(532, 20);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 30);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.UseStandardStyle = true;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtStart);
            this.panel1.Controls.Add(this.dtEnd);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnFilter);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1066, 65);
            this.panel1.TabIndex = 8;
            // 
            // SelectImportedFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 706);
            this.Name = "SelectImportedFormula";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.ShowSelect;
            this.Text = "Designs by SelreVex";
            this.Load += new System.EventHandler(this.SelectImportedFormula_Load);
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormulas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

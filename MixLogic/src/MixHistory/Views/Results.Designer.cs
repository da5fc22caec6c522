namespace MixLogic.MixHistory.Views
{
    partial class Results
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DRANEBEX.DataGridView dgvResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMixNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepairOrderNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMixStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaintSystem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMixType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMixedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMixdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMixAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormula;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMixDescription;
        private DRANEBEX.Button btnCopyMix;
        private DRANEBEX.Button btnSaveAsCustom;
        private DRANEBEX.Button btnMakeRTS;
        private DRANEBEX.Button btnPrintMixSheet;
        private DRANEBEX.Button btnPrintLabel;
        private DRANEBEX.Button btnMixNow;
        private DRANEBEX.Button btnAssignToRepairOrder;
        private DRANEBEX.Button btnViewDetails;
        private DRANEBEX.Button btnOpenRepairOrder;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvResults = new DRANEBEX.DataGridView();
            this.colMixNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepairOrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaintSystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormula = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMixDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSaveAsCustom = new DRANEBEX.Button();
            this.btnMakeRTS = new DRANEBEX.Button();
            this.btnPrintMixSheet = new DRANEBEX.Button();
            this.btnPrintLabel = new DRANEBEX.Button();
            this.btnMixNow = new DRANEBEX.Button();
            this.btnCopyMix = new DRANEBEX.Button();
            this.btnAssignToRepairOrder = new DRANEBEX.Button();
            this.btnViewDetails = new DRANEBEX.Button();
            this.btnOpenRepairOrder = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnOpenRepairOrder);
            this.ButtonPanel.Controls.Add(this.btnViewDetails);
            this.ButtonPanel.Controls.Add(this.btnAssignToRepairOrder);
            this.ButtonPanel.Controls.Add(this.btnCopyMix);
            this.ButtonPanel.Controls.Add(this.btnSaveAsCustom);
            this.ButtonPanel.Controls.Add(this.btnMakeRTS);
            this.ButtonPanel.Controls.Add(this.btnPrintMixSheet);
            this.ButtonPanel.Controls.Add(this.btnPrintLabel);
            this.ButtonPanel.Controls.Add(this.btnMixNow);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 493);
            this.ButtonPanel.Size = new System.Drawing.Size(902, 134);
            this.ButtonPanel.Controls.SetChildIndex(this.btnMixNow, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnPrintLabel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnPrintMixSheet, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnMakeRTS, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnSaveAsCustom, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnCopyMix, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnAssignToRepairOrder, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnViewDetails, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnOpenRepairOrder, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvResults);
            this.WorkPanel.Size = new System.Drawing.Size(902, 413);
            // 
            // HomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(521, 632);
            // 
            // BackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(271, 632);
            // 
            // SaveButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(396, 632);
            // 
            // dgvResults
            // 
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = false;
            this.dgvResults.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvResults.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvResults.AutoGenerateColumns = false;
            this.dgvResults.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMixNumber,
            this.colRepairOrderNumber,
            this.colMixStatus,
            this.colPaintSystem,
            this.colMixType,
            this.colMixedBy,
            this.colMixdate,
            this.colMixAmount,
            this.colFormula,
            this.colMixDescription});
            this.dgvResults.CommitOnContentSingleClick = false;
            this.dgvResults.CommitOnDoubleClick = true;
            this.dgvResults.DataSource = this.ModelBindingSource1;
            this.dgvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResults.IsEditGrid = false;
            this.dgvResults.Location = new System.Drawing.Point(0, 0);
            this.dgvResults.MultiSelect = false;
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.ReadOnly = true;
            this.dgvResults.RowHeadersVisible = false;
            this.dgvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResults.SingleColumnStyle = false;
            this.dgvResults.Size = new System.Drawing.Size(902, 413);
            this.dgvResults.StandardTab = true;
            this.dgvResults.TabIndex = 0;
            // 
            // colMixNumber
            // 
            this.colMixNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMixNumber.DataPropertyName = "MixNumber";
            this.colMixNumber.HeaderText = "Mix #";
            this.colMixNumber.Name = "colMixNumber";
            this.colMixNumber.ReadOnly = true;
            this.colMixNumber.Width = 66;
            // 
            // colRepairOrderNumber
            // 
            this.colRepairOrderNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colRepairOrderNumber.DataPropertyName = "RepairOrderNumber";
            this.colRepairOrderNumber.HeaderText = "RO #";
            this.colRepairOrderNumber.Name = "colRepairOrderNumber";
            this.colRepairOrderNumber.ReadOnly = true;
            this.colRepairOrderNumber.Width = 51;
            // 
            // colMixStatus
            // 
            this.colMixStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMixStatus.DataPropertyName = "MixStatus";
            this.colMixStatus.HeaderText = "Status";
            this.colMixStatus.Name = "colMixStatus";
            this.colMixStatus.ReadOnly = true;
            this.colMixStatus.Width = 68;
            // 
            // colPaintSystem
            // 
            this.colPaintSystem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPaintSystem.DataPropertyName = "MixPaintSystem";
            this.colPaintSystem.HeaderText = "Paint System";
            this.colPaintSystem.Name = "colPaintSystem";
            this.colPaintSystem.ReadOnly = true;
            this.colPaintSystem.Width = 97;
            // 
            // colMixType
            // 
            this.colMixType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMixType.DataPropertyName = "MixType";
            this.colMixType.HeaderText = "Mix Type";
            this.colMixType.Name = "colMixType";
            this.colMixType.ReadOnly = true;
            this.colMixType.Width = 79;
            // 
            // colMixedBy
            // 
            this.colMixedBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMixedBy.DataPropertyName = "MixedBy";
            this.colMixedBy.HeaderText = "Mixed By";
            this.colMixedBy.Name = "colMixedBy";
            this.colMixedBy.ReadOnly = true;
            this.colMixedBy.Width = 79;
            // 
            // colMixdate
            // 
            this.colMixdate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMixdate.DataPropertyName = "MixDate";
            this.colMixdate.HeaderText = "Mix Date";
            this.colMixdate.Name = "colMixdate";
            this.colMixdate.ReadOnly = true;
            this.colMixdate.Width = 78;
            // 
            // colMixAmount
            // 
            this.colMixAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colMixAmount.DataPropertyName = "MixAmount";
            this.colMixAmount.HeaderText = "Mix Amount";
            this.colMixAmount.Name = "colMixAmount";
            this.colMixAmount.ReadOnly = true;
            this.colMixAmount.Width = 95;
            // 
            // colFormula
            // 
            this.colFormula.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colFormula.DataPropertyName = "FormulaInformation";
            this.colFormula.HeaderText = "Formula";
            this.colFormula.Name = "colFormula";
            this.colFormula.ReadOnly = true;
            this.colFormula.Width = 80;
            // 
            // colMixDescription
            // 
            this.colMixDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMixDescription.DataPropertyName = "MixDescription";
            this.colMixDescription.HeaderText = "Description";
            this.colMixDescription.Name = "colMixDescription";
            this.colMixDescription.ReadOnly = true;
            // 
            // btnSaveAsCustom
            // 
            this.btnSaveAsCustom.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveAsCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSaveAsCustom.DoubleHeight = false;
            this.btnSaveAsCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAsCustom.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSaveAsCustom.ForeColor = System.Drawing.Color.Black;
            this.btnSaveAsCustom.Location = new System.Drawing.Point(376, 71);
            this.btnSaveAsCustom.Name = "btnSaveAsCustom";
            this.btnSaveAsCustom.Size = new System.Drawing.Size(150, 50);
            this.btnSaveAsCustom.TabIndex = 5;
            this.btnSaveAsCustom.Text = "Save as Custom Color";
            this.btnSaveAsCustom.UseStandardStyle = false;
            this.btnSaveAsCustom.UseVisualStyleBackColor = false;
            this.btnSaveAsCustom.Click += new System.EventHandler(this.btnSaveAsCustom_Click);
            // 
            // btnMakeRTS
            // 
            this.btnMakeRTS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMakeRTS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnMakeRTS.DoubleHeight = false;
            this.btnMakeRTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMakeRTS.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnMakeRTS.ForeColor = System.Drawing.Color.Black;
            this.btnMakeRTS.Location = new System.Drawing.Point(220, 70);
            this.btnMakeRTS.Name = "btnMakeRTS";
            this.btnMakeRTS.Size = new System.Drawing.Size(150, 50);
            this.btnMakeRTS.TabIndex = 3;
            this.btnMakeRTS.Text = "Change RTS";
            this.btnMakeRTS.UseStandardStyle = false;
            this.btnMakeRTS.UseVisualStyleBackColor = false;
            this.btnMakeRTS.Click += new System.EventHandler(this.btnMakeRTS_Click);
            // 
            // btnPrintMixSheet
            // 
            this.btnPrintMixSheet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintMixSheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPrintMixSheet.DoubleHeight = false;
            this.btnPrintMixSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintMixSheet.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnPrintMixSheet.ForeColor = System.Drawing.Color.Black;
            this.btnPrintMixSheet.Location = new System.Drawing.Point(64, 14);
            this.btnPrintMixSheet.Name = "btnPrintMixSheet";
            this.btnPrintMixSheet.Size = new System.Drawing.Size(150, 50);
            this.btnPrintMixSheet.TabIndex = 0;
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
            this.btnPrintLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnPrintLabel.ForeColor = System.Drawing.Color.Black;
            this.btnPrintLabel.Location = new System.Drawing.Point(64, 70);
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Size = new System.Drawing.Size(150, 50);
            this.btnPrintLabel.TabIndex = 1;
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
            this.btnMixNow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnMixNow.ForeColor = System.Drawing.Color.Black;
            this.btnMixNow.Location = new System.Drawing.Point(220, 15);
            this.btnMixNow.Name = "btnMixNow";
            this.btnMixNow.Size = new System.Drawing.Size(150, 50);
            this.btnMixNow.TabIndex = 2;
            this.btnMixNow.Text = "Mix Now";
            this.btnMixNow.UseStandardStyle = false;
            this.btnMixNow.UseVisualStyleBackColor = false;
            this.btnMixNow.Click += new System.EventHandler(this.btnMixNow_Click);
            // 
            // btnCopyMix
            // 
            this.btnCopyMix.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCopyMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCopyMix.DoubleHeight = false;
            this.btnCopyMix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyMix.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCopyMix.ForeColor = System.Drawing.Color.Black;
            this.btnCopyMix.Location = new System.Drawing.Point(376, 15);
            this.btnCopyMix.Name = "btnCopyMix";
            this.btnCopyMix.Size = new System.Drawing.Size(150, 50);
            this.btnCopyMix.TabIndex = 4;
            this.btnCopyMix.Text = "Mix More";
            this.btnCopyMix.UseStandardStyle = false;
            this.btnCopyMix.UseVisualStyleBackColor = false;
            this.btnCopyMix.Click += new System.EventHandler(this.btnCopyMix_Click);
            // 
            // btnAssignToRepairOrder
            // 
            this.btnAssignToRepairOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAssignToRepairOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnAssignToRepairOrder.DoubleHeight = false;
            this.btnAssignToRepairOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAssignToRepairOrder.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnAssignToRepairOrder.ForeColor = System.Drawing.Color.Black;
            this.btnAssignToRepairOrder.Location = new System.Drawing.Point(532, 71);
            this.btnAssignToRepairOrder.Name = "btnAssignToRepairOrder";
            this.btnAssignToRepairOrder.Size = new System.Drawing.Size(150, 50);
            this.btnAssignToRepairOrder.TabIndex = 7;
            this.btnAssignToRepairOrder.Text = "Assign to a Different Repair Order";
            this.btnAssignToRepairOrder.UseStandardStyle = false;
            this.btnAssignToRepairOrder.UseVisualStyleBackColor = false;
            this.btnAssignToRepairOrder.Click += new System.EventHandler(this.btnAssignToRepairOrder_Click);
            // 
            // btnViewDetails
            // 
            this.btnViewDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnViewDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnViewDetails.DoubleHeight = false;
            this.btnViewDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewDetails.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnViewDetails.ForeColor = System.Drawing.Color.Black;
            this.btnViewDetails.Location = new System.Drawing.Point(688, 15);
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.Size = new System.Drawing.Size(150, 50);
            this.btnViewDetails.TabIndex = 8;
            this.btnViewDetails.Text = "View Mix Details";
            this.btnViewDetails.UseStandardStyle = false;
            this.btnViewDetails.UseVisualStyleBackColor = false;
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            // 
            // btnOpenRepairOrder
            // 
            this.btnOpenRepairOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpenRepairOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnOpenRepairOrder.DoubleHeight = false;
            this.btnOpenRepairOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenRepairOrder.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnOpenRepairOrder.ForeColor = System.Drawing.Color.Black;
            this.btnOpenRepairOrder.Location = new System.Drawing.Point(532, 15);
            this.btnOpenRepairOrder.Name = "btnOpenRepairOrder";
            this.btnOpenRepairOrder.Size = new System.Drawing.Size(150, 50);
            this.btnOpenRepairOrder.TabIndex = 6;
            this.btnOpenRepairOrder.Text = "Open Repair Order";
            this.btnOpenRepairOrder.UseStandardStyle = false;
            this.btnOpenRepairOrder.UseVisualStyleBackColor = false;
            this.btnOpenRepairOrder.Click += new System.EventHandler(this.btnOpenRepairOrder_Click);
            // 
            // Results
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 667);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "Results";
            this.Text = "Designs by SelreVex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

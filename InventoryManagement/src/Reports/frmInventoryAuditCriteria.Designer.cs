namespace InventoryManagement.Reports
{
    partial class frmInventoryAuditCriteria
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
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.gbPrinting = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbPrintPreview = new System.Windows.Forms.RadioButton();
            this.rbSend = new System.Windows.Forms.RadioButton();
            this.gbJobStatus = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbVariancesOnly = new System.Windows.Forms.RadioButton();
            this.rbSkippedItems = new System.Windows.Forms.RadioButton();
            this.rbAllAuditItems = new System.Windows.Forms.RadioButton();
            this.cbHideVarianceInfo = new System.Windows.Forms.CheckBox();
            this.cbHideHeaderRow = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbPrinting.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.gbJobStatus.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbPrinting);
            this.panel1.Controls.Add(this.gbJobStatus);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Size = new System.Drawing.Size(494, 322);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(67, 407);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(317, 407);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(192, 407);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSubmit);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 275);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(494, 47);
            this.pnlButtons.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(250, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.ForeColor = System.Drawing.Color.Black;
            this.btnSubmit.Location = new System.Drawing.Point(169, 8);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 28);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // gbPrinting
            // 
            this.gbPrinting.Controls.Add(this.flowLayoutPanel3);
            this.gbPrinting.Enabled = false;
            this.gbPrinting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbPrinting.ForeColor = System.Drawing.Color.Black;
            this.gbPrinting.Location = new System.Drawing.Point(132, 185);
            this.gbPrinting.Name = "gbPrinting";
            this.gbPrinting.Size = new System.Drawing.Size(246, 84);
            this.gbPrinting.TabIndex = 0;
            this.gbPrinting.TabStop = false;
            this.gbPrinting.Text = "Printing";
            this.gbPrinting.Visible = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.rbPrintPreview);
            this.flowLayoutPanel3.Controls.Add(this.rbSend);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(240, 60);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // rbPrintPreview
            // 
            this.rbPrintPreview.AutoSize = true;
            this.rbPrintPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel3.SetFlowBreak(this.rbPrintPreview, true);
            this.rbPrintPreview.ForeColor = System.Drawing.Color.Black;
            this.rbPrintPreview.Location = new System.Drawing.Point(3, 3);
            this.rbPrintPreview.Name = "rbPrintPreview";
            this.rbPrintPreview.Size = new System.Drawing.Size(99, 21);
            this.rbPrintPreview.TabIndex = 0;
            this.rbPrintPreview.TabStop = true;
            this.rbPrintPreview.Text = "Print Preview";
            this.rbPrintPreview.UseVisualStyleBackColor = true;
            // 
            // rbSend
            // 
            this.rbSend.AutoSize = true;
            this.rbSend.Enabled = false;
            this.rbSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSend.ForeColor = System.Drawing.Color.Black;
            this.rbSend.Location = new System.Drawing.Point(3, 30);
            this.rbSend.Name = "rbSend";
            this.rbSend.Size = new System.Drawing.Size(54, 21);
            this.rbSend.TabIndex = 1;
            this.rbSend.TabStop = true;
            this.rbSend.Text = "Send";
            this.rbSend.UseVisualStyleBackColor = true;
            // 
            // gbJobStatus
            // 
            this.gbJobStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJobStatus.Controls.Add(this.flowLayoutPanel4);
            this.gbJobStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbJobStatus.ForeColor = System.Drawing.Color.Black;
            this.gbJobStatus.Location = new System.Drawing.Point(176, 3);
            this.gbJobStatus.Name = "gbJobStatus";
            this.gbJobStatus.Size = new System.Drawing.Size(149, 176);
            this.gbJobStatus.TabIndex = 1;
            this.gbJobStatus.TabStop = false;
            this.gbJobStatus.Text = "View Options";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.rbVariancesOnly);
            this.flowLayoutPanel4.Controls.Add(this.rbSkippedItems);
            this.flowLayoutPanel4.Controls.Add(this.rbAllAuditItems);
            this.flowLayoutPanel4.Controls.Add(this.cbHideVarianceInfo);
            this.flowLayoutPanel4.Controls.Add(this.cbHideHeaderRow);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(143, 152);
            this.flowLayoutPanel4.TabIndex = 0;
            // 
            // rbVariancesOnly
            // 
            this.rbVariancesOnly.AutoSize = true;
            this.rbVariancesOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbVariancesOnly.ForeColor = System.Drawing.Color.Black;
            this.rbVariancesOnly.Location = new System.Drawing.Point(3, 3);
            this.rbVariancesOnly.Name = "rbVariancesOnly";
            this.rbVariancesOnly.Size = new System.Drawing.Size(110, 21);
            this.rbVariancesOnly.TabIndex = 2;
            this.rbVariancesOnly.TabStop = true;
            this.rbVariancesOnly.Text = "Variances Only";
            this.rbVariancesOnly.UseVisualStyleBackColor = true;
            // 
            // rbSkippedItems
            // 
            this.rbSkippedItems.AutoSize = true;
            this.rbSkippedItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSkippedItems.ForeColor = System.Drawing.Color.Black;
            this.rbSkippedItems.Location = new System.Drawing.Point(3, 30);
            this.rbSkippedItems.Name = "rbSkippedItems";
            this.rbSkippedItems.Size = new System.Drawing.Size(107, 21);
            this.rbSkippedItems.TabIndex = 4;
            this.rbSkippedItems.TabStop = true;
            this.rbSkippedItems.Text = "Skipped Items";
            this.rbSkippedItems.UseVisualStyleBackColor = true;
            // 
            // rbAllAuditItems
            // 
            this.rbAllAuditItems.AutoSize = true;
            this.rbAllAuditItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbAllAuditItems.ForeColor = System.Drawing.Color.Black;
            this.rbAllAuditItems.Location = new System.Drawing.Point(3, 57);
            this.rbAllAuditItems.Name = "rbAllAuditItems";
            this.rbAllAuditItems.Size = new System.Drawing.Size(108, 21);
            this.rbAllAuditItems.TabIndex = 3;
            this.rbAllAuditItems.TabStop = true;
            this.rbAllAuditItems.Text = "All Audit Items";
            this.rbAllAuditItems.UseVisualStyleBackColor = true;
            // 
            // cbHideVarianceInfo
            // 
            this.cbHideVarianceInfo.AutoSize = true;
            this.cbHideVarianceInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHideVarianceInfo.ForeColor = System.Drawing.Color.Black;
            this.cbHideVarianceInfo.Location = new System.Drawing.Point(3, 84);
            this.cbHideVarianceInfo.Name = "cbHideVarianceInfo";
            this.cbHideVarianceInfo.Size = new System.Drawing.Size(130, 21);
            this.cbHideVarianceInfo.TabIndex = 12;
            this.cbHideVarianceInfo.Text = "Hide Variance Info";
            this.cbHideVarianceInfo.UseVisualStyleBackColor = true;
            this.cbHideVarianceInfo.CheckedChanged += new System.EventHandler(this.cbHideVarianceInfo_CheckedChanged);
            // 
            // cbHideHeaderRow
            // 
            this.cbHideHeaderRow.AutoSize = true;
            this.cbHideHeaderRow.Checked = true;
            this.cbHideHeaderRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHideHeaderRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHideHeaderRow.ForeColor = System.Drawing.Color.Black;
            this.cbHideHeaderRow.Location = new System.Drawing.Point(3, 111);
            this.cbHideHeaderRow.Name = "cbHideHeaderRow";
            this.cbHideHeaderRow.Size = new System.Drawing.Size(127, 21);
            this.cbHideHeaderRow.TabIndex = 11;
            this.cbHideHeaderRow.Text = "Hide Header Row";
            this.cbHideHeaderRow.UseVisualStyleBackColor = true;
            // 
            // frmInventoryAuditCriteria
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 442);
            this.Name = "frmInventoryAuditCriteria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbPrinting.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.gbJobStatus.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.GroupBox gbPrinting;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.RadioButton rbPrintPreview;
        private System.Windows.Forms.RadioButton rbSend;
        private System.Windows.Forms.GroupBox gbJobStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.RadioButton rbVariancesOnly;
        private System.Windows.Forms.RadioButton rbAllAuditItems;
        private System.Windows.Forms.RadioButton rbSkippedItems;
        private System.Windows.Forms.CheckBox cbHideHeaderRow;
        private System.Windows.Forms.CheckBox cbHideVarianceInfo;
    }
}

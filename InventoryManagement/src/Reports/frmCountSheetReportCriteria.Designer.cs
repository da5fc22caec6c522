namespace InventoryManagement.Reports
{
    partial class frmCountSheetReportCriteria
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.cbPositiveQOH = new System.Windows.Forms.CheckBox();
            this.cbNegativeQOH = new System.Windows.Forms.CheckBox();
            this.cb0QOH = new System.Windows.Forms.CheckBox();
            this.cbHideQOH = new System.Windows.Forms.CheckBox();
            this.cbClearFilters = new System.Windows.Forms.CheckBox();
            this.cbActiveOnly = new System.Windows.Forms.CheckBox();
            this.cbInactiveOnly = new System.Windows.Forms.CheckBox();
            this.cbHideHeaderRow = new System.Windows.Forms.CheckBox();
            this.cbUseAverageCost = new System.Windows.Forms.CheckBox();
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
            this.panel1.Controls.Add(this.cbUseAverageCost);
            this.panel1.Controls.Add(this.cbHideHeaderRow);
            this.panel1.Controls.Add(this.cbInactiveOnly);
            this.panel1.Controls.Add(this.cbActiveOnly);
            this.panel1.Controls.Add(this.cbClearFilters);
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
            this.gbPrinting.Location = new System.Drawing.Point(351, 24);
            this.gbPrinting.Name = "gbPrinting";
            this.gbPrinting.Size = new System.Drawing.Size(128, 75);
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
            this.flowLayoutPanel3.Size = new System.Drawing.Size(122, 51);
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
            this.gbJobStatus.Size = new System.Drawing.Size(149, 131);
            this.gbJobStatus.TabIndex = 1;
            this.gbJobStatus.TabStop = false;
            this.gbJobStatus.Text = "Quantity On Hand";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.cbPositiveQOH);
            this.flowLayoutPanel4.Controls.Add(this.cbNegativeQOH);
            this.flowLayoutPanel4.Controls.Add(this.cb0QOH);
            this.flowLayoutPanel4.Controls.Add(this.cbHideQOH);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(143, 107);
            this.flowLayoutPanel4.TabIndex = 0;
            // 
            // cbPositiveQOH
            // 
            this.cbPositiveQOH.AutoSize = true;
            this.cbPositiveQOH.Checked = true;
            this.cbPositiveQOH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPositiveQOH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel4.SetFlowBreak(this.cbPositiveQOH, true);
            this.cbPositiveQOH.ForeColor = System.Drawing.Color.Black;
            this.cbPositiveQOH.Location = new System.Drawing.Point(3, 3);
            this.cbPositiveQOH.Name = "cbPositiveQOH";
            this.cbPositiveQOH.Size = new System.Drawing.Size(68, 21);
            this.cbPositiveQOH.TabIndex = 0;
            this.cbPositiveQOH.Text = "Positive";
            this.cbPositiveQOH.UseVisualStyleBackColor = true;
            // 
            // cbNegativeQOH
            // 
            this.cbNegativeQOH.AutoSize = true;
            this.cbNegativeQOH.Checked = true;
            this.cbNegativeQOH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNegativeQOH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbNegativeQOH.ForeColor = System.Drawing.Color.Black;
            this.cbNegativeQOH.Location = new System.Drawing.Point(3, 30);
            this.cbNegativeQOH.Name = "cbNegativeQOH";
            this.cbNegativeQOH.Size = new System.Drawing.Size(76, 21);
            this.cbNegativeQOH.TabIndex = 1;
            this.cbNegativeQOH.Text = "Negative";
            this.cbNegativeQOH.UseVisualStyleBackColor = true;
            // 
            // cb0QOH
            // 
            this.cb0QOH.AutoSize = true;
            this.cb0QOH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb0QOH.ForeColor = System.Drawing.Color.Black;
            this.cb0QOH.Location = new System.Drawing.Point(3, 57);
            this.cb0QOH.Name = "cb0QOH";
            this.cb0QOH.Size = new System.Drawing.Size(93, 21);
            this.cb0QOH.TabIndex = 2;
            this.cb0QOH.Text = "0 Quantities";
            this.cb0QOH.UseVisualStyleBackColor = true;
            // 
            // cbHideQOH
            // 
            this.cbHideQOH.AutoSize = true;
            this.cbHideQOH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHideQOH.ForeColor = System.Drawing.Color.Black;
            this.cbHideQOH.Location = new System.Drawing.Point(3, 84);
            this.cbHideQOH.Name = "cbHideQOH";
            this.cbHideQOH.Size = new System.Drawing.Size(132, 21);
            this.cbHideQOH.TabIndex = 3;
            this.cbHideQOH.Text = "Hide QOH Column";
            this.cbHideQOH.UseVisualStyleBackColor = true;
            // 
            // cbClearFilters
            // 
            this.cbClearFilters.AutoSize = true;
            this.cbClearFilters.Checked = true;
            this.cbClearFilters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClearFilters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClearFilters.ForeColor = System.Drawing.Color.Black;
            this.cbClearFilters.Location = new System.Drawing.Point(182, 194);
            this.cbClearFilters.Name = "cbClearFilters";
            this.cbClearFilters.Size = new System.Drawing.Size(106, 21);
            this.cbClearFilters.TabIndex = 7;
            this.cbClearFilters.Text = "Show All Parts";
            this.cbClearFilters.UseVisualStyleBackColor = true;
            // 
            // cbActiveOnly
            // 
            this.cbActiveOnly.AutoSize = true;
            this.cbActiveOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbActiveOnly.ForeColor = System.Drawing.Color.Black;
            this.cbActiveOnly.Location = new System.Drawing.Point(182, 140);
            this.cbActiveOnly.Name = "cbActiveOnly";
            this.cbActiveOnly.Size = new System.Drawing.Size(121, 21);
            this.cbActiveOnly.TabIndex = 8;
            this.cbActiveOnly.Text = "Active Parts Only";
            this.cbActiveOnly.UseVisualStyleBackColor = true;
            this.cbActiveOnly.CheckedChanged += new System.EventHandler(this.cbActiveOnly_CheckedChanged);
            // 
            // cbInactiveOnly
            // 
            this.cbInactiveOnly.AutoSize = true;
            this.cbInactiveOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInactiveOnly.ForeColor = System.Drawing.Color.Black;
            this.cbInactiveOnly.Location = new System.Drawing.Point(182, 167);
            this.cbInactiveOnly.Name = "cbInactiveOnly";
            this.cbInactiveOnly.Size = new System.Drawing.Size(130, 21);
            this.cbInactiveOnly.TabIndex = 9;
            this.cbInactiveOnly.Text = "Inactive Parts Only";
            this.cbInactiveOnly.UseVisualStyleBackColor = true;
            this.cbInactiveOnly.CheckedChanged += new System.EventHandler(this.cbInactiveOnly_CheckedChanged);
            // 
            // cbHideHeaderRow
            // 
            this.cbHideHeaderRow.AutoSize = true;
            this.cbHideHeaderRow.Checked = true;
            this.cbHideHeaderRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHideHeaderRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHideHeaderRow.ForeColor = System.Drawing.Color.Black;
            this.cbHideHeaderRow.Location = new System.Drawing.Point(182, 248);
            this.cbHideHeaderRow.Name = "cbHideHeaderRow";
            this.cbHideHeaderRow.Size = new System.Drawing.Size(127, 21);
            this.cbHideHeaderRow.TabIndex = 10;
            this.cbHideHeaderRow.Text = "Hide Header Row";
            this.cbHideHeaderRow.UseVisualStyleBackColor = true;
            // 
            // cbUseAverageCost
            // 
            this.cbUseAverageCost.AutoSize = true;
            this.cbUseAverageCost.Checked = true;
            this.cbUseAverageCost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseAverageCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUseAverageCost.ForeColor = System.Drawing.Color.Black;
            this.cbUseAverageCost.Location = new System.Drawing.Point(182, 221);
            this.cbUseAverageCost.Name = "cbUseAverageCost";
            this.cbUseAverageCost.Size = new System.Drawing.Size(128, 21);
            this.cbUseAverageCost.TabIndex = 11;
            this.cbUseAverageCost.Text = "Use Average Cost";
            this.cbUseAverageCost.UseVisualStyleBackColor = true;
            // 
            // frmCountSheetReportCriteria
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 442);
            this.Name = "frmCountSheetReportCriteria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.gbPrinting.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.gbJobStatus.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.GroupBox gbPrinting;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.RadioButton rbPrintPreview;
        private System.Windows.Forms.RadioButton rbSend;
        private System.Windows.Forms.GroupBox gbJobStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.CheckBox cbPositiveQOH;
        private System.Windows.Forms.CheckBox cbNegativeQOH;
        private System.Windows.Forms.CheckBox cb0QOH;
        private System.Windows.Forms.CheckBox cbHideQOH;
        private System.Windows.Forms.CheckBox cbClearFilters;
        private System.Windows.Forms.CheckBox cbActiveOnly;
        private System.Windows.Forms.CheckBox cbInactiveOnly;
        private System.Windows.Forms.CheckBox cbHideHeaderRow;
        private System.Windows.Forms.CheckBox cbUseAverageCost;
    }
}

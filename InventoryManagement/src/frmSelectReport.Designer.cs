namespace InventoryManagement {
    partial class frmSelectReport {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.gbSelectReport = new System.Windows.Forms.GroupBox();
            this.lbReports = new System.Windows.Forms.ListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.gbReportDescription = new System.Windows.Forms.GroupBox();
            this.lblInformation = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbSelectReport.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbReportDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbReportDescription);
            this.panel1.Controls.Add(this.gbSelectReport);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Size = new System.Drawing.Size(789, 538);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(214, 623);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(464, 623);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(339, 623);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 478);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(789, 60);
            this.panel2.TabIndex = 0;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.ForeColor = System.Drawing.Color.Black;
            this.btnSubmit.Location = new System.Drawing.Point(357, 16);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 28);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // gbSelectReport
            // 
            this.gbSelectReport.Controls.Add(this.lbReports);
            this.gbSelectReport.Controls.Add(this.panel3);
            this.gbSelectReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbSelectReport.ForeColor = System.Drawing.Color.Black;
            this.gbSelectReport.Location = new System.Drawing.Point(3, 74);
            this.gbSelectReport.Name = "gbSelectReport";
            this.gbSelectReport.Size = new System.Drawing.Size(246, 395);
            this.gbSelectReport.TabIndex = 1;
            this.gbSelectReport.TabStop = false;
            this.gbSelectReport.Text = "Select Report";
            // 
            // lbReports
            // 
            this.lbReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReports.FormattingEnabled = true;
            this.lbReports.ItemHeight = 17;
            this.lbReports.Items.AddRange(new object[] {
            RPT_MATERIAL_USAGE,
            RPT_JOB_COST,
            RPT_INVENTORY,
            RPT_INVENTORY_COUNT_SHEET,
            RPT_INVENTORY_QOH_MODIFIED});
            this.lbReports.Location = new System.Drawing.Point(3, 71);
            this.lbReports.Name = "lbReports";
            this.lbReports.Size = new System.Drawing.Size(240, 321);
            this.lbReports.TabIndex = 1;
            this.lbReports.SelectedIndexChanged += new System.EventHandler(this.lbReports_SelectedIndexChanged);
            this.lbReports.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbReports_MouseDoubleClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 21);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 50);
            this.panel3.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(238, 48);
            this.label2.TabIndex = 0;
            this.label2.Text = "Report Title";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbReportDescription
            // 
            this.gbReportDescription.Controls.Add(this.lblInformation);
            this.gbReportDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbReportDescription.ForeColor = System.Drawing.Color.Black;
            this.gbReportDescription.Location = new System.Drawing.Point(255, 74);
            this.gbReportDescription.Name = "gbReportDescription";
            this.gbReportDescription.Size = new System.Drawing.Size(526, 395);
            this.gbReportDescription.TabIndex = 2;
            this.gbReportDescription.TabStop = false;
            this.gbReportDescription.Text = "Report Description";
            // 
            // lblInformation
            // 
            this.lblInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInformation.ForeColor = System.Drawing.Color.Black;
            this.lblInformation.Location = new System.Drawing.Point(3, 21);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(520, 371);
            this.lblInformation.TabIndex = 0;
            this.lblInformation.Text = "Information";
            // 
            // frmSelectReport
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 658);
            this.Name = "frmSelectReport";
            this.Text = "Contoso - Copyright © 2023";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbSelectReport.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gbReportDescription.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.GroupBox gbReportDescription;
        private System.Windows.Forms.GroupBox gbSelectReport;
        private System.Windows.Forms.ListBox lbReports;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblInformation;
    }
}

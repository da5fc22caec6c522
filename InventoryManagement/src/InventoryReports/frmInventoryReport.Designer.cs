namespace InventoryManagement.InventoryReports
{
	partial class frmInventoryReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryReport));
            this.rptVwr = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnEmail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rptVwr
            // 
            this.rptVwr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptVwr.Location = new System.Drawing.Point(0, 0);
            this.rptVwr.Name = "rptVwr";
            this.rptVwr.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Estimate;
            this.rptVwr.ServerReport.BearerToken = null;
            this.rptVwr.Size = new System.Drawing.Size(800, 450);
            this.rptVwr.TabIndex = 1;
            this.rptVwr.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            this.rptVwr.ReportExport += new Microsoft.Reporting.WinForms.ExportEventHandler(this.rptVwr_ReportExport);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new System.Drawing.Point(649, 1);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(75, 23);
            this.btnEmail.TabIndex = 2;
            this.btnEmail.Text = "Email";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // frmInventoryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.rptVwr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInventoryReport";
            this.Text = "Inventory Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

		#endregion

		private Microsoft.Reporting.WinForms.ReportViewer rptVwr;
        private System.Windows.Forms.Button btnEmail;
    }
}

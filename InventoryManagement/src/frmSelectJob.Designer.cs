
namespace InventoryManagement
{
    internal partial class frmSelectJob
    {
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.DataGridView dgvJobList;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnOpen;
        private TELDENO.ucDdl uiJobStatus;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJobNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVehicle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOwner;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalCost;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle totalCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.uiJobStatus = new TELDENO.ucDdl();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnInvoice = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.dgvJobList = new System.Windows.Forms.DataGridView();
            this.colJobId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJobNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVehicle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvJobList);
            this.panel1.Controls.Add(this.pnlBottom);
            this.panel1.Controls.Add(this.pnlTop);
            this.panel1.Size = new System.Drawing.Size(1004, 552);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(322, 637);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(572, 637);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(447, 637);
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.uiJobStatus);
            this.pnlTop.Controls.Add(this.lblEmployeeName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1004, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // uiJobStatus
            // 
            this.uiJobStatus.AllCaps = false;
            this.uiJobStatus.BackColor = System.Drawing.SystemColors.Control;
            this.uiJobStatus.Caption = "Job Status";
            this.uiJobStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiJobStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiJobStatus.ForeColor = System.Drawing.Color.Black;
            this.uiJobStatus.IsReadOnly = false;
            this.uiJobStatus.Location = new System.Drawing.Point(0, 6);
            this.uiJobStatus.Margin = new System.Windows.Forms.Padding(0);
            this.uiJobStatus.MustBeNumeric = false;
            this.uiJobStatus.Name = "uiJobStatus";
            this.uiJobStatus.Padding = new System.Windows.Forms.Padding(2);
            this.uiJobStatus.Required = true;
            this.uiJobStatus.SelectedIndex = -1;
            this.uiJobStatus.SelectedItem = "";
            this.uiJobStatus.Size = new System.Drawing.Size(189, 50);
            this.uiJobStatus.TabIndex = 0;
            this.uiJobStatus.TextValue = "";
            this.uiJobStatus.SelectedIndexChanged += new System.EventHandler(this.uiJobStatus_SelectedIndexChanged);
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmployeeName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeName.ForeColor = System.Drawing.Color.Black;
            this.lblEmployeeName.Location = new System.Drawing.Point(580, 19);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(419, 21);
            this.lblEmployeeName.TabIndex = 1;
            this.lblEmployeeName.Text = "Name";
            this.lblEmployeeName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnInvoice);
            this.pnlBottom.Controls.Add(this.btnNew);
            this.pnlBottom.Controls.Add(this.btnOpen);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 492);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1004, 60);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnInvoice
            // 
            this.btnInvoice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnInvoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnInvoice.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvoice.ForeColor = System.Drawing.Color.Black;
            this.btnInvoice.Location = new System.Drawing.Point(538, 16);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Size = new System.Drawing.Size(103, 28);
            this.btnInvoice.TabIndex = 2;
            this.btnInvoice.Text = "Print Invoice";
            this.btnInvoice.UseVisualStyleBackColor = false;
            this.btnInvoice.Click += new System.EventHandler(this.btnInvoice_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnNew.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.ForeColor = System.Drawing.Color.Black;
            this.btnNew.Location = new System.Drawing.Point(457, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 28);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.ForeColor = System.Drawing.Color.Black;
            this.btnOpen.Location = new System.Drawing.Point(376, 16);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 28);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Select";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // dgvJobList
            // 
            this.dgvJobList.AllowUserToAddRows = false;
            this.dgvJobList.AllowUserToDeleteRows = false;
            this.dgvJobList.AllowUserToResizeColumns = false;
            this.dgvJobList.AllowUserToResizeRows = false;
            this.dgvJobList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvJobList.ColumnHeadersHeight = 25;
            this.dgvJobList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colJobId,
            this.colJobNumber,
            this.colDate,
            this.colStatus,
            this.colVehicle,
            this.colOwner,
            this.colDescription,
            this.colTotalCost});
            this.dgvJobList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJobList.Location = new System.Drawing.Point(0, 60);
            this.dgvJobList.MultiSelect = false;
            this.dgvJobList.Name = "dgvJobList";
            this.dgvJobList.RowHeadersVisible = false;
            this.dgvJobList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvJobList.Size = new System.Drawing.Size(1004, 432);
            this.dgvJobList.TabIndex = 1;
            this.dgvJobList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvJobList_MouseDoubleClick);
            // 
            // colJobId
            // 
            this.colJobId.HeaderText = FormTitles.frmReportViewer;
            this.colJobId.Name = "colJobId";
            this.colJobId.Visible = false;
            // 
            // colJobNumber
            // 
            this.colJobNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colJobNumber.FillWeight = 121.8274F;
            this.colJobNumber.HeaderText = "Job / RO #";
            this.colJobNumber.Name = "colJobNumber";
            this.colJobNumber.ReadOnly = true;
            this.colJobNumber.Width = 75;
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dateCellStyle.Format = "d";
            this.colDate.DefaultCellStyle = dateCellStyle;
            this.colDate.FillWeight = 9.746193F;
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 75;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colStatus.FillWeight = 9.746193F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 75;
            // 
            // colVehicle
            // 
            this.colVehicle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colVehicle.FillWeight = 64.97462F;
            this.colVehicle.HeaderText = "Vehicle";
            this.colVehicle.Name = "colVehicle";
            this.colVehicle.Width = 200;
            // 
            // colOwner
            // 
            this.colOwner.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colOwner.FillWeight = 64.97462F;
            this.colOwner.HeaderText = "Owner";
            this.colOwner.Name = "colOwner";
            this.colOwner.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.FillWeight = 38.98477F;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colTotalCost
            // 
            this.colTotalCost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            totalCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            totalCellStyle.Format = "C2";
            this.colTotalCost.DefaultCellStyle = totalCellStyle;
            this.colTotalCost.FillWeight = 9.746193F;
            this.colTotalCost.HeaderText = "Total";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.ReadOnly = true;
            this.colTotalCost.Width = 75;
            // 
            // frmSelectJob
            // 
            this.AcceptButton = this.btnOpen;
            this.ClientSize = new System.Drawing.Size(1014, 672);
            this.MinimumSize = new System.Drawing.Size(1020, 700);
            this.Name = "frmSelectJob";
            this.Text = "Example Software - Copyright © 2023";
            this.panel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace MixLogic.Job.Views
{
    partial class EMSImport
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
            this.flpSearch = new System.Windows.Forms.FlowLayoutPanel();
            this.ltRONumber = new DRANEBEX.LabelText(); ;
            this.ltClaimNumber = new DRANEBEX.LabelText(); ;
            this.ltDate = new DRANEBEX.LabelDate();
            this.ltEstimateId = new DRANEBEX.LabelText(); ;
            this.ltLastName = new DRANEBEX.LabelText(); ;
            this.ltVehicle = new DRANEBEX.LabelText(); ;
            this.btnSearch = new DRANEBEX.LabelButton();
            this.dgvEMSResults = new DRANEBEX.DataGridView();
            this.colRepairOrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClaimNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstimateId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVehicleModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOpen = new DRANEBEX.Button();
            this.btnCancel = new DRANEBEX.Button();          
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.flpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEMSResults)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnCancel);
            this.ButtonPanel.Controls.Add(this.btnOpen);
            this.ButtonPanel.Location = new System.Drawing.Point(0, 602);
            this.ButtonPanel.Size = new System.Drawing.Size(1004, 60);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvEMSResults);
            this.WorkPanel.Controls.Add(this.flpSearch);
            this.WorkPanel.Size = new System.Drawing.Size(1004, 522);
            // 
            // flpSearch
            // 
            this.flpSearch.Controls.Add(this.ltRONumber);
            this.flpSearch.Controls.Add(this.ltClaimNumber);
            this.flpSearch.Controls.Add(this.ltDate);
            this.flpSearch.Controls.Add(this.ltEstimateId);
            this.flpSearch.Controls.Add(this.ltLastName);
            this.flpSearch.Controls.Add(this.ltVehicle);
            this.flpSearch.Controls.Add(this.btnSearch);
            this.flpSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSearch.Location = new System.Drawing.Point(0, 0);
            this.flpSearch.Name = "flpSearch";
            this.flpSearch.Size = new System.Drawing.Size(1004, 60);
            this.flpSearch.TabIndex = 0;
            // 
            // ltRONumber
            // 
            this.ltRONumber.AllCaps = false;
            this.ltRONumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltRONumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltRONumber.Caption = "Repair Order #";
            this.ltRONumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltRONumber.Location = new System.Drawing.Point(3, 4);
            this.ltRONumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltRONumber.Name = "ltRONumber";
            this.ltRONumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltRONumber.ReadOnly = false;
            this.ltRONumber.Required = false;
            this.ltRONumber.Size = new System.Drawing.Size(127, 50);
            this.ltRONumber.TabIndex = 0;
            this.ltRONumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltRONumber.TextValue = "";
            // 
            // ltClaimNumber
            // 
            this.ltClaimNumber.AllCaps = false;
            this.ltClaimNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltClaimNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltClaimNumber.Caption = "Claim #";
            this.ltClaimNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltClaimNumber.Location = new System.Drawing.Point(136, 4);
            this.ltClaimNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltClaimNumber.Name = "ltClaimNumber";
            this.ltClaimNumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltClaimNumber.ReadOnly = false;
            this.ltClaimNumber.Required = false;
            this.ltClaimNumber.Size = new System.Drawing.Size(127, 50);
            this.ltClaimNumber.TabIndex = 1;
            this.ltClaimNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltClaimNumber.TextValue = "";
            // 
            // ltDate
            // 
            this.ltDate.Caption = "Date";
            this.ltDate.DateValue = new DateTime(2014, 5, 7, 0, 0, 0, 0);
            this.ltDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltDate.Location = new System.Drawing.Point(269, 4);
            this.ltDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltDate.Name = "ltDate";
            this.ltDate.Padding = new System.Windows.Forms.Padding(2);
            this.ltDate.Required = false;
            this.ltDate.Size = new System.Drawing.Size(127, 50);
            this.ltDate.TabIndex = 2;
            this.ltDate.TextValue = "5/7/2014";
            // 
            // ltEstimateId
            // 
            this.ltEstimateId.AllCaps = false;
            this.ltEstimateId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltEstimateId.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltEstimateId.Caption = "Estimate Id";
            this.ltEstimateId.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltEstimateId.Location = new System.Drawing.Point(402, 4);
            this.ltEstimateId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltEstimateId.Name = "ltEstimateId";
            this.ltEstimateId.Padding = new System.Windows.Forms.Padding(2);
            this.ltEstimateId.ReadOnly = false;
            this.ltEstimateId.Required = false;
            this.ltEstimateId.Size = new System.Drawing.Size(127, 50);
            this.ltEstimateId.TabIndex = 3;
            this.ltEstimateId.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltEstimateId.TextValue = "";
            // 
            // ltLastName
            // 
            this.ltLastName.AllCaps = false;
            this.ltLastName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltLastName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltLastName.Caption = "Last Name";
            this.ltLastName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltLastName.Location = new System.Drawing.Point(535, 4);
            this.ltLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltLastName.Name = "ltLastName";
            this.ltLastName.Padding = new System.Windows.Forms.Padding(2);
            this.ltLastName.ReadOnly = false;
            this.ltLastName.Required = false;
            this.ltLastName.Size = new System.Drawing.Size(127, 50);
            this.ltLastName.TabIndex = 4;
            this.ltLastName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltLastName.TextValue = "";
            // 
            // ltVehicle
            // 
            this.ltVehicle.AllCaps = false;
            this.ltVehicle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ltVehicle.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ltVehicle.Caption = "Vehicle Model";
            this.ltVehicle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltVehicle.Location = new System.Drawing.Point(668, 4);
            this.ltVehicle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltVehicle.Name = "ltVehicle";
            this.ltVehicle.Padding = new System.Windows.Forms.Padding(2);
            this.ltVehicle.ReadOnly = false;
            this.ltVehicle.Required = false;
            this.ltVehicle.Size = new System.Drawing.Size(127, 50);
            this.ltVehicle.TabIndex = 5;
            this.ltVehicle.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltVehicle.TextValue = "";
            // 
            // btnSearch
            // 
            this.btnSearch.Caption = "";
            this.btnSearch.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(801, 4);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Required = false;
            this.btnSearch.Size = new System.Drawing.Size(83, 50);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.TextValue = "Search";
            // 
            // dgvEMSResults
            // 
            this.dgvEMSResults.AllowUserToAddRows = false;
            this.dgvEMSResults.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvEMSResults.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEMSResults.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvEMSResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEMSResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEMSResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRepairOrderNumber,
            this.colClaimNumber,
            this.colDate,
            this.colEstimateId,
            this.colLastName,
            this.colVehicleModel,
            this.colDescription});
            this.dgvEMSResults.CommitOnDoubleClick = true;
            this.dgvEMSResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEMSResults.IsEditGrid = false;
            this.dgvEMSResults.Location = new System.Drawing.Point(0, 60);
            this.dgvEMSResults.MultiSelect = false;
            this.dgvEMSResults.Name = "dgvEMSResults";
            this.dgvEMSResults.RowHeadersVisible = false;
            this.dgvEMSResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEMSResults.Size = new System.Drawing.Size(1004, 462);
            this.dgvEMSResults.StandardTab = true;
            this.dgvEMSResults.TabIndex = 1;
            // 
            // colRepairOrderNumber
            // 
            this.colRepairOrderNumber.HeaderText = "Repair Order #";
            this.colRepairOrderNumber.Name = "colRepairOrderNumber";
            this.colRepairOrderNumber.ReadOnly = true;
            // 
            // colClaimNumber
            // 
            this.colClaimNumber.HeaderText = "Claim #";
            this.colClaimNumber.Name = "colClaimNumber";
            this.colClaimNumber.ReadOnly = true;
            // 
            // colDate
            // 
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 75;
            // 
            // colEstimateId
            // 
            this.colEstimateId.HeaderText = "Estimate Id";
            this.colEstimateId.Name = "colEstimateId";
            this.colEstimateId.ReadOnly = true;
            // 
            // colLastName
            // 
            this.colLastName.HeaderText = "Last Name";
            this.colLastName.Name = "colLastName";
            this.colLastName.ReadOnly = true;
            this.colLastName.Width = 125;
            // 
            // colVehicleModel
            // 
            this.colVehicleModel.HeaderText = "Vehicle Model";
            this.colVehicleModel.Name = "colVehicleModel";
            this.colVehicleModel.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnOpen.DoubleHeight = false;
            this.btnOpen.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnOpen.ForeColor = System.Drawing.Color.Black;
            this.btnOpen.Location = new System.Drawing.Point(505, 15);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(87, 30);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseStandardStyle = false;
            this.btnOpen.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCancel.DoubleHeight = false;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(412, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseStandardStyle = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += (object sender, EventArgs e) => btnCancel_Click(sender, e);          
            // 
            // EMSImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 662);
            this.Name = "EMSImport";
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.flpSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEMSResults)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel flpSearch;
        private DRANEBEX.LabelText ltRONumber;
        private DRANEBEX.LabelText ltClaimNumber;
        private DRANEBEX.LabelDate ltDate;
        private DRANEBEX.LabelText ltEstimateId;
        private DRANEBEX.LabelText ltLastName;
        private DRANEBEX.LabelText ltVehicle;
        private DRANEBEX.DataGridView dgvEMSResults;
        private DataGridViewTextBoxColumn colRepairOrderNumber;
        private DataGridViewTextBoxColumn colClaimNumber;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colEstimateId;
        private DataGridViewTextBoxColumn colLastName;
        private DataGridViewTextBoxColumn colVehicleModel;
        private DataGridViewTextBoxColumn colDescription;
        private DRANEBEX.LabelButton btnSearch;
        private DRANEBEX.Button btnCancel;
        private DRANEBEX.Button btnOpen;
    }
}

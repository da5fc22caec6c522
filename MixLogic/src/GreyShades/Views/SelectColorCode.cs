/*
 * Selection screen that lists color codes in a single read-only grid column bound to each item's
 * combined description. Pressing the select button, or Enter through the accept button, reports
 * the Select action id to whoever listens for screen actions. The grid takes its rows from the
 * first model binding source the base screen provides.
 */
using DRANEBEX;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MixLogic.GreyShades.Views
{
    public class SelectColorCode : BaseScreen
    {
        public SelectColorCode()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ActionNotify(Actions.SelectColorCode.Cancel);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.ActionNotify(Actions.SelectColorCode.Select);
        }

        /// <summary>
        /// Wired to the shared select button in the designer code below.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            ActionNotify(Actions.SelectColorCode.Select);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvColorCodes = new DRANEBEX.DataGridView();
            this.colColorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColorCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvColorCodes);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 586);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 586);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 586);
            this.TheSaveOrSelectButton.Text = "Select";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(TheSaveOrSelectButton_Click);
            // 
            // dgvColorCodes
            // 
            this.dgvColorCodes.AllowUserToAddRows = false;
            this.dgvColorCodes.AllowUserToDeleteRows = false;
            this.dgvColorCodes.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvColorCodes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvColorCodes.AutoGenerateColumns = false;
            this.dgvColorCodes.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvColorCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvColorCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColorCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colColorCode});
            this.dgvColorCodes.CommitOnContentSingleClick = true;
            this.dgvColorCodes.CommitOnDoubleClick = true;
            this.dgvColorCodes.DataSource = this.ModelBindingSource1;
            this.dgvColorCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvColorCodes.IsEditGrid = false;
            this.dgvColorCodes.Location = new System.Drawing.Point(0, 0);
            this.dgvColorCodes.MultiSelect = false;
            this.dgvColorCodes.Name = "dgvColorCodes";
            this.dgvColorCodes.ReadOnly = true;
            this.dgvColorCodes.RowHeadersVisible = false;
            this.dgvColorCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvColorCodes.SingleColumnStyle = false;
            this.dgvColorCodes.Size = new System.Drawing.Size(569, 441);
            this.dgvColorCodes.StandardTab = true;
            this.dgvColorCodes.TabIndex = 0;
            // 
            // colColorCode
            // 
            this.colColorCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colColorCode.DataPropertyName = "CombinedDescription";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colColorCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.colColorCode.HeaderText = "Color Code";
            this.colColorCode.Name = "colColorCode";
            this.colColorCode.ReadOnly = true;
            // 
            // SelectColorCode
            // 
            this.AcceptButton = this.TheSaveOrSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "SelectColorCode";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.SHOW_SELECT_BUTTON;
            this.Text = "Designs by SelreVex";
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColorCodes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRANEBEX.DataGridView dgvColorCodes;
        private DataGridViewTextBoxColumn colColorCode;
    }
}

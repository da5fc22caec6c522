/*
 * A WinForms screen that lists scales in a read-only grid, with Start Weighing and Manual Mix
 * buttons that each report an action id from Actions.SelectScale.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MixLogic.PCMix.Views
{
    public class SelectScale : DRANEBEX.BaseScreen
    {
        public SelectScale()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            ActionNotify(Actions.SelectScale.Cancel);
        }

        /// <summary>
        /// Minimizes the window and hides it from the taskbar before reporting ScaleSelected, so
        /// the window stays out of view while weighing runs.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;
            ActionNotify(Actions.SelectScale.ScaleSelected);
        }

        private void btnManualMix_Click(object sender, EventArgs e)
        {
            ActionNotify(Actions.SelectScale.ManualMix);
        }

        private delegate void noparams();

        /// <summary>
        /// Invoke runs ScaleSelected on the thread that owns the form's handle, so the action can
        /// be raised from another thread.
        /// </summary>
        private void doit()
        {
            Invoke(new noparams(ScaleSelected));
        }

        private void ScaleSelected()
        {
            ActionNotify(Actions.SelectScale.ScaleSelected);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid allows one full row at a time and commits on double-click; its three columns
        /// bind to ScaleDescription, Communications and Params.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvScales = new DRANEBEX.DataGridView();
            this.colScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommunications = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParams = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new DRANEBEX.Button();
            this.btnManualMix = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScales)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnManualMix);
            this.ButtonPanel.Controls.Add(this.btnOK);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 245);
            this.ButtonPanel.Size = new System.Drawing.Size(569, 60);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvScales);
            this.WorkPanel.Size = new System.Drawing.Size(569, 165);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 310);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 310);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 310);
            // 
            // dgvScales
            // 
            this.dgvScales.AllowUserToAddRows = false;
            this.dgvScales.AllowUserToDeleteRows = false;
            this.dgvScales.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvScales.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScales.AutoGenerateColumns = false;
            this.dgvScales.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvScales.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvScales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScale,
            this.colCommunications,
            this.colParams});
            this.dgvScales.CommitOnContentSingleClick = false;
            this.dgvScales.CommitOnDoubleClick = true;
            this.dgvScales.DataSource = this.ModelBindingSource1;
            this.dgvScales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScales.IsEditGrid = false;
            this.dgvScales.Location = new System.Drawing.Point(0, 0);
            this.dgvScales.MultiSelect = false;
            this.dgvScales.Name = "dgvScales";
            this.dgvScales.ReadOnly = true;
            this.dgvScales.RowHeadersVisible = false;
            this.dgvScales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScales.SingleColumnStyle = false;
            this.dgvScales.Size = new System.Drawing.Size(569, 165);
            this.dgvScales.StandardTab = true;
            this.dgvScales.TabIndex = 0;
            // 
            // colScale
            // 
            this.colScale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colScale.DataPropertyName = "ScaleDescription";
            this.colScale.HeaderText = "Scale";
            this.colScale.Name = "colScale";
            this.colScale.ReadOnly = true;
            // 
            // colCommunications
            // 
            this.colCommunications.DataPropertyName = "Communications";
            this.colCommunications.HeaderText = "Connection";
            this.colCommunications.Name = "colCommunications";
            this.colCommunications.ReadOnly = true;
            this.colCommunications.Width = 150;
            // 
            // colParams
            // 
            this.colParams.DataPropertyName = "Params";
            this.colParams.HeaderText = "Port";
            this.colParams.Name = "colParams";
            this.colParams.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnOK.DoubleHeight = false;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(287, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(150, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Start Weighing";
            this.btnOK.UseStandardStyle = false;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnManualMix
            // 
            this.btnManualMix.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnManualMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnManualMix.DoubleHeight = false;
            this.btnManualMix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManualMix.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnManualMix.ForeColor = System.Drawing.Color.Black;
            this.btnManualMix.Location = new System.Drawing.Point(131, 15);
            this.btnManualMix.Name = "btnManualMix";
            this.btnManualMix.Size = new System.Drawing.Size(150, 30);
            this.btnManualMix.TabIndex = 1;
            this.btnManualMix.Text = "Manual Mix";
            this.btnManualMix.UseStandardStyle = false;
            this.btnManualMix.UseVisualStyleBackColor = false;
            this.btnManualMix.Click += new System.EventHandler(this.btnManualMix_Click);
            // 
            // SelectScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 345);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "SelectScale";
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScales)).EndInit();
            this.ResumeLayout(false);

        }

        private DRANEBEX.DataGridView dgvScales;
        private DRANEBEX.Button btnOK;
        private DataGridViewTextBoxColumn colScale;
        private DataGridViewTextBoxColumn colCommunications;
        private DataGridViewTextBoxColumn colParams;
        private DRANEBEX.Button btnManualMix;

        private System.ComponentModel.IContainer components = null;
    }
}

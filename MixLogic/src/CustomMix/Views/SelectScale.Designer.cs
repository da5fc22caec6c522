namespace MixLogic.CustomMix.Views
{
    public class SelectScale : DRANEBEX.BaseScreen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SelectScale()
        {
            InitializeComponent();
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            Hide();
            System.Windows.Forms.Application.DoEvents();
            ActionNotify(Actions.SelectScale.Select);
        }

        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            Hide();
            System.Windows.Forms.Application.DoEvents();
            ActionNotify(Actions.SelectScale.Select);
        }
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
            this.dgvScales = new DRANEBEX.DataGridView();
            this.colScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConnection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelect = new DRANEBEX.Button();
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
            this.ButtonPanel.Controls.Add(this.btnSelect);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 521);
            this.ButtonPanel.Size = new System.Drawing.Size(569, 60);
            this.ButtonPanel.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvScales);
            this.WorkPanel.Size = new System.Drawing.Size(569, 441);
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
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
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
            this.colConnection,
            this.colPort});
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
            this.dgvScales.Size = new System.Drawing.Size(569, 441);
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
            // colConnection
            // 
            this.colConnection.DataPropertyName = "Communications";
            this.colConnection.HeaderText = "Connection";
            this.colConnection.Name = "colConnection";
            this.colConnection.ReadOnly = true;
            // 
            // colPort
            // 
            this.colPort.DataPropertyName = "Params";
            this.colPort.HeaderText = "Port";
            this.colPort.Name = "colPort";
            this.colPort.ReadOnly = true;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.DoubleHeight = false;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(241, 15);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(87, 30);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseStandardStyle = true;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // SelectScale
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.Name = "SelectScale";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScales)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private delegate void noparams();

        DRANEBEX.DataGridView dgvScales;
        DRANEBEX.Button btnSelect;
        System.Windows.Forms.DataGridViewTextBoxColumn colScale;
        System.Windows.Forms.DataGridViewTextBoxColumn colConnection;
        System.Windows.Forms.DataGridViewTextBoxColumn colPort;
    }
}

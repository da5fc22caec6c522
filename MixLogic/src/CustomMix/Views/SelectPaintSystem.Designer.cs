namespace MixLogic.CustomMix.Views
{
    public class SelectPaintSystem : DRANEBEX.BaseScreen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        DRANEBEX.Button btnSelect;
        DRANEBEX.DataGridView dgvPaintSystems;
        System.Windows.Forms.DataGridViewTextBoxColumn colPaintSystem;

        public SelectPaintSystem()
        {
            InitializeComponent();
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            Hide();
            System.Windows.Forms.Application.DoEvents();
            ActionNotify(Actions.SelectPaintSystem.Select);
        }

        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            Hide();
            System.Windows.Forms.Application.DoEvents();
            ActionNotify(Actions.SelectPaintSystem.Select);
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
            this.btnSelect = new DRANEBEX.Button();
            this.dgvPaintSystems = new DRANEBEX.DataGridView();
            this.colPaintSystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaintSystems)).BeginInit();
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
            this.WorkPanel.Controls.Add(this.dgvPaintSystems);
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
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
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
            // dgvPaintSystems
            // 
            this.dgvPaintSystems.AllowUserToAddRows = false;
            this.dgvPaintSystems.AllowUserToDeleteRows = false;
            this.dgvPaintSystems.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvPaintSystems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPaintSystems.AutoGenerateColumns = false;
            this.dgvPaintSystems.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPaintSystems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPaintSystems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPaintSystems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPaintSystem});
            this.dgvPaintSystems.CommitOnContentSingleClick = false;
            this.dgvPaintSystems.CommitOnDoubleClick = false;
            this.dgvPaintSystems.DataSource = this.ModelBindingSource1;
            this.dgvPaintSystems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaintSystems.IsEditGrid = false;
            this.dgvPaintSystems.Location = new System.Drawing.Point(0, 0);
            this.dgvPaintSystems.MultiSelect = false;
            this.dgvPaintSystems.Name = "dgvPaintSystems";
            this.dgvPaintSystems.ReadOnly = true;
            this.dgvPaintSystems.RowHeadersVisible = false;
            this.dgvPaintSystems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPaintSystems.SingleColumnStyle = false;
            this.dgvPaintSystems.Size = new System.Drawing.Size(569, 441);
            this.dgvPaintSystems.StandardTab = true;
            this.dgvPaintSystems.TabIndex = 0;
            // 
            // colPaintSystem
            // 
            this.colPaintSystem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPaintSystem.DataPropertyName = "PaintSystemDescription";
            this.colPaintSystem.HeaderText = "Paint System";
            this.colPaintSystem.Name = "colPaintSystem";
            this.colPaintSystem.ReadOnly = true;
            // 
            // SelectPaintSystem
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.Name = "SelectPaintSystem";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaintSystems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * A dialog screen built on BaseScreen that shows one read-only, single-row-select grid with a
 * single Product column of each toner's CombinedDescription, bound through the inherited
 * ModelBindingSource1, with the home and button panel hidden.
 */
namespace CustomMixing
{
    /// <summary>
    /// Lists the paint system's toners (the caller binds BindingSource1 to Program.Toners). The
    /// highlighted row reaches the caller through OnSelectionChanged; Select or a double-click
    /// closes with OK, Back with Cancel.
    /// </summary>
    public class AddToner : DRANEBEX.BaseScreen
    {
        private System.ComponentModel.IContainer components = null;

        public AddToner()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvToners = new DRANEBEX.DataGridView();
            this.colProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToners)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 521);
            this.ButtonPanel.Size = new System.Drawing.Size(569, 60);
            this.ButtonPanel.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvToners);
            this.WorkPanel.Size = new System.Drawing.Size(569, 441);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 586);
            this.TheHomeButton.Visible = false;
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 586);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 586);
            this.TheSaveOrSelectButton.Text = "Select";
            // 
            // dgvToners
            // 
            this.dgvToners.AllowUserToAddRows = false;
            this.dgvToners.AllowUserToDeleteRows = false;
            this.dgvToners.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvToners.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvToners.AutoGenerateColumns = false;
            this.dgvToners.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvToners.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvToners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvToners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProduct});
            this.dgvToners.CommitOnContentSingleClick = false;
            this.dgvToners.CommitOnDoubleClick = true;
            this.dgvToners.DataSource = this.ModelBindingSource1;
            this.dgvToners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvToners.IsEditGrid = false;
            this.dgvToners.Location = new System.Drawing.Point(0, 0);
            this.dgvToners.MultiSelect = false;
            this.dgvToners.Name = "dgvToners";
            this.dgvToners.ReadOnly = true;
            this.dgvToners.RowHeadersVisible = false;
            this.dgvToners.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToners.SingleColumnStyle = false;
            this.dgvToners.Size = new System.Drawing.Size(569, 441);
            this.dgvToners.StandardTab = true;
            this.dgvToners.TabIndex = 0;
            // 
            // colProduct
            // 
            this.colProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProduct.DataPropertyName = "CombinedDescription";
            this.colProduct.HeaderText = "Product";
            this.colProduct.Name = "colProduct";
            this.colProduct.ReadOnly = true;
            this.colProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AddToner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.Name = "AddToner";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToners)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        DRANEBEX.DataGridView dgvToners;
        System.Windows.Forms.DataGridViewTextBoxColumn colProduct;
    }
}

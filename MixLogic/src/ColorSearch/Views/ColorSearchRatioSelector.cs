/*
 * Shows the ratio options for a color search in a read-only three-column grid bound to
 * ModelBindingSource1. Each button press becomes an action code passed to ActionNotify, and the
 * base screen handles the choice. The brand setting from Configuration decides which property
 * fills the Comments column, and whether flex-option rows hide their ratio while the grid formats
 * them. UpdateViewState takes a bit mask of view states and shows or hides the set and clear
 * default-ratio buttons as a pair.
 */
using System;
using System.Windows.Forms;
using A = DRANEBEX;
using ConfigurationSettings;


namespace MixLogic.ColorSearch.Views
{
    public class ColorSearchRatioSelector : DRANEBEX.BaseScreen
    {
        public ColorSearchRatioSelector()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // Must run after InitializeComponent, which binds the Comments column to
            // StandardDescription; for the INSIGHTS brand this rebinds it to
            // ColorRatiosDescription.
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.INSIGHTS)
            {
                colStandardDescription.DataPropertyName = "ColorRatiosDescription";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_CANCEL);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_SELECT);
        }

        private void btnSkip_Click(object sender, System.EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_SKIP);
        }


        /// <summary>
        /// Sends the same select action as a Select press; because this button is the form's
        /// AcceptButton, pressing Enter also lands here.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_SELECT);
        }

        private void btnSetDefaultRatio_Click(object sender, EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_SET_DEFAULT_RATIO);
        }


        protected override void UpdateViewState(ulong State)
        {
            // Only the SET_DEFAULT_RATIO bit is tested and other bits are ignored. Both buttons
            // start hidden in the designer, so they appear once a state with this bit arrives and
            // vanish again on any state without it.
            if ((State & (ulong)DRANEBEX.BaseScreen.eViewState.SET_DEFAULT_RATIO) != 0)
            {
                this.btnSetDefaultRatio.Visible = true;
                this.btnClearDefaultRatio.Visible = true;
            }
            else
            {
                this.btnSetDefaultRatio.Visible = false;
                this.btnClearDefaultRatio.Visible = false;
            }
        }

        private void btnClearDefaultRatio_Click(object sender, EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_CLEAR_DEFAULT_RATIO);
        }

        private void dgvRatios_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only these four brands hide ratios; for any other brand, INSIGHTS included, the
            // handler does nothing.
            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.CONSUMER_VERTICAL ||
                Configuration.BrandConfiguration == Configuration.eBrandConfiguration.CONSUMER_HORIZONTAL ||
                Configuration.BrandConfiguration == Configuration.eBrandConfiguration.SW_PRESTIGE ||
                Configuration.BrandConfiguration == Configuration.eBrandConfiguration.MIX_LOGIC)
            {

                //Suppress the ratio for flex options
                if (e.ColumnIndex == 2)
                {
                    // Column 2 is Comments, since columns are added as Ratio, Ingredients,
                    // Comments. If a row's Comments value is exactly the flex-option text, its
                    // Ratio cell at index 0 is set to an empty string; null, empty or any other
                    // text leaves the row unchanged.
                    string Description = (string)e.Value;
                    if (!string.IsNullOrEmpty(Description) && Description.CompareTo("VICIS - FLEX OPTION") == 0)
                    {
                        // Any exception from the grid cast or row lookup is swallowed, so
                        // formatting goes on and the ratio stays shown.
                        try
                        {
                            A.DataGridView TheGrid = (A.DataGridView)sender;
                            if (TheGrid != null)
                                TheGrid.Rows[e.RowIndex].Cells[0].Value = "";
                        }
                        catch { }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvRatios = new DRANEBEX.DataGridView();
            this.colRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIngredients = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStandardDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSkip = new DRANEBEX.Button();
            this.btnSetDefaultRatio = new DRANEBEX.Button();
            this.btnClearDefaultRatio = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatios)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnClearDefaultRatio);
            this.ButtonPanel.Controls.Add(this.btnSetDefaultRatio);
            this.ButtonPanel.Controls.Add(this.btnSkip);
            this.ButtonPanel.TabIndex = 0;
            this.ButtonPanel.Controls.SetChildIndex(this.btnSkip, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnSetDefaultRatio, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnClearDefaultRatio, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvRatios);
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
            // dgvRatios
            // 
            this.dgvRatios.AllowUserToAddRows = false;
            this.dgvRatios.AllowUserToDeleteRows = false;
            this.dgvRatios.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvRatios.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRatios.AutoGenerateColumns = false;
            this.dgvRatios.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRatios.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRatios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRatios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRatio,
            this.colIngredients,
            this.colStandardDescription});
            this.dgvRatios.CommitOnContentSingleClick = true;
            this.dgvRatios.CommitOnDoubleClick = true;
            this.dgvRatios.DataSource = this.ModelBindingSource1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRatios.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRatios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRatios.IsEditGrid = false;
            this.dgvRatios.Location = new System.Drawing.Point(0, 0);
            this.dgvRatios.MultiSelect = false;
            this.dgvRatios.Name = "dgvRatios";
            this.dgvRatios.ReadOnly = true;
            this.dgvRatios.RowHeadersVisible = false;
            this.dgvRatios.RowTemplate.Height = 70;
            this.dgvRatios.RowTemplate.ReadOnly = true;
            this.dgvRatios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRatios.SingleColumnStyle = false;
            this.dgvRatios.Size = new System.Drawing.Size(569, 441);
            this.dgvRatios.StandardTab = true;
            this.dgvRatios.TabIndex = 0;
            this.dgvRatios.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvRatios_CellFormatting);
            // 
            // colRatio
            // 
            this.colRatio.DataPropertyName = "Ratio";
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colRatio.DefaultCellStyle = dataGridViewCellStyle3;
            this.colRatio.HeaderText = "Ratio";
            this.colRatio.Name = "colRatio";
            this.colRatio.ReadOnly = true;
            this.colRatio.Width = 150;
            // 
            // colIngredients
            // 
            this.colIngredients.DataPropertyName = "Ingredients";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colIngredients.DefaultCellStyle = dataGridViewCellStyle4;
            this.colIngredients.HeaderText = "Ingredients";
            this.colIngredients.Name = "colIngredients";
            this.colIngredients.ReadOnly = true;
            this.colIngredients.Width = 234;
            // 
            // colStandardDescription
            // 
            this.colStandardDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStandardDescription.DataPropertyName = "StandardDescription";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colStandardDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.colStandardDescription.HeaderText = "Comments";
            this.colStandardDescription.Name = "colStandardDescription";
            this.colStandardDescription.ReadOnly = true;
            // 
            // btnSkip
            // 
            this.btnSkip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSkip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSkip.DoubleHeight = false;
            this.btnSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSkip.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSkip.ForeColor = System.Drawing.Color.Black;
            this.btnSkip.Location = new System.Drawing.Point(241, 3);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(87, 54);
            this.btnSkip.TabIndex = 1;
            this.btnSkip.Text = "Skip RTS";
            this.btnSkip.UseStandardStyle = false;
            this.btnSkip.UseVisualStyleBackColor = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // btnSetDefaultRatio
            // 
            this.btnSetDefaultRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSetDefaultRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSetDefaultRatio.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSetDefaultRatio.DoubleHeight = false;
            this.btnSetDefaultRatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetDefaultRatio.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetDefaultRatio.ForeColor = System.Drawing.Color.Black;
            this.btnSetDefaultRatio.Location = new System.Drawing.Point(3, 3);
            this.btnSetDefaultRatio.Name = "btnSetDefaultRatio";
            this.btnSetDefaultRatio.Size = new System.Drawing.Size(232, 54);
            this.btnSetDefaultRatio.TabIndex = 2;
            this.btnSetDefaultRatio.Text = "Click to set Default Ratio";
            this.btnSetDefaultRatio.UseStandardStyle = false;
            this.btnSetDefaultRatio.UseVisualStyleBackColor = false;
            this.btnSetDefaultRatio.Visible = false;
            this.btnSetDefaultRatio.Click += new System.EventHandler(this.btnSetDefaultRatio_Click);
            // 
            // btnClearDefaultRatio
            // 
            this.btnClearDefaultRatio.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClearDefaultRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClearDefaultRatio.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClearDefaultRatio.DoubleHeight = false;
            this.btnClearDefaultRatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearDefaultRatio.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearDefaultRatio.ForeColor = System.Drawing.Color.Black;
            this.btnClearDefaultRatio.Location = new System.Drawing.Point(334, 3);
            this.btnClearDefaultRatio.Name = "btnClearDefaultRatio";
            this.btnClearDefaultRatio.Size = new System.Drawing.Size(231, 54);
            this.btnClearDefaultRatio.TabIndex = 3;
            this.btnClearDefaultRatio.Text = "Click to clear Default Ratio";
            this.btnClearDefaultRatio.UseStandardStyle = false;
            this.btnClearDefaultRatio.UseVisualStyleBackColor = false;
            this.btnClearDefaultRatio.Visible = false;
            this.btnClearDefaultRatio.Click += new System.EventHandler(this.btnClearDefaultRatio_Click);
            // 
            // ColorSearchRatioSelector
            // 
            this.AcceptButton = this.TheSaveOrSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "ColorSearchRatioSelector";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
            this.Text = "Designs by SelreVex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatios)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private A.DataGridView dgvRatios;


        private System.Windows.Forms.DataGridViewTextBoxColumn colRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIngredients;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStandardDescription;
        private A.Button btnSkip;
        private A.Button btnSetDefaultRatio;
        private A.Button btnClearDefaultRatio;
    }
}

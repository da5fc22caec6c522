/*
 * Presents a list of choices in one full-width, header-less grid column bound to the Text property
 * of items in ModelBindingSource1. The caller sets the title, header text and skip-button caption
 * through properties. Select and skip presses become action codes sent through ActionNotify for
 * the base screen to handle, and UpdateViewState can hide the navigation buttons.
 */
using System;
using System.Windows.Forms;

namespace MixLogic.ColorSearch.Views
{
    public class CriteriaSelect : DRANEBEX.BaseScreen
    {
        #region Public Properties
        /// <summary>
        /// The title label starts hidden, so setting this changes only its text, not whether it
        /// shows.
        /// </summary>
        public string SelectionTitle
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
        /// <summary>
        /// Column headers are turned off in the designer, so by default this text does not appear
        /// on screen.
        /// </summary>
        public string GridHeaderText
        {
            get { return colSelect.HeaderText; }
            set { colSelect.HeaderText = value; }
        }
        public string SkipButotnText
        {
            get { return btnSkip.Text; }
            set { btnSkip.Text = value; }
        }
        #endregion Public Properties

        public CriteriaSelect()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_SELECT);
        }

        private void btnSkip_Click(object sender, System.EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_SKIP);
        }

        protected override void UpdateViewState(ulong State)
        {
            // Hides the skip button and the whole button panel when the NO_NAV_PANEL bit is set.
            // Nothing here shows them again, so a later state without the bit leaves them hidden.
            if ((State & (ulong)DRANEBEX.BaseScreen.eViewState.NO_NAV_PANEL) != 0)
            {
                this.btnSkip.Visible = false;
                this.ButtonPanel.Visible = false;
            }
        }

        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            ActionNotify((int)eActions.KPOH_SELECT);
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
            this.dgvOptions = new DRANEBEX.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnSkip = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnSkip);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 521);
            this.ButtonPanel.Size = new System.Drawing.Size(569, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnSkip, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvOptions);
            this.WorkPanel.Controls.Add(this.lblTitle);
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
            // dgvOptions
            // 
            this.dgvOptions.AllowUserToAddRows = false;
            this.dgvOptions.AllowUserToDeleteRows = false;
            this.dgvOptions.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvOptions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOptions.AutoGenerateColumns = false;
            this.dgvOptions.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOptions.ColumnHeadersVisible = false;
            this.dgvOptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect});
            this.dgvOptions.CommitOnContentSingleClick = true;
            this.dgvOptions.CommitOnDoubleClick = true;
            this.dgvOptions.DataSource = this.ModelBindingSource1;
            this.dgvOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOptions.IsEditGrid = false;
            this.dgvOptions.Location = new System.Drawing.Point(0, 40);
            this.dgvOptions.MultiSelect = false;
            this.dgvOptions.Name = "dgvOptions";
            this.dgvOptions.ReadOnly = true;
            this.dgvOptions.RowHeadersVisible = false;
            this.dgvOptions.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvOptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOptions.SingleColumnStyle = false;
            this.dgvOptions.Size = new System.Drawing.Size(569, 401);
            this.dgvOptions.StandardTab = true;
            this.dgvOptions.TabIndex = 0;
            // 
            // colSelect
            // 
            this.colSelect.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSelect.DataPropertyName = "Text";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colSelect.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSelect.HeaderText = "Choice";
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(569, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "label1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Visible = false;
            // 
            // btnSkip
            // 
            this.btnSkip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSkip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSkip.DoubleHeight = false;
            this.btnSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSkip.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSkip.ForeColor = System.Drawing.Color.Black;
            this.btnSkip.Location = new System.Drawing.Point(209, 5);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(150, 50);
            this.btnSkip.TabIndex = 1;
            this.btnSkip.Text = "Skip";
            this.btnSkip.UseStandardStyle = false;
            this.btnSkip.UseVisualStyleBackColor = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // CriteriaSelect
            // 
            this.AcceptButton = this.TheSaveOrSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "CriteriaSelect";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptions)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DRANEBEX.DataGridView dgvOptions;

        private System.Windows.Forms.DataGridViewTextBoxColumn colSelect;
        private System.Windows.Forms.Label lblTitle;
        private DRANEBEX.Button btnSkip;
    }
}

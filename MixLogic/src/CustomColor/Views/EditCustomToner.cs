/*
 * Shows custom toners in an editable grid bound to ModelBindingSource1, with a search box that
 * filters that list on each text change. The filter needs ModelBindingSource1's DataSource to be a
 * Models.EditCustomToner whose BindingListItems offers ApplyFilter and RemoveFilter. Selection
 * changes keep SelectedRow current so that DeleteSelectedRow can remove that row. The Save and
 * Delete buttons only report action ids to the controller, and the button panel starts hidden.
 */
using DRANEBEX;
using MixLogic.CustomColor.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MixLogic.CustomColor.Views
{
    public partial class EditCustomToner : BaseScreen
    {
        #region Constructor
        public EditCustomToner()
        {
            this.InitializeComponent();
            // Without this, binding would add a column for every model property besides the eleven
            // designed ones.
            this.dgvCustomToners.AutoGenerateColumns = false;
        }
        #endregion

        #region Data Members
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The designer starts ButtonPanel hidden, so the Delete button appears only after a call
        /// with true.
        /// </summary>
        public void ShowHideButtonPanel(bool isShow)
        {
            ButtonPanel.Visible = isShow;
        }
        /// <summary>
        /// Set by dgvCustomToners_SelectionChanged. Callers may also set it, which is why
        /// DeleteSelectedRow checks the row's grid.
        /// </summary>
        public DataGridViewRow SelectedRow { get; set; }

        #endregion

        #region Methods
        /// <summary>
        /// Removes the remembered row from the grid and returns false when no row has been
        /// remembered.
        /// </summary>
        public bool DeleteSelectedRow()
        {
            if (SelectedRow != null && SelectedRow.DataGridView == dgvCustomToners)
            {
                // Uses the row's current index, so SelectedRow must still belong to this grid.
                dgvCustomToners.Rows.RemoveAt(SelectedRow.Index);
                
                // A removed row's DataGridView becomes null, so a second call returns false even
                // though SelectedRow still holds the row.
                return true;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// Each call wraps the same binding source in a new adapter.
        /// </summary>
        public MVC.IBindingSource CustomTonerBindingSource
        {
            get { return new MyBindingSource(ModelBindingSource1); }
        }

        /// <summary>
        /// Filters the toner list as the search text changes; a blank or whitespace-only entry
        /// clears the filter.
        /// </summary>
        private void ltSearch_TextChanged(object sender, EventArgs e)
        {
            var b = ModelBindingSource1.DataSource as Models.EditCustomToner;

            // The whitespace check uses trimmed text, but the filter below matches the untrimmed
            // text, so surrounding spaces still affect matches.
            if (ltSearch.TextValue.Trim().Length == 0)
            {
                // Clearing the filter brings every toner back into the grid.
                b.BindingListItems.RemoveFilter();
            }
            else
            {
                // A toner matches when its description or its number contains the typed text
                // anywhere, ignoring case by the current culture. For example, typing "bl" keeps a
                // toner described "Blue Pearl".
                b.BindingListItems.ApplyFilter(toner =>
                toner.ProductDescription.IndexOf(ltSearch.TextValue, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                toner.ProductNumber.IndexOf(ltSearch.TextValue, StringComparison.CurrentCultureIgnoreCase) >= 0
                );
                
            }
        }

        /// <summary>
        /// Action id 1 is reported for Save.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            this.ActionNotify(1);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Action id 2 is reported for Delete; the controller decides what is removed.
            this.ActionNotify(2);
        }

        /// <summary>
        /// Falls back to the first selected cell's row when no whole row is selected; with nothing
        /// selected the last remembered row is kept.
        /// </summary>
        private void dgvCustomToners_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row is selected and index 0 is that row.
            if (dgvCustomToners.SelectedRows.Count > 0)
            {
                this.SelectedRow = dgvCustomToners.SelectedRows[0];
            }
            else if (dgvCustomToners.SelectedCells.Count > 0)
            {
                this.SelectedRow = dgvCustomToners.SelectedCells[0].OwningRow;
            }
        }

        #region CodeModifiedByUser
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose handles the rest of the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.ltSearch = new DRANEBEX.LabelText();
            this.dgvCustomToners = new DRANEBEX.DataGridView();
            this.colProductDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDensity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVOCGramsPerLiter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVOCGramsPerLiterExempt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeightPercentAcetone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeightPercentMa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeightPercentPctbf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeightPercentSolidMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeightPercentTba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeightPercentWater = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomToners)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnDelete);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 535);
            this.ButtonPanel.Size = new System.Drawing.Size(947, 60);
            this.ButtonPanel.Visible = false;
            this.ButtonPanel.Controls.SetChildIndex(this.btnDelete, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvCustomToners);
            this.WorkPanel.Controls.Add(this.pnlTop);
            this.WorkPanel.Size = new System.Drawing.Size(947, 455);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(543, 600);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(293, 600);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(418, 600);
            this.TheSaveOrSelectButton.Text = "Save";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.ltSearch);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(947, 72);
            this.pnlTop.TabIndex = 0;
            // 
            // ltSearch
            // 
            this.ltSearch.AllCaps = false;
            this.ltSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ltSearch.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltSearch.Caption = "Search";
            this.ltSearch.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltSearch.IsReadOnly = false;
            this.ltSearch.Location = new System.Drawing.Point(3, 4);
            this.ltSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltSearch.MaxLength = 32767;
            this.ltSearch.MustBeNumeric = false;
            this.ltSearch.Name = "ltSearch";
            this.ltSearch.Padding = new System.Windows.Forms.Padding(2);
            this.ltSearch.PasswordCharacter = '\0';
            this.ltSearch.ReadOnly = false;
            this.ltSearch.Required = false;
            this.ltSearch.Size = new System.Drawing.Size(189, 50);
            this.ltSearch.TabIndex = 0;
            this.ltSearch.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltSearch.TextValue = "";
            this.ltSearch.TextChanged += new System.EventHandler(this.ltSearch_TextChanged);
            // 
            // dgvCustomToners
            // 
            this.dgvCustomToners.AllowUserToDeleteRows = false;
            this.dgvCustomToners.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvCustomToners.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCustomToners.AutoGenerateColumns = false;
            this.dgvCustomToners.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvCustomToners.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustomToners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomToners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProductDescription,
            this.colProductNumber,
            this.colDensity,
            this.colVOCGramsPerLiter,
            this.colVOCGramsPerLiterExempt,
            this.colWeightPercentAcetone,
            this.colWeightPercentMa,
            this.colWeightPercentPctbf,
            this.colWeightPercentSolidMaterial,
            this.colWeightPercentTba,
            this.colWeightPercentWater});
            this.dgvCustomToners.CommitOnContentSingleClick = false;
            this.dgvCustomToners.CommitOnDoubleClick = false;
            this.dgvCustomToners.DataSource = this.ModelBindingSource1;
            this.dgvCustomToners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustomToners.IsEditGrid = true;
            this.dgvCustomToners.Location = new System.Drawing.Point(0, 72);
            this.dgvCustomToners.MultiSelect = false;
            this.dgvCustomToners.Name = "dgvCustomToners";
            this.dgvCustomToners.SingleColumnStyle = false;
            this.dgvCustomToners.Size = new System.Drawing.Size(947, 383);
            this.dgvCustomToners.TabIndex = 1;
            this.dgvCustomToners.SelectionChanged += new System.EventHandler(this.dgvCustomToners_SelectionChanged);
            // 
            // colProductDescription
            // 
            this.colProductDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProductDescription.DataPropertyName = "ProductDescription";
            this.colProductDescription.HeaderText = "Description";
            this.colProductDescription.Name = "colProductDescription";
            // 
            // colProductNumber
            // 
            this.colProductNumber.DataPropertyName = "ProductNumber";
            this.colProductNumber.HeaderText = "Product Number";
            this.colProductNumber.Name = "colProductNumber";
            // 
            // colDensity
            // 
            this.colDensity.DataPropertyName = "Density";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N4";
            this.colDensity.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDensity.HeaderText = "Density";
            this.colDensity.Name = "colDensity";
            // 
            // colVOCGramsPerLiter
            // 
            this.colVOCGramsPerLiter.DataPropertyName = "VOCGramsPerLiterRate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.colVOCGramsPerLiter.DefaultCellStyle = dataGridViewCellStyle3;
            this.colVOCGramsPerLiter.HeaderText = "VOC g/L";
            this.colVOCGramsPerLiter.Name = "colVOCGramsPerLiter";
            // 
            // colVOCGramsPerLiterExempt
            // 
            this.colVOCGramsPerLiterExempt.DataPropertyName = "VOCGramsPerLiterRateExempt";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N3";
            this.colVOCGramsPerLiterExempt.DefaultCellStyle = dataGridViewCellStyle4;
            this.colVOCGramsPerLiterExempt.HeaderText = "VOC g/L Exempt";
            this.colVOCGramsPerLiterExempt.Name = "colVOCGramsPerLiterExempt";
            // 
            // colWeightPercentAcetone
            // 
            this.colWeightPercentAcetone.DataPropertyName = "WeightPercentAcetone";
            this.colWeightPercentAcetone.HeaderText = "Wt. % Acetone";
            this.colWeightPercentAcetone.Name = "colWeightPercentAcetone";
            this.colWeightPercentAcetone.Visible = false;
            // 
            // colWeightPercentMa
            // 
            this.colWeightPercentMa.DataPropertyName = "WeightPercentMa";
            this.colWeightPercentMa.HeaderText = "Wt. % Ma";
            this.colWeightPercentMa.Name = "colWeightPercentMa";
            this.colWeightPercentMa.Visible = false;
            // 
            // colWeightPercentPctbf
            // 
            this.colWeightPercentPctbf.DataPropertyName = "WeightPercentPctbf";
            this.colWeightPercentPctbf.HeaderText = "Wt. % Pctbf";
            this.colWeightPercentPctbf.Name = "colWeightPercentPctbf";
            this.colWeightPercentPctbf.Visible = false;
            // 
            // colWeightPercentSolidMaterial
            // 
            this.colWeightPercentSolidMaterial.DataPropertyName = "WeightPercentSolidMaterial";
            this.colWeightPercentSolidMaterial.HeaderText = "Wt. % Solid Material";
            this.colWeightPercentSolidMaterial.Name = "colWeightPercentSolidMaterial";
            this.colWeightPercentSolidMaterial.Visible = false;
            // 
            // colWeightPercentTba
            // 
            this.colWeightPercentTba.DataPropertyName = "WeightPercentTba";
            this.colWeightPercentTba.HeaderText = "Wt. % Tba";
            this.colWeightPercentTba.Name = "colWeightPercentTba";
            this.colWeightPercentTba.Visible = false;
            // 
            // colWeightPercentWater
            // 
            this.colWeightPercentWater.DataPropertyName = "WeightPercentWater";
            this.colWeightPercentWater.HeaderText = "Wt. % Water";
            this.colWeightPercentWater.Name = "colWeightPercentWater";
            this.colWeightPercentWater.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnDelete.DoubleHeight = false;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(430, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseStandardStyle = false;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // EditCustomToner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 635);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "EditCustomToner";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Save;
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomToners)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region XtraCode
        #region Dispose
        #endregion

        /// <summary>
        /// InitializeComponent creates these controls, and the handlers above reach them by these
        /// names.
        /// </summary>
        private DRANEBEX.DataGridView dgvCustomToners;
        private Panel pnlTop;
        /// <summary>
        /// Its TextChanged event drives the toner filter in ltSearch_TextChanged.
        /// </summary>
        private LabelText ltSearch;
        private DataGridViewTextBoxColumn colProductDescription;
        private DataGridViewTextBoxColumn colProductNumber;
        private DataGridViewTextBoxColumn colDensity;
        private DataGridViewTextBoxColumn colVOCGramsPerLiter;
        private DataGridViewTextBoxColumn colVOCGramsPerLiterExempt;
        /// <summary>
        /// Columns bind by DataPropertyName. The six weight-percent columns start hidden, so only
        /// description, number, density and the two VOC rates show.
        /// </summary>
        private DataGridViewTextBoxColumn colWeightPercentAcetone;
        private DataGridViewTextBoxColumn colWeightPercentMa;
        private DataGridViewTextBoxColumn colWeightPercentPctbf;
        private DataGridViewTextBoxColumn colWeightPercentSolidMaterial;
        private DataGridViewTextBoxColumn colWeightPercentTba;
        private DataGridViewTextBoxColumn colWeightPercentWater;
        /// <summary>
        /// It sits in ButtonPanel, so it can be clicked only while ShowHideButtonPanel has the
        /// panel shown.
        /// </summary>
        private DRANEBEX.Button btnDelete;
        #endregion
    }
}

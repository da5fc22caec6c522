/*
 * Shows imported formulas in a read-only grid with single full-row selection, and turns each
 * button press into an ActionNotify call with an ActionEnum value instead of doing the work
 * itself. The date filter lives in the static StartDate and EndDate on Data.ImportedFormula.
 * Filter and Clear write those values before raising FilterDate, and the constructor reads them
 * back, so a newly built screen shows the last range used.
 */
using DRANEBEX;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MixLogic.ImportedFormulas.Views
{
    public partial class SelectImportedFormula : DRANEBEX.BaseScreen
    {
        DRANEBEX.DataGridView dgvFormulas;
        private DRANEBEX.Button btnDelete;
        private DRANEBEX.Button btnImport;
        private DRANEBEX.Button btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuality;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMake;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUndercoat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSolidType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImportDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PathFileName;
        private DRANEBEX.LabelDate dtStart;
        private DRANEBEX.LabelDate dtEnd;
        private DRANEBEX.Button btnClear;
        private DRANEBEX.Button btnFilter;
        private Panel panel1;

        public SelectImportedFormula()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it changes controls that method creates:
            // the Solids column is hidden unless the sub-brand is Classlink, and Delete is
            // disabled without CanDeleteCustomData.
            if (ConfigurationSettings.Configuration.SubBrandConfiguration != ConfigurationSettings.Configuration.eSubBrandConfiguration.Classlink) colSolidType.Visible = false;
            if ( Automation.CanDeleteCustomData == false ) btnDelete.Enabled = false;

            dtStart.DateValue = MixLogic.ImportedFormulas.Data.ImportedFormula.StartDate;
            dtEnd.DateValue = MixLogic.ImportedFormulas.Data.ImportedFormula.EndDate;
        }

        void TheSaveOrSelectButton_Click(object sender, EventArgs e) => ActionNotify( ActionEnum.Select );

        private System.Windows.Forms.DataGridViewRow SelectedRow { get; set; }

        /// <summary>
        /// Detemines if the GridView is Empty,
        /// </summary>
        public Boolean isGridViewEmpty
        {
            get
            {
                return dgvFormulas.Rows.Count <= 0;
            }
        }


        /// <summary>
        /// Deletes Selected Row 
        /// </summary>
        public void DeleteSelectedRow()
        {
            // Removes the row at the index recorded in SelectedRow; nothing happens when no row
            // was ever recorded or the grid is empty.
            if ((SelectedRow != null) && (dgvFormulas.Rows.Count > 0))
                dgvFormulas.Rows.RemoveAt(SelectedRow.Index);
        }

		private void btnImport_Click(object sender, EventArgs e) => ActionNotify( ActionEnum.Import );

		private void btnExport_Click(object sender, EventArgs e) => ActionNotify( ActionEnum.Export );

		private void btnDelete_Click(object sender, EventArgs e) => ActionNotify( ActionEnum.Delete );

        private void dgvFormulas_SelectionChanged(object sender, EventArgs e)
        {
            // With full-row selection, SelectedRows normally holds the row, and the cell branch
            // covers a selection made only of cells. When neither list has entries, SelectedRow
            // keeps the row it held before.
            if (dgvFormulas.SelectedRows.Count > 0)
            {
                SelectedRow = dgvFormulas.SelectedRows[0];
            }
            else if (dgvFormulas.SelectedCells.Count > 0)
            {
                SelectedRow = dgvFormulas.SelectedCells[0].OwningRow;
            }
        }

        private void TheBackButton_Click(object sender, EventArgs e) => ActionNotify(ActionEnum.Back);

        private void btnFilter_Click(object sender, EventArgs e)
        {
            /* Set The Date On Global Variable. Global variable is static variable. */
            MixLogic.ImportedFormulas.Data.ImportedFormula.StartDate = dtStart.DateValue;
            // The static dates must be set before ActionNotify because they carry the range to the
            // FilterDate handler. The picker values pass through unchecked, so a start after the
            // end is forwarded as it is.
            MixLogic.ImportedFormulas.Data.ImportedFormula.EndDate = dtEnd.DateValue;
            ActionNotify(ActionEnum.FilterDate);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            /* Start Date Is One Month Old
             * End Date Is Current Date */
            MixLogic.ImportedFormulas.Data.ImportedFormula.StartDate = DateTime.Now.AddMonths(-1);
            MixLogic.ImportedFormulas.Data.ImportedFormula.EndDate = DateTime.Now;
            dtStart.DateValue = MixLogic.ImportedFormulas.Data.ImportedFormula.StartDate;
            dtEnd.DateValue = MixLogic.ImportedFormulas.Data.ImportedFormula.EndDate;
            ActionNotify(ActionEnum.FilterDate);
        }

        private void SelectImportedFormula_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Screen scr = GetCurrentScreenResolution(this);

            // Only at a 1024x768 resolution does the screen stretch to the working-area height and
            // size the grid from the work panel's height; at other resolutions the designer sizes
            // stay.
            if (IsScreenResolutiont1024x768(scr))
            {
                this.Height = scr.WorkingArea.Height;
                this.dgvFormulas.Height = this.WorkPanel.Height - 70;
            }
        }
    }
}

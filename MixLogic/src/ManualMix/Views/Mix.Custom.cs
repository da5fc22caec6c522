/*
 * Screen for a manual mix: a read-only description box above a grid of ingredients. Button
 * handlers only forward action ids from Actions.Mix through ActionNotify, leaving the work to
 * whatever handles those actions. OnLoad replaces the designer's number format on the Target and
 * Actual columns with the application's gram format.
 */
using System;
using System.Windows.Forms;
using DRANEBEX;


namespace MixLogic.ManualMix.Views
{
    public partial class Mix : BaseScreen
    {
        /// <summary>
        /// Assigned in InitializeComponent in the designer part of this class; they are null until
        /// the constructor has run it.
        /// </summary>
        private DRANEBEX.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Target;
        private System.Windows.Forms.DataGridViewTextBoxColumn Actual;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox rtMixInfo;
        /// <summary>
        /// Hidden in the designer, so its click handler fires only if the button is made visible
        /// elsewhere.
        /// </summary>
        private DRANEBEX.Button btnPerfectMix;
        

        public Mix()
        {
            InitializeComponent();
        }

        private void btnPerfectMix_Click(object sender, EventArgs e)
        {
            ActionNotify(Actions.Mix.MakePerfectMix);
        }

        #region Language Button Clicks
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ActionNotify(Actions.Mix.Cancel);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            ActionNotify(Actions.Mix.Save);
        }
        /// <summary>
        /// The designer wires this shared save button to this handler; it sends the same Save
        /// action as btnSave.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            ActionNotify(Actions.Mix.Save);
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // One style object serves both columns, so a later change to it affects Target and
            // Actual together.
            DataGridViewCellStyle CellStyle = new DataGridViewCellStyle();
            CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Replaces the designer's fixed "F2" format with the configured gram format.
            CellStyle.Format = UISettings.GramFormat;
            CellStyle.SelectionBackColor = System.Drawing.Color.White;
            CellStyle.SelectionForeColor = System.Drawing.Color.Black;

            Target.DefaultCellStyle = CellStyle;
            Actual.DefaultCellStyle = CellStyle;

            // Called after the styles are set so they are already in place while the base load
            // runs.
            base.OnLoad(e);
        }
    
    }
}

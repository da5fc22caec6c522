/*
 * Prompts the user to clear the scale, tare it if needed and place a container, then closes with
 * DialogResult.OK for Continue or Cancel for Cancel. The caller decides what to do from that
 * result.
 */
using System;
using System.Windows.Forms;

namespace ScaleMixing
{
	public partial class PlaceContainerOnScale : DRANEBEX.BaseScreen
    {
        #region Constructor
        public PlaceContainerOnScale()
        {
            InitializeComponent();

            if (BrandedIcon != null)
                Icon = BrandedIcon;
        }
        #endregion

        #region Event Functions
        protected override void OnLoad(EventArgs e)
        {
            // After the base load, each ".  " break becomes a line break, so "onto the scale.
            // Click" shows two lines. Single-spaced breaks stay unchanged.
            base.OnLoad(e);

            // each sentence on a new line
            lblInformation.Text = lblInformation.Text.Replace(".  ", ".\r\n");
        }

        private void btnContinue_Click(object sender, EventArgs e)
		{
            DialogResult = DialogResult.OK;         
		}

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}

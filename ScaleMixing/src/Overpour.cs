using System;
using System.Windows.Forms;

namespace ScaleMixing
{
	public partial class Overpour : DRANEBEX.BaseScreen
	{
        #region Member Variables
        /// <summary>
        /// The user's choice. All three buttons set DialogResult.OK, so callers must read Status to
        /// tell them apart.
        /// </summary>
        public enum eStatus
        {
            Unknown,                // Screen opened but user did not select an option
            Continue,               // User wants to continue with the mix
            Recalculate,            // User wants us to re-caclulate the remaining weight
            CancelMix,              // User want mix to be canceled
        }

        /// <summary>
        /// Stays Unknown if the dialog closes without a button press.
        /// </summary>
        public eStatus Status = eStatus.Unknown;
        #endregion

        #region Constructor
        public Overpour()
        {
            InitializeComponent();

            // Keeps the designer icon when no branded icon has been set.
            if (BrandedIcon != null)
                Icon = BrandedIcon;
        }

        #endregion

        #region Event Functions
        private void btnContinue_Click(object sender, EventArgs e)
		{
            Status = eStatus.Continue;
            DialogResult = DialogResult.OK;         
		}

        private void btnRecalculate_Click(object sender, EventArgs e)
        {
            Status = eStatus.Recalculate;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Status = eStatus.CancelMix;
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

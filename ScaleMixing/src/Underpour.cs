/*
 * Dialog for a pour below tolerance. Each button handler stores the chosen action in Status and
 * sets DialogResult to OK, which closes a modally shown form, so the caller reads Status after
 * ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRANEBEX;
using System.Drawing.Drawing2D;
using Equin.ApplicationFramework;

namespace ScaleMixing
{
    public partial class Underpour : BaseScreen
    {
        public enum eStatus { Unknown, Continue, Correct ,CancelMix }
        /// <summary>
        /// Stays Unknown if the form closes without either button. CancelMix is never set here.
        /// </summary>
        public eStatus Status = eStatus.Unknown;

        public Underpour()
        {
            InitializeComponent();
            if (BrandedIcon != null) Icon = BrandedIcon;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Status = eStatus.Continue;
            DialogResult = DialogResult.OK;
        }

        private void btnCorrect_Click(object sender, EventArgs e)
        {
            Status = eStatus.Correct;
            DialogResult = DialogResult.OK;
        }
    }
}

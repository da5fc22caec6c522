/*
 * Screen with search fields, a results grid and Open/Cancel buttons, all built by the constructor.
 */
using System;
using System.Windows.Forms;

namespace MixLogic.Job.Views
{
    public partial class EMSImport : DRANEBEX.BaseScreen
    {
        public EMSImport()
        {
            // Creates every control and hooks the Cancel click to btnCancel_Click below.
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
    }
}

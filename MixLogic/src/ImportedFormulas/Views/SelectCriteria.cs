/******************************************************************************
Purpose: This submits the criteria.
******************************************************************************/

using System;

namespace MixLogic.ImportedFormulas.Views
{
    public partial class SelectCriteria : DRANEBEX.BaseScreen
    {
        /// <summary>
        /// InitializeComponent binds the two date controls to StartDate and EndDate on
        /// ModelBindingSource1, so the picked dates land on the bound criteria object.
        /// </summary>
        public SelectCriteria()
        {
            InitializeComponent();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            ActionNotify(1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ActionNotify(-1);
        }

        /// <summary>
        /// The designer wires this to the button captioned Select; it sends 1, the same code the
        /// submit handler sends.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            ActionNotify(1);
        }
    }
}

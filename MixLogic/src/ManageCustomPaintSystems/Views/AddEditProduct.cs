/*
 * Edits a Product's number, description, density and weight-percent fields through designer
 * bindings; Save first requires a positive density, then validates the field panel before calling
 * ActionNotify(1).
 */
using System;

namespace MixLogic.ManageCustomPaintSystems.Views
{
    public partial class AddEditProduct : DRANEBEX.BaseScreen
    {
        public AddEditProduct()
        {
            InitializeComponent();
        }
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            decimal theGPERPLiter = new decimal();
            theGPERPLiter = Utility.ParseDecimalGlobally(ltGramsPerLiter.TextValue);
            // A zero or negative density shows the message and skips IsDataValid entirely.
            if (theGPERPLiter > 0)
            {
                if (!IsDataValid(flowLayoutPanel1, true))
                    return;
                ActionNotify(1);
            }
            else
            {
                ShowMessage((string)(trx)"Invalid Value", (string)(trx)"You must enter a valid value for the grams per liter.", (string)(trx)"Invalid Value");

            }
        }
    }
}

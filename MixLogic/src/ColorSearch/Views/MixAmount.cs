/*
 * Code-behind for the mix amount screen. It loads the unit and user drop-downs, sets the gram
 * formats of the toner grid, and can paint a colour swatch from a hex colour-family value. Button
 * clicks and every change to the bound Amount item go to ActionNotify as integer codes.
 * UpdateViewState turns a bit-mask state into button visibility and enabled flags. A typed mix
 * amount reaches the model only through the hidden txtHiddenMixAmount, whose binding carries it to
 * Units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRANEBEX;
using ApplicationIntegration.UserInformation;
using MixLogicData;
using static MixLogicData.Manager;
using MixLogic.ColorSearch.Models;
using static MixLogic.ColorSearch.Models.MixAmount;


namespace MixLogic.ColorSearch.Views
{
    public partial class MixAmount : BaseScreen
    {
        /// <summary>
        /// Each constant is a single bit tested by UpdateViewState, so states combine with OR; for
        /// example 17 is StateRepairable plus StateMixable.
        /// </summary>
        private const ulong StateRepairable = 1;
        private const ulong StateLocked = 2;
        private const ulong StateUnpaid = 4;
        private const ulong StateAssignable = 8;
        private const ulong StateMixable = 16;
        private const ulong StateRTS = 64;
        private const ulong StatePending = 128;

        /// <summary>
        /// Write-only; a null list is ignored and leaves the combo's current items in place.
        /// </summary>
        public List<TranslationItemValue> Measures { set { if (value != null) cmbUOM.LoadList(value.ToArray()); } }
        /// <summary>
        /// Only each user's UserName is loaded, in the order given, with duplicates kept; a null
        /// list is ignored.
        /// </summary>
        public List<UserInformation> Users { set { if (value != null) { var users = new List<string>(); foreach (UserInformation u in value) { users.Add(u.UserName); } lcAssignedTo.LoadList(users.ToArray()); } } }

        /// <summary>
        /// Read by OnLoad for the colour-family lookup, so it has to be set before the screen
        /// loads.
        /// </summary>
        public string OEMCode { get; set; }

        
    

        public MixAmount() 
        {
           
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (ApplicationIntegration.MixLogix.Settings.ShowVolumeOnMixAmount)
            {
                colVolume.Visible = true;
            }

            // One style object is shared by the three gram columns and replaces their designer
            // "F1" formats, so UISettings.GramFormat decides how many decimals are shown.
            DataGridViewCellStyle cs = new DataGridViewCellStyle();
            cs.Alignment = DataGridViewContentAlignment.MiddleRight;
            cs.Format = UISettings.GramFormat;

            colPoured.DefaultCellStyle = cs;
            colGrams.DefaultCellStyle = cs;
            colCumulativeGrams.DefaultCellStyle = cs;

            base.OnLoad(e);
            // Mono's BindingSource raises no CurrentItemChanged when a binding writes into an item
            // without change events (.NET's does, through the properties' ValueChanged).
            if (Type.GetType("Mono.Runtime") != null && ModelBindingSource1.Current != null)
                foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(ModelBindingSource1.Current))
                    pd.AddValueChanged(ModelBindingSource1.Current, ModelBindingSource1_CurrentItemChanged);

            if (ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorFamilyColumn &&
                ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.UseColorFamilyAsHexValue)
            {
                txtColorSquare.Visible = true;
                string sHex = String.Empty;

                // OEMCode is the only non-null argument. The first row's ColorFamily is lowercased
                // so that ConvertHexToColor's "0x" test also matches an upper-case prefix.
                vwSearchUsageLookup sul = vwSearchUsageLookup.SelectFirst(null, null, null, OEMCode, null, null, null,
                    null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, null, null, null, null, null);
                if (sul != null)
                    sHex = sul.ColorFamily.ToLower().Trim();

                // "N/A" stays when no row is found or the value does not parse; on success the
                // text is cleared and the box shows the colour.
                txtColorSquare.Text = @"N/A";
                Color c = Color.White;
                if (ConvertHexToColor(sHex, ref c))
                {
                    txtColorSquare.BackColor = c;
                    txtColorSquare.Text = "";
                }
            }
            else
            {
                txtColorSquare.Visible = false;
            }

            // Starts the visible field with the bound Units value as the hidden box shows it:
            // formatted "N2", or "0" when Units is null.
            ltMixAmount.TextValue = txtHiddenMixAmount.Text;

            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.TorveVikPRO)
            {
                lblFormulaComments.Visible = true;
            }
            ltMixAmount.Focus();                       
        }

        /// <summary>
        /// Returns false and leaves oColor untouched unless the text, after a "0x" or "#" prefix is
        /// removed, parses as hex. Only the first six digits count, and shorter input is padded on
        /// the left to six.
        /// </summary>
        private bool ConvertHexToColor(string sHex, ref Color oColor)
        {
            bool iRet = false;
            if (!String.IsNullOrEmpty(sHex) && sHex.Length > 2)
            {
                if (sHex.StartsWith("0x"))
                    sHex = sHex.Substring(2);
                else if (sHex.StartsWith("#"))
                    sHex = sHex.Substring(1);

                if (sHex.Length > 1)
                {
                    int iRGB = 0;

                    while (sHex.Length < 6)
                    {
                        sHex = "0" + sHex; //pad left since SPI expects last 4 to be g+b                        
                    }

                    // Reverses the byte pairs because FromWin32 reads the lowest byte as red:
                    // "1a2b3c" becomes "3c2b1a", giving red 0x1A, green 0x2B and blue 0x3C.
                    sHex = sHex.Substring(4, 2) + sHex.Substring(2, 2) + sHex.Substring(0, 2);
                    if (Int32.TryParse(sHex, System.Globalization.NumberStyles.AllowHexSpecifier, null, out iRGB))
                    {
                        iRet = true;
                        oColor = ColorTranslator.FromWin32(iRGB);
                    }
                }
            }
            return iRet;
        }


        /// <summary>
        /// Raised for every change to the bound Amount item, including the Units value written by
        /// ltMixAmount_Validating.
        /// </summary>
        private void ModelBindingSource1_CurrentItemChanged(object sender, EventArgs e)
        {
            this.ActionNotify(8);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ActionNotify(-1);
        }

        private void btnMixSheet_Click(object sender, EventArgs e)
        {
            ActionNotify(1);
        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            ActionNotify(2);
        }

        private void btnMixNow_Click(object sender, EventArgs e)
        {
                ActionNotify(3);
                // Focus moves to the repair order field after the Mix Now action has been
                // reported.
                ltRepairOrderNumber.Focus();
        }

        private void btnCreateRepairOrder_Click(object sender, EventArgs e)
        {
            ActionNotify(4);
        }

        private void btnAddToJob_Click(object sender, EventArgs e)
        {
            ActionNotify(5);
        }

        private void dgvToners_SelectionChanged(object sender, EventArgs e)
        {
            // Clears every selection at once, so the read-only toner grid never shows a
            // highlighted row.
            dgvToners.ClearSelection();
        }

        private void btnCreateCustom_Click(object sender, EventArgs e)
        {
            ActionNotify(9);
        }

        /// <summary>
        /// State is a bit mask. StatePending shows every action button and leaves the enabled flags
        /// as they were. Otherwise StateRepairable decides visibility, and each remaining bit
        /// enables one button or shows Change RTS.
        /// </summary>
        protected override void UpdateViewState(ulong State)
        {
            if ((State & StatePending) != 0)
            {
                btnAddToJob.Visible =
                btnCreateCustom.Visible =
                btnMixNow.Visible =
                btnMixSheet.Visible =
                btnPrintLabel.Visible =
                btnCreateRepairOrder.Visible = true;
                btnChangeRTS.Visible = true;
                SaveSelectButton = SaveSelectButtonState.Save;
                AcceptButton = TheSaveOrSelectButton;
                // In the pending state the repair order field is hidden and the save button
                // becomes the Enter key's target.
                ltRepairOrderNumber.Visible = false;
            }
            else
            {
                if ((State & StateRepairable) != 0)
                {
                    btnAddToJob.Visible =
                    btnCreateCustom.Visible =
                    btnMixNow.Visible =
                    btnMixSheet.Visible =
                    btnPrintLabel.Visible =
                    btnCreateRepairOrder.Visible = true;
                }
                else
                {
                    // Without StateRepairable the action buttons are hidden and the screen goes to
                    // save mode. With it, the repair order field's visibility is left unchanged.
                    btnAddToJob.Visible =
                    btnCreateCustom.Visible =
                    btnMixNow.Visible =
                    btnMixSheet.Visible =
                    btnPrintLabel.Visible =
                    btnCreateRepairOrder.Visible = false;
                    SaveSelectButton = SaveSelectButtonState.Save; //start in edit mode
                    AcceptButton = TheSaveOrSelectButton;
                    ltRepairOrderNumber.Visible = false;
                }

                // For example, State 17 (Repairable plus Mixable) enables only Mix Now, disables
                // the other four buttons and hides Change RTS.
                btnCreateCustom.Enabled = (State & StateLocked) != 0;
                btnCreateRepairOrder.Enabled = (State & StateUnpaid) != 0;
                btnMixNow.Enabled = (State & StateMixable) != 0;
                btnAddToJob.Enabled = (State & StateAssignable) != 0;
                btnChangeRTS.Visible = (State & StateRTS) != 0;
            }

            // config option to hide button
            if (ConfigurationSettings.UserInterface.MixLogic.MixAmountScreen.AllowSaveAsCustom == false)
            {
                // Runs after both branches, so it also overrides the pending branch's visible =
                // true.
                btnCreateCustom.Visible = false;
            }
        }

        private void btnSaveAsMixed_Click(object sender, EventArgs e)
        {
            ActionNotify(10);
        }

        private void btnApplyChanges_Click(object sender, EventArgs e)
        {
            ActionNotify(11);
        }

        private void btnCancelChanges_Click(object sender, EventArgs e)
        {
            ActionNotify(12);
        }

        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            // Reports the same code, 11, as btnApplyChanges_Click.
            ActionNotify(11);
        }


        private void btnChangeRTS_Click(object sender, EventArgs e)
        {

            // Clears any DialogResult already set on the form, so a form shown modally stays open
            // after this click.
            DialogResult = DialogResult.None;
            
            ActionNotify(13);

        }

        private void ltMixAmount_TextChanged(object sender, EventArgs e)
        {

        }

        private void ltRepairOrderNumber_Validating(object sender, CancelEventArgs e)
        {

            string text = ltRepairOrderNumber.TextValue.Trim();
            if (text.Length == 0)
            {

             }

        }

        private void ltMixAmount_Validating(object sender, CancelEventArgs e)
        {
            // A non-empty text from HandleDecimalValidating is an error message. It is shown as a
            // warning and focus returns to the field.
            string caption = (string)(trx)"Mix Amount";
            string text = Utility.HandleDecimalValidating(sender, e, caption);
            if (!string.IsNullOrEmpty(text))
            {
                ShowMessage_OK_Warning((string)(trx)caption, text);
                ltMixAmount.Focus();
            }
            else
            {
                decimal d = Utility.ParseDecimalGlobally(ltMixAmount.TextValue);
                // Zero or a negative amount writes nothing, so Units keeps its previous value.
                if (d > 0)
                {
                    txtHiddenMixAmount.Text = d.ToString("N2");
                    // The hidden box updates its source only on validation, which it never gets
                    // because it cannot be tabbed to. WriteValue therefore pushes the "N2" text to
                    // Units straight away; for example "2.5" is stored as "2.50".
                    txtHiddenMixAmount.DataBindings[0].WriteValue();
                }
            }
        }

        private void ltMixAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Which keys are let through is decided entirely by Utility.HandleDecimalKeyPress.
            Utility.HandleDecimalKeyPress(sender, e);
        }

    }
}

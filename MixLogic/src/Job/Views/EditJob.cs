/*
 * A job editing screen that forwards each button press to its owner as an ActionList code through
 * ActionNotify. Most handlers then call PerformUpdateState, and the resulting ulong state bit set
 * comes back through UpdateViewState. That method enables buttons, shows panels and columns, and
 * sets captions and title. It also records whether a repair order number is required. Both save
 * handlers read that flag before sending Save, so the check follows the most recently applied
 * state.
 */
using DRANEBEX;



using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MixLogic.Job.Views
{
    public partial class EditJob : BaseScreen
    {

        /// <summary>
        /// Starts true, so the number is required until UpdateViewState receives a state without
        /// the RepairOrderRequired bit. Every UpdateViewState call overwrites it.
        /// </summary>
        private bool RepairOrderRequired = true;
        /// <summary>
        /// One-way latch so the mix screen title is assigned only the first time the IsMixScreen
        /// bit is seen.
        /// </summary>
        private bool SetTitle = false;
        private System.ComponentModel.IContainer components = null;

        public EditJob()
        {
            InitializeComponent();

            // Fills the status list with exactly two entries, Open and Closed.
            this.lblJobStatus.LoadList(new object[]
            {
                new TranslationItemValue("Open"),
                new TranslationItemValue("Closed"),
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trim runs first, so a number made only of spaces counts as missing.
            if (this.RepairOrderRequired && string.IsNullOrEmpty(this.ltRepairOrderNumber.TextValue.Trim()))
            {
                this.ShowMessage_OK_Warning((string)(trx)"Repair Order", (string)(trx)"The Repair Order Number is required.");
                // Resetting DialogResult to None keeps a modal form open if the button would
                // otherwise close it.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Save is only sent once the repair order check passes.
            this.ActionNotify((int)ActionList.Save);
        }

        private void btnSelectVariant_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.SelectVariant);
            // Re-queries state after the action so the button enablement reflects any change the
            // action made.
            this.PerformUpdateState();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // These tab pages are taken out on every load, so they never appear even though the
            // designer creates them.
            tc.TabPages.Remove(tpPSG);
            tc.TabPages.Remove(tpMaterials);

            this.ltRepairOrderNumber.Focus();
        }

        private void btnMixNow_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.MixNow);
            this.PerformUpdateState();
        }

        private void btnChangeMixAmount_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.ChangeMixAmount);
            this.PerformUpdateState();
        }

        private void btnPrintMixSheet_Click(object sender, EventArgs e)
        {
            // Printing sends no PerformUpdateState afterwards, so the view state is left as it
            // was.
            this.ActionNotify((int)ActionList.PrintMixSheet);
        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.PrintLabel);
        }

        private void btnAddColorApplication_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.AddColorApplication);
            this.PerformUpdateState();
        }

        private void btnAddAccentColor_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.AddAccentColor);
            this.PerformUpdateState();
        }

        private void btnMakeRTS_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.MakeRTS);
            this.PerformUpdateState();
        }

        private void btnAddClear_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.AddClear);
            this.PerformUpdateState();
        }

        protected override void UpdateViewState(ulong State)
        {
            base.UpdateViewState(State);

            // This array and flags are parallel: controls[i] is enabled exactly when flags[i] is
            // set. A new button must be added at the same index in both, or it will read the wrong
            // bit.
            Control[] controls = new Control[]
            {
                btnAddAccentColor,
                btnAddClear,
                btnAddColorApplication,
                btnChangeMixAmount,
                btnMakeRTS,
                btnMixNow,
                btnPrintLabel,
                btnPrintMixSheet,
                btnSelectVariant,
                btnDeleteMix,
                btnSaveAsCustom,
            };

            ulong[] flags = new ulong[]
            {
                Job.JobUpdateState.CanAddAccentColor,
                Job.JobUpdateState.CanAddClear,
                Job.JobUpdateState.CanAddColorApplication,
                Job.JobUpdateState.CanChangeMixAmount,
                Job.JobUpdateState.CanMakeRTS,
                Job.JobUpdateState.CanMixNow,
                Job.JobUpdateState.CanPrintLabel,
                Job.JobUpdateState.CanPrintMixSheet,
                Job.JobUpdateState.CanSelectVariant,
                Job.JobUpdateState.CanDeleteSelectedMix,
                Job.JobUpdateState.CanSaveAsCustomMix,
            };

            // For example, if State holds only CanMixNow, btnMixNow is enabled and the other ten
            // listed buttons are disabled.
            for (int i = 0; i < controls.Length; i++)
                controls[i].Enabled = (State & flags[i]) != 0;

            if ((State & Job.JobUpdateState.CanUpdatePaintButtons) != 0)
                pnlPaintButtons.Visible = true;
            else
                pnlPaintButtons.Visible = false;

            // These three checks run in order, so if several mode bits are set, Save wins over
            // Print, and Print wins over Mix. If none are set, the caption keeps its previous
            // text.
            if ((State & Job.JobUpdateState.IsSelectMode) != 0)
                TheSaveOrSelectButton.Text = (string)(trx)"Mix";

            if ((State & Job.JobUpdateState.IsPrintMode) != 0)
                TheSaveOrSelectButton.Text = (string)(trx)"Print";

            if ((State & Job.JobUpdateState.IsEditMode) != 0)
                TheSaveOrSelectButton.Text = (string)(trx)"Save";

            if ((State & Job.JobUpdateState.IsMixScreen) != 0)
            {
                if (!SetTitle)
                {
                    SetTitle = true;
                    this.TopTitle = (string)(trx)"Mix Information";
                    this.TopDescription = (string)(trx)"Add relevant information for this mix before continuing.";
                    // Invalidate repaints the form so the new title and description show at once.
                    this.Invalidate();
                }

            }

            if ((State & Job.JobUpdateState.RepairOrderRequired) != 0)
            {
                // required
                this.RepairOrderRequired = true;
            }
            else
            {
                // optional
                this.RepairOrderRequired = false;
            }

            // This only ever sets ReadOnly to true. A later state without the bit does not make
            // the fields editable again here.
            if ((State & Job.JobUpdateState.RepairOrderNotEditable) != 0)
            {
                this.ltRepairOrderNumber.ReadOnly = true;
                this.ltGeneral_RepairOrderNumber.ReadOnly = true;
            }

            // Shows the mix cost column only when the state allows displaying cost.
            if ((State & Job.JobUpdateState.AllowDisplayCost) != 0)
                this.colMixCost.Visible = true;
            else
                this.colMixCost.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.Cancel);
        }

        private void btnDeleteMix_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.DeleteMix);
            this.PerformUpdateState();
        }

        private void btnSaveAsCustom_Click(object sender, EventArgs e)
        {
            this.ActionNotify((int)ActionList.SaveToCustomMix);
        }

        /// <summary>
        /// Applies the same repair order check as btnSave_Click and always sends Save, whatever
        /// caption (Mix, Print or Save) the button currently shows.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            if (this.RepairOrderRequired && string.IsNullOrEmpty(this.ltRepairOrderNumber.TextValue.Trim()))
            {
                this.ShowMessage_OK_Warning((string)(trx)"Repair Order", (string)(trx)"The Repair Order Number is required.");
                this.DialogResult = DialogResult.None;
                return;
            }

            this.ActionNotify((int)ActionList.Save);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on an explicit dispose, not from a
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

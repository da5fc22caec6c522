/*
 * Defines the repair order dialog screen: one text field, bound to the model's RepairOrderNumber,
 * placed in the base screen's work panel, with the save or select button relabelled OK. Pressing
 * OK, by click or by Enter through AcceptButton, only notifies the OK action and keeps the dialog
 * open, so closing it is left to the handler of that action.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MixLogic.MessageBox.Models;
#endregion

namespace MixLogic.MessageBox.Views
{
    /// <summary>
    /// Dialog asking for a repair order number; the controller decides whether the entry is
    /// accepted.
    /// </summary>
    public class RepairOrderNumberRequired : DRANEBEX.BaseScreen
    {
        public RepairOrderNumberRequired()
        {
            InitializeComponent();
        }

        private DRANEBEX.LabelText ltRepairOrderNumber;

        #region Auto Generated Code
        private System.ComponentModel.IContainer components = null;

        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            // Keeps the dialog open; only the controller closes it once the number is non-blank.
            this.DialogResult = DialogResult.None;

            ActionNotify(MixLogic.MessageBox.Actions.RepairOrderNumberRequired.OK);
        }

        private void ltRepairOrderNumber_Validating(object sender, CancelEventArgs e)
        {
            // Empty or blank input is not rejected here and focus may leave the field.
            string Answer = this.ltRepairOrderNumber.TextValue.Trim();
            
            if (Answer.Length == 0)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the field's TextValue to RepairOrderNumber on ModelBindingSource1, whose data
        /// source is typed as the dialog model, so typed text reaches that model through the
        /// binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.ltRepairOrderNumber = new DRANEBEX.LabelText();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 165);
            this.ButtonPanel.Size = new System.Drawing.Size(503, 60);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.ltRepairOrderNumber);
            this.WorkPanel.Size = new System.Drawing.Size(503, 85);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.MessageBox.Models.RepairOrderNumberRequired);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(321, 230);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(71, 230);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(196, 230);
            this.TheSaveOrSelectButton.Text = "OK";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // ltRepairOrderNumber
            // 
            this.ltRepairOrderNumber.AllCaps = false;
            this.ltRepairOrderNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ltRepairOrderNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltRepairOrderNumber.Caption = "Repair Order Number";
            this.ltRepairOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "RepairOrderNumber", true));
            this.ltRepairOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltRepairOrderNumber.IsReadOnly = false;
            this.ltRepairOrderNumber.Location = new System.Drawing.Point(157, 17);
            this.ltRepairOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltRepairOrderNumber.MaxLength = 32767;
            this.ltRepairOrderNumber.MustBeNumeric = false;
            this.ltRepairOrderNumber.Name = "ltRepairOrderNumber";
            this.ltRepairOrderNumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltRepairOrderNumber.PasswordCharacter = '\0';
            this.ltRepairOrderNumber.ReadOnly = false;
            this.ltRepairOrderNumber.Required = false;
            this.ltRepairOrderNumber.Size = new System.Drawing.Size(189, 50);
            this.ltRepairOrderNumber.TabIndex = 0;
            this.ltRepairOrderNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltRepairOrderNumber.TextValue = "";
            this.ltRepairOrderNumber.Validating += new System.ComponentModel.CancelEventHandler(this.ltRepairOrderNumber_Validating);
            // 
            // RepairOrderNumberRequired
            // 
            this.AcceptButton = this.TheSaveOrSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 265);
            this.Name = "RepairOrderNumberRequired";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
            this.Text = "Designs by SelreVex";
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

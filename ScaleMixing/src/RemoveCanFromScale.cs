/*
 * Modal prompt that asks the operator to remove the can from the scale and closes when Continue is
 * clicked. It uses the branded icon when one is set.
 */
using System;
using System.Windows.Forms;
using ConfigurationSettings;

namespace ScaleMixing
{
	public class RemoveCanFromScale : DRANEBEX.BaseScreen
	{
		public RemoveCanFromScale()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Without a branded icon the form keeps its default icon.
			if (DRANEBEX.BaseScreen.BrandedIcon != null)
				this.Icon = DRANEBEX.BaseScreen.BrandedIcon;
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a form shown with ShowDialog and returns OK to the
			// caller; Continue is also the AcceptButton, so Enter does the same.
			this.DialogResult = DialogResult.OK;
		}
        
        #region Windows Generated Stuff
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );

        }

        #region Windows Form Designer generated code


        private void InitializeComponent()
        {
            this.lblInformation = new System.Windows.Forms.Label();
            this.btnContinue = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnContinue);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 208);
            this.ButtonPanel.Size = new System.Drawing.Size(497, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnContinue, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.lblInformation);
            this.WorkPanel.Size = new System.Drawing.Size(497, 128);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(318, 273);
            this.TheHomeButton.Visible = false;
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(68, 273);
            this.TheBackButton.Visible = false;
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(193, 273);
            // 
            // lblInformation
            // 
            this.lblInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInformation.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Bold);
            this.lblInformation.Location = new System.Drawing.Point(57, 33);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(382, 63);
            this.lblInformation.TabIndex = 2;
            this.lblInformation.Text = "Remove the can from the scale.  Click the Continue button.";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnContinue
            // 
            this.btnContinue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnContinue.DoubleHeight = false;
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnContinue.ForeColor = System.Drawing.Color.Black;
            this.btnContinue.Location = new System.Drawing.Point(210, 15);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(87, 30);
            this.btnContinue.TabIndex = 0;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseStandardStyle = false;
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // RemoveCanFromScale
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 308);
            this.Name = "RemoveCanFromScale";
            this.Text = "Designs by Sample Studio";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private DRANEBEX.Button btnContinue;
        private System.Windows.Forms.Label lblInformation;
        private System.ComponentModel.IContainer components = null;

    }
}

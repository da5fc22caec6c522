namespace ScaleMixing
{
    partial class Overpour
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblInformation = new System.Windows.Forms.Label();
            this.btnRecalculate = new DRANEBEX.Button();
            this.btnContinue = new DRANEBEX.Button();
            this.btnCancel = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnCancel);
            this.ButtonPanel.Controls.Add(this.btnContinue);
            this.ButtonPanel.Controls.Add(this.btnRecalculate);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 317);
            this.ButtonPanel.Size = new System.Drawing.Size(612, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnRecalculate, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnContinue, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnCancel, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.lblInformation);
            this.WorkPanel.Size = new System.Drawing.Size(612, 237);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(376, 382);
            this.TheHomeButton.Visible = false;
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(126, 382);
            this.TheBackButton.Visible = false;
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(251, 382);
            // 
            // lblInformation
            // 
            this.lblInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInformation.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Bold);
            this.lblInformation.Location = new System.Drawing.Point(3, 14);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(609, 194);
            this.lblInformation.TabIndex = 0;
            this.lblInformation.Text = "The current toner has been poured over tolerance.  Please select your action from below.";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRecalculate
            // 
            this.btnRecalculate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRecalculate.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            this.btnRecalculate.DoubleHeight = false;
            this.btnRecalculate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecalculate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnRecalculate.ForeColor = System.Drawing.Color.Black;
            this.btnRecalculate.Location = new System.Drawing.Point(216, 15);
            this.btnRecalculate.Name = "btnRecalculate";
            this.btnRecalculate.Size = new System.Drawing.Size(87, 30);
            this.btnRecalculate.TabIndex = 0;
            this.btnRecalculate.Text = "Recalculate";
            this.btnRecalculate.UseStandardStyle = false;
            this.btnRecalculate.UseVisualStyleBackColor = false;
            this.btnRecalculate.Click += new System.EventHandler(this.btnRecalculate_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnContinue.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            this.btnContinue.DoubleHeight = false;
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnContinue.ForeColor = System.Drawing.Color.Black;
            this.btnContinue.Location = new System.Drawing.Point(309, 15);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(87, 30);
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseStandardStyle = false;
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            this.btnCancel.DoubleHeight = false;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(3, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel Mix";
            this.btnCancel.UseStandardStyle = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Overpour
            // 
            this.AutoHideViews = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 417);
            this.Name = "Overpour";
            this.Text = "Designs by Fabrikam";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblInformation;
        private DRANEBEX.Button btnContinue;
        private DRANEBEX.Button btnRecalculate;
        private DRANEBEX.Button btnCancel;
    }
}

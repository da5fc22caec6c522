namespace ScaleMixing {
    partial class Underpour {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblInformation = new System.Windows.Forms.Label();
            this.btnContinue = new DRANEBEX.Button();
            this.btnCorrect = new DRANEBEX.Button();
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
            this.ButtonPanel.Controls.Add(this.btnCorrect);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 208);
            this.ButtonPanel.Size = new System.Drawing.Size(497, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnCorrect, 0);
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
            this.lblInformation.Location = new System.Drawing.Point(3, 10);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(491, 96);
            this.lblInformation.TabIndex = 1;
            this.lblInformation.Text = "The current toner has been poured under tolerance.  Please select your action fro" +
    "m below.";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnContinue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnContinue.DoubleHeight = false;
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnContinue.ForeColor = System.Drawing.Color.Black;
            this.btnContinue.Location = new System.Drawing.Point(251, 15);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(87, 30);
            this.btnContinue.TabIndex = 3;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseStandardStyle = false;
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnCorrect
            // 
            this.btnCorrect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCorrect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCorrect.DoubleHeight = false;
            this.btnCorrect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCorrect.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnCorrect.ForeColor = System.Drawing.Color.Black;
            this.btnCorrect.Location = new System.Drawing.Point(158, 15);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Size = new System.Drawing.Size(87, 30);
            this.btnCorrect.TabIndex = 2;
            this.btnCorrect.Text = "Correct";
            this.btnCorrect.UseStandardStyle = false;
            this.btnCorrect.UseVisualStyleBackColor = false;
            this.btnCorrect.Click += new System.EventHandler(this.btnCorrect_Click);
            // 
            // Underpour
            // 
            this.AutoHideViews = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 308);
            this.Name = "Underpour";
            this.Text = "Designs by SelreVex";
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
        private DRANEBEX.Button btnCorrect;
    }
}

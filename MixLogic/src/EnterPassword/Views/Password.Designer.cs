namespace MixLogic.EnterPassword.Views
{
    public class Password : DRANEBEX.BaseScreen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DRANEBEX.LabelText ltPassword;

        public Password()
        {
            InitializeComponent();
        }

        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            ActionNotify(Actions.Password.Login);
            PerformUpdateState();
        }

        protected override void UpdateViewState(ulong State)
        {
            base.UpdateViewState(State);
            if ((State & ViewStates.Password.ShowIncorrectPassword) != 0)
            {
                ShowMessage_OK_Warning("Password", "The password you have entered is incorrect");
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ltPassword = new DRANEBEX.LabelText();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 233);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.ltPassword);
            this.WorkPanel.Size = new System.Drawing.Size(569, 153);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.EnterPassword.Models.Password);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 298);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 298);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 298);
            this.TheSaveOrSelectButton.Text = "Login";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // ltPassword
            // 
            this.ltPassword.AllCaps = false;
            this.ltPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ltPassword.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ltPassword.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltPassword.Caption = "Password";
            this.ltPassword.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "PasswordText", true));
            this.ltPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltPassword.Location = new System.Drawing.Point(190, 51);
            this.ltPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltPassword.Name = "ltPassword";
            this.ltPassword.Padding = new System.Windows.Forms.Padding(2);
            this.ltPassword.ReadOnly = false;
            this.ltPassword.Required = false;
            this.ltPassword.Size = new System.Drawing.Size(189, 50);
            this.ltPassword.TabIndex = 0;
            this.ltPassword.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltPassword.TextValue = "";
            // 
            // Password
            // 
            this.AcceptButton = this.TheSaveOrSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 333);
            this.Name = "Password";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.hidden;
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

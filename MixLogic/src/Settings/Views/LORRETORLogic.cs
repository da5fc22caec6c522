/*
 * Settings tab that edits the LORRETOR login, password, job export folder, BSM export folder and
 * BSM shop ID, reading and writing them through Data.LORRETORLogic. The ISettingUI methods fill
 * the controls, check that login, password and job folder are all set or all blank, and save the
 * trimmed values; TabPageCaption names the tab. Event handlers keep the check boxes and folder
 * boxes in step: unticking a box clears its folder, and the job folder text ticks or unticks its
 * box as it changes. Browse buttons fill a folder from a folder picker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ApplicationIntegration.SettingsIntegration;
using System.Diagnostics;

namespace MixLogic.Settings.Views
{
    /// <summary>
    /// Settings tab for the LORRETOR account login and the job and BSM export folders.
    /// </summary>
    public class LORRETORLogic : UserControl, ISettingUI
    {
        private DRANEBEX.LabelText ltAccountLogin;
        private DRANEBEX.LabelText ltPassword;
        private FlowLayoutPanel flowLayoutPanel1;
        private TextBox txtLORRETORInfo;
        private Label label1;
        private CheckBox cbMixExportFolder;
        private TextBox txtJobExportFolder;
        private Button btnExportFolderBrowse;
        private Panel panel1;
        private Label label2;
        private PictureBox picBoxLORRETORTrial;
        private Button btnAddExportBrowse;
        private TextBox txtAdditionalExport;
        private CheckBox cbAdditionalExport;
        private Label label3;
        private TextBox txtBSMShopID;
        private IContainer components = null;

        /// <summary>
        /// Controls and their handlers exist once InitializeComponent returns; values appear only
        /// after LoadSettings.
        /// </summary>
        public LORRETORLogic()
        {
            InitializeComponent();
        }

        private void LORRETORLogic_Load( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Values come from the in-memory cache in Data.LORRETORLogic, which its static constructor
        /// loads and Save replaces, not from a fresh file read.
        /// </summary>
        public void LoadSettings()
        {
            string username = Data.LORRETORLogic.UserName;
            string password = Data.LORRETORLogic.Password;
            string exportFolder = Data.LORRETORLogic.ExportFolder;
            string shopId = Data.LORRETORLogic.BSMShopID;
            string additionalFolder = Data.LORRETORLogic.AdditionalFolder;
            ltAccountLogin.TextValue = username;
            ltPassword.TextValue = password;
            // The boxes are only ever ticked here, never unticked. Setting the folder text below
            // also sets the job box through its TextChanged handler.
            if ( !string.IsNullOrEmpty( exportFolder.Trim() ) )
            {
                cbMixExportFolder.Checked = true;
            }
            if ( !string.IsNullOrEmpty( additionalFolder.Trim() ) )
            {
                // The BSM box is ticked before its text is set, and because txtAdditionalExport
                // has no TextChanged handler, this is the only place loading ticks it.
                cbAdditionalExport.Checked = true;
            }
            txtBSMShopID.Text = shopId;
            txtJobExportFolder.Text = exportFolder;
            txtAdditionalExport.Text = additionalFolder;
        }

        /// <summary>
        /// For example, login "a" with password and folder blank fails, shows the message and moves
        /// focus to the password field.
        /// </summary>
        public bool VerifySettings()
        {
            // Passes when login, password and job export folder are all filled or all blank, so
            // the link can be left unset; a partial entry fails. Blank means empty after trimming.
            if ( ( !string.IsNullOrEmpty( this.ltAccountLogin.TextValue.Trim() ) && !string.IsNullOrEmpty( this.ltPassword.TextValue.Trim() ) && !string.IsNullOrEmpty( this.txtJobExportFolder.Text.Trim() ) ) ||
                 ( string.IsNullOrEmpty( this.ltAccountLogin.TextValue.Trim() ) && string.IsNullOrEmpty( this.ltPassword.TextValue.Trim() ) && string.IsNullOrEmpty( this.txtJobExportFolder.Text.Trim() ) ) )
            {
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show( (string)(trx)"Please enter a LORRETORLogin Login, password, Export Folder location and try again.", "MixLogic" );

                // Focus goes to the first blank field, checked in the order login, password,
                // folder.
                if( string.IsNullOrEmpty( this.ltAccountLogin.TextValue.Trim() ) )
                    this.ltAccountLogin.Focus();
                else if( string.IsNullOrEmpty( this.ltPassword.TextValue.Trim() ) )
                    this.ltPassword.Focus();
                else if( string.IsNullOrEmpty( this.txtJobExportFolder.Text.Trim() ) )
                    this.txtJobExportFolder.Focus();

                return false;
            }
        }

        /// <summary>
        /// With a BSM folder set and shop ID blank, "1" is saved; with the folder blank and shop ID
        /// "7", "7" is saved with an empty folder, which makes Data.LORRETORLogic.Save write the
        /// five-field form.
        /// </summary>
        public void SaveSettings()
        {
            var additionalExport = string.Empty;
            var shopId = string.Empty;

            if ( !string.IsNullOrEmpty( txtAdditionalExport.Text.Trim() ) )
            {
                additionalExport = txtAdditionalExport.Text.Trim();
                // A BSM folder with no shop ID saves shop ID "1", the same default the browse
                // button fills in.
                if ( string.IsNullOrEmpty( txtBSMShopID.Text.Trim() ) )
                {
                    shopId = "1";
                }
            }
            // Runs whether or not a BSM folder is set, so a typed shop ID is saved even on its
            // own.
            if ( !string.IsNullOrEmpty( txtBSMShopID.Text.Trim() ) )
            {
                shopId = txtBSMShopID.Text.Trim();
            }

            // Folders and shop ID are trimmed; login and password are passed as typed.
            Data.LORRETORLogic.Save( ltAccountLogin.TextValue, ltPassword.TextValue, txtJobExportFolder.Text.Trim(), shopId, additionalExport );
        }

        public string TabPageCaption()
        {
            return "LORRETOR";
        }

        private void btnExportFolderBrowse_Click( object sender, EventArgs e )
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if ( dialog.ShowDialog( this ) == DialogResult.OK )
            {
                this.txtJobExportFolder.Text = dialog.SelectedPath;
                // A non-blank path already ticks the box through txtJobExportFolder_TextChanged;
                // this line ticks it in every case.
                this.cbMixExportFolder.Checked = true;
            }
        }

        /// <summary>
        /// Only unticking acts, by emptying the folder; ticking leaves the text alone.
        /// </summary>
        private void cbMixExportFolder_CheckedChanged( object sender, EventArgs e )
        {
            if ( !cbMixExportFolder.Checked )
            {
                this.txtJobExportFolder.Text = String.Empty;
            }
        }

        /// <summary>
        /// Non-blank text ticks the box and blank text clears it. Whitespace only counts as blank,
        /// so unticking then wipes that text through cbMixExportFolder_CheckedChanged.
        /// </summary>
        private void txtJobExportFolder_TextChanged( object sender, EventArgs e )
        {
            if ( txtJobExportFolder.Text.Trim().Length > 0 )
            {
                cbMixExportFolder.Checked = true;
            }
            else
            {
                cbMixExportFolder.Checked = false;
            }
        }

        /// <summary>
        /// Hands the web address to the shell, which opens it in the default browser.
        /// </summary>
        private void picBoxLORRETORTrial_Click( object sender, EventArgs e )
        {
            // open URL in a web browser.
            Process.Start( @"https://pmclogictrial.booking.appointmentreminder.com/" );
        }

        private void btnAddExportBrowse_Click( object sender, EventArgs e )
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if ( dialog.ShowDialog( this ) == DialogResult.OK )
            {
                this.txtAdditionalExport.Text = dialog.SelectedPath;
                this.cbAdditionalExport.Checked = true;
                // The check is on the untrimmed text, so a shop ID of only spaces is kept rather
                // than replaced; SaveSettings then trims it to blank and, with a folder set, saves
                // "1" anyway.
                if ( string.IsNullOrEmpty( txtBSMShopID.Text ) )
                {
                    txtBSMShopID.Text = "1";
                }
            }
        }

        /// <summary>
        /// Unticking clears both the BSM folder and the shop ID, so neither is saved.
        /// </summary>
        private void cbAdditionalExport_CheckedChanged( object sender, EventArgs e )
        {
            if ( !cbAdditionalExport.Checked )
            {
                this.txtAdditionalExport.Text = string.Empty;
                txtBSMShopID.Text = string.Empty;
            }
        }

        /// <summary>
        /// Releases the component container when disposing, then lets the base control dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds and places every control, loads the info texts from the form's resources and
        /// wires the handlers; layout stays suspended until the end, and the picture box is set up
        /// between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( LORRETORLogic ) );
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.ltAccountLogin = new DRANEBEX.LabelText();
            this.ltPassword = new DRANEBEX.LabelText();
            this.txtLORRETORInfo = new TextBox();
            this.label1 = new Label();
            this.cbMixExportFolder = new CheckBox();
            this.txtJobExportFolder = new TextBox();
            this.btnExportFolderBrowse = new Button();
            this.panel1 = new Panel();
            this.txtAdditionalExport = new TextBox();
            this.cbAdditionalExport = new CheckBox();
            this.btnAddExportBrowse = new Button();
            this.label2 = new Label();
            this.picBoxLORRETORTrial = new PictureBox();
            this.label3 = new Label();
            this.txtBSMShopID = new TextBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ( (ISupportInitialize)this.picBoxLORRETORTrial ).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top;
            this.flowLayoutPanel1.Controls.Add( this.ltAccountLogin );
            this.flowLayoutPanel1.Controls.Add( this.ltPassword );
            this.flowLayoutPanel1.Location = new Point( 3, 280 );
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size( 498, 74 );
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // ltAccountLogin
            // 
            this.ltAccountLogin.AllCaps = false;
            this.ltAccountLogin.Anchor = AnchorStyles.Top;
            this.ltAccountLogin.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ltAccountLogin.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            this.ltAccountLogin.Caption = "LORRETORLogic Login";
            this.ltAccountLogin.Font = new Font( "Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0 );
            this.ltAccountLogin.IsReadOnly = false;
            this.ltAccountLogin.Location = new Point( 3, 4 );
            this.ltAccountLogin.Margin = new Padding( 3, 4, 3, 4 );
            this.ltAccountLogin.MaxLength = 32767;
            this.ltAccountLogin.MustBeNumeric = false;
            this.ltAccountLogin.Name = "ltAccountLogin";
            this.ltAccountLogin.Padding = new Padding( 2 );
            this.ltAccountLogin.PasswordCharacter = '\0';
            this.ltAccountLogin.ReadOnly = false;
            this.ltAccountLogin.Required = true;
            this.ltAccountLogin.Size = new Size( 240, 50 );
            this.ltAccountLogin.TabIndex = 0;
            this.ltAccountLogin.TextAlgin = HorizontalAlignment.Left;
            this.ltAccountLogin.TextValue = "";
            // 
            // ltPassword
            // 
            this.ltPassword.AllCaps = false;
            this.ltPassword.Anchor = AnchorStyles.Top;
            this.ltPassword.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ltPassword.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            this.ltPassword.Caption = "Password";
            this.ltPassword.Font = new Font( "Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0 );
            this.ltPassword.IsReadOnly = false;
            this.ltPassword.Location = new Point( 249, 4 );
            this.ltPassword.Margin = new Padding( 3, 4, 3, 4 );
            this.ltPassword.MaxLength = 32767;
            this.ltPassword.MustBeNumeric = false;
            this.ltPassword.Name = "ltPassword";
            this.ltPassword.Padding = new Padding( 2 );
            this.ltPassword.PasswordCharacter = '*';
            this.ltPassword.ReadOnly = false;
            this.ltPassword.Required = true;
            this.ltPassword.Size = new Size( 240, 50 );
            this.ltPassword.TabIndex = 1;
            this.ltPassword.TextAlgin = HorizontalAlignment.Left;
            this.ltPassword.TextValue = "";
            // 
            // txtLORRETORInfo
            // 
            this.txtLORRETORInfo.Anchor = AnchorStyles.Top;
            this.txtLORRETORInfo.Location = new Point( 3, 18 );
            this.txtLORRETORInfo.Multiline = true;
            this.txtLORRETORInfo.Name = "txtLORRETORInfo";
            this.txtLORRETORInfo.ReadOnly = true;
            this.txtLORRETORInfo.Size = new Size( 498, 159 );
            this.txtLORRETORInfo.TabIndex = 5;
            this.txtLORRETORInfo.Text = resources.GetString( "txtLORRETORInfo.Text" );
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.Location = new Point( 3, 180 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 498, 107 );
            this.label1.TabIndex = 6;
            this.label1.Text = resources.GetString( "label1.Text" );
            // 
            // cbMixExportFolder
            // 
            this.cbMixExportFolder.AutoSize = true;
            this.cbMixExportFolder.Location = new Point( 3, 5 );
            this.cbMixExportFolder.Name = "cbMixExportFolder";
            this.cbMixExportFolder.Size = new Size( 197, 21 );
            this.cbMixExportFolder.TabIndex = 7;
            this.cbMixExportFolder.Text = "Export my jobs to this folder:";
            this.cbMixExportFolder.UseVisualStyleBackColor = true;
            this.cbMixExportFolder.CheckedChanged += new EventHandler( this.cbMixExportFolder_CheckedChanged );
            // 
            // txtJobExportFolder
            // 
            this.txtJobExportFolder.Location = new Point( 3, 31 );
            this.txtJobExportFolder.MaxLength = 2048;
            this.txtJobExportFolder.Name = "txtJobExportFolder";
            this.txtJobExportFolder.Size = new Size( 451, 25 );
            this.txtJobExportFolder.TabIndex = 8;
            this.txtJobExportFolder.TextChanged += new EventHandler( this.txtJobExportFolder_TextChanged );
            // 
            // btnExportFolderBrowse
            // 
            this.btnExportFolderBrowse.Location = new Point( 460, 30 );
            this.btnExportFolderBrowse.Name = "btnExportFolderBrowse";
            this.btnExportFolderBrowse.Size = new Size( 27, 25 );
            this.btnExportFolderBrowse.TabIndex = 9;
            this.btnExportFolderBrowse.Text = "...";
            this.btnExportFolderBrowse.UseVisualStyleBackColor = true;
            this.btnExportFolderBrowse.Click += new EventHandler( this.btnExportFolderBrowse_Click );
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top;
            this.panel1.Controls.Add( this.txtBSMShopID );
            this.panel1.Controls.Add( this.label3 );
            this.panel1.Controls.Add( this.txtAdditionalExport );
            this.panel1.Controls.Add( this.cbAdditionalExport );
            this.panel1.Controls.Add( this.btnAddExportBrowse );
            this.panel1.Controls.Add( this.cbMixExportFolder );
            this.panel1.Controls.Add( this.btnExportFolderBrowse );
            this.panel1.Controls.Add( this.txtJobExportFolder );
            this.panel1.Location = new Point( 3, 342 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size( 498, 141 );
            this.panel1.TabIndex = 10;
            // 
            // txtAdditionalExport
            // 
            this.txtAdditionalExport.Location = new Point( 249, 83 );
            this.txtAdditionalExport.MaxLength = 2048;
            this.txtAdditionalExport.Name = "txtAdditionalExport";
            this.txtAdditionalExport.Size = new Size( 205, 25 );
            this.txtAdditionalExport.TabIndex = 13;
            // 
            // cbAdditionalExport
            // 
            this.cbAdditionalExport.AutoSize = true;
            this.cbAdditionalExport.Location = new Point( 249, 62 );
            this.cbAdditionalExport.Name = "cbAdditionalExport";
            this.cbAdditionalExport.Size = new Size( 139, 21 );
            this.cbAdditionalExport.TabIndex = 13;
            this.cbAdditionalExport.Text = "BSM Export Folder:";
            this.cbAdditionalExport.UseVisualStyleBackColor = true;
            this.cbAdditionalExport.CheckedChanged += new EventHandler( this.cbAdditionalExport_CheckedChanged );
            // 
            // btnAddExportBrowse
            // 
            this.btnAddExportBrowse.Location = new Point( 460, 83 );
            this.btnAddExportBrowse.Name = "btnAddExportBrowse";
            this.btnAddExportBrowse.Size = new Size( 27, 25 );
            this.btnAddExportBrowse.TabIndex = 14;
            this.btnAddExportBrowse.Text = "...";
            this.btnAddExportBrowse.UseVisualStyleBackColor = true;
            this.btnAddExportBrowse.Click += new EventHandler( this.btnAddExportBrowse_Click );
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.Location = new Point( 3, 457 );
            this.label2.Name = "label2";
            this.label2.Size = new Size( 498, 40 );
            this.label2.TabIndex = 11;
            this.label2.Text = "If you are not currently a LORRETORLogic user, click on the image below for a demo and ‘free trial’.";
            // 
            // picBoxLORRETORTrial
            // 
            this.picBoxLORRETORTrial.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.picBoxLORRETORTrial.Cursor = Cursors.Hand;
            this.picBoxLORRETORTrial.Image = MixLogic.Properties.Resources.LORRETOR_FreeTrial;
            this.picBoxLORRETORTrial.Location = new Point( 197, 488 );
            this.picBoxLORRETORTrial.Name = "picBoxLORRETORTrial";
            this.picBoxLORRETORTrial.Size = new Size( 304, 340 );
            this.picBoxLORRETORTrial.SizeMode = PictureBoxSizeMode.Zoom;
            this.picBoxLORRETORTrial.TabIndex = 12;
            this.picBoxLORRETORTrial.TabStop = false;
            this.picBoxLORRETORTrial.Click += new EventHandler( this.picBoxLORRETORTrial_Click );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 3, 63 );
            this.label3.Name = "label3";
            this.label3.Size = new Size( 129, 17 );
            this.label3.TabIndex = 15;
            this.label3.Text = "BSM Export Shop ID:";
            // 
            // txtBSMShopID
            // 
            this.txtBSMShopID.Location = new Point( 3, 83 );
            this.txtBSMShopID.Name = "txtBSMShopID";
            this.txtBSMShopID.Size = new Size( 239, 25 );
            this.txtBSMShopID.TabIndex = 16;
            // 
            // LORRETORLogic
            // 
            this.AutoScaleDimensions = new SizeF( 7f, 17f );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.picBoxLORRETORTrial );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.txtLORRETORInfo );
            this.Controls.Add( this.flowLayoutPanel1 );
            this.Font = new Font( "Segoe UI", 9.75f );
            this.Margin = new Padding( 3, 4, 3, 4 );
            this.Name = "LORRETORLogic";
            this.Size = new Size( 504, 830 );
            this.Load += new EventHandler( this.LORRETORLogic_Load );
            this.flowLayoutPanel1.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( (ISupportInitialize)this.picBoxLORRETORTrial ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}

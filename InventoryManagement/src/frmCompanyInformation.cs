/*
 * Shows a Windows Forms dialog that edits a company and its contact record, then saves them
 * together with default company settings and a separate billing contact. Each constructor builds
 * the controls first and then, only outside the designer, calls InitializeData, which loads or
 * creates the records and copies their fields into the inputs. btnSave_Click reverses that copy
 * and commits the contact, company, billing contact and bill-to record in that order. The Company
 * and ContactInformation fields carry the records from load to save, and loading may add entries
 * to the shared Session lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static InventoryData.Manager;


namespace InventoryManagement
{
    /// <summary>
    /// panel1 and the Back, Home and SaveOrSelect buttons are inherited from frmBase; this class
    /// adds its own controls to panel1 and moves the inherited buttons.
    /// </summary>
    internal class frmCompanyInformation : frmBase
    {
        private FlowLayoutPanel flowLayoutPanel1;
        private TELDENO.ucLbl uiCompanyName;
        private TELDENO.ucLbl uiContactFirstName;
        private TELDENO.ucLbl uiContactLastName;
        private TELDENO.ucLbl uiAddressLine1;
        private TELDENO.ucLbl uiAddressLine2;
        private TELDENO.ucLbl uiPostalCode;
        private TELDENO.ucLbl uiState;
        private TELDENO.ucLbl uiCity;
        private TELDENO.ucLbl uiPhoneNumber;
        private TELDENO.ucLbl uiFaxNumber;
        private TELDENO.ucLbl uiEmailAddress;
        private Button btnSave;
        private TELDENO.ucDdl uiCountry;
        private Panel pnlButtons;
        /// <summary>
        /// Set by the second constructor or created in InitializeData, and then read again by
        /// btnSave_Click, so it is expected to be non-null once a run-time instance is built.
        /// </summary>
        private tblCompany Company;
        private TELDENO.ucLbl uiMobilePhone;
        /// <summary>
        /// Assigned on every branch of InitializeData and changed in place by btnSave_Click before
        /// it is committed.
        /// </summary>
        private tblContactInformation ContactInformation;

        public frmCompanyInformation()
        {
            InitializeComponent();
            // Data is loaded only at run time so the designer never reaches Session or the data
            // layer.
            if (!DesignMode) InitializeData();
        }

        /// <summary>
        /// Passing null gives the same result as the parameterless constructor, because
        /// InitializeData creates a new company whenever the field is null.
        /// </summary>
        public frmCompanyInformation(tblCompany Company)
        {
            InitializeComponent();
            if (!DesignMode)
            {
                this.Company = Company;
                InitializeData();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            uiCompanyName.Focus();
        }

        /// <summary>
        /// Fields flow left to right in flowLayoutPanel1, and a row ends at a SetFlowBreak or when
        /// the next field no longer fits in the 506-pixel width. For example, postal code, state
        /// and city give 93 + 179 + 230 = 502, while country plus mobile gives 251 + 252 = 503, so
        /// the phone field wraps to the next row. Pressing Enter clicks btnSave because the form's
        /// AcceptButton is set to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new Panel();
            this.btnSave = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.uiCompanyName = new TELDENO.ucLbl();
            this.uiContactFirstName = new TELDENO.ucLbl();
            this.uiContactLastName = new TELDENO.ucLbl();
            this.uiAddressLine1 = new TELDENO.ucLbl();
            this.uiAddressLine2 = new TELDENO.ucLbl();
            this.uiPostalCode = new TELDENO.ucLbl();
            this.uiState = new TELDENO.ucLbl();
            this.uiCity = new TELDENO.ucLbl();
            this.uiCountry = new TELDENO.ucDdl();
            this.uiMobilePhone = new TELDENO.ucLbl();
            this.uiPhoneNumber = new TELDENO.ucLbl();
            this.uiFaxNumber = new TELDENO.ucLbl();
            this.uiEmailAddress = new TELDENO.ucLbl();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Size = new Size(506, 467);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new Point(73, 552);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new Point(323, 552);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new Point(198, 552);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new Point(0, 407);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(506, 60);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.None;
            this.btnSave.BackColor = Color.FromArgb(241, 236, 24);
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.Black;
            this.btnSave.Location = new Point(216, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.uiCompanyName);
            this.flowLayoutPanel1.Controls.Add(this.uiContactFirstName);
            this.flowLayoutPanel1.Controls.Add(this.uiContactLastName);
            this.flowLayoutPanel1.Controls.Add(this.uiAddressLine1);
            this.flowLayoutPanel1.Controls.Add(this.uiAddressLine2);
            this.flowLayoutPanel1.Controls.Add(this.uiPostalCode);
            this.flowLayoutPanel1.Controls.Add(this.uiState);
            this.flowLayoutPanel1.Controls.Add(this.uiCity);
            this.flowLayoutPanel1.Controls.Add(this.uiCountry);
            this.flowLayoutPanel1.Controls.Add(this.uiMobilePhone);
            this.flowLayoutPanel1.Controls.Add(this.uiPhoneNumber);
            this.flowLayoutPanel1.Controls.Add(this.uiFaxNumber);
            this.flowLayoutPanel1.Controls.Add(this.uiEmailAddress);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(506, 407);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // uiCompanyName
            // 
            this.uiCompanyName.AllCaps = false;
            this.uiCompanyName.BackColor = SystemColors.Control;
            this.uiCompanyName.Caption = "Company Name";
            this.uiCompanyName.Casing = CharacterCasing.Normal;
            this.uiCompanyName.DecimalPlaces = 2;
            this.uiCompanyName.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.flowLayoutPanel1.SetFlowBreak(this.uiCompanyName, true);
            this.uiCompanyName.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiCompanyName.InputTextAlignment = HorizontalAlignment.Left;
            this.uiCompanyName.IntegerValue = 0;
            this.uiCompanyName.IsPhoneNumber = false;
            this.uiCompanyName.IsReadOnly = false;
            this.uiCompanyName.Location = new Point(0, 0);
            this.uiCompanyName.Margin = new Padding(0);
            this.uiCompanyName.MustBeEmailAddress = false;
            this.uiCompanyName.MustBeNumeric = false;
            this.uiCompanyName.Name = "uiCompanyName";
            this.uiCompanyName.Padding = new Padding(2);
            this.uiCompanyName.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiCompanyName.Required = true;
            this.uiCompanyName.Size = new Size(503, 50);
            this.uiCompanyName.TabIndex = 0;
            this.uiCompanyName.TextValue = "";
            this.uiCompanyName.UseSystemPasswordChar = false;
            // 
            // uiContactFirstName
            // 
            this.uiContactFirstName.AllCaps = false;
            this.uiContactFirstName.BackColor = SystemColors.Control;
            this.uiContactFirstName.Caption = "Contact First Name";
            this.uiContactFirstName.Casing = CharacterCasing.Normal;
            this.uiContactFirstName.DecimalPlaces = 2;
            this.uiContactFirstName.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiContactFirstName.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiContactFirstName.InputTextAlignment = HorizontalAlignment.Left;
            this.uiContactFirstName.IntegerValue = 0;
            this.uiContactFirstName.IsPhoneNumber = false;
            this.uiContactFirstName.IsReadOnly = false;
            this.uiContactFirstName.Location = new Point(0, 50);
            this.uiContactFirstName.Margin = new Padding(0);
            this.uiContactFirstName.MustBeEmailAddress = false;
            this.uiContactFirstName.MustBeNumeric = false;
            this.uiContactFirstName.Name = "uiContactFirstName";
            this.uiContactFirstName.Padding = new Padding(2);
            this.uiContactFirstName.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiContactFirstName.Required = true;
            this.uiContactFirstName.Size = new Size(251, 50);
            this.uiContactFirstName.TabIndex = 2;
            this.uiContactFirstName.TextValue = "";
            this.uiContactFirstName.UseSystemPasswordChar = false;
            // 
            // uiContactLastName
            // 
            this.uiContactLastName.AllCaps = false;
            this.uiContactLastName.BackColor = SystemColors.Control;
            this.uiContactLastName.Caption = "Contact Last Name";
            this.uiContactLastName.Casing = CharacterCasing.Normal;
            this.uiContactLastName.DecimalPlaces = 2;
            this.uiContactLastName.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.flowLayoutPanel1.SetFlowBreak(this.uiContactLastName, true);
            this.uiContactLastName.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiContactLastName.InputTextAlignment = HorizontalAlignment.Left;
            this.uiContactLastName.IntegerValue = 0;
            this.uiContactLastName.IsPhoneNumber = false;
            this.uiContactLastName.IsReadOnly = false;
            this.uiContactLastName.Location = new Point(251, 50);
            this.uiContactLastName.Margin = new Padding(0);
            this.uiContactLastName.MustBeEmailAddress = false;
            this.uiContactLastName.MustBeNumeric = false;
            this.uiContactLastName.Name = "uiContactLastName";
            this.uiContactLastName.Padding = new Padding(2);
            this.uiContactLastName.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiContactLastName.Required = true;
            this.uiContactLastName.Size = new Size(251, 50);
            this.uiContactLastName.TabIndex = 3;
            this.uiContactLastName.TextValue = "";
            this.uiContactLastName.UseSystemPasswordChar = false;
            // 
            // uiAddressLine1
            // 
            this.uiAddressLine1.AllCaps = false;
            this.uiAddressLine1.BackColor = SystemColors.Control;
            this.uiAddressLine1.Caption = "Address Line 1";
            this.uiAddressLine1.Casing = CharacterCasing.Normal;
            this.uiAddressLine1.DecimalPlaces = 2;
            this.uiAddressLine1.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.flowLayoutPanel1.SetFlowBreak(this.uiAddressLine1, true);
            this.uiAddressLine1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiAddressLine1.InputTextAlignment = HorizontalAlignment.Left;
            this.uiAddressLine1.IntegerValue = 0;
            this.uiAddressLine1.IsPhoneNumber = false;
            this.uiAddressLine1.IsReadOnly = false;
            this.uiAddressLine1.Location = new Point(0, 100);
            this.uiAddressLine1.Margin = new Padding(0);
            this.uiAddressLine1.MustBeEmailAddress = false;
            this.uiAddressLine1.MustBeNumeric = false;
            this.uiAddressLine1.Name = "uiAddressLine1";
            this.uiAddressLine1.Padding = new Padding(2);
            this.uiAddressLine1.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiAddressLine1.Required = true;
            this.uiAddressLine1.Size = new Size(503, 50);
            this.uiAddressLine1.TabIndex = 4;
            this.uiAddressLine1.TextValue = "";
            this.uiAddressLine1.UseSystemPasswordChar = false;
            // 
            // uiAddressLine2
            // 
            this.uiAddressLine2.AllCaps = false;
            this.uiAddressLine2.BackColor = SystemColors.Control;
            this.uiAddressLine2.Caption = "Address Line 2";
            this.uiAddressLine2.Casing = CharacterCasing.Normal;
            this.uiAddressLine2.DecimalPlaces = 2;
            this.uiAddressLine2.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.flowLayoutPanel1.SetFlowBreak(this.uiAddressLine2, true);
            this.uiAddressLine2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiAddressLine2.InputTextAlignment = HorizontalAlignment.Left;
            this.uiAddressLine2.IntegerValue = 0;
            this.uiAddressLine2.IsPhoneNumber = false;
            this.uiAddressLine2.IsReadOnly = false;
            this.uiAddressLine2.Location = new Point(0, 150);
            this.uiAddressLine2.Margin = new Padding(0);
            this.uiAddressLine2.MustBeEmailAddress = false;
            this.uiAddressLine2.MustBeNumeric = false;
            this.uiAddressLine2.Name = "uiAddressLine2";
            this.uiAddressLine2.Padding = new Padding(2);
            this.uiAddressLine2.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiAddressLine2.Required = false;
            this.uiAddressLine2.Size = new Size(503, 50);
            this.uiAddressLine2.TabIndex = 5;
            this.uiAddressLine2.TextValue = "";
            this.uiAddressLine2.UseSystemPasswordChar = false;
            // 
            // uiPostalCode
            // 
            this.uiPostalCode.AllCaps = false;
            this.uiPostalCode.BackColor = SystemColors.Control;
            this.uiPostalCode.Caption = "Postal Code";
            this.uiPostalCode.Casing = CharacterCasing.Normal;
            this.uiPostalCode.DecimalPlaces = 2;
            this.uiPostalCode.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiPostalCode.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiPostalCode.InputTextAlignment = HorizontalAlignment.Left;
            this.uiPostalCode.IntegerValue = 0;
            this.uiPostalCode.IsPhoneNumber = false;
            this.uiPostalCode.IsReadOnly = false;
            this.uiPostalCode.Location = new Point(0, 200);
            this.uiPostalCode.Margin = new Padding(0);
            this.uiPostalCode.MustBeEmailAddress = false;
            this.uiPostalCode.MustBeNumeric = false;
            this.uiPostalCode.Name = "uiPostalCode";
            this.uiPostalCode.Padding = new Padding(2);
            this.uiPostalCode.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiPostalCode.Required = true;
            this.uiPostalCode.Size = new Size(93, 50);
            this.uiPostalCode.TabIndex = 6;
            this.uiPostalCode.TextValue = "";
            this.uiPostalCode.UseSystemPasswordChar = false;
            this.uiPostalCode.Leave += new EventHandler(this.uiPostalCode_Leave);
            // 
            // uiState
            // 
            this.uiState.AllCaps = false;
            this.uiState.BackColor = SystemColors.Control;
            this.uiState.Caption = "State";
            this.uiState.Casing = CharacterCasing.Normal;
            this.uiState.DecimalPlaces = 2;
            this.uiState.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiState.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiState.ForeColor = Color.Black;
            this.uiState.InputTextAlignment = HorizontalAlignment.Left;
            this.uiState.IntegerValue = 0;
            this.uiState.IsPhoneNumber = false;
            this.uiState.IsReadOnly = false;
            this.uiState.Location = new Point(93, 200);
            this.uiState.Margin = new Padding(0);
            this.uiState.MustBeEmailAddress = false;
            this.uiState.MustBeNumeric = false;
            this.uiState.Name = "uiState";
            this.uiState.Padding = new Padding(2);
            this.uiState.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiState.Required = true;
            this.uiState.Size = new Size(179, 50);
            this.uiState.TabIndex = 7;
            this.uiState.TextValue = "";
            this.uiState.UseSystemPasswordChar = false;
            // 
            // uiCity
            // 
            this.uiCity.AllCaps = false;
            this.uiCity.BackColor = SystemColors.Control;
            this.uiCity.Caption = "City";
            this.uiCity.Casing = CharacterCasing.Normal;
            this.uiCity.DecimalPlaces = 2;
            this.uiCity.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.flowLayoutPanel1.SetFlowBreak(this.uiCity, true);
            this.uiCity.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiCity.InputTextAlignment = HorizontalAlignment.Left;
            this.uiCity.IntegerValue = 0;
            this.uiCity.IsPhoneNumber = false;
            this.uiCity.IsReadOnly = false;
            this.uiCity.Location = new Point(272, 200);
            this.uiCity.Margin = new Padding(0);
            this.uiCity.MustBeEmailAddress = false;
            this.uiCity.MustBeNumeric = false;
            this.uiCity.Name = "uiCity";
            this.uiCity.Padding = new Padding(2);
            this.uiCity.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiCity.Required = true;
            this.uiCity.Size = new Size(230, 50);
            this.uiCity.TabIndex = 8;
            this.uiCity.TextValue = "";
            this.uiCity.UseSystemPasswordChar = false;
            // 
            // uiCountry
            // 
            this.uiCountry.AllCaps = false;
            this.uiCountry.BackColor = SystemColors.Control;
            this.uiCountry.Caption = "Country";
            this.uiCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uiCountry.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiCountry.ForeColor = Color.Black;
            this.uiCountry.IsReadOnly = false;
            this.uiCountry.Location = new Point(0, 250);
            this.uiCountry.Margin = new Padding(0);
            this.uiCountry.MustBeNumeric = false;
            this.uiCountry.Name = "uiCountry";
            this.uiCountry.Padding = new Padding(2);
            this.uiCountry.Required = true;
            this.uiCountry.SelectedIndex = -1;
            this.uiCountry.SelectedItem = "";
            this.uiCountry.Size = new Size(251, 50);
            this.uiCountry.TabIndex = 9;
            this.uiCountry.TextValue = "";
            // 
            // uiMobilePhone
            // 
            this.uiMobilePhone.AllCaps = false;
            this.uiMobilePhone.BackColor = SystemColors.Control;
            this.uiMobilePhone.Caption = "Mobile Phone #";
            this.uiMobilePhone.Casing = CharacterCasing.Normal;
            this.uiMobilePhone.DecimalPlaces = 2;
            this.uiMobilePhone.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiMobilePhone.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiMobilePhone.InputTextAlignment = HorizontalAlignment.Left;
            this.uiMobilePhone.IntegerValue = 0;
            this.uiMobilePhone.IsPhoneNumber = true;
            this.uiMobilePhone.IsReadOnly = false;
            this.uiMobilePhone.Location = new Point(251, 250);
            this.uiMobilePhone.Margin = new Padding(0);
            this.uiMobilePhone.MustBeEmailAddress = false;
            this.uiMobilePhone.MustBeNumeric = false;
            this.uiMobilePhone.Name = "uiMobilePhone";
            this.uiMobilePhone.Padding = new Padding(2);
            this.uiMobilePhone.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiMobilePhone.Required = false;
            this.uiMobilePhone.Size = new Size(252, 50);
            this.uiMobilePhone.TabIndex = 10;
            this.uiMobilePhone.TextValue = "";
            this.uiMobilePhone.UseSystemPasswordChar = false;
            // 
            // uiPhoneNumber
            // 
            this.uiPhoneNumber.AllCaps = false;
            this.uiPhoneNumber.BackColor = SystemColors.Control;
            this.uiPhoneNumber.Caption = "Business Phone #";
            this.uiPhoneNumber.Casing = CharacterCasing.Normal;
            this.uiPhoneNumber.DecimalPlaces = 2;
            this.uiPhoneNumber.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiPhoneNumber.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiPhoneNumber.InputTextAlignment = HorizontalAlignment.Left;
            this.uiPhoneNumber.IntegerValue = 0;
            this.uiPhoneNumber.IsPhoneNumber = true;
            this.uiPhoneNumber.IsReadOnly = false;
            this.uiPhoneNumber.Location = new Point(0, 300);
            this.uiPhoneNumber.Margin = new Padding(0);
            this.uiPhoneNumber.MustBeEmailAddress = false;
            this.uiPhoneNumber.MustBeNumeric = false;
            this.uiPhoneNumber.Name = "uiPhoneNumber";
            this.uiPhoneNumber.Padding = new Padding(2);
            this.uiPhoneNumber.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiPhoneNumber.Required = false;
            this.uiPhoneNumber.Size = new Size(251, 50);
            this.uiPhoneNumber.TabIndex = 11;
            this.uiPhoneNumber.TextValue = "";
            this.uiPhoneNumber.UseSystemPasswordChar = false;
            // 
            // uiFaxNumber
            // 
            this.uiFaxNumber.AllCaps = false;
            this.uiFaxNumber.BackColor = SystemColors.Control;
            this.uiFaxNumber.Caption = "Fax #";
            this.uiFaxNumber.Casing = CharacterCasing.Normal;
            this.uiFaxNumber.DecimalPlaces = 2;
            this.uiFaxNumber.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiFaxNumber.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiFaxNumber.InputTextAlignment = HorizontalAlignment.Left;
            this.uiFaxNumber.IntegerValue = 0;
            this.uiFaxNumber.IsPhoneNumber = true;
            this.uiFaxNumber.IsReadOnly = false;
            this.uiFaxNumber.Location = new Point(251, 300);
            this.uiFaxNumber.Margin = new Padding(0);
            this.uiFaxNumber.MustBeEmailAddress = false;
            this.uiFaxNumber.MustBeNumeric = false;
            this.uiFaxNumber.Name = "uiFaxNumber";
            this.uiFaxNumber.Padding = new Padding(2);
            this.uiFaxNumber.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiFaxNumber.Required = false;
            this.uiFaxNumber.Size = new Size(252, 50);
            this.uiFaxNumber.TabIndex = 12;
            this.uiFaxNumber.TextValue = "";
            this.uiFaxNumber.UseSystemPasswordChar = false;
            // 
            // uiEmailAddress
            // 
            this.uiEmailAddress.AllCaps = false;
            this.uiEmailAddress.BackColor = SystemColors.Control;
            this.uiEmailAddress.Caption = "Contact Email Address";
            this.uiEmailAddress.Casing = CharacterCasing.Normal;
            this.uiEmailAddress.DecimalPlaces = 2;
            this.uiEmailAddress.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiEmailAddress.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiEmailAddress.InputTextAlignment = HorizontalAlignment.Left;
            this.uiEmailAddress.IntegerValue = 0;
            this.uiEmailAddress.IsPhoneNumber = false;
            this.uiEmailAddress.IsReadOnly = false;
            this.uiEmailAddress.Location = new Point(0, 350);
            this.uiEmailAddress.Margin = new Padding(0);
            this.uiEmailAddress.MustBeEmailAddress = true;
            this.uiEmailAddress.MustBeNumeric = false;
            this.uiEmailAddress.Name = "uiEmailAddress";
            this.uiEmailAddress.Padding = new Padding(2);
            this.uiEmailAddress.PercentageValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.uiEmailAddress.Required = true;
            this.uiEmailAddress.Size = new Size(503, 50);
            this.uiEmailAddress.TabIndex = 13;
            this.uiEmailAddress.TextValue = "";
            this.uiEmailAddress.UseSystemPasswordChar = false;
            // 
            // frmCompanyInformation
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new Size(516, 647);
            this.Name = "frmCompanyInformation";
            this.Text = "SelreVex - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Must run after InitializeComponent, because it writes into controls that method creates.
        /// </summary>
        private void InitializeData()
        {
            // With no company, both records start fresh; with a company whose contact id is 0,
            // only the contact record starts fresh.
            if (Company == null)
            {
                Company = AccountData.InitializedCompany();
                ContactInformation = AccountData.InitializedContactInformation();
            }
            else if (Company != null && Company.fkContactInformationId != 0)
            {
                // The stored contact is looked up by the company's contact foreign key id.
                ContactInformation = tblContactInformation.SelectOne(Company.fkContactInformationId);
            }
            else
            {
                ContactInformation = AccountData.InitializedContactInformation();
            }

            // country, state and contactTitle are later read through .Length, so the loaded or
            // initialized record must hold non-null strings for these three fields.
            var country = ContactInformation.fCountry;
            var state = ContactInformation.fState;
            var contactTitle = ContactInformation.fContactTitle;
            // Loaded values that are missing from the session lists are added so they can still be
            // shown and selected; empty values are skipped.
            if (country.Length > 0 && !Session.Countries.Contains(country)) Session.Countries.Add(country);
            if (state.Length > 0 && !Session.States.Contains(state)) Session.States.Add(state);
            if (contactTitle.Length > 0 && !Session.ContactTitles.Contains(contactTitle))
                Session.ContactTitles.Add(contactTitle);
            // The country list is filled from the translated names while the selection uses the
            // stored country text, so the two must match for the stored country to appear
            // selected.
            uiCountry.Items.AddRange(Session.CountriesTranslated.ToArray());
            uiCountry.SelectedItem = string.IsNullOrEmpty(country) ? string.Empty : country;
            // An empty stored state leaves the control at the empty text set in
            // InitializeComponent.
            if (state.Length > 0) uiState.TextValue = state;
            uiAddressLine1.TextValue = ContactInformation.fAddress1;
            uiAddressLine2.TextValue = ContactInformation.fAddress2;
            uiCity.TextValue = ContactInformation.fCity;
            uiCompanyName.TextValue = Company.fCompanyName;
            uiContactFirstName.TextValue = ContactInformation.fContactFirstName;
            uiContactLastName.TextValue = ContactInformation.fContactLastName;
            uiEmailAddress.TextValue = ContactInformation.fEmailAddress;
            uiFaxNumber.TextValue = ContactInformation.fFaxPhoneNumber;
            uiPhoneNumber.TextValue = ContactInformation.fBusinessPhoneNumber;
            uiPostalCode.TextValue = ContactInformation.fPostalCode;
            uiMobilePhone.TextValue = ContactInformation.fMobilePhoneNumber;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every field in panel1 passes validation.
            if (!IsDataValid(panel1, true)) return;
            // The contact title is cleared on every save, even if one was loaded, because this
            // dialog has no field for it.
            ContactInformation.fContactTitle = string.Empty;
            // A null country is saved as an empty string, so fCountry is not null after this step.
            if (uiCountry.TextValue != null)
                ContactInformation.fCountry = uiCountry.TextValue;
            else
                ContactInformation.fCountry = string.Empty;
            // When the state is null, the previously loaded state is kept instead of being
            // overwritten.
            if (uiState.TextValue != null) ContactInformation.fState = uiState.TextValue;
            ContactInformation.fCity = uiCity.TextValue;
            ContactInformation.fAddress1 = uiAddressLine1.TextValue;
            ContactInformation.fAddress2 = uiAddressLine2.TextValue;
            Company.fCompanyName = uiCompanyName.TextValue;
            ContactInformation.fContactFirstName = uiContactFirstName.TextValue;
            ContactInformation.fContactLastName = uiContactLastName.TextValue;
            ContactInformation.fEmailAddress = uiEmailAddress.TextValue;
            ContactInformation.fFaxPhoneNumber = uiFaxNumber.TextValue;
            ContactInformation.fBusinessPhoneNumber = uiPhoneNumber.TextValue;
            ContactInformation.fPostalCode = uiPostalCode.TextValue;
            ContactInformation.fMobilePhoneNumber = uiMobilePhone.TextValue;
            // The contact row is committed before it is attached to the company and before
            // Company.Commit, so the company is saved pointing at a stored contact record.
            ContactInformation.Commit();
            Company.fkContactInformation = ContactInformation;
            // The creator account is set to the current login on every save, including saves of an
            // existing company.
            Company.fkCreatedByAccount = Session.LoginAccount;
            Company.Commit();

            // Every save applies these defaults, so opening this dialog for an existing company
            // also resets its numbering and scanner settings.
            var companySettings = new CompanySettings(Company);
            companySettings.AllowUserToOverwriteJobNumber = true;
            companySettings.AllowUserToOverwritePONumber = true;
            companySettings.AutomaticallyAssignJobNumber = true;
            companySettings.AutomaticallyAssignPurchaseOrderNumber = true;
            // Scanner prefix and suffix are stored as semicolon-separated numeric strings, here
            // three values before the scan and one after.
            companySettings.BarcodeScannerPrefix = "57;56;32";
            companySettings.BarcodeScannerSuffix = "13";
            // Job and purchase order numbering both restart at 1 on each save.
            companySettings.NextJobNumber = "1";
            companySettings.PromptForJobNumber = true;
            companySettings.PromptForPONumber = true;
            companySettings.RequireJobNumber = true;
            companySettings.RequirePONumber = true;
            companySettings.SetNextPurchaseOrderNumber("1");
            companySettings.BillingSameAsCompany = true;

            // The billing contact is a separate row copied field by field from the company
            // contact, not a shared reference, so later edits to one do not change the other. The
            // copy runs after ContactInformation.Commit, so it takes the values just saved.
            var billToContactInformation = new tblContactInformation();
            billToContactInformation.fAddress1 = ContactInformation.fAddress1;
            billToContactInformation.fAddress2 = ContactInformation.fAddress2;
            billToContactInformation.fBusinessPhoneExtension = ContactInformation.fBusinessPhoneExtension;
            billToContactInformation.fBusinessPhoneNumber = ContactInformation.fBusinessPhoneNumber;
            billToContactInformation.fCity = ContactInformation.fCity;
            billToContactInformation.fContactFirstName = ContactInformation.fContactFirstName;
            billToContactInformation.fContactJobTitle = ContactInformation.fContactJobTitle;
            billToContactInformation.fContactLastName = ContactInformation.fContactLastName;
            billToContactInformation.fContactTitle = ContactInformation.fContactTitle;
            billToContactInformation.fCountry = ContactInformation.fCountry;
            billToContactInformation.fEmailAddress = ContactInformation.fEmailAddress;
            billToContactInformation.fFaxPhoneNumber = ContactInformation.fFaxPhoneNumber;
            // The copy keeps the creator id of the company contact.
            billToContactInformation.fkCreatedByAccountId = ContactInformation.fkCreatedByAccountId;
            billToContactInformation.fMobilePhoneNumber = ContactInformation.fMobilePhoneNumber;
            billToContactInformation.fNote = ContactInformation.fNote;
            billToContactInformation.fPostalCode = ContactInformation.fPostalCode;
            billToContactInformation.fState = ContactInformation.fState;
            // A new billing contact object is built and committed on every save; the company
            // contact row is never reused for it.
            billToContactInformation.Commit();

            // Company.CompanyId and the new contact row's id are read with .Value, so both Commit
            // calls above must have run first; reordering them would hit an empty id.
            var billTo = new tblBillTo(Company.CompanyId.Value, billToContactInformation.ContactInformationId.Value,
                Company.fCompanyName);
            // The bill-to record links the company id, the billing contact id and the company
            // name.
            billTo.Commit();

            // The session company is set only after all records are committed, before the contact
            // details are sent and the form closes.
            Session.LoginCompany = Company;

            // Runs only when every Commit above returned without an exception; if any of them
            // throws, the form stays open.
            RequestHandler.SendContactInformation(true);

            // The dialog closes only on the path where all records were written.
            Close();
        }

        /// <summary>
        /// Looks up city, state and country from the postal code once the field loses focus. An
        /// empty code or no match leaves the fields as typed.
        /// </summary>
        private void uiPostalCode_Leave(object sender, EventArgs e)
        {
            if (uiPostalCode.TextValue.Length > 0)
            {
                // The result is read at indexes 0, 1 and 2 as city, state and country, so any
                // non-null result must hold at least three entries.
                var csc = Session.CityStateCountryFromZip(uiPostalCode.TextValue);
                if (csc != null)
                {
                    var city = csc[0];
                    var state = csc[1];
                    var country = csc[2];
                    uiCity.TextValue = city;
                    uiState.TextValue = state;
                    // The country is chosen by its text, so it shows as selected only if it
                    // matches one of the translated names loaded into the list by InitializeData.
                    uiCountry.SelectedItem = country;
                    // Focus skips past the filled address fields straight to the mobile phone.
                    uiMobilePhone.Focus();
                }
            }
        }
    }
}

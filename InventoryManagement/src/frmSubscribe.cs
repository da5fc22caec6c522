/*
 * Shows the subscription key dialog, checks an entered key and saves it as the local subscription.
 * OnLoad fills the system ID, key, support phone label and a date-derived reference number from
 * the stored subscription info. It then starts a background thread that emails the company's
 * contact details to support, at most once per calendar day. The Save handler strips any ID
 * prefix, decodes the key against the system ID and saves the result; errors keep the dialog open.
 * The Cancel field records how the dialog was left, and the si field is shared between OnLoad and
 * the mail threads.
 */
using static InventoryData.Manager;
using SoftwareSubscription;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace InventoryManagement
{
    /// <summary>
    /// Dialog built on frmBase; panel1 and the three navigation buttons set up in
    /// InitializeComponent come from the base class.
    /// </summary>
    public class frmSubscribe : frmBase
    {
        /// <summary>
        /// Starts true; btnOK_Click and the early close at the end of OnLoad set it false, and
        /// btnCancel_Click sets it true again.
        /// </summary>
        public bool Cancel = true;
        /// <summary>
        /// Must be set before the form loads, because OnLoad reads it once to show the contact
        /// button and lay out the other buttons.
        /// </summary>
        public bool AllowUpdateContactInfo { get; set; } = false;
        /// <summary>
        /// Loaded in OnLoad and later read by the mail methods on a worker thread, so it must be
        /// assigned before those threads start.
        /// </summary>
        SoftwareSubscription.Subscription.SubscriptionInfo si;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtSubscriptionKey;
        private System.Windows.Forms.TextBox txtSystemId;
        private System.Windows.Forms.Label lblSubscriptionCode;
        private System.Windows.Forms.Label lblSystemId;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblCallCustomerSolutionsPhone;
        private StandardButton btnCancel;
        private StandardButton btnOK;
        private System.Windows.Forms.Label lblPWOD;
        private StandardButton btnUpdateContactInfo;

        public frmSubscribe()
        {
            InitializeComponent();
            // For this brand setting, the designer's instruction text is replaced with one that
            // does not tell the user to call.
            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.MixLogic)
            {
                lblMsg.Text = Translation.Essentials.trx("You will be asked to provide your System ID, which is shown below. Enter the subscription key provided and click Save.");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            btnUpdateContactInfo.Visible = AllowUpdateContactInfo;
            if (!AllowUpdateContactInfo)
            {
                // With the contact button hidden, Cancel and Save are centred: Cancel's right edge
                // sits 2 pixels left of the midpoint and Save's left edge 2 pixels right of it, so
                // with 75-pixel buttons Cancel starts at Width/2 - 77.
                btnCancel.Location = new System.Drawing.Point(this.Width / 2 - btnCancel.Width-2, btnCancel.Location.Y);
                btnOK.Location = new System.Drawing.Point(this.Width / 2 +2, btnOK.Location.Y);
            }
            //test for corruption
            var s1 = Directory.GetFiles(ConfigurationSettings.FilesAndFolders.SubscriptionFolder, "*corrupt*");
            // Any file in the subscription folder whose name contains "corrupt" triggers the
            // warning, but loading carries on either way.
            if (s1.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(Translation.Essentials.trx("Your license file has been corrupted.  This can occur when the computer is not properly shut down.  It can also occur if there is a hardware problem with your harddrive"), Translation.Essentials.trx("Corrupt License File"), MessageBoxButtons.OK);
            }

            si = Subscription.LoadSubscriptionInfo();

            // The request is a delegate that may be unset; when set, its prefix goes in front of
            // the numeric ID, and btnOK_Click removes exactly that many characters before parsing.
            if (ApplicationIntegration.Subscription.Requests.GetSubscriptionInformation != null)
            {
                txtSystemId.Text = string.Format("{0}{1}", ApplicationIntegration.Subscription.Requests.GetSubscriptionInformation().PrefixForSystemId, si.SystemId.ToString());
            }
            else
            {
                txtSystemId.Text = si.SystemId.ToString();
            }
            txtSubscriptionKey.Text = si.SubscriptionKey;
           
            // With a free-version number configured, the label shows two lines, each number
            // followed by its translated version name; otherwise it shows only the full-version
            // number.
            if (!string.IsNullOrEmpty(SoftwareSubscription.SubscriptionInformation.LiteVersionCustomerSolutionNumber))
            {
                this.lblCallCustomerSolutionsPhone.Text = string.Format("{0} ({1})\r\n{2} ({3})", SoftwareSubscription.SubscriptionInformation.LiteVersionCustomerSolutionNumber, Translation.Essentials.trx("Free Version"), Translation.Essentials.trx(SoftwareSubscription.SubscriptionInformation.FullVersionCustomerSolutionsNumber), Translation.Essentials.trx("Full Version"));
            }
            else
            {
                this.lblCallCustomerSolutionsPhone.Text = this.lblCallCustomerSolutionsPhone.Text = Translation.Essentials.trx(SoftwareSubscription.SubscriptionInformation.FullVersionCustomerSolutionsNumber);
            }
            


            DateTime ctime = System.DateTime.Now;
            // Built from four parts: the day padded on the left with '9' to two digits, the last
            // digit of the year, the same padded day again, then the year's first two digits. Day
            // 5 gives "95", then the year's last digit, "95", then its first two digits.
            string partial_Pwod = string.Format("{0}{1}{2}{3}", ctime.Day.ToString().PadLeft(2, '9'), ctime.Year.ToString().Substring(3), ctime.Day.ToString().PadLeft(2, '9'), ctime.Year.ToString().Substring(0, 2));
            this.lblPWOD.Text = string.Format("Ref #: {0}", partial_Pwod);

            bool permittedToSendEmail = true;
            // The file holds the date of the last mail on its first line; if it is missing, empty
            // or unparsable, a mail is allowed.
            if (File.Exists(ConfigurationSettings.FilesAndFolders.Settings_LastSubscriptionEmailSentFile))
            {
                //see if an email has been sent today
                string lastEmailSent = null;
                using (StreamReader sr = new StreamReader(ConfigurationSettings.FilesAndFolders.Settings_LastSubscriptionEmailSentFile))
                {
                    lastEmailSent = sr.ReadLine();
                }
                DateTime lastDateTimeEmailSent = DateTime.Now;
                if (DateTime.TryParse(lastEmailSent, out lastDateTimeEmailSent))
                {
                    // Day, month and year must all match today before the mail is skipped, so the
                    // same day in another month still allows one.
                    if (DateTime.Now.Day == lastDateTimeEmailSent.Day)
                    {
                        if (DateTime.Now.Month == lastDateTimeEmailSent.Month)
                        {
                            if (DateTime.Now.Year == lastDateTimeEmailSent.Year)
                            {
                                permittedToSendEmail = false;
                            }
                        }
                    }
                }
            }
            if (permittedToSendEmail)
            {
                // The date is written before the thread starts, so a failed send still counts as
                // today's one mail.
                using (StreamWriter sw = new StreamWriter(ConfigurationSettings.FilesAndFolders.Settings_LastSubscriptionEmailSentFile))
                {
                    sw.WriteLine(DateTime.Now.ToShortDateString());
                }
                // The program configuration decides which of the two mail methods runs; they
                // differ only in subject and sender label.
                if (ConfigurationSettings.Configuration.ProgramConfiguration == ConfigurationSettings.Configuration.eProgramConfiguration.SupplyLogic)
                {
                    (new System.Threading.Thread(SupplyLogic_SendEmail)).Start();
                }
                else
                {
                    (new System.Threading.Thread(SendEmail)).Start();
                }
            }

            // When this setting is false, the dialog closes at once with Cancel false. This
            // happens after the mail thread has started, so that thread still runs.
            if (!SoftwareSubscription.SubscriptionInformation.CheckAdminLogicForSubscriptionStatus)
            {
                Cancel = false;
                this.Close();
            }
        }

        /// <summary>
        /// Runs on its own thread: reads the login company name and contact record, builds an HTML
        /// table and passes it to CheckStatus.SendMail. Any exception is swallowed, so a failure
        /// leaves no message and does not end the process.
        /// </summary>
        private void SupplyLogic_SendEmail()
        {
            try
            {
                Session.CompanyData.GetContactInformation();
                string CompanyName = Session.LoginCompany.fCompanyName;
                tblContactInformation ct = Session.CompanyData.GetContactInformation();
                string ContactName = string.Format("{0} {1}", ct.fContactFirstName, ct.fContactLastName);
                string ContactEmail = ct.fEmailAddress;
                string ContactMobile = ct.fMobilePhoneNumber;
                string ContactBusinessPhone = ct.fBusinessPhoneNumber;
                string ContactFax = ct.fFaxPhoneNumber;
                string ContactAddress1 = ct.fAddress1;
                string ContactAddress2 = ct.fAddress2;
                string ContactCity = ct.fCity;
                string ContactState = ct.fState;
                string ContactPostalCode = ct.fPostalCode;
                string ContactCountry = ct.fCountry;

                string subject = string.Format("SupplyLogic System Id {0} Requests a Subscription Code", si.SystemId);
                // Values go into the table as they are, without HTML encoding; the System Id row
                // joins SubscriptionInformation's prefix and the numeric ID.
                string htmlBody = string.Format("<html><body style=\"font-family: Arial; font-size: 12pt;\"><table cellspacing=\"3\" cellpadding=\"3\">\r\n" +
                    "<tr>\r\n<td>Company Name</td><td>{0}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Contact</td><td>{1}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Email</td><td>{2}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Mobile Phone</td><td>{3}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Business Phone</td><td>{4}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Fax</td><td>{5}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Address 1</td><td>{6}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Address 2</td><td>{7}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>City</td><td>{8}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>State / Zip</td><td>{9} {10}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Country</td><td>{11}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Software Version&nbsp;&nbsp;</td><td>{12} {13}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>System Id</td><td>{14}{15}</td>\r\n</tr>\r\n\r\n\r\n" +
                    "</table>\r\n</body>\r\n</html>\r\n",
                    CompanyName,
                    ContactName,
                    ContactEmail,
                    ContactMobile,
                    ContactBusinessPhone,
                    ContactFax,
                    ContactAddress1,
                    ContactAddress2,
                    ContactCity,
                    ContactState,
                    ContactPostalCode,
                    ContactCountry,
                    Application.ProductName,
                    Application.ProductVersion,
                    SoftwareSubscription.SubscriptionInformation.PrefixForSystemId,
                    si.SystemId);

                InventoryManagement.com.selrevex.data.CheckStatus cs = new InventoryManagement.com.selrevex.data.CheckStatus();
                cs.SendMail("support@vendor-support.example", "SupplyLogic Subscription", string.Format("SupplyLogic :: {0}", CompanyName), subject, htmlBody);

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Same steps as SupplyLogic_SendEmail, with the other program's subject and sender label.
        /// </summary>
        private void SendEmail()
        {
            try
            {
                Session.CompanyData.GetContactInformation();
                string CompanyName = Session.LoginCompany.fCompanyName;
                tblContactInformation ct = Session.CompanyData.GetContactInformation();
                string ContactName = string.Format("{0} {1}", ct.fContactFirstName, ct.fContactLastName);
                string ContactEmail = ct.fEmailAddress;
                string ContactMobile = ct.fMobilePhoneNumber;
                string ContactBusinessPhone = ct.fBusinessPhoneNumber;
                string ContactFax = ct.fFaxPhoneNumber;
                string ContactAddress1 = ct.fAddress1;
                string ContactAddress2 = ct.fAddress2;
                string ContactCity = ct.fCity;
                string ContactState = ct.fState;
                string ContactPostalCode = ct.fPostalCode;
                string ContactCountry = ct.fCountry;


                string subject = string.Format("MixLogic System Id {0} Requests a Subscription Code", si.SystemId);
                string htmlBody = string.Format("<html><body style=\"font-family: Arial; font-size: 12pt;\"><table cellspacing=\"3\" cellpadding=\"3\">\r\n" +
                    "<tr>\r\n<td>Company Name</td><td>{0}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Contact</td><td>{1}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Email</td><td>{2}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Mobile Phone</td><td>{3}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Business Phone</td><td>{4}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Fax</td><td>{5}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Address 1</td><td>{6}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Address 2</td><td>{7}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>City</td><td>{8}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>State / Zip</td><td>{9} {10}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Country</td><td>{11}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>Software Version&nbsp;&nbsp;</td><td>{12} {13}</td>\r\n</tr>\r\n" +
                    "<tr>\r\n<td>System Id</td><td>{14}{15}</td>\r\n</tr>\r\n\r\n\r\n" +
                    "</table>\r\n</body>\r\n</html>\r\n",
                    CompanyName,
                    ContactName,
                    ContactEmail,
                    ContactMobile,
                    ContactBusinessPhone,
                    ContactFax,
                    ContactAddress1,
                    ContactAddress2,
                    ContactCity,
                    ContactState,
                    ContactPostalCode,
                    ContactCountry,
                    Application.ProductName,
                    Application.ProductVersion,
                    SoftwareSubscription.SubscriptionInformation.PrefixForSystemId,
                    si.SystemId);

                InventoryManagement.com.selrevex.data.CheckStatus cs = new InventoryManagement.com.selrevex.data.CheckStatus();
                cs.SendMail("support@vendor-support.example", "MixLogic Subscription", string.Format("MixLogic :: {0}", CompanyName), subject, htmlBody);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clicking Save has already set the form's DialogResult to OK through the button, so the
        /// form closes after this handler unless DialogResult is reset to None.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Cancel = false;
            try
            {
                // A blank key closes the dialog with DialogResult Cancel, while Cancel stays false
                // because it was set above.
                if (txtSubscriptionKey.Text.Trim().Length == 0)
                {
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
                int systemIdVal = 0;
                string systemIdInput = txtSystemId.Text.Trim();
                if (ApplicationIntegration.Subscription.Requests.GetSubscriptionInformation != null)
                {
                    string prefix = ApplicationIntegration.Subscription.Requests.GetSubscriptionInformation().PrefixForSystemId;
                    // Removes the same prefix OnLoad added; if the text is shorter than the
                    // prefix, Substring throws and the catch shows the invalid-code message.
                    systemIdInput = systemIdInput.Substring(prefix.Length);
                }
                // If the rest of the ID does not parse as an integer, nothing is saved and no
                // error is shown; the form still closes.
                if (int.TryParse(systemIdInput, out systemIdVal))
                {
                    DateTime expirationDate = System.DateTime.Now;
                    int numberOfSeats = 0;
                    SoftwareSubscription.eSubscriptionType subscriptionType = SoftwareSubscription.eSubscriptionType.MixLogic;
                    // Hyphens are removed before decoding, so "AB-CD" is checked and stored as
                    // "ABCD".
                    string cleanSubscriptionKey = txtSubscriptionKey.Text.Replace("-", "").Trim();
                    // Decoding uses the key together with the system ID and, on success, gives the
                    // expiry date and seat count. The saved record also resets RemindLater and
                    // stamps LastAccessDate with the current time.
                    if (SoftwareSubscription.Subscription.DecodeSubscriptionKey(cleanSubscriptionKey, systemIdVal, out expirationDate, out numberOfSeats, out subscriptionType))
                    {
                        Subscription.SaveSubscriptionInfo(new SoftwareSubscription.Subscription.SubscriptionInfo()
                        {
                            SystemId = systemIdVal,
                            ExpirationDate = expirationDate,
                            LastAccessDate = DateTime.Now,
                            NumberSeats = numberOfSeats,
                            RemindLater = false,
                            SubscriptionKey = cleanSubscriptionKey,
                        });
                    }
                    else
                    {
                        throw new Exception(Translation.Essentials.trx("Invalid subscription Key"));
                    }
                }
            }
            catch (Exception)
            {
                ShowMessageBox(Translation.Essentials.trx("Invalid Subscription Code"),
                     Translation.Essentials.trx("The subscription code is a long and complicated sequence of characters.  Check to be sure the code is correct.  Also, make sure the date/time on your computer is accurate."),
                     Translation.Essentials.trx("The system is not accepting the code you have entered.  Please verify the code and try again."), DialogResult.OK, DialogResult.None, DialogResult.None);


                // Resetting DialogResult to None cancels the OK set by the button, so the dialog
                // stays open for another try.
                DialogResult = DialogResult.None;
                return;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel = true;
            this.Close();
        }

        /// <summary>
        /// Opens the company editor for the primary company of the first account returned, and does
        /// nothing if there are no accounts. Because this button's DialogResult is OK, a modal
        /// subscribe dialog also closes once the editor returns.
        /// </summary>
        private void btnUpdateContactInfo_Click(object sender, EventArgs e)
        {
            var accts = InventoryData.Manager.tblAccount.Select(new InventoryData.Manager.tblAccount.SelectParams());
            if (accts.Count == 0)
            {
                return;
            }
            var co=InventoryData.Manager.tblCompany.SelectOne(accts[0].fkPrimaryCompanyId.Value);
            frmCompanyInformation f = new frmCompanyInformation(co);
            f.ShowDialog();

        }

        /// <summary>
        /// Disposes the designer's component container, if any, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the ID, key, message, phone and reference labels and fields in the base panel1
        /// and adds a bottom-docked panel for the three buttons. AcceptButton and CancelButton bind
        /// Enter to Save and Esc to Cancel. The read-only ID text and the phone text set here are
        /// overwritten in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new StandardButton();
            this.btnOK = new StandardButton();
            this.txtSubscriptionKey = new System.Windows.Forms.TextBox();
            this.txtSystemId = new System.Windows.Forms.TextBox();
            this.lblSubscriptionCode = new System.Windows.Forms.Label();
            this.lblSystemId = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblCallCustomerSolutionsPhone = new System.Windows.Forms.Label();
            this.lblPWOD = new System.Windows.Forms.Label();
            this.btnUpdateContactInfo = new StandardButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPWOD);
            this.panel1.Controls.Add(this.txtSubscriptionKey);
            this.panel1.Controls.Add(this.txtSystemId);
            this.panel1.Controls.Add(this.lblSubscriptionCode);
            this.panel1.Controls.Add(this.lblSystemId);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.lblCallCustomerSolutionsPhone);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Size = new System.Drawing.Size(504, 269);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(67, 314);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(317, 314);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(192, 314);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnUpdateContactInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 209);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(504, 60);
            this.panel2.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(64, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(145, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSubscriptionKey
            // 
            this.txtSubscriptionKey.ForeColor = System.Drawing.Color.Black;
            this.txtSubscriptionKey.Location = new System.Drawing.Point(209, 154);
            this.txtSubscriptionKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubscriptionKey.Name = "txtSubscriptionKey";
            this.txtSubscriptionKey.Size = new System.Drawing.Size(229, 25);
            this.txtSubscriptionKey.TabIndex = 13;
            // 
            // txtSystemId
            // 
            this.txtSystemId.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSystemId.ForeColor = System.Drawing.Color.Black;
            this.txtSystemId.Location = new System.Drawing.Point(77, 154);
            this.txtSystemId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSystemId.Name = "txtSystemId";
            this.txtSystemId.ReadOnly = true;
            this.txtSystemId.Size = new System.Drawing.Size(126, 25);
            this.txtSystemId.TabIndex = 12;
            this.txtSystemId.Text = "123456789";
            // 
            // lblSubscriptionCode
            // 
            this.lblSubscriptionCode.AutoSize = true;
            this.lblSubscriptionCode.ForeColor = System.Drawing.Color.Black;
            this.lblSubscriptionCode.Location = new System.Drawing.Point(206, 133);
            this.lblSubscriptionCode.Name = "lblSubscriptionCode";
            this.lblSubscriptionCode.Size = new System.Drawing.Size(105, 17);
            this.lblSubscriptionCode.TabIndex = 11;
            this.lblSubscriptionCode.Text = "Subscription Key";
            // 
            // lblSystemId
            // 
            this.lblSystemId.AutoSize = true;
            this.lblSystemId.ForeColor = System.Drawing.Color.Black;
            this.lblSystemId.Location = new System.Drawing.Point(77, 133);
            this.lblSystemId.Name = "lblSystemId";
            this.lblSystemId.Size = new System.Drawing.Size(65, 17);
            this.lblSystemId.TabIndex = 10;
            this.lblSystemId.Text = "System ID";
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(71, 73);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(363, 62);
            this.lblMsg.TabIndex = 9;
            this.lblMsg.Text = "Call to obtain a subscription key.  You will be asked to provide your System ID, which is shown below.  Enter the subscription key provided and click Save.";
            // 
            // lblCallCustomerSolutionsPhone
            // 
            this.lblCallCustomerSolutionsPhone.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCallCustomerSolutionsPhone.ForeColor = System.Drawing.Color.Black;
            this.lblCallCustomerSolutionsPhone.Location = new System.Drawing.Point(3, 14);
            this.lblCallCustomerSolutionsPhone.Name = "lblCallCustomerSolutionsPhone";
            this.lblCallCustomerSolutionsPhone.Size = new System.Drawing.Size(498, 57);
            this.lblCallCustomerSolutionsPhone.TabIndex = 8;
            this.lblCallCustomerSolutionsPhone.Text = "1-800-555-0100";
            this.lblCallCustomerSolutionsPhone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPWOD
            // 
            this.lblPWOD.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPWOD.ForeColor = System.Drawing.Color.Black;
            this.lblPWOD.Location = new System.Drawing.Point(350, 183);
            this.lblPWOD.Name = "lblPWOD";
            this.lblPWOD.Size = new System.Drawing.Size(151, 23);
            this.lblPWOD.TabIndex = 14;
            this.lblPWOD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUpdateContactInfo
            // 
            this.btnUpdateContactInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUpdateContactInfo.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            this.btnUpdateContactInfo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpdateContactInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateContactInfo.ForeColor = System.Drawing.Color.Black;
            this.btnUpdateContactInfo.Location = new System.Drawing.Point(226, 16);
            this.btnUpdateContactInfo.Name = "btnUpdateContactInfo";
            this.btnUpdateContactInfo.Size = new System.Drawing.Size(214, 28);
            this.btnUpdateContactInfo.TabIndex = 2;
            this.btnUpdateContactInfo.Text = "Update Contact Information";
            this.btnUpdateContactInfo.UseVisualStyleBackColor = false;
            this.btnUpdateContactInfo.Visible = false;
            this.btnUpdateContactInfo.Click += new System.EventHandler(this.btnUpdateContactInfo_Click);
            // 
            // frmSubscribe
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 349);
            this.IsMessageBox = true;
            this.Name = "frmSubscribe";
            this.Padding = new System.Windows.Forms.Padding(0, 80, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2023";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

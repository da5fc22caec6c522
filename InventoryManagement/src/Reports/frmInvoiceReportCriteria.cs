/*
 * Collects filter choices for the invoice report (employee, repair order number, open or closed
 * status and a date range), turns them into query criteria, loads the matching material usage rows
 * and opens them in a report viewer. btnSubmit_Click builds a fresh SearchCriteria in sc before it
 * creates the progress form. That form is given LoadReportData, which reads sc and fills mus. It
 * also sets ErrorMessage on failure. btnSubmit_Click reads mus or ErrorMessage only after
 * ShowDialog returns, so sc must be set first and mus read last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DRANEBEX;

using Microsoft.Reporting.WinForms;

using static InventoryData.Manager;

namespace InventoryManagement.Reports
{
    public class frmInvoiceReportCriteria : frmBase
    {
        /// <summary>
        /// Filled on the UI thread in btnSubmit_Click before the progress form starts, then read by
        /// LoadReportData.
        /// </summary>
        private class SearchCriteria
        {
            /// <summary>
            /// Null means no employee filter; it stays null when "All Employees" is selected.
            /// </summary>
            public int? EmployeeId = null;
            public string RepairOrderNumber = null;
            /// <summary>
            /// Null means no status filter, which is the case when both status boxes are checked or
            /// neither is.
            /// </summary>
            public string JobStatus = null;
            /// <summary>
            /// These defaults never reach the query, because btnSubmit_Click sets both bounds on
            /// every submit. dtStart is the earlier bound.
            /// </summary>
            public DateTime dtStart = DateTime.MinValue;
            public DateTime dtEnd = DateTime.MaxValue;
        }


        /// <summary>
        /// Replaced on each submit, so a later submit never sees the previous criteria.
        /// </summary>
        SearchCriteria sc = null;

        /// <summary>
        /// A new instance is created per submit. LoadReportData polls its Created flag and then
        /// ends it through Succeed or Cancel.
        /// </summary>
        frmProgress frmProgress;

        /// <summary>
        /// Written only by the catch in LoadReportData and read only after a dialog result other
        /// than OK.
        /// </summary>
        private string ErrorMessage = string.Empty;

        /// <summary>
        /// Kept so that a combo index can be mapped back to an employee record. Its order must
        /// match the combo items, offset by one.
        /// </summary>
        private List<tblEmployee> Employees;

        /// <summary>
        /// Rebuilt by each LoadReportData call. Its tblMaterialUsage table is the data source
        /// passed to PrepareReport.
        /// </summary>
        private dsMaterialUsage mus = null;

        #region "controls"
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;

        private TELDENO.ucDdl uiEmployee;
        private TELDENO.ucLbl uiRepairOrder;

        private System.Windows.Forms.GroupBox gbJobStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.CheckBox cbOpenJobs;
        private System.Windows.Forms.CheckBox cbClosedJobs;

        private System.Windows.Forms.GroupBox gbDateRange;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rb1Month;
        private System.Windows.Forms.RadioButton rb3Months;
        private System.Windows.Forms.RadioButton rb6Months;
        private System.Windows.Forms.RadioButton rbUseSpecificDateRange;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.RadioButton rbAllDates;
        private System.Windows.Forms.RadioButton rb1Year;

        #endregion

        public frmInvoiceReportCriteria()
        {
            InitializeComponent();

            // Skips the database lookups while the form is hosted in the designer.
            if (!DesignMode)
            {
                InitializeData();
            }
        }

        private void InitializeData()
        {
            this.Employees = CompanyData.ListOfEmployees(null, null);

            // Fill Employees
            this.uiEmployee.Items.Add(new TranslationItemValue("All Employees"));
            // Items are added in the same order as Employees, which btnSubmit_Click relies on to
            // map a selection back to an EmployeeId.
            foreach (tblEmployee e in this.Employees)
            {
                // Makes one contact lookup per employee to build the display name.
                tblContactInformation c = tblContactInformation.SelectOne(e.fkContactInformationId);
                // Trim drops the separating space when one name part is empty.
                this.uiEmployee.Items.Add(string.Format("{0} {1}", c.fContactFirstName, c.fContactLastName).Trim());
            }
            // Starts on "All Employees", which leaves id null on submit.
            this.uiEmployee.SelectedIndex = 0;

            // With both boxes checked, no status filter is applied and the description reads "Open
            // and Closed items".
            this.cbClosedJobs.Checked = true;
            this.cbOpenJobs.Checked = true;

            this.rb1Month.Checked = true;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            int? id = null;
            string jobNumber = null;
            string jobStatus = null;

            DateTime dtStart = DateTime.Now;
            // Now is read once, so every bound comes from the same moment. If no radio button is
            // checked, the range runs from the current time to today at 23:59:59.
            DateTime dtEnd = dtStart;
            // The later bound is today at 23:59:59, so rows stamped later today still fall inside
            // the range.
            DateTime dtToday = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 23, 59, 59);

            jobNumber = this.uiRepairOrder.TextValue.Trim();
            if (string.IsNullOrEmpty(jobNumber))
            {
                jobNumber = null;
            }
            // Item 0 is "All Employees", so combo item i maps to Employees[i - 1].
            if ((this.uiEmployee.SelectedIndex > 0) && (this.uiEmployee.SelectedIndex - 1 < this.Employees.Count))
            {
                // For example, SelectedIndex 3 picks Employees[2], the third employee added.
                id = this.Employees[this.uiEmployee.SelectedIndex - 1].EmployeeId;
            }

            if (this.rb1Month.Checked)
            {
                // Run at 10:30 on 15 March, this gives 15 February 00:00 through 15 March
                // 23:59:59.
                dtEnd = dtStart.Date.AddMonths(-1);
            }
            else if (this.rb3Months.Checked)
            {
                dtEnd = dtStart.Date.AddMonths(-3);
            }
            else if (this.rb6Months.Checked)
            {
                dtEnd = dtStart.Date.AddMonths(-6);
            }
            else if (this.rb1Year.Checked)
            {
                // AddYears clamps leap days, so a run on 29 February starts at 28 February of the
                // previous year.
                dtEnd = dtStart.Date.AddYears(-1);
            }
            else if (this.rbAllDates.Checked)
            {
                // SqlDateTime.MinValue falls in 1753, which DescriptionString treats as "for all
                // dates" through its year-below-2000 test.
                dtEnd = SqlDateTime.MinValue.Value;
                dtToday = SqlDateTime.MaxValue.Value;
            }
            else if (this.rbUseSpecificDateRange.Checked)
            {
                // The time part is dropped, so the range starts at midnight of the chosen day.
                dtEnd = new DateTime(this.dtFrom.Value.Year, this.dtFrom.Value.Month, this.dtFrom.Value.Day);
                dtToday = new DateTime(this.dtTo.Value.Year, this.dtTo.Value.Month, this.dtTo.Value.Day, 23, 59, 59);
            }

            // Checking both boxes, or neither, leaves jobStatus null.
            if (this.cbClosedJobs.Checked && !this.cbOpenJobs.Checked)
            {
                // Only the Closed box maps to the completed status, and only the Open box maps to
                // the in-progress status.
                jobStatus = GlobalStrings.JobStatus_Completed;
            }
            else if (this.cbOpenJobs.Checked && !this.cbClosedJobs.Checked)
            {
                jobStatus = GlobalStrings.JobStatus_InProgress;
            }

            // The local dtEnd holds the earlier bound and dtToday the later one, so they are
            // assigned crosswise here. Keep that pairing if either side is renamed.
            sc = new SearchCriteria();
            sc.dtEnd = dtToday;
            sc.dtStart = dtEnd;
            sc.EmployeeId = id;
            sc.RepairOrderNumber = jobNumber;
            sc.JobStatus = jobStatus;

            this.frmProgress = new frmProgress(LoadReportData);
            // Only an OK result leads to the viewer. Any other result falls through to the error
            // branch below.
            if (this.frmProgress.ShowDialog(this) == DialogResult.OK)
            {
                // Lets pending window messages run before the viewer is built.
                System.Windows.Forms.Application.DoEvents();

                frmReportViewer rp = new frmReportViewer();
                Dictionary<string, string> xp = new Dictionary<string, string>();
                // Its CanSaveSendReports value decides what the viewer allows for saving or
                // sending the report.
                EmployeeSettings es = new EmployeeSettings(Session.LoginEmployee);

                xp.Add("rpAddress", Session.LoginCompany.fkContactInformation.fAddress1);
                // City "Springfield", state "IL" and postal code "62701" give "Springfield, IL
                // 62701".
                xp.Add("rpCityStateZipcode", Session.LoginCompany.fkContactInformation.fCity + ", " + Session.LoginCompany.fkContactInformation.fState + " " + Session.LoginCompany.fkContactInformation.fPostalCode);
                xp.Add("rpPhoneFax", "Phone: " + Session.LoginCompany.fkContactInformation.fBusinessPhoneNumber + " Fax: " + Session.LoginCompany.fkContactInformation.fFaxPhoneNumber);

                // The description receives the earlier bound first and the later bound second.
                rp.PrepareReport("rptInvoice.rdlc", "Invoice Report", DescriptionString(dtEnd, dtToday), xp, mus.tblMaterialUsage, es.CanSaveSendReports);
                rp.Show();
                // btnSubmit has DialogResult.OK, so resetting to None keeps this modal form open
                // after the viewer is shown.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // The message is empty when the user closed the progress form without any load
                // error.
                if (ErrorMessage.Length > 0)
                {
                    ShowMessage_OK_Warning(this.Text, ErrorMessage);
                }
                // This also keeps the form open after a failed or cancelled load, so the criteria
                // can be changed and resubmitted.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Reads the live checkbox, combo and text box state rather than sc, so it describes the
        /// controls as they are when it is called. With only Open checked and a one-month range, it
        /// returns "This report contains a summary of Open items {start} - {end}." If neither box
        /// is checked, the text reads "a summary of items".
        /// </summary>
        public string DescriptionString(DateTime dtStart, DateTime dtEnd)
        {
            ArrayList opts = new ArrayList();
            if (cbOpenJobs.Checked)
                opts.Add("Open");
            if (cbClosedJobs.Checked)
                opts.Add("Closed");

            string Description = "";
            Description = "This report contains a summary of ";
            if (opts.Count > 2)
            {
                for (int i = 0; i < opts.Count - 1; i++)
                {
                    Description += opts[i] + ", ";
                }
                Description += "and " + opts[opts.Count - 1] + " ";
            }
            else if (opts.Count == 1)
            {
                Description += opts[0] + " ";
            }
            else if (opts.Count == 2)
            {
                Description += opts[0] + " and " + opts[1] + " ";
            }

            Description += "items";

            // Only the All Dates choice produces a start year this early.
            if (dtStart.Year < 2000)
            {
                Description += " for all dates";
            }
            else
            {
                Description += " " + DateRange(dtStart, dtEnd);
            }

            // SelectedItem is the trimmed first and last name that InitializeData added.
            if (uiEmployee.SelectedIndex > 0)
            {
                Description += " for Employee " + uiEmployee.SelectedItem;
            }

            // The text box is trimmed again here, the same way btnSubmit_Click trims it before
            // setting RepairOrderNumber.
            if (uiRepairOrder.TextValue.Trim().Length > 0)
            {
                Description += " for Repair Order # " + uiRepairOrder.TextValue.Trim();
            }

            Description += ".";

            return Description;
        }

        /// <summary>
        /// Returns an empty string unless the start year is after 2000. An end year of 2000 or
        /// earlier is shown as today's date. ToShortDateString uses the current culture, so the
        /// separator and the order of day and month vary by machine.
        /// </summary>
        public string DateRange(DateTime dtStart, DateTime dtEnd)
        {
            string dateRange = "";

            if (dtStart.Year > 2000)
            {
                dateRange = dtStart.ToShortDateString();
                if (dtEnd.Year > 2000)
                {
                    dateRange += " - " + dtEnd.ToShortDateString();
                }
                else
                {
                    dateRange += " - " + DateTime.Now.ToShortDateString();
                }
            }
            return dateRange;
        }

        private void LoadReportData()
        {
            try
            {
                // Wait until the progress form has been created, so that Succeed or Cancel is not
                // called on a form that is not yet shown.
                while (!this.frmProgress.Created)
                {
                    // Polls every 100 ms, pumping messages so that the progress form can finish
                    // being created.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                // A new dataset is created for each load, so rows from an earlier submit never
                // carry over.
                this.mus = new dsMaterialUsage();
                
                rptMaterialUsage.SelectParams spc = new rptMaterialUsage.SelectParams();
                // Results are always limited to the logged-in company, whatever the other criteria
                // are.
                spc.CompanyId = Session.LoginCompany.CompanyId;
                spc.EmployeeId = this.sc.EmployeeId;
                spc.fJobNumber = sc.RepairOrderNumber;
                spc.fJobStatusDescription = sc.JobStatus;
                // Both bounds are passed as ticks, the same unit read back from fDateTimeStamp and
                // fDateCreated below.
                spc.DateFrom = this.sc.dtStart.Ticks;
                spc.DateTo = this.sc.dtEnd.Ticks;

                List<rptMaterialUsage> rpt = rptMaterialUsage.Select(spc);
                foreach (rptMaterialUsage mu in rpt)
                {
                    // A row is kept only when price × sell quantity / purchase quantity is not
                    // negative. For example, 12.00 × 1 / 4 = 3.00 is kept. A zero
                    // fMinimumPurchaseQuantity throws here, and the catch below then aborts the
                    // whole load.
                    if (mu.fPriceEach * mu.fMinimumSellQuantity / mu.fMinimumPurchaseQuantity >= 0)
                    {
                        // The stored tick values are turned back into DateTime. A row whose
                        // fDateCreated is null makes .Value throw, and the catch then aborts the
                        // whole load.
                        this.mus.tblMaterialUsage.AddtblMaterialUsageRow(
                            new DateTime(mu.fDateTimeStamp), 
                            mu.fJobNumber.ToString(), 
                            string.Format("{0} {1}", mu.fContactFirstName, mu.fContactLastName).Trim(),
                            new DateTime(mu.fDateCreated.Value),
                            mu.fJobDescription, 
                            mu.fBrandDescription, 
                            mu.fPartNumber, 
                            mu.fProductDescription, 
                            mu.fMinimumSellQuantity, 
                            mu.fSellUnitOfMeasure, 
                            mu.fMinimumPurchaseQuantity, 
                            mu.fPurchaseUnitOfMeasure, 
                            mu.fQuantity, 
                            mu.fPriceEach);
                    }
                }
                // Marks the loaded rows as unchanged before they are handed to the report.
                this.mus.AcceptChanges();

                // Signals the progress form that the data is ready, after every row has been
                // added.
                this.frmProgress.Succeed();
            }
            catch (Exception ex)
            {
                // btnSubmit_Click shows this text when the progress dialog does not return OK.
                this.ErrorMessage = ex.Message;
                this.frmProgress.Cancel();
                System.Threading.Thread.Sleep(500);
            }
        }

        private void dtFrom_MouseDown(object sender, MouseEventArgs e)
        {
            // Both date pickers use this handler, so clicking either one selects the
            // specific-range option.
            this.rbUseSpecificDateRange.Checked = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton with DialogResult.Cancel, so Escape closes
            // the dialog too.
            this.Close();
        }


        #region "Windows Designer generated code"

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout of the criteria panel. panel1 and the three navigation buttons are
        /// inherited from frmBase. btnSubmit carries DialogResult.OK, which btnSubmit_Click
        /// overrides. Both date pickers are wired to dtFrom_MouseDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.uiEmployee = new TELDENO.ucDdl();
            this.uiRepairOrder = new TELDENO.ucLbl();
            this.gbJobStatus = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbOpenJobs = new System.Windows.Forms.CheckBox();
            this.cbClosedJobs = new System.Windows.Forms.CheckBox();
            this.gbDateRange = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rb1Month = new System.Windows.Forms.RadioButton();
            this.rb3Months = new System.Windows.Forms.RadioButton();
            this.rb6Months = new System.Windows.Forms.RadioButton();
            this.rbUseSpecificDateRange = new System.Windows.Forms.RadioButton();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.rbAllDates = new System.Windows.Forms.RadioButton();
            this.rb1Year = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbJobStatus.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.gbDateRange.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uiEmployee);
            this.panel1.Controls.Add(this.uiRepairOrder);
            this.panel1.Controls.Add(this.gbJobStatus);
            this.panel1.Controls.Add(this.gbDateRange);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Size = new System.Drawing.Size(494, 398);
            // 
            // TheBackButton
            // 
            ((System.Windows.Forms.Control)(this.TheBackButton)).Location = new System.Drawing.Point(67, 483);
            // 
            // TheHomeButton
            // 
            ((System.Windows.Forms.Control)(this.TheHomeButton)).Location = new System.Drawing.Point(317, 483);
            // 
            // TheSaveOrSelectButton
            // 
            ((System.Windows.Forms.Control)(this.TheSaveOrSelectButton)).Location = new System.Drawing.Point(192, 483);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSubmit);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 338);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(494, 60);
            this.pnlButtons.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(250, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.ForeColor = System.Drawing.Color.Black;
            this.btnSubmit.Location = new System.Drawing.Point(169, 19);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 28);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // uiEmployee
            // 
            this.uiEmployee.AllCaps = false;
            this.uiEmployee.BackColor = System.Drawing.SystemColors.Control;
            this.uiEmployee.Caption = "Employee";
            this.uiEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiEmployee.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiEmployee.ForeColor = System.Drawing.Color.Black;
            this.uiEmployee.IsReadOnly = false;
            this.uiEmployee.Location = new System.Drawing.Point(259, 63);
            this.uiEmployee.Margin = new System.Windows.Forms.Padding(0);
            this.uiEmployee.MustBeNumeric = false;
            this.uiEmployee.Name = "uiEmployee";
            this.uiEmployee.Padding = new System.Windows.Forms.Padding(2);
            this.uiEmployee.Required = false;
            this.uiEmployee.SelectedIndex = -1;
            this.uiEmployee.SelectedItem = "";
            this.uiEmployee.Size = new System.Drawing.Size(224, 50);
            this.uiEmployee.TabIndex = 4;
            this.uiEmployee.TextValue = "";
            // 
            // uiRepairOrder
            // 
            this.uiRepairOrder.AllCaps = false;
            this.uiRepairOrder.BackColor = System.Drawing.SystemColors.Control;
            this.uiRepairOrder.Caption = "Repair Order #";
            this.uiRepairOrder.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiRepairOrder.DecimalPlaces = 2;
            this.uiRepairOrder.DecimalValue = 0M;
            this.uiRepairOrder.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiRepairOrder.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiRepairOrder.IntegerValue = 0;
            this.uiRepairOrder.IsPhoneNumber = false;
            this.uiRepairOrder.IsReadOnly = false;
            this.uiRepairOrder.Location = new System.Drawing.Point(259, 13);
            this.uiRepairOrder.Margin = new System.Windows.Forms.Padding(0);
            this.uiRepairOrder.MustBeEmailAddress = false;
            this.uiRepairOrder.MustBeNumeric = false;
            this.uiRepairOrder.Name = "uiRepairOrder";
            this.uiRepairOrder.Padding = new System.Windows.Forms.Padding(2);
            this.uiRepairOrder.PercentageValue = 0M;
            this.uiRepairOrder.Required = false;
            this.uiRepairOrder.Size = new System.Drawing.Size(224, 50);
            this.uiRepairOrder.TabIndex = 5;
            this.uiRepairOrder.TextValue = "";
            this.uiRepairOrder.UseSystemPasswordChar = false;
            // 
            // gbJobStatus
            // 
            this.gbJobStatus.Controls.Add(this.flowLayoutPanel4);
            this.gbJobStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbJobStatus.ForeColor = System.Drawing.Color.Black;
            this.gbJobStatus.Location = new System.Drawing.Point(9, 3);
            this.gbJobStatus.Name = "gbJobStatus";
            this.gbJobStatus.Size = new System.Drawing.Size(246, 84);
            this.gbJobStatus.TabIndex = 1;
            this.gbJobStatus.TabStop = false;
            this.gbJobStatus.Text = "Status";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.cbOpenJobs);
            this.flowLayoutPanel4.Controls.Add(this.cbClosedJobs);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(240, 60);
            this.flowLayoutPanel4.TabIndex = 0;
            // 
            // cbOpenJobs
            // 
            this.cbOpenJobs.AutoSize = true;
            this.cbOpenJobs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel4.SetFlowBreak(this.cbOpenJobs, true);
            this.cbOpenJobs.ForeColor = System.Drawing.Color.Black;
            this.cbOpenJobs.Location = new System.Drawing.Point(3, 3);
            this.cbOpenJobs.Name = "cbOpenJobs";
            this.cbOpenJobs.Size = new System.Drawing.Size(56, 21);
            this.cbOpenJobs.TabIndex = 0;
            this.cbOpenJobs.Text = "Open";
            this.cbOpenJobs.UseVisualStyleBackColor = true;
            // 
            // cbClosedJobs
            // 
            this.cbClosedJobs.AutoSize = true;
            this.cbClosedJobs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClosedJobs.ForeColor = System.Drawing.Color.Black;
            this.cbClosedJobs.Location = new System.Drawing.Point(3, 30);
            this.cbClosedJobs.Name = "cbClosedJobs";
            this.cbClosedJobs.Size = new System.Drawing.Size(64, 21);
            this.cbClosedJobs.TabIndex = 1;
            this.cbClosedJobs.Text = "Closed";
            this.cbClosedJobs.UseVisualStyleBackColor = true;
            // 
            // gbDateRange
            // 
            this.gbDateRange.Controls.Add(this.flowLayoutPanel1);
            this.gbDateRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDateRange.ForeColor = System.Drawing.Color.Black;
            this.gbDateRange.Location = new System.Drawing.Point(9, 93);
            this.gbDateRange.Name = "gbDateRange";
            this.gbDateRange.Size = new System.Drawing.Size(246, 232);
            this.gbDateRange.TabIndex = 2;
            this.gbDateRange.TabStop = false;
            this.gbDateRange.Text = "Date Range";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rb1Month);
            this.flowLayoutPanel1.Controls.Add(this.rb3Months);
            this.flowLayoutPanel1.Controls.Add(this.rb6Months);
            this.flowLayoutPanel1.Controls.Add(this.rb1Year);
            this.flowLayoutPanel1.Controls.Add(this.rbAllDates);
            this.flowLayoutPanel1.Controls.Add(this.rbUseSpecificDateRange);
            this.flowLayoutPanel1.Controls.Add(this.dtFrom);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.dtTo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(240, 208);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // rb1Month
            // 
            this.rb1Month.AutoSize = true;
            this.rb1Month.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rb1Month, true);
            this.rb1Month.ForeColor = System.Drawing.Color.Black;
            this.rb1Month.Location = new System.Drawing.Point(3, 3);
            this.rb1Month.Name = "rb1Month";
            this.rb1Month.Size = new System.Drawing.Size(74, 21);
            this.rb1Month.TabIndex = 0;
            this.rb1Month.TabStop = true;
            this.rb1Month.Text = "1 Month";
            this.rb1Month.UseVisualStyleBackColor = true;
            // 
            // rb3Months
            // 
            this.rb3Months.AutoSize = true;
            this.rb3Months.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rb3Months, true);
            this.rb3Months.ForeColor = System.Drawing.Color.Black;
            this.rb3Months.Location = new System.Drawing.Point(3, 30);
            this.rb3Months.Name = "rb3Months";
            this.rb3Months.Size = new System.Drawing.Size(80, 21);
            this.rb3Months.TabIndex = 1;
            this.rb3Months.TabStop = true;
            this.rb3Months.Text = "3 Months";
            this.rb3Months.UseVisualStyleBackColor = true;
            // 
            // rb6Months
            // 
            this.rb6Months.AutoSize = true;
            this.rb6Months.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rb6Months, true);
            this.rb6Months.ForeColor = System.Drawing.Color.Black;
            this.rb6Months.Location = new System.Drawing.Point(3, 57);
            this.rb6Months.Name = "rb6Months";
            this.rb6Months.Size = new System.Drawing.Size(80, 21);
            this.rb6Months.TabIndex = 2;
            this.rb6Months.TabStop = true;
            this.rb6Months.Text = "6 Months";
            this.rb6Months.UseVisualStyleBackColor = true;
            // 
            // rbUseSpecificDateRange
            // 
            this.rbUseSpecificDateRange.AutoSize = true;
            this.rbUseSpecificDateRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rbUseSpecificDateRange, true);
            this.rbUseSpecificDateRange.ForeColor = System.Drawing.Color.Black;
            this.rbUseSpecificDateRange.Location = new System.Drawing.Point(3, 138);
            this.rbUseSpecificDateRange.Name = "rbUseSpecificDateRange";
            this.rbUseSpecificDateRange.Size = new System.Drawing.Size(186, 21);
            this.rbUseSpecificDateRange.TabIndex = 3;
            this.rbUseSpecificDateRange.TabStop = true;
            this.rbUseSpecificDateRange.Text = "Use this specific date range";
            this.rbUseSpecificDateRange.UseVisualStyleBackColor = true;
            // 
            // dtFrom
            // 
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.Location = new System.Drawing.Point(15, 165);
            this.dtFrom.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(87, 25);
            this.dtFrom.TabIndex = 4;
            this.dtFrom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtFrom_MouseDown);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(108, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 22);
            this.label1.TabIndex = 5;
            this.label1.Text = "to";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dtTo
            // 
            this.flowLayoutPanel1.SetFlowBreak(this.dtTo, true);
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTo.Location = new System.Drawing.Point(137, 165);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(87, 25);
            this.dtTo.TabIndex = 6;
            this.dtTo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtFrom_MouseDown);
            // 
            // rbAllDates
            // 
            this.rbAllDates.AutoSize = true;
            this.rbAllDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbAllDates.ForeColor = System.Drawing.Color.Black;
            this.rbAllDates.Location = new System.Drawing.Point(3, 111);
            this.rbAllDates.Name = "rbAllDates";
            this.rbAllDates.Size = new System.Drawing.Size(76, 21);
            this.rbAllDates.TabIndex = 7;
            this.rbAllDates.TabStop = true;
            this.rbAllDates.Text = "All Dates";
            this.rbAllDates.UseVisualStyleBackColor = true;
            // 
            // rb1Year
            // 
            this.rb1Year.AutoSize = true;
            this.rb1Year.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rb1Year, true);
            this.rb1Year.ForeColor = System.Drawing.Color.Black;
            this.rb1Year.Location = new System.Drawing.Point(3, 84);
            this.rb1Year.Name = "rb1Year";
            this.rb1Year.Size = new System.Drawing.Size(61, 21);
            this.rb1Year.TabIndex = 8;
            this.rb1Year.TabStop = true;
            this.rb1Year.Text = "1 Year";
            this.rb1Year.UseVisualStyleBackColor = true;
            // 
            // frmInvoiceReportCriteria
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 518);
            this.Name = "frmInvoiceReportCriteria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbJobStatus.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.gbDateRange.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

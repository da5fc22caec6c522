/*
 * Collects the QOH Modified Report criteria and then shows the report. The criteria are an
 * employee, a date range, a part number, a grouping and a summary flag. On Submit, btnSubmit_Click
 * builds a SearchCriteria into sc and assigns frmProgress before showing it. The progress form
 * runs LoadReportData, which filters tracking records by sc and fills iTrack, then closes the
 * progress form with Succeed or Cancel. When the result is OK, btnSubmit_Click adds the report
 * parameters and hands a copy of iTrack's table to ReportManager. ErrorMessage carries any failure
 * or empty-result text back to the submit handler, which shows it in a warning.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using static InventoryData.Manager;
using InventoryData;
using InventoryManagement.InventoryReports;
using System.Collections.Generic;
using System.Threading;

using ConfigurationSettings;
using System.Data.SqlTypes;
using System.Linq;





#endregion Using Directives

namespace InventoryManagement.Reports
{
	/// ********************************************************************************
	/// <summary>
	/// This form is the selection criteria for the QOH Modified Report
	/// </summary>
	///
	/// <history>
	///     <revision id="RC-I02843" type="M" version="" date="6/14/2023">
	///       - Changed how the Report Description is built
	///     </revision>
	/// </history>
	///
	/// *********************************************************************************
	public class frmQOHModifiedReportCriteria : frmBase, IAcceptsProduct
	{
		/// <summary>
		/// Holds the filters that btnSubmit_Click builds and LoadReportData's LINQ Where clauses
		/// read; each submit creates a new instance.
		/// </summary>
		private class SearchCriteria
		{
			public int? EmployeeId;
			public int? InventoryItemId;
			/// <summary>
			/// Filled from the part-number search; if FilterByPart is set and this list is empty,
			/// the Contains filter keeps no records.
			/// </summary>
			public List<int> InventoryItemIds;
			/// <summary>
			/// Tells "no part entered" apart from "part entered", so an empty InventoryItemIds list
			/// does not by itself turn the part filter on or off.
			/// </summary>
			public bool FilterByPart;
			public DateTime dtStart;
			public DateTime dtEnd;

			public SearchCriteria()
			{
				InventoryItemIds = new List<int>();

				// The defaults stay within the SQL datetime range.
				dtStart = SqlDateTime.MinValue.Value;
				dtEnd = SqlDateTime.MaxValue.Value;
			}
		}
		/// <summary>
		/// Replaced on every submit before the progress dialog starts, so LoadReportData always
		/// reads the current choices.
		/// </summary>
		private SearchCriteria sc;
		/// <summary>
		/// Must be assigned before ShowDialog, because LoadReportData polls its Created flag and
		/// then closes it through Succeed or Cancel.
		/// </summary>
		private frmProgress frmProgress;
		/// <summary>
		/// Its order matches the employee dropdown entries after index 0, which the submit handler
		/// relies on to find the chosen EmployeeId.
		/// </summary>
		private List<tblEmployee> Employees;
		/// <summary>
		/// Rebuilt by each LoadReportData run; the submit handler reads tblInventoryTracking from
		/// it only after the progress dialog returns OK.
		/// </summary>
		private dsInventoryTracking iTrack;

		public frmQOHModifiedReportCriteria()
		{
			InitializeComponent();

			// Keeps database access out of the designer.
			if (!this.DesignMode)
			{
				this.InitializeData();
			}
		}

		private void InitializeData()
		{
			this.Employees = CompanyData.ListOfEmployees(null, null);

			uiEmployee.Items.Add(new DRANEBEX.TranslationItemValue("All Employees"));
			foreach (tblEmployee t in Employees)
			{
				// One contact lookup per employee supplies the first and last name shown in the
				// dropdown.
				tblContactInformation tci = tblContactInformation.SelectOne(t.fkContactInformationId);
				// Names are added in the same order as Employees, after the "All Employees" entry,
				// so SelectedIndex - 1 maps a choice back to its list position.
				uiEmployee.Items.Add(string.Format("{0} {1}", tci.fContactFirstName, tci.fContactLastName).Trim());
			}
			// The starting choices are All Employees, Month-to-Date and No Grouping.
			uiEmployee.SelectedIndex = 0;
			this.rbMonthToDate.Checked = true;
			this.rbNoGrouping.Checked = true;
		}

		#region VALIDATION

		/// <summary>
		/// Cleared at the start of each submit, set by LoadReportData on an exception or appended
		/// to when no rows match, and shown as a warning at the end of btnSubmit_Click.
		/// </summary>
		private string ErrorMessage = string.Empty;

		#endregion VALIDATION



		/// <summary>
		/// Clicking the from-date picker selects the specific-range option.
		/// </summary>
		private void dtFrom_MouseDown(object sender, MouseEventArgs e)
		{
			rbUseSpecificDateRange.Checked = true;
		}

		private void btnSubmit_Click(object sender, EventArgs e)
		{
			this.ErrorMessage = string.Empty;

			// A fresh instance keeps part ids from an earlier submit from carrying over.
			sc = new SearchCriteria();

			int? EmployeeId = null;
			DateTime dtStart = new DateTime();
			DateTime dtEnd = new DateTime();

			DateTime dtNow = DateTime.Now;
			// These are the defaults for "All Dates" and any option not matched below. The start
			// is SqlDateTime.MinValue, and the end is 23:59:59 today.
			dtStart = SqlDateTime.MinValue.Value;
			dtEnd = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 23, 59, 59);

			// Index 0 is "All Employees" and leaves EmployeeId null. The bounds check keeps a
			// stale index from reading past the list.
			if ((uiEmployee.SelectedIndex > 0) && ((uiEmployee.SelectedIndex - 1) < Employees.Count))
				EmployeeId = Employees[uiEmployee.SelectedIndex - 1].EmployeeId;

			// Only one date option is checked at a time, so at most one branch replaces the
			// default start; All Dates matches no branch and keeps the defaults.
			if (this.rbMonthToDate.Checked)
			{
				dtStart = new DateTime(dtNow.Year, dtNow.Month, 1);
			}
			else if (this.rbYearToDate.Checked)
			{
				dtStart = new DateTime(dtNow.Year, 1, 1);
			}
			else if (this.rbQuarterToDate.Checked)
			{
				// Maps the current month to the first month of its quarter. For example, month 8
				// gives ((7 / 3) + 1) * 3 - 2 = 7, and month 1 gives 1.
				int monthOfQuarter = ((((dtNow.Month - 1) / 3) + 1) * 3) - 2;
				dtStart = new DateTime(dtNow.Year, monthOfQuarter, 1);
			}
			else if (this.rbUseSpecificDateRange.Checked)
			{
				// Drops the time of day from the start and moves the end to 23:59:59, so the whole
				// last day is included.
				dtStart = new DateTime(this.dtFrom.Value.Year, this.dtFrom.Value.Month, this.dtFrom.Value.Day);
				dtEnd = new DateTime(this.dtTo.Value.Year, this.dtTo.Value.Month, this.dtTo.Value.Day, 23, 59, 59);
			}

			// The trimmed part number is passed to the inventory item search, and every returned
			// InventoryItemId is added to the filter list.
			if (uiPartNumber.TextValue.Trim().Length > 0)
			{
				sc.FilterByPart = true;
				foreach (InventoryData.Manager.SearchInventoryItems sii in CompanyData.SearchInventoryItems(null, uiPartNumber.TextValue.Trim(), null, null, true, null))
				{
					sc.InventoryItemIds.Add(sii.InventoryItemId);
				}
			}

			// The values are copied into sc only after every choice is resolved and before the
			// progress dialog starts LoadReportData.
			sc.dtEnd = dtEnd;
			sc.dtStart = dtStart;
			sc.EmployeeId = EmployeeId;



			/********************************************
			 * Generate the report data (i.e. Tracking)
			 * 
			 ********************************************/
			frmProgress = new frmProgress(new frmProgress.JustDoIt(LoadReportData));
			// ShowDialog blocks until LoadReportData calls Succeed, which gives OK, or Cancel,
			// which takes the else branch.
			if (frmProgress.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// Lets pending window messages, such as the progress window closing, be processed
				// before the report opens.
				System.Windows.Forms.Application.DoEvents();

				Dictionary<string, string> rptParameters = new Dictionary<string, string>();

				string groupBy = null;

				if (this.rbNoGrouping.Checked)
				{
					groupBy = "None";
				}
				else if (this.rbEmployeeProductGrouping.Checked)
				{
					groupBy = "EmployeeProduct";
				}
				else if (this.rbProductEmployeeGrouping.Checked)
				{
					groupBy = "ProductEmployee";
				}
				// The group-by parameter is left out when no grouping option is checked.
				if (groupBy != null)
					rptParameters.Add("rpGroupBy", groupBy);

				bool isSummary = this.cbProductSummaryOnly.Checked;
				// bool.ToString passes "True" or "False" to the report.
				rptParameters.Add("rpProductSummaryOnly", isSummary.ToString());

				// Uses the same local dtStart and dtEnd that were copied into sc, so the
				// description matches the filtered data.
				string reportDescription = DescriptionString(dtStart, dtEnd, isSummary);
				rptParameters.Add("rpReportDescription", (string)(trx)reportDescription);



				#region DISPLAY THE REPORT 

				// With no matching rows, a message is shown instead of an empty report.
				if (iTrack.tblInventoryTracking.Count > 0) {

					EmployeeSettings employeeSettings = new EmployeeSettings(Session.LoginEmployee);

					// The report gets a DataTable copy of the tracking rows; whether it may save
					// or send depends on the logged-in employee's settings.
					ReportManager.ExecuteQOHModifiedReport(this, iTrack.tblInventoryTracking.CopyToDataTable(), rptParameters, employeeSettings.CanSaveSendReports);

					this.ErrorMessage = string.Empty;
                }
				else
				{
					this.ErrorMessage += (string)(trx)"There are no items to display";
				}

				#endregion DISPLAY THE REPORT 

				// Submit has DialogResult.OK, which would close this modal form. Resetting to None
				// keeps the form open for another run.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
			}
			else
			{
				//Cancel Button
				this.DialogResult = System.Windows.Forms.DialogResult.None;
			}

			// Covers both the empty-result message and an exception message that LoadReportData
			// stored before cancelling.
			if (this.ErrorMessage.Length > 0)
				ShowMessage_OK_Warning(this.Text, this.ErrorMessage);
		}

		#region RC-I02843

		/// <summary>
		/// Builds text such as "This report contains a summary of items for all dates for Employee
		/// &lt;name&gt;." It reads the employee choice from the form.
		/// </summary>
		public string DescriptionString(DateTime dtStart, DateTime dtEnd, bool isSummary)
		{
			ArrayList items = new ArrayList();
			string desc = "";

			if (isSummary){
				// The opening word follows the Product Summary Only checkbox.
				desc = "This report contains a summary of ";
			} else {
				desc = "This report contains details of ";
			}

			
			if (items.Count > 2)
			{
				for (int i = 0; i < items.Count - 1; i++)
				{
					desc += items[i] + ", ";
				}
				desc += "and " + items[items.Count - 1] + " ";
			}
			else if (items.Count == 1)
			{
				desc += items[0] + " ";
			}
			else if (items.Count == 2)
			{
				desc += items[0] + " and " + items[1] + " ";
			}
			desc += "items";

			// A start before 2000 only comes from the SqlDateTime.MinValue default, so it is
			// treated as "all dates".
			if (dtStart.Year < 2000)
			{
				desc += " for all dates";
			}
			else
			{
				// For Month-to-Date, the start is day 1 of the current month and the end is today,
				// so this appends two short dates in the current culture joined by " - ".
				desc += " " + DateRange(dtStart, dtEnd);
			}

			// Reads the dropdown directly, so the name shown is the one currently selected rather
			// than one stored in sc.
			if (uiEmployee.SelectedIndex > 0)
			{
				desc += " for Employee " + uiEmployee.SelectedItem;
			}

			desc += ".";

			return desc;
		}

		/// <summary>
		/// Returns an empty string unless the start year is after 2000. An end year of 2000 or
		/// earlier is shown as today.
		/// </summary>
		public string DateRange(DateTime dtStart, DateTime dtEnd)
		{
			string dtRange = "";
			if (dtStart.Year > 2000)
			{
				// ToShortDateString formats with the current culture.
				dtRange = dtStart.ToShortDateString();
				if (dtEnd.Year > 2000)
				{
					dtRange = dtRange + " - " + dtEnd.ToShortDateString();
				}
				else
				{
					dtRange = dtRange + " - " + DateTime.Now.ToShortDateString();
				}
			}
			return dtRange;
		}

		#endregion RC-I02843

		/// <summary>
		/// Runs as the progress form's work delegate. It reads sc, fills iTrack, and must end with
		/// Succeed or Cancel so that ShowDialog in the submit handler returns.
		/// </summary>
		private void LoadReportData()
		{
			try
			{
				// Waits until the progress window exists, so that Succeed or Cancel below has a
				// window to close.
				while (!this.frmProgress.Created)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}

				// A new dataset on each run keeps rows from earlier submits from piling up.
				iTrack = new dsInventoryTracking();

				#region Load Tracking

				//
				// The SearchInventoryTracking stored procedure does not search by Employee Id.  Therefore, I have added some additional linq
				// Where statements to mimic the Inventory Item Id search.

				var trackQuery = SearchInventoryTracking.Select(new SearchInventoryTracking.SelectParams()).AsEnumerable()
					.Where(tracks => tracks.DateFrom >= sc.dtStart.Ticks && tracks.DateFrom <= sc.dtEnd.Ticks && !tracks.fTransactionNumber.Contains("PO:") && !tracks.fTransactionNumber.Contains("Job:"));

				// The query so far loads every tracking record and keeps those whose DateFrom
				// ticks lie between sc.dtStart and sc.dtEnd inclusive and whose transaction number
				// contains neither "PO:" nor "Job:". The employee filter is added only when one
				// was chosen.
				if (sc.EmployeeId != null)
					trackQuery = trackQuery.Where(tracks => tracks.fkEmployeeId == sc.EmployeeId);

				// The part filter applies only when a part number was entered.
				if (sc.FilterByPart)
					trackQuery = trackQuery.Where(tracks => sc.InventoryItemIds.Contains(tracks.fkInventoryItemId));

				// ToList runs the filters once, before the per-record lookups start.
				foreach (var trackRecord in trackQuery.ToList())
				{
					// Each record gets its own employee lookup, so the name comes from the
					// record's fkEmployeeId even when no employee was chosen.
					SearchEmployees se = SearchEmployees.SelectFirst(null, trackRecord.fkEmployeeId);
					string Employee = string.Format("{0} {1}", se.fContactFirstName, se.fContactLastName).Trim();

					// Under VendorManagement, employee id 1 is shown as "Manager" instead of the
					// looked-up name.
					if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.VendorManagement)
						Employee = (trackRecord.fkEmployeeId == 1) ? "Manager" : Employee;



					// The item lookup supplies the brand, part number, description and purchase
					// unit for the report row.
					SearchInventoryItems sii = SearchInventoryItems.SelectFirst(null, null, trackRecord.fkInventoryItemId);

					// Converts the stored ticks back to a DateTime for the report row.
					iTrack.tblInventoryTracking.AddtblInventoryTrackingRow(
						new DateTime(trackRecord.DateFrom),
						Employee,
						sii.fBrandDescription,
						sii.fPartNumber,
						sii.fProductDescription,
						sii.fPurchaseUnitOfMeasure,
						trackRecord.fBeginQOH,
						trackRecord.fEndQOH,
						trackRecord.fChange,
						trackRecord.fTransactionNumber
					);
				}

				#endregion Tracking

				// Commits the added rows so the dataset holds no pending changes before it is
				// copied for the report.
				iTrack.AcceptChanges();

				//
				// Close the Progress Window - this returns Control to the main form
				this.frmProgress.Succeed();
			}
			catch (Exception ex)
			{
				// The message is kept so that the submit handler shows it in a warning after the
				// progress dialog returns without OK.
				this.ErrorMessage = ex.Message;
				// Cancel makes ShowDialog return something other than OK, so the submit handler
				// skips the report and shows ErrorMessage.
				this.frmProgress.Cancel();
				System.Threading.Thread.Sleep(500);
				return;
			}
		}

		/// <summary>
		/// Called when a product is chosen in the find-product dialog. If several items match, the
		/// part number of the last one stays in the box.
		/// </summary>
		public void AddLineItem(decimal Quantity, int InventoryItemId)
		{
			foreach (SearchInventoryItems i in CompanyData.SearchInventoryItems(InventoryItemId, null, null, null, true, null))
			{
				// Writing the part number into the box means the next submit searches on it.
				uiPartNumber.TextValue = i.fPartNumber;
			}
		}

		/// <summary>
		/// The find-product dialog gets this form as ProductAcceptor, so a chosen product comes
		/// back through AddLineItem.
		/// </summary>
		private void btnSearchProduct_Click(object sender, EventArgs e)
		{
			new frmFindProduct
			{
				ShowQuantity = false,
				ProductAcceptor = this
			}.ShowDialog(this);
		}

		/// <summary>
		/// The designer also sets DialogResult.Cancel on this button, and Close ends the form.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only on an explicit dispose, before
			// the base class cleans up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox cbProductSummaryOnly;
		private System.Windows.Forms.Button btnSearchProduct;
		/// <summary>
		/// Its trimmed text decides whether the part filter is used at all.
		/// </summary>
		private TELDENO.ucLbl uiPartNumber;
		/// <summary>
		/// Entry 0 is "All Employees", and later entries follow the Employees list order.
		/// </summary>
		private TELDENO.ucDdl uiEmployee;
		private System.Windows.Forms.GroupBox gbGroupBy;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.RadioButton rbNoGrouping;
		private System.Windows.Forms.RadioButton rbEmployeeProductGrouping;
		private System.Windows.Forms.RadioButton rbProductEmployeeGrouping;
		private System.Windows.Forms.GroupBox gbDateRange;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.RadioButton rbMonthToDate;
		private System.Windows.Forms.RadioButton rbQuarterToDate;
		private System.Windows.Forms.RadioButton rbYearToDate;
		private System.Windows.Forms.RadioButton rbUseSpecificDateRange;
		/// <summary>
		/// Only this picker has a MouseDown handler that selects the specific-range option;
		/// clicking dtTo does not.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtFrom;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dtTo;
		private System.Windows.Forms.RadioButton rbAllDates;


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.gbDateRange = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbMonthToDate = new System.Windows.Forms.RadioButton();
            this.rbQuarterToDate = new System.Windows.Forms.RadioButton();
            this.rbYearToDate = new System.Windows.Forms.RadioButton();
            this.rbUseSpecificDateRange = new System.Windows.Forms.RadioButton();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.rbAllDates = new System.Windows.Forms.RadioButton();
            this.gbGroupBy = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbNoGrouping = new System.Windows.Forms.RadioButton();
            this.rbEmployeeProductGrouping = new System.Windows.Forms.RadioButton();
            this.rbProductEmployeeGrouping = new System.Windows.Forms.RadioButton();
            this.uiEmployee = new TELDENO.ucDdl();
            this.uiPartNumber = new TELDENO.ucLbl();
            this.btnSearchProduct = new System.Windows.Forms.Button();
            this.cbProductSummaryOnly = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbDateRange.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbGroupBy.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbProductSummaryOnly);
            this.panel1.Controls.Add(this.btnSearchProduct);
            this.panel1.Controls.Add(this.uiPartNumber);
            this.panel1.Controls.Add(this.uiEmployee);
            this.panel1.Controls.Add(this.gbGroupBy);
            this.panel1.Controls.Add(this.gbDateRange);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Size = new System.Drawing.Size(494, 531);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(67, 616);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(317, 616);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(192, 616);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSubmit);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 471);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(494, 60);
            this.pnlButtons.TabIndex = 0;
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
            // gbDateRange
            // 
            this.gbDateRange.Controls.Add(this.flowLayoutPanel1);
            this.gbDateRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDateRange.ForeColor = System.Drawing.Color.Black;
            this.gbDateRange.Location = new System.Drawing.Point(12, 42);
            this.gbDateRange.Name = "gbDateRange";
            this.gbDateRange.Size = new System.Drawing.Size(246, 199);
            this.gbDateRange.TabIndex = 1;
            this.gbDateRange.TabStop = false;
            this.gbDateRange.Text = "Date Range";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rbMonthToDate);
            this.flowLayoutPanel1.Controls.Add(this.rbQuarterToDate);
            this.flowLayoutPanel1.Controls.Add(this.rbYearToDate);
            this.flowLayoutPanel1.Controls.Add(this.rbUseSpecificDateRange);
            this.flowLayoutPanel1.Controls.Add(this.dtFrom);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.dtTo);
            this.flowLayoutPanel1.Controls.Add(this.rbAllDates);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(240, 175);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // rbMonthToDate
            // 
            this.rbMonthToDate.AutoSize = true;
            this.rbMonthToDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rbMonthToDate, true);
            this.rbMonthToDate.ForeColor = System.Drawing.Color.Black;
            this.rbMonthToDate.Location = new System.Drawing.Point(3, 3);
            this.rbMonthToDate.Name = "rbMonthToDate";
            this.rbMonthToDate.Size = new System.Drawing.Size(112, 21);
            this.rbMonthToDate.TabIndex = 0;
            this.rbMonthToDate.TabStop = true;
            this.rbMonthToDate.Text = "Month-to-Date";
            this.rbMonthToDate.UseVisualStyleBackColor = true;
            // 
            // rbQuarterToDate
            // 
            this.rbQuarterToDate.AutoSize = true;
            this.rbQuarterToDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rbQuarterToDate, true);
            this.rbQuarterToDate.ForeColor = System.Drawing.Color.Black;
            this.rbQuarterToDate.Location = new System.Drawing.Point(3, 30);
            this.rbQuarterToDate.Name = "rbQuarterToDate";
            this.rbQuarterToDate.Size = new System.Drawing.Size(119, 21);
            this.rbQuarterToDate.TabIndex = 1;
            this.rbQuarterToDate.TabStop = true;
            this.rbQuarterToDate.Text = "Quarter-to-Date";
            this.rbQuarterToDate.UseVisualStyleBackColor = true;
            // 
            // rbYearToDate
            // 
            this.rbYearToDate.AutoSize = true;
            this.rbYearToDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rbYearToDate, true);
            this.rbYearToDate.ForeColor = System.Drawing.Color.Black;
            this.rbYearToDate.Location = new System.Drawing.Point(3, 57);
            this.rbYearToDate.Name = "rbYearToDate";
            this.rbYearToDate.Size = new System.Drawing.Size(99, 21);
            this.rbYearToDate.TabIndex = 2;
            this.rbYearToDate.TabStop = true;
            this.rbYearToDate.Text = "Year-to-Date";
            this.rbYearToDate.UseVisualStyleBackColor = true;
            // 
            // rbUseSpecificDateRange
            // 
            this.rbUseSpecificDateRange.AutoSize = true;
            this.rbUseSpecificDateRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel1.SetFlowBreak(this.rbUseSpecificDateRange, true);
            this.rbUseSpecificDateRange.ForeColor = System.Drawing.Color.Black;
            this.rbUseSpecificDateRange.Location = new System.Drawing.Point(3, 84);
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
            this.dtFrom.Location = new System.Drawing.Point(15, 111);
            this.dtFrom.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(87, 25);
            this.dtFrom.TabIndex = 4;
            this.dtFrom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtFrom_MouseDown);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(108, 108);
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
            this.dtTo.Location = new System.Drawing.Point(137, 111);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(87, 25);
            this.dtTo.TabIndex = 6;
            // 
            // rbAllDates
            // 
            this.rbAllDates.AutoSize = true;
            this.rbAllDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbAllDates.ForeColor = System.Drawing.Color.Black;
            this.rbAllDates.Location = new System.Drawing.Point(3, 142);
            this.rbAllDates.Name = "rbAllDates";
            this.rbAllDates.Size = new System.Drawing.Size(76, 21);
            this.rbAllDates.TabIndex = 7;
            this.rbAllDates.TabStop = true;
            this.rbAllDates.Text = "All Dates";
            this.rbAllDates.UseVisualStyleBackColor = true;
            // 
            // gbGroupBy
            // 
            this.gbGroupBy.Controls.Add(this.flowLayoutPanel2);
            this.gbGroupBy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbGroupBy.ForeColor = System.Drawing.Color.Black;
            this.gbGroupBy.Location = new System.Drawing.Point(255, 42);
            this.gbGroupBy.Name = "gbGroupBy";
            this.gbGroupBy.Size = new System.Drawing.Size(236, 199);
            this.gbGroupBy.TabIndex = 3;
            this.gbGroupBy.TabStop = false;
            this.gbGroupBy.Text = "Group By";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.rbNoGrouping);
            this.flowLayoutPanel2.Controls.Add(this.rbEmployeeProductGrouping);
            this.flowLayoutPanel2.Controls.Add(this.rbProductEmployeeGrouping);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 21);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(230, 175);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // rbNoGrouping
            // 
            this.rbNoGrouping.AutoSize = true;
            this.rbNoGrouping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel2.SetFlowBreak(this.rbNoGrouping, true);
            this.rbNoGrouping.ForeColor = System.Drawing.Color.Black;
            this.rbNoGrouping.Location = new System.Drawing.Point(3, 3);
            this.rbNoGrouping.Name = "rbNoGrouping";
            this.rbNoGrouping.Size = new System.Drawing.Size(102, 21);
            this.rbNoGrouping.TabIndex = 0;
            this.rbNoGrouping.TabStop = true;
            this.rbNoGrouping.Text = "No Grouping";
            this.rbNoGrouping.UseVisualStyleBackColor = true;
            // 
            // rbEmployeeProductGrouping
            // 
            this.rbEmployeeProductGrouping.AutoSize = true;
            this.rbEmployeeProductGrouping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel2.SetFlowBreak(this.rbEmployeeProductGrouping, true);
            this.rbEmployeeProductGrouping.ForeColor = System.Drawing.Color.Black;
            this.rbEmployeeProductGrouping.Location = new System.Drawing.Point(3, 30);
            this.rbEmployeeProductGrouping.Name = "rbEmployeeProductGrouping";
            this.rbEmployeeProductGrouping.Size = new System.Drawing.Size(152, 21);
            this.rbEmployeeProductGrouping.TabIndex = 1;
            this.rbEmployeeProductGrouping.TabStop = true;
            this.rbEmployeeProductGrouping.Text = "Employee / Product #";
            this.rbEmployeeProductGrouping.UseVisualStyleBackColor = true;
            // 
            // rbProductEmployeeGrouping
            // 
            this.rbProductEmployeeGrouping.AutoSize = true;
            this.rbProductEmployeeGrouping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flowLayoutPanel2.SetFlowBreak(this.rbProductEmployeeGrouping, true);
            this.rbProductEmployeeGrouping.ForeColor = System.Drawing.Color.Black;
            this.rbProductEmployeeGrouping.Location = new System.Drawing.Point(3, 57);
            this.rbProductEmployeeGrouping.Name = "rbProductEmployeeGrouping";
            this.rbProductEmployeeGrouping.Size = new System.Drawing.Size(152, 21);
            this.rbProductEmployeeGrouping.TabIndex = 3;
            this.rbProductEmployeeGrouping.TabStop = true;
            this.rbProductEmployeeGrouping.Text = "Product # / Employee";
            this.rbProductEmployeeGrouping.UseVisualStyleBackColor = true;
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
            this.uiEmployee.Location = new System.Drawing.Point(11, 255);
            this.uiEmployee.Margin = new System.Windows.Forms.Padding(0);
            this.uiEmployee.MustBeNumeric = false;
            this.uiEmployee.Name = "uiEmployee";
            this.uiEmployee.Padding = new System.Windows.Forms.Padding(2);
            this.uiEmployee.Required = true;
            this.uiEmployee.SelectedIndex = -1;
            this.uiEmployee.SelectedItem = "";
            this.uiEmployee.Size = new System.Drawing.Size(246, 50);
            this.uiEmployee.TabIndex = 5;
            this.uiEmployee.TextValue = "";
            // 
            // uiPartNumber
            // 
            this.uiPartNumber.AllCaps = false;
            this.uiPartNumber.BackColor = System.Drawing.SystemColors.Control;
            this.uiPartNumber.Caption = "Part Number";
            this.uiPartNumber.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPartNumber.DecimalPlaces = 2;
            this.uiPartNumber.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiPartNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPartNumber.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiPartNumber.IntegerValue = 0;
            this.uiPartNumber.IsPhoneNumber = false;
            this.uiPartNumber.IsReadOnly = false;
            this.uiPartNumber.Location = new System.Drawing.Point(12, 305);
            this.uiPartNumber.Margin = new System.Windows.Forms.Padding(0);
            this.uiPartNumber.MustBeEmailAddress = false;
            this.uiPartNumber.MustBeNumeric = false;
            this.uiPartNumber.Name = "uiPartNumber";
            this.uiPartNumber.Padding = new System.Windows.Forms.Padding(2);
            this.uiPartNumber.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiPartNumber.Required = true;
            this.uiPartNumber.Size = new System.Drawing.Size(205, 50);
            this.uiPartNumber.TabIndex = 7;
            this.uiPartNumber.TextValue = "";
            this.uiPartNumber.UseSystemPasswordChar = false;
            // 
            // btnSearchProduct
            // 
            this.btnSearchProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSearchProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchProduct.ForeColor = System.Drawing.Color.Black;
            this.btnSearchProduct.Location = new System.Drawing.Point(223, 324);
            this.btnSearchProduct.Name = "btnSearchProduct";
            this.btnSearchProduct.Size = new System.Drawing.Size(34, 28);
            this.btnSearchProduct.TabIndex = 8;
            this.btnSearchProduct.Text = "...";
            this.btnSearchProduct.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearchProduct.UseVisualStyleBackColor = false;
            this.btnSearchProduct.Click += new System.EventHandler(this.btnSearchProduct_Click);
            // 
            // cbProductSummaryOnly
            // 
            this.cbProductSummaryOnly.AutoSize = true;
            this.cbProductSummaryOnly.Checked = true;
            this.cbProductSummaryOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProductSummaryOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbProductSummaryOnly.ForeColor = System.Drawing.Color.Black;
            this.cbProductSummaryOnly.Location = new System.Drawing.Point(275, 324);
            this.cbProductSummaryOnly.Name = "cbProductSummaryOnly";
            this.cbProductSummaryOnly.Size = new System.Drawing.Size(157, 21);
            this.cbProductSummaryOnly.TabIndex = 9;
            this.cbProductSummaryOnly.Text = "Product Summary Only";
            this.cbProductSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // frmQOHModifiedReportCriteria
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 651);
            this.Name = "frmQOHUsageReportCriteria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.gbDateRange.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbGroupBy.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * A setup-wizard dialog that collects an account name, number and password, then builds the
 * starting data for a new installation. When Save is clicked, the inputs are checked first. All
 * later writes happen inside one Manager transaction, in dependency order. The account is
 * committed first, and then any empty status or type lookup tables are seeded from GlobalStrings.
 * Next the company dialog runs, and only if it returns OK are an administrator employee, a default
 * vendor with its contact and product list, and the company links to them created.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using InventoryData;
using static InventoryData.Manager;
using ApplicationIntegration.Branding;

namespace InventoryManagement.SetupWizard;

/// <summary>
/// Relies on frmSetupBase for panel1, btnSave, IsDataValid and the message-box helpers used below.
/// </summary>
internal class frmAccount : frmSetupBase
{
	/// <summary>
	/// Fills panel1 and holds the four inputs in tab order: name, number, password, retype.
	/// </summary>
	private FlowLayoutPanel flowLayoutPanel1;

	private TELDENO.ucLbl uiAccountName;

	private TELDENO.ucLbl uiAccountPassword;

	private TELDENO.ucLbl uiRetypePassword;

	private TELDENO.ucLbl uiAccountNumber;

	public frmAccount()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Lays the four required inputs out in two columns, 251 and 252 pixels wide inside the
	/// 504-pixel panel. The flow break after the account number gives two fields per row. btnSave
	/// is given DialogResult.OK, so a click closes the dialog unless the handler resets it.
	/// </summary>
	private void InitializeComponent()
	{
		this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
		this.uiAccountName = new TELDENO.ucLbl();
		this.uiAccountNumber = new TELDENO.ucLbl();
		this.uiAccountPassword = new TELDENO.ucLbl();
		this.uiRetypePassword = new TELDENO.ucLbl();
		this.panel1.SuspendLayout();
		this.flowLayoutPanel1.SuspendLayout();
		base.SuspendLayout();
		this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnSave.Click += new System.EventHandler(btnSave_Click);
		this.panel1.Controls.Add(this.flowLayoutPanel1);
		this.panel1.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
		this.flowLayoutPanel1.Controls.Add(this.uiAccountName);
		this.flowLayoutPanel1.Controls.Add(this.uiAccountNumber);
		this.flowLayoutPanel1.Controls.Add(this.uiAccountPassword);
		this.flowLayoutPanel1.Controls.Add(this.uiRetypePassword);
		this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
		this.flowLayoutPanel1.Name = "flowLayoutPanel1";
		this.flowLayoutPanel1.Size = new System.Drawing.Size(504, 404);
		this.flowLayoutPanel1.TabIndex = 0;
		this.uiAccountName.BackColor = System.Drawing.SystemColors.Control;
		this.uiAccountName.Caption = "Account Name";
		this.uiAccountName.DecimalValue = new decimal(new int[4]);
		this.uiAccountName.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.uiAccountName.IntegerValue = 0;
		this.uiAccountName.IsReadOnly = false;
		this.uiAccountName.Location = new System.Drawing.Point(0, 0);
		this.uiAccountName.Margin = new System.Windows.Forms.Padding(0);
		this.uiAccountName.MustBeNumeric = false;
		this.uiAccountName.Name = "uiAccountName";
		this.uiAccountName.Padding = new System.Windows.Forms.Padding(2);
		this.uiAccountName.Required = true;
		this.uiAccountName.Size = new System.Drawing.Size(251, 50);
		this.uiAccountName.TabIndex = 0;
		this.uiAccountName.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
		this.uiAccountName.TextValue = "";
		this.uiAccountNumber.BackColor = System.Drawing.SystemColors.Control;
		this.uiAccountNumber.Caption = "Account Number";
		this.uiAccountNumber.DecimalValue = new decimal(new int[4]);
		this.flowLayoutPanel1.SetFlowBreak(this.uiAccountNumber, true);
		this.uiAccountNumber.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.uiAccountNumber.IntegerValue = 0;
		this.uiAccountNumber.IsReadOnly = false;
		this.uiAccountNumber.Location = new System.Drawing.Point(251, 0);
		this.uiAccountNumber.Margin = new System.Windows.Forms.Padding(0);
		this.uiAccountNumber.MustBeNumeric = false;
		this.uiAccountNumber.Name = "uiAccountNumber";
		this.uiAccountNumber.Padding = new System.Windows.Forms.Padding(2);
		this.uiAccountNumber.Required = true;
		this.uiAccountNumber.Size = new System.Drawing.Size(252, 50);
		this.uiAccountNumber.TabIndex = 1;
		this.uiAccountNumber.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
		this.uiAccountNumber.TextValue = "";
		this.uiAccountPassword.BackColor = System.Drawing.SystemColors.Control;
		this.uiAccountPassword.Caption = "Account Password";
		this.uiAccountPassword.DecimalValue = new decimal(new int[4]);
		this.uiAccountPassword.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.uiAccountPassword.IntegerValue = 0;
		this.uiAccountPassword.IsReadOnly = false;
		this.uiAccountPassword.Location = new System.Drawing.Point(0, 50);
		this.uiAccountPassword.Margin = new System.Windows.Forms.Padding(0);
		this.uiAccountPassword.MustBeNumeric = false;
		this.uiAccountPassword.Name = "uiAccountPassword";
		this.uiAccountPassword.Padding = new System.Windows.Forms.Padding(2);
		this.uiAccountPassword.Required = true;
		this.uiAccountPassword.Size = new System.Drawing.Size(251, 50);
		this.uiAccountPassword.TabIndex = 2;
		this.uiAccountPassword.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
		this.uiAccountPassword.TextValue = "";
		this.uiRetypePassword.BackColor = System.Drawing.SystemColors.Control;
		this.uiRetypePassword.Caption = "Retype Password";
		this.uiRetypePassword.DecimalValue = new decimal(new int[4]);
		this.uiRetypePassword.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.uiRetypePassword.IntegerValue = 0;
		this.uiRetypePassword.IsReadOnly = false;
		this.uiRetypePassword.Location = new System.Drawing.Point(251, 50);
		this.uiRetypePassword.Margin = new System.Windows.Forms.Padding(0);
		this.uiRetypePassword.MustBeNumeric = false;
		this.uiRetypePassword.Name = "uiRetypePassword";
		this.uiRetypePassword.Padding = new System.Windows.Forms.Padding(2);
		this.uiRetypePassword.Required = true;
		this.uiRetypePassword.Size = new System.Drawing.Size(252, 50);
		this.uiRetypePassword.TabIndex = 3;
		this.uiRetypePassword.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
		this.uiRetypePassword.TextValue = "";
		base.ClientSize = new System.Drawing.Size(504, 544);
		base.Name = "frmAccount";
		this.panel1.ResumeLayout(false);
		this.flowLayoutPanel1.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	private void btnSave_Click(object sender, EventArgs e)
	{
		// Base-class validation of the controls on panel1 runs first, and the handler stops here
		// if it fails.
		if (!IsDataValid(panel1, true))
		{
			return;
		}
		// Exact comparison with no trimming, so "abc" and "abc " count as different.
		if (uiAccountPassword.TextValue != uiRetypePassword.TextValue)
		{
			// Setting None cancels the OK that btnSave would otherwise apply, which keeps the form
			// open for correction.
			DialogResult = DialogResult.None;
			ShowMessageBox("Confirm Password", "The password you entered in the second field does not match the text of the first field.", "The passwords do not match.  Please try again.", DialogResult.OK, DialogResult.None, DialogResult.None);
			uiAccountPassword.Focus();
			return;
		}
		// Trimming means an entry of only spaces, such as "   ", has length 0 and is rejected.
		if (uiAccountNumber.TextValue.Trim().Length == 0)
		{
			DialogResult = DialogResult.None;
			ShowMessage_OK_RequiredInformation("You must enter an account number.  Please correct the entry.");
			uiAccountNumber.Focus();
			return;
		}
		if (uiAccountName.TextValue.Trim().Length == 0)
		{
			DialogResult = DialogResult.None;
			ShowMessage_OK_RequiredInformation("You must enter an account name.  Please correct the entry.");
			uiAccountName.Focus();
			return;
		}
		// Every write from here to EndTransaction belongs to one Manager transaction.
		Manager.BeginTransaction();
		tblAccount tblAccount2 = new tblAccount();
		tblAccount2.fAccountDescription = uiAccountName.TextValue;
		tblAccount2.fAccountNumber = uiAccountNumber.TextValue;
		tblAccount2.fActive = true;
		tblAccount2.fLoginPassword = uiAccountPassword.TextValue;
		// The account must be committed before the seeding below, because every seeded row stores
		// it in fkCreatedByAccount.
		tblAccount2.Commit();
		Session.LoginAccount = tblAccount2;
		// Hides this form while the company dialog and the remaining setup run.
		Visible = false;
		// Each lookup table is read once, and only an empty table is seeded, so tables that
		// already hold rows are left unchanged.
		List<tblEmployeeStatus> list = tblEmployeeStatus.Select(new tblEmployeeStatus.SelectParams());
		List<tblPurchaseOrderStatus> list2 = tblPurchaseOrderStatus.Select(new tblPurchaseOrderStatus.SelectParams());
		List<tblJobStatus> list3 = tblJobStatus.Select(new tblJobStatus.SelectParams());
		List<tblInventoryItemStatus> list4 = tblInventoryItemStatus.Select(new tblInventoryItemStatus.SelectParams());
		List<tblProductStatus> list5 = tblProductStatus.Select(new tblProductStatus.SelectParams());
		List<tblEmployeeType> list6 = tblEmployeeType.Select(new tblEmployeeType.SelectParams());
		List<tblAuditStatus> list7 = tblAuditStatus.Select(new tblAuditStatus.SelectParams());
		// Each seeded row's fSequence is its array index. For example, three employee types get
		// sequences 0, 1 and 2, in the order GlobalStrings gives them.
		if (list6.Count == 0)
		{
			string[] employeeTypes = GlobalStrings.EmployeeTypes;
			for (int i = 0; i < employeeTypes.Length; i++)
			{
				tblEmployeeType obj = new tblEmployeeType
				{
					fkCreatedByAccount = tblAccount2,
					fEmployeeTypeDescription = employeeTypes[i],
					fSequence = i
				};
				obj.Commit();
			}
			tblEmployeeType.Select(new tblEmployeeType.SelectParams());
		}
		if (list.Count == 0)
		{
			string[] employeeStatuses = GlobalStrings.EmployeeStatuses;
			for (int i = 0; i < employeeStatuses.Length; i++)
			{
				tblEmployeeStatus tblEmployeeStatus2 = new tblEmployeeStatus
				{
					fkCreatedByAccount = tblAccount2,
					fEmployeeStatusDescription = employeeStatuses[i],
					fSequence = i
				};
				tblEmployeeStatus2.Commit();
			}
		}
		if (list2.Count == 0)
		{
			string[] purchaseOrderStatuses = GlobalStrings.PurchaseOrderStatuses;
			for (int i = 0; i < purchaseOrderStatuses.Length; i++)
			{
				tblPurchaseOrderStatus tblPurchaseOrderStatus2 = new tblPurchaseOrderStatus
				{
					fkCreatedByAccount = tblAccount2,
					fPurchaseOrderStatusDescription = purchaseOrderStatuses[i],
					fSequence = i
				};
				tblPurchaseOrderStatus2.Commit();
			}
			// Reloads the list after the inserts so it holds the committed rows.
			list2 = tblPurchaseOrderStatus.Select(new tblPurchaseOrderStatus.SelectParams());
		}
		if (list3.Count == 0)
		{
			string[] jobStatuses = GlobalStrings.JobStatuses;
			for (int i = 0; i < jobStatuses.Length; i++)
			{
				tblJobStatus tblJobStatus2 = new tblJobStatus
				{
					fkCreatedByAccount = tblAccount2,
					fJobStatusDescription = jobStatuses[i],
					fSequence = i
				};
				tblJobStatus2.Commit();
			}
			list3 = tblJobStatus.Select(new tblJobStatus.SelectParams());
		}
		if (list4.Count == 0)
		{
			string[] inventoryItemStatuses = GlobalStrings.InventoryItemStatuses;
			for (int i = 0; i < inventoryItemStatuses.Length; i++)
			{
				tblInventoryItemStatus tblInventoryItemStatus2 = new tblInventoryItemStatus
				{
					fInventoryItemStatusDescription = inventoryItemStatuses[i],
					fkCreatedByAccount = tblAccount2,
					fSequence = i
				};
				tblInventoryItemStatus2.Commit();
			}
			list4 = tblInventoryItemStatus.Select(new tblInventoryItemStatus.SelectParams());
		}
		if (list5.Count == 0)
		{
			string[] productStatuses = GlobalStrings.ProductStatuses;
			for (int i = 0; i < productStatuses.Length; i++)
			{
				tblProductStatus tblProductStatus2 = new tblProductStatus
				{
					fProductStatusDescription = productStatuses[i],
					fkCreatedByAccount = tblAccount2,
					fSequence = i
				};
				tblProductStatus2.Commit();
			}
			list5 = tblProductStatus.Select(new tblProductStatus.SelectParams());
		}
		if (list7.Count == 0)
		{
			string[] auditStatuses = GlobalStrings.AuditStatuses;
			for (int i = 0; i < auditStatuses.Length; i++)
			{
				tblAuditStatus tblAuditStatus2 = new tblAuditStatus
				{
					fkCreatedByAccount = tblAccount2,
					fAuditStatusDescription = auditStatuses[i],
					fSequence = i
				};
				tblAuditStatus2.Commit();
			}
			list7 = tblAuditStatus.Select(new tblAuditStatus.SelectParams());
		}
		// The new company starts with the account number as its login name and the account
		// password as its login password.
		tblCompany tblCompany = new tblCompany();
		tblCompany.fLoginName = tblAccount2.fAccountNumber;
		tblCompany.fLoginPassword = tblAccount2.fLoginPassword;
		frmCompanyInformation frmCompanyInformation2 = new frmCompanyInformation(tblCompany);
		// The dialog edits tblCompany. On any result but OK, this form closes with Cancel, and no
		// employee, vendor or company links are created.
		if (frmCompanyInformation2.ShowDialog(this) != DialogResult.OK)
		{
			DialogResult = DialogResult.Cancel;
			Close();
			return;
		}
		// CompanyId is read after the dialog, and the account is committed a second time to record
		// its primary company.
		tblAccount2.fkPrimaryCompanyId = tblCompany.CompanyId;
		tblAccount2.Commit();
		tblEmployee tblEmployee2 = new tblEmployee
		{
			fkCompany = tblCompany
		};
		// Indexing [0] throws if no status has the description "Active", so the employee statuses
		// in the table must include it. The type lookup below needs "Administrator" in the same
		// way.
		tblEmployee2.fkEmployeeStatus = tblEmployeeStatus.Select(new tblEmployeeStatus.SelectParams
		{
			fEmployeeStatusDescription = "Active"
		})[0];
		tblEmployee2.fkEmployeeType = tblEmployeeType.Select(new tblEmployeeType.SelectParams
		{
			fEmployeeTypeDescription = "Administrator"
		})[0];
		tblEmployee2.fLoginName = "Administrator";
		// The contact is committed before the employee because the employee refers to it.
		tblContactInformation tblContactInformation2 = new tblContactInformation();
		tblContactInformation2.fkCreatedByAccount = tblAccount2;
		tblContactInformation2.fContactLastName = "";
		tblContactInformation2.fContactFirstName = "Administrator";
		tblContactInformation2.fContactTitle = "Mr";
		tblContactInformation2.Commit();
		tblEmployee2.fkContactInformation = tblContactInformation2;
		tblEmployee2.Commit();
		// Grants the administrator every permission set here and sets PasswordRequired to false.
		EmployeeSettings employeeSettings = new EmployeeSettings(tblEmployee2);
		employeeSettings.CanChangeGeneralSettings = true;
		employeeSettings.CanCreateJobs = true;
		employeeSettings.CanCreateOrders = true;
		employeeSettings.CanCreateUsers = true;
		employeeSettings.CanDeleteJobs = true;
		employeeSettings.CanDeleteOrders = true;
		employeeSettings.CanDeleteUsers = true;
		employeeSettings.CanEditJobs = true;
		employeeSettings.CanEditOrders = true;
		employeeSettings.CanEditUsers = true;
		employeeSettings.CanReceiveOrders = true;
		employeeSettings.CanViewEmployeeReport = true;
		employeeSettings.CanViewJobCostReport = true;
		employeeSettings.CanViewMixPrice = true;
		employeeSettings.PasswordRequired = false;
		employeeSettings.CanCreateAudits = true;
		employeeSettings.CanApproveAudits = true;
		// The vendor is committed before its contact and product list, which both refer to it.
		tblVendor tblVendor2 = new tblVendor();
		tblVendor2.fVendorName = "Local";
		tblVendor2.fkCreatedByAccount = tblAccount2;
		tblVendor2.Commit();
		tblContactInformation tblContactInformation3 = new tblContactInformation();
		tblContactInformation3.fkCreatedByAccount = tblAccount2;
		tblContactInformation3.fContactLastName = "Vendor";
		tblContactInformation3.fContactFirstName = "Local";
		tblContactInformation3.fNote = "Local Vendor";
		// GetBrands is only called when the delegate is set. If it returns at least one brand, the
		// first brand's DefaultVendorName becomes the contact note and the vendor name, and both
		// contact name fields are cleared.
		if (Requests.GetBrands != null)
		{
			List<IBrandInformation> list8 = Requests.GetBrands();
			if (list8.Count > 0)
			{
				tblContactInformation3.fContactLastName = "";
				tblContactInformation3.fContactFirstName = "";
				tblContactInformation3.fNote = list8[0].DefaultVendorName;
				tblVendor2.fVendorName = list8[0].DefaultVendorName;
			}
		}
		tblContactInformation3.Commit();
		// Joins the committed contact to the committed vendor. The company link rows below then
		// refer to this join.
		tblVendorContact tblVendorContact2 = new tblVendorContact();
		tblVendorContact2.fkContactInformation = tblContactInformation3;
		tblVendorContact2.fkCreatedByAccount = tblAccount2;
		tblVendorContact2.fkVendor = tblVendor2;
		tblVendorContact2.Commit();
		tblVendorProductList tblVendorProductList2 = new tblVendorProductList
		{
			fkCreatedByAccount = tblAccount2,
			fkVendor = tblVendor2,
			fVendorProductListDescription = "Default Product List"
		};
		tblVendorProductList2.Commit();
		// The vendor contact, product list and vendor are each linked to the company twice, once
		// in an Available table and once in a Selected table.
		new tblCompanyAvailableVendorContacts
		{
			fkCompany = tblCompany,
			fkCreatedByAccount = tblAccount2,
			fkVendorContact = tblVendorContact2
		}.Commit();
		new tblCompanySelectedVendorContacts
		{
			fkCompany = tblCompany,
			fkVendorContact = tblVendorContact2
		}.Commit();
		new tblCompanyAvailableVendorProductLists
		{
			fkCompany = tblCompany,
			fkCreatedByAccount = tblAccount2,
			fkVendorProductList = tblVendorProductList2
		}.Commit();
		new tblCompanySelectedVendorProductLists
		{
			fkCompany = tblCompany,
			fkVendorProductList = tblVendorProductList2
		}.Commit();
		new tblCompanyAvailableVendors
		{
			fkCompany = tblCompany,
			fkCreatedByAccount = tblAccount2,
			fkVendor = tblVendor2
		}.Commit();
		new tblCompanySelectedVendors
		{
			fkCompany = tblCompany,
			fkVendor = tblVendor2,
			fkCreatedByAccount = tblAccount2
		}.Commit();
		// Closes the transaction opened before the account was created, once all of the setup rows
		// are committed.
		Manager.EndTransaction();
	}
}

/*
 * Lists jobs for a chosen status in a grid and lets the user open one, start a new one, or print
 * an invoice for the selected job. Construction fills the employee label and the status list, and
 * every status change rebuilds the grid from company job rows, adding vehicle and owner from the
 * matching user-side job. The open paths store the hidden job id in SelectedJobId for the caller.
 * Printing an invoice runs LoadReportData under a progress dialog, which fills the shared mus
 * dataset or ErrorMessage, then hands mus and a parameter dictionary to the report viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using UserData;
using InventoryData;
using Manager = InventoryData.Manager;
using ConfigurationSettings;
using InventoryManagement.Reports;

namespace InventoryManagement
{
    internal partial class frmSelectJob : frmBase
    {
        /// <summary>
        /// Read by the caller after the form closes; 0 after New, otherwise the id from the hidden
        /// first grid column.
        /// </summary>
        public int SelectedJobId;
        /// <summary>
        /// Shared with LoadReportData, which waits for this dialog to exist and then calls Succeed
        /// or Cancel on it.
        /// </summary>
        private frmProgress frmProgress;
        /// <summary>
        /// Filled by LoadReportData and passed to the report viewer; it holds loaded rows only
        /// after the progress dialog returns OK.
        /// </summary>
        private Reports.dsMaterialUsage mus;
        /// <summary>
        /// Set only when LoadReportData catches an exception, and shown as a warning when the
        /// progress dialog does not return OK.
        /// </summary>
        private string ErrorMessage = String.Empty;

        public frmSelectJob()
            : base()
        {
            InitializeComponent();
            // InitializeData reads Session and the data layer, so it runs only outside the
            // designer.
            if (!this.DesignMode) { InitializeData(); }
        }

        private void InitializeData()
        {
            Manager.tblContactInformation employee = Manager.tblContactInformation.SelectOne(Session.LoginEmployee.fkContactInformationId);

            // Trim removes the stray space when either name part is empty.
            lblEmployeeName.Text = String.Format("{0} {1}", employee.fContactFirstName, employee.fContactLastName).Trim();

            // The order of statuses added here decides which one index 0 selects below.
            foreach (Manager.tblJobStatus item in AccountData.ListOfJobStatuses())
            {
                uiJobStatus.Items.Add(new DRANEBEX.TranslationItemValue(item.fJobStatusDescription));
            }

            // The first status becomes the default filter before the grid is filled.
            uiJobStatus.SelectedIndex = 0;
            UpdateJobList();

        }

        private void UpdateJobList()
        {
            // Clearing first makes each call a full rebuild, so rows from the previous filter
            // never remain.
            dgvJobList.Rows.Clear();
            String vehicle = String.Empty;
            String owner = String.Empty;

            // "In Progress" maps to the user database's Open status. Every other selection is
            // looked up as Closed.
            String sstatus = uiJobStatus.SelectedItem == "In Progress" ? UserData.Manager.Job.eJobStatus.Open.ToString() : UserData.Manager.Job.eJobStatus.Closed.ToString();

            foreach (Manager.tblJob item in CompanyData.ListOfJobs(JobStatus: uiJobStatus.SelectedItem))
            {
                // Reset for each job so a job without a matching user record shows blanks rather
                // than the previous row's values.
                vehicle = String.Empty;
                owner = String.Empty;
                // Matches by job number and the mapped status; with no match, vehicle and owner
                // stay empty.
                UserData.Manager.Job job = UserData.Manager.Job.SelectFirst(RepairOrderNumber: item.fJobNumber, Status: sstatus);
                if (job != null)
                {
                    vehicle = String.Format("{0} {1} {2}", job.Vehicle.Year, job.Vehicle.Make, job.Vehicle.Model);
                    owner = String.Format("{0} {1}", job.Owner.ContactFirstName, job.Owner.ContactLastName);
                }
                // Values follow the designer's column order: the hidden id comes first, which Open
                // and btnInvoice_Click read back as Cells[0]. fDateCreated is a tick count turned
                // into a DateTime and shown with format "d"; the status cell shows the selected
                // filter text.
                dgvJobList.Rows.Add(
                    item.JobId,
                    item.fJobNumber,
                    new DateTime(item.fDateCreated.Value),
                    uiJobStatus.SelectedItem,
                    vehicle,
                    owner,
                    item.fJobDescription,
                    item.fTotalCost
                );
            }
        }


        private void uiJobStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateJobList();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // New reports 0 to the caller; the button's DialogResult of OK closes a modal dialog
            // with OK.
            SelectedJobId = 0;
            this.Close();
        }

        private void dgvJobList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Open();
            // Setting OK closes a modal dialog even when no row was selected and Open did nothing.
            DialogResult = DialogResult.OK;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void Open()
        {
            // MultiSelect is off, so at most one row is selected; with none, Close is not called.
            if (dgvJobList.SelectedRows.Count > 0)
            {
                SelectedJobId = 0;
                // The cast relies on UpdateJobList having put an int job id in the first column.
                SelectedJobId = (int)dgvJobList.SelectedRows[0].Cells[0].Value;
                Close();
            }
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            if (dgvJobList.SelectedRows.Count == 1)
            {
                SelectedJobId = 0;
                SelectedJobId = (int)dgvJobList.SelectedRows[0].Cells[0].Value;
                // The job number is read from the current row through the column's DisplayIndex
                // and is later used to find the user-side job.
                String jId= dgvJobList.CurrentRow.Cells[colJobNumber.DisplayIndex].Value.ToString();
                // Default template; two brand configurations switch to the vehicle template below.
                String template = "rptNewInvoice.rdlc";

                Close();

                // OK from the progress dialog means the dataset loaded; any other result goes to
                // the warning branch.
                frmProgress = new frmProgress(LoadReportData);
                if (frmProgress.ShowDialog(this) == DialogResult.OK)
                {
                    Application.DoEvents();
                    frmReportViewer frm = new frmReportViewer();
                    Dictionary<String, String> prms = new Dictionary<string, string>();

                    EmployeeSettings setting = new EmployeeSettings(Session.LoginEmployee);

                    bool isViewLogo = false;

                    // For these two brand configurations the logo is shown and bill-to and vehicle
                    // parameters are added; the fixed values remain when no user-side job is
                    // found.
                    if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.StateFarm || Configuration.BrandConfiguration == Configuration.eBrandConfiguration.WaltDisney)
                    {
                        isViewLogo = true;
                        template = "rptNewInvoiceVehicle.rdlc";

                        String rpBillToCoName = "Sample Insurance";
                        String rpBillToContactName = "Pat Sample";
                        String rpBillToAddress = "";
                        String rpBillToCity = "Macon";
                        String rpBillToState = "GA";
                        String rpBillToPostal = "31201";
                        String rpBillToClaim = "CLM 951753";
                        String rpVehOwner = "Alex Example";
                        String rpVehDescription = "Tesla Model 3";
                        String rpVehYear = "2022";
                        String rpVehLicense = "ABC1234";
                        String rpVehMileage = "10,555";
                        String rpVehState = "GA";
                        String rpVehVIN = "1ABCD23E45F678901";

                        // Looks up by job number only, without the status filter UpdateJobList
                        // uses.
                        UserData.Manager.Job job = UserData.Manager.Job.SelectFirst(RepairOrderNumber: jId);
                        if (job != null)
                        {
                            rpBillToCoName = job.BillTo.CompanyName;
                            rpBillToContactName = String.Format("{0} {1}", job.BillTo.ContactFirstName, job.BillTo.ContactLastName);
                            // An empty first and last name formats as a single space, so the Trim
                            // check catches it and uses a fixed contact name.
                            rpBillToContactName = String.IsNullOrEmpty(rpBillToContactName.Trim()) ? "Jordan Placeholder" : rpBillToContactName;
                            rpBillToAddress = job.BillTo.AddressLine1;
                            // City, state, postal code and vehicle state keep their defaults when
                            // the job's value is null or empty; the other fields are copied as
                            // they are.
                            rpBillToCity = !String.IsNullOrEmpty(job.BillTo.City) ? job.BillTo.City : rpBillToCity;
                            rpBillToState = !String.IsNullOrEmpty(job.BillTo.State) ? job.BillTo.State : rpBillToState;
                            rpBillToPostal = !String.IsNullOrEmpty(job.BillTo.PostalCode) ? job.BillTo.PostalCode : rpBillToPostal;
                            rpBillToClaim = !String.IsNullOrEmpty(job.OwnerClaim) ? job.OwnerClaim : String.Format("{0} {1}", "CLM", new Random().Next(1, 9999));
                            rpVehOwner = String.Format("{0} {1}", job.Owner.ContactFirstName, job.Owner.ContactLastName);
                            rpVehDescription = String.Format("{0} {1} {2}", job.Vehicle.Make, job.Vehicle.Model, job.Vehicle.Description);
                            rpVehYear = job.Vehicle.Year;
                            rpVehLicense = job.Vehicle.License;
                            rpVehMileage = String.Format("{0:N0}", new Random().Next( 1, 199999 ));
                            rpVehState = !String.IsNullOrEmpty(job.Vehicle.State) ? job.Vehicle.State : rpVehState;
                            rpVehVIN = job.Vehicle.VIN;
                        }

                        prms.Add("rpBillToCoName", rpBillToCoName);
                        prms.Add("rpBillToContactName", rpBillToContactName);
                        prms.Add("rpBillToAddress", rpBillToAddress);
                        prms.Add("rpBillToCity", rpBillToCity);
                        prms.Add("rpBillToState", rpBillToState);
                        prms.Add("rpBillToPostal", rpBillToPostal);
                        prms.Add("rpBillToClaim", rpBillToClaim);
                        prms.Add("rpVehOwner", rpVehOwner);
                        prms.Add("rpVehDescription", rpVehDescription);
                        prms.Add("rpVehYear", rpVehYear);
                        prms.Add("rpVehLicense", rpVehLicense);
                        prms.Add("rpVehState", rpVehState);
                        prms.Add("rpVehVIN", rpVehVIN);
                        prms.Add("rpVehMileage", rpVehMileage);

                    }

                    // These company parameters are added for every template; Dictionary.Add throws
                    // if a key repeats, so none may share a name with the brand keys above.
                    prms.Add("rpAddress", Session.LoginCompany.fkContactInformation.fAddress1);
                    prms.Add("rpCityStateZipcode", String.Format("{0}, {1} {2}", Session.LoginCompany.fkContactInformation.fCity, Session.LoginCompany.fkContactInformation.fState, Session.LoginCompany.fkContactInformation.fPostalCode));
                    prms.Add("rpPhoneFax", String.Format("Phone: {0} Fax: {1}", Session.LoginCompany.fkContactInformation.fBusinessPhoneNumber, Session.LoginCompany.fkContactInformation.fFaxPhoneNumber));
                    prms.Add("rpViewLogo", isViewLogo.ToString());

                    // Passes the table filled by LoadReportData and the employee's
                    // CanSaveSendReports setting to the viewer.
                    frm.PrepareReport(template, "Invoice", "", prms, mus.tblMaterialUsage, setting.CanSaveSendReports);
                    frm.Show();
                    DialogResult = DialogResult.None;
                }
                else
                {
                    // A failed load without a caught exception leaves ErrorMessage empty, so no
                    // warning is shown.
                    if (ErrorMessage.Length > 0) { ShowMessage_OK_Warning(this.Text, ErrorMessage); }
                    DialogResult = DialogResult.None;
                }
            }
        }

        private void LoadReportData()
        {
            try
            {
                // Polls every 100 ms while pumping messages until the progress dialog's window
                // exists, so Succeed or Cancel are not called before it is shown.
                while (!frmProgress.Created)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                // A new dataset for each load, so a second invoice never carries rows from the
                // first.
                mus = new Reports.dsMaterialUsage();


                Manager.rptMaterialUsage.SelectParams prms = new Manager.rptMaterialUsage.SelectParams();
                prms.CompanyId = Session.LoginCompany.CompanyId;
                // Filters by the logged-in company and the job id set just before the progress
                // dialog opened.
                prms.JobId = SelectedJobId;
                foreach (Manager.rptMaterialUsage item in Manager.rptMaterialUsage.Select(prms))
                {
                    // A zero purchase quantity becomes 1 so the check below cannot divide by zero,
                    // and that value is also stored in the row. Example: price 4.00, sell quantity
                    // 2, purchase quantity 0 gives 4.00 * 2 / 1 = 8.00, so the row is kept.
                    item.fMinimumPurchaseQuantity = item.fMinimumPurchaseQuantity == 0 ? 1.0m : item.fMinimumPurchaseQuantity;
                    // Rows whose computed price is negative are skipped; zero is kept.
                    if ((item.fPriceEach * item.fMinimumSellQuantity) / item.fMinimumPurchaseQuantity >= 0)
                    {
                        mus.tblMaterialUsage.AddtblMaterialUsageRow(new DateTime(item.fDateTimeStamp),
                                                                    item.fJobNumber.ToString(),
                                                                    String.Format("{0} {1}", item.fContactFirstName, item.fContactLastName).Trim(),
                                                                    new DateTime(item.fDateCreated.Value),
                                                                    item.fJobDescription,
                                                                    item.fBrandDescription,
                                                                    item.fPartNumber,
                                                                    item.fProductDescription,
                                                                    item.fMinimumSellQuantity,
                                                                    item.fSellUnitOfMeasure,
                                                                    item.fMinimumPurchaseQuantity,
                                                                    item.fPurchaseUnitOfMeasure,
                                                                    item.fQuantity,
                                                                    item.fPriceEach
                                                                   );
                    }
                }

                // Marks every added row as unchanged before the dataset goes to the report.
                mus.AcceptChanges();

                frmProgress.Succeed();
            }
            catch (Exception ex)
            {
                // btnInvoice_Click shows this message when the progress dialog does not return OK.
                ErrorMessage = ex.Message;
                frmProgress.Cancel();
                System.Threading.Thread.Sleep(500);
            }
        }


    }
}

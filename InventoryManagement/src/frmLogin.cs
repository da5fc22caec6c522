using System;
using System.Windows.Forms;

namespace InventoryManagement
{
    /// <summary>
    /// The start's login when the company has several employees: OK makes the active employee
    /// whose login name is the User ID the session's employee. Callers read Cancel after it closes.
    /// </summary>
    public partial class frmLogin : frmBase
    {
        public bool Cancel = true;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            InventoryData.Manager.tblEmployee employee = InventoryData.Manager.tblEmployee.SelectFirst(fkCompanyId: Session.LoginCompany.CompanyId, fLoginName: uiUserId.TextValue,
                fkEmployeeStatusId: InventoryData.Manager.tblEmployeeStatus.Select(new InventoryData.Manager.tblEmployeeStatus.SelectParams { fEmployeeStatusDescription = GlobalStrings.EmployeeStatus_Active })[0].EmployeeStatusId);
            // As at mixing, the password is asked only of an employee who has one and either always
            // requires it or works where the work station requires it at login.
            if (employee == null || !String.IsNullOrEmpty(employee.fLoginPassword)
                && (new EmployeeSettings(employee).PasswordRequired || ApplicationIntegration.Login.Requests.RequirePasswordAtLogin?.Invoke() == true)
                && String.Compare(employee.fLoginPassword, uiPassword.TextValue) != 0)
            {
                ShowMessageBox(TopTitle, (string)(trx)"Login Failed", (string)(trx)"The User ID or Password is not correct.");
                return;
            }
            Session.LoginEmployee = employee;
            // set culture
            Translation.Translator.CurrentLanguage = new EmployeeSettings(Session.LoginEmployee).Language;
            Cancel = false;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

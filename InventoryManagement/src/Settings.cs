/*
 * Stores typed settings as text rows keyed by an owner and a setting name, with one subclass each
 * for an employee, a company, and a company's selected vendor. Each typed property passes its own
 * name through CallerMemberName into S, B or BUnlessDenied, which call the subclass's Read.
 * Setters go through SetS or B into Write, which updates the first matching row or creates a new
 * one and commits it. There is no caching: every property get is a database select, and every set
 * is a select followed by a commit. CompanySettings also hands out text-based purchase order
 * numbers by incrementing the digits at the end of the stored number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

using InventoryData;

namespace InventoryManagement
{
    /// <summary>
    /// Typed name/value settings kept as rows (setting name, text value). A setting never saved
    /// reads as an empty text or false.
    /// </summary>
    public abstract class NamedSettings
    {
        /// <summary>
        /// Read returns null when no row exists for the name, which the typed readers turn into an
        /// empty text or false.
        /// </summary>
        protected abstract string Read(string name);
        /// <summary>
        /// Write must store the value so that a later Read with the same name returns it.
        /// </summary>
        protected abstract void Write(string name, string value);

        /// <summary>
        /// CallerMemberName supplies the calling property's name as the setting name, so renaming a
        /// property leaves its saved rows unread under the old name.
        /// </summary>
        protected string S([CallerMemberName] string name = null) { return Read(name) ?? string.Empty; }
        protected void SetS(string value, [CallerMemberName] string name = null) { Write(name, value); }
        /// <summary>
        /// The comparison ignores case and matches "True", so "true" or "TRUE" also read as true;
        /// null, empty or any other text reads false.
        /// </summary>
        protected bool B([CallerMemberName] string name = null) { return string.Compare(Read(name), bool.TrueString, true) == 0; }
        /// <summary>
        /// bool.ToString writes "True" or "False", which both B and BUnlessDenied compare against.
        /// </summary>
        protected void B(bool value, [CallerMemberName] string name = null) { Write(name, value.ToString()); }
        /// <summary>
        /// A right nothing grants (the first employee's "every permission" leaves it out): held
        /// until it is set to false.
        /// </summary>
        protected bool BUnlessDenied([CallerMemberName] string name = null) { return string.Compare(Read(name), bool.FalseString, true) != 0; }
    }

    /// <summary>
    /// An employee's permissions and preferences, in tblEmployeeSetting.
    /// </summary>
    public class EmployeeSettings : NamedSettings
    {
        /// <summary>
        /// The rows are keyed by this employee's EmployeeId, which must have a value, or the .Value
        /// calls in Read and Write throw.
        /// </summary>
        private readonly Manager.tblEmployee employee;
        public EmployeeSettings(Manager.tblEmployee employee) { this.employee = employee; }

        protected override string Read(string name)
        {
            // If several rows share the name, only the first one returned is used.
            List<Manager.tblEmployeeSetting> l = Manager.tblEmployeeSetting.Select(new Manager.tblEmployeeSetting.SelectParams { fkEmployeeId = employee.EmployeeId.Value, fSettingName = name });
            return l.Count > 0 ? l[0].fSettingValue : null;
        }

        protected override void Write(string name, string value)
        {
            List<Manager.tblEmployeeSetting> l = Manager.tblEmployeeSetting.Select(new Manager.tblEmployeeSetting.SelectParams { fkEmployeeId = employee.EmployeeId.Value, fSettingName = name });
            // This is an upsert: the first existing row is updated, otherwise a new row keyed by
            // the employee and the name is created.
            Manager.tblEmployeeSetting s = l.Count > 0 ? l[0] : new Manager.tblEmployeeSetting { fkEmployeeId = employee.EmployeeId.Value, fSettingName = name };
            s.fSettingValue = value;
            // Every set is committed at once, with no batching across properties.
            s.Commit();
        }

        public bool CanAddDeleteInventory { get { return B(); } set { B(value); } }
        public bool CanApproveAudits { get { return B(); } set { B(value); } }
        public bool CanChangeGeneralSettings { get { return B(); } set { B(value); } }
        public bool CanCreateAudits { get { return B(); } set { B(value); } }
        public bool CanCreateJobs { get { return B(); } set { B(value); } }
        public bool CanCreateOrders { get { return B(); } set { B(value); } }
        public bool CanCreateUsers { get { return B(); } set { B(value); } }
        public bool CanDeleteJobs { get { return B(); } set { B(value); } }
        public bool CanDeleteOrders { get { return B(); } set { B(value); } }
        public bool CanDeleteUsers { get { return B(); } set { B(value); } }
        public bool CanEditJobs { get { return B(); } set { B(value); } }
        /// <summary>
        /// These three rights use BUnlessDenied, so an employee with no saved row holds them; the
        /// others use B and stay false until granted.
        /// </summary>
        public bool CanEditMinMax { get { return BUnlessDenied(); } set { B(value); } }
        public bool CanEditMinMaxLock { get { return BUnlessDenied(); } set { B(value); } }
        public bool CanEditOrders { get { return B(); } set { B(value); } }
        public bool CanEditQuantityOnHand { get { return BUnlessDenied(); } set { B(value); } }
        public bool CanEditUsageResults { get { return B(); } set { B(value); } }
        public bool CanEditUsers { get { return B(); } set { B(value); } }
        public bool CanManageInventory { get { return B(); } set { B(value); } }
        public bool CanModifyPricing { get { return B(); } set { B(value); } }
        public bool CanModifyVendors { get { return B(); } set { B(value); } }
        public bool CanReceiveOrders { get { return B(); } set { B(value); } }
        public bool CanSaveSendReports { get { return B(); } set { B(value); } }
        public bool CanViewCostsOnPurchaseOrders { get { return B(); } set { B(value); } }
        public bool CanViewEmployeeReport { get { return B(); } set { B(value); } }
        public bool CanViewInventory { get { return B(); } set { B(value); } }
        public bool CanViewJobCostReport { get { return B(); } set { B(value); } }
        public bool CanViewMixPrice { get { return B(); } set { B(value); } }
        public bool PasswordRequired { get { return B(); } set { B(value); } }
        public bool SkipColorRTS { get { return B(); } set { B(value); } }
        /// <summary>
        /// The text settings read as an empty string when never saved.
        /// </summary>
        public string Language { get { return S(); } set { SetS(value); } }
        public string PerfectionCOL_CODE { get { return S(); } set { SetS(value); } }
        public string PerfectionCOL_PASSWORD { get { return S(); } set { SetS(value); } }
        public string PerfectionCustomerType { get { return S(); } set { SetS(value); } }
        public string PerfectionPhone { get { return S(); } set { SetS(value); } }
    }

    /// <summary>
    /// A company's numbering, scanner and report settings, in tblCompanySetting.
    /// </summary>
    public class CompanySettings : NamedSettings
    {
        /// <summary>
        /// The rows are keyed by CompanyId, which must have a value when a setting is read or
        /// written.
        /// </summary>
        private readonly Manager.tblCompany company;
        public CompanySettings(Manager.tblCompany company) { this.company = company; }

        protected override string Read(string name)
        {
            List<Manager.tblCompanySetting> l = Manager.tblCompanySetting.Select(new Manager.tblCompanySetting.SelectParams { fkCompanyId = company.CompanyId.Value, fSettingName = name });
            return l.Count > 0 ? l[0].fSettingValue : null;
        }

        protected override void Write(string name, string value)
        {
            List<Manager.tblCompanySetting> l = Manager.tblCompanySetting.Select(new Manager.tblCompanySetting.SelectParams { fkCompanyId = company.CompanyId.Value, fSettingName = name });
            // This uses the same upsert as the employee rows: the first existing row is updated,
            // otherwise a new one is created.
            Manager.tblCompanySetting s = l.Count > 0 ? l[0] : new Manager.tblCompanySetting { fkCompanyId = company.CompanyId.Value, fSettingName = name };
            s.fSettingValue = value;
            s.Commit();
        }

        public bool AllowUserToOverwriteJobNumber { get { return B(); } set { B(value); } }
        public bool AllowUserToOverwritePONumber { get { return B(); } set { B(value); } }
        public bool AutomaticallyAssignJobNumber { get { return B(); } set { B(value); } }
        public bool AutomaticallyAssignPurchaseOrderNumber { get { return B(); } set { B(value); } }
        public bool BillingSameAsCompany { get { return B(); } set { B(value); } }
        public bool PromptForJobNumber { get { return B(); } set { B(value); } }
        public bool PromptForPONumber { get { return B(); } set { B(value); } }
        public bool RequireJobNumber { get { return B(); } set { B(value); } }
        public bool RequirePONumber { get { return B(); } set { B(value); } }
        public bool UseSingleClickInFindProduct { get { return B(); } set { B(value); } }
        public string BarcodeScannerPrefix { get { return S(); } set { SetS(value); } }
        public string BarcodeScannerSuffix { get { return S(); } set { SetS(value); } }
        /// <summary>
        /// NextJobNumber is plain stored text; unlike the purchase order number, nothing here
        /// increments it.
        /// </summary>
        public string NextJobNumber { get { return S(); } set { SetS(value); } }
        public string PurchaseOrderReportText { get { return S(); } set { SetS(value); } }

        /// <summary>
        /// The tax rates in percent, saved as one text separated by ';'.
        /// </summary>
        public List<decimal> TaxRates
        {
            get
            {
                // A never-saved value gives an empty list.
                List<decimal> rates = new List<decimal>();
                // The text is split on ';' with empty entries dropped and each entry parsed with
                // the invariant culture, so "5;;7.25" gives 5 and 7.25. An entry that is not a
                // number throws FormatException.
                foreach (string r in S().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    rates.Add(decimal.Parse(r, CultureInfo.InvariantCulture));
                return rates;
            }
        }

        /// <summary>
        /// Hands out the next purchase order number and stores the one after it.
        /// </summary>
        public string GetNextPurchaseOrderNumber()
        {
            // The purchase order counter is read directly rather than through a typed property;
            // with no row it starts at "1", so the first call returns "1" and stores "2".
            string next = Read("NextPurchaseOrderNumber") ?? "1";
            // The following number is saved before the current one is returned, so "PO0099" is
            // returned and "PO0100" is stored.
            Write("NextPurchaseOrderNumber", IncreaseTextNumber(next));
            return next;
        }

        public void SetNextPurchaseOrderNumber(string number)
        {
            // The given text is stored as is and becomes the next number returned by
            // GetNextPurchaseOrderNumber.
            Write("NextPurchaseOrderNumber", number);
        }

        /// <summary>
        /// Adds one to the digits at the end of the text, keeping their width ("PO0099" gives
        /// "PO0100"); a text with no digits at its end gets "1" added.
        /// </summary>
        public string IncreaseTextNumber(string text)
        {
            // Null is treated as empty, which yields "1".
            text = text ?? string.Empty;
            int start = text.Length;
            while (start > 0 && char.IsDigit(text[start - 1])) start--;
            // With no trailing digits, "1" is appended, so "A12B" becomes "A12B1".
            if (start == text.Length)
                return text + "1";
            string digits = text.Substring(start);
            // The zero-filled format keeps the width and may widen it: "0099" becomes "0100", and
            // "999" becomes "1000". A run of digits too long for a decimal throws
            // OverflowException.
            return text.Substring(0, start) + (decimal.Parse(digits) + 1).ToString(new string('0', digits.Length));
        }
    }

    /// <summary>
    /// A company's settings for one of its selected vendors, in tblCompanyVendorSetting.
    /// </summary>
    public class CompanyVendorSettings : NamedSettings
    {
        /// <summary>
        /// The selected-vendor row provides both keys, fkCompanyId and fkVendorId, so each company
        /// keeps separate values per vendor.
        /// </summary>
        private readonly Manager.tblCompanySelectedVendors vendor;
        public CompanyVendorSettings(Manager.tblCompanySelectedVendors vendor) { this.vendor = vendor; }

        protected override string Read(string name)
        {
            List<Manager.tblCompanyVendorSetting> l = Manager.tblCompanyVendorSetting.Select(new Manager.tblCompanyVendorSetting.SelectParams { fkCompanyId = vendor.fkCompanyId, fkVendorId = vendor.fkVendorId, fSettingName = name });
            return l.Count > 0 ? l[0].fSettingValue : null;
        }

        protected override void Write(string name, string value)
        {
            List<Manager.tblCompanyVendorSetting> l = Manager.tblCompanyVendorSetting.Select(new Manager.tblCompanyVendorSetting.SelectParams { fkCompanyId = vendor.fkCompanyId, fkVendorId = vendor.fkVendorId, fSettingName = name });
            // This uses the same upsert as the other owners, keyed by company, vendor and name.
            Manager.tblCompanyVendorSetting s = l.Count > 0 ? l[0] : new Manager.tblCompanyVendorSetting { fkCompanyId = vendor.fkCompanyId, fkVendorId = vendor.fkVendorId, fSettingName = name };
            s.fSettingValue = value;
            s.Commit();
        }

        /// <summary>
        /// All vendor settings are text, including dates and day counts, so callers parse them
        /// themselves.
        /// </summary>
        public string AccountNumber { get { return S(); } set { SetS(value); } }
        public string BackOrderMethod { get { return S(); } set { SetS(value); } }
        public string EmailOnEPOSubmit { get { return S(); } set { SetS(value); } }
        public string EmailOrFax { get { return S(); } set { SetS(value); } }
        public string InventoryDaysOfStock { get { return S(); } set { SetS(value); } }
        public string NextInvoiceNumber { get { return S(); } set { SetS(value); } }
        public string PurchaseOrderMaxValueBeginDateForCalculation { get { return S(); } set { SetS(value); } }
        public string PurchaseOrderMaxValueEndDateForCalculation { get { return S(); } set { SetS(value); } }
        public string PurchaseOrderMethod { get { return S(); } set { SetS(value); } }
    }
}

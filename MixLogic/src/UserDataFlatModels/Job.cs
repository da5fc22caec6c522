using System;
using static UserData.Manager;

namespace UserDataFlatModels
{
    /// <summary>
    /// A job with its vehicle, owner, insurance and bill-to as one flat object for the job screens:
    /// each mdl_[Relation_]Field reads and writes that field of the wrapped job (a missing related
    /// record is created on the first write).
    /// </summary>
    [Serializable]
    public class Job : MVC.Model
    {
        /// <summary>
        /// This is the only state. All reads and writes go to this instance, so a change made here
        /// is visible to anything else holding the same job.
        /// </summary>
        readonly UserData.Manager.Job job;

        /// <summary>
        /// There is no null check, so with a null job every mdl_ accessor throws
        /// NullReferenceException on first use.
        /// </summary>
        public Job(UserData.Manager.Job job)
        {
            this.job = job;
        }

        /// <summary>
        /// Works as get-or-create: it returns the existing vehicle, or assigns a new Vehicle to
        /// job.Vehicle and returns that, so later reads see the same object. Only setters use it,
        /// which keeps the getters free of side effects.
        /// </summary>
        Vehicle V { get { return job.Vehicle ?? (job.Vehicle = new Vehicle()); } }
        /// <summary>
        /// Follows the same pattern for the owner. Two writes in a row, say City then State, share
        /// the one Owner created by the first write.
        /// </summary>
        Owner O { get { return job.Owner ?? (job.Owner = new Owner()); } }
        /// <summary>
        /// Follows the same pattern for insurance. Writing null still creates the record: setting
        /// mdl_Insurance_City to null on a job without insurance leaves an empty Insurance
        /// attached.
        /// </summary>
        Insurance I { get { return job.Insurance ?? (job.Insurance = new Insurance()); } }
        /// <summary>
        /// Follows the same pattern for bill-to. The ?? assignment only runs while job.BillTo is
        /// null, so an existing record is never replaced.
        /// </summary>
        BillTo B { get { return job.BillTo ?? (job.BillTo = new BillTo()); } }

        /// <summary>
        /// Direct job fields start here. The getter returns the job's value unchanged, and the
        /// setter stores the value and then passes the property's own name as a string, so renaming
        /// a property means changing that string too.
        /// </summary>
        public string mdl_RepairOrderNumber { get { return job.RepairOrderNumber; } set { job.RepairOrderNumber = value; OnPropertyChanged("mdl_RepairOrderNumber"); } }
        public string mdl_Status { get { return job.Status; } set { job.Status = value; OnPropertyChanged("mdl_Status"); } }
        /// <summary>
        /// CreateDate is a DateTime passed through unchanged, with no default or conversion applied
        /// here.
        /// </summary>
        public DateTime mdl_CreateDate { get { return job.CreateDate; } set { job.CreateDate = value; OnPropertyChanged("mdl_CreateDate"); } }
        public string mdl_JobDescription { get { return job.JobDescription; } set { job.JobDescription = value; OnPropertyChanged("mdl_JobDescription"); } }
        public string mdl_CreatedBy { get { return job.CreatedBy; } set { job.CreatedBy = value; OnPropertyChanged("mdl_CreatedBy"); } }
        public string mdl_LastModifiedBy { get { return job.LastModifiedBy; } set { job.LastModifiedBy = value; OnPropertyChanged("mdl_LastModifiedBy"); } }
        public string mdl_OwnerClaim { get { return job.OwnerClaim; } set { job.OwnerClaim = value; OnPropertyChanged("mdl_OwnerClaim"); } }
        public string mdl_InvoiceId { get { return job.InvoiceId; } set { job.InvoiceId = value; OnPropertyChanged("mdl_InvoiceId"); } }
        public string mdl_EstimateID { get { return job.EstimateID; } set { job.EstimateID = value; OnPropertyChanged("mdl_EstimateID"); } }
        public string mdl_EMSType { get { return job.EMSType; } set { job.EMSType = value; OnPropertyChanged("mdl_EMSType"); } }
        /// <summary>
        /// The decimal fields from here through mdl_Allowance store whatever value they receive,
        /// unrounded and unchecked, so zero or negative hours and amounts are accepted.
        /// </summary>
        public decimal mdl_RepairHours { get { return job.RepairHours; } set { job.RepairHours = value; OnPropertyChanged("mdl_RepairHours"); } }
        public decimal mdl_RefinishHours { get { return job.RefinishHours; } set { job.RefinishHours = value; OnPropertyChanged("mdl_RefinishHours"); } }
        public decimal mdl_PaymentAmount { get { return job.PaymentAmount; } set { job.PaymentAmount = value; OnPropertyChanged("mdl_PaymentAmount"); } }
        public decimal mdl_Allowance { get { return job.Allowance; } set { job.Allowance = value; OnPropertyChanged("mdl_Allowance"); } }
        /// <summary>
        /// Relation fields start here. The getter checks job.Vehicle directly rather than going
        /// through V, so reading the year of a job without a vehicle returns null without creating
        /// one. Only the setter goes through V.
        /// </summary>
        public string mdl_Vehicle_Year { get { return job.Vehicle == null ? null : job.Vehicle.Year; } set { V.Year = value; OnPropertyChanged("mdl_Vehicle_Year"); } }
        public string mdl_Vehicle_Make { get { return job.Vehicle == null ? null : job.Vehicle.Make; } set { V.Make = value; OnPropertyChanged("mdl_Vehicle_Make"); } }
        public string mdl_Vehicle_Model { get { return job.Vehicle == null ? null : job.Vehicle.Model; } set { V.Model = value; OnPropertyChanged("mdl_Vehicle_Model"); } }
        public string mdl_Vehicle_VIN { get { return job.Vehicle == null ? null : job.Vehicle.VIN; } set { V.VIN = value; OnPropertyChanged("mdl_Vehicle_VIN"); } }
        public string mdl_Vehicle_ColorCode { get { return job.Vehicle == null ? null : job.Vehicle.ColorCode; } set { V.ColorCode = value; OnPropertyChanged("mdl_Vehicle_ColorCode"); } }
        public string mdl_Vehicle_ColorDescription { get { return job.Vehicle == null ? null : job.Vehicle.ColorDescription; } set { V.ColorDescription = value; OnPropertyChanged("mdl_Vehicle_ColorDescription"); } }
        public string mdl_Vehicle_ColorFamily { get { return job.Vehicle == null ? null : job.Vehicle.ColorFamily; } set { V.ColorFamily = value; OnPropertyChanged("mdl_Vehicle_ColorFamily"); } }
        public string mdl_Vehicle_License { get { return job.Vehicle == null ? null : job.Vehicle.License; } set { V.License = value; OnPropertyChanged("mdl_Vehicle_License"); } }
        public string mdl_Vehicle_Type { get { return job.Vehicle == null ? null : job.Vehicle.Type; } set { V.Type = value; OnPropertyChanged("mdl_Vehicle_Type"); } }
        public string mdl_Vehicle_State { get { return job.Vehicle == null ? null : job.Vehicle.State; } set { V.State = value; OnPropertyChanged("mdl_Vehicle_State"); } }
        public string mdl_Vehicle_Notes { get { return job.Vehicle == null ? null : job.Vehicle.Notes; } set { V.Notes = value; OnPropertyChanged("mdl_Vehicle_Notes"); } }
        /// <summary>
        /// Mileage is a decimal, so a job without a vehicle reads as 0 through default(decimal).
        /// That result looks the same as a vehicle whose mileage is zero.
        /// </summary>
        public decimal mdl_Vehicle_Mileage { get { return job.Vehicle == null ? default(decimal) : job.Vehicle.Mileage; } set { V.Mileage = value; OnPropertyChanged("mdl_Vehicle_Mileage"); } }
        public string mdl_Vehicle_Description { get { return job.Vehicle == null ? null : job.Vehicle.Description; } set { V.Description = value; OnPropertyChanged("mdl_Vehicle_Description"); } }
        /// <summary>
        /// Owner fields follow the same rule of reading without creating and writing with creating,
        /// using job.Owner in getters and O in setters.
        /// </summary>
        public string mdl_Owner_Title { get { return job.Owner == null ? null : job.Owner.Title; } set { O.Title = value; OnPropertyChanged("mdl_Owner_Title"); } }
        public string mdl_Owner_CompanyName { get { return job.Owner == null ? null : job.Owner.CompanyName; } set { O.CompanyName = value; OnPropertyChanged("mdl_Owner_CompanyName"); } }
        public string mdl_Owner_ContactFirstName { get { return job.Owner == null ? null : job.Owner.ContactFirstName; } set { O.ContactFirstName = value; OnPropertyChanged("mdl_Owner_ContactFirstName"); } }
        public string mdl_Owner_ContactLastName { get { return job.Owner == null ? null : job.Owner.ContactLastName; } set { O.ContactLastName = value; OnPropertyChanged("mdl_Owner_ContactLastName"); } }
        public string mdl_Owner_AddressLine1 { get { return job.Owner == null ? null : job.Owner.AddressLine1; } set { O.AddressLine1 = value; OnPropertyChanged("mdl_Owner_AddressLine1"); } }
        public string mdl_Owner_AddressLine2 { get { return job.Owner == null ? null : job.Owner.AddressLine2; } set { O.AddressLine2 = value; OnPropertyChanged("mdl_Owner_AddressLine2"); } }
        public string mdl_Owner_City { get { return job.Owner == null ? null : job.Owner.City; } set { O.City = value; OnPropertyChanged("mdl_Owner_City"); } }
        public string mdl_Owner_State { get { return job.Owner == null ? null : job.Owner.State; } set { O.State = value; OnPropertyChanged("mdl_Owner_State"); } }
        public string mdl_Owner_PostalCode { get { return job.Owner == null ? null : job.Owner.PostalCode; } set { O.PostalCode = value; OnPropertyChanged("mdl_Owner_PostalCode"); } }
        public string mdl_Owner_Country { get { return job.Owner == null ? null : job.Owner.Country; } set { O.Country = value; OnPropertyChanged("mdl_Owner_Country"); } }
        public string mdl_Owner_PrimaryPhone { get { return job.Owner == null ? null : job.Owner.PrimaryPhone; } set { O.PrimaryPhone = value; OnPropertyChanged("mdl_Owner_PrimaryPhone"); } }
        public string mdl_Owner_SecondaryPhone { get { return job.Owner == null ? null : job.Owner.SecondaryPhone; } set { O.SecondaryPhone = value; OnPropertyChanged("mdl_Owner_SecondaryPhone"); } }
        public string mdl_Owner_FaxNumber { get { return job.Owner == null ? null : job.Owner.FaxNumber; } set { O.FaxNumber = value; OnPropertyChanged("mdl_Owner_FaxNumber"); } }
        public string mdl_Owner_EmailAddress { get { return job.Owner == null ? null : job.Owner.EmailAddress; } set { O.EmailAddress = value; OnPropertyChanged("mdl_Owner_EmailAddress"); } }
        /// <summary>
        /// Insurance fields mirror the owner block, with InsuranceGroup added at the end.
        /// </summary>
        public string mdl_Insurance_Title { get { return job.Insurance == null ? null : job.Insurance.Title; } set { I.Title = value; OnPropertyChanged("mdl_Insurance_Title"); } }
        public string mdl_Insurance_CompanyName { get { return job.Insurance == null ? null : job.Insurance.CompanyName; } set { I.CompanyName = value; OnPropertyChanged("mdl_Insurance_CompanyName"); } }
        public string mdl_Insurance_ContactFirstName { get { return job.Insurance == null ? null : job.Insurance.ContactFirstName; } set { I.ContactFirstName = value; OnPropertyChanged("mdl_Insurance_ContactFirstName"); } }
        public string mdl_Insurance_ContactLastName { get { return job.Insurance == null ? null : job.Insurance.ContactLastName; } set { I.ContactLastName = value; OnPropertyChanged("mdl_Insurance_ContactLastName"); } }
        public string mdl_Insurance_AddressLine1 { get { return job.Insurance == null ? null : job.Insurance.AddressLine1; } set { I.AddressLine1 = value; OnPropertyChanged("mdl_Insurance_AddressLine1"); } }
        public string mdl_Insurance_AddressLine2 { get { return job.Insurance == null ? null : job.Insurance.AddressLine2; } set { I.AddressLine2 = value; OnPropertyChanged("mdl_Insurance_AddressLine2"); } }
        public string mdl_Insurance_City { get { return job.Insurance == null ? null : job.Insurance.City; } set { I.City = value; OnPropertyChanged("mdl_Insurance_City"); } }
        public string mdl_Insurance_State { get { return job.Insurance == null ? null : job.Insurance.State; } set { I.State = value; OnPropertyChanged("mdl_Insurance_State"); } }
        public string mdl_Insurance_PostalCode { get { return job.Insurance == null ? null : job.Insurance.PostalCode; } set { I.PostalCode = value; OnPropertyChanged("mdl_Insurance_PostalCode"); } }
        public string mdl_Insurance_Country { get { return job.Insurance == null ? null : job.Insurance.Country; } set { I.Country = value; OnPropertyChanged("mdl_Insurance_Country"); } }
        public string mdl_Insurance_PrimaryPhone { get { return job.Insurance == null ? null : job.Insurance.PrimaryPhone; } set { I.PrimaryPhone = value; OnPropertyChanged("mdl_Insurance_PrimaryPhone"); } }
        public string mdl_Insurance_SecondaryPhone { get { return job.Insurance == null ? null : job.Insurance.SecondaryPhone; } set { I.SecondaryPhone = value; OnPropertyChanged("mdl_Insurance_SecondaryPhone"); } }
        public string mdl_Insurance_FaxNumber { get { return job.Insurance == null ? null : job.Insurance.FaxNumber; } set { I.FaxNumber = value; OnPropertyChanged("mdl_Insurance_FaxNumber"); } }
        public string mdl_Insurance_EmailAddress { get { return job.Insurance == null ? null : job.Insurance.EmailAddress; } set { I.EmailAddress = value; OnPropertyChanged("mdl_Insurance_EmailAddress"); } }
        /// <summary>
        /// For example, on a job with no insurance, reading this returns null. After it is set to a
        /// group name, job.Insurance exists, and mdl_Insurance_CompanyName then reads that new
        /// record's CompanyName instead of taking the null shortcut.
        /// </summary>
        public string mdl_Insurance_InsuranceGroup { get { return job.Insurance == null ? null : job.Insurance.InsuranceGroup; } set { I.InsuranceGroup = value; OnPropertyChanged("mdl_Insurance_InsuranceGroup"); } }
        /// <summary>
        /// Bill-to fields repeat the contact block through B, ending with BillingProfile.
        /// </summary>
        public string mdl_BillTo_Title { get { return job.BillTo == null ? null : job.BillTo.Title; } set { B.Title = value; OnPropertyChanged("mdl_BillTo_Title"); } }
        public string mdl_BillTo_CompanyName { get { return job.BillTo == null ? null : job.BillTo.CompanyName; } set { B.CompanyName = value; OnPropertyChanged("mdl_BillTo_CompanyName"); } }
        public string mdl_BillTo_ContactFirstName { get { return job.BillTo == null ? null : job.BillTo.ContactFirstName; } set { B.ContactFirstName = value; OnPropertyChanged("mdl_BillTo_ContactFirstName"); } }
        public string mdl_BillTo_ContactLastName { get { return job.BillTo == null ? null : job.BillTo.ContactLastName; } set { B.ContactLastName = value; OnPropertyChanged("mdl_BillTo_ContactLastName"); } }
        public string mdl_BillTo_AddressLine1 { get { return job.BillTo == null ? null : job.BillTo.AddressLine1; } set { B.AddressLine1 = value; OnPropertyChanged("mdl_BillTo_AddressLine1"); } }
        public string mdl_BillTo_AddressLine2 { get { return job.BillTo == null ? null : job.BillTo.AddressLine2; } set { B.AddressLine2 = value; OnPropertyChanged("mdl_BillTo_AddressLine2"); } }
        public string mdl_BillTo_City { get { return job.BillTo == null ? null : job.BillTo.City; } set { B.City = value; OnPropertyChanged("mdl_BillTo_City"); } }
        public string mdl_BillTo_State { get { return job.BillTo == null ? null : job.BillTo.State; } set { B.State = value; OnPropertyChanged("mdl_BillTo_State"); } }
        public string mdl_BillTo_PostalCode { get { return job.BillTo == null ? null : job.BillTo.PostalCode; } set { B.PostalCode = value; OnPropertyChanged("mdl_BillTo_PostalCode"); } }
        public string mdl_BillTo_Country { get { return job.BillTo == null ? null : job.BillTo.Country; } set { B.Country = value; OnPropertyChanged("mdl_BillTo_Country"); } }
        public string mdl_BillTo_PrimaryPhone { get { return job.BillTo == null ? null : job.BillTo.PrimaryPhone; } set { B.PrimaryPhone = value; OnPropertyChanged("mdl_BillTo_PrimaryPhone"); } }
        public string mdl_BillTo_SecondaryPhone { get { return job.BillTo == null ? null : job.BillTo.SecondaryPhone; } set { B.SecondaryPhone = value; OnPropertyChanged("mdl_BillTo_SecondaryPhone"); } }
        public string mdl_BillTo_FaxNumber { get { return job.BillTo == null ? null : job.BillTo.FaxNumber; } set { B.FaxNumber = value; OnPropertyChanged("mdl_BillTo_FaxNumber"); } }
        public string mdl_BillTo_EmailAddress { get { return job.BillTo == null ? null : job.BillTo.EmailAddress; } set { B.EmailAddress = value; OnPropertyChanged("mdl_BillTo_EmailAddress"); } }
        /// <summary>
        /// To add another flat field, write a getter on job.BillTo with the same null guard, a
        /// setter through B, and the matching name string in OnPropertyChanged.
        /// </summary>
        public string mdl_BillTo_BillingProfile { get { return job.BillTo == null ? null : job.BillTo.BillingProfile; } set { B.BillingProfile = value; OnPropertyChanged("mdl_BillTo_BillingProfile"); } }
    }
}

/*
 * Declares a contract made only of properties: two int srch members, srchfkCompanyId and
 * srchfkVendorId, sit beside the columns of a contact row. Those columns are two int ids and
 * sixteen strings for note, name and titles, postal address, phone numbers and email. The row
 * members match IglCompany_tblContactInformation in name and order; only the srch members differ.
 */
using MVC;
using Equin.ApplicationFramework;


namespace InventoryData
{
    partial class Manager
    {
        public interface IglAvailableVendorContacts_tblContactInformation
        {
            int srchfkCompanyId { get; set; }
            int srchfkVendorId { get; set; }
            int ContactInformationId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fNote { get; set; }
            string fContactTitle { get; set; }
            string fContactJobTitle { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            string fAddress1 { get; set; }
            string fAddress2 { get; set; }
            string fCity { get; set; }
            string fState { get; set; }
            string fCountry { get; set; }
            string fPostalCode { get; set; }
            string fBusinessPhoneNumber { get; set; }
            string fBusinessPhoneExtension { get; set; }
            string fMobilePhoneNumber { get; set; }
            string fFaxPhoneNumber { get; set; }
            string fEmailAddress { get; set; }
            }
    }

}

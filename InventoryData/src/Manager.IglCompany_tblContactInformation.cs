/*
 * Declares a contract made only of properties: one int srchCompanyId plus the columns of a contact
 * row, namely ContactInformationId, fkCreatedByAccountId and sixteen strings for note, name and
 * titles, address, phone numbers and email. These row members appear in the same order in
 * IglAvailableVendorContacts_tblContactInformation, which differs only in having two srch members.
 */
using MVC;
using Equin.ApplicationFramework;


namespace InventoryData
{
    partial class Manager
    {
        public interface IglCompany_tblContactInformation
        {
            int srchCompanyId { get; set; }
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

/*
 * Carries the shop's contact, system and pricing details as plain settable properties with no
 * logic of their own.
 */
namespace MixLogic.WebApi.Models
{
    /// <summary>The shop's contact details that ContactInformationWebApiHelper.Send posts as JSON.</summary>
    public class ContactInformationModel
    {
        public string CompanyName { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public string ContactTitle { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string BusinessPhoneExtension { get; set; }
        public string MobilePhoneNumber { get; set; }
        public string FaxPhoneNumber { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// SoftwareVersion and the three system-id properties are independent strings; nothing here
        /// derives one from another or checks that they agree.
        /// </summary>
        public string SoftwareVersion { get; set; }
        public string FullSystemId { get; set; }
        public string PrefixForSystemId { get; set; }
        public string SystemId { get; set; }
        /// <summary>
        /// This is the only non-string member, so it defaults to 0 rather than null when never set.
        /// </summary>
        public int CreatedByAccountId { get; set; }
        public string Notes { get; set; }
        public string PriceRegion { get; set; }
    }
}

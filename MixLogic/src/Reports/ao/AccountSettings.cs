/*
 * Carries a shop's report settings: paper size, shop contact and address details, two flags and
 * the Measure used for report units. The constructor stores every argument. Its string parameters
 * come in a different order from the property declarations, with City, State and PostalCode after
 * Address, and because they are all strings a misordered call compiles and swaps values silently.
 * Every property stays settable afterwards.
 */
using MixLogic.Reports.UniversalObject;

namespace MixLogic.Reports.ao
{
    class AccountSettings
    {
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string PaperSize { get; set; }
        public string ShopName { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public bool includeRegulatoryVOCLessWaterAndExemptSolvents { get; set; }
        public bool UseOwnPricing { get; set; }
        public Measure ReportUnitOfMeasure { get; set; }
        public AccountSettings(string PaperSize, string ShopName, string Address, string City, string State, string PostalCode, 
                                string PhoneNumber, bool includeRegulatoryVOCLessWaterAndExemptSolvents,
                                bool UseOwnPricing, Measure ReportUnitOfMeasure)
        {
            this.PaperSize = PaperSize;
            this.ShopName = ShopName;
            this.Address = Address;
            this.PhoneNumber = PhoneNumber;
            this.includeRegulatoryVOCLessWaterAndExemptSolvents = includeRegulatoryVOCLessWaterAndExemptSolvents;
            this.UseOwnPricing = UseOwnPricing;
            this.ReportUnitOfMeasure = ReportUnitOfMeasure;
            this.City = City;
            this.State = State;
            this.PostalCode = PostalCode;
        }
    }
}

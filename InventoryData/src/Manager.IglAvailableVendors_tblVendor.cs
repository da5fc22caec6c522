/*
 * Declares a contract made only of properties: four int srch members, followed by a vendor row
 * made of two int ids and the string fVendorName.
 */
using MVC;
using Equin.ApplicationFramework;


namespace InventoryData
{
    partial class Manager
    {
        public interface IglAvailableVendors_tblVendor
        {
            int srchCompanyAvailableVendorsId { get; set; }
            int srchfkCreatedByAccountId { get; set; }
            int srchfkCompanyId { get; set; }
            int srchfkVendorId { get; set; }
            int VendorId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fVendorName { get; set; }
            }
    }

}

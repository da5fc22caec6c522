/*
 * Declares a contract made only of properties: two int srch members for company and vendor, then a
 * vendor product list row with three int ids and one string description.
 */
using MVC;
using Equin.ApplicationFramework;


namespace InventoryData
{
    partial class Manager
    {
        public interface IglAvailableVendorProductLists_tblVendorProductList
        {
            int srchfkCompanyId { get; set; }
            int srchfkVendorId { get; set; }
            int VendorProductListId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkVendorId { get; set; }
            string fVendorProductListDescription { get; set; }
            }
    }

}

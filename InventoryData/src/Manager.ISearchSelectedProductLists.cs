/*
 * Declares the five-member contract that SearchSelectedProductLists implements: three int ids and
 * two strings, the same fields its Select methods fill from each result row.
 */
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
    partial class Manager
    {
        #region Interface
        public interface ISearchSelectedProductLists
        {
            int fkCompanyId { get; set; }
            int VendorId { get; set; }
            int VendorProductListId { get; set; }
            string fVendorName { get; set; }
            string fVendorProductListDescription { get; set; }
        }
        #endregion Interface
    }
}

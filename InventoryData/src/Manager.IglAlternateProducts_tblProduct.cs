/*
 * Declares a contract made only of properties, with the same seven product columns as
 * IglAccountProducts_tblProduct but just two srch members: an int srchfkCreatedByAccountId and a
 * string srchOriginalPartNumber.
 */
using MVC;
using Equin.ApplicationFramework;


namespace InventoryData
{
    partial class Manager
    {
        public interface IglAlternateProducts_tblProduct
        {
            int srchfkCreatedByAccountId { get; set; }
            string srchOriginalPartNumber { get; set; }
            int ProductId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkBrandId { get; set; }
            int fkProductCategoryId { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
            }
    }

}

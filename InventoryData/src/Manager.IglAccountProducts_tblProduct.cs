/*
 * Declares a contract made only of properties, in two groups: six srch-prefixed members (one int
 * and five strings) and seven row columns for a product (four int ids and three strings). The srch
 * group spells srchBarCode, while the matching column is fBarcode.
 */
using MVC;
using Equin.ApplicationFramework;


namespace InventoryData
{
    partial class Manager
    {
        public interface IglAccountProducts_tblProduct
        {
            int srchfkCreatedByAccountId { get; set; }
            string srchBrandDescription { get; set; }
            string srchProductCategoryDescription { get; set; }
            string srchPartNumber { get; set; }
            string srchBarCode { get; set; }
            string srchProductDescription { get; set; }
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

/*
 * Declares a contract made only of properties: an int srchAccountId beside a company row's
 * columns, which are three int ids and three strings, with every member settable.
 */
using MVC;
using Equin.ApplicationFramework;


namespace InventoryData
{
    partial class Manager
    {
        public interface IglAccountPrimaryCompany_tblCompany
        {
            int srchAccountId { get; set; }
            int CompanyId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkContactInformationId { get; set; }
            string fCompanyName { get; set; }
            string fLoginName { get; set; }
            string fLoginPassword { get; set; }
            }
    }

}

using System;
using System.Linq;

namespace InventoryManagement
{
    /// <summary>
    /// Small helpers the inventory screens share.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// True while the login company has an audit that is neither posted nor cancelled.
        /// </summary>
        public static bool IsAuditInProgress()
        {
            return Session.CompanyData.SearchAudits(new[] { GlobalStrings.AuditStatus_Draft, GlobalStrings.AuditStatus_Submitted }).Count > 0;
        }

        /// <summary>
        /// One address line: "City, State PostalCode Country", leaving out the empty parts.
        /// </summary>
        public static string CreateCityStateZipCountry(string city, string state, string postalCode, string country)
        {
            string stateZip = string.Join(" ", new[] { state, postalCode, country }.Where(s => !string.IsNullOrWhiteSpace(s)));
            return string.IsNullOrWhiteSpace(city) ? stateZip : string.IsNullOrEmpty(stateZip) ? city : city + ", " + stateZip;
        }
    }
}

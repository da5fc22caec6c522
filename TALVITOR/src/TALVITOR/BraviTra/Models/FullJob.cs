/*
 * Complete job payload that JobHelper.SendFullJob serializes and posts to the Jobs endpoint.
 * Unlike ReducedJob, it keeps its components inside each Recipe entry, next to users, reply texts
 * and extra custom fields.
 */
using System.Collections.Generic;

namespace TALVITOR.BraviTra.Models
{
    public class FullJob
    {
        public string Id { get; set; }
        public string Header1 { get; set; }
        public string Header2 { get; set; }
        /// <summary>
        /// Serialized under the key JobID, whereas ReducedJob writes JobId, because the JSON key
        /// follows the property name.
        /// </summary>
        public string JobID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Variant { get; set; }
        public string Manufacturer { get; set; }
        public string Amount { get; set; }
        public string Color { get; set; }
        public string Custom7 { get; set; }
        public string Custom8 { get; set; }
        public string Custom9 { get; set; }
        public string Custom10 { get; set; }
        public string Custom11 { get; set; }
        public string Custom12 { get; set; }
        public string Warnings { get; set; }
        /// <summary>
        /// These integer flags serialize as JSON numbers, and an unset flag is sent as 0.
        /// </summary>
        public int AmountChangeable { get; set; }
        public int RecalcAllowed { get; set; }
        public int DatabaseEntry { get; set; }
        public int PrintAllowed { get; set; }
        public int ChangeCanAllowed { get; set; }
        public int UserChangeable { get; set; }
        public int FirstEntryChangeable { get; set; }
        /// <summary>
        /// Lists left null are still sent, as JSON null.
        /// </summary>
        public List<string> Reply { get; set; }
        public List<User> User { get; set; }
        public List<Recipe> Recipe { get; set; }

    }
}

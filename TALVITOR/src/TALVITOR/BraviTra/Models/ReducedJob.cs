/*
 * Lighter job payload that JobHelper.SendReducedJob posts to the same Jobs endpoint as FullJob.
 * Its components sit directly in Comp instead of inside recipes, and it has no user list or flags.
 */
using System.Collections.Generic;

namespace TALVITOR.BraviTra.Models
{
    public class ReducedJob
    {
        public string Id { get; set; }
        public string Header1 { get; set; }
        public string Header2 { get; set; }
        public string JobId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Variant { get; set; }
        public string Manufacturer { get; set; }
        public string Amount { get; set; }
        public string Color { get; set; }
        public string Warnings { get; set; }
        public List<CompJob> Comp { get; set; }
    }
}

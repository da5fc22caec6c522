/*
 * Result record read by ResultHelper.GetResultsList from a JSON array. Start and Stop stay strings
 * exactly as received, the totals are doubles, and the per-component figures are in Comp as
 * CompResult entries.
 */
using System.Collections.Generic;

namespace TALVITOR.BraviTra.Models
{
    public class Result
    {
        public string Id { get; set; }
        public string JobID { get; set; }
        public string ScaleModel { get; set; }
        public string ScaleSn { get; set; }
        public string DeviceId { get; set; }
        public string Start { get; set; }
        public double TotalWeighed { get; set; }
        public int Recalc { get; set; }
        public int Ignores { get; set; }
        public int Interrupts { get; set; }
        public int Pauses { get; set; }
        public double Fact { get; set; }
        public int Status { get; set; }
        public string Stop { get; set; }
        public string Variant { get; set; }
        public string VersionWebServ { get; set; }
        public string CustomName { get; set; }
        public int Print { get; set; }
        public List<CompResult> Comp { get; set; }
    }
}

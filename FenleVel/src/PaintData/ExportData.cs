using System.Collections.Generic;

namespace FenleVel.PaintData
{
    /// <summary>
    /// One work order to export: its LORRETOR invoice id (PMCid), work order number and mixes.
    /// </summary>
    public class ExportData
    {
        public string PMCid = string.Empty;
        public string Number = string.Empty;
        public string ExportStatus = string.Empty;
        public List<QueueMix> QueueMixes = new List<QueueMix>();
    }
}

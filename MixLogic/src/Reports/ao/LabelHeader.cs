/*
 * Pairs a printer name with label fields. The constructor sets only the name, so LabelFields is
 * null until assigned.
 */
using System.Collections.Generic;

namespace MixLogic.Reports.ao
{
    class LabelHeader
    {
        public string PrinterName { get; set; }
        public List<LabelField> LabelFields { get; set; }

        public LabelHeader(string PrinterName)
        {
            this.PrinterName = PrinterName;
        }
    }
}

/*
 * Action identifiers the criteria views raise: Submit builds a report, Cancel closes.
 */
namespace MixLogic.PaintUsageReport.Actions
{
    class SelectCriteria
    {
        public const int Cancel = -1;
        public const int Submit = 1;
    }
}

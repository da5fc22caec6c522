// Stands in for the hub's report registry: parts publish their reports for the host's report list.
using System.Collections.Generic;
using ApplicationIntegration.Reporting.Delegates;

namespace ApplicationIntegration.Reporting
{
    public interface IReport
    {
        string ReportName { get; }
        string ReportDescription { get; }
        ExecuteReport ReportExeute { get; }
    }

    public static class Requests
    {
        public static GetReports GetAvailableReports;
    }
}

namespace ApplicationIntegration.Reporting.Delegates
{
    public delegate void ExecuteReport();
    public delegate List<IReport> GetReports();
}

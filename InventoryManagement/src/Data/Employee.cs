/*
 * Wraps an employee id and runs data-layer selects scoped to it: the employee's contact record,
 * the employee's settings with an optional name filter, and the employee's jobs filtered by
 * number, description, status text and created or closed date ranges. The id is the only state
 * kept. Each method builds a fresh SelectParams, so no results are held between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventoryManagement.Data
{
    public class Employee
    {
        int EmployeeId;
        public Employee(int EmployeeId)
        {
            this.EmployeeId = EmployeeId;
        }
        /// <summary>
        /// Returns the first contact row the query yields, or null when it yields none; any further
        /// rows are ignored.
        /// </summary>
        public InventoryData.Manager.tblContactInformation GetContactInformation()
        {
            InventoryData.Manager.glEmployee_tblContactInformation.SelectParams sp = new InventoryData.Manager.glEmployee_tblContactInformation.SelectParams();
            sp.srchEmployeeId = this.EmployeeId;
            foreach (InventoryData.Manager.tblContactInformation ci in InventoryData.Manager.glEmployee_tblContactInformation.Select(sp))
            {
                return ci;
            }
            return null;
        }
        /// <summary>
        /// The employee id is always part of the filter; SettingName defaults to null and is passed
        /// into the filter unchanged.
        /// </summary>
        public List<InventoryData.Manager.tblEmployeeSetting> ListOfSettings(string SettingName = null)
        {
            return InventoryData.Manager.tblEmployeeSetting.Select(
                new InventoryData.Manager.tblEmployeeSetting.SelectParams()
                {
                    fkEmployeeId = EmployeeId,
                    fSettingName = SettingName,
                }
            );
        }
        /// <summary>
        /// All filters are optional and are passed alongside the employee id; a null argument
        /// becomes a null filter value.
        /// </summary>
        public List<InventoryData.Manager.tblJob> ListOfJobs(string JobNumber = null, string JobDescription = null, string JobStatus = null, DateTime? FromDateCreated = null, DateTime? ToDateCreated = null, DateTime? FromDateClosed = null, DateTime? ToDateClosed = null)
        {
            // Date bounds are sent as DateTime.Ticks, counts of 100-nanosecond intervals, to match
            // the tick values stored for jobs, such as fDateCreated in JobHelper. A null bound
            // stays null rather than becoming 0.
            InventoryData.Manager.glJob_tblJob.SelectParams sp = new InventoryData.Manager.glJob_tblJob.SelectParams()
            {
                fkEmployeeId = EmployeeId,
                fJobNumber = JobNumber,
                fJobDescription = JobDescription,
                srchJobStatusDescription = JobStatus,
                DateFromClosed = FromDateClosed == null ? null : FromDateClosed.Value.Ticks,
                DateToClosed = ToDateClosed == null ? null : ToDateClosed.Value.Ticks,
                DateFromCreated = FromDateCreated == null ? null : FromDateCreated.Value.Ticks,
                DateToCreated = ToDateCreated == null ? null : ToDateCreated.Value.Ticks,
            };
            return InventoryData.Manager.glJob_tblJob.Select(sp);
        }

    }
}

/*
 * Loads a job's line items into a dsJobLineItems dataset and prepares the job and line-item pair
 * an editor works on. JobHelper.InitJobData either loads the lines of an existing job through Job,
 * or builds a new in-progress job for the session's company and employee with an empty dataset.
 * Both results come back through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InventoryManagement.Data
{
    class Job
    {
        int JobId;
        public Job(int JobId)
        {
            this.JobId = JobId;
        }
        public List<InventoryData.Manager.SearchJobLineItems> ListOfJobLineItems()
        {
            return new List<InventoryData.Manager.SearchJobLineItems>(InventoryData.Manager.SearchJobLineItems.Select(new InventoryData.Manager.SearchJobLineItems.SelectParams()
            {
                fkJobId = JobId,
            }));
        }
        /// <summary>
        /// Rows are added in the order ListOfJobLineItems returns them.
        /// </summary>
        public dsJobLineItems JobLineItems()
        {
            dsJobLineItems dsJI = new dsJobLineItems();
            // Gives each row a sequence number 0, 1, 2 and so on in query order.
            int nSeq = 0;
            foreach (InventoryData.Manager.SearchJobLineItems li in ListOfJobLineItems())
            {
                // A line with no employee name shows the contact first name of the employee
                // returned by tblEmployee.SelectFirst(1).
                string EmployeeName = string.IsNullOrEmpty(li.fEmployeeName) ? InventoryData.Manager.tblEmployee.SelectFirst(1).fkContactInformation.fContactFirstName : li.fEmployeeName;
                dsJI.JobLineItems.AddJobLineItemsRow(
                    li.fkJobId,
                    li.JobLineItemId,
                    li.fkInventoryItemId,
                    new DateTime(li.fDateTimeStamp),
                    li.fBrandDescription,
                    li.fPartNumber,
                    li.fProductDescription,
                    li.fQuantity,
                    li.fSellUnitOfMeasure,
                    nSeq++,
		    li.fBarcode,
                    EmployeeName
	        );
            }
            // Marks the added rows as unchanged, so the dataset starts with no pending changes.
            dsJI.AcceptChanges();
            return dsJI;
        }
    }
    public class JobHelper
    {
        /// <summary>
        /// EditJob is both input and output. A non-null job must carry a JobId, because its Value
        /// is read; a null job is replaced by a new, uncommitted tblJob.
        /// </summary>
        public static void InitJobData(ref InventoryData.Manager.tblJob EditJob, ref dsJobLineItems LineItems, CompanySettings cs)
        {
	 	if (EditJob != null)
            	{
                	Job j = new Job(EditJob.JobId.Value);
                	LineItems = j.JobLineItems();
            	}
            	else
            	{
                	EditJob = new InventoryData.Manager.tblJob();
                	// A new job starts in the in-progress status, which CreateOrGetJobStatus
                	// either looks up or creates.
                	EditJob.fkJobStatus = Session.AccountData.CreateOrGetJobStatus(GlobalStrings.JobStatus_InProgress);
                	EditJob.fkCompany = Session.LoginCompany;
	                InventoryData.Manager.tblEmployee e = Session.LoginEmployee;
        	        if (e == null)
                	{
                    		// With no logged-in employee, the job is assigned to the employee
                    		// returned by SelectFirst(1).
                    		e = InventoryData.Manager.tblEmployee.SelectFirst(1);
                	}
              		EditJob.fkEmployee = e;
              		// The creation time is stored as ticks, the same unit ListOfJobs filters on.
              		EditJob.fDateCreated = DateTime.Now.Ticks;
              		// A job number is filled in only when settings are supplied and automatic
              		// numbering is on; otherwise fJobNumber is left unset.
              		if (cs != null && cs.AutomaticallyAssignJobNumber)
              		{
                  		EditJob.fJobNumber = cs.NextJobNumber;
              		}
              		LineItems = new dsJobLineItems();
		}
  	}
    }
}

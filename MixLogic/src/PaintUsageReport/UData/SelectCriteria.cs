/*
 * Loads repair order jobs from the Job table through the SearchJobsWithDateRange search type,
 * filtering by a creation date range or by repair order number, and converts each result row into
 * a Job with CreateJob. Two methods pass hand-written SQL text with twenty-six numbered
 * placeholders to SelectWithQuery, where a null value switches its condition off; the other two
 * fill a SelectParams object and call Select instead. Every method builds a new list, so no match
 * yields an empty list, not null. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using UserData;
using static UserData.Manager;

namespace MixLogic.PaintUsageReport.UData
{
    class SelectCriteria
    {
        /// <summary>
        /// Returns jobs whose creation date lies from dtStart to dtEnd, both ends included.
        /// </summary>
        public static List<UserData.Manager.Job> SelectRepairOrdersByDateRange(DateTime dtStart, DateTime dtEnd)
        {
            List<UserData.Manager.Job> returnValue = new List<UserData.Manager.Job>();

            // The inner query exposes CreateDate twice, as DateFrom and DateTo, so conditions {23}
            // and {24} together test CreateDate against both ends of the range. Each other
            // condition reads ({n} is null OR column = {n}), so it passes any row when its value
            // is null.
            string sql = @"
SELECT
[JobId]
,[CreateDate]
,[CloseDate]
,[RepairOrderNumber]
,[OwnerClaim]
,[Status]
,[EMSType]
,[EstimateID]
,[InvoiceId]
,[CreatedBy]
,[LastModifiedBy]
,[RefinishHours]
,[RepairHours]
,[PaymentAmount]
,[Allowance]
,[VehicleId]
,[OwnerId]
,[InsuranceId]
,[BillToId]
,[PanelSelectorId]
,[JobDescription]
,[TotalCost]
,[TotalPrice]
,[DateFrom]
,[DateTo]
,[AssignedTo]
FROM
(SELECT Job.JobId, Job.CreateDate, Job.CloseDate, Job.RepairOrderNumber, Job.OwnerClaim, Job.Status, Job.EMSType, Job.EstimateID, Job.InvoiceId, Job.CreatedBy, Job.LastModifiedBy, Job.RefinishHours, Job.RepairHours, Job.PaymentAmount, Job.Allowance, Job.VehicleId, Job.OwnerId, Job.InsuranceId, Job.BillToId, Job.PanelSelectorId, Job.JobDescription, Job.TotalCost, Job.TotalPrice, Job.CreateDate AS DateFrom, Job.CreateDate AS DateTo, Job.AssignedTo FROM Job) A
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [CreateDate] = {1})
 AND ({2} is null OR [CloseDate] = {2})
 AND ({3} is null OR [RepairOrderNumber] = {3})
 AND ({4} is null OR [OwnerClaim] = {4})
 AND ({5} is null OR [Status] = {5})
 AND ({6} is null OR [EMSType] = {6})
 AND ({7} is null OR [EstimateID] = {7})
 AND ({8} is null OR [InvoiceId] = {8})
 AND ({9} is null OR [CreatedBy] = {9})
 AND ({10} is null OR [LastModifiedBy] = {10})
 AND ({11} is null OR [RefinishHours] = {11})
 AND ({12} is null OR [RepairHours] = {12})
 AND ({13} is null OR [PaymentAmount] = {13})
 AND ({14} is null OR [Allowance] = {14})
 AND ({15} is null OR [VehicleId] = {15})
 AND ({16} is null OR [OwnerId] = {16})
 AND ({17} is null OR [InsuranceId] = {17})
 AND ({18} is null OR [BillToId] = {18})
 AND ({19} is null OR [PanelSelectorId] = {19})
 AND ({20} is null OR [JobDescription] = {20})
 AND ({21} is null OR [TotalCost] = {21})
 AND ({22} is null OR [TotalPrice] = {22})
 AND ({23} is null OR [DateFrom] >= {23})
 AND ({24} is null OR [DateTo] <= {24})
 AND ({25} is null OR [AssignedTo] = {25})
";
            // The values follow sql in placeholder order: twenty-three nulls, then dtStart as {23}
            // and dtEnd as {24}, then null for {25}. With dtEnd at midnight on the last day, a job
            // created at 10:00 that day has a CreateDate above dtEnd and is left out.
            foreach (UserData.Manager.SearchJobsWithDateRange page in SearchJobsWithDateRange.SelectWithQuery(sql, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, new DateTime?(dtStart), new DateTime?(dtEnd), null))
            {
                returnValue.Add(page.CreateJob());
            }

            return returnValue;
        }

        public static List<UserData.Manager.Job> SelectRepairOrdersByRepairOrderNumber(string ron)
        {
            List<UserData.Manager.Job> returnValue = new List<UserData.Manager.Job>();

            // Same query text as the date range search; only the argument list differs.
            string sql = @"
SELECT
[JobId]
,[CreateDate]
,[CloseDate]
,[RepairOrderNumber]
,[OwnerClaim]
,[Status]
,[EMSType]
,[EstimateID]
,[InvoiceId]
,[CreatedBy]
,[LastModifiedBy]
,[RefinishHours]
,[RepairHours]
,[PaymentAmount]
,[Allowance]
,[VehicleId]
,[OwnerId]
,[InsuranceId]
,[BillToId]
,[PanelSelectorId]
,[JobDescription]
,[TotalCost]
,[TotalPrice]
,[DateFrom]
,[DateTo]
,[AssignedTo]
FROM
(SELECT Job.JobId, Job.CreateDate, Job.CloseDate, Job.RepairOrderNumber, Job.OwnerClaim, Job.Status, Job.EMSType, Job.EstimateID, Job.InvoiceId, Job.CreatedBy, Job.LastModifiedBy, Job.RefinishHours, Job.RepairHours, Job.PaymentAmount, Job.Allowance, Job.VehicleId, Job.OwnerId, Job.InsuranceId, Job.BillToId, Job.PanelSelectorId, Job.JobDescription, Job.TotalCost, Job.TotalPrice, Job.CreateDate AS DateFrom, Job.CreateDate AS DateTo, Job.AssignedTo FROM Job) A
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [CreateDate] = {1})
 AND ({2} is null OR [CloseDate] = {2})
 AND ({3} is null OR [RepairOrderNumber] = {3})
 AND ({4} is null OR [OwnerClaim] = {4})
 AND ({5} is null OR [Status] = {5})
 AND ({6} is null OR [EMSType] = {6})
 AND ({7} is null OR [EstimateID] = {7})
 AND ({8} is null OR [InvoiceId] = {8})
 AND ({9} is null OR [CreatedBy] = {9})
 AND ({10} is null OR [LastModifiedBy] = {10})
 AND ({11} is null OR [RefinishHours] = {11})
 AND ({12} is null OR [RepairHours] = {12})
 AND ({13} is null OR [PaymentAmount] = {13})
 AND ({14} is null OR [Allowance] = {14})
 AND ({15} is null OR [VehicleId] = {15})
 AND ({16} is null OR [OwnerId] = {16})
 AND ({17} is null OR [InsuranceId] = {17})
 AND ({18} is null OR [BillToId] = {18})
 AND ({19} is null OR [PanelSelectorId] = {19})
 AND ({20} is null OR [JobDescription] = {20})
 AND ({21} is null OR [TotalCost] = {21})
 AND ({22} is null OR [TotalPrice] = {22})
 AND ({23} is null OR [DateFrom] >= {23})
 AND ({24} is null OR [DateTo] <= {24})
 AND ({25} is null OR [AssignedTo] = {25})
";
            foreach (UserData.Manager.SearchJobsWithDateRange page in SearchJobsWithDateRange.SelectWithQuery(
                sql, 
                null, 
                null, 
                null, 
                ron, 
                null,
                null,
                null,
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null,
                null))
            {
                returnValue.Add(page.CreateJob());
            }

            return returnValue;
        }

        public static List<UserData.Manager.Job> SelectJobs(
            DateTime dtStart,
            DateTime dtEnd)
        {
            List<UserData.Manager.Job> returnValue = new List<UserData.Manager.Job>();
            // Here the filter is described by a SelectParams object rather than SQL text; only
            // DateFrom and DateTo are set, and how Select turns them into conditions is decided by
            // that type.
            SearchJobsWithDateRange.SelectParams camera = new SearchJobsWithDateRange.SelectParams();
            camera.DateFrom = dtStart;
            camera.DateTo = dtEnd;


            foreach (UserData.Manager.SearchJobsWithDateRange page in SearchJobsWithDateRange.Select(camera))
            {
                returnValue.Add(page.CreateJob());
            }

            // The list holds one Job per row, in the order Select yields them.
            return returnValue;
        }

        public static  List<UserData.Manager.Job> SelectROJobs(string roNumber)
            {
                List<UserData.Manager.Job> returnValue = new List<UserData.Manager.Job>();
                SearchJobsWithDateRange.SelectParams camera = new SearchJobsWithDateRange.SelectParams();
                // Only RepairOrderNumber is set on the parameters, mirroring the single input of
                // SelectRepairOrdersByRepairOrderNumber.
                camera.RepairOrderNumber = roNumber;
                foreach (UserData.Manager.SearchJobsWithDateRange page in SearchJobsWithDateRange.Select(camera))
                {
                    returnValue.Add(page.CreateJob());
                }

                return returnValue;
            }
    }
}

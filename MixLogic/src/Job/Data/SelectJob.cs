/*
 * Holds the job-list queries and status changes behind the selection screen. SearchJobs turns the
 * screen's criteria into a Job.Select call and flattens each found job into a display row with
 * owner and vehicle text. LoadJobForEdit reloads the full stored job by the row's DatabaseId, and
 * CloseJob and DeleteJob reuse it to set a status, commit, and return the new status text for the
 * row.
 */
using MixLogic.Job.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using UserData;
using UserDataFlatModels;

namespace MixLogic.Job.Data
{
    class SelectJob
    {
        public static List<Models.SelectJob> SearchJobs(string status, string repairordernumber, string description)
        {
            List<Models.SelectJob> jobs = new List<Models.SelectJob>();

            // "All", matched case-insensitively, becomes null, and empty number or description
            // also become null, so that criterion is passed as not given; a description is wrapped
            // in asterisks, so "door" becomes "*door*".
            if (String.Compare(status, "All", true) == 0)
            {
                status = null;
            }
            if (String.IsNullOrEmpty(repairordernumber))
            {
                repairordernumber = null;
            }
            if (String.IsNullOrEmpty(description))
            {
                description = null;
            }
            else
            {
                description = String.Format("*{0}*", description);
            }

            List<UserData.Manager.Job> foundJobs = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams
            {
                Status = status,
                RepairOrderNumber = repairordernumber,
                JobDescription = description
            });
            if (foundJobs.Count == 0 && !String.IsNullOrEmpty(repairordernumber))
            {
                string tmpRoNumber = repairordernumber;
                foundJobs = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams
                {
                    Status = status,
                    RepairOrderNumber = tmpRoNumber,
                    JobDescription = description
                });
            }

            foreach (UserData.Manager.Job SourceJob in foundJobs)
            {
                UserDataFlatModels.Job job = new UserDataFlatModels.Job(SourceJob);

                // The owner is the company name, or when that is empty, the contact's first and
                // last names trimmed, so a first name alone leaves no trailing space.
                string OwnerDescription = job.mdl_Owner_CompanyName;
                if (String.IsNullOrEmpty(OwnerDescription))
                {
                    OwnerDescription = String.Format("{0} {1}", job.mdl_Owner_ContactFirstName, job.mdl_Owner_ContactLastName).Trim();
                }

                // VIN, year, make, model and color description are joined with spaces and trimmed;
                // brands 1 to 4 replace this with color code and description.
                string VehicleDescription = String.Format("{0} {1} {2} {3} {4}", job.mdl_Vehicle_VIN, job.mdl_Vehicle_Year, job.mdl_Vehicle_Make, job.mdl_Vehicle_Model, job.mdl_Vehicle_ColorDescription, job.mdl_Vehicle_License).Trim();

                if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Brand1
                    || ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Brand2
                    || ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Brand3
                    || ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Brand4)
                {
                    VehicleDescription = String.Format("{0} {1}", job.mdl_Vehicle_ColorCode, job.mdl_Vehicle_ColorDescription);
                }

                // Empty fields leave runs of spaces, and one Replace pass only halves a run, so
                // the loop repeats: four spaces become two, then one.
                while (VehicleDescription.IndexOf("  ") >= 0)
                {
                    VehicleDescription = VehicleDescription.Replace("  ", " ");
                }

                Models.SelectJob item = new Models.SelectJob
                {
                    DatabaseId = SourceJob.JobId.Value,
                    CreateDate = SourceJob.CreateDate,
                    JobDescription = SourceJob.JobDescription,
                    OwnerDescription = OwnerDescription,
                    RepairOrderNumber = SourceJob.RepairOrderNumber,
                    Status = SourceJob.Status,
                    TotalCost = SourceJob.TotalCost,
                    VehicleDescription = VehicleDescription
                };

                jobs.Add(item);
            }

            return jobs;
        }

        /// <summary>
        /// Fetches the stored job by the row's id, so edits start from the database and not from
        /// the grid row.
        /// </summary>
        public static UserData.Manager.Job LoadJobForEdit(Models.SelectJob job)
        {
            return UserData.Manager.Job.SelectOne(job.DatabaseId);
        }

        /// <summary>
        /// Sets Closed, the close date and the modifier, commits, then exports the job through the
        /// LORRETOR exchange after the commit, so the export carries the closed state.
        /// </summary>
        public static String CloseJob(Models.SelectJob job, String ModifiedByUser)
        {
            UserData.Manager.Job jobToClose = LoadJobForEdit(job);
            jobToClose.JobStatus = UserData.Manager.Job.eJobStatus.Closed;
            jobToClose.CloseDate = DateTime.Now;
            jobToClose.LastModifiedBy = ModifiedByUser;
            jobToClose.Commit();
            LORRETORLogic.xChange.Export(jobToClose);
            return jobToClose.Status;
        }

        /// <summary>
        /// Marks the job Deleted without a close date or export; the record itself is kept, only
        /// its status changes.
        /// </summary>
        public static String DeleteJob(Models.SelectJob job, String ModifiedByUser)
        {
            UserData.Manager.Job jobToDelete = LoadJobForEdit(job);
            jobToDelete.JobStatus = UserData.Manager.Job.eJobStatus.Deleted;
            jobToDelete.LastModifiedBy = ModifiedByUser;
            jobToDelete.Commit();
            return jobToDelete.Status;
        }

        /// <summary>
        /// Orders ingredients by ascending Sequence, with equal sequences comparing as 0.
        /// </summary>
        private static int IngredientSorter(UserData.Manager.MixIngredient mi1, UserData.Manager.MixIngredient mi2)
        {
            if (mi1.Sequence < mi2.Sequence)
                return -1;
            else
            if (mi1.Sequence > mi2.Sequence)
                return 1;
            else
                return 0;
        }
    }
}

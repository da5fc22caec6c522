/*
 * Syncs jobs with a networked scale reached at the address held in comPort. At start it reads
 * completed results and sends every unmixed formula of every job, then keeps polling results until
 * CloseScale is set. A result is matched to its formula by the formula's UniqueIdentifier, which
 * SendJob uses as the scale job Id. The matched formula is marked mixed with the weights the scale
 * recorded and saved, and results older than a day are deleted from the scale.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using TALVITOR.BraviTra.Models;
using TALVITOR.BraviTra.Ws;

using ScaleBusiness;
using ScaleQueue;

namespace TALVITOR.ScaleQueue
{
    public class NewScaleQueueController
    {
        /// <summary>
        /// In milliseconds, so results are polled every five minutes. CloseScale is only checked
        /// after each sleep, so stopping can take up to that long.
        /// </summary>
        const int CHECK_RESULTS_TIME_INTERVAL = 300000;
        
        public static void Start()
        {
            GetResults();


            SendAllJobs();

            // A failure in one pass is reported and the loop carries on with the next pass.
            while (!ScaleQueueControllerInfo.CloseScale)
            {
                try
                {                   
                    GetResults();

                    Thread.Sleep(CHECK_RESULTS_TIME_INTERVAL);
                }
                catch (Exception ex)
                {
                    if (ScaleQueueControllerInfo.scaleStatusHandler != null)
                    {
                        ScaleQueueControllerInfo.scaleStatusHandler.ScaleError(ex.Message);
                    }
                }
            }
        }

        private static void SendAllJobs()
        {
            try
            {
                JobHelper jobHelper = new JobHelper(ScaleQueueControllerInfo.comPort);

                List<Job> jobs = QueueManager.LoadAllJobs(ScaleQueueControllerInfo.ApplicationIntegrationEXE,
                    ScaleQueueControllerInfo.WorkDirectory);

                // The try wraps the whole loop, so an exception while sending one job skips all
                // the jobs after it.
                if (jobs.Count > 0)
                {
                    foreach (Job job in jobs)
                    {
                        SendJob(ScaleQueueControllerInfo.comPort, job,
                            ScaleQueueControllerInfo.ApplicationIntegrationEXE, ScaleQueueControllerInfo.WorkDirectory);
                    }
                }

            }
            catch (Exception ex)
            {
                if (ScaleQueueControllerInfo.scaleStatusHandler != null)
                {
                    ScaleQueueControllerInfo.scaleStatusHandler.ScaleError(ex.Message);
                }
            }
        }

        public static void SendJob(string scaleAddress, Job job, string applicationname, string workdirectory)
        {

            JobHelper jobHelper = new JobHelper(scaleAddress);
            int jobID = 0;
            int.TryParse(job.JobId, out jobID);

            Queue loadedjob = QueueManager.LoadJobNewScale(jobID, applicationname, workdirectory);


            foreach (Formula formula in loadedjob.Formulas)
            {
                // Only unmixed formulas are sent, so formulas already marked mixed from earlier
                // results are not queued again.
                if (!formula.Mixed)
                {
                    //Send to scale
                    ReducedJob reducedJob = new ReducedJob() { Id = formula.UniqueIdentifier, JobId = job.JobId, Header1 = "RO #: " + job.RepairOrderNumber, Header2 = formula.OEMCode + " " + formula.ColorDescription };

                    List<CompJob> compJobs = new List<CompJob>();

                    reducedJob.Code = formula.OEMCode;
                    // A null OEM code is replaced with an empty string in Code, but Color and
                    // Header2 still use the raw value.
                    if (string.IsNullOrEmpty(reducedJob.Code))
                    {
                        reducedJob.Code = "";
                    }

                    reducedJob.Name = formula.ColorDescription;
                    reducedJob.Color = formula.OEMCode;

                    foreach (Ingredient ing in formula.Ingredients)
                    {
                        // Each component carries only the lower tolerance; the upper tolerance is
                        // not sent.
                        compJobs.Add(new CompJob()
                        {
                            C = ing.Number,
                            D = ing.Description,
                            W = ing.Target,
                            T = ing.LowerTolerance
                        });
                    }
                    // A mix amount of 1.5 with no unit gives "1.50 Liter" in a culture with two
                    // decimals and a dot separator. A set unit is appended with no space between.
                    reducedJob.Amount = formula.MixAmount.ToString("F") + (string.IsNullOrEmpty(formula.UnitOfMeasure) ? " Liter" : formula.UnitOfMeasure);
                    reducedJob.Comp = compJobs;

                    jobHelper.SendReducedJob(reducedJob);
                }
            }
        }

        public static void DeleteJob(string scaleAddress, string jobId)
        {
            JobHelper jobHelper = new JobHelper(scaleAddress);

            JobId jobToDelete = new JobId() { Id = jobId };

            jobHelper.DeleteJob(jobToDelete);
        }

        /// <summary>
        /// Errors are reported once for the whole pass, so one bad result skips the rest of the
        /// results in that pass.
        /// </summary>
        private static void GetResults()
        {
            try
            {
                ResultHelper resultHelper = new ResultHelper(ScaleQueueControllerInfo.comPort);

                List<Result> results = resultHelper.GetResultsList();
                foreach (Result result in results)
                {
                    // Only completed results update formulas or are considered for deletion.
                    if (result.Status == 0) //0 = Completed.
                    {
                        int jobId = 0;
                        int.TryParse(result.JobID, out jobId);
                        Queue job = QueueManager.LoadJob(jobId, ScaleQueueControllerInfo.ApplicationIntegrationEXE,
                            ScaleQueueControllerInfo.WorkDirectory);

                        foreach (Formula formula in job.Formulas)
                        {
                            //Find match formula.
                            if (result.Id.Equals(formula.UniqueIdentifier))
                            {
                                formula.Mixed = true;

                                foreach (Ingredient ingredient in formula.Ingredients)
                                {
                                    ingredient.Status = "Mixed";

                                    foreach (CompResult compresult in result.Comp)
                                    {
                                        // Ingredients that have no component with a matching
                                        // number keep their previous Actual, although their status
                                        // is still set to Mixed.
                                        if (ingredient.Number.Equals(compresult.C))
                                        {
                                            ingredient.Actual = compresult.W;
                                        }
                                    }
                                }

                                QueueManager.UpdateFormula(formula,
                                    ScaleQueueControllerInfo.ApplicationIntegrationEXE,
                                    ScaleQueueControllerInfo.WorkDirectory);
                            }
                        }


                        if (!String.IsNullOrEmpty(result.Stop))
                        {
                            // A Stop value that does not match this exact format throws, and the
                            // exception is reported by the catch below.
                            DateTime stopTime = DateTime.ParseExact(result.Stop, "yyyy-MM-dd HH:mm:ss"
                                , System.Globalization.CultureInfo.InvariantCulture);

                            DateTime deleteTime = DateTime.Now.AddDays(-1);

                            // Deletes results that stopped a day or more ago: one stopped 25 hours
                            // ago is deleted, and one stopped 23 hours ago is kept and seen again
                            // on the next pass.
                            if (stopTime.CompareTo(deleteTime) <= 0)
                            {
                                resultHelper.DeleteResult(new ResultId() { Id = result.Id });
                            }

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                if (ScaleQueueControllerInfo.scaleStatusHandler != null)
                {
                    ScaleQueueControllerInfo.scaleStatusHandler.ScaleError(ex.Message);
                }
            }
        }

    }
}

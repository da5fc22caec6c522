/*
 * Static entry points that open the application's workflow screens, plus command-line automation
 * that exports job and mix data to tab-separated files and imports pour results. Each screen
 * method hides the owner form outside tablet mode, sets the owner as the renderer's main form, and
 * runs a controller. It runs the controller's callback when the returned status matches, then
 * restores the owner. HandleCommandLineAutomation finds the argument "mixlogic" and dispatches on
 * the word after it. The file routines then read their own paths and ids from fixed argument
 * positions. The export routines and ProcessMix use the same 98% to 102% tolerance band around
 * each ingredient's target weight.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace MixLogic
{
    public class Automation
    {
        /// <summary>
        /// Shared by every screen method: each one overwrites it at the start and reads it again at
        /// the end, so the value set before the controller runs must still be in place when the
        /// owner is restored.
        /// </summary>
        private static bool AutoHideOwner = true;
        static public bool CanDeleteCustomData { get; set; }

        /// <summary>
        /// Runs the mix history search with no model; only an Exit status that carries a callback
        /// leads to further action here.
        /// </summary>
        static public void MixHistory(System.Windows.Forms.Form owner)
        {
            // The owner is hidden only outside tablet mode, and the same flag later decides
            // whether it is shown again.
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            // Assigned before the controller runs, even though the owner may already be hidden at
            // this point.
            DRANEBEX.Renderer.MainForm = owner;
            MVC.ControllerStatus cs = new MixLogic.MixHistory.Controllers.Search().Run(MixLogic.WorkFlow.MixHistory, null);

            // Any other status, or an Exit without a callback, is ignored and the method goes
            // straight to restoring the owner.
            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            // Show, Refresh and Activate run in this order so the restored owner is visible,
            // repainted and focused.
            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }
        /// <summary>
        /// Presents the ColorSearch/SeachForm view to perform an
        /// advanced color search. 
        /// When a job is selected and the return status is Done thejob is opened in the
        /// Edit Job workflow.
        /// </summary>
        static public void ColorSearch_Advanced(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            // A fresh search model is created on each call, and the configured form choice tells
            // the controller which search form to present.
            MVC.ControllerStatus cs = new MixLogic.ColorSearch.Controllers.SearchForm().Run(MixLogic.WorkFlow.ColorSearch,
                new MixLogic.ColorSearch.Models.SearchForm(), global::ConfigurationSettings.WorkFlow.SearchFormToUse);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }
            else if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Done && cs.Result is UserData.Manager.Job)
            {
                // The type test above already guarantees a Job, so this null check only guards the
                // cast.
                UserData.Manager.Job j = cs.Result as UserData.Manager.Job;
                if (j != null)
                {
                    // A "MultiLayer" entry carrying UsageResults opens the job at layer selection.
                    // A missing key, or a value of any other type, opens the plain edit workflow
                    // instead.
                    if (cs.ExtraStatusInformation.ContainsKey("MultiLayer"))
                    {
                        MixLogic.ColorSearch.Models.UsageResults usageResults = cs.ExtraStatusInformation["MultiLayer"] as MixLogic.ColorSearch.Models.UsageResults;
                        if (usageResults != null)
                        {
                            // The edit workflow's status replaces cs but is not examined
                            // afterwards; only the owner restore follows.
                            cs = new MixLogic.Job.Controllers.EditJob().RunEditJob_SelectLayer(MixLogic.WorkFlow.EditJob, j, usageResults);
                        }
                        else
                        {
                            cs = new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.EditJob, j);
                        }

                    }
                    else
                    {
                        cs = new MixLogic.Job.Controllers.EditJob().RunEditJob(MixLogic.WorkFlow.EditJob, j);
                    }
                }
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }
        /// <summary>
        /// Presents the ColorSearch/CriteriaSelect.Run_Navigator Run
        /// view to present paint component criteria selectors.
        /// Search results are provided and the selector retains selected criteria as search instructions are
        /// modified by the operator.
        /// </summary>
        static public void ColorSearch_Navigator(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            // Uses the navigator entry of the criteria controller under the ColorSearch workflow,
            // and passes no model.
            MVC.ControllerStatus cs = new MixLogic.ColorSearch.Controllers.CriteriaSelect().Run_Navigator(MixLogic.WorkFlow.ColorSearch);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }
        /// <summary>
        /// Presents the ColorSearch/CriteriaSelect.Run_FormulaCode Run
        /// view to present formula code criteria selector.
        /// Search results are provided and the selector retains selected criteria as search instructions are
        /// modified by the operator.
        /// </summary>
        static public void ColorSearch_Formula(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            // Same controller as the navigator screen, entered through its formula code selector.
            MVC.ControllerStatus cs = new MixLogic.ColorSearch.Controllers.CriteriaSelect().Run_FormulaCode(MixLogic.WorkFlow.ColorSearch);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }
        /// <summary>
        /// Presents the ColorSearch/CriteriaSelect.Run_Years Run
        /// view to present manufacturer and year criteria selector. Search results are provided and the selector retains
        /// selected criteria as search instructions are modified by the operator.
        /// </summary>
        static public void ColorSearch_Manufacturer(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            // Starts the manufacturer and year selector with a new, empty search model each time,
            // so earlier criteria are not carried over.
            MVC.ControllerStatus cs = new MixLogic.ColorSearch.Controllers.CriteriaSelect().Run_Years(MixLogic.WorkFlow.ColorSearch, new MixLogic.ColorSearch.Models.SearchForm());

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }
        /// <summary>
        /// Presents the Jobs/SelectJob view to present job
        /// criteria selector.
        /// </summary>
        static public void Jobs(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            // Runs under the SearchJobs workflow, with the same hide, callback and restore
            // sequence as the other screens.
            MVC.ControllerStatus cs = new MixLogic.Job.Controllers.SelectJob().Run(MixLogic.WorkFlow.SearchJobs);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }
        /// <summary>
        /// Presents the PrimersClears/SelectProduct
        /// view to present primer/clear selector
        /// </summary>
        static public void PrimersClears(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            MVC.ControllerStatus cs;

            // The Renvitor brand goes straight to product selection. Every other brand starts one
            // level up, at product category.
            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Renvitor)
            {
                // Both branches run under the PrimersClears workflow and differ only in the
                // starting controller.
                cs = new MixLogic.PrimersClears.Controllers.SelectProduct().Run(MixLogic.WorkFlow.PrimersClears);
            }
            else
            {
                cs = new MixLogic.PrimersClears.Controllers.SelectProductCategory().Run(MixLogic.WorkFlow.PrimersClears);
            }

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }

        static public void GreyShades(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            // The grey shades selector runs under the ColorSearch workflow value rather than one
            // of its own.
            MVC.ControllerStatus cs = new MixLogic.GreyShades.Controllers.SelectColorCode().Run(MixLogic.WorkFlow.ColorSearch);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }

        /// <summary>
        /// Neither hides nor restores any form and touches no renderer state; it runs the paint
        /// usage criteria controller directly.
        /// </summary>
        static public void Reports()
        {
            MVC.ControllerStatus cs = new MixLogic.PaintUsageReport.Controllers.SelectCriteria().Run(MixLogic.WorkFlow.PaintUsageReport);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }
        }

        static public void VOCReport()
        {
            // The VOC report has its own criteria controller and workflow value, and the same
            // Exit-with-callback rule applies.
            MVC.ControllerStatus cs = new MixLogic.PaintUsageReport.Controllers.VOCSelectCriteria().Run(MixLogic.WorkFlow.VOCReport);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }
        }


        static public void PaintUsageReport()
        {
            // Runs the same controller and workflow as Reports.
            MVC.ControllerStatus cs = new MixLogic.PaintUsageReport.Controllers.SelectCriteria().Run(MixLogic.WorkFlow.PaintUsageReport);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }
        }

        static public void CustomColors(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            MVC.ControllerStatus cs = new MixLogic.CustomColor.Controllers.SearchCustomColor().Run(MixLogic.WorkFlow.CustomColor);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }

        static public void ManageCustomPaintSystems(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            // The returned status is never inspected, so no callback runs for this screen whatever
            // the controller returns.
            MVC.ControllerStatus cs = new MixLogic.ManageCustomPaintSystems.Controllers.Search().Run(MixLogic.WorkFlow.ManageCustomPaintSystems);

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }

        /// <summary>
        /// Presents the ImportedFormulas/SelectImportedFormula
        /// view to present imported formula selector
        /// </summary>
        static public void ImportedFormulas(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            MVC.ControllerStatus cs;

            // Only the controller differs from the other owner-hiding screens: the imported
            // formula selector under the ImportedFormulas workflow.
            cs = new MixLogic.ImportedFormulas.Controllers.SelectImportedFormula().Run(MixLogic.WorkFlow.ImportedFormulas);

            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Exit && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }

        static public void SelectCriteriaImportedFormulas(System.Windows.Forms.Form owner)
        {
            AutoHideOwner = (MixLogic.Automation.IsTabletMode() == false);
            if (AutoHideOwner)
            {
                owner.Hide();
            }

            DRANEBEX.Renderer.MainForm = owner;
            MVC.ControllerStatus cs;

            cs = new MixLogic.ImportedFormulas.Controllers.SelectCriteria().Run(MixLogic.WorkFlow.ImportedFormulas);

            // Unlike the other screens, the callback runs on a Success status rather than on Exit.
            if (cs.WorkFlowStatus == MVC.ControllerStatus.eStatus.Success && cs.Callback != null)
            {
                cs.Callback();
            }

            if (AutoHideOwner)
            {
                owner.Show();
                owner.Refresh();
                owner.Activate();
            }
        }




        /// <summary>
        /// Reads the shell's TabletMode registry value for the current user; only the value 1
        /// counts as tablet mode.
        /// </summary>
        static public bool IsTabletMode()
        {
            try
            {
                // A missing value name yields the default 0. A missing key returns null, and the
                // int cast then throws. A value of another type also fails the cast. The catch
                // turns each of these cases into false.
                int tabletMode = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\ImmersiveShell", "TabletMode", 0);
                return tabletMode == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the process arguments and runs at most one automation action. An unknown keyword,
        /// or no argument after "mixlogic", does nothing.
        /// </summary>
        static public void HandleCommandLineAutomation()
        {
            String[] args = Environment.GetCommandLineArgs();
            int commandLineToCheckOffsetFromMixLogic = 0;
            int j;

            // Establish base offset to read command line
            for (j = 0; j < args.Length; j++)
            {
                // The match is case-insensitive and must be the whole argument. For arguments
                // [exe, "mixlogic", "jobs", x, path], j is 1, so the offset becomes 2.
                if (String.Compare(args[j], "mixlogic", true) == 0)
                {
                    commandLineToCheckOffsetFromMixLogic = j + 1; ;
                    break;
                }
            }

            // Switch to accommodate file path including the word after mixlogic in the path
            if (args.Length > commandLineToCheckOffsetFromMixLogic)
            {
                {
                    // Keywords are lowercased before matching, so "JobMixes" and "jobmixes" select
                    // the same action.
                    switch (args[commandLineToCheckOffsetFromMixLogic].ToLower())
                    {
                        case "jobs":
                            // write all jobs to a file
                            CreateJobListFile();
                            break;

                        case "mixcomplete":
                            ProcessMix();
                            break;

                        case "jobmixes":
                            CreateJobMixesFile();
                            break;

                        case "jobmixesnewscale":
                            CreateJobMixesFileNewScale();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one tab-separated line for each open job that has at least one mix still to
        /// match. The output path is always args[4], whatever offset "mixlogic" was found at. Fewer
        /// than five arguments writes nothing.
        /// </summary>
        static void CreateJobListFile()
        {
            String[] args = Environment.GetCommandLineArgs();

            if (args.Length > 4)
            {
                String fileName = args[4];

                // The writer is opened before any job is read, so the file is created or emptied
                // even when no job qualifies.
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    List<UserData.Manager.Job> jobs = UserData.Manager.Job.Select(new UserData.Manager.Job.SelectParams() { Status = "Open" });
                    foreach (UserData.Manager.Job job in jobs)
                    {
                        bool mixToMatch = false;
                        // Scans the job's mixes and stops at the first one that qualifies; a job
                        // with no mixes is never written.
                        foreach (UserData.Manager.Mix mix in job.Mixs)
                        {
                            switch (mix.MixStatus)
                            {
                                // A partial mix qualifies only if some sprayable ingredient has
                                // ActualGrams below TargetGrams. The inner break leaves just the
                                // ingredient loop, and the check below ends the mix loop.
                                case UserData.Manager.Mix.eMixStatus.Partial:
                                    foreach (UserData.Manager.MixIngredient mixIngredient in mix.MixIngredients)
                                    {
                                        if (mixIngredient.IsSprayableComponent && mixIngredient.ActualGrams < mixIngredient.TargetGrams)
                                        {
                                            mixToMatch = true;
                                            break;
                                        }
                                    }
                                    break;

                                // NotMixed and Completed mixes qualify without looking at
                                // ingredients; any other status leaves the flag false.
                                case UserData.Manager.Mix.eMixStatus.NotMixed:
                                    mixToMatch = true;
                                    break;

                                case UserData.Manager.Mix.eMixStatus.Completed:
                                    mixToMatch = true;
                                    break;

                            }

                            if (mixToMatch) { break; }
                        }
                        
                        if (mixToMatch)
                        {
                            UserDataFlatModels.Job jobModel = new UserDataFlatModels.Job(job);

                            // The customer column uses the company name, and falls back to the
                            // contact's first and last name trimmed, which is empty when both are
                            // missing.
                            String custName = jobModel.mdl_Owner_CompanyName;
                            if (String.IsNullOrEmpty(custName))
                            {
                                custName = String.Format("{0} {1}", jobModel.mdl_Owner_ContactFirstName, jobModel.mdl_Owner_ContactLastName).Trim();
                            }

                            String jobDescrip = null;
                            // An empty or null job description is replaced by the vehicle fields
                            // joined with spaces.
                            if (!String.IsNullOrEmpty(jobModel.mdl_JobDescription) && jobModel.mdl_JobDescription.Length > 0)
                            {
                                jobDescrip = jobModel.mdl_JobDescription;
                            }
                            else
                            {
                                jobDescrip = String.Format("{0} {1} {2} {3} {4}", jobModel.mdl_Vehicle_VIN, jobModel.mdl_Vehicle_Year, jobModel.mdl_Vehicle_Make, jobModel.mdl_Vehicle_Model, jobModel.mdl_Vehicle_ColorDescription, jobModel.mdl_Vehicle_License).Trim();
                            }

                            // Empty vehicle fields leave runs of spaces, so the replace repeats
                            // until none remain. For "a   b" (three spaces), one pass gives "a  b"
                            // and a second pass gives "a b".
                            while (jobDescrip.IndexOf("  ") >= 0)
                            {
                                jobDescrip = jobDescrip.Replace("  ", " ");
                            }

                            // Columns are job id, repair order number, description, customer,
                            // vehicle color code and color description, each separated by a tab.
                            writer.WriteLine(String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", job.JobId.Value, job.RepairOrderNumber, jobDescrip, custName, jobModel.mdl_Vehicle_ColorCode, jobModel.mdl_Vehicle_ColorDescription));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs an output path in args[4] and a job id in args[5]. If the id doesn't parse, no
        /// file is created. Each qualifying mix writes a "formula" line followed by one
        /// "ingredient" line per ingredient.
        /// </summary>
        static void CreateJobMixesFile()
        {
            String[] args = Environment.GetCommandLineArgs();

            if (args.Length > 5)
            {
                String fileName = args[4];
                int jobId = 0;

                if(int.TryParse(args[5].Trim(), out jobId))
                {
                    using (StreamWriter writer = new StreamWriter(fileName))
                    {
                        UserData.Manager.Mix.SelectParams sp = new UserData.Manager.Mix.SelectParams() { JobId = jobId };
                        // First process the mix
                        foreach (UserData.Manager.Mix mix in UserData.Manager.Mix.Select(sp))
                        {
                            bool mixToMatch = false;
                            switch (mix.MixStatus)
                            {
                                case UserData.Manager.Mix.eMixStatus.Partial:
                                    foreach (UserData.Manager.MixIngredient mixIngredient in mix.MixIngredients)
                                    {
                                        if (mixIngredient.IsSprayableComponent && mixIngredient.ActualGrams < mixIngredient.TargetGrams)
                                        {
                                            mixToMatch = true;
                                            break;
                                        }
                                    }
                                    break;

                                case UserData.Manager.Mix.eMixStatus.NotMixed:
                                    mixToMatch = true;
                                    break;

                                case UserData.Manager.Mix.eMixStatus.Completed:
                                    mixToMatch = true;
                                    break;
                            }

                            if (mixToMatch)
                            {
                                // Formula columns are mix id, color description, color book number
                                // and formula code.
                                writer.WriteLine(String.Format("formula\t{0}\t{1}\t{2}\t{3}", mix.MixId.Value, mix.ColorDescription, mix.ColorBookNumber, mix.FormulaCode));
                                foreach (UserData.Manager.MixIngredient mixIngredient in mix.MixIngredients)
                                {
                                    // The last two columns bound the accepted pour: a target of
                                    // 100 g writes 98 and 102. ProcessMix classifies returned
                                    // pours against the same band.
                                    writer.WriteLine(String.Format("ingredient\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}", mixIngredient.Product.ProductNumber, mixIngredient.Product.ProductDescription, mixIngredient.TargetGrams, mixIngredient.ActualGrams, (mixIngredient.TargetGrams * 0.98M), (mixIngredient.TargetGrams * 1.02M)));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same selection and ingredient lines as CreateJobMixesFile. The formula line adds three
        /// columns after the formula code: mix amount, OEM code and unit of measure.
        /// </summary>
        static void CreateJobMixesFileNewScale()
        {
            String[] args = Environment.GetCommandLineArgs();

            if (args.Length > 5)
            {
                String fileName = args[4];
                int jobId = 0;

                if (int.TryParse(args[5].Trim(), out jobId))
                {
                    using (StreamWriter writer = new StreamWriter(fileName))
                    {
                        UserData.Manager.Mix.SelectParams sp = new UserData.Manager.Mix.SelectParams() { JobId = jobId };
                        // First process the mix
                        foreach (UserData.Manager.Mix mix in UserData.Manager.Mix.Select(sp))
                        {
                            bool mixToMatch = false;
                            switch (mix.MixStatus)
                            {
                                case UserData.Manager.Mix.eMixStatus.Partial:
                                    foreach (UserData.Manager.MixIngredient mixIngredient in mix.MixIngredients)
                                    {
                                        if (mixIngredient.IsSprayableComponent && mixIngredient.ActualGrams < mixIngredient.TargetGrams)
                                        {
                                            mixToMatch = true;
                                            break;
                                        }
                                    }
                                    break;

                                case UserData.Manager.Mix.eMixStatus.NotMixed:
                                    mixToMatch = true;
                                    break;

                                case UserData.Manager.Mix.eMixStatus.Completed:
                                    mixToMatch = true;
                                    break;
                            }

                            if (mixToMatch)
                            {
                                // This layout keeps the first four formula columns of the other
                                // export, so a reader of the shorter layout finds its fields in
                                // the same positions.
                                writer.WriteLine(String.Format("formula\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", mix.MixId.Value, mix.ColorDescription, mix.ColorBookNumber, 
                                    mix.FormulaCode, mix.MixAmount, mix.OEMCode, mix.UnitOfMeasure));
                                foreach (UserData.Manager.MixIngredient mixIngredient in mix.MixIngredients)
                                {
                                    writer.WriteLine(String.Format("ingredient\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}", mixIngredient.Product.ProductNumber, mixIngredient.Product.ProductDescription, mixIngredient.TargetGrams, mixIngredient.ActualGrams, (mixIngredient.TargetGrams * 0.98M), (mixIngredient.TargetGrams * 1.02M)));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies pour results from the file named by args[4]. The first line holds the mix id,
        /// and each later line holds product number, actual grams and target grams separated by
        /// tabs. It then updates ingredients, inventory, the mix status and the date, and commits
        /// the mix.
        /// </summary>
        static void ProcessMix()
        {
            String[] args = Environment.GetCommandLineArgs();

            if (args.Length > 4)
            {
                String fileName = args[4];
                Dictionary<String, decimal> productActuals = new Dictionary<string, Decimal>();
                Dictionary<String, decimal> productTargets = new Dictionary<string, Decimal>();
                int mixId = 0;

                using (StreamReader reader = new StreamReader(fileName))
                {
                    String line = reader.ReadLine();

                    // A first line that isn't an integer leaves mixId at 0, and that id is still
                    // looked up.
                    int.TryParse(line, out mixId);

                    while ((line = reader.ReadLine()) != null)
                    {
                        String[] split = line.Split('\t');

                        // Lines without exactly three fields are skipped. Unparsable numbers
                        // become 0, so they count as not poured.
                        if (split.Length == 3)
                        {
                            String prodNumber = split[0];
                            String actual = split[1];
                            String target = split[2];

                            decimal actualGrams = 0;
                            decimal targetGrams = 0;
                            Decimal.TryParse(actual, out actualGrams);
                            Decimal.TryParse(target, out targetGrams);

                            // Add throws when a product number repeats, and the file is closed by
                            // the using block as the exception propagates.
                            productActuals.Add(prodNumber, actualGrams);
                            productTargets.Add(prodNumber, targetGrams);
                        }
                    }
                }

                // If the mix is not found, nothing is updated and no inventory changes.
                UserData.Manager.Mix mix = UserData.Manager.Mix.SelectOne(mixId);
                if (mix != null)
                {
                    // anyNot stays true only while no matched component has a positive pour.
                    // allComplete and allSprayComplete are cleared only by a non-sprayable
                    // component with nothing poured. allSprayNot is cleared by any component with
                    // nothing poured.
                    Boolean allComplete = true;
                    Boolean anyNot = true;
                    Boolean allSprayComplete = true;
                    Boolean anySprayableComponent = false;
                    Boolean allSprayNot = true;

                    foreach (UserData.Manager.MixIngredient component in mix.MixIngredients)
                    {
                        // Ingredients absent from the file keep their values and do not affect any
                        // status flag or the inventory.
                        if (productActuals.ContainsKey(component.Product.ProductNumber))
                        {
                            if (component.IsSprayableComponent)
                            {
                                anySprayableComponent = true;
                            }

                            decimal actual = productActuals[component.Product.ProductNumber];
                            decimal target = productTargets[component.Product.ProductNumber];
                            // The delta is taken before ActualGrams is overwritten, so inventory
                            // moves only by the change since the last recorded pour. Going from 40
                            // g recorded to 55 g in the file gives 15 g.
                            decimal deltaGrams = actual - component.ActualGrams;

                            component.ActualGrams = actual;
                            // Grams divided by density times 1000 gives liters. For example, 55 g
                            // at a density of 1.1 gives 55 / 1100 = 0.05 L.
                            component.ActualLiters = actual / (component.Ingredient.Density * 1000m);
                            component.TargetGrams = target;

                            if (actual > 0)
                            {
                                anyNot = false;

                                // With a target of 100 g, a pour of 97 is Underpour and 103 is
                                // Overpour. Pours of exactly 98 or 102 fall in the band and count
                                // as Mixed.
                                if (actual < (target * 0.98M))
                                {
                                    component.MixStatus = "Underpour";
                                }
                                else if (actual > (target * 1.02M))
                                {
                                    component.MixStatus = "Overpour";
                                }
                                else
                                {
                                    component.MixStatus = "Mixed";
                                }
                            }
                            else
                            {
                                // A zero or negative actual lands here. A non-sprayable component
                                // clears every completion flag, while a sprayable one clears only
                                // allSprayNot.
                                if (!component.IsSprayableComponent)
                                {
                                    allSprayComplete = false;
                                    allSprayNot = false;
                                    allComplete = false;
                                }
                                else
                                {
                                    allSprayNot = false;
                                }

                                component.MixStatus = "Not Mixed";
                            }

                            // The volume is signed, so an actual lower than the one recorded
                            // produces a negative change for the inventory update.
                            decimal deltaVol = deltaGrams / (component.Ingredient.Density * 1000);

                            // update the inventory
                            CrossOver.Data.UpdateInventory(component.Product.ProductNumber, deltaVol);
                        }
                    }

                    // allComplete and allSprayComplete are always cleared together, so when
                    // allComplete holds one of these two statuses is always assigned. For example,
                    // a sprayable component left at 0 clears allSprayNot and gives "Color
                    // Complete".
                    if (allComplete)
                    {
                        if (anySprayableComponent & allSprayNot)
                        {
                            mix.Status = "Completed";
                        }
                        else if(allSprayComplete)
                        {
                            mix.Status = "Color Complete";
                        }
                    }
                    else if (anyNot)
                        mix.Status = "Not Mixed";
                    else
                        mix.Status = "In Process";

                    // The mix date is reset to the current time on every run, whatever status
                    // results.
                    mix.MixDate = DateTime.Now;

                    // These steps follow the status assignment in this order, and Commit comes
                    // last so the stored mix includes the recalculated status, cost and price.
                    mix.CalculateMixStatus();
                    mix.ReCalculateCostAndPrice(true);
                    mix.Commit();
                }
            }
        }
    }
}

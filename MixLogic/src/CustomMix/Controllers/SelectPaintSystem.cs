/*
 * Runs the custom-mix flow. The user picks a paint system from a bound list, then a scale through
 * the SelectScale controller, and the chosen system's toners are written to a tab-delimited work
 * file for an external mixing step. That step is either CustomMixing.exe, started and awaited
 * locally, or, when a client documents folder is set, a remote program driven through Args.txt,
 * MixStatus.txt and ReturnCode.txt. On exit code 0 the file is read back into a new job and mix,
 * and EditCustomColor decides whether both are committed. Each nested controller overwrites the
 * shared Status, and its final value goes through ProcessStandardStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MVC;
using Internationalization;
using ConfigurationSettings;

namespace MixLogic.CustomMix.Controllers
{
    /// <summary>
    /// Select the Paint System of the custom mix.
    /// </summary>
    internal class SelectPaintSystem : MVC.Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Builds the view and model, fills the model with selectable paint systems, binds the view
        /// and renders it. Status is returned after RenderView, so it carries whatever
        /// View_OnAction last assigned, including results of the nested SelectScale and
        /// EditCustomColor controllers.
        /// </summary>
        public MVC.ControllerStatus Run(WorkFlow WorkFlow)
        {
            this.WorkFlow = WorkFlow;

            // Create a View
            Views.SelectPaintSystem view = new Views.SelectPaintSystem();
            this.View = view;
            this.View.OnAction += View_OnAction;

            // Create a Model
            Models.SelectPaintSystem model = new Models.SelectPaintSystem();
            this.Model = model;

            // Select the Paint Systems.
            model.Items.AddRange(Data.SelectPaintSystem.GetPaintSystems());

            this.View.BindingSource1.DataSource = model;
            // DataMember names the model property by string, so renaming BindingListItems on the
            // model would break the binding.
            this.View.BindingSource1.DataMember = "BindingListItems";

            this.View.OnSelectionChanged += View_OnSelectionChanged;

            // Run.
            DRANEBEX.Renderer.RenderView(view);    
            
            return Status;

        }
        /// <summary>
        /// Records the picked row in SelectedPaintSystem, which the Select action reads.
        /// </summary>
        void View_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // The event can report the bound model itself rather than a row; that case is ignored
            // so the cast below only meets ObjectView wrappers.
            if (this.Model == SelectedItem)
                return;

            // Rows are ObjectView wrappers from the BindingListView; .Object unwraps the
            // paint-system model.
            SelectedPaintSystem = ((Equin.ApplicationFramework.ObjectView< Models.SelectPaintSystem>)SelectedItem).Object;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            // Standard actions are handled by the base controller and skip both the switch and the
            // status check below.
            if (HandleStandardAction(ActionId))
                return;

            switch (ActionId)
            {
                case Actions.SelectPaintSystem.Select:
                    {
                        // Status is replaced by the scale controller's status; anything other than
                        // Continue skips the mix and goes straight to the status check.
                        Status = new CustomMix.Controllers.SelectScale().Run(WorkFlow.MixNewCustomColor);

                        if (Status.WorkFlowStatus == ControllerStatus.eStatus.Continue)
                        {
                            // Now execute the mixing method.
                            Models.SelectScale selectedScale = Status.Result as Models.SelectScale;

                            // Get the toners of the paint system.
                            List<Models.MixingToner> Items = Data.SelectPaintSystem.GetToners(SelectedPaintSystem);

                            // Create the Working Directory.
                            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(FilesAndFolders.ScaleMixingFolder);

                            // Creates the work folder the first time it is missing, so the
                            // StreamWriter below can open a file in it.
                            if (!di.Exists)
                            {
                                di.Create();
                            }

                            // The name is a GUID with its hyphens removed, 32 hex digits with no
                            // extension, so each run gets its own file.
                            string fileName = string.Format("{0}\\{1}", di.FullName, Guid.NewGuid().ToString().Replace("-", ""));

                            // Writing happens inside a SoftwareCulture scope that ends with the
                            // block; the same scope is used again when grams are parsed back.
                            using (new Internationalization.SoftwareCulture())
                            {
                                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName, false))
                                {
                                    // Iterate the Items and covert to tab delimited list of numbers and descriptions.
                                    foreach (Models.MixingToner item in Items)
                                    {
                                        List<string> l = new List<string>();
                                        l.Add(item.ProductNumber);
                                        l.Add(item.ProductDescription);
                                        // The third field joins number and description with a
                                        // space and trims it, so number 100 with an empty
                                        // description gives "100", not "100 ".
                                        l.Add(string.Format("{0} {1}", item.ProductNumber, item.ProductDescription).Trim());

                                        // Each toner becomes one line of three tab-separated
                                        // fields: number, description, combined text.
                                        sw.WriteLine(string.Join("\t", l.ToArray()));
                                    }
                                }
                            }

                            // Stays -1 unless the mixing step reports a code; only 0 leads to
                            // saving the mix.
                            int exitCode = -1;

                            // Initialize the Process
                            string args = string.Format(@"""{0}"" ""{1}"" ""{2}"" ""{3}"" ""{4}"" ""{5}"" ""{6}""",
                                                                        EscapeArgument(selectedScale.InterfaceClass),
                                                                        EscapeArgument(selectedScale.Model),
                                                                        EscapeArgument(selectedScale.Communications),
                                                                        EscapeArgument(selectedScale.Params),
                                                                        selectedScale.MaximumGramWeight.ToString(),
                                                                        Translation.Translator.CurrentLanguage,
                                                                        fileName);

                            // A non-empty client documents folder selects the file-based hand-off
                            // through RemoteScaleMixing; otherwise CustomMixing.exe is started
                            // directly.
                            if (!string.IsNullOrEmpty(ProgramEnvironment.ClientMyDocumentsFolder))
                            {
                                // We will call this with the args encoded as a file, not directly execution.
                                System.IO.FileInfo IF = new System.IO.FileInfo(fileName);
                                string clientFile = string.Format(@"{0}\{1}", RemoteScaleFolder, IF.Name);
                                System.IO.File.Copy(fileName, clientFile);

                                // Save the Args File.
                                args = string.Format(@"""{0}"" ""{1}"" ""{2}"" ""{3}"" ""{4}"" ""{5}"" ""{6}""",
                                                                        EscapeArgument(selectedScale.InterfaceClass),
                                                                        EscapeArgument(selectedScale.Model),
                                                                        EscapeArgument(selectedScale.Communications),
                                                                        EscapeArgument(selectedScale.Params),
                                                                        selectedScale.MaximumGramWeight.ToString(),
                                                                        Translation.Translator.CurrentLanguage,
                                                                        clientFile.Replace(@"M:", @"C:"));
                                                                                                                          
                                // Args.txt holds one line, "CustomMix" followed by the seven
                                // quoted arguments, now pointing at the client copy with an M:
                                // drive prefix replaced by C:.
                                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(ArgsFile))
                                {
                                    sw.WriteLine("CustomMix " + args);
                                }

                                // Wait for seconds for the Small App to pick up.
                                System.Threading.Thread.Sleep(10000);

                                // After the fixed ten-second wait, this loop keeps checking until
                                // MixStatus.txt is absent, giving exitCode -1, or ReturnCode.txt
                                // appears.
                                while (true)
                                {
                                    // A missing MixStatus.txt ends the wait as a failure, whether
                                    // it was removed or never appeared.
                                    if (!System.IO.File.Exists(MixStatusFile))
                                    {
                                        exitCode = -1;
                                        break;
                                    }

                                    // The appearance of ReturnCode.txt is taken as completion of
                                    // the remote mix.
                                    if (System.IO.File.Exists(MixingReturnCodeFile))
                                    {
                                        // Sleep Two Seconds to Allow File to Close.
                                        System.Threading.Thread.Sleep(2000);

                                        using (System.IO.StreamReader sr = new System.IO.StreamReader(MixingReturnCodeFile))
                                        {
                                            string code = sr.ReadLine();
                                            // Only the first line is read; if it is empty or not
                                            // an integer, TryParse sets exitCode to 0.
                                            int.TryParse(code, out exitCode);
                                        }

                                        // Clean up file
                                        System.IO.File.Delete(MixingReturnCodeFile);

                                        // The hand-off files are removed so a later run does not
                                        // find a stale ReturnCode.txt and end its wait at once.
                                        if (System.IO.File.Exists(ArgsFile))
                                        {
                                            System.IO.File.Delete(ArgsFile);
                                        }

                                        if (System.IO.File.Exists(MixStatusFile))
                                        {
                                            System.IO.File.Delete(MixStatusFile);
                                        }

                                        // The client copy, possibly rewritten by the remote
                                        // program, overwrites the local work file read back below,
                                        // and is then deleted.
                                        System.IO.File.Copy(clientFile, fileName, true);
                                        if (System.IO.File.Exists(clientFile))
                                        {
                                            System.IO.File.Delete(clientFile);
                                        }

                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // CustomMixing.exe gets the seven arguments directly: interface
                                // class, model, communications, params, maximum grams, current
                                // language and the local work file path.
                                System.Diagnostics.Process p = new System.Diagnostics.Process();
                                p.StartInfo = new System.Diagnostics.ProcessStartInfo("CustomMixing.exe", args);

                                // Raise the Exited event.
                                p.EnableRaisingEvents = true;

                                p.Start();

                                // You can wait for the actual exit, because when it returns the mix is complete.
                                p.WaitForExit();

                                exitCode = p.ExitCode;
                            }

                            // Save the Mix when mixing succeeded.
                            if (exitCode == 0)
                            {
                                // Update the Common part of the Mix (Mix Amount, Color, Layer, Mix Status)
                                UserData.Manager.Job job = new UserData.Manager.Job();
                                // The job is opened and stamped with the current user as creator,
                                // assignee and last modifier.
                                job.JobStatus = UserData.Manager.Job.eJobStatus.Open;
                                job.CreateDate = DateTime.Now;
                                job.CreatedBy = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke().UserName;
                                job.AssignedTo = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke().UserName;
                                job.LastModifiedBy = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke().UserName;

                                UserData.Manager.Mix mix = new UserData.Manager.Mix();
                                mix.PaintSystemNumber = SelectedPaintSystem.PaintSystemNumber;
                                mix.PaintSystemDescription = SelectedPaintSystem.PaintSystemDescription;
                                mix.MixStatus = UserData.Manager.Mix.eMixStatus.InProcess;

                                // The "Custom Mix" texts and layer "1" are overwritten from
                                // EditCustomColor's result before anything is committed.
                                mix.ColorDescription = "Custom Mix";
                                mix.CombinedDescription = "Custom Mix";
                                mix.HeaderInformation = "Custom Mix";
                                mix.IsPrimerClear = false;
                                mix.Layer = "1";
                                mix.MixDate = DateTime.Now;
                                mix.MixedBy = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke().UserName;
                                mix.RevisionDate = DateTime.Now;
                                mix.UnitOfMeasure = "Liter";
                                mix.AssignedTo = ApplicationIntegration.UserInformation.Requests.GetUserInformation.Invoke().UserName;

                                job.Mixs.Add(mix);

                                // Process the Ingredients.

                                using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
                                {
                                    string line = null;
                                    int seqId = 0;
                                    // seqId numbers accepted ingredients from 0 in file order.
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        string[] toner = line.Split('\t');

                                        // Only two-field lines, product number then grams, are
                                        // used; the three-field lines written before mixing are
                                        // skipped, so a toner becomes an ingredient only if the
                                        // mixing step rewrote its line in two-field form.
                                        if (toner.Length == 2)
                                        {
                                            string productNumber = toner[0];
                                            string productDescription = toner[1];

                                            decimal grams = 0.0M;
                                            using (new Internationalization.SoftwareCulture())
                                            {
                                                // Grams are parsed under the same SoftwareCulture
                                                // scope used when the file was written.
                                                grams = Utility.ParseDecimalGlobally(productDescription);
                                            }

                                            // Zero or negative amounts add no ingredient, and
                                            // seqId only advances for accepted lines.
                                            if (grams > 0.0M)
                                            {
                                                UserData.Manager.MixIngredient mixIngredient =
                                                    CrossOver.Data.CreateMixIngredient(productNumber, productNumber, seqId++, grams,
                                                                                        MixLogic.RegionalSettings.PriceRegion,
                                                                                        MixLogic.RegionalSettings.OnlyWaterExempt,
                                                                                        false);

                                                // Target, actual and reference grams all take the
                                                // amount read from the file.
                                                mixIngredient.TargetGrams = grams;
                                                mixIngredient.ActualGrams = grams;

                                                mixIngredient.ReferenceGramWeight = grams;
                                                mixIngredient.MixingStatus = UserData.Manager.MixIngredient.eMixStatus.InProcess;
                                                mix.MixIngredients.Add(mixIngredient);
                                            }
                                        }
                                    }
                                }

                                // Total volume in liters over all ingredients with a positive
                                // density.
                                decimal total = 0.0M;

                                // Need to do this math.
                                foreach (UserData.Manager.MixIngredient ingredient in mix.MixIngredients)
                                {
                                    if (ingredient.Ingredient.Density > 0)
                                    {
                                        // Liters = grams / (density × 1000); for example 600 g at
                                        // density 1.2 gives 600 / 1200 = 0.5.
                                        decimal Liters = ingredient.ActualGrams / (ingredient.Ingredient.Density * 1000.0M);
                                        // Inventory is adjusted per ingredient; ingredients with
                                        // zero or negative density change neither inventory nor
                                        // the total.
                                        CrossOver.Data.UpdateInventory(ingredient.Product.ProductNumber, Liters);
                                        total += Liters;
                                    }
                                }

                                // The same total fills both MixAmount and LiterAmount, matching
                                // the Liter unit set above.
                                mix.MixAmount = total;
                                mix.LiterAmount = total;

                                // Compute total.
                                job.UpdatePriceCost();

                                // Status is replaced again, now by EditCustomColor, which receives
                                // the built mix; only Continue commits anything, otherwise job and
                                // mix are left uncommitted.
                                Status = new CustomColor.Controllers.EditCustomColor().Run(WorkFlow.MixNewCustomColor, mix);

                                if (Status.WorkFlowStatus == ControllerStatus.eStatus.Continue)
                                {
                                    UserData.Manager.CustomColor customColor = Status.Result as UserData.Manager.CustomColor;

                                    // The color description from EditCustomColor replaces all
                                    // three "Custom Mix" texts, and its layer replaces "1".
                                    mix.ColorDescription = customColor.ColorDescription;
                                    mix.CombinedDescription = customColor.ColorDescription;
                                    mix.HeaderInformation = customColor.ColorDescription;
                                    mix.Layer = customColor.Layer;

                                    // The job cost is set before the job is committed, the repair
                                    // order number is then incremented from the committed job's
                                    // number, and the mix is committed last.
                                    Job.Data.EditJob.SetJobCost(job);

                                    job.Commit();
                                    CrossOver.Data.IncrementRepairOrderNumber(job.RepairOrderNumber);

                                    mix.Commit();
                                }
                            }

                            // Clean up our file.
                            System.IO.File.Delete(fileName);
                        }
                    }
                    // When the scale step returned Continue, the local work file has been deleted
                    // whether or not the mix was saved; Select then reaches the status check,
                    // which throws if ProcessStandardStatus rejects the final Status.
                    break;

                // Any other action id returns here, skipping the status check.
                default:
                    return;
            }

            // Good Practice.
            if (!ProcessStandardStatus())
                throw new Exception(string.Format("Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
        }

        /// <summary>
        /// Escapes a value that Run wraps in double quotes: each quote becomes backslash-quote,
        /// backslashes just before a quote are doubled, and trailing backslashes are doubled so the
        /// closing quote is not escaped. Example: a"b becomes a\"b, and C:\dir\ becomes C:\dir\\.
        /// </summary>
        static string EscapeArgument(string value)
        {
            // Null and empty values return unchanged, so string.Format puts an empty string
            // between the quotes.
            if (string.IsNullOrEmpty(value))
                return value;

            string escaped = System.Text.RegularExpressions.Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            return System.Text.RegularExpressions.Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        }

        /// <summary>
        /// All hand-off files live in RemoteScaleMixing under the client documents folder, used
        /// only when that folder is set.
        /// </summary>
        static string RemoteScaleFolder
        {
            get
            {
                return (string.Format(@"{0}\RemoteScaleMixing", ProgramEnvironment.ClientMyDocumentsFolder));
            }
        }

        static string StatusFileName
        {
            get
            {
                return (string.Format(@"{0}\Status.txt", RemoteScaleFolder));
            }
        }

        static string ArgsFile
        {
            get
            {
                return string.Format(@"{0}\Args.txt", RemoteScaleFolder);
            }
        }

        static string MixStatusFile
        {
            get
            {
                return string.Format(@"{0}\MixStatus.txt", RemoteScaleFolder);
            }
        }

        static string MixingReturnCodeFile
        {
            get
            {
                return string.Format(@"{0}\ReturnCode.txt", RemoteScaleFolder);
            }
        }

        /// <summary>
        /// Set by View_OnSelectionChanged and read by the Select action for the toner list and the
        /// saved mix's paint system; null until a row is selected.
        /// </summary>
        Models.SelectPaintSystem SelectedPaintSystem = null;
    }
}

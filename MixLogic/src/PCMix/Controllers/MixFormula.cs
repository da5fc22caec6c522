/*
 * Runs one weighing session on a scale for a mix and writes the weighed amounts back into it. Run
 * writes each ingredient as a tab-separated row to a temporary file. It then either starts
 * ScaleMixing.exe locally and waits for it, or, when a client documents folder is set, passes the
 * file to another side through files in a shared folder and checks for a return code. On exit code
 * 0 it reads four-field rows back from the same file, updates matching ingredients and inventory,
 * stamps the mix and stores the resulting manual mix in Status; any other code cancels. The path
 * properties at the end name the files of that exchange.
 */
using ApplicationIntegration.UserInformation;
using ConfigurationSettings;
using Equin.ApplicationFramework;
using Internationalization;
using MVC;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Translation;

namespace MixLogic.PCMix.Controllers
{
    /// <summary>
    /// Controller for the weighing step: its Status ends as ActionComplete with the new manual mix
    /// as Result, or as Cancelled.
    /// </summary>
    class MixFormula : Controller
    {
        public WorkFlow WorkFlow { get; set; }

        /// <summary>
        /// Blocks until weighing ends. Every entry in mix.MixIngredients must have Product and
        /// Ingredient set, because both writing and reading back use them.
        /// </summary>
        public ControllerStatus Run(
            WorkFlow WorkFlow,
            UserData.Manager.Scale scale,
            UserData.Manager.Mix mix)
        {
            this.WorkFlow = WorkFlow;
            // The folder is created on demand, so a first run on a new machine still finds
            // somewhere to write.
            DirectoryInfo ScaleMixingFolder = new DirectoryInfo(FilesAndFolders.ScaleMixingFolder);
            if (!ScaleMixingFolder.Exists)
            {
                ScaleMixingFolder.Create();
            }
            // The file name is a GUID with its hyphens removed, 32 hex characters with no
            // extension, so separate runs never share a file.
            string TemporaryFile = string.Format(@"{0}\{1}", ScaleMixingFolder.FullName, Guid.NewGuid().ToString().Replace("-", ""));

            using (new SoftwareCulture())
            {
                using (StreamWriter Writer = new StreamWriter(TemporaryFile, false))
                {
                    // One row per ingredient, twelve tab-separated columns: number, description,
                    // both joined, target, actual, lower limit, upper limit, reference weight,
                    // density, status, sprayable flag and price per gram.
                    foreach (UserData.Manager.MixIngredient MixIngredient in mix.MixIngredients)
                    {
                        List<string> Row = new List<string>();
                        Row.Add(MixIngredient.Product.ProductNumber);
                        Row.Add(MixIngredient.Product.ProductDescription);
                        // Trim drops the joining space when the number or the description is
                        // empty.
                        Row.Add(string.Format("{0} {1}", MixIngredient.Product.ProductNumber, MixIngredient.Product.ProductDescription).Trim());
                        Row.Add(MixIngredient.TargetGrams.ToString("N1"));
                        Row.Add(MixIngredient.ActualGrams.ToString("N1"));
                        // The limits are plus or minus 2% of target, to one decimal: a target of
                        // 250 gives 245.0 and 255.0.
                        Row.Add((MixIngredient.TargetGrams * 0.98M).ToString("N1"));
                        Row.Add((MixIngredient.TargetGrams * 1.02M).ToString("N1"));
                        Row.Add(MixIngredient.ReferenceGramWeight.ToString());
                        Row.Add(MixIngredient.Ingredient.Density.ToString());
                        Row.Add(MixIngredient.MixStatus);
                        Row.Add(MixIngredient.IsSprayableComponent.ToString());
                        Row.Add(MixIngredient.PricePerGram.ToString());

                        Writer.WriteLine(string.Join("\t", Row.ToArray()));
                    }
                }
            }

            // -1 is the result of every failure path; only 0 counts as success below.
            int ExitCode = -1;
            // Nine quoted arguments; the seventh is the path of the data file the scale program
            // reads and rewrites.
            string argList = string.Format(
                "\"{0}\" \"{1}\" \"{2}\" \"{3}\" \"{4}\" \"{5}\" \"{6}\" \"{7}\" \"{8}\"",
                scale.InterfaceClass,
                scale.Model,
                scale.Communications,
                scale.Params,
                scale.MaximumGramWeight.ToString(),
                Translator.CurrentLanguage,
                TemporaryFile,
                ConfigurationSettings.Configuration.BrandConfiguration,
                ConfigurationSettings.Configuration.SubBrandConfiguration
                );

            // With a client documents folder set, the exchange goes through files in
            // RemoteScaleFolder and no local process is started.
            if (!string.IsNullOrEmpty(ProgramEnvironment.ClientMyDocumentsFolder))
            {
                FileInfo info = new FileInfo(TemporaryFile);
                // The copy keeps the GUID name; File.Copy without overwrite throws if a file of
                // that name is already there.
                string RemoteFile = string.Format(@"{0}\{1}", RemoteScaleFolder, info.Name);
                File.Copy(TemporaryFile, RemoteFile);

                // Same arguments as above, except that the file path points at the remote copy
                // with M: replaced by C:.
                argList = string.Format(
                  "\"{0}\" \"{1}\" \"{2}\" \"{3}\" \"{4}\" \"{5}\" \"{6}\" \"{7}\" \"{8}\"",
                  scale.InterfaceClass,
                  scale.Model,
                  scale.Communications,
                  scale.Params,
                  scale.MaximumGramWeight.ToString(),
                  Translator.CurrentLanguage,
                  RemoteFile.Replace("M:", "C:"),
                  ConfigurationSettings.Configuration.BrandConfiguration,
                  ConfigurationSettings.Configuration.SubBrandConfiguration
                  );

                // Writing Args.txt hands the request over; the loop below waits for the reply.
                using (StreamWriter Writer = new StreamWriter(ArgsFile))
                {
                    Writer.WriteLine(argList);
                }

                // The first check comes after 10 seconds. MixStatus.txt must exist by then and
                // stay until ReturnCode.txt appears, or the run ends with -1.
                Thread.Sleep(10000);
                // Checks repeatedly until MixStatus.txt disappears or ReturnCode.txt appears;
                // nothing else ends the loop.
                while (true)
                {
                    if (!File.Exists(MixStatusFile))
                    {
                        ExitCode = -1;
                        break;
                    }
                    if (File.Exists(MixingReturnCodeFile))
                    {
                        // A 2-second pause comes before the return code is read. An empty or
                        // non-numeric first line gives -1.
                        System.Threading.Thread.Sleep(2000);
                        using (StreamReader Reader = new StreamReader(MixingReturnCodeFile))
                        {
                            string Line = Reader.ReadLine();
                            if (!int.TryParse(Line, out ExitCode))
                            {
                                ExitCode = -1;
                            }
                        }

                        //Clean up.
                        File.Delete(MixingReturnCodeFile);
                        if (File.Exists(ArgsFile))
                        {
                            File.Delete(ArgsFile);
                        }
                        if (File.Exists(MixStatusFile))
                        {
                            File.Delete(MixStatusFile);
                        }

                        //Copy mix file back
                        File.Copy(RemoteFile, TemporaryFile, true);
                        if (File.Exists(RemoteFile))
                        {
                            File.Delete(RemoteFile);
                        }

                        break;
                    }
                }
            }
            else
            {
                // Waits for ScaleMixing.exe to exit and uses its exit code as the result.
                Process Proc = new Process();
                Proc.StartInfo = new ProcessStartInfo("ScaleMixing.exe", argList);
                Proc.EnableRaisingEvents = true;
                Proc.Start();
                Proc.WaitForExit();

                ExitCode = Proc.ExitCode;
            }

            // Only exit code 0 applies results; any other code, including -1, cancels and leaves
            // the mix unchanged.
            if (ExitCode == 0)
            {
                using (new SoftwareCulture())
                {
                    using (StreamReader Reader = new StreamReader(TemporaryFile))
                    {
                        string Line = null;
                        while ((Line = Reader.ReadLine()) != null)
                        {
                            string[] Fields = Line.Split('\t');
                            // Result rows must have exactly four fields: product number, two gram
                            // values and status. Rows of any other length are skipped, including
                            // any original twelve-column rows left in the file.
                            if (Fields.Length == 4)
                            {
                                string ProductNumber = Fields[0];
                                string ActualGramsString = Fields[1];
                                string TargetGramsString = Fields[2];
                                string MixStatus = Fields[3];

                                decimal ActualGrams = 0;
                                decimal TargetGrams = 0;

                                // A row is applied only if both gram values parse; otherwise it is
                                // ignored without error.
                                if (decimal.TryParse(ActualGramsString, out ActualGrams))
                                {
                                    if (decimal.TryParse(TargetGramsString, out TargetGrams))
                                    {
                                        foreach (UserData.Manager.MixIngredient MixIngredient in mix.MixIngredients)
                                        {
                                            // Product numbers are matched case-insensitively, and
                                            // every matching ingredient is updated, not just the
                                            // first.
                                            if (string.Compare(MixIngredient.Product.ProductNumber, ProductNumber, true) == 0)
                                            {
                                                // The difference is taken before ActualGrams is
                                                // overwritten: the value from the third field minus
                                                // the previous ActualGrams. The third field then
                                                // becomes ActualGrams and the second becomes
                                                // TargetGrams.
                                                decimal DifferenceInActual = TargetGrams - MixIngredient.ActualGrams;
                                                MixIngredient.ActualGrams = TargetGrams;
                                                MixIngredient.TargetGrams = ActualGrams;
                                                MixIngredient.MixStatus = MixStatus;

                                                // Converts the gram change into an inventory amount
                                                // by dividing by density times 1000: 50 g more at
                                                // density 1.25 gives 50 / 1250 = 0.04. A density of
                                                // zero throws DivideByZeroException.
                                                decimal ItemAmount = DifferenceInActual / (MixIngredient.Ingredient.Density * 1000);
                                                CrossOver.Data.UpdateInventory(MixIngredient.Product.ProductNumber, ItemAmount);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // MixedBy is set only when the delegate is assigned and returns a user; otherwise
                // it keeps its earlier value.
                if (ApplicationIntegration.UserInformation.Requests.GetUserInformation != null)
                {
                    ApplicationIntegration.UserInformation.UserInformation UserInfo = ApplicationIntegration.UserInformation.Requests.GetUserInformation();
                    if (UserInfo != null)
                    {
                        mix.MixedBy = UserInfo.UserName;

                    }
                }
                // Status and cost are recalculated only after every ingredient has been updated,
                // so both reflect the weighed amounts.
                mix.MixDate = DateTime.Now;
                mix.CalculateMixStatus();
                mix.ReCalculateCostAndPrice(true);

                // Result holds the manual mix built from the updated mix; the caller casts it to
                // ManualMix.Models.Mix.
                Status.Result = CrossOver.Data.CreateManualMix_Mix(mix);
                Status.WorkFlowStatus = ControllerStatus.eStatus.ActionComplete;
            }
            else
            {
                Status.WorkFlowStatus = ControllerStatus.eStatus.Cancelled;
            }

            // The temporary file is removed after both success and cancel.
            File.Delete(TemporaryFile);

            return Status;
        }

        /// <summary>
        /// Paths for the remote exchange, all under RemoteScaleFolder in the client documents
        /// folder: Args.txt carries the request, MixStatus.txt must stay present while mixing, and
        /// ReturnCode.txt carries the exit code.
        /// </summary>
        private static string RemoteScaleFolder
        {
            get => string.Format(@"{0}\RemoteScaleMixing", ProgramEnvironment.ClientMyDocumentsFolder);
        }
        private static string StatusFileName
        {
            get => string.Format(@"{0}\Status.txt", RemoteScaleFolder);
        }
        private static string ArgsFile
        {
            get => string.Format(@"{0}\Args.txt", RemoteScaleFolder);
        }
        private static string MixStatusFile
        {
            get => string.Format(@"{0}\MixStatus.txt", RemoteScaleFolder);
        }
        private static string MixingReturnCodeFile
        {
            get => string.Format(@"{0}\ReturnCode.txt", RemoteScaleFolder);
        }
    }
}

/*
 * Launches a scale-mixing form from command-line arguments, then writes the mix results back to a
 * tab-separated status file. Main loads the title and description resources, reads scale model,
 * mode, port, maximum grams, language and the status file path from the arguments, and loads each
 * valid ingredient row from that file. It sets the static configuration on ScaleMix before running
 * the form modally. After the form closes it grades every ingredient still "In Process" against
 * its tolerances and rewrites the same file. The process exit code is 0 on success and -1 on
 * errors or an unsupported scale.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DRANEBEX;
using Translation;

namespace ScaleMixing
{
    static class Program
    {
        /// <summary>
        /// Written as the first line of the output file after the form closes; it stays empty
        /// unless something sets it during the run.
        /// </summary>
        public static string MixStatus = string.Empty;

        [STAThread]
        static void Main()
        {
            // Any exception from here to the end is reported in a message box, and the exit code
            // is set to -1.
            try
            {
                // Lets get our titles and descriptions resource files
                var con = new System.Resources.ResourceManager("ScaleMixing.FormTitles", typeof(Program).Assembly);
                FormTitlesDescriptions.TitlesRM = con;

                con = new System.Resources.ResourceManager("ScaleMixing.FormDescriptions", typeof(Program).Assembly);
                FormTitlesDescriptions.DescriptionRM = con;

                // GetCommandLineArgs puts the executable path at index 0, so the values start at
                // index 2 and index 1 is not read; fewer than 8 entries ends the program silently.
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length < 8)
                    return;

                var ieComponents = new Ingredient();
                string scaleModel = args[2];
                string port = args[4];
                string scaleMode = args[3];

                string maxGrams = args[5];

                var language = args[6];
                Translator.CurrentLanguage = language;

                var inprocessFile = args[7];


                // Brand settings are read only when there are exactly 10 entries; with 9, the
                // extra argument is ignored.
                if (args.Length == 10)
                {
                    Enum.TryParse<ConfigurationSettings.Configuration.eBrandConfiguration>(args[8], out ConfigurationSettings.Configuration.BrandConfiguration);
                    Enum.TryParse<ConfigurationSettings.Configuration.eSubBrandConfiguration>(args[9], out ConfigurationSettings.Configuration.SubBrandConfiguration);
                }

                Decimal mg;
                // A non-numeric maximum leaves ScaleMix.MaximumGramWeight at its existing value.
                if (Decimal.TryParse(maxGrams, out mg))
                    ScaleMix.MaximumGramWeight = mg;

                BrandInformation.SetBrandedAppTitle();
                BrandInformation.SetBrandedAppIcon();

                var mixStatusFile = new FileInfo(inprocessFile);

                // Reading and writing the status file both happen inside a SoftwareCulture scope,
                // so numbers are parsed and written under the same scope.
                using (var sc = new Internationalization.SoftwareCulture())
                {
                    using (var sr = new StreamReader(mixStatusFile.FullName))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            string[] tokens = line.Split('\t');
                            // Only lines with exactly 12 tab-separated fields become ingredients;
                            // any other line is skipped without an error.
                            if (tokens.Length == 12)
                            {
                                string num = tokens[0];
                                string prodDesc = tokens[1];
                                string fullDesc = tokens[2];
                                string tgt = tokens[3];
                                string act = tokens[4];
                                string low = tokens[5];
                                string high = tokens[6];
                                string refGram = tokens[7];
                                string dens = tokens[8];
                                string stat = tokens[9];
                                string RTSString = tokens[10];

                                Decimal tgt1, low1, high1, refGram1, dens1, act1;
                                tgt1 = low1 = high1 = refGram1 = dens1 = act1 = 0.0m;

                                bool bIsRTSComponent = false;

                                // A value that fails to parse becomes 0, because TryParse sets its
                                // output to zero on failure.
                                Decimal.TryParse(tgt, out tgt1);
                                Decimal.TryParse(low, out low1);
                                Decimal.TryParse(high, out high1);
                                Decimal.TryParse(refGram, out refGram1);
                                Decimal.TryParse(dens, out dens1);
                                Decimal.TryParse(act, out act1);

                                // Case-insensitive, so "TRUE" or "True" also mark the ingredient
                                // as an RTS component.
                                if (String.Compare(RTSString, "true", true) == 0)
                                {
                                    bIsRTSComponent = true;
                                }

                                ieComponents.Items.Add(new Ingredient()
                                {
                                    ProductNumber = num,
                                    ProductDescription = prodDesc,
                                    FullDescription = fullDesc,
                                    Target = tgt1,
                                    Actual = act1,
                                    LowTolerance = low1,
                                    HighTolerance = high1,
                                    ReferenceGrams = refGram1,
                                    Density = dens1,
                                    Status = stat,
                                    IsRTSComponent = bIsRTSComponent
                                });
                            }
                        }
                    }
                }

                // The ScaleMix properties must be set before Application.Run, because Run shows
                // the form and blocks until it closes.
                var smix = new ScaleMix();
                smix.Ingredients = ieComponents;
                ScaleMix.ScaleCommunications = scaleMode;

                // The model name is tested with case-insensitive substring checks in this order,
                // so a name that contains more than one of these tokens goes to the first branch
                // that matches.
                if (!(scaleModel.IndexOf("PMA", StringComparison.CurrentCultureIgnoreCase) < 0))
                {
                    ScaleMix.ScaleModel = "PMA";

                    // Only this branch accepts a network mode and uses the port as given; in
                    // serial mode the number is prefixed, so "3" becomes "COM3".
                    if (scaleMode.Equals("Network", StringComparison.CurrentCultureIgnoreCase))
                        ScaleMix.COMPort = port;
                    else
                        ScaleMix.COMPort = string.Format("COM{0}", port);

                    Application.Run(smix);
                }
                else if (!(scaleModel.IndexOf("Panda", StringComparison.CurrentCultureIgnoreCase) < 0))
                {
                    ScaleMix.ScaleModel = "Panda";
                    ScaleMix.COMPort = string.Format("COM{0}", port);
                    Application.Run(smix);
                }
                else if (!(scaleModel.IndexOf("EU-c", StringComparison.CurrentCultureIgnoreCase) < 0))
                {
                    ScaleMix.ScaleModel = "Gibertini";
                    ScaleMix.COMPort = string.Format("COM{0}", port);
                    Application.Run(smix);
                }
                else if (!(scaleModel.IndexOf("BBA", StringComparison.CurrentCultureIgnoreCase) < 0))
                {
                    ScaleMix.ScaleModel = "Panda";
                    ScaleMix.COMPort = string.Format("COM{0}", port);
                    Application.Run(smix);
                }
                else
                {
                    // An unsupported model never opens the form and leaves the status file
                    // unchanged.
                    MessageBox.Show("Scale not supported");
                    Environment.ExitCode = -1;
                    return;
                }

                // If the form reports a scale error, the message is shown and the status file is
                // not rewritten.
                if ((smix != null) && !string.IsNullOrEmpty(smix.ScaleExceptionMsg))
                {
                    MessageBox.Show(smix.ScaleExceptionMsg);
                    return;
                }

                using (var sc = new Internationalization.SoftwareCulture())
                {
                    // Passing false overwrites the input file, so the grading rows below replace
                    // the original 12-field rows.
                    using (var sw = new StreamWriter(mixStatusFile.FullName, false))
                    {
                        sw.WriteLine(MixStatus);

                        foreach (Ingredient ing in ieComponents.Items)
                        {
                            // Only ingredients still "In Process" are graded; every other status
                            // is written back unchanged.
                            if (ing.Status == "In Process")
                            {
                                // Bounds are inclusive: with low 9.5 and high 10.5, an actual of
                                // 10.5 is "Mixed", 9.4 is "Underpour", and 10.6 is "Overpour".
                                if (ing.Actual >= ing.LowTolerance && ing.Actual <= ing.HighTolerance)
                                    ing.Status = "Mixed";
                                else if (ing.Actual < ing.LowTolerance)
                                    ing.Status = "Underpour";
                                else if (ing.Actual > ing.HighTolerance)
                                    ing.Status = "Overpour";
                            }

                            // Each output row has four fields (number, target, actual, status),
                            // not the twelve that were read.
                            sw.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}",
                                ing.ProductNumber, ing.Target, ing.Actual, ing.Status));
                        }
                    }
                }

                Environment.ExitCode = 0;
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and the exit code is set to -1.
                MessageBox.Show(ex.Message);
                Environment.ExitCode = -1;
            }
        }
    }
}

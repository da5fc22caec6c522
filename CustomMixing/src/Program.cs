using System;
using System.IO;
using System.Windows.Forms;
using DRANEBEX;
using Translation;

namespace CustomMixing
{
    /// <summary>
    /// Entry point for a custom mix by weight. MixLogic passes the scale and a file of the paint
    /// system's toners (number, description, both combined); the poured toners are added to that
    /// file as "number TAB grams" lines, which MixLogic reads back when the exit code is 0.
    /// </summary>
    static class Program
    {
        /// <summary>The toners that Add Toner offers.</summary>
        public static Toner Toners = new Toner();

        /// <summary>The toners of this mix and the grams poured of each.</summary>
        public static Toner MixToners = new Toner();

        [STAThread]
        static void Main()
        {
            try
            {
                FormTitlesDescriptions.TitlesRM = new System.Resources.ResourceManager("CustomMixing.FormTitles", typeof(Program).Assembly);
                FormTitlesDescriptions.DescriptionRM = new System.Resources.ResourceManager("CustomMixing.FormDescriptions", typeof(Program).Assembly);

                // Index 0 is the program itself: interface class, model, communications, port,
                // maximum grams, language, file.
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length < 8)
                    return;

                string scaleModel = args[2];
                string scaleMode = args[3];
                string port = args[4];
                Translator.CurrentLanguage = args[6];
                var tonerFile = new FileInfo(args[7]);

                using (new Internationalization.SoftwareCulture())
                {
                    using (var sr = new StreamReader(tonerFile.FullName))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            string[] tokens = line.Split('\t');
                            if (tokens.Length == 3)
                            {
                                Toners.Items.Add(new Toner
                                {
                                    ProductNumber = tokens[0],
                                    ProductDescription = tokens[1],
                                    CombinedDescription = tokens[2]
                                });
                            }
                        }
                    }
                }

                CustomMix.ScaleCommunications = scaleMode;

                // The same model names as ScaleMixing; only a network PMA keeps the port as given.
                if (scaleModel.IndexOf("PMA", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    CustomMix.ScaleModel = "PMA";
                    CustomMix.COMPort = scaleMode.Equals("Network", StringComparison.CurrentCultureIgnoreCase) ? port : string.Format("COM{0}", port);
                }
                else if (scaleModel.IndexOf("Panda", StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                         scaleModel.IndexOf("BBA", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    CustomMix.ScaleModel = "Panda";
                    CustomMix.COMPort = string.Format("COM{0}", port);
                }
                else if (scaleModel.IndexOf("EU-c", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    CustomMix.ScaleModel = "Gibertini";
                    CustomMix.COMPort = string.Format("COM{0}", port);
                }
                else
                {
                    MessageBox.Show("Scale not supported");
                    Environment.ExitCode = -1;
                    return;
                }

                // The screen sets -1 or -2 itself when the scale can't be used. Shown as a dialog, since
                // it may close inside one of its waits (Save pressed while End Tint waits on the scale),
                // and under Mono Application.Run then never returns.
                new CustomMix().ShowDialog();

                using (new Internationalization.SoftwareCulture())
                {
                    using (var sw = new StreamWriter(tonerFile.FullName, true))
                    {
                        foreach (Toner toner in MixToners.Items)
                            sw.WriteLine(string.Format("{0}\t{1}", toner.ProductNumber, toner.Grams));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Environment.ExitCode = -1;
            }
        }
    }
}

// Stands in for the spectro converter TALVITOR.IxvaDor runs as
// ImportSpectro.exe "<reading file>" "<output xml>": each reading line (number, color name, time;
// tab-separated, as the Spectro stand-in writes) becomes one formula of the import file that
// MixLogic's ImportedFormulas reads through FormulaImport.XMLProcessing.
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using FormulaImport;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2) return 1;
        FormulaFile file = new FormulaFile();
        foreach (string line in File.ReadAllLines(args[0]))
        {
            string[] f = line.Split('\t');
            if (f.Length < 3) continue;
            file.Formulas.Add(new ImportsFormula { Number = f[0], ColorName = f[1], DateCreated = DateTime.Parse(f[2], CultureInfo.InvariantCulture) });
        }
        using (StreamWriter writer = new StreamWriter(args[1]))
            new XmlSerializer(typeof(FormulaFile)).Serialize(writer, file);
        return 0;
    }
}

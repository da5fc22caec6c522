// Stands in for the spectrophotometer's software that TALVITOR.IxvaDor starts as
// Spectro.exe /export "<folder>" /dataupdate <date>: it writes Run.dat and one reading to
// SpectroInput.txt (number, color name, time; tab-separated) in the export folder, then exits.
using System;
using System.IO;

static class Program
{
    static int Main(string[] args)
    {
        int i = Array.IndexOf(args, "/export");
        if (i < 0 || i + 1 >= args.Length) return 1;
        string folder = args[i + 1];
        DateTime now = DateTime.Now;
        File.WriteAllText(Path.Combine(folder, "Run.dat"), now.ToString("s"));
        File.WriteAllText(Path.Combine(folder, "SpectroInput.txt"),
            "SP" + now.ToString("yyyyMMddHHmmss") + "\tSpectro reading\t" + now.ToString("s") + Environment.NewLine);
        return 0;
    }
}

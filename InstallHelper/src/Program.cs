using System;
using System.IO;
using System.Reflection;
using ZipIt;

namespace Install_Helper
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Both start empty so the error report can print whatever was resolved before the
            // failure.
            var source_directory = string.Empty;
            var target_directory = string.Empty;

            try
            {
                // Any other arguments make the helper exit without doing anything.
                if (args.Length == 2 && args[0].ToLower() == "unzip")
                {
                    source_directory = args[1];

                    // CodeBase is a URI; the path is unescaped so spaces and similar characters
                    // come back as plain text.
                    string codeBase = Assembly.GetExecutingAssembly().CodeBase;

                    UriBuilder uri = new UriBuilder(codeBase);
                    string fullPath_Raw = Uri.UnescapeDataString(uri.Path);
                    target_directory = Path.GetDirectoryName(fullPath_Raw);
                    
                    var directory = new DirectoryInfo(source_directory);

                    foreach (var file in directory.GetFiles("*.zip"))
                    {
                        //check if zip name is download.zip, we don't need to unzip it
                        if (string.Compare(file.Name, "Download.zip", true) != 0)
                        {
                            // The old unpacked folder is named after the archive without its
                            // extension and sits in the target folder.
                            var unpacked_directory = Path.Combine(target_directory, Path.GetFileNameWithoutExtension(file.Name));
                            if (Directory.Exists(unpacked_directory))
                            {
                                Directory.Delete(unpacked_directory, true);
                            }

                            // Extracts into the helper's own folder, not the source folder. The
                            // folder deleted above sits in that same target folder.
                            new EasyUnzipFile(file.FullName, target_directory, null, null);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string errorFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal)  + "\\EvveVikInstallError.txt";
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(errorFile))
                {
                    sw.WriteLine("Source directory: " + source_directory);
                    sw.WriteLine("Target directory: " + target_directory);
                    sw.WriteLine(e.Message);
                    sw.WriteLine(e.StackTrace);
                }

                // Opening a .txt through the shell throws under Mono: the report file stays written.
                try { System.Diagnostics.Process.Start(errorFile); } catch (System.ComponentModel.Win32Exception) { }
        }
        }
    }
}

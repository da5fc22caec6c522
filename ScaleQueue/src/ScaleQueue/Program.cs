/*
 * Copies six or more command-line arguments into the shared static settings and the brand
 * configuration. It then runs the scale window only if no other process holds the named mutex for
 * the same COM port, and with fewer than six arguments it only shows a usage message.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Reflection;

namespace ScaleQueue
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Indexes 0 to 5 are read below, so six arguments is the minimum that gets past this
            // check.
            if (args.Length >= 6)
            {
                ScaleQueueControllerInfo.ApplicationIntegrationEXE = args[0];
                ScaleQueueControllerInfo.WorkDirectory = args[1];

                ScaleQueueControllerInfo.TitleText = args[2];

                ScaleQueueControllerInfo.comPort = args[3];

                ScaleQueueControllerInfo.ScaleModel = args[4];

                string brandType = args[5];

                ConfigurationSettings.Configuration.eBrandConfiguration eBrand;

                // If the brand text does not parse, TryParse leaves eBrand at the enum's default
                // value, and that value is stored.
                Enum.TryParse(brandType, out eBrand);

                ConfigurationSettings.Configuration.BrandConfiguration = eBrand;

                // Searches case-insensitively from index 4 onward for a textonly argument; the
                // first match sets TextOnly and ends the search.
                for (int i = 4; i < args.Length; i++)
                {
                    if (string.Compare(args[i], "textonly", true) == 0)
                    {
                        ScaleQueueControllerInfo.TextOnly = true;
                        break;
                    }
                }
                string csharpGuid = ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value.ToString();

                // Joins the assembly's Guid attribute with the COM port, so instances for
                // different ports can run side by side; the Global prefix makes the name visible
                // across sessions. For example, port COM4 gives a name ending in _COM4.
                string mutexId = "Global\\Scale{" + csharpGuid + "}_" + args[3];
                bool createdNew = false;

                // The mutex is requested as initially owned and held by the using block for the
                // whole window lifetime, so a second start for the same port finds createdNew
                // false and returns without a window.
                using (var mutex = new Mutex(true, mutexId, out createdNew))
                {
                    if (createdNew)
                    {
                        // Only the creating process grants full control to the world SID, so
                        // processes under other accounts can open the same mutex.
                        var allowEveryoneRule =
                               new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                                                   MutexRights.FullControl, AccessControlType.Allow);
                        var securitySettings = new MutexSecurity();
                        securitySettings.AddAccessRule(allowEveryoneRule);
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT) // no ACLs on Mono (PlatformNotSupportedException)
                            mutex.SetAccessControl(securitySettings);
                    }
                    else                    
                        return;                    

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new ScaleQueueWindow());
                }
            }
            else
            {
                MessageBox.Show("Usage: ScaleQueue.exe UserDatabasePathandName SupplyLogicDataPathandName TitleText COM# [ScaleType(Default is Graphic.  Option is TextOnly.)]");
            }
        }
    }
}

using System;
using System.Threading;

namespace InventoryManagement
{
    public partial class frmMain
    {
        /// <summary>
        /// Load handler of the update form: checks for a MixLogic database update on a worker
        /// thread, reporting to the form, and closes the form when the check ends.
        /// </summary>
        public static void Fcfu_Load(object sender, EventArgs e)
        {
            frmCheckForUpdate fcfu = (frmCheckForUpdate)sender;
            new Thread(() =>
            {
                MixLogic.Program.CheckForDatabaseUpdate(fcfu.AddMessage, fcfu.CompletedUpdateCheck);
                if (!fcfu.IsCompleted)
                    fcfu.BeginInvoke(new Action(fcfu.Close));
            }) { IsBackground = true }.Start();
        }
    }
}

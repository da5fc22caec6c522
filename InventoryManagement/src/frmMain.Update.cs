using System;
using System.Threading;

namespace InventoryManagement
{
    public partial class frmMain
    {
        /// <summary>
        /// Load handler of the update form: once the form is shown, checks for a MixLogic database
        /// update on a worker thread, reporting to the form, and closes the form when the check ends.
        /// Under Mono the form's thread is not yet recorded during Load, so a worker started there
        /// finds InvokeRequired false and writes to the form from its own thread.
        /// </summary>
        public static void Fcfu_Load(object sender, EventArgs e)
        {
            frmCheckForUpdate fcfu = (frmCheckForUpdate)sender;
            fcfu.Shown += (s, a) => new Thread(() =>
            {
                MixLogic.Program.CheckForDatabaseUpdate(fcfu.AddMessage, fcfu.CompletedUpdateCheck);
                if (!fcfu.IsCompleted)
                    fcfu.BeginInvoke(new Action(fcfu.Close));
            }) { IsBackground = true }.Start();
        }
    }
}

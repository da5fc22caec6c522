/*
 * Shows progress text from an update check and closes when told the check is done. AddMessage and
 * CompletedUpdateCheck may be called from a worker thread, and each re-invokes itself on the UI
 * thread before touching controls. IsCompleted is set only after the completion message and just
 * before the form closes.
 */
using System;
using System.Windows.Forms;

namespace InventoryManagement
{
    public partial class frmCheckForUpdate : frmBase
    {
        delegate void delAddMessage(string message);
        delegate void delUpdateComplete();

        public frmCheckForUpdate()
        {
            InitializeComponent();
        }
        public bool IsCompleted { get; set; }
        public void AddMessage(string Message)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Invoke blocks the caller until the UI thread has appended the line, so
                    // messages keep their order.
                    this.Invoke(new delAddMessage(AddMessage), new object[] { Message });
                    return;
                }
                txtMessage.Text += Message + Environment.NewLine;
            }
            catch { }
        }
        public void CompletedUpdateCheck()
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new delUpdateComplete(CompletedUpdateCheck));
                    return;
                }
                this.ShowMessageBox((string)(trx)"Check for Update", (string)(trx)"Check for Update", (string)(trx)"The check for updates is complete.", DialogResult.OK, DialogResult.None, DialogResult.None);
                IsCompleted = true;
                this.Close();
            }
            catch { }
        }
    }
}

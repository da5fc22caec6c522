using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace InventoryManagement
{
    /// <summary>
    /// Runs a piece of work on a worker thread while showing its progress. The work ends the
    /// dialog with Succeed (OK) or Cancel (Cancel); both may be called from the worker thread.
    /// </summary>
    public class frmProgress : Form
    {
        public delegate void JustDoIt();

        private readonly JustDoIt work;
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee };

        public frmProgress(JustDoIt work)
        {
            this.work = work;
            Text = FormTitlesDescriptions.GetTitle("frmProgress");
            ClientSize = new Size(360, 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(8);
            Controls.Add(progressBar);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            new Thread(() => work()) { IsBackground = true }.Start();
        }

        public void SetProgress(int percent)
        {
            BeginInvoke(new Action(() => { progressBar.Style = ProgressBarStyle.Continuous; progressBar.Value = Math.Max(0, Math.Min(100, percent)); }));
        }

        public void Succeed() { End(DialogResult.OK); }

        public void Cancel() { End(DialogResult.Cancel); }

        private void End(DialogResult result)
        {
            BeginInvoke(new Action(() => { DialogResult = result; Close(); }));
        }
    }
}

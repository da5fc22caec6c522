/*
 * Runs a tray window that stays minimized and hidden, starts a background scale controller thread,
 * and shows error text from it. On load it registers itself as the status handler, then starts the
 * scale thread from a helper thread. StartScale picks one of three controller Start methods from
 * ScaleQueueControllerInfo settings. The menu items and form closing run their stop or restart
 * work on new threads. That stop work sets the shared CloseScale flag, joins the scale thread and
 * clears the flag. The controller reports back through ScaleError and ScaleClosedByUser, which
 * marshal onto the UI thread with Invoke.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using ScaleQueue;

namespace ScaleQueue
{
    /// <summary>
    /// Tray form that starts minimized and is shown only to display errors. The scale thread calls
    /// its status methods.
    /// </summary>
    public class ScaleQueueWindow : Form, IScaleStatusHandler
    {
        /// <summary>
        /// A parameterless delegate lets both Close and ShowMessage be passed to Invoke.
        /// </summary>
        private delegate void noparams(); //used for ShowMessage() method        

        /// <summary>
        /// ScaleError sets this on the scale thread and ShowMessage reads it on the UI thread.
        /// Invoke waits for ShowMessage to finish, so the same caller cannot replace the text
        /// before it is shown.
        /// </summary>
        private string Message = string.Empty;

        /// <summary>
        /// Holds the controller thread from the latest StartScale. StopScale and RestartScale act
        /// on whatever thread is stored here.
        /// </summary>
        private Thread thScale = null;

        public ScaleQueueWindow()
        {
            InitializeComponent();
        }

        #region Public Methods

        public void ScaleClosedByUser(string message)
        {
            // Marshals to the UI thread, because the caller is the scale thread.
            this.Invoke(new noparams(Close));
        }

        public void ScaleError(string message)
        {
            // Errors that arrive after the form is disposed are dropped.
            if (!this.IsDisposed)
            {
                Message = message;
                this.Invoke(new noparams(ShowMessage));
            }
        }

        #endregion Public Methods

        #region Private Methods
        private void ShowMessage()
        {
            txtMessage.Text = Message;
            // The form is designed to start Minimized, so the state must be set to Normal before
            // Show or the window stays collapsed.
            this.WindowState = FormWindowState.Normal;
            this.Show();

        }
        #endregion Private Methods

        #region Designer, Events, and Misc

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registered before the thread starts, so errors during start-up can reach the form.
            ScaleQueueControllerInfo.scaleStatusHandler = this;

            // StartScale runs on a helper thread so OnLoad returns without waiting for the
            // controller thread to be created.
            ThreadStart thStart = new ThreadStart(StartScale);
            Thread thStarter = new Thread(thStart);

            thStarter.Start();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // StopScale joins the scale thread, and that thread may Invoke onto the UI thread.
            // Running the stop on another thread keeps the UI thread free for those calls.
            ThreadStart thStart = new ThreadStart(StopScale);
            Thread thStop = new Thread(thStart);
            thStop.Start();
            base.OnClosing(e);
        }

        private void tsmiRestartScale_Click(object sender, EventArgs e)
        {
            // The restart runs off the UI thread because StopScale blocks in Join until the
            // controller loop ends.
            ThreadStart thStart = new ThreadStart(RestartScale);
            Thread thRestart = new Thread(thStart);
            thRestart.Start();
        }

        private void tsmiStopScale_Click(object sender, EventArgs e)
        {
            ThreadStart thStart = new ThreadStart(StopScale);
            Thread thStop = new Thread(thStart);
            thStop.Start();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            ThreadStart thStart = new ThreadStart(StopScale);
            Thread thStop = new Thread(thStart);
            thStop.Start();
            Close();
        }


        private void StartScale()
        {
            // TextOnly takes precedence. After that, a port starting with "COM" uses the serial
            // controller, and any other value uses the networked one.
            if (ScaleQueueControllerInfo.TextOnly)
            {
                ThreadStart thStart = new ThreadStart(TextScaleQueueController.Start);
                thScale = new Thread(thStart);
            }
            else if(ScaleQueueControllerInfo.comPort.StartsWith("COM"))
            {
                ThreadStart thStart = new ThreadStart(ScaleQueueController.Start);
                thScale = new Thread(thStart);
            }
            else
            {
                ThreadStart thStart = new ThreadStart(TALVITOR.ScaleQueue.NewScaleQueueController.Start);
                thScale = new Thread(thStart);
            }
            // The thread must be STA before Start.
            thScale.SetApartmentState(ApartmentState.STA);
            thScale.Start();
        }

        private void StopScale()
        {
            // If the controller has already returned, there is no loop left to signal, so the flag
            // is left unchanged.
            if (thScale.IsAlive)
            {
                // Join waits for the controller loop to see the flag. The flag is reset afterwards
                // so a later StartScale loop keeps running.
                ScaleQueueControllerInfo.CloseScale = true;
                thScale.Join();
                ScaleQueueControllerInfo.CloseScale = false;
                try
                {
                    thScale.Abort();
                }
                catch { }

            }
        }

        private void RestartScale()
        {
            // StopScale returns only after the old thread has ended and CloseScale is false again.
            // This ordering means the new controller loop does not start with a stale true flag
            // and exit at once.
            StopScale();
            StartScale();
        }



        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip cmsScale;
        private System.Windows.Forms.ToolStripMenuItem tsmiRestartScale;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.TextBox txtMessage;
        private ToolStripMenuItem tsmiStopScale;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleQueueWindow));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsScale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRestartScale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.tsmiStopScale = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "PMA.Net Scale Controller";
            this.notifyIcon1.BalloonTipTitle = "Paint Scale";
            this.notifyIcon1.ContextMenuStrip = this.cmsScale;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "PMA.Net Scale Controller";
            this.notifyIcon1.Visible = true;
            // 
            // cmsScale
            // 
            this.cmsScale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRestartScale,
            this.tsmiStopScale,
            this.tsmiExit});
            this.cmsScale.Name = "cmsScale";
            this.cmsScale.Size = new System.Drawing.Size(181, 92);
            this.cmsScale.Text = "PMA.Net Scale";
            // 
            // tsmiRestartScale
            // 
            this.tsmiRestartScale.Name = "tsmiRestartScale";
            this.tsmiRestartScale.Size = new System.Drawing.Size(180, 22);
            this.tsmiRestartScale.Text = "Restart Scale";
            this.tsmiRestartScale.Click += new System.EventHandler(this.tsmiRestartScale_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(180, 22);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMessage.Size = new System.Drawing.Size(416, 148);
            this.txtMessage.TabIndex = 2;
            // 
            // tsmiStopScale
            // 
            this.tsmiStopScale.Name = "tsmiStopScale";
            this.tsmiStopScale.Size = new System.Drawing.Size(180, 22);
            this.tsmiStopScale.Text = "Stop Scale";
            this.tsmiStopScale.Click += new System.EventHandler(this.tsmiStopScale_Click);
            // 
            // ScaleQueueWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 148);
            this.Controls.Add(this.txtMessage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScaleQueueWindow";
            this.ShowInTaskbar = false;
            this.Text = "SelreVex - Sartorius PMA.Net Scale Interface";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.cmsScale.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

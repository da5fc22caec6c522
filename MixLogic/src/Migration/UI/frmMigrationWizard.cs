/*
 * Runs a three-step data migration on a worker thread behind a wizard form and shows its progress.
 * The caller assigns the BackupDatabase, CreateImportFile and ImportData delegates in Steps before
 * starting. PerformNextStep walks the State machine, calling each step in turn and stopping at the
 * first that returns false or throws. UpdateStatus carries messages to the UI thread, and Finish
 * runs there at the end to show the close button and report the result. CanClose blocks closing
 * while the worker runs, and each permitted close writes the login/workstation text and the status
 * log to a file.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using Microsoft.Win32;

using ApplicationIntegration;

#endregion

namespace MixLogic.Migration.UI
{
    public class frmMigrationWizard : DRANEBEX.BaseScreen
    {
        /// <summary>
        /// When true, OnLoad starts the migration at once, and Finish closes the form after its
        /// message is dismissed.
        /// </summary>
        public bool StartImmediately = false;
        public delegate void AccountWorkStationChanged(string newvalue);
        /// <summary>
        /// Called with the new text each time the login/workstation box changes, including when
        /// Login_WorkStation is set.
        /// </summary>
        public AccountWorkStationChanged AccountWorkStationChange = null;

        public string Login_WorkStation
        {
            get { return txtLoginIdWorkStationId.Text; }
            set { txtLoginIdWorkStationId.Text = value; }
        }

        /// <summary>
        /// A step returns true to advance or false to end the run as failed; an unassigned step
        /// throws, which the worker catches as a failure.
        /// </summary>
        public delegate bool delStep();

        public strSteps Steps = new strSteps();
        public class strSteps
        {
            public delStep BackupDatabase;
            public delStep CreateImportFile;
            public delStep ImportData;
        }
        /// <summary>
        /// States only move forward through the three work states, and either Finished value ends
        /// the worker loop.
        /// </summary>
        private enum State
        {
            NotStarted,
            BackingUpDatabase,
            CreatingImportFile,
            ImportingData,
            FinishedSuccess,
            FinishedFailed,
        }

        /// <summary>
        /// Cleared while the worker runs so OnClosing cancels any close attempt; Finish sets it
        /// again.
        /// </summary>
        private bool CanClose = true;
        /// <summary>
        /// Written by the worker thread and read by Finish on the UI thread after the worker's
        /// Invoke.
        /// </summary>
        private State CurrentState = State.NotStarted;
        
        public frmMigrationWizard()
        {
            InitializeComponent();
        }
        
        private Label lblStatus;
        private TextBox txtStatus;
        private TextBox txtLoginIdWorkStationId;
        private ToolTip toolTip1;
        private ProgressBar pbLongOperation;
        private System.ComponentModel.IContainer components = null;

        protected override void OnClosing(CancelEventArgs e)
        {
            if (!this.CanClose)
            {
                e.Cancel = true;
                return;
            }
            
            // Save and write the last Status to a file.
            using (System.IO.StreamWriter SW = new StreamWriter(ConfigurationSettings.FilesAndFolders.Settings_MigrationLogFile, false))
            {
                SW.WriteLine(this.txtLoginIdWorkStationId.Text);
                SW.WriteLine(this.txtStatus.Text);
            }
            
            base.OnClosing(e);
        }

        private void TheBackButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void TheHomeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            // The same button starts the run and, once Finish relabels it Close, closes the form.
            if (this.CurrentState == State.NotStarted)
            {
                // Don't let them close our until we are done!
                this.CanClose = false;
                
                // Remove the buttons from the screen until we are done.
                this.TheBackButton.Visible = false;
                this.TheHomeButton.Visible = false;
                this.TheSaveOrSelectButton.Visible = false;

                // Start the "thread".
                System.Threading.Thread SaveThread = new System.Threading.Thread(new System.Threading.ThreadStart(PerformNextStep));
                // Only the Start/Close button reappears, in Finish; Back and Home stay hidden
                // after a run.
                SaveThread.Start();
            }
            else
            {
                // They have completed the wizard, so set to true so the form can close.
                this.CanClose = true;
                // CanClose is set first because OnClosing would otherwise cancel this close.
                this.Close();
            }
        }

        private delegate void delUpdateStatus(string status);
        public void UpdateStatus(string s)
        {
            // Called from the worker thread, so it re-invokes itself on the UI thread; Invoke
            // waits until the controls are updated.
            if (this.InvokeRequired)
                this.Invoke(new delUpdateStatus(this.UpdateStatus), new object[] { s });
            else
                if (string.Compare(s, "[LONGWAIT]", true) == 0)
            {
                this.lblStatus.Text = (trx)"Waiting on server to export data...This could take a while.";
                this.pbLongOperation.Visible = true;
            }
            else
                if (string.Compare(s, "[OVER]", true) == 0)
            {
                this.lblStatus.Text = string.Empty;
                this.pbLongOperation.Visible = false;
            }
            else
            {
                // Any other text becomes its own log line and is mirrored in the label; "Importing
                // data..." adds one line.
                this.txtStatus.AppendText(string.Format("{0}\r\n", s));
                this.lblStatus.Text = s;
            }
        }

        /// <summary>
        /// Called only from the three work states in PerformNextStep; the default branch covers the
        /// finished states.
        /// </summary>
        private State NextState()
        {
            switch (this.CurrentState)
            {
                case State.NotStarted:
                    return State.BackingUpDatabase;
                case State.BackingUpDatabase:
                    return State.CreatingImportFile;
                case State.CreatingImportFile:
                    return State.ImportingData;
                case State.ImportingData:
                    return State.FinishedSuccess;
                default:
                    return State.FinishedFailed;
            }
        }

        private void PerformNextStep()
        {
            try
            {
                // Each pass handles one state. NotStarted only logs and moves on. Each work state
                // runs its step and advances through NextState, and a false result jumps straight
                // to FinishedFailed. For example, if CreateImportFile returns false, ImportData
                // never runs.
                while (this.CurrentState != State.FinishedFailed &&
                    this.CurrentState != State.FinishedSuccess)
                {
                    switch (this.CurrentState)
                    {
                        case State.NotStarted:
                            UpdateStatus((trx)"Starting data migration...");
                            this.CurrentState = State.BackingUpDatabase;
                            break;
                        case State.BackingUpDatabase:
                            UpdateStatus((trx)"Creating database backup...");
                            if (Steps.BackupDatabase())
                                this.CurrentState = NextState();
                            else
                                this.CurrentState = State.FinishedFailed;

                            break;
                        case State.CreatingImportFile:
                            UpdateStatus((trx)"Creating import file...");
                            if (Steps.CreateImportFile())
                                this.CurrentState = NextState();
                            else
                                this.CurrentState = State.FinishedFailed;

                            break;
                        case State.ImportingData:
                            UpdateStatus((trx)"Importing data...");
                            if (Steps.ImportData())
                                this.CurrentState = NextState();
                            else
                                this.CurrentState = State.FinishedFailed;

                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception from a step or from UpdateStatus ends the run as failed and logs
                // the exception message.
                this.CurrentState = State.FinishedFailed;
                UpdateStatus(Ex.Message);
            }

            // Finish changes controls, so it runs on the UI thread; this call waits until Finish
            // returns, including while its message box is open.
            this.Invoke(new delnoparams(this.Finish));
            
            // The new thread is done.
            return;
        }

        private delegate void delnoparams();
        /// <summary>
        /// Runs on the UI thread once per run. It re-enables closing, turns the button into Close,
        /// then reports success or failure. With StartImmediately the form closes itself after the
        /// message; otherwise the user closes it with the button.
        /// </summary>
        private void Finish()
        {
            this.CanClose = true;
            this.TheSaveOrSelectButton.Text = (trx)"Close";
            this.TheSaveOrSelectButton.Visible = true;
            this.lblStatus.Text = (trx)"Click the Close Button";

            if (this.CurrentState == State.FinishedSuccess)
            {
                if (this.StartImmediately)
                {
                    DRANEBEX.MessageForm frm = new DRANEBEX.MessageForm((trx)"PaintXpert Import", (trx)"Import Complete", (trx)"Your data has been imported into the current system.", System.Windows.Forms.DialogResult.OK);
                    frm.ShowDialog(this);
                    // PressOK, then close!
                    this.Close();
                }
                else
                {

                    // Show a message that says OK and they have to click the Cancel button when they click OK.
                    DRANEBEX.MessageForm frm = new DRANEBEX.MessageForm((trx)"PaintXpert Import", (trx)"Import Complete", (trx)"Your data has been imported into the current system. After clicking OK, click the Close button.", System.Windows.Forms.DialogResult.OK);
                    frm.ShowDialog(this);
                }
            }
            else
            {
                if (this.StartImmediately)
                {
                    DRANEBEX.MessageForm frm = new DRANEBEX.MessageForm((trx)"PaintXpert Import", (trx)"Import Failed", (trx)"Your data has not been imported into the current system. Contact customer support for assistance.", System.Windows.Forms.DialogResult.OK);
                    frm.ShowDialog(this);
                    // PressOK, then close!
                    this.Close();

                }
                else
                {
                    // Show a message that says OK and they have to click the Cancel button when they click OK.
                    DRANEBEX.MessageForm frm = new DRANEBEX.MessageForm((trx)"PaintXpert Import", (trx)"Import Complete", (trx)"Your data has not been imported into the current system. Contact customer suppor for assistance. After clicking OK, click the Close button.", System.Windows.Forms.DialogResult.OK);
                    frm.ShowDialog(this);
                }
            }
        }

        #region Auto Generated Code.

        private void txtLoginIdWorkStationId_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking makes the read-only login/workstation box editable; each edit then
            // goes to AccountWorkStationChange.
            this.txtLoginIdWorkStationId.ReadOnly = false;
        }

        private void txtLoginIdWorkStationId_TextChanged(object sender, System.EventArgs e)
        {
            if (AccountWorkStationChange != null)
                AccountWorkStationChange(this.txtLoginIdWorkStationId.Text);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Auto-start clicks the button once the form has loaded, taking the same path as a
            // manual Start.
            if (StartImmediately) this.TheSaveOrSelectButton.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container also owns the tool tip, so disposing it disposes the tool tip too.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the status log fills the work panel, with the hidden marquee bar and the
        /// read-only login/workstation box docked below it. lblStatus fills the button panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtLoginIdWorkStationId = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbLongOperation = new System.Windows.Forms.ProgressBar();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.lblStatus);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 423);
            this.ButtonPanel.Size = new System.Drawing.Size(597, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.lblStatus, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.txtStatus);
            this.WorkPanel.Controls.Add(this.pbLongOperation);
            this.WorkPanel.Controls.Add(this.txtLoginIdWorkStationId);
            this.WorkPanel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WorkPanel.Size = new System.Drawing.Size(597, 343);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(368, 488);
            this.TheHomeButton.Click += new System.EventHandler(this.TheHomeButton_Click);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(118, 488);
            this.TheBackButton.Click += new System.EventHandler(this.TheBackButton_Click);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(243, 488);
            this.TheSaveOrSelectButton.Text = "Start";
            this.TheSaveOrSelectButton.Visible = true;
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Black;
            this.txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStatus.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.ForeColor = System.Drawing.Color.Lime;
            this.txtStatus.Location = new System.Drawing.Point(0, 0);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(597, 300);
            this.txtStatus.TabIndex = 0;
            this.txtStatus.WordWrap = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(0, 1);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(597, 59);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Click the Start button to begin.";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLoginIdWorkStationId
            // 
            this.txtLoginIdWorkStationId.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtLoginIdWorkStationId.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginIdWorkStationId.Location = new System.Drawing.Point(0, 323);
            this.txtLoginIdWorkStationId.Name = "txtLoginIdWorkStationId";
            this.txtLoginIdWorkStationId.ReadOnly = true;
            this.txtLoginIdWorkStationId.Size = new System.Drawing.Size(597, 20);
            this.txtLoginIdWorkStationId.TabIndex = 1;
            this.txtLoginIdWorkStationId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtLoginIdWorkStationId, "Account login and workstation guid.");
            this.txtLoginIdWorkStationId.TextChanged += new System.EventHandler(this.txtLoginIdWorkStationId_TextChanged);
            this.txtLoginIdWorkStationId.DoubleClick += new System.EventHandler(this.txtLoginIdWorkStationId_DoubleClick);
            // 
            // pbLongOperation
            // 
            this.pbLongOperation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbLongOperation.Location = new System.Drawing.Point(0, 300);
            this.pbLongOperation.Name = "pbLongOperation";
            this.pbLongOperation.Size = new System.Drawing.Size(597, 23);
            this.pbLongOperation.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbLongOperation.TabIndex = 2;
            this.pbLongOperation.Visible = false;
            // 
            // frmMigrationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 523);
            this.Name = "frmMigrationWizard";
            this.Text = "Designs by SelreVex";
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            this.WorkPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

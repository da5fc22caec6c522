/*
 * Displays a notification's MessageText in a large centered label bound through
 * ModelBindingSource1. Home and Back are hidden, leaving OK as the visible navigation button.
 * Clicking OK clears DialogResult and raises the OK action id through ActionNotify, which the
 * notification controller handles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MVC;

namespace MixLogic.Notification.Views
{
    public class Message : DRANEBEX.BaseScreen
    {
        private System.Windows.Forms.Label lblMessage;
        
        #region "Win Designer"

        private System.ComponentModel.IContainer components = null;

        public Message()
        {

            //This call is required by the designer.
            InitializeComponent();
        }
        private void TheSaveOrSelectButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.None;//from button on the screen
            //The Control w cause the same screen based Event but no 
            //dialogResult when the ENTER is pressed
            ActionNotify(Notification.Actions.Message.OK);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the label fills WorkPanel, and OK is wired to the click handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ModelBindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ModelBindingSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ModelBindingSource3).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 379);
            this.ButtonPanel.Size = new System.Drawing.Size(521, 60);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.lblMessage);
            this.WorkPanel.Size = new System.Drawing.Size(521, 299);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(Notification.Models.Message);
            // 
            // TheHomeButton
            // 
            TheHomeButton.Location = new System.Drawing.Point(330, 444);
            TheHomeButton.Visible = false;
            // 
            // TheBackButton
            // 
            TheBackButton.Location = new System.Drawing.Point(80, 444);
            TheBackButton.Visible = false ;
            TheSaveOrSelectButton.Location = new System.Drawing.Point(205, 444);
            TheSaveOrSelectButton.Text = "OK";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            //
            //Label1
            //
            this.lblMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource1, "MessageText", true));
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte) (0)));
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(521, 299);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Message Here";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Message
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 479);
            this.Name = "Message";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.OK;
            this.Text = "Designs by SelreVex";
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ModelBindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ModelBindingSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ModelBindingSource3).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

    }

}

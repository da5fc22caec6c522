namespace MixLogic
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.ybColorSearch = new DRANEBEX.YellowButton();
            this.ybPrimers = new DRANEBEX.YellowButton();
            this.ybMixingQueue = new DRANEBEX.YellowButton();
            this.ybCustomColors = new DRANEBEX.YellowButton();
            this.ybInventory = new DRANEBEX.YellowButton();
            this.ybReports = new DRANEBEX.YellowButton();
            this.ybSettings = new DRANEBEX.YellowButton();
            this.ybExit = new DRANEBEX.YellowButton();
            this.ybJobs = new DRANEBEX.YellowButton();
            this.lblName = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBackgroundImage = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 686);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1041, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // mnuMain
            // 
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1041, 24);
            this.mnuMain.TabIndex = 1;
            this.mnuMain.Text = "menuStrip1";
            // 
            // ybColorSearch
            // 
            this.ybColorSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybColorSearch.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybColorSearch.ButtonText = "Color Search";
            this.ybColorSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybColorSearch.Location = new System.Drawing.Point(3, 54);
            this.ybColorSearch.Name = "ybColorSearch";
            this.ybColorSearch.Size = new System.Drawing.Size(350, 45);
            this.ybColorSearch.TabIndex = 2;
            this.ybColorSearch.Text = "Color Search";
            this.ybColorSearch.Click += new System.EventHandler(this.ybColorSearch_Click);
            // 
            // ybPrimers
            // 
            this.ybPrimers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybPrimers.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybPrimers.ButtonText = "Primers / Clears";
            this.ybPrimers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybPrimers.Location = new System.Drawing.Point(3, 105);
            this.ybPrimers.Name = "ybPrimers";
            this.ybPrimers.Size = new System.Drawing.Size(350, 45);
            this.ybPrimers.TabIndex = 3;
            this.ybPrimers.Text = "yellowButton1";
            this.ybPrimers.Click += new System.EventHandler(this.ybPrimers_Click);
            // 
            // ybMixingQueue
            // 
            this.ybMixingQueue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybMixingQueue.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybMixingQueue.ButtonText = "Mixing Queue";
            this.ybMixingQueue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybMixingQueue.Location = new System.Drawing.Point(3, 207);
            this.ybMixingQueue.Name = "ybMixingQueue";
            this.ybMixingQueue.Size = new System.Drawing.Size(350, 45);
            this.ybMixingQueue.TabIndex = 5;
            this.ybMixingQueue.Text = "yellowButton1";
            this.ybMixingQueue.Visible = false;
            // 
            // ybCustomColors
            // 
            this.ybCustomColors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybCustomColors.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybCustomColors.ButtonText = "Custom Colors";
            this.ybCustomColors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybCustomColors.Location = new System.Drawing.Point(3, 156);
            this.ybCustomColors.Name = "ybCustomColors";
            this.ybCustomColors.Size = new System.Drawing.Size(350, 45);
            this.ybCustomColors.TabIndex = 6;
            this.ybCustomColors.Text = "yellowButton1";
            this.ybCustomColors.Click += new System.EventHandler(this.ybCustomColors_Click);
            // 
            // ybInventory
            // 
            this.ybInventory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybInventory.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybInventory.ButtonText = "Inventory";
            this.ybInventory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybInventory.Location = new System.Drawing.Point(3, 360);
            this.ybInventory.Name = "ybInventory";
            this.ybInventory.Size = new System.Drawing.Size(350, 45);
            this.ybInventory.TabIndex = 7;
            this.ybInventory.Text = "yellowButton1";
            this.ybInventory.Click += new System.EventHandler(this.ybInventory_Click);
            // 
            // ybReports
            // 
            this.ybReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybReports.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybReports.ButtonText = "Reports";
            this.ybReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybReports.Location = new System.Drawing.Point(3, 258);
            this.ybReports.Name = "ybReports";
            this.ybReports.Size = new System.Drawing.Size(350, 45);
            this.ybReports.TabIndex = 8;
            this.ybReports.Text = "yellowButton1";
            this.ybReports.Visible = false;
            // 
            // ybSettings
            // 
            this.ybSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybSettings.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybSettings.ButtonText = "Settings";
            this.ybSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybSettings.Location = new System.Drawing.Point(3, 309);
            this.ybSettings.Name = "ybSettings";
            this.ybSettings.Size = new System.Drawing.Size(350, 45);
            this.ybSettings.TabIndex = 9;
            this.ybSettings.Text = "Settings";
            this.ybSettings.Visible = false;
            // 
            // ybExit
            // 
            this.ybExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybExit.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybExit.ButtonText = "Exit";
            this.ybExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybExit.Location = new System.Drawing.Point(3, 411);
            this.ybExit.Name = "ybExit";
            this.ybExit.Size = new System.Drawing.Size(350, 45);
            this.ybExit.TabIndex = 10;
            this.ybExit.Text = "Exit";
            this.ybExit.Click += new System.EventHandler(this.ybExit_Click);
            // 
            // ybJobs
            // 
            this.ybJobs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ybJobs.BackgroundImage = global::MixLogic.Properties.Resources.BigButtonBackgroundImage;
            this.ybJobs.ButtonText = "Jobs";
            this.ybJobs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ybJobs.Location = new System.Drawing.Point(3, 3);
            this.ybJobs.Name = "ybJobs";
            this.ybJobs.Size = new System.Drawing.Size(350, 45);
            this.ybJobs.TabIndex = 11;
            this.ybJobs.Text = "yellowButton1";
            this.ybJobs.Click += new System.EventHandler(this.ybJobs_Click);
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 27.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(637, 47);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(239, 50);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "Color Search";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.ybJobs);
            this.flowLayoutPanel1.Controls.Add(this.ybColorSearch);
            this.flowLayoutPanel1.Controls.Add(this.ybPrimers);
            this.flowLayoutPanel1.Controls.Add(this.ybCustomColors);
            this.flowLayoutPanel1.Controls.Add(this.ybMixingQueue);
            this.flowLayoutPanel1.Controls.Add(this.ybReports);
            this.flowLayoutPanel1.Controls.Add(this.ybSettings);
            this.flowLayoutPanel1.Controls.Add(this.ybInventory);
            this.flowLayoutPanel1.Controls.Add(this.ybExit);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(646, 100);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(367, 476);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // pnlBackgroundImage
            // 
            this.pnlBackgroundImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackgroundImage.Location = new System.Drawing.Point(0, 27);
            this.pnlBackgroundImage.Name = "pnlBackgroundImage";
            this.pnlBackgroundImage.Size = new System.Drawing.Size(640, 656);
            this.pnlBackgroundImage.TabIndex = 14;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1041, 708);
            this.Controls.Add(this.pnlBackgroundImage);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mnuMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMain;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2014";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip mnuMain;
        private DRANEBEX.YellowButton ybColorSearch;
        private DRANEBEX.YellowButton ybPrimers;
        private DRANEBEX.YellowButton ybMixingQueue;
        private DRANEBEX.YellowButton ybCustomColors;
        private DRANEBEX.YellowButton ybInventory;
        private DRANEBEX.YellowButton ybReports;
        private DRANEBEX.YellowButton ybSettings;
        private DRANEBEX.YellowButton ybExit;
        private DRANEBEX.YellowButton ybJobs;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlBackgroundImage;
    }
}

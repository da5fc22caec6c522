namespace MixLogic.ImportedFormulas.Views
{
    partial class SelectCriteria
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
            this.dtStart = new DRANEBEX.LabelDate();
            this.dtEnd = new DRANEBEX.LabelDate();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 345);
            this.ButtonPanel.Size = new System.Drawing.Size(569, 20);
            this.ButtonPanel.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dtEnd);
            this.WorkPanel.Controls.Add(this.dtStart);
            this.WorkPanel.Size = new System.Drawing.Size(569, 265);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.PaintUsageReport.Models.ReportCriteria);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 370);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 370);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 370);
            this.TheSaveOrSelectButton.Text = "Select";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // dtStart
            // 
            this.dtStart.Caption = "Start Date";
            this.dtStart.DataBindings.Add(new System.Windows.Forms.Binding("DateValue", this.ModelBindingSource1, "StartDate", true));
            this.dtStart.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
            this.dtStart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtStart.Location = new System.Drawing.Point(185, 65);
            this.dtStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtStart.Name = "dtStart";
            this.dtStart.Padding = new System.Windows.Forms.Padding(2);
            this.dtStart.Required = false;
            this.dtStart.Size = new System.Drawing.Size(205, 50);
            this.dtStart.TabIndex = 3;
            this.dtStart.TextValue = "5/7/2014";
            // 
            // dtEnd
            // 
            this.dtEnd.Caption = "End Date";
            this.dtEnd.DataBindings.Add(new System.Windows.Forms.Binding("DateValue", this.ModelBindingSource1, "EndDate", true));
            this.dtEnd.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
            this.dtEnd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEnd.Location = new System.Drawing.Point(185, 123);
            this.dtEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Padding = new System.Windows.Forms.Padding(2);
            this.dtEnd.Required = false;
            this.dtEnd.Size = new System.Drawing.Size(205, 50);
            this.dtEnd.TabIndex = 4;
            this.dtEnd.TextValue = "5/7/2014";
            // 
            // SelectCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 405);
            this.Name = "SelectCriteria";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
            this.Text = "Designs by SelreVex";
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRANEBEX.LabelDate dtStart;
        private DRANEBEX.LabelDate dtEnd;
    }
}

namespace MixLogic.ManualMix.Views
{
    partial class Mix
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new DRANEBEX.DataGridView();
            this.ProductNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Target = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Actual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPerfectMix = new DRANEBEX.Button();
            this.rtMixInfo = new System.Windows.Forms.RichTextBox();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dataGridView1);
            this.WorkPanel.Controls.Add(this.panel1);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.ManualMix.Models.Mix);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 586);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 586);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 586);
            this.TheSaveOrSelectButton.Text = "Save";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductNumber,
            this.Description,
            this.Target,
            this.Actual});
            this.dataGridView1.CommitOnContentSingleClick = false;
            this.dataGridView1.CommitOnDoubleClick = false;
            this.dataGridView1.DataSource = this.ModelBindingSource2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.IsEditGrid = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 69);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.SingleColumnStyle = false;
            this.dataGridView1.Size = new System.Drawing.Size(569, 372);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 0;
            // 
            // ProductNumber
            // 
            this.ProductNumber.DataPropertyName = "ProductNumber";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.ProductNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.ProductNumber.HeaderText = "Product";
            this.ProductNumber.Name = "ProductNumber";
            this.ProductNumber.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "ProductDescription";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.Description.DefaultCellStyle = dataGridViewCellStyle3;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Target
            // 
            this.Target.DataPropertyName = "TargetGrams";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "F2";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Target.DefaultCellStyle = dataGridViewCellStyle4;
            this.Target.HeaderText = "Target";
            this.Target.Name = "Target";
            this.Target.ReadOnly = true;
            // 
            // Actual
            // 
            this.Actual.DataPropertyName = "ActualGrams";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "F2";
            this.Actual.DefaultCellStyle = dataGridViewCellStyle5;
            this.Actual.HeaderText = "Actual";
            this.Actual.MaxInputLength = 15;
            this.Actual.Name = "Actual";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnPerfectMix);
            this.panel1.Controls.Add(this.rtMixInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(569, 69);
            this.panel1.TabIndex = 1;
            // 
            // btnPerfectMix
            // 
            this.btnPerfectMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPerfectMix.DoubleHeight = false;
            this.btnPerfectMix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPerfectMix.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnPerfectMix.ForeColor = System.Drawing.Color.Black;
            this.btnPerfectMix.Location = new System.Drawing.Point(591, 33);
            this.btnPerfectMix.Name = "btnPerfectMix";
            this.btnPerfectMix.Size = new System.Drawing.Size(198, 30);
            this.btnPerfectMix.TabIndex = 0;
            this.btnPerfectMix.Text = "Perfect Mix";
            this.btnPerfectMix.UseStandardStyle = false;
            this.btnPerfectMix.UseVisualStyleBackColor = false;
            this.btnPerfectMix.Visible = false;
            this.btnPerfectMix.Click += new System.EventHandler(this.btnPerfectMix_Click);
            // 
            // rtMixInfo
            // 
            this.rtMixInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtMixInfo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ModelBindingSource1, "RichTextFormatDescription", true));
            this.rtMixInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtMixInfo.Location = new System.Drawing.Point(0, 0);
            this.rtMixInfo.Name = "rtMixInfo";
            this.rtMixInfo.ReadOnly = true;
            this.rtMixInfo.Size = new System.Drawing.Size(569, 69);
            this.rtMixInfo.TabIndex = 0;
            this.rtMixInfo.Text = "";
            // 
            // Mix
            // 
            this.AcceptButton = this.TheSaveOrSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.Name = "Mix";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Save;
            this.Text = "Designs by SelreVex";
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

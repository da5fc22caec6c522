using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace MixLogic.ManageCustomPaintSystems.Views
{
        public class Results : DRANEBEX.BaseScreen
        {
                private DRANEBEX.DataGridView dataGridView1;
                private DRANEBEX.Button btnDeleteSelectedPaintSystem;
                private DataGridViewTextBoxColumn Column1;
                private DataGridViewTextBoxColumn Column2;
                private System.ComponentModel.IContainer components = null;

                public Results()
                {
                        InitializeComponent();
                }
                
                private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
                {
		   ActionNotify(1);
                }
                
                private void btnDeleteSelectedPaintSystem_Click(object sender, EventArgs e)
                {
		   ActionNotify(2);
                }

                protected override void Dispose(bool disposing)
                {
                        if (disposing && components != null)
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                private void InitializeComponent()
                {
                        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                        this.dataGridView1 = new DRANEBEX.DataGridView();
                        this.Column1 = new DataGridViewTextBoxColumn();
                        this.Column2 = new DataGridViewTextBoxColumn();
                        this.btnDeleteSelectedPaintSystem = new DRANEBEX.Button();
                        this.ButtonPanel.SuspendLayout();
                        this.WorkPanel.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // ButtonPanel
                        // 
                        this.ButtonPanel.Controls.Add(this.btnDeleteSelectedPaintSystem);
                        this.ButtonPanel.Location = new Point(5, 408);
                        this.ButtonPanel.Size = new Size(634, 60);
                        this.ButtonPanel.Controls.SetChildIndex(this.btnDeleteSelectedPaintSystem, 0);
                        // 
                        // WorkPanel
                        // 
                        this.WorkPanel.Controls.Add(this.dataGridView1);
                        this.WorkPanel.Size = new Size(634, 328);
                        // 
                        // TheHomeButton
                        // 
                        this.TheHomeButton.Location = new Point(387, 473);
                        // 
                        // TheBackButton
                        // 
                        this.TheBackButton.Location = new Point(137, 473);
                        // 
                        // TheSaveOrSelectButton
                        // 
                        this.TheSaveOrSelectButton.Location = new Point(262, 473);
                        this.TheSaveOrSelectButton.Text = "Edit";
                        this.TheSaveOrSelectButton.Click += new EventHandler(this.TheSaveOrSelectButton_Click);
                        // 
                        // dataGridView1
                        // 
                        this.dataGridView1.AllowUserToAddRows = false;
                        this.dataGridView1.AllowUserToDeleteRows = false;
                        this.dataGridView1.AllowUserToResizeRows = false;
                        dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
                        this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
                        this.dataGridView1.AutoGenerateColumns = false;
                        this.dataGridView1.BackgroundColor = SystemColors.Control;
                        this.dataGridView1.BorderStyle = BorderStyle.None;
                        this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                                this.Column1,
                                this.Column2});
                        this.dataGridView1.CommitOnContentSingleClick = true;
                        this.dataGridView1.CommitOnDoubleClick = true;
                        this.dataGridView1.DataSource = this.ModelBindingSource1;
                        this.dataGridView1.Dock = DockStyle.Fill;
                        this.dataGridView1.IsEditGrid = false;
                        this.dataGridView1.Location = new Point(0, 0);
                        this.dataGridView1.MultiSelect = false;
                        this.dataGridView1.Name = "dataGridView1";
                        this.dataGridView1.ReadOnly = true;
                        this.dataGridView1.RowHeadersVisible = false;
                        this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        this.dataGridView1.SingleColumnStyle = false;
                        this.dataGridView1.Size = new Size(634, 328);
                        this.dataGridView1.StandardTab = true;
                        this.dataGridView1.TabIndex = 0;
                        // 
                        // Column1
                        // 
                        this.Column1.DataPropertyName = "PaintSystemNumber";
                        this.Column1.HeaderText = "Paint System Number";
                        this.Column1.Name = "Column1";
                        this.Column1.ReadOnly = true;
                        this.Column1.Width = 150;
                        // 
                        // Column2
                        // 
                        this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        this.Column2.DataPropertyName = "PaintSystemDescription";
                        this.Column2.HeaderText = "Paint System Description";
                        this.Column2.Name = "Column2";
                        this.Column2.ReadOnly = true;
                        // 
                        // btnDeleteSelectedPaintSystem
                        // 
                        this.btnDeleteSelectedPaintSystem.Anchor = AnchorStyles.Top;
                        this.btnDeleteSelectedPaintSystem.BackColor = Color.FromArgb(241, 236, 24);
                        this.btnDeleteSelectedPaintSystem.DoubleHeight = false;
                        this.btnDeleteSelectedPaintSystem.Location = new Point(218, 15);
                        this.btnDeleteSelectedPaintSystem.Name = "btnDeleteSelectedPaintSystem";
                        this.btnDeleteSelectedPaintSystem.Size = new Size(198, 30);
                        this.btnDeleteSelectedPaintSystem.TabIndex = 2;
                        this.btnDeleteSelectedPaintSystem.Text = "Delete Selected Paint System";
                        this.btnDeleteSelectedPaintSystem.UseStandardStyle = false;
                        this.btnDeleteSelectedPaintSystem.UseVisualStyleBackColor = false;
                        this.btnDeleteSelectedPaintSystem.Visible = false;
                        this.btnDeleteSelectedPaintSystem.Click += new EventHandler(this.btnDeleteSelectedPaintSystem_Click);
                        // 
                        // Results
                        // 
                        this.AutoScaleDimensions = new SizeF(7F, 17F);
                        this.AutoScaleMode = AutoScaleMode.Font;
                        this.ClientSize = new Size(644, 508);
                        this.Name = "Results";
                        this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Edit;
                        this.Text = "Designs by SelreVex";
                        this.ButtonPanel.ResumeLayout(false);
                        this.WorkPanel.ResumeLayout(false);
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
                        this.ResumeLayout(false);
                }
        }
}

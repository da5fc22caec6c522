using System;
using System.Drawing;
using System.Windows.Forms;
namespace MixLogic.ManageCustomPaintSystems.Views
{
        public class Search : DRANEBEX.BaseScreen
        {
                private DRANEBEX.LabelText labelText2;
                private DRANEBEX.LabelText labelText1;
                private DRANEBEX.Button btnAddNewPaintSystem;
                private System.ComponentModel.IContainer components = null;

                public Search()
                {
                        InitializeComponent();
                }
                
                private void btnAddNewPaintSystem_Click(object sender, EventArgs e)
                {
		   ActionNotify(3);
                }
                
                private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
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
                        this.labelText1 = new DRANEBEX.LabelText();
                        this.labelText2 = new DRANEBEX.LabelText();
                        this.btnAddNewPaintSystem = new DRANEBEX.Button();
                        this.ButtonPanel.SuspendLayout();
                        this.WorkPanel.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // ButtonPanel
                        // 
                        this.ButtonPanel.Controls.Add(this.btnAddNewPaintSystem);
                        this.ButtonPanel.Location = new Point(5, 327);
                        this.ButtonPanel.Size = new Size(447, 60);
                        this.ButtonPanel.Controls.SetChildIndex(this.btnAddNewPaintSystem, 0);
                        // 
                        // WorkPanel
                        // 
                        this.WorkPanel.Controls.Add(this.labelText2);
                        this.WorkPanel.Controls.Add(this.labelText1);
                        this.WorkPanel.Size = new Size(447, 247);
                        // 
                        // ModelBindingSource1
                        // 
                        this.ModelBindingSource1.DataSource = typeof(MixLogic.ManageCustomPaintSystems.Models.PaintSystem);
                        // 
                        // TheHomeButton
                        // 
                        this.TheHomeButton.Location = new Point(293, 392);
                        // 
                        // TheBackButton
                        // 
                        this.TheBackButton.Location = new Point(43, 392);
                        // 
                        // TheSaveOrSelectButton
                        // 
                        this.TheSaveOrSelectButton.Location = new Point(168, 392);
                        this.TheSaveOrSelectButton.Text = "Search";
                        this.TheSaveOrSelectButton.Click += new EventHandler(this.TheSaveOrSelectButton_Click);
                        // 
                        // labelText1
                        // 
                        this.labelText1.AllCaps = false;
                        this.labelText1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        this.labelText1.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
                        this.labelText1.Caption = "Paint System Number";
                        this.labelText1.DataBindings.Add(new Binding("TextValue", this.ModelBindingSource1, "PaintSystemNumber", true));
                        this.labelText1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.labelText1.Location = new Point(129, 69);
                        this.labelText1.Margin = new Padding(3, 4, 3, 4);
                        this.labelText1.MaxLength = 32767;
                        this.labelText1.Name = "labelText1";
                        this.labelText1.Padding = new Padding(2);
                        this.labelText1.PasswordCharacter = '\0';
                        this.labelText1.ReadOnly = false;
                        this.labelText1.Required = false;
                        this.labelText1.Size = new Size(189, 50);
                        this.labelText1.TabIndex = 0;
                        this.labelText1.TextAlgin = HorizontalAlignment.Left;
                        this.labelText1.TextValue = "";
                        // 
                        // labelText2
                        // 
                        this.labelText2.AllCaps = false;
                        this.labelText2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        this.labelText2.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
                        this.labelText2.Caption = "Paint System Description";
                        this.labelText2.DataBindings.Add(new Binding("TextValue", this.ModelBindingSource1, "PaintSystemDescription", true));
                        this.labelText2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        this.labelText2.Location = new Point(129, 127);
                        this.labelText2.Margin = new Padding(3, 4, 3, 4);
                        this.labelText2.MaxLength = 32767;
                        this.labelText2.Name = "labelText2";
                        this.labelText2.Padding = new Padding(2);
                        this.labelText2.PasswordCharacter = '\0';
                        this.labelText2.ReadOnly = false;
                        this.labelText2.Required = false;
                        this.labelText2.Size = new Size(189, 50);
                        this.labelText2.TabIndex = 1;
                        this.labelText2.TextAlgin = HorizontalAlignment.Left;
                        this.labelText2.TextValue = "";
                        // 
                        // btnAddNewPaintSystem
                        // 
                        this.btnAddNewPaintSystem.Anchor = AnchorStyles.Top;
                        this.btnAddNewPaintSystem.BackColor = Color.FromArgb(241, 236, 24);
                        this.btnAddNewPaintSystem.DoubleHeight = false;
                        this.btnAddNewPaintSystem.Location = new Point(124, 15);
                        this.btnAddNewPaintSystem.Name = "btnAddNewPaintSystem";
                        this.btnAddNewPaintSystem.Size = new Size(198, 30);
                        this.btnAddNewPaintSystem.TabIndex = 1;
                        this.btnAddNewPaintSystem.Text = "Add New Paint System";
                        this.btnAddNewPaintSystem.UseStandardStyle = false;
                        this.btnAddNewPaintSystem.UseVisualStyleBackColor = false;
                        this.btnAddNewPaintSystem.Click += new EventHandler(this.btnAddNewPaintSystem_Click);
                        // 
                        // Search
                        // 
                        this.AutoScaleDimensions = new SizeF(7F, 17F);
                        this.AutoScaleMode = AutoScaleMode.Font;
                        this.ClientSize = new Size(457, 427);
                        this.Name = "Search";
                        this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Search;
                        this.Text = "Designs by SelreVex";
                        this.ButtonPanel.ResumeLayout(false);
                        this.WorkPanel.ResumeLayout(false);
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
                        this.ResumeLayout(false);
                }
        }
}

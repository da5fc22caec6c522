namespace MixLogic.ManageCustomPaintSystems.Views
{
    partial class AddEditProduct
    {
        private System.ComponentModel.IContainer components = null;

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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelText1 = new DRANEBEX.LabelText();
            this.labelText2 = new DRANEBEX.LabelText();
            this.ltGramsPerLiter = new DRANEBEX.LabelText();
            this.labelText4 = new DRANEBEX.LabelText();
            this.labelText5 = new DRANEBEX.LabelText();
            this.labelText6 = new DRANEBEX.LabelText();
            this.labelText7 = new DRANEBEX.LabelText();
            this.labelText8 = new DRANEBEX.LabelText();
            this.labelText9 = new DRANEBEX.LabelText();
            this.labelText10 = new DRANEBEX.LabelText();
            this.labelText11 = new DRANEBEX.LabelText();
            this.labelText12 = new DRANEBEX.LabelText();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 330);
            this.ButtonPanel.Size = new System.Drawing.Size(590, 60);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.flowLayoutPanel1);
            this.WorkPanel.Size = new System.Drawing.Size(590, 250);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.ManageCustomPaintSystems.Models.Product);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(365, 395);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(115, 395);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(240, 395);
            this.TheSaveOrSelectButton.Text = "Save";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelText1);
            this.flowLayoutPanel1.Controls.Add(this.labelText2);
            this.flowLayoutPanel1.Controls.Add(this.ltGramsPerLiter);
            this.flowLayoutPanel1.Controls.Add(this.labelText4);
            this.flowLayoutPanel1.Controls.Add(this.labelText5);
            this.flowLayoutPanel1.Controls.Add(this.labelText6);
            this.flowLayoutPanel1.Controls.Add(this.labelText7);
            this.flowLayoutPanel1.Controls.Add(this.labelText8);
            this.flowLayoutPanel1.Controls.Add(this.labelText9);
            this.flowLayoutPanel1.Controls.Add(this.labelText10);
            this.flowLayoutPanel1.Controls.Add(this.labelText11);
            this.flowLayoutPanel1.Controls.Add(this.labelText12);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(590, 250);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // labelText1
            // 
            this.labelText1.AllCaps = false;
            this.labelText1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText1.Caption = "Product Number";
            this.labelText1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "ProductNumber", true));
            this.labelText1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText1.IsReadOnly = false;
            this.labelText1.Location = new System.Drawing.Point(3, 4);
            this.labelText1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText1.MaxLength = 32767;
            this.labelText1.MustBeNumeric = false;
            this.labelText1.Name = "labelText1";
            this.labelText1.Padding = new System.Windows.Forms.Padding(2);
            this.labelText1.PasswordCharacter = '\0';
            this.labelText1.ReadOnly = false;
            this.labelText1.Required = true;
            this.labelText1.Size = new System.Drawing.Size(189, 50);
            this.labelText1.TabIndex = 0;
            this.labelText1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText1.TextValue = "";
            // 
            // labelText2
            // 
            this.labelText2.AllCaps = false;
            this.labelText2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText2.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText2.Caption = "Product Description";
            this.labelText2.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "ProductDescription", true));
            this.labelText2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText2.IsReadOnly = false;
            this.labelText2.Location = new System.Drawing.Point(198, 4);
            this.labelText2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText2.MaxLength = 32767;
            this.labelText2.MustBeNumeric = false;
            this.labelText2.Name = "labelText2";
            this.labelText2.Padding = new System.Windows.Forms.Padding(2);
            this.labelText2.PasswordCharacter = '\0';
            this.labelText2.ReadOnly = false;
            this.labelText2.Required = true;
            this.labelText2.Size = new System.Drawing.Size(189, 50);
            this.labelText2.TabIndex = 1;
            this.labelText2.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.labelText2.TextValue = "";
            // 
            // ltGramsPerLiter
            // 
            this.ltGramsPerLiter.AllCaps = false;
            this.ltGramsPerLiter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ltGramsPerLiter.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltGramsPerLiter.Caption = "Density / Specific Gravity";
            this.ltGramsPerLiter.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Density", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N3"));
            this.ltGramsPerLiter.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltGramsPerLiter.IsReadOnly = false;
            this.ltGramsPerLiter.Location = new System.Drawing.Point(393, 4);
            this.ltGramsPerLiter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltGramsPerLiter.MaxLength = 32767;
            this.ltGramsPerLiter.MustBeNumeric = true;
            this.ltGramsPerLiter.Name = "ltGramsPerLiter";
            this.ltGramsPerLiter.Padding = new System.Windows.Forms.Padding(2);
            this.ltGramsPerLiter.PasswordCharacter = '\0';
            this.ltGramsPerLiter.ReadOnly = false;
            this.ltGramsPerLiter.Required = true;
            this.ltGramsPerLiter.Size = new System.Drawing.Size(189, 50);
            this.ltGramsPerLiter.TabIndex = 2;
            this.ltGramsPerLiter.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.ltGramsPerLiter.TextValue = "";
            // 
            // labelText4
            // 
            this.labelText4.AllCaps = false;
            this.labelText4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText4.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText4.Caption = "VOC lbs/gal";
            this.labelText4.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "VOCPoundsPerGallon", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText4.IsReadOnly = false;
            this.labelText4.Location = new System.Drawing.Point(3, 62);
            this.labelText4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText4.MaxLength = 32767;
            this.labelText4.MustBeNumeric = true;
            this.labelText4.Name = "labelText4";
            this.labelText4.Padding = new System.Windows.Forms.Padding(2);
            this.labelText4.PasswordCharacter = '\0';
            this.labelText4.ReadOnly = false;
            this.labelText4.Required = false;
            this.labelText4.Size = new System.Drawing.Size(189, 50);
            this.labelText4.TabIndex = 3;
            this.labelText4.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText4.TextValue = "";
            // 
            // labelText5
            // 
            this.labelText5.AllCaps = false;
            this.labelText5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText5.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText5.Caption = "VOC lbs/gal Less Exempt";
            this.labelText5.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "VOCPoundPerGallonLessExempt", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText5.IsReadOnly = false;
            this.labelText5.Location = new System.Drawing.Point(198, 62);
            this.labelText5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText5.MaxLength = 32767;
            this.labelText5.MustBeNumeric = true;
            this.labelText5.Name = "labelText5";
            this.labelText5.Padding = new System.Windows.Forms.Padding(2);
            this.labelText5.PasswordCharacter = '\0';
            this.labelText5.ReadOnly = false;
            this.labelText5.Required = false;
            this.labelText5.Size = new System.Drawing.Size(189, 50);
            this.labelText5.TabIndex = 4;
            this.labelText5.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText5.TextValue = "";
            // 
            // labelText6
            // 
            this.labelText6.AllCaps = false;
            this.labelText6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText6.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText6.Caption = "Weight % Water";
            this.labelText6.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "WeightPercentWater", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText6.IsReadOnly = false;
            this.labelText6.Location = new System.Drawing.Point(393, 62);
            this.labelText6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText6.MaxLength = 32767;
            this.labelText6.MustBeNumeric = true;
            this.labelText6.Name = "labelText6";
            this.labelText6.Padding = new System.Windows.Forms.Padding(2);
            this.labelText6.PasswordCharacter = '\0';
            this.labelText6.ReadOnly = false;
            this.labelText6.Required = false;
            this.labelText6.Size = new System.Drawing.Size(189, 50);
            this.labelText6.TabIndex = 5;
            this.labelText6.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText6.TextValue = "";
            // 
            // labelText7
            // 
            this.labelText7.AllCaps = false;
            this.labelText7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText7.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText7.Caption = "Weight % Solid Material";
            this.labelText7.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "WeightPercentSolidMaterial", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText7.IsReadOnly = false;
            this.labelText7.Location = new System.Drawing.Point(3, 120);
            this.labelText7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText7.MaxLength = 32767;
            this.labelText7.MustBeNumeric = true;
            this.labelText7.Name = "labelText7";
            this.labelText7.Padding = new System.Windows.Forms.Padding(2);
            this.labelText7.PasswordCharacter = '\0';
            this.labelText7.ReadOnly = false;
            this.labelText7.Required = false;
            this.labelText7.Size = new System.Drawing.Size(189, 50);
            this.labelText7.TabIndex = 6;
            this.labelText7.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText7.TextValue = "";
            // 
            // labelText8
            // 
            this.labelText8.AllCaps = false;
            this.labelText8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText8.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText8.Caption = "Weight % Solvent";
            this.labelText8.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "WeightPercentSolvent", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText8.IsReadOnly = false;
            this.labelText8.Location = new System.Drawing.Point(198, 120);
            this.labelText8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText8.MaxLength = 32767;
            this.labelText8.MustBeNumeric = true;
            this.labelText8.Name = "labelText8";
            this.labelText8.Padding = new System.Windows.Forms.Padding(2);
            this.labelText8.PasswordCharacter = '\0';
            this.labelText8.ReadOnly = false;
            this.labelText8.Required = false;
            this.labelText8.Size = new System.Drawing.Size(189, 50);
            this.labelText8.TabIndex = 7;
            this.labelText8.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText8.TextValue = "";
            // 
            // labelText9
            // 
            this.labelText9.AllCaps = false;
            this.labelText9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText9.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText9.Caption = "Weight % Acetone";
            this.labelText9.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "WeightPercentAcetone", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText9.IsReadOnly = false;
            this.labelText9.Location = new System.Drawing.Point(393, 120);
            this.labelText9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText9.MaxLength = 32767;
            this.labelText9.MustBeNumeric = true;
            this.labelText9.Name = "labelText9";
            this.labelText9.Padding = new System.Windows.Forms.Padding(2);
            this.labelText9.PasswordCharacter = '\0';
            this.labelText9.ReadOnly = false;
            this.labelText9.Required = false;
            this.labelText9.Size = new System.Drawing.Size(189, 50);
            this.labelText9.TabIndex = 8;
            this.labelText9.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText9.TextValue = "";
            // 
            // labelText10
            // 
            this.labelText10.AllCaps = false;
            this.labelText10.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText10.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText10.Caption = "Weight % Pctbf";
            this.labelText10.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "WeightPercentPctbf", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText10.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText10.IsReadOnly = false;
            this.labelText10.Location = new System.Drawing.Point(3, 178);
            this.labelText10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText10.MaxLength = 32767;
            this.labelText10.MustBeNumeric = true;
            this.labelText10.Name = "labelText10";
            this.labelText10.Padding = new System.Windows.Forms.Padding(2);
            this.labelText10.PasswordCharacter = '\0';
            this.labelText10.ReadOnly = false;
            this.labelText10.Required = false;
            this.labelText10.Size = new System.Drawing.Size(189, 50);
            this.labelText10.TabIndex = 9;
            this.labelText10.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText10.TextValue = "";
            // 
            // labelText11
            // 
            this.labelText11.AllCaps = false;
            this.labelText11.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText11.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText11.Caption = "Weight % Tba";
            this.labelText11.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "WeightPercentTba", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText11.IsReadOnly = false;
            this.labelText11.Location = new System.Drawing.Point(198, 178);
            this.labelText11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText11.MaxLength = 32767;
            this.labelText11.MustBeNumeric = true;
            this.labelText11.Name = "labelText11";
            this.labelText11.Padding = new System.Windows.Forms.Padding(2);
            this.labelText11.PasswordCharacter = '\0';
            this.labelText11.ReadOnly = false;
            this.labelText11.Required = false;
            this.labelText11.Size = new System.Drawing.Size(189, 50);
            this.labelText11.TabIndex = 10;
            this.labelText11.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText11.TextValue = "";
            // 
            // labelText12
            // 
            this.labelText12.AllCaps = false;
            this.labelText12.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labelText12.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.labelText12.Caption = "Weight % Ma";
            this.labelText12.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "WeightPercentMa", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.labelText12.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText12.IsReadOnly = false;
            this.labelText12.Location = new System.Drawing.Point(393, 178);
            this.labelText12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelText12.MaxLength = 32767;
            this.labelText12.MustBeNumeric = true;
            this.labelText12.Name = "labelText12";
            this.labelText12.Padding = new System.Windows.Forms.Padding(2);
            this.labelText12.PasswordCharacter = '\0';
            this.labelText12.ReadOnly = false;
            this.labelText12.Required = false;
            this.labelText12.Size = new System.Drawing.Size(189, 50);
            this.labelText12.TabIndex = 11;
            this.labelText12.TextAlgin = System.Windows.Forms.HorizontalAlignment.Right;
            this.labelText12.TextValue = "";
            // 
            // AddEditProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Name = "AddEditProduct";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Save;
            this.Text = "Designs by SelreVex";
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DRANEBEX.LabelText labelText1;
        private DRANEBEX.LabelText labelText2;
        private DRANEBEX.LabelText ltGramsPerLiter;
        private DRANEBEX.LabelText labelText4;
        private DRANEBEX.LabelText labelText5;
        private DRANEBEX.LabelText labelText6;
        private DRANEBEX.LabelText labelText7;
        private DRANEBEX.LabelText labelText8;
        private DRANEBEX.LabelText labelText9;
        private DRANEBEX.LabelText labelText10;
        private DRANEBEX.LabelText labelText11;
        private DRANEBEX.LabelText labelText12;
    }
}

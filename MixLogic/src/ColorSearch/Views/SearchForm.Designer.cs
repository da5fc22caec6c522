namespace MixLogic.ColorSearch.Views
{
    using System.Windows.Forms;

    partial class SearchForm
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
            this.ltColorCode = new DRANEBEX.LabelText();
            this.ltKeyWords = new DRANEBEX.LabelText();
            this.lcManufacturer = new DRANEBEX.LabelCombo();
            this.lcYear = new DRANEBEX.LabelCombo();
            this.ltDescription = new DRANEBEX.LabelText();
            this.ltLocation = new DRANEBEX.LabelText();
            this.ltFormulaCode = new DRANEBEX.LabelText();
            this.ltColorChip = new DRANEBEX.LabelText();
            this.btnSearch = new DRANEBEX.Button();
            this.btnClear = new DRANEBEX.Button();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnClear);
            this.ButtonPanel.Controls.Add(this.btnSearch);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 585);
            this.ButtonPanel.Controls.SetChildIndex(this.btnSearch, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnClear, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.flowLayoutPanel1);
            this.WorkPanel.Size = new System.Drawing.Size(569, 505);
            this.WorkPanel.TabStop = true;
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.ColorSearch.Models.SearchForm);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 650);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 650);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 650);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ltColorCode);
            this.flowLayoutPanel1.Controls.Add(this.ltKeyWords);
            this.flowLayoutPanel1.Controls.Add(this.lcManufacturer);
            this.flowLayoutPanel1.Controls.Add(this.lcYear);
            this.flowLayoutPanel1.Controls.Add(this.ltDescription);
            this.flowLayoutPanel1.Controls.Add(this.ltLocation);
            this.flowLayoutPanel1.Controls.Add(this.ltFormulaCode);
            this.flowLayoutPanel1.Controls.Add(this.ltColorChip);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(111, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(347, 467);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ltColorCode
            // 
            this.ltColorCode.AllCaps = true;
            this.ltColorCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltColorCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltColorCode.Caption = "Color Code";
            this.ltColorCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "OwnerColorCode", true));
            this.ltColorCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltColorCode.IsReadOnly = false;
            this.ltColorCode.Location = new System.Drawing.Point(3, 4);
            this.ltColorCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltColorCode.MaxLength = 32767;
            this.ltColorCode.MustBeNumeric = false;
            this.ltColorCode.Name = "ltColorCode";
            this.ltColorCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltColorCode.PasswordCharacter = '\0';
            this.ltColorCode.ReadOnly = false;
            this.ltColorCode.Required = false;
            this.ltColorCode.Size = new System.Drawing.Size(340, 50);
            this.ltColorCode.TabIndex = 0;
            this.ltColorCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltColorCode.TextValue = "";
            this.ltColorCode.TextChanged += new System.EventHandler(this.ltColorCode_TextChanged);
            this.ltColorCode.Enter += new System.EventHandler(this.FieldFocused);

            // 
            // ltKeyWords
            // 
            this.ltKeyWords.AllCaps = false;
            this.ltKeyWords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ltKeyWords.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltKeyWords.Caption = "Keywords";
            this.ltKeyWords.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "KeyWords", true));
            this.ltKeyWords.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltKeyWords.IsReadOnly = false;
            this.ltKeyWords.Location = new System.Drawing.Point(3, 62);
            this.ltKeyWords.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltKeyWords.MaxLength = 32767;
            this.ltKeyWords.MustBeNumeric = false;
            this.ltKeyWords.Name = "ltKeyWords";
            this.ltKeyWords.Padding = new System.Windows.Forms.Padding(2);
            this.ltKeyWords.PasswordCharacter = '\0';
            this.ltKeyWords.ReadOnly = false;
            this.ltKeyWords.Required = false;
            this.ltKeyWords.Size = new System.Drawing.Size(340, 50);
            this.ltKeyWords.TabIndex = 1;
            this.ltKeyWords.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltKeyWords.TextValue = "";
            // 
            // lcManufacturer
            // 
            this.lcManufacturer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcManufacturer.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcManufacturer.Caption = "Manufacturer";
            this.lcManufacturer.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Manufacturer", true));
            this.lcManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcManufacturer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcManufacturer.IsReadOnly = false;
            this.lcManufacturer.Location = new System.Drawing.Point(3, 120);
            this.lcManufacturer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lcManufacturer.MustBeNumeric = false;
            this.lcManufacturer.Name = "lcManufacturer";
            this.lcManufacturer.Padding = new System.Windows.Forms.Padding(2);
            this.lcManufacturer.Required = false;
            this.lcManufacturer.Size = new System.Drawing.Size(340, 50);
            this.lcManufacturer.TabIndex = 2;
            this.lcManufacturer.TextValue = "";
            this.lcManufacturer.Leave += new System.EventHandler(this.lcManufacturer_Leave);
            // 
            // lcYear
            // 
            this.lcYear.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcYear.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcYear.Caption = "Year";
            this.lcYear.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Year", true));
            this.lcYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcYear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcYear.IsReadOnly = false;
            this.lcYear.Location = new System.Drawing.Point(3, 178);
            this.lcYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lcYear.MustBeNumeric = false;
            this.lcYear.Name = "lcYear";
            this.lcYear.Padding = new System.Windows.Forms.Padding(2);
            this.lcYear.Required = false;
            this.lcYear.Size = new System.Drawing.Size(340, 50);
            this.lcYear.TabIndex = 3;
            this.lcYear.TextValue = "";
            // 
            // ltDescription
            // 
            this.ltDescription.AllCaps = true;
            this.ltDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltDescription.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltDescription.Caption = "Color Description";
            this.ltDescription.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Description", true));
            this.ltDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltDescription.IsReadOnly = false;
            this.ltDescription.Location = new System.Drawing.Point(3, 236);
            this.ltDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltDescription.MaxLength = 32767;
            this.ltDescription.MustBeNumeric = false;
            this.ltDescription.Name = "ltDescription";
            this.ltDescription.Padding = new System.Windows.Forms.Padding(2);
            this.ltDescription.PasswordCharacter = '\0';
            this.ltDescription.ReadOnly = false;
            this.ltDescription.Required = false;
            this.ltDescription.Size = new System.Drawing.Size(340, 50);
            this.ltDescription.TabIndex = 4;
            this.ltDescription.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltDescription.TextValue = "";
            this.ltDescription.TextChanged += new System.EventHandler(this.ltDescription_TextChanged);
            this.ltDescription.Enter += new System.EventHandler(this.FieldFocused);
            // 
            // ltLocation
            // 
            this.ltLocation.AllCaps = true;
            this.ltLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltLocation.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltLocation.Caption = "Application";
            this.ltLocation.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Location", true));
            this.ltLocation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltLocation.IsReadOnly = false;
            this.ltLocation.Location = new System.Drawing.Point(3, 294);
            this.ltLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltLocation.MaxLength = 32767;
            this.ltLocation.MustBeNumeric = false;
            this.ltLocation.Name = "ltLocation";
            this.ltLocation.Padding = new System.Windows.Forms.Padding(2);
            this.ltLocation.PasswordCharacter = '\0';
            this.ltLocation.ReadOnly = false;
            this.ltLocation.Required = false;
            this.ltLocation.Size = new System.Drawing.Size(340, 50);
            this.ltLocation.TabIndex = 5;
            this.ltLocation.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltLocation.TextValue = "";
            this.ltLocation.TextChanged += new System.EventHandler(this.ltLocation_TextChanged);
            this.ltLocation.Enter += new System.EventHandler(this.FieldFocused);
            // 
            // ltFormulaCode
            // 
            this.ltFormulaCode.AllCaps = true;
            this.ltFormulaCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltFormulaCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltFormulaCode.Caption = "Formula Code";
            this.ltFormulaCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "FormulaCode", true));
            this.ltFormulaCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltFormulaCode.IsReadOnly = false;
            this.ltFormulaCode.Location = new System.Drawing.Point(3, 352);
            this.ltFormulaCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltFormulaCode.MaxLength = 32767;
            this.ltFormulaCode.MustBeNumeric = false;
            this.ltFormulaCode.Name = "ltFormulaCode";
            this.ltFormulaCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltFormulaCode.PasswordCharacter = '\0';
            this.ltFormulaCode.ReadOnly = false;
            this.ltFormulaCode.Required = false;
            this.ltFormulaCode.Size = new System.Drawing.Size(340, 50);
            this.ltFormulaCode.TabIndex = 6;
            this.ltFormulaCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltFormulaCode.TextValue = "";
            this.ltFormulaCode.TextChanged += new System.EventHandler(this.ltFormulaCode_TextChanged);
            this.ltFormulaCode.Enter += new System.EventHandler(this.FieldFocused);
            // 
            // ltColorChip
            // 
            this.ltColorChip.AllCaps = true;
            this.ltColorChip.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltColorChip.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltColorChip.Caption = "Color Chip";
            this.ltColorChip.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "ColorChipNumber", true));
            this.ltColorChip.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltColorChip.IsReadOnly = false;
            this.ltColorChip.Location = new System.Drawing.Point(3, 410);
            this.ltColorChip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltColorChip.MaxLength = 32767;
            this.ltColorChip.MustBeNumeric = false;
            this.ltColorChip.Name = "ltColorChip";
            this.ltColorChip.Padding = new System.Windows.Forms.Padding(2);
            this.ltColorChip.PasswordCharacter = '\0';
            this.ltColorChip.ReadOnly = false;
            this.ltColorChip.Required = false;
            this.ltColorChip.Size = new System.Drawing.Size(340, 50);
            this.ltColorChip.TabIndex = 7;
            this.ltColorChip.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltColorChip.TextValue = "";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSearch.DoubleHeight = false;
            this.btnSearch.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(194, 15);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(87, 30);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseStandardStyle = false;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClear.DoubleHeight = false;
            this.btnClear.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(287, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(87, 30);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseStandardStyle = false;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // SearchForm
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 685);
            this.KeyPreview = true;
            this.MinimizeBox = true;
            this.Name = "SearchForm";
            this.Text = "Designs by Brightcoat Labs";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchForm_KeyUp);
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DRANEBEX.Button btnSearch;
        private DRANEBEX.LabelText ltColorCode;
        private DRANEBEX.LabelText ltDescription;
        private DRANEBEX.LabelText ltLocation;
        private DRANEBEX.LabelText ltFormulaCode;
        private DRANEBEX.LabelText ltColorChip;
        private DRANEBEX.Button btnClear;
        private DRANEBEX.LabelCombo lcYear;
        private DRANEBEX.LabelCombo lcManufacturer;
        private DRANEBEX.LabelText ltKeyWords;
    }
}

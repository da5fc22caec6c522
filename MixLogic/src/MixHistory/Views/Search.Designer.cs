namespace MixLogic.MixHistory.Views
{
  partial class Search
  {
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private DRANEBEX.LabelDate ldStartDate;
    private DRANEBEX.LabelDate ldEndDate;
    private DRANEBEX.LabelText ltRepairOrderNumber;
    private DRANEBEX.LabelText labelText1;
    private DRANEBEX.LabelText ltMixDescription;
    private DRANEBEX.LabelCombo lcMixedBy;
    private DRANEBEX.LabelCombo lcMixType;
    private DRANEBEX.Button btnClear;
    private System.Windows.Forms.Panel pnlDivider;

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.ldStartDate = new DRANEBEX.LabelDate();
      this.ldEndDate = new DRANEBEX.LabelDate();
      this.lcMixedBy = new DRANEBEX.LabelCombo();
      this.lcMixType = new DRANEBEX.LabelCombo();
      this.ltMixDescription = new DRANEBEX.LabelText();
      this.pnlDivider = new System.Windows.Forms.Panel();
      this.ltRepairOrderNumber = new DRANEBEX.LabelText();
      this.labelText1 = new DRANEBEX.LabelText();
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
      this.ButtonPanel.Controls.SetChildIndex(this.btnClear, 0);
      // 
      // WorkPanel
      // 
      this.WorkPanel.Controls.Add(this.flowLayoutPanel1);
      // 
      // ModelBindingSource1
      // 
      this.ModelBindingSource1.DataSource = typeof(MixLogic.MixHistory.Models.Search);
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
      this.TheSaveOrSelectButton.Text = "Search";
      this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.ldStartDate);
      this.flowLayoutPanel1.Controls.Add(this.ldEndDate);
      this.flowLayoutPanel1.Controls.Add(this.lcMixedBy);
      this.flowLayoutPanel1.Controls.Add(this.lcMixType);
      this.flowLayoutPanel1.Controls.Add(this.ltMixDescription);
      this.flowLayoutPanel1.Controls.Add(this.pnlDivider);
      this.flowLayoutPanel1.Controls.Add(this.ltRepairOrderNumber);
      this.flowLayoutPanel1.Controls.Add(this.labelText1);
      this.flowLayoutPanel1.Location = new System.Drawing.Point(79, 31);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(390, 269);
      this.flowLayoutPanel1.TabIndex = 0;
      // 
      // ldStartDate
      // 
      this.ldStartDate.Caption = "Start Date";
      this.ldStartDate.DataBindings.Add(new System.Windows.Forms.Binding("DateValue", this.ModelBindingSource1, "StartDate", true));
      this.ldStartDate.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
      this.ldStartDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ldStartDate.Location = new System.Drawing.Point(3, 4);
      this.ldStartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ldStartDate.Name = "ldStartDate";
      this.ldStartDate.Padding = new System.Windows.Forms.Padding(2);
      this.ldStartDate.Required = false;
      this.ldStartDate.Size = new System.Drawing.Size(189, 50);
      this.ldStartDate.TabIndex = 0;
      this.ldStartDate.TextValue = "5/7/2014";
      // 
      // ldEndDate
      // 
      this.ldEndDate.Caption = "End Date";
      this.ldEndDate.DataBindings.Add(new System.Windows.Forms.Binding("DateValue", this.ModelBindingSource1, "EndDate", true));
      this.ldEndDate.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
      this.ldEndDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ldEndDate.Location = new System.Drawing.Point(198, 4);
      this.ldEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ldEndDate.Name = "ldEndDate";
      this.ldEndDate.Padding = new System.Windows.Forms.Padding(2);
      this.ldEndDate.Required = false;
      this.ldEndDate.Size = new System.Drawing.Size(189, 50);
      this.ldEndDate.TabIndex = 1;
      this.ldEndDate.TextValue = "5/7/2014";
      // 
      // lcMixedBy
      // 
      this.lcMixedBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
      this.lcMixedBy.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
      this.lcMixedBy.Caption = "Mixed By";
      this.lcMixedBy.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "MixedBy", true));
      this.lcMixedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lcMixedBy.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lcMixedBy.Location = new System.Drawing.Point(3, 62);
      this.lcMixedBy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lcMixedBy.Name = "lcMixedBy";
      this.lcMixedBy.Padding = new System.Windows.Forms.Padding(2);
      this.lcMixedBy.Required = false;
      this.lcMixedBy.Size = new System.Drawing.Size(189, 50);
      this.lcMixedBy.TabIndex = 2;
      this.lcMixedBy.TextValue = "";
      // 
      // lcMixType
      // 
      this.lcMixType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
      this.lcMixType.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
      this.lcMixType.Caption = "Mix Type";
      this.lcMixType.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "MixType", true));
      this.lcMixType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lcMixType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lcMixType.Location = new System.Drawing.Point(198, 62);
      this.lcMixType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lcMixType.Name = "lcMixType";
      this.lcMixType.Padding = new System.Windows.Forms.Padding(2);
      this.lcMixType.Required = false;
      this.lcMixType.Size = new System.Drawing.Size(189, 50);
      this.lcMixType.TabIndex = 3;
      this.lcMixType.TextValue = "";
      // 
      // ltMixDescription
      // 
      this.ltMixDescription.AllCaps = false;
      this.ltMixDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.ltMixDescription.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.ltMixDescription.Caption = "Mix Description";
      this.ltMixDescription.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "MixDescription", true));
      this.ltMixDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ltMixDescription.Location = new System.Drawing.Point(3, 120);
      this.ltMixDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ltMixDescription.Name = "ltMixDescription";
      this.ltMixDescription.Padding = new System.Windows.Forms.Padding(2);
      this.ltMixDescription.ReadOnly = false;
      this.ltMixDescription.Required = false;
      this.ltMixDescription.Size = new System.Drawing.Size(384, 50);
      this.ltMixDescription.TabIndex = 4;
      this.ltMixDescription.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
      this.ltMixDescription.TextValue = "";
      // 
      // pnlDivider
      // 
      this.pnlDivider.BackColor = System.Drawing.Color.Black;
      this.pnlDivider.Location = new System.Drawing.Point(3, 177);
      this.pnlDivider.Name = "pnlDivider";
      this.pnlDivider.Size = new System.Drawing.Size(384, 2);
      this.pnlDivider.TabIndex = 7;
      // 
      // ltRepairOrderNumber
      // 
      this.ltRepairOrderNumber.AllCaps = false;
      this.ltRepairOrderNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.ltRepairOrderNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.ltRepairOrderNumber.Caption = "Repair Order Number";
      this.ltRepairOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "RepairOrderNumber", true));
      this.ltRepairOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ltRepairOrderNumber.Location = new System.Drawing.Point(3, 186);
      this.ltRepairOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ltRepairOrderNumber.Name = "ltRepairOrderNumber";
      this.ltRepairOrderNumber.Padding = new System.Windows.Forms.Padding(2);
      this.ltRepairOrderNumber.ReadOnly = false;
      this.ltRepairOrderNumber.Required = false;
      this.ltRepairOrderNumber.Size = new System.Drawing.Size(189, 50);
      this.ltRepairOrderNumber.TabIndex = 5;
      this.ltRepairOrderNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
      this.ltRepairOrderNumber.TextValue = "";
      // 
      // labelText1
      // 
      this.labelText1.AllCaps = false;
      this.labelText1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.labelText1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.labelText1.Caption = "Mix Number";
      this.labelText1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "MixNumber", true));
      this.labelText1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelText1.Location = new System.Drawing.Point(198, 186);
      this.labelText1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelText1.Name = "labelText1";
      this.labelText1.Padding = new System.Windows.Forms.Padding(2);
      this.labelText1.ReadOnly = false;
      this.labelText1.Required = false;
      this.labelText1.Size = new System.Drawing.Size(189, 50);
      this.labelText1.TabIndex = 6;
      this.labelText1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
      this.labelText1.TextValue = "";
      // 
      // btnClear
      // 
      this.btnClear.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
      this.btnClear.DoubleHeight = false;
      this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnClear.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.btnClear.ForeColor = System.Drawing.Color.Black;
      this.btnClear.Location = new System.Drawing.Point(241, 15);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(87, 30);
      this.btnClear.TabIndex = 1;
      this.btnClear.Text = "Clear";
      this.btnClear.UseStandardStyle = true;
      this.btnClear.UseVisualStyleBackColor = false;
      this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
      // 
      // Search
      // 
      this.AcceptButton = this.TheSaveOrSelectButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(579, 621);
      this.Name = "Search";
      this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Search;
      this.Text = "Designs by SelreVex";
      this.ButtonPanel.ResumeLayout(false);
      this.WorkPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
} // MixLogic.MixHistory.Views

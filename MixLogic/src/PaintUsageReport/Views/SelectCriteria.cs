/*
 * Builds the report criteria screen and turns its buttons into action codes for the controller.
 * The constructor lays out the controls, then fills the unit-of-measure combo from the configured
 * measures the workstation has selected, sorted, with the workstation default preselected. The
 * controller sets ReportNames to fill the report combo, and changes to that combo show or hide the
 * mark-up field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DRANEBEX;
using MixLogic.Properties;


namespace MixLogic.PaintUsageReport.Views
{
    /// <summary>
    /// Screen for choosing report criteria. Every control binds to ModelBindingSource1, whose data
    /// source is ReportCriteria, so the chosen values reach the model through data binding instead
    /// of through code here.
    /// </summary>
    public class SelectCriteria : BaseScreen 
    {

        private LabelDate dtStart;
        private LabelDate dtEnd;
        private LabelText txtRepairOrderNumber;
        private DRANEBEX.Button btnSubmit;
        private LabelCombo lcReport;
        private LabelText txtMarkup;

        private IContainer components = null;

        public SelectCriteria()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because cmbUOM is only created there.
            Measures();
        }

        /// <summary>
        /// This property can only be set. Each set passes the whole array to lcReport through
        /// LoadList, so the controller sets it after construction, once it knows which reports to
        /// offer.
        /// </summary>
        public TranslationItemValue[] ReportNames
        {
            set
            {
                lcReport.LoadList(value);
            }
        }

        private LabelCombo cmbUOM;
        private void Measures()
        {
            List<string> measureTypes = new List<string>();

            // Settings.Default.Measures is read inside a SoftwareCulture scope, so the singular
            // names matched below are the ones produced under that culture.
            using(new Internationalization.SoftwareCulture())
            {
                foreach (SettingsClasses.Measure m in MixLogic.Properties.Settings.Default.Measures)
                {
                    // A measure counts as selected only when its Singular text is found in
                    // SelectedMeasures as an exact string. When nothing matches, the combo gets an
                    // empty list.
                    if (UserWorkStationSettings.SelectedMeasures.Contains(m.Singular))
                    {
                        measureTypes.Add(m.Singular);
                    }
                }
            }
            // Sorting is ordinal only by the strings as read; the combo shows the measures in this
            // order.
            measureTypes.Sort();

            List<TranslationItemValue> cmbValues = new List<TranslationItemValue>();
            foreach (string s in measureTypes)
            {
                cmbValues.Add(new TranslationItemValue(s));
            }


            cmbUOM.LoadList(cmbValues.ToArray());
            // The default measure is set even if it was filtered out above; TextValue then gets a
            // value that is not in the list.
            var defaultMeasure = new TranslationItemValue(UserWorkStationSettings.DefaultMixMeasure);
            cmbUOM.TextValue = defaultMeasure.ToString();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // 1 signals submit to the screen's listener and -1 signals cancel.
            ActionNotify(1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ActionNotify(-1);
        }

        /// <summary>
        /// The base screen's Submit button sends the same action code as btnSubmit. btnSubmit sits
        /// in ButtonPanel, which InitializeComponent hides.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            ActionNotify(1);
        }

        private void lcReport_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The mark-up field is only for the invoice report. The match is on the displayed text
            // and ignores case, so renaming that entry hides the field.
            txtMarkup.Visible = string.Compare(lcReport.TextValue, "Invoice Report", true) == 0 ? true : false; 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and the three binding sources stay suspended until the end, so the controls are
        /// added and bound in one pass. The fixed dates set here show only until the bound model
        /// supplies its own. Changes to lcReport's text go to lcReport_PropertyChanged with a new
        /// PropertyChangedEventArgs named "TextValue".
        /// </summary>
        private void InitializeComponent() 
        {
            this.dtStart = new DRANEBEX.LabelDate();
            this.dtEnd = new DRANEBEX.LabelDate();
            this.txtRepairOrderNumber = new DRANEBEX.LabelText();
            this.btnSubmit = new DRANEBEX.Button();
            this.lcReport = new DRANEBEX.LabelCombo();
            this.txtMarkup = new DRANEBEX.LabelText();
            this.cmbUOM = new DRANEBEX.LabelCombo();
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnSubmit);
            this.ButtonPanel.Visible = false;
            this.ButtonPanel.Controls.SetChildIndex(this.btnSubmit, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.cmbUOM);
            this.WorkPanel.Controls.Add(this.txtMarkup);
            this.WorkPanel.Controls.Add(this.lcReport);
            this.WorkPanel.Controls.Add(this.txtRepairOrderNumber);
            this.WorkPanel.Controls.Add(this.dtEnd);
            this.WorkPanel.Controls.Add(this.dtStart);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.PaintUsageReport.Models.ReportCriteria);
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
            this.TheSaveOrSelectButton.Text = "Submit";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // dtStart
            // 
            this.dtStart.Caption = "Start Date";
            this.dtStart.DataBindings.Add(new System.Windows.Forms.Binding("DateValue", this.ModelBindingSource1, "StartDate", true));
            this.dtStart.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
            this.dtStart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtStart.Location = new System.Drawing.Point(190, 224);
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
            this.dtEnd.Location = new System.Drawing.Point(190, 282);
            this.dtEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Padding = new System.Windows.Forms.Padding(2);
            this.dtEnd.Required = false;
            this.dtEnd.Size = new System.Drawing.Size(205, 50);
            this.dtEnd.TabIndex = 4;
            this.dtEnd.TextValue = "5/7/2014";
            // 
            // txtRepairOrderNumber
            // 
            this.txtRepairOrderNumber.AllCaps = false;
            this.txtRepairOrderNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtRepairOrderNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtRepairOrderNumber.Caption = "Repair Order Number";
            this.txtRepairOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "RepairOrderNumber", true));
            this.txtRepairOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepairOrderNumber.IsReadOnly = false;
            this.txtRepairOrderNumber.Location = new System.Drawing.Point(190, 166);
            this.txtRepairOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRepairOrderNumber.MaxLength = 32767;
            this.txtRepairOrderNumber.MustBeNumeric = false;
            this.txtRepairOrderNumber.Name = "txtRepairOrderNumber";
            this.txtRepairOrderNumber.Padding = new System.Windows.Forms.Padding(2);
            this.txtRepairOrderNumber.PasswordCharacter = '\0';
            this.txtRepairOrderNumber.ReadOnly = false;
            this.txtRepairOrderNumber.Required = false;
            this.txtRepairOrderNumber.Size = new System.Drawing.Size(205, 50);
            this.txtRepairOrderNumber.TabIndex = 2;
            this.txtRepairOrderNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRepairOrderNumber.TextValue = "";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSubmit.DoubleHeight = false;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnSubmit.ForeColor = System.Drawing.Color.Black;
            this.btnSubmit.Location = new System.Drawing.Point(241, 16);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(87, 30);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseStandardStyle = false;
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lcReport
            // 
            this.lcReport.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.lcReport.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.lcReport.Caption = "Select Report";
            this.lcReport.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "ReportTag", true));
            this.lcReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcReport.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcReport.IsReadOnly = false;
            this.lcReport.Location = new System.Drawing.Point(190, 60);
            this.lcReport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lcReport.MustBeNumeric = false;
            this.lcReport.Name = "lcReport";
            this.lcReport.Padding = new System.Windows.Forms.Padding(2);
            this.lcReport.Required = false;
            this.lcReport.Size = new System.Drawing.Size(205, 50);
            this.lcReport.TabIndex = 0;
            this.lcReport.TextValue = "";
            this.lcReport.TextValueChanged += (s, e) => this.lcReport_PropertyChanged(s, new System.ComponentModel.PropertyChangedEventArgs("TextValue"));
            // 
            // txtMarkup
            // 
            this.txtMarkup.AllCaps = false;
            this.txtMarkup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtMarkup.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtMarkup.Caption = "Mark-Up %";
            this.txtMarkup.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Markup", true));
            this.txtMarkup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMarkup.IsReadOnly = false;
            this.txtMarkup.Location = new System.Drawing.Point(190, 340);
            this.txtMarkup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMarkup.MaxLength = 4;
            this.txtMarkup.MustBeNumeric = true;
            this.txtMarkup.Name = "txtMarkup";
            this.txtMarkup.Padding = new System.Windows.Forms.Padding(2);
            this.txtMarkup.PasswordCharacter = '\0';
            this.txtMarkup.ReadOnly = false;
            this.txtMarkup.Required = false;
            this.txtMarkup.Size = new System.Drawing.Size(205, 50);
            this.txtMarkup.TabIndex = 5;
            this.txtMarkup.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMarkup.TextValue = "";
            this.txtMarkup.Visible = false;
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.cmbUOM.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.cmbUOM.Caption = "Select Unit of Measure";
            this.cmbUOM.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "UnitOfMeasure", true));
            this.cmbUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUOM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUOM.IsReadOnly = false;
            this.cmbUOM.Location = new System.Drawing.Point(190, 111);
            this.cmbUOM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbUOM.MustBeNumeric = false;
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Padding = new System.Windows.Forms.Padding(2);
            this.cmbUOM.Required = false;
            this.cmbUOM.Size = new System.Drawing.Size(205, 50);
            this.cmbUOM.TabIndex = 1;
            this.cmbUOM.TextValue = "";
            // 
            // SelectCriteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 621);
            this.Name = "SelectCriteria";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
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

/*
 * A search screen for paint colours. Ten labelled fields are bound to properties of a SearchForm
 * model through ModelBindingSource1. User actions are reported by passing a SearchFormEventType
 * number to ActionNotify; where a value goes with the event, ActionData is set first. The
 * ISearchForm setters take lists from the caller and load them into combo boxes or text-box
 * autocomplete sources. OnLoad builds the year list and reads optional ini files that change
 * captions or visibility.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MVC;
using Translation;
using System.IO;

namespace MixLogic.ColorSearch.Views
{
    public class EVVATIXSearchForm : DRANEBEX.BaseScreen, ISearchForm, IView
    {
        private DRANEBEX.Button btnClear;
        private DRANEBEX.Button btnSearch;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Bound to the model's OwnerColorCode property, while ltOwnerColorCode_1 is bound to
        /// OwnerColorCode_1.
        /// </summary>
        private DRANEBEX.LabelText ltColorCode;
        private DRANEBEX.LabelCombo lcManufacturer;
        private DRANEBEX.LabelCombo lcModel;
        private DRANEBEX.LabelCombo lcYear;
        private DRANEBEX.LabelText ltDescription;
        private DRANEBEX.LabelCombo lcColorFamily;
        /// <summary>
        /// Bound to ColorChipNumber; OnLoad may replace its caption or hide it.
        /// </summary>
        private DRANEBEX.LabelText ltNavigatorNumber;
        private DRANEBEX.LabelText ltFormulaCode;
        private DRANEBEX.LabelCombo lcPaintSystem;
        private DRANEBEX.LabelText ltOwnerColorCode_1;
        private System.ComponentModel.IContainer components = null;

        public EVVATIXSearchForm()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Eight fields count toward a search: colour code, description, formula code, make,
            // chip number, OEM code, colour family and year. Model and paint system do not count.
            if (string.IsNullOrEmpty(this.ltColorCode.TextValue) && string.IsNullOrEmpty(this.ltDescription.TextValue) && string.IsNullOrEmpty(this.ltFormulaCode.TextValue)
                && string.IsNullOrEmpty(this.lcManufacturer.TextValue) && string.IsNullOrEmpty(this.ltNavigatorNumber.TextValue) && string.IsNullOrEmpty(this.ltOwnerColorCode_1.TextValue)
                && string.IsNullOrEmpty(this.lcColorFamily.TextValue) && string.IsNullOrEmpty(this.lcYear.TextValue))
            {
                string titleText = (string)(trx)"Warning! Too many entries will be returned";
                string msgText = (string)(trx)"Please Enter at least one value in a search field.";
                string headText = (string)(trx)"Please Enter a Search Term";
                // A separate BaseScreen instance is created only to show the message box.
                var result = new DRANEBEX.BaseScreen().ShowMessageBox(headText, titleText, msgText, DialogResult.OK, DialogResult.None, DialogResult.None);
                // btnSearch has DialogResult.OK, so clicking it would close a modal form.
                // Resetting to None keeps the form open.
                this.DialogResult = DialogResult.None;
            }
            else
                ActionNotify((int)SearchFormEventType.SearchClick);

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchFormEventType.ClearClick);
        }

        /// <summary>
        /// Runs on Enter for ltColorCode, ltOwnerColorCode_1 and ltDescription. It raises the
        /// entered field's "Filled" event only when at least one of the other four tracked fields
        /// already holds text. Example: Description holds "RED" and the user enters an empty OEM
        /// code field. NotEmptyCount becomes 1, result becomes OwnerColorCodeFilled and ActionData
        /// becomes "", so the event fires.
        /// </summary>
        private void FieldFocused(object sender, EventArgs e)
        {
            var NotEmptyCount = 0;
            // 99 means the sender was not one of the five tracked controls.
            var result = 99;

            var actionNumbers = new int[] { (int)SearchFormEventType.ColorCodeFilled, (int)SearchFormEventType.DescriptionFilled, (int)SearchFormEventType.FormulaCodeFilled, (int)SearchFormEventType.ManufacturerFilled, (int)SearchFormEventType.OwnerColorCodeFilled };
            // Matched by index with actionNumbers and with the value array below, so all three
            // must keep the same order.
            var controls = new Control[] { ltColorCode, ltDescription, ltFormulaCode, lcManufacturer, ltOwnerColorCode_1 };

            var count = 0;
            foreach (var item in new string[] { ltColorCode.TextValue, ltDescription.TextValue, ltFormulaCode.TextValue, lcManufacturer.TextValue, ltOwnerColorCode_1.TextValue })
            {
                // The sender's own text is never counted, even when it is filled; it goes to the
                // else branch instead.
                if (!string.IsNullOrEmpty(item.Trim()) && controls[count] != sender)
                    NotEmptyCount++;
                else if (sender == controls[count])
                {
                    ActionData = item.Trim();
                    result = actionNumbers[count];
                }

                count++;
            }

            if (NotEmptyCount >= 1 && result != 99)
            {
                ActionNotify(result);
            }
        }

        private void lcManufacturer_Leave(object sender, EventArgs e)
        {
            ActionNotify((int)SearchFormEventType.LcMakeLeave);
        }

        private void ltFormulaCode_TextChanged(object sender, EventArgs e)
        {
            // Fires when the text has exactly one character. That happens on the first keystroke,
            // or when deleting back down to a single character.
            if (ltFormulaCode.TextValue.Length == 1)
            {
                this.ActionData = this.ltFormulaCode.TextValue;
                ActionNotify((int)SearchFormEventType.FormulaCodeChar);
            }
        }

        /// <summary>
        /// F5 presses Search and Delete presses Clear. Both go through PerformClick, so the search
        /// validation still applies.
        /// </summary>
        private void SearchForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                btnSearch.PerformClick();
            if (e.KeyCode == Keys.Delete)
                btnClear.PerformClick();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            List<string> years = new List<string>();
            // Counts down from next year to 1901. If the clock reads year N, the list is "", N+1,
            // N, … 1901, and the blank entry lets the year stay unselected.
            for (int i = DateTime.Now.Year + 1; i > 1900; i--)
            {
                years.Add(i.ToString());
            }

            years.Insert(0, "");
            this.lcYear.LoadList(years.ToArray());

            if (File.Exists("ColorChip.ini"))
            {
                // Each line overwrites the caption, so the last line in the file wins. The path is
                // relative to the process's current directory.
                using (StreamReader sr = new StreamReader("ColorChip.ini"))
                {
                    string line = string.Empty;
                    while ((line = sr.ReadLine()) != null)
                    {
                        ltNavigatorNumber.Caption = line.Trim();
                    }
                }
            }

            if (File.Exists("NoColorChip.ini"))
            {
                // The field is only hidden, so its binding and autocomplete still exist.
                this.ltNavigatorNumber.Visible = false;
            }

            if (File.Exists("ManufacturerTitle.ini"))
            {
                using (StreamReader sr = new StreamReader("ManufacturerTitle.ini"))
                {
                    string line = string.Empty;
                    while ((line = sr.ReadLine()) != null)
                    {
                        lcManufacturer.Caption = line.Trim();
                    }
                }
            }
        }

        #region ISearchForm Members
        public List<string> AutoCompleteLocation
        {
            set
            {
            }
        }

        public List<string> AutoCompletePaintSystemList
        {
            set
            {
                // The blank goes into the caller's own list before it is copied to an array,
                // giving the drop-down an empty first choice.
                value.Insert(0, String.Empty);
                lcPaintSystem.LoadList(value.ToArray());
            }
        }

        public List<string> AutoCompleteManufacturerList
        {
            set
            {
                value.Insert(0, String.Empty);
                lcManufacturer.LoadList(value.ToArray());
            }
        }

        public List<string> AutoCompleteModelList
        {
            set
            {
                value.Insert(0, String.Empty);
                lcModel.LoadList(value.ToArray());
            }
        }

        public List<string> AutoCompleteColorFamilyList
        {
            set
            {
                value.Insert(0, String.Empty);
                lcColorFamily.LoadList(value.ToArray());
            }
        }

        public List<string> AutoCompleteColorCodeList
        {
            set
            {
                // A null or empty list removes the suggestion source. Otherwise a new collection
                // replaces the old one rather than adding to it.
                if (value == null || value.Count == 0)
                    ltColorCode.AutoCompleModeCustomSource = null;
                else
                {
                    ltColorCode.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltColorCode.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        public List<string> AutoCompleteOwnerColorCode_1List
        {
            set
            {
                if (value == null || value.Count == 0)
                    ltOwnerColorCode_1.AutoCompleModeCustomSource = null;
                else
                {
                    ltOwnerColorCode_1.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltOwnerColorCode_1.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        public List<string> AutoCompleteOwnerColorCode_2List
        {
            set
            {
            }
        }

        public List<string> AutoCompleteDescription
        {
            set
            {
                if (value == null || value.Count == 0)
                    ltDescription.AutoCompleModeCustomSource = null;
                else
                {
                    ltDescription.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltDescription.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        public List<string> AutoCompleteFormulaCode
        {
            set
            {
                if (value == null || value.Count == 0)
                    ltFormulaCode.AutoCompleModeCustomSource = null;
                else
                {
                    ltFormulaCode.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltFormulaCode.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        public List<string> AutoCompleteNavigatorNumber
        {
            set
            {
                if (value == null || value.Count == 0)
                    ltNavigatorNumber.AutoCompleModeCustomSource = null;
                else
                {
                    ltNavigatorNumber.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltNavigatorNumber.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        /// <summary>
        /// Passes straight through to the base screen's BindingSource1.
        /// </summary>
        public IBindingSource MainBindingSource
        {
            get { return this.BindingSource1; }
            set { this.BindingSource1 = value; }
        }

        #endregion

        private void lcPaintSystem_Leave(object sender, EventArgs e)
        {
            // Sets the selected paint system before notifying, so the value goes with the
            // PaintSystemLeave event.
            ActionData = lcPaintSystem.TextValue;
            ActionNotify((int)SearchFormEventType.PaintSystemLeave);
        }
        /// <summary>
        /// Frees the designer container's components before the base class runs its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. Only the make binding uses OnPropertyChanged, so the
        /// model sees a new make as soon as it is selected; the other bindings use the default
        /// update mode. AcceptButton routes the Enter key to btnSearch. Only ltFormulaCode has a
        /// TextChanged handler, and only lcPaintSystem and lcManufacturer have Leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClear = new DRANEBEX.Button();
            this.btnSearch = new DRANEBEX.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ltNavigatorNumber = new DRANEBEX.LabelText();
            this.ltColorCode = new DRANEBEX.LabelText();
            this.ltOwnerColorCode_1 = new DRANEBEX.LabelText();
            this.lcPaintSystem = new DRANEBEX.LabelCombo();
            this.lcManufacturer = new DRANEBEX.LabelCombo();
            this.lcModel = new DRANEBEX.LabelCombo();
            this.lcYear = new DRANEBEX.LabelCombo();
            this.ltDescription = new DRANEBEX.LabelText();
            this.lcColorFamily = new DRANEBEX.LabelCombo();
            this.ltFormulaCode = new DRANEBEX.LabelText();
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
            this.ButtonPanel.Location = new System.Drawing.Point(5, 576);
            this.ButtonPanel.Controls.SetChildIndex(this.btnSearch, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnClear, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.flowLayoutPanel1);
            this.WorkPanel.Size = new System.Drawing.Size(569, 496);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.ColorSearch.Models.SearchForm);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(354, 641);
            this.TheHomeButton.TabIndex = 2;
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(104, 641);
            this.TheBackButton.TabIndex = 0;
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(229, 641);
            this.TheSaveOrSelectButton.TabIndex = 1;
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
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseStandardStyle = false;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ltNavigatorNumber);
            this.flowLayoutPanel1.Controls.Add(this.ltColorCode);
            this.flowLayoutPanel1.Controls.Add(this.ltOwnerColorCode_1);
            this.flowLayoutPanel1.Controls.Add(this.lcPaintSystem);
            this.flowLayoutPanel1.Controls.Add(this.lcManufacturer);
            this.flowLayoutPanel1.Controls.Add(this.lcModel);
            this.flowLayoutPanel1.Controls.Add(this.lcYear);
            this.flowLayoutPanel1.Controls.Add(this.ltDescription);
            this.flowLayoutPanel1.Controls.Add(this.lcColorFamily);
            this.flowLayoutPanel1.Controls.Add(this.ltFormulaCode);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(19, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(530, 534);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ltNavigatorNumber
            // 
            this.ltNavigatorNumber.AllCaps = true;
            this.ltNavigatorNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltNavigatorNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltNavigatorNumber.Caption = "Chip Number";
            this.ltNavigatorNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "ColorChipNumber", true));
            this.ltNavigatorNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltNavigatorNumber.IsReadOnly = false;
            this.ltNavigatorNumber.Location = new System.Drawing.Point(3, 4);
            this.ltNavigatorNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltNavigatorNumber.MaxLength = 32767;
            this.ltNavigatorNumber.MustBeNumeric = false;
            this.ltNavigatorNumber.Name = "ltNavigatorNumber";
            this.ltNavigatorNumber.Padding = new System.Windows.Forms.Padding(2);
            this.ltNavigatorNumber.PasswordCharacter = '\0';
            this.ltNavigatorNumber.ReadOnly = false;
            this.ltNavigatorNumber.Required = false;
            this.ltNavigatorNumber.Size = new System.Drawing.Size(170, 50);
            this.ltNavigatorNumber.TabIndex = 0;
            this.ltNavigatorNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltNavigatorNumber.TextValue = "";
            // 
            // ltColorCode
            // 
            this.ltColorCode.AllCaps = true;
            this.ltColorCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltColorCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltColorCode.Caption = "Hollander Number";
            this.ltColorCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "OwnerColorCode", true));
            this.ltColorCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltColorCode.IsReadOnly = false;
            this.ltColorCode.Location = new System.Drawing.Point(179, 4);
            this.ltColorCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltColorCode.MaxLength = 32767;
            this.ltColorCode.MustBeNumeric = false;
            this.ltColorCode.Name = "ltColorCode";
            this.ltColorCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltColorCode.PasswordCharacter = '\0';
            this.ltColorCode.ReadOnly = false;
            this.ltColorCode.Required = false;
            this.ltColorCode.Size = new System.Drawing.Size(170, 50);
            this.ltColorCode.TabIndex = 1;
            this.ltColorCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltColorCode.TextValue = "";
            this.ltColorCode.Enter += new System.EventHandler(this.FieldFocused);
            // 
            // ltOwnerColorCode_1
            // 
            this.ltOwnerColorCode_1.AllCaps = true;
            this.ltOwnerColorCode_1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltOwnerColorCode_1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltOwnerColorCode_1.Caption = "OEM Code";
            this.ltOwnerColorCode_1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "OwnerColorCode_1", true));
            this.ltOwnerColorCode_1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltOwnerColorCode_1.IsReadOnly = false;
            this.ltOwnerColorCode_1.Location = new System.Drawing.Point(355, 4);
            this.ltOwnerColorCode_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ltOwnerColorCode_1.MaxLength = 32767;
            this.ltOwnerColorCode_1.MustBeNumeric = false;
            this.ltOwnerColorCode_1.Name = "ltOwnerColorCode_1";
            this.ltOwnerColorCode_1.Padding = new System.Windows.Forms.Padding(2);
            this.ltOwnerColorCode_1.PasswordCharacter = '\0';
            this.ltOwnerColorCode_1.ReadOnly = false;
            this.ltOwnerColorCode_1.Required = false;
            this.ltOwnerColorCode_1.Size = new System.Drawing.Size(170, 50);
            this.ltOwnerColorCode_1.TabIndex = 2;
            this.ltOwnerColorCode_1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltOwnerColorCode_1.TextValue = "";
            this.ltOwnerColorCode_1.Enter += new System.EventHandler(this.FieldFocused);
            // 
            // lcPaintSystem
            // 
            this.lcPaintSystem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcPaintSystem.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcPaintSystem.Caption = "Paint System";
            this.lcPaintSystem.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "PaintSystem", true));
            this.lcPaintSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcPaintSystem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcPaintSystem.IsReadOnly = false;
            this.lcPaintSystem.Location = new System.Drawing.Point(95, 62);
            this.lcPaintSystem.Margin = new System.Windows.Forms.Padding(95, 4, 3, 4);
            this.lcPaintSystem.MustBeNumeric = false;
            this.lcPaintSystem.Name = "lcPaintSystem";
            this.lcPaintSystem.Padding = new System.Windows.Forms.Padding(2);
            this.lcPaintSystem.Required = false;
            this.lcPaintSystem.Size = new System.Drawing.Size(340, 50);
            this.lcPaintSystem.TabIndex = 3;
            this.lcPaintSystem.TextValue = "";
            this.lcPaintSystem.Leave += new System.EventHandler(this.lcPaintSystem_Leave);
            // 
            // lcManufacturer
            // 
            this.lcManufacturer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcManufacturer.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcManufacturer.Caption = "Make";
            this.lcManufacturer.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Manufacturer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lcManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcManufacturer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcManufacturer.IsReadOnly = false;
            this.lcManufacturer.Location = new System.Drawing.Point(95, 120);
            this.lcManufacturer.Margin = new System.Windows.Forms.Padding(95, 4, 3, 4);
            this.lcManufacturer.MustBeNumeric = false;
            this.lcManufacturer.Name = "lcManufacturer";
            this.lcManufacturer.Padding = new System.Windows.Forms.Padding(2);
            this.lcManufacturer.Required = false;
            this.lcManufacturer.Size = new System.Drawing.Size(340, 50);
            this.lcManufacturer.TabIndex = 4;
            this.lcManufacturer.TextValue = "";
            this.lcManufacturer.Leave += new System.EventHandler(this.lcManufacturer_Leave);
            // 
            // lcModel
            // 
            this.lcModel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcModel.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcModel.Caption = "Model";
            this.lcModel.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Model", true));
            this.lcModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcModel.IsReadOnly = false;
            this.lcModel.Location = new System.Drawing.Point(95, 178);
            this.lcModel.Margin = new System.Windows.Forms.Padding(95, 4, 3, 4);
            this.lcModel.MustBeNumeric = false;
            this.lcModel.Name = "lcModel";
            this.lcModel.Padding = new System.Windows.Forms.Padding(2);
            this.lcModel.Required = false;
            this.lcModel.Size = new System.Drawing.Size(340, 50);
            this.lcModel.TabIndex = 5;
            this.lcModel.TextValue = "";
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
            this.lcYear.Location = new System.Drawing.Point(95, 236);
            this.lcYear.Margin = new System.Windows.Forms.Padding(95, 4, 3, 4);
            this.lcYear.MustBeNumeric = false;
            this.lcYear.Name = "lcYear";
            this.lcYear.Padding = new System.Windows.Forms.Padding(2);
            this.lcYear.Required = false;
            this.lcYear.Size = new System.Drawing.Size(340, 50);
            this.lcYear.TabIndex = 6;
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
            this.ltDescription.Location = new System.Drawing.Point(95, 294);
            this.ltDescription.Margin = new System.Windows.Forms.Padding(95, 4, 3, 4);
            this.ltDescription.MaxLength = 32767;
            this.ltDescription.MustBeNumeric = false;
            this.ltDescription.Name = "ltDescription";
            this.ltDescription.Padding = new System.Windows.Forms.Padding(2);
            this.ltDescription.PasswordCharacter = '\0';
            this.ltDescription.ReadOnly = false;
            this.ltDescription.Required = false;
            this.ltDescription.Size = new System.Drawing.Size(340, 50);
            this.ltDescription.TabIndex = 7;
            this.ltDescription.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltDescription.TextValue = "";
            this.ltDescription.Enter += new System.EventHandler(this.FieldFocused);

            // 
            // lcColorFamily
            // 
            this.lcColorFamily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcColorFamily.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcColorFamily.Caption = "Color Family";
            this.lcColorFamily.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "ColorFamily", true));
            this.lcColorFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcColorFamily.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcColorFamily.IsReadOnly = false;
            this.lcColorFamily.Location = new System.Drawing.Point(95, 352);
            this.lcColorFamily.Margin = new System.Windows.Forms.Padding(95, 4, 3, 4);
            this.lcColorFamily.MustBeNumeric = false;
            this.lcColorFamily.Name = "lcColorFamily";
            this.lcColorFamily.Padding = new System.Windows.Forms.Padding(2);
            this.lcColorFamily.Required = false;
            this.lcColorFamily.Size = new System.Drawing.Size(340, 50);
            this.lcColorFamily.TabIndex = 8;
            this.lcColorFamily.TextValue = "";
            // 
            // ltFormulaCode
            // 
            this.ltFormulaCode.AllCaps = true;
            this.ltFormulaCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ltFormulaCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.ltFormulaCode.Caption = "Formula Number";
            this.ltFormulaCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "FormulaCode", true));
            this.ltFormulaCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltFormulaCode.IsReadOnly = false;
            this.ltFormulaCode.Location = new System.Drawing.Point(95, 410);
            this.ltFormulaCode.Margin = new System.Windows.Forms.Padding(95, 4, 3, 4);
            this.ltFormulaCode.MaxLength = 32767;
            this.ltFormulaCode.MustBeNumeric = false;
            this.ltFormulaCode.Name = "ltFormulaCode";
            this.ltFormulaCode.Padding = new System.Windows.Forms.Padding(2);
            this.ltFormulaCode.PasswordCharacter = '\0';
            this.ltFormulaCode.ReadOnly = false;
            this.ltFormulaCode.Required = false;
            this.ltFormulaCode.Size = new System.Drawing.Size(340, 50);
            this.ltFormulaCode.TabIndex = 9;
            this.ltFormulaCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.ltFormulaCode.TextValue = "";
            this.ltFormulaCode.TextChanged += new System.EventHandler(this.ltFormulaCode_TextChanged);
            // 
            // EVVATIXSearchForm
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 676);
            this.Name = "EVVATIXSearchForm";
            this.Text = "Designs by Brightline Software";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchForm_KeyUp);
            this.ButtonPanel.ResumeLayout(false);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

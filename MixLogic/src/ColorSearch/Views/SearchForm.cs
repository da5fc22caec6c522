namespace MixLogic.ColorSearch.Views
{
    using DRANEBEX;
    using MixLogic.ColorSearch.Models;
    using MVC;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using ConfigurationSettings;
    using MixLogicData;
    using System.Linq;
    
    /// <summary>
    /// Presents the user with inputs for color search.
    /// </summary>
    public partial class SearchForm : BaseScreen, ISearchForm
    {
        private LabelCombo lcPaintSystem;
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchForm"/> class.
        /// </summary>
        public SearchForm()
        {
            this.InitializeComponent();

            // The paint system field exists only for this brand. In every other configuration
            // lcPaintSystem stays null, so each use of it must check for null first.
            if(Configuration.BrandConfiguration == Configuration.eBrandConfiguration.BM_Ireland)
            {
                lcPaintSystem = new LabelCombo();
                this.lcPaintSystem.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.lcPaintSystem.AutoCompleteModeSource = AutoCompleteSource.ListItems;
                this.lcPaintSystem.Caption = "Paint System";
                this.lcPaintSystem.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "PaintSystem", true));
                this.lcPaintSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.lcPaintSystem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lcPaintSystem.IsReadOnly = false;
                // The flow panel ignores this Location and positions the control by its place in
                // the collection.
                this.lcPaintSystem.Location = new System.Drawing.Point(3, 62);
                this.lcPaintSystem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.lcPaintSystem.MustBeNumeric = false;
                this.lcPaintSystem.Name = "lcPaintSystem";
                this.lcPaintSystem.Padding = new System.Windows.Forms.Padding(2);
                this.lcPaintSystem.Required = false;
                this.lcPaintSystem.Size = new System.Drawing.Size(340, 50);
                this.lcPaintSystem.TextValue = "";
                this.lcPaintSystem.Leave += new EventHandler(lcPaintSystem_Leave);
                // Clearing and re-adding is what reorders the fields, because a FlowLayoutPanel
                // places children in collection order. Manufacturer comes first here, and the
                // paint system field sits between colour code and year. The child controls are not
                // disposed, only detached and re-attached.
                flowLayoutPanel1.Controls.Clear();
                // This makes room for one extra field: 50 px of height plus 4 px top and 4 px
                // bottom margin gives 58. The form grows by the same amount so the panel still
                // fits.
                flowLayoutPanel1.Height += 58;
                this.Height += 58;
                flowLayoutPanel1.Controls.Add(lcManufacturer);
                flowLayoutPanel1.Controls.Add(ltColorCode);
                flowLayoutPanel1.Controls.Add(lcPaintSystem);
                flowLayoutPanel1.Controls.Add(lcYear);
                flowLayoutPanel1.Controls.Add(ltKeyWords);
                flowLayoutPanel1.Controls.Add(ltDescription);
                flowLayoutPanel1.Controls.Add(ltLocation);
                flowLayoutPanel1.Controls.Add(ltFormulaCode);
                flowLayoutPanel1.Controls.Add(ltColorChip);
            }
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">Information about the event.</param>
        protected override void OnLoad(EventArgs e)
        {
            List<string> list;
            base.OnLoad(e);

            // BringToFront moves the control to index 0 of the panel's collection, which puts it
            // first in the flow. The keywords check runs after this one, so when both settings are
            // on, keywords ends up first and the colour chip second.
            if (UserInterface.MixLogic.SearchForm.ColorChipIsSecondInputBox)
            {
                // NOTE: below will spoof change the tab index order.
                ltColorChip.BringToFront();
            }

            if (UserInterface.MixLogic.SearchForm.KeywordsAreFirstInputBox)
            {
                // NOTE: below will spoof change the tab index order.
                ltKeyWords.BringToFront();
            }

            // Tab order is renumbered from the final collection order, so tabbing follows the
            // visual order after any reordering above.
            int index = 0;
            foreach (Control ctrl in flowLayoutPanel1.Controls)
            {
                if (ctrl != null)
                {
                    ctrl.TabIndex = index++;
                }
            }

            //Search year autocomplete
            list = new List<string>();
            // The list runs from next year down to 1901. If the current year is Y, that gives Y+1,
            // Y, … 1901, which is Y−1899 entries.
            int year = DateTime.Now.Year + 1;
            while (year > 1900)
            {
                list.Add(year.ToString());
                year--;
            }
            // The blank first entry lets the drop-down list be set back to "no year", since a
            // DropDownList combo only accepts listed items.
            list.Insert(0, "");
            lcYear.LoadList(list.ToArray());

            //Search text change
            ltColorChip.Caption = UserInterface.Nomenclature.Text_For_Color_Chip;

            if (File.Exists("NoColorChip.ini"))
            {
                ltColorChip.Visible = false;
            }

            #region Manufacturer Caption

            if (File.Exists("ManufacturerTitle.ini"))
            {
                using (StreamReader rdr = new StreamReader("ManufacturerTitle.ini"))
                {
                    string line = string.Empty;
                    // Every line overwrites the caption, so the last line of the file wins. An
                    // empty file leaves the designer caption in place.
                    while ((line = rdr.ReadLine()) != null)
                    {
                        lcManufacturer.Caption = line.Trim();
                    }
                }
            }

            #endregion Manufacturer Caption

            Screen curScreen = GetCurrentScreenResolution(this);
            // On a 1024x768 screen the form is shrunk to the working area so it fits above the
            // taskbar.
            if (IsScreenResolutiont1024x768(curScreen))
            {
                this.Height = curScreen.WorkingArea.Height;
            }
        }

        /// <summary>
        /// Sets auto complete paint system list.
        /// </summary>
        public List<string> AutoCompletePaintSystemList
        {
            set
            {
                // This inserts a blank first item into the caller's own list, so that list gains
                // an extra entry. A null value throws here. The blank is inserted even when the
                // paint system field does not exist.
                value.Insert(0, string.Empty);
                if(this.lcPaintSystem != null)
                {
                    this.lcPaintSystem.LoadList(value.ToArray());
                }
            }
        }
        
        /// <summary>
        /// Sets auto complete manufacturer list.
        /// </summary>
        public List<string> AutoCompleteManufacturerList 
        {
            set
            {
                // This changes the caller's list in the same way, adding a leading blank so no
                // manufacturer can be selected. A null value throws.
                value.Insert(0, string.Empty);
                this.lcManufacturer.LoadList(value.ToArray());
            }
        }

        /// <summary>
        /// Sets auto complete model list.
        /// </summary>
        public List<string> AutoCompleteModelList
        {
            set
            {
            }
        }

        /// <summary>
        /// Sets auto complete color family list.
        /// </summary>
        public List<string> AutoCompleteColorFamilyList
        {
            set
            {
            }
        }

        /// <summary>
        /// Sets auto complete color code list.
        /// </summary>
        public List<string> AutoCompleteColorCodeList
        {
            set
            {
                // A null or empty list removes the suggestions entirely instead of leaving an
                // empty source. Each new list replaces the old one rather than adding to it.
                if (value == null || value.Count == 0)
                {
                    ltColorCode.AutoCompleModeCustomSource = null;
                }
                else
                {
                    ltColorCode.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltColorCode.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }
        /// <summary>
        /// Sets auto complete color code list.
        /// </summary>
        public List<string> AutoCompleteOwnerColorCode_1List
        {
            set
            {
            }
        }

        /// <summary>
        /// Sets auto complete color code list.
        /// </summary>
        public List<string> AutoCompleteOwnerColorCode_2List
        {
            set
            {
            }
        }

        /// <summary>
        /// Sets auto complete color description list.
        /// </summary>
        public List<string> AutoCompleteDescription
        {
            set
            {
                if (value == null || value.Count == 0)
                {
                    ltDescription.AutoCompleModeCustomSource = null;
                }
                else
                {
                    ltDescription.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltDescription.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        /// <summary>
        /// Sets auto complete location list.
        /// </summary>
        public List<string> AutoCompleteLocation
        {
            set
            {
                if (value == null || value.Count == 0)
                {
                    ltLocation.AutoCompleModeCustomSource = null;
                }
                else
                {
                    ltLocation.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltLocation.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }


        /// <summary>
        /// Sets auto complete formula code list.
        /// </summary>
        public List<string> AutoCompleteFormulaCode
        {
            set
            {
                if (value == null || value.Count == 0)
                {
                    ltFormulaCode.AutoCompleModeCustomSource = null;
                }
                else
                {
                    ltFormulaCode.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltFormulaCode.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        /// <summary>
        /// Sets auto complete Navigator number list.
        /// </summary>
        public List<string> AutoCompleteNavigatorNumber
        {
            set
            {
                if (value == null || value.Count == 0)
                {
                    ltColorChip.AutoCompleModeCustomSource = null;
                }
                else
                {
                    ltColorChip.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
                    ltColorChip.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }

        //These are intercepted by the container to handle button reactions.
        #region Notification Controls

        /// <summary>
        /// Handles Click events for btnCancel.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Information about the event.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ActionNotify(enumViewController.CANCEL);
        }

        /// <summary>
        /// Handles Click events for btnSearch.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Information about the event.</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search goes ahead only if at least one of these fields holds text. Year and
            // application are not counted, and the paint system only counts when the field exists.
            if (string.IsNullOrEmpty(ltColorCode.TextValue) && string.IsNullOrEmpty(ltDescription.TextValue)
                && string.IsNullOrEmpty(ltFormulaCode.TextValue) && string.IsNullOrEmpty(lcManufacturer.TextValue)
                && string.IsNullOrEmpty(ltColorChip.TextValue) && string.IsNullOrEmpty(ltKeyWords.TextValue)
                && (lcPaintSystem == null || string.IsNullOrEmpty(lcPaintSystem.TextValue)))
            {
                // The button's DialogResult is OK, which would close the form. Resetting it to
                // None keeps the form open when nothing was entered.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                this.ActionNotify(enumViewController.RESULT);
            }
        }

        /// <summary>
        /// Handles Click events for btnClear.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Information about the event.</param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            this.ActionNotify(enumViewController.CLEARCOLORSEARCH);
        }
        #endregion Notification Controls

        /// <summary>
        /// Handles TextChanged events for ltColorCode.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Information about the event.</param>
        private void ltColorCode_TextChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Handles TextChanged events for ltDescription.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Information about the event.</param>
        private void ltDescription_TextChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Handles TextChanged events for ltLocation.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Information about the event.</param>
        private void ltLocation_TextChanged(object sender, EventArgs e)
        {
           
        }

        private void ltFormulaCode_TextChanged(object sender, EventArgs e)
        {
            // This fires only on the first character typed, and only while the application list
            // has no suggestions loaded. The typed character becomes the prefix sent to the
            // controller.
            if (ltFormulaCode.TextValue.Length == 1 && ltLocation.AutoCompleModeCustomSource == null)
            {
                this.ActionData = ltFormulaCode.TextValue;
                this.ActionNotify(enumViewController.TESTGETCACHEDORDERSFROMFORMULACODESTARTSWITH);
            }
        }

       /// <summary>
       /// Handles "Enter" events event.
       /// </summary>
       /// <param name="sender">The object which raised the event.</param>
       /// <param name="e">Information about the event.</param>
        private void FieldFocused(object sender, EventArgs e)
        {
            // notifies a search for the focused field when another field already holds a value

            const int noHandler = 99;
            // handlers, dataValues and controls are parallel arrays, so the same index must refer
            // to the same field in all three. Adding or reordering a field means changing all
            // three together.
            var setCountOfSetFieldss = 0;
            var handler = noHandler;

            var handlers = new int[] {
                (int)enumViewController.SEARCHCOLOR,
                (int)enumViewController.SEARCHDESCRIPTION,
                (int)enumViewController.SEARCHFORMULACODE,
                (int)enumViewController.SEARCHLOCATION,
                (int)enumViewController.SEARCHMANUFACTURER,
            };


            var dataValues = new string[]
            {
                ltColorCode.TextValue,
                ltDescription.TextValue,
                ltFormulaCode.TextValue,
                ltLocation.TextValue,
                lcManufacturer.TextValue
            };

            var controls = new Control[]
            {
                 ltColorCode
                ,ltDescription
                ,ltFormulaCode
                ,ltLocation
                ,lcManufacturer
            };

            for (var i = 0; i < dataValues.Length; i++)
            {
                var dataValue = dataValues[i];

                // Fields other than the one just focused are counted when their trimmed text is
                // non-empty. The focused field supplies the action data and picks the notification
                // instead.
                if (!string.IsNullOrEmpty(dataValue.Trim()) &&
                    controls[i] != sender)
                {
                    setCountOfSetFieldss++;
                }
                else if (sender == controls[i])
                {
                    this.ActionData = dataValue.Trim();
                    handler = handlers[i];
                }
            }

            // A notification is sent only when focus landed on one of the listed fields and at
            // least one other field already has a value. Focusing the first field on an empty form
            // therefore does nothing.
            if(setCountOfSetFieldss >= 1 && handler != noHandler)
            {
                this.ActionNotify((enumViewController)handler);
            }
            
        }
        /// <summary>
        /// Handles search view key down events.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Information about the event.</param>
        private void SearchForm_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form whichever field has focus. F5
            // searches and Delete clears, and both go through the buttons' own click handlers.
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                this.btnSearch.PerformClick();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                this.btnClear.PerformClick();
            }
        }

        private void lcPaintSystem_Leave(object sender, EventArgs e)
        {
            //so analyze data we can filter AutoCompleteManufacturerList to just items in paint system
            ActionData = lcPaintSystem.TextValue;
            // The controller receives the chosen paint system as action data, so it can narrow the
            // other lists, such as manufacturers, to that system.
            ActionNotify(enumViewController.FilterControlsBasedOnPaintSystem);
        }


        #region Public Properties

        /// <summary>
        /// Gets or sets main binding source object.
        /// </summary>
        public IBindingSource MainBindingSource
        {
            get
            {
                return this.BindingSource1;
            }
            set
            {
                this.BindingSource1 = value;
            }
        }
        #endregion Public Properties

        private void lcManufacturer_Leave(object sender, EventArgs e)
        {
            // Leaving the manufacturer field always notifies a manufacturer search, even when the
            // value is blank or unchanged.
            this.ActionNotify(enumViewController.SEARCHMANUFACTURER);
        }
    }
}

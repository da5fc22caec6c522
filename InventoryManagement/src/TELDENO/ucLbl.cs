/*
 * Builds a caption-over-input control whose input is a text box, then swaps in a drop-down, a date
 * picker or a caption-less drop-down in subclasses. Subclasses hide the inner text box and
 * override TextValue, so the numeric and change-tracking members keep working through whatever
 * TextValue returns. Values assigned through TextValue set the baseline for HasChanged, while
 * typing does not. A grid column type is also defined whose editing text box forces capitals.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TELDENO
{
    /// <summary>
    /// A caption over a text box. Numeric values are read from and written to the text.
    /// </summary>
    public class ucLbl : UserControl, DRANEBEX.ITextControl
    {
        public delegate void OnKeyDownDelegate(object sender, KeyEventArgs e);
        /// <summary>
        /// HandleKeyDown is raised with this control as the sender, not the inner text box.
        /// </summary>
        public event OnKeyDownDelegate HandleKeyDown;

        protected readonly Label lblCaption = new Label { Dock = DockStyle.Top, Height = 18 };
        protected readonly TextBox txtInput = new TextBox { Dock = DockStyle.Top };
        /// <summary>
        /// originalText is the baseline for HasChanged, reset only when TextValue is assigned.
        /// </summary>
        private string originalText = string.Empty;

        public ucLbl()
        {
            // The text box is added before the label. With both docked to the top, the later-added
            // label is laid out first and sits above the text box.
            Controls.Add(txtInput);
            Controls.Add(lblCaption);
            // A height of 42 leaves room for the 18-pixel caption and the text box under it.
            Height = 42;
            txtInput.KeyDown += (s, e) => HandleKeyDown?.Invoke(this, e);
            // Leaving the inner text box raises this control's own Leave event.
            txtInput.Leave += (s, e) => OnLeave(e);
        }

        public string Caption { get { return lblCaption.Text; } set { lblCaption.Text = value; } }
        public bool Required { get; set; }
        public bool MustBeNumeric { get; set; }
        public bool MustBeEmailAddress { get; set; }
        public bool IsPhoneNumber { get; set; }
        public int DecimalPlaces { get; set; }
        public bool AllCaps { get { return txtInput.CharacterCasing == CharacterCasing.Upper; } set { txtInput.CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; } }
        public CharacterCasing Casing { get { return txtInput.CharacterCasing; } set { txtInput.CharacterCasing = value; } }
        public HorizontalAlignment InputTextAlignment { get { return txtInput.TextAlign; } set { txtInput.TextAlign = value; } }
        public bool UseSystemPasswordChar { get { return txtInput.UseSystemPasswordChar; } set { txtInput.UseSystemPasswordChar = value; } }
        public virtual bool IsReadOnly { get { return txtInput.ReadOnly; } set { txtInput.ReadOnly = value; } }
        public bool HasChanged { get { return TextValue != originalText; } }

        public virtual string TextValue
        {
            get { return txtInput.Text; }
            // Null becomes empty, and the baseline is reset, so a value set from code counts as
            // unchanged.
            set { txtInput.Text = value ?? string.Empty; originalText = txtInput.Text; }
        }

        public decimal DecimalValue
        {
            // The value is parsed with NumberStyles.Any in the current culture, so group
            // separators and a currency symbol are accepted; for example, "$1,234.50" gives
            // 1234.50 under en-US. Empty or unparsable text gives 0.
            get { decimal d; return decimal.TryParse(TextValue, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0M; }
            // The value is formatted with DecimalPlaces digits; for example, 3.456 with
            // DecimalPlaces of 2 gives "3.46".
            set { TextValue = value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture); }
        }

        public int IntegerValue
        {
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4, and a value beyond
            // the int range throws OverflowException on the cast.
            get { return (int)Math.Round(DecimalValue); }
            set { TextValue = value.ToString(CultureInfo.CurrentCulture); }
        }

        public decimal PercentageValue
        {
            // A percent sign is stripped and the number divided by 100, so "12.5%" gives 0.125.
            get { decimal d; return decimal.TryParse(TextValue.Replace("%", ""), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d / 100M : 0M; }
            // The reverse conversion writes no percent sign: 0.125 with DecimalPlaces of 1 gives
            // "12.5".
            set { TextValue = (value * 100M).ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// This hides Control.Focus so that focus goes to the inner text box.
        /// </summary>
        public new bool Focus() { return txtInput.Focus(); }

        public static explicit operator decimal(ucLbl control) { return control.DecimalValue; }
    }

    /// <summary>
    /// A caption over a drop-down list; SelectedItem is the item's text.
    /// </summary>
    public class ucDdl : ucLbl
    {
        protected readonly ComboBox cboInput = new ComboBox { Dock = DockStyle.Top };
        public event EventHandler SelectedIndexChanged;

        public ucDdl()
        {
            // The inherited text box stays in Controls but is hidden, so the combo box is the only
            // visible input.
            txtInput.Visible = false;
            Controls.Add(cboInput);
            // BringToFront puts the combo box first in the z-order, so it docks last and sits
            // under the caption.
            cboInput.BringToFront();
            cboInput.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            cboInput.Leave += (s, e) => OnLeave(e);
        }

        public ComboBox.ObjectCollection Items { get { return cboInput.Items; } }
        public ComboBoxStyle DropDownStyle { get { return cboInput.DropDownStyle; } set { cboInput.DropDownStyle = value; } }
        public int SelectedIndex { get { return cboInput.SelectedIndex; } set { cboInput.SelectedIndex = value; } }
        public string SelectedItem
        {
            // The getter returns null when nothing is selected.
            get { return cboInput.SelectedItem == null ? null : cboInput.SelectedItem.ToString(); }
            // FindStringExact matches a whole item text, ignoring case, and returns -1 when none
            // matches, which clears the selection.
            set { cboInput.SelectedIndex = cboInput.FindStringExact(value ?? string.Empty); }
        }
        public override string Text { get { return cboInput.Text; } set { cboInput.Text = value; } }
        /// <summary>
        /// Text that matches no item is put into the edit portion instead, which is visible only
        /// when DropDownStyle allows typing.
        /// </summary>
        public override string TextValue { get { return cboInput.Text; } set { SelectedItem = value; if (cboInput.SelectedIndex < 0) cboInput.Text = value ?? string.Empty; } }
        /// <summary>
        /// Read-only disables the combo box, since it has no ReadOnly mode.
        /// </summary>
        public override bool IsReadOnly { get { return !cboInput.Enabled; } set { cboInput.Enabled = !value; } }
    }

    /// <summary>
    /// The drop-down list of ucDdl without its caption.
    /// </summary>
    public class ucJustDropDown : ucDdl
    {
        public ucJustDropDown()
        {
            lblCaption.Visible = false;
            // Without the caption, the control needs only the drop-down's height.
            Height = 24;
        }
    }

    /// <summary>
    /// A caption over a date picker.
    /// </summary>
    public class ucDate : ucLbl
    {
        private readonly DateTimePicker dtpInput = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Short };

        public ucDate()
        {
            txtInput.Visible = false;
            Controls.Add(dtpInput);
            dtpInput.BringToFront();
        }

        public DateTime DateValue { get { return dtpInput.Value; } set { dtpInput.Value = value; } }
        /// <summary>
        /// The text is the current culture's short date. Text that does not parse leaves the date
        /// as it was.
        /// </summary>
        public override string TextValue { get { return dtpInput.Value.ToShortDateString(); } set { DateTime d; if (DateTime.TryParse(value, out d)) dtpInput.Value = d; } }
    }

    /// <summary>
    /// A text column whose editing control types in capitals.
    /// </summary>
    public class DataGridViewUpperCaseTextBoxColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewUpperCaseTextBoxColumn()
        {
            // Every cell the column creates copies this template.
            CellTemplate = new UpperCaseCell();
        }

        private class UpperCaseCell : DataGridViewTextBoxCell
        {
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                // The base call sets up the editing control first; the casing is applied only
                // afterward.
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                // The text editing control derives from TextBox, so the cast normally succeeds;
                // the null check covers any other editing control.
                TextBox tb = DataGridView.EditingControl as TextBox;
                if (tb != null) tb.CharacterCasing = CharacterCasing.Upper;
            }
        }
    }
}

/*
 * Wraps one editor control under a caption row and exposes it through ITextControl, with each
 * subclass supplying GetText and SetText for its editor. The base class keeps the value last set
 * through TextValue so HasChanged can compare it with the editor's current text. Each subclass
 * hooks its editor's change events to OnValueChanged, which relays them as this control's events.
 * IsReadOnly maps to ReadOnly on the text boxes and to Enabled on the combo, date picker and
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRANEBEX
{
    /// <summary>
    /// The labelled input controls: a caption over an editor, a red asterisk beside the caption
    /// when the field is required. TextValue is what validation and bindings read;
    /// TextValueChanged and TextChanged are raised whenever the editor's value changes.
    /// </summary>
    public abstract class LabelControl : UserControl, ITextControl
    {
        readonly Label caption = new Label();
        readonly Label star = new Label();
        bool required = false;
        /// <summary>
        /// The baseline for HasChanged is written only by the TextValue setter, so text typed by
        /// the user or set on the editor directly counts as a change.
        /// </summary>
        string setValue = string.Empty;

        public event EventHandler TextValueChanged;

        /// <summary>
        /// Controls dock in reverse order of addition, so top, added last, takes the upper 20
        /// pixels and the editor docks beneath it. Likewise the star, added after the caption,
        /// claims the right edge before the caption fills the rest. Swapping either pair of Add
        /// calls changes the layout.
        /// </summary>
        protected LabelControl(Control editor)
        {
            caption.Dock = DockStyle.Fill;
            star.Text = "*";
            star.ForeColor = Color.Red;
            star.AutoSize = true;
            star.Dock = DockStyle.Right;
            star.Visible = false;
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 20;
            top.Controls.Add(caption);
            top.Controls.Add(star);
            editor.Dock = DockStyle.Top;
            Controls.Add(editor);
            Controls.Add(top);
            Size = new Size(189, 50);
        }

        public string Caption
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public bool Required
        {
            get { return required; }
            // Only the star's visibility follows the flag; nothing here rejects an empty value.
            set { required = value; star.Visible = value; }
        }

        /// <summary>
        /// Only stored; nothing in this class checks the value against it.
        /// </summary>
        public bool MustBeNumeric { get; set; }

        public abstract bool IsReadOnly { get; set; }

        public string TextValue
        {
            get { return GetText(); }
            // A null becomes the empty string. The baseline is stored before SetText runs, so the
            // editor's change events fire while HasChanged already compares against the new value.
            // A combo given the English value of a translated item returns that English value from
            // GetText, and HasChanged stays false.
            set { setValue = value ?? string.Empty; SetText(setValue); }
        }

        /// <summary>True once the value differs from the one last set through TextValue.</summary>
        public bool HasChanged
        {
            // Ordinal comparison of the editor's current text with the baseline. A LabelDate set
            // from text it cannot parse, or from another date format, reports a change at once,
            // because GetText returns the picker's own short date string.
            get { return GetText() != setValue; }
        }

        protected abstract string GetText();
        protected abstract void SetText(string value);

        /// <summary>
        /// The shared handler raises the UserControl's TextChanged first, then TextValueChanged,
        /// with this control rather than the editor as sender.
        /// </summary>
        protected void OnValueChanged(object sender, EventArgs e)
        {
            OnTextChanged(EventArgs.Empty);
            if (TextValueChanged != null)
            {
                TextValueChanged(this, EventArgs.Empty);
            }
        }
    }

    public class LabelText : LabelControl
    {
        readonly TextBox box;

        public LabelText() : this(new TextBox()) { }

        LabelText(TextBox box) : base(box)
        {
            this.box = box;
            box.TextChanged += OnValueChanged;
            // Forwards the box's key presses through this control's own KeyPress event, so
            // handlers attached to the LabelText see typing in the box.
            box.KeyPress += (s, e) => OnKeyPress(e);
        }

        protected override string GetText() { return box.Text; }
        protected override void SetText(string value) { box.Text = value; }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public override bool IsReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public bool AllCaps
        {
            get { return box.CharacterCasing == CharacterCasing.Upper; }
            // Upper casing converts letters as they are typed; false always restores Normal, not
            // any earlier Lower setting.
            set { box.CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; }
        }

        public int MaxLength
        {
            get { return box.MaxLength; }
            set { box.MaxLength = value; }
        }

        public char PasswordCharacter
        {
            get { return box.PasswordChar; }
            set { box.PasswordChar = value; }
        }

        public HorizontalAlignment TextAlgin
        {
            get { return box.TextAlign; }
            set { box.TextAlign = value; }
        }

        public AutoCompleteMode AutoCompleteMode
        {
            get { return box.AutoCompleteMode; }
            set { box.AutoCompleteMode = value; }
        }

        public AutoCompleteSource AutoCompleteModeSource
        {
            get { return box.AutoCompleteSource; }
            set { box.AutoCompleteSource = value; }
        }

        public AutoCompleteStringCollection AutoCompleModeCustomSource
        {
            get { return box.AutoCompleteCustomSource; }
            set { box.AutoCompleteCustomSource = value; }
        }
    }

    /// <summary>
    /// A caption over a combo box. Items loaded as TranslationItemValue show their translation,
    /// while TextValue reads and matches their English value.
    /// </summary>
    public class LabelCombo : LabelControl
    {
        readonly ComboBox combo;

        public LabelCombo() : this(new ComboBox()) { }

        LabelCombo(ComboBox combo) : base(combo)
        {
            this.combo = combo;
            combo.TextChanged += OnValueChanged;
            // Both events lead to OnValueChanged, so picking an item can raise the change events
            // more than once.
            combo.SelectedIndexChanged += OnValueChanged;
        }

        /// <summary>
        /// Replaces every item but leaves the HasChanged baseline as it was, so set TextValue after
        /// loading to select an item and reset the baseline together.
        /// </summary>
        public void LoadList(object[] items)
        {
            combo.Items.Clear();
            combo.Items.AddRange(items);
        }

        /// <summary>
        /// The English value is returned only while the box still shows the selected item's
        /// translation; once the user edits the text, the typed text is returned instead.
        /// </summary>
        protected override string GetText()
        {
            TranslationItemValue item = combo.SelectedItem as TranslationItemValue;
            if (item != null && item.ToString() == combo.Text)
            {
                return item.English;
            }
            return combo.Text;
        }

        /// <summary>
        /// Selects the first item whose shown text or English value equals the value; if none
        /// matches, the value is written as free text.
        /// </summary>
        protected override void SetText(string value)
        {
            foreach (object o in combo.Items)
            {
                TranslationItemValue item = o as TranslationItemValue;
                if (o.ToString() == value || (item != null && item.English == value))
                {
                    combo.SelectedItem = o;
                    return;
                }
            }
            combo.Text = value;
        }

        /// <summary>
        /// Read-only is shown by disabling the combo, which also stops the list from opening.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return !combo.Enabled; }
            set { combo.Enabled = !value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return combo.DropDownStyle; }
            set { combo.DropDownStyle = value; }
        }

        public AutoCompleteMode AutoCompleteMode
        {
            get { return combo.AutoCompleteMode; }
            set { combo.AutoCompleteMode = value; }
        }

        public AutoCompleteSource AutoCompleteModeSource
        {
            get { return combo.AutoCompleteSource; }
            set { combo.AutoCompleteSource = value; }
        }
    }

    public class LabelMaskedText : LabelControl
    {
        readonly MaskedTextBox box;

        public LabelMaskedText() : this(new MaskedTextBox()) { }

        LabelMaskedText(MaskedTextBox box) : base(box)
        {
            this.box = box;
            box.TextChanged += OnValueChanged;
        }

        protected override string GetText() { return box.Text; }
        protected override void SetText(string value) { box.Text = value; }

        public string Mask
        {
            get { return box.Mask; }
            set { box.Mask = value; }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public override bool IsReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public HorizontalAlignment TextAlgin
        {
            get { return box.TextAlign; }
            set { box.TextAlign = value; }
        }
    }

    public class LabelDate : LabelControl
    {
        readonly DateTimePicker picker;

        /// <summary>
        /// Raised before the shared change events on every change of the picker's value.
        /// </summary>
        public event EventHandler DateValueChanged;

        public LabelDate() : this(new DateTimePicker()) { }

        LabelDate(DateTimePicker picker) : base(picker)
        {
            this.picker = picker;
            picker.Format = DateTimePickerFormat.Short;
            picker.ValueChanged += (s, e) =>
            {
                if (DateValueChanged != null)
                {
                    DateValueChanged(this, EventArgs.Empty);
                }
                OnValueChanged(s, e);
            };
        }

        public DateTime DateValue
        {
            get { return picker.Value; }
            set { picker.Value = value; }
        }

        /// <summary>
        /// Uses the current culture's short date, so TextValue drops the time of day.
        /// </summary>
        protected override string GetText() { return picker.Value.ToShortDateString(); }

        /// <summary>
        /// Text that does not parse is ignored, and the picker keeps its previous date.
        /// </summary>
        protected override void SetText(string value)
        {
            DateTime d;
            if (DateTime.TryParse(value, out d))
            {
                picker.Value = d;
            }
        }

        public override bool IsReadOnly
        {
            get { return !picker.Enabled; }
            set { picker.Enabled = !value; }
        }
    }

    public class LabelButton : LabelControl
    {
        readonly Button button;

        public LabelButton() : this(new Button()) { }

        LabelButton(Button button) : base(button)
        {
            this.button = button;
            button.TextChanged += OnValueChanged;
        }

        protected override string GetText() { return button.Text; }
        protected override void SetText(string value) { button.Text = value; }

        public override bool IsReadOnly
        {
            get { return !button.Enabled; }
            set { button.Enabled = !value; }
        }
    }
}

/*
 * Provides a base Windows Forms screen that derived views inherit for a shared look and an IView
 * contract. On load it passes control captions through Translate, asks the OnUpdateViewState
 * handler for state bits, picks the initial focus, applies Styles colours and centres the Back,
 * Save/Select and Home buttons along the bottom. OnPaint draws a title, a description and a
 * clickable breadcrumb built from the static NavigationHistory. OnActivated, OnClosed and HideView
 * keep that history in step with the static CurrentView. Back, Home and breadcrumb clicks go out
 * through OnAction as negative action ids, and helpers validate ITextControl fields and show modal
 * MessageForm notices.
 */
namespace DRANEBEX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using MVC;

    /// <summary>
    /// A controller drives the screen through ShowView, HideView, CloseView, the three
    /// BindingSource properties and the OnAction, OnSelectionChanged and OnUpdateViewState events.
    /// Derived screens put their fields on WorkPanel, which fills the area between the 80 px header
    /// padding and the 40 px bottom strip.
    /// </summary>
    public class BaseScreen : Form, IView
    {
        /// <summary>
        /// Docked to the bottom; buttons added to it get the shared background images through
        /// ButtonPanel_ControlAdded.
        /// </summary>
        protected System.Windows.Forms.Panel ButtonPanel;
        protected System.Windows.Forms.Panel WorkPanel;
        /// <summary>
        /// Owned by the components container; the BindingSource1 to BindingSource3 properties
        /// expose them to the controller wrapped in MyBindingSource.
        /// </summary>
        protected BindingSource ModelBindingSource1;
        protected BindingSource ModelBindingSource2;
        protected BindingSource ModelBindingSource3;
        /// <summary>
        /// The navigation buttons sit directly on the form, not in ButtonPanel, so they keep their
        /// own colours instead of the shared images. The SaveSelectButton setter, PositionButtons
        /// and OnShown lay them out.
        /// </summary>
        protected Button TheHomeButton;
        protected Button TheBackButton;
        protected Button TheSaveOrSelectButton;
        private System.Windows.Forms.Panel ThePanelDivider;
        private IContainer components = null;

        /// <summary>
        /// Read by OnActivated; when false the screen neither joins NavigationHistory nor hides or
        /// replaces CurrentView.
        /// </summary>
        bool m_AutoHideViews = true;
        public BaseScreen()
        {
            // InitializeComponent must run first because it assigns the designer's BackgroundImage
            // and Icon, which the static branding below then replaces.
            InitializeComponent();

            // Painting everything in WM_PAINT with double buffering and user paint keeps the drawn
            // header from flickering. ResizeRedraw repaints the whole client area on resize, so
            // the right-aligned breadcrumb follows the edge.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            if (!this.DesignMode)
            {
                // BannerImage and BrandedIcon are static, so they only affect screens constructed
                // after they are set; a null value keeps the designer's image or icon.
                if (BannerImage != null)
                {
                    this.BackgroundImage = BannerImage;
                }
                if (BrandedIcon != null)
                {
                    this.Icon = BrandedIcon;
                }
            }

        }
        public static Icon BrandedIcon = null;
        public static Image BannerImage { get; set; }
        [Category("SelreVex"), Description("AutoHide Views")]
        public bool AutoHideViews
        {
            get { return this.m_AutoHideViews; }
            set
            {
                this.m_AutoHideViews = value;
            }
        }
        /// <summary>
        /// Format strings for CheckDataIsValid, where {0} receives the field's Caption; Caption
        /// "Name" gives "For example, Name is a required field.".
        /// </summary>
        const string GenericRequired = "For example, {0} is a required field.";
        const string GenericMustBeNumeric = "For example, {0} must be a numeric value.";
        /// <summary>
        /// Action ids raised through ActionNotify, negative to keep them apart from ids a derived
        /// screen raises. For NavigateBackAction, ActionData holds the index of the target
        /// breadcrumb.
        /// </summary>
        const int NavigateHomeAction = -1;
        const int NavigateBackAction = -2;

        /// <summary>
        /// True only when the display's full bounds, not its working area, are exactly 1024 by 768;
        /// a null screen gives false.
        /// </summary>
        public static bool IsScreenResolutiont1024x768(Screen src)
        {
            if (src == null)
            {
                return false;
            }
            return src.Bounds.Width == 1024 && src.Bounds.Height == 768;
        }
        /// <summary>
        /// Returns the display that holds the largest part of the form, as Screen.FromControl does.
        /// </summary>
        public static Screen GetCurrentScreenResolution(Form f)
        {
            return Screen.FromControl(f);
        }

        /// <summary>
        /// Raises OnViewShown every time the form becomes visible again, for example after HideView
        /// and ShowView, not only on the first show; hiding raises nothing.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                if (this.OnViewShown != null)
                {
                    this.OnViewShown(this);
                }
            }
        }
        /// <summary>
        /// Load-time setup runs in a fixed order: padding, caption translation, state from the
        /// controller, initial focus, then colours. PositionButtons comes last so it sees the final
        /// button visibility.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                // A message box drops Back and Home and its bottom strip shrinks from 40 to 10 px;
                // the 80 px top stays for the header that OnPaint draws.
                if (IsMessageBox)
                {
                    this.TheBackButton.Visible = false;
                    this.TheHomeButton.Visible = false;
                    this.Padding = new Padding(5, 80, 5, 10);
                }
                else
                {
                    this.Padding = new Padding(5, 80, 5, 40);
                }
                // Only the form's direct children are passed here; Translate recurses into
                // containers, so nested fields are reached through their parents.
                foreach (Control control in this.Controls)
                {
                    this.Translate(control);
                }

				//Tell the derived view to populate its controls from the model
				//This usually involves querying the model object and putting its
				//properties into local fields
				if (this.OnUpdateViewState != null)
				{
					// The handler sets the state bits through its out parameter. The result goes
					// to the UpdateViewState override.
					ulong State = 0;
                    this.OnUpdateViewState(this, out State);
                    this.UpdateViewState(State);
                }

                // Focus goes to the first DataGridView, TextBox or ComboBox found depth-first in
                // WorkPanel. When there is none, the AcceptButton gets focus; the SaveSelectButton
                // setter makes the Save/Select button the AcceptButton when it is shown.
                if (!this.FindDefaultTextFocus(this.WorkPanel))
                {
                    if (this.AcceptButton != null)
                    {
                        System.Windows.Forms.Button btn = this.AcceptButton as System.Windows.Forms.Button;
                        btn.Focus();
                    }
                }

                // The BlackText theme gets a white form background to suit the black title text
                // that OnPaint uses for that theme.
                if (Styles.Theme == Styles.ThemeType.BlackText)
                {
                    this.BackColor = Color.White;
                }

                // General colours are applied before the per-button ones, so a specific value such
                // as HomeButtonBackgroundColor wins over HomeCancelEtcButtonsBackgroundColor. A
                // null value leaves the designer colour in place.
                if (Styles.HomeCancelEtcButtonsBackgroundColor != null)
                {
                    this.TheBackButton.BackColor = Styles.HomeCancelEtcButtonsBackgroundColor.Value;
                    this.TheHomeButton.BackColor = Styles.HomeCancelEtcButtonsBackgroundColor.Value;
                    this.TheSaveOrSelectButton.BackColor = Styles.HomeCancelEtcButtonsBackgroundColor.Value;
                }
                if (Styles.HomeButtonBackgroundColor != null)
                {
                    this.TheHomeButton.BackColor = Styles.HomeButtonBackgroundColor.Value;
                }
                if (Styles.BackButtonBackgroundColor != null)
                {
                    this.TheBackButton.BackColor = Styles.BackButtonBackgroundColor.Value;
                }
                if (Styles.SaveButtonBackgroundColor != null)
                {
                    this.TheSaveOrSelectButton.BackColor = Styles.SaveButtonBackgroundColor.Value;
                }
                if (Styles.HomeCancelEtcButtonsForegroundColor != null)
                {
                    this.TheBackButton.ForeColor = Styles.HomeCancelEtcButtonsForegroundColor.Value;
                    this.TheHomeButton.ForeColor = Styles.HomeCancelEtcButtonsForegroundColor.Value;
                    this.TheSaveOrSelectButton.ForeColor = Styles.HomeCancelEtcButtonsForegroundColor.Value;
                }
                if (Styles.HomeButtonForegroundColor != null)
                {
                    this.TheHomeButton.ForeColor = Styles.HomeButtonForegroundColor.Value;
                }
                if (Styles.BackButtonForegroundColor != null)
                {
                    this.TheBackButton.ForeColor = Styles.BackButtonForegroundColor.Value;
                }
                if (Styles.SaveButtonForegroundColor != null)
                {
                    this.TheSaveOrSelectButton.ForeColor = Styles.SaveButtonForegroundColor.Value;
                }
            }
            // Runs in design mode too, so the designer shows the buttons centred; the message-box
            // visibility set above already counts here.
            this.PositionButtons();
        }
        /// <summary>
        /// Searches depth-first in child order, and the first DataGridView, TextBox or ComboBox
        /// found gets focus and ends the search with true. The result only reports that a candidate
        /// was found, not that Focus succeeded. A leaf control of any other kind yields false.
        /// </summary>
        bool FindDefaultTextFocus(Control control)
        {
            if (control is DataGridView)
            {
                control.Focus();
                return true;
            }
            else if (control is TextBox)
            {
                control.Focus();
                return true;
            }
            else if (control is ComboBox)
            {
                control.Focus();
                return true;
            }
            else
            {
                foreach (Control cctl in control.Controls)
                {
                    if (this.FindDefaultTextFocus(cctl))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Each control is processed once per screen; a control reached a second time, for example
        /// through a later call, is skipped instead of having its text converted again.
        /// </summary>
        List<Control> TranslatedControls = new List<Control>();
        /// <summary>
        /// Passes the caption text of known control kinds through an explicit trx conversion and
        /// back to string, and recurses into containers. The branches form an else-if chain, so a
        /// control matching several kinds is handled by the earliest branch.
        /// </summary>
        void Translate(Control control)
        {
            if (!this.TranslatedControls.Contains(control))
            {
                this.TranslatedControls.Add(control);

                var dgv = control as System.Windows.Forms.DataGridView;

                var lblButton = control as LabelButton;
                var lblCombo = control as LabelCombo;
                var lblDate = control as LabelDate;
                var lblMaskedText = control as LabelMaskedText;
                var lblText = control as LabelText;

                var button = control as Button;

                var tabControl = control as TabControl;
                var groupBox = control as GroupBox;
                var label = control as Label;
                var cbox = control as CheckBox;

                var toolstrip = control as ToolStrip;
                var flowPanel = control as FlowLayoutPanel;

                var pnl = control as Panel;

                var radioButton = control as RadioButton;

                // ToolStrips are handled outside the chain. Only ToolStripButton items change, and
                // the strip then falls through to the final else, which also visits its child
                // controls.
                if (toolstrip != null)
                {
                    foreach (ToolStripItem item in toolstrip.Items)
                    {
                        if (item is ToolStripButton)
                        {
                            item.Text = (string)(trx)item.Text;
                        }
                    }
                }
                if (label != null)
                {
                    label.Text = (string)(trx)label.Text;
                }
                else if (cbox != null)
                {
                    cbox.Text = (string)(trx)cbox.Text;
                }
                else if (groupBox != null)
                {
                    groupBox.Text = (string)(trx)groupBox.Text;
                    foreach (Control gctl in groupBox.Controls)
                    {
                        Translate(gctl);
                    }
                }
                else if (tabControl != null)
                {
                    // Tab page titles change here. The pages themselves are not added to
                    // TranslatedControls; only their children go through Translate.
                    foreach (TabPage tp in tabControl.TabPages)
                    {
                        tp.Text = (string)(trx)tp.Text;
                        foreach (Control tctl in tp.Controls)
                        {
                            Translate(tctl);
                        }
                    }
                }
                else if (lblButton != null)
                {
                    lblButton.Caption = (string)(trx)lblButton.Caption;
                }
                else if (lblCombo != null)
                {
                    lblCombo.Caption = (string)(trx)lblCombo.Caption;
                }
                else
                {
                    // DataGridViews convert their column headers but not their cells. Since they
                    // are not RadioButtons, they still reach the recursion into their child
                    // controls below.
                    if (dgv != null)
                    {
                        foreach (DataGridViewColumn col in dgv.Columns)
                        {
                            col.HeaderText = (string)(trx)col.HeaderText;
                        }
                    }
                    else
                    {
                        // Buttons, LabelDate, LabelMaskedText and LabelText return at once, so any
                        // child controls they host are not visited.
                        if (button != null)
                        {
                            button.Text = (string)(trx)button.Text;
                            return;
                        }
                        else if (lblDate != null)
                        {
                            lblDate.Caption = (string)(trx)lblDate.Caption;
                            return;
                        }
                        else if (lblMaskedText != null)
                        {
                            lblMaskedText.Caption = (string)(trx)lblMaskedText.Caption;
                            return;
                        }
                        else if (lblText != null)
                        {
                            lblText.Caption = (string)(trx)lblText.Caption;
                            return;
                        }
                    }
                    // RadioButtons stop here. Every other control, including plain Panels such as
                    // WorkPanel, has its children visited.
                    if (radioButton != null)
                    {
                        radioButton.Text = (string)(trx)radioButton.Text;
                    }
                    else
                    {
                        foreach (Control tctl in control.Controls)
                        {
                            Translate(tctl);
                        }
                    }
                }
            }
        }
        #region Message Box
        /// <summary>
        /// Picks the text and visibility of TheSaveOrSelectButton through the SaveSelectButton
        /// setter. The lower-case and long names are aliases with equal values, so ShowSelect and
        /// SHOW_SELECT_BUTTON behave exactly like Select, and SaveAndExit like Save.
        /// </summary>
        public enum SaveSelectButtonState
        {
            Hidden = 0,
            Select = 1,
            Save = 2,
            Submit = 3,
            Edit = 4,
            Open = 5,
            Search = 6,
            Login = 7,
            OK = 8,
            Start = 9,
            hidden = Hidden,
            ShowSelect = Select,
            SHOW_SELECT_BUTTON = Select,
            SaveAndExit = Save
        }
        /// <summary>
        /// View-state bits that views test in UpdateViewState; each view gives bit 1 its own
        /// meaning.
        /// </summary>
        [Flags]
        public enum eViewState : ulong
        {
            NO_NAV_PANEL = 1,
            SET_DEFAULT_RATIO = 1
        }
        /// <summary>
        /// Starts as Hidden, matching the designer's invisible button whose text is "Hidden".
        /// </summary>
        SaveSelectButtonState m_SaveSelectButtonState = SaveSelectButtonState.Hidden;
        [Category("SelreVex"), Description("Save/Select Button State")]
        public SaveSelectButtonState SaveSelectButton
        {
            get { return this.m_SaveSelectButtonState; }
            // Each case sets both Text and Visible, and only Hidden makes the button invisible.
            // After the switch the row is re-centred, using the Save/Select button's width for
            // every slot.
            set
            {
                this.m_SaveSelectButtonState = value;
                switch (value)
                {
                    case SaveSelectButtonState.Hidden:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Hidden";
                        this.TheSaveOrSelectButton.Visible = false;
                        break;
                    case SaveSelectButtonState.Save:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Save";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.Select:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Select";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.Submit:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Submit";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.Edit:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Edit";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.Open:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Open";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.Search:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Search";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.Login:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Login";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.OK:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"OK";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                    case SaveSelectButtonState.Start:
                        this.TheSaveOrSelectButton.Text = (string)(trx)"Start";
                        this.TheSaveOrSelectButton.Visible = true;
                        break;
                }
                if (this.TheSaveOrSelectButton.Visible)
                {
                    // Three slots plus two 5 px gaps: with 120 px buttons, width = 370. In a 579
                    // px client area, Back starts at (579 - 370) / 2 = 104, Save/Select at 229 and
                    // Home at 354.
                    int width = this.TheSaveOrSelectButton.Width * 3 + 10;
                    int BackLeft = (this.ClientSize.Width - width) / 2;
                    this.TheBackButton.Left = BackLeft;
                    this.TheSaveOrSelectButton.Left = TheBackButton.Left + TheBackButton.Width + 5;
                    this.TheHomeButton.Left = TheSaveOrSelectButton.Left + TheSaveOrSelectButton.Width + 5;
                    // A visible Save/Select becomes the AcceptButton, so Enter clicks it; the
                    // hidden branch below leaves AcceptButton unchanged.
                    this.AcceptButton = this.TheSaveOrSelectButton;
                }
                else
                {
                    // Two slots: width = 120 * 2 + 5 = 245, so Back is at (579 - 245) / 2 = 167
                    // and Home at 167 + 125 = 292. PositionButtons later lays the row out again
                    // from the actually visible buttons on load and on every resize.
                    int width = this.TheSaveOrSelectButton.Width * 2 + 5;
                    int BackLeft = (this.ClientSize.Width - width) / 2;
                    this.TheBackButton.Left = BackLeft;
                    this.TheHomeButton.Left = this.TheBackButton.Left + this.TheBackButton.Width + 5;
                }
            }
        }
        /// <summary>
        /// Shows a modal MessageForm owned by this screen and returns the DialogResult it closes
        /// with. The three button arguments say which results it offers, and the second and third
        /// default to None.
        /// </summary>
        public DialogResult ShowMessageBox(string title, string description, string message, DialogResult DefaultButton, DialogResult SecondButton = DialogResult.None, DialogResult ThirdButton = DialogResult.None)
        {

            MessageForm form = new MessageForm(title, description, message, DefaultButton, SecondButton, ThirdButton);
            return form.ShowDialog(this);
        }

        /// <summary>
        /// Clears the screen's own DialogResult first, so a modal screen is not closed by a result
        /// set earlier in the same click. The caller's message is appended after the standard text.
        /// </summary>
        protected void ShowMessage_OK_RequiredInformation(string message)
        {
            this.DialogResult = DialogResult.None;
            this.ShowMessageBox(
                (string)(trx)"Required Information Missing",
                (string)(trx)"Some fields are required to contain valid information. After clicking OK, continue to supply the required information.",
                string.Format((string)(trx)"A required field is missing information. Required fields are normally marked with a red asterisk (*). Supply all required information and try to save again. {0}", message),
                DialogResult.OK,
                DialogResult.None,
                DialogResult.None);
        }
        protected void ShowMessage_OK_NumericInvalid(string message)
        {
            this.DialogResult = DialogResult.None;
            this.ShowMessageBox(
                (string)(trx)"Numeric Value Invalid",
                "Some fields are required to be numeric. After clicking OK, enter a numeric value.",
                string.Format((string)(trx)"Do not enter commas, dollar signs or percent signs into numeric fields. Only enter the number itself. {0}", message),
                DialogResult.OK,
                DialogResult.None,
                DialogResult.None);
        }
        /// <summary>
        /// The caller decides from the returned result; only Yes means the user agreed to the
        /// delete.
        /// </summary>
        protected DialogResult ShowMessageConfirmDelete(string message)
        {
            return this.ShowMessageBox(
                (string)(trx)"Confirm Delete",
                (string)(trx)"By clicking Yes, you will permanently delete this item.",
                message,
                DialogResult.Yes,
                DialogResult.No,
                DialogResult.None);
        }
        /// <summary>
        /// Unlike the two validation notices above, this and the confirmations below leave the
        /// form's DialogResult unchanged.
        /// </summary>
        protected DialogResult ShowMessage_OK_Warning(string title, string message)
        {
            return this.ShowMessageBox(
                title,
                (string)(trx)"An action you have attempted to perform has failed. See the message below for the cause of this failure.",
                message,
                DialogResult.OK,
                DialogResult.None,
                DialogResult.None);
        }
        protected DialogResult ShowMessageAreYouSureItemsNotSaved()
        {
            return this.ShowMessageBox(
                (string)(trx)"Confirm Cancel",
                (string)(trx)"By clicking Yes, your changes will NOT be committed to the database.",
                (string)(trx)"Changes you have made have not been saved. Are you sure you want to cancel?",
                DialogResult.Yes,
                DialogResult.No,
                DialogResult.None);
        }
        /// <summary>
        /// IsDataValid calls this when asked to confirm, and any answer other than Yes cancels the
        /// save.
        /// </summary>
        protected DialogResult ShowMessageAreYouSureYouWantToSave()
        {
            return this.ShowMessageBox(
                (string)(trx)"Confirm Save",
                "By clicking Yes, your changes will be committed to the database.",
                (string)(trx)"Are you sure you want to save the changes you have made?",
                DialogResult.Yes,
                DialogResult.No,
                DialogResult.None);
        }
        protected DialogResult ShowMessageSaveComplete(string message)
        {
            return this.ShowMessageBox(
                (string)(trx)"Save Successful",
                (string)(trx)"Your information has successfully been saved.",
                message,
                DialogResult.OK,
                DialogResult.None,
                DialogResult.None);
        }
        /// <summary>
        /// Public, unlike most of these helpers, so code outside the screen can report an empty
        /// search; the dialog's result is discarded.
        /// </summary>
        public void ShowMessageNoResults()
        {
            this.ShowMessageBox(
                (string)(trx)"No Results",
                (string)(trx)"Trying changing or reducing your search criteria.",
                (string)(trx)"No results were found.",
                DialogResult.OK,
                DialogResult.None,
                DialogResult.None);
        }
        /// <summary>
        /// A plain one-button notice whose result is ignored.
        /// </summary>
        public void ShowMessage(string title, string description, string text)
        {
            this.ShowMessageBox(title, description, text, DialogResult.OK, DialogResult.None, DialogResult.None);
        }

        #endregion Message Box
        #region user drawn header desciptions
        /// <summary>
        /// Dialog-style screens override this to true. OnLoad then hides Back and Home, OnPaint
        /// skips the breadcrumb and OnShown leaves the buttons alone. Showing or activating such a
        /// screen also hides neither the parent nor the current view.
        /// </summary>
        protected virtual bool IsMessageBox { get { return false; } }
        /// <summary>
        /// Hit areas of the breadcrumb entries, rebuilt on each paint in the same order as the
        /// titles, so a list index is the crumb index that OnMouseClick reports.
        /// </summary>
        List<RectangleF> NavigationClickRectangles = new List<RectangleF>();

        /// <summary>
        /// Shared by all screens: the last screen activated with AutoHideViews on, or null once
        /// that screen hides itself.
        /// </summary>
        protected static IView CurrentView { get; set; }
        /// <summary>
        /// Stays empty until the first paint looks up a title, and OnPaint keeps any non-empty
        /// value. Setting TopTitle or TitleLookupCode before the first paint therefore decides what
        /// is shown.
        /// </summary>
        protected string TopTitle = string.Empty;
        protected string TopDescription = string.Empty;
        /// <summary>
        /// Fills in the title and description lazily and lets the base paint the background. It
        /// then draws the header into the top padding: a bold shadowed title, a right-aligned
        /// breadcrumb of earlier screens and a centred description.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                this.TopTitle = this.GetType().FullName;
                this.TopDescription = this.GetType().FullName;
                this.Text = "Designs by SelreVex";
            }
            else
            {
                // The window caption is rewritten from FormTitlesDescriptions on every paint, so a
                // Text set by a derived screen only lasts until the next paint.
                this.Text = FormTitlesDescriptions.WindowTitleBarText;
            }

            // The lookup happens once, keyed by TitleLookupCode when it is set and otherwise by
            // the screen's full type name.
            if (string.IsNullOrEmpty(this.TopTitle))
            {
                if (string.IsNullOrEmpty(this.TitleLookupCode))
                {
                    this.TopTitle = FormTitlesDescriptions.GetTitle(this.GetType().FullName);
                    this.TopDescription = FormTitlesDescriptions.GetDescription(this.GetType().FullName);
                }
                else
                {
                    this.TopTitle = FormTitlesDescriptions.GetTitle(this.TitleLookupCode);
                    this.TopDescription = FormTitlesDescriptions.GetDescription(this.TitleLookupCode);
                }
            }

            base.OnPaint(e);

            // A Padding.Top of 0 turns the header off entirely; the standard 80 px leaves room
            // under the title for the description and breadcrumb.
            if (this.Padding.Top != 0)
            {
                // By default the text is white with a black shadow; the BlackText theme swaps the
                // two.
                Color titleColor = Color.White;
                Color descColor = Color.Black;
                if (Styles.Theme == Styles.ThemeType.BlackText)
                {
                    titleColor = Color.Black;
                    descColor = Color.White;
                }
                using (SolidBrush brush = new SolidBrush(titleColor))
                {
                    #region Draw Title
                    SizeF size;
                    using (Font font = new Font("Segoe UI", 16, FontStyle.Bold))
                    {
                        size = e.Graphics.MeasureString(this.TopTitle, font);
                        // The shadow copy goes down first at (2, 2) and the title over it at (0,
                        // 0), so the shadow shows below and to the right.
                        using (SolidBrush bluebrush = new SolidBrush(descColor))
                            e.Graphics.DrawString(this.TopTitle, font, bluebrush, new PointF(2, 2));
                        e.Graphics.DrawString(this.TopTitle, font, brush, new PointF(0, 0));
                    }
                    #endregion

                    #region Draw and handle previous route items
                    if (!this.IsMessageBox)
                    {
                        // NavigationHistory is in activation order, oldest first. Reversing puts
                        // the newest first, and RemoveAt(0) drops that newest entry, normally this
                        // screen itself. For history [Home, Search, Detail] with Detail current,
                        // the text is "Search→Home".
                        List<string> titles = new List<string>();
                        foreach (IView w in NavigationHistory)
                        {
                            titles.Add(w.NavigationTitle);
                        }
                        titles.Reverse();
                        if(titles.Count > 0)
                            titles.RemoveAt(0);
                        string text = string.Join("→", titles.ToArray());
                        using (Font fnt = new Font("Segoe UI", 9, FontStyle.Italic))
                        using (SolidBrush b = new SolidBrush(titleColor))
                        {
                            SizeF msize = e.Graphics.MeasureString(text, fnt);
                            // Right-aligned 10 px from the right edge, with its bottom 5 px above
                            // y = 80, the standard top padding; a 15 px high string starts at y =
                            // 60.
                            PointF mpoint = new PointF(this.ClientRectangle.Width - msize.Width - 10, 80f - (msize.Height + 5));
                            RectangleF rect = new RectangleF(mpoint, msize);
                            e.Graphics.DrawString(text, fnt, b, rect);
                            StringFormat format = new System.Drawing.StringFormat();
                            List<Region> eRegion = new List<Region>();
                            List<CharacterRange> eRange = new List<CharacterRange>();
                            int CharacterRangeIndex = 0;
                            // Each title covers its own length, and the index then skips one
                            // character for the one-character arrow separator: "Search→Home" gives
                            // ranges (0, 6) and (7, 4).
                            for (int i = 0; i < titles.Count; i++)
                            {
                                int length = titles[i].Length;
                                CharacterRange range = new CharacterRange(CharacterRangeIndex, length);
                                eRange.Add(range);
                                CharacterRangeIndex += length;
                                CharacterRangeIndex++;
                            }
                            format.SetMeasurableCharacterRanges(eRange.ToArray());

                            // MeasureCharacterRanges returns one region per range, in order, so
                            // NavigationClickRectangles[i] is the area of titles[i].
                            Region[] ranges = e.Graphics.MeasureCharacterRanges(text, fnt, rect, format);

                            // Cleared and refilled on every paint, so the hit areas follow the
                            // current history and window width.
                            NavigationClickRectangles.Clear();
                            foreach (Region charregion in ranges)
                            {
                                NavigationClickRectangles.Add(charregion.GetBounds(e.Graphics));
                            }
                        }
                    }
                    #endregion

                    // The description sits in a band from y = 27 whose height is Padding.Top - 30
                    // (50 px for the standard 80). It is vertically centred, with its shadow copy
                    // 1 px lower and to the right.
                    using (Font font = new Font("Segoe UI", 10))
                    {
                        StringFormat format = new StringFormat();
                        format.LineAlignment = StringAlignment.Center;
                        using (SolidBrush bluebrush = new SolidBrush(descColor))
                            e.Graphics.DrawString(this.TopDescription, font, bluebrush, new RectangleF(6, 28, this.Width - 20, this.Padding.Top - 30), format);
                        e.Graphics.DrawString(this.TopDescription, font, brush, new RectangleF(5, 27, this.Width - 20, this.Padding.Top - 30), format);
                    }
                }
            }
        }
        #endregion


        #region Mcl Interface
        /// <summary>
        /// Each get wraps the current BindingSource in a new MyBindingSource, so changes made
        /// through the wrapper land on the form's own source. The setter casts, so the value must
        /// itself be a BindingSource.
        /// </summary>
        public IBindingSource BindingSource1
        {
            get {
                return new MyBindingSource(this.ModelBindingSource1);
            }

            set {
                this.ModelBindingSource1 = (BindingSource)value;
            }
        }
        public IBindingSource BindingSource2
        {
            get {
                return new MyBindingSource(this.ModelBindingSource2);
            }

            set {
                this.ModelBindingSource2 = (BindingSource)value;
            }
        
        }
        public IBindingSource BindingSource3
        {
            get {
                return new MyBindingSource(this.ModelBindingSource3);
            }

            set {
                this.ModelBindingSource3 = (BindingSource)value;
            }
        }
        /// <summary>
        /// Extra data for the next OnAction; Back and breadcrumb clicks store the crumb index here
        /// before raising NavigateBackAction.
        /// </summary>
        public object ActionData
        {
            get;
            set;
        }

        /// <summary>
        /// Refreshes BindingSource1 only, and only when its DataSource is the very same instance as
        /// m; other sources and models are ignored.
        /// </summary>
        public void NotificationFromController(IModel m)
        {
            if (ModelBindingSource1.DataSource == m)
            {
                this.ModelBindingSource1.CurrencyManager.Refresh();
            }
        }
        /// <summary>
        /// Makes controls bound to the source re-read the current values, for example after the
        /// model changed outside the binding.
        /// </summary>
        public void RefreshBindingSource1()
        {
            this.ModelBindingSource1.CurrencyManager.Refresh();
        }
        public void RefreshBindingSource2()
        {
            this.ModelBindingSource2.CurrencyManager.Refresh();
        }
        public void RefreshBindingSource3()
        {
            this.ModelBindingSource3.CurrencyManager.Refresh();
        }

        public event SelectionChangedEventHandler OnSelectionChanged;
        public event ActionEventHandler OnAction;
        /// <summary>
        /// The handler fills a ulong of eViewState bits through its out parameter; OnLoad and
        /// PerformUpdateState both hand the result to UpdateViewState.
        /// </summary>
        public event UpdateViewStateEventHandler OnUpdateViewState;

        /// <summary>
        /// Queries the view state from the handler again and pushes it to UpdateViewState;
        /// SelectionChanged calls this after every selection. With no handler attached,
        /// UpdateViewState is not called at all.
        /// </summary>
        protected void PerformUpdateState()
        {
            if (this.OnUpdateViewState != null)
            {
                ulong State = 0;
                this.OnUpdateViewState(this, out State);
                this.UpdateViewState(State);
            }
        }
        /// <summary>
        /// Override point where a derived screen enables, hides or adjusts its controls from the
        /// state bits; the base does nothing.
        /// </summary>
        protected virtual void UpdateViewState(ulong State)
        {
        }
        /// <summary>
        /// Resets the form's DialogResult before raising OnAction, so a result set by the clicked
        /// button, such as Back's Cancel, does not end a modal screen. The reset only happens when
        /// a handler is attached.
        /// </summary>
        protected void ActionNotify(int ActionId)
        {
            if (this.OnAction != null)
            {
                this.DialogResult = DialogResult.None;
                this.OnAction(this, ActionId);
            }
        }

        /// <summary>
        /// Does nothing on a disposed form, so a controller may call it more than once.
        /// </summary>
        public void CloseView()
        {
            if (!this.IsDisposed)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Hides the form if it is still alive and not already hidden. It clears CurrentView
        /// whenever that points here, so the next screen's OnActivated finds nothing to hide.
        /// </summary>
        public void HideView()
        {
            if (!this.IsDisposed)
            {
                if (this.Visible)
                {
                    this.Hide();
                }
            }
            if (CurrentView == this)
            {
                CurrentView = null;
            }
        }
        public event ViewShown OnViewShown;



        /// <summary>
        /// Shows the form modelessly when it is not already visible; a disposed form is ignored.
        /// </summary>
        public void ShowView()
        {
            if (!this.IsDisposed)
            {
                if (!this.Visible)
                {
                    base.Show();
                }
            }
        }
        /// <summary>
        /// Shows this screen, then hides parentView unless it is null, is this screen, or this is a
        /// message box. Application.DoEvents in between lets the new window appear before the
        /// parent goes. It also handles other pending messages, including this form's activation.
        /// </summary>
        public void ShowView(IView parentView)
        {
            if (!this.IsDisposed)
            {
                if (!this.Visible)
                {
                    base.Show();
                    Application.DoEvents();
                    if (parentView != null)
                        if (parentView != this)
                            if (!this.IsMessageBox)
                                parentView.HideView();
                }
            }
        }

        #endregion Mcl Interface

        /// <summary>
        /// The designers centre Back, Save and Home in the 40 px bottom row; Mono moves these
        /// anchorless buttons when a screen's size differs from the base's, so they are put back.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!IsMessageBox)
                foreach (Control navigation in new Control[] { TheBackButton, TheSaveOrSelectButton, TheHomeButton })
                {
                    // Anchored to the bottom, Mono keeps them where they are put.
                    navigation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    // Centres each button vertically in the bottom padding: 621 - 40 + (40 - 30) /
                    // 2 = 586 for the standard form, the same row that PositionButtons uses.
                    navigation.Top = this.ClientSize.Height - this.Padding.Bottom + (this.Padding.Bottom - navigation.Height) / 2;
                }
        }

        /// <summary>
        /// Keeps the shared navigation state in step: the screen joins NavigationHistory and
        /// repaints for the new breadcrumb. It then hides the previous CurrentView if that is
        /// another visible screen and this is not a message box, and becomes CurrentView itself,
        /// even as a message box.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (this.AutoHideViews)
            {
                // The Contains check keeps each screen in the list once, so later activations do
                // not move it and the order reflects first activation only.
                if (!NavigationHistory.Contains(this))
                {
                    NavigationHistory.Add(this);
                    this.Invalidate();
                }
                if (CurrentView != null)
                {
                    if (CurrentView != this)
                    {
                        if (CurrentView.IsVisible() && !this.IsMessageBox)
                        {
                            CurrentView.HideView();
                            // DoEvents lets the hide take effect before CurrentView moves to this
                            // screen.
                            Application.DoEvents();
                        }
                    }
                }
                CurrentView = this;
            }
        }
        /// <summary>
        /// Created on first access and shared by every screen; an entry leaves the list only when
        /// its screen closes.
        /// </summary>
        static List<IView> m_NavigationHistory = null;
        public static List<IView> NavigationHistory
        {
            get
            {
                if (m_NavigationHistory == null)
                {
                    m_NavigationHistory = new List<IView>();
                }
                return m_NavigationHistory;
            }

        }
        /// <summary>
        /// The closed screen leaves the list before base.OnClosed, so other screens drop its crumb
        /// the next time they paint.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (NavigationHistory.Contains(this))
            {
                NavigationHistory.Remove(this);
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Returns false for a disposed form instead of reading Visible.
        /// </summary>
        public bool IsVisible()
        {
            if (!this.IsDisposed)
            {
                return this.Visible;
            }
            return false;
        }
        /// <summary>
        /// Entry point for controls in this assembly to report a selection. It raises
        /// OnSelectionChanged with the data source, member and item, then always refreshes the view
        /// state through PerformUpdateState.
        /// </summary>
        internal void SelectionChanged(object DataSource, string DataMember, object SelectedItem)
        {
            if (this.OnSelectionChanged != null)
            {
                this.OnSelectionChanged(this, DataSource, DataMember, SelectedItem);
            }
            this.PerformUpdateState();
        }

        #region Navigation Title Stuff
        /// <summary>
        /// Reads TopTitle, which stays empty until the first paint, so a screen that has never
        /// painted adds an empty breadcrumb entry.
        /// </summary>
        public string NavigationTitle { get { return this.TopTitle; } }
        /// <summary>
        /// Key for FormTitlesDescriptions; when empty, the full type name is used instead.
        /// </summary>
        public string TitleLookupCode { get; set; }
        /// <summary>
        /// Shows the hand cursor over a breadcrumb entry and the default one elsewhere; the Cursor
        /// checks avoid setting it again on every move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            foreach (RectangleF rf in this.NavigationClickRectangles)
            {
                if (rf.Contains(new PointF(e.X, e.Y)))
                {
                    if (this.Cursor != Cursors.Hand)
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    return;
                }
            }
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The index of the hit rectangle is the crumb index: clicking "Home" in "Search→Home" sets
        /// ActionData to 1 and raises NavigateBackAction. Clicks outside every crumb do nothing.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int count = 0;
            foreach (RectangleF rf in NavigationClickRectangles)
            {
                if (rf.Contains(new PointF(e.X, e.Y)))
                {
                    this.ActionData = count;
                    this.ActionNotify(NavigateBackAction);
                    return;
                }
                count++;
            }
        }
        #endregion

        #region button stuff
        /// <summary>
        /// Only buttons placed in ButtonPanel get the shared styling, and only once their window
        /// handle exists, because btn_HandleCreated does the work.
        /// </summary>
        private void ButtonPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            var btn = e.Control as Button;
            if (btn != null)
            {
                btn.HandleCreated += new EventHandler(this.btn_HandleCreated);
            }
        }
        /// <summary>
        /// Lazily drawn background images shared by all screens: 250 x 28 for normal buttons and
        /// 250 x 50 for buttons taller than 30 px. Each is drawn once from Styles, so later changes
        /// to Styles do not reach them.
        /// </summary>
        static Image m_BackgroundImage = null;
        static Image m_BackgroundImageHover = null;
        static Image m_BackgroundFocus = null;
        static Image m_BackgroundDisabled = null;
        
        static Image m_BigBackgroundImage = null;
        static Image m_BigBackgroundImageHover = null;
        static Image m_BigBackgroundFocus = null;
        static Image m_BigBackgroundDisabled = null;

        /// <summary>
        /// Buttons whose BackColor is Green or Red keep their colours and get no hover or focus
        /// images. Every other button takes the Styles yellow colours, an image chosen by height
        /// and enabled state, and handlers that swap the image. All buttons become flat.
        /// </summary>
        void btn_HandleCreated(object sender, EventArgs e)
        {
            var btn = sender as Button;
            if ((btn.BackColor != Color.Green) && (btn.BackColor != Color.Red))
            {
                btn.BackColor = Styles.YellowButton_BackgroundColor;
                btn.ForeColor = Styles.YellowButton_ForegroundColor;
                // A 30 px button counts as normal size; only heights above 30 get the 50 px
                // images.
                if (btn.Height > 30)
                {
                    btn.BackgroundImage = btn.Enabled ? BigBackgroundImage : BigBackgroundDisabled;
                }
                else
                {
                    btn.BackgroundImage = btn.Enabled ? BaseScreen.ButtonBackGroundImage : BaseScreen.ButtonBackGroundDisabled;
                }
                btn.MouseEnter += new EventHandler(this.btn_MouseEnter);
                btn.MouseLeave += new EventHandler(this.btn_MouseLeave);
                btn.Enter += new EventHandler(this.btn_Enter);
                btn.Leave += new EventHandler(this.btn_Leave);
                btn.GotFocus += new EventHandler(this.btn_Enter);
                btn.EnabledChanged += new EventHandler(this.btn_EnabledChanged);
            }
            btn.FlatStyle = FlatStyle.Flat;
        }
        /// <summary>
        /// The hover image is used only while the mouse is over an enabled, unfocused button.
        /// Otherwise disabled beats focused, which beats the normal image; a focused, enabled 28 px
        /// button under the mouse shows ButtonBackGroundFocus.
        /// </summary>
        void SetButtonBackGround(Button btn, bool MouseOver)
        {
            if (MouseOver && btn.Enabled && !btn.Focused)
            {
                if (btn.Height > 30)
                {
                    btn.BackgroundImage = BigBackgroundImageHover;
                }
                else
                {
                    btn.BackgroundImage = BaseScreen.ButtonBackGroundImageHover;
                }
            }
            else
            {
                if (btn.Height > 30)
                {
                    btn.BackgroundImage = btn.Enabled ? (btn.Focused ? BigBackgroundFocus : BigBackgroundImage) : BigBackgroundDisabled;
                }
                else
                {
                    btn.BackgroundImage = btn.Enabled ? (btn.Focused ? BaseScreen.ButtonBackGroundFocus : BaseScreen.ButtonBackGroundImage) : BaseScreen.ButtonBackGroundDisabled;
                }
            }
        }
        void btn_EnabledChanged(object sender, EventArgs e)
        {
            var btn = sender as Button;
            SetButtonBackGround(btn, false);
        }
        void btn_Enter(object sender, EventArgs e)
        {
            var btn = sender as Button;
            SetButtonBackGround(btn, false);

        }
        void btn_Leave(object sender, EventArgs e)
        {
            var btn = sender as Button;
            btn.BackgroundImage = BaseScreen.ButtonBackGroundImage;
        }
        void btn_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as Button;
            SetButtonBackGround(btn, false);

        }
        void btn_MouseEnter(object sender, EventArgs e)
        {
            var btn = sender as Button;
            SetButtonBackGround(btn, true);
        }

        /// <summary>
        /// Normal large image: a 45 degree gradient from the style colour to white when
        /// YellowButton_UseGradient is set, otherwise a solid fill.
        /// </summary>
        static Image BigBackgroundImage
        {
            get
            {
                if (BaseScreen.m_BigBackgroundImage == null)
                {
                    BaseScreen.m_BigBackgroundImage = new Bitmap(250, 50);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BigBackgroundImage))
                    {
                        if (Styles.YellowButton_UseGradient)
                        {
                            using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 50), Styles.YellowButton_BackgroundColor, Color.White, 45.0f, true))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 50));
                            }
                        }
                        else
                        {
                            using (SolidBrush gb = new SolidBrush(Styles.YellowButton_BackgroundColor))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 50));
                            }
                        }
                    }
                }

                return BaseScreen.m_BigBackgroundImage;
            }
        }
        /// <summary>
        /// Hover reverses the gradient to run from white to the style colour; without gradients it
        /// looks the same as the normal image.
        /// </summary>
        static Image BigBackgroundImageHover
        {
            get
            {
                if (BaseScreen.m_BigBackgroundImageHover == null)
                {
                    BaseScreen.m_BigBackgroundImageHover = new Bitmap(250, 50);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BigBackgroundImageHover))
                    {
                        if (Styles.YellowButton_UseGradient)
                        {
                            using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 50), Color.White, Styles.YellowButton_BackgroundColor, 45.0f, true))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 50));
                            }
                        }
                        else
                        {
                            using (SolidBrush gb = new SolidBrush(Styles.YellowButton_BackgroundColor))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 50));
                            }
                        }

                    }
                }

                return BaseScreen.m_BigBackgroundImageHover;
            }
        }
        /// <summary>
        /// Focus uses a white-to-green gradient, or the plain style colour when gradients are off.
        /// </summary>
        static Image BigBackgroundFocus
        {
            get
            {
                if (BaseScreen.m_BigBackgroundFocus == null)
                {
                    BaseScreen.m_BigBackgroundFocus = new Bitmap(250, 50);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BigBackgroundFocus))
                    {
                        if (Styles.YellowButton_UseGradient)
                        {
                            using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 50), Color.White, Color.Green, 45.0f, true))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 50));
                            }
                        }
                        else
                        {
                            using (SolidBrush gb = new SolidBrush(Styles.YellowButton_BackgroundColor))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 50));
                            }
                        }
                    }
                }

                return BaseScreen.m_BigBackgroundFocus;
            }
        }
        /// <summary>
        /// Disabled is always a silver-to-white gradient, whatever YellowButton_UseGradient says.
        /// </summary>
        static Image BigBackgroundDisabled
        {
            get
            {
                if (BaseScreen.m_BigBackgroundDisabled == null)
                {
                    BaseScreen.m_BigBackgroundDisabled = new Bitmap(250, 50);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BigBackgroundDisabled))
                    {
                        using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 50), Color.Silver, Color.White, 45.0f, true))
                        {
                            g.FillRectangle(gb, new Rectangle(0, 0, 250, 50));
                        }
                    }
                }

                return BaseScreen.m_BigBackgroundDisabled;
            }
        }


        /// <summary>
        /// Virtual hook taking an adjust code; the base does nothing, so only overriding screens
        /// react.
        /// </summary>
        public virtual void ViewAdjust(int adjustcode)
        {
        }

        private static Image ButtonBackGroundDisabled
        {
            get
            {
                if (BaseScreen.m_BackgroundDisabled == null)
                {
                    BaseScreen.m_BackgroundDisabled = new Bitmap(250, 28);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BackgroundDisabled))
                    {
                        using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 28), Color.Silver, Color.White, 45.0f, true))
                        {
                            g.FillRectangle(gb, new Rectangle(0, 0, 250, 28));
                        }
                    }
                }

                return BaseScreen.m_BackgroundDisabled;
            }
        }
        private static Image ButtonBackGroundImage
        {
            get
            {
                if (BaseScreen.m_BackgroundImage == null)
                {
                    BaseScreen.m_BackgroundImage = new Bitmap(250, 28);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BackgroundImage))
                    {
                        if (Styles.YellowButton_UseGradient)
                        {
                            using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 28), Styles.YellowButton_BackgroundColor, Color.White, 45.0f, true))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 28));
                            }
                        }
                        else
                        {
                            using (SolidBrush gb = new SolidBrush(Styles.YellowButton_BackgroundColor))
                            {
                                g.FillRectangle(gb, new Rectangle(0, 0, 250, 28));
                            }
                        }
                    }
                }

                return BaseScreen.m_BackgroundImage;
            }
        }
        /// <summary>
        /// The 28 px hover and focus images are always gradients; of the small images, only the
        /// normal one follows YellowButton_UseGradient.
        /// </summary>
        private static Image ButtonBackGroundImageHover
        {
            get
            {
                if (BaseScreen.m_BackgroundImageHover == null)
                {
                    BaseScreen.m_BackgroundImageHover = new Bitmap(250, 28);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BackgroundImageHover))
                    {
                        using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 28), Color.White, Styles.YellowButton_BackgroundColor, 45.0f, true))
                        {
                            g.FillRectangle(gb, new Rectangle(0, 0, 250, 28));
                        }
                    }
                }

                return BaseScreen.m_BackgroundImageHover;
            }
        }
        private static Image ButtonBackGroundFocus
        {
            get
            {
                if (BaseScreen.m_BackgroundFocus == null)
                {
                    BaseScreen.m_BackgroundFocus = new Bitmap(250, 28);

                    using (Graphics g = Graphics.FromImage(BaseScreen.m_BackgroundFocus))
                    {
                        using (LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0, 250, 28), Color.White, Color.Green, 45.0f, true))
                        {
                            g.FillRectangle(gb, new Rectangle(0, 0, 250, 28));
                        }
                    }
                }

                return BaseScreen.m_BackgroundFocus;
            }
        }
        /// <summary>
        /// Back always targets crumb 0, the same target as clicking the leftmost breadcrumb.
        /// Because it is the form's CancelButton, Escape does the same.
        /// </summary>
        private void TheBackButton_Click(object sender, EventArgs e)
        {
            this.ActionData = 0;
            this.ActionNotify(NavigateBackAction);
        }
        /// <summary>
        /// Home sends NavigateHomeAction without setting ActionData, so any value a previous action
        /// left there remains.
        /// </summary>
        private void TheHomeButton_Click(object sender, EventArgs e)
        {
            this.ActionNotify(NavigateHomeAction);
        }
        #endregion

        #region Positional stuff
        /// <summary>
        /// Places the visible buttons among Back, Save/Select and Home, in that order, centred with
        /// 5 px gaps and 5 px above the bottom edge. With only Back and Home at 120 px in a 579 x
        /// 621 client area, width = 245, x starts at 167 and y = 621 - 35 = 586. Hidden buttons
        /// take no space.
        /// </summary>
        private void PositionButtons()
        {
            var controls = new Control[] { 
                this.TheBackButton,
                this.TheSaveOrSelectButton,
                TheHomeButton 
            };

            int width = 0;
            int Visibleweight = 0;
            for (int i = 0; i < controls.Length; i++)
            {
                if (controls[i].Visible)
                {
                    width += controls[i].Width;
                    Visibleweight++;
                }
            }
            // There is one gap fewer than there are visible buttons; with none visible the width
            // becomes -5, but then no button is placed.
            width += 5 * (Visibleweight - 1);

            // TheBackButton's height sets the row for all three, so the buttons are expected to
            // share one height.
            Point nxt = new Point((ClientSize.Width - width) / 2, ClientSize.Height - (TheBackButton.Height + 5));
            for (int i = 0; i < controls.Length; i++)
            {
                if (controls[i].Visible)
                {
                    controls[i].Location = nxt;
                    nxt = new Point(nxt.X + controls[i].Width + 5, nxt.Y);
                }
            }
        }
        /// <summary>
        /// Re-centres the button row whenever the client size changes.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.PositionButtons();
        }
        #endregion
        #region Data Stuff
        /// <summary>
        /// Validates the fields under ContainerControl and, if asked, confirms the save. The form's
        /// DialogResult ends as OK only when the data is valid and any confirmation was answered
        /// Yes. In every other case it is None, which keeps a modal screen open.
        /// </summary>
        protected bool IsDataValid(Control ContainerControl, bool ShowConfirmSave)
        {
            if (CheckDataIsValid(ContainerControl))
            {
                if (ShowConfirmSave)
                {
                    if (this.ShowMessageAreYouSureYouWantToSave() != DialogResult.Yes)
                    {
                        this.DialogResult = DialogResult.None;
                        return false;
                    }
                }
                this.DialogResult = DialogResult.OK;
                return true;
            }
            this.DialogResult = DialogResult.None;
            return false;
        }

        /// <summary>
        /// Walks the controls depth-first in Controls order and stops at the first failure, after
        /// showing its message, switching to its tab and focusing it. For each ITextControl the
        /// required check runs before the numeric one. Other controls are searched through their
        /// children, and an empty container returns true.
        /// </summary>
        protected bool CheckDataIsValid(Control ContainerControl)
        {
            // Iterating a copy means changes to ContainerControl.Controls made during the checks
            // do not disturb the loop.
            List<Control> Children = new List<Control>();
            foreach (Control chilObj in ContainerControl.Controls)
            {
                Children.Add(chilObj);
            }
            foreach (Control chilObj in Children)
            {
                if (chilObj is ITextControl)
                {
                    ITextControl tc = (ITextControl)chilObj;
                    if (tc.Required)
                    {
                        // IsEmptyText trims the value as a side effect, so whitespace-only input
                        // counts as empty and is cleared.
                        if (this.IsEmptyText(tc))
                        {
                            this.ShowMessage_OK_RequiredInformation(string.Format((string)(trx)GenericRequired, tc.Caption));
                            this.DialogResult = DialogResult.None;
                            this.SwitchTabs(chilObj);
                            chilObj.Focus();
                            return false;
                        }
                    }
                    if (tc.MustBeNumeric)
                    {
                        // An empty MustBeNumeric field fails here too, because decimal.TryParse
                        // rejects an empty string.
                        if (!this.IsNumeric(tc))
                        {
                            this.SwitchTabs(chilObj);
                            this.ShowMessage_OK_NumericInvalid(string.Format((string)(trx)GenericMustBeNumeric, tc.Caption));
                            this.DialogResult = DialogResult.None;
                            chilObj.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    if (chilObj.Controls.Count > 0)
                    {
                        if (!CheckDataIsValid(chilObj))
                        {
                            this.DialogResult = DialogResult.None;
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckDataIsValid(chilObj))
                        {
                            this.DialogResult = DialogResult.None;
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Walks up from the control's parent and selects the innermost TabPage that holds it, so a
        /// field on a hidden tab comes into view before it gets focus. The walk stops at the first
        /// TabPage or at the form.
        /// </summary>
        private void SwitchTabs(Control control)
        {
            for (Control item = control.Parent; item != null; item = item.Parent)
            {
                if (item is TabPage)
                {
                    ((TabControl)item.Parent).SelectedTab = item as TabPage;
                    break;
                }
                if (item == this)
                    break;
            }
        }
        /// <summary>
        /// Trims only when the first or last character is whitespace, so an already trimmed value
        /// is not reassigned; " 42 " becomes "42".
        /// </summary>
        protected void TrimText(ITextControl tc)
        {
            if (tc.TextValue.Length > 0)
            {
                if (char.IsWhiteSpace(tc.TextValue[0]) || char.IsWhiteSpace(tc.TextValue[tc.TextValue.Length - 1]))
                {
                    tc.TextValue = tc.TextValue.Trim();
                }
            }
        }
        protected bool IsEmptyText(ITextControl tc)
        {
            TrimText(tc);
            if (string.IsNullOrEmpty(tc.TextValue))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Trims, then parses with decimal.TryParse in the current culture: " 12.5 " passes, while
        /// "$5", "5%" or an empty value fail.
        /// </summary>
        protected bool IsNumeric(ITextControl tc)
        {
            TrimText(tc);
            decimal d;
            if (decimal.TryParse(tc.TextValue, out d))
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Adapter that exposes the form's BindingSource to the controller through IBindingSource.
        /// Every property reads and writes straight through to the wrapped source, so the wrapper
        /// holds no state of its own.
        /// </summary>
        protected class MyBindingSource : IBindingSource
        {
            BindingSource bs = null;
            public MyBindingSource(BindingSource bs)
            {
                this.bs = bs;
            }
            public object DataSource
            {
                get { return this.bs.DataSource; }
                set { this.bs.DataSource = value; }
            }
            public string DataMember
            {
                get { return this.bs.DataMember; }
                set { this.bs.DataMember = value; }
            }
            public bool AllowNew
            {
                get { return this.bs.AllowNew; }
                set { this.bs.AllowNew = value; }
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the three BindingSources, before the base
        /// disposes the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 579 x 621 client area: ButtonPanel docked to the bottom with a
        /// hidden divider, and WorkPanel filling the rest inside the 5/80/5/40 padding. The three
        /// 120 x 30 navigation buttons are added directly to the form. Back is the CancelButton
        /// with a Cancel result, and Save/Select starts hidden. The initial hand cursor lasts until
        /// OnMouseMove resets it on the first move away from a breadcrumb.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseScreen));
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.ThePanelDivider = new System.Windows.Forms.Panel();
            this.WorkPanel = new System.Windows.Forms.Panel();
            this.ModelBindingSource1 = new BindingSource(this.components);
            this.ModelBindingSource2 = new BindingSource(this.components);
            this.ModelBindingSource3 = new BindingSource(this.components);
            this.TheBackButton = new Button();
            this.TheHomeButton = new Button();
            this.TheSaveOrSelectButton = new Button();
            this.ButtonPanel.SuspendLayout();
            ((ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.ThePanelDivider);
            this.ButtonPanel.Dock = DockStyle.Bottom;
            this.ButtonPanel.Location = new Point(5, 521);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new Size(569, 60);
            this.ButtonPanel.TabIndex = 1;
            this.ButtonPanel.ControlAdded += new ControlEventHandler(this.ButtonPanel_ControlAdded);
            // 
            // ThePanelDivider
            // 
            this.ThePanelDivider.BackColor = Color.Black;
            this.ThePanelDivider.Dock = DockStyle.Top;
            this.ThePanelDivider.Location = new Point(0, 0);
            this.ThePanelDivider.Name = "ThePanelDivider";
            this.ThePanelDivider.Size = new Size(569, 1);
            this.ThePanelDivider.TabIndex = 0;
            this.ThePanelDivider.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Dock = DockStyle.Fill;
            this.WorkPanel.Location = new Point(5, 80);
            this.WorkPanel.Name = "WorkPanel";
            this.WorkPanel.Size = new Size(569, 441);
            this.WorkPanel.TabIndex = 0;
            // 
            // TheBackButton
            // 
            this.TheBackButton.Anchor = AnchorStyles.None;
            this.TheBackButton.BackColor = Color.OrangeRed;
            this.TheBackButton.DialogResult = DialogResult.Cancel;
            this.TheBackButton.DoubleHeight = false;
            this.TheBackButton.FlatStyle = FlatStyle.Flat;
            this.TheBackButton.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TheBackButton.ForeColor = Color.White;
            this.TheBackButton.Location = new Point(165, 560);
            this.TheBackButton.Name = "TheBackButton";
            this.TheBackButton.Size = new Size(120, 30);
            this.TheBackButton.TabIndex = 300;
            this.TheBackButton.Text = "Back";
            this.TheBackButton.UseStandardStyle = false;
            this.TheBackButton.UseVisualStyleBackColor = false;
            this.TheBackButton.Click += new EventHandler(this.TheBackButton_Click);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Anchor = AnchorStyles.None;
            this.TheHomeButton.BackColor = Color.DarkCyan;
            this.TheHomeButton.DoubleHeight = false;
            this.TheHomeButton.FlatStyle = FlatStyle.Flat;
            this.TheHomeButton.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TheHomeButton.ForeColor = Color.White;
            this.TheHomeButton.Location = new Point(292, 560);
            this.TheHomeButton.Name = "TheHomeButton";
            this.TheHomeButton.Size = new Size(120, 30);
            this.TheHomeButton.TabIndex = 302;
            this.TheHomeButton.Text = "Home";
            this.TheHomeButton.UseStandardStyle = false;
            this.TheHomeButton.UseVisualStyleBackColor = false;
            this.TheHomeButton.Click += new EventHandler(this.TheHomeButton_Click);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Anchor = AnchorStyles.None;
            this.TheSaveOrSelectButton.BackColor = Color.DarkGoldenrod;
            this.TheSaveOrSelectButton.DoubleHeight = false;
            this.TheSaveOrSelectButton.FlatStyle = FlatStyle.Flat;
            this.TheSaveOrSelectButton.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TheSaveOrSelectButton.ForeColor = Color.White;
            this.TheSaveOrSelectButton.Location = new Point(229, 560);
            this.TheSaveOrSelectButton.Name = "TheSaveOrSelectButton";
            this.TheSaveOrSelectButton.Size = new Size(120, 30);
            this.TheSaveOrSelectButton.TabIndex = 301;
            this.TheSaveOrSelectButton.Text = "Hidden";
            this.TheSaveOrSelectButton.UseStandardStyle = false;
            this.TheSaveOrSelectButton.UseVisualStyleBackColor = false;
            this.TheSaveOrSelectButton.Visible = false;
            // 
            // BaseScreen
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton = this.TheBackButton;
            this.ClientSize = new Size(579, 621);
            this.Controls.Add(this.TheSaveOrSelectButton);
            this.Controls.Add(this.TheBackButton);
            this.Controls.Add(this.TheHomeButton);
            this.Controls.Add(this.WorkPanel);
            this.Controls.Add(this.ButtonPanel);
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseScreen";
            this.Padding = new Padding(5, 80, 5, 40);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BaseScreen";
            this.ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

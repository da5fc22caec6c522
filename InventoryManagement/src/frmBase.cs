using System.Linq;
using System.Windows.Forms;

using InventoryManagement.Data;

namespace InventoryManagement
{
    /// <summary>
    /// BaseScreen whose message-box look a caller may set.
    /// </summary>
    public class frmBaseScreen : DRANEBEX.BaseScreen
    {
        internal bool isMessageBox;
        protected override bool IsMessageBox { get { return isMessageBox; } }
    }

    /// <summary>
    /// The inventory screens' base: BaseScreen's work panel as panel1, and the session's account
    /// and company data.
    /// </summary>
    public class frmBase : frmBaseScreen
    {
        protected Panel panel1 { get { return WorkPanel; } }

        public new bool IsMessageBox { get { return isMessageBox; } set { isMessageBox = value; } }

        /// <summary>
        /// The inventory screens are shown with ShowDialog over the one that opened them, so
        /// BaseScreen's auto-hide would hide that one for good (and under Mono a hidden modal
        /// form ends its ShowDialog).
        /// </summary>
        public frmBase()
        {
            AutoHideViews = false;
        }

        /// <summary>
        /// Under Mono a modal form closes as soon as its DialogResult is set: by a button's
        /// DialogResult before the button's Click handlers run, and by IsDataValid's OK before
        /// the caller has saved, so a failed check closed the form and the closing prompts came
        /// in the middle of a save. The buttons' results are taken over here and, like
        /// IsDataValid's OK, set after the click's handlers, unless a handler set its own during
        /// that click (a result set by a double-click or a tool strip button is not kept for the
        /// next button). Home gives Back's result.
        /// </summary>
        DialogResult clickResult;
        bool clickResultSet;
        static readonly object ClickEvent = (typeof(Control).GetField("ClickEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
            ?? typeof(Control).GetField("EventClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)).GetValue(null);

        /// <summary>
        /// Home closes the screen without saving, as Back does, and then, as Home does in MixLogic's
        /// flows, the screen it was shown over, which presses its own Home once it gets control
        /// back (its closing prompt comes over it), and so on up to the hub, which stays. The
        /// windows shown modeless over a screen (Find Product, a QOH history) are enabled again
        /// with it but do not go on.
        /// </summary>
        static frmBase homeNext;

        void StepHome()
        {
            if (homeNext != this)
                return;
            homeNext = null;
            TheHomeButton.PerformClick();
        }

        public new DialogResult DialogResult
        {
            get { return base.DialogResult; }
            set { clickResult = value; clickResultSet = true; base.DialogResult = value; }
        }

        protected new bool IsDataValid(Control ContainerControl, bool ShowConfirmSave)
        {
            bool valid = CheckDataIsValid(ContainerControl) && (!ShowConfirmSave || ShowMessageAreYouSureYouWantToSave() == DialogResult.Yes);
            clickResult = valid ? DialogResult.OK : DialogResult.None;
            clickResultSet = true;
            return valid;
        }

        void TakeOverButtonResults(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                Button button = child as Button;
                if (button != null)
                {
                    DialogResult result = button == TheHomeButton ? DialogResult.Cancel : button.DialogResult;
                    button.DialogResult = DialogResult.None;
                    // The click begins with no result set: its handlers come after this one.
                    System.ComponentModel.EventHandlerList events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component)
                        .GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(button, null);
                    System.Delegate handlers = events[ClickEvent];
                    events[ClickEvent] = new System.EventHandler(delegate { clickResultSet = false; });
                    events.AddHandler(ClickEvent, handlers);
                    button.Click += delegate
                    {
                        if (!clickResultSet)
                            clickResult = result;
                        if (clickResult != DialogResult.None && base.DialogResult == DialogResult.None)
                        {
                            homeNext = button == TheHomeButton && Modal && Owner is frmBase && Owner.Modal ? (frmBase)Owner : null;
                            base.DialogResult = clickResult;
                            if (base.DialogResult == DialogResult.None)
                                homeNext = null;
                            // A result closes a modal form only, so a window shown modeless over a screen is
                            // closed here (the hub, with no screen open, stays).
                            if (!Modal && Application.OpenForms.Cast<Form>().Any(form => form.Modal))
                                Close();
                        }
                        clickResultSet = false;
                    };
                }
                TakeOverButtonResults(child);
            }
        }

        /// <summary>
        /// The screen's title and description come from this program's FormTitles and
        /// FormDescriptions, by the form's class name.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            if (!DesignMode && string.IsNullOrEmpty(TopTitle))
            {
                TopTitle = FormTitlesDescriptions.GetTitle(GetType().Name);
                TopDescription = FormTitlesDescriptions.GetDescription(GetType().Name);
            }
            base.OnLoad(e);
            if (!DesignMode)
                TakeOverButtonResults(this);
        }

        /// <summary>
        /// Windows such as Find Product and the QOH history are shown modeless over a screen that
        /// runs with ShowDialog. Mono activates that screen again whenever such a window is
        /// activated and neither has an ApplicationContext, so the window stayed behind the
        /// screen: a modeless window has none, and when a dialog ends (a message box, Add Product)
        /// Mono clears the context of the last form with one that it enables again, which was the
        /// screen. The screens shown with ShowDialog get a context back as such a window is shown,
        /// and each window takes one as a dialog disables it, so that it is the form cleared. Mono
        /// then activates the dialog's owner, which put Product Maintenance over Find Product after
        /// its "already in the list" message: the window that was active as the dialog disabled it
        /// is activated again once the dialog is over, as Windows does.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !Modal)
                foreach (Form form in Application.OpenForms)
                    if (form.Modal)
                        KeepContext(form);
        }

        bool activeAtDialog;

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            if (!Enabled)
            {
                KeepContext(this);
                activeAtDialog = !Modal && ActiveForm == this;
            }
            else if (activeAtDialog)
                BeginInvoke(new MethodInvoker(Activate));
            // A screen shown over this one ended: with Home, this one goes on home.
            if (Enabled && homeNext == this)
                BeginInvoke(new MethodInvoker(StepHome));
            base.OnEnabledChanged(e);
        }

        static void KeepContext(Form form)
        {
            if (System.Type.GetType("Mono.Runtime") == null)
                return;
            System.Reflection.FieldInfo context = typeof(Form).GetField("context", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (context.GetValue(form) == null)
                context.SetValue(form, new ApplicationContext());
        }

        internal Account AccountData { get { return Session.AccountData; } }
        internal Company CompanyData { get { return Session.CompanyData; } }

        /// <summary>
        /// Lays the Back, Save/Select and Home buttons out again for the current button state.
        /// </summary>
        protected void PositionButtons()
        {
            SaveSelectButton = SaveSelectButton;
        }

        /// <summary>
        /// ShowMessageBox with the buttons after the first ones given left out.
        /// </summary>
        public DialogResult ShowMessageBox(string title, string description, string message, DialogResult DefaultButton = DialogResult.OK, DialogResult SecondButton = DialogResult.None)
        {
            return ShowMessageBox(title, description, message, DefaultButton, SecondButton, DialogResult.None);
        }

        protected DialogResult ShowMessageConfirmDeactivation(string message)
        {
            return ShowMessageBox((string)(trx)"Confirm Deactivate", (string)(trx)"By clicking Yes, the items will be deactivated.", message, DialogResult.Yes, DialogResult.No, DialogResult.None);
        }

        protected DialogResult ShowMessageConfirmArchive(string message)
        {
            return ShowMessageBox((string)(trx)"Confirm Archive", (string)(trx)"By clicking Yes, the items will be archived.", message, DialogResult.Yes, DialogResult.No, DialogResult.None);
        }
    }
}

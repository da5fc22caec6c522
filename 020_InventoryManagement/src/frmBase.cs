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

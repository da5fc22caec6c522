/*
 * Settings tab page that lists primers and clears in a grid, with a checkbox bound to each item's
 * Selected property. LoadSettings copies Data.Preferences.PrimersClears into the model and binds
 * it. SaveSettings writes the model's Items back, and VerifySettings accepts anything.
 */
using ApplicationIntegration.SettingsIntegration;

namespace MixLogic.Settings.Views
{
    public partial class PrimersClears : System.Windows.Forms.UserControl, ISettingUI
    {
        private Models.PrimersClears primerClears = new Models.PrimersClears();

        public PrimersClears()
        {
            InitializeComponent();
        }

        #region ISettingUI Members

        public void LoadSettings()
        {
            primerClears.Items.AddRange(Data.Preferences.PrimersClears);
            bsPrimersClears.DataSource = primerClears;
            bsPrimersClears.DataMember = "BindingListItems";
        }

        public bool VerifySettings()
        {
            return true;
        }

        public void SaveSettings()
        {
            Data.Preferences.PrimersClears = primerClears.Items;
        }

        public string TabPageCaption()
        {
            return "Primers / Clears";
        }

        #endregion
    }
}

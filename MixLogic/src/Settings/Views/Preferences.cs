/*
 * Builds the Preferences settings tab and moves its values between the controls and
 * Data.Preferences. The constructor only lays out the fixed controls. LoadSettings fills the
 * option lists, binds each control to a property of the Defaults object and appends two selection
 * grids, one for measures and one for paint systems. VerifySettings accepts the tab only when the
 * default mix amount is above zero, and SaveSettings writes the bound defaults and both item lists
 * back. LoadSettings has to run before the other two, because it is the only place defaults is
 * set.
 */
using System.Windows.Forms;
using ApplicationIntegration.SettingsIntegration;
using DRANEBEX;

namespace MixLogic.Settings.Views
{
    /// <summary>
    /// Settings tab for the mixing preferences: password rule, default amount and unit, default
    /// solids, inventory update after mixing, the measures offered and the paint systems sold.
    /// </summary>
    public class Preferences : UserControl, ISettingUI
    {
        /// <summary>
        /// Set only by LoadSettings. Every control binding targets this object, so edits collect in
        /// it, and SaveSettings hands this same object back.
        /// </summary>
        Models.Defaults defaults;
        /// <summary>
        /// These two models back the selection grids, and SaveSettings writes their Items back to
        /// Data.Preferences.
        /// </summary>
        readonly Models.Measure measures = new Models.Measure();
        readonly Models.PaintSystems paintSystems = new Models.PaintSystems();
        readonly LabelCombo lcPassword = new LabelCombo { Caption = "Password Required", DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        readonly LabelText ltAmount = new LabelText { Caption = "Default Mix Amount", Width = 240 };
        readonly LabelCombo lcUOM = new LabelCombo { Caption = "Default Unit of Measure", DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        readonly LabelCombo lcSolids35 = new LabelCombo { Caption = "Default Solids (3.5 VOC)", DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        readonly LabelCombo lcSolidsSolvent = new LabelCombo { Caption = "Default Solids (Solvent)", DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        readonly CheckBox cbInventory = new CheckBox { Text = "Update inventory after mixing", Width = 240 };
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public Preferences()
        {
            Dock = DockStyle.Fill;
            // Only the six fixed controls go in here. LoadSettings appends the two grids later, so
            // in the flow they come after the checkbox.
            panel.Controls.AddRange(new Control[] { lcPassword, ltAmount, lcUOM, lcSolids35, lcSolidsSolvent, cbInventory });
            Controls.Add(panel);
        }

        /// <summary>
        /// Builds a two-column grid over the model's BindingListItems: an editable checkbox bound
        /// to Selected and a read-only text column for the given property. Rows can be neither
        /// added nor deleted, so the user can only tick or untick the entries already in the list.
        /// </summary>
        static System.Windows.Forms.DataGridView SelectGrid(object model, string property, string header)
        {
            System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView { Width = 480, Height = 160, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Selected", HeaderText = "", Width = 30 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = (string)(trx)header, ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.DataSource = new BindingSource(model, "BindingListItems");
            return grid;
        }

        public void LoadSettings()
        {
            lcPassword.LoadList(Data.Preferences.PasswordRequirementOptions().ToArray());
            lcUOM.LoadList(Data.Preferences.UnitOfMeasureOptions().ToArray());
            // With the high-solids flag set, the 3.5 VOC list is filled from
            // PS35VOCWithHighSolids, and otherwise from PS35VOC. The solvent list below always
            // uses PSSolvent.
            UserWorkStationSettings.eSolidsPaintSystem ps35 = ApplicationIntegration.MixLogix.Settings.IxveTec_Allow35VOCHighSolids ? UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids : UserWorkStationSettings.eSolidsPaintSystem.PS35VOC;
            lcSolids35.LoadList(Data.Preferences.SolidsOptions(ps35).ToArray());
            lcSolidsSolvent.LoadList(Data.Preferences.SolidsOptions(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent).ToArray());

            defaults = Data.Preferences.Defaults;
            // Passing formattingEnabled true and DataSourceUpdateMode.OnPropertyChanged pushes
            // each control change into defaults immediately, rather than waiting for validation
            // when the control loses focus.
            lcPassword.DataBindings.Add("TextValue", defaults, "PasswordRequirement", true, DataSourceUpdateMode.OnPropertyChanged);
            ltAmount.DataBindings.Add("TextValue", defaults, "DefaultMixAmount", true, DataSourceUpdateMode.OnPropertyChanged);
            lcUOM.DataBindings.Add("TextValue", defaults, "DefaultMixUOM", true, DataSourceUpdateMode.OnPropertyChanged);
            lcSolids35.DataBindings.Add("TextValue", defaults, "DefaultSolids_35VOC", true, DataSourceUpdateMode.OnPropertyChanged);
            lcSolidsSolvent.DataBindings.Add("TextValue", defaults, "DefaultSolids_Solvent", true, DataSourceUpdateMode.OnPropertyChanged);
            cbInventory.DataBindings.Add("Checked", defaults, "UpdateInventoryAfterMixing", true, DataSourceUpdateMode.OnPropertyChanged);

            measures.Items.AddRange(Data.Preferences.Measures);
            paintSystems.Items.AddRange(Data.Preferences.PaintSystems);
            panel.Controls.Add(SelectGrid(measures, "MeasureDescription", "Measures"));
            panel.Controls.Add(SelectGrid(paintSystems, "PaintSystemDescription", "Paint Systems"));
        }

        public bool VerifySettings()
        {
            // Only the amount is checked, so 0 or -1 fails and 1 passes. This throws if
            // LoadSettings has not run, because defaults is then still null.
            return defaults.DefaultMixAmount > 0;
        }

        public void SaveSettings()
        {
            // All three values are written back by plain assignment: the bound defaults object and
            // both Items lists are passed as they are.
            Data.Preferences.Defaults = defaults;
            Data.Preferences.Measures = measures.Items;
            Data.Preferences.PaintSystems = paintSystems.Items;
        }

        public string TabPageCaption()
        {
            return (string)(trx)"Preferences";
        }
    }
}

/*
 * Displays usage search results in a grid and passes the user's choices back to a controller as
 * numeric action codes through ActionNotify. The controller calls ViewAdjust with its own codes to
 * toggle the accent button, re-apply detail columns or relabel the shared Save/Select button. The
 * constructor builds the designer layout and adds brand-specific columns and an edit mode. OnLoad
 * then applies the configured headers, visibility and column order, marker-file overrides and
 * window size. In edit mode a double-click decides whether a cell may change, CellBeginEdit swaps
 * in a combo box filled from a lookup, and CellEndEdit refreshes dependent columns and asks the
 * controller to refresh. State is shared with other code through the static IsDataModified flag,
 * the controller's SelectedIndex and the grid settings object, which this screen both reads and
 * writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MixLogic.ColorSearch.Data;
using MixLogic.ColorSearch.Controllers;
using MixLogic.ColorSearch.Models;
using ConfigurationSettings;

namespace MixLogic.ColorSearch.Views
{
    /// <summary>
    /// The base screen is not shown, but this class uses what it provides: ActionNotify and
    /// ViewAdjust, the button and work panels, the shared Save/Select button with its
    /// SaveSelectButton state, ModelBindingSource1 (the grid's data source) and the
    /// screen-resolution helpers.
    /// </summary>
    public class UsageResultsNormal : DRANEBEX.BaseScreen
    {
        // ViewAdjust codes
        private const int kSelectButtonShow = 0;
        /// <summary>
        /// Code 0 hides the accent button and code 1 shows it. These values must match the numbers
        /// the controller passes to ViewAdjust, because the switch compares against them directly.
        /// </summary>
        private const int kAccentButtonShow = 1;
        /// <summary>
        /// Code 2 re-applies the detail column visibility from the grid settings and then repaints
        /// the grid.
        /// </summary>
        private const int kAccentButtonChanged = 2;
        /// <summary>
        /// Code 3 recomputes the Save/Select button state from the shared modified flag.
        /// </summary>
        private const int kSaveSelectButtonUpdate = 3;

        // ActionNotify codes
        private const int kCancel = -1;
        /// <summary>
        /// kCancel and kSelect come from the cancel and select handlers. The shared Save/Select
        /// button also sends kSelect when there are no unsaved edits.
        /// </summary>
        private const int kSelect = 1;
        /// <summary>
        /// Sent when the accent colours button is clicked.
        /// </summary>
        private const int kWantAccentColors = 2;
        /// <summary>
        /// Sent after the show/hide details click has written the new column settings, so the
        /// controller sees the updated values.
        /// </summary>
        private const int kDetailsToggled = 3;
        /// <summary>
        /// Sent only after the user answers Yes to the save confirmation.
        /// </summary>
        private const int kSaveChangesToDatabase = 4;
        /// <summary>
        /// Sent from CellEndEdit right after the controller's SelectedIndex is set, so the
        /// controller can tell which row changed.
        /// </summary>
        private const int kEditUsageResultsRefresh = 5;
        /// <summary>
        /// Sent on every CurrentItemChanged of the region binding source, including changes that
        /// originate in code.
        /// </summary>
        private const int kRegionNameSelected = 6;

        /// <summary>
        /// These brand-specific columns are created only in the constructor's first brand branch
        /// and stay null for other brands. Lookups by their names then return null, and the
        /// column-order loop in OnLoad skips them.
        /// </summary>
        private DataGridViewTextBoxColumn colChipNumber;
        private DataGridViewTextBoxColumn colColorFlop;
        private DataGridViewTextBoxColumn colPaintSystemShortDesc;
        private DataGridViewTextBoxColumn colRevisionDate;
        /// <summary>
        /// Style object for the revision date column, also created only in that brand branch.
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyleRevisionDate;
        private DataGridViewTextBoxColumn colRegionName;

        /// <summary>
        /// Shown or hidden only through ViewAdjust codes 1 and 0. The designer leaves it visible.
        /// </summary>
        private DRANEBEX.Button btnAccentColors;
        /// <summary>
        /// Hidden in the designer. OnLoad shows it only when the settings enable the details
        /// button.
        /// </summary>
        private DRANEBEX.Button btnShowHideDetails;
        /// <summary>
        /// Rewritten after every data binding with the current row count.
        /// </summary>
        private System.Windows.Forms.Label gridTotal;
        /// <summary>
        /// The region combo's TextValue is bound to this source's RegionName with OnPropertyChanged
        /// updates. Choosing a region therefore changes the current item and raises the event that
        /// notifies the controller.
        /// </summary>
        public System.Windows.Forms.BindingSource RegionNamesBindingSource;
        /// <summary>
        /// Bound to ModelBindingSource1 with AutoGenerateColumns off, so only the columns added
        /// here appear.
        /// </summary>
        private DRANEBEX.DataGridView dgvUsageResults;
        /// <summary>
        /// Bound to the Variant property and hidden in the designer. OnLoad can still show it from
        /// settings.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFinish;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVariant;
        private System.Windows.Forms.DataGridViewTextBoxColumn colManufacturer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVariantType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYears;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOwnerColorCode_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOwnerColorCode_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaintSystem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormulacode;
        /// <summary>
        /// Bound to NavigatorNumber. When editing is enabled, its cells become combo boxes filled
        /// from the chip lookup for the row's paint system.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorChip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPowderOption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHyperBaseColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHyperColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTopcoatClearcoat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNotes;
        /// <summary>
        /// Docked to the top of the work panel above the grid, holding the region selector and an
        /// empty info label.
        /// </summary>
        private System.Windows.Forms.Panel pnlInfo;
        private DRANEBEX.LabelCombo lcRegionNames;
        private System.Windows.Forms.Label lblLeftInfo;

        /// <summary>
        /// Mirrors the stored details status. OnLoad reads it from settings, and it decides both
        /// the button text and which way the next toggle goes.
        /// </summary>
        private bool ShowDetailsStatus = false;

        /// <summary>
        /// Owns RegionNamesBindingSource, which is created with this container, and is released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Builds the designer layout, then adds brand-specific columns and, for one brand, turns
        /// the grid into a limited editor.
        /// </summary>
        public UsageResultsNormal()
        {
			// This must run first, because the brand code below adds columns to the grid and
			// changes designer columns that only exist after it.
			InitializeComponent();
            // The extra columns are appended after the designer columns, so they appear at the end
            // unless the configured column order moves them.
            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.cynevia)
            {
                // Column Name values matter beyond this block: GridColumnOrder entries and
                // CellFormatting look columns up by name. Renaming one breaks those lookups
                // silently, since the order loop skips names it cannot find.
                this.colChipNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
                // AllCells measures every row rather than only visible ones. Together with
                // wrapping, long chip numbers spread over several lines and widen the column to
                // fit the longest one.
                this.colChipNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
                this.colChipNumber.DataPropertyName = "ChipNumber";
                this.colChipNumber.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForChipNumberColumn;
                this.colChipNumber.Name = "colChipNumber";
                this.colChipNumber.ReadOnly = true;
                this.colChipNumber.Width = 87;
                this.colChipNumber.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.dgvUsageResults.Columns.Add(this.colChipNumber);

                this.colColorFlop = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colColorFlop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.colColorFlop.DataPropertyName = "ColorFlop";
                this.colColorFlop.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForColorFlopColumn;
                this.colColorFlop.Name = "colColorFlop";
                this.colColorFlop.ReadOnly = true;
                this.colColorFlop.Width = 60;
                this.dgvUsageResults.Columns.Add(this.colColorFlop);

                this.colPaintSystemShortDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colPaintSystemShortDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.colPaintSystemShortDesc.DataPropertyName = "PaintSystemShortDescription";
                this.colPaintSystemShortDesc.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForPaintSystemShortDescriptionColumn;
                this.colPaintSystemShortDesc.Name = "colPaintSystemShortDesc";
                this.colPaintSystemShortDesc.ReadOnly = true;
                this.colPaintSystemShortDesc.Width = 50;
                this.dgvUsageResults.Columns.Add(this.colPaintSystemShortDesc);

                // The "d" format applies the current culture's short date pattern when the bound
                // value is a DateTime, and the content is centred.
                this.dataGridViewCellStyleRevisionDate = new System.Windows.Forms.DataGridViewCellStyle();
                this.dataGridViewCellStyleRevisionDate.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.dataGridViewCellStyleRevisionDate.Format = "d";
                this.colRevisionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colRevisionDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.colRevisionDate.DataPropertyName = "RevisionDate";
                this.colRevisionDate.DefaultCellStyle = dataGridViewCellStyleRevisionDate;
                this.colRevisionDate.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForRevisionDateColumn;
                this.colRevisionDate.Name = "colRevisionDate";
                this.colRevisionDate.ReadOnly = true;
                this.colRevisionDate.Width = 40;
                this.dgvUsageResults.Columns.Add(this.colRevisionDate);

                this.colRegionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colRegionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.colRegionName.DataPropertyName = "RegionName";
                this.colRegionName.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForRegionNameColumn;
                this.colRegionName.Name = "colRegionName";
                this.colRegionName.ReadOnly = true;
                this.colRegionName.Width = 70;
                this.dgvUsageResults.Columns.Add(this.colRegionName);

                // The info panel holds the region selector and is hidden by default; only this
                // brand shows it.
                this.pnlInfo.Visible = true;

                // The existing chip column gets the same wrapping and all-cells sizing as the
                // added chip number column, so the two stay visually consistent.
                this.colColorChip.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.colColorChip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            }

            if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.midavan)
            {
                // For the second brand these three columns size to their displayed cells instead
                // of their fixed designer widths.
                this.colModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.colFinish.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.colColorFamily.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;

                // Editing is allowed only for this brand and only when the UI setting permits it.
                // Otherwise the grid stays read-only with full-row selection.
                if (UISettings.CanEditUsageResults)
                {
                    // The grid-level ReadOnly must be false before any cell can be edited. The
                    // column flags set below then limit which columns remain editable.
                    this.dgvUsageResults.ReadOnly = false;
                    // Cell selection makes the current cell the one the user double-clicked, which
                    // is the cell BeginEdit opens.
                    this.dgvUsageResults.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    // With EditProgrammatically, editing starts only through BeginEdit in the
                    // double-click handler. That handler decides per column and row whether a cell
                    // may change.
                    this.dgvUsageResults.EditMode = DataGridViewEditMode.EditProgrammatically;
                    // These handlers are attached only in this branch, so other brands and
                    // read-only setups never get combo editors or the end-of-edit refresh.
                    this.dgvUsageResults.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvUsageResults_CellBeginEdit);
                    this.dgvUsageResults.CellEndEdit += new DataGridViewCellEventHandler(dgvUsageResults_CellEndEdit);
                    this.dgvUsageResults.CellDoubleClick += new DataGridViewCellEventHandler(dgvUsageResults_CellDoubleClick);
                    // Single selection keeps exactly one current cell for BeginEdit and for the
                    // SelectedIndex set after editing.
                    this.dgvUsageResults.MultiSelect = false;
                    // Double-click must not commit here, because the double-click handler uses it
                    // to open an editor.
                    dgvUsageResults.CommitOnDoubleClick = false;

                    // Column ReadOnly flags are set explicitly because the designer marks every
                    // column read-only. Only finish, chip, notes, powder, hyper colours, topcoat
                    // and status become editable.
                    this.colImage.ReadOnly = true;
					// Finish is edited through a combo filled from the finishes lookup in
					// CellBeginEdit.
					this.colFinish.ReadOnly = false;
                    this.colColorFamily.ReadOnly = true;
                    this.colColorDescription.ReadOnly = true;
                    this.colVariant.ReadOnly = true;
                    this.colManufacturer.ReadOnly = true;
                    this.colModel.ReadOnly = true;
                    this.colVariantType.ReadOnly = true;
                    this.colColorCode.ReadOnly = true;
                    this.colOwnerColorCode_1.ReadOnly = true;
                    this.colOwnerColorCode_2.ReadOnly = true;
                    this.colYears.ReadOnly = true;
                    this.colLocation.ReadOnly = true;
                    this.colPaintSystem.ReadOnly = true;
                    this.colFormulacode.ReadOnly = true;
					// Chip is edited through a combo of chips for the row's paint system. After
					// the edit, CellEndEdit refreshes formula code, family and description.
					this.colColorChip.ReadOnly = false;
                    // Notes, powder option and both hyper colour columns have no combo in
                    // CellBeginEdit, so they use the plain text box editor.
                    this.colNotes.ReadOnly = false;
                    this.colPowderOption.ReadOnly = false;
                    this.colHyperBaseColor.ReadOnly = false;
                    this.colHyperColor.ReadOnly = false;
                    this.colTopcoatClearcoat.ReadOnly = false;
                    this.colColorStatus.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Runs the configuration steps before base.OnLoad and the marker-file and sizing steps
        /// after it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The starting cursor is reset to the default at the end of this method.
            this.Cursor = Cursors.AppStarting;

            // A second header assignment further down, taken from the navigator-column setting,
            // replaces this text. That later value is the one shown.
            colColorChip.HeaderText = ConfigurationSettings.UserInterface.Nomenclature.Text_For_Color_Chip;

            // Row heights follow only the displayed rows, so wrapped chip text enlarges just the
            // rows on screen.
            dgvUsageResults.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;

            // These settings override the designer's Visible flags. For example, finish is hidden
            // in the designer but shown here when ShowFinishColumn is true.
            colImage.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowImageColumn;
            colFinish.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowFinishColumn;
            colColorFamily.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorFamilyColumn;
            colColorDescription.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorDescriptionColumn;
            colVariant.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowVariantColumn;
            colManufacturer.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowManufacturerColumn;
            colModel.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowModelColumn;
            colVariantType.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowVariantTypeColumn;
            colColorCode.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorCodeColumn;
            colOwnerColorCode_1.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowOwnerColorCode_1Column;
            colOwnerColorCode_2.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowOwnerColorCode_2Column;
            colYears.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowYearsColumn;
            colLocation.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowLocationColumn;
            colPaintSystem.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowPaintSystemColumn;
            colFormulacode.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowFormulaCodeColumn;
            colColorChip.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorChipColumn;
            colNotes.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowNotesColumn;
            colPowderOption.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowPowderOptionColumn;
            colHyperBaseColor.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowHyperBaseColorColumn;
            colHyperColor.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowHyperColorColumn;
            colTopcoatClearcoat.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowTopcoatClearcoatColumn;
            colColorStatus.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorStatusColumn;

            // Every header comes from settings, which replaces the designer captions. Only the
            // manufacturer header can still change later, from its marker file.
            colImage.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForImageColumn;
            colFinish.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForFinishColumn;
            colColorFamily.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForColorFamilyColumn;
            colColorDescription.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForColorDescriptionColumn;
            colVariant.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForVariantColumn;
            colManufacturer.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForManufacturerColumn;
            colModel.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForModelColumn;
            colColorCode.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForColorCodeColumn;
            colVariantType.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForVariantTypeColumn;
            colOwnerColorCode_1.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForOwnerColorCode_1Column;
            colOwnerColorCode_2.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForOwnerColorCode_2Column;
            colYears.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForYearsColumn;
            colLocation.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForLocationColumn;
            colPaintSystem.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForPaintSystemColumn;
            colFormulacode.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForFormulaCodeColumn;
            colColorChip.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForNavigatorColumn;
            colNotes.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForNotesColumn;
            colPowderOption.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForPowderOptionColumn;
            colHyperBaseColor.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForHyperBaseColorColumn;
            colHyperColor.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForHyperColorColumn;
            colTopcoatClearcoat.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForTopcoatClearcoatColumn;
            colColorStatus.HeaderText = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.HeaderTextForColorStatusColumn;

            // The button stays hidden unless the settings enable it. In that case its text is left
            // at the designer's "Show Details".
            btnShowHideDetails.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowDetailsButton;
            ShowDetailsStatus = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowDetailsStatus;
            if (btnShowHideDetails.Visible)
            {
                // The caption names the action the next click performs: a stored status of true
                // shows "Hide Details".
                btnShowHideDetails.Text = ShowDetailsStatus ? (string)(trx)"Hide Details" : (string)(trx)"Show Details";
            }

            // A null order list leaves the columns in designer order, with any brand columns
            // appended at the end.
            if (ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.GridColumnOrder != null)
            {
                // Sorting by display index ascending means each DisplayIndex is assigned in
                // increasing order. Assigning them out of order would let later assignments shift
                // columns that were already placed. The shared settings list is sorted in place.
                ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.GridColumnOrder.Sort(delegate ((string, int) a, (string, int) b) { return (a.Item2.CompareTo(b.Item2)); });

                // Each entry is a column name and a target display index. For example,
                // ("colNotes", 0) moves notes to the front, and later entries with higher indexes
                // are placed after it.
                for (int index = 0; index < ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.GridColumnOrder.Count; index++)
                {
                    // An indexer lookup by an unknown column name returns null. Entries naming
                    // columns that do not exist for this brand are skipped rather than throwing.
                    if (this.dgvUsageResults.Columns[ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.GridColumnOrder[index].Item1] != null)
                        this.dgvUsageResults.Columns[ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.GridColumnOrder[index].Item1].DisplayIndex = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.GridColumnOrder[index].Item2;
                }
            }

            // The base load runs after headers, visibility and column order are set, so it works
            // with the configured layout.
            base.OnLoad(e);
            // The formatting handler is only wired up when both settings hold. The same test is
            // repeated inside the handler because the settings can change later.
            if (ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorFamilyColumn && ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.UseColorFamilyAsHexValue)
            {
                // Attached only once per load, so each formatting call runs the handler a single
                // time.
                this.dgvUsageResults.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvUsageResults_CellFormatting);
            }

            colYears.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The presence of this marker file hides the chip column, whatever the configuration
            // says.
            if (File.Exists(".\\NoColorChip.ini"))
            {
                colColorChip.Visible = false;
            }

            // Both marker files are looked up with a relative path, which is resolved against the
            // process's current working directory, not the executable's folder.
            if (File.Exists(".\\ManufacturerTitle.ini"))
            {
                // The using block closes the reader even if reading throws.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(".\\ManufacturerTitle.ini"))
                {
                    string line = string.Empty;
                    // Every line overwrites the header, so the last line of the file wins. An
                    // empty file leaves the configured header in place.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Surrounding whitespace is trimmed, so "  Make  " becomes "Make".
                        colManufacturer.HeaderText = line.Trim();
                    }
                }
            }

            // The resize handler uses the same lookup, so both share one idea of which screen the
            // form is on.
            var res_screen = GetCurrentScreenResolution(this);

            // At 1024x768 the form is sized to the working area instead of keeping the designer
            // size.
            if (IsScreenResolutiont1024x768(res_screen))
            {
                // The form is sized to the screen's working area rather than its full bounds.
                Width = res_screen.WorkingArea.Width;
                Height = res_screen.WorkingArea.Height;
            }

            this.Cursor = Cursors.Default;

            // The modified flag is cleared once loading is done, so the shared button starts in
            // its Select state and the first save prompt reflects only the user's edits.
            MixLogic.ColorSearch.Data.UsageResults.IsDataModified = false;
        }

        /// <summary>
        /// Parses a hex colour string into a Color and returns whether it succeeded. oColor is left
        /// untouched on failure, so the caller's default stays in place. Input must be longer than
        /// two characters before any "0x" or "#" prefix is stripped, so "#1" is rejected outright.
        /// </summary>
        private bool ConvertHexToColor(string sHex, ref Color oColor)
        {
            // Stays false unless parsing succeeds, so any early exit reports failure.
            bool bConverted = false;
            // Examples: null, "", "#1" and "0x" are rejected at this check. "#FF" passes and
            // becomes "FF" after the prefix is stripped.
            if (!String.IsNullOrEmpty(sHex) && sHex.Length > 2)
            {
                // Only the lowercase "0x" prefix is recognised. This works because the caller
                // lowercases the value first.
                if (sHex.StartsWith("0x"))
                    sHex = sHex.Substring(2);
                else if (sHex.StartsWith("#"))
                    sHex = sHex.Substring(1);

                // After the prefix is stripped, a single remaining digit is rejected. Anything
                // shorter than six digits is left-padded with zeros, so "F0" becomes "0000F0".
                if (sHex.Length > 1)
                {
                    // Left at zero unless TryParse succeeds, in which case it is overwritten.
                    int iNewColor = 0;
                    while (sHex.Length < 6) sHex = "0" + sHex;
                    // FromWin32 expects the bytes in 0x00BBGGRR order, so the RRGGBB pairs are
                    // reversed. For example, "FF8000" becomes "0080FF", which gives R=255, G=128,
                    // B=0. With more than six digits, only the first three pairs are used.
                    sHex = sHex.Substring(4, 2) + sHex.Substring(2, 2) + sHex.Substring(0, 2);
                    // AllowHexSpecifier parses the digits only; a prefix would fail here, which is
                    // why it is stripped above.
                    if (int.TryParse(sHex, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.CurrentCulture, out iNewColor))
                    {
                        bConverted = true;
                        // FromWin32 gives an opaque colour, so the cell background is never partly
                        // transparent.
                        oColor = ColorTranslator.FromWin32(iNewColor);
                    }
                }
            }
            return bConverted;
        }

        /// <summary>
        /// Applies a view change requested by the controller. Unknown codes are ignored.
        /// </summary>
        public override void  ViewAdjust(int adjustcode)
        {
 	        // Codes the switch does not recognise, including the cancel and select action values,
 	        // fall through to the default and change nothing.
 	        switch (adjustcode)
	        {
		        case kSelectButtonShow:
                    // Code 0 hides the accent button.
                    btnAccentColors.Visible = false;
                    break;
		        case kAccentButtonShow:
                    btnAccentColors.Visible = true;
                    break;
                // Re-reads the detail column settings that the show/hide details button writes.
                // The visibility change then takes effect for this brand before the grid repaints.
                case kAccentButtonChanged:
                    // Other brands skip re-reading visibility and only repaint.
                    if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.midavan)
                    {
                        colColorDescription.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorDescriptionColumn;
                        colVariant.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowVariantColumn;
                        colModel.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowModelColumn;
                        colYears.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowYearsColumn;
                        colLocation.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowLocationColumn;
                        colFormulacode.Visible = ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowFormulaCodeColumn;
                    }
                    // Refresh forces an immediate repaint, so the column changes appear without
                    // waiting for the next paint.
                    dgvUsageResults.Refresh();
                    break;
		        case kSaveSelectButtonUpdate:
                    // The shared button acts as Save while there are unsaved edits and as Select
                    // otherwise.
                    SaveSelectButton = MixLogic.ColorSearch.Data.UsageResults.IsDataModified ? SaveSelectButtonState.Save : SaveSelectButtonState.Select;
                    break;
		        default:
            		break;
	        }
        }

		private void btnSelect_Click(object sender, EventArgs e)
        {
			ActionNotify(kSelect);
        }

        /// <summary>
        /// Only notifies the controller. The accent colour screen itself is handled elsewhere.
        /// </summary>
        private void btnAccentColors_Click(object sender, EventArgs e)
        {
            ActionNotify(kWantAccentColors);
        }

        /// <summary>
        /// Called when the user clicks on the "cancel" button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel passes kCancel (-1) to the controller, which decides what leaving the screen
			// means.
			ActionNotify(kCancel);
		}

        /// <summary>
        /// With unsaved edits, the user must confirm before the save is requested. Declining leaves
        /// the edits pending and selects nothing.
        /// </summary>
        private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
        {
            // This static flag is cleared at the end of OnLoad. It is read here and in ViewAdjust,
            // but never set in this class.
            if (MixLogic.ColorSearch.Data.UsageResults.IsDataModified)
            {
                // Any answer other than Yes sends nothing, and the modified flag keeps its value.
                if (ShowMessageAreYouSureYouWantToSave() == DialogResult.Yes)
                {
                    ActionNotify(kSaveChangesToDatabase);
                }
            }
            else
            {
                // With no pending edits, the shared button acts as Select.
                ActionNotify(kSelect);
            }
        }

        /// <summary>
        /// Attached in OnLoad only when the colour family column is shown and holds hex values. It
        /// paints the cell background with the parsed colour instead of showing the text.
        /// </summary>
        void dgvUsageResults_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // If either setting has been turned off since load, the handler does nothing and the
            // grid formats the value normally.
            if (ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorFamilyColumn && ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.UseColorFamilyAsHexValue)
            {
                // RowIndex is checked because formatting can also run for the header row, whose
                // index is -1.
                if (e.RowIndex >= 0 && e.ColumnIndex == dgvUsageResults.Columns["colColorFamily"].Index)
                {
                    // A null value keeps the grid's default formatting. The cast below assumes
                    // every non-null value is a string.
                    if (e.Value == null) return;
                    // Lowercasing lets an upper-case "0X" prefix match the "0x" check in
                    // ConvertHexToColor.
                    string CellColor = ((string)e.Value).ToLower().Trim();
                    // White is the fallback background and is used when parsing fails.
                    Color oColor = Color.White;
                    // On success the text is blanked so that only the colour shows. On failure the
                    // cell shows "N/A" on the white default background.
                    if (ConvertHexToColor(CellColor, ref oColor))
                        e.Value = "";
                    else
                        e.Value = "N/A";

                    // The background is set on the cell's own style, so it persists after this
                    // formatting pass and is rewritten each time the cell is formatted.
                    dgvUsageResults.Rows[e.RowIndex].Cells["colColorFamily"].Style.BackColor = oColor;
                    // Marking the formatting as applied makes the grid display the replaced text
                    // as is, without converting it further.
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// At 1024x768, or when the window is not maximised on a wider screen, the grid is sized to
        /// the work panel and notes get a fixed 270 width. Otherwise the notes column fills the
        /// remaining space.
        /// </summary>
        private void UsageResultsNormal_Resize(object sender, EventArgs e)
        {
            // The lookup may return null, for example while no screen can be determined, which the
            // next check handles.
            var res_screen = GetCurrentScreenResolution(this);

            // No resolution information means nothing can be sized, so the layout is left as is.
            if (res_screen == null)
                return;

            // Examples: at 1024x768 the first test holds whatever the window state. At 1280 wide,
            // a normal window takes the fixed-width path and a maximised one fills.
            if (IsScreenResolutiont1024x768(res_screen) ||
                (res_screen.Bounds.Width > 1024 && this.WindowState != FormWindowState.Maximized))
            {
                // The grid is docked to fill, but its size is also set directly to the work
                // panel's size here.
                dgvUsageResults.Width = WorkPanel.Width;
                dgvUsageResults.Height = WorkPanel.Height;

                colNotes.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // The fixed 270 width only holds because the autosize mode was switched away from
                // Fill just above.
                colNotes.Width = 270;
            }
            else
            {
                // In Fill mode, notes take whatever width the other columns leave, but never less
                // than the designer's minimum of 100.
                colNotes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// Toggles the detail columns. For this brand the settings are written before ActionNotify,
        /// so that any ViewAdjust triggered by the notification reads the new values.
        /// </summary>
        private void btnShowHideDetails_Click(object sender, EventArgs e)
        {
            // The branch follows the field, not the button caption, so the two must stay in step,
            // as each branch below ensures.
            if (ShowDetailsStatus)
            {
                // For other brands only the status and caption toggle, and no column settings
                // change.
                if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.midavan)
                {
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorDescriptionColumn = false;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowVariantColumn = false;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowModelColumn = false;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowYearsColumn = false;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowLocationColumn = false;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowFormulaCodeColumn = false;
                }
                // The notification is sent before the field and stored status change. A handler
                // that reads ShowDetailsStatus during this call still sees the old value.
                ActionNotify(kDetailsToggled);
                btnShowHideDetails.Text = (string)(trx)"Show Details";
                // The status is kept both in the shared settings and in the field, so it persists
                // beyond this screen.
                ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowDetailsStatus = false;
                // Written to both places so that the next OnLoad restores the same state from
                // settings.
                ShowDetailsStatus = false;
            }
            else
            {
                // Same six columns as the hide branch, now set to visible.
                if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.midavan)
                {
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowColorDescriptionColumn = true;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowVariantColumn = true;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowModelColumn = true;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowYearsColumn = true;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowLocationColumn = true;
                    ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowFormulaCodeColumn = true;
                }
                ActionNotify(kDetailsToggled);
                // The caption now offers the opposite action, hiding the details.
                btnShowHideDetails.Text = (string)(trx)"Hide Details";
                ConfigurationSettings.UserInterface.MixLogic.UsageResultsGridSettings.ShowDetailsStatus = true;
                ShowDetailsStatus = true;
            }
        }

        /// <summary>
        /// Rows.Count is the bound row count, because users cannot add rows.
        /// </summary>
        private void dgvUsageResults_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // With 12 bound rows the label reads "Total Results: 12", where the prefix is the
            // translated form of "Total Results".
            gridTotal.Text = string.Format((string)(trx)"Total Results" + ": {0}", dgvUsageResults.Rows.Count);
        }

        /// <summary>
        /// Decides whether a double-clicked cell opens an editor. Any other cell behaves like
        /// pressing the accept button, which is the Save or Select button.
        /// </summary>
        void dgvUsageResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
			// Starts false, so a column that none of the checks below match falls through to the
			// accept button.
			bool bCell_Is_Editable = false;

            // Each check below is independent. One match is enough, and later checks only add
            // further cases.
            if (e.ColumnIndex == colFinish.Index)
            {
                bCell_Is_Editable = true;
            }

            if (e.ColumnIndex == colPowderOption.Index)
            {
                bCell_Is_Editable = true;
            }

            if (e.ColumnIndex == colHyperBaseColor.Index)
            {
                bCell_Is_Editable = true;
            }

            if (e.ColumnIndex == colHyperColor.Index)
            {
                bCell_Is_Editable = true;
            }

            if (e.ColumnIndex == colTopcoatClearcoat.Index)
            {
                bCell_Is_Editable = true;
            }

            // A status of "Lab Verified" locks the status cell. A null status is treated as not
            // verified.
            if (e.ColumnIndex == colColorStatus.Index && e.RowIndex >= 0)
            {
                // A missing status, or any value other than "Lab Verified", leaves the status
                // editable.
                if (dgvUsageResults[colColorStatus.Index, e.RowIndex].Value == null ||
                    dgvUsageResults[colColorStatus.Index, e.RowIndex].Value.ToString() != "Lab Verified")
                {
                    bCell_Is_Editable = true;
                }
            }

            if (e.ColumnIndex == colNotes.Index)
            {
                bCell_Is_Editable = true;
            }

            // The chip is editable only when the row has a paint system, because the chip lookup
            // is keyed on it, and only while the status is not "Lab Verified".
            if (e.ColumnIndex == colColorChip.Index && e.RowIndex >= 0)
            {
                // The null-conditional turns a missing paint system into null, and IsNullOrEmpty
                // then treats it as empty, so the chip stays locked.
                if (!String.IsNullOrEmpty(dgvUsageResults[colPaintSystem.Index, e.RowIndex].Value?.ToString()) &&
                    dgvUsageResults[colColorStatus.Index, e.RowIndex].Value?.ToString() != "Lab Verified")
                {
                    bCell_Is_Editable = true;
                }
            }

            if (bCell_Is_Editable)
            {
                // BeginEdit raises CellBeginEdit, where the combo box is swapped in. The true
                // argument selects all existing text in a text editor.
                dgvUsageResults.BeginEdit(true);
            }
            else
            {
                // AcceptButton is the Save/Select button set in the designer. Double-clicking a
                // locked cell therefore runs its click handler, which may ask to save pending
                // edits.
                AcceptButton.PerformClick();
            }
        }

        /// <summary>
        /// Swaps the text cell for a combo box filled from a lookup each time editing starts. The
        /// list therefore reflects current data, at the cost of a query per edit. The wait cursor
        /// covers that query.
        /// </summary>
        void dgvUsageResults_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A fresh combo replaces the cell on every edit start, so the lookup is queried again
            // each time and the cell stays a combo afterwards.
            if (e.ColumnIndex == colFinish.Index)
            {
                DataGridViewComboBoxCell cbcFinish = new DataGridViewComboBoxCell();
                cbcFinish.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Cursor = Cursors.WaitCursor;
                // The lookup result is copied into the combo's items. Its contents, including an
                // empty list, are used as returned.
                List<string> FinishLookup = MixLogic.ColorSearch.Data.UsageResults.getFinishes();
                cbcFinish.Items.AddRange(FinishLookup.ToArray());
                // Assigning a new cell object at this position replaces the existing text cell
                // while editing begins.
                dgvUsageResults[e.ColumnIndex, e.RowIndex] = cbcFinish;
                // The cursor is restored only after the lookup returns and the cell has been
                // swapped.
                Cursor = Cursors.Default;
            }

            if (e.ColumnIndex == colTopcoatClearcoat.Index)
            {
                DataGridViewComboBoxCell cbcTopcoatClearcoat = new DataGridViewComboBoxCell();
                cbcTopcoatClearcoat.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Cursor = Cursors.WaitCursor;
                // Same pattern as finish, using the topcoat/clearcoat lookup.
                List<string> TopcoatClearcoatLookup = MixLogic.ColorSearch.Data.UsageResults.getTopcoatClearcoat();
                cbcTopcoatClearcoat.Items.AddRange(TopcoatClearcoatLookup.ToArray());
                dgvUsageResults[e.ColumnIndex, e.RowIndex] = cbcTopcoatClearcoat;
                Cursor = Cursors.Default;
            }

            if (e.ColumnIndex == colColorStatus.Index)
            {
                DataGridViewComboBoxCell cbcColorStatus = new DataGridViewComboBoxCell();
                cbcColorStatus.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Cursor = Cursors.WaitCursor;
                // Same pattern, using the colour status lookup. Choosing "Lab Verified" then locks
                // the status and chip cells on later double-clicks.
                List<string> ColorStatusLookup = MixLogic.ColorSearch.Data.UsageResults.getColorStatus();
                cbcColorStatus.Items.AddRange(ColorStatusLookup.ToArray());
                dgvUsageResults[e.ColumnIndex, e.RowIndex] = cbcColorStatus;
                Cursor = Cursors.Default;
            }

            if (e.ColumnIndex == colColorChip.Index)
            {
                DataGridViewComboBoxCell cbcColorChip = new DataGridViewComboBoxCell();
                cbcColorChip.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Cursor = Cursors.WaitCursor;
                // The paint system value is assumed present here; the double-click handler only
                // opens this editor when it is non-empty.
                var colorChips = MixLogic.ColorSearch.Data.UsageResults.getColorChip(dgvUsageResults[colPaintSystem.Index, e.RowIndex].Value.ToString());
                cbcColorChip.Items.AddRange(colorChips.ToArray());
                dgvUsageResults[e.ColumnIndex, e.RowIndex] = cbcColorChip;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// After a chip change, the formula code, family and description are refreshed from the
        /// lookup for that chip and paint system. Missing values are passed as empty strings.
        /// </summary>
        void dgvUsageResults_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only a chip change triggers the lookup. Edits to other columns go straight to the
            // selection check below.
            if (e.ColumnIndex == colColorChip.Index)
            {
                // An empty or cleared chip is still looked up, as an empty string.
                string navnum = dgvUsageResults[colColorChip.Index, e.RowIndex].Value?.ToString() ?? string.Empty;
                string paintsystem = dgvUsageResults[colPaintSystem.Index, e.RowIndex].Value?.ToString() ?? string.Empty;
                // Both values key the lookup, so the same chip under another paint system can give
                // a different formula.
                var formulaInfo = MixLogic.ColorSearch.Data.UsageResults.getFormulaCode(navnum, paintsystem);
                // The lookup result must contain these three keys.
                dgvUsageResults[colFormulacode.Index, e.RowIndex].Value = formulaInfo["FormulaCode"];
                dgvUsageResults[colColorFamily.Index, e.RowIndex].Value = formulaInfo["ColorFamily"];
                dgvUsageResults[colColorDescription.Index, e.RowIndex].Value = formulaInfo["ColorDescription"];
            }

            // While nothing is pending to save, the edited row becomes the selection and the
            // controller is asked to refresh. Once the button shows Save, the edit is left for the
            // save path.
            if (SaveSelectButton == SaveSelectButtonState.Select)
            {
                // The row index is stored on the controller before notifying, so the refresh knows
                // which row was edited.
                MixLogic.ColorSearch.Controllers.UsageResults.SelectedIndex = e.RowIndex;
                ActionNotify(kEditUsageResultsRefresh);
            }
        }

        /// <summary>
        /// Null list or missing combo means there is nothing to load, so the call is ignored.
        /// </summary>
        public void LoadRegionNames(List<string> lst)
        {
            // The combo check guards against calls made after the form's controls are gone or
            // before they exist.
            if (lcRegionNames == null || lst == null) return;
            // The list is converted to an array for the combo, so later changes to the caller's
            // list are not shown.
            lcRegionNames.LoadList(lst.ToArray());
        }

        /// <summary>
        /// Each change of the current region asks the controller to filter the results by that
        /// region.
        /// </summary>
        private void RegionNamesBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // No region value is passed. The controller reads the current item itself.
            ActionNotify(kRegionNameSelected);
        }

        /// <summary>
        /// Components owned by this form are released only on explicit disposal, not during
        /// finalisation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the region binding source, so this also releases that
            // binding source.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases its own resources in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: every column starts read-only and the grid is read-only with full-row
        /// selection, bound to ModelBindingSource1. The form opens maximised, the Save/Select
        /// button is the accept button and starts in its Select state, and the constructor and
        /// OnLoad adjust all of this afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnAccentColors = new DRANEBEX.Button();
            this.btnShowHideDetails = new DRANEBEX.Button();
            this.gridTotal = new System.Windows.Forms.Label();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lcRegionNames = new DRANEBEX.LabelCombo();
            this.lblLeftInfo = new System.Windows.Forms.Label();
            this.dgvUsageResults = new DRANEBEX.DataGridView();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colFinish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVariant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colManufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVariantType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYears = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOwnerColorCode_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOwnerColorCode_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaintSystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormulacode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorChip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPowderOption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHyperBaseColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHyperColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTopcoatClearcoat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionNamesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ButtonPanel.SuspendLayout();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsageResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegionNamesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.gridTotal);
            this.ButtonPanel.Controls.Add(this.btnShowHideDetails);
            this.ButtonPanel.Controls.Add(this.btnAccentColors);
            this.ButtonPanel.Location = new System.Drawing.Point(5, 812);
            this.ButtonPanel.Size = new System.Drawing.Size(939, 60);
            this.ButtonPanel.Controls.SetChildIndex(this.btnAccentColors, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnShowHideDetails, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.gridTotal, 0);
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvUsageResults);
            this.WorkPanel.Controls.Add(this.pnlInfo);
            this.WorkPanel.Size = new System.Drawing.Size(939, 732);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(539, 877);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(289, 877);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(414, 877);
            this.TheSaveOrSelectButton.Text = "Select";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // btnAccentColors
            // 
            this.btnAccentColors.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAccentColors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnAccentColors.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAccentColors.DoubleHeight = false;
            this.btnAccentColors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccentColors.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnAccentColors.ForeColor = System.Drawing.Color.Black;
            this.btnAccentColors.Location = new System.Drawing.Point(402, 17);
            this.btnAccentColors.Name = "btnAccentColors";
            this.btnAccentColors.Size = new System.Drawing.Size(134, 30);
            this.btnAccentColors.TabIndex = 4;
            this.btnAccentColors.Text = "Accent Colors";
            this.btnAccentColors.UseStandardStyle = false;
            this.btnAccentColors.UseVisualStyleBackColor = false;
            this.btnAccentColors.Click += new System.EventHandler(this.btnAccentColors_Click);
            // 
            // btnShowHideDetails
            // 
            this.btnShowHideDetails.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnShowHideDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnShowHideDetails.CausesValidation = false;
            this.btnShowHideDetails.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnShowHideDetails.DoubleHeight = false;
            this.btnShowHideDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowHideDetails.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnShowHideDetails.ForeColor = System.Drawing.Color.Black;
            this.btnShowHideDetails.Location = new System.Drawing.Point(3, 17);
            this.btnShowHideDetails.Name = "btnShowHideDetails";
            this.btnShowHideDetails.Size = new System.Drawing.Size(134, 30);
            this.btnShowHideDetails.TabIndex = 5;
            this.btnShowHideDetails.Text = "Show Details";
            this.btnShowHideDetails.UseStandardStyle = false;
            this.btnShowHideDetails.UseVisualStyleBackColor = false;
            this.btnShowHideDetails.Visible = false;
            this.btnShowHideDetails.Click += new System.EventHandler(this.btnShowHideDetails_Click);
            // 
            // gridTotal
            // 
            this.gridTotal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gridTotal.AutoSize = true;
            this.gridTotal.Location = new System.Drawing.Point(797, 30);
            this.gridTotal.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.gridTotal.Name = "gridTotal";
            this.gridTotal.Size = new System.Drawing.Size(207, 45);
            this.gridTotal.TabIndex = 6;
            this.gridTotal.Text = "Total Results:";
            this.gridTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.lcRegionNames);
            this.pnlInfo.Controls.Add(this.lblLeftInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(939, 75);
            this.pnlInfo.TabIndex = 305;
            this.pnlInfo.Visible = false;
            // 
            // lcRegionNames
            // 
            this.lcRegionNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lcRegionNames.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.lcRegionNames.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
            this.lcRegionNames.Caption = "Regions";
            this.lcRegionNames.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.RegionNamesBindingSource, "RegionName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lcRegionNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcRegionNames.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcRegionNames.IsReadOnly = false;
            this.lcRegionNames.Location = new System.Drawing.Point(747, 12);
            this.lcRegionNames.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lcRegionNames.MustBeNumeric = false;
            this.lcRegionNames.Name = "lcRegionNames";
            this.lcRegionNames.Padding = new System.Windows.Forms.Padding(2);
            this.lcRegionNames.Required = false;
            this.lcRegionNames.Size = new System.Drawing.Size(189, 50);
            this.lcRegionNames.TabIndex = 1;
            this.lcRegionNames.TextValue = "";
            // 
            // lblLeftInfo
            // 
            this.lblLeftInfo.AutoSize = true;
            this.lblLeftInfo.Location = new System.Drawing.Point(3, 2);
            this.lblLeftInfo.Name = "lblLeftInfo";
            this.lblLeftInfo.Size = new System.Drawing.Size(0, 45);
            this.lblLeftInfo.TabIndex = 0;
            // 
            // dgvUsageResults
            // 
            this.dgvUsageResults.AllowUserToAddRows = false;
            this.dgvUsageResults.AllowUserToDeleteRows = false;
            this.dgvUsageResults.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvUsageResults.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUsageResults.AutoGenerateColumns = false;
            this.dgvUsageResults.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvUsageResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUsageResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImage,
            this.colFinish,
            this.colColorFamily,
            this.colColorDescription,
            this.colVariant,
            this.colManufacturer,
            this.colModel,
            this.colColorCode,
            this.colVariantType,
            this.colYears,
            this.colOwnerColorCode_1,
            this.colOwnerColorCode_2,
            this.colLocation,
            this.colPaintSystem,
            this.colFormulacode,
            this.colColorChip,
            this.colPowderOption,
            this.colHyperBaseColor,
            this.colHyperColor,
            this.colTopcoatClearcoat,
            this.colColorStatus,
            this.colNotes});
            this.dgvUsageResults.CommitOnContentSingleClick = true;
            this.dgvUsageResults.CommitOnDoubleClick = true;
            this.dgvUsageResults.DataSource = this.ModelBindingSource1;
            this.dgvUsageResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUsageResults.IsEditGrid = false;
            this.dgvUsageResults.Location = new System.Drawing.Point(0, 75);
            this.dgvUsageResults.MultiSelect = false;
            this.dgvUsageResults.Name = "dgvUsageResults";
            this.dgvUsageResults.ReadOnly = true;
            this.dgvUsageResults.RowHeadersVisible = false;
            this.dgvUsageResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUsageResults.SingleColumnStyle = false;
            this.dgvUsageResults.Size = new System.Drawing.Size(939, 657);
            this.dgvUsageResults.StandardTab = true;
            this.dgvUsageResults.TabIndex = 306;
            this.dgvUsageResults.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvUsageResults_DataBindingComplete);
            // 
            // colImage
            // 
            this.colImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colImage.DataPropertyName = "Variant";
            this.colImage.HeaderText = "";
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            this.colImage.Visible = false;
            this.colImage.Width = 5;
            // 
            // colFinish
            // 
            this.colFinish.DataPropertyName = "Finish";
            this.colFinish.HeaderText = "Finish";
            this.colFinish.Name = "colFinish";
            this.colFinish.ReadOnly = true;
            this.colFinish.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFinish.Visible = false;
            this.colFinish.Width = 46;
            // 
            // colColorFamily
            // 
            this.colColorFamily.DataPropertyName = "ColorFamily";
            this.colColorFamily.HeaderText = "Color Family";
            this.colColorFamily.Name = "colColorFamily";
            this.colColorFamily.ReadOnly = true;
            this.colColorFamily.Visible = false;
            this.colColorFamily.Width = 86;
            // 
            // colColorDescription
            // 
            this.colColorDescription.DataPropertyName = "ColorDescription";
            this.colColorDescription.HeaderText = "Color Description";
            this.colColorDescription.Name = "colColorDescription";
            this.colColorDescription.ReadOnly = true;
            this.colColorDescription.Width = 123;
            // 
            // colVariant
            // 
            this.colVariant.DataPropertyName = "VariantType";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colVariant.DefaultCellStyle = dataGridViewCellStyle2;
            this.colVariant.HeaderText = "Variant";
            this.colVariant.Name = "colVariant";
            this.colVariant.ReadOnly = true;
            this.colVariant.Width = 73;
            // 
            // colManufacturer
            // 
            this.colManufacturer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colManufacturer.DataPropertyName = "Make";
            this.colManufacturer.HeaderText = "Manufacturer";
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.ReadOnly = true;
            this.colManufacturer.Width = 222;
            // 
            // colModel
            // 
            this.colModel.DataPropertyName = "Model";
            this.colModel.HeaderText = "Model";
            this.colModel.Name = "colModel";
            this.colModel.ReadOnly = true;
            this.colModel.Visible = false;
            this.colModel.Width = 71;
            // 
            // colColorCode
            // 
            this.colColorCode.DataPropertyName = "OwnerColorCode";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colColorCode.DefaultCellStyle = dataGridViewCellStyle3;
            this.colColorCode.HeaderText = "Color Code";
            this.colColorCode.Name = "colColorCode";
            this.colColorCode.ReadOnly = true;
            this.colColorCode.Width = 92;
            // 
            // colVariantType
            // 
            this.colVariantType.DataPropertyName = "VariantType";
            this.colVariantType.HeaderText = "Variant Type";
            this.colVariantType.Name = "colVariantType";
            this.colVariantType.ReadOnly = true;
            this.colVariantType.Width = 96;
            // 
            // colYears
            // 
            this.colYears.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colYears.DataPropertyName = "Years";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colYears.DefaultCellStyle = dataGridViewCellStyle4;
            this.colYears.HeaderText = "Years";
            this.colYears.Name = "colYears";
            this.colYears.ReadOnly = true;
            // 
            // colOwnerColorCode_1
            // 
            this.colOwnerColorCode_1.DataPropertyName = "OwnerColorCode_1";
            this.colOwnerColorCode_1.HeaderText = "OEM Code";
            this.colOwnerColorCode_1.Name = "colOwnerColorCode_1";
            this.colOwnerColorCode_1.ReadOnly = true;
            this.colOwnerColorCode_1.Visible = false;
            this.colOwnerColorCode_1.Width = 89;
            // 
            // colOwnerColorCode_2
            // 
            this.colOwnerColorCode_2.DataPropertyName = "OwnerColorCode_2";
            this.colOwnerColorCode_2.HeaderText = "Other Code";
            this.colOwnerColorCode_2.Name = "colOwnerColorCode_2";
            this.colOwnerColorCode_2.ReadOnly = true;
            this.colOwnerColorCode_2.Visible = false;
            this.colOwnerColorCode_2.Width = 93;
            // 
            // colLocation
            // 
            this.colLocation.DataPropertyName = "Position";
            this.colLocation.HeaderText = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.ReadOnly = true;
            this.colLocation.Width = 82;
            // 
            // colPaintSystem
            // 
            this.colPaintSystem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPaintSystem.DataPropertyName = "PaintSystemDescription";
            this.colPaintSystem.HeaderText = "Paint System";
            this.colPaintSystem.Name = "colPaintSystem";
            this.colPaintSystem.ReadOnly = true;
            this.colPaintSystem.Width = 210;
            // 
            // colFormulacode
            // 
            this.colFormulacode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colFormulacode.DataPropertyName = "FormulaCode";
            this.colFormulacode.HeaderText = "Formula Code";
            this.colFormulacode.Name = "colFormulacode";
            this.colFormulacode.ReadOnly = true;
            this.colFormulacode.Width = 228;
            // 
            // colColorChip
            // 
            this.colColorChip.DataPropertyName = "NavigatorNumber";
            this.colColorChip.HeaderText = "Color Chip";
            this.colColorChip.Name = "colColorChip";
            this.colColorChip.ReadOnly = true;
            this.colColorChip.Width = 87;
            // 
            // colPowderOption
            // 
            this.colPowderOption.DataPropertyName = "PowderOption";
            this.colPowderOption.HeaderText = "Powder Option";
            this.colPowderOption.Name = "colPowderOption";
            this.colPowderOption.ReadOnly = true;
            this.colPowderOption.Visible = false;
            this.colPowderOption.Width = 111;
            // 
            // colHyperBaseColor
            // 
            this.colHyperBaseColor.DataPropertyName = "HyperBaseColor";
            this.colHyperBaseColor.HeaderText = "Hyper Base Color";
            this.colHyperBaseColor.Name = "colHyperBaseColor";
            this.colHyperBaseColor.ReadOnly = true;
            this.colHyperBaseColor.Visible = false;
            this.colHyperBaseColor.Width = 123;
            // 
            // colHyperColor
            // 
            this.colHyperColor.DataPropertyName = "HyperColor";
            this.colHyperColor.HeaderText = "Hyper Color";
            this.colHyperColor.Name = "colHyperColor";
            this.colHyperColor.ReadOnly = true;
            this.colHyperColor.Visible = false;
            this.colHyperColor.Width = 96;
            // 
            // colTopcoatClearcoat
            // 
            this.colTopcoatClearcoat.DataPropertyName = "TopcoatClearcoat";
            this.colTopcoatClearcoat.HeaderText = "Topcoat / Clearcoat";
            this.colTopcoatClearcoat.Name = "colTopcoatClearcoat";
            this.colTopcoatClearcoat.ReadOnly = true;
            this.colTopcoatClearcoat.Visible = false;
            this.colTopcoatClearcoat.Width = 135;
            // 
            // colColorStatus
            // 
            this.colColorStatus.DataPropertyName = "ColorStatus";
            this.colColorStatus.HeaderText = "Color Status";
            this.colColorStatus.Name = "colColorStatus";
            this.colColorStatus.ReadOnly = true;
            this.colColorStatus.Visible = false;
            this.colColorStatus.Width = 96;
            // 
            // colNotes
            // 
            this.colNotes.DataPropertyName = "Notes";
            this.colNotes.HeaderText = "Notes";
            this.colNotes.MinimumWidth = 100;
            this.colNotes.Name = "colNotes";
            this.colNotes.ReadOnly = true;
            // 
            // RegionNamesBindingSource
            // 
            this.RegionNamesBindingSource.DataSource = typeof(MixLogic.ColorSearch.Models.UsageResults_RegionNamesSelect);
            this.RegionNamesBindingSource.CurrentItemChanged += new System.EventHandler(this.RegionNamesBindingSource_CurrentItemChanged);
            // 
            // UsageResultsNormal
            // 
            this.AcceptButton = this.TheSaveOrSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 912);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "UsageResultsNormal";
            this.SaveSelectButton = SaveSelectButtonState.Select;
            this.Text = "Designs by SelreVex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.UsageResultsNormal_Resize);
            this.ButtonPanel.ResumeLayout(false);
            this.ButtonPanel.PerformLayout();
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsageResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegionNamesBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

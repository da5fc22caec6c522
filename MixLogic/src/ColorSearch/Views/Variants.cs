/*
 * Shows a grid of variant rows and, below it, a scrolling strip of each row's ingredient image.
 * Grid selection changes, resizes and solids changes all run UpdateCompare, which picks the
 * pictures to show and lays them out centred in the strip. Picture boxes are cached per model
 * object in htImages, so later passes reuse the same controls and click handlers. Clicking a
 * picture selects its row and presses Select, which reports action 1 through ActionNotify; a
 * solids change reports action 3. OnLoad applies the configured column visibility, headers and
 * display order before the base load runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using DRANEBEX;
using Equin.ApplicationFramework;
using ConfigurationSettings;
using MixLogicData;
using MixLogic.ColorSearch.Models;
using static ConfigurationSettings.Configuration;

namespace MixLogic.ColorSearch.Views
{
    public partial class Variants : BaseScreen
    {
        /// <summary>
        /// Maps each Models.Variants item to the PictureBox built for it, so a row's image control
        /// is created once and then only moved, recoloured or re-added.
        /// </summary>
        Hashtable htImages = new Hashtable();

        /// <summary>
        /// Stays null unless the brand is BriviVia, because only the constructor creates it.
        /// </summary>
        DataGridViewTextBoxColumn colColorFlop;

        public Variants()
        {
            InitializeComponent();

            if ( Configuration.BrandConfiguration==eBrandConfiguration.BriviVia )
            {
                colColorFlop = new DataGridViewTextBoxColumn();
                colColorFlop.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                colColorFlop.DataPropertyName = "ColorFlop";
                colColorFlop.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForColorFlopColumn;
                colColorFlop.Name = "colColorFlop";
                colColorFlop.ReadOnly = true;
                colColorFlop.Width = 87;
                // Appended after the designer columns, so it sits last unless GridColumnOrder
                // gives "colColorFlop" an index in OnLoad.
                dgvVariants.Columns.Add(colColorFlop);
                TopTitle = (trx)"Select Layer";
                TopDescription = (trx)"Select a layer from the list below.";
            }
        }
        /// <summary>
        /// The combo is bound to SolidsBindingSource with OnPropertyChanged, so picking an item
        /// updates the bound Solids value at once and fires SolidsBindingSource_CurrentItemChanged.
        /// </summary>
        public void LoadSolids(List<TranslationItemValue>lst)
        {
            lcSolids.LoadList(lst.ToArray());
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Action 1 is the select action; the Enter key (btnSelect is the AcceptButton) and
            // pb_Click both reach it through this button.
            ActionNotify(1);
        }

        protected override void OnLoad(EventArgs e)
        {
            colVariant.Visible = UserInterface.MixLogic.UsageResultsGridSettings.ShowVariantColumn;
            // Passing true empties the strip first, so no pictures from an earlier use of the
            // screen stay in it.
            UpdateCompare(true);
            
            colColorTool.HeaderText = UserInterface.Nomenclature.Text_For_Color_Chip;
            ColorFamily.Visible = UserInterface.MixLogic.VariantScreenGridSettings.ShowColorFamily;
            colPriceSuffix.Visible = UserInterface.MixLogic.VariantScreenGridSettings.ShowPriceSuffix;
            // File.Exists with a relative name checks the current working directory, so a
            // NoColorChip.ini file there hides the column even when the setting turns it on.
            colColorTool.Visible = (!System.IO.File.Exists("NoColorChip.ini") && UserInterface.MixLogic.VariantScreenGridSettings.ShowColorTool);
            colVariant.Visible = UserInterface.MixLogic.VariantScreenGridSettings.ShowVariant;
            colLayer.Visible = UserInterface.MixLogic.VariantScreenGridSettings.ShowLayer;
            colStageRevision.Visible = UserInterface.MixLogic.VariantScreenGridSettings.ShowStageRevision;
            colSolids.Visible = UserInterface.MixLogic.VariantScreenGridSettings.ShowSolids;
            colNotes.Visible = UserInterface.MixLogic.VariantScreenGridSettings.ShowNotes;
            ColorFamily.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForColorFamily;
            colPriceSuffix.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForPriceSuffix;
            colColorTool.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForColorTool;
            colVariant.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForVariant;
            colLayer.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForLayer;
            colStageRevision.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForStageRevision;
            colSolids.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForSolids;
            colNotes.HeaderText = UserInterface.MixLogic.VariantScreenGridSettings.HeaderTextForNotes;
            if ( UserInterface.MixLogic.VariantScreenGridSettings.GridColumnOrder != null )
            {
                // Sorts the shared settings list in place by target index. Indexes are then set
                // from lowest to highest, because setting DisplayIndex shifts the other columns.
                // Example: [("colNotes",1),("colLayer",0)] sorts to colLayer→0 and then
                // colNotes→1.
                UserInterface.MixLogic.VariantScreenGridSettings.GridColumnOrder.Sort( delegate((string, int) a, (string, int) b) { return a.Item2.CompareTo(b.Item2) ; } );
                for( int i=0 ;i<UserInterface.MixLogic.VariantScreenGridSettings.GridColumnOrder.Count;i++)
                {
                    // The collection's string indexer returns null for an unknown name, so entries
                    // naming absent columns (such as colColorFlop on other brands) are skipped.
                    if( dgvVariants.Columns[UserInterface.MixLogic.VariantScreenGridSettings.GridColumnOrder[i].Item1]!=null)
                        dgvVariants.Columns[UserInterface.MixLogic.VariantScreenGridSettings.GridColumnOrder[i].Item1].DisplayIndex = UserInterface.MixLogic.VariantScreenGridSettings.GridColumnOrder[i].Item2;    
        	        }
                }
            base.OnLoad(e);
        }

        /// <summary>
        /// Chooses rows by selection count. With none, the strip is emptied. With one, every row's
        /// image is shown and the selected one is highlighted. With two or more, only the selected
        /// rows' images are shown. forceRefresh empties the panel, so every picture is re-added.
        /// </summary>
        private void UpdateCompare(bool forceRefresh)
        {
            if (pnlIngredients==null || dgvVariants == null)
                return;
            
            List<PictureBox> lstControls = new List<PictureBox>();
            int nLocWidth = 0;
            int nPnlWidth = 0;

            // gather up the selected rows, we need 2 or more to compare, else, compare all
            List<DataGridViewRow> lstRows = new List<DataGridViewRow>();
            foreach(DataGridViewRow row in dgvVariants.SelectedRows)
            {
                // Keeps only rows whose state still carries the Selected flag.
                if ((row.State & DataGridViewElementStates.Selected) > 0)
                {
                    lstRows.Add(row);
                }
            }
            if (lstRows.Count == 0)
            {
                pnlIngredients.Controls.Clear();
                return;
            }
            else if (lstRows.Count == 1)
            {
                // A single selection is compared against every row, so the list is replaced with
                // all grid rows.
                lstRows.Clear();
                foreach (DataGridViewRow row in dgvVariants.Rows)
                {
                    lstRows.Add(row);
                }
            }
            else
            {
                // Cleared so images of rows that are no longer selected leave the strip; the
                // wanted ones are re-added further down.
                pnlIngredients.Controls.Clear();
            }
            if (forceRefresh)
            {
                pnlIngredients.Controls.Clear();
            }
            foreach (DataGridViewRow row in lstRows)
            {
                // Rows are bound through ObjectView wrappers; a row whose bound item is of another
                // type, or whose model has no IngredientImage, adds no picture.
                ObjectView<Models.Variants> ov = row.DataBoundItem as ObjectView<Models.Variants>;
                if (ov != null)
                {
                    Models.Variants v = ov.Object;
                    if (v != null && v.IngredientImage != null)
                    {
                        PictureBox pb = null;
                        if ( htImages.Contains(v))
                        {
                            pb = htImages[v] as PictureBox;
                        }
                        else
                        {
                            pb = new PictureBox();
                            htImages.Add(v, pb);
                            // Five pixels of padding on each side make the box 10 larger than the
                            // image. Example: an 80×60 image gives a 90×70 box.
                            pb.Size = new Size(v.IngredientImage.Width + 10, v.IngredientImage.Height + 10);
                            pb.Padding = new Padding() { All = 5 };
                            pb.BackColor = Color.Transparent;
                            pb.Image = v.IngredientImage;
                            pb.Anchor = AnchorStyles.None;
                            pb.Location = new Point(nLocWidth, 5);
                            pb.Click += new EventHandler(pb_Click);
                            pb.Tag = v;
                            pb.Cursor = Cursors.Hand;
                        }
                        if (row.Selected)
                        {
                            pb.BackColor = Color.Yellow;
                        }
                        else
                        {
                            pb.BackColor = Color.Transparent;
                        }
                        // Each picture takes its width plus a 5-pixel gap. Example: two 90-wide
                        // boxes total 190.
                        nLocWidth += pb.Width + 5;
                        nPnlWidth += pb.Width + 5;
                        lstControls.Add(pb);
                    }
                }
            }

            //
            // reset the locations of the controls, some other logic might remove some
            //
            nLocWidth = 0;
            // Cached boxes keep the location they were created with, so every box is placed again
            // left to right in list order. Location is set only when it differs, to avoid needless
            // layout work.
            foreach (PictureBox sp in lstControls)
            {
                Point loc = new Point(nLocWidth, 5);
                if (sp.Location.X != loc.X || sp.Location.Y != loc.Y)
                {
                    sp.Location = loc;
                }
                nLocWidth += (sp.Width + 5);
            }
            pnlIngredients.Width = nPnlWidth;
            // Leaves room for the outer AutoScroll panel's horizontal scroll bar.
            pnlIngredients.Height = flpIngredients.Height - SystemInformation.HorizontalScrollBarHeight;
            if (pnlIngredients.Width < flpIngredients.Width)
            {
                // Centres a narrow strip. Example: outer width 994 and strip 190 give x =
                // (994−190)/2 = 402. A wider strip starts at 0 and the outer panel scrolls.
                pnlIngredients.Location = new Point((flpIngredients.Width - pnlIngredients.Width) / 2, 0);
            }
            else
            {
                pnlIngredients.Location = new Point(0, 0);
            }

            //
            // See if we need to add anything
            //
            bool bNeedsUpdate = false;
            // Controls already in the panel are left alone; only missing ones are added, all
            // inside one suspended-layout pass.
            foreach (Control control in lstControls)
            {
                if (!pnlIngredients.Contains(control))
                {
                    bNeedsUpdate = true;
                    break;
                }
            }
            if (bNeedsUpdate)
            {
                pnlIngredients.SuspendLayout();
                foreach (Control c in lstControls)
                {
                    if (!pnlIngredients.Contains(c))
                    {
                        pnlIngredients.Controls.Add(c);
                    }
                }
                pnlIngredients.ResumeLayout();
            }
        }

        private void pb_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb != null)
            {
                foreach (DataGridViewRow row in dgvVariants.Rows)
                {
                    ObjectView<Models.Variants> ov = row.DataBoundItem as ObjectView<Models.Variants>;
                    // Tag and ov.Object are typed as object, so == compares references and matches
                    // the exact model instance the picture was built for.
                    if (ov != null && ov.Object == pb.Tag)
                    {
                        // Under Mono selecting a row adds it to the selection even though the
                        // grid allows one row, so the selection is cleared first. DoEvents lets
                        // the selection change be handled before the select action runs.
                        dgvVariants.ClearSelection();
                        row.Selected = true;
                        Application.DoEvents();
                        btnSelect.PerformClick();
                        break;
                    }
                }
            }
        }

        private void dgvVariants_SelectionChanged(object sender, EventArgs e)
        {
            UpdateCompare(false);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Runs after the base resize so the strip is centred on the new panel width.
            UpdateCompare(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reports -1 to the base screen's ActionNotify.
            ActionNotify(-1);
        }

        protected override void UpdateViewState(ulong State)
        {
            base.UpdateViewState(State);
            // Bit 0 of State shows the solids picker and column. Without it, only the SybeRio
            // sub-brand shows them. Example: State 3 shows them; State 2 shows them only for
            // SybeRio.
            if( (State & 1ul) != 0)
            {
                lcSolids.Visible = true;
                colSolids.Visible = true;
            }
            else
            {
                if (Configuration.SubBrandConfiguration == eSubBrandConfiguration.SybeRio)
                {
                    lcSolids.Visible = true;
                    colSolids.Visible = true;
                }
                else
                {
                    lcSolids.Visible = false;
                    colSolids.Visible = false;
                }
            }
        }

        private void lcSolids_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (lcSolids.Visible)
            {
                // Runs only while the picker is visible. The filter is applied to the model's list
                // before the base binding source is refreshed, so the grid redraws from the
                // filtered list.
                Models.Variants model = base.BindingSource1.DataSource as Models.Variants;
                if (model != null)
                {
                    model.BindingListItems.ApplyFilter(FilterRow);
                    model.BindingListItems.Refresh();
                }
                base.RefreshBindingSource1();
            }
        }
        
        bool FilterRow(Models.Variants v)
        {
            return false;
        }


        private void SolidsBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Reports action 3 first. Then the strip is rebuilt from scratch, because the grid
            // rows may differ afterwards, and focus goes back to the grid when the picker is
            // shown.
            ActionNotify(3);
            UpdateCompare(true);
            if( lcSolids.Visible)
                dgvVariants.Focus();
        }

        private void Variants_Load(object sender, EventArgs e)
        {

        }

        private void dgVariantsSW_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private delegate bool delFilter(Models.Variants v);
    }
}

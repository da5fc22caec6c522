/*
 * Lays out a Windows Forms screen for one custom colour: a top panel of labelled fields, and tabs
 * holding the toner formula and three editable grids. The constructor builds every control. A
 * controller then fills the screen through the list setters, SetTonerList and the BindingSource
 * properties, and reads the chosen toners back with GetTonerList. Button clicks only report action
 * codes through ActionNotify, so saving and deleting stay with the controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DRANEBEX;
using MixLogic.CustomColor.Models;

namespace MixLogic.CustomColor.Views
{
    /// <summary>
    /// Edits one custom colour: paint system, layer, formula and sprayout numbers, notes (on
    /// BindingSource1), 20 toner rows each a toner choice with its grams (BindingSource2 holds the
    /// grams as Grams_1..Grams_20), and the applications, comments and colour descriptions grids.
    /// Save sends 1, Delete 2.
    /// </summary>
    public class EditCustomColor : BaseScreen
    {
        readonly LabelCombo lcPaintSystem = new LabelCombo { Caption = "Paint System", Width = 220 };
        readonly ComboBox[] toners = new ComboBox[20];
        readonly BindingSource bsApplication = new BindingSource();
        readonly BindingSource bsComments = new BindingSource();
        readonly BindingSource bsColorDescription = new BindingSource();

        public EditCustomColor()
        {
            Text = "Custom Color";
            // Writes back on every property change. The text fields below use the default mode and
            // write back only when they validate.
            lcPaintSystem.DataBindings.Add("TextValue", ModelBindingSource1, "PaintSystemDescription", true, DataSourceUpdateMode.OnPropertyChanged);

            FlowLayoutPanel fields = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 120 };
            fields.Controls.Add(lcPaintSystem);
            // Each pair is the model property name followed by the caption. The caption is shown
            // as written here and is not passed through trx.
            foreach (string[] f in new[] { new[] { "Layer", "Layer" }, new[] { "LayerDescription", "Layer Description" }, new[] { "FormulaNumber", "Formula Number" },
                new[] { "SprayoutCardNumber", "Sprayout Card" }, new[] { "Notes", "Notes" } })
            {
                LabelText t = new LabelText { Caption = f[1], Width = 220 };
                t.DataBindings.Add("TextValue", ModelBindingSource1, f[0], true);
                fields.Controls.Add(t);
            }

            // With two columns, each toner combo and the grams box added after it fill one row of
            // the table.
            TableLayoutPanel formula = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            for (int i = 0; i < toners.Length; i++)
            {
                // DropDownList blocks free typing, so a row holds only an item from the list that
                // SetTonerList supplies, or nothing.
                toners[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 320, DisplayMember = "CombinedDescription" };
                System.Windows.Forms.TextBox grams = new System.Windows.Forms.TextBox { Width = 80 };
                // Row i binds Grams_(i+1): the first row uses Grams_1 and the twentieth uses
                // Grams_20. The grams boxes are not kept in a field, so they are reached only
                // through this binding.
                grams.DataBindings.Add("Text", ModelBindingSource2, "Grams_" + (i + 1), true);
                formula.Controls.Add(toners[i]);
                formula.Controls.Add(grams);
            }

            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(Page("Formula", formula));
            tabs.TabPages.Add(Page("Applications", Grid<EditCustomColor_Application>(bsApplication, "Make", "Model", "OEMCode", "ColorDescription", "Usage", "Customer", "Delete")));
            tabs.TabPages.Add(Page("Comments", Grid<EditCustomColor_Comment>(bsComments, "Comment", "Delete")));
            tabs.TabPages.Add(Page("Color Descriptions", Grid<EditCustomColor_Description>(bsColorDescription, "ColorDescription", "Delete")));
            // The Fill control is added before the Top one. WinForms docks in reverse z-order, so
            // the fields panel added later takes the top edge first and the tabs fill the rest.
            WorkPanel.Controls.Add(tabs);
            WorkPanel.Controls.Add(fields);

            DRANEBEX.Button delete = new DRANEBEX.Button { Text = (string)(trx)"Delete", Width = 100, Height = 30 };
            delete.Click += (s, e) => ActionNotify(Actions.EditCustomColor.Delete);
            ButtonPanel.Controls.Add(delete);

            SaveSelectButton = SaveSelectButtonState.Save;
            TheSaveOrSelectButton.Click += (s, e) => ActionNotify(Actions.EditCustomColor.Save);
        }

        /// <summary>
        /// The content is not docked here, so its own Dock setting decides how it fills the page.
        /// </summary>
        static TabPage Page(string text, Control content)
        {
            TabPage page = new TabPage((string)(trx)text);
            page.Controls.Add(content);
            return page;
        }

        /// <summary>An editable grid of the rows, with an Add button that appends an empty row.</summary>
        static Control Grid<T>(BindingSource source, params string[] columns) where T : new()
        {
            System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false };
            foreach (string c in columns)
            {
                // A column named Delete becomes a check box; every other name becomes a text
                // column. Each column binds to the property with that name.
                DataGridViewColumn col = c == "Delete" ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.DataPropertyName = c;
                col.HeaderText = (string)(trx)c;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                grid.Columns.Add(col);
            }
            grid.DataSource = source;
            DRANEBEX.Button add = new DRANEBEX.Button { Text = (string)(trx)"Add", Dock = DockStyle.Bottom, Height = 30 };
            add.Click += (s, e) =>
            {
                // The controller must give source a list that is an AggregateBindingListView<T> of
                // this same T, or this cast throws.
                Equin.ApplicationFramework.AggregateBindingListView<T> rows = (Equin.ApplicationFramework.AggregateBindingListView<T>)source.List;
                rows.DataSource.Add(new T());
                // The new row goes into the underlying list, and Refresh lets the view and grid
                // show it.
                rows.Refresh();
            };
            Panel panel = new Panel { Dock = DockStyle.Fill };
            panel.Controls.Add(grid);
            // The Add button is added after the grid, so it docks to the bottom first and the grid
            // fills what is left.
            panel.Controls.Add(add);
            return panel;
        }

        /// <summary>
        /// Each read wraps the same BindingSource in a new MyBindingSource, so two reads give
        /// different wrappers over one source.
        /// </summary>
        public MVC.IBindingSource BindingSourceApplication { get { return new MyBindingSource(bsApplication); } }
        public MVC.IBindingSource BindingSourceComments { get { return new MyBindingSource(bsComments); } }
        public MVC.IBindingSource BindingSourceColorDescription { get { return new MyBindingSource(bsColorDescription); } }

        public void ShowHideButtonPanel(bool show)
        {
            ButtonPanel.Visible = show;
        }

        public List<string> AutoCompletePaintSystemList
        {
            set
            {
                // Autocomplete draws on the combo's own items, which PaintSystemDescriptionList
                // loads.
                lcPaintSystem.AutoCompleteModeSource = AutoCompleteSource.ListItems;
            }
        }

        public TranslationItemValue[] PaintSystemDescriptionList
        {
            set { lcPaintSystem.LoadList(value); }
        }

        /// <summary>Offers all toners in each of the 20 rows and selects the given one per row.</summary>
        public void SetTonerList(List<EditCustomColor_Toners> all, List<EditCustomColor_Toners> selected)
        {
            for (int i = 0; i < toners.Length; i++)
            {
                // Each combo gets its own copy of the list. If all combos shared one list object,
                // they would share a currency manager, and a choice in one row would change every
                // row.
                toners[i].DataSource = new List<EditCustomColor_Toners>(all);
                // Rows past selected.Count get no choice: with 3 selected toners, rows 4 to 20
                // stay empty. Each selected item is matched against the items copied from all.
                toners[i].SelectedItem = i < selected.Count ? selected[i] : null;
            }
        }

        /// <summary>The toner chosen in each of the 20 rows, in row order.</summary>
        public List<EditCustomColor_Toners> GetTonerList()
        {
            List<EditCustomColor_Toners> list = new List<EditCustomColor_Toners>();
            foreach (ComboBox toner in toners)
                list.Add((EditCustomColor_Toners)toner.SelectedItem ?? new EditCustomColor_Toners());
            return list;
        }
    }
}

using System.Windows.Forms;
using DRANEBEX;

namespace MixLogic
{
    /// <summary>
    /// Base of the pick-list screens whose designer files are missing: one read-only grid bound to
    /// BindingSource1; the Select button (also Enter and a double click) sends selectAction.
    /// Columns are given as "Property|Header".
    /// </summary>
    public class ListScreen : BaseScreen
    {
        protected DRANEBEX.DataGridView Grid = new DRANEBEX.DataGridView();

        public ListScreen(int selectAction, params string[] columns)
        {
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.AutoGenerateColumns = false;
            Grid.CommitOnDoubleClick = true;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.Dock = DockStyle.Fill;
            foreach (string column in columns)
            {
                string[] c = column.Split('|');
                Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = c[0], DataPropertyName = c[0], HeaderText = c[1], AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            }
            Grid.DataSource = ModelBindingSource1;
            WorkPanel.Controls.Add(Grid);

            SaveSelectButton = SaveSelectButtonState.Select;
            TheSaveOrSelectButton.Click += (s, e) => ActionNotify(selectAction);
        }
    }
}

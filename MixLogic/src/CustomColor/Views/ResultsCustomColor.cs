using System.Windows.Forms;

namespace MixLogic.CustomColor.Views
{
    /// <summary>
    /// Custom colours found by the search: Edit (also Select and a double click), Mix, Print,
    /// Delete and View Comments send the Actions.ResultsCustomColor codes.
    /// </summary>
    public class ResultsCustomColor : ListScreen
    {
        public ResultsCustomColor() : base(Actions.ResultsCustomColor.Edit, "Make|Make", "Model|Model", "OEMCode|OEM Code", "ColorDescription|Description",
            "PaintSystemDescription|Paint System", "FormulaNumber|Formula", "SprayoutCardNumber|Sprayout Card", "Customer|Customer")
        {
            Text = "Custom Colors";
            SaveSelectButton = SaveSelectButtonState.Edit;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            buttons.Controls.Add(ActionButton("Mix", Actions.ResultsCustomColor.Mix));
            buttons.Controls.Add(ActionButton("Print", Actions.ResultsCustomColor.Print));
            buttons.Controls.Add(ActionButton("Delete", Actions.ResultsCustomColor.Delete));
            buttons.Controls.Add(ActionButton("Comments", Actions.ResultsCustomColor.ViewComments));
            ButtonPanel.Controls.Add(buttons);
        }

        DRANEBEX.Button ActionButton(string text, int action)
        {
            DRANEBEX.Button b = new DRANEBEX.Button { Text = (string)(trx)text, Width = 100, Height = 30 };
            b.Click += (s, e) => ActionNotify(action);
            return b;
        }

        public bool isGridViewEmpty
        {
            get { return Grid.Rows.Count == 0; }
        }

        /// <summary>
        /// Takes the deleted colour off the grid's list, so its own row goes (Mono's Rows.Remove on a
        /// bound grid drops a grid row and leaves the list, so the last row went instead).
        /// </summary>
        public void DeleteSelectedRow()
        {
            if (Grid.CurrentRow != null)
                ModelBindingSource1.Remove(Grid.CurrentRow.DataBoundItem);
        }
    }
}

/*
 * Turns the generic list screen into a product list where only the Include check box column can be
 * changed, with Add Product and Save buttons in the button panel.
 */
using System.Windows.Forms;

namespace MixLogic.ManageCustomPaintSystems.Views
{
    /// <summary>
    /// The toners of one custom paint system: Include ticks which belong to it. Edit (also a double
    /// click) sends 1, Add 2, Save 3.
    /// </summary>
    public class Products : ListScreen
    {
        public Products() : base(1, "ProductNumber|Product Number", "ProductDescription|Product Description", "Density|Density / Specific Gravity")
        {
            Text = (string)(trx)"Paint System Products";
            SaveSelectButton = SaveSelectButtonState.Edit;
            // The grid is made editable, but every existing text column is set read-only first, so
            // the Include column inserted afterwards is the only editable one.
            Grid.ReadOnly = false;
            foreach (DataGridViewColumn c in Grid.Columns) c.ReadOnly = true;
            Grid.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = "Include", DataPropertyName = "Include", HeaderText = (string)(trx)"Include", Width = 70 });
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            buttons.Controls.Add(ActionButton("Add Product", 2));
            buttons.Controls.Add(ActionButton("Save", 3));
            ButtonPanel.Controls.Add(buttons);
        }

        DRANEBEX.Button ActionButton(string text, int action)
        {
            DRANEBEX.Button b = new DRANEBEX.Button { Text = (string)(trx)text, Width = 120, Height = 30 };
            // EndEdit commits a check box that is still being edited before the action is sent, so
            // Save reads the current tick.
            b.Click += (s, e) => { Grid.EndEdit(); ActionNotify(action); };
            return b;
        }
    }
}

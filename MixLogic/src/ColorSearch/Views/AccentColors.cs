using System.Windows.Forms;

namespace MixLogic.ColorSearch.Views
{
    /// <summary>Accent colours of a usage result (BindingSource2 holds the result, shown above the grid).</summary>
    public class AccentColors : ListScreen
    {
        public AccentColors() : base(Actions.AccentColors.Select, "CombinedDescription|Accent Color", "Position|Position", "Notes|Notes")
        {
            Text = "Accent Colors";
            Label header = new Label { Dock = DockStyle.Top, Height = 60 };
            header.DataBindings.Add("Text", ModelBindingSource2, "HeaderInformation", true);
            WorkPanel.Controls.Add(header);
        }
    }
}

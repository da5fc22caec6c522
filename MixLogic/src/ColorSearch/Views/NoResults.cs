using System.Windows.Forms;
using DRANEBEX;

namespace MixLogic.ColorSearch.Views
{
    /// <summary>Tells that the search found nothing; Back returns to the search.</summary>
    public class NoResults : BaseScreen
    {
        public NoResults()
        {
            Text = "No Results";
            WorkPanel.Controls.Add(new Label { Text = (string)(trx)"No results were found for the search criteria.", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            SaveSelectButton = SaveSelectButtonState.Hidden;
        }
    }
}

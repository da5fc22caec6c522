// Stands in for the panel repair library's truck panel picture (PanelRepair.VisualProviders.ucproTruck)
// that MixLogic's Job/Views/EditJob places on its panel tab: a plain control with nothing drawn on it.
using System.Windows.Forms;

namespace PanelRepair.VisualProviders
{
    public class ucproTruck : UserControl
    {
    }
}

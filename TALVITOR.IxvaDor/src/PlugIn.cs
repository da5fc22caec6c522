using System.Collections.Generic;
using ApplicationIntegration.Branding;

namespace TALVITOR.IxvaDor
{
    /// <summary>
    /// The plug-in's entry: the host loads it at start, it gives the host its brand and takes the
    /// host's menu ids.
    /// </summary>
    public static class PlugIn
    {
        public static void Initialize()
        {
            ProductLines.GetProductLinesConfiguration();
            Requests.GetBrands = () => new List<IBrandInformation> { new BrandInformation() };
        }

        public static int HandleMenuAction(int id)
        {
            return HandleMenuActions.HandleMenuAction(id);
        }
    }
}

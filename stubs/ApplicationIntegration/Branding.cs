// Stands in for the hub's brand registry: the brand plug-in fills GetBrands.
using System.Collections.Generic;

namespace ApplicationIntegration.Branding
{
    public interface IBrandInformation
    {
        string BrandName { get; }
        string DefaultVendorName { get; }
    }

    public static class Delegates
    {
        public delegate List<IBrandInformation> GetBrands();
    }

    public static class Requests
    {
        public static Delegates.GetBrands GetBrands;
    }
}

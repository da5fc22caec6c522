// Stands in for the hub's shipment-tracking registry: a host may give a resolver of tracking links.
namespace ApplicationIntegration.PurchaseOrders
{
    public interface IURLResolver
    {
        string GetURL(string shipper, string trackingNumber);
    }

    public static class Delegates
    {
        public delegate IURLResolver URLResolver();
    }

    public static class Requests
    {
        public static Delegates.URLResolver URLResolver;
    }
}

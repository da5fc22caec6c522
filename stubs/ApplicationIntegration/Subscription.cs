// Stands in for the hub's subscription registry: the host gives the licence part's information.
namespace ApplicationIntegration.Subscription
{
    public interface ISubscriptionInformation
    {
        string PrefixForSystemId { get; set; }
        bool IsTrialVersion { get; set; }
        bool AllowMixLogicBusinessServer { get; set; }
    }

    public static class Delegates
    {
        public delegate ISubscriptionInformation GetSubscriptionInformation();
    }

    public static class Requests
    {
        public static Delegates.GetSubscriptionInformation GetSubscriptionInformation;
    }
}

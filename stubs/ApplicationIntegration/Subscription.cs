// Stands in for ApplicationIntegration's subscription contract: what a host may read of the licence
// state (003 SubscriptionInformation implements it).
namespace ApplicationIntegration.Subscription
{
    public interface ISubscriptionInformation
    {
        string PrefixForSystemId { get; set; }
        bool IsTrialVersion { get; set; }
        bool AllowMixLogicBusinessServer { get; set; }
    }
}

// Stands in for ApplicationIntegration's MixLogic settings registry.
namespace ApplicationIntegration.MixLogix
{
    public static class Settings
    {
        // Hosts may set this; off, so the subscription is checked.
        public static bool NeverExpireSubscription = false;
    }
}

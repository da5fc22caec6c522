/*
 * Holds one shared flag, on by default, requiring a subscription.
 */
namespace ConfigurationSettings
{
    public class Subscription
    {
        public static bool RequireSubscription = true;
    }
}

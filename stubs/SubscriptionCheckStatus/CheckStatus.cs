// Stands in for the proxy of the maker's account web service (CheckStatus) that SoftwareSubscription asks whether a
// customer is in good standing. No account server is reached from here, so no customer can be
// confirmed: the answer is "not in good standing". It never throws a WebException, because
// Subscription.LoadSubscriptionInfo treats that failure as a good subscription.
namespace SoftwareSubscription.com.selrevex.data
{
    public class CheckStatus
    {
        public bool IsCustomerInGoodStanding(string systemId)
        {
            return false;
        }
    }
}

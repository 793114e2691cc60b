// Stand-in for Prism 4's SubscriptionToken: identifies one subscription to an event.
namespace Microsoft.Practices.Prism.Events
{
    public class SubscriptionToken
    {
    }
}

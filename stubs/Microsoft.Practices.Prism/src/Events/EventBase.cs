// Stand-in for Prism 4's EventBase (Microsoft.Practices.Prism.Events): the base that
// IEventAggregator.GetEvent<TEvent> requires of an event type.
namespace Microsoft.Practices.Prism.Events
{
    public abstract class EventBase
    {
    }
}

// Stand-in for Prism 4's IEventAggregator: hands out the one shared instance of each event type.
namespace Microsoft.Practices.Prism.Events
{
    public interface IEventAggregator
    {
        TEvent GetEvent<TEvent>() where TEvent : EventBase, new();
    }
}

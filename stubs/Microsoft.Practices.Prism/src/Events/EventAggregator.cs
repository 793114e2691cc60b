// Stand-in for Prism 4's EventAggregator: creates each event type once and returns that same
// instance on every later call, so publishers and subscribers meet on it.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEvent GetEvent<TEvent>() where TEvent : EventBase, new()
        {
            lock (this.events)
            {
                EventBase existing;
                if (!this.events.TryGetValue(typeof(TEvent), out existing))
                {
                    existing = new TEvent();
                    this.events.Add(typeof(TEvent), existing);
                }
                return (TEvent)existing;
            }
        }
    }
}

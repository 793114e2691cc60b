/*
 * Two Prism aggregator events, each passing an integer payload to subscribers.
 */
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Infrastructure.Events
{
    public class PrepararMaloteEvent : CompositePresentationEvent<int> { }
    public class MaloteEnviadoEvent : CompositePresentationEvent<int> { }
}

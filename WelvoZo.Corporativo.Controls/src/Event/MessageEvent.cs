/*
 * Prism event carrying MessageEventArgs; the generic arity resolves to Prism's class, not the
 * local one.
 */
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls.EventsArgs;

namespace WelvoZo.Corporativo.Controls.Event
{
    public class MessageEvent : CompositePresentationEvent<MessageEventArgs>
    {
    }
}

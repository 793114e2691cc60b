/*
 * Prism publish-subscribe event whose subscribers receive a ProtocoloViewArgs payload.
 */
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Controls.Event
{
    public class ProtocoloViewOpenEvent : CompositePresentationEvent<WelvoZo.Corporativo.Controls.EventsArgs.ProtocoloViewArgs>
    {
    }
}

/*
 * Declares a Prism composite presentation event whose subscribers receive a single short value as
 * its payload.
 */
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls.EventsArgs;

namespace WelvoZo.Corporativo.Module.Configuracao.Event
{
    public class EditarTipoDocumentoEvent : CompositePresentationEvent<short>
    {
    }
}

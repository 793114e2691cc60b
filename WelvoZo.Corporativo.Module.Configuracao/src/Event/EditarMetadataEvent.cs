/*
 * Declares a Prism composite presentation event whose subscribers receive a single short value as
 * its payload.
 */
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Module.Configuracao.Event
{
    public class EditarMetadataEvent :CompositePresentationEvent<short>
    {
    }
}

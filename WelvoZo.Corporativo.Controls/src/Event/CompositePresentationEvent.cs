/*
 * Declares an empty internal, non-generic class in the Event namespace.
 */
namespace WelvoZo.Corporativo.Controls.Event
{
    class CompositePresentationEvent
    {
    }
}

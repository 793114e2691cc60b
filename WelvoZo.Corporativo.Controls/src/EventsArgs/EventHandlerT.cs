/*
 * Generic handler pairing the sender with EventArgsT<T>; CLAutoComplete uses string.
 */
namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    public delegate void EventHandlerT<T>(object sender, EventArgsT<T> args);
}

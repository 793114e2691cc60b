/*
 * Generic payload wrapping one value; all handlers share one args instance, so a handler that sets
 * Objeto changes what later handlers and the raiser read.
 */
using System;

namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    public class EventArgsT<T> : System.EventArgs
    {
        T _objeto;
        public T Objeto
        {
            get
            {
                return _objeto;
            }
            set
            {
                _objeto = value;
            }
        }

        public EventArgsT(T objeto)
        {
            _objeto = objeto;
        }
	
	
    }
}

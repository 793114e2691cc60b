/*
 * Payload carrying a discrepancy's CoTramite, typed as object, and a Guid text.
 */
using System;

namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    public class DivergenciaEventArgs : System.EventArgs
    {
        public object CoTramite { get; set; }

        public string Guid { get;set;}
    }
}

/*
 * Read-only payload carrying a page number; the value is stored as given with no range check, so
 * zero or negative numbers pass through.
 */
using System;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.Events
{
    public class CLDataPageEventArgs : EventArgs
    {        
        int _nuPagina;
        public int NuPagina { get { return _nuPagina; } }
        
        public CLDataPageEventArgs(int nuPagina)
        {
            _nuPagina = nuPagina;
        }
    }
}

/*
 * Read-only payload carrying a unit; the constructor always replaces the default instance, so
 * passing null yields a null Unidade.
 */
using System;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.Events
{
    public class UnidadeEventArgs : EventArgs
    {
        private TB_UNIDADE _unidade = new TB_UNIDADE();
        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
        }
        public UnidadeEventArgs(TB_UNIDADE unidade)
        {
            _unidade = unidade;
        }
    }
}

/*
 * Payload for a selected product document-type relation; RlTipoDoc starts as a fresh empty
 * instance and stays non-null unless a caller assigns null.
 */
using System;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.Events
{
    public class RlProdutoTipoDocEventArgs : EventArgs
    {
        private RL_PRODUTO_TIPODOCUMENTO _rlTipoDoc = new RL_PRODUTO_TIPODOCUMENTO();
        public RL_PRODUTO_TIPODOCUMENTO RlTipoDoc
        {
            get { return _rlTipoDoc; }
            set { _rlTipoDoc = value; }
        }
        public RlProdutoTipoDocEventArgs() { }
    }
}

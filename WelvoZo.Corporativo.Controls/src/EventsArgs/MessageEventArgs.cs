using System;
using WelvoZo.Corporativo.Controls.Enums;

namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    /// <summary>
    /// Carries a message text plus the button set and the kind of information for a message box.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        #region [ Properties ]

        private TipoBotao? _tipoBotao = null;
        private TipoInformacao? _tipoInformacao = null;

        public TipoBotao? TipoBotao
        {
            get { return _tipoBotao; }
        }

        public TipoInformacao? TipoInformacao
        {
            get { return _tipoInformacao; }
        }

        public string Message
        {
            get { return _message; }
        }

        #endregion

        #region [ Fields ]

        /// <summary>
        /// Starts empty, but the constructor always assigns it, so it holds whatever message the
        /// caller passed in.
        /// </summary>
        private string _message = string.Empty;
        #endregion

        #region [ Construtores ]

        /// <summary>
        /// Every constructor ends here, so both nullable properties always hold a value once an
        /// instance exists.
        /// </summary>
        public MessageEventArgs(string message, TipoBotao tipoBotao, TipoInformacao tipoInformacao)
        {
            this._tipoBotao = tipoBotao;
            this._tipoInformacao = tipoInformacao;
            this._message = message;
        }

        /// <summary>
        /// A plain notice: one OK button and the success icon.
        /// </summary>
        public MessageEventArgs(string message)
            : this(message, Enums.TipoBotao.OK, Enums.TipoInformacao.SUCESSO)
        {
        }

        #endregion
    }
}

using System;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Empresas.Events
{
    /// <summary>
    /// Classe personalizada de EventArgs que retorna no seu escopo com o objeto 'unidade selecionada', do routed event 'UnidadeSelecionada'
    /// </summary>
    public class SelecionarUnidadeEventArgs : EventArgs
    {
        #region Propriedades

        /// <summary>
        /// Objeto da unidade selecionada
        /// </summary>
        public TB_UNIDADE Unidade
        {
            // Returns whatever was passed to the constructor, including null; the default instance
            // from the field initializer is always replaced.
            get { return _unidade; }
        }
        #endregion Propriedades

        #region Atributos
        private TB_UNIDADE _unidade = new TB_UNIDADE();
        #endregion Atributos

        #region Métodos Construtores
        /// <summary>
        /// Método construtor da classe
        /// </summary>
        /// <param name="unidade">objeto da unidade selecionada</param>
        public SelecionarUnidadeEventArgs(TB_UNIDADE unidade)
        {
            // Keeps the caller's instance itself, so handlers that change it change the control's
            // UnidadeSelecionada too.
            _unidade = unidade;
        }
        #endregion
    }
}

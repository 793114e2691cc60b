using System;
using System.Collections.Generic;
using System.Configuration;
using WelvoZo.Core.Security.POCO;
using System.Web;
using WelvoZo.Core.Security.Excecao;
using WelvoZo.Core.Security.ExcecaoService;
using WelvoZo.Core.Security.Unity;

namespace WelvoZo.Core.Security.BLL
{
    /// <summary>
    /// Classe de regras de negócio referente as exceções do sistema
    /// </summary>
    public class ExcecaoBLL
    {
        #region Atributos

        private const string CHAVE_SISTEMA = "CLAuthentication.Sistema";
        private int m_CodSistema;
        private TB_EXCECAO m_Excecao = new TB_EXCECAO();

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da classe Exceção de regras de negócio referente as exceções do sistema
        /// </summary>
        /// <param name="ex">Exception - Exceção gerada pelo sistema</param>
        /// <param name="context">HttpContext - Contexto da página onde ocorreu a exceção</param>
        public ExcecaoBLL(Exception ex, HttpContext context)
        {
            InicializarExcecao(ex, context);
        }

        #endregion

        #region Partes Públicas

        /// <summary>
        /// Lista de exceções do sistema
        /// </summary>
        /// <returns>Lista vazia de exceções</returns>
        public List<TB_EXCECAO> ListarExcecoes(decimal coSistema, DateTime dtInicial, DateTime dtFinal)
        {
            // Resolves the service but always returns an empty list; the coSistema and date
            // arguments are not used.
            SecurityUnityController.Instance.Resolve<IExcecaoService>();
            return new List<TB_EXCECAO>();
        }

        /// <summary>
        /// Inicializa a exceção
        /// </summary>
        /// <param name="ex">Exception - Exceção</param>
        /// <param name="context">HttpContext - Contexto da página</param>
        public void InicializarExcecao(Exception ex, HttpContext context)
        {
            // Throws SistemaNaoEncontradoException when the system id is missing or not an
            // integer, before any field is filled.
            if (int.TryParse(ConfigurationManager.AppSettings[CHAVE_SISTEMA], out m_CodSistema) == false)
            {
                throw new SistemaNaoEncontradoException();
            }

            m_Excecao.CO_SISTEMA = m_CodSistema;
            m_Excecao.DS_ERRO = ex.ToString();
            m_Excecao.DT_ERRO = DateTime.Now;
            m_Excecao.DS_NAVEGADOR = context.Request.Browser.Type;
            m_Excecao.TXT_IP_SERVIDOR = context.Request.UserHostAddress;
            // DS_MENSAGEM is given ex.Source, not ex.Message.
            m_Excecao.DS_MENSAGEM = ex.Source;

            // The user code is filled in only for a CLIdentity; other identities leave CO_USUARIO
            // at its default.
            if (context.User.Identity.GetType() == typeof(CLIdentity))
            {
                m_Excecao.CO_USUARIO = ((CLIdentity) context.User.Identity).CodUsuario;
            }
        }

        /// <summary>
        /// Insere uma exceção na base de dados
        /// </summary>
        /// <returns>int código da exceção</returns>
        public decimal Inserir()
        {
            var proxy = SecurityUnityController.Instance.Resolve<IExcecaoService>();
            proxy.Inserir(m_Excecao);
            // Returns CO_SEQ_EXCECAO from the local object; it holds a database value only if the
            // service call sets it.
            return m_Excecao.CO_SEQ_EXCECAO;
        }
        #endregion
    }
}

/*
 * Holds a signed-in user's code, login, name, e-mail, status, unit, registration and numeric rule
 * codes as an IIdentity. It is filled in one of two ways. From a TB_USUARIO row, rules are fetched
 * through the resolved IPerfilService and expiration is set to now plus
 * Authentication.m_TempoExpiracao minutes. Otherwise it is built field by field, as
 * Authentication.Decriptar does from the cookie. Authentication.RenovarCookie moves the expiration
 * through AlterarDataExpiracao before writing the cookie again, and Autorizacao checks permissions
 * against Regras.
 */
using System;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.UsuarioService;
using WelvoZo.Core.Security.Unity;
using WelvoZo.Core.Security.PerfilService;
using System.Linq;

namespace WelvoZo.Core.Security
{
    /// <summary>
    /// IIdentity proprio para os sistemas internos
    /// </summary>
    public class CLIdentity : System.Security.Principal.IIdentity
    {
        #region Atributos

        //Chave de Expiração do Cookie
        private const string CHAVE_EXPIRACAO_COOKIE_AUTENTICACAO = "CLAuthentication.Cookie.Tempo.Expiracao";
        
        private decimal m_CodUsuario;
        private string m_NomeUsuario;        
        private string m_Email;
        private string m_Login;        
        private bool m_IsAuthenticated;
        private int m_SituacaoUsuario;
        private short m_Unidade;
        private string m_Matricula;
        private decimal[] m_Regras;
        
        private DateTime m_DataExpiracao = DateTime.MinValue;

        public decimal CodUsuario
        {
            get { return m_CodUsuario; }
        }

        public string Email
        {
            get { return m_Email; }
        }

        public string Login
        {
            get { return m_Login; }
        }

        /// <summary>
        /// Returns the stored array itself; it stays null when the TB_USUARIO constructor got a
        /// null row, and Recarregar replaces it with an empty array when the login no longer
        /// resolves to a user.
        /// </summary>
        public decimal[] Regras
        {
            get { return m_Regras; }
        }

        public int SituacaoUsuario
        {
            get { return m_SituacaoUsuario; }
            set { m_SituacaoUsuario = value; }
        }

        public DateTime DataExpiracao
        {
            get { return m_DataExpiracao; }
        }

        public short Unidade
        {
            get { return m_Unidade; }
        }

        public string Matricula
        {
            get { return m_Matricula; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da CLIdentity
        /// </summary>
        /// <param name="tbUsuario">Usuario de onde as propriedades são carregadas</param>
        public CLIdentity(TB_USUARIO tbUsuario)
        {
            SecurityUnityController.Instance.Resolve<IUsuarioService>();
            ConfiguraPropriedades(tbUsuario);
        }

        /// <summary>
        /// Rebuilds an identity from already known values and marks it authenticated without any
        /// lookup.
        /// </summary>
        public CLIdentity(decimal codUsuario, string nomeUsuario, string email, string login, int situacaoUsuario, DateTime dtExpiracao, decimal[] regras, short coUnidade, string matricula)
        {

            m_CodUsuario = codUsuario;
            m_NomeUsuario = nomeUsuario;
            m_Email = email;
            m_Login = login;
            m_IsAuthenticated = true;
            m_SituacaoUsuario = situacaoUsuario;
            m_DataExpiracao = dtExpiracao;
            m_Regras = regras;
            m_Unidade = coUnidade;
            m_Matricula = matricula;
        }

        internal void AlterarDataExpiracao(DateTime datetime)
        {
            m_DataExpiracao = datetime;
        }

        #endregion
        
        #region Propriedades

        public string AuthenticationType
        {
            get
            {
                // Reports "WindowsForm" whenever there is no current HTTP context, as in the WPF
                // controls, and "AspNet" otherwise.
                return System.Web.HttpContext.Current == null ? "WindowsForm" : "AspNet";
            }
        }

        public bool IsAuthenticated
        {
            get { return m_IsAuthenticated; }
        }

        public string Name
        {
            get { return m_NomeUsuario; }
        }
       
        #endregion
        
        private void ConfiguraPropriedades(TB_USUARIO tbUsuario)
        {
            // A null row leaves every field at its default, so IsAuthenticated stays false.
            if (tbUsuario != null)
            {
                IPerfilService perfilService = SecurityUnityController.Instance.Resolve<IPerfilService>();
                m_CodUsuario = tbUsuario.CO_SEQ_USUARIO;
                m_Email = tbUsuario.DS_EMAIL;
                m_IsAuthenticated = true;
                m_Login = tbUsuario.DS_LOGIN;
                m_NomeUsuario = tbUsuario.DS_NOME;
                // Value throws when TP_SITUACAO has no value, so the row must carry a status.
                m_SituacaoUsuario = tbUsuario.TP_SITUACAO.Value;
                // Without a unit the current value is kept: 0 for a new identity, the previous
                // unit on Recarregar.
                if (tbUsuario.CO_UNIDADE.HasValue)
                {
                    m_Unidade = (short)tbUsuario.CO_UNIDADE.Value;
                }
                // Profile codes come back as int and are copied into a decimal array, since
                // Autorizacao looks them up with decimal rule codes through Array.IndexOf; codes 3
                // and 7 become 3m and 7m.
                int[] list = perfilService.GetPerfilUsuarioCodigos(tbUsuario.CO_SEQ_USUARIO).ToArray();
                decimal[] regras = new decimal[list.Length];
                for (int i = 0; i < list.Length; i++)
                {
                    regras[i] = list[i];
                }
                m_Regras = regras;
                m_Matricula = tbUsuario.NU_MATRICULA;
                // Each load restarts the expiration window, 20 minutes when the setting is absent.
                m_DataExpiracao = DateTime.Now.AddMinutes(Authentication.m_TempoExpiracao);
            }
        }

        /// <summary>
        /// Recarregar informações do usuário
        /// </summary>
        public void Recarregar()
        {
            // An empty or null login skips the reload and leaves everything as it was; a login no
            // longer found drops authentication and all rules but keeps the other fields.
            if (!string.IsNullOrEmpty(this.Login))
            {
                TB_USUARIO tbUsuario = SecurityUnityController.Instance.Resolve<IUsuarioService>().CapturarUsuario(this.Login);
                if (tbUsuario == null)
                {
                    m_IsAuthenticated = false;
                    m_Regras = new decimal[0];
                    return;
                }
                ConfiguraPropriedades(tbUsuario);
            }
        }
    }
}

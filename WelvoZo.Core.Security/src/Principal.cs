/*
 * Wraps a CLIdentity as the IPrincipal for the security layer. Each validating constructor asks
 * its own UsuarioBLL to check the credentials and, only when that returns true, builds the
 * identity from the TB_USUARIO row the BLL then holds; otherwise Identity stays null.
 */
using System;
using System.Security.Principal;
using System.Web.Configuration;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.Unity;
using WelvoZo.Core.Security.PerfilService;
using WelvoZo.Core.Security.TOB;
using WelvoZo.Core.Security.UsuarioService;
using WelvoZo.Core.Security.BLL;

namespace WelvoZo.Core.Security
{
    public class Principal : IPrincipal
    {
        #region Atributos
        private CLIdentity m_Identity;
        public IIdentity Identity
        {
            get { return m_Identity; }
            // Any value that is not a CLIdentity throws InvalidCastException; null is accepted.
            set { m_Identity = (CLIdentity)value; }
        }

        private UsuarioBLL _usuarioBLL = new UsuarioBLL();

        #endregion
        
        #region Construtores

        public Principal(CLIdentity identity)
        {
            m_Identity = identity;
        }

        /// <summary>
        /// Called by SecurityUserControl with the domain and user parts of the Windows account
        /// name.
        /// </summary>
        internal Principal(string activeDirectory, string login)
        {
            if (_usuarioBLL.ValidarUsuario(activeDirectory, login))
            {
                Carregar(_usuarioBLL.TB_USUARIO);
            }
        }

        public Principal(string email, bool deletarMetodo)
        {
        }

        /// <summary>
        /// The out flags are set by ValidarUsuario on every normal return, even when validation
        /// fails and Identity stays null.
        /// </summary>
        public Principal(string login, short coUnidade, out bool usuarioExiste, out bool mesmaUnidade)
        {
            if (_usuarioBLL.ValidarUsuario(login, coUnidade, out usuarioExiste, out mesmaUnidade))
            {
                Carregar(_usuarioBLL.TB_USUARIO);
            }
        }

        public Principal(string login, string senha, out bool usuarioExiste)
        {
            if (_usuarioBLL.ValidarUsuario(login, senha, out usuarioExiste))
            {
                Carregar(_usuarioBLL.TB_USUARIO);
            }
        }

        public Principal(string login, string senha, out bool usuarioExiste, out bool passouDe45Dias)
        {
            if (_usuarioBLL.ValidarUsuario(login, senha, out usuarioExiste, out passouDe45Dias))
            {
                Carregar(_usuarioBLL.TB_USUARIO);
            }
        }

        public Principal(string login, out bool usuarioExiste)
        {
            if (_usuarioBLL.ValidarUsuario(login, out usuarioExiste))
            {
                Carregar(_usuarioBLL.TB_USUARIO);
            }
        }

        #endregion
        
        #region Métodos port

        /// <summary>
        /// Does nothing while no user was loaded; otherwise reloads the same CLIdentity in place.
        /// </summary>
        public void Recarregar()
        {
            if (m_Identity != null)
            {
                m_Identity.Recarregar();
            }
        }

        private void Carregar(TB_USUARIO tbUsuario)
        {
            m_Identity = new CLIdentity(tbUsuario);
        }

        /// <summary>
        /// Checks by role name are refused by throwing; permission checks use the numeric codes
        /// through Autorizacao.IsInRole and IsInAnyRole.
        /// </summary>
        public bool IsInRole(string role)
        {
            throw new Exception("Essa checagem não é permitida");
        }

        public bool IsInAnyRole(params string[] roles)
        {            
            return false;
        } 

        #endregion
    }
}

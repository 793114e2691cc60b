using System;
using System.Web;
using WelvoZo.Core.Security;
using WelvoZo.Core.Security.Error;
using System.Web.UI;
using System.Configuration;

namespace WelvoZo.Core.Security.Modules
{
    ///<summary>
    /// Classe responsável pela detecção de exceptions no sistema Guarda a exceção e redireciona para a página de exceção
    ///</summary>
    public class ErrorModule : IHttpModule
    {
        #region Atributos
        private HttpApplication m_HttpApplication;
        /// <summary>
        /// Read once when the module is created; a setting changed later is not seen until the
        /// module is created again.
        /// </summary>
        private object m_PageRedirect = ConfigurationManager.AppSettings["CLAuthentication.ErroPageUrl"];
        #endregion

        #region IHttpModule Members

        public void Dispose()
        {
        }

        /// <summary>
        /// Interface que serve para inicar a aplicação
        /// </summary>
        /// <param name="context">HttpApplicaition - Contexto da página a ser carregada</param>
        public void Init(HttpApplication context)
        {
            this.m_HttpApplication = context;
            this.m_HttpApplication.Error += new EventHandler(m_HttpApplication_Error);
        }

        /// <summary>
        /// Método onde serão feitos os tratamentos referentes as exceptions
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento de Error</param>
        private void m_HttpApplication_Error(object sender, EventArgs e)
        {
            if (m_PageRedirect != null)
            {
                // Gera um guid que pode ser utilizado para gerar uma querystring e identificar o erro ocorrido
                Guid guid = ErrorController.AdicionarErro(this.m_HttpApplication.Server.GetLastError().GetBaseException());
                this.m_HttpApplication.Server.ClearError();

                QueryString oQueryString = new QueryString();
                oQueryString.Add("guiderror", guid.ToString());
                oQueryString.Add("pageurlerror", this.m_HttpApplication.Request.Url.ToString());
                // The page path is added directly to the site URL, so the setting must start with
                // "/".
                oQueryString.Redirect(UtilSecurity.GetSiteUrl() + m_PageRedirect.ToString(), true);
            }
            else
            {
                // With no error page configured, the error handler itself throws.
                throw new InvalidOperationException("O arquivo de configuração não tem a propriedade CLAuthentication.ErroPageUrl");
            }
        }




        #endregion
    }
}

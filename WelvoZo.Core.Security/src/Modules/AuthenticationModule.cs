using System;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Collections.Specialized;
using System.Configuration;
using WelvoZo.Core.Security.UsuarioService;

namespace WelvoZo.Core.Security.Modules
{
    /// <summary>
    /// Módulo que autentica o usuário a cada requisição a partir do cookie de autenticação
    ///</summary>
    public sealed class AuthenticationModule : IHttpModule
    {
        private const string CHAVE_URL_LOGIN = "CLAuthentication.LoginUrl";
        private const string CHAVE_COOKIE_AUTENTICACAO = "CLAuthentication.Cookie.Nome";
        private const string CHAVE_URL_TROCARSENHA = "CLAuthentication.TrocarSenhaUrl";
        private const string CHAVE_EXPIRACAO_COOKIE_AUTENTICACAO = "CLAuthentication.Cookie.Tempo.Expiracao";
        private const string CHAVE_URL_ATUALIZACAOEMAIL = "CLAuthentication.AtualizaEmailUrl";
        private const string CHAVE_CLAuthenticationTrocarSenhaViaAccounts = "CLAuthentication.TrocarSenhaViaAccounts";
        private const string CHAVE_CLAuthenticationCompletaCadastroViaAccounts = "CLAuthentication.CompletaCadastroViaAccounts";
        private const string CHAVE_CLAuthenticationCompletaCadastroViaAccountsUrl = "CLAuthentication.CompletaCadastroViaAccountsUrl";
        private const string CHAVE_SISTEMA = "CLAuthentication.Sistema";

        /// <summary>
        /// Aplicação do httpContext
        /// </summary>
        private HttpApplication _httpAppplication;

        /// <summary>
        /// Evento que será disparado todas as vezes que uma request for feita no app.
        /// </summary>
        /// <param name="sender">Objeto que irá receber o evento, no caso um ASP.NET Application</param>
        /// <param name="e">Argumentos do evento AuthenticateRequest</param>
        private void OnAuthenticate(object sender, EventArgs e)
        {
            // Each request takes its application from the sender, because one module instance may
            // serve different HttpApplication objects.
            _httpAppplication = (HttpApplication)sender;

            // Variável que recebe a requisição
            HttpRequest httpRequest = _httpAppplication.Request;

            // Variável que recebe a resposta
            HttpResponse httpResponse = _httpAppplication.Response;

            // Pega configuração sistema
            string idSistema = ConfigurationManager.AppSettings[CHAVE_SISTEMA];

            // With no CLAuthentication.Sistema setting, system "62" is used for the session check
            // below.
            if (idSistema == null)
            {
                idSistema = "62";
            }

            // Pega a página de login da aplicação, será utilizada para ser criado o ReturnUrl
            // do cookie de autenticação
            string loginUrl = ConfigurationManager.AppSettings[CHAVE_URL_LOGIN];
            if (loginUrl == null)
            {
                loginUrl = "Login.aspx";
            }

            // Pega a página que está sendo acessada, se ela não terminar com ASPX, o módulo de autenticação vai
            // ignorar
            int idx = httpRequest.Path.LastIndexOf("/");
            // reqPath is the last path segment, e.g. "/app/pages/Cad.aspx" gives "Cad.aspx".
            string reqPath = httpRequest.Path.Substring(idx + 1, httpRequest.Path.Length - (idx + 1));
            // Only .aspx, .mnu, .img and .imgL requests are processed, so static files pass
            // without authentication.
            if (!reqPath.ToLower().Contains(".aspx") && !reqPath.ToLower().Contains(".mnu") && !reqPath.ToLower().Contains(".img") && !reqPath.ToLower().Contains(".imgL"))
            {
                return;
            }

            string nomeRecurso = _httpAppplication.Context.Request.AppRelativeCurrentExecutionFilePath.Replace("~", "");

            // Pega a página de login que está em web.config
            if (loginUrl != null)
            {
                // Only the file name of the login URL is kept, e.g. "~/Conta/Login.aspx" becomes
                // "Login.aspx", to compare with reqPath.
                int idxLoginUrl = loginUrl.LastIndexOf("/");
                loginUrl = loginUrl.Substring(idxLoginUrl + 1, loginUrl.Length - (idxLoginUrl + 1));
            }

            // Se a página que está sendo acessada não for a página de login, faz os procedimentos abaixos
            // Para que o módulo de autenticação quebre o galho, tem que existir pelo menos um recurso(página) 
            // definida no web.config atraves da chave "LoginUrl" passando "Login.aspx" como valor. 
            // sem ele a aplicação não funfa.
            if (reqPath != null && !reqPath.Equals(loginUrl, StringComparison.CurrentCultureIgnoreCase))
            {
                // Verifica se o recurso informado existe em algum sistemas delcarados na constante
                Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Exists(rl => rl.UrlRecurso.ToUpper() == nomeRecurso.ToUpper());

                // Recupera o cookie do usuario
                HttpCookie cookieAutenticacao = Authentication.GetCokie(httpRequest);

                // verifica se o cookie esta nulo
                if (cookieAutenticacao != null)
                {
                    // Cria o novo principal usando o nome do cookie
                    var principal = new Principal(Authentication.Decriptar(cookieAutenticacao.Value));
                    // Sets both the context user and the thread principal, so later modules and
                    // the page see the same identity.
                    _httpAppplication.Context.User = principal;
                    Thread.CurrentPrincipal = principal;

                    // se a situação do usuario for expirada redireciona para a página de troca de senha
                    if (((CLIdentity)principal.Identity).SituacaoUsuario == (int)TOB.Enums.SituacaoUsuario.TrocarSenha)
                    {
                        // SituacaoUsuario 2 sends the user to the password change page unless the
                        // user is already on it, which stops a redirect loop.
                        string stTrocarSenhaUrl = ConfigurationManager.AppSettings[CHAVE_URL_TROCARSENHA];

                        if (stTrocarSenhaUrl == null)
                            throw new Exception("A chave CLAuthentication.TrocarSenhaUrl com a URL para trocar senha não está preenchida");

                        // Only the exact value "false" or no setting picks the local page; any
                        // other value uses the external flow.
                        if (ConfigurationManager.AppSettings[CHAVE_CLAuthenticationTrocarSenhaViaAccounts] == null ||
                            ConfigurationManager.AppSettings[CHAVE_CLAuthenticationTrocarSenhaViaAccounts] == "false")
                        {
                            // se não for a pagina de troca de senha
                            if (httpRequest.Url.AbsoluteUri.Contains(stTrocarSenhaUrl) == false)
                            {
                                httpResponse.Redirect(string.Format("{0}/{1}?ReturnUrl={2}", UtilSecurity.GetSiteUrl(), stTrocarSenhaUrl, httpRequest.Path), true);   
                            }
                        }
                        else
                        {
                            decimal codUsuario = ((CLIdentity)principal.Identity).CodUsuario;

                            // Redireciona para a página informada em CLAuthentication.UrlTrocarSenha de web.config
                            QueryString queryString = new QueryString();
                            queryString.Add("id_usuario", codUsuario.ToString());
                            queryString.Add("LoginUrl", UrlPaginaLogin(loginUrl));

                            // se não for a pagina de troca de senha
                            if (httpRequest.Url.AbsoluteUri.Contains(stTrocarSenhaUrl) == false)
                            {
                                httpResponse.Redirect(string.Format("{0}{1}?ReturnUrl={2}", stTrocarSenhaUrl, queryString.ToString(), UrlPaginaLogin(loginUrl)), true);
                            }
                        }
                    }

                    // se o cadastro do usuario estiver incompleto redireciona para a página de complemento do cadastro
                    if (((CLIdentity)principal.Identity).SituacaoUsuario == (int)TOB.Enums.SituacaoUsuario.Cadastro_Incompleto)
                    {
                        if (ConfigurationManager.AppSettings[CHAVE_CLAuthenticationCompletaCadastroViaAccounts] != null &&
                            ConfigurationManager.AppSettings[CHAVE_CLAuthenticationCompletaCadastroViaAccounts] == "true")
                        { 
                            string stCompletaCadastroUrl = ConfigurationManager.AppSettings[CHAVE_CLAuthenticationCompletaCadastroViaAccountsUrl];

                            if (stCompletaCadastroUrl == null)
                                throw new Exception("A chave CLAuthentication.CompletaCadastroViaAccountsUrl com a URL para trocar senha não está preenchida");

                            decimal codUsuario = ((CLIdentity)principal.Identity).CodUsuario;

                            // Redireciona para a página informada em CLAuthentication.CompletaCadastroViaAccountsUrl de web.config
                            QueryString queryString = new QueryString();
                            queryString.Add("id_usuario", codUsuario.ToString());
                            queryString.Add("LoginUrl", UtilSecurity.GetSiteUrl() + ConfigurationManager.AppSettings[CHAVE_URL_LOGIN]);

                            // se não for a pagina de complemento do cadastro
                            if (httpRequest.Url.AbsoluteUri.Contains(stCompletaCadastroUrl) == false)
                            {
                                httpResponse.Redirect(string.Format("{0}{1}?ReturnUrl={2}", stCompletaCadastroUrl, queryString.ToString(), httpRequest.Path), true);
                            }

                        }
                    }

                    // Usuário com o email invalido ou em branco
                    // An empty e-mail or one containing "mailto@" counts as invalid and sends
                    // the user to the update page; any other user has the session check below.
                    if (ConfigurationManager.AppSettings[CHAVE_URL_ATUALIZACAOEMAIL] != null &&
                        (string.IsNullOrEmpty(((CLIdentity)principal.Identity).Email) ||
                         ((CLIdentity)principal.Identity).Email.Contains("mailto@")))
                    {
                        decimal codUsuario = ((CLIdentity)principal.Identity).CodUsuario;
                        QueryString queryString = new QueryString();
                        queryString.Add("id_usuario", codUsuario.ToString());
                        queryString.Add("LoginUrl", UrlPaginaLogin(loginUrl));

                        string responseEmailUrl = ConfigurationManager.AppSettings[CHAVE_URL_ATUALIZACAOEMAIL];
                        if (string.IsNullOrEmpty(responseEmailUrl))
                        {
                            throw new Exception(
                                "A chave CLAuthentication.AtualizaEmailUrl com a URL de atualização de e-mail não está configurada no web.config");
                        }
                        if (httpRequest.Url.AbsoluteUri.Contains(responseEmailUrl) == false)
                        {
                            httpResponse.Redirect(string.Format("{0}{1}", responseEmailUrl, queryString.ToString()), true);
                            return;
                        }
                    }
                    else
                    {
                        // A WCF call on every matching request: checks the user's session for this
                        // IP and system, and int.Parse throws if idSistema is not numeric.
                        UsuarioServiceClient proxy = new UsuarioServiceClient();


                        bool sessaoValida = proxy.ValidaSessaoUsuario(((CLIdentity)principal.Identity).CodUsuario, httpRequest.UserHostAddress, int.Parse(idSistema));
                        proxy.Close();
                        if (!sessaoValida)
                        {
                            
                            QueryString queryString = new QueryString();
                            queryString.Add("msg", "Sessão expirada, usuário logado em outra máquina!");
                                


                            //Redireciona para a página de login novamente
                            string loginUrlContent = string.Format("{0}/{1}{2}",
                                              UtilSecurity.GetSiteUrl(), loginUrl, queryString.ToString());

                            // No redirect when the URL already contains the login page name, which
                            // stops a redirect loop.
                            if (httpRequest.Url.AbsoluteUri.Contains(loginUrl) == false)
                                httpResponse.Redirect(loginUrlContent, true);
                        }

                        // Redirects only when the absolute URL does not contain reqPath.
                        if (httpRequest.Url.AbsoluteUri.Contains(reqPath) == false)
                        {
                            httpResponse.Redirect(FormataReturnUrl(reqPath, httpRequest.Path, httpRequest.QueryString), true);
                            return;
                        }
                    }
                }
                else
                {
                    //Redireciona para a página de login novamente
                    if (httpRequest.Url.AbsoluteUri.Contains(loginUrl) == false)
                        httpResponse.Redirect(FormataReturnUrl(loginUrl, httpRequest.Path, httpRequest.QueryString), true);
                }
            }

        }


        /// <summary>
        /// The login page handed to the password and e-mail pages. Slashes are stripped from the
        /// login setting, e.g. "/Login.aspx" becomes "Login.aspx", before the site URL and one "/"
        /// are prepended.
        /// </summary>
        private string UrlPaginaLogin(string loginUrl)
        {
            return UtilSecurity.FormataUrl(UtilSecurity.GetSiteUrl() + "/" + (ConfigurationManager.AppSettings[CHAVE_URL_LOGIN] ?? loginUrl).Replace("/", ""));
        }

        private string FormataReturnUrl(string url, string requestPath, NameValueCollection querystringCollection)
        {
            // Output looks like "{site}/Login.aspx?ReturnUrl=/p.aspx?a%3d1%26b%3d2"; a second '?' is added
            // even when the query is empty.
            return UtilSecurity.FormataUrl(string.Format("{0}/{1}?ReturnUrl={2}?{3}",
                                                         UtilSecurity.GetSiteUrl(), url, requestPath, HttpUtility.UrlEncode(querystringCollection.ToString())));
        }

        public void Init(HttpApplication httpApplication)
        {
            _httpAppplication = httpApplication;
            _httpAppplication.AuthenticateRequest += OnAuthenticate;
        }

        public void Dispose()
        {
        }
    }

    public sealed class AuthorizationModule : IHttpModule
    {
        private HttpApplication _httpAppplication;

        /// <param name="sender"> Objeto que irá receber o evento, no caso um ASP.NET Application</param>
        /// <param name="e">Argumentos do evento OnAuthorizate</param>
        private void OnAuthorizate(object sender, EventArgs e)
        {

            // só valida a autorização se o usuario estiver autenticado
            if (_httpAppplication.Request.IsAuthenticated == true)
            {
                _httpAppplication = (HttpApplication)sender;
                string nomeRecurso = _httpAppplication.Context.Request.AppRelativeCurrentExecutionFilePath.Replace("~", "");

                // Verifica se o recurso informado existe em algum sistemas delcarados na constante
                TOB.Recurso recursoTOB =
                    Autorizacao.SistemaAtual.RecursoSistemaBLL.ListRecursoPai.Find(rl => rl.UrlRecurso.ToUpper() == nomeRecurso.ToUpper());

                // Pages that are not registered resources are allowed without a role check.
                if (recursoTOB != null)
                {
                    // se o recurso for encontrado
                    // checa se o usuario do sistema tem autorização para acessar o recurso com base nos papeis definidos no banco de dados
                    if (Autorizacao.IsInAnyRole((HttpContext.Current.User.Identity), recursoTOB.RolesList) == false)
                    {
                        // Throwing here sends the request to ErrorModule, which shows the error
                        // page.
                        throw new Exception(string.Format("Usuário não tem acesso a este recurso. Página: {0}", nomeRecurso));
                    }
                    else
                    {
                        // Renews the auth cookie only after a successful role check.
                        Authentication.RenovarCookie((CLIdentity)HttpContext.Current.User.Identity,false);
                    }
                }
            }
        }

        public void Init(HttpApplication httpApplication)
        {
            _httpAppplication = httpApplication;
            _httpAppplication.AuthorizeRequest += OnAuthorizate;
        }

        public void Dispose()
        {
        }
    }
}

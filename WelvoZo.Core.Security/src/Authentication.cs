using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Security.Principal;
using System.Security.Permissions;
using System.Configuration;

namespace WelvoZo.Core.Security
{
    public static class Authentication
    {
        #region CONSTANTES
        //Chave de Expiração do Cookie
        private const string CHAVE_EXPIRACAO_COOKIE_AUTENTICACAO = "CLAuthentication.Cookie.Tempo.Expiracao";
        /// <summary>
        /// Constante criada caso este componente esteja sento usado em um projeto, sem um Web.Config
        /// </summary>
        private static string PAGE_DEFAULT = ConfigurationManager.AppSettings["Security.PageDefault"] != null ? ConfigurationManager.AppSettings["Security.PageDefault"] : "/Default.aspx";
        /// <summary>
        /// Constante que recupera qual é o nome do cookie criado, que ira armezenar todas as informações do usuario.
        /// </summary>
        private static string CHAVE_COOKIE_AUTENTICACAO = String.IsNullOrEmpty(ConfigurationManager.AppSettings["CLAuthentication.Cookie.Nome"]) ? ".CUSTOM_AUTH_CL2" : ConfigurationManager.AppSettings["CLAuthentication.Cookie.Nome"];
        /// <summary>
        /// Constante para recuperar o tempo de expiração dos cookies, em minutos.
        /// </summary>
        internal static int m_TempoExpiracao = string.IsNullOrEmpty(ConfigurationManager.AppSettings["CLAuthentication.Cookie.Tempo.Expiracao"]) ? 20 : Int32.Parse(ConfigurationManager.AppSettings["CLAuthentication.Cookie.Tempo.Expiracao"]); 
        #endregion
        
        #region METODOS
        
        /// <summary>
        /// Metodo que ira encriptar as informações do Identity.
        /// </summary>
        internal static string Encriptar(CLIdentity identity)
        {
            string output = string.Empty;
            try
            {
                StringBuilder buf = new StringBuilder();
                buf.Append(string.Format("{0}Ø", identity.CodUsuario));
                buf.Append(string.Format("{0}Ø", identity.Login));
                buf.Append(string.Format("{0}Ø", identity.Name));
                buf.Append(string.Format("{0}Ø", identity.Email));
                buf.Append(string.Format("{0}Ø", identity.SituacaoUsuario));
                buf.Append(string.Format("{0}Ø", identity.Unidade));
                buf.Append(string.Format("{0}Ø", identity.DataExpiracao.ToString("ddMMyyyy:HHmmss")));
                buf.Append(string.Format("{0}Ø", identity.Matricula));

                //Ira transformar todas as regras em uma string, separadas por "|"
                for (int i = 0; i < identity.Regras.Length; i++)
                {
                    buf.Append(identity.Regras[i].ToString() + "|");
                }

                output = Encriptador.Encriptar(buf.ToString().TrimEnd('|'));
            }
            catch (Exception ex)
            {
                throw new Exception("Excecao para encriptar os dados do Identity. " + ex.Message);
            }
            return output;
        }

        public static CLIdentity Decriptar(string stringEncriptada)
        {
            try
            {
                string[] array = Encriptador.Decriptar(stringEncriptada).Split('Ø');
                decimal codUsuario = Int32.Parse(array[0]);
                string login = array[1];
                string name = array[2];
                string email = array[3];
                int situacao = Int32.Parse(array[4]);
                short coUnidade = short.Parse(array[5]);
                string dataExpiracao = array[6];
                DateTime dtExpiracao = new DateTime(Int32.Parse(dataExpiracao.Substring(4, 4)), Int32.Parse(dataExpiracao.Substring(2, 2)), Int32.Parse(dataExpiracao.Substring(0, 2)), Int32.Parse(dataExpiracao.Substring(9, 2)), Int32.Parse(dataExpiracao.Substring(11, 2)), Int32.Parse(dataExpiracao.Substring(13, 2)));
                string matricula = array[7];
                string[] regrasStr = array[8].Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                decimal[] regras = TransformarArrayStringemArrayDecimal(regrasStr);
                return new CLIdentity(codUsuario, name, email, login, situacao, dtExpiracao, regras, coUnidade, matricula);
            }
            catch (Exception ex)
            {
                throw new Exception("Excecao para recuperar o Identity pela String Encriptada" + ex.ToString());
            }
        }

        private static decimal[] TransformarArrayStringemArrayDecimal(string[] array)
        {
            decimal[] arrayInt = new decimal[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                arrayInt[i] = decimal.Parse(array[i]);
            }
            return arrayInt;
        }

        /// <summary>
        /// Metodo que cria o cookie e, caso solicitado, redireciona para a pagina de retorno ou para a pagina padrão.
        /// </summary>
        /// <param name="identity">Todos os dados de configuração da classe.</param>
        /// <param name="redirect">Caso true, ira realizar um redirecionamento, caso false apenas ira criar o cookie</param>
        [ExcludeFromCodeCoverage()]
        private static void RedirectFromLoginPage(CLIdentity identity, bool redirect)
        {
            string cookie = VerificarNomeCookie(CHAVE_COOKIE_AUTENTICACAO);
            HttpRequest req = HttpContext.Current.Request;
            HttpResponse resp = HttpContext.Current.Response;

            string value = Encriptar(identity);
            //Propriedades do cookie, Login e o nome user
            HttpCookie cookies = new HttpCookie(cookie.ToUpper(), value);

            //Caso a propriedade esteja no config, o cookie recebe a data de expiração; caso não esteja, o cookie ficara na 
            //sessão do navegador e só some quando fechar o mesmo.
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings[CHAVE_EXPIRACAO_COOKIE_AUTENTICACAO]))
                cookies.Expires = identity.DataExpiracao;

            resp.Cookies.Add(cookies);
            string returnUrl = req["ReturnUrl"];

            // Redirect to home page or original page in return URL
            if (redirect)
            {
                string urlRetorno = null;
                if (returnUrl != null && returnUrl.Trim() != string.Empty)
                {
                    string urlComProtocoloTratado = string.Format("{2}//{0}{1}", HttpContext.Current.Request.Url.ToString().Split('/')[2], returnUrl.Trim().Replace(" ", "+"), HttpContext.Current.Request.Url.ToString().Split('/')[0]);
                    urlRetorno = UtilSecurity.FormataUrl(urlComProtocoloTratado);
                }
                if (urlRetorno != null && PertenceAoSite(urlRetorno))
                {
                    resp.Redirect(urlRetorno, false);
                }
                else
                {
                    string strSitePath = string.Format("{0}{1}", UtilSecurity.GetSiteUrl(), PAGE_DEFAULT);
                    resp.Redirect(UtilSecurity.FormataUrl(strSitePath), false);
                }
            }
        }

        /// <summary>
        /// Verifica se a url aponta para o mesmo host da requisição atual.
        /// </summary>
        private static bool PertenceAoSite(string url)
        {
            Uri destino;
            return Uri.TryCreate(url, UriKind.Absolute, out destino)
                && string.Equals(destino.Authority, HttpContext.Current.Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
        }

        private static string VerificarNomeCookie(string cookie)
        {
            if (string.IsNullOrEmpty(cookie))
            {
                throw new Exception("A Propriedade CLAuthentication.Cookie.Nome nao foi encontrada na sessao appSettings do Web.config");
            }
            else
            {
                if (cookie.Equals(".CUSTOM_AUTH_CL"))
                {
                    cookie = ".CUSTOM_AUTH_CL2";
                }
            }
            return cookie;
        }

        /// <summary>
        /// Metodo para criar o cookie na pagina de login, este vai encriptar e gravar todas as informações do usuario e redirecionar.
        /// </summary>
        /// <param name="identity">Todos os dados de configuração da classe.</param>
        [ExcludeFromCodeCoverage()]
        public static void RedirectFromLoginPage(CLIdentity identity)
        {
            RedirectFromLoginPage(identity, true);
        }

        /// <summary>
        /// Metodo para criar o cookie a partir do Identity, sem redirecionar.
        /// </summary>
        /// <param name="identity">Todos os dados de configuração da classe.</param>
        [ExcludeFromCodeCoverage()]
        public static void CreateCookieFromIdentity(CLIdentity identity)
        {
            RedirectFromLoginPage(identity, false);
        }
        
        /// <summary>
        /// Metodo para realizar em postBack e criar o cookie novamente e novas informações se for necessário.
        /// </summary>
        public static void RenovarCookie(CLIdentity identity, bool redirect)
        {
            VerificarNomeCookie(CHAVE_COOKIE_AUTENTICACAO);
            identity.AlterarDataExpiracao(DateTime.Now.AddMinutes(m_TempoExpiracao));
            RedirectFromLoginPage(identity, redirect);
        }

        /// <summary>
        /// Retorna o cookie de autenticação, caso exista.
        /// </summary>
        public static HttpCookie GetCokie(HttpRequest req)
        {
            string cookie = VerificarNomeCookie(CHAVE_COOKIE_AUTENTICACAO);
            if (req.Cookies.Count > 0 && req.Cookies[cookie] != null)
            {
                return req.Cookies[cookie];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Metodo para limpar o cookie do usuario.
        /// </summary>
        [ExcludeFromCodeCoverage()]
        public static void LogOff()
        {
            //Cria os campos do Cookie, colocando a expiração para 1 dia atrás.
            string cookie = VerificarNomeCookie(CHAVE_COOKIE_AUTENTICACAO);
            HttpRequest req = HttpContext.Current.Request;
            HttpResponse resp = HttpContext.Current.Response;

            HttpCookie cookies = new HttpCookie(cookie.ToUpper(), null);
            cookies.Expires = DateTime.Now.AddDays(-1);
            resp.Cookies.Add(cookies);
            string returnUrl = req["ReturnUrl"];
            
            if (returnUrl != null && returnUrl.Trim() != string.Empty
                && PertenceAoSite(UtilSecurity.FormataUrl(string.Format("{0}{1}", UtilSecurity.GetSiteUrl(), returnUrl))))
            {
                resp.Redirect(UtilSecurity.FormataUrl(string.Format("{0}{1}", UtilSecurity.GetSiteUrl(), returnUrl)), false);
            }
            else
            {
                resp.Redirect(UtilSecurity.FormataUrl(string.Format("{0}{1}", UtilSecurity.GetSiteUrl(), PAGE_DEFAULT)), false);
            }
        }

        #endregion
        
        #region Utilizados pelo ASP.NET (Por enquanto só para o MVC).

        private static void Split(string seperator, string str, ArrayList strArray)
        {
            try
            {
                int start = 0;
                int sepIndex = 0;

                sepIndex = str.IndexOf(seperator);
                if (sepIndex <= -1)
                {
                    sepIndex = str.Length;
                    strArray.Add(str.Substring(start, sepIndex - start));
                    return;
                }
                strArray.Add(str.Substring(start, sepIndex - start));
                start = sepIndex + seperator.Length;
                sepIndex = str.Length;
                Authentication.Split(seperator, str.Substring(start, sepIndex - start), strArray);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}

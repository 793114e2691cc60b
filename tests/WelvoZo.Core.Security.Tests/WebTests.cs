using System;
using System.Linq;
using System.Web;
using WelvoZo.Core.Security.POCO;
using SecurityWeb;
using Xunit;

namespace WelvoZo.Core.Security.Tests
{
    /// <summary>
    /// The modules, the cookie and the menu handler in the example site (examples/SecurityWeb).
    /// </summary>
    [Collection("Seguranca")]
    public class WebTests
    {
        private readonly Ambiente _ambiente;

        public WebTests(Ambiente ambiente)
        {
            _ambiente = ambiente;
        }

        private string Entrar(string login, string senha)
        {
            Resposta resposta = _ambiente.Site.Enviar("POST", "/Login.aspx", "ReturnUrl=/Default.aspx",
                "login=" + HttpUtility.UrlEncode(login) + "&senha=" + HttpUtility.UrlEncode(senha), null);
            Assert.Equal(302, resposta.Status);
            Assert.EndsWith("/Default.aspx", resposta.Cabecalhos["Location"]);
            // The returned value is what later requests send as their cookie.
            return resposta.Cookie(".CUSTOM_AUTH_CL2");
        }

        [Fact]
        public void SemCookieVaiParaOLogin()
        {
            Resposta resposta = _ambiente.Site.Enviar("GET", "/Default.aspx", "", null, null);
            Assert.Equal(302, resposta.Status);
            // The original path travels in ReturnUrl so that the login can send the user back to
            // it.
            Assert.Contains("/Login.aspx?ReturnUrl=/Default.aspx", resposta.Cabecalhos["Location"]);
        }

        [Fact]
        public void CookieDoLoginAutenticaAsPaginas()
        {
            string cookie = Entrar("usuario.teste", "senha123");
            Assert.NotNull(cookie);

            Resposta resposta = _ambiente.Site.Enviar("GET", "/Default.aspx", "", null, cookie);
            Assert.Equal(200, resposta.Status);
            // The name holds an accented letter, so it is compared in its HTML-encoded form, as
            // the page writes it.
            Assert.Contains("Olá, " + HttpUtility.HtmlEncode("Usuário Teste") + ".", resposta.Corpo);
        }

        [Fact]
        public void ControleDaPaginaFicaDesabilitadoParaQuemNaoTemOPerfil()
        {
            // The page's child resource lnkRestrito needs profile 11: usuario.teste has it, maria does not.
            Resposta comPerfil = _ambiente.Site.Enviar("GET", "/Default.aspx", "", null, Entrar("usuario.teste", "senha123"));
            Assert.Contains("<a id=\"lnkRestrito\" href=\"Restrito.aspx\">", comPerfil.Corpo);

            Resposta semPerfil = _ambiente.Site.Enviar("GET", "/Default.aspx", "", null, Entrar("maria", "maria123"));
            // The disabled link loses its href and gets the aspNetDisabled class.
            Assert.Contains("<a id=\"lnkRestrito\" class=\"aspNetDisabled\">", semPerfil.Corpo);
        }

        [Fact]
        public void UsuarioQueDeveTrocarASenhaVaiParaATrocaDeSenha()
        {
            Resposta resposta = _ambiente.Site.Enviar("GET", "/Default.aspx", "", null, Entrar("trocar", "trocar123"));
            Assert.Equal(302, resposta.Status);
            // The login itself succeeds, and the next page request sends the user to the
            // change-password page, keeping the original path in ReturnUrl.
            Assert.EndsWith("/TrocarSenha.aspx?ReturnUrl=/Default.aspx", resposta.Cabecalhos["Location"]);
        }

        [Fact]
        public void SessaoAbertaEmOutraMaquinaVoltaParaOLogin()
        {
            string cookie = Entrar("maria", "maria123");
            // The server's ValidaSessaoUsuario takes the latest LOGIN for user 2 in system 62,
            // ordered by DT_ACAO. One minute ahead, this entry is the latest, and its address
            // differs from the request's, so the session is no longer valid.
            TB_LOG_ACAO outraMaquina = new TB_LOG_ACAO { CO_USUARIO = 2, DS_ACAO = "LOGIN", DT_ACAO = DateTime.Now.AddMinutes(1), CO_SISTEMA = 62, DS_IP = "10.0.0.9" };
            lock (_ambiente.Servidor.Dados)
            {
                _ambiente.Servidor.Dados.LogAcoes.Add(outraMaquina);
            }
            try
            {
                // A user with a valid e-mail has the session check whether the site names an e-mail update page or not.
                foreach (SiteHost site in new[] { _ambiente.Site, _ambiente.SiteComAtualizacaoDeEmail })
                {
                    Resposta resposta = site.Enviar("GET", "/Default.aspx", "", null, cookie);
                    Assert.Equal(302, resposta.Status);
                    // The query of Location is ciphered, so it is split off at "?" and decrypted
                    // before the message is compared.
                    string[] destino = resposta.Cabecalhos["Location"].Split('?');
                    Assert.EndsWith("/Login.aspx", destino[0]);
                    Assert.Equal("msg=Sessão expirada, usuário logado em outra máquina!;", Encriptador.Decriptar(destino[1]));
                }
            }
            finally
            {
                lock (_ambiente.Servidor.Dados)
                {
                    // Removing the entry lets later logins by maria be judged on their own
                    // records.
                    _ambiente.Servidor.Dados.LogAcoes.Remove(outraMaquina);
                }
            }
        }

        [Fact]
        public void CookieDeUsuarioSemPerfilTambemELido()
        {
            Resposta resposta = _ambiente.Site.Enviar("GET", "/menu.mnu", "", null, Entrar("semperfil", "sem123"));
            Assert.Equal(200, resposta.Status);
            // A cookie for a user with no profiles still authenticates, so the handler answers 200
            // with an empty menu element instead of redirecting to the login.
            Assert.EndsWith("<menu />", resposta.Corpo);
        }

        [Fact]
        public void PaginaProibidaVaiParaAPaginaDeErro()
        {
            string cookie = Entrar("usuario.teste", "senha123");
            Resposta resposta = _ambiente.Site.Enviar("GET", "/Restrito.aspx", "", null, cookie);
            Assert.Equal(302, resposta.Status);
            // Location is an absolute URL. Its path and query are passed to Enviar separately,
            // with the "?" stripped from the query.
            Uri erro = new Uri(resposta.Cabecalhos["Location"]);
            Assert.EndsWith("/Erro.aspx", erro.AbsolutePath);

            Resposta pagina = _ambiente.Site.Enviar("GET", erro.AbsolutePath, erro.Query.TrimStart('?'), null, cookie);
            Assert.Contains(HttpUtility.HtmlEncode("Usuário não tem acesso a este recurso. Página: /Restrito.aspx"), pagina.Corpo);
            // The error page records the error in the security server (ExcecaoBLL).
            lock (_ambiente.Servidor.Dados)
            {
                TB_EXCECAO excecao = _ambiente.Servidor.Dados.Excecoes.Last();
                Assert.Contains("/Restrito.aspx", excecao.DS_ERRO);
                Assert.Equal(62, excecao.CO_SISTEMA);
                Assert.Equal(1m, excecao.CO_USUARIO);
            }
        }

        [Fact]
        public void MenuTrazSoOQueOUsuarioPodeAbrir()
        {
            Resposta resposta = _ambiente.Site.Enviar("GET", "/menu.mnu", "", null, Entrar("usuario.teste", "senha123"));
            // Only items the user may open are listed: the Administração menu and the Restrito
            // page must not appear for this user.
            Assert.Equal("text/xml", resposta.Cabecalhos["Content-Type"]);
            Assert.Contains("<nome>Cadastros</nome>", resposta.Corpo);
            Assert.Contains("<nome>Início</nome>", resposta.Corpo);
            Assert.DoesNotContain("Restrito", resposta.Corpo);
            Assert.DoesNotContain("Administração", resposta.Corpo);
        }
    }
}

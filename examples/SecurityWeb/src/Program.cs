/*
 * Starts the site in an in-process ASP.NET host and sends it a fixed sequence of requests: a page
 * without a cookie, the login form post, then pages carrying the authentication cookie that the
 * login answer set. If the restricted page answers with a Location header, that address is
 * requested once more with the same cookie, and every answer is printed.
 */
using System;
using System.IO;
using System.Web;

namespace SecurityWeb
{
    /// <summary>
    /// Signs in to the example site through WelvoZo.Core.Security's modules and prints each answer.
    /// The security server (stubs/WelvoZo.Core.Security.Server) must be running.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // The login and password are taken from the arguments only when at least two are
            // given; a single argument is ignored and both defaults are used.
            string login = args.Length > 1 ? args[0] : "usuario.teste";
            string senha = args.Length > 1 ? args[1] : "senha123";
            SiteHost site = SiteHost.Iniciar(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site"));

            Mostrar("GET /Default.aspx (no cookie)", site.Enviar("GET", "/Default.aspx", "", null, null));
            Resposta entrada = site.Enviar("POST", "/Login.aspx", "ReturnUrl=/Default.aspx", "login=" + HttpUtility.UrlEncode(login) + "&senha=" + HttpUtility.UrlEncode(senha), null);
            Mostrar("POST /Login.aspx", entrada);
            // Cookie gives null when the login answer set no such cookie, and the later requests
            // then go without one.
            string cookie = entrada.Cookie(".CUSTOM_AUTH_CL2");
            Mostrar("GET /Default.aspx", site.Enviar("GET", "/Default.aspx", "", null, cookie));
            Mostrar("GET /menu.mnu", site.Enviar("GET", "/menu.mnu", "", null, cookie));
            Resposta proibida = site.Enviar("GET", "/Restrito.aspx", "", null, cookie);
            Mostrar("GET /Restrito.aspx", proibida);
            string erro;
            if (proibida.Cabecalhos.TryGetValue("Location", out erro))
            {
                // The Location value must be an absolute address here, since the Uri constructor
                // throws on a relative one.
                Uri destino = new Uri(erro);
                // The query is passed without its leading '?', because the worker request takes
                // the bare query string.
                Mostrar("GET " + destino.AbsolutePath, site.Enviar("GET", destino.AbsolutePath, destino.Query.TrimStart('?'), null, cookie));
            }
        }

        private static void Mostrar(string pedido, Resposta resposta)
        {
            Console.WriteLine("==> " + pedido);
            Console.WriteLine(resposta);
        }
    }
}

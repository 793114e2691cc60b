/*
 * Hosts an ASP.NET site inside this process: Iniciar copies the needed assemblies into the site's
 * bin folder and creates a SiteHost in a new ASP.NET application domain, returning a proxy to it.
 * Each Enviar call on that proxy builds a Requisicao and hands it to HttpRuntime, whose callbacks
 * on the Requisicao fill a Resposta with the status and headers, while the body is gathered in a
 * StringWriter. Resposta is serializable, so it travels back across the domain boundary as a copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace SecurityWeb
{
    /// <summary>
    /// What the site answered to one request.
    /// </summary>
    [Serializable]
    public class Resposta
    {
        public int Status;
        /// <summary>
        /// Keys ignore case, so headers sent as "set-cookie" or "Set-Cookie" land under one entry;
        /// repeated headers are joined with '\n'.
        /// </summary>
        public Dictionary<string, string> Cabecalhos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Corpo;

        /// <summary>
        /// "name=value" of the cookie of that name that the answer sets, or null.
        /// </summary>
        public string Cookie(string nome)
        {
            string cookies;
            // With no Set-Cookie header cookies stays null, and the ?? below turns it into one
            // empty entry that matches no name.
            Cabecalhos.TryGetValue("Set-Cookie", out cookies);
            foreach (string cookie in (cookies ?? string.Empty).Split('\n'))
            {
                // The trailing "=" stops a longer name from matching: for nome ".A", a header
                // ".AB=1" does not start with ".A=".
                if (cookie.StartsWith(nome + "=", StringComparison.OrdinalIgnoreCase))
                {
                    // Only the part before the first ';' is kept: "X=abc; path=/; HttpOnly" gives
                    // "X=abc", ready to send back as a Cookie header.
                    return cookie.Split(';')[0];
                }
            }
            return null;
        }

        public override string ToString()
        {
            // The text mimics a raw answer: the status line, one line per header, a blank line,
            // then the body.
            StringBuilder texto = new StringBuilder("HTTP " + Status + "\n");
            foreach (KeyValuePair<string, string> cabecalho in Cabecalhos)
            {
                texto.AppendLine(cabecalho.Key + ": " + cabecalho.Value);
            }
            return texto.AppendLine().Append(Corpo).ToString();
        }
    }

    /// <summary>
    /// Does the web server's part: runs the site of a folder in an ASP.NET application domain and
    /// hands it requests.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        public static SiteHost Iniciar(string pastaSite)
        {
            // ASP.NET loads the host and the site's assemblies from the site's bin folder.
            string bin = Path.Combine(pastaSite, "bin");
            Directory.CreateDirectory(bin);
            string origem = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string padrao in new[] { "WelvoZo.Core.Security.exe", "WelvoZo.Core.Security.POCO.dll", "WelvoZo.Util.dll", "Microsoft.Practices.*.dll", "SecurityWeb.exe" })
            {
                foreach (string arquivo in Directory.GetFiles(origem, padrao))
                {
                    // Overwriting lets a rerun replace copies left by an earlier run.
                    File.Copy(arquivo, Path.Combine(bin, Path.GetFileName(arquivo)), true);
                }
            }
            // The new domain maps the virtual root "/" to the site folder and loads SiteHost from
            // its bin; this is why SiteHost derives from MarshalByRefObject and why
            // SecurityWeb.exe is in the copy list.
            return (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", Path.GetFullPath(pastaSite));
        }

        /// <summary>
        /// A null lease keeps the remote object alive for as long as the domain lives, so the proxy
        /// does not expire between requests.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public Resposta Enviar(string metodo, string caminho, string consulta, string corpo, string cookie)
        {
            Resposta resposta = new Resposta();
            using (StringWriter saida = new StringWriter())
            {
                HttpRuntime.ProcessRequest(new Requisicao(metodo, caminho, consulta, corpo, cookie, saida, resposta));
                // The body is read from saida after ProcessRequest returns, while the status and
                // headers have been written into resposta by the Requisicao.
                resposta.Corpo = saida.ToString();
            }
            return resposta;
        }

        private class Requisicao : SimpleWorkerRequest
        {
            private readonly string _metodo;
            private readonly byte[] _corpo;
            private readonly string _cookie;
            private readonly Resposta _resposta;

            /// <summary>
            /// The leading '/' is trimmed because the base class takes the page path relative to
            /// the application root: "/Login.aspx" becomes "Login.aspx".
            /// </summary>
            public Requisicao(string metodo, string caminho, string consulta, string corpo, string cookie, TextWriter saida, Resposta resposta)
                : base(caminho.TrimStart('/'), consulta, saida)
            {
                _metodo = metodo;
                // A null body becomes an empty array, and its length decides below whether
                // Content-Type and Content-Length are sent.
                _corpo = Encoding.UTF8.GetBytes(corpo ?? string.Empty);
                _cookie = cookie;
                _resposta = resposta;
            }

            public override string GetHttpVerbName()
            {
                return _metodo;
            }

            public override string GetKnownRequestHeader(int index)
            {
                switch (index)
                {
                    case HeaderHost: return "localhost";
                    case HeaderUserAgent: return "SecurityWeb";
                    case HeaderCookie: return _cookie;
                    // A form content type is sent only when there is a body, which lets ASP.NET
                    // parse the post into Request.Form; "login=a&senha=b" gives a Content-Length
                    // of "15".
                    case HeaderContentType: return _corpo.Length > 0 ? "application/x-www-form-urlencoded" : null;
                    case HeaderContentLength: return _corpo.Length > 0 ? _corpo.Length.ToString() : null;
                }
                return base.GetKnownRequestHeader(index);
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return _corpo;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                // The whole body has already been handed over by GetPreloadedEntityBody, so the
                // runtime reads nothing more.
                return true;
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                _resposta.Status = statusCode;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                // Known headers are turned into their names and then stored through the same path
                // as unknown ones.
                SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                string anterior;
                // A repeated header is appended after a '\n' rather than overwritten, so two
                // Set-Cookie headers both survive for Cookie to split.
                _resposta.Cabecalhos[name] = _resposta.Cabecalhos.TryGetValue(name, out anterior) ? anterior + "\n" + value : value;
            }
        }
    }
}

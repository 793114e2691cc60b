using System;
using System.IO;
using System.Linq;
using SecurityWeb;
using WelvoZo.Core.Security.Server;
using Xunit;

namespace WelvoZo.Core.Security.Tests
{
    /// <summary>
    /// The stand-in security server on the addresses of App.config, with its shipped data, and the
    /// example site, which is started on first use.
    /// </summary>
    public class Ambiente : IDisposable
    {
        private SiteHost _site;
        private SiteHost _siteEmail;

        public Servidor Servidor { get; private set; }

        public Ambiente()
        {
            Servidor = Servidor.Iniciar(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seguranca.xml"));
            // As Program does, the first touch of Autorizacao loads the system outside ASP.NET.
            Assert.NotNull(Autorizacao.SistemaAtual);
        }

        public SiteHost Site
        {
            get { return _site ?? (_site = SiteHost.Iniciar(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site"))); }
        }

        /// <summary>
        /// A copy of the example site whose web.config also names the e-mail update page
        /// (CLAuthentication.AtualizaEmailUrl), started on first use.
        /// </summary>
        public SiteHost SiteComAtualizacaoDeEmail
        {
            get
            {
                if (_siteEmail == null)
                {
                    string origem = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
                    string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site-email");
                    foreach (string arquivo in Directory.GetFiles(origem, "*", SearchOption.AllDirectories))
                    {
                        string destino = pasta + arquivo.Substring(origem.Length);
                        Directory.CreateDirectory(Path.GetDirectoryName(destino));
                        File.Copy(arquivo, destino, true);
                    }
                    string config = Path.Combine(pasta, "web.config");
                    File.WriteAllText(config, File.ReadAllText(config).Replace("<appSettings>",
                        "<appSettings>\n    <add key=\"CLAuthentication.AtualizaEmailUrl\" value=\"AtualizaEmail.aspx\" />"));
                    _siteEmail = SiteHost.Iniciar(pasta);
                }
                return _siteEmail;
            }
        }

        public bool Registrou(decimal coUsuario, string acao)
        {
            lock (Servidor.Dados)
            {
                return Servidor.Dados.LogAcoes.Any(l => l.CO_USUARIO == coUsuario && l.DS_ACAO == acao);
            }
        }

        public void Dispose()
        {
            Servidor.Dispose();
        }
    }

    [CollectionDefinition("Seguranca")]
    public class ColecaoSeguranca : ICollectionFixture<Ambiente>
    {
    }
}

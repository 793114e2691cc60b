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

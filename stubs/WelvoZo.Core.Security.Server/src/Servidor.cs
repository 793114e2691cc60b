// Stand-in security server: hosts each contract on its own port (Mono serves one host per port),
// at the addresses given in appSettings "Servidor.<Service>", e.g. Servidor.UsuarioService.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace WelvoZo.Core.Security.Server
{
    public class Servidor : IDisposable
    {
        private static readonly Dictionary<string, Type> Contratos = new Dictionary<string, Type>
        {
            { "UsuarioService", typeof(IUsuarioService) },
            { "PerfilService", typeof(IPerfilService) },
            { "SistemaService", typeof(ISistemaService) },
            { "RecursoService", typeof(IRecursoService) },
            { "MenuService", typeof(IMenuService) },
            { "ExcecaoService", typeof(IExcecaoService) }
        };

        private readonly List<ServiceHost> _hosts = new List<ServiceHost>();

        public Dados Dados { get; private set; }

        public static Servidor Iniciar(string arquivoDados)
        {
            Servidor servidor = new Servidor { Dados = Dados.Carregar(arquivoDados) };
            Servicos servicos = new Servicos(servidor.Dados);
            foreach (KeyValuePair<string, Type> contrato in Contratos)
            {
                string endereco = ConfigurationManager.AppSettings["Servidor." + contrato.Key];
                if (string.IsNullOrEmpty(endereco))
                {
                    throw new ConfigurationErrorsException("appSettings \"Servidor." + contrato.Key + "\" is missing.");
                }
                ServiceHost host = new ServiceHost(servicos, new Uri(endereco));
                host.AddServiceEndpoint(contrato.Value, new BasicHttpBinding(), "");
                host.Open();
                servidor._hosts.Add(host);
            }
            return servidor;
        }

        public void Dispose()
        {
            foreach (ServiceHost host in _hosts)
            {
                host.Close();
            }
        }

        public static void Main(string[] args)
        {
            string arquivo = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seguranca.xml");
            using (Iniciar(arquivo))
            {
                Console.WriteLine("Security stand-in server running on the addresses in appSettings (Ctrl+C stops it).");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}

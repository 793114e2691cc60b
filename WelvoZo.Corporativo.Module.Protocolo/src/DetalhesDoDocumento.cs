/*
 * Looks up a document by code through the document service and, if the current user may access it,
 * asks the shell to open it in a new tab; otherwise it publishes an error message. Both outcomes
 * go through the static event aggregator, which must be set before VerDetalhesDocumento is called.
 */
using WelvoZo.Corporativo.Controls.Enums;

namespace WelvoZo.Corporativo.Module.Protocolo
{
    using System;
    using System.Windows;
    using Microsoft.Practices.Prism.Events;
    using WelvoZo.Corporativo.POCO;
    using WelvoZo.Corporativo.POCO.Pesquisa;
    using WelvoZo.Corporativo.Controls.Event;
    using System.Linq;
    using WelvoZo.Util.Paginacao;
    using WelvoZo.Corporativo.Infrastructure.Events;
    using WelvoZo.Corporativo.Infrastructure.Usuario;
    using WelvoZo.Corporativo.ServiceClient.DocumentoService;

    public static class DetalhesDoDocumento
    {
        public static IEventAggregator _eventAggregator { get; set; }

        /// <summary>
        /// Requests page 1, at most 10 results, filtered by document code and current user, and
        /// returns the first match or null.
        /// </summary>
        private static TB_DOCUMENTOS GetDocumento(long coDocumento)
        {
            DocumentoServiceClient docService = new DocumentoServiceClient();

            PaginacaoControl p = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 10 };
            
            TB_DOCUMENTOS documento;
            try
            {
                documento = docService.FilterAdvanced(new Usuario() { Codigo = UsuarioWPF.GetUser().CodUsuario }, new Documento() { Codigo = coDocumento }, ref p).FirstOrDefault();
            }
            catch
            {
                // On failure the client is aborted instead of closed, and the original exception
                // is rethrown.
                docService.Abort();
                throw;
            }
            docService.Close();
            
            return documento;
            
        }

        public static void VerDetalhesDocumento(long coDocumento)
        {
            var doc = GetDocumento(coDocumento);

            // A missing document and a forbidden one get the same message.
            if (doc == null || !doc.PermissaoAcesso)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new Controls.EventsArgs.MessageEventArgs("Você não possui permissão de acesso a este documento!", TipoBotao.OK, TipoInformacao.ERRO));
                return;
            }

            // Publishes through the application dispatcher, so the tab is opened on the UI thread,
            // with the formatted number as header.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs
                {
                    TransferObject = doc,
                    ViewName = "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNewView",
                    Header = doc.NUMERO_FORMATADO
                });
            }));
        }
    }
}

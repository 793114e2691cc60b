/*
 * The document actions of ToolsButtonView, over one document (Documento). The document is loaded
 * again through the service on the current user's behalf, which brings PermissaoAcesso and
 * PossuiArquivo. Details, scan viewer, attachments and routing history open the document's own
 * screen (DocNewView) as a tab; the classifier and "add image" open TipificarDocumentosView; the
 * PDF and the attached file are written to the temp folder and opened with the program the system
 * associates with them; labels go through Impressao.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Controls.ViewModels
{
    [Export(typeof(ToolsButtonViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ToolsButtonViewModel : NotificationObject
    {
        private const string DOC_NEW_VIEW = "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNewView";
        private const string TIPIFICADOR_VIEW = "WelvoZo.Corporativo.Model.Tipificador.Views.TipificarDocumentosView";

        private readonly IEventAggregator _eventAggregator;
        private readonly IDocumentoService _documentoService;
        private readonly IDistribuirImageService _distribuirImageService;

        private TB_DOCUMENTOS _documento;
        /// <summary>
        /// Cache for GetDocumentLoaded. The Documento setter resets it to null, so switching
        /// documents always forces a new query.
        /// </summary>
        private TB_DOCUMENTOS _documentoCarregado;
        /// <summary>
        /// Starts at 1 and changes only through the write-only NumeroCopias. ImprimirEtiqueta reads
        /// it for every parameter except "minuta".
        /// </summary>
        private int _numeroCopias = 1;

        [ImportingConstructor]
        public ToolsButtonViewModel(IEventAggregator eventAggregator, IDocumentoService documentoService, IDistribuirImageService distribuirImageService)
        {
            _eventAggregator = eventAggregator;
            _documentoService = documentoService;
            _distribuirImageService = distribuirImageService;

            // All three commands run the same work, which only fills the document cache and
            // returns null; they differ solely in their WorkedCompleted handler, which reads that
            // cache and opens the named view. An error raised by the work arrives in e.Error.
            DetalhesDocCmd = new AsyncCommand<string, string>(CarregarDocumento);
            AbrirTipificadorCmd = new AsyncCommand<string, string>(CarregarDocumento);
            AdicionarImagemCmd = new AsyncCommand<string, string>(CarregarDocumento);
            BaixarPDFCmd = new AsyncCommand<string, string>(GerarPDF);
            DetalhesDocCmd.WorkedCompleted += (s, e) => AbrirTab(e.Error, DOC_NEW_VIEW);
            AbrirTipificadorCmd.WorkedCompleted += (s, e) => AbrirTab(e.Error, TIPIFICADOR_VIEW);
            AdicionarImagemCmd.WorkedCompleted += (s, e) => AbrirTab(e.Error, TIPIFICADOR_VIEW);
            // On success the result is the temp-file path built by GerarPDF. On error the result
            // is not read, so Abrir shows the error message and opens nothing.
            BaixarPDFCmd.WorkedCompleted += (s, e) => Abrir(e.Error, e.Error == null ? (string)e.Result : null);

            // These commands call AbrirTab directly with no error, so if nothing is cached yet,
            // GetDocumentLoaded queries the service during the command itself.
            AddDocAnexoCmd = new DelegateCommand<object>(o => AbrirTab(null, DOC_NEW_VIEW));
            VisualizarDigitalizacaoCmd = new DelegateCommand<object>(o => AbrirTab(null, DOC_NEW_VIEW));
            PesquisarTramiteCmd = new DelegateCommand<object>(o => AbrirTab(null, DOC_NEW_VIEW));
            OpenFileCmd = new DelegateCommand<object>(o => AbrirArquivo());
            ImprimirEtiquetaCmd = new DelegateCommand<object>(ImprimirEtiqueta);
        }

        public AsyncCommand<string, string> BaixarPDFCmd { get; private set; }
        public AsyncCommand<string, string> DetalhesDocCmd { get; private set; }
        public AsyncCommand<string, string> AbrirTipificadorCmd { get; private set; }
        public AsyncCommand<string, string> AdicionarImagemCmd { get; private set; }

        public ICommand AddDocAnexoCmd { get; private set; }
        public ICommand OpenFileCmd { get; private set; }
        public ICommand VisualizarDigitalizacaoCmd { get; private set; }
        public ICommand PesquisarTramiteCmd { get; private set; }
        /// <summary>
        /// "minuta" prints a single label; any other parameter prints NumeroCopias.
        /// </summary>
        public ICommand ImprimirEtiquetaCmd { get; private set; }

        public TB_DOCUMENTOS Documento
        {
            get { return _documento; }
            set
            {
                _documento = value;
                // Without this reset, the actions would keep working on the previously loaded
                // document after Documento changes.
                _documentoCarregado = null;
                RaisePropertyChanged(() => Documento);
            }
        }

        public int NumeroCopias
        {
            set { _numeroCopias = value; }
        }

        /// <summary>
        /// The document as the service returns it for the current user, loaded once per document.
        /// </summary>
        public TB_DOCUMENTOS GetDocumentLoaded()
        {
            // When the service returns nothing, the cache stays null and the next call queries
            // again. With no Documento set, the method returns null and never calls the service.
            if (_documentoCarregado == null && _documento != null)
            {
                // Asks for the first page of up to 10 records, filtered by document code, and
                // keeps only the first result. Any changes the service makes to paginacao through
                // ref are discarded.
                PaginacaoControl paginacao = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 10 };
                _documentoCarregado = _documentoService.FilterAdvanced(UsuarioPesquisa(), new Documento { Codigo = _documento.CO_SEQ_DOCUMENTO }, ref paginacao).FirstOrDefault();
            }
            return _documentoCarregado;
        }

        public short GetCoProduto()
        {
            // Requires Documento to be set. If no product relation is cached for its type, the
            // method returns 0 instead of a product code.
            RL_PRODUTO_TIPODOCUMENTO rl = TipoDocumentoCache.GetRlProdTipoDoc(Documento.CO_PROTIPODOC);
            return rl == null ? (short)0 : rl.CO_PRODUTO;
        }

        public void DocumentDetails()
        {
            // Follows the same path as the bound command: the work loads the document, then the
            // completion handler opens DocNewView.
            DetalhesDocCmd.Execute(null);
        }

        public void PrinterDetails()
        {
            // A null parameter is not "minuta", so this prints NumeroCopias copies.
            ImprimirEtiquetaCmd.Execute(null);
        }

        /// <summary>
        /// The return value is ignored. The completion handlers read the document from the cache
        /// instead.
        /// </summary>
        private string CarregarDocumento(string parametro)
        {
            GetDocumentLoaded();
            return null;
        }

        private string GerarPDF(string parametro)
        {
            // Requires the document to be visible to the current user. A null result here means
            // the next line fails when it reads CO_SEQ_DOCUMENTO.
            TB_DOCUMENTOS documento = GetDocumentLoaded();
            byte[] pdf = _distribuirImageService.RequestImagesAsPDFFullTextExact(UsuarioPesquisa(), new Documento { Codigo = documento.CO_SEQ_DOCUMENTO }, UsuarioWPF.InformacoesUsuarioConsulta);
            // The file name is the formatted number plus ".pdf", e.g. "0001" becomes "0001.pdf" in
            // the temp folder. A later export of the same number overwrites that file.
            return Gravar(documento.NUMERO_FORMATADO + ".pdf", pdf);
        }

        private void AbrirArquivo()
        {
            TB_DOCUMENTOS documento = GetDocumentLoaded();
            TA_DOCUMENTO_ARQUIVO arquivo = _documentoService.LoadFile(new Arquivo { Documento = new Documento { Codigo = documento.CO_SEQ_DOCUMENTO } }, null);
            // TrimStart makes the extension work with or without a leading dot: ".docx" and "docx"
            // both give "0001.docx". When no file is returned, the path is null and Abrir warns
            // that the document has no file.
            Abrir(null, arquivo == null ? null : Gravar(documento.NUMERO_FORMATADO + "." + arquivo.DS_EXTENSAO.TrimStart('.'), arquivo.BB_ARQUIVO));
        }

        private void ImprimirEtiqueta(object parametro)
        {
            // Equals(object) is true only when the parameter is the string "minuta". Null or any
            // other value selects _numeroCopias.
            int copias = "minuta".Equals(parametro) ? 1 : _numeroCopias;
            Impressao.ImprimirEtiquetaDocumento(GetDocumentLoaded(), copias, 1);
        }

        /// <summary>
        /// Opens the tab of the loaded document, or tells the user why not.
        /// </summary>
        private void AbrirTab(Exception erro, string viewName)
        {
            // An error from the async work is shown to the user and no tab is opened.
            if (erro != null)
            {
                Mensagem(erro.Message, TipoInformacao.ERRO);
                return;
            }

            TB_DOCUMENTOS documento = GetDocumentLoaded();
            // A document the service did not return for this user gets the same message as one
            // with PermissaoAcesso false.
            if (documento == null || !documento.PermissaoAcesso)
            {
                Mensagem("Você não possui permissão de acesso a este documento!", TipoInformacao.ERRO);
                return;
            }

            // The tab receives the loaded document, not the Documento originally assigned, and its
            // header is the formatted number.
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs
            {
                TransferObject = documento,
                ViewName = viewName,
                Header = documento.NUMERO_FORMATADO
            });
        }

        private void Abrir(Exception erro, string caminho)
        {
            // The checks run in order: an error takes precedence over a missing path, and only a
            // real path is opened.
            if (erro != null)
                Mensagem(erro.Message, TipoInformacao.ERRO);
            else if (caminho == null)
                Mensagem("Este documento não possui arquivo.", TipoInformacao.AVISO);
            else
                Process.Start(caminho);
        }

        private static string Gravar(string nome, byte[] conteudo)
        {
            // The name is used as given, so the same document always maps to the same temp path.
            string caminho = Path.Combine(Path.GetTempPath(), nome);
            File.WriteAllBytes(caminho, conteudo);
            return caminho;
        }

        private void Mensagem(string texto, TipoInformacao tipo)
        {
            // Every message is shown with only an OK button. Only the severity changes, between
            // ERRO and AVISO.
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(texto, TipoBotao.OK, tipo));
        }

        private static Usuario UsuarioPesquisa()
        {
            // Only the user code is filled in. Both the service search and the PDF request receive
            // this minimal Usuario.
            return new Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario };
        }
    }
}

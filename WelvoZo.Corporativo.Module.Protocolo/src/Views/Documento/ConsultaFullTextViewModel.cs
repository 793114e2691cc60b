/*
 * Runs a paged free-text document search for the current user and passes its results to selection,
 * child-document handling and PDF download. The search command builds a filter from the two image
 * flags, the product and the document type. It calls the document service with a page object
 * passed by reference, then stores both the result list and the returned paging. The other
 * commands work on DocumentosPesquisados, DocumentosSelecionados or
 * DocumentosPorDataDigitalizacao. A picked result is delivered to the screen identified by Guid,
 * which OnEdit takes from the caller's arguments, and every message goes out through the event
 * aggregator.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Free-text document search ("Consulta Full Text"), optionally narrowed to a product and
    /// document type; paged results and a PDF of the chosen documents' images.
    /// </summary>
    [Export(typeof(ConsultaFullTextViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaFullTextViewModel : CLTabbedViewModelBase
    {
        /// <summary>
        /// Shared by message publishing, the document check, document delivery and the PDF command.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IDocumentoService _documentoService;
        private readonly IDistribuirImageService _imagemService;

        private ObservableCollection<TB_DOCUMENTOS> _documentosPesquisados = new ObservableCollection<TB_DOCUMENTOS>();
        private ObservableCollection<TB_DOCUMENTOS> _documentosSelecionados = new ObservableCollection<TB_DOCUMENTOS>();
        /// <summary>
        /// Filled by AtualizaGrideDataDigitalizacaoCmd from the selected documents, and used by the
        /// PDF command only when its parameter is false.
        /// </summary>
        private ObservableCollection<TB_DOCUMENTOS> _documentosPorDataDigitalizacao = new ObservableCollection<TB_DOCUMENTOS>();
        /// <summary>
        /// Starts at page 1 with 50 rows per page, and LimparCampos restores exactly these values.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 50 };
        private string _labelBtnPDFs = "Baixar 0 PDFs";
        private bool _isBusy;
        /// <summary>
        /// The filter panel starts open, and LimparCampos opens it again.
        /// </summary>
        private bool _isExpanded = true;

        public ObservableCollection<TB_DOCUMENTOS> DocumentosPesquisados
        {
            get { return _documentosPesquisados; }
            set { _documentosPesquisados = value; RaisePropertyChanged(() => DocumentosPesquisados); }
        }

        public ObservableCollection<TB_DOCUMENTOS> DocumentosSelecionados
        {
            get { return _documentosSelecionados; }
            set { _documentosSelecionados = value; RaisePropertyChanged(() => DocumentosSelecionados); }
        }

        public ObservableCollection<TB_DOCUMENTOS> DocumentosPorDataDigitalizacao
        {
            get { return _documentosPorDataDigitalizacao; }
            set { _documentosPorDataDigitalizacao = value; RaisePropertyChanged(() => DocumentosPorDataDigitalizacao); }
        }

        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; RaisePropertyChanged(() => PgControl); }
        }

        public string LabelBtnPDFs
        {
            get { return _labelBtnPDFs; }
            set { _labelBtnPDFs = value; RaisePropertyChanged(() => LabelBtnPDFs); }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; RaisePropertyChanged(() => IsBusy); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; RaisePropertyChanged(() => IsExpanded); }
        }

        public string NomePesquisa { get; set; }
        public TB_PRODUTO Produto { get; set; }
        public RL_PRODUTO_TIPODOCUMENTO TipoDocumento { get; set; }
        public bool ComImagem { get; set; }
        public bool SemImagem { get; set; }
        public bool CanSelectDocument { get; set; }
        public bool IsFromDocumentoPai { get; set; }
        public TB_DOCUMENTOS DocumentoSelecionado { get; set; }

        /// <summary>
        /// The string parameter is the requested page, and PesquisarDocumentos returns an empty
        /// string on every path.
        /// </summary>
        public AsyncCommand<string, string> PesquisaDocumentosCmd { get; set; }
        public AsyncCommand<bool?, string> BaixarPDFCmd { get; set; }
        public ICommand DocSelecionadoCmd { get; set; }
        public ICommand LimparCamposCmd { get; set; }
        public ICommand GeraDocumentoFilhoCmd { get; set; }
        public ICommand RemoverDocumentoFilhoCmd { get; set; }
        public ICommand AtualizaGrideDataDigitalizacaoCmd { get; set; }
        public ICommand LoadTelaAnexoCmd { get; set; }

        [ImportingConstructor]
        public ConsultaFullTextViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IDocumentoService documentoService,
            IDistribuirImageService imagemService)
        {
            _eventAggregator = eventAggregator;
            _documentoService = documentoService;
            _imagemService = imagemService;
            // Both image flags start on, so the first filter asks for documents with and without
            // images.
            ComImagem = true;
            SemImagem = true;

            PesquisaDocumentosCmd = new AsyncCommand<string, string>(PesquisarDocumentos);
            // A bool? compared with != false is true for both null and true, so only an explicit
            // false downloads the documents grouped by digitization date.
            BaixarPDFCmd = new AsyncCommand<bool?, string>(ordemDocumento => ConsultaDocumentoComum.BaixarPdf(
                ordemDocumento != false ? DocumentosSelecionados : DocumentosPorDataDigitalizacao, _documentoService, _imagemService, _eventAggregator));
            DocSelecionadoCmd = new DelegateCommand<object>(DocSelecionado);
            LimparCamposCmd = new DelegateCommand(LimparCampos);
            // Both child-document commands act on the current result list, not on the selected
            // documents.
            GeraDocumentoFilhoCmd = new DelegateCommand<object>(args => ConsultaDocumentoComum.GerarFilhos(DocumentosPesquisados, args, _documentoService));
            RemoverDocumentoFilhoCmd = new DelegateCommand<object>(args => ConsultaDocumentoComum.RemoverFilhos(DocumentosPesquisados, args));
            // Assigning the property replaces the whole collection and raises its change
            // notification.
            AtualizaGrideDataDigitalizacaoCmd = new DelegateCommand(() =>
                DocumentosPorDataDigitalizacao = ConsultaDocumentoComum.PorDataDigitalizacao(DocumentosSelecionados, _documentoService));
        }

        public void OnEdit(ConsultarDocArgs args)
        {
            // A null argument is ignored, and the Guid keeps its previous value.
            if (args == null)
                return;
            // The Guid is taken before LoadTelaAnexoCmd runs, and that command runs only if
            // something has assigned it; otherwise OnEdit only records the Guid.
            Guid = args.GUID;
            if (LoadTelaAnexoCmd != null)
                LoadTelaAnexoCmd.Execute(args);
        }

        /// <summary>
        /// Searches the typed text (words, quoted phrases) in the documents' metadata; the
        /// parameter is the page to show.
        /// </summary>
        private string PesquisarDocumentos(string pagina)
        {
            // The page to fetch is worked out from the parameter and the current PgControl before
            // any service call.
            PaginacaoControl paginacao = ConsultaDocumentoComum.PaginaPedida(pagina, PgControl);
            POCO.Pesquisa.Documento filtro = ConsultaDocumentoComum.Filtro(ComImagem, SemImagem, Produto, TipoDocumento);
            try
            {
                // The page object goes by ref so the service can return updated paging, which then
                // becomes PgControl.
                ObservableCollection<TB_DOCUMENTOS> documentos = _documentoService.FilterFullText(
                    new POCO.Pesquisa.Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario }, filtro, NomePesquisa, ref paginacao);
                // Results are stored before the count check, so an empty search clears the grid
                // and also publishes a warning.
                DocumentosPesquisados = documentos;
                PgControl = paginacao;
                if (documentos.Count == 0)
                    Publicar("Nenhum documento encontrado.", TipoInformacao.AVISO);
            }
            catch (Exception ex)
            {
                // On an exception the previous results and paging stay on screen, and only the
                // message is shown.
                Publicar(ex.Message, TipoInformacao.ERRO);
            }
            return string.Empty;
        }

        public bool VerificaDocumento(long coDocumento)
        {
            return ConsultaDocumentoComum.VerificaDocumento(DocumentosPesquisados, coDocumento, _eventAggregator);
        }

        /// <summary>
        /// Keeps the picked document for the hosting search and hands it to the screen that asked
        /// for it (DocumentSelecionadoEvent with that screen's Guid).
        /// </summary>
        private void DocSelecionado(object coDocumento)
        {
            if (coDocumento == null)
                return;
            // Convert.ToInt64 accepts a number or a numeric string; for example, "42" gives 42.
            long codigo = Convert.ToInt64(coDocumento);
            // The current result page is searched first, and the service is asked only when the
            // code is not in it.
            DocumentoSelecionado = DocumentosPesquisados.FirstOrDefault(d => d.CO_SEQ_DOCUMENTO == codigo) ?? _documentoService.LoadById(codigo);
            ConsultaDocumentoComum.Entregar(_eventAggregator, Guid, DocumentoSelecionado);
        }

        private void LimparCampos()
        {
            // Resets the filters, the results and the paging; the selected documents, the image
            // flags and the date grid keep their values.
            NomePesquisa = null;
            Produto = null;
            TipoDocumento = null;
            DocumentoSelecionado = null;
            IsFromDocumentoPai = false;
            IsExpanded = true;
            DocumentosPesquisados = new ObservableCollection<TB_DOCUMENTOS>();
            PgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 50 };
        }

        /// <summary>
        /// Every message of this screen goes through ConsultaDocumentoComum.Publicar with this view
        /// model's aggregator.
        /// </summary>
        private void Publicar(string mensagem, TipoInformacao tipo)
        {
            ConsultaDocumentoComum.Publicar(_eventAggregator, mensagem, tipo);
        }
    }
}

/*
 * Runs the advanced document search screen. The constructor stores the services and wires the
 * commands, most of which call the shared helpers in ConsultaDocumentoComum. A search builds its
 * filter from the bound fields in MontarFiltro, sends it with a requested page to FilterAdvanced
 * and keeps both the rows and the page the service returns. The chosen documents feed the PDF,
 * either in their own order or through the per-image list by digitisation date. OnEdit records the
 * asking screen's Guid, which DocSelecionado later uses to address the document it hands back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Advanced document search: document, group, product and type, main and added metadata,
    /// period and unit; paged results, Excel export and a PDF of the chosen documents' images.
    /// </summary>
    [Export(typeof(ConsultaDocumentoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaDocumentoViewModel : CLTabbedViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IDocumentoService _documentoService;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IDistribuirImageService _imagemService;

        /// <summary>
        /// Starts as an empty collection so VerificaDocumento, DocSelecionado and the attachment
        /// commands can query it before the first search.
        /// </summary>
        private ObservableCollection<TB_DOCUMENTOS> _listaDocumentos = new ObservableCollection<TB_DOCUMENTOS>();
        private ObservableCollection<RL_PRODUTO_TIPODOC_METADATA> _listaMetadados;
        private RL_PRODUTO_TIPODOC_METADATA _metadado;
        private ObservableCollection<TB_DOCUMENTOS> _documentosSelecionados = new ObservableCollection<TB_DOCUMENTOS>();
        private ObservableCollection<TB_DOCUMENTOS> _documentosPorDataDigitalizacao = new ObservableCollection<TB_DOCUMENTOS>();
        /// <summary>
        /// PaginaPedida reuses this page size, so it stays 50 unless the service's returned
        /// PaginacaoControl changes it.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 50 };
        private string _labelBtnPDFs = "Baixar 0 PDFs";
        private string _busyText = "Carregando Dados...";
        /// <summary>
        /// The setter of TipoDocumentoConsulta also rebuilds ListaMetadados, so the type must be
        /// set through the property for the added metadata to follow it.
        /// </summary>
        private RL_PRODUTO_TIPODOCUMENTO _tipoDocumentoConsulta;
        private DateTime? _dataInicial;
        private DateTime? _dataFinal;

        public ObservableCollection<TB_DOCUMENTOS> ListaDocumentos
        {
            get { return _listaDocumentos; }
            set { _listaDocumentos = value; RaisePropertyChanged(() => ListaDocumentos); }
        }

        /// <summary>
        /// Metadata of the chosen document type that can still be added to the search.
        /// </summary>
        public ObservableCollection<RL_PRODUTO_TIPODOC_METADATA> ListaMetadados
        {
            get { return _listaMetadados; }
            set { _listaMetadados = value; RaisePropertyChanged(() => ListaMetadados); }
        }

        public RL_PRODUTO_TIPODOC_METADATA Metadado
        {
            get { return _metadado; }
            set { _metadado = value; RaisePropertyChanged(() => Metadado); }
        }

        /// <summary>
        /// Values typed for the added metadata, by metadata.
        /// </summary>
        public Dictionary<TA_TIPO_METADATA, string> ListaMetasVinc { get; set; }
        /// <summary>
        /// Value of the main metadata; MontarFiltro pairs it with the chosen type's main metadata
        /// code, or with a null code when no type is chosen.
        /// </summary>
        public string TxMetadata { get; set; }
        /// <summary>
        /// Text that does not parse as a long, including empty, leaves the code filter out.
        /// </summary>
        public string CodDocumento { get; set; }
        public string NumeroAgrupador { get; set; }
        public string NumeroEnvelope { get; set; }
        public TB_UNIDADE UnidadeSegmento { get; set; }
        public TB_UNIDADE UnidadeOrigemTramite { get; set; }
        public TB_UNIDADE UnidadeDestinoTramite { get; set; }
        public TB_PRODUTO ProdutoConsulta { get; set; }
        /// <summary>
        /// With SemImagem, ticking both or neither sends no image condition; only one ticked asks
        /// for documents with or without images.
        /// </summary>
        public bool ComImagem { get; set; }
        public bool SemImagem { get; set; }
        public bool CanSelectDocument { get; set; }
        /// <summary>
        /// Set by DocSelecionado to the document last handed on.
        /// </summary>
        public TB_DOCUMENTOS DocumentoSelecionado { get; private set; }

        public RL_PRODUTO_TIPODOCUMENTO TipoDocumentoConsulta
        {
            get { return _tipoDocumentoConsulta; }
            set
            {
                _tipoDocumentoConsulta = value;
                // Takes the cached entry for the same code when there is one and otherwise the
                // given object, so the metadata list can come from the cached copy.
                RL_PRODUTO_TIPODOCUMENTO tipo = value == null ? null : TipoDocumentoCache.GetRlProdTipoDoc(value.CO_SEQ_PRODUTO_TIPODOC) ?? value;
                // Keeps contracted metadata only and drops the main metadata, which is typed in
                // TxMetadata instead; the result is null when no type is chosen or it has no
                // metadata list.
                ListaMetadados = tipo == null || tipo.RL_PRODUTO_TIPODOC_METADATA == null ? null
                    : new ObservableCollection<RL_PRODUTO_TIPODOC_METADATA>(tipo.RL_PRODUTO_TIPODOC_METADATA
                        .Where(m => m.ST_CONTRATADO && m.CO_METADATA != tipo.CO_METADATA_PRINCIPAL)
                        .OrderBy(m => m.TA_TIPO_METADATA.DS_DESCRICAO));
                RaisePropertyChanged(() => TipoDocumentoConsulta);
            }
        }

        public DateTime? DataInicial
        {
            get { return _dataInicial; }
            set { _dataInicial = value; RaisePropertyChanged(() => DataInicial); }
        }

        public DateTime? DataFinal
        {
            get { return _dataFinal; }
            set { _dataFinal = value; RaisePropertyChanged(() => DataFinal); }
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

        public string BusyText
        {
            get { return _busyText; }
            set { _busyText = value; RaisePropertyChanged(() => BusyText); }
        }

        public AsyncCommand<string, string> PesquisarCmd { get; set; }
        public AsyncCommand<string, string> ExportXslCmd { get; set; }
        /// <summary>
        /// The bool? parameter picks the row source; null counts as true, as the constructor's
        /// comment on BaixarPDFCmd shows with its != false test.
        /// </summary>
        public AsyncCommand<bool?, string> BaixarPDFCmd { get; set; }
        public ICommand DocSelecionadoCmd { get; set; }
        public ICommand LimparCamposCmd { get; set; }
        public ICommand GeraDocumentoFilhoCmd { get; set; }
        public ICommand RemoverDocumentoFilhoCmd { get; set; }
        public ICommand AtualizaGrideDataDigitalizacaoCmd { get; set; }
        /// <summary>
        /// Not set in the constructor; OnEdit runs it only if something has assigned it.
        /// </summary>
        public ICommand LoadTelaAnexoCmd { get; set; }
        public ICommand DisposeCmd { get; set; }

        /// <summary>
        /// The region manager is taken for the export but not kept.
        /// </summary>
        [ImportingConstructor]
        public ConsultaDocumentoViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IDocumentoService documentoService,
            IAgrupadorService agrupadorService, IDistribuirImageService imagemService)
        {
            _eventAggregator = eventAggregator;
            _documentoService = documentoService;
            _agrupadorService = agrupadorService;
            _imagemService = imagemService;
            ListaMetasVinc = new Dictionary<TA_TIPO_METADATA, string>();
            // Both image boxes start ticked, so the first search sets no image condition.
            ComImagem = true;
            SemImagem = true;

            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            ExportXslCmd = new AsyncCommand<string, string>(ExportarExcel);
            // True keeps the order of the chosen documents, false uses the digitisation order.
            BaixarPDFCmd = new AsyncCommand<bool?, string>(ordemDocumento => ConsultaDocumentoComum.BaixarPdf(
                ordemDocumento != false ? DocumentosSelecionados : DocumentosPorDataDigitalizacao, _documentoService, _imagemService, _eventAggregator));
            DocSelecionadoCmd = new DelegateCommand<object>(DocSelecionado);
            LimparCamposCmd = new DelegateCommand(LimparCampos);
            // Inserts into ListaDocumentos in place, so the grid sees the attachment rows through
            // the collection's change events.
            GeraDocumentoFilhoCmd = new DelegateCommand<object>(args => ConsultaDocumentoComum.GerarFilhos(ListaDocumentos, args, _documentoService));
            RemoverDocumentoFilhoCmd = new DelegateCommand<object>(args => ConsultaDocumentoComum.RemoverFilhos(ListaDocumentos, args));
            // Rebuilds the digitisation list from the chosen documents; BaixarPDFCmd with false
            // reads only this stored list, so this command has to run after the selection changes
            // or the PDF uses the older list.
            AtualizaGrideDataDigitalizacaoCmd = new DelegateCommand(() =>
                DocumentosPorDataDigitalizacao = ConsultaDocumentoComum.PorDataDigitalizacao(DocumentosSelecionados, _documentoService));
        }

        /// <summary>
        /// Called by the shell when a screen asks for a document: the answer goes out with the
        /// asking screen's Guid.
        /// </summary>
        public void OnEdit(ConsultarDocArgs args)
        {
            if (args == null)
                return;
            // The Guid is stored before LoadTelaAnexoCmd runs, so a later DocSelecionado publishes
            // the answer to this screen.
            Guid = args.GUID;
            if (LoadTelaAnexoCmd != null)
                LoadTelaAnexoCmd.Execute(args);
        }

        /// <summary>
        /// Starts from the shared filter (type over product, image condition) and adds only the
        /// fields that hold a value.
        /// </summary>
        private POCO.Pesquisa.Documento MontarFiltro()
        {
            long codigo;
            POCO.Pesquisa.Documento filtro = ConsultaDocumentoComum.Filtro(ComImagem, SemImagem, ProdutoConsulta, TipoDocumentoConsulta);
            filtro.Codigo = long.TryParse(CodDocumento, out codigo) ? (long?)codigo : null;

            if (!string.IsNullOrEmpty(NumeroAgrupador))
            {
                TB_AGRUPADOR agrupador = _agrupadorService.CapturarAgrupador(NumeroAgrupador);
                // An unknown group number still sets the group filter, with code -1, rather than
                // leaving it out.
                filtro.Agrupador = new POCO.Pesquisa.Agrupador { Codigo = agrupador == null ? -1 : agrupador.CO_SEQ_GRUPO };
            }

            long numeroEnvelope;
            // The number comes from the unformatted text and the envelope type from the first two
            // characters as typed; if those are not a byte, byte.Parse throws and the caller's
            // catch shows the message.
            if (!string.IsNullOrEmpty(NumeroEnvelope) && long.TryParse(NumeroEnvelope.DesformataNumeroMalote(), out numeroEnvelope))
                filtro.Malote = new POCO.Pesquisa.Malote { TipoMalote = byte.Parse(NumeroEnvelope.Substring(0, 2)), Numero = numeroEnvelope };

            // The period and the two units of the "Trâmite" box filter the document's routings.
            if (DataInicial.HasValue || DataFinal.HasValue || UnidadeOrigemTramite != null || UnidadeDestinoTramite != null)
                filtro.Tramite = new POCO.Pesquisa.Tramite
                {
                    DataInicial = DataInicial,
                    DataFinal = DataFinal,
                    UnidadeOrigem = UnidadeOrigemTramite == null ? null : new POCO.Pesquisa.Unidade { Codigo = UnidadeOrigemTramite.CO_SEQ_UNIDADE },
                    UnidadeDestino = UnidadeDestinoTramite == null ? null : new POCO.Pesquisa.Unidade { Codigo = UnidadeDestinoTramite.CO_SEQ_UNIDADE }
                };

            // This unit filters the document's own origin, apart from the routing units above.
            if (UnidadeSegmento != null)
                filtro.UnidadeOrigem = new POCO.Pesquisa.Unidade { Codigo = UnidadeSegmento.CO_SEQ_UNIDADE };

            if (!string.IsNullOrEmpty(TxMetadata))
                filtro.MetadataPrincipal = new POCO.Pesquisa.Metadata
                {
                    Codigo = TipoDocumentoConsulta == null ? null : TipoDocumentoConsulta.CO_METADATA_PRINCIPAL,
                    Valor = TxMetadata
                };

            // Blank values are skipped: two added metadata with one left empty give one filter
            // entry, and all blank give an empty list.
            if (ListaMetasVinc != null && ListaMetasVinc.Count > 0)
                filtro.Metadatas = ListaMetasVinc.Where(m => !string.IsNullOrEmpty(m.Value))
                    .Select(m => new POCO.Pesquisa.Metadata { Codigo = m.Key.CO_SEQ_METADATA, Valor = m.Value }).ToList();

            return filtro;
        }

        /// <summary>
        /// The parameter is the page to show; empty starts at the first page.
        /// </summary>
        private string Pesquisar(string pagina)
        {
            // For example "3" with 50 rows asks for page 3 of 50, while "", "0" or "-1" ask for
            // page 1.
            PaginacaoControl paginacao = ConsultaDocumentoComum.PaginaPedida(pagina, PgControl);
            try
            {
                // The page goes by ref and the service may replace it; the returned control is
                // what PgControl shows.
                ObservableCollection<TB_DOCUMENTOS> documentos = _documentoService.FilterAdvanced(
                    new POCO.Pesquisa.Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario }, MontarFiltro(), ref paginacao);
                ListaDocumentos = documentos;
                PgControl = paginacao;
                // Publicar queues the message on the application dispatcher with BeginInvoke, so
                // it can be called off the UI thread.
                if (documentos.Count == 0)
                    Publicar("Nenhum documento encontrado.", TipoInformacao.AVISO);
            }
            catch (Exception ex)
            {
                Publicar(ex.Message, TipoInformacao.ERRO);
            }
            return string.Empty;
        }

        /// <summary>
        /// Exports every page of the current search, not only the one shown.
        /// </summary>
        private string ExportarExcel(string parametro)
        {
            BusyText = "Exportando...";
            try
            {
                // One request for page 1 with 15000 rows, so a search of 20,000 documents writes
                // its first 15,000.
                PaginacaoControl paginacao = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 15000 };
                ObservableCollection<TB_DOCUMENTOS> documentos = _documentoService.FilterAdvanced(
                    new POCO.Pesquisa.Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario }, MontarFiltro(), ref paginacao);
                // The file is named ConsultaDocumentos_ followed by the current time as
                // ddMMyyyyHHmmss and .xlsx.
                ConsultaDocumentoComum.ExportarExcel(documentos, "ConsultaDocumentos");
            }
            catch (Exception ex)
            {
                Publicar(ex.Message, TipoInformacao.ERRO);
            }
            return string.Empty;
        }

        /// <summary>
        /// Checks only the rows now in ListaDocumentos: a code not among them returns false with no
        /// message; one without permission or images returns false with a warning.
        /// </summary>
        public bool VerificaDocumento(long coDocumento)
        {
            return ConsultaDocumentoComum.VerificaDocumento(ListaDocumentos, coDocumento, _eventAggregator);
        }

        /// <summary>
        /// Hands the picked document to the screen that asked for it (DocumentSelecionadoEvent
        /// with that screen's Guid).
        /// </summary>
        private void DocSelecionado(object coDocumento)
        {
            if (coDocumento == null)
                return;
            long codigo = Convert.ToInt64(coDocumento);
            // Looks in the shown rows first, which include expanded attachments, and asks the
            // service by code only when the row is not there.
            DocumentoSelecionado = ListaDocumentos.FirstOrDefault(d => d.CO_SEQ_DOCUMENTO == codigo) ?? _documentoService.LoadById(codigo);
            ConsultaDocumentoComum.Entregar(_eventAggregator, Guid, DocumentoSelecionado);
        }

        private void LimparCampos()
        {
            CodDocumento = null;
            NumeroAgrupador = null;
            NumeroEnvelope = null;
            TxMetadata = null;
            UnidadeSegmento = null;
            UnidadeOrigemTramite = null;
            UnidadeDestinoTramite = null;
            ProdutoConsulta = null;
            // Going through the property also clears ListaMetadados.
            TipoDocumentoConsulta = null;
            DataInicial = null;
            DataFinal = null;
            ListaMetasVinc = new Dictionary<TA_TIPO_METADATA, string>();
            ListaDocumentos = new ObservableCollection<TB_DOCUMENTOS>();
            DocumentosSelecionados = new ObservableCollection<TB_DOCUMENTOS>();
            DocumentosPorDataDigitalizacao = new ObservableCollection<TB_DOCUMENTOS>();
            // Back to page 1 of 50, as the field starts.
            PgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 50 };
        }

        private void Publicar(string mensagem, TipoInformacao tipo)
        {
            ConsultaDocumentoComum.Publicar(_eventAggregator, mensagem, tipo);
        }

        /// <summary>
        /// Empties the three result lists; the filter fields keep their values.
        /// </summary>
        public void Dispose()
        {
            ListaDocumentos = new ObservableCollection<TB_DOCUMENTOS>();
            DocumentosSelecionados = new ObservableCollection<TB_DOCUMENTOS>();
            DocumentosPorDataDigitalizacao = new ObservableCollection<TB_DOCUMENTOS>();
        }
    }
}

/*
 * A view model that searches document conference records page by page, and lets the current user
 * block, release and mark them checked. The filter properties feed PesquisarDocumentos, which
 * builds a POCO.Pesquisa.DocumentoConferencia filter, passes it with the shared _pgControl (by
 * ref) and the Includes list to IDocumentoService.FilterConference, and replaces ListaDocumentos
 * with the result. Every save or block command reloads the record by key through Carregar, changes
 * its reviewer or block fields, saves it and re-runs the search on the same page. The reason
 * modal's state (MotivosConferencia, MotivoConferenciaSelecionado, TextoDaJustificativaDaRecusa)
 * is filled by ListarMotivos, read by SalvarDocumentoConferencia and cleared after it. Opening a
 * document publishes an AdicionarTabEvent, and the public column helpers read related entities
 * from each row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.Module.Protocolo.Views.Tramite;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// "Conferência de documentos": searches the conference records (TB_DOCUMENTO_CONFERENCIA)
    /// by document, package, queue, period, review state and conference type, and marks them
    /// checked, with a reason where the type has reasons; rows can be blocked by a user while he
    /// checks them. Hosted alone or as a tab of the group editor, where it lists that package.
    /// </summary>
    [Export(typeof(ConferenciaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConferenciaViewModel : EditarAgrupadorViewModelBase
    {
        /// <summary>
        /// Carries both the message pop-ups published by Mensagem and the tab-opening events
        /// published by AbrirDocumento.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IDocumentoService _documentoService;
        private readonly IDistribuirImageService _imagemService;

        /// <summary>
        /// Navigation names passed to every filter and load call, so each row carries its document
        /// with metadata, its reason, its type and the blocking user's view. The column helpers and
        /// the blocked-by message read these.
        /// </summary>
        private static readonly ObservableCollection<string> Includes = new ObservableCollection<string>
        {
            "TB_DOCUMENTOS", "TB_DOCUMENTOS.RL_DOCUMENTO_METADATA", "TA_MOTIVO_CONFERENCIA", "TA_TIPO_CONFERENCIA", "VW_USUARIO_BLOQUEIO"
        };

        [ImportingConstructor]
        public ConferenciaViewModel(IEventAggregator eventAggregator, IDocumentoService documentoService, IDistribuirImageService imagemService)
        {
            _eventAggregator = eventAggregator;
            _documentoService = documentoService;
            _imagemService = imagemService;

            // The pager starts on page 1 with 50 rows per page, and Limpar restores the same
            // values.
            _pgControl.PaginaAtual = 1;
            _pgControl.RegistrosPorPagina = 50;

            // These two commands take and return a string, which is why PesquisarDocumentos and
            // SalvarConferenciaTodas have that signature and return an empty string.
            PesquisarDocumentosCmd = new AsyncCommand<string, string>(PesquisarDocumentos);
            SalvarConferenciaTodasCMD = new AsyncCommand<string, string>(SalvarConferenciaTodas);
            SalvarDocumentoConferenciaCmd = new DelegateCommand<object>(SalvarDocumentoConferencia);
            VerificaDisponibilidadeConferenciaCmd = new DelegateCommand<object>(VerificaDisponibilidadeConferencia);
            BloquearDocumentoConferenciaCmd = new DelegateCommand<object>(BloquearDocumentoConferencia);
            // Both reason commands pass a conference type key to ListarMotivos. The first fills
            // the list shown in the reason modal, and the second fills the list used as a search
            // filter.
            CarregarMotivosConferenciaCmd = new DelegateCommand<object>(o => MotivosConferencia = ListarMotivos(o));
            CarregarMotivosDeConferenciaParaPesquisaAnaliseMaloteCmd = new DelegateCommand<object>(o => MotivosPesquisaAnaliseMalote = ListarMotivos(o));
            // Exports the document of each row in ListaDocumentos, which holds only the current
            // page.
            ExportXslCmd = new DelegateCommand<object>(o => ConsultaDocumentoComum.ExportarExcel(ListaDocumentos.Select(c => c.TB_DOCUMENTOS), "Conferencia"));
            // The parameter is a document key, and that document is loaded again and passed as a
            // one-element array.
            GerarDocumentoPdfCmd = new DelegateCommand<object>(o => ConsultaDocumentoComum.GerarPdf(new[] { _documentoService.LoadById(Convert.ToInt64(o)) }, _documentoService, _imagemService));
            // The file and image tabs are named by full type name strings, while the routing tab
            // below is passed as a Type. AbrirDocumento forwards either form.
            OpenFileCmd = new DelegateCommand<object>(o => AbrirDocumento(o, "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew.ArquivoView"));
            VisualizarImagemCmd = new DelegateCommand<object>(o => AbrirDocumento(o, "WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew.ImagensView"));
            PesquisarTramiteCmd = new DelegateCommand<object>(o => AbrirDocumento(o, typeof(TramiteView)));
            // The parameter here is the conference record key, not the document key. It must match
            // a row of the current page, since First throws when nothing matches.
            EditarDocumentoCmd = new DelegateCommand<object>(o => AbrirDocumento(ListaDocumentos.First(c => c.CO_SEQ_DOCUMENTO_CONFERENCIA == Convert.ToInt64(o)).CO_DOCUMENTO, null));
            LimparCamposCmd = new DelegateCommand<object>(o => Limpar());

            // Conference types are loaded once, at construction, and IsTipoAnaliseMalote looks the
            // chosen type up in this list.
            TiposConferencia = _documentoService.ListConferenceTypes();

            // Hosted in the group editor, whose tab hides the search fields, the package's
            // records are listed when its group is set.
            AgrupadorChanged += (s, e) =>
            {
                // This is the same condition PesquisarDocumentos uses to limit the search to the
                // editor's package.
                if (ParentViewModel != null && Agrupador != null && Agrupador.CO_SEQ_GRUPO > 0)
                    PesquisarDocumentosCmd.Execute(null);
            };
        }

        #region Filtros

        /// <summary>
        /// The plain filter properties raise no change notice and are read only when a search runs.
        /// </summary>
        public long? CodDocumento { get; set; }
        public int? CodPacote { get; set; }
        public int? CodFila { get; set; }
        public int? CodTipoConferencia { get; set; }
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }

        /// <summary>
        /// IsRevisada and IsNaoRevisada are the "Sim" and "Não" boxes, combined into one nullable
        /// filter in PesquisarDocumentos.
        /// </summary>
        private bool _isRevisada;
        public bool IsRevisada
        {
            get { return _isRevisada; }
            set { _isRevisada = value; RaisePropertyChanged(() => IsRevisada); }
        }

        private bool _isNaoRevisada;
        public bool IsNaoRevisada
        {
            get { return _isNaoRevisada; }
            set { _isNaoRevisada = value; RaisePropertyChanged(() => IsNaoRevisada); }
        }

        /// <summary>
        /// This date is only sent to the search while IsRevisada is set.
        /// </summary>
        private DateTime? _dataRevisao;
        public DateTime? DataRevisao
        {
            get { return _dataRevisao; }
            set { _dataRevisao = value; RaisePropertyChanged(() => DataRevisao); }
        }
        /// <summary>
        /// Matched as the value of the document's main metadata, and only sent when it is not
        /// empty.
        /// </summary>
        public string MetadadoPrincipal { get; set; }
        public TA_TIPO_GRUPO TipoAgrupador { get; set; }

        /// <summary>
        /// Key of the row whose "Conferir" opened the reason modal; saved on the modal's OK.
        /// </summary>
        public string CodigoItemSelecionado { get; set; }

        /// <summary>
        /// Rows ticked for "Salvar Todos".
        /// </summary>
        public List<TB_DOCUMENTO_CONFERENCIA> ConferenciasSelecionadas { get; set; }

        // Names of the metadata shown in the proposal and participant columns.
        public string MetaNumeroProposta { get { return "Número da Proposta"; } }
        public string MetaNomeSegurado { get { return "Nome do Segurado"; } }
        public string MetaNumeroCpf { get { return "CPF/CNPJ"; } }
        public string MetaNumeroCertificado { get { return "Número do Certificado"; } }
        public string MetaNomeParticipante { get { return "Nome do Participante"; } }

        /// <summary>
        /// The "Análise de Malote" conference type, the one whose refusals take a justification.
        /// </summary>
        public bool IsTipoAnaliseMalote
        {
            get
            {
                // With no type chosen, no entry matches and the result is false. The test is a
                // substring check on the upper-cased description, e.g. "Análise de malote" becomes
                // "ANÁLISE DE MALOTE", which contains "MALOTE", so the result is true.
                var tipo = TiposConferencia == null ? null : TiposConferencia.FirstOrDefault(t => t.CO_SEQ_TIPO_CONFERENCIA == CodTipoConferencia);
                return tipo != null && tipo.DS_TIPO_CONFERENCIA != null && tipo.DS_TIPO_CONFERENCIA.ToUpper().Contains("MALOTE");
            }
        }

        #endregion

        #region Propriedades

        private ObservableCollection<TA_TIPO_CONFERENCIA> _tiposConferencia;
        public ObservableCollection<TA_TIPO_CONFERENCIA> TiposConferencia
        {
            get { return _tiposConferencia; }
            set { _tiposConferencia = value; RaisePropertyChanged(() => TiposConferencia); }
        }

        /// <summary>
        /// Holds only the rows of the current page, and is replaced as a whole by each search and
        /// by Limpar.
        /// </summary>
        private ObservableCollection<TB_DOCUMENTO_CONFERENCIA> _listaDocumentos = new ObservableCollection<TB_DOCUMENTO_CONFERENCIA>();
        public ObservableCollection<TB_DOCUMENTO_CONFERENCIA> ListaDocumentos
        {
            get { return _listaDocumentos; }
            set { _listaDocumentos = value; RaisePropertyChanged(() => ListaDocumentos); }
        }

        /// <summary>
        /// The field itself is passed by ref to FilterConference, which may update or replace it.
        /// For that reason PesquisarDocumentos raises the PgControl change by hand.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set { _pgControl = value; RaisePropertyChanged(() => PgControl); }
        }

        /// <summary>
        /// A reason chosen in the modal is saved only if it belongs to this list, and the list is
        /// set to null after each single save.
        /// </summary>
        private ObservableCollection<TA_MOTIVO_CONFERENCIA> _motivosConferencia;
        public ObservableCollection<TA_MOTIVO_CONFERENCIA> MotivosConferencia
        {
            get { return _motivosConferencia; }
            set { _motivosConferencia = value; RaisePropertyChanged(() => MotivosConferencia); }
        }

        private TA_MOTIVO_CONFERENCIA _motivoConferenciaSelecionado;
        public TA_MOTIVO_CONFERENCIA MotivoConferenciaSelecionado
        {
            get { return _motivoConferenciaSelecionado; }
            set { _motivoConferenciaSelecionado = value; RaisePropertyChanged(() => MotivoConferenciaSelecionado); }
        }

        private ObservableCollection<TA_MOTIVO_CONFERENCIA> _motivosPesquisaAnaliseMalote;
        /// <summary>
        /// Situations offered as a search filter for the "Análise de Malote" type.
        /// </summary>
        public ObservableCollection<TA_MOTIVO_CONFERENCIA> MotivosPesquisaAnaliseMalote
        {
            get { return _motivosPesquisaAnaliseMalote; }
            set { _motivosPesquisaAnaliseMalote = value; RaisePropertyChanged(() => MotivosPesquisaAnaliseMalote); }
        }

        /// <summary>
        /// The chosen situation filter is only sent while the chosen type is "Análise de Malote".
        /// </summary>
        public TA_MOTIVO_CONFERENCIA MotivoPesquisaAnaliseMalote { get; set; }

        /// <summary>
        /// This text is stored only for "Análise de Malote" with a refusal reason, and it is
        /// emptied after each single save.
        /// </summary>
        private string _textoDaJustificativaDaRecusa;
        public string TextoDaJustificativaDaRecusa
        {
            get { return _textoDaJustificativaDaRecusa; }
            set { _textoDaJustificativaDaRecusa = value; RaisePropertyChanged(() => TextoDaJustificativaDaRecusa); }
        }

        /// <summary>
        /// The result of the last availability check. It is true only when CO_USUARIO_BLOQUEIO
        /// holds another user's key.
        /// </summary>
        public bool IsDocumentoBloqueado { get; private set; }

        #endregion

        #region Comandos

        public AsyncCommand<string, string> PesquisarDocumentosCmd { get; private set; }
        public AsyncCommand<string, string> SalvarConferenciaTodasCMD { get; private set; }
        public ICommand SalvarDocumentoConferenciaCmd { get; private set; }
        public ICommand VerificaDisponibilidadeConferenciaCmd { get; private set; }
        public ICommand BloquearDocumentoConferenciaCmd { get; private set; }
        public ICommand CarregarMotivosConferenciaCmd { get; private set; }
        public ICommand CarregarMotivosDeConferenciaParaPesquisaAnaliseMaloteCmd { get; private set; }
        public ICommand ExportXslCmd { get; private set; }
        public ICommand GerarDocumentoPdfCmd { get; private set; }
        public ICommand OpenFileCmd { get; private set; }
        public ICommand EditarDocumentoCmd { get; private set; }
        public ICommand VisualizarImagemCmd { get; private set; }
        public ICommand PesquisarTramiteCmd { get; private set; }
        public ICommand LimparCamposCmd { get; private set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Read afresh from UsuarioWPF on each access. It is a decimal so it can be compared and
        /// assigned to the CO_USUARIO_* columns directly.
        /// </summary>
        private decimal CodUsuario
        {
            get { return UsuarioWPF.GetUser().CodUsuario; }
        }

        /// <summary>
        /// All messages go out through MessageEvent with a single OK button.
        /// </summary>
        private void Mensagem(string texto, TipoInformacao tipo)
        {
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(texto, TipoBotao.OK, tipo));
        }

        /// <summary>
        /// Searches one page; a page number as parameter moves the pager to it. Hosted in the
        /// group editor the search is limited to that package.
        /// </summary>
        public string PesquisarDocumentos(string pagina)
        {
            // A null or non-numeric parameter keeps the current page. Save and block commands call
            // this with null, so the grid stays on the page the user was viewing.
            int numeroPagina;
            if (int.TryParse(pagina, out numeroPagina))
                _pgControl.PaginaAtual = numeroPagina;

            // Worked cases: both boxes ticked gives true == true, so the filter is null. Only
            // "Sim" gives true, and only "Não" gives IsRevisada false, so the filter is false.
            var filtro = new POCO.Pesquisa.DocumentoConferencia
            {
                DataCadastroInicial = DataInicial,
                DataCadastroFinal = DataFinal,
                // "Sim" and "Não" together, or neither, leave the review state open.
                Revisado = IsRevisada == IsNaoRevisada ? null : (bool?)IsRevisada,
                DataRevisao = IsRevisada ? DataRevisao : null,
                TipoConferencia = CodTipoConferencia.HasValue ? new POCO.Pesquisa.TipoConferencia { Codigo = CodTipoConferencia } : null,
                MotivoConferencia = IsTipoAnaliseMalote && MotivoPesquisaAnaliseMalote != null
                    ? new POCO.Pesquisa.MotivoConferencia { Codigo = MotivoPesquisaAnaliseMalote.CO_SEQ_MOTIVO_CONFERENCIA }
                    : null
            };

            // The document filter is built only when a code or a metadata value is given. An empty
            // metadata string becomes a null metadata filter.
            if (CodDocumento.HasValue || !string.IsNullOrEmpty(MetadadoPrincipal))
                filtro.Documento = new POCO.Pesquisa.Documento
                {
                    Codigo = CodDocumento,
                    MetadataPrincipal = string.IsNullOrEmpty(MetadadoPrincipal) ? null : new POCO.Pesquisa.Metadata { Valor = MetadadoPrincipal }
                };

            // Inside the group editor the editor's package wins over CodPacote. Standalone, the
            // typed package is used if there is one.
            if (ParentViewModel != null && Agrupador != null && Agrupador.CO_SEQ_GRUPO > 0)
                filtro.Agrupador = new POCO.Pesquisa.Agrupador { Codigo = Agrupador.CO_SEQ_GRUPO };
            else if (CodPacote.HasValue)
                filtro.Agrupador = new POCO.Pesquisa.Agrupador { Codigo = CodPacote.Value };

            if (CodFila.HasValue)
                filtro.Fila = new POCO.Pesquisa.Fila { Codigo = CodFila.Value };

            // The service pages with _pgControl and may change it through the ref. Because the
            // field was changed directly rather than through the setter, PgControl is raised
            // manually.
            ListaDocumentos = _documentoService.FilterConference(filtro, ref _pgControl, Includes);
            RaisePropertyChanged(() => PgControl);
            // The empty string only satisfies the command's string result.
            return string.Empty;
        }

        /// <summary>
        /// Reloads the record by key instead of using the grid's copy. Convert.ToInt64 accepts the
        /// key whether the view passes it as a string or as a number.
        /// </summary>
        private TB_DOCUMENTO_CONFERENCIA Carregar(object codigo)
        {
            return _documentoService.LoadConference(new POCO.Pesquisa.DocumentoConferencia { Codigo = Convert.ToInt64(codigo) }, Includes);
        }

        /// <summary>
        /// Marks the row checked by the current user, with the reason chosen in the modal (and the
        /// justification for "Análise de Malote"), releases its block and reloads the page.
        /// </summary>
        private void SalvarDocumentoConferencia(object codigo)
        {
            // When the key no longer loads, nothing is saved and no message is shown.
            var conferencia = Carregar(codigo);
            if (conferencia == null)
                return;

            // Conferir also clears the block, so saving releases a row the user had blocked.
            Conferir(conferencia);
            // The reason is applied only when one is chosen and it belongs to the list loaded for
            // this modal. Otherwise the record is saved with its reason unchanged.
            if (MotivoConferenciaSelecionado != null && MotivosConferencia != null && MotivosConferencia.Contains(MotivoConferenciaSelecionado))
            {
                conferencia.CO_MOTIVO_CONFERENCIA = MotivoConferenciaSelecionado.CO_SEQ_MOTIVO_CONFERENCIA;
                // For other types JUSTIFICATIVA is left as it was. For "Análise de Malote", a
                // non-refusal reason sets it to null, while e.g. "Recusado" stores the typed text.
                if (IsTipoAnaliseMalote)
                    conferencia.JUSTIFICATIVA = HabilitarTextBoxJustificativaAnaliseMaloteRecusado(MotivoConferenciaSelecionado) ? TextoDaJustificativaDaRecusa : null;
            }

            _documentoService.SaveConference(conferencia);

            // Resets the modal's state so that the next row opens with no reason list, no choice
            // and empty text, then reloads the same page.
            MotivosConferencia = null;
            MotivoConferenciaSelecionado = null;
            TextoDaJustificativaDaRecusa = string.Empty;
            PesquisarDocumentos(null);
            Mensagem("Conferência salva com sucesso!", TipoInformacao.SUCESSO);
        }

        /// <summary>
        /// Stamps the current user as reviewer with local time and releases the block. It does not
        /// save, so every caller saves afterwards.
        /// </summary>
        private void Conferir(TB_DOCUMENTO_CONFERENCIA conferencia)
        {
            conferencia.CO_USUARIO_REVISOR = CodUsuario;
            conferencia.DT_REVISAO = DateTime.Now;
            conferencia.CO_USUARIO_BLOQUEIO = null;
        }

        /// <summary>
        /// "Salvar Todos": marks every ticked row checked, without a reason.
        /// </summary>
        public string SalvarConferenciaTodas(string parametro)
        {
            // With nothing ticked, nothing is reloaded and no message is shown.
            if (ConferenciasSelecionadas == null || ConferenciasSelecionadas.Count == 0)
                return string.Empty;

            foreach (var item in ConferenciasSelecionadas)
            {
                // Each ticked row is reloaded by key. Rows blocked by another user are skipped
                // without a message of their own, while rows that are free or held by the current
                // user are checked and saved one by one.
                var conferencia = Carregar(item.CO_SEQ_DOCUMENTO_CONFERENCIA);
                if (conferencia == null || (conferencia.CO_USUARIO_BLOQUEIO.HasValue && conferencia.CO_USUARIO_BLOQUEIO != CodUsuario))
                    continue;

                Conferir(conferencia);
                _documentoService.SaveConference(conferencia);
            }

            // A single reload after the loop refreshes the current page once, whatever number of
            // rows were saved.
            PesquisarDocumentos(null);
            Mensagem("Conferências salvas com sucesso!", TipoInformacao.SUCESSO);
            return string.Empty;
        }

        /// <summary>
        /// Sets IsDocumentoBloqueado when another user holds the row, and tells who.
        /// </summary>
        private void VerificaDisponibilidadeConferencia(object codigo)
        {
            var conferencia = Carregar(codigo);
            // A record that no longer loads, or one blocked by the current user, counts as
            // available.
            IsDocumentoBloqueado = conferencia != null && conferencia.CO_USUARIO_BLOQUEIO.HasValue && conferencia.CO_USUARIO_BLOQUEIO != CodUsuario;

            if (IsDocumentoBloqueado)
            {
                // Shows the blocking user's name from VW_USUARIO_BLOQUEIO, loaded through
                // Includes, and falls back to the raw key when that view is absent.
                string usuario = conferencia.VW_USUARIO_BLOQUEIO != null ? conferencia.VW_USUARIO_BLOQUEIO.DS_NOME : conferencia.CO_USUARIO_BLOQUEIO.ToString();
                Mensagem(string.Format("Documento bloqueado para conferência pelo usuário {0}.", usuario), TipoInformacao.AVISO);
            }
        }

        /// <summary>
        /// Blocks the row for the current user, or releases it when he already holds it, and logs
        /// the change.
        /// </summary>
        private void BloquearDocumentoConferencia(object codigo)
        {
            var conferencia = Carregar(codigo);
            if (conferencia == null)
                return;

            // A row held by another user is not changed. The availability check loads it again and
            // shows who holds it.
            if (conferencia.CO_USUARIO_BLOQUEIO.HasValue && conferencia.CO_USUARIO_BLOQUEIO != CodUsuario)
            {
                VerificaDisponibilidadeConferencia(codigo);
                return;
            }

            // Toggles the block. A free row becomes blocked by the current user, and a row already
            // held by the current user is released.
            bool bloquear = !conferencia.CO_USUARIO_BLOQUEIO.HasValue;
            conferencia.CO_USUARIO_BLOQUEIO = bloquear ? (decimal?)CodUsuario : null;
            _documentoService.SaveConference(conferencia);
            // Every change is logged, releases as well as blocks, and FL_BLOQUEADO tells which one
            // it was.
            _documentoService.SaveLogBloqueioConference(new TB_LOG_BLOQUEIO_CONFERENCIA
            {
                CO_DOCUMENTO_CONFERENCIA = conferencia.CO_SEQ_DOCUMENTO_CONFERENCIA,
                CO_USUARIO = CodUsuario,
                DT_LOG = DateTime.Now,
                FL_BLOQUEADO = bloquear
            });

            PesquisarDocumentos(null);
            Mensagem(bloquear ? "Documento bloqueado." : "Documento desbloqueado.", TipoInformacao.SUCESSO);
        }

        private ObservableCollection<TA_MOTIVO_CONFERENCIA> ListarMotivos(object tipoConferencia)
        {
            // A missing type gives an empty list rather than null, so the bound reason list simply
            // shows nothing.
            if (tipoConferencia == null)
                return new ObservableCollection<TA_MOTIVO_CONFERENCIA>();

            // The type key is converted with Convert.ToInt32, so a string or numeric key from the
            // view both work.
            return _documentoService.ListarMotivosConferencia(new POCO.Pesquisa.MotivoConferencia { CodigoTipoConferencia = Convert.ToInt32(tipoConferencia) });
        }

        /// <summary>
        /// Opens the document screen on the given inner tab (a Type or a full type name; none
        /// opens it on its first tab).
        /// </summary>
        private void AbrirDocumento(object coDocumento, object abaAtiva)
        {
            // When the document key does not load, no tab is opened.
            TB_DOCUMENTOS documento = _documentoService.LoadById(Convert.ToInt64(coDocumento));
            if (documento == null)
                return;

            // The document and the optional tab go into TransferObjects under the keys "Documento"
            // and "AbaAtiva". The new tab's header is the document's formatted number.
            var parametros = new Dictionary<string, object> { { "Documento", documento } };
            if (abaAtiva != null)
                parametros.Add("AbaAtiva", abaAtiva);

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs
            {
                TransferObjects = parametros,
                ViewType = typeof(DocNewView),
                Header = documento.NUMERO_FORMATADO
            });
        }

        /// <summary>
        /// Restores every filter and the pager to the constructor's defaults and empties the grid
        /// without searching. PgControl is replaced through its setter, so _pgControl points at the
        /// new instance.
        /// </summary>
        private void Limpar()
        {
            CodDocumento = null;
            CodPacote = null;
            CodFila = null;
            DataInicial = null;
            DataFinal = null;
            IsRevisada = false;
            IsNaoRevisada = false;
            DataRevisao = null;
            MetadadoPrincipal = null;
            TipoAgrupador = null;
            MotivoPesquisaAnaliseMalote = null;
            PgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 50 };
            ListaDocumentos = new ObservableCollection<TB_DOCUMENTO_CONFERENCIA>();
        }

        #endregion

        #region Conversores das colunas

        /// <summary>
        /// Value of the document's metadata with the given name, or empty.
        /// </summary>
        public string PesquisarMetadados(TB_DOCUMENTO_CONFERENCIA conferencia, string nomeMetadado)
        {
            // Any missing level (row, document or metadata list) gives an empty string instead of
            // throwing.
            if (conferencia == null || conferencia.TB_DOCUMENTOS == null || conferencia.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA == null)
                return string.Empty;

            // The match against the metadata type's description is exact and case-sensitive, e.g.
            // MetaNumeroCpf's "CPF/CNPJ", and the first match wins.
            var meta = conferencia.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA.FirstOrDefault(m => m.TA_TIPO_METADATA != null && m.TA_TIPO_METADATA.DS_DESCRICAO == nomeMetadado);
            return meta == null ? string.Empty : meta.TX_CONTEUDO;
        }

        /// <summary>
        /// Date the document entered its current unit, from its last routing.
        /// </summary>
        public string TramiteDocumentoEntradaSedoc(TB_DOCUMENTO_CONFERENCIA conferencia)
        {
            // A missing row, document or last routing gives an empty string. Otherwise the date is
            // shown day/month/year with 24-hour time.
            var tramite = conferencia == null || conferencia.TB_DOCUMENTOS == null ? null : conferencia.TB_DOCUMENTOS.TB_TRAMITE_ULTIMO;
            return tramite == null ? string.Empty : tramite.DT_TRAMITE.ToString("dd/MM/yyyy HH:mm");
        }

        public string PesquisarNomeUnidadeCadastro(TB_DOCUMENTO_CONFERENCIA conferencia)
        {
            // A missing row, document or registration unit gives an empty string instead of a unit
            // name.
            var unidade = conferencia == null || conferencia.TB_DOCUMENTOS == null ? null : conferencia.TB_DOCUMENTOS.VW_UNIDADE_CADASTRO;
            return unidade == null ? string.Empty : unidade.DS_NOME_UNIDADE;
        }

        /// <summary>
        /// The justification box is enabled for a refusal reason ("Recusado").
        /// </summary>
        public bool HabilitarTextBoxJustificativaAnaliseMaloteRecusado(TA_MOTIVO_CONFERENCIA motivo)
        {
            // The match is on the upper-cased text, and "RECUSAD" covers both endings, e.g.
            // "Recusada" becomes "RECUSADA", which matches. A null reason or description gives
            // false.
            return motivo != null && motivo.DS_MOTIVO != null && motivo.DS_MOTIVO.ToUpper().Contains("RECUSAD");
        }

        #endregion
    }
}

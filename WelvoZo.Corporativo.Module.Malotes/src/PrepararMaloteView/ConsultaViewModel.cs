/*
 * Backs a pouch (malote) search screen. It keeps the filter state in Malote and the paging state
 * in PgControl, asks the pouch service for one page of results, and turns each row into a grid
 * item with transit movements, business days in transit and, for administrators or pouch managers,
 * the batch distribution date and user. Clicking rows sets NuMaloteClicado, which adds pouches to
 * MalotesSelecionados; the internal update methods then change the status or unit of every
 * selected pouch and log it with the chosen motive and description. A modal path copies the
 * clicked pouch into MaloteLoteSelecionado, saves a batch history entry for the chosen unit and
 * reruns the search. DefineTab takes either a two-digit type followed by the pouch number, the
 * form Editar builds, or a dictionary with situation and unit, and then searches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Util.Extensions;
using WelvoZo.Corporativo.Infrastructure;
using System.Windows;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.CommonService;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.ServiceClient.HistoricoService;
using WelvoZo.Util.Paginacao;
using WelvoZo.Util.Enums;

namespace WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView
{
    /// <summary>
    /// With a NonShared creation policy, MEF builds a new instance for every import, so each tab
    /// gets its own filter, selection, paging and distribution cache.
    /// </summary>
    [Export(typeof(ConsultaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaViewModel : CLViewModelBase, ITabDefinition
    {

        #region Variaveis
        // variaveis para criar os eventos globais
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IMalotesService _malotesService;

        private readonly ITramitacaoService _tramitacaoService;
        private readonly ICommonService _commonService;
        private readonly IEmpresaService _empresaService;
        private readonly IDocumentoService _documentoService;
        private readonly IHistoricoService _historicoService;
        /// <summary>
        /// Paging state for Filter, which receives it by ref and may change it. RegistrarCommands
        /// starts it at page 1 with 25 rows per page.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        /// <summary>
        /// Backing field of Malote, the filter object sent to the service. The Malote getter
        /// creates it when it is null.
        /// </summary>
        public Malote _malote;
        private TB_EMPRESA empresaSelecionada;
        /// <summary>
        /// The unit chosen in the batch modal. OpenModal fills it from the pouch being edited, and
        /// SalvarLoteModificado requires it to be set and active.
        /// </summary>
        private TB_UNIDADE unidadeSelecionada;
        private TB_UNIDADE unidadePesquisa;
        private Nullable<DateTime> dataDe;
        private Nullable<DateTime> dataAte;
        private ObservableCollection<TB_MALOTES> _listaMalotes;
        private ObservableCollection<TB_MALOTE_ITENS> listaItens;
        private ObservableCollection<TB_MALOTE_ITENS> listaDocumentos;
        private string tituloSelecao;
        private List<string> combo;
        private BackgroundWorker thread;
        private Dictionary<byte, string> _dictioTipoMalote;
        /// <summary>
        /// A GUID made once per instance and kept as text. PesquisarItem parses it back so that
        /// every event this instance publishes carries the same identifier.
        /// </summary>
        private string _guidSun;
        /// <summary>
        /// Pouches gathered one by one through NuMaloteClicado and acted on by the bulk update
        /// methods. Limpar leaves this collection as it is.
        /// </summary>
        private ObservableCollection<TB_MALOTES> _malotesSelecionados = new ObservableCollection<TB_MALOTES>();
        private TB_MALOTES _maloteLoteSelecionado;
        /// <summary>
        /// Holds the clicked pouch's CO_SEQ_MALOTE as text. OpenModal, VisualizarAuditoria and
        /// SelecionarMaloteClicado all convert it to a number.
        /// </summary>
        private string _nuMaloteClicado;
        private string _nuMalote = string.Empty;
        private TB_UNIDADE_ESTOQUE unidadeEstoque;
        private List<string> _situacaoLoteaModificar = new List<string>();
        private Dictionary<byte, string> _tipoLoteaModificar;
        private ObservableCollection<TA_CORES> _corLoteaModificar = new ObservableCollection<TA_CORES>();
        private string numeroLote;
        private string numeroMalote;
        private string solicitacoes;
        private int _nuQtdeTotal;
        private System.Collections.IList _envelopesDisponiveis;
        private string situacao;
        private TB_UNIDADE unidadeTransferida;
        /// <summary>
        /// Cached value of the UsuarioSistema app setting. It stays null while the setting is
        /// missing.
        /// </summary>
        private Nullable<decimal> codigoUsuarioSistema;
        private ObservableCollection<string> listaSituacao;
        private ObservableCollection<TB_MOTIVO> _listaMotivoDaAcao = new ObservableCollection<TB_MOTIVO>();
        private TB_MOTIVO _motivoAcaoSelecionado = new TB_MOTIVO();
        /// <summary>
        /// Per-search cache of batch distribution data. Each entry holds the key from ChaveLote,
        /// the distributing user's name and the movement date, and both of the last two are null
        /// when no distribution was found.
        /// </summary>
        private ObservableCollection<Tuple<String, String, DateTime?>> distribuicaoLotes = new ObservableCollection<Tuple<String, String, DateTime?>>();
        /// <summary>
        /// Gates the distribution date and user columns. When it is false, BuscarDataDistribuicao
        /// and GetUsuarioDistribuicao return null without calling any service.
        /// </summary>
        public Boolean VerDataDistribuicao
        {
            get
            {
                return UsuarioWPF.IsAdministrador() || UsuarioWPF.IsGestorMalote();
            }
        }
        public Malote Malote
        {
            get
            {
                // Created on first read, so bindings and DefineTab can write filter fields before
                // Limpar or a setter has assigned a filter object.
                if (_malote == null)
                {
                    _malote = new Malote();
                }
                return _malote;
            }

            set
            {
                _malote = value;
                RaisePropertyChanged(() => Malote);
            }
        }
        public TB_EMPRESA EmpresaSelecionada
        {
            get { return empresaSelecionada; }
            set
            {
                empresaSelecionada = value;
                RaisePropertyChanged(() => EmpresaSelecionada);
            }
        }
        public TB_UNIDADE UnidadeSelecionada
        {
            get { return unidadeSelecionada; }
            set
            {
                unidadeSelecionada = value;
                RaisePropertyChanged(() => UnidadeSelecionada);
            }
        }
        public TB_UNIDADE UnidadePesquisa
        {
            get { return unidadePesquisa; }
            set
            {
                unidadePesquisa = value;
                // The stock lookup runs before the change is raised, so UnidadeEstoque and
                // Solicitacoes already hold their new values when the view reacts to the new unit.
                CarregarInfoEstoque();
                RaisePropertyChanged(() => UnidadePesquisa);
            }
        }
        public Nullable<DateTime> DataDe
        {
            get { return dataDe; }
            set
            {
                dataDe = value;
                RaisePropertyChanged(() => DataDe);
            }
        }
        public Nullable<DateTime> DataAte
        {
            get { return dataAte; }
            set
            {
                dataAte = value;
                RaisePropertyChanged(() => DataAte);
            }
        }
        public ObservableCollection<TB_MALOTES> ListaMalotes
        {
            get
            {
                return _listaMalotes;
            }

            set
            {
                _listaMalotes = value;
                RaisePropertyChanged(() => ListaMalotes);
            }
        }
        public ObservableCollection<TB_MALOTE_ITENS> ListaItens
        {
            get
            {
                return listaItens;
            }

            set
            {
                listaItens = value;
                RaisePropertyChanged(() => ListaItens);
            }
        }
        public ObservableCollection<TB_MALOTE_ITENS> ListaDocumentos
        {
            get
            {
                return listaDocumentos;
            }

            set
            {
                listaDocumentos = value;
                RaisePropertyChanged(() => ListaDocumentos);
            }
        }
        public TipoMalote TipoMaloteLoteOriginal { get; set; }
        public string TituloSelecao
        {
            get
            {
                return tituloSelecao;
            }

            set
            {
                tituloSelecao = value;
                RaisePropertyChanged(() => this.TituloSelecao);
            }
        }
        public List<string> Combo
        {
            get
            {
                return combo;
            }

            set
            {
                combo = value;
                RaisePropertyChanged(() => Combo);
            }
        }
        public BackgroundWorker Thread
        {
            get
            {
                return this.thread;
            }

            set
            {
                this.thread = value;
            }
        }
        public PaginacaoControl PgControl
        {
            get
            {
                return this._pgControl;
            }

            set
            {
                this._pgControl = value;
            }
        }

        public Nullable<byte> TipoMalote { get; set; }
        public Nullable<int> CoFila { get; set; }
        public Nullable<bool> MaloteVazio { get; set; }
        public Dictionary<byte, string> DictioTipoMalote
        {
            get
            {
                return _dictioTipoMalote;
            }
            set
            {
                _dictioTipoMalote = value;
                RaisePropertyChanged(() => DictioTipoMalote);
            }
        }
        public TB_MALOTES MaloteLoteSelecionado
        {
            get
            {
                return _maloteLoteSelecionado;
            }
            set
            {
                _maloteLoteSelecionado = value;
                RaisePropertyChanged(() => MaloteLoteSelecionado);
            }
        }
        public ObservableCollection<TB_MALOTES> MalotesSelecionados
        {
            get
            {
                if (this._malotesSelecionados == null)
                {
                    this._malotesSelecionados = new ObservableCollection<TB_MALOTES>();
                }
                return _malotesSelecionados;
            }
            set
            {
                _malotesSelecionados = value;
                RaisePropertyChanged(() => MalotesSelecionados);
            }
        }
        public string NuMaloteClicado
        {
            get
            {
                return _nuMaloteClicado;
            }

            set
            {
                _nuMaloteClicado = value;
                // The setter raises no change notification. Its only effect beyond storing the
                // value is to add the matching listed pouch to the selection.
                SelecionarMaloteClicado();
            }
        }
        public string NuMalote
        {
            get
            {
                return _nuMalote;
            }
            set
            {
                _nuMalote = value;
                RaisePropertyChanged(() => NuMalote);
            }
        }
        public TB_UNIDADE_ESTOQUE UnidadeEstoque
        {
            get { return unidadeEstoque; }
            set
            {
                unidadeEstoque = value;
                RaisePropertyChanged(() => UnidadeEstoque);
            }
        }
        public List<string> SituacaoLoteaModificar
        {
            get { return _situacaoLoteaModificar; }
            set
            {
                _situacaoLoteaModificar = value;
                RaisePropertyChanged(() => SituacaoLoteaModificar);
            }
        }
        public Dictionary<byte, string> TipoLoteaModificar
        {
            get { return _tipoLoteaModificar; }
            set
            {
                _tipoLoteaModificar = value;
                RaisePropertyChanged(() => TipoLoteaModificar);
            }
        }
        public ObservableCollection<TA_CORES> CorLoteaModificar
        {
            get { return _corLoteaModificar; }
            set
            {
                _corLoteaModificar = value;
                RaisePropertyChanged(() => CorLoteaModificar);
            }
        }
        public string NumeroLote
        {
            get { return numeroLote; }
            set
            {
                numeroLote = value;
                RaisePropertyChanged(() => NumeroLote);
            }
        }
        public string NumeroMalote
        {
            get { return numeroMalote; }
            set
            {
                numeroMalote = value;
                RaisePropertyChanged(() => NumeroMalote);
            }
        }
        public string Solicitacoes
        {
            get
            {
                return solicitacoes;
            }
            set
            {
                solicitacoes = value;
                RaisePropertyChanged(() => Solicitacoes);
            }
        }
        public int NuQtdeTotal
        {
            get { return _nuQtdeTotal; }
            set
            {
                _nuQtdeTotal = value;
                RaisePropertyChanged(() => NuQtdeTotal);
            }
        }
        public System.Collections.IList EnvelopesDisponiveis
        {
            get
            {
                return _envelopesDisponiveis;
            }

            set
            {
                _envelopesDisponiveis = value;
                RaisePropertyChanged(() => EnvelopesDisponiveis);
            }
        }
        public String Situacao
        {
            get
            {
                return situacao;
            }
            set
            {
                situacao = value;
                RaisePropertyChanged(() => Situacao);
            }
        }
        public TB_UNIDADE UnidadeTransferida
        {
            get
            {
                return unidadeTransferida;
            }
            set
            {
                unidadeTransferida = value;
            }
        }

        public Nullable<decimal> CodigoUsuarioSistema
        {
            get
            {
                // The setting is read and converted only while the cache is empty. When the
                // setting is absent, every read checks it again and returns null.
                if (!codigoUsuarioSistema.HasValue
                    && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["UsuarioSistema"]))
                {
                    codigoUsuarioSistema = Convert.ToDecimal(ConfigurationManager.AppSettings["UsuarioSistema"]);
                }

                return codigoUsuarioSistema;
            }
        }
        public ObservableCollection<string> ListaSituacao
        {
            set
            {
                listaSituacao = value;
                RaisePropertyChanged(() => ListaSituacao);
            }
            get
            {
                return listaSituacao;
            }
        }
        public ObservableCollection<TB_MOTIVO> ListaMotivoDaAcao
        {
            set
            {
                _listaMotivoDaAcao = value;
                RaisePropertyChanged(() => ListaMotivoDaAcao);
            }
            get
            {
                return _listaMotivoDaAcao;
            }
        }
        public TB_MOTIVO MotivoAcaoSelecionado
        {
            set
            {
                _motivoAcaoSelecionado = value;
                // Clears the free-text description whenever a new motive is chosen, so text typed
                // for the previous motive is not saved with the new one.
                DescricaoMotivoAcao = string.Empty;
                RaisePropertyChanged(() => VisibilityDescricaoMotivaAcao);
                RaisePropertyChanged(() => MotivoAcaoSelecionado);
            }
            get
            {
                return _motivoAcaoSelecionado;
            }
        }

        /// <summary>
        /// Código do motivo escolhido; nulo sem motivo ou com o "Selecionar" (código 0).
        /// </summary>
        private byte? CoMotivoAcao
        {
            get { return MotivoAcaoSelecionado != null && MotivoAcaoSelecionado.CO_SEQ_MOTIVO > 0 ? MotivoAcaoSelecionado.CO_SEQ_MOTIVO : (byte?)null; }
        }
        private Visibility _visibilityDescricaoMotivaAcao;
        public Visibility VisibilityDescricaoMotivaAcao
        {
            set
            {
                _visibilityDescricaoMotivaAcao = value;
                RaisePropertyChanged(() => VisibilityDescricaoMotivaAcao);
            }
            get
            {
                return _visibilityDescricaoMotivaAcao;
            }
        }
        private String _descricaoMotivoAcao;
        public String DescricaoMotivoAcao
        {
            set
            {
                _descricaoMotivoAcao = value;
                RaisePropertyChanged(() => DescricaoMotivoAcao);
            }
            get
            {
                return _descricaoMotivoAcao;
            }
        }
        private Boolean _isBusy;
        public Boolean IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }
        private ObservableCollection<HistoricoGrideVO> _listaHistorico;
        public ObservableCollection<HistoricoGrideVO> ListaHistorico
        {
            get
            {
                return _listaHistorico;
            }
            set
            {
                _listaHistorico = value;
                RaisePropertyChanged(() => ListaHistorico);
            }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Order matters here. The motive list must be loaded before Limpar, because Limpar selects
        /// its first entry, the "Selecionar" placeholder. Commands must exist before DefineTab can
        /// execute PesquisarCmd.
        /// </summary>
        [ImportingConstructor]
        public ConsultaViewModel(IMalotesService malotesService, IEmpresaService empresaService, ICommonService commonService,
            IRegionManager regionManager, IEventAggregator eventAggregator, ITramitacaoService tramitacaoService, IDocumentoService documentoService,
            IHistoricoService historicoService)
        {

            this._regionManager = regionManager;
            this._eventAggregator = eventAggregator;
            this._malotesService = malotesService;
            this._commonService = commonService;
            this._tramitacaoService = tramitacaoService;
            this._empresaService = empresaService;
            this._documentoService = documentoService;
            this._historicoService = historicoService;
            this.thread = new BackgroundWorker();
            _guidSun = Guid.NewGuid().ToString();
            DictioTipoMalote = EnumHelper<TipoMalote>.ToDictionary();
            // The names come from the enum, while the stored situation is a single letter.
            // SituacaoStringToChar converts between the two forms.
            Combo = new List<string>(Enum.GetNames(typeof(SituacaoMalote)));
            Combo.Add("TODOS");
            RegistrarCommands();

            ListaSituacao = new ObservableCollection<string>(Enum.GetNames(typeof(SituacaoMalote)));
            CarregarMotivoAcao();
            Limpar(null);
        }
        public AsyncCommand<string, string> PesquisarCmd { set; get; }
        internal ICommand LimparCmd { set; get; }
        internal ICommand EditarCmd { get; set; }
        internal ICommand PesquisarItensMalotesCmd { set; get; }
        public ICommand OpenModalCmd { set; get; }
        public ICommand SalvarLoteModificadoCmd { set; get; }
        public ICommand VisualizarAuditoriaCmd { set; get; }

        private void RegistrarCommands()
        {
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            EditarCmd = new DelegateCommand<Object>(Editar);
            PesquisarItensMalotesCmd = new DelegateCommand<object>(PesquisarItensMalotes);
            LimparCmd = new DelegateCommand<Object>(Limpar);
            OpenModalCmd = new DelegateCommand(OpenModal);
            SalvarLoteModificadoCmd = new DelegateCommand(SalvarLoteModificado);
            VisualizarAuditoriaCmd = new DelegateCommand(VisualizarAuditoria);

            // Sets the paging state here, so every search from a fresh instance starts on page 1
            // with 25 rows.
            this.PgControl.PaginaAtual = 1;
            this.PgControl.RegistrosPorPagina = 25;
        }



        #endregion
        #region Métodos
        /// <summary>
        /// Resets the search. It creates a new filter with an empty Fila and clears both the raw
        /// results and the grid items. It also puts the motive back on the first list entry, which
        /// after CarregarMotivoAcao is the placeholder with code 0, so CoMotivoAcao becomes null.
        /// </summary>
        private void Limpar(Object str)
        {
            Malote = new Malote();
            Malote.Fila = new Corporativo.POCO.Pesquisa.Fila();

            EnvelopesDisponiveis = null;
            ListaMalotes = null;
            DescricaoMotivoAcao = string.Empty;
            MotivoAcaoSelecionado = ListaMotivoDaAcao.FirstOrDefault();

            // The Malote setter has already raised this. The second raise also announces the Fila
            // assigned after that setter ran.
            RaisePropertyChanged(() => Malote);
        }
        /// <summary>
        /// Loads one pouch by its numeric id, whose text must parse as an int. It then splits the
        /// items of its shipment into documents and all other item types. When the pouch has no
        /// shipment, both lists end up empty.
        /// </summary>
        private void PesquisarItensMalotes(Object coMalote)
        {
            TB_MALOTES malote = _malotesService.CapturarMalotePorId(int.Parse(coMalote.ToString()));

            // The backing fields are replaced directly, so the two change notifications below are
            // what refresh the bound grids.
            listaDocumentos = new ObservableCollection<TB_MALOTE_ITENS>();
            listaItens = new ObservableCollection<TB_MALOTE_ITENS>();
            if (malote.TB_MALOTE_ENVIO != null)
            {
                foreach (var itens in malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS)
                {
                    if (itens.CO_TIPOITEM_MALOTE == (byte)TipoItemMalote.Documento)
                    { listaDocumentos.Add(itens); }
                    else
                    { listaItens.Add(itens); }
                }
            }
            RaisePropertyChanged(() => ListaDocumentos);
            RaisePropertyChanged(() => ListaItens);
            TituloSelecao = Resources.INFO_004;

        }

        /// <summary>
        /// Runs from the UnidadePesquisa setter. For a unit with a positive code, it loads the
        /// unit's stock record and its number of requests. Otherwise it clears the stock.
        /// </summary>
        private void CarregarInfoEstoque()
        {
            if (UnidadePesquisa != null && UnidadePesquisa.CO_SEQ_UNIDADE > 0)
            {
                UnidadeEstoque = _malotesService.CapturarEstoqueUnidade(UnidadePesquisa.CO_SEQ_UNIDADE);
                Solicitacoes = _malotesService.QtdeSolicitacoesUnidade(UnidadePesquisa.CO_SEQ_UNIDADE).ToString();
            }
            else
            { UnidadeEstoque = null; }

            // When no stock record exists, the request count is cleared as well, even if it was
            // just loaded for a valid unit.
            if (UnidadeEstoque == null)
            {
                Solicitacoes = string.Empty;
            }
        }

        /// <summary>
        /// The search behind PesquisarCmd. It flags IsBusy, asks the service for one page matching
        /// Malote with the listed related entities, warns through a message event when the page is
        /// empty, and builds the grid items. It returns an empty string because the command needs a
        /// string result.
        /// </summary>
        private String Pesquisar(String obj)
        {
            IsBusy = true;

            // Related entities loaded with each pouch. The movement lookups and CalcularDiasUteis
            // read TB_TRAMITE with its units and user, so these navigations must stay loaded.
            var includes = new string[]{
                "TB_TRAMITE.VW_UNIDADE_DESTINO",
                "TB_TRAMITE.VW_UNIDADE_ORIGEM",
                "TB_TRAMITE.VW_USUARIO",
                "TB_MALOTE_ITENS",
                "TB_MALOTE_ENVIO",
                "TB_MALOTE_ENVIO.VW_UNIDADE_DESTINO",
                "TB_MALOTE_ENVIO.VW_UNIDADE_ORIGEM",
                "VW_UNIDADE",
            };

            // A property cannot be passed by ref, so the paging state goes through a local copy
            // and is written back after the grid items are built.
            PaginacaoControl pgControl = this.PgControl;
            ListaMalotes = _malotesService.Filter(Malote, ref pgControl, new ObservableCollection<string>(includes.ToList()));
            if (ListaMalotes.Count == 0)
            {
                var msg = new MessageEventArgs("Não existem registros!", TipoBotao.Ok, TipoInformacao.Aviso);
                _eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Publish(msg);
            }

            // The members of the anonymous object are evaluated in order, and ToList runs them at
            // once. DataDistribuicao fills the distribution cache for a batch before
            // UsuarioDistribuicao reads the user name from that cache.
            EnvelopesDisponiveis = ListaMalotes.Select(x => new
            {
                Envelope = x,
                SaidaRemetente = GetLastTramiteSaida(x),
                ChegadaSecam = GetLastTramiteEntrada(x),
                DiasUteis = CalcularDiasUteis(x),
                DataDistribuicao = BuscarDataDistribuicao(x),
                UsuarioDistribuicao = GetUsuarioDistribuicao(x)
            }).ToList();

            // Empties the cache only after ToList has finished with it. The next search therefore
            // queries each batch again.
            distribuicaoLotes = new ObservableCollection<Tuple<String, String, DateTime?>>();

            PgControl = pgControl;
            IsBusy = false;
            return string.Empty;
        }
        /// <summary>
        /// Returns the date of the exit movement that distributed this pouch's batch, or null when
        /// the user is neither administrator nor pouch manager. The result is cached in
        /// distribuicaoLotes under the key type + "|" + batch. For example, type 1 and batch 23 give the
        /// key "1|23", so every pouch of that batch costs one service call per search.
        /// </summary>
        private DateTime? BuscarDataDistribuicao(TB_MALOTES malote)
        {
            if (!VerDataDistribuicao)
                return null;

            // Starts as an empty list, so the count test below also works when no exit movement is
            // found.
            List<TB_MALOTE_ITENS> itensMalote = new List<TB_MALOTE_ITENS>();
            string chaveLote = ChaveLote(malote);

            if (!distribuicaoLotes.Any(p => p.Item1.Equals(chaveLote)))
            {
                // Searches for an exit ("S") movement whose pouch contains an envelope item
                // described by this pouch's type and batch. For type 1 and batch 23, the
                // description is "Tipo: 1; Lote: 23".
                var tramite = new Tramite()
                {
                    Malote = new Malote()
                    {
                        ItemMalote = new WelvoZo.Corporativo.POCO.Pesquisa.ItemMalote()
                        {
                            Descricao = string.Format("Tipo: {0}; Lote: {1}", malote.NU_TIPO_MALOTE, malote.NU_LOTE),
                            TipoItemMalote = TipoItemMalote.Envelope
                        }
                    },
                    TipoAcao = "S"
                };

                TB_TRAMITE tramiteSaida = _tramitacaoService.Load(tramite, new ObservableCollection<string>() { "TB_MALOTES", "TB_MALOTES.TB_MALOTE_ITENS", "VW_USUARIO" });

                if (tramiteSaida != null)
                {
                    // Keeps only the items of the returned movement's pouch whose description
                    // matches exactly. A movement with no matching item counts as no distribution.
                    itensMalote = tramiteSaida.TB_MALOTES.TB_MALOTE_ITENS.Where(n => n.TX_DESCRICAO == string.Format("Tipo: {0}; Lote: {1}", malote.NU_TIPO_MALOTE, malote.NU_LOTE)).ToList();
                }

                if (tramiteSaida != null && itensMalote.Count > 0)
                {
                    distribuicaoLotes.Add(new Tuple<string, string, DateTime?>(chaveLote, tramiteSaida.VW_USUARIO.DS_NOME, tramiteSaida.DT_TRAMITE));
                }
                else
                {
                    // Misses are cached too, so a batch with no distribution is not looked up
                    // again for its other pouches in the same search.
                    distribuicaoLotes.Add(new Tuple<string, string, DateTime?>(chaveLote, null, null));
                }
            }

            return distribuicaoLotes.First(x => x.Item1.Equals(chaveLote)).Item3;

        }
        /// <summary>
        /// Publishes an item event for the given pouch in view mode, with IsEdit false, tagged with
        /// this instance's GUID.
        /// </summary>
        private void PesquisarItem(Object coMalote)
        {
            var evt = new MaloteItemEventArgs() { CO_MALOTE = coMalote, IsEdit = false, GUID = Guid.Parse(this._guidSun) };
            _eventAggregator.GetEvent<MaloteItemEvent>().Publish(evt);
        }
        /// <summary>
        /// Opens the preparation tab for the pouch whose CO_SEQ_MALOTE matches the parameter.
        /// Single throws when the loaded page has no such pouch or has more than one.
        /// </summary>
        private void Editar(Object _lista)
        {
            TB_MALOTES maloteVo = ListaMalotes.Single(p => p.CO_SEQ_MALOTE == int.Parse(_lista.ToString()));

            // The transfer key is the type padded to two digits followed by the number padded to
            // 14 digits. For example, type 3 and number 1234 give "0300000000001234", which
            // DefineTab(Object) splits back into its parts.
            var evt = new TabEventArgs
            {
                Header = "Preparar Envelope",
                ViewType = typeof(PrepararMaloteView),
                TransferObject = maloteVo.NU_TIPO_MALOTE.ToString().PadLeft(2, '0') + maloteVo.NU_MALOTE.ToString().PadLeft(14, '0')
            };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(evt);
        }
        /// <summary>
        /// Allows editing only for a pouch found on the loaded page whose stored situation matches
        /// DISPONIVEL, PENDENTE or CADASTRADO. The match is made against NU_MALOTE, parsed as a
        /// long. With no parameter, no list or an empty list, it returns false.
        /// </summary>
        private Boolean CanEditar(Object _lista)
        {
            if (_lista != null && ListaMalotes != null && ListaMalotes.Count > 0)
            {
                TB_MALOTES maloteVo = ListaMalotes.FirstOrDefault(x => x.NU_MALOTE == long.Parse(_lista.ToString()));

                if (maloteVo == null)
                {
                    return false;
                }

                if (maloteVo.ST_SITUACAO == SituacaoMalote.DISPONIVEL.ToStringValue() ||
                    maloteVo.ST_SITUACAO == SituacaoMalote.PENDENTE.ToStringValue() ||
                    maloteVo.ST_SITUACAO == SituacaoMalote.CADASTRADO.ToStringValue())
                {
                    return true;
                }

                return false;
            }
            return false;
        }
        /// <summary>
        /// Saves the modal's unit change as a batch history entry and then reruns the search. It
        /// stops with a warning when no unit is chosen or the unit is inactive.
        /// </summary>
        private void SalvarLoteModificado()
        {
            if (UnidadeSelecionada == null)
            {
                WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs msgUnidade = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Informe a unidade!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Aviso);
                _eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Publish(msgUnidade);
                return;
            }

            if (!UnidadeSelecionada.ST_ATIVA)
            {
                WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs msg = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("A unidade informada está inativada!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Aviso);
                _eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Publish(msg);
                return;
            }

            // This changes only the copy made by OpenModal. The listed pouch shows the new unit
            // after the search at the end reloads the page.
            MaloteLoteSelecionado.CO_UNIDADE = UnidadeSelecionada.CO_SEQ_UNIDADE;

            //Registrar no historico
            Malote malote = new Malote()
            {
                Codigo = MaloteLoteSelecionado.CO_SEQ_MALOTE,
                Cor = MaloteLoteSelecionado.CO_COR,
                Lote = MaloteLoteSelecionado.NU_LOTE,
                Numero = MaloteLoteSelecionado.NU_MALOTE,
                Situacao = MaloteLoteSelecionado.ST_SITUACAO,
                TipoMalote = MaloteLoteSelecionado.NU_TIPO_MALOTE,
                Unidade = new Unidade() { Codigo = MaloteLoteSelecionado.CO_UNIDADE }
            };

            // Line breaks in the description are turned into spaces before it is logged. For
            // example, "a\r\nb" is stored as "a b".
            if (!string.IsNullOrEmpty(DescricaoMotivoAcao) && DescricaoMotivoAcao.Contains("\r\n"))
            { DescricaoMotivoAcao = DescricaoMotivoAcao.Replace("\r\n", " "); }

            _commonService.SaveEnvelopeLoteHistory(malote, UsuarioWPF.GetUser().CodUsuario, DescricaoMotivoAcao, CoMotivoAcao);

            WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs msge = new WelvoZo.Corporativo.Controls.EventsArgs.MessageEventArgs("Lote de Envelope alterados com sucesso!", WelvoZo.Corporativo.Controls.Enums.TipoBotao.Ok, WelvoZo.Corporativo.Controls.Enums.TipoInformacao.Informacao);
            _eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Publish(msge);

            // Reloads the current page with the same filter and paging, which also rebuilds the
            // distribution cache.
            Pesquisar(string.Empty);
        }
        /// <summary>
        /// Adds the clicked pouch to the selection unless a pouch with the same CO_SEQ_MALOTE is
        /// already there. Clicking the same row twice therefore adds it only once.
        /// </summary>
        private void SelecionarMaloteClicado()
        {

            if (!MalotesSelecionados.Any(n => n.CO_SEQ_MALOTE == Convert.ToInt64(NuMaloteClicado)))
            {
                MalotesSelecionados.Add(ListaMalotes.SingleOrDefault(n => n.CO_SEQ_MALOTE == Convert.ToInt64(NuMaloteClicado)));
            }
        }
        /// <summary>
        /// Prepares the batch modal. It loads the option lists, including colors from the service,
        /// and copies the clicked pouch field by field into MaloteLoteSelecionado.
        /// </summary>
        private void OpenModal()
        {
            SituacaoLoteaModificar = new List<string>(Enum.GetNames(typeof(SituacaoMalote)));
            TipoLoteaModificar = EnumHelper<TipoMalote>.ToDictionary();
            CorLoteaModificar = _malotesService.ListarCoresMalote();
            var maloteACarrgegar = ListaMalotes.FirstOrDefault(x => x.CO_SEQ_MALOTE == long.Parse(NuMaloteClicado));
            // A new object is built instead of reusing the listed one, so edits made in the modal
            // do not change the row in the grid.
            MaloteLoteSelecionado = new TB_MALOTES()
            {
                CO_COR = maloteACarrgegar.CO_COR,
                CO_LACRE = maloteACarrgegar.CO_LACRE,
                CO_SEQ_MALOTE = maloteACarrgegar.CO_SEQ_MALOTE,
                CO_ULTIMO_TRAMITE = maloteACarrgegar.CO_ULTIMO_TRAMITE,
                CO_UNIDADE = maloteACarrgegar.CO_UNIDADE,
                DS_SITUACAO_MALOTE = maloteACarrgegar.DS_SITUACAO_MALOTE,
                DS_TIPO_MALOTE = maloteACarrgegar.DS_TIPO_MALOTE,
                DT_CADASTRO = maloteACarrgegar.DT_CADASTRO,
                NU_LOTE = maloteACarrgegar.NU_LOTE,
                NU_MALOTE = maloteACarrgegar.NU_MALOTE,
                NU_TIPO_MALOTE = maloteACarrgegar.NU_TIPO_MALOTE,
                NUMERO_FORMATADO = maloteACarrgegar.NUMERO_FORMATADO,
                ST_DISTRIBUIDO = maloteACarrgegar.ST_DISTRIBUIDO,
                ST_SITUACAO = maloteACarrgegar.ST_SITUACAO
            };
            // Keeps the type the pouch had when the modal opened.
            TipoMaloteLoteOriginal = MaloteLoteSelecionado.NU_TIPO_MALOTE.ToEnum<TipoMalote>();

            // When the pouch has a unit, it is loaded with its company so the modal opens with
            // both chosen. Otherwise both are cleared so values from a previous pouch do not
            // remain.
            if (MaloteLoteSelecionado.CO_UNIDADE.HasValue)
            {
                var ulSelecionada = _empresaService.CapturarUnidade(MaloteLoteSelecionado.CO_UNIDADE.Value);
                EmpresaSelecionada = ulSelecionada.TB_EMPRESA;
                UnidadeSelecionada = ulSelecionada;
            }
            else
            {
                EmpresaSelecionada = null;
                UnidadeSelecionada = null;
            }
        }
        /// <summary>
        /// Counts weekdays from the day after the exit movement up to and including the arrival
        /// day. Only weekends are skipped. It returns null when either movement is missing.
        /// </summary>
        private Nullable<int> CalcularDiasUteis(TB_MALOTES malote)
        {
            int diasUteis = 0;
            DateTime data;
            TB_TRAMITE tramiteEntrada = GetLastTramiteEntrada(malote);
            TB_TRAMITE tramiteSaida = GetLastTramiteSaida(malote);

            if (tramiteEntrada != null && tramiteSaida != null)
            {
                data = tramiteSaida.DT_TRAMITE;
                // For an exit on a Friday and an arrival the next Tuesday, the loop visits
                // Saturday, Sunday, Monday and Tuesday and counts 2. Same-day arrival, or an
                // arrival dated earlier than the exit, gives 0.
                while (data.Date < tramiteEntrada.DT_TRAMITE.Date)
                {
                    data = data.AddDays(1);
                    if ((data.DayOfWeek != System.DayOfWeek.Saturday)
                        && (data.DayOfWeek != System.DayOfWeek.Sunday))
                    {
                        diasUteis++;
                    }
                }
                return diasUteis;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the latest root movement (no CO_TRAMITE_PAI) of type exit "S" that was not sent
        /// by the configured system user. Without the UsuarioSistema setting, it always returns
        /// null, and the transit columns stay empty.
        /// </summary>
        private TB_TRAMITE GetLastTramiteSaida(TB_MALOTES malote)
        {
            if (CodigoUsuarioSistema.HasValue)
            {
                return malote.TB_TRAMITE
                    .OrderBy(n => n.DT_TRAMITE)
                    .Where(n => !n.CO_TRAMITE_PAI.HasValue
                                && n.CO_USUARIO_ENVIO != CodigoUsuarioSistema.Value
                                && n.ST_TIPO_ACAO.Equals("S"))
                    .LastOrDefault();
            }

            return null;
        }
        /// <summary>
        /// The key of a pouch's batch in distribuicaoLotes: type + "|" + batch, e.g. "1|23".
        /// </summary>
        private static string ChaveLote(TB_MALOTES malote)
        {
            return malote.NU_TIPO_MALOTE.ToString() + "|" + malote.NU_LOTE.ToString();
        }
        /// <summary>
        /// Reads the user name cached by BuscarDataDistribuicao for the pouch's batch, so it must
        /// run after that method for the same pouch. It returns an empty string when no user is
        /// cached and null when the columns are hidden.
        /// </summary>
        private string GetUsuarioDistribuicao(TB_MALOTES malote)
        {
            if (!VerDataDistribuicao)
                return null;

            string chaveLote = ChaveLote(malote);
            if (distribuicaoLotes.Any(p => p.Item1.Equals(chaveLote) && p.Item2 != null))
            { return distribuicaoLotes.First(p => p.Item1.Equals(chaveLote) && p.Item2 != null).Item2; }
            return string.Empty;
        }
        /// <summary>
        /// Finds the arrival at the unit named by the UnidadeSECAM setting. It first takes the
        /// latest root movement of any type or user, then picks the latest child of that movement
        /// that has entry type "E", that unit as destination, and status ACEITO or FINALIZADO.
        /// </summary>
        private TB_TRAMITE GetLastTramiteEntrada(TB_MALOTES malote)
        {
            // Unlike GetLastTramiteSaida, this root movement is not filtered by type or sender. A
            // later root movement of another kind therefore makes the arrival search look under
            // that movement.
            TB_TRAMITE tramiteSaida = malote.TB_TRAMITE.OrderBy(n => n.DT_TRAMITE).Where(n => !n.CO_TRAMITE_PAI.HasValue).LastOrDefault();

            if (tramiteSaida != null)
            {
                return malote.TB_TRAMITE
                    .OrderBy(n => n.DT_TRAMITE)
                    .Where(n => n.CO_TRAMITE_PAI == tramiteSaida.CO_SEQ_TRAMITE
                                && n.ST_TIPO_ACAO.Equals("E")
                                && n.CO_UNIDADE_DESTINO == short.Parse(System.Configuration.ConfigurationManager.AppSettings["UnidadeSECAM"])
                                && (n.ST_TRAMITE == (byte)POCO.Enums.SituacaoTramite.ACEITO
                                || n.ST_TRAMITE == (byte)POCO.Enums.SituacaoTramite.FINALIZADO)).LastOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Applies the chosen situation name to every selected pouch and logs each change with the
        /// current user, the description and the motive code. For example, "ENVIADO" is stored as
        /// "E". It does nothing without a selection or a situation.
        /// </summary>
        internal void AtualizarSituacaoMalotes()
        {
            if (this.MalotesSelecionados.Count > 0 && Situacao != null)
            {
                if (!string.IsNullOrEmpty(DescricaoMotivoAcao) && DescricaoMotivoAcao.Contains("\r\n"))
                { DescricaoMotivoAcao = DescricaoMotivoAcao.Replace("\r\n", " "); }

                foreach (var item in this.MalotesSelecionados)
                {
                    // A name that SituacaoStringToChar does not map becomes null here and is sent
                    // to the service as the new status.
                    item.ST_SITUACAO = SituacaoStringToChar(Situacao);
                    _malotesService.UpdateMaloteWithLog(item, UsuarioWPF.GetUser().CodUsuario, DescricaoMotivoAcao, CoMotivoAcao);
                }
            }
        }

        /// <summary>
        /// Moves every selected pouch to the chosen unit and logs each move with the unit code as
        /// text. It requires a selection and a unit with a positive code.
        /// </summary>
        internal void AtualizarUnidadeMalotes()
        {
            if (this.MalotesSelecionados.Count > 0 && unidadeTransferida != null && unidadeTransferida.CO_SEQ_UNIDADE > 0)
            {
                if (!string.IsNullOrEmpty(DescricaoMotivoAcao) && DescricaoMotivoAcao.Contains("\r\n"))
                { DescricaoMotivoAcao = DescricaoMotivoAcao.Replace("\r\n", " "); }

                foreach (var item in this.MalotesSelecionados)
                {
                    _malotesService.UpdateMaloteAGWithLog(item, unidadeTransferida.CO_SEQ_UNIDADE.ToString(), UsuarioWPF.GetUser().CodUsuario, DescricaoMotivoAcao, CoMotivoAcao);
                }
            }
        }

        #region Novo Processo
        /// <summary>
        /// Loads the motives of the RecebimentoParaTrabalho group and puts a "Selecionar" entry
        /// with code 0 at the top. CoMotivoAcao maps that entry to null.
        /// </summary>
        public void CarregarMotivoAcao()
        {
            ListaMotivoDaAcao = new ObservableCollection<TB_MOTIVO>(_documentoService.ListarMotivosDaAcao().Where(p => p.CO_TIPO_GRUPO.Equals((byte)TipoAcaoMalote.RecebimentoParaTrabalho)).ToList());
            ListaMotivoDaAcao.Insert(0, new TB_MOTIVO { CO_SEQ_MOTIVO = 0, DS_MOTIVO = "Selecionar" });
        }
        /// <summary>
        /// Receives the key built by Editar. For "0300000000001234", NuMalote keeps the whole text,
        /// the type becomes 3 and the number becomes 1234, and then the search runs.
        /// </summary>
        public void DefineTab(Object parameter)
        {
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                NuMalote = parameter.ToString();
                // The first two characters are parsed as an int and then as a byte, so "03"
                // becomes 3. A value above 255 throws.
                Malote.TipoMalote = byte.Parse(int.Parse(parameter.ToString().Substring(0, 2)).ToString());
                Malote.Numero = long.Parse(parameter.ToString().Remove(0, 2));
                PesquisarCmd.Execute(null);
            }
        }
        /// <summary>
        /// Receives named parameters from other screens. "Situacao" and "CoUnidade" are applied to
        /// the filter when they are present and not null, and the search then runs whenever the
        /// dictionary has any entry.
        /// </summary>
        public void DefineTab(System.Collections.Generic.IDictionary<string, Object> parameters)
        {
            if (parameters == null || !parameters.Any())
                return;

            if (parameters.Any(p => p.Key.Equals("Situacao")) && parameters["Situacao"] != null)
            {
                // Reassigning the same instance raises the Malote change with the raw name still
                // in Situacao. The line after that replaces the name with its one-letter code, for
                // example "PENDENTE" becomes "P", without another notification.
                var maloteAtual = Malote;
                maloteAtual.Situacao = parameters["Situacao"].ToString();
                Malote = maloteAtual;
                Malote.Situacao = this.SituacaoStringToChar(parameters["Situacao"].ToString());
            }

            if (parameters.Any(p => p.Key.Equals("CoUnidade")) && parameters["CoUnidade"] != null)
            {
                // Goes through the UnidadePesquisa setter, so the unit's stock and request count
                // are loaded as well, and then the unit code is copied into the filter.
                this.UnidadePesquisa = _empresaService.CapturarUnidade(short.Parse(parameters["CoUnidade"].ToString()));
                this.Malote.Unidade = new Unidade() { Codigo = this.UnidadePesquisa.CO_SEQ_UNIDADE };
            }

            this.PesquisarCmd.Execute(null);
        }
        /// <summary>
        /// Loads the full, unpaged history of the clicked pouch with its user, metadata, data
        /// dictionary and motive. It shows the entries in ascending CO_SEQ_HISTORICO order as grid
        /// rows.
        /// </summary>
        private void VisualizarAuditoria()
        {
            Historico historico = new Historico()
            {
                Malote = new Malote()
                {
                    Codigo = Convert.ToInt64(NuMaloteClicado)
                }
            };

            var colecaoHistorico = _historicoService.FilterNotPaged(historico, new ObservableCollection<string>() { "VW_USUARIO", "RL_DOCUMENTO_METADATA.VW_TIPO_METADATA", "TB_DICIONARIO_DADOS", "TB_MOTIVO" });
            
            ListaHistorico = new ObservableCollection<HistoricoGrideVO>(colecaoHistorico.OrderBy( x=> x.CO_SEQ_HISTORICO).Select(x => new HistoricoGrideVO(x)));
        }
        /// <summary>
        /// Converts a situation name into the one-letter code that is stored, for example
        /// "CADASTRADO" gives "R". An empty, null or unknown name gives null.
        /// </summary>
        internal String SituacaoStringToChar(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return null;

            switch (valor)
            {
                case "DISPONIVEL":
                    return "D";
                case "PENDENTE":
                    return "P";
                case "ESTOQUE_CENTRAL":
                    return "T";
                case "ENVIADO":
                    return "E";
                case "CANCELADO":
                    return "C";
                case "EXTRAVIADO":
                    return "X";
                case "CADASTRADO":
                    return "R";
                default:
                    return null;
            }
        }
        /// <summary>
        /// The inverse of SituacaoStringToChar for the same seven pairs, for example "X" gives
        /// "EXTRAVIADO". An empty, null or unknown code gives null.
        /// </summary>
        internal String SituacaoCharToString(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return null;

            switch (valor)
            {
                case "D":
                    return "DISPONIVEL";
                case "P":
                    return "PENDENTE";
                case "T":
                    return "ESTOQUE_CENTRAL";
                case "E":
                    return "ENVIADO";
                case "C":
                    return "CANCELADO";
                case "X":
                    return "EXTRAVIADO";
                case "R":
                    return "CADASTRADO";
                default:
                    return null;
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Tracks the movement history of one item (a group, a pouch or a document) and records new entry
 * or exit movements for it. A document change, OnTramite or a successful Identificar calls
 * CarregaWork, which runs CarregarTramite on a BackgroundWorker under _carregaLock. On completion
 * it logs any error and executes PopulateOrgChartCmd. CarregarTramite picks the item id, fetches
 * its movements, splits them into date-ordered parents with children, and fills ListaTramitePai,
 * its binding projection and the hierarchy. Identificar goes through TramitarItem, which builds a
 * movement from TxtModo, the user's unit and the chosen destination Unidade, then clears the
 * destination and reloads. PopulateOrgChartCmd, LimparOrgChartCmd and SetAlterarUnidadeCmd are
 * executed without null checks and are never assigned in this class, so they must be set before
 * those paths run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;
using WelvoZo.Corporativo.ServiceClient.ExcecaoService;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Tramite
{
    /// <summary>
    /// NonShared tells MEF to build a new instance for every import, so each view gets its own
    /// movement state, lock and commands.
    /// </summary>
    [Export(typeof(TramiteViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TramiteViewModel : DocNewViewModelBase
    {
        #region Atributos

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;

        private readonly ITramitacaoService _tramiteService;
        private readonly IEmprestimoService _emprestimoService;
        private readonly IImagemRejeitadaService _imgRejeitadaService;
        private readonly IMalotesService _maloteService;
        private readonly IEmpresaService _empresaService;
        private readonly IDocumentoService _documentoService;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IExcecaoService _excecaoService;

        private bool _isSupervisor;
        private TB_AGRUPADOR _agrupador = new TB_AGRUPADOR();
        private TB_MALOTES _malote = new TB_MALOTES();
        /// <summary>
        /// When true, a successful entry in Identificar also accepts the pending divergence exit
        /// that was sent to the user's unit.
        /// </summary>
        private bool _isAceite = true;
        /// <summary>
        /// Grid row heights as star-sizing strings: "0" collapses a row and "*" fills the remaining
        /// space.
        /// </summary>
        private string _heightRowListaTramite = "0";
        private string _heightRowGraficoTramite = "*";
        /// <summary>
        /// "E" means entry and "S" means exit; the value is copied into ST_TIPO_ACAO of each new
        /// movement and decides the branches in Identificar, TramitarItem and ValidaTramitePacote.
        /// </summary>
        private string txtModo = "E";
        /// <summary>
        /// Set by CarregarTramite and parsed by TramitarItem, so an item has to be loaded before
        /// Identificar runs.
        /// </summary>
        private string _codigoItemTramite = string.Empty;
        private string _tipo = string.Empty;
        private TA_TIPO_GRUPO _tipoGrupo = new TA_TIPO_GRUPO();
        private TB_UNIDADE _unidade = new TB_UNIDADE();
        private POCO.TB_EMPRESA _empresa = new POCO.TB_EMPRESA();
        /// <summary>
        /// Result of the last TramitarItemVerificacaoEmprestimo call. It is reset at the start of
        /// TramitarItem and cleared by LimparTramiteRetorno after a successful movement.
        /// </summary>
        private TramitacaoTOB tramiteRetorno;
        private string _labelTituloModalUnidade = "Unidade Destino";
        private string _contentLabelInformacao = string.Empty;
        private bool _visibleLabelInformacao;
        private Visibility visibilidadeLista = Visibility.Collapsed;
        private Visibility _visibilityBtnSalvarImagem = Visibility.Hidden;
        private string _corLabelInformacao = string.Empty;
        /// <summary>
        /// Used as the information label colour when an entry has to be transferred to another
        /// unit.
        /// </summary>
        private const string COR_AMARELO = "#FFFFD200";
        private const string COR_AZUL = "#1E90FF";
        private bool _tramiteSemFilho;
        private ObservableCollection<UnidadeHierarquia> _unidadesHierarquia;
        private POCO.Retorno.TramiteHierarquia _tramites = new POCO.Retorno.TramiteHierarquia();
        /// <summary>
        /// Default weight texts shown until a loaded movement reports a weight.
        /// </summary>
        private string _apresentaPeso = "Este item não foi pesado";
        private string _apresentaPesoTramiteFilho = "Esse item não foi pesado";
        private ObservableCollection<TB_TRAMITE> _listaTramite = new ObservableCollection<TB_TRAMITE>();
        private ObservableCollection<TB_TRAMITE> _listaTramitePai = new ObservableCollection<TB_TRAMITE>();
        /// <summary>
        /// Holds the anonymous projection built by the ListaTramitePai setter, so the view binds to
        /// its members by name.
        /// </summary>
        private IList _listaTramitePaiBind;
        private string _grupoTramitePai = string.Empty;
        private TB_TRAMITE _tramiteSelecionado = new TB_TRAMITE();
        private bool _isBusy;
        private bool _exibeMensagemSemTramite;
        private bool _exibeCabecalho;
        /// <summary>
        /// Keeps the background load and CarregarTramiteCmd from running CarregarTramite at the
        /// same time, because both rewrite the same lists and flags.
        /// </summary>
        private readonly object _carregaLock = new object();
        /// <summary>
        /// Public field that the class never assigns. bWorker_RunWorkerCompleted executes it after
        /// every load, so it must be set before the first load completes.
        /// </summary>
        public ICommand PopulateOrgChartCmd;

        #endregion

        #region Propriedades

        public TB_AGRUPADOR Agrupador
        {
            get { return _agrupador; }
            set
            {
                _agrupador = value;
                RaisePropertyChanged(() => Agrupador);
            }
        }

        public TB_MALOTES Malote
        {
            get { return _malote; }
            set
            {
                _malote = value;
                RaisePropertyChanged(() => Malote);
            }
        }

        public bool IsAceite
        {
            get { return _isAceite; }
            set
            {
                _isAceite = value;
                RaisePropertyChanged(() => IsAceite);
            }
        }

        public bool IsSupervisor
        {
            get { return _isSupervisor; }
            set
            {
                _isSupervisor = value;
                RaisePropertyChanged(() => IsSupervisor);
            }
        }

        public bool TramiteSemFilho
        {
            get { return _tramiteSemFilho; }
            set
            {
                _tramiteSemFilho = value;
                RaisePropertyChanged(() => TramiteSemFilho);
            }
        }

        public string HeightRowListaTramite
        {
            get { return _heightRowListaTramite; }
            set
            {
                _heightRowListaTramite = value;
                RaisePropertyChanged(() => HeightRowListaTramite);
            }
        }

        public string HeightRowGraficoTramite
        {
            get { return _heightRowGraficoTramite; }
            set
            {
                _heightRowGraficoTramite = value;
                RaisePropertyChanged(() => HeightRowGraficoTramite);
            }
        }

        public string TxtModo
        {
            get { return txtModo; }
            set
            {
                txtModo = value;
                RaisePropertyChanged(() => TxtModo);
            }
        }

        public string CodigoItemTramite
        {
            get { return _codigoItemTramite; }
            set
            {
                _codigoItemTramite = value;
                RaisePropertyChanged(() => CodigoItemTramite);
            }
        }

        public string Tipo
        {
            get { return _tipo; }

            set
            {
                _tipo = value;
                RaisePropertyChanged(() => Tipo);
            }
        }

        public TA_TIPO_GRUPO TipoGrupo
        {
            get { return _tipoGrupo; }
            set
            {
                _tipoGrupo = value;
                RaisePropertyChanged(() => TipoGrupo);
            }
        }

        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
            set
            {
                _unidade = value;
                RaisePropertyChanged(() => Unidade);
            }
        }

        public POCO.TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChanged(() => Empresa);
            }
        }

        /// <summary>
        /// Read-only, because only TramitarItem and LimparTramiteRetorno write the backing field.
        /// </summary>
        public TramitacaoTOB TramiteRetorno
        {
            get { return tramiteRetorno; }
        }

        public string LabelTituloModalUnidade
        {
            get { return _labelTituloModalUnidade; }
            set
            {
                _labelTituloModalUnidade = value; RaisePropertyChanged(() => LabelTituloModalUnidade);
            }
        }

        public string ContentLabelInformacao
        {
            get { return _contentLabelInformacao; }
            set
            {
                _contentLabelInformacao = value; RaisePropertyChanged(() => ContentLabelInformacao);
            }
        }

        public bool VisibleLabelInformacao
        {
            get { return _visibleLabelInformacao; }
            set
            {
                _visibleLabelInformacao = value; RaisePropertyChanged(() => VisibleLabelInformacao);
            }
        }

        public Visibility VisibilidadeLista
        {
            get { return visibilidadeLista; }
            set
            {
                visibilidadeLista = value;
                RaisePropertyChanged(() => VisibilidadeLista);
            }
        }

        public Visibility VisibilityBtnSalvarImagem
        {
            get { return _visibilityBtnSalvarImagem; }
            set
            {
                _visibilityBtnSalvarImagem = value;
                RaisePropertyChanged(() => VisibilityBtnSalvarImagem);
            }
        }

        public string CorLabelInformacao
        {
            get { return _corLabelInformacao; }
            set
            {
                _corLabelInformacao = value;
                RaisePropertyChanged(() => CorLabelInformacao);
            }
        }

        public ObservableCollection<UnidadeHierarquia> UnidadesHierarquia
        {
            get { return _unidadesHierarquia; }
            set
            {
                _unidadesHierarquia = value;
                RaisePropertyChanged(() => UnidadesHierarquia);
            }
        }

        public POCO.Retorno.TramiteHierarquia TramitesHierarquia
        {
            get { return _tramites; }
            set
            {
                _tramites = value;
                RaisePropertyChanged(() => TramitesHierarquia);
            }
        }

        public string ApresentaPeso
        {
            get { return _apresentaPeso; }
            set
            {
                _apresentaPeso = value;
                RaisePropertyChanged(() => ApresentaPeso);
            }
        }

        public string ApresentaPesoTramiteFilho
        {
            get { return _apresentaPesoTramiteFilho; }
            set
            {
                _apresentaPesoTramiteFilho = value;
                RaisePropertyChanged(() => ApresentaPesoTramiteFilho);
            }
        }

        public ObservableCollection<TB_TRAMITE> ListaTramite
        {
            get { return _listaTramite; }
            set
            {
                _listaTramite = value;
                RaisePropertyChanged(() => ListaTramite);
            }
        }

        public ObservableCollection<TB_TRAMITE> ListaTramitePai
        {
            get { return _listaTramitePai; }
            set
            {
                _listaTramitePai = value;

                // Each parent becomes one bound row with its description, supervisor flag and
                // weight text. For a parent with CO_MALOTE 5, the description comes from
                // _maloteService.LoadById(5), so each pouch parent costs one service call.
                // TramiteFilhos stays a lazy Select and runs VerificarPeso again on every
                // enumeration. TramiteFilhoSemPeso is true only when the parent has no children at
                // all; it does not look at any weight. TB_TRAMITE_FILHOS must be non-null on every
                // item, and CarregarTramite and Limpar assign it before they set this property.
                ListaTramitePaiBind = ((IEnumerable<TB_TRAMITE>)value).Select(x => new
                {
                    Tramite = x,
                    Descricao = DefinirDescricaoGrupoTramite(x),
                    Supervisor = VerificaSupervisor(x),
                    Peso = VerificarPeso(x),
                    TramiteFilhos = x.TB_TRAMITE_FILHOS.Select(y => new
                    {
                        Tramite = y,
                        Peso = VerificarPeso(y)
                    }),
                    TramiteFilhoSemPeso = x.TB_TRAMITE_FILHOS.Select(y => new
                    {
                        Tramite = y
                    }).Count() == 0
                }).ToList();

                RaisePropertyChanged(() => ListaTramitePai);
            }
        }

        public IList ListaTramitePaiBind
        {
            get { return _listaTramitePaiBind; }
            set
            {
                _listaTramitePaiBind = value;
                RaisePropertyChanged(() => ListaTramitePaiBind);
            }
        }

        public string GrupoTramitePai
        {
            get { return _grupoTramitePai; }
            set
            {
                _grupoTramitePai = value;
                RaisePropertyChanged(() => GrupoTramitePai);
            }
        }

        public TB_TRAMITE TramiteSelecionado
        {
            get { return _tramiteSelecionado; }
            set
            {
                _tramiteSelecionado = value;
                RaisePropertyChanged(() => TramiteSelecionado);
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public bool ExibeMensagemSemTramite
        {
            get { return _exibeMensagemSemTramite; }
            set
            {
                _exibeMensagemSemTramite = value;
                RaisePropertyChanged(() => ExibeMensagemSemTramite);
            }
        }

        public bool ExibeCabecalho
        {
            get { return _exibeCabecalho; }
            set
            {
                _exibeCabecalho = value;
                RaisePropertyChanged(() => ExibeCabecalho);
            }
        }

        public ICommand IdentificarCmd { get; private set; }

        private AsyncCommand<string, string> _carregarTramiteCmd;
        public AsyncCommand<string, string> CarregarTramiteCmd
        {
            get { return _carregarTramiteCmd; }
            set { _carregarTramiteCmd = value; }
        }

        public ICommand SetAlterarUnidadeCmd { get; set; }

        public ICommand LimparOrgChartCmd { get; set; }

        public ICommand LimparCmd { get; set; }

        public ICommand PreencherUnidadeDestinoCmd { get; set; }

        public ICommand PreencherUnidadeDestinoEmprestimoCmd { get; set; }

        private ICommand _acompanhaTramiteCmd;
        public ICommand AcompanhaTramiteCmd
        {
            get { return _acompanhaTramiteCmd; }
            set
            {
                _acompanhaTramiteCmd = value;
                RaisePropertyChanged(() => AcompanhaTramiteCmd);
            }
        }

        private ICommand _finalizarTramiteCmd;
        public ICommand FinalizarTramiteCmd
        {
            get { return _finalizarTramiteCmd; }
            set
            {
                _finalizarTramiteCmd = value;
                RaisePropertyChanged(() => FinalizarTramiteCmd);
            }
        }

        private Visibility _isHideButton;
        /// <summary>
        /// The two visibilities are stored separately, but setting either one raises change
        /// notifications for both.
        /// </summary>
        public Visibility IsHideButton
        {
            get { return _isHideButton; }
            set
            {
                _isHideButton = value;
                RaisePropertyChanged(() => IsHideButton);
                RaisePropertyChanged(() => IsShowButton);
            }
        }

        private Visibility _isShowButton = Visibility.Collapsed;

        public Visibility IsShowButton
        {
            get { return _isShowButton; }
            set
            {
                _isShowButton = value;
                RaisePropertyChanged(() => IsShowButton);
                RaisePropertyChanged(() => IsHideButton);
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Stores the injected services, then subscribes to the base class's DocumentoChanged so
        /// that each document change reloads the movements in the background. Inicialize runs
        /// inside the constructor, so the commands exist before the view binds to them.
        /// </summary>
        [ImportingConstructor]
        public TramiteViewModel(ITramitacaoService tramitacaoService, IImagemRejeitadaService imgRejeitadaService, IMalotesService maloteService, IRegionManager regionManager, IEventAggregator eventAggregator, IEmpresaService empresaService, IEmprestimoService emprestimoService, IDocumentoService documentoService, IAgrupadorService agrupadorService, IExcecaoService excecaoService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _tramiteService = tramitacaoService;
            _imgRejeitadaService = imgRejeitadaService;
            _emprestimoService = emprestimoService;
            _maloteService = maloteService;
            _empresaService = empresaService;
            _documentoService = documentoService;
            _agrupadorService = agrupadorService;
            _excecaoService = excecaoService;
            DocumentoChanged += new EventHandler(TramiteViewModel_DocumentoChanged);
            Inicialize();
        }

        void TramiteViewModel_DocumentoChanged(object sender, EventArgs e)
        {
            this.CarregaWork();
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it. An error from the load is
        /// stored through the exception service with its stack trace, the host name and the system
        /// code from the CLAuthentication.Sistema setting. PopulateOrgChartCmd still runs
        /// afterwards and IsBusy is cleared whether the load failed or not.
        /// </summary>
        void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                var excecao = new TB_EXCECAO()
                {
                    CO_USUARIO = UsuarioWPF.GetUser().CodUsuario,
                    DS_ERRO = e.Error.StackTrace.ToString(),
                    DT_ERRO = DateTime.Now,
                    TXT_IP_SERVIDOR = Dns.GetHostName(),
                    DS_NAVEGADOR = "WPF",
                    DS_MENSAGEM = Assembly.GetExecutingAssembly().GetName().Name,
                    CO_SISTEMA = int.Parse(ConfigurationManager.AppSettings["CLAuthentication.Sistema"])
                };
                _excecaoService.Inserir(excecao);
            }

            this.PopulateOrgChartCmd.Execute(null);
            this.IsBusy = false;
        }

        /// <summary>
        /// Runs on a worker thread. The lock queues overlapping loads started by repeated
        /// CarregaWork calls or by CarregarTramiteCmd.
        /// </summary>
        void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            lock (_carregaLock)
            {
                IsBusy = true;

                CarregarTramite(null);

                // Recomputed here as well, because CarregarTramite leaves these flags untouched
                // when no item id is set. For an empty list the header is hidden, the no-movement
                // message is shown, and the chart row height becomes "0".
                ExibeCabecalho = ListaTramite.Count() > 0;
                ExibeMensagemSemTramite = !ExibeCabecalho;
            
                HeightRowGraficoTramite = ExibeMensagemSemTramite ? "0" : "*";
            }
        }

        #endregion

        #region Inicialização
        /// <summary>
        /// Assigns the backing fields of the two parameterised commands directly, so no change
        /// notification is raised. Their parameter is a movement's CO_SEQ_TRAMITE, and they parse
        /// it from ToString().
        /// </summary>
        public void Inicialize()
        {
            _acompanhaTramiteCmd = new DelegateCommand<object>(this.AcompanhaTramites);
            _finalizarTramiteCmd = new DelegateCommand<object>(this.FinalizarTramite);
            IdentificarCmd = new DelegateCommand(Identificar);
            // The command runs on its own worker, so it takes the same lock as bWorker_DoWork.
            CarregarTramiteCmd = new AsyncCommand<string, string>(p => { lock (_carregaLock) return CarregarTramite(p); });
            LimparCmd = new DelegateCommand(Limpar);
            PreencherUnidadeDestinoCmd = new DelegateCommand(PreencherUnidadeDestino);
            PreencherUnidadeDestinoEmprestimoCmd = new DelegateCommand(PreencherUnidadeDestinoEmprestimo);
        }
        #endregion

        #region Métodos publicos

        /// <summary>
        /// The id must match exactly one parent in ListaTramitePai, because children are not
        /// searched. The movement is saved with status FINALIZADO and the current time, and a
        /// message event is published. The list is not reloaded, so the screen keeps its earlier
        /// data until the next load.
        /// </summary>
        public void FinalizarTramite(Object obj)
        {
            var coSeqTramite = Int64.Parse(obj.ToString());
            var tramite = ListaTramitePai.SingleOrDefault(p => p.CO_SEQ_TRAMITE == coSeqTramite);
            tramite.ST_TRAMITE = (byte)POCO.Enums.SituacaoTramite.FINALIZADO;
            tramite.DT_ST_TRAMITE = DateTime.Now;
            _tramiteService.Save(tramite);

            var message = new MessageEventArgs("Tramite finalizado com sucesso", TipoBotao.Ok, TipoInformacao.Saida);
            _eventAggregator.GetEvent<MessageEvent>().Publish(message);
        }

        /// <summary>
        /// Loads the movement again by id, including its TA_TRAMITE_CONVERSA entries, so the view
        /// can show the conversation of the selected movement.
        /// </summary>
        public void AcompanhaTramites(Object obj)
        {
            TramiteSelecionado = _tramiteService.Load(new POCO.Pesquisa.Tramite() { Codigo = Int64.Parse(obj.ToString()) }, new ObservableCollection<string>() { "TA_TRAMITE_CONVERSA" });
        }

        /// <summary>
        /// Returns false and publishes an error message when the current list is empty; otherwise
        /// it returns true and publishes nothing.
        /// </summary>
        public bool HasTramite()
        {
            if (ListaTramite.Count == 0)
            {
                var message = new MessageEventArgs("Não existem trâmites!", TipoBotao.Ok, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(message);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the entry and exit icon flags on each movement in the list. "S" in any case (for
        /// example "s") sets IsSaida, and any other value sets IsEntrada. ST_TIPO_ACAO must not be
        /// null. Callers pass only child lists, so parents keep whatever flags they already had.
        /// </summary>
        private void DefineIconesTramite(ObservableCollection<TB_TRAMITE> _listaTramite)
        {
            for (var i = 0; i < _listaTramite.Count; i++)
            {
                if (_listaTramite[i].ST_TIPO_ACAO.ToUpper().Equals("S"))
                {
                    _listaTramite[i].IsEntrada = false;
                    _listaTramite[i].IsSaida = true;
                }
                else
                {
                    _listaTramite[i].IsEntrada = true;
                    _listaTramite[i].IsSaida = false;
                }

                RaisePropertyChanged(() => _listaTramite[i].IsEntrada);
                RaisePropertyChanged(() => _listaTramite[i].IsSaida);
            }
        }

        /// <summary>
        /// The parameter is ignored, and the method always returns string.Empty so it fits the
        /// AsyncCommand signature. When the item id is zero, no list, flag or button is changed.
        /// </summary>
        private string CarregarTramite(Object obj)
        {
            POCO.Pesquisa.Tramite tramite = new POCO.Pesquisa.Tramite();

            // The group takes priority over the pouch, and the pouch over the document. Example:
            // group 0, pouch 42, document 7 gives "42". When all three are 0 the result is "0".
            CodigoItemTramite = (this.Agrupador.CO_SEQ_GRUPO > 0 ? this.Agrupador.CO_SEQ_GRUPO : (this.Malote.CO_SEQ_MALOTE > 0 ? this.Malote.CO_SEQ_MALOTE : this.Documento.CO_SEQ_DOCUMENTO)).ToString();

            if (!string.IsNullOrEmpty(CodigoItemTramite) && CodigoItemTramite != "0")
            {
                // With an item loaded, its entry and exit can start.
                IsShowButton = Visibility.Visible;

                // The group is checked before the pouch here, in the same order as the id above.
                if (Agrupador.CO_SEQ_GRUPO > 0)
                    TipoGrupo = TipoGrupoCache.BuscarGrupoPeloID((int)Agrupador.TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO);
                else if (Malote.CO_SEQ_MALOTE > 0)
                    TipoGrupo = TipoGrupoCache.BuscarGrupo("ML");
                else
                    TipoGrupo = TipoGrupoCache.BuscarGrupo("DC");

                // Only the search object matching the label letter is filled, and the later checks
                // rely on that. Any letter other than "DC" or "ML" is treated as a group and
                // leaves Tipo unchanged.
                switch (TipoGrupo.DS_LETRA_ETIQ)
                {
                    case "DC":
                        Tipo = "DC";
                        tramite.Documento = new POCO.Pesquisa.Documento() { Codigo = long.Parse(CodigoItemTramite) };
                        break;
                    case "ML":
                        Tipo = string.Empty;
                        tramite.Malote = new Malote() { Codigo = long.Parse(CodigoItemTramite) };
                        break;
                    default:
                        tramite.Agrupador = new Agrupador() { Codigo = Int32.Parse(CodigoItemTramite) };
                        break;
                }
                // Replaces the whole collection, so the view sees a new list rather than item
                // changes.
                ListaTramite = _tramiteService.FilterByGroupType(Int64.Parse(this.CodigoItemTramite), (TipoGrupo)TipoGrupo.CO_SEQ_TIPO_GRUPO);

                // When the newest movement went through a pouch, it is dropped in two cases: a
                // group that has pouch items and document links but no accepted link, or a
                // document whose first group link is not accepted and whose group has pouch items.
                // Pouch items themselves are never trimmed.
                var _tramiteFinalizado = this.ListaTramite.LastOrDefault();

                if (_tramiteFinalizado != null && _tramiteFinalizado.CO_MALOTE != null && _tramiteFinalizado.CO_MALOTE > 0)
                {
                    if (tramite.Agrupador != null)
                    {
                        var agrupador = this._agrupadorService.Load(tramite.Agrupador, new ObservableCollection<string> { "RL_DOC_GRUPO", "RL_DOC_GRUPO.TB_DOCUMENTOS", "TB_MALOTE_ITENS" });

                        if (agrupador.TB_MALOTE_ITENS.Count > 0 && agrupador.RL_DOC_GRUPO.Count > 0)
                        {
                            if (agrupador.RL_DOC_GRUPO.Count(rl => rl.ST_ACEITE == true) == 0)
                            {
                                this.ListaTramite.RemoveAt(this.ListaTramite.Count - 1);
                            }
                        }
                    }
                    else if (tramite.Documento != null)
                    {
                        var documento = this._documentoService.Load(new POCO.Pesquisa.Documento() { Codigo = tramite.Documento.Codigo }, new ObservableCollection<string> { "RL_DOC_GRUPO", "RL_DOC_GRUPO.TB_AGRUPADOR", "RL_DOC_GRUPO.TB_AGRUPADOR.TB_MALOTE_ITENS", "RL_DOC_GRUPO.TB_AGRUPADOR.TB_MALOTE_ITENS.TB_MALOTES" });

                        if (documento.RL_DOC_GRUPO.Count > 0 && documento.RL_DOC_GRUPO != null && documento.RL_DOC_GRUPO.First().ST_ACEITE == false && documento.RL_DOC_GRUPO.Count > 0)
                            if (documento.RL_DOC_GRUPO.First().TB_AGRUPADOR != null && documento.RL_DOC_GRUPO.First().TB_AGRUPADOR.TB_MALOTE_ITENS.Count != 0)
                            {
                                this.ListaTramite.RemoveAt(this.ListaTramite.Count - 1);
                            }
                    }
                }

                ExibeCabecalho = ListaTramite.Count() > 0;
                ExibeMensagemSemTramite = !ExibeCabecalho;
                VisibilityBtnSalvarImagem = (ExibeCabecalho) ? Visibility.Visible : Visibility.Hidden;

                HeightRowListaTramite = "0";

                // Parents are movements without CO_TRAMITE_PAI, sorted by DT_TRAMITE. Each parent
                // gets its own children sorted by date. A child whose parent is not in the list
                // stays in ListaTramite but does not appear in the tree.
                var ListaTramitePaiOrderByDataInformacao =
                    new ObservableCollection<TB_TRAMITE>(
                        ListaTramite.Where(n => n.CO_TRAMITE_PAI == null).OrderBy(n => n.DT_TRAMITE));

                foreach (var item in ListaTramitePaiOrderByDataInformacao)
                {
                    item.TB_TRAMITE_FILHOS =
                        new ObservableCollection<TB_TRAMITE>(
                            ListaTramite.Where(n => n.CO_TRAMITE_PAI == item.CO_SEQ_TRAMITE).OrderBy(n => n.DT_TRAMITE));

                    DefineIconesTramite((ObservableCollection<TB_TRAMITE>)item.TB_TRAMITE_FILHOS);
                }

                // Assigning the property rebuilds ListaTramitePaiBind, so the children have to be
                // attached before this line.
                ListaTramitePai = ListaTramitePaiOrderByDataInformacao;

                // The hierarchy service is called only when there is at least one parent;
                // otherwise an empty hierarchy is used.
                TramitesHierarquia = ListaTramitePai.Count() > 0 ? _tramiteService.LoadTramiteHierarchy(ListaTramitePai) : new POCO.Retorno.TramiteHierarquia();
            }

            return string.Empty;
        }

        /// <summary>
        /// Public entry point to reload the movements in the background, by the same path as a
        /// document change.
        /// </summary>
        public void OnTramite()
        {
            CarregaWork();
        }

        /// <summary>
        /// Acts only for a loaded pouch with an id above 0; groups and documents are ignored. With
        /// a send record, the pouch's destination unit and its company become the destination.
        /// Without one, the user is warned and the destination is cleared.
        /// </summary>
        public void PreencherUnidadeDestino()
        {
            if (this.Malote != null)
            {
                if (this.Malote.CO_SEQ_MALOTE > 0)
                {
                    if (this.Malote.TB_MALOTE_ENVIO != null)
                    {
                        var unidade = this._empresaService.CapturarUnidade(this.Malote.TB_MALOTE_ENVIO.VW_UNIDADE_DESTINO.CO_SEQ_UNIDADE);
                        this.Empresa = unidade.TB_EMPRESA;
                        this.Unidade = unidade;
                    }
                    else
                    {
                        MessageBox.Show("Não é permitido fazer saída de envelope sem preparo.", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.Empresa = null;
                        this.Unidade = null;
                    }
                }
            }
        }

        /// <summary>
        /// Derives the item number from its formatted number. "DC123" becomes type "DC" and number
        /// 123. "CX12345-6" first loses "CX", then loses its last two characters "-6", leaving
        /// 12345. Replace removes every occurrence, so the prefix and suffix must not appear again
        /// inside the digits.
        /// </summary>
        private void PreencherUnidadeDestinoEmprestimo()
        {
            var descricao = this.Agrupador.CO_SEQ_GRUPO > 0 ? this.Agrupador.NUMERO_FORMATADO : this.Documento.NUMERO_FORMATADO;

            var tipoGrupo = descricao.Substring(0, 2).ToUpper();

            long numeroItem = 0;
            if (descricao.Contains("-") == true)
                numeroItem = Int64.Parse(descricao.Replace(tipoGrupo, "").Replace(descricao.Substring(descricao.Length - 2, 2), ""));
            else
                numeroItem = Int64.Parse(descricao.Replace(tipoGrupo, ""));

            // Runs only for users whose unit is in CLViewModelBase.CodigosArquivosWelvozo or
            // equals the UnidadeGEALCArquivo setting. When the item is on loan, the requesting
            // unit of its last loan becomes the destination.
            if (CLViewModelBase.CodigosArquivosWelvozo.Contains(UsuarioWPF.GetUser().Unidade) || UsuarioWPF.GetUser().Unidade == Int16.Parse(ConfigurationManager.AppSettings["UnidadeGEALCArquivo"]))
            {
                var emprestimoItem = new EmprestimoItem();
                if (descricao.StartsWith("DC"))
                    emprestimoItem.CodigoDocumento = numeroItem;
                else
                    emprestimoItem.CodigoGrupo = numeroItem;

                if (_emprestimoService.VerificaEmprestimoItem(emprestimoItem) == true)
                {
                    var listaEmprestimo = new ObservableCollection<string>() { "TB_EMPRESTIMO" };
                    var item = _emprestimoService.FilterLastLoanItemNotPaged(emprestimoItem, listaEmprestimo);

                    if (item != null)
                    {
                        var unidade = this._empresaService.CapturarUnidade(item.TB_EMPRESTIMO.CO_UNIDADE_REQUISITANTE);
                        this.Empresa = unidade.TB_EMPRESA;
                        this.Unidade = this._empresaService.CapturarUnidade(item.TB_EMPRESTIMO.CO_UNIDADE_REQUISITANTE);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the group, the type and every list, but not the pouch, the document or
        /// CodigoItemTramite. The loop runs over an empty list, so ListaTramitePai and its
        /// projection become empty. The no-movement flag is always true here, so the chart row is
        /// always set to "0".
        /// </summary>
        public void Limpar()
        {
            TipoGrupo = new TA_TIPO_GRUPO();
            Agrupador = new TB_AGRUPADOR();
            ListaTramite = new ObservableCollection<TB_TRAMITE>();
            ExibeCabecalho = ListaTramite.Count() > 0;
            ExibeMensagemSemTramite = !ExibeCabecalho;

            var ListaTramitePaiOrderByDataInformacao =
                    new ObservableCollection<TB_TRAMITE>(
                        ListaTramite.Where(n => n.CO_TRAMITE_PAI == null).OrderBy(n => n.DT_TRAMITE));

            foreach (var item in ListaTramitePaiOrderByDataInformacao)
            {
                item.TB_TRAMITE_FILHOS =
                    new ObservableCollection<TB_TRAMITE>(
                        ListaTramite.Where(n => n.CO_TRAMITE_PAI == item.CO_SEQ_TRAMITE).OrderBy(n => n.DT_TRAMITE));

                DefineIconesTramite((ObservableCollection<TB_TRAMITE>)item.TB_TRAMITE_FILHOS);
            }

            ListaTramitePai = ListaTramitePaiOrderByDataInformacao;

            HeightRowGraficoTramite = ExibeMensagemSemTramite ? "0" : HeightRowGraficoTramite;

            TramitesHierarquia = new POCO.Retorno.TramiteHierarquia();
            VisibilityBtnSalvarImagem = Visibility.Hidden;

            // Executed without a null check, and this class never assigns it.
            LimparOrgChartCmd.Execute(null);
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Creates a new worker for each call, so loads can be queued one after another. Each one
        /// takes the lock in DoWork, and each completion runs PopulateOrgChartCmd again.
        /// </summary>
        private void CarregaWork()
        {
            BackgroundWorker bWorker = new BackgroundWorker();

            //trabalho a ser realizado
            bWorker.DoWork += bWorker_DoWork;
            //trabalho já realizado
            bWorker.RunWorkerCompleted += bWorker_RunWorkerCompleted;

            bWorker.RunWorkerAsync();
        }

        /// <summary>
        /// True only for a supervisor user, on a movement with status DivergenciaEmAndamento, whose
        /// unit equals the UnidadeSECAM or UnidadeGEALC setting.
        /// </summary>
        private bool VerificaSupervisor(TB_TRAMITE item)
        {
            if (UsuarioWPF.IsSupervisor())
            {
                if (item.ST_TRAMITE.Equals((byte)Infrastructure.Base.Services.Tramite.Dao.Enum.Tramitestatus.DivergenciaEmAndamento))
                {
                    if ((UsuarioWPF.GetUser().Unidade == short.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"].ToString())) || (UsuarioWPF.GetUser().Unidade == short.Parse(ConfigurationManager.AppSettings["UnidadeGEALC"].ToString())))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Pouch movements are described by the pouch's formatted number, fetched by id from the
        /// service. Other movements use their group's formatted number, or an empty string when
        /// there is no group.
        /// </summary>
        private string DefinirDescricaoGrupoTramite(TB_TRAMITE item)
        {
            if (!item.CO_MALOTE.HasValue)
            {
                if (item.TB_AGRUPADOR == null)
                    return string.Empty;

                return item.TB_AGRUPADOR.NUMERO_FORMATADO;
            }
            else
            {
                return _maloteService.LoadById((long)item.CO_MALOTE).NUMERO_FORMATADO;
            }
        }

        /// <summary>
        /// A weight above zero is shown formatted in the current culture; for example, NU_PESO 3
        /// gives "Peso: 3 Kg". A missing or zero weight gives the not-weighed text.
        /// </summary>
        private string VerificarPeso(TB_TRAMITE item)
        {
            if (item.TA_TRAMITE_PESO != null && item.TA_TRAMITE_PESO.NU_PESO > 0)
                return String.Format("Peso: {0} Kg", item.TA_TRAMITE_PESO.NU_PESO);

            return "O item não foi pesado";
        }

        /// <summary>
        /// After a successful exit it only confirms. After a successful entry with IsAceite set,
        /// the last returned exit movement that is in divergence, sent to the user's unit and has
        /// no parent is accepted. A result with colour "AZUL" appends the service message. The
        /// destination is then cleared and the list is reloaded. An exception from any step is
        /// shown in a plain error box.
        /// </summary>
        private void Identificar()
        {
            try
            {
                if (TramitarItem())
                {
                    if (TramiteRetorno.IdErro == 0)
                    {
                        if (TxtModo.Equals("S"))
                            MessageBox.Show("Saída de trâmite executada com sucesso.", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        else
                        {
                            if (IsAceite == true)
                            {
                                var tramiteFilho = TramiteRetorno.Tramites.LastOrDefault(p => p.ST_TRAMITE == (int)Infrastructure.Base.Services.Tramite.Dao.Enum.Tramitestatus.DivergenciaEmAndamento && p.CO_UNIDADE_DESTINO == UsuarioWPF.UnidadeUsuario && p.ST_TIPO_ACAO == "S" && !p.CO_TRAMITE_PAI.HasValue);

                                if (tramiteFilho != null)
                                    this._tramiteService.AceitarDivergir(tramiteFilho.CO_SEQ_TRAMITE, UsuarioWPF.UnidadeUsuario, (int)UsuarioWPF.GetUser().CodUsuario, null, false, null);
                            }

                            if (TramiteRetorno.Cor == "AZUL")
                                MessageBox.Show(String.Format("Entrada de trâmite executada com sucesso. \n{0}", TramiteRetorno.Messagem), "Trâmite", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            else
                                MessageBox.Show("Entrada de trâmite executada com sucesso.", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }

                        LimparTramiteRetorno();
                        this.CarregaWork();
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message, "Erro", System.Windows.MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Returns true only when the service answers with IdErro 0. The validations stop the flow
        /// before any service call when the user's unit is inactive, when a chosen destination unit
        /// is inactive, or when the package check fails.
        /// </summary>
        private bool TramitarItem()
        {
            tramiteRetorno = null;

            Int64 codigoItemTramite = Int64.Parse(_codigoItemTramite);

            int codigoUsuario = (int)UsuarioWPF.GetUser().CodUsuario;

            if (UsuarioWPF.Unidade.ST_ATIVA != true)
            {
                MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (Unidade != null && Unidade.CO_SEQ_UNIDADE > 0 && Unidade.ST_ATIVA != true)
            {
                MessageBox.Show("A unidade de destino está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            TB_TRAMITE _tramite = new TB_TRAMITE();
            _tramite.CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario;
            _tramite.ST_TIPO_ACAO = this.txtModo;
            _tramite.CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario;

            // A document is identified by its id. A pouch is identified by its type and number,
            // not by its id. "CD" fills only CO_GRUPO without TB_AGRUPADOR, so ValidaTramitePacote
            // skips it. Other group types carry both the id and the type.
            switch (TipoGrupo.DS_LETRA_ETIQ)
            {
                case "DC":
                    TipoGrupo = TipoGrupoCache.BuscarGrupo("DC");
                    _tramite.CO_DOCUMENTO = codigoItemTramite;
                    break;
                case "ML":
                    TipoGrupo = TipoGrupoCache.BuscarGrupo("ML");
                    _tramite.TB_MALOTES = new TB_MALOTES { NU_TIPO_MALOTE = this.Malote.NU_TIPO_MALOTE, NU_MALOTE = this.Malote.NU_MALOTE };
                    break;
                case "CD":
                    _tramite.CO_GRUPO = (int)codigoItemTramite;
                    break;
                default:
                    _tramite.CO_GRUPO = (int)codigoItemTramite;
                    _tramite.TB_AGRUPADOR = new TB_AGRUPADOR { CO_SEQ_GRUPO = (int)codigoItemTramite, CO_TIPO_GRUPO = TipoGrupo.CO_SEQ_TIPO_GRUPO };
                    break;
            }

            // This overwrites the origin set above, so the user's own Unidade is the origin that
            // is sent.
            _tramite.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;
            // The destination is sent only when a unit with an id above 0 was chosen; otherwise
            // CO_UNIDADE_DESTINO keeps its default.
            if ((Unidade != null) && (Unidade.CO_SEQ_UNIDADE > 0))
                _tramite.CO_UNIDADE_DESTINO = (Unidade.CO_SEQ_UNIDADE);

            var codigoItem = (_tramite.TB_AGRUPADOR == null ? null : (long?)_tramite.TB_AGRUPADOR.CO_SEQ_GRUPO) ?? _tramite.CO_GRUPO;

            var tramiteTOBP = new POCO.Pesquisa.Tramite()
                              {
                                  Agrupador = new Agrupador() { TipoGrupo = (TipoGrupo)TipoGrupo.CO_SEQ_TIPO_GRUPO, Codigo = codigoItem },
                                  Documento = new POCO.Pesquisa.Documento() { Codigo = _tramite.CO_DOCUMENTO },
                                  Malote = new Malote() { TipoMalote = _tramite.TB_MALOTES == null ? null : (byte?)_tramite.TB_MALOTES.NU_TIPO_MALOTE, Numero = _tramite.TB_MALOTES == null ? null : (long?)_tramite.TB_MALOTES.NU_MALOTE }

                              };

            if (ValidaTramitePacote(_tramite) == false) return false;

            tramiteRetorno = _tramiteService.TramitarItemVerificacaoEmprestimo(_tramite);

            // When an entry comes back "AZUL" at a unit in the CLViewModelBase list or at the
            // UnidadeGEALCArquivo setting, the item's last loan gets a DEVOLVIDO event. This uses
            // the document id when present and the group id otherwise.
            if ((tramiteRetorno.Cor == "AZUL") && (txtModo.Equals("E")))
            {
                if ((CLViewModelBase.CodigosArquivosWelvozo.Contains(_tramite.CO_UNIDADE_ORIGEM) || _tramite.CO_UNIDADE_ORIGEM == Int16.Parse(ConfigurationManager.AppSettings["UnidadeGEALCArquivo"])) == true)
                {
                    ContentLabelInformacao = tramiteRetorno.Messagem;

                    EmprestimoItem emprestimoItem = new EmprestimoItem();
                    if (_tramite.CO_DOCUMENTO != null)
                        emprestimoItem.CodigoDocumento = _tramite.CO_DOCUMENTO.Value;
                    else
                        emprestimoItem.CodigoGrupo = _tramite.CO_GRUPO;

                    var itemEmprestimo = _emprestimoService.FilterLastLoanItemNotPaged(emprestimoItem, null);

                    TB_EVENTO_ITEM eventoItem = new TB_EVENTO_ITEM()
                    {
                        CO_EMPRESTIMO_ITEM = itemEmprestimo.CO_SEQ_EMPRESTIMO_ITEM,
                        CO_USUARIO = UsuarioWPF.GetUser().CodUsuario,
                        DS_OBSERVACAO = "Empréstimo devolvido.",
                        DT_EVENTO = DateTime.Now,
                        CO_EVENTO = (byte)EventoItemEmprestimo.DEVOLVIDO,
                    };

                    _emprestimoService.SaveItemEvent(eventoItem);
                }
            }
            // A yellow entry at the UnidadeSECAM unit with origin 0 opens the destination dialog
            // through SetAlterarUnidadeCmd instead of showing an error. In that branch, an error
            // code does not produce a message, but the final check below still returns false for
            // it.
            if ((tramiteRetorno.Cor.Equals("AMARELO")) && (UsuarioWPF.UnidadeUsuario == Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"])) && (txtModo.Equals("E")) && (tramiteRetorno.CoUnidadeOrigem == 0))
            {
                LabelTituloModalUnidade = "Transferir Para:"; ContentLabelInformacao = tramiteRetorno.Messagem;
                VisibleLabelInformacao = true; CorLabelInformacao = COR_AMARELO; SetAlterarUnidadeCmd.Execute(null);
            }
            else
                if (tramiteRetorno.IdErro != 0)
                {
                    MessageBox.Show(tramiteRetorno.Messagem, "Trâmite", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

            return TramiteRetorno != null && tramiteRetorno.IdErro == 0;
        }

        /// <summary>
        /// Blocks only group exits that carry TB_AGRUPADOR with an id above 0 and whose origin is
        /// the UnidadeSECAM setting. The type comparison holds for those, because TramitarItem
        /// copies the type from TipoGrupo. One page with one row is requested because only
        /// TotalRegistros is read. Any unrevised rejected image for the package stops the movement.
        /// </summary>
        private bool ValidaTramitePacote(TB_TRAMITE tramite)
        {
            if (tramite.TB_AGRUPADOR != null && tramite.TB_AGRUPADOR.CO_SEQ_GRUPO > 0)
            { 
                var codPacote = tramite.TB_AGRUPADOR.CO_SEQ_GRUPO;
                var paginacaoRetorno = new PaginacaoControl();

                if (tramite.TB_AGRUPADOR.CO_TIPO_GRUPO == this.TipoGrupo.CO_SEQ_TIPO_GRUPO && this.TxtModo.Equals("S") && tramite.CO_UNIDADE_ORIGEM == short.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]))
                {
                    paginacaoRetorno.PaginaAtual = 1;
                    paginacaoRetorno.RegistrosPorPagina = 1;

                    _imgRejeitadaService.FiltrarImagemRejeitada(new ProverImagem.Model.Pesquisa.ImagemRejeitada()
                    {
                        NuPacote = codPacote,
                        Revisada = false
                    }, ref paginacaoRetorno);

                    if (paginacaoRetorno.TotalRegistros > 0)
                    {
                        MessageBox.Show("Este trâmite não pode ser realizado pois o pacote contém imagens rejeitadas", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Clears the result together with the destination, so the next movement starts without a
        /// destination unless one is filled in again.
        /// </summary>
        private void LimparTramiteRetorno()
        {
            tramiteRetorno = null;
            Empresa = null;
            Unidade = null;
        }

        #endregion
    }
}

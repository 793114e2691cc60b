/*
 * View model for a screen that loads a seal grouping (TB_AGRUPADOR) with its trâmites, documents
 * and child packages, and shows the documents and the packages in two tabs. Setting CoLacre runs
 * OnSelectLacre, which loads the grouping and its latest root trâmite. OnSelectLacre then fills
 * the view models of the two child grids, whose lists later feed Salvar and Extraviar. Salvar and
 * Extraviar send the collected trâmites to the tramitação service, stamp the seal's pending items
 * as removed, append a metadata 1546 entry, save the grouping and publish LacreItemCloseEvent.
 * EncaminharLacre, VerDivergenciaEncerramento, Salvar and Extraviar all read Lacre and Tramite, so
 * a seal must be loaded through CoLacre before any of them runs. Validation messages and results
 * go out through MessageEvent on the event aggregator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using C1.WPF;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using SituacaoTramite = WelvoZo.Corporativo.POCO.Enums.SituacaoTramite;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.Module.Malotes.Views.Expedicao;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.Windows;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensLacreView
{
    /// <summary>
    /// NonShared makes MEF build a fresh instance for every import, so each screen gets its own
    /// child grids, tabs and loaded seal.
    /// </summary>
    [Export(typeof(ItensLacreViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ItensLacreViewModel : CLViewModelBase
    {
        #region Declaração da Variáveis

        #region ReadyOnly

        /// <summary>
        /// Loads and saves the seal grouping and removes its document and package links.
        /// </summary>
        private readonly IAgrupadorService _agrupadorService;
        /// <summary>
        /// Carries out accept, divergence and loss operations on lists of trâmites.
        /// </summary>
        private readonly ITramitacaoService _tramitacaoService;
        /// <summary>
        /// Created together with this view model and placed as the first tab; its ViewModel holds
        /// the document lists (ListaItensDocs, ListaCompleta) that ExisteDivergencia, Salvar and
        /// Extraviar read.
        /// </summary>
        private readonly LacreGridDocumentoView _documentoView = new LacreGridDocumentoView();
        /// <summary>
        /// Second tab; its ViewModel holds ListaAgrupadorPacote, the child packages that Salvar and
        /// Extraviar read.
        /// </summary>
        private readonly LacreGridGrupos _gruposView = new LacreGridGrupos();

        #endregion

        #region Declaração dos ICommand

        /// <summary>
        /// Only the commands for saving, losing, forwarding, viewing divergence and saving
        /// divergence are built in the constructor; the rest stay null unless assigned through
        /// their setters.
        /// </summary>
        public ICommand VerDivergenciaEnceramentoCmd { get; private set; }
        public DelegateCommand FiltrarListaDocsCmd { get; private set; }
        public DelegateCommand EncaminharLacreCmd { get; private set; }
        /// <summary>
        /// OnSelectLacre calls Execute on this command on every CoLacre change, so it must be
        /// assigned before CoLacre is first set.
        /// </summary>
        public DelegateCommand FocusNumeroDocumentoCmd { get; internal set; }
        public DelegateCommand SalvarCmd { get; private set; }
        public DelegateCommand ExtraviarCmd { get; private set; }
        public ICommand SalvarDivergenciaCmd { get; private set; }
        public ICommand PesquisaValorCampoPrincipalCmd { get; set; }
        public ICommand ModificarItemCmd { get; set; }
        public ICommand ModificarItemDocCmd { get; set; }

        #endregion

        #region Declaração das Propriedades

        public IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Filter input for FiltrarListaDocs; OnSelectLacre resets it to null after each seal load.
        /// </summary>
        private long? _numeroDocumento;
        public long? NumeroDocumento { 
            get { return _numeroDocumento; }
            set
            {
                _numeroDocumento = value;
                RaisePropertyChanged(() => NumeroDocumento);
            }
        }

        /// <summary>
        /// Second filter input for FiltrarListaDocs; an empty string is sent to the grid as null,
        /// and each seal load resets it to null.
        /// </summary>
        private string _valorCampoPrincipal;
        public string ValorCampoPrincipal { 
            get { return _valorCampoPrincipal; }
            set
            {
                _valorCampoPrincipal = value;
                RaisePropertyChanged(() => ValorCampoPrincipal);
            }
        }

        private long? _coLacre;
        /// <summary>
        /// Setting this runs the whole load in OnSelectLacre synchronously; assigning the same
        /// value again reloads the seal, and assigning null skips the load but still runs the focus
        /// command.
        /// </summary>
        public long? CoLacre
        {
            get { return _coLacre; }
            set
            {
                _coLacre = value;
                RaisePropertyChanged(() => CoLacre);
                OnSelectLacre();
            }
        }

        private string _divergencia;
        public string Divergencia
        {
            get { return _divergencia; }
            set
            {
                _divergencia = value;
                RaisePropertyChanged(() => Divergencia);
            }
        }

        /// <summary>
        /// Grouping returned by the agrupador service, with the related collections named in
        /// OnSelectLacre already loaded.
        /// </summary>
        private TB_AGRUPADOR _lacre;
        public TB_AGRUPADOR Lacre
        {
            get { return _lacre; }
            set
            {
                _lacre = value;
                RaisePropertyChanged(() => Lacre);
            }
        }

        /// <summary>
        /// Backing store for Tramite; holds the latest root trâmite of the loaded seal, the one
        /// with no CO_TRAMITE_PAI.
        /// </summary>
        private TB_TRAMITE _tramite { get; set; }

        public TB_TRAMITE Tramite
        {
            get { return _tramite; }
            set
            {
                _tramite = value;
                RaisePropertyChanged(() => Tramite);
            }
        }

        /// <summary>
        /// Text of the last matching conversation found by VerDivergenciaEncerramento; reset to
        /// empty at the start of each lookup.
        /// </summary>
        private string _apresentaDivergenciaEncerramento = string.Empty;
        public string ApresentaDivergenciaEncerramento
        {
            get { return _apresentaDivergenciaEncerramento; }
            set
            {
                _apresentaDivergenciaEncerramento = value;
                RaisePropertyChanged(() => ApresentaDivergenciaEncerramento);
            }
        }

        private string _tituloModalConversa = string.Empty;
        public string TituloModalConversa
        {
            get { return _tituloModalConversa; }
            set
            {
                _tituloModalConversa = value;
                RaisePropertyChanged(() => TituloModalConversa);
            }
        }

        private string _situacaoMalote = string.Empty;
        public string SituacaoMalote
        {
            get { return _situacaoMalote; }
            set
            {
                _situacaoMalote = value;
                RaisePropertyChanged(() => SituacaoMalote);
            }
        }

        /// <summary>
        /// Name of the SituacaoTramite value of Tramite.ST_TRAMITE; its private setter raises no
        /// notification, so OnSelectLacre raises it by hand.
        /// </summary>
        public string DescTramite { get; private set; }

        public string MsgSituacaoTramite { get; private set; }

        public string JustificativaDivergencia { get; set; }

        private bool _canEdit;
        /// <summary>
        /// NotCanEdit is derived from the same field, so both notifications are raised together.
        /// </summary>
        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                _canEdit = value;
                RaisePropertyChanged(() => CanEdit);
                RaisePropertyChanged(() => NotCanEdit);
            }
        }

        public bool NotCanEdit
        {
            get { return !_canEdit; }
        }

        private TB_UNIDADE _unidadeSelecionada;
        /// <summary>
        /// Clearing the unit also disables the forward button, because EnabledButtonTramite follows
        /// whether a unit is selected.
        /// </summary>
        public TB_UNIDADE UnidadeSelecionada
        {
            get { return _unidadeSelecionada; }
            set
            {
                _unidadeSelecionada = value;
                EnabledButtonTramite = _unidadeSelecionada != null;
                RaisePropertyChanged(() => UnidadeSelecionada);
            }
        }

        private bool _enabledButtonTramite;
        public bool EnabledButtonTramite
        {
            get { return _enabledButtonTramite; }
            set
            {
                _enabledButtonTramite = value;
                RaisePropertyChanged(() => EnabledButtonTramite);
            }
        }

        public TipoConversa? TipoConversaEnum { get; set; }

        /// <summary>
        /// Bound as the tab source; the constructor adds the documents tab and then the packages
        /// tab.
        /// </summary>
        private ObservableCollection<TabItem> _tabs = new ObservableCollection<TabItem>();
        public ObservableCollection<TabItem> Tabs
        {
            get { return _tabs; }
            set
            {
                _tabs = value;
                RaisePropertyChanged(() => Tabs);
            }
        }
        /// <summary>
        /// Recomputed on every read with no change notification; true when some document item is
        /// neither accepted (DocAceito) nor read-only, and false when the list is null or empty.
        /// </summary>
        public bool ExisteDivergencia
        {
            get { return _documentoView.ViewModel.ListaItensDocs != null && _documentoView.ViewModel.ListaItensDocs.Any(p => !p.DocAceito && !p.IsReadOnly); }
        }
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool _canApresentarMensagem = true;

        public bool CanApresentaMensagem
        {
            get { return _canApresentarMensagem; }
            set
            {
                _canApresentarMensagem = value;
                RaisePropertyChanged(() => CanApresentaMensagem);
            }
        }

        private int _selecionada;

        public int Selecionada
        {
            get { return _selecionada; }
            set
            {
                _selecionada = value;
                RaisePropertyChanged(() => Selecionada);
            }
        }

        #endregion

        #region Declaração das Constantes

        /// <summary>
        /// Pack URI pattern whose {0} placeholder takes a resource file name inside the WPF
        /// assembly.
        /// </summary>
        public const string URIRESOURCES = @"pack://application:,,,/WelvoZo.Corporativo.WPF;component/Resources/{0}";

        #endregion

        #endregion

        #region Construtor

        [ImportingConstructor]
        public ItensLacreViewModel(IAgrupadorService agrupadorService,
                                   ITramitacaoService tramitacaoService,
                                   IRegionManager regionManager,
                                   IEventAggregator eventAggregator)
        {
            // Starts empty so the situation message shows nothing until a seal has been loaded.
            MsgSituacaoTramite = string.Empty;
            EventAggregator = eventAggregator;
            _agrupadorService = agrupadorService;
            _tramitacaoService = tramitacaoService;

            SalvarCmd = new DelegateCommand(Salvar);
            ExtraviarCmd = new DelegateCommand(Extraviar);
            EncaminharLacreCmd = new DelegateCommand(EncaminharLacre);
            VerDivergenciaEnceramentoCmd = new DelegateCommand<string>(VerDivergenciaEncerramento);
            SalvarDivergenciaCmd = new DelegateCommand<object>(SalvarDivergencia);

            //Cria as TABs.
            AdicionarTabs("Documentos", "Documentos do Lacre", _documentoView);
            // Tab order follows call order: documents first (index 0), packages second (index 1).
            AdicionarTabs("Pacotes", "Pacotes do Lacre", _gruposView);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds a tab whose header is a horizontal panel with one TextBlock showing the title,
        /// with the tooltip on that text; the given element becomes the tab content.
        /// </summary>
        private void AdicionarTabs(string titulo,string toolTip, UIElement contentElement)
        {
            _tabs.Add(new TabItem
            {
                Content = contentElement,
                HeaderContent = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Children = {
                                    new TextBlock
                                    {
                                        Text = titulo,
                                        Margin = new Thickness(0,2,0,0) ,
                                        ToolTip = toolTip
                                    }
                               }
                }
            });
        }

        /// <summary>
        /// Método para encaminhar o Lacre.
        /// </summary>
        private void EncaminharLacre()
        {            
            // Checks run in order: a destination must be selected, the destination must be active,
            // and the logged-in user's unit must be active; the first failure shows an error and
            // stops.
            if (UnidadeSelecionada == null)
            {
                //Publica evento.
                EventAggregator.GetEvent<MessageEvent>()
                               .Publish(new MessageEventArgs(global::WelvoZo.Corporativo.Module.Malotes.Resources.ERRO_008, TipoBotao.OK,TipoInformacao.Erro));
                return;
            }

            if (!UnidadeSelecionada.ST_ATIVA)
            {
                EventAggregator.GetEvent<MessageEvent>()
                    .Publish(new MessageEventArgs("A unidade de destino informada está inativada!", TipoBotao.OK, TipoInformacao.Erro));

                return;
            }

            //Validar se a Unidade do Usuario esta devidamente ativa.
            bool unidadeVinculadaAtiva = UsuarioWPF.Unidade.ST_ATIVA;
            if (!unidadeVinculadaAtiva)
            {
                EventAggregator.GetEvent<MessageEvent>()
                               .Publish(new MessageEventArgs("A unidade vinculada ao usuário está inativada!", TipoBotao.OK,
                                                             TipoInformacao.Erro));
                return; 
            }

            // The dispatch view is used only to reach its view model logic: the seal goes in as
            // AgrupadorLacre, and both origin and user unit are the logged-in user's unit.
            DespachoMaloteView malote = new DespachoMaloteView()
            {
                ViewModel =
                {
                    AgrupadorLacre = Lacre,
                    StLacre = true,
                    TxtModo = "S",
                    UnidadeDestino = UnidadeSelecionada,
                    UnidadeOrigem = UsuarioWPF.Unidade,
                    UnidadeUsuario = UsuarioWPF.Unidade
                }
            };

            // Runs on the same view model before the seal trâmite is requested.
            malote.ViewModel.ValidarUsuarioJAD();
            // The seal code is passed as text; the Messagem of the returned TramitacaoTOB is shown
            // to the user as information.
            TramitacaoTOB tramitacao = malote.TramiteLacreSelecioado(Lacre.CO_SEQ_GRUPO.ToString());

            //Publica evento.
            EventAggregator.GetEvent<MessageEvent>()
                           .Publish(new MessageEventArgs(string.Format(tramitacao.Messagem), TipoBotao.OK,
                                                         TipoInformacao.Informacao)); 
        }
        
        /// <summary>
        /// Método para apresentar as divergências do lacre.
        /// </summary>
        private void VerDivergenciaEncerramento(string obj)
        {
            //Pesquisa os trâmites do lacre.
            var ultimoTramite = Lacre.TB_TRAMITE.LastOrDefault(n => n.CO_TRAMITE_PAI == null);
            ApresentaDivergenciaEncerramento = string.Empty;
            
            // ultimoTramite is the last root trâmite in collection order, not sorted by DT_TRAMITE
            // as in OnSelectLacre and Salvar; obj must be non-null because it is compared with
            // Equals.
            if (ultimoTramite != null)
            {
                // Argument "D" picks conversation type 2, which the messages call divergence; any
                // other argument picks type 3, the closure justification. The last matching
                // conversation wins.
                var justificatica = ultimoTramite.TA_TRAMITE_CONVERSA.LastOrDefault(n => n.TP_CONVERSA == (obj.Equals("D") ? 2 : 3));
                if (justificatica != null)
                {
                    ApresentaDivergenciaEncerramento = justificatica.TX_CONVERSA;
                }
            }
            
            // With no trâmite, no matching conversation or an empty text, an information message
            // is published and the modal title keeps its previous value.
            if (String.IsNullOrEmpty(ApresentaDivergenciaEncerramento))
            {
                //Publica evento.
                EventAggregator.GetEvent<MessageEvent>()
                               .Publish(new MessageEventArgs(obj.Equals("D")  ? "Não há divergência para este lacre!" : "Não há justificativa de encerramento para este lacre!",
                                                             TipoBotao.OK,TipoInformacao.Informacao));
                return;
            }

            // The title is set only when text was found; e.g. obj "E" with a type 3 conversation
            // gives "Justificativa do encerramento".
            TituloModalConversa = obj.Equals("D") ? "Motivo da divergência" : "Justificativa do encerramento";
        }

        /// <summary>
        /// Método : Aciona para ação de Extravio dos Itens.
        /// </summary>
        private void Extraviar()
        {
            // Keys are trâmite codes to mark as lost, each paired with false.
            var tramitesExtravio = new Dictionary<long, bool>();
            if (_documentoView.ViewModel.ListaCompleta != null)
            _documentoView.ViewModel.ListaCompleta.ForEach(a =>
            {
                // Each document in the full list adds the code of its last parent trâmite;
                // Dictionary.Add throws ArgumentException if two entries share a code, and then no
                // service call is made.
                tramitesExtravio.Add(a.RetornaUltimoTramitePai().CO_SEQ_TRAMITE, false );
            });
            if (_gruposView.ViewModel.ListaAgrupadorPacote != null)
            _gruposView.ViewModel.ListaAgrupadorPacote.ForEach(a =>
            {
                // Each child package adds the code of its last parent trâmite in the same way.
                tramitesExtravio.Add(a.RetornaUltimoTramitePai().CO_SEQ_TRAMITE, false);
            });
            // The seal's own root trâmite is added last, so the dictionary is never empty when it
            // reaches the service.
            tramitesExtravio.Add(Tramite.CO_SEQ_TRAMITE, false);
            // The loss is recorded on the server first; only after that are the local links
            // stamped, the metadata entry appended and the grouping saved.
            _tramitacaoService.ExtraviarLista(tramitesExtravio, (int)UsuarioWPF.GetUser().CodUsuario);
            RemoverItensDoLacre();
            RealizarRompimentoDoLacre();
            // Persists the removal stamps and the new metadata entry that the two previous calls
            // put on Lacre.
            _agrupadorService.Save(Lacre);
            // Tells listeners that the seal screen finished an operation, identifying it by the
            // seal trâmite code and this instance's Guid.
            EventAggregator.GetEvent<LacreItemCloseEvent>().Publish(new LacreItemCloseEventArgs
                {
                    CoTramiteLacre = Tramite.CO_SEQ_TRAMITE,
                    GUID = Guid,
                    OperacaoRealizada = true
                });
        }

        /// <summary>
        /// Método : Aciona para ação de Aceitar Itens e Divergência.
        /// </summary>
        private void Salvar()
        {
            //Cria as listas que serão utilizadas somente nesse escopo.
            var tramitesAceite = new ObservableCollection<TB_TRAMITE>();
            // Filled with the trâmite each item returns from GetTramiteParaDivergir; items that
            // return null are left out.
            var tramitesDivergencia = new ObservableCollection<TB_TRAMITE>();

            //Fazendo as consultas de acordo com os Aceites e/ou Divergência.
            if (_documentoView.ViewModel.ListaItensDocs != null)
            tramitesAceite.AddRange(_documentoView.ViewModel.ListaItensDocs.Where(a => a.GetTramiteParaAceite() != null)
                                 .Select(a => a.GetTramiteParaAceite()));
            // Package trâmites to accept are appended after the document ones; a null list is
            // skipped.
            if (_gruposView.ViewModel.ListaAgrupadorPacote != null)
            tramitesAceite.AddRange(_gruposView.ViewModel.ListaAgrupadorPacote.Where(a => a.GetTramiteParaAceite() != null)
                                 .Select(a => a.GetTramiteParaAceite()));
            // The seal's latest root trâmite by DT_TRAMITE is always accepted; First throws
            // InvalidOperationException if the seal has no root trâmite.
            tramitesAceite.Add(Lacre.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE).First(n => n.CO_TRAMITE_PAI == null));

            // Document trâmites to diverge, collected the same way as the accepts.
            if (_documentoView.ViewModel.ListaItensDocs != null)
            tramitesDivergencia.AddRange(_documentoView.ViewModel.ListaItensDocs.Where(a => a.GetTramiteParaDivergir() != null)
                                      .Select(a => a.GetTramiteParaDivergir()));
            if (_gruposView.ViewModel.ListaAgrupadorPacote != null)
            tramitesDivergencia.AddRange(_gruposView.ViewModel.ListaAgrupadorPacote.Where( a => a.GetTramiteParaDivergir() != null)
                                      .Select(a => a.GetTramiteParaDivergir()));
            try
            {
                // Empty lists are sent as null, and the reason text "Itens rejeitados." is sent
                // only when at least one divergence exists; for example, two accepts and no
                // divergence send the two-item list, null and a null reason.
                _tramitacaoService.AceitarLista( tramitesAceite.Any() ? tramitesAceite : null
                                               , tramitesDivergencia.Any() ? tramitesDivergencia : null
                                               , UsuarioWPF.UnidadeUsuario
                                               , UsuarioWPF.GetUser().CodUsuario,
                                               tramitesDivergencia.Any() ? "Itens rejeitados." : null);
            }
            catch(Exception ex)
            {
                // On a service failure the error is shown and the method returns, so nothing is
                // removed, saved or published.
                Microsoft.Windows.Controls.MessageBox.Show(ex.Message, 
                    "Ocorreu um erro", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // Same finishing sequence as in Extraviar: stamp removals, append the metadata 1546
            // entry, save the grouping, then publish the close event.
            RemoverItensDoLacre();
            RealizarRompimentoDoLacre();
            _agrupadorService.Save(Lacre);
            EventAggregator.GetEvent<LacreItemCloseEvent>().Publish(new LacreItemCloseEventArgs
            {
                CoTramiteLacre = Tramite.CO_SEQ_TRAMITE,
                GUID = Guid,
                OperacaoRealizada = true
            });
        }

        /// <summary>
        /// Carrega ações ao pesquisar o lacre.
        /// </summary>
        public void OnSelectLacre()
        {
            
            // Local copy of the code; the filter below reads CoLacre again, which holds the same
            // value during this call.
            var coLacre = CoLacre;
            if (coLacre != null)
            {
                // Looks the grouping up by its code.
                var filter = new Agrupador
                             {
                                 Codigo = CoLacre
                             };

                // Names the related collections that Load brings along with the grouping. The
                // trâmite selection, the removal and metadata steps and both child grids read
                // these collections.
                var loaders = new ObservableCollection<string>
                                  {
                                      "RL_AGRUPADOR_METADATA",
                                      "TB_TRAMITE",
                                      "TB_TRAMITE.VW_UNIDADE_ORIGEM",
                                      "TB_TRAMITE.VW_UNIDADE_DESTINO",
                                      "RL_DOC_GRUPO",
                                      "RL_DOC_GRUPO.TB_DOCUMENTOS",
                                      "RL_DOC_GRUPO.TB_DOCUMENTOS.TB_TRAMITE",
                                      "RL_DOC_GRUPO.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA",
                                      "RL_DOC_GRUPO.TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO",
                                      "RL_AGRUPADOR_AGRUPADOR_FILHOS",
                                      "RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO",
                                      "RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO.TB_TRAMITE",
                                      "RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO.VW_PRODUTO"
                                  };

                // A null result would throw at the next statement, because Tramite is read from
                // Lacre.TB_TRAMITE.
                Lacre = _agrupadorService.Load(filter, loaders);
                // Picks the newest trâmite by DT_TRAMITE among those with no parent; First throws
                // if none exists.
                Tramite =
                    Lacre.TB_TRAMITE.OrderByDescending(t => t.DT_TRAMITE).First(n => n.CO_TRAMITE_PAI == null);
                // With status 1 the items are detached and the broken seal is recorded as soon as
                // the seal is loaded. This runs only while the seal has no active 1546 entry of "0"
                // (unavailable), so the broken seal is recorded once.
                if (Tramite.ST_TRAMITE == (byte)SituacaoTramite.ACEITO && !Lacre.RL_AGRUPADOR_METADATA.Any(a => a.CO_METADATA == 1546 && a.ST_ATIVO && a.DS_CONTEUDO == "0"))
                {
                    RemoverItensDoLacre();
                    RealizarRompimentoDoLacre();
                    _agrupadorService.Save(Lacre);
                }

                // Enum name of the situation byte; a byte with no matching member gives its number
                // as text.
                DescTramite = ((SituacaoTramite) (Tramite.ST_TRAMITE)).ToString();

                // Accepted seals become read-only; for any other situation CanEdit keeps whatever
                // value it already had.
                if (Tramite.ST_TRAMITE == (byte)SituacaoTramite.ACEITO)
                {
                    CanEdit = false;
                }

                if (DescTramite.Length > 0)
                {
                    MsgSituacaoTramite = WelvoZo.Corporativo.Module.Malotes.Resources.INFO_003;
                }

                // DescTramite and MsgSituacaoTramite have plain private setters, so their changes
                // are announced here.
                RaisePropertyChanged(() => DescTramite);
                RaisePropertyChanged(() => MsgSituacaoTramite);
                if (Lacre.RL_DOC_GRUPO != null && Lacre.RL_DOC_GRUPO.Any())
                {
                    // Hands the document links and the current trâmite to the documents grid.
                    _documentoView.ViewModel.CarregarListaInicial(Lacre.RL_DOC_GRUPO, Tramite);
                    // Copies the current CanEdit value into the documents grid after loading its
                    // list.
                    _documentoView.ViewModel.CanEdit = bool.Parse(CanEdit.ToString());
                }
                else
                {
                    // When the seal has no documents both lists are cleared. ExisteDivergencia,
                    // Extraviar and Salvar then skip the null list.
                    _documentoView.ViewModel.ListaItensDocs = null;
                    _documentoView.ViewModel.ListaCompleta = null;
                }

                if (Lacre.RL_AGRUPADOR_AGRUPADOR_FILHOS != null && Lacre.RL_AGRUPADOR_AGRUPADOR_FILHOS.Any())
                {
                    // Hands the child package links and the current trâmite to the packages grid,
                    // then copies CanEdit the same way.
                    _gruposView.ViewModel.CarregarListaInicial(Lacre.RL_AGRUPADOR_AGRUPADOR_FILHOS, Tramite);
                    _gruposView.ViewModel.CanEdit = bool.Parse(CanEdit.ToString());
                }
                else
                {
                    // With no child packages the packages list is cleared, and the null checks in
                    // Salvar and Extraviar skip it.
                    _gruposView.ViewModel.ListaAgrupadorPacote = null;
                }

                // Clears both filters so the new seal's grid opens unfiltered.
                NumeroDocumento = null;
                ValorCampoPrincipal = null;
            }

            // Runs whether or not a code was given.
            FocusNumeroDocumentoCmd.Execute();
        }      
        
        /// <summary>
        /// Validar se foi digitado algum campo de texto para prosseguir.
        /// </summary>
        private void SalvarDivergencia(object obj)
        {
            // A null or empty justification is rejected before the conversation type is checked.
            if (String.IsNullOrEmpty(JustificativaDivergencia))
            {
                EventAggregator.GetEvent<MessageEvent>()
                               .Publish(new MessageEventArgs(string.Format(global::WelvoZo.Corporativo.Module.Malotes.Resources.ERRO_010, JustificativaDivergencia),
                                                             TipoBotao.OK, TipoInformacao.Erro));
                return;
            }

            // The conversation type must be chosen; when it is missing an information message is
            // published.
            if (!TipoConversaEnum.HasValue)
            {
                EventAggregator.GetEvent<MessageEvent>()
                               .Publish(new MessageEventArgs(global::WelvoZo.Corporativo.Module.Malotes.Resources.ERRO_009,
                                                             TipoBotao.OK,
                                                             TipoInformacao.Informacao));
                return;
            }
        }

        /// <summary>
        /// Atualiza a exibição da grid ao informar os campos de filtro.
        /// </summary>
        internal void FiltrarListaDocs()
        {
            // The document number goes through as is, null included, and an empty
            // ValorCampoPrincipal becomes null.
            _documentoView
                .ViewModel
                .FiltrarLista(NumeroDocumento
                              ,string.IsNullOrEmpty(ValorCampoPrincipal) ? null : ValorCampoPrincipal);
        }

        /// <summary>
        /// Método: Gravar o numero do lacre para controle no filial.
        /// </summary>
        private void RealizarRompimentoDoLacre()
        {
            // The new entry hangs under the seal's metadata entry with CO_METADATA 225 (held in
            // agencia); if there is none, reading agencia's fields throws NullReferenceException.
            var agencia = Lacre.RL_AGRUPADOR_METADATA.FirstOrDefault(a => a.CO_METADATA == 225);

            // Active entry with code 1546 and content "0", in the same data group as agencia and
            // with agencia as its parent entry.
            var numeroLacre = new RL_AGRUPADOR_METADATA()
            {
                CO_METADATA = 1546,
                CO_GRUPO = Lacre.CO_SEQ_GRUPO,
                CO_TG_GRUPO_DADOS = agencia.CO_TG_GRUPO_DADOS,
                CO_AGRUPADOR_METADATA_PAI = agencia.CO_SEQ_AGRUPADOR_METADATA,
                DS_CONTEUDO = "0",
                ST_ATIVO = true
            };
            // The existing entries are copied into a new list, the new entry is appended, and the
            // new list replaces the collection on Lacre.
            var lista = new List<RL_AGRUPADOR_METADATA>();
            lista.AddRange(Lacre.RL_AGRUPADOR_METADATA);
            lista.Add(numeroLacre);
            Lacre.RL_AGRUPADOR_METADATA = lista;    
        }

        /// <summary>
        /// Método : Remove os itens que estão no Lacre para não ser retornado para a Agencia/Filial.
        /// </summary>
        private void RemoverItensDoLacre()
        {
            //Remover os Documentos.
            Lacre.RL_DOC_GRUPO.Where(a => a.DT_REMOCAO == null).ForEach(a =>
            {
              // Stamps the logged-in user on every document link that has no DT_REMOCAO; the
              // removal date itself is not set here.
              a.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;  
            });
            
            //Remover os Pacotes.
            Lacre.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(a => a.DT_REMOCAO == null).ForEach(a =>
            {
                // Same stamp for child package links that have no removal date.
                a.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;
            });

            // Deferred query, evaluated once by Any and again when the collection is built, so
            // both see the same pending links.
            var docGrupoParaRemover = Lacre.RL_DOC_GRUPO.Where(a => a.DT_REMOCAO == null);
            if (docGrupoParaRemover.Any())
            {
                // Sends only the pending document links, already stamped, to the service; nothing
                // is sent when none are pending.
                _agrupadorService.RemoverDocGrupoLista(new ObservableCollection<RL_DOC_GRUPO>(docGrupoParaRemover));
            }

            var agrupGrupoParaRemover = Lacre.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(a => a.DT_REMOCAO == null);
            if (agrupGrupoParaRemover.Any())
            {
                // Sends the pending child package links to the service the same way; nothing is
                // sent when none are pending.
                _agrupadorService.RemoverGrupoLista(new ObservableCollection<RL_AGRUPADOR_AGRUPADOR>(agrupGrupoParaRemover));
            }
        }

        #endregion
    }
}

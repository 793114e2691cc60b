/*
 * Records scanned documents, groups, pouches and seals as entry ("E") or exit ("S") movements
 * through the movement service, and shows each result with a colour, a sound and unit fields.
 * Identificar is the entry point. It sends plain codes to TramitarItem and resolves "LC"/"LB" seal
 * codes before calling TramitarLacre, which chooses one of three routines that build a batch of
 * movements and send it in one call. Every path leaves its result in TramiteRetorno, which
 * Identificar passes to ConfigurarRetorno. A serial scale fills Peso through chained callbacks.
 * The constructor loads the user's unit first because the company and route checks read it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.COM;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Common;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.POCO.Retorno;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.ServiceClient.MailService;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;
using WelvoZo.ProverImagem.Model.Pesquisa;
using WelvoZo.Util;
using WelvoZo.Util.Paginacao;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using TB_EMPRESA = WelvoZo.Corporativo.POCO.TB_EMPRESA;

namespace WelvoZo.Corporativo.Module.Malotes.Views.Expedicao
{
    /// <summary>
    /// NonShared gives each import its own instance, so scan state such as TramiteRetorno, Peso,
    /// AgrupadorLacre and the chosen units is never shared between two open screens.
    /// </summary>
    [Export(typeof(DespachoMaloteViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DespachoMaloteViewModel : CLViewModelBase
    {
        /// <summary>
        /// Used only to publish MaloteItemEvent when an entry scan finds a pouch movement addressed
        /// to the user's unit.
        /// </summary>
        readonly IEventAggregator _eventAggregator;

        readonly IRegionManager _regionManager;
        readonly IEmpresaService _empresaService;
        /// <summary>
        /// Pouch lookups for SaveMalote, CarregarUnidadeDestino and BuscarDadosEnvelope go through
        /// this service.
        /// </summary>
        readonly IMalotesService _maloteService;
        readonly IDocumentoService _documentoService;
        /// <summary>
        /// Seal and group lookups go through this service: the "LC"/"LB" searches in Identificar,
        /// the nested-seal check in TramitarItem, CarregarAgrupador, CarregarLacre and the
        /// label-unit save.
        /// </summary>
        readonly IAgrupadorService _agrupadorService;
        readonly ITramitacaoService _tramitacaoService;
        /// <summary>
        /// Read only by ValidaTramitePacote, to count unreviewed rejected images of a package
        /// before a SECAM exit.
        /// </summary>
        readonly IImagemRejeitadaService _imgRejeitadaService;
        /// <summary>
        /// Used to test whether a scanned or returned item is on loan, to find its latest loan and
        /// to log the return event.
        /// </summary>
        readonly IEmprestimoService _emprestimoService;
        /// <summary>
        /// Used only to queue the courier pickup e-mail after an accepted pouch exit.
        /// </summary>
        readonly IMailService _mailService;

        private string _corMalote = string.Empty;
        /// <summary>
        /// Scale attempt counter. VerificaPeso resets it to 1 and each timeout callback adds one.
        /// It drives the "n/5" progress text.
        /// </summary>
        private int _tentativasPeso = 1;
        private string _progressoBalanca;

        /// <summary>
        /// Set by CarregarUnidadeDestinoEmprestimo. Its setter raises no change notice, so the view
        /// sees a new value only when it reads the property again.
        /// </summary>
        private bool _isItemEmprestado;

        /// <summary>
        /// Last scale reading. It stays after a movement is sent and is reset only when
        /// VerificaPeso starts a new reading. Every builder attaches it only when StPeso is on and
        /// it is above zero.
        /// </summary>
        private decimal _peso;

        /// <summary>
        /// Assigned only when a document code is scanned, and not cleared by later scans of other
        /// kinds.
        /// </summary>
        private TipoGrupo _tipoGrupo;

        /// <summary>
        /// Nothing in this class changes it, so CanIdentificar always returns true and
        /// IdentificarCmd stays enabled.
        /// </summary>
        bool seIdentificar = true;

        /// <summary>
        /// When true, green or blue entry results outside route mode are accepted in the same scan
        /// through AceitarDivergir.
        /// </summary>
        private bool _isAceiteAutomatico;

        /// <summary>
        /// Weighing switch. When on, movements carry TA_TRAMITE_PESO and printed labels include the
        /// weight.
        /// </summary>
        bool _stPeso;

        /// <summary>
        /// When on, exit movements of pouches print a label after the service returns a saved
        /// movement.
        /// </summary>
        bool _isImpressao;

        /// <summary>
        /// One-shot bypass of the check-digit test in TramitarItem. Each movement routine sets it
        /// back to false once validation passes.
        /// </summary>
        private bool _semDV;

        /// <summary>
        /// SetMensagem and ConfigurarRetorno compare colours with these constants by exact string
        /// equality. Only green, red, yellow and blue have a sound, so grey, orange and purple
        /// results are silent.
        /// </summary>
        private const string COR_CINZA = "#FFABABAB";
        private const string COR_VEMELHO = "#FFDA0000";
        private const string COR_VERDE = "#FF42FF00";
        private const string COR_AMARELO = "#FFFFD200";
        private const string COR_AZUL = "#1E90FF";
        private const string COR_LARANJA = "#E2851B";
        private const string COR_ROXO = "#8A2BE2";

#region Construtor
        
        /// <summary>
        /// MEF supplies the services. The order inside matters: commands are registered first, and
        /// the user's unit is loaded before ValidarUsuarioJAD, ValidarUsuarioSOLREVIA and
        /// VisibilidadeCheckBoxRota read it.
        /// </summary>
        [ImportingConstructor]
        public DespachoMaloteViewModel(IEmpresaService empresaService,
            IMalotesService maloteService,
            IDocumentoService documentoService,
            IImagemRejeitadaService imgRejeitadaService,
            ITramitacaoService tramitacaoService,
            IAgrupadorService agrupadorService,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IEmprestimoService emprestimoService,
            IMailService mailService)
        {
            // The screen starts in item mode with no pending seal. Setting AgrupadorLacre to null
            // leaves AgrupadorLacreFirstTramite unchanged.
            AgrupadorLacre = null;
            StLacre = false;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _emprestimoService = emprestimoService;

            _empresaService = empresaService;
            _maloteService = maloteService;
            _documentoService = documentoService;
            _agrupadorService = agrupadorService;
            _tramitacaoService = tramitacaoService;
            _imgRejeitadaService = imgRejeitadaService;
            _mailService = mailService;
            
            RegistrarCommands();

            // A new Guid per instance. Identificar sends it in MaloteItemEventArgs, so subscribers
            // can tell which screen raised the event.
            Guid = System.Guid.NewGuid();

            var ic = new InstanceContext(this);


            // The user's unit must be loaded before the two checks below and the route check,
            // because all three read UnidadeUsuario.
            UnidadeUsuario = _empresaService.CapturarUnidade(UsuarioWPF.GetUser().Unidade);
            // Both checks may set the origin to the user's unit. If both matched, the second
            // writes the same values again.
            ValidarUsuarioJAD();
            ValidarUsuarioSOLREVIA();

            // Shows the route checkbox only for the SECAM or GEALC units from configuration.
            VisibilidadeCheckBoxRota();
        }

#endregion Construtor

#region Commands

        /// <summary>
        /// Executed with false by SerialComPort_PesoRecebido after a positive reading, so it must
        /// be assigned before the scale is used.
        /// </summary>
        public ICommand ExecuteModalPesoCmd { get; set; }

        public ICommand IdentificarCmd { get; private set; }
        public ICommand RemoverFilaCmd { get; private set; }

        public ICommand ModificarUnidadeCMD { get; set; }
        internal ICommand SetarUnidadeCmd { get; set; }
        /// <summary>
        /// Executed by TramitarItem after a yellow SECAM entry with no origin. RegistrarCommands
        /// does not assign it, so it must be set before such a scan.
        /// </summary>
        public ICommand SetAlterarUnidadeCmd { get; set; }
        /// <summary>
        /// Identificar executes SetarUnidadeOrigemCmd and SetarUnidadeDestinoCmd after each item
        /// result, and ConfigurarRetorno executes SetarUnidadeDestinoObrigatorioCmd.
        /// RegistrarCommands does not assign them, so they must be set before the first scan.
        /// </summary>
        internal ICommand SetarUnidadeOrigemCmd { get; set; }
        internal ICommand SetarUnidadeDestinoCmd { get; set; }
        internal ICommand SetarUnidadeDestinoObrigatorioCmd { get; set; }
        internal ICommand CarregarUnidadeDestinoCmd { get; set; }
        internal ICommand CarregarUnidadeDestinoEmprestimoCmd { get; set; }

        

        public ICommand SaveMaloteCmd { get; set; }
        public ICommand CarregarAgrupadorCmd { get; set; }
        
        public ICommand SalvarUnidadeCmd { get; set; }

        /// <summary>
        /// Executed when several seals share one number. The selection then comes back through
        /// CarregarLacre.
        /// </summary>
        public DelegateCommand AbrirModalSelecaoLacresCmd { get; set; }

        /// <summary>
        /// Only these commands are created here. Every other command property is left for the owner
        /// of the view model to assign.
        /// </summary>
        private void RegistrarCommands()
        {
            IdentificarCmd = new DelegateCommand(Identificar, CanIdentificar);
            SaveMaloteCmd = new DelegateCommand(SaveMalote);
            CarregarAgrupadorCmd = new DelegateCommand(CarregarAgrupador);
            // The string the command returns is always empty. The weight arrives later through the
            // serial port callbacks.
            VerificaPesoCmd = new AsyncCommand<string, string>(VerificaPeso);

            // Both take the code typed so far and may preset UnidadeDestino: from the pouch's
            // dispatch record, or from the unit that borrowed a loaned item.
            CarregarUnidadeDestinoCmd = new DelegateCommand<string>(CarregarUnidadeDestino);
            CarregarUnidadeDestinoEmprestimoCmd = new DelegateCommand<string>(CarregarUnidadeDestinoEmprestimo);

            SalvarUnidadeCmd = new DelegateCommand(SalvarUnidade);
        }

#endregion Commands

#region Properties

        /// <summary>
        /// Progress text for the scale dialog, written by VerificaPeso and by the timeout and error
        /// callbacks.
        /// </summary>
        public string ProgressoBalanca
        {
            get { return _progressoBalanca; }
            set
            {
                _progressoBalanca = value;
                RaisePropertyChanged(() => ProgressoBalanca);
            }
        }

        /// <summary>
        /// Plain setter with no change notice.
        /// </summary>
        public bool IsItemEmprestado
        {
            get { return _isItemEmprestado; }
            set { _isItemEmprestado = value; }
        }

        /// <summary>
        /// Plain setter with no change notice. The scale callbacks write it through this property.
        /// </summary>
        public decimal Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }

        public int TentativasPeso
        {
            get { return _tentativasPeso; }
            set { _tentativasPeso = value; }
        }

        public TipoGrupo TipoGrupo
        {
            get { return _tipoGrupo; }
        }

        public bool IsAceiteAutomatico
        {
            get { return _isAceiteAutomatico; }
            set { _isAceiteAutomatico = value; }
        }

        /// <summary>
        /// Switches Identificar between item scans and seal scans. It is an auto-property with no
        /// change notice.
        /// </summary>
        public bool StLacre { get; set; }
        public bool StPeso
        {
            get { return _stPeso; }
            set
            {
                _stPeso = value;
                RaisePropertyChanged(() => StPeso);
            }
        }
        public bool IsImpressao
        {
            get { return _isImpressao; }
            set
            {
                _isImpressao = value;
                RaisePropertyChanged(() => IsImpressao);
            }
        }
        public bool SemDV { get { return _semDV; } set { _semDV = value; } }

        /// <summary>
        /// Last service result. Every movement routine sets it to null before building its request,
        /// so a refusal leaves it null and Identificar skips the result display.
        /// </summary>
        public TramitacaoTOB TramiteRetorno { get; private set; }

		/// <summary>
		/// The stored value has no leading '#'. The getter adds it so the view gets a colour string
		/// such as "#FF0000".
		/// </summary>
		public string CorMalote { get { return "#" + _corMalote; } set { _corMalote = value; RaisePropertyChanged(() => CorMalote); } }
		/// <summary>
		/// Starts grey. SetMensagem replaces it with the colour of each result.
		/// </summary>
		private string _corSinal = COR_CINZA;
        public string CorSinal
        {
            get { return _corSinal; }
            set { _corSinal = value; RaisePropertyChanged(() => CorSinal); }
        }
        private string _codigo = string.Empty;
        /// <summary>
        /// The scanned or typed code. Identificar, TramitarItem's caller, SaveMalote,
        /// CarregarAgrupador, CarregarUnidadeDestinoEmprestimo and the SEDOC check all read it.
        /// </summary>
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; RaisePropertyChanged(() => Codigo); }
        }

        private TB_MALOTES maloteSelecionado;
        public TB_MALOTES MaloteSelecionado
        {
            get { return maloteSelecionado; }
            set { maloteSelecionado = value; RaisePropertyChanged(() => MaloteSelecionado); }
        }
        private TB_AGRUPADOR agrupador = null;
        /// <summary>
        /// The setter refreshes UnidadeModal from the group's label unit but raises no change
        /// notice for Agrupador itself.
        /// </summary>
        public TB_AGRUPADOR Agrupador
        {
            get { return agrupador; }
            set { agrupador = value; DefineUnidadeModal(); }
        }

        /// <summary>
        /// SalvarUnidade reads the company name from this field when it rebuilds the group's label
        /// view row.
        /// </summary>
        private TB_EMPRESA empresaModal = new TB_EMPRESA();
        public TB_EMPRESA EmpresaModal
        {
            get { return empresaModal; }
            set { empresaModal = value; RaisePropertyChanged(() => EmpresaModal); }
        }
        private TB_UNIDADE unidadeModal = new TB_UNIDADE();
        public TB_UNIDADE UnidadeModal
        {
            get { return unidadeModal; }
            set { unidadeModal = value; RaisePropertyChanged(() => UnidadeModal); }
        }

        private TB_DOCUMENTOS documento = null;
        public TB_DOCUMENTOS Documento
        {
            get { return documento; }
            set { documento = value; }
        }

        /// <summary>
        /// Default prompt. SetMensagem replaces it with the service message after each scan.
        /// </summary>
        private string mensagem = "Passe o leitor ou digite o código";
        public string Mensagem
        {
            get { return mensagem; }
            set { mensagem = value; RaisePropertyChanged(() => Mensagem); }
        }

        private Visibility semMalote = Visibility.Collapsed;
        public Visibility SemMalote
        {
            get { return semMalote; }
            set { semMalote = value; RaisePropertyChanged(() => SemMalote); }
        }

        private ObservableCollection<TB_MALOTE_ITENS> _listItensMalote;

        /// <summary>
        /// Cleared, along with ListaAgrupador and ListItensDocumento, whenever SetMensagem shows a
        /// red or yellow result.
        /// </summary>
        public ObservableCollection<TB_MALOTE_ITENS> ListItensMalote
        {
            get { return _listItensMalote; }
            set
            {
                _listItensMalote = value;
                RaisePropertyChanged(() => ListItensMalote);
            }
        }

        private ObservableCollection<TB_MALOTE_ITENS> _listItensDocumento;

        public ObservableCollection<TB_MALOTE_ITENS> ListItensDocumento
        {
            get { return _listItensDocumento; }
            set
            {
                _listItensDocumento = value;
                RaisePropertyChanged(() => ListItensDocumento);
            }
        }

        private ObservableCollection<TB_AGRUPADOR> listaAgrupador;

        public ObservableCollection<TB_AGRUPADOR> ListaAgrupador
        {
            get { return listaAgrupador; }
            set
            {
                listaAgrupador = value;
                RaisePropertyChanged(() => ListaAgrupador);
            }
        }

        /// <summary>
        /// The entry button starts fully opaque and the exit button faded, in line with txtModo
        /// starting as "E".
        /// </summary>
        private double btnSaidaOpacity = 0.15;
        public double BtnSaidaOpacity
        {
            get { return btnSaidaOpacity; }
            set
            {
                btnSaidaOpacity = value;
                RaisePropertyChanged(() => BtnSaidaOpacity);
            }
        }

        /// <summary>
        /// SaveMalote writes this unit's code into the pouch, so it must be set before
        /// SaveMaloteCmd runs.
        /// </summary>
        private TB_UNIDADE _unidadeOrigemConfigurada;
        public TB_UNIDADE UnidadeOrigemConfigurada
        {
            get { return _unidadeOrigemConfigurada; }
            set
            {
                _unidadeOrigemConfigurada = value;
                RaisePropertyChanged(() => UnidadeOrigemConfigurada);
            }
        }

        private TB_EMPRESA _empresaOrigemConfigurada;
        public TB_EMPRESA EmpresaOrigemConfigurada
        {
            get { return _empresaOrigemConfigurada; }
            set
            {
                _empresaOrigemConfigurada = value;
                RaisePropertyChanged(() => EmpresaOrigemConfigurada);
            }
        }

        private double btnEntradaOpacity = 1;
        public double BtnEntradaOpacity
        {
            get { return btnEntradaOpacity; }
            set
            {
                btnEntradaOpacity = value;
                RaisePropertyChanged(() => BtnEntradaOpacity);
            }
        }

        /// <summary>
        /// "E" for entry or "S" for exit. It is copied into ST_TIPO_ACAO of every movement, and
        /// several checks read the field directly rather than the property.
        /// </summary>
        private string txtModo = "E";
        public string TxtModo
        {
            get { return txtModo; }
            set
            {
                txtModo = value;
                RaisePropertyChanged(() => TxtModo);
            }
        }

        private string txtFila = string.Empty;

        /// <summary>
        /// Lista de números que serão importados para a fila
        /// </summary>
        /// <value>The TXT fila.</value>
        public string TxtFila
        {
            get { return txtFila; }
            set
            {
                txtFila = value;
                RaisePropertyChanged(() => TxtFila);
            }
        }

        /// <summary>
        /// Written by ConfigurarRetorno from the queue fields of each result, or emptied when there
        /// is no queue.
        /// </summary>
        private string _infoFila;

        public string InfoFila
        {
            get { return _infoFila; }
            set
            {
                _infoFila = value;
                RaisePropertyChanged(() => InfoFila);
            }
        }
        /// <summary>
        /// Loaded in the constructor, but the courier e-mail branch of TramitarItem writes the
        /// field directly with the origin unit and its phones. After such a scan it holds that
        /// unit, with no change notice.
        /// </summary>
        private TB_UNIDADE unidadeUsuario;
        /// <summary>
        /// Guarda o usuário origem do malote
        /// </summary>
        public TB_UNIDADE UnidadeUsuario
        {
            get { return unidadeUsuario; }
            set
            {
                unidadeUsuario = value;
                RaisePropertyChanged(() => UnidadeUsuario);
            }
        }

        /// <summary>
        /// The courier e-mail branch also overwrites this field directly with the destination
        /// loaded with its address, bypassing the setter.
        /// </summary>
        private TB_UNIDADE unidadeDestino;
        /// <summary>
        /// Guarda a unidade destino do malote
        /// </summary>
        public TB_UNIDADE UnidadeDestino
        {
            get { return unidadeDestino; }
            set
            {
                unidadeDestino = value;
                RaisePropertyChanged(() => UnidadeDestino);
            }
        }

        private TB_EMPRESA empresaDestino;

        public TB_EMPRESA EmpresaDestino
        {
            get { return empresaDestino; }
            set
            {
                empresaDestino = value;
                RaisePropertyChanged(() => EmpresaDestino);
            }
        }

        /// <summary>
        /// Null means "use the user's own unit". Every movement builder tests it for null before it
        /// picks the origin code and the active check.
        /// </summary>
        private TB_UNIDADE unidadeOrigem = null;
        public TB_UNIDADE UnidadeOrigem
        {
            get { return unidadeOrigem; }
            set
            {
                unidadeOrigem = value;
                RaisePropertyChanged(() => UnidadeOrigem);
            }
        }

        private TB_EMPRESA empresaOrigem = null;
        public TB_EMPRESA EmpresaOrigem
        {
            get { return empresaOrigem; }
            set
            {
                empresaOrigem = value;
                RaisePropertyChanged(() => EmpresaOrigem);
            }
        }

        private string infoAgrupador;
        public string InfoAgrupador
        {
            get { return infoAgrupador; }
            set
            {
                infoAgrupador = value;
                RaisePropertyChanged(() => InfoAgrupador);
            }
        }

        /// <summary>
        /// Set from the formatted number the service returns for an item scan.
        /// </summary>
        private string numeroItem;
        public string NumeroItem
        {
            get { return numeroItem; }
            set
            {
                numeroItem = value;
                RaisePropertyChanged(() => NumeroItem);
            }
        }
        #region Rota

        #region Campos

        /// <summary>
        /// Filled only when the origin is an agency. Other units change NomeUnidade alone, so an
        /// earlier agency number can stay on screen.
        /// </summary>
        private String _nuAgencia = String.Empty;
        private String _nomeUnidade = String.Empty;
        private ObservableCollection<RFID> _listRFID = new ObservableCollection<RFID>();
        /// <summary>
        /// Turned on when the scale reports an error or when five attempts time out, so the user
        /// can start a new reading.
        /// </summary>
        private Boolean _tentarNovamenteHabilitado = false;
        private bool _isUsuarioJAD = false;
        private bool _isUsuarioSOLREVIA = false;
        /// <summary>
        /// Route mode. It sends items through TramitarItemRota, sends seals through TramitarItem as
        /// one group, and shows green results as orange.
        /// </summary>
        private bool _isRota = false;
        private Visibility _visibilityRota = Visibility.Hidden;

        /// <summary>
        /// Seal waiting to be moved. Identificar looks up a new seal only while this is null.
        /// TramitarItem and ConfigurarRetorno clear it after use.
        /// </summary>
        private TB_AGRUPADOR _agrupadorLacre;
        private ObservableCollection<LacreSimpleObject> _listaLacresSelecao;

        #endregion

        #region Propriedades

        public String NuAgencia
        {
            get { return _nuAgencia; }
            set
            {
                _nuAgencia = value;
                RaisePropertyChanged(() => NuAgencia);
            }
        }

        public String NomeUnidade
        {
            get { return _nomeUnidade; }
            set
            {
                _nomeUnidade = value;
                RaisePropertyChanged(() => NomeUnidade);
            }
        }

        public ObservableCollection<RFID> ListRFID
        {
            get { return _listRFID; }
            set
            {
                _listRFID = value;
                RaisePropertyChanged(() => ListRFID);
            }
        }

        public Boolean TentarNovamenteHabilitado
        {
            get { return _tentarNovamenteHabilitado; }
            set
            {
                _tentarNovamenteHabilitado = value;
                RaisePropertyChanged(() => TentarNovamenteHabilitado);
            }
        }

        /// <summary>
        /// Set once by ValidarUsuarioJAD in the constructor. The setter raises no change notice.
        /// </summary>
        public bool IsUsuarioJAD
        {
            get { return this._isUsuarioJAD; }
            set { this._isUsuarioJAD = value; }
        }

        public bool IsUsuarioSOLREVIA
        {
            get { return this._isUsuarioSOLREVIA; }
            set { this._isUsuarioSOLREVIA = value; }
        }

        public Int16 EmpresaJad
        {
            get
            {
                // A missing or empty setting gives 0, so no real company matches. A value that is
                // present but not numeric makes Int16.Parse throw.
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["EmpresaJad"]))
                    return 0;

                return Int16.Parse(ConfigurationManager.AppSettings["EmpresaJad"]);
            }
        }

        /// <summary>
        /// Recipient of the pickup e-mail. It is null when the setting is absent.
        /// </summary>
        public string EmailJad { 
            get { return ConfigurationManager.AppSettings["EmailJadCentral"]; }
        }

        public string EmailGEALC
        {
            get { return ConfigurationManager.AppSettings["EmailGEALC"]; }
        }

        /// <summary>
        /// Follows the same rule as EmpresaJad for a missing, empty or non-numeric setting.
        /// </summary>
        public Int16 EmpresaSolrevia
        {
            get
            {
                if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["EmpresaSolrevia"]))
                    return 0;

                return Int16.Parse(ConfigurationManager.AppSettings["EmpresaSolrevia"]);
            }
        }

        /// <summary>
        /// The setter notifies the view. TramitarItem, TramitarLacre and ConfigurarRetorno read it
        /// at the moment they run.
        /// </summary>
        public Boolean IsRota
        {
            get { return this._isRota; }
            set
            {
                this._isRota = value;
                RaisePropertyChanged(() => IsRota);
            }
        }

        public Visibility VisibilityRota
        {
            get { return _visibilityRota; }
            set
            {
                _visibilityRota = value;
                RaisePropertyChanged(() => VisibilityRota);
            }
        }
        
        public TB_AGRUPADOR AgrupadorLacre
        {
            get{ return _agrupadorLacre; }
            set
            {
                _agrupadorLacre = value;

                if (_agrupadorLacre != null && _agrupadorLacre.TB_TRAMITE != null)
                {
                    // Keeps the earliest exit ("S") movement of the seal. Stays unchanged when the
                    // seal or its movement list is null.
                    AgrupadorLacreFirstTramite = _agrupadorLacre.TB_TRAMITE.OrderBy(a => a.DT_TRAMITE).Where(a => a.ST_TIPO_ACAO.Equals("S")).FirstOrDefault();
                }
            }
        }

        public TB_TRAMITE AgrupadorLacreFirstTramite { get; set; }

        /// <summary>
        /// Filled with one LacreSimpleObject per seal found when a seal number matches more than
        /// one seal.
        /// </summary>
        public ObservableCollection<LacreSimpleObject> ListaLacresSelecao
        {
            get { return _listaLacresSelecao; }
            set
            {
                _listaLacresSelecao = value;
                RaisePropertyChanged(() => ListaLacresSelecao);
            }
        }

        #endregion

        #endregion Rota

#endregion Properties

#region Commands

        public AsyncCommand<string, string> VerificaPesoCmd { get; set; }

#endregion Commands

#region Métodos Privados

        

        /// <summary>
        /// Define a unidade etiqueta da B.O.
        /// </summary>
        void DefineUnidadeModal()
        {
            // The label unit is replaced only when both the code and its view row are loaded.
            // Otherwise the previous UnidadeModal stays.
            if (Agrupador != null)
                if (Agrupador.CO_UNIDADE_ETIQUETA != null && Agrupador.VW_UNIDADE_ETIQUETA != null)
                    UnidadeModal = new TB_UNIDADE
                    {
                        CO_SEQ_UNIDADE = Agrupador.CO_UNIDADE_ETIQUETA.Value,
                        DS_NOME_UNIDADE = Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_UNIDADE,
                        DS_NOME_REGISTRO = Agrupador.VW_UNIDADE_ETIQUETA.DS_NOME_REGISTRO,
                        CO_EMPRESA = Agrupador.VW_UNIDADE_ETIQUETA.CO_EMPRESA
                    };
        }

        /// <summary>
        /// A scale error stops the retry chain at once. Only the retry button, enabled here, can
        /// start a new reading.
        /// </summary>
        void SerialComPort_ErroOcorrido(object sender, EventArgs e)
        {
            MessageBox.Show("Erro inesperado na balança!", "Balança",
                            MessageBoxButton.OK, MessageBoxImage.Error);
            ProgressoBalanca = "Erro inesperado.";
            TentarNovamenteHabilitado = true;
        }

        /// <summary>
        /// Each timeout registers the same three handlers again, so the retries form a chain of
        /// callbacks rather than a loop.
        /// </summary>
        void SerialComPort_TempoExcedido(object sender, EventArgs e)
        {
            TentativasPeso++;

            // The counter starts at 1 and goes up on each timeout. When it passes 5 the retries
            // stop, so at most five reads are requested per VerificaPeso.
            if (TentativasPeso > 5)
            {
                TentarNovamenteHabilitado = true;
                ProgressoBalanca = "Não foi possível recuperar o peso!";
            }
            else
            {
                ProgressoBalanca = string.Format("Comunicando com a balança: {0}/5", TentativasPeso);
                // Blocks the calling thread for one second before asking the scale again.
                System.Threading.Thread.Sleep(1000);
                // The same handlers are passed again, so the next timeout, error or reading comes
                // back to this class.
                SerialComPort.GetPeso(new EventHandler(SerialComPort_PesoRecebido),
                    new EventHandler(SerialComPort_TempoExcedido), new EventHandler(SerialComPort_ErroOcorrido));
            }
        }

        /// <summary>
        /// Reads the value kept by SerialComPort, so the weight comes from the last reading the
        /// port stored.
        /// </summary>
        void SerialComPort_PesoRecebido(object sender, EventArgs e)
        {
            Peso = SerialComPort.Peso;

            // Only a positive reading sends the item and closes the weight dialog. A zero reading
            // leaves the dialog open.
            if(Peso > 0)
            {
                ExecuteModalPesoCmd.Execute(false);
            }
        }

        /// <summary>
        /// The argument is ignored. The method only starts the first scale request and returns at
        /// once.
        /// </summary>
        string VerificaPeso(string obj)
        {
            TentarNovamenteHabilitado = false;
            // Resets the weight and the attempt count so a new reading never reuses the last
            // item's values.
            Peso = 0;
            TentativasPeso = 1;
            ProgressoBalanca = string.Format("Comunicando com a balança: {0}/5", TentativasPeso);
            SerialComPort.GetPeso(new EventHandler(SerialComPort_PesoRecebido),
                new EventHandler(SerialComPort_TempoExcedido), new EventHandler(SerialComPort_ErroOcorrido));
            return string.Empty;
        }

        /// <summary>
        /// The sound stream is chosen by exact colour match, so a colour outside the four sound
        /// constants shows the message silently.
        /// </summary>
        void SetMensagem(string msg, string corAlerta, bool mostraInfo)
        {
            CorSinal = corAlerta;
            UnmanagedMemoryStream stream = null;
            if (corAlerta == COR_VERDE)
                stream = Resources.Sinal_Verde;
            
            if (corAlerta == COR_VEMELHO)
                stream = Resources.Sinal_Vermelho;
            
            if (corAlerta == COR_AMARELO)
                stream = Resources.Sinal_Amarelo;

            if (corAlerta == COR_AZUL)
                stream = Resources.Sinal_Azul;
            
            if (stream != null)
            {
                var somAlerta = new SoundPlayer(stream);
                somAlerta.Play();
                somAlerta.Dispose();
            }
            
            Mensagem = msg;

            // Red and yellow results also empty the item lists on screen. Green and blue results
            // keep them.
            if (corAlerta == COR_VEMELHO || corAlerta == COR_AMARELO)
                LimparFormulario();
        }

		/// <summary>
		/// Enables IdentificarCmd. seIdentificar never changes here, so this always returns true.
		/// </summary>
		bool CanIdentificar() { return seIdentificar; }

        /// <summary>
        /// Identifica o código informado e realiza o trâmite do item ou do lacre
        /// </summary>
        private void Identificar()
        {
            // In item mode the scanned code goes straight to TramitarItem, which validates and
            // sends it.
            if (!StLacre)
            {
                TramitarItem(Codigo);
            }
            else
            {
                // A seal already chosen, for example through CarregarLacre after the selection
                // dialog, skips this lookup and goes straight to TramitarLacre.
                if (AgrupadorLacre == null)
                {
                    // Throws if the code is shorter than two characters. Only the "LC" and "LB"
                    // prefixes get past the next check.
                    var tipoLacre = Codigo.Substring(0, 2).ToUpper().ToUpper();

                    if (tipoLacre != "LC" && tipoLacre != "LB")
                    {
                        this.SetMensagem("Formato do número do lacre/lacre bag inválido.", COR_VEMELHO, false);
                        return;
                    }
                    
                    // Only GRUPO_LACRE or GRUPO_LACRE_BAG can come back here, because the prefix
                    // check above passed.
                    var tipoGrupo = GetTipoGrupo(tipoLacre);

                    if (tipoGrupo == TipoGrupo.GRUPO_LACRE_BAG)
                    {
                        // Seal bags can be moved only by users whose unit belongs to the JAD or
                        // SOLREVIA company.
                        if (!IsUsuarioSOLREVIA && !IsUsuarioJAD) 
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Trâmite de Lacre Bag somente é permitido por usuários lotados em unidades da JAD ou CEINP", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        // The include paths load the bag's pouches with their movements, origin
                        // units, dispatch records and items, which TramitarLacre and
                        // TramitarItensLacreBag read later.
                        var lacres = this._agrupadorService.FilterNotPaged(new Agrupador
                        {
                            TipoGrupo = TipoGrupo.GRUPO_LACRE_BAG,
                            Metadatas = new System.Collections.Generic.List<Metadata>
                            {
                                new Metadata
                                {
                                    // The search value is the code without its "LB" prefix, e.g.
                                    // "LB123" searches "123".
                                    Codigo = (Int16)SistemasWelvozo.SUADE,
                                    Valor = Codigo.Replace("LB", "")
                                }
                            }
                        },
                        new ObservableCollection<string> { "TB_MALOTES_LACRE_BAG.TB_TRAMITE.VW_UNIDADE_ORIGEM", "VW_USUARIO_CADASTRO", "TB_TRAMITE", "RL_AGRUPADOR_METADATA", "TB_MALOTES_LACRE_BAG.TB_MALOTE_ENVIO", "TB_MALOTES_LACRE_BAG.TB_MALOTE_ITENS" });

                        if (lacres == null || !lacres.Any())
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Este lacre bag não existe ou não tem malotes vinculados", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        // When several bags match, the first is taken without a selection dialog,
                        // unlike plain seals.
                        AgrupadorLacre = lacres.First();
                    }
                    if (tipoGrupo == TipoGrupo.GRUPO_LACRE)
                    {
                        // The include paths load the seal's pouches with their movements,
                        // documents and child groups, which the checks in TramitarLacre and
                        // TramitarItensLacre need.
                        var lacre = this._agrupadorService.FilterNotPaged(new Agrupador
                        {
                            TipoGrupo = TipoGrupo.GRUPO_LACRE,
                            Metadatas = new System.Collections.Generic.List<Metadata>
                        {
                            new Metadata
                            {
                                Codigo = (Int16)SistemasWelvozo.SUADE,
                                Valor = Codigo.Replace("LC", "")
                            }
                        }
},
                        new ObservableCollection<string> { "TB_MALOTES.TB_TRAMITE.VW_UNIDADE_ORIGEM", "VW_USUARIO_CADASTRO", "TB_TRAMITE", "VW_UNIDADE", "RL_AGRUPADOR_METADATA", "RL_DOC_GRUPO", "RL_DOC_GRUPO.TB_DOCUMENTOS", "RL_AGRUPADOR_AGRUPADOR_FILHOS", "RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO" });

                        if (lacre == null || !lacre.Any())
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Este lacre não existe ou não tem malotes vinculados", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        // When several seals share a number, the user picks one in a dialog and
                        // this method returns. The seal movement then runs later, after
                        // CarregarLacre sets AgrupadorLacre.
                        if (lacre.Count == 1)
                            AgrupadorLacre = lacre.First();
                        else
                            if (lacre.Count > 1)
                            {
                                ListaLacresSelecao = new ObservableCollection<LacreSimpleObject>(lacre.Select(l => new LacreSimpleObject(l)));
                                AbrirModalSelecaoLacresCmd.Execute();
                                return;
                            }
                    }
                }

                // Also reached when AgrupadorLacre was already set, so a seal chosen in the dialog
                // is moved on the next scan.
                this.TramitarLacre();
            }


            // Only SECAM users get the origin unit name (and agency number) filled on screen from
            // the returned movement.
            if (UsuarioWPF.UnidadeUsuario == Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]) && !StLacre)
            {
                // TramiteRetorno is null when TramitarItem stopped before the service call. An
                // origin code of 0 clears the unit name.
                if (TramiteRetorno != null
                    && TramiteRetorno.CoUnidadeOrigem != 0)
                {
                    // The unit is cast to TB_UNIDADE_AGENCIA when its type is AGENCIA, so the
                    // service must return that subtype for agencies.
                    UnidadeOrigem = this._empresaService.CapturarUnidade(TramiteRetorno.CoUnidadeOrigem);

                    if (unidadeOrigem.TB_TIPO_UNIDADE.CO_SEQ_TIPOUNIDADE == (int)TipoUnidade.AGENCIA)
                    {
                        NuAgencia = "AG: " + ((TB_UNIDADE_AGENCIA)unidadeOrigem).NU_AGENCIA;
                        NomeUnidade = unidadeOrigem.DS_NOME_UNIDADE;
                    }
                    else
                    {
                        NomeUnidade = unidadeOrigem.DS_NOME_UNIDADE;
                    }
                }
                else
                {
                    NomeUnidade = string.Empty;
                }
            }

            // Copies the origin and destination returned by the service into the screen. A code of
            // 0 clears the matching unit.
            if (!StLacre && TramiteRetorno != null)
            {
                //Unidade origem
                if (TramiteRetorno.CoUnidadeOrigem == 0)
                {
                    this.UnidadeOrigem = null;
                }
                else
                {
                    TB_UNIDADE unidadeTemp = this._empresaService.CapturarUnidade(TramiteRetorno.CoUnidadeOrigem);
                    this.EmpresaOrigem = unidadeTemp.TB_EMPRESA;
                    this.UnidadeOrigem = unidadeTemp;
                }
                // Receives the unit object, or null when the service reported no origin.
                this.SetarUnidadeOrigemCmd.Execute(this.UnidadeOrigem);

                //Unidade destino
                if (TramiteRetorno.CoUnidadeDestino == 0)
                {
                    this.UnidadeDestino = null;
                }
                else
                {
                    TB_UNIDADE unidadeTemp = this._empresaService.CapturarUnidade(TramiteRetorno.CoUnidadeDestino);
                    this.EmpresaDestino = unidadeTemp.TB_EMPRESA;
                    this.UnidadeDestino = unidadeTemp;
                }
                // Receives the destination code rather than the unit object. The code is 0 when no
                // destination was returned.
                this.SetarUnidadeDestinoCmd.Execute(TramiteRetorno.CoUnidadeDestino);

                // The formatted number shown on screen comes from the service, not from the typed
                // code.
                this.NumeroItem = TramiteRetorno.NuFormatado;

                // For non-SECAM users only, a clean entry (IdErro 0) can open the pouch edit view.
                if (UsuarioWPF.UnidadeUsuario != Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]) && !StLacre)
                    if (TramiteRetorno.Tramites != null && TramiteRetorno.Tramites.Any() && txtModo.Equals("E") && TramiteRetorno.IdErro == 0)
                    {
                        // Picks the latest top-level movement that carries a pouch. The pouch edit
                        // view is raised only when that movement was addressed to the user's own
                        // unit.
                        var tr = TramiteRetorno.Tramites.OrderBy(n => n.DT_TRAMITE)
                                                  .Where(n => !n.CO_TRAMITE_PAI.HasValue && n.CO_MALOTE.HasValue).LastOrDefault();

                        if(tr != null)
                        {
                            if(tr.CO_UNIDADE_DESTINO == UsuarioWPF.UnidadeUsuario)
                            {                            
                                // IsEdit is true and the pouch and movement ids come from the
                                // chosen movement, so subscribers open that pouch for editing.
                                var msg = new MaloteItemEventArgs
                                {
                                    CO_MALOTE = tr.CO_MALOTE,
                                    CoTramite = tr.CO_SEQ_TRAMITE,
                                    IsEdit = true,
                                    GUID = this.Guid
                                };
                            
                                // Published synchronously. Subscribers run before the colour and
                                // message are set by ConfigurarRetorno.
                                this._eventAggregator.GetEvent<MaloteItemEvent>().Publish(msg);
                            }
                        }                           
                    }

				// VIDA DECLÍNIO - SEDOC
	            if (TramiteRetorno != null && TramiteRetorno.Cor.Equals("VERDE"))
	            {
		            // Same split as in TramitarItem, e.g. "05123-4" gives prefix "05" and number
		            // "1234".
		            var tipoMaloteTramitado = Codigo.Substring(0, 2).ToUpper();
		            // The number keeps its check digit, because only the hyphen and the
		            // two-character prefix are removed.
		            var numeroMaloteTramitado = Codigo.Replace("-", "").Remove(0, 2);

		            // The same object comes back. A match inside turns its colour to "ROXO", which
		            // ConfigurarRetorno then shows as purple.
		            TramiteRetorno = VerificarPropostasVidaDeclinioSUADE(numeroMaloteTramitado, tipoMaloteTramitado, TramiteRetorno);
	            }
            }

            // Runs for both item and seal movements, so colour, sound and queue text are always
            // updated from the last result.
            if (TramiteRetorno != null)
                ConfigurarRetorno(TramiteRetorno);
        }

        /// <summary>
        /// Builds one movement from the scanned code, or from AgrupadorLacre in seal mode, runs the
        /// local checks, sends it and then applies the follow-ups: loan return, auto-accept, label
        /// printing, SECAM unit prompt and the courier e-mail.
        /// </summary>
        private void TramitarItem(string numeroFormatado)
        {
            try
            {
                string mensagemRetorno = string.Empty;
                // Kept for the auto-accept call further down.
                int coUsuarioEnvio = (int)UsuarioWPF.GetUser().CodUsuario;

                // Cleared first so a failed or stopped movement leaves no earlier result behind
                // for Identificar to show.
                TramiteRetorno = null;

                // The origin starts as UsuarioWPF.UnidadeUsuario. Choosing a UnidadeOrigem does
                // not change this code, because that unit is only tested for being active.
                var tramite = new TB_TRAMITE()
                {
                    CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
                    ST_TIPO_ACAO = txtModo,
                    CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario
                };

                if (UnidadeOrigem == null)
                {
                    tramite.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;

                    if (!UsuarioWPF.Unidade.ST_ATIVA)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("A unidade de origem informada está inativada!", "Documento", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                else
                {
                    if (!UnidadeOrigem.ST_ATIVA)
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("A unidade de origem informada está inativada!", "Documento", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }

                // Seal mode reaches this point only through TramitarLacre in route mode. The seal
                // skips the check-digit, pallet and destination handling below.
                if (StLacre)
                {
                    if (AgrupadorLacre == null)
                    {
                        this.SetMensagem("Lacre informado é inválido.", COR_VEMELHO, false);
                        return;
                    }

                    tramite.CO_GRUPO = AgrupadorLacre.CO_SEQ_GRUPO;

                    tramite.TB_AGRUPADOR = new TB_AGRUPADOR
                    {
                        CO_SEQ_GRUPO = AgrupadorLacre.CO_SEQ_GRUPO,
                        CO_TIPO_GRUPO = AgrupadorLacre.CO_TIPO_GRUPO
                    };

                    // The seal is cleared once its code is copied into the movement, so the next
                    // scan starts a new seal lookup.
                    AgrupadorLacre = null;
                }
                else
                {
                    // The first two characters pick the kind, e.g. "PC" for a package or "03" for
                    // a pouch type.
                    String tipo = numeroFormatado.Substring(0, 2).ToUpper();
                    // Drops hyphens and the two-character prefix, e.g. "DC123-4" gives "1234".
                    string numero = numeroFormatado.Replace("-", "").Remove(0, 2);

                    TipoGrupo tipoGrupo = GetTipoGrupo(tipo.ToUpper());
                    // Intragroup envelopes skip the check digit. SemDV skips it for a single scan,
                    // because it is reset further down.
                    if (tipoGrupo != TipoGrupo.GRUPO_ENVELOPE_INTRAGRUPO && !DigitoVerificador.VerificarDigito(numero) && !this._semDV)
                    {
                        // A numeric pouch prefix such as "03" falls to the default pouch wording.
                        // "CD" is not listed here, so a failed CD check also uses the pouch
                        // wording.
                        switch (tipo.ToUpper())
                        {
                            case "DC":
                                mensagemRetorno = string.Format(Resources.ERRO_022, "do documento");
                                break;
                            case "PC":
                                mensagemRetorno = string.Format(Resources.ERRO_022, "do pacote");
                                break;
                            case "PA":
                                mensagemRetorno = string.Format(Resources.ERRO_022, "da pasta");
                                break;
                            case "CA":
                            case "CX":
                                mensagemRetorno = string.Format(Resources.ERRO_022, "da caixa");
                                break;
                            case "MF":
                                mensagemRetorno = string.Format(Resources.ERRO_022, "do microfilme");
                                break;
                            case "PL":
                                mensagemRetorno = string.Format(Resources.ERRO_022, "do pallet");
                                break;
                            default:
                                mensagemRetorno = string.Format(Resources.ERRO_022, "do malote");
                                break;
                        }

                        this.SetMensagem(mensagemRetorno, COR_VEMELHO, false);
                        return;
                    }

                    if (tipo.Equals("DC") || tipo.Equals("CX") || tipo.Equals("CA") || tipo.Equals("MF") || tipo.Equals("PC") || tipo.Equals("CD") || tipo.Equals("PA") || tipo.Equals("PL"))
                    {
                        // For these prefixes the last digit is the check digit and is removed
                        // after checking, e.g. "1234" becomes "123".
                        numero = numero.Remove(numero.Length - 1, 1);
                    }

                    long numeroLong;
                    // Catches letters or overflow left after removing the prefix, before the
                    // number is used as a key.
                    if (!long.TryParse(numero, out numeroLong))
                    {
                        SetMensagem("Número informado é inválido.", COR_VEMELHO, false);
                        return;
                    }

                    // The item is sent in one of three ways: a document code, a group code with
                    // its type byte, or a pouch type and number.
                    if (tipoGrupo == TipoGrupo.GRUPO_DOCUMENTO)
                    {
                        _tipoGrupo = tipoGrupo;

                        tramite.CO_DOCUMENTO = numeroLong;
                    }
                    else if (tipoGrupo != TipoGrupo.GRUPO_ENVELOPE_INTRAGRUPO)
                    {
                        // The group code is narrowed from long to int for CO_GRUPO and
                        // CO_SEQ_GRUPO.
                        tramite.CO_GRUPO = (int)numeroLong;
                        tramite.TB_AGRUPADOR = new TB_AGRUPADOR
                        {
                            CO_SEQ_GRUPO = (int)numeroLong,
                            CO_TIPO_GRUPO = (byte)tipoGrupo
                        };
                    }
                    else
                    {
                        // The pouch type is read from the numeric prefix, e.g. "03" gives byte 3.
                        // A prefix with letters that reaches this branch throws, and the outer
                        // catch shows the message.
                        tramite.TB_MALOTES = new TB_MALOTES()
                        {
                            NU_TIPO_MALOTE = byte.Parse(int.Parse(tipo).ToString()),
                            NU_MALOTE = numeroLong
                        };
                    }

                    // With no destination chosen, CO_UNIDADE_DESTINO keeps its default value.
                    if (UnidadeDestino != null)
                    {
                        if (!UnidadeDestino.ST_ATIVA)
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("A unidade de destino informada está inativada!", "Documento", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        if (!StLacre)
                            tramite.CO_UNIDADE_DESTINO = UnidadeDestino.CO_SEQ_UNIDADE;
                    }

                    // Pallets may only move between units in CodigosArquivosWelvozo. A missing
                    // destination (0) also blocks the move.
                    if (tipoGrupo == TipoGrupo.GRUPO_PALLET && (!CodigosArquivosWelvozo.Contains(tramite.CO_UNIDADE_ORIGEM) || !CodigosArquivosWelvozo.Contains(tramite.CO_UNIDADE_DESTINO)))
                    {
                        Microsoft.Windows.Controls.MessageBox.Show("Trâmite de pallets permitido apenas para unidades galpões.", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // The one-shot check-digit bypass is cleared once the item passes validation.
                    this._semDV = false;

                    // Weight is attached only when weighing is on and a positive reading was
                    // taken.
                    if(this.StPeso && Peso > 0)
                    {
                        tramite.TA_TRAMITE_PESO = new TA_TRAMITE_PESO
                        {
                            TB_TRAMITE = tramite,
                            NU_PESO = Peso
                        };
                    }
                }

                // A document or group that is still inside an open seal (no removal date) must be
                // accepted through the seal, not on its own.
                if (tramite.CO_DOCUMENTO != null)
                {
                    // The document's group links are loaded with their groups, so the open-seal
                    // test below can read each group's type.
                    var doc = _documentoService.Load(new Documento { Codigo = tramite.CO_DOCUMENTO },
                                                    new ObservableCollection<string> {"RL_DOC_GRUPO", "RL_DOC_GRUPO.TB_AGRUPADOR", "RL_DOC_GRUPO.TB_AGRUPADOR.RL_AGRUPADOR_METADATA"});

                    if (doc.RL_DOC_GRUPO != null && doc.RL_DOC_GRUPO.Any()) 
                    {
                        // Only the first open seal link is reported. A document linked to a
                        // removed seal passes.
                        var Lacre = doc.RL_DOC_GRUPO.Where(rl => rl.TB_AGRUPADOR.CO_TIPO_GRUPO == (byte) TipoGrupo.GRUPO_LACRE && !rl.DT_REMOCAO.HasValue).Select(a => a.TB_AGRUPADOR).FirstOrDefault();

                        if (Lacre != null)
                        {
                            Microsoft.Windows.Controls.MessageBox.Show(String.Format("O documento {0} encontra-se no lacre {1}. Realize o aceite do lacre", doc.NUMERO_FORMATADO, Lacre.NUMERO_FORMATADO), "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }
                else if (tramite.CO_GRUPO != null)
                {
                    // The same open-seal test is applied to a group through its parent links.
                    var agr = this._agrupadorService.Load(new Agrupador { Codigo = tramite.CO_GRUPO }, new ObservableCollection<string>() { "RL_AGRUPADOR_AGRUPADOR_PAIS", "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI", "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI.RL_AGRUPADOR_METADATA" });

                    if (agr.RL_AGRUPADOR_AGRUPADOR_PAIS != null && agr.RL_AGRUPADOR_AGRUPADOR_PAIS.Any())
                    {
                        var lacre = agr.RL_AGRUPADOR_AGRUPADOR_PAIS.Where(rl => rl.TB_AGRUPADOR_PAI.CO_TIPO_GRUPO == (byte)TipoGrupo.GRUPO_LACRE && !rl.DT_REMOCAO.HasValue).Select(a => a.TB_AGRUPADOR_PAI).FirstOrDefault();

                        if (lacre != null)
                        {
                            Microsoft.Windows.Controls.MessageBox.Show(String.Format("O Agrupador {0} encontra-se no lacre {1}. Realize o aceite do lacre", agr.NUMERO_FORMATADO, lacre.NUMERO_FORMATADO), "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }

                // Checks again that origin and destination are active and, for SECAM package
                // exits, that no unreviewed rejected images remain.
                if (ValidaTramitePacote(tramite))
                {
                    // Route mode uses a separate service call. Otherwise the call also checks loan
                    // status.
                    TramiteRetorno = IsRota
                        ? _tramitacaoService.TramitarItemRota(tramite)
                        : _tramitacaoService.TramitarItemVerificacaoEmprestimo(tramite);

                    // Blue on entry into an archive unit means a loaned item came back, so the
                    // return is logged.
                    if (TramiteRetorno.Cor == "AZUL" && txtModo.Equals("E"))
                    {
                        // The origin must be an archive unit or the GEALC archive unit from
                        // configuration before the return is logged.
                        if (CodigosArquivosWelvozo.Contains(tramite.CO_UNIDADE_ORIGEM) || tramite.CO_UNIDADE_ORIGEM == short.Parse(ConfigurationManager.AppSettings["UnidadeGEALCArquivo"]))
                        {
                            // Logged with the codes of the movement that was sent, not the one the
                            // service returned.
                            RegistrarRetornoEmpréstimo(tramite);
                        }
                    }

                    if (IsAceiteAutomatico)
                    {
                        if (TramiteRetorno.Cor == "VERDE" || TramiteRetorno.Cor == "AZUL") 
                        {
                            // Auto-accept applies only to entries outside route mode. It accepts
                            // the latest top-level movement, and First throws if the result has
                            // none.
                            if (txtModo.Equals("E") && !IsRota)
                            {
                                long idTramite = TramiteRetorno.Tramites.OrderByDescending(t => t.DT_TRAMITE).Where(n => !n.CO_TRAMITE_PAI.HasValue).First().CO_SEQ_TRAMITE;
                                Int16 coUnidadeUsuario = UsuarioWPF.GetUser().Unidade;
                                // The user's unit and the sending user are passed. The empty text
                                // and false are the remaining arguments the service expects.
                                this._tramitacaoService.AceitarDivergir(idTramite, coUnidadeUsuario, coUsuarioEnvio, string.Empty, false, null);
                            }
                        }
                    }
                    
                    // Labels are printed only on exit, for pouch movements that got a saved
                    // movement id.
                    if(IsImpressao && txtModo.Equals("S"))
                    {
                        // A positive id on the last returned movement shows that it was saved.
                        // Only pouch movements print.
                        if (TramiteRetorno.Tramites != null && TramiteRetorno.Tramites.Last().CO_SEQ_TRAMITE > 0)
                            if (tramite.CO_MALOTE != null || tramite.TB_MALOTES != null)
                            {
                                // The label shows the user's unit as sender and the returned
                                // destination as receiver.
                                var unidTramite = this._empresaService.CapturarUnidade(TramiteRetorno.CoUnidadeDestino);

                                // With weighing on, the current Peso is printed even if no
                                // positive reading was taken.
                                if (StPeso)
                                    Impressao.ImprimirEtiquetaMalote(UsuarioWPF.Unidade, unidTramite, Peso);
                                else
                                    Impressao.ImprimirEtiquetaMalote(UsuarioWPF.Unidade, unidTramite);
                            }
                    }

                    // A SECAM entry with no known origin (yellow) opens the unit change prompt so
                    // the user can fill it in.
                    if (TramiteRetorno.Cor.Equals("AMARELO") 
                        && UsuarioWPF.UnidadeUsuario == Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]) 
                        && txtModo.Equals("E") 
                        && TramiteRetorno.CoUnidadeOrigem == 0)
                            if (tramite.CO_MALOTE != null || tramite.TB_MALOTES != null)
                                this.SetAlterarUnidadeCmd.Execute(null);
                                    
                }

                // This text is fixed and never null, so the check before the e-mail below always
                // passes.
                var mensagemEmail = "JAD Logística Ltda";
                // Despite its name, this receives the origin unit's full address, which the e-mail
                // body uses as the pickup address.
                string destino = "";
                // A courier pickup e-mail is queued only on accepted pouch exits from courier,
                // transport-branch or branch units.
                if (tramite.TB_MALOTES != null && this.txtModo == "S"
                    && TramiteRetorno != null && TramiteRetorno.IdErro == 0 && TramiteRetorno.Cor != "VERMELHO")
                {
                    // When no origin was chosen, or its code is 0, the origin is loaded from the
                    // code sent in the movement.
                    if (this.unidadeOrigem == null || this.unidadeOrigem.CO_SEQ_UNIDADE == 0)
                        this.unidadeOrigem = _empresaService.CapturarUnidade(tramite.CO_UNIDADE_ORIGEM);

                    if (unidadeOrigem.CO_TIPO_UNIDADE == (short)TipoUnidade.CONVENIO_JAD || unidadeOrigem.CO_TIPO_UNIDADE == (short)TipoUnidade.FILIAL_TRANSPORTADORA || unidadeOrigem.CO_TIPO_UNIDADE == (short)TipoUnidade.FILIAL)
                    {
                        // Writes the fields directly, so no property-change notice reaches the
                        // view.
                        this.unidadeUsuario = this._empresaService.LoadUnit(new Unidade
                        {
                            Codigo = this.unidadeOrigem.CO_SEQ_UNIDADE
                        }, new ObservableCollection<string> { "tb_endereco", "tb_endereco.rl_empresa_fones", "tb_endereco.rl_empresa_fones.tb_telefones" });

                        // The destination is loaded with its address and city. Its full address is
                        // built below but not placed in the message.
                        unidadeDestino = this._empresaService.LoadUnit(new Unidade
                        {
                            Codigo = tramite.CO_UNIDADE_DESTINO
                        }, new ObservableCollection<string> { "tb_endereco", "tb_endereco.ta_cidade", "tb_endereco.rl_empresa_fones", "tb_endereco.rl_empresa_fones.tb_telefones" });

                        // Each missing part of the address chain becomes an empty string, so a
                        // unit without an address still builds a message.
                        var unidOrigemEndereco = unidadeOrigem?.TB_ENDERECO?.DS_ENDERECO ?? string.Empty;
                        var unidOrigemEnderecoComplemento = unidadeOrigem?.TB_ENDERECO?.DS_COMPLEMENTO ?? string.Empty;
                        var unidOrigemEnderecoBairro = unidadeOrigem?.TB_ENDERECO?.DS_BAIRRO ?? string.Empty;
                        var unidOrigemEnderecoCidade = unidadeOrigem?.TB_ENDERECO?.TA_CIDADE?.DS_NOME ?? string.Empty;
                        destino = EnderecoFormat.MontarEnderecoCompleto(unidOrigemEndereco, unidOrigemEnderecoComplemento, unidOrigemEnderecoBairro, unidOrigemEnderecoCidade);

                        var unidDestinoEndereco = unidadeDestino?.TB_ENDERECO?.DS_ENDERECO ?? string.Empty;
                        var unidDestinoEnderecoComplemento = unidadeDestino?.TB_ENDERECO?.DS_COMPLEMENTO ?? string.Empty;
                        var unidDestinoEnderecoBairro = unidadeDestino?.TB_ENDERECO?.DS_BAIRRO ?? string.Empty;
                        var unidDestinoEnderecoCidade = unidadeDestino?.TB_ENDERECO?.TA_CIDADE?.DS_NOME ?? string.Empty;
                        var destinoEnderecoCompleto = EnderecoFormat.MontarEnderecoCompleto(unidDestinoEndereco, unidDestinoEnderecoComplemento, unidDestinoEnderecoBairro, unidDestinoEnderecoCidade);

                        string enderecoOrigem = unidadeOrigem.DS_NOME_FINAL;
                        string usuarioNome = UsuarioWPF.GetUser().Name;

                        if (mensagemEmail != null)
                        {
                            // The phone comes from the unit just loaded into unidadeUsuario. It is
                            // the first phone listed, or null when there are none.
                            var tFone = unidadeUsuario.Telefones != null && unidadeUsuario.Telefones.Any() ? unidadeUsuario.Telefones.First().NU_TELEFONE : null;
                            var corpoEmail = EmailHelper.MontarMensagemEmailCorretoraJad(mensagemEmail, enderecoOrigem, destino, tramite.TB_MALOTES.NUMERO_FORMATADO, usuarioNome, tFone);

                            // The e-mail is queued unsent with zero attempts and the current time
                            // as its queue entry time.
                            _mailService.EnviarEmail(new TB_FILA_EMAIL
                            {
                                DS_DE = "tecnologia@empresa.example",

                                DS_PARA = EmailJad,
                                DS_COPIA = EmailGEALC,
                                DS_ASSUNTO = "Coleta de malotes",
                                ST_ENVIO = false,
                                NU_TENTATIVAS = 0,
                                DT_ENTRADA_FILA = DateTime.Now,
                                DS_MENSAGEM = corpoEmail
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this method, including parse errors on codes or settings, ends
                // the scan with a message box. TramiteRetorno keeps whatever value it had reached.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// TRAMITAR LACRE
        /// </summary>
        private void TramitarLacre()
        {
            // Cleared first, so the loan check at the end sees nothing from an earlier scan when a
            // refusal returns early.
            TramiteRetorno = null;

			if (AgrupadorLacre == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Ocorreu um problema ao tentar identificar o lacre", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // In route mode the seal is moved as a single group through TramitarItem. The code
            // argument is unused there because StLacre takes the seal branch.
            if (IsRota)
            {
                TramitarItem("");
            }
            else
            {
                // Users of the JAD or SOLREVIA companies move a seal as its pouches. Every other
                // user moves its child groups and documents.
                if (IsUsuarioJAD || IsUsuarioSOLREVIA)
                {
                    if (AgrupadorLacre.CO_TIPO_GRUPO == (short)TipoGrupo.GRUPO_LACRE)
                    {
                        // The pouches and their movements come from the include paths of the "LC"
                        // lookup or of CarregarLacre.
                        if (AgrupadorLacre.TB_MALOTES == null || !AgrupadorLacre.TB_MALOTES.Any())
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Este lacre não existe ou não tem malotes vinculados", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        // A seal already moved from a unit of the user's own company (JAD or
                        // SOLREVIA) is refused, so the same carrier cannot register it twice.
                        if (AgrupadorLacre.TB_MALOTES.Any(p => p.TB_TRAMITE.Any(t => t.VW_UNIDADE_ORIGEM.CO_EMPRESA == (IsUsuarioJAD ? EmpresaJad : EmpresaSolrevia))))
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Este lacre já foi tramitado por uma unidade JAD", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                    if (AgrupadorLacre.CO_TIPO_GRUPO == (short)TipoGrupo.GRUPO_LACRE_BAG)
                    {
                        // Same two checks as for a seal, applied to the pouches inside the bag.
                        if (AgrupadorLacre.TB_MALOTES_LACRE_BAG == null || !AgrupadorLacre.TB_MALOTES_LACRE_BAG.Any())
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Este lacrebag não existe ou não tem malotes vinculados", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        if (AgrupadorLacre.TB_MALOTES_LACRE_BAG.Any(p => p.TB_TRAMITE.Any(t => t.VW_UNIDADE_ORIGEM.CO_EMPRESA == (IsUsuarioJAD ? EmpresaJad : EmpresaSolrevia))))
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Este lacrebag já foi tramitado por uma unidade JAD", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                    // An AgrupadorLacre of any other group type sends nothing here.
                    if (AgrupadorLacre.CO_TIPO_GRUPO == (short)TipoGrupo.GRUPO_LACRE)
                        TramitarItensLacreSolrevia(AgrupadorLacre);
                    else if (AgrupadorLacre.CO_TIPO_GRUPO == (short)TipoGrupo.GRUPO_LACRE_BAG)
                        TramitarItensLacreBag(AgrupadorLacre);
                }
                else
                {
                    // The message shows only when the seal has no active child groups and no
                    // active documents. Either one is enough to continue.
                    if (AgrupadorLacre.RL_AGRUPADOR_AGRUPADOR_FILHOS == null || AgrupadorLacre.RL_AGRUPADOR_AGRUPADOR_FILHOS.All(a => a.DT_REMOCAO != null))//Parte sem filhos
                        if (AgrupadorLacre.RL_DOC_GRUPO == null || AgrupadorLacre.RL_DOC_GRUPO.All(a => a.DT_REMOCAO != null))//Parte sem docs
                        {
                            Microsoft.Windows.Controls.MessageBox.Show("Este lacre não existe ou não tem documentos nem pacotes vinculados", "Protocolo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    // Reached when the seal has at least one active child group or one active
                    // document.
                    TramitarItensLacre(AgrupadorLacre);
                }
            }

            // Runs after every seal path, including refusals, and uses whatever TramiteRetorno
            // holds at that point.
            VerificarRetornoDeEmprestimoLacre();
        }

        /// <summary>
        /// After a blue seal result, logs a loan return for each returned entry that is the last
        /// state of a document or group in an archive unit.
        /// </summary>
        private void VerificarRetornoDeEmprestimoLacre()
        {
            if (TramiteRetorno != null)
            {
                if(TramiteRetorno.Cor == "AZUL")
                {
                    if(TramiteRetorno.Tramites != null)
                    {
                        // Only last-state entries into archive units for documents or groups are
                        // checked against open loans.
                        foreach (var tramite in TramiteRetorno.Tramites.Where(
                            a => a.ST_TIPO_ACAO == "E" && (a.CO_DOCUMENTO != null || a.CO_GRUPO != null) && CodigosArquivosWelvozo.Contains(a.CO_UNIDADE_DESTINO) && a.ST_ULTIMO_TRAMITE))
                        {
                            // Only items with an open loan get a return event. Other items in the
                            // seal are left alone.
                            if(_emprestimoService.VerificaEmprestimoItem(new EmprestimoItem{ CodigoDocumento = tramite.CO_DOCUMENTO, CodigoGrupo = tramite.CO_GRUPO}))//Verificar se é um item devolvido
                            {
                                RegistrarRetornoEmpréstimo(tramite);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The latest loan item must exist, because its id is read without a null check.
        /// </summary>
        private void RegistrarRetornoEmpréstimo(TB_TRAMITE tramite)
        {
            // Logs the return against the latest loan of the item.
            var item = _emprestimoService.FilterLastLoanItemNotPaged(new EmprestimoItem { CodigoDocumento = tramite.CO_DOCUMENTO, CodigoGrupo = tramite.CO_GRUPO }, null);

            // The event is stamped with the current user and the local time, using the DEVOLVIDO
            // event code.
            this._emprestimoService.SaveItemEvent(new TB_EVENTO_ITEM
            {
                CO_EMPRESTIMO_ITEM = item.CO_SEQ_EMPRESTIMO_ITEM,
                CO_USUARIO = UsuarioWPF.GetUser().CodUsuario,
                DS_OBSERVACAO = "Item devolvido de empréstimo",
                DT_EVENTO = DateTime.Now,
                CO_EVENTO = (byte)EventoItemEmprestimo.DEVOLVIDO
            });
        }

        /// <summary>
        /// TRAMITAR ITENS DO LACRE SOLREVIA
        /// </summary>
        private void TramitarItensLacreSolrevia(TB_AGRUPADOR lacre)
        {
            var tramites = new ObservableCollection<TB_TRAMITE>();

            TramiteRetorno = null;

            foreach (var malote in lacre.TB_MALOTES)
            {
                // The "00" format keeps the two-digit type prefix, e.g. type 3 and number 12345
                // give "0312345". Substring then gets "03" back.
                var numeroFormatado = malote.NU_TIPO_MALOTE.ToString("00") + malote.NU_MALOTE.ToString();
                var coTramite = numeroFormatado;
                String tipo = coTramite.Substring(0, 2).ToUpper();
                // The number has no hyphen, so only the two-digit type prefix is removed, e.g.
                // "0312345" gives "12345".
                string numero = coTramite.Replace("-", "").Remove(0, 2);

                TB_TRAMITE tramite = new TB_TRAMITE()
                                     {
                                         CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
                                         ST_TIPO_ACAO = txtModo,
                                         CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario
                                     };

                // Parses the prefix back to the type byte, e.g. "03" gives 3.
                tramite.TB_MALOTES = new TB_MALOTES()
                                     {
                                         NU_TIPO_MALOTE = byte.Parse(int.Parse(tipo).ToString()),
                                         NU_MALOTE = long.Parse(numero)
                                     };

                if (UnidadeOrigem == null)
                {
                    tramite.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;
                }

                // Every pouch in the seal is sent to the SECAM unit from configuration, not to the
                // chosen destination.
                if (UnidadeDestino != null && !StLacre)
                    tramite.CO_UNIDADE_DESTINO = Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]);

                // Every pouch in the seal carries the same weight reading.
                if(StPeso && Peso > 0)
                {
                    tramite.TA_TRAMITE_PESO = new TA_TRAMITE_PESO
                        {
                            TB_TRAMITE = tramite,
                            NU_PESO = Peso
                        };
                }

                // One failed check stops the whole seal, and nothing is sent to the service.
                if (!ValidaTramitePacote(tramite))
                    return;
                tramites.Add(tramite);
            }

            // Cleared only after every pouch passed validation and just before the batch is sent.
            _semDV = false;
            short coUnidadeUsuario = UsuarioWPF.GetUser().Unidade;
            int coUsuarioEnvio = (int)UsuarioWPF.GetUser().CodUsuario;
            TramiteRetorno = _tramitacaoService.TramitarLacreItemSolreviaVerificacaoEmprestimo(tramites, coUnidadeUsuario, coUsuarioEnvio);
        }

        /// <summary>
        /// TRAMITAR ITENS DO LACREBAG SOLREVIA E GEALC
        /// </summary>
        private void TramitarItensLacreBag(TB_AGRUPADOR lacreBag)
        {
            var tramites = new ObservableCollection<TB_TRAMITE>();

            TramiteRetorno = null;

            foreach (var malote in lacreBag.TB_MALOTES_LACRE_BAG)
            {
                TB_TRAMITE tramite = new TB_TRAMITE()
                {
                    CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
                    ST_TIPO_ACAO = txtModo,
                    CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario
                };

                // The pouch items are passed along with the type and number.
                tramite.TB_MALOTES = new TB_MALOTES()
                {
                    NU_TIPO_MALOTE = malote.NU_TIPO_MALOTE,
                    NU_MALOTE = malote.NU_MALOTE,
                    TB_MALOTE_ITENS = malote.TB_MALOTE_ITENS
                };

                if (UnidadeOrigem == null)
                    tramite.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;
                
                if (UnidadeDestino != null && !StLacre)
                    tramite.CO_UNIDADE_DESTINO = malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO;

                if(StPeso && Peso > 0)
                {
                    tramite.TA_TRAMITE_PESO = new TA_TRAMITE_PESO
                        {
                            TB_TRAMITE = tramite,
                            NU_PESO = Peso
                        };
                }

                // As with seals, one failed pouch stops the bag and nothing is sent.
                if (!ValidaTramitePacote(tramite))
                    return;
                tramites.Add(tramite);
            }

            _semDV = false;
            TramiteRetorno = _tramitacaoService.TramitarLacreBagItemVerificacaoEmprestimo(tramites);
        }

        /// <summary>
        /// TRAMITAR ITENS DO LACRE GEALC
        /// </summary>
        private void TramitarItensLacre(TB_AGRUPADOR lacre)
		{
			var tramites = new ObservableCollection<TB_TRAMITE>();

			TramiteRetorno = null;
            //GAVETAS
            foreach (var agr in lacre.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(rlFilho => rlFilho.DT_REMOCAO == null).Select(rlFilho => rlFilho.TB_AGRUPADOR_FILHO))
            {
                // Child groups are moved by group code with the same origin and destination rules
                // as documents.
                TB_TRAMITE tramite = new TB_TRAMITE()
                {
                    CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
                    ST_TIPO_ACAO = txtModo,
                    CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario,
                    CO_GRUPO = agr.CO_SEQ_GRUPO
                };

                if (UnidadeOrigem == null)
                    tramite.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;

                if (UnidadeDestino != null)
                    tramite.CO_UNIDADE_DESTINO = UnidadeDestino.CO_SEQ_UNIDADE;

                if (StPeso && Peso > 0)
                {
                    tramite.TA_TRAMITE_PESO = new TA_TRAMITE_PESO
                        {
                            TB_TRAMITE = tramite,
                            NU_PESO = Peso
                        };
                }

                // Child groups go through ValidaTramitePacote. The documents below get their
                // origin and destination checks inline instead.
                if (!ValidaTramitePacote(tramite))
                    return;

                tramites.Add(tramite);
            }

            // Removed links and inactive documents are left out of the seal move.
            foreach (var doc in (lacre.RL_DOC_GRUPO.Where(docGrupo => docGrupo.DT_REMOCAO == null && docGrupo.TB_DOCUMENTOS.ST_ATIVO)).Select(docGrupo => docGrupo?.TB_DOCUMENTOS))
			{
				TB_TRAMITE tramite = new TB_TRAMITE()
				{
					CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
					ST_TIPO_ACAO = txtModo,
					CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario,
					CO_DOCUMENTO = doc.CO_SEQ_DOCUMENTO
				};

				// A refusal here returns before the service call, so group movements already built
				// are dropped too.
				if (UnidadeOrigem == null)
				{
					if (!UsuarioWPF.Unidade.ST_ATIVA)
					{
						Microsoft.Windows.Controls.MessageBox.Show("A unidade do usuário está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
						return;
					}
					tramite.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;
				}
				else
				{
					if (!UnidadeOrigem.ST_ATIVA)
					{
						Microsoft.Windows.Controls.MessageBox.Show("A unidade de origem está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
						return;
					}
				}

				if (UnidadeDestino != null)
				{
					if (!UnidadeDestino.ST_ATIVA)
					{
						Microsoft.Windows.Controls.MessageBox.Show("A unidade de destino está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
						return;
					}
					tramite.CO_UNIDADE_DESTINO = UnidadeDestino.CO_SEQ_UNIDADE;
				}

                if (StPeso && Peso > 0)
                {
                    tramite.TA_TRAMITE_PESO = new TA_TRAMITE_PESO
                        {
                            TB_TRAMITE = tramite,
                            NU_PESO = Peso
                        };
                }

                tramites.Add(tramite);
			}

			// The seal itself is moved last, after its contents. A missing destination is sent as
			// 0.
			tramites.Add(new TB_TRAMITE()
			{
				CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
				ST_TIPO_ACAO = txtModo,
				CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario,
				CO_GRUPO = lacre.CO_SEQ_GRUPO,
				CO_UNIDADE_DESTINO = UnidadeDestino == null ? (short)0 : UnidadeDestino.CO_SEQ_UNIDADE,
                TA_TRAMITE_PESO = !StPeso || Peso <= 0 ? null : new TA_TRAMITE_PESO { NU_PESO = Peso }
			});

            this._semDV = false;
			// Cleared only once the whole list is built. An early return keeps the bypass for the
			// next scan.
			TramiteRetorno = _tramitacaoService.TramitarLacreGealcItemVerificacaoEmprestimo(tramites);
		}

        /// <summary>
        /// Matching is exact and case-sensitive. Callers upper-case the prefix first, except where
        /// a numeric prefix is passed.
        /// </summary>
        private static TipoGrupo GetTipoGrupo(string sigla)
        {
            if (sigla == "DC")
                return TipoGrupo.GRUPO_DOCUMENTO;
            if (sigla == "PC")
                return TipoGrupo.GRUPO_PACOTE;
            if (sigla == "CX")
                return TipoGrupo.GRUPO_CAIXA;
            if (sigla == "CA")
                return TipoGrupo.GRUPO_CAIXA_ARQUIVO;
            if (sigla == "MF")
                return TipoGrupo.GRUPO_MICROFILME;
            if (sigla == "PA")
                return TipoGrupo.GRUPO_PASTA;
            if (sigla == "CD")
                return TipoGrupo.GRUPO_CAIXA_DIGITALIZACAO;
            if (sigla == "PL")
                return TipoGrupo.GRUPO_PALLET;
            if (sigla == "LC")
                return TipoGrupo.GRUPO_LACRE;
            if (sigla == "LB")
                return TipoGrupo.GRUPO_LACRE_BAG;

            // Any other prefix, including numeric pouch types such as "01", is read as an
            // intragroup envelope.
            return TipoGrupo.GRUPO_ENVELOPE_INTRAGRUPO;
        }

        /// <summary>
        /// Checks run in this order: origin active, destination active, then the rejected-image
        /// test, which applies only to package exits from SECAM. Each refusal shows its own
        /// message.
        /// </summary>
        private bool ValidaTramitePacote(TB_TRAMITE tramite)
        {
            if(UnidadeOrigem == null)
            {
                if (!UsuarioWPF.Unidade.ST_ATIVA)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("A unidade do usuário está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }
            else
            {
                if (!UnidadeOrigem.ST_ATIVA)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("A unidade de origem está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }
            
            if (UnidadeDestino != null)
            {
                if (!UnidadeDestino.ST_ATIVA)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("A unidade de destino está inativada!", "Trâmite", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            // The rejected-image check applies only to SECAM exits of real packages. Every other
            // case passes once the units are active.
            if (tramite.TB_AGRUPADOR == null || tramite.TB_AGRUPADOR.CO_SEQ_GRUPO <= 0)
                return true;

            // The group code of the package is the key for the rejected-image search.
            var idPacote = tramite.TB_AGRUPADOR.CO_SEQ_GRUPO;

            if (tramite.TB_AGRUPADOR.CO_TIPO_GRUPO != (byte)TipoGrupo.GRUPO_PACOTE)
                return true;
            
            if (!TxtModo.Equals("S"))
                return true;
                
            // The origin compared is the code placed in the movement, not UnidadeOrigem.
            if (tramite.CO_UNIDADE_ORIGEM != Int16.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]))
                return true;

            // A page size of one is enough, since only the total count is read.
            var paginacao = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 1 };
            // The pager is passed by reference. The service fills its total, and only images not
            // yet reviewed count.
            _imgRejeitadaService.FiltrarImagemRejeitada(new ImagemRejeitada { NuPacote = idPacote, Revisada = false }, ref paginacao);

            if (paginacao.TotalRegistros <= 0)
                return true;

            Microsoft.Windows.Controls.MessageBox.Show("Este trâmite não pode ser realizado pois o pacote contém imagens rejeitadas", "Trâmite",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
            return false;
        }

        /// <summary>
        /// Ação para salvar o Malote do optionFromMalote
        /// </summary>
        private void SaveMalote()
        {
            // Splits the code, e.g. "03123-4" gives type 3 and number 1234. The check digit stays
            // in the number.
            string nu_tipo_malote = Codigo.Substring(0, 2);
            TB_MALOTES _malote = new TB_MALOTES();

            Malote maloteFilter = new Malote();

            maloteFilter = new Malote
                               {
                                   Numero =
                                       Int64.Parse(Codigo.Remove(0, 2).Replace("-", "")),
                                   TipoMalote =
                                       byte.Parse(int.Parse(nu_tipo_malote).ToString())
                               };

            var paginacao = new ObservableCollection<string> {"TB_MALOTE_ENVIO"};
            // The pouch is loaded with its dispatch record before the unit is changed.
            _malote = _maloteService.Load(maloteFilter, paginacao);

            // The pouch is moved to the configured origin unit, then updated and saved in two
            // service calls in that order.
            _malote.CO_UNIDADE = UnidadeOrigemConfigurada.CO_SEQ_UNIDADE;
            _maloteService.AtualizarMalote(_malote);
            _maloteService.Save(_malote);
        }

        /// <summary>
        /// Loads the group for the typed code so its label unit can be shown and changed through
        /// UnidadeModal.
        /// </summary>
        private void CarregarAgrupador()
        {
            // Documents and the "01" and "02" pouch types have no group, so no group is loaded for
            // them.
            if (Codigo.StartsWith("DC") || Codigo.StartsWith("01") || Codigo.StartsWith("02"))
                Agrupador = null;
            else
            {
                // Keeps the digits between the prefix and the hyphen, e.g. "PC123-4" gives "123".
                var codigo = Codigo.Substring(2);
                if(codigo.IndexOf("-") > -1)
                {
                    codigo = codigo.Substring(0, codigo.IndexOf("-"));
                }
                long tmpCodigo;
                // A non-numeric middle part, e.g. from "PCX1-2", clears the group.
                if (long.TryParse(codigo, out tmpCodigo))
                {
                    var paginacao = new[]
                                    {
                                        "TA_TIPO_GRUPO",
                                        "VW_PRODUTO.VW_UNIDADE",
                                        "VW_UNIDADE", "VW_TIPO_DOCUMENTO",
                                        "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA",
                                        "VW_USUARIO_CADASTRO",
                                        "VW_UNIDADE_ETIQUETA"
                                    };
                    // VW_UNIDADE_ETIQUETA is included so the Agrupador setter can fill
                    // UnidadeModal through DefineUnidadeModal.
                    Agrupador = _agrupadorService.Load(new Agrupador { Codigo = tmpCodigo },
                                                      new ObservableCollection<string>(paginacao));
                }
                else
                    Agrupador = null;
            }
        }

        /// <summary>
        /// Each list is cleared in place only when it exists, so bindings to the same collections
        /// stay attached.
        /// </summary>
        private void LimparFormulario()
        {
            if (ListItensMalote != null)
                ListItensMalote.Clear();
            if (this.ListaAgrupador != null)
                this.ListaAgrupador.Clear();
            if (this.ListItensDocumento != null)
                this.ListItensDocumento.Clear();
        }

        private void ConfigurarRetorno(TramitacaoTOB tramiteTob)
        {
            var cor = COR_CINZA;
            // Unknown colour names leave the default grey. The checks run in order, so a later
            // match replaces an earlier one.
            if (tramiteTob.Cor.Equals("VERMELHO")) { cor = COR_VEMELHO; }
            if (tramiteTob.Cor.Equals("AMARELO")) { cor = COR_AMARELO; }
            if (tramiteTob.Cor.Equals("VERDE")) { cor = COR_VERDE; }
            if (tramiteTob.Cor.Equals("AZUL")) { cor = COR_AZUL; }
            // In route mode, green shows as orange. It overrides the green set above.
            if (tramiteTob.Cor.Equals("VERDE") && this.IsRota) { cor = COR_LARANJA; }
			if (tramiteTob.Cor.Equals("ROXO")) { cor = COR_ROXO; }

            if (tramiteTob.IdErro == 6)
            {
				// Unidade destino está null e não consegue editar, inserir o código zerado antes
                this.SetarUnidadeDestinoObrigatorioCmd.Execute(0);
            }

            // E.g. queue 7 with 2 of 10 pouches read gives "Fila: 7 - 2/10". No queue (0) leaves
            // the text empty.
            this.InfoFila = tramiteTob.NuFila > 0 ? string.Format("Fila: {0} - {1}/{2}", tramiteTob.NuFila,
                tramiteTob.QtdeMaloteFila, tramiteTob.QtdeTotalFila) : string.Empty;
            // The third argument is not read by SetMensagem.
            SetMensagem(tramiteTob.Messagem, cor, true);
            // Clears the pending seal after every result, item scans included, so the next seal
            // scan always starts a fresh lookup.
            this.AgrupadorLacre = null;
        }

		/// <summary>
		/// Presets the destination from a pouch's dispatch record while the code is typed, e.g.
		/// "03123-4" gives type 3 and number 1234.
		/// </summary>
		private void CarregarUnidadeDestino(string nuDigitado)
		{
			int length = nuDigitado.Length;

			// Codes of four characters or fewer are ignored, as too short to hold a type and a
			// number.
			if (length > 4)
			{
                var tipo = nuDigitado.Substring(0, 2).ToUpper();
				var numero = nuDigitado.Replace("-", "").Remove(0, 2);

				long tmpNumero;
				byte tmpTipo;
				// Only fully numeric codes (numeric type prefix) can be pouches, so lettered
				// prefixes are skipped.
				if (Int64.TryParse(numero, out tmpNumero) && Byte.TryParse(tipo, out tmpTipo))
				{
					// A pouch without a dispatch record leaves the current destination unchanged.
					var malote = _maloteService.CapturarMaloteEnvio(Int64.Parse(numero), Byte.Parse(tipo));

					if (malote != null && malote.TB_MALOTE_ENVIO != null)
					{
						malote.TB_MALOTE_ENVIO.UnidadeDestino = _empresaService.CapturarUnidade(malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO);

						this.UnidadeDestino = malote.TB_MALOTE_ENVIO.UnidadeDestino;
					}
				}
			}
		}

        /// <summary>
        /// On exit scans from archive units, presets the destination of a loaned document or group
        /// to the unit that requested it.
        /// </summary>
        private void CarregarUnidadeDestinoEmprestimo(string numeroFormatado)
        {
            // Reset on every call, so a code that is not on loan clears the earlier flag.
            IsItemEmprestado = false;

            if (string.IsNullOrEmpty(numeroFormatado) || numeroFormatado.Length < 4)
            {
                return;
            }

            var tipo = numeroFormatado.Substring(0, 2).ToUpper();
            long numero = 0;
            if (numeroFormatado.Contains("-"))
            {
                // Removes the type prefix and the last two characters (hyphen and check digit) by
                // text replacement, e.g. "DC123-4" gives "123".
                if (!Int64.TryParse(numeroFormatado.Replace(tipo, "").Replace(numeroFormatado.Substring(numeroFormatado.Length - 2, 2), ""), out numero))
                {
                    return;
                }
            }
            else if (!Int64.TryParse(numeroFormatado.Replace(tipo, ""), out numero))
            {
                return;
            }

            // On exit from an archive unit, a loaned item's destination is preset to the unit that
            // borrowed it.
            if (txtModo.Equals("S"))
            {
                if (CodigosArquivosWelvozo.Contains(UsuarioWPF.GetUser().Unidade) || UsuarioWPF.GetUser().Unidade == short.Parse(ConfigurationManager.AppSettings["UnidadeGEALCArquivo"]))
                {
                    var emprestimoItem = new EmprestimoItem();

                    // The document or group choice reads the Codigo property, not the argument.
                    if (Codigo.StartsWith("DC"))
                    {
                        emprestimoItem.CodigoDocumento = numero;
                    }
                    else
                    {
                        emprestimoItem.CodigoGrupo = numero;
                    }

                    if (_emprestimoService.VerificaEmprestimoItem(emprestimoItem))
                    {
                        var paginacao = new ObservableCollection<string> {"TB_EMPRESTIMO"};
                        var item = _emprestimoService.FilterLastLoanItemNotPaged(emprestimoItem, paginacao);
                        if (item != null)
                        {
                            // Codigo is overwritten with the argument so the scan uses the same
                            // code that matched the loan.
                            Codigo = numeroFormatado;
                            UnidadeDestino = _empresaService.CapturarUnidade(item.TB_EMPRESTIMO.CO_UNIDADE_REQUISITANTE);
                            IsItemEmprestado = true;
                        }
                    }
                }
            
            }
        }

        /// <summary>
        /// Altera a unidade etiqueta da B.O.
        /// </summary>
        private void SalvarUnidade()
        {
            if (UnidadeModal != null && UnidadeModal.CO_SEQ_UNIDADE > 0)
            {
                // Saves only when the label unit really changes.
                if (!(Agrupador.CO_UNIDADE_ETIQUETA == UnidadeModal.CO_SEQ_UNIDADE))
                {
                    Agrupador.CO_UNIDADE_ETIQUETA = UnidadeModal.CO_SEQ_UNIDADE;
                    // The save runs before the view row is rebuilt. If the save throws, the screen
                    // keeps the old name.
                    _agrupadorService.Save(Agrupador);

                    //Atualiza o nome da unidade na tela
                    Agrupador.VW_UNIDADE_ETIQUETA = new VW_UNIDADE
                        {
                            CO_SEQ_UNIDADE = UnidadeModal.CO_SEQ_UNIDADE,
                            DS_NOME_UNIDADE = UnidadeModal.DS_NOME_UNIDADE,
                            DS_NOME_REGISTRO = UnidadeModal.DS_NOME_REGISTRO,
                            CO_EMPRESA = UnidadeModal.CO_EMPRESA,
                            DS_NOME_EMPRESA = empresaModal.DS_NOME_EMPRESA
                        };
                }
            }
        }

        /// <summary>
        /// Called from the constructor after UnidadeUsuario is loaded. A zero or missing EmpresaJad
        /// setting matches no company.
        /// </summary>
        public void ValidarUsuarioJAD()
        {
            // JAD and SOLREVIA users always move from their own unit, so origin is fixed to it.
            this.IsUsuarioJAD = this.UnidadeUsuario.CO_EMPRESA.Equals(this.EmpresaJad);

            if (this.IsUsuarioJAD)
            {
                this.EmpresaOrigem = this.UnidadeUsuario.TB_EMPRESA;
                this.UnidadeOrigem = this.UnidadeUsuario;
            }
        }

        /// <summary>
        /// Mirrors ValidarUsuarioJAD for EmpresaSolrevia. When both match, this one runs last.
        /// </summary>
        public void ValidarUsuarioSOLREVIA()
        {
            this.IsUsuarioSOLREVIA = this.UnidadeUsuario.CO_EMPRESA.Equals(this.EmpresaSolrevia);

            if (this.IsUsuarioSOLREVIA)
            {
                this.EmpresaOrigem = this.UnidadeUsuario.TB_EMPRESA;
                this.UnidadeOrigem = this.UnidadeUsuario;
            }
        }

        private void VisibilidadeCheckBoxRota()
        {
            // Both settings are parsed on each call, so a missing or non-numeric value throws in
            // the constructor.
            var usuarioPermitidoRota = this.UnidadeUsuario.CO_SEQ_UNIDADE.Equals(short.Parse(ConfigurationManager.AppSettings["UnidadeSECAM"]))
                                       || this.UnidadeUsuario.CO_SEQ_UNIDADE.Equals(short.Parse(ConfigurationManager.AppSettings["UnidadeGEALC"]));

            // Hidden, not Collapsed, so the layout keeps the checkbox's space.
            this.VisibilityRota = usuarioPermitidoRota ? Visibility.Visible : Visibility.Hidden;
        }

        private bool VerificaAgrupadorSolrevia(TB_AGRUPADOR agr)
        {
            return agr != null && agr.VW_UNIDADE != null && agr.VW_UNIDADE.CO_EMPRESA == this.EmpresaSolrevia;
        }

        /// <summary>
        /// Called once the user picks a seal in the selection dialog. The include list matches the
        /// "LC" lookup in Identificar, so TramitarLacre finds the same data.
        /// </summary>
        internal void CarregarLacre(int coLacre)
        {
            AgrupadorLacre = _agrupadorService.Load(new Agrupador { Codigo = coLacre },
                      new ObservableCollection<string>
                {
                    "TB_MALOTES.TB_TRAMITE.VW_UNIDADE_ORIGEM",
                    "VW_USUARIO_CADASTRO",
                    "TB_TRAMITE",
                    "VW_UNIDADE",
                    "RL_AGRUPADOR_METADATA",
                    "RL_DOC_GRUPO",
                    "RL_DOC_GRUPO.TB_DOCUMENTOS",
                    "RL_AGRUPADOR_AGRUPADOR_FILHOS",
                    "RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO"
                });
        }

	    /// <summary>
	    /// The parameter has the same name as the property and hides it here. The same object is
	    /// returned, and any colour change is made on it by BuscarProdutosVidaDeclinio.
	    /// </summary>
	    private TramitacaoTOB VerificarPropostasVidaDeclinioSUADE(string numeroMalote, string tipoMalote, TramitacaoTOB TramiteRetorno) 
        {
            //Buscar Códigos Referentes a Configuração
            int CoUnidadeSEDOC;
            string[] CoProdutoVida;
            // The settings are read and parsed on every green item scan.
            this.BuscarChavesPropostaVidaConfig(out CoUnidadeSEDOC, out CoProdutoVida);

            // The check runs only for envelope entries into the SEDOC unit from configuration.
            if (this.TxtModo == "E" && this.unidadeDestino != null && unidadeDestino.CO_SEQ_UNIDADE == CoUnidadeSEDOC && GetTipoGrupo(tipoMalote) == TipoGrupo.GRUPO_ENVELOPE_INTRAGRUPO)
            {
                //Buscar Dados do Envelope
                var malotePai = this.BuscarDadosEnvelope(numeroMalote, tipoMalote);

                //Verificar os itens do envelope se existe algum produto vida declínio
                this.BuscarProdutosVidaDeclinio(malotePai, CoProdutoVida, numeroMalote, TramiteRetorno);
            }

            return TramiteRetorno;
        }

		private TB_MALOTES BuscarDadosEnvelope(string numeroMalote, string tipo)
		{
			// The number must be numeric. The check digit is still part of it when it comes from
			// Identificar.
			var maloteGet = _maloteService.FilterNotPaged(new Malote
			{
				Numero = long.Parse(numeroMalote)
			},
				new ObservableCollection<string>()
				{
					"TB_MALOTE_ITENS", 
					"TB_MALOTE_ITENS.TB_DOCUMENTOS", 
					"TB_MALOTE_ITENS.TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO", 
					"TB_MALOTE_ITENS.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA", 
					"TB_MALOTE_ITENS.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA.VW_TIPO_METADATA"
				});

			// The service filters by number only, so the pouch type is matched here. The result is
			// null when no type matches.
			return maloteGet.Where(n => n.NU_TIPO_MALOTE == Byte.Parse(tipo)).FirstOrDefault();
		}

		private void BuscarChavesPropostaVidaConfig(out int codigoUnidadeSedoc, out string[] produtosVida)
		{
			// A missing or non-numeric setting throws when parsed.
			codigoUnidadeSedoc = int.Parse(ConfigurationManager.AppSettings["UnidadeSUADESEDOC"]);
			// The setting is split on commas without trimming, so codes must be listed without
			// spaces, e.g. "12,34".
			produtosVida = ConfigurationManager.AppSettings["CodigosProdutosVida"].Split(',');
		}

		/// <summary>
		/// Scans the envelope's documents for a life product whose sale date is 13 or 14 days back,
		/// and marks the result purple with a warning.
		/// </summary>
		private TramitacaoTOB BuscarProdutosVidaDeclinio(TB_MALOTES malote, string[] produtosVida, string numeroMalote, TramitacaoTOB TramiteRetorno)
		{
			// Only items that reference a document are checked.
			foreach (var maloteItem in malote.TB_MALOTE_ITENS.Where(a => a.CO_DOCUMENTO != null))
			{
				if (maloteItem.TB_DOCUMENTOS == null || maloteItem.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA == null)
					continue;
                
                // Finds the sale date by its metadata type description "DATA_VENDA". Documents
                // without it are skipped.
                var dtVenda = maloteItem.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA
                    .FirstOrDefault(x => x.VW_TIPO_METADATA.Descricao == "DATA_VENDA");

                if (dtVenda == null || string.IsNullOrEmpty(dtVenda.TX_CONTEUDO))
                    continue;
                    
                // The sale date must be exactly ddMMyyyy. Any other text throws FormatException.
                var dtVendaConvertida = DateTime.ParseExact(dtVenda.TX_CONTEUDO, "ddMMyyyy", CultureInfo.InvariantCulture);
                
                // Counts the sale day as day 1. E.g. a sale at midnight twelve days ago, read at
                // 10:00, gives 12.42 + 1 = 13.42, which falls in the warning window.
                var dias = (DateTime.Now - dtVendaConvertida).TotalDays + 1;
                
                if (maloteItem.TB_DOCUMENTOS == null)
                    continue;

				// Only life products on day 13 or 14 turn the result purple. The first match ends
				// the search.
				if (produtosVida.Contains(maloteItem.TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO.CO_PRODUTO.ToString()) && dias >= 13 && dias < 15)
				{
					// Colour and message are changed on the shared result object, so
					// ConfigurarRetorno shows purple with this text.
					TramiteRetorno.Cor = "ROXO";
                    TramiteRetorno.Messagem = "Envelope " + numeroMalote + " CONTÉM PROPOSTAS COM 13 OU 14 DIAS";
                    // The alert is queued on the UI dispatcher so it shows after the current scan
                    // finishes.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The closure reads the message when it runs on the dispatcher, after the
                        // current scan finishes.
                        Microsoft.Windows.Controls.MessageBox.Show(TramiteRetorno.Messagem, "Propostas Vida", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }));

					break;
				}
			}

			return TramiteRetorno;
		}
        #endregion
    }
}

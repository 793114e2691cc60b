/*
 * Holds the state of one routing's conversation. The caller sets IsMalote and CodigoTramite, then
 * OnSelect loads either the bundle routing or the plain routing with its origin unit and messages.
 * Later SalvarCmd posts a reply to the routing that was loaded. OnSelect must run before the
 * command, because Salvar reads the routing field and the _conversas collection, and only OnSelect
 * fills them. Saved replies are appended to Conversas, so the list grows without another load.
 */
using System;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using Microsoft.Practices.Prism.Events;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.POCO.Pesquisa;
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Conversa
{
    /// <summary>
    /// ViewModel da tela de Conversa
    /// </summary>
    [Export(typeof(ConversaViewModel)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConversaViewModel : CLViewModelBase
    {

        #region Fields
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private ITramitacaoService _tramiteService;
        
        		/// <summary>
        		/// OnSelect fills this field when IsMalote is false, and _tramiteMalote when
        		/// IsMalote is true.
        		/// </summary>
        		private TB_TRAMITE _tramite;
        		private TB_TRAMITE _tramiteMalote;
        private string _nomeUnidadeConversa;
        private string _nomeUsuarioLogado;
        private Int64 _codigoTramite;
        private string _txConversa;
        private string _nomeUsuario;
        private Boolean _canSave = true;
        private bool _isMalote;
        private ObservableCollection<TA_TRAMITE_CONVERSA> _conversas;
        private ICommand _salvarCmd;
        
       
        #endregion

        #region Properties
        
             /// <summary>
        /// Nome da unidade que a conversa ser realizada
        /// </summary>
        public string NomeUnidadeConversa
        {
            get { return _nomeUnidadeConversa; }
            set { _nomeUnidadeConversa = value;
            this.RaisePropertyChanged(() => this.NomeUnidadeConversa);
            }
        }
        
             
             /// <summary>
        /// Nome do usuário logado
        /// </summary>
        public string NomeUsuarioLogado
        {
            get { return _nomeUsuarioLogado; }
            set { _nomeUsuarioLogado = value;
             this.RaisePropertyChanged(() => this.NomeUsuarioLogado); }
        }

             /// <summary>
        /// Código do tramite da conversa
        /// </summary>
        public Int64 CodigoTramite
        {
            get { return _codigoTramite; }
            set { _codigoTramite = value;
             this.RaisePropertyChanged(() => this.CodigoTramite); }
        }
             
             
             /// <summary>
        /// Texto da conversa
        /// </summary>
        public string TX_CONVERSA
        {
            get { return _txConversa; }
            set { _txConversa = value;
             this.RaisePropertyChanged(() => this.TX_CONVERSA); }
        }
        
        /// <summary>
        /// Nome do usuário que realizou a conversa
        /// </summary>
        public string NomeUsuario
        {
            get { return _nomeUsuario; }
            // Raises no change notification; the view sets it right before it runs SalvarCmd.
            set { _nomeUsuario = value; }
        }

        
        public Boolean CanSave
        {
            get { return _canSave; }
            set { _canSave = value;
            this.RaisePropertyChanged(() => this.CanSave);
            
            }
        }

        /// <summary>
        /// Informa se o tramite é um malote
        /// </summary>
        public Boolean IsMalote
        {
            get { return _isMalote; }
            set { _isMalote = value;
             this.RaisePropertyChanged(() => this.IsMalote); }
        }
        
        /// <summary>
        /// Coleção de conversas
        /// </summary>
        public ObservableCollection<TA_TRAMITE_CONVERSA> Conversas
        {
            get
            {
                // Returns null until OnSelect assigns a collection.
                if (_conversas == null)
                {
                    return null;
                }
                return _conversas;
            }
            set { _conversas = value;
            this.RaisePropertyChanged(() => this.Conversas);
            
            
            }
        }

        /// <summary>
        /// Comando para salvar a resposta
        /// </summary>
        public ICommand SalvarCmd
        {
            get { return _salvarCmd; }
        }
       
        #endregion

        #region Constructors
        /// <summary>
        /// MEF builds this through the importing constructor, and NonShared gives each view its own
        /// instance, so each view keeps its own loaded routing.
        /// </summary>
        [ImportingConstructor]
        public ConversaViewModel(ITramitacaoService tramitacaoService,
                                        IRegionManager regionManager,
                                        IEventAggregator eventAggregator
            )
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _tramiteService = tramitacaoService;
            Initialize();
        } 
        #endregion
        #region Methods

        private void Initialize()
        {
            // Built with no can-execute check, so whether the command can run does not depend on
            // any property here.
            this._salvarCmd = new DelegateCommand(this.Salvar);
        }

        /// <summary>
        /// Salva a resposta
        /// </summary>
        private void Salvar()
        {
                // Both branches below overwrite cotram; isMalote stays false unless the bundle
                // branch runs.
                long cotram=0;
                bool isMalote=false;
                    // IsMalote picks the routing OnSelect loaded for it: the bundle routing, saved
                    // with isMalote true, or the plain routing.
                    if (this.IsMalote)
                {
                    // Reads the routing that OnSelect loaded when IsMalote was true; before
                    // OnSelect has run, this field is still null.
                    cotram = this._tramiteMalote.CO_SEQ_TRAMITE;
                    isMalote=true;
                }
                else
                {
                    cotram = this._tramite.CO_SEQ_TRAMITE;
                }

            
            // The service returns the saved conversation entry; the current user's code and unit
            // go with it, and TX_CONVERSA is sent as it stands.
            var conversa = _tramiteService.SalvarResposta(cotram, isMalote, (int)UsuarioWPF.GetUser().CodUsuario, TX_CONVERSA, UsuarioWPF.UnidadeUsuario);
            conversa.NomeUsuario = NomeUsuario;
            // The ObservableCollection raises its own change event on Add; the next line also
            // announces the Conversas property itself.
            _conversas.Add(conversa);
            this.RaisePropertyChanged(() => this.Conversas);
            
        }

        public void OnSelect()
        {
            // Clears any draft text and refreshes the logged-in user's name each time the view is
            // selected.
            TX_CONVERSA = string.Empty;
            NomeUsuarioLogado = UsuarioWPF.GetUser().Name;
            if (this.IsMalote == true)
            {
                // The include list asks the service to load the origin and destination units and
                // the conversation rows along with the routing; the next two lines read them.
                _tramiteMalote = _tramiteService.Load(new WelvoZo.Corporativo.POCO.Pesquisa.Tramite { Codigo = CodigoTramite }, new ObservableCollection<String> { "VW_UNIDADE_ORIGEM", "VW_UNIDADE_DESTINO", "TA_TRAMITE_CONVERSA" });
            NomeUnidadeConversa = _tramiteMalote.VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE;
            // Divergence entries are left out, so only ordinary messages appear; the filter copies
            // the rows into a new collection that replaces the previous one.
            Conversas = new ObservableCollection<TA_TRAMITE_CONVERSA>(_tramiteMalote.TA_TRAMITE_CONVERSA.Where(n => n.TP_CONVERSA != (byte)POCO.Enums.TipoConversa.DIVERGENCIA));
            }
            else
            {
                _tramite = _tramiteService.Load(new WelvoZo.Corporativo.POCO.Pesquisa.Tramite { Codigo = CodigoTramite }, new ObservableCollection<String> { "VW_UNIDADE_ORIGEM", "VW_UNIDADE_DESTINO", "TA_TRAMITE_CONVERSA" });
                NomeUnidadeConversa = _tramite.VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE;
                Conversas = new ObservableCollection<TA_TRAMITE_CONVERSA>(_tramite.TA_TRAMITE_CONVERSA.Where(n => n.TP_CONVERSA != (byte)POCO.Enums.TipoConversa.DIVERGENCIA));
            }
            // Called after loading, with the same code, the same bundle flag and the user's unit.
            _tramiteService.AtualizarConversas(CodigoTramite, IsMalote, UsuarioWPF.UnidadeUsuario);
        }
        #endregion

        #region Parameters
        #endregion

    }
}

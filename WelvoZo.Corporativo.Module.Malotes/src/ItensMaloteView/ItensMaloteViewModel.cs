/*
 * Drives a screen for receiving an envelope. OnSelectMalotes loads the tramite and the envelope
 * through the services. It then splits the envelope's entries across three child grids hosted as
 * tabs: documents, items and lots, and groups. The user can search documents by number or by main
 * metadata value, which marks the match accepted. Salvar sends every entry with its acceptance
 * flag to AceitarDivergir and, when Divergencia has text, queues a divergence email. CoTramite
 * must be set before CoMalote, because the CoMalote setter runs OnSelectMalotes, which loads
 * Tramite only when CoTramite is nonzero; GerarExcel exports the loaded document list to a
 * spreadsheet.
 */
#region USING

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using C1.WPF.Excel;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Base;
using Malote = WelvoZo.Corporativo.ServiceClient.MaloteService;
using Mail = WelvoZo.Corporativo.ServiceClient.MailService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.Collections.ObjectModel;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using System.Windows.Threading;
using WelvoZo.Corporativo.Infrastructure;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using Size = System.Drawing.Size;



#endregion USING
namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView
{
    /// <summary>
    /// ItemMaloteViewModel
    /// </summary>    
    [Export(typeof(ItensMaloteViewModel)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class ItensMaloteViewModel : CLViewModelBase
    {
        #region URI'S
        /// <summary>
        /// 
        /// </summary>
        public const string URIRESOURCES = "pack://application:,,,/WelvoZo.Corporativo.WPF;component/Resources/{0}";
        /// <summary>
        /// Publishes MessageEvent for user-facing messages and MaloteItemCloseEvent after a
        /// successful save.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        /// <summary>
        /// Queues the divergence email built in EnviarEmailDivergencia.
        /// </summary>
        private readonly Mail.IMailService _mailService;
        #endregion

        #region Serviços

        private readonly Malote.IMalotesService _maloteService;
        private readonly ITramitacaoService _tramitacaoService;
        /// <summary>
        /// Created directly in the constructor, not imported; Salvar uses it to fetch the sending
        /// user's email address.
        /// </summary>
        private readonly WelvoZo.Core.Security.UsuarioService.IUsuarioService _usuarioService;
        /// <summary>
        /// Created directly in the constructor; Salvar uses it to fetch the origin unit's email
        /// address.
        /// </summary>
        private readonly WelvoZo.Corporativo.ServiceClient.EmpresaService.IEmpresaService _empresaService;

       

        #endregion

        #region Comandos
        
        private ICommand _enviarEmail;
        public ICommand EnviarEmailCmd { get { return _enviarEmail; } set { _enviarEmail = value; } }
        
        private ICommand _salvarCmd;
        public ICommand SalvarCmd { get { return _salvarCmd; } set { _salvarCmd = value; } }

        private ICommand _extraviarCmd;
        public ICommand ExtraviarCmd { get { return _extraviarCmd; } set { _extraviarCmd = value; } }
        
        private ICommand _verDivergenciaEncerramentoCmd;
        public ICommand VerDivergenciaEncerramentoCmd { get { return _verDivergenciaEncerramentoCmd; } set { _verDivergenciaEncerramentoCmd = value; } }
        
        private ICommand _encaminharMaloteCmd;
        public ICommand EncaminharMaloteCmd { get { return _encaminharMaloteCmd; } set { _encaminharMaloteCmd = value; } }
        
        private ICommand _pesquisaDocumentoCmd;

        public ICommand PesquisaDocumentoCmd
        {
            get { return _pesquisaDocumentoCmd; }
            set { _pesquisaDocumentoCmd = value; }
        }

        private ICommand _pesquisaValorCampoPrincipalCmd;


        public ICommand PesquisaValorCampoPrincipalCmd
        {
            get { return _pesquisaValorCampoPrincipalCmd; }
            set { _pesquisaValorCampoPrincipalCmd = value; }
        }
        
        /// <summary>
        /// Assigned from outside this class; OnSelectMalotes executes it on every call, so it must
        /// be set before CoMalote is first assigned.
        /// </summary>
        public ICommand FocusNumeroDocumento { get; set; }
        #endregion Comandos

        #region Propriedades

        public EventHandler Justificado;

        /// <summary>
        /// Número do Documento para pesquisa de um documento específico
        /// </summary>
        private long? _numeroDocumento;

        /// <summary>
        /// Null means PesquisaDocumento does not filter by number; OnSelectMalotes resets it to
        /// null after each envelope load.
        /// </summary>
        public long? NumeroDocumento
        {
            get { return _numeroDocumento; }
            set
            {
                _numeroDocumento = value;
                RaisePropertyChanged(() => NumeroDocumento);
            }
        }

        /// <summary>
        /// Valor do Campo Principal para pesquisa de um documento específico
        /// </summary>
        private string _valorCampoPrincipal;

        /// <summary>
        /// Null or empty means PesquisaDocumento ignores the metadata value, while
        /// PesquisaValorCampoPrincipal compares it with Equals, so an empty value there matches
        /// only documents whose value is the empty string.
        /// </summary>
        public string ValorCampoPrincipal
        {
            get { return _valorCampoPrincipal; }
            set
            {
                _valorCampoPrincipal = value;
                RaisePropertyChanged(() => ValorCampoPrincipal);
            }
        }

        /// <summary>
        /// Código do Tramite
        /// </summary>
        private long _coTramite;

        /// <summary>
        /// Read by OnSelectMalotes (zero skips loading Tramite), Extraviar, Salvar and the close
        /// event published after saving.
        /// </summary>
        public long CoTramite
        {
            get { return _coTramite; }
            set
            {
                _coTramite = value;
                RaisePropertyChanged(() => CoTramite);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private long? _coMalote;

        /// <summary>
        /// Every assignment, including null or the same value, reruns OnSelectMalotes and reloads
        /// the envelope and all three grids.
        /// </summary>
        public long? CoMalote
        {
            get { return _coMalote; }
            set
            {
                _coMalote = value;
                RaisePropertyChanged(() => CoMalote);
                OnSelectMalotes();
            }
        }

        private string _divergencia;

        /// <summary>
        /// Passed to AceitarDivergir; non-empty text also makes Salvar queue the divergence email.
        /// </summary>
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
        /// True when any entry in any of the three grids has ST_ACEITE false; for example, all
        /// documents and items accepted but one group not accepted still gives true.
        /// </summary>
        public bool ExisteDivergencia
        {
            get
            {
                if (itensMaloteView.ViewModel.ListaItens.Any(p => !p.ST_ACEITE) || gruposView.ViewModel.ListaAgrupadorPacote.Any(p => !p.ST_ACEITE) || documentoView.ViewModel.ListaItensDocs.Any(p => !p.ST_ACEITE))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Collects CO_GRUPO of each unaccepted group none of whose grouped documents has ST_ACEITE
        /// equal to true (null counts as not accepted), joined with "; ". Example: groups 5 and 9
        /// unaccepted, 9 holding one accepted document, gives "5".
        /// </summary>
        public string PacotesSemDocAceitos
        {
            get
            {
                List<string> pacotes = new List<string>();
                foreach (var agrupador in gruposView.ViewModel.ListaAgrupadorPacote)
                {
                    if (!agrupador.ST_ACEITE)
                    {
                        if (!agrupador.TB_AGRUPADOR.RL_DOC_GRUPO.Any(rl => rl.ST_ACEITE == true))
                            pacotes.Add(agrupador.CO_GRUPO.ToString());
                    }
                }

                return string.Join("; ", pacotes);
            }
        }


        /// <summary>
        /// 
        /// </summary>
        private TB_MALOTES _malote;

        /// <summary>
        /// Loaded in OnSelectMalotes with the navigation paths that the search, the email and
        /// VerDivergenciaEncerramento read.
        /// </summary>
        public TB_MALOTES Malote
        {
            get { return _malote; }
            set
            {
                _malote = value;
                RaisePropertyChanged(() => Malote);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public TB_TRAMITE Tramite { get; set; }


        /// <summary>
        /// 
        /// </summary>
        private string _apresentaDivergenciaEncerramento;

        private string _tituloModalConversa = string.Empty;

        /// <summary>
        /// Set to null at the start of VerDivergenciaEncerramento; a non-empty value afterwards
        /// means a matching conversation text was found.
        /// </summary>
        public string ApresentaDivergenciaEncerramento
        {
            get { return _apresentaDivergenciaEncerramento; }
            set
            {
                _apresentaDivergenciaEncerramento = value;
                RaisePropertyChanged(() => ApresentaDivergenciaEncerramento);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string TituloModalConversa
        {
            get { return _tituloModalConversa; }
            set
            {
                _tituloModalConversa = value;
                RaisePropertyChanged(() => TituloModalConversa);
            }
        }

        private string _tipoConversaJustificativa = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        private string _descTramite;

        public string DescTramite
        {
            get { return _descTramite; }
            set
            {
                _descTramite = value;
                RaisePropertyChanged(() => DescTramite);
                RaisePropertyChanged(() => MsgSituacaoTramite);
            }
        }

        /// <summary>
        /// Null when DescTramite is empty, otherwise a fixed resource text; the DescTramite setter
        /// raises the change for this property.
        /// </summary>
        public string MsgSituacaoTramite
        {
            get { return string.IsNullOrEmpty(DescTramite) ? null : Resources.INFO_003; }
        }

        public string TipoConversaJustificativa
        {
            get { return _tipoConversaJustificativa; }
        }

        /// <summary>
        /// 
        /// </summary>
        private bool _canEdit;

        /// <summary>
        /// Copied into each grid's view model only inside OnSelectMalotes, so a later change
        /// reaches the grids at the next envelope load.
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

        /// <summary>
        /// 
        /// </summary>
        public bool NotCanEdit { get { return !CanEdit; } }


        /// <summary>
        /// Propriedade para guardar a unidade selecionada.       
        /// </summary>
        private TB_UNIDADE _unidadeSelecionada;

        /// <summary>
        /// Destination unit for EncaminharMalote; the setter enables the forward button exactly
        /// when a unit is selected.
        /// </summary>
        public TB_UNIDADE UnidadeSelecionada
        {
            get
            {
                return _unidadeSelecionada;
            }
            set
            {
                _unidadeSelecionada = value;

                EnabledButtonTramite = _unidadeSelecionada != null;

                RaisePropertyChanged(() => UnidadeSelecionada);
            }
        }

        /// <summary>
        /// 
        /// </summary>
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

        /// <summary>
        /// Propriedade que armazena a lista de TabItem
        /// </summary>
        private ObservableCollection<TabItem> tabs = new ObservableCollection<TabItem>();
        /// <summary>
        /// Filled by the constructor in the order Documentos, Itens, Grupos, so Selecionada values
        /// 0, 1 and 2 pick those tabs.
        /// </summary>
        public ObservableCollection<TabItem> Tabs
        {
            get
            {
                return this.tabs;
            }
            set
            {
                this.tabs = value;
                RaisePropertyChanged(() => Tabs);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private ObservableCollection<TB_MALOTE_ITENS> _documentosSelecionados = new ObservableCollection<TB_MALOTE_ITENS>();

        /// <summary>
        /// Buffer of found entries: PreencheGridItens adds to it, and ApresentaDocumentoPesquisado
        /// drains it into ItensDocsCarregados and replaces it with an empty collection.
        /// </summary>
        public ObservableCollection<TB_MALOTE_ITENS> DocumentosSelecionados
        {
            get { return _documentosSelecionados; }
            set
            {
                _documentosSelecionados = value;
                RaisePropertyChanged(() => DocumentosSelecionados);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private ObservableCollection<TB_MALOTE_ITENS> _itensDocsCarregados = new ObservableCollection<TB_MALOTE_ITENS>();

        /// <summary>
        /// Holds the grid's document list as it was just before a search replaced it; found entries
        /// are moved to its end.
        /// </summary>
        public ObservableCollection<TB_MALOTE_ITENS> ItensDocsCarregados
        {
            get { return _itensDocsCarregados; }
            set
            {
                _itensDocsCarregados = value;
                RaisePropertyChanged(() => ItensDocsCarregados);
            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        private ObservableCollection<TB_MALOTE_ITENS> _listaDocsInicial = new ObservableCollection<TB_MALOTE_ITENS>();

        /// <summary>
        /// The full document list from the last load; CarregaGridAposPesquisa puts it back in the
        /// grid and GerarExcel exports it.
        /// </summary>
        public ObservableCollection<TB_MALOTE_ITENS> ListaDocsInicial
       {
           get { return _listaDocsInicial; }
           set
           {
               _listaDocsInicial = value;
               RaisePropertyChanged(()=>ListaDocsInicial);             
           }
       }

        private int selecionada;

        /// <summary>
        /// Index of the tab to show, following the order in Tabs.
        /// </summary>
        public int Selecionada
        {
            get
            {
                return selecionada;
            }
            set
            {
                selecionada = value;
                RaisePropertyChanged(() => Selecionada);
            }
        }
        #endregion Propriedades

        #region Controles/View

        /// <summary>
        /// 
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

        /// <summary>
        /// 
        /// </summary>
        private string _busyText = "Carregando Dados...";

        /// <summary>
        /// GerarExcel updates this text through the dispatcher.
        /// </summary>
        public string BusyText
        {
            get
            {
                return _busyText;
            }
            set
            {
                _busyText = value;
                RaisePropertyChanged(() => BusyText);
            }
        }


       /// <summary>
       /// 
       /// </summary>
        GridDocumentoView documentoView = new GridDocumentoView();
        /// <summary>
        /// Each grid exposes its own ViewModel whose lists this class fills in OnSelectMalotes and
        /// reads in Salvar, the searches and the email.
        /// </summary>
        GridItensMalote itensMaloteView = new GridItensMalote();
        GridGrupos gruposView = new GridGrupos();

        #endregion Controles/View

        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="maloteService"></param>
        /// <param name="tramitacaoService"></param>
        /// <param name="regionManager"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="mailService"></param>
        [ImportingConstructor]
        public ItensMaloteViewModel(Malote.IMalotesService maloteService, ITramitacaoService tramitacaoService, IRegionManager regionManager,
            IEventAggregator eventAggregator, Mail.IMailService mailService)
        {
            // Stores the injected services and builds the commands and the three tabs; no data is
            // loaded until CoMalote is set.
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;

            _maloteService = maloteService;
            _tramitacaoService = tramitacaoService;
            // These two clients are built here instead of being injected, so they cannot be
            // replaced through the constructor.
            _usuarioService = new WelvoZo.Core.Security.UsuarioService.UsuarioServiceClient();
            _empresaService = new WelvoZo.Corporativo.ServiceClient.EmpresaService.EmpresaServiceClient();
            _mailService = mailService;
            #region Commands

            VerDivergenciaEncerramentoCmd = new DelegateCommand<string>(VerDivergenciaEncerramento);

            SalvarCmd = new DelegateCommand(Salvar);

            ExtraviarCmd = new DelegateCommand(Extraviar);

            EncaminharMaloteCmd = new DelegateCommand(EncaminharMalote);

            PesquisaDocumentoCmd = new DelegateCommand(PesquisaDocumento);
            PesquisaValorCampoPrincipalCmd = new DelegateCommand(PesquisaValorCampoPrincipal);
            #endregion Commands


            #region ItensMaloteView
            // The order of these calls fixes the tab indexes used by Selecionada.
            AdicionarTabs("Documentos", "Documentos do Envelope", documentoView);
            AdicionarTabs("Itens", "Itens do Envelope", itensMaloteView);
            AdicionarTabs("Grupos", "Grupos do envelope", gruposView);

            #endregion ItensMaloteView
        }

      

        #endregion

        #region Métodos
        /// <summary>
        /// Builds a MaloteItensDivergencia from the unaccepted entries of the three grids and
        /// queues one email to the origin unit with the sending user in copy. Each list stays null
        /// when it has no unaccepted entries.
        /// </summary>
        private void EnviarEmailDivergencia(string emailUnidade, string emailUsuario)
        { 
            var dadosMalote = new MaloteItensDivergencia();

            dadosMalote.UnidadeOrigem = this.Malote.VW_UNIDADE.DS_NOME_UNIDADE;
            dadosMalote.NumeroMalote = this.Malote.NUMERO_FORMATADO;

            // Null when the groups view or its view model is missing, which also leaves
            // ListaDePacotes null.
            var Pacotes = gruposView != null && gruposView.ViewModel != null ? gruposView.ViewModel.ListaAgrupadorPacote.Where(g => !g.ST_ACEITE): null;
            // For each unaccepted group, lists the numbers of that group's documents whose
            // ST_ACEITE is not true; the type falls back to "Pacote" when the group has no type.
            var listaPacotes = Pacotes != null && Pacotes.Any() ? Pacotes.Select(maloteItem => new Pacotes
            {
                NumeroPacote = maloteItem.TB_AGRUPADOR.NUMERO_FORMATADO,
                Tipo = maloteItem.TB_AGRUPADOR.TA_TIPO_GRUPO != null ? maloteItem.TB_AGRUPADOR.TA_TIPO_GRUPO.DS_DESCRICAO : "Pacote",
                Documentos = maloteItem.TB_AGRUPADOR.RL_DOC_GRUPO
                                                       .Where(d => d.CO_GRUPO == maloteItem.CO_GRUPO && d.ST_ACEITE != true)
                                                       .Select(a => a.TB_DOCUMENTOS.NUMERO_FORMATADO)
                                                       .ToList(),
            }) : null;
            dadosMalote.ListaDePacotes = listaPacotes != null ?listaPacotes.ToList():null;

            var Documentos = documentoView != null && documentoView.ViewModel != null ? documentoView.ViewModel.ListaItensDocs.Where(d => !d.ST_ACEITE) : null;
            // This Select is not materialized, so the document numbers are produced when
            // ListaDeDocumentos is enumerated while the email body is built.
            dadosMalote.ListaDeDocumentos = Documentos != null && Documentos.Any() ? Documentos.Select(documentos => documentos.TB_DOCUMENTOS.NUMERO_FORMATADO): null;

            // Null when the item list is empty, in which case ListaDeItens is not assigned at all.
            var Itens = itensMaloteView != null && itensMaloteView.ViewModel != null && itensMaloteView.ViewModel.ListaItens.Any() ? itensMaloteView.ViewModel.ListaItens.Where(i => !i.ST_ACEITE) : null;
            if (Itens != null)
            {
                dadosMalote.ListaDeItens = Itens.Any() ? Itens.Select(itens => itens.TX_DESCRICAO) : null;
            }

            var previaUnidade = Malote.VW_UNIDADE;

            // Null addresses become empty strings; the entry is queued as not sent with zero
            // attempts, and its body comes from EmailHelper.MontarCorpoEmailDivergiaAceite.
            _mailService.EnviarEmail(new WelvoZo.Core.Security.POCO.TB_FILA_EMAIL
            {
                DS_DE = "tecnologia@empresa.example",
                DS_PARA = emailUnidade != null ? emailUnidade : string.Empty,
                DS_COPIA = emailUsuario != null ? emailUsuario : string.Empty,
                DS_ASSUNTO = "Divergência no conteúdo de envelope",
                ST_ENVIO = false,
                NU_TENTATIVAS = 0,
                DT_ENTRADA_FILA = DateTime.Now,
                DS_MENSAGEM = EmailHelper.MontarCorpoEmailDivergiaAceite(dadosMalote),
            });
        }

        /// <summary>
        /// 
        /// </summary>
        private void PesquisaDocumento()
        {
            // Does nothing when the grid has no documents, so no "not found" message appears then.
            if (documentoView.ViewModel.ListaItensDocs != null && documentoView.ViewModel.ListaItensDocs.Count > 0)
            {
                // Keeps the current grid list so the found entry can be moved within it after the
                // grid is replaced by the filtered list.
                ItensDocsCarregados = documentoView.ViewModel.ListaItensDocs;

                // The filter keeps document items (type 2) that match the number when one is given
                // and the main metadata value when one is given. A null number or a null value
                // means "match any". An empty ValorCampoPrincipal, as left by an envelope load,
                // also means "match any", so searching by number alone works.
                documentoView.ViewModel.ListaItensDocs = new ObservableCollection<TB_MALOTE_ITENS>(_malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS.Where(
                                                    p => p.CO_TIPOITEM_MALOTE == (int)POCO.Enums.TipoItemMalote.DOCUMENTO && ((p.CO_DOCUMENTO == _numeroDocumento || !_numeroDocumento.HasValue) &&
                                                    ((p.TB_DOCUMENTOS.ValorMetadataPrincipal != null && p.TB_DOCUMENTOS.ValorMetadataPrincipal.Equals(_valorCampoPrincipal)) || string.IsNullOrEmpty(_valorCampoPrincipal)))));
                
                PreencheGridItens(documentoView.ViewModel.ListaItensDocs);
            }
        }
        
        /// <summary>
        /// Marks only the first entry of the given list accepted, buffers it and merges it into
        /// ItensDocsCarregados; an empty or null list shows a "not found" message box. The filtered
        /// lists hold the same objects as the envelope's item list, so the acceptance flag also
        /// shows in ListaDocsInicial.
        /// </summary>
        private void PreencheGridItens(ObservableCollection<TB_MALOTE_ITENS> envelopeItens)
        {
            if (envelopeItens != null && envelopeItens.Count > 0)
            {
                envelopeItens.FirstOrDefault().ST_ACEITE = true;
                DocumentosSelecionados.Add(envelopeItens.First());
                ApresentaDocumentoPesquisado(); 
            }
            else
            {
                MessageBox.Show("O documento pesquisado não foi encontrado", "Itens", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// For each buffered entry, removes from ItensDocsCarregados the entry with the same
        /// CO_DOCUMENTO in the current grid list, then adds the buffered one. Since both are the
        /// same object, the effect is to move it to the end; a null lookup removes nothing.
        /// </summary>
        private void ApresentaDocumentoPesquisado()
        {
            if (DocumentosSelecionados.Count > 0)
            {
                foreach (var item in DocumentosSelecionados)
                {
                    ItensDocsCarregados.Remove(documentoView.ViewModel.ListaItensDocs.Where(p => p.CO_DOCUMENTO == item.CO_DOCUMENTO).FirstOrDefault());
                    ItensDocsCarregados.Add(item);
                }
                // A new empty instance, so the next search starts with an empty buffer.
                DocumentosSelecionados = new ObservableCollection<TB_MALOTE_ITENS>();
            }
        }

        /// <summary>
        /// Puts the full loaded list back in the grid after a search. Salvar sends whatever list
        /// the grid holds, so this decides whether all documents or only the filtered ones are
        /// sent.
        /// </summary>
        public void CarregaGridAposPesquisa()
        {
            documentoView.ViewModel.ListaItensDocs = ListaDocsInicial;
        }

        /// <summary>
        /// Same flow as PesquisaDocumento but filtered only by exact equality with
        /// ValorCampoPrincipal; documents with a null metadata value never match.
        /// </summary>
        private void PesquisaValorCampoPrincipal()
        {
            ItensDocsCarregados = documentoView.ViewModel.ListaItensDocs;
            if (ItensDocsCarregados != null && ItensDocsCarregados.Count > 0)
            {                
                documentoView.ViewModel.ListaItensDocs = new ObservableCollection<TB_MALOTE_ITENS>(_malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS.Where(
                                                    p => p.CO_TIPOITEM_MALOTE == (int)POCO.Enums.TipoItemMalote.DOCUMENTO && p.TB_DOCUMENTOS.ValorMetadataPrincipal != null && p.TB_DOCUMENTOS.ValorMetadataPrincipal.Equals(ValorCampoPrincipal)));

                PreencheGridItens(documentoView.ViewModel.ListaItensDocs);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void EncaminharMalote()
        {
            // Checks run in order: a missing unit, then an inactive unit, each stops with a
            // message before the service is called.
            if (UnidadeSelecionada == null)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(
                   Resources.ERRO_008, TipoBotao.OK, TipoInformacao.Exclamacao));
                return;
            }

            if (!UnidadeSelecionada.ST_ATIVA)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(
                    "A unidade de saída informada está inativada!", TipoBotao.OK, TipoInformacao.Aviso));
                return;
            }

            // Sends the envelope with action "S" from the user's unit to the selected unit.
            // CO_MALOTE.Value throws InvalidOperationException when Tramite has no envelope code,
            // and Tramite itself is set only by OnSelectMalotes.
            var respostaResult = _tramitacaoService.TramitarNew(new TB_TRAMITE
                {
                    CO_UNIDADE_ORIGEM = UsuarioWPF.UnidadeUsuario,
                    CO_USUARIO_ENVIO = UsuarioWPF.GetUser().CodUsuario,
                    ST_TIPO_ACAO = "S",
                    CO_UNIDADE_DESTINO = UnidadeSelecionada.CO_SEQ_UNIDADE,
                    CO_MALOTE = Tramite.CO_MALOTE.Value
                });

            // The service's result message is shown as a warning whatever its outcome.
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(string.Format(respostaResult.Messagem),
                    TipoBotao.OK, TipoInformacao.Aviso));
        }

      /// <summary>
       /// Adicionar tabs de repositorio a pagina
       /// </summary>
       /// <param name="titulo">titulo do repositorio</param>
       /// <param name="toolTip">tooltip do repositorio</param>
       /// <param name="controle">usercontrol</param>
        private void AdicionarTabs(string titulo, string toolTip, object controle)
        {
            // The header is a horizontal panel holding a text block that carries the tooltip; the
            // content becomes null when the control is not a UIElement.
            StackPanel headerStackPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,                
            };
            headerStackPanel.Children.Add(new TextBlock()
            {
                Text = titulo,
                Margin = new Thickness(0, 2, 0, 0),
                ToolTip = toolTip
            });
            TabItem tabItem = new TabItem() 
            {
                HeaderContent = headerStackPanel,
                Content = controle as UIElement,
            };
           
            // Adds to the backing field, so only the collection's own add notification fires, not
            // a Tabs property change.
            tabs.Add(tabItem);
        }

        /// <summary>
        /// 
        /// </summary>
        private void VerDivergenciaEncerramento(string obj)
        {
            // Takes the last tramite with no CO_TRAMITE_PAI and its last conversation of the
            // chosen type; "D" selects type 2 and any other value type 3, each paired with its own
            // message and title.
            ApresentaDivergenciaEncerramento = null;
            //Busca o último tramite criado para encerramento ou divergência de encerramento
            var tramiteEnvio = Malote.TB_TRAMITE.LastOrDefault(n => !n.CO_TRAMITE_PAI.HasValue);
            if (tramiteEnvio != null)
            {
                var conversa = tramiteEnvio.TA_TRAMITE_CONVERSA.LastOrDefault(n => n.TP_CONVERSA == (obj.Equals("D") ? 2 : 3));
                
                if(conversa != null)
                {
                    ApresentaDivergenciaEncerramento = conversa.TX_CONVERSA;    
                }                
            }
            
            // No tramite, no matching conversation or empty text all end in the resource warning
            // instead of setting the modal title.
            if (string.IsNullOrEmpty(ApresentaDivergenciaEncerramento))
            {
                _eventAggregator.GetEvent<MessageEvent>()
                                     .Publish(new MessageEventArgs(obj.Equals("D") ? Resources.ERRO_013 : Resources.ERRO_024, TipoBotao.OK, TipoInformacao.Aviso));                
            }
            else 
            {
                TituloModalConversa = obj.Equals("D") ? "Motivo da divergência" : "Justificativa do encerramento";                
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void Extraviar()
        {
            // Passes CoTramite, the flag true and the current user's code straight to the service.
            _tramitacaoService.Extraviar(CoTramite, true, (int)UsuarioWPF.GetUser().CodUsuario);
        }

        /// <summary>
        /// 
        /// </summary>
        private void Salvar()
        {
            // Gathers entries from all three grids into one list in the order items, documents,
            // groups, and sends them with Divergencia to AceitarDivergir. Any exception, from the
            // email lookups onward, goes to a message box, and the close event is not published.
            try
            {
                List<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS> todosDocumentos = new List<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS>();
                todosDocumentos.AddRange(itensMaloteView.ViewModel.ListaItens);
                todosDocumentos.AddRange(documentoView.ViewModel.ListaItensDocs);
                todosDocumentos.AddRange(gruposView.ViewModel.ListaAgrupadorPacote);
                
                decimal retorno;
                string emailUnidade = string.Empty;
                string emailUsuario = string.Empty;
                
                // Lookups run only for positive codes; otherwise the addresses stay empty and are
                // passed on as empty.
                if (Tramite.CO_USUARIO_ENVIO > 0)
                {
                    emailUsuario = _usuarioService.CapturarUsuarioId(Tramite.CO_USUARIO_ENVIO).DS_EMAIL;
                }

                if (Tramite.CO_UNIDADE_ORIGEM > 0){
                    emailUnidade = _empresaService.CapturarUnidade(Tramite.CO_UNIDADE_ORIGEM).DS_EMAIL_FILIAL;
                }

                // The inactive-unit warning is only shown; the save continues.
                if (!UsuarioWPF.Unidade.ST_ATIVA)
                {
                    _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(
                   "A unidade vinculada ao usuário está inativada!", TipoBotao.OK, TipoInformacao.Aviso));
                }

                retorno = _tramitacaoService.AceitarDivergir(CoTramite, UsuarioWPF.UnidadeUsuario, (int)UsuarioWPF.GetUser().CodUsuario, Divergencia, true, new ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS>(todosDocumentos));

                // The divergence email goes out only when Divergencia is not null or empty, after
                // the service call has returned without an exception.
                if (!string.IsNullOrEmpty(Divergencia))
                {
                    // Runs after AceitarDivergir returns, so a failing service call sends no
                    // email.
                    EnviarEmailDivergencia(emailUnidade,  emailUsuario);
                }


                // Listeners receive CoTramite and Guid with OperacaoRealizada set to true.
                var eventArgsClose = new MaloteItemCloseEventArgs { CoTramiteMalote = CoTramite, GUID = Guid, OperacaoRealizada = true };

                _eventAggregator.GetEvent<MaloteItemCloseEvent>().Publish(eventArgsClose);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Erro", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Irá carregar dados do malote selecionado na grid
        /// </summary>
        public void OnSelectMalotes()
        {
            // Defaults to the groups tab; it changes to documents (0) or items (1) only when the
            // envelope has no groups. Example: no groups and three documents gives 0; no groups,
            // no documents and two items gives 1; nothing at all keeps 2.
            Selecionada = 2;
            if (CoTramite != 0)
            {
                // A null tramite returns at once, leaving the previous envelope and grids in place
                // and skipping the focus command.
                Tramite = _tramitacaoService.LoadById(CoTramite);
                if (Tramite == null) { return; }
                
                DescTramite = ((WelvoZo.Corporativo.POCO.Enums.SituacaoTramite)Tramite.ST_TRAMITE).ToString();
            }

            if (CoMalote != null)
            {
                // These include paths load the navigation properties that the grids, the search,
                // the email and VerDivergenciaEncerramento read afterwards.
                Malote = _maloteService.Load(new WelvoZo.Corporativo.POCO.Pesquisa.Malote { Codigo = CoMalote }, new ObservableCollection<string> { "TB_MALOTE_ITENS", 
                                            "TB_MALOTE_ITENS.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA",
                                            "TB_MALOTE_ITENS.TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO",
                                            "TB_TRAMITE", "TB_TRAMITE.TA_TRAMITE_CONVERSA", "TB_MALOTE_ENVIO" , "TB_MALOTE_ENVIO.VW_UNIDADE_DESTINO",
                                            "TB_MALOTE_ENVIO.VW_UNIDADE_ORIGEM",
                                            "TB_MALOTE_ENVIO.TB_MALOTE_ITENS.TB_DOCUMENTOS",
                                            "TB_MALOTE_ITENS.TB_AGRUPADOR",
                                            "TB_MALOTE_ITENS.TB_AGRUPADOR.RL_DOC_GRUPO",
                                            "TB_MALOTE_ITENS.TB_AGRUPADOR.RL_DOC_GRUPO.TB_DOCUMENTOS",
                                             });


                


                // Without TB_MALOTE_ENVIO all three grid lists become null.
                if (Malote.TB_MALOTE_ENVIO != null)
                {
                    //Malote Itens
                    itensMaloteView.ViewModel.CanEdit = bool.Parse(CanEdit.ToString());
                    gruposView.ViewModel.CanEdit = bool.Parse(CanEdit.ToString());
                    documentoView.ViewModel.CanEdit = bool.Parse(CanEdit.ToString());
                    
                   
                    // Items and lots come from TB_MALOTE_ENVIO's entries, while groups below come
                    // from the envelope's own TB_MALOTE_ITENS.
                    itensMaloteView.ViewModel.ListaItens = new ObservableCollection<TB_MALOTE_ITENS>(Malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS.Where(p => p.CO_TIPOITEM_MALOTE == (int)POCO.Enums.TipoItemMalote.ITEM || p.CO_TIPOITEM_MALOTE == (int)POCO.Enums.TipoItemMalote.LOTE));
                    gruposView.ViewModel.ListaAgrupadorPacote = new ObservableCollection<TB_MALOTE_ITENS>(Malote.TB_MALOTE_ITENS.Where(p => p.CO_TIPOITEM_MALOTE == (int)POCO.Enums.TipoItemMalote.GRUPO));
                    // ListaDocsInicial and the grid share one collection instance until a search
                    // replaces the grid's list.
                    ListaDocsInicial = documentoView.ViewModel.ListaItensDocs = new ObservableCollection<TB_MALOTE_ITENS>(Malote.TB_MALOTE_ENVIO.TB_MALOTE_ITENS.Where(p => p.CO_TIPOITEM_MALOTE == (int)POCO.Enums.TipoItemMalote.DOCUMENTO ));
                    #region Seleciona o Grid que irá Aparecer na abertura do Envelope
                    if (gruposView.ViewModel.ListaAgrupadorPacote == null || !gruposView.ViewModel.ListaAgrupadorPacote.Any())
                    {
                        if (documentoView.ViewModel.ListaItensDocs != null && documentoView.ViewModel.ListaItensDocs.Any())
                        {
                            Selecionada = 0;
                        }
                        else if (itensMaloteView.ViewModel.ListaItens != null && itensMaloteView.ViewModel.ListaItens.Any())
                        {
                            Selecionada = 1;
                        }
                    }
                    #endregion
                }
                else
                {
                    itensMaloteView.ViewModel.ListaItens = null;
                    documentoView.ViewModel.ListaItensDocs = null;
                    gruposView.ViewModel.ListaAgrupadorPacote = null;
                }
                // These reset values make PesquisaDocumento match any number and any metadata
                // value until the user types a new search.
                NumeroDocumento = null;
                ValorCampoPrincipal = string.Empty;
            }
            // Put the cursor focus on Numero Documento to begin typing a document's number
            FocusNumeroDocumento.Execute(null);
        }


        
        #endregion

        /// <summary>
        /// Writes ListaDocsInicial to a spreadsheet with a header row in row 0 and one row per
        /// document from row 1, then opens the file. An empty list only shows a message.
        /// </summary>
        internal void GerarExcel()
        {
            if (!ListaDocsInicial.Any())
            {
                var msg = new MessageEventArgs("Não existem documentos nesse malote.", TipoBotao.OK, TipoInformacao.Aviso);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
                return;
            }

            // Queued at ContextIdle, so the text updates only when the dispatcher is idle, while
            // the export continues synchronously.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
            {
                BusyText = "Carregando dados...";
            }));

            C1XLBook c1XLBook1 = new C1XLBook(); 
            int linha = 0;

            var sheet = c1XLBook1.Sheets[linha];

            sheet[linha, 0].Value = "Nº Doc";
            sheet[linha, 1].Value = "Produto";
            sheet[linha, 2].Value = "Documento";
            sheet[linha, 3].Value = "Valor Metadata";


            var style = new XLStyle(c1XLBook1);

            // Header style: white text on navy for the four header cells.
            style.ForeColor = (Color)ColorConverter.ConvertFromString("White");
            style.BackColor = Color.FromRgb(0, 0, 128); //Cor azul Marinho semelhante ao grid

            

            // Adiciona o estilo do cabeçalho
            for (int i = 0; i < 4; i++) { sheet[linha, i].Style = style; }

            linha += 1;

            #region Exportar Excel
            
            foreach (var docs in ListaDocsInicial)
            {
                var font = new Font("Arial", 16);
                var gfx = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero);
                
                sheet[linha, 0].Value = docs.TB_DOCUMENTOS.NUMERO_FORMATADO;
                sheet[linha, 1].Value = docs.TB_DOCUMENTOS.DescricaoProduto;
                sheet[linha, 2].Value = docs.TB_DOCUMENTOS.DescricaoTipoDocumento;
                sheet[linha, 3].Value = docs.TB_DOCUMENTOS.ValorMetadataPrincipal;

                var styleItens = new XLStyle(c1XLBook1);

                // Shades odd rows light blue; the first data row has linha 1 and is shaded, linha
                // 2 is not.
                if (linha % 2 == 1)
                {
                    styleItens.BackColor = Color.FromRgb(173, 216, 230);
                    styleItens.ForeColor = (Color)ColorConverter.ConvertFromString("Black");

                    for (int i = 0; i < 4; i++)
                    {
                        sheet[linha, i].Style = styleItens;
                    }
                }
                linha += 1;
                gfx.Dispose();
                font.Dispose();
            }

            //AutoSizeColumn
            AutoSizeColumns(sheet, c1XLBook1);

            try
            {
                // Saves with a fixed name in the current directory, replacing any earlier export,
                // then opens it with the associated program; a failure in either step shows the
                // "file already open" warning.
                c1XLBook1.Save(System.IO.Directory.GetCurrentDirectory() + @"\" + "documentosItensMalote" + @".xlsx");
                Process.Start(System.IO.Directory.GetCurrentDirectory() + @"\" + "documentosItensMalote" + @".xlsx");
            }
            catch (Exception)
            {
                MessageEventArgs msg = new MessageEventArgs("Não foi possível exportar o documento. Verifique se o arquivo " +
                                               "\"documentosItensMalote.xlsx\" já se encontra aberto.", TipoBotao.OK, TipoInformacao.Aviso);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
            }
            #endregion Exportar Excel
        }

        /// <summary>
        /// Sets each column's width to its widest measured cell text plus "XX" padding, measured
        /// with the cell style's font or the book's default font and converted from pixels to
        /// twips. Example: cells measuring 40 and 95 pixels give 95 pixels; a column with no values
        /// keeps its width.
        /// </summary>
        private void AutoSizeColumns(XLSheet sheet, C1XLBook c1XLBook1)
        {
            // this code works Ok if columns are styled with the font that
            // they'll be rendered with. If not, it's easy to copy the code
            // and change it to use different fonts for different columns,
            // although some columns may then look better than others.

            using (var gfx = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
            {
                for (int c = 0; c < sheet.Columns.Count; c++)
                {
                    int wid = -1;
                    for (int r = 0; r < sheet.Rows.Count; r++)
                    {
                        var val = sheet[r, c].Value;
                        if (val != null)
                        {
                            // measure contents of cell
                            string s = val.ToString();
                            var style = sheet[r, c].Style;
                            // Values that have a style format and implement IFormattable are
                            // measured as formatted with the current culture.
                            if (style != null && style.Format.Length > 0 && val is IFormattable)
                            {
                                var dfl = XLStyle.FormatXLToDotNet(style.Format);
                                s = ((IFormattable)val).ToString(dfl, System.Globalization.CultureInfo.CurrentCulture);
                            }

                            // measure string
                            var fnt = c1XLBook1.DefaultFont;
                            if (style != null && style.Font != null)
                            {
                                fnt = style.Font;
                            }
                            Size sz;
                            using (var cellFont = new Font(fnt.FontName, (float)fnt.FontSize))
                            {
                                sz = Size.Ceiling(
                                gfx.MeasureString(s + "XX", cellFont));
                            }
                            if (sz.Width > wid)
                            {
                                wid = sz.Width;
                            }
                        }
                    }

                    // set the column width
                    if (wid > -1)
                    {
                        // Runs only when at least one cell in the column had a value, since wid
                        // starts at -1.
                        sheet.Columns[c].Width = C1XLBook.PixelsToTwips(wid);
                    }
                }
            }
        }
    }
}

/*
 * Runs a screen that dispatches an envelope carrying lots from the logged-in user's unit to a
 * chosen destination unit, and can close a pending envelope request while doing so. Setting
 * UnidadeDestino, MaloteLote or Lote runs PreencherUnidade, PreencherMalote or PreencherLote.
 * These look records up through the envelope and company services and fill the shared MaloteEnvio,
 * whose item list is reassigned whenever ListaMaloteItens is. Lookup outcomes go back through the
 * internal Notificar commands, and input errors are published as messages on the event aggregator.
 * SalvarCmd checks the fields and the destination, sends MaloteEnvio, offers a label print, resets
 * the form with Limpar and then moves on to the next unit in EnvelopesEstoqueCritico.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Windows.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Module.Malotes;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Corporativo.ServiceClient.TramitacaoService;
using Microsoft.Practices.Prism.Commands;
using System.Windows;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Modules.Malotes.Views.DistribuicaoView
{
    /// <summary>
    /// MEF creates a new instance for each import (NonShared), so every screen keeps its own form
    /// state.
    /// </summary>
    [Export(typeof(DistribuicaoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DistribuicaoViewModel : CLViewModelBase, ITabDefinition
    {
        #region Variaveis

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        /// <summary>
        /// Internal rather than private, so other types in this assembly can reach the same service
        /// instance.
        /// </summary>
        internal readonly IMalotesService _maloteService;
        private readonly ITramitacaoService _tramiteService;
        private readonly IEmpresaService _empresaService;
        /// <summary>
        /// Origin company and unit are filled once by the constructor from the logged-in user's
        /// unit; PreencherUnidade reads the origin code from unidadeOrigem.
        /// </summary>
        private TB_EMPRESA empresaOrigem;
        private TB_UNIDADE unidadeOrigem;
        private TB_EMPRESA empresaDestino;
        private TB_UNIDADE unidadeDestino;
        private TB_UNIDADE_ESTOQUE unidadeDestinoEstoque;
        /// <summary>
        /// Service counts stored as text for display; Limpar sets both to empty strings.
        /// </summary>
        private string lotesNecessarios;
        private string lotesSolicitados;
        /// <summary>
        /// lote holds the lot number being typed and maloteLote the envelope number; their
        /// Preencher methods trim these fields in place.
        /// </summary>
        private string lote;
        private TB_MALOTES malote;
        private string maloteLote;
        private TB_MALOTE_ITENS maloteItem;
        /// <summary>
        /// Set to true by PreencherLote when a lot is found and not yet in the envelope, and back
        /// to false by AdicionarLote and by the repeat and not-found branches.
        /// </summary>
        private Boolean isValidLote;
        private TB_MALOTE_ENVIO maloteEnvio;
        /// <summary>
        /// Grid source for the lots being sent; the property setter also assigns it to
        /// MaloteEnvio.TB_MALOTE_ITENS.
        /// </summary>
        private ObservableCollection<TB_MALOTE_ITENS> listaMaloteItens;
        private Boolean _habilitaGrideUnidade;



        #endregion

        #region Propriedades

        public TB_EMPRESA EmpresaOrigem
        {
            get { return empresaOrigem; }
            set
            {
                empresaOrigem = value;
                RaisePropertyChanged(() => EmpresaOrigem);
            }
        }

        public TB_UNIDADE UnidadeOrigem
        {
            get { return unidadeOrigem; }
            set
            {
                unidadeOrigem = value;
                RaisePropertyChanged(() => UnidadeOrigem);
            }
        }

        public TB_EMPRESA EmpresaDestino
        {
            get { return empresaDestino; }
            set
            {
                empresaDestino = value;
                RaisePropertyChanged(() => EmpresaDestino);
            }
        }

        public TB_UNIDADE UnidadeDestino
        {
            get { return unidadeDestino; }
            set
            {
                unidadeDestino = value;

                // Only a unit with a positive code runs PreencherUnidade; null or a zero code just
                // stores the value and leaves the envelope's destination code and stock figures as
                // they were.
                if (unidadeDestino != null && unidadeDestino.CO_SEQ_UNIDADE > 0)
                {
                    //registra unidade destino e gera informações
                    PreencherUnidade();
                }
                RaisePropertyChanged(() => UnidadeDestino);
            }
        }

        public TB_UNIDADE_ESTOQUE UnidadeDestinoEstoque
        {
            get { return unidadeDestinoEstoque; }
            set
            {
                unidadeDestinoEstoque = value;
                RaisePropertyChanged(() => UnidadeDestinoEstoque);
            }
        }

        /// <summary>
        /// Request being served; AtenderSolicitacao assigns it, PreencherUnidade and Limpar replace
        /// it with a blank object, and Salvar may set it to null.
        /// </summary>
        public TB_SOLICITACAO_MALOTE SolicitacaMalote { get; set; }

        public string LotesNecessarios
        {
            get { return lotesNecessarios; }
            set
            {
                lotesNecessarios = value;
                RaisePropertyChanged(() => LotesNecessarios);
            }
        }

        public string LotesSolicitados
        {
            get { return lotesSolicitados; }
            set
            {
                lotesSolicitados = value;
                RaisePropertyChanged(() => LotesSolicitados);
            }
        }

        public String Lote
        {
            get { return lote; }
            set
            {
                // Every assignment reruns PreencherLote, including the empty strings from
                // AdicionarLote and Limpar, which only end in NotificarLote with null.
                lote = value;
                //efetua a validação do numero de lote
                PreencherLote();
                RaisePropertyChanged(() => Lote);
            }
        }

        public TB_MALOTES Malote
        {
            get { return malote; }
            set
            {
                malote = value;
                RaisePropertyChanged(() => Malote);
            }
        }

        public string MaloteLote
        {
            get { return maloteLote; }
            set
            {
                // PreencherMalote trims this value first, so it must not be null; the clearing
                // code assigns string.Empty.
                maloteLote = value;

                //efetua a validação do numero de malote 
                PreencherMalote();

                RaisePropertyChanged(() => MaloteLote);
            }
        }

        public TB_MALOTE_ITENS MaloteItem
        {
            get { return maloteItem; }
            set
            {
                maloteItem = value;
                RaisePropertyChanged(() => MaloteItem);
            }
        }

        public Boolean IsValidLote
        {
            get { return isValidLote; }
            set
            {
                isValidLote = value;
                RaisePropertyChanged(() => IsValidLote);
            }
        }

        public TB_MALOTE_ENVIO MaloteEnvio
        {
            get { return maloteEnvio; }
            set
            {
                maloteEnvio = value;
                RaisePropertyChanged(() => MaloteEnvio);
            }
        }

        public ObservableCollection<TB_MALOTE_ITENS> ListaMaloteItens
        {
            get { return listaMaloteItens; }
            set
            {
                listaMaloteItens = value;
                // MaloteEnvio must already exist when this setter runs, which is why the
                // constructor, LimparCampos and Limpar all replace MaloteEnvio before the list.
                MaloteEnvio.TB_MALOTE_ITENS = listaMaloteItens;

                RaisePropertyChanged(() => ListaMaloteItens);
            }
        }

        private ObservableCollection<TB_UNIDADE_ESTOQUE> _envelopesEstoqueCritico = new ObservableCollection<TB_UNIDADE_ESTOQUE>();
        public ObservableCollection<TB_UNIDADE_ESTOQUE> EnvelopesEstoqueCritico
        {
            get
            {
                return _envelopesEstoqueCritico;
            }
            set
            {
                // ValidarUnidades never returns null, so the field stays non-null. A destination
                // is picked here only while none is set, so a unit chosen earlier, for example by
                // DefineTab, is kept.
                _envelopesEstoqueCritico = ValidarUnidades(value);
                if (value != null && _envelopesEstoqueCritico.Count() > 0 && UnidadeDestino == null)
                {
                    // The first remaining entry becomes the destination. The count check above
                    // reads the filtered collection, so First() always finds an entry.
                    TB_UNIDADE destino = _empresaService.CapturarUnidade(_envelopesEstoqueCritico.First().CO_UNIDADE);
                    if (destino != null)
                    {
                        EmpresaDestino = destino.TB_EMPRESA;
                        UnidadeDestino = destino;
                    }
                }
                RaisePropertyChanged(() => EnvelopesEstoqueCritico);
            }
        }

        /// <summary>
        /// Builds a new collection in the input's order, keeping only entries whose CO_UNIDADE the
        /// company service resolves; null or empty input gives an empty collection. Each entry
        /// costs one service call, e.g. five entries mean five lookups before the setter's own
        /// lookup of the first one.
        /// </summary>
        public ObservableCollection<TB_UNIDADE_ESTOQUE> ValidarUnidades(ObservableCollection<TB_UNIDADE_ESTOQUE> EstoqueItens)
        {
            ObservableCollection<TB_UNIDADE_ESTOQUE> _EnvelopesEstoqueCritico = new ObservableCollection<TB_UNIDADE_ESTOQUE>();
            if (EstoqueItens != null && EstoqueItens.Count>0)
            {
                foreach (TB_UNIDADE_ESTOQUE EstoqueItem in EstoqueItens)
                {
                    if (_empresaService.CapturarUnidade(EstoqueItem.CO_UNIDADE) != null)
                    {
                        _EnvelopesEstoqueCritico.Add(EstoqueItem);
                    }
                }
            }
            return _EnvelopesEstoqueCritico;
        }

        
        /// <summary>
        /// Bound flag for the low-stock unit grid; DefineTab turns it on when the filtered list has
        /// entries, and nothing in this class turns it off.
        /// </summary>
        public Boolean HabilitaGrideUnidade
        {
            get { return _habilitaGrideUnidade; }
            set
            {
                _habilitaGrideUnidade = value;
                 RaisePropertyChanged(() => HabilitaGrideUnidade);
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// MaloteEnvio is created before ListaMaloteItens because the list setter writes into it.
        /// When the user's unit code is zero or less, the origin company and unit stay null.
        /// </summary>
        [ImportingConstructor]
        public DistribuicaoViewModel(IRegionManager regionManager,
                                     IEventAggregator eventAggregator,
                                     IMalotesService maloteService,
                                     ITramitacaoService tramitacaoService,
                                     IEmpresaService empresaService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _maloteService = maloteService;
            _tramiteService = tramitacaoService;
            _empresaService = empresaService;
            MaloteEnvio = new TB_MALOTE_ENVIO();
            MaloteItem = new TB_MALOTE_ITENS();
            ListaMaloteItens = new ObservableCollection<TB_MALOTE_ITENS>();

            if (UsuarioWPF.UnidadeUsuario > 0)
            {
                //captura empresa e unidade do usuário logado
                TB_UNIDADE unidadeUsuario = _empresaService.CapturarUnidade(UsuarioWPF.UnidadeUsuario);
                EmpresaOrigem = unidadeUsuario.TB_EMPRESA;
                UnidadeOrigem = unidadeUsuario;
            }

            //carrega os comandos da tela
            RegistrarCommands();
        }

        #endregion

        #region Commands

        //comandos internos
        internal ICommand NotificarLote { get; set; }
        /// <summary>
        /// NotificarLote, NotificarMalote, NotificarUnidade and LimparUnidadeCmd are run with
        /// Execute by PreencherLote, PreencherMalote, AtenderSolicitacao and Salvar, but
        /// RegistrarCommands does not assign them, so they must be set on this instance before
        /// those paths run.
        /// </summary>
        internal ICommand NotificarMalote { get; set; }
        public ICommand AtenderSolicitacaoCmd { get; set; }
        internal ICommand NotificarUnidade { get; set; }
        internal ICommand LimparUnidadeCmd { get; set; }

        //comandos publicos
        public ICommand LimparCmd { get; set; }

        public ICommand SalvarCmd { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// False when no envelope number was typed or the grid has no lot; e.g. an envelope typed
        /// with zero lots fails, and Salvar shows the envelope warning.
        /// </summary>
        private Boolean ValidarCampos()
        {
            if (String.IsNullOrEmpty(maloteLote) || listaMaloteItens.Count() == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each check returns before EnviarMalote when it fails, in this order: fields, request
        /// bookkeeping, destination status, age of the last tramite, then the envelope lookup. The
        /// request fields are written before the destination checks, so a dispatch cancelled
        /// afterwards leaves them set on SolicitacaMalote.
        /// </summary>
        private void Salvar(object parameter)
        {


            if (!ValidarCampos())
            {
                MessageBox.Show("Não foi possível realizar a distribuição! Verifique os números dos envelopes. ", "Envelope",
                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (SolicitacaMalote!=null)
            {
                if (SolicitacaMalote.CO_SEQ_SOLICMALOTE > 0)
                {
                    // The served quantity is 25 per item, so 3 items give 75; Convert.ToInt16
                    // throws OverflowException above 32767, that is from 1311 items on.
                    SolicitacaMalote.QT_ATENDIDA = Convert.ToInt16(maloteEnvio.TB_MALOTE_ITENS.Count * 25);
                    SolicitacaMalote.ST_ATENDIMENTO = "A";
                    SolicitacaMalote.CO_USUARIO_ATEND = (int)UsuarioWPF.GetUser().CodUsuario;
                    SolicitacaMalote.DT_ATENDIDO = DateTime.Now;
                    SolicitacaMalote.NomeUsuarioAtendimento = UsuarioWPF.GetUser().Name;
                    SolicitacaMalote.ST_REGULARIZADO = true;
                }
                else 
                {
                    // A request without a positive code is dropped, so EnviarMalote receives null
                    // in its place.
                    SolicitacaMalote = null;
                }
            }
            TB_TRAMITE ultimo_tramite = new TB_TRAMITE();

            // A destination is required. An inactive unit or one without stock control is refused
            // outright, while the tramite history only asks for confirmation.
            if ((UnidadeDestino != null))
            {
                if (!UnidadeDestino.ST_ATIVA)
                {
                    MessageBox.Show("Não é possível distribuir envelopes para esta unidade pois ela não está ativa.", "Envelope",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                if(!UnidadeDestino.ST_CONTROLA_ESTOQ)
                {
                    MessageBox.Show("Não é possível realizar a distribuição. A unidade não está configurada para utilização de envelopes.", "Envelope",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // Fetches the destination's most recent tramite; null means it has none and leads
                // to the else branch.
                ultimo_tramite = _tramiteService.GetLastTramite(new Unidade() { Codigo = unidadeDestino.CO_SEQ_UNIDADE });

                if (ultimo_tramite != null)
                {
                    // Only the date parts are subtracted, so time of day is ignored: a tramite 31
                    // calendar days back gives 31 and prompts, while exactly 30 does not.
                    var data_retorno = (DateTime.Now.Date - ultimo_tramite.DT_TRAMITE.Date);

                    if (data_retorno.Days > 30)
                    {
                        MessageBoxResult resultado = MessageBox.Show("O último trâmite desta unidade foi há mais de 30 dias, talvez ela não esteja mais ativa. Deseja realmente realizar a distribuição?", "Envelope",
                        MessageBoxButton.YesNo, MessageBoxImage.Question);

                        // Any answer other than Yes cancels the dispatch.
                        if (resultado != MessageBoxResult.Yes)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    MessageBoxResult resultado = MessageBox.Show("Esta unidade ainda não realizou trâmites, talvez não tenha sido inaugurada. Deseja realmente realizar a distribuição?", "Envelope",
                    MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (resultado != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }
            }
            else 
            {
                MessageBox.Show("É obrigatório informar uma unidade para a distribuição!", "Envelope",
                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Fails when the envelope, destination and origin codes are all zero, or when no valid
            // envelope was found.
            var existeEnvelope = VerificaEnvelope(maloteEnvio);
            if (existeEnvelope==false || malote == null || maloteEnvio.CO_MALOTE == 0) 
            {
                MessageBox.Show("É obrigatório informar um campo para distribuição!", "Envelope",
                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // The dispatch happens here, before any dialog; everything after it only presents,
            // prints and resets.
            _maloteService.EnviarMalote(maloteEnvio, SolicitacaMalote, true);

            if (MessageBox.Show("Distribuíção realizada com sucesso! ", "Envelope",
                MessageBoxButton.OK, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                // The unit objects are attached after the dispatch so that the label printing
                // receives them through malote. This must run before Limpar, which replaces
                // MaloteEnvio and Malote with new objects.
                maloteEnvio.UnidadeDestino = UnidadeDestino;
                maloteEnvio.UnidadeOrigem = unidadeOrigem;

                // After the success dialog, malote is the envelope found by PreencherMalote; a
                // repeated or unknown envelope stops before the dispatch.
                malote.TB_MALOTE_ENVIO = maloteEnvio;

                if (MessageBox.Show("Deseja imprimir a etiqueta do envelope?", "Envelope",
                MessageBoxButton.YesNo, MessageBoxImage.Question).Equals(MessageBoxResult.Yes))
                {
                    Impressao.ImprimirEtiquetaMalote(malote);
                }

                // Limpar keeps UnidadeDestino and clears the rest. It must run before the next
                // destination is set below, so that PreencherUnidade fills the fresh MaloteEnvio.
                Limpar();

                if (EnvelopesEstoqueCritico != null)
                {
                    if (EnvelopesEstoqueCritico.Count > 0)
                    {
                        // Removes index 0, the entry the destination is taken from both in the
                        // setter and in the step below.
                        EnvelopesEstoqueCritico.RemoveAt(0);
                    }

                    // With entries left, the new first unit becomes the destination, e.g. three
                    // entries leave two after the first dispatch, and that unit's stock and counts
                    // load through the UnidadeDestino setter.
                    if (EnvelopesEstoqueCritico.Count > 0)
                    {
                        TB_UNIDADE destino = _empresaService.CapturarUnidade(EnvelopesEstoqueCritico.First().CO_UNIDADE);
                        EmpresaDestino = destino.TB_EMPRESA;
                        UnidadeDestino = destino;
                    }
                    else
                    {
                        // When the list runs out, LimparUnidadeCmd runs with a null argument
                        // instead of picking a destination.
                        LimparUnidadeCmd.Execute(null);
                    }
                }
            }
        }



        /// <summary>
        /// Only all three codes at zero count as no envelope, so a destination code alone makes
        /// this true: CO_MALOTE 0, origin 4 and destination 9 return true. This is why Salvar also
        /// tests CO_MALOTE on its own.
        /// </summary>
        public Boolean VerificaEnvelope(TB_MALOTE_ENVIO envelopeEnvio) 
        {
            if (envelopeEnvio.CO_MALOTE==0 && envelopeEnvio.CO_UNID_DESTINO==0 && envelopeEnvio.CO_UNID_ORIGEM==0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns isValidLote, which PreencherLote sets when a lot lookup succeeds.
        /// </summary>
        public Boolean CanAddLote(object parameter)
        {
            if (!isValidLote)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the three public commands are built here, each a DelegateCommand bound to a private
        /// method.
        /// </summary>
        private void RegistrarCommands()
        {
            AtenderSolicitacaoCmd = new DelegateCommand<TB_SOLICITACAO_MALOTE>(AtenderSolicitacao);
            LimparCmd = new DelegateCommand<Object>(LimparCampos);
            SalvarCmd = new DelegateCommand<Object>(Salvar);
        }

        /// <summary>
        /// Expects a non-null request. SolicitacaMalote has to be set before UnidadeDestino,
        /// because the destination setter runs PreencherUnidade, which replaces the request with a
        /// blank one when its unit differs. Here the destination is the requester's own unit, so
        /// the request stays; NotificarUnidade then receives that unit code.
        /// </summary>
        private void AtenderSolicitacao(TB_SOLICITACAO_MALOTE _solicitacaoMalote)
        {
            SolicitacaMalote = _solicitacaoMalote;
            TB_UNIDADE unidade_solicitante = _empresaService.CapturarUnidade(_solicitacaoMalote.CO_UNIDADE);
            EmpresaDestino = unidade_solicitante.TB_EMPRESA;
            UnidadeDestino = unidade_solicitante;
            NotificarUnidade.Execute(_solicitacaoMalote.CO_UNIDADE);
        }

        /// <summary>
        /// Clears the typed numbers and the envelope but keeps the chosen units. Assigning
        /// MaloteLote runs PreencherMalote, which sets Malote to null. lote is written directly,
        /// which skips PreencherLote and its notification. The empty critical list passes
        /// ValidarUnidades unchanged and selects no destination.
        /// </summary>
        private void LimparCampos(Object obj)
        {
            MaloteLote = string.Empty;
            lote = string.Empty;
            MaloteEnvio = new TB_MALOTE_ENVIO();
            ListaMaloteItens = new ObservableCollection<TB_MALOTE_ITENS>();
            EnvelopesEstoqueCritico = new ObservableCollection<TB_UNIDADE_ESTOQUE>();
        }

        //adiciona o lote do envelope na lista 
        private void AdicionarLote()
        {
            // Items added before a destination is chosen get 0 here; PreencherUnidade later stamps
            // the destination code on every item.
            maloteItem.CO_UNID_DESTINO = (unidadeDestino != null) ? unidadeDestino.CO_SEQ_UNIDADE : (Int16)0;

            ListaMaloteItens.Add(maloteItem);
            RaisePropertyChanged(() => ListaMaloteItens);

            // Malote receives the grid list only when it exists and its own item list is present
            // but empty.
            if (Malote != null)
            {
                if (Malote.TB_MALOTE_ITENS != null && Malote.TB_MALOTE_ITENS.Count == 0)
                {
                    if (ListaMaloteItens.Count > 0)
                    {
                        Malote.TB_MALOTE_ITENS = ListaMaloteItens;
                    }
                }
            }
            

            // Resetting Lote reenters PreencherLote with an empty string, which just notifies
            // null. MaloteItem is replaced so that the next lookup does not modify the item just
            // added.
            IsValidLote = false;
            Lote = string.Empty;
            MaloteItem = new TB_MALOTE_ITENS();
            NotificarLote.Execute(null);
        }

        /// <summary>
        /// Removes by reference; an item that is not in the list leaves it unchanged, since
        /// ObservableCollection.Remove then returns false.
        /// </summary>
        internal void RemoverLote(TB_MALOTE_ITENS parameter)
        {
            ListaMaloteItens.Remove(parameter);
            RaisePropertyChanged(() => ListaMaloteItens);
        }

        //efetua a pesquisa do lote do malote
        internal void PreencherLote()
        {
            // Results go to NotificarLote: 1 when the lot was found and added, 2 for a repeat, 0
            // when the service finds nothing, and null for empty input. Input that fails to parse
            // publishes a message and returns without notifying.
            lote = lote != null ? lote.Trim() : null;

            int? valor = null;

            if (!String.IsNullOrEmpty(lote))
            {
                //verifica se o envelope ja foi adicionado na grid
                if (maloteLote == lote)
                {
                    IsValidLote = false;
                    MaloteItem = new TB_MALOTE_ITENS();

                    valor = 2;
                }
                else
                {
                    long? NumeroLote = null;
                    long? idMalote = null;
                    long numero_malote = 0;
                    long numero_lote = 0;
                    byte? tipo_malote = null;

                    // Input starting with 01 or 02 is read as an envelope number: 02 followed by
                    // digits gives tipo_malote 2, because the int parse drops the leading zero,
                    // and the unformatted number becomes idMalote. Any other input must parse as a
                    // long, e.g. 12345 gives NumeroLote 12345, and the id and type stay null.
                    if (lote.StartsWith("01") || lote.StartsWith("02"))
                    {
                        if (!long.TryParse(lote.DesformataNumeroMalote(), out numero_malote))
                        {
                            MessageEventArgs msg = new MessageEventArgs("Número de malote inválido.",
                                                                        TipoBotao.OK,
                                                                        TipoInformacao.Alerta);

                            _eventAggregator.GetEvent<MessageEvent>().Publish(msg);

                            return;
                        }

                        idMalote = numero_malote;
                        tipo_malote = Byte.Parse(int.Parse(lote.Substring(0,2)).ToString());
                    }
                    else
                    {
                        if (long.TryParse(lote.ToString(), out numero_lote))
                        {
                            NumeroLote = numero_lote;
                        }
                        else
                        {
                            MessageEventArgs msg = new MessageEventArgs("Número de lote inválido, é permitido apenas números",
                                                                        TipoBotao.OK,
                                                                        TipoInformacao.Alerta);

                            _eventAggregator.GetEvent<MessageEvent>().Publish(msg);

                            return;
                        }
                    }

                    // This local malote shadows the field, so the lookup does not change Malote or
                    // the envelope that PreencherMalote chose.
                    TB_MALOTES malote = _maloteService.CapturarLote(NumeroLote, idMalote, tipo_malote);

                    if (malote != null)
                    {
                        // Type 1 and lot 500 give the description Tipo: 1; Lote: 500, which is the
                        // repeat key. SingleOrDefault throws on two matches, and items added by
                        // this method pass this check first, so each description appears at most
                        // once.
                        string desc = string.Format("Tipo: {0}; Lote: {1}", malote.NU_TIPO_MALOTE.ToString(), malote.NU_LOTE.ToString());

                        if (MaloteEnvio.TB_MALOTE_ITENS.SingleOrDefault(m => m.TX_DESCRICAO == desc) == null)
                        {
                            //preenche objeto malote_item
                            MaloteItem.CO_MALOTE = malote.CO_SEQ_MALOTE;
                            MaloteItem.TX_DESCRICAO = desc;

                            //preenche caixa de texto das informações do destinatario com qtde de envelopes
                            maloteItem.TX_INFO_DESTINATARIO = String.Format(Resources.INFO_001, "envelope");

                            MaloteItem.CO_TIPOITEM_MALOTE = 1; //esse valor fixo pois caso viermos a tratar o tipo documento essa informação deve ser tratada já na criação do novo lote 
                            IsValidLote = true;

                            valor = 1;

                            if (listaMaloteItens.FirstOrDefault(m => m.TX_DESCRICAO == malote.NU_LOTE.ToString()) == null)
                            {
                                // AdicionarLote reenters this method through the Lote setter
                                // before it returns; the outer call then notifies the value set
                                // above.
                                AdicionarLote();
                            }
                            else
                            {
                                valor = 2;
                            }
                        }
                        else
                        {
                            IsValidLote = false;
                            MaloteItem = new TB_MALOTE_ITENS();

                            valor = 2;
                        }
                    }
                    else
                    {
                        IsValidLote = false;
                        MaloteItem = new TB_MALOTE_ITENS();

                        valor = 0;
                    }
                }
            }
            NotificarLote.Execute(valor);
        }

        //efetua a pesquisa da caixa e preenche as informações necessárias para a salvar a movimentação 
        internal void PreencherMalote()
        {
            // Results go to NotificarMalote: 1 when the envelope is free and is now set on
            // MaloteEnvio, 2 when it is already in the item list or already has a dispatch, 0 when
            // it is not found, and null for empty input.
            maloteLote = maloteLote.Trim();

            int? valor = null;
            Byte numero_caixa = 0;
            Byte tipo_malote  = 0;

            if (!String.IsNullOrEmpty(maloteLote))
            {
                // Two characters or fewer cannot hold both the type prefix and a number. The
                // message built here is published, and the method returns without notifying
                // the view.
                if (MaloteLote.Length <= 2)
                {
                    MessageEventArgs msg = new MessageEventArgs("Número de envelopes inválido.",
                                                                TipoBotao.OK,
                                                                TipoInformacao.Informacao);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
                    return;
                }

                // The first two characters must parse as a byte, from 0 to 255, and become the
                // envelope type. Leftover text that is not a number gets the same message, like the
                // TryParse used in PreencherLote.
                long lote_caixa;
                if (Byte.TryParse(MaloteLote.Substring(0, 2), out numero_caixa) && long.TryParse(maloteLote.DesformataNumeroMalote(), out lote_caixa))
                {
                    tipo_malote = numero_caixa;
                }
                else
                {
                    MessageEventArgs msg = new MessageEventArgs("Número de envelope inválido, é permitido apenas números",
                                                                TipoBotao.OK,
                                                                TipoInformacao.Alerta);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
                    return;
                }

                Malote = _maloteService.CapturarMalote(lote_caixa, tipo_malote);

                if (Malote != null)
                {
                    // Both a match in the item list and an existing TB_MALOTE_ENVIO on the
                    // envelope count as already used. Clearing CO_MALOTE and Malote here is what
                    // Salvar later tests.
                    if (MaloteEnvio.TB_MALOTE_ITENS.SingleOrDefault(m => m.TX_DESCRICAO == maloteLote) != null || Malote.TB_MALOTE_ENVIO != null)
                    {
                        MaloteEnvio.CO_MALOTE = 0;
                        MaloteEnvio.DT_CRIACAO = DateTime.Now;
                        MaloteEnvio.ST_ORIGEM_UNIDADE = false;
                        valor = 2; 
                        Malote = null;
                    }
                    else
                    {
                        MaloteEnvio.CO_MALOTE = Malote.CO_SEQ_MALOTE;
                        MaloteEnvio.DT_CRIACAO = DateTime.Now;
                        MaloteEnvio.ST_ORIGEM_UNIDADE = true;
                        // Without a destination yet the code is 0; PreencherUnidade writes the
                        // real code once a unit is chosen.
                        MaloteEnvio.CO_UNID_DESTINO = (unidadeDestino != null) ? unidadeDestino.CO_SEQ_UNIDADE : (short)0;
                        valor = 1;
                    }
                }
                else
                {
                    MaloteEnvio.CO_MALOTE = 0;
                    MaloteEnvio.DT_CRIACAO = DateTime.Now;
                    MaloteEnvio.ST_ORIGEM_UNIDADE = false;
                    Malote = null;
                    valor = 0;
                }
            }
            else
            {
                // Empty input only clears Malote; MaloteEnvio keeps its previous CO_MALOTE, and
                // Salvar still refuses because Malote is null.
                Malote = null;
            }

            NotificarMalote.Execute(valor);
        }

        private void PreencherUnidade()
        {
            // Reads unidadeOrigem, so it needs the origin the constructor loads. A missing stock
            // record becomes an empty TB_UNIDADE_ESTOQUE, so bindings to it have an object to
            // read.
            if (unidadeDestino.CO_SEQ_UNIDADE > 0)
            {
                UnidadeDestinoEstoque = _maloteService.CapturarEstoqueUnidade((int)unidadeDestino.CO_SEQ_UNIDADE);

                if (UnidadeDestinoEstoque == null)
                {
                    UnidadeDestinoEstoque = new TB_UNIDADE_ESTOQUE();
                }

                MaloteEnvio.CO_UNID_ORIGEM = unidadeOrigem.CO_SEQ_UNIDADE;
                MaloteEnvio.ST_ORIGEM_UNIDADE = true;
                MaloteEnvio.CO_UNID_DESTINO = unidadeDestino.CO_SEQ_UNIDADE;

                // Both service counts are converted to strings for display.
                LotesSolicitados = _maloteService.QtdeSolicitacoesUnidade((int)unidadeDestino.CO_SEQ_UNIDADE).ToString();
                LotesNecessarios = _maloteService.QtdeLotesNecessarios(unidadeDestino.CO_SEQ_UNIDADE).ToString();

                // Choosing a unit other than the request's unit replaces the request with a blank
                // object, which detaches the dispatch from it.
                if (SolicitacaMalote != null && unidadeDestino.CO_SEQ_UNIDADE != SolicitacaMalote.CO_UNIDADE)
                {
                    SolicitacaMalote = new TB_SOLICITACAO_MALOTE();
                }

                //adiciona todos os envelopes ao id da unidade selecionada
                if (maloteEnvio.TB_MALOTE_ITENS != null)
                {
                    // ToList is used so that List.ForEach is available; the items are the same
                    // objects, so each one gets the new destination code.
                    maloteEnvio.TB_MALOTE_ITENS.ToList().ForEach(m => m.CO_UNID_DESTINO = unidadeDestino.CO_SEQ_UNIDADE);
                    
                }
            }
        }

        /// <summary>
        /// Resets the envelope, lots, request, destination company and counts, but not
        /// UnidadeDestino or the origin, so the destination stays selected unless Salvar sets the
        /// next one. MaloteEnvio is replaced before the list for the setter's sake, and Malote ends
        /// null because the empty MaloteLote reruns PreencherMalote.
        /// </summary>
        private void Limpar()
        {
            Malote = new TB_MALOTES();
            Lote = string.Empty;
            MaloteEnvio = new TB_MALOTE_ENVIO();
            ListaMaloteItens = new ObservableCollection<TB_MALOTE_ITENS>();
            MaloteItem = new TB_MALOTE_ITENS();
            SolicitacaMalote = new TB_SOLICITACAO_MALOTE();
            MaloteLote = string.Empty;
            EmpresaDestino = null;
            UnidadeDestinoEstoque = null;
            LotesSolicitados = string.Empty;
            LotesNecessarios = string.Empty;
        }

        #endregion

        #region Interfaces

        /// <summary>
        /// Any non-null argument with non-empty text is cast to a request, so another type throws
        /// InvalidCastException; the request then sets the destination through AtenderSolicitacao.
        /// </summary>
        public void DefineTab(object parameter)
        {
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                this.AtenderSolicitacao((TB_SOLICITACAO_MALOTE)parameter);
            }
        }
        /// <summary>
        /// Entries with null values are skipped and unknown keys are ignored. Keys are applied in
        /// the dictionary's enumeration order: when the low-stock list comes before UnidadeDestino,
        /// the list's first unit is picked and then overwritten; in the other order, the list
        /// leaves the given unit in place.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
            const string PARAMETRO_ENVELOPE_ESTOQUE_CRITICO = "EnvelopesEstoqueCritico";
            const string PARAMETRO_EMPRESA_DESTINO = "EmpresaDestino";
            const string PARAMETRO_UNIDADE_DESTINO = "UnidadeDestino";

            foreach (var param in parameters)
            {
                //verifica se parametro é valido
                if (param.Value != null)
                {
                    //verifica se o parametro é para preencher combo empresa destino
                    if (param.Key == PARAMETRO_ENVELOPE_ESTOQUE_CRITICO)
                    {
                        EnvelopesEstoqueCritico = ((ObservableCollection<TB_UNIDADE_ESTOQUE>)param.Value);

                        // The count reads the filtered list: three entries with one unit the
                        // service cannot find leave two, and the grid is enabled.
                        if (EnvelopesEstoqueCritico.Count() > 0)
                        {
                            HabilitaGrideUnidade = true;
                        }
                    }
                    else if (param.Key == PARAMETRO_EMPRESA_DESTINO)
                    {
                        EmpresaDestino = ((TB_EMPRESA)param.Value);
                    }
                    else if (param.Key == PARAMETRO_UNIDADE_DESTINO)
                    {
                        UnidadeDestino = ((TB_UNIDADE)param.Value);
                    }
                }
            }
        }
        //fecha interfaces
        #endregion
    }
}

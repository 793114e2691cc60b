/*
 * Shows the envelopes (malotes) tied to one bag seal grouping and lets the user page through,
 * open, add and remove them before the seal is registered. The view's code-behind only turns grid
 * and button events into calls on the view model's commands. The view model reloads a page of
 * envelopes whenever its Agrupador changes, and derives the seal's destination unit from the first
 * envelope in ListMalotes, caching it in _unidadeDestinoLacre. Paths that replace or empty
 * ListMalotes reset that cache so it is recomputed, and AdicionarMalote checks each new envelope
 * against it before CadastrarLacreBagTramitarMalotes sends the whole list to the tramitation
 * service.
 */
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Base;

    using Microsoft.Windows.Controls;
    using Microsoft.Windows.Controls.Primitives;

    using WelvoZo.Corporativo.ServiceClient.MaloteService;
    using WelvoZo.Corporativo.Controls.Events;
    using System.ComponentModel.Composition;
    using WelvoZo.Corporativo.POCO;
    using WelvoZo.Corporativo.POCO.Pesquisa;
    using WelvoZo.Corporativo.Infrastructure.Command;
    using C1.WPF.DataGrid;

    using WelvoZo.Corporativo.Infrastructure;

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [ViewExport(RegionName = "MaloteBagGrid")]
    public partial class MaloteBagGridView : EditarAgrupadorViewBase<MaloteBagGridViewModel> 
    {
        public MaloteBagGridView()
        {
            InitializeComponent();
        }

    #region EVENTOS

        /// <summary>
        /// Shows the busy indicator, then asks the view model for the requested page, passing the
        /// page number to PaginarCMD as text.
        /// </summary>
        void dgpGrid_DataPageEventHandler(object sender, CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            ViewModel.PaginarCMD.Execute(args.NuPagina.ToString());
        }

        private void btnMalote_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag carries the envelope's sequence code, converted to long to match
            // the DelegateCommand of long? behind VisualizarMaloteCmd; a non-numeric Tag makes
            // Convert throw.
            long coSeqMalote = Convert.ToInt64(((Button) sender).Tag);
            ViewModel.VisualizarMaloteCmd.Execute(coSeqMalote);
        }

        private void btnRemoverMalote_Click(object sender, RoutedEventArgs e)
        {
            // The envelope is removed only after the user answers Yes; any other answer leaves the
            // list untouched.
            var result = Microsoft.Windows.Controls.MessageBox.Show("Tem certeza que deseja remover o envelope?", "Protocolo", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                // The tag is converted to int because RemoverMaloteCmd is a DelegateCommand of
                // int?.
                int coSeqMalote = Convert.ToInt32(((Button)sender).Tag);
                ViewModel.RemoverMaloteCmd.Execute(coSeqMalote);
            }
        }

    #endregion
    }

    /// <summary>
    /// Exported as non-shared, so each import gets its own instance with its own envelope list and
    /// cached destination.
    /// </summary>
    [Export(typeof(MaloteBagGridViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MaloteBagGridViewModel : EditarAgrupadorViewModelBase
    {
        #region Properties

        private readonly Microsoft.Practices.Prism.Events.IEventAggregator _eventAggregator;
        private readonly Microsoft.Practices.Prism.Regions.IRegionManager _regionManager;

        /// <summary>
        /// Service clients are set once by the constructor and used for the envelope, tramitation,
        /// log and unit lookups below.
        /// </summary>
        private readonly WelvoZo.Corporativo.ServiceClient.MaloteService.IMalotesService _maloteService;
        private readonly WelvoZo.Corporativo.ServiceClient.TramitacaoService.ITramitacaoService _tramitacaoService;
        private readonly WelvoZo.Corporativo.ServiceClient.LogGeralService.ILogGeralService _logGeralService;
        private readonly WelvoZo.Corporativo.ServiceClient.EmpresaService.IEmpresaService _empresaService;

        /// <summary>
        /// Backing cache for UnidadeDestinoLacre; null means not resolved yet. Besides the getter,
        /// only Paginar and the setter write it.
        /// </summary>
        private TB_UNIDADE _unidadeDestinoLacre;
        /// <summary>
        /// The seal's destination is worked out from the first envelope: its
        /// TB_MALOTE_ENVIO.CO_UNID_DESTINO is loaded as a unit, and a second lookup loads the unit
        /// that one points to.
        /// </summary>
        public TB_UNIDADE UnidadeDestinoLacre
        {
            get
            {
                if(_unidadeDestinoLacre != null)
                    return _unidadeDestinoLacre;
                // With no envelopes, or when the first envelope has no send record, null is
                // returned without calling the unit service.
                if (ListMalotes == null || !ListMalotes.Any())
                    return null;

                var malote = ListMalotes.First();
                if (malote.TB_MALOTE_ENVIO == null)
                    return null;

                // An unknown destination code yields null here, so nothing is cached and the next
                // read repeats this lookup.
                var ceinp = _empresaService.LoadUnit(new Unidade {Codigo = malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO}, null);
                if (ceinp == null)
                    return null;

                // Cached only when a lookup succeeds, so a null result is retried on the next
                // read. The unit's CO_UNIDADE_SOLREVIA is preferred and
                // CO_UNIDADE_TRANSPORTADORA_CENTRAL is used only when it is null.
                return _unidadeDestinoLacre = _empresaService.LoadUnit(new Unidade { Codigo = ceinp.CO_UNIDADE_SOLREVIA ?? ceinp.CO_UNIDADE_TRANSPORTADORA_CENTRAL }, null);
            }
            set
            {
                _unidadeDestinoLacre = value;
                RaisePropertyChanged(() => UnidadeDestinoLacre);
            }
        }

        private string _quantidadeMalotes;
        public string QuantidadeMalotes
        {
            get { return _quantidadeMalotes; }
            set
            {
                _quantidadeMalotes = value;
                RaisePropertyChanged(() => QuantidadeMalotes);
            }
        }         

        /// <summary>
        /// Starts as an empty collection so the Any() calls and the grid binding work before the
        /// first page loads.
        /// </summary>
        private ObservableCollection<TB_MALOTES> _listMalotes = new ObservableCollection<TB_MALOTES>();
        public ObservableCollection<TB_MALOTES> ListMalotes
        {
            get { return _listMalotes; }
            set
            {
                if (_listMalotes == null)
                    _listMalotes = new ObservableCollection<TB_MALOTES>();

                // The incoming value replaces the collection as given, and one change notification
                // is raised; Paginar assigns the service result through here.
                _listMalotes = value;
                RaisePropertyChanged(() => ListMalotes);
            }
        }

        /// <summary>
        /// Holds the result of the last CadastrarLacreBagTramitarMalotes call. That method resets
        /// it to null on entry and is the only place that sets it, so callers read it after the
        /// method returns.
        /// </summary>
        public WelvoZo.Corporativo.POCO.TramitacaoTOB TramiteRetorno {get; private set;}

        public System.Windows.Input.ICommand VisualizarMaloteCmd { get; set; }
        public System.Windows.Input.ICommand RemoverMaloteCmd { get; set; }
        public AsyncCommand<int?, string> PaginarCMD { get; set; } 
            
        #endregion

        [ImportingConstructor]
        public MaloteBagGridViewModel(Microsoft.Practices.Prism.Regions.IRegionManager regionManager,
                                     Microsoft.Practices.Prism.Events.IEventAggregator eventAggregator,
                                     IMalotesService maloteService,
                                     WelvoZo.Corporativo.ServiceClient.TramitacaoService.ITramitacaoService tramitacaoService,
                                     WelvoZo.Corporativo.ServiceClient.LogGeralService.ILogGeralService logGeralService,
                                     WelvoZo.Corporativo.ServiceClient.EmpresaService.IEmpresaService empresaService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _maloteService = maloteService;
            _tramitacaoService = tramitacaoService;
            _logGeralService = logGeralService;
            _empresaService = empresaService;
            // After this subscription, every change of Agrupador reloads the first page of
            // envelopes.
            AgrupadorChanged += MaloteBagGridViewModel_AgrupadorChanged;

            PaginarCMD = new AsyncCommand<int?, string>(Paginar);
            // The command argument types match what the code-behind passes: long for opening an
            // envelope and int for removing one.
            VisualizarMaloteCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<long?>(VisualizarMalote);
            RemoverMaloteCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<int?>(RemoverMalote);
        }

        public void VisualizarMalote(long? coSeqMalote)
        {
            if (!coSeqMalote.HasValue)
                return;

            // The envelope is loaded by its sequence code only to build the key the consult tab
            // expects.
            var malote = _maloteService.LoadById(coSeqMalote.Value);
            // TransferObject joins the type, padded to two digits, with the number, so type 3 and
            // number 12345 give "0312345".
            var eventArgs = new WelvoZo.Corporativo.Infrastructure.Events.TabEventArgs
            {
                TransferObject = string.Format("{0:D2}{1}", malote.NU_TIPO_MALOTE, malote.NU_MALOTE),
                ViewName = "WelvoZo.Corporativo.Module.Malotes.Views.PrepararMaloteView.ConsultaView",
                Header = "Envelopes -> Consultar"
            };

            // Publishing AdicionarTabEvent opens the consult view in a new tab; this view model
            // keeps no reference to it.
            _eventAggregator.GetEvent<Infrastructure.Events.AdicionarTabEvent>().Publish(eventArgs);
        }

        public string Paginar(int? pgAtual)
        {
            // Without a grouping whose CO_SEQ_GRUPO is above zero, nothing is loaded and the
            // current list stays as it is.
            if(Agrupador != null && Agrupador.CO_SEQ_GRUPO > 0)
            {
                // A missing page number means page 1, and each page holds at most 100 envelopes.
                var pagina = new WelvoZo.Util.Paginacao.PaginacaoControl { PaginaAtual = pgAtual.HasValue ? pgAtual.Value : 1, RegistrosPorPagina = 100};
                // Envelopes are filtered by the grouping's code as their bag seal. TB_MALOTE_ENVIO
                // is loaded alongside because UnidadeDestinoLacre reads it from the first
                // envelope.
                ListMalotes = _maloteService.Filter(new Malote {CodigoLacreBag = Agrupador.CO_SEQ_GRUPO }, ref pagina, new ObservableCollection<string> { "VW_UNIDADE", "TB_MALOTE_ENVIO"});
                // The cached destination is dropped after the list is replaced, and the
                // notification makes bindings read the getter again, which recomputes it from the
                // new first envelope.
                _unidadeDestinoLacre = null;
                RaisePropertyChanged(()=> UnidadeDestinoLacre);
            }

            return null;
        }

        private void CarregarMalotes()
        {            
            // Executing with null loads page 1 of the current grouping.
            PaginarCMD.Execute(null);
        }

        private void MaloteBagGridViewModel_AgrupadorChanged(object sender, EventArgs e)
        {
            // A null grouping leaves the current list in place.
            if(Agrupador != null)
            {
                CarregarMalotes();
            }
        }

        private void RemoverMalote(int? coSeqMalote)
        {
            // Removes the first envelope with the given sequence code. When none matches, Remove
            // receives null and the list is unchanged.
            ListMalotes.Remove(ListMalotes.FirstOrDefault(p => p.CO_SEQ_MALOTE == coSeqMalote));

            // Once the last envelope is gone, the destination is cleared through the setter so
            // that a later first envelope can set a different one.
            if(!ListMalotes.Any())
                UnidadeDestinoLacre = null;
        }

        /// <summary>
        /// Validates the envelope identified by number and type and appends it to ListMalotes. Each
        /// failed check shows a message and returns without changing anything;
        /// canApresentaMensagemDocumentoInserido only controls the success message.
        /// </summary>
        public void AdicionarMalote(long nuMalote, byte tipoMalote, bool canApresentaMensagemDocumentoInserido)
        {
            // Only users whose unit equals CodigoGealcProtocolo may add envelopes.
            if (WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.Unidade.CO_SEQ_UNIDADE != WelvoZo.Corporativo.Infrastructure.Base.CLViewModelBase.CodigoGealcProtocolo)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Funcionalidade de adição de envelopes disponível apenas para usuários lotados na Unidade SUADE - Protocolo", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            
            // The tramites, items and send record are loaded with the envelope because the checks
            // below read all three.
            var malote = _maloteService.Load(new Malote { Numero = nuMalote, TipoMalote = tipoMalote}, new ObservableCollection<string>{ "VW_UNIDADE", "TB_TRAMITE", "TB_MALOTE_ITENS", "TB_MALOTE_ENVIO" });

            if (malote == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("O envelope não foi encontrado", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // An envelope already bound to a bag seal cannot be added to another.
            if (malote.CO_LACRE_BAG != null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Envelope informado já está vinculado a um lacre bag", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // A destination code of 0 counts as not prepared, the same as having no send record.
            if (malote.TB_MALOTE_ENVIO == null || malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO == 0)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Envelope não permitido. O envelope deve estar preparado antes de vinculá-lo ao lacre BAG", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (!malote.TB_MALOTE_ITENS.Any())
            {
                Microsoft.Windows.Controls.MessageBox.Show("Envelope informado não contém itens", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            short? coUnidadeSolrevia = null;

            // With no destination yet, the CEINP checks are skipped and coUnidadeSolrevia stays null.
            // The destination is then filled in after the envelope is added.
            if (UnidadeDestinoLacre != null)
            {
                // The envelope's destination unit must have a CO_UNIDADE_SOLREVIA equal to the
                // seal destination's CO_SEQ_UNIDADE. For example, a seal bound for unit 40 accepts
                // only envelopes whose destination lists 40 there.
                TB_UNIDADE unidadeDestinoEnvelope = _empresaService.LoadUnit(new Unidade {Codigo = malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO }, null);
                if (unidadeDestinoEnvelope == null)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Envelope não preparado.", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                if (unidadeDestinoEnvelope.CO_UNIDADE_SOLREVIA == null)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Destino do Malote não tem CEINP cadastrada.", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                if (UnidadeDestinoLacre.CO_SEQ_UNIDADE != unidadeDestinoEnvelope.CO_UNIDADE_SOLREVIA)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("Envelope não permitido por pertencer a uma CEINP de destino diferente.", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                coUnidadeSolrevia = unidadeDestinoEnvelope.CO_UNIDADE_SOLREVIA;
            }

            // An envelope with no tramite is accepted only if its origin unit is the user's
            // current unit.
            if (!malote.TB_TRAMITE.Any() && (malote.CO_UNIDADE == null || malote.CO_UNIDADE != WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.UnidadeUsuario))
            {
                Microsoft.Windows.Controls.MessageBox.Show("Envelope informado não apresenta trâmite e a unidade de origem é diferente da atual.", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Duplicates are detected by sequence code against the envelopes currently in
            // ListMalotes.
            if (ListMalotes.Any(a => a.CO_SEQ_MALOTE == malote.CO_SEQ_MALOTE))
            {
                Microsoft.Windows.Controls.MessageBox.Show("Este envelope já foi adicionado", "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The envelope is added before any destination is cached, so when it is the first one
            // the getter read below can already use it.
            ListMalotes.Add(malote);

            if (canApresentaMensagemDocumentoInserido)
                _eventAggregator.GetEvent<WelvoZo.Corporativo.Controls.Event.MessageEvent>().Publish(new Controls.EventsArgs.MessageEventArgs("Envelope vinculado com sucesso!"));

            // Without a parent view model the method ends here, skipping the tab switch and the
            // destination update. Otherwise the parent is cast to PesquisarPacoteViewModel, so any
            // other parent type throws.
            if (ParentViewModel == null)
                return;

            ((PesquisarPacoteViewModel)ParentViewModel).SetActiveTab(typeof(MaloteBagGridView));
            ((PesquisarPacoteViewModel)ParentViewModel).NumeroItem = string.Empty;

            // Reading UnidadeDestinoLacre here runs the getter, which can resolve the destination
            // from the envelope just added. The lookups below run only when it still returns null.
            if (UnidadeDestinoLacre == null)
            {
                if (coUnidadeSolrevia == null)
                {
                    // This path uses CO_UNIDADE_SOLREVIA of the envelope's destination without the
                    // getter's fallback to CO_UNIDADE_TRANSPORTADORA_CENTRAL.
                    var unidadeEnvelope = _empresaService.LoadUnit(new Unidade { Codigo = malote.TB_MALOTE_ENVIO.CO_UNID_DESTINO }, null);
                    if (unidadeEnvelope != null)
                        UnidadeDestinoLacre = _empresaService.LoadUnit(new Unidade { Codigo = unidadeEnvelope.CO_UNIDADE_SOLREVIA }, null);
                }
                else
                {
                    UnidadeDestinoLacre = _empresaService.LoadUnit(new Unidade { Codigo = coUnidadeSolrevia }, null);
                }
            }

            // Raised on every successful add, so bindings refresh even when the getter, not the
            // setter, resolved the destination.
            RaisePropertyChanged(() => UnidadeDestinoLacre);
        }

        public bool ExisteMalote()
        {
            // Null-safe, so it also returns false when ListMalotes has been set to null.
            return ListMalotes != null && ListMalotes.Any();
        }

        /// <summary>
        /// Registers the bag seal and tramitates the listed envelopes through the tramitation
        /// service, returning true only when the returned IdErro is 0.
        /// </summary>
        public bool CadastrarLacreBagTramitarMalotes(TB_AGRUPADOR agrupador)
        {
            TramiteRetorno = null;
            var usuario = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser();

            // An inactive user unit stops the process before anything is logged or sent.
            if (!WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.Unidade.ST_ATIVA)
            {
                // BeginInvoke queues the message box on the UI thread and returns at once, so
                // false is returned before the message appears.
                Application.Current.Dispatcher.BeginInvoke((Action) (() =>
                {
                    Microsoft.Windows.Controls.MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Envelopes", MessageBoxButton.OK,
                                                               MessageBoxImage.Exclamation);
                }));

                return false;
            }

            // The log entry is saved from the dispatcher queue. LogDeMalotes runs when the queued
            // delegate runs, not at this line, so it describes ListMalotes as it is at that
            // moment.
            Application.Current.Dispatcher.BeginInvoke((Action) (() => _logGeralService.Save(new TB_LOG_GERAL{CO_USUARIO_ALT = usuario.CodUsuario, DT_ALTERAÇÃO = DateTime.Now, DS_INFORMACAO = LogDeMalotes(agrupador)})));
            
            TramiteRetorno = _tramitacaoService.CadastrarLacreBag(agrupador, ListMalotes, usuario.Unidade, (int)usuario.CodUsuario);

            // Any non-zero IdErro is a failure, and the text shown comes from the service's
            // Messagem.
            if (TramiteRetorno.IdErro == 0)
                return true;


            Application.Current.Dispatcher.BeginInvoke((Action)(() =>  Microsoft.Windows.Controls.MessageBox.Show(TramiteRetorno.Messagem, "Envelopes", MessageBoxButton.OK, MessageBoxImage.Exclamation)));
            return false;
        }

        /// <summary>
        /// Builds the audit text for a registration attempt, or returns null when there are no
        /// envelopes. Each envelope appends "number, Lote: lot; ", so envelopes A and B in lots 5
        /// and 7 end the text with "A, Lote: 5; B, Lote: 7; ".
        /// </summary>
        public string LogDeMalotes(TB_AGRUPADOR agrupador)
        {
            if (ExisteMalote())
            {
                var log = string.Format("Log de tentativa de registro do Lacre Bag {0}, cadastrado pelo usuário {1}. Malotes neste lacre: ", agrupador.NUMERO_FORMATADO, WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser().Login);
                foreach (TB_MALOTES malote in ListMalotes)
                    log += string.Format("{0}, Lote: {1}; ", malote.NUMERO_FORMATADO, malote.NU_LOTE);
                return log;
            }

            return null;
        }

    }
}

/*
 * Runs the manager-contact search screen. The code-behind reads the company and unit from the unit
 * selector, checks them, copies them into the view model and starts the async search command,
 * showing the busy indicator while it runs. The view model turns its filter properties into
 * arguments for the paged contact filter of the empresa service. It stores the returned page in
 * ListContatos and the total in PgControl, and publishes a warning when the page is empty. On
 * completion the view reports any error and hands PgControl to the pager, whose page events rerun
 * the same search.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ComponentModel;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.ComponentModel.Composition;
using System.Windows.Automation;
using WelvoZo.Corporativo.Infrastructure.Events;
using Microsoft.Practices.Prism.Events;
using System.Linq.Expressions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Regions;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Controls;
using System.Windows.Media.TextFormatting;
using Microsoft.Windows.Controls;
using Microsoft.Practices.Prism;
using C1.WPF.DataGrid;

namespace WelvoZo.Corporativo.Module.Empresas.Views.GestorView
{
    /// <summary>
    /// Interaction logic for ConsultaGestorView.xaml
    /// </summary>
    public partial class ConsultaGestorView : CLViewBase<ConsultaGestorViewModel>
    {
        private ContextMenu _contextMenu = new ContextMenu();

        public ConsultaGestorView()
        {
            this.InitializeComponent();

            IRegionManager regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
            SelecionarUnidadeViewModel selecionarUnidadeViewModel = ServiceLocator.Current.GetInstance<SelecionarUnidadeViewModel>();
         

            SelecionarUnidade.IsExpanded = true;
            
            
            // The handler is attached once, to the single cached PesquisarCmd instance, so every
            // search, whether from the button or the pager, ends in PesquisarCmd_WorkedCompleted.
            base.ViewModel.PesquisarCmd.WorkedCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);
        }

        /// <summary>
        /// A failed search still reaches the lines below, so the busy indicator is cleared and the
        /// pager refreshed whether or not an error was shown.
        /// </summary>
        private void PesquisarCmd_WorkedCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                System.Windows.MessageBox.Show("Erro ao realizar a pesquisa. Erro: " + e.Error.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            busyIndicator1.IsBusy = false;
            // Giving the pager the view model's PgControl lets it show the TotalRegistros and page
            // values that Pesquisar has just written.
            dgGridPage.PgControl = ViewModel.PgControl;
            busyIndicator1.IsBusy = false;
        }

        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            EditarContato(((TB_CONTATOS)lvGestores.SelectedItem).CO_SEQ_CONTATOID);
        }

        private void EditarContato(int idContato)
        {
            base.ViewModel.EditarCmd.Execute(idContato);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The button's CommandParameter is bound to the row's CO_SEQ_CONTATOID, so it is
            // turned back into an int here through ToString and int.Parse.
            EditarContato(int.Parse(((Button)sender).CommandParameter.ToString()));
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            if (ValidarCampos())
            {
                // Company and unit are copied when a company is chosen; otherwise both are cleared
                // in the view model so the search runs without them.
                if (ucSelecionarUnidade.Empresa != null)
                {
                    ViewModel.Empresa = ucSelecionarUnidade.Empresa;
                    ViewModel.UnidadeSelecionada = ucSelecionarUnidade.Unidade;
                }
                else
                {
                    ViewModel.Empresa = null;
                    ViewModel.UnidadeSelecionada = null;
                }

                busyIndicator1.IsBusy = true;
                ViewModel.PgControl.PaginaAtual = 1;
                base.ViewModel.PesquisarCmd.Execute(null);
            }
        }

        /// <summary>
        /// A company with no unit blocks the search with a warning, while no company at all passes,
        /// and the search then runs without company and unit filters.
        /// </summary>
        private bool ValidarCampos()
        {
            if (ucSelecionarUnidade.Empresa != null && ucSelecionarUnidade.Unidade == null)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Informe a unidade!", "Empresas", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// A page change keeps every filter and only moves PaginaAtual, so choosing page 3 reruns
        /// the same query with 25 rows per page and page 3.
        /// </summary>
        private void dgGridPage_DataPageEventHandler(object sender, Corporativo.Controls.Events.CLDataPageEventArgs args)
        {
            busyIndicator1.IsBusy = true;
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            base.ViewModel.PesquisarCmd.Execute(null);
        }

        /// <summary>
        /// The unit selector is cleared here because the view model's LimparCmd only resets its own
        /// copies of company and unit.
        /// </summary>
        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            ucSelecionarUnidade.Limpar();
            
            base.ViewModel.LimparCmd.Execute(null);
        }
    }

    /// <summary>
    /// A non-shared MEF export, so each view that resolves it gets its own filters, results and
    /// paging state.
    /// </summary>
    [Export(typeof(ConsultaGestorViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaGestorViewModel : CLViewModelBase
    {
        IRegionManager _regionManager;
        IEventAggregator _eventAggregator;
        IEmpresaService _empresaService;

        [ImportingConstructor]
        public ConsultaGestorViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IEmpresaService empresaService)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _empresaService = empresaService;
            this.RegistrarCommands();

            // Paging starts on page 1 with 25 rows per page, and these are the values Pesquisar
            // sends to the service until the pager changes PaginaAtual.
            _pgControl.PaginaAtual = 1;
            _pgControl.RegistrosPorPagina = 25;
        }

        #region [ | Propriedades | ]

        private TB_EMPRESA _empresa;
        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                base.RaisePropertyChanged(() => Empresa);
            }
        }

        private TB_UNIDADE _unidadeSelecionada;
        public TB_UNIDADE UnidadeSelecionada
        {
            get { return _unidadeSelecionada; }
            set
            {
                _unidadeSelecionada = value;
                base.RaisePropertyChanged(() => UnidadeSelecionada);
            }
        }

        private string _nomeContato;
        public string NomeContato
        {
            get { return _nomeContato; }
            set
            {
                _nomeContato = value;
                base.RaisePropertyChanged(() => NomeContato);
            }
        }

        private ObservableCollection<TB_CONTATOS> _listContatos;
        public ObservableCollection<TB_CONTATOS> ListContatos
        {
            get { return _listContatos; }
            set
            {
                _listContatos = value;
                base.RaisePropertyChanged(() => ListContatos);
            }
        }

        private Util.Paginacao.PaginacaoControl _pgControl = new Util.Paginacao.PaginacaoControl();
        public Util.Paginacao.PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set {
                _pgControl = value;
            }
        }

        /// <summary>
        /// Both status flags start as true, which Pesquisar maps to a null status, so the first
        /// search covers active and inactive contacts.
        /// </summary>
        private bool _gestorAtivo = true;
        public bool GestorAtivo
        {
            get { return _gestorAtivo; }
            set
            {
                _gestorAtivo = value;
                base.RaisePropertyChanged(() => GestorAtivo);
            }
        }

        private bool _gestorInativo = true;
        public bool GestorInativo
        {
            get { return _gestorInativo; }
            set
            {
                _gestorInativo = value;
                base.RaisePropertyChanged(() => GestorInativo);
            }
        }
        #endregion

        #region [ | Commands | ]

        public System.Windows.Input.ICommand EditarCmd { get; set; }

        public System.Windows.Input.ICommand LimparCmd { get; set; }

        private void RegistrarCommands()
        {
            EditarCmd = new DelegateCommand<Object>(Editar);
            LimparCmd = new DelegateCommand(LimparCampos);
        }

        #endregion

        #region [ | Commands assíncronos | ]

        private Corporativo.Infrastructure.Command.AsyncCommand<string, string> _pesquisarCmd;
        public Corporativo.Infrastructure.Command.AsyncCommand<string, string> PesquisarCmd
        {
            get
            {
                // The command is built once and cached, because the view subscribes to
                // WorkedCompleted on this instance and a new instance would drop that
                // subscription.
                if (_pesquisarCmd != null)
                    return _pesquisarCmd;

                return _pesquisarCmd = new Corporativo.Infrastructure.Command.AsyncCommand<string, string>(Pesquisar);
            }
        }

        /// <summary>
        /// Builds the service arguments from the current filters, replaces ListContatos with the
        /// returned page and stores the total row count in the paging control.
        /// </summary>
        private string Pesquisar(string parameter)
        {
            // A null name becomes an empty string before it goes to the service; writing the field
            // directly raises no PropertyChanged.
            this._nomeContato = string.IsNullOrEmpty(this._nomeContato) ? string.Empty : _nomeContato;

            short? idEmpresaSelecionada = null;
            if (Empresa != null)
                idEmpresaSelecionada = Empresa.CO_SEQ_EMPRESA;

            short? idUnidadeSelecionada = null;
            if (UnidadeSelecionada != null)
                idUnidadeSelecionada = UnidadeSelecionada.CO_SEQ_UNIDADE;

            // Only one ticked box gives a status filter: Ativo alone gives true, Inativo alone
            // gives false, and both or neither leave null.
            bool? SituacaoPesquisa = null;
            if (GestorAtivo && !GestorInativo)
            {
                SituacaoPesquisa = true;
            }
            else if (!GestorAtivo && GestorInativo)
            {
                SituacaoPesquisa = false;
            }
            int count = 0;
            // The count out parameter receives the total number of matches, which is kept
            // separately from the single page returned.
            this.ListContatos = _empresaService.FiltrarContatoSituacaoPaginado(out count, idEmpresaSelecionada, idUnidadeSelecionada, _nomeContato, SituacaoPesquisa, this._pgControl.RegistrosPorPagina, this._pgControl.PaginaAtual);
            _pgControl.TotalRegistros = count;

            // An empty page does not raise an error; it publishes a warning MessageEvent through
            // the event aggregator.
            if (this.ListContatos.Count == 0)
            {
                Corporativo.Controls.EventsArgs.MessageEventArgs mensagem = new Corporativo.Controls.EventsArgs.MessageEventArgs("Não foi encontrado registro na base de dados.", Corporativo.Controls.Enums.TipoBotao.OK, Corporativo.Controls.Enums.TipoInformacao.Warning);
                _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(mensagem);
            }

            // The returned string only fills the command's result type, since nothing in this
            // screen reads it.
            return string.Empty;
        }

        /// <summary>
        /// Restores the defaults set at construction, including both status flags as true;
        /// PgControl and its current page are not touched.
        /// </summary>
        private void LimparCampos()
        {
            Empresa = null;
            UnidadeSelecionada = null;
            this.NomeContato = String.Empty;
            GestorAtivo = true;
            GestorInativo = true;
        }

        #endregion

        #region [|Métodos|]

        /// <summary>
        /// Opens an "Editar Gestor" tab by publishing AdicionarTabEvent with the GestorView type
        /// and the contact id as TransferObject.
        /// </summary>
        private void Editar(object parameter)
        {
            TabEventArgs tabArgs = new TabEventArgs() { Header = "Editar Gestor", ViewType = typeof(WelvoZo.Corporativo.Module.Empresas.Views.GestorView.GestorView), TransferObject = parameter };
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabArgs);
        }
        #endregion
    }
}

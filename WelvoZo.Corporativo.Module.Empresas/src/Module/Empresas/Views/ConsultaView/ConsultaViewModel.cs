/*
 * View model for the company search. It holds three filter strings, the list of matching companies
 * and the unit hierarchy for a chosen company, and raises change notifications for binding.
 * Pesquisar queries IEmpresaService.FiltrarEmpresa with the filters, passing the CNPJ through
 * LimparCampos.Limpar, and publishes a MessageEvent when nothing matches. Editar and Novo open no
 * screen themselves: they publish AdicionarTabEvent naming EmpresaView, and whatever subscribes
 * opens the tab. The constructor runs a search with empty filters, so the list is filled as soon
 * as the view model is created.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Empresas.Views.ConsultaView
{
    [Export(typeof(ConsultaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ConsultaViewModel : CLViewModelBase
    {
        #region Variáveis

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        /// <summary>
        /// Backing list for ListEmpresas; each search replaces it with a new collection.
        /// </summary>
        private ObservableCollection<TB_EMPRESA> listEmpresas;
        private readonly IEmpresaService _empresaService;
        private string fitroNome;
        private string fitroNomeFantasia;
        private string fitroCNPJ;
        /// <summary>
        /// Worker held for the view; the view swaps in a new instance through InicializarThreadCmd.
        /// </summary>
        private BackgroundWorker thread;
        private string texto;
        private ObservableCollection<UnidadeHierarquia> _unidadesHierarquia;
        #endregion

        #region Propriedades
        /// <summary>
        /// The setter notifies only when a different collection reference is assigned.
        /// </summary>
        public ObservableCollection<TB_EMPRESA> ListEmpresas
        {
            get { return listEmpresas; }
            set
            {
                if (listEmpresas != value)
                {
                    listEmpresas = value;
                    RaisePropertyChanged(() => ListEmpresas);
                }
            }
        }

        /// <summary>
        /// The filters start as empty strings, not null, so the first search sends empty strings to
        /// the service.
        /// </summary>
        public string FiltroNome
        {
            get { return fitroNome; }
            set
            {
                if (fitroNome != value)
                {
                    fitroNome = value;
                    RaisePropertyChanged(() => FiltroNome);
                }
            }
        }

        public string FiltroNomeFantasia
        {
            get { return fitroNomeFantasia; }
            set
            {
                if (fitroNomeFantasia != value)
                {
                    fitroNomeFantasia = value;
                    RaisePropertyChanged(() => FiltroNomeFantasia);
                }
            }
        }
        public string FiltroCNPJ
        {
            get { return fitroCNPJ; }
            set
            {
                if (fitroCNPJ != value)
                {
                    fitroCNPJ = value;
                    RaisePropertyChanged(() => FiltroCNPJ);
                }
            }
        }
        public BackgroundWorker Thread
        {
            get { return thread; }
            set { thread = value; }
        }
        /// <summary>
        /// Unlike the filters, this setter raises the notification on every assignment, even when
        /// the value is the same.
        /// </summary>
        public string Texto
        {
            get { return texto; }
            set
            {
                texto = value;
                RaisePropertyChanged(() => Texto);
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

        #endregion

        #region Construtor
        /// <summary>
        /// Order matters: the services must be stored before Pesquisar runs at the end, because it
        /// calls _empresaService and _eventAggregator, and the filters are set to empty before that
        /// first search.
        /// </summary>
        [ImportingConstructor]
        public ConsultaViewModel(IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this._regionManager = regionManager;
            this._eventAggregator = eventAggregator;

            this._empresaService = empresaService;

            RegistrarCommands();
            thread = new BackgroundWorker();
            FiltroCNPJ = string.Empty;
            FiltroNome = string.Empty;
            FiltroNomeFantasia = string.Empty;

            Pesquisar(null);
        }
        #endregion

        #region Commands
        public ICommand PesquisarCmd{get;set;}
        public ICommand EditarCmd { get; set; }
        public ICommand NovoCmd { get; set; }
        /// <summary>
        /// Not created in RegistrarCommands; ConsultaView assigns it after construction.
        /// </summary>
        public ICommand InicializarThreadCmd { get; set; }
        public ICommand LimparCamposCmd { get; set; }
        public ICommand VisualizarUnidadesCmd { get; set; }

        private void RegistrarCommands()
        {
            // Pesquisar fits the string-in, string-out shape AsyncCommand<string,string> takes; it
            // ignores its argument and returns an empty string.
            this.PesquisarCmd = new AsyncCommand<string,string>(Pesquisar);
            this.EditarCmd = new DelegateCommand<object>(Editar);
            this.NovoCmd = new DelegateCommand(Novo);
            this.LimparCamposCmd = new DelegateCommand(LimparCamposDados);
            this.VisualizarUnidadesCmd = new DelegateCommand<object>(VisualizarUnidade);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// The code arrives as an object, either a short or its text, and goes through ToString and
        /// short.Parse; a value outside the short range throws.
        /// </summary>
        private void VisualizarUnidade(object coEmpresa)
        {
            UnidadesHierarquia = _empresaService.ListarUnidade(short.Parse(coEmpresa.ToString()));
            RaisePropertyChanged(() => UnidadesHierarquia);
        }

        /// <summary>
        /// The search runs again after the filters are cleared, so the list returns to the
        /// unfiltered result.
        /// </summary>
        private void LimparCamposDados()
        {
            FiltroNome = string.Empty;
            FiltroCNPJ = string.Empty;
            FiltroNomeFantasia = string.Empty;
            Pesquisar(null);
        }

        private string Pesquisar(string obj)
        {
            ListEmpresas = _empresaService.FiltrarEmpresa(FiltroNome, FiltroNomeFantasia, LimparCampos.Limpar(FiltroCNPJ));
            // When the result is empty, a notification is published through the event aggregator
            // instead of being shown directly.
            if (ListEmpresas.Count==0)
            {
                MessageEventArgs msg = new MessageEventArgs("Não foram encontrados registros na base de dados.", TipoBotao.Ok, TipoInformacao.Notificacao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
            }
            return string.Empty;
        }

        private void Editar(object coEmpresa)
        {

            TabEventArgs e = new TabEventArgs()
            {
                Header = "Editar Empresa",
                TransferObject = coEmpresa,
                ViewType = typeof(EmpresaView.EmpresaView)
            };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(e);
        }

        private void Novo()
        {
            // Differs from Editar only in the header and in leaving TransferObject unset.
            TabEventArgs e = new TabEventArgs()
            {
                Header = "Cadastrar Empresa",
                ViewType = typeof(EmpresaView.EmpresaView)
            };

            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(e);
        }

        /// <summary>
        /// Reads the backing field directly and publishes a notification when the current list is
        /// empty.
        /// </summary>
        private void thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (listEmpresas.Count == 0)
            {
                MessageEventArgs msg = new MessageEventArgs("Nenhum registro encontrado!", TipoBotao.Ok, TipoInformacao.Notificacao);
                _eventAggregator.GetEvent<MessageEvent>().Publish(msg);
            }
        }
        #endregion
    }
}

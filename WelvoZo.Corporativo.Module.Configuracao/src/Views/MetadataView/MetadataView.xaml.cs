/*
 * Provides a paged search over two kinds of records, metadata types and data groups, and opens
 * editor tabs for the results. The view's handlers set the page number, choose which grid is
 * visible, show the busy indicator and run the view model's asynchronous search command. When the
 * search completes, the indicator is cleared and the pager is given PgControl again. Pesquisar
 * checks the selected type, and PreencherFiltros queries the product service through the shared
 * PgControl and replaces Lista or ListaGrupoDados. The edit commands publish AdicionarTabEvent
 * with the clicked button's Tag as the transfer object. PgControl.PaginaAtual must be set before
 * PesquisarCmd runs, because that is the page the query uses.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using System;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.Controls.Enums;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Util.Paginacao;
using WelvoZo.Corporativo.Infrastructure.Command;
using System.ComponentModel.Composition.Hosting;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.MetadataView
{
    #region View

    /// <summary>
    /// Search screen for metadata types and data groups: one grid per search type, paged 25 rows
    /// at a time; the grid buttons open the metadata-type editor or the data-group editor.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MetadataView : CLViewBase<MetadataViewModel>
    {
        /// <summary>
        /// Binds the pager to the view model's PgControl and subscribes to search completion, which
        /// is the only place the busy indicator is cleared.
        /// </summary>
        public MetadataView()
        {
            InitializeComponent();
            dgPage.PgControl = ViewModel.PgControl;
            ViewModel.PesquisarCmd.WorkedCompleted += PesquisarCmd_WorkedCompleted;
        }

        /// <summary>
        /// Runs after each asynchronous search, when PgControl.TotalRegistros has been updated by
        /// PreencherFiltros, and assigns PgControl to the pager again.
        /// </summary>
        private void PesquisarCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            busyIndicator1.IsBusy = false;
            dgPage.PgControl = ViewModel.PgControl;
        }

        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            // A new search starts on the first page; only the grid of the chosen type is shown.
            ViewModel.PgControl.PaginaAtual = 1;
            // Compares the selected entry literally against a CamposTipoMetas string. Any other
            // value, including "Metadata" and the "--Selecione--" placeholder, shows the metadata
            // grid.
            bool grupo = "Grupo Dados".Equals(ViewModel.TipoMetaSelecionado);
            dgGrupoDados.Visibility = grupo ? Visibility.Visible : Visibility.Collapsed;
            dgMetadatas.Visibility = grupo ? Visibility.Collapsed : Visibility.Visible;
            busyIndicator1.IsBusy = true;
            // The string argument is passed through unchanged; the page that is queried comes from
            // PgControl.PaginaAtual, not from this argument.
            ViewModel.PesquisarCmd.Execute(string.Empty);
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            // Clearing empties the description, size and both result lists. The selected type and
            // field keep their values.
            ViewModel.LimparCmd.Execute(string.Empty);
        }

        private void dgPage_DataPageEventHandler(object sender, Controls.Events.CLDataPageEventArgs args)
        {
            // The page number chosen in the pager must go into PgControl first, because
            // PreencherFiltros reads the page from there. The string argument only travels through
            // the command.
            ViewModel.PgControl.PaginaAtual = args.NuPagina;
            busyIndicator1.IsBusy = true;
            ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
        }

        private void btnEditar_Click(object sender, RoutedEventArgs e)
        {
            // The Tag of the clicked row button becomes the TransferObject of the editor tab
            // opened by Editar.
            ViewModel.EditarCmd.Execute(((System.Windows.Controls.Button)sender).Tag);
        }

        private void btnEditarGrupoDados_Click(object sender, RoutedEventArgs e)
        {
            // The Tag of the clicked row button becomes the TransferObject of the data-group
            // editor tab.
            ViewModel.EditarGrupoDadosCmd.Execute(((System.Windows.Controls.Button)sender).Tag);
        }
    }

    #endregion View

    /// <summary>
    /// Exported with NonShared creation, so every import gets its own view model with its own
    /// filters, lists and paging state.
    /// </summary>
    [Export(typeof(MetadataViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MetadataViewModel : CLViewModelBase
    {
        #region Escopo

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;
        /// <summary>
        /// Holds the metadata types of the current page. Each search replaces the collection
        /// instead of appending to it.
        /// </summary>
        private ObservableCollection<TA_TIPO_METADATA> lista;
        public ObservableCollection<TA_TIPO_METADATA> Lista
        {
            get
            {
                return lista;
            }
            set
            {
                lista = value;
                RaisePropertyChanged(() => Lista);
            }
        }

        private Metadata _tipoMeta;
        /// <summary>
        /// The filter object for metadata searches, rebuilt on each search with only Nome set from
        /// Descricao.
        /// </summary>
        public Metadata TipoMeta
        {
            get
            {
                return _tipoMeta;
            }
            set
            {
                _tipoMeta = value;
                RaisePropertyChanged(() => TipoMeta);
            }
        }

        private ObservableCollection<TB_GRUPO_DADOS> _listaGrupoDados;
        public ObservableCollection<TB_GRUPO_DADOS> ListaGrupoDados
        {
            get
            {
                return _listaGrupoDados;
            }
            set
            {
                _listaGrupoDados = value;
                RaisePropertyChanged(() => ListaGrupoDados);
            }
        }

        private GrupoDados _grupoDados;
        /// <summary>
        /// The filter object for data-group searches, rebuilt on each search with the description,
        /// an empty Metadatas list and a new Usuario.
        /// </summary>
        public GrupoDados GrupoDados
        {
            get
            {
                return _grupoDados;
            }
            set
            {
                _grupoDados = value;
                RaisePropertyChanged(() => GrupoDados);
            }
        }


        #endregion

        #region [Instância da entidade]

        private string descricao;
        public string Descricao
        {
            get
            {
                return descricao;
            }
            set
            {
                descricao = value;
                RaisePropertyChanged(() => Descricao);
            }
        }

        /// <summary>
        /// Field names offered for Campo. The first two entries are placeholders that mean no field
        /// is selected.
        /// </summary>
        public string[] CamposTbPessoa { get; set; }

        private string campo;
        public string Campo
        {
            get
            {
                return campo;
            }

            set
            {
                campo = value;
                RaisePropertyChanged(() => Campo);
            }
        }


        /// <summary>
        /// The search types offered to the user. These exact strings are compared literally in
        /// Pesquisar, PreencherFiltros and the view's search handler.
        /// </summary>
        public string[] CamposTipoMetas { get; set; }

        private string _tipoMetaSelecionado;
        public string TipoMetaSelecionado
        {
            get
            {
                return _tipoMetaSelecionado;
            }
            set
            {
                _tipoMetaSelecionado = value;
                RaisePropertyChanged(() => TipoMetaSelecionado);
            }
        }

        private string tamanho;
        public string Tamanho
        {
            get
            {
                return tamanho;
            }
            set
            {
                tamanho = value;
                RaisePropertyChanged(() => Tamanho);

            }
        }

        private string numTotalPaginas;
        public string NumTotalPaginas
        {
            get
            {
                return numTotalPaginas;
            }
            set
            {
                numTotalPaginas = value;
                RaisePropertyChanged(() => NumTotalPaginas);
            }
        }

        private string paginaAtual;
        public string PaginaAtual
        {
            get
            {
                return paginaAtual;
            }
            set
            {
                paginaAtual = value;
                RaisePropertyChanged(() => PaginaAtual);
            }
        }

        private bool isEnablePagina;
        /// <summary>
        /// Set by Pesquisar after each search that passes the type check.
        /// </summary>
        public bool IsEnablePagina
        {
            get
            {
                return isEnablePagina;
            }
            set
            {
                isEnablePagina = value;
                RaisePropertyChanged(() => IsEnablePagina);
            }
        }
        #endregion

        #region [Paginação]

        /// <summary>
        /// Shared by the view's pager and the service queries. PaginaAtual and RegistrosPorPagina
        /// are the inputs, and TotalRegistros is written back after each query.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        {
            get
            {
                return _pgControl;
            }
            set
            {
                _pgControl = value;
                RaisePropertyChanged(() => PgControl);
            }
        }

        #endregion

        #region Construtor, Commands e métodos

        [ImportingConstructor]
        public MetadataViewModel(IProdutoService produtoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _produtoService = produtoService;

            #region Combo

            CamposTbPessoa = new string[] { "--Selecione --", "--Nenhum--", "NO_NOME", "NU_CPF",
                "DT_NASCIMENTO", "DT_OBITO", "NO_ENDERECO", "NO_BAIRRO", "NO_CIDADE", "NU_CEP",
                "TP_UF", "NO_EMAIL", "DT_INCLUSAO", "DT_ULTIMA_ALTERACAO", "NU_FONE_CASA", "NU_FONE_TRABALHO",
                "NU_FONE_CELULAR", "ST_FUNCIONARIO_CAIXA", "NU_MATRICULA_CAIXA" };

            CamposTipoMetas = new string[] { "--Selecione--", "Metadata", "Grupo Dados" };

            // Both selections start on placeholder entries, so a search run before a type is
            // chosen only publishes the "Selecione um tipo" warning.
            Campo = CamposTbPessoa[0];
            TipoMetaSelecionado = CamposTipoMetas[0];
            #endregion

            RegistrarCommands();
        }


        public ICommand EditarCmd { get; set; }
        public ICommand EditarGrupoDadosCmd { get; set; }
        public ICommand NovoCmd { get; set; }
        public AsyncCommand<string, string> PesquisarCmd { get; set; }
        public AsyncCommand<string, string> LimparCmd { get; set; }

        /// <summary>
        /// Método Privado que registra os comandos.
        /// </summary>
        void RegistrarCommands()
        {
            #region Comandos

            LimparCmd = new AsyncCommand<string, string>(Limpar);
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            EditarCmd = new DelegateCommand<object>(Editar);
            EditarGrupoDadosCmd = new DelegateCommand<object>(EditarGrupoDados);
            NovoCmd = new DelegateCommand(Novo);

            #endregion
            PgControl.PaginaAtual = 1;//Necessario para carregar a lista ao entrar na tela
            // Sets the page size of 25 rows that reaches the service through PgControl in
            // PreencherFiltros.
            PgControl.RegistrosPorPagina = 25;
        }

        /// <summary>
        /// Método Privado que Limpa os campos
        /// </summary>
        /// <param name="str"></param>
        /// <returns>Estado da Thread</returns>
        private string Limpar(string str)
        {
            Descricao = string.Empty;
            Tamanho = string.Empty;
            // New empty collections rather than null, so after clearing both null checks in
            // Pesquisar take their inner branches.
            Lista = new ObservableCollection<TA_TIPO_METADATA>();
            ListaGrupoDados = new ObservableCollection<TB_GRUPO_DADOS>();
             
            return str;
        }

        /// <summary>
        /// Método Privado que realiza a pesquisa através dos filtros
        /// </summary>
        /// <param name="str"></param>
        /// <returns>Estado da Thread</returns>
        private string Pesquisar(string str)
        {
            int quantidade;
          
            // Publishes a warning and returns without querying. The lists keep the results of the
            // previous search.
            if (TipoMetaSelecionado.Equals("--Selecione--"))
            {
                MessageEventArgs args = new MessageEventArgs("Selecione um tipo para pesquisa!", TipoBotao.OK, TipoInformacao.Warning);
                _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return str;
            }

            // Queries the page currently stored in PgControl.PaginaAtual.
            PreencherFiltros(out quantidade, PgControl.PaginaAtual);

            // Both lists are checked, but the "no records" warning only fires for the list that
            // matches the selected type. A non-empty list, or the list of the other type, enables
            // paging instead; otherwise it stays disabled after an empty search.
            IsEnablePagina = false;
            if (Lista != null)
            {
                if (Lista.Count == 0 && TipoMetaSelecionado.Equals("Metadata"))
                {
                    MessageEventArgs args = new MessageEventArgs("Nenhum registro encontrado!", TipoBotao.OK, TipoInformacao.Warning);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);
                }
                else
                    IsEnablePagina = true;
            }
            // For example, after Limpar both lists are empty but not null. An empty Metadata
            // search warns at the first check, and then this check still sets IsEnablePagina to
            // true because the selected type is not "Grupo Dados".
            if (ListaGrupoDados != null)
            {
                if (ListaGrupoDados.Count == 0 && TipoMetaSelecionado.Equals("Grupo Dados"))
                {
                    MessageEventArgs args = new MessageEventArgs("Nenhum registro encontrado!", TipoBotao.OK, TipoInformacao.Warning);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(args);

                }
                else
                    IsEnablePagina = true;
            }
            return str;
        }


        /// <summary>
        /// Método Privado que Preenche os filtros para pesquisa do item
        /// </summary>
        /// <param name="registros"></param>
        /// <param name="numPag"></param>
        private void PreencherFiltros(out int registros, int numPag)
        {
            // The parsed size in tamanhoFiltro is not used afterwards, so Tamanho has no
            // effect on the query.
            short tamanhoFiltro;

            if (!String.IsNullOrWhiteSpace(Tamanho))
                short.TryParse(this.Tamanho, out tamanhoFiltro);


            // campoFiltro stays null when Campo holds either placeholder entry.
            String campoFiltro = null;
            if (this.Campo != this.CamposTbPessoa[0] && this.Campo != this.CamposTbPessoa[1])
                campoFiltro = this.Campo;

            PaginacaoControl control = new PaginacaoControl();
            control.RegistrosPorPagina = 25;
            // control now refers to PgControl itself, so the service receives the current page and
            // PgControl's page size of 25.
            control = PgControl;

            if (TipoMetaSelecionado.Equals("Metadata"))
            {
                TipoMeta = new Metadata();
                TipoMeta.Nome = Descricao;
                // Assigning a new collection raises PropertyChanged for Lista, so the bound grid
                // picks up the new page.
                Lista = new ObservableCollection<TA_TIPO_METADATA>(_produtoService.FilterMetadataTypePaged(TipoMeta, ref control));
            }
            else if (TipoMetaSelecionado.Equals("Grupo Dados"))
            {
                GrupoDados = new GrupoDados();
                // Reads the descricao field directly, which holds the same value as Descricao.
                GrupoDados.Descricao = descricao;
                GrupoDados.Metadatas = new System.Collections.Generic.List<Metadata>();
                GrupoDados.Usuario = new Usuario();
                ListaGrupoDados = new ObservableCollection<TB_GRUPO_DADOS>(_produtoService.FilterDataGroupPaged(GrupoDados, ref control));

            }
            // The service receives control by ref and may return a different instance, so the
            // total is copied back into PgControl. If the type is neither value, no query runs and
            // the total stays as it was.
            PgControl.TotalRegistros = control.TotalRegistros;
            registros = control.TotalRegistros;
        }

        /// <summary>
        /// Método que edita o Tipo de Metadata.
        /// </summary>
        /// <param name="coMetadata"></param>
        private void Editar(object coMetadata)
        {
            // Opens a tab hosting CadastroView, passing the value from the button's Tag as the
            // object to edit.
            var args = new TabEventArgs()
            {
                Header = "Editar TipoMetadata",
                TransferObject = coMetadata,
                ViewType = typeof(CadastroView)
            };
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);
        }

        /// <summary>
        /// Método que cria novo Tipo de Metadata
        /// </summary>
        private void Novo()
        {
            // Opens a CadastroView tab without a TransferObject.
            var args = new TabEventArgs()
            {
                Header = "Novo TipoMetadata",
                ViewType = typeof(CadastroView)
            };
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);

        }

        private void EditarGrupoDados(object coGrupoDados)
        {
            // Opens a tab hosting GrupoMetaView, passing the value from the button's Tag as the
            // data group to edit.
            var args = new TabEventArgs()
            {
                Header = "Editar Grupo de Dados",
                TransferObject = coGrupoDados,
                ViewType = typeof(GrupoMetaView)
            };
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(args);
        }
        #endregion

    }
}

/*
 * Searches, pages, creates and edits document types, and links each one to an HCP document
 * subtype. The view wires its pager, busy indicator and the extTipoDoc popup to the view model's
 * commands. At construction the view model loads the category list from IProdutoService, loads the
 * HCP list from an HTTP endpoint, and then runs a first search. Searches read Descricao,
 * Categoria, SeGenerico, SeAtivo and the PgControl instance, which the view's pager uses too.
 * Cadastrar saves the document when creating, then the HCP link, refreshes the list and invokes
 * TipoDocumentoSalvoCMD so the view closes its popup.
 */
using C1.WPF.DataGrid;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService;
using WelvoZo.Corporativo.ServiceClient.ProdutoTipoDocumentoHcpService;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Windows.Controls;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Command;
using System.Windows.Threading;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using System.Net.Http;
using System.Web.Script.Serialization;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.TipoDocumentoView
{
	#region View

	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class TipoDocumentoView : CLViewBase<TipoDocumentoViewModel>
	{
		/// <summary>
		/// Handed to the view model as TipoDocumentoSalvoCMD; the view model invokes it after a
		/// successful save.
		/// </summary>
		DelegateCommand<object> _commandTipoDocumentoGerado;
		#region Construtores

		/// <summary>
		/// Uses the ViewModel exposed by CLViewBase right after InitializeComponent, so the pager
		/// and the search-completion hook are bound to the same view model instance that receives
		/// the close-popup command.
		/// </summary>
		public TipoDocumentoView()
		{
			InitializeComponent();

			dgpPaginacao.PgControl = this.ViewModel.PgControl;
			// PesquisarCmd runs asynchronously; its completion is the only place that clears the
			// busy indicator.
			this.ViewModel.PesquisarCmd.WorkedCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(PesquisarCmd_WorkedCompleted);

			_commandTipoDocumentoGerado  = new DelegateCommand<object>(TipoDocumentoGerado);
			base.ViewModel.TipoDocumentoSalvoCMD = _commandTipoDocumentoGerado;
		}

		#endregion Construtores

		/// <summary>
		/// Runs after the background search has finished. It hides the busy indicator raised by
		/// btnPesquisar_Click and reassigns the pager's PgControl after CarregarDados has updated
		/// TotalRegistros.
		/// </summary>
		private void PesquisarCmd_WorkedCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			busyIndicator1.IsBusy = false;
			dgpPaginacao.PgControl = this.ViewModel.PgControl;
		}

		private void lstTiposDocumento_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
		{
		}

		/// <summary>
		/// NovoCmd runs before Show, so the popup opens on a fresh TB_TIPO_DOCUMENTO with no HCP
		/// link and IsCreating set to true.
		/// </summary>
		private void btnNew_Click(object sender, RoutedEventArgs e)
		{
			this.ViewModel.NovoCmd.Execute(null);			
			extTipoDoc.Show();
		}

		/// <summary>
		/// Resets the filter controls, then clears Descricao, Lista and both HCP selections in the
		/// view model before starting a new search from page 1.
		/// </summary>
		private void btnLimpar_Click(object sender, RoutedEventArgs e)
		{
            txtDescricao.Text = string.Empty;
            cboCategoria.SelectedIndex = 0;
            this.ViewModel.LimparCmd.Execute(null);
            // Called with null arguments, which btnPesquisar_Click never reads.
            this.btnPesquisar_Click(null, null);
		}

        /// <summary>
        /// Pager callback. CarregarDados takes the page to fetch from PgControl.PaginaAtual, so the
        /// page has to be stored there before the command runs.
        /// </summary>
        private void DataGridPage_DataPageEventHandler(object sender, Controls.Events.CLDataPageEventArgs args)
        {
            this.ViewModel.PgControl.PaginaAtual = args.NuPagina;            
            this.ViewModel.PesquisarCmd.Execute(args.NuPagina.ToString());
        }

        /// <summary>
        /// The busy indicator set here stays on until PesquisarCmd_WorkedCompleted clears it.
        /// </summary>
        private void btnPesquisar_Click(object sender, RoutedEventArgs e)
        {
            busyIndicator1.IsBusy = true;
            // A new search starts on the first page.
            this.ViewModel.PgControl.PaginaAtual = 1;
            this.ViewModel.PesquisarCmd.Execute("");
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e) {
			// The button's Tag carries the document type key. Editar parses it with short.Parse,
			// so a null Tag, a non-numeric Tag or one outside the short range throws.
			this.ViewModel.EditarCmd.Execute((sender as System.Windows.Controls.Button).Tag.ToString());			
			extTipoDoc.Show();
		}


		/// <summary>
		/// Target of TipoDocumentoSalvoCMD; closes the popup once Cadastrar has saved and refreshed
		/// the list.
		/// </summary>
		private void TipoDocumentoGerado(object obj) {
			extTipoDoc.Close();
		}
    }
    #endregion View

    #region ViewModel

    /// <summary>
    /// Exported as NonShared, so every import gets its own view model with its own filter and
    /// paging state.
    /// </summary>
    [Export(typeof(TipoDocumentoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TipoDocumentoViewModel : CLViewModelBase
    {
        #region Variáveis Privadas

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;
        private readonly IBarramentoDocumentoService _barramentoDocumentoService;
        private readonly IProdutoTipoDocumentoHcpService _produtoTipoDocumentoHcpService;

        /// <summary>
        /// Current page of search results. Each search replaces it, and Limpar sets it to null.
        /// </summary>
        private ObservableCollection<TB_TIPO_DOCUMENTO> lista;
        /// <summary>
        /// Record edited in the popup; Cadastrar saves it and CanCadastrar validates it.
        /// </summary>
        private TB_TIPO_DOCUMENTO documento;
        private string descricao;
        /// <summary>
        /// Category filter. When it is the same instance as Categorias[0], CarregarDados applies no
        /// category filter.
        /// </summary>
        private TA_CATEG_DOC categoria;
        private bool? seGenerico;
        private bool? seAtivo;
        /*Paginação*/
        private string numTotalPaginas;
        private string paginaAtual;
        private bool isEnablePagina = false;
        /// <summary>
        /// Paging state used by both the view's pager and CarregarDados; the page size is set in
        /// RegistrarCommands.
        /// </summary>
        private WelvoZo.Util.Paginacao.PaginacaoControl _pgControl = new WelvoZo.Util.Paginacao.PaginacaoControl();

        /// <summary>
        /// HCP subtype chosen in the popup from ListTipoDocumentosHcp.
        /// </summary>
        private TipoDocumentoHCPResponse _tipoDocumentoHcpVinculado;
        /// <summary>
        /// Link already stored for the edited document, loaded in Editar. SalvarTipoDocumentoHcp
        /// compares it with the chosen subtype.
        /// </summary>
        private TB_TIPODOCUMENTO_HCP tipoDocumentoProverHcp;
        private ObservableCollection<TipoDocumentoHCPResponse> _listTipoDocumentosHcp = new ObservableCollection<TipoDocumentoHCPResponse>();

        /// <summary>
        /// Set to true for a new record and to false by Editar. It decides whether Cadastrar
        /// inserts the document and which success text is shown.
        /// </summary>
        private bool _isCreating = true;
        #endregion Variáveis Privadas

        #region Propriedades

        public ObservableCollection<TB_TIPO_DOCUMENTO> Lista
        {
            get { return lista; }
            set
            {
                lista = value;
                RaisePropertyChanged(() => Lista);
            }
        }

        public TB_TIPO_DOCUMENTO Documento
        {
            get { return documento; }
            set
            {
                documento = value;
                RaisePropertyChanged(() => Documento);
                // Also raises the change for the nested category path, so bindings on
                // Documento.TA_CATEG_DOC refresh when the whole document is replaced.
                RaisePropertyChanged(() => Documento.TA_CATEG_DOC);
            }
        }

        public string Descricao
        {
            get { return descricao; }
            set
            {
                descricao = value;
                RaisePropertyChanged(() => Descricao);
            }
        }
        public TA_CATEG_DOC Categoria
        {
            get { return categoria; }
            set
            {
                categoria = value;
                RaisePropertyChanged(() => Categoria);
            }
        }
        public bool? SeGenerico
        {
            get { return seGenerico; }
            set
            {
                seGenerico = value;
                RaisePropertyChanged(() => SeGenerico);
            }
        }
        public bool? SeAtivo
        {
            get { return seAtivo; }
            set
            {
                seAtivo = value;
                RaisePropertyChanged(() => SeAtivo);
            }
        }

        /// <summary>
        /// Raises no change notification; filled once in the constructor with the placeholder at
        /// index 0.
        /// </summary>
        public ObservableCollection<TA_CATEG_DOC> Categorias { get; set; }
        public string NumTotalPaginas
        {
            get { return numTotalPaginas; }
            set
            {
                numTotalPaginas = value;
                RaisePropertyChanged(() => NumTotalPaginas);
            }
        }

        public string PaginaAtual
        {
            get { return paginaAtual; }
            set
            {
                paginaAtual = value;
                RaisePropertyChanged(() => PaginaAtual);
            }
        }

        public bool IsEnablePagina
        {
            get { return isEnablePagina; }
            set
            {
                isEnablePagina = value;
                RaisePropertyChanged(() => IsEnablePagina);
            }
        }
        /// <summary>
        /// The setter raises no change; the view pushes the instance to its pager itself.
        /// </summary>
        public WelvoZo.Util.Paginacao.PaginacaoControl PgControl
        {
            get
            {
                return _pgControl;
            }
            set
            {
                _pgControl = value;
            }
        }

        public ObservableCollection<TipoDocumentoHCPResponse> ListTipoDocumentosHcp
        {
            get { return _listTipoDocumentosHcp; }
            set
            {
                _listTipoDocumentosHcp = value;
                this.RaisePropertyChanged(() => ListTipoDocumentosHcp);
            }
        }

        public TipoDocumentoHCPResponse TipoDocumentoHcpVinculado
        {
            get { return this._tipoDocumentoHcpVinculado; }
            set
            {
                this._tipoDocumentoHcpVinculado = value;
                this.RaisePropertyChanged(() => TipoDocumentoHcpVinculado);
            }
        }

        public TB_TIPODOCUMENTO_HCP TipoDocumentoProverHcp
        {
            get { return this.tipoDocumentoProverHcp; }
            set
            {
                this.tipoDocumentoProverHcp = value;
                RaisePropertyChanged(() => TipoDocumentoProverHcp);
            }
        }

        public bool IsCreating
        {
            get { return this._isCreating; }
            set
            {
                this._isCreating = value;
                this.RaisePropertyChanged(() => this.IsCreating);
            }
        }

        /// <summary>
        /// Assigned by the view's constructor; Cadastrar checks it for null before invoking it.
        /// </summary>
        internal DelegateCommand<object> TipoDocumentoSalvoCMD { get; set; }
        #endregion Propriedades

        #region Importing Constructor

        /// <summary>
        /// The order matters here. Categorias and the placeholder Categoria must exist before
        /// Pesquisar, because CarregarDados indexes Categorias[0]. RegistrarCommands sets page 1
        /// and the page size before the first search.
        /// </summary>
        [ImportingConstructor]
        public TipoDocumentoViewModel([Import("ProdutoClient", typeof(IProdutoService))]IProdutoService produtoService, 
            [Import("BarramentoDocumentoServiceClient", typeof(IBarramentoDocumentoService))]IBarramentoDocumentoService barramentoDocumentoService,  
            [Import("ProdutoTipoDocumentoHcpServiceClient", typeof(IProdutoTipoDocumentoHcpService))]IProdutoTipoDocumentoHcpService produtoTipoDocumentoHcpService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            this._produtoService = produtoService;
            this._barramentoDocumentoService = barramentoDocumentoService;
            this._produtoTipoDocumentoHcpService = produtoTipoDocumentoHcpService;

            this.Documento = new TB_TIPO_DOCUMENTO();
            
            this.Categorias = _produtoService.ListarCategoriasDocumento();

            // Placeholder with code 0. CarregarDados recognises it by reference and Cadastrar by
            // its description text.
            this.Categorias.Insert(0, new TA_CATEG_DOC { CO_SEC_DOCCATEG = 0, DS_DESCRICAO = "--Selecione--" });
            this.Categoria = this.Categorias[0];
            // If the HTTP call throws, a message box is shown and ListTipoDocumentosHcp keeps its
            // initial empty collection. If the call returns a non-success status, the method
            // returns null and the list becomes null; Editar handles both cases.
            try
            {
               this.ListTipoDocumentosHcp = this.GetListaTipoDocumentoHcp();                
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Exclamation);                
            }

            RegistrarCommands();
            Pesquisar(string.Empty);
        }
        #endregion Importing Constructor

        /// <summary>
        /// Fetches the HCP document types synchronously, blocking on Result for both the GET and
        /// the body read. The address comes from the ListTipoDocumentoHcpAddress app setting, and
        /// the body is deserialized as a JSON list of TipoDocumentoHCPResponse.
        /// </summary>
        public ObservableCollection<TipoDocumentoHCPResponse> GetListaTipoDocumentoHcp()
        {
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage resposta = client.GetAsync(System.Configuration.ConfigurationManager.AppSettings["ListaTipoDocumentoHcpAddress"]).Result;
                if (resposta.IsSuccessStatusCode)
                {
                    var strJson = resposta.Content.ReadAsStringAsync().Result;
                    var serializer = new JavaScriptSerializer();
                    return new ObservableCollection<TipoDocumentoHCPResponse>(serializer.Deserialize<List<TipoDocumentoHCPResponse>>(strJson));
                }
                else
                {
                    System.Windows.MessageBox.Show(string.Format("Erro ao buscar tipo documento {0}", resposta.StatusCode), "Erro", MessageBoxButton.OK, MessageBoxImage.Exclamation);                    
                }
            }
            // Reached only after a non-success status, once the error message has been shown.
            return null;
        }
        #region Commands

        /// <summary>
        /// Limpar Command
        /// </summary>
        public ICommand LimparCmd { get; set; }

        /// <summary>
        /// Pesquisar Command
        /// </summary>
        public AsyncCommand<string, string> PesquisarCmd { get; set; }

        /// <summary>
        /// Editar Command
        /// </summary>
        public ICommand EditarCmd { get; set; }

        /// <summary>
        /// Novo Command
        /// </summary>
        public ICommand NovoCmd { get; set; }

        /// <summary>
        /// Cadastrar/Atualizar Command
        /// </summary>
        public ICommand CadastrarCmd { get; set; }

        /// <summary>
        /// Paginar Command
        /// </summary>
        internal ICommand PaginarCmd { get; set; }

        #endregion

        /// <summary>
        /// Método responsável por registrar e inicializar os Commands
        /// </summary>
        private void RegistrarCommands()
        {
            // CadastrarCmd is enabled only while CanCadastrar returns true.
            LimparCmd = new DelegateCommand(Limpar);
            PesquisarCmd = new AsyncCommand<string,string>(Pesquisar);
            EditarCmd = new RelayCommand(Editar);
            NovoCmd = new DelegateCommand(Novo);
            CadastrarCmd = new RelayCommand(Cadastrar, CanCadastrar);

            // Page 1 with 25 rows per page, the values CarregarDados passes to
            // FiltrarTiposDocumentosPaginacao.
            this.PgControl.PaginaAtual = 1;
            this.PgControl.RegistrosPorPagina = 25;
        }

        /// <summary>
        /// Método responsável por Limpar os campos da view
        /// </summary>
        private void Limpar()
        {
            // Categoria, SeGenerico and SeAtivo are not reset here; only the view resets its
            // controls.
            this.Descricao = string.Empty;
            this.Lista = null;
            this.TipoDocumentoProverHcp = null;
            this.TipoDocumentoHcpVinculado = null;
            IsCreating = true;
        }

        /// <summary>
        /// Método responsável por chamar a pesquisa assincrona
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string Pesquisar(string str)
        {
            // The page actually fetched is PgControl.PaginaAtual. The empty string returned
            // becomes the result of PesquisarCmd.
            CarregarDados(1);
            return string.Empty;
        }

         /// <summary>
         /// Builds the filters and fetches one page. An empty Descricao is sent as null, and the
         /// placeholder category as a null code; for example, a category with CO_SEC_DOCCATEG 3
         /// sends catDoc 3. The total count comes back through the out parameter and is stored in
         /// PgControl.
         /// </summary>
         private int CarregarDados(int numPag) {         
            byte? catDoc =null;

            int TotReg = 0;

            // Replacing an empty description with null also raises a change for Descricao.
            if (string.IsNullOrEmpty(this.Descricao))
                this.Descricao = null;

            if (this.Categoria != this.Categorias[0])
                catDoc = this.Categoria.CO_SEC_DOCCATEG;
            
            this.Lista = _produtoService.FiltrarTiposDocumentosPaginacao(out TotReg, this.Descricao, catDoc, this.SeGenerico, this.SeAtivo, this.PgControl.RegistrosPorPagina, this.PgControl.PaginaAtual);
          
            // An empty page publishes a warning through the event aggregator and turns paging off.
            if (this.lista.Count == 0)
            {
                var mensagem = new MessageEventArgs("Nenhum registro encontrado!", TipoBotao.Ok, TipoInformacao.Warning);
                _eventAggregator.GetEvent<MessageEvent>().Publish(mensagem);
                this.IsEnablePagina = false;
            }
            else
            {
                // Paging is enabled only while the last search returned results.
                this.IsEnablePagina = true;
            }

            // The total row count, not the page size, is what the pager receives.
            this.PgControl.TotalRegistros = TotReg;
            return TotReg;
        }

        /// <summary>
        /// Método Responsável por chamar os dados para a edição
        /// </summary>
        /// <param name="o"></param>
        private void Editar(object o)
        {

            // Loads the full record by key, then its current HCP link (BtAtual true) through the
            // HCP service.
            this.Documento = this._produtoService.CapturarTipoDocumento(short.Parse(o.ToString()));
            this.TipoDocumentoProverHcp = this._produtoTipoDocumentoHcpService.LoadTipoDocumentoHcp(new TipoDocumentoHcp { CoTipoDocumentoProver = Documento.CO_SEQ_TIPO_DOCUMENTO, BtAtual = true });
            // The stored link is matched to the HCP list by subtype code; FirstOrDefault leaves
            // the selection null when no entry matches.
            if (this.TipoDocumentoProverHcp != null && ListTipoDocumentosHcp != null && ListTipoDocumentosHcp.Count() > 0)
            {
                this.TipoDocumentoHcpVinculado = ListTipoDocumentosHcp.FirstOrDefault(p => p.CodigoSubTipoDocumentoHCP == this.TipoDocumentoProverHcp.COD_SUBTIPODOCUMENTO_HCP);
            }
            else
            {
                this.TipoDocumentoHcpVinculado = null;
            }
            // From here on, Cadastrar keeps the existing key and only updates the HCP link.
            this.IsCreating = false;
        }

        /// <summary>
        /// Método responsável por criar um novo registro
        /// </summary>
        private void Novo()
        {
            // Clears both HCP selections so SalvarTipoDocumentoHcp cannot reuse a link from a
            // previously edited record.
            Documento = new TB_TIPO_DOCUMENTO();
            this.TipoDocumentoHcpVinculado = null;
            this.TipoDocumentoProverHcp = null;
            IsCreating = true;
        }

        /// <summary>
        /// Método responsável por cadastrar ou atualizar os dados
        /// </summary>
        /// <param name="o"></param>
        private void Cadastrar(object o)
        {
            // When editing, the existing key is kept. When creating, it is replaced by the key
            // that SalvarTipoDocumento returns.
            short coSeqTipoDocumento = Documento.CO_SEQ_TIPO_DOCUMENTO;
            if (IsCreating)
            {
                // The placeholder is detected by its text. CanCadastrar requires TA_CATEG_DOC to
                // be non-null, so it is set whenever this runs through CadastrarCmd.
                if (Documento.TA_CATEG_DOC.DS_DESCRICAO == "--Selecione--")
                    Documento.TA_CATEG_DOC = null;
                else
                    Documento.CO_DOCCATEG = Documento.TA_CATEG_DOC.CO_SEC_DOCCATEG;

                coSeqTipoDocumento = _produtoService.SalvarTipoDocumento(Documento);
            
            }
            // Runs after the insert, so a new record's link gets the newly returned key.
            SalvarTipoDocumentoHcp(coSeqTipoDocumento);
            // IsCreating is still unchanged here, so the text matches the operation that was
            // performed.
            var messageEvent = new MessageEventArgs("Tipo de Documento " + (IsCreating ? "cadastrado" : "atualizado") + " com sucesso!", TipoBotao.Ok, TipoInformacao.Success);
            _eventAggregator.GetEvent<MessageEvent>().Publish(messageEvent);
            // Refreshes the list using the current PgControl page.
            this.Pesquisar(string.Empty);

            if (TipoDocumentoSalvoCMD != null)
                TipoDocumentoSalvoCMD.Execute(null);
        }

        /// <summary>
        /// Writes a new current link row only when a subtype is selected and it differs from the
        /// stored one. For example, stored 12 with 12 selected saves nothing; stored 12 with 15
        /// selected inserts a row for 15 with BT_ATUAL true. With no subtype selected, the existing
        /// link is left as it is.
        /// </summary>
        private void SalvarTipoDocumentoHcp(short coSeqTipoDocumento)
        {
            if (this.TipoDocumentoHcpVinculado != null)
            {
                if (this.TipoDocumentoProverHcp == null || this.TipoDocumentoProverHcp.COD_SUBTIPODOCUMENTO_HCP != this.TipoDocumentoHcpVinculado.CodigoSubTipoDocumentoHCP)
                {
                    TB_TIPODOCUMENTO_HCP tipoDocumentoHcp = new TB_TIPODOCUMENTO_HCP
                    {
                        CO_TIPODUMENTO_PROVER = coSeqTipoDocumento,
                        COD_TIPODOCUMENTO_HCP = this.TipoDocumentoHcpVinculado.CodigoTipoDocumentoHCP,
                        COD_SUBTIPODOCUMENTO_HCP = this.TipoDocumentoHcpVinculado.CodigoSubTipoDocumentoHCP,
                        DS_SUBTIPODOCUMENTO_HCP = this.TipoDocumentoHcpVinculado.DescricaoSubTipoDocumentoHCP,
                        DS_TIPODOCUMENTO_HCP = this.TipoDocumentoHcpVinculado.DescricaoTipoDocumentoHCP,
                        DT_INSERCAO = DateTime.Now,
                        BT_ATUAL = true

                    };

                    _produtoTipoDocumentoHcpService.SaveTipoDocumentoHcp(tipoDocumentoHcp);
                }
            }
        }

        /// <summary>
        /// Método responsável por realizar a validação dos campos da tela
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private bool CanCadastrar(object o)
        {
            // The field documento and the property Documento hold the same value. Saving requires
            // a category and a non-empty description; Error is always null, so it never blocks.
            if(Documento != null)
            {
                if(documento.TA_CATEG_DOC == null)
                    return false;
                    if(!string.IsNullOrEmpty(Documento.DS_TIPO_DOCUMENTO))
                    {
                        if(string.IsNullOrEmpty(this.Error))
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Always null, so only per-column messages from the indexer report errors.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Per-column validation keyed by the binding path; only the description path produces a
        /// message.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                if (columnName == "Documento.DS_TIPO_DOCUMENTO" && string.IsNullOrEmpty(this.Documento.DS_TIPO_DOCUMENTO))
                {
                    result = "Preencha o campo descrição!";                    
                }

                return result;
            }
        }
    }

    #endregion ViewModel
}

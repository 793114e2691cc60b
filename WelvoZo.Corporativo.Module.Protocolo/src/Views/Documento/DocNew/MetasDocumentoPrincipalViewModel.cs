/*
 * Supplies the parent (principal) document's formatted number and type description, and lets the
 * user open that document in a new tab. Each DocumentoChanged or TipoDocumentoChanged event starts
 * a BackgroundWorker that runs CarregarDocumentoPrincipalCmd, a command supplied by the owning
 * view. That command calls back into CarregarInformacoesDocPrincipalCmd on the UI thread. Opening
 * the parent first re-reads it through the document service to check the user's access.
 */
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
	using WelvoZo.Corporativo.Controls;
	using WelvoZo.Corporativo.Controls.Enums;
	using WelvoZo.Corporativo.Controls.EventsArgs;
	using WelvoZo.Corporativo.Controls.Event;
	using WelvoZo.Corporativo.Infrastructure;
	using WelvoZo.Corporativo.Infrastructure.Usuario;
	using WelvoZo.Corporativo.Module.Protocolo.Base;
	using WelvoZo.Corporativo.POCO;
	using WelvoZo.Corporativo.POCO.Pesquisa;
	using WelvoZo.Corporativo.ServiceClient.DocumentoService;
	using WelvoZo.Util.Paginacao;
	using Microsoft.Practices.Prism.Commands;
	using Microsoft.Practices.Prism.Events;
	using Microsoft.Practices.Prism.Regions;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Composition;
	using System.Linq;
	using System.Windows.Input;
	using WelvoZo.Corporativo.Infrastructure.Events;

	[Export(typeof(MetasDocumentoPrincipalViewModel))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class MetasDocumentoPrincipalViewModel : DocNewViewModelBase
	{
		#region Atributos

		#region IRegionManager _regionManager
		private IRegionManager _regionManager;
		#endregion

		#region IEventAggregator _eventAggregator
		private IEventAggregator _eventAggregator;
		#endregion

		private IDocumentoService _documentoService;

		#region String _docFormatado
		private String _docFormatado = string.Empty;
		public string DocFormatado
		{
			get { return _docFormatado; }
			set
			{
				_docFormatado = value;
				RaisePropertyChanged(() => this.DocFormatado);
			}
		}
		#endregion

		#region String _strTipoDocumentoPrincipal
		private String _strTipoDocumentoPrincipal = string.Empty;
		public string StrTipoDocumentoPrincipal
		{
			get { return _strTipoDocumentoPrincipal; }
			set
			{
				_strTipoDocumentoPrincipal = value;
				RaisePropertyChanged(() => this.StrTipoDocumentoPrincipal);
			}
		}
		#endregion

		#region ICommand CarregarDocumentoPrincipalCmd
		/// <summary>
		/// Set from outside after construction; until it is set, document changes trigger no load.
		/// </summary>
		public ICommand CarregarDocumentoPrincipalCmd { get; set; }
		#endregion

		#endregion

		#region Construtor

		[ImportingConstructor]
		public MetasDocumentoPrincipalViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IDocumentoService documentoService)
			: base(documentoService)
		{
			this._regionManager = regionManager;
			this._eventAggregator = eventAggregator;
			_documentoService = documentoService;
			this.DocumentoChanged += new EventHandler(MetasDocumentoPrincipalViewModel_DocumentoChanged);
			this.TipoDocumentoChanged += new EventHandler(MetasDocumentoPrincipalViewModel_DocumentoChanged);

			this.EditarDocPrincipalCmd = new DelegateCommand(EditarDocumentoPrincipal);
			this.CarregarInformacoesDocPrincipalCmd = new DelegateCommand(CarregarInformacoesDocPrincipal);
		}

		#endregion

		#region Comandos

		/// <summary>
		/// Public fields rather than properties; both are created in the constructor and run by the
		/// view's button handler and its load callback.
		/// </summary>
		public ICommand EditarDocPrincipalCmd;
		public ICommand CarregarInformacoesDocPrincipalCmd;

		#endregion

		#region Carregamento

		void MetasDocumentoPrincipalViewModel_DocumentoChanged(object sender, EventArgs e)
		{
			CarregaWork();
		}

		/// <summary>
		/// Each change gets its own worker; DoWork runs on a thread-pool thread, so the command it
		/// runs must marshal any UI work itself.
		/// </summary>
		void CarregaWork()
		{
			BackgroundWorker bWorker = new BackgroundWorker();
			bWorker.DoWork += new DoWorkEventHandler(bWorker_DoWork);
			bWorker.RunWorkerAsync();
		}
		private void bWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (this.CarregarDocumentoPrincipalCmd != null)
				this.CarregarDocumentoPrincipalCmd.Execute(null);
		}

		#endregion

		#region Métodos privados

		private void EditarDocumentoPrincipal()
		{
			TB_DOCUMENTOS documentoCarregado = GetDocumentLoaded();
			// Access is checked against a fresh query rather than the cached parent: no result and
			// a false PermissaoAcesso both show the same alert and open nothing.
			if(documentoCarregado == null || !documentoCarregado.PermissaoAcesso)
			{
				MessageEventArgs args = new MessageEventArgs("Você não possui permissão de acesso a este documento!", TipoBotao.Ok, TipoInformacao.Alerta);
				_eventAggregator.GetEvent<MessageEvent>().Publish(args);
				return;
			}

			// The new tab is another DocNewView whose transfer object is the cached parent and
			// whose header is its formatted number.
			var tabArgs = new TabEventArgs
			{
				TransferObject = Documento.TB_DOCUMENTOS_PAI,
				ViewType = typeof(DocNewView),
				Header = Documento.TB_DOCUMENTOS_PAI.NUMERO_FORMATADO
			};

			_eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabArgs);
		}

		private void CarregarInformacoesDocPrincipal()
		{
			if(Documento.TB_DOCUMENTOS_PAI != null)
			{
				this.DocFormatado = Documento.TB_DOCUMENTOS_PAI.NUMERO_FORMATADO;
				// The type name comes from the cached product/type relation, looked up by the
				// parent's CO_PROTIPODOC.
				this.StrTipoDocumentoPrincipal = TipoDocumentoCache
					.GetRlProdTipoDoc(Documento.TB_DOCUMENTOS_PAI.CO_PROTIPODOC)
					.TB_TIPO_DOCUMENTO
					.DS_TIPO_DOCUMENTO;
			}
			else
			{
				// Without a parent both display strings are blanked, so the previous document's
				// values do not remain on screen.
				this.DocFormatado = string.Empty;
				this.StrTipoDocumentoPrincipal = string.Empty;
			}
		}

		/// <summary>
		/// Queries the first page of 25 advanced-filter results for the current user and the
		/// parent's sequence code, then returns the first match or null; it requires
		/// Documento.TB_DOCUMENTOS_PAI to be non-null.
		/// </summary>
		internal TB_DOCUMENTOS GetDocumentLoaded()
		{
			var paginDoc = new PaginacaoControl()
			{
				PaginaAtual = 1,
				RegistrosPorPagina = 25
			};
			return _documentoService.FilterAdvanced(new Usuario { Codigo = UsuarioWPF.GetUser().CodUsuario },
											new Documento { Codigo = Documento.TB_DOCUMENTOS_PAI.CO_SEQ_DOCUMENTO }, ref paginDoc)
							.FirstOrDefault();
		}

		#endregion
	}
}

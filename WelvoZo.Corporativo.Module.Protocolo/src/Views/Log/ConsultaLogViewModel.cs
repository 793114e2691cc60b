/*
 * Lets the user search document history records by document code, product and document type, user,
 * batch number and date range. The constructor loads the product and document-type name lists,
 * from a cache or from the product service filtered by the current user's access. It then calls
 * RegistrarCommands, which builds the search and clear commands, sets a 30-day default window and
 * loads the user list. Pesquisar turns the filled filters into a search object and calls the
 * history service with paging. The result goes to Historicos, whose setter rebuilds HistoricoBind
 * as grid rows. An empty result, or a total above 1000, publishes a warning through the event
 * aggregator instead of showing data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.ExtensionMethods;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.HistoricoService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Log
{
    /// <summary>
    /// CreationPolicy.Shared makes the MEF container hand the same instance to every importer, so
    /// filter values and results stay on that one object.
    /// </summary>
    [Export(typeof(ConsultaLogViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class ConsultaLogViewModel : CLViewModelBase
    {
        #region Serviços

        private readonly IEventAggregator _eventAggregator = null;
        private readonly IRegionManager _regionManager = null;
        private readonly IDistribuirImageService _imagemService = null;
        private readonly IProdutoService _produtoService = null;
        private readonly IDocumentoService _documentoService = null;
        private readonly IHistoricoService _historicoService = null;

        #endregion

        #region Campos

        private string codDocumento;
        /// <summary>
        /// Holds the HistoricoGrideVO rows built from Historicos; it is only rebuilt when the
        /// Historicos setter runs.
        /// </summary>
        private System.Collections.IList _historicoBind;
        private long? _nuMalote;
        private ObservableCollection<TB_PRODUTO> _listaProdutos = new ObservableCollection<TB_PRODUTO>();
        private DateTime? _dataInicial;
        private DateTime? _dataFinal;
        private RL_PRODUTO_TIPODOCUMENTO _produtoTipoDocSelecionado;
        private ObservableCollection<TB_HISTORICO> _historicos = new ObservableCollection<TB_HISTORICO>();
        private TB_DOCUMENTOS _documento;
        private TB_PRODUTO _produto;
        private ObservableCollection<VW_USUARIO> _usuarios = new ObservableCollection<VW_USUARIO>();
        /// <summary>
        /// Starts as an empty VW_USUARIO rather than null; Pesquisar adds a user filter only when
        /// CO_SEQ_USUARIO is above zero.
        /// </summary>
        private VW_USUARIO _usuarioSelecionado = new VW_USUARIO();
        private AsyncCommand<string, string> _pesquisarCmd;
        private List<TB_TIPO_DOCUMENTO> _tiposDocumento = new List<TB_TIPO_DOCUMENTO>();
        /// <summary>
        /// Paging state: the constructor and LimparCamposConsulta set page 1 with 25 rows, and
        /// Pesquisar passes this same object by ref to the history service.
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        private ObservableCollection<TB_PRODUTO> _produtos = new ObservableCollection<TB_PRODUTO>();
        private List<string> _nomesProdutos = new List<string>();
        private List<string> _nomesTipoDocumentos = new List<string>();
        private ObservableCollection<TB_TIPO_DOCUMENTO> _listaTipoDocumentos = new ObservableCollection<TB_TIPO_DOCUMENTO>();
		#endregion

        #region Propriedades

        public ObservableCollection<TB_PRODUTO> ListaProdutos
        {
            get { return _listaProdutos; }
            set
            {
                _listaProdutos = value;
                RaisePropertyChanged(() => ListaProdutos);

                // Replacing the list re-runs RegistrarCommands, which also resets the dates to the
                // last 30 days and reloads the users from the history service.
                RegistrarCommands();
            }
        }
        public string CodDocumento
        {
            get { return codDocumento; }
            set
            {
                codDocumento = value;
                RaisePropertyChanged(() => this.CodDocumento);
            }
        }
        public System.Collections.IList HistoricoBind
        {
            get { return _historicoBind; }
            set
            {
                _historicoBind = value;
                RaisePropertyChanged(() => HistoricoBind);
            }
        }
        public long? NuMalote
        {
            get { return _nuMalote; }
            set
            {
                _nuMalote = value;
                RaisePropertyChanged(() => NuMalote);
            }
        }
        public ObservableCollection<TB_HISTORICO> Historicos
        {
            get { return _historicos; }
            set
            {
                _historicos = value;
                // Each TB_HISTORICO is wrapped in a HistoricoGrideVO for the grid, and assigning
                // null clears HistoricoBind. Adding items to the existing collection does not pass
                // through here, so HistoricoBind would not change.
                this.HistoricoBind = value == null ? null : value.Select(x => 
                    {
                        return new HistoricoGrideVO(x);
                    })
                    .ToList();
                RaisePropertyChanged(() => Historicos);
            }
        }
        public ObservableCollection<VW_USUARIO> Usuarios
        {
            get { return _usuarios; }
            set
            {
                _usuarios = value;
                RaisePropertyChanged(() => Usuarios);
            }
        }
        public VW_USUARIO UsuarioSelecionado
        {
            get { return _usuarioSelecionado; }
            set
            {
				_usuarioSelecionado = value; 
                RaisePropertyChanged(() => UsuarioSelecionado);
            }
        }
        public List<TB_TIPO_DOCUMENTO> TiposDocumento
        {
            get { return this._tiposDocumento; }
            set
            {
                this._tiposDocumento = value;
                RaisePropertyChanged(() => TiposDocumento);
            }
        }
        public DateTime? DataInicial
        {
            get { return _dataInicial; }
            set
            {
                _dataInicial = value;
                RaisePropertyChanged(() => DataInicial);
            }
        }
        public DateTime? DataFinal
        {
            get { return _dataFinal; }
            set
            {
                _dataFinal = value;
                RaisePropertyChanged(() => DataFinal);
            }
        }
        public RL_PRODUTO_TIPODOCUMENTO ProdutoTipoDocSelecionado
        {
            get { return _produtoTipoDocSelecionado; }
            set
            {
                this._produtoTipoDocSelecionado = value;
                RaisePropertyChanged(() => ProdutoTipoDocSelecionado);
            }
        }
        public TB_DOCUMENTOS Documento
        {
            get { return _documento; }
            set
            {
                this._documento = value;
                RaisePropertyChanged(() => this.Documento);
            }
        }
        public TB_PRODUTO Produto
        {
            get { return this._produto; }
            set
            {
                this._produto = value;
                RaisePropertyChanged(() => Produto);
            }
        }
        public AsyncCommand<string, string> PesquisarCmd
        {
            get { return _pesquisarCmd; }
            set
            {
                _pesquisarCmd = value;
                RaisePropertyChanged(() => PesquisarCmd);
            }
        }
        public ICommand OpenFileCmd { get; set; }
        public ICommand VisualizarImagemCmd { get; set; }
        public ICommand GerarDocumentoPdfCmd { get; set; }
        public ICommand EditarDocumentoCmd { get; set; }
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            set
            {
                _pgControl = value;
                RaisePropertyChanged(() => PgControl);
            }
        }
        public ICommand PesquisarTramiteCmd { get; set; }
        public List<string> NomesProdutos
        {
            get { return this._nomesProdutos; }
            set
            {
                this._nomesProdutos = value;
                RaisePropertyChanged(() => NomesProdutos);
            }
        }
        public List<string> NomesTipoDocumentos
        {
            get { return this._nomesTipoDocumentos; }
            set
            {
                this._nomesTipoDocumentos = value;
                RaisePropertyChanged(() => NomesTipoDocumentos);
            }
        }
        public AsyncCommand<string, string> PesquisarHistoricosCmd { get; set; }
        public ObservableCollection<TB_PRODUTO> Produtos
        {
            get { return this._produtos; }
            set 
            { 
                this._produtos = value;
                RaisePropertyChanged(() => Produtos);
            }
        }
        public ObservableCollection<TB_TIPO_DOCUMENTO> ListaTipoDocumentos
        {
            get { return this._listaTipoDocumentos; }
            set
            {
                this._listaTipoDocumentos = value;
                RaisePropertyChanged(() => ListaTipoDocumentos);
            }
        }
        public ICommand LimparCmd { get; set; }
        #endregion

        #region Construtor(es)

        [ImportingConstructor]
        public ConsultaLogViewModel(IProdutoService produtoService, IDocumentoService documentoService, IHistoricoService historicoService,
            IRegionManager regionManager, IUsuarioService usuarioService,IDistribuirImageService imageService, IEventAggregator eventAggregator)
        {
            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._produtoService = produtoService;
            this._historicoService = historicoService;
            this._imagemService = imageService;
            this._documentoService = documentoService;

            // Initial paging before any search: first page, 25 rows per page.
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;

            CarregarProdutos();
            RegistrarCommands();

            // Each new instance gets its own Guid on the base class.
            base.Guid = System.Guid.NewGuid();
        }
        #endregion

        #region Métodos

        private void CarregarProdutos()
        {
            // With the cache flag set, products are copied from the cached list. Otherwise the
            // product service is asked for the products the current user and unit may access,
            // sorted by NO_PRODUTO.
            if (TipoDocumentoCache.CacheProduto)
            {
                Produtos = new ObservableCollection<TB_PRODUTO>(TipoDocumentoCache.ListProdutos);
            }
            else
            {
                var usuario = new WelvoZo.Corporativo.POCO.Pesquisa.Usuario()
                {
                    Codigo = UsuarioWPF.GetUser().CodUsuario,
                    Unidade = new WelvoZo.Corporativo.POCO.Pesquisa.Unidade()
                    {
                        Codigo = UsuarioWPF.GetUser().Unidade
                    }
                };
                Produtos = new ObservableCollection<TB_PRODUTO>(this._produtoService.FilterWithAccess(usuario)
                    .OrderBy(p => p.NO_PRODUTO));
            }

            // Names are appended to the list created by the field initializer; the constructor is
            // the only caller shown, so the list starts empty.
            foreach (var m in Produtos)
            {
                this.NomesProdutos.Add(m.NO_PRODUTO);
            }


            // All four filter arguments are passed as null, and the returned collection replaces
            // ListaTipoDocumentos.
            ListaTipoDocumentos = this._produtoService.FiltrarTiposDocumentos(null, null, null, null);

            foreach (var m in ListaTipoDocumentos)
            {
                this.NomesTipoDocumentos.Add(m.DS_TIPO_DOCUMENTO.ToString());
            }

            // List<string>.Add raises no change notice, so the view is told once after
            // NomesProdutos is filled.
            RaisePropertyChanged(() => this.NomesProdutos);
        }

        public void RegistrarCommands()
        {
            // Pesquisar is wrapped in an AsyncCommand; its string return value is the command's
            // result.
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            // The default window runs from 30 days before now, at the same time of day, up to now.
            DataInicial = DateTime.Now.AddDays(-30);
            DataFinal = DateTime.Now;

            Usuarios = this._historicoService.ListUsers();
            // ListUsers may include a null entry; FirstOrDefault finds the first one and Remove
            // drops it. When there is none, Remove(null) returns false and the list is unchanged.
            // Only one null is removed.
            Usuarios.Remove(_usuarios.Where(p => p == null).FirstOrDefault());
            LimparCmd = new DelegateCommand(LimparCamposConsulta);
        }

        /// <summary>
        /// Restores the startup defaults. Produto and ProdutoTipoDocSelecionado become new empty
        /// objects rather than null, and Pesquisar uses the product filter only when CO_PRODUTO is
        /// above zero.
        /// </summary>
        private void LimparCamposConsulta()
        {
            CodDocumento = string.Empty;
            NuMalote = null;
            DataInicial = DateTime.Now.AddDays(-30);
            DataFinal = DateTime.Now;
            Produto =  new TB_PRODUTO();
            ProdutoTipoDocSelecionado = new RL_PRODUTO_TIPODOCUMENTO();
            PgControl.PaginaAtual = 1;
            PgControl.RegistrosPorPagina = 25;

            // The setter turns this empty collection into an empty HistoricoBind, and the next
            // line then sets HistoricoBind to null.
            Historicos = new ObservableCollection<TB_HISTORICO>();
            HistoricoBind = null;
            UsuarioSelecionado = new VW_USUARIO();
        }

        /// <summary>
        /// The argument is not read and every path returns string.Empty. Results reach the view
        /// only through Historicos and PgControl.
        /// </summary>
        public string Pesquisar(object valor)
        {
            PaginacaoControl p = new PaginacaoControl();
            // The new instance is discarded, so p refers to the same object as PgControl before
            // the service call.
            p = PgControl;
            // Both dates are always sent, even when null.
            var historico = new WelvoZo.Corporativo.POCO.Pesquisa.Historico
            {
               DtAlteracaoInicial = DataInicial,
               DtAlteracaoFinal = DataFinal
            };

            // DesformatarNumeroDoc converts the formatted document number typed by the user before
            // it is sent as the code.
            if (!string.IsNullOrEmpty(codDocumento))
            {
                historico.Documento = new WelvoZo.Corporativo.POCO.Pesquisa.Documento()
                {
                    Codigo = CodDocumento.DesformatarNumeroDoc()
                };
            }

            // This filter replaces the Documento built above, so a typed document code is not sent
            // together with a selected product. The check reads
            // ProdutoTipoDocSelecionado.CO_PRODUTO, but the code sent comes from
            // Produto.CO_SEQ_PRODUTO, so Produto must not be null here.
            if (ProdutoTipoDocSelecionado != null && ProdutoTipoDocSelecionado.CO_PRODUTO > 0)
            {
                historico.Documento = new Corporativo.POCO.Pesquisa.Documento
                {
                    ProdutoTipoDocumento = new ProdutoTipoDocumento()
                    {
                        Produto = new Corporativo.POCO.Pesquisa.Produto()
                        {
                            Codigo = Produto.CO_SEQ_PRODUTO
                        }
                    },
                };

                // A document type is added only when the selected pair carries a type code above
                // zero; otherwise only the product filters.
                if (ProdutoTipoDocSelecionado.CO_TIPO_DOCUMENTO > 0)
                {
                    historico.Documento.ProdutoTipoDocumento.TipoDocumento = new Corporativo.POCO.Pesquisa.TipoDocumento()
                    {
                        Codigo = ProdutoTipoDocSelecionado.CO_TIPO_DOCUMENTO
                    };
                }
            }

            // A null or empty user selection, with CO_SEQ_USUARIO zero or below, leaves the search
            // open to all users.
            if (UsuarioSelecionado != null && UsuarioSelecionado.CO_SEQ_USUARIO > 0)
            {
                historico.Usuario = new WelvoZo.Corporativo.POCO.Pesquisa.Usuario()
                {
                    Codigo = UsuarioSelecionado.CO_SEQ_USUARIO
                };
            }

            // Any non-null batch number filters, including zero.
            if (this.NuMalote != null)
            {
                historico.Malote = new Malote
                {
                    Codigo = this.NuMalote,
                };
            }

            // Related data paths that the service is asked to load with each history row.
            ObservableCollection<string> includes = new ObservableCollection<string>
            {
                "VW_USUARIO",
                "TB_DOCUMENTOS",
                "RL_DOCUMENTO_METADATA.VW_TIPO_METADATA",
                "TB_DICIONARIO_DADOS",
                "TB_MALOTES",
                "TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO"
            };

            // The service receives the paging state by ref and reports TotalRegistros back through
            // p. Assigning Historicos rebuilds HistoricoBind at once.
            Historicos = _historicoService.Filter(historico, ref p, includes);

            // Historicos stays as returned, null or empty, and PgControl is not reassigned on this
            // path.
            if (Historicos == null || Historicos.Count == 0)
            {
                MessageEventArgs args = new MessageEventArgs("Não foram encontrados registros!", TipoBotao.OK, TipoInformacao.Aviso);
                this._eventAggregator.GetEvent<MessageEvent>().Publish(args);
                return string.Empty;
            }

            // Checks the full total reported by the service in p.TotalRegistros, not only the
            // rows of the current page. The message still shows the full total.
            if (p.TotalRegistros > 1000)
            {
                MessageEventArgs args = new MessageEventArgs("A busca é abrangente e retornou quantidade excessiva de registros, realize uma busca mais específica. Total de registros: " + p.TotalRegistros, TipoBotao.OK, TipoInformacao.Aviso);
                this._eventAggregator.GetEvent<MessageEvent>().Publish(args);
                // Setting Historicos to null also nulls HistoricoBind through the setter. For
                // example, a total of 1500 shows the warning with that count and leaves the grid
                // empty, even though one page of rows came back.
                Historicos = null;
                return string.Empty;
            }

            // p is normally already PgControl, but the setter raises PropertyChanged so the paging
            // control shows the new totals. It also takes in a new object if the service replaced
            // p through ref.
            PgControl = p;

            return string.Empty;
        }

        #endregion
    }
}

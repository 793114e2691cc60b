/*
 * View model for choosing a product and one of its document types. The constructor loads products,
 * from the cache or from the service filtered by the current user, along with document categories
 * and two fixed products looked up by code. A selection sent through SelecionarTipoDocCMD is
 * resolved against TipoDocumentoCache, stored and forwarded by OnTipoDocSelecionado to
 * TipoDocSelecionadoCMD, which the consumer must assign. The same forwarding runs when
 * ProdutoTipoDocumentoSelectedEvent is published with this instance's GUID. That subscription
 * starts only when a non-empty Guid is assigned, and Dispose removes it. The export is NonShared,
 * so each importer gets its own instance and Guid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;

namespace WelvoZo.Corporativo.Controls
{
    [Export(typeof(ProdutoTipoDocViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProdutoTipoDocViewModel : NotificationObject, IRegisterEvents
    {        
        private List<TB_PRODUTO> _nomesProdutos = new List<TB_PRODUTO>();
        /// <summary>
        /// Product codes passed to TipoDocumentoCache.GetProduto when loading the two special
        /// products.
        /// </summary>
        private const short SEM_PRODUTO_IDENTIFICADO = 73;
        private const short ITENS_ALMOXARIFADO      = 74;

        private Guid _guid;
        private IProdutoService _produtoService;
        private IEventAggregator _eventAggregator;
        private IRegionManager _regionManager;

        private TA_CATEG_DOC _categoria = new TA_CATEG_DOC();
        private ObservableCollection<TA_CATEG_DOC> _categorias = new ObservableCollection<TA_CATEG_DOC>();
        private ObservableCollection<TB_PRODUTO> _produtos;
        private TB_PRODUTO _produtoSelecionado;
        private RL_PRODUTO_TIPODOCUMENTO _rlProdutoTipoDocSelecionada;
        private bool _tipoDocumentoAutomatico;
        private TB_PRODUTO _semProdutoIdentificado;

        private ObservableCollection<TB_PRODUTO> _itensDeAlmoxarifado = new ObservableCollection<TB_PRODUTO>();

        /// <summary>
        /// Never assigned here; OnTipoDocSelecionado executes it, so the owner must set it before
        /// any selection arrives.
        /// </summary>
        public ICommand TipoDocSelecionadoCMD;
        public ICommand SelecionarTipoDocCMD;
        #region [Property]
        /// <summary>
        /// Empty GUIDs are ignored. Each non-empty assignment calls RegisterEvents again, and the
        /// event filter compares against whatever Guid holds when an event arrives.
        /// </summary>
        public Guid Guid
        {
            get { return _guid; }
            set { if (value != Guid.Empty) 
                {
                    _guid = value; 
                    RegisterEvents(); 
                } 
            }
        }
        internal IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }
        public List<TB_PRODUTO> NomesProdutos
        {
            get { return _nomesProdutos; }
            set 
            {
                _nomesProdutos = value;
                this.RaisePropertyChanged(() => NomesProdutos);
            }
        }

        public ObservableCollection<TB_PRODUTO> Produtos
        {
            get { return _produtos; }
            set 
            { 
                _produtos = value;
                this.RaisePropertyChanged(() => Produtos);
            }
        }

        /// <summary>
        /// Unlike the other bound properties, this one raises no change notification.
        /// </summary>
        public TA_CATEG_DOC Categoria
        {
            get { return _categoria; }
            set 
            {
                _categoria = value;
            }
        }

        public ObservableCollection<TA_CATEG_DOC> Categorias
        {
            get { return _categorias; }
            set { _categorias = value;
            this.RaisePropertyChanged(() => Categorias);
            }
        }

        public TB_PRODUTO ProdutoSelecionado
        {
            get { return _produtoSelecionado; }
            set 
            { 
                _produtoSelecionado = value;
                this.RaisePropertyChanged(() => ProdutoSelecionado);
            }
        }

        public RL_PRODUTO_TIPODOCUMENTO RlProdutoTipoDocSelecionada
        {
            get { return _rlProdutoTipoDocSelecionada; }
            set 
            { 
                _rlProdutoTipoDocSelecionada = value;
                this.RaisePropertyChanged(() => RlProdutoTipoDocSelecionada);
            }
        }

        /// <summary>
        /// Set to true in the constructor and not read anywhere in this class.
        /// </summary>
        public bool ShowViews
        { get; set; }

        public bool TipoDocumentoAutomatico
        {
            get { return _tipoDocumentoAutomatico; }
            set { _tipoDocumentoAutomatico = value; }
        }

        /// <summary>
        /// Read-only; filled once by CarregarProdutos from the cache.
        /// </summary>
        public TB_PRODUTO SemProdutoIdentificado
        {
            get { return _semProdutoIdentificado; }
        }

        public ObservableCollection<TB_PRODUTO> ItensDeAlmoxarifado
        {
            get { return _itensDeAlmoxarifado; }
            set { _itensDeAlmoxarifado = value; }
        }
        #endregion

        /// <summary>
        /// The constructor sets _guid directly, so no event subscription exists until Guid is
        /// assigned from outside. Categories come from the cache when its flag is set; otherwise
        /// they come from the service.
        /// </summary>
        [ImportingConstructor]
        public ProdutoTipoDocViewModel(IProdutoService produtoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _guid = Guid.NewGuid();
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _produtoService = produtoService;
            CarregarProdutos();
            ShowViews = true;
            SelecionarTipoDocCMD = new DelegateCommand<Object>(SelecionarTipoDoc);
            if (TipoDocumentoCache.CacheCategoriasDocumento)
                Categorias = TipoDocumentoCache.ListCategoriasDocumento;
            else
                Categorias = produtoService.ListarCategoriasDocumento();
        }

        #region CompositePresentationEvent

        /// <summary>
        /// Subscribes on the UI thread with a strong reference, so this instance stays alive until
        /// Dispose unsubscribes. The filter passes only payloads whose GUID equals this instance's
        /// Guid.
        /// </summary>
        public void RegisterEvents()
        {
          //Registrar evento para o command TipoDocSelecionadoCMD 
            _eventAggregator.GetEvent<ProdutoTipoDocumentoSelectedEvent>().Subscribe(OnTipoDocSelecionado, ThreadOption.UIThread, true,
                p => p.GUID == this.Guid);
        }
        #endregion

        #region SelecionarTipoDoc

        /// <summary>
        /// Accepts either an array or a single value. In an array, a string gives the upper-cased
        /// description, and any other element is parsed as the parent relation code; the last such
        /// element wins, and one that fails to parse sets the code to 0. For example, {"nota", 12}
        /// looks for the selected product's first relation with parent 12 whose description
        /// contains "NOTA". A single value is parsed as a relation code and looked up directly.
        /// </summary>
        private void SelecionarTipoDoc(Object obj)
        {
            RL_PRODUTO_TIPODOCUMENTO produtoTipoDoc = null;

            if (obj is Object[])
            {
                Object[] objs = (Object[])obj;
                String _dsTipoDoc = null;
                int _coProTipoDocPai = 0;
                foreach (Object o in objs)
                {
                    if (o is string)
                        _dsTipoDoc = o.ToString().ToUpper();
                    else
                        Int32.TryParse(o.ToString(), out _coProTipoDocPai);
                }
                // Contains is case-sensitive, so only descriptions holding the upper-case text
                // match. Nothing is looked up unless a product is selected.
                if (!String.IsNullOrEmpty(_dsTipoDoc) && _coProTipoDocPai > 0 && ProdutoSelecionado != null)
                    produtoTipoDoc = TipoDocumentoCache.GetsRls(ProdutoSelecionado.CO_SEQ_PRODUTO).FirstOrDefault(n => n.CO_PRODUTO_TIPODOC_PAI == _coProTipoDocPai && n.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.Contains(_dsTipoDoc));
            }
            else
            {
                Int32 _coProTipoDoc;
                if (Int32.TryParse(obj.ToString(), out _coProTipoDoc) && ProdutoSelecionado != null)
                    produtoTipoDoc = TipoDocumentoCache.GetRlProdTipoDoc(_coProTipoDoc);
            }

            // When no relation is found, the previous selection is kept and no command runs.
            if (produtoTipoDoc != null)
            {
                this.RlProdutoTipoDocSelecionada = produtoTipoDoc;
                OnTipoDocSelecionado(new ProdutoTipoDocumentoEventArgs() { ProdutoTipoDocumento = produtoTipoDoc });
            }
        }

        #endregion SelecionarTipoDoc

        #region OnTipoDocSelecionado
        /// <summary>
        /// Reached both from local selection and from the event aggregator, so both paths end in
        /// the same consumer command.
        /// </summary>
        public void OnTipoDocSelecionado(ProdutoTipoDocumentoEventArgs args)
        {
            TipoDocSelecionadoCMD.Execute(args.ProdutoTipoDocumento);
        }
        #endregion
        #region CarregarProdutos
        /// <summary>
        /// The cached list is copied as it is; the service path filters products by the current
        /// user's code and unit and sorts them by NO_PRODUTO. The two special products always come
        /// from the cache.
        /// </summary>
        private void CarregarProdutos()
        {
            if (TipoDocumentoCache.CacheProduto)
                Produtos = new ObservableCollection<TB_PRODUTO>(TipoDocumentoCache.ListProdutos);
            else
            {
                Usuario usu = new Usuario();
                usu.Codigo = UsuarioWPF.GetUser().CodUsuario;
                usu.Unidade = new Unidade() { Codigo = UsuarioWPF.GetUser().Unidade };
                Produtos = new ObservableCollection<TB_PRODUTO>(_produtoService.FilterWithAccess(usu).OrderBy(p => p.NO_PRODUTO));
            }

            _semProdutoIdentificado = TipoDocumentoCache.GetProduto(SEM_PRODUTO_IDENTIFICADO);
            // Appends one item; the constructor is the only caller, so the collection holds just
            // that product.
            _itensDeAlmoxarifado.Add(TipoDocumentoCache.GetProduto(ITENS_ALMOXARIFADO));

            // Products are added into the existing list, and List raises no change events, so a
            // notification is raised by hand afterwards.
            foreach(TB_PRODUTO p in Produtos)
            {
                NomesProdutos.Add(p);
            }
            this.RaisePropertyChanged(() => NomesProdutos);
        }
        #endregion

        #region 
        /// <summary>
        /// Removes the subscription from RegisterEvents; without it, the strong reference held by
        /// the event keeps this instance alive.
        /// </summary>
        public void Dispose()
        {
            _eventAggregator.GetEvent<ProdutoTipoDocumentoSelectedEvent>().Unsubscribe(OnTipoDocSelecionado);
        }
        #endregion
    }
}

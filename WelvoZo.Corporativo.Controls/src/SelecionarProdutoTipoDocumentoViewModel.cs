/*
 * A MEF-exported, non-shared view model holding the control's product list, the selected product
 * and the selected product/document-type relation. On construction it takes a new GUID and loads
 * products from TipoDocumentoCache or from the product service for the current user. It also
 * subscribes to ProdutoTipoDocumentoOldSelectedEvent, filtered to its own GUID. Both that event
 * and SelecionarTipoDocCMD end in OnTipoDocSelecionado, which forwards to TipoDocSelecionadoCMD, a
 * command the view assigns. ProdutoFind narrows Produtos into NomesProdutos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.POCO;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;
using System.Linq.Expressions;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.POCO.Pesquisa;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;

namespace WelvoZo.Corporativo.Controls
{
    [Export(typeof(SelecionarProdutoTipoDocumentoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SelecionarProdutoTipoDocumentoViewModel : NotificationObject
    {
        #region Properties

        /// <summary>
        /// Set once in the constructor and used to match replies to requests published with it.
        /// </summary>
        private Guid _guid;
        private IProdutoService _produtoService;
        private IEventAggregator _eventAggregator;
        private IRegionManager _regionManager;
        private ObservableCollection<TB_PRODUTO> _produtos;
        private TB_PRODUTO _produtoSelecionado;
        private RL_PRODUTO_TIPODOCUMENTO _rlProdutoTipoDocSelecionada;
        private Boolean _tipoDocumentoAutomatico;
        private Boolean RaiseEvent = true;

        public Guid GUID
        {
            get { return _guid; }
        }

        internal IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        private string _produtoFind = String.Empty;
        /// <summary>
        /// Each assignment refilters, even with the same value. Matching ignores case: "ab" keeps
        /// "Tabela" because "TABELA" contains "AB".
        /// </summary>
        public string ProdutoFind
        {
            get { return _produtoFind; }
            set { _produtoFind = value; Filtrar(); }
        }

        private List<TB_PRODUTO> _nomesProdutos = new List<TB_PRODUTO>();
        /// <summary>
        /// The setter replaces the list and notifies. CarregarProdutos instead appends to the
        /// existing list and notifies explicitly.
        /// </summary>
        public List<TB_PRODUTO> NomesProdutos
        {
            get { return _nomesProdutos; }
            set
            {
                _nomesProdutos = value;
                RaisePropertyChanged(() => NomesProdutos);
            }
        }

        public ObservableCollection<TB_PRODUTO> Produtos
        {
            get
            {
                return _produtos;
            }
            set
            {
                _produtos = value;
                RaisePropertyChanged(() => Produtos);
            }
        }

        /// <summary>
        /// A non-null value is replaced by the entry in Produtos with the same key. The view
        /// therefore always holds the Produtos instance, or null if the key is not loaded. A
        /// different object with the same key still passes the reference check, resolves to the
        /// same entry and notifies again.
        /// </summary>
        public TB_PRODUTO ProdutoSelecionado
        {
            get
            {
                return _produtoSelecionado;
            }
            set
            {
                if (_produtoSelecionado != value || _produtoSelecionado != null && value != null && _produtoSelecionado.CO_SEQ_PRODUTO != value.CO_SEQ_PRODUTO)
                {
                    if (value == null)
                    {
                        _produtoSelecionado = null;
                    }
                    else
                    {                        
                        _produtoSelecionado = (from n in Produtos
                                               where n.CO_SEQ_PRODUTO == value.CO_SEQ_PRODUTO
                                               select n).FirstOrDefault();
                    }                    
                    this.RaisePropertyChanged(() => ProdutoSelecionado);
                }
            }
        }

        /// <summary>
        /// Notifies on every assignment, including null.
        /// </summary>
        public RL_PRODUTO_TIPODOCUMENTO RlProdutoTipoDocSelecionada
        {
            get
            {
                return _rlProdutoTipoDocSelecionada;
            }
            set
            {
                _rlProdutoTipoDocSelecionada = value;
                RaisePropertyChanged(() => RlProdutoTipoDocSelecionada);
            }
        }

        public Boolean ShowViews { get; set; }        
        /// <summary>
        /// Unlike the other properties, no change notification is raised.
        /// </summary>
        public Boolean TipoDocumentoAutomatico
        {
            get { return _tipoDocumentoAutomatico; }
            set { _tipoDocumentoAutomatico = value;  }
        }


        /// <summary>
        /// Must be assigned by the view before any selection arrives, because OnTipoDocSelecionado
        /// calls it directly.
        /// </summary>
        public ICommand TipoDocSelecionadoCMD;
        public ICommand SelecionarTipoDocCMD;
        #endregion

        #region Construtor

        [ImportingConstructor]
        public SelecionarProdutoTipoDocumentoViewModel(IProdutoService produtoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _guid = Guid.NewGuid();
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _produtoService = produtoService;   
            
            CarregarProdutos();
            ShowViews = true;
            // The command accepts either a scalar key or an object[] of description and parent
            // key.
            SelecionarTipoDocCMD = new DelegateCommand<Object>(SelecionarTipoDoc);
            // The keepSubscriberReferenceAlive flag is false, so the aggregator holds this view
            // model weakly. The filter drops replies meant for other instances of the control.
            _eventAggregator.GetEvent<ProdutoTipoDocumentoOldSelectedEvent>().Subscribe(OnTipoDocSelecionado,ThreadOption.UIThread,false,(p) => p.GUID == this.GUID);
        }

        #endregion

        #region Métodos 

        /// <summary>
        /// For an array, a string element becomes the uppercased description and any other element
        /// is parsed as the parent key; the last of each wins. The search needs a non-empty
        /// description, a parent above zero and a selected product. A scalar is looked up by key
        /// alone, though a product must still be selected. Without a match nothing changes. For
        /// example, ("NOTA", 12) picks the first cached relation of the product with parent 12
        /// whose description contains "NOTA".
        /// </summary>
        private void SelecionarTipoDoc(Object obj)
        {
            RL_PRODUTO_TIPODOCUMENTO rlSelecionada = null;
            if (obj is object[])
            {
                object[] pObj = (object[])obj;

                string dsTipoDoc = null;
                int coProTipoDocPai = 0;
                foreach (var p in pObj)
                {
                    if (p is string)
                    {
                        dsTipoDoc = p.ToString().ToUpper();
                    }
                    else
                    {
                        // A boxed long is parsed through its string. A value such as 3000000000
                        // fails to parse and leaves 0, so no search runs.
                        Int32.TryParse(p.ToString(), out coProTipoDocPai);
                    }
                }
                if (!String.IsNullOrEmpty(dsTipoDoc) && coProTipoDocPai > 0 && ProdutoSelecionado != null)
                {
                    rlSelecionada = TipoDocumentoCache.GetsRls(ProdutoSelecionado.CO_SEQ_PRODUTO).FirstOrDefault((n) => n.CO_PRODUTO_TIPODOC_PAI == coProTipoDocPai && n.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.Contains(dsTipoDoc));
                }
            }
            else
            {
                int coProTipoDoc = 0;
                if (int.TryParse(obj.ToString(), out coProTipoDoc))
                {
                    if (ProdutoSelecionado != null)
                    {
                        rlSelecionada = TipoDocumentoCache.GetRlProdTipoDoc(coProTipoDoc);
                    }
                }
            }
            if (rlSelecionada != null)
            {
                this.RlProdutoTipoDocSelecionada = rlSelecionada;
                OnTipoDocSelecionado(new ProdutoTipoDocumentoEventArgs() { ProdutoTipoDocumento = rlSelecionada});
            }
        }

        /// <summary>
        /// Also the event subscription's handler, delivered on the UI thread.
        /// </summary>
        public void OnTipoDocSelecionado(WelvoZo.Corporativo.Infrastructure.Events.ProdutoTipoDocumentoEventArgs args)
        {
            TipoDocSelecionadoCMD.Execute(args);
        }

        private void Filtrar()
        {
            // Filters _produtos by name. An empty ProdutoFind keeps every product, and
            // NomesProdutos becomes a new list each time.
            this.NomesProdutos = this._produtos.Where(pro => pro.NO_PRODUTO.ToUpper().Contains(ProdutoFind.ToUpper())).ToList();            
        }

        /// <summary>
        /// Cached products keep the cache's order, while service results are sorted by NO_PRODUTO.
        /// The service filter uses the logged-in user's code, cast to int, and unit.
        /// </summary>
        void CarregarProdutos()
        {
            if (TipoDocumentoCache.CacheProduto)
	        {
                this.Produtos = new ObservableCollection<TB_PRODUTO>(TipoDocumentoCache.ListProdutos);
	        }
            else
            {
                WelvoZo.Corporativo.POCO.Pesquisa.Usuario pesquisa = new WelvoZo.Corporativo.POCO.Pesquisa.Usuario();
                pesquisa.Codigo = (int)UsuarioWPF.GetUser().CodUsuario;
                pesquisa.Unidade = new Unidade();
                pesquisa.Unidade.Codigo = UsuarioWPF.GetUser().Unidade;

                this.Produtos = new ObservableCollection<TB_PRODUTO>(_produtoService.FilterWithAccess(pesquisa).OrderBy(p => p.NO_PRODUTO));
            }

            if (Produtos != null && Produtos.Count > 0)
            {
                NomesProdutos.AddRange(Produtos);
            }

            // AddRange on a List raises nothing by itself, so the view is notified here.
            RaisePropertyChanged(() => NomesProdutos);
        }

        #endregion

    }
}

/*
 * View model for a document-type picker that shows the relations of one product as a tree held in
 * a flat list. A select request fills ItemsSource from TipoDocumentoCache for the request's
 * product and applies the request's optional filter. It then clears every selection and shows only
 * the root items, ordered by description. Expanding an item inserts its children right after it,
 * and collapsing removes its descendants again. Typing a filter swaps the tree for a flat
 * alphabetical match list. The chosen item is published back tagged with the request's GUID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;

namespace WelvoZo.Corporativo.Controls.Views
{
    /// <summary>
    /// NonShared gives each import its own instance. Each instance subscribes to the select event
    /// in its constructor, and takes it only while SubscribeEvent is set.
    /// </summary>
    [Export(typeof(TipoDocumentoAntigoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TipoDocumentoAntigoViewModel : NotificationObject, IDataErrorInfo
    {
        /// <summary>
        /// Copied from each select request and sent back in RaiseTipoDocumentoSelectedEvent, so the
        /// requester can match the reply to its own request.
        /// </summary>
        public Guid GUID { get; set; }
        #region Propriedades

        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;
        private bool _subscribeEvent = false;
        /// <summary>
        /// Read by the subscription filter on every publish; the setter raises no change
        /// notification.
        /// </summary>
        public bool SubscribeEvent
        {
            get 
            {
                return _subscribeEvent;
            }
            set
            {
                _subscribeEvent = value;
            }
        }
        private readonly IEventAggregator _eventAggregator;
        public IEventAggregator EventAggregator
        {
            get
            {
                return this._eventAggregator;
            }
        }
        private bool _showViews = true;

        /// <summary>
        /// True shows the tree and false shows the alphabetical view; ShowAlphaOrder is always the
        /// negation, so the setter notifies all three bindings together.
        /// </summary>
        public bool ShowViews
        {
            get { return _showViews; }
            set
            {
                _showViews = value;
                base.RaisePropertyChanged(() => ShowViews);
                base.RaisePropertyChanged(() => ShowAlphaOrder);
                base.RaisePropertyChanged(() => ShowTreeView);

            }
        }
        public bool ShowAlphaOrder
        {
            get { return !ShowViews; }
           
        }
        public bool ShowTreeView
        {
               get { return ShowViews; }
        }
        /// <summary>
        /// Texto digitado no filtro
        /// </summary>
        private String _txtFiltro = String.Empty;
        /// <summary>
        /// Every change runs Filtrar, which needs ProdutoTipoDocumentosPais to be non-null, so this
        /// should only be set after a select request has loaded data.
        /// </summary>
        public String TxtFiltro
        {
            get { return _txtFiltro; }
            set
            {
                _txtFiltro = value;
                base.RaisePropertyChanged(() => TxtFiltro);
                Filtrar();
            }
        }
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _itemsSource;
        /// <summary>
        /// The setter raises no notification; OnItemsSourceChanged raises it after rebuilding.
        /// </summary>
        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> ItemsSource
        {
            get { return _itemsSource; }
            set { _itemsSource = value; }
        }
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _produtoTipoDocumentosPais;

        /// <summary>
        /// Flat list bound to the tree: root items, each followed by its expanded children, with
        /// Level giving the indentation depth.
        /// </summary>
        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> ProdutoTipoDocumentosPais
        {
            get { return _produtoTipoDocumentosPais; }
            set
            {
                _produtoTipoDocumentosPais = value;
                base.RaisePropertyChanged(() => ProdutoTipoDocumentosPais);
            }
        }

        private int? _coProdutoTipoDocumentoSelecionado;

        /// <summary>
        /// The getter reads the selected object, not the stored field. The setter looks the id up
        /// in _itemsSource, so an id with no match leaves the selection null, and the getter then
        /// returns null as well.
        /// </summary>
        public int? CoProdutoTipoDocumentoSelecionado
        {
            get
            {
                if (ProdutoTipoDocumentoSelecionado != null)
                    return ProdutoTipoDocumentoSelecionado.CO_SEQ_PRODUTO_TIPODOC;
                return null;
            }
            set
            {
                _coProdutoTipoDocumentoSelecionado = value;
                ProdutoTipoDocumentoSelecionado = _itemsSource.FirstOrDefault(n => n.CO_SEQ_PRODUTO_TIPODOC == value);
                base.RaisePropertyChanged(() => CoProdutoTipoDocumentoSelecionado);
            }
        }

        private RL_PRODUTO_TIPODOCUMENTO _produtoTipoDocumentoSelecionado;

        public RL_PRODUTO_TIPODOCUMENTO ProdutoTipoDocumentoSelecionado
        {
            get { return _produtoTipoDocumentoSelecionado; }
            set
            {
                _produtoTipoDocumentoSelecionado = value;
                base.RaisePropertyChanged(() => ProdutoTipoDocumentoSelecionado);
            }
        }
        public ICommand RemoverDocumentoFilhoCmd { get; set; }

        public ICommand GeraDocumentoFilhoCmd { get; set; }

        public ICommand AtualizarCMD { get; set; }

        public ICommand FecharCMD { get; set; }

        private ProdutoTipoDocumentoEventArgs _currentArgs;
        #endregion
        
        #region Construtor

        [ImportingConstructor]
        public TipoDocumentoAntigoViewModel(IProdutoService produtoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _produtoService = produtoService;
            
            GeraDocumentoFilhoCmd = new DelegateCommand<object>(GeraDocumentoFilho);
            RemoverDocumentoFilhoCmd = new DelegateCommand<object>(RemoverDocumentoFilho);
            FecharCMD = new DelegateCommand(Fechar);
            // Only an instance whose view sets SubscribeEvent (the shell's picker) takes the select
            // requests, so other instances keep their own GUID and tree. The GUID stored from the
            // request is what tells the replies apart.
            _eventAggregator.GetEvent<ProdutoTipoDocumentoOldSelectEvent>().Subscribe(OnTipoDocumentoSelect, ThreadOption.PublisherThread, false, p => SubscribeEvent);
        }

        /// <summary>
        /// Publishes a close event with empty arguments; closing the view is left to the listeners.
        /// </summary>
        private void Fechar()
        {
            DocumentoCloseEventArgs args = new DocumentoCloseEventArgs();
            _eventAggregator.GetEvent<DocumentoCloseEvent>().Publish(args);
        }
        #endregion

        #region Métodos
        private void Filtrar()
        {
            // An empty filter rebuilds the roots with recolherTree set, which also clears every
            // IsSelecionado, so the tree comes back collapsed.
            if (TxtFiltro.Length == 0)
            {
                _produtoTipoDocumentosPais.Clear();
                OnItemsSourceChanged(true);
                return;
            }

            _produtoTipoDocumentosPais.Clear();

            // The match is a case-insensitive substring test on the description, at any depth, so
            // "cont" matches "Contrato" whether it is a root or a child.
            var listaDocs = _itemsSource.Where(rlPro => rlPro.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.ToUpper().Contains(TxtFiltro.ToUpper())).OrderBy(rlPro => rlPro.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

            // A new instance replaces the cleared one, so the explicit notification below is
            // needed for the binding to pick it up.
            _produtoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(listaDocs.ToList<RL_PRODUTO_TIPODOCUMENTO>());

            this.RaisePropertyChanged(() => ProdutoTipoDocumentosPais);
        }

        /// <summary>
        /// Expects an object array of [code, level] for an expanded item. It unselects the item,
        /// then for each visible direct child it unselects it, collapses it recursively if it has
        /// children, and removes it. Single throws unless exactly one item matches.
        /// </summary>
        private void RemoverDocumentoFilho(Object obj)
        {
            Object[] param = obj as Object[];
            Int64 cod = Int64.Parse(param[0].ToString());
            Int32 level = Int32.Parse(param[1].ToString());

            _itemsSource.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == cod).IsSelecionado = false;

            //busca todos os códigos dos filhos para desmarca-los no treeview de pesquisas
            List<Int64> listaFilhos = new List<Int64>();

            GetDocsFilho(cod, listaFilhos);

            // Removes duplicate codes so a child is never processed twice, because a second Single
            // lookup after its removal would throw.
            listaFilhos = listaFilhos.Distinct().ToList();
            foreach (Int64 coDoc in listaFilhos)
            {
                _itemsSource.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == coDoc).IsSelecionado = false;

                var docFilho = _produtoTipoDocumentosPais.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == coDoc && (p.CO_PRODUTO_TIPODOC_PAI.HasValue && p.Level == level + 1));
                if (docFilho.RL_PRODUTO_TIPODOCUMENTO_FILHOS.Count > 0)
                    RemoverDocumentoFilho(new Object[] { docFilho.CO_SEQ_PRODUTO_TIPODOC, docFilho.Level });
                _produtoTipoDocumentosPais.Remove(docFilho);
            }
        }

        /// <summary>
        /// Collects only the direct children currently in the flat list; the Level &gt; 0 condition
        /// keeps root items out.
        /// </summary>
        private void GetDocsFilho(Int64 coDocPai, List<Int64> listaInt)
        {
            foreach (var item in _produtoTipoDocumentosPais.Where(docs => ((Int64?)docs.CO_PRODUTO_TIPODOC_PAI == coDocPai) && (docs.Level > 0)))
            {
                listaInt.Add(item.CO_SEQ_PRODUTO_TIPODOC);
            }
        }


        /// <summary>
        /// Rebuilds the roots from ItemsSource. With recolherTree set, every item is unselected;
        /// otherwise each selected item is expanded again through GeraDocumentoFilho, in
        /// ItemsSource order.
        /// </summary>
        internal void OnItemsSourceChanged(Boolean recolherTree)
        {
            //Buscando os pais
            var listaDocs = ItemsSource.Where(rls => rls.CO_PRODUTO_TIPODOC_PAI == null).OrderBy(rls => rls.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

            _produtoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(listaDocs.ToList());

            foreach (RL_PRODUTO_TIPODOCUMENTO rls in ItemsSource)
            {
                //desmarca todos os tipos documentos, caso seja um evento vindo da pesquisa
                if (recolherTree)
                {
                    rls.IsSelecionado = false;
                }
                else
                {
                    if (rls.IsSelecionado)
                    {
                        GeraDocumentoFilho(new object[] { rls.CO_SEQ_PRODUTO_TIPODOC });
                    }
                }
            }
            RaisePropertyChanged(() => ProdutoTipoDocumentosPais);
            RaisePropertyChanged(() => ItemsSource);
        }

        /// <summary>
        /// Expects an object array whose first element is the code, and that item must appear
        /// exactly once in the flat list. Children are taken from the full ItemsSource, sorted by
        /// description, and inserted one after another below the parent.
        /// </summary>
        private void GeraDocumentoFilho(object obj)
        {
            var param = obj as object[];
            var cod = long.Parse(param[0].ToString());
            var docPai = _produtoTipoDocumentosPais.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == cod);
            docPai.IsSelecionado = true;
            //Busca do total de itens
            _itemsSource.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == cod).IsSelecionado = true;
            // For example, a parent at index 2 with Level 0 and children "A" and "B" puts A at
            // index 3 and B at index 4, both with Level 1.
            int index = _produtoTipoDocumentosPais.IndexOf(docPai) + 1;

            //Seleciona os docs com o mesmo pai e adiciona na posição referente ao item selecioando na treeview;
            foreach (RL_PRODUTO_TIPODOCUMENTO rlsFilhas in _itemsSource
                .Where(rlsFilhas => ((Int64?)rlsFilhas.CO_PRODUTO_TIPODOC_PAI == docPai.CO_SEQ_PRODUTO_TIPODOC)).OrderBy(rlsFilhas => rlsFilhas.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO))
            {
                rlsFilhas.Level = docPai.Level + 1;
                _produtoTipoDocumentosPais.Insert(index, rlsFilhas);
                index++;
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Utilizado para inicializar o componente com os dados trazido da nova arquitetura (Presenters).
        /// </summary>
        /// <param name="e"></param>
        public void OnTipoDocumentoSelect(ProdutoTipoDocumentoEventArgs e)
        {
            // Writes the field directly, so the filter is cleared without running Filtrar against
            // the previous product's list.
            _txtFiltro = String.Empty;
            base.RaisePropertyChanged(() => TxtFiltro);

            _currentArgs = e;
            this.GUID = e.GUID;
            // The cache supplies all relations for the product, and the request's predicate, when
            // present, narrows them.
            this.ItemsSource = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(TipoDocumentoCache.GetsRls(e.Produto.CO_SEQ_PRODUTO));
            if (e.Filter != null)
            {
                ItemsSource = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(ItemsSource.Where(e.Filter));
            }

            //Buscando os pais
            var docs = ItemsSource.Where(rls => rls.CO_PRODUTO_TIPODOC_PAI == null).OrderBy(rls => rls.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

            // Every item starts unselected, so the new tree opens collapsed.
            foreach (RL_PRODUTO_TIPODOCUMENTO rl in ItemsSource)
            {
                rl.IsSelecionado = false;
            }
            ProdutoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(docs.ToList());

            base.RaisePropertyChanged(() => ProdutoTipoDocumentosPais);

            // Goes through the setter, so the tree and alphabetical bindings both update.
            ShowViews = e.ShowViews;

            // AtualizarCMD is never assigned in this class, so it must be set from outside before
            // any select request arrives.
            AtualizarCMD.Execute(null);
        }
        /// <summary>
        /// Publishes the current selection, which may be null, with the GUID of the request being
        /// answered.
        /// </summary>
        public void RaiseTipoDocumentoSelectedEvent()
        {
            ProdutoTipoDocumentoEventArgs args = new ProdutoTipoDocumentoEventArgs();
            args.GUID = GUID;
            args.ProdutoTipoDocumento = ProdutoTipoDocumentoSelecionado;
            _eventAggregator.GetEvent<ProdutoTipoDocumentoOldSelectedEvent>().Publish(args);
        }
        #endregion

        #region IDataErrorInfo Members

        public String Error
        {
            // Both IDataErrorInfo members return empty strings, so binding validation never
            // reports an error.
            get { return String.Empty; }
        }

        public String this[String columnName]
        {
            get { return String.Empty; }
        }

        #endregion
    }
}

/*
 * Lets a user pick a document type for a product from a parent/child tree of
 * product-to-document-type relations. The instance listens for a select event tagged with its own
 * Guid. When one arrives, it loads the product's relations from TipoDocumentoCache into
 * ItemsSource and shows only the root entries in ProdutoTipoDocumentosPais. Expanding an entry
 * inserts its children right below it with Level one higher, and collapsing removes its displayed
 * descendants recursively. A non-empty text filter swaps the tree for a flat, sorted list of
 * matches. The chosen entry is either published back with the same Guid or saved through the
 * product service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;

namespace WelvoZo.Corporativo.Controls.Views
{
    #region TipoDocumentoViewModel
    /// <summary>
    /// NonShared gives every import its own instance, so each view keeps its own Guid, selection
    /// and event subscription.
    /// </summary>
    [Export(typeof(TipoDocumentoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TipoDocumentoViewModel : NotificationObject, IDataErrorInfo, IRegisterEvents
    {
        #region Fields

        /// <summary>
        /// True shows the tree view and false shows the alphabetical view, as exposed through
        /// ShowTreeView and ShowAlphaOrder.
        /// </summary>
        private bool _showViews = true;

        private string _txtFiltro = string.Empty;

        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;

        private string _tituloCima = "";
        private string _titulo = "Tipo de Documento";

        private bool _subscribeEvent;
        private Guid _guid;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// _itemsSource holds every relation loaded for the current product, while
        /// _produtoTipoDocumentosPais is the displayed flat list of roots plus expanded children,
        /// which sit directly under their parent.
        /// </summary>
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _itemsSource;
        private ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> _produtoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>();

        private int? _coProdutoTipoDocumentoSelecionado;
        private RL_PRODUTO_TIPODOCUMENTO _produtoTipoDocumentoSelecionado;
        private ProdutoTipoDocumentoEventArgs _currentArgs;

        #endregion

        #region Constructors

        [ImportingConstructor]
        public TipoDocumentoViewModel(IProdutoService produtoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _produtoService = produtoService;
            
            GeraDocumentoFilhoCmd = new DelegateCommand<object>(GeraDocumentoFilho);
            RemoverDocumentoFilhoCmd = new DelegateCommand<object>(RemoverDocumentoFilho);
            SaveDocTypeInProductCMD = new DelegateCommand<object>(SaveDocTypeInProduct);

            FecharCMD = new DelegateCommand(Fechar);
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Identifies this instance on the event aggregator: it filters incoming select events and
        /// tags the published selected event.
        /// </summary>
        public Guid Guid
        {
            get { return _guid; }
            set
            {
                // An empty Guid is ignored. Every non-empty assignment replaces the previous
                // subscription, so assigning more than once does not duplicate handling.
                if (value != Guid.Empty)
                {
                    _guid = value;
                    RegisterEvents();
                }
            }
        }

        public bool SubscribeEvent
        {
            get { return _subscribeEvent; }
            set { _subscribeEvent = value; }
        }

        public IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
        }

        /// <summary>
        /// The two derived properties read this value, so they are raised here too; setting false
        /// makes ShowAlphaOrder true and ShowTreeView false.
        /// </summary>
        public bool ShowViews
        {
            get { return _showViews; }
            set
            {
                _showViews = value;
                RaisePropertyChanged(() => ShowViews);
                RaisePropertyChanged(() => ShowAlphaOrder);
                RaisePropertyChanged(() => ShowTreeView);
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
        /// Every change runs Filtrar, so each keystroke rebuilds the displayed list;
        /// OnTipoDocumentoSelect writes the field directly to clear the text without filtering.
        /// </summary>
        public string TxtFiltro
        {
            get { return _txtFiltro; }
            set
            {
                _txtFiltro = value;
                RaisePropertyChanged(() => TxtFiltro);
                Filtrar();
            }
        }

        /// <summary>
        /// Raises no change notification itself; CarregarTipoPai rebuilds the roots from the new
        /// value and reads selection flags from the previous displayed list, and a null value fails
        /// in Where.
        /// </summary>
        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                CarregarTipoPai(value);
            }
        }

        public string TituloCima
        {
            get { return _tituloCima; }
            set { _tituloCima = value; RaisePropertyChanged(() => TituloCima); }
        }

        public string Titulo
        {
            get { return _titulo; }
            set { _titulo = value; RaisePropertyChanged(() => Titulo); }
        }

        public ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> ProdutoTipoDocumentosPais
        {
            get { return _produtoTipoDocumentosPais; }
            set
            {
                _produtoTipoDocumentosPais = value;
                RaisePropertyChanged(() => ProdutoTipoDocumentosPais);
            }
        }

        /// <summary>
        /// The getter derives the code from the selected entry; the setter looks the code up in
        /// _itemsSource, so a code with no match leaves the selection null.
        /// </summary>
        public int? CoProdutoTipoDocumentoSelecionado
        {
            get
            {
                    if (ProdutoTipoDocumentoSelecionado != null) return ProdutoTipoDocumentoSelecionado.CO_SEQ_PRODUTO_TIPODOC;
                return null;
            }
            set
            {
                _coProdutoTipoDocumentoSelecionado = value;

                ProdutoTipoDocumentoSelecionado = _itemsSource.FirstOrDefault(n => n.CO_SEQ_PRODUTO_TIPODOC == value);
                RaisePropertyChanged(() => CoProdutoTipoDocumentoSelecionado);
            }
        }

        public RL_PRODUTO_TIPODOCUMENTO ProdutoTipoDocumentoSelecionado
        {
            get
            {
                return _produtoTipoDocumentoSelecionado;
            }
            set
            {
                _produtoTipoDocumentoSelecionado = value;
                RaisePropertyChanged(() => ProdutoTipoDocumentoSelecionado);
            }
        }

        #endregion

        #region Commands
        
        public ICommand RemoverDocumentoFilhoCmd { get; set; }

        public ICommand GeraDocumentoFilhoCmd { get; set; }

        /// <summary>
        /// Not assigned in the constructor, yet Filtrar, OnItemsSourceChanged and
        /// OnTipoDocumentoSelect call Execute on it, so it must be set before any of them runs.
        /// </summary>
        public ICommand AtualizarCMD { get; set; }

        public ICommand FecharCMD { get; set; }

        public ICommand SaveDocTypeInProductCMD { get; set; }

        #endregion

        #region Events

        public void RegisterEvents()
        {
            // Only events whose GUID matches this instance are handled, on the UI thread, and the
            // subscription holds a weak reference to this view model.
            _eventAggregator.GetEvent<ProdutoTipoDocumentoSelectEvent>().Unsubscribe(OnTipoDocumentoSelect);
            // The filter reads the Guid property each time an event is published, so it compares
            // against the current value.
            _eventAggregator.GetEvent<ProdutoTipoDocumentoSelectEvent>()
                          .Subscribe(OnTipoDocumentoSelect, ThreadOption.UIThread, false,
                                     p => p.GUID == Guid);
        }
         
        #endregion

        #region Metodos

        /// <summary>
        /// Captures the codes of selected entries in the old displayed list (in display order),
        /// shows the new roots unsorted, then re-expands each code. A parent is listed before its
        /// expanded child, so the child's row exists again by the time its own code is expanded;
        /// codes missing from the new list are ignored by GeraDocumentoFilho.
        /// </summary>
        private void CarregarTipoPai(ObservableCollection<RL_PRODUTO_TIPODOCUMENTO> value)
        {
            var listaPai = value.Where(n => n.CO_PRODUTO_TIPODOC_PAI == null).ToList();
            var listaSelecionados = ProdutoTipoDocumentosPais.Where(pro => pro.IsSelecionado)
                                                             .Select(pro => pro.CO_SEQ_PRODUTO_TIPODOC)
                                                             .ToList();
            ProdutoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(listaPai);

            foreach (var item in listaSelecionados)
            {
                GeraDocumentoFilho(new object[] { item });
            }
        }

        private void Fechar()
        {
        }

        /// <summary>
        /// With empty text, the tree is rebuilt collapsed and every selection is cleared. Otherwise
        /// every entry, children included, is matched case-insensitively on its description and
        /// listed flat by description, e.g. "nota" matches both "NOTA FISCAL" and "Nota de Débito".
        /// </summary>
        private void Filtrar()
        {
            if (TxtFiltro.Length == 0)
            {
                _produtoTipoDocumentosPais.Clear();
                OnItemsSourceChanged(true);
                return;
            }
            _produtoTipoDocumentosPais.Clear();
            var filtrados = _itemsSource.Where(rlPro => rlPro.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO.ToUpper().Contains(TxtFiltro.ToUpper()))
                .OrderBy(rlPro => rlPro.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

            // The property setter is bypassed here, so the change is raised manually.
            _produtoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(filtrados.ToList());

            RaisePropertyChanged(() => ProdutoTipoDocumentosPais);

            AtualizarCMD.Execute(null);
        }

        /// <summary>
        /// Collapses an entry. The parameter array holds the entry's code and its Level. It clears
        /// the entry's selection, collects its displayed direct children, and for each child clears
        /// the flag, recurses, then removes the row. Example: collapsing root A (Level 0), shown
        /// with child B (1) and grandchild C (2), removes C in B's recursion and then B. A child
        /// that was never expanded only gets its flag cleared in the recursive call, because no
        /// grandchildren are displayed. Each Single throws unless exactly one entry matches.
        /// </summary>
        private void RemoverDocumentoFilho(object obj)
        {
            var param = obj as object[];
            long cod = long.Parse(param[0].ToString());
            int level = int.Parse(param[1].ToString());
            var filhos = _produtoTipoDocumentosPais.Where(
                docs => (long?)docs.CO_PRODUTO_TIPODOC_PAI == cod && docs.Level > 0)
                .OrderBy(docs => docs.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

            // Setar o do pai como false
            _itemsSource.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == cod).IsSelecionado = false;


            var coFilhos = new List<long>();
            GetDocsFilho(cod, coFilhos);
            // Distinct guards against a child row appearing twice in the displayed list.
            coFilhos = coFilhos.Distinct().ToList();

            foreach (long item in coFilhos)
            {
                _itemsSource.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == item).IsSelecionado = false;
                var filhoAux = _produtoTipoDocumentosPais.Single(p => (p.CO_SEQ_PRODUTO_TIPODOC == item) && ((p.CO_PRODUTO_TIPODOC_PAI != null) && (p.Level == level + 1)));
                if (filhoAux.RL_PRODUTO_TIPODOCUMENTO_FILHOS.Count > 0)
                    RemoverDocumentoFilho(new object[] { filhoAux.CO_SEQ_PRODUTO_TIPODOC, filhoAux.Level });
                _produtoTipoDocumentosPais.Remove(filhoAux);
            }
        }

        /// <summary>
        /// Sends the current selection to the product service and then clears the selection.
        /// </summary>
        private void SaveDocTypeInProduct(object obj)
        {
            _produtoService.SaveDocTypeInProduct(ProdutoTipoDocumentoSelecionado);
            ProdutoTipoDocumentoSelecionado = null;
        }

        /// <summary>
        /// Only direct children currently displayed are collected; deeper levels are reached
        /// through the recursion in RemoverDocumentoFilho.
        /// </summary>
        private void GetDocsFilho(long coDocPai, List<long> listaInt)
        {
            var filhos = _produtoTipoDocumentosPais.Where(docs => (long?)docs.CO_PRODUTO_TIPODOC_PAI == coDocPai && docs.Level > 0);
            foreach (var item in filhos)
            {
                listaInt.Add(item.CO_SEQ_PRODUTO_TIPODOC);
            }
        }

        /// <summary>
        /// Rebuilds the displayed list as roots sorted by description. With recolherTree true,
        /// every selection flag is cleared, leaving the tree collapsed. Otherwise each selected
        /// entry is expanded again, in ItemsSource order. Both properties are raised because the
        /// field is assigned directly.
        /// </summary>
        internal void OnItemsSourceChanged(bool recolherTree)
        {
            var raizes = ItemsSource.Where(rls => !rls.CO_PRODUTO_TIPODOC_PAI.HasValue).OrderBy(rls => rls.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO); 
            _produtoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(raizes.ToList());

            foreach (var item in ItemsSource)
            {
                if (recolherTree)
                {
                    item.IsSelecionado = false;
                } 
                else 
                {
                    if (item.IsSelecionado)
                    {
                        GeraDocumentoFilho(new object[] { item.CO_SEQ_PRODUTO_TIPODOC });
                    }
                }
            } 

            RaisePropertyChanged(() => ProdutoTipoDocumentosPais);
            RaisePropertyChanged(() => ItemsSource);

            AtualizarCMD.Execute(null);
        }

        /// <summary>
        /// Expands an entry, but only one whose code is currently displayed. It marks the entry
        /// selected in both lists, then inserts its children sorted by description right after it
        /// with Level = parent Level + 1. Example: a parent at index 3 with children "B" and "A"
        /// puts A at 4 and B at 5.
        /// </summary>
        private void GeraDocumentoFilho(object obj)
        {
            var param = obj as object[];
            long cod = long.Parse(param[0].ToString());
            if (ProdutoTipoDocumentosPais.Count > 0 && ProdutoTipoDocumentosPais.Any(p => p.CO_SEQ_PRODUTO_TIPODOC == cod))
            {
                // Verifica se pai eh o elemento
                var docPai = ProdutoTipoDocumentosPais.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == cod);

                docPai.IsSelecionado = true;
                _itemsSource.Single(p => p.CO_SEQ_PRODUTO_TIPODOC == cod).IsSelecionado = true;
            
                int indexInsert = _produtoTipoDocumentosPais.IndexOf(docPai) + 1;
                var filhos = _itemsSource
                    .Where(rlsFilhas => rlsFilhas.CO_PRODUTO_TIPODOC_PAI == docPai.CO_SEQ_PRODUTO_TIPODOC)
                    .OrderBy(rlsFilhas => rlsFilhas.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

                foreach (var item in filhos)
                {                    
                    item.Level = docPai.Level + 1;
                    _produtoTipoDocumentosPais.Insert(indexInsert, item);
                    indexInsert++;
                }
            }
        }

        /// <summary>
        /// Handles a select event meant for this instance. It clears the filter through the field
        /// so Filtrar does not run against the old list, then loads the product's relations from
        /// the cache and narrows them with the event's optional Filter predicate. It resets
        /// selections, chooses titles, shows the roots sorted, applies ShowViews and refreshes.
        /// </summary>
        public void OnTipoDocumentoSelect(ProdutoTipoDocumentoEventArgs e)
        {
            _txtFiltro = string.Empty;
            RaisePropertyChanged(() => TxtFiltro);
            _currentArgs = e;

            var rlsProduto = TipoDocumentoCache.GetsRls(e.Produto.CO_SEQ_PRODUTO);
            // This assignment runs CarregarTipoPai, whose displayed list is replaced by the sorted
            // roots later in this method.
            ItemsSource = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(rlsProduto);

            if (e.Filter != null)
                ItemsSource = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(ItemsSource.Where(e.Filter));

            // Null means no category restriction: roots of every category pass. Only a category
            // code above zero restricts the roots to that category.
            byte? btCategoria = null;

            if (e.Categoria != null && e.Categoria.CO_SEC_DOCCATEG > 0)
            {
                btCategoria = e.Categoria.CO_SEC_DOCCATEG;
            }

            var raizes = ItemsSource.Where(rls => !rls.CO_PRODUTO_TIPODOC_PAI.HasValue && // Filtrar apenas Raiz
                                                (rls.TB_TIPO_DOCUMENTO.CO_DOCCATEG == btCategoria || btCategoria == null))
                .OrderBy(rls => rls.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO);

            // Runs after the ItemsSource assignments, so flags set by re-expansion in the setter
            // are cleared as well.
            foreach (var item in ItemsSource)
            {
                item.IsSelecionado = false;
            }

            // An item request takes precedence over a category, and a category over the plain
            // product title.
            if (e.IsItem)
            {
                Titulo = "Item:";
                TituloCima = string.Format("Escolha o item para o tipo {0}", e.Produto.NO_PRODUTO);
            }
            else  if (e.Categoria != null && e.Categoria.CO_SEC_DOCCATEG > 0)
            {
                TituloCima = string.Format("Escolha o tipo de documento para a categoria {0}", e.Categoria.DS_DESCRICAO);
                Titulo = "Tipo de Documento:";
            }
            else
            {
                TituloCima = string.Format("Escolha o tipo de documento para o produto {0}", e.Produto.NO_PRODUTO);
                Titulo = "Tipo de Documento:";
            }

            ProdutoTipoDocumentosPais = new ObservableCollection<RL_PRODUTO_TIPODOCUMENTO>(raizes.ToList());
            RaisePropertyChanged(() => ProdutoTipoDocumentosPais);
            ShowViews = e.ShowViews;
            AtualizarCMD.Execute(null);
        }

        /// <summary>
        /// The selection may be null; the Guid lets listeners match the reply to the view that
        /// asked.
        /// </summary>
        public void RaiseTipoDocumentoSelectedEvent()
        {
            var args = new ProdutoTipoDocumentoEventArgs { GUID = Guid, ProdutoTipoDocumento = ProdutoTipoDocumentoSelecionado };
            _eventAggregator.GetEvent<ProdutoTipoDocumentoSelectedEvent>().Publish(args);
        }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Both IDataErrorInfo members return empty strings, so bound fields never show validation
        /// errors.
        /// </summary>
        public string Error { get { return string.Empty; } }

        public string this[string columnName]
        {
            get
            {
                return string.Empty;
            }
        }

        #endregion
    }
    #endregion
}

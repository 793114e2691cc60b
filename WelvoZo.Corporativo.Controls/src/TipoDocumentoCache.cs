/*
 * Keeps in-memory lists of products, document types and document categories fetched from
 * IProdutoService, so controls can answer lookups without repeated service calls. Load starts
 * three BackgroundWorker jobs. Each DoWork fills its list item by item, and each
 * RunWorkerCompleted swaps in a sorted copy and sets the matching Cache flag. Most lookups read
 * the cached list only while that flag is true and otherwise query the service directly.
 * GetProduto(short), GetsRls and GetRlProdTipoDoc(short, short) consult the product list whatever
 * the flag says and fall back to the service, and products fetched on demand are appended to that
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;

using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.ServiceLocation;

namespace WelvoZo.Corporativo.Controls
{
    public static class TipoDocumentoCache
    {
        /// <summary>
        /// Dotted navigation paths handed to LoadProductDocumentType whenever a
        /// product-document-type relation is loaded from the service rather than found in the
        /// cache.
        /// </summary>
        private static ObservableCollection<string> _includesRlProdTipoDoc = new ObservableCollection<string>
        {
            { "TA_TIPO_METADATA.TA_REGRA_VALID" }, 
            { "TB_TIPO_DOCUMENTO" },
            { "TB_PRODUTO.TB_UNIDADE" },
            { "RL_PRODUTO_TIPODOC_METADATA.TA_TIPO_METADATA.TA_REGRA_VALID"},
            { "RL_PRODUTO_TIPODOCUMENTO_PAI.TB_PRODUTO"},
            { "RL_PRODUTO_TIPODOCUMENTO_PAI.TB_TIPO_DOCUMENTO"},
            { "RL_PRODUTO_TIPODOCUMENTO_PAI.TA_TIPO_METADATA.TA_REGRA_VALID"},
            { "RL_PRODUTO_TIPODOCUMENTO_PAI.RL_PRODUTO_TIPODOC_METADATA.TA_TIPO_METADATA.TA_REGRA_VALID"}
        };

        /// <summary>
        /// Products expanded with CapturarProduto and keyed by CO_SEQ_PRODUTO; locked on the
        /// current instance when read or written from several threads. RunWorkerCompleted replaces
        /// the instance, so ListProdutos must be read again after loading rather than keeping the
        /// first reference.
        /// </summary>
        private static ObservableCollection<TB_PRODUTO> m_list = new ObservableCollection<TB_PRODUTO>();
        private static ObservableCollection<TB_TIPO_DOCUMENTO> m_listTipoDocumento = new ObservableCollection<TB_TIPO_DOCUMENTO>();
        private static ObservableCollection<TA_CATEG_DOC> m_listCategoriasDocumento = new ObservableCollection<TA_CATEG_DOC>();

        public static ObservableCollection<TB_PRODUTO> ListProdutos
        {
            get { return m_list; }
        }

        public static ObservableCollection<TB_TIPO_DOCUMENTO> ListTipoDocumento
        {
            get { return m_listTipoDocumento; }
        }

        public static ObservableCollection<TA_CATEG_DOC> ListCategoriasDocumento
        {
            get { return m_listCategoriasDocumento; }
        }

        private static BackgroundWorker _backGroundWorkerProduto = new BackgroundWorker();
        private static BackgroundWorker _backGroundWorkerTipoDocumento = new BackgroundWorker();
        private static BackgroundWorker _backGroundWorkerCategoriasDocumento = new BackgroundWorker();

        /// <summary>
        /// Raw results of the last service listing; the loops index into these while the m_ lists
        /// receive the items, and only the DoWork handlers and RefreshAllProdutoCache read them.
        /// </summary>
        private static ObservableCollection<TB_PRODUTO> _listTodos = new ObservableCollection<TB_PRODUTO>();
        private static ObservableCollection<TB_TIPO_DOCUMENTO> _listTodosTipoDocumento = new ObservableCollection<TB_TIPO_DOCUMENTO>();
        private static ObservableCollection<TA_CATEG_DOC> _listTodasCategoriasDocumento = new ObservableCollection<TA_CATEG_DOC>();

        /// <summary>
        /// While false, the lookups that test the flag ask the service instead of the partially
        /// filled list; setting a flag to true from outside before its worker finishes makes those
        /// lookups read whatever has been loaded so far.
        /// </summary>
        private static bool _cacheProduto = false;
        private static bool _cacheTipoDocumento = false;
        private static bool _cacheCategoriasDocumento = false;

        public static bool CacheProduto
        {
            get { return _cacheProduto; }
            set { _cacheProduto = value; }
        }

        public static bool CacheTipoDocumento
        {
            get { return _cacheTipoDocumento; }
            set { _cacheTipoDocumento = value; }
        }

        public static bool CacheCategoriasDocumento
        {
            get { return _cacheCategoriasDocumento; }
            set { _cacheCategoriasDocumento = value; }
        }

        private static IProdutoService _produtoService;

        /// <summary>
        /// Resolves the service once, on first use of any member, so the service locator must be
        /// configured before the class is touched.
        /// </summary>
        static TipoDocumentoCache()
        {
            _produtoService = ServiceLocator.Current.GetInstance<IProdutoService>();
        }

        /// <summary>
        /// Starts the three loads in parallel and returns at once; the lists fill in the background
        /// and become usable for flag-guarded lookups only when each completion handler runs.
        /// </summary>
        public static void Load()
        {
            _backGroundWorkerProduto.DoWork += new DoWorkEventHandler(_backGroundWorkerProduto_DoWork);
            _backGroundWorkerProduto.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backGroundWorkerProduto_RunWorkerCompleted);
            _backGroundWorkerProduto.RunWorkerAsync();

            _backGroundWorkerTipoDocumento.DoWork += new DoWorkEventHandler(_backGroundWorkerTipoDocumento_DoWork);
            _backGroundWorkerTipoDocumento.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backGroundWorkerTipoDocumento_RunWorkerCompleted);
            _backGroundWorkerTipoDocumento.RunWorkerAsync();

            _backGroundWorkerCategoriasDocumento.DoWork += new DoWorkEventHandler(_backGroundWorkerCategoriasDocumento_DoWork);
            _backGroundWorkerCategoriasDocumento.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backGroundWorkerCategoriasDocumento_RunWorkerCompleted);
            _backGroundWorkerCategoriasDocumento.RunWorkerAsync();
        }

        /// <summary>
        /// Sorts the loaded products by NO_PRODUTO; products added later by on-demand lookups or
        /// RefreshProdutoCache go to the end and are not re-sorted.
        /// </summary>
        static void _backGroundWorkerProduto_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (m_list)
            {
                m_list = new ObservableCollection<TB_PRODUTO>(m_list.OrderBy(p => p.NO_PRODUTO));
            }

            // Set only after the sorted copy is in place, so lookups that check CacheProduto see
            // the final list. It is not set when DoWork threw, so lookups keep using the service.
            if (e.Error == null)
            {
                _cacheProduto = true;
            }
        }

        /// <summary>
        /// Lists the products the current user may access, filtered by the user's code and unit,
        /// then fetches each full product and adds it unless an on-demand lookup already cached it.
        /// A product whose fetch throws is skipped silently, so the cache can hold fewer products
        /// than the listing returned.
        /// </summary>
        static void _backGroundWorkerProduto_DoWork(object sender, DoWorkEventArgs e)
        {
            _listTodos = _produtoService.FilterWithAccess(new Usuario() 
            {
                Codigo = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser().CodUsuario,
                Unidade = new Unidade() { Codigo = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser().Unidade },
            });

            for (int i = 0; i < _listTodos.Count; i++)
            {
                TB_PRODUTO p = _listTodos[i];

                try
                {
                    // Verificar se ja foi carregado
                    bool carregado;

                    lock (m_list)
                    {
                        // Relies on CO_SEQ_PRODUTO being unique in the cache; SingleOrDefault
                        // throws if two entries share it, and the catch then skips this product.
                        carregado = m_list.SingleOrDefault(item => item.CO_SEQ_PRODUTO == _listTodos[i].CO_SEQ_PRODUTO) != null;
                    }

                    if (!carregado)
                    {
                        // Capturar o produto com todos seus tipos de documentos
                        p = _produtoService.CapturarProduto(p.CO_SEQ_PRODUTO);
                        
                        lock (m_list)
                        {
                            m_list.Add(p);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Sorts categories by DS_DESCRICAO; unlike the product handler, the flag is set even when
        /// DoWork threw.
        /// </summary>
        static void _backGroundWorkerCategoriasDocumento_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (m_listCategoriasDocumento)
            {
                m_listCategoriasDocumento = new ObservableCollection<TA_CATEG_DOC>(m_listCategoriasDocumento.OrderBy(p => p.DS_DESCRICAO));
            }

            _cacheCategoriasDocumento = true;
        }

        /// <summary>
        /// Sorts document types by DS_TIPO_DOCUMENTO and, as with categories, sets the flag whether
        /// or not DoWork succeeded.
        /// </summary>
        static void _backGroundWorkerTipoDocumento_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (m_listTipoDocumento)
            {
                m_listTipoDocumento = new ObservableCollection<TB_TIPO_DOCUMENTO>(m_listTipoDocumento.OrderBy(p => p.DS_TIPO_DOCUMENTO));
            }

            _cacheTipoDocumento = true;
        }

        /// <summary>
        /// Adds each document type from FiltrarTiposDocumentos as returned, with no further service
        /// call per item, skipping codes already present; the presence check reads the list outside
        /// the lock.
        /// </summary>
        static void _backGroundWorkerTipoDocumento_DoWork(object sender, DoWorkEventArgs e)
        {
            _listTodosTipoDocumento = _produtoService.FiltrarTiposDocumentos();

            for (int i = 0; i < _listTodosTipoDocumento.Count; i++)
            {
                TB_TIPO_DOCUMENTO p = _listTodosTipoDocumento[i];

                try
                {
                    // Verificar se ja foi carregado
                    if (m_listTipoDocumento.SingleOrDefault(item => item.CO_SEQ_TIPO_DOCUMENTO == _listTodosTipoDocumento[i].CO_SEQ_TIPO_DOCUMENTO) == null)
                    {
                        lock (m_listTipoDocumento)
                        {
                            m_listTipoDocumento.Add(p);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same pattern as the document-type load, keyed by CO_SEC_DOCCATEG.
        /// </summary>
        static void _backGroundWorkerCategoriasDocumento_DoWork(object sender, DoWorkEventArgs e)
        {
            _listTodasCategoriasDocumento = _produtoService.ListarCategoriasDocumento();

            for (int i = 0; i < _listTodasCategoriasDocumento.Count; i++)
            {
                TA_CATEG_DOC p = _listTodasCategoriasDocumento[i];

                try
                {
                    // Verificar se ja foi carregado
                    if (m_listCategoriasDocumento.SingleOrDefault(item => item.CO_SEC_DOCCATEG == _listTodasCategoriasDocumento[i].CO_SEC_DOCCATEG) == null)
                    {
                        lock (m_listCategoriasDocumento)
                        {
                            m_listCategoriasDocumento.Add(p);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the product's document-type relations, using the cached product whether or not
        /// CacheProduto is set. The result is a new List, so changing it leaves the product's own
        /// collection untouched.
        /// </summary>
        public static List<RL_PRODUTO_TIPODOCUMENTO> GetsRls(short coProduto)
        {
            TB_PRODUTO prod = null;

            lock (m_list)
            {
                prod = m_list.FirstOrDefault(p => p.CO_SEQ_PRODUTO == coProduto);
            }

            if (prod == null)
            {
                // A product missing from the cache is fetched and kept; if the service returns
                // null, nothing is kept and an empty list is returned.
                prod = _produtoService.CapturarProduto(coProduto);

                if (prod == null)
                {
                    return new List<RL_PRODUTO_TIPODOCUMENTO>();
                }

                lock (m_list)
                {
                    m_list.Add(prod);
                }
            }

            return prod.RL_PRODUTO_TIPODOCUMENTO.ToList();
        }

        /// <summary>
        /// Product names for one company, matched through each product's TB_UNIDADE.CO_EMPRESA.
        /// </summary>
        public static List<string> NomeProdutos(short coEmpresa)
        {
            if (CacheProduto)
            {
                return ListProdutos.Where(prods => prods.TB_UNIDADE.CO_EMPRESA == coEmpresa).Select(prods => prods.NO_PRODUTO).ToList();
            }

            // The service is given coEmpresa and its result is filtered by the same company again
            // before the names are taken.
            return _produtoService.FiltrarProdutos(string.Empty, true, null, coEmpresa).ToList().Where(prods => prods.TB_UNIDADE.CO_EMPRESA == coEmpresa).Select(prods => prods.NO_PRODUTO).ToList();
        }

        /// <summary>
        /// With the cache on, scans every cached product's relations in list order and returns the
        /// first whose CO_SEQ_PRODUTO_TIPODOC matches, or null; it does not fall back to the
        /// service when nothing matches.
        /// </summary>
        public static RL_PRODUTO_TIPODOCUMENTO GetRlProdTipoDoc(int coRlProTipoDoc)
        {
            if (CacheProduto)
            {
                for (int i = 0; i < m_list.Count; i++)
                {
                    foreach (RL_PRODUTO_TIPODOCUMENTO reProduto in m_list[i].RL_PRODUTO_TIPODOCUMENTO)
                    {
                        if (reProduto.CO_SEQ_PRODUTO_TIPODOC == coRlProTipoDoc)
                        {
                            return reProduto;
                        }
                    }
                }

                return null;
            }

            // Cache off: loads the relation by its code alone, with the include paths declared at
            // the top.
            ProdutoTipoDocumento produtoTipoDocumento = new ProdutoTipoDocumento();        
            produtoTipoDocumento.Codigo = coRlProTipoDoc;
            return _produtoService.LoadProductDocumentType( produtoTipoDocumento,_includesRlProdTipoDoc);            
        }

        /// <summary>
        /// Tries the cached product first regardless of CacheProduto and goes to the service when
        /// either the product or the relation is absent; both SingleOrDefault calls throw if a code
        /// appears twice.
        /// </summary>
        public static RL_PRODUTO_TIPODOCUMENTO GetRlProdTipoDoc(short coProduto, short coRlProdTipoDoc)
        {
            TB_PRODUTO prod = ListProdutos.SingleOrDefault(p => p.CO_SEQ_PRODUTO == coProduto);

            RL_PRODUTO_TIPODOCUMENTO re = null;

            if (prod != null)
            {
                re = prod.RL_PRODUTO_TIPODOCUMENTO.SingleOrDefault(p => p.CO_SEQ_PRODUTO_TIPODOC == coRlProdTipoDoc);
            }

            if (re == null)
            {
                re = _produtoService.LoadProductDocumentType(new ProdutoTipoDocumento() { Codigo = coRlProdTipoDoc }, _includesRlProdTipoDoc);
            }

            return re;
        }

        /// <summary>
        /// Finds the document type named nome among the product's relations; the match is exact and
        /// case-sensitive.
        /// </summary>
        public static TB_TIPO_DOCUMENTO GetTipoDoc(short coEmpresa, short coProduto, string nome)
        {
            TB_PRODUTO prod = null;

            if (CacheProduto)
            {
                // SingleOrDefault throws when the product appears twice; a product missing from the
                // cache is fetched from the service.
                prod = ListProdutos.SingleOrDefault(p => p.CO_SEQ_PRODUTO == coProduto) ?? _produtoService.CapturarProduto(coProduto);
            }
            else
            {
                prod = _produtoService.CapturarProduto(coProduto);
            }
            // SingleOrDefault gives null when no relation has that name and throws when two do;
            // e.g. relations named "A", "B", "B" throw for nome "B" and return null for "C".
            return prod.RL_PRODUTO_TIPODOCUMENTO.ToList().OrderBy(tipodoc => tipodoc.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO).Where(tipodoc => tipodoc.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO == nome).Select(tipodoc => tipodoc.TB_TIPO_DOCUMENTO).SingleOrDefault();
        }

        /// <summary>
        /// Returns every document-type name of the product sorted by DS_TIPO_DOCUMENTO, duplicates
        /// kept; the product comes from the cache when CacheProduto is set and it is found there,
        /// otherwise from the service.
        /// </summary>
        public static List<string> NomeTiposDocs(short coEmpresa, short coProduto)
        {
            TB_PRODUTO prod = null;

            if (CacheProduto)
            {
                prod = ListProdutos.SingleOrDefault(p => p.CO_SEQ_PRODUTO == coProduto) ?? _produtoService.CapturarProduto(coProduto);
            }
            else
            {
                prod = _produtoService.CapturarProduto(coProduto);
            }
            return prod.RL_PRODUTO_TIPODOCUMENTO.ToList().OrderBy(tipodoc => tipodoc.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO).Select(tipodoc => tipodoc.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO).ToList();
        }

        /// <summary>
        /// Returns the cached product, or fetches and caches it; a null from the service is
        /// returned without being cached, so the next call asks the service again.
        /// </summary>
        public static TB_PRODUTO GetProduto(short coProduto)
        {
            TB_PRODUTO cached;

            lock (m_list)
            {
                cached = m_list.FirstOrDefault(p => p.CO_SEQ_PRODUTO == coProduto);
            }

            if (cached != null)
            {
                return cached;
            }
            else
            {
                TB_PRODUTO produto = _produtoService.CapturarProduto(coProduto);

                if (produto == null)
                {
                    return null;
                }

                lock (m_list)
                {
                    m_list.Add(produto);
                }

                return produto;
            }
        }

        /// <summary>
        /// With the cache on, returns the first product whose NO_PRODUTO equals nome exactly, or
        /// null if none does, without asking the service. With the cache off, the service search
        /// must yield at most one product, since SingleOrDefault throws on two or more.
        /// </summary>
        public static TB_PRODUTO GetProduto(string nome)
        {
            if (CacheProduto)
            {
                foreach (var prod in m_list)
                {
                    if (prod.NO_PRODUTO.Equals(nome))
                    {
                        return prod;
                    }
                }
            }
            else
            {
                return _produtoService.FiltrarProdutos(nome, true).SingleOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Replaces a product already in the cache with a fresh copy; it does nothing while
        /// CacheProduto is false, when the product is not cached, or when the service returns null.
        /// </summary>
        public static void RefreshProdutoCache(short coProduto)
        {
            if (CacheProduto)
            {
                TB_PRODUTO velho = m_list.FirstOrDefault(p => p.CO_SEQ_PRODUTO == coProduto);

                if (velho != null)
                {
                    TB_PRODUTO novo = _produtoService.CapturarProduto(coProduto);

                    if (novo != null)
                    {
                        lock (m_list)
                        {
                            // Remove then Add puts the fresh copy at the end, so after a refresh
                            // the list is no longer in NO_PRODUTO order; e.g. products A, B, C
                            // refreshed on A become B, C, A.
                            m_list.Remove(velho);
                            m_list.Add(novo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the product cache synchronously on the calling thread, with one service call
        /// per product. This listing filters by user code only, without the unit used in the
        /// background load, and the cache flag keeps its current value.
        /// </summary>
        public static void RefreshAllProdutoCache()
        {
            _listTodos = _produtoService.FilterWithAccess(new Usuario() { Codigo = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser().CodUsuario });
  
            // Cleared before the refetch, so lookups running meanwhile see an empty or partial
            // list.
            m_list.Clear();
            
            for(int i = 0; i < _listTodos.Count; i++)
            {
                TB_PRODUTO p = _listTodos[i];

                try
                {
                    p = _produtoService.CapturarProduto(p.CO_SEQ_PRODUTO);

                    lock (m_list)
                    {
                        m_list.Add(p);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns each distinct CO_TIPO_PRODUTO among accessible products in ascending order; e.g.
        /// types 3, 1, 3 give [1, 3].
        /// </summary>
        public static List<byte> GetTipoProdutoByUserAccess()
        {
            if (CacheProduto)
            {
                return m_list.OrderBy(p => p.CO_TIPO_PRODUTO).GroupBy(p => p.CO_TIPO_PRODUTO).Select(group => group.First().CO_TIPO_PRODUTO).ToList();
            }

            // Without the cache, the service listing is filtered by user code only, as in
            // RefreshAllProdutoCache.
            ObservableCollection<TB_PRODUTO> produtoCollection = _produtoService.FilterWithAccess(new Usuario() { Codigo = WelvoZo.Corporativo.Infrastructure.Usuario.UsuarioWPF.GetUser().CodUsuario });
            return produtoCollection.OrderBy(p => p.CO_TIPO_PRODUTO).GroupBy(p => p.CO_TIPO_PRODUTO).Select(group => group.First().CO_TIPO_PRODUTO).ToList();
        }
    }
}

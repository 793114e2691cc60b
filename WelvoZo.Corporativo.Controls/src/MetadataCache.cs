/*
 * Loads a metadata list once and serves lookups by code. The static constructor runs on first use
 * of the class. It resolves IProdutoService through ServiceLocator.Current and replaces the empty
 * list with the result of FiltrarMetadata called with three nulls. If that throws, every later
 * access to the class fails. ListMeta exposes the loaded collection itself, and GetMeta searches
 * it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Linq;
using System.Collections;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.ServiceLocation;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using System.Collections.ObjectModel;

namespace WelvoZo.Corporativo.Controls
{
    public static class MetadataCache
    {
        #region Propriedades

        private static ObservableCollection<TA_TIPO_METADATA> m_list;

        public static ObservableCollection<TA_TIPO_METADATA> ListMeta
        {
            get{ return m_list; }
        }

        private static Hashtable m_CacheCompleto;
        private static IProdutoService _produtoService;

        #endregion

        #region Construtor
        static MetadataCache()
        {
            m_list = new ObservableCollection<TA_TIPO_METADATA>();
            m_CacheCompleto = new Hashtable();
            _produtoService = ServiceLocator.Current.GetInstance<IProdutoService>();

            m_list = _produtoService.FiltrarMetadata(null, null, null);
        }
        #endregion

        /// <summary>
        /// Retorna o meta dado o codigo
        /// </summary>
        /// <param name="coMeta">Código do Meta</param>
        /// <returns></returns>
        public static TA_TIPO_METADATA GetMeta(short coMeta)
        {
            // Single throws if no entry or more than one entry has the given CO_SEQ_METADATA, so
            // callers must pass a code that exists exactly once.
            return m_list.Single(p => p.CO_SEQ_METADATA == coMeta);
        }
    }
}

/*
 * Caches company and unit names in static memory. The static constructor starts a background load
 * of all companies. Unit names are loaded lazily for each company and stored in two hashtables
 * keyed by the company code as a string: one holds the list of non-empty names and the other the
 * full code-to-name dictionary. GetUnidadeCode and GetUnidadeName fill both tables through
 * GetNames on a miss, and UpdateUnidadesEmpresa reloads a company that is already cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using System.ComponentModel;
using WelvoZo.Corporativo.POCO;
using System.Collections;

namespace WelvoZo.Corporativo.Controls
{
    /// <summary>
    /// Memory-based cache for unit names.
    /// </summary>
    public static class UnidadeNameCache
    {
        /// <summary>
        /// Maps the company code string to a List&lt;string&gt; of its non-empty unit names.
        /// </summary>
        private static Hashtable m_CacheString = new Hashtable();
        /// <summary>
        /// Maps the company code string to the Dictionary&lt;short, string&gt; returned by the
        /// service, including empty names.
        /// </summary>
        private static Hashtable m_CacheCompleto = new Hashtable();
        private static BackgroundWorker _backGroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set when the background worker finishes; before that, ListEmpresa may still be the
        /// initial empty list.
        /// </summary>
        private static bool _cacheCompleto = false;

        private static IEmpresaService _empresaService = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IEmpresaService>();
        private static List<TB_EMPRESA> _listEmpresa = new List<TB_EMPRESA>();
        private static List<TB_UNIDADE> _listUnidades = new List<TB_UNIDADE>();

        public static bool CacheCompleto
        {
            get { return _cacheCompleto; }
        }
        public static List<TB_EMPRESA> ListEmpresa
        {
            get { return _listEmpresa; }
        }

        /// <summary>
        /// Runs on first access to the class, so the first use of any member starts the company
        /// load.
        /// </summary>
        static UnidadeNameCache()
        {
            _backGroundWorker.DoWork += new DoWorkEventHandler(_backGroundWorker_DoWork);
            _backGroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backGroundWorker_RunWorkerCompleted);
            _backGroundWorker.RunWorkerAsync();
        }

        static void _backGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Assigns a new list only after the service call returns, so readers see either the
            // old list or the complete new one.
            _listEmpresa = _empresaService.FiltrarEmpresa("", "", "").ToList();
        }

        /// <summary>
        /// Looks in the background-loaded list first and falls back to a service call for that
        /// code. Companies fetched that way are not added to the list, so each later miss calls the
        /// service again.
        /// </summary>
        public static TB_EMPRESA GetEmpresa(short coEmpresa)
        {
            TB_EMPRESA empresa = _listEmpresa.SingleOrDefault(p => p.CO_SEQ_EMPRESA == coEmpresa);
            if (empresa == null)
            {
                empresa = _empresaService.CapturarEmpresa(coEmpresa);
            }
            
            return empresa;
                
        }

        static void _backGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _cacheCompleto = true;
        }        

        /// <summary>
        /// Returns the key of the first unit whose name equals nome exactly, skipping null names,
        /// or 0 if none match. For example, {3: "Centro"} gives 3 for "Centro" and 0 for "centro".
        /// </summary>
        public static short GetUnidadeCode(short coEmpresa, string nome)
        {
            Dictionary<short, string> unidades = (Dictionary<short, string>)m_CacheCompleto[coEmpresa.ToString()];
            if (unidades == null)
            {
                GetNames(coEmpresa);
                unidades = (Dictionary<short, string>)m_CacheCompleto[coEmpresa.ToString()];
            }

            Dictionary<short, string>.Enumerator enumerator = unidades.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value != null)                
                    if (enumerator.Current.Value.Equals(nome))
                        return enumerator.Current.Key;
            }
            return 0;
        }

        /// <summary>
        /// Returns the name stored for coUnidade, or an empty string when the company has no such
        /// unit.
        /// </summary>
        public static string GetUnidadeName(short coEmpresa, short coUnidade)
        {

            Dictionary<short, string> unidades = (Dictionary<short, string>)m_CacheCompleto[coEmpresa.ToString()];
            if (unidades == null)
            {
                GetNames(coEmpresa);
                unidades = (Dictionary<short, string>)m_CacheCompleto[coEmpresa.ToString()];

            }

            Dictionary<short, string>.Enumerator enumerator = unidades.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Key == coUnidade)
                {
                    return enumerator.Current.Value;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns a new list sorted ascending on each call. On a cache miss it asks the service,
        /// keeps only non-empty names, and stores the names and the full dictionary together.
        /// </summary>
        public static List<string> GetNames(short coEmpresa)
        {
            string empresa = coEmpresa.ToString();

            object nomesEmCache = m_CacheString[empresa];

            if (nomesEmCache != null)
            {
                return ((List<string>)nomesEmCache).OrderBy(p => p).ToList();
            }

            Dictionary<short, string> unidades = _empresaService.GetNomesUnidadesEAgencias(coEmpresa);            

            List<string> _unidadeNames = new List<string>();

            Dictionary<short, string>.Enumerator enumerator = unidades.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (!string.IsNullOrEmpty(enumerator.Current.Value))
                {
                    _unidadeNames.Add(enumerator.Current.Value);
                }
            }

            // Both tables are filled together so the lookups find the dictionary right after
            // calling GetNames.
            m_CacheString.Add(empresa, _unidadeNames);
            m_CacheCompleto.Add(empresa, unidades);

            return _unidadeNames.OrderBy(p => p).ToList();
        }

        /// <summary>
        /// Reloads only a company already in the cache; others stay uncached until a lookup loads
        /// them.
        /// </summary>
        public static void UpdateUnidadesEmpresa(short coEmpresa)
        {
            string empresa = coEmpresa.ToString();
            if (m_CacheString[empresa] != null)
            {
                m_CacheString.Remove(empresa);
                m_CacheCompleto.Remove(empresa);

                Dictionary<short, string> unidades = _empresaService.GetNomesUnidadesEAgencias(coEmpresa);
                List<string> _unidadeNames = new List<string>();

                Dictionary<short, string>.Enumerator enumerator = unidades.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (!string.IsNullOrEmpty(enumerator.Current.Value))
                    {
                        _unidadeNames.Add(enumerator.Current.Value);
                    }
                }
                m_CacheString.Add(empresa, _unidadeNames);
                m_CacheCompleto.Add(empresa, unidades);

                // Overwrites the entry just added with a sorted copy, so after an update the
                // stored list is already in order.
                m_CacheString[empresa] = _unidadeNames.OrderBy(p => p).ToList();
            }

        }
    }
}

/*
 * Keeps a static in-memory list of group types fetched from the agrupador service. Load or
 * CarregarTiposGrupos must run before any lookup; until then the lookups search an empty list and
 * return null.
 */
using System.Collections.Generic;
using System.Linq;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls
{
    public class TipoGrupoCache
    {
        /// <summary>
        /// Resolved once, when the class is first used, so ServiceLocator.Current must already be
        /// configured at that point.
        /// </summary>
        private static IAgrupadorService _agrupadorService = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IAgrupadorService>();
       
        private static List<TA_TIPO_GRUPO> Grupos = new List<TA_TIPO_GRUPO>();

        public static void Load()
        {
            CarregarTiposGrupos();
        }

        public static void CarregarTiposGrupos()
        {
            TipoGrupos pqTipoGrupo = new TipoGrupos();  
            // Replaces the whole list with the service result for a default TipoGrupos filter.
            Grupos = _agrupadorService.FilterGroupTypes(pqTipoGrupo).ToList();
        }
        
        public static TA_TIPO_GRUPO BuscarGrupo(string sigla)
        {
            // Linear search; returns the first match or null.
            return Grupos.Where(n => n.DS_LETRA_ETIQ == sigla).FirstOrDefault();
        }

        public static TA_TIPO_GRUPO BuscarGrupoPeloID(int id)
        {
            return Grupos.Where(n => n.CO_SEQ_TIPO_GRUPO == id).FirstOrDefault();
        }

        /// <summary>
        /// Returns the cached list itself, so changes a caller makes to it alter the cache.
        /// </summary>
        public static List<TA_TIPO_GRUPO> BuscarListaGrupos()
        {
            return Grupos;
        }
    }
}

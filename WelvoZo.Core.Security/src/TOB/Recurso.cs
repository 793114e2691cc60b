/*
 * Holds a resource's ID, URL and role codes, all fixed at construction and read-only, plus a child
 * list that only grows through AdicionarRecursoFilho.
 */
using System;
using System.Collections.Generic;

namespace WelvoZo.Core.Security.TOB
{
    /// <summary>
    /// Define um recurso
    /// </summary>
    public class Recurso
    {
        #region Atributos

        private String m_UrlRecurso = null;
        private Decimal[] m_Roles = null;
        private Decimal m_ID;

        #endregion

        #region Propriedades

        /// <summary>
        /// An empty roles array is replaced by {-1}, so callers always get at least one entry:
        /// roles {} gives {-1}, while roles {2, 7} returns that same array.
        /// </summary>
        public Decimal[] RolesList
        {
            get
            {
                return m_Roles.Length > 0 ? m_Roles : new Decimal[] { -1 };
            }
        }

        public String UrlRecurso
        {
            get
            {
                return m_UrlRecurso;
            }
        }
        
        public Decimal ID
        {
            get
            {
                return m_ID;
            }
        }

        public List<RecursoFilho> RecursosFilhos
        {
            get
            {
                return m_RecursosFilhos;
            }
        }

        #endregion

        #region Atributos Privados

        /// <summary>
        /// Created with the object, so RecursosFilhos starts empty and is never null; the getter
        /// hands out this live list, so callers can change it directly.
        /// </summary>
        private List<RecursoFilho> m_RecursosFilhos = new List<RecursoFilho>();

        #endregion

        #region Construtor

        public Recurso(Decimal id, String urlRecurso, Decimal[] roles)
        {
            m_UrlRecurso = urlRecurso;
            m_Roles = roles;
            m_ID = id;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Each call appends a new child, even when one with the same idRecurso is already in the
        /// list.
        /// </summary>
        public void AdicionarRecursoFilho(String idRecurso, Decimal[] roles)
        {
            m_RecursosFilhos.Add(new RecursoFilho(idRecurso, roles));
        }

        #endregion
    }
}

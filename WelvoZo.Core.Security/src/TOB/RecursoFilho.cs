/*
 * Holds a child resource's string ID and role codes, both set once in the constructor and exposed
 * read-only; Recurso builds these through AdicionarRecursoFilho.
 */
using System;

namespace WelvoZo.Core.Security.TOB
{
    /// <summary>
    /// Define um recurso
    /// </summary>
    public class RecursoFilho
    {
        #region Atributos

        private String m_ID = null;
        private Decimal[] m_Roles = null;

        #endregion

        #region Construtor

        public RecursoFilho(String id, Decimal[] roles)
        {
            m_ID = id;
            m_Roles = roles;
        }

        #endregion

        #region Propriedades

        public String ID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Returns the array exactly as given, without the {-1} substitution that Recurso.RolesList
        /// applies to an empty array.
        /// </summary>
        public Decimal[] Roles
        {
            get
            {
                return m_Roles;
            }
        }

        #endregion
    }
}

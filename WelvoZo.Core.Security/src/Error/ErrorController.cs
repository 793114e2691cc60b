using System;
using System.Collections.Generic;
using System.Collections;

namespace WelvoZo.Core.Security.Error
{
    ///<summary>
    /// Classe responsável por guardar as exceções 
    ///</summary>
    public static class ErrorController
    {
        #region Variavéis Privadas
        /// <summary>
        /// Shared by all requests and never emptied except by GetErrorByGuid; Hashtable allows one
        /// writer alongside several readers.
        /// </summary>
        private static Hashtable m_hsError = new Hashtable();
        #endregion

        #region Métodos Estáticos

        /// <summary>
        /// Adiciona o erro para uma lista de erros
        /// <seealso>
        ///     <cref>System.Guid</cref>
        ///     <cref>System.Exception</cref>
        /// </seealso>
        /// </summary>
        /// <param name="exception">System.Exception - Erro a ser inserido</param>
        /// <returns>System.Guid - Id único do erro</returns>
        public static Guid AdicionarErro(object exception)
        {
            // A new Guid per call, so Add never sees a duplicate key.
            Guid g = Guid.NewGuid();

            lock (m_hsError.SyncRoot)
            {
                m_hsError.Add(g.ToString(), exception);
            }

            return g;
        }

        /// <summary>
        /// Recupera o erro pelo guid informado na querystring
        /// </summary>
        /// <returns>System.Exception - Erro gerado</returns>
        public static Object GetErrorByGuid(string currentUrl)
        {
            // The key is read from the "guiderror" query value; the currentUrl parameter is not
            // used.
            string guid = QueryString.RecuperarQueryString().RequestQueryString<string>("guiderror");

            Object ex;

            lock (m_hsError.SyncRoot)
            {
                ex = m_hsError[guid];

                // Each error can be read only once: a second call with the same guid returns null.
                if (ex != null)
                    m_hsError.Remove(guid);
            }

            return ex;
        }
        #endregion
    }
}

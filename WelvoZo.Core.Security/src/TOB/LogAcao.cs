/*
 * Carries one logged action as a user code, description, time, IP, URL, browser and system code,
 * plus a List-derived collection type for sets of them.
 */
using System;
using System.Collections.Generic;

namespace WelvoZo.Core.Security.TOB
{
    public class LogAcao
    {
        #region Atributos

        public Decimal? CO_SEQ_ACAO { get; set; }
        public Decimal CO_USUARIO { get; set; }
        public String DS_ACAO { get; set; }
        public DateTime? DT_ACAO { get; set; }
        public String DS_IP { get; set; }
        public String DS_URL { get; set; }
        public Int32? CO_SISTEMA { get; set; }
        public String DS_NAVEGADOR { get; set; }

        #endregion
    }

    public class LogAcaoCollection : List<LogAcao>
    {
    }
}

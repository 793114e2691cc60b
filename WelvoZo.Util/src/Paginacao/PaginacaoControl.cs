using System;
using System.Runtime.Serialization;

namespace WelvoZo.Util.Paginacao
{
    /// <summary>
    /// Paging state sent to the services by ref: the client sets the page and its size, the
    /// service fills in the total number of records.
    /// </summary>
    [DataContract]
    [Serializable]
    public class PaginacaoControl
    {
        [DataMember]
        public int PaginaAtual { get; set; }

        [DataMember]
        public int RegistrosPorPagina { get; set; }

        [DataMember]
        public int TotalRegistros { get; set; }

        /// <summary>
        /// Number of pages the records fill; 0 when there are no records or no page size.
        /// </summary>
        public int TotalPaginas
        {
            get
            {
                if (RegistrosPorPagina <= 0 || TotalRegistros <= 0)
                    return 0;
                return (TotalRegistros + RegistrosPorPagina - 1) / RegistrosPorPagina;
            }
        }
    }
}

/*
 * Groups a sequence of TB_DOCUMENTOS with a TipoUnidade value, paging control, a name and a
 * Pesquisa.Documento filter into one data contract.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Util.Paginacao;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable]
	[DataContract(IsReference = true)]
    public class AreaDeTrabalhoPar
    {
        /// <summary>
        /// Typed as IEnumerable, so a lazily built sequence runs only when the object is
        /// serialized.
        /// </summary>
        [DataMember]
        public IEnumerable<TB_DOCUMENTOS> ListaDocumento { get; set; }
        [DataMember]
        public Enums.TipoUnidade TipoLista { get; set; }
        [DataMember]
        public PaginacaoControl Paginacao { get; set; }
        [DataMember]
        public string Nome { get; set; }
        [DataMember]
        public Pesquisa.Documento FiltroUtilizado { get; set; }
    }
}

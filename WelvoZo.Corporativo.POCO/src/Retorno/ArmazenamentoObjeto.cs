/*
 * Two data contracts describe where something is stored: ArmazenamentoObjeto ties a grouping code
 * and an optional inventory item to an Estante/Modulo/Prateleira location with a registration date
 * and a read date, while Armazenamento carries the location alone.
 */
using System;
using WelvoZo.Util.Paginacao;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable]
	[DataContract(IsReference = true)]
    public class ArmazenamentoObjeto
    {
        [DataMember]
        public int CodigoAgrupador { get; set; }
        /// <summary>
        /// Nullable, so a record without an inventory item serializes as nil rather than zero.
        /// </summary>
        [DataMember]
        public int? CodigoInventarioItem { get; set; }
        [DataMember]
        public string Conteudo { get; set; }
        [DataMember]
        public short TipoAgrupador { get; set; }
        [DataMember]
        public string Estante { get; set; }
        [DataMember]
        public string Modulo { get; set; }
        [DataMember]
        public string Prateleira { get; set; }
        [DataMember]
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// Nullable, unlike DataCadastro, which holds DateTime.MinValue if never assigned.
        /// </summary>
        [DataMember]
        public DateTime? DataLeitura { get; set; }
    }

    [Serializable]
	[DataContract(IsReference = true)]
    public class Armazenamento
    {
        [DataMember]
        public string Estante { get; set; }
        [DataMember]
        public string Modulo { get; set; }
        [DataMember]
        public string Prateleira { get; set; }
    }
}

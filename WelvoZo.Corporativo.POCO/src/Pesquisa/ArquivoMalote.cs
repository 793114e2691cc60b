/*
 * Records one processed file with processing times, batch and color bytes, record counters and a
 * storage path, using column-style member names, as a reference-tracked data contract.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class ArquivoMalote
    {
        [DataMember]
        public int CO_ARQUIVO { get; set; }

        [DataMember]
        public string NO_ARQUIVO { get; set; }

        [DataMember]
        public DateTime? DT_INICIO_PROCESSAMENTO { get; set; }

        [DataMember]
        public DateTime? DT_FIM_PROCESSAMENTO { get; set; }

        /// <summary>
        /// The byte? members here, NU_TIPO_MALOTE, CO_COR and ST_PROCESSAMENTO, hold only null or 0
        /// to 255.
        /// </summary>
        [DataMember]
        public byte? NU_TIPO_MALOTE { get; set; }

        [DataMember]
        public int? NU_LOTE { get; set; }

        [DataMember]
        public byte? CO_COR { get; set; }

        [DataMember]
        public byte? ST_PROCESSAMENTO { get; set; }

        /// <summary>
        /// Both record counters are non-nullable ints, so a counter never set serializes as 0
        /// rather than null.
        /// </summary>
        [DataMember]
        public int NU_REGISTROS_GRAVADOS { get; set; }

        [DataMember]
        public int NU_REGISTROS_REJEITADOS { get; set; }

        [DataMember]
        public string DS_NOME { get; set; }

        [DataMember]
        public string DS_CAMINHO_AZURE { get; set; }

        [DataMember]
        public long? NU_MALOTE { get; set; }
    }
}

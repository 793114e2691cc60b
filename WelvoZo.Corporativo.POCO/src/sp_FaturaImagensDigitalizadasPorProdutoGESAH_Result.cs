/*
 * Holds one digitized-images row as a data contract of settable properties. It has the same 13
 * member names and types as the imported-document rows but a different contract name.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_FaturaImagensDigitalizadasPorProdutoGESAH_Result
    {
        /// <summary>
        /// Non-nullable long, so a row with no document key would read 0 here.
        /// </summary>
        [DataMember]
        public long CO_DOCUMENTO { get; set; }

        [DataMember]
        public string SCPJUD { get; set; }

        [DataMember]
        public string SINISTRO { get; set; }

        [DataMember]
        public string PRODUTO { get; set; }

        [DataMember]
        public string COD_RAMO { get; set; }

        [DataMember]
        public string DS_RAMO { get; set; }

        /// <summary>
        /// The non-ASCII property name is also the serialized member name.
        /// </summary>
        [DataMember]
        public string PEÇA { get; set; }

        [DataMember]
        public string TIPO_CHEGADA { get; set; }

        [DataMember]
        public string ORIGEM { get; set; }

        [DataMember]
        public string DEMANDANTE { get; set; }

        [DataMember]
        public string MEMO { get; set; }

        [DataMember]
        public int? qtdImagens { get; set; }

        /// <summary>
        /// Nullable, so a row with no digitization time keeps null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? DT_DIGITALIZACAO { get; set; }
    }
}

/*
 * Holds one imported-document row as a data contract. Its 13 members have the same names and types
 * as sp_FaturaImagensDigitalizadasPorProdutoGESAH_Result. The contract name comes from the class
 * name, so a payload serialized as one of the two types does not deserialize as the other without
 * a name mapping.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_FaturaDocumentosImportadosPorProdutoGESAH_Result
    {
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
        /// The non-ASCII property name becomes the serialized member name unchanged.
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

        /// <summary>
        /// Camel-case and nullable, unlike its upper-case neighbours, so a missing image count
        /// stays null and is not 0.
        /// </summary>
        [DataMember]
        public int? qtdImagens { get; set; }

        [DataMember]
        public DateTime? DT_DIGITALIZACAO { get; set; }
    }
}

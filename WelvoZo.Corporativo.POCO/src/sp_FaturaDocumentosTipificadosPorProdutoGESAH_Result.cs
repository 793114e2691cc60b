/*
 * Holds one classified-document row as a data contract with no document key. It carries the text
 * fields of the imported-document rows up to PEÇA, plus two nullable counts.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_FaturaDocumentosTipificadosPorProdutoGESAH_Result
    {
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

        [DataMember]
        public string PEÇA { get; set; }

        /// <summary>
        /// Nullable, so a missing image count is kept as null rather than 0.
        /// </summary>
        [DataMember]
        public int? qtdImagens { get; set; }

        /// <summary>
        /// A separate nullable count next to qtdImagens; the two are independent and no relation
        /// between them is enforced here.
        /// </summary>
        [DataMember]
        public int? TIPIFICADAS { get; set; }
    }
}

/*
 * Holds one changed-value row as a data contract of nullable and string members. Each row gives
 * the old and new value, the time of the change and its kind, keyed by document and invoice
 * number.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class sp_FaturaDocumentosAlteradosPorProdutoGESAH_Result
    {
        [DataMember]
        public long? CO_DOCUMENTO { get; set; }

        [DataMember]
        public int? NU_FATURA { get; set; }

        [DataMember]
        public string VALOR_ANTIGO { get; set; }

        [DataMember]
        public string VALOR_NOVO { get; set; }

        [DataMember]
        public DateTime? DT_ALTERACAO { get; set; }

        /// <summary>
        /// The property name contains non-ASCII letters, and the serialized member name is the
        /// same, so any consumer must match those characters exactly.
        /// </summary>
        [DataMember]
        public string TIPO_ALTERAÇÃO { get; set; }
    }
}

/*
 * Carries one result row pairing a document's sequence number, creation date, product name and
 * content with a person and unit name, a tramite status text and an optional count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference = true)]
    public class RelatorioPendenciaAceiteBI_Result
    {
        [DataMember]
        public Nullable<System.DateTime> DT_TRAMITE { get; set; }

        [DataMember]
        public string NO_PRODUTO { get; set; }

        [DataMember]
        public string TX_CONTEUDO { get; set; }

        /// <summary>
        /// CO_SEQ_DOCUMENTO and DT_CRIACAO cannot be null, while DT_TRAMITE and Qtde_DOCUMENTO may
        /// be.
        /// </summary>
        [DataMember]
        public long CO_SEQ_DOCUMENTO { get; set; }

        [DataMember]
        public System.DateTime DT_CRIACAO { get; set; }

        [DataMember]
        public string DS_NOME { get; set; }

        [DataMember]
        public string DS_NOME_UNIDADE { get; set; }

        [DataMember]
        public string StatusTramite { get; set; }

        [DataMember]
        public Nullable<int> Qtde_DOCUMENTO { get; set; }
    }
}

/*
 * Carries one result row with operation and status texts, optional document and product codes, the
 * proposal number and an optional payment date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference = true)]
    public class Proc_Propostas_Pendentes_Result
    {
        [DataMember]
        public string DS_OPERACAO_CL { get; set; }

        [DataMember]
        public string DS_STATUS_SIAS { get; set; }

        [DataMember]
        public Nullable<long> CO_DOCUMENTO { get; set; }

        [DataMember]
        public Nullable<short> CO_PRODUTO { get; set; }

        /// <summary>
        /// NU_PROPOSTA is text here, whereas RetornarPropostasAceitacao_Result holds it as long.
        /// </summary>
        [DataMember]
        public string NU_PROPOSTA { get; set; }

        [DataMember]
        public Nullable<System.DateTime> DT_PAGAMENTO { get; set; }
    }
}

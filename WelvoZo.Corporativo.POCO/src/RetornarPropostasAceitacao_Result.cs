/*
 * Carries one result row with a proposal number, product code and name, an optional document code,
 * status code, status text, payment date and a TOTAL.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference = true)]
    public class RetornarPropostasAceitacao_Result
    {
        [DataMember]
        public Nullable<long> CO_DOCUMENTO { get; set; }

        /// <summary>
        /// NU_PROPOSTA and CO_PRODUTO cannot be null, while CO_DOCUMENTO, ST_STATUS_SIAS and
        /// DT_PAGAMENTO may be.
        /// </summary>
        [DataMember]
        public long NU_PROPOSTA { get; set; }

        [DataMember]
        public short CO_PRODUTO { get; set; }

        [DataMember]
        public string NO_PRODUTO { get; set; }

        [DataMember]
        public Nullable<byte> ST_STATUS_SIAS { get; set; }

        [DataMember]
        public string DS_ST_SIAS { get; set; }

        [DataMember]
        public Nullable<System.DateTime> DT_PAGAMENTO { get; set; }

        /// <summary>
        /// TOTAL is a non-nullable int that defaults to 0 when unset.
        /// </summary>
        [DataMember]
        public int TOTAL { get; set; }
    }
}

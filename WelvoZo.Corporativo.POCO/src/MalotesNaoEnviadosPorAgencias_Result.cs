/*
 * Carries one result row with agency number, record name, malote number, an optional tramite date
 * and sequence, and a branch e-mail text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference = true)]
    public class MalotesNaoEnviadosPorAgencias_Result
    {
        [DataMember]
        public string NU_AGENCIA { get; set; }

        [DataMember]
        public string DS_NOME_REGISTRO { get; set; }

        /// <summary>
        /// Unlike DT_TRAMITE and CO_SEQ_TRAMITE, NU_MALOTE cannot hold null and defaults to 0.
        /// </summary>
        [DataMember]
        public long NU_MALOTE { get; set; }

        [DataMember]
        public Nullable<System.DateTime> DT_TRAMITE { get; set; }

        [DataMember]
        public string DS_EMAIL_FILIAL { get; set; }

        [DataMember]
        public Nullable<long> CO_SEQ_TRAMITE { get; set; }
    }
}

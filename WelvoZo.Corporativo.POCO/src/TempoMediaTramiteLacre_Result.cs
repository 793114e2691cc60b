/*
 * Data-contract result row of LACRE tramite timings with no logic of its own. It holds entry times
 * and users at SOLREVIA and JAD, per-leg values, a QTD_REGISTROS count and AVG_ figures for the
 * same legs. Every non-string member is nullable, so a missing value stays null and is never
 * turned into zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable(), DataContract(IsReference = true)]
	public class TempoMediaTramiteLacre_Result
	{
        [DataMember]
        public string SOLREVIA { get; set; }
        [DataMember]
        public string LACRE { get; set; }
        [DataMember]
        public Nullable<System.DateTime> ENTRADA_SOLREVIA { get; set; }
        [DataMember]
        public string USUARIO_SOLREVIA { get; set; }
        [DataMember]
        public Nullable<System.DateTime> ENTRADA_JAD { get; set; }
        [DataMember]
        public string USUARIO_JAD { get; set; }
        [DataMember]
        public Nullable<int> QUANT_ENVELOPE { get; set; }
        /// <summary>
        /// Leg values are named ORIGIN_DESTINATION, and each pairs one to one with an AVG_ decimal
        /// of the same suffix below.
        /// </summary>
        [DataMember]
        public Nullable<int> AGENCIA_SOLREVIA { get; set; }
        [DataMember]
        public Nullable<int> SOLREVIA_JAD { get; set; }
        [DataMember]
        public Nullable<int> JAD_SEDOC { get; set; }
        [DataMember]
        public Nullable<int> SOLREVIA_SEDOC { get; set; }
        [DataMember]
        public Nullable<int> AGENCIA_SEDOC { get; set; }
        /// <summary>
        /// Row count carried beside the averages. Nothing here relates it to the other members.
        /// </summary>
        [DataMember]
        public Nullable<int> QTD_REGISTROS { get; set; }
        [DataMember]
        public Nullable<decimal> AVG_AGENCIA_SOLREVIA { get; set; }
        [DataMember]
        public Nullable<decimal> AVG_SOLREVIA_JAD { get; set; }
        [DataMember]
        public Nullable<decimal> AVG_JAD_SEDOC { get; set; }
        [DataMember]
        public Nullable<decimal> AVG_SOLREVIA_SEDOC { get; set; }
        [DataMember]
        public Nullable<decimal> AVG_AGENCIA_SEDOC { get; set; }
	}
}

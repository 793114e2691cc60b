using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Result row of average pouch transit times per SOLREVIA. Each leg is nullable, so a leg with no
    /// data stays null instead of 0.
    /// </summary>
    [Serializable(), DataContract(IsReference = true)]
	public class TempoMedioTramiteMalote_Result
	{
        [DataMember]
        public string SOLREVIA { get; set; }
        [DataMember]
        public Nullable<int> AGENCIA_SOLREVIA { get; set; }
        [DataMember]
        public Nullable<int> SOLREVIA_JAD { get; set; }
        [DataMember]
        public Nullable<int> JAD_SEDOC { get; set; }
        [DataMember]
        public Nullable<int> SOLREVIA_SEDOC { get; set; }
	}
}

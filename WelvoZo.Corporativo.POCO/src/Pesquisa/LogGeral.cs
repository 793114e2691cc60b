/*
 * Keeps a free-text log entry with the changing user's code and time; two property names contain
 * ç, which also appears as is in their serialized element names.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class LogGeral
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public string Informacao { get; set; }
        [DataMember]
        public decimal? CodigoUsuarioAlteração { get; set; }
        [DataMember]
        public DateTime? DataAlteração { get; set; }
    }
}

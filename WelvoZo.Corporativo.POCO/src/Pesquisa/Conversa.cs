/*
 * Ties a conversation code to a user and a TipoConversa; the enum is nullable, so an unset type
 * serializes as null instead of the enum's zero value.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    [KnownType(typeof(Usuario))]
    public class Conversa
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public Usuario Usuario { get; set; }
        [DataMember]
        public TipoConversa? TipoConversa { get; set; }
    }
}

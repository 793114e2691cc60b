/*
 * Serializable carrier for one metadata entry: an optional numeric code, its value as text, and
 * three name strings, with no logic of its own.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable,
    DataContractAttribute(IsReference = true)]
    public class MetadataResponse
    {
        [DataMemberAttribute]
        public long? Codigo { get; set; }
        [DataMemberAttribute]
        public string Valor { get; set; }
        [DataMemberAttribute]
        public string Nome { get; set; }
        [DataMemberAttribute]
        public string NomeUsuario { get; set; }
        [DataMemberAttribute]
        public string NomeFinal { get; set; }
        
    }
}

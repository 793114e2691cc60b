/*
 * Keeps an integration record with its TipoIntegração enum, a file code and an identifier string;
 * the property is spelled TipoIntegracao without the accent while its type keeps it.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Integracao
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public TipoIntegração? TipoIntegracao { get; set; }
        [DataMember]
        public int? CodigoArquivo { get; set; }
        [DataMember]
        public string NumeroIdentificador { get; set; }
    }
}

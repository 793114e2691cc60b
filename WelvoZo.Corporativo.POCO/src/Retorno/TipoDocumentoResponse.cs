/*
 * Serializable document-type entry holding a nullable short code and its description, with no
 * logic.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable,
    DataContractAttribute(IsReference = true)]
    public class TipoDocumentoResponse
    {
        [DataMemberAttribute]
        public Int16? Codigo { get; set; }
        [DataMemberAttribute]
        public string Descricao { get; set; }
    }
}

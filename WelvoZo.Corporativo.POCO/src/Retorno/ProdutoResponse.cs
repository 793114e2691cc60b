/*
 * Serializable product entry with a nullable short code and a name. The KnownType list registers
 * extra response types with the data-contract serializer.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable, 
    DataContractAttribute(IsReference = true),
    KnownType(typeof(UnidadeResponse)),
    KnownType(typeof(TipoProdutoResponse)),
    KnownType(typeof(TipoDocumentoResponse))]
    public class ProdutoResponse
    {
        [DataMemberAttribute]
        public Int16? Codigo { get; set; }
        [DataMemberAttribute]
        public string Nome { get; set; }

    }
}

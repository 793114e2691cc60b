/*
 * Pairs a CodigoProdutoTipoDocumento with a CodigoMetadata, the latter a short? limited to -32768
 * through 32767.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    [KnownType(typeof(Produto))]
    [KnownType(typeof(TipoDocumento))]
    public class ProdutoTipoDocumentoMetadata
    {
        [DataMember]
        public int? CodigoProdutoTipoDocumento { get; set; }
        [DataMember]
        public short? CodigoMetadata { get; set; }
    }
}
